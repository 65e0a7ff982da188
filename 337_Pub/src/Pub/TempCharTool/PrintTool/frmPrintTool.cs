/*
 * Shows a print preview of a list of TestGrid charts and prints them, working with a host Used
 * form whose date picker decides which days the charts show. The constructors read the printer
 * name from an XML file and list that printer's paper sizes. With a host form, Load splits the
 * days from InHjalririaDate into pages of ContainColumns days, kept in PageTime and cboPage at
 * matching indexes. Choosing a page or a custom date moves the host's date picker, updates the
 * page-number cell and redraws every grid into one preview bitmap. The three print buttons each
 * call fresh() to turn the margin boxes into hundredths of an inch, apply paper size, margins and
 * orientation, attach exactly one of three PrintPage handlers and call Print() PrintCount times;
 * those handlers share printTabIndex, which steps through Grid one sheet at a time and is reset by
 * the BeginPrint and EndPrint handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Pub.TempCharTool.Gui;
using jalmeDor;
using System.Xml;

namespace Pub.TempCharTool.PrintTool
{
    public partial class frmPrintTool : Form
    {
        /// <summary>
        /// Holds one double that DoubleToCM fills with a length in millimetres and CMToInt(MM)
        /// reads back; it does no unit checking of its own.
        /// </summary>
        public class MM
        {
            public MM() { }
            public double Value;
        }
        //毫米与百分之一英寸之间的换算系数
        private const double DTC = 3.9380953311920166;

        /// <summary>
        /// Each entry is a two-date array of start and end for one numbered page, with end equal to
        /// start plus ContainColumns days. Entry k matches item k in cboPage, which the handlers
        /// rely on when they read PageTime[cboPage.SelectedIndex] or PageTime[SelectedPage[...]].
        /// </summary>
        public List<DateTime[]> PageTime = new List<DateTime[]>();
        /// <summary>
        /// Kept parallel to cboPageMode.Items: entry i carries in Tag the PaperSize whose name sits
        /// at combo index i. m_mthSetPrinter fills both lists together, and every print path casts
        /// Items[cboPageMode.SelectedIndex].Tag back to PaperSize.
        /// </summary>
        List<ctlComboBox.Item> Items = new List<ctlComboBox.Item>();

        /// <summary>
        /// Start date of page 1; Load and ckbOnlyPrintData_CheckedChanged add multiples of
        /// ContainColumns days to it to build PageTime.
        /// </summary>
        private DateTime InHjalririaDate;
        /// <summary>
        /// Date passed in by the caller; shown in lblPageInfos at construction and written back to
        /// form.SetTime when the window closes.
        /// </summary>
        private DateTime Dtime;
        /// <summary>
        /// Host form whose date picker, AllDay data, BigCellConfig and tab controls are driven from
        /// here. Only the four-argument constructor sets it, and Load skips page building when it
        /// is null.
        /// </summary>
        private jalmeDor.Pub.TempCharTool.Gui.Used form;
        /// <summary>
        /// Charts drawn by freshPic into the preview bitmap and by the PrintPage handlers, which
        /// step through them with printTabIndex.
        /// </summary>
        private List<TestGrid> Grid;
        /// <summary>
        /// Cell in the last row, first column of Grid[0] whose text holds both 第 and 页; the page
        /// handlers overwrite it with the page number being shown or printed.
        /// </summary>
        private DrawCell PageCell;
        /// <summary>
        /// Value PageCell had when Load found it; it is put back when a custom date is picked and
        /// when the window closes.
        /// </summary>
        private object PageCellOldValue;
        /// <summary>
        /// Text alignment PageCell had when Load found it.
        /// </summary>
        private DevAge.Drawing.ContentAlignment Alignment;
        /// <summary>
        /// Set to true by btnSureSize; the print paths then build a PaperSize named Custom from
        /// txtWidth and txtHeight read as millimetres. Choosing a paper entry sets it back to
        /// false.
        /// </summary>
        bool isCustomPage = false;//是否从选择列表里面选择的页面
        /// <summary>
        /// Copied into HasMorePages at the end-of-sheet step and then cleared, so a true value
        /// applies to one sheet only.
        /// </summary>
        bool MorePage = false;
        /// <summary>
        /// 一天的数据
        /// 根据页面查找
        /// </summary>
        private List<List<jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.OneDayData>> AllDay = new List<List<jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.OneDayData>>();

        /// <summary>
        /// 一页中可打印天数的索引
        /// </summary>
        private int PrintDayIndex = 0;
        /// <summary>
        /// 当前页指向的日期
        /// </summary>
        public List<DateTime> DaysList = new List<DateTime>();
        /// <summary>
        /// 当前页中有数据的日期
        /// </summary>
        public List<DateTime> HasDataList = new List<DateTime>();
        private int stratPrintIndex = 0;
        /// <summary>
        /// Receives totalIndex from the PrintDocument constructor.
        /// </summary>
        private int EndPrintIndex = 0;
        private int PrintIndex = 0;
        /// <summary>
        /// Index into Grid of the chart the next PrintPage call draws. BeginPrint and EndPrint
        /// reset it to 0, so each Print() call starts from the first grid.
        /// </summary>
        private int printTabIndex = 0;
        /// <summary>
        /// Number of times each print button calls Print(); txtCopies_TextChanged updates it. Each
        /// call is a separate job, so 3 means three jobs.
        /// </summary>
        private int PrintCount = 1;
        /// <summary>
        /// left, right, top and bot are margins in hundredths of an inch set by fresh(). left and
        /// top have the printer's hard margins taken off there, and they also offset the grid
        /// origin inside the PrintPage handlers.
        /// </summary>
        private int left = 0;
        private int right = 0;
        private int top = 0;
        private int bot = 0;
        private int marginLeft = 0;
        private int marginTop = 0;

        /// <summary>
        /// Position inside SelectedPage of the next page PrintDocument1_PrintPage prints; reset by
        /// btnRange_Click and PrintDocument1_EndPrint.
        /// </summary>
        private int PrintPageIndex = 0;
        /// <summary>
        /// Zero-based page indexes chosen in frmSelectPage; each value indexes PageTime, and the
        /// value plus one is the printed page number.
        /// </summary>
        private List<int> SelectedPage = new List<int>();
       
        #region 构造函数
        /// <summary>
        /// Builds the form with no grids and no host form. The designer's PrintDocument is replaced
        /// here before m_mthSetPrinter sets its printer and reads its paper sizes, and
        /// InitializeComponent must come first because m_mthSetPrinter fills cboPageMode.
        /// </summary>
        public frmPrintTool()
        {
            InitializeComponent();
            printDocument1 = new PrintDocument();
            m_mthSetPrinter();
        }

        /// <summary>
        /// A non-null doc replaces the new PrintDocument before m_mthSetPrinter runs, so the
        /// configured printer and paper list apply to the caller's document; a null doc keeps the
        /// new one.
        /// </summary>
        public frmPrintTool(PrintDocument doc,int totalIndex)
        {
            InitializeComponent();
            printDocument1 = new PrintDocument();
            if(doc != null)
            printDocument1 = doc;
            m_mthSetPrinter();
            EndPrintIndex = totalIndex;
        }

        /// <summary>
        /// Keeps the grid list for preview and printing; form stays null, so Load draws the preview
        /// without building a page list.
        /// </summary>
        public frmPrintTool(List<TestGrid> grid)
        {
            InitializeComponent();
            printDocument1 = new PrintDocument();
            m_mthSetPrinter();
            Grid = grid;
        }
        /// <summary>
        /// Setup with a host form: the host, the given date and the page-1 start date are stored so
        /// that Load can build PageTime and find PageCell.
        /// </summary>
        public frmPrintTool(List<TestGrid> grid, jalmeDor.Pub.TempCharTool.Gui.Used Form, DateTime dtime,DateTime inHjalririaDate)
        {
            InitializeComponent();
            printDocument1 = new PrintDocument();
            m_mthSetPrinter();
            Grid = grid;
            form = Form;
            Dtime = dtime;
            InHjalririaDate = inHjalririaDate;
            // ToLongDateString uses the current culture's long date pattern, so the label follows
            // the machine's regional settings.
            lblPageInfos.Text = Dtime.ToLongDateString();
        }

        #endregion

        #region 选择页码

        /// <summary>
        /// Shows the chosen numbered page: moves the host's date picker to the page's start date,
        /// labels PageCell with the page number and redraws the preview. cboPage only gets items
        /// from Load or ckbOnlyPrintData_CheckedChanged, both of which read form first, so form is
        /// set here.
        /// </summary>
        private void cboPage_SelectedIndexChanged(object sender, EventArgs e)
        {
           
                picViewer.Focus();

                // Unchecking hides dateTimePicker1 through its CheckedChanged handler; a numbered
                // page takes the place of any custom start date.
                ckb_blnIsSelectCustomDate.Checked = false;
                // Element 0 of the PageTime pair is the page's start date, which is also what the
                // host's date picker receives next.
                lblPageInfos.Text = PageTime[cboPage.SelectedIndex][0].ToLongDateString();

                //到说定的页面
                form.ctlCustomDateTimePick.Value = PageTime[cboPage.SelectedIndex][0];

                #region 第N页xx
                if (PageCell != null)
                {
                    // SelectedIndex is zero-based, so index 2 produces 第3页.
                    PageCell.Value = PublicMethod.TurnToRichText("第" + (cboPage.SelectedIndex + 1).ToString() + "页");
                    PageCell.View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                }
                #endregion

                // Redraws the preview after the host has moved to the new page.
                freshPic();
        }

        /// <summary>
        /// Draws every grid, stacked vertically, into one bitmap and passes it to ViewPic. Each
        /// grid takes getHeight() + 50 + top rows; with two grids 500 high and top 52 the bitmap is
        /// 2 × 602 = 1204 high.
        /// </summary>
        private void freshPic()
        {
            int maxX = 0, MaxY = 0;
            foreach (TestGrid g in Grid)
            {
                // maxX ends as 30 more than the last width that beat the running value: widths 800
                // then 820 give 830, since 820 is not above 830.
                if (g.getWidth() > maxX)
                    maxX = g.getWidth() + 30;
                // top is the top margin from fresh(), added here as extra pixel spacing; it stays
                // 0 until a print button, a unit radio button or btnRange has called fresh().
                MaxY += g.getHeight() + 50 +  top ;
            }
            // An empty Grid, or one whose widths are all 0, leaves a side at 0, and new Bitmap
            // then throws ArgumentException.
            Bitmap newBitmap = new Bitmap(maxX, MaxY);

            foreach (TestGrid g in Grid)
            {
                // OpenDrawLine must be true for the curve block below to run for a grid.
                g.OpenDrawLine = true ;
            }
            #region 绘制背景
            Graphics _graphics = Graphics.FromImage(newBitmap);

            // shouldStop and buttonType are ref outputs of Draw that the preview does not read.
            bool shouldStop = false;
            string buttonType = "";
            _graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            _graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            _graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            int y = 0;
            for (int i = 0; i < Grid.Count; i++)
            {
                // Each grid is drawn at scale 1 into a rectangle 30 taller than the grid, starting
                // at the running y.
                Grid[i].Draw(_graphics, ref shouldStop, ref buttonType, new RectangleF(0, y, Grid[i].getWidth(), Grid[i].getHeight() + 30), 1,false);
                // Curves are drawn only when the grid has day data, Y scales, big-cell config and
                // an X scale; otherwise only the table appears.
                if (Grid[i].OpenDrawLine && Grid[i].AllDayData != null && Grid[i].ScaleYs != null && Grid[i].BigCellConfig != null && Grid[i].scaleX != null && Grid[i].AllDayData.Count > 0)
                {
                    // getData returns one PointData per series, with points in PointF and a
                    // FastDown list read at the same indexes.
                    List<TestGrid.PointData> test = Grid[i].getData(Grid[i].AllDayData, Grid[i].ScaleYs, Grid[i].BigCellConfig, Grid[i].scaleX);
                    List<PointF> Point = new List<PointF>();
                    // MarkChange gathers points that lie within 4 units of another plotted point
                    // on both axes; it is passed to every DrawLine call.
                    List<PointF> MarkChange = new List<PointF>();
                    foreach (TestGrid.PointData p in test)
                    {
                        for (int index = 0; index < p.PointF.Count; index++)
                        {
                            // Points whose X is 10000 split a series into separate runs and are
                            // left out of the overlap check.
                            if (p.PointF[index].X != 10000f)
                            {
                                foreach (PointF pf in Point)
                                {
                                    // Each point is compared with all earlier points of every
                                    // series, and both members of a close pair are added once.
                                    // Example: (100,50) and (102,53) differ by 2 and 3, so both
                                    // are marked; (100,50) and (105,50) are not.
                                    if (Math.Abs(pf.X - p.PointF[index].X) < 4)
                                    {
                                        if (Math.Abs(pf.Y - p.PointF[index].Y) < 4)
                                        {
                                            if (!MarkChange.Contains(p.PointF[index]))
                                            {
                                                MarkChange.Add(p.PointF[index]);
                                            }
                                            if (!MarkChange.Contains(pf))
                                            {
                                                MarkChange.Add(pf);
                                            }
                                        }
                                    }
                                }
                                Point.Add(p.PointF[index]);
                            }
                        }
                    }
                    foreach (TestGrid.PointData p in test)
                    {
                        // Point2 and down collect one unbroken run of points and their FastDown
                        // partners.
                        List<PointF> Point2 = new List<PointF>();
                        List<PointF> down = new List<PointF>();
                        for (int index = 0; index < p.PointF.Count; index++)
                        {
                            // A break point sends the current run to DrawLine, starts new lists
                            // and is removed from PointF; index-- makes the next step read the
                            // element that moved into this slot.
                            if (p.PointF[index].X == 10000f)
                            {
                                PublicMethod.DrawLine(Point2, down, _graphics, p.LineColor, p.DarwType, 0, y, MarkChange, p.LampDrawMark);
                                Point2 = new List<PointF>();
                                down = new List<PointF>();
                                p.PointF.RemoveAt(index);
                                index--;
                            }
                            else
                            {
                                Point2.Add(p.PointF[index]);
                                down.Add(p.FastDown[index]);
                            }

                        }
                        // Draws the run left after the last break, which may be empty.
                        PublicMethod.DrawLine(Point2, down, _graphics, p.LineColor, p.DarwType, 0, y, MarkChange, p.LampDrawMark);
                    }
                }
                // Steps by the same amount used to size the bitmap, so each grid lands inside it.
                y += Grid[i].getHeight() + 50 +top ;
            }
            #endregion

            // new Bitmap(newBitmap) makes a copy of the drawing; the ViewPic setter then sizes and
            // centres picViewer around it.
            ViewPic = new Bitmap(newBitmap);
        }

        #region 窗体Load
        /// <summary>
        /// With a host form, Load finds the page-number cell, clears the host's data-only box and
        /// builds PageTime and cboPage; in every case it then draws the preview.
        /// </summary>
        private void frmPrintTool_Load(object sender, EventArgs e)
        {
            if(form!=null)
            {
                #region 第N页
                // Grid[0] must exist whenever a host form is set.
                TestGrid gri = Grid[0];
                // The page-number cell is only looked for in the last row, first column.
                DrawCell cc = gri[gri.RowsCount - 1, 0] as DrawCell;
                if (cc != null)
                {
                    string str = cc.DisplayText;
                    // Only a cell whose text contains both 第 and 页 is kept; otherwise PageCell
                    // stays null and every page-label step is skipped.
                    if (str.Contains("第") && str.Contains("页"))
                    {
                        this.Alignment = cc.View.TextAlignment;
                        this.PageCell = cc;
                        this.PageCellOldValue = PageCell.Value;
                    }
                }
                #endregion

                // Starts with the host's only-display-data box cleared, matching ckbOnlyPrintData,
                // which starts unchecked.
                form.ckbOnlyDisplayData.Checked = false;
                // ContainColumns of the first big-cell config is the number of days per page.
                int dayCount = form.BigCellConfig[0].ContainColumns;
                int idx = 1;
                // Page k covers InHjalririaDate + (k-1)·dayCount up to InHjalririaDate + k·dayCount.
                // The loop ends after the first page whose end is later than now, so there is
                // always at least one page. For example, with admission on 1 Mar, 7 columns and
                // today 10 Mar, the pages are 1–8 Mar and 8–15 Mar. Each page's end equals the
                // next page's start. ContainColumns must be positive. With 0 the date never moves,
                // and the loop never ends for a past admission date.
                for (int rangerDay = dayCount; ; rangerDay += dayCount)
                {
                    DateTime day = InHjalririaDate.AddDays(rangerDay);
                    PageTime.Add(new DateTime[] { day.AddDays(-dayCount), day });
                    // Item k is added to cboPage together with PageTime entry k, which keeps the
                    // two lists index-aligned.
                    cboPage.Items.Add(idx.ToString() + "----------" + day.AddDays(-dayCount).ToLongDateString());
                    if (day > DateTime.Now)
                    {
                        break;
                    }
                    idx++;
                }
            }
            // Runs even without a host form and draws whatever Grid holds.
            freshPic();
            
        }

        #endregion
        #endregion
        /// <summary>
        /// Divides hundredths of an inch by DTC to get millimetres; 827 / 3.9380953 gives about
        /// 210.0.
        /// </summary>
        public static MM DoubleToCM(double d)
        {
            double dTmp = (double)d / DTC;
            MM mm = new MM();
            mm.Value = dTmp;
            return mm;
        }
        /// <summary>
        /// Multiplies millimetres by DTC and truncates toward zero: 18 mm gives 70.89, returned as
        /// 70.
        /// </summary>
        public static int CMToInt(MM mm)
        {
            double dTmp = (double)mm.Value * DTC;
            return (int)dTmp;
        }
        /// <summary>
        /// Parses the text before converting. double.Parse uses the current culture and throws
        /// FormatException on empty or non-numeric text. "297" gives 1169.6, truncated to 1169.
        /// </summary>
        public static int CMToInt(string str)
        {
            double dTmp = double.Parse(str) * DTC;
            return (int)dTmp;
        }
        #region 打印当前
        /// <summary>
        /// Prints every grid with the current settings. fresh() runs first so that left, right, top
        /// and bot match the margin boxes before Margins is built from them.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            fresh();
            // Printing is refused with a message while the document's printer name is "test".
            if (printDocument1.PrinterSettings.PrinterName == "test")
            {
                jalmeDor.Pub.TempCharTool.Gui.MessageBox.Show("请先配置三测表打印机！", "提示");
                return;
            }

            // Needs a selected paper entry and non-empty width text before page settings are
            // built.
            if (cboPageMode.SelectedIndex < 0 || string.IsNullOrEmpty(cboPageMode.Text) || string.IsNullOrEmpty(txtWidth.Text) || string.IsNullOrEmpty(txtWidth.Text))
            {
                jalmeDor.Pub.TempCharTool.Gui.MessageBox.Show("请先选择纸张大小！", "提示");
                return;
            }

            // A preset size comes from the Tag of the Items entry at the combo index. A custom
            // size converts txtWidth and txtHeight from millimetres, so 210 × 297 becomes 827 ×
            // 1169 hundredths of an inch.
            if (!isCustomPage)
            {
                
                printDocument1.DefaultPageSettings.PaperSize = Items[cboPageMode.SelectedIndex].Tag as PaperSize;
            }
            else
            {
                printDocument1.DefaultPageSettings.PaperSize = new PaperSize("Custom", CMToInt(txtWidth.Text), CMToInt(txtHeight.Text));
            }

            #region 边距
            // Margins takes hundredths of an inch, the unit fresh() produced.
            printDocument1.DefaultPageSettings.Margins = new Margins(left, right, top, bot);
            #endregion

            #region 横向
            printDocument1.DefaultPageSettings.Landscape = cbkLandScape.Checked;
            #endregion

            // BeginPrint and EndPrint reset printTabIndex for each job in the copies loop below.
            printDocument1.BeginPrint+=new PrintEventHandler(printDocument1_BeginPrint);
            printDocument1.EndPrint += new PrintEventHandler(printDocument1_EndPrint);
            // Every page handler is detached before one is attached, so only this handler runs
            // whichever button was used before.
            printDocument1.PrintPage -= new PrintPageEventHandler(printDocument1_PrintPage);
            printDocument1.PrintPage -= new PrintPageEventHandler(PrintDocument1_PrintPage);
            printDocument1.PrintPage -= new PrintPageEventHandler(printDocument2_PrintPage);
            printDocument1.PrintPage += new PrintPageEventHandler(printDocument1_PrintPage);
            // Each pass is a separate job; a PrintCount of 0 or less prints nothing.
            for (int i = 0; i < PrintCount; i++)
            {
                printDocument1.Print();
            }
        }
        /// <summary>
        /// Draws one sheet per call, stepping through Grid with printTabIndex. In auto-width mode,
        /// which the designer leaves checked and hidden, each grid is scaled to the page width and
        /// fills one sheet. Otherwise the grid's own Draw(e, …) handles pagination and reports back
        /// through its ref outputs.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            bool shouldStop = false;
            String buttonType = "";
            // Once every grid is done the handler returns with HasMorePages still false, which
            // ends the job.
            if (printTabIndex == Grid.Count)
                return;
            if (ckbAutoWidthPrint.Checked)
            {
                // canPrint filters by 1-based grid position. The two boxes' handlers keep at most
                // one of them checked, and Odd is tested last.
                bool canPrint = true;
                if (ckbPrintEven.Checked)
                {
                    canPrint = !IsOdd(printTabIndex+1);
                }
                if (ckbPrintOdd.Checked)
                {
                    canPrint = IsOdd(printTabIndex+1);
                }
                if (canPrint)
                {
                    float yuFloat = 1f;
                    // The scale makes the grid width fill the margin width less the hard X margin.
                    // Example: a grid 1000 wide, MarginBounds.Width 760 and HardMarginX 20 give
                    // 740 / 1000 = 0.74.
                    yuFloat = 1f / (Grid[printTabIndex].getWidth() / (float)(e.MarginBounds.Width - printDocument1.DefaultPageSettings.HardMarginX));
                    e.Graphics.ScaleTransform(yuFloat, yuFloat);
                    // The origin is divided by the scale so that, after ScaleTransform, the grid
                    // starts at (left, top) in page units: left 50 becomes 67.6, which is drawn at
                    // 50. The rectangle is 300 taller than the grid.
                    Grid[printTabIndex].Draw(e.Graphics, ref shouldStop, ref buttonType, new RectangleF(left / yuFloat, (top) / yuFloat, (float)Grid[printTabIndex].getWidth(), (float)Grid[printTabIndex].getHeight() + 300),  yuFloat, true);
                    // Same overlap marking and run-by-run drawing as in freshPic, with the origin
                    // shifted by the scaled margins instead of a running y.
                    if (Grid[printTabIndex].OpenDrawLine && Grid[printTabIndex].AllDayData != null && Grid[printTabIndex].ScaleYs != null && Grid[printTabIndex].BigCellConfig != null && Grid[printTabIndex].scaleX != null && Grid[printTabIndex].AllDayData.Count > 0)
                    {
                        List<TestGrid.PointData> test = Grid[printTabIndex].getData(Grid[printTabIndex].AllDayData, Grid[printTabIndex].ScaleYs, Grid[printTabIndex].BigCellConfig, Grid[printTabIndex].scaleX);

                        List<PointF> Point = new List<PointF>();
                        List<PointF> MarkChange = new List<PointF>();
                        foreach (TestGrid.PointData p in test)
                        {
                            for (int index = 0; index < p.PointF.Count; index++)
                            {
                                if (p.PointF[index].X != 10000f)
                                {
                                    foreach (PointF pf in Point)
                                    {
                                        if (Math.Abs(pf.X - p.PointF[index].X) < 4)
                                        {
                                            if (Math.Abs(pf.Y - p.PointF[index].Y) < 4)
                                            {
                                                if (!MarkChange.Contains(p.PointF[index]))
                                                {
                                                    MarkChange.Add(p.PointF[index]);
                                                }
                                                if (!MarkChange.Contains(pf))
                                                {
                                                    MarkChange.Add(pf);
                                                }
                                            }
                                        }
                                    }
                                    Point.Add(p.PointF[index]);
                                }
                            }
                        }
                        foreach (TestGrid.PointData p in test)
                        {
                            List<PointF> Point2 = new List<PointF>();
                            List<PointF> down = new List<PointF>();
                            for (int index = 0; index < p.PointF.Count; index++)
                            {
                                if (p.PointF[index].X == 10000f)
                                {
                                    PublicMethod.DrawLine(Point2, down, e.Graphics, p.LineColor, p.DarwType,left/yuFloat, top / yuFloat, MarkChange, p.LampDrawMark);

                                    Point2 = new List<PointF>();
                                    down = new List<PointF>();
                                    p.PointF.RemoveAt(index);
                                    index--;
                                }
                                else
                                {
                                    Point2.Add(p.PointF[index]);
                                    down.Add(p.FastDown[index]);
                                }
                            }
                            PublicMethod.DrawLine(Point2, down, e.Graphics, p.LineColor, p.DarwType, left / yuFloat, top / yuFloat, MarkChange, p.LampDrawMark);
                        }
                    }
                }
                else
                {
                    // When the current grid is filtered out, the next grid prints on this sheet
                    // instead, scaled to the full margin width without taking off the hard margin.
                    printTabIndex++;
                    if (printTabIndex < Grid.Count)
                    {

                        float yuFloat = 1f;
                        yuFloat = 1f / ((float)Grid[printTabIndex].getWidth() / (float)(e.MarginBounds.Width));
                        e.Graphics.ScaleTransform(yuFloat, yuFloat);
                        Grid[printTabIndex].Draw(e.Graphics, ref shouldStop, ref buttonType, new RectangleF(left / yuFloat, (top) / yuFloat, (float)Grid[printTabIndex].getWidth(),(float) Grid[printTabIndex].getHeight() + 300), yuFloat, true);
                        if (Grid[printTabIndex].OpenDrawLine && Grid[printTabIndex].AllDayData != null && Grid[printTabIndex].ScaleYs != null && Grid[printTabIndex].BigCellConfig != null && Grid[printTabIndex].scaleX != null && Grid[printTabIndex].AllDayData.Count > 0)
                        {
                            List<TestGrid.PointData> test = Grid[printTabIndex].getData(Grid[printTabIndex].AllDayData, Grid[printTabIndex].ScaleYs, Grid[printTabIndex].BigCellConfig, Grid[printTabIndex].scaleX);

                            List<PointF> Point = new List<PointF>();
                            List<PointF> MarkChange = new List<PointF>();
                            foreach (TestGrid.PointData p in test)
                            {
                                for (int index = 0; index < p.PointF.Count; index++)
                                {
                                    if (p.PointF[index].X != 10000f)
                                    {
                                        foreach (PointF pf in Point)
                                        {
                                            if (Math.Abs(pf.X - p.PointF[index].X) < 4)
                                            {
                                                if (Math.Abs(pf.Y - p.PointF[index].Y) < 4)
                                                {
                                                    if (!MarkChange.Contains(p.PointF[index]))
                                                    {
                                                        MarkChange.Add(p.PointF[index]);
                                                    }
                                                    if (!MarkChange.Contains(pf))
                                                    {
                                                        MarkChange.Add(pf);
                                                    }
                                                }
                                            }
                                        }
                                        Point.Add(p.PointF[index]);
                                    }
                                }
                            }
                            foreach (TestGrid.PointData p in test)
                            {
                                List<PointF> Point2 = new List<PointF>();
                                List<PointF> down = new List<PointF>();
                                for (int index = 0; index < p.PointF.Count; index++)
                                {
                                    if (p.PointF[index].X == 10000f)
                                    {
                                        PublicMethod.DrawLine(Point2, down, e.Graphics, p.LineColor, p.DarwType, left / yuFloat, top / yuFloat, MarkChange, p.LampDrawMark);
                                        Point2 = new List<PointF>();
                                        down = new List<PointF>();
                                        p.PointF.RemoveAt(index);
                                        index--;
                                    }
                                    else
                                    {
                                        Point2.Add(p.PointF[index]);
                                        down.Add(p.FastDown[index]);
                                    }
                                }
                                PublicMethod.DrawLine(Point2, down, e.Graphics, p.LineColor, p.DarwType, left / yuFloat, top / yuFloat, MarkChange, p.LampDrawMark);
                            }
                        }
                    }
                }
                e.HasMorePages = MorePage;
                if (MorePage)
                    MorePage = false;
                // After drawing, printTabIndex moves past the grid just printed. With a parity
                // filter, another sheet is asked for only if a grid lies beyond the next one,
                // because the next one will be skipped. With 4 grids and odd only: sheet 1 prints
                // grid 0; sheet 2 skips grid 1, prints grid 2 and leaves printTabIndex at 3; 3 + 1
                // < 4 fails, so printing stops after grids 0 and 2.
                printTabIndex++;
                if (ckbPrintEven.Checked)
                    if (printTabIndex + 1 < Grid.Count)
                        e.HasMorePages = true;
                if (ckbPrintOdd.Checked)
                    if (printTabIndex + 1 < Grid.Count)
                        e.HasMorePages = true;
                // Without a filter, any grid still left asks for another sheet.
                if (!ckbPrintEven.Checked && !ckbPrintOdd.Checked)
                    if (printTabIndex < Grid.Count)
                        e.HasMorePages = true;
            }
            // Tested again instead of using else. The box does not change during a job, so only
            // one of the two blocks runs.
            if (!ckbAutoWidthPrint.Checked)
            {
                bool go = true; bool shouldChangePage= false;
           
                // The grid's own paginating Draw gets the parity flags, and its ref outputs decide
                // what follows: shouldStop asks for another sheet, a false go with more pages
                // asked for causes a second Draw on this sheet, and shouldChangePage moves on to
                // the next grid.
                Grid[printTabIndex].Draw(e, ref shouldStop, ref buttonType, ckbPrintOdd.Checked, ckbPrintEven.Checked, ref go, ref shouldChangePage);
                if (shouldStop)
                    e.HasMorePages = shouldStop;
                if (!go)
                {
                    if (e.HasMorePages)
                    {
                        Grid[printTabIndex].Draw(e, ref shouldStop, ref buttonType, ckbPrintOdd.Checked, ckbPrintEven.Checked, ref go, ref shouldChangePage);
                    }
                }
                // Moving on to the next grid asks for another sheet while any grid remains.
                if (shouldChangePage)
                {
                    e.HasMorePages = MorePage;
                    if (MorePage)
                        MorePage = false;
                    printTabIndex++;
                    if (printTabIndex < Grid.Count)
                        e.HasMorePages = true;
                }
            }
        }
        #endregion

        #region 页面大小设置
        /// <summary>
        /// Switches printing to the typed width and height. The red text shows that they override
        /// the selected paper entry until a paper is chosen again.
        /// </summary>
        private void btnSureSize_Click(object sender, EventArgs e)
        {
            isCustomPage = true;
            txtWidth.ForeColor = Color.Red;
            txtHeight.ForeColor = Color.Red;
        }

        /// <summary>
        /// 获取给定数的奇偶性
        /// </summary>
        /// <param name="n">给定的整数类型的数</param>
        /// <returns>如果是奇数返回True,否则返回False</returns>
        public static bool IsOdd(int n)
        {
            // n % 2 is 1 or -1 for odd n and 0 for even n, and any nonzero int converts to true:
            // IsOdd(3) and IsOdd(-3) are true, IsOdd(4) is false.
            return Convert.ToBoolean(n % 2);
        }
        /// <summary>
        /// Choosing a preset paper cancels the custom size and shows the paper's size in
        /// millimetres rounded to two places, for example 827 → 210 and 1169 → 296.84, whatever the
        /// unit radio button shows.
        /// </summary>
        private void cboPageMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            isCustomPage = false;
            txtWidth.ForeColor = Color.Black;
            txtHeight.ForeColor = Color.Black;

            #region 更改纸张大小
            PaperSize p = Items[cboPageMode.SelectedIndex].Tag as PaperSize;
            txtWidth.Text = Math.Round(DoubleToCM(p.Width).Value, 2).ToString();
            txtHeight.Text = Math.Round(DoubleToCM(p.Height).Value, 2).ToString();
            #endregion
        }

        #endregion

        /// <summary>
        /// Page handler for btnPrintSelect. It follows the same flow as printDocument1_PrintPage,
        /// and also resets PrintDayIndex whenever it moves to the next grid and calls calthePrint,
        /// whose body is empty, before each draw.
        /// </summary>
        private void printDocument2_PrintPage(object sender, PrintPageEventArgs e)
        {
            bool shouldStop = false;
            String buttonType = "";
            if (printTabIndex == Grid.Count)
                return;
            if (ckbAutoWidthPrint.Checked)
            {
                bool canPrint = true;
                if (ckbPrintEven.Checked)
                {
                    canPrint = !IsOdd(printTabIndex + 1);
                }
                if (ckbPrintOdd.Checked)
                {
                    canPrint = IsOdd(printTabIndex + 1);
                }
                if (canPrint)
                {
                    float yuFloat = 1f;
                    // Same page-width scale as in printDocument1_PrintPage.
                    yuFloat = 1f / (Grid[printTabIndex].getWidth() / (float)(e.MarginBounds.Width - printDocument1.DefaultPageSettings.HardMarginX));
                    calthePrint();
                    e.Graphics.ScaleTransform(yuFloat, yuFloat);
                    Grid[printTabIndex].Draw(e.Graphics, ref shouldStop, ref buttonType, new RectangleF(left / yuFloat, (top)  / yuFloat, (float)Grid[printTabIndex].getWidth(), (float)Grid[printTabIndex].getHeight() + 300),  yuFloat, true);
                    if (Grid[printTabIndex].OpenDrawLine && Grid[printTabIndex].AllDayData != null && Grid[printTabIndex].ScaleYs != null && Grid[printTabIndex].BigCellConfig != null && Grid[printTabIndex].scaleX != null && Grid[printTabIndex].AllDayData.Count > 0)
                    {
                        List<TestGrid.PointData> test = Grid[printTabIndex].getData(Grid[printTabIndex].AllDayData, Grid[printTabIndex].ScaleYs, Grid[printTabIndex].BigCellConfig, Grid[printTabIndex].scaleX);

                        List<PointF> Point = new List<PointF>();
                        List<PointF> MarkChange = new List<PointF>();
                        foreach (TestGrid.PointData p in test)
                        {
                            for (int index = 0; index < p.PointF.Count; index++)
                            {
                                if (p.PointF[index].X != 10000f)
                                {
                                    foreach (PointF pf in Point)
                                    {
                                        if (Math.Abs(pf.X - p.PointF[index].X) < 4)
                                        {
                                            if (Math.Abs(pf.Y - p.PointF[index].Y) < 4)
                                            {
                                                if (!MarkChange.Contains(p.PointF[index]))
                                                {
                                                    MarkChange.Add(p.PointF[index]);
                                                }
                                                if (!MarkChange.Contains(pf))
                                                {
                                                    MarkChange.Add(pf);
                                                }
                                            }
                                        }
                                    }
                                    Point.Add(p.PointF[index]);
                                }
                            }
                        }
                        foreach (TestGrid.PointData p in test)
                        {
                            List<PointF> Point2 = new List<PointF>();
                            List<PointF> down = new List<PointF>();
                            for (int index = 0; index < p.PointF.Count; index++)
                            {
                                if (p.PointF[index].X == 10000f)
                                {
                                    PublicMethod.DrawLine(Point2, down, e.Graphics, p.LineColor, p.DarwType, left / yuFloat, top / yuFloat, MarkChange, p.LampDrawMark);

                                    Point2 = new List<PointF>();
                                    down = new List<PointF>();
                                    p.PointF.RemoveAt(index);
                                    index--;
                                }
                                else
                                {
                                    Point2.Add(p.PointF[index]);
                                    down.Add(p.FastDown[index]);
                                }
                            }
                            PublicMethod.DrawLine(Point2, down, e.Graphics, p.LineColor, p.DarwType, left / yuFloat, top / yuFloat, MarkChange, p.LampDrawMark);
                        }
                    }
                }
                else
                {
                    printTabIndex++;
                    if (printTabIndex < Grid.Count)
                    {

                        float yuFloat = 1f;
                        yuFloat = 1f / ((float)Grid[printTabIndex].getWidth() / (float)(e.MarginBounds.Width));
                        calthePrint();
                        e.Graphics.ScaleTransform(yuFloat, yuFloat);
                        Grid[printTabIndex].Draw(e.Graphics, ref shouldStop, ref buttonType, new RectangleF(left / yuFloat,( top) / yuFloat, (float)Grid[printTabIndex].getWidth(), (float)Grid[printTabIndex].getHeight() + 300),  yuFloat, true);
                        if (Grid[printTabIndex].OpenDrawLine && Grid[printTabIndex].AllDayData != null && Grid[printTabIndex].ScaleYs != null && Grid[printTabIndex].BigCellConfig != null && Grid[printTabIndex].scaleX != null && Grid[printTabIndex].AllDayData.Count > 0)
                        {
                            List<TestGrid.PointData> test = Grid[printTabIndex].getData(Grid[printTabIndex].AllDayData, Grid[printTabIndex].ScaleYs, Grid[printTabIndex].BigCellConfig, Grid[printTabIndex].scaleX);

                            List<PointF> Point = new List<PointF>();
                            List<PointF> MarkChange = new List<PointF>();
                            foreach (TestGrid.PointData p in test)
                            {
                                for (int index = 0; index < p.PointF.Count; index++)
                                {
                                    if (p.PointF[index].X != 10000f)
                                    {
                                        foreach (PointF pf in Point)
                                        {
                                            if (Math.Abs(pf.X - p.PointF[index].X) < 4)
                                            {
                                                if (Math.Abs(pf.Y - p.PointF[index].Y) < 4)
                                                {
                                                    if (!MarkChange.Contains(p.PointF[index]))
                                                    {
                                                        MarkChange.Add(p.PointF[index]);
                                                    }
                                                    if (!MarkChange.Contains(pf))
                                                    {
                                                        MarkChange.Add(pf);
                                                    }
                                                }
                                            }
                                        }
                                        Point.Add(p.PointF[index]);
                                    }
                                }
                            }
                            foreach (TestGrid.PointData p in test)
                            {
                                List<PointF> Point2 = new List<PointF>();
                                List<PointF> down = new List<PointF>();
                                for (int index = 0; index < p.PointF.Count; index++)
                                {
                                    if (p.PointF[index].X == 10000f)
                                    {
                                        PublicMethod.DrawLine(Point2, down, e.Graphics, p.LineColor, p.DarwType, left / yuFloat, top / yuFloat, MarkChange, p.LampDrawMark);
                                        Point2 = new List<PointF>();
                                        down = new List<PointF>();
                                        p.PointF.RemoveAt(index);
                                        index--;
                                    }
                                    else
                                    {
                                        Point2.Add(p.PointF[index]);
                                        down.Add(p.FastDown[index]);
                                    }
                                }
                                PublicMethod.DrawLine(Point2, down, e.Graphics, p.LineColor, p.DarwType, left / yuFloat, top / yuFloat, MarkChange, p.LampDrawMark);
                            }
                        }
                    }
                }
                e.HasMorePages = MorePage;
                if (MorePage)
                    MorePage = false;
                printTabIndex++;
                // PrintDayIndex goes back to 0 each time a grid is finished.
                PrintDayIndex = 0;
                // Same sheet-count rule as in printDocument1_PrintPage.
                if (ckbPrintEven.Checked)
                    if (printTabIndex + 1 < Grid.Count)
                        e.HasMorePages = true;
                if (ckbPrintOdd.Checked)
                    if (printTabIndex + 1 < Grid.Count)
                        e.HasMorePages = true;
                if (!ckbPrintEven.Checked && !ckbPrintOdd.Checked)
                    if (printTabIndex < Grid.Count)
                        e.HasMorePages = true;
            }
            // Paginating path; apart from the PrintDayIndex reset it matches
            // printDocument1_PrintPage.
            if (!ckbAutoWidthPrint.Checked)
            {
                calthePrint();
                bool go = true; bool shouldChangePage = false;
                Grid[printTabIndex].Draw(e, ref shouldStop, ref buttonType, ckbPrintOdd.Checked, ckbPrintEven.Checked, ref go, ref shouldChangePage);
                if (shouldStop)
                    e.HasMorePages = shouldStop;
                if (!go)
                {
                    if (e.HasMorePages)
                    {
                        Grid[printTabIndex].Draw(e, ref shouldStop, ref buttonType, ckbPrintOdd.Checked, ckbPrintEven.Checked, ref go, ref shouldChangePage);
                    }
                }
                if (shouldChangePage)
                {
                    e.HasMorePages = MorePage;
                    if (MorePage)
                        MorePage = false;
                    printTabIndex++;
                    PrintDayIndex = 0;
                    if (printTabIndex < Grid.Count)
                        e.HasMorePages = true;
                }
            }


        }

        #region 打印所选天数
        /// <summary>
        /// Lets the user pick days in SelectDate and then prints through printDocument2_PrintPage.
        /// The dialog gets the days-per-page count and this form, and its date panel is given every
        /// distinct day that has data in the host's AllDay.
        /// </summary>
        private void btnPrintSelect_Click(object sender, EventArgs e)
        {
            fresh();
             if (cboPageMode.SelectedIndex < 0 || string.IsNullOrEmpty(cboPageMode.Text) || string.IsNullOrEmpty(txtWidth.Text) || string.IsNullOrEmpty(txtWidth.Text))
            {
                jalmeDor.Pub.TempCharTool.Gui.MessageBox.Show("请先选择纸张大小！", "提示");
                return;
            }
                jalmeDor.Pub.TempCharTool.PrintTool.SelectDate frm = new jalmeDor.Pub.TempCharTool.PrintTool.SelectDate(form.BigCellConfig[0].ContainColumns,this);
                foreach (List<jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.OneDayData> list in form.AllDay)
                {
                    foreach (jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.OneDayData one in list)
                    {
                        // .Date drops the time of day, and the Contains test keeps each day in the
                        // list only once.
                        if (!frm.ctlCustomDateTimePickDatePanel1.HasDate.Contains(Convert.ToDateTime(one.Date).Date))
                            frm.ctlCustomDateTimePickDatePanel1.HasDate.Add(Convert.ToDateTime(one.Date).Date);
                    }
                }
                // ShowDialog blocks until the picker closes; its result is not checked, only
                // DaysList is.
                frm.ShowDialog();
                // The host's DateLst is pointed at this form's DaysList, and when that list is
                // empty after the dialog nothing is printed.
                form.DateLst = DaysList;
                    if (DaysList.Count == 0)
                        return;
                    if (!isCustomPage)
                    {
                        printDocument1.DefaultPageSettings.PaperSize = Items[cboPageMode.SelectedIndex].Tag as PaperSize;
                    }
                    else
                    {
                        printDocument1.DefaultPageSettings.PaperSize = new PaperSize("Custom", CMToInt(txtWidth.Text), CMToInt(txtHeight.Text));
                    }
                    
                    #region 边距
                    printDocument1.DefaultPageSettings.Margins = new Margins(left, right, top, bot);
                    #endregion
                    
                    #region 横向
                    printDocument1.DefaultPageSettings.Landscape = cbkLandScape.Checked;

                    #endregion
                    // Same page setup and handler swap as btnPrint_Click, but
                    // printDocument2_PrintPage draws the sheets.
                    printDocument1.BeginPrint += new PrintEventHandler(printDocument1_BeginPrint);
                    printDocument1.EndPrint += new PrintEventHandler(printDocument1_EndPrint);
                    printDocument1.PrintPage -= new PrintPageEventHandler(printDocument1_PrintPage);
                    printDocument1.PrintPage -= new PrintPageEventHandler(PrintDocument1_PrintPage);
                    printDocument1.PrintPage -= new PrintPageEventHandler(printDocument2_PrintPage);
                    printDocument1.PrintPage += new PrintPageEventHandler(printDocument2_PrintPage);
                    for (int i = 0; i < PrintCount; i++)
                    {
                        printDocument1.Print();
                    }
        }
        /// <summary>
        /// Empty body; printDocument2_PrintPage calls it before each draw, and it has no effect.
        /// </summary>
        private void calthePrint()
        {
        }

        #endregion
        /// <summary>
        /// Resets the counters so that the next Print() call starts again at the first grid.
        /// </summary>
        private void printDocument1_EndPrint(object sender, PrintEventArgs e)
        {
            PrintDayIndex = 0;
            printTabIndex = 0;
        }

        /// <summary>
        /// Runs at the start of every job, including each pass of a copies loop.
        /// </summary>
        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            PrintDayIndex = 0;
            printTabIndex = 0;
        }
        /// <summary>
        /// Applies the orientation at once; the print buttons set it again from the box before
        /// printing.
        /// </summary>
        private void cbkLandScape_CheckedChanged(object sender, EventArgs e)
        {
           
            printDocument1.DefaultPageSettings.Landscape = cbkLandScape.Checked;
        }
        /// <summary>
        /// Setting the preview image also resizes picViewer to the bitmap and centres it
        /// horizontally in pnlPaintPrint, or sets it at the left edge when it is wider. Example: a
        /// panel 1276 wide and an image 830 wide give Left (1276 - 830) / 2 = 223.
        /// </summary>
        public Bitmap ViewPic
        {
            get { return viewPic; }
            set
            {
                viewPic = value;
                picViewer.Width = viewPic.Width;
                picViewer.Height = viewPic.Height;
                if (picViewer.Width > pnlPaintPrint.Width)
                    picViewer.Left = 0;
                else
                {
                    picViewer.Left = (int)((pnlPaintPrint.Width - picViewer.Width) / 2f);
                }
                picViewer.Image = viewPic;
            }
        }

        /// <summary>
        /// Backing field for ViewPic; null until freshPic has run.
        /// </summary>
        private Bitmap viewPic = null;

        #region 图片放大函数
        /// <summary> 
        /// 图片放大器 
        /// </summary> 
        /// <param name="srcbitmap">要缩放的原始图片</param> 
        /// <param name="multiple">扩大倍数，若为负数则代表缩小倍数</param> 
        /// <returns>经过放大或缩小处理的新图片</returns> 
        public unsafe Bitmap Magnifier(Bitmap srcbitmap, int multiple)
        {
            //缩小处理 
            if (multiple < 0)
            {
                // Shrinking divides each side by -multiple and truncates: a 101 × 50 image with
                // multiple -2 becomes 50 × 25, drawn with the Graphics object's default settings.
                Bitmap newBitmap = new Bitmap((int)(srcbitmap.Size.Width / (float)(-multiple)), (int)(srcbitmap.Size.Height / (float)(-multiple)));
                Graphics graph = Graphics.FromImage(newBitmap);
                graph.DrawImage(srcbitmap, 0, 0, newBitmap.Width, newBitmap.Height);
                return newBitmap;
            }
            //按原图大小返回
            else if (multiple == 0)
                return srcbitmap;

            //放大处理【放大后的图片象素数 = 原始图片象素数 x 放大倍数的平方】 
            Bitmap bitmap = new Bitmap(srcbitmap.Size.Width * multiple, srcbitmap.Size.Height * multiple);

            // Both bitmaps are locked as 32-bit ARGB, so each pixel is 4 bytes and each source row
            // starts Stride bytes after the one before.
            BitmapData srcBmData = srcbitmap.LockBits(new System.Drawing.Rectangle(new System.Drawing.Point(0, 0), srcbitmap.Size), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            BitmapData bitmapData = bitmap.LockBits(new System.Drawing.Rectangle(new System.Drawing.Point(0, 0), bitmap.Size), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            // Raw pointers need the unsafe modifier on this method and an assembly built with
            // unsafe code allowed.
            byte* pIn = (byte*)srcBmData.Scan0.ToPointer();
            byte* pOut =(byte*)bitmapData.Scan0.ToPointer();

            for (int y = 0; y < bitmapData.Height; y++)
            {
                for (int x = 0; x < bitmapData.Width; x++)
                {
                    // Nearest-neighbour lookup: output pixel (x, y) copies source pixel (x /
                    // multiple, y / multiple) by integer division. With multiple 2, output (5, 3)
                    // reads source (2, 1), at byte offset 2·4 + 1·Stride.
                    long srcPosition = (x / multiple) * 4 + (y / multiple) * srcBmData.Stride;

                    *pOut = *(pIn + srcPosition);
                    pOut[1] = *(pIn + (srcPosition + 1));
                    pOut[2] = *(pIn + (srcPosition + 2));
                    pOut[3] = *(pIn + (srcPosition + 3));
                    // pOut moves 4 bytes per pixel without using the output Stride; for 32-bit
                    // pixels a row is exactly Width·4 bytes, so the rows follow on directly.
                    pOut += 4;
                }
            }

            // Both locks are released before either bitmap is used again.
            srcbitmap.UnlockBits(srcBmData);
            bitmap.UnlockBits(bitmapData);
            return bitmap;
        }

        #endregion
        #region 窗体改大小
        /// <summary>
        /// Centres the preview again on resize, using the same rule as the ViewPic setter.
        /// </summary>
        private void frmPrintTool_SizeChanged(object sender, EventArgs e)
        {
            if (picViewer.Width > pnlPaintPrint.Width)
                picViewer.Left = 0;
            else
            {
                picViewer.Left = (int)((pnlPaintPrint.Width - picViewer.Width) / 2f);
            }
        }
        #endregion

        /// <summary>
        /// Sets the host's OnlyDisplayDateDays. Checked: page numbers no longer apply, so the page
        /// combo is disabled, the custom start date is turned on and the page-range button is
        /// hidden. Unchecked: PageTime and cboPage are rebuilt from scratch with the loop used in
        /// Load.
        /// </summary>
        private void ckbOnlyPrintData_CheckedChanged(object sender, EventArgs e)
        {
            form.OnlyDisplayDateDays = ckbOnlyPrintData.Checked;
           
            if (ckbOnlyPrintData.Checked)
            {
                cboPage.Enabled = false;
                // Checking this box shows dateTimePicker1 through that box's own handler.
                ckb_blnIsSelectCustomDate.Checked = true;
                this.btnRange.Visible = false;
            }
            else
            {
                this.btnRange.Visible = true;
                cboPage.Enabled = true;
                // Both lists are cleared together so their indexes stay aligned. The loop below is
                // the one described in Load, and it needs a positive ContainColumns.
                PageTime.Clear();
                cboPage.Items.Clear();
                int dayCount = form.BigCellConfig[0].ContainColumns;
                int idx = 1;
                for (int rangerDay = dayCount; ; rangerDay += dayCount)
                {
                    DateTime day = InHjalririaDate.AddDays(rangerDay);
                    PageTime.Add(new DateTime[] { day.AddDays(- dayCount), day });
                    cboPage.Items.Add(idx.ToString() + "----------" + day.AddDays(-dayCount).ToLongDateString());
                    if (day > DateTime.Now)
                    {
                        break;
                    }
                    idx++;
                }
            }
        }

        /// <summary>
        /// 从显示状态的窗口过来需要做还原操作
        /// </summary>
        private void frmPrintTool_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(form!=null)
            {
                // Puts the host back on the date it was opened with and restores the page-number
                // cell's original text.
                form.SetTime = Dtime;
                if (PageCell != null)
                    PageCell.Value = PageCellOldValue;
        }
        }
        #region  xml文件

        /// <summary>
        /// 根据XPath查找节点
        /// </summary>
        /// <param name="strXpath"></param>
        /// <returns></returns>
        private XmlNode m_mthGetNode(ref XmlDocument xmldoc, string strXpath)
        {
            // Walks a dot-separated path: the first part picks a top-level element of the
            // document, middle parts pick child elements by name, and the last part goes through
            // SelectSingleNode. "Main.Printer.ctlTCTPatientPrinter" becomes
            // xmldoc["Main"]["Printer"].SelectSingleNode("ctlTCTPatientPrinter").
            XmlNode retNode = null;
            string[] arryXmlNode = null;
            if (strXpath != string.Empty)
            {
                arryXmlNode = strXpath.Split('.');
            }

            // An empty path, or one with no dot, returns null.
            if ((arryXmlNode) == null || arryXmlNode.Length <= 1)
            {
                return retNode;
            }

            // If a named element is missing, the indexer returns null and the next step throws
            // NullReferenceException.
            retNode = xmldoc[arryXmlNode[0]];
            for (int i = 1; i < arryXmlNode.Length; i++)
            {
                if (i == arryXmlNode.Length - 1)
                {
                    // Only the last part is evaluated as an XPath expression; the earlier parts
                    // are matched as plain element names.
                    retNode = retNode.SelectSingleNode(arryXmlNode[i]);
                    break;
                }

                retNode = retNode[arryXmlNode[i]];
            }

            return retNode;
        }

        /// <summary>
        /// Reads the printer name from XmlConfig\PrintSetting.xml under the startup folder, then
        /// fills cboPageMode and Items with that printer's paper sizes and selects the first one
        /// whose name contains A4.
        /// </summary>
        private void m_mthSetPrinter()
        {
            XmlDocument oXmlDoc = new XmlDocument();
            // A null resolver stops Load from fetching external DTDs or entities.
            oXmlDoc.XmlResolver = null;
            string str=System.Windows.Forms.Application.StartupPath + "\\XmlConfig\\PrintSetting.xml";
            // Load throws if the file is missing or not well-formed, and the exception leaves the
            // constructor.
            oXmlDoc.Load(str);
            XmlNode oXmlNodePrinter = m_mthGetNode(ref oXmlDoc, "Main.Printer.ctlTCTPatientPrinter");
            string PrinterName = "test";
            if (oXmlNodePrinter != null)
            {
                // The node must have a PrinterName attribute; without it Attributes[...] is null
                // and .Value throws.
                PrinterName = oXmlNodePrinter.Attributes["PrinterName"].Value;
                printDocument1.PrinterSettings.PrinterName = PrinterName;
            }
            int index=0;
            bool isFountA4=true;
            cboPageMode.Items.Clear();
            Items.Clear();
            if (printDocument1.PrinterSettings.PaperSizes.Count == 0)
            {
                // Replacing printDocument1 drops the configured printer name. The combo is filled
                // from the default printer's sizes, but no entry is selected in this branch.
                printDocument1 = new PrintDocument();
                foreach (PaperSize p in printDocument1.PrinterSettings.PaperSizes)
                {
                    ctlComboBox.Item item1 = new ctlComboBox.Item();
                    item1.Value = p.PaperName;
                    item1.Tag = p;
                    Items.Add(item1);
                    cboPageMode.Items.Add(p.PaperName);
                }
                // With still no sizes, the toolbar panel is disabled and the three buttons are
                // greyed.
                if (printDocument1.PrinterSettings.PaperSizes.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show("请检查是否安装了打印机驱动！");
                    this.pnlPrintTool.Enabled = false;
                    this.btnPrint.ButtonBackColor = System.Drawing.Color.FromArgb(255, 227, 227, 227);
                    this.btnSureSize.ButtonBackColor = System.Drawing.Color.FromArgb(255, 227, 227, 227);
                    this.btnPrintSelect.ButtonBackColor = System.Drawing.Color.FromArgb(255, 227, 227, 227);
                }
            }
            else
            {
                foreach (PaperSize p in printDocument1.PrinterSettings.PaperSizes)
                {
                    ctlComboBox.Item item1 = new ctlComboBox.Item();
                    item1.Value = p.PaperName;
                    item1.Tag = p;
                    Items.Add(item1);
                    cboPageMode.Items.Add(p.PaperName);
                    // isFountA4 starts true and turns false at the first name containing A4, so
                    // index counts the entries before it. Letter, Legal, A4, A5 gives index 2.
                    if (p.PaperName.Trim().Contains("A4"))
                        isFountA4 = false;
                    if(isFountA4)
                    {
                        index++;
                    }
                    
                }
                // Setting SelectedIndex raises cboPageMode_SelectedIndexChanged, which fills the
                // width and height boxes. With no A4 entry, index equals the count, the test fails
                // and nothing is selected.
                if (cboPageMode != null && cboPageMode.Items.Count > index)
                    cboPageMode.SelectedIndex = index;
                else
                {
                    if (printDocument1.PrinterSettings.PaperSizes.Count == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("请检查是否安装了打印机驱动！");
                        this.pnlPrintTool.Enabled = false;
                        this.btnPrint.ButtonBackColor = System.Drawing.Color.FromArgb(255, 227, 227, 227);
                        this.btnSureSize.ButtonBackColor = System.Drawing.Color.FromArgb(255, 227, 227, 227);
                        this.btnPrintSelect.ButtonBackColor = System.Drawing.Color.FromArgb(255, 227, 227, 227);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Collate applies to PrinterSettings.Copies; the copies box here drives PrintCount, the
        /// number of Print() calls, instead.
        /// </summary>
        private void ckbCopies_CheckedChanged(object sender, EventArgs e)
        {
            printDocument1.PrinterSettings.Collate = this.ckbCopies.Checked;
        }

        /// <summary>
        /// Parses the copies box into PrintCount. Text that is not an int, including an empty box
        /// while typing, shows a message and keeps the old count. Once TryParse succeeds,
        /// Convert.ToInt16 throws only for values outside -32768..32767. Zero or negative counts
        /// make the print loops do nothing.
        /// </summary>
        private void txtCopies_TextChanged(object sender, EventArgs e)
        {
            int Printnum = 1;
            if (int.TryParse(txtCopies.Text.Trim(), out Printnum))
            {
                PrintCount = Convert.ToInt16(txtCopies.Text.Trim());
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("请输入数字");
            }
            
        }

        /// <summary>
        /// Keeps the two parity boxes exclusive: checking one clears the other, and unchecking
        /// leaves both clear.
        /// </summary>
        private void ckbPrintOdd_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbPrintOdd.Checked)
                ckbPrintEven.Checked = false;
        }

        private void ckbPrintEven_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbPrintEven.Checked)
                ckbPrintOdd.Checked = false;
        }

        /// <summary>
        /// Both the panel and the picture give focus to pnlPaintPrint when clicked.
        /// </summary>
        private void pnlPaintPrint_Click(object sender, EventArgs e)
        {
            this.pnlPaintPrint.Focus();
        }
        private void picViewer_Click(object sender, EventArgs e)
        {
            this.pnlPaintPrint.Focus();
        }
        /// <summary>
        /// Reads the four margin boxes into left, right, top and bot in hundredths of an inch,
        /// through CMToInt in mm mode and as integers otherwise. left and top then lose the
        /// printer's hard margins when that keeps them non-negative. Example: 18 mm gives 70; with
        /// HardMarginX 25 left becomes 45, while a HardMarginX of 80 leaves it at 70.
        /// </summary>
        private void fresh()
        {
            if (rdb_mm.Checked)
            {
                left = CMToInt(txtleft.Text);
                right = CMToInt(txtright.Text);
                marginLeft = CMToInt(txtleft.Text);
                marginTop = CMToInt(txtright.Text);

                top = CMToInt(txttop.Text);
                bot = CMToInt(txtdown.Text);
            }
            else
            {
                // Non-integer or empty text in this mode makes Convert.ToInt32 throw
                // FormatException.
                left = Convert.ToInt32(txtleft.Text);
                right = Convert.ToInt32(txtright.Text);
                marginLeft = Convert.ToInt32(txtleft.Text);
                marginTop = Convert.ToInt32(txtright.Text);
                top = Convert.ToInt32(txttop.Text);
                bot =Convert.ToInt32( txtdown.Text);
            }
            // The PrintPage graphics start at the printer's hard margin, so taking it off here
            // puts content at the typed distance from the paper edge.
            if (left - (int)(printDocument1.DefaultPageSettings.HardMarginX) >= 0)
                left -= (int)(printDocument1.DefaultPageSettings.HardMarginX);
            if (top - (int)(printDocument1.DefaultPageSettings.HardMarginY) >= 0)
                top -= (int)(printDocument1.DefaultPageSettings.HardMarginY);
        }

        /// <summary>
        /// Runs on both check and uncheck. When mm becomes active, each box is converted from
        /// hundredths of an inch to millimetres (827 → 210). fresh() then reads the margins again
        /// either way. The designer hides the group that holds both unit buttons.
        /// </summary>
        private void rdb_mm_CheckedChanged(object sender, EventArgs e)
        {
            if (rdb_mm.Checked)
            {
                TurnControlValueToMM(txtWidth);
                TurnControlValueToMM(txttop);
                TurnControlValueToMM(txtright);
                TurnControlValueToMM(txtleft);
                TurnControlValueToMM(txtHeight);
                TurnControlValueToMM(txtdown);
            }
            fresh();
        }
        /// <summary>
        /// Text that does not parse is left unchanged, and the exception is swallowed.
        /// </summary>
        private void TurnControlValueToMM(TextBox obj)
        {
            try
            {
                double mm = Convert.ToDouble(obj.Text);
                obj.Text = Math.Round(frmPrintTool.DoubleToCM(mm).Value, 2).ToString();
            }
            catch
            {
                return;
            }
        }
        /// <summary>
        /// Converts millimetres to hundredths of an inch, truncated: 18 → 70.
        /// </summary>
        private void TurnControlValueToPPI(TextBox obj)
        {
            try
            {
                double mm = Convert.ToDouble(obj.Text);
                MM tmpMM = new MM();
                tmpMM.Value = mm;
                obj.Text = CMToInt(tmpMM).ToString();
            }
            catch
            {
                return;
            }
        }
        /// <summary>
        /// When PPI becomes active the boxes are converted to hundredths of an inch. Width and
        /// height are then overwritten with the selected paper's raw size, on check and uncheck
        /// alike, and fresh() reads the margins again.
        /// </summary>
        private void rdb_PPI_CheckedChanged(object sender, EventArgs e)
        {
            if (rdb_PPI.Checked)
            {
                TurnControlValueToPPI(txtWidth);
                TurnControlValueToPPI(txttop);
                TurnControlValueToPPI(txtright);
                TurnControlValueToPPI(txtleft);
                TurnControlValueToPPI(txtHeight);
                TurnControlValueToPPI(txtdown);
            }
            // Needs a selected paper entry; SelectedIndex -1 makes the Items lookup throw.
            PaperSize p = Items[cboPageMode.SelectedIndex].Tag as PaperSize;
            txtWidth.Text = p.Width.ToString();
            txtHeight.Text = p.Height.ToString();
            fresh();
        }

        #region 默认时间打印
        /// <summary>
        /// Only shows or hides the picker; dateTimePicker1_ValueChanged applies a picked date.
        /// </summary>
        private void ckb_blnIsSelectCustomDate_CheckedChanged(object sender, EventArgs e)
        {
            dateTimePicker1.Visible = ckb_blnIsSelectCustomDate.Checked;
           
        }
        #endregion

        /// <summary>
        /// 自定义时间到该日期
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            // Does nothing without a host form. Otherwise the host moves to the picked date, the
            // label shows it, PageCell gets its original text back in place of a page number, and
            // the preview is redrawn.
            if(form!=null)
            {
                form.ctlCustomDateTimePick.Value = this.dateTimePicker1.Value;
                lblPageInfos.Text = dateTimePicker1.Value.ToLongDateString();
                if (PageCell != null)
                    PageCell.Value = PageCellOldValue;
                freshPic();
            }
        }

        /// <summary>
        /// 选择打印页（范围）
        /// 可以选择N个区间打印
        /// </summary>
        private void btnRange_Click(object sender, EventArgs e)
        {
            // fresh() runs before the dialog, so the margins are current when printing starts
            // below.
            fresh();
            // Maps each page combo index to its text for frmSelectPage; the keys are the same
            // indexes used in PageTime.
            Dictionary<int, string> List = new Dictionary<int, string>();
            int i = 0;
            foreach (object o in this.cboPage.Items)
            {
                List.Add(i, o as string);
                i++;
            }
            if (cboPageMode.SelectedIndex < 0 || string.IsNullOrEmpty(cboPageMode.Text) || string.IsNullOrEmpty(txtWidth.Text) || string.IsNullOrEmpty(txtWidth.Text))
            {
                jalmeDor.Pub.TempCharTool.Gui.MessageBox.Show("请先选择纸张大小！", "提示");
                return;
            }

            frmSelectPage frm = new frmSelectPage(List);
            // Only an OK result prints, and the dialog's SelectedPage list replaces this form's
            // list.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Clear empties the previous list object before the field is pointed at the
                // dialog's list.
                SelectedPage.Clear();
                // PrintPageIndex restarts so that the first selected page prints first.
                PrintPageIndex = 0;
                SelectedPage = frm.SelectedPage;
                if (printDocument1.PrinterSettings.PrinterName == "test")
                {
                    jalmeDor.Pub.TempCharTool.Gui.MessageBox.Show("请先配置三测表打印机！", "提示");
                    return;
                }


                if (!isCustomPage)
                {
                    printDocument1.DefaultPageSettings.PaperSize = Items[cboPageMode.SelectedIndex].Tag as PaperSize;
                }
                else
                {
                    printDocument1.DefaultPageSettings.PaperSize = new PaperSize("Custom", CMToInt(txtWidth.Text), CMToInt(txtHeight.Text));
                }

                #region 边距
                printDocument1.DefaultPageSettings.Margins = new Margins(left, right, top, bot);
                #endregion

                #region 横向
                printDocument1.DefaultPageSettings.Landscape = cbkLandScape.Checked;
                #endregion

                printDocument1.BeginPrint += new PrintEventHandler(printDocument1_BeginPrint);
                // PrintDocument1_EndPrint also resets PrintPageIndex, so the next copy prints the
                // selection from its start.
                printDocument1.EndPrint += new PrintEventHandler(PrintDocument1_EndPrint);
                printDocument1.PrintPage -= new PrintPageEventHandler(printDocument1_PrintPage);
                printDocument1.PrintPage -= new PrintPageEventHandler(PrintDocument1_PrintPage);
                printDocument1.PrintPage -= new PrintPageEventHandler(printDocument2_PrintPage);
                // PrintDocument1_PrintPage prints one sheet per selected page.
                printDocument1.PrintPage += new PrintPageEventHandler(PrintDocument1_PrintPage);
                for (int j = 0; j < PrintCount; j++)
                {
                    printDocument1.Print();
                }
            }
        }

        /// <summary>
        /// Differs from printDocument1_EndPrint only in also resetting PrintPageIndex.
        /// </summary>
        private void PrintDocument1_EndPrint(object sender, PrintEventArgs e)
        {
            PrintDayIndex = 0;
            printTabIndex = 0;
            PrintPageIndex = 0;
        }

        /// <summary>
        /// Prints one sheet per entry of SelectedPage. Each call moves the host to that page's
        /// start date, redraws the preview, tidies the criterion cells of the host's selected tab,
        /// labels PageCell and then draws Grid[0]; the last lines set HasMorePages from the
        /// remaining selections only. Selections 0, 2 and 5 give three sheets labelled 第1页, 第3页 and
        /// 第6页.
        /// </summary>
        private void PrintDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (SelectedPage.Count > 0)
            {
                if (PrintPageIndex < SelectedPage.Count)
                {
                    // Each selected page starts from the first grid.
                    printTabIndex = 0;

                    // PageTime[...][0] is the selected page's start date.
                    form.ctlCustomDateTimePick.Value = PageTime[SelectedPage[PrintPageIndex]][0];
                    freshPic();


                    // Works on the grid in the host's selected tab, whose first control must be a
                    // TestGrid.
                    for (int i = 0; i < (form.ctlTabControls1.SelectedTab.Controls[0] as TestGrid).RowsCount; i++)
                    {
                        // a restarts at TopCenter on each row and flips between TopCenter and
                        // BottomCenter for each non-empty criterion cell in that row, so three
                        // such cells come out top, bottom, top.
                        DevAge.Drawing.ContentAlignment a = DevAge.Drawing.ContentAlignment.TopCenter;
                        for (int j = 0; j < (form.ctlTabControls1.SelectedTab.Controls[0] as TestGrid).ColumnsCount; j++)
                        {
                            DrawCell cell = (form.ctlTabControls1.SelectedTab.Controls[0] as TestGrid)[i, j] as DrawCell;
                            if (cell == null)
                            {
                                continue;
                            }
                            else if (cell.Type == (int)TestGrid.CellType.Level0Criterion)
                            {
                                // Only the top-left cell of a merged range is edited, so a
                                // spanning cell is handled once.
                                if (cell.Range.Start == new SourceGrid.Position(i, j))
                                {
                                    if (!string.IsNullOrEmpty(cell.Text.Trim()))
                                    {
                                        DevAge.Windows.Forms.RichText r = cell.Value as DevAge.Windows.Forms.RichText;
                                        // The RTF with its null lines trimmed becomes both the new
                                        // Value and the editor's rtf, which keeps the two in step.
                                        string rtfTxt = PublicMethod.TurnToRichTextTrimNullLine(r.Rtf);
                                        cell.Value = new DevAge.Windows.Forms.RichText(rtfTxt, false);
                                        (cell.Editor as SourceGrid.Cells.Editors.EditorControlBase).rtf = rtfTxt;
                                        cell.View.TextAlignment = a;
                                        if (a == DevAge.Drawing.ContentAlignment.TopCenter)
                                            a = DevAge.Drawing.ContentAlignment.BottomCenter;
                                        else if (a == DevAge.Drawing.ContentAlignment.BottomCenter)
                                            a = DevAge.Drawing.ContentAlignment.TopCenter;
                                        // The cached paint text and bitmap are cleared so that
                                        // InvalidateCell repaints from the new value.
                                        cell.stringForPaint = "";
                                        cell.bmpForPaint = null;
                                        (form.ctlTabControls1.SelectedTab.Controls[0] as TestGrid).InvalidateCell(cell);
                                    }
                                }
                            }
                        }
                    }
                    form.ctlTabControls1.SelectedTab.Controls[0].Invalidate();

                    #region 第N页xx
                    if (PageCell != null)
                    {
                        // SelectedPage values are zero-based, so the value 4 prints 第5页.
                        PageCell.Value = PublicMethod.TurnToRichText("第" + (SelectedPage[PrintPageIndex] + 1).ToString() + "页");
                        PageCell.View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                    }
                    #endregion


                    bool shouldStop = false;
                    String buttonType = "";
                    // With printTabIndex just reset to 0, this returns only when Grid is empty.
                    if (printTabIndex == Grid.Count)
                        return;
                    // The drawing below matches printDocument1_PrintPage, but any HasMorePages it
                    // sets is overwritten at the end.
                    if (ckbAutoWidthPrint.Checked)
                    {
                        bool canPrint = true;
                        if (ckbPrintEven.Checked)
                        {
                            canPrint = !IsOdd(printTabIndex + 1);
                        }
                        if (ckbPrintOdd.Checked)
                        {
                            canPrint = IsOdd(printTabIndex + 1);
                        }
                        if (canPrint)
                        {
                            float yuFloat = 1f;
                            yuFloat = 1f / (Grid[printTabIndex].getWidth() / (float)(e.MarginBounds.Width - printDocument1.DefaultPageSettings.HardMarginX));
                            e.Graphics.ScaleTransform(yuFloat, yuFloat);
                            Grid[printTabIndex].Draw(e.Graphics, ref shouldStop, ref buttonType, new RectangleF(left / yuFloat, (top) / yuFloat, (float)Grid[printTabIndex].getWidth(), (float)Grid[printTabIndex].getHeight() + 300), yuFloat, true);
                            if (Grid[printTabIndex].OpenDrawLine && Grid[printTabIndex].AllDayData != null && Grid[printTabIndex].ScaleYs != null && Grid[printTabIndex].BigCellConfig != null && Grid[printTabIndex].scaleX != null && Grid[printTabIndex].AllDayData.Count > 0)
                            {
                                List<TestGrid.PointData> test = Grid[printTabIndex].getData(Grid[printTabIndex].AllDayData, Grid[printTabIndex].ScaleYs, Grid[printTabIndex].BigCellConfig, Grid[printTabIndex].scaleX);

                                List<PointF> Point = new List<PointF>();
                                List<PointF> MarkChange = new List<PointF>();
                                foreach (TestGrid.PointData p in test)
                                {
                                    for (int index = 0; index < p.PointF.Count; index++)
                                    {
                                        if (p.PointF[index].X != 10000f)
                                        {
                                            foreach (PointF pf in Point)
                                            {
                                                if (Math.Abs(pf.X - p.PointF[index].X) < 4)
                                                {
                                                    if (Math.Abs(pf.Y - p.PointF[index].Y) < 4)
                                                    {
                                                        if (!MarkChange.Contains(p.PointF[index]))
                                                        {
                                                            MarkChange.Add(p.PointF[index]);
                                                        }
                                                        if (!MarkChange.Contains(pf))
                                                        {
                                                            MarkChange.Add(pf);
                                                        }
                                                    }
                                                }
                                            }
                                            Point.Add(p.PointF[index]);
                                        }
                                    }
                                }
                                foreach (TestGrid.PointData p in test)
                                {
                                    List<PointF> Point2 = new List<PointF>();
                                    List<PointF> down = new List<PointF>();
                                    for (int index = 0; index < p.PointF.Count; index++)
                                    {
                                        if (p.PointF[index].X == 10000f)
                                        {
                                            PublicMethod.DrawLine(Point2, down, e.Graphics, p.LineColor, p.DarwType, left / yuFloat, top / yuFloat, MarkChange, p.LampDrawMark);

                                            Point2 = new List<PointF>();
                                            down = new List<PointF>();
                                            p.PointF.RemoveAt(index);
                                            index--;
                                        }
                                        else
                                        {
                                            Point2.Add(p.PointF[index]);
                                            down.Add(p.FastDown[index]);
                                        }
                                    }
                                    PublicMethod.DrawLine(Point2, down, e.Graphics, p.LineColor, p.DarwType, left / yuFloat, top / yuFloat, MarkChange, p.LampDrawMark);
                                }
                            }
                        }
                        else
                        {
                            printTabIndex++;
                            if (printTabIndex < Grid.Count)
                            {

                                float yuFloat = 1f;
                                yuFloat = 1f / ((float)Grid[printTabIndex].getWidth() / (float)(e.MarginBounds.Width));
                                e.Graphics.ScaleTransform(yuFloat, yuFloat);
                                Grid[printTabIndex].Draw(e.Graphics, ref shouldStop, ref buttonType, new RectangleF(left / yuFloat, (top) / yuFloat, (float)Grid[printTabIndex].getWidth(), (float)Grid[printTabIndex].getHeight() + 300), yuFloat, true);
                                if (Grid[printTabIndex].OpenDrawLine && Grid[printTabIndex].AllDayData != null && Grid[printTabIndex].ScaleYs != null && Grid[printTabIndex].BigCellConfig != null && Grid[printTabIndex].scaleX != null && Grid[printTabIndex].AllDayData.Count > 0)
                                {
                                    List<TestGrid.PointData> test = Grid[printTabIndex].getData(Grid[printTabIndex].AllDayData, Grid[printTabIndex].ScaleYs, Grid[printTabIndex].BigCellConfig, Grid[printTabIndex].scaleX);

                                    List<PointF> Point = new List<PointF>();
                                    List<PointF> MarkChange = new List<PointF>();
                                    foreach (TestGrid.PointData p in test)
                                    {
                                        for (int index = 0; index < p.PointF.Count; index++)
                                        {
                                            if (p.PointF[index].X != 10000f)
                                            {
                                                foreach (PointF pf in Point)
                                                {
                                                    if (Math.Abs(pf.X - p.PointF[index].X) < 4)
                                                    {
                                                        if (Math.Abs(pf.Y - p.PointF[index].Y) < 4)
                                                        {
                                                            if (!MarkChange.Contains(p.PointF[index]))
                                                            {
                                                                MarkChange.Add(p.PointF[index]);
                                                            }
                                                            if (!MarkChange.Contains(pf))
                                                            {
                                                                MarkChange.Add(pf);
                                                            }
                                                        }
                                                    }
                                                }
                                                Point.Add(p.PointF[index]);
                                            }
                                        }
                                    }
                                    foreach (TestGrid.PointData p in test)
                                    {
                                        List<PointF> Point2 = new List<PointF>();
                                        List<PointF> down = new List<PointF>();
                                        for (int index = 0; index < p.PointF.Count; index++)
                                        {
                                            if (p.PointF[index].X == 10000f)
                                            {
                                                PublicMethod.DrawLine(Point2, down, e.Graphics, p.LineColor, p.DarwType, left / yuFloat, top / yuFloat, MarkChange, p.LampDrawMark);
                                                Point2 = new List<PointF>();
                                                down = new List<PointF>();
                                                p.PointF.RemoveAt(index);
                                                index--;
                                            }
                                            else
                                            {
                                                Point2.Add(p.PointF[index]);
                                                down.Add(p.FastDown[index]);
                                            }
                                        }
                                        PublicMethod.DrawLine(Point2, down, e.Graphics, p.LineColor, p.DarwType, left / yuFloat, top / yuFloat, MarkChange, p.LampDrawMark);
                                    }
                                }
                            }
                        }
                        e.HasMorePages = MorePage;
                        if (MorePage)
                            MorePage = false;
                        printTabIndex++;
                        if (ckbPrintEven.Checked)
                            if (printTabIndex + 1 < Grid.Count)
                                e.HasMorePages = true;
                        if (ckbPrintOdd.Checked)
                            if (printTabIndex + 1 < Grid.Count)
                                e.HasMorePages = true;
                    }
                    if (!ckbAutoWidthPrint.Checked)
                    {
                        bool go = true; bool shouldChangePage = false;

                        Grid[printTabIndex].Draw(e, ref shouldStop, ref buttonType, ckbPrintOdd.Checked, ckbPrintEven.Checked, ref go, ref shouldChangePage);
                        if (shouldStop)
                            e.HasMorePages = shouldStop;
                        if (!go)
                        {
                            if (e.HasMorePages)
                            {
                                Grid[printTabIndex].Draw(e, ref shouldStop, ref buttonType, ckbPrintOdd.Checked, ckbPrintEven.Checked, ref go, ref shouldChangePage);
                            }
                        }
                        if (shouldChangePage)
                        {
                            e.HasMorePages = MorePage;
                            if (MorePage)
                                MorePage = false;
                            printTabIndex++;
                            if (printTabIndex < Grid.Count)
                                e.HasMorePages = true;
                        }
                    }
                    // HasMorePages depends only on whether selections remain, so each selected
                    // page yields exactly one sheet.
                    PrintPageIndex++;
                    if (PrintPageIndex < SelectedPage.Count)
                        e.HasMorePages = true;
                    else
                        e.HasMorePages = false;
                }
                else
                    e.HasMorePages = false;
            }
        }
    }


}
