using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// Each O_ field pairs with the N_ field of the same suffix. Prices are text, so "5.0" and "5"
    /// differ as strings; parse them before comparing.
    /// </summary>
    [System.Serializable]
    public class clsItemCompare_VO:clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// ItemID
        /// </summary>
        public string ItemID = "";
        /// <summary>
        /// ItemName
        /// </summary>
        public string ItemName = "";
        /// <summary>
        /// O_ItemStandard
        /// </summary>
        public string O_ItemStandard = "";
        /// <summary>
        /// N_ItemStandard
        /// </summary>
        public string N_ItemStandard = "";
        /// <summary>
        /// O_ItemDosageUnit
        /// </summary>
        public string O_ItemDosageUnit = "";
        /// <summary>
        /// N_ItemDosageUnit
        /// </summary>
        public string N_ItemDosageUnit = "";
        /// <summary>
        /// O_ItemPrice
        /// </summary>
        public string O_ItemPrice = "";
        /// <summary>
        /// N_ItemPrice
        /// </summary>
        public string N_ItemPrice = "";
    }
}
