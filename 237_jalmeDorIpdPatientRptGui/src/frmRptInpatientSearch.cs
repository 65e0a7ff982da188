/*
 * Shows a statistics report bound to the d_bih_mzdoctorinpatientcount DataWindow over a date range
 * picked in two pickers. Searching goes through the clsCtl_RptInpatientSearch controller. Printing
 * and Excel export act directly on dwRep.
 */
namespace jalmeDor.Ipd.Patient.Rpt.Gui
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class frmRptInpatientSearch : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        internal Button btnExport;
        internal Button btnPrint;
        internal Button btnSelect;
        private IContainer components = null;
        internal Sybase.DataWindow.DataWindowControl dwRep;
        /// <summary>
        /// The start and end pickers. They are internal so other types in this assembly can read
        /// the range.
        /// </summary>
        internal System.Windows.Forms.DateTimePicker dteRq1;
        internal System.Windows.Forms.DateTimePicker dteRq2;
        private Label label1;
        private Label label2;
        internal Button m_cmdExit;
        private Panel panel1;
        private Panel panel2;

        public frmRptInpatientSearch()
        {
            this.InitializeComponent();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // The shared exporter receives the whole DataWindow control, so whatever it currently
            // shows is exported.
            jalmeDor.Base.Rpt.Gui.clsExcelExporter.m_mthExportPtDwToExcel(this.dwRep);
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            this.dwRep.PrintProperties.Preview = !this.dwRep.PrintProperties.Preview;
            this.dwRep.PrintProperties.ShowPreviewRulers = this.dwRep.PrintProperties.Preview;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            this.dwRep.Print(true);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            ((clsCtl_RptInpatientSearch) this.objController).m_mthSearche();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_RptInpatientSearch();
            this.objController.Set_GUI_Apperance(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmRptInpatientSearch_Load(object sender, EventArgs e)
        {
            // The library must be set before DataWindowObject so the object can be found in it.
            this.dwRep.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.patient");
            this.dwRep.DataWindowObject = "d_bih_mzdoctorinpatientcount";
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptInpatientSearch));
            this.panel1 = new Panel();
            this.btnPrint = new Button();
            this.btnSelect = new Button();
            this.btnExport = new Button();
            this.dteRq2 = new System.Windows.Forms.DateTimePicker();
            this.label2 = new Label();
            this.dteRq1 = new System.Windows.Forms.DateTimePicker();
            this.label1 = new Label();
            this.panel2 = new Panel();
            this.dwRep = new Sybase.DataWindow.DataWindowControl();
            this.m_cmdExit = new Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            base.SuspendLayout();
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.m_cmdExit);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.btnSelect);
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.dteRq2);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.dteRq1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x40d, 0x35);
            this.panel1.TabIndex = 0;
            this.btnPrint.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnPrint.BackColor = Color.FromArgb(0, 0xf4, 0xf4, 0xf4);
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint.DialogResult = DialogResult.None;
            this.btnPrint.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnPrint.Location = new Point(0x365, 11);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(0x4c, 32);
            this.btnPrint.TabIndex = 0x13;
            this.btnPrint.Text = "打印(&P)";
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.btnSelect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSelect.BackColor = Color.FromArgb(0, 0xf4, 0xf4, 0xf4);
            this.btnSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelect.DialogResult = DialogResult.None;
            this.btnSelect.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnSelect.Location = new Point(0x2c0, 11);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new Size(0x4c, 32);
            this.btnSelect.TabIndex = 0x11;
            this.btnSelect.Text = "检索(&S)";
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            this.btnExport.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnExport.BackColor = Color.FromArgb(0, 0xf4, 0xf4, 0xf4);
            this.btnExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExport.DialogResult = DialogResult.None;
            this.btnExport.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnExport.Location = new Point(787, 11);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(0x4c, 32);
            this.btnExport.TabIndex = 0x12;
            this.btnExport.Text = "导出(&E)";
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            this.dteRq2.CustomFormat = "yyyy年MM月dd日";
            this.dteRq2.Font = new Font("宋体", 11f);
            this.dteRq2.Format = DateTimePickerFormat.Custom;
            this.dteRq2.Location = new Point(0x106, 14);
            this.dteRq2.Name = "dteRq2";
            this.dteRq2.Size = new Size(133, 0x18);
            this.dteRq2.TabIndex = 14;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label2.Location = new Point(0xf1, 0x13);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x15, 14);
            this.label2.TabIndex = 0x10;
            this.label2.Text = "到";
            this.dteRq1.CustomFormat = "yyyy年MM月dd日";
            this.dteRq1.Font = new Font("宋体", 11f);
            this.dteRq1.Format = DateTimePickerFormat.Custom;
            this.dteRq1.Location = new Point(0x69, 14);
            this.dteRq1.Name = "dteRq1";
            this.dteRq1.Size = new Size(133, 0x18);
            this.dteRq1.TabIndex = 13;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label1.Location = new Point(10, 0x12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x5b, 14);
            this.label1.TabIndex = 15;
            this.label1.Text = "统计日期：从";
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.dwRep);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0x35);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x40d, 400);
            this.panel2.TabIndex = 1;
            this.dwRep.BorderStyle = Sybase.DataWindow.DataWindowBorderStyle.Fixed3D;
            this.dwRep.DataWindowObject = "";
            this.dwRep.Dock = DockStyle.Fill;
            this.dwRep.LibraryList = "";
            this.dwRep.Location = new Point(0, 0);
            this.dwRep.Name = "dwRep";
            this.dwRep.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Both;
            this.dwRep.Size = new Size(0x40b, 398);
            this.dwRep.TabIndex = 1;
            this.dwRep.Text = "dataWindowControl1";
            this.m_cmdExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_cmdExit.BackColor = Color.FromArgb(0, 0xf4, 0xf4, 0xf4);
            this.m_cmdExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_cmdExit.DialogResult = DialogResult.None;
            this.m_cmdExit.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_cmdExit.Location = new Point(951, 11);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new Size(0x4c, 32);
            this.m_cmdExit.TabIndex = 0x15;
            this.m_cmdExit.Text = "退出(&C)";
            this.m_cmdExit.Click += new EventHandler(this.m_cmdExit_Click);
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x40d, 453);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.panel1);
            this.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.Name = "frmRptInpatientSearch";
            base.ShowInTaskbar = false;
            this.Text = "病人入院出院管理查询";
            base.Load += new EventHandler(this.frmRptInpatientSearch_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }
    }
}
