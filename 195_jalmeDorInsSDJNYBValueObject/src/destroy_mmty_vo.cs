/*
 * A request preset with infno "destroy_mmty" whose only input is the string p_jshid.
 */
using Newtonsoft.Json;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    public class destroy_mmty_vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "destroy_mmty";

        public string p_jshid
        {
            get;
            set;
        }
    }
}
