/*
 * Holds one apply unit's ID, name, report summary and annotation, sample type and report group.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsLISAppUnitInfo_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strAPPLY_UNIT_ID_CHR = string.Empty;
        public string m_strAPPLY_UNIT_NAME_VCHR = string.Empty;
        public string m_strREPORT_SUMMARY_VCHR = string.Empty;
        public string m_strREPORT_ANNOTATION_VCHR = string.Empty;
        public string m_strSampleTypeID = string.Empty;
        public string m_strReportGroupID = string.Empty;
        /// <summary>
        /// This is the only field without an initializer, so it starts null, not empty.
        /// </summary>
        public string m_strCheck_Category;
    }
}
