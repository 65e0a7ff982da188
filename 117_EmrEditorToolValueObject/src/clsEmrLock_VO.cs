/*******************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中病历锁值对象
 ******************************************************************/
using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// A lock on a case, with who applied for it, who locked it and who unlocked it. Each of those
    /// three roles has its own ID and name pair. m_dblUnLockDelay is in hours: with m_dtmUnlockDate
    /// at 08:00 and a delay of 2.5, AddHours gives 10:30. m_strStatus is a string, so its values
    /// compare as text. Unset dates stay DateTime.MinValue, which callers must tell apart from a
    /// real date.
    /// </summary>
    [Serializable]
    public class clsEmrLock_VO
    {
        /// <summary>
        /// 病历锁ID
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
        /// 状态值
        /// </summary>
        public string m_strStatus;
        /// <summary>
        /// 备注
        /// </summary>
        public string m_strRemark;
        /// <summary>
        /// 加锁备注
        /// </summary>
        public string m_strLockRemark;
        /// <summary>
        /// 申请人备注
        /// </summary>
        public string m_strApplyRemark;
        /// <summary>
        /// 加锁人ID
        /// </summary>
        public string m_strLockEmpID;
        /// <summary>
        /// 加锁人姓名
        /// </summary>
        public string m_strLockEmpName;
        /// <summary>
        /// 解锁人ID
        /// </summary>
        public string m_strUnLockEmpID;
        /// <summary>
        /// 解锁人姓名
        /// </summary>
        public string m_strUnLockEmpName;
        /// <summary>
        /// 解锁日期
        /// </summary>
        public DateTime m_dtmUnlockDate;
        /// <summary>
        /// 解锁时长（小时）
        /// </summary>
        public double m_dblUnLockDelay;
        /// <summary>
        /// 病历流水ID
        /// </summary>
        public string m_strCaseSeqID;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime m_dtmCreatDate;
    }
}
