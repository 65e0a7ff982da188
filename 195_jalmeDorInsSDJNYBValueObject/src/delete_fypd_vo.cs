/*
 * A request preset with infno "delete_fypd" that identifies its target by two strings, p_blh and
 * p_fyid.
 */
using Newtonsoft.Json;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    public class delete_fypd_vo : IYBApiDataRequest
    {
        /// <summary>
        /// The initializer sets this default, so it needs no assignment before use.
        /// </summary>
        public string infno { get; set; } = "delete_fypd";

        /// <summary>
        ///        病历号
        /// </summary>
        public string p_blh
        {
            get;
            set;
        }       

        /// <summary>
        ///        费用明细ID
        /// </summary>
        public string p_fyid
        {
            get;
            set;
        }
    }
}
