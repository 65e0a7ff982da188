namespace jalmeDor.Base.Rpt.Gui
{
    partial class frmDataWindowReportBaseEx
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.dwcViewer = new Sybase.DataWindow.DataWindowControl();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.tsbToolBar = new System.Windows.Forms.ToolStrip();
            this.tlslEmpty = new System.Windows.Forms.ToolStripLabel();
            this.tlssClose = new System.Windows.Forms.ToolStripSeparator();
            this.tlsbClose = new System.Windows.Forms.ToolStripButton();
            this.tlssExport = new System.Windows.Forms.ToolStripSeparator();
            this.tlsbExport = new System.Windows.Forms.ToolStripButton();
            this.tlssPrint = new System.Windows.Forms.ToolStripSeparator();
            this.tlsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tlssPreview = new System.Windows.Forms.ToolStripSeparator();
            this.tlsbPreview = new System.Windows.Forms.ToolStripButton();
            this.tlssBegin = new System.Windows.Forms.ToolStripSeparator();
            this.pnlCondition = new System.Windows.Forms.Panel();
            this.pnlQueryBox = new System.Windows.Forms.Panel();
            this.btnQuery = new System.Windows.Forms.Button();
            this.lblConditionTitle = new System.Windows.Forms.Label();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.tsbToolBar.SuspendLayout();
            this.pnlCondition.SuspendLayout();
            this.pnlQueryBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // dwcViewer
            // 
            this.dwcViewer.DataWindowObject = "";
            this.dwcViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dwcViewer.LibraryList = "";
            this.dwcViewer.Location = new System.Drawing.Point(240, 39);
            this.dwcViewer.Name = "dwcViewer";
            this.dwcViewer.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Both;
            this.dwcViewer.Size = new System.Drawing.Size(770, 685);
            this.dwcViewer.TabIndex = 8;
            this.dwcViewer.Text = "dataWindowControl1";
            this.dwcViewer.DoubleClick += new System.EventHandler(this.dwcViewer_DoubleClick);
            // 
            // pnlFooter
            // 
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(240, 724);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(770, 0);
            this.pnlFooter.TabIndex = 9;
            // 
            // tsbToolBar
            // 
            this.tsbToolBar.AutoSize = false;
            this.tsbToolBar.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tsbToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlslEmpty,
            this.tlssClose,
            this.tlsbClose,
            this.tlssExport,
            this.tlsbExport,
            this.tlssPrint,
            this.tlsbPrint,
            this.tlssPreview,
            this.tlsbPreview,
            this.tlssBegin});
            this.tsbToolBar.Location = new System.Drawing.Point(240, 0);
            this.tsbToolBar.Name = "tsbToolBar";
            this.tsbToolBar.Size = new System.Drawing.Size(770, 39);
            this.tsbToolBar.TabIndex = 7;
            this.tsbToolBar.Text = "toolStrip1";
            this.tsbToolBar.SizeChanged += new System.EventHandler(this.tsbToolBar_SizeChanged);
            // 
            // tlslEmpty
            // 
            this.tlslEmpty.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tlslEmpty.AutoSize = false;
            this.tlslEmpty.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.tlslEmpty.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlslEmpty.Name = "tlslEmpty";
            this.tlslEmpty.Size = new System.Drawing.Size(23, 47);
            this.tlslEmpty.Text = "toolStripButton4";
            // 
            // tlssClose
            // 
            this.tlssClose.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tlssClose.Name = "tlssClose";
            this.tlssClose.Size = new System.Drawing.Size(6, 39);
            // 
            // tlsbClose
            // 
            this.tlsbClose.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tlsbClose.AutoSize = false;
            this.tlsbClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsbClose.Name = "tlsbClose";
            this.tlsbClose.Size = new System.Drawing.Size(80, 47);
            this.tlsbClose.Text = "关闭(&C)";
            this.tlsbClose.Click += new System.EventHandler(this.tlsbClose_Click);
            // 
            // tlssExport
            // 
            this.tlssExport.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tlssExport.Name = "tlssExport";
            this.tlssExport.Size = new System.Drawing.Size(6, 39);
            // 
            // tlsbExport
            // 
            this.tlsbExport.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tlsbExport.AutoSize = false;
            this.tlsbExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsbExport.Name = "tlsbExport";
            this.tlsbExport.Size = new System.Drawing.Size(80, 47);
            this.tlsbExport.Text = "导出(&E)";
            this.tlsbExport.Click += new System.EventHandler(this.tlsbExport_Click);
            // 
            // tlssPrint
            // 
            this.tlssPrint.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tlssPrint.Name = "tlssPrint";
            this.tlssPrint.Size = new System.Drawing.Size(6, 39);
            // 
            // tlsbPrint
            // 
            this.tlsbPrint.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tlsbPrint.AutoSize = false;
            this.tlsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsbPrint.Name = "tlsbPrint";
            this.tlsbPrint.Size = new System.Drawing.Size(80, 47);
            this.tlsbPrint.Text = "打印(&P)";
            this.tlsbPrint.Click += new System.EventHandler(this.tlsbPrint_Click);
            // 
            // tlssPreview
            // 
            this.tlssPreview.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tlssPreview.Name = "tlssPreview";
            this.tlssPreview.Size = new System.Drawing.Size(6, 39);
            // 
            // tlsbPreview
            // 
            this.tlsbPreview.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tlsbPreview.AutoSize = false;
            this.tlsbPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsbPreview.Name = "tlsbPreview";
            this.tlsbPreview.Size = new System.Drawing.Size(80, 47);
            this.tlsbPreview.Text = "预览(&V)";
            this.tlsbPreview.Click += new System.EventHandler(this.tlsbPreview_Click);
            // 
            // tlssBegin
            // 
            this.tlssBegin.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tlssBegin.Name = "tlssBegin";
            this.tlssBegin.Size = new System.Drawing.Size(6, 39);
            // 
            // pnlCondition
            // 
            this.pnlCondition.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(225)))), ((int)(((byte)(252)))));
            this.pnlCondition.Controls.Add(this.pnlQueryBox);
            this.pnlCondition.Controls.Add(this.lblConditionTitle);
            this.pnlCondition.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlCondition.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlCondition.Location = new System.Drawing.Point(0, 0);
            this.pnlCondition.Name = "pnlCondition";
            this.pnlCondition.Size = new System.Drawing.Size(240, 724);
            this.pnlCondition.TabIndex = 10;
            this.pnlCondition.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlCondition_Paint);
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(223)))), ((int)(((byte)(247)))));
            this.pnlQueryBox.Controls.Add(this.btnQuery);
            this.pnlQueryBox.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlQueryBox.ForeColor = System.Drawing.Color.Black;
            this.pnlQueryBox.Location = new System.Drawing.Point(4, 44);
            this.pnlQueryBox.Name = "pnlQueryBox";
            this.pnlQueryBox.Size = new System.Drawing.Size(230, 276);
            this.pnlQueryBox.TabIndex = 0;
            this.pnlQueryBox.LocationChanged += new System.EventHandler(this.pnlQueryBox_LocationChanged);
            this.pnlQueryBox.SizeChanged += new System.EventHandler(this.pnlQueryBox_SizeChanged);
            this.pnlQueryBox.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlQueryBox_Paint);
            // 
            // btnQuery
            // 
            this.btnQuery.ForeColor = System.Drawing.Color.Black;
            this.btnQuery.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnQuery.Location = new System.Drawing.Point(135, 228);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(79, 32);
            this.btnQuery.TabIndex = 2;
            this.btnQuery.Text = "查询(&Q)";
            this.btnQuery.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnQuery.UseVisualStyleBackColor = true;
            // 
            // lblConditionTitle
            // 
            this.lblConditionTitle.AutoSize = true;
            this.lblConditionTitle.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblConditionTitle.ForeColor = System.Drawing.Color.Navy;
            this.lblConditionTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblConditionTitle.Location = new System.Drawing.Point(3, 9);
            this.lblConditionTitle.Name = "lblConditionTitle";
            this.lblConditionTitle.Size = new System.Drawing.Size(87, 19);
            this.lblConditionTitle.TabIndex = 5;
            this.lblConditionTitle.Text = ">>报表查询";
            this.lblConditionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // webBrowser
            // 
            this.webBrowser.Location = new System.Drawing.Point(240, 220);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(770, 501);
            this.webBrowser.TabIndex = 11;
            this.webBrowser.WebBrowserShortcutsEnabled = false;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(240, 39);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(770, 181);
            this.webBrowser1.TabIndex = 12;
            this.webBrowser1.WebBrowserShortcutsEnabled = false;
            // 
            // frmDataWindowReportBaseEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1010, 724);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.webBrowser);
            this.Controls.Add(this.dwcViewer);
            this.Controls.Add(this.tsbToolBar);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlCondition);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmDataWindowReportBaseEx";
            this.Text = "frmDataWindowReportBase";
            this.Load += new System.EventHandler(this.frmDataWindowReportBase_Load);
            this.tsbToolBar.ResumeLayout(false);
            this.tsbToolBar.PerformLayout();
            this.pnlCondition.ResumeLayout(false);
            this.pnlCondition.PerformLayout();
            this.pnlQueryBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Sybase.DataWindow.DataWindowControl dwcViewer;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.ToolStrip tsbToolBar;
        private System.Windows.Forms.ToolStripLabel tlslEmpty;
        private System.Windows.Forms.ToolStripSeparator tlssClose;
        private System.Windows.Forms.ToolStripButton tlsbClose;
        private System.Windows.Forms.ToolStripSeparator tlssExport;
        private System.Windows.Forms.ToolStripButton tlsbExport;
        private System.Windows.Forms.ToolStripSeparator tlssPrint;
        private System.Windows.Forms.ToolStripButton tlsbPrint;
        private System.Windows.Forms.ToolStripSeparator tlssPreview;
        private System.Windows.Forms.ToolStripButton tlsbPreview;
        private System.Windows.Forms.ToolStripSeparator tlssBegin;
        private System.Windows.Forms.Panel pnlCondition;
        private System.Windows.Forms.Label lblConditionTitle;
        public System.Windows.Forms.Panel pnlQueryBox;
        protected System.Windows.Forms.Button btnQuery;
        public System.Windows.Forms.WebBrowser webBrowser;
        public System.Windows.Forms.WebBrowser webBrowser1;
    }
}
