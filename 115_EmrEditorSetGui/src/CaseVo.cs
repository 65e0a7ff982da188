namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// 病历文书 (界面模型)：文书及其时限、业务活动，m_blnIsSelect 为列表中的勾选
    /// </summary>
    public class CaseVo : clsModuelBase
    {
        public string m_strCaseID { get; set; }
        public string m_strCaseName { get; set; }
        public string m_strCaseXaml { get; set; }
        public string m_strLimitID { get; set; }
        public string m_strLimitName { get; set; }
        public string m_strBusinessActivityCode { get; set; }

        private bool m_blnSelect;
        public bool m_blnIsSelect
        {
            get { return m_blnSelect; }
            set { m_blnSelect = value; OnPropertyChanged("m_blnIsSelect"); }
        }
    }
}
