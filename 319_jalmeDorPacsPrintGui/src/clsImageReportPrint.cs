/*
 * Lays out and prints a one-page imaging report through a PrintDocument. The constructor reads the
 * PacsSize setting from LoginFile.xml beside the executable and picks B5 or A4 geometry and fonts
 * from it. m_mthInitTextItem must run before the first render: it appends positioned header items
 * and counts header rows in m_intTitleLine, and both Show methods call it. Each PrintPage render
 * then draws the header items, an optional badge, the images, the description and diagnosis
 * blocks, and the signature footer, each stage starting from the y the previous one returned.
 * State carried between stages and renders includes the image layout object from m_mthSetPrintSet,
 * the measured image height, and the static font, stanza and row-spacing values.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using jalmeDor.Pacs.ValueObject;
using System.Text.RegularExpressions;
using jalmeDor.Base.Control;
using System.Xml;
using jalmeDor.Base.Global;
using System.Collections.Generic;
using jalmeDor.Pub.CustomForm.Gui;

namespace jalmeDor.Pacs.Print.Gui
{
    /// <summary>
    /// Component that owns the preview dialog, print document and print dialog built in
    /// InitializeComponent; the constructor taking the value object is the one that sets page
    /// geometry, paper size and the extra preview buttons.
    /// </summary>
    public class clsImageReportPrint : System.ComponentModel.Component
    {
        #region 声明变量

        /// <summary>
        /// Regular body font for header items, the footer and the text measurements in
        /// m_mthDrawAllImage; the main constructor replaces it with size 11 for B5 or 12 otherwise.
        /// </summary>
        private System.Drawing.Font m_fntNormal;
        /// <summary>
        /// Bold font for the first title line; the main constructor sets size 17 for B5 or 18
        /// otherwise.
        /// </summary>
        private System.Drawing.Font m_fntTitleBig;
        private System.Drawing.Font m_fntBig;
        #region 常量
        /// <summary>
        /// Caption strings drawn in front of each value; the 16K variants are the ones used on the
        /// B5 layout, the others on the default layout.
        /// </summary>
        private const string c_strCTNO16K = "CT号:";
        private const string c_strXRayNO16K = "X线号:";
        private const string c_strCTNO = "CT 号:";
        private const string c_strXRayNO = "X光号:";
        private const string c_strMRINO = "CR 号:";
        private const string c_strPatientNO = "诊疗卡号:";
        private const string c_strInHjalririaNO = "住院号:";
        private const string c_strPatientName = "姓名:";
        private const string c_strPatientSex = "性别:";
        private const string c_strPatientAge = "年龄:";
        private const string c_strOffice = "科室:";
        private const string c_strBedNO = "床号:";
        private const string c_strExamineDate = "检查日期:";
        private const string c_strExamineName = "检查部位:";
        private const string c_strLayerThickness = "层厚:";
        private const string c_strLayerDistance = "层距:";
        private const string c_strReportDoctor = "报告医师:";
        private const string c_strReportDate = "报告日期:";
        private const string c_strImageSeq = "成像序列:";

        #endregion
        //字符颜色
        private System.Drawing.Brush m_objBrush = System.Drawing.Brushes.Black;
        /// <summary>
        /// Header items drawn in list order by m_mthDrawTextItem; entries 0 and 1 are the two title
        /// lines and are flagged centered right after being added, so the title items must be added
        /// first.
        /// </summary>
        private System.Collections.Generic.List<clsTextItem> m_lstTextItem = new List<clsTextItem>();
        //标题1上边距
        private float c_fltTitle1Top = 70;
        //标题2上边距
        private float c_fltTitle2Top = 100;
        //号码上边距
        private float c_fltNumberTop = 70;
        //号码左边距
        private float c_fltNumberLeft = 600;
        //号码欄位宽度
        private float c_fltNumberHeight = 15;

        //其余项目上边距
        private float c_fltTextTop = 170;
        //其余项目项目间隔
        private float c_fltTextHeight = 25;
        //左右缩进
        private float c_fltReportWidth = 630;
        //左缩进
        private float c_fltReportLeft = 70;
        //底部报告缩进
        private float c_fltReportHeight = 800;

        //图像间距
        private float c_fltImageDistance = 10;

        /// <summary>
        /// Bundle of string settings; PageSize holds the value read from LoginFile.xml, and every
        /// "B5" comparison in the drawing code reads it, so anything other than B5
        /// (case-insensitive) gets the default layout.
        /// </summary>
        public struct PrintSet
        {
            public string printModel;
            public string printCol;
            public string printRow;
            public string isCheckstanza;
            public string Checkstanza;
            public string isCheckstanzaTxt;
            public string CheckstanzaTxt;
            public string isCheckFont;
            public string CheckFont;
            public string isRowSpace;
            public string RowSpace;
            public string ImageSpace;
            public string ImageAllSpace;
            public string AdviceSpace;
            public string AdviceAllSpace;
            public string ShowBadge;
            public string PageSize;//纸张类型
        }

        //是否是打印预览
        public bool m_blnIsPrintPreview = true;

        //检查日期字符
        private string m_strExamineDate = string.Empty;
        //检查日期
        private clsTextItem m_objExamineDate = null;

        //打印信息数据对象
        private jalmeDor.Pacs.ValueObject.clsImageReportPrintValue m_objPrintValue = new clsImageReportPrintValue();

        //定义打印行数列数
        public PrintSet printSet = new PrintSet();

        #endregion

        #region 属性

        //标题部分数值
        private int m_intTitleLine = 0;

        /// <summary>
        /// 打印SPECT图
        /// </summary>
        private bool m_blimageIspBadgesm = false;
        /// <summary>
        /// Last measured heights of the description text (fltH1) and the diagnosis text (fltH2);
        /// they are overwritten by m_mthDrawAllImage and again by m_mthDrawExamineText on every
        /// render.
        /// </summary>
        private float fltH1 = 0.0f;
        private float fltH2 = 0.0f;
        /// <summary>
        /// Height handed to the image layout object, computed per render in m_mthDrawAllImage and
        /// raised to 100 when the text leaves less room.
        /// </summary>
        private float fltImageHeight = 0.0f;
        /// <summary>
        /// Set to the report left edge and the image section top each time m_mthDrawAllImage runs.
        /// </summary>
        private float fltLeftP = 0.0f;
        private float fltTopP = 0.0f;
        /// <summary>
        /// When true, the static s_intRowSpace is pushed into both XML text renderers; when false,
        /// each renderer's own spacing is copied back into s_intRowSpace instead.
        /// </summary>
        private bool m_blRowSpaced = true;
        /// <summary>
        /// When true, the diagnosis block gets a first-line indent equal to the width of a
        /// two-character string in the body font.
        /// </summary>
        private bool m_blReferenceInd = true;
        /// <summary>
        /// When true, the whole diagnosis block is shifted right by that same indent width.
        /// </summary>
        private bool m_blReferenceAllInd = false;
        /// <summary>
        /// When true, the whole description block is shifted right by the indent width.
        /// </summary>
        private bool m_blContextAllInd = false;
        /// <summary>
        /// When false, m_mthDrawExamineText may replace the body font with a smaller or larger size
        /// so the text fits the page.
        /// </summary>
        private bool m_blnAutomationFont = true;
        /// <summary>
        /// When false, m_mthDrawExamineText may lower or raise the stanza count (the blank gap
        /// after the description) so the text fits.
        /// </summary>
        private bool m_blnAutomation = true;
        /// <summary>
        /// When true, the description block gets the first-line indent.
        /// </summary>
        public bool m_TextContextLeftInd = true;
        /// <summary>
        /// Body font for the description and diagnosis; the fit passes in m_mthDrawExamineText
        /// replace it, so its size can change from one render to the next.
        /// </summary>
        public Font clsPrintRichTextContextFont = new Font("宋体", 14, FontStyle.Regular);
        /// <summary>
        /// Stanza count; each unit adds 10 to the gap below the description and to the fit height.
        /// The main constructor sets it to 20 without images and 6 with images.
        /// </summary>
        public int clsPrintRichTextContextStanza = 1;
        private string m_TempstrExaminePrompt = "";
        private string m_TempstrExamineDesc = "";
        /// <summary>
        /// Static copies of the final font size, stanza count and row spacing after each render;
        /// they are shared by all instances, so one report's last values carry into the next.
        /// </summary>
        public static int s_intFontSize = 14;
        public static int s_intStanzaSize = 3;
        public static int s_intRowSpace = 1;
        /// <summary>
        /// Image layout helper created by m_mthSetPrintSet only when there are images; while it is
        /// null, images use the built-in grid and the text fit uses the 580/550 thresholds instead
        /// of 620/580.
        /// </summary>
        private clsImageReportPrintSet m_objPrintSet = null;

        //是否调整字段
        public bool m_blnPrintSetChange = false;

        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Designer constructor: registers with the container, builds the print objects and sets
        /// 12/18/12 fonts; layout fields keep their initializer values and m_objPrintValue stays
        /// the freshly created value object.
        /// </summary>
        public clsImageReportPrint(System.ComponentModel.IContainer container)
        {
            ///
            /// This call is required by the Windows.Forms Designer.
            ///
            container.Add(this);
            InitializeComponent();

            m_fntNormal = new System.Drawing.Font("宋体", 12, FontStyle.Regular);
            m_fntTitleBig = new System.Drawing.Font("宋体", 18, FontStyle.Bold);
            m_fntBig = new System.Drawing.Font("宋体", 12, FontStyle.Bold);
        }



        #region 构造函数
        public clsImageReportPrint(jalmeDor.Pacs.ValueObject.clsImageReportPrintValue objPrintValue)
        {
            // Must run first, because the paper-size code below reads printDialog.Document and the
            // button code adds controls to m_dlgPreview.
            InitializeComponent();
            // Copies the field initializer values (70 and 630) into clsTextItem's static margins;
            // the page-size branches below change the fields only after this copy.
            clsTextItem.m_fltReportLeft = c_fltReportLeft;
            clsTextItem.m_fltReportWidth = c_fltReportWidth;

            // The same file is read again in m_mthDrawReportRoot for the footer text.
            string FilePath = System.Windows.Forms.Application.StartupPath + @"\LoginFile.xml";

            // Reads the value attribute of the PACSPrint node; m_strReadXML returns an empty
            // string on any failure, which sends every later page-size test to the default A4
            // branch.
            printSet.PageSize = m_strReadXML("PacsSize", "PACSPrint", "value", FilePath);


            if (printSet.PageSize.ToUpper() == "B5")
            {
                // PaperSize dimensions are in hundredths of an inch, so 583 by 827 is a 5.83 by
                // 8.27 inch page.
                System.Drawing.Printing.PaperSize paperB5 = new System.Drawing.Printing.PaperSize("B5", 583, 827);
                printDialog.Document.DefaultPageSettings.PaperSize = paperB5;
            }
            else
            {
                // Starts from a default-constructed PaperSize; the loop keeps the last A4 entry
                // the installed printer reports, and if there is none the default object is
                // assigned as is.
                System.Drawing.Printing.PaperSize paperA4 = new System.Drawing.Printing.PaperSize();
                foreach (System.Drawing.Printing.PaperSize size in printDialog.Document.PrinterSettings.PaperSizes)
                {
                    if (size.Kind == System.Drawing.Printing.PaperKind.A4)
                        paperA4 = size;
                }
                printDialog.Document.DefaultPageSettings.PaperSize = paperA4;
            }

            //标题1上边距
            //标题2上边距
            //号码上边距
            //号码左边距
            //号码欄位宽度
            //项目上边距
            //项目间隔
            //左右缩进
            //左缩进
            //底部报告缩进
            if (printSet.PageSize.ToUpper() == "B5")
            {
                // B5 geometry: text starts at y 120 with 20 between rows, a 500-wide report at
                // left 40, the footer anchored at 550, and fonts one point smaller.
                c_fltTitle1Top = 60;
                c_fltTitle2Top = 90;
                c_fltNumberTop = 50;
                c_fltNumberLeft = 580;
                c_fltNumberHeight = 17;

                c_fltTextTop = 120;
                c_fltTextHeight = 20;
                c_fltReportWidth = 500;
                c_fltReportLeft = 40;
                c_fltReportHeight = 550;
                m_fntNormal = new System.Drawing.Font("宋体", 11, FontStyle.Regular);
                m_fntTitleBig = new System.Drawing.Font("宋体", 17, FontStyle.Bold);
                m_fntBig = new System.Drawing.Font("宋体", 11, FontStyle.Bold);
            }
            else
            {
                // Default (A4) geometry: text starts at y 160 with 30 between rows, a 650-wide
                // report at left 85, and the footer anchored at 850.
                c_fltTitle1Top = 60;
                c_fltTitle2Top = 90;
                c_fltNumberTop = 60;
                c_fltNumberLeft = 620;
                c_fltNumberHeight = 117;

                c_fltTextTop = 160;
                c_fltTextHeight = 30;
                c_fltReportWidth = 650;
                c_fltReportLeft = 85;
                c_fltReportHeight = 850;
                m_fntNormal = new System.Drawing.Font("宋体", 12, FontStyle.Regular);
                m_fntTitleBig = new System.Drawing.Font("宋体", 18, FontStyle.Bold);
                m_fntBig = new System.Drawing.Font("宋体", 12, FontStyle.Bold);
            }

            // Stored after the layout is chosen; every drawing stage reads patient data, images
            // and texts from this object.
            m_objPrintValue = objPrintValue;


            // "打印设置" button in the preview toolbar; its handler shows printDialog and prints only
            // when the user confirms.
            System.Windows.Forms.Button btnSet = new System.Windows.Forms.Button();
            btnSet.Text = "打印设置";
            btnSet.Size = new System.Drawing.Size(80, 20);
            btnSet.Location = new System.Drawing.Point(280, 1);
            btnSet.Visible = true;
            btnSet.Click += new EventHandler(m_mthShowPrintDialog);
            btnSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            m_dlgPreview.Controls.Add(btnSet);
            btnSet.BringToFront();



            System.Windows.Forms.PrintPreviewControl objView = null;
            // The Owner of the preview dialog's control collection is the dialog itself, so this
            // maximizes the preview window.
            System.Windows.Forms.Form objForm = (System.Windows.Forms.Form)m_dlgPreview.Controls.Owner;
            if (objForm != null)
            {
                objForm.WindowState = FormWindowState.Maximized;
            }
            // Finds the first PrintPreviewControl among the dialog's direct children so its zoom
            // can be forced to 1, meaning 100%.
            foreach (System.Windows.Forms.Control ctl in m_dlgPreview.Controls)
            {
                if (ctl is System.Windows.Forms.PrintPreviewControl)
                {
                    objView = (System.Windows.Forms.PrintPreviewControl)ctl;
                    break;
                }
            }
            objView.Zoom = 1;

            // No images: adds the font/stanza "设置" button at (142,1), the same spot
            // m_mthSetPrintSet uses for its own button when there are images. It turns both
            // automatic flags on and sets 20 stanzas.
            if (m_objPrintValue.m_objImages == null || m_objPrintValue.m_objImages.Length == 0)
            {
                System.Windows.Forms.Button btnSet1 = new System.Windows.Forms.Button();
                btnSet1.Text = "设置";
                btnSet1.Size = new System.Drawing.Size(40, 20);
                btnSet1.Location = new System.Drawing.Point(142, 1);
                btnSet1.Visible = true;
                btnSet1.Click += new EventHandler(m_mthShowSetTextFont);
                btnSet1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                m_dlgPreview.Controls.Add(btnSet1);
                btnSet1.BringToFront();
                m_BlnAutomation = true;
                m_blRowSpace = true;
                m_BlnAutomationFont = true;
                clsPrintRichTextContextStanza = 20;
            }
            else
            {
                // With images, the gap below the description starts at 6 stanzas, which is 60
                // units.
                clsPrintRichTextContextStanza = 6;
            }
        }
        #endregion

        #region 初始化标题文字
        /// <summary>
        /// 初始化标题、号码及病人信息文字
        /// </summary>
        public void m_mthInitTextItem()
        {
            // Each call adds to m_lstTextItem and m_intTitleLine without clearing them. The B5
            // titles go in as content with an empty caption, shifted right of the margin and 20
            // up; the default layout passes the text as caption at x 0, with the item flagged
            // centered.
            if (printSet.PageSize.ToUpper() == "B5")
            {
                m_lstTextItem.Add(new clsTextItem(m_fntTitleBig, new PointF(c_fltReportLeft + 160, c_fltTitle1Top - 20), m_objBrush, "", m_objPrintValue.m_strHjalririaName, 0));
                m_lstTextItem[0].m_blnCaptionCenter = true;
                m_lstTextItem.Add(new clsTextItem(new System.Drawing.Font("宋体", 16, FontStyle.Bold), new PointF(c_fltReportLeft + 190, c_fltTitle2Top - 20), m_objBrush, "", m_objPrintValue.m_strReportTitle, 0));
                m_lstTextItem[1].m_blnCaptionCenter = true;
            }
            else
            {
                m_lstTextItem.Add(new clsTextItem(m_fntTitleBig, new PointF(0, c_fltTitle1Top), m_objBrush, m_objPrintValue.m_strHjalririaName, "", 0));
                m_lstTextItem[0].m_blnCaptionCenter = true;
                m_lstTextItem.Add(new clsTextItem(new System.Drawing.Font("宋体", 20, FontStyle.Bold), new PointF(0, c_fltTitle2Top), m_objBrush, m_objPrintValue.m_strReportTitle, "", 0));
                m_lstTextItem[1].m_blnCaptionCenter = true;
            }

            // Header rows start at c_fltTextTop (120 on B5, 160 on A4); each completed row adds
            // c_fltTextHeight and one to m_intTitleLine.
            float fltTop = c_fltTextTop;
            // Nominal column width; the four columns sit at 0, 1.5, 2.6 and 4.2 times it plus a
            // fixed per-layout offset.
            float fltCharWidth = 105;

            //号码
            string strHjalririaID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            // System parameter looked up for the current Hjalriria id; when it returns "0" no exam
            // number is printed, and any other value, including an empty one, prints it.
            string strShowNumber = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("2002", strHjalririaID);
            if (strShowNumber != "0")
            {
                // Only one number is shown, with CT taking precedence over X-ray and X-ray over
                // MR; the first non-null, non-empty one wins.
                if (m_objPrintValue.m_strCTNO != null && m_objPrintValue.m_strCTNO.Length > 0)
                {
                    // B5 moves the number 160 left and 20 up from the default position.
                    if (printSet.PageSize.ToUpper() == "B5")
                        m_lstTextItem.Add(new clsTextItem(m_fntNormal, m_fntNormal, new PointF(c_fltNumberLeft - 160, fltTop - 20), m_objBrush, c_strCTNO16K, m_objPrintValue.m_strCTNO, 0));
                    else
                        m_lstTextItem.Add(new clsTextItem(m_fntNormal, m_fntNormal, new PointF(c_fltNumberLeft, fltTop), m_objBrush, c_strCTNO, m_objPrintValue.m_strCTNO, 0));
                }
                else if (m_objPrintValue.m_strXRayNO != null && m_objPrintValue.m_strXRayNO.Length > 0)
                {
                    if (printSet.PageSize.ToUpper() == "B5")
                        m_lstTextItem.Add(new clsTextItem(m_fntNormal, m_fntNormal, new PointF(c_fltNumberLeft - 160, fltTop - 20), m_objBrush, c_strXRayNO16K, m_objPrintValue.m_strXRayNO, 0));
                    else
                        m_lstTextItem.Add(new clsTextItem(m_fntNormal, m_fntNormal, new PointF(c_fltNumberLeft, fltTop), m_objBrush, c_strXRayNO, m_objPrintValue.m_strXRayNO, 0));
                }
                else if (m_objPrintValue.m_strMRINO != null && m_objPrintValue.m_strMRINO.Length > 0)
                {
                    if (printSet.PageSize.ToUpper() == "B5")
                        m_lstTextItem.Add(new clsTextItem(m_fntNormal, m_fntNormal, new PointF(c_fltNumberLeft - 160, fltTop - 20), m_objBrush, "MR 号:", m_objPrintValue.m_strMRINO, 0));
                    else
                        m_lstTextItem.Add(new clsTextItem(m_fntNormal, m_fntNormal, new PointF(c_fltNumberLeft - 20, fltTop), m_objBrush, "MR 号:", m_objPrintValue.m_strMRINO, 0));
                }
            }

            //检查日期
            if (m_blnIsPrintPreview)
            {
                // The preview shows date and time, and the printout shows only the date; PrintPage
                // also rewrites this item to date-only after its first render.
                m_strExamineDate = m_objPrintValue.m_dtmExamineDate.ToString("yyyy.MM.dd HH:mm");
            }
            else
            {
                m_strExamineDate = m_objPrintValue.m_dtmExamineDate.ToString("yyyy.MM.dd");
            }
            // The reference is kept so m_ctlPrintDoc_PrintPage can change the date text after a
            // render without rebuilding the list.
            if (printSet.PageSize.ToUpper() == "B5")
                m_objExamineDate = new clsTextItem(m_fntNormal, new PointF(c_fltReportLeft + 0 * fltCharWidth, fltTop - 20), m_objBrush, c_strExamineDate, m_strExamineDate, 0);
            else
                m_objExamineDate = new clsTextItem(m_fntNormal, new PointF(c_fltReportLeft + 0 * fltCharWidth, fltTop), m_objBrush, c_strExamineDate, m_strExamineDate, 0);
            m_lstTextItem.Add(m_objExamineDate);

            //分隔线
            if (printSet.PageSize.ToUpper() == "B5")
                m_lstTextItem.Add(new clsTextItem(m_fntNormal, new PointF(c_fltReportLeft + 0 * fltCharWidth, fltTop), m_objBrush, "", "", c_fltReportWidth));
            else
                m_lstTextItem.Add(new clsTextItem(m_fntNormal, new PointF(c_fltReportLeft + 0 * fltCharWidth, fltTop + 20), m_objBrush, "", "", c_fltReportWidth));
            // The separator added just above is an item with empty caption and content and a width
            // of c_fltReportWidth, placed at this row's y on B5 and 20 below it otherwise; then
            // the row advances.
            fltTop += c_fltTextHeight;
            m_intTitleLine++;

            //第一行
            if (printSet.PageSize.ToUpper() == "B5")
            {
                // B5 columns, for example the sex column at 40 + 1.5 × 105 − 50 = 147.5.
                m_lstTextItem.Add(new clsTextItem(m_fntNormal, m_fntNormal, new PointF(c_fltReportLeft + 0 * fltCharWidth, fltTop - 15), m_objBrush, c_strPatientName, m_objPrintValue.m_strPatientName, 0));
                m_lstTextItem.Add(new clsTextItem(m_fntNormal, m_fntNormal, new PointF(c_fltReportLeft + 1.5f * fltCharWidth - 50, fltTop - 15), m_objBrush, c_strPatientSex, m_objPrintValue.m_strPatientSex, 0));
                m_lstTextItem.Add(new clsTextItem(m_fntNormal, m_fntNormal, new PointF(c_fltReportLeft + 2.6f * fltCharWidth - 90, fltTop - 15), m_objBrush, c_strPatientAge, m_objPrintValue.m_strPatientAge, 0));
                m_lstTextItem.Add(new clsTextItem(m_fntNormal, m_fntNormal, new PointF(c_fltReportLeft + 4.2f * fltCharWidth - 150, fltTop - 15), m_objBrush, c_strPatientNO, m_objPrintValue.m_strPatientNO, 0));
            }
            else
            {
                // Default columns, for example the sex column at 85 + 1.5 × 105 + 70 = 312.5 and
                // the card number at 85 + 4.2 × 105 + 30 = 556.
                m_lstTextItem.Add(new clsTextItem(m_fntNormal, m_fntNormal, new PointF(c_fltReportLeft + 0 * fltCharWidth, fltTop), m_objBrush, c_strPatientName, m_objPrintValue.m_strPatientName, 0));
                m_lstTextItem.Add(new clsTextItem(m_fntNormal, m_fntNormal, new PointF(c_fltReportLeft + 1.5f * fltCharWidth + 70, fltTop), m_objBrush, c_strPatientSex, m_objPrintValue.m_strPatientSex, 0));
                m_lstTextItem.Add(new clsTextItem(m_fntNormal, m_fntNormal, new PointF(c_fltReportLeft + 2.6f * fltCharWidth + 50, fltTop), m_objBrush, c_strPatientAge, m_objPrintValue.m_strPatientAge, 0));
                m_lstTextItem.Add(new clsTextItem(m_fntNormal, m_fntNormal, new PointF(c_fltReportLeft + 4.2f * fltCharWidth + 30, fltTop), m_objBrush, c_strPatientNO, m_objPrintValue.m_strPatientNO, 0));
            }
            fltTop += c_fltTextHeight;
            m_intTitleLine++;

            //第二行
            if (printSet.PageSize.ToUpper() == "B5")
            {
                m_lstTextItem.Add(new clsTextItem(m_fntNormal, m_fntNormal, new PointF(c_fltReportLeft + 0 * fltCharWidth, fltTop - 15), m_objBrush, c_strOffice, m_objPrintValue.m_strOffice, 0));
                m_lstTextItem.Add(new clsTextItem(m_fntNormal, m_fntNormal, new PointF(c_fltReportLeft + 1.5f * fltCharWidth - 50, fltTop - 15), m_objBrush, c_strBedNO, m_objPrintValue.m_strBedNO, 0));
                m_lstTextItem.Add(new clsTextItem(m_fntNormal, m_fntNormal, new PointF(c_fltReportLeft + 2.6f * fltCharWidth - 90, fltTop - 15), m_objBrush, c_strInHjalririaNO, m_objPrintValue.m_strInHjalririaNO, 0));
                m_lstTextItem.Add(new clsTextItem(m_fntNormal, m_fntNormal, new PointF(c_fltReportLeft + 4.2f * fltCharWidth - 150, fltTop - 15), m_objBrush, "送检者:", m_objPrintValue.m_strSendDoctor, 0));
                // Full-width rule under the second patient row, 5 below it on B5 and 20 below on
                // the default layout.
                m_lstTextItem.Add(new clsTextItem(m_fntNormal, m_fntNormal, new PointF(c_fltReportLeft + 0 * fltCharWidth, fltTop + 5), m_objBrush, "", "", c_fltReportWidth));
            }
            else
            {
                m_lstTextItem.Add(new clsTextItem(m_fntNormal, m_fntNormal, new PointF(c_fltReportLeft + 0 * fltCharWidth, fltTop), m_objBrush, c_strOffice, m_objPrintValue.m_strOffice, 0));
                m_lstTextItem.Add(new clsTextItem(m_fntNormal, m_fntNormal, new PointF(c_fltReportLeft + 1.5f * fltCharWidth + 70, fltTop), m_objBrush, c_strBedNO, m_objPrintValue.m_strBedNO, 0));
                m_lstTextItem.Add(new clsTextItem(m_fntNormal, m_fntNormal, new PointF(c_fltReportLeft + 2.6f * fltCharWidth + 50, fltTop), m_objBrush, c_strInHjalririaNO, m_objPrintValue.m_strInHjalririaNO, 0));
                m_lstTextItem.Add(new clsTextItem(m_fntNormal, m_fntNormal, new PointF(c_fltReportLeft + 4.2f * fltCharWidth + 30, fltTop), m_objBrush, "送检者:", m_objPrintValue.m_strSendDoctor, 0));
                m_lstTextItem.Add(new clsTextItem(m_fntNormal, m_fntNormal, new PointF(c_fltReportLeft + 0 * fltCharWidth, fltTop + 20), m_objBrush, "", "", c_fltReportWidth));
            }
            fltTop += c_fltTextHeight;
            m_intTitleLine++;

            //检查部位
            int intLines = m_intPrintString(m_fntNormal, c_strExamineName, m_objPrintValue.m_strExamineName, c_fltReportLeft, fltTop, 62);
            m_intTitleLine += intLines;
        }

        /// <summary>
        /// 按每行字符宽度拆分字符串
        /// </summary>
        public static List<string> s_lstSplitString(string stringToSplit, int lineCount)
        {
            // Repeatedly cuts the longest prefix whose width fits lineCount, for example "ab中文"
            // with lineCount 4 gives "ab中" (width 4) and then "文". An empty string returns an
            // empty list.
            List<string> lstResult = new List<string>();
            int intRemain = stringToSplit.Length;
            string strLine = null;
            while (intRemain > 0)
            {
                strLine = s_strGetFirstString(stringToSplit, lineCount);
                intRemain -= strLine.Length;
                // Substring(start, length) with the new remaining count takes exactly the
                // characters not yet consumed.
                stringToSplit = stringToSplit.Substring(strLine.Length, intRemain);
                lstResult.Add(strLine);
            }
            return lstResult;
        }

        /// <summary>
        /// 取出不超过指定宽度的首段字符串（汉字占两个宽度）
        /// </summary>
        public static string s_strGetFirstString(string stringToSub, int length)
        {
            // Characters in the class 一 through 龥 count as width 2, and everything else counts 1,
            // including full-width punctuation, which lies outside that range.
            Regex objRegex = new Regex("[一-龥]+", RegexOptions.Compiled);
            char[] chrArr = stringToSub.ToCharArray();
            StringBuilder sbResult = new StringBuilder();
            int intWidth = 0;
            for (int i = 0; i < chrArr.Length; i++)
            {
                if (objRegex.IsMatch(chrArr[i].ToString()))
                {
                    intWidth += 2;
                }
                else
                {
                    intWidth++;
                }
                // Stops at the first character that would exceed the width, for example length 5
                // on "中文a中" gives widths 2, 4 and 5, so "中文a", and the next character would reach
                // 7.
                if (intWidth <= length)
                {
                    sbResult.Append(chrArr[i]);
                }
                else
                {
                    break;
                }
            }
            return sbResult.ToString();
        }

        /// <summary>
        /// 分行添加文字项目，返回行数
        /// </summary>
        private int m_intPrintString(System.Drawing.Font p_ftn, string p_strCaption, string p_strContent, float p_fltX, float p_fltY, int p_intNumberPerLine)
        {
            // The content is split on "\n" only, so a preceding "\r" stays at the end of a line
            // and counts as width 1.
            int intLineCount = 0;
            Regex objRegex = new Regex("\n");
            string[] strParagraphs = objRegex.Split(p_strContent);
            List<string> lstLines = new List<string>();
            for (int i = 0; i < strParagraphs.Length; i++)
            {
                lstLines.AddRange(s_lstSplitString(strParagraphs[i], p_intNumberPerLine));
            }
            // Continuation lines get a one-space caption and are shifted right by 15.5 per caption
            // character, for example 5 × 15.5 = 77.5 for "检查部位:".
            string strBlankCaption = " ";
            float fltCaptionWidth = 15.5f * p_strCaption.Length;
            // Regex.Split always yields at least one piece, but empty pieces split into no lines,
            // so "" or "\n" ends here with just the caption and a count of 1.
            if (lstLines.Count == 0)
            {
                m_lstTextItem.Add(new clsTextItem(p_ftn, new PointF(p_fltX, p_fltY), m_objBrush, p_strCaption, "", 0));
                intLineCount = 1;
                return intLineCount;
            }
            foreach (string strLine in lstLines)
            {
                if (intLineCount == 0)
                {
                    m_lstTextItem.Add(new clsTextItem(p_ftn, new PointF(p_fltX, p_fltY), m_objBrush, p_strCaption, strLine, 0));
                }
                else
                {
                    m_lstTextItem.Add(new clsTextItem(p_ftn, new PointF(p_fltX + fltCaptionWidth, p_fltY), m_objBrush, strBlankCaption, strLine, 0));
                }
                // Each wrapped line drops one row; the returned count is added to m_intTitleLine,
                // which moves where the image section starts.
                p_fltY += c_fltTextHeight;
                intLineCount++;
            }
            return intLineCount;
        }
        #endregion

        #region 初始化窗体
        /// <summary>
        /// Builds the print document, preview dialog and print dialog and hooks PrintPage;
        /// printDialog shares m_ctlPrintDoc, so the printer chosen there is the one
        /// m_ctlPrintDoc.Print() uses.
        /// </summary>
        private void InitializeComponent()
        {
            m_ctlPrintDoc = new System.Drawing.Printing.PrintDocument();
            m_dlgPreview = new System.Windows.Forms.PrintPreviewDialog();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            m_ctlPrintDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.m_ctlPrintDoc_PrintPage);
            m_dlgPreview.AutoScrollMargin = new System.Drawing.Size(0, 0);
            m_dlgPreview.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            m_dlgPreview.ClientSize = new System.Drawing.Size(400, 300);
            m_dlgPreview.Enabled = true;
            m_dlgPreview.Name = "m_dlgPreview";
            m_dlgPreview.Visible = false;
            printDialog.Document = m_ctlPrintDoc;

        }
        #endregion

        /// <summary>
        /// 是否打印影像watermart
        /// </summary>
        public bool m_blImageIspBadges
        {
            set
            {
                // The badge image is drawn only when this is true and the value object holds a
                // badge image.
                m_blimageIspBadgesm = value;
            }
            get
            {
                return m_blimageIspBadgesm;
            }
        }


        #region 显示打印预览对话框
        /// <summary>
        /// 显示打印预览对话框
        /// </summary>
        public void ShowPrevPrintDialog()
        {
            // Builds the header items first, because the preview renders pages immediately through
            // m_ctlPrintDoc_PrintPage while ShowDialog is open.
            m_mthInitTextItem();
            m_dlgPreview.Document = m_ctlPrintDoc;
            // The fixed location is overridden in effect by the maximized state set next.
            m_dlgPreview.Location = new System.Drawing.Point(1025, 0);
            m_dlgPreview.WindowState = FormWindowState.Maximized;
            m_dlgPreview.Document.DefaultPageSettings.PrinterSettings.Copies = (short)1;
            m_dlgPreview.ShowDialog();
        }
        /// <summary>
        /// 显示打印机属性窗体
        /// </summary>
        public void ShowPrintDialog()
        {
            // Builds the header and sends the page straight to the printer; printDialog is not
            // shown here, only its copy count is set.
            m_mthInitTextItem();
            printDialog.PrinterSettings.Copies = (short)1;
            m_ctlPrintDoc.Print();
        }
        #endregion
        #region 页面打印方法
        /// <summary>
        /// Runs the same drawing stages as the PrintPage handler without the badge and without
        /// resetting the preview flag; m_mthDrawReportRoot places the footer from c_fltReportHeight
        /// whatever y it receives.
        /// </summary>
        public void m_mthBeginPrint(System.Drawing.Printing.PrintPageEventArgs e)
        {
            float fltTextBottom = 0;
            fltTextBottom = m_mthDrawTextItem(e.Graphics);
            fltTextBottom = m_mthDrawAllImage(e.Graphics, fltTextBottom);
            fltTextBottom = m_mthDrawExamineText(e.Graphics, fltTextBottom); //检查描述
            fltTextBottom = m_mthDrawReportRoot(e.Graphics, fltTextBottom); //结束
        }
        /// <summary>
        /// Runs for every render, including each preview refresh and the final print; HasMorePages
        /// is never set, so the document is always one page.
        /// </summary>
        private void m_ctlPrintDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            //标题
            float fltTextBottom = 0;

            //医院大标题 检查类型诊断报告
            fltTextBottom = m_mthDrawTextItem(e.Graphics);

            //点阵图放在此位置

            m_mthDrawImageBadges(e.Graphics);

            //图像
            fltTextBottom = m_mthDrawAllImage(e.Graphics, fltTextBottom);

            //检查描述
            fltTextBottom = m_mthDrawExamineText(e.Graphics, fltTextBottom); //检查描述

            //打印页脚
            fltTextBottom = m_mthDrawReportRoot(e.Graphics, fltTextBottom); //结束



            //公共      
            m_blnIsPrintPreview = false;



            // After the first render the preview flag is off, so later renders (a refresh, or
            // printing from the preview) show the exam date without time and take the print branch
            // of the footer.
            m_strExamineDate = m_objPrintValue.m_dtmExamineDate.ToString("yyyy.MM.dd");
            m_objExamineDate.m_strContext = m_strExamineDate;

        }
        #region 打印图像badges
        /// <summary>
        /// Draws nothing and throws nothing when there is no badge image or the flag is off.
        /// </summary>
        private void m_mthDrawImageBadges(Graphics g)
        {
            if (m_objPrintValue.m_imageBadges != null)
            {
                if (m_blImageIspBadges)
                {
                    try
                    {
                        // m_objPrintValue.m_imageBadges的宽度应该是100
                        float height = m_objPrintValue.m_imageBadges.Height * 100 / m_objPrintValue.m_imageBadges.Width;
                        g.DrawImage(m_objPrintValue.m_imageBadges, new RectangleF(100, c_fltTitle2Top - height / 2, 100, height));
                    }
                    catch
                    {
                        //不认识的图片会导致PDF打印报错
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Draws every non-null header item, then returns the header bottom from the row counter
        /// rather than from item positions, for example 160 + 4 × 30 = 280 on A4 with a one-line
        /// exam site.
        /// </summary>
        private float m_mthDrawTextItem(System.Drawing.Graphics g)
        {
            foreach (clsTextItem objText in m_lstTextItem)
            {
                if (objText != null)
                {
                    objText.m_mthPrint(g, true);
                }
            }
            return c_fltTextTop + (m_intTitleLine) * c_fltTextHeight;
        }
        /// <summary>
        /// Draws a reference line at y 10 across the report width with a small square every 100
        /// units; 650 / 100 = 6.5, so i runs 0 to 6 and draws 7 squares.
        /// </summary>
        private void m_mthDrawRule(System.Drawing.Graphics g)
        {
            //html标尺
            float fltLeft = c_fltReportLeft;
            float fltTop = 10;
            g.DrawLine(System.Drawing.Pens.Black, fltLeft, fltTop, fltLeft + c_fltReportWidth, fltTop);
            for (int i = 0; i < c_fltReportWidth / 100; i++)
            {
                g.DrawRectangle(System.Drawing.Pens.Black, fltLeft + 100 * i, fltTop, 2, 2);
            }
        }



        /// <summary>
        /// 打印1张图像
        /// </summary>
        /// <param name="objImage">图像</param>
        /// <param name="objPosition">位置</param>
        /// <param name="g"></param>
        private void m_mthDrawImage(jalmeDor.Pacs.ValueObject.clsImageReportPicture objImage, RectangleF objPosition, System.Drawing.Graphics g)
        {

            // Fits the image to half of m_szImage keeping its aspect ratio; for example a 512×512
            // image with a 300×300 m_szImage gives rates of 3.41, a 150×150 drawing, and offsets
            // of 75 and 75.
            bool blnIsDraw = true;
            int intOffset = 10;
            float fltWidthRate = (float)objImage.m_objImage.Width * 2 / m_objPrintValue.m_szImage.Width;
            float fltHeightRate = (float)objImage.m_objImage.Height * 2 / m_objPrintValue.m_szImage.Height;
            float fltScaleRate = fltWidthRate > fltHeightRate ? fltWidthRate : fltHeightRate;

            float fltWidth = objImage.m_objImage.Width / fltScaleRate;
            float fltHeight = objImage.m_objImage.Height / fltScaleRate;
            float fltX = (m_objPrintValue.m_szImage.Width - fltWidth) / 2;
            float fltY = (m_objPrintValue.m_szImage.Height - fltHeight) / 2;

            if (blnIsDraw)
            {

                // A faint dashed green frame (alpha 100, 2 on 4 off) marks the slot whenever it is
                // more than 10 larger than the scaled image in either direction.
                if (objPosition.Width > fltWidth + intOffset || objPosition.Height > fltHeight + intOffset)
                {
                    Pen p = new Pen(Color.FromArgb(100, 0, 128, 0));
                    p.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                    p.DashPattern = new float[] { 2, 4 };

                    g.DrawRectangle(p, objPosition.X, objPosition.Y, objPosition.Width, objPosition.Height);
                }
            }
            // The CT_Huan version stretches the image over the whole slot rectangle; other
            // versions draw the scaled image offset inside the m_szImage box from the slot's
            // top-left corner.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.CT_Huan) == true)
            {
                g.DrawImage(objImage.m_objImage, new RectangleF((objPosition.Left), objPosition.Y, objPosition.Width, objPosition.Height));
            }
            else
            {

                g.DrawImage(objImage.m_objImage, new RectangleF(objPosition.Left + fltX, objPosition.Y + fltY, fltWidth, fltHeight));
            }
        }
        /// <summary>
        /// 打印多张图像
        /// </summary>
        /// <param name="g"></param>
        /// <param name="fltTop">起始点Y</param>
        private float m_mthDrawAllImage(System.Drawing.Graphics g, float fltTop)
        {

            // Returns the y where the text below the images should start; the value differs by
            // path (layout object, CT_Huan pair, or grid).
            float fltLeft = c_fltReportLeft;
            fltLeftP = c_fltReportLeft;
            fltTopP = fltTop;
            // Leaves one text row between the header and the first image.
            fltTop += c_fltTextHeight; //打印图像距标题文字


            #region 防止打印图像过大
            if (m_objPrintSet != null)
            {
                // With a layout object, the image area is what remains after the header, seven
                // rows and both text blocks measured in the normal font with a floor of 50 each,
                // for example A4 850 − (160 + 210 + 100) = 380 for short texts.
                float fltAdviceH = 0.0f;
                //调用文字大小计算高度
                fltH1 = g.MeasureString(m_objPrintValue.m_strExamineDesc, this.m_fntNormal, (int)c_fltReportWidth).Height;
                fltH2 = g.MeasureString(m_objPrintValue.m_strExaminePrompt, this.m_fntNormal, (int)c_fltReportWidth).Height;
                fltAdviceH = (fltH1 < 50 ? 50 : fltH1) + (fltH2 < 50 ? 50 : fltH2);
                fltImageHeight = c_fltReportHeight - (c_fltTextTop + 7 * c_fltTextHeight + fltAdviceH);
                // The floor of 100 is applied on every render that needs it.
                if (fltImageHeight < 100)
                {
                    fltImageHeight = 100;
                }
                // The area is 10 shorter than the computed height and starts below the one-row
                // gap.
                m_objPrintSet.m_szArea = new SizeF(c_fltReportWidth, fltImageHeight - 10);
                m_objPrintSet.m_ptOrigin = new PointF(c_fltReportLeft, fltTop);
                //非CT后处理版本按打印设置打印
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.CT_Huan) != true)
                {
                    #region 根据值加载方式和标题
                    // Outside CT_Huan, the layout object draws all images and its returned height
                    // is stored in m_intImageHeight, which drives the text-fit arithmetic in
                    // m_mthDrawExamineText.
                    float fltImagehtmp = m_objPrintSet.ToPrint(g);
                    m_intImageHeight = (int)fltImagehtmp;
                    return fltTop + fltImagehtmp + c_fltTextHeight;
                    #endregion
                }
            }
            #endregion
            // Without a layout object and without images, only the one-row gap is consumed.
            if (m_objPrintValue.m_objImages == null)
                return fltTop;

            #region 限制图像最大尺寸
            // Caps each image cell at half the report width minus the spacing, keeping aspect, for
            // example A4 650 / 2 − 10 = 315 wide.
            float fltTempMaxPicSize = (c_fltReportWidth / 2) - c_fltImageDistance;
            if (m_objPrintValue.m_szImage.Width > fltTempMaxPicSize)
            {
                float fltTempMaxHeightSize = fltTempMaxPicSize * m_objPrintValue.m_szImage.Height / m_objPrintValue.m_szImage.Width;
                m_objPrintValue.m_szImage = new SizeF(fltTempMaxPicSize, fltTempMaxHeightSize);//设置浮动图像的宽高
            }
            #endregion
            // Cells per row by integer division, for example 650 / (315 + 10) = 2; the width cap
            // above keeps this at 2 or more.
            int intImageCount = (int)c_fltReportWidth / (int)(m_objPrintValue.m_szImage.Width + c_fltImageDistance);

            float fltMaxY = fltTop;

            #region ct后处理打印
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.CT_Huan) == true)
            {
                // CT_Huan shows at most the first two slots in 280×240 boxes: one image at left +
                // 160, or two at left + 13 and left + 335. The returned y is 250 below the section
                // top when the array is non-empty.
                int intborder = (m_objPrintValue.m_objImages.Length >= 2 ? 2 : m_objPrintValue.m_objImages.Length);
                for (int i = 0; i < m_objPrintValue.m_objImages.Length; i++)
                {
                    if (m_objPrintValue.m_objImages[i] == null)
                    {
                        //控制浮动图像为空时，顺序重排
                        continue;
                    }
                    if (i == 2)
                    {
                        //超过两个不显示第三个
                        break;
                    }
                    float fltPicLeft = 0.0f;
                    if (i == 0 && intborder == 1)
                        fltPicLeft = (float)(160 + c_fltReportLeft);
                    else if (i == 0 && intborder == 2)
                        fltPicLeft = (float)(13 + c_fltReportLeft);
                    else
                        fltPicLeft = (float)(335 + c_fltReportLeft);

                    m_mthDrawImage(m_objPrintValue.m_objImages[i], new RectangleF(fltPicLeft, fltTop, 280f, 240), g);
                }
                if (intborder > 0)
                {
                    return fltMaxY + 250;
                }
                else
                {
                    return fltMaxY;
                }
            }
            else
            {
                // Grid position comes from the array index i, so a null entry is skipped but its
                // cell stays empty, and later images do not move up.
                for (int i = 0; i < m_objPrintValue.m_objImages.Length; i++)
                {
                    if (m_objPrintValue.m_objImages[i] == null)
                    {
                        //控制浮动图像为空时，顺序重排
                        continue;
                    }

                    // Column i % count and row i / count, for example i = 3 with 2 per row sits in
                    // column 1, row 1.
                    float fltPicLeft = fltLeft + (i % intImageCount) * (m_objPrintValue.m_szImage.Width + c_fltImageDistance);
                    float fltPicY = fltTop + (i / intImageCount) * (m_objPrintValue.m_szImage.Height + c_fltImageDistance);
                    fltMaxY = fltPicY + m_objPrintValue.m_szImage.Height + c_fltImageDistance;
                    // Each slot is 1.2 times m_szImage; fltMaxY tracks the bottom of the last
                    // drawn image plus spacing and stays at fltTop if every entry is null.
                    m_mthDrawImage(m_objPrintValue.m_objImages[i], new RectangleF(fltPicLeft, fltPicY, (float)(m_objPrintValue.m_szImage.Width * 1.2), (float)(m_objPrintValue.m_szImage.Height * 1.2)), g);
                }

                return fltMaxY;
            }
            #endregion
        }

        #endregion
        #region 检查描述方法
        /// <summary>
        /// 设置 true  左缩进
        /// Get
        /// </summary>
        public bool m_TextContextLeftIn
        {
            set
            {
                m_TextContextLeftInd = value;
            }
            get
            {
                return m_TextContextLeftInd;
            }
        }

        /// <summary>
        /// 检查描述字体设置
        /// Set
        /// Get
        /// </summary>
        public Font m_TextContextFont
        {
            // Shares the same field as clsPrintRichTextContextFont, so setting it replaces the
            // body font used by the next render's fit and drawing.
            set
            {
                clsPrintRichTextContextFont = value;
            }
            get
            {
                return clsPrintRichTextContextFont;
            }
        }
        /// <summary>
        /// 设置打几个回车
        /// Set
        /// Get
        /// </summary>
        public int m_clsTextContextStanza
        {
            // Read and written by the fit passes in m_mthDrawExamineText, so a value set here can
            // be lowered or raised during rendering.
            set
            {
                clsPrintRichTextContextStanza = value;
            }
            get
            {
                return clsPrintRichTextContextStanza;
            }
        }
        /// <summary>
        /// 设置一页小于800felat 自适应增加行距
        /// true
        /// false
        /// </summary>
        public bool m_BlnAutomation
        {
            set
            {
                m_blnAutomation = value;
            }
            get
            {
                return m_blnAutomation;
            }
        }

        /// <summary>
        /// 文字字符自适应
        /// </summary>
        public bool m_BlnAutomationFont
        {
            set
            {
                m_blnAutomationFont = value;
            }
            get
            {
                return m_blnAutomationFont;
            }
        }
        //全部向左缩进
        public bool m_blContextAllIn
        {
            set
            {
                m_blContextAllInd = value;
            }
            get
            {
                return m_blContextAllInd;
            }
        }
        /// <summary>
        /// 诊断意见向左缩进
        /// </summary>
        public bool m_blReferenceAllIn
        {
            set
            {
                m_blReferenceAllInd = value;
            }
            get
            {
                return m_blReferenceAllInd;
            }
        }
        /// <summary>
        /// 诊断意见
        /// </summary>
        public bool m_blReferenceIn
        {
            set
            {
                m_blReferenceInd = value;
            }
            get
            {
                return m_blReferenceInd;
            }
        }
        /// <summary>
        /// 图像高度
        /// </summary>
        public int m_IntImageHeight
        {
            // Overwritten on every render that uses the layout object outside CT_Huan; otherwise
            // it keeps whatever was last set here, starting at 0.
            set
            {
                m_intImageHeight = value;
            }
            get
            {
                return m_intImageHeight;
            }
        }
        /// <summary>
        /// 获取是否行间距
        /// </summary>
        public bool m_blRowSpace
        {
            set
            {
                m_blRowSpaced = value;
            }
            get
            {
                return m_blRowSpaced;
            }
        }

        private float m_mthDrawExamineText(System.Drawing.Graphics g, float fltTop)
        {
            // Fits the text to the page with the model H1 + H2 + m_intImageHeight + stanza × 10 +
            // font size + 60. With a layout object it shrinks at 620 or more and grows at 580 or
            // less; without one the thresholds are 580 and 550.
            if (m_objPrintSet != null)
            {
                #region 调用文字大小计算高度
                // When both automatic flags are true, nothing is changed and the current font and
                // stanza count are kept.
                if (m_blnAutomation == false || m_BlnAutomationFont == false)
                {
                    fltH1 = g.MeasureString(m_objPrintValue.m_strExamineDesc, this.clsPrintRichTextContextFont, (int)c_fltReportWidth).Height;
                    fltH2 = g.MeasureString(m_objPrintValue.m_strExaminePrompt, this.clsPrintRichTextContextFont, (int)c_fltReportWidth).Height;
                    // For example 200 + 80 + 300 + 6 × 10 + 14 + 60 = 714 is at least 620, so the
                    // shrink pass runs; a total of 560 takes the grow pass; totals from 581 to 619
                    // change nothing.
                    float fltmidHeight = fltH1 + fltH2 + m_intImageHeight + this.m_clsTextContextStanza * 10+ (int)this.m_TextContextFont.Size + 60;
                    //控制行间距
                    if (fltmidHeight >= 620)
                    {
                        // Each outer step may first lower the stanza count and then sets the font
                        // to size j; the first step re-creates the current size, so real shrinking
                        // starts on the second step and never goes below 8.
                        for (int j = (int)this.clsPrintRichTextContextFont.Size; j >= 8; j--)
                        {
                            //控制回车
                            if (m_blnAutomation == false)
                            {
                                // The fit is checked with the current stanza count before
                                // assigning i1, so each iteration lowers the count by one at most,
                                // never below 1, and stops as soon as the page fits.
                                for (int i1 = clsPrintRichTextContextStanza; i1 >= 1; i1--)
                                {
                                    fltH1 = g.MeasureString(m_objPrintValue.m_strExamineDesc, this.clsPrintRichTextContextFont, (int)c_fltReportWidth).Height;
                                    fltH2 = g.MeasureString(m_objPrintValue.m_strExaminePrompt, this.clsPrintRichTextContextFont, (int)c_fltReportWidth).Height;
                                    // A zero height, meaning empty text, is treated as 20 so that
                                    // empty blocks still reserve some room.
                                    if (fltH2 == 0)
                                    {
                                        fltH2 = 20;
                                    }
                                    if (fltH1 == 0)
                                    {
                                        fltH1 = 20;
                                    }
                                    if (fltH1 + fltH2 + m_intImageHeight + this.m_clsTextContextStanza * 10 + (int)this.m_TextContextFont.Size +60  < 620)
                                    {
                                        break;
                                    }

                                    m_clsTextContextStanza = i1;
                                    
                                }
                            }
                            //是否小于字体下限
                            if (m_BlnAutomationFont == false)
                            {
                                // Re-measures with the current font and leaves the outer loop once
                                // the page fits; if the font flag is true, the else branch ends
                                // the outer loop after one stanza pass.
                                fltH1 = g.MeasureString(m_objPrintValue.m_strExamineDesc, this.clsPrintRichTextContextFont, (int)c_fltReportWidth).Height;
                                fltH2 = g.MeasureString(m_objPrintValue.m_strExaminePrompt, this.clsPrintRichTextContextFont, (int)c_fltReportWidth).Height;
                                if (fltH2 == 0)
                                {
                                    fltH2 = 20;
                                }
                                if (fltH1 == 0)
                                {
                                    fltH1 = 20;
                                }
                                if (fltH1 + fltH2 + m_intImageHeight + this.m_clsTextContextStanza * 10 + (int)this.m_TextContextFont.Size +60  < 620)
                                {
                                    break;
                                }
                                clsPrintRichTextContextFont = new Font("宋体", j, FontStyle.Regular);
                                
                            }
                            else
                            {
                                break;
                            }
                           
                            
                        }
                    }
                    //控制一页行距
                    if (fltmidHeight <= 580)
                    {
                        // Grow pass: the font is raised one size at a time up to 50 until the
                        // total reaches 580, then the stanza count is set to j, and the outer loop
                        // raises it until the total reaches 580 or j passes 50.
                        for (int j = clsPrintRichTextContextStanza; j <= 50; j++)
                        {
                            if (m_BlnAutomationFont == false)
                            {
                                for (int i1 = (int)this.clsPrintRichTextContextFont.Size; i1 <= 50; i1++)
                                {
                                    fltH1 = g.MeasureString(m_objPrintValue.m_strExamineDesc, this.clsPrintRichTextContextFont, (int)c_fltReportWidth).Height;
                                    fltH2 = g.MeasureString(m_objPrintValue.m_strExaminePrompt, this.clsPrintRichTextContextFont, (int)c_fltReportWidth).Height;
                                    if (fltH2 == 0)
                                    {
                                        fltH2 = 20;
                                    }
                                    if (fltH1 == 0)
                                    {
                                        fltH1 = 20;
                                    }
                                    if (fltH1 + fltH2 + m_intImageHeight + this.m_clsTextContextStanza * 10 + (int)this.m_TextContextFont.Size +60  >= 580)
                                        break;
                                    
                                    clsPrintRichTextContextFont = new Font("宋体", i1, FontStyle.Regular);
                                }
                            }
                            if (m_blnAutomation == false)
                            {

                                fltH1 = g.MeasureString(m_objPrintValue.m_strExamineDesc, this.clsPrintRichTextContextFont, (int)c_fltReportWidth).Height;
                                fltH2 = g.MeasureString(m_objPrintValue.m_strExaminePrompt, this.clsPrintRichTextContextFont, (int)c_fltReportWidth).Height;
                                if (fltH2 == 0)
                                {
                                    fltH2 = 20;
                                }
                                if (fltH1 == 0)
                                {
                                    fltH1 = 20;
                                }
                                if (fltH1 + fltH2 + m_intImageHeight + this.m_clsTextContextStanza * 10 + (int)this.m_TextContextFont.Size +60  >= 580)
                                    break;
                                m_clsTextContextStanza = j;
                            }
                            
                            else
                            {
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
            else
            {
                // Without a layout object, the heights are measured in the body font; in the
                // stanza pass a zero height counts as 100, and in the font and grow passes any
                // height below 100 counts as 100.
                fltH1 = g.MeasureString(m_objPrintValue.m_strExamineDesc, this.clsPrintRichTextContextFont, (int)c_fltReportWidth).Height;
                fltH2 = g.MeasureString(m_objPrintValue.m_strExaminePrompt, this.clsPrintRichTextContextFont, (int)c_fltReportWidth).Height;
                float fltmidHeight = fltH1 + fltH2 + m_intImageHeight + this.m_clsTextContextStanza * 10+ (int)this.m_TextContextFont.Size + 60;
                //控制行间距
                if (fltmidHeight >= 580)
                {
                    for (int j = (int)this.clsPrintRichTextContextFont.Size; j >= 8; j--)
                    {
                        //控制回车
                        if (m_blnAutomation == false)
                        {
                            for (int i1 = clsPrintRichTextContextStanza; i1 >= 1; i1--)
                            {
                                fltH1 = g.MeasureString(m_objPrintValue.m_strExamineDesc, this.clsPrintRichTextContextFont, (int)c_fltReportWidth).Height;
                                fltH2 = g.MeasureString(m_objPrintValue.m_strExaminePrompt, this.clsPrintRichTextContextFont, (int)c_fltReportWidth).Height;
                                if (fltH2 == 0)
                                {
                                    fltH2 = 100;
                                }
                                if (fltH1 == 0)
                                {
                                    fltH1 = 100;
                                }
                                if (fltH1 + fltH2 + m_intImageHeight + this.m_clsTextContextStanza * 10 + (int)this.m_TextContextFont.Size +60  < 580)
                                {
                                    break;
                                }

                                m_clsTextContextStanza = i1;
                            }
                        }
                        //是否小于字体下限
                        if (m_BlnAutomationFont == false)
                        {
                            fltH1 = g.MeasureString(m_objPrintValue.m_strExamineDesc, this.clsPrintRichTextContextFont, (int)c_fltReportWidth).Height;
                            fltH2 = g.MeasureString(m_objPrintValue.m_strExaminePrompt, this.clsPrintRichTextContextFont, (int)c_fltReportWidth).Height;
                            // Flooring both blocks at 100 makes short texts count as if they
                            // filled 100 units each, so short reports shrink less readily.
                            if (fltH2 < 100)
                            {
                                fltH2 = 100;
                            }
                            if (fltH1 < 100)
                            {
                                fltH1 = 100;
                            }
                            if (fltH1 + fltH2 + m_intImageHeight + this.m_clsTextContextStanza * 10 + (int)this.m_TextContextFont.Size +60  < 580)
                            {
                                break;
                            }
                            clsPrintRichTextContextFont = new Font("宋体", j, FontStyle.Regular);

                        }
                        else
                        {
                            break;
                        }

                    }
                }
                //控制一页行距
                if (fltmidHeight <= 550)
                {
                    for (int j = clsPrintRichTextContextStanza; j <= 50; j++)
                    {
                        if (m_BlnAutomationFont == false)
                        {
                            for (int i1 = (int)this.clsPrintRichTextContextFont.Size; i1 <= 50; i1++)
                            {
                                fltH1 = g.MeasureString(m_objPrintValue.m_strExamineDesc, this.clsPrintRichTextContextFont, (int)c_fltReportWidth).Height;
                                fltH2 = g.MeasureString(m_objPrintValue.m_strExaminePrompt, this.clsPrintRichTextContextFont, (int)c_fltReportWidth).Height;
                                if (fltH2 < 100)
                                {
                                    fltH2 = 100;
                                }
                                if (fltH1 < 100)
                                {
                                    fltH1 = 100;
                                }
                                if (fltH1 + fltH2 + m_intImageHeight + this.m_clsTextContextStanza * 10 + (int)this.m_TextContextFont.Size +60  >= 550)
                                    break;
                                // Growth stops at size 20 here: once the candidate reaches 20 it
                                // is applied and the loop ends, and a font already at 20 or more
                                // is re-created at its own size.
                                if (i1 >= 20)
                                {
                                    clsPrintRichTextContextFont = new Font("宋体", i1, FontStyle.Regular);
                                    break;
                                }
                                else
                                {
                                    clsPrintRichTextContextFont = new Font("宋体", i1, FontStyle.Regular);
                                }
                            }
                        }
                        if (m_blnAutomation == false)
                        {

                            fltH1 = g.MeasureString(m_objPrintValue.m_strExamineDesc, this.clsPrintRichTextContextFont, (int)c_fltReportWidth).Height;
                            fltH2 = g.MeasureString(m_objPrintValue.m_strExaminePrompt, this.clsPrintRichTextContextFont, (int)c_fltReportWidth).Height;
                            if (fltH2 < 100)
                            {
                                fltH2 = 100;
                            }
                            if (fltH1 < 100)
                            {
                                fltH1 = 100;
                            }
                            if (fltH1 + fltH2 + m_intImageHeight + this.m_clsTextContextStanza * 10 + (int)this.m_TextContextFont.Size +60  >= 550)
                                break;
                            m_clsTextContextStanza = j;
                        }

                        else
                        {
                            break;
                        }
                    }
                }
            }
            //设置继承参数
            s_intStanzaSize = m_clsTextContextStanza;
            // Publishes the fitted stanza count and font size in statics; the image heading below
            // reads s_intFontSize.
            s_intFontSize = (int)clsPrintRichTextContextFont.Size;
            #region 图像标题
            // The image heading goes at the header bottom (c_fltTextTop + rows × c_fltTextHeight),
            // at x 70 on B5 or 85 otherwise; sub-report type 1 adds the wrist-bone standard label.
            if (m_objPrintValue.m_objImages != null && m_objPrintValue.m_intSubReportType == 0 && m_objPrintValue.m_objImages.Length != 0)
            {
                //显示图像

                if (printSet.PageSize.ToUpper() == "B5")
                    g.DrawString("图像:", new System.Drawing.Font("宋体",s_intFontSize, FontStyle.Bold), m_objBrush, 70, c_fltTextTop + c_fltTextHeight * m_intTitleLine);
                else
                    g.DrawString("图像:", new System.Drawing.Font("宋体", s_intFontSize, FontStyle.Bold), m_objBrush, 85, c_fltTextTop + c_fltTextHeight * m_intTitleLine);
            }
            else if (m_objPrintValue.m_objImages != null && m_objPrintValue.m_intSubReportType == 1 && m_objPrintValue.m_objImages.Length != 0)
            {
                //显示图像

                if (printSet.PageSize.ToUpper() == "B5")
                    g.DrawString("图像:        中国人手腕骨发育标准CHN测量法：(左手正位片)", new System.Drawing.Font("宋体", s_intFontSize, FontStyle.Bold), m_objBrush, 70, c_fltTextTop + c_fltTextHeight * m_intTitleLine);
                else
                    g.DrawString("图像:        中国人手腕骨发育标准CHN测量法：(左手正位片)", new System.Drawing.Font("宋体", s_intFontSize, FontStyle.Bold), m_objBrush, 85, c_fltTextTop + c_fltTextHeight * m_intTitleLine);

            }
            else if (m_objPrintValue.m_objImages == null || m_objPrintValue.m_objImages.Length==0)
            {
                // Without images, the text starts higher by one line height of the body font,
                // measured on a two-character string.
                fltTop -= g.MeasureString("缩进", this.clsPrintRichTextContextFont, (int)c_fltReportWidth).Height;//字号自动控制行距
            }
            #endregion
            bool isPrintModify = false;
            // Created with the fitted font and colour on each render.
            objPrint = new clsPrintRichTextContext(Color.Black, clsPrintRichTextContextFont);
            objPrint.m_BlnPrintModifySign = isPrintModify;
            m_TempstrExamineDesc = m_objPrintValue.m_strExamineDesc;
            m_TempstrExaminePrompt = m_objPrintValue.m_strExaminePrompt;
            ////标题
            fltTop += c_fltTextHeight + 5;
            
            
            // Initial height of the target rectangle handed to the XML renderer; it is replaced by
            // the renderer's return value.
            int fltBottom = 50;
            float rowindent = 0.0f;
            // Sub-report type 0 prints the description block; any other type prints the bone-age
            // table instead.
            if (m_objPrintValue.m_intSubReportType == 0)
            {
                #region 技师描述
                //标题  
                clsPrintRichTextContextFont = new System.Drawing.Font("宋体", clsPrintRichTextContextFont.Size, FontStyle.Regular);
                // Moves up 35 before the "影像描述:" heading, and B5 draws that heading 30 lower than
                // the default layout.
                fltTop -= 35 ;
                if (printSet.PageSize.ToUpper() == "B5")
                    g.DrawString("影像描述:", clsPrintRichTextContextFont, m_objBrush, c_fltReportLeft, fltTop + 30);
                else
                    g.DrawString("影像描述:", clsPrintRichTextContextFont, m_objBrush, c_fltReportLeft, fltTop);
                clsPrintRichTextContextFont = new System.Drawing.Font("宋体", clsPrintRichTextContextFont.Size, FontStyle.Regular);
                // Gap under the heading, for example half of 30 plus 14 × 1.3 = 33.2 on A4 with a
                // 14-point font; B5 adds 25 more.
                fltTop += c_fltTextHeight * 0.5f + clsPrintRichTextContextFont.Size * 1.3f;
                if (printSet.PageSize.ToUpper() == "B5")
                    fltTop += 25; //打印检查描述文本
                // Receives both the plain description and its XML form.
                clsPrintXmlText objXML = new clsPrintXmlText(clsPrintRichTextContextFont, Color.Black, m_objPrintValue.m_strExamineDesc, m_objPrintValue.m_strExamineDescXML, isPrintModify);
                // The indent unit is the rendered width of a two-character string in the body
                // font; it is used as the first-line indent here and as the block shift for the
                // indent flags.
                rowindent = g.MeasureString("缩进", clsPrintRichTextContextFont, (int)c_fltReportWidth).Width;
                if (m_TextContextLeftInd)
                {
                    objXML.m_intRowIndent = (int)rowindent;
                }
                else
                {
                    objXML.m_intRowIndent = 0;
                }
                // Row spacing passes through the shared static in whichever direction m_blRowSpace
                // selects.
                if (m_blRowSpace)
                {
                    objXML.m_intRowSpacing = s_intRowSpace;
                }
                else
                {
                    s_intRowSpace = objXML.m_intRowSpacing;
                }
                Rectangle rectdesc;
                if (m_blContextAllIn)
                {
                    rectdesc = new System.Drawing.Rectangle((int)c_fltReportLeft + (int)rowindent, (int)fltTop, (int)c_fltReportWidth, fltBottom);
                }
                else
                {
                    rectdesc = new System.Drawing.Rectangle((int)c_fltReportLeft, (int)fltTop, (int)c_fltReportWidth, fltBottom);
                }
                // The renderer's return value, minus 16, is added to fltTop to get below the
                // description.
                fltBottom = objXML.m_mthToPaint(g, rectdesc, true);
                //回车次数
                fltTop +=fltBottom-16 ;
                // Both branches add the same gap of stanza count × 10 plus the integer font size,
                // for example 20 × 10 + 14 = 214.
                if (m_objPrintValue.m_objImages != null  && m_objPrintValue.m_objImages.Length != 0)
                    fltTop += m_clsTextContextStanza*10 + (int)m_TextContextFont.Size;
                else
                    fltTop += m_clsTextContextStanza * 10 + (int)m_TextContextFont.Size;

                #endregion
            }
            else
            {
                #region 骨骺测画
                // Bone-age table: left and right edges and a row pitch of 25 on B5 or 30
                // otherwise, starting 20 above the current y.
                float rectleft, rectright, linejianju;
                if (printSet.PageSize.ToUpper() == "B5")
                {
                    rectleft = 70;
                    rectright = 700;
                    linejianju = 25;
                }
                else
                {
                    rectleft = 85;
                    rectright = 725;
                    linejianju = 30;

                }
                float linetop = fltTop - 20;
                float y = fltTop - 20;
                //表格，内容

                string strdata;
                // Draws 9 horizontal lines, making 8 rows; y ends one pitch past the last line, so
                // the line below subtracts one pitch to get that line's y, for example linetop +
                // 240 on A4.
                for (int i = 0; i <= 8; i++)
                {

                    g.DrawLine(System.Drawing.Pens.Black, rectleft, y, rectright, y);
                    y += linejianju;
                }
                float linebottom;
                if (printSet.PageSize.ToUpper() == "B5")
                {

                    linebottom = y - 25;
                }
                else
                {
                    linebottom = y - 30;

                }
                // The vertical dividers sit at offsets 0, 150, 210, 290, 490 and 560 from the left
                // edge, plus the right edge itself.
                float x = rectleft;
                g.DrawLine(System.Drawing.Pens.Black, x, linetop, x, linebottom);
                x += 150;
                g.DrawLine(System.Drawing.Pens.Black, x, linetop, x, linebottom);
                x += 60;
                g.DrawLine(System.Drawing.Pens.Black, x, linetop, x, linebottom);
                x += 80;
                g.DrawLine(System.Drawing.Pens.Black, x, linetop, x, linebottom);
                x += 200;
                g.DrawLine(System.Drawing.Pens.Black, x, linetop, x, linebottom);
                x += 70;
                g.DrawLine(System.Drawing.Pens.Black, x, linetop, x, linebottom);
                x += 60;
                g.DrawLine(System.Drawing.Pens.Black, rectright, linetop, rectright, linebottom);

                // The rows use a fixed 12-point SimSun font independent of the fitted body font;
                // the header is 8 below the top and the rows step by 25 on B5 (33, 58, ...).
                if (printSet.PageSize.ToUpper() == "B5")
                {
                    strdata = "     测量骨        等级     得分            测量骨          等级     得分";
                    g.DrawString(strdata, new Font("SimSun", 12), Brushes.Black, rectleft, linetop + 8);

                    // Each row pairs one bone from levels and scores 01–07 with one from 08–14;
                    // the total is drawn bold, 90 left of the right edge.
                    strdata = "    桡 骨 骺         " + m_objPrintValue.m_intLevel01.ToString()
                          + "       " + m_objPrintValue.m_intScore01.ToString()
                          + "        第三指中节指骨骺       " + m_objPrintValue.m_intLevel08.ToString()
                          + "       " + m_objPrintValue.m_intScore08.ToString();
                    g.DrawString(strdata, new Font("SimSun", 12), Brushes.Black, rectleft, linetop + 33);

                    strdata = "   第一掌骨骺        " + m_objPrintValue.m_intLevel02.ToString()
                          + "       " + m_objPrintValue.m_intScore02.ToString()
                          + "        第五指中节指骨骺       " + m_objPrintValue.m_intLevel09.ToString()
                          + "       " + m_objPrintValue.m_intScore09.ToString();
                    g.DrawString(strdata, new Font("SimSun", 12), Brushes.Black, rectleft, linetop + 58);

                    strdata = "   第三掌骨骺        " + m_objPrintValue.m_intLevel03.ToString()
                          + "       " + m_objPrintValue.m_intScore03.ToString()
                          + "        第一指远节指骨骺       " + m_objPrintValue.m_intLevel10.ToString()
                          + "       " + m_objPrintValue.m_intScore10.ToString();
                    g.DrawString(strdata, new Font("SimSun", 12), Brushes.Black, rectleft, linetop + 83);

                    strdata = "   第五掌骨骺        " + m_objPrintValue.m_intLevel04.ToString()
                          + "       " + m_objPrintValue.m_intScore04.ToString()
                          + "        第三指远节指骨骺       " + m_objPrintValue.m_intLevel11.ToString()
                          + "       " + m_objPrintValue.m_intScore11.ToString();

                    g.DrawString(strdata, new Font("SimSun", 12), Brushes.Black, rectleft, linetop + 108);
                    strdata = " 第一指近节骨骺      " + m_objPrintValue.m_intLevel05.ToString()
                        + "       " + m_objPrintValue.m_intScore05.ToString()
                        + "        第五指远节指骨骺       " + m_objPrintValue.m_intLevel12.ToString()
                        + "       " + m_objPrintValue.m_intScore12.ToString();
                    g.DrawString(strdata, new Font("SimSun", 12), Brushes.Black, rectleft, linetop + 133);

                    strdata = " 第三指近节骨骺      " + m_objPrintValue.m_intLevel06.ToString()
                          + "       " + m_objPrintValue.m_intScore06.ToString()
                          + "            头 状 骨           " + m_objPrintValue.m_intLevel13.ToString()
                         + "       " + m_objPrintValue.m_intScore13.ToString();
                    g.DrawString(strdata, new Font("SimSun", 12), Brushes.Black, rectleft, linetop + 158);

                    strdata = " 第五指近节骨骺      " + m_objPrintValue.m_intLevel07.ToString()
                          + "       " + m_objPrintValue.m_intScore07.ToString()
                          + "              钩 骨            " + m_objPrintValue.m_intLevel14.ToString()
                          + "       " + m_objPrintValue.m_intScore14.ToString();
                    g.DrawString(strdata, new Font("SimSun", 12), Brushes.Black, rectleft, linetop + 183);
                    strdata = "总分: " + m_objPrintValue.m_intTotalScore.ToString();
                    g.DrawString(strdata, new Font("SimSun", 12, FontStyle.Bold), Brushes.Black, rectright - 90, linetop + 210);
                }
                else
                {
                    // Default layout: the same table with rows stepping by 30 (38, 68, ...) and
                    // the total at +250.
                    strdata = "     测量骨        等级     得分            测量骨          等级     得分";
                    g.DrawString(strdata, new Font("SimSun", 12), Brushes.Black, rectleft, linetop + 8);

                    strdata = "    桡 骨 骺         " + m_objPrintValue.m_intLevel01.ToString()
                          + "       " + m_objPrintValue.m_intScore01.ToString()
                          + "        第三指中节指骨骺       " + m_objPrintValue.m_intLevel08.ToString()
                          + "       " + m_objPrintValue.m_intScore08.ToString();
                    g.DrawString(strdata, new Font("SimSun", 12), Brushes.Black, rectleft, linetop + 38);
                    strdata = "   第一掌骨骺        " + m_objPrintValue.m_intLevel02.ToString()
                          + "       " + m_objPrintValue.m_intScore02.ToString()
                          + "        第五指中节指骨骺       " + m_objPrintValue.m_intLevel09.ToString()
                          + "       " + m_objPrintValue.m_intScore09.ToString();
                    g.DrawString(strdata, new Font("SimSun", 12), Brushes.Black, rectleft, linetop + 68);
                    strdata = "   第三掌骨骺        " + m_objPrintValue.m_intLevel03.ToString()
                          + "       " + m_objPrintValue.m_intScore03.ToString()
                          + "        第一指远节指骨骺       " + m_objPrintValue.m_intLevel10.ToString()
                          + "       " + m_objPrintValue.m_intScore10.ToString();
                    g.DrawString(strdata, new Font("SimSun", 12), Brushes.Black, rectleft, linetop + 98);

                    strdata = "   第五掌骨骺        " + m_objPrintValue.m_intLevel04.ToString()
                          + "       " + m_objPrintValue.m_intScore04.ToString()
                          + "        第三指远节指骨骺       " + m_objPrintValue.m_intLevel11.ToString()
                          + "       " + m_objPrintValue.m_intScore11.ToString();

                    g.DrawString(strdata, new Font("SimSun", 12), Brushes.Black, rectleft, linetop + 128);
                    strdata = " 第一指近节骨骺      " + m_objPrintValue.m_intLevel05.ToString()
                        + "       " + m_objPrintValue.m_intScore05.ToString()
                        + "        第五指远节指骨骺       " + m_objPrintValue.m_intLevel12.ToString()
                        + "       " + m_objPrintValue.m_intScore12.ToString();
                    g.DrawString(strdata, new Font("SimSun", 12), Brushes.Black, rectleft, linetop + 158);

                    strdata = " 第三指近节骨骺      " + m_objPrintValue.m_intLevel06.ToString()
                          + "       " + m_objPrintValue.m_intScore06.ToString()
                          + "            头 状 骨           " + m_objPrintValue.m_intLevel13.ToString()
                         + "       " + m_objPrintValue.m_intScore13.ToString();
                    g.DrawString(strdata, new Font("SimSun", 12), Brushes.Black, rectleft, linetop + 188);

                    strdata = " 第五指近节骨骺      " + m_objPrintValue.m_intLevel07.ToString()
                          + "       " + m_objPrintValue.m_intScore07.ToString()
                          + "              钩 骨            " + m_objPrintValue.m_intLevel14.ToString()
                          + "       " + m_objPrintValue.m_intScore14.ToString();
                    g.DrawString(strdata, new Font("SimSun", 12), Brushes.Black, rectleft, linetop + 218);
                    strdata = "总分: " + m_objPrintValue.m_intTotalScore.ToString();
                    g.DrawString(strdata, new Font("SimSun", 12, FontStyle.Bold), Brushes.Black, rectright - 90, linetop + 250);
                }
                // Text resumes 30 below the last table line.
                fltTop = linebottom + 30;
                #endregion
            }

            //诊断标题
            
            
            
            if (printSet.PageSize.ToUpper() == "B5")
                g.DrawString("诊断意见:", clsPrintRichTextContextFont, m_objBrush, c_fltReportLeft, fltTop + 30);
            else
            {
                // On the default layout in the CT_Huan version with images, the diagnosis heading
                // moves 140 lower to clear the 240-high image pair.
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.CT_Huan) == true)
                {
                    if (m_objPrintValue.m_objImages != null && m_objPrintValue.m_objImages.Length != 0)
                    {
                        fltTop += 140;

                        g.DrawString("诊断意见:", clsPrintRichTextContextFont, m_objBrush, c_fltReportLeft, fltTop);

                    }
                    else
                        g.DrawString("诊断意见:", clsPrintRichTextContextFont, m_objBrush, c_fltReportLeft, fltTop);
                }
                else
                    g.DrawString("诊断意见:", clsPrintRichTextContextFont, m_objBrush, c_fltReportLeft, fltTop);

            }







            //诊断意见
            clsPrintRichTextContextFont = new System.Drawing.Font("宋体", clsPrintRichTextContextFont.Size, FontStyle.Regular);
            // Gap under the heading: 0.4 row plus 1.3 times the font size; B5 adds 25.
            fltTop += c_fltTextHeight * 0.4f + clsPrintRichTextContextFont.Size * 1.3f;
            if (printSet.PageSize.ToUpper() == "B5")
                fltTop += 25; //打印检查描述文本

            #region 诊断意见
            // On the bone-age path rowindent is still 0, so both diagnosis indent flags have no
            // effect there.
            fltBottom = 50;
            clsPrintXmlText objXML1 = new clsPrintXmlText(clsPrintRichTextContextFont, Color.Black, m_objPrintValue.m_strExaminePrompt, m_objPrintValue.m_strExaminePromptXML, isPrintModify);

            m_TempstrExaminePrompt = m_objPrintValue.m_strExaminePrompt;
            if (m_blReferenceIn)
            {
                objXML1.m_intRowIndent = (int)rowindent;
            }
            else
            {
                objXML1.m_intRowIndent = 0;
            }
            Rectangle rect1;
            if (m_blReferenceAllIn)
            {
                rect1 = new System.Drawing.Rectangle((int)c_fltReportLeft + (int)rowindent, (int)fltTop, (int)c_fltReportWidth, fltBottom);
            }
            else
            {
                rect1 = new System.Drawing.Rectangle((int)c_fltReportLeft, (int)fltTop, (int)c_fltReportWidth, fltBottom);
            }
            if (m_blRowSpace)
            {
                objXML1.m_intRowSpacing = s_intRowSpace;
            }
            else
            {
                s_intRowSpace = objXML1.m_intRowSpacing;
            }
            // The renderer's returned height is not used further; the method returns the top of
            // the diagnosis block.
            fltBottom = objXML1.m_mthToPaint(g, rect1, true);
            return fltTop;
            #endregion
        }
        #endregion

        #region 诊断方法
        //诊断
        private float m_mthDrawReportRoot(System.Drawing.Graphics g, float fltTop)
        {
            // The footer is anchored at c_fltReportHeight plus two rows, whatever fltTop it
            // receives, for example 850 + 60 = 910 on A4, with the signature row at 1010 and the
            // rule at 1030.
            float txtLeft = c_fltReportLeft;
            float fltCharWidth = 105;

            //最后
            fltTop = c_fltReportHeight;
            //报告描述

            clsTextItem txt;
            clsTextItem txt1, txt2, txt3;
            fltTop += c_fltTextHeight * 2;
            if (printSet.PageSize.ToUpper() == "B5")
            {
                // A rule item of report width 20 below the signature row.
                txt = new clsTextItem(m_fntNormal, new PointF(c_fltReportLeft, fltTop + 120), m_objBrush, "", "", c_fltReportWidth);

                //报告医师
                txt1 = new clsTextItem(m_fntNormal, new PointF(txtLeft + 3 * fltCharWidth - 100, fltTop + 100), m_objBrush, c_strReportDoctor, m_objPrintValue.m_strReportDoctor);
            }
            else
            {
                txt = new clsTextItem(m_fntNormal, new PointF(c_fltReportLeft, fltTop + 120), m_objBrush, "", "", c_fltReportWidth);

                //报告医师
                txt1 = new clsTextItem(m_fntNormal, new PointF(txtLeft + 3 * fltCharWidth, fltTop + 100), m_objBrush, c_strReportDoctor, m_objPrintValue.m_strReportDoctor);
            }
            ////是否是预览状态
            if (m_blnIsPrintPreview)
            {
                if (printSet.PageSize.ToUpper() == "B5")
                {
                    //审核医师
                    txt2 = new clsTextItem(m_fntNormal, new PointF(txtLeft + 4.5f * fltCharWidth - 100, fltTop + 100), m_objBrush, "审核医师:", m_objPrintValue.m_strConfirmDoctor);
                    //报告日期
                    txt3 = new clsTextItem(m_fntNormal, new PointF(txtLeft + 0, fltTop + 100), m_objBrush, c_strReportDate, m_objPrintValue.m_dtmConfirmDate.ToString("yyyy.MM.dd HH:mm"));
                }
                else
                {
                    //审核医师
                    txt2 = new clsTextItem(m_fntNormal, new PointF(txtLeft + 4.5f * fltCharWidth, fltTop + 100), m_objBrush, "审核医师:", m_objPrintValue.m_strConfirmDoctor);
                    //报告日期
                    txt3 = new clsTextItem(m_fntNormal, new PointF(txtLeft + 0, fltTop + 100), m_objBrush, c_strReportDate, m_objPrintValue.m_dtmConfirmDate.ToString("yyyy.MM.dd HH:mm"));
                }
            }
            else
            {
                if (printSet.PageSize.ToUpper() == "B5")
                {
                    //审核医师
                    txt2 = new clsTextItem(m_fntNormal, new PointF(txtLeft + 4.5f * fltCharWidth - 100, fltTop + 100), m_objBrush, "审核医师:", m_objPrintValue.m_strConfirmDoctor);
                    //报告日期
                    txt3 = new clsTextItem(m_fntNormal, new PointF(txtLeft + 0, fltTop + 100), m_objBrush, c_strReportDate, m_objPrintValue.m_dtmConfirmDate.ToString("yyyy.MM.dd HH:mm"));
                }
                else
                {
                    //审核医师
                    txt2 = new clsTextItem(m_fntNormal, new PointF(txtLeft + 4.5f * fltCharWidth, fltTop + 100), m_objBrush, "审核医师:", m_objPrintValue.m_strConfirmDoctor);
                    //报告日期
                    txt3 = new clsTextItem(m_fntNormal, new PointF(txtLeft + 0, fltTop + 100), m_objBrush, c_strReportDate, m_objPrintValue.m_strReportDate);
                }
            }
            // Moves down 1.5 rows before the footer text, for example 910 + 45 = 955 on A4, so
            // that text lands at 955 + 95 = 1050, at x 650 × 0.4 = 260.
            fltTop += c_fltTextHeight;

            //报告日期            
            fltTop += c_fltTextHeight / 2;

            txt3.m_mthPrint(g, false);
            txt.m_mthPrint(g, true);
            txt1.m_mthPrint(g, false);
            txt2.m_mthPrint(g, false);

            //页脚
            string companyPath = System.Windows.Forms.Application.StartupPath + @"\LoginFile.xml";
            // The footer text is the value attribute of the PrintContent node whose key is
            // PageRoot; it is empty if the file is missing or unreadable.
            string company_name = m_strReadXMLAnalysis("PACS", "PrintContent", "PageRoot", companyPath);
            clsTextItem textCompany_name;
            if (printSet.PageSize.ToUpper() == "B5")
                textCompany_name = new clsTextItem(m_fntNormal, new PointF((c_fltReportWidth * 0.4f) - 30, fltTop + 80 + 15), m_objBrush, company_name, "");
            else
                textCompany_name = new clsTextItem(m_fntNormal, new PointF(c_fltReportWidth * 0.4f, fltTop + 80 + 15), m_objBrush, company_name, "");
            textCompany_name.m_mthPrint(g, false);
            

            return fltTop;
        }
        //配置文件中取出解释字符
        /// <summary>
        /// 读取XML
        /// </summary>
        /// <param name="parentnode"></param>
        /// <param name="childnode"></param>
        /// <param name="key"></param>
        /// <param name="XMLFile"></param>
        /// <returns></returns>
        public string m_strReadXMLAnalysis(string parentnode, string childnode, string key, string XMLFile)
        {
            // Both XPath expressions start with "//", so the child is searched across the whole
            // document, not only under the parent node; a missing node of either kind ends in the
            // catch, which returns "".
            string value = "";
            try
            {
                if (System.IO.File.Exists(XMLFile))
                {
                    XmlDocument xml = new XmlDocument();
                    // With no resolver, external DTDs and entities referenced by the file are not
                    // fetched while loading.
                    xml.XmlResolver = null;
                    xml.Load(XMLFile);
                    XmlNode xnRoot = xml.DocumentElement.SelectNodes("//" + parentnode)[0];
                    XmlNode xnNode = xnRoot.SelectSingleNode("//" + childnode + "[@key='" + key + "']");
                    if (xnRoot != null)
                    {
                        value = xnNode.Attributes["value"].Value.ToString().Trim();
                    }
                }
            }
            catch
            {
                value = "";
            }
            return value;
        }

        // 读取XML
        public string m_strReadXML(string parentnode, string childnode, string key, string XMLFile)
        {
            // Unlike the method above, this one does not check that the file exists and reads the
            // attribute named by key on the first node matching childnode; any exception leaves
            // the result empty.
            string value = string.Empty;
            try
            {
                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;
                xml.Load(XMLFile);
                XmlNode xnRoot = xml.DocumentElement.SelectSingleNode("//" + parentnode);
                XmlNode xnNode = xnRoot.SelectSingleNode("//" + childnode);
                if (xnRoot != null)
                {
                    value = xnNode.Attributes[key].Value.ToString().Trim();
                }
            }
            catch { }
            return value;

        }
        #endregion

        public void m_mthSetPrintSet(string strPrintSet)
        {
            // Without images, the layout object is dropped so that drawing and fitting take their
            // non-layout paths.
            if (m_objPrintValue.m_objImages == null || m_objPrintValue.m_objImages.Length == 0)
            {
                m_objPrintSet = null;
            }
            else
            {
                // The origin sits four rows below the text top, and the area is report-wide and
                // 500 high; m_mthDrawAllImage resets both on every render.
                System.Drawing.PointF ptOrigin = new RectangleF(c_fltReportLeft, c_fltTextTop + c_fltTextHeight * 4, c_fltReportWidth, 500).Location;
                System.Drawing.SizeF szArea = new RectangleF(c_fltReportLeft, c_fltTextTop, c_fltReportWidth, 500).Size;

                // A blank setting picks the mode from the image count: up to 4 uses the count
                // itself, 5 uses 6, and 6 or more uses 9; non-numeric text makes int.Parse throw.
                int intMode = (strPrintSet.Trim() == "") ? 0 : int.Parse(strPrintSet);
                bool blnKeeyScaleRate = false;
                if (intMode == 0)
                {
                    if (m_objPrintValue.m_objImages.Length <= 4)
                        intMode = m_objPrintValue.m_objImages.Length;
                    else if (m_objPrintValue.m_objImages.Length < 6)
                        intMode = 6;
                    else intMode = 9;
                }
                // The layout object receives a reference to this printer along with the images,
                // origin and area.
                m_objPrintSet = new clsImageReportPrintSet(m_objPrintValue.m_objImages, ptOrigin, szArea, this);
                m_objPrintSet.m_intMode = intMode;
                m_objPrintSet.m_blnKeepScaleRate = blnKeeyScaleRate;

                // "设置" button at (142,1) that opens the layout editor for the images.
                System.Windows.Forms.Button btnSet = new System.Windows.Forms.Button();
                btnSet.Text = "设置";
                btnSet.Size = new System.Drawing.Size(40, 20);
                btnSet.Location = new System.Drawing.Point(142, 1);
                btnSet.Visible = true;
                btnSet.Click += new EventHandler(m_mthShowPrintSet);
                btnSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                m_dlgPreview.Controls.Add(btnSet);
                btnSet.BringToFront();
                btnSet.Visible = true;

                // When the layout editor raises this event, the preview is re-rendered through
                // m_mthRefreshReport.
                m_objPrintSet.m_evtRefreshReport += new EventHandler(m_mthRefreshReport);
            }
        }

        public string m_strGetPrintSet()
        {
            // Returns the current mode as text, or "" when there is no layout object; the result
            // can be passed back to m_mthSetPrintSet.
            if (m_objPrintSet == null) return "";
            else return m_objPrintSet.m_intMode.ToString();
        }

        public void m_mthRefreshReport(object sender, EventArgs e)
        {
            // Detaching and reattaching the document makes the preview dialog re-run PrintPage
            // with the current settings.
            m_dlgPreview.Document = null;
            m_dlgPreview.Refresh();
            m_dlgPreview.Document = m_ctlPrintDoc;
            m_dlgPreview.Refresh();

            //刷新预览控件，否则会出现老报告出现在预览窗体的情况。
            m_mthPrintPriviewRefresh(m_dlgPreview);
        }

        public void m_mthPrintPriviewRefresh(PrintPreviewDialog p_previewDialg)
        {
            // Uses reflection to find the first field of the dialog's own type that holds a
            // PrintPreviewControl and invalidates it so the pages are generated again; it does
            // nothing if no such field is found.
            Type t_typeDialog = p_previewDialg.GetType();
            System.Reflection.BindingFlags bindFlags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public
                | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.FieldInfo[] fieldInfos = t_typeDialog.GetFields(bindFlags);
            PrintPreviewControl t_prindPreView = null;
            foreach (System.Reflection.FieldInfo fieldInfo in fieldInfos)
            {
                object fieldValue = fieldInfo.GetValue(p_previewDialg);
                if (fieldValue is PrintPreviewControl)
                {
                    t_prindPreView = (PrintPreviewControl)fieldValue;
                    break;
                }
            }
            if (t_prindPreView != null)
                t_prindPreView.InvalidatePreview();
        }
        /// <summary>
        /// 打印设置 PrintSet
        /// </summary>
        private void m_mthShowPrintSet(object sender, EventArgs e)
        {
            // Opens the layout editor over the preview dialog, then records that the print
            // settings were changed.
            m_objPrintSet.ShowPreviewDialog(m_dlgPreview, false);


            m_blnPrintSetChange = true;
        }


        /// <summary>
        /// 打印dialog
        /// </summary>
        private void m_mthShowPrintDialog(object sender, EventArgs e)
        {
            // Printing happens only when the user confirms the dialog; the preview flag is cleared
            // first so the page renders with the print-mode date and footer.
            printDialog.PrinterSettings.Copies = (short)1;
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                m_blnIsPrintPreview = false;
                m_ctlPrintDoc.Print();
            }
        }

        /// <summary>
        /// 字体选择窗口
        /// </summary>
        private void m_mthShowSetTextFont(object sender, EventArgs e)
        {
            // Opens the font and stanza form with the current font size and stanza count.
            new frmTextReportPrintSet(this, m_objPrintSet, (int)m_TextContextFont.Size, m_clsTextContextStanza).ShowDialog();
        }
        /// <summary>
        /// Disposes the component container when disposing; the base Dispose always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 定义printDialog
        /// <summary>
        /// Created in InitializeComponent; the preview buttons are added to its Controls, and its
        /// Document is attached in ShowPrevPrintDialog.
        /// </summary>
        public System.Windows.Forms.PrintPreviewDialog m_dlgPreview;
        public System.Drawing.Printing.PrintDocument m_ctlPrintDoc;


        private System.Windows.Forms.PrintDialog printDialog;
        #endregion

        /// <summary>
        /// Image height used in every text-fit formula; it starts at 0 and is set by the layout
        /// object's ToPrint or by m_IntImageHeight.
        /// </summary>
        private int m_intImageHeight;

        /// <summary>
        /// Re-created on each render with the fitted body font.
        /// </summary>
        private clsPrintRichTextContext objPrint;
    }



}
