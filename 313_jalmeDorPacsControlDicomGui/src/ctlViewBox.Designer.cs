namespace jalmeDor.Pacs.Control.Dicom.Gui
{
    partial class ctlViewBox
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel ctlVbBotton1;
        private jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_lblLine;
        private jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_lblProtractor;
        private jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_lblPolygon;
        private jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_lblEllipse;
        private jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_lblRect;
        private jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_lblArrow;
        private System.Windows.Forms.ToolTip m_tip;
        private jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_cmdClearShapesAll;
        private jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_cmdTable;
        private jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_cmdWinWidthAll;
        private jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_cmdChangeWinWidth;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Panel pnlTitle;
        private Microsoft.Samples.StraightLine straightLine2;
        private jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_lblHide;
        private jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_lblRotateLeft;
        private jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_lblRotateRight;
        private jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_lblMirrorVertical;
        private jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_lblMirrorHorizontal;
        private jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_lblShapeText;
        private jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_cmdHideDicomInfo;
        private jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_cmdCalculator;
        private Microsoft.Samples.StraightLine lineBottom;
        internal System.Windows.Forms.TextBox m_txtTextEdit;
        private jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_lblArrowLine;
        public jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_cmdClearShape;
        private System.Windows.Forms.StatusStrip stsStatus;
        private jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_cmdPrintSet;
        private jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_cmdPrint;
        private System.Windows.Forms.ToolStripStatusLabel tslLabel;
        private System.Windows.Forms.ContextMenuStrip m_TextMenu;
        private System.Windows.Forms.ToolStripMenuItem mnu_Font;
        private jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_cmdDicomFont;
        private jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_cmdWinWidth;
        private jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_cmdPlay;
        public jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_cmdSelectAllImage;
        private jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_cmdMagnifierSetting;
        internal jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_cmdMagnifier;
        public AxVBoxLib.AxVBox axViewBox;
        private System.Windows.Forms.ToolStripMenuItem mnu_FontSize;
        private System.Windows.Forms.ToolStripMenuItem mnu_Sign;
        private jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_lblShapeBurn;
        public jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel ctlSwitchImage;
        private jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_cmdMegre;
        private jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_cmdMegreRemove;
        public jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_cmdSave;
        public jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_cmdOpen;
        public jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_cmdClearImageAll;
        public System.Windows.Forms.SplitContainer m_splitControl;
        private System.Windows.Forms.RadioButton rdoNextPage;
        private System.Windows.Forms.RadioButton rdoZoom;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelgch;
        private System.Windows.Forms.Panel m_pnlPositive;
        private System.Windows.Forms.RadioButton m_rdbPositiveTrue;
        private System.Windows.Forms.RadioButton m_rdbPositiveFalse;
        private jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel m_cmdExport;
        private System.Windows.Forms.RadioButton m_rdbInvalid;
        private ctlVbLabel m_lblHideAnnotationText;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Panel m_pnlRight;
        private System.Windows.Forms.TableLayoutPanel m_tlpTool;
        private Microsoft.Samples.StraightLine straightLine7;
        private Microsoft.Samples.StraightLine straightLine5;
        private Microsoft.Samples.StraightLine straightLine3;
        private Microsoft.Samples.StraightLine straightLine1;
        private Microsoft.Samples.StraightLine straightLine4;
        public ctlVbLabel m_lblSendToReport;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.axViewBox.Dispose();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(jalmeDor.Pacs.Control.Dicom.Gui.ctlViewBox));
            this.m_splitControl = new System.Windows.Forms.SplitContainer();
            this.m_txtTextEdit = new System.Windows.Forms.TextBox();
            this.axViewBox = new AxVBoxLib.AxVBox();
            this.m_cmdChangeWinWidth = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.lineBottom = new Microsoft.Samples.StraightLine();
            this.m_pnlRight = new System.Windows.Forms.Panel();
            this.m_tlpTool = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.straightLine4 = new Microsoft.Samples.StraightLine();
            this.straightLine7 = new Microsoft.Samples.StraightLine();
            this.straightLine5 = new Microsoft.Samples.StraightLine();
            this.straightLine3 = new Microsoft.Samples.StraightLine();
            this.straightLine1 = new Microsoft.Samples.StraightLine();
            this.panelgch = new System.Windows.Forms.Panel();
            this.rdoZoom = new System.Windows.Forms.RadioButton();
            this.rdoNextPage = new System.Windows.Forms.RadioButton();
            this.m_pnlPositive = new System.Windows.Forms.Panel();
            this.m_rdbInvalid = new System.Windows.Forms.RadioButton();
            this.m_rdbPositiveTrue = new System.Windows.Forms.RadioButton();
            this.m_rdbPositiveFalse = new System.Windows.Forms.RadioButton();
            this.m_lblHideAnnotationText = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.m_cmdOpen = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.m_cmdExport = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.m_cmdSave = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.straightLine2 = new Microsoft.Samples.StraightLine();
            this.m_lblArrow = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.m_lblLine = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.m_lblArrowLine = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.m_cmdMagnifierSetting = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.m_lblPolygon = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.m_cmdMagnifier = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.m_lblRect = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.m_lblShapeBurn = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.m_lblEllipse = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.m_lblProtractor = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.m_lblShapeText = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.m_cmdClearShape = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.m_cmdDicomFont = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.m_lblMirrorHorizontal = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.m_lblRotateRight = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.m_lblRotateLeft = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.m_lblMirrorVertical = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.m_cmdCalculator = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.m_cmdClearShapesAll = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.m_cmdWinWidthAll = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.m_cmdClearImageAll = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.m_lblHide = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.m_cmdHideDicomInfo = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.ctlSwitchImage = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.m_cmdSelectAllImage = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.m_cmdTable = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.m_cmdPrintSet = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.m_cmdPrint = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.m_cmdPlay = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.m_cmdWinWidth = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.m_cmdMegre = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.m_cmdMegreRemove = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.m_tip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.stsStatus = new System.Windows.Forms.StatusStrip();
            this.tslLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_TextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnu_Font = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_FontSize = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Sign = new System.Windows.Forms.ToolStripMenuItem();
            this.ctlVbBotton1 = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            this.m_lblSendToReport = new jalmeDor.Pacs.Control.Dicom.Gui.ctlVbLabel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_splitControl)).BeginInit();
            this.m_splitControl.Panel1.SuspendLayout();
            this.m_splitControl.Panel2.SuspendLayout();
            this.m_splitControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axViewBox)).BeginInit();
            this.m_pnlRight.SuspendLayout();
            this.m_tlpTool.SuspendLayout();
            this.panelgch.SuspendLayout();
            this.m_pnlPositive.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.stsStatus.SuspendLayout();
            this.m_TextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_splitControl
            // 
            this.m_splitControl.BackColor = System.Drawing.Color.White;
            this.m_splitControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_splitControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_splitControl.Location = new System.Drawing.Point(0, 0);
            this.m_splitControl.Name = "m_splitControl";
            // 
            // m_splitControl.Panel1
            // 
            this.m_splitControl.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.m_splitControl.Panel1.Controls.Add(this.m_txtTextEdit);
            this.m_splitControl.Panel1.Controls.Add(this.axViewBox);
            this.m_splitControl.Panel1.Controls.Add(this.m_cmdChangeWinWidth);
            this.m_splitControl.Panel1.Controls.Add(this.lineBottom);
            // 
            // m_splitControl.Panel2
            // 
            this.m_splitControl.Panel2.AutoScroll = true;
            this.m_splitControl.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.m_splitControl.Panel2.Controls.Add(this.m_pnlRight);
            this.m_splitControl.Panel2MinSize = 40;
            this.m_splitControl.Size = new System.Drawing.Size(1280, 746);
            this.m_splitControl.SplitterDistance = 1016;
            this.m_splitControl.TabIndex = 0;
            // 
            // m_txtTextEdit
            // 
            this.m_txtTextEdit.BackColor = System.Drawing.Color.White;
            this.m_txtTextEdit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtTextEdit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtTextEdit.ForeColor = System.Drawing.Color.Black;
            this.m_txtTextEdit.Location = new System.Drawing.Point(21, 582);
            this.m_txtTextEdit.Name = "m_txtTextEdit";
            this.m_txtTextEdit.Size = new System.Drawing.Size(85, 19);
            this.m_txtTextEdit.TabIndex = 1;
            this.m_txtTextEdit.Visible = false;
            this.m_txtTextEdit.Enter += new System.EventHandler(this.m_txtTextEdit_Enter);
            this.m_txtTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtTextEdit_KeyDown);
            this.m_txtTextEdit.Leave += new System.EventHandler(this.m_txtTextEdit_Leave);
            // 
            // axViewBox
            // 
            this.axViewBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axViewBox.Enabled = true;
            this.axViewBox.Location = new System.Drawing.Point(0, 0);
            this.axViewBox.Name = "axViewBox";
            this.axViewBox.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axViewBox.OcxState")));
            this.axViewBox.Size = new System.Drawing.Size(1014, 743);
            this.axViewBox.TabIndex = 19;
            this.axViewBox.MouseDownEvent += new AxVBoxLib._DVBoxEvents_MouseDownEventHandler(this.axViewBox_MouseDownEvent);
            this.axViewBox.MouseMoveEvent += new AxVBoxLib._DVBoxEvents_MouseMoveEventHandler(this.axViewBox_MouseMoveEvent);
            this.axViewBox.MouseUpEvent += new AxVBoxLib._DVBoxEvents_MouseUpEventHandler(this.axViewBox_MouseUpEvent);
            this.axViewBox.KeyDownEvent += new AxVBoxLib._DVBoxEvents_KeyDownEventHandler(this.axViewBox_KeyDownEvent);
            this.axViewBox.KeyUpEvent += new AxVBoxLib._DVBoxEvents_KeyUpEventHandler(this.axViewBox_KeyUpEvent);
            this.axViewBox.MouseWheelEvent += new AxVBoxLib._DVBoxEvents_MouseWheelEventHandler(this.axViewBox_MouseWheelEvent);
            this.axViewBox.DblClick += new System.EventHandler(this.axViewBox_DblClick);
            // 
            // m_cmdChangeWinWidth
            // 
            this.m_cmdChangeWinWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdChangeWinWidth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(239)))), ((int)(((byte)(244)))));
            this.m_cmdChangeWinWidth.Desc = "单击右键并拖移,改变窗宽窗位";
            this.m_cmdChangeWinWidth.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdChangeWinWidth.Image")));
            this.m_cmdChangeWinWidth.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_cmdChangeWinWidth.ImageOver")));
            this.m_cmdChangeWinWidth.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_cmdChangeWinWidth.ImageSelected")));
            this.m_cmdChangeWinWidth.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_cmdChangeWinWidth.ImgNormal")));
            this.m_cmdChangeWinWidth.IsDoubleStatus = false;
            this.m_cmdChangeWinWidth.IsSelected = false;
            this.m_cmdChangeWinWidth.IsUpClicked = false;
            this.m_cmdChangeWinWidth.Location = new System.Drawing.Point(627, 439);
            this.m_cmdChangeWinWidth.Name = "m_cmdChangeWinWidth";
            this.m_cmdChangeWinWidth.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.SetWinWidth;
            this.m_cmdChangeWinWidth.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.NONE;
            this.m_cmdChangeWinWidth.Size = new System.Drawing.Size(24, 26);
            this.m_cmdChangeWinWidth.TabIndex = 18;
            this.m_cmdChangeWinWidth.Tip = "改变窗宽窗位";
            this.m_cmdChangeWinWidth.Visible = false;
            // 
            // lineBottom
            // 
            this.lineBottom.BackColor = System.Drawing.Color.Transparent;
            this.lineBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lineBottom.ForeColor = System.Drawing.Color.DarkBlue;
            this.lineBottom.LineType = Microsoft.Samples.StraightLineTypes.Horizontal;
            this.lineBottom.Location = new System.Drawing.Point(0, 743);
            this.lineBottom.Name = "lineBottom";
            this.lineBottom.Size = new System.Drawing.Size(1014, 1);
            this.lineBottom.TabIndex = 44;
            this.lineBottom.Text = "straightLine8";
            // 
            // m_pnlRight
            // 
            this.m_pnlRight.AutoScroll = true;
            this.m_pnlRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.m_pnlRight.Controls.Add(this.m_tlpTool);
            this.m_pnlRight.Controls.Add(this.pnlTitle);
            this.m_pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnlRight.Location = new System.Drawing.Point(0, 0);
            this.m_pnlRight.Name = "m_pnlRight";
            this.m_pnlRight.Size = new System.Drawing.Size(258, 744);
            this.m_pnlRight.TabIndex = 1;
            // 
            // m_tlpTool
            // 
            this.m_tlpTool.ColumnCount = 5;
            this.m_tlpTool.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.m_tlpTool.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.m_tlpTool.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.m_tlpTool.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.m_tlpTool.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.m_tlpTool.Controls.Add(this.label1, 0, 20);
            this.m_tlpTool.Controls.Add(this.straightLine4, 1, 23);
            this.m_tlpTool.Controls.Add(this.straightLine7, 1, 16);
            this.m_tlpTool.Controls.Add(this.straightLine5, 1, 13);
            this.m_tlpTool.Controls.Add(this.straightLine3, 1, 9);
            this.m_tlpTool.Controls.Add(this.straightLine1, 1, 6);
            this.m_tlpTool.Controls.Add(this.panelgch, 1, 21);
            this.m_tlpTool.Controls.Add(this.m_pnlPositive, 1, 14);
            this.m_tlpTool.Controls.Add(this.m_lblHideAnnotationText, 2, 11);
            this.m_tlpTool.Controls.Add(this.m_cmdOpen, 1, 1);
            this.m_tlpTool.Controls.Add(this.m_cmdExport, 2, 10);
            this.m_tlpTool.Controls.Add(this.m_cmdSave, 3, 1);
            this.m_tlpTool.Controls.Add(this.straightLine2, 1, 2);
            this.m_tlpTool.Controls.Add(this.m_lblArrow, 1, 3);
            this.m_tlpTool.Controls.Add(this.m_lblLine, 2, 3);
            this.m_tlpTool.Controls.Add(this.m_lblArrowLine, 3, 3);
            this.m_tlpTool.Controls.Add(this.m_cmdMagnifierSetting, 1, 11);
            this.m_tlpTool.Controls.Add(this.m_lblPolygon, 3, 4);
            this.m_tlpTool.Controls.Add(this.m_cmdMagnifier, 1, 10);
            this.m_tlpTool.Controls.Add(this.m_lblRect, 2, 4);
            this.m_tlpTool.Controls.Add(this.m_lblShapeBurn, 3, 5);
            this.m_tlpTool.Controls.Add(this.m_lblEllipse, 1, 4);
            this.m_tlpTool.Controls.Add(this.m_lblProtractor, 1, 5);
            this.m_tlpTool.Controls.Add(this.m_lblShapeText, 2, 5);
            this.m_tlpTool.Controls.Add(this.m_cmdClearShape, 1, 7);
            this.m_tlpTool.Controls.Add(this.m_cmdDicomFont, 3, 12);
            this.m_tlpTool.Controls.Add(this.m_lblMirrorHorizontal, 2, 7);
            this.m_tlpTool.Controls.Add(this.m_lblRotateRight, 3, 7);
            this.m_tlpTool.Controls.Add(this.m_lblRotateLeft, 3, 8);
            this.m_tlpTool.Controls.Add(this.m_lblMirrorVertical, 2, 8);
            this.m_tlpTool.Controls.Add(this.m_cmdCalculator, 2, 12);
            this.m_tlpTool.Controls.Add(this.m_cmdClearShapesAll, 1, 8);
            this.m_tlpTool.Controls.Add(this.m_cmdWinWidthAll, 1, 19);
            this.m_tlpTool.Controls.Add(this.m_cmdClearImageAll, 3, 10);
            this.m_tlpTool.Controls.Add(this.m_lblHide, 3, 11);
            this.m_tlpTool.Controls.Add(this.m_cmdHideDicomInfo, 2, 19);
            this.m_tlpTool.Controls.Add(this.ctlSwitchImage, 3, 19);
            this.m_tlpTool.Controls.Add(this.m_cmdSelectAllImage, 1, 12);
            this.m_tlpTool.Controls.Add(this.m_cmdTable, 1, 24);
            this.m_tlpTool.Controls.Add(this.m_cmdPrintSet, 2, 24);
            this.m_tlpTool.Controls.Add(this.m_cmdPrint, 3, 24);
            this.m_tlpTool.Controls.Add(this.m_cmdPlay, 1, 25);
            this.m_tlpTool.Controls.Add(this.m_cmdWinWidth, 3, 25);
            this.m_tlpTool.Controls.Add(this.m_cmdMegre, 1, 26);
            this.m_tlpTool.Controls.Add(this.m_cmdMegreRemove, 3, 26);
            this.m_tlpTool.Controls.Add(this.m_lblSendToReport, 2, 1);
            this.m_tlpTool.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_tlpTool.Location = new System.Drawing.Point(0, 14);
            this.m_tlpTool.Name = "m_tlpTool";
            this.m_tlpTool.Padding = new System.Windows.Forms.Padding(1);
            this.m_tlpTool.RowCount = 28;
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tlpTool.Size = new System.Drawing.Size(258, 713);
            this.m_tlpTool.TabIndex = 28;
            // 
            // label1
            // 
            this.m_tlpTool.SetColumnSpan(this.label1, 5);
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(4, 514);
            this.label1.Margin = new System.Windows.Forms.Padding(3);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(3);
            this.label1.Size = new System.Drawing.Size(250, 24);
            this.label1.TabIndex = 70;
            this.label1.Text = "鼠标中间滚轮效果";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Visible = false;
            // 
            // straightLine4
            // 
            this.straightLine4.BackColor = System.Drawing.Color.Transparent;
            this.m_tlpTool.SetColumnSpan(this.straightLine4, 3);
            this.straightLine4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.straightLine4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.straightLine4.LineType = Microsoft.Samples.StraightLineTypes.Horizontal;
            this.straightLine4.Location = new System.Drawing.Point(37, 602);
            this.straightLine4.Margin = new System.Windows.Forms.Padding(1);
            this.straightLine4.Name = "straightLine4";
            this.straightLine4.Size = new System.Drawing.Size(181, 28);
            this.straightLine4.TabIndex = 80;
            this.straightLine4.Text = "straightLine4";
            this.straightLine4.Visible = false;
            // 
            // straightLine7
            // 
            this.straightLine7.BackColor = System.Drawing.Color.Transparent;
            this.m_tlpTool.SetColumnSpan(this.straightLine7, 3);
            this.straightLine7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.straightLine7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.straightLine7.LineType = Microsoft.Samples.StraightLineTypes.Horizontal;
            this.straightLine7.Location = new System.Drawing.Point(37, 392);
            this.straightLine7.Margin = new System.Windows.Forms.Padding(1);
            this.straightLine7.Name = "straightLine7";
            this.straightLine7.Size = new System.Drawing.Size(181, 28);
            this.straightLine7.TabIndex = 79;
            this.straightLine7.Text = "straightLine7";
            // 
            // straightLine5
            // 
            this.straightLine5.BackColor = System.Drawing.Color.Transparent;
            this.m_tlpTool.SetColumnSpan(this.straightLine5, 3);
            this.straightLine5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.straightLine5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.straightLine5.LineType = Microsoft.Samples.StraightLineTypes.Horizontal;
            this.straightLine5.Location = new System.Drawing.Point(37, 320);
            this.straightLine5.Margin = new System.Windows.Forms.Padding(1);
            this.straightLine5.Name = "straightLine5";
            this.straightLine5.Size = new System.Drawing.Size(181, 10);
            this.straightLine5.TabIndex = 78;
            this.straightLine5.Text = "straightLine5";
            // 
            // straightLine3
            // 
            this.straightLine3.BackColor = System.Drawing.Color.Transparent;
            this.m_tlpTool.SetColumnSpan(this.straightLine3, 3);
            this.straightLine3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.straightLine3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.straightLine3.LineType = Microsoft.Samples.StraightLineTypes.Horizontal;
            this.straightLine3.Location = new System.Drawing.Point(37, 218);
            this.straightLine3.Margin = new System.Windows.Forms.Padding(1);
            this.straightLine3.Name = "straightLine3";
            this.straightLine3.Size = new System.Drawing.Size(181, 10);
            this.straightLine3.TabIndex = 77;
            this.straightLine3.Text = "straightLine3";
            // 
            // straightLine1
            // 
            this.straightLine1.BackColor = System.Drawing.Color.Transparent;
            this.m_tlpTool.SetColumnSpan(this.straightLine1, 3);
            this.straightLine1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.straightLine1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.straightLine1.LineType = Microsoft.Samples.StraightLineTypes.Horizontal;
            this.straightLine1.Location = new System.Drawing.Point(37, 146);
            this.straightLine1.Margin = new System.Windows.Forms.Padding(1);
            this.straightLine1.Name = "straightLine1";
            this.straightLine1.Size = new System.Drawing.Size(181, 10);
            this.straightLine1.TabIndex = 76;
            this.straightLine1.Text = "straightLine1";
            // 
            // panelgch
            // 
            this.m_tlpTool.SetColumnSpan(this.panelgch, 3);
            this.panelgch.Controls.Add(this.rdoZoom);
            this.panelgch.Controls.Add(this.rdoNextPage);
            this.panelgch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelgch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.panelgch.Location = new System.Drawing.Point(39, 544);
            this.panelgch.Name = "panelgch";
            this.panelgch.Padding = new System.Windows.Forms.Padding(3);
            this.m_tlpTool.SetRowSpan(this.panelgch, 2);
            this.panelgch.Size = new System.Drawing.Size(177, 54);
            this.panelgch.TabIndex = 71;
            this.panelgch.Visible = false;
            this.panelgch.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // rdoZoom
            // 
            this.rdoZoom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoZoom.AutoSize = true;
            this.rdoZoom.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoZoom.Location = new System.Drawing.Point(10, 5);
            this.rdoZoom.Name = "rdoZoom";
            this.rdoZoom.Size = new System.Drawing.Size(47, 16);
            this.rdoZoom.TabIndex = 68;
            this.rdoZoom.TabStop = true;
            this.rdoZoom.Text = "缩放";
            this.rdoZoom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoZoom.UseVisualStyleBackColor = true;
            this.rdoZoom.CheckedChanged += new System.EventHandler(this.rdoZoom_CheckedChanged);
            // 
            // rdoNextPage
            // 
            this.rdoNextPage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoNextPage.AutoSize = true;
            this.rdoNextPage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoNextPage.Location = new System.Drawing.Point(10, 32);
            this.rdoNextPage.Name = "rdoNextPage";
            this.rdoNextPage.Size = new System.Drawing.Size(47, 16);
            this.rdoNextPage.TabIndex = 69;
            this.rdoNextPage.TabStop = true;
            this.rdoNextPage.Text = "翻页";
            this.rdoNextPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoNextPage.UseVisualStyleBackColor = true;
            this.rdoNextPage.Visible = false;
            this.rdoNextPage.CheckedChanged += new System.EventHandler(this.rdoNextPage_CheckedChanged);
            // 
            // m_pnlPositive
            // 
            this.m_tlpTool.SetColumnSpan(this.m_pnlPositive, 3);
            this.m_pnlPositive.Controls.Add(this.m_rdbInvalid);
            this.m_pnlPositive.Controls.Add(this.m_rdbPositiveTrue);
            this.m_pnlPositive.Controls.Add(this.m_rdbPositiveFalse);
            this.m_pnlPositive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnlPositive.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_pnlPositive.Location = new System.Drawing.Point(39, 334);
            this.m_pnlPositive.Name = "m_pnlPositive";
            this.m_tlpTool.SetRowSpan(this.m_pnlPositive, 2);
            this.m_pnlPositive.Size = new System.Drawing.Size(177, 54);
            this.m_pnlPositive.TabIndex = 73;
            // 
            // m_rdbInvalid
            // 
            this.m_rdbInvalid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_rdbInvalid.AutoSize = true;
            this.m_rdbInvalid.Location = new System.Drawing.Point(62, 36);
            this.m_rdbInvalid.Name = "m_rdbInvalid";
            this.m_rdbInvalid.Size = new System.Drawing.Size(47, 16);
            this.m_rdbInvalid.TabIndex = 71;
            this.m_rdbInvalid.TabStop = true;
            this.m_rdbInvalid.Text = "无效";
            this.m_rdbInvalid.UseVisualStyleBackColor = true;
            this.m_rdbInvalid.CheckedChanged += new System.EventHandler(this.m_rdbInvalid_CheckedChanged);
            // 
            // m_rdbPositiveTrue
            // 
            this.m_rdbPositiveTrue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_rdbPositiveTrue.AutoSize = true;
            this.m_rdbPositiveTrue.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdbPositiveTrue.Location = new System.Drawing.Point(62, 4);
            this.m_rdbPositiveTrue.Name = "m_rdbPositiveTrue";
            this.m_rdbPositiveTrue.Size = new System.Drawing.Size(59, 16);
            this.m_rdbPositiveTrue.TabIndex = 68;
            this.m_rdbPositiveTrue.TabStop = true;
            this.m_rdbPositiveTrue.Text = "真阳性";
            this.m_rdbPositiveTrue.UseVisualStyleBackColor = true;
            this.m_rdbPositiveTrue.CheckedChanged += new System.EventHandler(this.m_rdbPositiveTrue_CheckedChanged);
            // 
            // m_rdbPositiveFalse
            // 
            this.m_rdbPositiveFalse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_rdbPositiveFalse.AutoSize = true;
            this.m_rdbPositiveFalse.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdbPositiveFalse.Location = new System.Drawing.Point(62, 20);
            this.m_rdbPositiveFalse.Name = "m_rdbPositiveFalse";
            this.m_rdbPositiveFalse.Size = new System.Drawing.Size(59, 16);
            this.m_rdbPositiveFalse.TabIndex = 69;
            this.m_rdbPositiveFalse.TabStop = true;
            this.m_rdbPositiveFalse.Text = "假阳性";
            this.m_rdbPositiveFalse.UseVisualStyleBackColor = true;
            this.m_rdbPositiveFalse.CheckedChanged += new System.EventHandler(this.m_rdbPositiveFalse_CheckedChanged);
            // 
            // m_lblHideAnnotationText
            // 
            this.m_lblHideAnnotationText.Desc = "当前操作:隐藏或显示标注的文字信息";
            this.m_lblHideAnnotationText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblHideAnnotationText.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.隐藏文字标注;
            this.m_lblHideAnnotationText.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.隐藏文字标注;
            this.m_lblHideAnnotationText.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.隐藏文字标注;
            this.m_lblHideAnnotationText.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.隐藏文字标注;
            this.m_lblHideAnnotationText.IsDoubleStatus = true;
            this.m_lblHideAnnotationText.IsSelected = false;
            this.m_lblHideAnnotationText.IsUpClicked = false;
            this.m_lblHideAnnotationText.Location = new System.Drawing.Point(99, 261);
            this.m_lblHideAnnotationText.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_lblHideAnnotationText.Name = "m_lblHideAnnotationText";
            this.m_lblHideAnnotationText.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.DisplyAnnotationText;
            this.m_lblHideAnnotationText.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.NONE;
            this.m_lblHideAnnotationText.Size = new System.Drawing.Size(57, 26);
            this.m_lblHideAnnotationText.TabIndex = 75;
            this.m_lblHideAnnotationText.Tip = "隐藏标注文字信息";
            // 
            // m_cmdOpen
            // 
            this.m_cmdOpen.Desc = "打开";
            this.m_cmdOpen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cmdOpen.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.打开;
            this.m_cmdOpen.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.打开;
            this.m_cmdOpen.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.打开;
            this.m_cmdOpen.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.打开;
            this.m_cmdOpen.IsDoubleStatus = false;
            this.m_cmdOpen.IsSelected = false;
            this.m_cmdOpen.IsUpClicked = true;
            this.m_cmdOpen.Location = new System.Drawing.Point(38, 15);
            this.m_cmdOpen.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_cmdOpen.Name = "m_cmdOpen";
            this.m_cmdOpen.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.OpenFile;
            this.m_cmdOpen.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.NONE;
            this.m_cmdOpen.Size = new System.Drawing.Size(57, 26);
            this.m_cmdOpen.TabIndex = 9;
            this.m_cmdOpen.Tip = "打开";
            this.m_cmdOpen.Click += new System.EventHandler(this.m_cmdOpen_Click);
            // 
            // m_cmdExport
            // 
            this.m_cmdExport.Desc = "";
            this.m_cmdExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cmdExport.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.批量导出图片;
            this.m_cmdExport.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.批量导出图片;
            this.m_cmdExport.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.批量导出图片;
            this.m_cmdExport.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.批量导出图片;
            this.m_cmdExport.IsDoubleStatus = false;
            this.m_cmdExport.IsSelected = false;
            this.m_cmdExport.IsUpClicked = true;
            this.m_cmdExport.Location = new System.Drawing.Point(99, 231);
            this.m_cmdExport.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_cmdExport.Name = "m_cmdExport";
            this.m_cmdExport.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.NONE;
            this.m_cmdExport.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.NONE;
            this.m_cmdExport.Size = new System.Drawing.Size(57, 26);
            this.m_cmdExport.TabIndex = 74;
            this.m_cmdExport.Tip = "批量导出图片";
            this.m_cmdExport.Click += new System.EventHandler(this.m_cmdExport_Click);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.Desc = "保存";
            this.m_cmdSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cmdSave.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.保存;
            this.m_cmdSave.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.保存;
            this.m_cmdSave.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.保存;
            this.m_cmdSave.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.保存;
            this.m_cmdSave.IsDoubleStatus = false;
            this.m_cmdSave.IsSelected = false;
            this.m_cmdSave.IsUpClicked = true;
            this.m_cmdSave.Location = new System.Drawing.Point(160, 15);
            this.m_cmdSave.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.Save;
            this.m_cmdSave.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.NONE;
            this.m_cmdSave.Size = new System.Drawing.Size(57, 26);
            this.m_cmdSave.TabIndex = 10;
            this.m_cmdSave.Tip = "保存";
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // straightLine2
            // 
            this.straightLine2.BackColor = System.Drawing.Color.Transparent;
            this.m_tlpTool.SetColumnSpan(this.straightLine2, 3);
            this.straightLine2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.straightLine2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.straightLine2.LineType = Microsoft.Samples.StraightLineTypes.Horizontal;
            this.straightLine2.Location = new System.Drawing.Point(37, 44);
            this.straightLine2.Margin = new System.Windows.Forms.Padding(1);
            this.straightLine2.Name = "straightLine2";
            this.straightLine2.Size = new System.Drawing.Size(181, 10);
            this.straightLine2.TabIndex = 29;
            this.straightLine2.Text = "straightLine2";
            // 
            // m_lblArrow
            // 
            this.m_lblArrow.Desc = "箭头工具";
            this.m_lblArrow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblArrow.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.移动工具;
            this.m_lblArrow.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.移动工具;
            this.m_lblArrow.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.移动工具;
            this.m_lblArrow.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.移动工具;
            this.m_lblArrow.IsDoubleStatus = false;
            this.m_lblArrow.IsSelected = false;
            this.m_lblArrow.IsUpClicked = false;
            this.m_lblArrow.Location = new System.Drawing.Point(38, 57);
            this.m_lblArrow.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_lblArrow.Name = "m_lblArrow";
            this.m_lblArrow.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.NONE;
            this.m_lblArrow.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.NONE;
            this.m_lblArrow.Size = new System.Drawing.Size(57, 26);
            this.m_lblArrow.TabIndex = 7;
            this.m_lblArrow.Tip = "移动工具";
            // 
            // m_lblLine
            // 
            this.m_lblLine.Desc = "直线工具";
            this.m_lblLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblLine.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.直线工具;
            this.m_lblLine.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.直线工具;
            this.m_lblLine.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.直线工具;
            this.m_lblLine.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.直线工具;
            this.m_lblLine.IsDoubleStatus = false;
            this.m_lblLine.IsSelected = false;
            this.m_lblLine.IsUpClicked = false;
            this.m_lblLine.Location = new System.Drawing.Point(99, 57);
            this.m_lblLine.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_lblLine.Name = "m_lblLine";
            this.m_lblLine.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.NONE;
            this.m_lblLine.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.Line;
            this.m_lblLine.Size = new System.Drawing.Size(57, 26);
            this.m_lblLine.TabIndex = 2;
            this.m_lblLine.Tip = "直线工具";
            // 
            // m_lblArrowLine
            // 
            this.m_lblArrowLine.Desc = "直线工具";
            this.m_lblArrowLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblArrowLine.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.直线工具2;
            this.m_lblArrowLine.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.直线工具2;
            this.m_lblArrowLine.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.直线工具2;
            this.m_lblArrowLine.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.直线工具2;
            this.m_lblArrowLine.IsDoubleStatus = false;
            this.m_lblArrowLine.IsSelected = false;
            this.m_lblArrowLine.IsUpClicked = false;
            this.m_lblArrowLine.Location = new System.Drawing.Point(160, 57);
            this.m_lblArrowLine.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_lblArrowLine.Name = "m_lblArrowLine";
            this.m_lblArrowLine.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.NONE;
            this.m_lblArrowLine.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.Arrow;
            this.m_lblArrowLine.Size = new System.Drawing.Size(57, 26);
            this.m_lblArrowLine.TabIndex = 43;
            this.m_lblArrowLine.Tip = "箭头工具";
            // 
            // m_cmdMagnifierSetting
            // 
            this.m_cmdMagnifierSetting.Desc = "放大镜设置";
            this.m_cmdMagnifierSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cmdMagnifierSetting.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.放大镜设置;
            this.m_cmdMagnifierSetting.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.放大镜设置;
            this.m_cmdMagnifierSetting.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.放大镜设置;
            this.m_cmdMagnifierSetting.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.放大镜设置;
            this.m_cmdMagnifierSetting.IsDoubleStatus = false;
            this.m_cmdMagnifierSetting.IsSelected = false;
            this.m_cmdMagnifierSetting.IsUpClicked = true;
            this.m_cmdMagnifierSetting.Location = new System.Drawing.Point(38, 261);
            this.m_cmdMagnifierSetting.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_cmdMagnifierSetting.Name = "m_cmdMagnifierSetting";
            this.m_cmdMagnifierSetting.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.MagnifierSetting;
            this.m_cmdMagnifierSetting.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.NONE;
            this.m_cmdMagnifierSetting.Size = new System.Drawing.Size(57, 26);
            this.m_cmdMagnifierSetting.TabIndex = 59;
            this.m_cmdMagnifierSetting.Tip = "放大镜设置";
            // 
            // m_lblPolygon
            // 
            this.m_lblPolygon.Desc = "任意多边形工具";
            this.m_lblPolygon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblPolygon.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.任意多边形工具;
            this.m_lblPolygon.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.任意多边形工具;
            this.m_lblPolygon.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.任意多边形工具;
            this.m_lblPolygon.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.任意多边形工具;
            this.m_lblPolygon.IsDoubleStatus = false;
            this.m_lblPolygon.IsSelected = false;
            this.m_lblPolygon.IsUpClicked = false;
            this.m_lblPolygon.Location = new System.Drawing.Point(160, 87);
            this.m_lblPolygon.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_lblPolygon.Name = "m_lblPolygon";
            this.m_lblPolygon.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.NONE;
            this.m_lblPolygon.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.Polygon;
            this.m_lblPolygon.Size = new System.Drawing.Size(57, 26);
            this.m_lblPolygon.TabIndex = 5;
            this.m_lblPolygon.Tip = "任意多边形工具";
            // 
            // m_cmdMagnifier
            // 
            this.m_cmdMagnifier.Desc = "放大镜";
            this.m_cmdMagnifier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cmdMagnifier.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.放大镜;
            this.m_cmdMagnifier.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.放大镜;
            this.m_cmdMagnifier.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.放大镜;
            this.m_cmdMagnifier.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.放大镜;
            this.m_cmdMagnifier.IsDoubleStatus = true;
            this.m_cmdMagnifier.IsSelected = false;
            this.m_cmdMagnifier.IsUpClicked = false;
            this.m_cmdMagnifier.Location = new System.Drawing.Point(38, 231);
            this.m_cmdMagnifier.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_cmdMagnifier.Name = "m_cmdMagnifier";
            this.m_cmdMagnifier.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.Magnifier;
            this.m_cmdMagnifier.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.NONE;
            this.m_cmdMagnifier.Size = new System.Drawing.Size(57, 26);
            this.m_cmdMagnifier.TabIndex = 58;
            this.m_cmdMagnifier.Tip = "放大镜";
            // 
            // m_lblRect
            // 
            this.m_lblRect.Desc = "矩形工具";
            this.m_lblRect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblRect.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.矩形工具;
            this.m_lblRect.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.矩形工具;
            this.m_lblRect.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.矩形工具;
            this.m_lblRect.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.矩形工具;
            this.m_lblRect.IsDoubleStatus = false;
            this.m_lblRect.IsSelected = false;
            this.m_lblRect.IsUpClicked = false;
            this.m_lblRect.Location = new System.Drawing.Point(99, 87);
            this.m_lblRect.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_lblRect.Name = "m_lblRect";
            this.m_lblRect.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.NONE;
            this.m_lblRect.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.Rectangle;
            this.m_lblRect.Size = new System.Drawing.Size(57, 26);
            this.m_lblRect.TabIndex = 3;
            this.m_lblRect.Tip = "矩形工具";
            // 
            // m_lblShapeBurn
            // 
            this.m_lblShapeBurn.Desc = "刻入标注";
            this.m_lblShapeBurn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblShapeBurn.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.标注;
            this.m_lblShapeBurn.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.标注;
            this.m_lblShapeBurn.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.标注;
            this.m_lblShapeBurn.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.标注;
            this.m_lblShapeBurn.IsDoubleStatus = false;
            this.m_lblShapeBurn.IsSelected = false;
            this.m_lblShapeBurn.IsUpClicked = false;
            this.m_lblShapeBurn.Location = new System.Drawing.Point(160, 117);
            this.m_lblShapeBurn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_lblShapeBurn.Name = "m_lblShapeBurn";
            this.m_lblShapeBurn.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.NONE;
            this.m_lblShapeBurn.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.ShtPoint;
            this.m_lblShapeBurn.Size = new System.Drawing.Size(57, 26);
            this.m_lblShapeBurn.TabIndex = 63;
            this.m_lblShapeBurn.Tip = "刻入标注";
            // 
            // m_lblEllipse
            // 
            this.m_lblEllipse.Desc = "椭圆工具";
            this.m_lblEllipse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblEllipse.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.椭圆工具;
            this.m_lblEllipse.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.椭圆工具;
            this.m_lblEllipse.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.椭圆工具;
            this.m_lblEllipse.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.椭圆工具;
            this.m_lblEllipse.IsDoubleStatus = false;
            this.m_lblEllipse.IsSelected = false;
            this.m_lblEllipse.IsUpClicked = false;
            this.m_lblEllipse.Location = new System.Drawing.Point(38, 87);
            this.m_lblEllipse.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_lblEllipse.Name = "m_lblEllipse";
            this.m_lblEllipse.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.NONE;
            this.m_lblEllipse.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.Ellipse;
            this.m_lblEllipse.Size = new System.Drawing.Size(57, 26);
            this.m_lblEllipse.TabIndex = 4;
            this.m_lblEllipse.Tip = "椭圆工具";
            // 
            // m_lblProtractor
            // 
            this.m_lblProtractor.Desc = "量角仪工具";
            this.m_lblProtractor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblProtractor.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.量角仪工具;
            this.m_lblProtractor.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.量角仪工具;
            this.m_lblProtractor.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.量角仪工具;
            this.m_lblProtractor.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.量角仪工具;
            this.m_lblProtractor.IsDoubleStatus = false;
            this.m_lblProtractor.IsSelected = false;
            this.m_lblProtractor.IsUpClicked = false;
            this.m_lblProtractor.Location = new System.Drawing.Point(38, 117);
            this.m_lblProtractor.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_lblProtractor.Name = "m_lblProtractor";
            this.m_lblProtractor.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.NONE;
            this.m_lblProtractor.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.Protractor;
            this.m_lblProtractor.Size = new System.Drawing.Size(57, 26);
            this.m_lblProtractor.TabIndex = 6;
            this.m_lblProtractor.Tip = "量角仪工具";
            // 
            // m_lblShapeText
            // 
            this.m_lblShapeText.Desc = "文本工具";
            this.m_lblShapeText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblShapeText.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.文本工具;
            this.m_lblShapeText.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.文本工具;
            this.m_lblShapeText.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.文本工具;
            this.m_lblShapeText.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.文本工具;
            this.m_lblShapeText.IsDoubleStatus = false;
            this.m_lblShapeText.IsSelected = false;
            this.m_lblShapeText.IsUpClicked = false;
            this.m_lblShapeText.Location = new System.Drawing.Point(99, 117);
            this.m_lblShapeText.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_lblShapeText.Name = "m_lblShapeText";
            this.m_lblShapeText.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.NONE;
            this.m_lblShapeText.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.Text;
            this.m_lblShapeText.Size = new System.Drawing.Size(57, 26);
            this.m_lblShapeText.TabIndex = 35;
            this.m_lblShapeText.Tip = "文本工具";
            // 
            // m_cmdClearShape
            // 
            this.m_cmdClearShape.Desc = "单击右键并拖移。";
            this.m_cmdClearShape.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cmdClearShape.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.移出当前标注对象;
            this.m_cmdClearShape.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.移出当前标注对象;
            this.m_cmdClearShape.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.移出当前标注对象;
            this.m_cmdClearShape.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.移出当前标注对象;
            this.m_cmdClearShape.IsDoubleStatus = false;
            this.m_cmdClearShape.IsSelected = false;
            this.m_cmdClearShape.IsUpClicked = true;
            this.m_cmdClearShape.Location = new System.Drawing.Point(38, 159);
            this.m_cmdClearShape.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_cmdClearShape.Name = "m_cmdClearShape";
            this.m_cmdClearShape.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.DeleteShape;
            this.m_cmdClearShape.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.NONE;
            this.m_cmdClearShape.Size = new System.Drawing.Size(57, 26);
            this.m_cmdClearShape.TabIndex = 14;
            this.m_cmdClearShape.Tip = "移除当前标注对象";
            // 
            // m_cmdDicomFont
            // 
            this.m_cmdDicomFont.Desc = "设置Dicom文本字体";
            this.m_cmdDicomFont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cmdDicomFont.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.Dicom字体设置;
            this.m_cmdDicomFont.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.Dicom字体设置;
            this.m_cmdDicomFont.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.Dicom字体设置;
            this.m_cmdDicomFont.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.Dicom字体设置;
            this.m_cmdDicomFont.IsDoubleStatus = false;
            this.m_cmdDicomFont.IsSelected = false;
            this.m_cmdDicomFont.IsUpClicked = true;
            this.m_cmdDicomFont.Location = new System.Drawing.Point(160, 291);
            this.m_cmdDicomFont.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_cmdDicomFont.Name = "m_cmdDicomFont";
            this.m_cmdDicomFont.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.SetDicomTextFont;
            this.m_cmdDicomFont.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.NONE;
            this.m_cmdDicomFont.Size = new System.Drawing.Size(57, 26);
            this.m_cmdDicomFont.TabIndex = 48;
            this.m_cmdDicomFont.Tip = "Dicom字体设置";
            // 
            // m_lblMirrorHorizontal
            // 
            this.m_lblMirrorHorizontal.Desc = "";
            this.m_lblMirrorHorizontal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblMirrorHorizontal.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.水平翻转;
            this.m_lblMirrorHorizontal.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.水平翻转;
            this.m_lblMirrorHorizontal.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.水平翻转;
            this.m_lblMirrorHorizontal.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.水平翻转;
            this.m_lblMirrorHorizontal.IsDoubleStatus = false;
            this.m_lblMirrorHorizontal.IsSelected = false;
            this.m_lblMirrorHorizontal.IsUpClicked = true;
            this.m_lblMirrorHorizontal.Location = new System.Drawing.Point(99, 159);
            this.m_lblMirrorHorizontal.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_lblMirrorHorizontal.Name = "m_lblMirrorHorizontal";
            this.m_lblMirrorHorizontal.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.MirrorHorizontal;
            this.m_lblMirrorHorizontal.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.NONE;
            this.m_lblMirrorHorizontal.Size = new System.Drawing.Size(57, 26);
            this.m_lblMirrorHorizontal.TabIndex = 33;
            this.m_lblMirrorHorizontal.Tip = "左右镜像";
            // 
            // m_lblRotateRight
            // 
            this.m_lblRotateRight.Desc = "";
            this.m_lblRotateRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblRotateRight.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.顺时针旋转90度;
            this.m_lblRotateRight.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.顺时针旋转90度;
            this.m_lblRotateRight.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.顺时针旋转90度;
            this.m_lblRotateRight.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.顺时针旋转90度;
            this.m_lblRotateRight.IsDoubleStatus = false;
            this.m_lblRotateRight.IsSelected = false;
            this.m_lblRotateRight.IsUpClicked = true;
            this.m_lblRotateRight.Location = new System.Drawing.Point(160, 159);
            this.m_lblRotateRight.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_lblRotateRight.Name = "m_lblRotateRight";
            this.m_lblRotateRight.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.RotateRight;
            this.m_lblRotateRight.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.NONE;
            this.m_lblRotateRight.Size = new System.Drawing.Size(57, 26);
            this.m_lblRotateRight.TabIndex = 31;
            this.m_lblRotateRight.Tip = "顺时针旋转90度";
            // 
            // m_lblRotateLeft
            // 
            this.m_lblRotateLeft.Desc = "";
            this.m_lblRotateLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblRotateLeft.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.逆时针旋转90度;
            this.m_lblRotateLeft.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.逆时针旋转90度;
            this.m_lblRotateLeft.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.逆时针旋转90度;
            this.m_lblRotateLeft.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.逆时针旋转90度;
            this.m_lblRotateLeft.IsDoubleStatus = false;
            this.m_lblRotateLeft.IsSelected = false;
            this.m_lblRotateLeft.IsUpClicked = true;
            this.m_lblRotateLeft.Location = new System.Drawing.Point(160, 189);
            this.m_lblRotateLeft.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_lblRotateLeft.Name = "m_lblRotateLeft";
            this.m_lblRotateLeft.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.RotateLeft;
            this.m_lblRotateLeft.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.NONE;
            this.m_lblRotateLeft.Size = new System.Drawing.Size(57, 26);
            this.m_lblRotateLeft.TabIndex = 32;
            this.m_lblRotateLeft.Tip = "逆时针旋转90度";
            // 
            // m_lblMirrorVertical
            // 
            this.m_lblMirrorVertical.Desc = "";
            this.m_lblMirrorVertical.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblMirrorVertical.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.上下翻转;
            this.m_lblMirrorVertical.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.上下翻转;
            this.m_lblMirrorVertical.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.上下翻转;
            this.m_lblMirrorVertical.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.上下翻转;
            this.m_lblMirrorVertical.IsDoubleStatus = false;
            this.m_lblMirrorVertical.IsSelected = false;
            this.m_lblMirrorVertical.IsUpClicked = true;
            this.m_lblMirrorVertical.Location = new System.Drawing.Point(99, 189);
            this.m_lblMirrorVertical.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_lblMirrorVertical.Name = "m_lblMirrorVertical";
            this.m_lblMirrorVertical.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.MirrorVertical;
            this.m_lblMirrorVertical.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.NONE;
            this.m_lblMirrorVertical.Size = new System.Drawing.Size(57, 26);
            this.m_lblMirrorVertical.TabIndex = 34;
            this.m_lblMirrorVertical.Tip = "上下镜像";
            // 
            // m_cmdCalculator
            // 
            this.m_cmdCalculator.Desc = "计算器";
            this.m_cmdCalculator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cmdCalculator.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.计算器;
            this.m_cmdCalculator.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.计算器;
            this.m_cmdCalculator.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.计算器;
            this.m_cmdCalculator.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.计算器;
            this.m_cmdCalculator.IsDoubleStatus = false;
            this.m_cmdCalculator.IsSelected = false;
            this.m_cmdCalculator.IsUpClicked = true;
            this.m_cmdCalculator.Location = new System.Drawing.Point(99, 291);
            this.m_cmdCalculator.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_cmdCalculator.Name = "m_cmdCalculator";
            this.m_cmdCalculator.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.Calculator;
            this.m_cmdCalculator.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.NONE;
            this.m_cmdCalculator.Size = new System.Drawing.Size(57, 26);
            this.m_cmdCalculator.TabIndex = 37;
            this.m_cmdCalculator.Tip = "计算器";
            // 
            // m_cmdClearShapesAll
            // 
            this.m_cmdClearShapesAll.Desc = "单击,移除当前单元的所有标注对象";
            this.m_cmdClearShapesAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cmdClearShapesAll.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.清除所有标注和对象1;
            this.m_cmdClearShapesAll.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.清除所有标注和对象1;
            this.m_cmdClearShapesAll.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.清除所有标注和对象1;
            this.m_cmdClearShapesAll.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.清除所有标注和对象1;
            this.m_cmdClearShapesAll.IsDoubleStatus = false;
            this.m_cmdClearShapesAll.IsSelected = false;
            this.m_cmdClearShapesAll.IsUpClicked = true;
            this.m_cmdClearShapesAll.Location = new System.Drawing.Point(38, 189);
            this.m_cmdClearShapesAll.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_cmdClearShapesAll.Name = "m_cmdClearShapesAll";
            this.m_cmdClearShapesAll.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.DeleteShapeAll;
            this.m_cmdClearShapesAll.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.NONE;
            this.m_cmdClearShapesAll.Size = new System.Drawing.Size(57, 26);
            this.m_cmdClearShapesAll.TabIndex = 15;
            this.m_cmdClearShapesAll.Tip = "移除所有标注对象";
            // 
            // m_cmdWinWidthAll
            // 
            this.m_cmdWinWidthAll.Desc = "同步窗宽窗位";
            this.m_cmdWinWidthAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cmdWinWidthAll.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.同步窗宽窗位;
            this.m_cmdWinWidthAll.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.同步窗宽窗位;
            this.m_cmdWinWidthAll.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.同步窗宽窗位;
            this.m_cmdWinWidthAll.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.同步窗宽窗位;
            this.m_cmdWinWidthAll.IsDoubleStatus = false;
            this.m_cmdWinWidthAll.IsSelected = false;
            this.m_cmdWinWidthAll.IsUpClicked = true;
            this.m_cmdWinWidthAll.Location = new System.Drawing.Point(38, 483);
            this.m_cmdWinWidthAll.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_cmdWinWidthAll.Name = "m_cmdWinWidthAll";
            this.m_cmdWinWidthAll.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.SetWinWidthAll;
            this.m_cmdWinWidthAll.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.NONE;
            this.m_cmdWinWidthAll.Size = new System.Drawing.Size(57, 26);
            this.m_cmdWinWidthAll.TabIndex = 19;
            this.m_cmdWinWidthAll.Tip = "同步窗宽窗位";
            this.m_cmdWinWidthAll.Visible = false;
            // 
            // m_cmdClearImageAll
            // 
            this.m_cmdClearImageAll.Desc = "清除所有图片";
            this.m_cmdClearImageAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cmdClearImageAll.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.清除所有图片11;
            this.m_cmdClearImageAll.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.清除所有图片11;
            this.m_cmdClearImageAll.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.清除所有图片11;
            this.m_cmdClearImageAll.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.清除所有图片11;
            this.m_cmdClearImageAll.IsDoubleStatus = false;
            this.m_cmdClearImageAll.IsSelected = false;
            this.m_cmdClearImageAll.IsUpClicked = true;
            this.m_cmdClearImageAll.Location = new System.Drawing.Point(160, 231);
            this.m_cmdClearImageAll.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_cmdClearImageAll.Name = "m_cmdClearImageAll";
            this.m_cmdClearImageAll.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.ClearImageAll;
            this.m_cmdClearImageAll.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.NONE;
            this.m_cmdClearImageAll.Size = new System.Drawing.Size(57, 26);
            this.m_cmdClearImageAll.TabIndex = 25;
            this.m_cmdClearImageAll.Tip = "清除所有图片";
            this.m_cmdClearImageAll.Click += new System.EventHandler(this.m_cmdClearImageAll_Click);
            // 
            // m_lblHide
            // 
            this.m_lblHide.Desc = "当前操作:隐藏或显示标注信息";
            this.m_lblHide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblHide.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.隐藏标注信息;
            this.m_lblHide.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.隐藏标注信息;
            this.m_lblHide.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.隐藏标注信息;
            this.m_lblHide.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.隐藏标注信息;
            this.m_lblHide.IsDoubleStatus = true;
            this.m_lblHide.IsSelected = false;
            this.m_lblHide.IsUpClicked = false;
            this.m_lblHide.Location = new System.Drawing.Point(160, 261);
            this.m_lblHide.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_lblHide.Name = "m_lblHide";
            this.m_lblHide.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.DisplyMackObject;
            this.m_lblHide.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.NONE;
            this.m_lblHide.Size = new System.Drawing.Size(57, 26);
            this.m_lblHide.TabIndex = 30;
            this.m_lblHide.Tip = "隐藏标注信息";
            // 
            // m_cmdHideDicomInfo
            // 
            this.m_cmdHideDicomInfo.Desc = "当前操作:显示或隐藏Dicom信息";
            this.m_cmdHideDicomInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cmdHideDicomInfo.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.显示或隐藏Dicom信息;
            this.m_cmdHideDicomInfo.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.显示或隐藏Dicom信息;
            this.m_cmdHideDicomInfo.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.显示或隐藏Dicom信息;
            this.m_cmdHideDicomInfo.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.显示或隐藏Dicom信息;
            this.m_cmdHideDicomInfo.IsDoubleStatus = true;
            this.m_cmdHideDicomInfo.IsSelected = false;
            this.m_cmdHideDicomInfo.IsUpClicked = false;
            this.m_cmdHideDicomInfo.Location = new System.Drawing.Point(99, 483);
            this.m_cmdHideDicomInfo.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_cmdHideDicomInfo.Name = "m_cmdHideDicomInfo";
            this.m_cmdHideDicomInfo.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.DisplayDicomInfo;
            this.m_cmdHideDicomInfo.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.NONE;
            this.m_cmdHideDicomInfo.Size = new System.Drawing.Size(57, 26);
            this.m_cmdHideDicomInfo.TabIndex = 36;
            this.m_cmdHideDicomInfo.Tip = "显示或隐藏Dicom信息";
            this.m_cmdHideDicomInfo.Visible = false;
            // 
            // ctlSwitchImage
            // 
            this.ctlSwitchImage.Desc = "调换图像";
            this.ctlSwitchImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlSwitchImage.Image = ((System.Drawing.Image)(resources.GetObject("ctlSwitchImage.Image")));
            this.ctlSwitchImage.ImageOver = ((System.Drawing.Image)(resources.GetObject("ctlSwitchImage.ImageOver")));
            this.ctlSwitchImage.ImageSelected = ((System.Drawing.Image)(resources.GetObject("ctlSwitchImage.ImageSelected")));
            this.ctlSwitchImage.ImgNormal = ((System.Drawing.Image)(resources.GetObject("ctlSwitchImage.ImgNormal")));
            this.ctlSwitchImage.IsDoubleStatus = true;
            this.ctlSwitchImage.IsSelected = false;
            this.ctlSwitchImage.IsUpClicked = false;
            this.ctlSwitchImage.Location = new System.Drawing.Point(160, 483);
            this.ctlSwitchImage.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ctlSwitchImage.Name = "ctlSwitchImage";
            this.ctlSwitchImage.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.NONE;
            this.ctlSwitchImage.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.NONE;
            this.ctlSwitchImage.Size = new System.Drawing.Size(57, 26);
            this.ctlSwitchImage.TabIndex = 65;
            this.ctlSwitchImage.Tip = "调换图像";
            this.ctlSwitchImage.Visible = false;
            this.ctlSwitchImage.Click += new System.EventHandler(this.ctlSwitchImage_Click);
            // 
            // m_cmdSelectAllImage
            // 
            this.m_cmdSelectAllImage.Desc = "选中/取消 全部图像";
            this.m_cmdSelectAllImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cmdSelectAllImage.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.选中_取消全部图像;
            this.m_cmdSelectAllImage.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.选中_取消全部图像;
            this.m_cmdSelectAllImage.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.选中_取消全部图像;
            this.m_cmdSelectAllImage.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.选中_取消全部图像;
            this.m_cmdSelectAllImage.IsDoubleStatus = true;
            this.m_cmdSelectAllImage.IsSelected = false;
            this.m_cmdSelectAllImage.IsUpClicked = false;
            this.m_cmdSelectAllImage.Location = new System.Drawing.Point(38, 291);
            this.m_cmdSelectAllImage.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_cmdSelectAllImage.Name = "m_cmdSelectAllImage";
            this.m_cmdSelectAllImage.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.SelectAllImage;
            this.m_cmdSelectAllImage.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.NONE;
            this.m_cmdSelectAllImage.Size = new System.Drawing.Size(57, 26);
            this.m_cmdSelectAllImage.TabIndex = 51;
            this.m_cmdSelectAllImage.Tip = "选中/取消 全部图像";
            // 
            // m_cmdTable
            // 
            this.m_cmdTable.Desc = "设置行与列";
            this.m_cmdTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cmdTable.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.设置横列和竖列;
            this.m_cmdTable.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.设置横列和竖列;
            this.m_cmdTable.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.设置横列和竖列;
            this.m_cmdTable.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.设置横列和竖列;
            this.m_cmdTable.IsDoubleStatus = false;
            this.m_cmdTable.IsSelected = false;
            this.m_cmdTable.IsUpClicked = true;
            this.m_cmdTable.Location = new System.Drawing.Point(38, 633);
            this.m_cmdTable.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_cmdTable.Name = "m_cmdTable";
            this.m_cmdTable.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.SetLayout;
            this.m_cmdTable.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.NONE;
            this.m_cmdTable.Size = new System.Drawing.Size(57, 26);
            this.m_cmdTable.TabIndex = 23;
            this.m_cmdTable.Tip = "设置行与列";
            this.m_cmdTable.Visible = false;
            // 
            // m_cmdPrintSet
            // 
            this.m_cmdPrintSet.Desc = "打印设置";
            this.m_cmdPrintSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cmdPrintSet.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.打印设置;
            this.m_cmdPrintSet.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.打印设置;
            this.m_cmdPrintSet.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.打印设置;
            this.m_cmdPrintSet.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.打印设置;
            this.m_cmdPrintSet.IsDoubleStatus = false;
            this.m_cmdPrintSet.IsSelected = false;
            this.m_cmdPrintSet.IsUpClicked = true;
            this.m_cmdPrintSet.Location = new System.Drawing.Point(99, 633);
            this.m_cmdPrintSet.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_cmdPrintSet.Name = "m_cmdPrintSet";
            this.m_cmdPrintSet.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.NONE;
            this.m_cmdPrintSet.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.NONE;
            this.m_cmdPrintSet.Size = new System.Drawing.Size(57, 26);
            this.m_cmdPrintSet.TabIndex = 44;
            this.m_cmdPrintSet.Tip = "打印设置";
            this.m_cmdPrintSet.Visible = false;
            this.m_cmdPrintSet.Click += new System.EventHandler(this.m_cmdPrintSet_Click);
            // 
            // m_cmdPrint
            // 
            this.m_cmdPrint.Desc = "";
            this.m_cmdPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cmdPrint.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.打印;
            this.m_cmdPrint.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.打印;
            this.m_cmdPrint.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.打印;
            this.m_cmdPrint.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.打印;
            this.m_cmdPrint.IsDoubleStatus = false;
            this.m_cmdPrint.IsSelected = false;
            this.m_cmdPrint.IsUpClicked = true;
            this.m_cmdPrint.Location = new System.Drawing.Point(160, 633);
            this.m_cmdPrint.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.NONE;
            this.m_cmdPrint.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.NONE;
            this.m_cmdPrint.Size = new System.Drawing.Size(57, 26);
            this.m_cmdPrint.TabIndex = 45;
            this.m_cmdPrint.Tip = "打印";
            this.m_cmdPrint.Visible = false;
            this.m_cmdPrint.Click += new System.EventHandler(this.m_cmdPrint_Click);
            // 
            // m_cmdPlay
            // 
            this.m_cmdPlay.Desc = "电影回放";
            this.m_cmdPlay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cmdPlay.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.电影回放;
            this.m_cmdPlay.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.电影回放;
            this.m_cmdPlay.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.电影回放;
            this.m_cmdPlay.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.电影回放;
            this.m_cmdPlay.IsDoubleStatus = false;
            this.m_cmdPlay.IsSelected = false;
            this.m_cmdPlay.IsUpClicked = true;
            this.m_cmdPlay.Location = new System.Drawing.Point(38, 663);
            this.m_cmdPlay.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_cmdPlay.Name = "m_cmdPlay";
            this.m_cmdPlay.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.Play;
            this.m_cmdPlay.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.NONE;
            this.m_cmdPlay.Size = new System.Drawing.Size(57, 26);
            this.m_cmdPlay.TabIndex = 50;
            this.m_cmdPlay.Tip = "电影回放";
            this.m_cmdPlay.Visible = false;
            this.m_cmdPlay.Click += new System.EventHandler(this.m_cmdPlay_Click);
            // 
            // m_cmdWinWidth
            // 
            this.m_cmdWinWidth.Desc = "预设窗宽窗位";
            this.m_cmdWinWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cmdWinWidth.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.预设窗宽窗位;
            this.m_cmdWinWidth.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.预设窗宽窗位;
            this.m_cmdWinWidth.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.预设窗宽窗位;
            this.m_cmdWinWidth.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.预设窗宽窗位;
            this.m_cmdWinWidth.IsDoubleStatus = false;
            this.m_cmdWinWidth.IsSelected = false;
            this.m_cmdWinWidth.IsUpClicked = true;
            this.m_cmdWinWidth.Location = new System.Drawing.Point(160, 663);
            this.m_cmdWinWidth.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_cmdWinWidth.Name = "m_cmdWinWidth";
            this.m_cmdWinWidth.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.SetDefaultWinWidth;
            this.m_cmdWinWidth.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.NONE;
            this.m_cmdWinWidth.Size = new System.Drawing.Size(57, 26);
            this.m_cmdWinWidth.TabIndex = 49;
            this.m_cmdWinWidth.Tip = "预设窗宽窗位";
            this.m_cmdWinWidth.Visible = false;
            // 
            // m_cmdMegre
            // 
            this.m_cmdMegre.Desc = "图像融合";
            this.m_cmdMegre.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cmdMegre.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.图像融合2;
            this.m_cmdMegre.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.图像融合2;
            this.m_cmdMegre.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.图像融合2;
            this.m_cmdMegre.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.图像融合2;
            this.m_cmdMegre.IsDoubleStatus = false;
            this.m_cmdMegre.IsSelected = false;
            this.m_cmdMegre.IsUpClicked = true;
            this.m_cmdMegre.Location = new System.Drawing.Point(38, 693);
            this.m_cmdMegre.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_cmdMegre.Name = "m_cmdMegre";
            this.m_cmdMegre.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.Megre;
            this.m_cmdMegre.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.NONE;
            this.m_cmdMegre.Size = new System.Drawing.Size(57, 26);
            this.m_cmdMegre.TabIndex = 67;
            this.m_cmdMegre.Tip = "图像融合";
            this.m_cmdMegre.Visible = false;
            this.m_cmdMegre.Click += new System.EventHandler(this.m_cmdMegre_Click);
            // 
            // m_cmdMegreRemove
            // 
            this.m_cmdMegreRemove.Desc = "解除图像融合";
            this.m_cmdMegreRemove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cmdMegreRemove.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.解除图像融合2;
            this.m_cmdMegreRemove.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.解除图像融合2;
            this.m_cmdMegreRemove.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.解除图像融合2;
            this.m_cmdMegreRemove.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.解除图像融合2;
            this.m_cmdMegreRemove.IsDoubleStatus = false;
            this.m_cmdMegreRemove.IsSelected = false;
            this.m_cmdMegreRemove.IsUpClicked = true;
            this.m_cmdMegreRemove.Location = new System.Drawing.Point(160, 693);
            this.m_cmdMegreRemove.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_cmdMegreRemove.Name = "m_cmdMegreRemove";
            this.m_cmdMegreRemove.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.RemoveMerge;
            this.m_cmdMegreRemove.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.NONE;
            this.m_cmdMegreRemove.Size = new System.Drawing.Size(57, 26);
            this.m_cmdMegreRemove.TabIndex = 66;
            this.m_cmdMegreRemove.Tip = "解除图像融合";
            this.m_cmdMegreRemove.Visible = false;
            this.m_cmdMegreRemove.Click += new System.EventHandler(this.m_cmdMegreRemove_Click);
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pnlTitle.Controls.Add(this.textBox1);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(258, 14);
            this.pnlTitle.TabIndex = 27;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.ForeColor = System.Drawing.Color.White;
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Margin = new System.Windows.Forms.Padding(0);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(258, 14);
            this.textBox1.TabIndex = 1;
            // 
            // m_tip
            // 
            this.m_tip.ShowAlways = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // stsStatus
            // 
            this.stsStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslLabel});
            this.stsStatus.Location = new System.Drawing.Point(0, 746);
            this.stsStatus.Name = "stsStatus";
            this.stsStatus.Size = new System.Drawing.Size(1280, 22);
            this.stsStatus.TabIndex = 0;
            this.stsStatus.Text = "statusStrip1";
            // 
            // tslLabel
            // 
            this.tslLabel.Name = "tslLabel";
            this.tslLabel.Size = new System.Drawing.Size(56, 17);
            this.tslLabel.Text = "当前操作";
            // 
            // m_TextMenu
            // 
            this.m_TextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Font,
            this.mnu_FontSize,
            this.mnu_Sign});
            this.m_TextMenu.Name = "m_TextMenu";
            this.m_TextMenu.Size = new System.Drawing.Size(149, 70);
            // 
            // mnu_Font
            // 
            this.mnu_Font.Name = "mnu_Font";
            this.mnu_Font.Size = new System.Drawing.Size(148, 22);
            this.mnu_Font.Text = "修改字体";
            this.mnu_Font.Click += new System.EventHandler(this.mnu_Font_Click);
            // 
            // mnu_FontSize
            // 
            this.mnu_FontSize.Name = "mnu_FontSize";
            this.mnu_FontSize.Size = new System.Drawing.Size(148, 22);
            this.mnu_FontSize.Text = "修改标注大小";
            this.mnu_FontSize.Click += new System.EventHandler(this.mnu_FontSize_Click);
            // 
            // mnu_Sign
            // 
            this.mnu_Sign.Name = "mnu_Sign";
            this.mnu_Sign.Size = new System.Drawing.Size(148, 22);
            this.mnu_Sign.Text = "标注刻入图像";
            this.mnu_Sign.Visible = false;
            this.mnu_Sign.Click += new System.EventHandler(this.mnu_Sign_Click);
            // 
            // ctlVbBotton1
            // 
            this.ctlVbBotton1.Desc = null;
            this.ctlVbBotton1.ImageOver = null;
            this.ctlVbBotton1.ImageSelected = null;
            this.ctlVbBotton1.ImgNormal = null;
            this.ctlVbBotton1.IsDoubleStatus = false;
            this.ctlVbBotton1.IsSelected = false;
            this.ctlVbBotton1.IsUpClicked = true;
            this.ctlVbBotton1.Location = new System.Drawing.Point(14, 98);
            this.ctlVbBotton1.Name = "ctlVbBotton1";
            this.ctlVbBotton1.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.NONE;
            this.ctlVbBotton1.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.NONE;
            this.ctlVbBotton1.Size = new System.Drawing.Size(30, 34);
            this.ctlVbBotton1.TabIndex = 1;
            this.ctlVbBotton1.Tip = null;
            // 
            // m_lblSendToReport
            // 
            this.m_lblSendToReport.Desc = "图像打印";
            this.m_lblSendToReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblSendToReport.Image = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.发送报告单;
            this.m_lblSendToReport.ImageOver = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.发送报告单;
            this.m_lblSendToReport.ImageSelected = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.发送报告单;
            this.m_lblSendToReport.ImgNormal = global::jalmeDor.Pacs.Control.Dicom.Gui.Properties.Resources.发送报告单;
            this.m_lblSendToReport.IsDoubleStatus = false;
            this.m_lblSendToReport.IsSelected = false;
            this.m_lblSendToReport.IsUpClicked = false;
            this.m_lblSendToReport.Location = new System.Drawing.Point(99, 15);
            this.m_lblSendToReport.Margin = new System.Windows.Forms.Padding(2);
            this.m_lblSendToReport.Name = "m_lblSendToReport";
            this.m_lblSendToReport.ShapeOperator = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeOperator.Save;
            this.m_lblSendToReport.ShapeType = jalmeDor.Pacs.Control.Dicom.Gui.VbShapeType.NONE;
            this.m_lblSendToReport.Size = new System.Drawing.Size(57, 26);
            this.m_lblSendToReport.TabIndex = 81;
            this.m_lblSendToReport.Tip = "图像打印";
            this.m_lblSendToReport.Click += new System.EventHandler(this.m_lblSendToReport_Click);
            // 
            // ctlViewBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_splitControl);
            this.Controls.Add(this.stsStatus);
            this.Name = "ctlViewBox";
            this.Size = new System.Drawing.Size(1280, 768);
            this.m_splitControl.Panel1.ResumeLayout(false);
            this.m_splitControl.Panel1.PerformLayout();
            this.m_splitControl.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_splitControl)).EndInit();
            this.m_splitControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axViewBox)).EndInit();
            this.m_pnlRight.ResumeLayout(false);
            this.m_tlpTool.ResumeLayout(false);
            this.panelgch.ResumeLayout(false);
            this.panelgch.PerformLayout();
            this.m_pnlPositive.ResumeLayout(false);
            this.m_pnlPositive.PerformLayout();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.stsStatus.ResumeLayout(false);
            this.stsStatus.PerformLayout();
            this.m_TextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
