/*
 * Lets a user filter records by a date range and/or an inpatient number and by upload status, then
 * query, upload or cancel uploads of the rows listed in dgvData. The form only manages control
 * state. The query, upload, cancel and select-all work is handed to the
 * clsMedicalRecordFrontSheetPub controller built in CreateController. Each status radio button
 * reconfigures the selection column, the action buttons and the select-all label, and empties the
 * grid. Upload and cancel are both rechecked against the chosen status before the controller is
 * called.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility.WaitForm;

namespace jalmeDor.Ins.VELVOLIX
{
    public partial class frmMedicalRecordFrontSheetPub : frmDataWindowReportBase
    {
        /// <summary>
        /// Filled on Load through the out parameter of clsDcl_YB.m_lngGetDeptForHashTable.
        /// </summary>
        public Hashtable htYBDept;

        /// <summary>
        /// Both fields stay empty until m_mthShow stores them.
        /// </summary>
        public string p_strCaseId = "";
        public string p_strCaseType = "";

        public frmMedicalRecordFrontSheetPub()
        {
            InitializeComponent();
        }
       
        private void frmMedicalRecordFrontSheet_Load(object sender, EventArgs e)
        {
            // Defaults are the date-range filter on, the inpatient filter off, and the 未上传 status.
            // Setting rdoNoSend here raises its CheckedChanged handler, which shows the selection
            // column and enables only upload.
            this.PrintButtonVisible = false;
            this.PreviewButtonVisible = false;
            this.checkBox1.Checked = true;
            this.checkBox2.Checked = false;
            this.rdoNoSend.Checked = true;
            ((clsMedicalRecordFrontSheetPub)this.objController).m_mthInit();
            clsDcl_YB Bll=new clsDcl_YB();
            Bll.m_lngGetDeptForHashTable(out htYBDept);
        }

        private void tspBtnQuery_Click(object sender, EventArgs e)
        {
           
        }

        private void dgvData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            {
                // Column 0 is the 选择 checkbox column, and row -1 is the header. The grid is
                // read-only, so the tick is flipped here in code rather than by editing.
                if (e.ColumnIndex == 0 && e.RowIndex != -1)
                {
                    DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)dgvData.Rows[e.RowIndex].Cells[0];
                    bool b = Convert.ToBoolean(chk.Value);
                    if (b)
                    {
                        chk.Value = false;
                    }
                    else
                    {
                        chk.Value = true;
                    }
                }
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Old rows are removed but the table stays bound, so its columns survive into the next
            // query.
            if (dgvData.DataSource != null)
            {
                DataTable dt = (DataTable)dgvData.DataSource;
                dt.Rows.Clear();
                dgvData.DataSource = dt;
            }
            // At least one of the date-range or inpatient-number filters must be ticked, or no
            // query runs.
            if (!checkBox1.Checked && !checkBox2.Checked)
            {
                MessageBox.Show("请选择相关条件后，在查询.");
                return;
            }
            // The controller's query runs inside WaittingUI, which shows a waiting message while
            // it works.
            WaittingUI.WaittingForWork(delegate(WaittingUI.WaittingForWorkObject o)
            {
                ((clsMedicalRecordFrontSheetPub)this.objController).m_mthGetMedicalRecordFrontSheetInfo();
            }, null, "请稍候", "正在查询中，请稍等片刻...");
        }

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
                this.txtInpatientId.Enabled =false;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Upload is allowed only in the 未上传 view, even though the button is already disabled
            // in other views.
            if(this.rdoNoSend.Checked )
            {
                ((clsMedicalRecordFrontSheetPub)this.objController).m_mthUpload();
            }
            else
            {
                MessageBox.Show("上传数据，请选择未上传选项");
            }
        }

        private void btnCancelUpload_Click(object sender, EventArgs e)
        {
            // Cancelling an upload is allowed only in the 已上传 view.
            if (this.rdoSend.Checked)
            {
                ((clsMedicalRecordFrontSheetPub)this.objController).m_mthCancelUpload();
            }
            else
            {
                MessageBox.Show("撤销上传，请选择已上传选项");
            }
        }

        private void rdoAll_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoAll.Checked)
            {
                // In the combined 全部 view the selection column is hidden and both actions are
                // disabled, so no row can be picked or sent from it.
                InvokeToForm(() =>
                    {
                        dgvData.Columns["选择"].Visible = false;
                        this.btnUpload.Enabled = false;
                        this.btnCancelUpload.Enabled = false;
                        m_mthClearRows();
                        lblAll.Visible = false;
                    });
            }
        }

        /// <summary>
        /// Empties the grid; a grid bound to a table is emptied through its table.
        /// </summary>
        private void m_mthClearRows()
        {
            // A DataGridView that is bound to a data source throws if its Rows collection is
            // cleared directly, so a bound grid is emptied through its table instead.
            if (dgvData.DataSource is DataTable)
                ((DataTable)dgvData.DataSource).Rows.Clear();
            else
                dgvData.Rows.Clear();
        }

        /// <summary>
        /// The case values are stored before the form is shown non-modally.
        /// </summary>
        public void m_mthShow(string strCaseType, string strCaseId)
        {
            p_strCaseId = strCaseId;
            p_strCaseType = strCaseType;
            this.Show(); 

        }

        private void rdoNoSend_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoNoSend.Checked)
            {
                InvokeToForm(() =>
                    {
                        dgvData.Columns["选择"].Visible = true;
                        this.btnUpload.Enabled = true;
                        this.btnCancelUpload.Enabled = false;
                        m_mthClearRows();
                        lblAll.Visible = true;
                    });
            }
        }

        private void rdoSend_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoSend.Checked)
            {
                InvokeToForm(() =>
                    {
                        dgvData.Columns["选择"].Visible = true;
                        this.btnUpload.Enabled = false;
                        this.btnCancelUpload.Enabled = true;
                        m_mthClearRows();
                        lblAll.Visible = true;
                    });
            }
        }

        /// <summary>
        /// Every cast of objController to clsMedicalRecordFrontSheetPub in this form relies on this
        /// assignment.
        /// </summary>
        public override void CreateController()
        {
            base.objController = new clsMedicalRecordFrontSheetPub();
            base.objController.Set_GUI_Apperance(this);
        }

        private void lblAll_Click(object sender, EventArgs e)
        {
            // The label text decides the action and then flips. For example, when it reads 全选, a
            // click selects all rows and the label becomes 反选; the next click clears them and sets
            // it back to 全选.
            if (lblAll.Text == "全选")
            {
                ((clsMedicalRecordFrontSheetPub)this.objController).m_mthSelectAll(true);
                lblAll.Text = "反选";
            }
            else
            {
                ((clsMedicalRecordFrontSheetPub)this.objController).m_mthSelectAll(false);
                lblAll.Text = "全选";
            }
        }

        public void InvokeToForm(Action action)
        {
            // Control.Invoke runs the action on the form's UI thread and waits until it finishes.
            this.Invoke(action);
        }

    }
}
