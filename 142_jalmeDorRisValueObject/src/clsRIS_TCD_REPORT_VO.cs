using System;

namespace jalmeDor.Ris.ValueObject
{
    /// <summary>	
    /// 功能摘要:经颅多普报告VO
    /// 创建时间:2010年10月20日 18:03:52
    /// 文件名称:clsRIS_TCD_REPORT_VO.cs
    /// </summary>  
    [Serializable]
    public class clsRIS_TCD_REPORT_VO : clsRISReport_VO
    {
        #region 公共属性
        #region REPORT_ID_CHR
        ///<summary>
        /// REPORT_ID_CHR
        ///</summary>
        public string m_strREPORT_ID_CHR;
        #endregion
        #region MODIFY_DAT
        ///<summary>
        /// MODIFY_DAT
        ///</summary>
        public string m_strMODIFY_DAT;
        #endregion
        #region CARD_ID_CHR
        ///<summary>
        /// CARD_ID_CHR
        ///</summary>
        public string m_strCARD_ID_CHR;
        #endregion
        #region REPORT_NO_CHR
        ///<summary>
        /// REPORT_NO_CHR
        ///</summary>
        public string m_strREPORT_NO_CHR;
        #endregion

        #region PATIENT_ID_CHR
        ///<summary>
        /// PATIENT_ID_CHR
        ///</summary>
        public string m_strPATIENT_ID_CHR;
        #endregion
        #region PATIENT_NO_CHR
        ///<summary>
        /// PATIENT_NO_CHR
        ///</summary>
        public string m_strPATIENT_NO_CHR;
        #endregion
        #region INPATIENT_NO_CHR
        ///<summary>
        /// INPATIENT_NO_CHR
        ///</summary>
        public string m_strINPATIENT_NO_CHR;
        #endregion
        #region PATIENT_NAME_VCHR
        ///<summary>
        /// PATIENT_NAME_VCHR
        ///</summary>
        public string m_strPATIENT_NAME_VCHR;
        #endregion
        #region SEX_CHR
        ///<summary>
        /// SEX_CHR
        ///</summary>
        public string m_strSEX_CHR;
        #endregion
        #region AGE_FLT
        ///<summary>
        /// AGE_FLT
        ///</summary>
        public string m_strAGE_FLT;
        #endregion
        #region CHECK_DAT
        ///<summary>
        /// CHECK_DAT
        ///</summary>
        public string m_strCHECK_DAT;
        #endregion
        #region REPORT_DAT
        ///<summary>
        /// REPORT_DAT
        ///</summary>
        public string m_strREPORT_DAT;
        #endregion
        #region DEPT_ID_CHR
        ///<summary>
        /// DEPT_ID_CHR
        ///</summary>
        public string m_strDEPT_ID_CHR;
        #endregion
        #region DEPT_NAME_VCHR
        ///<summary>
        /// DEPT_NAME_VCHR
        ///</summary>
        public string m_strDEPT_NAME_VCHR;
        #endregion
        #region IS_INPATIENT_INT
        ///<summary>
        /// IS_INPATIENT_INT
        ///</summary>
        public int m_intIS_INPATIENT_INT;
        #endregion
        #region BED_ID_CHR
        ///<summary>
        /// BED_ID_CHR
        ///</summary>
        public string m_strBED_ID_CHR;
        #endregion
        #region BED_NO_CHR
        ///<summary>
        /// BED_NO_CHR
        ///</summary>
        public string m_strBED_NO_CHR;
        #endregion
        #region SUMMARY1_VCHR
        ///<summary>
        /// SUMMARY1_VCHR
        ///</summary>
        public string m_strSUMMARY1_VCHR;
        #endregion
        #region SUMMARY2_VCHR
        ///<summary>
        /// SUMMARY2_VCHR
        ///</summary>
        public string m_strSUMMARY2_VCHR;
        #endregion
        #region REPORTOR_ID_CHR
        ///<summary>
        /// REPORTOR_ID_CHR
        ///</summary>
        public string m_strREPORTOR_ID_CHR;
        #endregion
        #region REPORTOR_NAME_VCHR
        ///<summary>
        /// REPORTOR_NAME_VCHR
        ///</summary>
        public string m_strREPORTOR_NAME_VCHR;
        #endregion
        #region CONFIRMER_ID_CHR
        ///<summary>
        /// CONFIRMER_ID_CHR
        ///</summary>
        public string m_strCONFIRMER_ID_CHR;
        #endregion
        #region CONFIRMER_NAME_VCHR
        ///<summary>
        /// CONFIRMER_NAME_VCHR
        ///</summary>
        public string m_strCONFIRMER_NAME_VCHR;
        #endregion
        #region STATUS_INT
        ///<summary>
        /// STATUS_INT
        ///</summary>
        public int m_intSTATUS_INT;
        #endregion
        #region OPERATOR_ID_CHR
        ///<summary>
        /// OPERATOR_ID_CHR
        ///</summary>
        public string m_strOPERATOR_ID_CHR;
        #endregion
        #region SUMMARY1_XML_VCHR
        ///<summary>
        /// SUMMARY1_XML_VCHR
        ///</summary>
        public string m_strSUMMARY1_XML_VCHR;
        #endregion
        #region SUMMARY2_XML_VCHR
        ///<summary>
        /// SUMMARY2_XML_VCHR
        ///</summary>
        public string m_strSUMMARY2_XML_VCHR;
        #endregion
        #region DIAGNOSE_VCHR
        ///<summary>
        /// DIAGNOSE_VCHR
        ///</summary>
        public string m_strDIAGNOSE_VCHR;
        #endregion
        #region DIAGNOSE_XML_VCHR
        ///<summary>
        /// DIAGNOSE_XML_VCHR
        ///</summary>
        public string m_strDIAGNOSE_XML_VCHR;
        #endregion
        #region CURE_CIRCS_VCHR
        ///<summary>
        /// CURE_CIRCS_VCHR
        ///</summary>
        public string m_strCURE_CIRCS_VCHR;
        #endregion
        #region CURE_CIRCS_XML_VCHR
        ///<summary>
        /// CURE_CIRCS_XML_VCHR
        ///</summary>
        public string m_strCURE_CIRCS_XML_VCHR;
        #endregion
        #region CT_RESULT_VCHR
        ///<summary>
        /// CT_RESULT_VCHR
        ///</summary>
        public string m_strCT_RESULT_VCHR;
        #endregion
        #region CT_RESULT_XML_VCHR
        ///<summary>
        /// CT_RESULT_XML_VCHR
        ///</summary>
        public string m_strCT_RESULT_XML_VCHR;
        #endregion
        #region MRI_RESULT_VCHR
        ///<summary>
        /// MRI_RESULT_VCHR
        ///</summary>
        public string m_strMRI_RESULT_VCHR;
        #endregion
        #region MRI_RESULT_XML_VCHR
        ///<summary>
        /// MRI_RESULT_XML_VCHR
        ///</summary>
        public string m_strMRI_RESULT_XML_VCHR;
        #endregion
        #region X_RAY_RESULT_VCHR
        ///<summary>
        /// X_RAY_RESULT_VCHR
        ///</summary>
        public string m_strX_RAY_RESULT_VCHR;
        #endregion
        #region X_RAY_RESULT_XML_VCHR
        ///<summary>
        /// X_RAY_RESULT_XML_VCHR
        ///</summary>
        public string m_strX_RAY_RESULT_XML_VCHR;
        #endregion
        #region EKG_RESULT_VCHR
        ///<summary>
        /// EKG_RESULT_VCHR
        ///</summary>
        public string m_strEKG_RESULT_VCHR;
        #endregion
        #region EKG_RESULT_XML_VCHR
        ///<summary>
        /// EKG_RESULT_XML_VCHR
        ///</summary>
        public string m_strEKG_RESULT_XML_VCHR;
        #endregion
        #region BUS_RESULT_VCHR
        ///<summary>
        /// BUS_RESULT_VCHR
        ///</summary>
        public string m_strBUS_RESULT_VCHR;
        #endregion
        #region BUS_RESULT_XML_VCHR
        ///<summary>
        /// BUS_RESULT_XML_VCHR
        ///</summary>
        public string m_strBUS_RESULT_XML_VCHR;
        #endregion

        /// <summary>
        /// Request ID, held as an int unlike the string IDs above. It has no initializer, so a
        /// report built without a request carries 0, and 0 cannot be told apart from a missing
        /// request. Every string field in this class starts as null rather than empty, so readers
        /// must check for null before use.
        /// </summary>
        public int m_intApplyID; 
        #endregion
    }
}
