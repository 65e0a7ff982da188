using System;

namespace jalmeDor.Ris.ValueObject
{
    /// <summary>
    /// Like clsEMR_CheckInterfaceVO, but the content is an untyped object that is null until
    /// assigned, so readers must cast it.
    /// </summary>
    [Serializable()]
    public class clsEMR_CheckPrintVO
    {
        /// <summary>
        /// 登记号
        /// </summary>
        public string m_strRegisterID = string.Empty;

        /// <summary>
        /// 报告内容
        /// </summary>
        public object m_objRTFContent = null;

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
        public string m_strCheckID = string.Empty;
    }
}
