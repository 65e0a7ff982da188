/*
 * Serializable link from a usage to a charge item with a row number and quantity and type flags;
 * both quantity fields are ints, so fractional quantities cannot be held.
 */
namespace jalmeDor.Ipd.ValueObject {
    using jalmeDor.Base.ValueObject;
    using System;

    [Serializable]
    public class clsCMUsageToItemVo : clsJALMEDOR_BaseVO {
        public int m_intBIHQTY_DEC;
        public int m_intBIHTYPE_INT;
        public int m_intCLINICTYPE_INT;
        public int m_intCONTINUEUSETYPE_INT;
        public int m_intQTY_DEC;
        public string m_strItemID;
        public string m_strRowNo;
        public string m_strUsageID;
    }
}
