namespace EmrControl
{
    /// <summary>
    /// 质控查询结果表格的一行 (由 clsCaseQuanlityControlVO 复制而来, 属性供 DataGrid 绑定)
    /// </summary>
    public class clsQuanlityVO
    {
        public string m_strCaseID { get; set; }
        public string m_strCaseName { get; set; }
        public string m_strDeptId { get; set; }
        public string m_strDeptName { get; set; }
        public string m_strPatientName { get; set; }
        public string m_strCaseCreateDate { get; set; }
        public string m_strCaseCreatorName { get; set; }
        public string m_strCaseCreatorId { get; set; }
        public string m_strLackCaseNames { get; set; }
        public string m_strLackOrderNames { get; set; }
        public string m_strTimeLimitFinishedStatus { get; set; }
    }
}
