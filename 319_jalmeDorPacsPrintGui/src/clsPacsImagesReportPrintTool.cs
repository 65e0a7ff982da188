/*
 * Lays out and draws a printed imaging report one page at a time, driven by PrintPage events.
 * m_mthInitPrintData must run first: it keeps the report, copies its images and picks the image
 * grid (rows, columns, direction) from their shape and count. Each PrintPage event then calls
 * m_mthPrintFrame. That method measures the header and footer by running the same drawing code
 * with printing switched off, and splits the images into one group per page. It then lets
 * m_mthCalPrintPages walk the full image and text flow, which both counts the pages and draws the
 * parts mapped to the current page. CurrentPage and TotalPages carry the page number and total to
 * the footer.
 */
#region using

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using jalmeDor.Pacs.ValueObject;

#endregion

namespace jalmeDor.Pacs.Print.Gui
{
    /// <summary>
    /// 报表打印工具
    /// </summary>
    public class clsPacsImagesReportPrintTool
    {
        #region 变量字段 属性及事件

        private string _strReportID;

        public string RerportID
        {
            get { return _strReportID; }
            set { _strReportID = value; }
        }

        /// <summary>
        /// 医院名称
        /// </summary>
        private string m_strHjalririaName = "";

        /// <summary>
        /// 报表标题内容
        /// </summary>
        private string m_strReportTitle = "";

        /// <summary>
        /// 是否展示logo
        /// </summary>
        public bool IsShowLogo
        {
            get
            {
                // ImgTitle reads m_strImgTitlePath without loading it. It therefore only sees a
                // path after this getter has run, which m_mthPrintLogo and m_mthPrintTitle make
                // sure of by checking IsShowLogo first.
                if (string.IsNullOrWhiteSpace(m_strImgTitlePath))
                {
                    m_strImgTitlePath = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("9912", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                // The title image path comes from system parameter 9912 and is read only while the
                // field is blank. Returns true (hjalriria name plus logo.png) when that file is
                // missing, and false when the title image will be drawn instead.
                if (!string.IsNullOrWhiteSpace(m_strImgTitlePath) && System.IO.File.Exists(m_strImgTitlePath))   //title图片的路径存储在系统参数9912中
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Logo图片
        /// </summary>
        public Image ImgLogo
        {
            get
            {
                // Looks for logo.png beside the executable on every access and returns a fresh
                // Bitmap each time, or null when the file is absent, in which case m_mthPrintLogo
                // draws nothing.
                string strLogoPath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "logo.png");
                if (System.IO.File.Exists(strLogoPath))
                {
                    return new Bitmap(strLogoPath);
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Title图片
        /// </summary>
        private string m_strImgTitlePath = "";
        /// <summary>
        /// Title图片
        /// </summary>
        public Image ImgTitle
        {
            get
            {
                // Builds a new Bitmap from the path loaded by IsShowLogo. Returns null when that
                // path is blank or the file is gone, and m_mthPrintLogo then draws no title image.
                if (!string.IsNullOrWhiteSpace(m_strImgTitlePath) && System.IO.File.Exists(m_strImgTitlePath))
                {
                    return new Bitmap(m_strImgTitlePath);
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Fonts used by the header, footer, headings and table drawing; sizes are in points, so
        /// measured text heights depend on the printer's Graphics.
        /// </summary>
        Font objFontTitle = new Font("宋体", 20F, FontStyle.Bold);//标题Font设置
        /// <summary>
        /// 标题Font
        /// </summary>
        protected Font FontTitle
        {
            get { return objFontTitle; }
            set { objFontTitle = value; }
        }

        Font objFontHjalririaTitle = new Font("宋体", 18F, FontStyle.Bold);//医院名称Font设置
        /// <summary>
        /// 医院Title的Font设置
        /// </summary>
        protected Font FontHjalririaTitle
        {
            get { return objFontHjalririaTitle; }
            set { objFontHjalririaTitle = value; }
        }

        Font objFontNormal = new Font("宋体", 12F);//一般文本Font设置
        /// <summary>
        /// 一般文本Font
        /// </summary>
        protected Font FontNormal
        {
            get { return objFontNormal; }
            set { objFontNormal = value; }
        }

        Font objFontBold = new Font("宋体", 12F, FontStyle.Bold);//Bold加粗文本Font设置
        /// <summary>
        /// Bold加粗文本Font
        /// </summary>
        protected Font FontBold
        {
            get { return objFontBold; }
            set { objFontBold = value; }
        }

        Font objFontSubtitle = new Font("宋体", 14F, FontStyle.Bold);//段落标题Font设置
        /// <summary>
        /// 段落标题Font
        /// </summary>
        protected Font FontSubtitle
        {
            get { return objFontSubtitle; }
            set { objFontSubtitle = value; }
        }

        Font objFontTips = new Font("宋体", 9F);
        /// <summary>
        /// 小字体设置(底部提示语使用)
        /// </summary>
        protected Font FontTips
        {
            get { return objFontTips; }
            set { objFontTips = value; }
        }

        /// <summary>
        /// 当前打印的页数
        /// </summary>
        private int m_intCurrentPage = 0;
        /// <summary>
        /// CurrentPage 当前打印的页数
        /// </summary>
        public int CurrentPage
        {
            // Set by m_mthPrintFrame before any layout; m_mthCalPrintPages compares image group
            // numbers and text rectangle page numbers against it to decide what to draw.
            get { return m_intCurrentPage; }
            set { m_intCurrentPage = value; }
        }

        /// <summary>
        /// 打印总页数
        /// </summary>
        private int m_intTotalPages = 1;
        /// <summary>
        /// TotalPages 打印总页数
        /// </summary>
        public int TotalPages
        {
            // Written after m_mthCalPrintPages returns and read by m_mthPrintEnd for the page
            // total, so the footer has to be drawn after the count is known.
            get { return m_intTotalPages; }
            set { m_intTotalPages = value; }
        }

        /// <summary>
        /// 每行图片数
        /// </summary>
        private int m_intImgCol = 1;

        /// <summary>
        /// 每列图片数
        /// </summary>
        private int m_intImgRow = 1;

        /// <summary>
        /// 图片显示的方向：True 水平方向  False 垂直
        /// </summary>
        private bool m_blnIsHorizontal = true;

        /// <summary>
        /// 图片数组
        /// </summary>
        private ArrayList m_objPictrueArr = null;

        /// <summary>
        /// 共打印图片数目
        /// </summary>
        private int m_intTotalImages = 0;

        /// <summary>
        /// 图像数目
        /// </summary>
        private int m_intImageSum = 0;

        /// <summary>
        /// 打印图片数目
        /// </summary>
        public int TotalImages
        {
            get { return m_intTotalImages; }
        }

        /// <summary>
        /// 图像数量
        /// </summary>
        public int ImageSum
        {
            get
            {
                // Negative values are clamped to 0 and stored back, e.g. after setting -3 every
                // later read returns 0.
                if (m_intImageSum < 0)
                {
                    m_intImageSum = 0;
                }
                return m_intImageSum;
            }
            set { m_intImageSum = value; }
        }

        /// <summary>
        /// 是否水平方向
        /// </summary>
        public bool IsHorizontal
        {
            get { return m_blnIsHorizontal; }
        }

        /// <summary>
        /// 打印图片开始索引
        /// </summary>
        private int m_intPrintImageIndex = 0;
        /// <summary>
        /// 打印图片开始索引
        /// </summary>
        public int ImageIndex
        {
            get
            {
                // Keeps the index inside the image count: with TotalImages 4 a stored 7 becomes 3,
                // and with no images it becomes 0. m_mthPritnImages only computes an image size
                // itself while this reads 0.
                if (m_intPrintImageIndex >= TotalImages)
                {
                    if (TotalImages > 0)
                    {
                        m_intPrintImageIndex = TotalImages - 1;
                    }
                    else
                    {
                        m_intPrintImageIndex = 0;
                    }
                }
                return m_intPrintImageIndex;
            }
            set { m_intPrintImageIndex = value; }
        }

        /// <summary>
        /// 图像报告信息
        /// </summary>
        private clsImageReportPrintValue m_objReport = null;
        #endregion

        #region 公用属性方法

        public clsPacsImagesReportPrintTool()
        {
        }

        /// <summary>
        /// 初始化打印数据
        /// </summary>
        /// <param name="p_objReport">打印数据包括图片</param>
        /// <param name="p_blnIsSplit">是否截取图片信息</param>
        public void m_mthInitPrintData(ref clsImageReportPrintValue p_objReport, bool p_blnIsSplit)
        {
            // Everything below sits in one try. A failure is logged and leaves whatever fields
            // were already set, so printing later proceeds with that partial state.
            jalmeDor.Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
            try
            {
                // Keeps a reference to the caller's report. Every drawing method reads patient,
                // text and bone-age fields from it, and m_mthPrintFrame does nothing while it is
                // null.
                m_objReport = p_objReport;

                #region 读取报告内容
                if (m_objReport != null)
                {
                    string strHjalriria = m_objReport.m_strHjalririaName;
                    // Names of six characters or fewer get a full-width space after each character
                    // to spread them across the header, e.g. a four-character name becomes eight
                    // characters. Longer names are used as given. The spaced form is appended to
                    // the field's current value, which starts empty.
                    if (strHjalriria.Length <= 6)
                    {
                        for (int i = 0; i < strHjalriria.Length; i++)
                        {
                            m_strHjalririaName += strHjalriria.Substring(i, 1) + "　";
                        }
                    }
                    else
                    {
                        m_strHjalririaName = strHjalriria;
                    }

                    m_strReportTitle = m_objReport.m_strReportTitle;

                    #region 初始化图片
                    // Starts as landscape and flips to false as soon as any one image is taller
                    // than wide, so a single portrait image switches the whole report to the
                    // portrait grid formats.
                    bool blnIsHeng = true;

                    // With no images the picture list stays null and the grid keeps its 1 by 1
                    // defaults. m_mthPrintFrame then passes no groups on, and only text is laid
                    // out.
                    if (m_objReport.m_objImages != null && m_objReport.m_objImages.Length > 0)
                    {
                        m_objPictrueArr = new ArrayList();

                        foreach (var item in m_objReport.m_objImages)
                        {
                            try
                            {
                                if (item != null && item.m_objImage != null)
                                {
                                    // The source is loaded into a temporary Bitmap that the using
                                    // block disposes. Its pixels are therefore drawn onto a
                                    // second, same-size Bitmap, and that copy stays alive in
                                    // m_objPictrueArr for printing.
                                    using (Bitmap objResourceImg = new Bitmap(item.m_objImage))
                                    {
                                        if (objResourceImg != null)
                                        {
                                            if (objResourceImg.Height > objResourceImg.Width)
                                            {
                                                blnIsHeng = false;
                                            }
                                            Bitmap objImg = new Bitmap(objResourceImg.Width, objResourceImg.Height);
                                            Graphics objGraphic = Graphics.FromImage(objImg);
                                            objGraphic.DrawImage(objResourceImg, 0, 0);
                                            m_objPictrueArr.Add(objImg);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A bad image is logged and skipped and the rest still load, so
                                // the picture list can be shorter than m_objImages.
                                objLogText.LogError(ex.ToString());
                            }
                        }
                    }
                    #endregion

                    int intImageNum = 0;
                    #region 计算图片的行列数及方向
                    // The count is assigned inside the condition, so intImageNum holds the number
                    // of images actually copied, and the grid choice below uses that number.
                    if (m_objPictrueArr != null && (intImageNum = m_objPictrueArr.Count) > 0)
                    {
                        //图片个数小于五张时重新计算
                        string strImagesFormat = "";
                        // Format strings read rows*columns*direction, where a third field of 1
                        // means images run down columns (vertical) and 0 keeps horizontal rows.
                        // Split printing always uses 3 by 2. Otherwise, landscape sets with fewer
                        // than five images use 3 by 2, and five or more use 5 by 1 vertical.
                        // Portrait sets with fewer than five use 2 by 3, and five or more use 2 by
                        // 1 vertical.
                        if (blnIsHeng)
                        {
                            if (p_blnIsSplit)
                            {
                                strImagesFormat = "3*2*0";//横向3行2列水平方向
                            }
                            else
                            {
                                if (intImageNum < 5)
                                {
                                    strImagesFormat = "3*2*0";//横向3行2列水平方向
                                }
                                else
                                {
                                    strImagesFormat = "5*1*1";//横向5行1列垂直方向
                                }
                            }
                        }
                        else
                        {
                            if (p_blnIsSplit)
                            {
                                strImagesFormat = "3*2*0";//纵向3行2列水平方向
                            }
                            else
                            {
                                if (intImageNum < 5)
                                {
                                    strImagesFormat = "2*3*0";//纵向2行3列水平方向
                                }
                                else
                                {
                                    strImagesFormat = "2*1*1";//纵向2行1列垂直方向
                                }
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(strImagesFormat) && strImagesFormat.IndexOf("*") > -1)
                        {
                            // Example: "5*1*1" splits into 5, 1 and 1, giving 5 rows, 1 column and
                            // the vertical direction. A count that fails to parse falls back to 2.
                            // A third field other than "1" leaves the direction unchanged.
                            string[] strFormats = strImagesFormat.Split(new string[] { "*" }, StringSplitOptions.RemoveEmptyEntries);
                            if (strFormats.Length > 2)
                            {
                                if (!int.TryParse(strFormats[0], out m_intImgRow))
                                {
                                    m_intImgRow = 2;
                                }
                                if (!int.TryParse(strFormats[1], out m_intImgCol))
                                {
                                    m_intImgCol = 2;
                                }
                                if (strFormats[2] == "1")
                                {
                                    m_blnIsHorizontal = false;
                                }
                            }
                        }
                    }
                    #endregion
                }
                #endregion
            }
            catch (Exception ex)
            {
                objLogText.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 打印展示的信息
        /// </summary>
        /// <param name="e"></param>
        /// <param name="p_intCurrent">起始页码</param>
        /// <param name="p_intTotal">总页码</param>
        /// <param name="p_intTableIndex">起始报告长度</param>
        public void m_mthPrintFrame(System.Drawing.Printing.PrintPageEventArgs e, ref int p_intCurrent, ref int p_intTotal, ref int p_intTableIndex, bool p_blnIsSplit)
        {
            jalmeDor.Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
            try
            {
                // Starting false means an exception thrown before the page count is known ends the
                // job after this page instead of requesting another.
                e.HasMorePages = false;
                if (m_objReport != null)
                {
                    // Page numbers are 1-based and come from the caller's counter, which each
                    // PrintPage event advances by one; CurrentPage mirrors it for the helpers that
                    // filter drawing by page.
                    p_intCurrent = p_intCurrent + 1;
                    CurrentPage = p_intCurrent;

                    #region 获取报表标题范围，图片范围及底部提示语范围
                    //待打印的页面大小
                    float pointX = e.PageBounds.Width * 0.045f;
                    // Margins are 4.5% of the page width and 3% of its height. The title and
                    // footer rectangles come from non-printing runs of m_mthPrintTitle and
                    // m_mthPrintEnd from the same origins as the real drawing, so measured and
                    // printed positions match. The content area lies between them: it starts at
                    // the title's bottom, is 88.5% of the page wide, and is as tall as the page
                    // minus both. On an 827 by 1169 page that gives x 38 and width 732.
                    float pointY = e.PageBounds.Height * 0.03f;

                    //获取标题块打印区域
                    Rectangle objTitleRec = m_mthCalTitlePrintArea(e, e.PageBounds.Width * 0.045f, e.PageBounds.Height * 0.03f);

                    //底部提示语打印区域
                    Rectangle objEndRec = m_mthCalEndTipsPrintArea(e, e.PageBounds.Width * 0.045f, e.PageBounds.Height * 0.96f);


                    //报表内容打印区域
                    Rectangle objContentRec = new Rectangle(IntCeiling(e.PageBounds.Width * 0.045f), IntCeiling(objTitleRec.Height), IntCeiling(e.PageBounds.Width * 0.885f), IntCeiling(e.PageBounds.Height - objTitleRec.Height - objEndRec.Height));
                    #endregion

                    #region 当前页展示信息
                    //初始化标题
                    m_mthPrintTitle(e, ref pointX, ref pointY, true);

                    // The logo or title image is drawn at fixed positions near the top;
                    // m_mthPrintTitle has already pushed its text 40 down to leave that space.
                    m_mthPrintLogo(e);



                    // Stays empty when there are no images, so m_mthCalPrintPages receives a null
                    // group list and a zero image size and lays out text only.
                    Rectangle objPrintAreaImg = new Rectangle(0, 0, 0, 0);
                    List<List<Image>> lstImageGroup = null;
                    pointX = e.PageBounds.Width * 0.045f;
                    // The image section begins right under the header, at the left margin.
                    pointY = objTitleRec.Height;
                    if (m_objPictrueArr != null && m_objPictrueArr.Count > 0)
                    {
                        // The size of one image cell is derived from the first image only, so
                        // every picture is drawn into the cell that fits that image's aspect
                        // ratio.
                        List<Image> lstImg = Enumerable.ToList(Enumerable.Cast<Image>(m_objPictrueArr));
                        //计算图片打印区域
                        objPrintAreaImg = m_mthCalImagesPrintArea(e, e.PageBounds.Width * 0.045f, objTitleRec.Height, lstImg[0].Width, lstImg[0].Height, objContentRec);
                        // GetListGroup is given the number of cells in one grid.
                        // m_mthCalPrintPages treats each resulting group as one page of images:
                        // group 1 prints on page 1, group 2 on page 2, and so on.
                        lstImageGroup = ListTool.GetListGroup(lstImg, m_intImgCol * m_intImgRow);
                    }
                    // The page count is recomputed on every page. The same call also draws this
                    // page's images and any text that falls on it.
                    p_intTotal = m_mthCalPrintPages(e, CurrentPage, objContentRec, lstImageGroup, objPrintAreaImg.Width, objPrintAreaImg.Height, m_intImgRow, m_intImgCol, ref p_intTableIndex, p_blnIsSplit);

                    // Setting HasMorePages to true makes the PrintDocument raise PrintPage again,
                    // which is how each later page gets printed.
                    if (p_intTotal > CurrentPage)
                    {
                        e.HasMorePages = true;
                    }
                    else
                    {
                        e.HasMorePages = false;
                    }
                    TotalPages = p_intTotal;

                    //初始化医师签字
                    pointX = e.PageBounds.Width * 0.045f;
                    // The footer is measured from 96% of the page height and grows upwards. It is
                    // drawn last so that TotalPages already holds this pass's count.
                    pointY = e.PageBounds.Height * 0.96f;
                    m_mthPrintEnd(e, ref pointX, ref pointY, true);
                    #endregion
                }
            }
            catch (Exception ex)
            {
                objLogText.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 打印一行文本
        /// </summary>
        /// <param name="e"></param>
        /// <param name="pointX"></param>
        /// <param name="pointY"></param>
        /// <param name="font"></param>
        /// <param name="pen"></param>
        /// <param name="blnIsPrint">是否打印</param>
        /// <param name="p_strMsg">打印的文本</param>
        /// <returns>打印文本的高度</returns>
        public float m_mthPrintStringLine(System.Drawing.Printing.PrintPageEventArgs e, ref float pointX, ref float pointY, Font font, Brush pen, string p_strMsg, bool blnIsPrint)
        {
            try
            {
                // Blank text draws nothing, leaves pointY unchanged and returns 0. Otherwise
                // pointY moves down by the text height plus 5 whether or not the text was drawn,
                // so measuring runs advance exactly like printing runs. Errors are logged and also
                // return 0.
                if (!string.IsNullOrWhiteSpace(p_strMsg))
                {
                    SizeF objSize = e.Graphics.MeasureString(p_strMsg, font);
                    if (blnIsPrint)
                    {
                        e.Graphics.DrawString(p_strMsg, font, pen, pointX, pointY);
                    }
                    pointY += objSize.Height + 5;
                    return objSize.Height;
                }
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                objLogText.LogError(ex.ToString());
            }
            return 0f;
        }

        /// <summary>
        /// 打印报表标题信息
        /// </summary>
        /// <param name="e"></param>
        /// <param name="pointX"></param>
        /// <param name="pointY"></param>
        /// <param name="blnIsPrint">是否打印</param>
        private void m_mthPrintTitle(System.Drawing.Printing.PrintPageEventArgs e, ref float pointX, ref float pointY, bool blnIsPrint)
        {

            // Used twice per page: with blnIsPrint false to find how far down the header reaches
            // (the final pointY), and with true to draw it. Every step must therefore move pointY
            // the same way in both modes; only the drawing calls are gated.
            string strMsg = "";
            SizeF strSize;
            float pointTempX = 0f;
            float intTableWidth = 0f;

            try
            {
                //页面宽度打印标题
                pointTempX = pointX;

                //logo
                pointY = pointY + 40;

                #region 医院Title
                // pointY was moved 40 down to leave room for the logo. The hjalriria name is drawn
                // 25 above that line and only when no title image is in use, because the title
                // image replaces it.
                strSize = e.Graphics.MeasureString(m_strHjalririaName, FontHjalririaTitle);
                if (IsShowLogo)
                {
                    if (blnIsPrint)
                    {
                        e.Graphics.DrawString(m_strHjalririaName, FontHjalririaTitle, Brushes.Black, (e.PageBounds.Width - strSize.Width) / 2, pointY - 25);
                    }
                }

                #endregion

                #region 报告标题
                // The report title is centred by halving the space left beside its measured width,
                // e.g. a 300-wide title on an 827-wide page starts at 263.5.
                pointY = pointY + 10;
                strSize = e.Graphics.MeasureString(m_strReportTitle, FontTitle);
                if (blnIsPrint)
                {
                    e.Graphics.DrawString(m_strReportTitle, FontTitle, Brushes.Black, (e.PageBounds.Width - strSize.Width) / 2, pointY);
                }
                #endregion

                #region 检查日期及检查号
                // The date row sits 25 below the title's measured height and is left-aligned at
                // the margin.
                pointY = pointY + strSize.Height + 25;
                strMsg = string.Format("检查日期：{0}", m_objReport.m_dtmExamineDate.ToString("yyyy.MM.dd"));
                strSize = e.Graphics.MeasureString(strMsg, FontNormal);
                if (blnIsPrint)
                {
                    e.Graphics.DrawString(strMsg, FontNormal, Brushes.Black, pointTempX, pointY);
                }

                string strGETCODE = "";
                if (strGETCODE != "0")
                {

                    // Only one study number is shown, chosen in the order CT, X-ray, MR. It is
                    // right-aligned to end at 93% of the page width, the same right edge the
                    // divider lines use.
                    if (m_objReport.m_strCTNO != null && m_objReport.m_strCTNO.Length > 0)
                    {
                        strMsg = string.Format("CT号：{0}", m_objReport.m_strCTNO);
                        strSize = e.Graphics.MeasureString(strMsg, FontNormal);
                        if (blnIsPrint)
                        {
                            e.Graphics.DrawString(strMsg, FontNormal, Brushes.Black, (e.PageBounds.Width * 0.93f) - strSize.Width, pointY);
                        }
                    }
                    else if (m_objReport.m_strXRayNO != null && m_objReport.m_strXRayNO.Length > 0)
                    {
                        strMsg = string.Format("X光号：{0}", m_objReport.m_strXRayNO);
                        strSize = e.Graphics.MeasureString(strMsg, FontNormal);
                        if (blnIsPrint)
                        {
                            e.Graphics.DrawString(strMsg, FontNormal, Brushes.Black, (e.PageBounds.Width * 0.93f) - strSize.Width, pointY);
                        }
                    }
                    else if (m_objReport.m_strMRINO != null && m_objReport.m_strMRINO.Length > 0)
                    {
                        strMsg = string.Format("MR 号：{0}", m_objReport.m_strMRINO);
                        strSize = e.Graphics.MeasureString(strMsg, FontNormal);
                        if (blnIsPrint)
                        {
                            e.Graphics.DrawString(strMsg, FontNormal, Brushes.Black, (e.PageBounds.Width * 0.93f) - strSize.Width, pointY);
                        }
                    }
                }


                #endregion

                #region 一行单划线
                pointTempX = pointX;
                // The gap below the date row uses the height of the last string measured: the
                // study number if one was shown, otherwise the date.
                pointY = pointY + strSize.Height + 3;
                if (blnIsPrint)
                {
                    e.Graphics.DrawLine(Pens.Black, pointTempX, pointY, (e.PageBounds.Width * 0.93f), pointY);
                }
                #endregion

                #region 患者基本信息
                pointY = pointY + 10;
                // The span from the margin to 93% of the page width, less 12, is split into four
                // equal columns for the patient fields, e.g. (769.11 - 37.215 - 12) / 4 ≈ 179.97
                // on an 827-wide page.
                intTableWidth = ((e.PageBounds.Width * 0.93f) - pointTempX - 12) / 4;

                strMsg = string.Format("姓名：{0}", m_objReport.m_strPatientName);
                strSize = e.Graphics.MeasureString(strMsg, FontNormal);
                if (blnIsPrint)
                {
                    e.Graphics.DrawString(strMsg, FontNormal, Brushes.Black, pointTempX, pointY);
                }

                // Later cells in the row are not measured. Each is placed one column width further
                // right, and the row step uses the name's height.
                pointTempX += intTableWidth;
                strMsg = string.Format("性别：{0}", m_objReport.m_strPatientSex);
                if (blnIsPrint)
                {
                    e.Graphics.DrawString(strMsg, FontNormal, Brushes.Black, pointTempX, pointY);
                }

                pointTempX += intTableWidth;
                strMsg = string.Format("年龄：{0}", m_objReport.m_strPatientAge);
                if (blnIsPrint)
                {
                    e.Graphics.DrawString(strMsg, FontNormal, Brushes.Black, pointTempX, pointY);
                }

                pointTempX += intTableWidth;
                strMsg = string.Format("诊疗卡号：{0}", m_objReport.m_strPatientNO);
                if (blnIsPrint)
                {
                    e.Graphics.DrawString(strMsg, FontNormal, Brushes.Black, pointTempX, pointY);
                }

                // The second row of patient fields starts 10 below the first and uses the same
                // four columns.
                pointY = pointY + strSize.Height + 10;
                pointTempX = pointX;

                strMsg = string.Format("科室：{0}", m_objReport.m_strOffice);
                strSize = e.Graphics.MeasureString(strMsg, FontNormal);
                if (blnIsPrint)
                {
                    e.Graphics.DrawString(strMsg, FontNormal, Brushes.Black, pointTempX, pointY);
                }

                pointTempX += intTableWidth;
                strMsg = string.Format("床号：{0}", m_objReport.m_strBedNO);
                if (blnIsPrint)
                {
                    e.Graphics.DrawString(strMsg, FontNormal, Brushes.Black, pointTempX, pointY);
                }

                pointTempX += intTableWidth;
                strMsg = string.Format("住院号：{0}", m_objReport.m_strInHjalririaNO);
                if (blnIsPrint)
                {
                    e.Graphics.DrawString(strMsg, FontNormal, Brushes.Black, pointTempX, pointY);
                }
                pointTempX += intTableWidth;
                strMsg = string.Format("送检者：{0}", m_objReport.m_strSendDoctor);
                if (blnIsPrint)
                {
                    e.Graphics.DrawString(strMsg, FontNormal, Brushes.Black, pointTempX, pointY);
                }

                #endregion

                #region 一行单划线
                pointTempX = pointX;
                pointY = pointY + strSize.Height + 3;
                if (blnIsPrint)
                {
                    e.Graphics.DrawLine(Pens.Black, pointTempX, pointY, (e.PageBounds.Width * 0.93f), pointY);
                }
                #endregion

                #region 检查部分

                // The examined part is the last header line. The final pointY, 3 below it, becomes
                // the height of the header rectangle in m_mthCalTitlePrintArea and so the top of
                // the content area.
                pointY = pointY + 10;
                strMsg = string.Format("检查部位：{0}", m_objReport.m_strExamineName);
                strSize = e.Graphics.MeasureString(strMsg, FontNormal);
                if (blnIsPrint)
                {
                    e.Graphics.DrawString(strMsg, FontNormal, Brushes.Black, pointTempX, pointY);
                }
                pointTempX = pointX;
                pointY = pointY + strSize.Height + 3;
                #endregion
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                objLogText.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 打印Logo
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintLogo(System.Drawing.Printing.PrintPageEventArgs e)
        {
            try
            {
                // Only one of the two images is used: the logo at the top left when IsShowLogo is
                // true, otherwise the centred title image.
                Image imgLogo = null;

                if (IsShowLogo)
                {
                    imgLogo = ImgLogo;
                    if (imgLogo != null)
                    {
                        int height = 100;  //logo高度
                        // The logo is scaled to 100 high, keeping its aspect ratio with integer
                        // math, e.g. a 300 by 150 logo is drawn 200 by 100 at (70, 20).
                        int width = imgLogo.Width * height / imgLogo.Height;   //logo宽度(根据原始宽高比例计算得出)
                        e.Graphics.DrawImage(imgLogo, 70, 20, width, height);
                    }
                }
                else
                {
                    imgLogo = ImgTitle;
                    if (imgLogo != null)
                    {
                        // The title image keeps its own width but is forced to 68 high, and is
                        // centred by subtracting half its width from the page centre.
                        e.Graphics.DrawImage(imgLogo, (e.PageBounds.Width / 2) - imgLogo.Width / 2, 15, imgLogo.Width, 68);
                    }
                }
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                objLogText.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 打印报表底部
        /// </summary>
        /// <param name="e"></param>
        /// <param name="pointX"></param>
        /// <param name="pointY"></param>
        /// <param name="blnIsPrint">是否打印</param>
        public void m_mthPrintEnd(System.Drawing.Printing.PrintPageEventArgs e, ref float pointX, ref float pointY, bool blnIsPrint)
        {
            try
            {
                //页面宽度打印文本
                string strMsg = "";
                SizeF strSize;
                float pointTempX = 0f;
                float intTableWidth = 0f;

                #region 当前页码

                // Works upwards from the given pointY: the page number goes just above it, then a
                // rule, then the signature row. The final pointY is the footer's top edge, which
                // m_mthCalEndTipsPrintArea turns into the footer rectangle. If each line measures
                // 20 and pointY starts at 1122.24 (96% of 1169), the page text sits at 1117.24,
                // the rule at 1092.24, the signatures at 1067.24, and pointY ends at 1042.24.
                pointY = pointY - 5;
                // In the measuring run these values may still be from the previous page. That
                // changes only the text width, not the footer height the run is used for.
                strMsg = string.Format("第{0}页/共{1}页", CurrentPage, TotalPages);
                strSize = e.Graphics.MeasureString(strMsg, FontNormal);
                pointTempX = (e.PageBounds.Width - strSize.Width) / 2;
                if (blnIsPrint)
                {
                    e.Graphics.DrawString(strMsg, FontNormal, Brushes.Black, pointTempX, pointY);
                }
                #endregion

                #region 一行单划线

                pointY = pointY - strSize.Height - 5;
                if (blnIsPrint)
                {
                    e.Graphics.DrawLine(Pens.Black, pointX, pointY, (e.PageBounds.Width * 0.93f), pointY);
                }
                #endregion

                #region 报告医师签字
                pointY = pointY - strSize.Height - 5;
                // Three signature columns, each a third of the span from pointX to 93% of the page
                // width, plus 10.
                intTableWidth = ((e.PageBounds.Width * 0.93f) - pointX) / 3 + 10;

                strMsg = "报告日期：";
                // Each label prints even without a report; its value is appended only when
                // m_objReport is set.
                if (m_objReport != null)
                {
                    strMsg += m_objReport.m_strConfirmDate;
                }
                strSize = e.Graphics.MeasureString(strMsg, FontNormal);
                pointTempX = pointX;
                if (blnIsPrint)
                {
                    e.Graphics.DrawString(strMsg, FontNormal, Brushes.Black, pointTempX, pointY);
                }

                strMsg = "报告医师：";
                if (m_objReport != null)
                {
                    strMsg += m_objReport.m_strReportDoctor;
                }
                strSize = e.Graphics.MeasureString(strMsg, FontNormal);
                pointTempX += intTableWidth;
                if (blnIsPrint)
                {
                    e.Graphics.DrawString(strMsg, FontNormal, Brushes.Black, pointTempX, pointY);
                }
                strMsg = "审核医生：";
                if (m_objReport != null)
                {
                    strMsg += m_objReport.m_strConfirmDoctor;
                }
                strSize = e.Graphics.MeasureString(strMsg, FontNormal);
                pointTempX += intTableWidth;
                if (blnIsPrint)
                {
                    e.Graphics.DrawString(strMsg, FontNormal, Brushes.Black, pointTempX, pointY);
                }

                // Moves pointY above the signature row so the caller receives the footer's top
                // edge.
                pointY = pointY - strSize.Height - 5;
                #endregion
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                objLogText.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 计算需要打印的页码
        /// </summary>
        /// <param name="e"></param>
        /// <param name="p_intCurrentPage">当前页码</param>
        /// <param name="content">报告打印区域</param>
        /// <param name="lstImageGroup">图片信息</param>
        /// <param name="intWidth">图片预打印的宽度 可为0</param>
        /// <param name="intHeight">图片预打印的高度 可为0</param>
        /// <param name="p_intImgRow">一列图片个数</param>
        /// <param name="p_intImgCol">一行图片个数</param>
        /// <param name="idx">报告起始信息</param>
        /// <param name="p_blnIsSplit">打印时是否分割了超长图片 为true时截取不打印图片信息</param>
        /// <returns></returns>
        public int m_mthCalPrintPages(System.Drawing.Printing.PrintPageEventArgs e, int p_intCurrentPage, Rectangle content, List<List<Image>> lstImageGroup, int intWidth, int intHeight, int p_intImgRow, int p_intImgCol, ref int idx, bool p_blnIsSplit)
        {
            // Walks the whole content layout for every page on each call and returns the total
            // page count: image pages first, then any extra pages the text needs. Only content
            // whose page number equals CurrentPage is drawn. Printing page 3 therefore still walks
            // pages 1 and 2 to know where page 3's text starts.
            jalmeDor.Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
            //总页数
            int idxCount = 0;
            try
            {
                #region 初始化变量
                //图像标题高度
                float intTableWidth = 0f;

                //新增页数
                int total = 0;

                //图片有效偏移Index
                int intImgIndex = 0;

                //图片打印索引
                int intPrintIndex = 0;

                //预计算矩形框索引
                int intImageIndex = 0;

                //图片分组数
                int intTableColNum = 0;

                //预计算的页面矩形框信息记录
                List<Rectangle> lstRect = new List<Rectangle>();
                // dicInfo maps each text rectangle's index (its position in lstRect, or a later
                // overflow page) to the page it prints on; lstRect holds free space left on image
                // pages where text can flow.
                Dictionary<int, int> dicInfo = new Dictionary<int, int>();

                //打印区域
                float pointTempX = content.X;
                // Text and images start from the content area's origin; the image drawing below
                // moves these coordinates along.
                float pointTempY = content.Y;
                int intContentWidth = content.Width;
                int intContentHeight = content.Height;
                #endregion

                // Skipped when there are no images or the grid has no rows or columns. idxCount
                // then stays 0, and all text goes onto new pages starting at page 1.
                if (lstImageGroup != null && ((intTableColNum = lstImageGroup.Count) > 0) && p_intImgRow > 0 && p_intImgCol > 0)
                {
                    int intImgNum = 0;

                    // Each image group fills one page, so the page count starts at the number of
                    // groups.
                    idxCount = idxCount + intTableColNum;

                    int intRectWidth = 0;
                    int intRectX = 0;
                    int intRectY = 0;
                    int intRectHeight1 = 0;
                    foreach (var item in lstImageGroup)
                    {
                        #region 生成报告信息图像区域
                        // intImgIndex is the 1-based page number of this group.
                        intImgIndex++;
                        if (item != null && (intImgNum = item.Count) > 0)
                        {
                            // The image heading is printed only above the first group on page 1.
                            // Its height is kept for the free-space calculation below and is 0 for
                            // every other group.
                            if (CurrentPage == 1 && intImgIndex == CurrentPage)
                            {
                                //图片标题
                                intTableWidth = m_mthPrintStringLine(e, ref pointTempX, ref pointTempY, FontSubtitle, Brushes.Black, "图像：", true);
                            }
                            else
                            {
                                intTableWidth = 0;
                            }
                            #region 初始化图片打印信息展示
                            if (intImgIndex == CurrentPage)
                            {
                                // Only the group for the current page is drawn; intPrintIndex
                                // starts at 0 and indexes within that group.
                                m_mthPritnImages(e, ref pointTempX, ref pointTempY, content, item, intWidth, intHeight, ref intPrintIndex, intImgNum, p_intImgRow, p_intImgCol, true);
                            }
                            #endregion

                            //预计算的信息含分页信息
                            if (IsHorizontal)
                            {
                                // In horizontal mode only a partly filled group leaves space. The
                                // rows used are rounded up, and the area below them becomes a text
                                // rectangle. Example: 3 images in a 3 by 2 grid use 2 rows, so
                                // text may start 2 * (image height + 5) + heading height + 5 below
                                // the content top.
                                if (intImgNum < (p_intImgRow * p_intImgCol))
                                {
                                    int intImgHeight = 0;
                                    if ((intImgNum % p_intImgCol) > 0)
                                    {
                                        //截取区域范围Y轴偏移量 图片每行矩阵的大小+图片的标题大小+间隔
                                        intImgHeight = IntCeiling((intImgNum / p_intImgCol + 1) * (intHeight + 5) + intTableWidth + 5);
                                    }
                                    else
                                    {
                                        //截取区域范围Y轴偏移量 图片每行矩阵的大小+图片的标题大小+间隔
                                        intImgHeight = IntCeiling(intImgNum / p_intImgCol * (intHeight + 5) + intTableWidth + 5);
                                    }

                                    //图片截取之后剩余的区域
                                    if (content.Height - intImgHeight > 0)
                                    {
                                        //截取区域
                                        intRectX = content.X;
                                        intRectY = content.Y + intImgHeight;
                                        intRectWidth = content.Width;
                                        intRectHeight1 = content.Height - intImgHeight;

                                        //合法性检测
                                        if (intRectX >= 0 && intRectY >= 0 && intRectWidth > 0 && intRectHeight1 > 0)
                                        {
                                            lstRect.Add(new Rectangle(intRectX, intRectY, intRectWidth, intRectHeight1));

                                            // Each free rectangle is recorded with its group's
                                            // page number, so text placed in it appears on that
                                            // image page.
                                            if (!dicInfo.ContainsKey(intImageIndex))
                                            {
                                                dicInfo.Add(intImageIndex, intImgIndex);
                                                intImageIndex++;

                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //计算区域 
                                intRectX = IntCeiling(content.X + p_intImgCol * (intWidth + 5));
                                // In vertical mode the images fill columns at the left, and the
                                // strip to their right is free. x and width leave out columns *
                                // (image width + 5), e.g. one 205-wide column in a 732-wide area
                                // leaves a strip starting 210 in and 522 wide.
                                intRectY = content.Y;
                                intRectWidth = IntFloor(content.Width - p_intImgCol * (intWidth + 5));
                                // A full group gives a strip the whole content height.
                                if (intImgNum >= (p_intImgRow * p_intImgCol))
                                {
                                    intRectHeight1 = content.Height;

                                    //合法性检测
                                    if (intRectX >= 0 && intRectY >= 0 && intRectWidth > 0 && intRectHeight1 > 0)
                                    {
                                        lstRect.Add(new Rectangle(intRectX, intRectY, intRectWidth, intRectHeight1));

                                        if (!dicInfo.ContainsKey(intImageIndex))
                                        {
                                            dicInfo.Add(intImageIndex, intImgIndex);
                                            intImageIndex++;

                                        }
                                    }
                                }
                                else
                                {
                                    // A partial group gives a strip as tall as its image rows,
                                    // e.g. 2 images in one column of 154-high cells give 318. A
                                    // second, full-width rectangle starting 5 lower then takes the
                                    // rest of the page.
                                    intRectHeight1 = IntFloor(intImgNum / p_intImgCol * (intHeight + 5));
                                    //合法性检测
                                    if (intRectX >= 0 && intRectY >= 0 && intRectWidth > 0 && intRectHeight1 > 0)
                                    {
                                        lstRect.Add(new Rectangle(intRectX, intRectY, intRectWidth, intRectHeight1));

                                        if (!dicInfo.ContainsKey(intImageIndex))
                                        {
                                            dicInfo.Add(intImageIndex, intImgIndex);
                                            intImageIndex++;

                                        }
                                    }

                                    intRectHeight1 += 5;
                                    //计算区域 
                                    if (content.Height - intRectHeight1 > 0)
                                    {
                                        lstRect.Add(new Rectangle(content.X, intRectY + intRectHeight1, content.Width, content.Height - intRectHeight1));


                                        if (!dicInfo.ContainsKey(intImageIndex))
                                        {
                                            dicInfo.Add(intImageIndex, intImgIndex);
                                            intImageIndex++;

                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                    }

                }

                //需要动态打印时处理
                if (p_blnIsSplit)
                {
                    // With split printing the free spaces found above are discarded, so all text
                    // starts on a fresh page after the image pages.
                    lstRect = new List<Rectangle>();
                    dicInfo = new Dictionary<int, int>();
                }

                //报告打印起始位置索引
                int intCurrent = -1;
                // intCurrent is the index of the text rectangle in use and starts at -1, before
                // the first. intCurrentIdx is the last page number used, so new text pages are
                // numbered after the image pages.
                int intCurrentIdx = idxCount;
                // intSize is the height already used in the current text rectangle. Every step
                // adds to it, and m_mthGetRectangle is called once it reaches objRect.Height.
                float intSize = 0f;

                int intOutTextsWidth = 0;
                int intOutTextsHeight = 0;
                SizeF strSize1 = new SizeF(0f, 0f);
                // Near alignment with LineLimit stops MeasureString from counting a partly visible
                // last line, so the characters it reports as fitted always form whole lines.
                StringFormat sf = new StringFormat();
                //设置为左对齐
                sf.Alignment = StringAlignment.Near;
                //只显示完整的行
                sf.FormatFlags = StringFormatFlags.LineLimit;
                // objRect starts empty, so the first height check below always moves to the first
                // real rectangle: a free space on an image page if there is one, otherwise a new
                // page.
                Rectangle objRect = new Rectangle(0, 0, 0, 0);
                string strText = "";
                string strTemp = "";
                float intMsgHeight = 0f;
                int textLen = 0;//测试的字符串总长度
                // textLen and measured count characters; each text loop runs until every character
                // has been placed.
                int measured = 0;//已经显示的长度

                #region 影像描述及声像结果
                // Subreport type 0 prints the examination description; any other value prints the
                // bone-age table instead. Both branches then print the diagnosis.
                if (m_objReport.m_intSubReportType == 0)
                {
                    #region 影像描述
                    pointTempX = objRect.X;

                    // strSize1 is still zero here, so this step adds just 15.
                    pointTempY = pointTempY + strSize1.Height + 15;

                    intSize = intSize + 15;
                    if (IntCeiling(intSize) >= objRect.Height)
                    {
                        total = m_mthGetRectangle(ref intCurrent, ref intSize, ref objRect, ref pointTempX, ref pointTempY, content, lstRect, ref intCurrentIdx, ref dicInfo);
                        idxCount = idxCount + total;
                    }

                    strSize1 = e.Graphics.MeasureString("影像描述：", FontSubtitle, new SizeF(objRect.Width, objRect.Height), sf, out intOutTextsWidth, out intOutTextsHeight);
                    // Drawing happens only when the current rectangle belongs to the page being
                    // printed. The heading's height is then kept in intMsgHeight so the body
                    // starts under it.
                    if (dicInfo != null && dicInfo.ContainsKey(intCurrent) && dicInfo[intCurrent] == CurrentPage)
                    {
                        intMsgHeight = strSize1.Height + 15;
                        e.Graphics.DrawString("影像描述：", FontSubtitle, Brushes.Black, new RectangleF(pointTempX, pointTempY, strSize1.Width, strSize1.Height), sf);
                    }

                    // The heading's height is counted on every pass, drawn or not, so the layout
                    // comes out the same for every page.
                    intSize = intSize + strSize1.Height;
                    if (IntCeiling(intSize) >= objRect.Height)
                    {
                        total = m_mthGetRectangle(ref intCurrent, ref intSize, ref objRect, ref pointTempX, ref pointTempY, content, lstRect, ref intCurrentIdx, ref dicInfo);
                        idxCount = idxCount + total;
                    }
                    // Every paragraph, the first included, is indented by four spaces. A null
                    // description throws here; the catch logs it and returns the page count
                    // reached so far.
                    strText = "    " + m_objReport.m_strExamineDesc.Trim().Replace("\n", "\n    ");
                    textLen = strText.Length;
                    measured = 0;
                    do
                    {
                        pointTempX = objRect.X;
                        pointTempY = pointTempY + intMsgHeight; ;
                        intMsgHeight = 0;
                        intSize = intSize + 15;
                        if (IntCeiling(intSize) >= objRect.Height)
                        {
                            total = m_mthGetRectangle(ref intCurrent, ref intSize, ref objRect, ref pointTempX, ref pointTempY, content, lstRect, ref intCurrentIdx, ref dicInfo);
                            idxCount = idxCount + total;
                        }

                        // The layout box is the rectangle's width by whatever height is left, so
                        // intOutTextsWidth is the number of characters that fit, not a width. A
                        // pass places either all remaining text or as many whole lines as fit.
                        // pointTempY is not advanced inside the loop because the next chunk starts
                        // at the top of a new rectangle.
                        strSize1 = e.Graphics.MeasureString(strText, FontNormal, new SizeF(objRect.Width, (objRect.Height - IntCeiling(intSize))), sf, out intOutTextsWidth, out intOutTextsHeight);
                        // When nothing fits, the next pass adds another 15, so the used height
                        // soon passes the rectangle height and the text moves on.
                        if (intOutTextsWidth > 0)
                        {
                            strTemp = strText.Substring(0, intOutTextsWidth);
                            if (dicInfo != null && dicInfo.ContainsKey(intCurrent) && dicInfo[intCurrent] == CurrentPage)
                            {
                                e.Graphics.DrawString(strTemp, FontNormal, Brushes.Black, new RectangleF(pointTempX, pointTempY, strSize1.Width, strSize1.Height), sf);
                            }
                            //去掉已经输出的长度
                            strText = strText.Remove(0, intOutTextsWidth);
                        }

                        //每行打印高度
                        intSize = intSize + strSize1.Height;
                        // measured grows by the characters placed; with textLen fixed before the
                        // loop, the loop ends once they are all placed.
                        measured += intOutTextsWidth;

                        strTemp = "";
                        if (IntCeiling(intSize) >= objRect.Height)
                        {
                            total = m_mthGetRectangle(ref intCurrent, ref intSize, ref objRect, ref pointTempX, ref pointTempY, content, lstRect, ref intCurrentIdx, ref dicInfo);
                            idxCount = idxCount + total;
                        }
                        else
                        {
                        }
                    }
                    while (textLen > measured);
                    #endregion
                }
                #endregion
                #region 测量打印信息
                else
                {
                    #region 骨龄报告及得分

                    #region 测量打印骨龄报告
                    // The bone-age heading is reserved and drawn the same way as the description
                    // heading.
                    pointTempX = objRect.X;

                    pointTempY = pointTempY + strSize1.Height + 15;

                    intSize = intSize + 15;
                    if (IntCeiling(intSize) >= objRect.Height)
                    {
                        total = m_mthGetRectangle(ref intCurrent, ref intSize, ref objRect, ref pointTempX, ref pointTempY, content, lstRect, ref intCurrentIdx, ref dicInfo);
                        idxCount = idxCount + total;
                    }

                    strSize1 = e.Graphics.MeasureString("骨龄报告：", FontSubtitle, new SizeF(objRect.Width, objRect.Height), sf, out intOutTextsWidth, out intOutTextsHeight);
                    if (dicInfo != null && dicInfo.ContainsKey(intCurrent) && dicInfo[intCurrent] == CurrentPage)
                    {
                        intMsgHeight = strSize1.Height + 15;
                        e.Graphics.DrawString("骨龄报告：", FontSubtitle, Brushes.Black, new RectangleF(pointTempX, pointTempY, strSize1.Width, strSize1.Height), sf);
                    }

                    intSize = intSize + strSize1.Height;
                    if (IntCeiling(intSize) >= objRect.Height)
                    {
                        total = m_mthGetRectangle(ref intCurrent, ref intSize, ref objRect, ref pointTempX, ref pointTempY, content, lstRect, ref intCurrentIdx, ref dicInfo);
                        idxCount = idxCount + total;
                    }

                    // Space under the heading is reserved here, before the table rows.
                    pointTempX = objRect.X;
                    pointTempY = pointTempY + intMsgHeight; ;
                    intMsgHeight = 0;
                    intSize = intSize + 15;
                    if (IntCeiling(intSize) >= objRect.Height)
                    {
                        total = m_mthGetRectangle(ref intCurrent, ref intSize, ref objRect, ref pointTempX, ref pointTempY, content, lstRect, ref intCurrentIdx, ref dicInfo);
                        idxCount = idxCount + total;
                    }


                    // This bone name is only measured, never drawn; its height plus 10 sets the
                    // height of every table row.
                    strSize1 = e.Graphics.MeasureString(" 第三指中节指骨骺 ", FontNormal, new SizeF(objRect.Width, objRect.Height), sf, out intOutTextsWidth, out intOutTextsHeight);


                    #endregion

                    #region 父类表格打印骨龄数据
                    float intColAverageLength1 = 0;
                    float intColAverageLength = 0;
                    List<string> lstContents = null;
                    List<float> lstWeights = null;
                    // The table reuses the image direction flag. Horizontal puts two bone, level
                    // and score triples in each row (six cells); vertical puts one triple per row
                    // (three cells).
                    if (IsHorizontal)
                    {
                        lstContents = new List<string>();
                        lstContents.Add("测量骨");
                        lstContents.Add("等级");
                        lstContents.Add("得分");
                        lstContents.Add("测量骨");
                        lstContents.Add("等级");
                        lstContents.Add("得分");

                        // Bones 1 to 7 fill the left triple and bones 8 to 14 the right, so each
                        // row pairs bone n with bone n + 7.
                        lstContents.Add("桡骨骺");
                        lstContents.Add(m_objReport.m_intLevel01.ToString());
                        lstContents.Add(m_objReport.m_intScore01.ToString());
                        lstContents.Add("第三指中节指骨骺");
                        lstContents.Add(m_objReport.m_intLevel08.ToString());
                        lstContents.Add(m_objReport.m_intScore08.ToString());

                        lstContents.Add("第一掌骨骺");
                        lstContents.Add(m_objReport.m_intLevel02.ToString());
                        lstContents.Add(m_objReport.m_intScore02.ToString());
                        lstContents.Add("第五指中节指骨骺");
                        lstContents.Add(m_objReport.m_intLevel09.ToString());
                        lstContents.Add(m_objReport.m_intScore09.ToString());

                        lstContents.Add("第三掌骨骺");
                        lstContents.Add(m_objReport.m_intLevel03.ToString());
                        lstContents.Add(m_objReport.m_intScore03.ToString());
                        lstContents.Add("第一指远节指骨骺");
                        lstContents.Add(m_objReport.m_intLevel10.ToString());
                        lstContents.Add(m_objReport.m_intScore10.ToString());

                        lstContents.Add("第五掌骨骺");
                        lstContents.Add(m_objReport.m_intLevel04.ToString());
                        lstContents.Add(m_objReport.m_intScore04.ToString());
                        lstContents.Add("第三指远节指骨骺");
                        lstContents.Add(m_objReport.m_intLevel11.ToString());
                        lstContents.Add(m_objReport.m_intScore11.ToString());

                        lstContents.Add("第一指近节骨骺");
                        lstContents.Add(m_objReport.m_intLevel05.ToString());
                        lstContents.Add(m_objReport.m_intScore05.ToString());
                        lstContents.Add("第五指远节指骨骺");
                        lstContents.Add(m_objReport.m_intLevel12.ToString());
                        lstContents.Add(m_objReport.m_intScore12.ToString());

                        lstContents.Add("第三指近节骨骺");
                        lstContents.Add(m_objReport.m_intLevel06.ToString());
                        lstContents.Add(m_objReport.m_intScore06.ToString());
                        lstContents.Add("头状骨");
                        lstContents.Add(m_objReport.m_intLevel13.ToString());
                        lstContents.Add(m_objReport.m_intScore13.ToString());

                        lstContents.Add("第五指近节骨骺");
                        lstContents.Add(m_objReport.m_intLevel07.ToString());
                        lstContents.Add(m_objReport.m_intScore07.ToString());
                        lstContents.Add("钩骨");
                        lstContents.Add(m_objReport.m_intLevel14.ToString());
                        lstContents.Add(m_objReport.m_intScore14.ToString());

                        // The total row has only two cells, the label and the total score.
                        lstContents.Add("合计");
                        lstContents.Add(m_objReport.m_intTotalScore.ToString());

                        // Column weights are fractions of the rectangle width and add to 1: 0.2 +
                        // 0.15 + 0.15, twice.
                        intColAverageLength = 0.2f;
                        intColAverageLength1 = 0.15f;
                        lstWeights = new List<float>();
                        lstWeights.Add(intColAverageLength);
                        lstWeights.Add(intColAverageLength1);
                        lstWeights.Add(intColAverageLength1);
                        lstWeights.Add(intColAverageLength);
                        lstWeights.Add(intColAverageLength1);
                        lstWeights.Add(intColAverageLength1);
                    }
                    else
                    {
                        // Vertical mode: a header, the fourteen bone rows in order 1 to 14, then
                        // the total.
                        lstContents = new List<string>();
                        lstContents.Add("测量骨");
                        lstContents.Add("等级");
                        lstContents.Add("得分");

                        lstContents.Add("桡骨骺");
                        lstContents.Add(m_objReport.m_intLevel01.ToString());
                        lstContents.Add(m_objReport.m_intScore01.ToString());

                        lstContents.Add("第一掌骨骺");
                        lstContents.Add(m_objReport.m_intLevel02.ToString());
                        lstContents.Add(m_objReport.m_intScore02.ToString());

                        lstContents.Add("第三掌骨骺");
                        lstContents.Add(m_objReport.m_intLevel03.ToString());
                        lstContents.Add(m_objReport.m_intScore03.ToString());

                        lstContents.Add("第五掌骨骺");
                        lstContents.Add(m_objReport.m_intLevel04.ToString());
                        lstContents.Add(m_objReport.m_intScore04.ToString());

                        lstContents.Add("第一指近节骨骺");
                        lstContents.Add(m_objReport.m_intLevel05.ToString());
                        lstContents.Add(m_objReport.m_intScore05.ToString());

                        lstContents.Add("第三指近节骨骺");
                        lstContents.Add(m_objReport.m_intLevel06.ToString());
                        lstContents.Add(m_objReport.m_intScore06.ToString());

                        lstContents.Add("第五指近节骨骺");
                        lstContents.Add(m_objReport.m_intLevel07.ToString());
                        lstContents.Add(m_objReport.m_intScore07.ToString());

                        lstContents.Add("第三指中节指骨骺");
                        lstContents.Add(m_objReport.m_intLevel08.ToString());
                        lstContents.Add(m_objReport.m_intScore08.ToString());

                        lstContents.Add("第五指中节指骨骺");
                        lstContents.Add(m_objReport.m_intLevel09.ToString());
                        lstContents.Add(m_objReport.m_intScore09.ToString());

                        lstContents.Add("第一指远节指骨骺");
                        lstContents.Add(m_objReport.m_intLevel10.ToString());
                        lstContents.Add(m_objReport.m_intScore10.ToString());

                        lstContents.Add("第三指远节指骨骺");
                        lstContents.Add(m_objReport.m_intLevel11.ToString());
                        lstContents.Add(m_objReport.m_intScore11.ToString());

                        lstContents.Add("第五指远节指骨骺");
                        lstContents.Add(m_objReport.m_intLevel12.ToString());
                        lstContents.Add(m_objReport.m_intScore12.ToString());

                        lstContents.Add("头状骨");
                        lstContents.Add(m_objReport.m_intLevel13.ToString());
                        lstContents.Add(m_objReport.m_intScore13.ToString());

                        lstContents.Add("钩骨");
                        lstContents.Add(m_objReport.m_intLevel14.ToString());
                        lstContents.Add(m_objReport.m_intScore14.ToString());

                        lstContents.Add("合计");
                        lstContents.Add(m_objReport.m_intTotalScore.ToString());

                        // 0.4 + 0.3 + 0.3 = 1 of the width.
                        intColAverageLength = 0.4f;
                        intColAverageLength1 = 0.3f;
                        lstWeights = new List<float>();
                        lstWeights.Add(intColAverageLength);
                        lstWeights.Add(intColAverageLength1);
                        lstWeights.Add(intColAverageLength1);
                    }

                    // Checked again before the table in case the heading used up the rectangle.
                    if (IntCeiling(intSize) >= objRect.Height)
                    {
                        total = m_mthGetRectangle(ref intCurrent, ref intSize, ref objRect, ref pointTempX, ref pointTempY, content, lstRect, ref intCurrentIdx, ref dicInfo);
                        idxCount = idxCount + total;
                    }
                    // GetListGroup is given the row size that matches the weight list. In
                    // horizontal mode the list holds 50 entries (a 6-cell header, seven 6-cell
                    // bone rows and the 2-cell total); in vertical mode it holds 47 (3 + 14 * 3 +
                    // 2).
                    List<List<string>> lstGroup = ListTool.GetListGroup(lstContents, IsHorizontal ? 6 : 3);
                    if (lstGroup != null && lstGroup.Count > 0)
                    {
                        
                        // intIndex counts table rows across all pages: row 0 uses the bold
                        // subtitle font, and the last group gets the merged weights.
                        int intIndex = 0;
                        foreach (var rows in lstGroup)
                        {
                            // Space for the row is reserved before drawing, so a row that would
                            // cross the bottom moves to the next rectangle first.
                            intSize = intSize + strSize1.Height + 10;
                            if (IntCeiling(intSize) >= objRect.Height)
                            {
                                total = m_mthGetRectangle(ref intCurrent, ref intSize, ref objRect, ref pointTempX, ref pointTempY, content, lstRect, ref intCurrentIdx, ref dicInfo);
                                idxCount = idxCount + total;
                            }
                            if (dicInfo != null && dicInfo.ContainsKey(intCurrent) && dicInfo[intCurrent] == CurrentPage)
                            {
                                if (intIndex == 0)
                                {
                                    m_mthDrawTableRow(e, pointTempX, pointTempY, ref intIndex, objRect.Width, strSize1.Height + 10, FontSubtitle, Brushes.Black, rows, lstWeights);
                                }
                                else if (intIndex == lstGroup.Count - 1)
                                {
                                    if (IsHorizontal)
                                    {
                                        // The total row's first cell spans the first five columns
                                        // (0.85 of the width, or 0.7 when vertical), so its second
                                        // cell lines up under the last score column.
                                        lstWeights = new List<float>() { intColAverageLength + intColAverageLength1 + intColAverageLength1 + intColAverageLength + intColAverageLength1, intColAverageLength1 };
                                    }
                                    else
                                    {
                                        lstWeights = new List<float>() { intColAverageLength + intColAverageLength1, intColAverageLength1 };
                                    }
                                    m_mthDrawTableRow(e, pointTempX, pointTempY, ref intIndex, objRect.Width, strSize1.Height + 10, FontNormal, Brushes.Black, rows, lstWeights);
                                }
                                else
                                {
                                    m_mthDrawTableRow(e, pointTempX, pointTempY, ref intIndex, objRect.Width, strSize1.Height + 10, FontNormal, Brushes.Black, rows, lstWeights);
                                }
                            }
                            // The row counter and pointTempY advance whether or not the row was
                            // drawn, so positions match on every page's pass.
                            intIndex++;
                            pointTempY += strSize1.Height + 10;

                            //交换区
                            if (IntCeiling(intSize) >= objRect.Height)
                            {
                                total = m_mthGetRectangle(ref intCurrent, ref intSize, ref objRect, ref pointTempX, ref pointTempY, content, lstRect, ref intCurrentIdx, ref dicInfo);
                                idxCount = idxCount + total;
                            }
                            else
                            {
                            }
                        }
                    }
                    #endregion
                    #endregion

                    // Leaves a gap of 5 plus one row height after the table, before the diagnosis.
                    intSize = intSize + 5;
                    pointTempY = pointTempY + 5;
                    intSize = intSize + strSize1.Height;
                    if (IntCeiling(intSize) >= objRect.Height)
                    {
                        total = m_mthGetRectangle(ref intCurrent, ref intSize, ref objRect, ref pointTempX, ref pointTempY, content, lstRect, ref intCurrentIdx, ref dicInfo);
                        idxCount = idxCount + total;
                    }
                }
                #endregion

                #region 打印诊断意见
                // The diagnosis follows either branch and flows exactly like the description,
                // using m_strExaminePrompt.
                pointTempX = objRect.X;

                pointTempY = pointTempY + strSize1.Height + 15;

                intSize = intSize + 15;
                if (IntCeiling(intSize) >= objRect.Height)
                {
                    total = m_mthGetRectangle(ref intCurrent, ref intSize, ref objRect, ref pointTempX, ref pointTempY, content, lstRect, ref intCurrentIdx, ref dicInfo);
                    idxCount = idxCount + total;
                }

                strSize1 = e.Graphics.MeasureString("诊断意见：", FontSubtitle, new SizeF(objRect.Width, objRect.Height), sf, out intOutTextsWidth, out intOutTextsHeight);
                if (dicInfo != null && dicInfo.ContainsKey(intCurrent) && dicInfo[intCurrent] == CurrentPage)
                {
                    intMsgHeight = strSize1.Height + 15;
                    e.Graphics.DrawString("诊断意见：", FontSubtitle, Brushes.Black, new RectangleF(pointTempX, pointTempY, strSize1.Width, strSize1.Height), sf);
                }

                intSize = intSize + strSize1.Height;
                if (IntCeiling(intSize) >= objRect.Height)
                {
                    total = m_mthGetRectangle(ref intCurrent, ref intSize, ref objRect, ref pointTempX, ref pointTempY, content, lstRect, ref intCurrentIdx, ref dicInfo);
                    idxCount = idxCount + total;
                }
                // Same four-space paragraph indent as the description. A null prompt throws and is
                // logged by the catch.
                strText = "    " + m_objReport.m_strExaminePrompt.Trim().Replace("\n", "\n    ");
                textLen = strText.Length;//测试的字符串总长度
                measured = 0;//已经显示的长度
                do
                {
                    pointTempX = objRect.X;
                    pointTempY = pointTempY + intMsgHeight; ;
                    intMsgHeight = 0;
                    intSize = intSize + 15;
                    if (IntCeiling(intSize) >= objRect.Height)
                    {
                        total = m_mthGetRectangle(ref intCurrent, ref intSize, ref objRect, ref pointTempX, ref pointTempY, content, lstRect, ref intCurrentIdx, ref dicInfo);
                        idxCount = idxCount + total;
                    }

                    strSize1 = e.Graphics.MeasureString(strText, FontNormal, new SizeF(objRect.Width, (objRect.Height - IntCeiling(intSize))), sf, out intOutTextsWidth, out intOutTextsHeight);
                    if (intOutTextsWidth > 0)
                    {
                        strTemp = strText.Substring(0, intOutTextsWidth);
                        if (dicInfo != null && dicInfo.ContainsKey(intCurrent) && dicInfo[intCurrent] == CurrentPage)
                        {
                            e.Graphics.DrawString(strTemp, FontNormal, Brushes.Black, new RectangleF(pointTempX, pointTempY, strSize1.Width, strSize1.Height), sf);
                        }
                        //去掉已经输出的长度
                        strText = strText.Remove(0, intOutTextsWidth);
                    }

                    //每行打印高度
                    intSize = intSize + strSize1.Height;
                    measured += intOutTextsWidth;

                    strTemp = "";
                    if (IntCeiling(intSize) >= objRect.Height)
                    {
                        total = m_mthGetRectangle(ref intCurrent, ref intSize, ref objRect, ref pointTempX, ref pointTempY, content, lstRect, ref intCurrentIdx, ref dicInfo);
                        idxCount = idxCount + total;
                    }
                    else
                    {
                    }
                }
                while (textLen > measured);
                #endregion
            }
            catch (Exception ex)
            {
                objLogText.LogError(ex.ToString());
            }
            // On an exception the count reached so far is returned, and the caller sets
            // HasMorePages from it.
            return idxCount;
        }

        /// <summary>
        /// 绘制父类表格内容（带上下边界 以及定义的列宽）
        /// </summary>
        /// <param name="e"></param>
        /// <param name="pointX"></param>
        /// <param name="pointY"></param>
        /// <param name="p_intRowIndex">表格行索引 首行加粗</param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="p_objFont"></param>
        /// <param name="p_objBrush"></param>
        /// <param name="p_lstContent">固定长度 表格内容List集合按照列信息list集合的长度索引读值</param>
        /// <param name="p_lstWeight">每列占比</param>
        private void m_mthDrawTableRow(System.Drawing.Printing.PrintPageEventArgs e, float pointX, float pointY, ref int p_intRowIndex, float width, float height, Font p_objFont, Brush p_objBrush, List<string> p_lstContent, List<float> p_lstWeight)
        {
            // Draws one row as a box split by weights: a top rule, the left border once, each
            // cell's right border, and a bottom rule. Rows are stacked edge to edge, so one row's
            // bottom rule is redrawn as the next row's top.
            try
            {
                //水平线
                e.Graphics.DrawLine(Pens.Black, pointX, pointY, pointX + width, pointY);

                ///当前列宽度信息
                float offset = 0;//便宜的宽度
                float colWidth = 0;//当前单元格宽度组件
                float textWidth = 0;//文字宽度组件
                float textHeight = 0;//文字高度组件
                string strContent = "";

                SizeF listSize = new SizeF(0f, 0f);
                // Columns come from the weight list, not the content list: missing contents leave
                // empty cells and extra contents are ignored.
                for (int i = 0; i < p_lstWeight.Count; i++)//table的列数
                {
                    colWidth = width * p_lstWeight[i];
                    textWidth = 0;
                    textHeight = 0;

                    if (i == 0)
                    {
                        e.Graphics.DrawLine(Pens.Black, pointX + offset, pointY, pointX + offset, pointY + height);
                    }

                    //Title
                    if (p_lstContent != null && i < p_lstContent.Count)
                    {
                        strContent = p_lstContent[i];
                        if (!string.IsNullOrWhiteSpace(strContent))
                        {
                            listSize = e.Graphics.MeasureString(strContent, p_objFont);
                            // Text is centred in its cell when it fits, e.g. an 80-wide label in a
                            // 120-wide cell (600 * 0.2) starts 20 in. Text wider or taller than
                            // the cell is drawn from the cell's left or top edge.
                            if ((colWidth - listSize.Width) > 0)
                            {
                                textWidth = (colWidth - listSize.Width) / 2;
                            }

                            if ((height - listSize.Height) > 0)
                            {
                                textHeight = (height - listSize.Height) / 2;
                            }
                            e.Graphics.DrawString(strContent, p_objFont, p_objBrush, pointX + offset + textWidth, pointY + textHeight);
                        }
                    }

                    offset = offset + colWidth;

                    //竖线的绘制放在当前跳出循环之前，绘制当前行最后一个单元格的右边界
                    e.Graphics.DrawLine(Pens.Black, pointX + offset, pointY, pointX + offset, pointY + height);
                }

                //当前行底部水平线
                e.Graphics.DrawLine(Pens.Black, pointX, pointY + height, pointX + width, pointY + height);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                objLogText.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 打印图片
        /// </summary>
        /// <param name="e"></param>
        /// <param name="pointX"></param>
        /// <param name="pointY"></param>
        /// <param name="p_objPrintArea">打印区域</param>
        /// <param name="p_lstImages"></param>
        /// <param name="p_intWidth">根据矩阵计算的图片的实际展示宽度</param>
        /// <param name="p_intHeight">根据矩阵计算的图片的实际展示高度</param>
        /// <param name="p_intImageIndex">图片存储索引</param>
        /// <param name="p_intImageSum">图片集合中需要打印的图片数目</param>
        /// <param name="p_intImgRow">打印图片行数</param>
        /// <param name="p_intImgCol">打印图片列数</param>
        /// <param name="blnIsPrint"></param>
        public void m_mthPritnImages(System.Drawing.Printing.PrintPageEventArgs e, ref float pointX, ref float pointY, Rectangle p_objPrintArea, List<Image> p_lstImages, int p_intWidth, int p_intHeight, ref int p_intImageIndex, int p_intImageSum, int p_intImgRow, int p_intImgCol, bool blnIsPrint)
        {
            // These track the draw position. The finally block hands them back through pointX or
            // pointY, even after an early return.
            float intWidthTemp = pointX;
            float intHeightTemp = pointY;

            try
            {
                // Nothing is drawn when the area is empty, there are no images, or the start index
                // has already reached the count to print.
                if (p_objPrintArea.Width > 0 && p_objPrintArea.Height > 0 && p_lstImages != null && p_lstImages.Count > 0 && p_intImageSum > 0 && p_intImageSum > p_intImageIndex)
                {
                    // intCount counts cells visited. Rows are filled left to right, top to bottom,
                    // and the method returns as soon as p_intImageSum cells are used.
                    int intCount = 0;
                    //列优先
                    for (int i = 0; i < p_intImgRow; i++)
                    {
                        if (p_intImageSum <= intCount)
                        {
                            return;
                        }
                        intWidthTemp = pointX;
                        //行方向
                        for (int j = 0; j < p_intImgCol; j++)
                        {
                            if (p_intImageSum <= intCount)
                            {
                                return;
                            }
                            // p_intImageIndex comes from the caller by reference and advances once
                            // per drawn image.
                            Image objImg = p_lstImages[p_intImageIndex];
                            if (objImg != null)
                            {
                                // When the caller supplies no size, it is computed here from the
                                // current image while ImageIndex reads 0.
                                if (ImageIndex == 0 && p_intHeight <= 0 && p_intWidth <= 0)
                                {
                                    m_mthCalPrintImageSize(objImg.Width, objImg.Height, p_objPrintArea, p_intImgCol, p_intImgRow, IsHorizontal, 5, out p_intWidth, out p_intHeight);
                                }

                                //判断长度为1时绘制图片位置特殊处理
                                if (p_lstImages.Count < p_intImgCol && j == 0)
                                {
                                    // A group with fewer images than columns is centred, e.g. one
                                    // 340-wide image in a 700-wide area is shifted (700 - 340) / 2
                                    // = 180 to the right.
                                    if ((p_lstImages.Count * p_intWidth) < p_objPrintArea.Width)
                                    {
                                        intWidthTemp = intWidthTemp + (p_objPrintArea.Width - p_lstImages.Count * p_intWidth) / 2;
                                    }
                                }

                                p_intImageIndex++;
                                if (blnIsPrint)
                                {
                                    e.Graphics.DrawImage(objImg, intWidthTemp, intHeightTemp, p_intWidth, p_intHeight);
                                }
                                // Cells are spaced 5 apart across, and rows 5 apart down.
                                intWidthTemp = intWidthTemp + p_intWidth + 5;
                            }
                            intCount++;
                        }

                        intHeightTemp = intHeightTemp + p_intHeight + 5;
                    }
                }
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                objLogText.LogError(ex.ToString());
            }
            finally
            {
                // In horizontal layouts the next content goes below the images and in vertical
                // ones to their right, so only the matching coordinate is handed back, plus 5.
                if (IsHorizontal)
                {
                    pointY = intHeightTemp + 5;
                }
                else
                {
                    pointX = intWidthTemp + 5;
                }
            }
        }

        /// <summary>
        /// 计算打印高度 超过时截取
        /// </summary>
        /// <param name="current"></param>
        /// <param name="height"></param>
        /// <param name="text"></param>
        /// <param name="pointX"></param>
        /// <param name="pointY"></param>
        /// <param name="content"></param>
        /// <param name="p_lstRect"></param>
        /// <param name="count"></param>
        /// <param name="p_dicInfo"></param>
        /// <returns></returns>
        private int m_mthGetRectangle(ref int current, ref float height, ref Rectangle text, ref float pointX, ref float pointY, Rectangle content, List<Rectangle> p_lstRect, ref int count, ref Dictionary<int, int> p_dicInfo)
        {
            int intReturnCount = 0;
            // Acts only when the used height has reached the rectangle's height. It moves to the
            // next rectangle index: a free space from lstRect if one remains, otherwise a full
            // content area on a new page, which bumps count and returns 1. Example: with two image
            // pages and no free spaces, the first call gives index 0 on page 3 and the next gives
            // index 1 on page 4.
            if (IntCeiling(height) >= text.Height)
            {
                current = current + 1;
                //角标矩形框存在并有效时处理
                if (p_lstRect != null && p_lstRect.Count > 0 && p_lstRect.Count > current)
                {
                    text = p_lstRect[current];
                }
                else
                {
                    text = new Rectangle(content.X, content.Y, content.Width, content.Height);
                    intReturnCount++;
                    count = count + 1;
                }

                // Free spaces were already mapped to their image pages by m_mthCalPrintPages, so
                // existing keys are kept; new pages are recorded here.
                if (!p_dicInfo.ContainsKey(current))
                {
                    p_dicInfo.Add(current, count);
                }

                pointX = text.X;
                pointY = text.Y;
                // The new rectangle starts empty, at its own origin.
                height = 0;
                // The recursive call returns at once unless the new rectangle's height is 0 or
                // less, in which case it keeps moving on.
                m_mthGetRectangle(ref current, ref height, ref text, ref pointX, ref pointY, content, p_lstRect, ref count, ref p_dicInfo);
            }
            return intReturnCount;
        }

        /// <summary>
        /// 计算报表标题所需的打印范围
        /// </summary>
        public Rectangle m_mthCalTitlePrintArea(System.Drawing.Printing.PrintPageEventArgs e, float pointX, float pointY)
        {
            Rectangle objRect = new Rectangle(0, 0, 0, 0);
            try
            {
                // Runs the header without drawing from the given origin. The header rectangle
                // spans the full page width, from the top down to the final pointY rounded up. An
                // empty rectangle is returned if measuring throws.
                m_mthPrintTitle(e, ref pointX, ref pointY, false);

                int intX = 0;
                int intY = 0;
                Rectangle objAreaSize = e.PageBounds;
                objRect = new Rectangle(intX, intY, objAreaSize.Width, IntCeiling(pointY));
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                objLogText.LogError(ex.ToString());
            }
            return objRect;
        }

        /// <summary>
        /// 计算底部范围的打印范围
        /// </summary>
        public Rectangle m_mthCalEndTipsPrintArea(System.Drawing.Printing.PrintPageEventArgs e, float pointX, float pointY)
        {
            Rectangle objRect = new Rectangle(0,0,0,0);
            try
            {
                m_mthPrintEnd(e, ref pointX, ref pointY, false);

                // The footer rectangle runs from the top edge found by the measuring run (rounded
                // down) to the page bottom, e.g. from 1042.24 on a 1169-high page gives y 1042 and
                // height 127.
                objRect = new Rectangle(0, IntFloor(pointY), e.PageBounds.Width, IntCeiling(e.PageBounds.Height - pointY));
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                objLogText.LogError(ex.ToString());
            }
            return objRect;
        }

        /// <summary>
        /// 计算图像预打印范围
        /// </summary>
        /// <param name="pointX"></param>
        /// <param name="pointY"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="area"></param>
        public Rectangle m_mthCalImagesPrintArea(System.Drawing.Printing.PrintPageEventArgs e, float pointX, float pointY, int width, int height, Rectangle area)
        {
            jalmeDor.Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
            int intWidth = 0;
            int intHeight = 0;
            float intHeightTemp;
            Rectangle objContentRec;
            try
            {
                //报告图片开始位置，需要打印报告图片标题
                intHeightTemp = 0f;
                // Measures the image heading without drawing it and takes its height off the area
                // before sizing the cells.
                intHeightTemp = m_mthPrintStringLine(e, ref pointX, ref pointY, FontSubtitle, Brushes.Black, "图像:", false);

                //需要打印标题的区域范围
                objContentRec = new Rectangle(area.X, IntFloor(area.Y - intHeightTemp), area.Width, IntCeiling(area.Height - intHeightTemp));

                // The cell size comes from the given image dimensions and the grid chosen in
                // m_mthInitPrintData; only the resulting width and height are returned, as the
                // size of one image.
                m_mthCalPrintImageSize(width, height, objContentRec, m_intImgCol, m_intImgRow, IsHorizontal, 5, out intWidth, out intHeight);

                //单张图片打印大小
                objContentRec = new Rectangle(0, 0, intWidth, intHeight);
            }
            catch (Exception ex)
            {
                objLogText.LogError(ex.ToString());
                // On failure a zero size is returned, which m_mthPritnImages treats as a request
                // to compute the size itself while ImageIndex reads 0.
                objContentRec = new Rectangle(0, 0, 0, 0);
            }
            return objContentRec;
        }

        /// <summary>
        /// 根据行列数计算图片打印的实际宽高
        /// </summary>
        /// <param name="p_intImgWidth"></param>
        /// <param name="p_intImgHeight"></param>
        /// <param name="p_objPrintArea"></param>
        /// <param name="p_intColNum"></param>
        /// <param name="p_intRowNum"></param>
        /// <param name="p_intWidth"></param>
        /// <param name="p_intHeight"></param>
        public void m_mthCalPrintImageSize(int p_intImgWidth, int p_intImgHeight, Rectangle p_objPrintArea, int p_intColNum, int p_intRowNum, bool p_blnIsHorizontal, int p_intGapSize, out int p_intWidth, out int p_intHeight)
        {
            // Both outputs stay 0 when any size or count is not positive.
            p_intWidth = 0;
            p_intHeight = 0;
            try
            {
                //获取每张打印图片宽度
                if (p_intImgWidth > 0 && p_intImgHeight > 0 && p_objPrintArea.Width > 0 && p_objPrintArea.Height > 0 && p_intColNum > 0 && p_intRowNum > 0)
                {
                    //获取单张图片宽度
                    if (p_blnIsHorizontal)
                    {
                        //水平方向绘制图片计算单张图片展示宽度
                        p_intWidth = IntFloor((p_objPrintArea.Width - (p_intColNum + 1) * p_intGapSize) / p_intColNum);//跟展示区域总宽度，向下转换整数，重新计算height的像素大小
                        // Horizontal: columns share the width left after a gap on each side of
                        // every column, using integer division, and height follows the aspect
                        // ratio. Example: width 732, 2 columns and gap 5 give (732 - 15) / 2 =
                        // 358, so a 1024 by 768 image becomes 358 by 268.
                        p_intHeight = IntFloor(p_intImgHeight * 1.0f / p_intImgWidth * p_intWidth);
                    }
                    else
                    {
                        //垂直方向绘制图片计算单张图片展示宽度
                        p_intHeight = IntFloor((p_objPrintArea.Height - (p_intRowNum + 1) * p_intGapSize) / p_intRowNum);
                        // Vertical: rows share the height the same way and width follows. Example:
                        // height 800, 5 rows and gap 5 give (800 - 30) / 5 = 154, so a 1024 by 768
                        // image becomes 205 by 154.
                        p_intWidth = IntFloor(p_intImgWidth * 1.0f / p_intImgHeight * p_intHeight);//跟展示区域总宽度，向下转换整数，重新计算height的像素大小
                    }
                }
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                objLogText.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 自然数向上转整数
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int IntCeiling(Object value)
        {
            // Rounds up through double, e.g. 12.1 gives 13 and -12.1 gives -12. A null argument
            // converts to 0, and results outside the int range make Convert.ToInt32 throw.
            return Convert.ToInt32(Math.Ceiling(Convert.ToDouble(value)));
        }

        /// <summary>
        /// int 自然数向下转整数
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int IntFloor(Object value)
        {
            // Rounds down through double, e.g. 12.9 gives 12 and -12.1 gives -13.
            return Convert.ToInt32(Math.Floor(Convert.ToDouble(value)));
        }
        #endregion
    }
}
