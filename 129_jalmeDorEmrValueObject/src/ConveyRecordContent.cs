using System;
using System.Collections.Generic;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 感染登记文本项值对象类
    /// </summary>
    [Serializable]
    public class clsEMR_InfectoinTickUpTextValue : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// These classes are [Serializable], and binary serialization matches data by field name.
        /// Renaming or removing a field breaks reading data written by the other side of the client
        /// and data-layer exchange until both sides use the same class. The ITEMID is held as a
        /// string, so ordering and equality work on characters: "10" sorts before "2".
        /// </summary>
        public string m_strTxtTYPEID = string.Empty;
        public string m_intTxtITEMID = string.Empty;
        public string m_strTxtITEMCONTENT = string.Empty;
    }

    /// <summary>
    /// 感染登记ICD项值对象类
    /// </summary>
    [Serializable]
    public class clsEMR_InfectoinTickUpICDValue : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// This class has the same three-field shape as the text item above. Its ITEMID is also
        /// text and compares by characters.
        /// </summary>
        public string m_strIcdTYPEID = string.Empty;
        public string m_intIcdITEMID = string.Empty;
        public string m_strIcdITEMCONTENT = string.Empty;
    }

    /// <summary>
    /// 描述：患者转诊记录信息值对象类
    /// 日期：2006-08-03
    /// </summary>    
    [Serializable]
    public class clsConveyRecordContent : clsTrackRecordContent
    {
        /// <summary>
        /// 状态（启用，草稿，删除，作废）增加标志可以查询出所有记录不需要重新做签字
        /// </summary>
        public Int32 m_intstatus = 0;
        /// <summary>
        /// 转诊前诊断(文本) 2011/2/15 增加
        /// </summary>
        public string m_strOriginalDiagnose_Right = string.Empty;
        /// <summary>
        /// 转诊前诊断(文本)
        /// </summary>
        public string m_strOriginalDiagnose = string.Empty;        
        /// <summary>
        /// 转诊前诊断(XML)
        /// </summary>
        public string m_strOriginalDiagnoseXML = string.Empty;
        /// <summary>
        /// 转诊诊断(文本) 2011/2/15 增加
        /// </summary>
        public string m_strConveyDiagnose_Right = string.Empty;
        /// <summary>
        /// 转诊诊断(文本)
        /// </summary>
        public string m_strConveyDiagnose = string.Empty;        
        /// <summary>
        /// 转诊诊断(XML)
        /// </summary>
        public string m_strConveyDiagnoseXML = string.Empty;
        /// <summary>
        /// 病史摘要(文本) 2011/2/15 增加
        /// </summary>
        public string m_strCaseHistory_Right = string.Empty;
        /// <summary>
        /// 病史摘要(文本)
        /// </summary>
        public string m_strCaseHistory = string.Empty;        
        /// <summary>
        /// 病史摘要(XML)
        /// </summary>
        public string m_strCaseHistoryXML = string.Empty;
        /// <summary>
        /// 会诊情况(文本) 2011/2/15 增加
        /// </summary>
        public string m_strConsultation_Right = string.Empty;
        /// <summary>
        /// 会诊情况(文本)
        /// </summary>
        public string m_strConsultation = string.Empty;        
        /// <summary>
        /// 会诊情况(XML)
        /// </summary>
        public string m_strConsultationXML = string.Empty;        
        /// <summary>
        /// 转诊原因(文本) 2011/2/15 增加
        /// </summary>
        public string m_strConveyReason_Right = string.Empty;
        /// <summary>
        /// 转诊原因(文本)
        /// </summary>
        public string m_strConveyReason = string.Empty;        
        /// <summary>
        /// 转诊原因(XML)
        /// </summary>
        public string m_strConveyReasonXML = string.Empty;        
        /// <summary>
        /// 注意事项 (文本) 2011/2/15 增加
        /// </summary>
        public string m_strNotice_Right = string.Empty;
        /// <summary>
        /// 注意事项(文本)
        /// </summary>
        public string m_strNotice = string.Empty;        
        /// <summary>
        /// 注意事项(Xml)
        /// </summary>
        public string m_strNoticeXML = string.Empty;
        /// <summary>
        /// 主治医生Id
        /// </summary>
        public string m_strMainDoctorID = string.Empty;
        /// <summary>
        /// 主治医生
        /// </summary>
        public string m_strMainDoctorName = string.Empty;
    }

    /// <summary>
    /// 分级护理病历值对象类
    /// </summary>
    [Serializable]
    public class clsEMR_CaseArchivingValue
    {
        /// <summary>
        /// ID
        /// </summary>
        public long m_lngARCHIVEDID = 0;
        /// <summary>
        /// 记录状态
        /// </summary>
        public int m_intSTATUS_INT = 0;
        /// <summary>
        /// 归档状态 0：未归档；1：已归档
        /// </summary>
        public int m_intARCHIVEDSTATUS_INT = 0;
        /// <summary>
        /// 护理级别
        /// </summary>
        public int m_intCASELEVEL_INT = 0;
        /// <summary>
        /// 自定义的超标规定时间
        /// </summary>
        public int m_intPassHour = 0;
        /// <summary>
        /// 登记号
        /// </summary>
        public string m_strREGISTERID_CHR = string.Empty;
        /// <summary>
        /// 归档时间
        /// </summary>
        public string m_strARCHIVEDDATE_DAT = string.Empty;
        /// <summary>
        /// 操作员
        /// </summary>
        public string m_strARCHIVEUSER_CHR = string.Empty;
        /// <summary>
        /// 日期
        /// </summary>
        public string m_strOUTDATE_DAT = string.Empty;
    }

    /// <summary>
    /// 床头卡实体
    /// </summary>
    [Serializable]
    public class clsBedCardValue
    {
        /// <summary>
        /// 表示四种状态的标志-------1表示无效，2表示有效
        /// </summary>
        public int m_intState = 0;
        /// <summary>
        /// 患者登记ID
        /// </summary>
        public string m_strRegisterID = string.Empty;
        /// <summary>
        /// 病案号（住院号）
        /// </summary>
        public string m_strInPatientID = string.Empty;
        /// <summary>
        /// 入科日期
        /// </summary>
        public string m_strInPatientDate = string.Empty;
        /// <summary>
        /// 主治医生
        /// </summary>
        public string m_strDoc_InCharge = string.Empty;
        /// <summary>
        /// 管床医生
        /// </summary>
        public string m_strDoc_ManageBed = string.Empty;
        /// <summary>
        /// 开床日期
        /// </summary>
        public string m_strOpenDate = string.Empty;
    }
    /// <summary>
    /// NICU(病房信息管理）床位病人信息实体
    /// </summary>
    [Serializable]
    public class clsBed_PatientInfo
    {
        /// <summary>
        /// Any list or display that falls back to ToString shows only the bed name. The name
        /// defaults to an empty string, so an unfilled entry shows blank. If null is assigned,
        /// ToString returns null.
        /// </summary>
        public override String ToString()
        {
            return m_strBedName;
        }
        //病案号
        public string m_strInPatientID = string.Empty;
        //患者姓名
        public string m_strInPatientName = string.Empty;
        //床位号ID
        public string m_strBedID = string.Empty;
        //床位号
        public string m_strBedName = string.Empty;
    }

    /// <summary>
    /// One doctor is held against many beds. The array starts null, so readers have to handle null
    /// as well as an empty array. Nothing here stops the same bed ID from appearing twice.
    /// </summary>
    [Serializable]
    public class clsBed_ManageDocValue
    {
        //床位号ID
        public string[] m_strBedIDArr = null;
        //管床医生ID
        public string m_strManageDocID = string.Empty;
    }

    [Serializable]
    public class clsWatchItemDataInfo : clsTransDataInfo
    {
        /// <summary>
        /// [Serializable] covers only this class. BinaryFormatter also needs the base
        /// clsTransDataInfo and the types of these two fields to be serializable, or serializing
        /// throws SerializationException.
        /// </summary>
        public clsSubWatchItemRecordContent[] m_objTransDataArr = null;
        public clsWatchItemSummary m_objItemSummary = null;
    }

    /// <summary>
    /// Every count here is text, so sorting or summing needs parsing first. As strings, "10" sorts
    /// before "9", and "3" + "4" joins to "34" rather than adding to 7. An empty string fails
    /// int.Parse, so a total over rows that were never filled needs TryParse or a guard.
    /// </summary>
    [Serializable]
    public class clsRecallMashTotalValues
    {
        //科室名称 
        public String m_strDepateName = string.Empty;
        //主管医生
        public String m_strDoctorName = string.Empty;
        //主任医生
        public String m_strZhuRenDoctorName = string.Empty;
        //出院患者数
        public String m_strOutHjalririaNum = string.Empty;
        //未召回人数
        public String m_strNotRecallNum = string.Empty;
        //总逾期天数
        public String m_strOverDueTotalDays = string.Empty;
        //是否抹红（肉条）
        public String m_strIsMashRotiao = string.Empty;

    }

    /// <summary>
    /// 肿瘤术前评估单
    /// </summary>
    [Serializable]
    public class clsPrintInfo_PatientTumEaluationValue
    {
        /// <summary>
        /// Unlike most value objects in this file, the strings here start as null, not
        /// string.Empty. Calling Trim or Length on an unfilled field throws NullReferenceException,
        /// while concatenation and String.IsNullOrEmpty handle both cases.
        /// </summary>
        public string m_strInPatentID = null;
        public string m_strPatientName = null;
        /// <summary>
        /// DateTime.MinValue marks a date never set. A print layout that formats it without
        /// checking prints the earliest DateTime instead of leaving the cell blank.
        /// </summary>
        public DateTime m_dtmFirstPrintDate = DateTime.MinValue;//打印日期
        public string m_strSex = null;//性别
        public string m_strAge = null;//年龄
        public string m_strBedName = null;//床号
        public string m_strDeptName = null;//科室
        public string m_strAreaName = null;//病区
        public string m_strCellPhone = null;//手机号码
        public string m_strJob = null;//患者职业
        public DateTime m_dtmInPatientDate = DateTime.MinValue;//入科时间
        public DateTime m_dtmOpenDate = DateTime.MinValue;//开床日期
        /// <summary>
        /// This field and m_dtmInPatientDate carry the same label but are separate fields. Nothing
        /// here copies one into the other.
        /// </summary>
        public DateTime m_dtmHISInDate = DateTime.MinValue;//入科时间
        public string m_strHISInPatientID = null;//联动出科病案号：
        /// <summary>
        /// This single record and the list below are both null until set. Neither is filled from
        /// the other here, so a reader has to check each one.
        /// </summary>
        public clsPatientTumEaluation_Arr m_objRecordContent = null;//详细的数据
        public List<clsPatientTumEaluation_Arr> m_objRecordContentlist = null;
    }

    /// <summary>
    /// The four arrays below travel together in one print request. Nothing in this class keeps
    /// their lengths equal, so code that walks them with one shared index has to check each array's
    /// length first. All four are null until filled.
    /// </summary>
    [Serializable]
    public class clsPrintInfo_BadySectLyBirthNurseGD
    {
        /// <summary>
        /// The strings start as null and the dates as DateTime.MinValue, the same defaults as the
        /// print class above.
        /// </summary>
        public string m_strInPatentID = null;
        public string m_strPatientName = null;
        public string m_strSex = null;//性别
        public string m_strAge = null;//年龄
        public string m_strBedName = null;//床号
        public string m_strDeptName = null;//科室
        public string m_strAreaName = null;//病区
        public DateTime m_dtmInPatientDate = DateTime.MinValue;//入科时间
        public DateTime m_dtmOpenDate = DateTime.MinValue;//开床日期
        public string m_strHISInPatientID = null;//联动出科病案号：
        public DateTime m_dtmHISInPatientDate = DateTime.MinValue;//联动出科日期：

        public clsTransDataInfo[] m_objTransDataArr = null;//序持久化对象的数组

        /// <summary>
        /// A slot in an array made with new DateTime[n] starts at DateTime.MinValue. That is the
        /// same value the single date fields in these print classes use for "not set".
        /// </summary>
        public DateTime[] m_dtmFirstPrintDateArr = null;//首次打印日期数组

        /// <summary>
        /// A slot in an array made with new bool[n] starts as false, so an unfilled slot reads the
        /// same as "not first print".
        /// </summary>
        public bool[] m_blnIsFirstPrintArr = null;//是否首次打印图形的数组


        public clsBadySectLyBirthNurseRecordContent_GDDataInfo[] m_objPrintDataArr = null;//从持久层给Ui端准备数据用以格式化
       
    }

    /// <summary>
    /// 手术记录单实体
    /// </summary>
    [Serializable]
    public class clsOperationRecord
    {
        /// <summary>
        /// 患者在院唯一标识
        /// </summary>
        public string strInPatientID;
        /// <summary>
        /// 患者在院期间唯一标识
        /// </summary>
        public string strInPatientDate;
        /// <summary>
        /// 开床日期
        /// </summary>
        public string strOpenDate;
        /// <summary>
        /// 首次打印日期
        /// </summary>
        public string strFirstPrintDate;
        /// <summary>
        /// 记录创建日期
        /// </summary>
        public string strCreateDate;
        /// <summary>
        /// 记录创建人员工号
        /// </summary>
        public string strCreateUserID;
        /// <summary>
        /// 记录状态： -1
        /// </summary>
        public string strStatus;
        /// <summary>
        /// 是否审核 0.1
        /// </summary>
        public string strIfConfirm;
        /// <summary>
        /// 重走原因(文本)
        /// </summary>
        public string strConfirmReason;
         /// <summary>
        /// 重走(XML)
        /// </summary>
        public string strConfirmReasonXML;
        /// <summary>
        /// 作废日期
        /// </summary>
        public string strDeActivedDate;
        /// <summary>
        /// 作废人员工号
        /// </summary>
        public string strDeActivedOperatorID;
        /// <summary>
        /// 手术名称(手术室)(文本)
        /// </summary>
        public string strOperationNameXML;
        /// <summary>
        /// 麻醉方式(手术室)(文本)
        /// </summary>
        public string strAnaesthesiaModeXML;
        /// <summary>
        /// 意识(XML)
        /// </summary>
        public string strSensesXML;
        /// <summary>
        /// 过敏史(XML)
        /// </summary>
        public string strAllergicXML;
        /// <summary>
        /// 手术体位(XML)
        /// </summary>
        public string strOperationLocationXML;
        /// <summary>
        /// 是否使用电刀(XML)
        /// </summary>
        public string strElectKnifeXML;
        /// <summary>
        /// 是否使用双极电凝(XML)
        /// </summary>
        public string strDoublePoleXML;
        /// <summary>
        /// 消极片粘贴部位 皮肤完整性 (皮肤完整)
        /// </summary>
        public string strCathodeLocationSkinXML;
        /// <summary>
        /// 止血带(XML)
        /// </summary>
        public string strStypticRubberXML;
        /// <summary>
        /// 上肢 ：充气时间(上)
        /// </summary>
        public string strUpXML;
        /// <summary>
        /// 下肢 ：充气时间(下)
        /// </summary>
        public string strDownXML;
        /// <summary>
        /// 留置尿管(XML)
        /// </summary>
        public string strFoleyXML;
        /// <summary>
        /// 胃管(XML)
        /// </summary>
        public string strStomachXML;
        /// <summary>
        /// 碘伏消毒(XML)
        /// </summary>
        public string strSkinAntisepsisXML;
        /// <summary>
        /// 是否输血(XML)
        /// </summary>
        public string strBloodXML;
        /// <summary>
        /// 入量(XML)
        /// </summary>
        public string strInLiquidQtyXML;
        /// <summary>
        /// 尿量(术中）(XML)
        /// </summary>
        public string strPeeOperatingQtyXML;

        /// <summary>
        /// 手术切皮时——由上至下(XML)
        /// </summary>
        public string strOutFlowXML;      //这个字段是后加上去的，凡是用到这个XML实体类的，要防数据库没这个字段的情况

        /// <summary>
        /// 手术中，手术全程双手进出手术间情况——术前由头至（XML）
        /// </summary>
        public string strFromHeadToFootSkinXML;
        /// <summary>
        /// 标本送去病理(XML)
        /// </summary>
        public string strSampleXML;
        /// <summary>
        /// 术后去向(XML)
        /// </summary>
        public string strAfterOperationSendXML;
        /// <summary>
        /// 缝针\线(XML)
        /// </summary>
        public string strTendRecordXML;
        /// <summary>
        /// 手术间号(XML)
        /// </summary>
        public string strOperationRoomXML;
        /// <summary>
        /// 术后消极片粘贴部位 皮肤完整性 (皮肤完整)(XML)
        /// </summary>
        public string strCathodeLocationSkinAfterOperationXML;
        /// <summary>
        /// 术后由头至脚检查皮肤--术后记(XML)
        /// </summary>
        public string strFromHeadToFootSkinAfterOperationXML;

        /// <summary>
        /// 麻醉前到手术完成（XML）
        /// </summary>
        public string strOperation_AnaesthesiaXML;

        /// <summary>
        /// 整个记录集的XML
        /// </summary>
        public string strXML_TotalRecord;

        /// <summary>
        /// 手术室字段
        /// </summary>
        public string strPatientInDate;
        /// <summary>
        /// 手术室字段
        /// </summary>
        public string strOperationBeginDate;
        /// <summary>
        /// 手术室字段
        /// </summary>
        public string strOperationEndDate;
        /// <summary>
        /// 手术室字段
        /// </summary>
        public string strOperationLeaveDate;
        /// <summary>
        /// 手术室字段(其他)(文本)
        /// </summary>
        public string strAllergicContentXML;
        /// <summary>
        /// 手术室字段
        /// </summary>
        public string strOtherOperationLocationXML;
        /// <summary>
        /// 手术室字段(型号)(文本)
        /// </summary>
        public string strElectKnifeModelXML;
        /// <summary>
        /// 手术室字段(功率)(文本)
        /// </summary>
        public string strDoublePoleContentXML;
        /// <summary>
        /// 手术室字段
        /// </summary>
        public string strCathodeLocationXML;
        /// <summary>
        /// 手术室字段
        /// </summary>
        public string strStypticPressureModeXML;
        /// <summary>
        /// 手术室字段
        /// </summary>
        public string strUpPuffDateTimeXML;
        /// <summary>
        /// 手术室字段
        /// </summary>
        public string strUpDeflateDateTimeXML;
        /// <summary>
        /// 手术室字段
        /// </summary>
        public string strUpTotalDateTimeXML;
        /// <summary>
        /// 手术室字段
        /// </summary>
        public string strUpPressXML;
        /// <summary>
        /// 手术室字段
        /// </summary>
        public string strDownPuffDateTimeXML;
        /// <summary>
        /// 手术室字段
        /// </summary>
        public string strDownDeflateDateTimeXML;
        /// <summary>
        /// 手术室字段
        /// </summary>
        public string strDownTotalDateTimeXML;
        /// <summary>
        /// 手术室字段
        /// </summary>
        public string strDownPressXML;
        /// <summary>
        /// 手术室字段
        /// </summary>
        public string strFoleyOtherContentXML;
        /// <summary>
        ///  手术室字段
        /// </summary>
        public string strSkinAntisepsisOtherContentXML;
        /// <summary>
        /// 手术室字段
        /// </summary>
        public string strAllBloodQtyXML;
        /// <summary>
        /// 手术室字段
        /// </summary>
        public string strRedCellQtyXML;
        /// <summary>
        /// 手术室字段
        /// </summary>
        public string strBloodPlasmQtyXML;
        /// <summary>
        /// 手术室字段
        /// </summary>
        public string strOwnBloodQtyXML;
        /// <summary>
        /// 手术室字段
        /// </summary>
        public string strBloodOtherQtyXML;
        /// <summary>
        /// 手术室字段(术前)(文本)
        /// </summary>
        public string strFromHeadToFootSkinBeforeOperationContentXML;
        /// <summary>
        /// 手术室字段(术后)(文本)
        /// </summary>
        public string strFromHeadToFootSkinAfterOperationContentXML;
        /// <summary>
        /// 手术室字段(其他)(文本)
        /// </summary>
        public string strSampleOtherContentXML;

        //增加医生签名集合
        public clsEmrSigns_VO[] objSignerArr;
    }

    /// <summary>
    /// 手术记录单实体
    /// </summary>
    [Serializable]
    public class clsOperationRecordContent
    {
        /// <summary>
        /// 患者在院唯一标识
        /// </summary>
        public string strInPatientID;
        /// <summary>
        /// 患者在院期间唯一标识
        /// </summary>
        public string strInPatientDate;
        /// <summary>
        /// 开床日期
        /// </summary>
        public string strOpenDate;
        /// <summary>
        /// 最后修改时间
        /// </summary>
        public string strLastModifyDate;
        /// <summary>
        /// 最后修改人员工号
        /// </summary>
        public string strLastModifyUserID;
        /// <summary>
        /// 记录状态： -1
        /// </summary>
        public string strStatus;
        /// <summary>
        /// 作废日期
        /// </summary>
        public string strDeActivedDate;
        /// <summary>
        /// 作废人员工号
        /// </summary>
        public string strDeActivedOperatorID;
        /// <summary>
        /// 手术名称
        /// </summary>
        public string strOperationName;
        /// <summary>
        /// 麻醉方式
        /// </summary>
        public string strAnaesthesiaMode;
        /// <summary>
        /// 手术医师工号
        /// </summary>
        public string strOperationDoctorID;
        /// <summary>
        /// 麻醉医师工号
        /// </summary>
        public string strAnaesthesiaDoctorID;        
        /// <summary>
        /// 进入手术室时间
        /// </summary>
        public string strPatientInDate;
        /// <summary>
        /// 手术开始时间
        /// </summary>
        public string strOperationBeginDate;
        /// <summary>
        /// 手术结束时间
        /// </summary>
        public string strOperationEndDate;
        /// <summary>
        /// 离开手术室时间
        /// </summary>
        public string strOperationLeaveDate;
        /// <summary>
        /// 器械巡回护士工号
        /// </summary>
        public string strNoBacillusDcotorID;
        /// <summary>
        /// 器械护士工号
        /// </summary>
        public string strNurseID;
        /// <summary>
        /// 巡回护士工号
        /// </summary>
        public string strCircuitNurseID;
        /// <summary>
        /// 洗手护士工号
        /// </summary>
        public string strWashHandsNurseID;       
        /// <summary>
        /// 意识  清醒  (01 勾选  00不勾选 XX 空)
        /// </summary>
        public string strSensesClearHeaded;
        /// <summary>
        /// 意识  睡眠 (01 勾选  00不勾选 XX 空)
        /// </summary>
        public string strSensesSleep;
        /// <summary>
        /// 意识  昏迷(01 勾选  00不勾选 XX 不勾选)
        /// </summary>
        public string strSensesComa;
        /// <summary>
        /// 过敏史 有（01 勾选  00不勾选）
        /// </summary>
        public string strHaveAllergic;
        /// <summary>
        /// 过敏史 无 (01 勾选  00不勾选)
        /// </summary>
        public string strHaveNotAllergic;
        /// <summary>
        /// 过敏史 无 时其他文本框
        /// </summary>
        public string strAllergicContent;
        /// <summary>
        /// 手术体位 仰卧位  (01 勾选  00不勾选)
        /// </summary>
        public string strOperationLocationOnHisBack;
        /// <summary>
        /// 手术体位 侧卧位 (01 勾选  00不勾选)
        /// </summary>
        public string strOperationLocationSide;
        /// <summary>
        /// 手术体位 俯卧位(P.A)  (01 勾选  00不勾选)
        /// </summary>
        public string strOperationLocationPA;
        /// <summary>
        /// 手术体位 截石位  (01 勾选  00不勾选)
        /// </summary>
        public string strOperationLocationParaplegic;
        /// <summary>
        /// 手术体位 头低仰卧 (01 勾选  00不勾选)
        /// </summary>
        public string strOperationLocationHypothyroid;
        /// <summary>
        /// 手术体位 其他 (01 勾选  00不勾选)
        /// </summary>
        public string strOperationLocationOther;
        /// <summary>
        /// 手术体位 其他时其他文本框
        /// </summary>
        public string strOtherOperationLocation;
        /// <summary>
        /// 使用电刀 未使用  (01 勾选  00不勾选)
        ///         
        /// </summary>
        public string strHaveNotElectKnife;
        /// <summary>
        /// 使用电刀 已使用 (01 勾选  00不勾选)
        /// </summary>
        public string strHaveUsedElectKnife;
        /// <summary>
        /// 使用电刀 已使用 时  型号
        /// </summary>
        public string strElectKnifeModel;
        /// <summary>
        /// 使用双极电凝 未使用  (01 勾选  00不勾选)
        /// </summary>
        public string strHaveNotDoublePole;
        /// <summary>
        /// 使用双极电凝 已使用 (01 勾选  00不勾选)
        /// </summary>
        public string strHaveDoublePole;
        /// <summary>
        /// 使用双极电凝 已使用 时 功率
        /// </summary>
        public string strDoublePoleContent;
        /// <summary>
        /// 消极片粘贴部位   //双下肢   臀部 (01 勾选  00不勾选)
        /// </summary>
        public string strCathodeLocation;
        /// <summary>
        ////消极片粘贴部位  皮肤完整性 皮肤发红(术前)   (01 勾选  00不勾选)
        /// </summary>
        public string strCathodeLocationSkinBeforOperationMar;
        /// <summary>
        /// /消极片粘贴部位  皮肤完整性 皮肤完整(术前)    (01 勾选  00不勾选)
        /// </summary>
        public string strCathodeLocationSkinBeforOperationFull;
        /// <summary>
        /// /消极片粘贴部位  皮肤完整性 皮肤发红(术后)    (01 勾选  00不勾选)
        /// </summary>
        public string strCathodeLocationSkinAfterOperationMar;
        /// <summary>
        /// /消极片粘贴部位  皮肤完整性 皮肤完整(术后)   (01 勾选  00不勾选)
        /// </summary>
        public string strCathodeLocationSkinAfterOperationFull;
        /// <summary>
        /// 止血带 使用  (01 勾选  00不勾选)
        /// </summary>
        public string strStypticRubber;
        /// <summary>
        /// 止血带 压力表  (01 勾选  00不勾选)
        /// </summary>
        public string strStypticPressure;
        /// <summary>
        /// 止血带 压力表 型号
        /// </summary>
        public string strStypticPressureMode;
        /// <summary>
        /// 上肢 ：充气时间 前臂
        /// </summary>
        public string strUpForearm;
        /// <summary>
        ///  上肢 ：充气时间 大腿
        /// </summary>
        public string strUpThigh;
        /// <summary>
        ///  上肢 ：充气时间 右
        /// </summary>
        public string strUpRight;
        /// <summary>
        /// 上肢 ：充气时间 左
        /// </summary>
        public string strUpLeft;
        /// <summary>
        /// 上肢 ：充气时间 充气时间
        /// </summary>
        public string strUpPuffDateTime;
        /// <summary>
        ///  上肢 ：充气时间 放气时间
        /// </summary>
        public string strUpDeflateDateTime;
        /// <summary>
        /// 上肢 ：充气时间 总时间
        /// </summary>
        public string strUpTotalDateTime;
        /// <summary>
        /// 上肢 ：充气时间 压力
        /// </summary>
        public string strUpPress;
        /// <summary>
        /// 下肢 ：充气时间 前臂
        /// </summary>
        public string strDownForearm;
        /// <summary>
        ///  下肢 ：充气时间 大腿
        /// </summary>
        public string strDownThigh;
        /// <summary>
        ///  下肢 ：充气时间 右
        /// </summary>
        public string strDownRight;
        /// <summary>
        /// 下肢 ：充气时间 左
        /// </summary>
        public string strDownLeft;
        /// <summary>
        /// 下肢 ：充气时间 充气时间
        /// </summary>
        public string strDownPuffDateTime;
        /// <summary>
        ///  下肢 ：充气时间 放气时间
        /// </summary>
        public string strDownDeflateDateTime;
        /// <summary>
        /// 下肢 ：充气时间 总时间
        /// </summary>
        public string strDownTotalDateTime;
        /// <summary>
        /// 下肢 ：充气时间 压力
        /// </summary>
        public string strDownPress;
        /// <summary>
        /// // 留置尿管 病区清洗消毒   (01 勾选  00不勾选)
        /// </summary>
        public string strFoleySickroom;
        /// <summary>
        /// // 留置尿管 手术室清洗消毒   (01 勾选  00不勾选)
        /// </summary>
        public string strFoleyOperationRoom;
        /// <summary>
        ///  // 留置尿管 外供湿法消毒双腔   (01 勾选  00不勾选)
        /// </summary>
        public string strFoleyDoubleAntrum;
        /// <summary>
        ///  // 留置尿管 外供湿法消毒三腔   (01 勾选  00不勾选)
        /// </summary>
        public string strFoleyThreeAntrum;
        /// <summary>
        ///  // 留置尿管 外供湿法消毒其他   (01 勾选  00不勾选)
        /// </summary>
        public string strFoleyOther;
        /// <summary>
        ///  留置尿管 外供湿法消毒 其他 时 内容文本框
        /// </summary>
        public string strFoleyOtherContent;
        /// <summary>
        /// 碘伏消毒 病区清洗消毒    (01 勾选  00不勾选)
        /// </summary>
        public string strStomachSickroom;
        /// <summary>
        /// 碘伏消毒 手术室清洗消毒    (01 勾选  00不勾选)
        /// </summary>
        public string strStomachOprationRoom;
        /// <summary>
        /// 碘伏消毒 2%聚维酮铂液    (01 勾选  00不勾选)
        /// </summary>
        public string strSkinAntisepsis2;
        /// <summary>
        /// 碘伏消毒 75%酒精    (01 勾选  00不勾选)
        /// </summary>
        public string strSkinAntisepsis75;
        /// <summary>
        /// 碘伏消毒 碘伏    (01 勾选  00不勾选)
        /// </summary>
        public string strSkinAntisepsisIodin;
        /// <summary>
        /// 碘伏消毒 碘伏(稀释)   (01 勾选  00不勾选)
        /// </summary>
        public string strSkinAntisepsisIodinRare;
        /// <summary>
        /// 碘伏消毒 其他    (01 勾选  00不勾选)
        /// </summary>
        public string strSkinAntisepsisOther;
        /// <summary>
        /// 碘伏消毒 其他 时 内容文本框
        /// </summary>
        public string strSkinAntisepsisOtherContent;
        /// <summary>
        /// 血液全血     (01 勾选  00不勾选)
        /// </summary>
        public string strAllBlood;
        /// <summary>
        /// 血液全血单位数
        /// </summary>
        public string strAllBloodQty;
        /// <summary>
        /// 血液浓缩红细胞      (01 勾选  00不勾选)
        /// </summary>
        public string strRedCell;
        /// <summary>
        /// 血液浓缩红细胞单位数
        /// </summary>
        public string strRedCellQty;
        /// <summary>
        /// 血液血浆      (01 勾选  00不勾选)
        /// </summary>
        public string strBloodPlasm;
        /// <summary>
        /// 血液血浆单位数
        /// </summary>
        public string strBloodPlasmQty;
        /// <summary>
        /// 血液自体血      (01 勾选  00不勾选)
        /// </summary>
        public string strOwnBlood;
        /// <summary>
        /// 血液自体血单位数
        /// </summary>
        public string strOwnBloodQty;
        /// <summary>
        /// 血液其他      (01 勾选  00不勾选)
        /// </summary>
        public string strBloodOther;
        /// <summary>
        /// 血液其他单位数
        /// </summary>
        public string strBloodOtherQty;
        /// <summary>
        /// 入量 全麻
        /// </summary>
        public string strInLiquidQty;
        /// <summary>
        /// 尿量(术中） (亳升) 尿量
        /// </summary>
        public string strPeeOperatingQty;
        ///  尿量(术中）  无尿或排尿<15亳升/小时      (01 勾选  00不勾选)
        public string strHaveOutFlow;
        /// 尿量(术中）  有尿及排尿>=15亳升/小时      (01 勾选  00不勾选)
        public string strNotHaveOutFlow;
        /// <summary>
        /// /手术中，手术全程双手进出手术间情况——术前由头至（）   皮肤发红 (01 勾选  00不勾选)
        /// </summary>
        public string strFromHeadToFootSkinBeforeOperationMar;
        /// <summary>
        ////手术中，手术全程双手进出手术间情况——术前由头至（）  皮肤完整 (01 勾选  00不勾选)
        /// </summary>
        public string strFromHeadToFootSkinBeforeOperationFull;
        /// <summary>
        ///  /手术中，手术全程双手进出手术间情况——术前由头至（）  其他
        /// </summary>
        public string strFromHeadToFootSkinBeforeOperationContent;
        /// <summary>
        ///  /手术中，手术全程双手进出手术间情况——术后由头至脚检查皮肤 皮肤发红(01 勾选  00不勾选)
        /// </summary>
        public string strFromHeadToFootSkinAfterOperationMar;
        /// <summary>
        /// /手术中，手术全程双手进出手术间情况——术后由头至脚检查皮肤 皮肤完整(01 勾选  00不勾选)
        /// </summary>
        public string strFromHeadToFootSkinAfterOperationFull;
        /// <summary>
        ///  /手术中，手术全程双手进出手术间情况——术后由头至脚检查皮肤  其他
        /// </summary>
        public string strFromHeadToFootSkinAfterOperationContent;
        /// <summary>
        /// 标本送去病理  常规(01 勾选  00不勾选)
        /// </summary>
        public string strSampleGeneral;
        /// <summary>
        /// 标本送去病理  冰冻(01 勾选  00不勾选)
        /// </summary>
        public string strSampleSlice;
        /// <summary>
        /// 标本送去病理  细菌(01 勾选  00不勾选)
        /// </summary>
        public string strSampleBacilli;
        /// <summary>
        /// 标本送去病理  其他(01 勾选  00不勾选)
        /// </summary>
        public string strSampleOther;
        /// <summary>
        /// 标本送去病理  其他 时 内容文本框
        /// </summary>
        public string strSampleOtherContent;
        /// <summary>
        /// 术后去向  康复室(01 勾选  00不勾选)
        /// </summary>
        public string strAfterOperationSendRenew;
        /// <summary>
        /// 术后去向  ICU病房(01 勾选  00不勾选)
        /// </summary>
        public string strAfterOperationSendICU;
        /// <summary>
        /// 术后去向  病房(01 勾选  00不勾选)
        /// </summary>
        public string strAfterOperationSendSickRoom;
        /// <summary>
        /// 缝针\线 00 勾选  11不勾选
        /// </summary>
        public string strTendRecord;
        /// <summary>
        /// 手术间号
        ///刀数也在其中 用+配置好的符号
        /// </summary>
        public string strOperationRoom;
    }

    /// <summary>
    /// 手术医师护士表实体
    /// </summary>
    [Serializable]
    public class clsOperationDoctorNurse
    {
        /// <summary>
        /// 患者在院唯一标识
        /// </summary>
        public string strInPatientID;
        /// <summary>
        /// 患者在院期间唯一标识
        /// </summary>
        public string strInPatientDate;
        /// <summary>
        /// 开床日期
        /// </summary>
        public string strOpenDate;
        /// <summary>
        /// 记录创建日期
        /// </summary>
        public string strCreateDate;
        /// <summary>
        /// 最后修改时间
        /// </summary>
        public string strLastModifyDate;
        /// <summary>
        /// 医师 护士员工号
        /// </summary>
        public string strNurseID;
        /// <summary>
        /// 医师 护士姓名
        /// </summary>
        public string strNurseName;
        /// <summary>
        /// 标志位 // 1 表示术间巡护士 // 2 表示台上洗手护士 
        /// </summary>
        public string strNurseFlag;
        /// <summary>
        /// 记录状态
        /// </summary>
        public string strStatus;
        /// <summary>
        /// 作废日期
        /// </summary>
        public string strDeActivedDate;
        /// <summary>
        /// 作废人员工号
        /// </summary>
        public string strDeActivedOperatorID;
    }
    /// <summary>
    /// 手术敷料器械情况表
    /// </summary>
    [Serializable]
    public class clsOperationWoundThingInfo
    {
        /// <summary>
        /// 患者在院唯一标识
        /// </summary>
       public  string strInPatientID;
        /// <summary>
        /// 患者在院期间唯一标识
        /// </summary>
       public  string strInPatientDate;
        /// <summary>
        /// 开床日期
        /// </summary>
       public string strOpenDate;
        /// <summary>
        /// 敷料/器械项目名称
        /// </summary>
       public  string strWoundThingID;
        /// <summary>
        /// 敷料/器械项目名称
        /// </summary>
       public  string strWoundThingName;
        /// <summary>
        /// 记录创建日期
        /// </summary>
       public  string strLastModifyDate;
        /// <summary>
        /// 数量
        /// </summary>
       public  string strQuantity;
        /// <summary>
        /// 标记状态
        /// </summary>
       public  string strStatus;
        /// <summary>
        /// 作废日期
        /// </summary>
       public  string strDeActivedDate;
        /// <summary>
        /// 作废人员工号
        /// </summary>
       public  string strDeActivedOperatorID;
    }

    /// <summary>
    /// 手术管理—字典（麻醉这种） 
    /// </summary>
    [Serializable]
    public class clsAnaesthesiaModeInOperation
    {
        /// <summary>
        /// Both fields start as null because they have no initializer.
        /// </summary>
        public string strAnaesthesiaModeID;

        public string strAnaesthesiaModeName;

        /// <summary>
        /// List and text displays that use ToString show the mode name. Both fields start as null,
        /// so an entry built without a name returns null here.
        /// </summary>
        public override string ToString()
        {
            return this.strAnaesthesiaModeName;
        }
    }

    /// <summary>
    /// 手术管理—字典（手术名称） 
    /// </summary>
    [Serializable]
    public class clsOperationIDInOperation
    {
        public string strOperationID;

        public string strOperationName;

        /// <summary>
        /// List and text displays that use ToString show the operation name. An entry built without
        /// a name returns null, because the field has no initializer.
        /// </summary>
        public override string ToString()
        {
            return this.strOperationName;
        }
    }

    /// <summary>
    /// 手术管理—更改手术名称
    /// </summary>
    [Serializable]
    public class clsOperationRecord_OperationID
    {
        /// <summary>
        /// None of these fields has an initializer, so each one is null until set. An unset field
        /// here is serialized as null, not as an empty string.
        /// </summary>
        public string strInPatientID;
        public string strInPatientDate;
        public string strOpenDate;
        public string strCreateDate;
        public string strOperationID;
        public string strModifyDate;
        public string strStatus;
    }

    /// <summary>
    /// 手术管理—更改麻醉方式
    /// </summary>
    [Serializable]
    public class clsOperationRecord_Anaesthesia
    {
        /// <summary>
        /// These fields are null until set, as in the class above.
        /// </summary>
        public string strInPatientID;
        public string strInPatientDate;
        public string strOpenDate;
        public string strAnaesthesiaModeID;
        public string strModifyDate;
        public string strStatus;
    }



    /// <summary>
    /// 下肢静脉护理实体类
    /// </summary>
    [Serializable]
   public  class clsLowerLimbVein_VO : clsTrackRecordContent
    {
        #region 诊断
        /// <summary>
        /// Every column keeps three separate strings: the _VCHR text, the _XML form and the _RIGHT
        /// text. This is the same three-way split as the transfer record's plain, XML and _Right
        /// fields. Nothing here derives one from another, so code that writes one form has to write
        /// the others itself.
        /// </summary>
        public string m_strCOLOMN1_VCHR;
        public string m_strCOLOMN1_XML;
        public string m_strCOLOMN1_RIGHT;
        #endregion
        #region 换药
        public string m_strCOLOMN2_VCHR;
        public string m_strCOLOMN2_XML;
        public string m_strCOLOMN2_RIGHT;
        #endregion
        #region 患肢血循环
        public string m_strCOLOMN3_VCHR;
        public string m_strCOLOMN3_XML;
        public string m_strCOLOMN3_RIGHT;
        #endregion
        #region 功能锻炼
        public string m_strCOLOMN4_VCHR;
        public string m_strCOLOMN4_XML;
        public string m_strCOLOMN4_RIGHT;
        #endregion
        #region 有无感染
        public string m_strCOLOMN5_VCHR;
        public string m_strCOLOMN5_XML;
        public string m_strCOLOMN5_RIGHT;
        #endregion
        #region 营养支持
        public string m_strCOLOMN6_VCHR;
        public string m_strCOLOMN6_XML;
        public string m_strCOLOMN6_RIGHT;
        #endregion
        #region 特殊用药1
        public string m_strCOLOMN7_VCHR;
        public string m_strCOLOMN7_XML;
        public string m_strCOLOMN7_RIGHT;
        #endregion
        #region 特殊用药2
        public string m_strCOLOMN8_VCHR;
        public string m_strCOLOMN8_XML;
        public string m_strCOLOMN8_RIGHT;
        #endregion
        #region 特殊用药3
        public string m_strCOLOMN9_VCHR;
        public string m_strCOLOMN9_XML;
        public string m_strCOLOMN9_RIGHT;
        #endregion
        #region 皮肤
        public string m_strCOLOMN10_VCHR;
        public string m_strCOLOMN10_XML;
        public string m_strCOLOMN10_RIGHT;
        #endregion
        #region 心理
        public string m_strCOLOMN11_VCHR;
        public string m_strCOLOMN11_XML;
        public string m_strCOLOMN11_RIGHT;
        #endregion
        #region 1级护理
        public string m_strCOLOMN12_VCHR;
        public string m_strCOLOMN12_XML;
        public string m_strCOLOMN12_RIGHT;
        #endregion
        #region 踝关节背屈的角度
        public string m_strCOLOMN13_VCHR;
        public string m_strCOLOMN13_XML;
        public string m_strCOLOMN13_RIGHT;
        #endregion
        #region 踝泵运动
        public string m_strCOLOMN14_VCHR;
        public string m_strCOLOMN14_XML;
        public string m_strCOLOMN14_RIGHT;
        #endregion
        #region 护理院
        public string m_strCOLOMN15_VCHR;
        public string m_strCOLOMN15_XML;
        public string m_strCOLOMN15_RIGHT;
        #endregion
        #region 疾病知识
        public string m_strCOLOMN16_VCHR;
        public string m_strCOLOMN16_XML;
        public string m_strCOLOMN16_RIGHT;
        #endregion
        #region 护理知识
        public string m_strCOLOMN17_VCHR;
        public string m_strCOLOMN17_XML;
        public string m_strCOLOMN17_RIGHT;
        #endregion
        #region 自定义1
        /// <summary>
        /// The custom columns add a _NAME field to the usual three strings, so each custom column
        /// carries its own name along with its data.
        /// </summary>
        public string m_strCUSTOM1_VCHR;
        public string m_strCUSTOM1_XML;
        public string m_strCUSTOM1_RIGHT;
        public string m_strCUSTOM1_NAME;       
        #endregion
        #region 自定义2
        public string m_strCUSTOM2_VCHR;
        public string m_strCUSTOM2_XML;
        public string m_strCUSTOM2_RIGHT;
        public string m_strCUSTOM2_NAME;
        #endregion
        #region 自定义3
        public string m_strCUSTOM3_VCHR;
        public string m_strCUSTOM3_XML;
        public string m_strCUSTOM3_RIGHT;
        public string m_strCUSTOM3_NAME;
        #endregion
        #region 自定义4
        public string m_strCUSTOM4_VCHR;
        public string m_strCUSTOM4_XML;
        public string m_strCUSTOM4_RIGHT;
        public string m_strCUSTOM4_NAME;
        #endregion        
        #region
        /// <summary>
        /// This last group keeps the three-string shape but has no _NAME field.
        /// </summary>
        public string m_strSPECIAL_VCHR;
        public string m_strSPECIAL_XML;
        public string m_strSPECIAL_RIGHT;

        #endregion
    }

    /// <summary>
    /// 下肢静脉护理数据实体类
    /// </summary>
    [Serializable]
    public class clsLowerLimbVein_DataInfo : clsTransDataInfo
    {
        /// <summary>
        /// These are two arrays of the same record type, and both are null until set. Check for
        /// null before taking Length.
        /// </summary>
        public clsLowerLimbVein_VO [] m_objRecordArr = null;
        public clsLowerLimbVein_VO[] m_objDetailArr = null;
    }
    /// <summary>
    /// 入院病历1(门特诊病历)
    /// </summary>
    [Serializable]
    public class clsInPatientCaseHiseyeContent : jalmeDor.Emr.ValueObject.clsBaseCaseHistoryInfo
    {
        /// <summary>
        /// Both diagnosis arrays start null rather than empty, so taking Length on an unfilled
        /// record throws. The text, XML and All diagnosis fields further down are separate fields
        /// and are not built from these arrays here.
        /// </summary>
        public string[] m_strPrimaryDiagnoseArr = null;//初步诊断数组
        public string[] m_strFinallyDiagnoseArr = null;//最终诊断数组
        /// <summary>
        /// These integer selection states default to 0, so 0 is also what a record reports when
        /// they were never set.
        /// </summary>
        public int m_intSelectedMC = 0;
        public int m_intSELECTEDLASTCATAMENIATIME = 0;
        public int m_intSELECTEDAMENIAAGE = 0;
        public jalmeDor.Base.ValueObject.clsPictureBoxValue[] m_objPicArr = null;//图片
        
        public string m_strRepresentor = string.Empty;//代述人
        public string m_strCredibility = string.Empty;//可信程度（自述,可靠
        public string m_strMainDescription = string.Empty;//主诉
        public string m_strCurrentStatus = string.Empty; // 现病史
        public string m_strBeforetimeStatus = string.Empty; //既往史
        public string m_strOwnHistory = string.Empty; //个人史
        public string m_strMarriageHistory = string.Empty;//婚育史
        public string m_strFamilyHistory = string.Empty;//家庭史
        public string m_strSummary = string.Empty;//病历摘要
        public string m_strPrimaryDiagnoseDocID = string.Empty;//初步诊断人
        public string m_strPrimaryDiagnoseDate = string.Empty;//初步诊断时间
        public string m_strFinallyDiagnoseDocID = string.Empty;//最终诊断人
        public string m_strFinallyDiagnoseDate = string.Empty;//最终诊断时间
        public string m_strTemperature = string.Empty;//体温(℃)
        public string m_strTemperatureFlag = string.Empty;//体温标记(val0表示***0值，val表示50以下的值,'xx表示非值)
        public string m_strPulse = string.Empty;//脉率(次/分)
        public string m_strBreath = string.Empty;//呼吸(次/分)
        public string m_strSys = string.Empty;//收缩压(mmHg)
        public string m_strDia = string.Empty;//舒张压(mmHg)
        /// <summary>
        /// This unit decides how m_strSys and m_strDia are read. The same pressure is 120 mmHg or
        /// about 16 kPa, since 1 kPa is about 7.5 mmHg. Values from records with different units
        /// have to be converted before they are compared.
        /// </summary>
        public string m_strBloodPressureUnit = string.Empty;//血压单位(mmHg,Kpa,"None")
        public string m_strMedical = string.Empty;//体格检查_其他
        public string m_strProfessionalCheck = string.Empty;// 专科检查其他
        public string m_strMainDescriptionXML = string.Empty;//主诉XML
        public string m_strMainDescriptionAll = string.Empty;//主诉所有
        public string m_strCurrentStatusXML = string.Empty;//现在病史XML
        public string m_strCurrentStatusXAll = string.Empty;//现在病史所有
        public string m_strBeforetimeStatusXML = string.Empty;//既往史XML
        public string m_strBeforetimeStatusAll = string.Empty;//既往史所有
        public string m_strOwnHistoryXML = string.Empty;//个人史XML
        public string m_strOwnHistoryAll = string.Empty;//个人史所有
        public string m_strMarriageHistoryXML = string.Empty;//婚史XML
        public string m_strMarriageHistoryAll = string.Empty;//婚史所有
        public string m_strFamilyHistoryXML = string.Empty;//家庭史XML
        public string m_strFamilyHistoryAll = string.Empty;//家庭史所有
        public string m_strSummaryXML = string.Empty;//病历摘要XML
        public string m_strSummaryAll = string.Empty;//病历摘要所有
        public string m_strPrimaryDiagnoseXML = string.Empty;//初步诊断XML（多行文本）
        public string m_strPrimaryDiagnoseAll = string.Empty;//初步诊断所有
        public string m_strFinallyDiagnoseXML = string.Empty;//最终诊断XML（多行文本）
        public string m_strFinallyDiagnoseAll = string.Empty;//最终诊断所有
        public string m_strTemperatureXML = string.Empty;//体温xml（val0表示***0 值,val>50.数字，val'xx非值）
        public string m_strTemperatureAll = string.Empty;//体温所有
        public string m_strPulseXML = string.Empty;//脉率
        public string m_strPulseAll = string.Empty;//脉率所有
        public string m_strBreathXML = string.Empty;//呼吸
        public string m_strBreathAll = string.Empty;//呼吸所有
        public string m_strSysXML = string.Empty;//收缩压
        public string m_strSysAll = string.Empty;//收缩压所有
        public string m_strDiaXML = string.Empty;//舒张压
        public string m_strDiaAll = string.Empty;//舒张压所有
        public string m_strBloodPressureUnitXML = string.Empty;//单位（0，1，2）
        public string m_strBloodPressureUnitAll = string.Empty;//单位
        public string m_strMedicalXML = string.Empty;//体格检查
        public string m_strMedicalAll = string.Empty;//体格检查的所有
        public string m_strProfessionalCheckXML = string.Empty;//专业检查
        public string m_strProfessionalCheckAll = string.Empty;//专业检查的所有
        public string m_strLabCheckAll = string.Empty;//辅助检查的所有
        public string m_strLabCheckXML = string.Empty;//辅助检查XML（多行文本）
        public string m_strLabCheck = string.Empty;//辅助检查
        public string m_strAMENIAAGE = string.Empty;////月经初潮年龄
        public string m_strCatameniaHistoryXML = string.Empty;//月经史
        public string m_strCatameniaHistoryAll = string.Empty;//月经史所有
        public string m_strCatameniaHistory = string.Empty;//月经史文本
        
       

        public string m_strCreateName = string.Empty;//创建人名称
        public string m_strPrimaryDiagnoseDocName = string.Empty;//初步诊断人名称
        public string m_strFinallyDiagnosDocName = string.Empty;//最终诊断人名称
        //12.18新增加的
        public string m_strFirstCatamenia = string.Empty;//月经初潮年龄
        public string m_strCatameniaLastTime = string.Empty;//末次月经时间         
        public string m_strCatameniaCycle = string.Empty;//月经经周期
        /// <summary>
        /// DateTime.MinValue stands for no date. Test for it before doing date arithmetic, because
        /// subtracting it from the current time gives a span of about two thousand years. This
        /// field and the text m_strCatameniaLastTime are separate, and setting one does not update
        /// the other.
        /// </summary>
        public DateTime m_dtmLastCatameniaTime = DateTime.MinValue;
        public string m_strCatameniaCase = string.Empty; //月经病史
        public string m_strYJSXML = string.Empty;//月经史XML2011.01.05
        public string m_strYJSAll = string.Empty;//月经史ALL2011.01.05
        public string m_strYJS = string.Empty;//月经史T2011.01.05

        public string m_strShYSXML = string.Empty;   // 生育史XML
        public string m_strShYSAll = string.Empty;   // 生育史ALL
        public string m_strShYS = string.Empty;           // 生育史T


        public string m_strContraHistoryXML = string.Empty;       //避孕史XML
        public string m_strContraHistoryAll = string.Empty;       //避孕史ALL
        public string m_strContraHistory = string.Empty;          //避孕史T

        public string m_strLCQKXML = string.Empty;       //流产情况XML
        public string m_strLCQKAll = string.Empty;       //流产情况ALL
        public string m_strLCQK = string.Empty;          //流产情况T

        public string m_strCQJCXML = string.Empty;       //产前检查XML
        public string m_strCQJCAll = string.Empty;       //产前检查ALL
        public string m_strCQJC = string.Empty;          //产前检查T

        public string m_strCarePlanXML = string.Empty;       //保健计划XML
        public string m_strCarePlanAll = string.Empty;       //保健计划ALL
        public string m_strCarePlan = string.Empty;          //保健计划T

        /// <summary>
        /// These counts are held as text, so parse them before comparing: as strings, "10" sorts
        /// before "2".
        /// </summary>
        public string m_strPregTimes = string.Empty;          //妊娠次数
        public string m_strBornTimes = string.Empty;          //生产次数
        public string m_strChargeDoctor = string.Empty;       //责任医师
        public string m_strMidWife = string.Empty;            //助产士
        public string m_strDiretDoctor = string.Empty;        //直接医师
        public string m_strOldMaternitySufferXML = string.Empty;  //前次孕产妇病情、处理及分娩结局
        public string m_strOldMaternitySufferAll = string.Empty;  //前次孕产妇病情、处理及分娩结局ALL
        public string m_strOldMaternitySuffer = string.Empty;     //前次孕产妇病情、处理及分娩结局T

        public String m_strModifyDiagnose = string.Empty;     //修改诊断
        public String m_strModifyDiagnoseAll = string.Empty;     //修改诊断所有
        public String m_strModifyDiagnoseXML = string.Empty;     //修改诊断XMl
        public String m_strModifyDiagnoseDoctorID = string.Empty;    //修改诊断人
        /// <summary>
        /// DateTime.MinValue means no time was recorded. m_datAddDiagnose, m_dtDiagnoseDate and
        /// m_dateBuChong use the same default.
        /// </summary>
        public DateTime m_datModifyDiagnose = DateTime.MinValue;     //修改诊断时间
        public String m_strAddDiagnose = string.Empty;     //增加诊断
        public String m_strAddDiagnoseALL = string.Empty;     //增加诊断所有
        public String m_strAddDiagnoseXML = string.Empty;     //增加诊断XMl
        public String m_strAddDiagnoseDoctorID = string.Empty;    //增加诊断人
        public DateTime m_datAddDiagnose = DateTime.MinValue;     //增加诊断时间
        public String m_strDiagnosetxtXML = string.Empty;     //诊断
        public String m_strDiagnoseDoc = string.Empty;    //诊断人
        public DateTime m_dtDiagnoseDate = DateTime.MinValue;     //诊断时间
        public String m_strDiagnoseAll = string.Empty;     //诊断所有
        public String m_strDiagnoseOK = string.Empty;     //是否诊断
        
        public String m_strBloodPressure = string.Empty;     //血压：
        public String m_strWeight = string.Empty;     //体重Kg：
        
        public String m_strWeightAll = string.Empty;     //体重所有
        public String m_strWeightXML = string.Empty;     //体重XML
        public String m_strBuChong = string.Empty;     //补充病史
        public String m_strBuChongALL = string.Empty;     //补充病史所有
        public String m_strBuChongXML = string.Empty;     //补充病史XMl
        public String m_strBuChongDoctorID = string.Empty;    //补充病史人
        public DateTime m_dateBuChong = DateTime.MinValue;     //补充病史时间
   
        /// <summary>
        /// These fields come in LEFT and RIGHT pairs, but not always in left-then-right order: from
        /// m_strJIAOMYGRIGHT onward the right field comes first. Match the pairs by name, never by
        /// position.
        /// </summary>
        public String m_strSHILLEFT11 = string.Empty   ;                
        public String m_strSHILLEFT12 = string.Empty     ;              
        public String m_strSHILRIGHT11 = string.Empty     ;             
        public String m_strSHILRIGHT12 = string.Empty     ;             
        public String m_strSHILLEFT21 = string.Empty     ;              
        public String m_strSHILRIGHT21 = string.Empty      ;            
        public String m_strSHILILEFT31 = string.Empty     ;             
        public String m_strSHILILEFT32 = string.Empty     ;             
        public String m_strSHILRIGHT31 = string.Empty     ;             
        public String m_strSHILRIGHT32 = string.Empty    ;        
        public String m_strYANYLEFT1 = string.Empty    ;       
        public String m_strYANYRIGHT1 = string.Empty    ;    
        public String m_strYANKLEFT1 = string.Empty    ;    
        public String m_strYANKRIGHT1 = string.Empty    ;    
        public String m_strYANLLEFT1 = string.Empty   ;     
        public String m_strYANLRIGHT1 = string.Empty  ;               
        public String m_strLEIQLEFT1 = string.Empty  ;                
        public String m_strLEIQRIGHT1 = string.Empty  ;               
        public String m_strJIEMLEFT1 = string.Empty   ;               
        public String m_strJIEMRIGHT1 = string.Empty      ;            
        public String m_strGONGMLEFT1 = string.Empty      ;            
        public String m_strGONGMRIGHT1 = string.Empty     ;            
        public String m_strJIAOMLEFT1 = string.Empty     ;             
        public String m_strJIAOMRIGHT1 = string.Empty    ; 
        public String m_strFANGSLEFT1 = string.Empty    ;             
        public String m_strFANGSRIGHT1 = string.Empty  ;      
        public String m_strSHENDLEFT1 = string.Empty   ;            
        public String m_strSHENDRIGHT1 = string.Empty   ;            
        public String m_strHONGMLEFT1 = string.Empty   ;             
        public String m_strHONGMRIGHT1 = string.Empty  ;  
        public String m_strTONGKLEFT1 = string.Empty   ;             
        public String m_strTONGKRIGHT1 = string.Empty   ;            
        public String m_strJINGZTLEFT1 = string.Empty   ;            
        public String m_strJINGZTRIGHT1 = string.Empty ;          
        public String m_strBOLTLEFT1 = string.Empty   ;           
        public String m_strBOLTRIGHT1 = string.Empty  ;           
        public String m_strSHIPLEFT1 = string.Empty   ;              
        public String m_strSHIPRIGHT1 = string.Empty    ;            
        public String m_strHUANGBLEFT1 = string.Empty    ;          
        public String m_strHUANGBRIGHT1 = string.Empty  ;          
        public String m_strSHIWMLEFT1 = string.Empty    ;
        public String m_strSHIWMRIGHT1 = string.Empty   ;
        public String m_strXUEGLEFT1 = string.Empty    ;            
        public String m_strXUEGRIGHT1 = string.Empty   ;            
        public String m_strYANQYDLEFT1 = string.Empty  ;            
        public String m_strYANQYDRIGHT1 = string.Empty  ;           
        public String m_strJIAOMYGRIGHT = string.Empty  ;          
        public String m_strJIAOMYGLEFT = string.Empty   ;          
        public String m_strSANLJYRIGHT = string.Empty     ;         
        public String m_strSANLJYLEFT = string.Empty     ;          
        public String m_strSANLJJRIGHT = string.Empty     ;         
        public String m_strSANLJJLEFT = string.Empty     ;          
        public String m_strTONGSJRIGHT = string.Empty    ;        
        public String m_strTONGSJLEFT = string.Empty    ;          
        public String m_strQUGDRIGHT = string.Empty      ;        
        public String m_strQUGDLEFT = string.Empty      ;          
        public String m_strGUSXZRIGHT = string.Empty      ;       
        public String m_strGUSXZLEFT = string.Empty       ;        
        public String m_strZHUDYRIGHT = string.Empty      ;        
        public String m_strZHUDYLEFT = string.Empty        ;       
        public String m_strBIXZRIGHT = string.Empty          ;     
        public String m_strBIXZLEFT = string.Empty          ;      
        public String m_strXIANZJRIGHT = string.Empty      ;       
        public String m_strXIANZJLEFT = string.Empty    ;         
        public String m_strACARIGHT = string.Empty    ;           
        public String m_strACALEFT = string.Empty       ;
        //诊疗标志
        public String m_strTypeID = string.Empty;
        //入科分类
        public String m_strInMedtype = string.Empty;
        //入科分类说明
        public String m_strMetypeCheck = string.Empty;
        //文化程度
        public String m_strEducation = string.Empty;

        //辅助检查合并 分左右

        public String m_strLEFTFJ1_RIGHT = string.Empty;    
        public String m_strLEFTFJ2_RIGHT = string.Empty;    
        public String m_strLEFTFJ3_RIGHT = string.Empty;   
        public String m_strLEFTFJ4_RIGHT = string.Empty;  
        public String m_strRIGHTFJ1_RIGHT = string.Empty;  
        public String m_strRIGHTFJ2_RIGHT = string.Empty; 
        public String m_strRIGHTFJ3_RIGHT = string.Empty;   
        public String m_strRIGHTFJ4_RIGHT = string.Empty;
        /// <summary>
        /// Together with the _RIGHT fields above, each of the eight slots LEFTFJ1-4 and RIGHTFJ1-4
        /// has three fields: _RIGHT, XML and ALL.
        /// </summary>
        public String m_strLEFTFJ1XML = string.Empty  ;
        public String m_strLEFTFJ1ALL = string.Empty  ;
        public String m_strLEFTFJ2XML = string.Empty   ;
        public String m_strLEFTFJ2ALL = string.Empty   ;
        public String m_strLEFTFJ3XML = string.Empty   ;
        public String m_strLEFTFJ3ALL = string.Empty   ;
        public String m_strLEFTFJ4XML = string.Empty    ;
        public String m_strLEFTFJ4ALL = string.Empty    ;
        public String m_strRIGHTFJ1XML = string.Empty   ;
        public String m_strRIGHTFJ1ALL = string.Empty   ;
        public String m_strRIGHTFJ2XML = string.Empty    ;
        public String m_strRIGHTFJ2ALL = string.Empty    ;
        public String m_strRIGHTFJ3XML = string.Empty    ;
        public String m_strRIGHTFJ3ALL = string.Empty    ;
        public String m_strRIGHTFJ4XML = string.Empty    ;
        public String m_strRIGHTFJ4ALL = string.Empty ;                //辅助检查所有

        
    }


    /// <summary>
    /// This class adds patient header fields to clsInpatMedRecContent. Bed, department and area are
    /// held as IDs here, unlike the name fields in the print classes above.
    /// </summary>
    [Serializable ]
       public class clsCaseHiseyeSummary : jalmeDor.Emr.ValueObject.clsInpatMedRecContent
    {
        public string m_strPatientName = string.Empty;
        public string m_strSex = string.Empty;
        public string m_strAge = string.Empty;
        public String m_strBedID = string.Empty;
        public String m_strDepID = string.Empty;
        public String m_strAreaID = string.Empty;
        public String m_strInPatientID = string.Empty;
        public string m_strCaseHistorySummary = string.Empty;
        public string m_strCaseHistorySummaryXml = string.Empty;
    }
    /// <summary>
    /// ICU输入输出液实体类
    /// </summary>
    /// 
    [Serializable]
    public class clsICUIntensiveTendInLiquidValue
    {
        /// <summary>
        /// Every field is text, including the dosage. Totals across rows need parsing, and an empty
        /// dosage fails decimal.Parse.
        /// </summary>
        public string m_strInPatientID = string.Empty;
        public string m_strInPatientDate = String.Empty;
        public string m_strOpenDate = String.Empty;
        public string m_strModifyDate = String.Empty;
        public string m_strModifyUserID = String.Empty;
        public string m_strDrugName = String.Empty;
        public string m_strDrugDosage = String.Empty;
    }
}
