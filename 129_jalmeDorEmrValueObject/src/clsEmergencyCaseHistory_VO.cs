/*
 * Carries one emergency observation record: who gave the history, the transfer-in and leaving
 * times, complaint, histories, examinations, diagnoses and treatment. Each text section has an XML
 * field and a _RIGHT field, and the _RIGHT fields are gathered in a block at the end. Dates start
 * at DateTime.MinValue and strings start empty.
 */
using System;
using jalmeDor;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.ValueObject
{
	/// <summary>
	/// 急诊留观病历记录VO.
	/// </summary>
    [Serializable]
    public class clsEmergencyCaseHistory_VO : clsTrackRecordContent
	{
        /// <summary>
        /// 病史陈述者
        /// </summary>
        public string m_strHISTORYSTATEMENTMAN = string.Empty;
        /// <summary>
        /// 于xx年xx月xx日xx时转入本科
        /// </summary>
        public DateTime m_dtmSTAYANDOBSERVATIONTIME = DateTime.MinValue;        
        /// <summary>
        /// 主诉
        /// </summary>
        public string m_strCOMPLAINTS = string.Empty;      
        /// <summary>
        /// Each text section is followed by its XML field. The two are stored separately, and
        /// nothing in this class keeps them in step.
        /// </summary>
        public string m_strCOMPLAINTSXML = string.Empty;
        /// <summary>
        /// 现病史
        /// </summary>
        public string m_strMEDICALHISTORY = string.Empty;
        public string m_strMEDICALHISTORYXML = string.Empty;
        /// <summary>
        /// 既往史
        /// </summary>
        public string m_strPERSONALHISTORY = string.Empty;
        public string m_strPERSONALHISTORYXML = string.Empty;
        /// <summary>
        /// 体检报告
        /// </summary>
        public string m_strBODYCHECKREPORT = string.Empty;
        public string m_strBODYCHECKREPORTXML = string.Empty;
        /// <summary>
        /// 辅助检查
        /// </summary>
        public string m_strASSISTANTCHECKREPORT = string.Empty;
        public string m_strASSISTANTCHECKREPORTXML = string.Empty;
        /// <summary>
        /// 进出时诊断
        /// </summary>
        public string m_strSIMPLEDIAGNOSE = string.Empty;
        public string m_strSIMPLEDIAGNOSEXML = string.Empty;
        /// <summary>
        /// 出观察室时间
        /// </summary>
        public DateTime m_dtmOUTOBSERVATIONTIME = DateTime.MinValue;
        /// <summary>
        /// 出观察室诊断
        /// </summary>
        public string m_strOUTOBSERVATIONDIAGNOSE = string.Empty;
        /// <summary>
        /// The two times have no XML or RIGHT twin; only the text sections do.
        /// </summary>
        public string m_strOUTOBSERVATIONDIAGNOSEXML = string.Empty;
        /// <summary>
        /// 删除线 Y-是（删除）/N-否（未删除）
        /// </summary>
        public string m_strTRUNTO = string.Empty;
        /// <summary>
        /// 删除线值
        /// </summary>
        public string m_strTRUNTOValue = string.Empty;

        /// <summary>
        /// 处理意见
        /// </summary>
        public string m_strTreatment = string.Empty;
        public string m_strTreatmentXML = string.Empty;
        
        //----------用于待修改查询--------------
        public string m_strCOMPLAINTS_RIGHT = string.Empty;
        /// <summary>
        /// Together with the complaints field above, these seven RIGHT fields and the treatment
        /// field below match the eight sections that have an XML field. The history statement, the
        /// times and the deletion-line fields have none.
        /// </summary>
        public string m_strMEDICALHISTORY_RIGHT = string.Empty;
        public string m_strPERSONALHISTORY_RIGHT = string.Empty;
        public string m_strBODYCHECKREPORT_RIGHT = string.Empty;
        public string m_strASSISTANTCHECKREPORT_RIGHT = string.Empty;
        public string m_strSIMPLEDIAGNOSE_RIGHT = string.Empty;
        public string m_strOUTOBSERVATIONDIAGNOSE_RIGHT = string.Empty;

        /// <summary>
        /// This field is spelled _Right rather than _RIGHT like the fields above, so anything that
        /// maps these fields by exact name must use this casing.
        /// </summary>
        public string m_strTreatment_Right = string.Empty;
    }
}
