/*
 * Holds one charge settlement result as ten string fields starting as string.Empty. Every value,
 * SettlementDate included, is text, so callers parse it, and no format is enforced.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ins.ValueObject
{
    [Serializable]
    public class clsSDJNYBCharge_VO : clsJALMEDOR_BaseVO
    {
        public string p_brjsh = string.Empty;
        public string p_brfdje = string.Empty;
        public string p_ybfdje = string.Empty;
        public string p_yyfdje = string.Empty;
        public string p_ylbzje = string.Empty;
        public string p_grzhzf = string.Empty;
        /// <summary>
        /// InvoiceNumber and SettlementDate use readable names, while the other fields keep the p_
        /// prefix also used in JinanInsuranceRecord.
        /// </summary>
        public string InvoiceNumber = string.Empty;
        public string SettlementDate = string.Empty;
        public string p_qtbrjsh = string.Empty;
        public string p_cgxjje = string.Empty;
    }
}
