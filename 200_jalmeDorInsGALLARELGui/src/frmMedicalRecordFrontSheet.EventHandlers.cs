/*
 * Provides the event handlers of a report window that queries records into the grid dgvData, lets
 * the user tick rows, and sends chosen rows through the controller's upload methods. Every data
 * operation is handed to the clsMedicalRecordFrontSheet controller made in CreateController and
 * cast back on each use. Three radio buttons set the mode: all, not sent or sent. Each mode clears
 * the grid and shows or hides the selection column and the upload buttons. The upload handlers
 * also check that the not-sent mode is chosen before calling the controller.
 */
using System;
using System.ComponentModel;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Ins.GALLAREL.Gui.Controller;
using jalmeDor.Pub.Utility.WaitForm;
using System.Windows.Forms;

namespace jalmeDor.Ins.GALLAREL.Gui {
    public partial class frmMedicalRecordFrontSheet : frmDataWindowReportBase {

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmMedicalRecordFrontSheet() {
            InitializeComponent();
        }
        public string p_strCaseId = "";
        public string p_strCaseType = "";
        /// <summary>
        /// Stores the case type and id before calling Show, so they are already set when Load fires
        /// on the first show.
        /// </summary>
        public void m_mthShow(string strCaseType, string strCaseId) {
            p_strCaseId = strCaseId;
            p_strCaseType = strCaseType;
            this.Show();
        }
        /// <summary>
        /// Setting Checked here raises the matching CheckedChanged handler only if the value really
        /// changes. The defaults are: date panel on, inpatient-id box off, not-sent mode. The
        /// department table is then loaded into htYBDept.
        /// </summary>
        private void frmMedicalRecordFrontSheet_Load(object sender, EventArgs e) {
            BlpalyByWebBrowser = true;
            BlpalyByCsv = true;
            //打印和打印预览 按钮在本界面使用
            this.PrintButtonVisible = false;
            this.PreviewButtonVisible = false;
            checkBox1.Checked = true;
            checkBox2.Checked = false;
            rdoNoSend.Checked = true;

            ((clsMedicalRecordFrontSheet)objController).m_mthInit();

            clsDcl_InsMain clsDclIns = new clsDcl_InsMain();
            clsDclIns.m_lngGetDeptForHashTable(out htYBDept);
        }
        /// <summary>
        /// The handlers cast objController to clsMedicalRecordFrontSheet, so a controller of any
        /// other type would make those casts throw.
        /// </summary>
        public override void CreateController() {
            objController = new clsMedicalRecordFrontSheet();
            objController.Set_GUI_Apperance(this);
        }




        private void tspBtnQuery_Click(object sender, EventArgs e) {
        }

        private void dgvData_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            // RowIndex -1 is the header row, so header clicks are ignored. Only column 0, the
            // checkbox column, is toggled.
            if (e.ColumnIndex == 0 && e.RowIndex != -1) {    //想选中就选中，想取消就取消
                DataGridViewCheckBoxCell c = (DataGridViewCheckBoxCell)dgvData.Rows[e.RowIndex].Cells[0];
                // Convert.ToBoolean(null) gives false, so a cell that was never set becomes
                // checked on its first click.
                bool flag = Convert.ToBoolean(c.Value);




                if (flag) {
                    c.Value = false;
                } else {
                    c.Value = true;
                }
            }
        }

        private void btnQuery_Click(object sender, EventArgs e) {
            // The grid is cleared before the filter check, so a rejected query still empties the
            // old results.
            dgvData.Rows.Clear();
            if (!checkBox1.Checked && !checkBox2.Checked) {
                UtilTools.ShowWarn("请选择相关条件后，在查询.");
                return;
            }

            WaittingUI.WaittingForWork(o => {
                ((clsMedicalRecordFrontSheet)objController).m_mthGetMedicalRecordFrontSheetInfo();
            }, null, "请稍候", "正在查询中，请稍等片刻...");

            // The grid is read after WaittingForWork returns. The table stored in webBrowser.Tag
            // holds whatever rows dgvData has at that point.
            DataTable dt = GetDgvToTable(dgvData);

            webBrowser.Tag = dt;
        }
        /// <summary>
        /// 导出数据
        /// </summary>
        /// <param name="dgv"></param>
        /// <returns></returns>
        public DataTable GetDgvToTable(DataGridView dgv) {
            DataTable dt = new DataTable();

            // 列强制转换
            for (int count = 0; count < dgv.Columns.Count; count++) {
                // Column names come from the header text. A repeated header gets "1" appended, so
                // headers "Name", "Name" become "Name", "Name1".
                string strcol = dgv.Columns[count].HeaderText.ToString();
                if (dt.Columns.Contains(strcol)) {
                    strcol = dgv.Columns[count].HeaderText.ToString() + "1";
                }
                DataColumn dtColumn = new DataColumn(strcol);
                dt.Columns.Add(dtColumn);
            }
            // 循环行

            for (int count = 0; count < dgv.Rows.Count; count++) {
                DataRow dtRow = dt.NewRow();
                for (int countsub = 0; countsub < dt.Columns.Count; countsub++) {
                    // Cells are read by position, which relies on the table having exactly one
                    // column per grid column. Each value becomes a string with a leading tab, so a
                    // null cell is stored as "\t".
                    dtRow[countsub] = "\t" + Convert.ToString(dgv.Rows[count].Cells[countsub].Value);
                }
                dt.Rows.Add(dtRow);
            }
            return dt;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e) {
            if (checkBox1.Checked) {
                plDate.Enabled = true;
            } else {
                plDate.Enabled = false;
            }
        }
        private void checkBox2_CheckedChanged(object sender, EventArgs e) {
            if (checkBox2.Checked) {
                txtInpatientId.Enabled = true;
            } else {
                txtInpatientId.Enabled = false;
            }
        }

        /// <summary>
        /// Uploads are allowed only in not-sent mode. In the other modes only a warning is shown.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            if (rdoNoSend.Checked) {
                ((clsMedicalRecordFrontSheet)objController).m_mthUpload();
            } else {
                UtilTools.ShowWarn("上传数据，请选择未上传选项");
            }
        }

        private void rdoAll_CheckedChanged(object sender, System.EventArgs e) {
            if (rdoAll.Checked) {
                // All mode hides the selection column and the select-all label, and disables all
                // three upload buttons, since uploading from this view is rejected anyway.
                InvokeToForm(() => {
                    dgvData.Columns["选择"].Visible = false;
                    btnUpload.Enabled = false;
                    btnDiagnose.Enabled = false;
                    btnOutHjalriria.Enabled = false;
                    dgvData.Rows.Clear();
                    lblAll.Visible = false;
                });
            }
        }

        private void rdoNoSend_CheckedChanged(object sender, System.EventArgs e) {
            if (rdoNoSend.Checked) {
                InvokeToForm(() => {
                    dgvData.Columns["选择"].Visible = true;
                    btnUpload.Enabled = true;
                    btnDiagnose.Enabled = true;
                    btnOutHjalriria.Enabled = true;
                    dgvData.Rows.Clear();
                    lblAll.Visible = true;
                });
            }
        }

        /// <summary>
        /// Sent mode keeps row selection visible but disables uploading.
        /// </summary>
        private void rdoSend_CheckedChanged(object sender, System.EventArgs e) {
            if (rdoSend.Checked) {
                InvokeToForm(() => {
                    dgvData.Columns["选择"].Visible = true;
                    btnUpload.Enabled = false;
                    btnDiagnose.Enabled = false;
                    btnOutHjalriria.Enabled = false;
                    dgvData.Rows.Clear();
                    lblAll.Visible = true;
                });
            }
        }

        private void lblAll_Click(object sender, EventArgs e) {
            // The label text also holds the toggle state. Each click flips between selecting and
            // clearing every row, then swaps the text to match.
            if (lblAll.Text == "全选") {
                ((clsMedicalRecordFrontSheet)objController).m_mthSelectAll(true);
                lblAll.Text = "反选";
            } else {
                ((clsMedicalRecordFrontSheet)objController).m_mthSelectAll(false);
                lblAll.Text = "全选";
            }
        }

        /// <summary>
        /// Control.Invoke runs the action on the form's UI thread and waits for it to finish.
        /// </summary>
        public void InvokeToForm(Action action) {
            Invoke(action);
        }

        /// <summary>
        /// Diagnosis upload uses the same not-sent guard as button1_Click.
        /// </summary>
        private void btnDiagnose_Click(object sender, EventArgs e) {
            if (rdoNoSend.Checked) {
                ((clsMedicalRecordFrontSheet)objController).m_mthUploadDiagnose();
            } else {
                UtilTools.ShowWarn("上传数据，请选择未上传选项");
            }
        }

        /// <summary>
        /// Same not-sent guard, for the controller's m_mthUploadOutHjalriria.
        /// </summary>
        private void btnOutHjalriria_Click(object sender, EventArgs e) {
            if (rdoNoSend.Checked) {
                ((clsMedicalRecordFrontSheet)objController).m_mthUploadOutHjalriria();
            } else {
                UtilTools.ShowWarn("上传数据，请选择未上传选项");
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            // Designer components are released only on an explicit dispose. The base class then
            // disposes the form itself.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
