using System;
using System.Windows.Forms;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Cp.ValueObject
{

    /// <summary>
    /// The id, name, creator and date strings start empty, but the print, dataset and node fields
    /// start null. Both arrays are null until assigned, so a null array and a zero-length array are
    /// distinct states here.
    /// </summary>
    [Serializable]
    public class clsReports_VO
    {
        public string m_strReportId = "";
        public string m_strReportName = "";
        public string m_strCreatedBy = "";
        public string m_strCreateID = "";
        public string m_strCreationDate = "";
        /// <summary>
        /// ReportFiled and ReportView both hold clsViewFild, once directly and once wrapped in
        /// clsRportView. One field type therefore serves the report's own list and each view's
        /// list.
        /// </summary>
        public clsViewFild[] ReportFiled;
        public clsRportView[] ReportView;

        public string m_strPrintName;
        public string m_strDataSetName;
        public string m_strParentNodeID;
        public string m_strNodeID;
    }
    /// <summary>
    /// Wraps one array of clsViewFild so that clsReports_VO.ReportView can hold a list of such
    /// arrays. The array is null until assigned.
    /// </summary>
    [Serializable]
    public class clsRportView
    {
        public clsViewFild[] ReportViewFiled;
    }
    /// <summary>
    /// m_strReportId and m_strRelevanceId start empty; the other strings start null. Both bools
    /// start false, so a new field is neither a search field nor a report field.
    /// </summary>
    [Serializable]
    public class clsViewFild
    {
        public string m_strReportId = "";
        public string m_strFildName;
        public bool m_blSearchField;
        /// <summary>
        /// Sort and serial are strings, so text ordering puts "10" before "9". Numeric order needs
        /// parsing first.
        /// </summary>
        public string m_strSearchFieldSort;
        public string m_strSearchFieldSerial;
        public bool m_blReportField;
        public string m_strFildValue;
        public string m_strFildType;
        public string m_strFildexplanation;
        public string m_strRelatedinfo;
        public string m_strRelevanceId = "";
    }
    /// <summary>
    /// m_datModifyDate starts at DateTime.MinValue, which stands for a date not yet set. Every
    /// string starts null.
    /// </summary>
    [Serializable]
    public class clsSubRport_VO
    {
        public string m_strSeq;
        public string m_strName;
        public string m_strReportId;
        public string m_strSerial;
        public string m_strCondition;
        public string m_strConditionlist;
        public string m_strModifyUserId;
        public DateTime m_datModifyDate = DateTime.MinValue;
    }
    /// <summary>
    /// 报表中依赖于某一个数据类型的数据
    /// </summary>
    [Serializable]
    public class clsRptData_VO
    {
       /// <summary>
       /// All three start null.
       /// </summary>
       public string m_strDataName ;
       public string m_strDataType; 
       public string m_strTableName;
    }

    /// <summary>
    /// m_strTypeNO and m_strSiteShowNO hold ints despite the prefix and start at 0. Every string
    /// starts empty.
    /// </summary>
    [Serializable]
    public class clsRptType_VO
    {
        public string m_strTypeID = "";
        public string m_strTypeName = "";
        public int m_strTypeNO=0;
        public string m_strTypeStatus = "";
        public string m_strSiteShow = "";
        public int m_strSiteShowNO = 0;
        public string m_strUserID = "";
        public string m_strUserName = "";
        public string m_strReportID = "";
        public string m_strReportName = "";
        public string m_strPicture = "";
    }

    /// <summary>
    /// Most fields have no initializer: strings start null, ints 0, the float 0 and the byte arrays
    /// null. The dates are strings, so their format is whatever the code filling them used, and
    /// nothing here parses them. Any serialization of the object carries the byte arrays whole.
    /// </summary>
    [Serializable]
    public class clsEmployee_VO
    {
        public string m_strEMPID_CHR;
        public string m_strBEGINDATE_DAT;
        public string m_strFIRSTNAME_VCHR;
        public string m_strLASTNAME_VCHR;
        public string m_strEMPIDCARD_CHR;
        public string m_strPYCODE_CHR;
        /// <summary>
        /// Starts at -1, not 0, so a value never set can be told apart from a flag set to 0.
        /// </summary>
        public int m_intDoctorDutyFlag = -1;
        /// <summary>
        /// This and m_strReserveNo start empty while the other strings in the class start null.
        /// Code reading the rest must allow for null.
        /// </summary>
        public string m_strWBCODE_VCHR = string.Empty;
        public string m_strSEX_CHR;
        public string m_strEDUCATIONALLEVEL_CHR;
        public string m_strMARITALSTATUS_CHR;
        public string m_strTECHNICALRANK_CHR;
        public string m_strTECHNICALLEVEL_CHR;
        public string m_strLANGUAGEABILITY_VCHR;
        public string m_strBIRTHDATE_DAT;
        public string m_strOFFICEPHONE_VCHR;
        public string m_strHOMEPHONE_VCHR;
        public string m_strMOBILE_VCHR;
        public string m_strOFFICEADDRESS_VCHR;
        public string m_strOFFICEZIP_CHR;
        public string m_strHOMEADDRESS_VCHR;
        public string m_strHOMEZIP_CHR;
        public string m_strEMAIL_VCHR;
        public string m_strCONTACTNAME_VCHR;
        public string m_strCONTACTPHONE_VCHR;
        public string m_strREMARK_VCHR;
        public int m_intSTATUS_INT;
        public string m_strDEACTIVATE_DAT;
        public string m_strSHORTNAME_CHR;
        public string m_strOPERATORID_CHR;
        public string m_strHASPRESCRIPTIONRIGHT_CHR;
        public string m_strHASPSYCHOSISPRESCRIPTIONRIGHT_;
        public string m_strHASOPIATEPRESCRIPTIONRIGHT_CHR;
        public string m_strISEXPERT_CHR;
        /// <summary>
        /// float keeps about seven significant digits, so a fee of 0.1 is held as
        /// 0.100000001490116.
        /// </summary>
        public float m_fltEXPERTFEE_MNY;
        public string m_strISEXTERNALEXPERT_CHR;
        /// <summary>
        /// Starts at 1, so an employee built without setting it already has identity 1.
        /// </summary>
        public int m_intEMPLOYEEIDENTITY_INT = 1;
        public string m_strANCESTORADDR_VCHAR;
        public string m_strEXPERIENCE_VCHR;
        public string m_strEMPNO_CHR;
        public string m_strReserveNo = string.Empty;
        /// <summary>
        /// The byte arrays stay null until assigned, so check for null before reading Length.
        /// </summary>
        public byte[] m_bytSign;
        public byte[] m_bytFingerprint;
        public string m_strPSW_CHR;
        public string m_strDEPTCODE_CHR;
        public string strEmpNO;
        public string strDEPTID_CHR;
        public byte[] m_byteFinger;
    }

    /// <summary>
    /// m_strPermission, m_strSistNO and m_strSiteShowNO are ints starting at 0, so an unset
    /// permission reads as 0. Only the id and name start empty; the other strings, including the
    /// two dates, start null.
    /// </summary>
    [Serializable]
    public class clsReportNet_VO
    {
        public string m_strReportId="";
        public string m_strReportName="";
        public int m_strPermission;
        public int m_strSistNO;
        public string m_strCreationDate;
        public string m_strModifiedDate;
        public string m_strStatus;
        public string m_strPrintName;
        public string m_strDataSetName;
        public string m_strSiteShow;
        public int m_strSiteShowNO;
        public string m_strSiteShowType;
    }

    #region 检验VO

    /// <summary>
    /// m_datSampDate takes DateTime.Now when the constructor runs, so two items built a second
    /// apart differ by a second. BinaryFormatter does not run field initializers when it
    /// deserializes, so a deserialized item keeps the serialized time, not the time it arrived.
    /// m_intImportant starts at 1, not 0.
    /// </summary>
    [Serializable]
    public class clsClinic_Item_dict_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 字典组号
        /// </summary>
        public int m_intSeqID = 0;

        /// <summary>
        /// 处方输入码
        /// </summary>
        public string m_strINPUT_CODE = string.Empty;

        /// <summary>
        /// 项目类别
        /// </summary>
        public string m_strITEM_CLASS = string.Empty;

        /// <summary>
        /// 项目编码
        /// </summary>
        public string m_strITEM_CODE = string.Empty;
        /// <summary>
        /// 项目名称
        /// </summary>
        public string m_strITEM_NAME = string.Empty;

        /// <summary>
        /// 备注
        /// </summary>
        public string m_strRemark = string.Empty;
        /// <summary>
        /// 样本类型ID
        /// </summary>
        public string m_strSamp = string.Empty;

        /// <summary>
        /// 样本类型
        /// </summary>
        public string m_strSampDec = string.Empty;

        /// <summary>
        /// 执行科室
        /// </summary>
        public string m_strExcDept = string.Empty;

        /// <summary>
        /// 执行科室ID
        /// </summary>
        public string m_strExcDeptCode = string.Empty;

        /// <summary>
        /// 项目类型
        /// </summary>
        public string m_strType = string.Empty;

        /// <summary>
        /// 项目类型ID
        /// </summary>
        public string m_strTypeCode = string.Empty;

        /// <summary>
        /// 采样日期
        /// </summary>
        public DateTime m_datSampDate = DateTime.Now;

        /// <summary>
        /// 是否组合
        /// </summary>
        public string m_strIsGroup = string.Empty;

        /// <summary>
        /// 项目组
        /// </summary>
        public string m_strGroup = string.Empty;

        /// <summary>
        /// 急慢性
        /// </summary>
        public string m_strEmergency = string.Empty;

        /// <summary>
        /// 检验明组名称
        /// </summary>
        public string m_strTypeSub = string.Empty;

        /// <summary>
        /// 检验明组名称ID
        /// </summary>
        public string m_strTypeSubCode = string.Empty;

        /// <summary>
        /// 标识，默认1
        /// </summary>
        public int m_intImportant = 1;
    }

    #endregion

    /// <summary>
    /// 针对检验报告打印的VO
    /// </summary>
    [Serializable]
    public class clsEXAM_MASTER_VO : clsJALMEDOR_BaseVO
    {
    	/// <summary>
    	/// Charges and costs are float, which holds about seven significant digits: 12345.67 is
    	/// stored as 12345.669921875. Sums of many such values can drift by these amounts. The
    	/// decimal fields start at 0 and every string starts null.
    	/// </summary>
    	public decimal m_decCHARGE_INDICATOR;
		public decimal m_decPATIENT_LOCAL_ID;
		public float m_fltCHARGES;
		public float m_fltCOSTS;
		public string m_strBIRTH_PLACE;
		public string m_strCHARGE_TYPE;
		public string m_strCLIN_DIAG;
		public string m_strCLIN_SYMP;
		public string m_strDATE_OF_BIRTH;
		public string m_strDEVICE;
		public string m_strEXAM_CLASS;
		public string m_strEXAM_DATE_TIME;
		public string m_strEXAM_GROUP;
		public string m_strEXAM_MODE;
		public string m_strEXAM_NO;
		public string m_strEXAM_SUB_CLASS;
		public string m_strFACILITY;
		public string m_strIDENTIEY;
		public string m_strLOCAL_ID_CLASS;
		public string m_strMAILING_ADDRESS;
		public string m_strNAME;
		public string m_strNAME_PHONETIC;
		public string m_strNOTICE;
		public string m_strPATIENT_ID;
		public string m_strPATIENT_SOURCE;
		public string m_strPERFORMED_BY;
		public string m_strPHYS_SIGN;
		public string m_strRELEVANT_DIAG;
		public string m_strRELEVANT_LAB_TEST;
		public string m_strREPORT_DATE_TIME;
		public string m_strREPORTER;
		public string m_strREQ_DATE_TIME;
		public string m_strREQ_DEPT;
		public string m_strREQ_MEMO;
		public string m_strREQ_PHYSICIAN;
		public string m_strRESULT_STATUS;
		public string m_strSCHEDULED_DATE_TIME;
		public string m_strSEX;
		public string m_strSPM_RECVED_DATE;
		public string m_strTECHNICIAN;
		public string m_strVISIT_ID;
		public string m_strZIP_CODE;
    }

    /// <summary>
    /// 申请单打印VO
    /// </summary>
    [Serializable]
    public class clsLabTestMaster_VO : clsJALMEDOR_BaseVO
    {
		/// <summary>
		/// Age is a decimal, so a fractional age such as 0.5 fits. It is 0 until set, which reads
		/// the same as an age of zero.
		/// </summary>
		public decimal m_decAGE;
		public decimal m_decBILLING_INDICATOR;
		public decimal m_decPRINT_INDICATOR;
		public decimal m_decPRIORITY_INDICATOR;
		/// <summary>
		/// The visit id is a decimal here but a string in clsEXAM_MASTER_VO and clsSingle_VO, so
		/// moving it between them needs an explicit conversion. Here it defaults to 0; the string
		/// versions default to null.
		/// </summary>
		public decimal m_decVISIT_ID;
		/// <summary>
		/// Same float precision as the charges in clsEXAM_MASTER_VO: 12345.67 is held as
		/// 12345.669921875.
		/// </summary>
		public float m_fltCHARGES;
		public float m_fltCOSTS;
		public string m_strCHARGE_TYPE;
		public string m_strEXECUTE_DATE;
		public string m_strLABITEMCLASSCODE;
		public string m_strNAME;
		public string m_strNAME_PHONETIC;
		public string m_strNOTES_FOR_SPCM;
		public string m_strORDERING_DEPT;
		public string m_strORDERING_PROVIDER;
		public string m_strPATIENT_ID;
		public string m_strPERFORMED_BY;
		public string m_strRELEVANT_CLINIC_DIAG;
		public string m_strREQUESTED_DATE_TIME;
		public string m_strRESULT_STATUS;
		public string m_strRESULTS_RPT_DATE_TIME;
		public string m_strSEX;
		public string m_strSPCM_RECEIVED_DATE_TIME;
		public string m_strSPCM_SAMPLE_DATE_TIME;
		public string m_strSPECIMEN;
		public string m_strTEST_CAUSE;
		public string m_strTEST_NO;
		public string m_strTRANSCRIPTIONIST;
		public string m_strVERIFIED_BY;
		public string m_strWORKING_ID;
	}

    /// <summary>
    /// 医嘱变异VO
    /// </summary>
    [Serializable]
    public class clsOrderItemVaria_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 节点序号
        /// </summary>
        public int intNowNode=0;
        /// <summary>
        /// 住院登记ID
        /// </summary>
        public string strRegisterId = string.Empty;
        /// <summary>
        /// CPID
        /// </summary>
        public string strCpId = string.Empty;
        /// <summary>
        /// 类别
        /// </summary>
        public string strOrderClass = string.Empty;
        /// <summary>
        /// 医嘱编码
        /// </summary>
        public string strOrderCode = string.Empty;
        /// <summary>
        /// 医嘱名称
        /// </summary>
        public string strOrderName = string.Empty;
        /// <summary>
        /// 变异类型
        /// </summary>
        public string strOrderVariaType = string.Empty;
        /// <summary>
        /// 变异内容
        /// </summary>
        public string strOrderVariaDetail = string.Empty;
        /// <summary>
        /// 医嘱增加或减少
        /// </summary>
        public string strOderAddOrDel = string.Empty;
        /// <summary>
        /// 科室ID
        /// </summary>
        public string strDeptId = string.Empty;
        /// <summary>
        /// 记录医生
        /// </summary>
        public string strRecordEmp = string.Empty;
        /// <summary>
        /// 医嘱序号
        /// </summary>
        public string strOrderSeq = string.Empty;
        /// <summary>
        /// 记录时间(默认为登记时间)
        /// </summary>
        public string strRecordDat = string.Empty;
    }

    /// <summary>
    /// 医嘱执行时判断是否执行的VO
    /// </summary>
    [Serializable]
    public class clsOrderStatus_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 停止状态
        /// </summary>
        public int m_intFlag = 0;
        /// <summary>
        /// CANCEL_STATUS
        /// </summary>
        public string m_strCANCEL_STATUS;
        /// <summary>
        /// EXEC_STATUS
        /// </summary>
        public string m_strEXEC_STATUS;
        /// <summary>
        /// LONGORDER_STATUS
        /// </summary>
        public string m_strLONGORDER_STATUS;
        /// <summary>
        /// NEW_STATUS
        /// </summary>
        public string m_strNEW_STATUS;
        /// <summary>
        /// POST_STATUS
        /// </summary>
        public string m_strPOST_STATUS;
        /// <summary>
        /// STOP_STATUS
        /// </summary>
        public string m_strSTOP_STATUS;
        /// <summary>
        /// 临时医嘱状态
        /// </summary>
        public string m_strTEMPORDER_STATUS;
    }

    /// <summary>
    /// 医嘱单个停止VO
    /// </summary>
    [Serializable]
    public class clsSingle_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 操作类型
        /// </summary>
        public int m_intOperateType = 0;
        /// <summary>
        /// 医嘱ID
        /// </summary>
        public string m_strORDERID;
        /// <summary>
        /// 就诊病人ID
        /// </summary>
        public string m_strPATIENT_ID;
        /// <summary>
        /// 就诊次数ID
        /// </summary>
        public string m_strVISIT_ID;
    }

    #region 单病种报表数据VO
    /// <summary>
    /// 单病种报表数据VO
    /// </summary>
    [Serializable]
    public class clsSingleDiseaseRpt_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 平均住院日
        /// </summary>
        public string strPjzyr = string.Empty;
        /// <summary>
        /// 病种死亡率
        /// </summary>
        public string strBzswl = string.Empty;
        /// <summary>
        /// 治愈率
        /// </summary>
        public string strZyl = string.Empty;
        /// <summary>
        /// 好转率
        /// </summary>
        public string strHzl = string.Empty;
        /// <summary>
        /// 医院感染率
        /// </summary>
        public string strYygrl = string.Empty;
        /// <summary>
        /// 手术部位感染率
        /// </summary>
        public string strSsbrgrl = string.Empty;
        /// <summary>
        /// 并发症1
        /// </summary>
        public string strBfz1 = string.Empty;
        /// <summary>
        /// 并发症2
        /// </summary>
        public string strBfz2 = string.Empty;
        /// <summary>
        /// 并发症3
        /// </summary>
        public string strBfz3 = string.Empty;
        /// <summary>
        /// 并发症比例1
        /// </summary>
        public string strBfzbl1 = string.Empty;
        /// <summary>
        /// 并发症比例2
        /// </summary>
        public string strBfzbl2 = string.Empty;
        /// <summary>
        /// 并发症比例3
        /// </summary>
        public string strBfzbl3 = string.Empty;
        /// <summary>
        /// 总住院人数
        /// </summary>
        public string strZyzrs = string.Empty;
        /// <summary>
        /// 进入路径患者总人次数
        /// </summary>
        public string strJrljhzzrcs = string.Empty;
        /// <summary>
        /// 完成路径人次数
        /// </summary>
        public string strWcljrcs = string.Empty;
        /// <summary>
        /// 出现变异患者数
        /// </summary>
        public string strCxbyhzs = string.Empty;
        /// <summary>
        /// 次均住院总费用
        /// </summary>
        public string strCjzfy = string.Empty;
        /// <summary>
        /// 次均住院药费
        /// </summary>
        public string strCjzyf = string.Empty;
        /// <summary>
        /// 人均住院总费用
        /// </summary>
        public string strRjzfy = string.Empty;
        /// <summary>
        /// 人均住院药费
        /// </summary>
        public string strRjzyf = string.Empty;
        /// <summary>
        /// 耗材费用比
        /// </summary>
        public string strHcfybl = string.Empty;
        /// <summary>
        /// 检查费用比
        /// </summary>
        public string strJcfybl = string.Empty;
    }
    #endregion

    /// <summary>
    /// 路径表VO
    /// </summary>
    [Serializable]
    public class clsCpDict_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 路径标准费用
        /// </summary>
        public decimal m_decStandardcost_mny = 0;
        /// <summary>
        /// 路径最小天数
        /// </summary>
        public int m_intMinday_int = 0;
        /// <summary>
        /// 路径最大天数
        /// </summary>
        public int m_intMaxday_int = 0;
        /// <summary>
        /// 路径节点数
        /// </summary>
        public int m_intNodeCount = 0;
        /// <summary>
        /// 路径ID
        /// </summary>
        public string m_strCPID_CHR = "";
        /// <summary>
        /// 路径名称
        /// </summary>
        public string m_strNAME_CHR = "";
        /// <summary>
        /// 路径代码
        /// </summary>
        public string m_strCODE_VCHR = "";
        /// <summary>
        /// 路径五笔码
        /// </summary>
        public string m_strWBCODE_CHR = "";
        /// <summary>
        /// 路径拼音码
        /// </summary>
        public string m_strPYCODE_CHR = "";
        /// <summary>
        /// 路径标准期  XX天完成
        /// </summary>
        public string m_outstandard_vchr = string.Empty;
        /// <summary>
        /// 制作者promanid
        /// </summary>
        public string m_strCREATORID_CHR = "";
        /// <summary>
        /// 制作时间
        /// </summary>
        public string m_strCREATEDATE_DAT = "";
        /// <summary>
        /// 是否停用 0,1,2
        /// </summary>
        public int m_intIsused_int = 1;

        /// <summary>
        /// 按科制订CP程序时，需对制订的科室进行识别
        /// </summary>
        public string m_strCpDeptID = string.Empty;
        /// <summary>
        /// 按科制订CP程序时，需对制订的科室进行识别、科室名称
        /// </summary>
        public string m_strCpDeptName = string.Empty;

        //对路径继承注册时用的 属性
        /// <summary>
        /// ICD10编码
        /// </summary>
        public string m_strCpICD10 = string.Empty;
        /// <summary>
        /// 临床诊断
        /// </summary>
        public string m_strCpDiag = string.Empty;
        /// <summary>
        /// 描述
        /// </summary>
        public string m_strCpDec = string.Empty;
        
        /// <summary>
        /// 是否入组
        /// </summary>
        public string m_strCpSuitable = string.Empty;
        ///<summary>
        ///可替性
        ///</summary>
        public string  m_strKZQ=string.Empty;

        /// <summary>
        /// 满意度是否结算
        /// </summary>
        public string m_strSatisfaction = String.Empty;
    }

    /// <summary>
    /// 路径入组诊断VO
    /// </summary>
    [Serializable]
    public class clsCpDictInnecessary_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 路径ID
        /// </summary>
        public string m_strCpID = string.Empty;
        /// <summary>
        /// ICD编码
        /// </summary>
        public string m_strCpIcdCode = string.Empty;
        /// <summary>
        /// 诊断名称
        /// </summary>
        public string m_strCpDiagnose = string.Empty;
    }

    /// <summary>
    /// 路径纳入标准VO
    /// </summary>
    [Serializable]
    public class clsCpDictInFull_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 路径ID
        /// </summary>
        public string m_strCpID = string.Empty;
        /// <summary>
        /// ICD名字
        /// </summary>
        public string m_strIcdName = string.Empty;
        /// <summary>
        /// ICD编号
        /// </summary>
        public string m_strIcdCode = string.Empty;
    }

    /// <summary>
    /// 路径排除标准VO
    /// </summary>
    [Serializable]
    public class clsCpDictOutFull_VO : clsJALMEDOR_BaseVO
    {

        /// <summary>
        /// 路径ID
        /// </summary>
        public string m_strCpID = string.Empty;
        /// <summary>
        /// 排除标准
        /// </summary>
        public string m_strCpOutFull = string.Empty;
    }

    /// <summary>
    /// 路径扩展档案VO
    /// </summary>
    [Serializable]
    public class clsCpDictExtend_VO : clsJALMEDOR_BaseVO
    {
    }

    /// <summary>
    /// 路径入径常规治疗
    /// </summary>
    [Serializable]
    public class clsCpTreatDic_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 节点顺序号
        /// </summary>
        public int intCpTreatNodeNO;
        /// <summary>
        /// 路径ID
        /// </summary>
        public string strCpId = string.Empty;
        /// <summary>
        /// 常规治疗
        /// </summary>
        public string strCpTreatMent = string.Empty;
    }

    /// <summary>
    /// 路径入径常规护理
    /// </summary>
    [Serializable]
    public class clsCpNurseDic_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 节点顺序号
        /// </summary>
        public int intCpNurseNodeNO;
        /// <summary>
        /// 路径ID
        /// </summary>
        public string strCpId = string.Empty;
        /// <summary>
        /// 常规护理
        /// </summary>
        public string strCpNurse = string.Empty;
    }

    /// <summary>
    /// 路径病历文书VO
    /// </summary>
    [Serializable]
    public class clsCpEmrDic_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 节点顺序号
        /// </summary>
        public int m_intCpEmrNodeNO;
        /// <summary>
        /// 病历序号
        /// </summary>
        public int m_intEmrNo;
        /// <summary>
        /// 窗体命名空间
        /// </summary>
        public string m_strFormNameSpace;
        /// <summary>
        /// 窗体名称
        /// </summary>
        public string m_strFormname;
        /// <summary>
        /// 窗体描述
        /// </summary>
        public string m_strFormDesc;
        /// <summary>
        /// 程序集名称
        /// </summary>
        public string m_strDllName;
        /// <summary>
        /// 操作类名
        /// </summary>
        public string m_strOpraClassName;
        /// <summary>
        /// 操作方法名
        /// </summary>
        public string m_strOpraMethodName;
        /// <summary>
        /// 父节点
        /// </summary>
        public int m_intParent;
        /// <summary>
        /// These three have no initializer and start null, unlike m_strCpId, which starts empty.
        /// </summary>
        public string m_strId;
        public string m_strName;
        public string m_strOneBcellId;
        /// <summary>
        /// 类型
        /// </summary>
        public int m_intType;
        /// <summary>
        /// 文档分类
        /// </summary>
        public string m_strCaseType;
        /// <summary>
        /// 路径ID
        /// </summary>
        public string m_strCpId = string.Empty;
    }

    /// <summary>
    /// 路径医嘱字典VO
    /// </summary>
    [Serializable]
    public class clsCpOrderDict_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 节点顺序号
        /// </summary>
        public int intCpOrderNodeNO=0;
        /// <summary>
        /// 路径编码
        /// </summary>
        public string m_strCPID_CHR = "";
        /// <summary>
        /// 医嘱序号
        /// </summary>
        public string strOrderSeq = string.Empty;
        /// <summary>
        /// 医嘱编码
        /// </summary>
        public string m_strORDERDICID_CHR = "";
        /// <summary>
        /// 频次代码
        /// </summary>
        public string m_strFREQID_CHR = "";
        /// <summary>
        /// 频率名称
        /// </summary>
        public string m_strExecFreqName = "";
        /// <summary>
        /// 剂量单位
        /// </summary>
        public string m_strDOSAGEUNIT_CHR;
        /// <summary>
        /// 使用单位
        /// </summary>
        public string m_strUSEUNIT_CHR = "";
        /// <summary>
        /// 剂量
        /// </summary>
        public float m_fltDOSAGE_DEC = 0f;
        /// <summary>
        /// 服药次数
        /// </summary>
        public string m_strUSE_DEC;
        /// <summary>
        /// 取药数量
        /// </summary>
        public string m_strGET_DEC;
        /// <summary>
        /// 取药单位
        /// </summary>
        public string m_strGETUNIT_CHR = "";
        /// <summary>
        /// 用药方法
        /// </summary>
        public string m_strDOSETYPE_CHR = "";
        /// <summary>
        /// 使用方法名称
        /// </summary>
        public string m_strDosetypeName = "";
        /// <summary>
        /// 诊疗类别编码
        /// </summary>
        public string m_strENTRUST_VCHR = "";
        /// <summary>
        /// 诊疗类别名称
        /// </summary>
        public string m_strGroupName = "";
        /// <summary>
        /// 医嘱名称
        /// </summary>
        public string m_strOrderdicName = "";
        /// <summary>
        /// 医嘱名称
        /// </summary>
        public string m_strOrderName = "";
        /// <summary>
        /// 频次名称
        /// </summary>
        public string m_strFreqName = "";
        /// <summary>
        /// 父医嘱编码
        /// </summary>
        public string m_strPARENTID_CHR = "";
        /// <summary>
        /// 父医嘱节点
        /// </summary>
        public string m_strParentName = "";
        /// <summary>
        /// 是否主药
        /// </summary>
        public int m_intISRICH_INT=0;
        /// <summary>
        /// 样本编码
        /// </summary>
        public string m_strSAMPLEID_VCHR = "";
        /// <summary>
        /// 样本名称
        /// </summary>
        public string m_strSAMPLEName_VCHR = "";
        /// <summary>
        /// 检验部位编码
        /// </summary>
        public string m_strPARTID_VCHR = "";
        /// <summary>
        /// 检验部位名称
        /// </summary>
        public string m_strPARTNAME_VCHR = "";
        /// <summary>
        /// 护理分类编码
        /// </summary>
        public string m_strOrderDicCateID = "";
        /// <summary>
        /// 护理分类名称
        /// </summary>
        public string m_strOrderDicCateName = "";
        /// <summary>
        /// 规格
        /// </summary>
        public string m_strItemspec_vchr = "";
        /// <summary>
        /// 执行科室ID
        /// </summary>
        public string m_strExecDeptID = string.Empty;
        /// <summary>
        /// 是否父医嘱
        /// </summary>
        public int m_intIFPARENTID_INT=0;
        /// <summary>
        /// 执行时间
        /// </summary>
        public string m_strExecTime = string.Empty;
        /// <summary>
        /// 说明码
        /// </summary>
        public string m_strRemark = string.Empty;
        /// <summary>
        /// 医嘱执行类型
        /// </summary>
        public int m_intEXECUTETYPE_INT=0;
        /// <summary>
        /// 出院带药天数
        /// </summary>
        public int m_intOUTGETMEDDAYS_INT=0;
        /// <summary>
        /// 每次皮试药物执行几针
        /// </summary>
        public int m_intATTACHTIMES_INT=0;
        /// <summary>
        /// 医保类别名称
        /// </summary>
        public string m_strZalranexTypeName = "";
        /// <summary>
        /// 随机医嘱
        /// </summary>
        public int m_intRecipenNo=0;
        /// <summary>
        /// 医嘱类别
        /// </summary>
        public string m_strOrderClass = string.Empty;
        /// <summary>
        /// 是否备注费
        /// </summary>
        public int m_intRateType=0;
        /// <summary>
        /// 剂量比率
        /// </summary>
        public decimal m_dmlDosageRate = 1;
        /// <summary>
        /// 医嘱单价
        /// </summary>
        public decimal m_dmlPrice=0;
        /// <summary>
        /// 是否需要加收护理费
        /// </summary>
        public int m_intISNEEDFEEL=0;
        /// <summary>
        /// 一次用量
        /// </summary>
        public decimal m_dmlOneUse=0;
        /// <summary>
        /// 是否录入取药量
        /// </summary>
        public int m_intIPNOQTYFLAG_INT=0;
        /// <summary>
        /// 药嘱是否停用
        /// </summary>
        public int m_intOrderDicStop=0;
        /// <summary>
        /// 是否每天使用
        /// </summary>
        public int m_intUseEveryDay=0;
        /// <summary>
        /// 执行频次间隔字段
        /// </summary>
        public string m_strFreqInterval_Unit = string.Empty;
        /// <summary>
        /// 是否记帐
        /// </summary>
        public int m_intIPChargeflag=0;
        /// <summary>
        /// cnid_chr
        /// </summary>
        public string cnid_chr = string.Empty;
        /// <summary>
        /// explain_chr
        /// </summary>
        public string explain_chr = string.Empty;
         /// <summary>
        /// 取药的包装数量(用于出院带药按天计算时用)
        /// </summary>
        public decimal m_dclPackQty=0;
        /// <summary>
        /// 执行频次中的频次单位次数
        /// </summary>
        public int m_intFreqCount=0;
        /// <summary>
        /// 执行频率中的间隔时间
        /// </summary>
        public int m_intFreqInterval=0;
    }

    /// <summary>
    /// 路径变异VO
    /// </summary>
    [Serializable]
    public class clsCpVariation_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 节点顺序号
        /// </summary>
        public int intCpVariationNodeNO;
        /// <summary>
        /// 路径ID
        /// </summary>
        public string strCpId = string.Empty;
        /// <summary>
        /// 注册ID
        /// </summary>
        public string strRegisterID = string.Empty;
        /// <summary>
        /// 变异描述
        /// </summary>
        public string strCpVariation = string.Empty;
        /// <summary>
        /// 变异节点的名称
        /// </summary>
        public string strCpNodeName = string.Empty;
        /// <summary>
        /// 变异类型
        /// </summary>
        public string strVariaType = string.Empty;
        /// <summary>
        /// 变异影响
        /// </summary>
        public string strVariaEffect = string.Empty;
        /// <summary>
        /// 住院ID
        /// </summary>
        public string strInPatientID = string.Empty;
        /// <summary>
        /// 入住院日期
        /// </summary>
        public DateTime dtmInPatientDate = DateTime.MinValue;
        /// <summary>
        /// 变异方向
        /// </summary>
        public int strDirection_int = -1;
        /// <summary>
        /// 变异发生时间
        /// </summary>
        public DateTime strv_date = DateTime.MinValue;
        /// <summary>
        /// 采取措施
        /// </summary>
        public string strMeasures_chr = string.Empty;
        /// <summary>
        /// 解决措施
        /// </summary>
        public string strTxtSolve_chr = string.Empty;
        /// <summary>
        /// 医生
        /// </summary>
        public string strTxtDoctor_chr = string.Empty;
        /// <summary>
        /// 质控护士
        /// </summary>
        public string strTxtQCNurse_chr = string.Empty;
    }

    /// <summary>
    /// 路径病人入出表
    /// </summary>
    [Serializable]
    public class clsCpPatient_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 0,1,2
        /// </summary>
        public int intIsVariation = 0;
        /// <summary>
        /// 是否退出路径
        /// </summary>
        public int intIsDropOut = 0;
        /// <summary>
        /// 注册Id
        /// </summary>
        public string strRegisterID = string.Empty;
        /// <summary>
        /// 病人Id
        /// </summary>
        public string strPatientID = string.Empty;
        /// <summary>
        /// 路径Id
        /// </summary>
        public string strCpID = string.Empty;
        /// <summary>
        /// 医生Id
        /// </summary>
        public string strDoctorID = string.Empty;
        /// <summary>
        /// 科室Id
        /// </summary>
        public string strDeptID = string.Empty;
        /// <summary>
        /// 进入路径的时间
        /// </summary>
        public DateTime dtmInCp = System.DateTime.Now;
        /// <summary>
        /// 退出路径的时间
        /// </summary>
        public DateTime dtmOutCp = System.DateTime.Now;
        /// <summary>
        /// 病人入路径对应编码
        /// </summary>
        public string m_strICD10 = string.Empty;
        /// <summary>
        /// 病人入路径对应名称
        /// </summary>
        public string m_strICD10Name = string.Empty;
    }

    /// <summary>
    /// 路径别名VO
    /// </summary>
    [Serializable]
    public class clsCpAlias_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
       
        /// <summary>
        /// 路径ID
        /// </summary>
        public string strCpId = string.Empty;
        /// <summary>
        /// 顺序号
        /// </summary>
        public string strAliasSeq = string.Empty;
        /// <summary>
        /// 路径别名
        /// </summary>
        public string strDiagAlias = string.Empty;
        
    }


    /// <summary>
    /// Both day bounds start at 0. Nothing in this class ties m_intMinDay to m_intMaxDay, so a
    /// window of 5 to 3 is stored as given.
    /// </summary>
    [Serializable]
    public class clsCpNodeInfo:clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 节点号
        /// </summary>
        public int m_intCpNodeNo = 0;
        /// <summary>
        /// 最早天数
        /// </summary>
        public int m_intMinDay = 0;
        /// <summary>
        /// 最晚天数
        /// </summary>
        public int m_intMaxDay = 0;

        /// <summary>
        /// 路径ID
        /// </summary>
        public string m_strCpId = string.Empty;
        /// <summary>
        /// 节点描述
        /// </summary>
        public string m_strCpNodeDes = string.Empty;
    }
    /// <summary>
    /// 路径执行进展VO
    /// </summary>
    [Serializable]
    public class clsCpExecuteProcess_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 路径节点
        /// </summary>
        public int intCpNode = 0;
        /// <summary>
        /// 是否是当前节点
        /// </summary>
        public int intNowFlag = 0;
        /// <summary>
        /// 进入路径时间
        /// </summary>
        public DateTime dtmCpIndate=DateTime.MinValue;
        /// <summary>
        /// 注册ID
        /// </summary>
        public string strRegsiterId = string.Empty;
        /// <summary>
        /// 路径ID
        /// </summary>
        public string strCpId = string.Empty;
        /// <summary>
        /// 医生ID
        /// </summary>
        public string strDoctorId = string.Empty;
    }

    /// <summary>
    /// m_dtCreate starts at DateTime.MinValue to stand for no date. The string fields start null
    /// while the two int flags start at 0.
    /// </summary>
    [Serializable]
    public class clsCpBihOrder:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime m_dtCreate=DateTime.MinValue;
        /// <summary>
        /// 是否随机
        /// </summary>
        public int m_intISSAMERECIPENO_INT=0;
        /// <summary>
        /// 是否共享为公共医嘱
        /// </summary>
        public int m_intShareType=0;
        /// <summary>
        /// 区域
        /// </summary>
        public string m_strAREAID_VCHR;
        /// <summary>
        /// 创建医生
        /// </summary>
        public string m_strCreatorID;
        /// <summary>
        /// 醫囑描述
        /// </summary>
        public string m_strDes;
        /// <summary>
        /// 路径ID
        /// </summary>
        public string m_strCpId;
        /// <summary>
        /// 节点描述
        /// </summary>
        public string m_strCpNodeDec;

        /// <summary>
        /// 节点序号
        /// </summary>
        public int intCpNodeNo=0;
    }

    /// <summary>
    /// All three strings start empty, so an unset id reads as the empty string rather than null.
    /// </summary>
    [Serializable]
    public class clsCpVariaType_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 变异类型ID
        /// </summary>
        public string strVariaTypeID = string.Empty;
        /// <summary>
        /// 变异类型
        /// </summary>
        public string strVariaTypeName = string.Empty;
        /// <summary>
        /// 变异类型助记符
        /// </summary>
        public string strVariaTypeCode = string.Empty;
    }

    /// <summary>
    /// All three strings start empty, so an unset id reads as the empty string rather than null.
    /// </summary>
    [Serializable]
    public class clsCpVariaEffect_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 变异影响ID
        /// </summary>
        public string strVariaID = string.Empty;
        /// <summary>
        /// 变异影响
        /// </summary>
        public string strVariaEffect = string.Empty;
        /// <summary>
        /// 变异影响助记符
        /// </summary>
        public string strVariaEffectCode = string.Empty;
    }

    /// <summary>
    /// Only the four-argument constructor exists, so there is no parameterless one. Code that calls
    /// new() on this type, or a serializer that builds instances through a default constructor such
    /// as XmlSerializer, cannot create it. HorizontalAlignment ties this value object to the
    /// System.Windows.Forms assembly.
    /// </summary>
    [Serializable]
    public class clsListViewColumns_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 用来构造ListView的Column
        /// </summary>
        /// <param name="p_Text">标题内容</param>
        /// <param name="p_FieldName">标题字段</param>
        /// <param name="p_TextAlign">对齐方式</param>
        /// <param name="p_width">显示宽度</param>
        public clsListViewColumns_VO(string p_Text, string p_FieldName, HorizontalAlignment p_TextAlign, Int32 p_width)
        {
            // Field initializers run before this body, so a null p_Text replaces the empty-string
            // default with null.
            Text = p_Text;
            FieldName = p_FieldName;
            TextAlign = p_TextAlign;
            // This is the only constructor, so the initializer value of 60 is always overwritten
            // here. The width is stored as given, so 0 or a negative number is kept.
            Width = p_width;
        }

        /// <summary>
        /// 对齐方式
        /// </summary>

        public  HorizontalAlignment TextAlign;
        /// <summary>
        /// 标题内容
        /// </summary>
        public string Text=string.Empty;

        /// <summary>
        /// 标题字段
        /// </summary>
        public string FieldName=string.Empty;

        /// <summary>
        /// 显示宽度
        /// </summary>
        public Int32 Width=60;
    }

    /// <summary>
    /// dtmOutCpDat is set to DateTime.Now when the object is built. An instance whose exit time is
    /// never filled in therefore carries its construction time, not DateTime.MinValue. The int
    /// flags all start at 0 and the strings start empty.
    /// </summary>
    [Serializable]
    public class clsOutDetailInfo_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public int intIsVariation = 0;
        public int intOutStatus = 0;
        public int intIsInfection = 0;
        public int intIsSurgeryinfect = 0;
        public int intIsComplications = 0;
        public string strRegisterId = string.Empty;
        public string strPatientId = string.Empty;
        public string strCpId = string.Empty;
        public string strDoctorId = string.Empty;
        public string strDeptId = string.Empty;
        public DateTime dtmOutCpDat = System.DateTime.Now;
        public string strDropOutType = string.Empty;
        public string strDropOutReason = string.Empty;
        public string strSatisfaction_vchr = String.Empty;
    }

    /// <summary>
    /// 医嘱变异类型VO
    /// </summary>
    [Serializable]
    public class clsCpOrderClass_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 医嘱类型编码
        /// </summary>
        public string strCnid = string.Empty;
        /// <summary>
        /// 医嘱类型名称
        /// </summary>
        public string strClassName = string.Empty;
        /// <summary>
        /// 助记符
        /// </summary>
        public string strCode = string.Empty;
        /// <summary>
        /// 拼音码
        /// </summary>
        public string strPYCode = string.Empty;
        /// <summary>
        /// 五笔码
        /// </summary>
        public string strWBCode = string.Empty;
        /// <summary>
        /// 是否有效
        /// </summary>
        public int intIsValid = 1;
        /// <summary>
        /// 备注
        /// </summary>
        public string strRemarks = string.Empty;
        /// <summary>
        /// 诊疗归属科室编码
        /// </summary>
        public string strAttributionDeptid = string.Empty;
        /// <summary>
        /// Starts empty like the other strings in this class, so an unset department name is the
        /// empty string rather than null.
        /// </summary>
        public string strDeptName = string.Empty;
    }

    /// <summary>
    /// No field has an initializer: strings start null, bools false, ints 0. A new template
    /// therefore has m_intIfConfirm 0. Because null is not "1", m_strIsNew counts as an existing
    /// template under the rule written on that field.
    /// </summary>
    [Serializable]
    public class clsCaseTemplateVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 模板ID
        /// </summary>
        public string  m_strCaseID ;

        /// <summary>
        /// 文档模板名称
        /// </summary>
        public string  m_strCaseName ;

        /// <summary>
        /// 前台模板
        /// </summary>
        public string  m_strCaseXaml ;

        /// <summary>
        /// 前台模板(更新时使用)
        /// </summary>
        public string  m_strCaseXamlUpdate ;

        /// <summary>
        /// 时限ID
        /// </summary>
        public string  m_strTimeLimitID ;

        /// <summary>
        /// 文档分类
        /// </summary>
        public string  m_strCaseType ;

        /// <summary>
        /// 大类ID
        /// </summary>
        public string  m_strCaseParentID ;

        /// <summary>
        /// 大类名称
        /// </summary>
        public string  m_strCaseParentName ;

        /// <summary>
        /// 是否需要签名确认（1是 0否 2隐藏）
        /// </summary>
        public int m_intIfConfirm;

        /// <summary>
        /// 是否需要另起一页
        /// </summary>
        public bool  m_blnIsNewPage ;

        /// <summary>
        /// 是否可重复写
        /// </summary>
        public bool  m_blnIsMultiple ;

        /// <summary>
        /// 医院ID
        /// </summary>
        public string  m_strHjalririaID ;

        /// <summary>
        /// 排序ID
        /// </summary>
        public int m_intSortID ;

        /// <summary>
        /// 模板所属科室ID
        /// </summary>
        public string m_strTemplateDeptID ;

        /// <summary>
        /// 模板所属科室名称
        /// </summary>
        public string m_strTemplateDeptName ;

        /// <summary>
        /// 是否必写1是0否
        /// </summary>
        public bool m_blnIsMust ;

        /// <summary>
        /// isnew(1新创建的；非1的 已存在)
        /// </summary>
        public string m_strIsNew ;

        /// <summary>
        /// 病历业务活动代码
        /// </summary>
        public string m_strBusinessActivityCode ;
    }
}
