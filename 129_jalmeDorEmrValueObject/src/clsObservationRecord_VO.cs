using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// Derives from clsTrackRecordContent. The admission, observation and recording times are kept
    /// as strings, not DateTime, so nothing here checks their format, and sorting them compares
    /// text. Most free-text items come as a plain string plus a matching XML string. The vital
    /// signs (TEMPRE, PLO, BREATH, BLOOD) have no XML partner. No field has an initializer, so all
    /// are null until set.
    /// </summary>
    [Serializable]
    public class clsObservationRecord_VO : clsTrackRecordContent
    {
        /// <summary>
        /// 主页号
        /// </summary>
        public string m_strOBSERVATIONNUMBER;
        ///<summary>
        ///来访方式
        ///</summary>
        public string m_strVISTYPE;
        ///<summary>
        ///入院时间
        ///</summary>
        public string m_strFITDATE;
        ///<summary>
        ///皮试药物过敏
        ///</summary>
        public string m_strGRUGALLERGY;
        ///<summary>
        ///观察时间
        ///</summary>
        public string m_strOBSERVATIONDATE;
        ///<summary>
        ///主诉
        ///</summary>
        public string m_strMAINSUIT;
        ///<summary>
        ///主诉XML
        ///</summary>
        public string m_strMAINSUITXML;
        ///<summary>
        ///现病史
        ///</summary>
        public string m_strNOWILL;
        ///<summary>
        ///现病史XML
        ///</summary>
        public string m_strNOWILLXML;
        ///<summary>
        ///其他疾病
        ///</summary>
        public string m_strOTHERILL;
        ///<summary>
        ///其他疾病XML
        ///</summary>
        public string m_strOTHERILLXML;
        ///<summary>
        ///体温
        ///</summary>
        public string m_strTEMPRE;
        ///<summary>
        ///脉搏
        ///</summary>
        public string m_strPLO;
        ///<summary>
        ///呼吸
        ///</summary>
        public string m_strBREATH;
        ///<summary>
        ///血压
        ///</summary>
        public string m_strBLOOD;
        ///<summary>
        ///体查
        ///</summary>
        public string m_strEXAMIN;
        ///<summary>
        ///体查XML
        ///</summary>
        public string m_strEXAMINXML;
        ///<summary>
        ///初步诊断
        ///</summary>
        public string m_strDIAGNOSIS;
        ///<summary>
        ///初步诊断XML
        ///</summary>
        public string m_strDIAGNOSISXML;
        ///<summary>
        ///步骤
        ///</summary>
        public string m_strSTEP;
        ///<summary>
        ///步骤XML
        ///</summary>
        public string m_strSTEPXML;
        ///<summary>
        ///患者去向
        ///</summary>
        public string m_strPATIENTWHERE;
        ///<summary>
        ///患者去向XML
        ///</summary>
        public string m_strPATIENTWHEREXML;

        ///<summary>
        ///记录人ID
        ///</summary>
        public string m_strRECORDERID;
        ///<summary>
        ///记录时间
        ///</summary>
        public string m_strRECORDERDATE;
    }
}
