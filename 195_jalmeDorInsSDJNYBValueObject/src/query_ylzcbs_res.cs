/*
 * Describes a response holding only the ylzcbs_ds list of ylzcbs and ylzcbsmc pairs, with no
 * resultcode mapped.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    [Serializable]
    public class query_ylzcbs_res : IYBApiDataResponse
    {
        /// <summary>
        /// 
        /// </summary>		
        public List<query_ylzcbs_ylzcbs> ylzcbs_ds
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Each entry is a code string with its name string; both stay null when unset.
    /// </summary>
    public class query_ylzcbs_ylzcbs
    {
        /// <summary>
        /// 
        /// </summary>		
        public string ylzcbs
        {
            get;
            set;
        }
        /// <summary>
        /// 
        /// </summary>		
        public string ylzcbsmc
        {
            get;
            set;
        }
    }
}
