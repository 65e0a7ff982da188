/*
 * Hosts the ActiveX DICOM viewer beside a tool table of image-button labels and turns mouse, wheel
 * and keyboard input into viewer calls. Pressing, dragging and releasing the mouse share
 * m_currentInfo, which holds the active cell, active shape, chosen operator, shape type and last
 * pointer position. Label clicks set that operator; labels that act at once go through
 * OperatorFactory handlers, while drawing tools wait for the next drag and are cleared on
 * mouse-up. The constructor binds the default wheel and right-button handlers, and OnCreateControl
 * then wires label clicks and loads the DICOM dictionary. Images arrive from file dialogs, streams
 * or drag-drop, and results reach the host through the delegate events and fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.Collections;
using System.Threading;
using Microsoft.Samples;
using jalmeDor.Pub.Utility;
using System.Reflection;

namespace jalmeDor.Pacs.Control.Dicom.Gui
{
    /// <summary>
    /// ViewBox 控件
    /// </summary>
    public partial class ctlViewBox : UserControl
    {
        #region 事件与委托

        /// <summary>
        /// 发送报告事件
        /// </summary>
        public EventHandler<SendReportEventArgs> SendReportEvent;

        /// <summary>
        /// 图像留言事件
        /// </summary>
        public EventHandler<CommentEventArgs> CommentEvent;

        /// <summary>
        /// 双击事件
        /// </summary>
        public EventHandler<MouseEventArgs> DoubleClickEvent;

        public ctlViewBox viewBox;
        public Dicom_Ex.Gui.ctlViewBoxCompare viewBoxCompare;

        /// <summary>
        /// Upper bound on image cells; m_arrBogusColor below also holds 25 entries.
        /// </summary>
        public const int MAXCELLCOUNT = 25;//显示图像数量

        #region 委托声明
        /// <summary>
        /// 将文件存储路径
        /// </summary>
        /// <param name="strFilePath">文件存储的路径</param>
        public delegate void dlgGetFilePath(string strFilePath);
        /// <summary>
        /// 清除图像
        /// </summary>
        /// <param name="strFilePath"></param>
        public delegate void dlgClear(string strFilePath);

        /// <summary>
        /// AI阳性判定状态更改
        /// </summary>
        /// <param Name="PositiveStatus"></param>
        public delegate void dlgPositiveChanged(int PositiveStatus);
        /// <summary>
        /// 导出图片委托。
        /// </summary>
        public delegate void dlgExportClick();
        /// <summary>
        /// 获取存储的文件名称
        /// </summary>
        /// <returns></returns>
        public delegate string dlgGetImageName();

        /// <summary>
        /// 保存原图
        /// </summary>
        /// <param Name="p_strSaveImagePath">保存的原图全路径</param>
        /// <returns></returns>
        public delegate void dlgSaveOriginalImage(string p_strSaveImagePath);
        #endregion

        /// <summary>
        /// 将文件地址返回
        /// </summary>
        public event dlgGetFilePath m_eventFilePath;
        /// <summary>
        /// 清除图像
        /// </summary>
        public event dlgClear       m_eventClear;
        /// <summary>
        /// AI阳性判定状态更改(真阳性，假阳性，无效)
        /// </summary>
        public event dlgPositiveChanged m_eventPositiveChanged;
        /// <summary>
        /// 导出图片事件
        /// </summary>
        public event dlgExportClick m_eventExportClick;
        /// <summary>
        /// 获取图片名称事件
        /// </summary>
        public event dlgGetImageName m_eventGetImageName;
        /// <summary>
        /// 保存原图
        /// </summary>
        public event dlgSaveOriginalImage m_eventSaveOriginalImage;
        #endregion

        #region 变量
        /// <summary>
        /// Full path of the DICOM dictionary, set by InitViewBox and passed to mthLoadDic again by
        /// both m_intAddDicomImage overloads before every add.
        /// </summary>
        private string dict_file_name;
        /// <summary>
        /// Path record of the last open or save: a ';'-terminated list after Openfile, one path
        /// after m_mthSave, empty after a cancelled dialog; read by m_strGetFileNames and sent
        /// through m_eventFilePath.
        /// </summary>
        private string strIamgePath;

        internal Thread player;
        internal float FPS = 1.0f;

        private DataTable m_WinWidthData;		// 窗宽窗位
        /// <summary>
        /// Interaction state shared by the mouse, keyboard, label and text-editor handlers: active
        /// cell, active shape, operator, shape type, last point and per-move offsets.
        /// </summary>
        private VbCurrentInfo m_currentInfo;    // 当前控件的状态
        private List<object> m_lstDicomData;
        private clsPatientInfo m_patientInfo;
        private string m_filmType;				// 所视拍片类型
        private float m_fltScale;				// 缩放比

        public bool blnSizing;					// 是否调节标注轮廓
        public bool blnMoving;					// 是否移动标注
        public bool blnMagnifier;
        public bool blnSyn;						// 是否同步
        private bool m_blnIsSelectAll;				// 操作所有图像
        private bool m_isDisplayMarkObject = true; // 标注对象隐藏
        private bool m_isDisplayDicomInfo = true;  // DICOM信息隐藏
        private bool m_isDisplayAnnotationText = true;//标注文字信息隐藏
        /// <summary>
        /// One flag per loaded image, rebuilt by SetWindowAll; true marks an image that sat in a
        /// cell when the shared window was applied.
        /// </summary>
        private List<bool> m_lstSetWindows = new List<bool>();

        /// <summary>
        /// Visual image stream found under the last mouse press; a left press also copies it into
        /// m_currentInfo as the active cell.
        /// </summary>
        public uint _active_cell_index = 0;
        private int _pre_x = 0;
        private int _pre_y = 0;

        private ulong _select_image_stream = 0;			// 当前选中的cell容器
        private bool m_blnAlt;							// 是否为Alt键按下
        private bool m_blnCtrl;							// 是否为Ctrl键按下

        internal System.Drawing.Font DefaultFont;		// 默认的字体
        private bool m_blnFirst = false;				// 首张图像
        private bool m_blnLast = false;					// 末张图像
        /// <summary>
        /// Accumulates the absolute wheel zoom steps; once it reaches 0.1 a high-quality redraw
        /// runs and it returns to 0.
        /// </summary>
        private float m_fltTotalScaleRate = 0;			// 总缩放比例
        /// <summary>
        /// Zoom step of the current wheel event: 0.3 with Ctrl held, otherwise 0.1.
        /// </summary>
        private float m_fltDefaultScaleRate = 0;		// 缩放比

        /// <summary>
        /// Grid chosen by SetDefaultLayout; the double-click handler rebuilds the layout from these
        /// two values when it leaves single view.
        /// </summary>
        internal uint m_intRow = 0;
        internal uint m_intCol = 0;
        public float[] m_arrBogusColor = new float[25];
        private DateTime lastClickTime = DateTime.Now;  //最后一次点击图片时间
        
        /// <summary>
        /// Operators bound to input sources; SetDefaultMouseHandler fills the wheel and
        /// right-button slots, and the LeftButton, RightButton, MiddleButton and Wheel properties
        /// let a host replace them.
        /// </summary>
        private clsVbOperator leftButtonHandler;
        private clsVbOperator rightButtonHandler;
        private clsVbOperator middleButtonHandler;
        private clsVbOperator wheelHandler;
        /// <summary>
        /// Label whose click last went through UpLabelMouseClick, stored just before that label's
        /// operator runs.
        /// </summary>
        internal ctlVbLabel m_ctlCurrentCmd;            // 控件的当前的命令

        internal int m_intMagnifierX = 100;
        internal int m_intMagnifierY = 100;
        internal int m_intMagnifierRatio = 2;

        /// <summary>
        /// Window width and center per cell index, filled by m_mthInitWinWidth and exposed through
        /// Cells.
        /// </summary>
        private Dictionary<int, CellWindow > cells = new Dictionary<int, CellWindow >();
        /// <summary>
        /// Image offset between the active cell and cell 0 recorded when single view is entered, so
        /// the grid can be stacked back on exit; -1 before any such double click.
        /// </summary>
        private int m_intStack = -1;
        /// <summary>
        /// Image records keyed 0, 1, 2 … in the order m_mthAddDicomImageInfo adds them.
        /// </summary>
        internal Dictionary<int, clsDicomImage> m_lstImage = new Dictionary<int, clsDicomImage>();

        /// <summary>
        /// Window width and center copied from the active cell by SetWindowAll; m_isWindowsAll is
        /// set once that method has run.
        /// </summary>
        private float m_windowAllWidth;
        private float m_windowAllCenter;
        private bool m_isWindowsAll;
        public frmPrint frmPrintForm;
        /// <summary>
        /// True while a double click has collapsed the grid to one cell; the next double click on
        /// empty image area restores the grid.
        /// </summary>
        internal bool m_blnSingleView = false;      //是否为单张视图
        /// <summary>
        /// Interaction mode: 1 by default and 6 after ctlSwitchImage toggles it; in mode 6 a left
        /// press starts the viewer's drag-drop swap.
        /// </summary>
        public int _operate_type = 1;
        #endregion

        #region 方法

        /// <summary>
        /// 构造函数
        /// </summary>
        public ctlViewBox()
        {
            InitializeComponent();

            // Checking rdoZoom inside this call raises its CheckedChanged handler; the wheel and
            // right-button operators exist before any mouse event can arrive.
            this.SetDefaultMouseHandler();
        }
        /// <summary>
        /// 重写加载事件
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Runs when the handle is first created: label clicks are wired from the tool table
            // first, then InitViewBox prepares the viewer and loads the dictionary.
            this.RegisterEvent();
            InitViewBox();
        }

        /// <summary>
        /// 加载字典路径
        /// </summary>
        /// <param name="dict_file_name"></param>
        private void mthLoadDic(string dict_file_name)
        {
            try
            {
                // A return of 0 from LoadDcmDict counts as failure; the user then gets one chance
                // to pick another dictionary file.
                if (axViewBox.LoadDcmDict(dict_file_name) == 0)
                {
                    OpenFileDialog f = new OpenFileDialog();
                    f.Filter = "dic files (*.dic)|*.*";
                    f.DefaultExt = ".dic";
                    f.Title = "请选择有效的数据字典文件...";
                    // Cancelling the dialog leaves the dictionary unloaded and shows no message.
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
                // Any exception from the viewer or the dialog is logged with the path and stack
                // trace and shown to the user, and is not rethrown.
                jalmeDor.Pub.Utility.clsLogText objLog = new clsLogText();
                objLog.LogError("初始化vbox加载字典出错，字典路径为:" + dict_file_name);
                objLog.LogError(e.Message + e.StackTrace);
                MessageBox.Show("初始化图像处理控件时出错，加载Dicom字典失败。请关闭系统重新进入之后再次尝试或者联系技术人员协助解决。");
            }
        }

        /// <summary>
        /// 初始化 ViewBox
        /// </summary>
        private void InitViewBox()
        {
            // The viewer has to be initialised before the dictionary load and the layout calls
            // that follow.
            axViewBox.InitControl("");

            string strFile = System.Reflection.Assembly.GetExecutingAssembly().Location;

            string app_path = Path.GetDirectoryName(strFile);
            // The dictionary path is built from the folder of this assembly, not from
            // Application.StartupPath, which m_GetDefaultFont uses for LoginFile.xml.
            dict_file_name = app_path + "\\3rd\\dicom.dic";
            if (string.IsNullOrEmpty(dict_file_name))
            {
                MessageBox.Show(dict_file_name + "目录下找不到Dicom字典,加载Dicom字典失败。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            this.mthLoadDic(dict_file_name);

            // Starts as a single cell; SetDefaultLayout later picks 2x2 for CT and MR film types.
            axViewBox.Arrange2("STANDARD\\1,1");
            
            axViewBox.CellsAutoFit();
            // Read once here; SetDefaultLayout derives the DICOM overlay font from it.
            DefaultFont = this.m_GetDefaultFont();

            // Done last so the radio buttons are centered against the panel widths that are in
            // place at this point.
            m_mthResetRadioLocation(m_pnlPositive);
            m_mthResetRadioLocation(panelgch);
        }

        /// <summary>
        /// 是否显示标注对象
        /// </summary>
        public bool IsDisplayMarkObject
        {
            get { return m_isDisplayMarkObject; }
            set { m_isDisplayMarkObject = value; }
        }

        /// <summary>
        /// 是否显示Dicom信息
        /// </summary>
        public bool IsDisplayDicomInfo
        {
            get { return m_isDisplayDicomInfo; }
            set { m_isDisplayDicomInfo = value; }
        }
        /// <summary>
        /// 是否显示文字标注
        /// </summary>
        public bool IsDisplayAnnotationText
        {
            get { return m_isDisplayAnnotationText; }
            set { m_isDisplayAnnotationText = value; }
        }
        /// <summary>
        /// 同步所有
        /// </summary>
        public bool IsSelectAll
        {
            get { return m_blnIsSelectAll; }
            set { m_blnIsSelectAll = value; }
        }
        /// <summary>
        /// 窗宽窗位
        /// </summary>
        public DataTable WinWidthData
        {
            get { return m_WinWidthData; }
            set { m_WinWidthData = value; }
        }

        /// <summary>
        /// 数据
        /// </summary>
        public List<object> DicomData
        {
            get { return m_lstDicomData; }
            set { m_lstDicomData = value; }
        }

        /// <summary>
        /// 当前状态
        /// </summary>
        public VbCurrentInfo Current
        {
            get { return m_currentInfo; }
            set { m_currentInfo = value; }
        }

        /// <summary>
        /// 当前控件
        /// </summary>
        public AxVBoxLib.AxVBox ViewBox
        {
            get
            {
                // Returns the ActiveX viewer itself; calls made on it directly do not update
                // m_currentInfo, the Cells cache or the label states.
                return axViewBox;
            }
        }

        /// <summary>
        /// 病人信息
        /// </summary>
        public clsPatientInfo PatientInfo
        {
            get { return m_patientInfo; }
            set { m_patientInfo = value; }
        }

        /// <summary>
        /// 拍片类型
        /// </summary>
        public string FilmType
        {
            get { return m_filmType; }
            set { m_filmType = value; }
        }

        /// <summary>
        /// 缩放比
        /// </summary>
        public float ScaleRate
        {
            get { return m_fltScale; }
            set { m_fltScale = value; }
        }

        /// <summary>
        /// Alt状态检测.
        /// </summary>
        public bool IsAlt
        {
            get { return m_blnAlt; }
            set { m_blnAlt = value; }
        }

        /// <summary>
        /// Ctrl键状态检测.
        /// </summary>
        public bool IsCtrl
        {
            get { return m_blnCtrl; }
            set { m_blnCtrl = value; }
        }

        /// <summary>
        /// 获得默认字体.
        /// </summary>
        /// <returns></returns>
        public System.Drawing.Font m_GetDefaultFont()
        {
            // Settings come from LoginFile.xml beside the executable; both reads fall back to ""
            // when the file, node or attribute is missing.
            string xmlFile = Application.StartupPath + "\\LoginFile.xml";
            string dicomfont = "宋体";
            string dicomfontsize = "10";
            try
            {
                dicomfont = this.m_strReadXML("PACS", "DicomFont", "Font", xmlFile);
                dicomfontsize = this.m_strReadXML("PACS", "DicomFont", "Size", xmlFile);
                return new System.Drawing.Font(dicomfont, (float)Convert.ToDouble(dicomfontsize));
            }
            catch
            {
                // Fallback used for every failure: 宋体 at 10 points.
                return new System.Drawing.Font("宋体", 10);
            }
        }


        public void AddDibFile(string dib_file)
        {
            // Null or empty paths are ignored, and no refit happens for them.
            if (string.IsNullOrEmpty(dib_file))
            {
                return;
            }

            // The loader is chosen by substring on the lowercased full path, tested in the order
            // .bmp, .dcm, .jpg, .png; a path matching none adds nothing but the cells are still
            // refit.
            if (dib_file.ToLower().Contains(".bmp"))
            {
                ViewBox.AddDibFile(dib_file);
            }

            else if (dib_file.ToLower().Contains(".dcm"))
            {
                ViewBox.AddImageFromFile(dib_file);

            }
            else if (dib_file.ToLower().Contains(".jpg"))
            {
                ViewBox.AddJpgFile(dib_file);
            }
            else if (dib_file.ToLower().Contains(".png"))
            {
                ViewBox.AddPngFile(dib_file);
            }
            // Refit runs after every call, so adding many files one by one refits each time.
            ViewBox.CellsAutoFit();
        }
        

        public void AddJpgFile(string dib_file)
        {
            ViewBox.AddJpgFile(dib_file);

            ViewBox.CellsAutoFit();
        }


        public int AddImageFromFile(string filePath)
        {
            // Passes the viewer's return value through unchanged and, unlike AddDibFile, does not
            // refit the cells.
            return ViewBox.AddImageFromFile(filePath);
        }


        /// <summary>
        /// 添加DICOM图像001.显示图像.2009-6-10
        /// </summary>
        /// <param name="p_objImage">图像</param>
        /// <returns>添加图像后返回的索引</returns>
        public int m_intAddDicomImage(object p_objImage,string m_strFilePath)
        {
            // The dictionary is loaded again before every add, using the path InitViewBox stored.
            mthLoadDic(dict_file_name);
            // The image count before adding is the index the new image will get, e.g. 3 images
            // already loaded gives a return of 3.
            int intIndex = Convert.ToInt32(ViewBox.GetImageCount()); //禁用程序会讲图像全部清空，而找不到外部图像可以缩放等对图像操作的问题

            if (m_lstDicomData == null)
            {
                m_lstDicomData = new List<object>();
            }

            // The object is kept in m_lstDicomData for the caller, but the viewer is loaded from
            // m_strFilePath, not from this object.
            m_lstDicomData.Add(p_objImage);

            ViewBox.AddImageFromFile(m_strFilePath);//针对外部导入数据库图像问题，将AddImageFromStream改成AddImageFromFile

            this.ViewBox.CellsAutoFit();
            // High-quality rendering is applied after the refit so the new image is drawn at its
            // fitted scale.
            ViewBox.ApplyHqiService(0);
            return intIndex;
        }

        public void m_mthSetChineseInfo(int p_intImageIndex, clsPatientInfo p_objPatientInfo)
        {
            // Institute, name and sex are always written; age is written only when not null; the
            // viewer is refreshed once at the end.
            this.ViewBox.SetChineseInstituteName(p_intImageIndex, p_objPatientInfo.HjalririaName);

            this.ViewBox.SetPatientChineseName(p_intImageIndex, p_objPatientInfo.PatientName);
            this.ViewBox.SetPatientChineseSex(p_intImageIndex, p_objPatientInfo.Sex);
            if (p_objPatientInfo.Age != null)
            {
                this.ViewBox.SetPatientAge(p_intImageIndex, p_objPatientInfo.Age);
            }
            this.ViewBox.Refresh();
        }
        /// <summary>
        /// 添加DICOM图像.显示图像.2009-6-10
        /// </summary>
        /// <param name="p_lstImage">图像集合</param>
        /// <returns>添加图像后返回的索引</returns>
        public int m_intAddDicomImage(List<object> p_lstImage)
        {
            mthLoadDic(dict_file_name);
            // Returns the index of the first image of the batch; the rest follow in list order,
            // e.g. 2 existing images and 3 new ones give 2, with the new ones at 2, 3 and 4.
            int intIndex = Convert.ToInt32(this.ViewBox.GetImageCount());

            if (m_lstDicomData == null)
            {
                m_lstDicomData = new List<object>();
            }

            this.m_lstDicomData.AddRange(p_lstImage);
            // Each object is passed to the viewer as a stream source, unlike the single-image
            // overload, which loads from a file path.
            foreach (object o in p_lstImage)
            {
                this.ViewBox.AddImageFromStream(o);
            }
            this.ViewBox.CellsAutoFit();
            ViewBox.ApplyHqiService(0);
            return intIndex;
        }
        public int AddImageFromStream(object o)
        {
            return ViewBox.AddImageFromStream(o);
        }


        /// <summary>
        /// 读取XML文件
        /// </summary>
        /// <param name="parentnode">父节点</param>
        /// <param name="childnode">子节点</param>
        /// <param name="key">Key</param>
        /// <param name="XMLFile">XML文件</param>
        /// <returns>value属性值</returns>
        public string m_strReadXML(string parentnode, string childnode, string key,
            string XMLFile)
        {
            string strReturnValue = "";
            try
            {
                if (File.Exists(XMLFile))
                {
                    XmlDocument xmlDom = new XmlDocument();
                    // With no resolver, external DTDs and entities referenced by the file are not
                    // fetched while loading.
                    xmlDom.XmlResolver = null;
                    xmlDom.Load(XMLFile);
                    // The leading "//" searches the whole document, and only the first element
                    // with the parent name is taken.
                    XmlNode parentNode = xmlDom.DocumentElement.SelectNodes("//" + parentnode)[0];
                    // This "//" query also runs from the document root, so the child is the first
                    // element anywhere with the given key attribute, not only one under
                    // parentNode.
                    XmlNode childNode = parentNode.SelectSingleNode("//" + childnode + "[@key='" + key + "']");
                    if (parentNode != null)
                    {
                        // The child's value attribute is returned trimmed, e.g. <Font key="Size"
                        // value=" 12 "/> gives "12".
                        strReturnValue = childNode.Attributes["value"].Value.ToString().Trim();
                    }

                }
            }
            catch
            {
                // Any exception, including a missing node or attribute, returns "", the same value
                // as a missing file.
                strReturnValue = "";
            }
            return strReturnValue;
        }




        /// <summary>
        /// 鼠标滚轮事件
        /// </summary>
        /// <param name="sender">触发控件</param>
        /// <param name="e">事件参数</param>
        private void axViewBox_MouseWheelEvent(object sender, AxVBoxLib._DVBoxEvents_MouseWheelEvent e)
        {
            // rdoNextPage chooses between zooming the active cell and paging through the images
            // with the wheel.
            if (!rdoNextPage.Checked)
            {
                // When bit 8 of the event flags is set, zoom uses fine steps and returns early,
                // skipping ScaleRate and the redraw accumulator.
                if ((e.nFlags & 8) == 8)
                {
                    float scale_rate = 0;
                    int nPriority = 0;
                    int nNotWhole = 0;
                    axViewBox.GetCellGt(Current.m_activeCellIndex, ref scale_rate, ref nPriority, ref nNotWhole);
                    float delta = 0.1f;
                    // Fine step of 0.001 with Ctrl held, otherwise 0.01; the 0.1 set above is
                    // always overwritten.
                    if (IsCtrl)
                    {
                        delta = 0.001f;
                    }
                    else
                    {
                        delta = 0.01f;
                    }
                    // Forward rotation shrinks the scale only while it is above 0.15; at or below
                    // that, any rotation enlarges it. E.g. 1.0 forward gives 0.99, and 0.15
                    // forward gives 0.16.
                    if ((e.zDelta > 0) && (scale_rate > 0.15))
                    {
                        scale_rate -= delta;
                    }
                    else
                    {
                        scale_rate += delta;
                    }
                    // The new scale is applied to the cell index held in Current, not to the cell
                    // under the pointer.
                    axViewBox.Manify((uint)Current.m_activeCellIndex, scale_rate);
                    axViewBox.ApplyHqiService(0);
                    return;
                }
                try
                {

                    VbCurrentInfo info = this.Current;
                    if (IsCtrl)
                    {
                        // Coarse step of 0.3 with Ctrl held, otherwise 0.1.
                        m_fltDefaultScaleRate = 0.3f;
                    }
                    else
                    {
                        m_fltDefaultScaleRate = 0.1f;
                    }
                    int activeCell = info.m_activeCellIndex;

                    float fScaleRate = 0.0f;
                    int lPriority = 0;
                    int lNotWhole = 0;


                    ViewBox.GetCellGt(activeCell, ref fScaleRate, ref lPriority, ref lNotWhole);

                    // Same rule as above with the coarse step, e.g. scale 1.0 forward without Ctrl
                    // gives 0.9, and 0.12 forward gives 0.22.
                    if ((e.zDelta > 0) && (fScaleRate > 0.15))
                    {
                        fScaleRate -= m_fltDefaultScaleRate;
                    }
                    else
                    {
                        fScaleRate += m_fltDefaultScaleRate;
                    }
                    // ScaleRate is updated only on this coarse path.
                    ScaleRate = fScaleRate;
                    ViewBox.Manify((uint)activeCell, fScaleRate);
                    // Both possible steps are at least 0.1, so the total reaches the threshold on
                    // every event and the high-quality redraw runs each time.
                    this.m_fltTotalScaleRate = this.m_fltTotalScaleRate + Math.Abs(m_fltDefaultScaleRate);
                    if (this.m_fltTotalScaleRate >= 0.1f)
                    {
                        axViewBox.ApplyHqiService(0);
                        this.m_fltTotalScaleRate = 0;
                    }
                }
                catch (Exception ex)
                {
                    jalmeDor.Pub.Utility.clsLogText objLog = new clsLogText();
                    objLog.LogError(ex.ToString());
                }
            }
            else
            {
                // One wheel notch is a delta of 120, so a notch forward gives 1 and a notch back
                // gives -1; Stack receives the negated count.
                int int1 = e.zDelta / 120;
                int intImgPageOne = axViewBox.GetImageIndexOfCell(0);
                m_blnFirst = intImgPageOne == 0;
                // Last page means the image in cell 0 is the last one that still fills every cell,
                // e.g. 10 images in 4 cells is the last page when cell 0 shows image 6.
                m_blnLast = intImgPageOne == (int)(axViewBox.GetImageCount() - axViewBox.GetCellCount());
                //往前的情况
                if (m_blnFirst == true && int1 > 0 == true)
                {
                }
                else
                {
                    //往后的情况
                    if (m_blnLast == true && int1 < 0 == true)
                    {
                    }
                    else
                    {
                        // Forward rotation is ignored on the first page and backward rotation on
                        // the last; otherwise the images shift by the notch count, the cells are
                        // refit and redrawn.
                        axViewBox.Stack(-int1);

                        axViewBox.CellsAutoFit();
                        axViewBox.ApplyHqiService(0);
                    }
                }
            }
        }

        /// <summary>
        /// 鼠标离开
        /// </summary>
        /// <param name="sender">触发控件</param>
        /// <param name="e">事件参数</param>
        private void axViewBox_MouseUpEvent(object sender, AxVBoxLib._DVBoxEvents_MouseUpEvent e)
        {
            
            // Left or right release ends any resize or move of the active shape and recomputes its
            // ROI statistics and window.
            if (e.button.Equals((short)2) || e.button.Equals((short)1))
            {
                if (this.blnSizing)
                {
                    this.blnSizing = !this.blnSizing;
                    axViewBox.SetShapeSizing(Current.m_activeCellIndex, Current.m_activeShapeIndex, 0);
                    axViewBox.ROIStatistic(Current.m_activeCellIndex);
                    axViewBox.ROIWindow(Current.m_activeCellIndex);
                }
                if (this.blnMoving)
                {
                    this.blnMoving = !this.blnMoving;
                    axViewBox.SetShapeMoving(Current.m_activeCellIndex, Current.m_activeShapeIndex, 0);
                    axViewBox.ROIStatistic(Current.m_activeCellIndex);
                    axViewBox.ROIWindow(Current.m_activeCellIndex);
                }
                // A pending cell sync is applied once, normalising the other cells to the active
                // one, and the flag is then cleared.
                if (this.blnSyn)
                {
                    axViewBox.NormalizeCells((uint)Current.m_activeCellIndex);
                    this.blnSyn = false;
                }

                m_currentInfo.m_lastPoint = new Point(e.x, e.y);
            }

            if (e.button.Equals((short)1))
            {
                // Releasing the left button with the text tool still set opens the editor over the
                // active shape when it already has text.
                if (Current.m_shapeType == VbShapeType.Text)
                {
                    this.SetShapeText();
                }

                if (this.blnSyn)
                {
                    axViewBox.NormalizeCells((uint)Current.m_activeCellIndex);
                    this.blnSyn = false;
                }

            }

            if (e.button.Equals((short)2))
            {
                // A right release hit-tests shapes at the pointer; the context menu appears only
                // when a shape is hit and the text read for the current active shape is not empty.
                axViewBox.SelectShape(e.x, e.y);
                int shapeIndex = axViewBox.GetActiveShapeIndex();
                if (shapeIndex != -1)
                {
                    string sText = axViewBox.GetShapeMarkText(this.Current.m_activeCellIndex, this.Current.m_activeShapeIndex);
                    if (!string.IsNullOrEmpty(sText))
                    {
                        m_currentInfo.m_activeShapeIndex = shapeIndex;
                        Point p = new Point(e.x, e.y);
                        // Client coordinates from the viewer are mapped to screen coordinates for
                        // the menu.
                        m_TextMenu.Show(this.PointToScreen(p).X, this.PointToScreen(p).Y);
                    }
                }
            }

            // After every release the tool is dropped: operator and shape type go back to NONE, so
            // a drawing tool draws one shape per selection.
            axViewBox.CellRefresh(Current.m_activeCellIndex);
            m_currentInfo.m_operator = VbShapeOperator.NONE;
            m_currentInfo.m_shapeType = VbShapeType.NONE;
            // Only single-state labels are deselected and their borders cleared; toggle labels
            // keep their state across releases.
            foreach(System.Windows.Forms.Control con in m_tlpTool.Controls)
            {
                ctlVbLabel ctr = con as ctlVbLabel;
                if (ctr != null && !ctr.IsDoubleStatus)
                {
                    ctr.IsSelected = false;
                    ctr.BorderStyle = BorderStyle.None;
                }
            }

            axViewBox.ApplyHqiService(0);
        }

        /// <summary>
        /// 左键
        /// </summary>
        public clsVbOperator LeftButton
        {
            get { return this.leftButtonHandler; }
            set { this.leftButtonHandler = value; }
        }

        /// <summary>
        /// 右键
        /// </summary>
        public clsVbOperator RightButton
        {
            get { return this.rightButtonHandler; }
            set { this.rightButtonHandler = value; }
        }

        /// <summary>
        /// 中键
        /// </summary>
        public clsVbOperator MiddleButton
        {
            get { return this.middleButtonHandler; }
            set { this.middleButtonHandler = value; }
        }

        /// <summary>
        /// 滚轮
        /// </summary>
        public clsVbOperator Wheel
        {
            get { return this.wheelHandler; }
            set { this.wheelHandler = value; }
        }

        /// <summary>
        /// 当前操作
        /// </summary>
        public string m_strStatusContent
        {
            set { this.tslLabel.Text = value; }
        }

        /// <summary>
        /// 上一个打开的文件路径
        /// </summary>
        /// <returns></returns>
        public string m_strGetFileNames()
        {
            return this.strIamgePath;
        }
        /// <summary>
        /// 设置默认事件
        /// </summary>
        private void SetDefaultMouseHandler()
        {
            rdoZoom.Checked = true;
            // Default bindings: the wheel scales the image and the right button changes the window
            // width and level.
            this.wheelHandler = OperatorFactory.Create(VbShapeOperator.ScaleImage, this);
            this.rightButtonHandler = OperatorFactory.Create(VbShapeOperator.SetWinWidth, this);
        }

        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="sender">触发控件</param>
        /// <param name="e">事件参数</param>
        private void axViewBox_MouseMoveEvent(object sender, AxVBoxLib._DVBoxEvents_MouseMoveEvent e)
        {
            // Offsets are relative to the previous event, not to the press point, e.g. last point
            // (100,50) and now (104,47) give (4,-3).
            int intOffsetX = e.x - m_currentInfo.m_lastPoint.X;
            int intOffsetY = e.y - m_currentInfo.m_lastPoint.Y;

            m_currentInfo.m_offsetX = intOffsetX;
            m_currentInfo.m_offsetY = intOffsetY;

            // The last point is updated before any action, so the next move measures from this
            // event.
            m_currentInfo.m_lastPoint = new Point(e.x, e.y);

            // With the magnifier on, the active cell is re-read from the viewer and magnified at
            // the pointer on every move, whatever button is held.
            if (this.blnMagnifier)
            {
                this.m_currentInfo.m_activeCellIndex = this.axViewBox.GetActiveCellIndex();
                this.axViewBox.PartialScale(m_currentInfo.m_activeCellIndex, e.x, e.y);
                this.axViewBox.CellRefresh(m_currentInfo.m_activeCellIndex);
            }
            //鼠标右键（选中图像）
            if (e.button.Equals((short)2))
            {
                // Right drag acts only after a press has started sizing or moving a shape; each
                // move resizes the shape and then runs an operator.
                if (this.blnSizing || this.blnMoving)
                {
                    axViewBox.OperateShape(m_currentInfo.m_activeCellIndex, m_currentInfo.m_activeShapeIndex, e.x, e.y, intOffsetX, intOffsetY);
                    // Zoom, pseudo-color and window operators get a new handler from the factory
                    // on every move; with no tool chosen, the bound right-button handler runs
                    // instead.
                    bool blnUseRightMouse = IsCurrentOperatorNeedRightMouse();
                    clsVbOperator handler = null;
                    if (blnUseRightMouse)
                    {
                        handler = OperatorFactory.Create(m_currentInfo.m_operator, this);
                    }
                    else if (m_currentInfo.m_operator == VbShapeOperator.NONE && m_currentInfo.m_shapeType == VbShapeType.NONE)
                    {
                        // Any other operator or shape type runs no handler here.
                        handler = this.rightButtonHandler;
                    }

                    if (handler != null)
                    {
                        handler.Operator();
                    }
                }
            }
            //鼠标左键（移动图像）
            if (e.button.Equals((short)1))
            {
                // Left drag moves the shape hit on press, or pans the whole image in the active
                // cell when no shape was hit.
                if (m_currentInfo.m_activeShapeIndex != -1)
                {
                    axViewBox.OperateShape(m_currentInfo.m_activeCellIndex, m_currentInfo.m_activeShapeIndex, e.x, e.y, intOffsetX, intOffsetY);
                }
                else
                {
                    axViewBox.MoveImage((uint)m_currentInfo.m_activeCellIndex, intOffsetX, intOffsetY);
                }
            }
            //鼠标中键
            if (e.button.Equals((short)3))
            {
                // Middle and wheel-button drags call the bound handlers without a null check;
                // SetDefaultMouseHandler binds only the wheel and right-button slots.
                clsVbOperator handler = this.middleButtonHandler;
                handler.Operator();
            }
            //鼠标滚轮
            if (e.button.Equals((short)4))
            {
                clsVbOperator handler = this.wheelHandler;
                handler.Operator();
            }
        }

        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="sender">触发控件</param>
        /// <param name="e">事件参数</param>
        private void axViewBox_MouseDownEvent(object sender, AxVBoxLib._DVBoxEvents_MouseDownEvent e)
        {
            // Every press first records the image stream under the pointer.
            _active_cell_index = (uint)axViewBox.SelectVisualImageStreamByPoint(e.x, e.y);
            //鼠标左键
            if (e.button.Equals((short)1))
            {
                // In swap mode the viewer gets a synthetic mouse-up, registers itself as a drop
                // target and starts the drag.
                if (this._operate_type == 6)//交换点图
                {
                    axViewBox.SendMouseUpMessage(0,0);

                    if (!axViewBox.RegisterDragDropEvent())
                    {
                        MessageBox.Show("failed to register drop target");
                    }
                    axViewBox.FireDropEvent("");
                }

                // A left press selects the cell under the pointer and hit-tests shapes; a hit
                // starts moving that shape, which the release then ends.
                m_currentInfo.m_lastPoint = new Point(e.x, e.y);
                m_currentInfo.m_activeCellIndex = (int)this._active_cell_index;

                axViewBox.SelectShape(e.x, e.y);
                m_currentInfo.m_activeShapeIndex = axViewBox.GetActiveShapeIndex();
                if (m_currentInfo.m_activeShapeIndex != -1)
                {
                    axViewBox.SetShapeMoving(m_currentInfo.m_activeCellIndex,m_currentInfo.m_activeShapeIndex,1);
                    blnMoving = true;
                }
            }
            //鼠标右键
            if (e.button.Equals((short)2))
            {
                // A right press adds a shape of the current shape type at the pointer and starts
                // sizing it right away; the release ends the sizing.
                m_currentInfo.m_lastPoint = new Point(e.x, e.y);
                m_currentInfo.m_activeCellIndex = axViewBox.SelectCell(e.x, e.y);

                // The shape type is cast to the viewer's numeric code; with no tool chosen this
                // passes NONE's value.
                axViewBox.AddShape((uint)m_currentInfo.m_activeCellIndex, (uint)m_currentInfo.m_shapeType, e.x, e.y);
                m_currentInfo.m_activeCellIndex = axViewBox.GetActiveCellIndex();
                m_currentInfo.m_activeShapeIndex = axViewBox.GetActiveShapeIndex();
                axViewBox.SetShapeSizing(m_currentInfo.m_activeCellIndex, m_currentInfo.m_activeShapeIndex, 1);
                blnSizing = true;
                blnMoving = false;

                // Active cell and shape are read back from the viewer after AddShape and
                // SetShapeSizing.
                m_currentInfo.m_activeCellIndex = axViewBox.GetActiveCellIndex();
                m_currentInfo.m_activeShapeIndex = axViewBox.GetActiveShapeIndex();

                if (m_currentInfo.m_shapeType == VbShapeType.Text)
                {
                    // The text editor is placed at the press point shifted by the viewer's own
                    // location within its panel.
                    this.m_txtTextEdit.Location = new Point(this.axViewBox.Location.X + e.x, this.axViewBox.Location.Y + e.y);
                    this.m_txtTextEdit.Visible = true;
                    this.m_txtTextEdit.Focus();
                }
            }
        }


        /// <summary>
        /// 当前选择的控件是否需要右键
        /// </summary>
        /// <returns></returns>
        private bool IsCurrentOperatorNeedRightMouse()
        {
            // These three operators act on right drags and get a fresh handler on each move.
            VbShapeOperator op = m_currentInfo.m_operator;
            return (op == VbShapeOperator.ScaleImage) ||
                (op == VbShapeOperator.BugnosColor) || (op == VbShapeOperator.SetWinWidth);
        }


        /// <summary>
        /// 判断是否有LABEL被选中
        /// </summary>
        /// <returns></returns>
        private bool m_blnIsSelected()
        {
            // Checks only labels that are direct children of the tool table.
            foreach (System.Windows.Forms.Control con in this.m_tlpTool.Controls)
            {
                ctlVbLabel lbl = con as ctlVbLabel;
                if (lbl != null && lbl.IsSelected)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 注册单键件
        /// </summary>
        private void RegisterEvent()
        {
            // Only labels placed directly in m_tlpTool are wired; m_cmdChangeWinWidth sits in the
            // viewer panel and gets no handler here.
            foreach (System.Windows.Forms.Control con in this.m_tlpTool.Controls)
            {
                ctlVbLabel lbl = con as ctlVbLabel;
                if (lbl != null)
                {
                    this.VbLabelRegisterEvent(lbl);
                }
            }
        }

        /// <summary>
        /// 显示Tip
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">事件参数</param>
        private void LabelMouseEnter(object sender, EventArgs e)
        {
            ctlVbLabel m = (ctlVbLabel)sender;
            // The tooltip is set again on every enter, so a changed Tip value shows the next time
            // the pointer arrives.
            this.m_tip.SetToolTip(m, m.Tip);
        }

        /// <summary>
        /// 改变状态
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">事件参数</param>
        private void LabelMouseClick(object sender, EventArgs e)
        {
            this.ChangeSelectedStatus(sender);
        }

        /// <summary>
        /// 注册控件事件
        /// </summary>
        /// <param name="vbLabel">Vb控件</param>
        private void VbLabelRegisterEvent(ctlVbLabel vbLabel)
        {
            vbLabel.MouseEnter += new EventHandler(this.LabelMouseEnter);
            // Labels that are neither click-on-release nor toggles are drawing tools: the click
            // only selects them and the next mouse drag on the viewer uses them.
            if (!vbLabel.IsUpClicked && !vbLabel.IsDoubleStatus)
            {
                vbLabel.Click += new EventHandler(this.LabelMouseClick);
            }
            else
            {
                // All other labels run their operator at once; a label that already has a Click
                // handler from InitializeComponent keeps it, and this one runs after it.
                vbLabel.Click += new EventHandler(this.UpLabelMouseClick);
            }
        }

        /// <summary>
        /// 弹起事件
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">消息</param>
        public void UpLabelMouseClick(object sender, EventArgs e)
        {
            // The label's operator is copied into m_currentInfo before the factory reads it, so
            // the handler created matches the clicked label.
            this.ChangeSelectedStatus(sender);
            this.m_ctlCurrentCmd = sender as ctlVbLabel;
            // The factory is called for any operator, including NONE for labels that set none, and
            // the returned handler is used without a null check.
            clsVbOperator handler = OperatorFactory.Create(m_currentInfo.m_operator, this);
            handler.Operator();
            this.strIamgePath = handler.m_strGetFileName();
            // The operator is cleared right after it runs, so instant commands leave no tool
            // active for the mouse handlers.
            m_currentInfo.m_operator = VbShapeOperator.NONE;
        }

        /// <summary>
        /// 按选中状态
        /// </summary>
        /// <param name="sender">控件</param>
        private void ChangeSelectedStatus(object sender)
        {
            ctlVbLabel lbl = (ctlVbLabel)sender;
            // The clicked label's shape type and operator become the current tool; every other
            // single-state label is deselected, while toggle labels keep their state.
            m_currentInfo.m_shapeType = lbl.ShapeType;
            m_currentInfo.m_operator = lbl.ShapeOperator;

            foreach (System.Windows.Forms.Control con in this.m_tlpTool.Controls)
            {
                ctlVbLabel ctr = con as ctlVbLabel;
                if (ctr != null && ctr != lbl && !ctr.IsDoubleStatus)
                {
                    ctr.IsSelected = false;
                }
            }
        }

        /// <summary>
        /// DB文件处理
        /// </summary>
        public void DBFileOperator()
        {
            // Runs the DBFile operator through the factory with no label involved.
            clsVbOperator handler = OperatorFactory.Create(VbShapeOperator.DBFile,this);
            handler.Operator();
        }

        /// <summary>
        /// 设置同窗宽窗位
        /// </summary>
        public void SetWindowAll()
        {
            int imgCount = Convert.ToInt32(axViewBox.GetImageCount());
            m_isWindowsAll = true;
            // The flag list is rebuilt with one false entry per image before the shared window is
            // applied.
            m_lstSetWindows.Clear();
            for (int i = 0; i < imgCount; i++)
            {
                m_lstSetWindows.Add(false);
            }

            float width = 0.000f;
            float center = 0.000f;
            // Width and center come from the active cell and are copied to every cell.
            axViewBox.GetCellWindow(this.m_currentInfo.m_activeCellIndex, ref width, ref center);
            m_windowAllWidth = width;
            m_windowAllCenter = center;

            int imageIndex = 0;
            // Each cell gets the same window; an image shown in a cell is flagged true, and a cell
            // with no image (index -1) is skipped.
            for (int j = 0; j < (long)axViewBox.GetCellCount(); j++)
            {
                axViewBox.SetCellWindow(j, m_windowAllWidth, m_windowAllCenter);
                imageIndex = axViewBox.GetImageIndexOfCell(j);
                if (imageIndex != -1)
                {
                    this.m_lstSetWindows[imageIndex] = true;
                }
            }
            axViewBox.ApplyHqiService(0);
        }

        /// <summary>
        /// 缩放
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">事件参数</param>
        private void m_cboScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ChangeScale();
        }

        /// <summary>
        /// 键盘事件
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">事件参数</param>
        private void m_cboScale_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.ChangeScale();
            }
        }

        /// <summary>
        /// 改变比例
        /// </summary>
        private void ChangeScale()
        {
            string text = "200";
            float fltRate = 1.0f;
            if (text == "自适应")
            {
                axViewBox.CellsAutoFit();
                axViewBox.ApplyHqiService(0);
            }
            else
            {
                try
                {
                    // With the text "200" the parse gives 2.0 after dividing by 100; a parse
                    // failure falls back to 1.0.
                    fltRate = float.Parse(text);
                    fltRate /= 100;
                }
                catch
                {
                    fltRate = 1.0f;
                }
                axViewBox.Manify((uint)m_currentInfo.m_activeCellIndex, fltRate);
            }
            axViewBox.ApplyHqiService(0);
        }

        /// <summary>
        /// 单张图像布局
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">事件参数</param>
        private void m_lblLayout11_Click(object sender, EventArgs e)
        {
            // Each layout handler rearranges the grid and then redraws in high quality.
            axViewBox.Arrange2("STANDARD\\1,1");
            axViewBox.ApplyHqiService(0);
        }

        /// <summary>
        /// 两张图像布局
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">事件参数</param>
        private void m_lblLayout12_Click(object sender, EventArgs e)
        {
            axViewBox.Arrange2("STANDARD\\2,1");
            axViewBox.ApplyHqiService(0);
        }

        /// <summary>
        /// 4张图像布局
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">事件参数</param>
        private void m_lblLayout22_Click(object sender, EventArgs e)
        {
            axViewBox.Arrange2("STANDARD\\2,2");
            axViewBox.ApplyHqiService(0);
        }

        /// <summary>
        /// 设置标注文字
        /// </summary>
        public void SetShapeText()
        {
            // Nothing to edit when no shape is active.
            if (m_currentInfo.m_activeShapeIndex == -1)
            {
                return;
            }
            string sText = axViewBox.GetShapeMarkText(this.Current.m_activeCellIndex, this.Current.m_activeShapeIndex);
            // Only shapes that already carry text open the editor, placed at the last pointer
            // position.
            if (sText != "")
            {
                m_txtTextEdit.Text = sText;
                m_txtTextEdit.Location = m_currentInfo.m_lastPoint;
                m_txtTextEdit.Visible = true;
                m_txtTextEdit.Focus();
            }
        }

        /// <summary>
        /// 离开
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">事件参数</param>
        private void m_txtTextEdit_Leave(object sender, EventArgs e)
        {
            string sText = m_txtTextEdit.Text.Trim();
            // Empty or whitespace-only text just hides the editor and leaves the shape's text
            // unchanged.
            if (sText.Equals(""))
            {
                m_txtTextEdit.Visible = false;
                return;
            }
            if (m_currentInfo.m_activeShapeIndex != -1)
            {
                // Text is written only when a shape is active; the editor is then cleared and
                // hidden either way.
                axViewBox.SetMarkText(m_currentInfo.m_activeCellIndex, m_currentInfo.m_activeShapeIndex, sText);
            }
            axViewBox.CellRefresh(m_currentInfo.m_activeCellIndex);
            m_txtTextEdit.Text = "";
            m_txtTextEdit.Visible = false;
        }

        /// <summary>
        /// 关闭窗体时清除资源
        /// </summary>
        public void m_mthClose()
        {
            try
            {
                this.axViewBox.ClearData();
                // With false, the Dispose override in this class skips axViewBox and components
                // and only calls the base; any exception is swallowed.
                this.Dispose(false);
            }
            catch
            { }
        }

        private void m_txtTextEdit_Enter(object sender, EventArgs e)
        {
        }

        private void m_txtTextEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return commits through the same path as leaving the box; the null arguments are
                // not read by that handler.
                this.m_txtTextEdit_Leave(null, null);
            }
        }
        /// <summary>
        /// 选择布局
        /// </summary>
        /// <param name="filmType">拍片类型</param>
        public void SetDefaultLayout(string filmType)
        {
            Font font1;

            // DX and any unknown type use one cell with the default font; CT and MR use 2x2 with
            // the font 4 points smaller. Rows and columns are stored for later restore.
            switch (filmType)
            {

                case "DX":
                    this.ViewBox.Arrange2("STANDARD\\1,1");
                    this.m_intCol = 1;
                    this.m_intRow = 1;
                    font1 = DefaultFont;
                    axViewBox.SetDcmInfoDisplayFont(font1.Height, font1.Name);
                    break;
                case "CT":
                    this.ViewBox.Arrange2("STANDARD\\2,2");
                    this.m_intRow = 2;
                    this.m_intCol = 2;
                    // A default font of 4 points or less makes this Font constructor throw.
                    font1 = new System.Drawing.Font(this.DefaultFont.Name, this.DefaultFont.Size - 4);
                    axViewBox.SetDcmInfoDisplayFont(font1.Height, font1.Name);
                    break;
                case "MR":
                    this.ViewBox.Arrange2("STANDARD\\2,2");
                    this.m_intRow = 2;
                    this.m_intCol = 2;
                    font1 = new System.Drawing.Font(this.DefaultFont.Name, this.DefaultFont.Size - 4);
                    axViewBox.SetDcmInfoDisplayFont(font1.Height, font1.Name);
                    break;
                default:
                    this.ViewBox.Arrange2("STANDARD\\1,1");
                    this.m_intCol = 1;
                    this.m_intRow = 1;
                    font1 = DefaultFont;
                    axViewBox.SetDcmInfoDisplayFont(font1.Height, font1.Name);
                    break;
            }
        }

        /// <summary>
        /// 设置为默认值
        /// </summary>
        public void m_mthSetDefaultSetting()
        {
            // Resets layout, fit and ScaleRate like Init but leaves the patient overlay alone,
            // then refreshes the window cache and redraws in high quality.
            this.SetDefaultLayout(this.FilmType);
            this.ViewBox.CellsAutoFit();
            float fltScale = 1;
            int lPriority = 0;
            int lNotWhole = 0;
            this.ViewBox.GetCellGt(this.Current.m_activeCellIndex, ref fltScale, ref lPriority, ref lNotWhole);
            ScaleRate = fltScale;
            this.ViewBox.Refresh();
            m_mthInitWinWidth();
            ViewBox.ApplyHqiService(0);

        }

        /// <summary>
        /// 自定义格式
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">事件参数</param>
        private void ctlVbLabel3_Click(object sender, EventArgs e)
        {
            frmLayout objFrm = new frmLayout(this);
            // The layout form is shown modeless and receives this control.
            objFrm.Show();
        }

        private void straightLine6_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 打印设置
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">事件参数</param>
        private void m_cmdPrintSet_Click(object sender, EventArgs e)
        {
            frmPrintSetting objFrm = new frmPrintSetting();
            // Print settings open modally.
            objFrm.ShowDialog();
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">事件参数</param>
        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            // A stream address of 0 means there is nothing to print, and the handler does nothing.
            this._select_image_stream = axViewBox.ExportVisualImagesStreamAddress();
            if (this._select_image_stream > 0)
            {
                // A print form left from an earlier click is closed and disposed before a new one
                // is created.
                if (frmPrintForm != null)
                {
                    frmPrintForm.Close();
                    frmPrintForm.Dispose();
                    frmPrintForm = null;
                }
                // The UIDs of the printed images are fetched before the new form is built and are
                // passed with the stream address.
                string str = axViewBox.FetchPrintedImgUids();
                frmPrintForm = new frmPrint();
                frmPrintForm.PatientInfo = this.m_patientInfo;
                // Drag-drop in the print viewer is handled by axVBoxPrint_DragDropProc2 in this
                // class.
                frmPrintForm.axVBoxPrint.DragDropProc2+= new AxVBoxLib._DVBoxEvents_DragDropProc2EventHandler(axVBoxPrint_DragDropProc2);

                // The form is shown before images are added to its viewer.
                frmPrintForm.Show();
                frmPrintForm.Activate();
                frmPrintForm.axVBoxPrint.AddImagesFromStreamAddress2(_select_image_stream, str);
                uint count = frmPrintForm.axVBoxPrint.GetImageCount();
                // Patient overlay text is written to every image only when a patient name is
                // present, with age again only when not null.
                for (int i = 0; i < count; i++)
                {
                    if (!string.IsNullOrEmpty(m_patientInfo.PatientName))
                    {
                        frmPrintForm.axVBoxPrint.SetChineseInstituteName(i, this.m_patientInfo.HjalririaName);
                        frmPrintForm.axVBoxPrint.SetPatientChineseName(i, this.m_patientInfo.PatientName);
                        frmPrintForm.axVBoxPrint.SetPatientChineseSex(i, this.m_patientInfo.Sex);
                        if (m_patientInfo.Age != null)
                        {
                            frmPrintForm.axVBoxPrint.SetPatientAge(i, this.m_patientInfo.Age);
                        }
                        frmPrintForm.axVBoxPrint.Refresh();
                    }
                }
                // Calls the print form's own button handlers to set its right-side layout and the
                // 1x2 grid.
                frmPrintForm.button1_Click(frmPrintForm.btnLayOutRight, null);
                frmPrintForm.btn1x1_Click(frmPrintForm.btn1x2, null);

            }
        }

        void axVBoxPrint_DragDropProc2(object sender, AxVBoxLib._DVBoxEvents_DragDropProc2Event e)
        {
            // In swap mode the previously active print cell and the cell under the mouse exchange
            // images, and no files are added.
            if (this.frmPrintForm._operate_type == 6)//打印预览交换点图
            {
                Point p = this.frmPrintForm.axVBoxPrint.PointToClient(System.Windows.Forms.Control.MousePosition);

                uint num = this.frmPrintForm._active_cell_index;

                // The cell under the mouse becomes the new active print cell after the old index
                // is kept for the swap.
                this.frmPrintForm._active_cell_index = (uint)this.frmPrintForm.axVBoxPrint.SelectVisualImageStreamByPoint(p.X, p.Y);

                frmPrintForm.axVBoxPrint.SwitchImage((int)num, (int)this.frmPrintForm._active_cell_index);

                return;
            }

            // Otherwise the drop string holds paths separated by '#', each added to the print
            // viewer in order.
            string[] strs = System.Text.RegularExpressions.Regex.Split(e.str, "#");
            foreach (string strTemp in strs)
            {
                frmPrintForm.axVBoxPrint.AddImageFromFile(strTemp);
            }

            int i = (int)frmPrintForm.axVBoxPrint.GetImageCount();

            for (int j = 0; j < i; j++)
            {
                // Overlay text is rewritten for all images in the print viewer, not only the
                // dropped ones, when a patient name is present.
                if (!string.IsNullOrEmpty(m_patientInfo.PatientName))
                {
                    frmPrintForm.axVBoxPrint.SetChineseInstituteName(j, this.m_patientInfo.HjalririaName);
                    frmPrintForm.axVBoxPrint.SetPatientChineseName(j, this.m_patientInfo.PatientName);
                    frmPrintForm.axVBoxPrint.SetPatientChineseSex(j, this.m_patientInfo.Sex);
                    if (m_patientInfo.Age != null)
                    {
                        frmPrintForm.axVBoxPrint.SetPatientAge(j, this.m_patientInfo.Age);
                    }
                    frmPrintForm.axVBoxPrint.Refresh();
                }
            }

            frmPrintForm.axVBoxPrint.CellsAutoFit();

            frmPrintForm.axVBoxPrint.Refresh();
        }

        /// <summary>
        /// 初始化窗宽窗位
        /// 初始化value 0
        /// </summary>
        public void m_mthInitWinWidth()
        {
            float fltWidth, fltCenter;
            fltWidth = 0.000f;
            fltCenter = 0.000f;
            // Caches the window of each current cell, creating entries on first use; entries for
            // cell indexes above the current count are kept as they were.
            int count = (int)this.ViewBox.GetCellCount();
            for (int i = 0; i < count; i++)
            {
                this.ViewBox.GetCellWindow(i, ref fltWidth, ref fltCenter);
                if (!this.Cells.ContainsKey(i))
                {
                    this.Cells.Add(i, new CellWindow());
                }

                this.Cells[i].fltWidth = fltWidth;
                this.Cells[i].fltCenter = fltCenter;
            }
        }

        /// <summary>
        /// 清除所有图片
        /// </summary>
        public void m_mthClearALLImage()
        {
        }

        /// <summary>
        /// 清除当前数据
        /// </summary>
        public void m_mthClearCurrentData()
        {
            this.axViewBox.ClearData();
        }

        /// <summary>
        /// 键盘
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">键盘消息</param>
        private void axViewBox_KeyDownEvent(object sender, AxVBoxLib._DVBoxEvents_KeyDownEvent e)
        {
            int intImgPageOne;
            switch (e.keyCode)
            {
                //按下ALT
                case 18:
                    this.m_blnAlt = true;
                    break;
                //按下CTRL
                case 17:
                    this.m_blnCtrl = true;
                    break;
                //pageup
                case 33:

                    // Page Up moves back by a whole page of cells unless cell 0 already shows
                    // image 0, e.g. 4 cells with image 8 first move to image 4.
                    intImgPageOne = axViewBox.GetImageIndexOfCell(0);
                    m_blnFirst = intImgPageOne == 0;
                    m_blnLast = intImgPageOne == (int)(axViewBox.GetImageCount() - axViewBox.GetCellCount());
                    //往前的情况
                    if (m_blnFirst == true)
                    {
                        break;
                    }
                    // The step is the negated cell count.
                    axViewBox.Stack(-Convert.ToInt32(axViewBox.GetCellCount()));
                    axViewBox.ApplyHqiService(0);
                    break;
                //pagedown
                case 34:
                    intImgPageOne = axViewBox.GetImageIndexOfCell(0);
                    m_blnFirst = intImgPageOne == 0;
                    m_blnLast = intImgPageOne == (int)(axViewBox.GetImageCount() - axViewBox.GetCellCount());
                    //往后的情况
                    if (m_blnLast == false)
                    {
                        // Page Down moves forward by a whole page unless the last page is already
                        // shown.
                        axViewBox.Stack(Convert.ToInt32(axViewBox.GetCellCount()));
                        axViewBox.ApplyHqiService(0);
                    }
                    break;
            }
        }

        /// <summary>
        /// 键盘
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">键盘消息</param>
        private void axViewBox_KeyUpEvent(object sender, AxVBoxLib._DVBoxEvents_KeyUpEvent e)
        {
            switch (e.keyCode)
            {
                //抬起ALT
                case 18:
                    this.m_blnAlt = false;
                    break;
                //抬起CTRL
                case 17:
                    this.m_blnCtrl = false;
                    break;
            }
        }

        /// <summary>
        /// 存储数据
        /// </summary>
        [Bindable(false), Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Dictionary<int, CellWindow > Cells
        {
            // The attributes hide this dictionary from data binding, the property grid and
            // designer serialization.
            get
            {
                return cells;
            }
            set
            {
                cells = value;
            }
        }

        /// <summary>
        /// 双击
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">事件参数</param>
        private void axViewBox_DblClick(object sender, EventArgs e)
        {
            // A double click on empty image area toggles single view; a double click on a shape
            // with text opens the text editor instead.
            m_currentInfo.m_activeShapeIndex = axViewBox.GetActiveShapeIndex();
            
            if (m_currentInfo.m_activeShapeIndex < 0)
            {
                if (!m_blnSingleView)
                {
                    // The gap between the active cell's image and cell 0's image is stored so
                    // leaving single view can stack back by the same amount, e.g. cell 0 showing
                    // image 4 and active cell showing image 6 store 2.
                    m_intStack = axViewBox.GetImageIndexOfCell(m_currentInfo.m_activeCellIndex) - axViewBox.GetImageIndexOfCell(0);

                    axViewBox.Arrange2("STANDARD\\1,1");

                    // After switching to one cell, the view is stacked forward once per cell index
                    // before the active cell.
                    for (int i = 0; i < m_currentInfo.m_activeCellIndex; i++)
                    {
                        axViewBox.Stack(1);
                    }

                    axViewBox.CellsAutoFit();

                    axViewBox.ApplyHqiService(0);

                    m_blnSingleView = true;
                }
                else
                {
                    // Returning to the grid stacks back by the stored gap and rebuilds the layout
                    // as columns, rows from m_intCol and m_intRow.
                    axViewBox.Stack(-m_intStack);
                    string sDefaultTable = "STANDARD\\" + m_intCol.ToString() + "," + m_intRow.ToString();
                    axViewBox.Arrange2(sDefaultTable);
                    axViewBox.CellsAutoFit();

                    axViewBox.ApplyHqiService(0);
                    m_blnSingleView = false;
                }
            }
            // The shape index was read above, so a shape hit enters only this branch and the
            // layout is left unchanged.
            if (m_currentInfo.m_activeShapeIndex != -1)
            {
                string sText = axViewBox.GetShapeMarkText(this.Current.m_activeCellIndex, this.Current.m_activeShapeIndex);
                if (!string.IsNullOrEmpty(sText))
                {
                    this.m_txtTextEdit.Text = sText;
                    this.m_txtTextEdit.Location = new Point(this.axViewBox.Location.X + this.m_currentInfo.m_lastPoint.X, this.axViewBox.Location.Y + this.m_currentInfo.m_lastPoint.Y);
                    this.m_txtTextEdit.Visible = true;
                    m_txtTextEdit.Focus();
                }
            }
        }

        /// <summary>
        /// 将帕转换为磅
        /// </summary>
        /// <param name="p_fnt"></param>
        /// <returns></returns>
        private int m_intGetHeight(System.Drawing.Font p_fnt)
        {
            // Points to pixels at 96 per inch, e.g. a 12-point font gives 12 / 72 * 96 = 16.
            return Convert.ToInt32(p_fnt.Size / 72 * 96);
        }

        /// <summary>
        /// 修改字体设置
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">事件参数</param>
        private void mnu_Font_Click(object sender, EventArgs e)
        {
            FontDialog f = new FontDialog();
            if (f.ShowDialog() == DialogResult.OK)
            {
                // The chosen font sets the DICOM overlay font for the viewer, passed as pixel line
                // height and family name.
                axViewBox.SetDcmInfoDisplayFont(f.Font.Height, f.Font.Name);
            }
            m_TextMenu.Hide();
        }

        /// <summary>
        /// 增加图像
        /// </summary>
        /// <param name="p_objInfo">图像</param>
        public void m_mthAddDicomImageInfo(clsDicomImage p_objInfo)
        {
            // The key is the current count, e.g. entries 0, 1 and 2 give a new key of 3;
            // Dictionary.Add throws if that key already exists.
            int index = m_lstImage.Count;
            m_lstImage.Add(index, p_objInfo);
        }
        /// <summary>
        /// 修改标注大小
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">事件参数</param>
        private void mnu_FontSize_Click(object sender, EventArgs e)
        {
            FontDialog f = new FontDialog();
            if (f.ShowDialog() == DialogResult.OK)
            {
                // Only the active shape's text height changes, using the pixel line height of the
                // chosen font.
                axViewBox.SetMarkTextFontHeight(Current.m_activeCellIndex, Current.m_activeShapeIndex, f.Font.Height);
                this.axViewBox.CellRefresh(this.m_currentInfo.m_activeCellIndex);
            }
            m_TextMenu.Hide();
        }

        /// <summary>
        /// 标注
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">事件参数</param>
        private void mnu_Sign_Click(object sender, EventArgs e)
        {
            // The active cell's mark text is burned into the image, the shape is deleted, and the
            // cell is reprocessed and redrawn.
            axViewBox.BurnMarkText(Current.m_activeCellIndex);
            axViewBox.DeleteShape((uint)Current.m_activeCellIndex, (uint)Current.m_activeShapeIndex);
            axViewBox.ApplyHqiService((uint)Current.m_activeCellIndex);
            axViewBox.CellRefresh(Current.m_activeCellIndex);
        }

        public void ctlSwitchImage_Click(object sender, EventArgs e)
        {
            // Toggles between the default mode 1 and the swap mode 6 read by the mouse-down and
            // print drag-drop handlers.
            this._operate_type = (this._operate_type == 6) ? 1 : 6;
        }

        /// <summary>
        /// 存储当前图像处理的图片
        /// </summary>
        public byte[] m_mthSave()
        {
            this.strIamgePath = "";

            // Visible images are selected first; only cell 0 is exported, and only when it is
            // selected.
            axViewBox.SelectVisualImagesInBox();
            byte[] t = null;
            SaveFileDialog f = new SaveFileDialog();
            f.Filter = "(*.bmp)|*.bmp";
            string imegepath = string.Empty;
            List<byte[]> list = new List<byte[]>();
            string filename = null;
            // t keeps cell 0's export and is returned even when the dialog is cancelled; it stays
            // null when cell 0 is not selected.
            if (this.ViewBox.GetCellSelectedState(0))
            {
                t = (byte[])this.ViewBox.ExportBmp(0);
                list.Add(t);
            }

            bool blnBC = false;
            string strExtend = ".bmp";
            if (this.m_eventGetImageName != null)
            {
                string strImageName = this.m_eventGetImageName();
                f.FileName = strImageName;

                // Names carrying one of these three markers switch to JPG and leave the write to
                // m_eventSaveOriginalImage; all others save the exported BMP bytes.
                if (strImageName.Contains("-原图-") || strImageName.Contains("-手工采集-") || strImageName.Contains("-轨迹快照-"))
                {
                    blnBC = true;
                    f.Filter = "(*.jpg)|*.jpg";
                    strExtend = ".jpg";
                }
                else
                {
                    f.Filter = "(*.bmp)|*.bmp";
                }
            }
            if (f.ShowDialog() == DialogResult.OK)
            {
                FileStream write = null;
                imegepath = f.FileName;
                // The extension is appended when the chosen name does not contain it anywhere,
                // e.g. "scan" becomes "scan.bmp".
                if (!imegepath.Contains(strExtend))
                {
                    imegepath = imegepath + strExtend;
                }
                filename = imegepath;
                // In BMP mode nothing is written when cell 0 was not exported.
                if (!blnBC)
                {
                    if (list.Count > 0)
                    {
                        t = (byte[])list[0];
                        write = new FileStream(filename, FileMode.Create);
                        write.Write(t, 0, t.Length);
                        write.Close();
                    }
                }
                else
                {
                    // In JPG mode the file is written only if a subscriber handles
                    // m_eventSaveOriginalImage.
                    if (m_eventSaveOriginalImage != null)
                    {
                        this.m_eventSaveOriginalImage(filename);
                    }
                }
                strIamgePath = imegepath;
            }
            // strIamgePath was set above only when the dialog returned OK.
            return t;
        }
        public bool m_blnBcOrPaces { get; set; }

        /// <summary>
        /// 打开文件
        /// </summary>
        public void Openfile()
        {
            strIamgePath = "";
            OpenFileDialog f = new OpenFileDialog();
            f.Filter = "(*.dcm)|*.dcm|(*.bmp)|*.bmp|(*.jpg)|*.jpg|(*.png)|*.png|(*.*)|*.*";
            f.Multiselect = true;
            if (f.ShowDialog() == DialogResult.OK)
            {
                for (int i = 0; i < f.FileNames.Length; i++)
                {
                    // Each file name, without its folder, is lowercased and tested for a token in the order dcm, bmp,
                    // jpg, png, and the first hit picks the loader. A path with none of them loads
                    // nothing but is still recorded.
                    if (Path.GetFileName(f.FileNames[i]).ToLower().Contains("dcm"))
                    {
                        ViewBox.AddImageFromFile(f.FileNames[i]);
                    }
                    else if (Path.GetFileName(f.FileNames[i]).ToLower().Contains("bmp"))
                    {
                        ViewBox.AddDibFile(f.FileNames[i]);
                    }
                    else if (Path.GetFileName(f.FileNames[i]).ToLower().Contains("jpg"))
                    {
                        ViewBox.AddJpgFile(f.FileNames[i]);
                    }
                    else if (Path.GetFileName(f.FileNames[i]).ToLower().Contains("png"))
                    {
                        ViewBox.AddPngFile(f.FileNames[i]);
                    }
                    strIamgePath = strIamgePath + f.FileNames[i] + ";";
                }
                // After loading, the layout, patient overlay, scale, window cache and high-quality
                // rendering are refreshed once for the whole batch.
                this.Init();
                ViewBox.Refresh();
                m_mthInitWinWidth();
                this.ApplyHighQuality();
            }
        }

        /// <summary>
        /// 选择的图像
        /// </summary>
        /// <returns></returns>
        public List<byte[]> m_lstGetSelectImage()
        {
            int intCellCount = Convert.ToInt32(ViewBox.GetCellCount());
            List<byte[]> list = new List<byte[]>();
            byte[] t = null;
            try
            {
                for (int i = 0; i < intCellCount; i++)
                {
                    // Only selected cells are exported, in cell order; null exports are skipped.
                    if (ViewBox.GetCellSelectedState(i))
                    {
                        t = ((byte[])ViewBox.ExportBmp(i));
                        if (t != null)
                        {
                            list.Add(t);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A failure stops the loop, and the images exported before it are still returned.
                jalmeDor.Pub.Utility.clsLogText objLog = new clsLogText();
                objLog.LogError(e.ToString());
            }

            return list;
        }

        /// <summary>
        /// 返回位图图像
        /// </summary>
        /// <param name="p_idx">输出索引</param>
        public Image ExportBmp(int p_idx = 0)
        {
            int intCellCount = Convert.ToInt32(ViewBox.GetCellCount());
            if (p_idx == 0)
            {
                p_idx = ViewBox.GetActiveCellIndex();
            }
            else
            {
                p_idx = intCellCount;
            }
            byte[] t = (byte[])ViewBox.ExportBmp(p_idx);
            MemoryStream m;
            // The stream is not disposed; Image.FromStream needs it to stay open for as long as
            // the image is used.
            m = new MemoryStream(t);
            return System.Drawing.Image.FromStream(m);
        }

        /// <summary>
        /// 应用高质量
        /// </summary>
        private void ApplyHighQuality()
        {
            ViewBox.ApplyHqiService(0);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        protected void Init()
        {
            // Overlay text is written before the layout and fit, and ScaleRate is then read from
            // the active cell after the fit.
            RefreshChineseInfo();
            SetDefaultLayout(FilmType);
            ViewBox.CellsAutoFit();
            float fltScale = 1;
            int lPriority = 0;
            int lNotWhole = 0;
            this.ViewBox.GetCellGt(this.Current.m_activeCellIndex, ref fltScale,
                ref lPriority, ref lNotWhole);
            ScaleRate = fltScale;
            ViewBox.Refresh();
        }

        /// <summary>
        /// 刷新中文信息
        /// </summary>
        protected void RefreshChineseInfo()
        {
            int intCellCount = Convert.ToInt32(ViewBox.GetImageCount());
            for (int i = 0; i < intCellCount; i++)
            {
                // Each image has its own try, so a failure on one, including a null PatientInfo,
                // is skipped and the rest are still processed.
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
                {
                }
            }
            ViewBox.Refresh();
        }

        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">事件参数</param>
        private void m_cmdOpen_Click(object sender, EventArgs e)
        {
            // m_eventFilePath receives the ';'-terminated path list, or "" when the dialog was
            // cancelled.
            Openfile();
            if (m_eventFilePath != null)// 将地址通过委托返回
            {
                m_eventFilePath(strIamgePath);
            }
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            this.m_mthSave();
        }

        private void m_cmdClearImageAll_Click(object sender, EventArgs e)
        {
            if (m_eventClear != null)
            {
                // Subscribers receive an empty path; this handler itself removes nothing from the
                // viewer.
                m_eventClear("");
            }
        }

        #region 设置工具栏权限
        /// <summary>
        /// 设置工具栏权限
        /// </summary>
        public void setEnable()
        {
            // Print and layout buttons are disabled, mirroring and save are enabled.
            m_cmdPrint.Enabled = false;
            m_lblMirrorVertical.Enabled = true;
            m_lblMirrorHorizontal.Enabled = true;

            m_cmdTable.Enabled = false;
            m_cmdSave.Enabled = true;

            m_cmdPrint.Enabled = false;


        }
        /// <summary>
        /// 设置AI阳性判定按钮状态
        /// </summary>
        public void setEnableInAIMarkType(bool isEnable, int PositiveStatus)
        {
            m_rdbPositiveTrue.Enabled = isEnable;
            m_rdbPositiveFalse.Enabled = isEnable;
            m_rdbInvalid.Enabled = isEnable;
            // Disabling clears all three choices; enabling checks the button for status 1, 0 or 2
            // and leaves the buttons as they are for any other value.
            if (isEnable == false)
            {
                m_rdbPositiveTrue.Checked = false;
                m_rdbPositiveFalse.Checked = false;
                m_rdbInvalid.Checked = false;
            }
            else
            {
                // Checking a button here raises its CheckedChanged handler, which sends the same
                // status back through m_eventPositiveChanged.
                if (PositiveStatus == 1)
                {
                    m_rdbPositiveTrue.Checked = true;
                }
                else if (PositiveStatus == 0)
                {
                    m_rdbPositiveFalse.Checked = true;
                }
                else if (PositiveStatus == 2)
                {
                    m_rdbInvalid.Checked = true;
                }
            }

        }



        #endregion

        private void rdoZoom_CheckedChanged(object sender, EventArgs e)
        {
            // Gives keyboard focus back to the viewer and selects the cell at point (1,1).
            axViewBox.Focus();
            axViewBox.SelectCell(1,1);
        }

        /// <summary>
        /// 选择单张图片
        /// </summary>
        public void OpenSerialfile()
        {
            strIamgePath = "";
            OpenFileDialog f = new OpenFileDialog();
            f.Filter = "(*.bmp)|*.bmp";
            f.Multiselect = false;
            if (f.ShowDialog() == DialogResult.OK)
            {
                for (int i = 0; i < f.FileNames.Length; i++)
                {
                    // The viewer's load flag is set for the duration of the load and cleared
                    // afterwards.
                    if (!ViewBox.GetLoadstat())
                    {
                        ViewBox.SetLoadstat(true);
                    }
                    // Only names ending in lowercase "bmp" or uppercase "BMP" are loaded.
                    if (f.FileNames[i].EndsWith("bmp") || f.FileNames[i].EndsWith("BMP"))
                    {
                        // A result of -1 refreshes the patient overlay and stops the loop.
                        if (ViewBox.AddDibFile(f.FileNames[i]) == -1)
                        {
                            RefreshChineseInfo();
                            break;

                        }
                    }
                    // Unlike Openfile, the path is assigned rather than appended, so only the last
                    // name is kept.
                    strIamgePath =  f.FileNames[i] +";";
                }
                if (ViewBox.GetLoadstat())
                {
                    ViewBox.SetLoadstat(false);
                }
                this.Init();
                ViewBox.Refresh();
                m_mthInitWinWidth();
                this.ApplyHighQuality();
            }
        }

        private void m_cmdComment_Click(object sender, EventArgs e)
        {
            OpenSerialfile();
        }

        private void rdoNextPage_CheckedChanged(object sender, EventArgs e)
        {
            axViewBox.Focus();
            axViewBox.SelectCell(1, 1);
        }


        /// <summary>
        /// 删除内存中的图片
        /// </summary>
        /// <param name="strName">文件名</param>
        public void DeletebyFileName(string strName)
        {
            // Removes the image with this file name from the viewer's list and refits the cells.
            axViewBox.DropViewListImage(strName);

            axViewBox.CellsAutoFit();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void ctlVbLabel2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 需要显示文件的位置
        /// </summary>
        /// <param name="strFileName">文件位置</param>
        public void m_mthShowPosition(string strFileName)
        {

            // Asks the viewer to show the image for this file and refits the cells.
            ViewBox.ShowPosition(strFileName);
            ViewBox.CellsAutoFit();
        }

        private void axViewBox_DragDropProc2(object sender, AxVBoxLib._DVBoxEvents_DragDropProc2Event e)
        {
            // Drop text holds paths separated by '#', each added to the viewer in order.
            string[] strs = System.Text.RegularExpressions.Regex.Split(e.str, "#");
            foreach (string strTemp in strs)
            {
                this.axViewBox.AddImageFromFile(strTemp);
            }
            // Patient overlay text is written only to the last image added.
            this.m_mthSetChineseInfo((int)this.axViewBox.GetImageCount()-1, this.m_patientInfo);
            int j = (int)this.axViewBox.GetImageCount();
            {
                int i = strs.Length;
                // Stacks forward by the total image count, then back by one less than the number
                // of dropped paths.
                axViewBox.Stack(j);
                axViewBox.Stack(-i + 1);

                this.axViewBox.Refresh();
            }
        }

        /// <summary>
        /// 批量导出图片。
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">事件参数</param>
        private void m_cmdExport_Click(object sender, EventArgs e)
        {
            // Export itself is left to the subscriber; with no subscriber the click does nothing.
            if (this.m_eventExportClick != null)
            {
                m_eventExportClick();
            }
        }

        private void straightLine4_Click(object sender, EventArgs e)
        {

        }

        private void m_cmdMegre_Click(object sender, EventArgs e)
        {



        }

        private void m_cmdMegreRemove_Click(object sender, EventArgs e)
        {

        }

        private void ctlVbLabel1_Click(object sender, EventArgs e)
        {

        }

        private void m_cmdLungWindow_Click(object sender, EventArgs e)
        {

        }

        private void m_cmdChestWindow_Click(object sender, EventArgs e)
        {

        }

        private void m_cmdBoneWindow_Click(object sender, EventArgs e)
        {

        }

        private void m_cmdBrainWindow_Click(object sender, EventArgs e)
        {

        }

        private void m_cmdPlay_Click(object sender, EventArgs e)
        {

        }
        private void m_rdbPositiveTrue_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking also raises CheckedChanged, so only the button that becomes checked
            // reports: 1 for true positive, 0 for false positive, 2 for invalid.
            if (this.m_eventPositiveChanged != null && this.m_rdbPositiveTrue.Checked == true)
            {
                this.m_eventPositiveChanged(1);
            }
        }

        private void m_rdbPositiveFalse_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_eventPositiveChanged != null && this.m_rdbPositiveFalse.Checked == true)
            {
                this.m_eventPositiveChanged(0);
            }
        }

        private void m_rdbInvalid_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_eventPositiveChanged != null && this.m_rdbInvalid.Checked == true)
            {
                this.m_eventPositiveChanged(2);
            }
        }

        public void m_mthSetImageUId(string p_strImageUId)
        {
            this.textBox1.Text = p_strImageUId;
            // Moves the caret to the end of the text.
            this.textBox1.SelectionStart = this.textBox1.Text.Length;
        }
        /// <summary>
        /// 重新设置单选按键的位置  播放，窗宽窗位
        /// </summary>
        /// <param Name="p_objControl">放置按键的控件</param>
        public void m_mthResetRadioLocation(System.Windows.Forms.Panel  p_objControl)
        {
            try
            {
                if (p_objControl != null)
                {
                    // Radio buttons are placed as one column: the widest button sets the left
                    // edge, e.g. panel 177 and widest 59 give x = (177 - 59) / 2 = 59.
                    int intMax = 0;
                    foreach (System.Windows.Forms.Control objCon in p_objControl.Controls)
                    {
                        if (objCon is RadioButton)
                        {
                            if (intMax < objCon.Width)
                            {
                                intMax = objCon.Width;
                            }
                        }
                    }
                    // Integer division rounds down, e.g. panel 177 and widest 47 give 130 / 2 =
                    // 65.
                    int int1 = p_objControl.Width - intMax;
                    if (int1 > 0)
                    {
                        foreach (System.Windows.Forms.Control objCon in p_objControl.Controls)
                        {
                            if (objCon is RadioButton)
                            {
                                objCon.Location = new Point(int1 / 2, objCon.Location.Y);
                            }
                        }
                    }
                    else
                    {
                        // When the widest button is as wide as the panel or wider, all buttons go
                        // to x = 0.
                        foreach (System.Windows.Forms.Control objCon in p_objControl.Controls)
                        {
                            if (objCon is RadioButton)
                            {
                                objCon.Location = new Point(0, objCon.Location.Y);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex.ToString());
            }

        }

        /// <summary>
        /// 发送影像至报告
        /// </summary>
        public event GarrotraSendImageToReportHandler UserControlGarrotraSendImageToReport;



        public delegate void GarrotraSendImageToReportHandler(Object p_objInfo);

        /// <summary>
        /// Object passed to UserControlGarrotraSendImageToReport; it stays null until a caller sets
        /// CurrentInfo.
        /// </summary>
        private object m_objCurrentInfo;

        public object CurrentInfo
        {
            set { this.m_objCurrentInfo = value; }
        }

        private void m_lblSendToReport_Click(object sender, EventArgs e)
        {
            // Raised only when a subscriber exists, passing the stored object as it is.
            if (UserControlGarrotraSendImageToReport != null)
            {
                UserControlGarrotraSendImageToReport(this.m_objCurrentInfo);
            }
        }
        #endregion
    }
}
