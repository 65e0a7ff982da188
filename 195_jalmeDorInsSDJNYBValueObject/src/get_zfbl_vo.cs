/*
 * A request preset with infno "get_zfbl" that holds five string inputs; p_yltclb and p_xzbz also
 * appear on save_zydj_vo.
 */
using Newtonsoft.Json;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    public class get_zfbl_vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "get_zfbl";

        public string p_yyxmbm
        {
            get;
            set;
        }

        /// <summary>
        /// This is a string, so whatever date format the caller assigns is kept as it is.
        /// </summary>
        public string p_rq
        {
            get;
            set;
        }

        public string p_grbh
        {
            get;
            set;
        }

        public string p_yltclb
        {
            get;
            set;
        }

        public string p_xzbz
        {
            get;
            set;
        }
    }
}
