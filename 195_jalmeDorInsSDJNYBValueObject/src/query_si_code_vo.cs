/*
 * Request carrying p_dmbh, the only filter for a query_si_code call, with infno defaulting to
 * "query_si_code".
 */
using System;

namespace jalmeDor.Ins.SDJNYB.ValueObject {
    [Serializable]
    public class query_si_code_vo : IYBApiDataRequest {
        #region Model

        /// <summary>
        /// 
        /// </summary>		
        public string p_dmbh {
            get;
            set;
        }

        public string infno {
            get;
            set;
        } = "query_si_code";
        #endregion Model
    }
}
