/*
 * One node of a case item dictionary. It stores its own number and its parent's number, and it can
 * also hold child nodes directly in m_objDict, which starts null. ToString returns the item name.
 */
using System;

namespace jalmeDor.Base.ValueObject
{
    [Serializable]
    public class clsCaseItemDict
    {
        public string m_strITEMNAME_CHR = string.Empty;
        public string m_strITEMNAMEPY_CHR = string.Empty;
        public long m_lngITEMNO_INT = 0;
        public int m_intTYPE_INT = 0;
        public long m_lngPARENTID_INT = 0;
        public int m_intSTATUS_INT = 0;
        public clsCaseItemDict[] m_objDict;
        public string m_strParentItemName = string.Empty;
        public override string ToString()
        {
            return m_strITEMNAME_CHR;
        }
    }
}
