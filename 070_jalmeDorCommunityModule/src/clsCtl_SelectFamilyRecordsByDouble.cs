// 家庭档案查询，与查阅界面相分离的一个单独的家庭档案查询界面

#region using命名空间
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using System.Data;
using jalmeDor.CommunitySystemVO;
#endregion

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Searches family records by number or head-of-household name through the domain object
    /// created in the constructor, and binds the result tables to grids.
    /// </summary>
    public class clsCtl_SelectFamilyRecordsByDouble : clsController_Base
    {
        #region 变量声明
        private frmSelectFamilyRecordsByDouble m_objViewer = null;
        private clsDcl_SelectFamilyRecordsByDouble m_objDomain = null;
        /// <summary>
        /// Set only by the one-argument m_mthBinderToGrid, for the form to read after a search.
        /// </summary>
        internal DataTable m_dtbResult = null;
        #endregion

        #region GUI
        public clsCtl_SelectFamilyRecordsByDouble()
        {
            this.m_objDomain = new clsDcl_SelectFamilyRecordsByDouble();
        }
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmSelectFamilyRecordsByDouble)frmMDI_Child_Base_in;
        }
        #endregion

        /// <summary>
        /// 调用家庭档案查询业务类对象中的方法
        /// 即调用查询方法
        /// </summary>
        /// <param name="p_strFamilyCodeName">家庭档案编号或户主姓名</param>
        /// <param name="p_dtbFamily">家庭档案查询结果</param>
        internal void m_mthFindFamilyRecord(string p_strFamilyCodeName, ref DataTable p_dtbFamily)
        {
            // The domain's return value is discarded; the result comes back only through the ref
            // table.
            this.m_objDomain.m_lngSelectFamilyHealthRecords(p_strFamilyCodeName, ref p_dtbFamily);
        }
        /// <summary>
        /// 将查询出的数据绑定到DataGridView控件上
        /// </summary>
        /// <param name="p_strFamilyCodeName">家庭档案编号或户主姓名</param>
        internal void m_mthBinderToGrid(string p_strFamilyCodeName)
        {
            // A new empty table is passed in, so if the domain leaves it untouched the grid binds
            // to an empty table rather than null.
            DataTable p_dtbFamily = new DataTable();
            this.m_mthFindFamilyRecord(p_strFamilyCodeName, ref p_dtbFamily);
            this.m_dtbResult = p_dtbFamily;//全局变量赋值
            // The grid is bound to DefaultView, so sorting in the grid goes through the view while
            // m_dtbResult keeps the underlying table.
            this.m_objViewer.m_dgvFamily.DataSource = p_dtbFamily.DefaultView;
        }
        /// <summary>
        /// 绑定数据
        /// </summary>
        internal void m_mthBinderToGrid(string p_strFamilyCodeName, DataGridView m_dgvFamily, out DataTable m_dtbFamilyResult)
        {
            // This overload runs the same search, but the caller chooses the grid and receives the
            // table; m_dtbResult is left as it was.
            DataTable p_dtbFamily = new DataTable();
            this.m_mthFindFamilyRecord(p_strFamilyCodeName, ref p_dtbFamily);
            m_dtbFamilyResult = p_dtbFamily;//赋值
            m_dgvFamily.DataSource = p_dtbFamily.DefaultView;
        }

        /// <summary>
        /// 获得当前家庭档案对象的族谱链表
        /// </summary>
        internal void m_lngGetAllMembersOneFamily(string p_strFamilyCode, ref DataTable p_dtbAllMemberOneFamily)
        {
            // Nothing is returned. Members come back through the ref table, and the domain's
            // result code is discarded.
            this.m_objDomain.m_lngGetAllMembersOneFamily(p_strFamilyCode, ref p_dtbAllMemberOneFamily);
        }
    }
}
