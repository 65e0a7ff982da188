using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel.Design;

using jalmeDor;
using jalmeDor.Base.Gui;
using com.obsania.Utility;
using com.obsania.jalmeDor.ValueObject;
using jalmeDor.EmrEditor.Core;

using SourceGrid;




#region 变量定义

namespace jalmeDor.Pub.CustomForm.Gui
{
    public partial class frmUserDefinedEditor : frmMDI_Child_Base
    {
        #region Members

        private Button m_cmdToolbox;
        private Button m_cmdProperty;
        private Button m_cmdFormat;
        private GroupBox m_grbToolbox;
        private PropertyGrid m_ppgProperty;
        private GroupBox m_grbFormat;
        private System.Windows.Forms.Panel m_pnlFocus;
        private System.Windows.Forms.Button m_cmdFile;
        private System.Windows.Forms.GroupBox m_grbFile;
        private System.Windows.Forms.Button m_cmdOpen;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button m_cmdPreview;
        private System.Drawing.Printing.PrintDocument m_pdcPrintDocument;
        private System.Windows.Forms.Button m_cmdNew;
        private System.Windows.Forms.Button m_cmdSave;
        private System.Windows.Forms.Button m_cmdSubmit;
        private System.Windows.Forms.Button m_cmdExit;
        private System.Windows.Forms.Button m_cmdPrint;
        private System.Windows.Forms.Button m_cmdUprightLine;
        private System.Windows.Forms.Button m_cmdAcrossLine;
        private System.Windows.Forms.Button m_cmdLabel;
        private System.Windows.Forms.Button m_cmdDatePicker;
        private System.Windows.Forms.Button m_cmdCheckBox;
        private System.Windows.Forms.Button m_cmdRichTextBox_DS;
        private System.Windows.Forms.Button m_cmdLeftAlign;
        private System.Windows.Forms.Button m_cmdDownAlign;
        private System.Windows.Forms.Button m_cmdUpAlign;
        private System.Windows.Forms.Button m_cmdRightAlign;
        private MyPanel m_pnlContainer;
        private GroupBox m_grbEditorArea;
        public bool m_blnIsSave;      //控件控制变量
        private clsConfigXmlTool m_objConfigXmlTool;//后台工具类

        private const string c_strPromptForSave = "编辑区做过改动，是否保存？";
        private jalmeDor.Pub.CustomForm.Gui.clsGenerateControlFactory m_objControlFactory;
        private System.Windows.Forms.Button m_cmdEdit;
        private System.Windows.Forms.GroupBox m_grbEdit;
        private System.Windows.Forms.Button m_cmdBringBack;
        private System.Windows.Forms.Button m_cmdBringFront;
        private System.Windows.Forms.Button m_cmdSelectAll;
        private System.Windows.Forms.Button m_cmdPaste;
        private System.Windows.Forms.Button m_cmdCopy;
        private System.Windows.Forms.Button m_cmdCut;
        private System.Windows.Forms.Button m_cmdRedo;
        private System.Windows.Forms.Button m_cmdUndo;


        private int m_intStartX;
        private int m_intStartY;
        private int m_intEndX;
        private int m_intEndY;
        private bool m_blnMovingControl;
        private string m_strRecType;
        private ArrayList m_arlCtlObj;
        private ArrayList m_arlCurGUIXml;
        private Hashtable m_hasControlName;
        private System.Windows.Forms.TextBox m_txtHandleKeydown;
        private System.Windows.Forms.Button m_cmdComboBox;
        private System.Windows.Forms.TabPage m_tbpEditor;
        private ctlTabControls m_tabEditor;
        private System.Windows.Forms.Button m_cmdAddPage;
        private System.Windows.Forms.Button m_cmdDeletePage;
        private System.Windows.Forms.Button m_cmdElement;
        private System.Windows.Forms.Button m_cmdRichTextBox;
        private System.Windows.Forms.Button m_cmdPainter;
        private System.Windows.Forms.Button m_cmdRadioBox;
        private System.Windows.Forms.Button m_cmdGroupBox;
        private System.Windows.Forms.Button m_cmdSign;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button m_cmdListView;
        private System.Windows.Forms.ContextMenu m_ctmContext;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button m_cmdPictureBox;
        private System.Windows.Forms.Button btnRelevance;
        private System.Windows.Forms.ToolTip tipMessage;
        private System.Windows.Forms.Button m_cmdSourceGrid;        
        private ctlCustomScrollbar customScrollbar;
        private const string c_strFormBaseName = "frmCustomForm_";

        private System.Windows.Forms.Button btnChangePrint;
        private ctlPanelForGrid ctlPanelForGrid2;
        private ctlCustomButton m_btnPasteCells;
        private ctlCustomButton m_btnAddCopyColumns;
        private ctlCustomButton m_btnAddCopyRows;
        private ctlCustomButton m_btnCopy;
        private CheckBox m_cbkEnabledMid;
        private ctlCustomButton m_btnCal;
        private CheckBox m_cbkUnLockSize;
        private ctlCustomButton m_btnUnSpanCell;
        private ctlCustomButton m_btnSpanCell;
        private ctlCustomButton m_btnDelSelectColumn;
        private ctlCustomButton m_btnDelSelectRow;
        private ctlCustomButton m_btnAddColumn;
        private ctlCustomButton m_btnAddColumnAt;
        private ctlCustomButton m_btnAddRow;
        private ctlCustomButton m_btnAddRowAt;
        private ctlCustomButton m_btnApplyFont;
        private RadioButton m_rdbBottom;
        private RadioButton m_rdbMiddle;
        private RadioButton m_rdbTop;
        public Label lblFontSize;
        public Label lblFont;
        public ComboBox cboSelectFontSize;
        public ComboBox cboSelectFont;
        public ToolStrip toolStrip1;
        public ToolStripButton toolStripButtonBold;
        public ToolStripButton toolStripButtonItalic;
        public ToolStripButton toolStripButtonUnderline;      
        public ToolStripButton toolStripButtonSuperScript;
        public ToolStripButton toolStripButtonNormalScript;
        public ToolStripButton toolStripButtonSubScript;
        public ToolStripButton toolStripButtonLeft;
        public ToolStripButton toolStripButtonCenter;
        public ToolStripButton toolStripButtonRight;
        public ToolStripSplitButton toolStripSplitButtonForegroundColor;
        public ToolStripSplitButton toolStripSplitButtonBackgroundColor;
        private ctlCustomButton m_btnSetColumnWidth;
        private ctlCustomButton m_btnSetRowHeight;
        private TextBox m_txtColumnWidth;
        private TextBox m_txtRowHeight;
        public TextBox txtAddItem;
        public ComboBox cboItem;
        public Label lblmax;
        public Label lblmin;
        public TextBox txtmax;
        public TextBox txtmin;
        private Label label1;
        public ComboBox comboBox1;
        public ctlCustomButton btnClearItem;
        public ctlCustomButton btnAddItem;
        private Panel panel2;
        public CheckBox ckbOpenDelColumn;
        public CheckBox ckbOpenDelRow;
        public CheckBox ckbOpenAddColumn;
        public CheckBox ckbOpenInsertColumnAt;
        public CheckBox ckbOpenAddRow;
        public CheckBox ckbOpenInsertRowAt;
        private ctlCustomButton ctlCustomButton1;
        private Point pt;

        private Rectangle[] m_rtgMoves;

        private bool m_blnDirectPrint = false;

        private int m_intClicks = 0;
        private int m_intLastMouseX = 0;
        private int m_intLastMouseY = 0;
        private int m_GridMouseX = 0;
        private int m_GridMouseY = 0;
        private bool m_blnIsNeedTurnPage = false;
        private bool m_blnCanResize = false;
        private string GridName = string.Empty;
        private bool m_GridsNeedTurnPage = false;  //把一个Grid对象是不是需要翻页的状态还原
        private Rectangle m_rtgSelectArea;
        private string m_strCurFormName;
        private clsCareTaker m_objCareTaker;
        private int m_intIndex = 0;         
        private clsGUIPrintTool objPrint = new clsGUIPrintTool();

        public const int WM_SYSCOMMAND = 0x112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        public string[] FontSizeName = new string[] { "2", "3", "4", "5", "6", "7", "8", "9", "10", "12", "14", "16", "18", "20", "22", "24", "26", "28", "36", "48", "72", "初号", "小初", "一号", "小一", "二号", "小二", "三号", "小三", "四号", "小四", "五号", "小五", "六号", "小六", "七号", "八号" };
        public float[] FontSize = new float[] { 2f, 3f, 4f, 5f, 6f, 7f, 8f, 9f, 10f, 12f, 14f, 16f, 18f, 20f, 22f, 24f, 26f, 28f, 36f, 48f, 72f, 42f, 36f, 26f, 24f, 22f, 18f, 16f, 15f, 14f, 12f, 10.5f, 9f, 7.5f, 6.5f, 5.5f, 5f };
        public ColorDialog colorDialogForegroundColor;
        public Color foregroundColor = new Color();

        public ColorDialog colorDialogBackgroundColor;
        public Color backgroundColor = new Color();

        public ctlSourceGrid SelectGrid = null;

        private bool m_blnIsNew = true;  //是否新建一个表单

        private bool m_blnUndoRedo = false;    //判断是否处于撤消，重做状态
        private bool m_blnAddControl = false; // 窗体中添加控件
        private bool m_blnLefter = false;
        private bool m_blnToper = false;

        //复制和粘贴后选中区域保全画出边框的宽度
        private int m_intDrawBorderWidth = 4;   
        
        private string m_strClipboard = "";
        private bool m_blnIsPasteEnd = true;
        private int customScrollbarX = 0;

        private bool changePrint = false;

        private int PanelWidth; //存放面板宽度的变量      
        #endregion

        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImportAttribute("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        [DllImportAttribute("user32.dll")]
        public static extern int GetScrollPos(int hwnd, int nBar);

        private int PageIndex = 1;

        //构造函数
        public frmUserDefinedEditor()
        {
            InitializeComponent();

            m_arlCurGUIXml = new ArrayList();
            m_hasControlName = new Hashtable();
        }

        // 释放资源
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

    }
}
#endregion
