namespace jalmeDor.Cp.Opr.Gui
{
    /// <summary>
    /// 临床路径治愈率统计 (clsCtl_RptCpCureRate 的界面)
    /// </summary>
    public class frmRptCpCureRate : frmRptCpBase
    {
        private clsCtl_RptCpCureRate m_objController;

        public frmRptCpCureRate()
        {
            this.Text = "临床路径治愈率统计";
        }

        public override void CreateController()
        {
            m_objController = new clsCtl_RptCpCureRate();
            this.objController = m_objController;
            this.objController.Set_GUI_Apperance(this);
        }

        protected override void m_mthQuery()
        {
            m_objController.m_mthGetData(this.dwRpt);
        }
    }
}
