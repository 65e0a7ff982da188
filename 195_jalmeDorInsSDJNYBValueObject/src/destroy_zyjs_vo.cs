/*
 * A request preset with infno "destroy_zyjs" that takes both p_blh and p_jshid as strings.
 */
using Newtonsoft.Json;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    public class destroy_zyjs_vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "destroy_zyjs";
        public string p_blh
        {
            get;
            set;
        }

        public string p_jshid
        {
            get;
            set;
        }
    }
}
