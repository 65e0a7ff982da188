using System;

namespace jalmeDor.Emr.ValueObject
{
	/// <summary>
	/// Intake and output totals for one special-nursing sheet. All totals are int, so they default
	/// to 0 and can't hold fractional volumes. m_intTotal_In and m_intTotal_Out are stored fields,
	/// and nothing here keeps them equal to their parts. Filled as their labels describe, IV 500 +
	/// oral 200 + diet 300 gives m_intTotal_In 1000. Output sums the urine, stool, vomit, drainage
	/// and other totals.
	/// </summary>
	[Serializable]	
	public class clsSpecialNurseSummary
	{     
        /// <summary>
        /// 静脉摄入
        /// </summary>
		public int m_intInD_Total;    
        /// <summary>
        /// 口服摄入
        /// </summary>
		public int m_intInI_Total;    
        /// <summary>
        /// 饮食摄入
        /// </summary>
		public int m_intInB_Total;    
        /// <summary>
        /// 小便排出
        /// </summary>
		public int m_intOutU_Total;    
        /// <summary>
        /// 大便排出
        /// </summary>
		public int m_intOutS_Total;    
        /// <summary>
        /// 呕吐排出
        /// </summary>
		public int m_intOutV_Total;    
        /// <summary>
        /// 引流排出
        /// </summary>
		public int m_intOutE_Total;    
        /// <summary>
        /// 其他排出
        /// </summary>
		public int m_intOutOther_Total;
        /// <summary>
        /// 摄入之和
        /// </summary>
		public int m_intTotal_In;    
        /// <summary>
        /// 排出之和
        /// </summary>
		public int m_intTotal_Out;    
        /// <summary>
        /// 记录编辑时间
        /// </summary>
		public string m_strCreateDate = "";   
        /// <summary>
        /// 特护单日期
        /// </summary>
		public string m_strRecordDate = "";

	}// end of clsSpecialNurseSummary

    /// <summary>
    /// 病历容器内容VO(各种病历)
    /// </summary>
    [Serializable]
    public class clsSpecialNurseDataInfo : clsTransDataInfo
    {
        /// <summary>
        /// 容器内容信息
        /// </summary>
        public clsSubSpecialNurseRecordContent[] m_objTransDataArr;
        /// <summary>
        /// 输入输出量汇总
        /// </summary>
        public clsSpecialNurseSummary m_objItemSummary;
    } // end of clsSpecialNurseDataInfo



    /// <summary>
    /// 打印辅助
    /// </summary>
    [Serializable]
    public class clsPrintInfo_SubDiseaseTrack
    {
        /// <summary>
        /// 挂号流水号
        /// </summary>
        public string m_strRegistID;
        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strInPatentID;
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPatientName;
        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSex;
        /// <summary>
        /// 年龄
        /// </summary>
        public string m_strAge;
        /// <summary>
        /// 床号
        /// </summary>
        public string m_strBedName;
        /// <summary>
        /// 科室名称
        /// </summary>
        public string m_strDeptName;
        /// <summary>
        /// 病区名称
        /// </summary>
        public string m_strAreaName;
        /// <summary>
        /// 住院日期
        /// </summary>
        public DateTime m_dtmInPatientDate;
        /// <summary>
        /// 建床日期
        /// </summary>
        public DateTime m_dtmOpenDate;
        /// <summary>
        /// 住院病人ID
        /// </summary>
        public string m_strHISInPatientID;
        /// <summary>
        /// HIS住院日期
        /// </summary>
        public DateTime m_dtmHISInDate;
        /// <summary>
        /// 传输数组记录
        /// </summary>
        public clsTransDataInfo[] m_objTransDataArr;
        /// <summary>
        /// 打印日期数组
        /// </summary>
        public DateTime[] m_dtmFirstPrintDateArr;
        /// <summary>
        /// 是否首次打印数组
        /// </summary>
        public bool[] m_blnIsFirstPrintArr;
        /// <summary>
        /// 打印数据数组
        /// </summary>
        public clsPrintData_SubDiseaseTrack[] m_objPrintDataArr;
    }// end of clsPrintInfo_SubDiseaseTrack

    /// <summary>
    /// 病程辅助打印记录结构
    /// </summary>
    [Serializable]
    public class clsPrintData_SubDiseaseTrack
    {
        /// <summary>
        /// 记录内容
        /// </summary>
        public string m_strContent;
        /// <summary>
        /// 记录内容XML
        /// </summary>
        public string m_strContentXml;
        /// <summary>
        /// 签名
        /// </summary>
        public string m_strSign;
        /// <summary>
        /// 签名XML
        /// </summary>
        public string m_strSignXml;
        /// <summary>
        /// 第一次打印日期
        /// </summary>
        public DateTime m_dtmFirstPrintDate;
        /// <summary>
        /// 页码
        /// </summary>
        public string m_strPagiNation;
        /// <summary>
        /// 页底空白行数
        /// </summary>
        public int m_intBlankCount;
        /// <summary>
        /// 标题
        /// </summary>
        public string m_strTitle;
        /// <summary>
        /// 记录日期
        /// </summary>
        public string m_strRecordDate ;
    } // end of clsPrintData_SubDiseaseTrack

    /// <summary>
    /// 打印辅助
    /// </summary>
    [Serializable]
    public class clsPrintInfo_SpecialNurse
    {
        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strInPatentID;
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPatientName;
        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSex;
        /// <summary>
        /// 年龄
        /// </summary>
        public string m_strAge;
        /// <summary>
        /// 床号
        /// </summary>
        public string m_strBedName;
        /// <summary>
        /// 科室名称
        /// </summary>
        public string m_strDeptName;
        /// <summary>
        /// 病区名称
        /// </summary>
        public string m_strAreaName;
        /// <summary>
        /// 住院日期
        /// </summary>
        public DateTime m_dtmInPatientDate;
        /// <summary>
        /// 建床日期
        /// </summary>
        public DateTime m_dtmOpenDate;
        /// <summary>
        /// HIS住院日期
        /// </summary>
        public DateTime m_dtmHISInDate;
        /// <summary>
        /// 住院病人ID
        /// </summary>
        public string m_strHISInPatientID;
        /// <summary>
        /// 传输数组记录
        /// </summary>
        public clsTransDataInfo[] m_objTransDataArr;
        /// <summary>
        /// 打印日期数组
        /// </summary>
        public DateTime[] m_dtmFirstPrintDateArr;
        /// <summary>
        /// 是否首次打印数组
        /// </summary>
        public bool[] m_blnIsFirstPrintArr;

        /// <summary>
        /// 打印数据数组
        /// </summary>
        public clsSpecialNurseDataInfo[] m_objPrintDataArr;
    }// end of clsPrintInfo_SpecialNurse	


    /// <summary>
    /// 打印辅助
    /// </summary>
    [Serializable]
	public class clsPrintInfo_BadyIllnessCricsGD
	{
        /// <summary>
        /// 住院号
        /// </summary>
		public string m_strInPatentID;
		/// <summary>
		/// 病人姓名
		/// </summary>
		public string m_strPatientName;
		/// <summary>
		/// 性别
		/// </summary>
		public string m_strSex;
		/// <summary>
		/// 年龄
		/// </summary>
		public string m_strAge;
		/// <summary>
		/// 床号
		/// </summary>
		public string m_strBedName;
		/// <summary>
		/// 科室名称
		/// </summary>
        public string m_strDeptName;
		/// <summary>
		/// 病区名称
		/// </summary>
		public string m_strAreaName;
        /// <summary>
        /// 住院日期
        /// </summary>
        public DateTime m_dtmInPatientDate;
		/// <summary>
		/// 建床日期
		/// </summary>
		public DateTime m_dtmOpenDate;
        /// <summary>
        /// 生日
        /// </summary>
        public DateTime m_dtmBirthDate;
        /// <summary>
        /// HIS住院号
        /// </summary>
        public string m_strHISInPatientID;
        /// <summary>
        /// HIS住院日期
        /// </summary>
        public DateTime m_dtmHISInPatientDate;
		/// <summary>
		/// 传输数组记录
		/// </summary>
		public clsTransDataInfo[] m_objTransDataArr;
		/// <summary>
		/// 打印日期数组
		/// </summary>
		public DateTime[] m_dtmFirstPrintDateArr;
		/// <summary>
		/// 是否首次打印数组
		/// </summary>
		public bool[] m_blnIsFirstPrintArr;
		/// <summary>
		/// 打印数据数组
		/// </summary>
		public clsBadyIllnessCricsRecordContent_GDDataInfo[] m_objPrintDataArr;
	}// end of clsPrintInfo_BadyIllnessCricsGD		

    /// <summary>
    /// Result of one examination, on top of the patient data inherited from clsEmrPatient_VO. All
    /// fields are text except the two times.
    /// </summary>
    [Serializable]
    public class clsInspectVO_GY : clsEmrPatient_VO
    {
        public string m_strPatientName;
        public string m_strPatientSex;
        public string m_strPatientAge;
        public string m_strAdministrative;
        public string m_strBedID;
        public string m_strReginID;
        public string m_strInPrint;
        public string m_strImageNo;
        public string m_strExamPart;
        public string m_strExamSee;
        public string m_strModalityName;
        public string m_strExamHint; //检查目的
        public string m_strModalityType;
        public string m_strDiagnoseDoctor;
        /// <summary>
        /// 诊断结果XML
        /// </summary>
        public string m_strDic; //诊断结果
        /// <summary>
        /// Despite the m_str prefix, this is a DateTime. An unset value is DateTime.MinValue, not
        /// empty.
        /// </summary>
        public DateTime m_strDiagnoseTime;
        public string m_strExamDoctor;
        /// <summary>
        /// Also a DateTime despite its prefix, so it follows the same MinValue rule.
        /// </summary>
        public DateTime m_strExamDateTime; //检查日期

    }
}
