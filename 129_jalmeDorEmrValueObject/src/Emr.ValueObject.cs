using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 术前小结
    /// </summary>
    [System.Serializable]
    public class clsBeforeOperationSummaryVO_solreTo : clsTrackRecordContent
    {

        /// <summary>
        /// 术前诊断
        /// </summary>
        public string m_strBeforeopDiagnose = string.Empty;

        /// <summary>
        /// 术前诊断XML
        /// </summary>
        public string m_strBeforeopDiagnoseXML = string.Empty;
        /// <summary>
        /// 术前诊断Right
        /// </summary>
        public string m_strBeforeopDiagnose_Right = string.Empty;
        /// <summary>
        /// 术名
        /// </summary>
        public string m_strVirtualOperationName = string.Empty;
        /// <summary>
        /// 术名XML
        /// </summary>
        public string m_strVirtualOperationNameXML = string.Empty;
        /// <summary>
        /// 术名Right
        /// </summary>
        public string m_strVirtualOperationName_Right = string.Empty;
        /// <summary>
        /// 术前依据历史
        /// </summary>
        public string m_strOperationByHistory = string.Empty;
        /// <summary>
        /// 术前依据历史XML
        /// </summary>
        public string m_strOperationByHistoryXML = string.Empty;
        /// <summary>
        /// 术前依据历史Right
        /// </summary>
        public string m_strOperationByHistory_Right = string.Empty;
        /// <summary>
        /// 术前依据查体
        /// </summary>
        public string m_strOperationByCheck = string.Empty;
        /// <summary>
        /// 术前依据查体XML
        /// </summary>
        public string m_strOperationByCheckXML = string.Empty;
        /// <summary>
        /// 术前依据查体Right
        /// </summary>
        public string m_strOperationByCheck_Right = string.Empty;
        /// <summary>
        /// 手术指征
        /// </summary>
        public string m_strOperationIndicant = string.Empty;
        /// <summary>
        /// 手术指征XML
        /// </summary>
        public string m_strOperationIndicantXML = string.Empty;
        /// <summary>
        /// 手术指征Right
        /// </summary>
        public string m_strOperationIndicant_Right = string.Empty;
        /// <summary>
        /// 手术时间
        /// </summary>
        public DateTime m_dtmVirtualOperationDate = DateTime.MinValue;
        /// <summary>
        /// 手术关键步骤及注意事项
        /// </summary>
        public string m_strDangerousInOperation = string.Empty;
        /// <summary>
        /// 手术关键步骤及注意事项XML
        /// </summary>
        public string m_strDangerousInOperationXML = string.Empty;
        /// <summary>
        /// 手术关键步骤及注意事项Right
        /// </summary>
        public string m_strDangerousInOperation_Right = string.Empty;
        /// <summary>
        /// 上级医师ID
        /// </summary>
        public string m_strMasterSignID = string.Empty;
        /// <summary>
        /// 上级医师
        /// </summary>
        public string m_strMasterSignName = string.Empty;
        /// <summary>
        /// 上级医师意见确认时间
        /// </summary>
        public DateTime m_dtmMasterSignDate = DateTime.MinValue;
        /// <summary>
        /// 主任（副主任）医师ID
        /// </summary>
        public string m_strOperationMaindoctorID = string.Empty;
        /// <summary>
        /// 主任（副主任）医师
        /// </summary>
        public string m_strOperationMaindoctorName = string.Empty;
        /// <summary>
        /// 主任医师意见确认时间
        /// </summary>
        public DateTime m_dtmOperationMaindoctorDate = DateTime.MinValue;

    }

    /// <summary>
    /// 住院病人健康教育
    /// </summary>
    [Serializable]
    public class clsBadyHealthAdjEaluation_VO
    {
        /// <summary>
        /// 流水号
        /// </summary>
        public long m_lngSEQUENCE_INT;
        /// <summary>
        /// 状态
        /// </summary>
        public int m_intMARKSTATUS_INT;
        /// <summary>
        /// 项目名称
        /// </summary>
        public string m_strITEMID = string.Empty;
        /// <summary>
        /// 健康教育日期
        /// </summary>
        public string m_strIMPLEMENT_DT = string.Empty;
        /// <summary>
        /// 教育内容
        /// </summary>
        public string m_strIMPLEMENTEXPLAN = string.Empty;
        /// <summary>
        /// 教育方式
        /// </summary>
        public string m_strIMPLEMENTDEMON = string.Empty;
        /// <summary>
        /// 评价日期
        /// </summary>
        public string m_strAPPRAISE_DT = string.Empty;
        /// <summary>
        /// 全面
        /// </summary>
        public string m_strAPPRAISEALL = string.Empty;
        /// <summary>
        /// 部分
        /// </summary>
        public string m_strAPPRAISEONEPART = string.Empty;
        /// <summary>
        /// 拒绝
        /// </summary>
        public string m_strAPPRAISENO = string.Empty;
    }


    /// <summary>
    /// 住院病人健康教育评价
    /// </summary>
    [Serializable]
    public class clsBadyHealthAdjEaluation_Arr : clsTrackRecordContent
    {
        /// <summary>
        /// 流水号
        /// </summary>
        public long m_lngSEQUENCE_INT;

        /// <summary>
        /// 健康生活评价数组
        /// </summary>
        public clsBadyHealthAdjEaluation_VO[] m_objContentArr;
    }

    /// <summary>
    /// 住院病人护理记录单
    /// </summary>
    [Serializable]
    public class clsBabyTakecareVO_gy : clsTrackRecordContent
    {
        /// <summary>
        /// T
        /// </summary>
        public string m_strT = string.Empty;
        /// <summary>
        /// HR
        /// </summary>
        public string m_strHR = string.Empty;
        /// <summary>
        /// R
        /// </summary>
        public string m_strR = string.Empty;
        /// <summary>
        /// 哺乳量
        /// </summary>
        public string m_strFEEDTIME = string.Empty;
        /// <summary>
        /// 大便
        /// </summary>
        public string m_strSTOOL = string.Empty;
        /// <summary>
        /// 小便
        /// </summary>
        public string m_strPEE = string.Empty;
        /// <summary>
        /// 吐乳
        /// </summary>
        public string m_strSPEW = string.Empty;
        /// <summary>
        /// 病情变化及处置
        /// </summary>
        public string m_strTAKECARECORD = string.Empty;
        /// <summary>
        /// 病情变化及处置XML
        /// </summary>
        public string m_strTAKECARECORDXML = string.Empty;
        /// <summary>
        /// 病情变化及处置RIGHT
        /// </summary>
        public string m_strTAKECARECORDRIGHT = string.Empty;
        /// <summary>
        /// 记录日期
        /// </summary>
        public DateTime m_dtmRECORDDATE = DateTime.MinValue;
        /// <summary>
        /// 签名时控件编码
        /// </summary>
        public string m_strsigid = string.Empty;
        /// <summary>
        /// 签名人
        /// </summary>
        public string m_strSIGNNAME = string.Empty;
        /// <summary>
        /// REGISTERID_CHR
        /// </summary>
        public string m_strREGISTERID_CHR = string.Empty;
    }

    /// <summary>
    /// 住院病人护理记录单数据集
    /// </summary>
    [Serializable]
    public class clsBabyTakecareDataInfo_gy : clsTransDataInfo
    {
        /// <summary>
        /// 记录单对象
        /// </summary>
        public clsBabyTakecareVO_gy[] m_objRecordArr;
    }

    /// <summary>
    /// 肛肠科护理记录
    /// </summary>
    [Serializable]
    public class clsAnorectalNurseRecord_VO : clsTrackRecordContent
    {
        #region 变量

        /// <summary>
        /// 意识
        /// </summary>
        public string m_strCONSCIOUS_VCHR;
        /// <summary>
        /// 意识XML
        /// </summary>
        public string m_strCONSCIOUS_XML;
        /// <summary>
        /// 意识Right
        /// </summary>
        public string m_strCONSCIOUS_RIGHT;
        /// <summary>
        /// 体温
        /// </summary>
        public string m_strTEMPERATURE_VCHR;
        /// <summary>
        /// 体温XML
        /// </summary>
        public string m_strTEMPERATURE_XML;
        /// <summary>
        /// 体温Right
        /// </summary>
        public string m_strTEMPERATURE_RIGHT;
        /// <summary>
        /// 脉搏
        /// </summary>
        public string m_strPULSE_VCHR;
        /// <summary>
        /// 脉搏XML
        /// </summary>
        public string m_strPULSE_XML;
        /// <summary>
        /// 脉搏Right
        /// </summary>
        public string m_strPULSE_RIGHT;
        /// <summary>
        /// 呼吸
        /// </summary>
        public string m_strBREATHING_VCHR;
        /// <summary>
        /// 呼吸XML
        /// </summary>
        public string m_strBREATHING_XML;
        /// <summary>
        /// 呼吸Right
        /// </summary>
        public string m_strBREATHING_RIGHT;
        /// <summary>
        /// 血压
        /// </summary>
        public string m_strBLOODPRESS_VCHR;
        /// <summary>
        /// 血压XML
        /// </summary>
        public string m_strBLOODPRESS_XML;
        /// <summary>
        /// 血压Right
        /// </summary>
        public string m_strBLOODPRESS_RIGHT;
        /// <summary>
        /// 血氧
        /// </summary>
        public string m_strBLOODOXYGEN_VCHR;
        /// <summary>
        /// 血氧XML
        /// </summary>
        public string m_strBLOODOXYGEN_XML;
        /// <summary>
        /// 血氧Right
        /// </summary>
        public string m_strBLOODOXYGEN_RIGHT;
        /// <summary>
        /// 伤口疼痛
        /// </summary>
        public string m_strWOUNDPAIN_VCHR;
        /// <summary>
        /// 伤口疼痛XML
        /// </summary>
        public string m_strWOUNDPAIN_XML;
        /// <summary>
        /// 伤口疼痛Right
        /// </summary>
        public string m_strWOUNDPAIN_RIGHT;
        /// <summary>
        /// 换药
        /// </summary>
        public string m_strWOUNDDRESS_VCHR;
        /// <summary>
        /// 换药XML
        /// </summary>
        public string m_strWOUNDDRESS_XML;
        /// <summary>
        /// 换药Right
        /// </summary>
        public string m_strWOUNDDRESS_RIGHT;
        /// <summary>
        /// 腹痛
        /// </summary>
        public string m_strVENTRALPAIN_VCHR;
        /// <summary>
        /// 腹痛XML
        /// </summary>
        public string m_strVENTRALPAIN_XML;
        /// <summary>
        /// 腹痛Right
        /// </summary>
        public string m_strVENTRALPAIN_RIGHT;
        /// <summary>
        /// 体位
        /// </summary>
        public string m_strPOSTURE_VCHR;
        /// <summary>
        /// 体位XML
        /// </summary>
        public string m_strPOSTURE_XML;
        /// <summary>
        /// 体位Right
        /// </summary>
        public string m_strPOSTURE_RIGHT;
        /// <summary>
        /// 大便颜色
        /// </summary>
        public string m_strSTOOLCOLOR_VCHR;
        /// <summary>
        /// 大便颜色XML
        /// </summary>
        public string m_strSTOOLCOLOR_XML;
        /// <summary>
        /// 大便颜色Right
        /// </summary>
        public string m_strSTOOLCOLOR_RIGHT;
        /// <summary>
        /// 大便性状
        /// </summary>
        public string m_strSTOOLCHARACTER_VCHR;
        /// <summary>
        /// 大便性状XML
        /// </summary>
        public string m_strSTOOLCHARACTER_XML;
        /// <summary>
        /// 大便性状Right
        /// </summary>
        public string m_strSTOOLCHARACTER_RIGHT;
        /// <summary>
        /// 大便次数
        /// </summary>
        public string m_strSTOOLVIEWS_VCHR;
        /// <summary>
        /// 大便次数XML
        /// </summary>
        public string m_strSTOOLVIEWS_XML;
        /// <summary>
        /// 大便次数Right
        /// </summary>
        public string m_strSTOOLVIEWS_RIGHT;
        /// <summary>
        /// 肛周有无肿物
        /// </summary>
        public string m_strPROMINENTANALMASS_VCHR;
        /// <summary>
        /// 肛周有无肿物XML
        /// </summary>
        public string m_strPROMINENTANALMASS_XML;
        /// <summary>
        /// 肛周有无肿物Right
        /// </summary>
        public string m_strPROMINENTANALMASS_RIGHT;
        /// <summary>
        /// 肛周有无疼痛
        /// </summary>
        public string m_strPERIANALPAIN_VCHR;
        /// <summary>
        /// 肛周有无疼痛XML
        /// </summary>
        public string m_strPERIANALPAIN_XML;
        /// <summary>
        /// 肛周有无疼痛Right
        /// </summary>
        public string m_strPERIANALPAIN_RIGHT;
        /// <summary>
        /// 肛内肿物脱出
        /// </summary>
        public string m_strSENSEANALBULGE_VCHR;
        /// <summary>
        /// 肛内肿物脱出XML
        /// </summary>
        public string m_strSENSEANALBULGE_XML;
        /// <summary>
        /// 肛内肿物脱出Right
        /// </summary>
        public string m_strSENSEANALBULGE_RIGHT;
        /// <summary>
        /// 胃肠减压
        /// </summary>
        public string m_strSTOMACH_VCHR;
        /// <summary>
        /// 胃肠减压XML
        /// </summary>
        public string m_strSTOMACH_XML;
        /// <summary>
        /// 胃肠减压Right
        /// </summary>
        public string m_strSTOMACH_RIGHT;
        /// <summary>
        /// 造口
        /// </summary>
        public string m_strSTOMA_VCHR;
        /// <summary>
        /// 造口XML
        /// </summary>
        public string m_strSTOMA_XML;
        /// <summary>
        /// 造口Right
        /// </summary>
        public string m_strSTOMA_RIGHT;
        /// <summary>
        /// 导尿管
        /// </summary>
        public string m_strCATHETER_VCHR;
        /// <summary>
        /// 导尿管XML
        /// </summary>
        public string m_strCATHETER_XML;
        /// <summary>
        /// 导尿管Right
        /// </summary>
        public string m_strCATHETER_RIGHT;
        /// <summary>
        /// 灌肠
        /// </summary>
        public string m_strENEMA_VCHR;
        /// <summary>
        /// 灌肠XML
        /// </summary>
        public string m_strENEMA_XML;
        /// <summary>
        /// 灌肠Right
        /// </summary>
        public string m_strENEMA_RIGHT;
        /// <summary>
        /// 特殊
        /// </summary>
        public string m_strSPECIAL_VCHR;
        /// <summary>
        /// 特殊XML
        /// </summary>
        public string m_strSPECIAL_XML;
        /// <summary>
        /// 特殊Right
        /// </summary>
        public string m_strSPECIAL_RIGHT;
        /// <summary>
        /// 入量
        /// </summary>
        public string m_strINTAKE = string.Empty;
        /// <summary>
        /// 出量
        /// </summary>
        public string m_strOUTPUT = string.Empty;
        /// <summary>
        /// 入量Right
        /// </summary>
        public string m_strINTAKE_RIGHT = string.Empty;
        /// <summary>
        /// 出量Right
        /// </summary>
        public string m_strOUTPUT_RIGHT = string.Empty;

        /// <summary>
        /// 宣教数组
        /// </summary>
        public clsNurseRecordEductionInfo[] m_objEductionArr;
        /// <summary>
        /// 检查数组
        /// </summary>
        public clsNurseRecordInpectInfo[] m_objInpectArr;
        #endregion
    }

    /// <summary>
    /// 肛肠科护理记录集合
    /// </summary>
    [Serializable]
    public class clsAnorectalNurseRecord_DataInfo : clsTransDataInfo
    {
        /// <summary>
        /// 记录对象
        /// </summary>
        public clsAnorectalNurseRecord_VO[] m_objRecordArr;
        /// <summary>
        /// 明细数据
        /// </summary>
        public clsAnorectalNurseRecord_VO[] m_objDetailArr;
    }


    /// <summary>
    /// 肛肠科护理记录打印对象
    /// </summary>
    [Serializable]
    public class clsPrintInfo_AnorectalNurseRecord
    {
        /// <summary>
        /// Print-side bundle for one patient's anorectal nursing chart. The class is marked
        /// [Serializable] and has no custom serialization, so its field names and types make up its
        /// serialized form: renaming, retyping or removing a field changes what previously
        /// serialized copies map onto. The string and array fields have no initializer and start as
        /// null. Only the DateTime fields are given a value, DateTime.MinValue, which is also what
        /// an unassigned DateTime holds. m_dtmFirstPrintDateArr, m_blnIsFirstPrintArr and
        /// m_objPrintDataArr are separate arrays with no length set here, so nothing in this class
        /// keeps them the same size; whoever fills one must size the others to match.
        /// </summary>
        public string m_StrRegisterId;
        /// <summary>
        /// 住院号码
        /// </summary>
        public string m_strInPatentID;
        /// <summary>
        /// 姓名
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
        /// 病区
        /// </summary>
        public string m_strDeptName;
        /// <summary>
        /// 科室
        /// </summary>
        public string m_strAreaName;

        /// <summary>
        /// 入院日期
        /// </summary>
        public DateTime m_dtmInPatientDate = DateTime.MinValue;

        /// <summary>
        /// 手术日期
        /// </summary>
        public DateTime m_dtmOpenDate = DateTime.MinValue;


        /// <summary>
        /// 出生日期
        /// </summary>
        public DateTime m_dtmBirthDate = DateTime.MinValue;

        /// <summary>
        /// HIS当前住院号码
        /// </summary>
        public string m_strHISInPatientID;
        /// <summary>
        /// HIS入院日期
        /// </summary>
        public DateTime m_dtmHISInPatientDate = DateTime.MinValue;

        /// <summary>
        /// 交接班数组
        /// </summary>
        public clsTransDataInfo[] m_objTransDataArr;

        /// <summary>
        /// 首次打印日期集
        /// </summary>
        public DateTime[] m_dtmFirstPrintDateArr;

        /// <summary>
        /// 是否首次打印数组
        /// </summary>
        public bool[] m_blnIsFirstPrintArr;

        /// <summary>
        /// 打印集数组
        /// </summary>
        public clsAnorectalNurseRecord_DataInfo[] m_objPrintDataArr;
    }


    /// <summary>
    /// 死亡记录打印对象
    /// </summary>
    [Serializable]
    public class clsPrintInfo_DeathRecord
    {
        /// <summary>
        /// Death-record print object. Unlike the nursing print objects, it carries a single
        /// first-print date and a single record content instead of arrays. The date starts at
        /// DateTime.MinValue, the same value default(DateTime) gives, so an explicitly stored
        /// MinValue cannot be told apart from a date that was never set. The HIS admission date is
        /// named m_dtmHISInDate here but m_dtmHISInPatientDate in the other print objects, so code
        /// that copies patient fields between these classes by name must map that one by hand.
        /// There is no m_StrRegisterId or m_dtmBirthDate here, but there are occupation, native
        /// place, ethnicity and marital fields the others lack. The string fields and
        /// m_objRecordContent start as null.
        /// </summary>
        public DateTime m_dtmFirstPrintDate = DateTime.MinValue;

        /// <summary>
        /// 住院号码
        /// </summary>
        public string m_strInPatentID;
        /// <summary>
        /// 姓名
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
        /// 病区
        /// </summary>
        public string m_strDeptName;
        /// <summary>
        /// 科室
        /// </summary>
        public string m_strAreaName;

        /// <summary>
        /// 入院日期
        /// </summary>
        public DateTime m_dtmInPatientDate = DateTime.MinValue;

        /// <summary>
        /// 手术日期
        /// </summary>
        public DateTime m_dtmOpenDate = DateTime.MinValue;

        /// <summary>
        /// 职业
        /// </summary>
        public string m_strOccupation;
        /// <summary>
        /// 籍贯
        /// </summary>
        public string m_strNative;
        /// <summary>
        /// 民族
        /// </summary>
        public string m_strFolk;

        /// <summary>
        /// 婚否
        /// </summary>
        public string m_strIsMarried;
        /// <summary>
        /// HIS入院日期
        /// </summary>
        public DateTime m_dtmHISInDate = DateTime.MinValue;
        /// <summary>
        /// HIS当前住院号码
        /// </summary>
        public string m_strHISInPatientID;
        /// <summary>
        /// 记录对象
        /// </summary>
        public clsDeadRecord_VO m_objRecordContent;

    }
    
    /// <summary>
    /// 住院病历多种文件会诊记录打印对象
    /// </summary>
    [Serializable]
    public class clsPrintInfo_clsGYManyConsultationRecord
    {
        /// <summary>
        /// Consultation-record print object. It keeps one m_dtmFirstPrintDate and one record
        /// content, but its first-print flags are an array, m_blnIsFirstPrintArr, whose length is
        /// not set here and is not tied to any other field. m_objTransDataArr is likewise an
        /// unsized array that starts as null. Because the class is [Serializable], its field names
        /// and types are its serialized layout; the date fields start at DateTime.MinValue and the
        /// strings start as null.
        /// </summary>
        public string m_StrRegisterId;
        /// <summary>
        /// 住院号码
        /// </summary>
        public string m_strInPatentID;
        /// <summary>
        /// 姓名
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
        /// 病区
        /// </summary>
        public string m_strDeptName;
        /// <summary>
        /// 科室
        /// </summary>
        public string m_strAreaName;

        /// <summary>
        /// 入院日期
        /// </summary>
        public DateTime m_dtmInPatientDate = DateTime.MinValue;

        /// <summary>
        /// 手术日期
        /// </summary>
        public DateTime m_dtmOpenDate = DateTime.MinValue;


        /// <summary>
        /// 出生日期
        /// </summary>
        public DateTime m_dtmBirthDate = DateTime.MinValue;

        /// <summary>
        /// HIS当前住院号码
        /// </summary>
        public string m_strHISInPatientID;
        /// <summary>
        /// HIS入院日期
        /// </summary>
        public DateTime m_dtmHISInPatientDate = DateTime.MinValue;


        /// <summary>
        /// 交接班数组
        /// </summary>
        public clsTransDataInfo[] m_objTransDataArr;

        /// <summary>
        /// 首次打印日期
        /// </summary>
        public DateTime m_dtmFirstPrintDate = DateTime.MinValue;

        /// <summary>
        /// 是否首次打印数组
        /// </summary>
        public bool[] m_blnIsFirstPrintArr;

        /// <summary>
        /// 会诊记录对象
        /// </summary>
        public clsGYManyConsultationRecord_VO m_objRecordContent;
    }

    /// <summary>
    /// 骨科护理记录
    /// </summary>
    [Serializable]
    public class clsOrthopedicsNurseRecord_VO : clsTrackRecordContent
    {
        #region 变量
        /// <summary>
        /// 意识
        /// </summary>
        public string m_strCONSCIOUS_VCHR;
        /// <summary>
        /// 意识XML
        /// </summary>
        public string m_strCONSCIOUS_XML;
        /// <summary>
        /// 意识Right
        /// </summary>
        public string m_strCONSCIOUS_RIGHT;
        /// <summary>
        /// 瞳孔直径1
        /// </summary>
        public string m_strPUPILDIAMETER1_VCHR;
        /// <summary>
        /// 瞳孔直径1XML
        /// </summary>
        public string m_strPUPILDIAMETER1_XML;
        /// <summary>
        /// 瞳孔直径1Right
        /// </summary>
        public string m_strPUPILDIAMETER1_RIGHT;
        /// <summary>
        /// 瞳孔直径2
        /// </summary>
        public string m_strPUPILDIAMETER2_VCHR;
        /// <summary>
        /// 瞳孔直径2XML
        /// </summary>
        public string m_strPUPILDIAMETER2_XML;
        /// <summary>
        /// 瞳孔直径2Right
        /// </summary>
        public string m_strPUPILDIAMETER2_RIGHT;
        /// <summary>
        /// 瞳孔对光反射1
        /// </summary>
        public string m_strPUPILLIGHT1_VCHR;
        /// <summary>
        /// 瞳孔对光反射1XML
        /// </summary>
        public string m_strPUPILLIGHT1_XML;
        /// <summary>
        /// 瞳孔对光反射1Right
        /// </summary>
        public string m_strPUPILLIGHT1_RIGHT;
        /// <summary>
        /// 瞳孔对光反射2
        /// </summary>
        public string m_strPUPILLIGHT2_VCHR;
        /// <summary>
        /// 瞳孔对光反射2XML
        /// </summary>
        public string m_strPUPILLIGHT2_XML;
        /// <summary>
        /// 瞳孔对光反射2Right
        /// </summary>
        public string m_strPUPILLIGHT2_RIGHT;
        /// <summary>
        /// 体温
        /// </summary>
        public string m_strTEMPERATURE_VCHR;
        /// <summary>
        /// 体温XML
        /// </summary>
        public string m_strTEMPERATURE_XML;
        /// <summary>
        /// 体温Right
        /// </summary>
        public string m_strTEMPERATURE_RIGHT;
        /// <summary>
        /// 脉搏
        /// </summary>
        public string m_strPULSE_VCHR;
        /// <summary>
        /// 脉搏XML
        /// </summary>
        public string m_strPULSE_XML;
        /// <summary>
        /// 脉搏Right
        /// </summary>
        public string m_strPULSE_RIGHT;
        /// <summary>
        /// 呼吸
        /// </summary>
        public string m_strBREATHING_VCHR;
        /// <summary>
        /// 呼吸XML
        /// </summary>
        public string m_strBREATHING_XML;
        /// <summary>
        /// 呼吸Right
        /// </summary>
        public string m_strBREATHING_RIGHT;
        /// <summary>
        /// 血压
        /// </summary>
        public string m_strBLOODPRESS_VCHR;
        /// <summary>
        /// 血压XML
        /// </summary>
        public string m_strBLOODPRESS_XML;
        /// <summary>
        /// 血压Right
        /// </summary>
        public string m_strBLOODPRESS_RIGHT;
        /// <summary>
        /// 血氧
        /// </summary>
        public string m_strBLOODOXYGEN_VCHR;
        /// <summary>
        /// 血氧XML
        /// </summary>
        public string m_strBLOODOXYGEN_XML;
        /// <summary>
        /// 血氧Right
        /// </summary>
        public string m_strBLOODOXYGEN_RIGHT;
        /// <summary>
        /// 疼痛
        /// </summary>
        public string m_strPAIN_VCHR;
        /// <summary>
        /// 疼痛XML
        /// </summary>
        public string m_strPAIN_XML;
        /// <summary>
        /// 疼痛Right
        /// </summary>
        public string m_strPAIN_RIGHT;
        /// <summary>
        /// 伤口换药
        /// </summary>
        public string m_strWOUNDDRESS_VCHR;
        /// <summary>
        /// 伤口换药XML
        /// </summary>
        public string m_strWOUNDDRESS_XML;
        /// <summary>
        /// 伤口换药Right
        /// </summary>
        public string m_strWOUNDDRESS_RIGHT;
        /// <summary>
        /// 肢体颜色
        /// </summary>
        public string m_strLIMBCOLOR_VCHR;
        /// <summary>
        /// 肢体颜色XML
        /// </summary>
        public string m_strLIMBCOLOR_XML;
        /// <summary>
        /// 肢体颜色Right
        /// </summary>
        public string m_strLIMBCOLOR_RIGHT;
        /// <summary>
        /// 肢体温度
        /// </summary>
        public string m_strLIMBFEEL_VCHR;
        /// <summary>
        /// 肢体温度XML
        /// </summary>
        public string m_strLIMBFEEL_XML;
        /// <summary>
        /// 肢体温度Right
        /// </summary>
        public string m_strLIMBFEEL_RIGHT;
        /// <summary>
        /// 肢体肿胀
        /// </summary>
        public string m_strLIMBSWELL_VCHR;
        /// <summary>
        /// 肢体肿胀XML
        /// </summary>
        public string m_strLIMBSWELL_XML;
        /// <summary>
        /// 肢体肿胀Right
        /// </summary>
        public string m_strLIMBSWELL_RIGHT;
        /// <summary>
        /// 石膏/外固定
        /// </summary>
        public string m_strCASTIMMOBILIZATION_VCHR;
        /// <summary>
        /// 石膏/外固定XML
        /// </summary>
        public string m_strCASTIMMOBILIZATION_XML;
        /// <summary>
        /// 石膏/外固定Right
        /// </summary>
        public string m_strCASTIMMOBILIZATION_RIGHT;
        /// <summary>
        /// 牵引
        /// </summary>
        public string m_strTRACTION_VCHR;
        /// <summary>
        /// 牵引XML
        /// </summary>
        public string m_strTRACTION_XML;
        /// <summary>
        /// 牵引Right
        /// </summary>
        public string m_strTRACTION_RIGHT;
        /// <summary>
        /// 体位
        /// </summary>
        public string m_strPOSTURE_VCHR;
        /// <summary>
        /// 体位XML
        /// </summary>
        public string m_strPOSTURE_XML;
        /// <summary>
        /// 体位Right
        /// </summary>
        public string m_strPOSTURE_RIGHT;
        /// <summary>
        /// 引流管
        /// </summary>
        public string m_strTUBE_VCHR;
        /// <summary>
        /// 引流管XML
        /// </summary>
        public string m_strTUBE_XML;
        /// <summary>
        /// 引流管Right
        /// </summary>
        public string m_strTUBE_RIGHT;
        /// <summary>
        /// 自定义项目1
        /// </summary>
        public string m_strCUSTOM1_VCHR;
        /// <summary>
        /// 自定义项目1XML
        /// </summary>
        public string m_strCUSTOM1_XML;
        /// <summary>
        /// 自定义项目1Right
        /// </summary>
        public string m_strCUSTOM1_RIGHT;
        /// <summary>
        /// 自定义项目1名称
        /// </summary>
        public string m_strCUSTOM1_NAME;
        /// <summary>
        /// 自定义项目2
        /// </summary>
        public string m_strCUSTOM2_VCHR;
        /// <summary>
        /// 自定义项目2XML
        /// </summary>
        public string m_strCUSTOM2_XML;
        /// <summary>
        /// 自定义项目2Right
        /// </summary>
        public string m_strCUSTOM2_RIGHT;
        /// <summary>
        /// 自定义项目2名称
        /// </summary>
        public string m_strCUSTOM2_NAME;
        /// <summary>
        /// 自定义项目3
        /// </summary>
        public string m_strCUSTOM3_VCHR;
        /// <summary>
        /// 自定义项目3XML
        /// </summary>
        public string m_strCUSTOM3_XML;
        /// <summary>
        /// 自定义项目3Right
        /// </summary>
        public string m_strCUSTOM3_RIGHT;
        /// <summary>
        /// 自定义项目3名称
        /// </summary>
        public string m_strCUSTOM3_NAME;
        /// <summary>
        /// 自定义项目4
        /// </summary>
        public string m_strCUSTOM4_VCHR;
        /// <summary>
        /// 自定义项目4XML
        /// </summary>
        public string m_strCUSTOM4_XML;
        /// <summary>
        /// 自定义项目4Right
        /// </summary>
        public string m_strCUSTOM4_RIGHT;
        /// <summary>
        /// 自定义项目4名称
        /// </summary>
        public string m_strCUSTOM4_NAME;
        /// <summary>
        /// 自定义项目5
        /// </summary>
        public string m_strCUSTOM5_VCHR;
        /// <summary>
        /// 自定义项目5XML
        /// </summary>
        public string m_strCUSTOM5_XML;
        /// <summary>
        /// 自定义项目5Right
        /// </summary>
        public string m_strCUSTOM5_RIGHT;
        /// <summary>
        /// 自定义项目5名称
        /// </summary>
        public string m_strCUSTOM5_NAME;
        /// <summary>
        /// 特殊
        /// </summary>
        public string m_strSPECIAL_VCHR;
        /// <summary>
        /// 特殊XML
        /// </summary>
        public string m_strSPECIAL_XML;
        /// <summary>
        /// 特殊Right
        /// </summary>
        public string m_strSPECIAL_RIGHT;
        #endregion
    }

    /// <summary>
    /// 骨科护理记录集合
    /// </summary>
    [Serializable]
    public class clsOrthopedicsNurseRecord_DataInfo : clsTransDataInfo
    {
        /// <summary>
        /// 记录对象
        /// </summary>
        public clsOrthopedicsNurseRecord_VO[] m_objRecordArr;
        /// <summary>
        /// 明细数据
        /// </summary>
        public clsOrthopedicsNurseRecord_VO[] m_objDetailArr;
    }


    /// <summary>
    /// 骨科护理记录打印对象
    /// </summary>
    [Serializable]
    public class clsPrintInfo_OrthopedicsNurseRecord
    {
        /// <summary>
        /// Orthopaedic print object. Its fields match clsPrintInfo_AnorectalNurseRecord name for
        /// name; only the element type of m_objPrintDataArr differs. Code written against one can
        /// therefore be reused for the other except where it touches the print data. The three
        /// per-print arrays are independent and have no length fixed here, so callers must keep
        /// their sizes in step themselves. String and array fields start as null.
        /// </summary>
        public string m_StrRegisterId;
        /// <summary>
        /// 住院号码
        /// </summary>
        public string m_strInPatentID;
        /// <summary>
        /// 姓名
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
        /// 病区
        /// </summary>
        public string m_strDeptName;
        /// <summary>
        /// 科室
        /// </summary>
        public string m_strAreaName;

        /// <summary>
        /// 入院日期
        /// </summary>
        public DateTime m_dtmInPatientDate = DateTime.MinValue;

        /// <summary>
        /// 手术日期
        /// </summary>
        public DateTime m_dtmOpenDate = DateTime.MinValue;


        /// <summary>
        /// 出生日期
        /// </summary>
        public DateTime m_dtmBirthDate = DateTime.MinValue;

        /// <summary>
        /// HIS当前住院号码
        /// </summary>
        public string m_strHISInPatientID;
        /// <summary>
        /// HIS入院日期
        /// </summary>
        public DateTime m_dtmHISInPatientDate = DateTime.MinValue;

        /// <summary>
        /// 交接班数组
        /// </summary>
        public clsTransDataInfo[] m_objTransDataArr;

        /// <summary>
        /// 首次打印日期集
        /// </summary>
        public DateTime[] m_dtmFirstPrintDateArr;

        /// <summary>
        /// 是否首次打印数组
        /// </summary>
        public bool[] m_blnIsFirstPrintArr;

        /// <summary>
        /// 打印集数组
        /// </summary>
        public clsOrthopedicsNurseRecord_DataInfo[] m_objPrintDataArr;
    }


    /// <summary>
    /// 护理文件空白记录单
    /// </summary>
    [Serializable]
    public class clsNursingWritingBlank_VO : clsTrackRecordContent
    {
        #region 变量
        /// <summary>
        /// Blank nursing form: eleven fixed columns, then ten named custom items, then a special
        /// item. Each entry is stored as a _VCHR value with _XML and _RIGHT companions under the
        /// same prefix. No field in this class has an initializer, so each one starts as null. That
        /// differs from clsBeforeOperationSummaryVO_solreTo and clsMaternityInPEvaluate_VO, whose
        /// strings start as string.Empty, so code reading a blank record must allow for null.
        /// </summary>
        public string m_strCOLOMN1_VCHR;
        public string m_strCOLOMN1_XML;
        public string m_strCOLOMN1_RIGHT;
        /// <summary>
        /// Columns 2 to 11 repeat the column 1 triple. The number in the name is the only link
        /// between a value and its _XML and _RIGHT companions, so adding a column means adding all
        /// three fields with the same number.
        /// </summary>
        public string m_strCOLOMN2_VCHR;
        public string m_strCOLOMN2_XML;
        public string m_strCOLOMN2_RIGHT;
        public string m_strCOLOMN3_VCHR;
        public string m_strCOLOMN3_XML;
        public string m_strCOLOMN3_RIGHT;
        public string m_strCOLOMN4_VCHR;
        public string m_strCOLOMN4_XML;
        public string m_strCOLOMN4_RIGHT;
        public string m_strCOLOMN5_VCHR;
        public string m_strCOLOMN5_XML;
        public string m_strCOLOMN5_RIGHT;
        public string m_strCOLOMN6_VCHR;
        public string m_strCOLOMN6_XML;
        public string m_strCOLOMN6_RIGHT;
        public string m_strCOLOMN7_VCHR;
        public string m_strCOLOMN7_XML;
        public string m_strCOLOMN7_RIGHT;
        public string m_strCOLOMN8_VCHR;
        public string m_strCOLOMN8_XML;
        public string m_strCOLOMN8_RIGHT;
        public string m_strCOLOMN9_VCHR;
        public string m_strCOLOMN9_XML;
        public string m_strCOLOMN9_RIGHT;
        public string m_strCOLOMN10_VCHR;
        public string m_strCOLOMN10_XML;
        public string m_strCOLOMN10_RIGHT;
        public string m_strCOLOMN11_VCHR;
        public string m_strCOLOMN11_XML;
        public string m_strCOLOMN11_RIGHT;
        /// <summary>
        /// Each custom item adds a fourth field, _NAME, which the orthopaedic record documents as
        /// the custom item's name. Items 1 to 5 match clsOrthopedicsNurseRecord_VO field for field,
        /// including the _NAME fields.
        /// </summary>
        public string m_strCUSTOM1_VCHR;
        public string m_strCUSTOM1_XML;
        public string m_strCUSTOM1_RIGHT;
        public string m_strCUSTOM1_NAME;
        public string m_strCUSTOM2_VCHR;
        public string m_strCUSTOM2_XML;
        public string m_strCUSTOM2_RIGHT;
        public string m_strCUSTOM2_NAME;
        public string m_strCUSTOM3_VCHR;
        public string m_strCUSTOM3_XML;
        public string m_strCUSTOM3_RIGHT;
        public string m_strCUSTOM3_NAME;
        public string m_strCUSTOM4_VCHR;
        public string m_strCUSTOM4_XML;
        public string m_strCUSTOM4_RIGHT;
        public string m_strCUSTOM4_NAME;
        public string m_strCUSTOM5_VCHR;
        public string m_strCUSTOM5_XML;
        public string m_strCUSTOM5_RIGHT;
        public string m_strCUSTOM5_NAME;
        /// <summary>
        /// Custom items 6 to 10 have no counterpart in clsOrthopedicsNurseRecord_VO, so code that
        /// maps between the two records by field name finds nothing for them.
        /// </summary>
        public string m_strCUSTOM6_VCHR;
        public string m_strCUSTOM6_XML;
        public string m_strCUSTOM6_RIGHT;
        public string m_strCUSTOM6_NAME;
        public string m_strCUSTOM7_VCHR;
        public string m_strCUSTOM7_XML;
        public string m_strCUSTOM7_RIGHT;
        public string m_strCUSTOM7_NAME;
        public string m_strCUSTOM8_VCHR;
        public string m_strCUSTOM8_XML;
        public string m_strCUSTOM8_RIGHT;
        public string m_strCUSTOM8_NAME;
        public string m_strCUSTOM9_VCHR;
        public string m_strCUSTOM9_XML;
        public string m_strCUSTOM9_RIGHT;
        public string m_strCUSTOM9_NAME;
        public string m_strCUSTOM10_VCHR;
        public string m_strCUSTOM10_XML;
        public string m_strCUSTOM10_RIGHT;
        public string m_strCUSTOM10_NAME;
        /// <summary>
        /// The special item has no _NAME field, unlike the custom items. It matches the
        /// _SPECIAL_VCHR, _SPECIAL_XML and _SPECIAL_RIGHT fields of the anorectal and orthopaedic
        /// records.
        /// </summary>
        public string m_strSPECIAL_VCHR;
        public string m_strSPECIAL_XML;
        public string m_strSPECIAL_RIGHT;
        #endregion
    }

    /// <summary>
    /// 护理文件空白记录单集合
    /// </summary>
    [Serializable]
    public class clsNursingWritingBlank_DataInfo : clsTransDataInfo
    {
        /// <summary>
        /// 记录对象
        /// </summary>
        public clsNursingWritingBlank_VO[] m_objRecordArr;
        /// <summary>
        /// 明细数据
        /// </summary>
        public clsNursingWritingBlank_VO[] m_objDetailArr;
    }


    /// <summary>
    /// 护理文件空白记录单打印对象
    /// </summary>
    [Serializable]
    public class clsPrintInfo_NursingWritingBlank
    {
        /// <summary>
        /// Blank-form print object. Its fields match the anorectal and orthopaedic print objects,
        /// except that m_objPrintDataArr holds clsNursingWritingBlank_DataInfo.
        /// m_dtmFirstPrintDateArr, m_blnIsFirstPrintArr and m_objPrintDataArr are separate, unsized
        /// arrays that start as null, and nothing here keeps their lengths equal. As a
        /// [Serializable] class, its field names and types are its serialized layout.
        /// </summary>
        public string m_StrRegisterId;
        /// <summary>
        /// 住院号码
        /// </summary>
        public string m_strInPatentID;
        /// <summary>
        /// 姓名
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
        /// 病区
        /// </summary>
        public string m_strDeptName;
        /// <summary>
        /// 科室
        /// </summary>
        public string m_strAreaName;

        /// <summary>
        /// 入院日期
        /// </summary>
        public DateTime m_dtmInPatientDate = DateTime.MinValue;

        /// <summary>
        /// 手术日期
        /// </summary>
        public DateTime m_dtmOpenDate = DateTime.MinValue;


        /// <summary>
        /// 出生日期
        /// </summary>
        public DateTime m_dtmBirthDate = DateTime.MinValue;

        /// <summary>
        /// HIS当前住院号码
        /// </summary>
        public string m_strHISInPatientID;
        /// <summary>
        /// HIS入院日期
        /// </summary>
        public DateTime m_dtmHISInPatientDate = DateTime.MinValue;

        /// <summary>
        /// 交接班数组
        /// </summary>
        public clsTransDataInfo[] m_objTransDataArr;

        /// <summary>
        /// 首次打印日期集
        /// </summary>
        public DateTime[] m_dtmFirstPrintDateArr;

        /// <summary>
        /// 是否首次打印数组
        /// </summary>
        public bool[] m_blnIsFirstPrintArr;

        /// <summary>
        /// 打印集数组
        /// </summary>
        public clsNursingWritingBlank_DataInfo[] m_objPrintDataArr;
    }


    /// <summary>
    /// 产科入院评估表VO
    /// </summary>
    [Serializable]
    public class clsMaternityInPEvaluate_VO : clsTrackRecordContent
    {
        #region[变量]
        /// <summary>
        /// 入院方式
        /// </summary>
        public string m_strINPATIENTWAY_INT = string.Empty;
        /// <summary>
        /// 入院诊断
        /// </summary>
        public string m_strINPATIENTDIAGNOSE = string.Empty;
        /// <summary>
        /// 入院诊断XML
        /// </summary>
        public string m_strINPATIENTDIAGNOSEXML = string.Empty;
        /// <summary>
        /// 过敏史
        /// </summary>
        public string m_strALLERGICHISTORY_INT = string.Empty;
        /// <summary>
        /// 过敏源
        /// </summary>
        public string m_strALLERGICSOURCE = string.Empty;
        /// <summary>
        /// 过敏源XML
        /// </summary>
        public string m_strALLERGICSOURCEXML = string.Empty;
        /// <summary>
        /// 阅读与书笔
        /// </summary>
        public string m_strEDUCATION_INT = string.Empty;
        /// <summary>
        /// 信息来源
        /// </summary>
        public string m_strDATAFROM_INT = string.Empty;
        /// <summary>
        /// 信息来源OTHER
        /// </summary>
        public string m_strDATAFROMOTHER = string.Empty;
        /// <summary>
        /// 信息来源OTHERXML
        /// </summary>
        public string m_strDATAFROMOTHERXML = string.Empty;
        /// <summary>
        /// 喂养方式
        /// </summary>
        public string m_strAPPTITE_INT = string.Empty;
        /// <summary>
        /// 翻身
        /// </summary>
        public string m_strSKIP_INT = string.Empty;
        /// <summary>
        /// 翻身OTHER
        /// </summary>
        public string m_strSKIPOTHER = string.Empty;
        /// <summary>
        /// 翻身OTHERXML
        /// </summary>
        public string m_strSKIPOTHERXML = string.Empty;
        /// <summary>
        /// 咳嗽
        /// </summary>
        public string m_strCOUGH_INT = string.Empty;
        /// <summary>
        /// 痰
        /// </summary>
        public string m_strSPUTNUMHW_INT = string.Empty;
        /// <summary>
        /// 痰YN
        /// </summary>
        public string m_strSPUTNUMYN_INT = string.Empty;
        /// <summary>
        /// 痰XC
        /// </summary>
        public string m_strSPUTNUMXC_INT = string.Empty;
        /// <summary>
        /// 痰颜色
        /// </summary>
        public string m_strSPUTNUMCARLR = string.Empty;
        /// <summary>
        /// 痰颜色XML
        /// </summary>
        public string m_strSPUTNUMCARLRXML = string.Empty;
        /// <summary>
        /// 小便(排泄方式)
        /// </summary>
        public string m_strEMICTION_INT = string.Empty;
        /// <summary>
        /// 小便(排泄方式)OTHER
        /// </summary>
        public string m_strEMICTIONOTHER = string.Empty;
        /// <summary>
        /// 小便(排泄方式)OTHERXML
        /// </summary>
        public string m_strEMICTIONOTHERXML = string.Empty;
        /// <summary>
        /// 大便次数
        /// </summary>
        public string m_strDEFACATENUM = string.Empty;
        /// <summary>
        /// 大便次数XML
        /// </summary>
        public string m_strDEFACATENUMXML = string.Empty;
        /// <summary>
        /// 大便日期
        /// </summary>
        public string m_strDEFACATENUMOFDAY = string.Empty;
        /// <summary>
        /// 大便日期XML
        /// </summary>
        public string m_strDEFACATENUMOFDAYXML = string.Empty;
        /// <summary>
        /// 大便时间
        /// </summary>
        public string m_strDEFACATEDAYOFNUM = string.Empty;
        /// <summary>
        /// 大便时间XML
        /// </summary>
        public string m_strDEFACATEDAYOFNUMXML = string.Empty;
        /// <summary>
        /// 大便性状
        /// </summary>
        public string m_strDEFACATECHAR = string.Empty;
        /// <summary>
        /// 大便性状XML
        /// </summary>
        public string m_strDEFACATECHARXML = string.Empty;
        /// <summary>
        /// 大便失禁
        /// </summary>
        public string m_strDEFACATE_INT = string.Empty;
        /// <summary>
        /// 水肿
        /// </summary>
        public string m_strDEPANDECE_INT = string.Empty;
        /// <summary>
        /// 呻吟
        /// </summary>
        public string m_strSHOUT_INT = string.Empty;
        /// <summary>
        /// 烦躁
        /// </summary>
        public string m_strTIRE_INT = string.Empty;
        /// <summary>
        /// 腰盆
        /// </summary>
        public string m_strLOMBPLOY_INT = string.Empty;
        /// <summary>
        /// 气味
        /// </summary>
        public string m_strPALARYSLS = string.Empty;
        /// <summary>
        /// 气味XML
        /// </summary>
        public string m_strPALARYSLSXML = string.Empty;
        /// <summary>
        /// 睡眠
        /// </summary>
        public string m_strSLEEP_INT = string.Empty;
        /// <summary>
        /// 意识痴呆
        /// </summary>
        public string m_strCONSICOUSHZ_INT = string.Empty;
        /// <summary>
        /// 意识谵妄
        /// </summary>
        public string m_strCONSICOUACHE_INT = string.Empty;
        /// <summary>
        /// 意识部位
        /// </summary>
        public string m_strCONSICOUPART = string.Empty;
        /// <summary>
        /// 意识部位XML
        /// </summary>
        public string m_strCONSICOUPARTXML = string.Empty;
        /// <summary>
        /// 婚育史
        /// </summary>
        public string m_strMARREAGESTUTE_INT = string.Empty;
        /// <summary>
        /// 嗜好
        /// </summary>
        public string m_strJIWANSHI_INT = string.Empty;
        /// <summary>
        /// 嗜好OTHER
        /// </summary>
        public string m_strJIWANSHIOTHER = string.Empty;
        /// <summary>
        /// 嗜好OTHERXML
        /// </summary>
        public string m_strJIWANSHIOTHERXML = string.Empty;
        /// <summary>
        /// 家族疾病
        /// </summary>
        public string m_strFAMILYHISTORY_INT = string.Empty;
        /// <summary>
        /// 家族疾病OTHER
        /// </summary>
        public string m_strFAMILYHISOTHER = string.Empty;
        /// <summary>
        /// 家族疾病OTHERXML
        /// </summary>
        public string m_strFAMILYHISOTHERXML = string.Empty;
        /// <summary>
        ///体重
        /// </summary>
        public string m_strAPPTITEWEIGHT = string.Empty;
        /// <summary>
        /// 体重XML
        /// </summary>
        public string m_strAPPTITEWEIGHTXML = string.Empty;
        /// <summary>
        ///身高
        /// </summary>
        public string m_strAPPTITEHEIGHT = string.Empty;
        /// <summary>
        /// 身高XML
        /// </summary>
        public string m_strAPPTITEHEIGHTXML = string.Empty;
        /// <summary>
        /// 尿便自控
        /// </summary>
        public string m_strWCDZZ_INT = string.Empty;
        /// <summary>
        /// 性状
        /// </summary>
        public string m_strSPEWCHAR = string.Empty;
        /// <summary>
        /// 性状XML
        /// </summary>
        public string m_strSPEWCHARXML = string.Empty;
        /// <summary>
        /// 尿便颜色
        /// </summary>
        public string m_strSPEWPROP = string.Empty;
        /// <summary>
        /// 尿便颜色XML
        /// </summary>
        public string m_strSPEWPROPXML = string.Empty;
        /// <summary>
        /// 尿便频率
        /// </summary>
        public string m_strSPEWUNM = string.Empty;
        /// <summary>
        /// 尿便频率XML
        /// </summary>
        public string m_strSPEWUNMXML = string.Empty;
        /// <summary>
        /// 尿便量
        /// </summary>
        public string m_strSPEWMETE = string.Empty;
        /// <summary>
        /// 尿便量XML
        /// </summary>
        public string m_strSPEWMETEXML = string.Empty;
        /// <summary>
        /// 睡眠时间
        /// </summary>
        public string m_strSLEEPHOUR = string.Empty;
        /// <summary>
        /// 睡眠时间XML
        /// </summary>
        public string m_strSLEEPHOURXML = string.Empty;
        /// <summary>
        /// 睡眠辅助
        /// </summary>
        public string m_strSLEEPFZ_INT = string.Empty;
        /// <summary>
        /// 睡眠辅助OTHER
        /// </summary>
        public string m_strSLEEPFZOTHER = string.Empty;
        /// <summary>
        /// 睡眠辅助OTHERXML
        /// </summary>
        public string m_strSLEEPFZOTHERXML = string.Empty;
        /// <summary>
        /// 意识清晰
        /// </summary>
        public string m_strCONSICOUSQX_INT = string.Empty;
        /// <summary>
        /// 意识定向
        /// </summary>
        public string m_strCONSICOUSDD_INT = string.Empty;
        /// <summary>
        /// 意识胜任
        /// </summary>
        public string m_strCONSICOUSJBRS_INT = string.Empty;
        /// <summary>
        /// 意识沟通方式
        /// </summary>
        public string m_strCONSICOUWAY_INT = string.Empty;
        /// <summary>
        /// 语言使用情况
        /// </summary>
        public string m_strLONGUAGEUSE = string.Empty;
        /// <summary>
        /// 语言使用情况XML
        /// </summary>
        public string m_strLONGUAGEUSEXML = string.Empty;
        /// <summary>
        /// 对健康的认知及观念
        /// </summary>
        public string m_strMADAIRAN_INT = string.Empty;
        /// <summary>
        /// 患者住院心态
        /// </summary>
        public string m_strINPATIENTFEEL_INT = string.Empty;
        /// <summary>
        /// 家属护理态度
        /// </summary>
        public string m_strFAMILYCAREFOR_INT = string.Empty;
        /// <summary>
        /// 经济支持
        /// </summary>
        public string m_strECONOMYSUS_INT = string.Empty;
        /// <summary>
        /// This field has no _XML or _RIGHT companion and no _INT suffix, unlike the free-text
        /// fields around it. It starts as string.Empty. Keep its name as it stands, because under
        /// [Serializable] the field name is part of the stored form.
        /// </summary>
        public string m_strFAMILYPOUR = string.Empty;
        /// <summary>
        /// 绝经年龄
        /// </summary>
        public string m_strMENOPAUSEYEAR = string.Empty;
        /// <summary>
        /// 绝经年龄XML
        /// </summary>
        public string m_strMENOPAUSEYEARXML = string.Empty;
        /// <summary>
        /// 更年期
        /// </summary>
        public string m_strMENOPAUSEOTHER = string.Empty;
        /// <summary>
        /// 更年期XML
        /// </summary>
        public string m_strMENOPAUSEOTHERXML = string.Empty;
        /// <summary>
        /// 阴挺
        /// </summary>
        public string m_strCUNTBLED_INT = string.Empty;
        /// <summary>
        /// 阴挺时间
        /// </summary>
        public string m_strCUNTBLEDMETE = string.Empty;
        /// <summary>
        /// 阴挺时间XML
        /// </summary>
        public string m_strCUNTBLEDMETEXML = string.Empty;
        /// <summary>
        ///白带异常
        /// </summary>
        public string m_strWHIETESMETE_INT = string.Empty;
        /// <summary>
        ///白带性状
        /// </summary>
        public string m_strPECULIARS_INT = string.Empty;
        /// <summary>
        /// 痛经
        /// </summary>
        public string m_strDYSMENORRHEA_INT = string.Empty;
        /// <summary>
        ///程度
        /// </summary>
        public string m_strDYSMENORRHEADG_INT = string.Empty;
        /// <summary>
        ///痛经时间
        /// </summary>
        public string m_strDYSMENORRHEATIME_INT = string.Empty;
        /// <summary>
        /// 月经末次来潮时间
        /// </summary>
        public string m_strENDMENSES = string.Empty;
        /// <summary>
        /// 月经末次来潮时间XML
        /// </summary>
        public string m_strENDMENSESXML = string.Empty;
        /// <summary>
        /// 月经初潮
        /// </summary>
        public string m_strMENARCHEAGE = string.Empty;
        /// <summary>
        ///月经初潮XML
        /// </summary>
        public string m_strMENARCHEAGEXML = string.Empty;
        /// <summary>
        /// 月经周期
        /// </summary>
        public string m_strMENARCHECYCLE = string.Empty;
        /// <summary>
        ///月经周期XML
        /// </summary>
        public string m_strMENARCHECYCLEXML = string.Empty;
        /// <summary>
        /// 孕产史数日
        /// </summary>
        public string m_strDECDEU = string.Empty;
        /// <summary>
        /// 孕产史数日XML
        /// </summary>
        public string m_strDECDEUXML = string.Empty;
        /// <summary>
        /// 孕产史孕
        /// </summary>
        public string m_strPREGNANT = string.Empty;
        /// <summary>
        ///孕产史孕XML
        /// </summary>
        public string m_strPREGNANTXML = string.Empty;
        /// <summary>
        /// 孕产史产
        /// </summary>
        public string m_strLAY = string.Empty;
        /// <summary>
        /// 孕产史产XML
        /// </summary>
        public string m_strLAYXML = string.Empty;
        /// <summary>
        /// 孕产史剖
        /// </summary>
        public string m_strDISSECT = string.Empty;
        /// <summary>
        /// 孕产史剖XML
        /// </summary>
        public string m_strDISSECTXML = string.Empty;
        /// <summary>
        /// 孕产史顺
        /// </summary>
        public string m_strSMOOTHBRITH = string.Empty;
        /// <summary>
        /// 孕产史顺XML
        /// </summary>
        public string m_strSMOOTHBRITHXML = string.Empty;
        /// <summary>
        /// 孕产史流
        /// </summary>
        public string m_strABORT = string.Empty;
        /// <summary>
        ///孕产史流XML
        /// </summary>
        public string m_strABORTXML = string.Empty;
        /// <summary>
        /// 分娩方式
        /// </summary>
        public string m_strBIRTHFLOOW = string.Empty;
        /// <summary>
        ///分娩方式XML
        /// </summary>
        public string m_strBIRTHFLOOWXML = string.Empty;
        /// <summary>
        /// 产时出血量
        /// </summary>
        public string m_strPREGNANTOUT = string.Empty;
        /// <summary>
        /// 产时出血量XML
        /// </summary>
        public string m_strPREGNANTOUTXML = string.Empty;
        /// <summary>
        /// 分娩出血量其他
        /// </summary>
        public string m_strBEARINGOTHER = string.Empty;
        /// <summary>
        ///分娩出血量其他XML
        /// </summary>
        public string m_strBEARINGOTHERXML = string.Empty;
        /// <summary>
        /// 预产期
        /// </summary>
        public string m_strEXPECTED = string.Empty;
        /// <summary>
        /// 预产期XML
        /// </summary>
        public string m_strEXPECTEDXML = string.Empty;
        /// <summary>
        /// 腹围形状
        /// </summary>
        public string m_strABDOMENSHAPE_INT = string.Empty;
        /// <summary>
        ///腹部查体胎动情况
        /// </summary>
        public string m_strPADEKOAN = string.Empty;
        /// <summary>
        /// 腹部查体胎动情况XML
        /// </summary>
        public string m_strPADEKOANXML = string.Empty;
        /// <summary>
        ///宫高
        /// </summary>
        public string m_strPALACEHEIGHT = string.Empty;
        /// <summary>
        /// 宫高XML
        /// </summary>
        public string m_strPALACEHEIGHTXML = string.Empty;
        /// <summary>
        ///腹围
        /// </summary>
        public string m_strPAUNCHROUND = string.Empty;
        /// <summary>
        /// 腹围XML
        /// </summary>
        public string m_strPAUNCHROUNDXML = string.Empty;
        /// <summary>
        /// 腹部查体胎产式
        /// </summary>
        public string m_strEMBRYOGPRELATION_INT = string.Empty;
        /// <summary>
        /// 阴部情况
        /// </summary>
        public string m_strPUDENDUM_INT = string.Empty;
        /// <summary>
        /// 口腔情况
        /// </summary>
        public string m_strKOUQIANG_INT = string.Empty;
        /// <summary>
        ///宫颈硬度
        /// </summary>
        public string m_strCUNTBLEDYJ_INT = string.Empty;

        /// <summary>
        ///入院诊断右侧
        /// </summary>
        public string m_strINPATIENTDIAGNOSE_RIGHT = string.Empty;
        /// <summary>
        ///过敏源右侧
        /// </summary>
        public string m_strALLERGICSOURCE_RIGHT = string.Empty;
        /// <summary>
        /// 信息来源OTHER右侧
        /// </summary>
        public string m_strDATAFROMOTHER_RIGHT = string.Empty;
        /// <summary>
        /// 翻身OTHER右侧
        /// </summary>
        public string m_strSKIPOTHER_RIGHT = string.Empty;
        /// <summary>
        /// RIGHT
        /// </summary>
        public string m_strSPUTNUMCARLR_RIGHT = string.Empty;
        /// <summary>
        /// RIGHT
        /// </summary>
        public string m_strEMICTIONOTHER_RIGHT = string.Empty;
        /// <summary>
        /// 大便次数右侧
        /// </summary>
        public string m_strDEFACATENUM_RIGHT = string.Empty;
        /// <summary>
        /// 大便日期右侧
        /// </summary>
        public string m_strDEFACATENUMOFDAY_RIGHT = string.Empty;
        /// <summary>
        /// 大便时间右侧
        /// </summary>
        public string m_strDEFACATEDAYOFNUM_RIGHT = string.Empty;
        /// <summary>
        /// RIGHT
        /// </summary>
        public string m_strDEFACATECHAR_RIGHT = string.Empty;
        /// <summary>
        /// 气味右侧
        /// </summary>
        public string m_strPALARYSLS_RIGHT = string.Empty;
        /// <summary>
        /// 意识部位右侧
        /// </summary>
        public string m_strCONSICOUPART_RIGHT = string.Empty;
        /// <summary>
        /// 嗜好OTHER右侧
        /// </summary>
        public string m_strJIWANSHIOTHER_RIGHT = string.Empty;
        /// <summary>
        /// 家族疾病OTHER右侧
        /// </summary>
        public string m_strFAMILYHISOTHER_RIGHT = string.Empty;
        /// <summary>
        /// 体重右侧
        /// </summary>
        public string m_strAPPTITEWEIGHT_RIGHT = string.Empty;
        /// <summary>
        /// 身高右侧
        /// </summary>
        public string m_strAPPTITEHEIGHT_RIGHT = string.Empty;
        /// <summary>
        /// RIGHT
        /// </summary>
        public string m_strSPEWCHAR_RIGHT = string.Empty;
        /// <summary>
        /// RIGHT
        /// </summary>
        public string m_strSPEWPROP_RIGHT = string.Empty;
        /// <summary>
        /// RIGHT
        /// </summary>
        public string m_strSPEWUNM_RIGHT = string.Empty;
        /// <summary>
        /// RIGHT
        /// </summary>
        public string m_strSPEWMETE_RIGHT = string.Empty;
        /// <summary>
        /// 睡眠时间右侧
        /// </summary>
        public string m_strSLEEPHOUR_RIGHT = string.Empty;
        /// <summary>
        /// 睡眠辅助OTHER右侧
        /// </summary>
        public string m_strSLEEPFZOTHER_RIGHT = string.Empty;
        /// <summary>
        /// 语言使用情况右侧
        /// </summary>
        public string m_strLONGUAGEUSE_RIGHT = string.Empty;
        /// <summary>
        /// RIGHT
        /// </summary>
        public string m_strMENOPAUSEYEAR_RIGHT = string.Empty;
        /// <summary>
        /// 更年期OTHER右侧
        /// </summary>
        public string m_strMENOPAUSEOTHER_RIGHT = string.Empty;
        /// <summary>
        /// 阴挺时间右侧
        /// </summary>
        public string m_strCUNTBLEDMETE_RIGHT = string.Empty;
        /// <summary>
        /// 月经末次来潮时间右侧
        /// </summary>
        public string m_strENDMENSES_RIGHT = string.Empty;
        /// <summary>
        /// 月经初潮右侧
        /// </summary>
        public string m_strMENARCHEAGE_RIGHT = string.Empty;
        /// <summary>
        /// RIGHT
        /// </summary>
        public string m_strMENARCHECYCLE_RIGHT = string.Empty;
        /// <summary>
        /// 孕产史数日右侧
        /// </summary>
        public string m_strDECDEU_RIGHT = string.Empty;
        /// <summary>
        /// 孕产史孕右侧
        /// </summary>
        public string m_strPREGNANT_RIGHT = string.Empty;
        /// <summary>
        /// 孕产史产右侧
        /// </summary>
        public string m_strLAY_RIGHT = string.Empty;
        /// <summary>
        /// 孕产史剖右侧
        /// </summary>
        public string m_strDISSECT_RIGHT = string.Empty;
        /// <summary>
        /// 孕产史顺右侧
        /// </summary>
        public string m_strSMOOTHBRITH_RIGHT = string.Empty;
        /// <summary>
        /// 孕产史流右侧
        /// </summary>
        public string m_strABORT_RIGHT = string.Empty;
        /// <summary>
        /// 分娩方式右侧
        /// </summary>
        public string m_strBIRTHFLOOW_RIGHT = string.Empty;
        /// <summary>
        /// 产时出血量右侧
        /// </summary>
        public string m_strPREGNANTOUT_RIGHT = string.Empty;
        /// <summary>
        /// 分娩出血量其他右侧
        /// </summary>
        public string m_strBEARINGOTHER_RIGHT = string.Empty;
        /// <summary>
        /// 预产期右侧
        /// </summary>
        public string m_strEXPECTED_RIGHT = string.Empty;
        /// <summary>
        /// 腹部查体胎动情况右侧
        /// </summary>
        public string m_strPADEKOAN_RIGHT = string.Empty;
        /// <summary>
        /// 宫高右侧
        /// </summary>
        public string m_strPALACEHEIGHT_RIGHT = string.Empty;
        /// <summary>
        /// 腹围右侧
        /// </summary>
        public string m_strPAUNCHROUND_RIGHT = string.Empty;
        /// <summary>
        /// The only DateTime in clsMaternityInPEvaluate_VO. Every other field, including those
        /// ending in _INT, is a string. It starts at DateTime.MinValue, equal to default(DateTime),
        /// so an unset signing date and an explicitly stored MinValue look the same. No matching
        /// signer name or ID field sits in this class.
        /// </summary>
        public DateTime m_dtmMMASTERNURSESIGNDATE = DateTime.MinValue;
        #endregion
    }

}
