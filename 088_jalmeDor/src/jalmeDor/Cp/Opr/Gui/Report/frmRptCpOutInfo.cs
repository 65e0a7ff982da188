namespace jalmeDor.Cp.Opr.Gui
{
    /// <summary>
    /// 临床路径出院情况统计 (clsCtl_RptCpOutInfo 的界面)
    /// </summary>
    public class frmRptCpOutInfo : frmRptCpBase
    {
        private clsCtl_RptCpOutInfo m_objController;

        public frmRptCpOutInfo()
        {
            this.Text = "临床路径出院情况统计";
        }

        public override void CreateController()
        {
            m_objController = new clsCtl_RptCpOutInfo();
            this.objController = m_objController;
            this.objController.Set_GUI_Apperance(this);
        }

        protected override void m_mthQuery()
        {
            m_objController.m_mthGetData(this.dwRpt);
        }
    }
}
