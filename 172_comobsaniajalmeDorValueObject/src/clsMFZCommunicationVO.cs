/*
 * Serializable message envelope and queue snapshots for outpatient queue traffic. A receiver reads
 * option to decide what data holds. None of these classes derives from clsJALMEDOR_BaseVO.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 门诊诊疗消息传递的主体Vo
    /// </summary>
    [Serializable]
    public class clsMFZCommunicationVO
    {
        public string strSouce;
        public enmMFZCommunicationOption option;
        /// <summary>
        /// Typed as object, so the receiver must cast it according to option. For binary
        /// serialization to work, the object placed here must itself be serializable.
        /// </summary>
        public object data;
    }

    #region 队列信息VO
    /// <summary>
    /// 队列信息VO
    /// </summary>
    [Serializable]
    public class clsMFZQueue
    {
        public enmMFZQueueType queueType;
        public clsMFZPatientVO[] patients;
    }

    /// <summary>
    /// 队列病人信息VO
    /// </summary>
    [Serializable]
    public class clsMFZPatientQueueType
    {
        public enmMFZQueueType queueType;
        public clsMFZPatientVO patient;
    }

    /// <summary>
    /// 队列状态VO
    /// </summary>
    [Serializable]
    public class clsQueueStatus
    {
        public enmMFZQueueType queueType;
        /// <summary>
        /// Holds a queue length on its own, without the patient array.
        /// </summary>
        public int count;
    }
    #endregion

    /// <summary>
    /// 统计VO
    /// </summary>
    [Serializable]
    public class clsMFZStatistics
    {
        public string m_strDoctorId;
        public string m_strDeptId;
        public int m_intAreaId;
        public string m_strDoctorName;
        public int m_intDoctorCalledNum;
        public int m_intSchemeId;
        public DateTime m_dtStartTime;
        public DateTime m_dtEndTime;
    }
}
