using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ehr.ValueObject
{
	/// <summary>
	/// 麻疹疑似病例个案调查表
	/// </summary>
	[System.Serializable]
	public class clsDoubtMeaslesResearch_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 顺序号
		/// </summary>
		public long m_lngSeqId;
		/// <summary>
		/// 病人Id
		/// </summary>
		public string m_strPATIENTID_CHR;
		/// <summary>
		/// 调查编码
		/// </summary>
		public int m_intHIVESCODE_INT;
		/// <summary>
		/// 调查编码单位
		/// </summary>
		public string m_strRECORDORGAN_VCHR;
		/// <summary>
		/// 录入卡证编码
		/// </summary>
		public int m_intRECODECODE_INT;
		/// <summary>
		/// 地址编码省级
		/// </summary>
		public string m_strPROVINCE_VCHR;
		/// <summary>
		/// 地址编码--市
		/// </summary>
		public string m_strCITY_VCHR;
		/// <summary>
		/// 地址编码区
		/// </summary>
		public string m_strCOUNTY_VCHR;
		/// <summary>
		/// 地址编码镇
		/// </summary>
		public string m_strTOWN_VCHR;
		/// <summary>
		/// 地址编码村
		/// </summary>
		public string m_strVILLAGE_VCHR;
		/// <summary>
		/// 地址编码
		/// </summary>
		public string m_strADDRESSCODE_VCHR;
		/// <summary>
		/// 报告日期
		/// </summary>
		public DateTime m_strREPORTDATE_DAT;
		/// <summary>
		/// 个案调查日期
		/// </summary>
		public DateTime m_strRECORDDATE_DAT;
		/// <summary>
		/// 病人姓名
		/// </summary>
		public string m_strPATIENTNAME_VCHR;
		/// <summary>
		/// 监护人姓名
		/// </summary>
		public string m_strRELATIONNAME_VCHR;
		/// <summary>
		/// 性别类型编码
		/// </summary>
		public int m_intPATIENTSEX_INT;
		/// <summary>
		/// 性别
		/// </summary>
		public string m_strPATIENTSEX;
		/// <summary>
		/// 病人居住地址
		/// </summary>
		public string m_strADDRESSIN_VCHR;
		/// <summary>
		/// 病人是否为流动人口标记
		/// </summary>
		public int m_intISFLOATING_INT;
		/// <summary>
		/// 病人流动人口来源地
		/// </summary>
		public string m_strFROMPROVICE_VCHR;
		/// <summary>
		/// 病人出生日期
		/// </summary>
		public DateTime m_strBIRTHDAY_DAT;
		/// <summary>
		/// 病人年龄
		/// </summary>
		public int m_intREALAGE_INT;
		/// <summary>
		/// 病人年龄单位
		/// </summary>
		public int m_intREALAGEUNIT_INT;
		/// <summary>
		/// 皮疹发病日期
		/// </summary>
		public DateTime m_strERUPTIONDATE_DAT;
		/// <summary>
		/// 发热日期
		/// </summary>
		public DateTime m_strFEVERDATE_DAT;
		/// <summary>
		/// 是否咳嗽
		/// </summary>
		public int m_intISCOUGH_INT;
		/// <summary>
		/// 是否出现卡氏斑
		/// </summary>
		public int m_intISKATA_INT;
		/// <summary>
		/// 是否有结膜炎
		/// </summary>
		public int m_intISCONJUCTIVITIS_INT;
		/// <summary>
		/// 是否死亡
		/// </summary>
		public int m_intISDEAD_INT;
		/// <summary>
		/// 现病例分类
		/// </summary>
		public int m_intSTATUS_INT;
		/// <summary>
		/// 患者是否有疫苗接种机会
		/// </summary>
		public int m_intISINOCULABILITY_INT;
		/// <summary>
		/// 免疫接种史编码
		/// </summary>
		public int m_intIMMUNITYFROM_INT;
		/// <summary>
		/// 免疫接种史
		/// </summary>
		public string m_strIMMUNITYFROM_VCHR;
		/// <summary>
		/// 免疫接种史次数
		/// </summary>
		public int m_intINOCULATECOUNT_INT;
		/// <summary>
		/// 最近一次接种时间
		/// </summary>
		public DateTime m_strLASTINCULATEDATE_DAT;
		/// <summary>
		/// 是否疑似暴发
		/// </summary>
		public int m_intISBURST_INT;
		/// <summary>
		/// 是否采样
		/// </summary>
		public int m_intISCOLLECT_INT;
		/// <summary>
		/// 是否采集血样
		/// </summary>
		public int m_intISCOLLECTBLOOD_INT;
		/// <summary>
		/// 采供血--实验室编码
		/// </summary>
		public int m_intLABLEVEL_INT;
		/// <summary>
		/// 标本采集时间
		/// </summary>
		public DateTime m_strCOLLECTBLOODDATE_DAT;
		/// <summary>
		/// 实验室接收样品时间
		/// </summary>
		public DateTime m_strRECEIVEBLOODDATE_DAT;
		/// <summary>
		/// 样本状态编码
		/// </summary>
		public int m_intSAMPLESTATU_INT;
		/// <summary>
		/// 麻疹病毒检测--标记
		/// </summary>
		public int m_intRESULTHIVES_INT;
		/// <summary>
		/// 麻疹病毒检测--标记2
		/// </summary>
		public int m_intRESULTMEASLES_INT;
		/// <summary>
		/// Hives结果送检时间
		/// </summary>
		public DateTime m_strHIVESENDREPORDDATE_DAT;
		/// <summary>
		/// 麻疹结果送检时间
		/// </summary>
		public DateTime m_strMEASLESENDREPORTDATE_DAT;
		/// <summary>
		/// 是否报送
		/// </summary>
		public int m_intISSENDHIGH_INT;
		/// <summary>
		/// 是否报送标记
		/// </summary>
		public int m_intWHICHLABLEVEL_INT;
		/// <summary>
		/// 高级实验室检测麻疹病毒--是否检测--麻疹病毒
		/// </summary>
		public int m_intHIGHRESULTHIVES_INT;
		/// <summary>
		/// 高级实验室检测麻疹病毒--是否检测--hives
		/// </summary>
		public int m_intHIGHRESULTMEASLES_INT;
		/// <summary>
		/// 是否寄送第二份血样
		/// </summary>
		public int m_intISCOLLECTSECBOLLD_INT;
		/// <summary>
		/// 第二份血寄送检测实验室编码
		/// </summary>
		public int m_intLABLEVELSEC_INT;
		/// <summary>
		/// 第二次采集血样时间
		/// </summary>
		public DateTime m_strCOLLECTDATESEC_DAT;
		/// <summary>
		/// 第二次样品到达实验室时间
		/// </summary>
		public DateTime m_strRECEIVEBLOODDATESEC_DAT;
		/// <summary>
		/// 第二份血样本状态编码
		/// </summary>
		public int m_intSAMPLESTATUSEC_int;
		/// <summary>
		/// 第二次麻疹病毒检测--resul
		/// </summary>
		public int m_intRESULTHIVESSEC_INT;
		/// <summary>
		/// 第二次麻疹病毒检测--麻疹
		/// </summary>
		public int m_intRESULTMEASLESSEC_INT;
		/// <summary>
		/// 实验室二次出具报告时间
		/// </summary>
		public DateTime m_datRESULTHIVESSEC_dat;
		/// <summary>
		/// Second-sample report date, kept beside m_datRESULTHIVESSEC_dat above. DateTime is a
		/// value type and cannot be null. On a new instance it holds DateTime.MinValue, 0001-01-01
		/// 00:00:00, so a report that has not come back yet looks the same as one never filled in.
		/// Every DateTime in this survey works the same way, including the first-sample and
		/// virus-sample dates. Code that checks for a missing date has to compare against MinValue,
		/// not null. Any real date, such as 2010-05-03, compares later than that default, so unset
		/// dates sort first in any date ordering.
		/// </summary>
		public DateTime m_datRESULTMEASLESSEC_dat;
		/// <summary>
		/// 是否送往高级实验室--送检标记
		/// </summary>
		public int m_intISSENDHIGHSEC_INT;
		/// <summary>
		/// 是否送往高级实验室--送检实验室编码
		/// </summary>
		public int m_intWHICHLABLEVERSEC_INT;
		/// <summary>
		/// 送往高级实验室检测结果麻疹--hives
		/// </summary>
		public int m_intHIGHRESULTHIVESSEC_INT;
		/// <summary>
		/// 送往高级实验室检测结果麻疹--麻疹
		/// </summary>
		public int m_intHIGHRESULTMEASLESSEC_INT;
		/// <summary>
		/// 是否采集病毒样本
		/// </summary>
		public int m_intISCOLLECTVIRUS_INT;
		/// <summary>
		/// 采集病毒样本送检实验室
		/// </summary>
		public int m_intLABLEVELVIRUS_INT;
		/// <summary>
		/// 寄送样本类型编码
		/// </summary>
		public int m_intSAMPLETYPE_INT;
		/// <summary>
		/// 采集日期
		/// </summary>
		public DateTime m_strCOLLECTDATEVIRUS_DAT;
		/// <summary>
		/// 实验室接收时间
		/// </summary>
		public DateTime m_strRECEIVEBLOODDATEVIRUS_DAT;
		/// <summary>
		/// 病毒样本状态编码
		/// </summary>
		public int m_intSAMPLESTATUVIRUS_INT;
		/// <summary>
		/// 病毒分离类型编码
		/// </summary>
		public int m_intVIRUSSEPARARETYPE_INT;
		/// <summary>
		/// 细胞形态学类型
		/// </summary>
		public int m_intCELLFUSECHANGE_INT;
		/// <summary>
		/// 检测实验室完成报告时间
		/// </summary>
		public DateTime m_strLABREPORTRESULTDATE_DAT;
		/// <summary>
		/// 高级实验室检测病毒--送检标记
		/// </summary>
		public int m_intISSENDHIGHVIRUS_INT;
		/// <summary>
		/// 高级实验室检测病毒--送检实验室编码
		/// </summary>
		public int m_intWHICHLABLEVERVIRUS_INT;
		/// <summary>
		/// hives送检检测结果
		/// </summary>
		public int m_intHIVESVIRUSCHECK_INT;
		/// <summary>
		/// 基因检查结果
		/// </summary>
		public int m_intGENECHECKRESULT_INT;
		/// <summary>
		/// 分类结果编码
		/// </summary>
		public int m_intCASESORTRESULT_INT;
		/// <summary>
		/// 确诊病例编码
		/// </summary>
		public int m_intWHYISDIAGNOSECASE_INT;
		/// <summary>
		/// 排除编码
		/// </summary>
		public int m_intWHYISDEBARCASE_INT;
		/// <summary>
		/// 报告人代码
		/// </summary>
		public string m_intREPORTER_INT;
        /// <summary>
        /// 报告人
        /// </summary>
        public string m_strREPORTER_CHR;
		/// <summary>
		/// 采集样品人代码
		/// </summary>
		public string m_intSAMPLECOLLECTOR_INT;
        /// <summary>
        /// 采集样品人
        /// </summary>
        public string m_strSAMPLECOLLECTOR_CHR;
		/// <summary>
		/// 检测结果报告人代码
		/// </summary>
		public string m_intLABRESULTREPORTER_INT;
        /// <summary>
        /// 检测结果报告人
        /// </summary>
        public string m_strLABRESULTREPORTER_CHR;
		/// <summary>
		/// 记录日期
		/// </summary>
		public DateTime m_datRECORDDATE1_DAT;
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
		public string m_strModifyDat;
	}
}
