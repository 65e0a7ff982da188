/*
 * Shows a query screen for medical orders. Two date pickers set a range, a combo box picks one of
 * three order categories, and a grid lists the results. Searching and printing are handed to a
 * controller that CreateController builds and gives this form.
 */
namespace jalmeDor.Ipd.Nurse.Rpt.Gui
{
    using jalmeDor;
    using jalmeDor.Base.Gui;
    using jalmeDor.Ipd.Base.Gui;
    using PinkieControls;
    using Sybase.DataWindow;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmOrderSelectMedicalServices : frmMDI_Child_Base
    {
        private IContainer components;
        private DataGridViewTextBoxColumn colCreatDate;
        private DataGridViewTextBoxColumn colCreator;
        private DataGridViewTextBoxColumn colInhjalririaDate;
        private DataGridViewTextBoxColumn colInpatientId;
        private DataGridViewTextBoxColumn colMzdiagnose;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colOrderName;
        private GroupBox gpbSelect;
        private Label lblDate;
        private Label lblStatus;
        private Label lblTo;
        internal ComboBox m_cboOrder;
        internal DataGridView m_dgvResult;
        internal DateTimePicker m_dtpEnd;
        internal DateTimePicker m_dtpStart;
        internal DataStore m_dsResult;
        private ButtonXP m_cmdSelect;
        private ButtonXP m_cmdPrint;
        private ButtonXP m_cmdExit;
        private Panel pnlMid;
        private Panel pnlTop;

        public frmOrderSelectMedicalServices()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The button handlers cast objController back to clsCtl_OrderSelectMedicalServices, so it
        /// must be that type.
        /// </summary>
        public override void CreateController()
        {
            this.objController = new clsCtl_OrderSelectMedicalServices();
            this.objController.Set_GUI_Apperance(this);
        }

        protected override void Dispose(bool disposing)
        {
            // The DataStore was built with this container, so disposing the container also
            // disposes it.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmOrderSelectMedicalServices_Load(object sender, EventArgs e)
        {
            // InitializeComponent adds the items and runs in the constructor before Load, so index
            // 0 exists. A category is chosen before the first query.
            this.m_cboOrder.SelectedIndex = 0;
        }

        /// <summary>
        /// Each grid column's DataPropertyName must match a field name in the data bound to
        /// m_dgvResult, or that column shows nothing.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmOrderSelectMedicalServices));
            this.pnlTop = new Panel();
            this.gpbSelect = new GroupBox();
            this.lblStatus = new Label();
            this.m_cboOrder = new ComboBox();
            this.m_cmdSelect = new ButtonXP();
            this.m_cmdPrint = new ButtonXP();
            this.m_cmdExit = new ButtonXP();
            this.lblTo = new Label();
            this.m_dtpEnd = new DateTimePicker();
            this.m_dtpStart = new DateTimePicker();
            this.lblDate = new Label();
            this.pnlMid = new Panel();
            this.m_dgvResult = new DataGridView();
            this.colInpatientId = new DataGridViewTextBoxColumn();
            this.colName = new DataGridViewTextBoxColumn();
            this.colInhjalririaDate = new DataGridViewTextBoxColumn();
            this.colMzdiagnose = new DataGridViewTextBoxColumn();
            this.colCreatDate = new DataGridViewTextBoxColumn();
            this.colCreator = new DataGridViewTextBoxColumn();
            this.colOrderName = new DataGridViewTextBoxColumn();
            this.m_dsResult = new DataStore(this.components);
            this.pnlTop.SuspendLayout();
            this.gpbSelect.SuspendLayout();
            this.pnlMid.SuspendLayout();
            ((ISupportInitialize) this.m_dgvResult).BeginInit();
            ((ISupportInitialize) this.m_dsResult).BeginInit();
            base.SuspendLayout();
            this.pnlTop.Controls.Add(this.gpbSelect);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Location = new Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(0x3b1, 0x31);
            this.pnlTop.TabIndex = 0;
            this.gpbSelect.Controls.Add(this.lblStatus);
            this.gpbSelect.Controls.Add(this.m_cboOrder);
            this.gpbSelect.Controls.Add(this.m_cmdSelect);
            this.gpbSelect.Controls.Add(this.m_cmdPrint);
            this.gpbSelect.Controls.Add(this.m_cmdExit);
            this.gpbSelect.Controls.Add(this.lblTo);
            this.gpbSelect.Controls.Add(this.m_dtpEnd);
            this.gpbSelect.Controls.Add(this.m_dtpStart);
            this.gpbSelect.Controls.Add(this.lblDate);
            this.gpbSelect.Dock = DockStyle.Fill;
            this.gpbSelect.Location = new Point(0, 0);
            this.gpbSelect.Name = "gpbSelect";
            this.gpbSelect.Size = new Size(0x3b1, 0x31);
            this.gpbSelect.TabIndex = 0;
            this.gpbSelect.TabStop = false;
            this.gpbSelect.Text = "查询条件";
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new Point(0x189, 20);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(70, 14);
            this.lblStatus.TabIndex = 9;
            this.lblStatus.Text = "医嘱内容:";
            this.m_cboOrder.FlatStyle = FlatStyle.Popup;
            this.m_cboOrder.FormattingEnabled = true;
            this.m_cboOrder.Items.AddRange(new object[] { "手术", "死亡", "危重" });
            this.m_cboOrder.Location = new Point(0x1d5, 15);
            this.m_cboOrder.Name = "m_cboOrder";
            this.m_cboOrder.Size = new Size(0x48, 0x16);
            this.m_cboOrder.TabIndex = 8;
            this.m_cmdSelect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_cmdSelect.BackColor = Color.FromArgb(0, 0xd4, 0xd0, 200);
            this.m_cmdSelect.DefaultScheme = true;
            this.m_cmdSelect.DialogResult = DialogResult.None;
            this.m_cmdSelect.Hint = "";
            this.m_cmdSelect.Location = new Point(0x2b8, 15);
            this.m_cmdSelect.Name = "m_cmdSelect";
            this.m_cmdSelect.Scheme = ButtonXP.Schemes.Blue;
            this.m_cmdSelect.Size = new Size(0x4c, 0x1b);
            this.m_cmdSelect.TabIndex = 7;
            this.m_cmdSelect.Text = "查询&S";
            this.m_cmdSelect.Click += new EventHandler(this.m_cmdSelect_Click);
            this.m_cmdPrint.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_cmdPrint.BackColor = Color.FromArgb(0, 0xd4, 0xd0, 200);
            this.m_cmdPrint.DefaultScheme = true;
            this.m_cmdPrint.DialogResult = DialogResult.None;
            this.m_cmdPrint.Hint = "";
            this.m_cmdPrint.Location = new Point(778, 15);
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.Scheme = ButtonXP.Schemes.Blue;
            this.m_cmdPrint.Size = new Size(0x4c, 0x1b);
            this.m_cmdPrint.TabIndex = 6;
            this.m_cmdPrint.Text = "打印&P";
            this.m_cmdPrint.Click += new EventHandler(this.m_cmdPrint_Click);
            this.m_cmdExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_cmdExit.BackColor = Color.FromArgb(0, 0xd4, 0xd0, 200);
            this.m_cmdExit.DefaultScheme = true;
            this.m_cmdExit.DialogResult = DialogResult.None;
            this.m_cmdExit.Hint = "";
            this.m_cmdExit.Location = new Point(0x35d, 15);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Scheme = ButtonXP.Schemes.Blue;
            this.m_cmdExit.Size = new Size(0x4c, 0x1b);
            this.m_cmdExit.TabIndex = 5;
            this.m_cmdExit.Text = "退出&E";
            this.m_cmdExit.Click += new EventHandler(this.m_cmdExit_Click);
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new Point(0xe2, 20);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new Size(0x15, 14);
            this.lblTo.TabIndex = 3;
            this.lblTo.Text = "至";
            this.m_dtpEnd.CustomFormat = "yyyy年MM月dd日";
            this.m_dtpEnd.Format = DateTimePickerFormat.Custom;
            this.m_dtpEnd.Location = new Point(0xfd, 15);
            this.m_dtpEnd.Name = "m_dtpEnd";
            this.m_dtpEnd.Size = new Size(0x7d, 0x17);
            this.m_dtpEnd.TabIndex = 2;
            this.m_dtpStart.CustomFormat = "yyyy年MM月dd日";
            this.m_dtpStart.Format = DateTimePickerFormat.Custom;
            this.m_dtpStart.Location = new Point(90, 15);
            this.m_dtpStart.Name = "m_dtpStart";
            this.m_dtpStart.Size = new Size(0x81, 0x17);
            this.m_dtpStart.TabIndex = 1;
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new Point(14, 20);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new Size(70, 14);
            this.lblDate.TabIndex = 0;
            this.lblDate.Text = "下嘱日期:";
            this.pnlMid.Controls.Add(this.m_dgvResult);
            this.pnlMid.Dock = DockStyle.Fill;
            this.pnlMid.Location = new Point(0, 0x31);
            this.pnlMid.Name = "pnlMid";
            this.pnlMid.Size = new Size(0x3b1, 0x20b);
            this.pnlMid.TabIndex = 1;
            this.m_dgvResult.AllowUserToAddRows = false;
            this.m_dgvResult.AllowUserToDeleteRows = false;
            style.BackColor = Color.Lavender;
            this.m_dgvResult.AlternatingRowsDefaultCellStyle = style;
            this.m_dgvResult.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvResult.Columns.AddRange(new DataGridViewColumn[] { this.colInpatientId, this.colName, this.colInhjalririaDate, this.colMzdiagnose, this.colCreatDate, this.colCreator, this.colOrderName });
            this.m_dgvResult.Dock = DockStyle.Fill;
            this.m_dgvResult.Location = new Point(0, 0);
            this.m_dgvResult.Name = "m_dgvResult";
            this.m_dgvResult.RowHeadersVisible = false;
            this.m_dgvResult.RowTemplate.Height = 0x17;
            this.m_dgvResult.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvResult.Size = new Size(0x3b1, 0x20b);
            this.m_dgvResult.TabIndex = 0;
            this.colInpatientId.DataPropertyName = "inpatientid_chr";
            this.colInpatientId.HeaderText = "住院号";
            this.colInpatientId.Name = "colInpatientId";
            this.colInpatientId.ReadOnly = true;
            this.colName.DataPropertyName = "lastname_vchr";
            this.colName.HeaderText = "姓名";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Width = 80;
            this.colInhjalririaDate.DataPropertyName = "inareadate_dat";
            this.colInhjalririaDate.HeaderText = "入院日期";
            this.colInhjalririaDate.Name = "colInhjalririaDate";
            this.colInhjalririaDate.ReadOnly = true;
            this.colInhjalririaDate.Width = 120;
            this.colMzdiagnose.DataPropertyName = "mzdiagnose_vchr";
            this.colMzdiagnose.HeaderText = "入院诊断";
            this.colMzdiagnose.Name = "colMzdiagnose";
            this.colMzdiagnose.ReadOnly = true;
            this.colMzdiagnose.Width = 230;
            this.colCreatDate.DataPropertyName = "createdate_dat";
            this.colCreatDate.HeaderText = "下嘱时间";
            this.colCreatDate.Name = "colCreatDate";
            this.colCreatDate.ReadOnly = true;
            this.colCreatDate.Width = 120;
            this.colCreator.DataPropertyName = "creator_chr";
            this.colCreator.HeaderText = "下嘱者";
            this.colCreator.Name = "colCreator";
            this.colCreator.ReadOnly = true;
            this.colCreator.Width = 80;
            this.colOrderName.DataPropertyName = "name_vchr";
            this.colOrderName.HeaderText = "医嘱内容";
            this.colOrderName.Name = "colOrderName";
            this.colOrderName.ReadOnly = true;
            this.colOrderName.Width = 200;
            this.m_dsResult.DataWindowObject = null;
            this.m_dsResult.LibraryList = null;
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x3b1, 0x23c);
            base.Controls.Add(this.pnlMid);
            base.Controls.Add(this.pnlTop);
            this.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.Name = "frmOrderSelectMedicalServices";
            base.ShowInTaskbar = false;
            this.Text = "医务科医嘱查询";
            this.Load += new EventHandler(this.frmOrderSelectMedicalServices_Load);
            this.pnlTop.ResumeLayout(false);
            this.gpbSelect.ResumeLayout(false);
            this.gpbSelect.PerformLayout();
            this.pnlMid.ResumeLayout(false);
            ((ISupportInitialize) this.m_dgvResult).EndInit();
            ((ISupportInitialize) this.m_dsResult).EndInit();
            base.ResumeLayout(false);
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            ((clsCtl_OrderSelectMedicalServices) this.objController).m_mthPrint();
        }

        private void m_cmdSelect_Click(object sender, EventArgs e)
        {
            // The query runs on the UI thread, so the wait cursor stays until m_mthSelect returns.
            this.Cursor = Cursors.WaitCursor;
            ((clsCtl_OrderSelectMedicalServices) this.objController).m_mthSelect();
            this.Cursor = Cursors.Default;
        }
    }
}
