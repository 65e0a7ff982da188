/*
 * Describes a response that maps only the zybrxx_ds list, with no resultcode, so a failed call
 * shows up only as missing rows.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor.Ins.SDJNYB.ValueObject {
    [Serializable]
    public class query_zybrxx_res:IYBApiDataResponse {
        /// <summary>
        /// 
        /// </summary>		
        public List<query_zybrxx_data> zybrxx_ds {
            get;
            set;
        }
    }

    /// <summary>
    /// Each row carries blh, grbh, sbjgbh, xm, zyrq and ryzd as strings. blh shares its name with
    /// the p_blh input of query_zybrfy_vo, and zyrq, being text, sorts by character.
    /// </summary>
    public class query_zybrxx_data {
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
        public string grbh {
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
        public string xm {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string zyrq {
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
    }
}
