/*
 * Backs a form where a user picks a department and edits an overdraft amount and a limit amount
 * for each of its pay types. m_mthInit loads every department into the cached dtbDeptInfo and the
 * department grid, and m_mthDeptFind filters that cache. Picking a department loads its pay-type
 * rows into m_dgvTypeSet and keeps the department id in m_lblDept.Tag. The two save methods read
 * that Tag and the rows back and pass them to objSvc. Set_GUI_Apperance must run first, because
 * every other method goes through m_objViewer.
 */
namespace jalmeDor.Ipd.Charge.Gui
{
    using jalmeDor.Base.Gui;
    using jalmeDor.Ipd.Charge.Assist;
    using jalmeDor.Ipd.ValueObject;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;

    internal class clsCtl_DeptOverdraftSet : clsController_Base
    {
        /// <summary>
        /// Full department list, filled by reference in m_mthInit; it stays null until then, and
        /// the search always filters this table, not the grid.
        /// </summary>
        private DataTable dtbDeptInfo = null;
        private frmDeptOverdraftSet m_objViewer;
        private clsDcl_OverDraft objSvc = new clsDcl_OverDraft();

        public clsCtl_DeptOverdraftSet()
        {
        }

        public void m_mthDeptFind()
        {
            // The view wraps the cached table, so each search starts again from all departments.
            DataView view = new DataView(this.dtbDeptInfo);
            // Doubling single quotes keeps the filter literal well formed, so O'Neil becomes
            // O''Neil; the % on both sides makes it a substring match.
            string strFind = this.m_objViewer.m_txtDept.Text.Replace("'", "''");
            // Any other index sets no RowFilter, so the grid is given every department.
            if (this.m_objViewer.m_cbbFindType.SelectedIndex == 0)
            {
                view.RowFilter = "pycode_chr like '%" + strFind + "%'";
            }
            else if (this.m_objViewer.m_cbbFindType.SelectedIndex == 1)
            {
                view.RowFilter = "deptname_vchr like '%" + strFind + "%'";
            }
            // ToTable hands the grid a new table, so edits in the grid do not change dtbDeptInfo.
            this.m_objViewer.m_dgvDept.DataSource = view.ToTable();
        }

        public void m_mthDeptPayTypeOverDraftSet()
        {
            string str = this.m_objViewer.m_dgvDept.CurrentRow.Cells["colDeptId"].Value.ToString();
            string str2 = this.m_objViewer.m_dgvDept.CurrentRow.Cells["colDeptName"].Value.ToString();
            this.m_objViewer.m_lblDept.Text = str2;
            // The Tag carries the department id that m_mthSave and m_mthSaveAndUpdate stamp on
            // every row they send.
            this.m_objViewer.m_lblDept.Tag = str;
            DataTable dtbDeptPayTypeOverDraftSet = null;
            // On a zero or negative result the grid is emptied, so no other department's rows remain.
            if (this.objSvc.m_lngGetDeptPayTypeOverDraftSet(str, ref dtbDeptPayTypeOverDraftSet) > 0L)
            {
                this.m_objViewer.m_dgvTypeSet.DataSource = dtbDeptPayTypeOverDraftSet;
            }
            else
            {
                this.m_objViewer.m_dgvTypeSet.DataSource = null;
            }
        }

        public void m_mthInit()
        {
            // The table arrives through the ref argument; the returned status is not checked
            // before binding.
            long num = this.objSvc.m_lngGetAllDeptInfo(ref this.dtbDeptInfo);
            this.m_objViewer.m_dgvDept.DataSource = this.dtbDeptInfo;
        }

        public void m_mthReSet()
        {
            // Only the grid cells are zeroed; nothing is stored until one of the save methods
            // runs.
            int count = this.m_objViewer.m_dgvTypeSet.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                this.m_objViewer.m_dgvTypeSet.Rows[i].Cells["colOverdraftmny"].Value = 0;
                this.m_objViewer.m_dgvTypeSet.Rows[i].Cells["colLimitmny"].Value = 0;
            }
        }

        public void m_mthSave()
        {
            int count = this.m_objViewer.m_dgvTypeSet.Rows.Count;
            List<clsDeptOverDraftLimit_VO> list = new List<clsDeptOverDraftLimit_VO>(count);
            string text = this.m_objViewer.m_lblDept.Tag.ToString();
            for (int i = 0; i < count; i++)
            {
                clsDeptOverDraftLimit_VO item = new clsDeptOverDraftLimit_VO();
                item.m_strDeptId = text;
                item.m_strPayTypeId = this.m_objViewer.m_dgvTypeSet.Rows[i].Cells["colPayTypeId"].Value.ToString();
                // An empty cell leaves the field at the value object's default; otherwise a text
                // such as "1500.50" is parsed with the current culture to 1500.50m.
                if (!string.IsNullOrEmpty(this.m_objViewer.m_dgvTypeSet.Rows[i].Cells["colOverdraftmny"].Value.ToString()))
                {
                    item.m_decOverDraftmny = Convert.ToDecimal(this.m_objViewer.m_dgvTypeSet.Rows[i].Cells["colOverdraftmny"].Value.ToString());
                }
                if (!string.IsNullOrEmpty(this.m_objViewer.m_dgvTypeSet.Rows[i].Cells["colLimitmny"].Value.ToString()))
                {
                    item.m_decLimitmny = Convert.ToDecimal(this.m_objViewer.m_dgvTypeSet.Rows[i].Cells["colLimitmny"].Value.ToString());
                }
                list.Add(item);
            }
            // Only success shows a message; a zero or negative result gives no feedback here.
            long num3 = this.objSvc.m_lngSaveDeptOverDraftLimit(list);
            list.Clear();
            list = null;
            if (num3 > 0L)
            {
                MessageBox.Show("保存成功", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        public void m_mthSaveAndUpdate()
        {
            int count = this.m_objViewer.m_dgvTypeSet.Rows.Count;
            List<clsDeptOverDraftLimit_VO> list = new List<clsDeptOverDraftLimit_VO>(count);
            string text = this.m_objViewer.m_lblDept.Tag.ToString();
            for (int i = 0; i < count; i++)
            {
                clsDeptOverDraftLimit_VO item = new clsDeptOverDraftLimit_VO();
                item.m_strDeptId = text;
                item.m_strPayTypeId = this.m_objViewer.m_dgvTypeSet.Rows[i].Cells["colPayTypeId"].Value.ToString();
                if (!string.IsNullOrEmpty(this.m_objViewer.m_dgvTypeSet.Rows[i].Cells["colOverdraftmny"].Value.ToString()))
                {
                    item.m_decOverDraftmny = Convert.ToDecimal(this.m_objViewer.m_dgvTypeSet.Rows[i].Cells["colOverdraftmny"].Value.ToString());
                }
                if (!string.IsNullOrEmpty(this.m_objViewer.m_dgvTypeSet.Rows[i].Cells["colLimitmny"].Value.ToString()))
                {
                    item.m_decLimitmny = Convert.ToDecimal(this.m_objViewer.m_dgvTypeSet.Rows[i].Cells["colLimitmny"].Value.ToString());
                }
                list.Add(item);
            }
            // Same rows as m_mthSave but through a different service call, and a failure message
            // is also shown.
            long num3 = this.objSvc.m_lngSaveAndUpdateDeptOverDraftLimit(list);
            if (num3 > 0L)
            {
                MessageBox.Show("保存更新成功", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("保存更新失败", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form passed in is not a
            // frmDeptOverdraftSet.
            this.m_objViewer = (frmDeptOverdraftSet)frmMDI_Child_Base_in;
        }
    }
}
