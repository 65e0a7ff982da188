using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// clsEMR_CaseSubscribe 的摘要说明。
    /// </summary>
    [Serializable] //序列化
    public class clsEMR_CaseSubscribeValue
    {
        /// <summary>
        /// Has no initializer, so 0 until an ID is assigned.
        /// </summary>
        public long m_lngSUBSCRIBID;
        public int m_intSUBSCRIBSTATUS_INT;//认领状态000：已申请 555：已授权 999：已转交
        public int m_intCaseCount;//认领病种数量
        public string m_strSUBSCRIBER_CHR = string.Empty;//授权医师ID
        public string m_strSUBSCRIBERNAME = string.Empty;//授权人
        public string m_strDefaultDeptID = string.Empty;//默认诊疗科室编码
        public string m_strDefaultDeptName = string.Empty;//默认诊疗科室
        public string m_strACCOUNTFOR_VCHR = string.Empty;//授权医师ID
        /// <summary>
        /// DateTime.MinValue stands for a date that has not been set. Check against MinValue, since
        /// a DateTime is never null.
        /// </summary>
        public DateTime m_dtmBEGINDATE_DAT = DateTime.MinValue;//开始日期
        public DateTime m_dtmENDDATE_DAT = DateTime.MinValue;//结束日期
        public DateTime m_dtmCREATEDATE_DAT = DateTime.MinValue;//创建日期
        public string m_strSUPERIOR_CHR = string.Empty;//申请医师
        public string m_strCLINICSIGN_CHR = string.Empty;//手术医师
        public string m_strAPPROVER_CHR = string.Empty;//审核人员
        /// <summary>
        /// Same MinValue default; it stays MinValue until approval is recorded.
        /// </summary>
        public DateTime m_dtmAPPROVEDDATE_DAT = DateTime.MinValue;//审核日期
    }
}
