/*
 * Keeps the frmDicInfoBySD form it is given and starts a download through the shared SDYB
 * controller. Set_GUI_Apperance casts the form, so passing any other form type throws.
 */
using jalmeDor.Base.Gui;
using fksb.com.cloudclient;
using System.Windows.Forms;
using com.obsania.jalmeDor.gui.INS;
using jalmeDor.Ins.RENLERA.Gui.Controller;

namespace jalmeDor.Ins.RENLERA.Gui
{
    public class clsCtl_DicInfoBySDController : clsController_Base
    {
        /// <summary>
        /// 视图
        /// </summary>
        private frmDicInfoBySD m_objViewer; 

        /// <summary>
        /// 图形界面
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">图形界面</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            
            m_objViewer = (frmDicInfoBySD)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 下载医保药品数据
        /// </summary>
        public void m_mthDownYBDicByXM()
        {
            // Goes through the single shared instance from m_objSingle and does not use the stored
            // view.
            clsCtl_SDYBController.m_objSingle().objSei.down_yyxm("", "", 1, false);
        }
    }
}
