using System;

namespace jalmeDor.Ris.ValueObject
{
    /// <summary>
    /// Report record for EMR exchange. Strings start empty, and the check date starts at
    /// DateTime.MinValue rather than null.
    /// </summary>
    [Serializable]
    public class clsEMR_CheckInterfaceVO
    { /// <summary>
        /// 登记号
        /// </summary>
        public string m_strRegisterID = string.Empty;

        /// <summary>
        /// 报告内容
        /// </summary>
        public string m_strCheckContent = string.Empty;

        /// <summary>
        /// 申请单类别
        /// </summary>
        public string m_strCheckName = string.Empty;

        /// <summary>
        /// 申请日期
        /// </summary>
        public DateTime m_dtmCheckDate = DateTime.MinValue;

        /// <summary>
        /// 申请单号
        /// </summary>
        public string m_strApplyNo = string.Empty;

        /// <summary>
        /// 报告单号
        /// </summary>
        public string m_strCheckNo = string.Empty;
    }
}
