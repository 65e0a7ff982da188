/*
 * Request carrying only p_jbbm; infno starts as "query_mmty_yyfw", and a caller can overwrite it
 * through the public setter.
 */
namespace jalmeDor.Ins.SDJNYB.ValueObject {
    public class query_mmty_yyfw_vo : IYBApiDataRequest {
        #region Model

        /// <summary>
        /// 
        /// </summary>		
        public string p_jbbm {
            get;
            set;
        }

        public string infno {
            get;
            set;
        } = "query_mmty_yyfw";
        #endregion Model
    }
}
