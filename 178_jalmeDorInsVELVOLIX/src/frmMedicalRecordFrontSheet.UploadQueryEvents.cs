/*
 * Drives a report form for querying, selecting and uploading records through a
 * clsMedicalRecordFrontSheet controller, which CreateController builds and hands this form. The
 * user turns on a date panel and/or an inpatient-ID box as filters, and the query runs through the
 * controller behind a wait dialog. The grid is then copied into a DataTable kept in
 * webBrowser.Tag. Three radio buttons (all, not uploaded, uploaded) decide whether the selection
 * column and the upload and cancel-upload buttons are available, and each switch clears the grid.
 */
using jalmeDor.Pub.Utility.WaitForm;
namespace jalmeDor.Ins.VELVOLIX
{
    using jalmeDor;
    using jalmeDor.Base.Rpt.Gui;
    using System;
    using System.Data;
    using System.Windows.Forms;

    public partial class frmMedicalRecordFrontSheet : frmDataWindowReportBase
    {
        /// <summary>
        /// m_mthShow fills these two fields before showing the form.
        /// </summary>
        public string p_strCaseId = "";
        public string p_strCaseType = "";

        public frmMedicalRecordFrontSheet()
        {
            this.InitializeComponent();
        }

        private void btnCancelUpload_Click(object sender, EventArgs e)
        {
            // Cancelling an upload is only allowed while the uploaded-records option is selected;
            // otherwise only a message is shown.
            if (this.rdoSend.Checked)
            {
                ((clsMedicalRecordFrontSheet) this.objController).m_mthCancelUpload();
            }
            else
            {
                MessageBox.Show("上传数据，请选择未上传选项");
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // The grid is cleared before the filters are checked, so a rejected query still leaves
            // an empty grid.
            this.dgvData.Rows.Clear();
            if (!(this.checkBox1.Checked || this.checkBox2.Checked))
            {
                MessageBox.Show("请选择相关条件后，在查询.");
            }
            else
            {
                WaittingUI.WaittingForWork(o => ((clsMedicalRecordFrontSheet) this.objController).m_mthGetMedicalRecordFrontSheetInfo(), null, "请稍候", "正在查询中，请稍等片刻...");
                // The table built from the grid's current rows is stored in the browser control's
                // Tag.
                this.webBrowser.Tag = this.GetDgvToTable(this.dgvData);
            }
        }

        public override void CreateController()
        {
            this.objController = new clsMedicalRecordFrontSheet();
            // The load handler casts objController to clsMedicalRecordFrontSheet, so it depends on
            // this having run first.
            this.objController.Set_GUI_Apperance(this);
        }

        private void dgvData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Reacts only to the first column and skips the header row, whose RowIndex is -1.
            if ((e.ColumnIndex == 0) && (e.RowIndex != -1))
            {
                DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell) this.dgvData.Rows[e.RowIndex].Cells[0];
                // Convert.ToBoolean turns a null cell value into false, so a never-set cell
                // becomes checked on its first click.
                if (Convert.ToBoolean(cell.Value))
                {
                    cell.Value = false;
                }
                else
                {
                    cell.Value = true;
                }
            }
        }

        /// <summary>
        /// Builds an all-text copy of the grid with one table column per grid column, named by
        /// header text. A repeated header gets "1" appended, so two "Date" headers become "Date"
        /// and "Date1".
        /// </summary>
        public DataTable GetDgvToTable(DataGridView dgv)
        {
            DataTable table = new DataTable();
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                string columnName = dgv.Columns[i].HeaderText.ToString();
                if (table.Columns.Contains(columnName))
                {
                    columnName = dgv.Columns[i].HeaderText.ToString() + "1";
                }
                DataColumn column = new DataColumn(columnName);
                table.Columns.Add(column);
            }
            for (int j = 0; j < dgv.Rows.Count; j++)
            {
                DataRow row = table.NewRow();
                for (int k = 0; k < table.Columns.Count; k++)
                {
                    // Column k matches cell k because columns were added in grid order. Each value
                    // gets a leading tab, and a null cell becomes just "\t".
                    row[k] = "\t" + Convert.ToString(dgv.Rows[j].Cells[k].Value);
                }
                table.Rows.Add(row);
            }
            return table;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmMedicalRecordFrontSheet_Load(object sender, EventArgs e)
        {
            this.BlpalyByWebBrowser = true;
            this.BlpalyByCsv = true;
            this.PrintButtonVisible = false;
            this.PreviewButtonVisible = false;
            // Starts with the date filter on, the inpatient-ID filter off and the not-uploaded
            // mode, so the matching CheckedChanged handlers set the grid and buttons for that
            // mode.
            this.checkBox1.Checked = true;
            this.checkBox2.Checked = false;
            this.rdoNoSend.Checked = true;
            ((clsMedicalRecordFrontSheet) this.objController).m_mthInit();
            new clsDcl_YB().m_lngGetDeptForHashTable(out this.htYBDept);
        }

        public void InvokeToForm(Action action)
        {
            // Control.Invoke runs the action on the form's UI thread and waits for it to finish.
            base.Invoke(action);
        }

        public void m_mthShow(string strCaseType, string strCaseId)
        {
            this.p_strCaseId = strCaseId;
            this.p_strCaseType = strCaseType;
            this.Show();
        }

        private void lblAll_Click(object sender, EventArgs e)
        {
            // The label's text records the current state: "全选" selects all rows through the
            // controller, then switches to "反选", which deselects them.
            if (this.lblAll.Text == "全选")
            {
                ((clsMedicalRecordFrontSheet) this.objController).m_mthSelectAll(true);
                this.lblAll.Text = "反选";
            }
            else
            {
                ((clsMedicalRecordFrontSheet) this.objController).m_mthSelectAll(false);
                this.lblAll.Text = "全选";
            }
        }

        private void rdoAll_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoAll.Checked)
            {
                // Showing all records hides the selection column and disables both upload buttons,
                // so nothing can be sent from this view.
                this.InvokeToForm(delegate {
                    this.dgvData.Columns["选择"].Visible = false;
                    this.btnUpload.Enabled = false;
                    this.btnCancelUpload.Enabled = false;
                    this.dgvData.Rows.Clear();
                    this.lblAll.Visible = false;
                });
            }
        }

        private void rdoNoSend_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoNoSend.Checked)
            {
                // The not-uploaded view allows only uploading.
                this.InvokeToForm(delegate {
                    this.dgvData.Columns["选择"].Visible = true;
                    this.btnUpload.Enabled = true;
                    this.btnCancelUpload.Enabled = false;
                    this.dgvData.Rows.Clear();
                    this.lblAll.Visible = true;
                });
            }
        }

        private void rdoSend_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoSend.Checked)
            {
                // The uploaded view allows only cancelling.
                this.InvokeToForm(delegate {
                    this.dgvData.Columns["选择"].Visible = true;
                    this.btnUpload.Enabled = false;
                    this.btnCancelUpload.Enabled = true;
                    this.dgvData.Rows.Clear();
                    this.lblAll.Visible = true;
                });
            }
        }

        private void tspBtnQuery_Click(object sender, EventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Uploading is allowed only in the not-uploaded view.
            if (this.rdoNoSend.Checked)
            {
                ((clsMedicalRecordFrontSheet) this.objController).m_mthUpload();
            }
            else
            {
                MessageBox.Show("上传数据，请选择未上传选项");
            }
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            // The inpatient-ID box is editable only while its filter checkbox is ticked.
            if (this.checkBox2.Checked)
            {
                this.txtInpatientId.Enabled = true;
            }
            else
            {
                this.txtInpatientId.Enabled = false;
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The date panel is enabled only while the date filter is ticked.
            if (this.checkBox1.Checked)
            {
                this.plDate.Enabled = true;
            }
            else
            {
                this.plDate.Enabled = false;
            }
        }
    }
}
