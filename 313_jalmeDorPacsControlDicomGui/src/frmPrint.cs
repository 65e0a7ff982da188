/*
 * Arranges DICOM images in the axVBoxPrint viewer as film pages, lets the user pan, zoom, window,
 * rotate and annotate them, and sends the current page to a DICOM print service through
 * axDcmPrintScu1. frmPrint_Load reads the printer entries and the last used print settings from
 * loginfile.xml, then forces a landscape orientation and a two-image layout. Layout buttons set
 * m_strFilmFormat and pageImageCount, and m_mthSetPageCount turns those into pageCount, the
 * current page and the paging buttons, which step the viewer by pageImageCount images.
 * btnPrint_Click merges the chosen printer entry with the form's fields and combos, writes them
 * back as LastPrintConfig, prints the page, marks its images as printed and moves to the next
 * page. Mouse, key and toolbar handlers share the active cell and shape indexes recorded on mouse
 * down, and m_exit lists cells whose marks were burned in, so windowing, rotation and new marks
 * skip those cells.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using Microsoft;
using com.obsania.Utility;
using AxVBoxLib;
using jalmeDor.Pacs.Control.Dicom.Gui.DicomPrint;

namespace jalmeDor.Pacs.Control.Dicom.Gui
{
    public partial class frmPrint : Form
    {
        /// <summary>
        /// Switches between 1 and 6 through chbSwitchImage_CheckedChanged; with 6, a left mouse
        /// down in the viewer also runs the drag-and-drop sequence.
        /// </summary>
        public int _operate_type = 1;

        /// <summary>
        /// 配置系统参数的文件
        /// </summary>
        string strXMLFilePath = string.Empty;
        /// <summary>
        /// Value put in _vb_operater by tsbSetShape_Click; while it is set, a right mouse down in
        /// the viewer adds a text shape and opens m_txtTextEdit at that point.
        /// </summary>
        private const int VB_ADDMARKTEXT = 1;

        /// <summary>
        /// Layout string such as STANDARD\\2,1 or ROW\\1,2,3, set by the layout buttons, the custom
        /// layout button and cboFilmFormat. btnVerify_Click sends it to the SCU and btnPrint_Click
        /// stores it in LastPrintConfig, while the print call itself sends a fixed STANDARD\\1,1.
        /// </summary>
        string m_strFilmFormat = "STANDARD\\1,1";
        /// <summary>
        /// PORTRAIT or LANDSCAPE from the orientation buttons' Tag or cboFilmOrientation; it picks
        /// how m_mthVBoxChangeSize shapes the preview and which film side btnPrint_Click takes as
        /// the width.
        /// </summary>
        string m_strFilmOrientation = "PORTRAIT";
        /// <summary>
        /// Film size from the checked size radio's Tag, matching rdbSize1, which the designer
        /// checks. btnPrint_Click parses its two inch figures, and m_mthVBoxChangeSize uses them as
        /// the preview's aspect ratio.
        /// </summary>
        string m_strFilmSize = "10INX12IN";
        /// <summary>
        /// Filled at the end of InitViewBox from the DicomFont entries of LoginFile.xml, with 宋体 at
        /// 10 points as the fallback.
        /// </summary>
        internal Font DefaultFont;
        /// <summary>
        /// Keys are cell indexes whose mark text tsbBurnShape_Click burned into the image; values
        /// are the shape index active at that time. A key here makes right-drag windowing, rotation
        /// and arming a new mark skip that cell. The ContainsKey check before Add keeps a second
        /// burn from throwing on a duplicate key.
        /// </summary>
        Dictionary<uint, int> m_exit = new Dictionary<uint, int>();


        //按行布局时，每页上胶片的张数
        int pageImageCount = 1;
        /// <summary>
        /// One-based and bounded by pageCount. A layout change keeps it unless it then exceeds pageCount.
        /// </summary>
        int currentPage = 1;

        public frmPrint(AxVBoxLib.AxVBox paxViewBox)
        {
            InitializeComponent();

            // InitViewBox must come after InitializeComponent, because axVBoxPrint is created
            // there.
            InitViewBox();


        }
        public frmPrint()
        {
            InitializeComponent();
            InitViewBox();
        }

        /// <summary>
        /// Prepares the viewer by loading the DICOM dictionary from the 3rd folder beside this
        /// assembly; if that load returns 0, it asks the user for another file. A second failure
        /// shows a message and returns before the 1,1 layout and DefaultFont are set. A cancelled
        /// dialog or a caught exception carries on to those steps.
        /// </summary>
        private void InitViewBox()
        {
            axVBoxPrint.InitControl("");
            string m_strLocationFilename = System.Reflection.Assembly.GetExecutingAssembly().Location;
            string m_strLocation = System.IO.Path.GetDirectoryName(m_strLocationFilename);
            // For an assembly in <dir>, this is <dir>\3rd\dicom.dic. frmPrint_Load passes the same
            // path to axDcmPrintScu1.
            string m_strDLL = m_strLocation + "\\3rd\\dicom.dic";
            try
            {
                if (axVBoxPrint.LoadDcmDict(m_strDLL) == 0)
                {
                    OpenFileDialog fileDialog = new OpenFileDialog();
                    // Only the text before the bar names .dic. The pattern after it is *.*, so the
                    // dialog lists every file.
                    fileDialog.Filter = "dic files (*.dic)|*.*";
                    fileDialog.DefaultExt = ".dic";
                    fileDialog.Title = "请选择有效的数据字典文件...";
                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        m_strDLL = fileDialog.FileName;
                        if (axVBoxPrint.LoadDcmDict(m_strDLL) == 0)
                        {
                            MessageBox.Show("数据字典加载失败!");
                            return;
                        }
                    }
                }
            }
            catch (Exception Exp)
            {
                MessageBox.Show("初始化图像处理控件时出错，加载Dicom字典失败。请关闭系统重新进入之后再次尝试或者联系技术人员协助解决。");
            }
            // Start-up layout of one cell; frmPrint_Load replaces it with the Tag of btn1x2.
            axVBoxPrint.Arrange2("STANDARD\\1,1");
            axVBoxPrint.CellsAutoFit();
            DefaultFont = m_GetDefaultFont();
        }

        public Font m_GetDefaultFont()
        {
            // This path uses the startup folder and LoginFile.xml, while frmPrint_Load builds
            // strXMLFilePath from the assembly folder and loginfile.xml. Both name the same file
            // only when those folders agree.
            string m_EXEFile = System.Windows.Forms.Application.StartupPath + "\\LoginFile.xml";
            string m_FontName = "宋体", m_FontSize = "10";
            try
            {
                m_FontName = m_strReadXML("PACS", "DicomFont", "Font", m_EXEFile);
                m_FontSize = m_strReadXML("PACS", "DicomFont", "Size", m_EXEFile);
                return new Font(m_FontName, (float)System.Convert.ToDouble(m_FontSize));
            }
            catch
            {
                return new Font("宋体", 10.0f);
            }

        }

        /// <summary>
        /// Returns the trimmed value attribute of the first childnode element whose key attribute
        /// equals key. It returns an empty string when the file is missing or any step fails. For
        /// &lt;DicomFont key="Size" value=" 12 "/&gt;, with childnode DicomFont and key Size, the
        /// result is 12.
        /// </summary>
        public string m_strReadXML(string parentnode, string childnode, string key, string XMLFile)
        {
            string m_LocalRes = "";
            try
            {
                if (System.IO.File.Exists(XMLFile))
                {
                    System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                    // A null resolver keeps Load from fetching external DTDs or entities named in
                    // the file.
                    dom.XmlResolver = null;
                    dom.Load(XMLFile);

                    // Takes the first element named parentnode anywhere in the document. With
                    // none, rootNode is null, the next call throws, and the catch returns an empty
                    // string.
                    System.Xml.XmlNode rootNode = dom.DocumentElement.SelectNodes("//" + parentnode)[0];
                    // Because the XPath starts with //, the search covers the whole document
                    // rather than only the subtree under rootNode.
                    System.Xml.XmlNode node = rootNode.SelectSingleNode("//" + childnode + "[@key='" + key + "']");

                    // A missing child leaves node null, so the next line throws and the catch
                    // yields an empty string.
                    if (rootNode != null)
                    {
                        m_LocalRes = node.Attributes["value"].Value.ToString().Trim();
                    }
                }
            }
            catch
            {
                m_LocalRes = "";
            }
            return m_LocalRes;
        }

        public clsPatientInfo PatientInfo { get; set; }
        /// <summary>
        /// Printer entries read by frmPrint_Load from the DicomPrinter node; handlers find one by
        /// comparing strPrintName with comboBox1.Text.
        /// </summary>
        private List<clsDicomPrintSetting> lstPrinter;
        /// <summary>
        /// Prints the page shown in the viewer. It takes the last printer entry whose name equals
        /// comboBox1.Text, or a new default entry when none matches. It overlays the film fields
        /// and the job and film combos, writes the result to LastPrintConfig, then connects
        /// axDcmPrintScu1 and sends the exported page. lstPrinter and strXMLFilePath are set in
        /// frmPrint_Load, so this handler needs Load to have read the file.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            clsDicomPrintSetting prinSettting = new clsDicomPrintSetting();
            for (int i = 0; i < lstPrinter.Count; i++)
            {
                if (comboBox1.Text == lstPrinter[i].strPrintName)
                {
                    prinSettting = lstPrinter[i];
                }
            }
            // Format, orientation and size come from the fields that the buttons and radios set,
            // not from cboFilmFormat, cboFilmOrientation or cboFilmSize.
            prinSettting.strFilmFormat = m_strFilmFormat;
            prinSettting.strFilmOrientation = m_strFilmOrientation;
            prinSettting.strFilmSize = m_strFilmSize;

            prinSettting.strJobPrior = cboJobPrior.Text;
            prinSettting.strJobMedium = cboJobMedium.Text;
            prinSettting.strJobCopies = nudJobCopies.Value.ToString();
            prinSettting.strFilmResolution = cboFilmResolution.Text;
            prinSettting.strFilmDestination = cboFilmDestination.Text;
            prinSettting.strFilmMagnification = cboFilmMagnification.Text;
            prinSettting.strFilmSmoothing = cboFilmSmoothing.Text;
            prinSettting.strFilmTrim = cboFilmTrim.Text;
            prinSettting.strFilmBorder = cboFilmBorder.Text;

            // Ensures root/DicomPrinter exists. It then either updates each LastPrintConfig child
            // in place or, the first time, creates LastPrintConfig and adds the same seventeen
            // children. The next frmPrint_Load restores the combos from these values.
            clsControlXmlTooler xmlTool = new clsControlXmlTooler(strXMLFilePath);
            bool hasdicomprinter = xmlTool.m_boolHasNode("DicomPrinter");
            if (!hasdicomprinter)
            {
                xmlTool.m_mthAddChildNode(xmlTool.m_nodeGetXmlRootNode().Name.ToString(), "DicomPrinter");
            }
            string path = xmlTool.m_nodeGetXmlRootNode().Name.ToString() + "/DicomPrinter/LastPrintConfig";
            bool hasconfig = xmlTool.m_boolHasNode(path);
            if (hasconfig)
            {
                path = path + "/";
                xmlTool.m_mthUpdataXmlNode(path + "Empty", prinSettting.intEmpty.ToString());
                xmlTool.m_mthUpdataXmlNode(path + "FilmBorder", prinSettting.strFilmBorder);
                xmlTool.m_mthUpdataXmlNode(path + "FilmDestination", prinSettting.strFilmDestination);
                xmlTool.m_mthUpdataXmlNode(path + "FilmFormat", prinSettting.strFilmFormat);
                xmlTool.m_mthUpdataXmlNode(path + "FilmLabel", prinSettting.strFilmLabel);
                xmlTool.m_mthUpdataXmlNode(path + "FilmMagnification", prinSettting.strFilmMagnification);
                xmlTool.m_mthUpdataXmlNode(path + "FilmOrientation", prinSettting.strFilmOrientation);
                xmlTool.m_mthUpdataXmlNode(path + "FilmResolution", prinSettting.strFilmResolution);
                xmlTool.m_mthUpdataXmlNode(path + "FilmSize", prinSettting.strFilmSize);
                xmlTool.m_mthUpdataXmlNode(path + "FilmSmoothing", prinSettting.strFilmSmoothing);
                xmlTool.m_mthUpdataXmlNode(path + "FilmTrim", prinSettting.strFilmTrim);
                xmlTool.m_mthUpdataXmlNode(path + "JobCopies", prinSettting.strJobCopies);
                xmlTool.m_mthUpdataXmlNode(path + "JobMedium", prinSettting.strJobMedium);
                xmlTool.m_mthUpdataXmlNode(path + "JobPrior", prinSettting.strJobPrior);
                xmlTool.m_mthUpdataXmlNode(path + "MaxDensity", prinSettting.intMaxDensity.ToString());
                xmlTool.m_mthUpdataXmlNode(path + "MinDensity", prinSettting.intMinDensity.ToString());
                xmlTool.m_mthUpdataXmlNode(path + "SCUAE_Title", prinSettting.strSCUAE_Title);
            }
            else
            {
                // The parent here is given by the bare name DicomPrinter, while the children below
                // are added under the full path built from the root name.
                xmlTool.m_mthAddChildNode("DicomPrinter", "LastPrintConfig");
                xmlTool.m_mthAddChildNode(path, "Empty", prinSettting.intEmpty.ToString());
                xmlTool.m_mthAddChildNode(path, "FilmBorder", prinSettting.strFilmBorder);
                xmlTool.m_mthAddChildNode(path, "FilmDestination", prinSettting.strFilmDestination);
                xmlTool.m_mthAddChildNode(path, "FilmFormat", prinSettting.strFilmFormat);
                xmlTool.m_mthAddChildNode(path, "FilmLabel", prinSettting.strFilmLabel);
                xmlTool.m_mthAddChildNode(path, "FilmMagnification", prinSettting.strFilmMagnification);
                xmlTool.m_mthAddChildNode(path, "FilmOrientation", prinSettting.strFilmOrientation);
                xmlTool.m_mthAddChildNode(path, "FilmResolution", prinSettting.strFilmResolution);
                xmlTool.m_mthAddChildNode(path, "FilmSize", prinSettting.strFilmSize);
                xmlTool.m_mthAddChildNode(path, "FilmSmoothing", prinSettting.strFilmSmoothing);
                xmlTool.m_mthAddChildNode(path, "FilmTrim", prinSettting.strFilmTrim);
                xmlTool.m_mthAddChildNode(path, "JobCopies", prinSettting.strJobCopies);
                xmlTool.m_mthAddChildNode(path, "JobMedium", prinSettting.strJobMedium);
                xmlTool.m_mthAddChildNode(path, "JobPrior", prinSettting.strJobPrior);
                xmlTool.m_mthAddChildNode(path, "MaxDensity", prinSettting.intMaxDensity.ToString());
                xmlTool.m_mthAddChildNode(path, "MinDensity", prinSettting.intMinDensity.ToString());
                xmlTool.m_mthAddChildNode(path, "SCUAE_Title", prinSettting.strSCUAE_Title);
            }
            // Connection data comes from the printer entry. Convert.ToUInt16 throws
            // OverflowException for a port outside 0 to 65535, and nothing in this handler catches
            // it.
            axDcmPrintScu1.SetSCPIP(prinSettting.strHostName);
            axDcmPrintScu1.SetSCPPort(System.Convert.ToUInt16(prinSettting.intPort));
            axDcmPrintScu1.SetAscAETitle("caller", prinSettting.strAE_Title);

            axDcmPrintScu1.SetFilmSessionLabel(prinSettting.strFilmLabel);
            axDcmPrintScu1.SetFilmSessionNumberOfCopies(nudJobCopies.Value.ToString());
            // The display format sent here is fixed at STANDARD\\1,1 rather than m_strFilmFormat.
            // The images come from the single template exported below.
            axDcmPrintScu1.SetFilmImageDisplayFormat("STANDARD\\1,1");
            axDcmPrintScu1.SetFilmOrientation(prinSettting.strFilmOrientation);
            axDcmPrintScu1.SetFilmSizeID(prinSettting.strFilmSize);
            axDcmPrintScu1.SetFilmMagnification(prinSettting.strFilmMagnification);
            // Drops images left from an earlier print before this page is added.
            axDcmPrintScu1.ClearPrintImages();

            //取得打印矩阵的行数和列数，确定生成图像的大小
            char[] chars = prinSettting.strFilmSize.ToCharArray();
            string cols = "";
            string rows = "";
            int j = 0;

            for (j = 0; j < chars.Length; j++)
            {
                if (chars[j] == 'I')
                {
                    break;
                }
                cols += chars[j];
            }
            // Skips the three characters INX between the two figures.
            j += 3;
            for (; j < chars.Length; j++)
            {
                if (chars[j] == 'I')
                {
                    break;
                }
                rows += chars[j];
            }
            // PORTRAIT takes the second figure as the height, and any other orientation swaps
            // them. 14INX17IN gives 14 wide by 17 high in portrait, and 17 wide by 14 high in
            // landscape.
            int pageheight = 0;
            int pagewidth = 0;

            //取得打印区域的宽和高
            if (prinSettting.strFilmOrientation == "PORTRAIT")
            {
                pageheight = System.Convert.ToInt32(rows);
                pagewidth = System.Convert.ToInt32(cols);
            }
            else
            {
                pagewidth = System.Convert.ToInt32(rows);
                pageheight = System.Convert.ToInt32(cols);
            }

                // The export is sized by these width and height figures. The UIDs are fetched
                // before Print, so they name the images on the page that is sent.
                ulong tempAddress = axVBoxPrint.ExportPrintTemplateAddress2(pagewidth, pageheight);
                string strUids = axVBoxPrint.FetchPrintedImgUids();
                axDcmPrintScu1.AddImagesFromPointer(tempAddress);
                axDcmPrintScu1.Print();
                // Records the UIDs as printed through the doctor GUI assembly, when that assembly
                // sits beside the entry assembly.
                m_mthUpdateInagePrintStatus(strUids);
                // Moves the preview to the next page after printing, so repeated prints walk
                // through the pages. On the last page the forward button is disabled and the view
                // stays where it is.
                if (btnPreviewForward.Enabled)
                {
                    btnPreviewForward_Click(null, null);
                }
        }

        /// <summary>
        /// Loads Pacs.Opr.Doctor.Gui.dll from the entry assembly's folder by reflection. It calls
        /// m_lngUpdateImagePrintStatus on a new clsCtl_DicomImageManager with the UIDs and 1. A
        /// missing file returns quietly. If the type is not found, CreateInstance returns null and
        /// the dynamic call throws a RuntimeBinderException up to btnPrint_Click.
        /// </summary>
        private void m_mthUpdateInagePrintStatus(string strUids)
        {
            string m_LocationFilename = System.Reflection.Assembly.GetEntryAssembly().Location;
            string m_Location = System.IO.Path.GetDirectoryName(m_LocationFilename) + "\\Pacs.Opr.Doctor.Gui.dll";
            if (!System.IO.File.Exists(m_Location)) { return; }

            System.Reflection.Assembly m_Assembly = null;
            m_Assembly = System.Reflection.Assembly.LoadFile(m_Location);

            dynamic m_Control = m_Assembly.CreateInstance("jalmeDor.Pacs.Opr.Doctor.Gui.clsCtl_DicomImageManager");
            m_Control.m_lngUpdateImagePrintStatus(strUids, 1);
        }

        /// <summary>
        /// Also reached from the toolbar through tsbExit_Click.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Dispose();
            this.Close();
        }

        /// <summary>
        /// Sets up what the handlers rely on: drag and drop, the image count, strXMLFilePath, the
        /// SCU dictionary, lstPrinter, comboBox1 and the saved job and film combos. It then forces
        /// landscape and the btn1x2 layout. Any exception shows its message and skips the remaining
        /// steps, so a bad entry in the file can leave the layout at InitViewBox's 1,1.
        /// </summary>
        private void frmPrint_Load(object sender, EventArgs e)
        {
            try
            {
                if (axVBoxPrint.RegisterDragDropEvent() == false)
                {
                    MessageBox.Show("failed to register drop target");
                }

                // imageCount is counted again by m_mthSetPageCount on each layout change.
                imageCount = (int)axVBoxPrint.GetImageCount();
                // Height by which pictureBox1_Click shrinks the preview and the form when it hides
                // the detail area.
                lngHeight = panel1.Height;
                btnPreviewBackward.Enabled = false;

                string m_LocationFilename = System.Reflection.Assembly.GetExecutingAssembly().Location;
                string m_Location = System.IO.Path.GetDirectoryName(m_LocationFilename);
                // strXMLFilePath is set only here; btnPrint_Click writes LastPrintConfig to this
                // file.
                strXMLFilePath = m_Location + "\\loginfile.xml";

                string m_strDLL = m_Location + "\\3rd\\dicom.dic";

                axDcmPrintScu1.LoadDcmDataDict(m_strDLL);

                lstPrinter = new List<clsDicomPrintSetting>();

                clsControlXmlTooler xmlTool = new clsControlXmlTooler(strXMLFilePath);
                // Looks for DicomPrinter under the root first, then by the bare name. With
                // neither, a message is shown and Load returns before any printer or layout setup,
                // leaving comboBox1 and lstPrinter empty.
                string path = xmlTool.m_nodeGetXmlRootNode().Name.ToString() + "/DicomPrinter";
                System.Xml.XmlNode config = xmlTool.m_nodeGetXmlNode(path);
                if (config == null)
                {
                    path = "DicomPrinter";
                    config = xmlTool.m_nodeGetXmlNode(path);
                    if (config == null)
                    {
                        MessageBox.Show("在配置文件中查找不到" + path + "节点！", "配置文件", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                // Each child of DicomPrinter becomes one printer entry, except LastPrintConfig,
                // which is stepped over by moving i to the next sibling. Children P1,
                // LastPrintConfig, P2 give entries P1 and P2. When LastPrintConfig is the last
                // child, the loop ends there.
                for (int i = 0; i < config.ChildNodes.Count; i++)
                {
                    clsDicomPrintSetting printerinfo = new clsDicomPrintSetting();
                    System.Xml.XmlNode node = config.ChildNodes[i];
                    if (node.Name == "LastPrintConfig")
                    {
                        i++;
                        if (i >= config.ChildNodes.Count)
                        {
                            break;
                        }
                        else
                        {
                            node = config.ChildNodes[i];
                        }
                    }
                    System.Xml.XmlNodeList nodelist = node.ChildNodes;

                    // Unknown element names are ignored. int.Parse throws FormatException on a
                    // non-numeric Empty, MaxDensity, MinDensity or Port, and the outer catch then
                    // ends Load.
                    foreach (System.Xml.XmlNode printernode in nodelist)
                    {
                        switch (printernode.Name)
                        {
                            case "AE_Title": printerinfo.strAE_Title = printernode.InnerText; break;
                            // Only the text 1 marks a default printer; any other text clears the
                            // flag.
                            case "DefaultPrinter":
                                if (printernode.InnerText == "1")
                                {
                                    printerinfo.blnDefaultPrinter = true;
                                    break;
                                }
                                else
                                {
                                    printerinfo.blnDefaultPrinter = false;
                                    break;
                                }
                            case "Empty": printerinfo.intEmpty = int.Parse(printernode.InnerText); break;
                            case "FilmBorder": printerinfo.strFilmBorder = printernode.InnerText; break;
                            case "FilmDestination": printerinfo.strFilmDestination = printernode.InnerText; break;
                            case "FilmFormat": printerinfo.strFilmFormat = printernode.InnerText; break;
                            case "FilmLabel": printerinfo.strFilmLabel = printernode.InnerText; break;
                            case "FilmMagnification": printerinfo.strFilmMagnification = printernode.InnerText; break;
                            case "FilmOrientation": printerinfo.strFilmOrientation = printernode.InnerText; break;
                            case "FilmResolution": printerinfo.strFilmResolution = printernode.InnerText; break;
                            case "FilmSize": printerinfo.strFilmSize = printernode.InnerText; break;
                            case "FilmSmoothing": printerinfo.strFilmSmoothing = printernode.InnerText; break;
                            case "FilmTrim": printerinfo.strFilmTrim = printernode.InnerText; break;
                            case "HostName": printerinfo.strHostName = printernode.InnerText; break;
                            case "JobCopies": printerinfo.strJobCopies = printernode.InnerText; break;
                            case "JobMedium": printerinfo.strJobMedium = printernode.InnerText; break;
                            case "JobPrior": printerinfo.strJobPrior = printernode.InnerText; break;
                            case "MaxDensity": printerinfo.intMaxDensity = int.Parse(printernode.InnerText); break;
                            case "MinDensity": printerinfo.intMinDensity = int.Parse(printernode.InnerText); break;
                            case "Port": printerinfo.intPort = int.Parse(printernode.InnerText); break;
                            case "PrintName": printerinfo.strPrintName = printernode.InnerText; break;
                            case "SCUAE_Title": printerinfo.strSCUAE_Title = printernode.InnerText; break;
                        }
                    }
                    lstPrinter.Add(printerinfo);
                }

                // Each default printer sets the combo text, so with several defaults the last one
                // in the file is selected.
                if (lstPrinter.Count > 0)
                {
                    for (int k = 0; k < lstPrinter.Count; k++)
                    {
                        clsDicomPrintSetting printerinfo = new clsDicomPrintSetting();
                        printerinfo = lstPrinter[k];
                        comboBox1.Items.Add(printerinfo.strPrintName);
                        if (printerinfo.blnDefaultPrinter) 
                        {
                            comboBox1.Text = printerinfo.strPrintName;
                        }
                    }
                }
                // Uses whichever DicomPrinter path matched above.
                string path1 = path + "/LastPrintConfig";
                bool haspath1 = xmlTool.m_boolHasNode(path1);
                if (haspath1) 
                {
                    clsDicomPrintSetting printerinfo = new clsDicomPrintSetting();
                    System.Xml.XmlNode node = xmlTool.m_nodeGetXmlNode(path1);
                    System.Xml.XmlNodeList nodelist = node.ChildNodes;
                    foreach (System.Xml.XmlNode printernode in nodelist)
                    {
                        switch (printernode.Name)
                        {
                            case "Empty": printerinfo.intEmpty = int.Parse(printernode.InnerText); break;
                            case "FilmBorder": printerinfo.strFilmBorder = printernode.InnerText; break;
                            case "FilmDestination": printerinfo.strFilmDestination = printernode.InnerText; break;
                            case "FilmFormat": printerinfo.strFilmFormat = printernode.InnerText; break;
                            case "FilmLabel": printerinfo.strFilmLabel = printernode.InnerText; break;
                            case "FilmMagnification": printerinfo.strFilmMagnification = printernode.InnerText; break;
                            case "FilmOrientation": printerinfo.strFilmOrientation = printernode.InnerText; break;
                            case "FilmResolution": printerinfo.strFilmResolution = printernode.InnerText; break;
                            case "FilmSize": printerinfo.strFilmSize = printernode.InnerText; break;
                            case "FilmSmoothing": printerinfo.strFilmSmoothing = printernode.InnerText; break;
                            case "FilmTrim": printerinfo.strFilmTrim = printernode.InnerText; break;
                            case "JobCopies": printerinfo.strJobCopies = printernode.InnerText; break;
                            case "JobMedium": printerinfo.strJobMedium = printernode.InnerText; break;
                            case "JobPrior": printerinfo.strJobPrior = printernode.InnerText; break;
                            case "MaxDensity": printerinfo.intMaxDensity = int.Parse(printernode.InnerText); break;
                            case "MinDensity": printerinfo.intMinDensity = int.Parse(printernode.InnerText); break;
                            case "SCUAE_Title": printerinfo.strSCUAE_Title = printernode.InnerText; break;
                        }
                    }
                    // Restores the combos from the last print. A missing or non-numeric JobCopies
                    // makes int.Parse throw. A count above 100 or below 0, the default limits the
                    // designer leaves on nudJobCopies, makes the Value setter throw. Either case
                    // ends Load through the catch. The layout and orientation calls below set
                    // m_strFilmFormat and m_strFilmOrientation regardless of what is restored
                    // here.
                    this.cboFilmFormat.Text = printerinfo.strFilmFormat;
                    this.cboJobPrior.Text = printerinfo.strJobPrior;
                    this.cboJobMedium.Text = printerinfo.strJobMedium;
                    this.nudJobCopies.Value = int.Parse(printerinfo.strJobCopies);
                    this.cboFilmOrientation.Text = printerinfo.strFilmOrientation;
                    this.cboFilmSize.Text = printerinfo.strFilmSize;
                    this.cboFilmResolution.Text = printerinfo.strFilmResolution;
                    this.cboFilmDestination.Text = printerinfo.strFilmDestination;
                    this.cboFilmMagnification.Text = printerinfo.strFilmMagnification;
                    this.cboFilmSmoothing.Text = printerinfo.strFilmSmoothing;
                    this.cboFilmTrim.Text = printerinfo.strFilmTrim;
                    this.cboFilmBorder.Text = printerinfo.strFilmBorder;
                }

                if (comboBox1.Items.Count > 0)
                {
                    // This runs after the default-printer loop. The default printer stays
                    // selected, and the first printer is selected when there is none.
                    comboBox1.SelectedIndex = Math.Max(0, comboBox1.Items.IndexOf(comboBox1.Text));
                }
                // btnLayOutRight starts with the standard style, so this call sets LANDSCAPE and
                // resizes the preview for m_strFilmSize.
                button1_Click(this.btnLayOutRight, null);

                // Applies btn1x2's Tag STANDARD\\2,1: two rows, one column, two images per page.
                btn1x1_Click(this.btn1x2, null);
                axVBoxPrint.CellsAutoFit();

                // Repaints after the layout and autofit. The same ApplyHqiService(0) and DRefresh
                // pair follows many viewer changes in this file.
                axVBoxPrint.ApplyHqiService(0);
                axVBoxPrint.DRefresh();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "对不起", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only rewrites the text of a matching entry. The printer is looked up again from
        /// comboBox1.Text each time the form prints or verifies.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < lstPrinter.Count; i++)
            {
                clsDicomPrintSetting prinSettting = new clsDicomPrintSetting();
                prinSettting = lstPrinter[i];
                if (comboBox1.Text == prinSettting.strPrintName)
                {
                    comboBox1.Text = prinSettting.strPrintName;
                }
            }
        }

        /// <summary>
        /// Runs on its own thread after btnVerify_Click and waits 30 seconds. If the form still has
        /// a handle, it posts a check to the UI thread. That check appends a failure line unless
        /// the text box already holds the pass marker that axDcmPrintScu1_OnComMessage writes. An
        /// InvalidOperationException from BeginInvoke, raised when the handle goes away between the
        /// check and the call, is swallowed.
        /// </summary>
        private void m_mthVerifyFailed()
        {
            System.Threading.Thread.Sleep(30000);
            if (this.IsDisposed || !this.IsHandleCreated)
            {
                return;
            }
            try
            {
                this.BeginInvoke((MethodInvoker)delegate
                {
                    if (!textBox1.IsDisposed && !textBox1.Text.Contains("通过"))
                    {
                        textBox1.Text = textBox1.Text + "验证失败" + "\r\n";
                    }
                });
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// Builds the same settings as btnPrint_Click without saving them, sends them with
        /// m_strFilmFormat as the display format, and asks the SCU to verify the print service.
        /// axDcmPrintScu1_OnComMessage reports success. The thread started below reports failure if
        /// no pass line arrives within 30 seconds. Each click starts its own thread, so an earlier
        /// click's check can append to text that a later click has reset.
        /// </summary>
        private void btnVerify_Click(object sender, EventArgs e)
        {
            textBox1.Text = "正在验证打印机..." + System.Environment.NewLine;
            clsDicomPrintSetting prinSettting = new clsDicomPrintSetting();
            for (int i = 0; i < lstPrinter.Count; i++)
            {
                if (comboBox1.Text == lstPrinter[i].strPrintName)
                {
                    prinSettting = lstPrinter[i];
                }
            }
            prinSettting.strFilmFormat = m_strFilmFormat;
            prinSettting.strFilmOrientation = m_strFilmOrientation;
            prinSettting.strFilmSize = m_strFilmSize;

            prinSettting.strJobPrior = cboJobPrior.Text;
            prinSettting.strJobMedium = cboJobMedium.Text;
            prinSettting.strJobCopies = nudJobCopies.Value.ToString();
            prinSettting.strFilmResolution = cboFilmResolution.Text;
            prinSettting.strFilmDestination = cboFilmDestination.Text;
            prinSettting.strFilmMagnification = cboFilmMagnification.Text;
            prinSettting.strFilmSmoothing = cboFilmSmoothing.Text;
            prinSettting.strFilmTrim = cboFilmTrim.Text;
            prinSettting.strFilmBorder = cboFilmBorder.Text;

            axDcmPrintScu1.SetSCPIP(prinSettting.strHostName);
            axDcmPrintScu1.SetSCPPort(System.Convert.ToUInt16(prinSettting.intPort));
            axDcmPrintScu1.SetAscAETitle("caller", prinSettting.strAE_Title);

            axDcmPrintScu1.SetFilmSessionLabel(prinSettting.strFilmLabel);

            axDcmPrintScu1.SetFilmSessionNumberOfCopies(nudJobCopies.Value.ToString());
            axDcmPrintScu1.SetFilmImageDisplayFormat(prinSettting.strFilmFormat);

            axDcmPrintScu1.SetFilmOrientation(prinSettting.strFilmOrientation);
            axDcmPrintScu1.SetFilmMagnification(prinSettting.strFilmMagnification);
            axDcmPrintScu1.SetFilmSizeID(prinSettting.strFilmSize);
            axDcmPrintScu1.VerifySCP();

            System.Threading.Thread m_Thread = new System.Threading.Thread(m_mthVerifyFailed);
            m_Thread.Start();
        }

        /// <summary>
        /// Shows each SCU message, except type 0xFF00, as hex type, hex status and info after the
        /// pass marker that m_mthVerifyFailed looks for. Type 0x21 with status 0 and info ok
        /// becomes 21,0,ok.
        /// </summary>
        private void axDcmPrintScu1_OnComMessage(object sender, AxDcmPrintScuLib._DDcmPrintScuEvents_OnComMessageEvent e)
        {
            StringBuilder sbMsg = new StringBuilder();

            if (e.msg_type == 0XFF00)
                return;
            sbMsg.Append(System.Convert.ToString((int)e.msg_type, 16));
            sbMsg.Append(",");
            sbMsg.Append(System.Convert.ToString((int)e.msg_status, 16));
            sbMsg.Append(",");
            sbMsg.Append(e.msg_info);
            textBox1.Text = textBox1.Text + "通过验证：" + sbMsg.ToString() + "\r\n";

        }

        /// <summary>
        /// Only an OK result changes cboFilmFormat, using the dialog's m_StrFormat.
        /// </summary>
        private void m_cmdFormatSetting_Click(object sender, EventArgs e)
        {
            frmFilmFormatSetting form = new frmFilmFormatSetting();
            if (form.ShowDialog() == DialogResult.OK)
            {
                this.cboFilmFormat.Text = form.m_StrFormat;
            }
        }

        private void btnPreviewNextFilm_Click(object sender, EventArgs e)
        {

        }
        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            clsDicomPrintSetting prinSettting = new clsDicomPrintSetting();
            for (int i = 0; i < lstPrinter.Count; i++)
            {
                if (comboBox1.Text == lstPrinter[i].strPrintName)
                {
                    prinSettting = lstPrinter[i];
                }
            }
            prinSettting.strFilmFormat = m_strFilmFormat;
            prinSettting.strFilmOrientation = m_strFilmOrientation;
            prinSettting.strFilmSize = m_strFilmSize;

            prinSettting.strJobPrior = cboJobPrior.Text;
            prinSettting.strJobMedium = cboJobMedium.Text;
            prinSettting.strJobCopies = nudJobCopies.Value.ToString();
            prinSettting.strFilmResolution = cboFilmResolution.Text;
            prinSettting.strFilmDestination = cboFilmDestination.Text;
            prinSettting.strFilmMagnification = cboFilmMagnification.Text;
            prinSettting.strFilmSmoothing = cboFilmSmoothing.Text;
            prinSettting.strFilmTrim = cboFilmTrim.Text;
            prinSettting.strFilmBorder = cboFilmBorder.Text;
        }

        /// <summary>
        /// Copies the combo text into m_strFilmFormat without rearranging the viewer; only the
        /// layout buttons call Arrange2. The designer also attaches this handler to
        /// cboFilmMagnification, so a change there copies cboFilmFormat's text as well.
        /// </summary>
        private void cboFilmFormat_SelectedValueChanged(object sender, EventArgs e)
        {
            m_strFilmFormat = cboFilmFormat.Text;
            btnPrintPreview_Click(null, null);
        }

        private void m_mthSetPrintReview(string p_strFileSize)
        {
        }

        private void cboFilmSize_SelectedValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Converts a size in points to pixels at 96 per inch. 9 points gives 9 / 72 * 96 = 12, and
        /// Convert.ToInt32 rounds 11 points (14.67) to 15.
        /// </summary>
        public int m_intGetHeight(Font p_fnt)
        {
            return System.Convert.ToInt32((p_fnt.Size / 72) * 96);
        }

        /// <summary>
        /// 确定布局
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btn1x1_Click(object sender, EventArgs e)
        {
            // Handles every STANDARD layout button, and frmPrint_Load also calls it with btn1x2.
            // The sender must be a Button whose Tag holds a layout string.
            Button button = (Button)sender;
            m_strFilmFormat = button.Tag.ToString().Trim();


            //修改为常用布局,每个布局都同时调整了字号。
            char[] chars = m_strFilmFormat.ToCharArray();
            // STANDARD\\ is nine characters, so index 9 holds the row digit and index 11 the
            // column digit. Subtracting 48 turns each character code into its value. STANDARD\\4,5
            // gives 4 rows and 5 columns. A two-digit count would be misread, but every button Tag
            // has single digits.
            uint rows = System.Convert.ToUInt32(chars[9]) - 48;
            uint cols = System.Convert.ToUInt32(chars[11]) - 48;

            string format = "STANDARD\\" + rows.ToString() + "," + cols.ToString();
            axVBoxPrint.Arrange2(format);

            if (chbAutoFit.Checked)
            {
                axVBoxPrint.CellsAutoFit();
            }

            // Denser layouts get smaller fonts, and a layout with no case keeps the font already
            // set. Each of the eight STANDARD button Tags has a case.
            switch (m_strFilmFormat)
            {
                case "STANDARD\\1,1":
                    axVBoxPrint.SetDcmInfoDisplayFont(11, "宋体");
                    axVBoxPrint.ApplyHqiService(0);
                    break;
                case "STANDARD\\1,2":
                    axVBoxPrint.SetDcmInfoDisplayFont(9, "宋体");
                    axVBoxPrint.ApplyHqiService(0);
                    break;
                case "STANDARD\\2,1":
                    axVBoxPrint.SetDcmInfoDisplayFont(9, "宋体");
                    axVBoxPrint.ApplyHqiService(0);
                    break;
                case "STANDARD\\2,2":
                    axVBoxPrint.SetDcmInfoDisplayFont(7, "宋体");
                    axVBoxPrint.ApplyHqiService(0);
                    break;
                case "STANDARD\\2,4":
                    axVBoxPrint.SetDcmInfoDisplayFont(5, "宋体");
                    axVBoxPrint.ApplyHqiService(0);
                    break;
                case "STANDARD\\4,2":
                    axVBoxPrint.SetDcmInfoDisplayFont(5, "宋体");
                    axVBoxPrint.ApplyHqiService(0);
                    break;
                case "STANDARD\\3,4":
                    axVBoxPrint.SetDcmInfoDisplayFont(3, "宋体");
                    axVBoxPrint.ApplyHqiService(0);
                    break;
                case "STANDARD\\4,5":
                    axVBoxPrint.SetDcmInfoDisplayFont(2, "宋体");
                    axVBoxPrint.ApplyHqiService(0);
                    break;
            }


            // Images per page for paging: 4 × 5 = 20 for STANDARD\\4,5. m_mthSetPageCount needs
            // this value set first.
            pageImageCount = (int)(rows * cols);
            m_mthSetPageCount();

            // Flat style marks the chosen layout, and every other control in groupBox3, ROW
            // buttons included, goes back to standard. The loop casts each child to Button, which
            // holds because groupBox3 contains only buttons.
            if (button.FlatStyle == FlatStyle.Standard)
                button.FlatStyle = FlatStyle.Flat;
            foreach (Button ctrl in this.groupBox3.Controls)
            {
                if (ctrl.Name != button.Name)
                {
                    ctrl.FlatStyle = FlatStyle.Standard;
                }
            }
        }

        /// <summary>
        /// Counts the pages of the current layout and keeps the current page, the paging buttons and the
        /// page label within them.
        /// </summary>
        private void m_mthSetPageCount()
        {
            imageCount = (int)axVBoxPrint.GetImageCount();
            // Rounds up: 7 images at 2 per page give 3 pages, and 6 images give 3 as well. With no
            // images, pageCount is 0, currentPage drops to 1 and both paging buttons end disabled.
            // Every layout sets pageImageCount to at least 1, so the division never sees 0.
            if (imageCount % pageImageCount == 0)
            {
                pageCount = imageCount / pageImageCount;
            }
            else
            {
                pageCount = imageCount / pageImageCount + 1;
            }
            // On page 4 of 20 images at 5 per page, switching to 20 per page gives pageCount 1, so
            // currentPage becomes 1. The viewer itself is not restacked here.
            if (currentPage > pageCount)
            {
                currentPage = Math.Max(1, pageCount);
            }
            btnPreviewBackward.Enabled = currentPage > 1;
            btnPreviewForward.Enabled = currentPage < pageCount;
            lblPageCount.Text = "第 " + currentPage + " 页 共 " + pageCount + " 页";
        }

        /// <summary>
        /// Handles both orientation buttons, and frmPrint_Load calls it with btnLayOutRight. The
        /// Tag is taken only when the clicked button still has the standard style. Clicking the
        /// button already chosen keeps the orientation and just resizes the preview again.
        /// </summary>
        public void button1_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            if (button.FlatStyle == FlatStyle.Standard)
            {
                button.FlatStyle = FlatStyle.Flat;
                m_strFilmOrientation = button.Tag.ToString().Trim();
            }

            foreach (Button ctrl in this.groupBox6.Controls)
            {
                if (ctrl.Name != button.Name)
                {
                    ctrl.FlatStyle = FlatStyle.Standard;
                }
            }
            m_mthVBoxChangeSize(m_strFilmSize.Trim(), m_strFilmOrientation.Trim());
        }
        /// <summary>
        /// True while pictureBox1_Click has the preview shrunk by lngHeight.
        /// </summary>
        bool bolDetail = false;

        /// <summary>
        /// 详细参数
        /// </summary>
        int lngHeight = 0;
        /// <summary>
        /// Toggles the preview height. Shrinking subtracts lngHeight from groupBox2, the viewer and
        /// the form, and growing adds panel1.Height back. lngHeight is panel1.Height at load, so
        /// the two steps cancel unless panel1 has been resized since.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (bolDetail)
            {
                pictureBox1.Image = Properties.Resources._112_Minus_Blue_16x16_72;
                this.groupBox2.Height = this.groupBox2.Height + this.panel1.Height;
                this.axVBoxPrint.Height = this.axVBoxPrint.Height + this.panel1.Height;
                this.Height = this.Height + this.panel1.Height;
                bolDetail = false;
            }
            else
            {
                pictureBox1.Image = Properties.Resources._112_Plus_Blue_16x16_72;
                this.groupBox2.Height = this.groupBox2.Height - lngHeight;
                this.axVBoxPrint.Height = this.axVBoxPrint.Height - lngHeight;
                this.Height = this.Height - lngHeight;
                bolDetail = true;
            }
        }

        /// <summary>
        /// Builds the format with the column count first: 3 columns and 2 rows give STANDARD\\3,2.
        /// </summary>
        private void btnAplly_Click(object sender, EventArgs e)
        {
            string iRow, iCol;
            iCol = this.nudCols.Value.ToString();
            iRow = this.nudRows.Value.ToString();
            m_strFilmFormat = "STANDARD\\" + iCol + "," + iRow;
        }

        /// <summary>
        /// Shared by the four size radios. CheckedChanged fires for the radio losing its check and
        /// for the one gaining it, and only the checked sender's Tag is stored. The first call
        /// therefore just resizes with the old size, and the second applies the new one.
        /// </summary>
        private void rdbSize1_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = (RadioButton)sender;

            foreach (System.Windows.Forms.Control ctrl in this.groupBox7.Controls)
            {
                RadioButton button = (RadioButton)ctrl;
                if (radioButton.Checked)
                {
                    m_strFilmSize = radioButton.Tag.ToString();
                }
            }
            m_mthVBoxChangeSize(m_strFilmSize.Trim(), m_strFilmOrientation.Trim());
        }

        /// <summary>
        /// 调整片子尺寸和方向
        /// </summary>
        /// <param name="p_strFilmSize"></param>
        /// <param name="p_strFilmOrientation"></param>
        private void m_mthVBoxChangeSize(string p_strFilmSize, string p_strFilmOrientation)
        {
            // Fits the preview inside groupBox2 with the film's aspect ratio, below the 36-pixel
            // strip that holds the paging controls. At groupBox2's designer size of 655 by 691,
            // portrait 14INX17IN gives height 655, width 655 * 14 / 17 = 539 by integer division,
            // and left (655 - 539) / 2 = 58. Landscape gives width 655, height 539, and top (691 -
            // 539) / 2 = 76. Sizes or orientations without a case leave the viewer as it is.
            switch (p_strFilmSize.Trim())
            {
                case "14INX17IN":
                    if (p_strFilmOrientation == "PORTRAIT")
                    {
                        this.axVBoxPrint.Height = (this.groupBox2.Height - 36);
                        this.axVBoxPrint.Width = this.axVBoxPrint.Height * 14 / 17;
                        this.axVBoxPrint.Left = (this.groupBox2.Width - axVBoxPrint.Width) / 2;
                        this.axVBoxPrint.Top = 36;
                    }
                    else if (p_strFilmOrientation == "LANDSCAPE")
                    {
                        this.axVBoxPrint.Width = this.groupBox2.Width;
                        this.axVBoxPrint.Height = this.axVBoxPrint.Width * 14 / 17;
                        this.axVBoxPrint.Left = 0;
                        this.axVBoxPrint.Top = (this.groupBox2.Height - axVBoxPrint.Height) / 2;
                    }
                    break;
                case "12INX15IN":
                    if (p_strFilmOrientation == "PORTRAIT")
                    {
                        this.axVBoxPrint.Height = (this.groupBox2.Height - 36);
                        this.axVBoxPrint.Width = this.axVBoxPrint.Height * 12 / 15;
                        this.axVBoxPrint.Left = (this.groupBox2.Width - axVBoxPrint.Width) / 2;
                        this.axVBoxPrint.Top = 36;
                    }
                    else if (p_strFilmOrientation == "LANDSCAPE")
                    {
                        this.axVBoxPrint.Width = this.groupBox2.Width;
                        this.axVBoxPrint.Height = this.axVBoxPrint.Width * 12 / 15;
                        this.axVBoxPrint.Left = 0;
                        this.axVBoxPrint.Top = (this.groupBox2.Height - axVBoxPrint.Height) / 2;
                    }
                    break;
                case "11INX14IN":
                    if (p_strFilmOrientation == "PORTRAIT")
                    {
                        this.axVBoxPrint.Height = (this.groupBox2.Height - 36);
                        this.axVBoxPrint.Width = this.axVBoxPrint.Height * 11 / 14;
                        this.axVBoxPrint.Left = (this.groupBox2.Width - axVBoxPrint.Width) / 2;
                        this.axVBoxPrint.Top = 36;
                    }
                    else if (p_strFilmOrientation == "LANDSCAPE")
                    {
                        this.axVBoxPrint.Width = this.groupBox2.Width;
                        this.axVBoxPrint.Height = this.axVBoxPrint.Width * 11 / 14;
                        this.axVBoxPrint.Left = 0;
                        this.axVBoxPrint.Top = (this.groupBox2.Height - axVBoxPrint.Height) / 2;
                    }
                    break;
                case "10INX12IN":
                    if (p_strFilmOrientation == "PORTRAIT")
                    {
                        this.axVBoxPrint.Height = (this.groupBox2.Height - 36);
                        this.axVBoxPrint.Width = this.axVBoxPrint.Height * 10 / 12;
                        this.axVBoxPrint.Left = (this.groupBox2.Width - axVBoxPrint.Width) / 2;
                        this.axVBoxPrint.Top = 36;
                    }
                    else if (p_strFilmOrientation == "LANDSCAPE")
                    {
                        this.axVBoxPrint.Width = this.groupBox2.Width;
                        this.axVBoxPrint.Height = this.axVBoxPrint.Width * 10 / 12;
                        this.axVBoxPrint.Left = 0;
                        this.axVBoxPrint.Top = (this.groupBox2.Height - axVBoxPrint.Height) / 2;
                    }
                    break;
            }
        }

        /// <summary>
        /// Copies the text into m_strFilmOrientation without resizing the preview; only the
        /// orientation buttons and size radios call m_mthVBoxChangeSize.
        /// </summary>
        private void cboFilmOrientation_SelectedValueChanged(object sender, EventArgs e)
        {
            m_strFilmOrientation = cboFilmOrientation.Text;
            btnPrintPreview_Click(null, null);
        }

        /// <summary>
        /// Rearranges the viewer to the custom grid, column count first: nudCols 3 and nudRows 2
        /// give STANDARD\\3,2. pageImageCount and the page label keep the values from the last
        /// layout button.
        /// </summary>
        private void btnFileFormatSetting_Click(object sender, EventArgs e)
        {
            string iRow, iCol;
            iCol = this.nudCols.Value.ToString();
            iRow = this.nudRows.Value.ToString();
            m_strFilmFormat = "STANDARD\\" + iCol + "," + iRow;
            axVBoxPrint.Arrange2(m_strFilmFormat);
            axVBoxPrint.CellsAutoFit();
        }

        /// <summary>
        /// Clears the viewer's visual image stream selection; btnRotate_Click and the paging
        /// buttons make the matching select call.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            axVBoxPrint.DeselectVisualImageStreamInBox();
        }

        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            axVBoxPrint.DeselectAllImages();
        }

        #region AxVBoxLib消息事件

        /// <summary>
        /// Records the press point for move deltas, selects the cell and image under it, and
        /// hit-tests shapes. _active_shape_index is -1 when no shape is hit, which puts later drags
        /// into image mode.
        /// </summary>
        private void axVBoxPrint_MouseDownEvent(object sender, AxVBoxLib._DVBoxEvents_MouseDownEvent e)
        {
            _pre_x = e.x;
            _pre_y = e.y;

            this.axVBoxPrint.SelectCell(e.x, e.y);
            _active_cell_index = (uint)this.axVBoxPrint.GetActiveCellIndex();

            // The index from SelectVisualImageByPoint replaces the one just read from
            // GetActiveCellIndex.
            _active_cell_index = (uint)this.axVBoxPrint.SelectVisualImageByPoint(e.x, e.y);

            _active_shape_index = axVBoxPrint.SelectShape(e.x, e.y);
            if (_active_shape_index != -1)
                _is_image = false;
            else
                _is_image = true;

            //左键
            if (e.button == 1)
            {
                // In image swap mode, the press is ended with a synthetic mouse up and a drop is
                // fired on the viewer.
                if (_operate_type == 6)//图像调换
                {
                    axVBoxPrint.SendMouseUpMessage(0, 0);
                    if (axVBoxPrint.RegisterDragDropEvent() == false)
                    {
                        MessageBox.Show("failed to register drop target");
                    }
                    axVBoxPrint.FireDropEvent("");
                }

                m_lastPoint = new Point(e.x, e.y);
                // A left press cancels an armed add-mark mode, so arming through tsbSetShape_Click
                // must be followed directly by a right press.
                _vb_operater = -1;
                // Starts dragging the shape under the pointer.
                if (!_is_image)
                    axVBoxPrint.SetShapeMoving((int)_active_cell_index, _active_shape_index, 1);

            }

            //右键
            if (e.button == 2)
            {
                // The text box and the viewer are both children of groupBox2, so adding the
                // viewer's location to the mouse point places the box over the new shape.
                m_lastPoint = new Point(e.x, e.y);
                switch (_vb_operater)
                {
                    case VB_ADDMARKTEXT:
                        axVBoxPrint.AddShape((uint)_active_cell_index, 7, e.x, e.y);
                        m_txtTextEdit.Location = new Point(axVBoxPrint.Location.X + e.x, axVBoxPrint.Location.Y + e.y);
                        m_txtTextEdit.Visible = true;
                        m_txtTextEdit.Focus();
                        break;

                }
            }


        }

        /// <summary>
        /// A left drag moves the image or the hit shape, and a right drag changes the window of a
        /// cell without burned marks. Both use the motion since the last event: moving from (100,
        /// 50) to (103, 48) passes 3 and -2. _pre_x and _pre_y are updated on every move, with or
        /// without a button held.
        /// </summary>
        private void axVBoxPrint_MouseMoveEvent(object sender, AxVBoxLib._DVBoxEvents_MouseMoveEvent e)
        {
            switch (e.button)
            {
                //左键
                case 1:
                    //x偏移，y偏移
                    if (_is_image)
                    {
                        axVBoxPrint.MoveImage(_active_cell_index, e.x - _pre_x, e.y - _pre_y);
                    }
                    else
                    {
                        axVBoxPrint.OperateShape((int)_active_cell_index, _active_shape_index, e.x, e.y, e.x - _pre_x, e.y - _pre_y);
                    }
                    axVBoxPrint.ApplyHqiService(0);
                    axVBoxPrint.DRefresh();
                    break;
                //右键
                case 2:
                    if (!m_exit.ContainsKey(_active_cell_index))
                    {
                        //x偏移，y偏移
                        axVBoxPrint.WindowEx(_active_cell_index, e.x - _pre_x, e.y - _pre_y);
                        axVBoxPrint.ApplyHqiService(0);
                        axVBoxPrint.DRefresh();
                    }
                    break;
            }
            _pre_x = e.x;
            _pre_y = e.y;
        }

        /// <summary>
        /// Steps the magnification of the active cell, as read by GetCellGt, by 0.001 with Ctrl
        /// held and 0.01 otherwise. A positive zDelta lowers it only while it is above 0.015, and
        /// every other case raises it. From 0.5, one forward step gives 0.49; from 0.01 it gives
        /// 0.02.
        /// </summary>
        private void axVBoxPrint_MouseWheelEvent(object sender, AxVBoxLib._DVBoxEvents_MouseWheelEvent e)
        {
            float gValue = 0;
            int lwdth = 0;
            int hight = 0;
            axVBoxPrint.GetCellGt((int)_active_cell_index, ref gValue, ref lwdth, ref hight);
            float zoomValue = 0.1f;
            if (m_blnCtrl)
            {
                zoomValue = 0.001f;
            }
            else
            {
                zoomValue = 0.01f;
            }
            if (e.zDelta > 0 && gValue > 0.015)
            {
                gValue = gValue - zoomValue;
            }
            else
            {

                gValue = gValue + zoomValue;
            }
            axVBoxPrint.Manify(_active_cell_index, gValue);
            axVBoxPrint.ApplyHqiService(0);
        }

        #endregion

        #region 全屏显示

        private void axVBoxPrint_SizeChanged(object sender, EventArgs e)
        {
        }

        #endregion

        private void btnRotate_Click(object sender, EventArgs e)
        {
            axVBoxPrint.SelectVisualImageStreamInBox();
        }

        #region 快捷键的使用

        /// <summary>
        /// Key codes 17 and 18 set the Ctrl and Alt flags, and key up clears them; m_blnCtrl picks
        /// the finer wheel step.
        /// </summary>
        private void axVBoxPrint_KeyDownEvent(object sender, _DVBoxEvents_KeyDownEvent e)
        {
            if (e.keyCode == 17)
            {
                m_blnCtrl = true;
            }
            if (e.keyCode == 18)
            {
                m_blnAlt = true;
            }
        }

        private void axVBoxPrint_KeyUpEvent(object sender, _DVBoxEvents_KeyUpEvent e)
        {
            if (e.keyCode == 17)
            {
                m_blnCtrl = false;
            }
            if (e.keyCode == 18)
            {
                m_blnAlt = false;
            }
        }

        #endregion

        private void frmPrint_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Dispose();
        }
        #region 自定义工具栏菜单的使用

        /// <summary>
        /// Cell that the mouse, toolbar and menu handlers act on, set on each mouse down in the
        /// viewer.
        /// </summary>
        public uint _active_cell_index;
        bool m_blnCtrl = false;
        bool m_blnAlt = false;
        /// <summary>
        /// Shape index from the last hit test or menu; -1 when no shape is active.
        /// </summary>
        int _active_shape_index;
        /// <summary>
        /// Last left or right press point, where a double click opens the text box for editing.
        /// </summary>
        private Point m_lastPoint;
        /// <summary>
        /// Holds -1 or VB_ADDMARKTEXT. It has no initializer, so it starts at 0 until the first
        /// left press or finished edit.
        /// </summary>
        private int _vb_operater;
        int _pre_x, _pre_y;
        bool _is_image;
        /// <summary>
        /// Image count from the viewer, refreshed in frmPrint_Load and m_mthSetPageCount.
        /// </summary>
        public int imageCount;
        /// <summary>
        /// Pages for the current layout, set by m_mthSetPageCount.
        /// </summary>
        int pageCount;

        /// <summary>
        /// Adds a copy of the active cell's image to the viewer. The page count is only recounted
        /// on the next layout change.
        /// </summary>
        private void tsbCopy_Click(object sender, EventArgs e)
        {
            int active_index = axVBoxPrint.GetActiveCellIndex();
            axVBoxPrint.AddImageFromCell(active_index);
        }

        private void tsbRotate_Click(object sender, EventArgs e)
        {
            btnRotate_Click(null, null);
        }

        /// <summary>
        /// Opens frmMegre on the viewer in mode M and repaints if it returns OK.
        /// tsbCancleSelect_Click does the same in mode P, and btnMegre_Click and btnPuzzle_Click
        /// repeat the pair.
        /// </summary>
        private void tsbSelectAll_Click(object sender, EventArgs e)
        {
            frmMegre m_frmMegre = new frmMegre(axVBoxPrint, "M");
            if (m_frmMegre.ShowDialog() == DialogResult.OK)
            {
                axVBoxPrint.ApplyHqiService(0);
                axVBoxPrint.DRefresh();
            }
        }

        private void tsbCancleSelect_Click(object sender, EventArgs e)
        {
            frmMegre m_frmPuzzle = new frmMegre(axVBoxPrint, "P");
            if (m_frmPuzzle.ShowDialog() == DialogResult.OK)
            {
                axVBoxPrint.ApplyHqiService(0);
                axVBoxPrint.DRefresh();
            }
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            btnPrint_Click(null, null);
        }

        /// <summary>
        /// Arms add-mark mode for the next right press, unless the active cell's marks are burned
        /// in.
        /// </summary>
        private void tsbSetShape_Click(object sender, EventArgs e)
        {
            if (!m_exit.ContainsKey(_active_cell_index))
            {
                _vb_operater = VB_ADDMARKTEXT;
            }
        }

        /// <summary>
        /// Applies the edited text to the active shape at font height 80, refreshes the cell and
        /// disarms add-mark mode. Empty text only hides the box and leaves the mode armed, so the
        /// next right press adds another shape.
        /// </summary>
        private void m_txtTextEdit_Leave(object sender, EventArgs e)
        {
            string strText = m_txtTextEdit.Text.Trim();
            if (strText.Equals(""))
            {
                m_txtTextEdit.Visible = false;
                return;
            }
            int m_active_shape_index = axVBoxPrint.GetActiveShapeIndex();
            if (m_active_shape_index != -1)
            {
                axVBoxPrint.SetMarkTextFontHeight((int)_active_cell_index, m_active_shape_index, 80);

                axVBoxPrint.SetMarkText((int)_active_cell_index, m_active_shape_index, strText);
            }
            axVBoxPrint.CellRefresh((int)_active_cell_index);
            m_txtTextEdit.Text = "";
            m_txtTextEdit.Visible = false;
            _vb_operater = -1;
        }

        private void m_txtTextEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits through the same path. If a real Leave event follows, it finds the
            // text cleared and only hides the box.
            if (e.KeyCode == Keys.Enter)
            {
                m_txtTextEdit_Leave(null, null);
            }
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            btnExit_Click(null, null);
        }

        /// <summary>
        /// Reopens the text box with the active shape's text at the last press point, so a mark can
        /// be edited; shapes without text are left alone.
        /// </summary>
        private void axVBoxPrint_DblClick(object sender, EventArgs e)
        {
            _active_shape_index = axVBoxPrint.GetActiveShapeIndex();
            if (_active_shape_index != -1)
            {
                string mark_text = axVBoxPrint.GetShapeMarkText((int)_active_cell_index, _active_shape_index);
                if (!string.IsNullOrEmpty(mark_text))
                {
                    m_txtTextEdit.Text = mark_text;
                    m_txtTextEdit.Location = new Point(axVBoxPrint.Location.X + m_lastPoint.X, axVBoxPrint.Location.Y + m_lastPoint.Y);
                    m_txtTextEdit.Visible = true;
                    m_txtTextEdit.Focus();
                }
            }
        }

        /// <summary>
        /// A right release over a shape with text other than the literal abc opens m_TextMenu for
        /// that shape. The menu's screen point is the sum of the form, groupBox2 and viewer
        /// locations and the mouse point.
        /// </summary>
        private void axVBoxPrint_MouseUpEvent(object sender, AxVBoxLib._DVBoxEvents_MouseUpEvent e)
        {
            if (e.button.Equals((short)2))
            {
                axVBoxPrint.SelectShape(e.x, e.y);
                int m_active_shape_index = axVBoxPrint.GetActiveShapeIndex();
                if (m_active_shape_index != -1)
                {
                    string str = axVBoxPrint.GetShapeMarkText((int)_active_cell_index, _active_shape_index);
                    if (!string.IsNullOrEmpty(str) && str != "abc")
                    {

                        _active_shape_index = m_active_shape_index;
                        m_TextMenu.Show(this.Location.X + this.groupBox2.Location.X + this.axVBoxPrint.Location.X + e.x, this.Location.Y + this.groupBox2.Location.Y + this.axVBoxPrint.Location.Y + e.y);


                    }
                }
            }
        }

        /// <summary>
        /// Burns all mark text into the active cell's image, then reads the cell's magnification
        /// and sets it back to redraw at the same zoom. Finally it lists the cell in m_exit.
        /// mnu_Sign_Click runs the same code.
        /// </summary>
        private void tsbBurnShape_Click(object sender, EventArgs e)
        {
            int m_active_shape_index = axVBoxPrint.GetActiveShapeIndex();
            if (m_active_shape_index != -1)
            {
                axVBoxPrint.BurnMarkText((int)_active_cell_index);
                float gValue = 0;
                int lwdth = 0;
                int hight = 0;
                axVBoxPrint.GetCellGt((int)_active_cell_index, ref gValue, ref lwdth, ref hight);
                axVBoxPrint.Manify(_active_cell_index, gValue);
                if (!m_exit.ContainsKey(_active_cell_index))
                {
                    m_exit.Add(_active_cell_index, _active_shape_index);
                }
                axVBoxPrint.CellRefresh((int)_active_cell_index);
                axVBoxPrint.ApplyHqiService(0);
            }
        }

        /// <summary>
        /// Removes the active shape from the active cell.
        /// </summary>
        private void tsbDeleteShape_Click(object sender, EventArgs e)
        {
            int m_active_shape_index = axVBoxPrint.GetActiveShapeIndex();
            if (m_active_shape_index != -1)
            {
                axVBoxPrint.DeleteShape((uint)_active_cell_index, (uint)m_active_shape_index);
                axVBoxPrint.CellRefresh((int)_active_cell_index);
            }
        }

        /// <summary>
        /// Sets the chosen shape's mark text height to the dialog font's Height in pixels, then
        /// hides the menu whether or not a font was chosen.
        /// </summary>
        private void mnu_FontSize_Click(object sender, EventArgs e)
        {
            FontDialog fontDialog = new FontDialog();
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                axVBoxPrint.SetMarkTextFontHeight((int)_active_cell_index, _active_shape_index, fontDialog.Font.Height);
                axVBoxPrint.CellRefresh((int)_active_cell_index);
            }
            m_TextMenu.Hide();

        }

        private void mnu_Sign_Click(object sender, EventArgs e)
        {
            tsbBurnShape_Click(null, null);
        }

        /// <summary>
        /// Turns the active cell's image by -90, unless its marks are burned in.
        /// </summary>
        private void tsbRotute_Click(object sender, EventArgs e)
        {
            if (!m_exit.ContainsKey(_active_cell_index))
            {
                axVBoxPrint.Rotate((int)_active_cell_index, -90);
                axVBoxPrint.ApplyHqiService(0);
                axVBoxPrint.DRefresh();
            }
        }

        /// <summary>
        /// Stacks the viewer forward by one page of images and updates the counter and buttons.
        /// With 5 images at 2 per page, pages run from 1 to 3, and reaching page 3 disables this
        /// button.
        /// </summary>
        private void btnPreviewForward_Click(object sender, EventArgs e)
        {
            if (currentPage < pageCount)
            {
                axVBoxPrint.Stack(pageImageCount);
                axVBoxPrint.ApplyHqiService(0);
                btnPreviewBackward.Enabled = true;
                currentPage++;
                lblPageCount.Text = "第 " + currentPage + " 页 共 " + pageCount + " 页";
                if (currentPage == pageCount)
                {
                    btnPreviewForward.Enabled = false;
                }
                axVBoxPrint.SelectVisualImageStreamInBox();
            }
        }

        private void btnPreviewBackward_Click(object sender, EventArgs e)
        {
            // The upper bound keeps a currentPage left above pageCount from stepping back;
            // m_mthSetPageCount clamps it on each layout change.
            if (currentPage > 1 && currentPage <= pageCount)
            {
                axVBoxPrint.Stack(-pageImageCount);
                axVBoxPrint.ApplyHqiService(0);
                btnPreviewForward.Enabled = true;
                currentPage--;
                lblPageCount.Text = "第 " + currentPage + " 页 共 " + pageCount + " 页";
                if (currentPage == 1)
                {
                    btnPreviewBackward.Enabled = false;
                }
                axVBoxPrint.SelectVisualImageStreamInBox();
            }
        }

        /// <summary>
        /// Sets the font of the DICOM info text from a font dialog. The point size becomes pixels
        /// through m_intGetHeight, so 9 points passes 12.
        /// </summary>
        private void btnPrintAll_Click(object sender, EventArgs e)
        {
            FontDialog fontDialog = new FontDialog();
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                axVBoxPrint.SetDcmInfoDisplayFont(m_intGetHeight(fontDialog.Font), fontDialog.Font.Name);
                axVBoxPrint.ApplyHqiService(0);
            }
        }

        /// <summary>
        /// Removes the active cell's image. Pages are recounted only on the next layout change.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            int m_active_index = axVBoxPrint.GetActiveCellIndex();
            axVBoxPrint.DeleteImage(m_active_index);
        }

        /// <summary>
        /// Checking the box raises both this handler and chbAutoFit_CheckStateChanged, so
        /// CellsAutoFit runs twice and the second call also refreshes. Unchecking leaves the cells
        /// as they are.
        /// </summary>
        private void chbAutoFit_CheckedChanged(object sender, EventArgs e)
        {
            if (chbAutoFit.Checked)
            {
                axVBoxPrint.CellsAutoFit();
            }
        }

        /// <summary>
        /// Handles the ROW layout buttons. The Tag goes to Arrange2 unchanged, and the images per
        /// page are the sum of its row counts: 1 + 2 = 3 for ROW\\1,2 and 1 + 2 + 3 = 6 for
        /// ROW\\1,2,3. A Tag without a case keeps the previous font and pageImageCount.
        /// </summary>
        private void btnRow1x2_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            m_strFilmFormat = button.Tag.ToString().Trim();
            int startpos = m_strFilmFormat.IndexOf(",");

            int intCol = int.Parse(m_strFilmFormat.Substring(startpos - 1, 1));
            int intRow = int.Parse(m_strFilmFormat.Substring(startpos + 1, 1));
            axVBoxPrint.Arrange2(m_strFilmFormat);

            if (chbAutoFit.Checked)
            {
                axVBoxPrint.CellsAutoFit();
            }

            switch (m_strFilmFormat)
            {
                case "ROW\\1,2":
                    axVBoxPrint.SetDcmInfoDisplayFont(9, "宋体");
                    axVBoxPrint.ApplyHqiService(0);
                    pageImageCount = 3;
                    break;
                case "ROW\\2,3":
                    axVBoxPrint.SetDcmInfoDisplayFont(7, "宋体");
                    axVBoxPrint.ApplyHqiService(0);
                    pageImageCount = 5;
                    break;
                case "ROW\\1,2,3":
                    axVBoxPrint.SetDcmInfoDisplayFont(5, "宋体");
                    axVBoxPrint.ApplyHqiService(0);
                    pageImageCount = 6;
                    break;
                case "ROW\\1,2,2":
                    axVBoxPrint.SetDcmInfoDisplayFont(5, "宋体");
                    axVBoxPrint.ApplyHqiService(0);
                    pageImageCount = 5;
                    break;
                default:
                    break;
            }
            m_mthSetPageCount();

            if (button.FlatStyle == FlatStyle.Standard)
                button.FlatStyle = FlatStyle.Flat;
            foreach (Button ctrl in this.groupBox3.Controls)
            {
                if (ctrl.Name != button.Name)
                {
                    ctrl.FlatStyle = FlatStyle.Standard;
                }
            }
        }

        private void chbSwitchImage_CheckedChanged(object sender, EventArgs e)
        {
            // Flips between 1 and 6 without reading Checked. The mode and the box therefore agree
            // only while both start matched, as they do with the box unchecked and the value 1.
            _operate_type = _operate_type == 6 ? 1 : 6;
        }

        private void chbAutoFit_CheckStateChanged(object sender, EventArgs e)
        {
            if (chbAutoFit.Checked)
            {
                axVBoxPrint.CellsAutoFit();
                axVBoxPrint.DRefresh();
            }
        }

        private void btnMegre_Click(object sender, EventArgs e)
        {
            frmMegre m_frmMegre = new frmMegre(axVBoxPrint, "M");
            if (m_frmMegre.ShowDialog() == DialogResult.OK)
            {
                axVBoxPrint.ApplyHqiService(0);
                axVBoxPrint.DRefresh();
            }
        }

        private void btnPuzzle_Click(object sender, EventArgs e)
        {
            frmMegre m_frmPuzzle = new frmMegre(axVBoxPrint, "P");
            if (m_frmPuzzle.ShowDialog() == DialogResult.OK)
            {
                axVBoxPrint.ApplyHqiService(0);
                axVBoxPrint.DRefresh();
            }
        }
        #endregion
    }
}
