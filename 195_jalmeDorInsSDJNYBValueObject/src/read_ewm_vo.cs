/*
 * Request carrying one p_ewm string and an infno that defaults to "read_ewm" and can be
 * reassigned.
 */
namespace jalmeDor.Ins.SDJNYB.ValueObject {
    public class read_ewm_vo : IYBApiDataRequest {
        #region Model

        /// <summary>
        /// 
        /// </summary>		
        public string p_ewm {
            get;
            set;
        }
        public string infno {
            get;
            set;
        } = "read_ewm";
        #endregion Model
    }
}
