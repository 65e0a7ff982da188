/*
 * A request preset with infno "destroy_cy" that carries just one string, p_blh.
 */
using Newtonsoft.Json;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    public class destroy_cy_vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "destroy_cy";

        public string p_blh
        {
            get;
            set;
        }
    }
}
