/*
 * Describes a response with a resultcode string and a ylxm_ds list of rows, each row holding seven
 * text fields starting with yyxmbm. The list and every field stay null unless something sets them,
 * so callers check before iterating.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor.Ins.SDJNYB.ValueObject {
    [Serializable]
    public class query_mmty_yyfw_res:IYBApiDataResponse {
        /// <summary>
        /// 
        /// </summary>		
        public string resultcode {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public List<query_mmty_yyfw_data> ylxm_ds {
            get;
            set;
        }
    }

    /// <summary>
    /// Every value here, including ypbz, dw and gg, is held as text with no validation or
    /// conversion. Any typed meaning has to be parsed by the consumer, and a missing value reads as
    /// null.
    /// </summary>
    public class query_mmty_yyfw_data {
        /// <summary>
        /// 
        /// </summary>		
        public string yyxmbm {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string yyxmmc {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string ypbz {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string dw {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string gg {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string scqy {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string bzspm {
            get;
            set;
        }
    }
}
