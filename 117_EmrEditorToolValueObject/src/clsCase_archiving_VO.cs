/*******************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中病历归档信息值对象
 ******************************************************************/

using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// 病历归档信息值对象
    /// </summary>
    [Serializable]
    public class clsCase_archiving_VO
    {
        /// <summary>
        /// 归档序列
        /// </summary>
        public string m_intArchivedid;
        /// <summary>
        /// RegsterID
        /// </summary>
        public string m_strRegsterID;
        /// <summary>
        /// 姓名
        /// </summary>
        public string m_strPatientName;
        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSex;
        /// <summary>
        /// 住院时间
        /// </summary>
        public DateTime m_dtmInPatientDate;
        /// <summary>
        /// 出院日期
        /// </summary>
        public DateTime m_dtmOutPatientDate;
        /// <summary>
        /// 出院专科
        /// </summary>
        public string m_strOutDept;
        /// <summary>
        /// 这里说明一下：
        ///未归档
        ///已归档
        /// </summary>
        public string m_strArchivingStatus;
        /// <summary>
        /// 归档申请人姓名
        /// </summary>
        public string m_strArchivingName;
        /// <summary>
        /// 归档至申请人工号
        /// </summary>
        public string m_strArchivingUserID;
        /// <summary>
        /// 归档申请日期
        /// </summary>
        public DateTime m_dtmArchivingDate;
        /// <summary>
        /// 医院系统的入院登记ID
        /// </summary>
        public string m_strHisinpatientID;
    }
}
