namespace jalmeDor.Cp.Opr.Gui
{
    /// <summary>
    /// 临床路径死亡率统计 (clsCtl_RptCpDeathPercent 的界面)
    /// </summary>
    public class frmRptCpDeathPercent : frmRptCpBase
    {
        private clsCtl_RptCpDeathPercent m_objController;

        public frmRptCpDeathPercent()
        {
            this.Text = "临床路径死亡率统计";
        }

        public override void CreateController()
        {
            m_objController = new clsCtl_RptCpDeathPercent();
            this.objController = m_objController;
            this.objController.Set_GUI_Apperance(this);
        }

        protected override void m_mthQuery()
        {
            m_objController.m_mthGetData(this.dwRpt);
        }
    }
}
