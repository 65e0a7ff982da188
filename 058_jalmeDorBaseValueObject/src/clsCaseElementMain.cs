/*
 * Describes one case element: its name, data-element codes, definition, data type, status and edit
 * flag. Its allowed values are kept in an array of clsCaseElementValue that starts null. ToString
 * returns the element name, so anything that displays the object through ToString shows that name.
 */
using System;

namespace jalmeDor.Base.ValueObject
{
    [Serializable]
    public class clsCaseElementMain
    {
        public long m_lngSEQ_ID = 0;
        public string m_strELEMENTNAME_VCHR = string.Empty;
        public string m_strDE_VCHR = string.Empty;
        public string m_strELEMENTDEFINE_VCHR = string.Empty;
        public string m_strEMR_DE_VCHR = string.Empty;
        public string m_strDATATYE_VCHR = string.Empty;
        public int m_intSTATUS_INT = 0;
        public int m_intCANMODIFY_INT;
        public clsCaseElementValue[] m_objValueArr;
        public override string ToString()
        {
            return m_strELEMENTNAME_VCHR;
        }
    }
}
