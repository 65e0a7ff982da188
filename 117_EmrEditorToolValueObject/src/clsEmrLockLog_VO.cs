/*******************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中锁日志类
 ******************************************************************/
using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// One log entry for a lock; m_strLOCKID holds the ID of the lock the entry belongs to.
    /// </summary>
    [Serializable]
    public class clsEmrLockLog_VO
    {
        /// <summary>
        /// 加锁日志ID
        /// </summary>
        public string m_strLOGID;
        /// <summary>
        /// 加锁ID
        /// </summary>
        public string m_strLOCKID;
        /// <summary>
        /// 加锁备注
        /// </summary>
        public string m_strRemark;
    }
}
