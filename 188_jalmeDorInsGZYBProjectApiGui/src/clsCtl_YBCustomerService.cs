/*
 * Controller for the YB customer-service form: Set_GUI_Apperance keeps the bound form as
 * frmYBCustomerService, and the constructor creates a clsDcl_Common domain object and a
 * UserSettlementData preset with mdtrt_cert_type "02" and mdtrt_mode "0", both held in private
 * fields.
 */
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    public class clsCtl_YBCustomerService : clsController_Base
    {
        UserSettlementData UserData = null;
        frmYBCustomerService m_objViewer = null;
        clsDcl_Common objDomain = null;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmYBCustomerService)frmMDI_Child_Base_in;
        }
        public clsCtl_YBCustomerService()
        {
            objDomain = new clsDcl_Common();

            UserData = new UserSettlementData()
            {
                mdtrt_cert_type = "02",
                mdtrt_mode = "0"
            };



        }
    }
}
