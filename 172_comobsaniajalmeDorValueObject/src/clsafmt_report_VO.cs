using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// Report record for an exercise cardiogram test. It carries the same patient, department, bed
	/// and reporter fields as the other report records, plus the load and ST results. Most findings
	/// come in pairs: a plain string and a matching _XML_ string, covering symptoms, heart-rate
	/// scatter, time scatter, arrhythmia count, resting result and test result. Nothing here keeps
	/// a pair in step. Measured values, speeds, grades, percentages and times are strings, so no
	/// unit or range is enforced. The ints (status, planned load count, ECG type, ST change degree,
	/// special flag) have no initializer and start at 0, and status 0 is the unconfirmed state.
	/// Only m_intDoubleBlind gets an explicit default. Unlike the cardiogram report, this record
	/// has no apply ID and no special-patient flag.
	/// </summary>
	[Serializable]
	public class clsafmt_report_VO:clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 报告ID,表主键
		/// </summary>
		public string m_strREPORT_ID_CHR;
		/// <summary>
		/// 最后更新日期
		/// </summary>
		public string m_strMODIFY_DAT;
		/// <summary>
		/// 外键-心电图体动定量试验申请单ID
		/// </summary>
		public string m_strCARD_ID_CHR;
		/// <summary>
		/// 报告序列号
		/// </summary>
		public string m_strREPORT_NO_CHR;
		/// <summary>
		/// 外键-病人ID
		/// </summary>
		public string m_strPATIENT_ID_CHR;
		/// <summary>
		/// 检查项目医嘱号
		/// </summary>
		public string m_strPATIENT_NO_CHR;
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
		/// 检查日期
		/// </summary>
		public string m_strCHECK_DAT;
		/// <summary>
		/// 报告日期
		/// </summary>
		public string m_strREPORT_DAT;
		/// <summary>
		/// 机器科室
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
		/// 外键-床位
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
		/// 心率律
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
		/// 报告操作员ID
		/// </summary>
		public string m_strREPORTOR_ID_CHR;
		/// <summary>
		/// 报告操作员姓名
		/// </summary>
		public string m_strREPORTOR_NAME_VCHR;
		/// <summary>
		/// 审核操作员ID
		/// </summary>
		public string m_strCONFIRMER_ID_CHR;
		/// <summary>
		/// 审核操作员姓名
		/// </summary>
		public string m_strCONFIRMER_NAME_VCHR;
		/// <summary>
		/// 报告状态。0,未确定/未报告,1,已确定/已报告
		/// </summary>
		public int m_intSTATUS_INT;
		/// <summary>
		/// 操作员代码
		/// </summary>
		public string m_strOPERATOR_ID_CHR;
		/// <summary>
		/// 特别标记
		/// </summary>
		public int m_intSPECIALFLAG_INT;
		/// <summary>
		/// 卧位
		/// </summary>
		public string m_strLIE_PST_VCHR;
		/// <summary>
		/// 站立
		/// </summary>
		public string m_strSTAND_PST_VCHR;
		/// <summary>
		/// 深呼吸
		/// </summary>
		public string m_strDEEP_BREATH_VCHR;
		/// <summary>
		/// 激活前心率
		/// </summary>
		public string m_strBEFORE_ACTIVE_VCHR;
		/// <summary>
		/// 预定负荷次数
		/// </summary>
		public int m_intFORECAST_QTY_INT;
		/// <summary>
		/// 预定负荷段数
		/// </summary>
		public string m_strFORECAST_QTY_VCHR;
		/// <summary>
		/// 试验方案
		/// </summary>
		public string m_strTEST_PLAN_VCHR;
		/// <summary>
		/// 激活负荷等级
		/// </summary>
		public string m_strACTIVE_LOAD_LEVEL_VCHR;
		/// <summary>
		/// 激活负荷速度
		/// </summary>
		public string m_strACTIVE_LOAD_MPH_VCHR;
		/// <summary>
		/// 激活负荷坡度
		/// </summary>
		public string m_strACTIVE_LOAD_PER_VCHR;
		/// <summary>
		/// 激活负荷总时间
		/// </summary>
		public string m_strACTIVE_TOTAL_TIME_VCHR;
		/// <summary>
		/// 激活后心率最高
		/// </summary>
		public string m_strHR_TOP_VCHR;
		/// <summary>
		/// 激活后心率峰占预计负荷最高心率的百分数
		/// </summary>
		public string m_strHR_PER_VCHR;
		/// <summary>
		/// 运动所达最高负荷
		/// </summary>
		public string m_strHR_MAX_WORK_VCHR;
		/// <summary>
		/// 试验终止原因
		/// </summary>
		public string m_strSTOP_REASON_VCHR;
		/// <summary>
		/// 心电图类型,单导联, 五导联，十二导联
		/// </summary>
		public int  m_intACTIVE_ST_INT;
		/// <summary>
		/// 导联
		/// </summary>
		public string m_strACTIVE_ST_VCHR;
		/// <summary>
		/// ST激活方式
		/// </summary>
		public string m_strACTIVE_ST_MODE_VCHR;
		/// <summary>
		/// 出现的症状
		/// </summary>
		public string m_strAPPEAR_LED_VCHR;
		/// <summary>
		/// 出现的症状XML
		/// </summary>
		public string m_strAPPEAR_LED_XML_VCHR;
		/// <summary>
		/// 多心率及阶段的散点数据
		/// </summary>
		public string m_strHR_SCOPE_VCHR;
		/// <summary>
		/// 多心率及阶段的散点数据
		/// </summary>
		public string m_strHR_SCOPE_XML_VCHR;
		/// <summary>
		/// 多心率时间散点数据
		/// </summary>
		public string m_strTIME_SCOPE_VCHR;
		/// <summary>
		/// 多心率时间散点XML数据
		/// </summary>
		public string m_strTIME_SCOPE_XML_VCHR;
		/// <summary>
		/// ST改变的程度
		/// </summary>
		public int m_intACTIVE_ST_MAX_INT;
		/// <summary>
		/// ST改变的导联
		/// </summary>
		public string m_strACTIVE_ST_MAX_VCHR;
		/// <summary>
		/// ST改变的负荷
		/// </summary>
		public string m_strACTIVE_ST_MAX_LED_VCHR;
		/// <summary>
		/// ST改变的心率
		/// </summary>
		public string m_strACTIVE_ST_MAX_TIME_VCHR;
		/// <summary>
		/// 心率失常次数
		/// </summary>
		public string m_strHR_WRONG_VCHR;
		/// <summary>
		/// 心率失常次数
		/// </summary>
		public string m_strHR_WRONG_XML_VCHR;
		/// <summary>
		/// 激活性猝死
		/// </summary>
		public string m_strACTIVED_BP_VCHR;
		/// <summary>
		/// 安静时心电图检查结果
		/// </summary>
		public string m_strACTIVE_RESULT_VCHR;
		/// <summary>
		/// 安静时心电图检查结果
		/// </summary>
		public string m_strACTIVE_RESULT_XML_VCHR;
		/// <summary>
		/// 心电图激动检查结果
		/// </summary>
		public string m_strTEST_RESULT_VCHR;
		/// <summary>
		/// 心电图激动检查结果
		/// </summary>
		public string m_strTEST_RESULT_XML_VCHR;
        /// <summary>
        /// 正式版添加申请单是否为双盲实验标识
        /// </summary>
        public int m_intDoubleBlind = 0;
	}
}
