using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// Consultation record. Each DateTime starts at DateTime.MinValue, which stands for "not set",
    /// so test for it before formatting or comparing dates. Most text fields come as a plain value
    /// plus an XML twin, and nothing here keeps the two in step: write both when one changes.
    /// m_intStatus starts at 0, the value listed for a finished consultation, so a new record must
    /// set its status explicitly. m_intIfConfirm also starts at 0. m_strHasrReplied is an int
    /// despite its prefix and holds 0 or 1.
    /// </summary>
    [Serializable]
    public class clsConsultationRecord:clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 病人编号
        /// </summary>
        public string m_strPatientId =string.Empty;
        /// <summary>
        /// 会诊开单时间
        /// </summary>
        public DateTime d_datOpenDate =DateTime.MinValue;
        /// <summary>
        /// 会诊申请时间
        /// </summary>
        public DateTime d_datCreateDate =DateTime.MinValue;
        /// <summary>
        /// 开单医生
        /// </summary>
        public string m_strCreateUserId =string.Empty;
        /// <summary>
        /// 会诊确认原因
        /// </summary>
        public string m_strConfirmReason =string.Empty;
        /// <summary>
        /// 会诊确认原因的XML字段
        /// </summary>
        public string m_strConfirmReasonXML =string.Empty;
        /// <summary>
        /// 是否确认
        /// </summary>
        public int    m_intIfConfirm;
        /// <summary>
        /// 首次打印时间
        /// </summary>
        public DateTime d_datFirstPrintDate =DateTime.MinValue;
        /// <summary>
        /// 作废时间
        /// </summary>
        public DateTime d_datDeactivedDate =DateTime.MinValue;
        /// <summary>
        /// 作废操作员
        /// </summary>
        public string m_strDeactivedOperatorId = string.Empty;
        /// <summary>
        /// 病史情况
        /// </summary>
        public string m_strCasehistory =string.Empty;
        /// <summary>
        /// 病史情况XML字段
        /// </summary>
        public string m_strCasehistoryXML =string.Empty;
        /// <summary>
        /// 会诊目的
        /// </summary>
        public string m_strConsultationOrder =string.Empty;
        /// <summary>
        /// 会诊目的XML字段
        /// </summary>
        public string m_strConsultationOrderXML =string.Empty;
        /// <summary>
        /// 会诊意见
        /// </summary>
        public string m_strConsultationIdea =string.Empty;
        /// <summary>
        /// 会诊意见XML字段
        /// </summary>
        public string m_strConsultationIdeaXML =string.Empty;
        /// <summary>
        /// 外院会诊情况XML字段
        /// </summary>
        public string m_strOtherHjalririaXML =string.Empty;
        /// <summary>
        /// 外院会诊情况
        /// </summary>
        public string m_strOtherHjalriria =string.Empty;
        /// <summary>
        /// 医院编号
        /// </summary>
        public string m_strHjalririaId =string.Empty;
        /// <summary>
        /// 申请会诊科室编号
        /// </summary>
        public string m_strApplyConsultationDeptId =string.Empty;
        /// <summary>
        /// 申请会诊科室名称
        /// </summary>
        public string m_strApplyConsultationDeptName = string.Empty;
        /// <summary>
        /// 预约会诊科室编号
        /// </summary>
        public string m_strAskConsultationDeptId =string.Empty;
        /// <summary>
        /// 预约会诊科室名称
        /// </summary>
        public string m_strAskConsultationDeptName = string.Empty;
        /// <summary>
        /// 会诊时间
        /// </summary>
        public DateTime d_datConsultation =DateTime.MinValue;
        /// <summary>
        /// 会诊状态:会诊中=2
        ///           执行中=1
        ///           已取消=-1
        ///           已会诊=0 
        /// </summary>
        public int m_intStatus;
        /// <summary>
        /// 是否有会诊送出回复 0：否；1：是
        /// </summary>
        public int m_strHasrReplied;
    }
}
