/*
 * Flat response with no list: resultcode plus ryzd, bz, zylsh and qrbz, all strings that are null
 * until set.
 */
using System;

namespace jalmeDor.Ins.SDJNYB.ValueObject {
    [Serializable]
    public class query_spxx_res:IYBApiDataResponse {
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
        public string ryzd {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string bz {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string zylsh {
            // zylsh shares its name with the p_zylsh request input. Both are strings, so comparing
            // them is exact text matching.
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string qrbz {
            get;
            set;
        }
    }
}
