using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ehr.ValueObject
{
	/// <summary>
	/// 乙型肝炎个案调查表
	/// </summary>
	[System.Serializable]
	public class clsVirusHepatitisResearch_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 出生
		/// </summary>
		public DateTime m_datBIRTHDAY_DAT;
		/// <summary>
		/// 顺序号
		/// </summary>
		public long m_lngSeqId_int;
		/// <summary>
		/// 病人Id 
		/// </summary>
		public string m_strPATIENTID_CHR;
		/// <summary>
		/// 病人民族编码
		/// </summary>
		public int m_intPatientNation_int;
        /// <summary>
        /// 病人民族
        /// </summary>
        public string m_strPatientNation_VCHR;
		/// <summary>
		/// 病人户籍地址编码
		/// </summary>
		public int m_intPatientLiveType_int;
        /// <summary>
        /// 病人户籍地址
        /// </summary>
        public string m_strPatientLiveTpe_VCHR;
		/// <summary>
		/// 病例编码
		/// </summary>
		public string m_strCASECODE_CHR;
		/// <summary>
		/// 报告单位类型编码
		/// </summary>
		public int m_intREPORTORGANITYPE_INT;
		/// <summary>
		/// 报告单位类型编码
		/// </summary>
		public int m_intREPORTORGANILEVEL_INT;
		/// <summary>
		/// 订正病例类别编码
		/// </summary>
		public int m_intAfterReportTypeCase_int;
        /// <summary>
        /// 订正病例类别
        /// </summary>
        public string m_strAfterReportTypeCase_VCHR;
		/// <summary>
		/// 是否由卫生人员采集肝功血清
		/// </summary>
		public int m_intISCOLLECTBLOODBYDOC_INT;
		/// <summary>
		/// 病人姓名
		/// </summary>
		public string m_strPATIENTNAME_VCHR;
		/// <summary>
		/// 病人性别编码
		/// </summary>
		public int m_intPatientSex_int;
        /// <summary>
        /// 病人性别
        /// </summary>
        public string m_strPatientSex_VCHR;
		/// <summary>
		/// 病人职业编码
		/// </summary>
		public int m_intPatientWorkType_int;
        /// <summary>
        /// 病人职业
        /// </summary>
        public string m_strPatientWorkType_VCHR;
		/// <summary>
		/// 学历编码
		/// </summary>
		public int m_intEducateLevel_int;
        /// <summary>
        /// 学历
        /// </summary>
        public string m_strEducateLevel_VCHR;
		/// <summary>
		/// 病人婚姻状况编码
		/// </summary>
		public int m_intMarryStatu_int;
        /// <summary>
        /// 病人婚姻状况
        /// </summary>
        public string m_strMarryStatu_VCHR;
		/// <summary>
		/// 是否注射白喉脓乳剂
		/// </summary>
		public int m_intISISINOCULABILITY_INT;
		/// <summary>
		/// 白喉脓乳剂注射剂数
		/// </summary>
		public int m_intINOCULABILITYNUM_INT;
		/// <summary>
		/// 白喉脓乳剂第一针时间
		/// </summary>
		public DateTime m_datFIRSTINOCULABILITYTIME_DAT;
		/// <summary>
		/// 白喉脓乳剂第二针时间
		/// </summary>
		public DateTime m_datSECONDINOCULABILITYTIME_DAT;
		/// <summary>
		/// 白喉脓乳剂第三针时间
		/// </summary>
		public DateTime m_datTHIRDINOCULABILITYTIME_DAT;
		/// <summary>
		/// 无白喉脓乳剂原因编码
		/// </summary>
		public int m_intReasonOfNoInculability_int;
        /// <summary>
        /// 无白喉脓乳剂原因
        /// </summary>
        public string m_strReasonOfNoInculability_VCHR;
		/// <summary>
		/// 是否有强化免疫
		/// </summary>
		public int m_intIsInoculabilitySec_int;
		/// <summary>
		/// 发病日期
		/// </summary>
		public DateTime m_datFALLILLDATE_DAT;
		/// <summary>
		/// 检测机构Id
		/// </summary>
		public int m_intCheckResult_int;
        /// <summary>
        /// 检测机构
        /// </summary>
        public string m_strCheckResult_VCHR;
		/// <summary>
		/// 检定机构类别
		/// </summary>
		public int m_intCheckORGType_int;
        /// <summary>
        /// 检定机构类别
        /// </summary>
        public string m_strCheckORGType_VCHR;
		/// <summary>
		/// 是否有乏力症状
		/// </summary>
		public int m_intISLASSITUDE_INT;
		/// <summary>
		/// 是否有食欲不振症状
		/// </summary>
		public int m_intISINAPPETENCY_INT;
		/// <summary>
		/// 是否有恶心症状
		/// </summary>
		public int m_intISNAUSEA_INT;
		/// <summary>
		/// 是否有肝油症状
		/// </summary>
		public int m_intISDISLIKEOIL_INT;
		/// <summary>
		/// 是否有疼痛症状
		/// </summary>
		public int m_intISLIVERACHE_INT;
		/// <summary>
		/// 是否有黄疸症状
		/// </summary>
		public int m_intISICTERUS_INT;
		/// <summary>
		/// 是否有肝掌症状
		/// </summary>
		public int m_intISSPIDER_INT;
		/// <summary>
		/// 是否有腺痛症状
		/// </summary>
		public int m_intISBIGSPLEEN_INT;
		/// <summary>
		/// 是否有静脉曲张症状
		/// </summary>
		public int m_intISHIGHVEIN_INT;
		/// <summary>
		/// 丙氨酸氨基转移酶
		/// </summary>
		public double m_dblALT_INT;
		/// <summary>
		/// 是否血清降酶
		/// </summary>
		public int m_intBLOODSERUMDOWN_INT;
		/// <summary>
		/// 是否谷草转氨酶
		/// </summary>
		public int m_intAORGCOMPARE_INT;
		/// <summary>
		/// 甲胎蛋白
		/// </summary>
		public double m_dblAFP_INT;
		/// <summary>
		/// 患者发病时是否外出
		/// </summary>
		public int m_intPlaceChangeIll_int;
        /// <summary>
        /// HBSAG检查类型
        /// </summary>
        public int m_intHBSAG_int;
		/// <summary>
		/// HBSAG
		/// </summary>
		public int m_intIfHBSAG_int;
        /// <summary>
        /// HBSAG-HBs检查类型
        /// </summary>
        public int m_intFigntHBS_int;
        /// <summary>
        /// HBeAg检查类型
        /// </summary>
        public int m_intHBEAG_int;
		/// <summary>
		/// 乙肝表面抗原检测结果
		/// </summary>
		public int m_intFightHBE_int;
		/// <summary>
		/// 乙肝表面抗核心抗体检测结果
		/// </summary>
		public int m_intFightHBC_int;
		/// <summary>
		/// 乙肝核心抗体igM检测结果
		/// </summary>
		public int m_intFightHBCIGM_int;
		/// <summary>
		/// HBVDNA
		/// </summary>
		public int m_intHBVDNA_int;
		/// <summary>
		/// 甲型肝炎病毒IgM抗体
		/// </summary>
		public int m_intFightHavigm_int;
		/// <summary>
		/// 家庭是否有人患病毒性肝炎
		/// </summary>
		public int m_intISFAMILYHAVEVIRUS_INT;
		/// <summary>
		/// 是否父亲患病毒性肝炎
		/// </summary>
		public int m_intISFATHERHAVEVIRUS_INT;
		/// <summary>
		/// 是否母亲患病毒性肝炎
		/// </summary>
		public int m_intISMATHERHAVEVIRUS_INT;
		/// <summary>
		/// 是否爱人患病毒性肝炎
		/// </summary>
		public int m_intISLOVERHAVEVIRUS_INT;
		/// <summary>
		/// 兄弟姐妹患病毒性肝炎
		/// </summary>
		public int m_intISBROTHERSISTERHAVEVIRUS_INT;
		/// <summary>
		/// 其他家庭成员患病毒性肝炎
		/// </summary>
		public string m_strATHERHAVEVIRUS_VCHR;
		/// <summary>
		/// 家庭共用牙刷
		/// </summary>
		public int m_intFAMILYSAMETOOTHBRUSH_INT;
		/// <summary>
		/// 家庭共用剃须刀
		/// </summary>
		public int m_intFAMILYSAMESHAVER_INT;
		/// <summary>
		/// 配偶是否患过病毒性肝炎
		/// </summary>
		public int m_intMATEHAVEVIRUS_INT;
		/// <summary>
		/// 是否曾做过手术
		/// </summary>
		public int m_intEVEROPERATION_INT;
		/// <summary>
		/// 是否曾做过牙科治疗
		/// </summary>
		public int m_intEVERCURETOOTH_INT;
		/// <summary>
		/// 是否曾做过内镜治疗
		/// </summary>
		public int m_intEVERENDOSCOPICCURE_INT;
		/// <summary>
		/// 是否曾输过血
		/// </summary>
		public int m_intEVERTRANSFUSION_INT;
		/// <summary>
		/// 是否曾有偿献血
		/// </summary>
		public int m_intEVEPAYTRANSFUSION_INT;
		/// <summary>
		/// 是否作针灸治疗
		/// </summary>
		public int m_intEVERACUPUNCTURE_INT;
		/// <summary>
		/// 是否曾与他人共用注射器
		/// </summary>
		public int m_intEVERSAMEINOCULATOR_INT;
		/// <summary>
		/// 是否曾被人破过皮或在操作时使皮肤出血
		/// </summary>
		public int m_intHAVEHURTBEAUTY_INT;
		/// <summary>
		/// 是否经常去理发店或美容院
		/// </summary>
		public int m_intOFTENGOHAIRCUT_INT;
		/// <summary>
		/// 是否经常去洗澡堂
		/// </summary>
		public int m_intOFTENGOTUB_INT;
		/// <summary>
		/// 检测机构
		/// </summary>
		public string m_strCHECKORGANI_VCHR;
		/// <summary>
		/// 检测日期
		/// </summary>
		public DateTime m_datCHECKDATE_DAT;
		/// <summary>
		/// 检查人代码
		/// </summary>
		public string m_strCHECKERNAME_VCHR;
        /// <summary>
        /// Plain-named partner of m_strCHECKERNAME_VCHR, which the comment above marks as the
        /// checker's code. Most pairs in this survey put an int code beside a text value, but here
        /// both halves are strings. A code can therefore go into either field without a compile
        /// error. The two are set separately and nothing in this class keeps them consistent. A new
        /// instance leaves both null, not empty.
        /// </summary>
        public string m_strCHECKERNAME;
		/// <summary>
		/// 签字审核人代码
		/// </summary>
		public string m_strAUDITINGNAME_VCHR;
        /// <summary>
        /// Same arrangement as the checker pair: the _VCHR field above is marked as the auditor's
        /// code and this is a second string beside it. Code that reads one of them should not
        /// assume the other is filled, since each starts as null.
        /// </summary>
        public string m_strAUDITINGNAME;
		/// <summary>
		/// 标本采集日期
		/// </summary>
		public DateTime m_datCOLLECTDATE_DAT;
		/// <summary>
		/// 送检时间
		/// </summary>
		public DateTime m_datSENDCHEDKDATE_DAT;
		/// <summary>
		/// 接收时间
		/// </summary>
		public DateTime m_datCHECKBLOODDATE_DAT;
		/// <summary>
		/// 市级实验室检测结果
		/// </summary>
		public int m_intCITYCHECKHBSAGRESULT_INT;
		/// <summary>
		/// 市级实验室检测结果乙肝
		/// </summary>
		public int m_intCITYCHECKFIGHTHBCIGM_INT;
		/// <summary>
		/// 市级实验室检测结果甲肝
		/// </summary>
		public int m_intCITYCHECKFIGHTHAVIGM_INT;
		/// <summary>
		/// 病例最终分类
		/// </summary>
		public int m_intCaseLastSort_int;
        /// <summary>
        /// 病例最终分类
        /// </summary>
        public string m_strCaseLastSort_VCHR;
		/// <summary>
		/// 状态编码
		/// </summary>
		public int m_intSTATUS_INT;
		/// <summary>
		/// 调整日期
		/// </summary>
		public DateTime m_datRECORDDATE1_DAT;
		/// <summary>
		/// 报告单位区县代码
		/// </summary>
		public string m_strReportorganicountycode_chr;
		/// <summary>
		/// 是否注射丙型肝炎免疫球蛋白
		/// </summary>
		public int m_intGlobinhoist_int;
		/// <summary>
		/// 患者是否伴有身体其他部位易患标记
		/// </summary>
		public int m_strIssuehavevirus_chr;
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
		public DateTime m_dtModifyDate;
	}
}
