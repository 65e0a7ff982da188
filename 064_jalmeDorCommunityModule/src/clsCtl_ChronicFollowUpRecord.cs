/*
 * Drives the chronic-disease follow-up form: it loads staff and community lookup tables, then runs
 * one of four queries through the domain object and shows the result in the form's grid. The four
 * queries cover hypertension and diabetes follow-ups and blood pressure and blood sugar control
 * rates. The view is set only in Set_GUI_Apperance, so that call must come before any query that
 * succeeds. All four queries write to the same m_dtResult, so each call replaces the last result.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using System.Data.SqlClient;

using jalmeDor.Base.Gui;

namespace jalmeDor.CommunityModule 
{
    /// <summary>
    /// 功能：慢性病管理随访记录
    /// </summary>
    public class clsCtl_ChronicFollowUpRecord : clsController_Base
    {
        private frmChronicFollowUpRecord m_objView;
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast throws InvalidCastException if a form of another type is passed in.
            m_objView = (frmChronicFollowUpRecord)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }

        /// <summary>
        /// Created in the constructor, so every method can use it without a null check.
        /// </summary>
        private clsDcl_ChronicFollowUpRecord m_objDomain;

        internal DataTable m_dtbEmployeeTable;//人员
        internal DataTable m_dtbCommunityInfo;//社区
        /// <summary>
        /// Shared output of all four queries; it holds whichever ran last.
        /// </summary>
        internal DataTable m_dtResult;

        public clsCtl_ChronicFollowUpRecord()
        {
            m_objDomain = new clsDcl_ChronicFollowUpRecord();
        }

        /// <summary>
        /// Both lookups always run; a failure in the first does not stop the second, and each
        /// failure shows its own message.
        /// </summary>
        internal void m_mthGetDict()
        {
            //人员表
            long lngRes = m_objDomain.m_lngGetEmployee(out m_dtbEmployeeTable);
            // A domain return value of zero or less counts as failure.
            if (!(lngRes > 0))
                MessageBox.Show("获取员工信息失败", "员工信息表", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            //机构社区
            lngRes = m_objDomain.m_lngCommunityInfo(out m_dtbCommunityInfo);
            if (!(lngRes > 0))
                MessageBox.Show("获取社区信息失败", "社区信息表", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        //查询高血压患者随访记录信息
        internal void m_mthGetGXYFollowUpRecord()
        {
            long lngRes = m_objDomain.m_lngGetGXYFollowUpRecord(out m_dtResult);
            // On failure the grid and caption keep their previous contents.
            if (!(lngRes > 0))
            {
                MessageBox.Show("查询失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Empty results also return early, so the grid stays bound to the earlier table even
            // though m_dtResult now points to the new, empty one.
            if (m_dtResult == null || m_dtResult.Rows.Count < 1)
            {
                MessageBox.Show("没有找到相关记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            m_objView.m_dgvAllChronic.DataSource = m_dtResult;
            // The caption shows the row count; with 12 rows it reads "查询结果：共 12 条记录".
            m_objView.gpbGridView.Text = "查询结果：共 " + m_dtResult.Rows.Count.ToString() + " 条记录";
        }

        //查询糖尿病患者随访记录信息
        internal void m_mthGetTNBFollowUpRecord()
        {
            // Same check, bind and caption steps as the hypertension query; only the domain call
            // differs.
            long lngRes = m_objDomain.m_lngGetTNBFollowUpRecord(out m_dtResult);
            if (!(lngRes > 0))
            {
                MessageBox.Show("查询失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (m_dtResult == null || m_dtResult.Rows.Count < 1)
            {
                MessageBox.Show("没有找到相关记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            m_objView.m_dgvAllChronic.DataSource = m_dtResult;
            m_objView.gpbGridView.Text = "查询结果：共 " + m_dtResult.Rows.Count.ToString() + " 条记录";
        }

        //查询血压控制率（高血压）
        internal void m_mthXYContRateQuery()
        {
            // Follows the same flow, filling the grid with control-rate rows from the domain
            // instead of follow-up records.
            long lngRes = m_objDomain.m_lngXYContRateQuery(out m_dtResult);
            if (!(lngRes > 0))
            {
                MessageBox.Show("查询失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (m_dtResult == null || m_dtResult.Rows.Count < 1)
            {
                MessageBox.Show("没有找到相关记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            m_objView.m_dgvAllChronic.DataSource = m_dtResult;
            m_objView.gpbGridView.Text = "查询结果：共 " + m_dtResult.Rows.Count.ToString() + " 条记录";
        }

        //查询血糖控制率（糖尿病）
        internal void m_mthXTContRateQuery()
        {
            // Same flow as the blood pressure rate query, using the blood sugar domain call.
            long lngRes = m_objDomain.m_lngXTContRateQuery(out m_dtResult);
            if (!(lngRes > 0))
            {
                MessageBox.Show("查询失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (m_dtResult == null || m_dtResult.Rows.Count < 1)
            {
                MessageBox.Show("没有找到相关记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            m_objView.m_dgvAllChronic.DataSource = m_dtResult;
            m_objView.gpbGridView.Text = "查询结果：共 " + m_dtResult.Rows.Count.ToString() + " 条记录";
        }
    }
}
