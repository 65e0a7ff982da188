/*
 * Hosts two AxVBox image viewers stacked vertically, an upper axViewBox and a lower
 * axViewBoxCompare, beside a tool panel, and loads a DICOM dictionary into both when the control
 * is created. Both boxes share the same mouse, wheel, key and double-click handlers. The field
 * bolIsAxView, set by each box's Enter event, picks which box receives shape, text, paging and
 * single-view operations, while wheel zoom, wheel paging, panning and window/level drags are
 * applied to both boxes. m_currentInfo carries the active cell, the active shape, the last mouse
 * point and the shape type and operator chosen by toolbar clicks from MouseDown through MouseMove
 * to MouseUp, which resets the tool. Images enter through m_intAddDicomImage, which feeds only the
 * upper box, or through the open command, which feeds the focused box; printing, layout and
 * playback are handed to separate forms.
 */
using System;
using System.Text.RegularExpressions;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using AxVBoxLib;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pacs.Control.Dicom_Ex.Gui;
using jalmeDor.Base.Global.Info;
namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    /// <summary>
    /// 增强版Dicom显示控件
    /// </summary>
    public class ctlViewBoxCompare : UserControl
    {
        //定义自定义事件
        public EventHandler<SendReportEventArgsCompare> SendReportEvent;
        /// <summary>
        /// Public delegate fields a host can assign; the handlers in this control do not invoke
        /// them.
        /// </summary>
        public EventHandler<CommentEventArgsCompare> CommentEvent;
        public EventHandler<MouseEventArgs> DoubleClickEvent;
        /// <summary>
        /// Filled by InitViewBox from the assembly folder, and passed again to mthLoadDic by both
        /// m_intAddDicomImage overloads, so the control must be created before images are added. A
        /// path picked in mthLoadDic's file dialog changes only that method's parameter, so this
        /// field keeps the default path.
        /// </summary>
        private string dict_file_name;
        #region 公有成员

        /// <summary>
        /// 最大单元数
        /// </summary>
        public const int MAXCELLCOUNT = 25;

        /// <summary>
        /// 当前位置内容
        /// </summary>
        private VbCurrentInfo m_currentInfo;

        /// <summary>
        /// 图像数据
        /// </summary>
        private List<object> m_lstDicomData;

        /// <summary>
        /// m_cmdPrint_Click and the print form's drag-drop handler read PatientName from this
        /// object, so it must be assigned through PatientInfo before printing.
        /// </summary>
        private clsPatientInfo m_patientInfo;
        /// <summary>
        /// Read by m_mthSetDefaultSetting and passed to SetDefaultLayout, where "DX", "CT" and "MR"
        /// are the recognised values and any other value gets the single-cell layout.
        /// </summary>
        private string m_filmType;

        private uint _active_cell_index;
        /// <summary>
        /// Pointer position from the previous MouseMove. The window/level drag uses the difference
        /// from this point, and it is rewritten at the end of every move, whatever button is held.
        /// </summary>
        private int _pre_x;
        private int _pre_y;
        /// <summary>
        /// Address returned by ExportVisualImagesStreamAddress when printing; a value of 0 means
        /// the print form is not opened.
        /// </summary>
        private ulong _select_image_stream;
        /// <summary>
        /// Set while Alt (key code 18) or Ctrl (key code 17) is held, and cleared on key up. The
        /// wheel handler reads them through IsAlt and IsCtrl to choose between paging and finer
        /// zoom steps.
        /// </summary>
        private bool m_blnAlt;
        private bool m_blnCtrl;
        /// <summary>
        /// Assigned at the end of InitViewBox from m_GetDefaultFont. SetDefaultLayout reads its
        /// Height, Name and Size, so that method needs the control to have been created first.
        /// </summary>
        internal Font DefaultFont;
        /// <summary>
        /// SetDefaultLayout writes the grid size here, and the double-click restore rebuilds the
        /// layout string from these fields with the column first, e.g. CT gives "STANDARD\\2,2".
        /// </summary>
        internal uint m_intRow;
        internal uint m_intCol;

        /// <summary>
        /// 显示系统活动点汇总 默认是显示
        /// </summary>
        private bool m_isDisplayMarkObject = true;


        /// <summary>
        /// 显示Dicom信息条件 默认是显示
        /// </summary>
        private bool m_isDisplayDicomInfo = true;


        /// <summary>
        /// 缩放值
        /// </summary>
        private float m_fltScale = 0;

        /// <summary>
        /// 伪彩值
        /// </summary>
        public float[] m_arrBogusColor = new float[MAXCELLCOUNT];

        /// <summary>
        /// 自适应行数
        /// </summary>
        public bool blnSyn = false;


        /// <summary>
        /// 是否全选标志
        /// </summary>
        private bool m_blnIsSelectAll = false;


        /// <summary>
        /// 单击左键拖动鼠标控制窗宽窗位和大小
        /// </summary>
        public bool blnSizing;


        /// <summary>
        /// 单击左键拖动形状控制对象坐标
        /// </summary>
        public bool blnMoving;


        /// <summary>
        /// 放大镜状态
        /// </summary>
        public bool blnMagnifier;


        /// <summary>
        /// 图像是否在第一张
        /// </summary>
        private bool m_blnFirst = false;


        /// <summary>
        /// 图像是否在最后一张
        /// </summary>
        private bool m_blnLast = false;


        /// <summary>
        /// 用来记录总的缩放比例
        /// </summary>
        private float m_fltTotalScaleRate = 0;


        /// <summary>
        /// 缩放比例
        /// </summary>
        private float m_fltDefaultScaleRate = 0;
        internal System.Threading.Thread player;

        /// <summary>
        /// 鼠标按键对象
        /// </summary>
        private clsVbOperator leftButtonHandler = null;
        /// <summary>
        /// All four mouse handlers stay null until a caller assigns them through LeftButton,
        /// RightButton, MiddleButton or Wheel.
        /// </summary>
        private clsVbOperator rightButtonHandler = null;
        private clsVbOperator middleButtonHandler = null;
        private clsVbOperator wheelHandler = null;


        /// <summary>
        /// 双击时间
        /// </summary>
        private System.DateTime lastClickTime = System.DateTime.Now;
        internal int m_intMagnifierX = 100; // 放大镜宽度
        internal int m_intMagnifierY = 100; // 放大镜高度
        internal int m_intMagnifierRatio = 2; // 放大镜放大倍数
        internal ctlVbLabel m_ctlCurrentCmd = null; // 保存当前命令对象
        /// <summary>
        /// 窗宽窗位数据
        /// </summary>
        private System.Data.DataTable m_WinWidthData;

        /// <summary>
        /// 整个图像序列统一调节后的窗宽窗位设置
        /// </summary>
        private float m_windowAllWidth = 0.0F;
        /// <summary>
        /// SetWindowAll copies the upper box's active-cell window width and center into these
        /// fields and sets m_isWindowsAll.
        /// </summary>
        private float m_windowAllCenter = 0.0F;
        private bool m_isWindowsAll = false;


        /// <summary>
        /// 整个图像序列统一调节窗宽窗位时，记录哪些图像的窗宽窗位已在统一调节中设置
        /// </summary>
        private List<bool> m_lstSetWindows = new List<bool>();


        /// <summary>
        /// 菜单区离右侧的宽度
        /// </summary>
        private int splitRightWidth = 90;


        // 协助打印的对象
        public frmPrint frmPrintForm = null;

        // 图像单元的窗宽窗位集合
        private Dictionary<int, CellWindow> cells = new Dictionary<int, CellWindow>();

        /// <summary>
        /// 是否处于单张显示状态
        /// </summary>
        internal bool m_blnSingleView = false;

        /// <summary>
        /// 单张显示前的偏移张数
        /// </summary>
        private int m_intStack = -1;

        /// <summary>
        /// 图像与dicom信息的集合
        /// </summary>
        internal Dictionary<int, clsDicomImage> m_lstImage = new Dictionary<int, clsDicomImage>();

        /// <summary>
        /// 播放帧率
        /// </summary>
        internal float FPS = 1f;
        #endregion

        /// <summary>
        /// Only builds the child controls here. Box initialisation and toolbar event wiring wait
        /// until OnCreateControl, once the control is being created.
        /// </summary>
        public ctlViewBoxCompare()
        {
            InitializeComponent();
            SetDefaultMouseHandler();
        }

        /// <summary>
        /// RegisterEvent runs before InitViewBox. It wires the tool panel labels to the handlers
        /// that set m_currentInfo's shape type and operator, and InitViewBox then prepares both
        /// boxes.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            RegisterEvent();
            InitViewBox();
        }
        /// <summary>
        /// Loads the dictionary into the upper box, then into the compare box. For each box a
        /// return of 0 counts as failure and gives the user one file dialog to choose another file.
        /// If that file also returns 0, a message is shown and the method returns, so the compare
        /// box is then left unloaded. If the dialog is cancelled, loading simply goes on to the
        /// next step. Any exception is logged together with the path and stack trace, and a message
        /// is shown.
        /// </summary>
        private void mthLoadDic(string dict_file_name)
        {
            try
            {
                if (axViewBox.LoadDcmDict(dict_file_name) == 0)
                {
                    System.Windows.Forms.OpenFileDialog f = new System.Windows.Forms.OpenFileDialog();

                    // The label mentions .dic, but the pattern is *.*, so every file is listed.
                    f.Filter = "dic files (*.dic)|*.*";
                    f.DefaultExt = ".dic";
                    f.Title = "请选择有效的数据字典文件...";

                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        dict_file_name = f.FileName;
                        if (axViewBox.LoadDcmDict(dict_file_name) == 0)
                        {
                            MessageBox.Show("数据字典加载失败!");
                            return;
                        }

                    }
                }
                // The compare box is loaded from the same local path, which is the file chosen in
                // the first dialog when that dialog succeeded.
                if (axViewBoxCompare.LoadDcmDict(dict_file_name) == 0)
                {
                    System.Windows.Forms.OpenFileDialog f = new System.Windows.Forms.OpenFileDialog();

                    f.Filter = "dic files (*.dic)|*.*";
                    f.DefaultExt = ".dic";
                    f.Title = "请选择有效的数据字典文件...";

                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        dict_file_name = f.FileName;
                        if (axViewBoxCompare.LoadDcmDict(dict_file_name) == 0)
                        {
                            MessageBox.Show("数据字典加载失败!");
                            return;
                        }
                    }
                }
            }
            catch (Exception es)
            {
                // The log records the path that was attempted and the full stack trace before the
                // user is told to restart.
                Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
                objLog.LogError("初始化vbox加载字典出错，字典路径为:" + dict_file_name);
                objLog.LogError(es.Message + es.StackTrace);
                MessageBox.Show("初始化图像处理控件时出错，加载Dicom字典失败。请关闭系统重新进入之后再次尝试或者联系技术人员协助解决。");
            }
        }
        /// <summary>
        /// 初始化图像显示控件
        /// </summary>
        private void InitViewBox()
        {
            //初始化控件的设置
            axViewBox.InitControl("");
            // Both boxes are initialised with an empty argument before the dictionary is loaded,
            // and the dictionary loads only after both InitControl calls.
            axViewBoxCompare.InitControl("");
            //------从显示工作站的安装位置调用字典            
            string app = System.Reflection.Assembly.GetExecutingAssembly().Location;
            // The dictionary is looked up in a "3rd" subfolder next to the executing assembly, not
            // next to the process's startup path.
            string apppath = System.IO.Path.GetDirectoryName(app);

            dict_file_name = apppath + @"\3rd\dicom.dic";

            if (string.IsNullOrEmpty(dict_file_name))
            {
                MessageBox.Show(dict_file_name + "目录下找不到Dicom字典,加载Dicom字典失败。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {

                // mthLoadDic handles its own failures and never throws out, so the layout and font
                // setup below still runs after a failed load.
                mthLoadDic(dict_file_name);//加载dicom字典


                // 初始化布局
                axViewBox.Arrange2("STANDARD\\1,1");
                // Each box starts with a single cell fitted to its area. SetDefaultLayout or the
                // layout form changes this later.
                axViewBox.CellsAutoFit();
                axViewBoxCompare.Arrange2("STANDARD\\1,1");
                axViewBoxCompare.CellsAutoFit();
                //初始化文本字体
                DefaultFont = m_GetDefaultFont();
            }
        }

        /// <summary>
        /// 是否显示标注对象
        /// </summary>
        public bool IsDisplayMarkObject
        {
            get
            {
                return m_isDisplayMarkObject;
            }
            set
            {
                m_isDisplayMarkObject = value;
            }
        }

        /// <summary>
        /// 是否显示Dicom信息
        /// </summary>
        public bool IsDisplayDicomInfo
        {
            get
            {
                return m_isDisplayDicomInfo;
            }
            set
            {
                m_isDisplayDicomInfo = value;
            }
        }

        /// <summary>
        /// 全选标志
        /// </summary>
        public bool IsSelectAll
        {
            get
            {
                return m_blnIsSelectAll;
            }
            set
            {
                m_blnIsSelectAll = value;
            }
        }

        /// <summary>
        /// 窗宽窗位数据
        /// </summary>
        public System.Data.DataTable WinWidthData
        {
            // Window width/level table that m_cmdPlay_Click hands to the playback settings form.
            // This control does not read it otherwise.
            get { return m_WinWidthData; }
            set { m_WinWidthData = value; }
        }

        /// <summary>
        /// 图像数据
        /// </summary>
        public List<object> DicomData
        {
            // The list m_intAddDicomImage appends raw image objects to. Replacing it through the
            // setter does not change the images already loaded in the box.
            get { return m_lstDicomData; }
            set { m_lstDicomData = value; }
        }
        /// <summary>
        /// Defaults to true, so the upper box receives focused-box operations until the compare box
        /// raises Enter.
        /// </summary>
        internal bool bolIsAxView = true;//标记 控制哪个控件执行操作 true为上面的axViewBox false为下面的axViewBoxCompare
        /// <summary>
        /// 控件位置内容
        /// </summary>
        public VbCurrentInfo Current
        {
            get { return m_currentInfo; }
            set { m_currentInfo = value; }
        }

        /// <summary>
        /// 图像显示对象
        /// </summary>
        public AxVBoxLib.AxVBox ViewBox
        {
            // Exposes only the upper box. Every member that works through ViewBox, such as the
            // add, layout and default-setting methods, leaves the compare box untouched.
            get
            {
                return axViewBox;
            }
        }

        public clsPatientInfo PatientInfo
        {
            get
            {
                return m_patientInfo;
            }
            set
            {
                m_patientInfo = value;
            }
        }
        public string FilmType
        {
            get
            {
                return m_filmType;
            }
            set
            {
                m_filmType = value;
            }
        }
        /// <summary>
        /// Only records a zoom value, written by the wheel handler and m_mthSetDefaultSetting;
        /// setting it does not rescale any cell.
        /// </summary>
        public float ScaleRate
        {
            get
            {
                return m_fltScale;
            }
            set
            {
                m_fltScale = value;
            }
        }
        public bool IsAlt
        {
            get
            {
                return m_blnAlt;
            }
            set
            {
                m_blnAlt = value;
            }
        }

        public bool IsCtrl
        {
            get
            {
                return m_blnCtrl;
            }
            set
            {
                m_blnCtrl = value;
            }
        }


        /// <summary>
        /// 获取默认的文字显示字体
        /// </summary>
        /// <returns>默认的文字显示字体</returns>
        public Font m_GetDefaultFont()
        {
            // Settings come from LoginFile.xml in the application startup folder. The defaults
            // assigned below are overwritten by the reads that follow.
            string appPath = System.Windows.Forms.Application.StartupPath + "\\LoginFile.xml";
            string strFontName = "宋体";
            string fontSize = "10";
            Font font;
            try
            {
                //读取影像浏览左上角字体设置
                strFontName = m_strReadXML("PACS", "DicomFont", "Font", appPath);
                fontSize = m_strReadXML("PACS", "DicomFont", "Size", appPath);
                font = new Font(strFontName, (float)Convert.ToDouble(fontSize));
            }
            catch
            {
                font = new Font("宋体", 10.0F);
            }
            return font;
        }

        #region 添加Dicom图像

        /// <summary>
        /// 添加Dicom图像
        /// </summary>
        /// <param name="p_objImage">图像Byte[]</param>
        /// <returns>添加前的图像数</returns>
        public int m_intAddDicomImage(object p_objImage)
        {
            // The dictionary is reloaded on every add, using the path built at creation.
            mthLoadDic(dict_file_name);//加载dicom字典
            // The count is read before the add, so the return value is the index of the new image.
            // With 3 images already loaded, the new image gets index 3 and 3 is returned.
            int intImageIndex = (int)ViewBox.GetImageCount();
            if (m_lstDicomData == null)
            {
                m_lstDicomData = new List<object>();
            }
            m_lstDicomData.Add(p_objImage);
            // The image goes to the upper box only, and the same object is kept in m_lstDicomData.
            ViewBox.AddImageFromStream(p_objImage);
            ViewBox.CellsAutoFit();
            ViewBox.ApplyHqiService(0);
            return intImageIndex;
        }

        /// <summary>
        /// Writes the patient's display fields into one image of the upper box. Age is written only
        /// when it is not null, so a missing age leaves the image's own value in place.
        /// </summary>
        public void m_mthSetChineseInfo(int p_intImageIndex, clsPatientInfo p_objPatientInfo)
        {
            ViewBox.SetChineseInstituteName(p_intImageIndex, p_objPatientInfo.HjalririaName);
            ViewBox.SetPatientChineseName(p_intImageIndex, p_objPatientInfo.PatientName);
            ViewBox.SetPatientChineseSex(p_intImageIndex, p_objPatientInfo.Sex);
            if (p_objPatientInfo.Age != null)
            {
                ViewBox.SetPatientAge(p_intImageIndex, p_objPatientInfo.Age);
            }
            this.ViewBox.Refresh();
        }

        /// <summary>
        /// Same as m_mthSetChineseInfo, but writes to an image of the compare box.
        /// </summary>
        public void m_mthSetChineseInfoCom(int p_intImageIndex, clsPatientInfo p_objPatientInfo)
        {
            axViewBoxCompare.SetChineseInstituteName(p_intImageIndex, p_objPatientInfo.HjalririaName);
            axViewBoxCompare.SetPatientChineseName(p_intImageIndex, p_objPatientInfo.PatientName);
            axViewBoxCompare.SetPatientChineseSex(p_intImageIndex, p_objPatientInfo.Sex);
            if (p_objPatientInfo.Age != null)
            {
                axViewBoxCompare.SetPatientAge(p_intImageIndex, p_objPatientInfo.Age);
            }
            this.axViewBoxCompare.Refresh();
        }

        /// <summary>
        /// 添加Dicom图像
        /// </summary>
        /// <param name="p_lstImage">图像Byte[]集合</param>
        /// <returns>添加前的图像数</returns>
        public int m_intAddDicomImage(List<object> p_lstImage)
        {
            mthLoadDic(dict_file_name);//加载dicom字典
            // Returns the index of the first added image. With 3 images loaded and 4 added, it
            // returns 3, and the new images take indexes 3 to 6 in list order.
            int intImageIndex = (int)ViewBox.GetImageCount();
            if (m_lstDicomData == null)
            {
                m_lstDicomData = new List<object>();
            }
            m_lstDicomData.AddRange(p_lstImage);
            foreach (object objImage in p_lstImage)
            {
                ViewBox.AddImageFromStream(objImage);
            }
            ViewBox.CellsAutoFit();
            ViewBox.ApplyHqiService(0);
            return intImageIndex;
        }
        #endregion

        #region 读取XML文件内容
        /// <summary>
        /// 读取XML文件内容
        /// </summary>
        /// <param name="parentnode">父节点名称</param>
        /// <param name="childnode">组名</param>
        /// <param name="key">关键字</param>
        /// <param name="XMLFile">配置信息文件路径</param>
        /// <returns>键值</returns>
        public string m_strReadXML(string parentnode, string childnode, string key, string XMLFile)
        {
            // Returns "" when the file is missing or when any node, attribute or parse step fails,
            // because the catch turns every exception into an empty result.
            string result = "";
            try
            {
                if (File.Exists(XMLFile))
                {
                    XmlDocument xmldoc = new XmlDocument();
                    // With the resolver set to null, the loaded document does not fetch external
                    // resources.
                    xmldoc.XmlResolver = null;
                    xmldoc.Load(XMLFile);
                    // Takes the first element named parentnode anywhere in the document. If there
                    // is none, indexing the result throws, and the catch returns "".
                    XmlNode root = xmldoc.DocumentElement.SelectNodes("//" + parentnode)[0];
                    // The XPath starts with //, so the search for childnode with the matching key
                    // attribute runs over the whole document, not only under root. A key
                    // containing a single quote makes the expression invalid and yields "".
                    XmlNode Root = root.SelectSingleNode("//" + childnode + "[@key='" + key + "']");
                    if (root != null)
                    {
                        result = Root.Attributes["value"].Value.ToString().Trim();
                    }
                }
            }
            catch
            {
                result = "";
            }
            return result;
        }
        #endregion


        #region 鼠标事件处理

        // 鼠标滚轮事件

        private void axViewBox_MouseWheelEvent(object sender, _DVBoxEvents_MouseWheelEvent e)
        {
            // 非影像堆栈，处理图像翻页
            if (!chbStack.Checked)
            {
                // 鼠标滚轮调节图像缩放
                if ((e.nFlags & 8) == 8)
                {
                    // 当前图像放大比例
                    float sngZoom = 0;
                    // Zoom branch taken when bit value 8 is set in the event flags. Only the first
                    // sngZoom value from the upper box's active cell is used; row and column are
                    // discarded.
                    int intRow = 0;
                    int intCol = 0;
                    axViewBox.GetCellGt(m_currentInfo.m_activeCellIndex, ref sngZoom, ref intRow, ref intCol);
                    float zoom = 0.1F;  //默认比例
                    // The 0.1 default is always overwritten: the step is 0.001 with Ctrl held and
                    // 0.01 without.
                    if (IsCtrl)
                    {
                        zoom = 0.001F;
                    }
                    else
                    {
                        zoom = 0.01F;
                    }

                    // A forward wheel (positive delta) shrinks the zoom only while it is above
                    // 0.15; every other case grows it. At zoom 1.0 without Ctrl, a +120 delta
                    // gives 0.99. At 0.15 the same delta gives 0.16, so the zoom cannot fall much
                    // below 0.15.
                    if (e.zDelta > 0 && sngZoom > 0.15)
                    {
                        sngZoom = sngZoom - zoom;
                    }
                    else
                    {
                        sngZoom = sngZoom + zoom;
                    }
                    // The value computed from the upper box is applied to the same cell index in
                    // both boxes, so the compare box takes the upper box's zoom.
                    axViewBox.Manify((uint)m_currentInfo.m_activeCellIndex, sngZoom);
                    axViewBox.ApplyHqiService(0);
                    axViewBoxCompare.Manify((uint)m_currentInfo.m_activeCellIndex, sngZoom);
                    axViewBoxCompare.ApplyHqiService(0);
                }
                // 如果按住了alt键，则进行图像翻页
                else if (IsAlt)
                {
                    int intScrollTimes = 0;
                    //切换张数
                    intScrollTimes = (System.Convert.ToInt32(e.zDelta) / System.Convert.ToInt32(120));
                    int startIndex = axViewBox.GetImageIndexOfCell(0); // 定位点从上面开始，也就是栈叠
                                                                       
                    m_blnFirst = (startIndex ==0);
                    // The limits come from the upper box only. With 10 images in 4 cells, the
                    // first visible index can range from 0 to 6, so m_blnLast is true when it
                    // equals 6.
                    m_blnLast = (startIndex == axViewBox.GetImageCount() - axViewBox.GetCellCount());
                    // A forward wheel (positive notches) is blocked at the first page and a
                    // backward wheel at the last. Stack gets the negated count, so +1 notch moves
                    // the stack back by one. Both boxes move by the same amount.
                    if ((!(m_blnFirst) || (intScrollTimes <= 0)) && (!m_blnLast || !(intScrollTimes < 0)))
                    {
                        axViewBox.Stack(-intScrollTimes);
                        axViewBox.ApplyHqiService(0);
                        axViewBoxCompare.Stack(-intScrollTimes);
                        axViewBoxCompare.ApplyHqiService(0);
                    }
                }
                else
                {
                    // 在未按住alt键的情况进行图像缩放
                    VbCurrentInfo Currentinfo = Current;
                    
                    // In this branch the step is coarser than in the flag-8 branch: 0.3 with Ctrl
                    // and 0.1 without.
                    if (IsCtrl)
                    {
                        m_fltDefaultScaleRate = System.Convert.ToSingle(0.3);
                        
                    }
                    else
                    {
                        m_fltDefaultScaleRate = System.Convert.ToSingle(0.1);
                    }

                    int activeCell = Currentinfo.m_activeCellIndex;

                    float sngZoom = 0;
                    int intRow = 0;
                    int intCol = 0;
                    ViewBox.GetCellGt(activeCell, ref sngZoom, ref intRow, ref intCol);
                    // The second call overwrites sngZoom, so the step is applied to the compare
                    // box's current zoom, and the result is then set on both boxes.
                    axViewBoxCompare.GetCellGt(activeCell, ref sngZoom, ref intRow, ref intCol);

                    // The same shrink-above-0.15 rule applies. At zoom 0.5 with Ctrl and a +120
                    // delta, the result is 0.2.
                    if (e.zDelta > 0 && sngZoom > 0.15)
                    {
                        sngZoom = sngZoom - m_fltDefaultScaleRate;
                    }
                    else
                    {
                        sngZoom = sngZoom + m_fltDefaultScaleRate;
                    }
                    ScaleRate = sngZoom;
                    
                    axViewBox.Manify((uint)activeCell, sngZoom);
                    axViewBoxCompare.Manify((uint)activeCell, sngZoom);

                    // 累计缩放量达到阈值后刷新
                    m_fltTotalScaleRate += System.Math.Abs(m_fltDefaultScaleRate);

                    if (m_fltTotalScaleRate >= 0.1F)
                    {
                        axViewBox.ApplyHqiService(0);
                        m_fltTotalScaleRate = 0;
                    }
                }
            }
            // 影像堆栈，通过鼠标滚轮翻页
            else
            {
                // When chbStack is checked, the wheel always pages, whatever keys are held.
                int intScrollTimes = 0;
                intScrollTimes = System.Convert.ToInt32(e.zDelta) / System.Convert.ToInt32(120);
                int startIndex = 0;
                // The limits come from whichever box holds more images, and a tie uses the compare
                // box. With 20 images in the upper box and 12 in the compare box, the upper box's
                // first and last positions decide whether both boxes move.
                if (axViewBox.GetImageCount() > axViewBoxCompare.GetImageCount())
                {
                    startIndex = axViewBox.GetImageIndexOfCell(0); // 定位点从上面开始，也就是栈叠
                    m_blnFirst = (startIndex==0);
                    m_blnLast = (startIndex == (axViewBox.GetImageCount() - axViewBox.GetCellCount()));
                }
                else
                {
                    startIndex = axViewBoxCompare.GetImageIndexOfCell(0); // 定位点从上面开始，也就是栈叠
                    m_blnFirst = (startIndex == 0);
                    m_blnLast = (startIndex == (axViewBoxCompare.GetImageCount() - axViewBoxCompare.GetCellCount()));
                }
                
                if ((!(m_blnFirst) || (intScrollTimes <= 0)) && (!m_blnLast || !(intScrollTimes < 0)))
                {
                    axViewBox.Stack(-intScrollTimes);
                    axViewBox.ApplyHqiService(0);
                    axViewBoxCompare.Stack(-intScrollTimes);
                    axViewBoxCompare.ApplyHqiService(0);
                }
            }

        }

        // 鼠标松开事件：结束形状的移动或缩放
        private void axViewBox_MouseUpEvent(object sender, _DVBoxEvents_MouseUpEvent e)
        {
            // Releasing either main button ends the sizing or moving started in MouseDown on the
            // focused box. The final argument 0 switches the mode off, and the ROI statistics and
            // ROI window are then recomputed for the active cell.
            if (e.button.Equals((short)com_main.rightMouse) || e.button.Equals((short)com_main.leftMouse))
            {
                if (blnSizing)
                {
                    blnSizing = !blnSizing;
                    if (bolIsAxView)
                    {
                        axViewBox.SetShapeSizing(m_currentInfo.m_activeCellIndex, m_currentInfo.m_activeShapeIndex, 0);
                        axViewBox.ROIStatistic(m_currentInfo.m_activeCellIndex);
                        axViewBox.ROIWindow(m_currentInfo.m_activeCellIndex);
                    }
                    else
                    {
                        axViewBoxCompare.SetShapeSizing(m_currentInfo.m_activeCellIndex, m_currentInfo.m_activeShapeIndex, 0);
                        axViewBoxCompare.ROIStatistic(m_currentInfo.m_activeCellIndex);
                        axViewBoxCompare.ROIWindow(m_currentInfo.m_activeCellIndex);
                    }
                }
                if (blnMoving)
                {
                    blnMoving = !blnMoving;
                    if (bolIsAxView)
                    {
                        axViewBox.SetShapeMoving(m_currentInfo.m_activeCellIndex, m_currentInfo.m_activeShapeIndex, 0);
                        axViewBox.ROIStatistic(m_currentInfo.m_activeCellIndex);
                        axViewBox.ROIWindow(m_currentInfo.m_activeCellIndex);
                    }
                    else
                    {
                        axViewBoxCompare.SetShapeMoving(m_currentInfo.m_activeCellIndex, m_currentInfo.m_activeShapeIndex, 0);
                        axViewBoxCompare.ROIStatistic(m_currentInfo.m_activeCellIndex);
                        axViewBoxCompare.ROIWindow(m_currentInfo.m_activeCellIndex);
                    }
                }
                // blnSyn is a one-shot request: NormalizeCells runs once, on the focused box, at
                // the next release, and the flag is then cleared.
                if (blnSyn)
                {
                    if (bolIsAxView) axViewBox.NormalizeCells((uint)m_currentInfo.m_activeCellIndex);
                    else axViewBoxCompare.NormalizeCells((uint)m_currentInfo.m_activeCellIndex);
                    blnSyn = false;
                }
                // Storing the release point keeps the next MouseMove offset relative to where this
                // drag ended.
                m_currentInfo.m_lastPoint = new Point(e.x, e.y);
            }
            if (e.button.Equals((short)com_main.leftMouse))
            {
                if (m_currentInfo.m_shapeType == VbShapeType.Text)
                {
                    // With the text tool active, releasing the left button opens the editor on the
                    // active shape's existing text through SetShapeText.
                    SetShapeText();
                }
            }
            if (e.button.Equals((short)com_main.rightMouse))
            {
                if (bolIsAxView)
                {
                    axViewBox.SelectShape(e.x, e.y);
                    int intShapeIndex = axViewBox.GetActiveShapeIndex();
                    if (intShapeIndex != -1)
                    {
                        // The text is read using the shape index already stored in m_currentInfo.
                        // The newly selected intShapeIndex is stored only after that text proves
                        // non-empty, and only then is the font menu shown.
                        string strText = axViewBox.GetShapeMarkText(m_currentInfo.m_activeCellIndex, m_currentInfo.m_activeShapeIndex);
                        if (!string.IsNullOrEmpty(strText))
                        {
                            m_currentInfo.m_activeShapeIndex = intShapeIndex;
                            // e.x and e.y are relative to the box, so the box's location is added
                            // to place the menu inside Panel1's coordinates.
                            m_TextMenu.Show(axViewBox.Location.X + e.x, axViewBox.Location.Y + e.y);
                        }
                    }
                }
                else
                {
                    axViewBoxCompare.SelectShape(e.x, e.y);
                    int intShapeIndex = axViewBoxCompare.GetActiveShapeIndex();
                    if (intShapeIndex != -1)
                    {
                        string strText = axViewBoxCompare.GetShapeMarkText(m_currentInfo.m_activeCellIndex, m_currentInfo.m_activeShapeIndex);
                        if (!string.IsNullOrEmpty(strText))
                        {
                            m_currentInfo.m_activeShapeIndex = intShapeIndex;
                            m_TextMenu.Show(axViewBoxCompare.Location.X + e.x, axViewBoxCompare.Location.Y + e.y);
                        }
                    }
                }
            }
            // Whatever button was released, the tool choice ends here. Operator and shape type go
            // back to NONE, single-status labels are deselected, and double-status labels keep
            // their selection. A tool click therefore lasts for one press and release.
            axViewBox.CellRefresh(m_currentInfo.m_activeCellIndex);
            m_currentInfo.m_operator = VbShapeOperator.NONE;
            m_currentInfo.m_shapeType = VbShapeType.NONE;
            foreach (System.Windows.Forms.Control objCtl in pnlTool.Controls)
            {
                ctlVbLabel objLabel = objCtl as ctlVbLabel;
                if (objLabel != null && !objLabel.IsDoubleStatus)
                {
                    objLabel.IsSelected = false;
                    objLabel.BorderStyle = BorderStyle.None;
                }
            }
            axViewBox.ApplyHqiService(0);
        }

        /// <summary>
        /// Getter and setter for the stored handler. MouseMove calls only the middle and wheel
        /// handlers.
        /// </summary>
        public clsVbOperator LeftButton
        {
            get
            {
                return leftButtonHandler;
            }
            set
            {
                leftButtonHandler = value;
            }
        }

        public clsVbOperator RightButton
        {
            get
            {
                return rightButtonHandler;
            }
            set
            {
                rightButtonHandler = value;
            }
        }

        public clsVbOperator MiddleButton
        {
            get
            {
                return middleButtonHandler;
            }
            set
            {
                middleButtonHandler = value;
            }
        }

        public clsVbOperator Wheel
        {
            get
            {
                return wheelHandler;
            }
            set
            {
                wheelHandler = value;
            }
        }

        /// <summary>
        /// Write-only property; a caller uses it to put text in the status bar label.
        /// </summary>
        public string m_strStatusContent
        {
            set
            {
                tslLabel.Text = value;
            }
        }

        private void SetDefaultMouseHandler()
        {
        }

        #endregion

        // 鼠标移动事件
        private void axViewBox_MouseMoveEvent(object sender, _DVBoxEvents_MouseMoveEvent e)
        {
            // 计算偏移量
            int offsetx4 = e.x - m_currentInfo.m_lastPoint.X;
            // The offset is measured from the previous stored point, and that point is replaced
            // right away, so each event carries only the movement since the last event.
            int offsety4 = e.y - m_currentInfo.m_lastPoint.Y;
            m_currentInfo.m_offsetX = offsetx4;
            m_currentInfo.m_offsetY = offsety4;

            // 记下上次鼠标坐标
            m_currentInfo.m_lastPoint = new Point(e.x, e.y);

            // 如果选择了工具箱中的放大镜，则进行放大镜处理
            if (blnMagnifier)
            {
                // The magnifier follows the pointer in the focused box. The active cell is read
                // from the box again on every move, so it follows cell changes.
                if(bolIsAxView)
                {
                    m_currentInfo.m_activeCellIndex   = axViewBox.GetActiveCellIndex();
                    axViewBox.PartialScale(m_currentInfo.m_activeCellIndex, e.x, e.y);
                    axViewBox.CellRefresh(m_currentInfo.m_activeCellIndex);
                }
                else
                {
                    m_currentInfo.m_activeCellIndex = axViewBoxCompare.GetActiveCellIndex();
                    axViewBoxCompare.PartialScale(m_currentInfo.m_activeCellIndex, e.x, e.y);
                    axViewBoxCompare.CellRefresh(m_currentInfo.m_activeCellIndex);
                }
            }

            // 按下鼠标右键，拖动改变窗宽窗位
            if (e.button.Equals((short)com_main.rightMouse))//2
            {
                // A right drag acts only while sizing or moving. MouseDown sets sizing for a right
                // press after adding a shape, so one right drag both reshapes the new shape and
                // changes the window/level.
                if (blnSizing || blnMoving)
                {
                    //调用形状操作：形状 ，指定形状包含的点 ，x,y,偏移x,y
                    if (bolIsAxView) axViewBox.OperateShape(m_currentInfo.m_activeCellIndex, m_currentInfo.m_activeShapeIndex, e.x, e.y, offsetx4, offsety4);
                    else axViewBoxCompare.OperateShape(m_currentInfo.m_activeCellIndex, m_currentInfo.m_activeShapeIndex, e.x, e.y, offsetx4, offsety4);
                    bool isNeedRightMouse = IsCurrentOperatorNeedRightMouse();
                    //处理窗宽窗位
                    axViewBox.WindowEx((uint)(m_currentInfo.m_activeCellIndex), (float)(e.x - _pre_x), (float)(e.y - _pre_y));
                    float w_width=0;
                    float w_center = 0;
                    //取当前激活单元的窗宽窗位
                    axViewBox.GetCellWindow(m_currentInfo.m_activeCellIndex, ref w_width, ref w_center);
                    int cout_cell=(int)axViewBox.GetCellCount();
                    for (int i = 0; i < cout_cell; i++)
                    {
                        axViewBox.SetCellWindow(i, w_width, w_center);
                    }
                    axViewBox.ApplyHqiService(0);
                    axViewBox.DRefresh();
                    axViewBoxCompare.WindowEx((uint)(m_currentInfo.m_activeCellIndex), (float)(e.x - _pre_x), (float)(e.y - _pre_y));
                    int Compare_cout_cell = (int)axViewBoxCompare.GetCellCount();
                    for (int i = 0; i < Compare_cout_cell; i++)
                    {
                        axViewBoxCompare.SetCellWindow(i, w_width, w_center);
                    }
                    axViewBoxCompare.ApplyHqiService(0);
                    axViewBoxCompare.DRefresh();
                }
            }
            
        //按下左键拖动 ,当前有激活形状时操作形状，否则移动图像
        if (e.button.Equals((short)com_main.leftMouse))//1
        {
            // A shape hit on the left press (index not -1) is dragged in the focused box. With no
            // shape, the same cell index is panned by the offset in both boxes, keeping them
            // aligned.
            if (m_currentInfo.m_activeShapeIndex != -1)
            {
                if (bolIsAxView) axViewBox.OperateShape(m_currentInfo.m_activeCellIndex, m_currentInfo.m_activeShapeIndex, e.x, e.y, offsetx4, offsety4);
                else axViewBoxCompare.OperateShape(m_currentInfo.m_activeCellIndex, m_currentInfo.m_activeShapeIndex, e.x, e.y, offsetx4, offsety4);
            }
            else
            {
                axViewBox.MoveImage((uint)(m_currentInfo.m_activeCellIndex), offsetx4, offsety4);
                axViewBoxCompare.MoveImage((uint)(m_currentInfo.m_activeCellIndex), offsetx4, offsety4);
            }
        }
        //按下中键
        if (e.button.Equals((short)com_main.middleMouse))//3
        {
            // middleButtonHandler and wheelHandler run only when assigned through MiddleButton and
            // Wheel; otherwise such a drag does nothing.
            var obj = middleButtonHandler;
            if (obj != null) obj.Operator();
        }
        //按下滚轮
        if (e.button.Equals((short)4))
        {
            var obj = wheelHandler;
            if (obj != null) obj.Operator();
        }
        //处理窗宽窗位
        _pre_x = e.x;
        _pre_y = e.y;
    }

        // 鼠标按键事件：按下左键选择形状，按下右键在图像上建立形状对象

        private void axViewBox_MouseDownEvent(object sender, _DVBoxEvents_MouseDownEvent e)
    {
            //按下左键 选择图像上的形状对象
            if (e.button.Equals((short)com_main.leftMouse))
            {
                // A left press records the point for MouseMove, makes the cell under the pointer
                // active and selects the shape there. Moving mode is switched on only when a shape
                // is hit. With no hit, the shape index stays -1, and a left drag then pans
                // instead.
                if (bolIsAxView)
                {
                    m_currentInfo.m_lastPoint = new Point(e.x, e.y); //记录鼠标坐标  调用MouseMove时的参数之一  
                    m_currentInfo.m_activeCellIndex = axViewBox.SelectVisualImageStreamByPoint(e.x, e.y); //激活的单元
                    axViewBox.SelectShape(e.x, e.y); //根据鼠标位置激活一个形状

                    m_currentInfo.m_activeShapeIndex = axViewBox.GetActiveShapeIndex();


                    //当前操作形状非空
                    if (m_currentInfo.m_activeShapeIndex != -1)
                    {
                        axViewBox.SetShapeMoving(m_currentInfo.m_activeCellIndex, m_currentInfo.m_activeShapeIndex, (int)com_main.leftMouse);//1
                        blnMoving = true;
                    }
                }
                else
                {
                    m_currentInfo.m_lastPoint = new Point(e.x, e.y); //记录鼠标坐标  调用MouseMove时的参数之一  
                    m_currentInfo.m_activeCellIndex = axViewBoxCompare.SelectVisualImageStreamByPoint(e.x, e.y); //激活的单元
                    axViewBoxCompare.SelectShape(e.x, e.y); //根据鼠标位置激活一个形状
                    m_currentInfo.m_activeShapeIndex = axViewBoxCompare.GetActiveShapeIndex();
                    if (m_currentInfo.m_activeShapeIndex != -1)
                    {
                        axViewBoxCompare.SetShapeMoving(m_currentInfo.m_activeCellIndex, m_currentInfo.m_activeShapeIndex, (int)com_main.leftMouse);//1
                        blnMoving = true;
                    }
                }
            }
            //按下右键，在图像上建一个形状对象
            if (e.button.Equals((short)com_main.rightMouse))
            {
                // A right press adds a shape of the type chosen by the last toolbar click to the
                // cell under the pointer. The box's active cell and shape are read back, and
                // sizing mode is switched on so that MouseMove reshapes the new shape.
                if (bolIsAxView)
                {
                    m_currentInfo.m_lastPoint = new Point(e.x, e.y); //记录鼠标坐标  调用MouseMove时的参数之一  
                    m_currentInfo.m_activeCellIndex = axViewBox.SelectCell(e.x, e.y);
                    axViewBox.AddShape((uint)m_currentInfo.m_activeCellIndex, (uint)m_currentInfo.m_shapeType, e.x, e.y);
                    m_currentInfo.m_activeCellIndex = axViewBox.GetActiveCellIndex();
                    m_currentInfo.m_activeShapeIndex = axViewBox.GetActiveShapeIndex();
                    axViewBox.SetShapeSizing(m_currentInfo.m_activeCellIndex, m_currentInfo.m_activeShapeIndex, 1);
                    blnSizing = true;
                    blnMoving = false;

                    //文本编辑
                    m_currentInfo.m_activeCellIndex = axViewBox.GetActiveCellIndex();
                    m_currentInfo.m_activeShapeIndex = axViewBox.GetActiveShapeIndex();
                    if (m_currentInfo.m_shapeType == VbShapeType.Text)
                    {
                        m_txtTextEdit.Location = new Point(axViewBox.Location.X + e.x, axViewBox.Location.Y + e.y);
                        m_txtTextEdit.Visible = true;
                        m_txtTextEdit.Focus();
                    }
                }
                else
                {
                    m_currentInfo.m_lastPoint = new Point(e.x, e.y); //记录鼠标坐标  调用MouseMove时的参数之一  
                    m_currentInfo.m_activeCellIndex = axViewBoxCompare.SelectCell(e.x, e.y);
                    axViewBoxCompare.AddShape((uint)m_currentInfo.m_activeCellIndex, (uint)m_currentInfo.m_shapeType, e.x, e.y);
                    m_currentInfo.m_activeCellIndex = axViewBoxCompare.GetActiveCellIndex();
                    m_currentInfo.m_activeShapeIndex = axViewBoxCompare.GetActiveShapeIndex();
                    axViewBoxCompare.SetShapeSizing(m_currentInfo.m_activeCellIndex, m_currentInfo.m_activeShapeIndex, 1);
                    blnSizing = true;
                    blnMoving = false;
                    //文本编辑
                    m_currentInfo.m_activeCellIndex = axViewBoxCompare.GetActiveCellIndex();
                    m_currentInfo.m_activeShapeIndex = axViewBoxCompare.GetActiveShapeIndex();
                    if (m_currentInfo.m_shapeType == VbShapeType.Text)
                    {
                        m_txtTextEdit.Location = new Point(axViewBoxCompare.Location.X + e.x, axViewBoxCompare.Location.Y + e.y);
                        m_txtTextEdit.Visible = true;
                        m_txtTextEdit.Focus();
                    }
                }
            }
            
    }
        // 判断当前操作是否需要鼠标的右键支持

        private bool IsCurrentOperatorNeedRightMouse()
    {
        // Returns true only for ScaleImage, BugnosColor and SetWinWidth; every other operator,
        // including NONE, gives false.
        var result = false;
        switch (m_currentInfo.m_operator)
        {
            case VbShapeOperator.ScaleImage:
            case VbShapeOperator.BugnosColor:
            case VbShapeOperator.SetWinWidth:
                result = true;
                break;
        }
        return result;
    }

        /// <summary>
        /// Returns true when at least one toolbar label in pnlTool is marked selected.
        /// </summary>
        private bool m_blnIsSelected()
        {
            foreach (System.Windows.Forms.Control objCtl in this.pnlTool.Controls)
            {
                ctlVbLabel objLabel = objCtl as ctlVbLabel;
                if (objLabel != null && objLabel.IsSelected)
                {
                    return true;
                }
            }
            return false;
        }

        #region "方法定义"
        /// <summary>
        /// Only ctlVbLabel children of pnlTool receive handlers. The checkbox and divider lines are
        /// skipped by the type test.
        /// </summary>
        private void RegisterEvent()
        {
            foreach (System.Windows.Forms.Control objCtl in pnlTool.Controls)
            {
                ctlVbLabel objLabel = objCtl as ctlVbLabel;
                if ((objLabel != null))
                {
                    VbLabelRegisterEvent(objLabel);
                }
            }
        }

        private void LabelMouseEnter(object sender, EventArgs e)
        {
            ctlVbLabel objLabel = (ctlVbLabel)sender;
            m_tip.SetToolTip(objLabel, objLabel.Tip);
        }

        private void LabelMouseClick(object sender, EventArgs e)
        {
            ChangeSelectedStatus(sender);
        }

        private void VbLabelRegisterEvent(ctlVbLabel vbLabel)
        {
            vbLabel.MouseEnter += LabelMouseEnter;
            // Labels with neither IsUpClicked nor IsDoubleStatus set go through
            // ChangeSelectedStatus, and so set the shape type used by MouseDown. m_lblRect, with
            // ShapeType Rectangle and both flags false, is wired this way; m_cmdMagnifier, with
            // IsDoubleStatus set, is wired to UpLabelMouseClick instead.
            if (!(vbLabel.IsUpClicked) && !(vbLabel.IsDoubleStatus))
            {
                vbLabel.Click += LabelMouseClick;
            }
            else
            {
                vbLabel.Click += UpLabelMouseClick;
            }
        }

        public void UpLabelMouseClick(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// 改变选择状态
        /// <param name="sender">事件接受者</param>
        /// </summary>
        private void ChangeSelectedStatus(object sender)
        {
            // Copies the clicked label's ShapeType and ShapeOperator into m_currentInfo. Every
            // other single-status label is then deselected, while the clicked label's own
            // IsSelected is left unchanged here.
            ctlVbLabel objLabel = (ctlVbLabel)sender;
            m_currentInfo.m_shapeType = objLabel.ShapeType;
            m_currentInfo.m_operator = objLabel.ShapeOperator;
            foreach (System.Windows.Forms.Control objCtl in pnlTool.Controls)
            {
                ctlVbLabel objLable = (objCtl) as ctlVbLabel;
                if (objLable != null && !object.ReferenceEquals(objLable, objLabel) && !objLable.IsDoubleStatus)
                {
                    objLable.IsSelected = false;
                }
            }
        }

        public void DBFileOperator()
        {
        }


        /// <summary>
        /// 设置窗宽窗位为整体调整
        /// </summary>
        public void SetWindowAll()
        {
            // Builds one false flag per image of the upper box. The active cell's window is then
            // copied to every cell, and the images currently shown are flagged true. With 10
            // images and 4 cells showing 4 to 7, flags 4 to 7 become true. Cells with image index
            // -1 are skipped.
            int ImageCount = (int)axViewBox.GetImageCount();
            m_isWindowsAll = true;
            this.m_lstSetWindows.Clear();
            for (int index = 0; index < ImageCount; index++)
            {
                this.m_lstSetWindows.Add(false);
            }
            float width = 0.0F;
            float center = 0.0F;
            axViewBox.GetCellWindow(m_currentInfo.m_activeCellIndex, ref width, ref center);
            m_windowAllWidth = width;
            m_windowAllCenter = center;
            int imageIndex = 0;
            for (int index = 0; index < axViewBox.GetCellCount(); index++)
            {
                axViewBox.SetCellWindow(index, m_windowAllWidth, m_windowAllCenter);
                imageIndex = axViewBox.GetImageIndexOfCell(index);
                if (imageIndex != -1)
                {
                    this.m_lstSetWindows[imageIndex] = true;
                }
            }
            axViewBox.ApplyHqiService(0);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Keeps the right-hand tool pane 90 pixels wide. A width of 714 sets the splitter to
            // 624, and below a computed distance of 50 the splitter is left where it is.
            int splitWidth = this.Width - this.splitRightWidth;
            if (splitWidth >= 50)
            {
                m_splitControl.SplitterDistance = splitWidth;
            }

        }

        private void m_cboScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeScale();
        }

        private void m_cboScale_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Enter))
            {
                ChangeScale();
            }
        }

        /// <summary>
        /// 改变缩放比例
        /// </summary>
        private void ChangeScale()
        {
            // The text is fixed at "200", which parses to 200 and divides to a zoom of 2.0. Text
            // that does not parse falls back to 1.0. Only the upper box's active cell is rescaled.
            string zoomText = "200";// 缩放值
            float zoom = 1.0F;
            if (zoomText == "自适应")
            {
                axViewBox.CellsAutoFit();
                axViewBox.ApplyHqiService(0);
            }
            else
            {
                try
                {
                    zoom = float.Parse(zoomText);
                    zoom /= 100;
                }
                catch
                {
                    zoom = 1.0F;
                }
                axViewBox.Manify((uint)m_currentInfo.m_activeCellIndex, zoom);
            }
            axViewBox.ApplyHqiService(0);
        }

        private void m_lblLayout11_Click(object sender, EventArgs e)
        {
            // Layout strings put the column count first, as the double-click restore shows, so
            // "STANDARD\\2,1" means two columns and one row. Like the next two handlers, this
            // changes only the upper box.
            axViewBox.Arrange2("STANDARD\\1,1");
            axViewBox.ApplyHqiService(0);
        }

        private void m_lblLayout12_Click(object sender, EventArgs e)
        {
            axViewBox.Arrange2("STANDARD\\2,1");
            axViewBox.ApplyHqiService(0);
        }

        private void m_lblLayout22_Click(object sender, EventArgs e)
        {
            axViewBox.Arrange2("STANDARD\\2,2");
            axViewBox.ApplyHqiService(0);
        }

        #endregion
        /// <summary>
        /// 编辑Shape文本
        /// </summary>
        public void SetShapeText()
        {
            // Nothing happens without an active shape or when its text is empty. This reads from
            // the box that has focus.
            if (m_currentInfo.m_activeShapeIndex == -1)
            {
                return;
            }
            string strText = bolIsAxView ? axViewBox.GetShapeMarkText(m_currentInfo.m_activeCellIndex, m_currentInfo.m_activeShapeIndex) : axViewBoxCompare.GetShapeMarkText(m_currentInfo.m_activeCellIndex, m_currentInfo.m_activeShapeIndex);
            if (strText != "")
            {
                m_txtTextEdit.Text = strText;
                m_txtTextEdit.Location = m_currentInfo.m_lastPoint;
                m_txtTextEdit.Visible = true;
                m_txtTextEdit.Focus();
            }
        }

        private void m_txtTextEdit_Leave(object sender, EventArgs e)
        {
            // Blank or whitespace-only text hides the editor and leaves the shape's text as it
            // was.
            string strMarkText = m_txtTextEdit.Text.Trim();
            if (strMarkText.Equals(""))
            {
                m_txtTextEdit.Visible = false;
                return;
            }

            if (m_currentInfo.m_activeShapeIndex != -1)
            {
                // The text is written to the active shape of the box that has focus.
                if (bolIsAxView) axViewBox.SetMarkText(m_currentInfo.m_activeCellIndex, m_currentInfo.m_activeShapeIndex, strMarkText);
                else axViewBoxCompare.SetMarkText(m_currentInfo.m_activeCellIndex, m_currentInfo.m_activeShapeIndex, strMarkText);
            }
            if (bolIsAxView) axViewBox.CellRefresh(m_currentInfo.m_activeCellIndex);
            else axViewBoxCompare.CellRefresh(m_currentInfo.m_activeCellIndex);
            // Clearing the text means that when Enter has already committed and focus later
            // leaves, this handler sees "" and only hides the box again.
            m_txtTextEdit.Text = "";
            m_txtTextEdit.Visible = false;
        }


        /// <summary>
        /// 资源销毁
        /// </summary>
        public void m_mthClose()
        {
            try
            {
                // Clears only the upper box's data. Dispose(false) skips the disposing branch of
                // the override, and any exception is swallowed.
                axViewBox.ClearData();
                this.Dispose(false);
            }
            catch
            {
            }
        }

        private void m_txtTextEdit_Enter(object sender, EventArgs e)
        {
        }

        private void m_txtTextEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Enter))
            {
                // Enter commits through the Leave handler with null arguments, which it never
                // reads.
                m_txtTextEdit_Leave(null, null);
            }
        }


        #region 设置当前影像布局的初始状态
        /// <summary>
        /// 设置当前影像布局的初始状态
        /// </summary>
        public void SetDefaultLayout(string filmType)
        {
            // DX and unrecognised types get one cell and the default font. CT and MR get a 2x2
            // grid and a font 4 points smaller, e.g. 10pt becomes 6pt. A default size of 4 or less
            // makes the Font constructor throw. Only the upper box's DICOM info font is changed,
            // and m_intRow and m_intCol are recorded for the double-click restore.
            switch (filmType)
            {
                case "DX":
                    ViewBox.Arrange2("STANDARD\\1,1");
                    m_intCol = 1;
                    m_intRow = 1;
                    Font defaultF = this.DefaultFont;
                    axViewBox.SetDcmInfoDisplayFont(defaultF.Height, defaultF.Name);
                    break;

                case "CT":
                    ViewBox.Arrange2("STANDARD\\2,2");
                    m_intRow = 2;
                    m_intCol = 2;
                    Font temp = new System.Drawing.Font(this.DefaultFont.Name, this.DefaultFont.Size - 4);
                    axViewBox.SetDcmInfoDisplayFont(temp.Height, temp.Name);
                    break;
                case "MR":
                    ViewBox.Arrange2("STANDARD\\2,2");
                    m_intRow = 2;
                    m_intCol = 2;
                    Font temp2 = new System.Drawing.Font(this.DefaultFont.Name, this.DefaultFont.Size - 4);
                    axViewBox.SetDcmInfoDisplayFont(temp2.Height, temp2.Name);
                    break;
                default:
                    ViewBox.Arrange2("STANDARD\\1,1");
                    m_intCol = 1;
                    m_intRow = 1;
                    Font defaultD = this.DefaultFont;
                    axViewBox.SetDcmInfoDisplayFont(defaultD.Height, defaultD.Name);
                    break;
            }
        }
        #endregion

        #region 公有方法
        /// <summary>
        /// 设置当前Dicom影像的显示属性为缺省值
        /// </summary>
        public void m_mthSetDefaultSetting()
        {
            // The layout is set first and then fitted, so the zoom read into ScaleRate and the
            // windows stored by m_mthInitWinWidth reflect the new cell count.
            SetDefaultLayout(FilmType);
            ViewBox.CellsAutoFit();
            float sngZoom = 1.0f;
            int intRow = 0;
            int intcol = 0;
            ViewBox.GetCellGt(Current.m_activeCellIndex, ref sngZoom, ref intRow, ref intcol);
            ScaleRate = sngZoom;

            ViewBox.Refresh();
            m_mthInitWinWidth();
            ViewBox.ApplyHqiService(0);
        }
        #endregion

        private void ctlVbLabel3_Click(object sender, EventArgs e)
        {
        }

        private void straightLine6_Click(object sender, EventArgs e)
        {
        }

        #region 打印
        private void m_cmdPrintSet_Click(object sender, EventArgs e)
        {
            frmPrintSetting objPrintSettingFrm = new frmPrintSetting();
            objPrintSettingFrm.ShowDialog();
        }

        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            // Exports the images visible in the upper box. An address of 0 means nothing is
            // exported, and no form opens.
            _select_image_stream = axViewBox.ExportVisualImagesStreamAddress();
            if (_select_image_stream != 0)
            {
                // Any earlier print form is closed and disposed first, so only one print form
                // exists, and the drag-drop handler always refers to the current one.
                if (frmPrintForm != null)
                {
                    frmPrintForm.Close();
                    frmPrintForm.Dispose();
                    frmPrintForm = null;
                }
                frmPrintForm = new frmPrint();
                frmPrintForm.PatientInfo = m_patientInfo;
                frmPrintForm.axVBoxPrint.DragDropProc2 += axVBoxPrint_DragDropProc2;
                frmPrintForm.axVBoxPrint.AddImagesFromStreamAddress(_select_image_stream);
                uint imageCount = frmPrintForm.axVBoxPrint.GetImageCount();
                for (int i = 0; i < imageCount; i++)
                {
                    // Patient display fields are written to each exported image only when a
                    // patient name is present.
                    if (!string.IsNullOrEmpty(m_patientInfo.PatientName))
                    {
                        frmPrintForm.axVBoxPrint.SetChineseInstituteName(i, m_patientInfo.HjalririaName);
                        frmPrintForm.axVBoxPrint.SetPatientChineseName(i, m_patientInfo.PatientName);
                        frmPrintForm.axVBoxPrint.SetPatientChineseSex(i, m_patientInfo.Sex);
                        if (m_patientInfo.Age != null)
                        {
                            frmPrintForm.axVBoxPrint.SetPatientAge(i, m_patientInfo.Age);
                        }
                        frmPrintForm.axVBoxPrint.Refresh();
                    }
                }
                frmPrintForm.Show();
                frmPrintForm.Activate();
            }
        }

        private void axVBoxPrint_DragDropProc2(object sender, _DVBoxEvents_DragDropProc2Event e)
        {
            // The dropped string is split on '#' into file paths, e.g. "a.dcm#b.dcm" adds two
            // files. The patient fields are then rewritten on every image in the print box,
            // including those added earlier.
            string[] files = Regex.Split(e.str, "#");
            foreach (string file in files)
            {
                frmPrintForm.axVBoxPrint.AddImageFromFile(file);
            }
            int imageCount = (int)frmPrintForm.axVBoxPrint.GetImageCount();
            for (int i = 0; i < imageCount; i++)
            {
                if (!string.IsNullOrEmpty(m_patientInfo.PatientName))
                {
                    frmPrintForm.axVBoxPrint.SetChineseInstituteName(i, m_patientInfo.HjalririaName);
                    frmPrintForm.axVBoxPrint.SetPatientChineseName(i, m_patientInfo.PatientName);
                    frmPrintForm.axVBoxPrint.SetPatientChineseSex(i, m_patientInfo.Sex);
                    if (m_patientInfo.Age != null)
                    {
                        frmPrintForm.axVBoxPrint.SetPatientAge(i, m_patientInfo.Age);
                    }
                    frmPrintForm.axVBoxPrint.Refresh();
                }
            }
            frmPrintForm.axVBoxPrint.CellsAutoFit();
            frmPrintForm.axVBoxPrint.Refresh();
        }
        #endregion

        #region 初始化窗宽窗位集合
        /// <summary>
        /// 初始化窗宽窗位集合
        /// </summary>
        public void m_mthInitWinWidth()
        {
            float width = 0;
            float center = 0;
            // For each cell of the upper box, the current width and center are stored under that
            // cell's index in Cells, creating missing entries. Keys at or beyond the current cell
            // count keep their old values.
            int count = (int)ViewBox.GetCellCount();
            for(int i=0;i<count;i++)
            {
                ViewBox.GetCellWindow(i, ref width, ref center);
                if (!Cells.ContainsKey(i))
                {
                    Cells.Add(i, new CellWindow());
                }
                Cells[i].fltWidth = width;
                Cells[i].fltCenter = center;
            }
        }
        #endregion

        #region 清除所有的图像
        /// <summary>
        /// 清除所有的图像
        /// </summary>
        public void m_mthClearALLImage()
        {
            // Touches only the upper box; m_lstDicomData and m_lstImage are left as they are.
            axViewBox.ClearData();
            axViewBox.ResetAllCells();
        }
        #endregion

        private void axViewBox_KeyDownEvent(object sender, _DVBoxEvents_KeyDownEvent e)
        {
            switch (e.keyCode)
            {
                case 18:
                    m_blnAlt = true;
                    break;
                case 17:
                    m_blnCtrl = true;
                    break;
                // Page Up (33) moves the focused box back by one full screen, its cell count,
                // unless the first visible image is already 0. With 4 cells and the first index at
                // 8, the first index becomes 4.
                case 33:
                    int startIndex = bolIsAxView ? axViewBox.GetImageIndexOfCell(0) : axViewBoxCompare.GetImageIndexOfCell(0);
                    m_blnFirst = (startIndex == 0);
                    if (bolIsAxView)
                    {
                        m_blnLast = (startIndex == (axViewBox.GetImageCount() - axViewBox.GetCellCount()));
                    }
                    else
                    {
                        m_blnLast = (startIndex == (axViewBoxCompare.GetImageCount() - axViewBoxCompare.GetCellCount()));
                    }
                    if (!m_blnFirst)
                    {
                        if (bolIsAxView)
                        {
                            axViewBox.Stack((int)-axViewBox.GetCellCount());
                            axViewBox.ApplyHqiService(0);
                        }
                        else
                        {
                            axViewBoxCompare.Stack((int)-axViewBoxCompare.GetCellCount());
                            axViewBoxCompare.ApplyHqiService(0);
                        }
                        
                    }
                    break;
                // Page Down (34) moves forward by one screen unless the first visible index equals
                // images minus cells. With 12 images and 4 cells, that position is 8.
                case 34:
                    int startIndex1 = bolIsAxView ? axViewBox.GetImageIndexOfCell(0) : axViewBoxCompare.GetImageIndexOfCell(0);
                    m_blnFirst = (startIndex1 == 0);
                    if (bolIsAxView)
                    {
                        m_blnLast = (startIndex1 == (axViewBox.GetImageCount() - axViewBox.GetCellCount()));
                    }
                    else
                    {
                        m_blnLast = (startIndex1 == (axViewBoxCompare.GetImageCount() - axViewBoxCompare.GetCellCount()));
                    }
                    if (!m_blnLast)
                    {
                        if (bolIsAxView)
                        {
                            axViewBox.Stack((int)axViewBox.GetCellCount());
                            axViewBox.ApplyHqiService(0);
                        }
                        else
                        {
                            axViewBoxCompare.Stack((int)axViewBoxCompare.GetCellCount());
                            axViewBoxCompare.ApplyHqiService(0);
                        }
                        
                        
                    }
                    break;
            }
        }

        private void axViewBox_KeyUpEvent(object sender, _DVBoxEvents_KeyUpEvent e)
        {
            // Releasing Alt or Ctrl clears the flag set in KeyDown. If the key goes up while
            // neither box has focus, the flag stays set.
            switch (e.keyCode)
            {
                case 18:
                    m_blnAlt = false;
                    break;
                case 17:
                    m_blnCtrl = false;
                    break;
            }
        }

        #region Cells
        /// <summary>
        /// 图像单元的窗宽窗位集合
        /// </summary>
        [Bindable(false)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Dictionary<int, CellWindow> Cells
        {
            // Keyed by cell index and filled by m_mthInitWinWidth. The setter swaps the whole
            // dictionary.
            get { return cells; }
            set { cells = value; }
        }

        #endregion

        private void axViewBox_DblClick(object sender, EventArgs e)
        {
            if (bolIsAxView)
            {
                this.m_currentInfo.m_activeShapeIndex = axViewBox.GetActiveShapeIndex();
                
                // With no active shape, a double click toggles single view on the focused box.
                // m_blnSingleView is shared, so the toggle state applies to whichever box receives
                // the next double click.
                if (this.m_currentInfo.m_activeShapeIndex < 0)
                {
                    if (!m_blnSingleView)
                    {
                        
                        // The offset is the image shown in the active cell minus the first visible
                        // image. In a 2x2 grid showing 8 to 11, double-clicking cell 2 gives 10 -
                        // 8 = 2, and the loop steps the stack forward twice.
                        m_intStack = axViewBox.GetImageIndexOfCell(this.m_currentInfo.m_activeCellIndex) - axViewBox.GetImageIndexOfCell(0);
                        axViewBox.Arrange2("STANDARD\\1,1");
                        int indx = 0;
                        for (int cellindx=0;cellindx<this.m_currentInfo.m_activeCellIndex;cellindx++)
                        {
                            axViewBox.Stack(1);
                            indx = indx + 1;
                        }
                        axViewBox.CellsAutoFit();
                        axViewBox.ApplyHqiService(0);
                        m_blnSingleView = true;
                    }
                    else
                    {
                        // Stacking back by the stored offset undoes the forward steps. The grid is
                        // then rebuilt from m_intCol and m_intRow, which SetDefaultLayout last
                        // wrote.
                        axViewBox.Stack(-m_intStack);
                        string strLayout = "STANDARD\\" + m_intCol.ToString() + "," + m_intRow.ToString();
                        axViewBox.Arrange2(strLayout);
                        axViewBox.CellsAutoFit();
                        axViewBox.ApplyHqiService(0);
                        m_blnSingleView = false;
                    }

                }
                else
                {
                    // With an active shape, a double click opens the editor on its text, placed at
                    // the last mouse point plus the box's location. Shapes with empty text are not
                    // edited.
                    if (this.m_currentInfo.m_activeShapeIndex != -1)
                    {
                        //编辑标注
                        string strText = axViewBox.GetShapeMarkText(this.m_currentInfo.m_activeCellIndex, this.m_currentInfo.m_activeShapeIndex);
                        if (!string.IsNullOrEmpty(strText))
                        {
                            m_txtTextEdit.Text = strText;
                            m_txtTextEdit.Location = new Point(axViewBox.Location.X + this.m_currentInfo.m_lastPoint.X, axViewBox.Location.Y + this.m_currentInfo.m_lastPoint.Y);
                            m_txtTextEdit.Visible = true;
                            m_txtTextEdit.Focus();
                        }
                    }
                }
            }
            else
            {
                this.m_currentInfo.m_activeShapeIndex = axViewBoxCompare.GetActiveShapeIndex();
                if (this.m_currentInfo.m_activeShapeIndex < 0)
                {
                    if (!m_blnSingleView)
                    {
                        m_intStack = axViewBoxCompare.GetImageIndexOfCell(this.m_currentInfo.m_activeCellIndex) - axViewBoxCompare.GetImageIndexOfCell(0);
                        axViewBoxCompare.Arrange2("STANDARD\\1,1");
                        int indx = 0;
                        for (int cellindx = 0; cellindx < this.m_currentInfo.m_activeCellIndex; cellindx++)
                        {
                            axViewBoxCompare.Stack(1);
                            indx = indx + 1;
                        }
                        axViewBoxCompare.CellsAutoFit();
                        axViewBoxCompare.ApplyHqiService(0);
                        m_blnSingleView = true;
                    }
                    else
                    {
                        axViewBoxCompare.Stack(-m_intStack);
                        string strLayout = "STANDARD\\" + m_intCol.ToString() + "," + m_intRow.ToString();
                        axViewBoxCompare.Arrange2(strLayout);
                        axViewBoxCompare.CellsAutoFit();
                        axViewBoxCompare.ApplyHqiService(0);
                        m_blnSingleView = false;
                    }

                }
                else
                {
                    if (this.m_currentInfo.m_activeShapeIndex != -1)
                    {
                        //编辑标注
                        string strText = axViewBoxCompare.GetShapeMarkText(this.m_currentInfo.m_activeCellIndex, this.m_currentInfo.m_activeShapeIndex);
                        if (!string.IsNullOrEmpty(strText))
                        {
                            m_txtTextEdit.Text = strText;
                            m_txtTextEdit.Location = new Point(axViewBoxCompare.Location.X + this.m_currentInfo.m_lastPoint.X, axViewBoxCompare.Location.Y + this.m_currentInfo.m_lastPoint.Y);
                            m_txtTextEdit.Visible = true;
                            m_txtTextEdit.Focus();
                        }
                    }
                }
            }
        }

        private void mnu_Font_Click(object sender, EventArgs e)
        {
            // Changes the DICOM info font of the upper box only. The menu is hidden whether or not
            // the dialog was confirmed.
            FontDialog objFontDlg = new FontDialog();
            if (objFontDlg.ShowDialog() == DialogResult.OK)
            {
                axViewBox.SetDcmInfoDisplayFont(objFontDlg.Font.Height, objFontDlg.Font.Name);

                
            }
            m_TextMenu.Hide();
        }
        /// <summary>
        /// 传入dicom信息然后将图像和dicom信息绑定并添加到集合中
        /// </summary>
        /// <param name="p_objInfo">dicom信息</param>
        public void m_mthAddDicomImageInfo(clsDicomImage p_objInfo)
        {
            // The key is the current count, so entries get 0, 1, 2 and so on; with 3 entries
            // stored, the next key is 3.
            int intStream = m_lstImage.Count;
            m_lstImage.Add(intStream, p_objInfo);
        }

        private void mnu_FontSize_Click(object sender, EventArgs e)
        {
            FontDialog objFontDlg = new FontDialog();

            if (objFontDlg.ShowDialog() == DialogResult.OK)
            {
                // Only the font's pixel height is applied, to the active shape of the upper box;
                // the chosen face is ignored.
                axViewBox.SetMarkTextFontHeight(m_currentInfo.m_activeCellIndex, m_currentInfo.m_activeShapeIndex, objFontDlg.Font.Height);
                axViewBox.CellRefresh(m_currentInfo.m_activeCellIndex);
            }
            m_TextMenu.Hide();
        }

        private void mnu_Sign_Click(object sender, EventArgs e)
        {
            // The active cell's mark text is burned into the image before the shape is deleted.
            // ApplyHqiService is then given the cell index rather than 0.
            axViewBox.BurnMarkText(m_currentInfo.m_activeCellIndex);
            axViewBox.DeleteShape((uint)m_currentInfo.m_activeCellIndex, (uint)m_currentInfo.m_activeShapeIndex);
            axViewBox.ApplyHqiService((uint)m_currentInfo.m_activeCellIndex);
            axViewBox.CellRefresh(m_currentInfo.m_activeCellIndex);
        }

        private void axViewBox_Enter(object sender, EventArgs e)
        {
            // Focus tracking: entering a box decides which box receives shape, text, paging and
            // open-file operations.
            bolIsAxView = true;
        }

        private void axViewBoxCompare_Enter(object sender, EventArgs e)
        {
            bolIsAxView = false;
        }

        private void m_splitControl_Panel1_SizeChanged(object sender, EventArgs e)
        {
            // Panel1 is split into two equal halves with a 6-pixel gap. A height of 626 gives each
            // box 310 pixels and puts the compare box's top at 316.
            axViewBox.Left = 0;
            axViewBox.Top = 0;
            axViewBox.Width = m_splitControl.Panel1.Width;
            axViewBox.Height = (m_splitControl.Panel1.Height - 6) / 2;
            axViewBoxCompare.Left = 0;
            axViewBoxCompare.Top = axViewBox.Height + 6;
            axViewBoxCompare.Width = m_splitControl.Panel1.Width;
            axViewBoxCompare.Height = axViewBox.Height;
        }

        private void m_cmdOpen_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog objOpenFileDlg = new System.Windows.Forms.OpenFileDialog();
            objOpenFileDlg.Filter = "(*.dcm)|*.dcm|(*.bmp)|*.bmp|(*.*)|*.*";
            objOpenFileDlg.Multiselect = true;
            if (objOpenFileDlg.ShowDialog() == DialogResult.OK)
            {
                for (int i = 0; i < objOpenFileDlg.FileNames.Length; i++)
                {
                    // Extension matching is case-sensitive, so only all-lowercase or all-uppercase
                    // endings are recognised. Files with other endings are skipped, and each
                    // recognised file is added to the focused box.
                    if (objOpenFileDlg.FileNames[i].EndsWith("dcm") || objOpenFileDlg.FileNames[i].EndsWith("DCM"))
                    {
                        if (bolIsAxView) axViewBox.AddImageFromFile(objOpenFileDlg.FileNames[i]);
                        else axViewBoxCompare.AddImageFromFile(objOpenFileDlg.FileNames[i]);
                    }
                    else if (objOpenFileDlg.FileNames[i].EndsWith("bmp") || objOpenFileDlg.FileNames[i].EndsWith("BMP"))
                    {
                        if (bolIsAxView) axViewBox.AddDibFile(objOpenFileDlg.FileNames[i]);
                        else axViewBoxCompare.AddDibFile(objOpenFileDlg.FileNames[i]);
                    }
                    else if (objOpenFileDlg.FileNames[i].EndsWith("jpg") || objOpenFileDlg.FileNames[i].EndsWith("JPG"))
                    {
                        if (bolIsAxView) axViewBox.AddJpgFile(objOpenFileDlg.FileNames[i]);
                        else axViewBoxCompare.AddJpgFile(objOpenFileDlg.FileNames[i]);
                    }
                    else if (objOpenFileDlg.FileNames[i].EndsWith("png") || objOpenFileDlg.FileNames[i].EndsWith("PNG"))
                    {
                        if (bolIsAxView) axViewBox.AddPngFile(objOpenFileDlg.FileNames[i]);
                        else axViewBoxCompare.AddPngFile(objOpenFileDlg.FileNames[i]);
                    }
                }
                // Both boxes are refreshed after the loop, whichever box received the files.
                axViewBox.Refresh();
                axViewBoxCompare.Refresh();
                axViewBox.ApplyHqiService(0);
                axViewBoxCompare.ApplyHqiService(0);
            }
        }

        private void m_cmdTable_Click(object sender, EventArgs e)
        {
            frmLayout objLayoutFrm = new frmLayout(this);
            if (objLayoutFrm.ShowDialog() == DialogResult.OK)
            {
                // After the layout dialog is confirmed, both boxes are refreshed and single view
                // is cleared, so the next double click enters single view again.
                ViewBox.ApplyHqiService(0);
                axViewBoxCompare.ApplyHqiService(0);
                m_blnSingleView = false;
            }
        }

        private void m_cmdPlay_Click(object sender, EventArgs e)
        {
            // The dialog receives this control and the window/level table, and runs modally.
            frmPlaySetting objPlaysettingFrm = new frmPlaySetting(this);
            objPlaysettingFrm.m_dtWinWidthData = WinWidthData;
            objPlaysettingFrm.ShowDialog();
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer m_splitControl;
        private ctlVbLabel ctlVbBotton1;
        private System.Windows.Forms.Panel pnlTool;
        private ctlVbLabel m_lblLine;
        private ctlVbLabel m_lblProtractor;
        private ctlVbLabel m_lblPolygon;
        private ctlVbLabel m_lblEllipse;
        private ctlVbLabel m_lblRect;
        private ctlVbLabel m_lblArrow;
        private System.Windows.Forms.ToolTip m_tip;
        private ctlVbLabel m_cmdSave;
        private ctlVbLabel m_cmdOpen;
        private ctlVbLabel m_cmdClearShapesAll;
        private ctlVbLabel m_cmdTable;
        private ctlVbLabel m_cmdRevertImage;
        private ctlVbLabel m_cmdScaleOffSetAll;
        private ctlVbLabel m_cmdDummycolor;
        private ctlVbLabel m_cmdWinWidthAll;
        private ctlVbLabel m_cmdChangeWinWidth;
        private ctlVbLabel m_cmdClearDummycolor;
        private ctlVbLabel m_cmdClearImageAll;
        private ctlVbLabel m_cmdAutoFit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Panel pnlTitle;
        private Microsoft.Samples.StraightLine straightLine2;
        private ctlVbLabel m_lblHide;
        private ctlVbLabel m_lblRotateLeft;
        private ctlVbLabel m_lblRotateRight;
        private ctlVbLabel m_lblMirrorVertical;
        private ctlVbLabel m_lblMirrorHorizontal;
        private ctlVbLabel m_lblShapeText;
        private ctlVbLabel m_cmdHideDicomInfo;
        private ctlVbLabel m_cmdCalculator;
        private Microsoft.Samples.StraightLine straightLine5;
        private Microsoft.Samples.StraightLine straightLine4;
        private Microsoft.Samples.StraightLine straightLine3;
        private Microsoft.Samples.StraightLine straightLine1;
        private Microsoft.Samples.StraightLine lineBottom;
        private ctlVbLabel m_cmdSendReport;
        /// <summary>
        /// One editor serves both boxes. MouseDown, SetShapeText and the double-click handler
        /// position it, and its Leave handler writes to the box that has focus.
        /// </summary>
        internal System.Windows.Forms.TextBox m_txtTextEdit;
        private ctlVbLabel m_lblArrowLine;
        public ctlVbLabel m_cmdClearShape;
        private System.Windows.Forms.StatusStrip stsStatus;
        private ctlVbLabel m_cmdPrintSet;
        private ctlVbLabel m_cmdPrint;
        private System.Windows.Forms.ToolStripStatusLabel tslLabel;
        private ctlVbLabel m_cmdReversedPhase;
        private ctlVbLabel m_cmdROI;
        private System.Windows.Forms.ContextMenuStrip m_TextMenu;
        private System.Windows.Forms.ToolStripMenuItem mnu_Font;
        private ctlVbLabel m_cmdDicomFont;
        private ctlVbLabel m_cmdWinWidth;
        private ctlVbLabel m_cmdPlay;
        public ctlVbLabel m_cmdSelectAllImage;
        private Microsoft.Samples.StraightLine straightLine6;
        private ctlVbLabel m_cmdLungWindow;
        private ctlVbLabel m_cmdChestWindow;
        private ctlVbLabel m_cmdBoneWindow;
        private ctlVbLabel m_cmdBrainWindow;
        public ctlVbLabel m_cmdComment;
        private ctlVbLabel m_cmdMagnifierSetting;
        internal ctlVbLabel m_cmdMagnifier;
        public AxVBoxLib.AxVBox axViewBox;
        private ctlVbLabel ctlVbLabel1;
        private ctlVbLabel ctlVbLabel2;
        private System.Windows.Forms.ToolStripMenuItem mnu_FontSize;
        private System.Windows.Forms.ToolStripMenuItem mnu_Sign;
        private ctlVbLabel m_lblShapeBurn;
        /// <summary>
        /// The wheel handler reads Checked on every event to choose between paging and zoom.
        /// </summary>
        private System.Windows.Forms.CheckBox chbStack;
        public AxVBoxLib.AxVBox axViewBoxCompare;
        internal System.Windows.Forms.TextBox m_txtTextEditCom;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // With disposing true and components present, the upper box is disposed explicitly
            // before components. base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                axViewBox.Dispose();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlViewBoxCompare));
            this.m_splitControl = new System.Windows.Forms.SplitContainer();
            this.axViewBoxCompare = new AxVBoxLib.AxVBox();
            this.m_txtTextEdit = new System.Windows.Forms.TextBox();
            this.axViewBox = new AxVBoxLib.AxVBox();
            this.lineBottom = new Microsoft.Samples.StraightLine();
            this.pnlTool = new System.Windows.Forms.Panel();
            this.chbStack = new System.Windows.Forms.CheckBox();
            this.straightLine6 = new Microsoft.Samples.StraightLine();
            this.straightLine2 = new Microsoft.Samples.StraightLine();
            this.straightLine5 = new Microsoft.Samples.StraightLine();
            this.straightLine4 = new Microsoft.Samples.StraightLine();
            this.straightLine3 = new Microsoft.Samples.StraightLine();
            this.straightLine1 = new Microsoft.Samples.StraightLine();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.m_tip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.stsStatus = new System.Windows.Forms.StatusStrip();
            this.tslLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_TextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnu_Font = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_FontSize = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_Sign = new System.Windows.Forms.ToolStripMenuItem();
            this.m_txtTextEditCom = new System.Windows.Forms.TextBox();
            this.m_cmdChangeWinWidth = new ctlVbLabel(this.components);
            this.m_lblShapeBurn = new ctlVbLabel(this.components);
            this.ctlVbLabel2 = new ctlVbLabel(this.components);
            this.ctlVbLabel1 = new ctlVbLabel(this.components);
            this.m_cmdMagnifierSetting = new ctlVbLabel(this.components);
            this.m_cmdMagnifier = new ctlVbLabel(this.components);
            this.m_cmdComment = new ctlVbLabel(this.components);
            this.m_cmdLungWindow = new ctlVbLabel(this.components);
            this.m_cmdChestWindow = new ctlVbLabel(this.components);
            this.m_cmdBoneWindow = new ctlVbLabel(this.components);
            this.m_cmdBrainWindow = new ctlVbLabel(this.components);
            this.m_cmdSelectAllImage = new ctlVbLabel(this.components);
            this.m_cmdPlay = new ctlVbLabel(this.components);
            this.m_cmdWinWidth = new ctlVbLabel(this.components);
            this.m_cmdDicomFont = new ctlVbLabel(this.components);
            this.m_cmdROI = new ctlVbLabel(this.components);
            this.m_cmdReversedPhase = new ctlVbLabel(this.components);
            this.m_cmdPrint = new ctlVbLabel(this.components);
            this.m_cmdPrintSet = new ctlVbLabel(this.components);
            this.m_lblArrowLine = new ctlVbLabel(this.components);
            this.m_cmdSendReport = new ctlVbLabel(this.components);
            this.m_cmdClearImageAll = new ctlVbLabel(this.components);
            this.m_cmdCalculator = new ctlVbLabel(this.components);
            this.m_cmdHideDicomInfo = new ctlVbLabel(this.components);
            this.m_lblShapeText = new ctlVbLabel(this.components);
            this.m_lblMirrorVertical = new ctlVbLabel(this.components);
            this.m_lblMirrorHorizontal = new ctlVbLabel(this.components);
            this.m_lblRotateLeft = new ctlVbLabel(this.components);
            this.m_lblRotateRight = new ctlVbLabel(this.components);
            this.m_lblHide = new ctlVbLabel(this.components);
            this.m_cmdClearDummycolor = new ctlVbLabel(this.components);
            this.m_cmdClearShapesAll = new ctlVbLabel(this.components);
            this.m_cmdClearShape = new ctlVbLabel(this.components);
            this.m_lblProtractor = new ctlVbLabel(this.components);
            this.m_cmdSave = new ctlVbLabel(this.components);
            this.m_cmdAutoFit = new ctlVbLabel(this.components);
            this.m_lblLine = new ctlVbLabel(this.components);
            this.m_cmdOpen = new ctlVbLabel(this.components);
            this.m_cmdTable = new ctlVbLabel(this.components);
            this.m_cmdWinWidthAll = new ctlVbLabel(this.components);
            this.m_lblRect = new ctlVbLabel(this.components);
            this.m_lblArrow = new ctlVbLabel(this.components);
            this.m_cmdRevertImage = new ctlVbLabel(this.components);
            this.m_cmdDummycolor = new ctlVbLabel(this.components);
            this.m_lblEllipse = new ctlVbLabel(this.components);
            this.m_lblPolygon = new ctlVbLabel(this.components);
            this.m_cmdScaleOffSetAll = new ctlVbLabel(this.components);
            this.ctlVbBotton1 = new ctlVbLabel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_splitControl)).BeginInit();
            this.m_splitControl.Panel1.SuspendLayout();
            this.m_splitControl.Panel2.SuspendLayout();
            this.m_splitControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axViewBoxCompare)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axViewBox)).BeginInit();
            this.pnlTool.SuspendLayout();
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
            this.m_splitControl.Panel1.Controls.Add(this.m_txtTextEditCom);
            this.m_splitControl.Panel1.Controls.Add(this.axViewBoxCompare);
            this.m_splitControl.Panel1.Controls.Add(this.m_txtTextEdit);
            this.m_splitControl.Panel1.Controls.Add(this.axViewBox);
            this.m_splitControl.Panel1.Controls.Add(this.m_cmdChangeWinWidth);
            this.m_splitControl.Panel1.Controls.Add(this.lineBottom);
            this.m_splitControl.Panel1.SizeChanged += new System.EventHandler(this.m_splitControl_Panel1_SizeChanged);
            // 
            // m_splitControl.Panel2
            // 
            this.m_splitControl.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.m_splitControl.Panel2.Controls.Add(this.pnlTool);
            this.m_splitControl.Panel2MinSize = 130;
            this.m_splitControl.Size = new System.Drawing.Size(714, 631);
            this.m_splitControl.SplitterDistance = 579;
            this.m_splitControl.TabIndex = 0;
            // 
            // axViewBoxCompare
            // 
            this.axViewBoxCompare.Enabled = true;
            this.axViewBoxCompare.Location = new System.Drawing.Point(0, 316);
            this.axViewBoxCompare.Name = "axViewBoxCompare";
            this.axViewBoxCompare.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axViewBoxCompare.OcxState")));
            this.axViewBoxCompare.Size = new System.Drawing.Size(577, 310);
            this.axViewBoxCompare.TabIndex = 45;
            this.axViewBoxCompare.MouseDownEvent += new AxVBoxLib._DVBoxEvents_MouseDownEventHandler(this.axViewBox_MouseDownEvent);
            this.axViewBoxCompare.MouseMoveEvent += new AxVBoxLib._DVBoxEvents_MouseMoveEventHandler(this.axViewBox_MouseMoveEvent);
            this.axViewBoxCompare.MouseUpEvent += new AxVBoxLib._DVBoxEvents_MouseUpEventHandler(this.axViewBox_MouseUpEvent);
            this.axViewBoxCompare.KeyDownEvent += new AxVBoxLib._DVBoxEvents_KeyDownEventHandler(this.axViewBox_KeyDownEvent);
            this.axViewBoxCompare.KeyUpEvent += new AxVBoxLib._DVBoxEvents_KeyUpEventHandler(this.axViewBox_KeyUpEvent);
            this.axViewBoxCompare.MouseWheelEvent += new AxVBoxLib._DVBoxEvents_MouseWheelEventHandler(this.axViewBox_MouseWheelEvent);
            this.axViewBoxCompare.DblClick += new System.EventHandler(this.axViewBox_DblClick);
            this.axViewBoxCompare.Enter += new System.EventHandler(this.axViewBoxCompare_Enter);
            // 
            // m_txtTextEdit
            // 
            this.m_txtTextEdit.BackColor = System.Drawing.Color.White;
            this.m_txtTextEdit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtTextEdit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtTextEdit.ForeColor = System.Drawing.Color.Black;
            this.m_txtTextEdit.Location = new System.Drawing.Point(23, 30);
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
            this.axViewBox.Enabled = true;
            this.axViewBox.Location = new System.Drawing.Point(0, 0);
            this.axViewBox.Name = "axViewBox";
            this.axViewBox.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axViewBox.OcxState")));
            this.axViewBox.Size = new System.Drawing.Size(577, 310);
            this.axViewBox.TabIndex = 19;
            this.axViewBox.MouseDownEvent += new AxVBoxLib._DVBoxEvents_MouseDownEventHandler(this.axViewBox_MouseDownEvent);
            this.axViewBox.MouseMoveEvent += new AxVBoxLib._DVBoxEvents_MouseMoveEventHandler(this.axViewBox_MouseMoveEvent);
            this.axViewBox.MouseUpEvent += new AxVBoxLib._DVBoxEvents_MouseUpEventHandler(this.axViewBox_MouseUpEvent);
            this.axViewBox.KeyDownEvent += new AxVBoxLib._DVBoxEvents_KeyDownEventHandler(this.axViewBox_KeyDownEvent);
            this.axViewBox.KeyUpEvent += new AxVBoxLib._DVBoxEvents_KeyUpEventHandler(this.axViewBox_KeyUpEvent);
            this.axViewBox.MouseWheelEvent += new AxVBoxLib._DVBoxEvents_MouseWheelEventHandler(this.axViewBox_MouseWheelEvent);
            this.axViewBox.DblClick += new System.EventHandler(this.axViewBox_DblClick);
            this.axViewBox.Enter += new System.EventHandler(this.axViewBox_Enter);
            // 
            // lineBottom
            // 
            this.lineBottom.BackColor = System.Drawing.Color.Transparent;
            this.lineBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lineBottom.ForeColor = System.Drawing.Color.DarkBlue;
            this.lineBottom.LineType = Microsoft.Samples.StraightLineTypes.Horizontal;
            this.lineBottom.Location = new System.Drawing.Point(0, 628);
            this.lineBottom.Name = "lineBottom";
            this.lineBottom.Size = new System.Drawing.Size(577, 1);
            this.lineBottom.TabIndex = 44;
            this.lineBottom.Text = "straightLine8";
            // 
            // pnlTool
            // 
            this.pnlTool.AutoScroll = true;
            this.pnlTool.BackColor = System.Drawing.Color.FromArgb(234, 239, 244);
            this.pnlTool.Controls.Add(this.chbStack);
            this.pnlTool.Controls.Add(this.m_lblShapeBurn);
            this.pnlTool.Controls.Add(this.ctlVbLabel2);
            this.pnlTool.Controls.Add(this.ctlVbLabel1);
            this.pnlTool.Controls.Add(this.m_cmdMagnifierSetting);
            this.pnlTool.Controls.Add(this.m_cmdMagnifier);
            this.pnlTool.Controls.Add(this.m_cmdComment);
            this.pnlTool.Controls.Add(this.m_cmdLungWindow);
            this.pnlTool.Controls.Add(this.m_cmdChestWindow);
            this.pnlTool.Controls.Add(this.m_cmdBoneWindow);
            this.pnlTool.Controls.Add(this.m_cmdBrainWindow);
            this.pnlTool.Controls.Add(this.straightLine6);
            this.pnlTool.Controls.Add(this.m_cmdSelectAllImage);
            this.pnlTool.Controls.Add(this.m_cmdPlay);
            this.pnlTool.Controls.Add(this.m_cmdWinWidth);
            this.pnlTool.Controls.Add(this.m_cmdDicomFont);
            this.pnlTool.Controls.Add(this.m_cmdROI);
            this.pnlTool.Controls.Add(this.m_cmdReversedPhase);
            this.pnlTool.Controls.Add(this.m_cmdPrint);
            this.pnlTool.Controls.Add(this.m_cmdPrintSet);
            this.pnlTool.Controls.Add(this.m_lblArrowLine);
            this.pnlTool.Controls.Add(this.m_cmdSendReport);
            this.pnlTool.Controls.Add(this.m_cmdClearImageAll);
            this.pnlTool.Controls.Add(this.straightLine2);
            this.pnlTool.Controls.Add(this.straightLine5);
            this.pnlTool.Controls.Add(this.straightLine4);
            this.pnlTool.Controls.Add(this.straightLine3);
            this.pnlTool.Controls.Add(this.straightLine1);
            this.pnlTool.Controls.Add(this.m_cmdCalculator);
            this.pnlTool.Controls.Add(this.m_cmdHideDicomInfo);
            this.pnlTool.Controls.Add(this.m_lblShapeText);
            this.pnlTool.Controls.Add(this.m_lblMirrorVertical);
            this.pnlTool.Controls.Add(this.m_lblMirrorHorizontal);
            this.pnlTool.Controls.Add(this.m_lblRotateLeft);
            this.pnlTool.Controls.Add(this.m_lblRotateRight);
            this.pnlTool.Controls.Add(this.m_lblHide);
            this.pnlTool.Controls.Add(this.pnlTitle);
            this.pnlTool.Controls.Add(this.m_cmdClearDummycolor);
            this.pnlTool.Controls.Add(this.m_cmdClearShapesAll);
            this.pnlTool.Controls.Add(this.m_cmdClearShape);
            this.pnlTool.Controls.Add(this.m_lblProtractor);
            this.pnlTool.Controls.Add(this.m_cmdSave);
            this.pnlTool.Controls.Add(this.m_cmdAutoFit);
            this.pnlTool.Controls.Add(this.m_lblLine);
            this.pnlTool.Controls.Add(this.m_cmdOpen);
            this.pnlTool.Controls.Add(this.m_cmdTable);
            this.pnlTool.Controls.Add(this.m_cmdWinWidthAll);
            this.pnlTool.Controls.Add(this.m_lblRect);
            this.pnlTool.Controls.Add(this.m_lblArrow);
            this.pnlTool.Controls.Add(this.m_cmdRevertImage);
            this.pnlTool.Controls.Add(this.m_cmdDummycolor);
            this.pnlTool.Controls.Add(this.m_lblEllipse);
            this.pnlTool.Controls.Add(this.m_lblPolygon);
            this.pnlTool.Controls.Add(this.m_cmdScaleOffSetAll);
            this.pnlTool.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTool.Location = new System.Drawing.Point(0, 0);
            this.pnlTool.Name = "pnlTool";
            this.pnlTool.Size = new System.Drawing.Size(125, 629);
            this.pnlTool.TabIndex = 0;
            // 
            // chbStack
            // 
            this.chbStack.AutoSize = true;
            this.chbStack.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chbStack.Location = new System.Drawing.Point(9, 511);
            this.chbStack.Name = "chbStack";
            this.chbStack.Size = new System.Drawing.Size(110, 18);
            this.chbStack.TabIndex = 64;
            this.chbStack.Text = "鼠标滚轮翻页";
            this.chbStack.UseVisualStyleBackColor = true;
            // 
            // straightLine6
            // 
            this.straightLine6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.straightLine6.BackColor = System.Drawing.Color.Transparent;
            this.straightLine6.ForeColor = System.Drawing.Color.DarkBlue;
            this.straightLine6.LineType = Microsoft.Samples.StraightLineTypes.Horizontal;
            this.straightLine6.Location = new System.Drawing.Point(19, 467);
            this.straightLine6.Name = "straightLine6";
            this.straightLine6.Size = new System.Drawing.Size(85, 10);
            this.straightLine6.TabIndex = 52;
            this.straightLine6.Text = "straightLine6";
            // 
            // straightLine2
            // 
            this.straightLine2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.straightLine2.BackColor = System.Drawing.Color.Transparent;
            this.straightLine2.ForeColor = System.Drawing.Color.DarkBlue;
            this.straightLine2.LineType = Microsoft.Samples.StraightLineTypes.Horizontal;
            this.straightLine2.Location = new System.Drawing.Point(20, 39);
            this.straightLine2.Name = "straightLine2";
            this.straightLine2.Size = new System.Drawing.Size(84, 10);
            this.straightLine2.TabIndex = 29;
            this.straightLine2.Text = "straightLine2";
            // 
            // straightLine5
            // 
            this.straightLine5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.straightLine5.BackColor = System.Drawing.Color.Transparent;
            this.straightLine5.ForeColor = System.Drawing.Color.DarkBlue;
            this.straightLine5.LineType = Microsoft.Samples.StraightLineTypes.Horizontal;
            this.straightLine5.Location = new System.Drawing.Point(19, 427);
            this.straightLine5.Name = "straightLine5";
            this.straightLine5.Size = new System.Drawing.Size(85, 10);
            this.straightLine5.TabIndex = 41;
            this.straightLine5.Text = "straightLine5";
            // 
            // straightLine4
            // 
            this.straightLine4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.straightLine4.BackColor = System.Drawing.Color.Transparent;
            this.straightLine4.ForeColor = System.Drawing.Color.DarkBlue;
            this.straightLine4.LineType = Microsoft.Samples.StraightLineTypes.Horizontal;
            this.straightLine4.Location = new System.Drawing.Point(20, 277);
            this.straightLine4.Name = "straightLine4";
            this.straightLine4.Size = new System.Drawing.Size(84, 10);
            this.straightLine4.TabIndex = 40;
            this.straightLine4.Text = "straightLine4";
            // 
            // straightLine3
            // 
            this.straightLine3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.straightLine3.BackColor = System.Drawing.Color.Transparent;
            this.straightLine3.ForeColor = System.Drawing.Color.DarkBlue;
            this.straightLine3.LineType = Microsoft.Samples.StraightLineTypes.Horizontal;
            this.straightLine3.Location = new System.Drawing.Point(19, 208);
            this.straightLine3.Name = "straightLine3";
            this.straightLine3.Size = new System.Drawing.Size(85, 10);
            this.straightLine3.TabIndex = 39;
            this.straightLine3.Text = "straightLine3";
            // 
            // straightLine1
            // 
            this.straightLine1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.straightLine1.BackColor = System.Drawing.Color.Transparent;
            this.straightLine1.ForeColor = System.Drawing.Color.DarkBlue;
            this.straightLine1.LineType = Microsoft.Samples.StraightLineTypes.Horizontal;
            this.straightLine1.Location = new System.Drawing.Point(19, 136);
            this.straightLine1.Name = "straightLine1";
            this.straightLine1.Size = new System.Drawing.Size(85, 10);
            this.straightLine1.TabIndex = 38;
            this.straightLine1.Text = "straightLine1";
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTitle.BackgroundImage")));
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(125, 16);
            this.pnlTitle.TabIndex = 27;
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
            this.stsStatus.Size = new System.Drawing.Size(714, 22);
            this.stsStatus.TabIndex = 0;
            this.stsStatus.Text = "statusStrip1";
            // 
            // tslLabel
            // 
            this.tslLabel.Name = "tslLabel";
            this.tslLabel.Size = new System.Drawing.Size(53, 17);
            this.tslLabel.Text = "当前操作";
            // 
            // m_TextMenu
            // 
            this.m_TextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Font,
            this.mnu_FontSize,
            this.mnu_Sign});
            this.m_TextMenu.Name = "m_TextMenu";
            this.m_TextMenu.Size = new System.Drawing.Size(143, 70);
            // 
            // mnu_Font
            // 
            this.mnu_Font.Name = "mnu_Font";
            this.mnu_Font.Size = new System.Drawing.Size(142, 22);
            this.mnu_Font.Text = "修改字体";
            this.mnu_Font.Click += new System.EventHandler(this.mnu_Font_Click);
            // 
            // mnu_FontSize
            // 
            this.mnu_FontSize.Name = "mnu_FontSize";
            this.mnu_FontSize.Size = new System.Drawing.Size(142, 22);
            this.mnu_FontSize.Text = "修改标注大小";
            this.mnu_FontSize.Click += new System.EventHandler(this.mnu_FontSize_Click);
            // 
            // mnu_Sign
            // 
            this.mnu_Sign.Name = "mnu_Sign";
            this.mnu_Sign.Size = new System.Drawing.Size(142, 22);
            this.mnu_Sign.Text = "标注刻入图像";
            this.mnu_Sign.Visible = false;
            this.mnu_Sign.Click += new System.EventHandler(this.mnu_Sign_Click);
            // 
            // m_txtTextEditCom
            // 
            this.m_txtTextEditCom.BackColor = System.Drawing.Color.White;
            this.m_txtTextEditCom.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtTextEditCom.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtTextEditCom.ForeColor = System.Drawing.Color.Black;
            this.m_txtTextEditCom.Location = new System.Drawing.Point(23, 573);
            this.m_txtTextEditCom.Name = "m_txtTextEditCom";
            this.m_txtTextEditCom.Size = new System.Drawing.Size(85, 19);
            this.m_txtTextEditCom.TabIndex = 46;
            this.m_txtTextEditCom.Visible = false;
            // 
            // m_cmdChangeWinWidth
            // 
            this.m_cmdChangeWinWidth.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdChangeWinWidth.BackColor = System.Drawing.Color.FromArgb(234, 239, 244);
            this.m_cmdChangeWinWidth.Desc = "单击右键并拖移,改变窗宽窗位";
            this.m_cmdChangeWinWidth.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdChangeWinWidth.Image")));
            this.m_cmdChangeWinWidth.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_cmdChangeWinWidth.ImageOver")));
            this.m_cmdChangeWinWidth.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_cmdChangeWinWidth.ImageSelected")));
            this.m_cmdChangeWinWidth.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_cmdChangeWinWidth.ImgNormal")));
            this.m_cmdChangeWinWidth.IsDoubleStatus = false;
            this.m_cmdChangeWinWidth.IsSelected = false;
            this.m_cmdChangeWinWidth.IsUpClicked = false;
            this.m_cmdChangeWinWidth.Location = new System.Drawing.Point(190, 439);
            this.m_cmdChangeWinWidth.Name = "m_cmdChangeWinWidth";
            this.m_cmdChangeWinWidth.ShapeOperator = VbShapeOperator.SetWinWidth;
            this.m_cmdChangeWinWidth.ShapeType = VbShapeType.NONE;
            this.m_cmdChangeWinWidth.Size = new System.Drawing.Size(24, 26);
            this.m_cmdChangeWinWidth.TabIndex = 18;
            this.m_cmdChangeWinWidth.Tip = "改变窗宽窗位";
            this.m_cmdChangeWinWidth.Visible = false;
            // 
            // m_lblShapeBurn
            // 
            this.m_lblShapeBurn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_lblShapeBurn.Desc = "刻入标注";
            this.m_lblShapeBurn.Enabled = false;
            this.m_lblShapeBurn.Image = ((System.Drawing.Image)(resources.GetObject("m_lblShapeBurn.Image")));
            this.m_lblShapeBurn.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_lblShapeBurn.ImageOver")));
            this.m_lblShapeBurn.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_lblShapeBurn.ImageSelected")));
            this.m_lblShapeBurn.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_lblShapeBurn.ImgNormal")));
            this.m_lblShapeBurn.IsDoubleStatus = false;
            this.m_lblShapeBurn.IsSelected = false;
            this.m_lblShapeBurn.IsUpClicked = true;
            this.m_lblShapeBurn.Location = new System.Drawing.Point(79, 109);
            this.m_lblShapeBurn.Name = "m_lblShapeBurn";
            this.m_lblShapeBurn.ShapeOperator = VbShapeOperator.BurnActiveShape;
            this.m_lblShapeBurn.ShapeType = VbShapeType.NONE;
            this.m_lblShapeBurn.Size = new System.Drawing.Size(25, 24);
            this.m_lblShapeBurn.TabIndex = 63;
            this.m_lblShapeBurn.Tip = "刻入标注";
            this.m_lblShapeBurn.Visible = false;
            // 
            // ctlVbLabel2
            // 
            this.ctlVbLabel2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ctlVbLabel2.Desc = "耳蜗窗";
            this.ctlVbLabel2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlVbLabel2.ImageOver = null;
            this.ctlVbLabel2.ImageSelected = null;
            this.ctlVbLabel2.ImgNormal = null;
            this.ctlVbLabel2.IsDoubleStatus = false;
            this.ctlVbLabel2.IsSelected = false;
            this.ctlVbLabel2.IsUpClicked = true;
            this.ctlVbLabel2.Location = new System.Drawing.Point(79, 606);
            this.ctlVbLabel2.Name = "ctlVbLabel2";
            this.ctlVbLabel2.ShapeOperator = VbShapeOperator.WindowLevel;
            this.ctlVbLabel2.ShapeType = VbShapeType.NONE;
            this.ctlVbLabel2.Size = new System.Drawing.Size(41, 18);
            this.ctlVbLabel2.TabIndex = 61;
            this.ctlVbLabel2.Tag = "耳蜗";
            this.ctlVbLabel2.Text = "耳蜗";
            this.ctlVbLabel2.Tip = "耳蜗窗";
            // 
            // ctlVbLabel1
            // 
            this.ctlVbLabel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ctlVbLabel1.Desc = "纵隔窗";
            this.ctlVbLabel1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlVbLabel1.ImageOver = null;
            this.ctlVbLabel1.ImageSelected = null;
            this.ctlVbLabel1.ImgNormal = null;
            this.ctlVbLabel1.IsDoubleStatus = false;
            this.ctlVbLabel1.IsSelected = false;
            this.ctlVbLabel1.IsUpClicked = true;
            this.ctlVbLabel1.Location = new System.Drawing.Point(21, 606);
            this.ctlVbLabel1.Name = "ctlVbLabel1";
            this.ctlVbLabel1.ShapeOperator = VbShapeOperator.WindowLevel;
            this.ctlVbLabel1.ShapeType = VbShapeType.NONE;
            this.ctlVbLabel1.Size = new System.Drawing.Size(37, 19);
            this.ctlVbLabel1.TabIndex = 60;
            this.ctlVbLabel1.Tag = "纵隔";
            this.ctlVbLabel1.Text = "纵隔";
            this.ctlVbLabel1.Tip = "纵隔窗";
            // 
            // m_cmdMagnifierSetting
            // 
            this.m_cmdMagnifierSetting.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdMagnifierSetting.Desc = "放大镜设置";
            this.m_cmdMagnifierSetting.Enabled = false;
            this.m_cmdMagnifierSetting.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdMagnifierSetting.Image")));
            this.m_cmdMagnifierSetting.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_cmdMagnifierSetting.ImageOver")));
            this.m_cmdMagnifierSetting.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_cmdMagnifierSetting.ImageSelected")));
            this.m_cmdMagnifierSetting.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_cmdMagnifierSetting.ImgNormal")));
            this.m_cmdMagnifierSetting.IsDoubleStatus = false;
            this.m_cmdMagnifierSetting.IsSelected = false;
            this.m_cmdMagnifierSetting.IsUpClicked = true;
            this.m_cmdMagnifierSetting.Location = new System.Drawing.Point(17, 400);
            this.m_cmdMagnifierSetting.Name = "m_cmdMagnifierSetting";
            this.m_cmdMagnifierSetting.ShapeOperator = VbShapeOperator.MagnifierSetting;
            this.m_cmdMagnifierSetting.ShapeType = VbShapeType.NONE;
            this.m_cmdMagnifierSetting.Size = new System.Drawing.Size(25, 24);
            this.m_cmdMagnifierSetting.TabIndex = 59;
            this.m_cmdMagnifierSetting.Tip = "放大镜设置";
            // 
            // m_cmdMagnifier
            // 
            this.m_cmdMagnifier.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdMagnifier.Desc = "放大镜";
            this.m_cmdMagnifier.Enabled = false;
            this.m_cmdMagnifier.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdMagnifier.Image")));
            this.m_cmdMagnifier.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_cmdMagnifier.ImageOver")));
            this.m_cmdMagnifier.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_cmdMagnifier.ImageSelected")));
            this.m_cmdMagnifier.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_cmdMagnifier.ImgNormal")));
            this.m_cmdMagnifier.IsDoubleStatus = true;
            this.m_cmdMagnifier.IsSelected = false;
            this.m_cmdMagnifier.IsUpClicked = false;
            this.m_cmdMagnifier.Location = new System.Drawing.Point(17, 365);
            this.m_cmdMagnifier.Name = "m_cmdMagnifier";
            this.m_cmdMagnifier.ShapeOperator = VbShapeOperator.Magnifier;
            this.m_cmdMagnifier.ShapeType = VbShapeType.NONE;
            this.m_cmdMagnifier.Size = new System.Drawing.Size(25, 24);
            this.m_cmdMagnifier.TabIndex = 58;
            this.m_cmdMagnifier.Tip = "放大镜";
            // 
            // m_cmdComment
            // 
            this.m_cmdComment.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdComment.Desc = "评片";
            this.m_cmdComment.Enabled = false;
            this.m_cmdComment.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdComment.Image")));
            this.m_cmdComment.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_cmdComment.ImageOver")));
            this.m_cmdComment.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_cmdComment.ImageSelected")));
            this.m_cmdComment.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_cmdComment.ImgNormal")));
            this.m_cmdComment.IsDoubleStatus = false;
            this.m_cmdComment.IsSelected = false;
            this.m_cmdComment.IsUpClicked = true;
            this.m_cmdComment.Location = new System.Drawing.Point(79, 17);
            this.m_cmdComment.Name = "m_cmdComment";
            this.m_cmdComment.ShapeOperator = VbShapeOperator.Comment;
            this.m_cmdComment.ShapeType = VbShapeType.NONE;
            this.m_cmdComment.Size = new System.Drawing.Size(25, 24);
            this.m_cmdComment.TabIndex = 57;
            this.m_cmdComment.Tip = "评片";
            // 
            // m_cmdLungWindow
            // 
            this.m_cmdLungWindow.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdLungWindow.Desc = "肺窗";
            this.m_cmdLungWindow.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdLungWindow.ImageOver = null;
            this.m_cmdLungWindow.ImageSelected = null;
            this.m_cmdLungWindow.ImgNormal = null;
            this.m_cmdLungWindow.IsDoubleStatus = false;
            this.m_cmdLungWindow.IsSelected = false;
            this.m_cmdLungWindow.IsUpClicked = true;
            this.m_cmdLungWindow.Location = new System.Drawing.Point(82, 573);
            this.m_cmdLungWindow.Name = "m_cmdLungWindow";
            this.m_cmdLungWindow.ShapeOperator = VbShapeOperator.WindowLevel;
            this.m_cmdLungWindow.ShapeType = VbShapeType.NONE;
            this.m_cmdLungWindow.Size = new System.Drawing.Size(25, 24);
            this.m_cmdLungWindow.TabIndex = 56;
            this.m_cmdLungWindow.Tag = "肺";
            this.m_cmdLungWindow.Text = "肺";
            this.m_cmdLungWindow.Tip = "肺窗";
            // 
            // m_cmdChestWindow
            // 
            this.m_cmdChestWindow.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdChestWindow.Desc = "脑窗";
            this.m_cmdChestWindow.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdChestWindow.ImageOver = null;
            this.m_cmdChestWindow.ImageSelected = null;
            this.m_cmdChestWindow.ImgNormal = null;
            this.m_cmdChestWindow.IsDoubleStatus = false;
            this.m_cmdChestWindow.IsSelected = false;
            this.m_cmdChestWindow.IsUpClicked = true;
            this.m_cmdChestWindow.Location = new System.Drawing.Point(22, 573);
            this.m_cmdChestWindow.Name = "m_cmdChestWindow";
            this.m_cmdChestWindow.ShapeOperator = VbShapeOperator.WindowLevel;
            this.m_cmdChestWindow.ShapeType = VbShapeType.NONE;
            this.m_cmdChestWindow.Size = new System.Drawing.Size(25, 24);
            this.m_cmdChestWindow.TabIndex = 55;
            this.m_cmdChestWindow.Tag = "脑";
            this.m_cmdChestWindow.Text = "脑";
            this.m_cmdChestWindow.Tip = "脑窗";
            // 
            // m_cmdBoneWindow
            // 
            this.m_cmdBoneWindow.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdBoneWindow.Desc = "腹窗";
            this.m_cmdBoneWindow.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdBoneWindow.ImageOver = null;
            this.m_cmdBoneWindow.ImageSelected = null;
            this.m_cmdBoneWindow.ImgNormal = null;
            this.m_cmdBoneWindow.IsDoubleStatus = false;
            this.m_cmdBoneWindow.IsSelected = false;
            this.m_cmdBoneWindow.IsUpClicked = true;
            this.m_cmdBoneWindow.Location = new System.Drawing.Point(82, 538);
            this.m_cmdBoneWindow.Name = "m_cmdBoneWindow";
            this.m_cmdBoneWindow.ShapeOperator = VbShapeOperator.WindowLevel;
            this.m_cmdBoneWindow.ShapeType = VbShapeType.NONE;
            this.m_cmdBoneWindow.Size = new System.Drawing.Size(25, 24);
            this.m_cmdBoneWindow.TabIndex = 54;
            this.m_cmdBoneWindow.Tag = "腹";
            this.m_cmdBoneWindow.Text = "腹";
            this.m_cmdBoneWindow.Tip = "腹窗";
            // 
            // m_cmdBrainWindow
            // 
            this.m_cmdBrainWindow.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdBrainWindow.AutoEllipsis = true;
            this.m_cmdBrainWindow.Desc = "颅骨窗";
            this.m_cmdBrainWindow.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdBrainWindow.ImageOver = null;
            this.m_cmdBrainWindow.ImageSelected = null;
            this.m_cmdBrainWindow.ImgNormal = null;
            this.m_cmdBrainWindow.IsDoubleStatus = false;
            this.m_cmdBrainWindow.IsSelected = false;
            this.m_cmdBrainWindow.IsUpClicked = true;
            this.m_cmdBrainWindow.Location = new System.Drawing.Point(22, 539);
            this.m_cmdBrainWindow.Name = "m_cmdBrainWindow";
            this.m_cmdBrainWindow.ShapeOperator = VbShapeOperator.WindowLevel;
            this.m_cmdBrainWindow.ShapeType = VbShapeType.NONE;
            this.m_cmdBrainWindow.Size = new System.Drawing.Size(25, 24);
            this.m_cmdBrainWindow.TabIndex = 53;
            this.m_cmdBrainWindow.Tag = "颅骨";
            this.m_cmdBrainWindow.Text = "颅";
            this.m_cmdBrainWindow.Tip = "颅骨窗";
            // 
            // m_cmdSelectAllImage
            // 
            this.m_cmdSelectAllImage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdSelectAllImage.Desc = "选中/取消 全部图像";
            this.m_cmdSelectAllImage.Enabled = false;
            this.m_cmdSelectAllImage.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdSelectAllImage.Image")));
            this.m_cmdSelectAllImage.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_cmdSelectAllImage.ImageOver")));
            this.m_cmdSelectAllImage.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_cmdSelectAllImage.ImageSelected")));
            this.m_cmdSelectAllImage.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_cmdSelectAllImage.ImgNormal")));
            this.m_cmdSelectAllImage.IsDoubleStatus = true;
            this.m_cmdSelectAllImage.IsSelected = false;
            this.m_cmdSelectAllImage.IsUpClicked = false;
            this.m_cmdSelectAllImage.Location = new System.Drawing.Point(79, 400);
            this.m_cmdSelectAllImage.Name = "m_cmdSelectAllImage";
            this.m_cmdSelectAllImage.ShapeOperator = VbShapeOperator.SelectAllImage;
            this.m_cmdSelectAllImage.ShapeType = VbShapeType.NONE;
            this.m_cmdSelectAllImage.Size = new System.Drawing.Size(25, 24);
            this.m_cmdSelectAllImage.TabIndex = 51;
            this.m_cmdSelectAllImage.Tip = "选中/取消 全部图像";
            // 
            // m_cmdPlay
            // 
            this.m_cmdPlay.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdPlay.Desc = "电影回放";
            this.m_cmdPlay.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdPlay.Image")));
            this.m_cmdPlay.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_cmdPlay.ImageOver")));
            this.m_cmdPlay.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_cmdPlay.ImageSelected")));
            this.m_cmdPlay.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_cmdPlay.ImgNormal")));
            this.m_cmdPlay.IsDoubleStatus = false;
            this.m_cmdPlay.IsSelected = false;
            this.m_cmdPlay.IsUpClicked = true;
            this.m_cmdPlay.Location = new System.Drawing.Point(18, 480);
            this.m_cmdPlay.Name = "m_cmdPlay";
            this.m_cmdPlay.ShapeOperator = VbShapeOperator.Play;
            this.m_cmdPlay.ShapeType = VbShapeType.NONE;
            this.m_cmdPlay.Size = new System.Drawing.Size(25, 24);
            this.m_cmdPlay.TabIndex = 50;
            this.m_cmdPlay.Tip = "电影回放";
            this.m_cmdPlay.Click += new System.EventHandler(this.m_cmdPlay_Click);
            // 
            // m_cmdWinWidth
            // 
            this.m_cmdWinWidth.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdWinWidth.Desc = "预设窗宽窗位";
            this.m_cmdWinWidth.Enabled = false;
            this.m_cmdWinWidth.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdWinWidth.Image")));
            this.m_cmdWinWidth.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_cmdWinWidth.ImageOver")));
            this.m_cmdWinWidth.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_cmdWinWidth.ImageSelected")));
            this.m_cmdWinWidth.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_cmdWinWidth.ImgNormal")));
            this.m_cmdWinWidth.IsDoubleStatus = false;
            this.m_cmdWinWidth.IsSelected = false;
            this.m_cmdWinWidth.IsUpClicked = true;
            this.m_cmdWinWidth.Location = new System.Drawing.Point(77, 480);
            this.m_cmdWinWidth.Name = "m_cmdWinWidth";
            this.m_cmdWinWidth.ShapeOperator = VbShapeOperator.SetDefaultWinWidth;
            this.m_cmdWinWidth.ShapeType = VbShapeType.NONE;
            this.m_cmdWinWidth.Size = new System.Drawing.Size(25, 24);
            this.m_cmdWinWidth.TabIndex = 49;
            this.m_cmdWinWidth.Tip = "预设窗宽窗位";
            // 
            // m_cmdDicomFont
            // 
            this.m_cmdDicomFont.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdDicomFont.Desc = "设置Dicom文本字体";
            this.m_cmdDicomFont.Enabled = false;
            this.m_cmdDicomFont.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdDicomFont.Image")));
            this.m_cmdDicomFont.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_cmdDicomFont.ImageOver")));
            this.m_cmdDicomFont.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_cmdDicomFont.ImageSelected")));
            this.m_cmdDicomFont.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_cmdDicomFont.ImgNormal")));
            this.m_cmdDicomFont.IsDoubleStatus = false;
            this.m_cmdDicomFont.IsSelected = false;
            this.m_cmdDicomFont.IsUpClicked = true;
            this.m_cmdDicomFont.Location = new System.Drawing.Point(79, 365);
            this.m_cmdDicomFont.Name = "m_cmdDicomFont";
            this.m_cmdDicomFont.ShapeOperator = VbShapeOperator.SetDicomTextFont;
            this.m_cmdDicomFont.ShapeType = VbShapeType.NONE;
            this.m_cmdDicomFont.Size = new System.Drawing.Size(25, 24);
            this.m_cmdDicomFont.TabIndex = 48;
            this.m_cmdDicomFont.Tip = "Dicom字体设置";
            // 
            // m_cmdROI
            // 
            this.m_cmdROI.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdROI.Desc = "ROI工具";
            this.m_cmdROI.Enabled = false;
            this.m_cmdROI.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdROI.Image")));
            this.m_cmdROI.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_cmdROI.ImageOver")));
            this.m_cmdROI.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_cmdROI.ImageSelected")));
            this.m_cmdROI.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_cmdROI.ImgNormal")));
            this.m_cmdROI.IsDoubleStatus = false;
            this.m_cmdROI.IsSelected = false;
            this.m_cmdROI.IsUpClicked = false;
            this.m_cmdROI.Location = new System.Drawing.Point(79, 326);
            this.m_cmdROI.Name = "m_cmdROI";
            this.m_cmdROI.ShapeOperator = VbShapeOperator.NONE;
            this.m_cmdROI.ShapeType = VbShapeType.ROI;
            this.m_cmdROI.Size = new System.Drawing.Size(25, 24);
            this.m_cmdROI.TabIndex = 47;
            this.m_cmdROI.Tip = "ROI工具";
            // 
            // m_cmdReversedPhase
            // 
            this.m_cmdReversedPhase.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdReversedPhase.Desc = "反相";
            this.m_cmdReversedPhase.Enabled = false;
            this.m_cmdReversedPhase.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdReversedPhase.Image")));
            this.m_cmdReversedPhase.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_cmdReversedPhase.ImageOver")));
            this.m_cmdReversedPhase.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_cmdReversedPhase.ImageSelected")));
            this.m_cmdReversedPhase.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_cmdReversedPhase.ImgNormal")));
            this.m_cmdReversedPhase.IsDoubleStatus = false;
            this.m_cmdReversedPhase.IsSelected = false;
            this.m_cmdReversedPhase.IsUpClicked = true;
            this.m_cmdReversedPhase.Location = new System.Drawing.Point(79, 290);
            this.m_cmdReversedPhase.Name = "m_cmdReversedPhase";
            this.m_cmdReversedPhase.ShapeOperator = VbShapeOperator.ReversedPhase;
            this.m_cmdReversedPhase.ShapeType = VbShapeType.NONE;
            this.m_cmdReversedPhase.Size = new System.Drawing.Size(25, 24);
            this.m_cmdReversedPhase.TabIndex = 46;
            this.m_cmdReversedPhase.Tip = "反相";
            // 
            // m_cmdPrint
            // 
            this.m_cmdPrint.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdPrint.Desc = "";
            this.m_cmdPrint.Enabled = false;
            this.m_cmdPrint.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdPrint.Image")));
            this.m_cmdPrint.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_cmdPrint.ImageOver")));
            this.m_cmdPrint.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_cmdPrint.ImageSelected")));
            this.m_cmdPrint.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_cmdPrint.ImgNormal")));
            this.m_cmdPrint.IsDoubleStatus = false;
            this.m_cmdPrint.IsSelected = false;
            this.m_cmdPrint.IsUpClicked = true;
            this.m_cmdPrint.Location = new System.Drawing.Point(77, 441);
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.ShapeOperator = VbShapeOperator.NONE;
            this.m_cmdPrint.ShapeType = VbShapeType.NONE;
            this.m_cmdPrint.Size = new System.Drawing.Size(25, 24);
            this.m_cmdPrint.TabIndex = 45;
            this.m_cmdPrint.Tip = "打印";
            this.m_cmdPrint.Click += new System.EventHandler(this.m_cmdPrint_Click);
            // 
            // m_cmdPrintSet
            // 
            this.m_cmdPrintSet.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdPrintSet.Desc = "打印设置";
            this.m_cmdPrintSet.Enabled = false;
            this.m_cmdPrintSet.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdPrintSet.Image")));
            this.m_cmdPrintSet.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_cmdPrintSet.ImageOver")));
            this.m_cmdPrintSet.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_cmdPrintSet.ImageSelected")));
            this.m_cmdPrintSet.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_cmdPrintSet.ImgNormal")));
            this.m_cmdPrintSet.IsDoubleStatus = false;
            this.m_cmdPrintSet.IsSelected = false;
            this.m_cmdPrintSet.IsUpClicked = true;
            this.m_cmdPrintSet.Location = new System.Drawing.Point(18, 441);
            this.m_cmdPrintSet.Name = "m_cmdPrintSet";
            this.m_cmdPrintSet.ShapeOperator = VbShapeOperator.NONE;
            this.m_cmdPrintSet.ShapeType = VbShapeType.NONE;
            this.m_cmdPrintSet.Size = new System.Drawing.Size(25, 24);
            this.m_cmdPrintSet.TabIndex = 44;
            this.m_cmdPrintSet.Tip = "打印设置";
            this.m_cmdPrintSet.Click += new System.EventHandler(this.m_cmdPrintSet_Click);
            // 
            // m_lblArrowLine
            // 
            this.m_lblArrowLine.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_lblArrowLine.Desc = "直线工具";
            this.m_lblArrowLine.Image = ((System.Drawing.Image)(resources.GetObject("m_lblArrowLine.Image")));
            this.m_lblArrowLine.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_lblArrowLine.ImageOver")));
            this.m_lblArrowLine.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_lblArrowLine.ImageSelected")));
            this.m_lblArrowLine.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_lblArrowLine.ImgNormal")));
            this.m_lblArrowLine.IsDoubleStatus = false;
            this.m_lblArrowLine.IsSelected = false;
            this.m_lblArrowLine.IsUpClicked = false;
            this.m_lblArrowLine.Location = new System.Drawing.Point(79, 50);
            this.m_lblArrowLine.Name = "m_lblArrowLine";
            this.m_lblArrowLine.ShapeOperator = VbShapeOperator.NONE;
            this.m_lblArrowLine.ShapeType = VbShapeType.Arrow;
            this.m_lblArrowLine.Size = new System.Drawing.Size(25, 24);
            this.m_lblArrowLine.TabIndex = 43;
            this.m_lblArrowLine.Tip = "直线工具";
            // 
            // m_cmdSendReport
            // 
            this.m_cmdSendReport.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdSendReport.Desc = "";
            this.m_cmdSendReport.Enabled = false;
            this.m_cmdSendReport.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdSendReport.Image")));
            this.m_cmdSendReport.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_cmdSendReport.ImageOver")));
            this.m_cmdSendReport.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_cmdSendReport.ImageSelected")));
            this.m_cmdSendReport.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_cmdSendReport.ImgNormal")));
            this.m_cmdSendReport.IsDoubleStatus = false;
            this.m_cmdSendReport.IsSelected = false;
            this.m_cmdSendReport.IsUpClicked = true;
            this.m_cmdSendReport.Location = new System.Drawing.Point(49, 400);
            this.m_cmdSendReport.Name = "m_cmdSendReport";
            this.m_cmdSendReport.ShapeOperator = VbShapeOperator.SendReport;
            this.m_cmdSendReport.ShapeType = VbShapeType.NONE;
            this.m_cmdSendReport.Size = new System.Drawing.Size(25, 24);
            this.m_cmdSendReport.TabIndex = 42;
            this.m_cmdSendReport.Tip = "发送报告单";
            // 
            // m_cmdClearImageAll
            // 
            this.m_cmdClearImageAll.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdClearImageAll.Desc = "清除所有图片";
            this.m_cmdClearImageAll.Enabled = false;
            this.m_cmdClearImageAll.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdClearImageAll.Image")));
            this.m_cmdClearImageAll.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_cmdClearImageAll.ImageOver")));
            this.m_cmdClearImageAll.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_cmdClearImageAll.ImageSelected")));
            this.m_cmdClearImageAll.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_cmdClearImageAll.ImgNormal")));
            this.m_cmdClearImageAll.IsDoubleStatus = false;
            this.m_cmdClearImageAll.IsSelected = false;
            this.m_cmdClearImageAll.IsUpClicked = true;
            this.m_cmdClearImageAll.Location = new System.Drawing.Point(49, 290);
            this.m_cmdClearImageAll.Name = "m_cmdClearImageAll";
            this.m_cmdClearImageAll.ShapeOperator = VbShapeOperator.ClearImageAll;
            this.m_cmdClearImageAll.ShapeType = VbShapeType.NONE;
            this.m_cmdClearImageAll.Size = new System.Drawing.Size(25, 24);
            this.m_cmdClearImageAll.TabIndex = 25;
            this.m_cmdClearImageAll.Tip = "清除所有图片";
            // 
            // m_cmdCalculator
            // 
            this.m_cmdCalculator.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdCalculator.Desc = "计算器";
            this.m_cmdCalculator.Enabled = false;
            this.m_cmdCalculator.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdCalculator.Image")));
            this.m_cmdCalculator.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_cmdCalculator.ImageOver")));
            this.m_cmdCalculator.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_cmdCalculator.ImageSelected")));
            this.m_cmdCalculator.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_cmdCalculator.ImgNormal")));
            this.m_cmdCalculator.IsDoubleStatus = false;
            this.m_cmdCalculator.IsSelected = false;
            this.m_cmdCalculator.IsUpClicked = true;
            this.m_cmdCalculator.Location = new System.Drawing.Point(49, 365);
            this.m_cmdCalculator.Name = "m_cmdCalculator";
            this.m_cmdCalculator.ShapeOperator = VbShapeOperator.Calculator;
            this.m_cmdCalculator.ShapeType = VbShapeType.NONE;
            this.m_cmdCalculator.Size = new System.Drawing.Size(25, 24);
            this.m_cmdCalculator.TabIndex = 37;
            this.m_cmdCalculator.Tip = "计算器";
            // 
            // m_cmdHideDicomInfo
            // 
            this.m_cmdHideDicomInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdHideDicomInfo.Desc = "当前操作:显示或隐藏Dicom信息";
            this.m_cmdHideDicomInfo.Enabled = false;
            this.m_cmdHideDicomInfo.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdHideDicomInfo.Image")));
            this.m_cmdHideDicomInfo.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_cmdHideDicomInfo.ImageOver")));
            this.m_cmdHideDicomInfo.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_cmdHideDicomInfo.ImageSelected")));
            this.m_cmdHideDicomInfo.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_cmdHideDicomInfo.ImgNormal")));
            this.m_cmdHideDicomInfo.IsDoubleStatus = true;
            this.m_cmdHideDicomInfo.IsSelected = false;
            this.m_cmdHideDicomInfo.IsUpClicked = false;
            this.m_cmdHideDicomInfo.Location = new System.Drawing.Point(18, 180);
            this.m_cmdHideDicomInfo.Name = "m_cmdHideDicomInfo";
            this.m_cmdHideDicomInfo.ShapeOperator = VbShapeOperator.DisplayDicomInfo;
            this.m_cmdHideDicomInfo.ShapeType = VbShapeType.NONE;
            this.m_cmdHideDicomInfo.Size = new System.Drawing.Size(25, 24);
            this.m_cmdHideDicomInfo.TabIndex = 36;
            this.m_cmdHideDicomInfo.Tip = "显示或隐藏Dicom信息";
            // 
            // m_lblShapeText
            // 
            this.m_lblShapeText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_lblShapeText.Desc = "文本工具";
            this.m_lblShapeText.Enabled = false;
            this.m_lblShapeText.Image = ((System.Drawing.Image)(resources.GetObject("m_lblShapeText.Image")));
            this.m_lblShapeText.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_lblShapeText.ImageOver")));
            this.m_lblShapeText.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_lblShapeText.ImageSelected")));
            this.m_lblShapeText.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_lblShapeText.ImgNormal")));
            this.m_lblShapeText.IsDoubleStatus = false;
            this.m_lblShapeText.IsSelected = false;
            this.m_lblShapeText.IsUpClicked = false;
            this.m_lblShapeText.Location = new System.Drawing.Point(49, 109);
            this.m_lblShapeText.Name = "m_lblShapeText";
            this.m_lblShapeText.ShapeOperator = VbShapeOperator.NONE;
            this.m_lblShapeText.ShapeType = VbShapeType.Text;
            this.m_lblShapeText.Size = new System.Drawing.Size(25, 24);
            this.m_lblShapeText.TabIndex = 35;
            this.m_lblShapeText.Tip = "文本工具";
            // 
            // m_lblMirrorVertical
            // 
            this.m_lblMirrorVertical.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_lblMirrorVertical.Desc = "";
            this.m_lblMirrorVertical.Enabled = false;
            this.m_lblMirrorVertical.Image = ((System.Drawing.Image)(resources.GetObject("m_lblMirrorVertical.Image")));
            this.m_lblMirrorVertical.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_lblMirrorVertical.ImageOver")));
            this.m_lblMirrorVertical.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_lblMirrorVertical.ImageSelected")));
            this.m_lblMirrorVertical.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_lblMirrorVertical.ImgNormal")));
            this.m_lblMirrorVertical.IsDoubleStatus = false;
            this.m_lblMirrorVertical.IsSelected = false;
            this.m_lblMirrorVertical.IsUpClicked = true;
            this.m_lblMirrorVertical.Location = new System.Drawing.Point(17, 249);
            this.m_lblMirrorVertical.Name = "m_lblMirrorVertical";
            this.m_lblMirrorVertical.ShapeOperator = VbShapeOperator.MirrorVertical;
            this.m_lblMirrorVertical.ShapeType = VbShapeType.NONE;
            this.m_lblMirrorVertical.Size = new System.Drawing.Size(25, 24);
            this.m_lblMirrorVertical.TabIndex = 34;
            this.m_lblMirrorVertical.Tip = "上下旋转180度";
            // 
            // m_lblMirrorHorizontal
            // 
            this.m_lblMirrorHorizontal.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_lblMirrorHorizontal.Desc = "";
            this.m_lblMirrorHorizontal.Enabled = false;
            this.m_lblMirrorHorizontal.Image = ((System.Drawing.Image)(resources.GetObject("m_lblMirrorHorizontal.Image")));
            this.m_lblMirrorHorizontal.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_lblMirrorHorizontal.ImageOver")));
            this.m_lblMirrorHorizontal.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_lblMirrorHorizontal.ImageSelected")));
            this.m_lblMirrorHorizontal.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_lblMirrorHorizontal.ImgNormal")));
            this.m_lblMirrorHorizontal.IsDoubleStatus = false;
            this.m_lblMirrorHorizontal.IsSelected = false;
            this.m_lblMirrorHorizontal.IsUpClicked = true;
            this.m_lblMirrorHorizontal.Location = new System.Drawing.Point(17, 221);
            this.m_lblMirrorHorizontal.Name = "m_lblMirrorHorizontal";
            this.m_lblMirrorHorizontal.ShapeOperator = VbShapeOperator.MirrorHorizontal;
            this.m_lblMirrorHorizontal.ShapeType = VbShapeType.NONE;
            this.m_lblMirrorHorizontal.Size = new System.Drawing.Size(25, 24);
            this.m_lblMirrorHorizontal.TabIndex = 33;
            this.m_lblMirrorHorizontal.Tip = "顺时针旋转180度";
            // 
            // m_lblRotateLeft
            // 
            this.m_lblRotateLeft.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_lblRotateLeft.Desc = "";
            this.m_lblRotateLeft.Enabled = false;
            this.m_lblRotateLeft.Image = ((System.Drawing.Image)(resources.GetObject("m_lblRotateLeft.Image")));
            this.m_lblRotateLeft.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_lblRotateLeft.ImageOver")));
            this.m_lblRotateLeft.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_lblRotateLeft.ImageSelected")));
            this.m_lblRotateLeft.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_lblRotateLeft.ImgNormal")));
            this.m_lblRotateLeft.IsDoubleStatus = false;
            this.m_lblRotateLeft.IsSelected = false;
            this.m_lblRotateLeft.IsUpClicked = true;
            this.m_lblRotateLeft.Location = new System.Drawing.Point(77, 180);
            this.m_lblRotateLeft.Name = "m_lblRotateLeft";
            this.m_lblRotateLeft.ShapeOperator = VbShapeOperator.RotateLeft;
            this.m_lblRotateLeft.ShapeType = VbShapeType.NONE;
            this.m_lblRotateLeft.Size = new System.Drawing.Size(25, 24);
            this.m_lblRotateLeft.TabIndex = 32;
            this.m_lblRotateLeft.Tip = "逆时针旋转90度";
            // 
            // m_lblRotateRight
            // 
            this.m_lblRotateRight.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_lblRotateRight.Desc = "";
            this.m_lblRotateRight.Enabled = false;
            this.m_lblRotateRight.Image = ((System.Drawing.Image)(resources.GetObject("m_lblRotateRight.Image")));
            this.m_lblRotateRight.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_lblRotateRight.ImageOver")));
            this.m_lblRotateRight.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_lblRotateRight.ImageSelected")));
            this.m_lblRotateRight.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_lblRotateRight.ImgNormal")));
            this.m_lblRotateRight.IsDoubleStatus = false;
            this.m_lblRotateRight.IsSelected = false;
            this.m_lblRotateRight.IsUpClicked = true;
            this.m_lblRotateRight.Location = new System.Drawing.Point(77, 149);
            this.m_lblRotateRight.Name = "m_lblRotateRight";
            this.m_lblRotateRight.ShapeOperator = VbShapeOperator.RotateRight;
            this.m_lblRotateRight.ShapeType = VbShapeType.NONE;
            this.m_lblRotateRight.Size = new System.Drawing.Size(25, 24);
            this.m_lblRotateRight.TabIndex = 31;
            this.m_lblRotateRight.Tip = "顺时针旋转90度";
            // 
            // m_lblHide
            // 
            this.m_lblHide.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_lblHide.Desc = "当前操作:隐藏或显示标注信息";
            this.m_lblHide.Enabled = false;
            this.m_lblHide.Image = ((System.Drawing.Image)(resources.GetObject("m_lblHide.Image")));
            this.m_lblHide.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_lblHide.ImageOver")));
            this.m_lblHide.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_lblHide.ImageSelected")));
            this.m_lblHide.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_lblHide.ImgNormal")));
            this.m_lblHide.IsDoubleStatus = true;
            this.m_lblHide.IsSelected = false;
            this.m_lblHide.IsUpClicked = false;
            this.m_lblHide.Location = new System.Drawing.Point(18, 149);
            this.m_lblHide.Name = "m_lblHide";
            this.m_lblHide.ShapeOperator = VbShapeOperator.DisplyMackObject;
            this.m_lblHide.ShapeType = VbShapeType.NONE;
            this.m_lblHide.Size = new System.Drawing.Size(25, 24);
            this.m_lblHide.TabIndex = 30;
            this.m_lblHide.Tip = "隐藏标注信息";
            // 
            // m_cmdClearDummycolor
            // 
            this.m_cmdClearDummycolor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdClearDummycolor.Desc = "去伪彩";
            this.m_cmdClearDummycolor.Enabled = false;
            this.m_cmdClearDummycolor.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdClearDummycolor.Image")));
            this.m_cmdClearDummycolor.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_cmdClearDummycolor.ImageOver")));
            this.m_cmdClearDummycolor.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_cmdClearDummycolor.ImageSelected")));
            this.m_cmdClearDummycolor.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_cmdClearDummycolor.ImgNormal")));
            this.m_cmdClearDummycolor.IsDoubleStatus = false;
            this.m_cmdClearDummycolor.IsSelected = false;
            this.m_cmdClearDummycolor.IsUpClicked = true;
            this.m_cmdClearDummycolor.Location = new System.Drawing.Point(49, 249);
            this.m_cmdClearDummycolor.Name = "m_cmdClearDummycolor";
            this.m_cmdClearDummycolor.ShapeOperator = VbShapeOperator.ClearBugnosColor;
            this.m_cmdClearDummycolor.ShapeType = VbShapeType.NONE;
            this.m_cmdClearDummycolor.Size = new System.Drawing.Size(25, 24);
            this.m_cmdClearDummycolor.TabIndex = 26;
            this.m_cmdClearDummycolor.Tip = "去伪彩";
            // 
            // m_cmdClearShapesAll
            // 
            this.m_cmdClearShapesAll.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdClearShapesAll.Desc = "单击,移除当前单元的所有标注对象";
            this.m_cmdClearShapesAll.Enabled = false;
            this.m_cmdClearShapesAll.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdClearShapesAll.Image")));
            this.m_cmdClearShapesAll.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_cmdClearShapesAll.ImageOver")));
            this.m_cmdClearShapesAll.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_cmdClearShapesAll.ImageSelected")));
            this.m_cmdClearShapesAll.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_cmdClearShapesAll.ImgNormal")));
            this.m_cmdClearShapesAll.IsDoubleStatus = false;
            this.m_cmdClearShapesAll.IsSelected = false;
            this.m_cmdClearShapesAll.IsUpClicked = true;
            this.m_cmdClearShapesAll.Location = new System.Drawing.Point(49, 180);
            this.m_cmdClearShapesAll.Name = "m_cmdClearShapesAll";
            this.m_cmdClearShapesAll.ShapeOperator = VbShapeOperator.DeleteShapeAll;
            this.m_cmdClearShapesAll.ShapeType = VbShapeType.NONE;
            this.m_cmdClearShapesAll.Size = new System.Drawing.Size(25, 24);
            this.m_cmdClearShapesAll.TabIndex = 15;
            this.m_cmdClearShapesAll.Tip = "移除所有标注对象";
            // 
            // m_cmdClearShape
            // 
            this.m_cmdClearShape.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdClearShape.Desc = "单击右键并拖移。";
            this.m_cmdClearShape.Enabled = false;
            this.m_cmdClearShape.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdClearShape.Image")));
            this.m_cmdClearShape.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_cmdClearShape.ImageOver")));
            this.m_cmdClearShape.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_cmdClearShape.ImageSelected")));
            this.m_cmdClearShape.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_cmdClearShape.ImgNormal")));
            this.m_cmdClearShape.IsDoubleStatus = false;
            this.m_cmdClearShape.IsSelected = false;
            this.m_cmdClearShape.IsUpClicked = true;
            this.m_cmdClearShape.Location = new System.Drawing.Point(49, 149);
            this.m_cmdClearShape.Name = "m_cmdClearShape";
            this.m_cmdClearShape.ShapeOperator = VbShapeOperator.DeleteShape;
            this.m_cmdClearShape.ShapeType = VbShapeType.NONE;
            this.m_cmdClearShape.Size = new System.Drawing.Size(25, 24);
            this.m_cmdClearShape.TabIndex = 14;
            this.m_cmdClearShape.Tip = "移除当前标注对象";
            // 
            // m_lblProtractor
            // 
            this.m_lblProtractor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_lblProtractor.Desc = "量角仪工具";
            this.m_lblProtractor.Image = ((System.Drawing.Image)(resources.GetObject("m_lblProtractor.Image")));
            this.m_lblProtractor.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_lblProtractor.ImageOver")));
            this.m_lblProtractor.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_lblProtractor.ImageSelected")));
            this.m_lblProtractor.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_lblProtractor.ImgNormal")));
            this.m_lblProtractor.IsDoubleStatus = false;
            this.m_lblProtractor.IsSelected = false;
            this.m_lblProtractor.IsUpClicked = false;
            this.m_lblProtractor.Location = new System.Drawing.Point(17, 109);
            this.m_lblProtractor.Name = "m_lblProtractor";
            this.m_lblProtractor.ShapeOperator = VbShapeOperator.NONE;
            this.m_lblProtractor.ShapeType = VbShapeType.Protractor;
            this.m_lblProtractor.Size = new System.Drawing.Size(25, 24);
            this.m_lblProtractor.TabIndex = 6;
            this.m_lblProtractor.Tip = "量角仪工具";
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdSave.Desc = "保存";
            this.m_cmdSave.Enabled = false;
            this.m_cmdSave.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdSave.Image")));
            this.m_cmdSave.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_cmdSave.ImageOver")));
            this.m_cmdSave.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_cmdSave.ImageSelected")));
            this.m_cmdSave.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_cmdSave.ImgNormal")));
            this.m_cmdSave.IsDoubleStatus = false;
            this.m_cmdSave.IsSelected = false;
            this.m_cmdSave.IsUpClicked = true;
            this.m_cmdSave.Location = new System.Drawing.Point(49, 17);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.ShapeOperator = VbShapeOperator.Save;
            this.m_cmdSave.ShapeType = VbShapeType.NONE;
            this.m_cmdSave.Size = new System.Drawing.Size(25, 24);
            this.m_cmdSave.TabIndex = 10;
            this.m_cmdSave.Tip = "保存";
            // 
            // m_cmdAutoFit
            // 
            this.m_cmdAutoFit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdAutoFit.Desc = "所有单元自适应窗口";
            this.m_cmdAutoFit.Enabled = false;
            this.m_cmdAutoFit.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdAutoFit.Image")));
            this.m_cmdAutoFit.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_cmdAutoFit.ImageOver")));
            this.m_cmdAutoFit.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_cmdAutoFit.ImageSelected")));
            this.m_cmdAutoFit.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_cmdAutoFit.ImgNormal")));
            this.m_cmdAutoFit.IsDoubleStatus = false;
            this.m_cmdAutoFit.IsSelected = false;
            this.m_cmdAutoFit.IsUpClicked = true;
            this.m_cmdAutoFit.Location = new System.Drawing.Point(79, 249);
            this.m_cmdAutoFit.Name = "m_cmdAutoFit";
            this.m_cmdAutoFit.ShapeOperator = VbShapeOperator.AutoFit;
            this.m_cmdAutoFit.ShapeType = VbShapeType.NONE;
            this.m_cmdAutoFit.Size = new System.Drawing.Size(25, 24);
            this.m_cmdAutoFit.TabIndex = 24;
            this.m_cmdAutoFit.Tip = "自适应窗口";
            // 
            // m_lblLine
            // 
            this.m_lblLine.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_lblLine.Desc = "直线工具";
            this.m_lblLine.Image = ((System.Drawing.Image)(resources.GetObject("m_lblLine.Image")));
            this.m_lblLine.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_lblLine.ImageOver")));
            this.m_lblLine.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_lblLine.ImageSelected")));
            this.m_lblLine.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_lblLine.ImgNormal")));
            this.m_lblLine.IsDoubleStatus = false;
            this.m_lblLine.IsSelected = false;
            this.m_lblLine.IsUpClicked = false;
            this.m_lblLine.Location = new System.Drawing.Point(49, 50);
            this.m_lblLine.Name = "m_lblLine";
            this.m_lblLine.ShapeOperator = VbShapeOperator.NONE;
            this.m_lblLine.ShapeType = VbShapeType.Line;
            this.m_lblLine.Size = new System.Drawing.Size(25, 24);
            this.m_lblLine.TabIndex = 2;
            this.m_lblLine.Tip = "直线工具";
            // 
            // m_cmdOpen
            // 
            this.m_cmdOpen.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdOpen.Desc = "打开";
            this.m_cmdOpen.Enabled = false;
            this.m_cmdOpen.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdOpen.Image")));
            this.m_cmdOpen.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_cmdOpen.ImageOver")));
            this.m_cmdOpen.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_cmdOpen.ImageSelected")));
            this.m_cmdOpen.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_cmdOpen.ImgNormal")));
            this.m_cmdOpen.IsDoubleStatus = false;
            this.m_cmdOpen.IsSelected = false;
            this.m_cmdOpen.IsUpClicked = true;
            this.m_cmdOpen.Location = new System.Drawing.Point(17, 17);
            this.m_cmdOpen.Name = "m_cmdOpen";
            this.m_cmdOpen.ShapeOperator = VbShapeOperator.OpenFile;
            this.m_cmdOpen.ShapeType = VbShapeType.NONE;
            this.m_cmdOpen.Size = new System.Drawing.Size(25, 24);
            this.m_cmdOpen.TabIndex = 9;
            this.m_cmdOpen.Tip = "打开";
            this.m_cmdOpen.Click += new System.EventHandler(this.m_cmdOpen_Click);
            // 
            // m_cmdTable
            // 
            this.m_cmdTable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdTable.Desc = "设置行与列";
            this.m_cmdTable.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdTable.Image")));
            this.m_cmdTable.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_cmdTable.ImageOver")));
            this.m_cmdTable.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_cmdTable.ImageSelected")));
            this.m_cmdTable.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_cmdTable.ImgNormal")));
            this.m_cmdTable.IsDoubleStatus = false;
            this.m_cmdTable.IsSelected = false;
            this.m_cmdTable.IsUpClicked = true;
            this.m_cmdTable.Location = new System.Drawing.Point(18, 326);
            this.m_cmdTable.Name = "m_cmdTable";
            this.m_cmdTable.ShapeOperator = VbShapeOperator.NONE;
            this.m_cmdTable.ShapeType = VbShapeType.NONE;
            this.m_cmdTable.Size = new System.Drawing.Size(25, 24);
            this.m_cmdTable.TabIndex = 23;
            this.m_cmdTable.Tip = "设置行与列";
            this.m_cmdTable.Click += new System.EventHandler(this.m_cmdTable_Click);
            // 
            // m_cmdWinWidthAll
            // 
            this.m_cmdWinWidthAll.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdWinWidthAll.Desc = "同步窗宽窗位";
            this.m_cmdWinWidthAll.Enabled = false;
            this.m_cmdWinWidthAll.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdWinWidthAll.Image")));
            this.m_cmdWinWidthAll.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_cmdWinWidthAll.ImageOver")));
            this.m_cmdWinWidthAll.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_cmdWinWidthAll.ImageSelected")));
            this.m_cmdWinWidthAll.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_cmdWinWidthAll.ImgNormal")));
            this.m_cmdWinWidthAll.IsDoubleStatus = false;
            this.m_cmdWinWidthAll.IsSelected = false;
            this.m_cmdWinWidthAll.IsUpClicked = true;
            this.m_cmdWinWidthAll.Location = new System.Drawing.Point(17, 290);
            this.m_cmdWinWidthAll.Name = "m_cmdWinWidthAll";
            this.m_cmdWinWidthAll.ShapeOperator = VbShapeOperator.NONE;
            this.m_cmdWinWidthAll.ShapeType = VbShapeType.NONE;
            this.m_cmdWinWidthAll.Size = new System.Drawing.Size(25, 24);
            this.m_cmdWinWidthAll.TabIndex = 19;
            this.m_cmdWinWidthAll.Tip = "同步窗宽窗位";
            // 
            // m_lblRect
            // 
            this.m_lblRect.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_lblRect.Desc = "矩形工具";
            this.m_lblRect.Image = ((System.Drawing.Image)(resources.GetObject("m_lblRect.Image")));
            this.m_lblRect.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_lblRect.ImageOver")));
            this.m_lblRect.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_lblRect.ImageSelected")));
            this.m_lblRect.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_lblRect.ImgNormal")));
            this.m_lblRect.IsDoubleStatus = false;
            this.m_lblRect.IsSelected = false;
            this.m_lblRect.IsUpClicked = false;
            this.m_lblRect.Location = new System.Drawing.Point(49, 79);
            this.m_lblRect.Name = "m_lblRect";
            this.m_lblRect.ShapeOperator = VbShapeOperator.NONE;
            this.m_lblRect.ShapeType = VbShapeType.Rectangle;
            this.m_lblRect.Size = new System.Drawing.Size(25, 24);
            this.m_lblRect.TabIndex = 3;
            this.m_lblRect.Tip = "矩形工具";
            // 
            // m_lblArrow
            // 
            this.m_lblArrow.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_lblArrow.Desc = "箭头工具";
            this.m_lblArrow.Image = ((System.Drawing.Image)(resources.GetObject("m_lblArrow.Image")));
            this.m_lblArrow.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_lblArrow.ImageOver")));
            this.m_lblArrow.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_lblArrow.ImageSelected")));
            this.m_lblArrow.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_lblArrow.ImgNormal")));
            this.m_lblArrow.IsDoubleStatus = false;
            this.m_lblArrow.IsSelected = false;
            this.m_lblArrow.IsUpClicked = false;
            this.m_lblArrow.Location = new System.Drawing.Point(17, 50);
            this.m_lblArrow.Name = "m_lblArrow";
            this.m_lblArrow.ShapeOperator = VbShapeOperator.NONE;
            this.m_lblArrow.ShapeType = VbShapeType.NONE;
            this.m_lblArrow.Size = new System.Drawing.Size(25, 24);
            this.m_lblArrow.TabIndex = 7;
            this.m_lblArrow.Tip = "移动工具";
            // 
            // m_cmdRevertImage
            // 
            this.m_cmdRevertImage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdRevertImage.Desc = "还原图像";
            this.m_cmdRevertImage.Enabled = false;
            this.m_cmdRevertImage.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdRevertImage.Image")));
            this.m_cmdRevertImage.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_cmdRevertImage.ImageOver")));
            this.m_cmdRevertImage.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_cmdRevertImage.ImageSelected")));
            this.m_cmdRevertImage.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_cmdRevertImage.ImgNormal")));
            this.m_cmdRevertImage.IsDoubleStatus = false;
            this.m_cmdRevertImage.IsSelected = false;
            this.m_cmdRevertImage.IsUpClicked = true;
            this.m_cmdRevertImage.Location = new System.Drawing.Point(49, 326);
            this.m_cmdRevertImage.Name = "m_cmdRevertImage";
            this.m_cmdRevertImage.ShapeOperator = VbShapeOperator.RevertImage;
            this.m_cmdRevertImage.ShapeType = VbShapeType.NONE;
            this.m_cmdRevertImage.Size = new System.Drawing.Size(25, 24);
            this.m_cmdRevertImage.TabIndex = 22;
            this.m_cmdRevertImage.Tip = "还原图像";
            // 
            // m_cmdDummycolor
            // 
            this.m_cmdDummycolor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdDummycolor.Desc = "单击右键并拖移,设置伪彩";
            this.m_cmdDummycolor.Enabled = false;
            this.m_cmdDummycolor.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdDummycolor.Image")));
            this.m_cmdDummycolor.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_cmdDummycolor.ImageOver")));
            this.m_cmdDummycolor.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_cmdDummycolor.ImageSelected")));
            this.m_cmdDummycolor.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_cmdDummycolor.ImgNormal")));
            this.m_cmdDummycolor.IsDoubleStatus = false;
            this.m_cmdDummycolor.IsSelected = false;
            this.m_cmdDummycolor.IsUpClicked = false;
            this.m_cmdDummycolor.Location = new System.Drawing.Point(49, 221);
            this.m_cmdDummycolor.Name = "m_cmdDummycolor";
            this.m_cmdDummycolor.ShapeOperator = VbShapeOperator.BugnosColor;
            this.m_cmdDummycolor.ShapeType = VbShapeType.NONE;
            this.m_cmdDummycolor.Size = new System.Drawing.Size(25, 24);
            this.m_cmdDummycolor.TabIndex = 20;
            this.m_cmdDummycolor.Tip = "伪彩";
            // 
            // m_lblEllipse
            // 
            this.m_lblEllipse.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_lblEllipse.Desc = "椭圆工具";
            this.m_lblEllipse.Image = ((System.Drawing.Image)(resources.GetObject("m_lblEllipse.Image")));
            this.m_lblEllipse.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_lblEllipse.ImageOver")));
            this.m_lblEllipse.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_lblEllipse.ImageSelected")));
            this.m_lblEllipse.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_lblEllipse.ImgNormal")));
            this.m_lblEllipse.IsDoubleStatus = false;
            this.m_lblEllipse.IsSelected = false;
            this.m_lblEllipse.IsUpClicked = false;
            this.m_lblEllipse.Location = new System.Drawing.Point(18, 79);
            this.m_lblEllipse.Name = "m_lblEllipse";
            this.m_lblEllipse.ShapeOperator = VbShapeOperator.NONE;
            this.m_lblEllipse.ShapeType = VbShapeType.Ellipse;
            this.m_lblEllipse.Size = new System.Drawing.Size(25, 24);
            this.m_lblEllipse.TabIndex = 4;
            this.m_lblEllipse.Tip = "椭圆工具";
            // 
            // m_lblPolygon
            // 
            this.m_lblPolygon.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_lblPolygon.Desc = "任意多边形工具";
            this.m_lblPolygon.Image = ((System.Drawing.Image)(resources.GetObject("m_lblPolygon.Image")));
            this.m_lblPolygon.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_lblPolygon.ImageOver")));
            this.m_lblPolygon.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_lblPolygon.ImageSelected")));
            this.m_lblPolygon.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_lblPolygon.ImgNormal")));
            this.m_lblPolygon.IsDoubleStatus = false;
            this.m_lblPolygon.IsSelected = false;
            this.m_lblPolygon.IsUpClicked = false;
            this.m_lblPolygon.Location = new System.Drawing.Point(83, 79);
            this.m_lblPolygon.Name = "m_lblPolygon";
            this.m_lblPolygon.ShapeOperator = VbShapeOperator.NONE;
            this.m_lblPolygon.ShapeType = VbShapeType.Polygon;
            this.m_lblPolygon.Size = new System.Drawing.Size(25, 24);
            this.m_lblPolygon.TabIndex = 5;
            this.m_lblPolygon.Tip = "任意多边形工具";
            // 
            // m_cmdScaleOffSetAll
            // 
            this.m_cmdScaleOffSetAll.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_cmdScaleOffSetAll.Desc = "同步缩放与偏移量";
            this.m_cmdScaleOffSetAll.Enabled = false;
            this.m_cmdScaleOffSetAll.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdScaleOffSetAll.Image")));
            this.m_cmdScaleOffSetAll.ImageOver = ((System.Drawing.Image)(resources.GetObject("m_cmdScaleOffSetAll.ImageOver")));
            this.m_cmdScaleOffSetAll.ImageSelected = ((System.Drawing.Image)(resources.GetObject("m_cmdScaleOffSetAll.ImageSelected")));
            this.m_cmdScaleOffSetAll.ImgNormal = ((System.Drawing.Image)(resources.GetObject("m_cmdScaleOffSetAll.ImgNormal")));
            this.m_cmdScaleOffSetAll.IsDoubleStatus = false;
            this.m_cmdScaleOffSetAll.IsSelected = false;
            this.m_cmdScaleOffSetAll.IsUpClicked = true;
            this.m_cmdScaleOffSetAll.Location = new System.Drawing.Point(79, 221);
            this.m_cmdScaleOffSetAll.Name = "m_cmdScaleOffSetAll";
            this.m_cmdScaleOffSetAll.ShapeOperator = VbShapeOperator.ScaleOffSetAll;
            this.m_cmdScaleOffSetAll.ShapeType = VbShapeType.NONE;
            this.m_cmdScaleOffSetAll.Size = new System.Drawing.Size(25, 24);
            this.m_cmdScaleOffSetAll.TabIndex = 21;
            this.m_cmdScaleOffSetAll.Tip = "同步缩放与偏移量";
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
            this.ctlVbBotton1.ShapeOperator = VbShapeOperator.NONE;
            this.ctlVbBotton1.ShapeType = VbShapeType.NONE;
            this.ctlVbBotton1.Size = new System.Drawing.Size(30, 34);
            this.ctlVbBotton1.TabIndex = 1;
            this.ctlVbBotton1.Tip = null;
            // 
            // ctlViewBoxCompare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_splitControl);
            this.Controls.Add(this.stsStatus);
            this.Name = "ctlViewBoxCompare";
            this.Size = new System.Drawing.Size(714, 653);
            this.m_splitControl.Panel1.ResumeLayout(false);
            this.m_splitControl.Panel1.PerformLayout();
            this.m_splitControl.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_splitControl)).EndInit();
            this.m_splitControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axViewBoxCompare)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axViewBox)).EndInit();
            this.pnlTool.ResumeLayout(false);
            this.pnlTool.PerformLayout();
            this.stsStatus.ResumeLayout(false);
            this.stsStatus.PerformLayout();
            this.m_TextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
