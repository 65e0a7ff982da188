/*
 * Serializable value objects and EventArgs payloads that carry anaesthesia-record data between
 * layers: drug entries, events, parameters, urine output, room state, report fields and patient
 * details. Most types are plain public fields with simple defaults. Only a few have behaviour. The
 * single-drug and out-of-body event types copy values from collection or dictionary objects,
 * turning their string fields into numbers and dates. clsAnaDrugsItemXML holds one drug-collection
 * entry plus its list of component drugs and converts it to and from an XML fragment, so
 * m_strGetXML output can be passed back to its string constructor. That reader turns unparseable
 * numbers into 0 and tolerates a missing BloodType, but any other missing attribute stops the
 * parse, which the string constructor catches.
 */
using System;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    ///  清理剂量的药品详细信息。
    /// </summary>
    [Serializable]
    public class clsAnaSingleDrugInfo : clsAnaPublicInfo
    {
        /// <summary>
        /// 固定剂量
        /// </summary>
        public float fltQuantity;
        /// <summary>
        /// 药品使用的单位
        /// </summary>
        public string strUnit;
        /// <summary>
        /// 添加用药的日期
        /// </summary>
        public string strAddDrugDate;
        /// <summary>
        ///  XML描述。
        /// </summary>
        public string strDescXML;

        /// <summary>
        ///  从药品字典类到SingleDrugInfo。
        /// </summary>
        public void m_mthSetDrugInfoFromVO(clsAnaDrugDesc p_objValueObject)
        {
            // Copies only identity, unit and description XML from the dictionary entry.
            // fltQuantity, strAddDrugDate and the operate time keep whatever values they already
            // had.
            m_strID = p_objValueObject.strDrugID;
            m_strName = p_objValueObject.strDrugName;
            this.strUnit = p_objValueObject.strUnitName;
            this.strDescXML = p_objValueObject.strDescXML;
        }
        /// <summary>
        ///  从药品集合类型到SingleDrugInfo。
        /// </summary>
        public void m_mthConvert2Value(clsAna_Collection_DrugContentValue p_objDrugObject)
        {
            m_strID = p_objDrugObject.m_strDrug_ID;
            m_strName = p_objDrugObject.m_strDrugName;
            // m_strQuantity must be non-null because Trim is called on it. Blank or
            // whitespace-only text skips the conversion and leaves fltQuantity unchanged, so it
            // stays 0 on a new object. Any other text must parse under the current culture, for
            // example "2.5" gives 2.5f, or Convert.ToSingle throws.
            if( p_objDrugObject.m_strQuantity.Trim() != "" )
            {
                fltQuantity = Convert.ToSingle(p_objDrugObject.m_strQuantity);
            }
            // Convert.ToDateTime turns a null string into DateTime.MinValue and throws on
            // unparseable text. If it throws, ID, name and quantity are already set but unit, add
            // date and description XML are not.
            m_DtmOperateTime= Convert.ToDateTime(p_objDrugObject.m_strOperate_Date);
            strUnit= p_objDrugObject.m_strUnitName;
            strAddDrugDate=p_objDrugObject.m_strAddDrugDate;
            strDescXML=p_objDrugObject.m_strDescXML;
        }
    }
    /// <summary>
    ///  连续使用药品的详细信息，继承一次性药品详细信息。
    /// </summary>
    [Serializable]
    public class clsAnaContinueDrugInfo : clsAnaSingleDrugInfo
    {
        /// <summary>
        /// Range values carried beside the inherited fltQuantity. They are plain data, and nothing
        /// in this type relates them to each other.
        /// </summary>
        public float m_fltMaxScale;
        public float m_fltMinScale;
        /// <summary>
        /// A status code plus a stop time. m_dtStopDate is DateTime.MinValue until assigned.
        /// </summary>
        public int m_intDrugstatus_int;
        public DateTime m_dtStopDate;
    }
    /// <summary>
    /// Same fields as the single-drug info plus its own max/min pair. It is declared apart from
    /// clsAnaContinueDrugInfo, so neither can stand in for the other.
    /// </summary>
    [Serializable]
    public class clsAnaSupplyLiquidInfo : clsAnaSingleDrugInfo
    {
        public float m_fltMaxScale;
        public float m_fltMinScale;
    }
    /// <summary>
    /// 流去体循环事件信息类.
    /// </summary>
    [Serializable]
    public class clsRecycleOutBodyInfo : clsAnaEventInfo
    {
        ///   流去体循环事件开始标志，开始事件为true， 结束事件为false.
        public bool m_blnIsStartTime;
        /// <summary>
        /// Fills the event from a collection row. Both images are assigned by reference, so the two
        /// objects share the same Image instances. The two date strings go through
        /// Convert.ToDateTime, which gives DateTime.MinValue for null and throws on bad text.
        /// m_blnIsStartTime is left as it was.
        /// </summary>
        public void m_mthConvertObj(clsAna_Collection_EventContentValue p_objEvent)
        {
            m_strID=p_objEvent.m_strEvent_ID;
            m_strName=p_objEvent.m_strEventDesc;
            m_imgEventSymbol=p_objEvent.m_imgEventImage;
            m_imgEventSymbolSmall=p_objEvent.m_imgEventImageSmall;
            m_DtmOperateTime=Convert.ToDateTime(p_objEvent.m_strOperate_Date);
            m_strEventFlag=p_objEvent.m_strEventFlag;
            m_dtmEventDate=Convert.ToDateTime(p_objEvent.m_strEventDate);
        }
    }

    /// <summary>
    /// Event payload in which the value travels as text in m_strValue, with m_blnVeinPress as a
    /// separate flag and a description and operate time beside it.
    /// </summary>
    [Serializable]
    public class clsVeinPressArg : EventArgs
    {
        public DateTime m_dtmOperateTime;
        public string m_strDesc;
        public string m_strValue;
        public bool m_blnVeinPress;
    }

    /// <summary>
    /// Event payload with one slot for each drug-info type. All three slots start null, so a
    /// receiver has to check which one the sender filled.
    /// </summary>
    [Serializable]
    public class clsGoodsArg : EventArgs
    {
        public System.Drawing.Color m_clrGoodsSymbol;
        public enmOperateUseThing m_enmUseThing;
        public DateTime m_dtmOperateTime;
        public string m_strGoodsDesc;
        public string m_strTypeDesc;
        /// <summary>
        /// Typed as object, so receivers must cast it to whatever ID type the sender used.
        /// </summary>
        public object m_objGoodsID;
        public int m_intHeightCellCount;//	*	输液药品的使用量
        public float m_fltValue;// *	输液药品的使用量/输液速度
        //药品信息
        public clsAnaSingleDrugInfo m_objAnaSingleDrugInfo;
        public clsAnaContinueDrugInfo m_objAnaContinueDrugInfo;
        public clsAnaSupplyLiquidInfo m_objAnaSupplyLiquidInfo;
    }
    /// <summary>
    /// Carries the display colour and image for an event together with an optional full
    /// clsAnaEventInfo record, which stays null unless the sender sets it.
    /// </summary>
    [Serializable]
    public class clsEventArg : EventArgs
    {
        /// <summary>
        ///  事件的标志颜色。
        /// </summary>
        public System.Drawing.Color m_clrEventSymbol;
        /// <summary>
        ///  操作时间。
        /// </summary>
        public DateTime m_dtmOperateTime;
        /// <summary>
        ///  事件的描述信息。
        /// </summary>
        public string m_strEventDesc;
        public string m_strEventID;
        public System.Drawing.Image m_imgEventSymbol;
        public clsAnaEventInfo m_objAnaesthesicEventInfo;
    }
    /// <summary>
    /// Carries a parameter value in two forms, as text in m_strParamString and as a number in
    /// m_fltValue. m_dtmParamTime and m_dtmOperateTime are kept as separate times.
    /// </summary>
    [Serializable]
    public class clsParamValueArg : EventArgs
    {
        /// <summary>
        ///参数的时间信息 
        /// </summary>
        public DateTime m_dtmParamTime;
        /// <summary>
        ///  操作时间。
        /// </summary>
        public DateTime m_dtmOperateTime;
        /// <summary>
        /// 参数的编码
        /// </summary>
        public object m_objParamID;
        /// <summary>
        ///  参数的值。
        /// </summary>
        public string m_strParamString;
        /// <summary>
        /// Second text form of the parameter, held beside m_strParamString. It is null until
        /// assigned.
        /// </summary>
        public string m_strParamString_Eng;
        /// <summary>
        ///  参数的数值。
        /// </summary>
        public float m_fltValue;
    }
    /// <summary>
    /// 电子护理单管理界面中传递的信息
    /// </summary>
    [Serializable]
    public class clsDateTimeArg : EventArgs
    {
        /// <summary>
        /// The only field. It is DateTime.MinValue until set.
        /// </summary>
        public DateTime m_dtmStartTime;
    }
    /// <summary>
    /// 尿量采集参数ValueObject
    /// </summary>
    [Serializable]
    public class clsCollectionUrine : clsAnaPublicInfo
    {
        /// <summary>
        /// Decimal keeps amounts such as 150.5 exact, without float rounding. m_objTag is an
        /// untyped slot for caller data.
        /// </summary>
        public decimal m_dmlUrineAmount;
        public object m_objTag;

        /// <summary>
        /// The "" and DateTime.MinValue defaults give readers non-null, comparable values before
        /// the fields are filled. m_intAnaesthesiaID starts at 0.
        /// </summary>
        public string m_strInPatientID = "";
        public DateTime m_dtmInPatientDate = DateTime.MinValue;
        public int m_intAnaesthesiaID;
        /// <summary>
        /// 尿量记录 -- 添加时间
        /// </summary>
        public DateTime m_dtmOpenDate = DateTime.MinValue;
        /// <summary>
        /// 尿量记录 -- 添加时间
        /// </summary>
        public DateTime m_dtmAddDate = DateTime.MinValue;
        public DateTime m_dtmOperateDate = DateTime.MinValue;
        public string m_strDescXml = "";
    }
    /// <summary>
    ///  尿量改变信号的参数类型。
    /// </summary>
    [Serializable]
    public class clsUrineArgs : EventArgs
    {
        /// <summary>
        /// Pairs a urine record with an untyped tag. Both are null unless the sender assigns them.
        /// </summary>
        public clsCollectionUrine m_objUrine;
        public object m_objTag;
    }
    /// <summary>
    ///  声明单位表数据类
    /// </summary>
    [Serializable]
    public class clsAnaBseUnitVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        #region Variables

        /// <summary>
        /// Both strings start as string.Empty and the status starts at 0, so a fresh unit record
        /// has no null fields.
        /// </summary>
        public int m_intstatus_int;
        public string m_strUnitid_chr = string.Empty;
        public string m_strUnitName = string.Empty;
        #endregion
    }
    /// <summary>
    ///  手术的当前状态的对象
    /// </summary>
    [Serializable]
    public class clsAna_OpRoom_CurrentStateValue
    {
        /// <summary>
        /// No field has an initialiser. Strings start null, dates start at DateTime.MinValue and
        /// the ints start at 0, including m_intStatus and m_intAutoRR.
        /// </summary>
        public string m_strRoom_ID;
        public string m_strPatientID;
        public string m_strInPatientID;
        public DateTime m_dtmInPatientDate;
        public DateTime m_dtmOpenDate;
        public DateTime m_dtmCreateDate;
        public int m_intStatus;
        public string m_strOperatorID;
        public string m_strMonitor_IP ;
        public string m_strRoomName;
        public int m_intAutoRR;
        public string m_strRegisterID;
        public int m_intAnaesthesiaID;
    }
    /// <summary>
    /// Has no [Serializable] attribute. Runtime binary serialization of an instance, or of an
    /// object holding one, therefore throws SerializationException.
    /// </summary>
    public class clsAna_OperationRoom_VO
    {
        public string m_strRoomID = "";
        public string m_strRoomName = "";
        public string m_strPatientID = "";
        public string m_strMonitorKey = "";
        public DateTime m_dtmInPatientDate;
        /// <summary>
        /// Stays null until assigned, so code reading patient details through this field has to
        /// test it first.
        /// </summary>
        public clsAna_OperationRoom_Operation_Patient_Info objAna_OperationRoom_Operation_Patient_Info;
    }
    /// <summary>
    /// Also lacks [Serializable]. Every string defaults to "" and the isolation flag defaults to
    /// false.
    /// </summary>
    public class clsAna_OperationRoom_Operation_Patient_Info
    {
        public string m_strDeptName = "";
        public string m_strAreaName = "";

        public bool m_blnIsolation_indicator;

        public string m_strPatientName = "";
        public string m_strSex = "";
        public string m_strAge = "";

        public string m_strOperationName = "";
        public string m_strOperationDoctorName = "";
        public string m_strOperationAssistant1 = "";
        public string m_strOperationAssistant2 = "";
        public string m_strOperationAssistant3 = "";
        public string m_strOperationAssistant4 = "";
        public string m_strAnaDoctor = "";
        public string m_strAnaAssistant = "";
        /// <summary>
        /// m_booldDoctor is a string like the other name fields and defaults to "".
        /// </summary>
        public string m_booldDoctor = "";
    }
    /// <summary>
    /// Ana_Record_Report_VO 的摘要说明。
    /// </summary>
    [Serializable]
    public class clsAna_Record_ReportValue : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strInPatientID = "";
        /// <summary>
        /// DateTime.Parse reads this literal under the current culture on every construction. The
        /// year-first form gives midnight at the start of that year, and all four date fields share
        /// it as their fixed starting value.
        /// </summary>
        public DateTime m_dtmInPatientDate = DateTime.Parse("1900-1-1 0:0:0");
        public DateTime m_dtmOpenDate = DateTime.Parse("1900-1-1 0:0:0");
        public DateTime m_dtmBeginDate = DateTime.Parse("1900-1-1 0:0:0");
        public DateTime m_dtmEndDate = DateTime.Parse("1900-1-1 0:0:0");
        public string m_strOfficeName = "";
        public string m_strArea = "";
        public string m_strRoomNO = "";
        public string m_strInHjalririaNo = "";
        public string m_strAnaNumber = "";
        public string m_strFlowNO = "";
        public string m_strPatientName = "";
        public string m_strSex = "";
        /// <summary>
        /// m_intAge is declared as string despite its prefix, so the age is held as text.
        /// m_intBedNo below is a real int.
        /// </summary>
        public string m_intAge = "";
        public string m_strBloodType = "";
        public int m_intBedNo = 0;
        /// <summary>
        /// Stature, weight and the vital signs below are decimals starting at 0, so 0 also stands
        /// for a value never filled.
        /// </summary>
        public decimal m_dmlStature = 0;
        public decimal m_dmlWeight = 0;
        public string m_strPre_Diagnose = "";
        public string m_strPre_OperationName = "";
        public string m_strAfter_Diagnose = "";
        public string m_strAfter_OperationName = "";
        public int m_intASALevel = 0;
        public int m_intASAEmergency = 0;
        public string m_strAnaPlane = "";
        public string m_strAnaMode = "";
        public string m_strPre_AnaDrug = "";
        public decimal m_dmlTemperature = 0;
        public decimal m_dmlSBP = 0;
        public decimal m_dmlDBP = 0;
        public decimal m_dmlPulse = 0;
        public decimal m_dmlBreath = 0;
        public string m_strBodyState = "";
        public string m_strInducement = "";
        public string m_strInducementDrug = "";
        public string m_strKeepDrug = "";
        public string m_strAnaDoctor = "";
        public string m_strOperDoctor = "";
        public string m_strNurse = "";
        public decimal m_dmlInNumber = 0;
        public decimal m_dmlOutNumber = 0;
        /// <summary>
        /// The single, continuous and liquid drug lists and the event list each arrive here as one
        /// flat string, not as collections.
        /// </summary>
        public string m_strSingleDrug = "";
        public string m_strContinueDrug = "";
        public string m_strLiquidDrug = "";
        public string m_strAnaEvents = "";
        /// <summary>
        /// Starts at 0, as do the other numeric fields.
        /// </summary>
        public int m_intAnaesthesiaid_int = 0;
    }
       /// <summary>
    /// clsAnaHickeyCheckRecord 的摘要说明。
    /// </summary>
    [Serializable]
    public class clsAnaHickeyCheckRecord : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Only the strings with initialisers start as "". m_strInPatientID and m_objHickey start
        /// null and the dates start at DateTime.MinValue.
        /// </summary>
        public string m_strInPatientID;
        public DateTime m_dtInPatientDate;
        public DateTime m_dtRegisterDate;
        public DateTime m_dtModifyDate;
        public DateTime m_dtApplyDate;
        public string m_strOperatClass = "";
        public string m_strOperatEt = "";
        public clsANA_OPERATIONHICKEY m_objHickey;
        public string m_strHickeyID = "";
        public string m_strPreDiagnose = "";
        public string m_strPreOperator = "";
        public string m_strAftDiagnose = "";
        public string m_strOperatorName = "";
        public string m_strAnaNumber = "";
        public string m_strAsaLevel = "";
        /// <summary>
        /// Each _Xml field sits beside a plain-text counterpart, so diagnosis, operation, operator
        /// and method values are each kept twice: once as text and once as XML.
        /// </summary>
        public string m_strPreDiagnose_Xml = "";
        public string m_strPreOperator_Xml = "";
        public string m_strAftDiagnose_Xml = "";
        public string m_strOperatorName_Xml = "";
        public string m_strFlowNo = "";
        public string m_strAnaMetho = "";
        public string m_strAnaMetho_Xml = "";
        public int m_intStatus;
        public DateTime m_dtmOpBegin;
        public DateTime m_dtmOpEnd;
       }
    /// <summary>
    /// 护士人员明细
    /// </summary>
    [Serializable]
    public class clsRepDeptValue : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strDeptID;
        public string m_strEmployeeID;
        public string m_strEmployeeName;
        public string m_strEmpID;

        public string m_strCount;
        public string m_strMinute;//仅为计算统计用

        /// <summary>
        /// Returns the employee name, so list and combo controls that call ToString show the name.
        /// A record with no name shows nothing.
        /// </summary>
        override public string ToString()
        {
            return this.m_strEmployeeName;
        
        }
    }
    [Serializable]
    public class clsDrugParam : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Starts at 0. The three strings start as "", so a new report-column setting has no null
        /// text.
        /// </summary>
        public decimal m_dmlRptSpec;
        public string m_strRptTitle = "";
        public string m_strRptField = "";
        public string m_strSysName = "";
    }
    /// <summary>
    /// clsAnaPatientRegister 的摘要说明。
    /// </summary>
    [Serializable]
    public class clsAnaPatientRegister : clsRecordContentBase
    {
        /// <summary>
        /// Vital signs such as weight, pulse and blood pressure are stored as strings, not numbers.
        /// Callers convert them themselves, and an empty string means not entered.
        /// </summary>
        public string m_strWeight = "";
        public string m_strStature = "";
        public string m_strPulse = "";
        public string m_strTemperature = "";
        public string m_strBreath = "";
        public string m_strSBP = "";
        public string m_strDBP = "";
        public string m_strPreDiagnose = "";
        public string m_strPreOperator = "";
        public string m_strAftDiagnose = "";
        public string m_strOperatorName = "";
        public string m_strAnaNumber = "";
        public string m_strAsaLevel = "";
        public string m_strPreDiagnose_Xml = "";
        public string m_strPreOperator_Xml = "";
        public string m_strAftDiagnose_Xml = "";
        public string m_strOperatorName_Xml = "";
        public string m_strFlowNo = "";
        public string m_strAnaMetho = "";
        public string m_strAnaMetho_Xml = "";
        public string m_strInPatientID;
        public DateTime m_dtInPatientDate;
        public DateTime m_dtRegisterDate;
        public DateTime m_dtModifyDate;
        public int m_intStatus;
        public DateTime m_dtmOpBegin;
        public DateTime m_dtmOpEnd;
    }
    /// <summary>
    /// 手术巡台护士表
    /// </summary>
    [Serializable]
    public class clsOperationTopDoctor : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Uninitialised fields, so the dates are DateTime.MinValue, the IDs are null and
        /// m_blnStatus is false until set.
        /// </summary>
        public DateTime m_dtmOperationDate;
        public string m_strDoctorID;
        public DateTime m_dtmOpenDate;
        public bool m_blnStatus;
        public string m_strOperatorID;
    }
    /// <summary>
    ///  药品集合条目XML。
    /// </summary>
    public class clsAnaDrugsItemXML
    {
        /// <summary>
        ///  药品集合的编码。
        /// </summary>
        private string m_strItemID;
        /// <summary>
        ///  药品的名称。
        /// </summary>
        private string m_strItemName;

        /// <summary>
        /// 是组合药品的时候，显示的组合信息
        /// </summary>
        public static string s_strComboDrugID = "9999999";

        /// <summary>
        ///  条目的标志（0--给药 1--撤药）。
        /// </summary>
        private string m_strFlag;
        /// <summary>
        ///  操作时间。
        /// </summary>
        private string m_strDateTime;
        /// <summary>
        ///  使用的方式。
        /// </summary>
        private string m_strRoute;
        /// <summary>
        ///  使用的方式编码。
        /// </summary>
        private string m_strRouteID;
        /// <summary>
        ///  药品的剂量。
        /// </summary>
        private decimal m_dmlDosage;
        /// <summary>
        ///  药品的单位名称。
        /// </summary>
        private string m_strDosageUnitName = "";
        /// <summary>
        ///  药品单位编码。
        /// </summary>
        private string m_strDosageUnitID = "";
        /// <summary>
        ///  配药药品的血型（配伍药品）。
        /// </summary>
        private string m_strBloodType = "";
        /// <summary>
        ///  药品信息。
        /// </summary>
        private System.Collections.ArrayList m_arrDrugs;
        /// <summary>
        ///  无参构造函数
        /// </summary>
        public clsAnaDrugsItemXML()
        {
            //初始化
            m_mthClearAll();
        }

        /// <summary>
        ///  根据XML描述构造对象。
        /// </summary>
        /// <param name="strXML"></param>
        public clsAnaDrugsItemXML(string strXML)
        {
            //初始化
            m_mthClearAll();

            // Any parsing exception is caught here. Malformed XML fails inside LoadXml before any
            // assignment, leaving every m_mthClearAll default. A missing required attribute keeps
            // the fields read before it: without Route, ID and Name are set while everything after
            // them stays empty.
            try
            {
                m_mthSetXML(strXML);
            }
            catch  
            {
            }
        }

        /// <summary>
        /// 设置药品集合条目的主信息信息
        /// </summary>
        /// <param name="strItemID">药品集合编码</param>
        /// <param name="strItemName">药品集合名称</param>
        /// <param name="strRoute">药品使用方式名称</param>
        /// <param name="strRouteID">药品使用方式编码</param>
        /// <param name="strDateTime">操作时间</param>
        /// <param name="strFlag">操作类型(0-给药，1-撤药)</param>
        /// <param name="dmlDosage">药量</param>
        /// <param name="strDosageUnitID">药品单位编码</param>
        /// <param name="strDosageUnitName">药品单位名称</param>
        /// <param name="strBloodType">药品的血型(配伍药品)</param>
        public void m_mthSetMainInfo(string strItemID,string strItemName,string strRoute,string strRouteID,
        string strDateTime,string strFlag,decimal dmlDosage,
        string strDosageUnitID,string strDosageUnitName,string strBloodType)
        {
            // Sets every header field in one call, which matters because most of them have only
            // getters. The drug list is not touched, so a reused object keeps its old drugs unless
            // m_mthClearDrugInfo runs first.
            m_strItemID = strItemID;
            m_strItemName=strItemName;
            m_strRoute=strRoute;
            m_strRouteID=strRouteID;
            m_strDateTime=strDateTime;
            m_strFlag=strFlag;
            m_dmlDosage=dmlDosage;
            m_strDosageUnitID=strDosageUnitID;
            m_strDosageUnitName=strDosageUnitName;
            m_strBloodType=strBloodType;
        }
        /// <summary>
        ///  添加药品信息。
        /// </summary>
        public void m_mthAddDrugInfo(string strDrugID, string strDrugName, decimal dmlChroma, string p_strUnitID, string p_strUnitName)
        {
            // Appends without checking for duplicates. The same drug ID added twice appears twice
            // in index lookups and in m_strGetXML output.
            clsDrugInfo objDrugInfo = new clsDrugInfo();
            objDrugInfo.m_strID = strDrugID;
            objDrugInfo.m_strName = strDrugName;
            objDrugInfo.m_dmlChroma = dmlChroma;
            objDrugInfo.m_strUnitID = p_strUnitID;
            objDrugInfo.m_strUnitName = p_strUnitName;
            m_arrDrugs.Add(objDrugInfo);
        }
        /// <summary>
        ///  清空药品信息。
        /// </summary>
        public void m_mthClearDrugInfo()
        {
            // Empties only the component drugs. Header fields such as ID, flag and dosage keep
            // their values.
            m_arrDrugs.Clear();
        }
        /// <summary>
        ///  初始化所有值。
        /// </summary>
        public void m_mthClearAll()
        {
            // The item defaults to flag "0", dosage 0, a fixed date-time literal and empty strings
            // for the rest.
            m_strItemID = "";
            m_strItemName = "";
            m_strRoute = "";
            m_strRouteID = "";
            m_strDateTime = "1900-1-1 0:0:0";
            m_strFlag = "0";
            m_dmlDosage = 0;
            m_strDosageUnitID = "";
            m_strDosageUnitName = "";
            m_strBloodType = "";
            // The constructors call this while m_arrDrugs is still null, hence the check. Ending
            // with a new ArrayList guarantees every other member can use the list without a null
            // test.
            if (this.m_arrDrugs != null)
            {
                this.m_arrDrugs.Clear();
            }
            this.m_arrDrugs = new System.Collections.ArrayList();
        }

        /// <summary>
        ///  药品集合的编码。
        /// </summary>
        public string strItemID
        {
            // Only strItemName and dmlDosage have setters. The other header values change only
            // through m_mthSetMainInfo, m_mthClearAll or parsed XML.
            get
            {
                return m_strItemID;
            }
        }
        /// <summary>
        ///  药品的集合名称。
        /// </summary>
        public string strItemName
        {
            get
            {
                return m_strItemName; ;
            }
            set
            {
                m_strItemName = value;
            }
        }
        /// <summary>
        ///  条目的标志（0--给药 1--撤药）。
        /// </summary>
        public string strFlag
        {
            get
            {
                return m_strFlag;
            }
        }
        /// <summary>
        ///  操作时间。
        /// </summary>
        public string strDateTime
        {
            get
            {
                return m_strDateTime;
            }
        }
        /// <summary>
        ///  使用的方式。
        /// </summary>
        public string strRoute
        {
            get
            {
                return m_strRoute;
            }
        }
        /// <summary>
        ///  使用的方式编码。
        /// </summary>
        public string strRouteID
        {
            get
            {
                return m_strRouteID;
            }
        }
        /// <summary>
        ///  药品的剂量。
        /// </summary>
        public decimal dmlDosage
        {
            get
            {
                return m_dmlDosage;
            }
            set
            {
                m_dmlDosage = value;
            }
        }
        /// <summary>
        ///  药品单位编码。
        /// </summary>
        public string strDosageUnitID
        {
            get
            {
                return m_strDosageUnitID;
            }
        }
        /// <summary>
        ///  药品的单位名称。
        /// </summary>
        public string strDosageUnitName
        {
            get
            {
                return m_strDosageUnitName;
            }
        }
        /// <summary>
        ///  配药药品的血型。
        /// </summary>
        public string strBloodType
        {
            get
            {
                return m_strBloodType;
            }
        }
        /// <summary>
        ///  药品数量
        /// </summary>
        public int m_intGetDrugCount()
        {
            // Valid indexes for the three lookup methods below run from 0 to this count minus one.
            return m_arrDrugs.Count;
        }
        /// <summary>
        ///  药品的编码。
        /// </summary>
        public string m_strGetDrugID(int intIndex)
        {
            // An out-of-range index returns "" instead of throwing. With two drugs, index 2 or -1
            // both give "". The cast holds because only m_mthAddDrugInfo and m_mthSetXML fill the
            // list, and both add clsDrugInfo.
            if (intIndex < 0 || intIndex >= m_arrDrugs.Count)
            {
                return "";
            }
            return ((clsDrugInfo)m_arrDrugs[intIndex]).m_strID;
        }
        /// <summary>
        ///  药品的名称。
        /// </summary>
        public string m_strGetDrugName(int intIndex)
        {
            if (intIndex < 0 || intIndex >= m_arrDrugs.Count)
            {
                return "";
            }
            return ((clsDrugInfo)m_arrDrugs[intIndex]).m_strName;
        }
        /// <summary>
        ///  药品浓度。
        /// </summary>
        public decimal m_dmlGetChroma(int intIndex)
        {
            // Out of range returns 0, which looks the same as a drug whose concentration really is
            // 0.
            if (intIndex < 0 || intIndex >= m_arrDrugs.Count)
            {
                return 0;
            }
            return ((clsDrugInfo)m_arrDrugs[intIndex]).m_dmlChroma;
        }

        /// <summary>
        ///  得到XML描述。
        /// </summary>
        public string m_strGetXML()
        {
            // Builds the fragment by concatenation: one M element whose attributes are the header
            // fields, then one self-closing D element per drug. Each element is followed by a
            // carriage return, and no XML declaration is written. With one drug the shape is <M
            // Flag=.. ID=.. ... > \r \t <D ID=.. Name=.. .. /> \r </M>.
            string strResult = "";
            strResult = strResult + " <M Flag=\"" + m_strEscapeXml(m_strFlag) + "\" ";
            strResult = strResult + " ID=\"" + m_strEscapeXml(m_strItemID) + "\" ";
            strResult = strResult + " Name=\"" + m_strEscapeXml(m_strItemName) + "\" ";
            strResult = strResult + " Route=\"" + m_strEscapeXml(m_strRoute) + "\" ";
            strResult = strResult + " RouteID=\"" + m_strEscapeXml(m_strRouteID) + "\" ";
            strResult = strResult + " DateTime=\"" + m_strEscapeXml(m_strDateTime) + "\" ";
            // Dosage and Chroma are written with decimal.ToString(), which follows the current
            // culture. m_mthSetXML reads them back with Convert.ToDecimal under the current
            // culture, so 2.5 round-trips only when writer and reader share a culture.
            strResult = strResult + " Dosage=\"" + m_dmlDosage.ToString() + "\" ";
            strResult = strResult + " DosageUnitID=\"" + m_strEscapeXml(m_strDosageUnitID) + "\" ";
            strResult = strResult + " DosageUnitName=\"" + m_strEscapeXml(m_strDosageUnitName) + "\" ";
            strResult = strResult + " BloodType=\"" + m_strEscapeXml(m_strBloodType) + "\" ";
            strResult += " > \r";
            for (int intLoop = 0; intLoop < m_arrDrugs.Count; intLoop++)
            {
                clsDrugInfo objInfo = (clsDrugInfo)m_arrDrugs[intLoop];
                // Null entries would be skipped, though this class itself only ever adds non-null
                // clsDrugInfo objects.
                if (objInfo != null)
                {
                    strResult = strResult + " \t <D ID=\"" + m_strEscapeXml(objInfo.m_strID) + "\" ";
                    strResult = strResult + " Name=\"" + m_strEscapeXml(objInfo.m_strName) + "\" ";
                    strResult = strResult + " Chroma=\"" + objInfo.m_dmlChroma.ToString() + "\" ";
                    // These two pieces have no trailing space, but each next piece starts with a
                    // space, so the attributes stay separated.
                    strResult = strResult + " DosageUnitID=\"" + m_strEscapeXml(objInfo.m_strUnitID) + "\"";
                    strResult = strResult + " DosageUnitName=\"" + m_strEscapeXml(objInfo.m_strUnitName) + "\"";
                    strResult += " /> \r";

                }
            }
            strResult += " </M>";
            return strResult;
        }
        /// <summary>
        ///  转换XML属性值中的特殊字符。
        /// </summary>
        private static string m_strEscapeXml(string strValue)
        {
            // SecurityElement.Escape turns <, >, &, " and ' into entity references, so a value
            // such as A&B stays well-formed inside the double-quoted attributes.
            return System.Security.SecurityElement.Escape(strValue);
        }
        /// <summary>
        ///  得到描述XML的数据。
        /// </summary>
        private void m_mthSetXML(string strXML)
        {
            System.Xml.XmlDocument objDoc = new System.Xml.XmlDocument();
            // A null XmlResolver stops the loader from fetching external DTDs or entities named in
            // the input.
            objDoc.XmlResolver = null;
            objDoc.LoadXml(strXML);
            System.Xml.XmlElement objRoot = objDoc.DocumentElement;
            // Every header attribute except BloodType is required. A missing one makes
            // Attributes[...] return null, the .Value access throws, and parsing stops. Values are
            // trimmed, so " abc " becomes "abc".
            m_strItemID = objRoot.Attributes["ID"].Value.Trim();
            m_strItemName = objRoot.Attributes["Name"].Value.Trim();
            m_strRoute = objRoot.Attributes["Route"].Value.Trim();
            m_strRouteID = objRoot.Attributes["RouteID"].Value.Trim();
            m_strFlag = objRoot.Attributes["Flag"].Value.Trim();
            m_strDateTime = objRoot.Attributes["DateTime"].Value.Trim();
            // Convert.ToDecimal already accepts surrounding whitespace, and ToDecimal turns
            // unparseable text into 0 instead of throwing.
            m_dmlDosage = ToDecimal(objRoot.Attributes["Dosage"].Value);
            m_strDosageUnitID = objRoot.Attributes["DosageUnitID"].Value.Trim();
            m_strDosageUnitName = objRoot.Attributes["DosageUnitName"].Value.Trim();
            // BloodType alone is optional: a missing attribute is caught here and stored as "".
            try
            {
                m_strBloodType = objRoot.Attributes["BloodType"].Value.Trim();
            }
            catch
            {
                m_strBloodType = "";
            }
            // Clears drugs left from earlier content before reading the children, so parsing
            // replaces the list rather than appending to it.
            this.m_arrDrugs.Clear();
            //处理药品信息
            if (objRoot.HasChildNodes)
            {
                // LoadXml drops whitespace-only text between elements by default, so the
                // separators written by m_strGetXML do not appear as children. Any other child,
                // such as a comment or text, has no attributes, and the parse throws.
                for (System.Xml.XmlNode objChilrenNode = objRoot.FirstChild; objChilrenNode != null; objChilrenNode = objChilrenNode.NextSibling)
                {
                    clsDrugInfo objDrugInfo = new clsDrugInfo();
                    objDrugInfo.m_strID = objChilrenNode.Attributes["ID"].Value.Trim();
                    objDrugInfo.m_strName = objChilrenNode.Attributes["Name"].Value.Trim();
                    objDrugInfo.m_dmlChroma = ToDecimal(objChilrenNode.Attributes["Chroma"].Value);
                    objDrugInfo.m_strUnitID = objChilrenNode.Attributes["DosageUnitID"].Value.Trim();
                    objDrugInfo.m_strUnitName = objChilrenNode.Attributes["DosageUnitName"].Value.Trim();
                    this.m_arrDrugs.Add(objDrugInfo);
                }
            }
        }
        /// <summary>
        /// 将指定的字符串通过转化为指定的decimal类型返回。
        /// </summary>
        /// <param name="strValue">字符串数值</param>
        /// <returns>转化后的decimal类型的数值</returns>
        private decimal ToDecimal(string strValue)
        {
            try
            {
                // Any conversion failure, such as "abc" or a value beyond decimal range, returns
                // 0. Convert.ToDecimal also gives 0 for a null string.
                return Convert.ToDecimal(strValue);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        ///  药品信息
        /// </summary>
        public class clsDrugInfo
        {
            /// <summary>
            ///  药品编码。
            /// </summary>
            public string m_strID = "";
            /// <summary>
            ///  药品名称。
            /// </summary>
            public string m_strName = "";
            /// <summary>
            ///  药品浓度。
            /// </summary>
            public decimal m_dmlChroma;
            /// <summary>
            ///  药品的单位名称。
            /// </summary>
            public string m_strUnitName = "";
            /// <summary>
            ///  药品单位编码。
            /// </summary>
            public string m_strUnitID = "";
        }
    }
    /// <summary>
    ///  药品XML解析器。
    /// </summary>
    [Serializable]
    public class clsAnaDrugXMLParser
    {
        /// <summary>
        ///  药品的枚举。
        /// </summary>
        private enmAnaDrugXMLDesc m_enmDrug;
        /// <summary>
        ///  药品XML描述。
        /// </summary>
        private string m_strDrugXML;
        /// <summary>
        ///  构造函数。
        /// </summary>
        /// <param name="p_enmDrug"></param>
        /// <param name="p_strDurgXML"></param>
        public clsAnaDrugXMLParser(enmAnaDrugXMLDesc p_enmDrug, string p_strDurgXML)
        {
            // Only stores the enum and the XML string as given. Nothing is parsed or validated
            // here.
            this.m_enmDrug = p_enmDrug;
            this.m_strDrugXML = p_strDurgXML;
        }
    }
    //事件类型表
    [Serializable]
    public class clsEventTypeInfo : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// The three ID and name strings start as "". m_strCustomEventID has no initialiser and
        /// stays null until assigned.
        /// </summary>
        public string m_strEventTypeID = "";
        public string m_strEventTypePID = "";
        public string m_strEventTypeName = "";
        public string m_strCustomEventID;
    }
    /// <summary>
    ///  病人基本信息
    /// </summary>
    [Serializable]
    public class clsPatientBaseInfo:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO 
    {
        /// <summary>
        /// No field has an initialiser. Every string starts null, and m_dtmInPatientDate and
        /// m_dtmBirthDate start at DateTime.MinValue, so readers must expect unset values.
        /// </summary>
        public string m_strPatientID;
        public string m_strPatientCardID;
        public string m_strName;
        public string m_strInPatientID;
        public DateTime m_dtmInPatientDate;
        public string m_strRegisterID;
        public string m_strDeptID;
        public string m_strDeptName;
        public string m_strAreaID;
        public string m_strAreaName;

        public string m_strSex;
        public DateTime m_dtmBirthDate;
        public string m_strTelephone;
        public string m_strAddress;
        public string m_strAge;
        public string m_strNative;
        public string m_strBedNO;
    }
}
