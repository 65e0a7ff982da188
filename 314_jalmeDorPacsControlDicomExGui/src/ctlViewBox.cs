/*
 * Hosts an image viewer control (axViewBox) next to a panel of ctlVbLabel tool buttons, loads
 * DICOM, JPG, PNG and DIB images into its cells, and turns mouse input into zooming, paging,
 * panning, windowing and shape drawing. When the control is created, the tool labels get their
 * click handlers, and the viewer gets a DICOM dictionary from a 3rd folder beside the assembly, a
 * 2x2 layout and a cell font read from LoginFile.xml. Mouse down picks the cell and shape under
 * the pointer and starts moving (left) or sizing (right). Mouse move applies offsets measured from
 * the last point kept in m_currentInfo, and mouse up ends the operation and clears the tool
 * selection. Label clicks copy a shape type and operator into m_currentInfo, and one-shot labels
 * run an OperatorFactory operator at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using System.IO;
using jalmeDor.Pacs.ValueObject;
using System.Xml;
using System.Threading;
using System.Reflection;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    public partial class ctlViewBox : UserControl
    {
        public event dlgGetFilePath m_eventFilePath;
        public event dlgClear m_eventClear;
        /// <summary>
        /// SendReportEvent, CommentEvent and DoubleClickEvent are public delegate fields, not
        /// events, so outside code can assign, replace or invoke them directly.
        /// </summary>
        public EventHandler<SendReportEventArgs> SendReportEvent;
        public EventHandler<CommentEventArgs> CommentEvent;
        public EventHandler<MouseEventArgs> DoubleClickEvent;
        /// <summary>
        /// 字典文件名
        /// </summary>
        private string dict_file_name;
        /// <summary>
        /// Set by UpLabelMouseClick from the file name of the operator it just ran, and returned by
        /// m_strGetFileNames.
        /// </summary>
        private string strIamgePath;
        //小图存储
        public Dictionary<string, clsPatientInfo> lstImageUID = new Dictionary<string, clsPatientInfo>();
        public Dictionary<string, string> m_DicReport = new Dictionary<string, string>();
        
        internal Thread player;
        internal float FPS = 1;
        #region 内部参数
        /// <summary>
        /// Both display flags start as true and are read and written only through the
        /// IsDisplayMarkObject and IsDisplayDicomInfo properties.
        /// </summary>
        private bool m_isDisplayMarkObject = true;
        private bool m_isDisplayDicomInfo = true;
        /// <summary>
        /// 自动缩放时窗宽窗位数据表
        /// </summary>
        private DataTable m_WinWidthData;
        //cell最大个数
        public const int MAXCELLCOUNT = 25;
        //当前图像信息
        private VbCurrentInfo m_currentInfo;
        //自定义显示区域中显示的图像数据
        private List<object> m_lstDicomData;
        //cell中使用的PatientInfo
        private clsPatientInfo m_patientInfo;
        /// <summary>
        /// 胶片大小
        /// </summary>
        private string m_filmType;
        /// <summary>
        /// blnSizing is set on right-button down after a shape is added, and blnMoving on
        /// left-button down over a shape; mouse up clears each flag and stops the matching shape
        /// operation in the viewer.
        /// </summary>
        public bool blnSizing;
        public bool blnMoving;
        /// <summary>
        /// While true, every mouse move applies a partial scale around the pointer in the active
        /// cell, whichever button is held.
        /// </summary>
        public bool blnMagnifier;
        /// <summary>
        /// Written on every mouse down from the image stream under the pointer, then copied into
        /// m_currentInfo.m_activeCellIndex for left clicks.
        /// </summary>
        public uint _active_cell_index;
        private int _pre_x;
        private int _pre_y;
        private ulong _select_image_stream;
        private bool m_blnAlt;
        private bool m_blnCtrl;

        internal Font DefaultFont;

        #endregion
        #region 全局变量
        /// <summary>
        /// A value of 0 means no zoom has been stored; after a page or series step, the wheel
        /// handler reapplies this scale and OffsetX/OffsetY to each cell only when it is above 0.
        /// </summary>
        private float m_fltScale = 0;
        private int m_intOffsetX = 0;
        private int m_intOffsetY = 0;
        private List<bool> m_lstSetWindows = new List<bool>();
        /// <summary>
        /// When 2, m_intAddDicomImage adds the path as a series with AddSerial; any other value
        /// adds a single file.
        /// </summary>
        private int CTTYPE;
        /// <summary>
        /// Sized to 25 entries, the same as MAXCELLCOUNT.
        /// </summary>
        public float[] m_arrBogusColor = new float[25];
        public bool blnSyn = false;
        private bool m_blnIsSelectAll = false;
        /// <summary>
        /// The wheel handler recomputes both flags from the image shown in cell 0: first when that
        /// index is 0, last when it equals image count minus cell count (10 images in 4 cells gives
        /// last at index 6).
        /// </summary>
        private bool m_blnFirst = false;
        private bool m_blnLast = false;
        /// <summary>
        /// Sums the coarse zoom steps; the viewer's HQI pass runs once the sum reaches 0.1 and then
        /// resets it. Steps are 0.1 or 0.3, so this happens on each notch.
        /// </summary>
        private float m_fltTotalScaleRate = 0;
        private float m_fltDefaultScaleRate = 0;
        #endregion

        #region Handler for Various mouse's operator
        /// <summary>
        /// SetDefaultMouseHandler fills wheelHandler and rightButtonHandler; the left and middle
        /// handlers stay null until set through their properties, and the middle one is
        /// null-checked before use.
        /// </summary>
        private clsVbOperator leftButtonHandler = null;
        private clsVbOperator rightButtonHandler = null;
        private clsVbOperator middleButtonHandler = null;
        private clsVbOperator wheelHandler = null;
        #endregion

        private Point mPointPanelMoveStart;
        private string m_strCurDcmPath;
        internal int m_intMagnifierX = 100;
        internal int m_intMagnifierY = 100;
        internal int m_intMagnifierRatio = 2;
        internal ctlVbLabel m_ctlCurrentCmd = null;
        private float m_windowAllWidth = 0;
        private float m_windowAllCenter = 0;
        private bool m_isWindowsAll = false;
        public frmPrint frmPrintForm = null;
        private Dictionary<int, CellWindow> cells = new Dictionary<int, CellWindow>();
        internal bool m_blnSingleView = false;
        private int m_intStack = -1;
        internal Dictionary<int, clsDicomImage> m_lstImage = new Dictionary<int, clsDicomImage>();
        /// <summary>
        /// The value 6 turns a left mouse down into the start of a drag-and-drop from the viewer.
        /// </summary>
        public int _operate_type = 1;

        /// <summary>
        /// 构造
        /// </summary>
        public ctlViewBox()
        {
            // panel_ImgTools and the viewer exist only after InitializeComponent, so the handler
            // setup and the panel centering come after it.
            InitializeComponent();
            SetDefaultMouseHandler();
            CenterPanel(panel_ImgTools);
        }
      
        /// <summary>
        /// 执行OnCreateControl方法
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Labels are wired before the viewer is initialised; InitViewBox then loads the
            // dictionary, sets the 2x2 layout and reads the default font.
            RegisterEvent();
            InitViewBox();
        }

        DateTime lastClickTime = DateTime.Now;

        #region 公用例程

        /// <summary>
        /// LoadDcmDict returning 0 counts as failure. The user is then asked for a file, and that
        /// file is tried once. A cancelled dialog returns silently, a second failure shows a
        /// message, and an exception is logged with the path and stack trace. The picked path goes
        /// into the parameter, which hides the field, so later calls start again from the field's
        /// path.
        /// </summary>
        private void mthLoadDic(string dict_file_name)
        {
            try
            {
                if (axViewBox.LoadDcmDict(dict_file_name) == 0)
                {
                    OpenFileDialog f = new OpenFileDialog();
                    // The filter pattern is *.*, so the dialog lists files of every extension even
                    // though its label names dic files.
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
            }
            catch (Exception e)
            {
                clsLogText log = new clsLogText();
                log.LogError("初始化vbox加载字典出错，字典路径为:" + dict_file_name);
                log.LogError(e.Message + e.StackTrace);

                MessageBox.Show("初始化图像处理控件时出错，加载Dicom字典失败。请关闭系统重新进入之后再次尝试或者联系技术人员协助解决。");
            }            
        }

        private void InitViewBox()
        {
            axViewBox.InitControl("");
            string assemblyPath = Assembly.GetExecutingAssembly().Location;
            string assemblyDir = Path.GetDirectoryName(assemblyPath);
            // The dictionary is expected at 3rd\dicom.dic under the directory of the executing
            // assembly.
            dict_file_name =assemblyDir + "\\3rd\\dicom.dic";
            if (string.IsNullOrEmpty(dict_file_name))
            {
                MessageBox.Show(dict_file_name + "目录下找不到Dicom字典,加载Dicom字典失败。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                mthLoadDic(dict_file_name);
                // The layout string gives 2 rows by 2 columns, so the cell count is set to 4 to
                // match; change both together.
                axViewBox.Arrange2("STANDARD\\2,2");
                m_intCellCnt = 4;
                axViewBox.CellsAutoFit();
                // DefaultFont must be set here before any wheel event in series-stack mode, which
                // derives a smaller font from it.
                DefaultFont = m_GetDefaultFont();
                m_mthInitWinWidth();//初始化窗宽窗位。
            }
        }

        #endregion
        /// <summary>
        /// 获取或设置IsDisplayMarkObject
        /// </summary>
        public bool IsDisplayMarkObject
        {
            // The properties from here down only read and write their backing fields, with no
            // checks or side effects.
            get { return m_isDisplayMarkObject; }
            set { m_isDisplayMarkObject = value; }
        }
        /// <summary>
        /// 获取或设置IsDisplayDicomInfo
        /// </summary>
        public bool IsDisplayDicomInfo
        {
            get { return m_isDisplayDicomInfo; }
            set { m_isDisplayDicomInfo = value; }
        }
        /// <summary>
        /// 获取或设置IsSelectAll
        /// </summary>
        public bool IsSelectAll
        {
            get { return m_blnIsSelectAll; }
            set { m_blnIsSelectAll = value; }
        }
        /// <summary>
        /// 获取或设置WinWidthData
        /// </summary>
        public DataTable WinWidthData
        {
            get { return m_WinWidthData; }
            set { m_WinWidthData = value; }
        }

        /// <summary>
        /// 获取或设置DicomData
        /// </summary>
        public List<object> DicomData
        {
            get { return m_lstDicomData; }
            set { m_lstDicomData = value; }
        }

        /// <summary>
        /// 获取或设置Current
        /// </summary>
        public VbCurrentInfo Current
        {
            get { return m_currentInfo; }
            set { m_currentInfo = value; }
        }

        /// <summary>
        /// 获取ViewBox
        /// </summary>
        public AxVBoxLib.AxVBox ViewBox
        {
            get { return axViewBox; }
        }

        /// <summary>
        /// 获取或设置VbPatientInfo
        /// </summary>
        public clsPatientInfo PatientInfo
        {
            get { return m_patientInfo; }
            set { m_patientInfo = value; }
        }

        internal uint m_intRow = 0;
        internal uint m_intCol = 0;
        internal uint m_intCellCnt = 0;
        /// <summary>
        /// 当前图象数
        /// </summary>
        public uint intImageCount = 0;
        /// <summary>
        /// 获取或设置FilmType
        /// </summary>
        public string FilmType
        {
            get { return m_filmType; }
            set { m_filmType = value; }
        }
        /// <summary>
        /// 获取或设置合适时的图片缩放率
        /// </summary>
        public float ScaleRate
        {
            // Written by the coarse wheel zoom, and reapplied to every cell after paging so the
            // new images keep the same zoom.
            get { return m_fltScale; }
            set
            {
                m_fltScale = value;
            }
        }
        /// <summary>
        /// 获取或设置水平移动偏移量
        /// </summary>
        public int OffsetX
        {
            get { return m_intOffsetX; }
            set { m_intOffsetX = value; }
        }
        /// <summary>
        /// 获取或设置垂直移动偏移量
        /// </summary>
        public int OffsetY
        {
            get { return m_intOffsetY; }
            set { m_intOffsetY = value; }
        }
        private Panel pnlTool;

        /// <summary>
        /// 获取或设置IsAlt
        /// </summary>
        public bool IsAlt
        {
            // IsAlt and IsCtrl are set from outside. In stack mode, Alt turns the wheel into
            // paging, and Ctrl changes the zoom step (0.001 instead of 0.01 in fine zoom, 0.3
            // instead of 0.1 in coarse zoom).
            get { return m_blnAlt; }
            set { m_blnAlt = value; }
        }
        /// <summary>
        /// 获取或设置IsCtrl
        /// </summary>
        public bool IsCtrl
        {
            get { return m_blnCtrl; }
            set { m_blnCtrl = value; }
        }

        #region 函数
        /// <summary>
        /// 得到默认的Cell字体。从LoginFile.xml文件中读取
        /// </summary>
        /// <returns>值</returns>
        public Font m_GetDefaultFont()
        {
            // The name and size come from LoginFile.xml under the application start path.
            // m_strReadXML returns an empty string on a missing file or node, and converting an
            // empty size throws, so any gap falls back to 宋体 at 10 points.
            string strPath = Application.StartupPath + "\\LoginFile.xml";
            string fName = "宋体";
            string fSize = "10";
            Font font;
            try
            {
                fName = m_strReadXML("PACS", "DicomFont", "Font", strPath);
                fSize = m_strReadXML("PACS", "DicomFont", "Size", strPath);
                font = new Font(fName, Convert.ToSingle(fSize));
            }
            catch
            {
                font = new Font("宋体", 10);
            }
            return font;
        }

        /// <summary>
        /// 从Dib文本格式加载图像开启
        /// </summary>
        /// <param name="dib_file">文件名</param>
        public void AddDibFile(string dib_file)
        {
            ViewBox.AddDibFile(dib_file);
        }

        /// <summary>
        /// 从Jpg文本格式加载图像开启
        /// </summary>
        /// <param name="dib_file">文件名</param>
        public void AddJpgFile(string dib_file)
        {
            ViewBox.AddJpgFile(dib_file);
        }
        /// <summary>
        /// 从Png文本格式加载图像开启
        /// </summary>
        /// <param name="dib_file">文件名</param>
        public void AddPngFile(string dib_file)
        {
            ViewBox.AddPngFile(dib_file);
        }

        /// <summary>
        /// Besides loading the image, this remembers the file's directory in m_strCurDcmPath.
        /// </summary>
        public void AddImageFromFile(string filePath)
        {
            ViewBox.AddImageFromFile(filePath);
            m_strCurDcmPath = Path.GetDirectoryName(filePath);
        }

        /// <summary>
        /// Returns the image count before the add, which is the index the new image gets when it is
        /// appended; with 3 images loaded it returns 3. The dictionary is reloaded on every call.
        /// The object goes into m_lstDicomData, but the viewer loads from the path.
        /// </summary>
        public int m_intAddDicomImage(object p_objImage, string m_strFilePath)
        {
            mthLoadDic(dict_file_name);
            int index = (int)ViewBox.GetImageCount();
            if (m_lstDicomData == null)
            {
                m_lstDicomData = new List<object>();
            }
            m_lstDicomData.Add(p_objImage);
            // The load state is switched on only if it was off, and switched back off after layout
            // and HQI, so the viewer treats the whole add as one load.
            if (!ViewBox.GetLoadstat()) ViewBox.SetLoadstat(true);
            if (CTTYPE == 2)
                ViewBox.AddSerial(m_strFilePath);
            else
                ViewBox.AddImageFromFile(m_strFilePath);
            RefreshChineseInfo();
            SetDefaultLayout(FilmType);
            m_mthInitWinWidth();//初始化窗宽窗位。
            ViewBox.ApplyHqiService(0);
            if (ViewBox.GetLoadstat()) ViewBox.SetLoadstat(false);
            return index;
        }

        /// <summary>
        /// 设置中文信息
        /// </summary>
        /// <param name="p_intImageIndex">图片索引</param>
        /// <param name="p_objPatientInfo">病人信息类</param>
        public void m_mthSetChineseInfo(int p_intImageIndex, clsPatientInfo p_objPatientInfo)
        {
            // Hjalriria name, name and sex are always passed on. Age is set only when it is not
            // null.
            ViewBox.SetChineseInstituteName(p_intImageIndex, p_objPatientInfo.HjalririaName);
            ViewBox.SetPatientChineseName(p_intImageIndex, p_objPatientInfo.PatientName);
            ViewBox.SetPatientChineseSex(p_intImageIndex, p_objPatientInfo.Sex);
            if (p_objPatientInfo.Age != null)
            {
                ViewBox.SetPatientAge(p_intImageIndex, p_objPatientInfo.Age);
            }
            ViewBox.Refresh();
        }

        /// <summary>
        /// Returns the index of the first added image, for example 5 when 5 were loaded before.
        /// Each object is passed to AddImageFromStream in list order. Unlike the path overload,
        /// this one does not toggle the load state or apply layout and window settings.
        /// </summary>
        public int m_intAddDicomImage(List<object> p_lstImage)
        {
            mthLoadDic(dict_file_name);
            int index = (int)ViewBox.GetImageCount();
            if (m_lstDicomData == null)
            {
                m_lstDicomData = new List<object>();
            }
            m_lstDicomData.AddRange(p_lstImage);
            foreach (object param in p_lstImage)
            {
                ViewBox.AddImageFromStream(param);
            }
            ViewBox.CellsAutoFit();//小窗调用放大锐度增强算法效果更佳
            ViewBox.ApplyHqiService(0);
            return index;
        }

        /// <summary>
        /// Passes the viewer's result back unchanged and does not record the object in
        /// m_lstDicomData.
        /// </summary>
        public int AddImageFromStream(object o)
        {
            return ViewBox.AddImageFromStream(o);
        }

        /// <summary>
        /// 读取XML配置项的值
        /// </summary>
        /// <param name="parentnode">父节点</param>
        /// <param name="childnode">子节点</param>
        /// <param name="key">键</param>
        /// <param name="XMLFile">文件路径</param>
        /// <returns>值</returns>
        public string m_strReadXML(string parentnode, string childnode, string key, string XMLFile)
        {
            // Returns the trimmed value attribute of a childnode element whose key attribute
            // equals key, or an empty string when the file is missing, a node or attribute is
            // absent, or loading throws.
            string _value = "";
            try
            {
                if (File.Exists(XMLFile))
                {
                    XmlDocument myXmlDoc = new XmlDocument();
                    // With no resolver, external resources referenced by the file (such as a DTD)
                    // are not fetched during Load.
                    myXmlDoc.XmlResolver = null;
                    myXmlDoc.Load(XMLFile);

                    XmlNode myNode = myXmlDoc.DocumentElement.SelectNodes("//" + parentnode)[0];
                    // The query starts with //, so it matches the first such element anywhere in
                    // the document, not only under the parent node.
                    XmlNode cNode = myNode.SelectSingleNode("//" + childnode + "[@key='" + key + "']");
                    if (myNode != null)
                    {
                        _value = cNode.Attributes["value"].Value.ToString().Trim();
                    }
                }
            }
            catch
            {
                _value = "";
            }
            return _value;
        }

        /// <summary>
        /// 鼠标滑轮事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">鼠标事件参数</param>
        private void axViewBox_MouseWheelEvent(object sender, AxVBoxLib._DVBoxEvents_MouseWheelEvent e)
        {
            // With chbStack checked, the wheel zooms or pages; with both boxes clear it pages
            // freely; with only serialStack checked it steps by series. chbStack is tested first,
            // so it wins when both are checked.
            if (chbStack.Checked)
            {
                // When this flag bit is set, the active cell zooms in fine steps. Wheel up with
                // z=1.0 and step 0.01 gives 0.99. Zoom-out happens only while z is above 0.15;
                // otherwise any notch increases z.
                if ((e.nFlags & 8) == 8)
                {
                    float z = 0;
                    int curr = 0;
                    int total = 0;
                    axViewBox.GetCellGt(m_currentInfo.m_activeCellIndex, ref z, ref curr, ref total);
                    float delta = 0.1f;
                    if (IsCtrl)
                    {
                        delta = 0.001f;
                    }
                    else
                    {
                        delta = 0.01f;
                    }
                    if (e.zDelta > 0 && z > 0.15)
                    {
                        z = z - delta;
                    }
                    else
                    {
                        z = z + delta;
                    }

                    axViewBox.Manify((uint)(m_currentInfo.m_activeCellIndex), z);
                    axViewBox.ApplyHqiService(0);
                }
                else
                {
                    if (IsAlt)
                    {
                        // One notch is 120, so the step is ±1. Integer division turns a partial
                        // notch into 0.
                        int delta = e.zDelta / 120;
                        int iIndex = axViewBox.GetImageIndexOfCell(0);
                        m_blnFirst = iIndex == 0;
                        m_blnLast = iIndex == (int)(axViewBox.GetImageCount() - axViewBox.GetCellCount());
                        // Paging stops at the ends: a positive step is ignored when cell 0 already
                        // shows image 0, and a negative step is ignored when the last page is
                        // shown.
                        if (!(m_blnFirst && delta > 0 || m_blnLast && delta < 0))
                        {
                            // The step is negated, so wheel up (positive zDelta) moves back
                            // through the images.
                            axViewBox.Stack(-delta);
                            if (ScaleRate > 0)
                            {
                                // Paging puts new images into the cells, so the stored scale and
                                // offsets are set again on each of the m_intCellCnt cells.
                                for (int i = 0; i < m_intCellCnt; i++)
                                {
                                    axViewBox.SetCellGt(i, ScaleRate, OffsetX, OffsetY);
                                }
                            }
                        }
                    }
                    else
                    {
                        VbCurrentInfo info = Current;
                        if (IsCtrl)
                        {
                            m_fltDefaultScaleRate = 0.3f;
                        }
                        else
                        {
                            m_fltDefaultScaleRate = 0.1f;
                        }
                        int ac = info.m_activeCellIndex;
                        float s = 0;
                        int Curr = 0;
                        int Total = 0;
                        ViewBox.GetCellGt(ac, ref s, ref Curr, ref Total);
                        // Same rule as the fine zoom, with a step of 0.1 or 0.3: at s=0.1, a
                        // wheel-up notch raises s to 0.2 instead of lowering it.
                        if (e.zDelta > 0 && s > 0.15)
                        {
                            s = s - m_fltDefaultScaleRate;
                        }
                        else
                        {
                            s = s + m_fltDefaultScaleRate;
                        }
                        ScaleRate = s;
                        ViewBox.Manify((uint)ac, s);
                        m_fltTotalScaleRate += Math.Abs(m_fltDefaultScaleRate);
                        if (m_fltTotalScaleRate >= 0.1f)
                        {
                            axViewBox.ApplyHqiService(0);
                            m_fltTotalScaleRate = 0;
                        }
                    }
                }
            }
            else if (chbStack.Checked == false && serialStack.Checked == false)
            {
                // Without stack options the wheel pages with no bounds check; the viewer's Stack
                // call alone decides what happens at either end.
                int delta = e.zDelta / 120;
                axViewBox.Stack(-delta);
                if (ScaleRate > 0)
                {
                    for (int i = 0; i < m_intCellCnt; i++)
                    {
                        axViewBox.SetCellGt(i, ScaleRate, OffsetX, OffsetY);
                    }
                }
            }
            else if (chbStack.Checked == false && serialStack.Checked == true)
            {
                int delta = e.zDelta / 120;
                int iIndex = axViewBox.GetImageIndexOfCell(0);
                m_blnFirst = iIndex == 0;
                m_blnLast = iIndex == (int)(axViewBox.GetImageCount() - axViewBox.GetCellCount());
                axViewBox.StackSerial(-delta);
                if (ScaleRate > 0)
                {
                    for (int i = 0; i < m_intCellCnt; i++)
                    {
                        axViewBox.SetCellGt(i, ScaleRate, OffsetX, OffsetY);
                    }
                }
                // After a series step, the Chinese patient fields are written again to every
                // loaded image. A failure on any image, for example while PatientInfo is null, is
                // swallowed so the loop goes on.
                for (int i = 0; i < ViewBox.GetImageCount(); i++)
                {
                    try
                    {
                        ViewBox.SetChineseInstituteName(i, PatientInfo.HjalririaName);
                        ViewBox.SetPatientChineseName(i, PatientInfo.PatientName);
                        ViewBox.SetPatientChineseSex(i, PatientInfo.Sex);
                        if (PatientInfo.Age != null)
                        {
                            ViewBox.SetPatientAge(i, PatientInfo.Age);
                        }
                    }
                    catch
                    { }
                }
                // The DICOM overlay font is 4 points smaller than DefaultFont (10 becomes 6), and
                // its pixel Height is what is passed as the size. A DefaultFont of 4 points or
                // less would make this constructor throw.
                Font NewFont = new Font(DefaultFont.Name, DefaultFont.Size - 4);
                axViewBox.SetDcmInfoDisplayFont(NewFont.Height, NewFont.Name);
            }
        }

        /// <summary>
        /// 鼠标释放事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">鼠标事件参数</param>
        private void axViewBox_MouseUpEvent(object sender, AxVBoxLib._DVBoxEvents_MouseUpEvent e)
        {

            // Buttons 1 and 2 are left and right. Releasing either ends sizing or moving, and then
            // recomputes the ROI statistics and window of the active cell from the shape's final
            // geometry.
            if (e.button.Equals((Int16)2) || e.button.Equals((Int16)1))
            {
                if (blnSizing)
                {
                    blnSizing = !blnSizing;
                    axViewBox.SetShapeSizing(m_currentInfo.m_activeCellIndex, m_currentInfo.m_activeShapeIndex, 0);
                    axViewBox.ROIStatistic(m_currentInfo.m_activeCellIndex);
                    axViewBox.ROIWindow(m_currentInfo.m_activeCellIndex);
                }

                if (blnMoving)
                {
                    blnMoving = !blnMoving;
                    axViewBox.SetShapeMoving(m_currentInfo.m_activeCellIndex, m_currentInfo.m_activeShapeIndex, 0);
                    axViewBox.ROIStatistic(m_currentInfo.m_activeCellIndex);
                    axViewBox.ROIWindow(m_currentInfo.m_activeCellIndex);
                }

                if (blnSyn)
                {
                    axViewBox.NormalizeCells((uint)m_currentInfo.m_activeCellIndex);
                    blnSyn = false;
                }
                m_currentInfo.m_lastPoint = new Point((int)e.x, (int)e.y);
            }
            if (e.button.Equals((Int16)1))//左键
            {
                //如果是写文字模式，暂时这样的结束
                if (m_currentInfo.m_shapeType == VbShapeType.Text)
                {
                    SetShapeText();
                }
                if (blnSyn)
                {
                    axViewBox.NormalizeCells((uint)m_currentInfo.m_activeCellIndex);
                    blnSyn = false;
                }
            }
            // A right release over a shape with non-empty mark text opens the text menu at that
            // point. With no shape or empty text the method returns early, which skips the refresh
            // and tool reset below.
            if (e.button.Equals((Int16)2))//右键出菜单
            {
                axViewBox.SelectShape((int)e.x, (int)e.y);
                int intShapIndex = axViewBox.GetActiveShapeIndex();
                if (intShapIndex == -1)
                {
                    return;
                }
                string shapMarkText = axViewBox.GetShapeMarkText(m_currentInfo.m_activeCellIndex, m_currentInfo.m_activeShapeIndex);
                if (string.IsNullOrEmpty(shapMarkText))
                {
                    return;
                }
                m_currentInfo.m_activeShapeIndex = intShapIndex;
                // The mouse coordinates are relative to the viewer, so its Location is added to
                // place the menu in this control's coordinates.
                m_TextMenu.Show(axViewBox.Location.X + (int)e.x, axViewBox.Location.Y + (int)e.y);
            }
            axViewBox.CellRefresh(m_currentInfo.m_activeCellIndex);
            // Resetting operator and shape type makes each drawing tool act once; only labels
            // without IsDoubleStatus are deselected, so double-status labels keep their state.
            m_currentInfo.m_operator = VbShapeOperator.NONE;
            m_currentInfo.m_shapeType = VbShapeType.NONE;
            foreach (System.Windows.Forms.Control item in pnlTool.Controls)
            {
                ctlVbLabel _itemVBLable = item as ctlVbLabel;
                if (_itemVBLable != null && _itemVBLable.IsDoubleStatus == false)
                {
                    _itemVBLable.IsSelected = false;
                    _itemVBLable.BorderStyle = BorderStyle.None;
                }
            }
            axViewBox.ApplyHqiService(0);
        }

        #region 定制的鼠标操作

        /// <summary>
        /// 左键操作
        /// </summary>
        public clsVbOperator LeftButton
        {
            get { return leftButtonHandler; }
            set { leftButtonHandler = value; }
        }

        /// <summary>
        ///右键操作
        /// </summary>
        public clsVbOperator RightButton
        {
            get { return rightButtonHandler; }
            set { rightButtonHandler = value; }
        }

        /// <summary>
        ///中键操作
        /// </summary>
        public clsVbOperator MiddleButton
        {
            get { return middleButtonHandler; }
            set { middleButtonHandler = value; }
        }

        /// <summary>
        ///滚轮操作
        /// </summary>
        public clsVbOperator Wheel
        {
            get { return wheelHandler; }
            set { wheelHandler = value; }
        }

        /// <summary>
        /// 返回图像路径
        /// </summary>
        /// <returns></returns>
        public string m_strGetFileNames()
        {
            return strIamgePath;
        }
        #endregion
        public string m_strStatusContent
        {
            set
            {
                tslLabel.Text = value;
            }
        }
        #endregion

        /// <summary>
        /// 设置滚轮和右键的默认操作
        /// </summary>
        private void SetDefaultMouseHandler()
        {
            wheelHandler = OperatorFactory.Create(VbShapeOperator.ScaleImage, this);
            rightButtonHandler = OperatorFactory.Create(VbShapeOperator.SetWinWidth, this);
        }
        /// <summary>
        /// 按钮移动事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">鼠标事件参数</param>
        private void axViewBox_MouseMoveEvent(object sender, AxVBoxLib._DVBoxEvents_MouseMoveEvent e)
        {
            // The offsets are the change since the previous event, because the last point is
            // replaced on every move; a move from (100,50) to (104,47) gives (4,-3).
            int offsetX = (int)e.x - m_currentInfo.m_lastPoint.X;
            int offsetY = (int)e.y - m_currentInfo.m_lastPoint.Y;

            m_currentInfo.m_offsetX = offsetX;
            m_currentInfo.m_offsetY = offsetY;
            m_currentInfo.m_lastPoint = new Point((int)e.x, (int)e.y);

            if (blnMagnifier)
            {
                m_currentInfo.m_activeCellIndex = axViewBox.GetActiveCellIndex();
                axViewBox.PartialScale(m_currentInfo.m_activeCellIndex, (int)e.x, (int)e.y);
                axViewBox.CellRefresh(m_currentInfo.m_activeCellIndex);
            }

            if (e.button.Equals((Int16)2))//右键操作
            {
                // A right drag only acts after a right mouse down has set sizing. A ScaleImage,
                // BugnosColor or SetWinWidth tool creates a fresh operator on each move; with no
                // tool active the default right handler (SetWinWidth) runs; otherwise nothing more
                // happens.
                if (blnSizing || blnMoving)
                {
                    axViewBox.OperateShape(m_currentInfo.m_activeCellIndex, m_currentInfo.m_activeShapeIndex, (int)e.x, (int)e.y, offsetX, offsetY);
                    bool blnNeedRight = IsCurrentOperatorNeedRightMouse();
                    clsVbOperator cnOperator = null;
                    if (blnNeedRight)
                    {
                        cnOperator = OperatorFactory.Create(m_currentInfo.m_operator, this);
                    }
                    else
                    {
                        if (m_currentInfo.m_operator == VbShapeOperator.NONE && m_currentInfo.m_shapeType == VbShapeType.NONE)
                        {
                            cnOperator = rightButtonHandler;
                        }
                    }
                    if (cnOperator != null)
                        cnOperator.Operator();
                }
            }

            // A left drag moves the active shape when one was hit on mouse down, and otherwise
            // pans the image in the active cell.
            if (e.button.Equals((Int16)1))//左键操作
            {
                if (m_currentInfo.m_activeShapeIndex != -1)
                {
                    axViewBox.OperateShape(m_currentInfo.m_activeCellIndex, m_currentInfo.m_activeShapeIndex, (int)e.x, (int)e.y, offsetX, offsetY);
                }
                else
                {
                    axViewBox.MoveImage((uint)m_currentInfo.m_activeCellIndex, offsetX, offsetY);
                }
            }

            if (e.button.Equals((Int16)3))
            {
                clsVbOperator cnOperator = middleButtonHandler;
                if (cnOperator != null)
                    cnOperator.Operator();
            }

            // Button 4 runs wheelHandler without a null check; the constructor sets it to
            // ScaleImage.
            if (e.button.Equals((Int16)4))
            {
                clsVbOperator cnOperator = wheelHandler;
                cnOperator.Operator();
            }
        }

        /// <summary>
        /// 按钮点击事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">鼠标事件参数</param>
        private void axViewBox_MouseDownEvent(object sender, AxVBoxLib._DVBoxEvents_MouseDownEvent e)
        {
            // This runs for every button before any branch, so the cell index is always refreshed.
            _active_cell_index = (uint)axViewBox.SelectVisualImageStreamByPoint((int)e.x, (int)e.y);
            if (e.button.Equals((Int16)1))
            {
                // In drag mode the viewer first gets a synthetic mouse up, then registers as a
                // drop target and fires the drop. A failed registration only shows a message, and
                // the drop is still fired.
                if (_operate_type == 6)
                {
                    axViewBox.SendMouseUpMessage(0, 0);//如果不做此动作，鼠标会停有一段时间。
                    if (!axViewBox.RegisterDragDropEvent()) MessageBox.Show("failed to register drop target");

                    axViewBox.FireDropEvent("");
                }
                m_currentInfo.m_lastPoint = new Point((int)e.x, (int)e.y);
                m_currentInfo.m_activeCellIndex = (int)_active_cell_index;
                axViewBox.SelectShape((int)e.x, (int)e.y);
                m_currentInfo.m_activeShapeIndex = axViewBox.GetActiveShapeIndex();
                // Clicking on a shape switches the viewer into moving that shape and sets
                // blnMoving for mouse move and mouse up.
                if (m_currentInfo.m_activeShapeIndex != -1)
                {
                    axViewBox.SetShapeMoving(m_currentInfo.m_activeCellIndex, m_currentInfo.m_activeShapeIndex, 1);
                    blnMoving = true;
                }
            }
            if (e.button.Equals((Int16)2))//右键操作
            {
                // Each right press adds a shape of the current m_shapeType at the point in the
                // cell under the pointer, then reads back the active cell and shape and starts
                // sizing it.
                axViewBox.SelectShape((int)e.x, (int)e.y);
                m_currentInfo.m_lastPoint = new Point((int)e.x, (int)e.y);
                m_currentInfo.m_activeCellIndex = axViewBox.SelectCell((int)e.x, (int)e.y);
                axViewBox.AddShape((uint)m_currentInfo.m_activeCellIndex, (uint)m_currentInfo.m_shapeType, e.x, e.y);
                m_currentInfo.m_activeCellIndex = axViewBox.GetActiveCellIndex();
                m_currentInfo.m_activeShapeIndex = axViewBox.GetActiveShapeIndex();
                axViewBox.SetShapeSizing(m_currentInfo.m_activeCellIndex, m_currentInfo.m_activeShapeIndex, 1);
                blnSizing = true;
                blnMoving = false;
                m_currentInfo.m_activeCellIndex = axViewBox.GetActiveCellIndex();
                m_currentInfo.m_activeShapeIndex = axViewBox.GetActiveShapeIndex();
                // For text shapes, the edit box is placed at the click point, offset by the
                // viewer's Location, and focused.
                if (m_currentInfo.m_shapeType == VbShapeType.Text)
                {
                    m_txtTextEdit.Location = new Point(axViewBox.Location.X + (int)e.x, axViewBox.Location.Y + (int)e.y);
                    m_txtTextEdit.Visible = true;
                    m_txtTextEdit.Focus();
                }
            }
        }

        /// <summary>
        /// 判断当前右键时的操作是不是需要右键的操作
        /// </summary>
        /// <returns></returns>
        private bool IsCurrentOperatorNeedRightMouse()
        {
            // True only for the ScaleImage, BugnosColor and SetWinWidth operators, which use the
            // right-button drag themselves.
            return m_currentInfo.m_operator == VbShapeOperator.ScaleImage ? true : (m_currentInfo.m_operator == VbShapeOperator.BugnosColor ? true : (m_currentInfo.m_operator == VbShapeOperator.SetWinWidth ? true : false));
        }

        /// <summary>
        /// 当前工具条是否有被选中状态
        /// </summary>
        /// <returns></returns>
        private bool m_blnIsSelected()
        {
            // Every child of pnlTool must be a ctlVbLabel here, since the result of the as cast is
            // used without a null check.
            foreach (System.Windows.Forms.Control item in pnlTool.Controls)
            {
                ctlVbLabel Itemlbl = item as ctlVbLabel;
                if (Itemlbl.IsSelected)
                {
                    return true;
                }
            }
            return false;
        }

        #region 各个按钮是否是对应的操作事件

        /// <summary>
        /// 注册所有工具条的Label事件
        /// </summary>
        private void RegisterEvent()
        {
            // Only direct children of pnlTool are visited, and children that are not ctlVbLabel
            // are skipped.
            foreach (System.Windows.Forms.Control item in pnlTool.Controls)
            {
                ctlVbLabel _itemVBLable = item as ctlVbLabel;
                if (_itemVBLable != null)
                {
                    VbLabelRegisterEvent(_itemVBLable);
                }
            }
        }
        
        /// <summary>
        /// 设置当前激活的label提示
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void LabelMouseEnter(object sender, EventArgs e)
        {
            ctlVbLabel lblCurent = (ctlVbLabel)sender;
            m_tip.SetToolTip(lblCurent, lblCurent.Tip);
        }
        
        /// <summary>
        /// 重设置label状态
        /// </summary>
        public void UpLabelMouseClick(object sender, EventArgs e)
        {      
            // The label's operator is copied into m_currentInfo, built and run at once, and its
            // file name is kept. The operator is then reset to NONE so this command does not carry
            // over into later mouse handling.
            ChangeSelectedStatus(sender);
            m_ctlCurrentCmd = sender as ctlVbLabel;
            clsVbOperator cnOperator = OperatorFactory.Create(m_currentInfo.m_operator, this);
            cnOperator.Operator();
            strIamgePath = cnOperator.m_strGetFileName();
            m_currentInfo.m_operator = VbShapeOperator.NONE;
        }

            /// <summary>
            /// 设置label状态
            /// </summary>
            /// <param name="sender">对象</param>
            /// <param name="e">参数</param>  
            private void LabelMouseClick(object sender, EventArgs e)
        {   
            ChangeSelectedStatus(sender);
        }
        /// <summary>
        /// 注册label事件
        /// </summary>
        /// <param name="vbLabel">VbLabel</param>
        private void VbLabelRegisterEvent(ctlVbLabel vbLabel)
        {
            // Every label gets its tooltip. Labels with neither IsUpClicked nor IsDoubleStatus
            // only select a tool that later mouse actions apply; all others run their operator on
            // click.
            vbLabel.MouseEnter += (new EventHandler(LabelMouseEnter));
            if (vbLabel.IsUpClicked == false && vbLabel.IsDoubleStatus == false)
            {
                vbLabel.Click += (new EventHandler(LabelMouseClick));
            }
            else
            {
                vbLabel.Click += (new EventHandler(UpLabelMouseClick));
            }
        }

        /// <summary>
        /// 设置当前激活的工具条
        /// </summary>
        /// <param name="sender">对象</param>
        private void ChangeSelectedStatus(object sender)
        {
            // Copies the label's shape type and operator into m_currentInfo and deselects the
            // other single-status labels. Double-status labels and the clicked label's own
            // IsSelected are left unchanged.
            ctlVbLabel lblCurent = (ctlVbLabel)sender;
            m_currentInfo.m_shapeType = lblCurent.ShapeType;
            m_currentInfo.m_operator = lblCurent.ShapeOperator;
            foreach (System.Windows.Forms.Control item in pnlTool.Controls)
            {
                ctlVbLabel ItemLbl = item as ctlVbLabel;
                if (ItemLbl != null && ItemLbl != lblCurent && ItemLbl.IsDoubleStatus == false)
                {
                    ItemLbl.IsSelected = false;
                }
            }
        }

        public void DBFileOperator()
        {
            // Runs the DBFile operator directly, without changing m_currentInfo or the label
            // selection.
            clsVbOperator cnOperator = OperatorFactory.Create(VbShapeOperator.DBFile, this);
            cnOperator.Operator();
        }
        #endregion

        #region 控件
        private System.ComponentModel.IContainer components = null;
        private ctlVbLabel ctlVbBotton1;
        private ctlVbLabel m_lblLine;
        private ctlVbLabel m_lblProtractor;
        private ctlVbLabel m_lblPolygon;
        private ctlVbLabel m_lblEllipse;
        private ctlVbLabel m_lblRect;
        private ctlVbLabel m_lblArrow;
        private ToolTip m_tip;
        private ctlVbLabel m_cmdClearShapesAll;
        private ctlVbLabel m_cmdTable;
        private ctlVbLabel m_cmdRevertImage;
        private ctlVbLabel m_cmdScaleOffSetAll;
        private ctlVbLabel m_cmdDummycolor;
        private ctlVbLabel m_cmdWinWidthAll;
        private ctlVbLabel m_cmdChangeWinWidth;
        private ctlVbLabel m_cmdClearDummycolor;
        private ctlVbLabel m_cmdAutoFit;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel4;
        private Panel pnlTitle;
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
        /// <summary>
        /// Shown at the click point when a right press starts a text shape.
        /// </summary>
        internal TextBox m_txtTextEdit;
        private ctlVbLabel m_lblArrowLine;
        public ctlVbLabel m_cmdClearShape;
        private StatusStrip stsStatus;
        private ctlVbLabel m_cmdPrintSet;
        private ctlVbLabel m_cmdPrint;
        private ToolStripStatusLabel tslLabel;
        private ctlVbLabel m_cmdReversedPhase;
        private ctlVbLabel m_cmdROI;
        /// <summary>
        /// Opened on right-button release over a shape that has mark text.
        /// </summary>
        private ContextMenuStrip m_TextMenu;
        private ToolStripMenuItem mnu_Font;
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
        /// <summary>
        /// Also exposed read-only through the ViewBox property; both refer to the same viewer.
        /// </summary>
        public AxVBoxLib.AxVBox axViewBox;
        private ctlVbLabel ctlVbLabel1;
        private ctlVbLabel ctlVbLabel2;
        private ToolStripMenuItem mnu_FontSize;
        private ToolStripMenuItem mnu_Sign;
        private ctlVbLabel m_lblShapeBurn;
        /// <summary>
        /// chbStack and serialStack choose which of the three wheel behaviours
        /// axViewBox_MouseWheelEvent uses.
        /// </summary>
        private CheckBox chbStack;
        public ctlVbLabel ctlSwitchImage;
        private ctlVbLabel m_cmdMegre;
        private ctlVbLabel m_cmdMegreRemove;
        public ctlVbLabel m_cmdSave;
        public ctlVbLabel m_cmdOpen;
        public ctlVbLabel m_cmdClearImageAll;
        public SplitContainer m_splitControl;
        private CheckBox serialStack;
        private ctlVbLabel ctlVbLabel3;
        private ctlVbLabel ctlVbLabel5;
        private ctlVbLabel ctlVbLabel6;
        private ctlVbLabel ctlVbLabel8;
        private ctlVbLabel ctlVbLabel9;
        public ctlVbLabel ctlVbLabel10;
        private ctlVbLabel ctlVbLabel11;
        private ctlVbLabel ctlVbLabel7;
        public ctlVbLabel m_cmdSendReport;
        private Panel panel_ImgTools;
        private Button btn_Next;
        private Button btn_Prior;
        private Panel panel1;
        private Button btn_Last;
        private Button btn_First;
        private Button btn_MPR;
        #endregion
    }
}
