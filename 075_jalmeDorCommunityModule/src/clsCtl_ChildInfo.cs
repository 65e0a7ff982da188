/*
 * Runs the child-info query for its form: the domain object fills a result table, and the
 * controller either shows a notice or binds the rows to the form's grid.
 */
using System;
using System.Windows.Forms;
using System.Data;
using jalmeDor;
using jalmeDor.Base.Gui;
namespace jalmeDor.CommunityModule
{
    public class clsCtl_ChildInfo : clsController_Base
    {
        private frmChildInfo m_objView;
        private clsDcl_ChildInfo m_objDomain;
        internal DataTable m_dtResult;
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast throws if the form is not a frmChildInfo, and it must run before the query,
            // which writes to m_objView.
            m_objView = (frmChildInfo)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }

        public clsCtl_ChildInfo()
        {
            m_objDomain = new clsDcl_ChildInfo();
        }

        internal void m_mthOrderTestQuery(string p_strCheckAge, int p_intBeginAge, int p_intEndAge, string p_strLastTimeCheckAge)
        {
            // A return code of zero or less counts as failure; m_dtResult is still overwritten by
            // the out argument.
            Int64 llngRes = m_objDomain.m_lngOrderTestQuery(p_strCheckAge, p_intBeginAge, p_intEndAge, p_strLastTimeCheckAge, out m_dtResult);
            if (llngRes <= 0)
            {
                MessageBox.Show("查询失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                // On null or empty results, only a notice is shown and the grid keeps its previous
                // rows.
                if (m_dtResult == null || m_dtResult.Rows.Count < 1)
                {
                    MessageBox.Show("没有找到相关记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                else {
                    m_objView.m_dgvQuery.DataSource = m_dtResult;
                    // The group box title carries the row count, such as 12 for twelve rows.
                    m_objView.gpbQueryResult.Text = "查询结果：共 " + m_dtResult.Rows.Count.ToString() + " 条记录";
                }
                

            }
        }
    }
}
