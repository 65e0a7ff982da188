/*
 * Partial class of an MDI child form for designing temperature-chart sheets. It declares the
 * designer's controls, such as grids, panels, thirty time text boxes, font and alignment tools and
 * colour dialogs, along with the form's working state: column coordinates, big-cell configuration,
 * main-table ID lists and all-day data. Both constructors first call InitializeComponent to build
 * those controls. The parameterless one then attaches the form to the globally stored MDI parent.
 * The other maximizes the window instead and leaves MdiParent unset. Dispose releases the
 * components container, if one exists, before handing off to the base form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using jalmeDor.Pub.TempCharTool.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;
using System.Threading;
using jalmeDor.Base.Gui;
using SourceGrid;
namespace jalmeDor.Pub.TempCharTool.Gui
{	
    /// <summary>
    /// 窗体设计器类。
    /// </summary>
    public partial class frmDesignForm : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        public ctlCustomPanel pnlGrid;
        public ConfigGrid BaseDateGrid;
        private ctlCustomButton btnSaveData;
        private ctlCustomPanel pnlIconSelect;
        /// <summary>
        /// The first ten time text boxes, txtTime10 down to txtTime1. With txtTime11–txtTime30
        /// further down, they make thirty boxes in all, declared out of numeric order, so their
        /// order in code does not reflect their numbering.
        /// </summary>
        public System.Windows.Forms.TextBox txtTime10;
        public System.Windows.Forms.TextBox txtTime9;
        public System.Windows.Forms.TextBox txtTime8;
        public System.Windows.Forms.TextBox txtTime7;
        public System.Windows.Forms.TextBox txtTime6;
        public System.Windows.Forms.TextBox txtTime5;
        public System.Windows.Forms.TextBox txtTime4;
        public System.Windows.Forms.TextBox txtTime3;
        public System.Windows.Forms.TextBox txtTime2;
        public System.Windows.Forms.TextBox txtTime1;
        private System.Windows.Forms.ComboBox cboTimeNum;
        private System.Windows.Forms.Label lblPos;
        private ctlCustomButton btnSetDateConfig;
        private ctlCustomButton btnSetTimeConfig;
        private ctlCustomButton button1;
        private ctlCustomPanel pnlTime;
        private ctlCustomPanel pnlBigCell;
        private ctlCustomPanel ctlRecordPanel;
        public System.Windows.Forms.Label lblRowNum;
        public System.Windows.Forms.Label lblColNum;
        public System.Windows.Forms.Label lblcolumns;
        public System.Windows.Forms.Label lblrows;
        public System.Windows.Forms.TextBox txtRowNum;
        public System.Windows.Forms.TextBox txtColNum;
        private System.Windows.Forms.Label lblBColumnsCount;
        private System.Windows.Forms.Label lblBRowsCount;
        private ctlCustomButton btnBigCell;
        public System.Windows.Forms.TextBox txtBcolumns;
        public System.Windows.Forms.TextBox txtBrows;
        private System.Windows.Forms.Label lblBcolumns;
        private System.Windows.Forms.Label lblBRows;
        /// <summary>
        /// Both styling controls are custom library types from the base control namespace, not
        /// standard WinForms controls.
        /// </summary>
        private ctlChangeEffectButton btnChangeEffectButton;
        private ctlCustomDateTimePick ctlDateTimePicker;
        private ConfigGrid StyleGrid;
        private ctlImageButton m_btnSaveForm;
        private ctlImageButton m_btnDetailConfig;
        private ctlImageButton m_btnRePaint;
        private ctlImageButton m_btnAdd;
        private ctlImageButton m_btnDel;
        private ctlImageButton m_btnBorderColor;
        private ctlImageButton m_btnCellCanEdit;
        private ctlImageButton m_btnSpanCell;
        private ctlImageButton m_btnOpenForm;
        private ctlCustomPanel ctlSettingPanel;
        public System.Windows.Forms.Label lblFontSize;
        public System.Windows.Forms.Label lblFont;
        public System.Windows.Forms.ComboBox cboSelectFontSize;
        public System.Windows.Forms.ComboBox cboSelectFont;
        /// <summary>
        /// Three radio buttons for top, middle and bottom. Being RadioButtons, at most one of them
        /// in the same container can be checked at a time.
        /// </summary>
        private System.Windows.Forms.RadioButton m_rdbBottom;
        private System.Windows.Forms.RadioButton m_rdbMiddle;
        private System.Windows.Forms.RadioButton m_rdbTop;
        public System.Windows.Forms.ToolStrip toolStrip1;
        public System.Windows.Forms.ToolStripButton toolStripButtonBold;
        public System.Windows.Forms.ToolStripButton toolStripButtonItalic;
        public System.Windows.Forms.ToolStripButton toolStripButtonUnderline;
        public System.Windows.Forms.ToolStripButton toolStripButtonSuperScript;
        public System.Windows.Forms.ToolStripButton toolStripButtonNormalScript;
        public System.Windows.Forms.ToolStripButton toolStripButtonSubScript;
        public System.Windows.Forms.ToolStripButton toolStripButtonLeft;
        public System.Windows.Forms.ToolStripButton toolStripButtonCenter;
        public System.Windows.Forms.ToolStripButton toolStripButtonRight;
        public System.Windows.Forms.ToolStripSplitButton toolStripSplitButtonForegroundColor;
        public System.Windows.Forms.ToolStripSplitButton toolStripSplitButtonBackgroundColor;
        private ctlCustomButton ctlCustomButton2;
        /// <summary>
        /// Time boxes 11 through 30, declared in mixed order. Together with txtTime1–10 they give
        /// thirty time text boxes.
        /// </summary>
        public System.Windows.Forms.TextBox txtTime30;
        public System.Windows.Forms.TextBox txtTime29;
        public System.Windows.Forms.TextBox txtTime28;
        public System.Windows.Forms.TextBox txtTime27;
        public System.Windows.Forms.TextBox txtTime21;
        public System.Windows.Forms.TextBox txtTime26;
        public System.Windows.Forms.TextBox txtTime22;
        public System.Windows.Forms.TextBox txtTime25;
        public System.Windows.Forms.TextBox txtTime23;
        public System.Windows.Forms.TextBox txtTime24;
        public System.Windows.Forms.TextBox txtTime20;
        public System.Windows.Forms.TextBox txtTime19;
        public System.Windows.Forms.TextBox txtTime18;
        public System.Windows.Forms.TextBox txtTime17;
        public System.Windows.Forms.TextBox txtTime11;
        public System.Windows.Forms.TextBox txtTime16;
        public System.Windows.Forms.TextBox txtTime12;
        public System.Windows.Forms.TextBox txtTime15;
        public System.Windows.Forms.TextBox txtTime13;
        public System.Windows.Forms.TextBox txtTime14;
        public ctlTabControls ctlTabControls1;
        private MyPanel tabPage1;
        public TestGrid BaseTestGrid;
        private ctlCustomButton btnAddPage;
        private ctlCustomButton btnDelPage;
        private ctlCustomButton btnClearDateBinding;
        private ctlImageButton btnIn;
        private System.Windows.Forms.CheckBox ckb12;
        private System.Windows.Forms.CheckBox ckbAddThingsFuction;
        private System.Windows.Forms.CheckBox ckbFastDown;
        private System.Windows.Forms.CheckBox ckblandscapeThings;
        private ctlImageButton btnLampConfig;
        private System.Windows.Forms.Timer timer;

        /// <summary>
        /// 当前选中的控件
        /// </summary>
        public string selectctl;
        /// <summary>
        /// Each ColorDialog is paired with a Color field holding the chosen foreground or
        /// background colour. Both Color fields start as the default empty Color until assigned.
        /// </summary>
        public ColorDialog colorDialogForegroundColor;
        public Color foregroundColor;
        public ColorDialog colorDialogBackgroundColor;
        public Color backgroundColor;

        /// <summary>
        /// 移动窗体
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        private static extern bool ReleaseCapture();
        /// <summary>
        /// Plain user32 SendMessage signature with int wParam and lParam, returning the window
        /// procedure's int result. The pairing with ReleaseCapture is a common way to start a
        /// window drag from a mouse-down.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr handle, int m, int p, int h);

        /// <summary>
        /// 判断是否默认温度单showing
        /// </summary>
        public  bool IsDefaultTempChat=false;
        /// <summary>
        /// Remains null unless InitializeComponent assigns it, which is why Dispose null-checks it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 一天切割的时间数
        /// </summary>
        private int timecount = 0;
        /// <summary>
        /// Starts true; nothing in this part changes it.
        /// </summary>
        private bool needtoChangeIndexFont = true;
        /// <summary>
        /// 文本框的有关时间列表
        /// </summary>
        public List<Control> lstTxtTime = new List<Control>();

        /// <summary>
        /// GRID列对应的坐标
        /// </summary>
        public List<clsTempCharData.ScaleX> scaleX = new List<clsTempCharData.ScaleX>();
        /// <summary>
        /// 大单元格配置
        /// </summary>
        private List<clsTempCharData.OneBCell> bigCellConfig = new List<clsTempCharData.OneBCell>();
        /// <summary>
        /// 每个大单元格的数据
        /// </summary>
        private List<clsTempCharData.ScaleYS> scaleYsall = new List<clsTempCharData.ScaleYS>();
               /// <summary>
               /// These seven size and position trackers all start at zero and are plain ints with
               /// no validation.
               /// </summary>
               private  int MainChangeWidth = 0;//切换宽度记录
        private int MainChangeHeight = 0;//切换高度记录
        private int pnlGridWidth = 0;//gridPanle宽度记录
        private int pnlGridHeight = 0;//gridPanle高度记录
        private int changeWidth = 0;//改变宽度记录
        private int changeHeight = 0;//高度记录
        private int changeEffectButton1Left = 0;//宽度位置记录

        /// <summary>
        /// 所有的特殊配置信息实例
        /// </summary>
        private clsTempCharData.SpecialInfo InfoGrid = new clsTempCharData.SpecialInfo();
        /// <summary>
        /// Two separate ID lists: FormMainID for the default sheet's main-table rows, _FormMainID
        /// for pages added afterwards. They are kept apart so added pages can be told from the
        /// default ones.
        /// </summary>
        private List<string> FormMainID = new List<string>();//默认单子主表的ID
        private List<string> _FormMainID = new List<string>();//后续添加页数对应的主表ID
        private List<string> BConfigID = new List<string>();//大单元格记录对应的单子ID
        /// <summary>
        /// Public and created empty, so other classes can read or replace the full data set.
        /// </summary>
        public List<clsTempCharData.OneDayData> AllDayData = new List<clsTempCharData.OneDayData>();//所有的数据
        /// <summary>
        /// Starts true, so the form begins in new-sheet state.
        /// </summary>
        private bool IsNew = true;

        /// <summary>
        /// FontSizeName and FontSize are parallel arrays with 37 entries each, where index i of one
        /// matches index i of the other. The first 21 names are numeric and map to the same point
        /// size. The rest are traditional Chinese named sizes; for example "初号" at index 21 gives
        /// 42f, "小四" at index 30 gives 12f and "五号" at index 31 gives 10.5f. Some sizes repeat: 36
        /// is at index 18 and again at 22 for "小初". A search by size that starts from the front
        /// therefore finds the numeric entry first.
        /// </summary>
        public string[] FontSizeName = new string[] {"2","3","4","5","6","7","8","9","10","12","14","16","18","20","22",
        "24","26","28","36","48","72","初号","小初","一号","小一","二号","小二","三号","小三",
        "四号","小四","五号","小五","六号","小六","七号","八号"};
        public float[] FontSize = new float[]{
         2f,3f,4f,5f, 6f, 7f, 8f, 9f,10f, 12f,  14f,  16f,  18f,  20f, 22f, 24f,  26f,  28f,  36f, 48f, 72f,
            42f, 36f, 26f, 24f,  22f, 18f, 16f,  15f,  14f, 12f, 10.5f,  9f, 7.5f,  6.5f,  5.5f, 5f    
        };
        /// <summary>
        /// Starts false, so the form begins without import mode set.
        /// </summary>
        private bool isImport = false;
        /// <summary>
        /// 构造方法
        /// </summary>
        public frmDesignForm()
        {
            // This must run before any property or control is touched, because it creates the
            // declared controls.
            InitializeComponent();
            // Takes the parent from a global holder, so that holder must already be set when this
            // constructor runs.
            this.MdiParent = clsGlobalValueTool.s_frmMDIParent;
        }
        /// <summary>
        /// 构造方法
        /// </summary>
        public frmDesignForm(bool isTsest)
        {
            // This overload runs the same control setup but shows the form maximized and does not
            // assign an MDI parent. Its boolean argument does not affect the body.
            InitializeComponent();
            this.WindowState = FormWindowState.Maximized;        
        }
       


        #region 释放对象
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为true；否则为false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true, meaning an explicit
            // Dispose call, and only if the container was created.
            if (disposing && (components != null))
                components.Dispose();

            // The base form's Dispose is called whether or not components existed, so the base
            // class always gets to clean up its own resources.
            base.Dispose(disposing);
        }
        #endregion
    }
}
