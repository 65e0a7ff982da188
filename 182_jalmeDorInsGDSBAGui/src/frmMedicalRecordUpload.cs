/*
 * Provides the medical-record upload screen, where filter controls choose what to list in the grid
 * and buttons upload, export or cancel uploads. The form creates a clsMedicalRecordFrontSheet
 * controller in CreateController, and its handlers cast objController to that type and call it for
 * querying, selecting, uploading, exporting and cancelling. The form itself only checks
 * preconditions first: a document name chosen in cmbName, the unsent filter selected for uploads,
 * or rows present for export.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Ins.GZYBProjectApi.Gui;
using jalmeDor.Ins.GDSBA;
using jalmeDor.Pub.Utility.WaitForm;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Ins.GDSBA.Gui
{
    public partial class frmMedicalRecordUpload : frmMDI_Child_Base
    {
        private clsDcl_Medical objInsMain = new clsDcl_Medical();
        public frmMedicalRecordUpload()
        {
            InitializeComponent();
            // The custom header cell replaces column 0's header so that clicking it raises
            // dgvData_OnCheckBoxClicked. This must run after InitializeComponent, because dgvData
            // has no columns before then.
            ctlDatagridviewCheckboxHeaderCell ch = new ctlDatagridviewCheckboxHeaderCell();

            ch.OnCheckBoxClicked += new DatagridviewcheckboxHeaderEventHander(dgvData_OnCheckBoxClicked);
            DataGridViewCheckBoxColumn chkColumn = dgvData.Columns[0] as DataGridViewCheckBoxColumn;
            chkColumn.HeaderCell = ch;
            chkColumn.HeaderCell.Value = string.Empty;
        }

        public Hashtable htYBDept;
        public string p_strCaseId = "";
        public string p_strCaseType = "";
        /// <summary>
        /// The case type and id are stored before Show, so they are already set when Load runs on
        /// first display.
        /// </summary>
        public void m_mthShow(string strCaseType, string strCaseId)
        {
            this.p_strCaseId = strCaseId;
            this.p_strCaseType = strCaseType;
            this.Show();
        }
        /// <summary>
        /// Every handler below casts objController to clsMedicalRecordFrontSheet, so that cast
        /// depends on the type created here.
        /// </summary>
        public override void CreateController()
        {
            this.objController = new clsMedicalRecordFrontSheet();
            this.objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// Control.Invoke runs the action on the form's UI thread and returns only after it
        /// finishes.
        /// </summary>
        public void InvokeToForm(Action action)
        {
            this.Invoke(action);
        }

        /// <summary>
        /// Setting the check boxes fires their CheckedChanged handlers, which enable plDate and
        /// disable txtInpatientId. Checking rdoNoSend fires its handler, but the grid is still
        /// empty, so no query runs. cmbBA is set to index 0 so the hidden combo passes the check in
        /// btnAdd_Click.
        /// </summary>
        private void frmMedicalRecordFrontSheet_Load(object sender, System.EventArgs e)
        {
            this.dgvData.AutoGenerateColumns = true;
            checkBox1.Checked = true;
            checkBox2.Checked = false;
            rdoNoSend.Checked = true;
            ((clsMedicalRecordFrontSheet)this.objController).m_mthInit();
            this.cmbBA.SelectedIndex = 0;
        }
        private void tspBtnQuery_Click(object sender, System.EventArgs e)
        {

        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // The grid is cleared before validating, so a failed or running query never leaves
            // earlier results on screen.
            this.dgvData.DataSource = null;
            if (!checkBox1.Checked && !checkBox2.Checked)
            {
                UtilTools.ShowWarn("请选择相关条件后，在查询.");
            }
            else
            {
                jalmeDor.Pub.Utility.WaitForm.WaittingUI.WaittingForWork(o =>
                {
                    ((clsMedicalRecordFrontSheet)this.objController).m_mthGetMedicalRecordFrontSheetInfo();
                }, null, "请稍候", "正在查询中，请稍等片刻...");
            }
        }

        /// <summary>
        /// Builds a text-only table from the grid, naming columns by header text. A repeated header
        /// gets "1" appended once. Every value is prefixed with a tab, so a 住院号 of 00123 becomes
        /// "\t00123". Cells are read by position, so the table must have the same column count as
        /// the grid; the ColSel "T"/"F" values are copied too.
        /// </summary>
        public DataTable GetDgvToTable(DataGridView dgv)
        {
            DataTable dt = new DataTable();

            for (int count = 0; count < dgv.Columns.Count; count++)
            {
                string columnName = dgv.Columns[count].HeaderText.ToString();
                if (dt.Columns.Contains(columnName))
                {
                    columnName = dgv.Columns[count].HeaderText.ToString() + "1";
                }

                System.Data.DataColumn dc = new System.Data.DataColumn(columnName);
                dt.Columns.Add(dc);
            }

            // 循环行
            for (int count = 0; count < dgv.Rows.Count; count++)
            {
                System.Data.DataRow dr = dt.NewRow();
                for (int countsub = 0; countsub < dt.Columns.Count; countsub++)
                {
                    dr[countsub] = "\t" + Convert.ToString(dgv.Rows[count].Cells[countsub].Value);

                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// Disabling plDate greys out the date pickers without clearing their values.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                this.plDate.Enabled = true;
            }
            else
            {
                this.plDate.Enabled = false;
            }
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2.Checked)
            {
                this.txtInpatientId.Enabled = true;
            }
            else
            {
                this.txtInpatientId.Enabled = false;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (this.rdoNoSend.Checked)
            {
                ((clsMedicalRecordFrontSheet)this.objController).m_mthUpload();
            }
            else
            {
                UtilTools.ShowWarn("上传数据，请选择未上传选项");
            }
        }

        /// <summary>
        /// Unlike the unsent and sent handlers, this one reloads even when the grid is empty. After
        /// the reload, all row selections are cleared.
        /// </summary>
        private void rdoAll_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoAll.Checked)
            {
                InvokeToForm(() =>
                {
                    this.dgvData.DataSource = null;
                    ((clsMedicalRecordFrontSheet)this.objController).m_mthGetMedicalRecordFrontSheetInfo();
                    ((clsMedicalRecordFrontSheet)this.objController).m_mthSelectAll(false);
                });
            }
        }
        /// <summary>
        /// EndEdit commits any pending checkbox edit in the current cell first. Otherwise, that
        /// uncommitted value could be written back over the select-all result.
        /// </summary>
        private void dgvData_OnCheckBoxClicked(object sender, DatagridviewCheckboxHeaderEventArgs e)
        {
            this.dgvData.EndEdit();
            ((clsMedicalRecordFrontSheet)this.objController).m_mthSelectAll(e.CheckedState);
        }

        /// <summary>
        /// This reloads only when rows are already shown, so setting the option in Load does not
        /// trigger a query.
        /// </summary>
        private void rdoNoSend_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoNoSend.Checked)
            {
                if (this.dgvData.Rows.Count > 0)
                {
                    InvokeToForm(() =>
                    {
                        this.dgvData.DataSource = null;
                        ((clsMedicalRecordFrontSheet)this.objController).m_mthGetMedicalRecordFrontSheetInfo();
                        ((clsMedicalRecordFrontSheet)this.objController).m_mthSelectAll(false);
                    });
                }
            }
        }

        private void rdoSend_CheckedChanged(object sender, EventArgs e)
        {
            if (this.dgvData.Rows.Count > 0)
            {
                if (rdoSend.Checked)
                {
                    InvokeToForm(() =>
                    {
                        this.dgvData.DataSource = null;
                        ((clsMedicalRecordFrontSheet)this.objController).m_mthGetMedicalRecordFrontSheetInfo();
                        ((clsMedicalRecordFrontSheet)this.objController).m_mthSelectAll(false);
                    });
                }
            }
        }

        /// <summary>
        /// An index of -1 means nothing is selected, for example while the list is being cleared or
        /// refilled.
        /// </summary>
        private void cmbName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbName.SelectedIndex != -1)
                ((clsMedicalRecordFrontSheet)this.objController).m_thChangeBASY();
        }

        /// <summary>
        /// If no document name is selected, the click does nothing without any message. Upload is
        /// allowed only while the unsent filter is active.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (this.cmbName.SelectedIndex != -1)
            {
                if (this.rdoNoSend.Checked)
                {
                    if (this.cmbBA.SelectedIndex < 0)
                    {
                        UtilTools.ShowWarn("请先选择病案表名称");
                        return;
                    }
                    ((clsMedicalRecordFrontSheet)this.objController).m_thUploadBASY();
                }
                else
                {
                    UtilTools.ShowWarn("上传数据，请选择未上传选项");
                }
            }
        }

        /// <summary>
        /// An empty grid is rejected here, before the controller is asked to export.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (this.dgvData.Rows.Count <= 0)
            {
                UtilTools.ShowWarn("没有可导出的数据");
                return;
            }
            ((clsMedicalRecordFrontSheet)this.objController).m_thExportBASY();
        }

        /// <summary>
        /// Like upload, this requires a document name to be selected and otherwise does nothing.
        /// </summary>
        private void ucButtonEx1_Click(object sender, EventArgs e)
        {
            if (this.cmbName.SelectedIndex != -1)
            {
                ((clsMedicalRecordFrontSheet)this.objController).m_thCancleUploadBASY();
            }
        }


        /// <summary>
        /// KeyPreview is enabled in the designer, so F12 reaches the form even while a child
        /// control has focus. It then opens frmInsSQL modally.
        /// </summary>
        private void frmMedicalRecordUpload_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
                new frmInsSQL().ShowDialog();
        }
    }
}
