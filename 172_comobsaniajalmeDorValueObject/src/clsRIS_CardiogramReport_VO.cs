using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// Report record for one cardiogram exam. The check, report and modify dates and the measured
	/// values (heart rate, P-R, QRS, Q-T) are all strings, so no unit or range is enforced here and
	/// callers do any parsing. Age is also a string. m_intApplyID is an int while the other IDs are
	/// strings. Only m_intDoubleBlind has an initializer; the other strings start null and the
	/// other ints start at 0. It is Serializable, so every public field is part of the serialized
	/// form.
	/// </summary>
	[Serializable]
	public class clsRIS_CardiogramReport_VO : com.obsania.jalmeDor.ValueObject.clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 报告ID，表主键
		/// </summary>
		public string m_strREPORT_ID_CHR;
		/// <summary>
		/// 报告ID，外键
		/// </summary>
		public string m_strCARD_ID_CHR;
		/// <summary>
		/// 最后更新日期
		/// </summary>
		public string  m_strMODIFY_DAT;
		/// <summary>
		/// 报告序列号
		/// </summary>
		public string m_strREPORT_NO_CHR;
		/// <summary>
		/// 病人ID
		/// </summary>
		public string m_strPATIENT_ID_CHR;
		/// <summary>
		/// 检查医嘱号
		/// </summary>
		public string  m_strPATIENT_NO_CHR;
		/// <summary>
		/// 住院号
		/// </summary>
		public string m_strINPATIENT_NO_CHR;
		/// <summary>
		/// 病人姓名
		/// </summary>
		public string m_strPATIENT_NAME_VCHR;
		/// <summary>
		/// 病人性别
		/// </summary>
		public string m_strSEX_CHR;
		/// <summary>
		/// 年龄
		/// </summary>
		public string m_strAGE_FLT;
		/// <summary>
		/// 检查日期
		/// </summary>
		public string m_strCHECK_DAT;
		/// <summary>
		/// 出报告日期
		/// </summary>
		public string m_strREPORT_DAT;
		/// <summary>
		/// 检查科室
		/// </summary>
		public string m_strDEPT_ID_CHR;
		/// <summary>
		/// 检查科室名称
		/// </summary>
		public string m_strDEPT_NAME_VCHR;
		/// <summary>
		/// 是否是住院病人
		/// </summary>
		public int m_intIS_INPATIENT_INT;
		/// <summary>
		/// 床位
		/// </summary>
		public string m_strBED_ID_CHR;
		/// <summary>
		/// 床号
		/// </summary>
		public string m_strBED_NO_CHR;
		/// <summary>
		/// 临床诊断
		/// </summary>
		public string m_strCLINICAL_DIAGNOSE_VCHR;
		/// <summary>
		/// 心律
		/// </summary>
		public string m_strRHYTHM_VCHR;
		/// <summary>
		/// 心率
		/// </summary>
		public string m_strHEART_RATE_VCHR;
		/// <summary>
		/// P-R
		/// </summary>
		public string m_strP_R_VCHR;
		/// <summary>
		/// QRS
		/// </summary>
		public string m_strQRS_VCHR;
		/// <summary>
		/// Q-T
		/// </summary>
		public string m_strQ_T_VCHR;
		/// <summary>
		/// 报告结果1
		/// </summary>
		public string m_strSUMMARY1_VCHR;
		/// <summary>
		/// 报告结果2
		/// </summary>
		public string m_strSUMMARY2_VCHR;
		/// <summary>
		/// 报告医生ID
		/// </summary>
		public string m_strREPORTOR_ID_CHR;
		/// <summary>
		/// 报告医生姓名
		/// </summary>
		public string m_strREPORTOR_NAME_VCHR;
		/// <summary>
		/// 审核医师ID
		/// </summary>
		public string m_strCONFIRMER_ID_CHR;
		/// <summary>
		/// 审核医生姓名
		/// </summary>
		public string m_strCONFIRMER_NAME_VCHR;
		/// <summary>
		/// 操作室名称
		/// </summary>
		public string m_strHEART_ROOM_VCHR;
		/// <summary>
		/// 报告状态
		/// </summary>
		public int m_intSTATUS_INT;
		/// <summary>
		/// 操作员ID 取DWGL中的原始数据结构
		/// </summary>
		public string m_strOPERATOR_ID_CHR;
		/// <summary>
		/// 结果XML 针对发布的格式
		/// </summary>
		public string m_strSUMMARY1_XML_VCHR;
		/// <summary>
		/// 结果XML2
		/// </summary>
		public string m_strSUMMARY2_XML_VCHR;
		/// <summary>
		/// 是否特批病人表示结果是否可被外部客户端查看
		/// </summary>
		public int m_intIsSpicalPatient;
		/// <summary>
		/// 相关联的申请ID
		/// </summary>
        public int m_intApplyID;
		/// <summary>
		/// E轴信息
		/// </summary>
		public string m_strE_Axes_vchr;
		/// <summary>
		/// 激活申请单申请医生姓名
		/// </summary>
		public string  m_strApplyDoctorName;

        /// <summary>
        /// 正式版添加申请单是否为双盲实验标识
        /// </summary>
        public int m_intDoubleBlind = 0;
	}
}
