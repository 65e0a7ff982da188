/*
 * Provides a WinForms designer where the user places controls from a toolbox onto an editor panel,
 * then selects, moves, resizes, aligns, cuts, copies and pastes them, and saves the layout as a
 * template through a service proxy. The mouse handlers on the editor panel and on each placed
 * control share a few pieces of state: the selection list, the start coordinates and a paint-mode
 * string. Each step sets that mode and invalidates the panel, and m_pnlEditor_Paint then draws
 * ghost rectangles, selection borders with handles, or a rubber-band area. Undo and redo go
 * through a caretaker bound to the editor panel, which is told the prior state before moves,
 * resizes, property edits, additions and removals. A baseline XML snapshot, taken at init, on
 * clear and before saving, lets the closing handler detect unsaved edits. Saving first checks
 * field names and collects descriptions of named fields, then creates or updates the template.
 */
#region 名字空间
using System;
using jalmeDor.Properties;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data;
using System.Drawing.Imaging;
using System.Xml;
using System.IO;
using System.Text;
using jalmeDor;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Emr.IWcf;
using jalmeDor.Base.ObjectGenerator;
#endregion

namespace jalmeDor.Pub.CustomForm.Gui
{
    /// <summary>
    /// frmCustomFormDesign 的摘要说明。
    /// </summary>
    public class frmCustomFormDesign : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region 窗体控件 --

        private System.Windows.Forms.Button m_cmdToolbox;
        private System.Windows.Forms.Button m_cmdProperty;
        private System.Windows.Forms.Button m_cmdFormat;
        private System.Windows.Forms.GroupBox m_grbToolbox;
        private System.Windows.Forms.PropertyGrid m_ppgProperty;
        private System.Windows.Forms.GroupBox m_grbFormat;
        private System.Windows.Forms.Panel m_pnlFocus;
        private System.Windows.Forms.Panel m_pnlEditor;
        private System.Windows.Forms.Button m_cmdFile;
        private System.Windows.Forms.GroupBox m_grbFile;

        /// <summary>
        /// Mouse-down point in the pressed control's own client coordinates. The move ghost and the
        /// final move both subtract it from the current mouse position, so every selected control
        /// gets the same offset whichever of them was pressed.
        /// </summary>
        private int m_intStartX;
        private int m_intStartY;
        private int m_intEndX;
        private int m_intEndY;

        //窗口移动过程中的临时矩形
        bool m_blnMovingControl = false;
        /// <summary>
        /// Paint mode read by m_pnlEditor_Paint: "moveMulControl", "clearControl", "drawBorder" or
        /// "drawSelectArea". Any other value, including the initial null, adds nothing to the
        /// repaint. Handlers set it just before Invalidate, so the last setter before the repaint
        /// decides what is drawn.
        /// </summary>
        string m_strRecType;

        /// <summary>
        /// Current selection, kept in the order it was built, and the last element is the reference
        /// for alignment. Controls leaving the editor are dropped from it by
        /// m_pnlEditor_AddOrRemoveControl, so it only ever holds children of m_pnlEditor.
        /// </summary>
        ArrayList m_arlCtlObj;		//编辑区的控件对象
        private Button m_cmdPreview;
        private PrintDocument m_pdcPrintDocument;
        private Button m_cmdSave;
        private Button m_cmdExit;
        private Button m_cmdPrint;
        private Button m_cmdUprightLine;
        private Button m_cmdAcrossLine;
        private Button m_cmdLabel;
        private Button m_cmdDatePicker;
        private Button m_cmdCheckBox;
        private Button m_cmdRichTextBox;
        private Button m_cmdLeftAlign;
        private Button m_cmdDownAlign;
        private Button m_cmdUpAlign;
        private Button m_cmdRightAlign;
        private Panel m_pnlContainer;
        private GroupBox m_grbEditorArea;
        public bool m_blnIsSave = false;

        //窗体创造对象
        clsConfigXmlTool m_objConfigXmlTool; //XML数据文档保存工具（单个一级控件及其XML文档保存和导入）
        private const string c_strPromptForSave = "编辑区做过改动，是否保存？";
        private System.ComponentModel.Container components = null;
        clsGenerateControlFactory m_objControlFactory;

        #endregion
        private Button m_cmdEdit;
        private GroupBox m_grbEdit;
        private Button m_cmdBringBack;
        private Button m_cmdBringFront;
        private Button m_cmdSelectAll;
        private Button m_cmdPaste;
        private Button m_cmdCopy;
        private Button m_cmdCut;
        private Button m_cmdRedo;
        private Button m_cmdUndo;
        private TextBox m_txtHandleKeydown;
        private Button m_cmdComboBox;
        private Button m_cmdBlankSpace;
        private Button m_cmdNewLine;
        private ContextMenu m_ctmContext;
        private Button m_cmdSaveNotClose;

        /// <summary>
        /// Ghost outlines built by m_mthMoveChoiceControl; drawn only while the paint mode is
        /// "moveMulControl".
        /// </summary>
        private Rectangle[] m_rtgMoves = null;			//移动过程中的控件框        
        /// <summary>
        /// Panel coordinates of the last mouse-down. The rubber-band rectangle is anchored here,
        /// and during a resize it holds the previous mouse position that each step measures its
        /// delta from and then advances.
        /// </summary>
        private int m_intLastMouseX = 0;				//最近一次鼠标位置
        private int m_intLastMouseY = 0;				//最近一次鼠标位置
        /// <summary>
        /// Set by the handle hit-test while no button is held. Mouse-down reads it to choose
        /// between snapshotting for a resize and clearing the selection, and dragging reads it to
        /// choose resize over the rubber band.
        /// </summary>
        private bool m_blnCanResize = false;			//是否可以调整控件大小
        private Rectangle m_rtgSelectArea;              //鼠标选定区域
        /// <summary>
        /// Baseline layout XML. m_blnIfGUIChanged compares a fresh serialisation against it, and
        /// m_StrGUIXml hands it out as the layout to save, so it must be refreshed right before
        /// saving.
        /// </summary>
        private string m_strCurGUIXml = null;			//当前界面XML
        private string m_strCurFormName = null;         //当前窗体名
        private string m_strEmpID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;

        #region Undo/Redo

        /// <summary>
        /// Bound to m_pnlEditor in m_mthInit; it receives snapshots from m_mthRememberControlState
        /// and m_mthRemberAddOrRemove and performs the undo and redo steps.
        /// </summary>
        clsCareTaker m_objCareTaker;				//Memento 管理员
        #endregion

        /// <summary>
        /// Filled by m_mthGetControlInfo with one entry per named text, combo or date field; it
        /// stays null when there is none, and the save code then skips the description call.
        /// </summary>
        private clsTemplateControlValue[] m_objTmpCtlDescArr;

        /// <summary>
        /// 是否新建表单
        /// </summary>
        private bool m_blnIsNewCustomForm = true;
        /// <summary>
        /// Template being edited. The update branch of m_cmdSaveNotClose_Click returns without
        /// saving when this is null, and m_mthClearEditor resets it.
        /// </summary>
        clsTemplateInfo m_objTemInfo = null;

        /// <summary>
        /// Click count of the last press on a placed control; on mouse-up a single click sends
        /// focus to the hidden key-handling textbox.
        /// </summary>
        private int m_intClicks = 0;    //标记点击次数

        /// <summary>
        /// Passed by ref to the print tool on every PrintPage call, so it carries the page-turn
        /// state from one page to the next.
        /// </summary>
        private bool m_blnIsNeedTurnPage = false;   //打印时是否需要翻页
        private bool m_blnAddControl = false;       //是否正在从工具箱添加控件
        /// <summary>
        /// Set by the hit-test when the mouse is left of the control's Left edge, that is, over a
        /// left-side handle; resizing then grows leftward and keeps the right edge fixed.
        /// </summary>
        private bool m_blnLefter = false;           //调整大小时鼠标是否在控件左侧
        private bool m_blnToper = false;            //调整大小时鼠标是否在控件上方
        /// <summary>
        /// Used as the selection pen width, the handle square size and the hit-test margin. Because
        /// one value drives all three, the drawn handles and the areas that change the cursor line
        /// up.
        /// </summary>
        private int m_intDrawBorderWidth = 4;       //选中框宽度
        private bool m_blnIsNew = true;
        /// <summary>
        /// An empty string means nothing has been cut or copied. Paste and the Paste button states
        /// test against it.
        /// </summary>
        private string m_strClipboard = "";         //剪贴板内容
        /// <summary>
        /// Raised around undo and redo so that the panel additions, removals and property changes
        /// these cause are not recorded as new history.
        /// </summary>
        private bool m_blnUndoRedo = false;         //是否正在撤消/反撤消

        #region Foundation


        /// <summary>
        /// m_mthInit needs the controls built by InitializeComponent. The selection list is created
        /// afterwards, which works because nothing in m_mthInit reads it and no control is added to
        /// the editor before it exists.
        /// </summary>
        public frmCustomFormDesign()
        {
            InitializeComponent();
            m_mthInit();

            m_arlCtlObj = new ArrayList();
        }

        public frmCustomFormDesign(int p_intHeight, int p_intWidth)
            : this()
        {
            // Sets the editor panel to the page size; the AutoScroll container scrolls when the
            // page is larger than it.
            m_pnlEditor.Height = p_intHeight;
            m_pnlEditor.Width = p_intWidth;
        }

        public frmCustomFormDesign(int p_intHeight, int p_intWidth, string p_strEmpID, bool p_blnIsNew, clsTemplateInfo p_objTemInfo)
            : this(p_intHeight, p_intWidth)
        {
            // p_blnIsNew and p_objTemInfo choose between the create branch and the update branch
            // of m_cmdSaveNotClose_Click.
            m_strEmpID = p_strEmpID;
            m_blnIsNewCustomForm = p_blnIsNew;
            m_objTemInfo = p_objTemInfo;
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomFormDesign));
            this.m_pnlContainer = new System.Windows.Forms.Panel();
            this.m_pnlFocus = new System.Windows.Forms.Panel();
            this.m_pnlEditor = new System.Windows.Forms.Panel();
            this.m_grbToolbox = new System.Windows.Forms.GroupBox();
            this.m_cmdBlankSpace = new System.Windows.Forms.Button();
            this.m_cmdNewLine = new System.Windows.Forms.Button();
            this.m_cmdUprightLine = new System.Windows.Forms.Button();
            this.m_cmdAcrossLine = new System.Windows.Forms.Button();
            this.m_cmdLabel = new System.Windows.Forms.Button();
            this.m_cmdDatePicker = new System.Windows.Forms.Button();
            this.m_cmdCheckBox = new System.Windows.Forms.Button();
            this.m_cmdRichTextBox = new System.Windows.Forms.Button();
            this.m_cmdComboBox = new System.Windows.Forms.Button();
            this.m_grbFormat = new System.Windows.Forms.GroupBox();
            this.m_cmdBringBack = new System.Windows.Forms.Button();
            this.m_cmdBringFront = new System.Windows.Forms.Button();
            this.m_cmdLeftAlign = new System.Windows.Forms.Button();
            this.m_cmdDownAlign = new System.Windows.Forms.Button();
            this.m_cmdUpAlign = new System.Windows.Forms.Button();
            this.m_cmdRightAlign = new System.Windows.Forms.Button();
            this.m_ppgProperty = new System.Windows.Forms.PropertyGrid();
            this.m_grbEditorArea = new System.Windows.Forms.GroupBox();
            this.m_txtHandleKeydown = new System.Windows.Forms.TextBox();
            this.m_grbFile = new System.Windows.Forms.GroupBox();
            this.m_cmdExit = new System.Windows.Forms.Button();
            this.m_cmdPrint = new System.Windows.Forms.Button();
            this.m_cmdPreview = new System.Windows.Forms.Button();
            this.m_cmdSaveNotClose = new System.Windows.Forms.Button();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.m_pdcPrintDocument = new System.Drawing.Printing.PrintDocument();
            this.m_cmdEdit = new System.Windows.Forms.Button();
            this.m_grbEdit = new System.Windows.Forms.GroupBox();
            this.m_cmdSelectAll = new System.Windows.Forms.Button();
            this.m_cmdPaste = new System.Windows.Forms.Button();
            this.m_cmdCopy = new System.Windows.Forms.Button();
            this.m_cmdCut = new System.Windows.Forms.Button();
            this.m_cmdRedo = new System.Windows.Forms.Button();
            this.m_cmdUndo = new System.Windows.Forms.Button();
            this.m_cmdFile = new System.Windows.Forms.Button();
            this.m_cmdFormat = new System.Windows.Forms.Button();
            this.m_cmdProperty = new System.Windows.Forms.Button();
            this.m_cmdToolbox = new System.Windows.Forms.Button();
            this.m_pnlContainer.SuspendLayout();
            this.m_grbToolbox.SuspendLayout();
            this.m_grbFormat.SuspendLayout();
            this.m_grbEditorArea.SuspendLayout();
            this.m_grbFile.SuspendLayout();
            this.m_grbEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_pnlContainer
            // 
            this.m_pnlContainer.AutoScroll = true;
            this.m_pnlContainer.Controls.Add(this.m_pnlFocus);
            this.m_pnlContainer.Controls.Add(this.m_pnlEditor);
            // 
            // m_pnlContainer.Location
            // 
            this.m_pnlContainer.Location = new System.Drawing.Point(4, 20);
            this.m_pnlContainer.Name = "m_pnlContainer";
            // 
            // m_pnlContainer.Size
            // 
            this.m_pnlContainer.Size = new System.Drawing.Size(860, 564);
            this.m_pnlContainer.TabIndex = 29168;
            // 
            // m_pnlFocus
            // 
            this.m_pnlFocus.Location = new System.Drawing.Point(836, 192);
            this.m_pnlFocus.Name = "m_pnlFocus";
            this.m_pnlFocus.Size = new System.Drawing.Size(0, 0);
            this.m_pnlFocus.TabIndex = 2;
            // 
            // m_pnlEditor
            // 
            this.m_pnlEditor.AutoScroll = true;
            this.m_pnlEditor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // m_pnlEditor.Location
            // 
            this.m_pnlEditor.Location = new System.Drawing.Point(4, 4);
            this.m_pnlEditor.Name = "m_pnlEditor";
            // 
            // m_pnlEditor.Size
            // 
            this.m_pnlEditor.Size = new System.Drawing.Size(827, 1169);
            this.m_pnlEditor.TabIndex = 1;
            this.m_pnlEditor.Paint += new System.Windows.Forms.PaintEventHandler(this.m_pnlEditor_Paint);
            this.m_pnlEditor.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_pnlEditor_MouseMove);
            this.m_pnlEditor.Click += new System.EventHandler(this.m_pnlEditor_Click);
            this.m_pnlEditor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_pnlEditor_MouseDown);
            this.m_pnlEditor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_pnlEditor_MouseUp);
            // 
            // m_grbToolbox
            // 
            this.m_grbToolbox.Controls.Add(this.m_cmdBlankSpace);
            this.m_grbToolbox.Controls.Add(this.m_cmdNewLine);
            this.m_grbToolbox.Controls.Add(this.m_cmdUprightLine);
            this.m_grbToolbox.Controls.Add(this.m_cmdAcrossLine);
            this.m_grbToolbox.Controls.Add(this.m_cmdLabel);
            this.m_grbToolbox.Controls.Add(this.m_cmdDatePicker);
            this.m_grbToolbox.Controls.Add(this.m_cmdCheckBox);
            this.m_grbToolbox.Controls.Add(this.m_cmdRichTextBox);
            this.m_grbToolbox.Controls.Add(this.m_cmdComboBox);
            // 
            // m_grbToolbox.Location
            // 
            this.m_grbToolbox.Location = new System.Drawing.Point(28, 184);
            this.m_grbToolbox.Name = "m_grbToolbox";
            // 
            // m_grbToolbox.Size
            // 
            this.m_grbToolbox.Size = new System.Drawing.Size(96, 338);
            this.m_grbToolbox.TabIndex = 29169;
            this.m_grbToolbox.TabStop = false;
            this.m_grbToolbox.Visible = false;
            // 
            // m_cmdBlankSpace
            // 
            this.m_cmdBlankSpace.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.m_cmdBlankSpace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdBlankSpace.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cmdBlankSpace.Image = ((System.Drawing.Image)(Resources.BlankSpace));
            this.m_cmdBlankSpace.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // m_cmdBlankSpace.Location
            // 
            this.m_cmdBlankSpace.Location = new System.Drawing.Point(8, 300);
            this.m_cmdBlankSpace.Name = "m_cmdBlankSpace";
            // 
            // m_cmdBlankSpace.Size
            // 
            this.m_cmdBlankSpace.Size = new System.Drawing.Size(80, 28);
            this.m_cmdBlankSpace.TabIndex = 29172;
            this.m_cmdBlankSpace.Tag = "clsBlankSpace";
            this.m_cmdBlankSpace.Text = "空格";
            this.m_cmdBlankSpace.UseVisualStyleBackColor = false;
            this.m_cmdBlankSpace.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseMove);
            this.m_cmdBlankSpace.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseDown);
            this.m_cmdBlankSpace.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseUp);
            // 
            // m_cmdNewLine
            // 
            this.m_cmdNewLine.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.m_cmdNewLine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdNewLine.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cmdNewLine.Image = ((System.Drawing.Image)(Resources.NewLine));
            this.m_cmdNewLine.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // m_cmdNewLine.Location
            // 
            this.m_cmdNewLine.Location = new System.Drawing.Point(8, 266);
            this.m_cmdNewLine.Name = "m_cmdNewLine";
            // 
            // m_cmdNewLine.Size
            // 
            this.m_cmdNewLine.Size = new System.Drawing.Size(80, 28);
            this.m_cmdNewLine.TabIndex = 29171;
            this.m_cmdNewLine.Tag = "ctlNewLine";
            this.m_cmdNewLine.Text = "换行";
            this.m_cmdNewLine.UseVisualStyleBackColor = false;
            this.m_cmdNewLine.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseMove);
            this.m_cmdNewLine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseDown);
            this.m_cmdNewLine.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseUp);
            // 
            // m_cmdUprightLine
            // 
            this.m_cmdUprightLine.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.m_cmdUprightLine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdUprightLine.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cmdUprightLine.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdUprightLine.Image")));
            this.m_cmdUprightLine.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // m_cmdUprightLine.Location
            // 
            this.m_cmdUprightLine.Location = new System.Drawing.Point(8, 232);
            this.m_cmdUprightLine.Name = "m_cmdUprightLine";
            // 
            // m_cmdUprightLine.Size
            // 
            this.m_cmdUprightLine.Size = new System.Drawing.Size(80, 28);
            this.m_cmdUprightLine.TabIndex = 29170;
            this.m_cmdUprightLine.Tag = "ctlVGroupBox";
            this.m_cmdUprightLine.Text = "竖线";
            this.m_cmdUprightLine.UseVisualStyleBackColor = false;
            this.m_cmdUprightLine.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseMove);
            this.m_cmdUprightLine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseDown);
            this.m_cmdUprightLine.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseUp);
            // 
            // m_cmdAcrossLine
            // 
            this.m_cmdAcrossLine.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.m_cmdAcrossLine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdAcrossLine.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cmdAcrossLine.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdAcrossLine.Image")));
            this.m_cmdAcrossLine.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // m_cmdAcrossLine.Location
            // 
            this.m_cmdAcrossLine.Location = new System.Drawing.Point(8, 196);
            this.m_cmdAcrossLine.Name = "m_cmdAcrossLine";
            // 
            // m_cmdAcrossLine.Size
            // 
            this.m_cmdAcrossLine.Size = new System.Drawing.Size(80, 28);
            this.m_cmdAcrossLine.TabIndex = 29169;
            this.m_cmdAcrossLine.Tag = "ctlHGroupBox";
            this.m_cmdAcrossLine.Text = "横线";
            this.m_cmdAcrossLine.UseVisualStyleBackColor = false;
            this.m_cmdAcrossLine.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseMove);
            this.m_cmdAcrossLine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseDown);
            this.m_cmdAcrossLine.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseUp);
            // 
            // m_cmdLabel
            // 
            this.m_cmdLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.m_cmdLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdLabel.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cmdLabel.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdLabel.Image")));
            this.m_cmdLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cmdLabel.Location
            // 
            this.m_cmdLabel.Location = new System.Drawing.Point(8, 16);
            this.m_cmdLabel.Name = "m_cmdLabel";
            // 
            // m_cmdLabel.Size
            // 
            this.m_cmdLabel.Size = new System.Drawing.Size(80, 28);
            this.m_cmdLabel.TabIndex = 29165;
            this.m_cmdLabel.Tag = "ctlLabel";
            this.m_cmdLabel.Text = "  标签";
            this.m_cmdLabel.UseVisualStyleBackColor = false;
            this.m_cmdLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseMove);
            this.m_cmdLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseDown);
            this.m_cmdLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseUp);
            // 
            // m_cmdDatePicker
            // 
            this.m_cmdDatePicker.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.m_cmdDatePicker.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdDatePicker.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cmdDatePicker.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdDatePicker.Image")));
            this.m_cmdDatePicker.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cmdDatePicker.Location
            // 
            this.m_cmdDatePicker.Location = new System.Drawing.Point(8, 158);
            this.m_cmdDatePicker.Name = "m_cmdDatePicker";
            // 
            // m_cmdDatePicker.Size
            // 
            this.m_cmdDatePicker.Size = new System.Drawing.Size(80, 28);
            this.m_cmdDatePicker.TabIndex = 29168;
            this.m_cmdDatePicker.Tag = "ctlDateTimePicker";
            this.m_cmdDatePicker.Text = "  时间";
            this.m_cmdDatePicker.UseVisualStyleBackColor = false;
            this.m_cmdDatePicker.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseMove);
            this.m_cmdDatePicker.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseDown);
            this.m_cmdDatePicker.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseUp);
            // 
            // m_cmdCheckBox
            // 
            this.m_cmdCheckBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.m_cmdCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdCheckBox.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cmdCheckBox.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdCheckBox.Image")));
            this.m_cmdCheckBox.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cmdCheckBox.Location
            // 
            this.m_cmdCheckBox.Location = new System.Drawing.Point(8, 122);
            this.m_cmdCheckBox.Name = "m_cmdCheckBox";
            // 
            // m_cmdCheckBox.Size
            // 
            this.m_cmdCheckBox.Size = new System.Drawing.Size(80, 28);
            this.m_cmdCheckBox.TabIndex = 29167;
            this.m_cmdCheckBox.Tag = "ctlCheckBox";
            this.m_cmdCheckBox.Text = "  复选框";
            this.m_cmdCheckBox.UseVisualStyleBackColor = false;
            this.m_cmdCheckBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseMove);
            this.m_cmdCheckBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseDown);
            this.m_cmdCheckBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseUp);
            // 
            // m_cmdRichTextBox
            // 
            this.m_cmdRichTextBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.m_cmdRichTextBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdRichTextBox.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cmdRichTextBox.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdRichTextBox.Image")));
            this.m_cmdRichTextBox.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cmdRichTextBox.Location
            // 
            this.m_cmdRichTextBox.Location = new System.Drawing.Point(8, 52);
            this.m_cmdRichTextBox.Name = "m_cmdRichTextBox";
            // 
            // m_cmdRichTextBox.Size
            // 
            this.m_cmdRichTextBox.Size = new System.Drawing.Size(80, 28);
            this.m_cmdRichTextBox.TabIndex = 29166;
            this.m_cmdRichTextBox.Tag = "ctlRichTextBox";
            this.m_cmdRichTextBox.Text = "   文本框";
            this.m_cmdRichTextBox.UseVisualStyleBackColor = false;
            this.m_cmdRichTextBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseMove);
            this.m_cmdRichTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseDown);
            this.m_cmdRichTextBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseUp);
            // 
            // m_cmdComboBox
            // 
            this.m_cmdComboBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.m_cmdComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdComboBox.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cmdComboBox.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdComboBox.Image")));
            this.m_cmdComboBox.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cmdComboBox.Location
            // 
            this.m_cmdComboBox.Location = new System.Drawing.Point(8, 88);
            this.m_cmdComboBox.Name = "m_cmdComboBox";
            // 
            // m_cmdComboBox.Size
            // 
            this.m_cmdComboBox.Size = new System.Drawing.Size(80, 28);
            this.m_cmdComboBox.TabIndex = 29166;
            this.m_cmdComboBox.Tag = "ctlComboBox";
            this.m_cmdComboBox.Text = "组合框";
            this.m_cmdComboBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cmdComboBox.UseVisualStyleBackColor = false;
            this.m_cmdComboBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseMove);
            this.m_cmdComboBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseDown);
            this.m_cmdComboBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UserControl_MouseUp);
            // 
            // m_grbFormat
            // 
            this.m_grbFormat.Controls.Add(this.m_cmdBringBack);
            this.m_grbFormat.Controls.Add(this.m_cmdBringFront);
            this.m_grbFormat.Controls.Add(this.m_cmdLeftAlign);
            this.m_grbFormat.Controls.Add(this.m_cmdDownAlign);
            this.m_grbFormat.Controls.Add(this.m_cmdUpAlign);
            this.m_grbFormat.Controls.Add(this.m_cmdRightAlign);
            // 
            // m_grbFormat.Location
            // 
            this.m_grbFormat.Location = new System.Drawing.Point(31, 360);
            this.m_grbFormat.Name = "m_grbFormat";
            // 
            // m_grbFormat.Size
            // 
            this.m_grbFormat.Size = new System.Drawing.Size(80, 232);
            this.m_grbFormat.TabIndex = 29170;
            this.m_grbFormat.TabStop = false;
            this.m_grbFormat.Visible = false;
            // 
            // m_cmdBringBack
            // 
            this.m_cmdBringBack.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.m_cmdBringBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdBringBack.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            // 
            // m_cmdBringBack.Location
            // 
            this.m_cmdBringBack.Location = new System.Drawing.Point(8, 196);
            this.m_cmdBringBack.Name = "m_cmdBringBack";
            // 
            // m_cmdBringBack.Size
            // 
            this.m_cmdBringBack.Size = new System.Drawing.Size(64, 28);
            this.m_cmdBringBack.TabIndex = 29170;
            this.m_cmdBringBack.Text = "置 后";
            this.m_cmdBringBack.UseVisualStyleBackColor = false;
            this.m_cmdBringBack.Click += new System.EventHandler(this.m_cmdBringBack_Click);
            // 
            // m_cmdBringFront
            // 
            this.m_cmdBringFront.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.m_cmdBringFront.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdBringFront.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            // 
            // m_cmdBringFront.Location
            // 
            this.m_cmdBringFront.Location = new System.Drawing.Point(8, 160);
            this.m_cmdBringFront.Name = "m_cmdBringFront";
            // 
            // m_cmdBringFront.Size
            // 
            this.m_cmdBringFront.Size = new System.Drawing.Size(64, 28);
            this.m_cmdBringFront.TabIndex = 29169;
            this.m_cmdBringFront.Text = "置 前";
            this.m_cmdBringFront.UseVisualStyleBackColor = false;
            this.m_cmdBringFront.Click += new System.EventHandler(this.m_cmdBringFront_Click);
            // 
            // m_cmdLeftAlign
            // 
            this.m_cmdLeftAlign.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.m_cmdLeftAlign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdLeftAlign.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            // 
            // m_cmdLeftAlign.Location
            // 
            this.m_cmdLeftAlign.Location = new System.Drawing.Point(8, 16);
            this.m_cmdLeftAlign.Name = "m_cmdLeftAlign";
            // 
            // m_cmdLeftAlign.Size
            // 
            this.m_cmdLeftAlign.Size = new System.Drawing.Size(64, 28);
            this.m_cmdLeftAlign.TabIndex = 29165;
            this.m_cmdLeftAlign.Text = "左对齐";
            this.m_cmdLeftAlign.UseVisualStyleBackColor = false;
            this.m_cmdLeftAlign.Click += new System.EventHandler(this.UserControl_Align);
            // 
            // m_cmdDownAlign
            // 
            this.m_cmdDownAlign.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.m_cmdDownAlign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdDownAlign.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            // 
            // m_cmdDownAlign.Location
            // 
            this.m_cmdDownAlign.Location = new System.Drawing.Point(8, 124);
            this.m_cmdDownAlign.Name = "m_cmdDownAlign";
            // 
            // m_cmdDownAlign.Size
            // 
            this.m_cmdDownAlign.Size = new System.Drawing.Size(64, 28);
            this.m_cmdDownAlign.TabIndex = 29168;
            this.m_cmdDownAlign.Text = "下对齐";
            this.m_cmdDownAlign.UseVisualStyleBackColor = false;
            this.m_cmdDownAlign.Click += new System.EventHandler(this.UserControl_Align);
            // 
            // m_cmdUpAlign
            // 
            this.m_cmdUpAlign.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.m_cmdUpAlign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdUpAlign.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            // 
            // m_cmdUpAlign.Location
            // 
            this.m_cmdUpAlign.Location = new System.Drawing.Point(8, 88);
            this.m_cmdUpAlign.Name = "m_cmdUpAlign";
            // 
            // m_cmdUpAlign.Size
            // 
            this.m_cmdUpAlign.Size = new System.Drawing.Size(64, 28);
            this.m_cmdUpAlign.TabIndex = 29167;
            this.m_cmdUpAlign.Text = "上对齐";
            this.m_cmdUpAlign.UseVisualStyleBackColor = false;
            this.m_cmdUpAlign.Click += new System.EventHandler(this.UserControl_Align);
            // 
            // m_cmdRightAlign
            // 
            this.m_cmdRightAlign.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.m_cmdRightAlign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdRightAlign.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            // 
            // m_cmdRightAlign.Location
            // 
            this.m_cmdRightAlign.Location = new System.Drawing.Point(8, 52);
            this.m_cmdRightAlign.Name = "m_cmdRightAlign";
            // 
            // m_cmdRightAlign.Size
            // 
            this.m_cmdRightAlign.Size = new System.Drawing.Size(64, 28);
            this.m_cmdRightAlign.TabIndex = 29166;
            this.m_cmdRightAlign.Text = "右对齐";
            this.m_cmdRightAlign.UseVisualStyleBackColor = false;
            this.m_cmdRightAlign.Click += new System.EventHandler(this.UserControl_Align);
            // 
            // m_ppgProperty
            // 
            this.m_ppgProperty.CommandsBackColor = System.Drawing.Color.FromArgb(((System.Byte)(51)), ((System.Byte)(102)), ((System.Byte)(153)));
            this.m_ppgProperty.CommandsForeColor = System.Drawing.Color.White;
            this.m_ppgProperty.LineColor = System.Drawing.SystemColors.ScrollBar;
            // 
            // m_ppgProperty.Location
            // 
            this.m_ppgProperty.Location = new System.Drawing.Point(32, 282);
            this.m_ppgProperty.Name = "m_ppgProperty";
            // 
            // m_ppgProperty.Size
            // 
            this.m_ppgProperty.Size = new System.Drawing.Size(272, 328);
            this.m_ppgProperty.TabIndex = 0;
            this.m_ppgProperty.Visible = false;
            this.m_ppgProperty.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.m_ppgProperty_PropertyValueChanged);
            // 
            // m_grbEditorArea
            // 
            this.m_grbEditorArea.Controls.Add(this.m_pnlContainer);
            this.m_grbEditorArea.Controls.Add(this.m_txtHandleKeydown);
            // 
            // m_grbEditorArea.Location
            // 
            this.m_grbEditorArea.Location = new System.Drawing.Point(32, 4);
            this.m_grbEditorArea.Name = "m_grbEditorArea";
            // 
            // m_grbEditorArea.Size
            // 
            this.m_grbEditorArea.Size = new System.Drawing.Size(864, 592);
            this.m_grbEditorArea.TabIndex = 29177;
            this.m_grbEditorArea.TabStop = false;
            this.m_grbEditorArea.Text = "编辑区";
            // 
            // m_txtHandleKeydown
            // 
            this.m_txtHandleKeydown.Location = new System.Drawing.Point(768, 8);
            this.m_txtHandleKeydown.Name = "m_txtHandleKeydown";
            this.m_txtHandleKeydown.Size = new System.Drawing.Size(0, 23);
            this.m_txtHandleKeydown.TabIndex = 0;
            this.m_txtHandleKeydown.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtHandleKeydown_KeyDown);
            // 
            // m_grbFile
            // 
            this.m_grbFile.Controls.Add(this.m_cmdExit);
            this.m_grbFile.Controls.Add(this.m_cmdPrint);
            this.m_grbFile.Controls.Add(this.m_cmdPreview);
            this.m_grbFile.Controls.Add(this.m_cmdSaveNotClose);
            this.m_grbFile.Controls.Add(this.m_cmdSave);
            // 
            // m_grbFile.Location
            // 
            this.m_grbFile.Location = new System.Drawing.Point(28, 3);
            this.m_grbFile.Name = "m_grbFile";
            // 
            // m_grbFile.Size
            // 
            this.m_grbFile.Size = new System.Drawing.Size(108, 213);
            this.m_grbFile.TabIndex = 0;
            this.m_grbFile.TabStop = false;
            this.m_grbFile.Visible = false;
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.m_cmdExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdExit.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdExit.Image")));
            this.m_cmdExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cmdExit.Location
            // 
            this.m_cmdExit.Location = new System.Drawing.Point(8, 174);
            this.m_cmdExit.Name = "m_cmdExit";
            // 
            // m_cmdExit.Size
            // 
            this.m_cmdExit.Size = new System.Drawing.Size(88, 28);
            this.m_cmdExit.TabIndex = 29179;
            this.m_cmdExit.Text = "退 出";
            this.m_cmdExit.UseVisualStyleBackColor = false;
            // 
            // m_cmdPrint
            // 
            this.m_cmdPrint.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.m_cmdPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdPrint.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            // 
            // m_cmdPrint.Location
            // 
            this.m_cmdPrint.Location = new System.Drawing.Point(8, 134);
            this.m_cmdPrint.Name = "m_cmdPrint";
            // 
            // m_cmdPrint.Size
            // 
            this.m_cmdPrint.Size = new System.Drawing.Size(88, 28);
            this.m_cmdPrint.TabIndex = 29178;
            this.m_cmdPrint.Text = "打 印";
            this.m_cmdPrint.UseVisualStyleBackColor = false;
            this.m_cmdPrint.Click += new System.EventHandler(this.m_cmdPrint_Click);
            // 
            // m_cmdPreview
            // 
            this.m_cmdPreview.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.m_cmdPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdPreview.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            // 
            // m_cmdPreview.Location
            // 
            this.m_cmdPreview.Location = new System.Drawing.Point(8, 94);
            this.m_cmdPreview.Name = "m_cmdPreview";
            // 
            // m_cmdPreview.Size
            // 
            this.m_cmdPreview.Size = new System.Drawing.Size(88, 28);
            this.m_cmdPreview.TabIndex = 29177;
            this.m_cmdPreview.Text = "预 览";
            this.m_cmdPreview.UseVisualStyleBackColor = false;
            this.m_cmdPreview.Click += new System.EventHandler(this.m_cmdPreview_Click);
            // 
            // m_cmdSaveNotClose
            // 
            this.m_cmdSaveNotClose.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.m_cmdSaveNotClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSaveNotClose.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cmdSaveNotClose.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdSaveNotClose.Image")));
            this.m_cmdSaveNotClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cmdSaveNotClose.Location
            // 
            this.m_cmdSaveNotClose.Location = new System.Drawing.Point(8, 57);
            this.m_cmdSaveNotClose.Name = "m_cmdSaveNotClose";
            // 
            // m_cmdSaveNotClose.Size
            // 
            this.m_cmdSaveNotClose.Size = new System.Drawing.Size(88, 28);
            this.m_cmdSaveNotClose.TabIndex = 29175;
            this.m_cmdSaveNotClose.Text = "保  存";
            this.m_cmdSaveNotClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cmdSaveNotClose.UseVisualStyleBackColor = false;
            this.m_cmdSaveNotClose.Click += new System.EventHandler(this.m_cmdSaveNotClose_Click);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.m_cmdSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSave.Font = new System.Drawing.Font("宋体", 9F);
            this.m_cmdSave.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdSave.Image")));
            this.m_cmdSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cmdSave.Location
            // 
            this.m_cmdSave.Location = new System.Drawing.Point(8, 21);
            this.m_cmdSave.Name = "m_cmdSave";
            // 
            // m_cmdSave.Size
            // 
            this.m_cmdSave.Size = new System.Drawing.Size(88, 28);
            this.m_cmdSave.TabIndex = 29175;
            this.m_cmdSave.Text = "保存并关闭";
            this.m_cmdSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cmdSave.UseVisualStyleBackColor = false;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // m_pdcPrintDocument
            // 
            this.m_pdcPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.m_pdcPrintDocument_PrintPage);
            // 
            // m_cmdEdit
            // 
            this.m_cmdEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdEdit.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cmdEdit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_cmdEdit.Location
            // 
            this.m_cmdEdit.Location = new System.Drawing.Point(0, 103);
            this.m_cmdEdit.Name = "m_cmdEdit";
            // 
            // m_cmdEdit.Size
            // 
            this.m_cmdEdit.Size = new System.Drawing.Size(28, 92);
            this.m_cmdEdit.TabIndex = 29178;
            this.m_cmdEdit.Text = "   编 辑";
            this.m_cmdEdit.Click += new System.EventHandler(this.m_cmdToolbox_Click);
            // 
            // m_grbEdit
            // 
            this.m_grbEdit.Controls.Add(this.m_cmdSelectAll);
            this.m_grbEdit.Controls.Add(this.m_cmdPaste);
            this.m_grbEdit.Controls.Add(this.m_cmdCopy);
            this.m_grbEdit.Controls.Add(this.m_cmdCut);
            this.m_grbEdit.Controls.Add(this.m_cmdRedo);
            this.m_grbEdit.Controls.Add(this.m_cmdUndo);
            // 
            // m_grbEdit.Location
            // 
            this.m_grbEdit.Location = new System.Drawing.Point(28, 94);
            this.m_grbEdit.Name = "m_grbEdit";
            // 
            // m_grbEdit.Size
            // 
            this.m_grbEdit.Size = new System.Drawing.Size(96, 232);
            this.m_grbEdit.TabIndex = 1;
            this.m_grbEdit.TabStop = false;
            this.m_grbEdit.Visible = false;
            this.m_grbEdit.VisibleChanged += new System.EventHandler(this.m_grbEdit_VisibleChanged);
            // 
            // m_cmdSelectAll
            // 
            this.m_cmdSelectAll.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            // 
            // m_cmdSelectAll.Enabled
            // 
            this.m_cmdSelectAll.Enabled = false;
            this.m_cmdSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSelectAll.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cmdSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdSelectAll.Image")));
            this.m_cmdSelectAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cmdSelectAll.Location
            // 
            this.m_cmdSelectAll.Location = new System.Drawing.Point(8, 196);
            this.m_cmdSelectAll.Name = "m_cmdSelectAll";
            // 
            // m_cmdSelectAll.Size
            // 
            this.m_cmdSelectAll.Size = new System.Drawing.Size(80, 28);
            this.m_cmdSelectAll.TabIndex = 29178;
            this.m_cmdSelectAll.Text = "全  选";
            this.m_cmdSelectAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cmdSelectAll.UseVisualStyleBackColor = false;
            this.m_cmdSelectAll.Click += new System.EventHandler(this.m_cmdSelectAll_Click);
            // 
            // m_cmdPaste
            // 
            this.m_cmdPaste.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            // 
            // m_cmdPaste.Enabled
            // 
            this.m_cmdPaste.Enabled = false;
            this.m_cmdPaste.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdPaste.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cmdPaste.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdPaste.Image")));
            this.m_cmdPaste.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cmdPaste.Location
            // 
            this.m_cmdPaste.Location = new System.Drawing.Point(8, 160);
            this.m_cmdPaste.Name = "m_cmdPaste";
            // 
            // m_cmdPaste.Size
            // 
            this.m_cmdPaste.Size = new System.Drawing.Size(80, 28);
            this.m_cmdPaste.TabIndex = 29177;
            this.m_cmdPaste.Text = "粘  贴";
            this.m_cmdPaste.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cmdPaste.UseVisualStyleBackColor = false;
            this.m_cmdPaste.Click += new System.EventHandler(this.Paste_Click);
            // 
            // m_cmdCopy
            // 
            this.m_cmdCopy.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            // 
            // m_cmdCopy.Enabled
            // 
            this.m_cmdCopy.Enabled = false;
            this.m_cmdCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdCopy.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cmdCopy.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdCopy.Image")));
            this.m_cmdCopy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cmdCopy.Location
            // 
            this.m_cmdCopy.Location = new System.Drawing.Point(8, 124);
            this.m_cmdCopy.Name = "m_cmdCopy";
            // 
            // m_cmdCopy.Size
            // 
            this.m_cmdCopy.Size = new System.Drawing.Size(80, 28);
            this.m_cmdCopy.TabIndex = 29176;
            this.m_cmdCopy.Text = "复  制";
            this.m_cmdCopy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cmdCopy.UseVisualStyleBackColor = false;
            this.m_cmdCopy.Click += new System.EventHandler(this.Copy_Click);
            // 
            // m_cmdCut
            // 
            this.m_cmdCut.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            // 
            // m_cmdCut.Enabled
            // 
            this.m_cmdCut.Enabled = false;
            this.m_cmdCut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdCut.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cmdCut.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdCut.Image")));
            this.m_cmdCut.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cmdCut.Location
            // 
            this.m_cmdCut.Location = new System.Drawing.Point(8, 88);
            this.m_cmdCut.Name = "m_cmdCut";
            // 
            // m_cmdCut.Size
            // 
            this.m_cmdCut.Size = new System.Drawing.Size(80, 28);
            this.m_cmdCut.TabIndex = 29175;
            this.m_cmdCut.Text = "剪  切";
            this.m_cmdCut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cmdCut.UseVisualStyleBackColor = false;
            this.m_cmdCut.Click += new System.EventHandler(this.Cut_Click);
            // 
            // m_cmdRedo
            // 
            this.m_cmdRedo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            // 
            // m_cmdRedo.Enabled
            // 
            this.m_cmdRedo.Enabled = false;
            this.m_cmdRedo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdRedo.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cmdRedo.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdRedo.Image")));
            this.m_cmdRedo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cmdRedo.Location
            // 
            this.m_cmdRedo.Location = new System.Drawing.Point(8, 52);
            this.m_cmdRedo.Name = "m_cmdRedo";
            // 
            // m_cmdRedo.Size
            // 
            this.m_cmdRedo.Size = new System.Drawing.Size(80, 28);
            this.m_cmdRedo.TabIndex = 29174;
            this.m_cmdRedo.Text = "反撤消";
            this.m_cmdRedo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cmdRedo.UseVisualStyleBackColor = false;
            this.m_cmdRedo.Click += new System.EventHandler(this.m_cmdRedo_Click);
            // 
            // m_cmdUndo
            // 
            this.m_cmdUndo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            // 
            // m_cmdUndo.Enabled
            // 
            this.m_cmdUndo.Enabled = false;
            this.m_cmdUndo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdUndo.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cmdUndo.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdUndo.Image")));
            this.m_cmdUndo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cmdUndo.Location
            // 
            this.m_cmdUndo.Location = new System.Drawing.Point(8, 16);
            this.m_cmdUndo.Name = "m_cmdUndo";
            // 
            // m_cmdUndo.Size
            // 
            this.m_cmdUndo.Size = new System.Drawing.Size(80, 28);
            this.m_cmdUndo.TabIndex = 29173;
            this.m_cmdUndo.Text = "撤  消";
            this.m_cmdUndo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cmdUndo.UseVisualStyleBackColor = false;
            this.m_cmdUndo.Click += new System.EventHandler(this.m_cmdUndo_Click);
            // 
            // m_cmdFile
            // 
            this.m_cmdFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdFile.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cmdFile.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdFile.Image")));
            this.m_cmdFile.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_cmdFile.Location
            // 
            this.m_cmdFile.Location = new System.Drawing.Point(0, 12);
            this.m_cmdFile.Name = "m_cmdFile";
            // 
            // m_cmdFile.Size
            // 
            this.m_cmdFile.Size = new System.Drawing.Size(28, 92);
            this.m_cmdFile.TabIndex = 1;
            this.m_cmdFile.Text = "  文 件";
            this.m_cmdFile.Click += new System.EventHandler(this.m_cmdToolbox_Click);
            // 
            // m_cmdFormat
            // 
            this.m_cmdFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdFormat.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cmdFormat.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdFormat.Image")));
            this.m_cmdFormat.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_cmdFormat.Location
            // 
            this.m_cmdFormat.Location = new System.Drawing.Point(0, 372);
            this.m_cmdFormat.Name = "m_cmdFormat";
            // 
            // m_cmdFormat.Size
            // 
            this.m_cmdFormat.Size = new System.Drawing.Size(28, 92);
            this.m_cmdFormat.TabIndex = 29167;
            this.m_cmdFormat.Text = "  格 式";
            this.m_cmdFormat.Click += new System.EventHandler(this.m_cmdToolbox_Click);
            // 
            // m_cmdProperty
            // 
            this.m_cmdProperty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdProperty.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cmdProperty.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdProperty.Image")));
            this.m_cmdProperty.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_cmdProperty.Location
            // 
            this.m_cmdProperty.Location = new System.Drawing.Point(0, 283);
            this.m_cmdProperty.Name = "m_cmdProperty";
            // 
            // m_cmdProperty.Size
            // 
            this.m_cmdProperty.Size = new System.Drawing.Size(28, 92);
            this.m_cmdProperty.TabIndex = 29166;
            this.m_cmdProperty.Text = "   属 性";
            this.m_cmdProperty.Click += new System.EventHandler(this.m_cmdToolbox_Click);
            // 
            // m_cmdToolbox
            // 
            this.m_cmdToolbox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdToolbox.Font = new System.Drawing.Font("宋体", 10.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cmdToolbox.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdToolbox.Image")));
            this.m_cmdToolbox.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_cmdToolbox.Location
            // 
            this.m_cmdToolbox.Location = new System.Drawing.Point(0, 192);
            this.m_cmdToolbox.Name = "m_cmdToolbox";
            // 
            // m_cmdToolbox.Size
            // 
            this.m_cmdToolbox.Size = new System.Drawing.Size(28, 92);
            this.m_cmdToolbox.TabIndex = 29165;
            this.m_cmdToolbox.Text = "    工具箱";
            this.m_cmdToolbox.Click += new System.EventHandler(this.m_cmdToolbox_Click);
            // 
            // frmCustomFormDesign/* 注意：下列参数顺序不应更改，否则可能导致该窗体显示异常 */
            // 
            // this.AutoScaleBaseSize
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 16);
            this.BackColor = System.Drawing.SystemColors.Control;
            // 
            // frmCustomFormDesign.ClientSize
            // 
            this.ClientSize = new System.Drawing.Size(900, 603);
            this.Controls.Add(this.m_grbFormat);
            this.Controls.Add(this.m_grbToolbox);
            this.Controls.Add(this.m_grbFile);
            this.Controls.Add(this.m_grbEdit);
            this.Controls.Add(this.m_cmdEdit);
            this.Controls.Add(this.m_cmdFile);
            this.Controls.Add(this.m_grbEditorArea);
            this.Controls.Add(this.m_cmdFormat);
            this.Controls.Add(this.m_cmdProperty);
            this.Controls.Add(this.m_cmdToolbox);
            this.Controls.Add(this.m_ppgProperty);
            // 
            // frmCustomFormDesign.Font
            // 
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.ForeColor = System.Drawing.Color.Black;
            // 
            // frmCustomFormDesign.FormBorderStyle
            // 
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            // 
            // frmCustomFormDesign.Icon 
            // 
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmCustomFormDesign";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            // 
            // frmCustomFormDesign.Text
            // 
            this.Text = "自定义界面设计器";
            // 
            // frmCustomFormDesign.TopMost
            // 
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmUserDefinedEditor_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmUserDefinedEditor_Closing);
            this.m_pnlContainer.ResumeLayout(false);
            this.m_grbToolbox.ResumeLayout(false);
            this.m_grbFormat.ResumeLayout(false);
            this.m_grbEditorArea.ResumeLayout(false);
            this.m_grbEditorArea.PerformLayout();
            this.m_grbFile.ResumeLayout(false);
            this.m_grbEdit.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        #endregion


        #region private methods

        /// <summary>
        /// 程序入口点
        /// </summary>
        public static void Main()
        {
            // Runs the designer as a standalone application with the default page size.
            System.Windows.Forms.Application.Run(new frmCustomFormDesign());
        }

        private void m_mthInit()
        {
            this.StartPosition = FormStartPosition.CenterScreen;
            // The XML tool must exist before m_mthSetCurGUIXml, which uses it to serialise the
            // editor.
            m_objConfigXmlTool = new clsConfigXmlTool();
            m_objControlFactory = new clsGenerateControlFactory();
            // Baseline of the still-empty editor, so closing without any edit does not prompt to
            // save.
            m_mthSetCurGUIXml();

            // The context menu is built here so m_mthAddControl and Paste can attach the same
            // instance to each placed control.
            m_mthInitContext();

            // One handler serves both events, so the Select All state and the selection list
            // follow every change to the panel's children, including removals by cut, delete and
            // drop checks.
            ControlEventHandler handler = new ControlEventHandler(m_pnlEditor_AddOrRemoveControl);
            m_pnlEditor.ControlAdded += handler;
            m_pnlEditor.ControlRemoved += handler; 

            m_objCareTaker = new clsCareTaker(m_pnlEditor);
        }

        /// <summary>
        /// 选项按钮点击
        /// </summary>
        private void m_cmdToolbox_Click(object sender, System.EventArgs e)
        {

            // All five side buttons share this handler; the case is picked by the button's Name,
            // so renaming a button without updating its case makes the click do nothing.
            System.Windows.Forms.Control objSender = (System.Windows.Forms.Control)sender;
            switch (objSender.Name)
            {
                case "m_cmdFile":
                    m_mthShowFile();
                    break;
                case "m_cmdEdit":
                    m_mthShowEdit();
                    break;
                case "m_cmdToolbox":
                    m_mthShowToolbox();
                    break;
                case "m_cmdProperty":
                    m_mthShowProperty();
                    break;
                case "m_cmdFormat":
                    m_mthShowFormat();
                    break;

            }
        }


        /// <summary>
        /// 隐藏所有菜单
        /// </summary>
        private void m_mthHideMenu()
        {
            // Called when the editor panel is clicked, so any open side panel closes.
            m_grbFile.Visible = false;
            m_grbToolbox.Visible = false;
            m_ppgProperty.Visible = false;
            m_grbFormat.Visible = false;
            m_grbEdit.Visible = false;

        }


        /// <summary>
        /// 显示 文件菜单
        /// </summary>
        private void m_mthShowFile()
        {
            // Toggles its own panel and hides the other four, so at most one side panel shows at a
            // time; BringToFront keeps it above the editor area. The other Show methods follow the
            // same pattern.
            m_grbFile.Visible = !m_grbFile.Visible;
            m_grbFile.BringToFront();

            m_grbToolbox.Visible = false;
            m_ppgProperty.Visible = false;
            m_grbFormat.Visible = false;
            m_grbEdit.Visible = false;
        }

        /// <summary>
        /// 显示工具箱
        /// </summary>
        private void m_mthShowToolbox()
        {
            m_grbToolbox.Visible = !m_grbToolbox.Visible;
            m_grbToolbox.BringToFront();

            m_ppgProperty.Visible = false;
            m_grbFormat.Visible = false;
            m_grbFile.Visible = false;
            m_grbEdit.Visible = false;
        }
        /// <summary>
        /// 显示属性框
        /// </summary>
        private void m_mthShowProperty()
        {
            m_ppgProperty.Visible = !m_ppgProperty.Visible;
            m_ppgProperty.BringToFront();

            m_grbToolbox.Visible = false;
            m_grbFormat.Visible = false;
            m_grbFile.Visible = false;
            m_grbEdit.Visible = false;
        }

        /// <summary>
        /// 显示控件设置菜单
        /// </summary>
        private void m_mthShowFormat()
        {
            m_grbFormat.BringToFront();
            m_grbFormat.Visible = !m_grbFormat.Visible;

            m_ppgProperty.Visible = false;
            m_grbToolbox.Visible = false;
            m_grbFile.Visible = false;
            m_grbEdit.Visible = false;
        }

        private void m_mthShowEdit()
        {
            m_grbEdit.Visible = !m_grbEdit.Visible;
            m_grbEdit.BringToFront();

            m_ppgProperty.Visible = false;
            m_grbToolbox.Visible = false;
            m_grbFile.Visible = false;
            m_grbFormat.Visible = false;
        }

        /// <summary>
        /// 左键按下
        /// </summary>
        private void frmUserDefinedEditor_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_ppgProperty.SelectedObject = sender;
        }

        /// <summary>
        /// 加入定义好的控件
        /// </summary>
        private void m_mthAddControl(System.Windows.Forms.Control ctlObj)
        {
            // Gets a name from clsAddControls and then adds the control to m_pnlEditor with that
            // helper. This fires ControlAdded, and afterwards the mouse and property-change
            // handlers and the context menu are wired and the addition is recorded for undo.
            clsAddControls objAddControls = new clsAddControls();
            ctlObj.Name = objAddControls.m_strGetCtlName(ctlObj);
            objAddControls.m_mthAddDefineControl(m_pnlEditor, ctlObj);

            m_mthAddCtlEvent(ctlObj);
            ctlObj.ContextMenu = m_ctmContext;
            m_mthRemberAddOrRemove(new Control[] { ctlObj }); //记录状态
        }
        /// <summary>
        /// 加入定义好的控件(指定位置)
        /// </summary>
        private void m_mthAddControl(System.Windows.Forms.Control ctlObj, Point p_ptLocation)
        {
            // Same sequence as the overload above, but the helper places the control at
            // p_ptLocation, in editor-panel coordinates.
            clsAddControls objAddControls = new clsAddControls();
            ctlObj.Name = objAddControls.m_strGetCtlName(ctlObj);
            objAddControls.m_mthAddDefineControl(m_pnlEditor, ctlObj, p_ptLocation);

            m_mthAddCtlEvent(ctlObj);
            ctlObj.ContextMenu = m_ctmContext;
            m_mthRemberAddOrRemove(new Control[] { ctlObj }); //记录状态
        }
        /// <summary>
        /// 添加控件事件
        /// </summary>
        public void m_mthAddCtlEvent(System.Windows.Forms.Control ctlObj)
        {
            // These three handlers give every placed control click-to-select, drag-to-move and
            // drop behaviour.
            ctlObj.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_mthDownControl);
            ctlObj.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_mthMoveChoiceControl);
            ctlObj.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_mthUpControl);

            EventHandler onChangeHandler = new EventHandler(Control_OnPropertyChange);
            // Property-change events are attached by concrete type name so that property edits are
            // recorded for undo. A type not listed here gets only the mouse handlers.
            switch (ctlObj.GetType().Name)
            {
                case "ctlCheckBox":
                    ((ctlCheckBox)ctlObj).m_evtOnPropertyChange += onChangeHandler;
                    break;
                case "ctlDateTimePicker":
                    ((ctlDateTimePicker)ctlObj).m_evtOnPropertyChange += onChangeHandler;
                    break;
                case "ctlHGroupBox":
                    ((ctlHGroupBox)ctlObj).m_evtOnPropertyChange += onChangeHandler;
                    break;
                case "ctlLabel":
                    ((ctlLabel)ctlObj).m_evtOnPropertyChange += onChangeHandler;
                    break;
                case "ctlRichTextBox":
                    ((ctlRichTextBox)ctlObj).m_evtOnPropertyChange += onChangeHandler;
                    break;
                case "ctlVGroupBox":
                    ((ctlVGroupBox)ctlObj).m_evtOnPropertyChange += onChangeHandler;
                    break;
                case "ctlComboBox":
                    ((ctlComboBox)ctlObj).m_evtOnPropertyChange += onChangeHandler;
                    break;
            }
        }

        /// <summary>
        /// 在编辑区左键按下选中该控件，并记录下选中时的坐标
        /// </summary>
        private void m_mthDownControl(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Stored in the pressed control's coordinates; the drag and the drop compute their
            // offset from this point.
            m_intStartX = e.X;
            m_intStartY = e.Y;

            m_mthSelectMulCtls(sender);
            m_intClicks = e.Clicks;
        }

        private void m_mthSelectMulCtls(object sender)
        {
            // Selection rules: an empty list simply takes the control. With Ctrl held the control
            // is toggled in or out. Without Ctrl, a control outside the selection replaces it,
            // while a control already in it leaves the group intact so the whole group can be
            // dragged.
            if (m_arlCtlObj.Count == 0)
                m_arlCtlObj.Add(sender);
            else
            {
                for (int i = 0; i < m_arlCtlObj.Count; i++)
                {
                    // Every branch that changes the list breaks out at once, so the loop body
                    // takes effect at most once per call.
                    if ((ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        if (m_arlCtlObj.Contains(sender))
                        {
                            m_arlCtlObj.Remove(sender);
                            break;
                        }
                        else
                        {
                            m_arlCtlObj.Add(sender);
                            break;
                        }
                    }
                    else
                    {
                        if (!m_arlCtlObj.Contains(sender))
                        {
                            m_arlCtlObj.Clear();
                            m_arlCtlObj.Add(sender);
                            break;
                        }
                    }
                }
            }     
             
            m_mthUpdateSeletedControls();
        }

        /// <summary>
        /// 画选中的框住控件的矩形框
        /// </summary>
        private void m_mthDrawCtlBorderl()
        {
            m_strRecType = "drawBorder";
            m_pnlEditor.Invalidate();
        }

        /// <summary>
        /// 鼠标左键按下移动控件
        /// </summary>
        private void m_mthMoveChoiceControl(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Without the left button or a selection there is nothing to drag, so only the cursor
            // is reset.
            if (e.Button != MouseButtons.Left || m_arlCtlObj.Count == 0)
            {
                Cursor = Cursors.Default;
                return;
            }

            // Marks a drag in progress; m_mthUpControl applies the move only when this is set.
            m_blnMovingControl = true;
            ArrayList rectangleArray = new ArrayList();
            for (int i = 0; i < m_arlCtlObj.Count; i++)
            {
                // Offset since mouse-down, e.g. start (10,5) and mouse at (40,25) give (30,20); a
                // control at (100,50) sized 60x20 then gets a ghost at (130,70,60,20). The real
                // controls move only on release.
                int intHSpace = e.X - m_intStartX;
                int intVSpace = e.Y - m_intStartY;
                Control objCtlTemptLoop = (System.Windows.Forms.Control)m_arlCtlObj[i];
                //将控件的矩形信息存储到矩形数组中
                Rectangle mulRecTemptLoop = new Rectangle(objCtlTemptLoop.Left + intHSpace, objCtlTemptLoop.Top + intVSpace, objCtlTemptLoop.Width, objCtlTemptLoop.Height);
                rectangleArray.Add(mulRecTemptLoop);
            }
            m_rtgMoves = (Rectangle[])rectangleArray.ToArray(typeof(Rectangle));
            m_strRecType = "moveMulControl";
            m_pnlEditor.Invalidate();
        }

        /// <summary>
        /// 移动编辑区的窗体 （修改大小）
        /// </summary>
        private void m_mthReSizeControl(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Resize rules by type: a horizontal line changes only width, a vertical line changes
            // only height, date pickers and combo boxes keep their size, and any other control
            // follows the mouse delta in both directions.
            System.Windows.Forms.Control objCtlTemptMove = (System.Windows.Forms.Control)sender;

            if (objCtlTemptMove.GetType().Name == "ctlHGroupBox")
                objCtlTemptMove.Size = new Size(e.X - m_intStartX + objCtlTemptMove.Size.Width, objCtlTemptMove.Size.Height);
            else if (objCtlTemptMove.GetType().Name == "ctlVGroupBox")
                objCtlTemptMove.Size = new Size(objCtlTemptMove.Size.Width, e.Y - m_intStartY + objCtlTemptMove.Size.Height);
            else if (objCtlTemptMove.GetType().Name == "ctlDateTimePicker")
                objCtlTemptMove.Size = new Size(objCtlTemptMove.Width, objCtlTemptMove.Height);
            else if (objCtlTemptMove.GetType().Name == "ctlComboBox")
                objCtlTemptMove.Size = new Size(objCtlTemptMove.Width, objCtlTemptMove.Height);
            else
                objCtlTemptMove.Size = new Size(e.X - m_intStartX + objCtlTemptMove.Size.Width, e.Y - m_intStartY + objCtlTemptMove.Size.Height);               
            
              
            // Advances the reference point, so the next move adds only the new delta.
            m_intStartX = e.X;
            m_intStartY = e.Y;
            m_strRecType = "clearControl";
            m_pnlEditor.Invalidate();           
        }


        /// <summary>
        /// 编辑区的移动释放，若此时正在移动控件，则将控件进行移动；若不是，则添加拖动的新建控件
        /// </summary>

        private void m_mthUpControl(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            // Runs on the control that received the press, because the mouse stays captured by it
            // until release.
            System.Windows.Forms.Control objCtlTemptUp = (System.Windows.Forms.Control)sender;
            m_intEndX = e.X;
            m_intEndY = e.Y;

            //如果正在挪动控件，则对控件位置进行移动
            if (m_blnMovingControl)
            {
                if (m_arlCtlObj.Count == 0)
                    return;

                //记录移动前的状态
                m_mthRememberControlState((Control[])m_arlCtlObj.ToArray(typeof(Control)));

                // The caretaker has just taken the positions before this loop changes them, so
                // undo restores the layout before the drag.
                for (int i = 0; i < m_arlCtlObj.Count; i++)
                {
                    int intHSpace = e.X - m_intStartX;
                    int intVSpace = e.Y - m_intStartY;
                    Control objCtlTemptLoop = (System.Windows.Forms.Control)m_arlCtlObj[i];
                    m_mthCtlLocation(objCtlTemptLoop, intHSpace, intVSpace);
                    // Switches the repaint from ghost outlines to selection borders at the new
                    // positions.
                    m_mthDrawCtlBorderl();
                }
            }
            m_blnMovingControl = false;
            // After a single click, focus goes to the zero-width m_txtHandleKeydown so Delete and
            // the arrow keys reach m_txtHandleKeydown_KeyDown; after a multi-click, focus stays on
            // the control itself.
            if (m_intClicks == 1)
                m_txtHandleKeydown.Focus();
            else
                objCtlTemptUp.Focus(); //重新获取焦点，使得编辑区控件可用快捷键操作
        }
        /// <summary>
        /// 控件位置移动
        /// </summary>
        private void m_mthCtlLocation(Control ctlObj, int intHSpace, int intVSpace)
        {
            // Each control is checked on its own and moves only if it stays fully inside the
            // editor. E.g. in an 827-wide editor, a control at Left 800 with Width 40 would reach
            // 840, so it stays put, while other members of the group may still move.
            if (ctlObj.Left + intHSpace >= 0 && ctlObj.Top + intVSpace >= 0 && ctlObj.Left + ctlObj.Width + intHSpace <= m_pnlEditor.Width && ctlObj.Top + ctlObj.Height + intVSpace <= m_pnlEditor.Height)
                ctlObj.Location = new System.Drawing.Point(ctlObj.Left + intHSpace, ctlObj.Top + intVSpace);
        }


        /// <summary>
        /// 按键操作
        /// </summary>
        private void m_mthKeyDownControl(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Arrow keys nudge every selected control by 2 pixels, with no editor bounds check;
            // Delete here only empties the selection.
            System.Windows.Forms.Control objCtlKeyDown = (System.Windows.Forms.Control)sender;
            objCtlKeyDown.Focus();
            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.Delete:
                    m_arlCtlObj.Clear();
                    return;
                case System.Windows.Forms.Keys.Left:
                    for (int i = 0; i < m_arlCtlObj.Count; i++)
                        ((System.Windows.Forms.Control)m_arlCtlObj[i]).Left -= 2;
                    e.Handled = true;
                    break;
                case System.Windows.Forms.Keys.Right:
                    for (int i = 0; i < m_arlCtlObj.Count; i++)
                        ((System.Windows.Forms.Control)m_arlCtlObj[i]).Left += 2;
                    e.Handled = true;
                    break;
                case System.Windows.Forms.Keys.Up:
                    for (int i = 0; i < m_arlCtlObj.Count; i++)
                        ((System.Windows.Forms.Control)m_arlCtlObj[i]).Top -= 2;
                    e.Handled = true;
                    break;
                case System.Windows.Forms.Keys.Down:
                    for (int i = 0; i < m_arlCtlObj.Count; i++)
                        ((System.Windows.Forms.Control)m_arlCtlObj[i]).Top += 2;
                    e.Handled = true;
                    break;
            }
            m_pnlEditor.Invalidate();
        }


        /// <summary>
        /// 按下del键删除控件
        /// </summary>
        private void m_mthDelControl()
        {
            // The removal is recorded for undo before any control leaves the panel.
            Control[] objCtlArr = (Control[])m_arlCtlObj.ToArray(typeof(Control));
            m_mthRemberAddOrRemove(objCtlArr);
            // Terminates because each Remove fires ControlRemoved, and
            // m_pnlEditor_AddOrRemoveControl takes that control out of m_arlCtlObj, so index 0 is
            // a new control each time.
            while (m_arlCtlObj.Count > 0)
            {
                Control objCtlArrLoop = (System.Windows.Forms.Control)m_arlCtlObj[0];
                m_pnlEditor.Controls.Remove(objCtlArrLoop);
                m_strRecType = "clearControl";
                m_pnlEditor.Invalidate();
            }
        }


        /// <summary>
        /// 画控件移动时框住控件的矩形框 ，或者清除矩阵画的框
        /// </summary>
        private void m_pnlEditor_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Draws over the panel background, beneath the child controls. "clearControl" only
            // repaints the background, which wipes leftover ghosts and borders.
            switch (m_strRecType)
            {
                case "moveMulControl":
                    e.Graphics.DrawRectangles(Pens.Black, m_rtgMoves);
                    break;
                case "clearControl":
                    e.Graphics.Clear(m_pnlEditor.BackColor);
                    break;
                case "drawBorder":
                    m_mthDrawSelectedControlsBorder(e);
                    break;
                case "drawSelectArea":
                    m_mthDrawSelectedArea(e.Graphics);
                    break;
            }
        }

        private void frmUserDefinedEditor_Load(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// 按类型进行控件对齐
        /// </summary>
        private void m_mthCtlAlign(string strAlignType)
        {
            // Each selected control is found among the panel's children, and the aligned location
            // is set on that child.
            for (int i = 0; i < m_arlCtlObj.Count; i++)
            {
                for (int j = 0; j < m_pnlEditor.Controls.Count; j++)
                {
                    if (m_arlCtlObj[i] == m_pnlEditor.Controls[j])
                    {
                        // The reference is the last element of the selection. E.g. with the
                        // reference at X 50 and Width 100, right-aligning a control 40 wide puts
                        // it at X 110, so both right edges land at 150.
                        System.Windows.Forms.Control ctlLast = (System.Windows.Forms.Control)m_arlCtlObj[m_arlCtlObj.Count - 1];
                        switch (strAlignType)
                        {
                            case "LeftAlign":
                                m_pnlEditor.Controls[j].Location = new Point(ctlLast.Location.X, m_pnlEditor.Controls[j].Location.Y);
                                break;
                            case "RightAlign":
                                m_pnlEditor.Controls[j].Location = new Point((ctlLast.Location.X + ctlLast.Width) - m_pnlEditor.Controls[j].Width, m_pnlEditor.Controls[j].Location.Y);
                                break;
                            case "UpAlign":
                                m_pnlEditor.Controls[j].Location = new Point(m_pnlEditor.Controls[j].Location.X, ctlLast.Location.Y);
                                break;
                            case "DownAlign":
                                m_pnlEditor.Controls[j].Location = new Point(m_pnlEditor.Controls[j].Location.X, (ctlLast.Location.Y + ctlLast.Height) - m_pnlEditor.Controls[j].Height);
                                break;
                        }
                    }
                }
            
                // Clears the leftover borders; the caller then sets "drawBorder" to redraw the
                // selection at the new places.
                m_strRecType = "clearControl";
                m_pnlEditor.Invalidate();               
            }
        }
        #endregion

        /// <summary>
        /// 保存事件（主要保存xml数据文件和相关属性）
        /// </summary>
        private void m_cmdSave_Click(object sender, System.EventArgs e)
        {
            // The check refreshes the baseline XML, so the Closing handler that this.Close
            // triggers sees no change and does not prompt again.
            m_mthCheckAndGetControlInfo();
            if (!m_blnControlInfoReady)
                return;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void m_pnlEditor_Click(object sender, EventArgs e)
        {
            m_mthHideMenu();
        }

        private void m_pnlEditor_MouseDown(object sender, MouseEventArgs e)
        {
            // Anchor for a rubber-band selection, and the start point of a resize.
            m_intLastMouseX = e.X;
            m_intLastMouseY = e.Y;

            // A press away from any resize handle starts over with an empty selection; a press on
            // a handle records the selected controls' state before the resize.
            if (!m_blnCanResize)
            {
                m_arlCtlObj.Clear();
                m_strRecType = "drawBorder";
                m_pnlEditor.Invalidate();
            }
            else
            {                
                //记录改变前的状态
                m_mthRememberControlState((Control[])m_arlCtlObj.ToArray(typeof(Control)));
            }
        }

        private void button14_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void m_pdcPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            string m_strErrMsg = string.Empty; //打印中的错误消息
            // The page-turn flag lives in a field and goes by ref, so the tool can carry it from
            // one page to the next; the error message is collected in a local only.
            clsGUIPrintTool m_objPrintTool = new clsGUIPrintTool();
            m_objPrintTool.m_mthPrintPage(m_pnlEditor,
            e, false, ref this.m_blnIsNeedTurnPage, ref m_strErrMsg);
        }

        private void m_cmdPreview_Click(object sender, System.EventArgs e)
        {
        }

        private void m_ppgProperty_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            m_mthDrawCtlBorderl();
        }


        /// <summary> 
        /// 配置XML文件
        /// </summary> 
        private string m_mthXmlConfigofCtl(Control ctlContainer)
        {

            // Builds one child element per control, named after that control's Name, holding its
            // type, bounds and text as attributes, all under one ControlDetails root.
            MemoryStream oneMemoryStream = new MemoryStream(300);
            oneMemoryStream.Flush();
            oneMemoryStream.SetLength(0);
            XmlTextWriter writer = new XmlTextWriter(oneMemoryStream, System.Text.Encoding.GetEncoding("gb2312"));

            //create document
            writer.WriteStartDocument();
            writer.WriteStartElement("ControlDetails");
            //write one control
            for (int i = 0; i < ctlContainer.Controls.Count; i++)
            {
                writer.WriteStartElement(ctlContainer.Controls[i].Name);
                writer.WriteAttributeString("NAME", ctlContainer.Controls[i].Name);
                writer.WriteAttributeString("TYPE", ctlContainer.Controls[i].GetType().Name);
                writer.WriteAttributeString("LEFT", Convert.ToString(ctlContainer.Controls[i].Left));
                writer.WriteAttributeString("TOP", Convert.ToString(ctlContainer.Controls[i].Top));
                writer.WriteAttributeString("WIDTH", Convert.ToString(ctlContainer.Controls[i].Width));
                writer.WriteAttributeString("HEIGHT", Convert.ToString(ctlContainer.Controls[i].Height));
                writer.WriteAttributeString("TEXT", Convert.ToString(ctlContainer.Controls[i].Text));
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            //finish
            writer.WriteEndDocument();
            writer.Flush();

            return Encoding.ASCII.GetString(oneMemoryStream.ToArray());
        }

        /// <summary>
        /// 清楚编辑器 （仅清除编辑区控件，不会清除已建察记录）
        /// </summary>
        public void m_mthClearEditor()
        {
            // Empties the editor and takes a new baseline of the empty panel. After that the form
            // counts as a new, unsaved template, and a later save takes the create branch.
            m_blnIsNew = true;
            m_pnlEditor.Controls.Clear();
            m_strRecType = "clearControl";
            m_pnlEditor.Invalidate();

            this.Text = "新建表单1 － 自定义表单编辑器"; 
            m_ppgProperty.SelectedObject = null;

            m_mthSetCurGUIXml();
            m_blnIsNewCustomForm = true;
            m_objTemInfo = null;
        }

        private void m_cmdExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void UserControl_MouseDown(object sender, MouseEventArgs e)
        {
            // A single press arms a drag from the toolbox, and the drop is handled in
            // UserControl_MouseUp. A double click instead adds the control at the default position
            // and selects it.
            if (e.Clicks < 2)
            {
                m_blnAddControl = true;
            }
            else
            {
                m_arlCtlObj.Clear();
                // The toolbox button's Tag holds the key that m_objControlFactory turns into a new
                // control.
                Control objCtlTemptUp = m_objControlFactory.m_ctlGetControl((sender as Control).Tag.ToString());
                m_mthAddControl(objCtlTemptUp);
                m_mthSelectMulCtls(objCtlTemptUp);
            }
        }

        private void m_pnlEditor_MouseMove(object sender, MouseEventArgs e)
        {
            // With no button held, the resize state is reset and the handles are hit-tested again,
            // so the cursor and m_blnCanResize always reflect the current hover position.
            if (e.Button == MouseButtons.None)
            {
                Cursor = Cursors.Default;
                m_blnCanResize = false;
                m_blnLefter = false;
                m_blnToper = false;
                m_mthChangeCursorWhenMove(e);
            }
            else
            {
                // While a button is held, the flag set by the last hover decides between drawing
                // the rubber band and resizing the selection.
                if (!m_blnCanResize)
                    m_mthDrawMouseMoveArea(e);
                else
                {               
                    m_mthResizeControls(e);
                    m_mthDrawCtlBorderl();
                }
            }
        }

        private void m_mthChangeCursorWhenMove(MouseEventArgs e)
        {
            for (int i = 0; i < m_arlCtlObj.Count; i++)
            {
                System.Windows.Forms.Control objCtlTemptUp = (System.Windows.Forms.Control)m_arlCtlObj[i];
                // Widens the control's bounds by the border width on every side, which matches the
                // area m_mthDrawSelectedControlsBorder paints handles in. E.g. bounds
                // (100,50,60,20) become (96,46,68,28), so the top-left handle covers (96,46,4,4)
                // and the top-center handle starts at x 96+34-2=128.
                Rectangle ctlBounds = objCtlTemptUp.Bounds;
                ctlBounds.X -= m_intDrawBorderWidth;
                ctlBounds.Y -= m_intDrawBorderWidth;
                ctlBounds.Width += m_intDrawBorderWidth * 2;
                ctlBounds.Height += m_intDrawBorderWidth * 2;

                Rectangle lefttop = new Rectangle(ctlBounds.Left, ctlBounds.Top, m_intDrawBorderWidth, m_intDrawBorderWidth);
                Rectangle topcenter = new Rectangle(ctlBounds.Left + ctlBounds.Width / 2 - m_intDrawBorderWidth / 2,
                ctlBounds.Top, m_intDrawBorderWidth, m_intDrawBorderWidth);
                Rectangle righttop = new Rectangle(ctlBounds.Right - m_intDrawBorderWidth, ctlBounds.Top, m_intDrawBorderWidth, m_intDrawBorderWidth);
                Rectangle leftcenter = new Rectangle(ctlBounds.Left, ctlBounds.Top + ctlBounds.Height / 2 - m_intDrawBorderWidth / 2,
                m_intDrawBorderWidth, m_intDrawBorderWidth);
                Rectangle rightcenter = new Rectangle(ctlBounds.Right - m_intDrawBorderWidth, ctlBounds.Top + ctlBounds.Height / 2 - m_intDrawBorderWidth / 2,
                m_intDrawBorderWidth, m_intDrawBorderWidth);
                Rectangle leftbottom = new Rectangle(ctlBounds.Left, ctlBounds.Bottom - m_intDrawBorderWidth, m_intDrawBorderWidth, m_intDrawBorderWidth);
                Rectangle bottomcenter = new Rectangle(ctlBounds.Left + ctlBounds.Width / 2 - m_intDrawBorderWidth / 2,
                ctlBounds.Bottom - m_intDrawBorderWidth, m_intDrawBorderWidth, m_intDrawBorderWidth);
                Rectangle rightbottom = new Rectangle(ctlBounds.Right - m_intDrawBorderWidth, ctlBounds.Bottom - m_intDrawBorderWidth,
                m_intDrawBorderWidth, m_intDrawBorderWidth);
                // The first selected control whose handle holds the point decides the cursor and
                // the resize flags; each matching branch returns, and a control type that refuses
                // the handle also ends the search.
                Point P = new Point(e.X, e.Y);

                // Corner handles allow resizing on both axes, so lines, date pickers and combo
                // boxes are excluded from them.
                if (lefttop.Contains(P) || rightbottom.Contains(P))
                {
                    switch (objCtlTemptUp.GetType().Name)
                    {
                        case "ctlHGroupBox":
                        case "ctlVGroupBox":
                        case "ctlDateTimePicker":
                        case "ctlComboBox":
                            return;
                        default:
                            Cursor = System.Windows.Forms.Cursors.SizeNWSE;
                            m_blnCanResize = true;
                            // Decides which edge stays fixed: true only on left-side handles,
                            // which lie outside the control's Left.
                            m_blnLefter = (e.X < objCtlTemptUp.Left);
                            m_blnToper = (e.Y < objCtlTemptUp.Top);
                            return;
                    }
                }
                else if (righttop.Contains(P) || leftbottom.Contains(P))
                {
                    switch (objCtlTemptUp.GetType().Name)
                    {
                        case "ctlHGroupBox":
                        case "ctlVGroupBox":
                        case "ctlDateTimePicker":
                        case "ctlComboBox":
                            return;
                        default:
                            Cursor = System.Windows.Forms.Cursors.SizeNESW;
                            m_blnCanResize = true;
                            m_blnLefter = (e.X < objCtlTemptUp.Left);
                            m_blnToper = (e.Y < objCtlTemptUp.Top);
                            return;
                    }
                }
                else if (topcenter.Contains(P) || bottomcenter.Contains(P))
                {
                    // Top and bottom handles change only the height: vertical lines and labels
                    // accept them, but horizontal lines, date pickers and combo boxes do not.
                    switch (objCtlTemptUp.GetType().Name)
                    {
                        case "ctlHGroupBox":
                        case "ctlDateTimePicker":
                        case "ctlComboBox":
                            return;
                        default:
                            Cursor = System.Windows.Forms.Cursors.SizeNS;
                            m_blnCanResize = true;
                            m_blnLefter = (e.X < objCtlTemptUp.Left);
                            m_blnToper = (e.Y < objCtlTemptUp.Top);
                            return;
                    }
                }
                else if (leftcenter.Contains(P) || rightcenter.Contains(P))
                {
                    // Left and right handles change only the width, which horizontal lines and
                    // combo boxes accept; vertical lines and date pickers do not.
                    switch (objCtlTemptUp.GetType().Name)
                    {
                        case "ctlVGroupBox":
                        case "ctlDateTimePicker":
                            return;
                        default:
                            Cursor = System.Windows.Forms.Cursors.SizeWE;
                            m_blnCanResize = true;
                            m_blnLefter = (e.X < objCtlTemptUp.Left);
                            m_blnToper = (e.Y < objCtlTemptUp.Top);
                            return;
                    }
                }
            }
        }

        private void m_mthResizeControls(MouseEventArgs e)
        {
            // Works on a copy of the selection, and the delta is measured from the previous mouse
            // position, so each MouseMove adds only its own step.
            Control[] objCtlArr = (Control[])m_arlCtlObj.ToArray(typeof(Control));
            for (int i = 0; i < objCtlArr.Length; i++)
            {
                int intHSpace = e.X - m_intLastMouseX;
                int intVSpace = e.Y - m_intLastMouseY;

                // The cursor set by the hit-test locks the axis: a top or bottom handle removes
                // horizontal change, and a left or right handle removes vertical change.
                if (this.Cursor == System.Windows.Forms.Cursors.SizeNS)
                    intHSpace = 0;
                else if (this.Cursor == System.Windows.Forms.Cursors.SizeWE)
                    intVSpace = 0;

                // Date pickers are never resized, even as part of a group.
                if (objCtlArr[i] is ctlDateTimePicker)
                {
                    continue;
                }

                if (objCtlArr[i] is ctlHGroupBox)
                    intVSpace = 0;
                else if (objCtlArr[i] is ctlVGroupBox || objCtlArr[i] is ctlVGroupBox)
                    intHSpace = 0;

                // Keeps the right edge fixed. E.g. Right 200 and Width 100, then the mouse moves
                // 10 left: the delta -10 is negated to 10, Width becomes 110 and Left becomes
                // 200-110=90.
                if (m_blnLefter)
                {
                    intHSpace = -intHSpace;
                    int intLastRight = objCtlArr[i].Right;
                    objCtlArr[i].Width += intHSpace;
                    objCtlArr[i].Left = intLastRight - objCtlArr[i].Width;
                }
                else
                    objCtlArr[i].Width += intHSpace;

                // Same approach vertically: the bottom edge stays fixed while the height grows
                // upward.
                if (m_blnToper)
                {
                    intVSpace = -intVSpace;
                    int intLastBottom = objCtlArr[i].Bottom;
                    objCtlArr[i].Height += intVSpace;
                    objCtlArr[i].Top = intLastBottom - objCtlArr[i].Height;
                }
                else
                    objCtlArr[i].Height += intVSpace;
            }
            // Advances the reference after all controls have used the same delta.
            m_intLastMouseX = e.X;
            m_intLastMouseY = e.Y;
        }

        private void m_pnlEditor_MouseUp(object sender, MouseEventArgs e)
        {
            // Selection by area happens only when the drag drew a rubber band; a resize drag
            // leaves the mode at "drawBorder", so no area selection follows it.
            if (m_strRecType == "drawSelectArea")
            {
                m_mthSelectControlsInArea(e);
                m_txtHandleKeydown.Focus();
            }
        }

        private void m_mthDrawMouseMoveArea(MouseEventArgs e)
        {
            // Normalises the rectangle from any drag direction. E.g. anchor (100,80) and mouse
            // (60,120) give corner (60,80) and size (40,40).
            Point pMin = new Point(m_intLastMouseX, m_intLastMouseY);

            if (e.X < pMin.X)
                pMin.X = e.X;
            if (e.Y < pMin.Y)
                pMin.Y = e.Y;
            m_rtgSelectArea = new Rectangle(pMin, new Size(System.Math.Abs(e.X - m_intLastMouseX), System.Math.Abs(e.Y - m_intLastMouseY)));
            m_strRecType = "drawSelectArea";
            m_pnlEditor.Invalidate();
        }

        private void m_mthSelectControlsInArea(MouseEventArgs e)
        {
            foreach (Control ctl in m_pnlEditor.Controls)
            {
                Rectangle ctlRectangle = new Rectangle(ctl.Location, new Size(ctl.Width, ctl.Height));
                // Any overlap is enough, so a control only touched by the band is selected.
                // Controls already in the list are not added twice, and the earlier selection was
                // cleared on mouse-down.
                if (m_rtgSelectArea.IntersectsWith(ctlRectangle) && !m_arlCtlObj.Contains(ctl))
                    m_arlCtlObj.Add(ctl);
            }

            m_mthUpdateSeletedControls();         
        }

        private void m_mthDrawSelectedControlsBorder(PaintEventArgs e)
        {
            // The pen is m_intDrawBorderWidth wide and centred on its line, so the border is drawn
            // on the bounds widened by half that width.
            Pen drawPen = new Pen(Color.Gray, m_intDrawBorderWidth);
            Brush drawBrush = new SolidBrush(Color.White);
            //绘制控件边框
            for (int i = 0; i < m_arlCtlObj.Count; i++)
            {
                Control ctlTemptLoop = (System.Windows.Forms.Control)m_arlCtlObj[i];
                Rectangle ctlRectangle = ctlTemptLoop.Bounds;
                // E.g. with width 4, bounds (100,50,60,20) become (98,48,64,24); the pen then
                // covers the band 96..100 on the left.
                ctlRectangle.X -= m_intDrawBorderWidth / 2;
                ctlRectangle.Y -= m_intDrawBorderWidth / 2;
                ctlRectangle.Width += m_intDrawBorderWidth;
                ctlRectangle.Height += m_intDrawBorderWidth;
                e.Graphics.DrawRectangle(drawPen, ctlRectangle);

                Rectangle ctlArea = new Rectangle();
                // The handle area grows by another half-width, to (96,46,68,28) in the example,
                // the same rectangle the hit-test in m_mthChangeCursorWhenMove uses. The eight
                // white squares sit on its corners and edge midpoints.
                ctlArea.X = ctlRectangle.X - m_intDrawBorderWidth / 2;
                ctlArea.Y = ctlRectangle.Y - m_intDrawBorderWidth / 2;
                ctlArea.Width = ctlArea.Width + ctlRectangle.Width + m_intDrawBorderWidth;
                ctlArea.Height = ctlArea.Height + ctlRectangle.Height + m_intDrawBorderWidth;
                e.Graphics.FillRectangle(drawBrush, ctlArea.Left, ctlArea.Top, m_intDrawBorderWidth, m_intDrawBorderWidth);
                e.Graphics.FillRectangle(drawBrush, ctlArea.Left + ctlArea.Width / 2 - m_intDrawBorderWidth / 2, ctlArea.Top, m_intDrawBorderWidth, m_intDrawBorderWidth);
                e.Graphics.FillRectangle(drawBrush, ctlArea.Left + ctlArea.Width - m_intDrawBorderWidth, ctlArea.Top, m_intDrawBorderWidth, m_intDrawBorderWidth);
                e.Graphics.FillRectangle(drawBrush, ctlArea.Left, ctlArea.Top + ctlArea.Height / 2 - m_intDrawBorderWidth / 2, m_intDrawBorderWidth, m_intDrawBorderWidth);
                e.Graphics.FillRectangle(drawBrush, ctlArea.Right - m_intDrawBorderWidth, ctlArea.Top + ctlArea.Height / 2 - m_intDrawBorderWidth / 2, m_intDrawBorderWidth, m_intDrawBorderWidth);
                e.Graphics.FillRectangle(drawBrush, ctlArea.Left, ctlArea.Bottom - m_intDrawBorderWidth, m_intDrawBorderWidth, m_intDrawBorderWidth);
                e.Graphics.FillRectangle(drawBrush, ctlArea.Left + ctlArea.Width / 2 - m_intDrawBorderWidth / 2, ctlArea.Bottom - m_intDrawBorderWidth, m_intDrawBorderWidth, m_intDrawBorderWidth);
                e.Graphics.FillRectangle(drawBrush, ctlArea.Right - m_intDrawBorderWidth, ctlArea.Bottom - m_intDrawBorderWidth, m_intDrawBorderWidth, m_intDrawBorderWidth);
               
            }
        }

        public bool m_BlnIsNew
        {
            set { m_blnIsNew = value; }
        }

        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_blnAddControl)
            {
                // Shows the drag-in-progress cursor while a toolbox button is held after a single
                // press.
                this.Cursor = System.Windows.Forms.Cursors.PanSouth;
            }            
        }

        private void UserControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Releases the drag state first, so the cursor stops changing even when the drop is
            // ignored.
            m_blnAddControl = false;
            Control objCtlContainer = (sender as Control).Parent;
            Control objCtlTemptUp = (sender as Control);

            // e is relative to the toolbox button. When the release coordinates fall within the
            // toolbox group's size, the drop counts as not having left the toolbox and nothing is
            // added.
            if (e.X <= objCtlContainer.Width && e.X >= 0 && e.Y <= objCtlContainer.Height && e.Y >= 0)
                return;
            // Moves the release point into editor coordinates through the button, toolbox,
            // editor-area, container and editor offsets. E.g. the label button at (8,16) in the
            // toolbox at (28,184), released at (300,100), gives X 300+8+28-32-4=300 and Y
            // 100+16+184-4-20-4=272.
            Point intPoint = new Point(e.X + objCtlTemptUp.Left + m_grbToolbox.Left - m_grbEditorArea.Left - m_pnlContainer.Left, e.Y + objCtlTemptUp.Top + m_grbToolbox.Top - m_grbEditorArea.Top - m_pnlContainer.Top - m_pnlEditor.Top);
            m_arlCtlObj.Clear();
            Control objCtlTemptLoop = m_objControlFactory.m_ctlGetControl(objCtlTemptUp.Tag.ToString());
            m_mthAddControl(objCtlTemptLoop, intPoint);
            m_mthSelectMulCtls(objCtlTemptLoop);
            // Runs after the control is placed and selected. A control that does not fit fully
            // inside the editor is taken back out, and ControlRemoved drops it from the selection.
            m_mthCheckDropCtl(m_pnlEditor, objCtlTemptLoop, intPoint);
        }
        
        private void m_mthCheckDropCtl(Control p_ctlContainer, Control p_ctlSender, Point p_ptLocation)
        {
            // The container rectangle starts at the origin because the child's Location is in the
            // container's own coordinates.
            Rectangle ctlContainerBounds = new Rectangle(new Point(0, 0), new Size(p_ctlContainer.Width, p_ctlContainer.Height));
            Rectangle ctlSenderBounds = new Rectangle(p_ctlSender.Location, new Size(p_ctlSender.Width, p_ctlSender.Height));
            if (!ctlContainerBounds.Contains(ctlSenderBounds))
            {
                p_ctlContainer.Controls.Remove(p_ctlSender);
                m_strRecType = "clearControl";
                m_pnlEditor.Invalidate();
            }
        }

        private void frmUserDefinedEditor_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Prompts only when the current layout differs from the baseline. Yes stores the
            // layout and the field descriptions for the caller to read through m_StrGUIXml and
            // m_ObjTmpCtlDescArr, No closes keeping neither, and Cancel keeps the form open.
            if (m_blnIfGUIChanged())
            {
                DialogResult dlgRes = MessageBox.Show(c_strPromptForSave, "", MessageBoxButtons.YesNoCancel);
                if (dlgRes == DialogResult.Yes)
                {
                    m_mthSetCurGUIXml();
                    m_mthGetControlInfo(out m_objTmpCtlDescArr);
                }
                else if (dlgRes == DialogResult.Cancel)
                    e.Cancel = true;
            }
        }

        private bool m_blnIfGUIChanged()
        {
            // Compares serialised text, so any change that alters the XML counts as an edit, while
            // selecting controls or hiding panels does not.
            string strTemptXml = m_objConfigXmlTool.m_strConfigGUIToXml(m_pnlEditor);
            return !strTemptXml.Equals(m_strCurGUIXml);
        }

        /// <summary>
        /// 设置当前 XML
        /// </summary>
        public void m_mthSetCurGUIXml()
        {
            // With AutoScroll, a child's Location shifts with the scroll position, so the view is
            // scrolled back to the origin before serialising to keep saved coordinates stable.
            m_pnlEditor.VerticalScroll.Value = 0;
            m_pnlEditor.HorizontalScroll.Value = 0;
            m_strCurGUIXml = m_objConfigXmlTool.m_strConfigGUIToXml(m_pnlEditor);
        }

        private void m_cmdPrint_Click(object sender, System.EventArgs e)
        {
            // Printing draws the editor through m_pdcPrintDocument_PrintPage.
            m_pdcPrintDocument.Print();
        }

        public string m_StrCurFormName
        {
            set { m_strCurFormName = value; }
        }

        private void m_mthDrawSelectedArea(Graphics g)
        {
            // A dotted one-pixel outline of the current drag area.
            Pen drawPen = new Pen(Color.White, 1.0f);
            drawPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            g.DrawRectangle(drawPen, m_rtgSelectArea);
        }

        private void m_grbEdit_VisibleChanged(object sender, EventArgs e)
        {
            // Refreshes the Edit buttons whenever that panel is shown or hidden, because the
            // selection and clipboard may have changed in between.
            m_mthUpdateCutCopyPasteState();
            m_cmdSelectAll.Enabled = m_pnlEditor.Controls.Count > 0;
        }

        private void m_cmdSelectAll_Click(object sender, EventArgs e)
        {
            // Selects every child in the panel's own order, so the topmost child added last
            // becomes the alignment reference.
            m_arlCtlObj.Clear();
            for (int i = 0; i < m_pnlEditor.Controls.Count; i++)
                m_arlCtlObj.Add(m_pnlEditor.Controls[i]);
            m_mthUpdateSeletedControls();
        }

        private void m_pnlEditor_AddOrRemoveControl(object sender, ControlEventArgs e)
        {
            m_cmdSelectAll.Enabled = m_pnlEditor.Controls.Count > 0;
            // Only removals actually shrink the selection; added controls are selected by their
            // callers.
            if (!m_pnlEditor.Controls.Contains(e.Control))
                m_arlCtlObj.Remove(e.Control);
            m_pnlEditor.Invalidate();           
            m_mthUpdateCutCopyPasteState();                       
        }

        private void m_mthInitContext()
        {
            // Item order matters: ContextMenu_Popup enables entries by index, as 0 Cut, 1 Copy and
            // 2 Paste.
            m_ctmContext = new System.Windows.Forms.ContextMenu();
            m_ctmContext.Popup += new EventHandler(ContextMenu_Popup);
            m_ctmContext.MenuItems.Add("剪切", new EventHandler(Cut_Click));
            m_ctmContext.MenuItems.Add("复制", new EventHandler(Copy_Click));
            m_ctmContext.MenuItems.Add("粘贴", new EventHandler(Paste_Click));
            m_pnlEditor.ContextMenu = m_ctmContext;
        }

        /// <summary>
        /// Does nothing with an empty selection. Otherwise it records the removal for undo, stores
        /// the controls as XML in m_strClipboard and then removes them, so ControlRemoved empties
        /// the selection.
        /// </summary>
        private void Cut_Click(object sender, EventArgs e)
        {
            if (m_arlCtlObj.Count == 0)
                return;

            Control[] ctlSelectedControls = (Control[])m_arlCtlObj.ToArray(typeof(Control));
            m_mthRemberAddOrRemove(ctlSelectedControls); //记录状态
            m_strClipboard = m_objConfigXmlTool.m_strSaveControInfosToXml(ctlSelectedControls);  
            for (int i = 0; i < ctlSelectedControls.Length; i++)
                m_pnlEditor.Controls.Remove(ctlSelectedControls[i]);

            m_strRecType = "clearControl";
            m_pnlEditor.Invalidate();
 
            // Turns Paste on right away, since m_strClipboard now holds the cut controls.
            m_cmdPaste.Enabled = true;
        }

        private void Copy_Click(object sender, EventArgs e)
        {
            if (m_arlCtlObj.Count == 0)
                return;

            // Copy only fills m_strClipboard and changes no controls, so it is not recorded for
            // undo.
            Control[] ctlSelectedControls = (Control[])m_arlCtlObj.ToArray(typeof(Control));
            m_strClipboard = m_objConfigXmlTool.m_strSaveControInfosToXml(ctlSelectedControls);            
        }

        private void Paste_Click(object sender, EventArgs e)
        {
            // An empty m_strClipboard means nothing was cut or copied yet.
            if (m_strClipboard == "")
                return;

            // The XML tool turns the stored text back into new control instances, using
            // m_pnlEditor as the container.
            Control[] ctlArr = m_objConfigXmlTool.m_ctlGetClipBoardControls(m_strClipboard, m_pnlEditor);

            clsAddControls objAddControls = new clsAddControls();
            for (int i = 0; i < ctlArr.Length; i++)
            {
                ctlArr[i].BringToFront();
                ctlArr[i].ContextMenu = m_ctmContext;
                m_mthAddCtlEvent(ctlArr[i]);
                // Pasted controls get fresh names, so repeated pastes of the same clipboard do not
                // produce duplicate control names.
                ctlArr[i].Name = objAddControls.m_strGetCtlName(ctlArr[i]);
                objAddControls.m_mthAddControlInPaste(m_pnlEditor, ctlArr[i]);
            }

            // The pasted controls become the whole selection, so they can be dragged into place at
            // once.
            m_arlCtlObj.Clear();
            m_arlCtlObj.AddRange(ctlArr);
            m_mthUpdateSeletedControls();
        }

        private void ContextMenu_Popup(object sender, EventArgs e)
        {
            // Cut and Copy need a selection; Paste is offered only when nothing is selected and
            // the clipboard holds text.
            if (m_arlCtlObj.Count == 0)
            {
                m_ctmContext.MenuItems[0].Enabled = false;
                m_ctmContext.MenuItems[1].Enabled = false;
                m_ctmContext.MenuItems[2].Enabled = (m_strClipboard != "");
            }
            else
            {
                m_ctmContext.MenuItems[0].Enabled = true;
                m_ctmContext.MenuItems[1].Enabled = true;
                m_ctmContext.MenuItems[2].Enabled = false;
            }
        }

        private void Control_OnPropertyChange(object sender, EventArgs e)
        {
            // Fired by the placed controls' property-change events that m_mthAddCtlEvent wired up.
            m_mthRememberControlState(new Control[] { (Control)sender }); 
        }

        private void m_mthRememberControlState(Control[] p_ctlSenders)
        {
            // Skipped during undo or redo, so restoring a state does not record itself as a new
            // one.
            if (m_blnUndoRedo)
                return;

            m_objCareTaker.m_mthRememberControlState(p_ctlSenders);  
            m_mthUpdateUndoRedoState();
        }

        private void m_mthRemberAddOrRemove(Control[] p_ctlSenders)
        {
            if (m_blnUndoRedo)  //undo, redo时 AddOrRemove会触发记录，但是需要取消
                return;

            m_objCareTaker.m_mthRememberAddOrRemove(p_ctlSenders);
            m_mthUpdateUndoRedoState();
        }
        

        private void m_cmdUndo_Click(object sender, EventArgs e)
        {
            // Raising the flag before calling the caretaker means the control additions, removals
            // and property changes it causes are not recorded; the flag is lowered once it
            // returns.
            m_blnUndoRedo = true;
            m_objCareTaker.m_mthUndo();
            m_mthUpdateUndoRedoState();

            m_pnlEditor.Invalidate();
            m_blnUndoRedo = false;
        }

        private void m_cmdRedo_Click(object sender, EventArgs e)
        {
            m_blnUndoRedo = true;
            m_objCareTaker.m_mthRedo();
            m_mthUpdateUndoRedoState();

            m_pnlEditor.Invalidate();
            m_blnUndoRedo = false;
        }

        private void m_mthUpdateUndoRedoState()
        {
            // Recomputes the Undo and Redo button states from the caretaker after every record,
            // undo or redo.
            m_cmdRedo.Enabled = !m_objCareTaker.m_blnCanRedo();
            m_cmdUndo.Enabled = !m_objCareTaker.m_blnCanUndo();
        }

        private void m_mthUpdateCutCopyPasteState()
        {
            // Cut and Copy need a selection; Paste needs a non-empty clipboard.
            m_cmdCut.Enabled = m_arlCtlObj.Count > 0;
            m_cmdCopy.Enabled = m_arlCtlObj.Count > 0;
            m_cmdPaste.Enabled = m_strClipboard != "";
        }

        private void UserControl_Align(object sender, EventArgs e)
        {
            // The four align buttons share this handler and are told apart by Name; after
            // aligning, the selection borders are redrawn at the new positions.
            switch ((sender as Control).Name)
            {
                case "m_cmdLeftAlign":
                    m_cmdLeftAlign.Enabled = true;
                    m_mthCtlAlign("LeftAlign");
                    m_mthDrawCtlBorderl();
                    break;

                case "m_cmdRightAlign":
                    m_cmdRightAlign.Enabled = true;
                    m_mthCtlAlign("RightAlign");
                    m_mthDrawCtlBorderl();
                    break;

                case "m_cmdUpAlign":
                    m_cmdUpAlign.Enabled = true;
                    m_mthCtlAlign("UpAlign");
                    m_mthDrawCtlBorderl();
                    break;

                case "m_cmdDownAlign":
                    m_cmdDownAlign.Enabled = true;
                    m_mthCtlAlign("DownAlign");
                    m_mthDrawCtlBorderl();
                    break;
            }
        }

        private void m_cmdBringFront_Click(object sender, EventArgs e)
        {
            // Changes the z-order among the editor's children, so the affected controls draw over
            // or under overlapping controls.
            for (int i = 0; i < m_arlCtlObj.Count; i++)
                ((Control)m_arlCtlObj[i]).BringToFront();
        }

        private void m_cmdBringBack_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < m_arlCtlObj.Count; i++)
                ((Control)m_arlCtlObj[i]).SendToBack();
        }

        private void m_txtHandleKeydown_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Deletes the selection, recording it for undo inside m_mthDelControl, then clears
                // the list.
                case Keys.Delete:
                    m_mthDelControl();
                    m_arlCtlObj.Clear();
                    return;
                // Nudges each selected control by 2 pixels, with no editor bounds check; Handled
                // keeps the key from being processed further by the hidden textbox.
                case Keys.Left:
                    for (int i = 0; i < m_arlCtlObj.Count; i++)
                        ((System.Windows.Forms.Control)m_arlCtlObj[i]).Left -= 2;
                    e.Handled = true;
                    break;
                case Keys.Right:
                    for (int i = 0; i < m_arlCtlObj.Count; i++)
                        ((System.Windows.Forms.Control)m_arlCtlObj[i]).Left += 2;
                    e.Handled = true;
                    break;
                case Keys.Up:
                    for (int i = 0; i < m_arlCtlObj.Count; i++)
                        ((System.Windows.Forms.Control)m_arlCtlObj[i]).Top -= 2;
                    e.Handled = true;
                    break;
                case Keys.Down:
                    for (int i = 0; i < m_arlCtlObj.Count; i++)
                        ((System.Windows.Forms.Control)m_arlCtlObj[i]).Top += 2;
                    e.Handled = true;
                    break;
            }
            m_pnlEditor.Invalidate();
        }

        private void m_mthUpdateSeletedControls()
        {
            // Always redraws the borders, even for an empty selection, so borders of controls that
            // were deselected disappear.
            m_strRecType = "drawBorder";
            m_pnlEditor.Invalidate();
            // With an empty selection the property grid and the Edit buttons are left as they
            // were.
            if (m_arlCtlObj.Count == 0)
                return;
            // Passes every selected control to the property grid, which then edits them together.
            m_ppgProperty.SelectedObjects = (object[])m_arlCtlObj.ToArray(typeof(object));
            m_mthUpdateCutCopyPasteState();
        }

        public string m_StrGUIXml
        {
            get { return m_strCurGUIXml; }
        }

        public clsTemplateControlValue[] m_ObjTmpCtlDescArr
        {
            get { return m_objTmpCtlDescArr; }
        }

        public void m_mthConfigXmlToGUI(string p_strXML)
        {
            // Loads a saved layout into the editor panel; the false argument is passed straight
            // through to the XML tool.
            m_objConfigXmlTool.m_mthConfigXmlToGUI(p_strXML, m_pnlEditor, false);           
        }

        private void m_mthGetControlInfo(out clsTemplateControlValue[] p_objValueArr)
        {
            // Starts as null and stays null when no field qualifies, so callers must check for
            // null.
            p_objValueArr = null;
            ArrayList arrTempt = new ArrayList();
            foreach (System.Windows.Forms.Control ctl in this.m_pnlEditor.Controls)
            {
                clsTemplateControlValue objTmpCtlDesc = new clsTemplateControlValue();
                // Only text boxes, combo boxes and date pickers with a non-empty 名称 give an entry,
                // which pairs the control's Name (ID) with that 名称 (description); every other
                // control is skipped.
                if (ctl is ctlRichTextBox)
                {
                    ctlRichTextBox ctlRic = ctl as ctlRichTextBox;
                    if (ctlRic.名称 == null || ctlRic.名称 == "")
                        objTmpCtlDesc = null;
                    else
                    {
                        objTmpCtlDesc.m_strCONTROL_ID = ctlRic.Name;
                        objTmpCtlDesc.m_strCONTROL_DESC = ctlRic.名称;
                    }
                }
                else if (ctl is ctlComboBox)
                {
                    ctlComboBox ctlCom = ctl as ctlComboBox;
                    if (ctlCom.名称 == null || ctlCom.名称 == "")
                        objTmpCtlDesc = null;
                    else
                    {
                        objTmpCtlDesc.m_strCONTROL_ID = ctlCom.Name;
                        objTmpCtlDesc.m_strCONTROL_DESC = ctlCom.名称;
                    }
                }
                else if (ctl is ctlDateTimePicker)
                {
                    ctlDateTimePicker ctlDat = ctl as ctlDateTimePicker;
                    if (ctlDat.名称 == null || ctlDat.名称 == "")
                        objTmpCtlDesc = null;
                    else
                    {
                        objTmpCtlDesc.m_strCONTROL_ID = ctlDat.Name;
                        objTmpCtlDesc.m_strCONTROL_DESC = ctlDat.名称;
                    }
                }
                else
                    objTmpCtlDesc = null;
                if (objTmpCtlDesc != null)
                    arrTempt.Add(objTmpCtlDesc);
            }
            // The array is built only when at least one field qualified.
            if (arrTempt.Count > 0)
            {
                p_objValueArr = new clsTemplateControlValue[arrTempt.Count];
                p_objValueArr = (clsTemplateControlValue[])arrTempt.ToArray(typeof(clsTemplateControlValue));
            }
        }

        private void m_cmdSaveNotClose_Click(object sender, EventArgs e)
        {
            // Stops here when the user declines to go on with unnamed fields; otherwise the
            // baseline XML and field descriptions are fresh for the save below.
            m_mthCheckAndGetControlInfo();
            if (!m_blnControlInfoReady)
                return;

            // A new template needs a name and visibility from frmInputName and is created through
            // the service; an existing one is updated in place.
            if (m_blnIsNewCustomForm) //如果是新表单
            {
                frmInputName frm = new frmInputName();
                frm.getEmpID = m_strEmpID;
                frm.TopMost = true;
                frm.StartPosition = FormStartPosition.CenterScreen;
                if (frm.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    //保存模板
                    clsTemplateInfo objTemInfo = new clsTemplateInfo();
                    objTemInfo.m_strTEMPLATE_NAME = frm.strName;
                    objTemInfo.m_strTEMPLATE_XML = this.m_StrGUIXml;
                    int intVisbleLevel = frm.m_IntVisbleLevel;
                    string[] m_StrDeptArr = frm.m_StrDeptArr;
                    // Name, visibility and departments are read out before the dialog is closed.
                    frm.Close();
                    string strGuid = null;
                    long lngRes = 0;
                    Inf_clsMinElementColServ2 objService = null;
                    try
                    {
                        //调中间件
                        objService = clsServiceProxyFactory.Create<Inf_clsMinElementColServ2>();
                        // Creates the template and returns its new id in strGuid. If creating the
                        // proxy or calling it throws, lngRes stays 0, and the check below returns
                        // before the null proxy would be used.
                        lngRes = objService.m_lngSaveTemplate(objTemInfo, intVisbleLevel, m_StrDeptArr, out strGuid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                    }
                    catch (Exception ex)
                    {
                        jalmeDor.Pub.Utility.clsLogText objLogTxt = new jalmeDor.Pub.Utility.clsLogText();
                        objLogTxt.LogError("连接中间件Inf_clsMinElementColServ2)操作异常，" + ex.Message);
                    }
                    // Failure or an empty id ends the save before the apply record and the
                    // descriptions, which both need that id.
                    if ((lngRes <= 0) || (strGuid == ""))
                        return;

                    //保存模板申请
                    clsTextTemplate objTmp = new clsTextTemplate();
                    objTmp.m_strGUI_ID = strGuid;
                    objTmp.m_strDoctor_ID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo;
                    // The apply record is saved only when the caller set both the form and control
                    // ids.
                    if (this.m_StrFormID != null && this.m_StrControlID != null)
                    {
                        objTmp.m_strFORM_ID = this.m_StrFormID;
                        objTmp.m_strCONTROL_ID = this.m_StrControlID;
                        objService.m_lngSaveApplyInfo(objTmp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                    //保存联动的数据模板
                    if (this.m_ObjTmpCtlDescArr != null)
                    {
                        // Field descriptions are saved only when m_mthGetControlInfo found named
                        // fields.
                        objTmp.m_objTmpCtlValueArr = this.m_ObjTmpCtlDescArr;
                        objService.m_lngSaveTemplateDesc(objTmp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                    objService = null;
                }
                catch
                {
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
            else //旧表单
            {
                this.Cursor = Cursors.WaitCursor;
                try
                {

                    // An update without template info ends here, and the finally block restores
                    // the cursor.
                    if (m_objTemInfo == null)
                    {
                        return;
                    }
                    m_objTemInfo.m_strTEMPLATE_XML = this.m_StrGUIXml;

                    int intVisbleLevel = 0;
                    string[] m_StrDeptArr = null;
                    // Renaming is optional. Declining, or cancelling the name dialog, passes -1 as
                    // the visibility level together with null departments.
                    if (MessageBox.Show("是否要更改模板名称?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        using (frmInputName frm = new frmInputName())
                        {
                            frm.getEmpID = this.m_strEmpID;
                            frm.m_StrTemplateID = m_objTemInfo.m_strTEMPLATE_ID.Trim();
                            if (frm.ShowDialog(this) == DialogResult.OK)
                            {
                                m_objTemInfo.m_strTEMPLATE_NAME = frm.strName;
                                intVisbleLevel = frm.m_IntVisbleLevel;
                                m_StrDeptArr = frm.m_StrDeptArr;
                            }
                            else
                            {
                                intVisbleLevel = -1;
                                m_StrDeptArr = null;

                            }
                        }
                    }
                    else
                        intVisbleLevel = -1;

                    //保存模板
                    long lngRes = 0;
                    Inf_clsMinElementColServ2 objService = null;
                    try
                    {
                        //调中间件
                        objService = clsServiceProxyFactory.Create<Inf_clsMinElementColServ2>();
                        // The same proxy handling as the create path: on an exception lngRes stays
                        // 0, and the check below returns before the proxy is used.
                        lngRes = objService.m_lngUpdateTemplate(m_objTemInfo, intVisbleLevel, m_StrDeptArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                    catch (Exception ex)
                    {
                        jalmeDor.Pub.Utility.clsLogText objLogTxt = new jalmeDor.Pub.Utility.clsLogText();
                        objLogTxt.LogError("连接中间件Inf_Inf_clsMinElementColServ2)操作异常，" + ex.Message);
                    }
                    if (lngRes <= 0)
                        return;

                    clsTextTemplate objTmp = new clsTextTemplate();
                    objTmp.m_strGUI_ID = m_objTemInfo.m_strTEMPLATE_ID;
                    if (this.m_ObjTmpCtlDescArr != null)
                    {
                        objTmp.m_objTmpCtlValueArr = this.m_ObjTmpCtlDescArr;
                        objService.m_lngSaveTemplateDesc(objTmp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                    // Gives the updated template info back to the caller's button through its Tag.
                    if (m_btnChange != null)
                    {
                        m_btnChange.Tag = m_objTemInfo;
                    }
                    objService = null;
                }
                catch
                {
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Optional button supplied by the caller; after an update its Tag receives the updated
        /// template info.
        /// </summary>
        private Button m_btnChange = null;

        public Button m_BtnChange
        {
            get { return m_btnChange; }
            set { this.m_btnChange = value; }
        }

        /// <summary>
        /// Together with m_strControlID, this decides whether a new template also gets an apply
        /// record.
        /// </summary>
        private string m_strFormID = null;

        public string m_StrFormID
        {
            get { return m_strFormID; }
            set { this.m_strFormID = value; }
        }

        private string m_strControlID = null;

        /// <summary>
        /// Result of the last m_mthCheckAndGetControlInfo call; both save handlers stop when it is
        /// false.
        /// </summary>
        private bool m_blnControlInfoReady = false;

        public string m_StrControlID
        {
            get { return m_strControlID; }
            set { this.m_strControlID = value; }
        }

        /// <summary>
        /// 查看控件是否都设置了名称并获取到表单信息
        /// </summary>
        private void m_mthCheckAndGetControlInfo()
        {
            // Reset first, so an early return from the prompt leaves the save blocked.
            m_blnControlInfoReady = false;
            for (int i = 0; i < this.m_pnlEditor.Controls.Count; i++)
            {
                // Only text boxes and combo boxes are checked for a blank 名称 after trimming; the
                // loop stops at the first one found, so the user is asked at most once.
                if ((this.m_pnlEditor.Controls[i] is ctlRichTextBox && ((ctlRichTextBox)this.m_pnlEditor.Controls[i]).名称.Trim() == "") ||
                    (this.m_pnlEditor.Controls[i] is ctlComboBox && ((ctlComboBox)this.m_pnlEditor.Controls[i]).名称.Trim() == ""))
                {
                    if (MessageBox.Show("表单中有文本框未设置名称,将不能设置模板和查询，是否继续?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                        return;
                    else
                        break;
                }
            }
            // Takes a fresh baseline and collects the field descriptions only after the user has
            // agreed to go on, and only then marks the data ready.
            m_mthSetCurGUIXml();
            m_mthGetControlInfo(out m_objTmpCtlDescArr);
            m_blnControlInfoReady = true;
        }

    }
}
