namespace jalmeDor.Cp.Opr.Gui
{
    /// <summary>
    /// 临床路径变异统计 (clsCtl_RptCpChange 的界面)
    /// </summary>
    public class frmRptCpChange : frmRptCpBase
    {
        private clsCtl_RptCpChange m_objController;

        public frmRptCpChange()
        {
            this.Text = "临床路径变异统计";
        }

        public override void CreateController()
        {
            m_objController = new clsCtl_RptCpChange();
            this.objController = m_objController;
            this.objController.Set_GUI_Apperance(this);
        }

        protected override void m_mthQuery()
        {
            m_objController.m_mthGetData(this.dwRpt);
        }
    }
}
