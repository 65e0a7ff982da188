/*
 * Builds the COPD tab of the chronic disease management control. Initialisation sets up two change
 * flags, switches off automatic column generation on the two lung-function grids and gives each
 * grid its own right-click menu. It then asks the controller to load the COPD dictionary and sets
 * up a two-column list view on the related-disease box. That list's data source filters the
 * controller's dictionary table by one kind code and hands back a copy.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace jalmeDor.CommunityModule
{
    public partial class ctlChronicDiseasesManageMain : UserControl, jalmeDor.CommunitySystem.IWorkItem
    {
        private void m_mthInitCopdPage()
        {
            // Two change flags, both false until set elsewhere.
            this.m_blnCopdIsChange = new bool[2];
            // With auto generation off, each grid shows only the columns defined for it.
            this.m_dgvLunQuestion.AutoGenerateColumns = false;
            this.m_dgvLunFlow.AutoGenerateColumns = false;

            #region 右键菜单

            //肺功能评估情况面
            ContextMenuStrip m_cmsLunQuestion = new ContextMenuStrip();
            // The question grid's menu has a single delete entry.
            ToolStripMenuItem m_tsmiDel = new ToolStripMenuItem("删除记录");
            m_tsmiDel.Click += new EventHandler(m_tsmiLunQuesDel_Click);
            m_cmsLunQuestion.Items.Add(m_tsmiDel);
            this.m_dgvLunQuestion.ContextMenuStrip = m_cmsLunQuestion;

            //肺功能复查flow
            ContextMenuStrip m_cmsLunFlow = new ContextMenuStrip();
            ToolStripMenuItem m_tsmiAdd = new ToolStripMenuItem("增加记录");
            m_tsmiAdd.Click += new EventHandler(m_tsmiLunFlowAdd_Click);
            ToolStripMenuItem m_tsmiModify = new ToolStripMenuItem("修改记录");
            m_tsmiModify.Click += new EventHandler(m_tsmiLunFlowModify_Click);
            ToolStripMenuItem m_tsmiLunDel = new ToolStripMenuItem("删除记录");
            m_tsmiLunDel.Click += new EventHandler(m_tsmiLunFlowDel_Click);

            // The order of these Add calls sets the menu order: add, modify, delete.
            m_cmsLunFlow.Items.Add(m_tsmiAdd);
            m_cmsLunFlow.Items.Add(m_tsmiModify);
            m_cmsLunFlow.Items.Add(m_tsmiLunDel);
            this.m_dgvLunFlow.ContextMenuStrip = m_cmsLunFlow;

            #endregion

            this.m_objController.m_mthGetCopdDictRecord();
            // Code column bound to dictid_chr at 40 px, name column bound to dictname_vchr at 90
            // px.
            jalmeDor.Ehr.Control.clsColumns_VO[] m_objColumns9 = new jalmeDor.Ehr.Control.clsColumns_VO[] { 
                new jalmeDor.Ehr.Control.clsColumns_VO("编码", "dictid_chr", System.Windows.Forms.HorizontalAlignment.Left, 40) , 
                new jalmeDor.Ehr.Control.clsColumns_VO("相关疾病", "dictname_vchr", System.Windows.Forms.HorizontalAlignment.Left, 90)
            };
            this.m_txtLunRelation.m_mthInitListView(m_objColumns9);
        }

        private System.Data.DataTable m_txtLunRelation_GetListDataSource()
        {
            if (this.m_objController.m_dtCopdRecordDict != null)
            {
                // RowFilter is set on the table's shared DefaultView, so the filter stays in place
                // for anything else that reads that view.
                this.m_objController.m_dtCopdRecordDict.DefaultView.RowFilter = "dictkind_chr = 0000000095";
                // ToTable copies the filtered rows into a new table, so changes the caller makes
                // do not reach the dictionary.
                return this.m_objController.m_dtCopdRecordDict.DefaultView.ToTable();
            }
            // Null while the controller has no dictionary table.
            return null;
        }

        private void m_tsmiLunFlowDel_Click(object sender, EventArgs e)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        private void m_tsmiLunFlowModify_Click(object sender, EventArgs e)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        private void m_tsmiLunFlowAdd_Click(object sender, EventArgs e)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        private void m_tsmiLunQuesDel_Click(object sender, EventArgs e)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        private void ctlChronicDiseasesManageMain_Load(object sender, EventArgs e)
        {
            // ToolStripManager.Renderer is static, so this renderer applies to every tool strip in
            // the application that uses the manager render mode.
            ToolStripManager.Renderer = new ToolStripProfessionalRenderer(new jalmeDor.CommunitySystem.clsToolStripColorControl());
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
