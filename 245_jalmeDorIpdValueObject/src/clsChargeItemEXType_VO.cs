/*
 * Serializable extended charge item type with id, name, user code, sort code and a decimal amount.
 */
namespace jalmeDor.Ipd.ValueObject {
    using jalmeDor.Base.ValueObject;
    using System;

    [Serializable]
    public class clsChargeItemEXType_VO : clsJALMEDOR_BaseVO {
        #pragma warning disable 1591
        public decimal m_decGOVTOPCHARGE_MNY;
        /// <summary>
        /// m_intFlag starts at 1 rather than 0 on every new instance.
        /// </summary>
        public int m_intFlag = 1;
        public int m_intSORTCODE_INT;
        public string m_strTypeID;
        public string m_strTypeName;
        public string m_strUSERCODE_CHR;


        #pragma warning restore 1591
    }
}
