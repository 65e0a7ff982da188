using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// Report record for a dynamic cardiogram over an analysis window. The window bounds, the max
	/// and min heart-rate times and the other dates are strings, and nothing here checks that the
	/// start precedes the end. Heart-rate average, max, min and base are ints that start at 0, so a
	/// zero can also mean not yet filled. The base rate has a separate string field as well, and
	/// nothing here keeps the two in step. Channels are one comma-separated string, such as 1,2,3,
	/// with an XML form alongside it. The total QRS count is a string.
	/// </summary>
	[Serializable]
	public class clsRIS_DCardiogramReport_VO : com.obsania.jalmeDor.ValueObject.clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 报告ID，表主键
		/// </summary>
		public string m_strREPORT_ID_CHR;
		/// <summary>
		/// 最后更新日期
		/// </summary>
		public string m_strMODIFY_DAT;
		/// <summary>
		/// 报告ID，外键
		/// </summary>
		public string m_strCARD_ID_CHR;
		/// <summary>
		/// 报告序列号
		/// </summary>
		public string m_strREPORT_NO_CHR;
		/// <summary>
		/// 病人ID，外键
		/// </summary>
		public string m_strPATIENT_ID_CHR;
		/// <summary>
		/// 检查项目医嘱号
		/// </summary>
		public string m_strPATIENT_NO_CHR;
		/// <summary>
		/// 心率平均值
		/// </summary>
		public string  m_strHEARTRATE_BASE_VCHR;
		/// <summary>
		/// 住院号
		/// </summary>
		public string m_strINPATIENT_NO_CHR;
		/// <summary>
		/// 病人姓名
		/// </summary>
		public string m_strPATIENT_NAME_VCHR;
		/// <summary>
		/// 性别
		/// </summary>
		public string m_strSEX_CHR;
		/// <summary>
		/// 年龄
		/// </summary>
		public string m_strAGE_FLT;
		/// <summary>
		/// 报告日期
		/// </summary>
		public string m_strREPORT_DAT;
		/// <summary>
		/// 机器科室，对应CODE表，外键
		/// </summary>
		public string m_strDEPT_ID_CHR;
		/// <summary>
		/// 科室名称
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
		/// 结果1
		/// </summary>
		public string m_strSUMMARY1_VCHR;
		/// <summary>
		/// 结果2
		/// </summary>
		public string m_strSUMMARY2_VCHR;
		/// <summary>
		/// 操作员ID (医技系统)
		/// </summary>
		public string m_strREPORTOR_ID_CHR;
		/// <summary>
		/// 操作员姓名
		/// </summary>
		public string m_strREPORTOR_NAME_VCHR;
		/// <summary>
		/// 操作员ID(DWGL)
		/// </summary>
		public string m_strCONFIRMER_ID_CHR;
		/// <summary>
		/// 操作员姓名
		/// </summary>
		public string m_strCONFIRMER_NAME_VCHR;
		/// <summary>
		/// 操作室，对应CODE表，外键
		/// </summary>
		public string m_strHEART_ROOM_VCHR;
		/// <summary>
		/// 报告状态。0未确认/未报告，1已确认/已报告
		/// </summary>
		public int m_intSTATUS_INT;
		/// <summary>
		/// 操作员ID 是DWGL中的ID
		/// </summary>
		public string m_strOPERATOR_ID_CHR;
		/// <summary>
		/// 分析时间段起始时间
		/// </summary>
		public string m_strCHECKFROM_DAT;
		/// <summary>
		/// 分析时间段结束时间
		/// </summary>
		public string m_strCHECKTO_DAT;
		/// <summary>
		/// 分析的通道，逗号分隔
		/// </summary>
		public string m_strCHECK_CHANNELS_VCHR;
		/// <summary>
		/// 绘图方式。0波形，1心率
		/// </summary>
		public int m_intGRAPH_TYPE_INT;
		/// <summary>
		/// 总回波数
		/// </summary>
		public string m_strQRS_TOTAL_CHR;
		/// <summary>
		/// 心率平均值
		/// </summary>
		public int m_intHEARTRATE_AVERAGE_INT;
		/// <summary>
		/// 心率最大值
		/// </summary>
		public int m_intHEARTRATE_MAX_INT;
		/// <summary>
		/// 心率最小值
		/// </summary>
		public int m_intHEARTRATE_MIN_INT;
		/// <summary>
		/// 最大心率出现时间
		/// </summary>
		public string m_strHEARTRATE_MAX_DAT;
		/// <summary>
		/// 最小心率出现时间
		/// </summary>
		public string m_strHEARTRATE_MIN_DAT;
		/// <summary>
		/// 基线心率
		/// </summary>
		public int m_intHEARTRATE_BASE_INT;
		/// <summary>
		/// 分析的通道
		/// </summary>
		public string m_strCHECK_CHANNELS_XML_VCHR;
		/// <summary>
		/// 临床诊断，xml存储
		/// </summary>
		public string m_strCLINICAL_DIAGNOSE_XML_VCHR;
		/// <summary>
		/// 结果1
		/// </summary>
		public string m_strSUMMARY1_XML_VCHR;
		/// <summary>
		/// 结果2
		/// </summary>
		public string m_strSUMMARY2_XML_VCHR;
		/// <summary>
		/// 是否特批病人表示结果是否可被外部客户端查看
		/// </summary>
		public int m_intIsSpicalPatient;
        /// <summary>
        /// 正式版添加申请单是否为双盲实验标识
        /// </summary>
        public int m_intDoubleBlind = 0;
	}
}
