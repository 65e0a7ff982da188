/*
 * Describes a response holding only the mzdz_ds list, with no resultcode mapped, so an absent or
 * empty list is the only sign of no rows. Each row carries nineteen string fields, including
 * identifiers such as blh, brjsh and grbh, and all of them stay null until set.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor.Ins.SDJNYB.ValueObject {
    [Serializable]
    public class query_mzdz_res:IYBApiDataResponse {
        /// <summary>
        /// 
        /// </summary>		
        public List<query_mzdz_data> mzdz_ds {
            get;
            set;
        }
    }

    /// <summary>
    /// Nothing here ties the fields together. zje, ybfdje, brfdje, grzhzf, tczf, dezf, qttczf and
    /// ylbzje are separate strings, so any arithmetic across them must parse each one first, and
    /// the caller must handle a null or non-numeric value.
    /// </summary>
    public class query_mzdz_data {
        /// <summary>
        /// 
        /// </summary>		
        public string blh {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string brjsh {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string xm {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string grbh {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string sfzhm {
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
        public string czybh {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string ybfdje {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string brfdje {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string grzhzf {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string czsj {
            // czsj is text, so sorting rows by it follows character order. That matches time order
            // only when every value has the same fixed-width layout.
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string mzzdlsh {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string cxbz {
            // cxbz comes back as a string, so tests against it must compare exact text, and it
            // stays null when unset.
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string sbjgbh {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string tczf {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string dezf {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string qttczf {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string ylbzje {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string yltclb {
            get;
            set;
        }
    }
}
