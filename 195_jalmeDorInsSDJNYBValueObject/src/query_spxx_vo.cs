/*
 * Request with one p_zylsh input; infno starts as "query_spxx", and the setter can replace it.
 */
namespace jalmeDor.Ins.SDJNYB.ValueObject {
    public class query_spxx_vo : IYBApiDataRequest {
        #region Model

        /// <summary>
        /// 
        /// </summary>		
        public string p_zylsh {
            get;
            set;
        }

        public string infno {
            get;
            set;
        } = "query_spxx";
        #endregion Model
    }
}
