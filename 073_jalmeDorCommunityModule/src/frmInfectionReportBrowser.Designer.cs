namespace jalmeDor.CommunityModule
{
    partial class frmInfectionReportBrowser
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInfectionReportBrowser));
            this.tlsToolBar = new System.Windows.Forms.ToolStrip();
            this.tslLableReportType = new System.Windows.Forms.ToolStripLabel();
            this.tlsCboReportType = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsStatic = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsClose = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnlZedGraph = new System.Windows.Forms.Panel();
            this.ctlZgcGraph = new ZedGraph.ZedGraphControl();
            this.pnlParams = new System.Windows.Forms.Panel();
            this.gboCondition = new System.Windows.Forms.GroupBox();
            this.pnlCompare = new System.Windows.Forms.Panel();
            this.dtpCompare = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlPictureType = new System.Windows.Forms.Panel();
            this.rdbPieType = new System.Windows.Forms.RadioButton();
            this.rdbBarType = new System.Windows.Forms.RadioButton();
            this.rdbLineType = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlRace = new System.Windows.Forms.Panel();
            this.txtTotalMan = new System.Windows.Forms.TextBox();
            this.chkStaticByMonth = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlTime = new System.Windows.Forms.Panel();
            this.dtpStartDat = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpEndDat = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gboTreeView = new System.Windows.Forms.GroupBox();
            this.cmdClearSelectTN = new System.Windows.Forms.Button();
            this.tvInfection = new System.Windows.Forms.TreeView();
            this.tlsToolBar.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlZedGraph.SuspendLayout();
            this.pnlParams.SuspendLayout();
            this.gboCondition.SuspendLayout();
            this.pnlCompare.SuspendLayout();
            this.pnlPictureType.SuspendLayout();
            this.pnlRace.SuspendLayout();
            this.pnlTime.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gboTreeView.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlsToolBar
            // 
            this.tlsToolBar.AutoSize = false;
            this.tlsToolBar.BackColor = System.Drawing.Color.White;
            this.tlsToolBar.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.tlsToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslLableReportType,
            this.tlsCboReportType,
            this.toolStripLabel1,
            this.toolStripSeparator1,
            this.tlsStatic,
            this.toolStripSeparator2,
            this.tlsSave,
            this.toolStripSeparator3,
            this.tlsClose});
            this.tlsToolBar.Location = new System.Drawing.Point(0, 0);
            this.tlsToolBar.Name = "tlsToolBar";
            this.tlsToolBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tlsToolBar.Size = new System.Drawing.Size(941, 34);
            this.tlsToolBar.TabIndex = 0;
            this.tlsToolBar.Text = "工具条";
            // 
            // tslLableReportType
            // 
            this.tslLableReportType.Name = "tslLableReportType";
            this.tslLableReportType.Size = new System.Drawing.Size(65, 31);
            this.tslLableReportType.Text = "报表类型";
            // 
            // tlsCboReportType
            // 
            this.tlsCboReportType.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.tlsCboReportType.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.tlsCboReportType.Name = "tlsCboReportType";
            this.tlsCboReportType.Size = new System.Drawing.Size(350, 34);
            this.tlsCboReportType.SelectedIndexChanged += new System.EventHandler(this.tlsCboReportType_SelectedIndexChanged);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.AutoSize = false;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(8, 29);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 34);
            // 
            // tlsStatic
            // 
            this.tlsStatic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsStatic.Name = "tlsStatic";
            this.tlsStatic.Size = new System.Drawing.Size(41, 31);
            this.tlsStatic.Text = "统计";
            this.tlsStatic.Click += new System.EventHandler(this.tlsStatic_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 34);
            // 
            // tlsSave
            // 
            this.tlsSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsSave.Name = "tlsSave";
            this.tlsSave.Size = new System.Drawing.Size(41, 31);
            this.tlsSave.Text = "保存";
            this.tlsSave.Click += new System.EventHandler(this.tlsSave_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 34);
            // 
            // tlsClose
            // 
            this.tlsClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsClose.Name = "tlsClose";
            this.tlsClose.Size = new System.Drawing.Size(41, 31);
            this.tlsClose.Text = "关闭";
            this.tlsClose.Click += new System.EventHandler(this.tlsClose_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(941, 502);
            this.panel1.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.pnlZedGraph);
            this.panel3.Controls.Add(this.pnlParams);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(198, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(743, 502);
            this.panel3.TabIndex = 1;
            // 
            // pnlZedGraph
            // 
            this.pnlZedGraph.Controls.Add(this.ctlZgcGraph);
            this.pnlZedGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlZedGraph.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.pnlZedGraph.Location = new System.Drawing.Point(0, 104);
            this.pnlZedGraph.Name = "pnlZedGraph";
            this.pnlZedGraph.Size = new System.Drawing.Size(743, 398);
            this.pnlZedGraph.TabIndex = 1;
            // 
            // ctlZgcGraph
            // 
            this.ctlZgcGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlZgcGraph.IsAutoScrollRange = false;
            this.ctlZgcGraph.IsEnableHPan = false;
            this.ctlZgcGraph.IsEnableHZoom = false;
            this.ctlZgcGraph.IsEnableVPan = false;
            this.ctlZgcGraph.IsEnableVZoom = false;
            this.ctlZgcGraph.IsPrintFillPage = true;
            this.ctlZgcGraph.IsPrintKeepAspectRatio = true;
            this.ctlZgcGraph.IsScrollY2 = false;
            this.ctlZgcGraph.IsShowContextMenu = false;
            this.ctlZgcGraph.IsShowCopyMessage = false;
            this.ctlZgcGraph.IsShowCursorValues = false;
            this.ctlZgcGraph.IsShowHScrollBar = false;
            this.ctlZgcGraph.IsShowPointValues = true;
            this.ctlZgcGraph.IsShowVScrollBar = false;
            this.ctlZgcGraph.IsZoomOnMouseCenter = false;
            this.ctlZgcGraph.Location = new System.Drawing.Point(0, 0);
            this.ctlZgcGraph.Name = "ctlZgcGraph";
            this.ctlZgcGraph.PanButtons = System.Windows.Forms.MouseButtons.None;
            this.ctlZgcGraph.PanButtons2 = System.Windows.Forms.MouseButtons.None;
            this.ctlZgcGraph.PanModifierKeys2 = System.Windows.Forms.Keys.None;
            this.ctlZgcGraph.PointDateFormat = "g";
            this.ctlZgcGraph.PointValueFormat = "G";
            this.ctlZgcGraph.ScrollMaxX = 0;
            this.ctlZgcGraph.ScrollMaxY = 0;
            this.ctlZgcGraph.ScrollMaxY2 = 0;
            this.ctlZgcGraph.ScrollMinX = 0;
            this.ctlZgcGraph.ScrollMinY = 0;
            this.ctlZgcGraph.ScrollMinY2 = 0;
            this.ctlZgcGraph.Size = new System.Drawing.Size(743, 398);
            this.ctlZgcGraph.TabIndex = 0;
            this.ctlZgcGraph.ZoomButtons = System.Windows.Forms.MouseButtons.None;
            this.ctlZgcGraph.ZoomButtons2 = System.Windows.Forms.MouseButtons.None;
            this.ctlZgcGraph.ZoomModifierKeys = System.Windows.Forms.Keys.None;
            this.ctlZgcGraph.ZoomModifierKeys2 = System.Windows.Forms.Keys.None;
            this.ctlZgcGraph.ZoomStepFraction = 0.1D;
            // 
            // pnlParams
            // 
            this.pnlParams.Controls.Add(this.gboCondition);
            this.pnlParams.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlParams.Location = new System.Drawing.Point(0, 0);
            this.pnlParams.Name = "pnlParams";
            this.pnlParams.Size = new System.Drawing.Size(743, 104);
            this.pnlParams.TabIndex = 0;
            // 
            // gboCondition
            // 
            this.gboCondition.BackColor = System.Drawing.Color.White;
            this.gboCondition.Controls.Add(this.pnlCompare);
            this.gboCondition.Controls.Add(this.pnlPictureType);
            this.gboCondition.Controls.Add(this.pnlRace);
            this.gboCondition.Controls.Add(this.pnlTime);
            this.gboCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gboCondition.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.gboCondition.Location = new System.Drawing.Point(0, 0);
            this.gboCondition.Name = "gboCondition";
            this.gboCondition.Size = new System.Drawing.Size(743, 104);
            this.gboCondition.TabIndex = 0;
            this.gboCondition.TabStop = false;
            this.gboCondition.Text = "统计条件";
            // 
            // pnlCompare
            // 
            this.pnlCompare.Controls.Add(this.dtpCompare);
            this.pnlCompare.Controls.Add(this.label5);
            this.pnlCompare.Location = new System.Drawing.Point(413, 59);
            this.pnlCompare.Name = "pnlCompare";
            this.pnlCompare.Size = new System.Drawing.Size(323, 35);
            this.pnlCompare.TabIndex = 5;
            // 
            // dtpCompare
            // 
            this.dtpCompare.CustomFormat = "yyyy年MM月";
            this.dtpCompare.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpCompare.Location = new System.Drawing.Point(84, 4);
            this.dtpCompare.Name = "dtpCompare";
            this.dtpCompare.Size = new System.Drawing.Size(119, 26);
            this.dtpCompare.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 20);
            this.label5.TabIndex = 0;
            this.label5.Text = "统计月份:";
            // 
            // pnlPictureType
            // 
            this.pnlPictureType.Controls.Add(this.rdbPieType);
            this.pnlPictureType.Controls.Add(this.rdbBarType);
            this.pnlPictureType.Controls.Add(this.rdbLineType);
            this.pnlPictureType.Controls.Add(this.label4);
            this.pnlPictureType.Location = new System.Drawing.Point(11, 59);
            this.pnlPictureType.Name = "pnlPictureType";
            this.pnlPictureType.Size = new System.Drawing.Size(399, 35);
            this.pnlPictureType.TabIndex = 4;
            // 
            // rdbPieType
            // 
            this.rdbPieType.AutoSize = true;
            this.rdbPieType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdbPieType.Location = new System.Drawing.Point(300, 6);
            this.rdbPieType.Name = "rdbPieType";
            this.rdbPieType.Size = new System.Drawing.Size(68, 24);
            this.rdbPieType.TabIndex = 1;
            this.rdbPieType.TabStop = true;
            this.rdbPieType.Text = "饼状图";
            this.rdbPieType.UseVisualStyleBackColor = true;
            // 
            // rdbBarType
            // 
            this.rdbBarType.AutoSize = true;
            this.rdbBarType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdbBarType.Location = new System.Drawing.Point(198, 6);
            this.rdbBarType.Name = "rdbBarType";
            this.rdbBarType.Size = new System.Drawing.Size(68, 24);
            this.rdbBarType.TabIndex = 1;
            this.rdbBarType.TabStop = true;
            this.rdbBarType.Text = "柱状图";
            this.rdbBarType.UseVisualStyleBackColor = true;
            // 
            // rdbLineType
            // 
            this.rdbLineType.AutoSize = true;
            this.rdbLineType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdbLineType.Location = new System.Drawing.Point(96, 6);
            this.rdbLineType.Name = "rdbLineType";
            this.rdbLineType.Size = new System.Drawing.Size(68, 24);
            this.rdbLineType.TabIndex = 1;
            this.rdbLineType.TabStop = true;
            this.rdbLineType.Text = "点线图";
            this.rdbLineType.UseVisualStyleBackColor = true;
            this.rdbLineType.CheckedChanged += new System.EventHandler(this.m_mthPictureType_Changed);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 20);
            this.label4.TabIndex = 0;
            this.label4.Text = "统计图类型:";
            // 
            // pnlRace
            // 
            this.pnlRace.Controls.Add(this.txtTotalMan);
            this.pnlRace.Controls.Add(this.chkStaticByMonth);
            this.pnlRace.Controls.Add(this.label3);
            this.pnlRace.Location = new System.Drawing.Point(413, 22);
            this.pnlRace.Name = "pnlRace";
            this.pnlRace.Size = new System.Drawing.Size(323, 35);
            this.pnlRace.TabIndex = 3;
            // 
            // txtTotalMan
            // 
            this.txtTotalMan.Location = new System.Drawing.Point(211, 4);
            this.txtTotalMan.MaxLength = 9;
            this.txtTotalMan.Name = "txtTotalMan";
            this.txtTotalMan.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTotalMan.Size = new System.Drawing.Size(86, 26);
            this.txtTotalMan.TabIndex = 3;
            this.txtTotalMan.Enter += new System.EventHandler(this.txtTotalMan_Enter);
            this.txtTotalMan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTotalMan_KeyPress);
            // 
            // chkStaticByMonth
            // 
            this.chkStaticByMonth.AutoSize = true;
            this.chkStaticByMonth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkStaticByMonth.Location = new System.Drawing.Point(18, 5);
            this.chkStaticByMonth.Name = "chkStaticByMonth";
            this.chkStaticByMonth.Size = new System.Drawing.Size(81, 24);
            this.chkStaticByMonth.TabIndex = 2;
            this.chkStaticByMonth.Text = "按月统计";
            this.chkStaticByMonth.UseVisualStyleBackColor = true;
            this.chkStaticByMonth.CheckedChanged += new System.EventHandler(this.chkStaticByMonth_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(115, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "人口基数(人):";
            // 
            // pnlTime
            // 
            this.pnlTime.Controls.Add(this.dtpStartDat);
            this.pnlTime.Controls.Add(this.label1);
            this.pnlTime.Controls.Add(this.dtpEndDat);
            this.pnlTime.Controls.Add(this.label2);
            this.pnlTime.Location = new System.Drawing.Point(11, 22);
            this.pnlTime.Name = "pnlTime";
            this.pnlTime.Size = new System.Drawing.Size(399, 35);
            this.pnlTime.TabIndex = 2;
            // 
            // dtpStartDat
            // 
            this.dtpStartDat.CustomFormat = "yyyy年MM月dd日";
            this.dtpStartDat.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartDat.Location = new System.Drawing.Point(75, 4);
            this.dtpStartDat.Name = "dtpStartDat";
            this.dtpStartDat.Size = new System.Drawing.Size(119, 26);
            this.dtpStartDat.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "开始时间:";
            // 
            // dtpEndDat
            // 
            this.dtpEndDat.CustomFormat = "yyyy年MM月dd日";
            this.dtpEndDat.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndDat.Location = new System.Drawing.Point(275, 4);
            this.dtpEndDat.Name = "dtpEndDat";
            this.dtpEndDat.Size = new System.Drawing.Size(119, 26);
            this.dtpEndDat.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(204, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "结束时间:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gboTreeView);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(198, 502);
            this.panel2.TabIndex = 0;
            // 
            // gboTreeView
            // 
            this.gboTreeView.BackColor = System.Drawing.Color.White;
            this.gboTreeView.Controls.Add(this.cmdClearSelectTN);
            this.gboTreeView.Controls.Add(this.tvInfection);
            this.gboTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gboTreeView.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.gboTreeView.Location = new System.Drawing.Point(0, 0);
            this.gboTreeView.Name = "gboTreeView";
            this.gboTreeView.Size = new System.Drawing.Size(198, 502);
            this.gboTreeView.TabIndex = 1;
            this.gboTreeView.TabStop = false;
            this.gboTreeView.Text = "选择统计的传染病";
            // 
            // cmdClearSelectTN
            // 
            this.cmdClearSelectTN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdClearSelectTN.BackColor = System.Drawing.Color.White;
            this.cmdClearSelectTN.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.cmdClearSelectTN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdClearSelectTN.Font = new System.Drawing.Font("宋体", 9F);
            this.cmdClearSelectTN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.cmdClearSelectTN.Location = new System.Drawing.Point(137, -1);
            this.cmdClearSelectTN.Name = "cmdClearSelectTN";
            this.cmdClearSelectTN.Size = new System.Drawing.Size(51, 22);
            this.cmdClearSelectTN.TabIndex = 298;
            this.cmdClearSelectTN.Text = "清空";
            this.cmdClearSelectTN.UseVisualStyleBackColor = false;
            this.cmdClearSelectTN.Click += new System.EventHandler(this.cmdClearSelectTN_Click);
            // 
            // tvInfection
            // 
            this.tvInfection.CheckBoxes = true;
            this.tvInfection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvInfection.FullRowSelect = true;
            this.tvInfection.Location = new System.Drawing.Point(3, 22);
            this.tvInfection.Name = "tvInfection";
            this.tvInfection.Size = new System.Drawing.Size(192, 477);
            this.tvInfection.TabIndex = 0;
            // 
            // frmInfectionReportBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(941, 536);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tlsToolBar);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmInfectionReportBrowser";
            this.NeedTitle = true;
            this.Text = "传染病相关统计";
            this.Load += new System.EventHandler(this.frmInfectionReportBrowser_Load);
            this.tlsToolBar.ResumeLayout(false);
            this.tlsToolBar.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.pnlZedGraph.ResumeLayout(false);
            this.pnlParams.ResumeLayout(false);
            this.gboCondition.ResumeLayout(false);
            this.pnlCompare.ResumeLayout(false);
            this.pnlCompare.PerformLayout();
            this.pnlPictureType.ResumeLayout(false);
            this.pnlPictureType.PerformLayout();
            this.pnlRace.ResumeLayout(false);
            this.pnlRace.PerformLayout();
            this.pnlTime.ResumeLayout(false);
            this.pnlTime.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.gboTreeView.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.ToolStrip tlsToolBar;
        private System.Windows.Forms.ToolStripLabel tslLableReportType;
        internal System.Windows.Forms.ToolStripComboBox tlsCboReportType;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tlsStatic;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tlsSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tlsClose;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox gboTreeView;
        internal System.Windows.Forms.TreeView tvInfection;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pnlZedGraph;
        private System.Windows.Forms.Panel pnlParams;
        private System.Windows.Forms.GroupBox gboCondition;
        private System.Windows.Forms.DateTimePicker dtpEndDat;
        private System.Windows.Forms.DateTimePicker dtpStartDat;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        internal ZedGraph.ZedGraphControl ctlZgcGraph;
        private System.Windows.Forms.Panel pnlRace;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnlTime;
        private System.Windows.Forms.Panel pnlPictureType;
        private System.Windows.Forms.RadioButton rdbPieType;
        private System.Windows.Forms.RadioButton rdbBarType;
        private System.Windows.Forms.RadioButton rdbLineType;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.CheckBox chkStaticByMonth;
        private System.Windows.Forms.Panel pnlCompare;
        private System.Windows.Forms.DateTimePicker dtpCompare;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button cmdClearSelectTN;
        private System.Windows.Forms.TextBox txtTotalMan;

    }
}
