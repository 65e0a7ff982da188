namespace jalmeDor.Cp.Opr.Gui
{
    /// <summary>
    /// 临床路径平均住院日统计 (clsCtl_RptCpAvg_day 的界面)
    /// </summary>
    public class frmRptCpAvg_day : frmRptCpBase
    {
        private clsCtl_RptCpAvg_day m_objController;

        public frmRptCpAvg_day()
        {
            this.Text = "临床路径平均住院日统计";
        }

        public override void CreateController()
        {
            m_objController = new clsCtl_RptCpAvg_day();
            this.objController = m_objController;
            this.objController.Set_GUI_Apperance(this);
        }

        protected override void m_mthQuery()
        {
            m_objController.m_mthGetData(this.dwRpt);
        }
    }
}
