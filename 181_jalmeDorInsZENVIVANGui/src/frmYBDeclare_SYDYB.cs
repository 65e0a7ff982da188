/*
 * The form passes its work to a controller. CreateController builds a clsCtl_YBDeclare and hands
 * it this form. The Load, query and declare events then call the controller's init, data and
 * declare methods.
 */
using System;
using System.Windows.Forms;
using jalmeDor;

namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    public partial class frmYBDeclare_SYDYB : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        public frmYBDeclare_SYDYB()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            objController = new clsCtl_YBDeclare();
            // Every handler below casts objController with as. If objController is not a
            // clsCtl_YBDeclare, the cast gives null and the call throws.
            objController.Set_GUI_Apperance(this);            
        }

        private void frmYBDeclare_SYDYB_Load(object sender, EventArgs e)
        {
            (objController as clsCtl_YBDeclare).m_mthInit();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            (objController as clsCtl_YBDeclare).m_mthGetData();
        }

        private void btnDeclare_Click(object sender, EventArgs e)
        {
            (objController as clsCtl_YBDeclare).m_mthDeclare();
        }

        private void btnCancelDeclare_Click(object sender, EventArgs e)
        {
            clsInsZENVIVANPublic objZENVIVANPublic = new clsInsZENVIVANPublic();
            objZENVIVANPublic.m_mthPrintChargeBill("100000208779");
        }
    }
}
