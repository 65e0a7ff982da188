using System ;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsT_Opr_Bih_Register_VO
    /// </summary>
    [Serializable()]
    public class clsT_Opr_Bih_Register_VO : clsJALMEDOR_BaseVO
    {
        #region Attributes

        /// <summary>
        /// 住院登记ID
        /// </summary>
        public string m_strREGISTERID_CHR;
        /// <summary>
        /// 患者ID
        /// </summary>
        public string m_strPATIENTID_CHR;
        /// <summary>
        /// 是否预约   0:否，1：是
        /// </summary>
        public int m_intISBOOKING_INT;
        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strINPATIENTID_CHR;
        /// <summary>
        /// 入院日期
        /// </summary>
        public string m_strINPATIENT_DAT;
        /// <summary>
        /// 科室ID
        /// </summary>
        public string m_strDEPTID_CHR;
        /// <summary>
        /// 病区ID
        /// </summary>
        public string m_strAREAID_CHR;
        /// <summary>
        /// 床位ID
        /// </summary>
        public string m_strBEDID_CHR;
        /// <summary>
        /// 入院类别
        /// </summary>
        public int m_intTYPE_INT;
        /// <summary>
        /// 入院诊断
        /// </summary>
        public string m_strDIAGNOSE_VCHR;
        /// <summary>
        /// 总限价
        /// </summary>
        public double m_dblLIMITRATE_MNY;
        /// <summary>
        /// 第几次住院
        /// </summary>
        public int m_intINPATIENTCOUNT_INT;
        /// <summary>
        /// 病人身份标志
        /// </summary>
        public int m_intSTATE_INT;
        /// <summary>
        /// 病人状态
        /// </summary>
        public int m_intSTATUS_INT;
        /// <summary>
        /// 操作员ID
        /// </summary>
        public string m_strOPERATORID_CHR;
        /// <summary>
        /// 最后操作时间
        /// </summary>
        public string m_strMODIFY_DAT;
        /// <summary>
        /// 病人状态
        /// </summary>
        public int m_intPSTATUS_INT;
        /// <summary>
        /// 新老病历标志
        /// </summary>
        public int m_intINPATIENTNOTYPE_INT;
        /// <summary>
        /// 1 门诊开出
        /// </summary>
        public string m_intISFROMCLINIC;
        /// <summary>
        /// 门诊预交金标志
        /// </summary>
        public string m_strCLINICSAYPREPAY;
        /// <summary>
        /// 付费类型ID
        /// </summary>
        public string m_strPAYTYPEID_CHR;
        /// <summary>
        /// 关联登记ID
        /// </summary>
        public string m_strRELATEREGISTERID_CHR;
        /// <summary>
        /// 新生儿胎次
        /// </summary>
        public int m_intBORNNUM_INT;
        /// <summary>
        /// These three fields have no default and start null, unlike the doctor fields below, which
        /// start empty.
        /// </summary>
        public string m_strEXTENDID_VCHR;
        public string m_strNurseOrderdic;
        public string m_strEatOrderdic;
        /// <summary>
        /// 主治医师
        /// </summary>
        public string m_strCASEDOCTOR_CHR = "";
        /// <summary>
        /// 诊断的医生的科室ID
        /// </summary>
        public string m_strCaseDoctorDept = "";
        #endregion

        #region 视图字段
        /// <summary>
        /// 主治医师名字
        /// </summary>
        public string m_strdoctname = "";
        /// <summary>
        /// Defaults to empty like the other view fields, though the name has no m_str prefix.
        /// </summary>
        public string DES_VCHR = "";

        /// <summary>
        /// 门诊医生ID
        /// </summary>
        public string m_strMZDOCTOR_CHR = "";
        /// <summary>
        /// 门诊诊断
        /// </summary>
        public string m_strMZDIAGNOSE_VCHR = "";
        /// <summary>
        /// 门诊医生的名字
        /// </summary>
        public string m_stroutdoctorname = "";

        /// <summary>
        /// 诊断id
        /// </summary>
        public string m_strDIAGNOSEID_CHR = "";
        /// <summary>
        /// 入病区日期
        /// </summary>
        public string m_strINAREADATE_DAT = "";
        /// <summary>
        /// 病种编码(ICD10)
        /// </summary>
        public string m_strICD10DIAGID_VCHR = "";
        /// <summary>
        /// 病种名称(ICD10)
        /// </summary>
        public string m_strICD10DIAGTEXT_VCHR = "";
        /// <summary>
        /// 护理等级
        /// </summary>
        public int m_intNursingClass =-1;
        /// <summary>
        /// 出院诊断
        /// </summary>
        public string m_strOutDiagnose = "";

        /// <summary>
        /// Starts empty and is kept apart from the discharge diagnosis above.
        /// </summary>
        public string m_strOutHjalriria = "";

        #endregion

        #region View Attribute
        /// <summary>
        /// Display names start empty rather than null.
        /// </summary>
        public string m_strDeptName = "";
        public string m_strAreaName = "";
        public string m_strBedNo = "";
        public string m_strOperatorName = "";
        public string m_strTypeName = "";
        public string m_strPstatusName = "";
        #endregion


    }
}
