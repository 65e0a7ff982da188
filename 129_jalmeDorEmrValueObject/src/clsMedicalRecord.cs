/*
 * Declares serializable value objects for several record kinds: a pre-operative summary, two
 * death-case discussion shapes, and burn-unit and respiratory nursing records. The content classes
 * derive from clsTrackRecordContent. The two data-info wrappers derive from clsTransDataInfo and
 * hold arrays of nursing record objects, and clsPrintInfo_BurnSection keeps an array of the burn
 * wrapper beside patient header fields and first-print arrays. No class has methods, so any rule
 * about which fields are filled, and in what order, lives in the calling code. String and array
 * fields without initializers start null; strings given string.Empty do not.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// With [Serializable], every field of this object and of its base is written out. Any field
    /// type added here must itself be serializable, or serializing the whole record fails.
    /// </summary>
    [Serializable]
    public class clsEMR_SummaryBeforeOPValue : clsTrackRecordContent
    {

        /// <summary>
        /// m_lngEMR_SEQ and m_intstatus start at 0. The class gives 0 no meaning of its own, so
        /// whether it marks an unsaved or inactive record is decided where the values are read.
        /// </summary>
        public long m_lngEMR_SEQ = 0;									        // 序列号
        public int m_intstatus = 0;										        // 状态
        /// <summary>
        /// m_dtmRECORDDATE is a real DateTime while the register ID below is text.
        /// DateTime.MinValue equals default(DateTime), so an unset record date looks the same as
        /// one set to MinValue.
        /// </summary>
        public DateTime m_dtmRECORDDATE = DateTime.MinValue;					//记录日期
        public string m_strREGISTERID_CHR = string.Empty;						//挂号流水号
        public string m_strDISEASESUMMARY = string.Empty;						//病情简要介绍
        public string m_strDISEASESUMMARYXML = string.Empty;					//病情简要介绍用于XML表达的病情简要介绍
        public string m_strDIAGNOSISBEFOREOP = string.Empty;					//术前诊断
        public string m_strDIAGNOSISBEFOREOPXML = string.Empty;					//术前诊断用于XML表达的术前诊断
        public string m_strDIAGNOSISGIST = string.Empty;						//诊断
        public string m_strDIAGNOSISGISTXML = string.Empty;						//诊断用于XML表达的诊断
        public string m_strOPINDICATION = string.Empty;							//手术指征
        public string m_strOPINDICATIONXML = string.Empty;						//手术指征用于XML表达的手术指征
        public string m_strOPMODE = string.Empty;								//手术方式
        public string m_strOPMODEXML = string.Empty;							//手术方式用于XML表达的手术方式
        public string m_strANAMODE = string.Empty;								//麻醉手段及效果
        public string m_strANAMODEXML = string.Empty;							//麻醉手段及效果用于XML表达的麻醉手段及效果
        public string m_strPROCEEDING = string.Empty;								//手术程序
        public string m_strPROCEEDINGXML = string.Empty;							//手术程序用于XML表达的手术程序
        public string m_strPREPAREBEFOREOP = string.Empty;						//术前准备事项
        public string m_strPREPAREBEFOREOPXML = string.Empty;					//术前准备事项用于XML表达的术前准备项

        /// <summary>
        /// These eight _RIGHT strings match, in the same order, the eight text-and-XML pairs above.
        /// Nothing in the class links the three fields of an item, so adding or renaming an item
        /// means changing all three together.
        /// </summary>
        public string m_strDISEASESUMMARY_RIGHT = string.Empty;
        public string m_strDIAGNOSISBEFOREOP_RIGHT = string.Empty;
        public string m_strDIAGNOSISGIST_RIGHT = string.Empty;
        public string m_strOPINDICATION_RIGHT = string.Empty;
        public string m_strOPMODE_RIGHT = string.Empty;
        public string m_strANAMODE_RIGHT = string.Empty;
        public string m_strPROCEEDING_RIGHT = string.Empty;
        public string m_strPREPAREBEFOREOP_RIGHT = string.Empty;    
    
        public string m_strCONTENT1 = string.Empty;
        public string m_strCONTENT2 = string.Empty;

        /// <summary>
        /// Operator ID and name are two independent strings. An ID can be present while the name
        /// stays empty, since the class checks neither.
        /// </summary>
        public string m_strOPERATERID = string.Empty;								//手术者id号
        public string m_strOPERATERNAME = string.Empty;								//手术者姓名
    }// end of clsEMR_SummaryBeforeOPValue 

    /// <summary>
    /// 病历容器内容VO(各种病历)
    /// </summary>
    [Serializable]
    public class clsDeadCaseDiscussRecordContent : clsTrackRecordContent
    {
        /// <summary>
        /// Unlike the string fields below, the four attendee and noter arrays have no initializer
        /// and are null on a new instance. Code that loops over them must create or check them
        /// first.
        /// </summary>
        public int m_intstatus = 0;                     // 状态
        /// <summary>
        /// Nothing ties an ID array to its name array. Equal lengths and matching order for
        /// m_strAttendeeIDArr and m_strAttendeeNameArr must be kept by whoever fills them.
        /// </summary>
        public string[] m_strAttendeeIDArr;
        public string[] m_strAttendeeNameArr;
        public string[] m_strNoterIDArr;
        public string[] m_strNoterNameArr;
      	
        /// <summary>
        /// Each discussion item is a triplet declared Right first, then plain text, then XML.
        /// clsEMR_SummaryBeforeOPValue instead lists all its _RIGHT fields after the text and XML
        /// pairs, so the two classes cannot be mapped by position.
        /// </summary>
        public string m_strAddress_Right = string.Empty;				//讨论地点、时间
        public string m_strAddress = string.Empty;						// 讨论地点、时间
        public string m_strAddressXML = string.Empty;					//讨论地点、时间用于XML表达

        public string m_strDiscussContent_Right = string.Empty;			//讨论记录
        public string m_strDiscussContent = string.Empty;				// 讨论记录
        public string m_strDiscussContentXML = string.Empty;			//讨论记录用于XML表达

        public string m_strDeadDiagnose_Right = string.Empty;			// 死亡诊断
        public string m_strDeadDiagnose = string.Empty;					// 死亡诊断
        public string m_strDeadDiagnoseXML = string.Empty;				// 死亡诊断用于XML表达

        public string m_strDeadReason_Right = string.Empty;			    //死亡原因
        public string m_strDeadReason = string.Empty;				    //死亡原因
        public string m_strDeadReasonXML = string.Empty;			    //死亡原因用于XML表达

        public string m_strUseForReference_Right = string.Empty;		// 可供参考的经验教训
        public string m_strUseForReference = string.Empty;				// 可供参考的经验教训
        public string m_strUseForReferenceXML = string.Empty;			// 可供参考的经验教训用于XML表达

        /// <summary>
        /// The compère and the reporter are each an ID plus a name held in two unlinked strings,
        /// all starting empty.
        /// </summary>
        public string m_strCompereID = string.Empty;					// 主持人
        public string m_strCompereName = string.Empty;
        public string m_strReadOuterID = string.Empty;					// 汇报人
        public string m_strReadOuterName = string.Empty;
    }

    /// <summary>
    /// clsDeadCaseDiscussRecord_VO 的摘要说明。
    /// </summary>
    [Serializable]
    public class clsDeadCaseDiscussRecord_VO : clsTrackRecordContent
    {
        /// <summary>
        /// This second discussion shape keeps only attendee arrays, again null until assigned. It
        /// carries real DateTime fields, which clsDeadCaseDiscussRecordContent lacks.
        /// </summary>
        public string[] m_strAttendeeIDArr;
        public string[] m_strAttendeeNameArr;
        /// <summary>
        /// Both dates start at DateTime.MinValue, the same as default(DateTime). Comparing with
        /// MinValue is the only way to see that a date was never set.
        /// </summary>
        public DateTime m_dtmDeadDate = DateTime.MinValue;				        //死亡时间
        public DateTime m_dtmDiscussDate = DateTime.MinValue;			        // 讨论的时间
        public string m_strDiscussAddress = string.Empty;				        // 讨论地点

        public string m_strCompereID = string.Empty;					        // 主持人
        public string m_strCompereSignID = string.Empty;				        //主持人签字

        /// <summary>
        /// m_strCOMDATE holds a date as a string. Its format is not checked here, unlike the
        /// DateTime fields above.
        /// </summary>
        public string m_strCOMDATE = string.Empty;				                // 讨论记录最后一次修改日期

        public string m_strCompereName = string.Empty;			                // 主持人签字
        public string m_strCompereSignName = string.Empty;		                //主持人签字

        public string m_strInHjalririaDiagnose = string.Empty;			        // 入院诊断
        public string m_strInHjalririaDiagnoseXML = string.Empty;		        //入院诊断用于XML表达

        /// <summary>
        /// The speak-record and verdict groups each hold three plain strings and three XML strings,
        /// with numeric suffixes 1 and 2. The suffix is the only link between a plain field and its
        /// XML field.
        /// </summary>
        public string m_strSpeakRecord = string.Empty;		                    //讨论记录
        public string m_strSpeakRecord1 = string.Empty;			                //入院诊断
        public string m_strSpeakRecord2 = string.Empty;		                    //讨论记录
        public string m_strSpeakRecordXML = string.Empty;		                //讨论记录用于XML表达
        public string m_strSpeakRecordXML1 = string.Empty;		                //入院诊断用于XML表达
        public string m_strSpeakRecordXML2 = string.Empty;		                //讨论记录用于XML表达

        public string m_strVerdict = string.Empty;			                    //裁决
        public string m_strVerdict1 = string.Empty;		                        //入院诊断
        public string m_strVerdict2 = string.Empty;			                    //裁决
        public string m_strVerdictXML = string.Empty;			                //裁决用于XML表达
        public string m_strVerdictXML1 = string.Empty;			                //入院诊断用于XML表达
        public string m_strVerdictXML2 = string.Empty;			                //裁决用于XML表达

        public string m_strDeadDiagnose = string.Empty;				            //死亡诊断
        public string m_strDeadDiagnoseXML = string.Empty;				        //死亡诊断用于XML表达

        public string m_strDeadReason = string.Empty;				            //死亡原因
        public string m_strDeadReasonXML = string.Empty;			            //死亡原因用于XML表达

        public string m_strExperience = "";			                            //经验教训
        public string m_strExperienceXML = string.Empty;			            //经验教训用于XML表达

        public string m_strRecorderID = string.Empty;					        // 记录人ID
        public string m_strRecorderName = string.Empty;				            //记录人签名
    }// end of clsDeadCaseDiscussRecord_VO 

    /// <summary>
    /// clsBurnSectionNurseRecord_VO 的摘要说明。
    /// </summary>
    [Serializable]
    public class clsBurnSectionNurseRecord_VO : clsTrackRecordContent
    {
        /// <summary>
        /// 意识
        /// </summary>
        public string m_strCONSCIOUS_VCHR;
        /// <summary>
        /// Each burn-unit observation is a _VCHR, _XML and _RIGHT triplet with no initializer, so
        /// all three are null until set. The intake and output fields at the end of the class start
        /// as string.Empty instead.
        /// </summary>
        public string m_strCONSCIOUS_XML;
        public string m_strCONSCIOUS_RIGHT;
        /// <summary>
        /// 瞳孔直径左
        /// </summary>
        public string m_strPUPILDIAMETER1_VCHR;
        /// <summary>
        /// Left and right pupils are told apart only by the suffixes 1 and 2. The same holds for
        /// the light-reaction fields below, so mapping code must keep that suffix-to-side pairing.
        /// </summary>
        public string m_strPUPILDIAMETER1_XML;
        public string m_strPUPILDIAMETER1_RIGHT;
        /// <summary>
        /// 瞳孔直径右
        /// </summary>
        public string m_strPUPILDIAMETER2_VCHR;
        public string m_strPUPILDIAMETER2_XML;
        public string m_strPUPILDIAMETER2_RIGHT;
        /// <summary>
        /// 对光反应左
        /// </summary>
        public string m_strPUPILLIGHT1_VCHR;
        public string m_strPUPILLIGHT1_XML;
        public string m_strPUPILLIGHT1_RIGHT;
        /// <summary>
        /// 对光反应右
        /// </summary>
        public string m_strPUPILLIGHT2_VCHR;
        public string m_strPUPILLIGHT2_XML;
        public string m_strPUPILLIGHT2_RIGHT;
        /// <summary>
        /// 体温
        /// </summary>
        public string m_strTEMPERATURE_VCHR;
        public string m_strTEMPERATURE_XML;
        public string m_strTEMPERATURE_RIGHT;
        /// <summary>
        /// 脉搏
        /// </summary>
        public string m_strPULSE_VCHR;
        public string m_strPULSE_XML;
        public string m_strPULSE_RIGHT;
        /// <summary>
        /// 呼吸
        /// </summary>
        public string m_strBREATHING_VCHR;
        public string m_strBREATHING_XML;
        public string m_strBREATHING_RIGHT;
        /// <summary>
        /// 血压
        /// </summary>
        public string m_strBLOODPRESS_VCHR;
        public string m_strBLOODPRESS_XML;
        public string m_strBLOODPRESS_RIGHT;

        /// <summary>
        /// Blood oxygen has the same triplet shape as its neighbours. Its field names match the
        /// m_strBLOODOXYGEN fields of clsBreathNurseRecord_VO, so code can use the same names on
        /// either class.
        /// </summary>
        public string m_strBLOODOXYGEN_VCHR;
        public string m_strBLOODOXYGEN_XML;
        public string m_strBLOODOXYGEN_RIGHT;

        /// <summary>
        /// 创面
        /// </summary>
        public string m_strWOUNDOF_VCHR;
        public string m_strWOUNDOF_XML;
        public string m_strWOUNDOF_RIGHT;

        /// <summary>
        /// 暴露疗法
        /// </summary>
        public string m_strTREATEXPOSURE_VCHR;
        public string m_strTREATEXPOSURE_XML;
        public string m_strTREATEXPOSURE_RIGHT;
        /// <summary>
        /// 暴露疗法描述
        /// </summary>
        public string m_strTREATEXPOSURE1_VCHR;
        public string m_strTREATEXPOSURE1_XML;
        public string m_strTREATEXPOSURE1_RIGHT;
        /// <summary>
        /// 创面包扎
        /// </summary>
        public string m_strTREATDRESS_VCHR;
        public string m_strTREATDRESS_XML;
        public string m_strTREATDRESS_RIGHT;
        /// <summary>
        /// 剥痂洗浴
        /// </summary>
        public string m_strTREATBATH_VCHR;
        public string m_strTREATBATH_XML;
        public string m_strTREATBATH_RIGHT;
        /// <summary>
        /// 自定义
        /// </summary>
        public string m_strTREATCUSTOM_VCHR;
        public string m_strTREATCUSTOM_XML;
        public string m_strTREATCUSTOM_RIGHT;
        /// <summary>
        /// The custom treatment item has a fourth string, m_strTREATCUSTOM_NAME, which the fixed
        /// treatment triplets above do not have.
        /// </summary>
        public string m_strTREATCUSTOM_NAME;

        /// <summary>
        /// 疼痛
        /// </summary>
        public string m_strPAIN_VCHR;
        public string m_strPAIN_XML;
        public string m_strPAIN_RIGHT;

        /// <summary>
        /// 自定义1
        /// </summary>
        public string m_strCUSTOM1_VCHR;
        public string m_strCUSTOM1_XML;
        public string m_strCUSTOM1_RIGHT;
        /// <summary>
        /// CUSTOM1 and CUSTOM2 repeat the four-field pattern of the custom treatment: _VCHR, _XML,
        /// _RIGHT and _NAME, all null until assigned.
        /// </summary>
        public string m_strCUSTOM1_NAME;
        /// <summary>
        /// 自定义2
        /// </summary>
        public string m_strCUSTOM2_VCHR;
        public string m_strCUSTOM2_XML;
        public string m_strCUSTOM2_RIGHT;
        public string m_strCUSTOM2_NAME;


        /// <summary>
        /// 特殊情况记录
        /// </summary>
        public string m_strSPECIAL_VCHR;
        public string m_strSPECIAL_XML;
        public string m_strSPECIAL_RIGHT;


        /// <summary>
        /// 宣教
        /// </summary>
        public clsNurseRecordEductionInfo[] m_objEductionArr;

        /// <summary>
        /// 检验
        /// </summary>
        public clsNurseRecordInpectInfo[] m_objInpectArr;

        /// <summary>
        /// Intake and output break the triplet pattern: each has a plain and a _RIGHT field but no
        /// _XML field. All four start as string.Empty, so they are never null on a new instance.
        /// </summary>
        public string m_strINTAKE = string.Empty;   //摄入
        public string m_strOUTPUT = string.Empty;   //排出
        public string m_strINTAKE_RIGHT = string.Empty;   //摄入
        public string m_strOUTPUT_RIGHT = string.Empty;   //排出
    }// end of clsBurnSectionNurseRecord_VO                        

    /// <summary>
    /// 病历容器内容VO(各种病历)
    /// </summary>
    [Serializable]
    public class clsBurnSectionNurseRecord_DataInfo : clsTransDataInfo
    {
        /// <summary>
        /// 每小时记录内容数组
        /// </summary>
        public clsBurnSectionNurseRecord_VO[] m_objRecordArr;
        /// <summary>
        /// 细目记录内容数组
        /// </summary>
        public clsBurnSectionNurseRecord_VO[] m_objDetailArr;
    }// end of clsBurnSectionNurseRecord_DataInfo

    /// <summary>
    /// 打印辅助
    /// </summary>
    [Serializable]
    public class clsPrintInfo_BurnSection
    {
        /// <summary>
        /// 挂号流水号
        /// </summary>
        public string m_StrRegisterId;
        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strInPatentID;
        /// <summary>
        /// 病人姓名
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
        /// 科室名称
        /// </summary>
        public string m_strDeptName;
        /// <summary>
        /// 病区名称
        /// </summary>
        public string m_strAreaName;
        /// <summary>
        /// 住院日期
        /// </summary>
        public DateTime m_dtmInPatientDate;
        /// <summary>
        /// 建床日期
        /// </summary>
        public DateTime m_dtmOpenDate;
        /// <summary>
        /// 生日
        /// </summary>
        public DateTime m_dtmBirthDate;
        /// <summary>
        /// HIS住院号
        /// </summary>
        public string m_strHISInPatientID;
        /// <summary>
        /// HIS住院日期
        /// </summary>
        public DateTime m_dtmHISInPatientDate;
        /// <summary>
        /// 传输数组记录
        /// </summary>
        public clsTransDataInfo[] m_objTransDataArr;
        /// <summary>
        /// 打印日期数组
        /// </summary>
        public DateTime[] m_dtmFirstPrintDateArr;
        /// <summary>
        /// 是否首次打印数组
        /// </summary>
        public bool[] m_blnIsFirstPrintArr;
        /// <summary>
        /// 打印数据数组
        /// </summary>
        public clsBurnSectionNurseRecord_DataInfo[] m_objPrintDataArr;
    }// end of clsPrintInfo_BurnSection	                        

    /// <summary>
    /// clsBreathNurseRecord_VO 的摘要说明。
    /// </summary>
    [Serializable]
    public class clsBreathNurseRecord_VO : clsTrackRecordContent
    {
        /// <summary>
        /// 意识
        /// </summary>
        public string m_strCONSCIOUS_VCHR;
        /// <summary>
        /// clsBreathNurseRecord_VO repeats the burn record's triplet layout and null defaults for
        /// the shared observations such as consciousness, pupils and vital signs. In place of the
        /// wound and treatment groups it has respiratory groups.
        /// </summary>
        public string m_strCONSCIOUS_XML;
        public string m_strCONSCIOUS_RIGHT;
        /// <summary>
        /// 瞳孔直径左
        /// </summary>
        public string m_strPUPILDIAMETER1_VCHR;
        public string m_strPUPILDIAMETER1_XML;
        public string m_strPUPILDIAMETER1_RIGHT;
        /// <summary>
        /// 瞳孔直径右
        /// </summary>
        public string m_strPUPILDIAMETER2_VCHR;
        public string m_strPUPILDIAMETER2_XML;
        public string m_strPUPILDIAMETER2_RIGHT;
        /// <summary>
        /// 对光反应左
        /// </summary>
        public string m_strPUPILLIGHT1_VCHR;
        public string m_strPUPILLIGHT1_XML;
        public string m_strPUPILLIGHT1_RIGHT;
        /// <summary>
        /// 对光反应右
        /// </summary>
        public string m_strPUPILLIGHT2_VCHR;
        public string m_strPUPILLIGHT2_XML;
        public string m_strPUPILLIGHT2_RIGHT;
        /// <summary>
        /// 体温
        /// </summary>
        public string m_strTEMPERATURE_VCHR;
        public string m_strTEMPERATURE_XML;
        public string m_strTEMPERATURE_RIGHT;
        /// <summary>
        /// 脉搏
        /// </summary>
        public string m_strPULSE_VCHR;
        public string m_strPULSE_XML;
        public string m_strPULSE_RIGHT;
        /// <summary>
        /// 呼吸
        /// </summary>
        public string m_strBREATHING_VCHR;
        public string m_strBREATHING_XML;
        public string m_strBREATHING_RIGHT;
        /// <summary>
        /// 呼吸
        /// </summary>
        public string m_strBREATHINGIS_VCHR;
        /// <summary>
        /// m_strBREATHINGIS has the same summary text as m_strBREATHING above. Only the field names
        /// tell the two triplets apart, so mapping code must not swap them.
        /// </summary>
        public string m_strBREATHINGIS_XML;
        public string m_strBREATHINGIS_RIGHT;
        /// <summary>
        /// 血压
        /// </summary>
        public string m_strBLOODPRESS_VCHR;
        public string m_strBLOODPRESS_XML;
        public string m_strBLOODPRESS_RIGHT;
        /// <summary>
        /// 血氧饱和度
        /// </summary>
        public string m_strBLOODOXYGEN_VCHR;
        public string m_strBLOODOXYGEN_XML;
        public string m_strBLOODOXYGEN_RIGHT;
        /// <summary>
        /// 咳嗽情况
        /// </summary>
        public string m_strCOUGH_VCHR;
        public string m_strCOUGH_XML;
        public string m_strCOUGH_RIGHT;
        /// <summary>
        /// 胸痛情况
        /// </summary>
        public string m_strCHESTPAIN_VCHR;
        public string m_strCHESTPAIN_XML;
        public string m_strCHESTPAIN_RIGHT;
        /// <summary>
        /// 发绀情况
        /// </summary>
        public string m_strCYANOSIS_VCHR;
        public string m_strCYANOSIS_XML;
        public string m_strCYANOSIS_RIGHT;
        /// <summary>
        /// 吸氧疗法
        /// </summary>
        public string m_strOXYGEN_VCHR;
        public string m_strOXYGEN_XML;
        public string m_strOXYGEN_RIGHT;
        /// <summary>
        /// 体位
        /// </summary>
        public string m_strPOSTURE_VCHR;
        public string m_strPOSTURE_XML;
        public string m_strPOSTURE_RIGHT;
        /// <summary>
        /// 自定义
        /// </summary>
        public string m_strCUSTOM_VCHR;
        public string m_strCUSTOM_XML;
        public string m_strCUSTOM_RIGHT;
        /// <summary>
        /// This class has a single custom group, against three in the burn record, with
        /// m_strCUSTOM_NAME as its fourth member.
        /// </summary>
        public string m_strCUSTOM_NAME;
        /// <summary>
        /// 特殊情况记录
        /// </summary>
        public string m_strSPECIAL_VCHR;
        public string m_strSPECIAL_XML;
        public string m_strSPECIAL_RIGHT;

        /// <summary>
        /// 宣教
        /// </summary>
        public clsNurseRecordEductionInfo[] m_objEductionArr;

        /// <summary>
        /// 检验
        /// </summary>
        public clsNurseRecordInpectInfo[] m_objInpectArr;

        /// <summary>
        /// As in the burn record, intake and output are two plain and two _RIGHT strings with no
        /// XML partner. They start as string.Empty while the triplets above start null.
        /// </summary>
        public string m_strINTAKE = string.Empty;   //摄入
        public string m_strOUTPUT = string.Empty;   //排出
        public string m_strINTAKE_RIGHT = string.Empty;   //摄入
        public string m_strOUTPUT_RIGHT = string.Empty;   //排出
    }// end of clsBreathNurseRecord_VO  

    /// <summary>
    /// 病历容器内容VO(各种病历)
    /// </summary>
    [Serializable]
    public class clsBreathNurseRecord_DataInfo : clsTransDataInfo
    {
        /// <summary>
        /// 每小时记录内容数组
        /// </summary>
        public clsBreathNurseRecord_VO[] m_objRecordArr;
        /// <summary>
        /// 细目记录内容数组
        /// </summary>
        public clsBreathNurseRecord_VO[] m_objDetailArr;
    }// end of clsBreathNurseRecord_DataInfo

}
