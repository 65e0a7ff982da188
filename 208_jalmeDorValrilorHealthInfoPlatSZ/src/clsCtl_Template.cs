/*
 * Manages a two-level template tree and the ordered list of data elements attached to each
 * template. Rows with PARENTTEMPID 0 become category nodes, and rows pointing at a category's
 * TEMPID become its children; every node keeps its DataRow in Tag. IsTreeNode admits only the
 * child rows, so selecting, saving, previewing and deleting all act on child templates and ignore
 * categories. Selecting a child fills the element grid and switches which menu items are enabled,
 * and saving writes that grid back for the same template.
 */
using System.Linq;
using jalmeDor;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Valrilor.HealthInfoPlat.SZ.Util;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui
{
    internal class clsCtl_Template : jalmeDor.Base.Gui.clsController_Base
    {
        private frmTemplate m_objViewer;

        private clsDcl_Common m_objDomain;


        /// <summary>
        /// Casts the given form to frmTemplate, and every other method reads controls through the
        /// cast field.
        /// </summary>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmTemplate)frmMDI_Child_Base_in;

        }

        public clsCtl_Template()
        {
            this.m_objDomain = new clsDcl_Common();
        }

        /// <summary>
        /// 获取初始化的模版
        /// </summary>
        internal void m_mthGetTemplate()
        {
            m_objViewer.tvTemplate.Nodes.Clear();
            DataTable dtTemp;
            // Both filter arguments are empty strings, and the whole result goes to FillTemplate.
            this.m_objDomain.m_lngGetTemplate("", "",out dtTemp);
            FillTemplate(dtTemp);

        }


        /// <summary>
        /// 填充模板
        /// </summary>
        /// <param name="dtTemp"></param>
        private void FillTemplate(DataTable dtTemp)
        {
            // Only two levels are built, so rows whose parent is itself a child never appear in
            // the tree.
            if (dtTemp.IsNullOrEmpty()) return;
            DataRow[] drTemp = dtTemp.Select("PARENTTEMPID = 0");
            for (int i = 0; i < drTemp.Length; i++)
            {
                TreeNode node = new TreeNode(drTemp[i]["TEMPNAME"].ToString());
                node.Tag = drTemp[i];
                // Children are matched by inserting the category's TEMPID text, unquoted, into the
                // filter expression.
                DataRow[] tempSon = dtTemp.Select("PARENTTEMPID = " + drTemp[i]["TEMPID"].ToString());
                for (int j = 0; j < tempSon.Length; j++)
                {
                    TreeNode son = new TreeNode(tempSon[j]["TEMPNAME"].ToString());
                    son.Tag = tempSon[j];
                    node.Nodes.Add(son);
                }
                m_objViewer.tvTemplate.Nodes.Add(node);
            }
        }

        /// <summary>
        /// 模版元素保存
        /// </summary>
        internal void m_mthSaveTemplateElement()
        {
            DataRow drTemp;
            if (!IsTreeNode(out drTemp)) return;
            string tempId = drTemp["tempid"].ToString();
            // Each grid row becomes one deid/sortid pair in grid order, and an empty sortid cell
            // is stored as null.
            DataTable tempElement = new DataTable();
            tempElement.Columns.Add("deid");
            tempElement.Columns.Add("sortid");
            for (int i = 0; i < m_objViewer.dgvTempElment.Rows.Count; i++)
            {
                DataGridViewRow list = m_objViewer.dgvTempElment.Rows[i];
                tempElement.Rows.Add(list.Cells["deid"].Value.ToString(), list.Cells["sortid"].Value?.ToString());
            }
            // A result above zero counts as success, while zero or a negative value shows the
            // failure warning.
            long res = this.m_objDomain.m_lngSaveTemplateElement(tempId, tempElement);
            if (res > 0)
            {
                UtilHelper.ShowOk("保存成功");
            }
            else
            {
                UtilHelper.ShowWarn("保存失败");
            }
        }

        internal void m_mthSelectTemplate()
        {
            // The grid is emptied first, so a category or an empty selection leaves no elements
            // from the previous template.
            m_objViewer.dgvTempElment.Rows.Clear();
            DataRow drTemp;
            if (!IsTreeNode(out drTemp))
            {
                // With no child template selected, only 新建ToolStripMenuItem is enabled. A selected
                // child disables it and enables toolStripMenuItem1 and toolStripMenuItem2 instead.
                m_objViewer.新建ToolStripMenuItem.Enabled = true;
                m_objViewer.toolStripMenuItem1.Enabled = false;
                m_objViewer.toolStripMenuItem2.Enabled = false;
                return;
            }
            m_objViewer.新建ToolStripMenuItem.Enabled = false;
            m_objViewer.toolStripMenuItem1.Enabled = true;
            m_objViewer.toolStripMenuItem2.Enabled = true;
            string tempId = drTemp["tempid"].ToString();
            DataTable dtTemplateElement;
            this.m_objDomain.m_lngGetTemplateElement(string.Empty, tempId, out dtTemplateElement);
            if (dtTemplateElement != null && dtTemplateElement.Rows.Count > 0)
            {
                // RowCount is set up front so that each row can be filled by index with deid,
                // dename and sortid.
                m_objViewer.dgvTempElment.RowCount = dtTemplateElement.Rows.Count;
                for (int i = 0; i < dtTemplateElement.Rows.Count; i++)
                {
                    DataRow dr = dtTemplateElement.Rows[i];
                    m_objViewer.dgvTempElment.Rows[i].Cells["deid"].Value = dr["deid"].ToString();
                    m_objViewer.dgvTempElment.Rows[i].Cells["dename"].Value = dr["dename"].ToString();
                    m_objViewer.dgvTempElment.Rows[i].Cells["sortid"].Value = dr["sortid"].ToString();

                }
            }

        }

        /// <summary>
        /// 预览模板
        /// </summary>
        internal void m_mthPreviewTemplate()
        {
            DataRow drTemp;
            if (!IsTreeNode(out drTemp)) return;
            string tempid = drTemp["tempid"].ToString();
            // The preview opens a new frmRecord built with "1" and loads the template with an
            // empty first argument.
            frmRecord record = new frmRecord("1");
            record.ShowLoadTemplate(string.Empty, tempid);
        }

        internal void m_mthDeleteTemplate()
        {
            DataRow drTemp;
            if (!IsTreeNode(out drTemp)) return;
            string tempId = drTemp["tempid"].ToString();
            long res = this.m_objDomain.m_lngDeleteTemplate(tempId);
            if (res > 0)
            {
                // On success the tree is rebuilt from scratch before the message appears, which
                // also drops the current selection.
                m_mthGetTemplate();
                UtilHelper.ShowOk("删除成功");

            }
            else
            {
                UtilHelper.ShowWarn("删除失败");
            }
        }
        /// <summary>
        /// Returns true only when the selected node's Tag is a DataRow whose PARENTTEMPID text is
        /// not "0". For a category node drTemp still holds the category's row even though false is
        /// returned.
        /// </summary>
        internal bool IsTreeNode(out DataRow drTemp)
        {
            drTemp = null;
            if (m_objViewer.tvTemplate.SelectedNode == null || m_objViewer.tvTemplate.SelectedNode.Tag == null) return false;
            drTemp = m_objViewer.tvTemplate.SelectedNode.Tag as DataRow;
            if (drTemp == null) return false;
            if (drTemp["PARENTTEMPID"].ToString() == "0")
            {
                return false;
            }
            return true;

        }

    }
}
