/*
 * Request naming the filters for a query_mzdz call: p_czybh, a p_qsrq to p_zzrq range, p_grbh,
 * p_mzlb, p_jshid and p_campusid. All are strings that stay null unless set.
 */
namespace jalmeDor.Ins.SDJNYB.ValueObject {
    public class query_mzdz_vo : IYBApiDataRequest {
        #region Model

        /// <summary>
        /// 
        /// </summary>		
        public string p_czybh {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string p_qsrq {
            // p_qsrq and p_zzrq are passed as text. No check here stops an end earlier than the
            // start or enforces any format.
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
        public string p_grbh {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string p_mzlb {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string p_jshid {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string p_campusid {
            get;
            set;
        }

        public string infno {
            get;
            set;
        } = "query_mzdz";
        #endregion Model
    }
}
