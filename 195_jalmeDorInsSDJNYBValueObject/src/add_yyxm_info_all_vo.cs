/*
 * A request preset with infno "add_yyxm_info_all" that carries twenty-five string inputs with the
 * p_ prefix. No input has a default, so any property left unassigned stays null. None of the
 * values is parsed or validated here.
 */
using Newtonsoft.Json;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    public class add_yyxm_info_all_vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "add_yyxm_info_all";

        /// <summary>
        /// The same property name, p_yyxmbm, also appears on get_zfbl_vo.
        /// </summary>
        public string p_yyxmbm
        {
            get;
            set;
        }

        public string p_yyxmmc
        {
            get;
            set;
        }

        public string p_ypbz
        {
            get;
            set;
        }

        /// <summary>
        /// Held as a string, not a decimal: a value such as 12.50 stays the text "12.50" exactly as
        /// assigned, so any parsing, rounding or formatting is left to whoever fills it.
        /// </summary>
        public string p_dj
        {
            get;
            set;
        }

        public string p_zxgg
        {
            get;
            set;
        }

        public string p_bhsl
        {
            get;
            set;
        }

        public string p_zdgg
        {
            get;
            set;
        }

        public string p_mzjsxmbh
        {
            get;
            set;
        }

        public string p_zyjsxmbh
        {
            get;
            set;
        }

        public string p_jj
        {
            get;
            set;
        }

        public string p_scqy
        {
            get;
            set;
        }

        public string p_spm
        {
            get;
            set;
        }

        public string p_dw
        {
            get;
            set;
        }

        public string p_gmpbz
        {
            get;
            set;
        }

        public string p_cfybz
        {
            get;
            set;
        }

        public string p_jxm
        {
            get;
            set;
        }

        public string p_ylxmbm
        {
            get;
            set;
        }

        public string p_bcxm
        {
            get;
            set;
        }

        public string p_syz
        {
            get;
            set;
        }

        public string p_pjcpmc
        {
            get;
            set;
        }

        public string p_zczh
        {
            get;
            set;
        }

        /// <summary>
        /// This is a string, not a date type, so the date text is kept in whatever format the
        /// caller supplies.
        /// </summary>
        public string p_zcjzrq
        {
            get;
            set;
        }

        public string p_cdm
        {
            get;
            set;
        }

        public string p_model
        {
            get;
            set;
        }

        public string p_cljj
        {
            get;
            set;
        }
    }
}
