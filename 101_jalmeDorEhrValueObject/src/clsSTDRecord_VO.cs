using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ehr.ValueObject
{
	/// <summary>
	/// 性病报卡
	/// </summary>
	[System.Serializable]
	public class clsSTDRecord_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 性病报卡顺序号
		/// </summary>
		public long m_lngSEQID_INT;
		/// <summary>
		/// 病人Id
		/// </summary>
		public string m_strPATIENTID_CHR;
		/// <summary>
		/// 性病报卡类型编码
		/// </summary>
		public int m_intSTDTYPE_INT;
		/// <summary>
		/// 病人名称
		/// </summary>
		public string m_strPATIENTNAME_VCHR;
		/// <summary>
		/// 病人监护人名称
		/// </summary>
		public string m_strKIDPARENTNAME_VCHR;
        /// <summary>
        /// ddlISPROVICEHERE类型编码
        /// </summary>
		public int m_intISPROVICEHERE_INT;
        /// <summary>
        /// ddlISPROVICEHERE类型
        /// </summary>
        public string m_strISPROVICEHERE;
		/// <summary>
		/// 病人详细地址
		/// </summary>
		public string m_strTOWNORSTREET_VCHR;
		/// <summary>
		/// ddlSEX类型编码
		/// </summary>
		public int m_intPATIENTSEX_INT;
        /// <summary>
        /// ddlSEX类型
        /// </summary>
        public string m_strPATIENTSEX;
		/// <summary>
		/// 病人生日
		/// </summary>
		public DateTime m_strBIRTHDAY_DAT;
		/// <summary>
		/// 病人年龄
		/// </summary>
		public int m_intREALAGE_INT;
		/// <summary>
		/// 年龄单位
		/// </summary>
		public int m_intREALAGEUNIT_INT;
		/// <summary>
		/// 发病日期
		/// </summary>
		public DateTime m_strILLDATE_DAT;
		/// <summary>
		/// 确诊日期
		/// </summary>
		public DateTime m_strEXAMINEDATE_DAT;
		/// <summary>
		/// 报告单位
		/// </summary>
		public string m_strREPORTORG_VCHR;
		/// <summary>
		/// 报告人ID
		/// </summary>
		public string m_strREPORTOR_CHR;
		/// <summary>
		/// 报告人
		/// </summary>
		public string m_strREPORTOR;
		/// <summary>
		/// 开始报告日期
		/// </summary>
		public DateTime m_strREPORTDATE_DAT;
		/// <summary>
		/// 记录状态
		/// </summary>
		public int m_intSTATUS_INT;
		/// <summary>
		/// 疾病转归编码
		/// </summary>
		public int m_intILLIN_INT;
        /// <summary>
        /// 疾病转归
        /// </summary>
        public string m_strILLIN;
		/// <summary>
		/// 婚姻情况编码
		/// </summary>
		public int m_intMARRYSTATU_INT;
        /// <summary>
        /// 婚姻情况
        /// </summary>
        public string m_strMARRYSTATU;
		/// <summary>
		/// 性病报卡工作类型编码
		/// </summary>
		public int m_intWORKTYPE_INT;
        /// <summary>
        /// 性病报卡工作类型
        /// </summary>
        public string m_strWORKTYPE;
		/// <summary>
		/// 培养类型编码
		/// </summary>
        public int m_intCULTURETYPE_INT;
        /// <summary>
        /// 培养类型
        /// </summary>
        public string m_strCULTURETYPE;
		/// <summary>
		/// 排除NG方法编码
		/// </summary>
		public int m_intMAINEXAMINEBY_INT;
        /// <summary>
        /// 排除NG方法
        /// </summary>
        public string m_strMAINEXAMINEBY;
		/// <summary>
		/// 确诊验证编码
		/// </summary>
		public int m_intVIRUSTYPE_INT;
        /// <summary>
        /// 确诊验证
        /// </summary>
        public string m_strVIRUSTYPE;
		/// <summary>
		/// 记录日期
		/// </summary>
		public DateTime m_datrecorddate_dat;
		/// <summary>
		/// 信息来源编码
		/// </summary>
		public int m_intSICKCOMEFROM_INT;
        /// <summary>
        /// 信息来源
        /// </summary>
        public string m_strSICKCOMEFROM;
		/// <summary>
		/// 更改人Id
		/// </summary>
		public string m_strModifyID;
		/// <summary>
		/// 更改人
		/// </summary>
		public string m_strModifyName;
		/// <summary>
		/// 更改日期
		/// </summary>
		public string m_strModifyDate;
	}
}
