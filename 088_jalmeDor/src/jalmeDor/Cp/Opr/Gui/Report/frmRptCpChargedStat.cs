namespace jalmeDor.Cp.Opr.Gui
{
    /// <summary>
    /// 临床路径费用统计 (clsCtl_RptCpChargedStat 的界面)
    /// </summary>
    public class frmRptCpChargedStat : frmRptCpBase
    {
        private clsCtl_RptCpChargedStat m_objController;

        public frmRptCpChargedStat()
        {
            this.Text = "临床路径费用统计";
        }

        public override void CreateController()
        {
            m_objController = new clsCtl_RptCpChargedStat();
            this.objController = m_objController;
            this.objController.Set_GUI_Apperance(this);
        }

        protected override void m_mthQuery()
        {
            m_objController.m_mthGetData(this.dwRpt);
        }
    }
}
