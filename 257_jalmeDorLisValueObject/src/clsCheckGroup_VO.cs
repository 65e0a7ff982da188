using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 检验项目组合――基本信息数据实体
    /// </summary>
    [Serializable]
    public class clsCheckGroup_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// m_strGROUPID
        /// </summary>
        public string m_strGROUPID;
        /// <summary>
        /// m_strGroupName
        /// </summary>
        public string m_strGroupName;
        /// <summary>
        /// m_strPyCode
        /// </summary>
        public string m_strPyCode;
        /// <summary>
        /// m_strWbCode
        /// </summary>
        public string m_strWbCode;
        /// <summary>
        /// m_strAssisi_Code01
        /// </summary>
        public string m_strAssisi_Code01;
        /// <summary>
        /// m_strAssist_Code02
        /// </summary>
        public string m_strAssist_Code02;
        /// <summary>
        /// m_strIs_No_Food_Required
        /// </summary>
        public string m_strIs_No_Food_Required;
        /// <summary>
        /// m_strIs_Physical_Exam_Required
        /// </summary>
        public string m_strIs_Physical_Exam_Required;
        /// <summary>
        /// m_strIs_Reservation_Required
        /// </summary>
        public string m_strIs_Reservation_Required;
        /// <summary>
        /// m_strModify_Dat
        /// </summary>
        public string m_strModify_Dat;
        /// <summary>
        /// m_strOperatorID
        /// </summary>
        public string m_strOperatorID;
        /// <summary>
        /// m_strHas_SubGroup
        /// </summary>
        public string m_strHas_SubGroup;
        /// <summary>
        /// m_strPrint_Category
        /// </summary>
        public string m_strPrint_Category;
        /// <summary>
        /// m_strCheck_Category_ID
        /// </summary>
        public string m_strCheck_Category_ID;
        /// <summary>
        /// m_strSample_Type_ID
        /// </summary>
        public string m_strSample_Type_ID;
    }
}
