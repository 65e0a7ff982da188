/*
 * Describes a response whose only member is the jbds list. Unlike several sibling responses it
 * maps no resultcode, so success cannot be read from this object.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor.Ins.SDJNYB.ValueObject {
    [Serializable]
    public class query_mzdbqy_res:IYBApiDataResponse {
        /// <summary>
        /// 
        /// </summary>		
        public List<query_mzdbqy_data> jbds {
            get;
            set;
        }
    }

    /// <summary>
    /// Each row pairs jbbm and jbmc with yybm and yymc, plus a bz text; all five are strings that
    /// default to null.
    /// </summary>
    public class query_mzdbqy_data {
        /// <summary>
        /// 
        /// </summary>		
        public string jbbm {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string jbmc {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string yybm {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string yymc {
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
    }
}
