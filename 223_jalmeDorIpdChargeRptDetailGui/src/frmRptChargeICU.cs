/*
 * Windows Forms report window that collects a date range and filter choices, and hands the
 * querying and area loading to a clsCtl_RptChargeICU controller. The controller receives the form
 * through Set_GUI_Apperance when CreateController runs. On load, both drop-downs are set to their
 * first entries before the controller loads area ids. The query button runs the controller under a
 * wait cursor. The result grid dwResult is then the target of print and preview, while export
 * hands dwRep to the Excel exporter.
 */
using jalmeDor.Base.Gui;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Gui {
    public class frmRptChargeICU : frmMDI_Child_Base {
        internal Sybase.DataWindow.DataWindowControl dwRep;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel palContorl;
        internal System.Windows.Forms.ComboBox m_cboStatus;
        internal System.Windows.Forms.DateTimePicker m_dtpEndTime;
        internal System.Windows.Forms.DateTimePicker m_dtpStratTime;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtAreaid_chr;
        internal Sybase.DataWindow.DataWindowControl dwResult;
        private System.Windows.Forms.Panel panel1;
        internal PinkieControls.ButtonXP m_cmdPrintView;
        internal PinkieControls.ButtonXP m_cmdExit;
        internal PinkieControls.ButtonXP m_cmdPrint;
        internal PinkieControls.ButtonXP m_cmdSelect;
        internal System.Windows.Forms.Label lblStatus;
        internal System.Windows.Forms.Label lblEndDate;
        internal System.Windows.Forms.Label lblStratDate;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.ComboBox cobDept;
        internal PinkieControls.ButtonXP m_btnOutdate;


        public override void CreateController() {
            // The controller is created here and given this form, so the event handlers below can
            // cast objController back to clsCtl_RptChargeICU.
            objController = new clsCtl_RptChargeICU();
            objController.Set_GUI_Apperance(this);

        }
        public frmRptChargeICU() {
            InitializeComponent();
        }

        //载入
        private void frmRptJRSurgeryCharge_Load(object sender, EventArgs e) {
            // Index 0 picks the first item added in InitializeComponent for each list. Both lists
            // are disabled in the designer, so the user cannot change these defaults.
            this.cobDept.SelectedIndex = 0;
            this.m_cboStatus.SelectedIndex = 0;
            ((clsCtl_RptChargeICU)this.objController).m_mthLoadAreaId();

        }
        //查询
        private void m_cmdSelect_Click(object sender, EventArgs e) {
            this.Cursor = Cursors.WaitCursor; 
            ((clsCtl_RptChargeICU) this.objController).m_mthSelect();
            this.Cursor = Cursors.Default;
        }

        //打印
        private void m_cmdPrint_Click(object sender, EventArgs e) {
            jalmeDor.Ipd.Base.Gui.clsBIHPublic.ChoosePrintDialog(this.dwResult,true);
        }

        //预览
        private void m_cmdPrintView_Click(object sender, EventArgs e) {
            // Each click flips preview mode, and the rulers follow it: they show only while
            // preview is on.
            this.dwResult.PrintProperties.Preview = !this.dwResult.PrintProperties.Preview;
            this.dwResult.PrintProperties.ShowPreviewRulers = this.dwResult.PrintProperties.Preview;
        }

        //退出
        private void m_cmdExit_Click(object sender, EventArgs e) {
            this.Close();
        }



        //导出表格（非勾选）
        private void m_btnOutdate_Click(object sender, EventArgs e) {
            jalmeDor.Base.Rpt.Gui.clsExcelExporter.m_mthExportPtDwToExcel(dwRep);
        }


        protected override void Dispose(bool disposing) {
            // Only the designer container is disposed here, and only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            this.palContorl = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_btnOutdate = new PinkieControls.ButtonXP();
            this.lblStratDate = new System.Windows.Forms.Label();
            this.cobDept = new System.Windows.Forms.ComboBox();
            this.m_txtAreaid_chr = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.m_cmdPrintView = new PinkieControls.ButtonXP();
            this.label1 = new System.Windows.Forms.Label();
            this.m_cmdExit = new PinkieControls.ButtonXP();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.m_cmdPrint = new PinkieControls.ButtonXP();
            this.m_dtpStratTime = new System.Windows.Forms.DateTimePicker();
            this.m_cmdSelect = new PinkieControls.ButtonXP();
            this.m_dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.m_cboStatus = new System.Windows.Forms.ComboBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.dwResult = new Sybase.DataWindow.DataWindowControl();
            this.palContorl.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // palContorl
            // 
            this.palContorl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.palContorl.Controls.Add(this.panel1);
            this.palContorl.Dock = System.Windows.Forms.DockStyle.Top;
            this.palContorl.Location = new System.Drawing.Point(0, 0);
            this.palContorl.Name = "palContorl";
            this.palContorl.Size = new System.Drawing.Size(1005, 46);
            this.palContorl.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_btnOutdate);
            this.panel1.Controls.Add(this.lblStratDate);
            this.panel1.Controls.Add(this.cobDept);
            this.panel1.Controls.Add(this.m_txtAreaid_chr);
            this.panel1.Controls.Add(this.m_cmdPrintView);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.m_cmdExit);
            this.panel1.Controls.Add(this.lblEndDate);
            this.panel1.Controls.Add(this.m_cmdPrint);
            this.panel1.Controls.Add(this.m_dtpStratTime);
            this.panel1.Controls.Add(this.m_cmdSelect);
            this.panel1.Controls.Add(this.m_dtpEndTime);
            this.panel1.Controls.Add(this.m_cboStatus);
            this.panel1.Controls.Add(this.lblStatus);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(997, 39);
            this.panel1.TabIndex = 15;
            // 
            // m_btnOutdate
            // 
            this.m_btnOutdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOutdate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_btnOutdate.DefaultScheme = true;
            this.m_btnOutdate.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_btnOutdate.Enabled = false;
            this.m_btnOutdate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_btnOutdate.Hint = "";
            this.m_btnOutdate.Location = new System.Drawing.Point(889, 0);
            this.m_btnOutdate.Name = "m_btnOutdate";
            this.m_btnOutdate.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_btnOutdate.Size = new System.Drawing.Size(50, 30);
            this.m_btnOutdate.TabIndex = 15;
            this.m_btnOutdate.Text = "导出";
            this.m_btnOutdate.Click += new System.EventHandler(this.m_btnOutdate_Click);
            // 
            // lblStratDate
            // 
            this.lblStratDate.AutoSize = true;
            this.lblStratDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblStratDate.Location = new System.Drawing.Point(3, 9);
            this.lblStratDate.Name = "lblStratDate";
            this.lblStratDate.Size = new System.Drawing.Size(70, 14);
            this.lblStratDate.TabIndex = 2;
            this.lblStratDate.Text = "选择日期:";
            // 
            // cobDept
            // 
            this.cobDept.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobDept.Enabled = false;
            this.cobDept.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cobDept.FormattingEnabled = true;
            this.cobDept.Items.AddRange(new object[] {
            "病人所在",
            "开单科室"});
            this.cobDept.Location = new System.Drawing.Point(410, 6);
            this.cobDept.Name = "cobDept";
            this.cobDept.Size = new System.Drawing.Size(80, 22);
            this.cobDept.TabIndex = 14;
            // 
            // m_txtAreaid_chr
            // 
            this.m_txtAreaid_chr.DisplayMember = "";
            this.m_txtAreaid_chr.IsEnterShow = true;
            this.m_txtAreaid_chr.Location = new System.Drawing.Point(494, 6);
            this.m_txtAreaid_chr.m_objTag = listViewItem1;
            this.m_txtAreaid_chr.Name = "m_txtAreaid_chr";
            this.m_txtAreaid_chr.SelectedValue = "";
            this.m_txtAreaid_chr.Size = new System.Drawing.Size(73, 21);
            this.m_txtAreaid_chr.TabIndex = 13;
            this.m_txtAreaid_chr.Tag = listViewItem1;
            // 
            // m_cmdPrintView
            // 
            this.m_cmdPrintView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdPrintView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdPrintView.DefaultScheme = true;
            this.m_cmdPrintView.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdPrintView.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cmdPrintView.Hint = "";
            this.m_cmdPrintView.Location = new System.Drawing.Point(832, 0);
            this.m_cmdPrintView.Name = "m_cmdPrintView";
            this.m_cmdPrintView.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdPrintView.Size = new System.Drawing.Size(50, 30);
            this.m_cmdPrintView.TabIndex = 11;
            this.m_cmdPrintView.Text = "预览";
            this.m_cmdPrintView.Click += new System.EventHandler(this.m_cmdPrintView_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label1.Location = new System.Drawing.Point(344, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "选择科室:";
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdExit.DefaultScheme = true;
            this.m_cmdExit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdExit.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cmdExit.Hint = "";
            this.m_cmdExit.Location = new System.Drawing.Point(944, 0);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdExit.Size = new System.Drawing.Size(50, 30);
            this.m_cmdExit.TabIndex = 10;
            this.m_cmdExit.Text = "退出";
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblEndDate.Location = new System.Drawing.Point(197, 9);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(21, 14);
            this.lblEndDate.TabIndex = 3;
            this.lblEndDate.Text = "至";
            // 
            // m_cmdPrint
            // 
            this.m_cmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdPrint.DefaultScheme = true;
            this.m_cmdPrint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdPrint.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cmdPrint.Hint = "";
            this.m_cmdPrint.Location = new System.Drawing.Point(779, 0);
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdPrint.Size = new System.Drawing.Size(50, 30);
            this.m_cmdPrint.TabIndex = 9;
            this.m_cmdPrint.Text = "打印";
            this.m_cmdPrint.Click += new System.EventHandler(this.m_cmdPrint_Click);
            // 
            // m_dtpStratTime
            // 
            this.m_dtpStratTime.CustomFormat = "yyyy年MM月dd日";
            this.m_dtpStratTime.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpStratTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpStratTime.Location = new System.Drawing.Point(75, 5);
            this.m_dtpStratTime.Name = "m_dtpStratTime";
            this.m_dtpStratTime.Size = new System.Drawing.Size(121, 23);
            this.m_dtpStratTime.TabIndex = 4;
            // 
            // m_cmdSelect
            // 
            this.m_cmdSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdSelect.DefaultScheme = true;
            this.m_cmdSelect.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdSelect.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cmdSelect.Hint = "";
            this.m_cmdSelect.Location = new System.Drawing.Point(726, 0);
            this.m_cmdSelect.Name = "m_cmdSelect";
            this.m_cmdSelect.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdSelect.Size = new System.Drawing.Size(50, 30);
            this.m_cmdSelect.TabIndex = 8;
            this.m_cmdSelect.Text = "查询";
            this.m_cmdSelect.Click += new System.EventHandler(this.m_cmdSelect_Click);
            // 
            // m_dtpEndTime
            // 
            this.m_dtpEndTime.CustomFormat = "yyyy年MM月dd日";
            this.m_dtpEndTime.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpEndTime.Location = new System.Drawing.Point(217, 5);
            this.m_dtpEndTime.Name = "m_dtpEndTime";
            this.m_dtpEndTime.Size = new System.Drawing.Size(122, 23);
            this.m_dtpEndTime.TabIndex = 5;
            // 
            // m_cboStatus
            // 
            this.m_cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboStatus.Enabled = false;
            this.m_cboStatus.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cboStatus.FormattingEnabled = true;
            this.m_cboStatus.Items.AddRange(new object[] {
            "全部",
            "在院",
            "出院已结",
            "出院未结"});
            this.m_cboStatus.Location = new System.Drawing.Point(641, 5);
            this.m_cboStatus.Name = "m_cboStatus";
            this.m_cboStatus.Size = new System.Drawing.Size(74, 22);
            this.m_cboStatus.TabIndex = 7;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblStatus.Location = new System.Drawing.Point(572, 9);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(70, 14);
            this.lblStatus.TabIndex = 6;
            this.lblStatus.Text = "结算状态:";
            // 
            // dwResult
            // 
            this.dwResult.DataWindowObject = "";
            this.dwResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dwResult.LibraryList = "";
            this.dwResult.Location = new System.Drawing.Point(0, 46);
            this.dwResult.Name = "dwResult";
            this.dwResult.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Vertical;
            this.dwResult.Size = new System.Drawing.Size(1005, 476);
            this.dwResult.TabIndex = 2;
            this.dwResult.Text = "dataWindowControl1";
            // 
            // frmRptChargeICU
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1005, 522);
            this.Controls.Add(this.dwResult);
            this.Controls.Add(this.palContorl);
            this.Name = "frmRptChargeICU";
            this.ShowIcon = false;
            this.Text = "ICU病人本期业务收入明细表";
            this.Load += new System.EventHandler(this.frmRptJRSurgeryCharge_Load);
            this.palContorl.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
