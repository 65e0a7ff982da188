/*
 * One patient's queue entry: card and patient ids, registration details, and the later "Taked"
 * department and doctor, plus diagnosis status.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 病人队列信息VO
    /// </summary>
    [Serializable]
    public class clsMFZPatientVO
    {
        /// <summary>
        /// Not derived from clsJALMEDOR_BaseVO; every string starts null.
        /// </summary>
        public string m_strPatientCardNO;
        public string m_strPatientID;
        public string m_strPatientName;
        public string m_strRegisterID;
        /// <summary>
        /// A DateTime field with no initializer, so it holds DateTime.MinValue until assigned; the
        /// same applies to m_datTakedDate.
        /// </summary>
        public DateTime m_datRegisterDate;
        public string m_strRegisterDeptID;
        public string m_strRegisterDeptName;
        public string m_strRegisterDocID;
        public string m_strRegisterDocName;
        /// <summary>
        /// Like m_enmDiagStatus, this enum starts at whichever member has value 0.
        /// </summary>
        public enmMFZ_RegisterType m_enmRegisterType;
        public DateTime m_datTakedDate;
        public string m_strTakedDeptID;
        public string m_strTakedDeptName;
        public string m_strTakedDocID;
        public string m_strTakedDocName;
        public enmMFZ_DiagnoseStatus m_enmDiagStatus;
        /// <summary>
        /// 队列序号，作为队列排序使用
        /// </summary>
        public int m_intSeq;
    }
}
