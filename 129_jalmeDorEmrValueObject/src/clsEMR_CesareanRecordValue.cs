using System;

namespace jalmeDor.Emr.ValueObject
{
	/// <summary>
	/// EMR_CesareanRecordValue 实体类
	/// </summary>
	[Serializable]
	public class clsEMR_CesareanRecordValue : clsTrackRecordContent
	{
		/// <summary>
		/// Stays 0 until a sequence is assigned. The int counts also start at 0 and the dates at
		/// DateTime.MinValue, so an unfilled record shows those values. [Serializable] writes
		/// public fields by name, so renaming any field here breaks reading streams written under
		/// the old name.
		/// </summary>
		public long m_lngEMR_SEQ;
		/// <summary>
		/// char(10) 登记号
		/// </summary>
		public string m_strREGISTERID_CHR = string.Empty;
		/// <summary>
		/// datetime 剖宫产记录日期
		/// </summary>
		public DateTime m_dtmRECORDDATE = DateTime.MinValue;
		/// <summary>
		/// int  孕次
		/// </summary>
		public int m_intPREGNANTTIMES;
		/// <summary>
		/// int  产次
		/// </summary>
		public int m_intLAYTIMES;
		/// <summary>
		/// datetime  手术时间
		/// </summary>
		public DateTime m_dtmOPDATE = DateTime.MinValue;
		/// <summary>
		/// varchar(35)  手术起止时间
		/// </summary>
		public string m_strOPTime = string.Empty;
		/// <summary>
		/// varchar(35)  术前诊断
		/// </summary>
		public string m_strDIAGNOSISBEFOREOP = string.Empty;
		/// <summary>
		/// varchar(35)  术前诊断选择
		/// </summary>
		public string m_strDIAGNOSISBEFOREOPXML = string.Empty;
		/// <summary>
		/// varchar(35)  手术指征
		/// </summary>
		public string m_strOPINDICATION = string.Empty;
		/// <summary>
		/// varchar(35)  手术指征选择
		/// </summary>
		public string m_strOPINDICATIONXML = string.Empty;
		/// <summary>
		/// varchar(35)  宫底高度
		/// </summary>
		public string m_strUTERUSHEIGHT = string.Empty;
		/// <summary>
		/// varchar(35)  宫底选择
		/// </summary>
		public string m_strUTERUSHEIGHTXML = string.Empty;
		/// <summary>
		/// varchar(35)  腹围
		/// </summary>
		public string m_strABDOMENROUND = string.Empty;
		/// <summary>
		/// varchar(35)  腹围选择
		/// </summary>
		public string m_strABDOMENROUNDXML = string.Empty;
		/// <summary>
		/// varchar(35)  胎方位1
		/// </summary>
		public string m_strPRESENTATION1 = string.Empty;
		/// <summary>
		/// varchar(35)  胎方位1选择
		/// </summary>
		public string m_strPRESENTATION1XML = string.Empty;
		/// <summary>
		/// varchar(35)  联络线
		/// </summary>
		public string m_strLINKUP = string.Empty;
		/// <summary>
		/// varchar(35)  胎儿体重
		/// </summary>
		public string m_strFETUSWEIGHT = string.Empty;
		/// <summary>
		/// varchar(35)  胎儿体重选择
		/// </summary>
		public string m_strFETUSWEIGHTXML = string.Empty;
		/// <summary>
		/// varchar(35)  坐骨棘间径
		/// </summary>
		public string m_strISCHIALSPINE = string.Empty;
		/// <summary>
		/// varchar(35)  骶耻弓

		/// </summary>
		public string m_strCOCCYXRADIAN = string.Empty;
		/// <summary>
		/// (35)  坐骨绮切迹
		/// </summary>
		public string m_strISCHIUMNOTCH = string.Empty;
		/// <summary>
		/// varchar(35)  耻骨弓
		/// </summary>
		public string m_strPUBICARCH = string.Empty;
		/// <summary>
		/// varchar(35)  耻骨弓选择
		/// </summary>
		public string m_strPUBICARCHXML = string.Empty;

		/// <summary>
		/// varchar(35)  骨盆外测量DC
		/// </summary>
		public string m_strDC = string.Empty;
		/// <summary>
		/// varchar(35)  骨盆外测量DC选择
		/// </summary>
		public string m_strDCXML = string.Empty;
		/// <summary>
		/// varchar(35)  宫口开大
		/// </summary>
		public string m_strUTERUSORA = string.Empty;
		/// <summary>
		/// varchar(35)  宫口开大
		/// </summary>
		public string m_strUTERUSORAXML = string.Empty;
		/// <summary>
		/// varchar(35)  羊膜腔穿破
		/// </summary>
		public string m_strAMNIOCENTESIS1 = string.Empty;
		/// <summary>
		/// varchar(35)  方位穿破2
		/// </summary>
		public string m_strPRESENTATION2 = string.Empty;
		/// <summary>
		/// varchar(35)  方位穿破2选择
		/// </summary>
		public string m_strPRESENTATION2XML = string.Empty;
		/// <summary>
		/// varchar(35)  胎盘
		/// </summary>
		public string m_strFETUSPLACE1 = string.Empty;
		/// <summary>
		/// varchar(35)  胎盘
		/// </summary>
		public string m_strFETUSPLACE1XML = string.Empty;
		/// <summary>
		/// varchar(35)  山头位置
		/// </summary>
		public string m_strPRESENTATIONHEITHT = string.Empty;
		/// <summary>
		/// varchar(35)  山头位置
		/// </summary>
		public string m_strPRESENTATIONHEITHTXML = string.Empty;
		/// <summary>
		/// varchar(35)  头盖骨硬度
		/// </summary>
		public string m_strSKULL = string.Empty;
		/// <summary>
		/// varchar(35)  产瘤大小
		/// </summary>
		public string m_strCAPUTSUCCEDANEUMSIZE = string.Empty;
		/// <summary>
		/// varchar(35)  产瘤大小选择
		/// </summary>
		public string m_strCAPUTSUCCEDANEUMSIZEXML = string.Empty;
		/// <summary>
		/// varchar(35)  产瘤部位
		/// </summary>
		public string m_strCAPUTSUCCEDANEUMPLACE1 = string.Empty;
		/// <summary>
		/// varchar(35)  产瘤部位
		/// </summary>
		public string m_strCAPUTSUCCEDANEUMPLACE1XML = string.Empty;
		/// <summary>
		/// varchar(35)  切口部位
		/// </summary>
		public string m_strABDOMINALWALL_V = string.Empty;
		/// <summary>
		/// varchar(35)  切口部位
		/// </summary>
		public string m_strABDOMINALWALL_VXML = string.Empty;
		/// <summary>
		/// varchar(35)  切口类型
		/// </summary>
		public string m_strABDOMINALWALL_H = string.Empty;
		/// <summary>
		/// varchar(35)  切口类型
		/// </summary>
		public string m_strABDOMINALWALL_HXML = string.Empty;
		/// <summary>
		/// varchar(35)  切腹膜
		/// </summary>
		public string m_strFASCIA = string.Empty;
		/// <summary>
		/// varchar(35)  切腹膜
		/// </summary>
		public string m_strPERITONEUM = string.Empty;
		/// <summary>
		/// varchar(35)  子宫切口
		/// </summary>
		public string m_strUTERUS = string.Empty;
		/// <summary>
		/// varchar(35)  子宫切口选择
		/// </summary>
		public string m_strFETUSPLACE2 = string.Empty;

		/// <summary>
		/// varchar(35)  子宫切口选择
		/// </summary>
		public string m_strFETUSPLACE2XML = string.Empty;
		/// <summary>
		/// varchar(35)  姿势
		/// </summary>
		public string m_strENGAGEMENT = string.Empty;
		/// <summary>
		/// varchar(35)  姿势
		/// </summary>
		public string m_strPRESENTATIONEXPULSION = string.Empty;
		/// <summary>
		/// datetime  胎儿娩出时间
		/// </summary>
		public DateTime m_dtmEXPULSIONTIME = DateTime.MinValue;
		/// <summary>
		/// varchar(35)  胎儿性别
		/// </summary>
		public string m_strBABYSEX = string.Empty;
		/// <summary>
		/// varchar(35)  胎儿体重(公斤)
		/// </summary>
		public string m_strBABYWEIGHT = string.Empty;
		/// <summary>
		/// varchar(35)  胎儿体重(公斤)
		/// </summary>
		public string m_strBABYWEIGHTXML = string.Empty;
		/// <summary>
		/// varchar(35)  Apgar评分
		/// </summary>
		public string m_strAPGAR = string.Empty;
		/// <summary>
		/// Apgar评分
		/// </summary>
		public string m_strAPGARXML = string.Empty;
		/// <summary>
		/// varchar(35)  胎儿面部
		/// </summary>
		public string m_strFETUSFACIES = string.Empty;
		/// <summary>
		/// varchar(35)  胎儿面部
		/// </summary>
		public string m_strFETUSFACIESXML = string.Empty;
		/// <summary>
		/// varchar(35)  帽状腱膜下出血大小
		/// </summary>
		public string m_strCAPUTSUCCEDANEUMSIZEX = string.Empty;
		/// <summary>
		/// varchar(35)  帽状腱膜下出血大小
		/// </summary>
		public string m_strCAPUTSUCCEDANEUMSIZEXXML = string.Empty;
		/// <summary>
		/// varchar(35)  帽状腱膜下出血大小S
		/// </summary>
		public string m_strCAPUTSUCCEDANEUMSIZEY = string.Empty;
		/// <summary>
		/// varchar(35)  帽状腱膜下出血大小s
		/// </summary>
		public string m_strCAPUTSUCCEDANEUMSIZEYXML = string.Empty;
		/// <summary>
		/// varchar(35)  帽状腱膜下出血出处
		/// </summary>
		public string m_strCAPUTSUCCEDANEUMPLACE2 = string.Empty;
		/// <summary>
		/// varchar(35)  帽状腱膜下出血出处
		/// </summary>
		public string m_strCAPUTSUCCEDANEUMPLACE2XML = string.Empty;
		/// <summary>
		/// varchar(35)  羊水穿刺
		/// </summary>
		public string m_strAMNIOCENTESIS2 = string.Empty;
		/// <summary>
		/// varchar(35)  羊水性质
		/// </summary>
		public string m_strAMNIOCENTESISBULK = string.Empty;
		/// <summary>
		/// varchar(35)  羊水性质
		/// </summary>
		public string m_strAMNIOCENTESISBULKXML = string.Empty;
		/// <summary>
		/// varchar(35)  胎盘大小横
		/// </summary>
		public string m_strPLACENTASIZEX = string.Empty;
		/// <summary>
		/// varchar(35)  胎盘大小横
		/// </summary>
		public string m_strPLACENTASIZEXXML = string.Empty;
		/// <summary>
		/// varchar(35)  胎盘大小纵
		/// </summary>
		public string m_strPLACENTASIZEY = string.Empty;
		/// <summary>
		/// varchar(35)  胎盘大小纵
		/// </summary>
		public string m_strPLACENTASIZEYXML = string.Empty;
		/// <summary>
		/// varchar(35)  胎盘大小高度
		/// </summary>
		public string m_strPLACENTASIZEZ = string.Empty;
		/// <summary>
		/// varchar(35)  胎盘大小高度
		/// </summary>
		public string m_strPLACENTASIZEZXML = string.Empty;
		/// <summary>
		/// varchar(35)  胎盘大小重量
		/// </summary>
		public string m_strPLACENTASIZEWEIGHT = string.Empty;
		/// <summary>
		/// varchar(35)  胎盘大小重量
		/// </summary>
		public string m_strPLACENTASIZEWEIGHTXML = string.Empty;
		/// <summary>
		/// varchar(35)  胎盘钙化情况
		/// </summary>
		public string m_strPLACENTACALCIFY = string.Empty;
		/// <summary>
		/// varchar(35)  脐带长度
		/// </summary>
		public string m_strUMBILICALCORDLENGTH = string.Empty;
		/// <summary>
		/// varchar(35)  脐带长度
		/// </summary>
		public string m_strUMBILICALCORDLENGTHXML = string.Empty;
		/// <summary>
		/// varchar(35)  脐带周边
		/// </summary>
		public string m_strUMBILICALCORDCIRCS = string.Empty;
		/// <summary>
		/// varchar(35)  胎膜情况
		/// </summary>
		public string m_strEMBRYOLEMMACIRCS = string.Empty;
		/// <summary>
		/// varchar(35)  输卵管完整
		/// </summary>
		public string m_strOVIDUCTCIRCS = string.Empty;
		/// <summary>
		/// varchar(35)  卵巢完整
		/// </summary>
		public string m_strOVARYCIRCS = string.Empty;
		/// <summary>
		/// varchar(35)  子宫缝合
		/// </summary>
		public string m_strSUTUREUTERUS = string.Empty;
		/// <summary>
		/// varchar(35)  子宫缝合
		/// </summary>
		public string m_strSUTUREUTERUSXML = string.Empty;
		/// <summary>
		/// varchar(35)  切口缝合选择
		/// </summary>
		public string m_strSUTUREABDOMINALWALL = string.Empty;
		/// <summary>
		/// varchar(35)  切口缝合选择
		/// </summary>
		public string m_strSUTUREABDOMINALWALLXML = string.Empty;
		/// <summary>
		/// varchar(35)  术中用药催产素选择
		/// </summary>
		public string m_strOXYTOCIN = string.Empty;
		/// <summary>
		/// varchar(35)  术中用药催产素选择
		/// </summary>
		public string m_strOXYTOCINXML = string.Empty;
		/// <summary>
		/// varchar(35)  其他药物
		/// </summary>
		public string m_strOTHERMEDICINE = string.Empty;
		/// <summary>
		/// varchar(35)  其他药物选择
		/// </summary>
		public string m_strOTHERMEDICINEXML = string.Empty;
		/// <summary>
		/// varchar(35)  小便
		/// </summary>
		public string m_strPISS = string.Empty;
		/// <summary>
		/// varchar(35)  小便选择
		/// </summary>
		public string m_strPISSXML = string.Empty;
		/// <summary>
		/// varchar(35)  术中出血
		/// </summary>
		public string m_strBLEEDING = string.Empty;
		/// <summary>
		/// varchar(35)  术中出血选择
		/// </summary>
		public string m_strBLEEDINGXML = string.Empty;
		/// <summary>
		/// varchar(35)  输血
		/// </summary>
		public string m_strTRANSFUSE = string.Empty;
		/// <summary>
		/// varchar(35)  术中输血选择
		/// </summary>
		public string m_strTRANSFUSEXML = string.Empty;
		/// <summary>
		/// varchar(35)  麻醉
		/// </summary>
		public string m_strANATIME = string.Empty;
		/// <summary>
		/// varchar(35)  胎心音
		/// </summary>
		public string m_strFETALHEARTSOUND = string.Empty;
		/// <summary>
		/// varchar(35)  胎心音选择
		/// </summary>
		public string m_strFETALHEARTSOUNDXML = string.Empty;
		/// <summary>
		/// varchar(35)  血压
		/// </summary>
		public string m_strBP = string.Empty;
		/// <summary>
		/// varchar(35)  血压选择
		/// </summary>
		public string m_strBPXML = string.Empty;
		/// <summary>
		/// varchar(35)  术后胎盘
		/// </summary>
		public string m_strPLACENTACIRCSAFTEROP = string.Empty;
		/// <summary>
		/// varchar(35)  胎盘选择
		/// </summary>
		public string m_strPLACENTACIRCSAFTEROPXML = string.Empty;
		/// <summary>
		/// varchar(35)  术后诊断
		/// </summary>
		public string m_strDIAGNOSISAFTEROP = string.Empty;
		/// <summary>
		/// varchar(35)  术后诊断选择
		/// </summary>
		public string m_strDIAGNOSISAFTEROPXML = string.Empty;
		/// <summary>
		/// varchar(35)  麻醉方式
		/// </summary>
		public string m_strANAMODE = string.Empty;
		/// <summary>
		/// varchar(35)  麻醉方式选择
		/// </summary>
		public string m_strANAMODEXML = string.Empty;
		/// <summary>
		/// varchar(35)  手术名称
		/// </summary>
		public string m_strOPNAME = string.Empty;
		/// <summary>
		/// varchar(35)  手术名称选择
		/// </summary>
		public string m_strOPNAMEXML = string.Empty;

        /// <summary>
        /// These _RIGHT fields take their stems from items declared above, but nothing in this
        /// class copies values between them. Each starts empty and is set on its own.
        /// </summary>
        public string m_strDIAGNOSISBEFOREOP_RIGHT = string.Empty;
        public string m_strOPINDICATION_RIGHT = string.Empty;
        public string m_strDIAGNOSISAFTEROP_RIGHT = string.Empty;
        public string m_strANAMODE_RIGHT = string.Empty;
        public string m_strOPNAME_RIGHT = string.Empty;
        public string m_strUTERUSHEIGHT_RIGHT = string.Empty;
        public string m_strABDOMENROUND_RIGHT = string.Empty;
        public string m_strPRESENTATION1_RIGHT = string.Empty;
        public string m_strFETUSWEIGHT_RIGHT = string.Empty;
        public string m_strPUBICARCH_RIGHT = string.Empty;
        public string m_strDC_RIGHT = string.Empty;
        public string m_strUTERUSORA_RIGHT = string.Empty;
        public string m_strPRESENTATION2_RIGHT = string.Empty;
        public string m_strFETUSPLACE1_RIGHT = string.Empty;
        public string m_strPRESENTATIONHEITHT_RIGHT = string.Empty;
        public string m_strCAPUTSUCCEDANEUMSIZE_RIGHT = string.Empty;
        public string m_strCAPUTSUCCEDANEUMPLACE1_RIGHT = string.Empty;
        public string m_strABDOMINALWALL_V_RIGHT = string.Empty;
        public string m_strABDOMINALWALL_H_RIGHT = string.Empty;
        public string m_strFETUSPLACE2_RIGHT = string.Empty;
        public string m_strBABYWEIGHT_RIGHT = string.Empty;
        public string m_strAPGAR_RIGHT = string.Empty;
        public string m_strFETUSFACIES_RIGHT = string.Empty;
        /// <summary>
        /// Two _YN strings sit among the _RIGHT fields. They are plain strings like the rest, and
        /// nothing here limits them to a yes/no value.
        /// </summary>
        public string m_strCAPUTSUCCEDANEUMSIZEY_YN = string.Empty;
        public string m_strCAPUTSUCCEDANEUMSIZE_YN = string.Empty;
        public string m_strCAPUTSUCCEDANEUMSIZEX_RIGHT = string.Empty;
        public string m_strCAPUTSUCCEDANEUMSIZEY_RIGHT = string.Empty;
        public string m_strCAPUTSUCCEDANEUMPLACE2_RIGHT = string.Empty;
        public string m_strAMNIOCENTESISBULK_RIGHT = string.Empty;
        public string m_strPLACENTASIZEX_RIGHT = string.Empty;
        public string m_strPLACENTASIZEY_RIGHT = string.Empty;
        public string m_strPLACENTASIZEZ_RIGHT = string.Empty;
        public string m_strPLACENTASIZEWEIGHT_RIGHT = string.Empty;
        public string m_strUMBILICALCORDLENGTH_RIGHT = string.Empty;
        public string m_strSUTUREUTERUS_RIGHT = string.Empty;
        public string m_strSUTUREABDOMINALWALL_RIGHT = string.Empty;
        public string m_strOXYTOCIN_RIGHT = string.Empty;
        public string m_strOTHERMEDICINE_RIGHT = string.Empty;
        public string m_strPISS_RIGHT = string.Empty;
        public string m_strBLEEDING_RIGHT = string.Empty;
        public string m_strTRANSFUSE_RIGHT = string.Empty;
        public string m_strFETALHEARTSOUND_RIGHT = string.Empty;
        public string m_strBP_RIGHT = string.Empty;
        public string m_strPLACENTACIRCSAFTEROP_RIGHT = string.Empty;




        /// <summary>
        /// Stands alone, with no _XML or _RIGHT partner.
        /// </summary>
        public string m_strUnCheckBeforeOP = string.Empty;


		/// <summary>
		/// varchar(35)  胎盘
		/// </summary>
		public string m_strPLACENTA = string.Empty;
		/// <summary>
		/// varchar(35)  胎盘选择
		/// </summary>
		public string m_strPLACENTAXML = string.Empty;
		/// <summary>
		/// varchar(35)  脐带
		/// </summary>
		public string m_strUMBILICALCORD = string.Empty;
		/// <summary>
		/// varchar(35)  脐带选择
		/// </summary>
		public string m_strUMBILICALCORDXML = string.Empty;
		/// <summary>
		/// varchar(35)  术后用药
		/// </summary>
		public string m_strMEDICINEAFTEROP = string.Empty;
		/// <summary>
		/// varchar(35) 小结
		/// </summary>
		public string m_strSUMARY4 = string.Empty;
		/// <summary>
		/// varchar(35) 小结
		/// </summary>
		public string m_strSUMARY4XML = string.Empty;
        /// <summary>
        /// 助手
        /// </summary>
        public string m_strASSISTANT1 = string.Empty;
        /// <summary>
        /// 第二助手
        /// </summary>
        public string m_strASSISTANT2 = string.Empty;
        /// <summary>
        /// The _RIGHT fields for the later items (placenta, umbilical cord, summary) are declared
        /// here beside those items rather than in the block above. Check both places when adding or
        /// removing an item.
        /// </summary>
        public string m_strPLACENTA_RIGHT = string.Empty;
        public string m_strUMBILICALCORD_RIGHT = string.Empty;

        public string m_strSUMARY4_RIGHT = string.Empty;
	}

    /// <summary>
    /// EMR_CASECONTENT_VO the 传输实体类
    /// </summary>
    [Serializable]
    public class clsEMR_CASEFORMTEMPLATE_VO
    {
        /// <summary>
        /// Int fields default to 0, so a template with no case id assigned reads as case 0.
        /// </summary>
        public int m_intCASEID_INT;
        public string m_strFORMID_VCHR = string.Empty;
        public string m_strCASETEMPLATE_VCHR = string.Empty;
        public string m_strEMPLOYEEID_VCHR = string.Empty;
        public int m_intVISIBLELEVEL_INT;
        public string m_strFORMNAME_VCHR = string.Empty;
        /// <summary>
        /// Starts at 0, whereas clsEMR_CASEFORMTitleInfo.m_intSTATUS_INT starts at 1.
        /// </summary>
        public int m_intSTATUS_INT;
    }

    /// <summary>
    /// EmrDept_VO
    /// </summary>
    [Serializable]
    public class clsEMR_CASEFORMTEMPLATE_DEPT
    {
        /// <summary>
        /// Same name and type as clsEMR_CASEFORMTEMPLATE_VO.m_intCASEID_INT. Keep the two in step
        /// if either changes type.
        /// </summary>
        public int m_intCASEID_INT;
        public string m_strDEPARTMENTID = string.Empty;
    }

    /// <summary>
    /// The four indexes are plain ints set by callers. Any ordering between start and end, or
    /// between the title and content ranges, is for the caller to keep.
    /// </summary>
    [Serializable]
    public class clsEMR_CASEFORMTitleInfo
    {
        public int m_intStartIndex;
        public int m_intEndIndex;
        public int m_intContentStartIndex;
        public int m_intContentEndIndex;
        public string m_strText = string.Empty;
        /// <summary>
        /// Defaults to 1, not 0, so a newly built title has status 1 until changed.
        /// </summary>
        public int m_intSTATUS_INT = 1;
    }

    /// <summary>
    /// Unlike the classes above, its strings start as null, not empty. The date fields are strings,
    /// and nothing here parses or checks them.
    /// </summary>
    [Serializable]
    public class clsEmrDept_VO
    {
        public string m_strATTRIBUTEID;
        public int m_intCATEGORY_INT;
        public string m_strDEPTID_CHR;
        public string m_strMODIFY_DAT;
        public string m_strDEPTNAME_VCHR;
        public int m_intINPATIENTOROUTPATIENT_INT;
        public string m_strOPERATORID_CHR;
        public string m_strADDRESS_VCHR;
        public string m_strSHORTNO_CHR;
        public string m_strPYCODE_CHR;
        public string m_strPARENTID;                        // varchar(20)
        public string m_strCREATEDATE_DAT;
        public int m_intSTATUS_INT;
        public string m_strDEACTIVATE_DAT;
        public string m_strWBCODE_CHR;                       // Char(6)
        public string m_strCODE_VCHR;
        public int m_intDEFAULT_INPATIENT_DEPT_INT;
        /// <summary>
        /// Controls that display items through ToString show the department name. Returns null when
        /// the name was never set.
        /// </summary>
        public override string ToString()
        {
            return m_strDEPTNAME_VCHR;
        }
    }
}
