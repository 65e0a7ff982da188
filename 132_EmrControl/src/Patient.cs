namespace EmrControl
{
    /// <summary>
    /// 病人条(SetPatientInfo)显示的当前病人信息
    /// </summary>
    public class Patient
    {
        /// <summary>登记号</summary>
        public string m_strRegisterID { get; set; }
        /// <summary>姓名</summary>
        public string m_strName_CHR { get; set; }
        /// <summary>性别</summary>
        public string m_strSEX_CHR { get; set; }
        /// <summary>年龄</summary>
        public string m_strAge_CHR { get; set; }
        /// <summary>科室ID</summary>
        public string m_strDeptID_CHR { get; set; }
        /// <summary>科室名称</summary>
        public string m_strDeptName_CHR { get; set; }
        /// <summary>床号</summary>
        public string m_strBedno_CHR { get; set; }
        /// <summary>在院状态</summary>
        public string m_strInStatus { get; set; }
        /// <summary>病情</summary>
        public string m_strIllness { get; set; }
        /// <summary>诊断</summary>
        public string m_strDiagnosis { get; set; }
        /// <summary>住院号</summary>
        public string m_strInPatientNo { get; set; }
        /// <summary>入院时间</summary>
        public string m_strHISInDate { get; set; }
        /// <summary>住院天数</summary>
        public string m_strInDays { get; set; }
        /// <summary>过敏</summary>
        public string m_strIrritability { get; set; }
        /// <summary>费用类型</summary>
        public string m_strPayType { get; set; }
        /// <summary>主管医生</summary>
        public string m_strCaseDoctorName { get; set; }
    }
}
