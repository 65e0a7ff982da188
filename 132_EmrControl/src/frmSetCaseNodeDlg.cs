namespace EmrControl
{
    /// <summary>
    /// 病历目录节点名称输入框 (uctrlCaseList1 添加/修改节点): 即 dlgInput, 输入内容为节点名称
    /// </summary>
    public class frmSetCaseNodeDlg : dlgInput
    {
        public frmSetCaseNodeDlg()
            : base("病历目录节点", "节点名称:")
        {
        }

        /// <summary>
        /// 修改节点: 输入框预先填入原名称
        /// </summary>
        public frmSetCaseNodeDlg(string p_strCaseNodeName)
            : base("病历目录节点", "节点名称:", p_strCaseNodeName)
        {
        }

        /// <summary>
        /// 输入的节点名称 (点确定后才有值)
        /// </summary>
        public string m_strCaseNodeName
        {
            get { return m_strInput; }
        }
    }
}
