/*
 * Serializable value object for a charge item type, with public fields and no behavior.
 */
using System;

namespace jalmeDor.Base.ValueObject
{
    [Serializable]
    public class clsBaseChargeItemEXType_VO : clsJALMEDOR_BaseVO
    {
        public string m_strTypeID;//医保或自费ID
        public string m_strTypeName;//医保或自费名称
        public string m_strUSERCODE_CHR;
        public Int32 m_intSORTCODE_INT;
        public Decimal m_decGOVTOPCHARGE_MNY;
        /// <summary>
        /// Starts at 1, while the other numeric fields start at 0 and the strings start at null.
        /// </summary>
        public Int32 m_intFlag = 1;

        public clsBaseChargeItemEXType_VO() { }
    }
}
