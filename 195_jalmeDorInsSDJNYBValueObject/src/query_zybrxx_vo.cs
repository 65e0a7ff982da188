/*
 * Request with no inputs besides infno, which defaults to "query_zybrxx".
 */
namespace jalmeDor.Ins.SDJNYB.ValueObject {
    public class query_zybrxx_vo : IYBApiDataRequest {
        #region Model

        public string infno {
            get;
            set;
        } = "query_zybrxx";
        #endregion Model
    }
}
