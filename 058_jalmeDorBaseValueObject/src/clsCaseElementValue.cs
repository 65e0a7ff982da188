/*
 * One selectable value of a case element, with its name, code, pinyin code and status. ToString
 * returns the name, so a display shows the value's name.
 */
using System;


namespace jalmeDor.Base.ValueObject
{
    [Serializable]
    public class clsCaseElementValue
    {
        public long m_lngSEQ_ID = 0;
        public string m_strVALUENAME_VCHR = string.Empty;
        public string m_strVALUECODE_VCHR = string.Empty;
        public string m_strVALUEPY_VCHR = string.Empty;
        public int m_intSTATUS_INT = 0;
        public override string ToString()
        {
            return m_strVALUENAME_VCHR;
        }
    }
}
