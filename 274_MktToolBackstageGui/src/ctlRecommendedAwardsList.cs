/*
 * Binds the recommended-awards list form to a controller. Set_GUI_Apperance stores the form cast
 * to frmRecommendedAwardsList, and the constructor creates a clsMktDomain instance for service
 * calls.
 */
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;

namespace Mkt.Tool.Backstage.Gui {
    internal class ctlRecommendedAwardsList : clsController_Base {
        private Mkt.Tool.Backstage.Gui.Viewer.frmRecommendedAwardsList m_objViewer = null;
        override public void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in) {
            // The cast throws if any other form type is passed in.
            m_objViewer = (Mkt.Tool.Backstage.Gui.Viewer.frmRecommendedAwardsList)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }

        #region 私有变量
        private clsMktDomain m_objDomain;
        #endregion

        public ctlRecommendedAwardsList() {
            this.m_objDomain = new clsMktDomain();
        }
    }
}
