using System;

namespace Emr.Editor
{
    /// <summary>
    /// 会诊组实体类
    /// </summary>
    public class cls_Consulation
    {
        /// <summary>
        /// 记录ID
        /// </summary>
        public string m_strRegisterID { get; set; }
        /// <summary>
        /// 床号
        /// </summary>
        public string m_strBedNo { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string m_strPatientName { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public string m_strPatientSex { get; set; }
        /// <summary>
        /// 病历ID
        /// </summary>
        public string m_strCaseID { get; set; }
        /// <summary>
        /// 申请科室
        /// </summary>
        public string m_strRequestDeptID { get; set; }
        /// <summary>
        /// 会诊科室
        /// </summary>
        public string m_strReceiveDeptID { get; set; }
        /// <summary>
        /// 会诊科室主任
        /// </summary>
        public string m_strDivisionDirectorID { get; set; }
        /// <summary>
        /// 会诊医师
        /// </summary>
        public string m_strDoctorID { get; set; }
        /// <summary>
        /// 会诊类型
        /// (0,申请 1,会诊中 2,会诊完成)
        /// </summary>
        public int m_intStatus { get; set; }
        /// <summary>
        ///申请日期 
        /// </summary>
        public DateTime m_datSendDate { get; set; }
        /// <summary>
        /// 要求时间
        /// </summary>
        public string m_strConsultationTime { get; set; }
        /// <summary>
        /// 会诊内容
        /// </summary>
        public string m_strReplyContent { get; set; }
        /// <summary>
        ///会诊日期 
        /// </summary>
        public DateTime m_datReplyDate { get; set; }
        /// <summary>
        /// 会诊确认医生
        /// </summary>
        public string m_strReplydoctor { get; set; }
        /// <summary>
        /// 申请组科室名称
        /// </summary>
        public string m_strRequestdeptName { get; set; }
        /// <summary>
        /// 会诊组科室名称
        /// </summary>
        public string m_strReceivedeptName { get; set; }
        /// <summary>
        /// 申请科室主任姓名
        /// </summary>
        public string m_strDivisionDirectorName { get; set; }
        /// <summary>
        /// 会诊科室医生名称
        /// </summary>
        public string m_strDoctorName { get; set; }
        
    }
}
