/*
 * Prints an inpatient temporary order sheet onto System.Drawing.Printing pages, or a nurse order
 * sheet when the int constructor gets 1. The m_mthPrint overloads and m_mthPrintPriew store the
 * patient and order tables and route each page callback to frmPreview_m_evtPrintContent. That
 * handler runs m_mthPrintContent first, then m_mthPrintTitleInfo with the Y where the rows ended.
 * Rows resume on each page from the shared cursor m_intIndex, and frmPreview_m_evtEndPrint resets
 * it and the page counters. frmPreview must exist before any page is drawn. The layout forks on
 * the global hjalriria enum, the ChaoYangVersion check, system parameters 4079 and 4081, and
 * setting 9002.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.PrintPreview;

namespace jalmeDor.Ipd.Base.Gui
{
    /// <summary>
    /// 说明：医嘱临时单打印功能
    /// HIS系统－住院护士医嘱单打印
    /// </summary>
    public class PhysicianOrder_Temp : clsController_Base, IDisposable
    {
        //表头病人信息栏
        private const string c_strPatientTitle = "姓名\u3000\u3000\u3000\u3000\u3000\u3000\u3000 性别\u3000\u3000年龄    \u3000\u3000  病区\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000 床号\u3000\u3000\u3000\u3000      住院号\u3000\u3000\u3000\u3000\u3000\u3000";
        /// <summary>
        /// Dotted guide row, drawn 10 px below c_strPatientTitle and starting at the same X. The
        /// patient values go on the label row at the fixed X positions in m_mthPrintPatientInfo
        /// (100, 233, 291, 400, 560, 700). Changing the spacing in either string means moving those
        /// X values as well.
        /// </summary>
        private const string c_strPatientLine = "    ┈┈┈┈┈┈┈     ┈┈     ┈┈┈┈      ┈┈┈┈┈┈┈┈     ┈┈┈┈┈          ┈┈┈┈┈┈";

        //医嘱单所使用字体
        private Font m_fntBoldTitle;
        private Font m_fntLargeTitle;
        private Font m_fntSmallTitle;
        /// <summary>
        /// Name font for doctor, executor and nurse names in the layouts other than UPMCHCSCZ. It
        /// is 9 pt for UPMCHCSHCYGY, and for ChaoYangVersion in the parameterless constructor, and
        /// 5.5 pt otherwise.
        /// </summary>
        private Font m_fntSmallNameTitle;
        /// <summary>
        /// The 8 pt m_fntTimeContent draws the start and execution dates and times inside rows. The
        /// 9 pt m_fntTimeTitle draws the 日期 and 时间 column labels.
        /// </summary>
        private Font m_fntTimeContent;
        private Font m_fntTimeTitle;
        /// <summary>
        /// The 9 pt font for order text and short signer names. Widths measured with it set the
        /// positions of the group brackets and the quantity column. Wrapped lines use a copy that
        /// is 0.5 pt smaller.
        /// </summary>
        private Font m_fntSmallContent;

        /// <summary>
        /// When true, every page callback calls PrintGrid, on both the ChaoYang path and the
        /// ordinary path. The result is an empty ruled form with no order rows.
        /// </summary>
        private bool m_printGridOnly; //是否只打印表格
        /// <summary>
        /// When true, titles, labels, separators and column lines are left off. Patient values,
        /// order text, signers and times are still drawn at their usual positions.
        /// </summary>
        private bool m_printContentOnly; //是否仅打印表格内的内容
        /// <summary>
        /// Order rows, read in table order through m_intIndex. The columns read include STARTTIME,
        /// STARTDOCTOR, ORDERNAME, dosage, RECIPENO_INT, qtyviewtype_int, status_int, execfreqname,
        /// EXECUTOR_CHR and the execution-date columns. A missing column throws from the DataRow
        /// indexer, except where a try block catches it.
        /// </summary>
        private DataTable m_dtOrderInfo; //保存从医嘱发送单中查出来的数据
        /// <summary>
        /// Patient table. Its values are printed only when it holds exactly one row. The m_mthPrint
        /// overload that takes a register ID leaves this field as it was.
        /// </summary>
        private DataTable m_dtPatient;  //保存症患数据

        private bool m_blnIsNewPage = true; //是否是新的一页
        private string m_strRegisterID = "";
        /// <summary>
        /// One-based page number drawn in the footer. It starts at 1, grows by one each time
        /// m_mthPrintContent breaks a page, and frmPreview_m_evtEndPrint sets it back to 1.
        /// </summary>
        private int m_intNowRow = 1;
        private bool m_blnPrintSign = false;
        /// <summary>
        /// Lowest Y of the ruled area and the limit at which rows overflow. It is 1096 by default,
        /// 1066 for UPMCHCSHCYGY (set in the constructor), and 976 once m_BlnPrintSign is set true.
        /// Setting m_BlnPrintSign false afterwards leaves the lowered value in place.
        /// </summary>
        private int c_intBottom = 1096; //打印内容的底边界（以像素为单位）

        /// <summary>
        /// Row cursor kept between page callbacks, so each page starts at the first row not yet
        /// drawn. IsShowLeft, DrawGorupRelation and IsSameSignWithNeighbours read rows through this
        /// field directly, not through their index argument.
        /// </summary>
        private int m_intIndex = 0; //当前数据库数据行数
        /// <summary>
        /// Count of content callbacks in the current job. It is incremented before a page's rows
        /// are drawn, so the first page is 1. It is compared with frmPreview.m_intContinuePage and
        /// stored as each OrderPrintRecord.intPages. frmPreview_m_evtEndPrint sets it back to 0.
        /// </summary>
        private int m_intPage = 0;
        /// <summary>
        /// When false, execution times are still computed but not drawn.
        /// </summary>
        private bool m_blnPrintExecuteTime = true;

        private Brush m_bruName = Brushes.Black;
        private bool m_blnOutHjalriria = false;
        /// <summary>
        /// Both constructors set this to the name from GetHjalririaTitle. It is drawn centred as
        /// the top line, and its measured height decides where the sheet title starts.
        /// </summary>
        private string printTitle;
        private string m_strHjalririaTitle = "";
        /// <summary>
        /// Chooses where the footer page number goes. 1 puts the number at x 705 and the bracketed
        /// label at 670, both at y 1100. 2 uses 405 and 370. 3 uses 393, with an unbracketed label
        /// at 370. Any other value, including the initial 0, draws near the top at m_intTopMargin ×
        /// 75 / 50, which is 75 for a 50 px margin. Several branches of m_mthPrintContent and
        /// m_mthPrintContentGrid overwrite this field.
        /// </summary>
        public int m_intPosition = 0;
        /// <summary>
        /// Sheet title, drawn centred under printTitle. The int constructor changes it to 护士医嘱单
        /// when given 1. UPMCHCSHCYGY draws the literal 临时医嘱单 instead, but still measures this
        /// field to centre it.
        /// </summary>
        private string m_strTitle = "临时医嘱单";
        /// <summary>
        /// Width given to the name rectangles, which add 1000 more to it. The text is therefore
        /// bounded by the 25 px height and LineLimit rather than by this width. The setter stores
        /// value + 10.
        /// </summary>
        private int m_intNameWidth = 170;
        private int m_intDosageWidth = 70;
        private int m_intDoseTypeWidth = 80;
        private int m_intExecfreqWidth = 70;
        private int m_intNurserOrderFlag = 0;
        /// <summary>
        /// Gates every signer column drawn by m_mthPrintContent. m_mthBeginPrint turns it off.
        /// </summary>
        private bool m_blnPrintDocName = false;
        /// <summary>
        /// X offset from the left margin of the line that opens the execution-time column. It is
        /// also where the doctor box starts in the UPMCHCSCZ layout. The 开医嘱 headers and rows place
        /// their execution-time text 2 px to its right.
        /// </summary>
        private int m_intForthLineX = 585;
        /// <summary>
        /// Base for the header and grid Y values. The content-only fallback uses m_intTopMargin ×
        /// 11 / 5 and × 14 / 5, and the blank grid starts its rows at × 20 / 5. With 50 these give
        /// 110, 140 and 200. The integer division runs before Convert.ToInt32, so a margin of 53
        /// gives 116, 148 and 212.
        /// </summary>
        private int m_intTopMargin = 50;
        /// <summary>
        /// Both constructors set this true and no member shown changes it. Execution times
        /// therefore use the full date-and-time formats, not the date-only ones.
        /// </summary>
        private bool m_blIsMatch;//是否匹配
        /// <summary>
        /// A value of 1 prints ORDERNAME. A value of 2 prints mednormalname_vchr, and falls back to
        /// ORDERNAME plus " (商品名)" when that is blank. Any other value leaves the order name empty.
        /// </summary>
        private string flag = "";//药品名取自医保设置（9002）

        /// <summary>
        /// One print record per order row, keyed by row index. In the UPMCHCSCZ layout,
        /// m_mthPrintContent adds a record the first time it draws a row and does not replace it
        /// later. m_mthPrintPriew hands this same instance to the preview dialog.
        /// isExistsPrintedOrderInCurrentPage searches it by page.
        /// </summary>
        public Dictionary<int, OrderPrintRecord> dicOrderPrintRecrod = new Dictionary<int, OrderPrintRecord>();
        /// <summary>
        /// Dialog for the current job. Header and content drawing read its m_blnContinuePrint and
        /// m_intContinuePage, so every print entry point creates it first. That includes the direct
        /// PrintDocument path, which does not show it.
        /// </summary>
        private frmPrintPreviewDialogPF frmPreview = null;
        /// <summary>
        /// Total page estimate for the UPMCHCSHCYGY footer, Ceiling(rows / intPageOrders). For
        /// example, 61 rows give Ceiling(2.03) = 3. Other hjalririas do not recompute it, so it
        /// keeps the last value set.
        /// </summary>
        private double dblAllPageCount = 0d;
        private int intPageOrders = 30;
        /// <summary>
        /// Continuation flag, pushed by the dialog through FrmPreview_m_evtPrintOrderContinue. When
        /// it is set and isExistsPrintedOrderInCurrentPage reports printed orders on the page, that
        /// page gets no number, header or rules; only new rows are drawn on it.
        /// </summary>
        private bool PrintOrderContinue = false;
        /// <summary>
        /// A 1×1 scratch bitmap. Pages that odd/even printing skips are rendered into its Graphics,
        /// so the row cursor still moves past their rows without anything reaching the printer.
        /// </summary>
        private Bitmap m_objBitmapCache = new Bitmap(1, 1);
        /// <summary>
        /// Event args wrapping the bitmap's Graphics. PrintPage_OddEvenSupport creates it on first
        /// need and reuses it for every later skipped page.
        /// </summary>
        private PrintPageEventArgs m_eBitmapCase = null;

        /// <summary>
        /// 构造临时医嘱单
        /// </summary>
        public PhysicianOrder_Temp()
        {
            // Header fonts are shared by every page. The name font varies by hjalriria because the
            // doctor column is only 60 px wide.
            m_fntBoldTitle = new Font("宋体", 16);
            m_fntLargeTitle = new Font("黑体", 18);
            m_fntSmallTitle = new Font("宋体", 10.5f);
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.UPMCHCSHCYGY)
            {
                m_fntSmallNameTitle = new Font("宋体", 9);
                c_intBottom = 1066;
            }
            else if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ChaoYangVersion))
            {
                m_fntSmallNameTitle = new Font("宋体", 9);
            }
            else
            {
                m_fntSmallNameTitle = new Font("宋体", 5.5f);
            }
            m_fntTimeTitle = new Font("宋体", 9);
            m_fntTimeContent = new Font("宋体", 8);
            m_fntSmallContent = new Font("宋体", 9); //打印药品内容的字体 
            m_strHjalririaTitle = GetHjalririaTitle();
            printTitle = m_strHjalririaTitle;
            // Setting 9002 is read once, when the object is built. A change to the setting affects
            // only objects created afterwards.
            flag = clsGlobalParameterSettingTool.s_strGetSysSettingValue("9002", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_intForthLineX = 585;
            m_blIsMatch = true;
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001150")
            {
                // Hjalriria ID 0001150 moves the execution column 25 px left, to 560.
                m_intForthLineX = 585 - 25;
            }
        }

        /// <summary>
        /// 构造医嘱单或护士医嘱单
        /// </summary>
        /// <param name="p_intTmp">1:护士医嘱单;其它:临时医嘱单</param>
        public PhysicianOrder_Temp(int p_intTmp)
        {
            // Same setup as the parameterless constructor, with two differences: there is no
            // ChaoYangVersion branch, and p_intTmp is kept to choose the title. So that build gets
            // the 5.5 pt name font here unless the hjalriria is UPMCHCSHCYGY.
            m_fntBoldTitle = new Font("宋体", 16);
            m_fntLargeTitle = new Font("黑体", 18);
            m_fntSmallTitle = new Font("宋体", 10.5f);
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.UPMCHCSHCYGY)
            {
                m_fntSmallNameTitle = new Font("宋体", 9);
                c_intBottom = 1066;
            }
            else
            {
                m_fntSmallNameTitle = new Font("宋体", 5.5f);
            }
            m_fntTimeTitle = new Font("宋体", 9);
            m_fntTimeContent = new Font("宋体", 8);
            m_fntSmallContent = new Font("宋体", 9); //打印药品内容的字体 
            m_strHjalririaTitle = GetHjalririaTitle();
            printTitle = m_strHjalririaTitle;
            flag = clsGlobalParameterSettingTool.s_strGetSysSettingValue("9002", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_intForthLineX = 585;
            m_blIsMatch = true;
            m_intNurserOrderFlag = p_intTmp;
            if (m_intNurserOrderFlag == 1)
            {
                m_strTitle = "护士医嘱单";
            }
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001150")
            {
                m_intForthLineX = 585 - 25;
            }
        }

        #region 打印相关属性
        /// <summary>
        ///编辑医嘱内容单元格的宽度
        /// </summary>
        public int m_IntNameWidth
        {
            set
            {
                // Stores 10 px more than requested, so a setting of 170 is kept as 180.
                m_intNameWidth = value + 10;
            }
        }
        /// <summary>
        /// 打印的药品数量
        /// </summary>
        public int m_IntDosageWidth
        {
            set
            {
                m_intDosageWidth = value;
            }
        }
        /// <summary>
        /// 单次剂量
        /// </summary>
        public int m_IntDoseTypeWidth
        {
            set
            {
                m_intDoseTypeWidth = value;
            }
        }
        /// <summary>
        /// 执行频次
        /// </summary>
        public int m_IntExecfreqWidth
        {
            set
            {
                m_intExecfreqWidth = value;
            }
        }
        /// <summary>
        /// 是否打印医生姓名
        /// </summary>
        public bool m_BlnPrintDocName
        {
            set
            {
                m_blnPrintDocName = value;
            }
        }
        /// <summary>
        /// 是否打印执行时间
        /// </summary>
        public bool m_BlnPrintExecuteTime
        {
            set
            {
                m_blnPrintExecuteTime = value;
            }
        }
        /// <summary>
        /// 仅打印表格内的内容
        /// </summary>
        public bool PrintContentOnly
        {
            get
            {
                return this.m_printContentOnly;
            }
            set
            {
                this.m_printContentOnly = value;
            }
        }
        /// <summary>
        /// 仅打印表格
        /// </summary>
        public bool PrintGridOnly
        {
            set
            {
                this.m_printGridOnly = value;
            }
        }
        /// <summary>
        /// 上边距
        /// </summary>
        public int m_IntTopMargin
        {
            set
            {
                m_intTopMargin = value;
            }
        }
        /// <summary>
        /// 是否打印"以下为空"
        /// </summary>
        public bool m_BlnOutHjalriria
        {
            set
            {
                m_blnOutHjalriria = value;
            }
        }
        /// <summary>
        /// 是否打印签名
        /// </summary>
        public bool m_BlnPrintSign
        {
            set
            {
                m_blnPrintSign = value;
                // Only true lowers the bottom, to 976. This leaves room for the two signature
                // lines drawn 160 and 130 px above the page bottom. Passing false does not restore
                // the earlier bottom.
                if (value == true)
                {
                    c_intBottom = 976;
                }
            }
        }


        /// <summary>
        /// Shows the preview dialog for one registration's orders. An empty or null ID returns
        /// before anything is stored. m_dtPatient is not set here, so the patient values come from
        /// an earlier call or are absent. A new dialog is built on each call, so handlers are added
        /// to a fresh instance, and ShowDialog blocks until the dialog closes.
        /// </summary>
        public void m_mthPrint(String p_strRegisterID, DataTable p_dtSource)
        {
            if ((p_strRegisterID == String.Empty) || (p_strRegisterID == null)) return;
            m_strRegisterID = p_strRegisterID;
            this.m_dtOrderInfo = p_dtSource;
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.UPMCHCSHCYGY)
            {
                if (this.m_dtOrderInfo != null && this.m_dtOrderInfo.Rows.Count > 0)
                {
                    // Estimate at intPageOrders rows per page: 45 rows give Ceiling(1.5) = 2. A
                    // null or empty table leaves dblAllPageCount unchanged.
                    dblAllPageCount = Math.Ceiling(double.Parse(this.m_dtOrderInfo.Rows.Count.ToString()) / intPageOrders);
                }
            }
            frmPreview = new frmPrintPreviewDialogPF();
            this.frmPreview.m_evtEndPrint += new PrintEventHandler(this.frmPreview_m_evtEndPrint);
            this.frmPreview.m_evtPrintContent += new PrintPageEventHandler(this.frmPreview_m_evtPrintContent);
            // The frame handler draws nothing. All header, grid and footer drawing happens in the
            // content handler.
            this.frmPreview.m_evtPrintFrame += new PrintPageEventHandler(this.frmPreview_m_evtPrintFrame);
            frmPreview.ShowDialog();
        }
        /// <summary>
        /// 打印医嘱
        /// </summary>
        /// <param name="dtPatient">症患</param>
        /// <param name="dtSource">医嘱</param>
        public void m_mthPrint(DataTable dtPatient, DataTable dtSource)
        {
            this.m_dtOrderInfo = dtSource;
            this.m_dtPatient = dtPatient;
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.UPMCHCSHCYGY)
            {
                if (this.m_dtOrderInfo != null && this.m_dtOrderInfo.Rows.Count > 0)
                {
                    dblAllPageCount = Math.Ceiling(double.Parse(this.m_dtOrderInfo.Rows.Count.ToString()) / intPageOrders);
                }
            }
            try
            {
                PrintDocument pd = new PrintDocument();
                frmPreview = new frmPrintPreviewDialogPF();
                pd.PrintController = new StandardPrintController();
                pd.PrintPage += new PrintPageEventHandler(frmPreview_m_evtPrintContent);
                pd.EndPrint += new PrintEventHandler(frmPreview_m_evtEndPrint);
                pd.Print();
            }
            catch
            {
                MessageBox.Show("打印失败!");
            }
        }

        /// <summary>
        /// 准备打印医嘱（不立即打印）
        /// </summary>
        /// <param name="dtPatient">症患</param>
        /// <param name="dtSource">医嘱</param>
        public void m_mPrint(DataTable dtPatient, DataTable dtSource)
        {
            this.m_dtOrderInfo = dtSource;
            this.m_dtPatient = dtPatient;
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.UPMCHCSHCYGY)
            {
                if (this.m_dtOrderInfo != null && this.m_dtOrderInfo.Rows.Count > 0)
                {
                    dblAllPageCount = Math.Ceiling(double.Parse(this.m_dtOrderInfo.Rows.Count.ToString()) / intPageOrders);
                }
            }
            try
            {
                frmPreview = new frmPrintPreviewDialogPF();
                PrintDocument pd = new PrintDocument();
                pd.PrintController = new StandardPrintController();
                pd.PrintPage += new PrintPageEventHandler(frmPreview_m_evtPrintContent);
                pd.EndPrint += new PrintEventHandler(frmPreview_m_evtEndPrint);
            }
            catch
            {
                MessageBox.Show("打印失败!");
            }
        }

        /// <summary>
        /// 打印预览医嘱（支持续打）
        /// </summary>
        /// <param name="dtPatient">症患</param>
        /// <param name="dtOrderInfo">医嘱</param>
        public void m_mthPrintPriew(DataTable dtPatient, DataTable dtOrderInfo)
        {
            this.m_dtOrderInfo = dtOrderInfo;
            this.m_dtPatient = dtPatient;
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.UPMCHCSHCYGY)
            {
                if (this.m_dtOrderInfo != null && this.m_dtOrderInfo.Rows.Count > 0)
                {
                    dblAllPageCount = Math.Ceiling(double.Parse(this.m_dtOrderInfo.Rows.Count.ToString()) / intPageOrders);
                }
            }
            frmPreview = new frmPrintPreviewDialogPF();
            this.frmPreview.m_evtEndPrint += new PrintEventHandler(this.frmPreview_m_evtEndPrint);
            this.frmPreview.m_evtPrintContent += new PrintPageEventHandler(this.frmPreview_m_evtPrintContent);
            this.frmPreview.m_evtPrintFrame += new PrintPageEventHandler(this.frmPreview_m_evtPrintFrame);
            this.frmPreview.m_evtPrintEndCallBack += new frmPrintPreviewDialogPF.PrintEndCallBack(this.frmPreview_m_evtPrintEndCallBack);
            this.frmPreview.m_evtPrintOrderContinue += new frmPrintPreviewDialogPF.PrintOrderContinue(this.FrmPreview_m_evtPrintOrderContinue);
            frmPreview.m_blDoctorOrderPrint = 2;
            frmPreview.dicOrderPrintRecrod = dicOrderPrintRecrod;
            frmPreview.ShowDialog();
        }

        /// <summary>
        /// The value stays until the dialog raises this event again. frmPreview_m_evtEndPrint does
        /// not reset it.
        /// </summary>
        private void FrmPreview_m_evtPrintOrderContinue(bool blContinuePrint)
        {
            PrintOrderContinue = blContinuePrint;
        }

        /// <summary>
        /// Rewinds the row cursor and page counters after each job, so the next print or preview
        /// from the same dialog starts at row 0, page 1. dicOrderPrintRecrod is left alone, so
        /// records from earlier passes keep their first page number and Y.
        /// </summary>
        private void frmPreview_m_evtEndPrint(object sender, PrintEventArgs e)
        {
            m_intNowRow = 1;
            m_intIndex = 0;
            m_intPage = 0;
        }

        /// <summary>
        /// Per-page entry point. ChaoYangVersion goes through PrintPage_OddEvenSupport with the
        /// dialog's M_intPrintType. When the sender is not the dialog, as with m_mthPrintPage or
        /// the direct PrintDocument path, it uses type 0, which prints every page. Otherwise each
        /// page is either a blank grid or content followed by the header.
        /// </summary>
        private void frmPreview_m_evtPrintContent(object sender, PrintPageEventArgs e)
        {
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ChaoYangVersion))
            {
                if (sender is frmPrintPreviewDialogPF)
                {
                    frmPrintPreviewDialogPF frmSender = sender as frmPrintPreviewDialogPF;
                    e.HasMorePages = PrintPage_OddEvenSupport(e, frmSender.M_intPrintType);
                }
                else
                {
                    e.HasMorePages = PrintPage_OddEvenSupport(e, 0);
                }
            }
            else
            {
                if (m_printGridOnly)
                {
                    this.PrintGrid(e);
                }
                else
                {
                    m_intPage++;
                    // Content is drawn before the header, because the header's lines can end where
                    // the content ended. A return of 0 means the order table was null or empty, so
                    // the no-data header is drawn. Otherwise the Y 10 px above the returned value
                    // is passed as the end of the grid.
                    int n = m_mthPrintContent(e);
                    // On a continuation pass, a page that isExistsPrintedOrderInCurrentPage
                    // reports as already holding printed orders gets no header at all.
                    if (!PrintOrderContinue || !isExistsPrintedOrderInCurrentPage(m_intPage))
                    {
                        if (n == 0)
                        {
                            m_mthPrintTitleInfo(e);
                        }
                        else
                        {
                            m_mthPrintTitleInfo(e, n - 10);
                        }
                    }
                }
            }
        }

        private void frmPreview_m_evtPrintFrame(object sender, PrintPageEventArgs e)
        {
        }

        /// <summary>
        /// 打印病人信息
        /// </summary>
        private void m_mthPrintPatientInfo(PrintPageEventArgs e, float p_fltY)
        {
            DataTable dtPatient = m_dtPatient;
            if (dtPatient != null && dtPatient.Rows.Count == 1)
            {
                e.Graphics.DrawString(dtPatient.Rows[0]["PATIENTNAME"].ToString().Trim(), m_fntSmallTitle, Brushes.Black, 100, p_fltY);
                e.Graphics.DrawString(dtPatient.Rows[0]["PATIENTSEX"].ToString().Trim(), m_fntSmallTitle, Brushes.Black, 233, p_fltY);
                e.Graphics.DrawString(dtPatient.Rows[0]["PATIENTAGE"].ToString().Trim(), m_fntSmallTitle, Brushes.Black, 291, p_fltY);
                e.Graphics.DrawString(dtPatient.Rows[0]["CURRENTAREANAME"].ToString().Trim(), m_fntSmallTitle, Brushes.Black, 400, p_fltY);
                e.Graphics.DrawString(dtPatient.Rows[0]["CURRENTBEDNO"].ToString().Trim(), m_fntSmallTitle, Brushes.Black, 560, p_fltY);
                e.Graphics.DrawString(dtPatient.Rows[0]["INPATIENTID"].ToString().Trim(), m_fntSmallTitle, Brushes.Black, 700, p_fltY);
            }
        }

        /// <summary>
        /// 打印表头（无医嘱时）
        /// </summary>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            string strDocOrNurser = "开医嘱者";
            string strExecDocOrNurser = "执行者";
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ChaoYangVersion))
            {
                strDocOrNurser = "  医生";
                strExecDocOrNurser = "  护士";
            }
            int intLeftMargin = 30; //左边距
            int intWidth = 800; //打印宽度
            // printTitle serves as a composite format string, with the name as {0}. The width is
            // still measured on printTitle, so centring uses the unformatted text.
            string strHjalririaTitle = string.Format(printTitle, GetHjalririaTitle());

            SizeF sizePrintTitle = e.Graphics.MeasureString(printTitle, m_fntBoldTitle);
            // Centres horizontally. A page 827 wide and a title 300 wide give a left edge of (827
            // − 300) / 2 = 263.5.
            float intLeft = (e.PageBounds.Width - sizePrintTitle.Width) / 2;
            // UPMCHCSHCYGY raises both title lines by 20 px. The Y chain below still adds the
            // measured heights to the unraised margin.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.UPMCHCSHCYGY)
            {
                e.Graphics.DrawString(strHjalririaTitle, m_fntBoldTitle, Brushes.Black, intLeft, m_intTopMargin - 20);
            }
            else
            {
                e.Graphics.DrawString(strHjalririaTitle, m_fntBoldTitle, Brushes.Black, intLeft, m_intTopMargin);
            }
            Single intYHead = m_intTopMargin + sizePrintTitle.Height;
            sizePrintTitle = e.Graphics.MeasureString(m_strTitle, m_fntLargeTitle); //表单标题--医嘱(护嘱)单
            intLeft = (e.PageBounds.Width - sizePrintTitle.Width) / 2;
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.UPMCHCSHCYGY)
            {
                e.Graphics.DrawString("临时医嘱单", m_fntLargeTitle, Brushes.Black, intLeft, intYHead - 20);
            }
            else
            {
                e.Graphics.DrawString(m_strTitle, m_fntLargeTitle, Brushes.Black, intLeft, intYHead);
            }
            // The patient label row is 10 px below the sheet title, and the ruled table starts 25
            // px below that. With a 50 px margin and title heights of 22 and 26, they land at 108
            // and 133.
            Single intYIndex = intYHead + sizePrintTitle.Height + 10;
            Single intY = intYIndex + 25; //打印内容顶边界值
            e.Graphics.DrawString(c_strPatientTitle, m_fntSmallTitle, Brushes.Black, 55, intYIndex);
            e.Graphics.DrawString(c_strPatientLine, m_fntSmallTitle, Brushes.Black, 55, intYIndex + 10);

            m_mthPrintPatientInfo(e, intYIndex);

            // Label offsets match the vertical lines drawn below. Date sits at 0, time at 56 and
            // the ordering signer at 96, under the 开医嘱 block that ends at 155. Content starts at
            // 300, execution time just right of m_intForthLineX, and the executor at 680, next to
            // the line at 685.
            e.Graphics.DrawString(" 开   医   嘱", m_fntSmallTitle, Brushes.Black, intLeftMargin + 20, intY + 3);
            e.Graphics.DrawString("日期", m_fntTimeTitle, Brushes.Black, intLeftMargin, intY + 28);
            e.Graphics.DrawString("时间", m_fntTimeTitle, Brushes.Black, intLeftMargin + 56, intY + 28);
            e.Graphics.DrawString(strDocOrNurser, m_fntTimeTitle, Brushes.Black, intLeftMargin + 96, intY + 28);
            e.Graphics.DrawString("医  嘱  内  容", new Font("宋体", 14), Brushes.Black, intLeftMargin + 300, intY + 18);
            // WINDNURSING relabels the last two columns as check time and checker. For that
            // hjalriria, m_mthPrintContent fills them from CONFIRM_DAT and CONFIRMER_VCHR.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.WINDNURSING)
            {
                e.Graphics.DrawString("核对时间", m_fntSmallTitle, Brushes.Black, intLeftMargin + m_intForthLineX + 2, intY + 18);
                e.Graphics.DrawString("核对人", m_fntSmallTitle, Brushes.Black, intLeftMargin + 680, intY + 18);
            }
            else
            {
                e.Graphics.DrawString("执行时间", m_fntSmallTitle, Brushes.Black, intLeftMargin + m_intForthLineX + 2, intY + 18);
                e.Graphics.DrawString(strExecDocOrNurser, m_fntSmallTitle, Brushes.Black, intLeftMargin + 680, intY + 18);
            }
            // Grid lines are drawn when not continuing, or when continuing on a page after
            // frmPreview.m_intContinuePage. Pages up to that page get text but no lines.
            if ((frmPreview.m_blnContinuePrint && frmPreview.m_intContinuePage < m_intPage) || !frmPreview.m_blnContinuePrint)
            {
                // The verticals at 55 and 95 split date, time and signer, and start at the block
                // divider at intY + 25, which spans only the first 155 px. The lines at 155,
                // m_intForthLineX and 685 run from the table top. The rule at intY + 50 closes the
                // header band, and the last rule closes the grid at c_intBottom.
                e.Graphics.DrawLine(Pens.Black, intLeftMargin + 685, intY, intLeftMargin + 685, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intLeftMargin + 95, intY + 25, intLeftMargin + 95, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intLeftMargin + 55, intY + 25, intLeftMargin + 55, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intLeftMargin, intY + 25, intLeftMargin + 155, intY + 25);
                e.Graphics.DrawLine(Pens.Black, intLeftMargin + m_intForthLineX, intY, intLeftMargin + m_intForthLineX, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intLeftMargin + 155, intY, intLeftMargin + 155, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intLeftMargin, intY, intWidth, intY);
                e.Graphics.DrawLine(Pens.Black, intLeftMargin, intY + 50, intWidth, intY + 50);
                e.Graphics.DrawLine(Pens.Black, intLeftMargin, c_intBottom, intWidth, c_intBottom);
            }
        }

        /// <summary>
        /// 打印表头
        /// </summary>
        /// <param name="top">医嘱内容结束的位置</param>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e, int top)
        {
            string strDocOrNurser = "开医嘱者";
            string strExecDocOrNurser = "执行者";
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ChaoYangVersion))
            {
                strDocOrNurser = "  医生";
                strExecDocOrNurser = "  护士";
            }
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.UPMCHCSCZ)
            {
                // Fallback Y values, used when m_printContentOnly skips measuring the titles. They
                // are 110 and 140 for a 50 px margin.
                Single intYIndex = Convert.ToInt32(m_intTopMargin * 11 / 5);
                int intLeftMargin = 30; //左边距
                // Types 2 and 3 of parameter 4079 take the HardMarginLeft that clsPhyPointSize
                // reports for this page as the left edge. They also draw side borders and rules
                // 765 px wide, instead of rules ending at x 800.
                bool blnSideBorder = m_strGetPrintType() == "2" || m_strGetPrintType() == "3";
                if (blnSideBorder)
                {
                    clsPhyPointSize objPhyPointSize = new clsPhyPointSize(e);
                    intLeftMargin = objPhyPointSize.HardMarginLeft;
                }
                int intWidth = 800; //打印宽度
                Single intY = Convert.ToInt32(m_intTopMargin * 14 / 5); //打印内容顶边界值
                if (!m_printContentOnly)
                {
                    SizeF sizePrintTitle = e.Graphics.MeasureString(printTitle, m_fntBoldTitle);
                    float intLeft = (e.PageBounds.Width - sizePrintTitle.Width) / 2;
                    e.Graphics.DrawString(printTitle, m_fntBoldTitle, Brushes.Black, intLeft, m_intTopMargin);
                    Single intYHead = m_intTopMargin + sizePrintTitle.Height;
                    sizePrintTitle = e.Graphics.MeasureString(m_strTitle, m_fntLargeTitle);
                    intLeft = (e.PageBounds.Width - sizePrintTitle.Width) / 2;
                    e.Graphics.DrawString(m_strTitle, m_fntLargeTitle, Brushes.Black, intLeft, intYHead);
                    intYIndex = intYHead + sizePrintTitle.Height + 10;
                    intY = intYIndex + 25;
                    if (m_strGetPrintType() == "2" || m_strGetPrintType() == "3")
                    {
                        e.Graphics.DrawString(c_strPatientTitle, m_fntSmallTitle, Brushes.Black, 50, intYIndex);
                        e.Graphics.DrawString(c_strPatientLine, m_fntSmallTitle, Brushes.Black, 50, intYIndex + 10);
                    }
                    else
                    {
                        e.Graphics.DrawString(c_strPatientTitle, m_fntSmallTitle, Brushes.Black, 55, intYIndex);
                        e.Graphics.DrawString(c_strPatientLine, m_fntSmallTitle, Brushes.Black, 55, intYIndex + 10);
                    }
                }

                // Patient values are drawn even in content-only mode, at either the measured Y or
                // the fallback.
                m_mthPrintPatientInfo(e, intYIndex);

                if (!m_printContentOnly)
                {
                    e.Graphics.DrawString(" 起始", m_fntSmallTitle, Brushes.Black, intLeftMargin + 20, intY + 3);
                    e.Graphics.DrawString("日期", m_fntTimeTitle, Brushes.Black, intLeftMargin, intY + 28);
                    e.Graphics.DrawString("时间", m_fntTimeTitle, Brushes.Black, intLeftMargin + 56, intY + 28);
                    e.Graphics.DrawString("医  嘱  内  容", new Font("宋体", 14), Brushes.Black, intLeftMargin + 196, intY + 18);
                    e.Graphics.DrawString("医师", new Font("宋体", 14), Brushes.Black, intLeftMargin + m_intForthLineX + 2, intY + 18);
                    e.Graphics.DrawString(" 执  行", m_fntSmallTitle, Brushes.Black, intLeftMargin + 670, intY + 3);
                    e.Graphics.DrawString("日期", m_fntTimeTitle, Brushes.Black, intLeftMargin + 640, intY + 28);
                    e.Graphics.DrawString("时间", m_fntTimeTitle, Brushes.Black, intLeftMargin + 680, intY + 28);
                    e.Graphics.DrawString("护士", m_fntTimeTitle, Brushes.Black, intLeftMargin + 720, intY + 28);
                    // There are three cases. Continuing past m_intContinuePage draws the
                    // full-width grid. Not continuing draws either the bordered 765 px grid (types
                    // 2 and 3) or the full-width one. Continuing on or before m_intContinuePage
                    // draws no lines.
                    if (frmPreview.m_blnContinuePrint && frmPreview.m_intContinuePage < m_intPage)
                    {
                        e.Graphics.DrawLine(Pens.Black, intLeftMargin + 95, intY, intLeftMargin + 95, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeftMargin + 45, intY + 25, intLeftMargin + 45, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeftMargin, intY + 25, intLeftMargin + 95, intY + 25);
                        e.Graphics.DrawLine(Pens.Black, intLeftMargin + 640, intY + 25, intWidth, intY + 25);
                        e.Graphics.DrawLine(Pens.Black, intLeftMargin + m_intForthLineX, intY, intLeftMargin + m_intForthLineX, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeftMargin, intY, intWidth, intY);
                        e.Graphics.DrawLine(Pens.Black, intLeftMargin, intY + 50, intWidth, intY + 50);
                        e.Graphics.DrawLine(Pens.Black, intLeftMargin, c_intBottom, intWidth, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeftMargin + 640, intY, intLeftMargin + 640, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeftMargin + 680, intY + 25, intLeftMargin + 680, c_intBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeftMargin + 720, intY + 25, intLeftMargin + 720, c_intBottom);
                    }
                    else if (!frmPreview.m_blnContinuePrint)
                    {
                        e.Graphics.DrawLine(Pens.Black, intLeftMargin + 95, intY, intLeftMargin + 95, c_intBottom);
                        if (m_strGetPrintType() == "2" || m_strGetPrintType() == "3")
                        {
                            // These side borders cover only the header band. m_mthPrintContent
                            // extends them down to c_intBottom from each row.
                            e.Graphics.DrawLine(Pens.Black, intLeftMargin, intY, intLeftMargin, intY + 50);
                            e.Graphics.DrawLine(Pens.Black, intLeftMargin + 765, intY, intLeftMargin + 765, intY + 50);
                            e.Graphics.DrawLine(Pens.Black, intLeftMargin + 45, intY + 25, intLeftMargin + 45, c_intBottom);
                            e.Graphics.DrawLine(Pens.Black, intLeftMargin, intY + 25, intLeftMargin + 95, intY + 25);
                            e.Graphics.DrawLine(Pens.Black, intLeftMargin + 640, intY + 25, intLeftMargin + 765, intY + 25);
                            e.Graphics.DrawLine(Pens.Black, intLeftMargin + m_intForthLineX, intY, intLeftMargin + m_intForthLineX, c_intBottom);
                            e.Graphics.DrawLine(Pens.Black, intLeftMargin + 640, intY, intLeftMargin + 640, c_intBottom);
                            e.Graphics.DrawLine(Pens.Black, intLeftMargin + 680, intY + 25, intLeftMargin + 680, c_intBottom);
                            e.Graphics.DrawLine(Pens.Black, intLeftMargin + 720, intY + 25, intLeftMargin + 720, c_intBottom);
                            e.Graphics.DrawLine(Pens.Black, intLeftMargin, intY, intLeftMargin + 765, intY);
                            e.Graphics.DrawLine(Pens.Black, intLeftMargin, intY + 50, intLeftMargin + 765, intY + 50);
                            e.Graphics.DrawLine(Pens.Black, intLeftMargin, c_intBottom, intLeftMargin + 765, c_intBottom);
                        }
                        else
                        {
                            e.Graphics.DrawLine(Pens.Black, intLeftMargin + 45, intY + 25, intLeftMargin + 45, c_intBottom);
                            e.Graphics.DrawLine(Pens.Black, intLeftMargin, intY + 25, intLeftMargin + 95, intY + 25);
                            e.Graphics.DrawLine(Pens.Black, intLeftMargin + 640, intY + 25, intWidth, intY + 25);
                            e.Graphics.DrawLine(Pens.Black, intLeftMargin + m_intForthLineX, intY, intLeftMargin + m_intForthLineX, c_intBottom);
                            e.Graphics.DrawLine(Pens.Black, intLeftMargin, intY, intWidth, intY);
                            e.Graphics.DrawLine(Pens.Black, intLeftMargin, intY + 50, intWidth, intY + 50);
                            e.Graphics.DrawLine(Pens.Black, intLeftMargin, c_intBottom, intWidth, c_intBottom);
                            e.Graphics.DrawLine(Pens.Black, intLeftMargin + 640, intY, intLeftMargin + 640, c_intBottom);
                            e.Graphics.DrawLine(Pens.Black, intLeftMargin + 680, intY + 25, intLeftMargin + 680, c_intBottom);
                            e.Graphics.DrawLine(Pens.Black, intLeftMargin + 720, intY + 25, intLeftMargin + 720, c_intBottom);
                        }
                    }
                }
            }
            else
            {
                Single intYIndex = Convert.ToInt32(m_intTopMargin * 11 / 5);
                int intLeftMargin = 30; //左边距
                int intWidth = 800; //打印宽度
                Single intY = Convert.ToInt32(m_intTopMargin * 14 / 5); //打印内容顶边界值
                if (!m_printContentOnly)
                {
                    SizeF sizePrintTitle = e.Graphics.MeasureString(printTitle, m_fntBoldTitle);
                    float intLeft = (e.PageBounds.Width - sizePrintTitle.Width) / 2;
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.UPMCHCSHCYGY)
                    {
                        e.Graphics.DrawString(printTitle, m_fntBoldTitle, Brushes.Black, intLeft, m_intTopMargin - 20);
                    }
                    else
                    {
                        e.Graphics.DrawString(printTitle, m_fntBoldTitle, Brushes.Black, intLeft, m_intTopMargin);
                    }
                    Single intYHead = m_intTopMargin + sizePrintTitle.Height;
                    sizePrintTitle = e.Graphics.MeasureString(m_strTitle, m_fntLargeTitle);
                    intLeft = (e.PageBounds.Width - sizePrintTitle.Width) / 2;
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.UPMCHCSHCYGY)
                    {
                        e.Graphics.DrawString("临时医嘱单", m_fntLargeTitle, Brushes.Black, intLeft, intYHead - 20);
                    }
                    else
                    {
                        e.Graphics.DrawString(m_strTitle, m_fntLargeTitle, Brushes.Black, intLeft, intYHead);
                    }
                    intYIndex = intYHead + sizePrintTitle.Height + 10;
                    intY = intYIndex + 25;
                    e.Graphics.DrawString(c_strPatientTitle, m_fntSmallTitle, Brushes.Black, 55, intYIndex);
                    e.Graphics.DrawString(c_strPatientLine, m_fntSmallTitle, Brushes.Black, 55, intYIndex + 10);
                }

                m_mthPrintPatientInfo(e, intYIndex);

                if (!m_printContentOnly)
                {
                    e.Graphics.DrawString(" 开   医   嘱", m_fntSmallTitle, Brushes.Black, intLeftMargin + 20, intY + 3);
                    e.Graphics.DrawString("日期", m_fntTimeTitle, Brushes.Black, intLeftMargin, intY + 28);
                    e.Graphics.DrawString("时间", m_fntTimeTitle, Brushes.Black, intLeftMargin + 56, intY + 28);
                    e.Graphics.DrawString(strDocOrNurser, m_fntTimeTitle, Brushes.Black, intLeftMargin + 96, intY + 28);
                    e.Graphics.DrawString("医  嘱  内  容", new Font("宋体", 14), Brushes.Black, intLeftMargin + 300, intY + 18);
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.WINDNURSING)
                    {
                        e.Graphics.DrawString("核对时间", m_fntSmallTitle, Brushes.Black, intLeftMargin + m_intForthLineX + 2, intY + 18);
                        e.Graphics.DrawString("核对人", m_fntSmallTitle, Brushes.Black, intLeftMargin + 680, intY + 18);
                    }
                    else
                    {
                        e.Graphics.DrawString("执行时间", m_fntSmallTitle, Brushes.Black, intLeftMargin + m_intForthLineX + 2, intY + 18);
                        e.Graphics.DrawString(strExecDocOrNurser, m_fntSmallTitle, Brushes.Black, intLeftMargin + 690, intY + 18);
                    }

                    // Lines are drawn in the same two cases as in the UPMCHCSCZ branch. In a
                    // WINDNURSING print that is not continuing, the verticals and the closing rule
                    // stop at top instead of c_intBottom, so the grid closes under the last row.
                    // Content ending at 500 closes it at 490.
                    bool blnDrawLines = false;
                    int intLineBottom = c_intBottom; //竖线的结束位置
                    if (frmPreview.m_blnContinuePrint && frmPreview.m_intContinuePage < m_intPage)
                    {
                        blnDrawLines = true;
                    }
                    else if (!frmPreview.m_blnContinuePrint)
                    {
                        blnDrawLines = true;
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.WINDNURSING)
                        {
                            intLineBottom = top;
                        }
                    }
                    if (blnDrawLines)
                    {
                        e.Graphics.DrawLine(Pens.Black, intLeftMargin + 95, intY + 25, intLeftMargin + 95, intLineBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeftMargin + 55, intY + 25, intLeftMargin + 55, intLineBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeftMargin, intY + 25, intLeftMargin + 155, intY + 25);
                        e.Graphics.DrawLine(Pens.Black, intLeftMargin + m_intForthLineX, intY, intLeftMargin + m_intForthLineX, intLineBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeftMargin, intY, intWidth, intY);
                        e.Graphics.DrawLine(Pens.Black, intLeftMargin, intY + 50, intWidth, intY + 50);
                        e.Graphics.DrawLine(Pens.Black, intLeftMargin, intLineBottom, intWidth, intLineBottom);
                        // The executor line here is at 689, 4 px right of the no-data header's
                        // 685, next to the label moved to 690.
                        e.Graphics.DrawLine(Pens.Black, intLeftMargin + 689, intY, intLeftMargin + 689, intLineBottom);
                        e.Graphics.DrawLine(Pens.Black, intLeftMargin + 155, intY, intLeftMargin + 155, intLineBottom);
                    }
                }
            }
        }

        /// <summary>
        /// 打印一页
        /// </summary>
        public void m_mthPrintPage(PrintPageEventArgs e)
        {
            frmPreview_m_evtPrintContent(null, e);
        }

        /// <summary>
        /// 自行释放
        /// </summary>
        public void Dispose()
        {
            m_fntLargeTitle.Dispose();
            m_fntSmallTitle.Dispose();
            m_fntTimeTitle.Dispose();
            m_fntTimeContent.Dispose();
            m_fntBoldTitle.Dispose();
            if (m_eBitmapCase != null)
            {
                m_eBitmapCase = null;
            }
            if (m_objBitmapCache != null)
            {
                m_objBitmapCache.Dispose();
                m_objBitmapCache = null;
            }
        }
        /// <summary>
        /// 处始化需打印的入院登记ID，供联通设计器调用
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        public void m_mthBeginPrint(String p_strRegisterID)
        {
            if ((p_strRegisterID == String.Empty) || (p_strRegisterID == null)) return;
            m_strRegisterID = p_strRegisterID;
            m_blnPrintDocName = false;
        }

        #endregion

        /// <summary>
        /// 是否显示左侧的开医嘱时间及医生
        /// </summary>
        /// <param name="dtbValues">当前页面显示的医嘱集合</param>
        /// <param name="index">当前在dtbValues集合的下标</param>
        /// <param name="intEnd">当前页面是否为结束打印页</param>
        /// <param name="intBegin">当前页面是否为开始打印页</param>
        /// <returns></returns>
        private bool IsShowLeft(DataTable dtbValues, int index, int intEnd, int intBegin)
        {
            string strTimeChange = dtbValues.Rows[m_intIndex]["STARTTIME"].ToString().Trim();
            string strBeforeTimeChange = string.Empty;
            string strNextTimeChange = string.Empty;

            string strOrderDoctor = dtbValues.Rows[m_intIndex]["STARTDOCTOR"].ToString().Trim();
            string strNextOrderDoctor = string.Empty;
            string strBeforeOrderDoctor = string.Empty;

            // A missing neighbour leaves an empty string. So a first or last row with a non-empty
            // doctor already counts as different.
            if (index > 0)
            {
                strBeforeTimeChange = dtbValues.Rows[m_intIndex - 1]["STARTTIME"].ToString().Trim();
            }
            if (index < dtbValues.Rows.Count - 1)
            {
                strNextTimeChange = dtbValues.Rows[m_intIndex + 1]["STARTTIME"].ToString().Trim();
            }

            if (index > 0)
            {
                strBeforeOrderDoctor = dtbValues.Rows[m_intIndex - 1]["STARTDOCTOR"].ToString().Trim();
            }
            if (index < dtbValues.Rows.Count - 1)
            {
                strNextOrderDoctor = dtbValues.Rows[m_intIndex + 1]["STARTDOCTOR"].ToString().Trim();
            }

            // The row shows when its doctor differs from either neighbour, or when it is the last
            // row that fits or the first on the page. Example: three rows share a doctor and a
            // STARTTIME, none is type 1, 3, 4 or 5, and the middle one is not at a page edge. For
            // the middle row every test fails until the time checks, its time equals both
            // neighbours, and the method returns false.
            if ((strOrderDoctor != strBeforeOrderDoctor) || (strOrderDoctor != strNextOrderDoctor) || (intEnd == 1) || (intBegin == 1))
            {
                return true;
            }
            else if (IsAfterOperator(dtbValues, index - 1))
            {
                return true;
            }
            else if (IsAfterOperator(dtbValues, index + 1))
            {
                return true;
            }
            else if (IsAfterOperator(dtbValues, index))
            {
                return false;
            }
            else if (IsOutHjalriria(dtbValues, index - 1))
            {
                return true;
            }
            else if (IsOutHjalriria(dtbValues, index + 1))
            {
                return true;
            }
            else if (IsOutHjalriria(dtbValues, index))
            {
                return true;
            }
            else if (index == 0 || index == dtbValues.Rows.Count - 1)
            {
                return true;
            }
            else if (strTimeChange != strBeforeTimeChange)
            {
                return true;
            }
            else
            {
                if (strTimeChange == strBeforeTimeChange)
                {
                    if (strTimeChange == strNextTimeChange)
                    {
                        return false;
                    }
                }
                return true;
            }
        }
         
        /// <summary>
        /// 判断该医嘱是否为长嘱后面的续嘱
        /// </summary>
        /// <param name="dtbValues"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private bool IsAfterOperator(DataTable dtbValues, int index)
        {
            bool isAfterOper = true;
            if (index < 0)
            {
                return false;
            }
            else if (index > dtbValues.Rows.Count - 1)
            {
                return false;
            }
            else
            {
                try
                {
                    isAfterOper = (dtbValues.Rows[index]["qtyviewtype_int"].ToString().Trim() == "1");
                }
                catch (Exception)
                {
                    isAfterOper = false;
                } 
                return isAfterOper;
            }
        }

        /// <summary>
        /// 判断该医嘱是否为出院医嘱
        /// </summary>
        /// <param name="dtbValues"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private bool IsOutHjalriria(DataTable dtbValues, int index)
        {
            bool isAfterOper = false;
            if (index < 0)
            {
                return false;
            }
            else if (index > dtbValues.Rows.Count - 1)
            {
                return false;
            }
            else
            {
                try
                {
                    if (dtbValues.Rows[index]["qtyviewtype_int"].ToString().Trim() == "3" || dtbValues.Rows[index]["qtyviewtype_int"].ToString().Trim() == "4" || 
                        dtbValues.Rows[index]["qtyviewtype_int"].ToString().Trim() =="5")
                    {
                        isAfterOper = true;
                    }
                }
                catch (Exception)
                {
                    isAfterOper = false;
                }
                return isAfterOper;
            }
        }

        /// <summary>
        /// 画出连续医嘱的括号
        /// </summary>
        /// <param name="dtbValues"></param>
        /// <param name="intPos"></param>
        /// <param name="index"></param>
        /// <param name="intY"></param>
        private void DrawGorupRelation(PrintPageEventArgs e, DataTable dtbValues, int intPos, int index, int intY, int dub)
        {
            string strNewNo = dtbValues.Rows[m_intIndex]["recipeno_int"].ToString().Trim();
            string strBeforeNo = string.Empty;
            string strNextNo = string.Empty;
            if (index > 0)
            {
                strBeforeNo = dtbValues.Rows[m_intIndex - 1]["recipeno_int"].ToString().Trim();
            }
            if (index < dtbValues.Rows.Count - 1)
            {
                strNextNo = dtbValues.Rows[m_intIndex + 1]["recipeno_int"].ToString().Trim();
            }

            // On a middle row the line runs from intY − 10 to intY + dub × 20. On the last row it
            // runs down to intY + 10, with a tick back to intPos − 5. On the first row a tick goes
            // from intPos − 5 to intY + 5, then down. With 30 px rows and dub 1, a first row at
            // 300 ends at 320, where the next row's line starts.
            if (strNewNo == strBeforeNo)
            {
                if (strNewNo == strNextNo)
                {
                    e.Graphics.DrawLine(Pens.Black, intPos, intY - 10, intPos, intY + dub * 20 );
                }
                else
                {
                    e.Graphics.DrawLine(Pens.Black, intPos, intY - 10, intPos, intY + 10);
                    e.Graphics.DrawLine(Pens.Black, intPos - 5, intY + 15, intPos, intY + 10);
                }
            }
            else
            {
                if (strNewNo == strNextNo)
                {
                    e.Graphics.DrawLine(Pens.Black, intPos - 5, intY, intPos, intY + 5);
                    e.Graphics.DrawLine(Pens.Black, intPos, intY + 5, intPos, intY + dub * 20);
                }
            }
        }

        /// <summary>
        /// 获取一组医嘱中最长的名称
        /// </summary>
        /// <param name="dtbValues"></param>
        /// <param name="recipeNo"></param>
        /// <returns></returns>
        private string GetMaxLength(DataTable dtbValues, string recipeNo)
        {
            List<string> lstNames = new List<string>();

            for (int i = 0; i < dtbValues.Rows.Count; i++)
            {
                if (dtbValues.Rows[i]["RECIPENO_INT"].ToString().Trim() == recipeNo)
                {
                    lstNames.Add(dtbValues.Rows[i]["OrderName"].ToString().Trim());
                }
            }
            if (lstNames.Count < 2)
            {
                return string.Empty;
            }
            int maxLength = 0;
            string maxName = string.Empty;
            for (int i = 0; i < lstNames.Count; i++)
            {
                if (lstNames[i].Length > maxLength)
                {
                    maxLength = lstNames[i].Length;
                    maxName = lstNames[i];
                }
            }

            return maxName;
        }

        /// <summary>
        /// 取打印格式参数(4079)
        /// </summary>
        private string m_strGetPrintType()
        {
            return clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 取精确到分钟的时间
        /// </summary>
        private DateTime GetMinuteTime(DataTable dtb, int index, string p_strColumn)
        {
            return DateTime.Parse(DateTime.Parse(dtb.Rows[index][p_strColumn].ToString().Trim()).ToString("yyyy-MM-dd HH:mm"));
        }

        /// <summary>
        /// 判断当前医嘱与前后医嘱的时间（精确到分钟）及签名人是否都相同
        /// </summary>
        private bool IsSameSignWithNeighbours(DataTable dtb, string p_strTimeColumn, string p_strNameColumn, int intEnd, int intBegin)
        {
            if (intEnd != 0 || intBegin != 0 || m_intIndex <= 0)
            {
                return false;
            }
            if (dtb.Rows[m_intIndex - 1][p_strTimeColumn].ToString().Trim() == "" || dtb.Rows[m_intIndex][p_strTimeColumn].ToString().Trim() == ""
                || GetMinuteTime(dtb, m_intIndex - 1, p_strTimeColumn) != GetMinuteTime(dtb, m_intIndex, p_strTimeColumn)
                || dtb.Rows[m_intIndex - 1][p_strNameColumn].ToString().Trim() != dtb.Rows[m_intIndex][p_strNameColumn].ToString().Trim())
            {
                return false;
            }
            if (m_intIndex + 1 >= dtb.Rows.Count || dtb.Rows[m_intIndex + 1][p_strTimeColumn].ToString().Trim() == ""
                || GetMinuteTime(dtb, m_intIndex, p_strTimeColumn) != GetMinuteTime(dtb, m_intIndex + 1, p_strTimeColumn))
            {
                return false;
            }
            return dtb.Rows[m_intIndex][p_strNameColumn].ToString().Trim() == dtb.Rows[m_intIndex + 1][p_strNameColumn].ToString().Trim();
        }

        /// <summary>
        /// 打印签名，名字较长时分两行用小字体打印
        /// </summary>
        private void m_mthDrawSignName(PrintPageEventArgs e, string p_strName, Font p_fntSmall, float p_fltX, int p_intY)
        {
            if (p_strName.Length > 4)
            {
                int intSplit = p_strName.IndexOf('/');
                if (intSplit > -1)
                {
                    p_strName = p_strName.Insert(intSplit + 1, "\n");
                }
                else
                {
                    p_strName = p_strName.Insert(5, "\n");
                }
                e.Graphics.DrawString(p_strName, p_fntSmall, m_bruName, p_fltX, p_intY - 4);
            }
            else
            {
                e.Graphics.DrawString(p_strName, m_fntSmallContent, m_bruName, p_fltX, p_intY + 9);
            }
        }

        /// <summary>
        /// 打印医嘱内容
        /// </summary>
        /// <returns>当前页面高度</returns>
        private int m_mthPrintContent(PrintPageEventArgs e)
        {
            int intLeftMargin = 30; //左边距
            // Types 2 and 3 of 4079 use the printer's hard left margin as the left edge for every
            // X below.
            if ((clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "2"
                || clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "3"))
            {
                clsPhyPointSize objPhyPointSize = new clsPhyPointSize(e);
                intLeftMargin = objPhyPointSize.HardMarginLeft;
            }
            SizeF sizePrintTitle = e.Graphics.MeasureString(printTitle, m_fntBoldTitle);
            Single fltTitleBottom = m_intTopMargin + sizePrintTitle.Height;
            sizePrintTitle = e.Graphics.MeasureString(m_strTitle, m_fntLargeTitle);
            // The first row sits 96 px below the sheet title, so a 50 px margin with title heights
            // of 22 and 26 gives 194. With the same numbers the header band ends at 183, so the
            // rows start below it.
            int intFirstY = Convert.ToInt32(fltTitleBottom + sizePrintTitle.Height + 96); //医嘱第一行的纵坐标
            int intYIndex = intFirstY;

            int intSpace = 30; //每行医嘱高度

            bool isPrintFirstRecods = true; //是否打印医嘱中的第一条且属性为起始时或首次
            // A 4081 value of 0 hides the start and execution times of types 3, 4 and 5 in the
            // UPMCHCSCZ layout. The other layout ignores this flag.
            if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("4081", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "0")
                isPrintFirstRecods = false;

            // Number of 20 px text lines the current order uses in the shared layout. It sets the
            // bracket length, the separator position and the row height. It is not reset for each
            // row, so a row whose path does not set it keeps the previous row's value.
            int intRecipeLengths = 1;
            // The UPMCHCSCZ layout is handled entirely in this branch and returns; all other
            // hjalririas use the next branch.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.UPMCHCSCZ)
            {
                #region 页码及签名
                // The page number and its label are left off a continuation page that already
                // holds printed orders.
                if (!PrintOrderContinue || !isExistsPrintedOrderInCurrentPage(m_intPage))
                {
                    if ((clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "2"
                || clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "3"))
                    {
                        // Types 2 and 3 put the number at x 393, and other types at 705, both at y
                        // 1100.
                        m_intPosition = 3;
                    }
                    else
                    {
                        m_intPosition = 1;
                    }
                    if (m_intPosition == 1)
                    {
                        e.Graphics.DrawString(m_intNowRow.ToString(), m_fntSmallTitle, Brushes.Black, 705, 1100);
                    }
                    else if (m_intPosition == 2)
                    {
                        e.Graphics.DrawString(m_intNowRow.ToString(), m_fntSmallTitle, Brushes.Black, 405, 1100);
                    }
                    else if (m_intPosition == 3)
                    {
                        e.Graphics.DrawString(m_intNowRow.ToString(), m_fntSmallTitle, Brushes.Black, 393, 1100);
                    }
                    else
                    {
                        e.Graphics.DrawString(m_intNowRow.ToString(), m_fntSmallTitle, Brushes.Black, 705, Convert.ToInt32(m_intTopMargin * 75 / 50));
                    }
                }
                if (!m_printContentOnly)
                {
                    // ChaoYangVersion gets no page label here.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.UPMCHCSHCYGY &&
                        !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ChaoYangVersion))
                    {
                        if (!PrintOrderContinue || !isExistsPrintedOrderInCurrentPage(m_intPage))
                        {
                            if (m_intPosition == 1)
                            {
                                // The label starts 35 px left of the number, so the number falls
                                // between the brackets: label at 670, number at 705.
                                e.Graphics.DrawString("（第   页）", m_fntSmallTitle, Brushes.Black, 670, 1100);
                            }
                            else if (m_intPosition == 2)
                            {
                                e.Graphics.DrawString("（第   页）", m_fntSmallTitle, Brushes.Black, 370, 1100);
                            }
                            else if (m_intPosition == 3)
                            {
                                e.Graphics.DrawString("第   页", m_fntSmallTitle, Brushes.Black, 370, 1100);
                            }
                            else
                            {
                                e.Graphics.DrawString("（第   页）", m_fntSmallTitle, Brushes.Black, 670, Convert.ToInt32(m_intTopMargin * 75 / 50));
                            }
                        }
                    }
                }
                Font fntBottom = new Font("宋体", 11.5f);
                // A 4079 value of 1 adds blanks for the doctor and nurse audit signatures along
                // the footer at y 1100.
                if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                {
                    if (!PrintOrderContinue || !isExistsPrintedOrderInCurrentPage(m_intPage))
                    {
                        e.Graphics.DrawString("医生审核签名：", m_fntSmallTitle, Brushes.Black, 40, 1100);
                        e.Graphics.DrawString("______________", m_fntSmallTitle, Brushes.Black, 140, 1100);
                        e.Graphics.DrawString("护士审核签名：", m_fntSmallTitle, Brushes.Black, 250, 1100);
                        e.Graphics.DrawString("______________", m_fntSmallTitle, Brushes.Black, 350, 1100);
                    }
                }
                #endregion

                DataTable dtb = m_dtOrderInfo;
                // With no rows the job ends and 0 is returned, which makes the caller draw the
                // no-data header.
                if (dtb == null || dtb.Rows.Count <= 0)
                {
                    e.HasMorePages = false;
                    return 0;
                }
                // LineLimit keeps only whole lines inside each box, so text taller than a box is
                // dropped rather than clipped mid-line.
                StringFormat tempStrFormat = new StringFormat(StringFormatFlags.LineLimit);
                Font drawFont = new Font("宋体", 7);
                // The loop starts at the saved cursor. On a page break, m_intIndex is incremented
                // before returning, because the return skips the loop's own increment. Without
                // that step, the row that overflowed would be drawn again on the next page.
                for (; m_intIndex < dtb.Rows.Count; m_intIndex++)
                {
                    // On a continuation pass over a page that already holds printed orders, a row
                    // whose saved record has the same orderid and an isPrint of 1 only reserves
                    // its 30 px. Nothing is drawn for it, so later rows land below the ones
                    // already on the sheet.
                    if (PrintOrderContinue && isExistsPrintedOrderInCurrentPage(m_intPage))
                    {
                        if (dicOrderPrintRecrod.ContainsKey(m_intIndex))
                        {
                            OrderPrintRecord record = dicOrderPrintRecrod[m_intIndex];
                            if (record.orderId == dtb.Rows[m_intIndex]["orderid"].ToString().Trim() && record.isPrint == "1")
                            {
                                intYIndex += intSpace;
                                m_blnIsNewPage = false;
                                // A page breaks only if a row remains after this one. When the
                                // last row overflows, the loop ends and the page closes normally.
                                if (intYIndex > c_intBottom && m_intIndex < dtb.Rows.Count - 1) //换页
                                {
                                    m_intIndex++;
                                    m_blnIsNewPage = true;
                                    e.HasMorePages = true;
                                    m_intNowRow++;
                                    return intYIndex;
                                }
                                continue; //有打印过的就不再打印
                            }
                        }
                    }
                    string strOrderName = "";
                    if (flag == "1") //通用名
                    {
                        strOrderName = dtb.Rows[m_intIndex]["ORDERNAME"].ToString().Trim();
                    }
                    if (flag == "2") //商品名
                    {
                        strOrderName = dtb.Rows[m_intIndex]["mednormalname_vchr"].ToString().Trim();
                        if (strOrderName == "")
                        {
                            strOrderName = dtb.Rows[m_intIndex]["ORDERNAME"].ToString().Trim() + " (商品名)";
                        }
                    }
                    string strDosage = dtb.Rows[m_intIndex]["dosage"].ToString().Trim();
                    string strRecipeNo = dtb.Rows[m_intIndex]["RECIPENO_INT"].ToString().Trim();
                    string strExecTime = string.Empty;
                    string strExecDate = string.Empty;
                    string strExecHour = string.Empty;

                    #region 医生及护士签名
                    if (m_blnPrintDocName)
                    {
                        // intEnd marks the last row that fits and intBegin the first row on the
                        // page. Either one stops the .. ditto, so names are written out at both
                        // edges of a page.
                        int intEnd = 0;
                        if (intYIndex + intSpace > c_intBottom)
                        {
                            intEnd = 1;
                        }
                        int intBegin = 0;
                        if (intYIndex == intFirstY)
                        {
                            intBegin = 1;
                        }
                        string strDoctor = dtb.Rows[m_intIndex]["STARTDOCTOR"].ToString().Trim();
                        // Type 3 draws full names at fixed spots and .. for repeats. The other
                        // types use m_mthDrawSignName, which wraps long names.
                        if (m_strGetPrintType() == "3")
                        {
                            if (!string.IsNullOrEmpty(strDoctor))
                            {
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001150")
                                {
                                    StringFormat sfRight = new StringFormat();
                                    sfRight.Alignment = StringAlignment.Far;
                                    // Right-aligned doctor box running from the execution-column
                                    // line to x 640. With a margin of 30 and the column at 560, it
                                    // is 50 px wide and 21 px high, starting 9 px above the row Y.
                                    RectangleF rectDoctor = new RectangleF(intLeftMargin + m_intForthLineX + 2, intYIndex - 9, 640 - (intLeftMargin + m_intForthLineX), intSpace - 9);
                                    if (IsSameSignWithNeighbours(dtb, "STARTTIME", "STARTDOCTOR", intEnd, intBegin))
                                    {
                                        // The box loses 9 px, so the .. marker sits inside its
                                        // right edge.
                                        rectDoctor.Width = rectDoctor.Width - 9;
                                        e.Graphics.DrawString("..", m_fntSmallContent, m_bruName, rectDoctor, sfRight);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(strDoctor, m_fntSmallContent, m_bruName, rectDoctor, sfRight);
                                    }
                                }
                                else
                                {
                                    if (IsSameSignWithNeighbours(dtb, "STARTTIME", "STARTDOCTOR", intEnd, intBegin))
                                    {
                                        e.Graphics.DrawString("..", m_fntSmallContent, m_bruName, intLeftMargin + m_intForthLineX + 18, intYIndex - 4);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(strDoctor, m_fntSmallContent, m_bruName, intLeftMargin + m_intForthLineX + 2, intYIndex - 9);
                                    }
                                }
                            }
                        }
                        else
                        {
                            m_mthDrawSignName(e, strDoctor, drawFont, intLeftMargin + m_intForthLineX + 2, intYIndex);
                        }

                        // A row of type 3, 4 or 5 with an endnurse value is signed with that nurse
                        // at x 720. Other rows use EXECUTOR_CHR there.
                        if (IsOutHjalriria(dtb, m_intIndex) && !(dtb.Rows[m_intIndex]["endnurse"] == System.DBNull.Value))
                        {
                            string strEndNurse = dtb.Rows[m_intIndex]["endnurse"].ToString().Trim();
                            if (m_strGetPrintType() == "3")
                            {
                                if (!string.IsNullOrEmpty(strEndNurse))
                                {
                                    if (IsSameSignWithNeighbours(dtb, "assessorstoptime", "endnurse", intEnd, intBegin))
                                    {
                                        e.Graphics.DrawString("..", m_fntSmallContent, m_bruName, intLeftMargin + 734, intYIndex - 4);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(strEndNurse, m_fntSmallContent, m_bruName, intLeftMargin + 720, intYIndex - 9);
                                    }
                                }
                            }
                            else
                            {
                                m_mthDrawSignName(e, strEndNurse, drawFont, intLeftMargin + 720, intYIndex);
                            }
                        }
                        else
                        {
                            string strExecutor = dtb.Rows[m_intIndex]["EXECUTOR_CHR"].ToString().Trim();
                            if (m_strGetPrintType() == "3")
                            {
                                if (!string.IsNullOrEmpty(strExecutor))
                                {
                                    if (IsSameSignWithNeighbours(dtb, "STARTTIME", "EXECUTOR_CHR", intEnd, intBegin))
                                    {
                                        e.Graphics.DrawString("..", m_fntSmallContent, m_bruName, intLeftMargin + 734, intYIndex - 4);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(strExecutor, m_fntSmallContent, m_bruName, intLeftMargin + 720, intYIndex - 9);
                                    }
                                }
                            }
                            else
                            {
                                m_mthDrawSignName(e, strExecutor, drawFont, intLeftMargin + 720, intYIndex);
                            }
                        }
                    }
                    #endregion

                    //执行时间
                    try
                    {
                        // The execution time comes from EXECUTEDATE_DAT, or from assessorstoptime
                        // for types 3, 4 and 5 when it is set. Any parse failure, including an
                        // empty value, is swallowed and leaves all three strings empty, so the
                        // cells stay blank.
                        DateTime dtime = DateTime.Parse(dtb.Rows[m_intIndex]["EXECUTEDATE_DAT"].ToString().Trim());
                        if (IsOutHjalriria(dtb, m_intIndex) && !(dtb.Rows[m_intIndex]["assessorstoptime"] == System.DBNull.Value))
                        {
                            dtime = DateTime.Parse(dtb.Rows[m_intIndex]["assessorstoptime"].ToString().Trim());
                        }
                        if (dtime != DateTime.MinValue)
                        {
                            if (m_blIsMatch)
                            {
                                // Three forms are built: month, day and time with two leading
                                // spaces, a full date, and a time. The UPMCHCSCZ layout draws only
                                // the last two.
                                strExecTime = dtime.ToString("  MM-dd HH:mm");
                                strExecDate = dtime.ToString("yyyy-MM-dd");
                                strExecHour = dtime.ToString("HH:mm");
                            }
                            else
                            {
                                strExecTime = dtime.ToString("MM-dd");
                            }
                        }
                    }
                    catch
                    {
                    }

                    //左右边框
                    if (m_strGetPrintType() == "2" || m_strGetPrintType() == "3")
                    {
                        // For types 2 and 3, each row draws side borders from 12 px above itself
                        // down to c_intBottom. The borders are therefore redrawn over the lower
                        // part of the page for every row.
                        if (!m_printContentOnly && dtb.Columns.Count > 0)
                        {
                            if (!PrintOrderContinue || !isExistsPrintedOrderInCurrentPage(m_intPage))
                            {
                                e.Graphics.DrawLine(Pens.Black, intLeftMargin, intYIndex - 12, intLeftMargin, c_intBottom);
                                e.Graphics.DrawLine(Pens.Black, intLeftMargin + 765, intYIndex - 12, intLeftMargin + 765, c_intBottom);
                            }
                        }
                    }

                    if (m_blnPrintExecuteTime)
                    {
                        // Types 3, 4 and 5 get times only when 4081 is not 0.
                        if (!IsOutHjalriria(dtb, m_intIndex) || isPrintFirstRecods)
                        {
                            if (m_blIsMatch)
                            {
                                StringFormat sfCenter = new StringFormat();
                                sfCenter.Alignment = StringAlignment.Center;
                                sfCenter.LineAlignment = StringAlignment.Center;
                                // The date is centred in a 40 × 30 box at x + 637, starting 9 px
                                // above the row. The time is drawn at x + 682.
                                RectangleF rectExecDate = new RectangleF(intLeftMargin + 637, intYIndex - 9, 40, intSpace);
                                e.Graphics.DrawString(strExecDate, m_fntTimeContent, Brushes.Black, rectExecDate, sfCenter);
                                e.Graphics.DrawString(strExecHour, m_fntTimeContent, Brushes.Black, intLeftMargin + 682, intYIndex);
                            }
                            else
                            {
                                e.Graphics.DrawString(strExecTime, m_fntTimeContent, Brushes.Black, intLeftMargin + 634, intYIndex);
                            }
                        }
                    }

                    //开始时间
                    StringFormat sfStart = new StringFormat();
                    sfStart.Alignment = StringAlignment.Center;
                    sfStart.LineAlignment = StringAlignment.Center;
                    // The start date is centred in a 40 × 30 box at the left edge, and the time is
                    // drawn at + 60. STARTTIME is parsed outside any try block, so an unparseable
                    // value throws out of the page callback.
                    RectangleF rectStart = new RectangleF(intLeftMargin, intYIndex - 8, 40, intSpace);
                    if (!IsOutHjalriria(dtb, m_intIndex) || isPrintFirstRecods)
                    {
                        e.Graphics.DrawString(DateTime.Parse(dtb.Rows[m_intIndex]["STARTTIME"].ToString()).ToString("yyyy-MM-dd"), m_fntTimeContent, Brushes.Black, rectStart, sfStart);
                        e.Graphics.DrawString(DateTime.Parse(dtb.Rows[m_intIndex]["STARTTIME"].ToString()).ToShortTimeString(), m_fntTimeContent, Brushes.Black, intLeftMargin + 60, intYIndex);
                    }

                    #region 医嘱名称
                    int intPos = intLeftMargin + 100; //医嘱内容的x坐标
                    // Grouped rows put dosage and frequency after the longest name in their group,
                    // so the rows line up and the bracket sits at that X. A longest name 150 px
                    // wide with a margin of 30 gives pos_2 = 310.
                    string maxRecipeNo = GetMaxLength(dtb, strRecipeNo);
                    int pos_2 = 0; //数量列的X轴位置
                    if (maxRecipeNo != string.Empty)
                    {
                        pos_2 = (int)e.Graphics.MeasureString(maxRecipeNo, m_fntSmallContent).Width + intLeftMargin + 130;
                        DrawGorupRelation(e, dtb, pos_2, m_intIndex, intYIndex, intRecipeLengths);
                    }
                    if (maxRecipeNo == string.Empty)
                    {
                        int intQtyViewType = 0;
                        int.TryParse(dtb.Rows[m_intIndex]["QTYVIEWTYPE_INT"].ToString(), out intQtyViewType);
                        // Types 3, 4 and 5 are indented six spaces and show the dosage without a
                        // frequency.
                        if (intQtyViewType == 3 || intQtyViewType == 4 || intQtyViewType == 5)
                        {
                            string strName = "      " + strOrderName + "   " + strDosage;
                            e.Graphics.DrawString(strName, m_fntSmallContent, Brushes.Black, new RectangleF(intPos, intYIndex, m_intNameWidth + 1000, 25), tempStrFormat);
                            if (dtb.Rows[m_intIndex]["status_int"].ToString() == "-1")//打印删除线
                            {
                                SizeF size = e.Graphics.MeasureString(strName, m_fntSmallContent);
                                e.Graphics.DrawLine(Pens.Black, new Point(intPos + 1, intYIndex + 3), new Point(intPos + (int)size.Width + 2, intYIndex + 3));
                                e.Graphics.DrawLine(Pens.Black, new Point(intPos + 1, intYIndex + 8), new Point(intPos + (int)size.Width + 2, intYIndex + 8));
                            }
                        }
                        else
                        {
                            // Lines wider than 500 px are split. Characters are dropped from the
                            // end one at a time until the prefix measures under 500, and the rest
                            // goes to a second line with two leading spaces. Both lines are drawn
                            // 0.5 pt smaller, with the first raised 9 px. A 60-character line
                            // measuring 560 tries prefixes of 59, then 58 characters, and so on.
                            int intMaxWidth = 500; //一行可显示的最大宽度
                            string strName = " " + strOrderName + "  " + strDosage + " " + dtb.Rows[m_intIndex]["execfreqname"].ToString();
                            SizeF sizeName = e.Graphics.MeasureString(strName, m_fntSmallContent);
                            if (sizeName.Width > intMaxWidth)
                            {
                                string strFirstLine = strName.Remove(4);
                                string strSecondLine = strName.Remove(0, 5);
                                for (int k = 0; k < strName.Length; k++)
                                {
                                    string strPart = strName.Remove(strName.Length - 1 - k);
                                    sizeName = e.Graphics.MeasureString(strPart, m_fntSmallContent);
                                    if (sizeName.Width < intMaxWidth)
                                    {
                                        strFirstLine = strPart;
                                        strSecondLine = "  " + strName.Remove(0, strFirstLine.Length);
                                        break;
                                    }
                                }
                                Font fntSmaller = new Font(m_fntSmallContent.FontFamily, m_fntSmallContent.Size - 0.5f);
                                sizeName = e.Graphics.MeasureString(strFirstLine, fntSmaller);
                                // If the remainder holds only spaces, the whole line is drawn once
                                // at the normal size.
                                if (strSecondLine.Trim() != "")
                                {
                                    e.Graphics.DrawString(strFirstLine, fntSmaller, Brushes.Black, new RectangleF(intPos, intYIndex - 9, m_intNameWidth + 1000, 25), tempStrFormat);
                                    e.Graphics.DrawString(strSecondLine, fntSmaller, Brushes.Black, new RectangleF(intPos, intYIndex + sizeName.Height - 9, m_intNameWidth + 1000, 25), tempStrFormat);
                                }
                                else
                                {
                                    e.Graphics.DrawString(strName, m_fntSmallContent, Brushes.Black, new RectangleF(intPos, intYIndex, m_intNameWidth + 1000, 25), tempStrFormat);
                                }
                            }
                            else
                            {
                                e.Graphics.DrawString(strName, m_fntSmallContent, Brushes.Black, new RectangleF(intPos, intYIndex, m_intNameWidth + 1000, 25), tempStrFormat);
                            }
                            // A status_int of −1 strikes the text through with two lines, at +3
                            // and +8. They are as long as the full string measured at normal size,
                            // plus 2 px.
                            if (dtb.Rows[m_intIndex]["status_int"].ToString() == "-1")//打印删除线
                            {
                                SizeF size = e.Graphics.MeasureString(strName, m_fntSmallContent);
                                e.Graphics.DrawLine(Pens.Black, new Point(intPos + 1, intYIndex + 3), new Point(intPos + (int)size.Width + 2, intYIndex + 3));
                                e.Graphics.DrawLine(Pens.Black, new Point(intPos + 1, intYIndex + 8), new Point(intPos + (int)size.Width + 2, intYIndex + 8));
                            }
                        }
                    }
                    else
                    {
                        // For grouped rows the name starts at intPos, and dosage and frequency go
                        // in a box from pos_2 + 10 to x 603.
                        e.Graphics.DrawString(" " + strOrderName, m_fntSmallContent, Brushes.Black, new RectangleF(intPos, intYIndex, 1000, 25), tempStrFormat);
                        e.Graphics.DrawString(strDosage + " " + dtb.Rows[m_intIndex]["execfreqname"].ToString(), m_fntSmallContent, Brushes.Black, new RectangleF(pos_2 + 10, intYIndex, 603 - pos_2, 100), tempStrFormat);
                        if (dtb.Rows[m_intIndex]["status_int"].ToString() == "-1")//打印删除线
                        {
                            SizeF size = e.Graphics.MeasureString(" " + strOrderName, m_fntSmallContent);
                            e.Graphics.DrawLine(Pens.Black, new Point(intPos + 1, intYIndex + 3), new Point(intPos + (int)size.Width + 2, intYIndex + 3));
                            e.Graphics.DrawLine(Pens.Black, new Point(intPos + 1, intYIndex + 8), new Point(intPos + (int)size.Width + 2, intYIndex + 8));
                        }
                    }
                    #endregion

                    #region 画医嘱的分割横线
                    if (!m_printContentOnly)
                    {
                        // Separators are skipped when continuing with frmPreview.m_intContinuePage
                        // at or beyond m_intNowRow. They are also skipped on a continuation page
                        // that already holds printed orders.
                        if (!frmPreview.m_blnContinuePrint || frmPreview.m_intContinuePage < m_intNowRow)
                        {
                            if (!PrintOrderContinue || !isExistsPrintedOrderInCurrentPage(m_intPage))
                            {
                                if (m_strGetPrintType() == "2" || m_strGetPrintType() == "3")
                                {
                                    e.Graphics.DrawLine(Pens.Black, new Point(intLeftMargin, intYIndex + 20), new Point(intLeftMargin + 765, intYIndex + 20));
                                }
                                else
                                {
                                    e.Graphics.DrawLine(Pens.Black, new Point(intLeftMargin, intYIndex + 20), new Point(800, intYIndex + 20));
                                }
                            }
                        }
                    }
                    #endregion

                    // The first pass over a row records its orderid, isprint flag, name, Y − 13
                    // and page. Later passes leave that record as it is, and the continuation
                    // check above matches against it.
                    if (!dicOrderPrintRecrod.ContainsKey(m_intIndex))
                    {
                        OrderPrintRecord newRecord = new OrderPrintRecord();
                        newRecord.orderId = dtb.Rows[m_intIndex]["orderid"].ToString().Trim();
                        newRecord.isPrint = dtb.Rows[m_intIndex]["isprint"].ToString().Trim();
                        newRecord.orderName = strOrderName;
                        newRecord.intYPos = intYIndex - 13;
                        newRecord.intPages = m_intPage;
                        dicOrderPrintRecrod.Add(m_intIndex, newRecord);
                    }
                    intYIndex += intSpace;
                    m_blnIsNewPage = false;
                    // Same page-break rule as above. The row that crosses c_intBottom stays on
                    // this page, and the next call starts with the row after it.
                    if (intYIndex > c_intBottom && m_intIndex < dtb.Rows.Count - 1) //换页
                    {
                        m_intIndex++;
                        m_blnIsNewPage = true;
                        e.HasMorePages = true;
                        m_intNowRow++;
                        return intYIndex;
                    }
                }

                if (m_blnOutHjalriria)
                {
                    string strBlanckMsg = "以下为空";
                    SizeF sizeBlanckMsg = e.Graphics.MeasureString(strBlanckMsg, fntBottom);
                    // X is the margin plus half the page width minus the text width. A page 827
                    // wide, text 60 wide and a margin of 30 give 30 + 353 = 383.
                    int intXBlanckMsg = intLeftMargin + (int)(0.5 * e.PageBounds.Width - sizeBlanckMsg.Width);
                    e.Graphics.DrawString(strBlanckMsg, fntBottom, m_bruName, intXBlanckMsg, intYIndex);
                }
                //补齐空行的分割线
                if ((frmPreview.m_blnContinuePrint && frmPreview.m_intContinuePage < m_intPage) || !frmPreview.m_blnContinuePrint)
                {
                    // Fills the rest of the page with rules every 30 px, each 10 px above the next
                    // row slot. A bottom of 1096 and a Y of 900 give 6 rules, at 920, 950 and on
                    // up to 1070.
                    int intBlank = (c_intBottom - intYIndex) / intSpace;
                    if (intBlank > 0 && !m_printContentOnly)
                    {
                        do
                        {
                            if (!PrintOrderContinue || !isExistsPrintedOrderInCurrentPage(m_intPage))
                            {
                                if (m_strGetPrintType() == "2" || m_strGetPrintType() == "3")
                                {
                                    e.Graphics.DrawLine(Pens.Black, new Point(intLeftMargin, intYIndex + intSpace - 10), new Point(intLeftMargin + 765, intYIndex + intSpace - 10));
                                }
                                else
                                {
                                    e.Graphics.DrawLine(Pens.Black, new Point(intLeftMargin, intYIndex + intSpace - 10), new Point(800, intYIndex + intSpace - 10));
                                }
                            }
                            intYIndex += intSpace;
                            intBlank--;
                        }
                        while (intBlank > 0);
                    }
                }
                e.HasMorePages = false;
                return intYIndex;
            }
            else
            {
                #region 页码及签名
                // ChaoYangVersion places the page number at x 405. UPMCHCSHCYGY gets no number
                // here; its 第 n 页共 m 页 line is written where the rows end.
                if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ChaoYangVersion))
                {
                    m_intPosition = 2;
                }
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.UPMCHCSHCYGY)
                {
                    if (m_intPosition == 1)
                    {
                        e.Graphics.DrawString(m_intNowRow.ToString(), m_fntSmallTitle, Brushes.Black, 705, 1100);
                    }
                    else if (m_intPosition == 2)
                    {
                        e.Graphics.DrawString(m_intNowRow.ToString(), m_fntSmallTitle, Brushes.Black, 405, 1100);
                    }
                    else
                    {
                        // Any position other than 1 or 2, including the initial 0, puts the number
                        // near the top, at m_intTopMargin × 75 / 50.
                        e.Graphics.DrawString(m_intNowRow.ToString(), m_fntSmallTitle, Brushes.Black, 705, Convert.ToInt32(m_intTopMargin * 75 / 50));
                    }
                }
                if (!m_printContentOnly)
                {
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.UPMCHCSHCYGY)
                    {
                        if (!PrintOrderContinue || !isExistsPrintedOrderInCurrentPage(m_intPage))
                        {
                            if (m_intPosition == 1)
                            {
                                e.Graphics.DrawString("（第   页）", m_fntSmallTitle, Brushes.Black, 670, 1100);
                            }
                            else if (m_intPosition == 2)
                            {
                                e.Graphics.DrawString("（第   页）", m_fntSmallTitle, Brushes.Black, 370, 1100);
                            }
                            else
                            {
                                e.Graphics.DrawString("（第   页）", m_fntSmallTitle, Brushes.Black, 670, Convert.ToInt32(m_intTopMargin * 75 / 50));
                            }
                        }
                    }
                }
                Font fntBottom = new Font("宋体", 11.5f);
                PrintPageEventArgs p_PageEvent = e;
                // Signature prompt drawn 160 and 130 px above the page bottom. The m_BlnPrintSign
                // setter lowered c_intBottom, so the rows stop above it.
                if (m_blnPrintSign)
                {
                    e.Graphics.DrawString("如经核实上述情况属实，请签名。", fntBottom, Brushes.Black, 30, p_PageEvent.PageBounds.Bottom - 160);
                    e.Graphics.DrawString("主管医师签名：________________                                                                ", fntBottom, Brushes.Black, 30, p_PageEvent.PageBounds.Bottom - 130);
                }
                #endregion

                #region 准备打印数据
                DataTable dtb = new DataTable();
                dtb = m_dtOrderInfo;

                if (dtb == null || dtb.Rows.Count <= 0)
                {
                    e.HasMorePages = false;
                    return 0;
                }
                // As in the other branch, LineLimit drops any line that does not fit entirely in
                // its box.
                StringFormat tempStrFormat = new StringFormat(StringFormatFlags.LineLimit);
                #endregion
                for (; m_intIndex < dtb.Rows.Count; m_intIndex++)
                {
                    #region 需打印医嘱名称及数量
                    string strOrderName = "";
                    if (flag == "1") //通用名
                    {
                        strOrderName = dtb.Rows[m_intIndex]["ORDERNAME"].ToString().Trim();
                    }
                    if (flag == "2") //商品名
                    {
                        strOrderName = dtb.Rows[m_intIndex]["mednormalname_vchr"].ToString().Trim();
                        if (strOrderName == "")
                        {
                            strOrderName = dtb.Rows[m_intIndex]["ORDERNAME"].ToString().Trim() + " (商品名)";
                        }
                    }
                    string strDosage = dtb.Rows[m_intIndex]["dosage"].ToString().Trim();

                    string strRecipeNo = dtb.Rows[m_intIndex]["RECIPENO_INT"].ToString().Trim();

                    //分单
                    if (m_intIndex > 0 && dtb.Rows[m_intIndex - 1]["RECIPENO_INT"].ToString().Trim() == strRecipeNo)
                    {
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.UPMCHCSYT_YC)
                        {
                            strDosage = "";
                        }
                    }
                    string strExecTime = string.Empty;
                    #endregion
                    #region 第一列——签名页码
                    // Signer columns are drawn only when m_BlnPrintDocName is set.
                    if (m_blnPrintDocName)
                    {
                        int intEnd = 0;
                        if (intYIndex + intSpace > c_intBottom)
                        {
                            intEnd = 1;
                        }
                        int intBegin = 0;
                        if (intYIndex == intFirstY)
                        {
                            intBegin = 1;
                        }
                        // The doctor appears only where IsShowLeft allows. UPMCHCSHCYGY and
                        // ChaoYangVersion draw it on the row Y, and the others draw it 9 px lower.
                        if (IsShowLeft(dtb, m_intIndex, intEnd, intBegin))
                        {
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.UPMCHCSHCYGY || clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ChaoYangVersion))
                            {
                                e.Graphics.DrawString(dtb.Rows[m_intIndex]["STARTDOCTOR"].ToString().Trim(), m_fntSmallNameTitle, m_bruName, intLeftMargin + 96, intYIndex);

                            }
                            else
                            {
                                e.Graphics.DrawString(dtb.Rows[m_intIndex]["STARTDOCTOR"].ToString().Trim(), m_fntSmallNameTitle, m_bruName, intLeftMargin + 96, intYIndex + 9);
                            }
                        }
                        //只打印执行护士的签名
                        if (m_intIndex > 0)
                        {
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.WINDNURSING)
                            {
                                // For WINDNURSING, three stacked ﹕ marks at x + 710 replace the
                                // confirmer when four things hold. The confirmer matches both
                                // neighbours, it is not empty, the row is not first on the page,
                                // and the row is not the last that fits.
                                if (dtb.Rows[m_intIndex]["CONFIRMER_VCHR"].ToString().Trim() == dtb.Rows[m_intIndex - 1]["CONFIRMER_VCHR"].ToString().Trim()
                                && dtb.Rows[m_intIndex]["CONFIRMER_VCHR"].ToString().Trim() != ""
                                        && m_intIndex + 1 < dtb.Rows.Count && dtb.Rows[m_intIndex]["CONFIRMER_VCHR"].ToString().Trim() == dtb.Rows[m_intIndex + 1]["CONFIRMER_VCHR"].ToString()
                                        && intYIndex + intSpace < c_intBottom && intYIndex != intFirstY)
                                {
                                    e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName, intLeftMargin + 710, intYIndex - 10);
                                    e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName, intLeftMargin + 710, intYIndex - 2);
                                    e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName, intLeftMargin + 710, intYIndex + 5);
                                }
                                else
                                {
                                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.UPMCHCSHCYGY || clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ChaoYangVersion))
                                    {
                                        if (IsOutHjalriria(dtb, m_intIndex) && !(dtb.Rows[m_intIndex]["endnurse"] == System.DBNull.Value))
                                        {
                                           e.Graphics.DrawString(dtb.Rows[m_intIndex]["endnurse"].ToString().Trim(), m_fntSmallNameTitle, m_bruName, intLeftMargin + 691, intYIndex);
                                        }
                                        e.Graphics.DrawString(dtb.Rows[m_intIndex]["CONFIRMER_VCHR"].ToString().Trim(), m_fntSmallNameTitle, m_bruName, intLeftMargin + 691, intYIndex);
                                    }
                                    else
                                    {
                                        if (IsOutHjalriria(dtb, m_intIndex) && !(dtb.Rows[m_intIndex]["endnurse"] == System.DBNull.Value))
                                        {
                                            e.Graphics.DrawString(dtb.Rows[m_intIndex]["endnurse"].ToString().Trim(), m_fntSmallNameTitle, m_bruName, intLeftMargin + 691, intYIndex + 9);
                                        }
                                        e.Graphics.DrawString(dtb.Rows[m_intIndex]["CONFIRMER_VCHR"].ToString().Trim(), m_fntSmallNameTitle, m_bruName, intLeftMargin + 691, intYIndex + 9);
                                    }

                                }
                            }
                            else
                            {
                                // UPMCHCSHCYGY also needs executedate_dat to match on both sides
                                // before the executor is replaced by ditto marks.
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.UPMCHCSHCYGY)
                                {
                                    if (dtb.Rows[m_intIndex]["EXECUTOR_CHR"].ToString().Trim() == dtb.Rows[m_intIndex - 1]["EXECUTOR_CHR"].ToString().Trim()
                                        && dtb.Rows[m_intIndex]["executedate_dat"].ToString().Trim() == dtb.Rows[m_intIndex - 1]["executedate_dat"].ToString().Trim()
                                    && dtb.Rows[m_intIndex]["EXECUTOR_CHR"].ToString().Trim() != ""
                                                && m_intIndex + 1 < dtb.Rows.Count && dtb.Rows[m_intIndex]["EXECUTOR_CHR"].ToString().Trim() == dtb.Rows[m_intIndex + 1]["EXECUTOR_CHR"].ToString()
                                                && dtb.Rows[m_intIndex]["executedate_dat"].ToString().Trim() == dtb.Rows[m_intIndex + 1]["executedate_dat"].ToString()
                                                && intYIndex + intSpace < c_intBottom && intYIndex != intFirstY)
                                    {
                                        e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName, intLeftMargin + 710, intYIndex - 10);
                                        e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName, intLeftMargin + 710, intYIndex - 2);
                                        e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName, intLeftMargin + 710, intYIndex + 5);
                                    }
                                    else
                                    {
                                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.UPMCHCSHCYGY || clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ChaoYangVersion))
                                        {
                                            if (IsOutHjalriria(dtb, m_intIndex) && !(dtb.Rows[m_intIndex]["endnurse"] == System.DBNull.Value))
                                            {
                                          e.Graphics.DrawString(dtb.Rows[m_intIndex]["endnurse"].ToString().Trim(), m_fntSmallNameTitle, m_bruName, intLeftMargin + 691, intYIndex);
                                            }
                                          
                                      e.Graphics.DrawString(dtb.Rows[m_intIndex]["EXECUTOR_CHR"].ToString().Trim(), m_fntSmallNameTitle, m_bruName, intLeftMargin + 691, intYIndex);
                                        }
                                        else
                                        {
                                            if (IsOutHjalriria(dtb, m_intIndex) && !(dtb.Rows[m_intIndex]["endnurse"] == System.DBNull.Value))
                                            {
                                                e.Graphics.DrawString(dtb.Rows[m_intIndex]["endnurse"].ToString().Trim(), m_fntSmallNameTitle, m_bruName, intLeftMargin + 691, intYIndex + 9);
                                            }
                                            e.Graphics.DrawString(dtb.Rows[m_intIndex]["EXECUTOR_CHR"].ToString().Trim(), m_fntSmallNameTitle, m_bruName, intLeftMargin + 691, intYIndex + 9);
                                        }
                                    }
                                }
                                else
                                {
                                    // Other hjalririas decide the ditto on the executor name
                                    // alone.
                                    if (dtb.Rows[m_intIndex]["EXECUTOR_CHR"].ToString().Trim() == dtb.Rows[m_intIndex - 1]["EXECUTOR_CHR"].ToString().Trim()
                                && dtb.Rows[m_intIndex]["EXECUTOR_CHR"].ToString().Trim() != ""
                                        && m_intIndex + 1 < dtb.Rows.Count && dtb.Rows[m_intIndex]["EXECUTOR_CHR"].ToString().Trim() == dtb.Rows[m_intIndex + 1]["EXECUTOR_CHR"].ToString()
                                        && intYIndex + intSpace < c_intBottom && intYIndex != intFirstY)
                                    {
                                        e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName, intLeftMargin + 710, intYIndex - 10);
                                        e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName, intLeftMargin + 710, intYIndex - 2);
                                        e.Graphics.DrawString("﹕", m_fntSmallTitle, m_bruName, intLeftMargin + 710, intYIndex + 5);
                                    }
                                    else
                                    {
                                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.UPMCHCSHCYGY || clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ChaoYangVersion))
                                        {
                                            if (IsOutHjalriria(dtb, m_intIndex) && !(dtb.Rows[m_intIndex]["endnurse"] == System.DBNull.Value))
                                            {
                                       e.Graphics.DrawString(dtb.Rows[m_intIndex]["endnurse"].ToString().Trim(), m_fntSmallNameTitle, m_bruName, intLeftMargin + 691, intYIndex);
                                            }
                                         
                                       e.Graphics.DrawString(dtb.Rows[m_intIndex]["EXECUTOR_CHR"].ToString().Trim(), m_fntSmallNameTitle, m_bruName, intLeftMargin + 691, intYIndex);

                                        }
                                        else
                                        {
                                            if (IsOutHjalriria(dtb, m_intIndex) && !(dtb.Rows[m_intIndex]["endnurse"] == System.DBNull.Value))
                                            {
                                                e.Graphics.DrawString(dtb.Rows[m_intIndex]["endnurse"].ToString().Trim(), m_fntSmallNameTitle, m_bruName, intLeftMargin + 691, intYIndex + 9);
                                            }
                                            e.Graphics.DrawString(dtb.Rows[m_intIndex]["EXECUTOR_CHR"].ToString().Trim(), m_fntSmallNameTitle, m_bruName, intLeftMargin + 691, intYIndex + 9);
                                            
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.UPMCHCSHCYGY || clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ChaoYangVersion))
                            {
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.WINDNURSING)
                                {
                                    e.Graphics.DrawString(dtb.Rows[m_intIndex]["CONFIRMER_VCHR"].ToString().Trim(), m_fntSmallNameTitle, m_bruName, intLeftMargin + 691, intYIndex);

                                }
                                else
                                {
                                    e.Graphics.DrawString(dtb.Rows[m_intIndex]["EXECUTOR_CHR"].ToString().Trim(), m_fntSmallNameTitle, m_bruName, intLeftMargin + 691, intYIndex);

                                }
                            }
                            else
                            {
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.WINDNURSING)
                                {
                                    e.Graphics.DrawString(dtb.Rows[m_intIndex]["CONFIRMER_VCHR"].ToString().Trim(), m_fntSmallNameTitle, m_bruName, intLeftMargin + 691, intYIndex + 9);
                                }
                                else
                                {
                                    e.Graphics.DrawString(dtb.Rows[m_intIndex]["EXECUTOR_CHR"].ToString().Trim(), m_fntSmallNameTitle, m_bruName, intLeftMargin + 691, intYIndex + 9);
                                    
                                }
                            }
                        }
                    }
                    //医生执行的时间
                    try
                    {
                        // WINDNURSING reads CONFIRM_DAT, and the others read EXECUTEDATE_DAT.
                        // Types 3, 4 and 5 use assessorstoptime instead when it is set. A failure
                        // is swallowed and leaves the cell blank.
                        DateTime dtime;
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.WINDNURSING)
                        {
                            dtime = DateTime.Parse(dtb.Rows[m_intIndex]["CONFIRM_DAT"].ToString().Trim());
                        }
                        else
                        {
                            dtime = DateTime.Parse(dtb.Rows[m_intIndex]["EXECUTEDATE_DAT"].ToString().Trim());
                        }

                        if (IsOutHjalriria(dtb, m_intIndex) && !(dtb.Rows[m_intIndex]["assessorstoptime"] == System.DBNull.Value))
                        {
                            dtime = DateTime.Parse(dtb.Rows[m_intIndex]["assessorstoptime"].ToString().Trim());
                        }
                        if (dtime != DateTime.MinValue)
                        {
                            if (m_blIsMatch)
                            {
                                strExecTime = dtime.ToString("yy-MM-dd HH:mm:ss");
                            }
                            else
                            {
                                strExecTime = dtime.ToString("yy-MM-dd"); ;
                            }
                        }
                    }
                    catch
                    {
                    }
                    #endregion
                    if (m_blnPrintExecuteTime)
                    {
                        e.Graphics.DrawString(strExecTime, m_fntTimeContent, Brushes.Black, intLeftMargin + m_intForthLineX + 2, intYIndex);
                    }
                    #region 开医嘱的时间，分单显示   【开始时间】
                    
                    // intEnd1 and intBegin1 repeat the page-edge tests, so the start time appears
                    // on the first row of a page and on the last row that fits.
                    int intEnd1 = 0;
                    if (intYIndex + intSpace > c_intBottom)
                    {
                        intEnd1 = 1;
                    }
                    int intBegin1 = 0;
                    if (intYIndex == intFirstY)
                    {
                        intBegin1 = 1;
                    }
                    // When IsShowLeft allows, the start date is drawn as yy-M-d with a short time.
                    // Otherwise, unless the row is type 1, dashed lines run through the date and
                    // time cells and ﹕ marks fill the doctor cell, covering the row's full 30 px.
                    if (IsShowLeft(dtb, m_intIndex, intEnd1, intBegin1))
                    {
                        e.Graphics.DrawString(DateTime.Parse(dtb.Rows[m_intIndex]["STARTTIME"].ToString()).ToString("yy-M-d"), m_fntTimeContent,
                       Brushes.Black, intLeftMargin, intYIndex);

                        e.Graphics.DrawString(DateTime.Parse(dtb.Rows[m_intIndex]["STARTTIME"].ToString()).ToShortTimeString(),
                            m_fntTimeContent, Brushes.Black, intLeftMargin + 60, intYIndex);
                    }
                    else
                    {
                        if (!IsAfterOperator(dtb, m_intIndex))
                        {
                            Pen objPen = new Pen(Color.Black, 1);
                            objPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

                            e.Graphics.DrawLine(objPen, intLeftMargin + 20, intYIndex - 10, intLeftMargin + 20, intYIndex + intSpace - 10);
                            e.Graphics.DrawLine(objPen, intLeftMargin + 70, intYIndex - 10, intLeftMargin + 70, intYIndex + intSpace - 10);
                            e.Graphics.DrawString("﹕", m_fntSmallTitle, Brushes.Black, intLeftMargin + 115, intYIndex - 10);
                            e.Graphics.DrawString("﹕", m_fntSmallTitle, Brushes.Black, intLeftMargin + 115, intYIndex - 2);
                            e.Graphics.DrawString("﹕", m_fntSmallTitle, Brushes.Black, intLeftMargin + 115, intYIndex + 5);
                        }
                    }
                    #endregion
                    #region 医嘱名称
                    
                    // Order text starts at margin + 156, just right of the line at 155.
                    int intPos = intLeftMargin + 156;//医嘱内容的x坐标
                    string maxRecipeNo = GetMaxLength(dtb, strRecipeNo);
                    int pos_2 = 0; //数量列的X轴位置
                    if (maxRecipeNo != string.Empty)
                    {
                        // UPMCHCSYT_YC puts the quantity column right after the longest name and
                        // draws the bracket now. The others cap the name width at 340 and draw the
                        // bracket once the line count is known. A 400 px name gives pos_2 = 340 +
                        // 30 + 175 = 545, and a 200 px name gives 405.
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.UPMCHCSYT_YC)
                        {
                            pos_2 = (int)e.Graphics.MeasureString(maxRecipeNo, m_fntSmallContent).Width + intLeftMargin + 175;
                            DrawGorupRelation(e, dtb, pos_2, m_intIndex, intYIndex, intRecipeLengths);
                        }
                        else
                        {
                            pos_2 = 340 + intLeftMargin + 175;
                            if ((int)e.Graphics.MeasureString(maxRecipeNo, m_fntSmallContent).Width < 340)
                            {
                                pos_2 = (int)e.Graphics.MeasureString(maxRecipeNo, m_fntSmallContent).Width + intLeftMargin + 175;
                            }
                        }
                    }
                    if (maxRecipeNo == string.Empty)
                    {
                        int intQtyViewType = 0;
                        int.TryParse(dtb.Rows[m_intIndex]["QTYVIEWTYPE_INT"].ToString(), out intQtyViewType);
                        if (intQtyViewType == 3 || intQtyViewType == 4 || intQtyViewType == 5) //跟随长嘱用药
                        {
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.UPMCHCSYT_YC)
                            {
                                string strName = "      " + strOrderName + "   " + strDosage;
                                if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ChaoYangVersion))
                                {
                                    e.Graphics.DrawString(strName, m_fntSmallContent, Brushes.Black, new RectangleF(intPos, intYIndex, intLeftMargin + m_intForthLineX - intPos, 25), tempStrFormat);
                                }
                                else
                                {
                                    e.Graphics.DrawString(strName, m_fntSmallContent, Brushes.Black, new RectangleF(intPos, intYIndex, m_intNameWidth + 1000, 25), tempStrFormat);
                                }
                                if (dtb.Rows[m_intIndex]["status_int"].ToString() == "-1")//打印删除线
                                {
                                    SizeF size = e.Graphics.MeasureString(strName, m_fntSmallContent);
                                    e.Graphics.DrawLine(Pens.Black, new Point(intPos + 1, intYIndex + 3), new Point(intPos + (int)size.Width + 2, intYIndex + 3));
                                    e.Graphics.DrawLine(Pens.Black, new Point(intPos + 1, intYIndex + 8), new Point(intPos + (int)size.Width + 2, intYIndex + 8));
                                }
                            }
                            else
                            {
                                string strName = "      " + strOrderName + "   " + strDosage;

                                SizeF sizefont = e.Graphics.MeasureString(strName, m_fntSmallContent);
                                //一行显示380个像素,超过则换行
                                intRecipeLengths = Convert.ToInt32(sizefont.Width + 380) / 380;
                                e.Graphics.DrawString(strName, m_fntSmallContent, Brushes.Black, new RectangleF(intPos, intYIndex, 380, 25 * intRecipeLengths), tempStrFormat);
               
                                if (dtb.Rows[m_intIndex]["status_int"].ToString() == "-1")//打印删除线
                                {
                                    e.Graphics.DrawLine(Pens.Black, new Point(intPos + 1, intYIndex + 3), new Point(intPos + (int)sizefont.Width + 2, intYIndex + 3));
                                    e.Graphics.DrawLine(Pens.Black, new Point(intPos + 1, intYIndex + 8), new Point(intPos + (int)sizefont.Width + 2, intYIndex + 8));
                                    
                                }
                            }
                        }
                        else
                        {
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.UPMCHCSYT_YC)
                            {
                                string strName = " " + strOrderName + "  " + strDosage + " " + dtb.Rows[m_intIndex]["execfreqname"].ToString();
                                if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ChaoYangVersion))
                                {
                                    e.Graphics.DrawString(strName, m_fntSmallContent, Brushes.Black, new RectangleF(intPos, intYIndex, intLeftMargin + m_intForthLineX - intPos, 25), tempStrFormat);
                                }
                                else
                                {
                                    e.Graphics.DrawString(strName, m_fntSmallContent, Brushes.Black, new RectangleF(intPos, intYIndex, 1000, 25), tempStrFormat);
                                }
                                if (dtb.Rows[m_intIndex]["status_int"].ToString() == "-1")//打印删除线
                                {
                                    SizeF size = e.Graphics.MeasureString(strName, m_fntSmallContent);
                                    e.Graphics.DrawLine(Pens.Black, new Point(intPos + 1, intYIndex + 3), new Point(intPos + (int)size.Width + 2, intYIndex + 3));
                                    e.Graphics.DrawLine(Pens.Black, new Point(intPos + 1, intYIndex + 8), new Point(intPos + (int)size.Width + 2, intYIndex + 8));
                                }
                            }
                            else
                            {
                                string strName = " " + strOrderName + "  " + strDosage + " " + dtb.Rows[m_intIndex]["execfreqname"].ToString();

                                SizeF sizefont = e.Graphics.MeasureString(strName, m_fntSmallContent);
                                //每400个像素占一行
                                intRecipeLengths = Convert.ToInt32(sizefont.Width + 400) / 400;
                                e.Graphics.DrawString(strName, m_fntSmallContent, Brushes.Black, new RectangleF(intPos, intYIndex, 380, 25 * intRecipeLengths), tempStrFormat);
                                if (dtb.Rows[m_intIndex]["status_int"].ToString() == "-1")//打印删除线
                                {
                                    e.Graphics.DrawLine(Pens.Black, new Point(intPos + 1, intYIndex + 3), new Point(intPos + (int)sizefont.Width + 2, intYIndex + 3));
                                    e.Graphics.DrawLine(Pens.Black, new Point(intPos + 1, intYIndex + 8), new Point(intPos + (int)sizefont.Width + 2, intYIndex + 8));
                                }
                            }
                        }
                    }
                    else
                    {
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.UPMCHCSYT_YC)
                        {
                            e.Graphics.DrawString(" " + strOrderName, m_fntSmallContent, Brushes.Black, new RectangleF(intPos, intYIndex, 1000, 25), tempStrFormat);
                            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ChaoYangVersion))
                            {
                                // The dosage box is tall enough for every row in the recipe group,
                                // 25 px each, as counted by m_intGetIdenticalRecipeHaveGroup.
                                int icount = m_intGetIdenticalRecipeHaveGroup(dtb, strRecipeNo);
                                e.Graphics.DrawString(strDosage + " " + dtb.Rows[m_intIndex]["execfreqname"].ToString(), m_fntSmallContent, Brushes.Black, new RectangleF(pos_2 + 10, intYIndex, intLeftMargin + m_intForthLineX - pos_2 - 12, icount * 25), tempStrFormat);
                            }
                            else
                            {
                                e.Graphics.DrawString(strDosage + " " + dtb.Rows[m_intIndex]["execfreqname"].ToString(), m_fntSmallContent, Brushes.Black, new RectangleF(pos_2 + 10, intYIndex, intLeftMargin + m_intForthLineX - pos_2 - 12, 100), tempStrFormat);
                            }
                            if (dtb.Rows[m_intIndex]["status_int"].ToString() == "-1")//打印删除线
                            {
                                SizeF size = e.Graphics.MeasureString(" " + strOrderName, m_fntSmallContent);
                                e.Graphics.DrawLine(Pens.Black, new Point(intPos + 1, intYIndex + 3), new Point(intPos + (int)size.Width + 2, intYIndex + 3));
                                e.Graphics.DrawLine(Pens.Black, new Point(intPos + 1, intYIndex + 8), new Point(intPos + (int)size.Width + 2, intYIndex + 8));
                            }
                        }
                        else
                        {
                            string strName = " " + strOrderName;
                            SizeF sizefont = e.Graphics.MeasureString(strName, m_fntSmallContent);
                            intRecipeLengths = Convert.ToInt32(sizefont.Width + 400) / 400;
                            e.Graphics.DrawString(strName, m_fntSmallContent, Brushes.Black, new RectangleF(intPos, intYIndex, 380, 25 * intRecipeLengths), tempStrFormat);

                            // The dosage box runs from pos_2 + 10 to 12 px before the execution
                            // column. A margin of 30, the column at 585 and pos_2 at 405 give a
                            // width of 198 px.
                            e.Graphics.DrawString(strDosage + " " + dtb.Rows[m_intIndex]["execfreqname"].ToString(), m_fntSmallContent, Brushes.Black, new RectangleF(pos_2 + 10, intYIndex, intLeftMargin + m_intForthLineX - pos_2 - 12, 100), tempStrFormat);
                            if (dtb.Rows[m_intIndex]["status_int"].ToString() == "-1")//打印删除线
                            {
                                e.Graphics.DrawLine(Pens.Black, new Point(intPos + 1, intYIndex + 3), new Point(intPos + (int)sizefont.Width + 2, intYIndex + 3));
                                e.Graphics.DrawLine(Pens.Black, new Point(intPos + 1, intYIndex + 8), new Point(intPos + (int)sizefont.Width + 2, intYIndex + 8));
                            }
                        }
                    }
                    #endregion 
                    if (!(clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.UPMCHCSYT_YC))
                    {
                        #region 跟随医嘱组号用药的范围提示线1~n
                        if (maxRecipeNo != string.Empty)
                        {
                            // The bracket is drawn here so that dub uses the line count just
                            // computed for this row.
                            DrawGorupRelation(e, dtb, pos_2, m_intIndex, intYIndex, intRecipeLengths);
                        }
                        #endregion
                    }
                    #region 画医嘱的分割横线
                    if (!m_printContentOnly)
                    {
                        if (frmPreview.m_blnContinuePrint && !(frmPreview.m_intContinuePage < m_intNowRow))
                        {
                        }
                        else
                        {
                            // Row height restarts at 30 and grows 20 px for each extra text line,
                            // and the separator sits at Y + lines × 20. Two lines give a 50 px row
                            // with the rule at +40. When separators are skipped, intSpace keeps
                            // the previous row's value.
                            intSpace = 30;
                            if (!(clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.UPMCHCSYT_YC))
                            {
                                if (intRecipeLengths > 1)
                                {
                                    intSpace = intSpace - 20 + intRecipeLengths * 20;
                                }
                            }
                            e.Graphics.DrawLine(Pens.Black, new Point(intLeftMargin, intYIndex + intRecipeLengths * 20), new Point(800, intYIndex + intRecipeLengths * 20));
                        }
                    }
                    #endregion
                    intYIndex += intSpace;
                    m_blnIsNewPage = false;
                    // Overflow breaks the page only if rows remain. Otherwise the last row
                    // finishes the page.
                    if (intYIndex > c_intBottom) //换页
                    {
                        if (m_intIndex < dtb.Rows.Count - 1)
                        {
                            m_intIndex++;
                            m_blnIsNewPage = true;
                            e.HasMorePages = true;
                            m_intNowRow++;
                            if (!PrintOrderContinue || !isExistsPrintedOrderInCurrentPage(m_intPage))
                            {
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.UPMCHCSHCYGY)
                                {
                                    e.Graphics.DrawString("审核医师签名：", m_fntSmallTitle, Brushes.Black, intLeftMargin + 10, intYIndex);
                                    e.Graphics.DrawString("______________", m_fntSmallTitle, Brushes.Black, intLeftMargin + 110, intYIndex + 5);
                                    e.Graphics.DrawString("审核护士签名：", m_fntSmallTitle, Brushes.Black, intLeftMargin + 500, intYIndex);
                                    e.Graphics.DrawString("______________", m_fntSmallTitle, Brushes.Black, intLeftMargin + 500 + 100, intYIndex + 5);
                                    // m_intNowRow was already incremented, so subtracting one
                                    // prints the page being closed: leaving page 2 prints 第 2 页.
                                    e.Graphics.DrawString("第 " + (m_intNowRow - 1).ToString() + " 页共 " + dblAllPageCount.ToString() + " 页", m_fntSmallTitle, Brushes.Black, intLeftMargin + 350, intYIndex + 25);
                                }
                                if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ChaoYangVersion))
                                {

                                }
                                else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.UPMCHCSYT_YC)
                                {
                                    // Quality-control signature lines at a fixed y of 1080 +
                                    // intSpace, which is 1110 for a one-line row.
                                    e.Graphics.DrawString("质控医生签名：", m_fntSmallTitle, Brushes.Black, intLeftMargin + 10, 1080 + intSpace);
                                    e.Graphics.DrawLine(Pens.Black, intLeftMargin + 110, 1080 + intSpace + 20, intLeftMargin + 210, 1080 + intSpace + 20);
                                    e.Graphics.DrawString("质控护士签名：", m_fntSmallTitle, Brushes.Black, intLeftMargin + 500, 1080 + intSpace);
                                    e.Graphics.DrawLine(Pens.Black, intLeftMargin + 600, 1080 + intSpace + 20, intLeftMargin + 700, 1080 + intSpace + 20);
                                }
                            }
                            return intYIndex;
                        }
                    }
                }

                #region 医嘱打印完毕
                //出院时打印"以下为空"
                if (m_blnOutHjalriria)
                {
                    string strBlanckMsg = "以下为空";
                    SizeF sizeBlanckMsg = e.Graphics.MeasureString(strBlanckMsg, fntBottom);
                    int intXBlanckMsg = intLeftMargin + (int)(0.5 * e.PageBounds.Width - sizeBlanckMsg.Width);
                    e.Graphics.DrawString(strBlanckMsg, fntBottom, m_bruName, intXBlanckMsg, intYIndex);
                }
                //补齐空行的分割线
                if (frmPreview.m_blnContinuePrint && frmPreview.m_intContinuePage < m_intPage)
                {
                    int intBlank = (c_intBottom - intYIndex) / intSpace;
                    if (intBlank > 0 && !m_printContentOnly)
                    {
                        do
                        {
                            if (!PrintOrderContinue || !isExistsPrintedOrderInCurrentPage(m_intPage))
                            {
                                //医嘱最后几行的分割线
                                e.Graphics.DrawLine(Pens.Black, new Point(intLeftMargin, intYIndex + intSpace - 10), new Point(800, intYIndex + intSpace - 10));
                            }
                            intYIndex += intSpace;
                            intBlank--;
                        }
                        while (intBlank > 0);
                    }
                }

                else if (!frmPreview.m_blnContinuePrint)
                {
                    int intBlank = (c_intBottom - intYIndex) / intSpace;
                    if (intBlank > 0 && !m_printContentOnly)
                    {
                        do
                        {
                            if (!PrintOrderContinue || !isExistsPrintedOrderInCurrentPage(m_intPage))
                            {
                                //医嘱最后几行的分割线
                                e.Graphics.DrawLine(Pens.Black, new Point(intLeftMargin, intYIndex + intSpace - 10), new Point(800, intYIndex + intSpace - 10));
                            }
                            intYIndex += intSpace;
                            intBlank--;
                        }
                        while (intBlank > 0);
                    }
                }
                //审核签名
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.UPMCHCSHCYGY)
                {
                    // The UPMCHCSHCYGY footer goes one row below the padded Y and shows the
                    // current page number and the estimated total.
                    e.Graphics.DrawString("审核医师签名：", m_fntSmallTitle, Brushes.Black, intLeftMargin + 10, intYIndex + intSpace);
                    e.Graphics.DrawString("______________", m_fntSmallTitle, Brushes.Black, intLeftMargin + 110, intYIndex + intSpace + 5);
                    e.Graphics.DrawString("审核护士签名：", m_fntSmallTitle, Brushes.Black, intLeftMargin + 500, intYIndex + intSpace);
                    e.Graphics.DrawString("______________", m_fntSmallTitle, Brushes.Black, intLeftMargin + 500 + 100, intYIndex + intSpace + 5);
                    e.Graphics.DrawString("第 " + m_intNowRow.ToString() + " 页共 " + dblAllPageCount.ToString() + " 页", m_fntSmallTitle, Brushes.Black, intLeftMargin + 350, intYIndex + intSpace + 25);
                }
                if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ChaoYangVersion))
                {

                }
                else  if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.UPMCHCSYT_YC)
                {
                    e.Graphics.DrawString("质控医生签名：", m_fntSmallTitle, Brushes.Black, intLeftMargin + 10, 1080 + intSpace);
                    e.Graphics.DrawLine(Pens.Black, intLeftMargin + 110, 1080 + intSpace + 20, intLeftMargin + 210, 1080 + intSpace + 20);
                    e.Graphics.DrawString("质控护士签名：", m_fntSmallTitle, Brushes.Black, intLeftMargin + 500, 1080 + intSpace);
                    e.Graphics.DrawLine(Pens.Black, intLeftMargin + 600, 1080 + intSpace + 20, intLeftMargin + 700, 1080 + intSpace + 20);
                }

                e.HasMorePages = false;
                return intYIndex;
                #endregion
            }
        }

        /// <summary>
        /// Blank form: ruled rows and footers are drawn first, then the title, patient labels and
        /// column headers.
        /// </summary>
        private void PrintGrid(PrintPageEventArgs e)
        {

            m_mthPrintContentGrid(e);
            m_mthPrintHeadGrid(e);
        }

        /// <summary>
        /// Draws ruled rows from m_intTopMargin × 20 / 5 down to c_intBottom, plus the page label
        /// and footers. It also overwrites m_intPosition, and for 4079 values 0, 2 and 3 it clears
        /// m_blnPrintSign directly, leaving c_intBottom unchanged. These values persist into later
        /// content pages drawn by the same object.
        /// </summary>
        private void m_mthPrintContentGrid(PrintPageEventArgs e)
        {
            int intLeftMargin = 30; //左边距
            int intY = Convert.ToInt32(m_intTopMargin * 20 / 5);
            int intSpace = 30;

            // A 4079 value of 0 uses the footer spot at x 705/670, and 2 or 3 uses the unbracketed
            // one at 370; both turn off signature printing. ChaoYangVersion then forces spot 2.
            if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "0")
            {
                m_intPosition = 1;
                m_blnPrintSign = false;
            }
            else if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "2"
                || clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "3")
            {
                m_intPosition = 3;
                m_blnPrintSign = false;
            }
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ChaoYangVersion))
            {
                m_intPosition = 2;
            }
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.UPMCHCSHCYGY &&
                !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ChaoYangVersion))
            {
                if (m_intPosition == 1)
                {
                    e.Graphics.DrawString("（第  页）", m_fntSmallTitle, Brushes.Black, 670, 1100);
                }
                else if (m_intPosition == 2)
                {
                    e.Graphics.DrawString("（第  页）", m_fntSmallTitle, Brushes.Black, 370, 1100);
                }
                else if (m_intPosition == 3)
                {
                    e.Graphics.DrawString("第  页", m_fntSmallTitle, Brushes.Black, 370, 1100);
                }
                else
                {
                    e.Graphics.DrawString("（第  页）", m_fntSmallTitle, Brushes.Black, 670, Convert.ToInt32(m_intTopMargin * 75 / 50));
                }
            }

            // For a 50 px margin, (1096 − 200) / 30 gives 29 rules, running from 220 to 1060.
            int intBlank = (c_intBottom - intY) / intSpace;
            if (intBlank > 0 && !m_printContentOnly)
            {
                do
                {
                    if (!PrintOrderContinue || !isExistsPrintedOrderInCurrentPage(m_intPage))
                    {
                        e.Graphics.DrawLine(Pens.Black, new Point(intLeftMargin, intY + intSpace - 10), new Point(800, intY + intSpace - 10));
                    }
                    intY += intSpace;
                    intBlank--;
                }
                while (intBlank > 0);
            }

            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ChaoYangVersion))
            {
                // ChaoYangVersion puts its page label under the last rule, not at the fixed
                // footer.
                e.Graphics.DrawString("（第   页）", m_fntSmallTitle, Brushes.Black, intLeftMargin + 350, intY + intSpace + 25);
            }
            else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.UPMCHCSHCYGY)
            {
            e.Graphics.DrawString("审核医师签名：", m_fntSmallTitle, Brushes.Black, intLeftMargin + 10, intY + intSpace + 4);
            e.Graphics.DrawString("______________", m_fntSmallTitle, Brushes.Black, intLeftMargin + 110, intY + intSpace + 10);
            e.Graphics.DrawString("审核护士签名：", m_fntSmallTitle, Brushes.Black, intLeftMargin + 500, intY + intSpace + 4);
            e.Graphics.DrawString("______________",  m_fntSmallTitle, Brushes.Black, intLeftMargin + 500 + 100, intY + intSpace + 10);
            e.Graphics.DrawString("第   页共   页", m_fntSmallTitle, Brushes.Black, intLeftMargin + 350, intY + intSpace + 25);
        }
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ChaoYangVersion))
            {

            }
            else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.UPMCHCSYT_YC)
            {
                e.Graphics.DrawString("质控医生签名：", m_fntSmallTitle, Brushes.Black, intLeftMargin + 10, 1080 + intSpace);
                e.Graphics.DrawLine(Pens.Black, intLeftMargin + 110, 1080 + intSpace + 20, intLeftMargin + 210, 1080 + intSpace + 20);
                e.Graphics.DrawString("质控护士签名：", m_fntSmallTitle, Brushes.Black, intLeftMargin + 500, 1080 + intSpace);
                e.Graphics.DrawLine(Pens.Black, intLeftMargin + 600, 1080 + intSpace + 20, intLeftMargin + 700, 1080 + intSpace + 20);
            }
            if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "2"
                || clsGlobalParameterSettingTool.s_strGetSysParameterValue("4079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "3")
            {
                if (PrintOrderContinue && isExistsPrintedOrderInCurrentPage(m_intPage))
                {
                }
                else
                {
                    // After the loop intY is 1070 for a 50 px margin, so the side borders start at
                    // 266.
                    e.Graphics.DrawLine(Pens.Black, intLeftMargin, intY - 804, intLeftMargin, c_intBottom);
                    e.Graphics.DrawLine(Pens.Black, intLeftMargin + 800 - 30, intY - 804, intLeftMargin + 800 - 30, c_intBottom);
                }
            }
            e.HasMorePages = false;
        }

        /// <summary>
        /// Header for the blank form. UPMCHCSCZ gets start date and time, content, a doctor column
        /// at 530, execution date, time and nurse columns at m_intForthLineX, 640 and 680, and a
        /// remark column at 720. The others get the 开医嘱 layout, which WINDNURSING relabels for
        /// checking.
        /// </summary>
        private void m_mthPrintHeadGrid(PrintPageEventArgs e)
        {
            string strDocOrNurser = "开医嘱者";
            string strExecDocOrNurser = "执行者";
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.ChaoYangVersion))
            {
                strDocOrNurser = "  医生";
                strExecDocOrNurser = "  护士";
            }
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.UPMCHCSCZ)
            {
            int intLeftMargin = 30; //左边距

            SizeF sizePrintTitle = e.Graphics.MeasureString(printTitle, m_fntBoldTitle);
            Single intYIndex = Convert.ToInt32(m_intTopMargin * 11 / 5);
            int intWidth = 800; //打印宽度
            Single intY = Convert.ToInt32(m_intTopMargin * 14 / 5); //打印内容顶边界值

            PrintPageEventArgs p_PageEvent = e;
            float intLeft = p_PageEvent.PageBounds.Width;
            sizePrintTitle = p_PageEvent.Graphics.MeasureString(printTitle, m_fntBoldTitle);
            intLeft = (p_PageEvent.PageBounds.Width - sizePrintTitle.Width) / 2;

            e.Graphics.DrawString(printTitle, m_fntBoldTitle, Brushes.Black, intLeft, m_intTopMargin);

            Single intYHead = m_intTopMargin + sizePrintTitle.Height;
            sizePrintTitle = p_PageEvent.Graphics.MeasureString(m_strTitle, m_fntLargeTitle); //表单标题--医嘱(护嘱)单
            intLeft = (p_PageEvent.PageBounds.Width - sizePrintTitle.Width) / 2;

            e.Graphics.DrawString(m_strTitle, m_fntLargeTitle, Brushes.Black, intLeft, intYHead);
            intYIndex = intYHead + sizePrintTitle.Height + 10;

            intY = intYIndex + 25;
            e.Graphics.DrawString(c_strPatientTitle, m_fntSmallTitle, Brushes.Black, 55, intYIndex);
            e.Graphics.DrawString(c_strPatientLine, m_fntSmallTitle, Brushes.Black, 55, intYIndex + 10);

            e.Graphics.DrawLine(Pens.Black, intLeftMargin + 95, intY, intLeftMargin + 95, c_intBottom);
            e.Graphics.DrawLine(Pens.Black, intLeftMargin + 55, intY + 25, intLeftMargin + 55, c_intBottom);
           
                e.Graphics.DrawLine(Pens.Black, intLeftMargin, intY + 25, intLeftMargin + 95, intY + 25);
            e.Graphics.DrawLine(Pens.Black, intLeftMargin + m_intForthLineX, intY + 25, intLeftMargin + 720, intY + 25);
            e.Graphics.DrawLine(Pens.Black, intLeftMargin + m_intForthLineX, intY, intLeftMargin + m_intForthLineX, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intLeftMargin + 640, intY + 25, intLeftMargin + 640, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intLeftMargin + 680, intY + 25, intLeftMargin + 680, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intLeftMargin + 720, intY, intLeftMargin + 720, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intLeftMargin + 530, intY, intLeftMargin + 530, c_intBottom);
           
            

            e.Graphics.DrawLine(Pens.Black, intLeftMargin, intY, intWidth, intY);
            e.Graphics.DrawLine(Pens.Black, intLeftMargin, intY + 50, intWidth, intY + 50);
            e.Graphics.DrawLine(Pens.Black, intLeftMargin, c_intBottom, intWidth, c_intBottom);

          
                e.Graphics.DrawString(" 起始", m_fntSmallTitle, Brushes.Black, intLeftMargin + 20, intY + 3);
                e.Graphics.DrawString("日期", m_fntTimeTitle, Brushes.Black, intLeftMargin, intY + 28);
                e.Graphics.DrawString("时间", m_fntTimeTitle, Brushes.Black, intLeftMargin + 56, intY + 28);
          
            e.Graphics.DrawString("医  嘱  内  容", new Font("宋体", 14), Brushes.Black, intLeftMargin + 196, intY + 18);
                e.Graphics.DrawString("医师", new Font("宋体", 14), Brushes.Black, intLeftMargin + 530, intY + 18);
          
              e.Graphics.DrawString(" 执  行", m_fntSmallTitle, Brushes.Black, intLeftMargin + 630, intY + 3);
                e.Graphics.DrawString("日期", m_fntTimeTitle, Brushes.Black, intLeftMargin + m_intForthLineX + 2, intY + 28);
                e.Graphics.DrawString("时间", m_fntTimeTitle, Brushes.Black, intLeftMargin + 640, intY + 28);
            e.Graphics.DrawString("护士", m_fntTimeTitle, Brushes.Black, intLeftMargin + 680, intY + 28);
            e.Graphics.DrawString("备注", new Font("宋体", 14), Brushes.Black, intLeftMargin + 720, intY + 18);
            }
            else
            {
                int intLeftMargin = 30; //左边距

                SizeF sizePrintTitle = e.Graphics.MeasureString(printTitle, m_fntBoldTitle);
                Single intYIndex = Convert.ToInt32(m_intTopMargin * 11 / 5);
                int intWidth = 800; //打印宽度
                Single intY = Convert.ToInt32(m_intTopMargin * 14 / 5); //打印内容顶边界值

                PrintPageEventArgs p_PageEvent = e;
                float intLeft = p_PageEvent.PageBounds.Width;
                sizePrintTitle = p_PageEvent.Graphics.MeasureString(printTitle, m_fntBoldTitle);
                intLeft = (p_PageEvent.PageBounds.Width - sizePrintTitle.Width) / 2;
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.UPMCHCSHCYGY)
                {
                    e.Graphics.DrawString(printTitle, m_fntBoldTitle, Brushes.Black, intLeft, m_intTopMargin - 20);
                }
                else
                {
                    e.Graphics.DrawString(printTitle, m_fntBoldTitle, Brushes.Black, intLeft, m_intTopMargin);
                }
                Single intYHead = m_intTopMargin + sizePrintTitle.Height;
                sizePrintTitle = p_PageEvent.Graphics.MeasureString(m_strTitle, m_fntLargeTitle); //表单标题--医嘱(护嘱)单
                intLeft = (p_PageEvent.PageBounds.Width - sizePrintTitle.Width) / 2;
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.UPMCHCSHCYGY)
                {
                    e.Graphics.DrawString("临时医嘱单", m_fntLargeTitle, Brushes.Black, intLeft, intYHead - 20);
                }
                else
                {
                    e.Graphics.DrawString(m_strTitle, m_fntLargeTitle, Brushes.Black, intLeft, intYHead);
                }
                intYIndex = intYHead + sizePrintTitle.Height + 10;

                intY = intYIndex + 25;
                e.Graphics.DrawString(c_strPatientTitle, m_fntSmallTitle, Brushes.Black, 55, intYIndex);
                e.Graphics.DrawString(c_strPatientLine, m_fntSmallTitle, Brushes.Black, 55, intYIndex + 10);

                e.Graphics.DrawLine(Pens.Black, intLeftMargin, intY, intWidth, intY);
                e.Graphics.DrawLine(Pens.Black, intLeftMargin, intY + 50, intWidth, intY + 50);
                e.Graphics.DrawLine(Pens.Black, intLeftMargin, c_intBottom, intWidth, c_intBottom);

                e.Graphics.DrawLine(Pens.Black, intLeftMargin + 155, intY, intLeftMargin + 155, c_intBottom);
                e.Graphics.DrawLine(Pens.Black, intLeftMargin + m_intForthLineX, intY, intLeftMargin + m_intForthLineX, c_intBottom);


                e.Graphics.DrawString(" 开   医   嘱", m_fntSmallTitle, Brushes.Black, intLeftMargin + 20, intY + 3);
                e.Graphics.DrawLine(Pens.Black, intLeftMargin, intY + 25, intLeftMargin + 155, intY + 25);

                e.Graphics.DrawString("日期", m_fntTimeTitle, Brushes.Black, intLeftMargin, intY + 28);
                e.Graphics.DrawLine(Pens.Black, intLeftMargin + 55, intY + 25, intLeftMargin + 55, c_intBottom);
                e.Graphics.DrawString("时间", m_fntTimeTitle, Brushes.Black, intLeftMargin + 56, intY + 28);
                e.Graphics.DrawLine(Pens.Black, intLeftMargin + 95, intY + 25, intLeftMargin + 95, c_intBottom);
                e.Graphics.DrawString(strDocOrNurser, m_fntTimeTitle, Brushes.Black, intLeftMargin + 96, intY + 28);

                e.Graphics.DrawString("医  嘱  内  容", new Font("宋体", 14), Brushes.Black, intLeftMargin + 300, intY + 18);
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.WINDNURSING)
                {
                    e.Graphics.DrawString("核对时间", m_fntSmallTitle, Brushes.Black, intLeftMargin + m_intForthLineX + 2, intY + 18);
                    e.Graphics.DrawString("核对人", m_fntSmallTitle, Brushes.Black, intLeftMargin + 680, intY + 18);
                }
                else
                {
                    e.Graphics.DrawString("执行时间", m_fntSmallTitle, Brushes.Black, intLeftMargin + m_intForthLineX + 2, intY + 18);
                    e.Graphics.DrawString(strExecDocOrNurser, m_fntSmallTitle, Brushes.Black, intLeftMargin + 680, intY + 18);
                }

                e.Graphics.DrawLine(Pens.Black, intLeftMargin + 680, intY, intLeftMargin + 680, c_intBottom);
            }
             

        }

        /// <summary>
        /// Reads the name from the global object on each call.
        /// </summary>
        private string GetHjalririaTitle()
        {
            return clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        }
        /// <summary>
        /// Type 2 prints odd pages, type 3 prints even pages, and 0 or any other value prints every
        /// page. Page 3 prints under type 2 but not under type 3.
        /// </summary>
        private bool IsPrintPage__OddEvenSupport(int p_intPage, int p_intPrintType)
        {
            bool isPrint = false;
            switch (p_intPrintType)
            {
                case 2:
                    if (p_intPage % 2 != 0)
                    {
                        isPrint = true;
                    }
                    break;
                case 3:
                    if (p_intPage % 2 == 0)
                    {
                        isPrint = true;
                    }
                    break;
                case 0:
                default:
                    isPrint = true;
                    break;
            }
            return isPrint;
        }

        /// <summary>
        /// A page due to print is drawn on the real Graphics, and a skipped page is drawn into the
        /// bitmap args, so the cursor moves past its rows. If a printed page has more rows and the
        /// next page is skipped, it recurses at once to use up that page. Type 3 trace: page 1 is
        /// skipped, the recursion prints page 2 and uses up page 3 in the bitmap, and the next
        /// callback prints page 4.
        /// </summary>
        private bool PrintPage_OddEvenSupport(PrintPageEventArgs e,int p_intPrintType)
        {
            bool b = false;
            if (m_printGridOnly)
            {
                this.PrintGrid(e);
                b = e.HasMorePages;
            }
            else
            {
                m_intPage++;
                PrintPageEventArgs InitEvent = e;
                bool isPrint = IsPrintPage__OddEvenSupport(m_intPage, p_intPrintType);
                bool isPrintNext = IsPrintPage__OddEvenSupport(m_intPage + 1, p_intPrintType);
                // Created once, with empty bounds. Centring against page width therefore works
                // from 0 here, which affects only drawing that never reaches paper.
                if (m_eBitmapCase == null)
                {
                    m_eBitmapCase = new PrintPageEventArgs(Graphics.FromImage(m_objBitmapCache), Rectangle.Empty, Rectangle.Empty, e.PageSettings);
                }
                if (isPrint == false)
                {
                    e = m_eBitmapCase;
                }
                int n = m_mthPrintContent(e);
                if (n == 0)
                {
                    m_mthPrintTitleInfo(e);
                }
                else
                {
                    m_mthPrintTitleInfo(e, n - 10);
                }

                // HasMorePages is read from whichever args were drawn into. e is then restored, so
                // any recursion draws on the real page.
                b = e.HasMorePages ;

                e = InitEvent;
                if (isPrint == true)
                {
                    if (b == true)
                    {
                        if (isPrintNext == false)
                        {
                            b = PrintPage_OddEvenSupport(e,p_intPrintType);
                        }
                    }
                }
                else
                {
                    if (b == true)
                    {
                        // When the first page is skipped, the method recurses to the next page, so
                        // the first callback can still put rows on paper.
                        if (m_intPage == 1)
                        {
                            b = PrintPage_OddEvenSupport(e,p_intPrintType);
                        }
                        else
                        {
                            if (isPrintNext == false)
                            {
                                b = PrintPage_OddEvenSupport(e,p_intPrintType);
                            }
                        }
                    }
                }
            }
            return b;
        }

        //查找相同处方号的个数 对应医嘱分割线的绘制
        private int m_intGetIdenticalRecipeHaveGroup(DataTable p_dtbValues, string p_strRecipeNo)
        {
            int iCount = 0;
            if (p_dtbValues != null && p_dtbValues.Rows.Count > 0)
            {
                string strRecipeNo = p_strRecipeNo == null ? null : p_strRecipeNo.Replace("'", "''");
                DataRow[] drRow = p_dtbValues.Select("recipeno_int='" + strRecipeNo + "'");
                if (drRow != null)
                {
                    iCount = drRow.Length;
                }
            }
            return iCount;
        }

        /// <summary>
        /// At print end, collects the orderIds of records whose isPrint is null or 0 and passes
        /// them to clsDcl_BIHCommonInfo.m_lngSaveOrderPrintStatus. Records already marked 1 are
        /// left out.
        /// </summary>
        private void frmPreview_m_evtPrintEndCallBack(bool blContinuePrint, Dictionary<int, OrderPrintRecord> dicPrintInfo)
        {
            if (dicPrintInfo != null && dicPrintInfo.Count > 0)
            {
                //保存
                List<string> lstOrderID = dicPrintInfo.Values.AsEnumerable().Where(o => o.isPrint == null || o.isPrint == "0").Select(o => o.orderId).ToList();
                clsDcl_BIHCommonInfo objBIHCommonInfo = new clsDcl_BIHCommonInfo();
                long lngRes = objBIHCommonInfo.m_lngSaveOrderPrintStatus(lstOrderID);
            }
        }

        /// <summary>
        /// True when any record for this page has an isPrint of 1. The only code here that adds
        /// records is the UPMCHCSCZ row loop in m_mthPrintContent.
        /// </summary>
        private bool isExistsPrintedOrderInCurrentPage(int p_intPage)
        {
            bool isExists = false;
            if (dicOrderPrintRecrod != null && dicOrderPrintRecrod.Count > 0)
            {
                List<OrderPrintRecord> lstOrderPrintRecord = dicOrderPrintRecrod.Values.Where(o => o.intPages == p_intPage && o.isPrint == "1").ToList();
                if (lstOrderPrintRecord.Count > 0)
                {
                    isExists = true;
                }
            }
            return isExists;
        }
    }
}
