/*
 * Controller that runs the base GUI setup, then keeps the passed child form as a typed
 * frmOpBeforeReckon viewer.
 */
using jalmeDor.Base.Gui;

namespace jalmeDor.Opd.Charge.Gui
{
    public class clsCtl_OpBeforeReckon : clsController_Base
    {
        /// <summary>
        /// Stays null until Set_GUI_Apperance has run.
        /// </summary>
        public frmOpBeforeReckon m_objViewer;

        #region clsController_Base重载函数

        /// <summary>
        /// 初始化本Controller
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">frmMDI_Child_Base</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            // The cast throws InvalidCastException for any other form type.
            this.m_objViewer = (frmOpBeforeReckon)frmMDI_Child_Base_in;
        }
        #endregion
    }
}
