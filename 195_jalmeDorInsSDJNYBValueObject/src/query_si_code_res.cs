/*
 * Describes a code-list response made of an int resultcode, a resulttext and a code_ds list of
 * code and content pairs.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor.Ins.SDJNYB.ValueObject {
    [Serializable]
    public class query_si_code_res:IYBApiDataResponse {
        /// <summary>
        /// 
        /// </summary>		
        public int resultcode {
            // Unlike most sibling responses this resultcode is an int, so it reads 0 rather than
            // null when never set.
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string resulttext {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public List<query_si_code_res_data> code_ds {
            get;
            set;
        }
    }

    /// <summary>
    /// Each entry is one code string with its content text, both null until set.
    /// </summary>
    public class query_si_code_res_data {
        /// <summary>
        /// 代码
        /// </summary>		
        public string code {
            get;
            set;
        }
        /// <summary>
        /// 内容
        /// </summary>		
        public string content {
            get;
            set;
        }
    }
}
