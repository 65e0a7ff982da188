/*
 * A request implementing IYBApiDataRequest whose infno defaults to "add_czy". Its nine other
 * inputs are plain string properties with the p_ prefix, held exactly as assigned.
 */
using Newtonsoft.Json;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    public class add_czy_vo : IYBApiDataRequest
    {
        /// <summary>
        /// The property initializer sets the default, so every new instance already carries
        /// "add_czy" unless a caller overwrites it.
        /// </summary>
        public string infno { get; set; } = "add_czy";

        public string p_rybh
        {
            get;
            set;
        }

        public string p_xm
        {
            get;
            set;
        }

        public string p_xb
        {
            get;
            set;
        }

        public string p_sfzhm
        {
            get;
            set;
        }

        public string p_password
        {
            get;
            set;
        }

        public string p_zxrq
        {
            get;
            set;
        }

        public string p_zxbz
        {
            get;
            set;
        }

        public string p_campusid
        {
            get;
            set;
        }

        public string p_czylx
        {
            get;
            set;
        }
    }
}
