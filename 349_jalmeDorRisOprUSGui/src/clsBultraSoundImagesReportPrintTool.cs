/*
 * Loads one ultrasound report with its images and paints it page by page from PrintPage events. An
 * init method runs first: it takes or fetches the report, copies its fields into
 * m_objBultraSoundVo, resolves each image through m_mthZipToDownload and picks the image grid from
 * the image count. Each m_mthPrintFrame call measures the header and footer by running
 * m_mthPrintTitle and m_mthPrintEnd without drawing, then draws them. It lets m_mthCalPrintPages
 * count all pages while drawing only what falls on CurrentPage. The caller's page counter must
 * start at zero for each print job.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

using jalmeDor.Ris.ValueObject;
using jalmeDor.Ris.Base.Utility.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;
using System.IO;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ris.Opr.US.Gui;
using jalmeDor.Ris.Opr.US.Gui.FileManager;
using jalmeDor.Pub.FileProcessingLib;
using jalmeDor.Base.Global.Info;
using System.Security.Cryptography;
using System.Text;
using System.Linq;
namespace jalmeDor.Ris.Opr.US.Gui
{
    /// <summary>
    /// 超声图像报告打印组件
    /// 打印医院名称(或标题图片)、检查信息、超声图像、超声所见、超声提示以及页脚
    /// 有WARM提示语时页脚为提示语模式，否则为默认模式
    /// </summary>
    public class clsBultraSoundImagesReportPrintTool
    {
        /// <summary>
        /// Used only to list the report's image records when the caller of an init method passes a
        /// null image list.
        /// </summary>
        private clsImageFileManager objManager;
        /// <summary>
        /// Backing store of RerportID; within this class only that property reads or writes it.
        /// </summary>
        private string _strReportID;//报告ID
        #region 其它多个地方引用这个字段
        /// <summary>
        /// Print-ready copy of the report fields plus the decoded images. It stays null until an
        /// init method succeeds, and m_mthPrintFrame draws nothing while it is null.
        /// </summary>
        private clsBultraSoundVO m_objBultraSoundVo;
        /// <summary>
        /// 报告单主信息
        /// </summary>
        public string RerportID
        {
            get
            {
                return _strReportID;
            }
            set
            {
                _strReportID = value;
            }
        }
        #endregion

        #region 自定义属性

        /// <summary>
        /// 医院名称
        /// </summary>
        private string m_strHjalririaName = "";
        /// <summary>
        /// 报告单抬头（医院检查报告单）
        /// </summary>
        private string m_strReportTitle = "";
        /// <summary>
        /// 是否显示LOGO图片
        /// </summary>
        public bool IsShowLogo
        {
            // True when no usable title image exists: the hjalriria name is then printed as text
            // and logo.png is drawn. False means the title image replaces both. The path is read
            // from the system parameters only while it is empty, so a blank setting is looked up
            // again on each call.
            get
            {
                //从全局参数中获取到
                if (string.IsNullOrWhiteSpace(m_strImgTitlePath))
                {
                    //标题图片路径
                    m_strImgTitlePath = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9912", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                //标题图片路径为空或者文件不存在则显示医院名称
                if (string.IsNullOrWhiteSpace(m_strImgTitlePath) || !File.Exists(m_strImgTitlePath))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// 图片路径LOGO
        /// </summary>
        public Image ImgLogo
        {
            get
            {
                // Resolved against the application's startup folder on every read, so each call
                // opens the file again and hands back a new Bitmap; null when logo.png is absent.
                string strPath = Path.Combine(Application.StartupPath, "logo.png");
                if (File.Exists(strPath))
                {
                    return new Bitmap(strPath);
                }
                return null;
            }
        }

        /// <summary>
        /// 图片路径标题图片
        /// </summary>
        public Image ImgTitle
        {
            get
            {
                //标题图片路径
                if (!string.IsNullOrWhiteSpace(m_strImgTitlePath) && File.Exists(m_strImgTitlePath))
                {
                    // Relies on m_strImgTitlePath having been filled by IsShowLogo, because this
                    // getter never reads the system parameter itself; m_mthPrintLogo therefore
                    // checks IsShowLogo before reading it.
                    return new Bitmap(m_strImgTitlePath);
                }
                return null;
            }
        }

        /// <summary>
        /// WARM提示语
        /// </summary>
        public string WarmPrompt
        {
            get
            {
                //检查单网信纸打印WARM提示语
                if (string.IsNullOrWhiteSpace(m_strWarmPrompt))
                {
                    // Cached after the first non-empty read; while the parameter is blank it is
                    // queried again on every access. A non-empty value makes m_mthPrintFrame
                    // choose the WARM footer layout.
                    m_strWarmPrompt = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9913", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                return m_strWarmPrompt;
            }
        }

        #region 可更改某属性的字体

        /// <summary>
        /// 可重写报告标题字体
        /// </summary>
        protected Font FontTitle
        {
            // These font properties are protected so a derived class can swap them. They share the
            // backing fields that m_mthPrintTitle also reads directly, so assigning a new
            // FontNormal changes both the labels and the values beside them.
            get { return objFontTitle; }
            set
            {
                objFontTitle = value;
            }
        }
        /// <summary>
        /// 可重写医院名称标题字体
        /// </summary>
        protected Font FontHjalririaTitle
        {
            get { return objFontHjalririaTitle; }
            set { objFontHjalririaTitle = value; }
        }
        /// <summary>
        /// 可以重写检查信息栏目字体
        /// </summary>
        protected Font FontNormal
        {
            get { return objFontNormal; }
            set { objFontNormal = value; }
        }
        /// <summary>
        /// 检查目标部位 诊断意见等字体
        /// </summary>
        protected Font FontBold
        {
            get { return objFontBold; }
            set { objFontBold = value; }
        }
        /// <summary>
        /// 提示语
        /// </summary>
        protected Font FontTips
        {
            get { return objFontTips; }
            set { objFontTips = value; }
        }

        #endregion

        #region 当前打印状态

        /// <summary>
        /// 当前打印的页数
        /// </summary>
        public int CurrentPage
        {
            // Set by m_mthPrintFrame at the start of each page. m_mthCalPrintPages compares it
            // with group and rectangle page numbers to decide what to draw, and the footer prints
            // it.
            get { return m_intCurrentPage; }
            set { m_intCurrentPage = value; }
        }
        /// <summary>
        /// 打印的总页数
        /// </summary>
        public int TotalPages
        {
            // Starts at 1 and is replaced by the page count computed on each printed page, before
            // the footer reads it.
            get { return m_intTotalPages; }
            set { m_intTotalPages = value; }
        }
        /// <summary>
        /// 横向显示
        /// </summary>
        public bool IsHorizontal
        {
            // True means rows are filled left to right and images are scaled to the area width.
            // False, set by the "5*1*1" layout, scales images to the area height and lets text
            // flow in a strip beside them.
            get { return m_blnIsHorizontal; }
        }
        /// <summary>
        /// 打印的图片总数
        /// </summary>
        public int TotalImages
        {
            get { return m_intTotalImages; }
        }

        /// <summary>
        /// 图片打印的总数
        /// </summary>
        public int ImageSum
        {
            get
            {
                // Negative values read back as 0.
                if (m_intImageSum < 0)
                {
                    m_intImageSum = 0;
                }
                return m_intImageSum;
            }
            set { m_intImageSum = value; }
        }
        /// <summary>
        /// 图片打印的索引
        /// </summary>
        public int ImageIndex
        {
            get
            {
                // Clamps the stored index on read to the last valid image index: with TotalImages
                // 4 a stored 7 becomes 3, and with no images it becomes 0.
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

        #endregion
        #endregion

        #region 字段
        /// <summary>
        /// 报告信息
        /// </summary>
        private clsUltraSoundReport m_objReport;
        /// <summary>
        /// 当前页数
        /// </summary>
        private int m_intCurrentPage;
        /// <summary>
        /// 图片总数
        /// </summary>
        private int m_intTotalImages;
        /// <summary>
        /// 图片打印的总数
        /// </summary>
        private int m_intImageSum;
        /// <summary>
        /// 图片打印的索引
        /// </summary>
        private int m_intPrintImageIndex;
        /// <summary>
        /// 图片标题
        /// </summary>
        private string m_strImgTitlePath = "";
        /// <summary>
        /// WarmPrompt检验单预防疾病温馨提示模式语
        /// </summary>
        private string m_strWarmPrompt = "";

        /// <summary>
        /// 标题字体
        /// </summary>
        private Font objFontTitle = new Font("宋体", 20, FontStyle.Bold);
        /// <summary>
        /// 医院名称标题字体
        /// </summary>
        private Font objFontHjalririaTitle = new Font("楷体_GB2312", 25);
        /// <summary>
        /// 检查信息栏目字体
        /// </summary>
        private Font objFontNormal = new Font("宋体", 12);
        /// <summary>
        /// 检查目标部位 诊断意见等字体
        /// </summary>
        private Font objFontBold = new Font("宋体", 12, FontStyle.Bold);
        /// <summary>
        /// 提示语
        /// </summary>
        private Font objFontTips = new Font("宋体", 9);
        /// <summary>
        /// 总页数
        /// </summary>
        private int m_intTotalPages = 1;

        #region 所有页数的信息

        /// <summary>
        /// 打印图片的列数
        /// </summary>
        private int m_intImgCol = 1;
        /// <summary>
        /// 打印图片的行数
        /// </summary>
        private int m_intImgRow = 1;
        /// <summary>
        /// 横向显示
        /// </summary>
        private bool m_blnIsHorizontal = true;
        #endregion
        /// <summary>
        /// 本地图像存档目录
        /// </summary>
        private string m_strDefaultArchiveFolder = "DcmImageArchive\\";
        #endregion

        /// <summary>
        /// 构造方法
        /// </summary>
        public clsBultraSoundImagesReportPrintTool()
        {
            // Each instance keeps one image file manager for its lifetime.
            objManager = new clsImageFileManager();
        }

        #region 方法
        /// <summary>
        /// 初始化报告单打印数据
        /// </summary>
        /// <param name="p_strReportID">报告ID</param>
        /// <param name="p_objReport">报告信息</param>
        /// <param name="p_lstImageInfo">图片信息</param>
        /// <param name="p_blnIsSplit">是否换页</param>
        public void m_mthInitPrintData(string p_strReportID, ref clsUltraSoundReport p_objReport, ref List<clsRISImageInfo> p_lstImageInfo, bool p_blnIsSplit)
        {
            // The report and image list are taken by ref so that whatever is fetched here is
            // handed back, and a later call with the same objects skips the service and record
            // queries. Nothing is returned; any exception is logged and leaves the fields only as
            // far as they had been set.
            try
            {
                // A blank report ID leaves every field, including a previous m_objBultraSoundVo,
                // unchanged.
                if (!string.IsNullOrWhiteSpace(p_strReportID))
                {
                    if (p_objReport != null)
                    {
                        m_objReport = p_objReport;
                    }
                    else
                    {

                        // The service's return code is not checked; only a null m_objReport stops
                        // the steps below.
                        clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>().m_lngGetReport(p_strReportID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_objReport);
                        // Hands the fetched report back to the caller through the ref parameter.
                        p_objReport = m_objReport;
                    }

                    if (m_objReport != null)
                    {

                        // The report heading comes from the XML settings under these section and
                        // key names.
                        m_strReportTitle = new clsPublic().m_strReadXML("Pathology", "BUltraSoundHtmlPrintTitle", "AnyOne");
                        string str = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
                        m_strHjalririaName = "";
                        // Short names are spread out with a full-width space after each character:
                        // a three-character name becomes six characters, ending in a space. Names
                        // over six characters are used unchanged, and a null name throws and is
                        // logged.
                        if (str.Length <= 6)
                        {
                            for (int ls = 0; ls < str.Length; ls++)
                            {
                                m_strHjalririaName = m_strHjalririaName + str.Substring(ls, 1) + "　";
                            }
                        }
                        else
                        {
                            m_strHjalririaName = str;
                        }
                        // A fresh view object replaces any earlier one, so fields and images from
                        // a previous report are dropped; the check date is formatted as
                        // year-month-day.
                        m_objBultraSoundVo = new clsBultraSoundVO();


                        m_objBultraSoundVo.m_strPatientName = m_objReport.m_strPatientName;
                        m_objBultraSoundVo.m_strSex = m_objReport.m_strSex;
                        m_objBultraSoundVo.m_strDepName = m_objReport.m_strDepName;
                        m_objBultraSoundVo.m_strBedNo = m_objReport.m_strBedNo;
                        m_objBultraSoundVo.m_strBultraSoundNo = m_objReport.m_strOtherID;
                        m_objBultraSoundVo.m_strBihNo = m_objReport.m_strInPatientID;
                        m_objBultraSoundVo.m_strApplyDoctor = m_objReport.m_strApplyDoctor;
                        m_objBultraSoundVo.m_strCheckPart = m_objReport.m_strCheckPart;
                        m_objBultraSoundVo.m_strClinicalDiano = m_objReport.m_strClinicalDiano;
                        m_objBultraSoundVo.m_strBultraSoundSee = m_objReport.m_strUltrasoundFindings;
                        m_objBultraSoundVo.m_strBultraSoundTip = m_objReport.m_strUltrasoundPrompts;
                        m_objBultraSoundVo.m_strCheckTime = m_objReport.m_dtmCheckDate.ToString("yyyy-MM-dd");
                        m_objBultraSoundVo.m_strCheckDoctor = m_objReport.m_strReportDoctor;
                        m_objBultraSoundVo.m_strAge = m_objReport.m_strAge;

                        // A new list for each call, filled only with images that load.
                        m_objBultraSoundVo.m_objPictrueArr = new System.Collections.ArrayList();
                        if (p_lstImageInfo == null)
                        {
                            // When the caller has no list, the records for this report are read
                            // with type "US" and the list is returned through the ref parameter.
                            objManager.m_lngRecordImage(p_strReportID, "US", ref p_lstImageInfo);
                        }
                        if (p_lstImageInfo != null && p_lstImageInfo.Count > 0)
                        {
                            for (int i = 0; i < p_lstImageInfo.Count; i++)
                            {
                                // Images that fail to resolve are skipped, so the grid below is
                                // chosen from the count of loaded images, not of records.
                                Image img = m_mthZipToDownload(p_lstImageInfo[i]);
                                if (img != null)
                                {
                                    m_objBultraSoundVo.m_objPictrueArr.Add(img);
                                }
                            }
                        }

                        //图片行列属性初始化
                        int imageCount = 0;
                        // With no loaded image the grid fields keep their prior values, which are
                        // 1 by 1 on a new instance.
                        if ((imageCount = m_objBultraSoundVo.m_objPictrueArr.Count) > 0)
                        {
                            string imgRowColAttr = "";
                            // Split mode grid by image count (rows*columns): 1 to 4 gives 2*2, 5
                            // to 6 gives 2*3, 7 to 9 gives 3*3, and 10 or more gives 4*3. For 8
                            // images that is 3 rows of 3, one page of nine slots.
                            if (p_blnIsSplit)
                            {
                                if (imageCount < 5)//每页打印的图片总数少于5张
                                {
                                    imgRowColAttr = "2*2*0";
                                }
                                else if (4 < imageCount && imageCount < 7)//每页打印的图片总数少于7张,且大于4张
                                {
                                    imgRowColAttr = "2*3*0";
                                }
                                else if (6 < imageCount && imageCount < 10)//每页打印的图片总数少于10张,且大于6张
                                {
                                    imgRowColAttr = "3*3*0";
                                }
                                else//每页打印的图片总数大于9张
                                {
                                    imgRowColAttr = "4*3*0";
                                }
                            }
                            else
                            {
                                // Without splitting, up to four images use 2*2; five or more
                                // switch to the vertical 5*1 layout, a single column of five per
                                // page.
                                if (imageCount < 5)//每页打印的图片总数少于5张
                                {
                                    imgRowColAttr = "2*2*0";
                                }
                                else
                                {
                                    //图片行列属性------打印图片的行列属性，如：“5*1*1，5行 1列模式",以此类推"5*2*1，5行 2列模式
                                    imgRowColAttr = "5*1*1";
                                }
                            }
                            //解析超声图像行列属性之前先置为初始值
                            if (!string.IsNullOrWhiteSpace(imgRowColAttr) && imgRowColAttr.IndexOf("*") > -1)
                            {
                                // The setting reads rows*columns*flag; "2*3*0" splits into "2",
                                // "3" and "0".
                                string[] strs = imgRowColAttr.Split(new String[] { "*" }, StringSplitOptions.RemoveEmptyEntries);

                                if (strs.Length > 2)
                                {
                                    // TryParse writes 0 on failure, so the fallback of 2 rows or
                                    // columns is set explicitly.
                                    if (!int.TryParse(strs[0], out m_intImgRow))
                                    {
                                        m_intImgRow = 2;
                                    }
                                    if (!int.TryParse(strs[1], out m_intImgCol))
                                    {
                                        m_intImgCol = 2;
                                    }
                                    // Only a third part of "1" changes orientation; "0" leaves
                                    // m_blnIsHorizontal as it was.
                                    if (strs[2] == "1")
                                    {
                                        m_blnIsHorizontal = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are swallowed after logging, so the caller cannot tell a partly built
                // state from a complete one.
                new clsLogText().LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 初始化报告单打印数据
        /// </summary>
        /// <param name="p_strReportID">报告ID</param>
        /// <param name="p_objReport">报告信息</param>
        /// <param name="p_lstImageInfo">图片信息</param>
        /// <param name="p_strHjalririaId">医院ID</param>
        /// <param name="p_blnIsSplit">是否换页</param>
        public void m_mthInitPrintDataByCDR(string p_strReportID, ref clsUltraSoundReport p_objReport, ref List<clsRISImageInfo> p_lstImageInfo, string p_strHjalririaId, bool p_blnIsSplit)
        {
            // Works like m_mthInitPrintData except that the report is queried for p_strHjalririaId.
            // The hjalriria name still comes from the global hjalriria, and the images from
            // objManager.
            try
            {
                // A blank report ID leaves all state unchanged.
                if (!string.IsNullOrWhiteSpace(p_strReportID))
                {
                    if (p_objReport != null)
                    {
                        m_objReport = p_objReport;
                    }
                    else
                    {
                        // The report is queried for the passed hjalriria ID rather than the global
                        // one.
                        clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>().m_lngGetReport(p_strReportID, p_strHjalririaId, out m_objReport);
                        p_objReport = m_objReport;
                    }

                    if (m_objReport != null)
                    {

                        m_strReportTitle = new clsPublic().m_strReadXML("Pathology", "BUltraSoundHtmlPrintTitle", "AnyOne");
                        string str = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
                        m_strHjalririaName = "";
                        // Same name spacing as m_mthInitPrintData: six characters or fewer get a
                        // full-width space after each.
                        if (str.Length <= 6)
                        {
                            for (int ls = 0; ls < str.Length; ls++)
                            {
                                m_strHjalririaName = m_strHjalririaName + str.Substring(ls, 1) + "　";
                            }
                        }
                        else
                        {
                            m_strHjalririaName = str;
                        }
                        m_objBultraSoundVo = new clsBultraSoundVO();


                        m_objBultraSoundVo.m_strPatientName = m_objReport.m_strPatientName;
                        m_objBultraSoundVo.m_strSex = m_objReport.m_strSex;
                        m_objBultraSoundVo.m_strDepName = m_objReport.m_strDepName;
                        m_objBultraSoundVo.m_strBedNo = m_objReport.m_strBedNo;
                        m_objBultraSoundVo.m_strBultraSoundNo = m_objReport.m_strOtherID;
                        m_objBultraSoundVo.m_strBihNo = m_objReport.m_strInPatientID;
                        m_objBultraSoundVo.m_strApplyDoctor = m_objReport.m_strApplyDoctor;
                        m_objBultraSoundVo.m_strCheckPart = m_objReport.m_strCheckPart;
                        m_objBultraSoundVo.m_strClinicalDiano = m_objReport.m_strClinicalDiano;
                        m_objBultraSoundVo.m_strBultraSoundSee = m_objReport.m_strUltrasoundFindings;
                        m_objBultraSoundVo.m_strBultraSoundTip = m_objReport.m_strUltrasoundPrompts;
                        m_objBultraSoundVo.m_strCheckTime = m_objReport.m_dtmCheckDate.ToString("yyyy-MM-dd");
                        m_objBultraSoundVo.m_strCheckDoctor = m_objReport.m_strReportDoctor;
                        m_objBultraSoundVo.m_strAge = m_objReport.m_strAge;

                        m_objBultraSoundVo.m_objPictrueArr = new System.Collections.ArrayList();
                        if (p_lstImageInfo == null)
                        {
                            // A null list is filled from the report's "US" image records and
                            // handed back by ref.
                            objManager.m_lngRecordImage(p_strReportID, "US", ref p_lstImageInfo);
                        }
                        if (p_lstImageInfo != null && p_lstImageInfo.Count > 0)
                        {
                            for (int i = 0; i < p_lstImageInfo.Count; i++)
                            {
                                // Unresolvable images are skipped, so the grid follows the number
                                // actually loaded.
                                Image img = m_mthZipToDownload(p_lstImageInfo[i]);
                                if (img != null)
                                {
                                    m_objBultraSoundVo.m_objPictrueArr.Add(img);
                                }
                            }
                        }

                        //图片行列属性初始化
                        int imageCount = 0;
                        if ((imageCount = m_objBultraSoundVo.m_objPictrueArr.Count) > 0)
                        {
                            string imgRowColAttr = "";
                            // Same image-count table as m_mthInitPrintData: 2*2, 2*3, 3*3 or 4*3
                            // when splitting, and 2*2 or the vertical 5*1 column otherwise.
                            if (p_blnIsSplit)
                            {
                                if (imageCount < 5)//每页打印的图片总数少于5张
                                {
                                    imgRowColAttr = "2*2*0";
                                }
                                else if (4 < imageCount && imageCount < 7)//每页打印的图片总数少于7张,且大于4张
                                {
                                    imgRowColAttr = "2*3*0";
                                }
                                else if (6 < imageCount && imageCount < 10)//每页打印的图片总数少于10张,且大于6张
                                {
                                    imgRowColAttr = "3*3*0";
                                }
                                else//每页打印的图片总数大于9张
                                {
                                    imgRowColAttr = "4*3*0";
                                }
                            }
                            else
                            {
                                if (imageCount < 5)//每页打印的图片总数少于5张
                                {
                                    imgRowColAttr = "2*2*0";
                                }
                                else
                                {
                                    //图片行列属性------打印图片的行列属性，如：“5*1*1，5行 1列模式",以此类推"5*2*1，5行 2列模式
                                    imgRowColAttr = "5*1*1";
                                }
                            }
                            //解析超声图像行列属性之前先置为初始值
                            if (!string.IsNullOrWhiteSpace(imgRowColAttr) && imgRowColAttr.IndexOf("*") > -1)
                            {
                                string[] strs = imgRowColAttr.Split(new String[] { "*" }, StringSplitOptions.RemoveEmptyEntries);

                                if (strs.Length > 2)
                                {
                                    if (!int.TryParse(strs[0], out m_intImgRow))
                                    {
                                        m_intImgRow = 2;
                                    }
                                    if (!int.TryParse(strs[1], out m_intImgCol))
                                    {
                                        m_intImgCol = 2;
                                    }
                                    if (strs[2] == "1")
                                    {
                                        m_blnIsHorizontal = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged, not rethrown.
                new clsLogText().LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 打印一页
        /// </summary>
        /// <param name="e">PrintPageEventArgs 对象,包含需要打印的图像数据</param>
        /// <param name="p_intCurrent">当前页数</param>
        /// <param name="p_intTotal">总页数</param>
        /// <param name="p_blnIsSplit">是否换页</param>
        public void m_mthPrintFrame(PrintPageEventArgs e, ref int p_intCurrent, ref int p_intTotal, bool p_blnIsSplit)
        {
            // Handles one PrintPage event; p_intCurrent and p_intTotal are the caller's counters,
            // updated here and read back by the caller between pages.
            clsLogText lobjLogText = new clsLogText();
            try
            {

                // HasMorePages is cleared first so that a missing report or an exception ends the
                // job after this page.
                e.HasMorePages = false;
                // Without a prior init the page stays blank and the counter is not advanced.
                if (m_objBultraSoundVo != null)
                {
                    // The first call of a job must see 0 here so that the first page is page 1.
                    p_intCurrent += 1;
                    this.CurrentPage = p_intCurrent;
                    //WARM模式，含预防提醒语，否则为DEFAULT模式
                    string strTipModel = "";
                    //从WarmPrompt可查看预防提醒语的规则
                    if (!string.IsNullOrWhiteSpace(WarmPrompt))
                    {
                        strTipModel = "WARM";
                    }

                    //页面真实可打印范围
                    float pointX = e.PageBounds.Width * 0.045F;
                    float pointY = e.PageBounds.Height * 0.03F;

                    //标题所占的区域
                    Rectangle areaTitle = m_mthCalTitlePrintArea(e, e.PageBounds.Width * 0.045F, e.PageBounds.Height * 0.03F);

                    //最后的提示区域
                    Rectangle areaEnd = m_mthCalEndTipsPrintArea(e, e.PageBounds.Width * 0.045F, e.PageBounds.Height * 0.96F, strTipModel);

                    //内容可打印的范围
                    Rectangle content = new Rectangle(IntCeiling(e.PageBounds.Width * 0.045F), IntCeiling(areaTitle.Height), IntCeiling(e.PageBounds.Width * 0.885F), IntCeiling(e.PageBounds.Height - areaTitle.Height - areaEnd.Height));

                    //'---规范------标题
                    m_mthPrintTitle(e, ref pointX, ref pointY, true);
                    //打印标题图片
                    m_mthPrintLogo(e);


                    //报告图像可打印的范围
                    Rectangle p_objPrintImagesArea = new Rectangle(0, 0, 0, 0);
                    List<List<Image>> p_lstImageGroup = null;

                    // Reset because m_mthPrintTitle moved pointY down to the end of the header.
                    pointX = e.PageBounds.Width * 0.045F;
                    pointY = areaTitle.Height;
                    //检查单前面的图像
                    //图片打印的总数
                    if (m_objBultraSoundVo != null && m_objBultraSoundVo.m_objPictrueArr.Count > 0)
                    {
                        // The first image's size decides the cell size for every image, so images
                        // of other sizes are stretched to it.
                        List<Image> lstTemp = m_objBultraSoundVo.m_objPictrueArr.Cast<Image>().ToList();
                        // Only the returned width and height are used, as the size of one image
                        // cell.
                        p_objPrintImagesArea = m_mthCalImagesPrintArea(e, e.PageBounds.Width * 0.045F, areaTitle.Height, lstTemp[0].Width, lstTemp[0].Height, content);
                        // The groups are built with the per-page slot count rows×columns, and
                        // m_mthCalPrintPages treats the n-th group as the images of page n.
                        p_lstImageGroup = ListTool.GetListGroup(lstTemp, m_intImgCol * m_intImgRow);
                    }
                    // This call both counts all pages and draws the images and text that belong to
                    // the current page.
                    p_intTotal = m_mthCalPrintPages(e, this.CurrentPage, content, p_lstImageGroup, p_objPrintImagesArea.Width, p_objPrintImagesArea.Height, m_intImgRow, m_intImgCol, p_blnIsSplit);
                    // More pages follow while the computed total exceeds the page just printed.
                    if (p_intTotal > this.CurrentPage)
                    {
                        e.HasMorePages = true;
                    }
                    else
                    {
                        e.HasMorePages = false;
                    }
                    // Updated before the footer is drawn so that its page-of-total text shows the
                    // latest total.
                    this.TotalPages = p_intTotal;
                    pointX = e.PageBounds.Width * 0.045F;
                    pointY = e.PageBounds.Height * 0.96F;
                    // Drawn upward from 96% of the page height, matching the measurement above.
                    m_mthPrintEnd(e, ref pointX, ref pointY, true, strTipModel);
                }

            }
            catch (Exception ex)
            {
                // Logged only; HasMorePages keeps its last value, which is false unless it was set
                // true above.
                lobjLogText.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 计算相应的文本具有的页数
        /// </summary>
        /// <param name="e">PrintPageEventArgs 对象,包含需要打印的图像数据</param>
        /// <param name="p_intCurrentPage">当前页数</param>
        /// <param name="content">文本的范围</param>
        /// <param name="lstImageGroup">图片列表</param>
        /// <param name="intWidth">图片的宽</param>
        /// <param name="intHeight">图片的高</param>
        /// <param name="p_intImgRow">图片的行</param>
        /// <param name="p_intImgCol">图片的列</param>
        /// <param name="p_blnIsSplit">是否换页</param>
        /// <returns>文本的页数</returns>
        public int m_mthCalPrintPages(PrintPageEventArgs e, int p_intCurrentPage, Rectangle content, List<List<Image>> lstImageGroup, int intWidth, int intHeight, int p_intImgRow, int p_intImgCol, bool p_blnIsSplit)
        {
            // Lays out the whole report on every call but draws only what falls on CurrentPage, so
            // every PrintPage pass computes the same page breaks. Image groups come first, one
            // group per page, and each page's unused space is recorded as free rectangles. The
            // findings and prompt text then flow through those rectangles and, once they run out,
            // through fresh full content areas, each of which adds one page.
            clsLogText lobjLogText = new clsLogText();
            // Page total; it begins at the number of image groups and grows as text overflows onto
            // new pages.
            int result = 0;
            try
            {
                //行的开始坐标
                float pointX = content.X;
                //列的开始坐标
                float pointY = content.Y;
                int intImageCount = 0;
                //图片索引
                int intImageIndex = 0;
                // One-based group number, which is also the page the group prints on.
                int intImageRealIndex = 0;
                //检查单超声图像需换行的
                float intImgYCoord = 0;
                //区域计数器
                int intImgColIndex = 0;
                //页数计数
                int intImageSum = 0;
                //新增的页数
                int intPageIncrease = 0;
                //改变起始坐标的次数
                int intImageBeginCoordChangeTimes = 0;
                //从页数开始
                Dictionary<int, int> dicImgIndex = new Dictionary<int, int>();
                //图片可打印的所有矩形区域
                List<Rectangle> lstImgRect = new List<Rectangle>();

                //图片行数
                if (lstImageGroup != null && (intImageCount = lstImageGroup.Count) > 0 && p_intImgRow > 0 && p_intImgCol > 0)
                {
                    int intRowCount = 0;
                    // For 10 images in a 2*2 grid there are 3 groups, so 3 pages before any text
                    // overflow.
                    result = result + intImageCount;
                    int x1 = 0, y1 = 0, w1 = 0, h1 = 0;
                    //图片行数
                    foreach (List<Image> lstImgItem in lstImageGroup)
                    {
                        intImageRealIndex++;
                        if (lstImgItem != null)
                        {
                            //行的图片数
                            if ((intRowCount = lstImgItem.Count) > 0)
                            {

                                // The images heading is placed only on page 1, above the first
                                // group; its height pushes the free space on that page further
                                // down.
                                if (this.CurrentPage == 1 && intImageRealIndex == this.CurrentPage)
                                {
                                    //“超声图像：” 标题长度
                                    intImgYCoord = m_mthPrintStringLine(e, ref pointX, ref pointY, FontBold, Brushes.Black, "超声图像：", true);
                                }
                                else
                                {
                                    // Other groups have no heading, so there is no extra offset.
                                    intImgYCoord = 0;
                                }
                                if (intImageRealIndex == this.CurrentPage)
                                {
                                    // Only the current page's group is drawn; the other groups are
                                    // only measured below.
                                    m_mthPritnImages(e, ref pointX, ref pointY, content, lstImgItem, intWidth, intHeight, ref intImageIndex, intRowCount, p_intImgRow, p_intImgCol, true);
                                }
                                if (IsHorizontal)
                                {
                                    // Covers a full or partly filled group, that is at most
                                    // rows×columns images.
                                    if (intRowCount < p_intImgRow * p_intImgCol || intRowCount == p_intImgRow * p_intImgCol)
                                    {
                                        int intCoordY = 0;
                                        // Rows used are rounded up: 3 images in 2 columns with
                                        // cell height 200 and a 20-high heading give 2 rows, so
                                        // 2×205+20+5 = 435 is taken and the free space starts 435
                                        // below content.Y.
                                        if (intRowCount % p_intImgCol > 0)
                                        {
                                            intCoordY = IntCeiling(((intRowCount / p_intImgCol + 1) * (intHeight + 5)) + intImgYCoord + 5);
                                        }
                                        else
                                        {
                                            intCoordY = IntCeiling((intRowCount / p_intImgCol) * (intHeight + 5) + intImgYCoord + 5);
                                        }
                                        // A page whose images fill the whole content height gets
                                        // no free rectangle.
                                        if ((content.Height - intCoordY) > 0)
                                        {
                                            x1 = content.X;
                                            y1 = content.Y + intCoordY;
                                            w1 = content.Width;
                                            h1 = content.Height - intCoordY;
                                            if (x1 >= 0 && y1 >= 0 && w1 > 0 && h1 > 0)
                                            {
                                                lstImgRect.Add(new Rectangle(x1, y1, w1, h1));
                                                // Each free rectangle's index, its order of
                                                // addition, maps to the page number of the group it
                                                // sits on.
                                                if(!dicImgIndex.ContainsKey(intImageBeginCoordChangeTimes))
                                                {
                                                    dicImgIndex.Add(intImageBeginCoordChangeTimes, intImageRealIndex);
                                                    intImageBeginCoordChangeTimes++;
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // In the vertical layout the free strip lies to the right of
                                    // the image columns, starting at content.X +
                                    // columns×(width+5).
                                    x1 = IntCeiling(content.X + p_intImgCol * (intWidth + 5));
                                    y1 = content.Y;
                                    w1 = IntFloor(content.Width - p_intImgCol * (intWidth + 5));
                                    // A full column of images uses the whole content height, so
                                    // the strip is full height too.
                                    if (intRowCount >= p_intImgRow * p_intImgCol)
                                    {
                                        h1 = content.Height;
                                        if (x1 >= 0 && y1 >= 0 && w1 > 0 && h1 > 0)
                                        {
                                            lstImgRect.Add(new Rectangle(x1, y1, w1, h1));
                                            if (!dicImgIndex.ContainsKey(intImageBeginCoordChangeTimes))
                                            {
                                                dicImgIndex.Add(intImageBeginCoordChangeTimes, intImageRealIndex);
                                                intImageBeginCoordChangeTimes++;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A partial column occupies only its filled rows: 3 images
                                        // in 1 column with cell height 150 give a 465-high strip,
                                        // and the area from 470 downward spans the full width.
                                        h1 = IntFloor((intRowCount / p_intImgCol) * (intHeight + 5));
                                        if (x1 >= 0 && y1 >= 0 && w1 > 0 && h1 > 0)
                                        {
                                            lstImgRect.Add(new Rectangle(x1, y1, w1, h1));
                                            if (!dicImgIndex.ContainsKey(intImageBeginCoordChangeTimes))
                                            {
                                                dicImgIndex.Add(intImageBeginCoordChangeTimes, intImageRealIndex);
                                                intImageBeginCoordChangeTimes++;
                                            }
                                        }
                                        // Adds the gap before the area below the images.
                                        h1 += 5;
                                        if ((content.Height - h1) > 0)
                                        {
                                            //图片下方剩余的区域
                                            lstImgRect.Add(new Rectangle(content.X, y1 + h1, content.Width, content.Height - h1));
                                            if (!dicImgIndex.ContainsKey(intImageBeginCoordChangeTimes))
                                            {
                                                dicImgIndex.Add(intImageBeginCoordChangeTimes, intImageRealIndex);
                                                intImageBeginCoordChangeTimes++;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // When splitting, text never shares a page with images: the free rectangles are
                // dropped and text starts on the page after the last image group.
                if (p_blnIsSplit)
                {
                    lstImgRect = new List<Rectangle>();
                    dicImgIndex = new Dictionary<int, int>();
                }
                // The rectangle index starts at -1 and the page number at the image page count, so
                // the first switch moves to rectangle 0 or, with none, opens page result+1.
                intPageIncrease = 0;
                intImgColIndex = -1;
                intImageSum = result;
                float pointYSect = 0;
                // inthighness receives the characters fitted and intudder the lines filled from
                // MeasureString.
                int inthighness, intudder, intPrintedLength, intTextLength;
                inthighness = 0;
                intudder = 0;
                SizeF size1 = new SizeF(0, 0);
                StringFormat format1 = new StringFormat();
                format1.Alignment = StringAlignment.Near;
                // LineLimit keeps only whole lines, so a cut never leaves a half-visible line at
                // the bottom of a rectangle.
                format1.FormatFlags = StringFormatFlags.LineLimit;
                // An empty starting rectangle forces the first height check to pick the first free
                // rectangle or open a new page.
                Rectangle area1 = new Rectangle(0, 0, 0, 0);
                string showstr = "";
                string calstr = "";
                float finalySize = 0;
                pointX = area1.X;
                pointY += size1.Height + 15;
                // pointYSect is the height used inside the current rectangle, while pointY is the
                // absolute drawing position that m_mthGetRectangle resets when the rectangle
                // changes.
                pointYSect += 15;
                if (IntCeiling(pointYSect) >= area1.Height)
                {
                    intPageIncrease = m_mthGetRectangle(ref intImgColIndex, ref pointYSect, ref area1, ref pointX, ref pointY, content, lstImgRect, ref intImageSum, ref dicImgIndex);
                    result += intPageIncrease;
                }
                // Measured against the current rectangle's size so that wrapping matches the
                // drawing.
                size1 = e.Graphics.MeasureString("超声所见：", FontBold, new SizeF(area1.Width, area1.Height), format1, out inthighness, out intudder);

                // Drawn only when the rectangle in use belongs to the page being printed;
                // finalySize then carries the heading height into the position of the first text
                // line.
                if (dicImgIndex != null && dicImgIndex.ContainsKey(intImgColIndex) && dicImgIndex[intImgColIndex] == this.CurrentPage)
                {
                    finalySize = size1.Height + 15;
                    e.Graphics.DrawString("超声所见：", FontBold, Brushes.Black, new RectangleF(pointX, pointY, size1.Width, size1.Height), format1);
                }
                // The used height advances whether or not anything was drawn, so the layout is
                // identical on every page's pass.
                pointYSect += size1.Height;

                if (IntCeiling(pointYSect) >= area1.Height)
                {
                    intPageIncrease = m_mthGetRectangle(ref intImgColIndex, ref pointYSect, ref area1, ref pointX, ref pointY, content, lstImgRect, ref intImageSum, ref dicImgIndex);
                    result += intPageIncrease;
                }

                // A null findings text throws here; the error is logged and the pages counted so
                // far are returned.
                showstr = m_objBultraSoundVo.m_strBultraSoundSee.Trim();
                intTextLength = showstr.Length;
                intPrintedLength = 0;
                // Each pass fits as many characters as the rest of the current rectangle can hold,
                // draws them if the rectangle is on this page, drops them, and moves to the next
                // rectangle when full. An empty text makes one pass that fits nothing.
                do
                {
                    pointX = area1.X;
                    pointY += finalySize;
                    finalySize = 0;
                    pointYSect += 15;
                    if (IntCeiling(pointYSect) >= area1.Height)
                    {
                        intPageIncrease = m_mthGetRectangle(ref intImgColIndex, ref pointYSect, ref area1, ref pointX, ref pointY, content, lstImgRect, ref intImageSum, ref dicImgIndex);
                        result += intPageIncrease;
                    }
                    // The available height is the rectangle height minus what is used, so later
                    // passes fill the remainder of the rectangle.
                    size1 = e.Graphics.MeasureString(showstr, FontNormal, new SizeF(area1.Width, area1.Height - IntCeiling(pointYSect)), format1, out inthighness, out intudder);
                    // With 300 characters of which 120 fit, the first 120 are drawn and 180 remain
                    // for the next rectangle.
                    if (inthighness > 0)
                    {
                        calstr = showstr.Substring(0, inthighness);
                        if (dicImgIndex != null && dicImgIndex.ContainsKey(intImgColIndex) && dicImgIndex[intImgColIndex] == this.CurrentPage)
                        {
                            e.Graphics.DrawString(calstr, FontNormal, Brushes.Black, new RectangleF(pointX, pointY, size1.Width, size1.Height), format1);
                        }
                        showstr = showstr.Remove(0, inthighness);
                    }
                    pointYSect += size1.Height;
                    intPrintedLength += inthighness;
                    calstr = "";
                    // A full rectangle is left before the next chunk is measured.
                    if (IntCeiling(pointYSect) >= area1.Height)
                    {
                        intPageIncrease = m_mthGetRectangle(ref intImgColIndex, ref pointYSect, ref area1, ref pointX, ref pointY, content, lstImgRect, ref intImageSum, ref dicImgIndex);
                        result += intPageIncrease;
                    }
                }
                while (intTextLength > intPrintedLength);

                // Gap before the prompts heading, handled like the findings heading above.
                pointX = area1.X;
                pointY += size1.Height + 15;
                pointYSect += 15;
                if (IntCeiling(pointYSect) >= area1.Height)
                {
                    intPageIncrease = m_mthGetRectangle(ref intImgColIndex, ref pointYSect, ref area1, ref pointX, ref pointY, content, lstImgRect, ref intImageSum, ref dicImgIndex);
                    result += intPageIncrease;
                }
                size1 = e.Graphics.MeasureString("超声提示：", FontBold, new SizeF(area1.Width, area1.Height), format1, out inthighness, out intudder);

                // Like the findings heading, drawn only on the page that owns the current
                // rectangle.
                if (dicImgIndex != null && dicImgIndex.ContainsKey(intImgColIndex) && dicImgIndex[intImgColIndex] == this.CurrentPage)
                {
                    finalySize = size1.Height + 15;
                    e.Graphics.DrawString("超声提示：", FontBold, Brushes.Black, new RectangleF(pointX, pointY, size1.Width, size1.Height), format1);
                }
                pointYSect += size1.Height;

                if (IntCeiling(pointYSect) >= area1.Height)
                {
                    intPageIncrease = m_mthGetRectangle(ref intImgColIndex, ref pointYSect, ref area1, ref pointX, ref pointY, content, lstImgRect, ref intImageSum, ref dicImgIndex);
                    result += intPageIncrease;
                }

                // Same flow as the findings text; a null prompt throws and is logged.
                showstr = m_objBultraSoundVo.m_strBultraSoundTip.Trim();
                intTextLength = showstr.Length;
                intPrintedLength = 0;
                do
                {
                    pointX = area1.X;
                    pointY += finalySize;
                    finalySize = 0;
                    pointYSect += 15;
                    if (IntCeiling(pointYSect) >= area1.Height)
                    {
                        intPageIncrease = m_mthGetRectangle(ref intImgColIndex, ref pointYSect, ref area1, ref pointX, ref pointY, content, lstImgRect, ref intImageSum, ref dicImgIndex);
                        result += intPageIncrease;
                    }
                    size1 = e.Graphics.MeasureString(showstr, FontNormal, new SizeF(area1.Width, area1.Height - IntCeiling(pointYSect)), format1, out inthighness, out intudder);
                    if (inthighness > 0)
                    {
                        calstr = showstr.Substring(0, inthighness);

                        if (dicImgIndex != null && dicImgIndex.ContainsKey(intImgColIndex) && dicImgIndex[intImgColIndex] == this.CurrentPage)
                        {
                            e.Graphics.DrawString(calstr, FontNormal, Brushes.Black, new RectangleF(pointX, pointY, size1.Width, size1.Height), format1);
                        }
                        showstr = showstr.Remove(0, inthighness);
                    }

                    pointYSect += size1.Height;
                    intPrintedLength += inthighness;
                    calstr = "";
                    if (IntCeiling(pointYSect) >= area1.Height)
                    {
                        intPageIncrease = m_mthGetRectangle(ref intImgColIndex, ref pointYSect, ref area1, ref pointX, ref pointY, content, lstImgRect, ref intImageSum, ref dicImgIndex);
                        result += intPageIncrease;
                    }
                }
                while (intTextLength > intPrintedLength);
            }
            catch (Exception ex)
            {
                lobjLogText.LogError(ex.ToString());
            }
            // The page total, counting image pages and overflow text pages; after an exception it
            // holds only what was counted before.
            return result;
        }

        /// <summary>
        /// 获得每个区域的份数
        /// </summary>
        /// <param name="current">页节数</param>
        /// <param name="height">高度位置</param>
        /// <param name="text">文本所在区域</param>
        /// <param name="pointX">横坐标</param>
        /// <param name="pointY">纵坐标</param>
        /// <param name="content">主体区域</param>
        /// <param name="p_lstRect">分段的区域</param>
        /// <param name="count">每个区域的份数</param>
        /// <param name="p_dicInfo">各个分段的份数信息</param>
        /// <returns>成功值</returns>
        private int m_mthGetRectangle(ref int current, ref float height, ref Rectangle text, ref float pointX, ref float pointY, Rectangle content, List<Rectangle> p_lstRect, ref int count, ref Dictionary<int, int> p_dicInfo)
        {
            // Moves text layout on to the next area once the current one is full and returns how
            // many new pages this level opened, 0 or 1.
            int result = 0;
            if (IntCeiling(height) >= text.Height)
            {
                // current is the index of the free rectangle in use.
                current += 1;
                if (p_lstRect != null && p_lstRect.Count > 0 && p_lstRect.Count > current)
                {
                    // A free rectangle left beside or below images is used before any new page.
                    text = p_lstRect[current];
                }
                else
                {
                    // Free rectangles are exhausted, so a full content area on a new page follows,
                    // and count, the running page number, rises by one.
                    text = new Rectangle(content.X, content.Y, content.Width, content.Height);
                    result++;
                    count += 1;
                }
                // Page numbers already recorded for free rectangles are kept, and a new index gets
                // the current page number. With free rectangles 0 and 1 on pages 1 and 2, overflow
                // at index 2 becomes page 3.
                if (!p_dicInfo.ContainsKey(current))
                {
                    p_dicInfo.Add(current, count);
                }
                pointX = text.X;
                pointY = text.Y;
                // Text restarts at the top-left of the new area with nothing used.
                height = 0;
                // The recursive call returns at once unless the new area's height is zero or less,
                // in which case it moves on again.
                m_mthGetRectangle(ref current, ref height, ref text, ref pointX, ref pointY, content, p_lstRect, ref count, ref p_dicInfo);
            }
            return result;
        }

        /// <summary>
        /// 支持可换行可不换行打印一段字符串
        /// </summary>
        /// <param name="e"><paramref name="e"/> 的引用</param>
        /// <param name="pointX">横坐标的位置</param>
        /// <param name="pointY">纵坐标的位置</param>
        /// <param name="font">段落的字体</param>
        /// <param name="pen">段落的笔刷</param>
        /// <param name="p_strMsg">信息</param>
        /// <param name="blnIsPrint">是否打印</param>
        /// <returns>所占高度</returns>
        public float m_mthPrintStringLine(PrintPageEventArgs e, ref float pointX, ref float pointY, Font font, Brush pen, string p_strMsg, bool blnIsPrint)
        {
            // Measures the text unwrapped, draws it at (pointX, pointY) if asked, moves pointY
            // down by its height plus 5 and returns the height without the gap. A blank string
            // returns 0 and leaves pointY as it was.
            try
            {
                if (!string.IsNullOrWhiteSpace(p_strMsg))
                {
                    SizeF size = e.Graphics.MeasureString(p_strMsg, font);
                    if (blnIsPrint == true)
                    {
                        e.Graphics.DrawString(p_strMsg, font, pen, pointX, pointY);
                    }
                    pointY = pointY + size.Height + 5;
                    return size.Height;
                }
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex.ToString());
            }
            return 0;
        }

        /// <summary>
        /// 打印标题
        /// </summary>
        /// <param name="e">PrintPageEventArgs 对象,包含需要打印的图像数据</param>
        /// <param name="pointX">横向位置</param>
        /// <param name="pointY">最左坐标</param>
        /// <param name="blnIsPrint">是否是打印</param>
        private void m_mthPrintTitle(PrintPageEventArgs e, ref float pointX, ref float pointY, bool blnIsPrint)
        {
            // Runs in two modes: with blnIsPrint false it only advances pointY, so
            // m_mthCalTitlePrintArea can find where the header ends. Every step adds a fixed
            // offset, 236 in total, so the header height never depends on the text: starting at
            // 35.07 (3% of 1169) it ends at 271.07.
            try
            {
                pointY = pointY + 40;
                // Measured even when the name is not drawn, because its width is needed to centre
                // it.
                SizeF s = e.Graphics.MeasureString(m_strHjalririaName, FontHjalririaTitle);
                // The hjalriria name is printed only when no title image is shown, since the title
                // image takes its place.
                if (this.IsShowLogo)
                {
                    if (blnIsPrint == true)
                    {
                        // The name is centred on the page and drawn 25 above the current y.
                        e.Graphics.DrawString(m_strHjalririaName, FontHjalririaTitle, Brushes.Black, (e.PageBounds.Width - s.Width) / 2, pointY - 25);
                    }
                }
                // The report heading sits 20 lower whether or not the name was drawn.
                pointY = pointY + 20;
                s = e.Graphics.MeasureString(m_strReportTitle, FontTitle);
                if (blnIsPrint == true)
                {
                    // The report heading is centred on the page.
                    e.Graphics.DrawString(m_strReportTitle, FontTitle, Brushes.Black, (e.PageBounds.Width - s.Width) / 2, pointY);
                }
                pointY = pointY + 10;
                if (blnIsPrint == true)
                {
                    // The check date is placed 40 to the left of the page's three-quarter mark.
                    e.Graphics.DrawString("检查时间:" + m_objBultraSoundVo.m_strCheckTime, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.75F - 40, pointY + 3);
                }
                pointY = pointY + 23;
                if (blnIsPrint == true)
                {
                    // Separator from the left margin to 93% of the page width.
                    e.Graphics.DrawLine(Pens.Black, pointX, pointY, e.PageBounds.Width * 0.93F, pointY);
                }
                pointY = pointY + 10;
                // Patient fields form columns at 4.5%, 31%, 51% and 65% of the page width, and
                // each value starts right after its measured label. Values are not wrapped.
                s = e.Graphics.MeasureString("姓名:", objFontNormal);
                if (blnIsPrint == true)
                {
                    e.Graphics.DrawString("姓名:", FontNormal, Brushes.Black, e.PageBounds.Width * 0.045F, pointY);
                    e.Graphics.DrawString(m_objBultraSoundVo.m_strPatientName, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045F + s.Width + 2, pointY);
                }
                s = e.Graphics.MeasureString("性别:", objFontNormal);
                if (blnIsPrint == true)
                {
                    e.Graphics.DrawString("性别:", FontNormal, Brushes.Black, e.PageBounds.Width * 0.31F, pointY);
                    e.Graphics.DrawString(m_objBultraSoundVo.m_strSex, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.31F + s.Width + 2, pointY);
                }
                s = e.Graphics.MeasureString("年龄:", objFontNormal);
                if (blnIsPrint == true)
                {
                    e.Graphics.DrawString("年龄:", FontNormal, Brushes.Black, e.PageBounds.Width * 0.51F, pointY);
                    e.Graphics.DrawString(m_objBultraSoundVo.m_strAge, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.51F + s.Width, pointY);
                }
                s = e.Graphics.MeasureString("超声号:", objFontNormal);
                if (blnIsPrint == true)
                {
                    e.Graphics.DrawString("超声号:", FontNormal, Brushes.Black, e.PageBounds.Width * 0.65F, pointY);
                    e.Graphics.DrawString(m_objBultraSoundVo.m_strBultraSoundNo, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.65F + s.Width, pointY);
                }
                // The second row of fields lies 30 lower.
                pointY = pointY + 30;
                s = e.Graphics.MeasureString("申请科室:", objFontNormal);
                if (blnIsPrint == true)
                {
                    e.Graphics.DrawString("申请科室:", FontNormal, Brushes.Black, e.PageBounds.Width * 0.045F, pointY);
                    e.Graphics.DrawString(m_objBultraSoundVo.m_strDepName, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045F + s.Width, pointY);
                }
                s = e.Graphics.MeasureString("送检者:", objFontNormal);
                if (blnIsPrint == true)
                {
                    e.Graphics.DrawString("送检者:", FontNormal, Brushes.Black, e.PageBounds.Width * 0.31F, pointY);
                    e.Graphics.DrawString(m_objBultraSoundVo.m_strApplyDoctor, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.31F + s.Width, pointY);
                }
                s = e.Graphics.MeasureString("床号:", objFontNormal);
                if (blnIsPrint == true)
                {
                    e.Graphics.DrawString("床号:", FontNormal, Brushes.Black, e.PageBounds.Width * 0.51F, pointY);
                    e.Graphics.DrawString(m_objBultraSoundVo.m_strBedNo, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.51F + s.Width, pointY);
                }
                s = e.Graphics.MeasureString("住院号:", objFontNormal);
                if (blnIsPrint == true)
                {
                    e.Graphics.DrawString("住院号:", FontNormal, Brushes.Black, e.PageBounds.Width * 0.65F, pointY);
                    e.Graphics.DrawString(m_objBultraSoundVo.m_strBihNo, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.65F + s.Width, pointY);
                }
                // Diagnosis and checked part each take a row of their own.
                pointY = pointY + 30;
                s = e.Graphics.MeasureString("临床诊断:", objFontNormal);
                if (blnIsPrint == true)
                {
                    e.Graphics.DrawString("临床诊断:", FontNormal, Brushes.Black, e.PageBounds.Width * 0.045F, pointY);
                    e.Graphics.DrawString(m_objBultraSoundVo.m_strClinicalDiano, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045F + s.Width, pointY);
                }
                pointY = pointY + 30;
                s = e.Graphics.MeasureString("检查部位:", objFontNormal);
                if (blnIsPrint == true)
                {
                    e.Graphics.DrawString("检查部位:", FontNormal, Brushes.Black, e.PageBounds.Width * 0.045F, pointY);
                    e.Graphics.DrawString(m_objBultraSoundVo.m_strCheckPart, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045F + s.Width, pointY);
                }
                pointY = pointY + 23;
                if (blnIsPrint == true)
                {
                    // Bottom separator, 2 below the current y.
                    e.Graphics.DrawLine(Pens.Black, pointX, pointY + 2, e.PageBounds.Width * 0.93F, pointY + 2);
                }
                pointY = pointY + 20;
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 打印LOGO或标题图片
        /// </summary>
        /// <param name="e">PrintPageEventArgs 对象,包含需要打印的图像数据</param>
        private void m_mthPrintLogo(PrintPageEventArgs e)
        {
            try
            {
                Image img = null;
                // The choice follows the same IsShowLogo test as the name in m_mthPrintTitle, so
                // the logo and the name always appear together.
                if (IsShowLogo)
                {
                    img = ImgLogo;
                    if (img != null)
                    {
                        int intImgHeight = 100;
                        // The logo is scaled to 100 high keeping its aspect: a 300×150 logo is
                        // drawn 200×100 at (70, 20).
                        int intImgWidth = (img.Width * intImgHeight) / (img.Height);
                        e.Graphics.DrawImage(img, 70, 20, intImgWidth, intImgHeight);
                    }
                }
                else
                {
                    img = ImgTitle;
                    if (img != null)
                    {
                        // The title image is centred at its own width but forced to 68 high
                        // whatever its aspect.
                        e.Graphics.DrawImage(img, e.PageBounds.Width / 2 - img.Width / 2, 15, img.Width, 68);
                    }
                }
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 打印结束语
        /// </summary>
        /// <param name="e">PrintPageEventArgs 对象,包含需要打印的图像数据</param>
        /// <param name="pointX">横向位置</param>
        /// <param name="pointY">最左坐标</param>
        /// <param name="blnIsPrint">是否是打印</param>
        /// <param name="p_strTipModel">提示语模式,如果WARM则为温馨提示模式,否则为默认模式</param>
        public void m_mthPrintEnd(PrintPageEventArgs e, ref float pointX, ref float pointY, bool blnIsPrint, string p_strTipModel)
        {
            // Builds the footer from the bottom up: each step moves pointY upward, so after a run
            // that does not draw, pointY is the footer's top, which m_mthCalEndTipsPrintArea
            // needs. The order of steps is the same in both modes.
            try
            {
                string p_strTips = "";
                SizeF size = new SizeF(0, 0);
                float startPointX = 0;
                float sectionLength = 0;
                StringFormat dcformat = null;

                string m_strCheckDoctor = "";
                // WARM places the wrapped prompt between the page number and the signature line;
                // otherwise a fixed closing sentence shares the signature line.
                if (p_strTipModel == "WARM")
                {
                    pointY = pointY - 5;
                    // Page number line centred, using CurrentPage and TotalPages as set by
                    // m_mthPrintFrame.
                    p_strTips = string.Format("第{0}页/共{1}页", this.CurrentPage, this.TotalPages);
                    size = e.Graphics.MeasureString(p_strTips, FontNormal);
                    startPointX = (e.PageBounds.Width - size.Width) / 2;
                    if (blnIsPrint)
                    {
                        e.Graphics.DrawString(p_strTips, FontNormal, Brushes.Black, startPointX, pointY);
                    }

                    dcformat = new StringFormat();
                    dcformat.Alignment = StringAlignment.Near;
                    dcformat.FormatFlags = StringFormatFlags.LineLimit;
                    // The prompt wraps to 93% of the page width, and its full wrapped height is
                    // reserved above the page number.
                    size = e.Graphics.MeasureString(this.WarmPrompt, FontTips, Convert.ToInt32(Math.Floor((double)(e.PageBounds.Width * 0.93f))), dcformat);
                    pointY = pointY - (size.Height + 5);
                    if (blnIsPrint)
                    {
                        e.Graphics.DrawString(this.WarmPrompt, FontTips, Brushes.Black, new RectangleF(pointX, pointY, size.Width, size.Height), dcformat);
                    }

                    pointY = pointY - 5;
                    if (blnIsPrint)
                    {
                        e.Graphics.DrawLine(Pens.Black, pointX, pointY, e.PageBounds.Width * 0.93F, pointY);
                    }

                    p_strTips = "  " + "检查医师：审核医生：" + "  ";
                    size = e.Graphics.MeasureString(p_strTips, FontNormal);
                    pointY = pointY - (size.Height + 5);

                    startPointX = pointX;
                    // The free width is split into three equal gaps: on a page 827 wide with the
                    // combined label 180 wide, each gap is (744.3 − 180)/3 ≈ 188.1.
                    sectionLength = (e.PageBounds.Width * 0.9f - size.Width) / 3;
                    // The doctor label starts one gap in from the left margin.
                    startPointX += sectionLength;

                    p_strTips = "检查医师：";
                    size = e.Graphics.MeasureString(p_strTips, FontNormal);
                    if (m_objBultraSoundVo != null)
                    {
                        m_strCheckDoctor = m_objBultraSoundVo.m_strCheckDoctor;
                    }
                    p_strTips += m_strCheckDoctor;
                    if (blnIsPrint)
                    {
                        e.Graphics.DrawString(p_strTips, FontNormal, Brushes.Black, startPointX, pointY);
                    }



                    // The reviewer label starts one gap after the width of the doctor label alone,
                    // which was measured before the name was appended.
                    startPointX += (size.Width + sectionLength);
                    p_strTips = "审核医生：";
                    // Only the label is printed; no reviewer name is filled in.
                    if (blnIsPrint)
                    {
                        e.Graphics.DrawString(p_strTips, FontNormal, Brushes.Black, startPointX, pointY);
                    }

                    // Room for the signature line is reserved, so the footer's top lies above it.
                    pointY = pointY - (size.Height + 5);
                }
                else
                {
                    // Default layout: page number at the bottom, the signature line above it, then
                    // the separator.
                    pointY = pointY - 5;
                    p_strTips = string.Format("第{0}页/共{1}页", this.CurrentPage, this.TotalPages);
                    size = e.Graphics.MeasureString(p_strTips, FontNormal);
                    startPointX = (e.PageBounds.Width - size.Width) / 2;
                    if (blnIsPrint)
                    {
                        e.Graphics.DrawString(p_strTips, FontNormal, Brushes.Black, startPointX, pointY);
                    }

                    // The combined string is measured only to size the gaps between the three
                    // parts printed below.
                    p_strTips = "  " + "祝您身体健康！ 此报告单仅供临床参考！检查医师：审核医生：" + "  ";
                    size = e.Graphics.MeasureString(p_strTips, FontNormal);
                    pointY = pointY - (size.Height + 5);

                    sectionLength = (e.PageBounds.Width * 0.9f - size.Width) / 3;

                    p_strTips = "  " + "祝您身体健康！ 此报告单仅供临床参考！";
                    size = e.Graphics.MeasureString(p_strTips, FontNormal);
                    startPointX = pointX;
                    if (blnIsPrint)
                    {
                        e.Graphics.DrawString(p_strTips, FontNormal, Brushes.Black, startPointX, pointY);
                    }
                    // Each following part starts one gap after the previous part's measured width;
                    // for the doctor part that is the label alone.
                    startPointX += size.Width + sectionLength;


                    p_strTips = "检查医师：";
                    size = e.Graphics.MeasureString(p_strTips, FontNormal);
                    if (m_objBultraSoundVo != null)
                    {
                        m_strCheckDoctor = m_objBultraSoundVo.m_strCheckDoctor;
                    }
                    p_strTips += m_strCheckDoctor;
                    if (blnIsPrint)
                    {
                        e.Graphics.DrawString(p_strTips, FontNormal, Brushes.Black, startPointX, pointY);
                    }
                    startPointX += size.Width + sectionLength;


                    p_strTips = "审核医生：";
                    if (blnIsPrint)
                    {
                        e.Graphics.DrawString(p_strTips, FontNormal, Brushes.Black, startPointX, pointY);
                    }

                    pointY = pointY - (size.Height + 5);
                    if (blnIsPrint)
                    {
                        // Separator above the signature line; a further line height plus 5 above
                        // it is counted into the footer.
                        e.Graphics.DrawLine(Pens.Black, pointX, pointY, e.PageBounds.Width * 0.93F, pointY);
                    }
                    pointY = pointY - (size.Height + 5);
                }
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 按行列打印一组超声图片
        /// </summary>
        /// <param name="e">PrintPageEventArgs 对象,包含需要打印的图像数据</param>
        /// <param name="pointX">横向位置</param>
        /// <param name="pointY">纵坐标</param>
        /// <param name="p_objPrintArea">打印的范围</param>
        /// <param name="p_lstImages">超声打印图片列表</param>
        /// <param name="p_intWidth">图片的打印宽度</param>
        /// <param name="p_intHeight">图片的打印高度</param>
        /// <param name="p_intImageIndex">图片索引</param>
        /// <param name="p_intImageSum">图片索引总数</param>
        /// <param name="p_intImgRow">图片的横向数量</param>
        /// <param name="p_intImgCol">图片的纵向数量</param>
        ///<param name="blnIsPrint">是否打印</param>
        public void m_mthPritnImages(PrintPageEventArgs e, ref float pointX, ref float pointY, Rectangle p_objPrintArea, List<Image> p_lstImages, int p_intWidth, int p_intHeight, ref int p_intImageIndex, int p_intImageSum, int p_intImgRow, int p_intImgCol, bool blnIsPrint)
        {
            // Draws at most rows×columns images from p_lstImages in a grid with 5-unit gaps,
            // beginning at index p_intImageIndex, which the caller starts at 0 and which advances
            // per image drawn. p_intImageSum is the group's image count, and the method returns
            // once that many slots are used.
            float beginX = pointX;
            float beginY = pointY;
            try
            {
                // Nothing is drawn for an empty area or list, or when the index has reached the
                // group size; the finally block still moves the point.
                if (p_objPrintArea.Width > 0 && p_objPrintArea.Height > 0 && p_lstImages != null && p_lstImages.Count > 0 && p_intImageSum > 0 && p_intImageSum > p_intImageIndex)
                {
                    int imait = 0;
                    Image img = null;
                    for (int i = 0; i < p_intImgRow; i++)
                    {
                        if (p_intImageSum <= imait)
                        {
                            return;
                        }
                        beginX = pointX;
                        for (int j = 0; j < p_intImgCol; j++)
                        {
                            if (p_intImageSum <= imait)
                            {
                                return;
                            }
                            // Indexed from p_intImageIndex, so the list must hold at least the
                            // group's images.
                            img = p_lstImages[p_intImageIndex];
                            if (img != null)
                            {
                                // A size is derived from the image only when the caller passed no
                                // positive width and height and ImageIndex is 0.
                                if (ImageIndex == 0)
                                {
                                    if (p_intHeight <= 0 && p_intWidth <= 0)
                                    {
                                        m_mthCalPrintImageSize(img.Width, img.Height, p_objPrintArea, p_intImgCol, p_intImgRow, IsHorizontal, 5, out p_intWidth, out p_intHeight);
                                    }
                                }

                                p_intImageIndex += 1;
                                if (blnIsPrint == true)
                                {
                                    e.Graphics.DrawImage(img, beginX, beginY, p_intWidth, p_intHeight);
                                }
                                // A null entry uses up a slot without advancing the column
                                // position.
                                beginX += p_intWidth + 5;
                            }
                            imait++;
                        }
                        // The next row starts below the current one plus the gap.
                        beginY += p_intHeight + 5;
                    }
                }
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex.ToString());
            }
            finally
            {
                // Runs on early return too: in horizontal mode later text continues below the
                // grid, and in vertical mode to its right.
                if (IsHorizontal)
                {
                    pointY = beginY + 5;
                }
                else
                {
                    pointX = beginX + 5;
                }
            }
        }

        /// <summary>
        /// 加载图片
        /// </summary>
        /// <param name="p_strFilePath">图片路径</param>
        /// <returns>图片对象</returns>
        public Bitmap m_mthLoadImage(string p_strFilePath)
        {
            // Reads the whole file into memory and copies the decoded picture into a new Bitmap,
            // so the returned image needs neither the file nor the stream, both closed on return.
            // A missing file gives null, and a decode error is logged and also gives null.
            try
            {
                if (!string.IsNullOrWhiteSpace(p_strFilePath) && File.Exists(p_strFilePath))
                {
                    using (FileStream fStream = new FileStream(p_strFilePath, FileMode.Open, FileAccess.Read))
                    {
                        //创建文件长度缓冲区
                        if (fStream != null)
                        {
                            // The file length is cast to int, so the whole file must fit in one
                            // buffer.
                            int bytes = (int)fStream.Length;
                            //创建一个文件流
                            byte[] bytImage = new byte[bytes];
                            //将文件流读入缓冲区
                            fStream.Read(bytImage, 0, bytes);
                            //将创建图片文件
                            using (MemoryStream mStream = new MemoryStream(bytImage))
                            {
                                using (Image img = Bitmap.FromStream(mStream))
                                {
                                    if (img != null)
                                    {
                                        // The copy is drawn at the origin onto a bitmap of the
                                        // same pixel size.
                                        Bitmap result = new Bitmap(img.Width, img.Height);
                                        Graphics.FromImage(result).DrawImage(img, 0, 0);
                                        return result;

                                    }
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// 将value转换为向上取整的数
        /// </summary>
        /// <param name="value">给定值</param>
        /// <returns>向上取整的数</returns>
        public int IntCeiling(object value)
        {
            return Convert.ToInt32(Math.Ceiling(Convert.ToDouble(value)));
        }

        /// <summary>
        /// 将value转换为向下取整的数
        /// </summary>
        /// <param name="value">给定的值</param>
        /// <returns>向下取整的数</returns>
        public int IntFloor(object value)
        {
            // 12.9 gives 12 and -1.5 gives -2; the input rules are those of IntCeiling.
            return Convert.ToInt32(Math.Floor(Convert.ToDouble(value)));
        }

        /// <summary>
        /// 利用原始图片的大小计算打印图片的大小
        /// </summary>
        /// <param name="p_intImgWidth">原始图片的宽度</param>
        /// <param name="p_intImgHeight">原始图片的高度</param>
        /// <param name="p_objPrintArea">打印的范围</param>
        /// <param name="p_intColNum">列的数量</param>
        /// <param name="p_intRowNum">行的数量</param>
        /// <param name="p_blnIsHorizontal">是否横向</param>
        /// <param name="p_intGapSize">间隔的大小</param>
        /// <param name="p_intWidth">打印图片的宽度</param>
        /// <param name="p_intHeight">打印图片的高度</param>
        public void m_mthCalPrintImageSize(int p_intImgWidth, int p_intImgHeight, Rectangle p_objPrintArea, int p_intColNum, int p_intRowNum, bool p_blnIsHorizontal, int p_intGapSize, out int p_intWidth, out int p_intHeight)
        {
            // Both outputs stay zero unless every size and count is positive.
            p_intWidth = 0;
            p_intHeight = 0;
            try
            {
                if (p_intImgWidth > 0 && p_intImgHeight > 0 && p_objPrintArea.Width > 0 && p_objPrintArea.Height > 0 && p_intColNum > 0 && p_intRowNum > 0)
                {
                    if (p_blnIsHorizontal)
                    {
                        // Horizontal: the width is split into equal columns after removing
                        // columns+1 gaps, with integer division. An area 732 wide with 2 columns
                        // and gap 5 gives (732−15)/2 = 358, and a 640×480 image then gets height
                        // 480/640×358 = 268.5, floored to 268.
                        p_intWidth = IntFloor((p_objPrintArea.Width - (p_intColNum + 1) * (p_intGapSize)) / p_intColNum);
                        p_intHeight = IntFloor((float)p_intImgHeight / (float)p_intImgWidth * (float)p_intWidth);
                    }
                    else
                    {
                        // Vertical: the height is split into rows instead. An area 749 high with 5
                        // rows gives (749−30)/5 = 143 after integer division, and a 640×480 image
                        // gets width 640/480×143 ≈ 190.67, floored to 190.
                        p_intHeight = IntFloor((p_objPrintArea.Height - (p_intRowNum + 1) * (p_intGapSize)) / p_intRowNum);
                        p_intWidth = IntFloor((float)p_intImgWidth / (float)p_intImgHeight * (float)p_intHeight);
                    }
                }
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 计算标题所在的区域
        /// </summary>
        /// <param name="e"><paramref name="e"/> 的引用</param>
        /// <param name="pointX">标题横坐标移动距离</param>
        /// <param name="pointY">标题纵坐标移动距离</param>
        /// <returns>标题所在的区域</returns>
        public Rectangle m_mthCalTitlePrintArea(PrintPageEventArgs e, float pointX, float pointY)
        {
            try
            {
                // The header is laid out without drawing, and pointY ends where it finishes.
                m_mthPrintTitle(e, ref pointX, ref pointY, false);
                int xx = 0;
                int yy = 0;
                Rectangle rect = e.PageBounds;
                // The rectangle starts at 0, so its height is the header's bottom edge rather than
                // its own height, and it is used as the content top. On failure an empty rectangle
                // is returned and content starts at the top of the page.
                return new Rectangle(xx, yy, rect.Width, IntCeiling(pointY));
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex.ToString());
            }
            return new Rectangle(0, 0, 0, 0);
        }

        /// <summary>
        /// 计算文本所在的区域
        /// </summary>
        /// <param name="e"><paramref name="e"/> 的引用</param>
        /// <param name="pointX">标题横坐标移动距离</param>
        /// <param name="pointY">标题纵坐标移动距离</param>
        /// <param name="p_strTipModel">提示语模式</param>
        /// <returns>文本所在的区域</returns>
        public Rectangle m_mthCalEndTipsPrintArea(PrintPageEventArgs e, float pointX, float pointY, string p_strTipModel)
        {
            try
            {
                // Walks the footer upward without drawing, leaving pointY at its top.
                m_mthPrintEnd(e, ref pointX, ref pointY, false, p_strTipModel);
                int xx = 0;
                int yy = IntFloor(pointY);
                Rectangle rect = e.PageBounds;
                // Covers the footer top down to the page bottom: starting at 1122.24 (96% of 1169)
                // with the footer top at 1050, the height is 119.
                return new Rectangle(xx, yy, rect.Width, IntCeiling(e.PageBounds.Height - pointY));
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex.ToString());
            }
            return new Rectangle(0, 0, 0, 0);
        }

        /// <summary>
        /// 计算图像打印份数区域
        /// </summary>
        /// <param name="e"><paramref name="e"/> 的引用</param>
        /// <param name="pointX">横坐标</param>
        /// <param name="pointY">纵坐标</param>
        /// <param name="width">图片的宽度</param>
        /// <param name="height">图片的高度</param>
        /// <param name="area">打印的范围</param>
        /// <returns>打印区域</returns>
        public Rectangle m_mthCalImagesPrintArea(PrintPageEventArgs e, float pointX, float pointY, int width, int height, Rectangle area)
        {
            clsLogText lobjLogText = new clsLogText();
            int imgWidth = 0;
            int imgHeight = 0;
            try
            {
                float length = 0;

                // Measures the images heading without drawing, to reserve its height.
                length = m_mthPrintStringLine(e, ref pointX, ref pointY, FontNormal, Brushes.Black, "超声图像:", false);

                // The area loses the heading height; only its width and height matter below.
                Rectangle tempArea = new Rectangle(area.X, IntFloor(area.Y - length), area.Width, IntCeiling(area.Height - length));

                // The cell size uses the grid and orientation fields set by the init methods.
                m_mthCalPrintImageSize(width, height, tempArea, m_intImgCol, m_intImgRow, this.IsHorizontal, 5, out imgWidth, out imgHeight);

                // Only width and height carry meaning; the position is always 0,0.
                return new Rectangle(0, 0, imgWidth, imgHeight);
            }
            catch (Exception ex)
            {
                lobjLogText.LogError(ex.ToString());
            }
            return new Rectangle(0, 0, 0, 0);
        }


        /// <summary>
        /// 超声图像处理
        /// </summary>
        /// <param name="item">超声图像节点</param>
        /// <returns>图片对象</returns>
        public Image m_mthZipToDownload(clsRISImageInfo item)
        {
            // Resolves one image record to a decoded image. It uses the local file if one is
            // present; otherwise it downloads the zip from the file service, compares MD5 values,
            // unzips next to the image path and loads the result. It returns null on failure and
            // logs most failures.
            Image result = null;
            clsLogText log = new clsLogText();
            try
            {
                string _szFileHashValue = string.Empty;
                string _localFilePathForRead = string.Empty;
                string _localZipFilePath = string.Empty;
                string _unZipFilePath = string.Empty;
                FileServiceClient fileService = new FileServiceClient();
                // The base address uses http with the host and port of the file service endpoint.
                string strUrl = "http://" + fileService.Endpoint.Address.Uri.Authority + "/";
                //-------------检查服务器连通性
                if (!DownFileHelper.CheckWebStatus(strUrl + "FileService.svc"))
                {
                    log.LogError("[ReportPrint][ZipToDownload]图像服务异常，请稍后再试");
                    return null;
                }
                // Derives the local image path, the zip path and the unzip folder from the
                // record's file name.
                m_mthRebuildPath(item.m_strFileName, out _localFilePathForRead, out _localZipFilePath, out _unZipFilePath);

                if (!string.IsNullOrWhiteSpace(_localFilePathForRead))
                {
                    // The record's file name is replaced with the local path, changing the
                    // caller's object.
                    item.m_strFileName = _localFilePathForRead;

                    if (!string.IsNullOrEmpty(_localFilePathForRead))
                    {
                        // A cached image is loaded directly, with no download.
                        if (File.Exists(_localFilePathForRead))
                        {
                            result = m_mthLoadImage(_localFilePathForRead);
                            return result;
                        }
                    } 
                }
                if (string.IsNullOrEmpty(item.m_strFileServerRelativePath))
                {
                    return null;
                }
                // The server is asked for its hash of the zip at this relative path; an empty
                // answer means there is no usable file.
                _szFileHashValue = fileService.CompareFileHashValue(item.m_strFileServerRelativePath, "");

                if (string.IsNullOrEmpty(_szFileHashValue))
                {
                    return null;
                }

                string _szMD5Hash;
                try
                {
                    //重新尝试下载，最多3次。解决问题：阿里云Zip下载时偶尔会壳体文件后缀
                    for (int i = 0; i < 3; i++)
                    {
                        if (File.Exists(_localZipFilePath))
                        {
                            _szMD5Hash = m_strGetHashValue(_localZipFilePath);
                            if (!_szFileHashValue.Equals(_szMD5Hash))
                            {
                                // The mismatched zip is removed so that the new download replaces
                                // it.
                                File.Delete(_localZipFilePath);
                                DownFileHelper.DownloadFile(strUrl + item.m_strFileServerRelativePath, _localZipFilePath, "", new System.Windows.Forms.Control(), null);
                            }
                        }
                        else
                        {
                            DownFileHelper.DownloadFile(strUrl + item.m_strFileServerRelativePath, _localZipFilePath, "", new System.Windows.Forms.Control(), null);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Download errors are logged, and processing continues with whatever zip is on
                    // disk.
                    log.LogError(string.Format("[DownloadZipError][Exception:{0}][ReportID:{1}][Path:{2}]", ex.Message, item.m_strReportID, item.m_strFileName));
                }



                // Unzips only when a zip is present and the image is not yet extracted; files go
                // into the image's folder.
                if (File.Exists(_localZipFilePath) && !File.Exists(item.m_strFileName))
                {
                    try
                    {
                        ZipHelper.UnZip(_localZipFilePath, _unZipFilePath, "", true);
                           
                    }
                    catch (Exception ex)
                    {
                        // A failed unzip removes both the zip and any partial image so the next
                        // call downloads afresh; errors while deleting are ignored.
                        log.LogError(string.Format("[UnZipError][Exception:{0}][ReportID:{1}][Path:{2}]", ex.Message, item.m_strReportID, item.m_strFileName));
                        try
                        {
                            File.Delete(_localZipFilePath);
                            File.Delete(item.m_strFileName);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                // A file still missing after all steps is logged, and null is returned.
                if (!string.IsNullOrEmpty(item.m_strFileName) && File.Exists(item.m_strFileName))
                {
                    result = m_mthLoadImage(item.m_strFileName);
                }
                else
                {
                    log.LogError("[ReportPrint][ZipToDownload][文件不存在]" + item.m_strFileName);
                }
             
            }
            catch (Exception ex)
            {
                log.LogError(ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// 重构图片的全路径
        /// </summary>
        /// <param name="p_strFileName">图片文件名</param>
        /// <param name="p_strRebuildFileName">本地存储的全路径</param>
        /// <param name="p_strZipPath">本地存储全路径zip</param>
        /// <param name="p_strUnZipPath">解压目录</param>
        private void m_mthRebuildPath(string p_strFileName, out string p_strRebuildFileName, out string p_strZipPath,out string p_strUnZipPath)
        {
            p_strRebuildFileName = "";
            p_strZipPath = "";
            p_strUnZipPath = "";
            bool isRebuild = false;
            // Paths that contain the archive folder are rebased under the application's startup
            // folder, keeping the part after its first occurrence.
            // "D:\data\DcmImageArchive\2\a.jpg" becomes "<startup>\DcmImageArchive\2\a.jpg", with
            // the zip "<startup>\DcmImageArchive\2\a.jpg.zip" and the unzip folder
            // "<startup>\DcmImageArchive\2\".
            if (!string.IsNullOrEmpty(p_strFileName) && p_strFileName.Contains(m_strDefaultArchiveFolder))
            {
                string[] reFileNames = p_strFileName.Split(new string[] { m_strDefaultArchiveFolder }, StringSplitOptions.RemoveEmptyEntries);
                // A name that begins with the archive folder leaves one part after empty entries
                // are removed, so it is used unchanged.
                if (reFileNames != null && reFileNames.Length > 1)
                {
                    isRebuild = true;
                    p_strRebuildFileName =string.Format("{0}\\{1}{2}",Application.StartupPath,m_strDefaultArchiveFolder,reFileNames[1].ToString().Trim());
                    // The zip path is the rebuilt image path with ".zip" appended.
                    p_strZipPath =string.Format("{0}.zip",p_strRebuildFileName,reFileNames[1].ToString().Trim());
                    // The unzip folder is everything up to and including the last backslash.
                    p_strUnZipPath = p_strRebuildFileName.Substring(0,p_strRebuildFileName.LastIndexOf("\\")+1);
                }
            }
            if (!isRebuild)
            {
                p_strRebuildFileName = p_strFileName;
                p_strZipPath = string.Format("{0}.zip", p_strFileName);
                // Without a backslash the unzip folder is empty. A null name throws here, which
                // m_mthZipToDownload logs before returning null.
                p_strUnZipPath = p_strFileName.Substring(0, p_strFileName.LastIndexOf("\\") + 1);
            }
        }


        /// <summary>
        /// 取本地文件的hash值
        /// </summary>
        /// <param name="p_strSource_File_Path">文件路径</param>
        /// <returns>hash值</returns>
        private string m_strGetHashValue(string p_strSource_File_Path)
        {
            // Null when the file is missing or cannot be read.
            string _szReturnValue = null;
            if (File.Exists(p_strSource_File_Path))
            {
                byte[] _szByteArray = null;
                byte[] _szReturnByte = null;
                FileStream _objFileStream = null;
                StringBuilder _szTempString = null;

                try
                {
                    _objFileStream = new FileStream(p_strSource_File_Path, FileMode.Open, FileAccess.Read);
                    // The length goes through its string form, so a file beyond the int range
                    // throws at the parse; that is logged and gives null.
                    int m = int.Parse(_objFileStream.Length.ToString());
                    _szByteArray = new byte[m];
                    _objFileStream.Read(_szByteArray, 0, m);
                    _objFileStream.Close();
                    _objFileStream.Dispose();
                    _objFileStream = null;
                    MD5CryptoServiceProvider _Md5Provider = new MD5CryptoServiceProvider();
                    // MD5 of the whole file content.
                    _szReturnByte = _Md5Provider.ComputeHash(_szByteArray);
                    _szTempString = new StringBuilder(_szReturnByte.Length * 3);
                    // Each hash byte is appended as a decimal number with no separator or padding:
                    // bytes 10 and 255 give "10255". This string is what m_mthZipToDownload
                    // compares with the server's value.
                    for (int j = 0; j < _szReturnByte.Length; j++)
                        _szTempString.Append(_szReturnByte[j]);
                }
                catch (Exception ex)
                {
                    new clsLogText().LogError(ex.ToString());
                }
                finally
                {
                    if (_objFileStream != null)
                    {
                        _objFileStream.Close();
                        _objFileStream.Dispose();
                        _objFileStream = null;
                    }
                    _szReturnByte = null;
                    if (_szTempString != null)
                    {
                        // The result is taken in the finally block, so it is set only when the
                        // loop built a string.
                        _szReturnValue = _szTempString.ToString().Trim();
                        _szTempString = null;
                    }
                    _szByteArray = null;
                }
            }
            return _szReturnValue;
        }
        #endregion

    }
}
