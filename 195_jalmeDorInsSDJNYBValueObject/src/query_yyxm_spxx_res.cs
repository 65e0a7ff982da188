/*
 * Flat response with a resultcode, a single yyxmbm, a ylxmbm and spbz. spbz shares its name with
 * the spbz field on the yyxm info rows, and all four values are strings that are null until set.
 */
using System;

namespace jalmeDor.Ins.SDJNYB.ValueObject {
    [Serializable]
    public class query_yyxm_spxx_res:IYBApiDataResponse {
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
        public string yyxmbm {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string ylxmbm {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string spbz {
            get;
            set;
        }
    }
}
