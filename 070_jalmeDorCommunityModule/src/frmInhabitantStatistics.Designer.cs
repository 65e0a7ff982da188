namespace jalmeDor.CommunityModule
{
    partial class frmInhabitantStatistics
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInhabitantStatistics));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tlsMake = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsSaveImg = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsSaveTable = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsClose = new System.Windows.Forms.ToolStripButton();
            this.tabCtl = new jalmeDor.Base.Control.ctlTabControls();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsSaveImg = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsSaveTable = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPagePopChange = new System.Windows.Forms.TabPage();
            this.m_txtReportUnit = new System.Windows.Forms.TextBox();
            this.m_txtYear = new System.Windows.Forms.TextBox();
            this.m_dwPopChange = new Sybase.DataWindow.DataWindowControl();
            this.tabPageTownBaseInfo = new System.Windows.Forms.TabPage();
            this.m_txtReportUnit2 = new System.Windows.Forms.TextBox();
            this.m_txtYear2 = new System.Windows.Forms.TextBox();
            this.m_dwTownBaseInfo = new Sybase.DataWindow.DataWindowControl();
            this.tabPagePyramid = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_zedGraph = new ZedGraph.ZedGraphControl();
            this.chkShowPyramidT = new System.Windows.Forms.CheckBox();
            this.m_gpbPyramidT = new System.Windows.Forms.GroupBox();
            this.m_dgvPyramid = new System.Windows.Forms.DataGridView();
            this.colAgeRange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPyramidMalePercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPyramidFemalePercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageSicken = new System.Windows.Forms.TabPage();
            this.m_gpbSickenT = new System.Windows.Forms.GroupBox();
            this.m_dgvSicken = new System.Windows.Forms.DataGridView();
            this.colDiseaseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFemale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_gpbSickenG = new System.Windows.Forms.GroupBox();
            this.m_dwSicken = new Sybase.DataWindow.DataWindowControl();
            this.chkShowSickenT = new System.Windows.Forms.CheckBox();
            this.tabPageCareer = new System.Windows.Forms.TabPage();
            this.m_gpbCareerT = new System.Windows.Forms.GroupBox();
            this.m_dgvCareer = new System.Windows.Forms.DataGridView();
            this.colCareerDiseaseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWorker = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWorkerPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFarmer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFarmerPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSoldier = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSoldierPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCadre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCadrePercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTeacher = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTeacherPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrther = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrtherPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_gpbCareerG = new System.Windows.Forms.GroupBox();
            this.m_dwCareer = new Sybase.DataWindow.DataWindowControl();
            this.chkShowCareerT = new System.Windows.Forms.CheckBox();
            this.tabPageDieProve = new System.Windows.Forms.TabPage();
            this.m_gpbDieProveT = new System.Windows.Forms.GroupBox();
            this.m_dgvDieProve = new System.Windows.Forms.DataGridView();
            this.colDieReason = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCountPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMalePercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFemalePercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_gpbDieProveG = new System.Windows.Forms.GroupBox();
            this.m_dwDieProve = new Sybase.DataWindow.DataWindowControl();
            this.chkShowDieProveT = new System.Windows.Forms.CheckBox();
            this.tabPageDieReason = new System.Windows.Forms.TabPage();
            this.m_gpbDieReasonT = new System.Windows.Forms.GroupBox();
            this.m_dgvDieReason = new System.Windows.Forms.DataGridView();
            this.colPercentDieReason = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDiePercentFormer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDiePercentLast = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_gpbDieReasonG = new System.Windows.Forms.GroupBox();
            this.m_dwDieReason = new Sybase.DataWindow.DataWindowControl();
            this.chkShowDieReasonT = new System.Windows.Forms.CheckBox();
            this.toolStrip1.SuspendLayout();
            this.tabCtl.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tabPagePopChange.SuspendLayout();
            this.tabPageTownBaseInfo.SuspendLayout();
            this.tabPagePyramid.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.m_gpbPyramidT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvPyramid)).BeginInit();
            this.tabPageSicken.SuspendLayout();
            this.m_gpbSickenT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvSicken)).BeginInit();
            this.m_gpbSickenG.SuspendLayout();
            this.tabPageCareer.SuspendLayout();
            this.m_gpbCareerT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCareer)).BeginInit();
            this.m_gpbCareerG.SuspendLayout();
            this.tabPageDieProve.SuspendLayout();
            this.m_gpbDieProveT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvDieProve)).BeginInit();
            this.m_gpbDieProveG.SuspendLayout();
            this.tabPageDieReason.SuspendLayout();
            this.m_gpbDieReasonT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvDieReason)).BeginInit();
            this.m_gpbDieReasonG.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlsMake,
            this.toolStripSeparator2,
            this.tlsSaveImg,
            this.toolStripSeparator4,
            this.tlsSaveTable,
            this.toolStripSeparator3,
            this.tlsPrint,
            this.toolStripSeparator1,
            this.tlsClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1175, 34);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tlsMake
            // 
            this.tlsMake.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsMake.Name = "tlsMake";
            this.tlsMake.Size = new System.Drawing.Size(41, 31);
            this.tlsMake.Text = "统计";
            this.tlsMake.Visible = false;
            this.tlsMake.Click += new System.EventHandler(this.tlsMake_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 34);
            this.toolStripSeparator2.Visible = false;
            // 
            // tlsSaveImg
            // 
            this.tlsSaveImg.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsSaveImg.Name = "tlsSaveImg";
            this.tlsSaveImg.Size = new System.Drawing.Size(41, 31);
            this.tlsSaveImg.Text = "保存";
            this.tlsSaveImg.Click += new System.EventHandler(this.tlsSaveImg_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 34);
            // 
            // tlsSaveTable
            // 
            this.tlsSaveTable.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsSaveTable.Name = "tlsSaveTable";
            this.tlsSaveTable.Size = new System.Drawing.Size(75, 31);
            this.tlsSaveTable.Text = "生成Excel";
            this.tlsSaveTable.Click += new System.EventHandler(this.tlsSaveTable_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 34);
            // 
            // tlsPrint
            // 
            this.tlsPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsPrint.Name = "tlsPrint";
            this.tlsPrint.Size = new System.Drawing.Size(41, 31);
            this.tlsPrint.Text = "打印";
            this.tlsPrint.Click += new System.EventHandler(this.tlsPrint_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 34);
            // 
            // tlsClose
            // 
            this.tlsClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsClose.Name = "tlsClose";
            this.tlsClose.Size = new System.Drawing.Size(41, 31);
            this.tlsClose.Text = "关闭";
            this.tlsClose.Click += new System.EventHandler(this.tlsClose_Click);
            // 
            // tabCtl
            // 
            this.tabCtl.BackBolor = System.Drawing.Color.White;
            this.tabCtl.ContextMenuStrip = this.contextMenuStrip1;
            this.tabCtl.Controls.Add(this.tabPagePopChange);
            this.tabCtl.Controls.Add(this.tabPageTownBaseInfo);
            this.tabCtl.Controls.Add(this.tabPagePyramid);
            this.tabCtl.Controls.Add(this.tabPageSicken);
            this.tabCtl.Controls.Add(this.tabPageCareer);
            this.tabCtl.Controls.Add(this.tabPageDieProve);
            this.tabCtl.Controls.Add(this.tabPageDieReason);
            this.tabCtl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabCtl.ItemSize = new System.Drawing.Size(230, 25);
            this.tabCtl.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.tabCtl.Location = new System.Drawing.Point(0, 34);
            this.tabCtl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabCtl.Name = "tabCtl";
            this.tabCtl.SelectedIndex = 0;
            this.tabCtl.SelectItemBackColor = System.Drawing.Color.White;
            this.tabCtl.SelectItemFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(142)))), ((int)(((byte)(53)))));
            this.tabCtl.Size = new System.Drawing.Size(1175, 712);
            this.tabCtl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabCtl.TabIndex = 1;
            this.tabCtl.TabStop = false;
            this.tabCtl.UnSelectItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.tabCtl.UnSelectItemFontColor = System.Drawing.Color.White;
            this.tabCtl.SelectedIndexChanged += new System.EventHandler(this.tabCtl_SelectedIndexChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsSaveImg,
            this.cmsSaveTable,
            this.cmsPrint});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(119, 70);
            // 
            // cmsSaveImg
            // 
            this.cmsSaveImg.Name = "cmsSaveImg";
            this.cmsSaveImg.Size = new System.Drawing.Size(118, 22);
            this.cmsSaveImg.Text = "保存图片";
            this.cmsSaveImg.Click += new System.EventHandler(this.tlsSaveImg_Click);
            // 
            // cmsSaveTable
            // 
            this.cmsSaveTable.Name = "cmsSaveTable";
            this.cmsSaveTable.Size = new System.Drawing.Size(118, 22);
            this.cmsSaveTable.Text = "保存数据";
            this.cmsSaveTable.Click += new System.EventHandler(this.tlsSaveTable_Click);
            // 
            // cmsPrint
            // 
            this.cmsPrint.Name = "cmsPrint";
            this.cmsPrint.Size = new System.Drawing.Size(118, 22);
            this.cmsPrint.Text = "打印";
            this.cmsPrint.Click += new System.EventHandler(this.tlsPrint_Click);
            // 
            // tabPagePopChange
            // 
            this.tabPagePopChange.BackColor = System.Drawing.Color.White;
            this.tabPagePopChange.Controls.Add(this.m_txtReportUnit);
            this.tabPagePopChange.Controls.Add(this.m_txtYear);
            this.tabPagePopChange.Controls.Add(this.m_dwPopChange);
            this.tabPagePopChange.Location = new System.Drawing.Point(4, 29);
            this.tabPagePopChange.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPagePopChange.Name = "tabPagePopChange";
            this.tabPagePopChange.Size = new System.Drawing.Size(1167, 679);
            this.tabPagePopChange.TabIndex = 5;
            this.tabPagePopChange.Text = "人口及其变动情况统计年报表";
            // 
            // m_txtReportUnit
            // 
            this.m_txtReportUnit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtReportUnit.Font = new System.Drawing.Font("宋体", 10F);
            this.m_txtReportUnit.Location = new System.Drawing.Point(134, 143);
            this.m_txtReportUnit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtReportUnit.Name = "m_txtReportUnit";
            this.m_txtReportUnit.Size = new System.Drawing.Size(114, 23);
            this.m_txtReportUnit.TabIndex = 2;
            this.m_txtReportUnit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtReportUnit_KeyDown);
            // 
            // m_txtYear
            // 
            this.m_txtYear.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtYear.Font = new System.Drawing.Font("宋体", 10F);
            this.m_txtYear.Location = new System.Drawing.Point(397, 143);
            this.m_txtYear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtYear.MaxLength = 4;
            this.m_txtYear.Name = "m_txtYear";
            this.m_txtYear.Size = new System.Drawing.Size(114, 23);
            this.m_txtYear.TabIndex = 1;
            this.m_txtYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_txtYear.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtYear_KeyDown);
            this.m_txtYear.Leave += new System.EventHandler(this.m_txtYear_Leave);
            // 
            // m_dwPopChange
            // 
            this.m_dwPopChange.BorderStyle = Sybase.DataWindow.DataWindowBorderStyle.FixedSingle;
            this.m_dwPopChange.DataWindowObject = "";
            this.m_dwPopChange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dwPopChange.LibraryList = "";
            this.m_dwPopChange.Location = new System.Drawing.Point(0, 0);
            this.m_dwPopChange.Name = "m_dwPopChange";
            this.m_dwPopChange.Size = new System.Drawing.Size(1167, 679);
            this.m_dwPopChange.TabIndex = 0;
            this.m_dwPopChange.Text = "dataWindowControl1";
            this.m_dwPopChange.DataWindowKeyDown += new Sybase.DataWindow.DataWindowKeyDownEventHandler(this.dwView_DataWindowKeyDown);
            this.m_dwPopChange.ScrollHorizontal += new Sybase.DataWindow.ScrollHorizontalEventHandler(this.m_dwPopChange_ScrollHorizontal);
            // 
            // tabPageTownBaseInfo
            // 
            this.tabPageTownBaseInfo.BackColor = System.Drawing.Color.White;
            this.tabPageTownBaseInfo.Controls.Add(this.m_txtReportUnit2);
            this.tabPageTownBaseInfo.Controls.Add(this.m_txtYear2);
            this.tabPageTownBaseInfo.Controls.Add(this.m_dwTownBaseInfo);
            this.tabPageTownBaseInfo.Location = new System.Drawing.Point(4, 29);
            this.tabPageTownBaseInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageTownBaseInfo.Name = "tabPageTownBaseInfo";
            this.tabPageTownBaseInfo.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageTownBaseInfo.Size = new System.Drawing.Size(1167, 679);
            this.tabPageTownBaseInfo.TabIndex = 6;
            this.tabPageTownBaseInfo.Text = "全镇（村）基本情况";
            // 
            // m_txtReportUnit2
            // 
            this.m_txtReportUnit2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtReportUnit2.Location = new System.Drawing.Point(159, 144);
            this.m_txtReportUnit2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtReportUnit2.Name = "m_txtReportUnit2";
            this.m_txtReportUnit2.Size = new System.Drawing.Size(114, 26);
            this.m_txtReportUnit2.TabIndex = 2;
            this.m_txtReportUnit2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtReportUnit2_KeyDown);
            // 
            // m_txtYear2
            // 
            this.m_txtYear2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtYear2.Location = new System.Drawing.Point(366, 144);
            this.m_txtYear2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtYear2.MaxLength = 4;
            this.m_txtYear2.Name = "m_txtYear2";
            this.m_txtYear2.Size = new System.Drawing.Size(114, 26);
            this.m_txtYear2.TabIndex = 1;
            this.m_txtYear2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_txtYear2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtYear2_KeyDown);
            this.m_txtYear2.Leave += new System.EventHandler(this.m_txtYear2_Leave);
            // 
            // m_dwTownBaseInfo
            // 
            this.m_dwTownBaseInfo.BorderStyle = Sybase.DataWindow.DataWindowBorderStyle.FixedSingle;
            this.m_dwTownBaseInfo.DataWindowObject = "";
            this.m_dwTownBaseInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dwTownBaseInfo.LibraryList = "";
            this.m_dwTownBaseInfo.Location = new System.Drawing.Point(3, 4);
            this.m_dwTownBaseInfo.Name = "m_dwTownBaseInfo";
            this.m_dwTownBaseInfo.Size = new System.Drawing.Size(1161, 671);
            this.m_dwTownBaseInfo.TabIndex = 0;
            this.m_dwTownBaseInfo.Text = "dataWindowControl1";
            this.m_dwTownBaseInfo.DataWindowKeyDown += new Sybase.DataWindow.DataWindowKeyDownEventHandler(this.dwView_DataWindowKeyDown);
            this.m_dwTownBaseInfo.ScrollHorizontal += new Sybase.DataWindow.ScrollHorizontalEventHandler(this.m_dwTownBaseInfo_ScrollHorizontal);
            // 
            // tabPagePyramid
            // 
            this.tabPagePyramid.BackColor = System.Drawing.Color.White;
            this.tabPagePyramid.Controls.Add(this.groupBox1);
            this.tabPagePyramid.Controls.Add(this.m_gpbPyramidT);
            this.tabPagePyramid.Location = new System.Drawing.Point(4, 29);
            this.tabPagePyramid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPagePyramid.Name = "tabPagePyramid";
            this.tabPagePyramid.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPagePyramid.Size = new System.Drawing.Size(1167, 679);
            this.tabPagePyramid.TabIndex = 0;
            this.tabPagePyramid.Text = " 社区人口金字塔 ";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.m_zedGraph);
            this.groupBox1.Controls.Add(this.chkShowPyramidT);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 4);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(898, 671);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "人口金字塔      ";
            // 
            // m_zedGraph
            // 
            this.m_zedGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_zedGraph.IsAutoScrollRange = false;
            this.m_zedGraph.IsEnableHPan = true;
            this.m_zedGraph.IsEnableHZoom = false;
            this.m_zedGraph.IsEnableVPan = true;
            this.m_zedGraph.IsEnableVZoom = false;
            this.m_zedGraph.IsPrintFillPage = true;
            this.m_zedGraph.IsPrintKeepAspectRatio = true;
            this.m_zedGraph.IsScrollY2 = false;
            this.m_zedGraph.IsShowContextMenu = false;
            this.m_zedGraph.IsShowCopyMessage = true;
            this.m_zedGraph.IsShowCursorValues = false;
            this.m_zedGraph.IsShowHScrollBar = false;
            this.m_zedGraph.IsShowPointValues = true;
            this.m_zedGraph.IsShowVScrollBar = false;
            this.m_zedGraph.IsZoomOnMouseCenter = false;
            this.m_zedGraph.Location = new System.Drawing.Point(3, 18);
            this.m_zedGraph.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_zedGraph.Name = "m_zedGraph";
            this.m_zedGraph.PanButtons = System.Windows.Forms.MouseButtons.Left;
            this.m_zedGraph.PanButtons2 = System.Windows.Forms.MouseButtons.Middle;
            this.m_zedGraph.PanModifierKeys2 = System.Windows.Forms.Keys.None;
            this.m_zedGraph.PointDateFormat = "g";
            this.m_zedGraph.PointValueFormat = "G";
            this.m_zedGraph.ScrollMaxX = 0;
            this.m_zedGraph.ScrollMaxY = 0;
            this.m_zedGraph.ScrollMaxY2 = 0;
            this.m_zedGraph.ScrollMinX = 0;
            this.m_zedGraph.ScrollMinY = 0;
            this.m_zedGraph.ScrollMinY2 = 0;
            this.m_zedGraph.Size = new System.Drawing.Size(892, 649);
            this.m_zedGraph.TabIndex = 2;
            this.m_zedGraph.ZoomButtons = System.Windows.Forms.MouseButtons.Left;
            this.m_zedGraph.ZoomButtons2 = System.Windows.Forms.MouseButtons.None;
            this.m_zedGraph.ZoomModifierKeys = System.Windows.Forms.Keys.None;
            this.m_zedGraph.ZoomModifierKeys2 = System.Windows.Forms.Keys.None;
            this.m_zedGraph.ZoomStepFraction = 0.1;
            // 
            // chkShowPyramidT
            // 
            this.chkShowPyramidT.AutoSize = true;
            this.chkShowPyramidT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkShowPyramidT.Location = new System.Drawing.Point(109, -3);
            this.chkShowPyramidT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkShowPyramidT.Name = "chkShowPyramidT";
            this.chkShowPyramidT.Size = new System.Drawing.Size(81, 16);
            this.chkShowPyramidT.TabIndex = 1;
            this.chkShowPyramidT.Text = "显示数据表";
            this.chkShowPyramidT.UseVisualStyleBackColor = true;
            this.chkShowPyramidT.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // m_gpbPyramidT
            // 
            this.m_gpbPyramidT.Controls.Add(this.m_dgvPyramid);
            this.m_gpbPyramidT.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_gpbPyramidT.Location = new System.Drawing.Point(901, 4);
            this.m_gpbPyramidT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gpbPyramidT.Name = "m_gpbPyramidT";
            this.m_gpbPyramidT.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gpbPyramidT.Size = new System.Drawing.Size(263, 671);
            this.m_gpbPyramidT.TabIndex = 6;
            this.m_gpbPyramidT.TabStop = false;
            this.m_gpbPyramidT.Text = "数据表";
            this.m_gpbPyramidT.Visible = false;
            // 
            // m_dgvPyramid
            // 
            this.m_dgvPyramid.AllowUserToAddRows = false;
            this.m_dgvPyramid.AllowUserToDeleteRows = false;
            this.m_dgvPyramid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dgvPyramid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dgvPyramid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvPyramid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAgeRange,
            this.colPyramidMalePercent,
            this.colPyramidFemalePercent});
            this.m_dgvPyramid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvPyramid.EnableHeadersVisualStyles = false;
            this.m_dgvPyramid.Location = new System.Drawing.Point(3, 23);
            this.m_dgvPyramid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dgvPyramid.Name = "m_dgvPyramid";
            this.m_dgvPyramid.ReadOnly = true;
            this.m_dgvPyramid.RowHeadersWidth = 22;
            this.m_dgvPyramid.RowTemplate.Height = 23;
            this.m_dgvPyramid.Size = new System.Drawing.Size(257, 644);
            this.m_dgvPyramid.TabIndex = 0;
            this.m_dgvPyramid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_RowPostPaint);
            // 
            // colAgeRange
            // 
            this.colAgeRange.DataPropertyName = "agerange";
            this.colAgeRange.HeaderText = "年龄段";
            this.colAgeRange.Name = "colAgeRange";
            this.colAgeRange.ReadOnly = true;
            this.colAgeRange.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAgeRange.Width = 70;
            // 
            // colPyramidMalePercent
            // 
            this.colPyramidMalePercent.DataPropertyName = "malepercent";
            this.colPyramidMalePercent.HeaderText = "男(%)";
            this.colPyramidMalePercent.Name = "colPyramidMalePercent";
            this.colPyramidMalePercent.ReadOnly = true;
            this.colPyramidMalePercent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPyramidMalePercent.Width = 50;
            // 
            // colPyramidFemalePercent
            // 
            this.colPyramidFemalePercent.DataPropertyName = "femalepercent";
            this.colPyramidFemalePercent.HeaderText = "女(%)";
            this.colPyramidFemalePercent.Name = "colPyramidFemalePercent";
            this.colPyramidFemalePercent.ReadOnly = true;
            this.colPyramidFemalePercent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPyramidFemalePercent.Width = 50;
            // 
            // tabPageSicken
            // 
            this.tabPageSicken.BackColor = System.Drawing.Color.White;
            this.tabPageSicken.Controls.Add(this.m_gpbSickenT);
            this.tabPageSicken.Controls.Add(this.m_gpbSickenG);
            this.tabPageSicken.Location = new System.Drawing.Point(4, 29);
            this.tabPageSicken.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageSicken.Name = "tabPageSicken";
            this.tabPageSicken.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageSicken.Size = new System.Drawing.Size(1167, 679);
            this.tabPageSicken.TabIndex = 1;
            this.tabPageSicken.Text = " 社区患病谱 ";
            // 
            // m_gpbSickenT
            // 
            this.m_gpbSickenT.Controls.Add(this.m_dgvSicken);
            this.m_gpbSickenT.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_gpbSickenT.Location = new System.Drawing.Point(774, 4);
            this.m_gpbSickenT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gpbSickenT.Name = "m_gpbSickenT";
            this.m_gpbSickenT.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gpbSickenT.Size = new System.Drawing.Size(390, 671);
            this.m_gpbSickenT.TabIndex = 3;
            this.m_gpbSickenT.TabStop = false;
            this.m_gpbSickenT.Text = "数据表";
            this.m_gpbSickenT.Visible = false;
            // 
            // m_dgvSicken
            // 
            this.m_dgvSicken.AllowUserToAddRows = false;
            this.m_dgvSicken.AllowUserToDeleteRows = false;
            this.m_dgvSicken.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dgvSicken.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dgvSicken.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvSicken.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDiseaseName,
            this.colCount,
            this.colMale,
            this.colFemale});
            this.m_dgvSicken.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvSicken.EnableHeadersVisualStyles = false;
            this.m_dgvSicken.Location = new System.Drawing.Point(3, 23);
            this.m_dgvSicken.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dgvSicken.Name = "m_dgvSicken";
            this.m_dgvSicken.ReadOnly = true;
            this.m_dgvSicken.RowHeadersWidth = 22;
            this.m_dgvSicken.RowTemplate.Height = 23;
            this.m_dgvSicken.Size = new System.Drawing.Size(384, 644);
            this.m_dgvSicken.TabIndex = 2;
            this.m_dgvSicken.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_RowPostPaint);
            // 
            // colDiseaseName
            // 
            this.colDiseaseName.DataPropertyName = "diseasename";
            this.colDiseaseName.HeaderText = "疾病名称";
            this.colDiseaseName.Name = "colDiseaseName";
            this.colDiseaseName.ReadOnly = true;
            this.colDiseaseName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colCount
            // 
            this.colCount.DataPropertyName = "countpercent";
            this.colCount.HeaderText = " 合计     人数 %";
            this.colCount.Name = "colCount";
            this.colCount.ReadOnly = true;
            this.colCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCount.Width = 70;
            // 
            // colMale
            // 
            this.colMale.DataPropertyName = "malepercent";
            this.colMale.HeaderText = " 男      人数%";
            this.colMale.Name = "colMale";
            this.colMale.ReadOnly = true;
            this.colMale.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMale.Width = 70;
            // 
            // colFemale
            // 
            this.colFemale.DataPropertyName = "femalepercent";
            this.colFemale.HeaderText = " 女      人数%";
            this.colFemale.Name = "colFemale";
            this.colFemale.ReadOnly = true;
            this.colFemale.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFemale.Width = 70;
            // 
            // m_gpbSickenG
            // 
            this.m_gpbSickenG.BackColor = System.Drawing.Color.White;
            this.m_gpbSickenG.Controls.Add(this.m_dwSicken);
            this.m_gpbSickenG.Controls.Add(this.chkShowSickenT);
            this.m_gpbSickenG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_gpbSickenG.Location = new System.Drawing.Point(3, 4);
            this.m_gpbSickenG.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gpbSickenG.Name = "m_gpbSickenG";
            this.m_gpbSickenG.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gpbSickenG.Size = new System.Drawing.Size(1161, 671);
            this.m_gpbSickenG.TabIndex = 2;
            this.m_gpbSickenG.TabStop = false;
            this.m_gpbSickenG.Text = "社区患病谱    ";
            // 
            // m_dwSicken
            // 
            this.m_dwSicken.BorderStyle = Sybase.DataWindow.DataWindowBorderStyle.FixedSingle;
            this.m_dwSicken.ContextMenuStrip = this.contextMenuStrip1;
            this.m_dwSicken.DataWindowObject = "";
            this.m_dwSicken.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dwSicken.LibraryList = "";
            this.m_dwSicken.Location = new System.Drawing.Point(3, 18);
            this.m_dwSicken.Name = "m_dwSicken";
            this.m_dwSicken.Size = new System.Drawing.Size(1155, 649);
            this.m_dwSicken.TabIndex = 1;
            this.m_dwSicken.Text = "社区患病谱";
            // 
            // chkShowSickenT
            // 
            this.chkShowSickenT.AutoSize = true;
            this.chkShowSickenT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkShowSickenT.Location = new System.Drawing.Point(109, -3);
            this.chkShowSickenT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkShowSickenT.Name = "chkShowSickenT";
            this.chkShowSickenT.Size = new System.Drawing.Size(81, 16);
            this.chkShowSickenT.TabIndex = 0;
            this.chkShowSickenT.Text = "显示数据表";
            this.chkShowSickenT.UseVisualStyleBackColor = true;
            this.chkShowSickenT.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // tabPageCareer
            // 
            this.tabPageCareer.BackColor = System.Drawing.Color.White;
            this.tabPageCareer.Controls.Add(this.m_gpbCareerT);
            this.tabPageCareer.Controls.Add(this.m_gpbCareerG);
            this.tabPageCareer.Location = new System.Drawing.Point(4, 29);
            this.tabPageCareer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageCareer.Name = "tabPageCareer";
            this.tabPageCareer.Size = new System.Drawing.Size(1167, 679);
            this.tabPageCareer.TabIndex = 2;
            this.tabPageCareer.Text = " 社区主要疾病职业分布表 ";
            // 
            // m_gpbCareerT
            // 
            this.m_gpbCareerT.Controls.Add(this.m_dgvCareer);
            this.m_gpbCareerT.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_gpbCareerT.Location = new System.Drawing.Point(0, 393);
            this.m_gpbCareerT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gpbCareerT.Name = "m_gpbCareerT";
            this.m_gpbCareerT.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gpbCareerT.Size = new System.Drawing.Size(1167, 286);
            this.m_gpbCareerT.TabIndex = 3;
            this.m_gpbCareerT.TabStop = false;
            this.m_gpbCareerT.Text = "数据表";
            this.m_gpbCareerT.Visible = false;
            // 
            // m_dgvCareer
            // 
            this.m_dgvCareer.AllowUserToAddRows = false;
            this.m_dgvCareer.AllowUserToDeleteRows = false;
            this.m_dgvCareer.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dgvCareer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvCareer.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCareerDiseaseName,
            this.colWorker,
            this.colWorkerPercent,
            this.colFarmer,
            this.colFarmerPercent,
            this.colSoldier,
            this.colSoldierPercent,
            this.colCadre,
            this.colCadrePercent,
            this.colTeacher,
            this.colTeacherPercent,
            this.colOrther,
            this.colOrtherPercent});
            this.m_dgvCareer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvCareer.Location = new System.Drawing.Point(3, 23);
            this.m_dgvCareer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dgvCareer.Name = "m_dgvCareer";
            this.m_dgvCareer.ReadOnly = true;
            this.m_dgvCareer.RowHeadersWidth = 22;
            this.m_dgvCareer.RowTemplate.Height = 23;
            this.m_dgvCareer.Size = new System.Drawing.Size(1161, 259);
            this.m_dgvCareer.TabIndex = 2;
            this.m_dgvCareer.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_RowPostPaint);
            // 
            // colCareerDiseaseName
            // 
            this.colCareerDiseaseName.DataPropertyName = "diseasename";
            this.colCareerDiseaseName.HeaderText = "病名";
            this.colCareerDiseaseName.Name = "colCareerDiseaseName";
            this.colCareerDiseaseName.ReadOnly = true;
            this.colCareerDiseaseName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colWorker
            // 
            this.colWorker.DataPropertyName = "worker";
            this.colWorker.HeaderText = " 工人（人）";
            this.colWorker.Name = "colWorker";
            this.colWorker.ReadOnly = true;
            this.colWorker.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colWorker.Width = 60;
            // 
            // colWorkerPercent
            // 
            this.colWorkerPercent.DataPropertyName = "workerpercent";
            this.colWorkerPercent.HeaderText = " 工人（%）";
            this.colWorkerPercent.Name = "colWorkerPercent";
            this.colWorkerPercent.ReadOnly = true;
            this.colWorkerPercent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colWorkerPercent.Width = 60;
            // 
            // colFarmer
            // 
            this.colFarmer.DataPropertyName = "farmer";
            this.colFarmer.HeaderText = " 农民（人）";
            this.colFarmer.Name = "colFarmer";
            this.colFarmer.ReadOnly = true;
            this.colFarmer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFarmer.Width = 60;
            // 
            // colFarmerPercent
            // 
            this.colFarmerPercent.DataPropertyName = "farmerpercent";
            this.colFarmerPercent.HeaderText = " 农民（%）";
            this.colFarmerPercent.Name = "colFarmerPercent";
            this.colFarmerPercent.ReadOnly = true;
            this.colFarmerPercent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFarmerPercent.Width = 60;
            // 
            // colSoldier
            // 
            this.colSoldier.DataPropertyName = "soldier";
            this.colSoldier.HeaderText = " 军人（人）";
            this.colSoldier.Name = "colSoldier";
            this.colSoldier.ReadOnly = true;
            this.colSoldier.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSoldier.Width = 60;
            // 
            // colSoldierPercent
            // 
            this.colSoldierPercent.DataPropertyName = "soldierpercent";
            this.colSoldierPercent.HeaderText = " 军人（%）";
            this.colSoldierPercent.Name = "colSoldierPercent";
            this.colSoldierPercent.ReadOnly = true;
            this.colSoldierPercent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSoldierPercent.Width = 60;
            // 
            // colCadre
            // 
            this.colCadre.DataPropertyName = "cadre";
            this.colCadre.HeaderText = " 干部（人）";
            this.colCadre.Name = "colCadre";
            this.colCadre.ReadOnly = true;
            this.colCadre.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCadre.Width = 60;
            // 
            // colCadrePercent
            // 
            this.colCadrePercent.DataPropertyName = "cadrepercent";
            this.colCadrePercent.HeaderText = " 干部（%）";
            this.colCadrePercent.Name = "colCadrePercent";
            this.colCadrePercent.ReadOnly = true;
            this.colCadrePercent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCadrePercent.Width = 60;
            // 
            // colTeacher
            // 
            this.colTeacher.DataPropertyName = "teacher";
            this.colTeacher.HeaderText = " 教师（人）";
            this.colTeacher.Name = "colTeacher";
            this.colTeacher.ReadOnly = true;
            this.colTeacher.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTeacher.Width = 60;
            // 
            // colTeacherPercent
            // 
            this.colTeacherPercent.DataPropertyName = "teacherpercent";
            this.colTeacherPercent.HeaderText = " 教师（%）";
            this.colTeacherPercent.Name = "colTeacherPercent";
            this.colTeacherPercent.ReadOnly = true;
            this.colTeacherPercent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTeacherPercent.Width = 60;
            // 
            // colOrther
            // 
            this.colOrther.DataPropertyName = "orther";
            this.colOrther.HeaderText = " 其他（人）";
            this.colOrther.Name = "colOrther";
            this.colOrther.ReadOnly = true;
            this.colOrther.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colOrther.Width = 60;
            // 
            // colOrtherPercent
            // 
            this.colOrtherPercent.DataPropertyName = "ortherpercent";
            this.colOrtherPercent.HeaderText = " 其他（%）";
            this.colOrtherPercent.Name = "colOrtherPercent";
            this.colOrtherPercent.ReadOnly = true;
            this.colOrtherPercent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colOrtherPercent.Width = 60;
            // 
            // m_gpbCareerG
            // 
            this.m_gpbCareerG.BackColor = System.Drawing.Color.White;
            this.m_gpbCareerG.Controls.Add(this.m_dwCareer);
            this.m_gpbCareerG.Controls.Add(this.chkShowCareerT);
            this.m_gpbCareerG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_gpbCareerG.Location = new System.Drawing.Point(0, 0);
            this.m_gpbCareerG.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gpbCareerG.Name = "m_gpbCareerG";
            this.m_gpbCareerG.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gpbCareerG.Size = new System.Drawing.Size(1167, 679);
            this.m_gpbCareerG.TabIndex = 2;
            this.m_gpbCareerG.TabStop = false;
            this.m_gpbCareerG.Text = "社区主要疾病职业分布表     ";
            // 
            // m_dwCareer
            // 
            this.m_dwCareer.BorderStyle = Sybase.DataWindow.DataWindowBorderStyle.FixedSingle;
            this.m_dwCareer.ContextMenuStrip = this.contextMenuStrip1;
            this.m_dwCareer.DataWindowObject = "";
            this.m_dwCareer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dwCareer.LibraryList = "";
            this.m_dwCareer.Location = new System.Drawing.Point(3, 18);
            this.m_dwCareer.Name = "m_dwCareer";
            this.m_dwCareer.Size = new System.Drawing.Size(1161, 657);
            this.m_dwCareer.TabIndex = 1;
            this.m_dwCareer.Text = "社区主要疾病职业分布表";
            // 
            // chkShowCareerT
            // 
            this.chkShowCareerT.AutoSize = true;
            this.chkShowCareerT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkShowCareerT.Location = new System.Drawing.Point(205, -3);
            this.chkShowCareerT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkShowCareerT.Name = "chkShowCareerT";
            this.chkShowCareerT.Size = new System.Drawing.Size(81, 16);
            this.chkShowCareerT.TabIndex = 0;
            this.chkShowCareerT.Text = "显示数据表";
            this.chkShowCareerT.UseVisualStyleBackColor = true;
            this.chkShowCareerT.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // tabPageDieProve
            // 
            this.tabPageDieProve.BackColor = System.Drawing.Color.White;
            this.tabPageDieProve.Controls.Add(this.m_gpbDieProveT);
            this.tabPageDieProve.Controls.Add(this.m_gpbDieProveG);
            this.tabPageDieProve.Location = new System.Drawing.Point(4, 29);
            this.tabPageDieProve.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageDieProve.Name = "tabPageDieProve";
            this.tabPageDieProve.Size = new System.Drawing.Size(1167, 679);
            this.tabPageDieProve.TabIndex = 3;
            this.tabPageDieProve.Text = " 死因构成表 ";
            // 
            // m_gpbDieProveT
            // 
            this.m_gpbDieProveT.BackColor = System.Drawing.Color.White;
            this.m_gpbDieProveT.Controls.Add(this.m_dgvDieProve);
            this.m_gpbDieProveT.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_gpbDieProveT.Location = new System.Drawing.Point(674, 0);
            this.m_gpbDieProveT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gpbDieProveT.Name = "m_gpbDieProveT";
            this.m_gpbDieProveT.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gpbDieProveT.Size = new System.Drawing.Size(493, 679);
            this.m_gpbDieProveT.TabIndex = 1;
            this.m_gpbDieProveT.TabStop = false;
            this.m_gpbDieProveT.Text = "数据表";
            this.m_gpbDieProveT.Visible = false;
            // 
            // m_dgvDieProve
            // 
            this.m_dgvDieProve.AllowUserToAddRows = false;
            this.m_dgvDieProve.AllowUserToDeleteRows = false;
            this.m_dgvDieProve.AllowUserToResizeRows = false;
            this.m_dgvDieProve.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dgvDieProve.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dgvDieProve.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvDieProve.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDieReason,
            this.colCountPercent,
            this.colMalePercent,
            this.colFemalePercent});
            this.m_dgvDieProve.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvDieProve.EnableHeadersVisualStyles = false;
            this.m_dgvDieProve.Location = new System.Drawing.Point(3, 23);
            this.m_dgvDieProve.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dgvDieProve.Name = "m_dgvDieProve";
            this.m_dgvDieProve.ReadOnly = true;
            this.m_dgvDieProve.RowHeadersWidth = 22;
            this.m_dgvDieProve.RowTemplate.Height = 23;
            this.m_dgvDieProve.Size = new System.Drawing.Size(487, 652);
            this.m_dgvDieProve.TabIndex = 2;
            this.m_dgvDieProve.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_RowPostPaint);
            // 
            // colDieReason
            // 
            this.colDieReason.DataPropertyName = "diereason";
            this.colDieReason.HeaderText = "死亡原因";
            this.colDieReason.Name = "colDieReason";
            this.colDieReason.ReadOnly = true;
            this.colDieReason.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colCountPercent
            // 
            this.colCountPercent.DataPropertyName = "countpercent";
            this.colCountPercent.HeaderText = "    合计     人数 %";
            this.colCountPercent.Name = "colCountPercent";
            this.colCountPercent.ReadOnly = true;
            this.colCountPercent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colMalePercent
            // 
            this.colMalePercent.DataPropertyName = "malepercent";
            this.colMalePercent.HeaderText = "     男      人数%";
            this.colMalePercent.Name = "colMalePercent";
            this.colMalePercent.ReadOnly = true;
            this.colMalePercent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colFemalePercent
            // 
            this.colFemalePercent.DataPropertyName = "femalepercent";
            this.colFemalePercent.HeaderText = "     女      人数%";
            this.colFemalePercent.Name = "colFemalePercent";
            this.colFemalePercent.ReadOnly = true;
            this.colFemalePercent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_gpbDieProveG
            // 
            this.m_gpbDieProveG.BackColor = System.Drawing.Color.White;
            this.m_gpbDieProveG.Controls.Add(this.m_dwDieProve);
            this.m_gpbDieProveG.Controls.Add(this.chkShowDieProveT);
            this.m_gpbDieProveG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_gpbDieProveG.Location = new System.Drawing.Point(0, 0);
            this.m_gpbDieProveG.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gpbDieProveG.Name = "m_gpbDieProveG";
            this.m_gpbDieProveG.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gpbDieProveG.Size = new System.Drawing.Size(1167, 679);
            this.m_gpbDieProveG.TabIndex = 0;
            this.m_gpbDieProveG.TabStop = false;
            this.m_gpbDieProveG.Text = "死因构成表      ";
            // 
            // m_dwDieProve
            // 
            this.m_dwDieProve.BorderStyle = Sybase.DataWindow.DataWindowBorderStyle.FixedSingle;
            this.m_dwDieProve.ContextMenuStrip = this.contextMenuStrip1;
            this.m_dwDieProve.DataWindowObject = "";
            this.m_dwDieProve.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dwDieProve.LibraryList = "";
            this.m_dwDieProve.Location = new System.Drawing.Point(3, 18);
            this.m_dwDieProve.Name = "m_dwDieProve";
            this.m_dwDieProve.Size = new System.Drawing.Size(1161, 657);
            this.m_dwDieProve.TabIndex = 1;
            this.m_dwDieProve.Text = "死因构成表";
            // 
            // chkShowDieProveT
            // 
            this.chkShowDieProveT.AutoSize = true;
            this.chkShowDieProveT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkShowDieProveT.Location = new System.Drawing.Point(109, -3);
            this.chkShowDieProveT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkShowDieProveT.Name = "chkShowDieProveT";
            this.chkShowDieProveT.Size = new System.Drawing.Size(81, 16);
            this.chkShowDieProveT.TabIndex = 0;
            this.chkShowDieProveT.Text = "显示数据表";
            this.chkShowDieProveT.UseVisualStyleBackColor = true;
            this.chkShowDieProveT.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // tabPageDieReason
            // 
            this.tabPageDieReason.BackColor = System.Drawing.Color.White;
            this.tabPageDieReason.Controls.Add(this.m_gpbDieReasonT);
            this.tabPageDieReason.Controls.Add(this.m_gpbDieReasonG);
            this.tabPageDieReason.Location = new System.Drawing.Point(4, 29);
            this.tabPageDieReason.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageDieReason.Name = "tabPageDieReason";
            this.tabPageDieReason.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageDieReason.Size = new System.Drawing.Size(1167, 679);
            this.tabPageDieReason.TabIndex = 4;
            this.tabPageDieReason.Text = " 死因别死亡率 ";
            // 
            // m_gpbDieReasonT
            // 
            this.m_gpbDieReasonT.Controls.Add(this.m_dgvDieReason);
            this.m_gpbDieReasonT.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_gpbDieReasonT.Location = new System.Drawing.Point(762, 4);
            this.m_gpbDieReasonT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gpbDieReasonT.Name = "m_gpbDieReasonT";
            this.m_gpbDieReasonT.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gpbDieReasonT.Size = new System.Drawing.Size(402, 671);
            this.m_gpbDieReasonT.TabIndex = 1;
            this.m_gpbDieReasonT.TabStop = false;
            this.m_gpbDieReasonT.Text = "数据表";
            this.m_gpbDieReasonT.Visible = false;
            // 
            // m_dgvDieReason
            // 
            this.m_dgvDieReason.AllowUserToAddRows = false;
            this.m_dgvDieReason.AllowUserToDeleteRows = false;
            this.m_dgvDieReason.AllowUserToResizeRows = false;
            this.m_dgvDieReason.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dgvDieReason.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dgvDieReason.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvDieReason.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPercentDieReason,
            this.colDiePercentFormer,
            this.colDiePercentLast});
            this.m_dgvDieReason.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvDieReason.EnableHeadersVisualStyles = false;
            this.m_dgvDieReason.Location = new System.Drawing.Point(3, 23);
            this.m_dgvDieReason.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dgvDieReason.Name = "m_dgvDieReason";
            this.m_dgvDieReason.ReadOnly = true;
            this.m_dgvDieReason.RowHeadersWidth = 22;
            this.m_dgvDieReason.RowTemplate.Height = 23;
            this.m_dgvDieReason.Size = new System.Drawing.Size(396, 644);
            this.m_dgvDieReason.TabIndex = 0;
            this.m_dgvDieReason.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_RowPostPaint);
            // 
            // colPercentDieReason
            // 
            this.colPercentDieReason.DataPropertyName = "diereason";
            this.colPercentDieReason.HeaderText = "死亡原因";
            this.colPercentDieReason.Name = "colPercentDieReason";
            this.colPercentDieReason.ReadOnly = true;
            this.colPercentDieReason.Width = 160;
            // 
            // colDiePercentFormer
            // 
            this.colDiePercentFormer.DataPropertyName = "percentdieformer";
            this.colDiePercentFormer.HeaderText = "2006年";
            this.colDiePercentFormer.Name = "colDiePercentFormer";
            this.colDiePercentFormer.ReadOnly = true;
            this.colDiePercentFormer.Width = 80;
            // 
            // colDiePercentLast
            // 
            this.colDiePercentLast.DataPropertyName = "percentdielast";
            this.colDiePercentLast.HeaderText = "2007年";
            this.colDiePercentLast.Name = "colDiePercentLast";
            this.colDiePercentLast.ReadOnly = true;
            this.colDiePercentLast.Width = 80;
            // 
            // m_gpbDieReasonG
            // 
            this.m_gpbDieReasonG.BackColor = System.Drawing.Color.White;
            this.m_gpbDieReasonG.Controls.Add(this.m_dwDieReason);
            this.m_gpbDieReasonG.Controls.Add(this.chkShowDieReasonT);
            this.m_gpbDieReasonG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_gpbDieReasonG.Location = new System.Drawing.Point(3, 4);
            this.m_gpbDieReasonG.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gpbDieReasonG.Name = "m_gpbDieReasonG";
            this.m_gpbDieReasonG.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gpbDieReasonG.Size = new System.Drawing.Size(1161, 671);
            this.m_gpbDieReasonG.TabIndex = 0;
            this.m_gpbDieReasonG.TabStop = false;
            this.m_gpbDieReasonG.Text = "死因别死亡率     ";
            // 
            // m_dwDieReason
            // 
            this.m_dwDieReason.BorderStyle = Sybase.DataWindow.DataWindowBorderStyle.FixedSingle;
            this.m_dwDieReason.DataWindowObject = "";
            this.m_dwDieReason.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dwDieReason.LibraryList = "";
            this.m_dwDieReason.Location = new System.Drawing.Point(3, 18);
            this.m_dwDieReason.Name = "m_dwDieReason";
            this.m_dwDieReason.Size = new System.Drawing.Size(1155, 649);
            this.m_dwDieReason.TabIndex = 1;
            this.m_dwDieReason.Text = "dataWindowControl1";
            // 
            // chkShowDieReasonT
            // 
            this.chkShowDieReasonT.AutoSize = true;
            this.chkShowDieReasonT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkShowDieReasonT.Location = new System.Drawing.Point(120, -3);
            this.chkShowDieReasonT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkShowDieReasonT.Name = "chkShowDieReasonT";
            this.chkShowDieReasonT.Size = new System.Drawing.Size(81, 16);
            this.chkShowDieReasonT.TabIndex = 0;
            this.chkShowDieReasonT.Text = "显示数据表";
            this.chkShowDieReasonT.UseVisualStyleBackColor = true;
            this.chkShowDieReasonT.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // frmInhabitantStatistics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1175, 746);
            this.Controls.Add(this.tabCtl);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmInhabitantStatistics";
            this.NeedTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "社区居民统计图表";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmInhabitantStatistics_FormClosing);
            this.Shown += new System.EventHandler(this.frmInhabitantStatistics_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabCtl.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabPagePopChange.ResumeLayout(false);
            this.tabPagePopChange.PerformLayout();
            this.tabPageTownBaseInfo.ResumeLayout(false);
            this.tabPageTownBaseInfo.PerformLayout();
            this.tabPagePyramid.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.m_gpbPyramidT.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvPyramid)).EndInit();
            this.tabPageSicken.ResumeLayout(false);
            this.m_gpbSickenT.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvSicken)).EndInit();
            this.m_gpbSickenG.ResumeLayout(false);
            this.m_gpbSickenG.PerformLayout();
            this.tabPageCareer.ResumeLayout(false);
            this.m_gpbCareerT.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCareer)).EndInit();
            this.m_gpbCareerG.ResumeLayout(false);
            this.m_gpbCareerG.PerformLayout();
            this.tabPageDieProve.ResumeLayout(false);
            this.m_gpbDieProveT.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvDieProve)).EndInit();
            this.m_gpbDieProveG.ResumeLayout(false);
            this.m_gpbDieProveG.PerformLayout();
            this.tabPageDieReason.ResumeLayout(false);
            this.m_gpbDieReasonT.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvDieReason)).EndInit();
            this.m_gpbDieReasonG.ResumeLayout(false);
            this.m_gpbDieReasonG.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.TabPage tabPagePyramid;
        private System.Windows.Forms.TabPage tabPageSicken;
        private System.Windows.Forms.TabPage tabPageCareer;
        private System.Windows.Forms.TabPage tabPageDieProve;
        private System.Windows.Forms.ToolStripButton tlsClose;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tlsPrint;
        private System.Windows.Forms.TabPage tabPageDieReason;
        private System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.DataGridView m_dgvPyramid;
        private System.Windows.Forms.ToolStripButton tlsMake;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tlsSaveTable;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        internal System.Windows.Forms.CheckBox chkShowPyramidT;
        internal Base.Control.ctlTabControls tabCtl;
        internal System.Windows.Forms.GroupBox m_gpbPyramidT;
        internal ZedGraph.ZedGraphControl m_zedGraph;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cmsSaveImg;
        private System.Windows.Forms.ToolStripMenuItem cmsSaveTable;
        private System.Windows.Forms.ToolStripMenuItem cmsPrint;
        internal System.Windows.Forms.DataGridView m_dgvSicken;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDiseaseName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMale;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFemale;
        internal System.Windows.Forms.GroupBox m_gpbSickenT;
        internal System.Windows.Forms.CheckBox chkShowSickenT;
        internal Sybase.DataWindow.DataWindowControl m_dwSicken;
        internal System.Windows.Forms.GroupBox m_gpbSickenG;
        internal System.Windows.Forms.GroupBox m_gpbCareerT;
        internal System.Windows.Forms.DataGridView m_dgvCareer;
        internal System.Windows.Forms.GroupBox m_gpbCareerG;
        internal System.Windows.Forms.CheckBox chkShowCareerT;
        internal System.Windows.Forms.GroupBox m_gpbDieProveT;
        internal System.Windows.Forms.DataGridView m_dgvDieProve;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDieReason;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCountPercent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMalePercent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFemalePercent;
        internal System.Windows.Forms.GroupBox m_gpbDieProveG;
        internal System.Windows.Forms.CheckBox chkShowDieProveT;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAgeRange;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPyramidMalePercent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPyramidFemalePercent;
        internal Sybase.DataWindow.DataWindowControl m_dwDieProve;
        internal Sybase.DataWindow.DataWindowControl m_dwCareer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCareerDiseaseName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWorker;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWorkerPercent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFarmer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFarmerPercent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSoldier;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSoldierPercent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCadre;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCadrePercent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTeacher;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTeacherPercent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrther;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrtherPercent;
        private System.Windows.Forms.ToolStripButton tlsSaveImg;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        internal System.Windows.Forms.DataGridView m_dgvDieReason;
        internal Sybase.DataWindow.DataWindowControl m_dwDieReason;
        internal System.Windows.Forms.GroupBox m_gpbDieReasonT;
        internal System.Windows.Forms.GroupBox m_gpbDieReasonG;
        internal System.Windows.Forms.CheckBox chkShowDieReasonT;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPercentDieReason;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDiePercentFormer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDiePercentLast;
        private System.Windows.Forms.TabPage tabPagePopChange;
        internal Sybase.DataWindow.DataWindowControl m_dwPopChange;
        private System.Windows.Forms.TabPage tabPageTownBaseInfo;
        internal System.Windows.Forms.TextBox m_txtReportUnit;
        internal System.Windows.Forms.TextBox m_txtYear;
        internal Sybase.DataWindow.DataWindowControl m_dwTownBaseInfo;
        internal System.Windows.Forms.TextBox m_txtReportUnit2;
        internal System.Windows.Forms.TextBox m_txtYear2;

    }
}
