using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsCheckGroup_VO
    /// </summary>
    [Serializable()]
    public class clsCheckGroup_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// m_strGROUPID
        /// </summary>
        public string m_strGROUPID = null;

        /// <summary>
        /// m_strGroupName
        /// </summary>
        public string m_strGroupName = null;

        /// <summary>
        /// m_strPyCode
        /// </summary>
        public string m_strPyCode = null;

        /// <summary>
        /// m_strWbCode
        /// </summary>
        public string m_strWbCode = null;

        /// <summary>
        /// m_strAssisi_Code01
        /// </summary>
        public string m_strAssisi_Code01 = null;

        /// <summary>
        /// m_strAssist_Code02
        /// </summary>
        public string m_strAssist_Code02 = null;

        /// <summary>
        /// m_strIs_No_Food_Required
        /// </summary>
        public string m_strIs_No_Food_Required = null;

        /// <summary>
        /// m_strIs_Physical_Exam_Required
        /// </summary>
        public string m_strIs_Physical_Exam_Required = null;

        /// <summary>
        /// m_strIs_Reservation_Required
        /// </summary>
        public string m_strIs_Reservation_Required = null;

        /// <summary>
        /// m_strModify_Dat
        /// </summary>
        public string m_strModify_Dat = null;

        /// <summary>
        /// m_strOperatorID
        /// </summary>
        public string m_strOperatorID = null;

        /// <summary>
        /// m_strHas_SubGroup
        /// </summary>
        public string m_strHas_SubGroup = null;

        /// <summary>
        /// m_strPrint_Category
        /// </summary>
        public string m_strPrint_Category = null;

        /// <summary>
        /// m_strCheck_Category_ID
        /// </summary>
        public string m_strCheck_Category_ID = null;

        /// <summary>
        /// m_strSample_Type_ID
        /// </summary>
        public string m_strSample_Type_ID = null;

    }
}
