namespace jalmeDor.Cp.Opr.Gui
{
    /// <summary>
    /// 临床路径出院并发症统计 (clsCtl_RptCpOutComplication 的界面)
    /// </summary>
    public class frmRptCpOutComplication : frmRptCpBase
    {
        private clsCtl_RptCpOutComplication m_objController;

        public frmRptCpOutComplication()
        {
            this.Text = "临床路径出院并发症统计";
        }

        public override void CreateController()
        {
            m_objController = new clsCtl_RptCpOutComplication();
            this.objController = m_objController;
            this.objController.Set_GUI_Apperance(this);
        }

        protected override void m_mthQuery()
        {
            m_objController.m_mthGetData(this.dwRpt);
        }
    }
}
