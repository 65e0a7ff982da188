/*******************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中病历锁申请值对象
 ******************************************************************/
using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// An application to lock a case record. Status here is an int (m_intStatus), while
    /// clsEmrLock_VO keeps it as a string (m_strStatus), so copying between the two needs a
    /// conversion. m_intType is a plain int code, and unset dates stay DateTime.MinValue.
    /// </summary>
    [Serializable]
    public class clsEmrLockApplyVO
    {
        /// <summary>
        /// 病历锁申请ID
        /// </summary>
        public string m_strLockID;
        /// <summary>
        /// 病历ID
        /// </summary>
        public string m_strCaseID;
        /// <summary>
        /// 病历名称
        /// </summary>
        public string m_StrCaseName;
        /// <summary>
        /// 登记ID
        /// </summary>
        public string m_strRegsterID;
        /// <summary>
        /// 姓名
        /// </summary>
        public string m_strPatientName;
        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strInPatientID;
        /// <summary>
        /// 入院日期
        /// </summary>
        public DateTime m_dtmInPatientDate;
        /// <summary>
        /// 记录日期
        /// </summary>
        public DateTime m_dtmRecordDate;
        /// <summary>
        /// 申请人ID
        /// </summary>
        public string m_strApplyEmpID;
        /// <summary>
        /// 申请人姓名
        /// </summary>
        public string m_strApplyEmpName;
        /// <summary>
        /// 申请日期
        /// </summary>
        public DateTime m_dtmApplyDate;
        /// <summary>
        /// 记录状态
        /// </summary>
        public int m_intStatus;
        /// <summary>
        /// 备注
        /// </summary>
        public string m_strRemark;
        /// <summary>
        /// 病历类型
        /// </summary>
        public int m_intType;
        /// <summary>
        /// 流水ID
        /// </summary>
        public string m_strCaseSeqID;
    
    }
}
