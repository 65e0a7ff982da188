namespace jalmeDor.Cp.Opr.Gui
{
    /// <summary>
    /// 临床路径退出统计 (clsCtl_RptCpDropOut 的界面)
    /// </summary>
    public class frmRptCpDropOut : frmRptCpBase
    {
        private clsCtl_RptCpDropOut m_objController;

        public frmRptCpDropOut()
        {
            this.Text = "临床路径退出统计";
        }

        public override void CreateController()
        {
            m_objController = new clsCtl_RptCpDropOut();
            this.objController = m_objController;
            this.objController.Set_GUI_Apperance(this);
        }

        protected override void m_mthQuery()
        {
            m_objController.m_mthGetData(this.dwRpt);
        }
    }
}
