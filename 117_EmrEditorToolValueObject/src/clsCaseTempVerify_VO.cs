/*******************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中模板送审表数据传送时所用的类
 ******************************************************************/

using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// Serializable record for a template sent for review. The XAML text is carried as a plain
    /// string in m_strCaseXaml and is never parsed here.
    /// </summary>
    [Serializable]
    public class clsCaseTempVerify_VO
    {
        public string m_strRecID;
        public string m_strCaseID;
        public string m_strCaseName;
        public string m_strCaseType;
        public string m_strCaseXaml;
        public string m_strVerifyID;
        public string m_strVerifyName;
        public DateTime m_dtmVerifyDate;
        /// <summary>
        /// m_intSatus starts at 0 and m_dtmVerifyDate starts at DateTime.MinValue until they are
        /// set.
        /// </summary>
        public int m_intSatus;
        public string m_strReamrk;
        public string m_strHjalririaID;
    }
}
