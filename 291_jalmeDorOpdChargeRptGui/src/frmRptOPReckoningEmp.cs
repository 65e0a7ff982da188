using System;
using jalmeDor.Base.Rpt.Gui;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// 收费员日结报表窗体: 报表(DataWindow)由 clsCtl_RptOPReckoningEmp 生成
    /// (m_mthEmpDayReckoning / _GY / _Sollavio 把结果写入传入的 DataWindowControl)
    /// </summary>
    public class frmRptOPReckoningEmp : frmDataWindowReportBase
    {
        public frmRptOPReckoningEmp()
            : base()
        {
            this.Text = "门诊收费员日结报表";
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_RptOPReckoningEmp();
            this.objController.Set_GUI_Apperance(this);
        }
    }
}
