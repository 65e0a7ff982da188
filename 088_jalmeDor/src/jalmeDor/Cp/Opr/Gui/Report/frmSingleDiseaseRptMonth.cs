namespace jalmeDor.Cp.Opr.Gui
{
    /// <summary>
    /// 单病种月报表 (clsCtl_SingleDiseaseRptMonth 的界面)
    /// </summary>
    public class frmSingleDiseaseRptMonth : frmRptCpBase
    {
        private clsCtl_SingleDiseaseRptMonth m_objController;

        public frmSingleDiseaseRptMonth()
        {
            this.Text = "单病种月报表";
        }

        public override void CreateController()
        {
            m_objController = new clsCtl_SingleDiseaseRptMonth();
            this.objController = m_objController;
            this.objController.Set_GUI_Apperance(this);
        }

        protected override void m_mthQuery()
        {
            m_objController.m_mthGetData(this.dwRpt);
        }
    }
}
