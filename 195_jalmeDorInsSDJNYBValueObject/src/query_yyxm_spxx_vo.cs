/*
 * Request with one p_yyxmbm input and an infno that starts as "query_yyxm_spxx" and can be
 * reassigned.
 */
namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    public class query_yyxm_spxx_vo : IYBApiDataRequest
    {
        /// <summary>
        /// 
        /// </summary>		
        public string p_yyxmbm
        {
            get;
            set;
        }

        public string infno
        {
            get;
            set;
        } = "query_yyxm_spxx";
    }
}
