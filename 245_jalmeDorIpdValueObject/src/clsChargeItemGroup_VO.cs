/*
 * Serializable link between a group item and one of its detail items, ordered by a row number kept
 * as a string.
 */
namespace jalmeDor.Ipd.ValueObject {
    using jalmeDor.Base.ValueObject;
    using System;

    [Serializable]
    public class clsChargeItemGroup_VO : clsJALMEDOR_BaseVO {
        #pragma warning disable 1591
        public string m_strDetailItemID;
        public string m_strGroupItemID;
        public string m_strRowNo;


        #pragma warning restore 1591
    }
}
