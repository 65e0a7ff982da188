namespace jalmeDor.Ins.SDJNYB.ValueObject {
    /// <summary>
    /// This shares p_filetype with query_si_sick_vo, and only the default infno tells the two
    /// apart.
    /// </summary>
    public class query_ys_vo : IYBApiDataRequest {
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
        } = "query_ys";
        #endregion Model
    }
}
