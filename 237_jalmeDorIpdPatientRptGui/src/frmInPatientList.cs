/*
 * In-patient list window that forwards its Load event and every button except exit to a
 * clsCtl_InPatientList controller, which receives the form in CreateController. Results are shown
 * in a read-only, full-row-select grid. Callers can open the form through m_mthShow, which records
 * whether all units are to be shown before the window appears.
 */
namespace jalmeDor.Ipd.Patient.Rpt.Gui
{
    using jalmeDor;
    using jalmeDor.Base.Control;
    using jalmeDor.Base.Gui;
    using PinkieControls;
    using Sybase.DataWindow;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class frmInPatientList : frmMDI_Child_Base
    {
        private IContainer components = null;
        private System.Windows.Forms.GroupBox gpb;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblOutDate;
        private System.Windows.Forms.Label lblTo;
        internal ctlTextBoxItemSelected m_txtDeptId;
        internal DataGridView m_dgvResult;
        /// <summary>
        /// Created with the components container, so Dispose also disposes this DataStore when it
        /// disposes components.
        /// </summary>
        internal DataStore m_dsResult;
        private ButtonXP m_cmdExit;
        internal ButtonXP m_cmdPrint;
        internal ButtonXP m_cmdSelect;
        internal DateTimePicker m_dtpEndDate;
        internal DateTimePicker m_dtpStarDate;


        /// <summary>
        /// Set only by m_mthShow; it stays false when the form is shown any other way.
        /// </summary>
        public bool m_blnShowAllUnit = false;
        internal ButtonXP m_cmdExport;

        public frmInPatientList()
        {
            this.InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_InPatientList();
            this.objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// Wired to the form's Load event despite its name, so m_mthLoadAreaId runs when the form
        /// is first shown.
        /// </summary>
        private void frmOutPatientInfoQuery_Load(object sender, EventArgs e)
        {
            ((clsCtl_InPatientList)this.objController).m_mthLoadAreaId();
        }

        /// <summary>
        /// The flag is assigned before Show because the first Show raises Load, so it is already
        /// set when m_mthLoadAreaId runs. Any value other than "1", null included, gives false.
        /// </summary>
        public void m_mthShow(string p_strShow)
        {
            this.m_blnShowAllUnit = p_strShow == "1";
            base.Show();
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void m_cmdExport_Click(object sender, EventArgs e)
        {
            ((clsCtl_InPatientList)this.objController).m_mthExport();
        }

        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            ((clsCtl_InPatientList)this.objController).m_mthPrint();
        }

        private void m_cmdSelect_Click(object sender, EventArgs e)
        {
            ((clsCtl_InPatientList)this.objController).m_mthSelect();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ListViewItem item1 = new ListViewItem("");
            DataGridViewCellStyle style1 = new DataGridViewCellStyle();
            this.gpb = new System.Windows.Forms.GroupBox();
            this.m_cmdExport = new PinkieControls.ButtonXP();
            this.m_cmdExit = new PinkieControls.ButtonXP();
            this.m_cmdPrint = new PinkieControls.ButtonXP();
            this.m_cmdSelect = new PinkieControls.ButtonXP();
            this.lblTo = new System.Windows.Forms.Label();
            this.m_dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.m_dtpStarDate = new System.Windows.Forms.DateTimePicker();
            this.m_txtDeptId = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.lblOutDate = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_dgvResult = new System.Windows.Forms.DataGridView();
            this.m_dsResult = new Sybase.DataWindow.DataStore(this.components);
            this.gpb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dsResult)).BeginInit();
            this.SuspendLayout();
            // gpb
            this.gpb.Controls.Add(this.m_cmdExport);
            this.gpb.Controls.Add(this.m_cmdExit);
            this.gpb.Controls.Add(this.m_cmdPrint);
            this.gpb.Controls.Add(this.m_cmdSelect);
            this.gpb.Controls.Add(this.lblTo);
            this.gpb.Controls.Add(this.m_dtpEndDate);
            this.gpb.Controls.Add(this.m_dtpStarDate);
            this.gpb.Controls.Add(this.m_txtDeptId);
            this.gpb.Controls.Add(this.lblOutDate);
            this.gpb.Controls.Add(this.label1);
            this.gpb.Dock = System.Windows.Forms.DockStyle.Top;
            this.gpb.Location = new System.Drawing.Point(0, 0);
            this.gpb.Name = "gpb";
            this.gpb.Size = new System.Drawing.Size(1028, 70);
            this.gpb.TabIndex = 0;
            this.gpb.TabStop = false;
            this.gpb.Text = "查询条件";
            // m_cmdExport
            this.m_cmdExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdExport.DefaultScheme = true;
            this.m_cmdExport.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdExport.Hint = "";
            this.m_cmdExport.Location = new System.Drawing.Point(823, 18);
            this.m_cmdExport.Name = "m_cmdExport";
            this.m_cmdExport.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdExport.Size = new System.Drawing.Size(94, 30);
            this.m_cmdExport.TabIndex = 14;
            this.m_cmdExport.Text = "导出(&E)";
            this.m_cmdExport.Click += new System.EventHandler(this.m_cmdExport_Click);
            // m_cmdExit
            this.m_cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdExit.DefaultScheme = true;
            this.m_cmdExit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdExit.Hint = "";
            this.m_cmdExit.Location = new System.Drawing.Point(924, 18);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdExit.Size = new System.Drawing.Size(94, 30);
            this.m_cmdExit.TabIndex = 13;
            this.m_cmdExit.Text = "退出(&E)";
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // m_cmdPrint
            this.m_cmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdPrint.DefaultScheme = true;
            this.m_cmdPrint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdPrint.Hint = "";
            this.m_cmdPrint.Location = new System.Drawing.Point(722, 18);
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdPrint.Size = new System.Drawing.Size(94, 30);
            this.m_cmdPrint.TabIndex = 12;
            this.m_cmdPrint.Text = "打印(&P)";
            this.m_cmdPrint.Click += new System.EventHandler(this.m_cmdPrint_Click);
            // m_cmdSelect
            this.m_cmdSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdSelect.DefaultScheme = true;
            this.m_cmdSelect.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdSelect.Hint = "";
            this.m_cmdSelect.Location = new System.Drawing.Point(621, 18);
            this.m_cmdSelect.Name = "m_cmdSelect";
            this.m_cmdSelect.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdSelect.Size = new System.Drawing.Size(94, 30);
            this.m_cmdSelect.TabIndex = 10;
            this.m_cmdSelect.Text = "查询(&S)";
            this.m_cmdSelect.Click += new System.EventHandler(this.m_cmdSelect_Click);
            // lblTo
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(448, 26);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(21, 14);
            this.lblTo.TabIndex = 9;
            this.lblTo.Text = "至";
            // m_dtpEndDate
            this.m_dtpEndDate.Location = new System.Drawing.Point(477, 21);
            this.m_dtpEndDate.Name = "m_dtpEndDate";
            this.m_dtpEndDate.Size = new System.Drawing.Size(129, 23);
            this.m_dtpEndDate.TabIndex = 8;
            // m_dtpStarDate
            this.m_dtpStarDate.Location = new System.Drawing.Point(309, 21);
            this.m_dtpStarDate.Name = "m_dtpStarDate";
            this.m_dtpStarDate.Size = new System.Drawing.Size(132, 23);
            this.m_dtpStarDate.TabIndex = 7;
            // m_txtDeptId
            this.m_txtDeptId.DisplayMember = "";
            this.m_txtDeptId.IsEnterShow = true;
            this.m_txtDeptId.Location = new System.Drawing.Point(103, 21);
            this.m_txtDeptId.m_objTag = item1;
            this.m_txtDeptId.Name = "m_txtDeptId";
            this.m_txtDeptId.SelectedValue = "";
            this.m_txtDeptId.Size = new System.Drawing.Size(116, 23);
            this.m_txtDeptId.TabIndex = 6;
            this.m_txtDeptId.Tag = item1;
            // lblOutDate
            this.lblOutDate.AutoSize = true;
            this.lblOutDate.Location = new System.Drawing.Point(233, 26);
            this.lblOutDate.Name = "lblOutDate";
            this.lblOutDate.Size = new System.Drawing.Size(70, 14);
            this.lblOutDate.TabIndex = 3;
            this.lblOutDate.Text = "入院日期:";
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "当前科室:";
            // m_dgvResult
            this.m_dgvResult.AllowUserToAddRows = false;
            this.m_dgvResult.AllowUserToDeleteRows = false;
            this.m_dgvResult.AllowUserToResizeRows = false;
            style1.BackColor = System.Drawing.Color.Lavender;
            this.m_dgvResult.AlternatingRowsDefaultCellStyle = style1;
            this.m_dgvResult.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.m_dgvResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvResult.Location = new System.Drawing.Point(0, 70);
            this.m_dgvResult.Name = "m_dgvResult";
            this.m_dgvResult.ReadOnly = true;
            this.m_dgvResult.RowHeadersVisible = false;
            this.m_dgvResult.RowTemplate.Height = 23;
            this.m_dgvResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvResult.Size = new System.Drawing.Size(1028, 581);
            this.m_dgvResult.TabIndex = 1;
            // m_dsResult
            this.m_dsResult.DataWindowObject = null;
            this.m_dsResult.LibraryList = "";
            // frmInPatientList
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 651);
            this.Controls.Add(this.m_dgvResult);
            this.Controls.Add(this.gpb);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmInPatientList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "入院病人一览表";
            this.Load += new System.EventHandler(this.frmOutPatientInfoQuery_Load);
            this.gpb.ResumeLayout(false);
            this.gpb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dsResult)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
