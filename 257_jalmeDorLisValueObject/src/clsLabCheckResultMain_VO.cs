using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 检验项目结果――主表数据实体
    /// </summary>
    [Serializable]
    public class clsLabCheckResultMain_VO
    {
        /// <summary>
        /// STATUS_INT
        /// </summary>
        public int m_intSTATUS_INT=0;
        /// <summary>
        /// ID_INT
        /// </summary>
        public string m_strId=string.Empty;
        /// <summary>
        /// INPATIENTID_VCHR
        /// </summary>
        public string m_strInpatientId = string.Empty;
        /// <summary>
        /// APPLYID_VCHR
        /// </summary>
        public string m_strApplyId = string.Empty;
        /// <summary>
        /// CHECK_ITEMS
        /// </summary>
        public string m_strCheckItems = string.Empty;
        /// <summary>
        /// APPLY_DATE
        /// </summary>
        public DateTime m_dtmApplyDate = DateTime.MinValue;
        /// <summary>
        /// CHECK_DOC
        /// </summary>
        public string m_strCheckDoc = string.Empty;
        /// <summary>
        /// APPLY_DOC
        /// </summary>
        public string m_strApplyDoc = string.Empty;
        /// <summary>
        /// COMMENT_VCHR
        /// </summary>
        public string m_strComment = string.Empty;
        /// <summary>
        /// REPORTINGDATE_DTM
        /// </summary>
        public DateTime m_dtmReportDate = DateTime.MinValue;
        /// <summary>
        /// AUTIDOR
        /// </summary>
        public string m_strAutidor = string.Empty;
        /// <summary>
        /// CHECK_TYPE
        /// </summary>
        public string m_strCheckType = string.Empty;

        /// <summary>
        /// 记录时间
        /// </summary>
        public DateTime m_dtmRecordDate = DateTime.MinValue;
    }
}
