/*
 * Describes a response with a resultcode string and a jsxx_ds list of rows, each row holding seven
 * text fields led by jshid. The list and every field stay null unless something sets them, so
 * callers check before iterating or reading.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor.Ins.SDJNYB.ValueObject {
    [Serializable]
    public class query_mmty_jsxx_res:IYBApiDataResponse {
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
        public List<query_mmty_jsxx_data> jsxx_ds {
            get;
            set;
        }
    }

    /// <summary>
    /// Values such as zje, bxje and brjsrq are plain strings. Any sum needs parsing first, and
    /// comparing two brjsrq values orders them character by character.
    /// </summary>
    public class query_mmty_jsxx_data {
        /// <summary>
        /// 结算号
        /// </summary>		
        public string jshid {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string zje {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string bxje {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string bcnrtcfw {
            get;
            set;
        }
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
        public string brjsrq {
            get;
            set;
        }
    }
}
