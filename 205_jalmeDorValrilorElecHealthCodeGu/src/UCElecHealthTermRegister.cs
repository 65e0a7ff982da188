/*
 * Manages a register of terminals. Rows from objSvc are listed in the grid, the left-hand form
 * adds a new row or changes an existing one, and the selected row can be deleted or the grid
 * exported to Excel. The caption of btnSave acts as the mode flag: FillUI sets it to 修改 (modify)
 * when a grid row is clicked, and btnNew resets it to 保存 (save, i.e. insert). In modify mode the
 * update reads drEditing, which FillUI stores at the same moment. Department choices and the first
 * query are loaded on Load, not in the constructor.
 */
using jalmeDor.Pub.Utility;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Valrilor.ElecHealthCode.Gui
{
    public partial class UCElecHealthTermRegister : UserControl
    {
        /// <summary>
        /// Service object created once in the constructor; every query, save, modify and delete in
        /// this control goes through it.
        /// </summary>
        private clsDcl_Common objSvc = null;
        /// <summary>
        /// Row most recently loaded into the form by FillUI. btnNew does not clear it, but it is
        /// read only in modify mode, and only FillUI enters that mode.
        /// </summary>
        private DataRow drEditing = null;

        public UCElecHealthTermRegister()
        {
            InitializeComponent();
            // With auto-generation off, the grid shows only the ten designer columns, bound by
            // DataPropertyName. Any extra columns in the query result, such as MACHINENAME, stay
            // hidden.
            dgvData.AutoGenerateColumns = false;

            objSvc = new clsDcl_Common();

            this.Load += new System.EventHandler(this.UCElecHealthTermRegister_Load);
        }

        private void UCElecHealthTermRegister_Load(object sender, System.EventArgs e)
        {
            // Selecting the first item means the type never starts out empty.
            cboTERMINALTYPE.SelectedIndex = 0 ;

            // The department picker shows code, pinyin and name. DisplayMember name and
            // ValueMember code make SelectedValue yield the department code that save writes to
            // DEPARTMENTCODE.
            TextBoxItemSelected.TextBoxFilterColumn[] deptColumns = new TextBoxItemSelected.TextBoxFilterColumn[3];
            deptColumns[0] = new TextBoxItemSelected.TextBoxFilterColumn("code", "编码", 40);
            deptColumns[1] = new TextBoxItemSelected.TextBoxFilterColumn("pycode", "拼音", 60);
            deptColumns[2] = new TextBoxItemSelected.TextBoxFilterColumn("name", "名称", 150);
            txtDept.Columns.AddRange(deptColumns);
            txtDept.DataSource = DeptUtil.GetDeptSta();
            txtDept.DisplayMember = "name";
            txtDept.ValueMember = "code";

            QueryTerminalData();
        }

        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            QueryTerminalData();
        }

        private void QueryTerminalData()
        {
            // The grid is cleared first, so a null or empty result leaves it blank instead of
            // still showing the previous rows.
            dgvData.DataSource = null;

            DataTable dtResult;
            objSvc.QueryTerminalRegisteredInfo(out dtResult);
            if (dtResult != null && dtResult.Rows.Count > 0)
            {
                dgvData.DataSource = dtResult;
            }
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // Checks run in order and stop at the first trimmed-empty required field. Model, unit
            // and remark are optional.
            if (string.IsNullOrEmpty(txtTERMINALCODE.Text.Trim())) { UtilHelper.ShowWarn("终端流水号不能为空"); return; }
            if (string.IsNullOrEmpty(txtTERMINALNAME.Text.Trim())) { UtilHelper.ShowWarn("终端名称不能为空"); return; }
            if (string.IsNullOrEmpty(cboTERMINALTYPE.Text.Trim())) { UtilHelper.ShowWarn("终端类型不能为空"); return; }
            if (string.IsNullOrEmpty(txtSERIALNUMBER.Text.Trim())) { UtilHelper.ShowWarn("出厂序列号不能为空"); return; }
            if (string.IsNullOrEmpty(txtDept.Text.Trim())) { UtilHelper.ShowWarn("所属科室不能为空"); return; }
            if (string.IsNullOrEmpty(txtINSTALLATIONPOSITIOR.Text.Trim())) { UtilHelper.ShowWarn("安装位置不能为空"); return; }

            // Save and modify both receive a one-row table with the column set from TableInit.
            DataTable dtData = TableInit();
            DataRow drData = dtData.NewRow();
            drData["TERMINALCODE"] = txtTERMINALCODE.Text.Trim();
            drData["TERMINALNAME"] = txtTERMINALNAME.Text.Trim();
            drData["TERMINALTYPE"] = cboTERMINALTYPE.Text.Trim();
            drData["SERIALNUMBER"]= txtSERIALNUMBER.Text.Trim();
            // Code and name come from the picker's selection, while validation above checks only
            // its text.
            drData["DEPARTMENTCODE"] = txtDept.SelectedValue;
            drData["DEPARTMENTNAME"] = txtDept.SelectedText;
            drData["INSTALLATIONPOSITIOR"] = txtINSTALLATIONPOSITIOR.Text.Trim();
            drData["REMARK"] = txtREMARK.Text.Trim();
            drData["TERMINALUNIT"] = txtTERMINALUNIT.Text.Trim();
            drData["TERMINALMODELNUM"]=txtTERMINALMODELNUM.Text.Trim();
            dtData.Rows.Add(drData);

            if (btnSave.Text == "保存")
            {
                long rs = objSvc.SaveTerminalRegisteredInfo(dtData);
                if (rs > 0)
                {
                    UtilHelper.ShowOk("保存成功");
                    // Clears the form and returns to insert mode, then reloads the grid so the new
                    // row appears.
                    btnNew.PerformClick();
                    btnRefresh.PerformClick();
                }
                else
                    UtilHelper.ShowWarn("保存失败");
            }
            else
            {
                // The form has no field for MACHINENAME, so the stored value is carried over from
                // the row picked for editing. Otherwise the update would send it as DBNull.
                dtData.Rows[0]["MACHINENAME"] = drEditing["MACHINENAME"];
                // The update is keyed on the code of the row picked for editing, not the code text box,
                // so an edited code replaces the stored one. The lowercase name still matches,
                // because DataRow lookup by name falls back to a case-insensitive match.
                string terminalcode = drEditing["terminalcode"].ToString();
                long rs = objSvc.ModifyTerminalRegisteredInfo(terminalcode, dtData);
                if (rs > 0)
                {
                    UtilHelper.ShowOk("修改成功");
                    btnNew.PerformClick();
                    btnRefresh.PerformClick();
                }
                else
                    UtilHelper.ShowWarn("修改失败");
            }

        }

        /// <summary>
        /// Eleven untyped columns. MACHINENAME is filled only by the modify branch, so a new row
        /// leaves it DBNull.
        /// </summary>
        private DataTable TableInit()
        {
            DataTable dt = new DataTable();

            dt.Columns.Add("TERMINALNAME");
            dt.Columns.Add("TERMINALTYPE");
            dt.Columns.Add("SERIALNUMBER");
            dt.Columns.Add("DEPARTMENTCODE");
            dt.Columns.Add("DEPARTMENTNAME");
            dt.Columns.Add("INSTALLATIONPOSITIOR");
            dt.Columns.Add("REMARK");
            dt.Columns.Add("TERMINALUNIT");
            dt.Columns.Add("MACHINENAME");
            dt.Columns.Add("TERMINALCODE");
            dt.Columns.Add("TERMINALMODELNUM");
            return dt;
        }

        private void btnNew_Click(object sender, System.EventArgs e)
        {
            // Resetting the caption is what switches save back to insert.
            btnSave.Text = "保存";

            txtINSTALLATIONPOSITIOR.Text = "";
            txtREMARK.Text = "";
            txtSERIALNUMBER.Text = "";
            txtTERMINALCODE.Text = "";
            txtTERMINALMODELNUM.Text = "";
            txtTERMINALNAME.Text = "";
            txtTERMINALUNIT.Text = "";
            cboTERMINALTYPE.SelectedIndex = 0;
            // Both the value and the shown text are cleared, so the next save must pick a
            // department again.
            txtDept.SelectedValue = "";
            txtDept.SelectedText = "";
        }

        /// <summary>
        /// Copies the row into the form and switches save into modify mode. The department is
        /// restored from its code alone.
        /// </summary>
        private void FillUI(DataRow dr)
        {
            btnSave.Text = "修改";
            drEditing = dr;

            txtINSTALLATIONPOSITIOR.Text = dr["INSTALLATIONPOSITIOR"].ToString();
            txtREMARK.Text = dr["remark"].ToString();
            txtSERIALNUMBER.Text = dr["SERIALNUMBER"].ToString();
            txtTERMINALCODE.Text = dr["TERMINALCODE"].ToString();
            txtTERMINALMODELNUM.Text = dr["TERMINALMODELNUM"].ToString();
            txtTERMINALNAME.Text = dr["TERMINALNAME"].ToString();
            txtTERMINALUNIT.Text = dr["TERMINALUNIT"].ToString();
            cboTERMINALTYPE.Text = dr["TERMINALTYPE"].ToString();
            txtDept.SelectedValue = dr["DEPARTMENTCODE"].ToString();

        }

        //dgv单击
        private void dgvData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int iRow = e.RowIndex;
            int iColumn = e.ColumnIndex;

            // Header clicks report index -1 and are ignored.
            if (iColumn > -1 && iRow > -1)
            {
                // Reads SelectedRows[0] rather than e.RowIndex. With full-row selection and
                // MultiSelect off, this is the clicked row.
                var dr = (dgvData.SelectedRows[0].DataBoundItem as DataRowView)?.Row;

                if (dr == null)
                {
                    return;
                }

                //赋值
                FillUI(dr);
            }
        }

        private void ucButtonEx1_Click(object sender, System.EventArgs e)
        {
            // RowCount is zero when the last query returned nothing, because the data source then
            // stays null.
            if (dgvData.RowCount == 0 )
            {
                UtilHelper.ShowWarn("无数据");
                return;
            }
            // Exports what the grid holds, via the helper, wrapped in a DataSet for the exporter.
            DataTable dtExport = UtilHelper.GetDgvToTable(this.dgvData);
            DataSet ds = new DataSet();
            ds.Tables.Add(dtExport);
            clsExcelExporterNPOI dol = new clsExcelExporterNPOI(ds);
            dol.m_mthExport();
        }

        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            // Returns silently when nothing is selected.
            if (dgvData.SelectedRows.Count == 0)
            {
                return;
            }
            DataRow dr = (dgvData.SelectedRows[0].DataBoundItem as DataRowView).Row;
            if (MessageBox.Show("确定要删除[" + dr["TERMINALNAME"].ToString()+"-"+ dr["TERMINALCODE"].ToString() + "]吗？", "请确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // Deletion is keyed on the code of the selected row, matching how modify keys its
                // update.
                string terminalcode = dr["terminalcode"].ToString();
                long rs = objSvc.DeleteTerminalRegisteredInfo(terminalcode);
                if (rs > 0)
                {
                    UtilHelper.ShowOk("删除成功");
                    // Reloads first, then clears the form, so a row being edited that was just
                    // deleted no longer lingers in the fields.
                    btnRefresh.PerformClick();
                    btnNew.PerformClick();
                }
            }
        }
    }
}
