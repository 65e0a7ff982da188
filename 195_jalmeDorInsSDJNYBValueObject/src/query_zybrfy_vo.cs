/*
 * Request for query_zybrfy keyed by p_blh, with a p_qsrq to p_zzrq range; infno defaults to
 * "query_zybrfy".
 */
namespace jalmeDor.Ins.SDJNYB.ValueObject {
    public class query_zybrfy_vo : IYBApiDataRequest {
        #region Model

        /// <summary>
        /// 
        /// </summary>		
        public string p_blh {
            // p_blh shares its name with the blh field on query_zybrxx_data and query_mzdz_data,
            // and all of them are strings.
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string p_qsrq {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string p_zzrq {
            get;
            set;
        }

        public string infno {
            get;
            set;
        } = "query_zybrfy";
        #endregion Model
    }
}
