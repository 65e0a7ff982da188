/*
 * Request carrying a single p_grbh input, with infno defaulting to "query_mzdbqy" until the setter
 * replaces it.
 */
namespace jalmeDor.Ins.SDJNYB.ValueObject {
    public class query_mzdbqy_vo : IYBApiDataRequest {
        #region Model

        /// <summary>
        /// 
        /// </summary>		
        public string p_grbh {
            get;
            set;
        }

        public string infno {
            get;
            set;
        } = "query_mzdbqy";
        #endregion Model
    }
}
