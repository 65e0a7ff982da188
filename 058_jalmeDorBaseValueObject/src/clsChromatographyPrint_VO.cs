/*
 * Holds one chromatography print record: display and query names, three XML text payloads,
 * version, status, type and module, plus the creator's and modifier's IDs, names and times. All
 * strings start empty and both timestamps start at DateTime.MinValue, so an unsaved record shows
 * that value instead of a real date.
 */
using System;

namespace jalmeDor.Base.ValueObject
{
    [Serializable]
    public class clsChromatographyPrint_VO
    {
        public string m_strChromatographyId = string.Empty;
        public string m_strShowName = string.Empty;
        public string m_strQueryName = string.Empty;
        public string m_strContentXml = string.Empty;
        public string m_strTestDataXml = string.Empty;
        public string m_strStructureDataXml = string.Empty;
        public int m_intVersion = 0;
        public int m_intStatus_int = 0;
        public int m_intType = 0;
        public string m_strModuleName = string.Empty;
        public string m_strRemarks = string.Empty;
        public string m_strCreaterId = string.Empty;
        public string m_strCreaterName = string.Empty;
        public DateTime m_datCreate = DateTime.MinValue;
        public string m_strModifierId = string.Empty;
        public string m_strModifierName = string.Empty;
        public DateTime m_datModify = DateTime.MinValue;
        public string m_strhjalririaid = "";
    }
}
