/*
 * Serializable holder for an XML content string, a register ID and an integer type; both strings
 * default to empty and the type defaults to 0.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clsEMR_SynchronousCase2009_VO
    {
        public string m_strContentXML = string.Empty;
        public string m_strRegisterID = string.Empty;
        public int m_intType;
    }
}
