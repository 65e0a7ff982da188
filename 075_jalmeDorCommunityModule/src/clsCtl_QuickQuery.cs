/*
 * Controller for a quick-query form. The constructor creates the domain object and
 * Set_GUI_Apperance attaches the view. Each query method fills the shared m_dtResult from one
 * domain call. When rows come back, it binds them to the view's grid and shows the row count in
 * the result group's caption.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using jalmeDor;
namespace jalmeDor.CommunityModule
{
    #region 快速查询Controller
    public class clsCtl_QuickQuery : Base.Gui.clsController_Base
    {
        #region GUI_Apperance Set
        private frmQuickQuery m_objView;

        private clsDcl_QuickQuery m_objDomain;

        public override void Set_GUI_Apperance(Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast throws InvalidCastException unless the form is a frmQuickQuery. This must
            // run before any query, since every query binds the view's grid.
            this.m_objView = (frmQuickQuery)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }
        #endregion

        public clsCtl_QuickQuery()
        {
            this.m_objDomain = new clsDcl_QuickQuery();
        }

        #region 本地变量
        internal DataTable m_dtbEmployeeTable;
        /// <summary>
        /// Shared by all four queries and overwritten by each. On a failed or empty query it is
        /// still replaced, while the grid keeps its previous DataSource.
        /// </summary>
        internal DataTable m_dtResult;
        #endregion
        #region 方法

        #region GetDict
        /// <summary>
        /// 获取全局变量
        /// </summary>
        internal void m_mthGetDict()
        {
            // A result of zero or below shows a message. m_dtbEmployeeTable keeps whatever the
            // domain assigned.
            long lngRes = m_objDomain.m_lngGetEmployee(out m_dtbEmployeeTable);
            if (lngRes <= 0)
            {
                MessageBox.Show("员工信息获取失败", "员工信息表", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region 获取新生儿记录

        internal void m_mthGetNeonateRecord()
        {
            // A failed call and a null or empty table get different messages. Both return before
            // the grid is touched.
            long lngRes = m_objDomain.m_lngGetNeonateRecord(out m_dtResult);
            if (lngRes <= 0)
            {
                MessageBox.Show("查询失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (m_dtResult == null || m_dtResult.Rows.Count < 1)
            {
                MessageBox.Show("没有找到相关记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_objView.m_dgvQuery.DataSource = m_dtResult;
            // Example: a 25-row result sets the caption to 查询结果：共 25 条记录.
            m_objView.gpbQueryResult.Text = "查询结果：共 " + m_dtResult.Rows.Count.ToString() + " 条记录";
        }
        #endregion

        #region 获取孕产妇记录
        internal void m_mthGetMaternalRecord_GB()
        {
            // Same flow as m_mthGetNeonateRecord, using m_lngGetMaternalRecord_GB.
            long lngRes = m_objDomain.m_lngGetMaternalRecord_GB(out m_dtResult);
            if (lngRes <= 0)
            {
                MessageBox.Show("查询失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (m_dtResult == null || m_dtResult.Rows.Count < 1)
            {
                MessageBox.Show("没有找到相关记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
           
            m_objView.m_dgvQuery.DataSource = m_dtResult;
            m_objView.gpbQueryResult.Text = "查询结果：共 " + m_dtResult.Rows.Count.ToString() + " 条记录";
        }
        #endregion

        #region 获取精神病记录
        internal void m_mthGetMentalRecord()
        {
            // Same flow, using m_lngGetMentalRecord.
            long lngRes = m_objDomain.m_lngGetMentalRecord(out m_dtResult);
            if (lngRes <= 0)
            {
                MessageBox.Show("查询失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (m_dtResult == null || m_dtResult.Rows.Count < 1)
            {
                MessageBox.Show("没有找到相关记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            
            m_objView.m_dgvQuery.DataSource = m_dtResult;
            m_objView.gpbQueryResult.Text = "查询结果：共 " + m_dtResult.Rows.Count.ToString() + " 条记录";
        }
        #endregion

        #region 获取全部新生儿记录

        internal void m_mthGetAllNeonatus()
        {
            // Same flow, using m_lngGetAllNeonatus.
            long lngRes = m_objDomain.m_lngGetAllNeonatus(out m_dtResult);
            if (lngRes <= 0)
            {
                MessageBox.Show("查询失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (m_dtResult == null || m_dtResult.Rows.Count < 1)
            {
                MessageBox.Show("没有找到相关记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
           
            m_objView.m_dgvQuery.DataSource = m_dtResult;
            m_objView.gpbQueryResult.Text = "查询结果：共 " + m_dtResult.Rows.Count.ToString() + " 条记录";
        }
        #endregion
        #endregion
    }
    #endregion
}
