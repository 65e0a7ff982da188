/*
 * A report window for surgery and anesthesia cost details, run as an MDI child. It hands its
 * queries to a controller created in CreateController, which the handlers cast back to
 * clsCtlReportDetailsSurgeryCosts. The form has a plain mode and a cross-report mode, switched on
 * by m_mthShowCross before the window is shown. The mode decides whether Load opens a report
 * transaction and which controller query Select runs. Print and preview act on dwResult, while
 * export reads dwRep.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Rpt.Gui;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Gui
{
    public class frmReportDetailsSurgeryCosts : frmMDI_Child_Base
    {
        /// <summary>
        /// Set only by m_mthShowCross; when the form is shown any other way it stays false and the
        /// plain query runs.
        /// </summary>
        private bool blnSelectCross;
        /// <summary>
        /// Connected during Load in cross mode only; stays null in plain mode.
        /// </summary>
        public Sybase.DataWindow.Transaction pbTrans;
        internal Sybase.DataWindow.DataWindowControl dwRep;
        private System.ComponentModel.IContainer components;
        private Panel palContorl;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtAreaid_chr;
        internal Sybase.DataWindow.DataWindowControl dwResult;
        private Label label1;
        private Label lblEndDate;
        private Label lblStratDate;
        internal DateTimePicker m_dtpEndTime;
        internal DateTimePicker m_dtpStratTime;
        private Label lblStatus;
        internal ComboBox m_cboStatus;
        private PinkieControls.ButtonXP m_cmdSelect;
        private PinkieControls.ButtonXP m_cmdExit;
        private PinkieControls.ButtonXP m_cmdPrint;
        private PinkieControls.ButtonXP m_cmdPrintView;
        internal ComboBox cobDept;
        internal PinkieControls.ButtonXP m_btnOutDate;

        public frmReportDetailsSurgeryCosts()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtlReportDetailsSurgeryCosts();
            this.objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// 显示交叉报表
        /// </summary>
        public void m_mthShowCross()
        {
            // Must be set before Show, because Load, raised by the first Show, reads this flag to
            // decide whether to connect a transaction.
            this.blnSelectCross = true;
            this.lblStatus.Visible = false;
            this.m_cboStatus.Visible = false;
            this.Show();
        }

        private void frmReportDetailsSurgeryCosts_Load(object sender, EventArgs e)
        {
            // Defaults the department basis to the first item, "病人所在", so a selection exists
            // before the controller loads area ids.
            cobDept.SelectedIndex = 0;
            ((clsCtlReportDetailsSurgeryCosts)this.objController).m_mthLoadAreaId();
            if (blnSelectCross)
            {
                pbTrans = clsRptTransaction.m_objGetDwcTransaction();
                // The transaction helper can return null, in which case no connection is
                // attempted.
                if (pbTrans != null)
                {
                    pbTrans.Connect();
                }
            }
        }

        private void m_cmdSelect_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            if (!blnSelectCross)
            {
                ((clsCtlReportDetailsSurgeryCosts)this.objController).m_mthSelect();
            }
            else
            {
                ((clsCtlReportDetailsSurgeryCosts)this.objController).m_mthSelectCross();
            }

            Cursor = Cursors.Default;
        }

        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            clsPublic.ChoosePrintDialog(this.dwResult, true);
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_cmdPrintView_Click(object sender, EventArgs e)
        {
            // Each click flips preview on or off, and the rulers follow the same state.
            this.dwResult.PrintProperties.Preview = !this.dwResult.PrintProperties.Preview;
            this.dwResult.PrintProperties.ShowPreviewRulers = this.dwResult.PrintProperties.Preview;
        }

        private void m_btnOutDate_Click(object sender, EventArgs e)
        {
            // Exports dwRep rather than the displayed dwResult; this button is created disabled in
            // InitializeComponent.
            clsExcelExporter.m_mthExportPtDwToExcel(dwRep);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ListViewItem listViewItem1 = new ListViewItem("");
            this.palContorl = new Panel();
            this.cobDept = new ComboBox();
            this.m_cmdPrintView = new PinkieControls.ButtonXP();
            this.m_cmdExit = new PinkieControls.ButtonXP();
            this.m_cmdPrint = new PinkieControls.ButtonXP();
            this.m_cmdSelect = new PinkieControls.ButtonXP();
            this.m_cboStatus = new ComboBox();
            this.lblStatus = new Label();
            this.m_dtpEndTime = new DateTimePicker();
            this.m_dtpStratTime = new DateTimePicker();
            this.lblEndDate = new Label();
            this.lblStratDate = new Label();
            this.label1 = new Label();
            this.m_txtAreaid_chr = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.dwResult = new Sybase.DataWindow.DataWindowControl();
            this.m_btnOutDate = new PinkieControls.ButtonXP();
            this.palContorl.SuspendLayout();
            this.SuspendLayout();
            // 
            // palContorl
            // 
            this.palContorl.BorderStyle = BorderStyle.Fixed3D;
            this.palContorl.Controls.Add(this.m_btnOutDate);
            this.palContorl.Controls.Add(this.cobDept);
            this.palContorl.Controls.Add(this.m_cmdPrintView);
            this.palContorl.Controls.Add(this.m_cmdExit);
            this.palContorl.Controls.Add(this.m_cmdPrint);
            this.palContorl.Controls.Add(this.m_cmdSelect);
            this.palContorl.Controls.Add(this.m_cboStatus);
            this.palContorl.Controls.Add(this.lblStatus);
            this.palContorl.Controls.Add(this.m_dtpEndTime);
            this.palContorl.Controls.Add(this.m_dtpStratTime);
            this.palContorl.Controls.Add(this.lblEndDate);
            this.palContorl.Controls.Add(this.lblStratDate);
            this.palContorl.Controls.Add(this.label1);
            this.palContorl.Controls.Add(this.m_txtAreaid_chr);
            this.palContorl.Dock = DockStyle.Top;
            this.palContorl.Location = new Point(0, 0);
            this.palContorl.Name = "palContorl";
            this.palContorl.Size = new Size(1028, 51);
            this.palContorl.TabIndex = 0;
            // 
            // cobDept
            // 
            this.cobDept.BackColor = SystemColors.Control;
            this.cobDept.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cobDept.FlatStyle = FlatStyle.Flat;
            this.cobDept.Font = new Font("宋体", 10.5F);
            this.cobDept.FormattingEnabled = true;
            this.cobDept.Items.AddRange(new object[] {
            "病人所在",
            "开单科室"});
            this.cobDept.Location = new Point(370, 13);
            this.cobDept.Name = "cobDept";
            this.cobDept.Size = new Size(70, 22);
            this.cobDept.TabIndex = 12;
            // 
            // m_cmdPrintView
            // 
            this.m_cmdPrintView.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_cmdPrintView.BackColor = Color.FromArgb(0, 236, 233, 216);
            this.m_cmdPrintView.DefaultScheme = true;
            this.m_cmdPrintView.DialogResult = DialogResult.None;
            this.m_cmdPrintView.Font = new Font("宋体", 10.5F);
            this.m_cmdPrintView.Hint = "";
            this.m_cmdPrintView.Location = new Point(822, 8);
            this.m_cmdPrintView.Name = "m_cmdPrintView";
            this.m_cmdPrintView.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdPrintView.Size = new Size(60, 33);
            this.m_cmdPrintView.TabIndex = 11;
            this.m_cmdPrintView.Text = "预览(&V)";
            this.m_cmdPrintView.Click += new EventHandler(this.m_cmdPrintView_Click);
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_cmdExit.BackColor = Color.FromArgb(0, 236, 233, 216);
            this.m_cmdExit.DefaultScheme = true;
            this.m_cmdExit.DialogResult = DialogResult.None;
            this.m_cmdExit.Font = new Font("宋体", 10.5F);
            this.m_cmdExit.Hint = "";
            this.m_cmdExit.Location = new Point(948, 8);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdExit.Size = new Size(60, 33);
            this.m_cmdExit.TabIndex = 10;
            this.m_cmdExit.Text = "退出(&E)";
            this.m_cmdExit.Click += new EventHandler(this.m_cmdExit_Click);
            // 
            // m_cmdPrint
            // 
            this.m_cmdPrint.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_cmdPrint.BackColor = Color.FromArgb(0, 236, 233, 216);
            this.m_cmdPrint.DefaultScheme = true;
            this.m_cmdPrint.DialogResult = DialogResult.None;
            this.m_cmdPrint.Font = new Font("宋体", 10.5F);
            this.m_cmdPrint.Hint = "";
            this.m_cmdPrint.Location = new Point(757, 8);
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdPrint.Size = new Size(63, 33);
            this.m_cmdPrint.TabIndex = 9;
            this.m_cmdPrint.Text = "打印(&P)";
            this.m_cmdPrint.Click += new EventHandler(this.m_cmdPrint_Click);
            // 
            // m_cmdSelect
            // 
            this.m_cmdSelect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_cmdSelect.BackColor = Color.FromArgb(0, 236, 233, 216);
            this.m_cmdSelect.DefaultScheme = true;
            this.m_cmdSelect.DialogResult = DialogResult.None;
            this.m_cmdSelect.Font = new Font("宋体", 10.5F);
            this.m_cmdSelect.Hint = "";
            this.m_cmdSelect.Location = new Point(693, 8);
            this.m_cmdSelect.Name = "m_cmdSelect";
            this.m_cmdSelect.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdSelect.Size = new Size(62, 33);
            this.m_cmdSelect.TabIndex = 8;
            this.m_cmdSelect.Text = "查询(&S)";
            this.m_cmdSelect.Click += new EventHandler(this.m_cmdSelect_Click);
            // 
            // m_cboStatus
            // 
            this.m_cboStatus.Font = new Font("宋体", 10.5F);
            this.m_cboStatus.FormattingEnabled = true;
            this.m_cboStatus.Items.AddRange(new object[] {
            "全部",
            "在院",
            "出院已结",
            "出院未结"});
            this.m_cboStatus.Location = new Point(615, 13);
            this.m_cboStatus.Name = "m_cboStatus";
            this.m_cboStatus.Size = new Size(69, 22);
            this.m_cboStatus.TabIndex = 7;
            this.m_cboStatus.Text = "全部";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new Font("宋体", 10.5F);
            this.lblStatus.Location = new Point(545, 17);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(70, 14);
            this.lblStatus.TabIndex = 6;
            this.lblStatus.Text = "结算状态:";
            // 
            // m_dtpEndTime
            // 
            this.m_dtpEndTime.CustomFormat = "yyyy年MM月dd日";
            this.m_dtpEndTime.Font = new Font("宋体", 10.5F);
            this.m_dtpEndTime.Format = DateTimePickerFormat.Custom;
            this.m_dtpEndTime.Location = new Point(213, 13);
            this.m_dtpEndTime.Name = "m_dtpEndTime";
            this.m_dtpEndTime.Size = new Size(119, 23);
            this.m_dtpEndTime.TabIndex = 5;
            // 
            // m_dtpStratTime
            // 
            this.m_dtpStratTime.CustomFormat = "yyyy年MM月dd日";
            this.m_dtpStratTime.Font = new Font("宋体", 10.5F);
            this.m_dtpStratTime.Format = DateTimePickerFormat.Custom;
            this.m_dtpStratTime.Location = new Point(73, 13);
            this.m_dtpStratTime.Name = "m_dtpStratTime";
            this.m_dtpStratTime.Size = new Size(119, 23);
            this.m_dtpStratTime.TabIndex = 4;
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Font = new Font("宋体", 10.5F);
            this.lblEndDate.Location = new Point(192, 17);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new Size(21, 14);
            this.lblEndDate.TabIndex = 3;
            this.lblEndDate.Text = "至";
            // 
            // lblStratDate
            // 
            this.lblStratDate.AutoSize = true;
            this.lblStratDate.Font = new Font("宋体", 10.5F);
            this.lblStratDate.Location = new Point(3, 17);
            this.lblStratDate.Name = "lblStratDate";
            this.lblStratDate.Size = new Size(70, 14);
            this.lblStratDate.TabIndex = 2;
            this.lblStratDate.Text = "选择日期:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 10.5F);
            this.label1.Location = new Point(332, 17);
            this.label1.Name = "label1";
            this.label1.Size = new Size(42, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "科室:";
            // 
            // m_txtAreaid_chr
            // 
            this.m_txtAreaid_chr.DisplayMember = "";
            this.m_txtAreaid_chr.IsEnterShow = true;
            this.m_txtAreaid_chr.Location = new Point(446, 12);
            this.m_txtAreaid_chr.m_objTag = listViewItem1;
            this.m_txtAreaid_chr.Name = "m_txtAreaid_chr";
            this.m_txtAreaid_chr.SelectedValue = "";
            this.m_txtAreaid_chr.Size = new Size(100, 23);
            this.m_txtAreaid_chr.TabIndex = 13;
            this.m_txtAreaid_chr.Tag = listViewItem1;
            // 
            // dwResult
            // 
            this.dwResult.DataWindowObject = "";
            this.dwResult.Dock = DockStyle.Fill;
            this.dwResult.LibraryList = "";
            this.dwResult.Location = new Point(0, 51);
            this.dwResult.Name = "dwResult";
            this.dwResult.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Both;
            this.dwResult.Size = new Size(1028, 479);
            this.dwResult.TabIndex = 1;
            this.dwResult.Text = "dataWindowControl1";
            // 
            // m_btnOutDate
            // 
            this.m_btnOutDate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_btnOutDate.BackColor = Color.FromArgb(0, 236, 233, 216);
            this.m_btnOutDate.DefaultScheme = true;
            this.m_btnOutDate.DialogResult = DialogResult.None;
            this.m_btnOutDate.Enabled = false;
            this.m_btnOutDate.Font = new Font("宋体", 10.5F);
            this.m_btnOutDate.Hint = "";
            this.m_btnOutDate.Location = new Point(885, 8);
            this.m_btnOutDate.Name = "m_btnOutDate";
            this.m_btnOutDate.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_btnOutDate.Size = new Size(60, 33);
            this.m_btnOutDate.TabIndex = 14;
            this.m_btnOutDate.Text = "导出(&O)";
            this.m_btnOutDate.Click += new EventHandler(this.m_btnOutDate_Click);
            // 
            // frmReportDetailsSurgeryCosts
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1028, 530);
            this.Controls.Add(this.dwResult);
            this.Controls.Add(this.palContorl);
            this.Font = new Font("宋体", 10F);
            this.Name = "frmReportDetailsSurgeryCosts";
            this.ShowInTaskbar = false;
            this.Text = "手术麻醉费用明细表";
            this.Load += new EventHandler(this.frmReportDetailsSurgeryCosts_Load);
            this.palContorl.ResumeLayout(false);
            this.palContorl.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
