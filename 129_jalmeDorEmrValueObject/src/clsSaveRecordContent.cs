using System;

namespace jalmeDor.Emr.ValueObject
{
	/// <summary>
	/// EMR_SAVERECORD_CONTENT_VO the 传输实体类
	/// </summary>
	[Serializable]
	public class clsSaveRecordContent : clsTrackRecordContent
    {
        /// <summary>
        /// Starts at 0. The editor ID and name arrays below start null, while the single-valued
        /// strings start empty.
        /// </summary>
        public int m_intstatus = 0;
        /// <summary>
        /// CHAR(10) 编辑人ID
        /// </summary>
        public string[] m_strSaveDoctorIDArr;
        /// <summary>
        /// CHAR(10) 编辑人姓名
        /// </summary>
        public string[] m_strSaveDoctorNameArr;
        /// <summary>
        /// DATETIME 编辑时间
        /// </summary>
        public DateTime m_dtmSaveTime = DateTime.MinValue;
        /// <summary>
        /// 病程
        /// </summary>
        public string m_strDiseaseName_Right = string.Empty;
        /// <summary>
        /// The doc comment above attaches to the _Right field only. This field and the XML one
        /// after it belong to the same item, and each later section repeats that layout.
        /// </summary>
        public string m_strDiseaseName = string.Empty;
        public string m_strDiseaseNameXML = string.Empty;
        /// <summary>
        /// VARCHAR(512) 病情变化情况
        /// </summary>
        public string m_strDiseaseChangeCase_Right = string.Empty;
        public string m_strDiseaseChangeCase = string.Empty;
        public string m_strDiseaseChangeCaseXML = string.Empty;
        /// <summary>
        /// VARCHAR(512) 采取的措施
        /// </summary>
        public string m_strSaveDeal_Right = string.Empty;
        public string m_strSaveDeal = string.Empty;
        public string m_strSaveDealXML = string.Empty;
        /// <summary>
        /// VARCHAR(512) 治疗效果和反应
        /// </summary>
        public string m_strSaveResult_Right = string.Empty;
        public string m_strSaveResult = string.Empty;
        public string m_strSaveResultXML = string.Empty;
        /// <summary>
        /// CHAR(10) 记录人ID
        /// </summary>
        public string m_strByDoctorID = string.Empty;
        /// <summary>
        /// CHAR(10) 记录人姓名
        /// </summary>
        public string m_strByDoctorName = string.Empty;
        /// <summary>
        ///参加会诊医生
        /// </summary>
        public string m_strAttendPeople = string.Empty;
        /// <summary>
        /// Same trio as the sections above, but declared in the order plain, XML, then _Right.
        /// </summary>
        public string m_strAttendPeopleXML = string.Empty;
        public string m_strAttendPeople_Right = string.Empty;
        /// <summary>
        ///参加会诊医生工号
        /// </summary>
        public string m_strTALLDOCTORID = string.Empty;
        /// <summary>
        ///参加会诊医生工号
        /// </summary>
        public string m_strTALLDOCTORNAME = string.Empty;

	}
}
