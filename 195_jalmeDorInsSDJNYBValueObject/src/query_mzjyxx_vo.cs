/*
 * Request for query_mzjyxx filtered by p_grbh, a p_qsrq to p_zzrq range and p_xm; every input is a
 * string left null until set.
 */
namespace jalmeDor.Ins.SDJNYB.ValueObject {
    public class query_mzjyxx_vo : IYBApiDataRequest {
        #region Model

        /// <summary>
        /// 
        /// </summary>		
        public string p_grbh {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string p_qsrq {
            // The range bounds are text, with no format or order check here.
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
        /// <summary>
        /// 
        /// </summary>		
        public string p_xm {
            get;
            set;
        }

        public string infno {
            get;
            set;
        } = "query_mzjyxx";
        #endregion Model
    }
}
