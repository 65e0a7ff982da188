/*
 * A request preset with infno "destroy_all_fypd" whose only input is p_blh, unlike delete_fypd_vo,
 * which also takes p_fyid.
 */
using Newtonsoft.Json;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    public class destroy_all_fypd_vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "destroy_all_fypd";

        /// <summary>
        ///		病历号
        /// </summary>
        public string p_blh
        {
            get;
            set;
        }
    }
}
