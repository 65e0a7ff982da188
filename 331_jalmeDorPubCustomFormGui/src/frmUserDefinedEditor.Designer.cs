using System;
using jalmeDor.Properties;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.EmrEditor.Core;
using jalmeDor.Pub.Template.Gui;

namespace jalmeDor.Pub.CustomForm.Gui
{
    /// <summary>
    /// 功能：用户自定义编辑器
    /// </summary>
    public partial class frmUserDefinedEditor : frmMDI_Child_Base
    {
        /// <summary>
        /// Each toolbox button's Tag holds a control type name; the side panels start hidden and
        /// share m_cmdToolbox_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUserDefinedEditor));
            this.m_grbToolbox = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_cmdSourceGrid = new System.Windows.Forms.Button();
            this.m_cmdPictureBox = new System.Windows.Forms.Button();
            this.m_cmdListView = new System.Windows.Forms.Button();
            this.m_cmdLabel = new System.Windows.Forms.Button();
            this.m_cmdSign = new System.Windows.Forms.Button();
            this.m_cmdRichTextBox_DS = new System.Windows.Forms.Button();
            this.m_cmdGroupBox = new System.Windows.Forms.Button();
            this.m_cmdRichTextBox = new System.Windows.Forms.Button();
            this.m_cmdRadioBox = new System.Windows.Forms.Button();
            this.m_cmdCheckBox = new System.Windows.Forms.Button();
            this.m_cmdPainter = new System.Windows.Forms.Button();
            this.m_cmdDatePicker = new System.Windows.Forms.Button();
            this.m_cmdAcrossLine = new System.Windows.Forms.Button();
            this.m_cmdComboBox = new System.Windows.Forms.Button();
            this.m_cmdUprightLine = new System.Windows.Forms.Button();
            this.m_cmdElement = new System.Windows.Forms.Button();
            this.m_ppgProperty = new System.Windows.Forms.PropertyGrid();
            this.m_grbFormat = new System.Windows.Forms.GroupBox();
            this.m_cmdBringBack = new System.Windows.Forms.Button();
            this.m_cmdBringFront = new System.Windows.Forms.Button();
            this.m_cmdLeftAlign = new System.Windows.Forms.Button();
            this.m_cmdDownAlign = new System.Windows.Forms.Button();
            this.m_cmdUpAlign = new System.Windows.Forms.Button();
            this.m_cmdRightAlign = new System.Windows.Forms.Button();
            this.m_grbEditorArea = new System.Windows.Forms.GroupBox();
            this.m_pnlFocus = new System.Windows.Forms.Panel();
            this.m_pnlContainer = new MyPanel(this.components);
            this.m_tabEditor = new ctlTabControls();
            this.m_tbpEditor = new System.Windows.Forms.TabPage();
            this.m_txtHandleKeydown = new System.Windows.Forms.TextBox();
            this.m_grbFile = new System.Windows.Forms.GroupBox();
            this.btnRelevance = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.m_cmdExit = new System.Windows.Forms.Button();
            this.m_cmdPrint = new System.Windows.Forms.Button();
            this.m_cmdPreview = new System.Windows.Forms.Button();
            this.m_cmdSubmit = new System.Windows.Forms.Button();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.m_cmdOpen = new System.Windows.Forms.Button();
            this.m_cmdNew = new System.Windows.Forms.Button();
            this.m_cmdDeletePage = new System.Windows.Forms.Button();
            this.m_cmdAddPage = new System.Windows.Forms.Button();
            this.m_pdcPrintDocument = new System.Drawing.Printing.PrintDocument();
            this.m_grbEdit = new System.Windows.Forms.GroupBox();
            this.m_cmdSelectAll = new System.Windows.Forms.Button();
            this.m_cmdPaste = new System.Windows.Forms.Button();
            this.m_cmdCopy = new System.Windows.Forms.Button();
            this.m_cmdCut = new System.Windows.Forms.Button();
            this.m_cmdRedo = new System.Windows.Forms.Button();
            this.m_cmdUndo = new System.Windows.Forms.Button();
            this.tipMessage = new System.Windows.Forms.ToolTip(this.components);
            this.m_cmdEdit = new System.Windows.Forms.Button();
            this.m_cmdFile = new System.Windows.Forms.Button();
            this.m_cmdFormat = new System.Windows.Forms.Button();
            this.m_cmdProperty = new System.Windows.Forms.Button();
            this.m_cmdToolbox = new System.Windows.Forms.Button();
            this.btnChangePrint = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ctlPanelForGrid2 = new ctlPanelForGrid();
            this.ckbOpenDelColumn = new System.Windows.Forms.CheckBox();
            this.ckbOpenDelRow = new System.Windows.Forms.CheckBox();
            this.ckbOpenAddColumn = new System.Windows.Forms.CheckBox();
            this.ckbOpenInsertColumnAt = new System.Windows.Forms.CheckBox();
            this.ckbOpenAddRow = new System.Windows.Forms.CheckBox();
            this.ckbOpenInsertRowAt = new System.Windows.Forms.CheckBox();
            this.btnClearItem = new ctlCustomButton();
            this.btnAddItem = new ctlCustomButton();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.txtAddItem = new System.Windows.Forms.TextBox();
            this.cboItem = new System.Windows.Forms.ComboBox();
            this.lblmax = new System.Windows.Forms.Label();
            this.lblmin = new System.Windows.Forms.Label();
            this.txtmax = new System.Windows.Forms.TextBox();
            this.txtmin = new System.Windows.Forms.TextBox();
            this.m_btnSetColumnWidth = new ctlCustomButton();
            this.m_btnSetRowHeight = new ctlCustomButton();
            this.m_txtColumnWidth = new System.Windows.Forms.TextBox();
            this.m_txtRowHeight = new System.Windows.Forms.TextBox();
            this.m_btnPasteCells = new ctlCustomButton();
            this.m_btnAddCopyColumns = new ctlCustomButton();
            this.m_btnAddCopyRows = new ctlCustomButton();
            this.m_btnCopy = new ctlCustomButton();
            this.m_cbkEnabledMid = new System.Windows.Forms.CheckBox();
            this.m_btnCal = new ctlCustomButton();
            this.m_cbkUnLockSize = new System.Windows.Forms.CheckBox();
            this.m_btnUnSpanCell = new ctlCustomButton();
            this.m_btnSpanCell = new ctlCustomButton();
            this.m_btnDelSelectColumn = new ctlCustomButton();
            this.m_btnDelSelectRow = new ctlCustomButton();
            this.m_btnAddColumn = new ctlCustomButton();
            this.m_btnAddColumnAt = new ctlCustomButton();
            this.m_btnAddRow = new ctlCustomButton();
            this.m_btnAddRowAt = new ctlCustomButton();
            this.m_btnApplyFont = new ctlCustomButton();
            this.m_rdbBottom = new System.Windows.Forms.RadioButton();
            this.m_rdbMiddle = new System.Windows.Forms.RadioButton();
            this.m_rdbTop = new System.Windows.Forms.RadioButton();
            this.lblFontSize = new System.Windows.Forms.Label();
            this.lblFont = new System.Windows.Forms.Label();
            this.cboSelectFontSize = new System.Windows.Forms.ComboBox();
            this.cboSelectFont = new System.Windows.Forms.ComboBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonBold = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonItalic = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUnderline = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSuperScript = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonNormalScript = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSubScript = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLeft = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCenter = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRight = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButtonForegroundColor = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripSplitButtonBackgroundColor = new System.Windows.Forms.ToolStripSplitButton();
            this.customScrollbar = new ctlCustomScrollbar();
            this.ctlCustomButton1 = new ctlCustomButton();
            this.m_grbToolbox.SuspendLayout();
            this.panel1.SuspendLayout();
            this.m_grbFormat.SuspendLayout();
            this.m_grbEditorArea.SuspendLayout();
            this.m_pnlContainer.SuspendLayout();
            this.m_tabEditor.SuspendLayout();
            this.m_grbFile.SuspendLayout();
            this.m_grbEdit.SuspendLayout();
            this.ctlPanelForGrid2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_grbToolbox
            // 
            this.m_grbToolbox.BackColor = System.Drawing.SystemColors.Window;
            this.m_grbToolbox.Controls.Add(this.panel1);
            this.m_grbToolbox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_grbToolbox.Location = new System.Drawing.Point(30, 0);
            this.m_grbToolbox.Name = "m_grbToolbox";
            this.m_grbToolbox.Size = new System.Drawing.Size(138, 598);
            this.m_grbToolbox.TabIndex = 29169;
            this.m_grbToolbox.TabStop = false;
            this.m_grbToolbox.Visible = false;
            this.m_grbToolbox.Paint += new System.Windows.Forms.PaintEventHandler(this.Group_Paint);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.m_cmdSourceGrid);
            this.panel1.Controls.Add(this.m_cmdPictureBox);
            this.panel1.Controls.Add(this.m_cmdListView);
            this.panel1.Controls.Add(this.m_cmdLabel);
            this.panel1.Controls.Add(this.m_cmdSign);
            this.panel1.Controls.Add(this.m_cmdRichTextBox_DS);
            this.panel1.Controls.Add(this.m_cmdGroupBox);
            this.panel1.Controls.Add(this.m_cmdRichTextBox);
            this.panel1.Controls.Add(this.m_cmdRadioBox);
            this.panel1.Controls.Add(this.m_cmdCheckBox);
            this.panel1.Controls.Add(this.m_cmdPainter);
            this.panel1.Controls.Add(this.m_cmdDatePicker);
            this.panel1.Controls.Add(this.m_cmdAcrossLine);
            this.panel1.Controls.Add(this.m_cmdComboBox);
            this.panel1.Controls.Add(this.m_cmdUprightLine);
            this.panel1.Location = new System.Drawing.Point(6, 11);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(128, 581);
            this.panel1.TabIndex = 29177;
            // 
            // m_cmdSourceGrid
            // 
            this.m_cmdSourceGrid.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdSourceGrid.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSourceGrid.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdSourceGrid.ForeColor = System.Drawing.Color.Black;
            this.m_cmdSourceGrid.Image = Resources.m_cmdGrid;
            this.m_cmdSourceGrid.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.m_cmdSourceGrid.Location = new System.Drawing.Point(3, 466);
            this.m_cmdSourceGrid.Name = "m_cmdSourceGrid";
            this.m_cmdSourceGrid.Size = new System.Drawing.Size(120, 30);
            this.m_cmdSourceGrid.TabIndex = 29185;
            this.m_cmdSourceGrid.Tag = "ctlSourceGrid";
            this.m_cmdSourceGrid.Text = "  表  格";
            this.m_cmdSourceGrid.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.m_cmdSourceGrid.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdSourceGrid.UseVisualStyleBackColor = false;
            this.m_cmdSourceGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseDown);
            this.m_cmdSourceGrid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseMove);
            this.m_cmdSourceGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseUp);
            // 
            // m_cmdPictureBox
            // 
            this.m_cmdPictureBox.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdPictureBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdPictureBox.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdPictureBox.Image = Resources.m_cmdPictureBox;
            this.m_cmdPictureBox.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.m_cmdPictureBox.Location = new System.Drawing.Point(3, 431);
            this.m_cmdPictureBox.Name = "m_cmdPictureBox";
            this.m_cmdPictureBox.Size = new System.Drawing.Size(120, 30);
            this.m_cmdPictureBox.TabIndex = 29178;
            this.m_cmdPictureBox.Tag = "ctlPictureBox";
            this.m_cmdPictureBox.Text = "  图 片 框";
            this.m_cmdPictureBox.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.m_cmdPictureBox.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdPictureBox.UseVisualStyleBackColor = true;
            this.m_cmdPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseDown);
            this.m_cmdPictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseMove);
            this.m_cmdPictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseUp);
            // 
            // m_cmdListView
            // 
            this.m_cmdListView.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdListView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdListView.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdListView.Image = Resources.m_cmdListView;
            this.m_cmdListView.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.m_cmdListView.Location = new System.Drawing.Point(3, 396);
            this.m_cmdListView.Name = "m_cmdListView";
            this.m_cmdListView.Size = new System.Drawing.Size(120, 30);
            this.m_cmdListView.TabIndex = 29177;
            this.m_cmdListView.Tag = "ctlListView";
            this.m_cmdListView.Text = "  listView";
            this.m_cmdListView.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cmdListView.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdListView.UseVisualStyleBackColor = true;
            this.m_cmdListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseDown);
            this.m_cmdListView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseMove);
            this.m_cmdListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseUp);
            // 
            // m_cmdLabel
            // 
            this.m_cmdLabel.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdLabel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdLabel.ForeColor = System.Drawing.Color.Black;
            this.m_cmdLabel.Image = Resources.m_cmdLabel;
            this.m_cmdLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmdLabel.Location = new System.Drawing.Point(3, 3);
            this.m_cmdLabel.Name = "m_cmdLabel";
            this.m_cmdLabel.Size = new System.Drawing.Size(120, 30);
            this.m_cmdLabel.TabIndex = 29165;
            this.m_cmdLabel.Tag = "ctlLabel";
            this.m_cmdLabel.Text = "  标签";
            this.m_cmdLabel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdLabel.UseVisualStyleBackColor = false;
            this.m_cmdLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseDown);
            this.m_cmdLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseMove);
            this.m_cmdLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseUp);
            // 
            // m_cmdSign
            // 
            this.m_cmdSign.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdSign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSign.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdSign.Image = Resources.m_cmdSignButton;
            this.m_cmdSign.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.m_cmdSign.Location = new System.Drawing.Point(3, 361);
            this.m_cmdSign.Name = "m_cmdSign";
            this.m_cmdSign.Size = new System.Drawing.Size(120, 30);
            this.m_cmdSign.TabIndex = 29176;
            this.m_cmdSign.Tag = "ctlSignButton";
            this.m_cmdSign.Text = "  签名按钮";
            this.m_cmdSign.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cmdSign.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdSign.UseVisualStyleBackColor = true;
            this.m_cmdSign.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseDown);
            this.m_cmdSign.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseMove);
            this.m_cmdSign.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseUp);
            // 
            // m_cmdRichTextBox_DS
            // 
            this.m_cmdRichTextBox_DS.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdRichTextBox_DS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdRichTextBox_DS.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdRichTextBox_DS.ForeColor = System.Drawing.Color.Black;
            this.m_cmdRichTextBox_DS.Image = Resources.m_cmdRichTextBox;
            this.m_cmdRichTextBox_DS.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmdRichTextBox_DS.Location = new System.Drawing.Point(3, 75);
            this.m_cmdRichTextBox_DS.Name = "m_cmdRichTextBox_DS";
            this.m_cmdRichTextBox_DS.Size = new System.Drawing.Size(120, 30);
            this.m_cmdRichTextBox_DS.TabIndex = 29166;
            this.m_cmdRichTextBox_DS.Tag = "ctlRichTextBox_DS";
            this.m_cmdRichTextBox_DS.Text = "  文本框";
            this.m_cmdRichTextBox_DS.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdRichTextBox_DS.UseVisualStyleBackColor = false;
            this.m_cmdRichTextBox_DS.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseDown);
            this.m_cmdRichTextBox_DS.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseMove);
            this.m_cmdRichTextBox_DS.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseUp);
            // 
            // m_cmdGroupBox
            // 
            this.m_cmdGroupBox.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdGroupBox.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdGroupBox.Image = Resources.m_cmdVGroup;
            this.m_cmdGroupBox.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.m_cmdGroupBox.Location = new System.Drawing.Point(3, 325);
            this.m_cmdGroupBox.Name = "m_cmdGroupBox";
            this.m_cmdGroupBox.Size = new System.Drawing.Size(120, 30);
            this.m_cmdGroupBox.TabIndex = 29175;
            this.m_cmdGroupBox.Tag = "ctlPanelBox";
            this.m_cmdGroupBox.Text = "  分组框";
            this.m_cmdGroupBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cmdGroupBox.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdGroupBox.UseVisualStyleBackColor = true;
            this.m_cmdGroupBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseDown);
            this.m_cmdGroupBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseMove);
            this.m_cmdGroupBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseUp);
            // 
            // m_cmdRichTextBox
            // 
            this.m_cmdRichTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdRichTextBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdRichTextBox.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdRichTextBox.ForeColor = System.Drawing.Color.Black;
            this.m_cmdRichTextBox.Image = Resources.m_cmdTextBox;
            this.m_cmdRichTextBox.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmdRichTextBox.Location = new System.Drawing.Point(3, 39);
            this.m_cmdRichTextBox.Name = "m_cmdRichTextBox";
            this.m_cmdRichTextBox.Size = new System.Drawing.Size(120, 30);
            this.m_cmdRichTextBox.TabIndex = 29166;
            this.m_cmdRichTextBox.Tag = "ctlRichTextBox";
            this.m_cmdRichTextBox.Text = "  简易文本框";
            this.m_cmdRichTextBox.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdRichTextBox.UseVisualStyleBackColor = false;
            this.m_cmdRichTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseDown);
            this.m_cmdRichTextBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseMove);
            this.m_cmdRichTextBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseUp);
            // 
            // m_cmdRadioBox
            // 
            this.m_cmdRadioBox.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdRadioBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdRadioBox.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdRadioBox.Image = Resources.m_cmdRaidoSelect;
            this.m_cmdRadioBox.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.m_cmdRadioBox.Location = new System.Drawing.Point(3, 290);
            this.m_cmdRadioBox.Name = "m_cmdRadioBox";
            this.m_cmdRadioBox.Size = new System.Drawing.Size(120, 30);
            this.m_cmdRadioBox.TabIndex = 29174;
            this.m_cmdRadioBox.Tag = "ctlRadioList";
            this.m_cmdRadioBox.Text = "  单选列表";
            this.m_cmdRadioBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cmdRadioBox.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdRadioBox.UseVisualStyleBackColor = true;
            this.m_cmdRadioBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseDown);
            this.m_cmdRadioBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseMove);
            this.m_cmdRadioBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseUp);
            // 
            // m_cmdCheckBox
            // 
            this.m_cmdCheckBox.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdCheckBox.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdCheckBox.ForeColor = System.Drawing.Color.Black;
            this.m_cmdCheckBox.Image = Resources.m_cmdCheckBox;
            this.m_cmdCheckBox.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmdCheckBox.Location = new System.Drawing.Point(3, 147);
            this.m_cmdCheckBox.Name = "m_cmdCheckBox";
            this.m_cmdCheckBox.Size = new System.Drawing.Size(120, 30);
            this.m_cmdCheckBox.TabIndex = 29167;
            this.m_cmdCheckBox.Tag = "ctlCheckBox";
            this.m_cmdCheckBox.Text = "  复选框";
            this.m_cmdCheckBox.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdCheckBox.UseVisualStyleBackColor = false;
            this.m_cmdCheckBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseDown);
            this.m_cmdCheckBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseMove);
            this.m_cmdCheckBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseUp);
            // 
            // m_cmdPainter
            // 
            this.m_cmdPainter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdPainter.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdPainter.Image = Resources.m_cmdPicture;
            this.m_cmdPainter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmdPainter.Location = new System.Drawing.Point(3, 290);
            this.m_cmdPainter.Name = "m_cmdPainter";
            this.m_cmdPainter.Size = new System.Drawing.Size(0, 0);
            this.m_cmdPainter.TabIndex = 29173;
            this.m_cmdPainter.Tag = "ctlPainter";
            this.m_cmdPainter.Text = "  图像编辑";
            this.m_cmdPainter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cmdPainter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdPainter.UseVisualStyleBackColor = true;
            this.m_cmdPainter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseDown);
            this.m_cmdPainter.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseMove);
            this.m_cmdPainter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseUp);
            // 
            // m_cmdDatePicker
            // 
            this.m_cmdDatePicker.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdDatePicker.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdDatePicker.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdDatePicker.ForeColor = System.Drawing.Color.Black;
            this.m_cmdDatePicker.Image = Resources.m_cmdDatePicker;
            this.m_cmdDatePicker.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmdDatePicker.Location = new System.Drawing.Point(3, 183);
            this.m_cmdDatePicker.Name = "m_cmdDatePicker";
            this.m_cmdDatePicker.Size = new System.Drawing.Size(120, 30);
            this.m_cmdDatePicker.TabIndex = 29168;
            this.m_cmdDatePicker.Tag = "ctlDateTimePicker";
            this.m_cmdDatePicker.Text = "  时间选择";
            this.m_cmdDatePicker.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdDatePicker.UseVisualStyleBackColor = false;
            this.m_cmdDatePicker.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseDown);
            this.m_cmdDatePicker.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseMove);
            this.m_cmdDatePicker.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseUp);
            // 
            // m_cmdAcrossLine
            // 
            this.m_cmdAcrossLine.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdAcrossLine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdAcrossLine.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdAcrossLine.ForeColor = System.Drawing.Color.Black;
            this.m_cmdAcrossLine.Image = Resources.m_cmdAcrossLine;
            this.m_cmdAcrossLine.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.m_cmdAcrossLine.Location = new System.Drawing.Point(3, 219);
            this.m_cmdAcrossLine.Name = "m_cmdAcrossLine";
            this.m_cmdAcrossLine.Size = new System.Drawing.Size(120, 30);
            this.m_cmdAcrossLine.TabIndex = 29169;
            this.m_cmdAcrossLine.Tag = "ctlHGroupBox";
            this.m_cmdAcrossLine.Text = "  绘制横线";
            this.m_cmdAcrossLine.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdAcrossLine.UseVisualStyleBackColor = false;
            this.m_cmdAcrossLine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseDown);
            this.m_cmdAcrossLine.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseMove);
            this.m_cmdAcrossLine.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseUp);
            // 
            // m_cmdComboBox
            // 
            this.m_cmdComboBox.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdComboBox.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdComboBox.ForeColor = System.Drawing.Color.Black;
            this.m_cmdComboBox.Image = Resources.m_cmdComboBox;
            this.m_cmdComboBox.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmdComboBox.Location = new System.Drawing.Point(3, 111);
            this.m_cmdComboBox.Name = "m_cmdComboBox";
            this.m_cmdComboBox.Size = new System.Drawing.Size(120, 30);
            this.m_cmdComboBox.TabIndex = 29171;
            this.m_cmdComboBox.Tag = "ctlComboBox";
            this.m_cmdComboBox.Text = "  组合框";
            this.m_cmdComboBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cmdComboBox.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdComboBox.UseVisualStyleBackColor = false;
            this.m_cmdComboBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseDown);
            this.m_cmdComboBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseMove);
            this.m_cmdComboBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseUp);
            // 
            // m_cmdUprightLine
            // 
            this.m_cmdUprightLine.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdUprightLine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdUprightLine.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdUprightLine.ForeColor = System.Drawing.Color.Black;
            this.m_cmdUprightLine.Image = Resources.m_cmdUprightLine;
            this.m_cmdUprightLine.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.m_cmdUprightLine.Location = new System.Drawing.Point(3, 255);
            this.m_cmdUprightLine.Name = "m_cmdUprightLine";
            this.m_cmdUprightLine.Size = new System.Drawing.Size(120, 30);
            this.m_cmdUprightLine.TabIndex = 29170;
            this.m_cmdUprightLine.Tag = "ctlVGroupBox";
            this.m_cmdUprightLine.Text = "  绘制竖线";
            this.m_cmdUprightLine.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdUprightLine.UseVisualStyleBackColor = false;
            this.m_cmdUprightLine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseDown);
            this.m_cmdUprightLine.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseMove);
            this.m_cmdUprightLine.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseUp);
            // 
            // m_cmdElement
            // 
            this.m_cmdElement.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdElement.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdElement.Image = Resources.m_cmdElement;
            this.m_cmdElement.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmdElement.Location = new System.Drawing.Point(0, 593);
            this.m_cmdElement.Name = "m_cmdElement";
            this.m_cmdElement.Size = new System.Drawing.Size(120, 30);
            this.m_cmdElement.TabIndex = 29172;
            this.m_cmdElement.Tag = "ctlLinkLableTextBox";
            this.m_cmdElement.Text = "  病历元素";
            this.m_cmdElement.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cmdElement.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdElement.UseVisualStyleBackColor = true;
            this.m_cmdElement.Visible = false;
            this.m_cmdElement.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseDown);
            this.m_cmdElement.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseMove);
            this.m_cmdElement.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseUp);
            // 
            // m_ppgProperty
            // 
            this.m_ppgProperty.CommandsBackColor = System.Drawing.Color.FromArgb(51, 102, 153);
            this.m_ppgProperty.CommandsForeColor = System.Drawing.Color.White;
            this.m_ppgProperty.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_ppgProperty.HelpBackColor = System.Drawing.Color.White;
            this.m_ppgProperty.LineColor = System.Drawing.SystemColors.ControlDark;
            this.m_ppgProperty.Location = new System.Drawing.Point(30, 249);
            this.m_ppgProperty.Name = "m_ppgProperty";
            this.m_ppgProperty.Size = new System.Drawing.Size(233, 305);
            this.m_ppgProperty.TabIndex = 0;
            this.m_ppgProperty.Visible = false;
            this.m_ppgProperty.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.m_ppgProperty_PropertyValueChanged);
            // 
            // m_grbFormat
            // 
            this.m_grbFormat.BackColor = System.Drawing.SystemColors.Window;
            this.m_grbFormat.Controls.Add(this.m_cmdBringBack);
            this.m_grbFormat.Controls.Add(this.m_cmdBringFront);
            this.m_grbFormat.Controls.Add(this.m_cmdLeftAlign);
            this.m_grbFormat.Controls.Add(this.m_cmdDownAlign);
            this.m_grbFormat.Controls.Add(this.m_cmdUpAlign);
            this.m_grbFormat.Controls.Add(this.m_cmdRightAlign);
            this.m_grbFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_grbFormat.Location = new System.Drawing.Point(30, 370);
            this.m_grbFormat.Name = "m_grbFormat";
            this.m_grbFormat.Size = new System.Drawing.Size(100, 230);
            this.m_grbFormat.TabIndex = 29170;
            this.m_grbFormat.TabStop = false;
            this.m_grbFormat.Visible = false;
            this.m_grbFormat.Paint += new System.Windows.Forms.PaintEventHandler(this.Group_Paint);
            // 
            // m_cmdBringBack
            // 
            this.m_cmdBringBack.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdBringBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdBringBack.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdBringBack.Image = Resources.m_cmdBehind;
            this.m_cmdBringBack.Location = new System.Drawing.Point(6, 190);
            this.m_cmdBringBack.Name = "m_cmdBringBack";
            this.m_cmdBringBack.Size = new System.Drawing.Size(90, 30);
            this.m_cmdBringBack.TabIndex = 29170;
            this.m_cmdBringBack.Text = "  置 后";
            this.m_cmdBringBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdBringBack.UseVisualStyleBackColor = false;
            this.m_cmdBringBack.Click += new System.EventHandler(this.m_cmdBringBack_Click);
            // 
            // m_cmdBringFront
            // 
            this.m_cmdBringFront.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdBringFront.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdBringFront.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdBringFront.Image = Resources.m_cmdBefore;
            this.m_cmdBringFront.Location = new System.Drawing.Point(6, 154);
            this.m_cmdBringFront.Name = "m_cmdBringFront";
            this.m_cmdBringFront.Size = new System.Drawing.Size(90, 30);
            this.m_cmdBringFront.TabIndex = 29169;
            this.m_cmdBringFront.Text = "  置 前";
            this.m_cmdBringFront.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdBringFront.UseVisualStyleBackColor = false;
            this.m_cmdBringFront.Click += new System.EventHandler(this.m_cmdBringFront_Click);
            // 
            // m_cmdLeftAlign
            // 
            this.m_cmdLeftAlign.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdLeftAlign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdLeftAlign.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdLeftAlign.Image = Resources.m_cmdLeftAliment;
            this.m_cmdLeftAlign.Location = new System.Drawing.Point(6, 10);
            this.m_cmdLeftAlign.Name = "m_cmdLeftAlign";
            this.m_cmdLeftAlign.Size = new System.Drawing.Size(90, 30);
            this.m_cmdLeftAlign.TabIndex = 29165;
            this.m_cmdLeftAlign.Text = "  左对齐";
            this.m_cmdLeftAlign.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdLeftAlign.UseVisualStyleBackColor = false;
            this.m_cmdLeftAlign.Click += new System.EventHandler(this.UserControl_Align);
            // 
            // m_cmdDownAlign
            // 
            this.m_cmdDownAlign.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdDownAlign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdDownAlign.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdDownAlign.Image = Resources.m_cmdDownAliment;
            this.m_cmdDownAlign.Location = new System.Drawing.Point(5, 118);
            this.m_cmdDownAlign.Name = "m_cmdDownAlign";
            this.m_cmdDownAlign.Size = new System.Drawing.Size(90, 30);
            this.m_cmdDownAlign.TabIndex = 29168;
            this.m_cmdDownAlign.Text = "  下对齐";
            this.m_cmdDownAlign.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdDownAlign.UseVisualStyleBackColor = false;
            this.m_cmdDownAlign.Click += new System.EventHandler(this.UserControl_Align);
            // 
            // m_cmdUpAlign
            // 
            this.m_cmdUpAlign.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdUpAlign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdUpAlign.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdUpAlign.Image = Resources.m_cmdUpAliment;
            this.m_cmdUpAlign.Location = new System.Drawing.Point(6, 82);
            this.m_cmdUpAlign.Name = "m_cmdUpAlign";
            this.m_cmdUpAlign.Size = new System.Drawing.Size(90, 30);
            this.m_cmdUpAlign.TabIndex = 29167;
            this.m_cmdUpAlign.Text = "  上对齐";
            this.m_cmdUpAlign.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdUpAlign.UseVisualStyleBackColor = false;
            this.m_cmdUpAlign.Click += new System.EventHandler(this.UserControl_Align);
            // 
            // m_cmdRightAlign
            // 
            this.m_cmdRightAlign.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdRightAlign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdRightAlign.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdRightAlign.Image = Resources.m_cmdRightAliment;
            this.m_cmdRightAlign.Location = new System.Drawing.Point(6, 46);
            this.m_cmdRightAlign.Name = "m_cmdRightAlign";
            this.m_cmdRightAlign.Size = new System.Drawing.Size(90, 30);
            this.m_cmdRightAlign.TabIndex = 29166;
            this.m_cmdRightAlign.Text = "  右对齐";
            this.m_cmdRightAlign.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdRightAlign.UseVisualStyleBackColor = false;
            this.m_cmdRightAlign.Click += new System.EventHandler(this.UserControl_Align);
            // 
            // m_grbEditorArea
            // 
            this.m_grbEditorArea.Controls.Add(this.m_pnlFocus);
            this.m_grbEditorArea.Controls.Add(this.m_pnlContainer);
            this.m_grbEditorArea.Controls.Add(this.m_txtHandleKeydown);
            this.m_grbEditorArea.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_grbEditorArea.Location = new System.Drawing.Point(76, -16);
            this.m_grbEditorArea.Name = "m_grbEditorArea";
            this.m_grbEditorArea.Size = new System.Drawing.Size(874, 590);
            this.m_grbEditorArea.TabIndex = 29177;
            this.m_grbEditorArea.TabStop = false;
            this.m_grbEditorArea.Paint += new System.Windows.Forms.PaintEventHandler(this.m_grbEditorArea_Paint);
            // 
            // m_pnlFocus
            // 
            this.m_pnlFocus.Location = new System.Drawing.Point(717, 165);
            this.m_pnlFocus.Name = "m_pnlFocus";
            this.m_pnlFocus.Size = new System.Drawing.Size(0, 0);
            this.m_pnlFocus.TabIndex = 2;
            // 
            // m_pnlContainer
            // 
            this.m_pnlContainer.AutoScroll = true;
            this.m_pnlContainer.Controls.Add(this.m_tabEditor);
            this.m_pnlContainer.Location = new System.Drawing.Point(6, 18);
            this.m_pnlContainer.Name = "m_pnlContainer";
            this.m_pnlContainer.Size = new System.Drawing.Size(855, 559);
            this.m_pnlContainer.TabIndex = 29168;
            // 
            // m_tabEditor
            // 
            this.m_tabEditor.BackBolor = System.Drawing.Color.FromArgb(243, 243, 243);
            this.m_tabEditor.Controls.Add(this.m_tbpEditor);
            this.m_tabEditor.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.m_tabEditor.ItemSize = new System.Drawing.Size(100, 30);
            this.m_tabEditor.LineColor = System.Drawing.Color.FromArgb(206, 206, 206);
            this.m_tabEditor.Location = new System.Drawing.Point(-7, 6);
            this.m_tabEditor.Margin = new System.Windows.Forms.Padding(0);
            this.m_tabEditor.Name = "m_tabEditor";
            this.m_tabEditor.Padding = new System.Drawing.Point(0, 0);
            this.m_tabEditor.SelectedIndex = 0;
            this.m_tabEditor.SelectItemBackColor = System.Drawing.Color.White;
            this.m_tabEditor.SelectItemFontColor = System.Drawing.Color.FromArgb(246, 143, 55);
            this.m_tabEditor.Size = new System.Drawing.Size(832, 1142);
            this.m_tabEditor.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.m_tabEditor.TabIndex = 0;
            this.m_tabEditor.UnSelectItemBackColor = System.Drawing.Color.FromArgb(243, 243, 243);
            this.m_tabEditor.UnSelectItemFontColor = System.Drawing.Color.White;
            this.m_tabEditor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.m_tabEditor_DrawItem);
            this.m_tabEditor.SelectedIndexChanged += new System.EventHandler(this.m_tabEditor_SelectedIndexChanged);
            // 
            // m_tbpEditor
            // 
            this.m_tbpEditor.BackColor = System.Drawing.Color.White;
            this.m_tbpEditor.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.m_tbpEditor.ForeColor = System.Drawing.Color.Black;
            this.m_tbpEditor.Location = new System.Drawing.Point(4, 34);
            this.m_tbpEditor.Name = "m_tbpEditor";
            this.m_tbpEditor.Size = new System.Drawing.Size(824, 1104);
            this.m_tbpEditor.TabIndex = 0;
            this.m_tbpEditor.Text = "第1页";
            // 
            // m_txtHandleKeydown
            // 
            this.m_txtHandleKeydown.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtHandleKeydown.Location = new System.Drawing.Point(658, 7);
            this.m_txtHandleKeydown.Name = "m_txtHandleKeydown";
            this.m_txtHandleKeydown.Size = new System.Drawing.Size(1, 23);
            this.m_txtHandleKeydown.TabIndex = 0;
            this.m_txtHandleKeydown.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtHandleKeydown_KeyDown);
            // 
            // m_grbFile
            // 
            this.m_grbFile.BackColor = System.Drawing.SystemColors.Window;
            this.m_grbFile.Controls.Add(this.btnRelevance);
            this.m_grbFile.Controls.Add(this.btnExport);
            this.m_grbFile.Controls.Add(this.btnImport);
            this.m_grbFile.Controls.Add(this.m_cmdExit);
            this.m_grbFile.Controls.Add(this.m_cmdPrint);
            this.m_grbFile.Controls.Add(this.m_cmdPreview);
            this.m_grbFile.Controls.Add(this.m_cmdSubmit);
            this.m_grbFile.Controls.Add(this.m_cmdSave);
            this.m_grbFile.Controls.Add(this.m_cmdOpen);
            this.m_grbFile.Controls.Add(this.m_cmdNew);
            this.m_grbFile.Controls.Add(this.m_cmdDeletePage);
            this.m_grbFile.Controls.Add(this.m_cmdAddPage);
            this.m_grbFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_grbFile.Location = new System.Drawing.Point(30, 1);
            this.m_grbFile.Name = "m_grbFile";
            this.m_grbFile.Size = new System.Drawing.Size(119, 456);
            this.m_grbFile.TabIndex = 0;
            this.m_grbFile.TabStop = false;
            this.m_grbFile.Visible = false;
            this.m_grbFile.Paint += new System.Windows.Forms.PaintEventHandler(this.Group_Paint);
            // 
            // btnRelevance
            // 
            this.btnRelevance.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRelevance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRelevance.Image = Resources.c_cmdConnection;
            this.btnRelevance.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnRelevance.Location = new System.Drawing.Point(6, 383);
            this.btnRelevance.Name = "btnRelevance";
            this.btnRelevance.Size = new System.Drawing.Size(110, 30);
            this.btnRelevance.TabIndex = 29182;
            this.btnRelevance.Text = "  关联";
            this.btnRelevance.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnRelevance.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRelevance.UseVisualStyleBackColor = true;
            this.btnRelevance.Click += new System.EventHandler(this.btnRelevance_Click);
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.SystemColors.Window;
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExport.Image = Resources.c_cmdSaveAt;
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnExport.Location = new System.Drawing.Point(7, 346);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(110, 30);
            this.btnExport.TabIndex = 29181;
            this.btnExport.Text = "  导 出";
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnImport
            // 
            this.btnImport.BackColor = System.Drawing.SystemColors.Window;
            this.btnImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImport.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnImport.Image = Resources.c_cmdOpenFrom;
            this.btnImport.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnImport.Location = new System.Drawing.Point(6, 305);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(110, 30);
            this.btnImport.TabIndex = 29180;
            this.btnImport.Text = "  导 入";
            this.btnImport.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnImport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImport.UseVisualStyleBackColor = false;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdExit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdExit.Image = Resources.c_cmdEsc;
            this.m_cmdExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmdExit.Location = new System.Drawing.Point(6, 421);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new System.Drawing.Size(110, 30);
            this.m_cmdExit.TabIndex = 29179;
            this.m_cmdExit.Text = "  退 出";
            this.m_cmdExit.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.m_cmdExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdExit.UseVisualStyleBackColor = false;
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // m_cmdPrint
            // 
            this.m_cmdPrint.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdPrint.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdPrint.Image = Resources.c_cmdPrint;
            this.m_cmdPrint.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.m_cmdPrint.Location = new System.Drawing.Point(6, 267);
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.Size = new System.Drawing.Size(110, 30);
            this.m_cmdPrint.TabIndex = 29178;
            this.m_cmdPrint.Text = "  打 印";
            this.m_cmdPrint.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.m_cmdPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdPrint.UseVisualStyleBackColor = false;
            this.m_cmdPrint.Click += new System.EventHandler(this.m_cmdPrint_Click);
            // 
            // m_cmdPreview
            // 
            this.m_cmdPreview.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdPreview.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdPreview.Image = Resources.c_cmdView;
            this.m_cmdPreview.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.m_cmdPreview.Location = new System.Drawing.Point(6, 229);
            this.m_cmdPreview.Name = "m_cmdPreview";
            this.m_cmdPreview.Size = new System.Drawing.Size(110, 30);
            this.m_cmdPreview.TabIndex = 29177;
            this.m_cmdPreview.Text = "  预 览";
            this.m_cmdPreview.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.m_cmdPreview.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdPreview.UseVisualStyleBackColor = false;
            this.m_cmdPreview.Click += new System.EventHandler(this.m_cmdPreview_Click);
            // 
            // m_cmdSubmit
            // 
            this.m_cmdSubmit.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSubmit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdSubmit.Image = Resources.c_cmdAccept;
            this.m_cmdSubmit.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.m_cmdSubmit.Location = new System.Drawing.Point(6, 192);
            this.m_cmdSubmit.Name = "m_cmdSubmit";
            this.m_cmdSubmit.Size = new System.Drawing.Size(110, 30);
            this.m_cmdSubmit.TabIndex = 29176;
            this.m_cmdSubmit.Text = "  提 交";
            this.m_cmdSubmit.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.m_cmdSubmit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdSubmit.UseVisualStyleBackColor = false;
            this.m_cmdSubmit.Click += new System.EventHandler(this.m_cmdSubmit_Click);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSave.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdSave.Image = Resources.c_cmdSave;
            this.m_cmdSave.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.m_cmdSave.Location = new System.Drawing.Point(6, 156);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(110, 30);
            this.m_cmdSave.TabIndex = 29175;
            this.m_cmdSave.Text = "  保 存";
            this.m_cmdSave.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.m_cmdSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdSave.UseVisualStyleBackColor = false;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // m_cmdOpen
            // 
            this.m_cmdOpen.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdOpen.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdOpen.Image = Resources.c_cmdOpen;
            this.m_cmdOpen.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.m_cmdOpen.Location = new System.Drawing.Point(6, 120);
            this.m_cmdOpen.Name = "m_cmdOpen";
            this.m_cmdOpen.Size = new System.Drawing.Size(110, 30);
            this.m_cmdOpen.TabIndex = 29174;
            this.m_cmdOpen.Text = "  打 开";
            this.m_cmdOpen.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.m_cmdOpen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdOpen.UseVisualStyleBackColor = false;
            this.m_cmdOpen.Click += new System.EventHandler(this.m_cmdOpen_Click);
            // 
            // m_cmdNew
            // 
            this.m_cmdNew.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdNew.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdNew.Image = Resources.c_cmdNewPage;
            this.m_cmdNew.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.m_cmdNew.Location = new System.Drawing.Point(6, 12);
            this.m_cmdNew.Name = "m_cmdNew";
            this.m_cmdNew.Size = new System.Drawing.Size(110, 30);
            this.m_cmdNew.TabIndex = 29173;
            this.m_cmdNew.Text = "  新建表单";
            this.m_cmdNew.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.m_cmdNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdNew.UseVisualStyleBackColor = false;
            this.m_cmdNew.Click += new System.EventHandler(this.m_cmdNew_Click);
            // 
            // m_cmdDeletePage
            // 
            this.m_cmdDeletePage.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdDeletePage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdDeletePage.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdDeletePage.Image = Resources.m_cmdDel;
            this.m_cmdDeletePage.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.m_cmdDeletePage.Location = new System.Drawing.Point(6, 84);
            this.m_cmdDeletePage.Name = "m_cmdDeletePage";
            this.m_cmdDeletePage.Size = new System.Drawing.Size(110, 30);
            this.m_cmdDeletePage.TabIndex = 29173;
            this.m_cmdDeletePage.Text = "  删除页面";
            this.m_cmdDeletePage.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.m_cmdDeletePage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdDeletePage.UseVisualStyleBackColor = false;
            this.m_cmdDeletePage.Click += new System.EventHandler(this.m_cmdDeletePage_Click);
            // 
            // m_cmdAddPage
            // 
            this.m_cmdAddPage.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdAddPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdAddPage.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdAddPage.Image = Resources.c_cmdAddPage;
            this.m_cmdAddPage.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.m_cmdAddPage.Location = new System.Drawing.Point(6, 48);
            this.m_cmdAddPage.Name = "m_cmdAddPage";
            this.m_cmdAddPage.Size = new System.Drawing.Size(110, 30);
            this.m_cmdAddPage.TabIndex = 29173;
            this.m_cmdAddPage.Text = "  添加页面";
            this.m_cmdAddPage.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.m_cmdAddPage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdAddPage.UseVisualStyleBackColor = false;
            this.m_cmdAddPage.Click += new System.EventHandler(this.m_cmdAddPage_Click);
            // 
            // m_pdcPrintDocument
            // 
            this.m_pdcPrintDocument.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.m_pdcPrintDocument_EndPrint);
            this.m_pdcPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.m_pdcPrintDocument_PrintPage);
            // 
            // m_grbEdit
            // 
            this.m_grbEdit.BackColor = System.Drawing.SystemColors.Window;
            this.m_grbEdit.Controls.Add(this.m_cmdSelectAll);
            this.m_grbEdit.Controls.Add(this.m_cmdPaste);
            this.m_grbEdit.Controls.Add(this.m_cmdCopy);
            this.m_grbEdit.Controls.Add(this.m_cmdCut);
            this.m_grbEdit.Controls.Add(this.m_cmdRedo);
            this.m_grbEdit.Controls.Add(this.m_cmdUndo);
            this.m_grbEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_grbEdit.Location = new System.Drawing.Point(30, 104);
            this.m_grbEdit.Name = "m_grbEdit";
            this.m_grbEdit.Size = new System.Drawing.Size(110, 226);
            this.m_grbEdit.TabIndex = 1;
            this.m_grbEdit.TabStop = false;
            this.m_grbEdit.Visible = false;
            this.m_grbEdit.VisibleChanged += new System.EventHandler(this.m_grbEdit_VisibleChanged);
            this.m_grbEdit.Paint += new System.Windows.Forms.PaintEventHandler(this.Group_Paint);
            // 
            // m_cmdSelectAll
            // 
            this.m_cmdSelectAll.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdSelectAll.Enabled = false;
            this.m_cmdSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSelectAll.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdSelectAll.Image = Resources.m_cmdSelectAll;
            this.m_cmdSelectAll.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.m_cmdSelectAll.Location = new System.Drawing.Point(6, 189);
            this.m_cmdSelectAll.Name = "m_cmdSelectAll";
            this.m_cmdSelectAll.Size = new System.Drawing.Size(100, 30);
            this.m_cmdSelectAll.TabIndex = 29178;
            this.m_cmdSelectAll.Text = "  全选";
            this.m_cmdSelectAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdSelectAll.UseVisualStyleBackColor = false;
            this.m_cmdSelectAll.Click += new System.EventHandler(this.m_cmdSelectAll_Click);
            // 
            // m_cmdPaste
            // 
            this.m_cmdPaste.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdPaste.Enabled = false;
            this.m_cmdPaste.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdPaste.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdPaste.Image = Resources.m_cmdPaste;
            this.m_cmdPaste.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.m_cmdPaste.Location = new System.Drawing.Point(6, 153);
            this.m_cmdPaste.Name = "m_cmdPaste";
            this.m_cmdPaste.Size = new System.Drawing.Size(100, 30);
            this.m_cmdPaste.TabIndex = 29177;
            this.m_cmdPaste.Text = "  粘贴";
            this.m_cmdPaste.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdPaste.UseVisualStyleBackColor = false;
            this.m_cmdPaste.Click += new System.EventHandler(this.Paste_Click);
            // 
            // m_cmdCopy
            // 
            this.m_cmdCopy.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdCopy.Enabled = false;
            this.m_cmdCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdCopy.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdCopy.Image = Resources.m_cmdCopy;
            this.m_cmdCopy.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.m_cmdCopy.Location = new System.Drawing.Point(6, 117);
            this.m_cmdCopy.Name = "m_cmdCopy";
            this.m_cmdCopy.Size = new System.Drawing.Size(100, 30);
            this.m_cmdCopy.TabIndex = 29176;
            this.m_cmdCopy.Text = "  复制";
            this.m_cmdCopy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdCopy.UseVisualStyleBackColor = false;
            this.m_cmdCopy.Click += new System.EventHandler(this.Copy_Click);
            // 
            // m_cmdCut
            // 
            this.m_cmdCut.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdCut.Enabled = false;
            this.m_cmdCut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdCut.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdCut.Image = Resources.m_cmdCut;
            this.m_cmdCut.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.m_cmdCut.Location = new System.Drawing.Point(6, 81);
            this.m_cmdCut.Name = "m_cmdCut";
            this.m_cmdCut.Size = new System.Drawing.Size(100, 30);
            this.m_cmdCut.TabIndex = 29175;
            this.m_cmdCut.Text = "  剪切";
            this.m_cmdCut.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdCut.UseVisualStyleBackColor = false;
            this.m_cmdCut.Click += new System.EventHandler(this.Cut_Click);
            // 
            // m_cmdRedo
            // 
            this.m_cmdRedo.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdRedo.Enabled = false;
            this.m_cmdRedo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdRedo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdRedo.Image = Resources.m_cmdRedo;
            this.m_cmdRedo.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.m_cmdRedo.Location = new System.Drawing.Point(5, 45);
            this.m_cmdRedo.Name = "m_cmdRedo";
            this.m_cmdRedo.Size = new System.Drawing.Size(100, 30);
            this.m_cmdRedo.TabIndex = 29174;
            this.m_cmdRedo.Text = "  反撤消";
            this.m_cmdRedo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdRedo.UseVisualStyleBackColor = false;
            this.m_cmdRedo.Click += new System.EventHandler(this.m_cmdRedo_Click);
            // 
            // m_cmdUndo
            // 
            this.m_cmdUndo.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdUndo.Enabled = false;
            this.m_cmdUndo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdUndo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdUndo.Image = Resources.m_cmdUndo;
            this.m_cmdUndo.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.m_cmdUndo.Location = new System.Drawing.Point(6, 9);
            this.m_cmdUndo.Name = "m_cmdUndo";
            this.m_cmdUndo.Size = new System.Drawing.Size(100, 30);
            this.m_cmdUndo.TabIndex = 29173;
            this.m_cmdUndo.Text = "  撤消";
            this.m_cmdUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdUndo.UseVisualStyleBackColor = false;
            this.m_cmdUndo.Click += new System.EventHandler(this.m_cmdUndo_Click);
            // 
            // tipMessage
            // 
            this.tipMessage.IsBalloon = true;
            this.tipMessage.StripAmpersands = true;
            this.tipMessage.ToolTipTitle = "温馨提示";
            // 
            // m_cmdEdit
            // 
            this.m_cmdEdit.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdEdit.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdEdit.Image = Resources.m_cmdEdit;
            this.m_cmdEdit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.m_cmdEdit.Location = new System.Drawing.Point(0, 91);
            this.m_cmdEdit.Name = "m_cmdEdit";
            this.m_cmdEdit.Size = new System.Drawing.Size(30, 93);
            this.m_cmdEdit.TabIndex = 29178;
            this.m_cmdEdit.Text = "编 辑";
            this.m_cmdEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdEdit.UseVisualStyleBackColor = false;
            this.m_cmdEdit.Click += new System.EventHandler(this.m_cmdToolbox_Click);
            // 
            // m_cmdFile
            // 
            this.m_cmdFile.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdFile.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdFile.Image = Resources.m_cmdFile;
            this.m_cmdFile.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.m_cmdFile.Location = new System.Drawing.Point(0, 1);
            this.m_cmdFile.Name = "m_cmdFile";
            this.m_cmdFile.Size = new System.Drawing.Size(30, 90);
            this.m_cmdFile.TabIndex = 1;
            this.m_cmdFile.Text = "文 件";
            this.m_cmdFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdFile.UseVisualStyleBackColor = false;
            this.m_cmdFile.Click += new System.EventHandler(this.m_cmdToolbox_Click);
            // 
            // m_cmdFormat
            // 
            this.m_cmdFormat.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdFormat.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdFormat.Image = Resources.m_cmdFormat;
            this.m_cmdFormat.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.m_cmdFormat.Location = new System.Drawing.Point(0, 387);
            this.m_cmdFormat.Name = "m_cmdFormat";
            this.m_cmdFormat.Size = new System.Drawing.Size(30, 87);
            this.m_cmdFormat.TabIndex = 29167;
            this.m_cmdFormat.Text = "格 式";
            this.m_cmdFormat.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdFormat.UseVisualStyleBackColor = false;
            this.m_cmdFormat.Click += new System.EventHandler(this.m_cmdToolbox_Click);
            // 
            // m_cmdProperty
            // 
            this.m_cmdProperty.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdProperty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdProperty.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdProperty.Image = Resources.m_cmdProperty;
            this.m_cmdProperty.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.m_cmdProperty.Location = new System.Drawing.Point(0, 283);
            this.m_cmdProperty.Name = "m_cmdProperty";
            this.m_cmdProperty.Size = new System.Drawing.Size(30, 104);
            this.m_cmdProperty.TabIndex = 29166;
            this.m_cmdProperty.Text = "属 性";
            this.m_cmdProperty.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdProperty.UseVisualStyleBackColor = false;
            this.m_cmdProperty.Click += new System.EventHandler(this.m_cmdToolbox_Click);
            // 
            // m_cmdToolbox
            // 
            this.m_cmdToolbox.BackColor = System.Drawing.SystemColors.Window;
            this.m_cmdToolbox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdToolbox.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdToolbox.Image = Resources.m_cmdToolbox;
            this.m_cmdToolbox.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.m_cmdToolbox.Location = new System.Drawing.Point(0, 184);
            this.m_cmdToolbox.Name = "m_cmdToolbox";
            this.m_cmdToolbox.Size = new System.Drawing.Size(30, 99);
            this.m_cmdToolbox.TabIndex = 29165;
            this.m_cmdToolbox.Text = " 工具箱";
            this.m_cmdToolbox.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdToolbox.UseVisualStyleBackColor = false;
            this.m_cmdToolbox.Click += new System.EventHandler(this.m_cmdToolbox_Click);
            // 
            // btnChangePrint
            // 
            this.btnChangePrint.BackColor = System.Drawing.SystemColors.Window;
            this.btnChangePrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangePrint.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChangePrint.Location = new System.Drawing.Point(0, 474);
            this.btnChangePrint.Name = "btnChangePrint";
            this.btnChangePrint.Size = new System.Drawing.Size(30, 82);
            this.btnChangePrint.TabIndex = 29183;
            this.btnChangePrint.Text = "横竖页";
            this.btnChangePrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnChangePrint.UseVisualStyleBackColor = false;
            this.btnChangePrint.Click += new System.EventHandler(this.btnChangePrint_Click);
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(925, -16);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(39, 590);
            this.panel2.TabIndex = 10000023;
            // 
            // ctlPanelForGrid2
            // 
            this.ctlPanelForGrid2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlPanelForGrid2.BackGroundColor = System.Drawing.Color.White;
            this.ctlPanelForGrid2.BorderColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ctlPanelForGrid2.CircleIn = System.Drawing.Color.FromArgb(244, 244, 244);
            this.ctlPanelForGrid2.CircleOut = System.Drawing.Color.FromArgb(234, 234, 234);
            this.ctlPanelForGrid2.Controls.Add(this.ctlCustomButton1);
            this.ctlPanelForGrid2.Controls.Add(this.ckbOpenDelColumn);
            this.ctlPanelForGrid2.Controls.Add(this.ckbOpenDelRow);
            this.ctlPanelForGrid2.Controls.Add(this.ckbOpenAddColumn);
            this.ctlPanelForGrid2.Controls.Add(this.ckbOpenInsertColumnAt);
            this.ctlPanelForGrid2.Controls.Add(this.ckbOpenAddRow);
            this.ctlPanelForGrid2.Controls.Add(this.ckbOpenInsertRowAt);
            this.ctlPanelForGrid2.Controls.Add(this.btnClearItem);
            this.ctlPanelForGrid2.Controls.Add(this.btnAddItem);
            this.ctlPanelForGrid2.Controls.Add(this.label1);
            this.ctlPanelForGrid2.Controls.Add(this.comboBox1);
            this.ctlPanelForGrid2.Controls.Add(this.txtAddItem);
            this.ctlPanelForGrid2.Controls.Add(this.cboItem);
            this.ctlPanelForGrid2.Controls.Add(this.lblmax);
            this.ctlPanelForGrid2.Controls.Add(this.lblmin);
            this.ctlPanelForGrid2.Controls.Add(this.txtmax);
            this.ctlPanelForGrid2.Controls.Add(this.txtmin);
            this.ctlPanelForGrid2.Controls.Add(this.m_btnSetColumnWidth);
            this.ctlPanelForGrid2.Controls.Add(this.m_btnSetRowHeight);
            this.ctlPanelForGrid2.Controls.Add(this.m_txtColumnWidth);
            this.ctlPanelForGrid2.Controls.Add(this.m_txtRowHeight);
            this.ctlPanelForGrid2.Controls.Add(this.m_btnPasteCells);
            this.ctlPanelForGrid2.Controls.Add(this.m_btnAddCopyColumns);
            this.ctlPanelForGrid2.Controls.Add(this.m_btnAddCopyRows);
            this.ctlPanelForGrid2.Controls.Add(this.m_btnCopy);
            this.ctlPanelForGrid2.Controls.Add(this.m_cbkEnabledMid);
            this.ctlPanelForGrid2.Controls.Add(this.m_btnCal);
            this.ctlPanelForGrid2.Controls.Add(this.m_cbkUnLockSize);
            this.ctlPanelForGrid2.Controls.Add(this.m_btnUnSpanCell);
            this.ctlPanelForGrid2.Controls.Add(this.m_btnSpanCell);
            this.ctlPanelForGrid2.Controls.Add(this.m_btnDelSelectColumn);
            this.ctlPanelForGrid2.Controls.Add(this.m_btnDelSelectRow);
            this.ctlPanelForGrid2.Controls.Add(this.m_btnAddColumn);
            this.ctlPanelForGrid2.Controls.Add(this.m_btnAddColumnAt);
            this.ctlPanelForGrid2.Controls.Add(this.m_btnAddRow);
            this.ctlPanelForGrid2.Controls.Add(this.m_btnAddRowAt);
            this.ctlPanelForGrid2.Controls.Add(this.m_btnApplyFont);
            this.ctlPanelForGrid2.Controls.Add(this.m_rdbBottom);
            this.ctlPanelForGrid2.Controls.Add(this.m_rdbMiddle);
            this.ctlPanelForGrid2.Controls.Add(this.m_rdbTop);
            this.ctlPanelForGrid2.Controls.Add(this.lblFontSize);
            this.ctlPanelForGrid2.Controls.Add(this.lblFont);
            this.ctlPanelForGrid2.Controls.Add(this.cboSelectFontSize);
            this.ctlPanelForGrid2.Controls.Add(this.cboSelectFont);
            this.ctlPanelForGrid2.Controls.Add(this.toolStrip1);
            this.ctlPanelForGrid2.IsMouseDown = false;
            this.ctlPanelForGrid2.IsMouseIn = false;
            this.ctlPanelForGrid2.Location = new System.Drawing.Point(820, 0);
            this.ctlPanelForGrid2.MouseClickColor = System.Drawing.Color.Orange;
            this.ctlPanelForGrid2.MouseMoveInColor = System.Drawing.Color.Gray;
            this.ctlPanelForGrid2.Mouseposition = new System.Drawing.Point(0, 0);
            this.ctlPanelForGrid2.Name = "ctlPanelForGrid2";
            this.ctlPanelForGrid2.OpenCloseButtonPoint = new System.Drawing.Point(5, 330);
            this.ctlPanelForGrid2.Size = new System.Drawing.Size(318, 662);
            this.ctlPanelForGrid2.TabIndex = 10000024;
            this.ctlPanelForGrid2.TriangleIn = System.Drawing.Color.FromArgb(234, 234, 234);
            this.ctlPanelForGrid2.WidthEffect = 20;
            this.ctlPanelForGrid2.EffectClick += new ctlPanelForGrid.EffectClickHandler(this.ctlPanelForGrid2_EffectClick);
            // 
            // ckbOpenDelColumn
            // 
            this.ckbOpenDelColumn.AutoSize = true;
            this.ckbOpenDelColumn.Checked = true;
            this.ckbOpenDelColumn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbOpenDelColumn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbOpenDelColumn.Location = new System.Drawing.Point(150, 387);
            this.ckbOpenDelColumn.Name = "ckbOpenDelColumn";
            this.ckbOpenDelColumn.Size = new System.Drawing.Size(99, 21);
            this.ckbOpenDelColumn.TabIndex = 63;
            this.ckbOpenDelColumn.Text = "使用界面开启";
            this.ckbOpenDelColumn.UseVisualStyleBackColor = true;
            // 
            // ckbOpenDelRow
            // 
            this.ckbOpenDelRow.AutoSize = true;
            this.ckbOpenDelRow.Checked = true;
            this.ckbOpenDelRow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbOpenDelRow.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbOpenDelRow.Location = new System.Drawing.Point(150, 280);
            this.ckbOpenDelRow.Name = "ckbOpenDelRow";
            this.ckbOpenDelRow.Size = new System.Drawing.Size(99, 21);
            this.ckbOpenDelRow.TabIndex = 62;
            this.ckbOpenDelRow.Text = "使用界面开启";
            this.ckbOpenDelRow.UseVisualStyleBackColor = true;
            // 
            // ckbOpenAddColumn
            // 
            this.ckbOpenAddColumn.AutoSize = true;
            this.ckbOpenAddColumn.Checked = true;
            this.ckbOpenAddColumn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbOpenAddColumn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbOpenAddColumn.Location = new System.Drawing.Point(215, 354);
            this.ckbOpenAddColumn.Name = "ckbOpenAddColumn";
            this.ckbOpenAddColumn.Size = new System.Drawing.Size(99, 21);
            this.ckbOpenAddColumn.TabIndex = 61;
            this.ckbOpenAddColumn.Text = "使用界面开启";
            this.ckbOpenAddColumn.UseVisualStyleBackColor = true;
            // 
            // ckbOpenInsertColumnAt
            // 
            this.ckbOpenInsertColumnAt.AutoSize = true;
            this.ckbOpenInsertColumnAt.Checked = true;
            this.ckbOpenInsertColumnAt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbOpenInsertColumnAt.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbOpenInsertColumnAt.Location = new System.Drawing.Point(215, 327);
            this.ckbOpenInsertColumnAt.Name = "ckbOpenInsertColumnAt";
            this.ckbOpenInsertColumnAt.Size = new System.Drawing.Size(99, 21);
            this.ckbOpenInsertColumnAt.TabIndex = 60;
            this.ckbOpenInsertColumnAt.Text = "使用界面开启";
            this.ckbOpenInsertColumnAt.UseVisualStyleBackColor = true;
            // 
            // ckbOpenAddRow
            // 
            this.ckbOpenAddRow.AutoSize = true;
            this.ckbOpenAddRow.Checked = true;
            this.ckbOpenAddRow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbOpenAddRow.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbOpenAddRow.Location = new System.Drawing.Point(215, 249);
            this.ckbOpenAddRow.Name = "ckbOpenAddRow";
            this.ckbOpenAddRow.Size = new System.Drawing.Size(99, 21);
            this.ckbOpenAddRow.TabIndex = 59;
            this.ckbOpenAddRow.Text = "使用界面开启";
            this.ckbOpenAddRow.UseVisualStyleBackColor = true;
            // 
            // ckbOpenInsertRowAt
            // 
            this.ckbOpenInsertRowAt.AutoSize = true;
            this.ckbOpenInsertRowAt.Checked = true;
            this.ckbOpenInsertRowAt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbOpenInsertRowAt.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckbOpenInsertRowAt.Location = new System.Drawing.Point(215, 222);
            this.ckbOpenInsertRowAt.Name = "ckbOpenInsertRowAt";
            this.ckbOpenInsertRowAt.Size = new System.Drawing.Size(99, 21);
            this.ckbOpenInsertRowAt.TabIndex = 58;
            this.ckbOpenInsertRowAt.Text = "使用界面开启";
            this.ckbOpenInsertRowAt.UseVisualStyleBackColor = true;
            // 
            // btnClearItem
            // 
            this.btnClearItem.BorderColor = System.Drawing.Color.White;
            this.btnClearItem.BorderWidth = 2;
            this.btnClearItem.ButtonBackColor = System.Drawing.Color.Gray;
            this.btnClearItem.ButtonCornerRadius = 3;
            this.btnClearItem.Font = new System.Drawing.Font("微软雅黑", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClearItem.ForeColor = System.Drawing.Color.White;
            this.btnClearItem.IsMouseDown = false;
            this.btnClearItem.IsMouseIn = false;
            this.btnClearItem.Location = new System.Drawing.Point(263, 181);
            this.btnClearItem.MouseClickColor = System.Drawing.Color.Orange;
            this.btnClearItem.MouseMoveInColor = System.Drawing.Color.Gray;
            this.btnClearItem.Name = "btnClearItem";
            this.btnClearItem.Size = new System.Drawing.Size(29, 17);
            this.btnClearItem.TabIndex = 57;
            this.btnClearItem.Text = "清空";
            this.btnClearItem.UseVisualStyleBackColor = true;
            this.btnClearItem.Visible = false;
            this.btnClearItem.Click += new System.EventHandler(this.btnClearItem_Click);
            // 
            // btnAddItem
            // 
            this.btnAddItem.BorderColor = System.Drawing.Color.White;
            this.btnAddItem.BorderWidth = 2;
            this.btnAddItem.ButtonBackColor = System.Drawing.Color.Gray;
            this.btnAddItem.ButtonCornerRadius = 3;
            this.btnAddItem.Font = new System.Drawing.Font("微软雅黑", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAddItem.ForeColor = System.Drawing.Color.White;
            this.btnAddItem.IsMouseDown = false;
            this.btnAddItem.IsMouseIn = false;
            this.btnAddItem.Location = new System.Drawing.Point(234, 181);
            this.btnAddItem.MouseClickColor = System.Drawing.Color.Orange;
            this.btnAddItem.MouseMoveInColor = System.Drawing.Color.Gray;
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.Size = new System.Drawing.Size(29, 17);
            this.btnAddItem.TabIndex = 56;
            this.btnAddItem.Text = "添加";
            this.btnAddItem.UseVisualStyleBackColor = true;
            this.btnAddItem.Visible = false;
            this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(233, 134);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 55;
            this.label1.Text = "单元格类型";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.ItemHeight = 12;
            this.comboBox1.Items.AddRange(new object[] {
            "只读",
            "读\\写",
            "范围控制",
            "单选"});
            this.comboBox1.Location = new System.Drawing.Point(150, 130);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(82, 20);
            this.comboBox1.TabIndex = 54;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // txtAddItem
            // 
            this.txtAddItem.Location = new System.Drawing.Point(184, 175);
            this.txtAddItem.Name = "txtAddItem";
            this.txtAddItem.Size = new System.Drawing.Size(48, 21);
            this.txtAddItem.TabIndex = 52;
            this.txtAddItem.Visible = false;
            this.txtAddItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddItem_KeyPress);
            // 
            // cboItem
            // 
            this.cboItem.FormattingEnabled = true;
            this.cboItem.Location = new System.Drawing.Point(184, 153);
            this.cboItem.Name = "cboItem";
            this.cboItem.Size = new System.Drawing.Size(90, 20);
            this.cboItem.TabIndex = 51;
            this.cboItem.Visible = false;
            // 
            // lblmax
            // 
            this.lblmax.AutoSize = true;
            this.lblmax.Font = new System.Drawing.Font("宋体", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblmax.ForeColor = System.Drawing.Color.DarkRed;
            this.lblmax.Location = new System.Drawing.Point(232, 181);
            this.lblmax.Name = "lblmax";
            this.lblmax.Size = new System.Drawing.Size(32, 9);
            this.lblmax.TabIndex = 50;
            this.lblmax.Text = "最大值";
            this.lblmax.Visible = false;
            // 
            // lblmin
            // 
            this.lblmin.AutoSize = true;
            this.lblmin.Font = new System.Drawing.Font("宋体", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblmin.ForeColor = System.Drawing.Color.DarkRed;
            this.lblmin.Location = new System.Drawing.Point(232, 156);
            this.lblmin.Name = "lblmin";
            this.lblmin.Size = new System.Drawing.Size(32, 9);
            this.lblmin.TabIndex = 49;
            this.lblmin.Text = "最小值";
            this.lblmin.Visible = false;
            // 
            // txtmax
            // 
            this.txtmax.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtmax.Location = new System.Drawing.Point(184, 179);
            this.txtmax.Name = "txtmax";
            this.txtmax.Size = new System.Drawing.Size(41, 19);
            this.txtmax.TabIndex = 48;
            this.txtmax.Visible = false;
            this.txtmax.TextChanged += new System.EventHandler(this.txtmax_TextChanged);
            // 
            // txtmin
            // 
            this.txtmin.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtmin.Location = new System.Drawing.Point(184, 151);
            this.txtmin.Name = "txtmin";
            this.txtmin.Size = new System.Drawing.Size(41, 19);
            this.txtmin.TabIndex = 47;
            this.txtmin.Visible = false;
            this.txtmin.TextChanged += new System.EventHandler(this.txtmin_TextChanged);
            // 
            // m_btnSetColumnWidth
            // 
            this.m_btnSetColumnWidth.BorderColor = System.Drawing.Color.White;
            this.m_btnSetColumnWidth.BorderWidth = 2;
            this.m_btnSetColumnWidth.ButtonBackColor = System.Drawing.Color.Gray;
            this.m_btnSetColumnWidth.ButtonCornerRadius = 3;
            this.m_btnSetColumnWidth.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnSetColumnWidth.ForeColor = System.Drawing.Color.White;
            this.m_btnSetColumnWidth.IsMouseDown = false;
            this.m_btnSetColumnWidth.IsMouseIn = false;
            this.m_btnSetColumnWidth.Location = new System.Drawing.Point(137, 504);
            this.m_btnSetColumnWidth.MouseClickColor = System.Drawing.Color.Orange;
            this.m_btnSetColumnWidth.MouseMoveInColor = System.Drawing.Color.Gray;
            this.m_btnSetColumnWidth.Name = "m_btnSetColumnWidth";
            this.m_btnSetColumnWidth.Size = new System.Drawing.Size(75, 23);
            this.m_btnSetColumnWidth.TabIndex = 46;
            this.m_btnSetColumnWidth.Text = "设置列宽";
            this.m_btnSetColumnWidth.UseVisualStyleBackColor = true;
            this.m_btnSetColumnWidth.Click += new System.EventHandler(this.m_btnSetColumnWidth_Click);
            // 
            // m_btnSetRowHeight
            // 
            this.m_btnSetRowHeight.BorderColor = System.Drawing.Color.White;
            this.m_btnSetRowHeight.BorderWidth = 2;
            this.m_btnSetRowHeight.ButtonBackColor = System.Drawing.Color.Gray;
            this.m_btnSetRowHeight.ButtonCornerRadius = 3;
            this.m_btnSetRowHeight.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnSetRowHeight.ForeColor = System.Drawing.Color.White;
            this.m_btnSetRowHeight.IsMouseDown = false;
            this.m_btnSetRowHeight.IsMouseIn = false;
            this.m_btnSetRowHeight.Location = new System.Drawing.Point(137, 476);
            this.m_btnSetRowHeight.MouseClickColor = System.Drawing.Color.Orange;
            this.m_btnSetRowHeight.MouseMoveInColor = System.Drawing.Color.Gray;
            this.m_btnSetRowHeight.Name = "m_btnSetRowHeight";
            this.m_btnSetRowHeight.Size = new System.Drawing.Size(75, 23);
            this.m_btnSetRowHeight.TabIndex = 45;
            this.m_btnSetRowHeight.Text = "设置行高";
            this.m_btnSetRowHeight.UseVisualStyleBackColor = true;
            this.m_btnSetRowHeight.Click += new System.EventHandler(this.m_btnSetRowHeight_Click);
            // 
            // m_txtColumnWidth
            // 
            this.m_txtColumnWidth.Location = new System.Drawing.Point(57, 505);
            this.m_txtColumnWidth.Name = "m_txtColumnWidth";
            this.m_txtColumnWidth.Size = new System.Drawing.Size(75, 21);
            this.m_txtColumnWidth.TabIndex = 44;
            this.m_txtColumnWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtColumnWidth_KeyPress);
            // 
            // m_txtRowHeight
            // 
            this.m_txtRowHeight.Location = new System.Drawing.Point(57, 477);
            this.m_txtRowHeight.Name = "m_txtRowHeight";
            this.m_txtRowHeight.Size = new System.Drawing.Size(75, 21);
            this.m_txtRowHeight.TabIndex = 43;
            this.m_txtRowHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtRowHeight_KeyPress);
            // 
            // m_btnPasteCells
            // 
            this.m_btnPasteCells.BorderColor = System.Drawing.Color.White;
            this.m_btnPasteCells.BorderWidth = 2;
            this.m_btnPasteCells.ButtonBackColor = System.Drawing.Color.Gray;
            this.m_btnPasteCells.ButtonCornerRadius = 3;
            this.m_btnPasteCells.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnPasteCells.ForeColor = System.Drawing.Color.White;
            this.m_btnPasteCells.IsMouseDown = false;
            this.m_btnPasteCells.IsMouseIn = false;
            this.m_btnPasteCells.Location = new System.Drawing.Point(137, 420);
            this.m_btnPasteCells.MouseClickColor = System.Drawing.Color.Orange;
            this.m_btnPasteCells.MouseMoveInColor = System.Drawing.Color.Gray;
            this.m_btnPasteCells.Name = "m_btnPasteCells";
            this.m_btnPasteCells.Size = new System.Drawing.Size(75, 23);
            this.m_btnPasteCells.TabIndex = 42;
            this.m_btnPasteCells.Text = "粘贴单元格";
            this.m_btnPasteCells.UseVisualStyleBackColor = true;
            this.m_btnPasteCells.Click += new System.EventHandler(this.m_btnPasteCells_Click);
            // 
            // m_btnAddCopyColumns
            // 
            this.m_btnAddCopyColumns.BorderColor = System.Drawing.Color.White;
            this.m_btnAddCopyColumns.BorderWidth = 2;
            this.m_btnAddCopyColumns.ButtonBackColor = System.Drawing.Color.Gray;
            this.m_btnAddCopyColumns.ButtonCornerRadius = 3;
            this.m_btnAddCopyColumns.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnAddCopyColumns.ForeColor = System.Drawing.Color.White;
            this.m_btnAddCopyColumns.IsMouseDown = false;
            this.m_btnAddCopyColumns.IsMouseIn = false;
            this.m_btnAddCopyColumns.Location = new System.Drawing.Point(137, 448);
            this.m_btnAddCopyColumns.MouseClickColor = System.Drawing.Color.Orange;
            this.m_btnAddCopyColumns.MouseMoveInColor = System.Drawing.Color.Gray;
            this.m_btnAddCopyColumns.Name = "m_btnAddCopyColumns";
            this.m_btnAddCopyColumns.Size = new System.Drawing.Size(75, 23);
            this.m_btnAddCopyColumns.TabIndex = 41;
            this.m_btnAddCopyColumns.Text = "新增复制列";
            this.m_btnAddCopyColumns.UseVisualStyleBackColor = true;
            this.m_btnAddCopyColumns.Click += new System.EventHandler(this.m_btnAddCopyColumns_Click);
            // 
            // m_btnAddCopyRows
            // 
            this.m_btnAddCopyRows.BorderColor = System.Drawing.Color.White;
            this.m_btnAddCopyRows.BorderWidth = 2;
            this.m_btnAddCopyRows.ButtonBackColor = System.Drawing.Color.Gray;
            this.m_btnAddCopyRows.ButtonCornerRadius = 3;
            this.m_btnAddCopyRows.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnAddCopyRows.ForeColor = System.Drawing.Color.White;
            this.m_btnAddCopyRows.IsMouseDown = false;
            this.m_btnAddCopyRows.IsMouseIn = false;
            this.m_btnAddCopyRows.Location = new System.Drawing.Point(57, 448);
            this.m_btnAddCopyRows.MouseClickColor = System.Drawing.Color.Orange;
            this.m_btnAddCopyRows.MouseMoveInColor = System.Drawing.Color.Gray;
            this.m_btnAddCopyRows.Name = "m_btnAddCopyRows";
            this.m_btnAddCopyRows.Size = new System.Drawing.Size(75, 23);
            this.m_btnAddCopyRows.TabIndex = 40;
            this.m_btnAddCopyRows.Text = "新增复制行";
            this.m_btnAddCopyRows.UseVisualStyleBackColor = true;
            this.m_btnAddCopyRows.Click += new System.EventHandler(this.m_btnAddCopyRows_Click);
            // 
            // m_btnCopy
            // 
            this.m_btnCopy.BorderColor = System.Drawing.Color.White;
            this.m_btnCopy.BorderWidth = 2;
            this.m_btnCopy.ButtonBackColor = System.Drawing.Color.Gray;
            this.m_btnCopy.ButtonCornerRadius = 3;
            this.m_btnCopy.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnCopy.ForeColor = System.Drawing.Color.White;
            this.m_btnCopy.IsMouseDown = false;
            this.m_btnCopy.IsMouseIn = false;
            this.m_btnCopy.Location = new System.Drawing.Point(57, 420);
            this.m_btnCopy.MouseClickColor = System.Drawing.Color.Orange;
            this.m_btnCopy.MouseMoveInColor = System.Drawing.Color.Gray;
            this.m_btnCopy.Name = "m_btnCopy";
            this.m_btnCopy.Size = new System.Drawing.Size(75, 23);
            this.m_btnCopy.TabIndex = 39;
            this.m_btnCopy.Text = "复制";
            this.m_btnCopy.UseVisualStyleBackColor = true;
            this.m_btnCopy.Click += new System.EventHandler(this.m_btnCopy_Click);
            // 
            // m_cbkEnabledMid
            // 
            this.m_cbkEnabledMid.AutoSize = true;
            this.m_cbkEnabledMid.Checked = true;
            this.m_cbkEnabledMid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_cbkEnabledMid.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cbkEnabledMid.Location = new System.Drawing.Point(57, 303);
            this.m_cbkEnabledMid.Name = "m_cbkEnabledMid";
            this.m_cbkEnabledMid.Size = new System.Drawing.Size(99, 21);
            this.m_cbkEnabledMid.TabIndex = 38;
            this.m_cbkEnabledMid.Text = "开启添加居中";
            this.m_cbkEnabledMid.UseVisualStyleBackColor = true;
            this.m_cbkEnabledMid.Visible = false;
            // 
            // m_btnCal
            // 
            this.m_btnCal.BorderColor = System.Drawing.Color.White;
            this.m_btnCal.BorderWidth = 2;
            this.m_btnCal.ButtonBackColor = System.Drawing.Color.Gray;
            this.m_btnCal.ButtonCornerRadius = 3;
            this.m_btnCal.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnCal.ForeColor = System.Drawing.Color.White;
            this.m_btnCal.IsMouseDown = false;
            this.m_btnCal.IsMouseIn = false;
            this.m_btnCal.Location = new System.Drawing.Point(133, 151);
            this.m_btnCal.MouseClickColor = System.Drawing.Color.Orange;
            this.m_btnCal.MouseMoveInColor = System.Drawing.Color.Gray;
            this.m_btnCal.Name = "m_btnCal";
            this.m_btnCal.Size = new System.Drawing.Size(45, 49);
            this.m_btnCal.TabIndex = 37;
            this.m_btnCal.Text = "刷新计算数值";
            this.m_btnCal.UseVisualStyleBackColor = true;
            this.m_btnCal.Click += new System.EventHandler(this.m_btnCal_Click);
            // 
            // m_cbkUnLockSize
            // 
            this.m_cbkUnLockSize.AutoSize = true;
            this.m_cbkUnLockSize.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cbkUnLockSize.Location = new System.Drawing.Point(57, 130);
            this.m_cbkUnLockSize.Name = "m_cbkUnLockSize";
            this.m_cbkUnLockSize.Size = new System.Drawing.Size(87, 21);
            this.m_cbkUnLockSize.TabIndex = 36;
            this.m_cbkUnLockSize.Text = "调整单元格";
            this.m_cbkUnLockSize.UseVisualStyleBackColor = true;
            this.m_cbkUnLockSize.Click += new System.EventHandler(this.m_cbkUnLockSize_CheckedChanged);
            // 
            // m_btnUnSpanCell
            // 
            this.m_btnUnSpanCell.BorderColor = System.Drawing.Color.White;
            this.m_btnUnSpanCell.BorderWidth = 2;
            this.m_btnUnSpanCell.ButtonBackColor = System.Drawing.Color.Gray;
            this.m_btnUnSpanCell.ButtonCornerRadius = 3;
            this.m_btnUnSpanCell.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnUnSpanCell.ForeColor = System.Drawing.Color.White;
            this.m_btnUnSpanCell.IsMouseDown = false;
            this.m_btnUnSpanCell.IsMouseIn = false;
            this.m_btnUnSpanCell.Location = new System.Drawing.Point(57, 177);
            this.m_btnUnSpanCell.MouseClickColor = System.Drawing.Color.Orange;
            this.m_btnUnSpanCell.MouseMoveInColor = System.Drawing.Color.Gray;
            this.m_btnUnSpanCell.Name = "m_btnUnSpanCell";
            this.m_btnUnSpanCell.Size = new System.Drawing.Size(75, 23);
            this.m_btnUnSpanCell.TabIndex = 35;
            this.m_btnUnSpanCell.Text = "拆分单元格";
            this.m_btnUnSpanCell.UseVisualStyleBackColor = true;
            this.m_btnUnSpanCell.Click += new System.EventHandler(this.m_btnUnSpanCell_Click);
            // 
            // m_btnSpanCell
            // 
            this.m_btnSpanCell.BorderColor = System.Drawing.Color.White;
            this.m_btnSpanCell.BorderWidth = 2;
            this.m_btnSpanCell.ButtonBackColor = System.Drawing.Color.Gray;
            this.m_btnSpanCell.ButtonCornerRadius = 3;
            this.m_btnSpanCell.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnSpanCell.ForeColor = System.Drawing.Color.White;
            this.m_btnSpanCell.IsMouseDown = false;
            this.m_btnSpanCell.IsMouseIn = false;
            this.m_btnSpanCell.Location = new System.Drawing.Point(57, 152);
            this.m_btnSpanCell.MouseClickColor = System.Drawing.Color.Orange;
            this.m_btnSpanCell.MouseMoveInColor = System.Drawing.Color.Gray;
            this.m_btnSpanCell.Name = "m_btnSpanCell";
            this.m_btnSpanCell.Size = new System.Drawing.Size(75, 23);
            this.m_btnSpanCell.TabIndex = 34;
            this.m_btnSpanCell.Text = "合并单元格";
            this.m_btnSpanCell.UseVisualStyleBackColor = true;
            this.m_btnSpanCell.Click += new System.EventHandler(this.m_btnSpanCell_Click);
            // 
            // m_btnDelSelectColumn
            // 
            this.m_btnDelSelectColumn.BorderColor = System.Drawing.Color.White;
            this.m_btnDelSelectColumn.BorderWidth = 2;
            this.m_btnDelSelectColumn.ButtonBackColor = System.Drawing.Color.Gray;
            this.m_btnDelSelectColumn.ButtonCornerRadius = 3;
            this.m_btnDelSelectColumn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnDelSelectColumn.ForeColor = System.Drawing.Color.White;
            this.m_btnDelSelectColumn.IsMouseDown = false;
            this.m_btnDelSelectColumn.IsMouseIn = false;
            this.m_btnDelSelectColumn.Location = new System.Drawing.Point(57, 385);
            this.m_btnDelSelectColumn.MouseClickColor = System.Drawing.Color.Orange;
            this.m_btnDelSelectColumn.MouseMoveInColor = System.Drawing.Color.Gray;
            this.m_btnDelSelectColumn.Name = "m_btnDelSelectColumn";
            this.m_btnDelSelectColumn.Size = new System.Drawing.Size(75, 23);
            this.m_btnDelSelectColumn.TabIndex = 33;
            this.m_btnDelSelectColumn.Text = "删除选中列";
            this.m_btnDelSelectColumn.UseVisualStyleBackColor = true;
            this.m_btnDelSelectColumn.Click += new System.EventHandler(this.m_btnDelSelectColumn_Click);
            // 
            // m_btnDelSelectRow
            // 
            this.m_btnDelSelectRow.BorderColor = System.Drawing.Color.White;
            this.m_btnDelSelectRow.BorderWidth = 2;
            this.m_btnDelSelectRow.ButtonBackColor = System.Drawing.Color.Gray;
            this.m_btnDelSelectRow.ButtonCornerRadius = 3;
            this.m_btnDelSelectRow.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnDelSelectRow.ForeColor = System.Drawing.Color.White;
            this.m_btnDelSelectRow.IsMouseDown = false;
            this.m_btnDelSelectRow.IsMouseIn = false;
            this.m_btnDelSelectRow.Location = new System.Drawing.Point(57, 278);
            this.m_btnDelSelectRow.MouseClickColor = System.Drawing.Color.Orange;
            this.m_btnDelSelectRow.MouseMoveInColor = System.Drawing.Color.Gray;
            this.m_btnDelSelectRow.Name = "m_btnDelSelectRow";
            this.m_btnDelSelectRow.Size = new System.Drawing.Size(75, 23);
            this.m_btnDelSelectRow.TabIndex = 32;
            this.m_btnDelSelectRow.Text = "删除选中行";
            this.m_btnDelSelectRow.UseVisualStyleBackColor = true;
            this.m_btnDelSelectRow.Click += new System.EventHandler(this.m_btnDelSelectRow_Click);
            // 
            // m_btnAddColumn
            // 
            this.m_btnAddColumn.BorderColor = System.Drawing.Color.White;
            this.m_btnAddColumn.BorderWidth = 2;
            this.m_btnAddColumn.ButtonBackColor = System.Drawing.Color.Gray;
            this.m_btnAddColumn.ButtonCornerRadius = 3;
            this.m_btnAddColumn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnAddColumn.ForeColor = System.Drawing.Color.White;
            this.m_btnAddColumn.IsMouseDown = false;
            this.m_btnAddColumn.IsMouseIn = false;
            this.m_btnAddColumn.Location = new System.Drawing.Point(57, 356);
            this.m_btnAddColumn.MouseClickColor = System.Drawing.Color.Orange;
            this.m_btnAddColumn.MouseMoveInColor = System.Drawing.Color.Gray;
            this.m_btnAddColumn.Name = "m_btnAddColumn";
            this.m_btnAddColumn.Size = new System.Drawing.Size(153, 23);
            this.m_btnAddColumn.TabIndex = 30;
            this.m_btnAddColumn.Text = "添加一列";
            this.m_btnAddColumn.UseVisualStyleBackColor = true;
            this.m_btnAddColumn.Click += new System.EventHandler(this.m_btnAddColumn_Click);
            // 
            // m_btnAddColumnAt
            // 
            this.m_btnAddColumnAt.BorderColor = System.Drawing.Color.White;
            this.m_btnAddColumnAt.BorderWidth = 2;
            this.m_btnAddColumnAt.ButtonBackColor = System.Drawing.Color.Gray;
            this.m_btnAddColumnAt.ButtonCornerRadius = 3;
            this.m_btnAddColumnAt.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnAddColumnAt.ForeColor = System.Drawing.Color.White;
            this.m_btnAddColumnAt.IsMouseDown = false;
            this.m_btnAddColumnAt.IsMouseIn = false;
            this.m_btnAddColumnAt.Location = new System.Drawing.Point(57, 327);
            this.m_btnAddColumnAt.MouseClickColor = System.Drawing.Color.Orange;
            this.m_btnAddColumnAt.MouseMoveInColor = System.Drawing.Color.Gray;
            this.m_btnAddColumnAt.Name = "m_btnAddColumnAt";
            this.m_btnAddColumnAt.Size = new System.Drawing.Size(153, 23);
            this.m_btnAddColumnAt.TabIndex = 28;
            this.m_btnAddColumnAt.Text = "在指定位置添加一列";
            this.m_btnAddColumnAt.UseVisualStyleBackColor = true;
            this.m_btnAddColumnAt.Click += new System.EventHandler(this.m_btnAddColumnAt_Click);
            // 
            // m_btnAddRow
            // 
            this.m_btnAddRow.BorderColor = System.Drawing.Color.White;
            this.m_btnAddRow.BorderWidth = 2;
            this.m_btnAddRow.ButtonBackColor = System.Drawing.Color.Gray;
            this.m_btnAddRow.ButtonCornerRadius = 3;
            this.m_btnAddRow.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnAddRow.ForeColor = System.Drawing.Color.White;
            this.m_btnAddRow.IsMouseDown = false;
            this.m_btnAddRow.IsMouseIn = false;
            this.m_btnAddRow.Location = new System.Drawing.Point(56, 249);
            this.m_btnAddRow.MouseClickColor = System.Drawing.Color.Orange;
            this.m_btnAddRow.MouseMoveInColor = System.Drawing.Color.Gray;
            this.m_btnAddRow.Name = "m_btnAddRow";
            this.m_btnAddRow.Size = new System.Drawing.Size(153, 23);
            this.m_btnAddRow.TabIndex = 26;
            this.m_btnAddRow.Text = "添加一行";
            this.m_btnAddRow.UseVisualStyleBackColor = true;
            this.m_btnAddRow.Click += new System.EventHandler(this.m_btnAddRow_Click);
            // 
            // m_btnAddRowAt
            // 
            this.m_btnAddRowAt.BorderColor = System.Drawing.Color.White;
            this.m_btnAddRowAt.BorderWidth = 2;
            this.m_btnAddRowAt.ButtonBackColor = System.Drawing.Color.Gray;
            this.m_btnAddRowAt.ButtonCornerRadius = 3;
            this.m_btnAddRowAt.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnAddRowAt.ForeColor = System.Drawing.Color.White;
            this.m_btnAddRowAt.IsMouseDown = false;
            this.m_btnAddRowAt.IsMouseIn = false;
            this.m_btnAddRowAt.Location = new System.Drawing.Point(56, 220);
            this.m_btnAddRowAt.MouseClickColor = System.Drawing.Color.Orange;
            this.m_btnAddRowAt.MouseMoveInColor = System.Drawing.Color.Gray;
            this.m_btnAddRowAt.Name = "m_btnAddRowAt";
            this.m_btnAddRowAt.Size = new System.Drawing.Size(153, 23);
            this.m_btnAddRowAt.TabIndex = 24;
            this.m_btnAddRowAt.Text = "在指定位置添加一行";
            this.m_btnAddRowAt.UseVisualStyleBackColor = true;
            this.m_btnAddRowAt.Click += new System.EventHandler(this.m_btnAddRowAt_Click);
            // 
            // m_btnApplyFont
            // 
            this.m_btnApplyFont.BorderColor = System.Drawing.Color.White;
            this.m_btnApplyFont.BorderWidth = 2;
            this.m_btnApplyFont.ButtonBackColor = System.Drawing.Color.Gray;
            this.m_btnApplyFont.ButtonCornerRadius = 3;
            this.m_btnApplyFont.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnApplyFont.ForeColor = System.Drawing.Color.White;
            this.m_btnApplyFont.IsMouseDown = false;
            this.m_btnApplyFont.IsMouseIn = false;
            this.m_btnApplyFont.Location = new System.Drawing.Point(241, 64);
            this.m_btnApplyFont.MouseClickColor = System.Drawing.Color.Orange;
            this.m_btnApplyFont.MouseMoveInColor = System.Drawing.Color.Gray;
            this.m_btnApplyFont.Name = "m_btnApplyFont";
            this.m_btnApplyFont.Size = new System.Drawing.Size(33, 41);
            this.m_btnApplyFont.TabIndex = 23;
            this.m_btnApplyFont.Text = "应用字体";
            this.m_btnApplyFont.UseVisualStyleBackColor = true;
            this.m_btnApplyFont.Click += new System.EventHandler(this.m_btnApplyFont_Click);
            // 
            // m_rdbBottom
            // 
            this.m_rdbBottom.AutoSize = true;
            this.m_rdbBottom.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdbBottom.Location = new System.Drawing.Point(226, 28);
            this.m_rdbBottom.Name = "m_rdbBottom";
            this.m_rdbBottom.Size = new System.Drawing.Size(62, 21);
            this.m_rdbBottom.TabIndex = 22;
            this.m_rdbBottom.Text = "下对齐";
            this.m_rdbBottom.UseVisualStyleBackColor = true;
            // 
            // m_rdbMiddle
            // 
            this.m_rdbMiddle.AutoSize = true;
            this.m_rdbMiddle.Checked = true;
            this.m_rdbMiddle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdbMiddle.Location = new System.Drawing.Point(133, 28);
            this.m_rdbMiddle.Name = "m_rdbMiddle";
            this.m_rdbMiddle.Size = new System.Drawing.Size(62, 21);
            this.m_rdbMiddle.TabIndex = 21;
            this.m_rdbMiddle.TabStop = true;
            this.m_rdbMiddle.Text = "中对齐";
            this.m_rdbMiddle.UseVisualStyleBackColor = true;
            // 
            // m_rdbTop
            // 
            this.m_rdbTop.AutoSize = true;
            this.m_rdbTop.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdbTop.Location = new System.Drawing.Point(32, 28);
            this.m_rdbTop.Name = "m_rdbTop";
            this.m_rdbTop.Size = new System.Drawing.Size(62, 21);
            this.m_rdbTop.TabIndex = 20;
            this.m_rdbTop.Text = "上对齐";
            this.m_rdbTop.UseVisualStyleBackColor = true;
            // 
            // lblFontSize
            // 
            this.lblFontSize.AutoSize = true;
            this.lblFontSize.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFontSize.Location = new System.Drawing.Point(34, 94);
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.Size = new System.Drawing.Size(32, 17);
            this.lblFontSize.TabIndex = 19;
            this.lblFontSize.Text = "大小";
            // 
            // lblFont
            // 
            this.lblFont.AutoSize = true;
            this.lblFont.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFont.Location = new System.Drawing.Point(34, 65);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(32, 17);
            this.lblFont.TabIndex = 18;
            this.lblFont.Text = "字体";
            // 
            // cboSelectFontSize
            // 
            this.cboSelectFontSize.FormattingEnabled = true;
            this.cboSelectFontSize.Location = new System.Drawing.Point(67, 93);
            this.cboSelectFontSize.Name = "cboSelectFontSize";
            this.cboSelectFontSize.Size = new System.Drawing.Size(168, 20);
            this.cboSelectFontSize.TabIndex = 16;
            // 
            // cboSelectFont
            // 
            this.cboSelectFont.FormattingEnabled = true;
            this.cboSelectFont.Location = new System.Drawing.Point(67, 64);
            this.cboSelectFont.Name = "cboSelectFont";
            this.cboSelectFont.Size = new System.Drawing.Size(168, 20);
            this.cboSelectFont.TabIndex = 15;
            this.cboSelectFont.SelectedIndexChanged += new System.EventHandler(this.cboSelectFont_SelectedIndexChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonBold,
            this.toolStripButtonItalic,
            this.toolStripButtonUnderline,
            this.toolStripButtonSuperScript,
            this.toolStripButtonNormalScript,
            this.toolStripButtonSubScript,
            this.toolStripButtonLeft,
            this.toolStripButtonCenter,
            this.toolStripButtonRight,
            this.toolStripSplitButtonForegroundColor,
            this.toolStripSplitButtonBackgroundColor});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(21, 4);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.Size = new System.Drawing.Size(242, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonBold
            // 
            this.toolStripButtonBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonBold.Image = Resources.text_bold;
            this.toolStripButtonBold.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonBold.Name = "toolStripButtonBold";
            this.toolStripButtonBold.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonBold.Text = "Bold";
            this.toolStripButtonBold.Click += new System.EventHandler(this.toolStripButtonBold_Click);
            // 
            // toolStripButtonItalic
            // 
            this.toolStripButtonItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonItalic.Image = Resources.text_italic;
            this.toolStripButtonItalic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonItalic.Name = "toolStripButtonItalic";
            this.toolStripButtonItalic.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonItalic.Text = "Italic";
            this.toolStripButtonItalic.Click += new System.EventHandler(this.toolStripButtonItalic_Click);
            // 
            // toolStripButtonUnderline
            // 
            this.toolStripButtonUnderline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUnderline.Image = Resources.text_underline;
            this.toolStripButtonUnderline.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUnderline.Name = "toolStripButtonUnderline";
            this.toolStripButtonUnderline.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonUnderline.Text = "Underline";
            this.toolStripButtonUnderline.Click += new System.EventHandler(this.toolStripButtonUnderline_Click);
            // 
            // toolStripButtonSuperScript
            // 
            this.toolStripButtonSuperScript.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSuperScript.Image = Resources.text_superscript;
            this.toolStripButtonSuperScript.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSuperScript.Name = "toolStripButtonSuperScript";
            this.toolStripButtonSuperScript.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSuperScript.Text = "SuperScript";
            this.toolStripButtonSuperScript.Click += new System.EventHandler(this.toolStripButtonSuperScript_Click);
            // 
            // toolStripButtonNormalScript
            // 
            this.toolStripButtonNormalScript.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNormalScript.Image = Resources.text_normalscript;
            this.toolStripButtonNormalScript.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNormalScript.Name = "toolStripButtonNormalScript";
            this.toolStripButtonNormalScript.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonNormalScript.Text = "NormalScript";
            this.toolStripButtonNormalScript.Click += new System.EventHandler(this.toolStripButtonNormalScript_Click);
            // 
            // toolStripButtonSubScript
            // 
            this.toolStripButtonSubScript.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSubScript.Image = Resources.text_subscript;
            this.toolStripButtonSubScript.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSubScript.Name = "toolStripButtonSubScript";
            this.toolStripButtonSubScript.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSubScript.Text = "SubScript";
            this.toolStripButtonSubScript.Click += new System.EventHandler(this.toolStripButtonSubScript_Click);
            // 
            // toolStripButtonLeft
            // 
            this.toolStripButtonLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLeft.Image = Resources.text_align_left;
            this.toolStripButtonLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLeft.Name = "toolStripButtonLeft";
            this.toolStripButtonLeft.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonLeft.Text = "Left";
            this.toolStripButtonLeft.Click += new System.EventHandler(this.toolStripButCellMiddleLeft_Click);
            // 
            // toolStripButtonCenter
            // 
            this.toolStripButtonCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCenter.Image = Resources.text_align_center;
            this.toolStripButtonCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCenter.Name = "toolStripButtonCenter";
            this.toolStripButtonCenter.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonCenter.Text = "Center";
            this.toolStripButtonCenter.Click += new System.EventHandler(this.toolStripButCellMiddleCenter_Click);
            // 
            // toolStripButtonRight
            // 
            this.toolStripButtonRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRight.Image = Resources.text_align_right;
            this.toolStripButtonRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRight.Name = "toolStripButtonRight";
            this.toolStripButtonRight.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonRight.Text = "Right";
            this.toolStripButtonRight.Click += new System.EventHandler(this.toolStripButCellMiddleRight_Click);
            // 
            // toolStripSplitButtonForegroundColor
            // 
            this.toolStripSplitButtonForegroundColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButtonForegroundColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButtonForegroundColor.Name = "toolStripSplitButtonForegroundColor";
            this.toolStripSplitButtonForegroundColor.Size = new System.Drawing.Size(16, 22);
            this.toolStripSplitButtonForegroundColor.Text = "ForegroundColor";
            // 
            // toolStripSplitButtonBackgroundColor
            // 
            this.toolStripSplitButtonBackgroundColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButtonBackgroundColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButtonBackgroundColor.Name = "toolStripSplitButtonBackgroundColor";
            this.toolStripSplitButtonBackgroundColor.Size = new System.Drawing.Size(16, 22);
            this.toolStripSplitButtonBackgroundColor.Text = "BackgroundColor";
            // 
            // customScrollbar
            // 
            this.customScrollbar.ChannelColor = System.Drawing.Color.FromArgb(243, 243, 243);
            this.customScrollbar.DownArrowImage = ((System.Drawing.Image)(resources.GetObject("customScrollbar.DownArrowImage")));
            this.customScrollbar.LargeChange = 10;
            this.customScrollbar.Location = new System.Drawing.Point(209, 4);
            this.customScrollbar.Maximum = 100;
            this.customScrollbar.Minimum = 0;
            this.customScrollbar.MinimumSize = new System.Drawing.Size(15, 550);
            this.customScrollbar.Name = "customScrollbar";
            this.customScrollbar.Size = new System.Drawing.Size(15, 550);
            this.customScrollbar.SmallChange = 1;
            this.customScrollbar.TabIndex = 5;
            this.customScrollbar.ThumbBottomImage = ((System.Drawing.Image)(resources.GetObject("customScrollbar.ThumbBottomImage")));
            this.customScrollbar.ThumbBottomSpanImage = ((System.Drawing.Image)(resources.GetObject("customScrollbar.ThumbBottomSpanImage")));
            this.customScrollbar.ThumbMiddleImage = ((System.Drawing.Image)(resources.GetObject("customScrollbar.ThumbMiddleImage")));
            this.customScrollbar.ThumbTopImage = ((System.Drawing.Image)(resources.GetObject("customScrollbar.ThumbTopImage")));
            this.customScrollbar.ThumbTopSpanImage = ((System.Drawing.Image)(resources.GetObject("customScrollbar.ThumbTopSpanImage")));
            this.customScrollbar.UpArrowImage = ((System.Drawing.Image)(resources.GetObject("customScrollbar.UpArrowImage")));
            this.customScrollbar.Value = 0;
            this.customScrollbar.Scroll += new System.EventHandler(this.customScrollbar_Scroll);
            // 
            // ctlCustomButton1
            // 
            this.ctlCustomButton1.BorderColor = System.Drawing.Color.White;
            this.ctlCustomButton1.BorderWidth = 2;
            this.ctlCustomButton1.ButtonBackColor = System.Drawing.Color.Gray;
            this.ctlCustomButton1.ButtonCornerRadius = 3;
            this.ctlCustomButton1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlCustomButton1.ForeColor = System.Drawing.Color.White;
            this.ctlCustomButton1.IsMouseDown = false;
            this.ctlCustomButton1.IsMouseIn = false;
            this.ctlCustomButton1.Location = new System.Drawing.Point(55, 533);
            this.ctlCustomButton1.MouseClickColor = System.Drawing.Color.Orange;
            this.ctlCustomButton1.MouseMoveInColor = System.Drawing.Color.Gray;
            this.ctlCustomButton1.Name = "ctlCustomButton1";
            this.ctlCustomButton1.Size = new System.Drawing.Size(132, 23);
            this.ctlCustomButton1.TabIndex = 64;
            this.ctlCustomButton1.Text = "设置列为签名列";
            this.ctlCustomButton1.UseVisualStyleBackColor = true;
            this.ctlCustomButton1.Click += new System.EventHandler(this.ctlCustomButton1_Click);
            // 
            // frmUserDefinedEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScroll = false;
            this.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);
            this.ClientSize = new System.Drawing.Size(1138, 627);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.ctlPanelForGrid2);
            this.Controls.Add(this.btnChangePrint);
            this.Controls.Add(this.customScrollbar);
            this.Controls.Add(this.m_ppgProperty);
            this.Controls.Add(this.m_grbToolbox);
            this.Controls.Add(this.m_grbFile);
            this.Controls.Add(this.m_grbFormat);
            this.Controls.Add(this.m_cmdEdit);
            this.Controls.Add(this.m_cmdFile);
            this.Controls.Add(this.m_grbEditorArea);
            this.Controls.Add(this.m_cmdFormat);
            this.Controls.Add(this.m_cmdElement);
            this.Controls.Add(this.m_cmdProperty);
            this.Controls.Add(this.m_cmdToolbox);
            this.Controls.Add(this.m_grbEdit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmUserDefinedEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新建表单1 － 界面设计器";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmUserDefinedEditor_Closing);
            this.Load += new System.EventHandler(this.frmUserDefinedEditor_Load);
            this.SizeChanged += new System.EventHandler(this.frmUserDefinedEditor_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmUserDefinedEditor_Paint);
            this.m_grbToolbox.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.m_grbFormat.ResumeLayout(false);
            this.m_grbEditorArea.ResumeLayout(false);
            this.m_grbEditorArea.PerformLayout();
            this.m_pnlContainer.ResumeLayout(false);
            this.m_tabEditor.ResumeLayout(false);
            this.m_grbFile.ResumeLayout(false);
            this.m_grbEdit.ResumeLayout(false);
            this.ctlPanelForGrid2.ResumeLayout(false);
            this.ctlPanelForGrid2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
