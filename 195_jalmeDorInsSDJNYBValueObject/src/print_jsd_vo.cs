/*
 * A request preset with infno "print_jsd" whose only input is p_jshid.
 */
using Newtonsoft.Json;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    public class print_jsd_vo : IYBApiDataRequest
    {

        public string infno { get; set; } = "print_jsd";

        public string p_jshid
        {
            get;
            set;
        }
    }
}
