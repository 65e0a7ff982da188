/*
 * A request implementing IYBApiDataRequest that is preset with infno "add_ys" and carries eighteen
 * string inputs with the p_ prefix. Every input is held exactly as assigned; nothing here checks,
 * trims or converts codes, dates or flags.
 */
using Newtonsoft.Json;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    public class add_ys_vo : IYBApiDataRequest
    {
        /// <summary>
        /// The initializer sets the value, so it is present on each new instance without a caller
        /// having to assign it.
        /// </summary>
        public string infno { get; set; } = "add_ys";

        public string p_ysbm
        {
            get;
            set;
        }

        /// <summary>
        /// p_xm, p_xb and p_sfzhm use the same names as the matching inputs of add_czy_vo.
        /// </summary>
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

        /// <summary>
        /// Same property name as p_ksbm in add_dept_vo.
        /// </summary>
        public string p_ksbm
        {
            get;
            set;
        }

        public string p_yszt
        {
            get;
            set;
        }

        /// <summary>
        /// This is a string rather than a DateTime, so its format is whatever the caller assigns.
        /// </summary>
        public string p_csrq
        {
            get;
            set;
        }

        public string p_bz
        {
            get;
            set;
        }

        public string p_zw
        {
            get;
            set;
        }

        public string p_zyyszbh
        {
            get;
            set;
        }

        public string p_zcyszbh
        {
            get;
            set;
        }

        public string p_yszc
        {
            get;
            set;
        }

        public string p_zylb
        {
            get;
            set;
        }

        public string p_zyfw
        {
            get;
            set;
        }

        public string p_zydd
        {
            get;
            set;
        }

        public string p_bgxx
        {
            get;
            set;
        }

        public string p_bcxx
        {
            get;
            set;
        }

        public string p_yzrylb
        {
            get;
            set;
        }
    }
}
