using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// 选择科室对话框
    /// 调用者把科室表(deptid_chr, deptname_vchr, ...)的 DataView 交给 dtDepart.DataSource, 
    /// 确定后 arrDeptid 中是勾选的科室ID(string)
    /// </summary>
    public class frmAidChooseDepart : Form
    {
        /// <summary>
        /// 医院ID(调用者用于查询科室)
        /// </summary>
        public string m_strHjalririaId = string.Empty;
        /// <summary>
        /// 勾选的科室ID
        /// </summary>
        public ArrayList arrDeptid = new ArrayList();
        /// <summary>
        /// 科室列表
        /// </summary>
        public DataGridView dtDepart;
        private DataGridViewCheckBoxColumn colChoose;
        private CheckBox chkAll;
        private Button btnOK;
        private Button btnCancel;
        private Panel pnlBottom;

        public frmAidChooseDepart()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.dtDepart = new DataGridView();
            this.colChoose = new DataGridViewCheckBoxColumn();
            this.chkAll = new CheckBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.pnlBottom = new Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dtDepart)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // colChoose
            this.colChoose.HeaderText = "选择";
            this.colChoose.Name = "colChoose";
            this.colChoose.Width = 48;
            // dtDepart
            this.dtDepart.AllowUserToAddRows = false;
            this.dtDepart.AllowUserToDeleteRows = false;
            this.dtDepart.BackgroundColor = Color.White;
            this.dtDepart.Columns.Add(this.colChoose);
            this.dtDepart.Dock = DockStyle.Fill;
            this.dtDepart.Name = "dtDepart";
            this.dtDepart.RowHeadersVisible = false;
            this.dtDepart.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dtDepart.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dtDepart_DataBindingComplete);
            // chkAll
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new Point(12, 12);
            this.chkAll.Name = "chkAll";
            this.chkAll.Text = "全选";
            this.chkAll.CheckedChanged += new EventHandler(this.chkAll_CheckedChanged);
            // btnOK
            this.btnOK.Location = new Point(196, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 26);
            this.btnOK.Text = "确定(&O)";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // btnCancel
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(280, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 26);
            this.btnCancel.Text = "取消(&C)";
            // pnlBottom
            this.pnlBottom.Controls.Add(this.chkAll);
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Height = 42;
            // frmAidChooseDepart
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(368, 460);
            this.Controls.Add(this.dtDepart);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAidChooseDepart";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择科室";
            ((System.ComponentModel.ISupportInitialize)(this.dtDepart)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 只显示科室名称, 其余列(ID等)隐藏
        /// </summary>
        private void dtDepart_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewColumn objCol in this.dtDepart.Columns)
            {
                if (objCol == this.colChoose)
                {
                    continue;
                }
                objCol.ReadOnly = true;
                if (objCol.DataPropertyName == "deptname_vchr")
                {
                    objCol.HeaderText = "科室名称";
                    objCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
                else
                {
                    objCol.Visible = false;
                }
            }
        }

        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            this.dtDepart.EndEdit();
            foreach (DataGridViewRow objRow in this.dtDepart.Rows)
            {
                objRow.Cells[this.colChoose.Index].Value = this.chkAll.Checked;
            }
        }

        /// <summary>
        /// 收集勾选的科室ID
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.dtDepart.EndEdit();
            this.arrDeptid = new ArrayList();
            foreach (DataGridViewRow objRow in this.dtDepart.Rows)
            {
                object objChecked = objRow.Cells[this.colChoose.Index].Value;
                if (objChecked != null && Convert.ToBoolean(objChecked))
                {
                    DataRowView drvDept = objRow.DataBoundItem as DataRowView;
                    if (drvDept != null)
                    {
                        this.arrDeptid.Add(drvDept["deptid_chr"].ToString().Trim());
                    }
                }
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
