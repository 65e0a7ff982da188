/*
 * Request with one p_ylzcbs filter and an infno defaulting to "query_ylzcbs"; unlike most requests
 * it is marked [Serializable].
 */
using System;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    [Serializable]
    public class query_ylzcbs_vo : IYBApiDataRequest
    {
        /// <summary>
        /// 
        /// </summary>		
        public string p_ylzcbs
        {
            get;
            set;
        }

        public string infno
        {
            get;
            set;
        } = "query_ylzcbs";
    }
}
