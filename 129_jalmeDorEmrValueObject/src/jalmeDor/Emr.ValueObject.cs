/*
 * Declares serializable value objects for electronic medical record forms: thoracic post-operative
 * observation and safety checks, special intravenous medication, thoracic vital signs, operation
 * records, intrauterine gauze packing, partograms (labour charts), nursing-document evaluation,
 * micro blood glucose and intensive-care nursing. Almost every type is a bag of public fields.
 * Record-content types inherit clsTrackRecordContent, collection wrappers inherit
 * clsTransDataInfo, and print-info types bundle patient header fields with arrays of those
 * records. The only behaviour sits in the partogram types. clsPartogramAll_VO sorts its
 * clsPartogram_VO array by m_intPARTOGRAM_INT when the array is assigned. Each clsPartogram_VO in
 * turn sorts its clsPartogram_Point array by modify time, both through IComparable. m_objClone
 * copies a single point.
 */
using System;
using System.Collections;

namespace jalmeDor
{
	namespace Emr
	{
		namespace ValueObject
		{
            #region 胸外科术后病情观察记录单
            /// <summary>
            /// 简要描述：打印信息结构
            /// 创建日期：2018-4-8 9:59:05
            /// </summary>
            [Serializable]
            public class clsPrintInfo_BreathNurseRecord
            {
                //病人信息
                public String m_StrRegisterId;        //【字段】挂号流水号    
                /// <summary>
                /// This class's string fields have no initialisers, so they are null until a caller
                /// assigns them. The record classes below start at string.Empty instead, so
                /// printing code must allow for null here.
                /// </summary>
                public string m_strInPatentID;        //【字段】住院流水号
                /// <summary>
                /// Held as free text; nothing in this class checks that it is filled before the
                /// object is passed on for printing.
                /// </summary>
                public string m_strPatientName;       //【字段】姓名
                public string m_strSex;               //【字段】性别
                /// <summary>
                /// Age is stored as text and is not computed here from m_dtmBirthDate. The two are
                /// set independently and nothing keeps them consistent.
                /// </summary>
                public string m_strAge;               //【字段】年龄
                /// <summary>
                /// Bed name is a string, so values such as bed numbers with letters are kept as
                /// entered, with no numeric ordering.
                /// </summary>
                public string m_strBedName;           //【字段】床号
                public string m_strDeptName;          //【字段】病区名称
                public string m_strAreaName;          //【字段】病区名称
                /// <summary>
                /// DateTime is a value type, so an admission time that was never assigned reads as
                /// DateTime.MinValue rather than null. Code testing for "no value" must compare
                /// against that.
                /// </summary>
                public DateTime m_dtmInPatientDate;   //【字段】入院时间
                /// <summary>
                /// No ordering between the open time and the admission time is enforced here;
                /// either may still be DateTime.MinValue if unset.
                /// </summary>
                public DateTime m_dtmOpenDate;        //【字段】开单时间  
                /// <summary>
                /// Birth date defaults to DateTime.MinValue like the other DateTime fields;
                /// m_strAge does not follow it automatically.
                /// </summary>
                public DateTime m_dtmBirthDate;       //【字段】出生年月

                #region //暂时为公卫做的扩展
                /// <summary>
                /// A separate HIS inpatient number, independent of m_strInPatentID. Nothing here
                /// copies one into the other, so both must be filled where both are printed.
                /// </summary>
                public string m_strHISInPatientID;     //[字段]HIS住院号码
                /// <summary>
                /// Defaults to DateTime.MinValue when the HIS date was never set.
                /// </summary>
                public DateTime m_dtmHISInPatientDate; //[字段]HIS住院日期 
                #endregion
                //传染标识信息数组
                public clsTransDataInfo[] m_objTransDataArr;

                /// <summary>
                /// Being an array, this field can indeed be null when there is no data. The class
                /// does not check that it, m_blnIsFirstPrintArr and m_objPrintDataArr have matching
                /// lengths, so any index pairing between them is up to the code that fills them.
                /// </summary>
                public DateTime[] m_dtmFirstPrintDateArr;//需要打印的文档版本首次打印日期数组，如果没有数据，本属性将返回空
                /// <summary>
                /// Null until assigned; a reader should check for null before using Length or
                /// indexing.
                /// </summary>
                public bool[] m_blnIsFirstPrintArr;//需要打印的文档版本是否首次打印数组

                /// <summary>
                /// The array is stored by reference with no copy or sort, so later changes a caller
                /// makes to its own array show up here.
                /// </summary>
                public clsBreathNurseRecord_DataInfo[] m_objPrintDataArr;//需要打印的数据明细
            }
            #endregion
            #region 术后患者安全核查记录单
            /// <summary>
            /// 胸外科术后患者安全核查记录单HIS方面
            /// </summary>
            [System.Serializable]
            public class clsAfterOperationRecordContent : clsTrackRecordContent
            {
                /// <summary>
                /// Each form item in this class is held as three strings: a _Right string, the
                /// plain text and an XML form. All start as string.Empty, so a freshly created
                /// record has no null items.
                /// </summary>
                public string m_strAnaesthesiaMode_Right = string.Empty;//麻醉方式审核权限
                /// <summary>
                /// Plain-text anaesthesia mode. Nothing derives it from, or writes it back into,
                /// the XML form on the next line.
                /// </summary>
                public string m_strAnaesthesiaMode = string.Empty;//麻醉方式
                /// <summary>
                /// XML companion of m_strAnaesthesiaMode. When either is edited the other must be
                /// updated by the caller, because the class keeps no link between them.
                /// </summary>
                public string m_strAnaesthesiaModeXML = string.Empty;//麻醉方式XML
                public string m_strOperationName_Right = string.Empty;//手术名称审核权限
                /// <summary>
                /// Operation name follows the same right/text/XML triple as every other item in
                /// this class.
                /// </summary>
                public string m_strOperationName = string.Empty;//手术名称
                public string m_strOperationNameXML = string.Empty;//手术名称XML
                public string m_strOperationDiagnose_Right = string.Empty;//术后诊断审核权限
                /// <summary>
                /// Post-operative diagnosis text; the class has no length or content checks, so any
                /// string is accepted.
                /// </summary>
                public string m_strOperationDiagnose = string.Empty;//术后诊断
                public string m_strOperationDiagnoseXML = string.Empty;//术后诊断XML
                public string m_strInOperationSeeing_Right = string.Empty;//术中所见审核权限
                /// <summary>
                /// Intra-operative findings as plain text, paired with m_strInOperationSeeingXML
                /// below.
                /// </summary>
                public string m_strInOperationSeeing = string.Empty;//术中所见
                public string m_strInOperationSeeingXML = string.Empty;//术中所见XML
                public string m_strAfterOperationDeal_Right = string.Empty;//术后处理审核权限
                /// <summary>
                /// Post-operative handling text, in the same triple layout.
                /// </summary>
                public string m_strAfterOperationDeal = string.Empty;//术后处理
                public string m_strAfterOperationDealXML = string.Empty;//术后处理XML
                public string m_strAfterOperationNotice_Right = string.Empty;//术后注意事项审核权限
                /// <summary>
                /// Post-operative notes text; paired with its _Right and XML strings like the other
                /// items.
                /// </summary>
                public string m_strAfterOperationNotice = string.Empty;//术后注意事项
                public string m_strAfterOperationNoticeXML = string.Empty;//术后注意事项XML
                public string m_strCutHealUpStatus_Right = string.Empty;//切口愈合情况审核权限
                /// <summary>
                /// Incision healing status as text, following the same three-string pattern.
                /// </summary>
                public string m_strCutHealUpStatus = string.Empty;//切口愈合情况
                public string m_strCutHealUpStatusXML = string.Empty;//切口愈合情况XML
                /// <summary>
                /// Stitch-removal date starts at DateTime.MinValue, which stands for "not set" here
                /// because a DateTime field cannot hold null.
                /// </summary>
                public DateTime m_dtmTakeOutStitchesDate = DateTime.MinValue;//拆线日期
                /// <summary>
                /// Status has no initialiser, so it defaults to 0. The meaning of each value is not
                /// defined in this class.
                /// </summary>
                public int m_intstatus;//状态
            }
            #endregion
            #region 胸外科静脉特殊用药
            /// <summary>
            /// 值对象
            /// </summary>
            [System.Serializable]
            public class clsVeinSpecialUseDrugValue : clsTrackRecordContent
            {
                /// <summary>
                /// Fluid start and end times exist twice: as DateTime here and as text in
                /// m_strBEGINTIME_DATE. Nothing in the class converts between the two forms, so
                /// both must be set.
                /// </summary>
                public DateTime m_dtmFluidBEGINTIME_DATE = DateTime.MinValue; //【进液时间】开始时间
                /// <summary>
                /// No check that the end time follows the start time; both default to
                /// DateTime.MinValue until assigned.
                /// </summary>
                public DateTime m_dtmfluidEndTIME_DATE = DateTime.MinValue; //【进液时间】结束时间
                /// <summary>
                /// Text form of the start time, independent of m_dtmFluidBEGINTIME_DATE. It may
                /// differ from it if only one of the two is updated.
                /// </summary>
                public string m_strBEGINTIME_DATE = string.Empty;  //【进液时间】开始时间开始时间
                /// <summary>
                /// _RIGHT companion of the start-time text, initialised empty like every string in
                /// this class.
                /// </summary>
                public string m_strBEGINTIME_DATE_RIGHT = string.Empty; //【进液时间】开始时间权限
                public string m_strBEGINTIME_DATEXML = string.Empty;  //【进液时间】开始时间XML
                /// <summary>
                /// Drug name, in the same value/_RIGHT/XML layout that the following items repeat.
                /// </summary>
                public string m_strMEDICINENAME_CHR = string.Empty; //【药物名称】
                public string m_strMEDICINENAME_CHR_RIGHT = string.Empty;  //【药物名称】权限
                public string m_strMEDICINENAME_CHRXML = string.Empty;  //【药物名称】XML
                /// <summary>
                /// Fluid volume is stored as text rather than a number, so any total or arithmetic
                /// must parse it first and cope with empty or non-numeric input.
                /// </summary>
                public string m_strDROP_CHR = string.Empty; //【进液量】
                public string m_strDROP_CHR_RIGHT = string.Empty; //【进液量】权限
                public string m_strDROP_CHRXML = string.Empty; //【进液量】XML
                /// <summary>
                /// Infusion duration is also text. Combining it with m_strDROP_CHR to get a rate
                /// needs parsing by the caller.
                /// </summary>
                public string m_strMINUTE_CHR = string.Empty; //【进液时长】
                public string m_strMINUTE_CHR_RIGHT = string.Empty; //【进液时长】权限  
                public string m_strMINUTE_CHRXML = string.Empty; //【进液时长】XML
                /// <summary>
                /// Drip rate as text; no unit or range is enforced here.
                /// </summary>
                public string m_strINGEAR_CHR = string.Empty; //【滴速】
                public string m_strINGEAR_CHR_RIGHT = string.Empty; //【滴速】权限  
                public string m_strINGEAR_CHRXML = string.Empty; //【滴速】XML
                /// <summary>
                /// Free-text observation record, kept with its _RIGHT and XML forms.
                /// </summary>
                public string m_strABNORMITY_CHR = string.Empty; //【情况记录】
                public string m_strABNORMITY_CHR_RIGHT = string.Empty; //【情况记录】权限
                public string m_strABNORMITY_CHRXML = string.Empty; //【情况记录】XML
                /// <summary>
                /// Measures taken, same triple layout.
                /// </summary>
                public string m_strSOLVE_CHR = string.Empty; //【处理措施】
                public string m_strSOLVE_CHR_RIGHT = string.Empty; //【处理措施】权限
                public string m_strSOLVE_CHRXML = string.Empty; //【处理措施】XML
                /// <summary>
                /// Remarks text with its _RIGHT and XML companions.
                /// </summary>
                public string m_strREMARK_CHR = string.Empty; //【备注】
                public string m_strREMARK_CHR_RIGHT = string.Empty; //【备注】权限
                public string m_strREMARK_CHRXML = string.Empty; //【备注】XML
                /// <summary>
                /// Signature text; its time is stored separately as a string in m_strCHECKDATE_DAT
                /// rather than a DateTime.
                /// </summary>
                public string m_strUNDERWRITE_CHR = string.Empty; //【签名】
                public string m_strUNDERWRITE_CHR_RIGHT = string.Empty; //【签名】权限
                public string m_strUNDERWRITE_CHRXML = string.Empty; //【签名】XML
                /// <summary>
                /// Signature time is a string, unlike the DateTime fields at the top. Comparing or
                /// sorting by it needs the caller to parse it.
                /// </summary>
                public string m_strCHECKDATE_DATE = string.Empty; //【签名时间】
                /// <summary>
                /// Data ID as a string, empty for a record that has not been given one.
                /// </summary>
                public string m_strID_CHR = string.Empty; //【数据ID】
                public string m_strTemp = string.Empty; //【用制STR】
            }
            #endregion
            #region 胸外科静脉特殊用药
            //保存中的数据对象
            [System.Serializable]
            public class clsVeinSpecialUseDrugValueContentDataInfo : clsTransDataInfo
            {
                /// <summary>
                /// 数据明细
                /// </summary>
                public clsVeinSpecialUseDrugValue[] m_objRecordArr;
            }
            #endregion
            #region 介入科生命体征记录单
            /// <summary>
            /// 胸外科生命体征
            /// </summary>
            [Serializable]
            public class clsThoracicSurgeons_VO : clsTrackRecordContent
            {
                /// <summary>
                /// Each observed item in this class comes as a _VCHR value, an _XML form and a
                /// _RIGHT string. Unlike most record classes in this file, these strings have no
                /// initialisers and are null until set.
                /// </summary>
                public string m_strCONSCIOUS_VCHR;//意识
                public string m_strCONSCIOUS_XML;
                public string m_strCONSCIOUS_RIGHT;
                /// <summary>
                /// Pupil diameter is kept as two separate triples, 1 and 2, rather than one
                /// combined value.
                /// </summary>
                public string m_strPUPILDIAMETER1_VCHR;//瞳孔直径1
                public string m_strPUPILDIAMETER1_XML;
                public string m_strPUPILDIAMETER1_RIGHT;
                public string m_strPUPILDIAMETER2_VCHR;//瞳孔直径2
                public string m_strPUPILDIAMETER2_XML;
                public string m_strPUPILDIAMETER2_RIGHT;
                /// <summary>
                /// Pupillary light reflex, again as two separate triples numbered 1 and 2.
                /// </summary>
                public string m_strPUPILLIGHT1_VCHR;//瞳孔对光反射1
                public string m_strPUPILLIGHT1_XML;
                public string m_strPUPILLIGHT1_RIGHT;
                public string m_strPUPILLIGHT2_VCHR;//瞳孔对光反射2
                public string m_strPUPILLIGHT2_XML;
                public string m_strPUPILLIGHT2_RIGHT;
                /// <summary>
                /// Temperature follows the same value/XML/right layout as the commented items
                /// around it.
                /// </summary>
                public string m_strTEMPERATURE_VCHR;
                public string m_strTEMPERATURE_XML;
                public string m_strTEMPERATURE_RIGHT;
                /// <summary>
                /// Pulse as text, so no numeric range is checked here.
                /// </summary>
                public string m_strPULSE_VCHR;//脉搏
                public string m_strPULSE_XML;
                public string m_strPULSE_RIGHT;
                public string m_strBREATHING_VCHR;//呼吸
                public string m_strBREATHING_XML;
                public string m_strBREATHING_RIGHT;
                /// <summary>
                /// Blood pressure is a single string, not split into systolic and diastolic as in
                /// clsPartogram_VO.
                /// </summary>
                public string m_strBLOODPRESS_VCHR;//血压
                public string m_strBLOODPRESS_XML;
                public string m_strBLOODPRESS_RIGHT;
                /// <summary>
                /// Oxygen saturation as text in the same triple layout.
                /// </summary>
                public string m_strBLOODOXYGEN_VCHR;//血氧饱和度
                public string m_strBLOODOXYGEN_XML;
                public string m_strBLOODOXYGEN_RIGHT;
                /// <summary>
                /// Six numbered catheter slots each carry value, XML and right strings; the class
                /// itself gives the slots no names.
                /// </summary>
                public string m_strCATHETER1_VCHR;//大便
                public string m_strCATHETER1_XML;
                public string m_strCATHETER1_RIGHT;
                public string m_strCATHETER2_VCHR;//拉管左胸
                public string m_strCATHETER2_XML;
                public string m_strCATHETER2_RIGHT;
                public string m_strCATHETER3_VCHR;//拔管右胸
                public string m_strCATHETER3_XML;
                public string m_strCATHETER3_RIGHT;
                public string m_strCATHETER4_VCHR;//C管左胸
                public string m_strCATHETER4_XML;
                public string m_strCATHETER4_RIGHT;
                public string m_strCATHETER5_VCHR;//C管左腹
                public string m_strCATHETER5_XML;
                public string m_strCATHETER5_RIGHT;
                public string m_strCATHETER6_VCHR;//C管左颈
                public string m_strCATHETER6_XML;
                public string m_strCATHETER6_RIGHT;
                /// <summary>
                /// Custom slots add a _NAME string to the usual triple, so the label shown for the
                /// slot travels with its value.
                /// </summary>
                public string m_strCUSTOM1_VCHR;//T管
                public string m_strCUSTOM1_XML;
                public string m_strCUSTOM1_RIGHT;
                /// <summary>
                /// Label for custom slot 1, null until assigned like the other strings of this
                /// class.
                /// </summary>
                public string m_strCUSTOM1_NAME;
                public string m_strCUSTOM2_VCHR;//末档气压左
                public string m_strCUSTOM2_XML;
                public string m_strCUSTOM2_RIGHT;
                /// <summary>
                /// Label for custom slot 2, set independently of its value.
                /// </summary>
                public string m_strCUSTOM2_NAME;
                /// <summary>
                /// Special medication as value, XML and right strings.
                /// </summary>
                public string m_strSPECIAL_VCHR;//特殊用药
                public string m_strSPECIAL_XML;
                public string m_strSPECIAL_RIGHT;
                /// <summary>
                /// Intake and output are the only strings in this class initialised to
                /// string.Empty, so they are never null on a fresh instance. They have a _RIGHT
                /// companion but no XML form.
                /// </summary>
                public string m_strINTAKE = string.Empty;//入量
                public string m_strOUTPUT = string.Empty;//出量
                public string m_strINTAKE_RIGHT = string.Empty;
                public string m_strOUTPUT_RIGHT = string.Empty;
                /// <summary>
                /// Education items array, null until assigned; consumers should check for null
                /// before iterating.
                /// </summary>
                public clsNurseRecordEductionInfo[] m_objEductionArr;//生命体征宣教项目数组
                /// <summary>
                /// Special-medication detail array, also null until assigned.
                /// </summary>
                public clsNurseRecordInpectInfo[] m_objInpectArr;//生命体征特殊用药数组
            }
            /// <summary>
            /// 胸外科生命体征数据结构
            /// </summary>
            [Serializable]
            public class clsThoracicSurgeons_DataInfo : clsTransDataInfo
            {
                /// <summary>
                /// Two arrays of the same record type. This class does not define how
                /// m_objRecordArr and m_objDetailArr divide the records, and both are null until
                /// assigned.
                /// </summary>
                public clsThoracicSurgeons_VO[] m_objRecordArr;
                /// <summary>
                /// Stored by reference with no sorting, unlike the partogram arrays later in this
                /// file.
                /// </summary>
                public clsThoracicSurgeons_VO[] m_objDetailArr;
            }
            /// <summary>
            /// 胸外科生命体征打印信息结构
            /// </summary>
            [Serializable]
            public class clsPrintInfo_ThoracicSurgeons //打印除数据库实体外的其它打印信息
            {
                //病人信息
                public String m_StrRegisterId;        //【字段】挂号流水号    
                /// <summary>
                /// Same patient header layout as clsPrintInfo_BreathNurseRecord; strings here are
                /// likewise null until assigned.
                /// </summary>
                public string m_strInPatentID;        //【字段】住院流水号
                public string m_strPatientName;       //【字段】姓名
                public string m_strSex;               //【字段】性别
                /// <summary>
                /// Age as text, not derived from m_dtmBirthDate.
                /// </summary>
                public string m_strAge;               //【字段】年龄
                public string m_strBedName;           //【字段】床号
                public string m_strDeptName;          //【字段】病区名称
                public string m_strAreaName;          //【字段】病区名称
                /// <summary>
                /// An unset admission time reads as DateTime.MinValue.
                /// </summary>
                public DateTime m_dtmInPatientDate;   //【字段】入院时间
                public DateTime m_dtmOpenDate;        //【字段】开单时间  
                /// <summary>
                /// Birth date, DateTime.MinValue when not filled.
                /// </summary>
                public DateTime m_dtmBirthDate;       //【字段】出生年月

                #region //暂时为公卫做的扩展
                /// <summary>
                /// HIS inpatient number, independent of m_strInPatentID.
                /// </summary>
                public string m_strHISInPatientID;     //[字段]HIS住院号码
                public DateTime m_dtmHISInPatientDate; //[字段]HIS住院日期 
                #endregion
                //传染标识信息数组
                public clsTransDataInfo[] m_objTransDataArr;

                /// <summary>
                /// Can be null. Its length is not tied by this class to m_blnIsFirstPrintArr or
                /// m_objPrintDataArr.
                /// </summary>
                public DateTime[] m_dtmFirstPrintDateArr;//需要打印的文档版本首次打印日期数组，如果没有数据，本属性将返回空
                /// <summary>
                /// First-print flags; null until assigned, and no pairing with the date array is
                /// enforced.
                /// </summary>
                public bool[] m_blnIsFirstPrintArr;//需要打印的文档版本是否首次打印数组

                /// <summary>
                /// Each entry is a clsThoracicSurgeons_DataInfo carrying its own two vital-sign
                /// record arrays, so printing walks two levels of arrays.
                /// </summary>
                public clsThoracicSurgeons_DataInfo[] m_objPrintDataArr;//需要打印的数据明细
            }
            #endregion
            #region 模板维护内容值对象
            /// <summary>
            /// 简要描述：模板维护内容值对象
            /// 创建时间：2020-04-26 16:08:02
            /// </summary>
            [System.Serializable]
            public class clsTemplatesetContentValue
            {
                /// <summary>
                /// The four strings of a template row all start as string.Empty, so an unfilled row
                /// serializes as empty strings rather than null.
                /// </summary>
                public string m_strControl_ID = string.Empty;//控件ID
                /// <summary>
                /// Template name as text; nothing here enforces uniqueness across rows.
                /// </summary>
                public string m_strTemplate_Name = string.Empty;//模板名称
                /// <summary>
                /// Template content as plain text; no XML form is kept for it.
                /// </summary>
                public string m_strContent = string.Empty;//内容
                public string m_strControl_Desc = string.Empty;//内容
                
            }
            #endregion

            #region 手术记录单
            /// <summary>
            /// Print info for an operation record. It uses a single first-print flag and date
            /// instead of per-version arrays, plus the patient header and one
            /// clsEMR_OperationRecord_GX record.
            /// </summary>
            [Serializable]
            public class clsPrintInfo_EMR_OperationRecord_GX
            {
                /// <summary>
                /// A single bool rather than an array, so one instance describes one document
                /// version.
                /// </summary>
                public bool m_blnIsFirstPrint;              //需要打印的文档版本是否首次打印
                /// <summary>
                /// As a DateTime field this cannot hold null; when there is no data it reads as
                /// DateTime.MinValue.
                /// </summary>
                public DateTime m_dtmFirstPrintDate;        //需要打印的文档版本首次打印日期，如果没有数据，本属性将返回空

                //病人信息
                public string m_strRegisterID = string.Empty;
                /// <summary>
                /// Only m_strRegisterID in this class starts as string.Empty; this and the other
                /// strings start null.
                /// </summary>
                public string m_strInPatentID;        //【字段】住院流水号
                public string m_strPatientName;       //【字段】姓名
                public string m_strSex;               //【字段】性别
                /// <summary>
                /// Age as text, with no birth date field in this class to derive it from.
                /// </summary>
                public string m_strAge;               //【字段】年龄
                public string m_strBedName;           //【字段】床号
                public string m_strDeptName;          //【字段】病区名称
                public string m_strAreaName;          //【字段】病区名称
                /// <summary>
                /// Admission time; DateTime.MinValue when never set.
                /// </summary>
                public DateTime m_dtmInPatientDate;   //【字段】入院时间
                /// <summary>
                /// Create date, which plays the part that m_dtmOpenDate plays in the other print
                /// classes.
                /// </summary>
                public DateTime m_dtmCreateDate;        //【字段】开单时间  

                #region //暂时为公卫做的扩展
                /// <summary>
                /// HIS inpatient number kept apart from m_strInPatentID.
                /// </summary>
                public string m_strHISInPatientID;     //[字段]HIS住院号码
                /// <summary>
                /// HIS admission date, DateTime.MinValue when never set.
                /// </summary>
                public DateTime m_dtmHISInDate; //[字段]HIS住院日期 
                #endregion

                /// <summary>
                /// Single record reference, null until set; printing code must check it before
                /// reading its content.
                /// </summary>
                public clsEMR_OperationRecord_GX m_objRecordContent;  //手术记录值对象
            }
            #endregion
            #region 宫腔填塞纱布卷打印值对象
            /// <summary>
            /// 简要描述：宫腔填塞纱布卷打印值对象
            /// 创建日期：2019年3月20日15:23:16
            /// </summary>
            [System.Serializable]
            public class clsPrintInfo_babyTakecare_gy //打印除数据库实体外的其它打印信息
            {
                //病人信息
                public string m_strInPatentID;        //【字段】住院流水号
                /// <summary>
                /// This print class has no registration ID or birth date field, unlike the thoracic
                /// print classes; its strings are otherwise null until set in the same way.
                /// </summary>
                public string m_strPatientName;       //【字段】姓名
                public string m_strSex;               //【字段】性别
                public string m_strAge;               //【字段】年龄
                /// <summary>
                /// Bed name text, as in the other print headers.
                /// </summary>
                public string m_strBedName;           //【字段】床号
                public string m_strDeptName;          //【字段】病区名称
                public string m_strAreaName;          //【字段】病区名称
                /// <summary>
                /// Admission time; DateTime.MinValue when unset.
                /// </summary>
                public DateTime m_dtmInPatientDate;   //【字段】入院时间
                /// <summary>
                /// Open time; DateTime.MinValue when unset.
                /// </summary>
                public DateTime m_dtmOpenDate;        //【字段】开单时间  

                #region //暂时为公卫做的扩展
                /// <summary>
                /// HIS inpatient number, independent of m_strInPatentID.
                /// </summary>
                public string m_strHISInPatientID;     //[字段]HIS住院号码
                public DateTime m_dtmHISInPatientDate; //[字段]HIS住院日期 
                #endregion
                //传染标识信息数组
                public clsTransDataInfo[] m_objTransDataArr;

                /// <summary>
                /// Nullable array of first-print dates, with no length link to the other two arrays
                /// enforced here.
                /// </summary>
                public DateTime[] m_dtmFirstPrintDateArr;//需要打印的文档版本首次打印日期数组，如果没有数据，本属性将返回空
                /// <summary>
                /// First-print flags array, null until assigned.
                /// </summary>
                public bool[] m_blnIsFirstPrintArr;//需要打印的文档版本是否首次打印数组

                /// <summary>
                /// Detail records to print, stored by reference with no ordering applied.
                /// </summary>
                public clsBabyTakecareDataInfo_gy[] m_objPrintDataArr;//需要打印的数据明细
            }
            #endregion
            #region 分娩图
            #region 分娩图主表值对象
            /// <summary>
            /// Partogram main record: status, confirm flag, creator and modifier IDs with times,
            /// first-print date, signers, and text/XML pairs for the childbearing method, stage
            /// charts and attendant. Date fields default to DateTime.MinValue as the unset value.
            /// </summary>
            [System.Serializable]
            public class clsPartogramMain_VO
            {
                /// <summary>
                /// 住院标识
                /// </summary>
                public string m_strREGISTERID_CHR = string.Empty;
                /// <summary>
                /// 状态
                /// </summary>
                public int m_intSTATUS_INT;
                /// <summary>
                /// 确认
                /// </summary>
                public int m_intIFCONFIRM_INT;
                /// <summary>
                /// 记录者ID
                /// </summary>
                public string m_strCREATEUSERID_CHR = string.Empty;
                /// <summary>
                /// 记录时间
                /// </summary>
                public DateTime m_dtmCREATEDATE_DAT = DateTime.MinValue;
                /// <summary>
                /// 修改者ID
                /// </summary>
                public string m_strRECORDUSERID_VCHR = string.Empty;
                /// <summary>
                /// 修改时间
                /// </summary>
                public DateTime m_dtmRECORDDATE_DAT = DateTime.MinValue;
                /// <summary>
                /// 首次打印日期
                /// </summary>
                public DateTime m_dtmFIRSTPRINTDATE_DAT = DateTime.MinValue;
                /// <summary>
                /// 修改日期
                /// </summary>
                public DateTime m_dtmDEACTIVEDDATE_DAT = DateTime.MinValue;
                /// <summary>
                /// 修改者ID
                /// </summary>
                public string m_strDEACTIVEDOPERATORID_CHR = string.Empty;
                /// <summary>
                /// 标记状态
                /// </summary>
                public int m_intMarkStatus;
                /// <summary>
                /// 用于获取内容关联签名
                /// </summary>
                public clsEmrSigns_VO[] objSignerArr;
                // add V3.9.4.01 记录产活数据
                public string m_strCHILDBEARINGWAY_VCHR = string.Empty; //分娩方式
                /// <summary>
                /// XML form of the childbearing method. Nothing links it to the text field above,
                /// so both are updated by the caller.
                /// </summary>
                public string m_strCHILDBEARINGWAY_XML_VCHR = string.Empty;
                /// <summary>
                /// The first, second and third stage charts and the whole-course chart each get a
                /// text string and an XML string.
                /// </summary>
                public string m_strFIRSTPARTOGRAM_VCHR = string.Empty; //1产程分娩图
                public string m_strFIRSTPARTOGRAM_XML_VCHR = string.Empty; 
                /// <summary>
                /// Second-stage chart text, paired with its XML string on the next line.
                /// </summary>
                public string m_strSECONDPARTOGRAM_VCHR = string.Empty; //2产程分娩图
                public string m_strSECONDPARTOGRAM_XML_VCHR = string.Empty;
                /// <summary>
                /// Third-stage chart text and its XML companion follow the same pairing.
                /// </summary>
                public string m_strTHIRDPARTOGRAM_VCHR = string.Empty; //3产程分娩图
                public string m_strTHIRDPARTOGRAM_XML_VCHR = string.Empty;
                /// <summary>
                /// Whole-course chart text, paired with m_strALLPARTOGRAM_XML_VCHR.
                /// </summary>
                public string m_strALLPARTOGRAM_VCHR = string.Empty; //全程分娩图
                public string m_strALLPARTOGRAM_XML_VCHR = string.Empty;
                /// <summary>
                /// Attendant as text plus XML; clsPartogramContent_VO carries a matching _R string
                /// for it.
                /// </summary>
                public string m_strAIDUSER_VCHR = string.Empty; //接生人
                public string m_strAIDUSER_XML_VCHR = string.Empty;
            }
            #endregion
            #region 分娩图内容值对象
            /// <summary>
            /// Partogram content: pregnancy and delivery facts such as last menses, expected date,
            /// membrane rupture, birth time, weight, height, sex, gravidity and parity. It also
            /// holds _R strings matching the main record's items.
            /// </summary>
            [System.Serializable]
            public class clsPartogramContent_VO
            {
                /// <summary>
                /// 住院标识
                /// </summary>
                public string m_strREGISTERID_CHR = string.Empty;
                /// <summary>
                /// 状态
                /// </summary>
                public int m_intSTATUS_INT;
                /// <summary>
                /// Create and modify dates default to DateTime.MinValue until the record is saved
                /// or loaded.
                /// </summary>
                public DateTime m_dtmCREATEDATE_DAT = DateTime.MinValue;
                public DateTime m_dtmMODIFYDATE_DAT = DateTime.MinValue;
                /// <summary>
                /// Modifier ID, empty on a fresh instance.
                /// </summary>
                public string m_strMODIFYUSERID_CHR = string.Empty;
                /// <summary>
                /// 末次月经
                /// </summary>
                public DateTime m_dtmLASTMENSES_DAT = DateTime.MinValue;
                /// <summary>
                /// 预产期
                /// </summary>
                public DateTime m_dtmEDC_DAT = DateTime.MinValue;
                /// <summary>
                /// 破膜时间
                /// </summary>
                public DateTime m_dtmBREAKTIME_DAT = DateTime.MinValue;
                /// <summary>
                /// 分娩时间
                /// </summary>
                public DateTime m_dtmGIVEBIRTHTIME_DAT = DateTime.MinValue;
                /// <summary>
                /// 体重
                /// </summary>
                public int m_intWEIGHT_INT;
                /// <summary>
                /// 身高
                /// </summary>
                public int m_intHEIGHT_INT;
                /// <summary>
                /// 性别
                /// </summary>
                public string m_strSEX_VCHR = string.Empty;
                /// <summary>
                /// 孕次
                /// </summary>
                public int m_intGRAVIDITYCOUNT_INT;
                /// <summary>
                /// 产次
                /// </summary>
                public int m_intBORNCOUNT_INT;
                // add V3.9.4.01 记录产活数据
                public string m_strCHILDBEARINGWAY_R_VCHR = string.Empty; //分娩方式
                /// <summary>
                /// These _R strings correspond to the text/XML pairs in clsPartogramMain_VO. This
                /// class holds no XML forms for them, so the main record and this one must be
                /// filled together.
                /// </summary>
                public string m_strFIRSTPARTOGRAM_R_VCHR = string.Empty; //1产程分娩图
                public string m_strSECONDPARTOGRAM_R_VCHR = string.Empty; //2产程分娩图
                public string m_strTHIRDPARTOGRAM_R_VCHR = string.Empty; //3产程分娩图
                public string m_strALLPARTOGRAM_R_VCHR = string.Empty; //全程分娩图
                /// <summary>
                /// Attendant _R string, matching m_strAIDUSER_VCHR in the main record.
                /// </summary>
                public string m_strAIDUSER_R_VCHR = string.Empty; //接生人
            }
            #endregion
            /// <summary>
            /// 医嘱信息
            /// </summary>
            [System.Serializable]
            public class clsMedAdviceOutLine
            {
                /// <summary>
                /// No
                /// </summary>
                public string m_strMedRowID = string.Empty;
                /// <summary>
                /// 药品外观、医嘱类型
                /// </summary>
                public string m_strTypeFlag = string.Empty;
                /// <summary>
                /// 医嘱项目
                /// </summary>
                public string m_strMedName = string.Empty;
                /// <summary>
                /// 药理编码
                /// </summary>
                public string m_strMedCode = string.Empty;
                /// <summary>
                /// 开始时间
                /// </summary>
                public string m_strStartTime = string.Empty;
                /// <summary>
                /// 停止时间
                /// </summary>
                public string m_strStopTime = string.Empty;
                /// <summary>
                /// 药量
                /// </summary>
                public string m_strDoseQty = string.Empty;
                /// <summary>
                /// 药量单位
                /// </summary>
                public string m_strDoseQtyUnit = string.Empty;
                /// <summary>
                /// 频次
                /// </summary>
                public string m_strFreqFluidCode = string.Empty;
                /// <summary>
                /// 用法
                /// </summary>
                public string m_strRateTypeCode = string.Empty;
                /// <summary>
                /// 备注
                /// </summary>
                public string m_strNote = string.Empty;
                /// <summary>
                /// 医嘱执行时间
                /// </summary>
                public string m_strExecuteTime = string.Empty;
            }
            /// <summary>
            /// 检验检查信息
            /// </summary>
            [System.Serializable]
            public class clsAssayOutLine
            {
                /// <summary>
                /// No
                /// </summary>
                public string m_strAssayID = string.Empty;
                /// <summary>
                /// 项目
                /// </summary>
                public string m_strProjectCategory = string.Empty;
                /// <summary>
                /// 检验检查项目
                /// </summary>
                public string m_strAssayName = string.Empty;
                /// <summary>
                /// 项目代码
                /// </summary>
                public string m_strAssayCode = string.Empty;
                /// <summary>
                /// 开始时间
                /// </summary>
                public string m_strStartTime = string.Empty;
                /// <summary>
                /// 结束时间
                /// </summary>
                public string m_strEndTime = string.Empty;
                /// <summary>
                /// 检验检查属性
                /// </summary>
                public string m_strInspectionProperty = string.Empty;
                /// <summary>
                /// 程序字串
                /// </summary>
                public string m_strStrXML = string.Empty;
                /// <summary>
                /// 备注
                /// </summary>
                public string m_strNote = string.Empty;
                /// <summary>
                /// 检验检查出结果时间
                /// </summary>
                public string m_strAssayTime_Result = string.Empty;
            }
            #region 分娩图内容
            /// <summary>
            /// One partogram curve section with identification, audit fields, process text, blood
            /// pressure, contractions, fetal rhythm, signers and a point array that is sorted on
            /// assignment. Its IComparable ordering by m_intPARTOGRAM_INT lets clsPartogramAll_VO
            /// sort sections.
            /// </summary>
            [System.Serializable]
            public class clsPartogram_VO : IComparable
            {
                /// <summary>
                /// 住院号码
                /// </summary>
                public string m_strREGISTERID_CHR = string.Empty;
                /// <summary>
                /// 状态
                /// </summary>
                public int m_intSTATUS_INT;
                /// <summary>
                /// 创建者ID
                /// </summary>
                public string m_strCREATEUSERID_CHR = string.Empty;
                /// <summary>
                /// Create and modify dates start at DateTime.MinValue; they are not the sort key
                /// for sections.
                /// </summary>
                public DateTime m_dtmCREATEDATE_DAT = DateTime.MinValue;
                public DateTime m_dtmMODIFYDATE_DAT = DateTime.MinValue;
                /// <summary>
                /// Modifier ID; the readable name is kept separately in m_strMODIFYUSERNAME_VCHR.
                /// </summary>
                public string m_strMODIFYUSERID_CHR = string.Empty;
                /// <summary>
                /// 编辑人姓名
                /// </summary>
                public string m_strMODIFYUSERNAME_VCHR = string.Empty;
                /// <summary>
                /// Check date, DateTime.MinValue until set.
                /// </summary>
                public DateTime m_dtmCHECKDATE_DAT = DateTime.MinValue;
                /// <summary>
                /// 分娩图内容
                /// </summary>
                public int m_intPARTOGRAM_INT;
                /// <summary>
                /// 过程
                /// </summary>
                public string m_strPROCESS_VCHR = string.Empty;
                /// <summary>
                /// 过程
                /// </summary>
                public string m_strPROCESS_R_VCHR = string.Empty;
                /// <summary>
                /// 过程XML
                /// </summary>
                public string m_strPROCESS_XML_VCHR = string.Empty;
                /// <summary>
                /// 收缩压
                /// </summary>
                public int m_intSYSTOLICPRESSURE_INT;
                /// <summary>
                /// 舒张压
                /// </summary>
                public int m_intDIASTOLICPRESSURE_INT;
                /// <summary>
                /// 宫缩
                /// </summary>
                public int m_intUTERINECONTRACTION_INT;
                /// <summary>
                /// 宫缩/10min
                /// </summary>
                public int m_intUTERINECONTRACTIONMIN_INT;
               /// <summary>
                /// 胎心节律
                /// </summary>
                public int m_intFETALRHYTHM_INT;
                /// <summary>
                /// Deactivation date, DateTime.MinValue until set, paired with the operator ID and
                /// name below.
                /// </summary>
                public DateTime m_dtmDEACTIVEDDATE_DAT = DateTime.MinValue;
                /// <summary>
                /// 修改ID
                /// </summary>
                public string m_strDEACTIVEDOPERATORID_CHR = string.Empty;
                /// <summary>
                /// 修改者姓名
                /// </summary>
                public string m_strDEACTIVEDOPERATORNAME_VCHR = string.Empty;
                /// <summary>
                /// 标记状态，1普通内容，2值夜班内容，3葡萄糖溶解，4休息
                /// </summary>
                public int m_intMarkStatus;
                /// <summary>
                /// 用于获取内容关联签名
                /// </summary>
                public clsEmrSigns_VO[] objSignerArr;
                /// <summary>
                /// Backing array for m_ObjPointArr. Writes should go through the property so the
                /// sort runs. Assigning this field directly, or restoring it through field-based
                /// binary serialization, which does not call the setter, leaves the order as
                /// stored.
                /// </summary>
                private clsPartogram_Point[] m_objPointArr;
                /// <summary>
                /// 分娩图明细，赋值时按修改时间排序
                /// </summary>
                public clsPartogram_Point[] m_ObjPointArr
                {
                    // The setter always stores the incoming reference first, so a null or empty
                    // value is kept exactly as passed.
                    set
                    {
                        this.m_objPointArr = value;
                        // On null it returns at once, and the getter then yields null rather than
                        // an empty array.
                        if (m_objPointArr == null) return;
                        // A zero-length array skips sorting and stays the caller's own array
                        // instance.
                        if (m_objPointArr.Length > 0)
                        {
                            // The elements are copied into an ArrayList sized to the input, and
                            // sorting happens on that copy, so the caller's array keeps its
                            // original order.
                            ArrayList objTemp = new ArrayList(m_objPointArr.Length);
                            objTemp.AddRange(m_objPointArr);
                            // ArrayList.Sort calls each point's CompareTo, which orders by
                            // m_dtmMODIFYDATE_DAT ascending. For example, modify times 10:05,
                            // 09:30 and 09:45 come out as 09:30, 09:45, 10:05. The sort is not
                            // stable, so points with equal modify times may change relative order.
                            objTemp.Sort();

                            // ToArray builds a new typed array and the field now refers to it, so
                            // after a non-empty assignment the getter returns a different array
                            // from the one passed in.
                            m_objPointArr = (clsPartogram_Point[])objTemp.ToArray(typeof(clsPartogram_Point));
                        }
                    }
                    get
                    {
                        // Returns the stored array itself, not a copy. Reordering or replacing its
                        // elements from outside bypasses the sort done in the setter.
                        return m_objPointArr;
                    }
                }
                /// <summary>
                /// Orders sections by m_intPARTOGRAM_INT ascending; clsPartogramAll_VO's setter
                /// depends on this. For example, sections numbered 3, 1 and 2 sort to 1, 2, 3.
                /// </summary>
                public int CompareTo(object obj)
                {
                    // The cast throws InvalidCastException if obj is another type. If obj is null,
                    // reading its field on the next line throws NullReferenceException.
                    clsPartogram_VO objTemp = (clsPartogram_VO)obj;

                    // int.CompareTo gives negative, zero or positive without subtracting, so
                    // extreme values cannot overflow the comparison.
                    return this.m_intPARTOGRAM_INT.CompareTo(objTemp.m_intPARTOGRAM_INT);
                }
            }
            #endregion
            #region 分娩图明细
            /// <summary>
            /// A single plotted partogram point: owner IDs, the section index it belongs to, point
            /// type and ID, time offset, value, audit fields, endpoint type and interval. CompareTo
            /// orders points by modify time.
            /// </summary>
            [System.Serializable]
            public class clsPartogram_Point : IComparable
            {
                /// <summary>
                /// 住院标识
                /// </summary>
                public string m_strREGISTERID_CHR = string.Empty;
                /// <summary>
                /// 状态
                /// </summary>
                public int m_intSTATUS_INT;
                /// <summary>
                /// 分娩图内容索引
                /// </summary>
                public int m_intPARTOGRAM_INT;
                /// <summary>
                /// 端点类型
                /// </summary>
                public int m_intPointType_INT;
                /// <summary>
                /// 端点ID
                /// </summary>
                public int m_intPointID_INT;
                /// <summary>
                /// Create date defaults to DateTime.MinValue and is not used for ordering.
                /// </summary>
                public DateTime m_dtmCREATEDATE_DAT = DateTime.MinValue;
                /// <summary>
                /// 端点时间偏移
                /// </summary>
                public int m_intPointMin_INT;
                /// <summary>
                /// 端点值
                /// </summary>
                public float m_fltPointValue_INT;
                /// <summary>
                /// Check date, DateTime.MinValue until set.
                /// </summary>
                public DateTime m_dtmCheckDate = DateTime.MinValue;
                /// <summary>
                /// Modify date is the sort key used by CompareTo, so it decides the order of points
                /// in clsPartogram_VO.m_ObjPointArr. Changing it after assignment does not re-sort
                /// an array already stored.
                /// </summary>
                public DateTime m_dtmMODIFYDATE_DAT = DateTime.MinValue;
                /// <summary>
                /// Modifier ID; the display name is held separately in m_strMODIFYUSERNAME_VCHR.
                /// </summary>
                public string m_strMODIFYUSERID_CHR = string.Empty;
                /// <summary>
                /// 编辑人姓名
                /// </summary>
                public string m_strMODIFYUSERNAME_VCHR = string.Empty;
                /// <summary>
                /// Deactivation date, DateTime.MinValue until set.
                /// </summary>
                public DateTime m_dtmDEACTIVEDDATE_DAT = DateTime.MinValue;
                /// <summary>
                /// 修改ID
                /// </summary>
                public string m_strDEACTIVEDOPERATORID_CHR = string.Empty;
                /// <summary>
                /// 修改者姓名
                /// </summary>
                public string m_strDEACTIVEDOPERATORNAME_VCHR = string.Empty;
                /// <summary>
                /// 端点类型，-1 为当前时刻
                /// </summary>
                public int m_intEndpoint = -1;
                /// <summary>
                /// 产程图中间隔
                /// </summary>
                public int m_intChildbearingPoint;

                /// <summary>
                /// Ascending by m_dtmMODIFYDATE_DAT. DateTime.CompareTo compares ticks, so two
                /// points with the same time return 0.
                /// </summary>
                public int CompareTo(object obj)
                {
                    // Same cast behaviour as clsPartogram_VO.CompareTo: another type throws
                    // InvalidCastException, and null fails when its field is read.
                    clsPartogram_Point objTemp = (clsPartogram_Point)obj;

                    return this.m_dtmMODIFYDATE_DAT.CompareTo(objTemp.m_dtmMODIFYDATE_DAT);
                }

                /// <summary>
                /// Field-by-field copy into a new point, m_intChildbearingPoint included. Every
                /// copied field is a value type or a string, so the clone shares no mutable state
                /// with the source.
                /// </summary>
                public clsPartogram_Point m_objClone()
                {
                    // The new point first gets its field initialisers, including m_intEndpoint =
                    // -1 and string.Empty strings, before the assignments below overwrite them.
                    clsPartogram_Point objPoint = new clsPartogram_Point();

                    objPoint.m_dtmCheckDate = this.m_dtmCheckDate;
                    objPoint.m_dtmCREATEDATE_DAT = this.m_dtmCREATEDATE_DAT;
                    objPoint.m_dtmDEACTIVEDDATE_DAT = this.m_dtmDEACTIVEDDATE_DAT;
                    objPoint.m_dtmMODIFYDATE_DAT = this.m_dtmMODIFYDATE_DAT;
                    // Copied as a float, so the value keeps its fractional part.
                    objPoint.m_fltPointValue_INT = this.m_fltPointValue_INT;
                    // The section index is copied, so the clone still belongs to the same section
                    // as the source.
                    objPoint.m_intPARTOGRAM_INT = this.m_intPARTOGRAM_INT;
                    objPoint.m_intPointID_INT = this.m_intPointID_INT;
                    objPoint.m_intPointMin_INT = this.m_intPointMin_INT;
                    objPoint.m_intPointType_INT = this.m_intPointType_INT;
                    objPoint.m_intSTATUS_INT = this.m_intSTATUS_INT;
                    objPoint.m_strDEACTIVEDOPERATORID_CHR = this.m_strDEACTIVEDOPERATORID_CHR;
                    objPoint.m_strDEACTIVEDOPERATORNAME_VCHR = this.m_strDEACTIVEDOPERATORNAME_VCHR;
                    objPoint.m_strMODIFYUSERID_CHR = this.m_strMODIFYUSERID_CHR;
                    objPoint.m_strMODIFYUSERNAME_VCHR = this.m_strMODIFYUSERNAME_VCHR;
                    objPoint.m_strREGISTERID_CHR = this.m_strREGISTERID_CHR;
                    // Without this line the clone would keep the initial -1 instead of the
                    // source's endpoint type.
                    objPoint.m_intEndpoint = this.m_intEndpoint;
                    // The interval field is copied too, so the clone plots at the same place as
                    // the source.
                    objPoint.m_intChildbearingPoint = this.m_intChildbearingPoint;

                    // The clone is independent of the source point, so edits to it leave the
                    // original unchanged.
                    return objPoint;
                }
            }
            #endregion
            /// <summary>
            /// 值对象，切片值对象
            /// </summary>
            [System.Serializable]
            public class clsPartogramAll_VO
            {
                /// <summary>
                /// Main and content records are held by reference with no initialisers, so both are
                /// null until set.
                /// </summary>
                public clsPartogramMain_VO m_objPartogramMain;
                public clsPartogramContent_VO m_objPartogramContent;
                /// <summary>
                /// Backing array for m_ObjPartogramArr. Like the point array, writing it directly
                /// or restoring it by field-based serialization skips the sort.
                /// </summary>
                private clsPartogram_VO[] m_objPartogram;
                public clsPartogram_VO[] m_ObjPartogramArr
                {
                    set
                    {
                        // The incoming reference is stored first, so null and empty arrays are
                        // kept as passed.
                        this.m_objPartogram = value;
                        // On null the setter returns at once; the getter then returns null.
                        if (m_objPartogram == null) return;
                        // An empty array is left unsorted and remains the caller's own instance.
                        if (m_objPartogram.Length > 0)
                        {
                            // The ArrayList copy isolates the caller's array from the reordering
                            // below.
                            ArrayList objTemp = new ArrayList(m_objPartogram.Length);
                            objTemp.AddRange(m_objPartogram);
                            // Sorts sections by m_intPARTOGRAM_INT through
                            // clsPartogram_VO.CompareTo. Each section's own points were already
                            // sorted when its m_ObjPointArr was assigned.
                            objTemp.Sort();

                            // The field now points at a new typed array built from the sorted
                            // list, not at the caller's array.
                            m_objPartogram = (clsPartogram_VO[])objTemp.ToArray(typeof(clsPartogram_VO));

                        }

                    }
                    get
                    {
                        // Returns the stored array without copying, so changes made through it
                        // bypass the sort.
                        return m_objPartogram;
                    }
                }

                /// <summary>
                /// First-save date starts at the fixed value constructed here, not
                /// DateTime.MinValue as other dates in this file do. Code testing for MinValue
                /// would therefore not treat an unset instance as empty.
                /// </summary>
                public DateTime m_dtmFirstSave = new DateTime(1900, 1, 1);
            }
            #endregion

            #region 特殊情况分析表
            /// <summary>
            /// One row of a nursing-document check sheet: item ID, name, full mark, mark and
            /// reason. Marks are strings, so any comparison or total needs parsing.
            /// </summary>
            [System.Serializable]
            public class clsNurseFileEvaluation_VO
            {
                /// <summary>
                /// 护理文书检查表ID
                /// </summary>
                public string m_strITEMID = string.Empty;
                /// <summary>
                /// 护理文书检查表名称
                /// </summary>
                public string m_strITEMNAME = string.Empty;
                /// <summary>
                /// 满分分数
                /// </summary>
                public string m_strMAXMARK = string.Empty;
                /// <summary>
                /// 分数
                /// </summary>
                public string m_strMARK = string.Empty;
                /// <summary>
                /// 原因
                /// </summary>
                public string m_strREASON = string.Empty;
            }
            /// <summary>
            /// Groups check rows with a total stored as text in m_strSUMMARK. Nothing here computes
            /// that sum from m_objContentArr, so whoever fills the rows must keep it in step.
            /// </summary>
            [System.Serializable]
            public class clsNurseFileEvaluation_Arr : clsTrackRecordContent
            {
                /// <summary>
                /// 内容数组
                /// </summary>
                public clsNurseFileEvaluation_VO[] m_objContentArr;
                /// <summary>
                /// 总分
                /// </summary>
                public string m_strSUMMARK = string.Empty;
            }
            #endregion
            #region 微量血糖测定记录单值对象
            /// <summary>
            /// 微量血糖测定记录单值对象
            /// </summary>
            [System.Serializable]
            public class clsMiniBloodSugarChkValue
            {
                /// <summary>
                /// Status has no initialiser and defaults to 0.
                /// </summary>
                public int m_intStatus;//!状态
                /// <summary>
                /// Inpatient serial number, empty on a fresh instance.
                /// </summary>
                public string m_strInPatientID = string.Empty;//!住院流水号
                public DateTime m_dtmInPatientDate = DateTime.MinValue;//!入院时间
                public DateTime m_dtmOpenDate = DateTime.MinValue;//!开单时间
                /// <summary>
                /// Created and deactivated dates default to DateTime.MinValue until set.
                /// </summary>
                public DateTime m_dtmCreatedDate = DateTime.MinValue;//!首次修改日期
                public string m_strCreateUserID = string.Empty;//!创建人
                /// <summary>
                /// Last modifier ID, empty until set.
                /// </summary>
                public string m_strDeActivedUserID = string.Empty;//!最后修改人
                public DateTime m_dtmDeActivedDate = DateTime.MinValue;//!最后修改日期
                /// <summary>
                /// The four glucose readings (breakfast, lunch, supper, bedtime) are strings. An
                /// empty string means no reading, and any numeric use needs parsing.
                /// </summary>
                public string m_strBreakfast = string.Empty;//!早餐
                public string m_strLunch = string.Empty;//!午餐
                public string m_strSupper = string.Empty;//!晚餐
                /// <summary>
                /// Bedtime reading, the last of the four text readings.
                /// </summary>
                public string m_strPreRest = string.Empty;//!睡前
            }
            #endregion

            #region 特护(危重)病人护理单值对象
            /// <summary>
            /// 简要描述：特护(危重)病人护理值对象
            /// 创建时间：2021-09-15 09:30:48
            /// </summary>
            [System.Serializable]
            public class clsIntensiveTendRecordContent_solreto : clsTrackRecordContent
            {
                /// <summary>
                /// 内 漏入
                /// </summary>
                public int m_intInD;//int类型=null 不能识别值为NULL的字段
                /// <summary>
                /// 内 渗入
                /// </summary>
                public int m_intInI;
                /// <summary>
                /// 内 留置尿量
                /// </summary>
                public int m_intOutU;
                /// <summary>
                /// 内 手术出量
                /// </summary>
                public int m_intOutS;
                /// <summary>
                /// 内 管腔引流
                /// </summary>
                public int m_intOutV;
                /// <summary>
                /// 内 自主排尿
                /// </summary>
                public int m_intOutE;

                /// <summary>
                /// 病情观察及治疗措施权限
                /// </summary>
                public string m_strRecordContent_Right = string.Empty;//string类型 没有赋值默认为空''
                /// <summary>
                /// 病情观察及治疗措施
                /// </summary>
                public string m_strRecordContent = string.Empty;
                /// <summary>
                /// 病情观察及治疗措施XML
                /// </summary>
                public string m_strRecordContentXml = string.Empty;
                /// <summary>
                /// 体温权限
                /// </summary>
                public string m_strTemperature = string.Empty;
                /// <summary>
                /// 体温权限，3yuan组合
                /// </summary>
                public string m_strTemperatureAll = string.Empty;
                /// <summary>
                /// 体温XML
                /// </summary>
                public string m_strTemperatureXML = string.Empty;
                /// <summary>
                /// 呼吸权限
                /// </summary>
                public string m_strBreath = string.Empty;
                /// <summary>
                /// 呼吸权限，3yuan组合
                /// </summary>
                public string m_strBreathAll = string.Empty;
                /// <summary>
                /// 呼吸XML
                /// </summary>
                public string m_strBreathXML = string.Empty;
                /// <summary>
                /// 意识权限
                /// </summary>
                public string m_strMind = string.Empty;
                /// <summary>
                /// 意识权限，3yuan组合
                /// </summary>
                public string m_strMindAll = string.Empty;
                /// <summary>
                /// 意识XML
                /// </summary>
                public string m_strMindXML = string.Empty;
                /// <summary>
                /// 脉搏权限
                /// </summary>
                public string m_strPulse = string.Empty;
                /// <summary>
                /// 脉搏权限，3yuan组合
                /// </summary>
                public string m_strPulseAll = string.Empty;
                /// <summary>
                /// 脉搏XML
                /// </summary>
                public string m_strPulseXML = string.Empty;
                /// <summary>
                /// 收缩压权限
                /// </summary>
                public string m_strBloodPressureS = string.Empty;
                /// <summary>
                /// 收缩压权限，3yuan组合
                /// </summary>
                public string m_strBloodPressureSAll = string.Empty;
                /// <summary>
                /// 收缩压XML
                /// </summary>
                public string m_strBloodPressureSXML = string.Empty;
                /// <summary>
                /// 舒张压权限
                /// </summary>
                public string m_strBloodPressureA = string.Empty;
                /// <summary>
                /// 舒张压权限，3yuan组合
                /// </summary>
                public string m_strBloodPressureAAll = string.Empty;
                /// <summary>
                /// 舒张压XML
                /// </summary>
                public string m_strBloodPressureAXML = string.Empty;
                /// <summary>
                /// 瞳孔左权限
                /// </summary>
                public string m_strPupilLeft = string.Empty;
                /// <summary>
                /// 瞳孔左权限，3yuan组合
                /// </summary>
                public string m_strPupilLeftAll = string.Empty;
                /// <summary>
                /// 瞳孔左XML
                /// </summary>
                public string m_strPupilLeftXML = string.Empty;
                /// <summary>
                /// 瞳孔右权限
                /// </summary>
                public string m_strPupilRight = string.Empty;
                /// <summary>
                /// 瞳孔右权限，3yuan组合
                /// </summary>
                public string m_strPupilRightAll = string.Empty;
                /// <summary>
                /// 瞳孔右XML
                /// </summary>
                public string m_strPupilRightXML = string.Empty;
                /// <summary>
                /// 对光左权限
                /// </summary>
                public string m_strEchoLeft = string.Empty;
                /// <summary>
                /// 对光左权限，3yuan组合
                /// </summary>
                public string m_strEchoLeftAll = string.Empty;
                /// <summary>
                /// 对光左XML
                /// </summary>
                public string m_strEchoLeftXML = string.Empty;
                /// <summary>
                /// 对光右权限
                /// </summary>
                public string m_strEchoRight = string.Empty;
                /// <summary>
                /// 对光右权限，3yuan组合
                /// </summary>
                public string m_strEchoRightAll = string.Empty;
                /// <summary>
                /// 对光右XML
                /// </summary>
                public string m_strEchoRightXML = string.Empty;
                /// <summary>
                /// 氧饱和度权限
                /// </summary>
                public string m_strBloodOxygenSaturation = string.Empty;
                /// <summary>
                /// 氧饱和度权限，3yuan组合
                /// </summary>
                public string m_strBloodOxygenSaturationAll = string.Empty;
                /// <summary>
                /// 氧饱和度XML
                /// </summary>
                public string m_strBloodOxygenSaturationXML = string.Empty;
                /// <summary>
                /// 内入水口权限，3yuan组合
                /// </summary>
                public string m_strInDAll = string.Empty;
                /// <summary>
                /// 内入水口XML
                /// </summary>
                public string m_strInDXML = string.Empty;
                /// <summary>
                /// 内入鼻饲权限，3yuan组合
                /// </summary>
                public string m_strInIAll = string.Empty;
                /// <summary>
                /// 内入鼻饲XML
                /// </summary>
                public string m_strInIXML = string.Empty;
                /// <summary>
                /// 内出留置尿量权限，3yuan组合
                /// </summary>
                public string m_strOutUAll = string.Empty;
                /// <summary>
                /// 内出留置尿量XML
                /// </summary>
                public string m_strOutUXML = string.Empty;
                /// <summary>
                /// 内出手术出量权限，3yuan组合
                /// </summary>
                public string m_strOutSAll = string.Empty;
                /// <summary>
                /// 内出手术出量XML
                /// </summary>
                public string m_strOutSXML = string.Empty;
                /// <summary>
                /// 内出管腔引流权限，3yuan组合
                /// </summary>
                public string m_strOutVAll = string.Empty;
                /// <summary>
                /// 内出管腔引流XML
                /// </summary>
                public string m_strOutVXML = string.Empty;
                /// <summary>
                /// 内出自主排尿权限，3yuan组合
                /// </summary>
                public string m_strOutEAll = string.Empty;
                /// <summary>
                /// 内出自主排尿XML
                /// </summary>
                public string m_strOutEXML = string.Empty;
                /// <summary>
                /// CVP权限
                /// </summary>
                public string m_strClass = string.Empty;
                /// <summary>
                /// CV权限
                /// </summary>
                public string m_strCVP = string.Empty;
                /// <summary>
                /// CVP权限，3yuan组合
                /// </summary>
                public string m_strCVPAll = string.Empty;
                /// <summary>
                /// CVPXML
                /// </summary>
                public string m_strCVPXML = string.Empty;
                /// <summary>
                /// 吸氧权限
                /// </summary>
                public string m_strOcygen = string.Empty;
                /// <summary>
                /// 吸氧权限，3yuan组合
                /// </summary>
                public string m_strOcygenAll = string.Empty;
                /// <summary>
                /// 吸氧XML
                /// </summary>
                public string m_strOcygenXML = string.Empty;
                /// <summary>
                /// 管道情况固定权限
                /// </summary>
                public string m_strPipelineCareFixed = string.Empty;
                /// <summary>
                /// 管道情况固定权限，3yuan组合
                /// </summary>
                public string m_strPipelineCareFixedAll = string.Empty;
                /// <summary>
                /// 管道情况固定XML
                /// </summary>
                public string m_strPipelineCareFixedXML = string.Empty;
                /// <summary>
                /// 管道通畅权限
                /// </summary>
                public string m_strPipelineCareUnobstructed = string.Empty;
                /// <summary>
                /// 管道通畅权限，3yuan组合
                /// </summary>
                public string m_strPipelineCareUnobstructedAll = string.Empty;
                /// <summary>
                /// 管道通畅XML
                /// </summary>
                public string m_strPipelineCareUnobstructedXML = string.Empty;
                /// <summary>
                /// 管道情况色泽权限
                /// </summary>
                public string m_strPipelineCareColor = string.Empty;
                /// <summary>
                /// 管道情况色泽权限，3yuan组合
                /// </summary>
                public string m_strPipelineCareColorAll = string.Empty;
                /// <summary>
                /// 管道情况色泽XML
                /// </summary>
                public string m_strPipelineCareColorXML = string.Empty;
                /// <summary>
                /// 痰痂物性状权限
                /// </summary>
                public string m_strSputumTraits = string.Empty;
                /// <summary>
                /// 痰痂物性状权限，3yuan组合
                /// </summary>
                public string m_strSputumTraitsAll = string.Empty;
                /// <summary>
                /// 痰痂物性状XML
                /// </summary>
                public string m_strSputumTraitsXML = string.Empty;
                /// <summary>
                /// 自定义项目1权限
                /// </summary>
                public string m_str1 = string.Empty;
                /// <summary>
                /// 自定义项目1权限，3yuan组合
                /// </summary>
                public string m_str1All = string.Empty;
                /// <summary>
                /// 自定义项目1XML
                /// </summary>
                public string m_str1XML = string.Empty;
                /// <summary>
                /// 自定义项目2权限
                /// </summary>
                public string m_str2 = string.Empty;
                /// <summary>
                /// 自定义项目2权限，3yuan组合
                /// </summary>
                public string m_str2All = string.Empty;
                /// <summary>
                /// 自定义项目2XML
                /// </summary>
                public string m_str2XML = string.Empty;
                /// <summary>
                /// 自定义项目3权限
                /// </summary>
                public string m_str3 = string.Empty;
                /// <summary>
                /// 自定义项目3权限，3yuan组合
                /// </summary>
                public string m_str3All = string.Empty;
                /// <summary>
                /// 自定义项目3XML
                /// </summary>
                public string m_str3XML = string.Empty;
                /// <summary>
                /// 自定义项目4权限
                /// </summary>
                public string m_str4 = string.Empty;
                /// <summary>
                /// 自定义项目4权限，3yuan组合
                /// </summary>
                public string m_str4All = string.Empty;
                /// <summary>
                /// 自定义项目4XML
                /// </summary>
                public string m_str4XML = string.Empty;
                /// <summary>
                /// 自定义项目1名称权限
                /// </summary>
                public string m_str1Title = string.Empty;
                /// <summary>
                /// 自定义项目2名称权限
                /// </summary>
                public string m_str2Title = string.Empty;
                /// <summary>
                /// 自定义项目3名称权限
                /// </summary>
                public string m_str3Title = string.Empty;
                /// <summary>
                /// 自定义项目4名称权限
                /// </summary>
                public string m_str4Title = string.Empty;
                /// <summary>
                /// 指脉氧饱和度权限
                /// </summary>
                public string m_strSaO2 = string.Empty;
                /// <summary>
                /// 指脉氧饱和度，3yuan组合
                /// </summary>
                public string m_strSaO2All = string.Empty;
                /// <summary>
                /// 指脉氧饱和度XML
                /// </summary>
                public string m_strSaO2XML = string.Empty;
                /// <summary>
                /// 内入护理项XML
                /// </summary>
                public string m_strInnerItemXML = string.Empty;
                /// <summary>
                /// 外出护理项XML
                /// </summary>
                public string m_strOuterItemXML = string.Empty;
                /// <summary>
                /// 内入Sum值
                /// </summary>
                public string m_strSumIn = string.Empty;
                /// <summary>
                /// 内出Sum值
                /// </summary>
                public string m_strSumOut = string.Empty;
            }

            /// <summary>
            /// 简要描述：特护(危重)病人护理统计信息
            /// 创建时间：2021-09-15 09:50:51
            /// </summary>
            [System.Serializable]
            public class clsIntensiveTendRecordSummary_solreto
            {
                /// <summary>
                /// 统计入量
                /// </summary>
                public int m_intTotal_In;
                /// <summary>
                /// 统计出量
                /// </summary>
                public int m_intTotal_Out;
                /// <summary>
                /// 创建日期
                /// </summary>
                public string m_strCreateDate = string.Empty;
                /// <summary>
                /// 班次
                /// </summary>
                public string m_strClass = string.Empty;
            }
            /// <summary>
            /// 简要描述：特护(危重)病人护理病程记录
            /// 创建时间：2021-09-18 09:50:51
            /// </summary>
            [System.Serializable]
            public class clsCourseDiseasesRecord_solreto:clsTrackRecordContent
            {
                /// <summary>
                /// 班次
                /// </summary>
                public string m_strClass = string.Empty;
                /// <summary>
                /// 病程记录内容
                /// </summary>
                public string m_strDiseasesRecordContent = string.Empty;
                /// <summary>
                /// 病程记录内容XML
                /// </summary>
                public string m_strDiseasesRecordContentXml = string.Empty;
            }
            /// <summary>
            /// 特护(危重)病人护理单病人收治数据结构
            /// </summary>
            [System.Serializable]
            public class clsIntensiveTendDataInfo_solreto : clsTransDataInfo
            {
                /// <summary>
                /// 生命体征信息
                /// </summary>
                public clsIntensiveTendRecordContent_solreto[] m_objTransDataArr;
                /// <summary>
                /// 汇总数量信息
                /// </summary>
                public clsIntensiveTendRecordSummary_solreto m_objItemSummary;
                /// <summary>
                /// 病程记录
                /// </summary>
                public clsCourseDiseasesRecord_solreto[] m_objCourseDiseasesRecordArr;
            }
            #endregion
		}
	}
}
