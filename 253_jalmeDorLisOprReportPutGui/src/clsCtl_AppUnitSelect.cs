using System.Data;
using jalmeDor.Base.Gui;

namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    /// <summary>
    /// 分专业申请(选择申请单元)控制类
    /// </summary>
    public class clsCtl_AppUnitSelect : clsController_Base
    {
        private frmAppUnitSelect m_objViewer;
        private clsDcl_AppUnitSelect m_objDomain = new clsDcl_AppUnitSelect();

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmAppUnitSelect)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 初始化: 取检验类别和申请单元
        /// </summary>
        /// <returns>大于0成功</returns>
        public long m_mthInit(out DataTable p_dtCheckCategory, out DataTable p_dtAppUnit)
        {
            p_dtAppUnit = null;
            long lngRes = m_objDomain.m_lngGetAllCheckCategory(out p_dtCheckCategory);
            if (lngRes > 0)
            {
                lngRes = m_objDomain.m_lngGetAllAppUnit(out p_dtAppUnit);
            }
            return lngRes;
        }
    }
}
