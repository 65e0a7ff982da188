/*
 * Runs a DICOM film-printing window around the images in the axVBoxPrint viewer: it lays them out
 * in a grid or row template, pages through them, and lets the user annotate and adjust them before
 * sending a page through the axDcmPrintScu1 print client to a printer picked from an XML list.
 * frmPrint_Load reads the printers and the last used settings from XmlConfig\PacsPrintSeeting.xml.
 * btnPrint_Click writes those settings back, configures the client, exports the page from the
 * viewer and prints it. Layout, orientation and film size pass through the shared fields
 * m_strFilmFormat, m_strFilmOrientation, m_strFilmSize and print_type: the layout, orientation and
 * size controls set them, and the print and verify handlers read them. Mouse handlers track the
 * active cell and shape and record per-cell drag offsets in cellrect, which btnPrint_Click hands
 * to SetCellRect; paging state lives in currentPage, pageCount and pageImageCount.
 */
using System;
using jalmeDor.Pacs.Control.Dicom.Gui.DicomPrint;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using System.IO;
using System.Reflection;
using com.obsania.Utility;
using jalmeDor.Pacs.Control.Dicom_Ex.Gui.Properties;

namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    /// <summary>
    /// Dicom胶片设置
    /// </summary>
    public partial class frmPrint : Form
    {
        #region 全局变量信息
        private VbCurrentInfo m_currentInfo;        // 用于图像处理的基类对象。2010-01-24启用此对象可以减少代码。
        /// <summary>
        /// Mouse mode. chbSwitchImage_CheckedChanged flips it between 1 and 6. In swap mode 6, a
        /// left press fires a drop event and axVBoxPrint_MouseUpEvent returns at once.
        /// </summary>
        public int _operate_type = 1;               // 鼠标操作类型
        /// <summary>
        /// 记录各窗格图像的移动偏移
        /// </summary>
        public int[] cellrect = new int[100];
        /// <summary>
        /// Cell index from the last left-button release; axVBoxPrint_MouseUpEvent uses it to choose
        /// the triple in cellrect that receives the drag offset.
        /// </summary>
        public int _index4 = 0;
        /// <summary>
        /// Printer entries read in frmPrint_Load. The list stays null until Load runs, and the
        /// print, verify and preview handlers look up the chosen printer in it by comboBox1.Text.
        /// </summary>
        List<clsDicomPrintSetting> lstPrinter;
        public Dictionary<string, string> m_DicReport = new Dictionary<string, string>();		// 记录报告页信息

        /// <summary>
        /// Dicom发布鼠标的默认打印字体
        /// </summary>
        internal System.Drawing.Font DefaultFont;

        /// <summary>
        /// 激活图的Cell编号
        /// </summary>
        public uint _active_cell_index;
        /// <summary>
        /// 鼠标的位置
        /// </summary>
        private int _pre_x; private int _pre_y;
        /// <summary>
        /// 鼠标按下的位置
        /// </summary>
        private int _down_x; private int _down_y;
        /// <summary>
        /// 记录Ctrl键是否按下
        /// </summary>
        private bool m_blnCtrl;
        /// <summary>
        /// 记录Alt键是否按下
        /// </summary>
        private bool m_blnAlt;
        /// <summary>
        /// 激活的标注
        /// </summary>
        private int _active_shape_index;
        /// <summary>
        /// -1 when idle. tsbSetShape_Click sets VB_ADDMARKTEXT so the next right press adds a text
        /// mark; a left press, or committing the edit box, sets it back to -1.
        /// </summary>
        private int _vb_operater;
        private const int VB_ADDMARKTEXT = 1;
        /// <summary>
        /// True when the last press hit no shape, so mouse moves and the release act on the image
        /// instead of a shape.
        /// </summary>
        private bool _is_image;
        /// <summary>
        /// Point of the last left or right press in viewer coordinates; the double-click editor
        /// places its text box there.
        /// </summary>
        private Point m_lastPoint;
        /// <summary>
        /// Set in frmPrint_Load to XmlConfig\PacsPrintSeeting.xml beside this assembly;
        /// btnPrint_Click saves LastPrintConfig into this file.
        /// </summary>
        private string strXMLFilePath = string.Empty;
        /// <summary>
        /// Orientation last passed to m_mthVBoxChangeSize; btnPrint_Click reads it to replay the
        /// orientation buttons before printing.
        /// </summary>
        private string p_strFilmOrientation_bak;
        
        /// <summary>
        /// These defaults match the designer's starting state: cboFilmFormat shows STANDARD\\1,1,
        /// and rdbSize1, tagged 10INX12IN, starts checked.
        /// </summary>
        private string m_strFilmFormat = "STANDARD\\1,1";
        private string m_strFilmOrientation = "PORTRAIT";
        private string m_strFilmSize = "10INX12IN";

        /// <summary>
        /// 参数面板的高度，下面调整高度用到的
        /// </summary>
        private int lngHeight = 0;
        /// <summary>
        /// True while pictureBox1_Click has the settings area collapsed.
        /// </summary>
        private bool bolDetail = false;
        /// <summary>
        /// 已经刻字过的窗口
        /// </summary>
        private Dictionary<uint, int> m_exit = new Dictionary<uint, int>();
        /// <summary>
        /// 打印的图像总数量
        /// </summary>
        public int imageCount = 0;
        /// <summary>
        /// 打印总页数
        /// </summary>
        int pageCount = 0;
        /// <summary>
        /// 每页打印图像数量
        /// </summary>
        int pageImageCount = 1;

        /// <summary>
        /// 打印类型，标准打印，行打印
        /// </summary>
        public int print_type = 0;

        /// <summary>
        /// One-based page shown in the preview. The layout handlers reset it to 1, and the paging
        /// buttons move it between 1 and pageCount.
        /// </summary>
        int currentPage = 1;

        public clsPatientInfo PatientInfo
        {
            get;
            set;
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Shares its setup with the parameterless constructor through InitViewBox. That call must
        /// follow InitializeComponent, which creates axVBoxPrint.
        /// </summary>
        public frmPrint(AxVBoxLib.AxVBox paxViewBox)
        {
            InitializeComponent();
            InitViewBox();
        }
        public frmPrint()
        {
            // -1 marks a cellrect slot as not yet recorded. axVBoxPrint_MouseUpEvent zeroes a
            // cell's offsets the first time it finds -1 in that cell's slot.
            for (int i = 0; i < 100; i++)
                cellrect[i] = -1;

            InitializeComponent();
            InitViewBox();
        }
        #endregion 构造函数

        #region 初始化Dicom打印
        void InitViewBox()
        {
            // Prepares the viewer. It loads dicom.dic from the 3rd folder beside this assembly,
            // asks for another dictionary file if that load fails, and then shows one 1x1 cell and
            // sets DefaultFont.
            axVBoxPrint.InitControl("");
            string strDicFile = Assembly.GetExecutingAssembly().Location;
            string str_path = Path.GetDirectoryName(strDicFile);
            str_path = str_path + "\\3rd\\dicom.dic";
            //加载dicom.dic 至 viewbox (必须先加载数据字典，否则无法看图）
            try
            {
                // A return of 0 means the load failed. A cancelled file dialog carries on with no
                // dictionary. A second failure shows a message and returns before the 1x1 layout
                // and DefaultFont are set.
                if (axVBoxPrint.LoadDcmDict(str_path) == 0)
                {
                    OpenFileDialog objOpenDic = new OpenFileDialog();
                    objOpenDic.Filter = "dic files (*.dic)|*.*";
                    objOpenDic.DefaultExt = ".dic";
                    objOpenDic.Title = "请选择有效的数据字典文件...";
                    if (objOpenDic.ShowDialog() == DialogResult.OK)
                    {
                        str_path = objOpenDic.FileName;
                        if (axVBoxPrint.LoadDcmDict(str_path) == 0)
                        {
                            MessageBox.Show("数据字典加载失败!");
                            return;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // An exception only shows this message; the layout and font steps below still run.
                MessageBox.Show("初始化图像处理控件时出错，加载Dicom字典失败。请关闭系统重新进入之后再次尝试或者联系技术人员协助解决。");
            }

            axVBoxPrint.Arrange2("STANDARD\\1,1");
            axVBoxPrint.CellsAutoFit();
            DefaultFont = m_GetDefaultFont();
        }
        /// <summary>
        /// 获取Dicom打印使用的默认字体
        /// </summary>
        /// <returns></returns>
        public Font m_GetDefaultFont()
        {
            #region 获取dicom发布的默认字体
            string fileName = System.Windows.Forms.Application.StartupPath + "\\LoginFile.xml";
            string strFontName = "宋体";
            string strFontSize = "10";
            Font fnt;
            try
            {
                strFontName = m_strReadXML("PACS", "DicomFont", "Font", fileName);
                strFontSize = m_strReadXML("PACS", "DicomFont", "Size", fileName);
                fnt = new Font(strFontName, (float)Convert.ToDouble(strFontSize));
            }
            catch
            {
                fnt = new Font("宋体", 10);
            }
            return fnt;
            #endregion
        }
        /// <summary>
        /// 通过节点,得到其中某个key的值
        /// </summary>
        /// <param name="parentnode">父节点</param>
        /// <param name="childnode">子节点</param>
        /// <param name="key">第几个的值</param>
        /// <param name="XMLFile">xml文件</param>
        public string m_strReadXML(string parentnode, string childnode, string key, string XMLFile)
        {
            // Returns the trimmed value attribute of the first childnode element whose key
            // attribute equals key. It returns an empty string when the file is missing or when
            // any step throws: no parent node, no matching element, or no value attribute.
            string v_str_return = "";
            try
            {
                if (File.Exists(XMLFile))
                {
                    System.Xml.XmlDocument objXml = new System.Xml.XmlDocument();
                    objXml.Load(XMLFile);
                    XmlNode subnode = objXml.DocumentElement.SelectNodes("//" + parentnode)[0];
                    // Both queries begin with //, which XPath evaluates from the document root.
                    // The child element is therefore matched anywhere in the document, not only
                    // below subnode.
                    XmlNode obj_node = subnode.SelectSingleNode("//" + childnode + "[@key='" + key + "']");
                    if (null != subnode)
                    {
                        v_str_return = obj_node.Attributes["value"].Value.ToString().Trim();
                    }
                }
            }
            catch
            {
                v_str_return = "";
            }
            return v_str_return;
        }
        #endregion 初始化Dicom打印

        #region 开始打印按钮
        /// <summary>
        /// 设置打印的Dicom条件，开始发送数据打印。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Set to 1 when nothing was selected, so the whole visible page prints with the chosen
            // layout; otherwise the one selected image is sent as STANDARD\\1,1.
            int NoCheckedImage = 0;
            // Replays the orientation buttons. button1_Click changes m_strFilmOrientation only for
            // an unselected button, so clicking the other button and then the current one ends on
            // the same orientation and re-runs m_mthVBoxChangeSize. For PORTRAIT, the first call
            // selects LANDSCAPE and the second selects PORTRAIT again.
            if (this.p_strFilmOrientation_bak == "PORTRAIT")
            {
                this.button1_Click(this.btnLayOutRight, null);
                this.button1_Click(this.btnLayOutUp1, null);
            }
            else if (this.p_strFilmOrientation_bak == "LANDSCAPE")
            {
                this.button1_Click(this.btnLayOutUp1, null);
                this.button1_Click(this.btnLayOutRight, null);
            }
            // For row layouts, btnRow1x2_Click left cboFilmFormat at STANDARD\\1,1, so those pages
            // reach the printer with that display format.
            m_strFilmFormat = cboFilmFormat.Text;
            btnPrintPreview_Click(null, null);

            // GetSelecttimes counts selected images. With 0, the visible page is selected and
            // printed; with 1, that image is printed; with more than 1, a message is shown and
            // nothing is sent.
            if (axVBoxPrint.GetSelecttimes() == 0)
            {
                NoCheckedImage = 1;
                axVBoxPrint.SelectVisualImageStreamInBox();
            }
            else if (axVBoxPrint.GetSelecttimes() > 1)
            {
                MessageBox.Show("打印单张时请不要选择多张，若要多选不需手动选择");
                return;
            }

            // The last entry whose name equals comboBox1.Text wins. If no name matches, a new
            // settings object is used as constructed.
            clsDicomPrintSetting objPrint = new clsDicomPrintSetting();
            for (int i = 0; i < lstPrinter.Count; i++)
            {
                if (comboBox1.Text == lstPrinter[i].strPrintName)
                {
                    objPrint = lstPrinter[i];
                }
            }

            // Film values come from the shared fields set by the layout, orientation and size
            // controls; job and quality values are read straight from the combo boxes.
            objPrint.strFilmFormat = m_strFilmFormat;
            objPrint.strFilmOrientation = m_strFilmOrientation;
            objPrint.strFilmSize = m_strFilmSize;
            objPrint.strJobPrior = cboJobPrior.Text;
            objPrint.strJobMedium = cboJobMedium.Text;
            objPrint.strJobCopies = nudJobCopies.Value.ToString();
            objPrint.strFilmResolution = cboFilmResolution.Text;
            objPrint.strFilmDestination = cboFilmDestination.Text;
            objPrint.strFilmMagnification = cboFilmMagnification.Text;
            objPrint.strFilmSmoothing = cboFilmSmoothing.Text;
            objPrint.strFilmTrim = cboFilmTrim.Text;
            objPrint.strFilmBorder = cboFilmBorder.Text;


            //保存记录当前的配置
            clsControlXmlTooler objTool = new clsControlXmlTooler(strXMLFilePath);

            // Ensures a DicomPrinter node exists under the root before the LastPrintConfig path is
            // built from it.
            if (objTool.m_boolHasNode("DicomPrinter") == false)
            {
                objTool.m_mthAddChildNode(objTool.m_nodeGetXmlRootNode().Name.ToString(), "DicomPrinter");
            }

            string strPath = objTool.m_nodeGetXmlRootNode().Name.ToString() + "/DicomPrinter/LastPrintConfig";
            // Updates each stored value when LastPrintConfig exists; otherwise creates that node
            // and its children. The save happens before the confirmation prompt, so cancelling the
            // print still keeps these settings.
            if (objTool.m_boolHasNode(strPath))
            {
                strPath += "/";

                objTool.m_mthUpdataXmlNode(strPath + "Empty", objPrint.intEmpty.ToString());
                objTool.m_mthUpdataXmlNode(strPath + "FilmBorder", objPrint.strFilmBorder);
                objTool.m_mthUpdataXmlNode(strPath + "FilmDestination", objPrint.strFilmDestination);
                objTool.m_mthUpdataXmlNode(strPath + "FilmFormat", objPrint.strFilmFormat);
                objTool.m_mthUpdataXmlNode(strPath + "FilmLabel", objPrint.strFilmLabel);
                objTool.m_mthUpdataXmlNode(strPath + "FilmMagnification", objPrint.strFilmMagnification);
                objTool.m_mthUpdataXmlNode(strPath + "FilmOrientation", objPrint.strFilmOrientation);
                objTool.m_mthUpdataXmlNode(strPath + "FilmResolution", objPrint.strFilmResolution);
                objTool.m_mthUpdataXmlNode(strPath + "FilmSize", objPrint.strFilmSize);
                objTool.m_mthUpdataXmlNode(strPath + "FilmSmoothing", objPrint.strFilmSmoothing);
                objTool.m_mthUpdataXmlNode(strPath + "FilmTrim", objPrint.strFilmTrim);
                objTool.m_mthUpdataXmlNode(strPath + "JobCopies", objPrint.strJobCopies);
                objTool.m_mthUpdataXmlNode(strPath + "JobMedium", objPrint.strJobMedium);
                objTool.m_mthUpdataXmlNode(strPath + "JobPrior", objPrint.strJobPrior);
                objTool.m_mthUpdataXmlNode(strPath + "MaxDensity", objPrint.intMaxDensity.ToString());
                objTool.m_mthUpdataXmlNode(strPath + "MinDensity", objPrint.intMinDensity.ToString());
                objTool.m_mthUpdataXmlNode(strPath + "SCUAE_Title", objPrint.strSCUAE_Title);
            }
            else
            {
                objTool.m_mthAddChildNode("DicomPrinter", "LastPrintConfig");
                objTool.m_mthAddChildNode(strPath, "Empty", objPrint.intEmpty.ToString());
                objTool.m_mthAddChildNode(strPath, "FilmBorder", objPrint.strFilmBorder);
                objTool.m_mthAddChildNode(strPath, "FilmDestination", objPrint.strFilmDestination);
                objTool.m_mthAddChildNode(strPath, "FilmFormat", objPrint.strFilmFormat);
                objTool.m_mthAddChildNode(strPath, "FilmLabel", objPrint.strFilmLabel);
                objTool.m_mthAddChildNode(strPath, "FilmMagnification", objPrint.strFilmMagnification);
                objTool.m_mthAddChildNode(strPath, "FilmOrientation", objPrint.strFilmOrientation);
                objTool.m_mthAddChildNode(strPath, "FilmResolution", objPrint.strFilmResolution);
                objTool.m_mthAddChildNode(strPath, "FilmSize", objPrint.strFilmSize);
                objTool.m_mthAddChildNode(strPath, "FilmSmoothing", objPrint.strFilmSmoothing);
                objTool.m_mthAddChildNode(strPath, "FilmTrim", objPrint.strFilmTrim);
                objTool.m_mthAddChildNode(strPath, "JobCopies", objPrint.strJobCopies);
                objTool.m_mthAddChildNode(strPath, "JobMedium", objPrint.strJobMedium);
                objTool.m_mthAddChildNode(strPath, "JobPrior", objPrint.strJobPrior);
                objTool.m_mthAddChildNode(strPath, "MaxDensity", objPrint.intMaxDensity.ToString());
                objTool.m_mthAddChildNode(strPath, "MinDensity", objPrint.intMinDensity.ToString());
                objTool.m_mthAddChildNode(strPath, "SCUAE_Title", objPrint.strSCUAE_Title);
            }


            // The port goes through Convert.ToUInt16, so a value outside 0 to 65535 throws
            // OverflowException, which nothing in this handler catches.
            axDcmPrintScu1.SetSCPIP(objPrint.strHostName);
            axDcmPrintScu1.SetSCPPort(Convert.ToUInt16(objPrint.intPort));
            axDcmPrintScu1.SetAscAETitle("caller", objPrint.strAE_Title);

            axDcmPrintScu1.SetFilmSessionLabel(objPrint.strFilmLabel);
            axDcmPrintScu1.SetFilmSessionNumberOfCopies(nudJobCopies.Value.ToString());

            if (NoCheckedImage == 1)//未选择图像时按胶片布局打印
                axDcmPrintScu1.SetFilmImageDisplayFormat(objPrint.strFilmFormat);
            else
                axDcmPrintScu1.SetFilmImageDisplayFormat("STANDARD\\1,1");

            axDcmPrintScu1.SetFilmOrientation(objPrint.strFilmOrientation);
            axDcmPrintScu1.SetFilmSizeID(objPrint.strFilmSize);
            axDcmPrintScu1.SetFilmMagnification(objPrint.strFilmMagnification);
            axDcmPrintScu1.VerifySCP();

            // Empties the client's image list before the new page is added.
            axDcmPrintScu1.ClearPrintImages();
            char[] aaa = objPrint.strFilmSize.ToCharArray();
            string szNumber1 = "";
            string szNumber2 = "";
            int n = 0;
            for (n = 0; n < aaa.Length; n++)
            {
                if (aaa[n] != 'I')
                    szNumber1 += aaa[n].ToString();
                else
                    break;
            }
            n = n + 3;
            for (; n < aaa.Length; n++)
            {
                if (aaa[n] != 'I')
                    szNumber2 += aaa[n].ToString();
                else
                    break;
            }
            int nFilmWidth = 0, nFilmHigth = 0;
            // Portrait keeps the order and landscape swaps it, so 14INX17IN in LANDSCAPE gives
            // width 17 and height 14. Row layouts pass these inch values to
            // ExportPrintTemplateAddressSZU.
            if (objPrint.strFilmOrientation == "PORTRAIT")
            {
                nFilmWidth = Convert.ToInt32(szNumber1);
                nFilmHigth = Convert.ToInt32(szNumber2);
            }
            else
            {
                nFilmWidth = Convert.ToInt32(szNumber2);
                nFilmHigth = Convert.ToInt32(szNumber1);
            }

            if (DialogResult.OK != MessageBox.Show("确定要打印吗？如果要放弃打印，请点击取消.", "温馨提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                return;
                
            // Collects the drag offsets of cells 0 to 3 as x,y pairs for SetCellRect and leaves -1
            // for a cell with no record. Triple i of cellrect belongs to cell i: cell 2 dragged 10
            // right and 5 down holds 2,10,5 at cellrect[6..8], which gives rects[4] = 10 and
            // rects[5] = 5.
            int[] rects = new int[8];
            for (int j = 0; j < 8; j++)
                rects[j] = -1;
            for (int i = 0; i < 4; i++)
            {
                if (cellrect[i * 3] == 0)
                {
                    rects[0] = cellrect[i * 3 + 1];
                    rects[1] = cellrect[i * 3 + 2];
                }
                if (cellrect[i * 3] == 1)
                {
                    rects[2] = cellrect[i * 3 + 1];
                    rects[3] = cellrect[i * 3 + 2];
                }
                if (cellrect[i * 3] == 2)
                {
                    rects[4] = cellrect[i * 3 + 1];
                    rects[5] = cellrect[i * 3 + 2];
                }
                if (cellrect[i * 3] == 3)
                {
                    rects[6] = cellrect[i * 3 + 1];
                    rects[7] = cellrect[i * 3 + 2];
                }
            }
            axVBoxPrint.SetCellRect(rects[0], rects[1], rects[2], rects[3], rects[4], rects[5], rects[6], rects[7]);

            ulong nPerformmatedAdress;
            // print_type 0 exports the grid page. print_type 1, set by the row layout buttons,
            // exports a template sized from the film inches.
            if (print_type == 0)
                nPerformmatedAdress = axVBoxPrint.ExportPreformattedImagesAddress();
            else
                nPerformmatedAdress = axVBoxPrint.ExportPrintTemplateAddressSZU(nFilmWidth, nFilmHigth);
            // An address of 0 ends the job silently with nothing sent to the printer.
            if (nPerformmatedAdress == 0)
            {
                return;
            }

            // The UIDs are read before sending so the printed images can be marked afterwards.
            string strUids = axVBoxPrint.FetchPrintedImgUids();
            axDcmPrintScu1.AddImagesFromPointer(nPerformmatedAdress);
            axDcmPrintScu1.Print();

            //更新图像打印状态
            m_mthUpdateInagePrintStatus(strUids);
            // Clears the selection, so the next print again finds GetSelecttimes at 0 unless the
            // user selects images.
            this.axVBoxPrint.DeselectVisualImageStreamInBox();
        }

        /// <summary>
        /// 更新图像打印状态。
        /// </summary>
        /// <param name="strUids"></param>
        private void m_mthUpdateInagePrintStatus(string strUids)
        {

            // Marks the printed images through clsCtl_DicomImageManager in
            // Pacs.Opr.Doctor.Gui.dll, loaded by reflection from the entry assembly's folder; if
            // that file is missing, nothing is updated. The method call is bound at run time
            // through dynamic. A missing method therefore throws only when the call is reached,
            // and CreateInstance returns null for an unknown type name.
            string fileName = System.Reflection.Assembly.GetEntryAssembly().Location;
            System.IO.FileInfo fileInf = new System.IO.FileInfo(fileName);
            string newFileName = System.IO.Path.GetDirectoryName(fileInf.FullName) + "\\Pacs.Opr.Doctor.Gui.dll";
            if (!System.IO.File.Exists(newFileName))
            {
                return;
            }
            System.Reflection.Assembly objAssemble = null;
            objAssemble = System.Reflection.Assembly.LoadFile(newFileName);
            dynamic objMain;
            objMain = objAssemble.CreateInstance("jalmeDor.Pacs.Opr.Doctor.Gui.clsCtl_DicomImageManager");
            objMain.m_lngUpdateImagePrintStatus(strUids, 1);
        }
        /// <summary>
        /// 关闭打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            // tsbExit_Click routes here as well.
            Dispose();
            this.Close();
        }
        #endregion

        #region 窗体加载
        private void frmPrint_Load(object sender, EventArgs e)
        {
            try
            {
                // Lets images be dropped onto the viewer; swap mode repeats this registration on
                // each left press.
                if (!axVBoxPrint.RegisterDragDropEvent())
                    MessageBox.Show("failed to register drop target");
                imageCount = (int)axVBoxPrint.GetImageCount();
                // pictureBox1_Click subtracts this saved height when it collapses the settings
                // area.
                lngHeight = this.panel1.Height;		//保存高度

                // The preview opens on page 1, so there is no earlier page to go back to.
                this.btnPreviewBackward.Enabled = false;
                string strDicFile = Assembly.GetExecutingAssembly().Location;
                string str_path = Path.GetDirectoryName(strDicFile);
                strXMLFilePath = str_path + "\\XmlConfig\\PacsPrintSeeting.xml";

                str_path = str_path + "\\3rd\\dicom.dic";
                // The print client loads the same dicom.dic path as the viewer, without the
                // fallback file dialog.
                axDcmPrintScu1.LoadDcmDataDict(str_path);


                lstPrinter = new List<clsDicomPrintSetting>();
                clsControlXmlTooler objTool = new clsControlXmlTooler(strXMLFilePath);

                // Looks for DicomPrinter under the root first, then by the bare name. If neither
                // is found, a message is shown and the rest of the load, including the starting
                // layout, is skipped.
                string strPath = objTool.m_nodeGetXmlRootNode().Name.ToString() + "/DicomPrinter";
                XmlNode objRootNode = objTool.m_nodeGetXmlNode(strPath);
                if (objRootNode == null)
                {
                    strPath = "DicomPrinter";
                    objRootNode = objTool.m_nodeGetXmlNode(strPath);
                    if (objRootNode == null)
                    {
                        MessageBox.Show("在配置文件中查找不到" + strPath + "节点！", "配置文件", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                // Each child of DicomPrinter except LastPrintConfig becomes one printer entry. On
                // reaching LastPrintConfig the index moves to the next child, and the loop ends if
                // LastPrintConfig was the last child.
                for (int i = 0; i < objRootNode.ChildNodes.Count; i++)
                {
                    clsDicomPrintSetting objPrint = new clsDicomPrintSetting();
                    XmlNode objNode = objRootNode.ChildNodes[i];
                    if (objNode.Name == "LastPrintConfig")
                    {
                        ++i;
                        if (i < objRootNode.ChildNodes.Count)
                        {
                            objNode = objRootNode.ChildNodes[i];
                        }
                        else
                            break;
                    }
                    // Element names outside the switch are ignored. A non-numeric Empty,
                    // MaxDensity, MinDensity or Port value makes int.Parse throw; the outer catch
                    // shows the message, and the remaining load steps do not run.
                    XmlNodeList objLstNodeSetting = objNode.ChildNodes;
                    foreach (XmlNode item in objLstNodeSetting)
                    {
                        switch (item.Name)
                        {
                            case "AE_Title":
                                objPrint.strAE_Title = item.InnerText;
                                break;
                            case "DefaultPrinter":
                                if (item.InnerText == "1")
                                    objPrint.blnDefaultPrinter = true;
                                else
                                    objPrint.blnDefaultPrinter = false;
                                break;
                            case "Empty":
                                objPrint.intEmpty = int.Parse(item.InnerText);
                                break;
                            case "FilmBorder":
                                objPrint.strFilmBorder = item.InnerText;
                                break;
                            case "FilmDestination":
                                objPrint.strFilmDestination = item.InnerText;
                                break;
                            case "FilmFormat":
                                objPrint.strFilmFormat = item.InnerText;
                                break;
                            case "FilmLabel":
                                objPrint.strFilmLabel = item.InnerText;
                                break;
                            case "FilmMagnification":
                                objPrint.strFilmMagnification = item.InnerText;
                                break;
                            case "FilmOrientation":
                                objPrint.strFilmOrientation = item.InnerText;
                                break;
                            case "FilmResolution":
                                objPrint.strFilmResolution = item.InnerText;
                                break;
                            case "FilmSize":
                                objPrint.strFilmSize = item.InnerText;
                                break;
                            case "FilmSmoothing":
                                objPrint.strFilmSmoothing = item.InnerText;
                                break;
                            case "FilmTrim":
                                objPrint.strFilmTrim = item.InnerText;
                                break;
                            case "HostName":
                                objPrint.strHostName = item.InnerText;
                                break;
                            case "JobCopies":
                                objPrint.strJobCopies = item.InnerText;
                                break;
                            case "JobMedium":
                                objPrint.strJobMedium = item.InnerText;
                                break;
                            case "JobPrior":
                                objPrint.strJobPrior = item.InnerText;
                                break;
                            case "MaxDensity":
                                objPrint.intMaxDensity = int.Parse(item.InnerText);
                                break;
                            case "MinDensity":
                                objPrint.intMinDensity = int.Parse(item.InnerText);
                                break;
                            case "Port":
                                objPrint.intPort = int.Parse(item.InnerText);
                                break;
                            case "PrintName":
                                objPrint.strPrintName = item.InnerText;
                                break;
                            case "SCUAE_Title":
                                objPrint.strSCUAE_Title = item.InnerText;
                                break;

                        }
                    }
                    lstPrinter.Add(objPrint);
                }
                // Lists every printer by name. Each entry flagged DefaultPrinter sets the combo
                // text, so the last flagged entry wins.
                if (lstPrinter.Count > 0)
                {
                    for (int i = 0; i < lstPrinter.Count; i++)
                    {
                        clsDicomPrintSetting j = new clsDicomPrintSetting();
                        j = lstPrinter[i];
                        comboBox1.Items.Add(j.strPrintName);
                        if (j.blnDefaultPrinter)
                        {
                            comboBox1.Text = j.strPrintName;
                        }
                    }


                }

                //获取最后配置
                string strPath1 = strPath + "/LastPrintConfig";
                // Restores the last saved job and film settings into the controls.
                bool lastPrint = objTool.m_boolHasNode(strPath1);
                if (lastPrint)
                {
                    clsDicomPrintSetting objPrint = new clsDicomPrintSetting();
                    XmlNode objNode = objTool.m_nodeGetXmlNode(strPath1);
                    XmlNodeList objLstNodeSetting = objNode.ChildNodes;
                    foreach (XmlNode item in objLstNodeSetting)
                    {
                        switch (item.Name)
                        {
                            case "Empty":
                                objPrint.intEmpty = int.Parse(item.InnerText);
                                break;
                            case "FilmBorder":
                                objPrint.strFilmBorder = item.InnerText;
                                break;
                            case "FilmDestination":
                                objPrint.strFilmDestination = item.InnerText;
                                break;
                            case "FilmFormat":
                                objPrint.strFilmFormat = item.InnerText;
                                break;
                            case "FilmLabel":
                                objPrint.strFilmLabel = item.InnerText;
                                break;
                            case "FilmMagnification":
                                objPrint.strFilmMagnification = item.InnerText;
                                break;
                            case "FilmOrientation":
                                objPrint.strFilmOrientation = item.InnerText;
                                break;
                            case "FilmResolution":
                                objPrint.strFilmResolution = item.InnerText;
                                break;
                            case "FilmSize":
                                objPrint.strFilmSize = item.InnerText;
                                break;
                            case "FilmSmoothing":
                                objPrint.strFilmSmoothing = item.InnerText;
                                break;
                            case "FilmTrim":
                                objPrint.strFilmTrim = item.InnerText;
                                break;
                            case "JobCopies":
                                objPrint.strJobCopies = item.InnerText;
                                break;
                            case "JobMedium":
                                objPrint.strJobMedium = item.InnerText;
                                break;
                            case "JobPrior":
                                objPrint.strJobPrior = item.InnerText;
                                break;
                            case "MaxDensity":
                                objPrint.intMaxDensity = int.Parse(item.InnerText);
                                break;
                            case "MinDensity":
                                objPrint.intMinDensity = int.Parse(item.InnerText);
                                break;
                            case "SCUAE_Title":
                                objPrint.strSCUAE_Title = item.InnerText;
                                break;

                        }
                    }
                    cboFilmFormat.Text = objPrint.strFilmFormat;
                    cboJobPrior.Text = objPrint.strJobPrior;
                    cboJobMedium.Text = objPrint.strJobMedium;
                    // int.Parse throws on a missing or non-numeric JobCopies, and NumericUpDown
                    // throws for a value above its default Maximum of 100. Either case ends the
                    // load in the catch below.
                    nudJobCopies.Value = int.Parse(objPrint.strJobCopies);
                    cboFilmOrientation.Text = objPrint.strFilmOrientation;
                    cboFilmSize.Text = objPrint.strFilmSize;
                    cboFilmResolution.Text = objPrint.strFilmResolution;
                    cboFilmDestination.Text = objPrint.strFilmDestination;
                    cboFilmMagnification.Text = objPrint.strFilmMagnification;
                    cboFilmSmoothing.Text = objPrint.strFilmSmoothing;
                    cboFilmTrim.Text = objPrint.strFilmTrim;
                    cboFilmBorder.Text = objPrint.strFilmBorder;
                }

                // Falls back to the first printer when no DefaultPrinter entry set the text.
                if (comboBox1.Items.Count > 0 && comboBox1.SelectedIndex < 0)
                {
                    comboBox1.SelectedIndex = 0;
                }

                // Starts in LANDSCAPE with the 2,1 grid from btn1x2's tag. This replaces any
                // format placed in m_strFilmFormat earlier in the load.
                button1_Click(btnLayOutRight, null);
                btn1x1_Click(btn1x2, null);
                axVBoxPrint.CellsAutoFit();
                axVBoxPrint.ApplyHqiService(0);
                axVBoxPrint.DRefresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "对不起", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion 窗体加载

        #region 选择打印机
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes back the same name when it matches an entry. The print and verify handlers
            // look up the printer by this text.
            for (int i = 0; i < lstPrinter.Count; i++)
            {
                clsDicomPrintSetting objPrint = new clsDicomPrintSetting();
                objPrint = lstPrinter[i];
                if (comboBox1.Text == objPrint.strPrintName)
                {
                    comboBox1.Text = objPrint.strPrintName;
                }

            }
        }
        #endregion 选择打印机

        #region 验证打印机

        /// <summary>
        /// Runs on the worker thread started by btnVerify_Click. After 30 seconds it appends a
        /// failure line, unless textBox1 by then contains the 通过 that axDcmPrintScu1_OnComMessage
        /// writes.
        /// </summary>
        private void m_mthVerifyFailed()
        {
            System.Threading.Thread.Sleep(30000);

            try
            {
                // The form may have closed during the wait. This check, together with the two
                // caught exceptions, covers a form disposed before or while BeginInvoke queues the
                // update.
                if (this.IsDisposed || !this.IsHandleCreated)
                    return;
                // BeginInvoke moves the text change onto the UI thread that owns textBox1.
                this.BeginInvoke((MethodInvoker)delegate
                {
                    if (!textBox1.Text.Contains("通过"))
                    {
                        this.textBox1.Text += "验证失败" + System.Environment.NewLine;
                    }
                });
            }
            catch (ObjectDisposedException) { }
            catch (InvalidOperationException) { }
        }
        /// <summary>
        /// 验证打印机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVerify_Click(object sender, EventArgs e)
        {
            // Clearing the box first matters: the timeout check looks for 通过 in this text, and a
            // pass left from an earlier run would hide a new failure.
            textBox1.Text = "正在验证打印机..." + System.Environment.NewLine;
            clsDicomPrintSetting objPrint = new clsDicomPrintSetting();
            for (int i = 0; i < lstPrinter.Count; i++)
            {
                if (comboBox1.Text == lstPrinter[i].strPrintName)
                {
                    objPrint = lstPrinter[i];
                }
            }

            // The client receives the same film and job values as in btnPrint_Click before
            // VerifySCP, so verification uses the current selections.
            objPrint.strFilmFormat = m_strFilmFormat;
            objPrint.strFilmOrientation = m_strFilmOrientation;
            objPrint.strFilmSize = m_strFilmSize;
            objPrint.strJobPrior = cboJobPrior.Text;
            objPrint.strJobMedium = cboJobMedium.Text;
            objPrint.strJobCopies = nudJobCopies.Value.ToString();
            objPrint.strFilmResolution = cboFilmResolution.Text;
            objPrint.strFilmDestination = cboFilmDestination.Text;
            objPrint.strFilmMagnification = cboFilmMagnification.Text;
            objPrint.strFilmSmoothing = cboFilmSmoothing.Text;
            objPrint.strFilmTrim = cboFilmTrim.Text;
            objPrint.strFilmBorder = cboFilmBorder.Text;

            axDcmPrintScu1.SetSCPIP(objPrint.strHostName);
            axDcmPrintScu1.SetSCPPort(Convert.ToUInt16(objPrint.intPort));
            axDcmPrintScu1.SetAscAETitle("caller", objPrint.strAE_Title);
            axDcmPrintScu1.SetFilmSessionLabel(objPrint.strFilmLabel);
            axDcmPrintScu1.SetFilmSessionNumberOfCopies(nudJobCopies.Value.ToString());
            axDcmPrintScu1.SetFilmImageDisplayFormat(objPrint.strFilmFormat);
            axDcmPrintScu1.SetFilmOrientation(objPrint.strFilmOrientation);
            axDcmPrintScu1.SetFilmMagnification(objPrint.strFilmMagnification);
            axDcmPrintScu1.SetFilmSizeID(objPrint.strFilmSize);
            int i2 = axDcmPrintScu1.VerifySCP();

            // Results arrive through axDcmPrintScu1_OnComMessage; this thread only adds the
            // failure line when no passing message has arrived within 30 seconds.
            System.Threading.Thread obj = new System.Threading.Thread(m_mthVerifyFailed);
            obj.Start();
        }

        private void axDcmPrintScu1_OnComMessage(object sender, AxDcmPrintScuLib._DDcmPrintScuEvents_OnComMessageEvent e)
        {
            // Drops messages of type 0xff00. Any other message is shown in hex as type,status
            // followed by the info text; type 0x20 with status 0 and info ok gives 20,0,ok. The 通过
            // in its prefix is what m_mthVerifyFailed looks for.
            StringBuilder strMsg = new StringBuilder();
            if (e.msg_type == 0xff00)
            {
                return;
            }

            strMsg.Append(Convert.ToString((int)e.msg_type, 16));
            strMsg.Append(",");
            strMsg.Append(Convert.ToString((int)e.msg_status, 16));
            strMsg.Append(",");
            strMsg.Append(e.msg_info);
            this.textBox1.Text += "通过验证：" + strMsg.ToString() + "\r\n";
        }
        #endregion 验证打印机

        /// <summary>
        /// 胶片格式设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdFormatSetting_Click(object sender, EventArgs e)
        {
            // Copies the format chosen in frmFilmFormatSetting into cboFilmFormat; a cancelled
            // dialog leaves the combo unchanged.
            frmFilmFormatSetting objFilmFormat = new frmFilmFormatSetting();
            if (objFilmFormat.ShowDialog() == DialogResult.OK)
            {
                cboFilmFormat.Text = objFilmFormat.m_StrFormat;
            }
        }
        //下一张胶片
        void btnPreviewNextFilm_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 预览打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            // Builds a settings object for the selected printer from the shared film fields and
            // the combo boxes, as btnPrint_Click and btnVerify_Click do. btnPrint_Click and the
            // format and orientation combo handlers call it.
            clsDicomPrintSetting objPrint = new clsDicomPrintSetting();
            for (int i = 0; i < lstPrinter.Count; i++)
            {
                if (comboBox1.Text == lstPrinter[i].strPrintName)
                {
                    objPrint = lstPrinter[i];
                }
            }
            objPrint.strFilmFormat = m_strFilmFormat;
            objPrint.strFilmOrientation = m_strFilmOrientation;
            objPrint.strFilmSize = m_strFilmSize;
            objPrint.strJobPrior = cboJobPrior.Text;
            objPrint.strJobMedium = cboJobMedium.Text;
            objPrint.strJobCopies = nudJobCopies.Value.ToString();
            objPrint.strFilmResolution = cboFilmResolution.Text;
            objPrint.strFilmDestination = cboFilmDestination.Text;
            objPrint.strFilmMagnification = cboFilmMagnification.Text;
            objPrint.strFilmSmoothing = cboFilmSmoothing.Text;
            objPrint.strFilmTrim = cboFilmTrim.Text;
            objPrint.strFilmBorder = cboFilmBorder.Text;
        }
        /// <summary>
        /// 胶片类型改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboFilmFormat_SelectedValueChanged(object sender, EventArgs e)
        {
            // Also wired to cboFilmMagnification, so a magnification change re-reads the format
            // text too.
            m_strFilmFormat = cboFilmFormat.Text;
            btnPrintPreview_Click(null, null);
        }

        /// <summary>
        /// 根据胶片尺寸修改每页打印的窗口大小及胶片大小
        /// </summary>
        /// <param name="p_strFileSize"></param>
        private void m_mthSetPrintReview(string p_strFileSize)
        {

        }
        /// <summary>
        /// 胶片尺寸类型改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboFilmSize_SelectedValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 获取字体高度
        /// </summary>
        /// <param name="p_fnt"></param>
        /// <returns></returns>
        public int m_intGetHeight(System.Drawing.Font p_fnt)
        {
            //小字转换为像素：像素=（磅数÷72）x分辨率。
            return Convert.ToInt32((p_fnt.Size / 72) * 96);
        }

        /// <summary>
        /// 布局方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btn1x1_Click(object sender, EventArgs e)
        {
            // print_type 0 makes btnPrint_Click export this grid page through
            // ExportPreformattedImagesAddress. Every drag offset is cleared because the cells
            // change.
            print_type = 0;
            for (int i = 0; i < 100; i++)
                cellrect[i] = -1;
            this.btnPreviewForward.Enabled = true;
            currentPage = 1;
            // sender must be a Button whose Tag holds a format such as STANDARD\\2,4. The eight
            // grid buttons in groupBox3 use this handler, and frmPrint_Load calls it directly with
            // btn1x2.
            Button button1 = (Button)sender;
            m_strFilmFormat = button1.Tag.ToString().Trim();
            // Reads the single digits at positions 9 and 11, right after STANDARD\\. STANDARD\\2,4
            // gives c1 = 2 and c2 = 4, so 8 images per page; all eight button tags use single
            // digits.
            char[] temp_char = m_strFilmFormat.ToCharArray();
            uint c1, c2;
            c1 = (uint)(temp_char[9]) - 48;
            c2 = (uint)(temp_char[11]) - 48;
            string temp_string = "STANDARD\\" + c1.ToString() + "," + c2.ToString();
            // A 1,1 layout goes through Arrange; every other layout goes through Arrange2 with the
            // rebuilt format string.
            if (c1 == 1 && c2 == 1)
                axVBoxPrint.Arrange(c1, c2);
            else
                axVBoxPrint.Arrange2(temp_string);
            if (chbAutoFit.Checked)
                axVBoxPrint.CellsAutoFit();
            // Smaller cells get smaller DICOM info text, from 11 for 1,1 down to 2 for 4,5, and
            // the format combo is synced to the chosen layout.
            switch (m_strFilmFormat)
            {
                case "STANDARD\\1,1":
                    axVBoxPrint.SetDcmInfoDisplayFont(11, "宋体");
                    //dicom信息字体
                    axVBoxPrint.ApplyHqiService(0);
                    cboFilmFormat.Text = "STANDARD\\1,1";
                    break;
                case "STANDARD\\2,1":
                    axVBoxPrint.SetDcmInfoDisplayFont(9, "宋体");
                    axVBoxPrint.ApplyHqiService(0);
                    cboFilmFormat.Text = "STANDARD\\2,1";
                    break;
                case "STANDARD\\1,2":
                    axVBoxPrint.SetDcmInfoDisplayFont(9, "宋体");
                    axVBoxPrint.ApplyHqiService(0);
                    cboFilmFormat.Text = "STANDARD\\1,2";
                    break;
                case "STANDARD\\2,2":
                    axVBoxPrint.SetDcmInfoDisplayFont(7, "宋体");
                    axVBoxPrint.ApplyHqiService(0);
                    cboFilmFormat.Text = "STANDARD\\2,2";
                    break;
                case "STANDARD\\4,2":
                    axVBoxPrint.SetDcmInfoDisplayFont(5, "宋体");
                    axVBoxPrint.ApplyHqiService(0);
                    cboFilmFormat.Text = "STANDARD\\4,2";
                    break;
                case "STANDARD\\2,4":
                    axVBoxPrint.SetDcmInfoDisplayFont(5, "宋体");
                    axVBoxPrint.ApplyHqiService(0);
                    cboFilmFormat.Text = "STANDARD\\2,4";
                    break;
                case "STANDARD\\3,4":
                    axVBoxPrint.SetDcmInfoDisplayFont(3, "宋体");
                    axVBoxPrint.ApplyHqiService(0);
                    cboFilmFormat.Text = "STANDARD\\3,4";
                    break;
                case "STANDARD\\4,5":
                    axVBoxPrint.SetDcmInfoDisplayFont(2, "宋体");
                    axVBoxPrint.ApplyHqiService(0);
                    cboFilmFormat.Text = "STANDARD\\4,5";
                    break;
            }

            // A negative Stack count steps back, as in btnPreviewBackward_Click. Here it steps
            // back by cell 0's image index whenever that index is above 1.
            if (axVBoxPrint.GetImageIndexOfCell(0) > 1)
                axVBoxPrint.Stack(-axVBoxPrint.GetImageIndexOfCell(0));
            imageCount = (int)axVBoxPrint.GetImageCount();
            // Page count rounds up: 17 images at 8 per page give 17 / 8 = 2 with remainder 1, so 3
            // pages.
            pageImageCount = (int)(c1 * c2);
            if (imageCount % pageImageCount == 0)
                pageCount = imageCount / pageImageCount;
            else
                pageCount = imageCount / pageImageCount + 1;//计算打印图像的总页数
            this.lblPageCount.Text = "第 " + currentPage.ToString() + " 页 共 " + pageCount.ToString() + " 页";

            // The flat style shows the blue border set in the designer and marks the chosen
            // layout. Every other control in groupBox3 is reset to Standard; the loop casts each
            // one, so groupBox3 may hold only Buttons.
            if (button1.FlatStyle == FlatStyle.Standard)
            {
                button1.FlatStyle = FlatStyle.Flat;
            }
            foreach (Button item in groupBox3.Controls)
            {
                if (item.Name != button1.Name)
                    item.FlatStyle = FlatStyle.Standard;
            }
        }

        /// <summary>
        /// 左，右布局
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void button1_Click(object sender, EventArgs e)
        {
            // Handles both orientation buttons, whose Tag is PORTRAIT or LANDSCAPE. Clicking the
            // already selected button keeps the orientation and only resizes the preview.
            Button button1 = (Button)sender;
            if (button1.FlatStyle == FlatStyle.Standard)
            {
                button1.FlatStyle = FlatStyle.Flat;
                m_strFilmOrientation = button1.Tag.ToString().Trim();
            }
            foreach (Button item in groupBox6.Controls)
            {
                if (item.Name != button1.Name)
                    item.FlatStyle = FlatStyle.Standard;
            }
            //根据胶片方向修改每页打印的窗口大小及胶片大小
            this.m_mthVBoxChangeSize(m_strFilmSize.Trim(), m_strFilmOrientation.Trim());
        }

        /// <summary>
        /// 打印参数设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Toggles the settings area. Collapsing shrinks groupBox2, the viewer and the form by
            // lngHeight, which was saved at load; expanding grows them by panel1's current height.
            // m_mthVBoxChangeSize sizes the viewer from groupBox2, so later orientation or size
            // changes follow the new height.
            if (bolDetail)
            {
                pictureBox1.Image = Resources._112_Minus_Blue_16x16_72;
                this.groupBox2.Height += this.panel1.Height;
                this.axVBoxPrint.Height += this.panel1.Height;
                this.Height += this.panel1.Height;
                bolDetail = false;
            }
            else
            {
                pictureBox1.Image = Resources._112_Plus_Blue_16x16_72;
                this.groupBox2.Height -= lngHeight;
                this.axVBoxPrint.Height -= lngHeight;
                this.Height -= lngHeight;
                bolDetail = true;
            }
        }
        private void btnAplly_Click(object sender, EventArgs e)
        {
            // Builds the format as columns then rows, so 3 columns and 2 rows give STANDARD\\3,2.
            string strCols = nudCols.Value.ToString();
            string strRows = nudRows.Value.ToString();
            m_strFilmFormat = "STANDARD\\" + strCols + "," + strRows;
            axVBoxPrint.Arrange2(m_strFilmFormat);
            this.axVBoxPrint.Invalidate();
        }

        /// <summary>
        /// 胶片尺寸修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbSize1_CheckedChanged(object sender, EventArgs e)
        {
            // Fires both for the radio button losing its check and for the one gaining it. Only a
            // checked sender stores its Tag, such as 14INX17IN, in m_strFilmSize, but both calls
            // resize the preview with the value held at that moment.
            RadioButton rdb = (RadioButton)sender;
            foreach (RadioButton item in groupBox7.Controls)
            {
                if (rdb.Checked)
                {
                    m_strFilmSize = rdb.Tag.ToString();
                }
            }
            //根据胶片尺寸修改每页打印的窗口大小及胶片大小
            this.m_mthVBoxChangeSize(m_strFilmSize.Trim(), m_strFilmOrientation.Trim());
        }

        /// <summary>
		/// 根据胶片尺寸修改每页打印的窗口大小及胶片大小
		/// </summary>
		/// <param name="p_strFilmSize"></param>
		/// <param name="p_strFilmOrientation"></param>
		private void m_mthVBoxChangeSize(string p_strFilmSize, string p_strFilmOrientation)
        {
            // Stored even for a size outside the switch, so btnPrint_Click still replays this
            // orientation.
            this.p_strFilmOrientation_bak = p_strFilmOrientation;
            // Fits the viewer to the film's aspect ratio inside groupBox2. Portrait fills the
            // height below the 36-pixel page bar and centres horizontally. With groupBox2 at 655
            // by 691, 14INX17IN portrait gives height 655, width 655 * 14 / 17 = 539 by integer
            // division, and left (655 - 539) / 2 = 58.
            switch (p_strFilmSize.Trim())
            {
                case "14INX17IN":
                    if (p_strFilmOrientation == "PORTRAIT")
                    {
                        this.axVBoxPrint.Height = this.groupBox2.Height - 36;
                        this.axVBoxPrint.Width = this.axVBoxPrint.Height * 14 / 17;
                        this.axVBoxPrint.Left = (this.groupBox2.Width - this.axVBoxPrint.Width) / 2;
                        this.axVBoxPrint.Top = 36;
                    }
                    else if (p_strFilmOrientation == "LANDSCAPE")
                    {
                        // Landscape fills the width and centres vertically: a width of 655 gives
                        // height 655 * 14 / 17 = 539 and top (691 - 539) / 2 = 76.
                        this.axVBoxPrint.Width = this.groupBox2.Width;
                        this.axVBoxPrint.Height = this.axVBoxPrint.Width * 14 / 17;
                        this.axVBoxPrint.Left = 0;
                        this.axVBoxPrint.Top = (this.groupBox2.Height - this.axVBoxPrint.Height) / 2;
                    }
                    m_strFilmSize = "14INX17IN";
                    break;
                case "12INX15IN":
                    if (p_strFilmOrientation == "PORTRAIT")
                    {
                        this.axVBoxPrint.Height = this.groupBox2.Height - 36;
                        this.axVBoxPrint.Width = this.axVBoxPrint.Height * 12 / 15;
                        this.axVBoxPrint.Left = (this.groupBox2.Width - this.axVBoxPrint.Width) / 2;
                        this.axVBoxPrint.Top = 36;
                    }
                    else if (p_strFilmOrientation == "LANDSCAPE")
                    {
                        this.axVBoxPrint.Width = this.groupBox2.Width;
                        this.axVBoxPrint.Height = this.axVBoxPrint.Width * 12 / 15;
                        this.axVBoxPrint.Left = 0;
                        this.axVBoxPrint.Top = (this.groupBox2.Height - this.axVBoxPrint.Height) / 2;
                    }
                    m_strFilmSize = "12INX15IN";
                    break;
                case "11INX14IN":
                    if (p_strFilmOrientation == "PORTRAIT")
                    {
                        this.axVBoxPrint.Height = this.groupBox2.Height - 36;
                        this.axVBoxPrint.Width = this.axVBoxPrint.Height * 11 / 14;
                        this.axVBoxPrint.Left = (this.groupBox2.Width - this.axVBoxPrint.Width) / 2;
                        this.axVBoxPrint.Top = 36;
                    }
                    else if (p_strFilmOrientation == "LANDSCAPE")
                    {
                        this.axVBoxPrint.Width = this.groupBox2.Width;
                        this.axVBoxPrint.Height = this.axVBoxPrint.Width * 11 / 14;
                        this.axVBoxPrint.Left = 0;
                        this.axVBoxPrint.Top = (this.groupBox2.Height - this.axVBoxPrint.Height) / 2;
                    }
                    m_strFilmSize = "11INX14IN";
                    break;
                case "10INX12IN":
                    if (p_strFilmOrientation == "PORTRAIT")
                    {
                        this.axVBoxPrint.Height = this.groupBox2.Height - 36;
                        this.axVBoxPrint.Width = this.axVBoxPrint.Height * 10 / 12;
                        this.axVBoxPrint.Left = (this.groupBox2.Width - this.axVBoxPrint.Width) / 2;
                        this.axVBoxPrint.Top = 36;
                    }
                    else if (p_strFilmOrientation == "LANDSCAPE")
                    {
                        this.axVBoxPrint.Width = this.groupBox2.Width;
                        this.axVBoxPrint.Height = this.axVBoxPrint.Width * 10 / 12;
                        this.axVBoxPrint.Left = 0;
                        this.axVBoxPrint.Top = (this.groupBox2.Height - this.axVBoxPrint.Height) / 2;
                    }
                    m_strFilmSize = "10INX12IN";
                    break;
                // Other sizes leave both the viewer and m_strFilmSize unchanged.
                default:
                    break;
            }
        }

        /// <summary>
        /// 胶片方向改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboFilmOrientation_SelectedValueChanged(object sender, EventArgs e)
        {
            // Takes the orientation from the combo; unlike button1_Click, it does not call
            // m_mthVBoxChangeSize, so the preview keeps its size.
            m_strFilmOrientation = cboFilmOrientation.Text;
            btnPrintPreview_Click(null, null);
        }
        #region
        /// <summary>
        /// 文件选择格式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFileFormatSetting_Click(object sender, EventArgs e)
        {
            // Applies the custom grid from nudCols and nudRows, each limited to 1 through 6, and
            // resets paging to page 1.
            this.btnPreviewForward.Enabled = true;
            currentPage = 1;
            string str_Cols = nudCols.Value.ToString();
            string str_Rows = nudRows.Value.ToString();
            // Columns come first: 3 columns and 2 rows give STANDARD\\3,2 and 6 images per page,
            // so 13 images make 3 pages.
            m_strFilmFormat = "STANDARD\\" + str_Cols + "," + str_Rows;
            cboFilmFormat.Text = m_strFilmFormat;
            axVBoxPrint.Arrange2(m_strFilmFormat);

            axVBoxPrint.CellsAutoFit();


            this.axVBoxPrint.Invalidate();
            if (axVBoxPrint.GetImageIndexOfCell(0) > 1)
                axVBoxPrint.Stack(-axVBoxPrint.GetImageIndexOfCell(0));
            imageCount = (int)axVBoxPrint.GetImageCount();
            pageImageCount = (int)(nudCols.Value * nudRows.Value);
            if (imageCount % pageImageCount == 0)
                pageCount = imageCount / pageImageCount;
            else
                pageCount = imageCount / pageImageCount + 1;//计算打印图像的总页数
            this.lblPageCount.Text = "第 " + currentPage.ToString() + " 页 共 " + pageCount.ToString() + " 页";

            // sender must be a Button. This button sits in groupBox5, not groupBox3, so every
            // preset layout button is reset to Standard.
            Button button1 = (Button)sender;
            foreach (Button item in groupBox3.Controls)
            {
                if (item.Name != button1.Name)
                    item.FlatStyle = FlatStyle.Standard;
            }
        }
        #endregion

        #region
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            // Clears the selection of the visible images; btnRotate_Click is what selects them.
            axVBoxPrint.DeselectVisualImageStreamInBox();

        }
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            // Clears the selection of all images, as tsbCancleSelect_Click also does before it
            // opens the puzzle dialog.
            axVBoxPrint.DeselectAllImages();
        }
        #endregion

        #region  AxVBox事件
        /// <summary>
        /// 鼠标设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axVBoxPrint_MouseDownEvent(object sender, AxVBoxLib._DVBoxEvents_MouseDownEvent e)
        {
            // _pre_x and _pre_y follow the mouse for per-move steps, while _down_x and _down_y
            // keep the press point for the whole-drag offset that the release records.
            _pre_x = e.x; _pre_y = e.y;
            _down_x = e.x; _down_y = e.y;
            //首先选中鼠标点击的CELL，这是为了把放大镜等功能赋值为刚点击的cell
            axVBoxPrint.SelectCell(e.x, e.y);
            _active_cell_index = (uint)axVBoxPrint.GetActiveCellIndex();
            //选中鼠标点击的视图
            _active_cell_index = (uint)axVBoxPrint.SelectVisualImageByPoint(e.x, e.y);
            // A hit shape index sends the following moves and the release to that shape; -1 means
            // the press landed on the image.
            _active_shape_index = axVBoxPrint.SelectShape(e.x, e.y);
            if (_active_shape_index != -1)
                _is_image = false;
            else
                _is_image = true;
            //左键放下了
            if (e.button == 0x01)
            {
                // In swap mode, a left press ends the viewer's current mouse action and starts a
                // drop, re-registering the drop target first.
                if (_operate_type == 6)
                {
                    axVBoxPrint.SendMouseUpMessage(0, 0);
                    if (!axVBoxPrint.RegisterDragDropEvent())
                        MessageBox.Show("failed to register drop target");
                    axVBoxPrint.FireDropEvent("");
                }

                m_lastPoint = new Point(e.x, e.y);
                // A left press cancels an armed text-mark action.
                _vb_operater = -1;
                // Lets the following mouse moves drag the shape that was hit.
                if (!_is_image)
                    axVBoxPrint.SetShapeMoving((int)_active_cell_index, _active_shape_index, 1);
            }
            //右键放下了
            else if (e.button == 0x02)
            {
                m_lastPoint = new Point(e.x, e.y);
                switch (_vb_operater)
                {
                    // With text marking armed, a right press adds a shape of kind 7 at the point
                    // and opens the edit box over it. axVBoxPrint and m_txtTextEdit share
                    // groupBox2, so adding the viewer's Location turns viewer coordinates into the
                    // box's position.
                    case VB_ADDMARKTEXT:
                        axVBoxPrint.AddShape(_active_cell_index, 7, e.x, e.y);
                        m_txtTextEdit.Location = new Point(axVBoxPrint.Location.X + e.x, axVBoxPrint.Location.Y + e.y);
                        m_txtTextEdit.Visible = true;
                        m_txtTextEdit.Focus();
                        break;
                }
            }
        }
        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axVBoxPrint_MouseMoveEvent(object sender, AxVBoxLib._DVBoxEvents_MouseMoveEvent e)
        {
            // A left drag moves the image, or operates on the hit shape, by the step since the
            // last event; a right drag changes window width and level unless m_exit holds the
            // active cell index. _pre_x and _pre_y are updated after every event, so moving from x
            // 100 to 104 passes a step of 4.
            switch (e.button)
            {
                case 1:
                    if (_is_image)
                        //移动图像
                        axVBoxPrint.MoveImage(_active_cell_index, e.x - _pre_x, e.y - _pre_y);
                    else
                        axVBoxPrint.OperateShape((int)_active_cell_index, _active_shape_index, e.x, e.y, e.x - _pre_x, e.y - _pre_y);
                    //最优化图像
                    axVBoxPrint.ApplyHqiService(0);
                    //刷新图像
                    axVBoxPrint.DRefresh();
                    break;
                case 2:
                    //调整窗宽窗位
                    if (!m_exit.ContainsKey(_active_cell_index))
                    {
                        axVBoxPrint.WindowEx(_active_cell_index, e.x - _pre_x, e.y - _pre_y);
                        //最优化图像
                        axVBoxPrint.ApplyHqiService(0);
                        //刷新图像
                        axVBoxPrint.DRefresh();
                    }
                    break;
            }
            _pre_x = e.x; _pre_y = e.y;
        }
        /// <summary>
        /// 缩放
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axVBoxPrint_MouseWheelEvent(object sender, AxVBoxLib._DVBoxEvents_MouseWheelEvent e)
        {
            //放大比例
            float y_Mannify = new float();
            // Wheel zoom changes the active cell's magnification as read by GetCellGt. The step is
            // 0.01, or 0.001 while m_blnCtrl is set; the 0.1 start value is always replaced.
            int z_ImageW = 0, z_ImageH = 0;
            axVBoxPrint.GetCellGt((int)_active_cell_index, ref y_Mannify, ref z_ImageW, ref z_ImageH);
            float z_mannify_step = 0.1f;
            //按住Ctrl键时细调步长
            if (m_blnCtrl)
            {
                z_mannify_step = 0.001f;
            }
            else
            {
                z_mannify_step = 0.01f;
            }
            // A forward turn lowers magnification only while it is above 0.015; every other case
            // raises it. From 1.0, a forward turn gives 0.99, or 0.999 with Ctrl; from 0.012, a
            // forward turn gives 0.022.
            if (e.zDelta > 0 && y_Mannify > 0.015)
            {
                y_Mannify = y_Mannify - z_mannify_step;
            }
            else
            {
                y_Mannify = y_Mannify + z_mannify_step;
            }
            axVBoxPrint.Manify(_active_cell_index, y_Mannify);
            //最优化图像
            axVBoxPrint.ApplyHqiService(0);
            //刷新图像
            axVBoxPrint.DRefresh();
        }
        private void axVBoxPrint_SizeChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 选中当页视图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRotate_Click(object sender, EventArgs e)
        {
            //选中视图流
            axVBoxPrint.SelectVisualImageStreamInBox();
        }

        #endregion AxVBox事件

        #region  快捷键处理
        /// <summary>
        /// 设置快捷键是否使用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axVBoxPrint_KeyDownEvent(object sender, AxVBoxLib._DVBoxEvents_KeyDownEvent e)
        {
            // Tracks modifiers from the viewer's key events: keyCode 17 sets m_blnCtrl, which
            // selects the fine zoom step, and 18 sets m_blnAlt. Only the matching key-up events
            // clear them.
            if (e.keyCode == 17)//如果使用了那么就赋值ctle
            {
                m_blnCtrl = true;
            }
            if (e.keyCode == 18)
            {
                m_blnAlt = true;
            }
        }
        /// <summary>
        /// 快捷操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axVBoxPrint_KeyUpEvent(object sender, AxVBoxLib._DVBoxEvents_KeyUpEvent e)
        {
            if (e.keyCode == 17)
            {
                m_blnCtrl = false;
            }
            if (e.keyCode == 18)
                m_blnAlt = false;
        }
        #endregion 快捷键处理

        #region 释放激活box，关闭打印窗口
        /// <summary>
        /// 关闭打印窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmPrint_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Empties the viewer before the form is disposed: deletes images at index 0, then
            // clears the exported page buffers and the viewer data.
            for (int j = 0; j < axVBoxPrint.GetImageCount(); j++)
                axVBoxPrint.DeleteImage(0); //要把所有删除后需要加这句，否则会丢image
            axVBoxPrint.ClearExportPreformattedImages();
            this.axVBoxPrint.ClearData();
            this.Dispose();
        }
        #endregion

        #region
        private void tsbCopy_Click(object sender, EventArgs e)
        {
            // Adds a new viewer image taken from the active cell.
            int index = this.axVBoxPrint.GetActiveCellIndex();
            this.axVBoxPrint.AddImageFromCell(index);
        }
        private void tsbRotate_Click(object sender, EventArgs e)
        {
            this.btnRotate_Click(null, null);
        }
        private void tsbSelectAll_Click(object sender, EventArgs e)
        {
            // Opens frmMegre in mode M for this viewer; on OK the viewer is re-rendered and
            // redrawn.
            frmMegre objFrmMegre = new frmMegre(this.axVBoxPrint, "M"); //图像融合
            if (objFrmMegre.ShowDialog() == DialogResult.OK)
            {
                this.axVBoxPrint.ApplyHqiService(0);
                this.axVBoxPrint.DRefresh();
            }
        }
        private void tsbCancleSelect_Click(object sender, EventArgs e)
        {
            // Clears every image selection before frmMegre opens in mode P.
            axVBoxPrint.DeselectAllImages();

            frmMegre objFrmMegre = new frmMegre(this.axVBoxPrint, "P"); //图像拼图
            if (objFrmMegre.ShowDialog() == DialogResult.OK)
            {
                this.axVBoxPrint.ApplyHqiService(0);
                this.axVBoxPrint.DRefresh();
            }
        }
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            btnPrint_Click(null, null);
        }
        private void tsbSetShape_Click(object sender, EventArgs e)
        {
            // Arms text marking, unless the active cell index is in m_exit while GetLoadstat
            // returns true.
            if (!m_exit.ContainsKey(_active_cell_index) || !axVBoxPrint.GetLoadstat())
                _vb_operater = VB_ADDMARKTEXT;
        }
        private void m_txtTextEdit_Leave(object sender, EventArgs e)
        {
            // Commits the edit box. Empty text only hides it; otherwise the active shape gets font
            // height 80 and the text, the cell is redrawn, and text marking is disarmed.
            string z_strValue = m_txtTextEdit.Text.Trim();
            if (z_strValue.Equals(""))
            {
                m_txtTextEdit.Visible = false;
                return;
            }
            int z_intShapeIdx = axVBoxPrint.GetActiveShapeIndex();
            if (z_intShapeIdx != -1)
            {
                axVBoxPrint.SetMarkTextFontHeight((int)_active_cell_index, z_intShapeIdx, 80);
                axVBoxPrint.SetMarkText((int)_active_cell_index, z_intShapeIdx, z_strValue);
            }
            axVBoxPrint.CellRefresh((int)_active_cell_index);
            m_txtTextEdit.Text = "";
            m_txtTextEdit.Visible = false;
            _vb_operater = -1;
        }
        private void m_txtTextEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits at once. When focus later leaves, the box is already empty, so that
            // second Leave only hides it.
            if (e.KeyCode == Keys.Enter)
            {
                m_txtTextEdit_Leave(null, null);
            }
        }
        private void tsbExit_Click(object sender, EventArgs e)
        {
            btnExit_Click(null, null);
        }
        #endregion
        private void axVBoxPrint_DblClick(object sender, EventArgs e)
        {
            // Reopens an existing mark for editing at the point of the last press, filled with its
            // current text; a shape with no text is not opened.
            _active_shape_index = axVBoxPrint.GetActiveShapeIndex();
            if (_active_shape_index != -1)
            {
                string z_strShapeValue = axVBoxPrint.GetShapeMarkText((int)_active_cell_index, _active_shape_index);
                if (!string.IsNullOrEmpty(z_strShapeValue))
                {
                    this.m_txtTextEdit.Text = z_strShapeValue;
                    m_txtTextEdit.Location = new Point(axVBoxPrint.Location.X + m_lastPoint.X, axVBoxPrint.Location.Y + m_lastPoint.Y);
                    m_txtTextEdit.Visible = true;
                    m_txtTextEdit.Focus();
                }
            }
        }
        /// <summary>
        /// 鼠标点击监测
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void axVBoxPrint_MouseUpEvent(object sender, AxVBoxLib._DVBoxEvents_MouseUpEvent e)
        {
            if (this._operate_type == 6) return; //交换图像时禁用此功能

            if (e.button.Equals(1))
            {
                // m_currentInfo carries the active cell index, used both for the final MoveImage
                // step and as the cellrect slot.
                m_currentInfo.m_activeCellIndex = axVBoxPrint.GetActiveCellIndex();
                // Applies the last step of the drag, then adds the image's movement to the
                // recorded offset that btnPrint_Click passes to SetCellRect.
                axVBoxPrint.MoveImage((uint)m_currentInfo.m_activeCellIndex, e.x - _pre_x, e.y - _pre_y);
                //最优化图像
                axVBoxPrint.ApplyHqiService(0);
                //刷新图像
                axVBoxPrint.DRefresh();
                _index4 = m_currentInfo.m_activeCellIndex;
                // cellrect holds one triple per cell. [3*i] is the cell index i, and [3*i+1] and
                // [3*i+2] are the summed x and y drag offsets. The 100-element array covers cells
                // 0 to 32; later cells are not recorded.
                if (2 + 3 * _index4 < cellrect.Length)
                {
                    // Image drags record the whole press-to-release distance: a press at 100,100
                    // released at 130,90 adds 30 and -10. Shape drags record only the last step.
                    int dx = _is_image ? e.x - _down_x : e.x - _pre_x;
                    int dy = _is_image ? e.y - _down_y : e.y - _pre_y;
                    // The first record for a cell replaces its -1 markers with zero before adding.
                    if (cellrect[3 * _index4] == -1)
                    {
                        cellrect[1 + 3 * _index4] = 0;
                        cellrect[2 + 3 * _index4] = 0;
                    }
                    cellrect[3 * _index4] = m_currentInfo.m_activeCellIndex;
                    cellrect[1 + 3 * _index4] += dx;
                    cellrect[2 + 3 * _index4] += dy;
                }
            }
            else if (e.button.Equals(2))
            {
                // On a right release, the menu opens only when a shape is active and its text is
                // non-empty and not abc. The text is read with the indexes stored at the press,
                // and j is then kept as the shape that the menu actions use.
                axVBoxPrint.SelectShape(e.x, e.y);
                int j = axVBoxPrint.GetActiveShapeIndex();
                if (j != -1)
                {

                    string z_strShapeValue = axVBoxPrint.GetShapeMarkText((int)_active_cell_index, _active_shape_index);
                    if (!string.IsNullOrEmpty(z_strShapeValue) && z_strShapeValue != "abc")
                    {
                        this._active_shape_index = j;
                        // The menu position adds the form, groupBox2 and viewer offsets to the
                        // click point.
                        this.m_TextMenu.Show(this.Location.X + this.groupBox2.Location.X + axVBoxPrint.Location.X + e.x, this.Location.Y + this.groupBox2.Location.Y + axVBoxPrint.Location.Y + e.y);
                    }
                }
            }
        }
        #region
        /// <summary>
        /// 标记－刻字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbBurnShape_Click(object sender, EventArgs e)
        {
            // When a shape is active, burns the cell's marks into its image, re-applies the cell's
            // current magnification and redraws. The active cell's image index goes into m_exit
            // with the same number as key and value, and tsbRotute_Click then refuses to rotate
            // it. The ContainsKey check is needed because Dictionary.Add throws on a duplicate
            // key, which a second burn on the same image would cause.
            int z_intShapeIdx = axVBoxPrint.GetActiveShapeIndex();
            if (z_intShapeIdx != -1)
            {
                axVBoxPrint.BurnMarkText((int)_active_cell_index);
                float magnify = 0.0f;
                int width = 0, height = 0;
                axVBoxPrint.GetCellGt((int)_active_cell_index, ref magnify, ref width, ref height);
                axVBoxPrint.Manify(_active_cell_index, magnify);
                if (!m_exit.ContainsKey((uint)axVBoxPrint.GetImageIndexOfCell(axVBoxPrint.GetActiveCellIndex())))
                    m_exit.Add((uint)axVBoxPrint.GetImageIndexOfCell(axVBoxPrint.GetActiveCellIndex()), axVBoxPrint.GetImageIndexOfCell(axVBoxPrint.GetActiveCellIndex()));
                axVBoxPrint.CellRefresh((int)_active_cell_index);
                axVBoxPrint.ApplyHqiService(0);
            }
        }//标记－刻字
        private void tsbDeleteShape_Click(object sender, EventArgs e)
        {
            // Removes the active shape from the active cell and redraws the cell; without an
            // active shape nothing happens.
            int z_intShapeIdx = axVBoxPrint.GetActiveShapeIndex();
            if (z_intShapeIdx != -1)
            {
                axVBoxPrint.DeleteShape(_active_cell_index, (uint)z_intShapeIdx);
                axVBoxPrint.CellRefresh((int)_active_cell_index);
            }
        }
        private void mnu_FontSize_Click(object sender, EventArgs e)
        {
            // Uses the chosen font's Height, its line spacing in pixels, as the font height of the
            // shape picked by the right click; cancelling changes nothing.
            FontDialog fnd = new FontDialog();
            if (fnd.ShowDialog() == DialogResult.OK)
            {
                axVBoxPrint.SetMarkTextFontHeight((int)_active_cell_index, _active_shape_index, fnd.Font.Height);
                axVBoxPrint.CellRefresh((int)_active_cell_index);
            }
        }
        private void mnu_Sign_Click(object sender, EventArgs e)
        {
            // Same action as the burn toolbar button.
            tsbBurnShape_Click(null, null);
        }
        #endregion
        #region
        private void tsbRotute_Click(object sender, EventArgs e)
        {
            // Turns the active cell's image by -90 per click, so four clicks bring it back, unless
            // a burn has put its image index in m_exit.
            System.Threading.Thread.Sleep(100);
            if (!m_exit.ContainsKey((uint)axVBoxPrint.GetImageIndexOfCell(axVBoxPrint.GetActiveCellIndex())))
            {
                axVBoxPrint.Rotate((int)_active_cell_index, -90);  //旋转
                //最优化图像
                axVBoxPrint.ApplyHqiService(0);
                //刷新图像
                axVBoxPrint.DRefresh();
            }
            else
                MessageBox.Show("温馨提示：为保证您的修改不被洗掉，刻字后请不要做旋转操作.");
        }
        #endregion
        private void btnPreviewForward_Click(object sender, EventArgs e)	//下一页
        {
            // Steps the viewer forward one page of images while pages remain, and disables the
            // button on the last page. With 17 images at 8 per page, pages run 1, 2, 3, and the
            // button is disabled on reaching 3.
            if (currentPage < pageCount)
            {
                axVBoxPrint.Stack(pageImageCount);

                axVBoxPrint.ApplyHqiService(0);
                this.btnPreviewBackward.Enabled = true;
                currentPage++;
                this.lblPageCount.Text = "第 " + currentPage.ToString() + " 页 共 " + pageCount.ToString() + " 页";
                if (currentPage == pageCount)
                {
                    this.btnPreviewForward.Enabled = false;
                }
            }
        }
        private void btnPreviewBackward_Click(object sender, EventArgs e)//返回上一页
        {
            // Steps back one page while cell 0 shows an image index of 1 or more; currentPage is
            // clamped at 1, and the button is disabled there.
            if (axVBoxPrint.GetImageIndexOfCell(0) >= 1 && currentPage <= pageCount)
            {
                axVBoxPrint.Stack(-pageImageCount);
                axVBoxPrint.ApplyHqiService(0);
                this.btnPreviewForward.Enabled = true;
                currentPage--;
                if (currentPage <= 1)
                {
                    this.btnPreviewBackward.Enabled = false;
                    currentPage = 1;
                }
                this.lblPageCount.Text = "第 " + currentPage.ToString() + " 页 共 " + pageCount.ToString() + " 页";

            }
        }
        private void btnPrintAll_Click(object sender, EventArgs e)
        {
            // Picks the DICOM info font. m_intGetHeight turns the dialog's point size into pixels
            // at 96 per inch, so 9 points give 9 / 72 * 96 = 12 and 12 points give 16.
            FontDialog fnd = new FontDialog();
            if (fnd.ShowDialog() == DialogResult.OK)
            {
                axVBoxPrint.SetDcmInfoDisplayFont(m_intGetHeight(fnd.Font), fnd.Font.Name);//dicom信息字体
                axVBoxPrint.ApplyHqiService(0);
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Deletes the viewer image at the position given by the active cell index.
            int index = this.axVBoxPrint.GetActiveCellIndex();
            this.axVBoxPrint.DeleteImage(index);
        }

        private void chbAutoFit_CheckedChanged(object sender, EventArgs e)
        {

            // CheckedChanged and CheckStateChanged both fire on one click. This handler only fits
            // the cells; chbAutoFit_CheckStateChanged also redraws.
            if (chbAutoFit.Checked) axVBoxPrint.CellsAutoFit();

        }


        private void btnRow1x2_Click(object sender, EventArgs e)
        {
            // Row layouts set print_type 1, so btnPrint_Click exports a film-sized template
            // instead of the grid page.
            print_type = 1;
            // Setting the combo first matters: btnPrint_Click copies cboFilmFormat.Text into
            // m_strFilmFormat, so a row page is sent as STANDARD\\1,1. Meanwhile m_strFilmFormat
            // takes the ROW tag below for Arrange2.
            cboFilmFormat.Text = "STANDARD\\1,1";
            for (int i = 0; i < 100; i++)
                cellrect[i] = -1;
            Button b = (Button)sender;
            m_strFilmFormat = b.Tag.ToString().Trim();
            int xuan = m_strFilmFormat.IndexOf(",");
            int click1 = int.Parse(m_strFilmFormat.Substring(xuan - 1, 1));
            int click2 = int.Parse(m_strFilmFormat.Substring(xuan + 1, 1));
            axVBoxPrint.Arrange2(m_strFilmFormat);
            if (chbAutoFit.Checked) axVBoxPrint.CellsAutoFit();
            // Images per page are the sum of the row counts in the tag: ROW\\1,2 holds 3, ROW\\2,3
            // and ROW\\1,2,2 hold 5, and ROW\\1,2,3 holds 6.
            switch (m_strFilmFormat)
            {
                case "ROW\\1,2":
                    axVBoxPrint.SetDcmInfoDisplayFont(9, "宋体");//dicom信息字体
                    axVBoxPrint.ApplyHqiService(0);
                    pageImageCount = 3;
                    break;
                case "ROW\\2,3":
                    axVBoxPrint.SetDcmInfoDisplayFont(7, "宋体");//dicom信息字体
                    axVBoxPrint.ApplyHqiService(0);
                    pageImageCount = 5;
                    break;
                case "ROW\\1,2,3":
                    axVBoxPrint.SetDcmInfoDisplayFont(5, "宋体");//dicom信息字体
                    axVBoxPrint.ApplyHqiService(0);
                    pageImageCount = 6;
                    break;
                case "ROW\\1,2,2":
                    axVBoxPrint.SetDcmInfoDisplayFont(5, "宋体");//dicom信息字体
                    axVBoxPrint.ApplyHqiService(0);
                    pageImageCount = 5;
                    break;

            }
            // 10 images with ROW\\1,2,2 give 10 / 5 = 2 pages exactly; 11 images would give 3.
            imageCount = (int)axVBoxPrint.GetImageCount();
            if (imageCount % pageImageCount == 0)
                pageCount = imageCount / pageImageCount;
            else
                pageCount = imageCount / pageImageCount + 1;//计算打印图像的总页数
            this.lblPageCount.Text = "第 " + currentPage.ToString() + " 页 共 " + pageCount.ToString() + " 页";
            // Marks the clicked row button as the chosen layout, as btn1x1_Click does for the grid
            // buttons.
            if (b.FlatStyle == FlatStyle.Standard)
            {
                b.FlatStyle = FlatStyle.Flat;
            }
            foreach (Button item in groupBox3.Controls)
            {
                if (item.Name != b.Name)
                    item.FlatStyle = FlatStyle.Standard;
            }
        }

        private void chbSwitchImage_CheckedChanged(object sender, EventArgs e)
        {
            // Flips between mode 1 and swap mode 6 on every change, whatever Checked says.
            // Entering swap mode calls SetLoadstat(false), and leaving it calls SetLoadstat(true).
            _operate_type = _operate_type == 6 ? 1 : 6;
            if (_operate_type == 6) axVBoxPrint.SetLoadstat(false);
            else axVBoxPrint.SetLoadstat(true);
        }

        private void chbAutoFit_CheckStateChanged(object sender, EventArgs e)
        {
            // Refits the cells and redraws when the box becomes checked; unchecking keeps the
            // current fit.
            if (chbAutoFit.Checked)
            {
                axVBoxPrint.CellsAutoFit();
                axVBoxPrint.DRefresh();
            }
        }
        /// <summary>
        /// 图像融合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMegre_Click(object sender, EventArgs e)
        {
            // Opens the same merge dialog, in mode M, as tsbSelectAll_Click.
            frmMegre objFrmMegre = new frmMegre(this.axVBoxPrint, "M");
            if (objFrmMegre.ShowDialog() == DialogResult.OK)
            {
                axVBoxPrint.ApplyHqiService(0);
                axVBoxPrint.DRefresh();
            }
        }
        /// <summary>
        /// 图像拼图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPuzzle_Click(object sender, EventArgs e)
        {
            // Opens the same puzzle dialog, in mode P, as tsbCancleSelect_Click, but without
            // clearing the selection first.
            frmMegre objFrmMegre = new frmMegre(this.axVBoxPrint, "P");
            if (objFrmMegre.ShowDialog() == DialogResult.OK)
            {
                axVBoxPrint.ApplyHqiService(0);
                axVBoxPrint.DRefresh();
            }
        }

    }
}
