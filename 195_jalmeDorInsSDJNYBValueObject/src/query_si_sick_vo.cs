/*
 * Request holding a p_filetype string and an infno that starts as "query_si_sick" and can be
 * reassigned.
 */
namespace jalmeDor.Ins.SDJNYB.ValueObject {
    public class query_si_sick_vo : IYBApiDataRequest {
        #region Model

        /// <summary>
        /// 
        /// </summary>		
        public string p_filetype {
            get;
            set;
        }

        public string infno {
            get;
            set;
        } = "query_si_sick";
        #endregion Model
    }
}
