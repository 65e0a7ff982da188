/*
 * Serializable pairing of a charge item with a sub charge item, carrying type, scope and use
 * flags; m_intQuality and m_intType default to 1.
 */
namespace jalmeDor.Ipd.ValueObject
{
    using jalmeDor.Base.ValueObject;
    using System;

    [Serializable]
    public class clsChargeItemSynToOrderDic : clsJALMEDOR_BaseVO
    {
        public int m_intContinueUseType;
        public int m_intQuality = 1;
        public int m_intType = 1;
        public int m_intUseScope;
        public string m_strChargeItemID;
        public string m_strSubChargeItemID;
    }
}
