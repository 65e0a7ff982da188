using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsLisApplMainVO 的摘要说明。
    /// </summary>
    [Serializable]
    public class clsLisApplMainVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 检验单ID

        /// </summary>
        public string m_strAPPLICATION_ID = null;

        /// <summary>
        /// 报告组ID

        /// </summary>
        public string m_strReportGroupID = null;
        /// <summary>
        /// The dates in this class are strings, so their format comes from whoever fills them.
        /// </summary>
        public string m_strOriginDate = null;

        public string m_strSampleType = null;
        public string m_strCheckContent = null;
        /// <summary>
        /// The sample type text and its ID are separate fields, and nothing here keeps them in
        /// step.
        /// </summary>
        public string m_strSampleTypeID = null;//样本类型ID

        /// <summary>
        /// 采样时间

        /// </summary>
        public string m_strSamplingDate;

        /// <summary>
        /// 最后修改日期

        /// </summary>
        public string m_strMODIFY_DAT = null;

        /// <summary>
        /// 病人ID

        /// </summary>
        public string m_strPatientID = null;

        /// <summary>
        /// 开单日期

        /// </summary>
        public string m_strAppl_Dat = null;

        /// <summary>
        /// 性别

        /// </summary>
        public string m_strSex = null;

        /// <summary>
        /// 病人姓名

        /// </summary>
        public string m_strPatient_Name = null;

        /// <summary>
        /// 次数

        /// </summary>
        public string m_strPatient_SubNO = null;

        /// <summary>
        /// 年龄

        /// </summary>
        public string m_strAge = null;

        /// <summary>
        /// These two start as empty strings rather than null like the fields around them. A null
        /// check alone will not show that they are unset.
        /// </summary>
        public string m_strBirthDay = string.Empty;
        public string m_strAgeReferenceDay = string.Empty; 

        /// <summary>
        /// 病人类型

        /// </summary>
        public string m_strPatientType = null;

        /// <summary>
        /// 诊断

        /// </summary>
        public string m_strDiagnose = null;

        /// <summary>
        /// 床号

        /// </summary>
        public string m_strBedNO = null;

        /// <summary>
        /// ICD编码

        /// </summary>
        public string m_strICD = null;

        /// <summary>
        /// 病人卡片ID

        /// </summary>
        public string m_strPatientcardID = null;

        /// <summary>
        /// 申请单流水号

        /// </summary>
        public string m_strApplication_Form_NO = null;

        /// <summary>
        /// 操作人

        /// </summary>
        public string m_strOperator_ID = null;

        /// <summary>
        /// 申请人

        /// </summary>
        public string m_strAppl_EmpID = null;
        /// 申请科室
        public string m_strAppl_DeptID = null;

        /// <summary>
        /// 摘要

        /// </summary>
        public string m_strSummary = null;

        /// <summary>
        /// 是否作废 1:是 2:否

        /// </summary>
        public int m_intPStatus_int = 0;
        /// <summary>
        /// The charge, sample and report states all start at 0 unless set.
        /// </summary>
        public int m_intChargeState;
        public int m_intDisporder = 0;

        public string m_strSampleID;
        public int m_intSampleStatus;
        public int m_intReportStatus;
        public string m_strReportDate;
        /// <summary>
        /// Emergency and special are ints here but strings in clsSampleReceive_VO and
        /// clsLisApplyReportInfo_VO, so copying between them needs a conversion.
        /// </summary>
        public int m_intEmergency;
        public int m_intSpecial;
        public int m_intForm_int;
        public string m_strPatient_inhjalririano_chr;
        public string m_strChargeInfo;
        public string m_strAcceptDate;
        public string m_strBarcode;
        /// <summary>
        /// Both flags default to false. m_blnHasBarcode is set apart from m_strBarcode, so the two
        /// can disagree.
        /// </summary>
        public bool m_blnHasBarcode;
        public bool m_isPrinted;
        public string m_strOrderunitrelation;
        public string m_strAppProperty;
        public string m_strSamplingID;
        public string m_strIs_Double_Blind_chr;
        public string m_strPENO;
    }
}
