/*
 * Controller for frmCumulativePatientVisits. Set_GUI_Apperance keeps a typed reference to the form
 * before passing it on to the base class, and the constructor creates the clsMktDomain object used
 * for data access.
 */
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using jalmeDor.Base.Global.Data;

using jalmeDor.Pub.Utility;

using Base.Control;
using jalmeDor.Base.Global.Info;

using Mkt.Tool.ValueObject;

using Mkt.Tool.Backstage.Gui.Viewer;

namespace Mkt.Tool.Backstage.Gui
{
    class ctlCumulativePatientVisits:jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// the _winView.
        /// </summary>
        private frmCumulativePatientVisits m_objViewer = null;
        private clsMktDomain m_objDomain;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // Throws InvalidCastException for any other form type.
            m_objViewer = (frmCumulativePatientVisits)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }

        public ctlCumulativePatientVisits()
        {
            m_objDomain = new clsMktDomain();
        }

    }
}
