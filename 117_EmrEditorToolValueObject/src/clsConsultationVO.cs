/*******************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中会诊相关实体
 ******************************************************************/

using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// One consultation request between departments for a patient's case. Each party appears twice,
    /// as an ID and as a display name: requesting and receiving departments, division director and
    /// doctor. Nothing here keeps those pairs matching. m_strConsultationTime is text while
    /// m_intConsultationTime is an int duration, so they share a name stem but not a type. Unset
    /// DateTime fields stay DateTime.MinValue.
    /// </summary>
    [Serializable]
    public class clsConsultationVO
    {
        /// <summary>
        /// 入院登记ID
        /// </summary>
        public string m_strRegisterID;
        /// <summary>
        /// 床号
        /// </summary>
        public string m_strBedNo;
        /// <summary>
        /// 姓名
        /// </summary>
        public string m_strPatientName;
        /// <summary>
        /// 性别
        /// </summary>
        public string m_strPatientSex;
        /// <summary>
        /// 病历ID
        /// </summary>
        public string m_strCaseID;
        /// <summary>
        /// 请求科室ID
        /// </summary>
        public string m_strRequestDeptID;
        /// <summary>
        /// 接收科室ID
        /// </summary>
        public string m_strReceiveDeptID;
        /// <summary>
        /// 科主任ID
        /// </summary>
        public string m_strDivisionDirectorID;
        /// <summary>
        /// 会诊医生ID
        /// </summary>
        public string m_strDoctorID;
        /// <summary>
        /// 记录状态
        /// </summary>
        public int m_intStatus;
        /// <summary>
        /// 发送日期
        /// </summary>
        public DateTime m_datSendDate;
        /// <summary>
        /// 会诊时间
        /// </summary>
        public string m_strConsultationTime;
        /// <summary>
        /// 会诊时长
        /// </summary>
        public int m_intConsultationTime;
        /// <summary>
        /// 回复内容
        /// </summary>
        public string m_strReplyContent;
        /// <summary>
        /// 回复日期
        /// </summary>
        public DateTime m_datReplyDate;
        /// <summary>
        /// 回复医生
        /// </summary>
        public string m_strReplydoctor;
        /// <summary>
        /// 申请科室
        /// </summary>
        public string m_strRequestdeptname;
        /// <summary>
        /// 接收科室
        /// </summary>
        public string m_strReceivedeptname;
        /// <summary>
        /// 科主任
        /// </summary>
        public string m_strDivisionDirectorname;
        /// <summary>
        /// 会诊医生
        /// </summary>
        public string m_strDoctorname;
    }
}
