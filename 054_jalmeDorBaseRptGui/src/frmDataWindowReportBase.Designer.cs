namespace jalmeDor.Base.Rpt.Gui
{
    partial class frmDataWindowReportBase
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDataWindowReportBase));
            this.dwcViewer = new Sybase.DataWindow.DataWindowControl();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.pnlCondition = new System.Windows.Forms.Panel();
            this.pnlQueryBox = new System.Windows.Forms.Panel();
            this.btnQuery = new jalmeDor.Base.Control.UCButtonEx();
            this.lblConditionTitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tlsbClose = new jalmeDor.Base.Control.UCButtonEx();
            this.tlsbExport = new jalmeDor.Base.Control.UCButtonEx();
            this.tlsbPrint = new jalmeDor.Base.Control.UCButtonEx();
            this.tlsbPreview = new jalmeDor.Base.Control.UCButtonEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.pnlCondition.SuspendLayout();
            this.pnlQueryBox.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dwcViewer
            // 
            this.dwcViewer.BorderStyle = Sybase.DataWindow.DataWindowBorderStyle.Lowered;
            this.dwcViewer.DataWindowObject = "";
            this.dwcViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dwcViewer.LibraryList = "";
            this.dwcViewer.Location = new System.Drawing.Point(6, 6);
            this.dwcViewer.Name = "dwcViewer";
            this.dwcViewer.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.HorizontalAndVertical;
            this.dwcViewer.Size = new System.Drawing.Size(758, 646);
            this.dwcViewer.TabIndex = 8;
            this.dwcViewer.Text = "dataWindowControl1";
            this.dwcViewer.DoubleClick += new System.EventHandler(this.dwcViewer_DoubleClick);
            // 
            // pnlFooter
            // 
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(240, 703);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(770, 0);
            this.pnlFooter.TabIndex = 9;
            // 
            // pnlCondition
            // 
            this.pnlCondition.BackColor = System.Drawing.Color.White;
            this.pnlCondition.Controls.Add(this.pnlQueryBox);
            this.pnlCondition.Controls.Add(this.lblConditionTitle);
            this.pnlCondition.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlCondition.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlCondition.Location = new System.Drawing.Point(0, 0);
            this.pnlCondition.Name = "pnlCondition";
            this.pnlCondition.Size = new System.Drawing.Size(240, 703);
            this.pnlCondition.TabIndex = 10;
            this.pnlCondition.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlCondition_Paint);
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.BackColor = System.Drawing.Color.White;
            this.pnlQueryBox.Controls.Add(this.btnQuery);
            this.pnlQueryBox.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlQueryBox.ForeColor = System.Drawing.Color.Black;
            this.pnlQueryBox.Location = new System.Drawing.Point(4, 46);
            this.pnlQueryBox.Name = "pnlQueryBox";
            this.pnlQueryBox.Size = new System.Drawing.Size(230, 645);
            this.pnlQueryBox.TabIndex = 0;
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnQuery.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Nomal;
            this.btnQuery.ConerRadius = 5;
            this.btnQuery.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuery.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnQuery.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.btnQuery.Image = ((System.Drawing.Image)(resources.GetObject("btnQuery.Image")));
            this.btnQuery.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnQuery.ImageNameDefalut = "查询_蓝色";
            this.btnQuery.ImageNameMouseMove = "查询_白色";
            this.btnQuery.IsRadius = true;
            this.btnQuery.IsShowRect = true;
            this.btnQuery.Location = new System.Drawing.Point(96, 385);
            this.btnQuery.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnQuery.RectWidth = 1;
            this.btnQuery.Size = new System.Drawing.Size(104, 34);
            this.btnQuery.TabIndex = 2;
            this.btnQuery.Text = "查询(&Q)";
            this.btnQuery.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnQuery.UseVisualStyleBackColor = false;
            // 
            // lblConditionTitle
            // 
            this.lblConditionTitle.AutoSize = true;
            this.lblConditionTitle.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblConditionTitle.ForeColor = System.Drawing.Color.Navy;
            this.lblConditionTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblConditionTitle.Location = new System.Drawing.Point(3, 13);
            this.lblConditionTitle.Name = "lblConditionTitle";
            this.lblConditionTitle.Size = new System.Drawing.Size(87, 19);
            this.lblConditionTitle.TabIndex = 5;
            this.lblConditionTitle.Text = ">>报表查询";
            this.lblConditionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(320, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(2, 30);
            this.label1.TabIndex = 3;
            // 
            // tlsbClose
            // 
            this.tlsbClose.AutoSize = true;
            this.tlsbClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tlsbClose.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Menu;
            this.tlsbClose.ConerRadius = 5;
            this.tlsbClose.FlatAppearance.BorderSize = 0;
            this.tlsbClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.tlsbClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.tlsbClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tlsbClose.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.tlsbClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tlsbClose.Image = ((System.Drawing.Image)(resources.GetObject("tlsbClose.Image")));
            this.tlsbClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tlsbClose.ImageNameDefalut = "关闭";
            this.tlsbClose.ImageNameMouseMove = "关闭";
            this.tlsbClose.IsRadius = true;
            this.tlsbClose.IsShowRect = false;
            this.tlsbClose.Location = new System.Drawing.Point(330, 6);
            this.tlsbClose.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.tlsbClose.Name = "tlsbClose";
            this.tlsbClose.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tlsbClose.RectWidth = 1;
            this.tlsbClose.Size = new System.Drawing.Size(93, 32);
            this.tlsbClose.TabIndex = 4;
            this.tlsbClose.Text = "关闭(&C)";
            this.tlsbClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tlsbClose.UseVisualStyleBackColor = false;
            this.tlsbClose.Click += new System.EventHandler(this.tlsbClose_Click);
            // 
            // tlsbExport
            // 
            this.tlsbExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tlsbExport.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Menu;
            this.tlsbExport.ConerRadius = 5;
            this.tlsbExport.FlatAppearance.BorderSize = 0;
            this.tlsbExport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.tlsbExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.tlsbExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tlsbExport.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.tlsbExport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tlsbExport.Image = ((System.Drawing.Image)(resources.GetObject("tlsbExport.Image")));
            this.tlsbExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tlsbExport.ImageNameDefalut = "导出";
            this.tlsbExport.ImageNameMouseMove = "导出";
            this.tlsbExport.IsRadius = true;
            this.tlsbExport.IsShowRect = false;
            this.tlsbExport.Location = new System.Drawing.Point(212, 6);
            this.tlsbExport.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.tlsbExport.Name = "tlsbExport";
            this.tlsbExport.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tlsbExport.RectWidth = 1;
            this.tlsbExport.Size = new System.Drawing.Size(93, 32);
            this.tlsbExport.TabIndex = 2;
            this.tlsbExport.Text = "导出(&E)";
            this.tlsbExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tlsbExport.UseVisualStyleBackColor = false;
            this.tlsbExport.Click += new System.EventHandler(this.tlsbExport_Click);
            // 
            // tlsbPrint
            // 
            this.tlsbPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tlsbPrint.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Menu;
            this.tlsbPrint.ConerRadius = 5;
            this.tlsbPrint.FlatAppearance.BorderSize = 0;
            this.tlsbPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.tlsbPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.tlsbPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tlsbPrint.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.tlsbPrint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tlsbPrint.Image = ((System.Drawing.Image)(resources.GetObject("tlsbPrint.Image")));
            this.tlsbPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tlsbPrint.ImageNameDefalut = "打印";
            this.tlsbPrint.ImageNameMouseMove = "打印";
            this.tlsbPrint.IsRadius = true;
            this.tlsbPrint.IsShowRect = false;
            this.tlsbPrint.Location = new System.Drawing.Point(108, 6);
            this.tlsbPrint.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.tlsbPrint.Name = "tlsbPrint";
            this.tlsbPrint.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tlsbPrint.RectWidth = 1;
            this.tlsbPrint.Size = new System.Drawing.Size(93, 32);
            this.tlsbPrint.TabIndex = 1;
            this.tlsbPrint.Text = "打印(&P)";
            this.tlsbPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tlsbPrint.UseVisualStyleBackColor = false;
            this.tlsbPrint.Click += new System.EventHandler(this.tlsbPrint_Click);
            // 
            // tlsbPreview
            // 
            this.tlsbPreview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tlsbPreview.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Menu;
            this.tlsbPreview.ConerRadius = 5;
            this.tlsbPreview.FlatAppearance.BorderSize = 0;
            this.tlsbPreview.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.tlsbPreview.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.tlsbPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tlsbPreview.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.tlsbPreview.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tlsbPreview.Image = ((System.Drawing.Image)(resources.GetObject("tlsbPreview.Image")));
            this.tlsbPreview.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tlsbPreview.ImageNameDefalut = "预览";
            this.tlsbPreview.ImageNameMouseMove = "预览";
            this.tlsbPreview.IsRadius = true;
            this.tlsbPreview.IsShowRect = false;
            this.tlsbPreview.Location = new System.Drawing.Point(6, 6);
            this.tlsbPreview.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.tlsbPreview.Name = "tlsbPreview";
            this.tlsbPreview.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tlsbPreview.RectWidth = 1;
            this.tlsbPreview.Size = new System.Drawing.Size(93, 32);
            this.tlsbPreview.TabIndex = 0;
            this.tlsbPreview.Text = "预览(&V)";
            this.tlsbPreview.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tlsbPreview.UseVisualStyleBackColor = false;
            this.tlsbPreview.Click += new System.EventHandler(this.tlsbPreview_Click);
            this.tlsbPreview.MouseEnter += new System.EventHandler(this.tlsbPreview_MouseEnter);
            this.tlsbPreview.MouseLeave += new System.EventHandler(this.tlsbPreview_MouseLeave);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.tlsbExport);
            this.panel1.Controls.Add(this.tlsbClose);
            this.panel1.Controls.Add(this.tlsbPreview);
            this.panel1.Controls.Add(this.tlsbPrint);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(240, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(770, 45);
            this.panel1.TabIndex = 12;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.webBrowser);
            this.panel2.Controls.Add(this.dwcViewer);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(240, 45);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(6);
            this.panel2.Size = new System.Drawing.Size(770, 658);
            this.panel2.TabIndex = 13;
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(6, 6);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(758, 646);
            this.webBrowser.TabIndex = 12;
            this.webBrowser.Visible = false;
            this.webBrowser.WebBrowserShortcutsEnabled = false;
            // 
            // frmDataWindowReportBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ClientSize = new System.Drawing.Size(1010, 703);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlCondition);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmDataWindowReportBase";
            this.Text = "frmDataWindowReportBase";
            this.Load += new System.EventHandler(this.frmDataWindowReportBase_Load);
            this.pnlCondition.ResumeLayout(false);
            this.pnlCondition.PerformLayout();
            this.pnlQueryBox.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


        private Sybase.DataWindow.DataWindowControl dwcViewer;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Panel pnlCondition;
        private System.Windows.Forms.Label lblConditionTitle;
        public System.Windows.Forms.Panel pnlQueryBox;
        protected jalmeDor.Base.Control.UCButtonEx btnQuery;
        private jalmeDor.Base.Control.UCButtonEx tlsbPreview;
        private jalmeDor.Base.Control.UCButtonEx tlsbPrint;
        private jalmeDor.Base.Control.UCButtonEx tlsbExport;
        private System.Windows.Forms.Label label1;
        private jalmeDor.Base.Control.UCButtonEx tlsbClose;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        public  System.Windows.Forms.WebBrowser webBrowser;
    }
}
