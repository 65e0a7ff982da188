/*
 * Wires a drugstore missing-report form to its controller: the constructor creates the domain
 * object and Set_GUI_Apperance stores the form, with no query methods of its own.
 */
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    public class clsCtl_DrugstoreMissingReport : clsController_Base
    {
        #region 定义变量
        private clsDcl_DrugstoreMissingReport m_objDomain = null;
        private frmDrugstoreMissingReport m_objViewer = null;
        #endregion

        #region 构造函数
        public clsCtl_DrugstoreMissingReport()
        {
            this.m_objDomain = new clsDcl_DrugstoreMissingReport();
        }
        #endregion

        #region 初始化相关方法
        /// <summary>
        /// 事件委托初始化
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if the form is not a frmDrugstoreMissingReport.
            m_objViewer = (frmDrugstoreMissingReport)frmMDI_Child_Base_in;
        }
        #endregion
    }
}
