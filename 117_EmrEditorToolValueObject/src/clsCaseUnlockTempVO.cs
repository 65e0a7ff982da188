/*******************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中病历解锁历史记录对象
 ******************************************************************/

using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// Record of one unlock of a case. m_dblUnLockDelay is in hours: an unlock at 08:00 with 1.5
    /// gives m_dtmUnlockDate.AddHours(1.5) = 09:30.
    /// </summary>
    [Serializable]
    public class clsCaseUnlockTempVO
    {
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
        /// 解锁日期
        /// </summary>
        public DateTime m_dtmUnlockDate;
        /// <summary>
        /// 解锁时长（单位：小时）
        /// </summary>
        public double m_dblUnLockDelay;
        /// <summary>
        /// 解锁类型
        /// </summary>
        public int m_intUnlockType;
        /// <summary>
        /// 申请ID
        /// </summary>
        public string m_strLockid;
        /// <summary>
        /// 病历流水数据
        /// </summary>
        public string m_strCaseSeqID;
    }
}
