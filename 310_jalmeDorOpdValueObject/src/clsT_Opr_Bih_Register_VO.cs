using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// Inpatient registration. Text fields start as null in the first block and as empty strings
    /// further down. Ints start at 0, except m_intNursingClass and m_intOLDSysPatient, which start
    /// at -1.
    /// </summary>
    [System.Serializable]
    public class clsT_Opr_Bih_Register_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 挂号ID
        /// </summary>
        public string m_strREGISTERID_CHR = null;
        /// <summary>
        /// 病人ID
        /// </summary>
        public string m_strPATIENTID_CHR = null;
        /// <summary>
        /// 是否留床
        /// </summary>
        public int m_intISBOOKING_INT = 0;
        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strINPATIENTID_CHR = null;
        /// <summary>
        /// 入院时间
        /// </summary>
        public string m_strINPATIENT_DAT = null;
        /// <summary>
        /// 科室ID
        /// </summary>
        public string m_strDEPTID_CHR = null;
        /// <summary>
        /// 病区ID
        /// </summary>
        public string m_strAREAID_CHR = null;
        /// <summary>
        /// 床号ID
        /// </summary>
        public string m_strBEDID_CHR = null;
        /// <summary>
        /// 病人类型:1选择医师 2当班医师 3主任医师
        /// </summary>
        public int m_intTYPE_INT = 0;
        /// <summary>
        /// 诊断
        /// </summary>
        public string m_strDIAGNOSE_VCHR = null;
        /// <summary>
        /// 限额比率
        /// </summary>
        public double m_dblLIMITRATE_MNY = 0;
        /// <summary>
        /// 住院次数
        /// </summary>
        public int m_intINPATIENTCOUNT_INT = 0;
        /// <summary>
        /// 状态00001:留床00002:挂号03:10:出院04:预出院
        /// </summary>
        public int m_intSTATE_INT = 0;
        /// <summary>
        /// 区分记录 0：删除 1：有效
        /// </summary>
        public int m_intSTATUS_INT = 0;
        /// <summary>
        /// 操作人ID
        /// </summary>
        public string m_strOPERATORID_CHR = null;
        /// <summary>
        /// 修改时间
        /// </summary>
        public string m_strMODIFY_DAT = null;
        /// <summary>
        /// 病人状态	1：登记 2：审查 3：审查通过;4：入科准备
        /// </summary>
        public int m_intPSTATUS_INT = 0;
        /// <summary>
        /// 住院类别
        /// 1：正常住院
        /// 4：日间
        /// </summary>
        public int m_intINPATIENTNOTYPE_INT = 0;
        /// <summary>
        /// 是否门诊转住院
        /// </summary>
        public string m_intISFROMCLINIC = null;
        public string m_strCLINICSAYPREPAY = null;
        /// <summary>
        /// 医疗类别ID
        /// </summary>
        public string m_strPAYTYPEID_CHR = null;

        /// <summary>
        /// 关联病人ID
        /// 主要是用于产科用，例如婴儿信息
        /// </summary>
        public string m_strRELATEREGISTERID_CHR = null;

        /// <summary>
        /// 新生婴儿
        /// </summary>
        public int m_intBORNNUM_INT = 0;

        /// <summary>
        /// 扩展列
        /// </summary>
        public string m_strEXTENDID_VCHR = null;

        public string m_strNurseOrderdic = null;
        public string m_strEatOrderdic = null;

        ///<summary>
        /// 其它系统对照表传入医师病人状态
        /// 依次对应的是 1:门诊 2:住院 3:只诊断
        /// </summary>
        public int m_intDiseaseType = 0;
        /// <summary>
        /// A double, like m_dblLIMITRATE_MNY and m_dblPreMoney, whereas money on the outpatient
        /// objects is decimal. C# has no implicit conversion between the two, so cast explicitly.
        /// </summary>
        public double m_dblOverDraft = 0;
        /// <summary>
        /// 是否是老系统
        /// -1:默认
        /// 1：新系统
        /// 2：老系统一
        /// </summary>
        public int m_intOLDSysCount = 0;

        /// <summary>
        /// Display names, starting empty.
        /// </summary>
        public string m_strDeptName = "";
        public string m_strAreaName = "";
        public string m_strBedNo = "";
        public string m_strOperatorName = "";
        public string m_strTypeName = "";
        public string m_strPstatusName = "";
        /// <summary>
        /// 增加住院病人信息接口
        /// </summary>
        public string m_strCASEDOCTOR_CHR = "";
        public string m_strdoctname = "";
        public string DES_VCHR = "";
        public string m_strMZDOCTOR_CHR = "";
        public string m_strMZDIAGNOSE_VCHR = "";
        public string m_stroutdoctorname = "";
        //增加病人住院医疗、病种
        public string m_strDIAGNOSEID_CHR = "";
        public string m_strINAREADATE_DAT = "";
        public string m_strICD10DIAGID_VCHR = "";
        public string m_strICD10DIAGTEXT_VCHR = "";
        public string m_strPatientJYDJH = null;//病人就医单据号
        public double m_dblPreMoney = 0;//入院沉淀金
        public string m_strDISTRICT_VCHR = null;//西院手机端
        /// <summary>
        /// No initializer, so it starts at 0.
        /// </summary>
        public int m_intFeeStatus;
        public string m_strCaseDoctorDept = "";//住院接诊科室
        /// <summary>
        /// Starts at -1, outside the 1 to 3 range listed, so an unset value can be told apart from
        /// a real class.
        /// </summary>
        public int m_intNursingClass = -1;//1:一级护理2：二级护理3：三级护理 
        public string m_strOutDiagnose = "";//新增门诊临床诊断带出回车
        public string m_strInhosPurpose = null;//住院目的
        public string m_strYBType = null;//医保住院类型
        /// <summary>
        /// 门诊到住院中间标志
        /// </summary>
        public string m_strMZInApplyID = string.Empty;
        public string m_strDisesase_vchr = null;////病种编码
        public int m_intOutHjalririaType = 0;//出院方式
        public bool m_blnCanInhjalririaAgain = false;//是否可以重复入院
        public int m_intAccidentType = 0;
        /// <summary>
        /// DateTime cannot be null, so MinValue is the unset value here.
        /// </summary>
        public System.DateTime m_dtmOutHjalririaDate = DateTime.MinValue;
        public string m_strRegisterEmp = "";//2019-03-21登记人
        public string m_strRegisterDate = "";//2019-03-21登记时间
        public int m_intHemodialysis = 0;
        /// <summary>
        /// Starts at -1, the default named in its note. m_intOLDSysCount, documented with the same
        /// values, starts at 0.
        /// </summary>
        public int m_intOLDSysPatient = -1;//是否老系统:-1:默认 1：新系统 2：老系统一
        public int m_intWeight = 0;//体重
    }
}
