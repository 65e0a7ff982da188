/*
 * Controller for the frmCustomer form. The framework passes the form in through Set_GUI_Apperance,
 * which keeps a typed reference to it, and the constructor creates the clsMktDomain object used
 * for data access.
 */
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using jalmeDor.Base.Global.Data;

using jalmeDor.Pub.Utility;

using Base.Control;
using jalmeDor.Base.Global.Info;

using Mkt.Tool.ValueObject;

namespace Mkt.Tool.Backstage.Gui
{
    public class clsCtlCustomer : jalmeDor.Base.Gui.clsController_Base {
        
        /// <summary>
        /// the _winView.
        /// </summary>
        private frmCustomer m_objViewer = null;
        private clsMktDomain m_objDomain;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast throws InvalidCastException for any other form type, so this controller
            // only works with frmCustomer.
            m_objViewer = (frmCustomer)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }

        public clsCtlCustomer()
        {
            m_objDomain = new clsMktDomain();
        }
    




        public void m_mthQuery() {
           
        
        }


    }
}
