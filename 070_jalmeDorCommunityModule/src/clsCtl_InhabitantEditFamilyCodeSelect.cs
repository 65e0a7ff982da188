/*
 * Lets a family-code selection form search family health records by part of a family code and
 * shows the matches in its grid. Set_GUI_Apperance must run first, because m_mthBinderToGrid
 * writes to the view's m_dgvFamily. The latest result is kept in m_dtbResult for the form to read.
 */
using System.Data;
using System.Windows.Forms;
namespace jalmeDor.CommunityModule
{
    public class clsCtl_InhabitantEditFamilyCodeSelect : jalmeDor.Base.Gui.clsController_Base
    {
        private clsDcl_InhabitantEditFamilyCodeSelect m_objDomain = null;
        private frmInhabitantEditFamilyCodeSelect m_objViewer = null;

        /// <summary>
        /// 供视图调用，根据家庭编码查询家庭档案表
        /// </summary>
        /// <param name="p_strFamilyCodeName">家庭编码的部分值</param>
        /// <param name="p_dtbFamily">查询到的记录集</param>
        internal void m_mthFindFamilyRecord(string p_strFamilyCodeName, ref DataTable p_dtbFamily)
        {
            m_objDomain.m_lngSelectFamilyHealthRecords(p_strFamilyCodeName, ref p_dtbFamily);
        }

        #region 公共属性
        /// <summary>
        /// Table from the latest search; it is null before the first search.
        /// </summary>
        internal DataTable m_dtbResult = null;
        #endregion

        #region 构造器以及重载 公共函数

        public clsCtl_InhabitantEditFamilyCodeSelect()
        {
            m_objDomain = new clsDcl_InhabitantEditFamilyCodeSelect();
        }
        
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer =(frmInhabitantEditFamilyCodeSelect) frmMDI_Child_Base_in;
        }
        #endregion 构造器以及重载 公共函数

        #region 自己写的函数
        /// <summary>
        /// base方法，绑定数据到界面上面
        /// </summary>
        /// <param name="p_strFamilyCodeName"></param>
        internal void m_mthBinderToGrid(string p_strFamilyCodeName)
        {
            // Starts from an empty table, so the grid gets a bindable source even if the domain
            // adds no rows. The domain may replace the table through the ref parameter.
            DataTable dtb= new DataTable();


            m_mthFindFamilyRecord(p_strFamilyCodeName,ref dtb);

            m_dtbResult = dtb;
            m_objViewer.m_dgvFamily.DataSource = dtb.DefaultView;
        }
        #endregion
    }
}
