/*
 * A request preset with infno "destroy_mz" that carries p_jshid, p_blh, p_kh and p_ewm as strings;
 * any input left unset stays null.
 */
using Newtonsoft.Json;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    public class destroy_mz_vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "destroy_mz";

        /// <summary>
        /// Uses the same name, minus the prefix, as jshid in settle_zy_pre_res.
        /// </summary>
        public string p_jshid
        {
            get;
            set;
        }

        public string p_blh
        {
            get;
            set;
        }

        public string p_kh
        {
            get;
            set;
        }

        public string p_ewm
        {
            get;
            set;
        }
    }
}
