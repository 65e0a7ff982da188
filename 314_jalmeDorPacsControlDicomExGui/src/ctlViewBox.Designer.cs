using Microsoft.Samples;
using jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties;

namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
	partial class ctlViewBox
	{

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlViewBox));
			this.m_splitControl = new System.Windows.Forms.SplitContainer();
			this.panel_ImgTools = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btn_MPR = new System.Windows.Forms.Button();
			this.btn_Last = new System.Windows.Forms.Button();
			this.btn_Next = new System.Windows.Forms.Button();
			this.btn_Prior = new System.Windows.Forms.Button();
			this.btn_First = new System.Windows.Forms.Button();
			this.m_txtTextEdit = new System.Windows.Forms.TextBox();
			this.axViewBox = new AxVBoxLib.AxVBox();
			this.m_cmdChangeWinWidth = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.lineBottom = new Microsoft.Samples.StraightLine();
			this.pnlTool = new System.Windows.Forms.Panel();
			this.ctlVbLabel7 = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.chbStack = new System.Windows.Forms.CheckBox();
			this.straightLine5 = new Microsoft.Samples.StraightLine();
			this.straightLine6 = new Microsoft.Samples.StraightLine();
			this.m_cmdPrintSet = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_cmdSelectAllImage = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_cmdPrint = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_cmdSendReport = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_cmdWinWidth = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_cmdCalculator = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_cmdPlay = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_cmdDicomFont = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_cmdBrainWindow = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_cmdMagnifierSetting = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_cmdBoneWindow = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_cmdRevertImage = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_cmdChestWindow = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_cmdWinWidthAll = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_cmdLungWindow = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_cmdROI = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.ctlVbLabel1 = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_cmdTable = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.ctlVbLabel2 = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.straightLine1 = new Microsoft.Samples.StraightLine();
			this.serialStack = new System.Windows.Forms.CheckBox();
			this.m_cmdAutoFit = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_cmdMagnifier = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_cmdMegreRemove = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_cmdMegre = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_cmdClearDummycolor = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_cmdReversedPhase = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_cmdDummycolor = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_lblMirrorVertical = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_cmdScaleOffSetAll = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.ctlVbLabel11 = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.ctlVbLabel3 = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_lblPolygon = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_lblMirrorHorizontal = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_lblShapeBurn = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_cmdClearShape = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_cmdClearShapesAll = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.straightLine3 = new Microsoft.Samples.StraightLine();
			this.straightLine4 = new Microsoft.Samples.StraightLine();
			this.m_cmdClearImageAll = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_lblProtractor = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.ctlVbLabel8 = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_lblEllipse = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_lblRect = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_lblRotateLeft = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_lblRotateRight = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_cmdHideDicomInfo = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_lblHide = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_cmdSave = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.ctlVbLabel10 = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_lblArrow = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_lblLine = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.ctlVbLabel5 = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.ctlVbLabel9 = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.ctlVbLabel6 = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_lblShapeText = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.straightLine2 = new Microsoft.Samples.StraightLine();
			this.m_cmdComment = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_lblArrowLine = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.pnlTitle = new System.Windows.Forms.Panel();
			this.ctlSwitchImage = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_cmdOpen = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			this.m_tip = new System.Windows.Forms.ToolTip(this.components);
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.stsStatus = new System.Windows.Forms.StatusStrip();
			this.tslLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.m_TextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnu_Font = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_FontSize = new System.Windows.Forms.ToolStripMenuItem();
			this.mnu_Sign = new System.Windows.Forms.ToolStripMenuItem();
			this.ctlVbBotton1 = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlVbLabel(this.components);
			((System.ComponentModel.ISupportInitialize)(this.m_splitControl)).BeginInit();
			this.m_splitControl.Panel1.SuspendLayout();
			this.m_splitControl.Panel2.SuspendLayout();
			this.m_splitControl.SuspendLayout();
			this.panel_ImgTools.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axViewBox)).BeginInit();
			this.pnlTool.SuspendLayout();
			this.pnlTitle.SuspendLayout();
			this.stsStatus.SuspendLayout();
			this.m_TextMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_splitControl
			// 
			this.m_splitControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.m_splitControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_splitControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_splitControl.Location = new System.Drawing.Point(0, 0);
			this.m_splitControl.Name = "m_splitControl";
			// 
			// m_splitControl.Panel1
			// 
			this.m_splitControl.Panel1.BackColor = System.Drawing.SystemColors.Control;
			this.m_splitControl.Panel1.Controls.Add(this.panel_ImgTools);
			this.m_splitControl.Panel1.Controls.Add(this.m_txtTextEdit);
			this.m_splitControl.Panel1.Controls.Add(this.axViewBox);
			this.m_splitControl.Panel1.Controls.Add(this.m_cmdChangeWinWidth);
			this.m_splitControl.Panel1.Controls.Add(this.lineBottom);
			// 
			// m_splitControl.Panel2
			// 
			this.m_splitControl.Panel2.AutoScroll = true;
			this.m_splitControl.Panel2.BackColor = System.Drawing.SystemColors.Control;
			this.m_splitControl.Panel2.Controls.Add(this.pnlTool);
			this.m_splitControl.Panel2MinSize = 40;
			this.m_splitControl.Size = new System.Drawing.Size(780, 631);
			this.m_splitControl.SplitterDistance = 659;
			this.m_splitControl.SplitterWidth = 1;
			this.m_splitControl.TabIndex = 0;
			// 
			// panel_ImgTools
			// 
			this.panel_ImgTools.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(55)))), ((int)(((byte)(55)))));
			this.panel_ImgTools.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel_ImgTools.Controls.Add(this.panel1);
			this.panel_ImgTools.Location = new System.Drawing.Point(140, 148);
			this.panel_ImgTools.Name = "panel_ImgTools";
			this.panel_ImgTools.Size = new System.Drawing.Size(300, 60);
			this.panel_ImgTools.TabIndex = 45;
			this.panel_ImgTools.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_ImgTools_MouseDown);
			this.panel_ImgTools.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_ImgTools_MouseMove);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btn_MPR);
			this.panel1.Controls.Add(this.btn_Last);
			this.panel1.Controls.Add(this.btn_Next);
			this.panel1.Controls.Add(this.btn_Prior);
			this.panel1.Controls.Add(this.btn_First);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 27);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(298, 31);
			this.panel1.TabIndex = 2;
			// 
			// btn_MPR
			// 
			this.btn_MPR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(55)))), ((int)(((byte)(55)))));
			this.btn_MPR.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn_MPR.Dock = System.Windows.Forms.DockStyle.Left;
			this.btn_MPR.FlatAppearance.BorderSize = 0;
			this.btn_MPR.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btn_MPR.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btn_MPR.ForeColor = System.Drawing.Color.White;
			this.btn_MPR.Location = new System.Drawing.Point(240, 0);
			this.btn_MPR.Name = "btn_MPR";
			this.btn_MPR.Size = new System.Drawing.Size(60, 31);
			this.btn_MPR.TabIndex = 4;
			this.btn_MPR.Text = "MPR";
			this.btn_MPR.UseVisualStyleBackColor = false;
			this.btn_MPR.Click += new System.EventHandler(this.btn_MPR_Click);
			// 
			// btn_Last
			// 
			this.btn_Last.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(55)))), ((int)(((byte)(55)))));
			this.btn_Last.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn_Last.Dock = System.Windows.Forms.DockStyle.Left;
			this.btn_Last.FlatAppearance.BorderSize = 0;
			this.btn_Last.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btn_Last.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btn_Last.ForeColor = System.Drawing.Color.White;
			this.btn_Last.Location = new System.Drawing.Point(180, 0);
			this.btn_Last.Name = "btn_Last";
			this.btn_Last.Size = new System.Drawing.Size(60, 31);
			this.btn_Last.TabIndex = 3;
			this.btn_Last.Text = "尾页";
			this.btn_Last.UseVisualStyleBackColor = false;
			this.btn_Last.Click += new System.EventHandler(this.btn_page_Click);
			// 
			// btn_Next
			// 
			this.btn_Next.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(55)))), ((int)(((byte)(55)))));
			this.btn_Next.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn_Next.Dock = System.Windows.Forms.DockStyle.Left;
			this.btn_Next.FlatAppearance.BorderSize = 0;
			this.btn_Next.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btn_Next.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btn_Next.ForeColor = System.Drawing.Color.White;
			this.btn_Next.Location = new System.Drawing.Point(120, 0);
			this.btn_Next.Name = "btn_Next";
			this.btn_Next.Size = new System.Drawing.Size(60, 31);
			this.btn_Next.TabIndex = 1;
			this.btn_Next.Text = "下一张";
			this.btn_Next.UseVisualStyleBackColor = false;
			this.btn_Next.Click += new System.EventHandler(this.btn_page_Click);
			// 
			// btn_Prior
			// 
			this.btn_Prior.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(55)))), ((int)(((byte)(55)))));
			this.btn_Prior.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn_Prior.Dock = System.Windows.Forms.DockStyle.Left;
			this.btn_Prior.FlatAppearance.BorderSize = 0;
			this.btn_Prior.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btn_Prior.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btn_Prior.ForeColor = System.Drawing.Color.White;
			this.btn_Prior.Location = new System.Drawing.Point(60, 0);
			this.btn_Prior.Name = "btn_Prior";
			this.btn_Prior.Size = new System.Drawing.Size(60, 31);
			this.btn_Prior.TabIndex = 0;
			this.btn_Prior.Text = "上一张";
			this.btn_Prior.UseVisualStyleBackColor = false;
			this.btn_Prior.Click += new System.EventHandler(this.btn_page_Click);
			// 
			// btn_First
			// 
			this.btn_First.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(55)))), ((int)(((byte)(55)))));
			this.btn_First.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn_First.Dock = System.Windows.Forms.DockStyle.Left;
			this.btn_First.FlatAppearance.BorderSize = 0;
			this.btn_First.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btn_First.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btn_First.ForeColor = System.Drawing.Color.White;
			this.btn_First.Location = new System.Drawing.Point(0, 0);
			this.btn_First.Name = "btn_First";
			this.btn_First.Size = new System.Drawing.Size(60, 31);
			this.btn_First.TabIndex = 2;
			this.btn_First.Text = "首页";
			this.btn_First.UseVisualStyleBackColor = false;
			this.btn_First.Click += new System.EventHandler(this.btn_page_Click);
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
			this.axViewBox.Size = new System.Drawing.Size(657, 628);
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
			this.m_cmdChangeWinWidth.Location = new System.Drawing.Point(MAXCELLCOUNT, 439);
			this.m_cmdChangeWinWidth.Name = "m_cmdChangeWinWidth";
			this.m_cmdChangeWinWidth.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.SetWinWidth;
			this.m_cmdChangeWinWidth.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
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
			this.lineBottom.Location = new System.Drawing.Point(0, 628);
			this.lineBottom.Name = "lineBottom";
			this.lineBottom.Size = new System.Drawing.Size(657, 1);
			this.lineBottom.TabIndex = 44;
			this.lineBottom.Text = "straightLine8";
			// 
			// pnlTool
			// 
			this.pnlTool.AutoScroll = true;
			this.pnlTool.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
			this.pnlTool.Controls.Add(this.ctlVbLabel7);
			this.pnlTool.Controls.Add(this.chbStack);
			this.pnlTool.Controls.Add(this.straightLine5);
			this.pnlTool.Controls.Add(this.straightLine6);
			this.pnlTool.Controls.Add(this.m_cmdPrintSet);
			this.pnlTool.Controls.Add(this.m_cmdSelectAllImage);
			this.pnlTool.Controls.Add(this.m_cmdPrint);
			this.pnlTool.Controls.Add(this.m_cmdSendReport);
			this.pnlTool.Controls.Add(this.m_cmdWinWidth);
			this.pnlTool.Controls.Add(this.m_cmdCalculator);
			this.pnlTool.Controls.Add(this.m_cmdPlay);
			this.pnlTool.Controls.Add(this.m_cmdDicomFont);
			this.pnlTool.Controls.Add(this.m_cmdBrainWindow);
			this.pnlTool.Controls.Add(this.m_cmdMagnifierSetting);
			this.pnlTool.Controls.Add(this.m_cmdBoneWindow);
			this.pnlTool.Controls.Add(this.m_cmdRevertImage);
			this.pnlTool.Controls.Add(this.m_cmdChestWindow);
			this.pnlTool.Controls.Add(this.m_cmdWinWidthAll);
			this.pnlTool.Controls.Add(this.m_cmdLungWindow);
			this.pnlTool.Controls.Add(this.m_cmdROI);
			this.pnlTool.Controls.Add(this.ctlVbLabel1);
			this.pnlTool.Controls.Add(this.m_cmdTable);
			this.pnlTool.Controls.Add(this.ctlVbLabel2);
			this.pnlTool.Controls.Add(this.straightLine1);
			this.pnlTool.Controls.Add(this.serialStack);
			this.pnlTool.Controls.Add(this.m_cmdAutoFit);
			this.pnlTool.Controls.Add(this.m_cmdMagnifier);
			this.pnlTool.Controls.Add(this.m_cmdMegreRemove);
			this.pnlTool.Controls.Add(this.m_cmdMegre);
			this.pnlTool.Controls.Add(this.m_cmdClearDummycolor);
			this.pnlTool.Controls.Add(this.m_cmdReversedPhase);
			this.pnlTool.Controls.Add(this.m_cmdDummycolor);
			this.pnlTool.Controls.Add(this.m_lblMirrorVertical);
			this.pnlTool.Controls.Add(this.m_cmdScaleOffSetAll);
			this.pnlTool.Controls.Add(this.ctlVbLabel11);
			this.pnlTool.Controls.Add(this.ctlVbLabel3);
			this.pnlTool.Controls.Add(this.m_lblPolygon);
			this.pnlTool.Controls.Add(this.m_lblMirrorHorizontal);
			this.pnlTool.Controls.Add(this.m_lblShapeBurn);
			this.pnlTool.Controls.Add(this.m_cmdClearShape);
			this.pnlTool.Controls.Add(this.m_cmdClearShapesAll);
			this.pnlTool.Controls.Add(this.straightLine3);
			this.pnlTool.Controls.Add(this.straightLine4);
			this.pnlTool.Controls.Add(this.m_cmdClearImageAll);
			this.pnlTool.Controls.Add(this.m_lblProtractor);
			this.pnlTool.Controls.Add(this.ctlVbLabel8);
			this.pnlTool.Controls.Add(this.m_lblEllipse);
			this.pnlTool.Controls.Add(this.m_lblRect);
			this.pnlTool.Controls.Add(this.m_lblRotateLeft);
			this.pnlTool.Controls.Add(this.m_lblRotateRight);
			this.pnlTool.Controls.Add(this.m_cmdHideDicomInfo);
			this.pnlTool.Controls.Add(this.m_lblHide);
			this.pnlTool.Controls.Add(this.m_cmdSave);
			this.pnlTool.Controls.Add(this.ctlVbLabel10);
			this.pnlTool.Controls.Add(this.m_lblArrow);
			this.pnlTool.Controls.Add(this.m_lblLine);
			this.pnlTool.Controls.Add(this.ctlVbLabel5);
			this.pnlTool.Controls.Add(this.ctlVbLabel9);
			this.pnlTool.Controls.Add(this.ctlVbLabel6);
			this.pnlTool.Controls.Add(this.m_lblShapeText);
			this.pnlTool.Controls.Add(this.straightLine2);
			this.pnlTool.Controls.Add(this.m_cmdComment);
			this.pnlTool.Controls.Add(this.m_lblArrowLine);
			this.pnlTool.Controls.Add(this.pnlTitle);
			this.pnlTool.Controls.Add(this.m_cmdOpen);
			this.pnlTool.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTool.Location = new System.Drawing.Point(0, 0);
			this.pnlTool.Name = "pnlTool";
			this.pnlTool.Size = new System.Drawing.Size(118, 629);
			this.pnlTool.TabIndex = 0;
			this.pnlTool.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTool_Paint);
			// 
			// ctlVbLabel7
			// 
			this.ctlVbLabel7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.ctlVbLabel7.Desc = "VRT三维重建";
			this.ctlVbLabel7.Image = ((System.Drawing.Image)(resources.GetObject("ctlVbLabel7.Image")));
			this.ctlVbLabel7.ImageOver = ((System.Drawing.Image)(resources.GetObject("ctlVbLabel7.ImageOver")));
			this.ctlVbLabel7.ImageSelected = ((System.Drawing.Image)(resources.GetObject("ctlVbLabel7.ImageSelected")));
			this.ctlVbLabel7.ImgNormal = ((System.Drawing.Image)(resources.GetObject("ctlVbLabel7.ImgNormal")));
			this.ctlVbLabel7.IsDoubleStatus = false;
			this.ctlVbLabel7.IsSelected = false;
			this.ctlVbLabel7.IsUpClicked = true;
			this.ctlVbLabel7.Location = new System.Drawing.Point(41, 66);
			this.ctlVbLabel7.Name = "ctlVbLabel7";
			this.ctlVbLabel7.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.NONE;
			this.ctlVbLabel7.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.ctlVbLabel7.Size = new System.Drawing.Size(22, 21);
			this.ctlVbLabel7.TabIndex = 78;
			this.ctlVbLabel7.Tag = "GPU加速三维重建";
			this.ctlVbLabel7.Tip = "GPU加速三维重建";
			this.m_tip.SetToolTip(this.ctlVbLabel7, "GPU加速三维重建");
			this.ctlVbLabel7.Click += new System.EventHandler(this.ctlVbLabel7_Click_1);
			// 
			// chbStack
			// 
			this.chbStack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.chbStack.AutoSize = true;
			this.chbStack.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.chbStack.ForeColor = System.Drawing.Color.White;
			this.chbStack.Location = new System.Drawing.Point(8, 534);
			this.chbStack.Name = "chbStack";
			this.chbStack.Size = new System.Drawing.Size(54, 18);
			this.chbStack.TabIndex = 64;
			this.chbStack.Tag = "";
			this.chbStack.Text = "缩放";
			this.m_tip.SetToolTip(this.chbStack, "常规滚动和缩放切换");
			this.chbStack.UseVisualStyleBackColor = true;
			this.chbStack.CheckedChanged += new System.EventHandler(this.chbStack_CheckedChanged);
			// 
			// straightLine5
			// 
			this.straightLine5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.straightLine5.BackColor = System.Drawing.Color.Transparent;
			this.straightLine5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
			this.straightLine5.LineType = Microsoft.Samples.StraightLineTypes.Horizontal;
			this.straightLine5.Location = new System.Drawing.Point(-9, 587);
			this.straightLine5.Name = "straightLine5";
			this.straightLine5.Size = new System.Drawing.Size(123, 10);
			this.straightLine5.TabIndex = 41;
			this.straightLine5.Text = "straightLine5";
			this.straightLine5.Click += new System.EventHandler(this.straightLine5_Click);
			// 
			// straightLine6
			// 
			this.straightLine6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.straightLine6.BackColor = System.Drawing.Color.Transparent;
			this.straightLine6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
			this.straightLine6.LineType = Microsoft.Samples.StraightLineTypes.Horizontal;
			this.straightLine6.Location = new System.Drawing.Point(-9, 520);
			this.straightLine6.Name = "straightLine6";
			this.straightLine6.Size = new System.Drawing.Size(123, 10);
			this.straightLine6.TabIndex = 52;
			this.straightLine6.Text = "straightLine6";
			this.straightLine6.Click += new System.EventHandler(this.straightLine6_Click_1);
			// 
			// m_cmdPrintSet
			// 
			this.m_cmdPrintSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_cmdPrintSet.Desc = "打印设置";
			this.m_cmdPrintSet.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.打印设置;
			this.m_cmdPrintSet.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.打印设置;
			this.m_cmdPrintSet.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.打印设置;
			this.m_cmdPrintSet.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.打印设置;
			this.m_cmdPrintSet.IsDoubleStatus = false;
			this.m_cmdPrintSet.IsSelected = false;
			this.m_cmdPrintSet.IsUpClicked = true;
			this.m_cmdPrintSet.Location = new System.Drawing.Point(4, 559);
			this.m_cmdPrintSet.Name = "m_cmdPrintSet";
			this.m_cmdPrintSet.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.NONE;
			this.m_cmdPrintSet.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_cmdPrintSet.Size = new System.Drawing.Size(22, 22);
			this.m_cmdPrintSet.TabIndex = 44;
			this.m_cmdPrintSet.Tip = "打印设置";
			this.m_cmdPrintSet.Click += new System.EventHandler(this.m_cmdPrintSet_Click);
			// 
			// m_cmdSelectAllImage
			// 
			this.m_cmdSelectAllImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_cmdSelectAllImage.Desc = "选中/取消 全部图像";
			this.m_cmdSelectAllImage.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.选中_取消全部图像;
			this.m_cmdSelectAllImage.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.选中_取消全部图像;
			this.m_cmdSelectAllImage.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.选中_取消全部图像;
			this.m_cmdSelectAllImage.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.选中_取消全部图像;
			this.m_cmdSelectAllImage.IsDoubleStatus = true;
			this.m_cmdSelectAllImage.IsSelected = false;
			this.m_cmdSelectAllImage.IsUpClicked = false;
			this.m_cmdSelectAllImage.Location = new System.Drawing.Point(75, 493);
			this.m_cmdSelectAllImage.Name = "m_cmdSelectAllImage";
			this.m_cmdSelectAllImage.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.SelectAllImage;
			this.m_cmdSelectAllImage.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_cmdSelectAllImage.Size = new System.Drawing.Size(22, 22);
			this.m_cmdSelectAllImage.TabIndex = 51;
			this.m_cmdSelectAllImage.Tip = "选中/取消 全部图像";
			this.m_cmdSelectAllImage.Click += new System.EventHandler(this.m_cmdSelectAllImage_Click);
			// 
			// m_cmdPrint
			// 
			this.m_cmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_cmdPrint.Desc = "";
			this.m_cmdPrint.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.打印;
			this.m_cmdPrint.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.打印;
			this.m_cmdPrint.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.打印;
			this.m_cmdPrint.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.打印;
			this.m_cmdPrint.IsDoubleStatus = false;
			this.m_cmdPrint.IsSelected = false;
			this.m_cmdPrint.IsUpClicked = true;
			this.m_cmdPrint.Location = new System.Drawing.Point(28, 559);
			this.m_cmdPrint.Name = "m_cmdPrint";
			this.m_cmdPrint.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.NONE;
			this.m_cmdPrint.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_cmdPrint.Size = new System.Drawing.Size(22, 22);
			this.m_cmdPrint.TabIndex = 45;
			this.m_cmdPrint.Tip = "打印";
			this.m_cmdPrint.Click += new System.EventHandler(this.m_cmdPrint_Click);
			// 
			// m_cmdSendReport
			// 
			this.m_cmdSendReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_cmdSendReport.Desc = "";
			this.m_cmdSendReport.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.发送报告单;
			this.m_cmdSendReport.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.发送报告单;
			this.m_cmdSendReport.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.发送报告单;
			this.m_cmdSendReport.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.发送报告单;
			this.m_cmdSendReport.IsDoubleStatus = false;
			this.m_cmdSendReport.IsSelected = false;
			this.m_cmdSendReport.IsUpClicked = true;
			this.m_cmdSendReport.Location = new System.Drawing.Point(41, 493);
			this.m_cmdSendReport.Name = "m_cmdSendReport";
			this.m_cmdSendReport.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.SendReport;
			this.m_cmdSendReport.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_cmdSendReport.Size = new System.Drawing.Size(22, 22);
			this.m_cmdSendReport.TabIndex = 42;
			this.m_cmdSendReport.Tip = "发送报告单";
			// 
			// m_cmdWinWidth
			// 
			this.m_cmdWinWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_cmdWinWidth.Desc = "预设窗宽窗位";
			this.m_cmdWinWidth.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.预设窗宽窗位;
			this.m_cmdWinWidth.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.预设窗宽窗位;
			this.m_cmdWinWidth.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.预设窗宽窗位;
			this.m_cmdWinWidth.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.预设窗宽窗位;
			this.m_cmdWinWidth.IsDoubleStatus = false;
			this.m_cmdWinWidth.IsSelected = false;
			this.m_cmdWinWidth.IsUpClicked = true;
			this.m_cmdWinWidth.Location = new System.Drawing.Point(76, 560);
			this.m_cmdWinWidth.Name = "m_cmdWinWidth";
			this.m_cmdWinWidth.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.SetDefaultWinWidth;
			this.m_cmdWinWidth.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_cmdWinWidth.Size = new System.Drawing.Size(22, 22);
			this.m_cmdWinWidth.TabIndex = 49;
			this.m_cmdWinWidth.Tip = "预设窗宽窗位";
			this.m_cmdWinWidth.Click += new System.EventHandler(this.m_cmdWinWidth_Click);
			// 
			// m_cmdCalculator
			// 
			this.m_cmdCalculator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_cmdCalculator.Desc = "计算器";
			this.m_cmdCalculator.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.计算器;
			this.m_cmdCalculator.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.计算器;
			this.m_cmdCalculator.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.计算器;
			this.m_cmdCalculator.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.计算器;
			this.m_cmdCalculator.IsDoubleStatus = false;
			this.m_cmdCalculator.IsSelected = false;
			this.m_cmdCalculator.IsUpClicked = true;
			this.m_cmdCalculator.Location = new System.Drawing.Point(41, 462);
			this.m_cmdCalculator.Name = "m_cmdCalculator";
			this.m_cmdCalculator.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.Calculator;
			this.m_cmdCalculator.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_cmdCalculator.Size = new System.Drawing.Size(22, 22);
			this.m_cmdCalculator.TabIndex = 37;
			this.m_cmdCalculator.Tip = "计算器";
			this.m_cmdCalculator.Click += new System.EventHandler(this.m_cmdCalculator_Click);
			// 
			// m_cmdPlay
			// 
			this.m_cmdPlay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_cmdPlay.Desc = "电影回放";
			this.m_cmdPlay.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.电影回放;
			this.m_cmdPlay.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.电影回放;
			this.m_cmdPlay.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.电影回放;
			this.m_cmdPlay.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.电影回放;
			this.m_cmdPlay.IsDoubleStatus = false;
			this.m_cmdPlay.IsSelected = false;
			this.m_cmdPlay.IsUpClicked = true;
			this.m_cmdPlay.Location = new System.Drawing.Point(52, 559);
			this.m_cmdPlay.Name = "m_cmdPlay";
			this.m_cmdPlay.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.Play;
			this.m_cmdPlay.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_cmdPlay.Size = new System.Drawing.Size(22, 22);
			this.m_cmdPlay.TabIndex = 50;
			this.m_cmdPlay.Tip = "电影回放";
			this.m_cmdPlay.Click += new System.EventHandler(this.m_cmdPlay_Click);
			// 
			// m_cmdDicomFont
			// 
			this.m_cmdDicomFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_cmdDicomFont.Desc = "设置Dicom文本字体";
			this.m_cmdDicomFont.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.Dicom字体设置;
			this.m_cmdDicomFont.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.Dicom字体设置;
			this.m_cmdDicomFont.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.Dicom字体设置;
			this.m_cmdDicomFont.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.Dicom字体设置;
			this.m_cmdDicomFont.IsDoubleStatus = false;
			this.m_cmdDicomFont.IsSelected = false;
			this.m_cmdDicomFont.IsUpClicked = true;
			this.m_cmdDicomFont.Location = new System.Drawing.Point(75, 462);
			this.m_cmdDicomFont.Name = "m_cmdDicomFont";
			this.m_cmdDicomFont.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.SetDicomTextFont;
			this.m_cmdDicomFont.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_cmdDicomFont.Size = new System.Drawing.Size(22, 22);
			this.m_cmdDicomFont.TabIndex = 48;
			this.m_cmdDicomFont.Tip = "Dicom字体设置";
			this.m_cmdDicomFont.Click += new System.EventHandler(this.m_cmdDicomFont_Click);
			// 
			// m_cmdBrainWindow
			// 
			this.m_cmdBrainWindow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_cmdBrainWindow.AutoEllipsis = true;
			this.m_cmdBrainWindow.Desc = "颅骨窗";
			this.m_cmdBrainWindow.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_cmdBrainWindow.ForeColor = System.Drawing.Color.White;
			this.m_cmdBrainWindow.ImageOver = null;
			this.m_cmdBrainWindow.ImageSelected = null;
			this.m_cmdBrainWindow.ImgNormal = null;
			this.m_cmdBrainWindow.IsDoubleStatus = false;
			this.m_cmdBrainWindow.IsSelected = false;
			this.m_cmdBrainWindow.IsUpClicked = true;
			this.m_cmdBrainWindow.Location = new System.Drawing.Point(8, 600);
			this.m_cmdBrainWindow.Name = "m_cmdBrainWindow";
			this.m_cmdBrainWindow.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.WindowLevel;
			this.m_cmdBrainWindow.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_cmdBrainWindow.Size = new System.Drawing.Size(MAXCELLCOUNT, 24);
			this.m_cmdBrainWindow.TabIndex = 53;
			this.m_cmdBrainWindow.Tag = "颅骨";
			this.m_cmdBrainWindow.Text = "颅";
			this.m_cmdBrainWindow.Tip = "颅骨窗";
			this.m_cmdBrainWindow.Click += new System.EventHandler(this.m_cmdBrainWindow_Click);
			// 
			// m_cmdMagnifierSetting
			// 
			this.m_cmdMagnifierSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_cmdMagnifierSetting.Desc = "放大镜设置";
			this.m_cmdMagnifierSetting.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.放大镜设置;
			this.m_cmdMagnifierSetting.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.放大镜设置;
			this.m_cmdMagnifierSetting.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.放大镜设置;
			this.m_cmdMagnifierSetting.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.放大镜设置;
			this.m_cmdMagnifierSetting.IsDoubleStatus = false;
			this.m_cmdMagnifierSetting.IsSelected = false;
			this.m_cmdMagnifierSetting.IsUpClicked = true;
			this.m_cmdMagnifierSetting.Location = new System.Drawing.Point(6, 493);
			this.m_cmdMagnifierSetting.Name = "m_cmdMagnifierSetting";
			this.m_cmdMagnifierSetting.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.MagnifierSetting;
			this.m_cmdMagnifierSetting.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_cmdMagnifierSetting.Size = new System.Drawing.Size(22, 22);
			this.m_cmdMagnifierSetting.TabIndex = 59;
			this.m_cmdMagnifierSetting.Tip = "放大镜设置";
			this.m_cmdMagnifierSetting.Click += new System.EventHandler(this.m_cmdMagnifierSetting_Click);
			// 
			// m_cmdBoneWindow
			// 
			this.m_cmdBoneWindow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_cmdBoneWindow.Desc = "腹窗";
			this.m_cmdBoneWindow.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_cmdBoneWindow.ForeColor = System.Drawing.Color.White;
			this.m_cmdBoneWindow.ImageOver = null;
			this.m_cmdBoneWindow.ImageSelected = null;
			this.m_cmdBoneWindow.ImgNormal = null;
			this.m_cmdBoneWindow.IsDoubleStatus = false;
			this.m_cmdBoneWindow.IsSelected = false;
			this.m_cmdBoneWindow.IsUpClicked = true;
			this.m_cmdBoneWindow.Location = new System.Drawing.Point(68, 599);
			this.m_cmdBoneWindow.Name = "m_cmdBoneWindow";
			this.m_cmdBoneWindow.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.WindowLevel;
			this.m_cmdBoneWindow.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_cmdBoneWindow.Size = new System.Drawing.Size(MAXCELLCOUNT, 24);
			this.m_cmdBoneWindow.TabIndex = 54;
			this.m_cmdBoneWindow.Tag = "腹";
			this.m_cmdBoneWindow.Text = "腹";
			this.m_cmdBoneWindow.Tip = "腹窗";
			this.m_cmdBoneWindow.Click += new System.EventHandler(this.m_cmdBoneWindow_Click);
			// 
			// m_cmdRevertImage
			// 
			this.m_cmdRevertImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_cmdRevertImage.Desc = "还原图像";
			this.m_cmdRevertImage.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.还原图像;
			this.m_cmdRevertImage.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.还原图像;
			this.m_cmdRevertImage.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.还原图像;
			this.m_cmdRevertImage.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.还原图像;
			this.m_cmdRevertImage.IsDoubleStatus = false;
			this.m_cmdRevertImage.IsSelected = false;
			this.m_cmdRevertImage.IsUpClicked = true;
			this.m_cmdRevertImage.Location = new System.Drawing.Point(41, 432);
			this.m_cmdRevertImage.Name = "m_cmdRevertImage";
			this.m_cmdRevertImage.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.RevertImage;
			this.m_cmdRevertImage.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_cmdRevertImage.Size = new System.Drawing.Size(22, 22);
			this.m_cmdRevertImage.TabIndex = 22;
			this.m_cmdRevertImage.Tip = "还原图像";
			this.m_cmdRevertImage.Click += new System.EventHandler(this.m_cmdRevertImage_Click);
			// 
			// m_cmdChestWindow
			// 
			this.m_cmdChestWindow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_cmdChestWindow.Desc = "脑窗";
			this.m_cmdChestWindow.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_cmdChestWindow.ForeColor = System.Drawing.Color.White;
			this.m_cmdChestWindow.ImageOver = null;
			this.m_cmdChestWindow.ImageSelected = null;
			this.m_cmdChestWindow.ImgNormal = null;
			this.m_cmdChestWindow.IsDoubleStatus = false;
			this.m_cmdChestWindow.IsSelected = false;
			this.m_cmdChestWindow.IsUpClicked = true;
			this.m_cmdChestWindow.Location = new System.Drawing.Point(8, 625);
			this.m_cmdChestWindow.Name = "m_cmdChestWindow";
			this.m_cmdChestWindow.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.WindowLevel;
			this.m_cmdChestWindow.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_cmdChestWindow.Size = new System.Drawing.Size(MAXCELLCOUNT, 24);
			this.m_cmdChestWindow.TabIndex = 55;
			this.m_cmdChestWindow.Tag = "脑";
			this.m_cmdChestWindow.Text = "脑";
			this.m_cmdChestWindow.Tip = "脑窗";
			this.m_cmdChestWindow.Click += new System.EventHandler(this.m_cmdChestWindow_Click);
			// 
			// m_cmdWinWidthAll
			// 
			this.m_cmdWinWidthAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_cmdWinWidthAll.Desc = "同步窗宽窗位";
			this.m_cmdWinWidthAll.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.同步窗宽窗位;
			this.m_cmdWinWidthAll.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.同步窗宽窗位;
			this.m_cmdWinWidthAll.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.同步窗宽窗位;
			this.m_cmdWinWidthAll.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.同步窗宽窗位;
			this.m_cmdWinWidthAll.IsDoubleStatus = false;
			this.m_cmdWinWidthAll.IsSelected = false;
			this.m_cmdWinWidthAll.IsUpClicked = true;
			this.m_cmdWinWidthAll.Location = new System.Drawing.Point(4, 404);
			this.m_cmdWinWidthAll.Name = "m_cmdWinWidthAll";
			this.m_cmdWinWidthAll.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.SetWinWidthAll;
			this.m_cmdWinWidthAll.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_cmdWinWidthAll.Size = new System.Drawing.Size(22, 22);
			this.m_cmdWinWidthAll.TabIndex = 19;
			this.m_cmdWinWidthAll.Tip = "同步窗宽窗位";
			this.m_cmdWinWidthAll.Click += new System.EventHandler(this.m_cmdWinWidthAll_Click);
			// 
			// m_cmdLungWindow
			// 
			this.m_cmdLungWindow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_cmdLungWindow.Desc = "肺窗";
			this.m_cmdLungWindow.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_cmdLungWindow.ForeColor = System.Drawing.Color.White;
			this.m_cmdLungWindow.ImageOver = null;
			this.m_cmdLungWindow.ImageSelected = null;
			this.m_cmdLungWindow.ImgNormal = null;
			this.m_cmdLungWindow.IsDoubleStatus = false;
			this.m_cmdLungWindow.IsSelected = false;
			this.m_cmdLungWindow.IsUpClicked = true;
			this.m_cmdLungWindow.Location = new System.Drawing.Point(68, 626);
			this.m_cmdLungWindow.Name = "m_cmdLungWindow";
			this.m_cmdLungWindow.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.WindowLevel;
			this.m_cmdLungWindow.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_cmdLungWindow.Size = new System.Drawing.Size(MAXCELLCOUNT, 24);
			this.m_cmdLungWindow.TabIndex = 56;
			this.m_cmdLungWindow.Tag = "肺";
			this.m_cmdLungWindow.Text = "肺";
			this.m_cmdLungWindow.Tip = "肺窗";
			this.m_cmdLungWindow.Click += new System.EventHandler(this.m_cmdLungWindow_Click);
			// 
			// m_cmdROI
			// 
			this.m_cmdROI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_cmdROI.Desc = "ROI工具";
			this.m_cmdROI.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.ROI工具;
			this.m_cmdROI.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.ROI工具;
			this.m_cmdROI.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.ROI工具;
			this.m_cmdROI.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.ROI工具;
			this.m_cmdROI.IsDoubleStatus = false;
			this.m_cmdROI.IsSelected = false;
			this.m_cmdROI.IsUpClicked = false;
			this.m_cmdROI.Location = new System.Drawing.Point(75, 432);
			this.m_cmdROI.Name = "m_cmdROI";
			this.m_cmdROI.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.NONE;
			this.m_cmdROI.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.ROI;
			this.m_cmdROI.Size = new System.Drawing.Size(22, 22);
			this.m_cmdROI.TabIndex = 47;
			this.m_cmdROI.Tip = "ROI工具";
			this.m_cmdROI.Click += new System.EventHandler(this.m_cmdROI_Click);
			// 
			// ctlVbLabel1
			// 
			this.ctlVbLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.ctlVbLabel1.Desc = "纵隔窗";
			this.ctlVbLabel1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.ctlVbLabel1.ForeColor = System.Drawing.Color.White;
			this.ctlVbLabel1.ImageOver = null;
			this.ctlVbLabel1.ImageSelected = null;
			this.ctlVbLabel1.ImgNormal = null;
			this.ctlVbLabel1.IsDoubleStatus = false;
			this.ctlVbLabel1.IsSelected = false;
			this.ctlVbLabel1.IsUpClicked = true;
			this.ctlVbLabel1.Location = new System.Drawing.Point(8, 652);
			this.ctlVbLabel1.Name = "ctlVbLabel1";
			this.ctlVbLabel1.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.WindowLevel;
			this.ctlVbLabel1.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.ctlVbLabel1.Size = new System.Drawing.Size(37, 19);
			this.ctlVbLabel1.TabIndex = 60;
			this.ctlVbLabel1.Tag = "纵隔";
			this.ctlVbLabel1.Text = "纵隔";
			this.ctlVbLabel1.Tip = "纵隔窗";
			this.ctlVbLabel1.Click += new System.EventHandler(this.ctlVbLabel1_Click);
			// 
			// m_cmdTable
			// 
			this.m_cmdTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_cmdTable.Desc = "设置行与列";
			this.m_cmdTable.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.设置横列和竖列;
			this.m_cmdTable.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.设置横列和竖列;
			this.m_cmdTable.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.设置横列和竖列;
			this.m_cmdTable.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.设置横列和竖列;
			this.m_cmdTable.IsDoubleStatus = false;
			this.m_cmdTable.IsSelected = false;
			this.m_cmdTable.IsUpClicked = true;
			this.m_cmdTable.Location = new System.Drawing.Point(6, 432);
			this.m_cmdTable.Name = "m_cmdTable";
			this.m_cmdTable.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.SetLayout;
			this.m_cmdTable.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_cmdTable.Size = new System.Drawing.Size(22, 22);
			this.m_cmdTable.TabIndex = 23;
			this.m_cmdTable.Tip = "设置行与列";
			this.m_cmdTable.Click += new System.EventHandler(this.m_cmdTable_Click);
			// 
			// ctlVbLabel2
			// 
			this.ctlVbLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.ctlVbLabel2.Desc = "耳蜗窗";
			this.ctlVbLabel2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.ctlVbLabel2.ForeColor = System.Drawing.Color.White;
			this.ctlVbLabel2.ImageOver = null;
			this.ctlVbLabel2.ImageSelected = null;
			this.ctlVbLabel2.ImgNormal = null;
			this.ctlVbLabel2.IsDoubleStatus = false;
			this.ctlVbLabel2.IsSelected = false;
			this.ctlVbLabel2.IsUpClicked = true;
			this.ctlVbLabel2.Location = new System.Drawing.Point(68, 652);
			this.ctlVbLabel2.Name = "ctlVbLabel2";
			this.ctlVbLabel2.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.WindowLevel;
			this.ctlVbLabel2.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.ctlVbLabel2.Size = new System.Drawing.Size(41, 18);
			this.ctlVbLabel2.TabIndex = 61;
			this.ctlVbLabel2.Tag = "耳蜗";
			this.ctlVbLabel2.Text = "耳蜗";
			this.ctlVbLabel2.Tip = "耳蜗窗";
			this.ctlVbLabel2.Click += new System.EventHandler(this.ctlVbLabel2_Click);
			// 
			// straightLine1
			// 
			this.straightLine1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.straightLine1.BackColor = System.Drawing.Color.Transparent;
			this.straightLine1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
			this.straightLine1.LineType = Microsoft.Samples.StraightLineTypes.Horizontal;
			this.straightLine1.Location = new System.Drawing.Point(-9, 389);
			this.straightLine1.Name = "straightLine1";
			this.straightLine1.Size = new System.Drawing.Size(123, 10);
			this.straightLine1.TabIndex = 38;
			this.straightLine1.Text = "straightLine1";
			this.straightLine1.Click += new System.EventHandler(this.straightLine1_Click);
			// 
			// serialStack
			// 
			this.serialStack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.serialStack.AutoSize = true;
			this.serialStack.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.serialStack.ForeColor = System.Drawing.Color.White;
			this.serialStack.Location = new System.Drawing.Point(54, 534);
			this.serialStack.Name = "serialStack";
			this.serialStack.Size = new System.Drawing.Size(54, 18);
			this.serialStack.TabIndex = 68;
			this.serialStack.Tag = "";
			this.serialStack.Text = "系列";
			this.m_tip.SetToolTip(this.serialStack, "系列滚动");
			this.serialStack.UseVisualStyleBackColor = true;
			// 
			// m_cmdAutoFit
			// 
			this.m_cmdAutoFit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_cmdAutoFit.Desc = "所有单元自适应窗口";
			this.m_cmdAutoFit.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.自适应窗口;
			this.m_cmdAutoFit.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.自适应窗口;
			this.m_cmdAutoFit.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.自适应窗口;
			this.m_cmdAutoFit.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.自适应窗口;
			this.m_cmdAutoFit.IsDoubleStatus = false;
			this.m_cmdAutoFit.IsSelected = false;
			this.m_cmdAutoFit.IsUpClicked = true;
			this.m_cmdAutoFit.Location = new System.Drawing.Point(76, 404);
			this.m_cmdAutoFit.Name = "m_cmdAutoFit";
			this.m_cmdAutoFit.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.AutoFit;
			this.m_cmdAutoFit.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_cmdAutoFit.Size = new System.Drawing.Size(22, 22);
			this.m_cmdAutoFit.TabIndex = 24;
			this.m_cmdAutoFit.Tip = "自适应窗口";
			this.m_cmdAutoFit.Click += new System.EventHandler(this.m_cmdAutoFit_Click);
			// 
			// m_cmdMagnifier
			// 
			this.m_cmdMagnifier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_cmdMagnifier.Desc = "放大镜";
			this.m_cmdMagnifier.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.放大镜;
			this.m_cmdMagnifier.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.放大镜;
			this.m_cmdMagnifier.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.放大镜;
			this.m_cmdMagnifier.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.放大镜;
			this.m_cmdMagnifier.IsDoubleStatus = true;
			this.m_cmdMagnifier.IsSelected = false;
			this.m_cmdMagnifier.IsUpClicked = false;
			this.m_cmdMagnifier.Location = new System.Drawing.Point(6, 462);
			this.m_cmdMagnifier.Name = "m_cmdMagnifier";
			this.m_cmdMagnifier.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.Magnifier;
			this.m_cmdMagnifier.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_cmdMagnifier.Size = new System.Drawing.Size(22, 22);
			this.m_cmdMagnifier.TabIndex = 58;
			this.m_cmdMagnifier.Tip = "放大镜";
			this.m_cmdMagnifier.Click += new System.EventHandler(this.m_cmdMagnifier_Click);
			// 
			// m_cmdMegreRemove
			// 
			this.m_cmdMegreRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_cmdMegreRemove.Desc = "解除图像融合";
			this.m_cmdMegreRemove.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.解除图像融合2;
			this.m_cmdMegreRemove.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.解除图像融合2;
			this.m_cmdMegreRemove.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.解除图像融合2;
			this.m_cmdMegreRemove.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.解除图像融合2;
			this.m_cmdMegreRemove.IsDoubleStatus = false;
			this.m_cmdMegreRemove.IsSelected = false;
			this.m_cmdMegreRemove.IsUpClicked = true;
			this.m_cmdMegreRemove.Location = new System.Drawing.Point(76, 363);
			this.m_cmdMegreRemove.Name = "m_cmdMegreRemove";
			this.m_cmdMegreRemove.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.RemoveMerge;
			this.m_cmdMegreRemove.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_cmdMegreRemove.Size = new System.Drawing.Size(22, 22);
			this.m_cmdMegreRemove.TabIndex = 66;
			this.m_cmdMegreRemove.Tip = "解除图像融合";
			this.m_cmdMegreRemove.Click += new System.EventHandler(this.m_cmdMegreRemove_Click);
			// 
			// m_cmdMegre
			// 
			this.m_cmdMegre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_cmdMegre.Desc = "图像融合";
			this.m_cmdMegre.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.图像融合2;
			this.m_cmdMegre.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.图像融合2;
			this.m_cmdMegre.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.图像融合2;
			this.m_cmdMegre.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.图像融合2;
			this.m_cmdMegre.IsDoubleStatus = false;
			this.m_cmdMegre.IsSelected = false;
			this.m_cmdMegre.IsUpClicked = true;
			this.m_cmdMegre.Location = new System.Drawing.Point(76, 333);
			this.m_cmdMegre.Name = "m_cmdMegre";
			this.m_cmdMegre.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.Megre;
			this.m_cmdMegre.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_cmdMegre.Size = new System.Drawing.Size(22, 22);
			this.m_cmdMegre.TabIndex = 67;
			this.m_cmdMegre.Tip = "图像融合：只能融合第二张以后的图片，点选需融合图，融合往后的图像";
			this.m_cmdMegre.Click += new System.EventHandler(this.m_cmdMegre_Click);
			// 
			// m_cmdClearDummycolor
			// 
			this.m_cmdClearDummycolor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_cmdClearDummycolor.Desc = "去伪彩";
			this.m_cmdClearDummycolor.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.去伪彩;
			this.m_cmdClearDummycolor.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.去伪彩;
			this.m_cmdClearDummycolor.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.去伪彩;
			this.m_cmdClearDummycolor.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.去伪彩;
			this.m_cmdClearDummycolor.IsDoubleStatus = false;
			this.m_cmdClearDummycolor.IsSelected = false;
			this.m_cmdClearDummycolor.IsUpClicked = true;
			this.m_cmdClearDummycolor.Location = new System.Drawing.Point(41, 363);
			this.m_cmdClearDummycolor.Name = "m_cmdClearDummycolor";
			this.m_cmdClearDummycolor.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.ClearBugnosColor;
			this.m_cmdClearDummycolor.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_cmdClearDummycolor.Size = new System.Drawing.Size(22, 22);
			this.m_cmdClearDummycolor.TabIndex = 26;
			this.m_cmdClearDummycolor.Tip = "去伪彩：左键点击右键拖动绘图";
			this.m_cmdClearDummycolor.Click += new System.EventHandler(this.m_cmdClearDummycolor_Click);
			// 
			// m_cmdReversedPhase
			// 
			this.m_cmdReversedPhase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_cmdReversedPhase.Desc = "反相";
			this.m_cmdReversedPhase.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.反向;
			this.m_cmdReversedPhase.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.反向;
			this.m_cmdReversedPhase.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.反向;
			this.m_cmdReversedPhase.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.反向;
			this.m_cmdReversedPhase.IsDoubleStatus = false;
			this.m_cmdReversedPhase.IsSelected = false;
			this.m_cmdReversedPhase.IsUpClicked = true;
			this.m_cmdReversedPhase.Location = new System.Drawing.Point(41, 404);
			this.m_cmdReversedPhase.Name = "m_cmdReversedPhase";
			this.m_cmdReversedPhase.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.ReversedPhase;
			this.m_cmdReversedPhase.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_cmdReversedPhase.Size = new System.Drawing.Size(22, 22);
			this.m_cmdReversedPhase.TabIndex = 46;
			this.m_cmdReversedPhase.Tip = "反相";
			this.m_cmdReversedPhase.Click += new System.EventHandler(this.m_cmdReversedPhase_Click);
			// 
			// m_cmdDummycolor
			// 
			this.m_cmdDummycolor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_cmdDummycolor.Desc = "单击右键并拖移,设置伪彩";
			this.m_cmdDummycolor.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.伪彩;
			this.m_cmdDummycolor.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.伪彩;
			this.m_cmdDummycolor.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.伪彩;
			this.m_cmdDummycolor.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.伪彩;
			this.m_cmdDummycolor.IsDoubleStatus = false;
			this.m_cmdDummycolor.IsSelected = false;
			this.m_cmdDummycolor.IsUpClicked = false;
			this.m_cmdDummycolor.Location = new System.Drawing.Point(41, 333);
			this.m_cmdDummycolor.Name = "m_cmdDummycolor";
			this.m_cmdDummycolor.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.BugnosColor;
			this.m_cmdDummycolor.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_cmdDummycolor.Size = new System.Drawing.Size(22, 22);
			this.m_cmdDummycolor.TabIndex = 20;
			this.m_cmdDummycolor.Tip = "伪彩：：左键点击右键拖动绘图";
			this.m_cmdDummycolor.Click += new System.EventHandler(this.m_cmdDummycolor_Click);
			// 
			// m_lblMirrorVertical
			// 
			this.m_lblMirrorVertical.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_lblMirrorVertical.Desc = "";
			this.m_lblMirrorVertical.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.上下翻转;
			this.m_lblMirrorVertical.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.上下翻转;
			this.m_lblMirrorVertical.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.上下翻转;
			this.m_lblMirrorVertical.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.上下翻转;
			this.m_lblMirrorVertical.IsDoubleStatus = false;
			this.m_lblMirrorVertical.IsSelected = false;
			this.m_lblMirrorVertical.IsUpClicked = true;
			this.m_lblMirrorVertical.Location = new System.Drawing.Point(6, 363);
			this.m_lblMirrorVertical.Name = "m_lblMirrorVertical";
			this.m_lblMirrorVertical.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.MirrorVertical;
			this.m_lblMirrorVertical.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_lblMirrorVertical.Size = new System.Drawing.Size(22, 22);
			this.m_lblMirrorVertical.TabIndex = 34;
			this.m_lblMirrorVertical.Tip = "上下翻转";
			this.m_lblMirrorVertical.Click += new System.EventHandler(this.m_lblMirrorVertical_Click);
			// 
			// m_cmdScaleOffSetAll
			// 
			this.m_cmdScaleOffSetAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_cmdScaleOffSetAll.Desc = "同步缩放与偏移量";
			this.m_cmdScaleOffSetAll.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.同步缩放与偏移量;
			this.m_cmdScaleOffSetAll.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.同步缩放与偏移量;
			this.m_cmdScaleOffSetAll.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.同步缩放与偏移量;
			this.m_cmdScaleOffSetAll.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.同步缩放与偏移量;
			this.m_cmdScaleOffSetAll.IsDoubleStatus = false;
			this.m_cmdScaleOffSetAll.IsSelected = false;
			this.m_cmdScaleOffSetAll.IsUpClicked = true;
			this.m_cmdScaleOffSetAll.Location = new System.Drawing.Point(6, 290);
			this.m_cmdScaleOffSetAll.Name = "m_cmdScaleOffSetAll";
			this.m_cmdScaleOffSetAll.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.ScaleOffSetAll;
			this.m_cmdScaleOffSetAll.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_cmdScaleOffSetAll.Size = new System.Drawing.Size(22, 22);
			this.m_cmdScaleOffSetAll.TabIndex = 21;
			this.m_cmdScaleOffSetAll.Tip = "同步缩放与偏移量";
			this.m_cmdScaleOffSetAll.Click += new System.EventHandler(this.m_cmdScaleOffSetAll_Click);
			// 
			// ctlVbLabel11
			// 
			this.ctlVbLabel11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.ctlVbLabel11.Desc = "影像滤波综合处理";
			this.ctlVbLabel11.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.影像工具集;
			this.ctlVbLabel11.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.影像工具集;
			this.ctlVbLabel11.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.影像工具集;
			this.ctlVbLabel11.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.影像工具集;
			this.ctlVbLabel11.IsDoubleStatus = false;
			this.ctlVbLabel11.IsSelected = false;
			this.ctlVbLabel11.IsUpClicked = true;
			this.ctlVbLabel11.Location = new System.Drawing.Point(76, 97);
			this.ctlVbLabel11.Name = "ctlVbLabel11";
			this.ctlVbLabel11.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.NONE;
			this.ctlVbLabel11.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.Line;
			this.ctlVbLabel11.Size = new System.Drawing.Size(22, 22);
			this.ctlVbLabel11.TabIndex = 77;
			this.ctlVbLabel11.Tip = "影像滤波综合处理";
			this.m_tip.SetToolTip(this.ctlVbLabel11, "影像滤波综合处理");
			this.ctlVbLabel11.Click += new System.EventHandler(this.m_cmdTool_Click);
			// 
			// ctlVbLabel3
			// 
			this.ctlVbLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.ctlVbLabel3.Desc = "拼图";
			this.ctlVbLabel3.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources._1_45;
			this.ctlVbLabel3.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources._1_45;
			this.ctlVbLabel3.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources._1_45;
			this.ctlVbLabel3.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources._1_45;
			this.ctlVbLabel3.IsDoubleStatus = false;
			this.ctlVbLabel3.IsSelected = false;
			this.ctlVbLabel3.IsUpClicked = true;
			this.ctlVbLabel3.Location = new System.Drawing.Point(76, 186);
			this.ctlVbLabel3.Name = "ctlVbLabel3";
			this.ctlVbLabel3.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.TihuiRight;
			this.ctlVbLabel3.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.ctlVbLabel3.Size = new System.Drawing.Size(22, 22);
			this.ctlVbLabel3.TabIndex = 71;
			this.ctlVbLabel3.Tip = "拼图";
			this.m_tip.SetToolTip(this.ctlVbLabel3, "拼图");
			this.ctlVbLabel3.Click += new System.EventHandler(this.m_cmdTihuiRight_Click);
			// 
			// m_lblPolygon
			// 
			this.m_lblPolygon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_lblPolygon.Desc = "任意多边形工具";
			this.m_lblPolygon.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.任意多边形工具;
			this.m_lblPolygon.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.任意多边形工具;
			this.m_lblPolygon.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.任意多边形工具;
			this.m_lblPolygon.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.任意多边形工具;
			this.m_lblPolygon.IsDoubleStatus = false;
			this.m_lblPolygon.IsSelected = false;
			this.m_lblPolygon.IsUpClicked = false;
			this.m_lblPolygon.Location = new System.Drawing.Point(76, 157);
			this.m_lblPolygon.Name = "m_lblPolygon";
			this.m_lblPolygon.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.NONE;
			this.m_lblPolygon.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.Polygon;
			this.m_lblPolygon.Size = new System.Drawing.Size(22, 22);
			this.m_lblPolygon.TabIndex = 5;
			this.m_lblPolygon.Tip = "任意多边形工具：左键点击右键绘图";
			this.m_lblPolygon.Click += new System.EventHandler(this.m_lblPolygon_Click);
			// 
			// m_lblMirrorHorizontal
			// 
			this.m_lblMirrorHorizontal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_lblMirrorHorizontal.Desc = "";
			this.m_lblMirrorHorizontal.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.水平翻转;
			this.m_lblMirrorHorizontal.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.水平翻转;
			this.m_lblMirrorHorizontal.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.水平翻转;
			this.m_lblMirrorHorizontal.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.水平翻转;
			this.m_lblMirrorHorizontal.IsDoubleStatus = false;
			this.m_lblMirrorHorizontal.IsSelected = false;
			this.m_lblMirrorHorizontal.IsUpClicked = true;
			this.m_lblMirrorHorizontal.Location = new System.Drawing.Point(6, 333);
			this.m_lblMirrorHorizontal.Name = "m_lblMirrorHorizontal";
			this.m_lblMirrorHorizontal.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.MirrorHorizontal;
			this.m_lblMirrorHorizontal.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_lblMirrorHorizontal.Size = new System.Drawing.Size(22, 22);
			this.m_lblMirrorHorizontal.TabIndex = 33;
			this.m_lblMirrorHorizontal.Tip = "水平翻转";
			this.m_lblMirrorHorizontal.Click += new System.EventHandler(this.m_lblMirrorHorizontal_Click);
			// 
			// m_lblShapeBurn
			// 
			this.m_lblShapeBurn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_lblShapeBurn.Desc = "清除当前数据";
			this.m_lblShapeBurn.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.清除单张;
			this.m_lblShapeBurn.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.清除单张;
			this.m_lblShapeBurn.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.清除单张;
			this.m_lblShapeBurn.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.清除单张;
			this.m_lblShapeBurn.IsDoubleStatus = false;
			this.m_lblShapeBurn.IsSelected = false;
			this.m_lblShapeBurn.IsUpClicked = true;
			this.m_lblShapeBurn.Location = new System.Drawing.Point(41, 290);
			this.m_lblShapeBurn.Name = "m_lblShapeBurn";
			this.m_lblShapeBurn.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.ClearCell;
			this.m_lblShapeBurn.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_lblShapeBurn.Size = new System.Drawing.Size(22, 22);
			this.m_lblShapeBurn.TabIndex = 63;
			this.m_lblShapeBurn.Tip = "清除当前数据：点选当前数据删除";
			this.m_lblShapeBurn.Click += new System.EventHandler(this.m_lblShapeBurn_Click);
			// 
			// m_cmdClearShape
			// 
			this.m_cmdClearShape.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_cmdClearShape.Desc = "单击右键并拖移。";
			this.m_cmdClearShape.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.移出当前标注对象;
			this.m_cmdClearShape.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.移出当前标注对象;
			this.m_cmdClearShape.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.移出当前标注对象;
			this.m_cmdClearShape.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.移出当前标注对象;
			this.m_cmdClearShape.IsDoubleStatus = false;
			this.m_cmdClearShape.IsSelected = false;
			this.m_cmdClearShape.IsUpClicked = true;
			this.m_cmdClearShape.Location = new System.Drawing.Point(41, 258);
			this.m_cmdClearShape.Name = "m_cmdClearShape";
			this.m_cmdClearShape.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.DeleteShape;
			this.m_cmdClearShape.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_cmdClearShape.Size = new System.Drawing.Size(22, 22);
			this.m_cmdClearShape.TabIndex = 14;
			this.m_cmdClearShape.Tip = "移除当前标注对象：未刻入标注（变白前）使用，点选标注即可";
			this.m_cmdClearShape.Click += new System.EventHandler(this.m_cmdClearShape_Click);
			// 
			// m_cmdClearShapesAll
			// 
			this.m_cmdClearShapesAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_cmdClearShapesAll.Desc = "单击,移除当前单元的所有标注对象";
			this.m_cmdClearShapesAll.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.清除所有标注和对象1;
			this.m_cmdClearShapesAll.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.清除所有标注和对象1;
			this.m_cmdClearShapesAll.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.清除所有标注和对象1;
			this.m_cmdClearShapesAll.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.清除所有标注和对象1;
			this.m_cmdClearShapesAll.IsDoubleStatus = false;
			this.m_cmdClearShapesAll.IsSelected = false;
			this.m_cmdClearShapesAll.IsUpClicked = true;
			this.m_cmdClearShapesAll.Location = new System.Drawing.Point(76, 258);
			this.m_cmdClearShapesAll.Name = "m_cmdClearShapesAll";
			this.m_cmdClearShapesAll.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.DeleteShapeAll;
			this.m_cmdClearShapesAll.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_cmdClearShapesAll.Size = new System.Drawing.Size(22, 22);
			this.m_cmdClearShapesAll.TabIndex = 15;
			this.m_cmdClearShapesAll.Tip = "移除所有标注对象";
			this.m_cmdClearShapesAll.Click += new System.EventHandler(this.m_cmdClearShapesAll_Click);
			// 
			// straightLine3
			// 
			this.straightLine3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.straightLine3.BackColor = System.Drawing.Color.Transparent;
			this.straightLine3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
			this.straightLine3.LineType = Microsoft.Samples.StraightLineTypes.Horizontal;
			this.straightLine3.Location = new System.Drawing.Point(-9, 318);
			this.straightLine3.Name = "straightLine3";
			this.straightLine3.Size = new System.Drawing.Size(123, 10);
			this.straightLine3.TabIndex = 39;
			this.straightLine3.Text = "straightLine3";
			this.straightLine3.Click += new System.EventHandler(this.straightLine3_Click);
			// 
			// straightLine4
			// 
			this.straightLine4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.straightLine4.BackColor = System.Drawing.Color.Transparent;
			this.straightLine4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
			this.straightLine4.LineType = Microsoft.Samples.StraightLineTypes.Horizontal;
			this.straightLine4.Location = new System.Drawing.Point(-9, 51);
			this.straightLine4.Name = "straightLine4";
			this.straightLine4.Size = new System.Drawing.Size(123, 10);
			this.straightLine4.TabIndex = 40;
			this.straightLine4.Text = "straightLine4";
			this.straightLine4.Click += new System.EventHandler(this.straightLine4_Click);
			// 
			// m_cmdClearImageAll
			// 
			this.m_cmdClearImageAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_cmdClearImageAll.Desc = "清除所有图片";
			this.m_cmdClearImageAll.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.清除所有图片1;
			this.m_cmdClearImageAll.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.清除所有图片1;
			this.m_cmdClearImageAll.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.清除所有图片1;
			this.m_cmdClearImageAll.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.清除所有图片1;
			this.m_cmdClearImageAll.IsDoubleStatus = false;
			this.m_cmdClearImageAll.IsSelected = false;
			this.m_cmdClearImageAll.IsUpClicked = true;
			this.m_cmdClearImageAll.Location = new System.Drawing.Point(76, 290);
			this.m_cmdClearImageAll.Name = "m_cmdClearImageAll";
			this.m_cmdClearImageAll.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.ClearImageAll;
			this.m_cmdClearImageAll.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_cmdClearImageAll.Size = new System.Drawing.Size(22, 22);
			this.m_cmdClearImageAll.TabIndex = MAXCELLCOUNT;
			this.m_cmdClearImageAll.Tip = "清除所有图片";
			this.m_cmdClearImageAll.Click += new System.EventHandler(this.m_cmdClearImageAll_Click);
			// 
			// m_lblProtractor
			// 
			this.m_lblProtractor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_lblProtractor.Desc = "量角仪工具";
			this.m_lblProtractor.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.量角仪工具;
			this.m_lblProtractor.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.量角仪工具;
			this.m_lblProtractor.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.量角仪工具;
			this.m_lblProtractor.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.量角仪工具;
			this.m_lblProtractor.IsDoubleStatus = false;
			this.m_lblProtractor.IsSelected = false;
			this.m_lblProtractor.IsUpClicked = false;
			this.m_lblProtractor.Location = new System.Drawing.Point(6, 186);
			this.m_lblProtractor.Name = "m_lblProtractor";
			this.m_lblProtractor.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.NONE;
			this.m_lblProtractor.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.Protractor;
			this.m_lblProtractor.Size = new System.Drawing.Size(22, 22);
			this.m_lblProtractor.TabIndex = 6;
			this.m_lblProtractor.Tip = "量角仪工具：左键点击右键绘图，建议在大图使用";
			this.m_lblProtractor.Click += new System.EventHandler(this.m_lblProtractor_Click);
			// 
			// ctlVbLabel8
			// 
			this.ctlVbLabel8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.ctlVbLabel8.Desc = "3D纹理映射重建";
			this.ctlVbLabel8.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.三D纹理映射重建;
			this.ctlVbLabel8.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.三D纹理映射重建;
			this.ctlVbLabel8.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.三D纹理映射重建;
			this.ctlVbLabel8.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.三D纹理映射重建;
			this.ctlVbLabel8.IsDoubleStatus = false;
			this.ctlVbLabel8.IsSelected = false;
			this.ctlVbLabel8.IsUpClicked = false;
			this.ctlVbLabel8.Location = new System.Drawing.Point(76, 66);
			this.ctlVbLabel8.Name = "ctlVbLabel8";
			this.ctlVbLabel8.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.GPU;
			this.ctlVbLabel8.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.Line;
			this.ctlVbLabel8.Size = new System.Drawing.Size(22, 22);
			this.ctlVbLabel8.TabIndex = 73;
			this.ctlVbLabel8.Tip = "3D纹理映射重建：先载入序列";
			this.ctlVbLabel8.Click += new System.EventHandler(this.m_cmdGPU_Click);
			// 
			// m_lblEllipse
			// 
			this.m_lblEllipse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_lblEllipse.Desc = "椭圆工具";
			this.m_lblEllipse.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.椭圆工具;
			this.m_lblEllipse.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.椭圆工具;
			this.m_lblEllipse.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.椭圆工具;
			this.m_lblEllipse.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.椭圆工具;
			this.m_lblEllipse.IsDoubleStatus = false;
			this.m_lblEllipse.IsSelected = false;
			this.m_lblEllipse.IsUpClicked = false;
			this.m_lblEllipse.Location = new System.Drawing.Point(6, 157);
			this.m_lblEllipse.Name = "m_lblEllipse";
			this.m_lblEllipse.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.NONE;
			this.m_lblEllipse.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.Ellipse;
			this.m_lblEllipse.Size = new System.Drawing.Size(22, 22);
			this.m_lblEllipse.TabIndex = 4;
			this.m_lblEllipse.Tip = "椭圆工具：左键点击右键绘图";
			this.m_lblEllipse.Click += new System.EventHandler(this.m_lblEllipse_Click);
			// 
			// m_lblRect
			// 
			this.m_lblRect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_lblRect.Desc = "矩形工具";
			this.m_lblRect.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.矩形工具;
			this.m_lblRect.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.矩形工具;
			this.m_lblRect.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.矩形工具;
			this.m_lblRect.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.矩形工具;
			this.m_lblRect.IsDoubleStatus = false;
			this.m_lblRect.IsSelected = false;
			this.m_lblRect.IsUpClicked = false;
			this.m_lblRect.Location = new System.Drawing.Point(41, 157);
			this.m_lblRect.Name = "m_lblRect";
			this.m_lblRect.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.NONE;
			this.m_lblRect.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.Rectangle;
			this.m_lblRect.Size = new System.Drawing.Size(22, 22);
			this.m_lblRect.TabIndex = 3;
			this.m_lblRect.Tip = "矩形工具：左键点击右键绘图";
			this.m_lblRect.Click += new System.EventHandler(this.m_lblRect_Click);
			// 
			// m_lblRotateLeft
			// 
			this.m_lblRotateLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_lblRotateLeft.Desc = "";
			this.m_lblRotateLeft.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.逆时针旋转90度;
			this.m_lblRotateLeft.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.逆时针旋转90度;
			this.m_lblRotateLeft.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.逆时针旋转90度;
			this.m_lblRotateLeft.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.逆时针旋转90度;
			this.m_lblRotateLeft.IsDoubleStatus = false;
			this.m_lblRotateLeft.IsSelected = false;
			this.m_lblRotateLeft.IsUpClicked = true;
			this.m_lblRotateLeft.Location = new System.Drawing.Point(76, 228);
			this.m_lblRotateLeft.Name = "m_lblRotateLeft";
			this.m_lblRotateLeft.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.RotateLeft;
			this.m_lblRotateLeft.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_lblRotateLeft.Size = new System.Drawing.Size(22, 22);
			this.m_lblRotateLeft.TabIndex = 32;
			this.m_lblRotateLeft.Tip = "逆时针旋转90度";
			this.m_lblRotateLeft.Click += new System.EventHandler(this.m_lblRotateLeft_Click);
			// 
			// m_lblRotateRight
			// 
			this.m_lblRotateRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_lblRotateRight.Desc = "";
			this.m_lblRotateRight.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.顺时针旋转90度;
			this.m_lblRotateRight.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.顺时针旋转90度;
			this.m_lblRotateRight.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.顺时针旋转90度;
			this.m_lblRotateRight.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.顺时针旋转90度;
			this.m_lblRotateRight.IsDoubleStatus = false;
			this.m_lblRotateRight.IsSelected = false;
			this.m_lblRotateRight.IsUpClicked = true;
			this.m_lblRotateRight.Location = new System.Drawing.Point(41, 228);
			this.m_lblRotateRight.Name = "m_lblRotateRight";
			this.m_lblRotateRight.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.RotateRight;
			this.m_lblRotateRight.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_lblRotateRight.Size = new System.Drawing.Size(22, 22);
			this.m_lblRotateRight.TabIndex = 31;
			this.m_lblRotateRight.Tip = "顺时针旋转90度";
			this.m_lblRotateRight.Click += new System.EventHandler(this.m_lblRotateRight_Click);
			// 
			// m_cmdHideDicomInfo
			// 
			this.m_cmdHideDicomInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_cmdHideDicomInfo.Desc = "当前操作:显示或隐藏Dicom信息";
			this.m_cmdHideDicomInfo.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.显示或隐藏Dicom信息;
			this.m_cmdHideDicomInfo.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.显示或隐藏Dicom信息;
			this.m_cmdHideDicomInfo.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.显示或隐藏Dicom信息;
			this.m_cmdHideDicomInfo.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.显示或隐藏Dicom信息;
			this.m_cmdHideDicomInfo.IsDoubleStatus = true;
			this.m_cmdHideDicomInfo.IsSelected = false;
			this.m_cmdHideDicomInfo.IsUpClicked = false;
			this.m_cmdHideDicomInfo.Location = new System.Drawing.Point(6, 258);
			this.m_cmdHideDicomInfo.Name = "m_cmdHideDicomInfo";
			this.m_cmdHideDicomInfo.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.DisplayDicomInfo;
			this.m_cmdHideDicomInfo.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_cmdHideDicomInfo.Size = new System.Drawing.Size(22, 22);
			this.m_cmdHideDicomInfo.TabIndex = 36;
			this.m_cmdHideDicomInfo.Tip = "显示或隐藏Dicom信息";
			this.m_cmdHideDicomInfo.Click += new System.EventHandler(this.m_cmdHideDicomInfo_Click);
			// 
			// m_lblHide
			// 
			this.m_lblHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_lblHide.Desc = "当前操作:隐藏或显示标注信息";
			this.m_lblHide.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.隐藏标注信息;
			this.m_lblHide.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.隐藏标注信息;
			this.m_lblHide.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.隐藏标注信息;
			this.m_lblHide.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.隐藏标注信息;
			this.m_lblHide.IsDoubleStatus = true;
			this.m_lblHide.IsSelected = false;
			this.m_lblHide.IsUpClicked = false;
			this.m_lblHide.Location = new System.Drawing.Point(6, 228);
			this.m_lblHide.Name = "m_lblHide";
			this.m_lblHide.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.DisplyMackObject;
			this.m_lblHide.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_lblHide.Size = new System.Drawing.Size(22, 22);
			this.m_lblHide.TabIndex = 30;
			this.m_lblHide.Tip = "隐藏标注信息";
			this.m_lblHide.Click += new System.EventHandler(this.m_lblHide_Click);
			// 
			// m_cmdSave
			// 
			this.m_cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_cmdSave.Desc = "保存";
			this.m_cmdSave.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.保存;
			this.m_cmdSave.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.保存;
			this.m_cmdSave.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.保存;
			this.m_cmdSave.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.保存;
			this.m_cmdSave.IsDoubleStatus = false;
			this.m_cmdSave.IsSelected = false;
			this.m_cmdSave.IsUpClicked = true;
			this.m_cmdSave.Location = new System.Drawing.Point(29, 24);
			this.m_cmdSave.Name = "m_cmdSave";
			this.m_cmdSave.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.Save;
			this.m_cmdSave.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_cmdSave.Size = new System.Drawing.Size(22, 22);
			this.m_cmdSave.TabIndex = 10;
			this.m_cmdSave.Tip = "保存";
			this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
			// 
			// ctlVbLabel10
			// 
			this.ctlVbLabel10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.ctlVbLabel10.Desc = "展开系列";
			this.ctlVbLabel10.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.图像系列展开;
			this.ctlVbLabel10.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.图像系列展开;
			this.ctlVbLabel10.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.图像系列展开;
			this.ctlVbLabel10.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.图像系列展开;
			this.ctlVbLabel10.IsDoubleStatus = false;
			this.ctlVbLabel10.IsSelected = false;
			this.ctlVbLabel10.IsUpClicked = true;
			this.ctlVbLabel10.Location = new System.Drawing.Point(76, 24);
			this.ctlVbLabel10.Name = "ctlVbLabel10";
			this.ctlVbLabel10.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.OpenSerial;
			this.ctlVbLabel10.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.ctlVbLabel10.Size = new System.Drawing.Size(22, 22);
			this.ctlVbLabel10.TabIndex = 76;
			this.ctlVbLabel10.Tip = "展开系列：载入序列后选择该序列再点击序列展开";
			// 
			// m_lblArrow
			// 
			this.m_lblArrow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_lblArrow.Desc = "箭头工具";
			this.m_lblArrow.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.移动工具;
			this.m_lblArrow.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.移动工具;
			this.m_lblArrow.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.移动工具;
			this.m_lblArrow.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.移动工具;
			this.m_lblArrow.IsDoubleStatus = false;
			this.m_lblArrow.IsSelected = false;
			this.m_lblArrow.IsUpClicked = false;
			this.m_lblArrow.Location = new System.Drawing.Point(6, 127);
			this.m_lblArrow.Name = "m_lblArrow";
			this.m_lblArrow.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.NONE;
			this.m_lblArrow.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_lblArrow.Size = new System.Drawing.Size(22, 22);
			this.m_lblArrow.TabIndex = 7;
			this.m_lblArrow.Tip = "移动工具";
			this.m_lblArrow.Click += new System.EventHandler(this.m_lblArrow_Click);
			// 
			// m_lblLine
			// 
			this.m_lblLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_lblLine.Desc = "直线工具";
			this.m_lblLine.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.直线工具;
			this.m_lblLine.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.直线工具;
			this.m_lblLine.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.直线工具;
			this.m_lblLine.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.直线工具;
			this.m_lblLine.IsDoubleStatus = false;
			this.m_lblLine.IsSelected = false;
			this.m_lblLine.IsUpClicked = false;
			this.m_lblLine.Location = new System.Drawing.Point(41, 127);
			this.m_lblLine.Name = "m_lblLine";
			this.m_lblLine.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.NONE;
			this.m_lblLine.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.Line;
			this.m_lblLine.Size = new System.Drawing.Size(22, 22);
			this.m_lblLine.TabIndex = 2;
			this.m_lblLine.Tip = "直线工具：左键点击右键绘图";
			this.m_lblLine.Click += new System.EventHandler(this.m_lblLine_Click);
			// 
			// ctlVbLabel5
			// 
			this.ctlVbLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.ctlVbLabel5.Desc = "VRT三维重建";
			this.ctlVbLabel5.Image = ((System.Drawing.Image)(resources.GetObject("ctlVbLabel5.Image")));
			this.ctlVbLabel5.ImageOver = ((System.Drawing.Image)(resources.GetObject("ctlVbLabel5.ImageOver")));
			this.ctlVbLabel5.ImageSelected = ((System.Drawing.Image)(resources.GetObject("ctlVbLabel5.ImageSelected")));
			this.ctlVbLabel5.ImgNormal = ((System.Drawing.Image)(resources.GetObject("ctlVbLabel5.ImgNormal")));
			this.ctlVbLabel5.IsDoubleStatus = false;
			this.ctlVbLabel5.IsSelected = false;
			this.ctlVbLabel5.IsUpClicked = true;
			this.ctlVbLabel5.Location = new System.Drawing.Point(6, 66);
			this.ctlVbLabel5.Name = "ctlVbLabel5";
			this.ctlVbLabel5.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.NONE;
			this.ctlVbLabel5.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.ctlVbLabel5.Size = new System.Drawing.Size(22, 22);
			this.ctlVbLabel5.TabIndex = 70;
			this.ctlVbLabel5.Tip = "VRT三维重建：先载入序列";
			this.ctlVbLabel5.Click += new System.EventHandler(this.m_cmdVRT_Click);
			// 
			// ctlVbLabel9
			// 
			this.ctlVbLabel9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.ctlVbLabel9.Desc = "任意面切割重建";
			this.ctlVbLabel9.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.任意切面切割重建;
			this.ctlVbLabel9.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.任意切面切割重建;
			this.ctlVbLabel9.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.任意切面切割重建;
			this.ctlVbLabel9.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.任意切面切割重建;
			this.ctlVbLabel9.IsDoubleStatus = false;
			this.ctlVbLabel9.IsSelected = false;
			this.ctlVbLabel9.IsUpClicked = true;
			this.ctlVbLabel9.Location = new System.Drawing.Point(6, 97);
			this.ctlVbLabel9.Name = "ctlVbLabel9";
			this.ctlVbLabel9.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.NONE;
			this.ctlVbLabel9.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.Line;
			this.ctlVbLabel9.Size = new System.Drawing.Size(22, 22);
			this.ctlVbLabel9.TabIndex = 74;
			this.ctlVbLabel9.Tip = "任意切面切割重建：先载入序列";
			this.ctlVbLabel9.Click += new System.EventHandler(this.m_cmdTihuiLeft_Click);
			// 
			// ctlVbLabel6
			// 
			this.ctlVbLabel6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.ctlVbLabel6.Desc = "MPR多平面重建";
			this.ctlVbLabel6.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.MPR多平面重建;
			this.ctlVbLabel6.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.MPR多平面重建;
			this.ctlVbLabel6.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.MPR多平面重建;
			this.ctlVbLabel6.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.MPR多平面重建;
			this.ctlVbLabel6.IsDoubleStatus = false;
			this.ctlVbLabel6.IsSelected = false;
			this.ctlVbLabel6.IsUpClicked = true;
			this.ctlVbLabel6.Location = new System.Drawing.Point(41, 97);
			this.ctlVbLabel6.Name = "ctlVbLabel6";
			this.ctlVbLabel6.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.NONE;
			this.ctlVbLabel6.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.Line;
			this.ctlVbLabel6.Size = new System.Drawing.Size(22, 22);
			this.ctlVbLabel6.TabIndex = 72;
			this.ctlVbLabel6.Tip = "MPR多平面重建：先载入序列";
			this.m_tip.SetToolTip(this.ctlVbLabel6, "MPR多平面重建");
			this.ctlVbLabel6.Click += new System.EventHandler(this.m_cmdMPR_Click);
			// 
			// m_lblShapeText
			// 
			this.m_lblShapeText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_lblShapeText.Desc = "文本工具";
			this.m_lblShapeText.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.文本工具;
			this.m_lblShapeText.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.文本工具;
			this.m_lblShapeText.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.文本工具;
			this.m_lblShapeText.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.文本工具;
			this.m_lblShapeText.IsDoubleStatus = false;
			this.m_lblShapeText.IsSelected = false;
			this.m_lblShapeText.IsUpClicked = false;
			this.m_lblShapeText.Location = new System.Drawing.Point(41, 186);
			this.m_lblShapeText.Name = "m_lblShapeText";
			this.m_lblShapeText.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.NONE;
			this.m_lblShapeText.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.Text;
			this.m_lblShapeText.Size = new System.Drawing.Size(22, 22);
			this.m_lblShapeText.TabIndex = 35;
			this.m_lblShapeText.Tip = "文本工具：左键点击右键输入文字";
			this.m_lblShapeText.Click += new System.EventHandler(this.m_lblShapeText_Click);
			// 
			// straightLine2
			// 
			this.straightLine2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.straightLine2.BackColor = System.Drawing.Color.Transparent;
			this.straightLine2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
			this.straightLine2.LineType = Microsoft.Samples.StraightLineTypes.Horizontal;
			this.straightLine2.Location = new System.Drawing.Point(-9, 212);
			this.straightLine2.Name = "straightLine2";
			this.straightLine2.Size = new System.Drawing.Size(123, 10);
			this.straightLine2.TabIndex = 29;
			this.straightLine2.Text = "straightLine2";
			this.straightLine2.Click += new System.EventHandler(this.straightLine2_Click);
			// 
			// m_cmdComment
			// 
			this.m_cmdComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_cmdComment.Desc = "评片";
			this.m_cmdComment.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.导入CT系列;
			this.m_cmdComment.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.导入CT系列;
			this.m_cmdComment.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.导入CT系列;
			this.m_cmdComment.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.导入CT系列;
			this.m_cmdComment.IsDoubleStatus = false;
			this.m_cmdComment.IsSelected = false;
			this.m_cmdComment.IsUpClicked = true;
			this.m_cmdComment.Location = new System.Drawing.Point(53, 24);
			this.m_cmdComment.Name = "m_cmdComment";
			this.m_cmdComment.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.Comment;
			this.m_cmdComment.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_cmdComment.Size = new System.Drawing.Size(22, 22);
			this.m_cmdComment.TabIndex = 57;
			this.m_cmdComment.Tip = "导入CT系列：载入序列方法";
			this.m_cmdComment.Click += new System.EventHandler(this.m_cmdComment_Click);
			// 
			// m_lblArrowLine
			// 
			this.m_lblArrowLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_lblArrowLine.Desc = "直线工具";
			this.m_lblArrowLine.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.直线工具2;
			this.m_lblArrowLine.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.直线工具2;
			this.m_lblArrowLine.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.直线工具2;
			this.m_lblArrowLine.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.直线工具2;
			this.m_lblArrowLine.IsDoubleStatus = false;
			this.m_lblArrowLine.IsSelected = false;
			this.m_lblArrowLine.IsUpClicked = false;
			this.m_lblArrowLine.Location = new System.Drawing.Point(76, 127);
			this.m_lblArrowLine.Name = "m_lblArrowLine";
			this.m_lblArrowLine.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.NONE;
			this.m_lblArrowLine.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.Arrow;
			this.m_lblArrowLine.Size = new System.Drawing.Size(22, 22);
			this.m_lblArrowLine.TabIndex = 43;
			this.m_lblArrowLine.Tip = "直线工具：左键点击右键绘图";
			this.m_lblArrowLine.Click += new System.EventHandler(this.m_lblArrowLine_Click);
			// 
			// pnlTitle
			// 
			this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
			this.pnlTitle.Controls.Add(this.ctlSwitchImage);
			this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
			this.pnlTitle.Location = new System.Drawing.Point(0, 0);
			this.pnlTitle.Name = "pnlTitle";
			this.pnlTitle.Size = new System.Drawing.Size(101, 16);
			this.pnlTitle.TabIndex = 27;
			// 
			// ctlSwitchImage
			// 
			this.ctlSwitchImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.ctlSwitchImage.Desc = "调换图像";
			this.ctlSwitchImage.Enabled = false;
			this.ctlSwitchImage.ImageOver = null;
			this.ctlSwitchImage.ImageSelected = null;
			this.ctlSwitchImage.ImgNormal = null;
			this.ctlSwitchImage.IsDoubleStatus = true;
			this.ctlSwitchImage.IsSelected = false;
			this.ctlSwitchImage.IsUpClicked = false;
			this.ctlSwitchImage.Location = new System.Drawing.Point(54, 3);
			this.ctlSwitchImage.Name = "ctlSwitchImage";
			this.ctlSwitchImage.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.DcmtoBmp;
			this.ctlSwitchImage.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.ctlSwitchImage.Size = new System.Drawing.Size(13, 13);
			this.ctlSwitchImage.TabIndex = 65;
			this.ctlSwitchImage.Tip = "dcm转bmp";
			this.ctlSwitchImage.Visible = false;
			this.ctlSwitchImage.Click += new System.EventHandler(this.ctlSwitchImage_Click);
			// 
			// m_cmdOpen
			// 
			this.m_cmdOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.m_cmdOpen.Desc = "打开";
			this.m_cmdOpen.Image = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.打开;
			this.m_cmdOpen.ImageOver = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.打开;
			this.m_cmdOpen.ImageSelected = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.打开;
			this.m_cmdOpen.ImgNormal = global::jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties.Resources.打开;
			this.m_cmdOpen.IsDoubleStatus = false;
			this.m_cmdOpen.IsSelected = false;
			this.m_cmdOpen.IsUpClicked = true;
			this.m_cmdOpen.Location = new System.Drawing.Point(6, 24);
			this.m_cmdOpen.Name = "m_cmdOpen";
			this.m_cmdOpen.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.OpenFile;
			this.m_cmdOpen.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.m_cmdOpen.Size = new System.Drawing.Size(22, 22);
			this.m_cmdOpen.TabIndex = 9;
			this.m_cmdOpen.Tip = "打开";
			this.m_cmdOpen.Click += new System.EventHandler(this.m_cmdOpen_Click);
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
			this.stsStatus.Location = new System.Drawing.Point(0, 631);
			this.stsStatus.Name = "stsStatus";
			this.stsStatus.Size = new System.Drawing.Size(780, 22);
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
			this.ctlVbBotton1.ShapeOperator = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeOperator.NONE;
			this.ctlVbBotton1.ShapeType = jalmeDor.Pacs.Control.Dicom_Ex.Gui.VbShapeType.NONE;
			this.ctlVbBotton1.Size = new System.Drawing.Size(30, 34);
			this.ctlVbBotton1.TabIndex = 1;
			this.ctlVbBotton1.Tip = null;
			// 
			// ctlViewBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_splitControl);
			this.Controls.Add(this.stsStatus);
			this.Name = "ctlViewBox";
			this.Size = new System.Drawing.Size(780, 653);
			this.m_splitControl.Panel1.ResumeLayout(false);
			this.m_splitControl.Panel1.PerformLayout();
			this.m_splitControl.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_splitControl)).EndInit();
			this.m_splitControl.ResumeLayout(false);
			this.panel_ImgTools.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.axViewBox)).EndInit();
			this.pnlTool.ResumeLayout(false);
			this.pnlTool.PerformLayout();
			this.pnlTitle.ResumeLayout(false);
			this.stsStatus.ResumeLayout(false);
			this.stsStatus.PerformLayout();
			this.m_TextMenu.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
        #endregion
    }
}
