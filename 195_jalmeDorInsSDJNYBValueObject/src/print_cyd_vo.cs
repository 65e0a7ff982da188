/*
 * A request preset with infno "print_cyd" that takes p_blh and p_zylsh as strings.
 */
using Newtonsoft.Json;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    public class print_cyd_vo : IYBApiDataRequest
    {

        public string infno { get; set; } = "print_cyd";

        public string p_blh
        {
            get;
            set;
        }

        /// <summary>
        /// Uses the same name, minus the prefix, as zylsh in save_zydj_res.
        /// </summary>
        public string p_zylsh
        {
            get;
            set;
        }
    }
}
