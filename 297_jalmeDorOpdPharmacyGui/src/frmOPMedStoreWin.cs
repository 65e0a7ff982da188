using System;
using System.Windows.Forms;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    /// <summary>
    /// 门诊药房发药窗口
    /// </summary>
    public partial class frmOPMedStoreWin : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        public frmOPMedStoreWin()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            base.objController = new clsCtl_OPMedStoreWin();
            objController.Set_GUI_Apperance(this);
        }
    }
}
