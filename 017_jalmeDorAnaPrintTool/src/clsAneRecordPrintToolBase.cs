/*
 * Prints an anaesthesia record in two separate ways. The PrintDocument events wired in the
 * constructor drive a paged print of the record control. Each PrintPage call takes the page count
 * and grid width from the hours-per-page and minute-interval settings, asks the control to paint
 * page m_intCurPageIndex, and advances that shared index until the last page sets it back to -1.
 * m_mthStartPrint_this shows the same document in a maximised preview dialog and adds a small
 * settings panel whose values m_mthCalculateParam reads back on every page. A second, line-based
 * path (m_mthPrintPageSub) walks a clsPrintContext built from five text-row printers and one chart
 * printer, moving a shared Y position down the page and breaking pages at BottomY;
 * m_mthInitPrintContent must fill those printers before that path prints.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Ana.Control.Trend;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using PinkieControls;

using jalmeDor.Pub.PrintPreview;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Print.Tool
{
    /// <summary>
    /// 麻醉单 打印
    /// 功  能:实现麻醉单的打印功能
    /// </summary>
    public partial class clsAneRecordPrintToolBase
    {
        #region field
        /// <summary>
        /// Passed unchanged as the content-area height argument of every m_mthToPaint call made by
        /// m_mthPaintRecordPage.
        /// </summary>
        private int m_intContentAreaHeight;
        /// <summary>
        /// Record whose patient, diagnosis and surgery fields the text rows draw. m_mthSetPrintInfo
        /// writes through it, so the record and its m_objPatient must already exist when that
        /// method is called.
        /// </summary>
        protected clsAnaesthesiaRecord m_objPrintInfo;
        /// <summary>
        /// Event, drug, fluid and parameter data for the chart. m_mthSetPrintValue hands these
        /// exact references to clsPrintImage, so callers must assign them before calling
        /// m_mthInitPrintContent; later reassignment does not reach the chart.
        /// </summary>
        public clsAnaEventInfo[] m_objEvent;
        public System.Collections.Hashtable m_hstParam;
        public clsAnaSingleDrugInfo[] m_objSingleDrug;
        public System.Collections.ArrayList m_arlContinueDrug;
        public clsAnaContinueDrugInfo[] m_objContinueDrug;
        public clsAnaSupplyLiquidInfo[] m_objLiquidDrug;
        /// <summary>
        /// Set to the current time on each m_mthSetPrintValue call and passed to row 1 as element 2
        /// of its line info.
        /// </summary>
        private DateTime dtmFirstPrintTime;
        /// <summary>
        /// Operation time given to m_mthInitPrintContent; the chart uses its hour as the start of
        /// the time axis.
        /// </summary>
        private DateTime m_dtmOperateTime;
        protected IRecordControl m_ctlAnaRecord;
        /// <summary>
        /// Holds the ordered row printers and the sign printer for the line-based path; rebuilt by
        /// both m_mthInitPrintTool and m_mthInitPrintContent.
        /// </summary>
        private clsPrintContext m_objPrintContext;
        private clsPrintDateInfo m_objPrintDateInfo;
        private Font m_fotTitleFont;
        private Font m_fotHeaderFont;
        private Font m_fotBigFont;
        private Font m_fotSmallFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;
        private clsPrintLine1 m_objLine1;
        private clsPrintLine2 m_objLine2;
        private clsPrintLine3 m_objLine3;
        private clsPrintLine4 m_objLine4;
        private clsPrintLine5 m_objLine5;
        private clsPrintImage m_objImage;
        /// <summary>
        /// Document whose BeginPrint, PrintPage and EndPrint events are bound to the virtual
        /// handlers in the constructor; the preview dialog renders it.
        /// </summary>
        protected PrintDocument m_pdcPrintDocument;
        internal int M_intCurPageIndex;
        internal int M_intPageNum;
        public EventHandler AfterPrint;
        private Panel m_pnlPrint;
        private Label m_lblPrintInterval;
        private Label m_lblPrintHourName;
        private Label m_lblPrintHours;
        private ComboBox m_cboPrintInterval;
        private NumericUpDown m_nudPrintHours;
        private ButtonXP m_cmdPrintRefresh;
        private ButtonXP m_cmdPrintSet;
        /// <summary>
        /// Current Y of the line-based path. It starts at 75, returns to TopY + 5 (also 75) after a
        /// finished pass, and to TopY (70) after a page break.
        /// </summary>
        private int m_intYPos = 75;
        /// <summary>
        /// Page counter of the line-based path: raised by one at each page break and set back to 1
        /// when all lines have printed.
        /// </summary>
        private int m_intPages = 1;
        /// <summary>
        /// Zero-based page of the PrintDocument pass. -1 means no pass is under way, so the next
        /// PrintPage call starts again at page 0.
        /// </summary>
        private int m_intCurPageIndex = -1;
        /// <summary>
        /// Draws its own content onto every PrintDocument page before the record itself is painted.
        /// </summary>
        private clsPrintFormTool m_objPrintTool = new clsPrintFormTool();
        #endregion

        #region initializer
        /// <summary>
        /// Keeps the record and control, wires the three PrintDocument events to the overridable
        /// handlers, then registers the sub-printers with the control.
        /// </summary>
        public clsAneRecordPrintToolBase(IRecordControl p_ctlAnaRecord, clsAnaesthesiaRecord p_objCollect)
        {
            m_objPrintInfo = p_objCollect;
            // Must be set before m_mthInitSubPrinter runs, because that method reaches the control
            // through the m_ctlAneRecord property, which returns this field.
            m_ctlAnaRecord = p_ctlAnaRecord;
            if (m_pdcPrintDocument == null)
            {
                m_pdcPrintDocument = new PrintDocument();
            }
            // The handlers are virtual, so a derived class changes begin, page or end behaviour by
            // overriding them rather than rewiring the events.
            m_pdcPrintDocument.BeginPrint += new PrintEventHandler(m_pdcPrintDocument_BeginPrint);
            m_pdcPrintDocument.EndPrint += new PrintEventHandler(m_pdcPrintDocument_EndPrint);
            m_pdcPrintDocument.PrintPage += new PrintPageEventHandler(m_pdcPrintDocument_PrintPage);
            // This virtual call runs inside the base constructor, so an override executes before
            // the body of any derived constructor.
            m_mthInitSubPrinter();
        }
        #endregion

        #region property
        public int AnaId { get; set; }
        /// <summary>
        /// Second name for m_ctlAnaRecord; reading or writing either one changes the same control
        /// reference.
        /// </summary>
        public IRecordControl m_ctlAneRecord
        {
            get
            {
                return this.m_ctlAnaRecord;
            }
            set
            {
                this.m_ctlAnaRecord = value;
            }
        }
        //麻醉单数据
        public clsAnaesthesiaRecord m_objRecordContent
        {
            get
            {
                return this.m_objPrintInfo;
            }
            set
            {
                m_objPrintInfo = value;
            }
        }
        #endregion

        #region public method
        /// <summary>
        /// 设置要打印的信息
        /// </summary>
        /// <param name="p_objPatient">病人基本信息</param>
        public virtual void m_mthSetPrintInfo(clsGlobalPatientBaseInfo_VO p_objPatient,DateTime p_dtmInPatientDate,DateTime p_dtmOpenDate)
        {
            // A null patient blanks every copied text field with "". m_objPrintInfo and its
            // m_objPatient are dereferenced without checks, so either one being null throws here.
            m_objPrintInfo.m_strInPatientID = p_objPatient != null ? p_objPatient.m_strInPatientID : "";
            m_objPrintInfo.m_objPatient.m_strName = p_objPatient != null ? p_objPatient.m_strName : "";
            m_objPrintInfo.m_objPatient.m_strSex = p_objPatient != null ? p_objPatient.m_strSex : "";
            m_objPrintInfo.m_objPatient.m_strAge = p_objPatient != null ? p_objPatient.m_strAge : "";
            m_objPrintInfo.m_objPatient.m_strBedName = p_objPatient != null ? p_objPatient.m_strBedName : ""; 
            m_objPrintInfo.m_objPatient.m_strDaptName = p_objPatient != null ? p_objPatient.m_strDaptName : "";
            m_objPrintInfo.m_objPatient.m_strAreaName = p_objPatient != null ? p_objPatient.m_strAreaName : "";
            // The admission date is copied only from a non-null patient; otherwise the record
            // keeps whatever date it already had. The two DateTime parameters are not read by this
            // base version.
            if (p_objPatient != null)
            {
                m_objPrintInfo.m_dtmInPatientDate = p_objPatient.m_datInPatientDate;
            }
        }

        //初始化content
        public void m_mthInitPrintContent(clsAnaesthesiaRecord p_objCollect, DateTime p_dtmOperateTime)
        {
            //记录开始时间
            this.m_objPrintInfo = p_objCollect;
            // The operation time is stored first so that m_mthSetPrintValue can pass it to the
            // chart printer.
            m_dtmOperateTime = p_dtmOperateTime;
            // Row 1 keeps the record reference it is given here, so replacing m_objPrintInfo later
            // does not change what row 1 draws.
            m_objLine1 = new clsPrintLine1(m_objPrintInfo);
            m_objLine2 = new clsPrintLine2();
            m_objLine3 = new clsPrintLine3();
            m_objLine4 = new clsPrintLine4();
            m_objLine5 = new clsPrintLine5();
            m_objImage = new clsPrintImage();
            // The printers are handed to the context in this order: the five text rows, then the
            // chart.
            m_objPrintContext = new clsPrintContext(new clsPrintLineBase[] { m_objLine1, m_objLine2, m_objLine3, m_objLine4, m_objLine5, m_objImage });
            m_objPrintContext.m_ObjPrintSign = new clsPrintRecordSign();
            // The check comes after the context is rebuilt, so a null record still leaves a fresh
            // context whose rows carry no line info.
            if (m_objPrintInfo == null)
            {
                clsMessageBox.Show("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            // Pushes the record, titles and chart data into the printers just created.
            m_mthSetPrintValue();
        }

        private void m_mthSetPrintValue()
        {
            // Each call refreshes the first-print time, so every re-initialisation stamps a new
            // time.
            dtmFirstPrintTime = System.DateTime.Now;
            //更新需要打印的此数据
            object[] objPrintLineInfo;
            if (m_objPrintInfo != null)
            {
                // Five elements for row 1: weight text, weight XML, first-print time, breath text
                // and breath XML.
                objPrintLineInfo = new object[] { m_objPrintInfo.m_strWeight_All, m_objPrintInfo.m_strWeightXML, dtmFirstPrintTime, m_objPrintInfo.m_strBreath_All, m_objPrintInfo.m_strBreath_XML };
                m_objLine1.m_ObjPrintLineInfo = objPrintLineInfo;
            }
            else
            {
                objPrintLineInfo = new object[] { "", "", dtmFirstPrintTime, "", null };
            }
           
            // Rows 2 to 4 get the record itself for drawing plus a three-element array of text,
            // XML and title. The XML element is "", so their setters take the branch that adds no
            // sign.
            objPrintLineInfo = new object[] { "", "", "术前诊断：                       " + "术后诊断：" };
            m_objLine2.m_PrintRowValue = m_objPrintInfo;
            m_objLine2.m_ObjPrintLineInfo = objPrintLineInfo;

            objPrintLineInfo = new object[] { "", "", "拟行手术：                       " + "手术名称：              " };
            m_objLine3.m_PrintRowValue = m_objPrintInfo;
            m_objLine3.m_ObjPrintLineInfo = objPrintLineInfo;

            objPrintLineInfo = new object[] { "", "", "麻醉方法：                       " + "术前用药：                    "+"手术体位：" };
            m_objLine4.m_PrintRowValue = m_objPrintInfo;
            m_objLine4.m_ObjPrintLineInfo = objPrintLineInfo;

            objPrintLineInfo = new object[] { "", "", "麻醉医师：                       " + "手术医师： " };
            // Row 5 receives only the title array and no record, so it draws its two labels with
            // no values after them.
            m_objLine5.m_ObjPrintLineInfo = objPrintLineInfo;

            // Six elements in the order the clsPrintImage setter reads them. The operation time is
            // boxed as a DateTime, and the setter unboxes it by that type.
            objPrintLineInfo = new object[] { m_objEvent, m_arlContinueDrug, m_objSingleDrug, m_objLiquidDrug, m_hstParam ,m_dtmOperateTime};
            this.m_objImage.m_ObjPrintLineInfo = objPrintLineInfo;
        }

        private void m_mthFirstPrintDateSave()
        {
        }

        /// <summary>
        /// 通用的 页面打印过程中 结束事件
        /// </summary>
        /// <param name="p_objPrintArg">打印过程参数</param>
        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
            m_mthFirstPrintDateSave();
        }
        #endregion

        #region 以下实现3个打印事件
        /// <summary>
        /// 通用的 页面打印过程 事件
        /// </summary>
        /// <param name="p_objPrintArg">打印过程参数</param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // Each public entry casts its object argument to the event-args type its private
            // worker needs; an argument of another type throws InvalidCastException.
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }
        /// <summary>
        /// 通用的 页面打印过程 事件
        /// </summary>
        /// <param name="p_objPrintArg">打印过程参数</param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // Forwards to the line-based page routine, which sets HasMorePages on this same
            // argument object.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }
        /// <summary>
        /// 通用的 页面打印过程中 结束事件
        /// </summary>
        /// <param name="p_objPrintArg">打印过程参数</param>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 通用的 页面打印过程 事件实现
        /// </summary>
        /// <param name="p_objPrintArg">打印过程参数</param>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // The title is drawn first on every call, so each page of the line-based path starts
            // with it.
            try
            {
                //先打印标题,病人的基本信息
                m_mthPrintTitleInfo(e);
                // Passed to every row printer as the normal text font, although the rows shown
                // here create their own fonts.
                System.Drawing.Font m_fntNormalText = new System.Drawing.Font("SimSun", 11);
                //尝试打印下一行
                while (m_objPrintContext.m_BlnHaveMoreLine == true)
                {
                    // Each row moves m_intYPos by ref. Row 1 adds 50 on its first call (two
                    // RowSteps) and rows 2 to 5 add 30 each (5 plus a RowStep), so a pass starting
                    // at 75 puts the top of the chart at 75 + 50 + 4 × 30 = 245.
                    m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fntNormalText);
                    // The check follows each line and needs more lines still to come, so a last
                    // line that crosses 1020 still finishes on this page.
                    if (m_intYPos >= (int)enmRectangleInfo.BottomY && m_objPrintContext.m_BlnHaveMoreLine == true)
                    {
                        e.HasMorePages = true;
                        // Left border, right border and a closing bottom rule box the part of the
                        // page printed so far.
                        e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, (int)enmRectangleInfo.TopY, (int)enmRectangleInfo.LeftX, m_intYPos);
                        e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.RightX, (int)enmRectangleInfo.TopY, (int)enmRectangleInfo.RightX, m_intYPos);
                        e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, m_intYPos, (int)enmRectangleInfo.RightX, m_intYPos);
                        m_intPages = m_intPages + 1;
                        //重新设置下一页的高度位置
                        m_intYPos = (int)enmRectangleInfo.TopY;

                        return;
                    }
                }
                //打印医师和签字栏
                m_intYPos = m_intYPos - 30;
                System.Drawing.Font m_fntPrint = new System.Drawing.Font("", 6);
                while (m_objPrintContext.m_BlnHaveMoreSign == true)
                {
                    m_objPrintContext.m_mthPrintNextSign((int)enmRectangleInfo.LeftX, m_intYPos, e.Graphics, m_fntPrint);
                    m_intYPos = m_intYPos + 15;
                }
                //内容全部读取完毕
                m_objPrintContext.m_mthReset();
                m_intPages = 1;
                //重新设置下一页的高度位置
                m_intYPos = (int)enmRectangleInfo.TopY + 5;
            }
            catch (System.Exception ex)
            {
                // Any exception ends this call without rethrowing; HasMorePages keeps whatever
                // value it already had (false by default), so the page stops where the failure
                // happened.
                string dtr = ex.Message.ToString();
            }
        }

        private void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {
        }
        #region 打印管理的函数
        /// <summary>
        /// 构造分组类
        /// </summary>
        /// <param name="objArg">构造函数参数</param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // Creates the fonts, grid pen and brush used by the line-based path; m_GridPen is
            // drawn at each page break, so this must run before m_mthPrintPageSub.
            m_objPrintDateInfo = new clsPrintDateInfo();
            m_fotTitleFont = new Font("SimSun", 12);
            m_fotHeaderFont = new Font("SimSun", 18, FontStyle.Bold);
            m_fotBigFont = new Font("SimSun", 11);
            m_fotSmallFont = new Font("SimSun", 12);
            m_GridPen = new Pen(Color.Black, 2);
            m_slbBrush = new SolidBrush(Color.Black);

            //初始化页面打印内容
            m_objLine1 = new clsPrintLine1(m_objPrintInfo);
            m_objLine2 = new clsPrintLine2();
            m_objLine3 = new clsPrintLine3();
            m_objLine4 = new clsPrintLine4();
            m_objLine5 = new clsPrintLine5();
            m_objImage = new clsPrintImage();
            m_objPrintContext = new clsPrintContext(new clsPrintLineBase[] { m_objLine1, m_objLine2, m_objLine3, m_objLine4, m_objLine5, m_objImage });
            m_objPrintContext.m_ObjPrintSign = new clsPrintRecordSign();
        }

        /// <summary>
        /// Paints the record's page m_intCurPageIndex at p_ptOrigin. A page that fails to draw ends
        /// the pass: the next preview or print starts again at page 1, and the error goes on to the
        /// caller.
        /// </summary>
        private void m_mthPaintRecordPage(clsRecordPrintParam p_objParam, Graphics p_objGraphics, Point p_ptOrigin)
        {
            try
            {
                m_ctlAnaRecord.m_mthToPaint(p_objParam, p_objGraphics, p_ptOrigin, m_intCurPageIndex, m_intContentAreaHeight);
            }
            catch
            {
                m_intCurPageIndex = -1;
                // A bare throw passes the original exception on with its stack trace, after the
                // page index has been cleared.
                throw;
            }
        }

        /// <summary>
        /// Minutes per chart column, changed through the hidden interval list and defaulting to 3.
        /// </summary>
        internal int m_intPrintInterval = 3;
        /// <summary>
        /// Hours of record per printed page; m_mthCalculateParam sets it back to 3 when the panel
        /// holds a value of zero or less.
        /// </summary>
        internal int m_intPrintHoursPerPage = 3;
        /// <summary>
        /// Y at which the record control is painted on each PrintDocument page.
        /// </summary>
        internal int m_intGridYPosition = 245;
        /// <summary>
        /// All three branches below run the same steps: draw the print tool, get the page count,
        /// choose the grid width and left margin, paint the current page, number it, then advance
        /// or finish.
        /// </summary>
        protected virtual void m_pdcPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The page header is drawn on every page, before the branch is chosen.
            m_mthPrintPageHeader(e);
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.NorvaRia)
            {
                #region 添加部分
                m_objPrintTool.ToPrint(e.Graphics);

                

                // The hours value is copied before m_mthCalculateParam re-reads the panel, so both
                // the page count and this page's width use the hours read on the previous call.
                int intPrintHourPerPage = m_intPrintHoursPerPage;

                // The control splits the record by hours per page and interval; for example, a
                // record of about 7 hours at 3 hours per page could give 3 pages.
                int intTotalPageNum = m_ctlAnaRecord.m_intGetPageNum(intPrintHourPerPage,m_intPrintInterval);
                //判断是否是最后一页,判断打印中是否已经出错
                if (m_intCurPageIndex < 0 || m_intCurPageIndex >= intTotalPageNum)
                {
                    this.m_intCurPageIndex = 0;
                }
                //更新页面上的 参数小时数 参数打印间隔
                this.m_mthCalculateParam();

                //每个参数打印内容区域的宽度
                float fltContentAreaWidth = 640;
                int intPrintTime = m_intPrintInterval;
                // Integer division first gives the column count, then 640 is split across it. For
                // example, 3 hours at 3 minutes gives 3 × 60 / 3 = 60 columns and 640 / 60 ≈
                // 10.67.
                float fltWidthPerGrid = fltContentAreaWidth / (intPrintHourPerPage * 60 / intPrintTime);
                // Caps columns at 10 units, so the 10.67 of the 3-hour, 3-minute case becomes 10
                // and the grid is 600 wide instead of 640.
                if (fltWidthPerGrid > 10)
                {
                    fltWidthPerGrid = 10;
                }

                //设置分页的信息块横坐标
                Point m_ptPrintPostion = new Point(10, m_intGridYPosition);
                Size szReportSize = this.m_ctlAnaRecord.m_szGetReportSize(intPrintHourPerPage, intPrintTime, fltWidthPerGrid);
                // Centres the report on an 800-unit page, with a left margin of at most 40. A
                // 700-wide report gives (800 − 700) / 2 = 50, capped to 40; a 760-wide one gives
                // 20.
                m_ptPrintPostion.X = (800 - szReportSize.Width) / 2;
                if (m_ptPrintPostion.X > 40)
                {
                    m_ptPrintPostion.X = 40;
                }

                // Carries the same hours, interval and column width that sized the report, so the
                // painted grid matches the margin computed above.
                clsRecordPrintParam objParam = new clsRecordPrintParam(intPrintHourPerPage, intPrintTime, fltWidthPerGrid);

                // Paints page m_intCurPageIndex. On failure the index becomes -1 and the exception
                // leaves this handler.
                m_mthPaintRecordPage(objParam, e.Graphics, m_ptPrintPostion);

                //分页更新
                e.Graphics.DrawString("第" + Convert.ToString(m_intCurPageIndex + 1) + "页", new Font("宋体", 10), Brushes.Black, 750, 8);


                // With 3 pages, indexes 0 and 1 ask for another page and index 2 ends the
                // document.
                if (m_intCurPageIndex < intTotalPageNum - 1)
                {
                    e.HasMorePages = true;
                }
                else
                {
                    e.HasMorePages = false;
                }

                //换页
                m_intCurPageIndex++;
                // Reaching the total marks the end of the pass with -1, so reopening the preview
                // or printing again starts at page 1.
                if (m_intCurPageIndex == intTotalPageNum)
                {
                    //打印结束
                    m_intCurPageIndex = -1;
                    return;
                } 
                #endregion
            }
            else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SelteTra)
            {
                #region 添加部分
                // Same sequence as the branch above for this other m_enmHjalriria value.
                m_objPrintTool.ToPrint(e.Graphics);



                int intPrintHourPerPage = m_intPrintHoursPerPage;

                // The page count again uses the interval read on the previous call, since
                // m_mthCalculateParam runs only after it.
                int intTotalPageNum = m_ctlAnaRecord.m_intGetPageNum(intPrintHourPerPage, m_intPrintInterval);
                //判断是否是最后一页,判断打印中是否已经出错
                if (m_intCurPageIndex < 0 || m_intCurPageIndex >= intTotalPageNum)
                {
                    this.m_intCurPageIndex = 0;
                }
                //更新页面上的 参数小时数 参数打印间隔
                this.m_mthCalculateParam();

                //每个参数打印内容区域的宽度
                float fltContentAreaWidth = 640;
                int intPrintTime = m_intPrintInterval;
                // For example, 8 hours at 5 minutes gives 8 × 60 / 5 = 96 columns and 640 / 96 ≈
                // 6.67, under the cap of 10.
                float fltWidthPerGrid = fltContentAreaWidth / (intPrintHourPerPage * 60 / intPrintTime);
                if (fltWidthPerGrid > 10)
                {
                    fltWidthPerGrid = 10;
                }

                //设置分页的信息块横坐标
                Point m_ptPrintPostion = new Point(10, m_intGridYPosition);
                Size szReportSize = this.m_ctlAnaRecord.m_szGetReportSize(intPrintHourPerPage, intPrintTime, fltWidthPerGrid);
                // A report wider than 800 gives a negative X, which is below the cap and is used
                // as it is.
                m_ptPrintPostion.X = (800 - szReportSize.Width) / 2;
                if (m_ptPrintPostion.X > 40)
                {
                    m_ptPrintPostion.X = 40;
                }

                clsRecordPrintParam objParam = new clsRecordPrintParam(intPrintHourPerPage, intPrintTime, fltWidthPerGrid);

                m_mthPaintRecordPage(objParam, e.Graphics, m_ptPrintPostion);

                //分页更新
                e.Graphics.DrawString("第" + Convert.ToString(m_intCurPageIndex + 1) + "页", new Font("宋体", 10), Brushes.Black, 750, 8);


                // HasMorePages must be set on every page, because the preview keeps calling
                // PrintPage only while it is true.
                if (m_intCurPageIndex < intTotalPageNum - 1)
                {
                    e.HasMorePages = true;
                }
                else
                {
                    e.HasMorePages = false;
                }

                //换页
                m_intCurPageIndex++;
                if (m_intCurPageIndex == intTotalPageNum)
                {
                    //打印结束
                    m_intCurPageIndex = -1;
                    return;
                }
                #endregion
            }
            else
            {
                #region 添加部分
                // Used for every other m_enmHjalriria value; the steps match the two branches
                // above.
                m_objPrintTool.ToPrint(e.Graphics);



                int intPrintHourPerPage = m_intPrintHoursPerPage;

                int intTotalPageNum = m_ctlAnaRecord.m_intGetPageNum(intPrintHourPerPage, m_intPrintInterval);
                //判断是否是最后一页,判断打印中是否已经出错
                if (m_intCurPageIndex < 0 || m_intCurPageIndex >= intTotalPageNum)
                {
                    this.m_intCurPageIndex = 0;
                }
                //更新页面上的 参数小时数 参数打印间隔
                this.m_mthCalculateParam();

                //每个参数打印内容区域的宽度
                float fltContentAreaWidth = 640;
                int intPrintTime = m_intPrintInterval;
                // When the division gives few columns, for example 1 hour at 30 minutes gives 2
                // columns and 320, the width is capped to 10.
                float fltWidthPerGrid = fltContentAreaWidth / (intPrintHourPerPage * 60 / intPrintTime);
                if (fltWidthPerGrid > 10)
                {
                    fltWidthPerGrid = 10;
                }

                //设置分页的信息块横坐标
                Point m_ptPrintPostion = new Point(10, m_intGridYPosition);
                Size szReportSize = this.m_ctlAnaRecord.m_szGetReportSize(intPrintHourPerPage, intPrintTime, fltWidthPerGrid);
                m_ptPrintPostion.X = (800 - szReportSize.Width) / 2;
                if (m_ptPrintPostion.X > 40)
                {
                    m_ptPrintPostion.X = 40;
                }

                clsRecordPrintParam objParam = new clsRecordPrintParam(intPrintHourPerPage, intPrintTime, fltWidthPerGrid);

                m_mthPaintRecordPage(objParam, e.Graphics, m_ptPrintPostion);

                //分页更新
                e.Graphics.DrawString("第" + Convert.ToString(m_intCurPageIndex + 1) + "页", new Font("宋体", 10), Brushes.Black, 750, 8);


                // The current index is compared before it is advanced, so the flag describes
                // whether a page follows this one.
                if (m_intCurPageIndex < intTotalPageNum - 1)
                {
                    e.HasMorePages = true;
                }
                else
                {
                    e.HasMorePages = false;
                }

                //换页
                m_intCurPageIndex++;
                // This branch has no return after the reset, but since the method ends here the
                // effect is the same as in the other two branches.
                if (m_intCurPageIndex == intTotalPageNum)
                {
                    //打印结束
                    m_intCurPageIndex = -1;
                }
                #endregion
            }
            
        }

        protected virtual void m_pdcPrintDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            
        }
        /// <summary>
        /// 分页打印的结束事件
        /// </summary>
        /// <param name="sender">事件发送方</param>
        /// <param name="e">打印过程参数</param>
        protected virtual void m_pdcPrintDocument_EndPrint(object sender, PrintEventArgs e)
        {
            // Raised with null sender and args at the end of every pass, which includes each
            // preview rendering as well as a real print.
            if (AfterPrint != null)
            {
                AfterPrint(null, null);
            }
        }
        /// <summary>
        /// 采用分页的方式 打印当前窗体
        /// </summary>
        public virtual void m_mthStartPrint_this()
        {
            // Builds a new dialog on every call; the settings panel is rebuilt with it.
            PrintPreviewDialog ppdPrintPreview = new PrintPreviewDialog();
            // The close hook clears the control's init flag once the preview window goes away.
            ppdPrintPreview.FormClosing += new FormClosingEventHandler(ppdPrintPreview_FormClosing);
            //设置打印预览程序的弹出窗口的属性
            m_mthSetPrintPreviewDialogForm(ppdPrintPreview);
            ppdPrintPreview.PrintPreviewControl.Zoom = 1.0;
            // Assigning the document makes the preview render it through the PrintPage handler,
            // page by page.
            ppdPrintPreview.Document = m_pdcPrintDocument;
            ppdPrintPreview.WindowState = FormWindowState.Maximized;
            ppdPrintPreview.StartPosition = FormStartPosition.CenterScreen;
            // ShowDialog blocks until the preview closes; the cleanup below runs only after that.
            ppdPrintPreview.ShowDialog();

            // Clearing the control fields makes m_mthCalculateParam skip them later, so the last
            // values it read stay in m_intPrintInterval and m_intPrintHoursPerPage for the next
            // pass.
            m_pnlPrint = null;
            m_cboPrintInterval = null;
            m_nudPrintHours = null;
            m_lblPrintHourName = null;
            m_lblPrintInterval = null;
            m_lblPrintHours = null;
            m_cmdPrintRefresh = null;
        }

        private void ppdPrintPreview_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Tells the record control that its init state no longer holds once the preview is
            // closed.
            m_ctlAnaRecord.m_BlnIsInit = false;
        }

        private void m_mthRefreshReport(object sender, System.EventArgs e)
        {
            // Does nothing once the preview has closed and the panel field has been cleared.
            if (m_pnlPrint != null)
            {
                m_mthCalculateParam();
                // The panel's parent is the preview form it was added to; reassigning the document
                // and invalidating the preview re-runs PrintPage with the newly read settings.
                if (m_pnlPrint.Parent is PrintPreviewDialog)
                {
                    ((PrintPreviewDialog)m_pnlPrint.Parent).Document = m_pdcPrintDocument;
                    ((PrintPreviewDialog)m_pnlPrint.Parent).PrintPreviewControl.InvalidatePreview();
                }
                // The panel is hidden after a refresh; the set button shows it again.
                m_pnlPrint.Visible = false;
            }
        }

        private void m_mthCalculateParam()
        {
            if (m_cboPrintInterval != null)
            {
                // The first two characters of the trimmed item text are the number. For example, "
                // 3 分钟" trims to "3 分钟", giving "3 ", which converts to 3; "10 分钟" gives "10".
                int intPrintInterval = (int)Convert.ToDecimal(m_cboPrintInterval.Text.Trim().Substring(0, 2));
                // A value of zero or less leaves the previous interval in place.
                if (intPrintInterval > 0)
                {
                    m_intPrintInterval = intPrintInterval;
                }
            }
            if (m_nudPrintHours != null)
            {
                // The hours box is read as an integer; a value of zero or less becomes 3 and is
                // written back, so the box shows the value actually used.
                m_intPrintHoursPerPage = (int)m_nudPrintHours.Value;
                if (m_intPrintHoursPerPage <= 0)
                {
                    m_intPrintHoursPerPage = 3;
                }
                m_nudPrintHours.Value = m_intPrintHoursPerPage;
            }
        }

        /// <summary>
        /// 按钮事件处理函数：显示打印设置面板
        /// </summary>
        private void m_mthShowReportSet(object sender, System.EventArgs e)
        {
            // The set button toggles the panel; it does nothing once the panel field has been
            // cleared.
            if (m_pnlPrint != null)
            {
                if (m_pnlPrint.Visible)
                {
                    m_pnlPrint.Visible = false;
                }
                else
                {
                    m_pnlPrint.Visible = true;

                    m_pnlPrint.BringToFront();
                    // Puts the cursor in the hours box, the only visible input, since the interval
                    // list is hidden.
                    m_nudPrintHours.Focus();
                }
            }
        }

        private void m_mthPrintTotalHoursChange(object sender, EventArgs e)
        {
            // Runs only while the preview's panel controls still exist.
            if (m_nudPrintHours != null && m_cboPrintInterval != null)
            {
                decimal dcmTmpHours;
                // The handler fires as the text changes, so text that does not parse, or a value
                // of zero or less, leaves the interval selection as it is.
                if (!decimal.TryParse(m_nudPrintHours.Text, out dcmTmpHours))
                {
                    return;
                }
                int intTmpHours = (int)dcmTmpHours;
                if (intTmpHours <= 0)
                {
                    return;
                }
                int intTmpPrintInterval = 0;
                // Hours map to minutes per column: up to 2 → 1, 3–4 → 3, 5–9 → 5, 10–14 → 10,
                // 15–19 → 15, 20–29 → 20, 30 and above → 30. For example, 12 hours selects "10
                // 分钟".
                if (intTmpHours <= 2)
                {
                    intTmpPrintInterval = 1;
                }
                else if (intTmpHours <= 4)
                {
                    intTmpPrintInterval = 3;
                }
                else if (intTmpHours <= 9)
                {
                    intTmpPrintInterval = 5;
                }
                else if (intTmpHours <= 14)
                {
                    intTmpPrintInterval = 10;
                }
                else if (intTmpHours <= 19)
                {
                    intTmpPrintInterval = 15;
                }
                else if (intTmpHours <= 29)
                {
                    intTmpPrintInterval = 20;
                }
                else
                {
                    intTmpPrintInterval = 30;
                }
                // Every interval the table above produces appears in the item list, so one item
                // matches. Its selection changes the list text that m_mthCalculateParam reads on
                // the next page or refresh.
                for (int i = 0; i < m_cboPrintInterval.Items.Count; i++)
                {
                    if (Convert.ToDecimal(m_cboPrintInterval.Items[i].ToString().Trim().Substring(0, 2)) == intTmpPrintInterval)
                    {
                        m_cboPrintInterval.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        protected virtual void m_mthSetPrintPreviewDialogForm(Form objForm)
        {
            #region 打印设置初始化
            // With no form, the panel controls stay null and m_mthCalculateParam keeps the stored
            // defaults.
            if (objForm == null)
            {
                return;
            }
            #region 添加打印设置控件
            m_pnlPrint = new Panel();
            m_lblPrintInterval = new Label();
            m_lblPrintHourName = new Label();
            m_lblPrintHours = new Label();
            m_cboPrintInterval = new ComboBox();

            m_nudPrintHours = new NumericUpDown();

            m_cmdPrintRefresh = new ButtonXP();
            m_cmdPrintSet = new ButtonXP();

            // Layout and initialisation are suspended while the child controls are configured, and
            // resumed together after all of them are set.
            m_pnlPrint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(m_nudPrintHours)).BeginInit();

            // The set button is not a panel child; it is added directly to the form below, so it
            // stays visible while the panel is hidden.
            m_pnlPrint.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                            this.m_cmdPrintRefresh,
                                                            this.m_nudPrintHours,
                                                            this.m_cboPrintInterval,
                                                            this.m_lblPrintHours,
                                                            this.m_lblPrintHourName,
                                                            this.m_lblPrintInterval});
            m_pnlPrint.Font = new Font("SimSun", 10.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            m_pnlPrint.Location = new Point(150, 30);
            m_pnlPrint.Name = "m_pnlPrint";
            m_pnlPrint.Size = new Size(416, 40);
            m_pnlPrint.TabIndex = 0;
            // Starts hidden; m_mthShowReportSet shows it.
            m_pnlPrint.Visible = false;
            m_pnlPrint.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;


            m_lblPrintInterval.AutoSize = true;
            m_lblPrintInterval.Location = new System.Drawing.Point(4, 10);
            m_lblPrintInterval.Name = "m_lblPrintInterval";
            m_lblPrintInterval.Size = new System.Drawing.Size(70, 16);
            m_lblPrintInterval.TabIndex = 0;
            m_lblPrintInterval.Text = "显示间隔:";

            m_lblPrintHourName.AutoSize = true;
            m_lblPrintHourName.Location = new System.Drawing.Point(304, 10);
            m_lblPrintHourName.Name = "m_lblPrintHourName";
            m_lblPrintHourName.Size = new System.Drawing.Size(34, 16);
            m_lblPrintHourName.TabIndex = 1;
            m_lblPrintHourName.Text = "小时";

            m_lblPrintHours.AutoSize = true;
            m_lblPrintHours.Location = new System.Drawing.Point(180, 10);
            m_lblPrintHours.Name = "m_lblPrintHours";
            m_lblPrintHours.Size = new System.Drawing.Size(63, 16);
            m_lblPrintHours.TabIndex = 2;
            m_lblPrintHours.Text = "每页显示";

            m_cboPrintInterval.Location = new System.Drawing.Point(80, 7);
            m_cboPrintInterval.Name = "m_cboPrintInterval";
            m_cboPrintInterval.Size = new System.Drawing.Size(80, 22);
            m_cboPrintInterval.TabIndex = 3;
            m_cboPrintInterval.Text = "m_cboPrintInterval";
            m_cboPrintInterval.DropDownStyle = ComboBoxStyle.DropDownList;

            m_nudPrintHours.Location = new System.Drawing.Point(248, 7);
            m_nudPrintHours.Name = "m_nudPrintHours";
            m_nudPrintHours.Size = new System.Drawing.Size(56, 23);
            m_nudPrintHours.TabIndex = 4;
            // The box accepts 1 to 240 hours, and the TextChanged handler below turns each entry
            // into a matching interval.
            m_nudPrintHours.Minimum = 1;
            m_nudPrintHours.Maximum = 240;
            m_nudPrintHours.Value = 3;
            m_nudPrintHours.TextChanged += new System.EventHandler(m_mthPrintTotalHoursChange);

            this.m_cmdPrintRefresh.Location = new System.Drawing.Point(348, 4);
            this.m_cmdPrintRefresh.Name = "m_cmdPrintRefresh";
            this.m_cmdPrintRefresh.Size = new System.Drawing.Size(60, 28);
            this.m_cmdPrintRefresh.TabIndex = 5;
            this.m_cmdPrintRefresh.Text = "刷新";
            // Refresh reads the panel back and re-renders the preview.
            this.m_cmdPrintRefresh.Click += new EventHandler(this.m_mthRefreshReport);

            // This location is replaced after the button is added to the form.
            this.m_cmdPrintSet.Location = new System.Drawing.Point(348, 4);
            this.m_cmdPrintSet.Name = "m_cmdPrintSet";
            this.m_cmdPrintSet.Size = new System.Drawing.Size(40, 20);
            this.m_cmdPrintSet.TabIndex = 5;
            this.m_cmdPrintSet.Text = "设置";
            this.m_cmdPrintSet.Click += new EventHandler(this.m_mthShowReportSet);

            m_pnlPrint.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(m_nudPrintHours)).EndInit();

            // The label text set above is replaced, and the interval list is hidden, so the
            // interval can change only through the hours box.
            m_lblPrintInterval.Text = "  < 打印设置 > ";
            m_cboPrintInterval.Visible = false;
            m_cboPrintInterval.Items.AddRange(new object[] {
                                            " 1 分钟",
                                            " 3 分钟",
                                            " 5 分钟",
                                            "10 分钟",
                                            "15 分钟",
                                            "20 分钟",
                                            "30 分钟"});
            // The stored interval and the list both restart at 3 minutes; index 1 is " 3 分钟", so
            // they agree.
            m_intPrintInterval = 3;
            int intDefaultIndex = 1;
            m_cboPrintInterval.SelectedIndex = intDefaultIndex;

            // The hours box shows the hours kept from the last pass, so a setting survives closing
            // and reopening the preview.
            m_nudPrintHours.Value = (decimal)m_intPrintHoursPerPage;

            objForm.Controls.Add(m_pnlPrint);
            // The set button sits on the form itself, brought to the front so the preview's own
            // controls do not cover it.
            objForm.Controls.Add(this.m_cmdPrintSet);

            m_cmdPrintSet.Location = new System.Drawing.Point(200, 1);
            m_cmdPrintSet.Visible = true;
            m_cmdPrintSet.BringToFront();
            #endregion
            #endregion
        }
        #endregion

        #region 初始化打印条目
        /// <summary>
        /// Registers ten section printers with the record control through the m_ctlAneRecord
        /// property. Derived classes can override this to register a different set.
        /// </summary>
        protected virtual void m_mthInitSubPrinter()
        {
            m_ctlAneRecord.m_mthAddPrinter(new clsGridPrinter());
            m_ctlAneRecord.m_mthAddPrinter(new clsOuputInputPrinter());
            m_ctlAneRecord.m_mthAddPrinter(new clsEventSymbolPrinter());
            m_ctlAneRecord.m_mthAddPrinter(new clsContinuousPrinter());
            m_ctlAneRecord.m_mthAddPrinter(new clsSinglePrinter());
            m_ctlAneRecord.m_mthAddPrinter(new clsFluidBloodPrinter());
            m_ctlAneRecord.m_mthAddPrinter(new clsExtracorporealCirculationPrinter());
            m_ctlAneRecord.m_mthAddPrinter(new clsVitalSignsPrinter());
            m_ctlAneRecord.m_mthAddPrinter(new clsUrineVolumePrinter());
            m_ctlAneRecord.m_mthAddPrinter(new clsExcursusPrinter());
        }
        #endregion
        #endregion

        #region 每行打印设置块
        /// <summary>
        /// Fixed page layout values in print units, used as coordinates by the line-based path and
        /// the rows: left and right borders at 12 and 787, page top at 70, page break at 1020, and
        /// row height 25.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 70,
            LeftX = 12,
            RightX = 787,
            RowStep = 25,
            SmallRowStep = 25,
            RowLinesNum = 32,
            ColumnsMark1 = 35,
            CheckShift = 15,
            BottomLineShift = 15,
            BottomY = 1020
        }

        #region 第一行
        /// <summary>
        /// First text row: patient name, sex, age, weight, blood pressure, temperature, pulse and
        /// breath on one line, finished with a rule.
        /// </summary>
        class clsPrintLine1 : clsPrintLineBase
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            jalmeDor.Base.Control.clsPrintRichTextContext m_objText2;
            clsAnaesthesiaRecord m_objAnaPatient;
            /// <summary>
            /// Keeps the label row from being drawn twice within one pass; m_mthReset sets it back
            /// to true.
            /// </summary>
            bool m_blnFirstPrint = true;

            public clsPrintLine1(clsAnaesthesiaRecord p_objAnaPatient)
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 11f));
                m_objText2 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 11f));
                this.m_objAnaPatient = p_objAnaPatient;
            }

            public clsAnaesthesiaRecord objAnaPatient
            {
                set
                {
                    this.m_objAnaPatient = value;
                }
            }

            /// <summary>
            /// Rewinds both rich-text contexts as well as the flags, so the next pass draws them
            /// again from the start.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                this.m_blnFirstPrint = true;
                m_objText1.m_mthRestartPrint();
                m_objText2.m_mthRestartPrint();
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The label row is placed one RowStep below the incoming Y.
                p_intPosY = p_intPosY + (int)enmRectangleInfo.RowStep;
                if (m_blnFirstPrint == true)
                {
                    // Label and value pairs sit at fixed X positions: each label is followed by
                    // its value 45 units to the right, and the pairs start at 17, 132, 212 and so
                    // on up to 692.
                    p_objGrp.DrawString("姓名：", new Font("SimSun", 11f), Brushes.Black, 17, p_intPosY);
                    if (m_objAnaPatient != null)
                    {
                        // A null record leaves only the labels; the value texts are drawn only
                        // when a record is present.
                        p_objGrp.DrawString(m_objAnaPatient.m_objPatient.m_strName, new Font("SimSun", 11f), Brushes.Black, 62, p_intPosY);
                    }
                    p_objGrp.DrawString("性别：", new Font("SimSun", 11f), Brushes.Black, 132, p_intPosY);
                    if (m_objAnaPatient != null)
                    {
                        p_objGrp.DrawString(m_objAnaPatient.m_objPatient.m_strSex, new Font("SimSun", 11f), Brushes.Black, 177, p_intPosY);
                    }
                    p_objGrp.DrawString("年龄：", new Font("SimSun", 11f), Brushes.Black, 212, p_intPosY);
                    if (m_objAnaPatient != null)
                    {
                        p_objGrp.DrawString(m_objAnaPatient.m_objPatient.m_strAge, new Font("SimSun", 11f), Brushes.Black, 257, p_intPosY);
                    }

                    p_objGrp.DrawString("体重：", new Font("SimSun", 11f), Brushes.Black, 312, p_intPosY);
                    if (m_objAnaPatient != null)
                    {
                        p_objGrp.DrawString(m_objAnaPatient.m_strWeight, new Font("SimSun", 11f), Brushes.Black, 357, p_intPosY);
                    }
                    p_objGrp.DrawString("血压：", new Font("SimSun", 11f), Brushes.Black, 397, p_intPosY);
                    if (m_objAnaPatient != null)
                    {
                        // Systolic and diastolic values are joined as "SBP/DBP" followed by
                        // "mmHg".
                        p_objGrp.DrawString(m_objAnaPatient.m_strSBP + "/" + m_objAnaPatient.m_strDBP + "mmHg", new Font("SimSun", 11f), Brushes.Black, 442, p_intPosY);
                    }
                    p_objGrp.DrawString("体温：", new Font("SimSun", 11f), Brushes.Black, 512, p_intPosY);
                    if (m_objAnaPatient != null)
                    {
                        p_objGrp.DrawString(m_objAnaPatient.m_strTemperature + "℃", new Font("SimSun", 11f), Brushes.Black, 557, p_intPosY);
                    }
                    p_objGrp.DrawString("脉搏：", new Font("SimSun", 11f), Brushes.Black, 602, p_intPosY);
                    if (m_objAnaPatient != null)
                    {
                        p_objGrp.DrawString(m_objAnaPatient.m_strPulse, new Font("SimSun", 11f), Brushes.Black, 647, p_intPosY);
                    }
                    p_objGrp.DrawString("呼吸：", new Font("SimSun", 11f), Brushes.Black, 692, p_intPosY);
                    if (m_objAnaPatient != null)
                    {
                        p_objGrp.DrawString(m_objAnaPatient.m_strBreath, new Font("SimSun", 11f), Brushes.Black, 737, p_intPosY);
                    }

                    m_blnFirstPrint = false;
                    // After the labels, Y moves one more RowStep and a full-width rule closes the
                    // row, so row 1 uses 50 units on its first call.
                    p_intPosY += (int)enmRectangleInfo.RowStep;
                    p_objGrp.DrawLine(Pens.Black, (int)enmRectangleInfo.LeftX, p_intPosY, (int)enmRectangleInfo.RightX, p_intPosY);
                }
                if (m_objAnaPatient != null)
                {
                    int intReturnPrintLen;
                    // Both rich-text boxes start one RowStep above the rule, on the label row, 100
                    // wide and 30 high, at X 427 and 572.
                    Rectangle rctPrint = new Rectangle(427, p_intPosY - (int)enmRectangleInfo.RowStep, 100, 30);
                    m_objText1.m_blnPrintAllBySimSun(10f, rctPrint, p_objGrp, out intReturnPrintLen, false);
                    
                    rctPrint = new Rectangle(572, p_intPosY - (int)enmRectangleInfo.RowStep, 100, 30);
                    m_objText2.m_blnPrintAllBySimSun(10f, rctPrint, p_objGrp, out intReturnPrintLen, false);

                    m_blnHaveMoreLine = false;
                }
                // The row prints in a single call, so the context moves on to row 2 next.
                m_blnHaveMoreLine = false;
            }
        }
        #endregion

        #region 第二行
        /// <summary>
        /// Second text row: pre- and post-operative diagnosis.
        /// </summary>
        class clsPrintLine2 : clsPrintLineBase
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objDiagnose;
            string m_strTitle;
            clsPrintInfo_AnaesthesiaRecord m_objAnaPatient;
            clsAnaesthesiaRecord m_RowValue;
            bool m_blnFirstPrint = true;
            /// <summary>
            /// Taken when the row object is created and passed to the rich-text context as its
            /// time.
            /// </summary>
            DateTime dtmFirstPrint = System.DateTime.Now;
            public clsPrintLine2()
            {
                m_objDiagnose = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10f));
            }
            public clsPrintInfo_AnaesthesiaRecord objAnaPatient
            {
                set
                {
                    this.m_objAnaPatient = value;
                }
            }
            /// <summary>
            /// Only the flags are rewound; the rich-text context keeps its content.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                this.m_blnFirstPrint = true;
            }
            public clsAnaesthesiaRecord m_PrintRowValue
            {
                get { return this.m_RowValue; }
                set { this.m_RowValue = value; }
            }

            /// <summary>
            /// Expects an object[] of text, XML and title. A null value changes nothing.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return base.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        object[] arrObj = (object[])value;
                        this.m_strTitle = arrObj[2].ToString();
                        // Empty XML sets the text without the extra flag. Otherwise the flagged
                        // call is made and a sign is added under the trimmed title with the
                        // context's modify-user list.
                        if (arrObj[1].ToString() == "")
                        {
                            m_objDiagnose.m_mthSetContextWithCorrectBefore(arrObj[0].ToString(), arrObj[1].ToString(), dtmFirstPrint);
                        }
                        else
                        {
                            m_objDiagnose.m_mthSetContextWithCorrectBefore(arrObj[0].ToString(), arrObj[1].ToString(), dtmFirstPrint, true);
                            m_mthAddSign(m_strTitle.Trim(), m_objDiagnose.m_ObjModifyUserArr);
                        }
                        // Modify-user entries coloured white are switched to black so they show on
                        // paper.
                        if (m_objDiagnose.m_ObjModifyUserArr != null)
                        {
                            for (int i = 0; i < m_objDiagnose.m_ObjModifyUserArr.Length; i++)
                            {
                                if (m_objDiagnose.m_ObjModifyUserArr[i].m_clrText.ToArgb() == Color.White.ToArgb())
                                {
                                    m_objDiagnose.m_ObjModifyUserArr[i].m_clrText = Color.Black;
                                }
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Each call adds 5 units, draws the row, then adds a RowStep and draws the bottom
            /// rule: 30 units in all.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                p_intPosY = p_intPosY + 5;
                if (m_blnFirstPrint == true)
                {

                    m_blnFirstPrint = false;
                    // A missing record is replaced by an empty one so the labels still print, with
                    // nothing after them.
                    if (this.m_RowValue == null)
                    {
                        this.m_RowValue = new clsAnaesthesiaRecord();
                    }
                    // Two columns: pre-operative at X 17, post-operative at X 312.
                    p_objGrp.DrawString("术前诊断：" + m_RowValue.m_strPre_Diagnose, new Font("SimSun", 11f), Brushes.Black, 17, p_intPosY);
                    p_objGrp.DrawString("术后诊断：" + m_RowValue.m_strAfter_Diagnose, new Font("SimSun", 11f), Brushes.Black, 312, p_intPosY);
                }
                if (m_objAnaPatient != null)
                {
                    m_blnHaveMoreLine = false;
                }
                // The row always finishes in one call, whether or not a patient object was set.
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + (int)enmRectangleInfo.RowStep;
                p_objGrp.DrawLine(Pens.Black, (int)enmRectangleInfo.LeftX, p_intPosY, (int)enmRectangleInfo.RightX, p_intPosY);
            }
        }
        #endregion

        #region 第三行
        /// <summary>
        /// Third text row: planned operation and performed operation, in the same two columns as
        /// row 2.
        /// </summary>
        class clsPrintLine3 : clsPrintLineBase
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objDiagnose;
            string m_strTitle;
            clsAnaesthesiaRecord m_RowValue;
            clsAnaesthesiaRecord m_objAnaPatient;
            bool m_blnFirstPrint = true;
            DateTime dtmFirstPrint = System.DateTime.Now;
            public clsPrintLine3()
            {
                m_objDiagnose = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10f));
            }
            public clsAnaesthesiaRecord objAnaPatient
            {
                set
                {
                    this.m_objAnaPatient = value;
                }
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                this.m_blnFirstPrint = true;
            }
            public clsAnaesthesiaRecord m_PrintRowValue
            {
                get { return this.m_RowValue; }
                set { this.m_RowValue = value; }
            }

            /// <summary>
            /// Same line-info handling as row 2: element 2 is the title, and a non-empty element 1
            /// adds a sign.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return base.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        object[] arrObj = (object[])value;
                        this.m_strTitle = arrObj[2].ToString();
                        if (arrObj[1].ToString() == "")
                        {
                            m_objDiagnose.m_mthSetContextWithCorrectBefore(arrObj[0].ToString(), arrObj[1].ToString(), dtmFirstPrint);
                        }
                        else
                        {
                            m_objDiagnose.m_mthSetContextWithCorrectBefore(arrObj[0].ToString(), arrObj[1].ToString(), dtmFirstPrint, true);
                            m_mthAddSign(m_strTitle.Trim(), m_objDiagnose.m_ObjModifyUserArr);
                        }
                        if (m_objDiagnose.m_ObjModifyUserArr != null)
                        {
                            for (int i = 0; i < m_objDiagnose.m_ObjModifyUserArr.Length; i++)
                            {
                                if (m_objDiagnose.m_ObjModifyUserArr[i].m_clrText.ToArgb() == Color.White.ToArgb())
                                {
                                    m_objDiagnose.m_ObjModifyUserArr[i].m_clrText = Color.Black;
                                }
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Same 30-unit layout as row 2: 5 units down, draw, then a RowStep and a rule.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                p_intPosY = p_intPosY + 5;
                if (m_blnFirstPrint == true)
                {

                    m_blnFirstPrint = false;
                    if (this.m_RowValue == null)
                    {
                        this.m_RowValue = new clsAnaesthesiaRecord();
                    }
                    // Planned operation at X 17 and performed operation at X 312, taken from the
                    // row's record.
                    p_objGrp.DrawString("拟行手术：" + m_RowValue.m_strPre_OperationName, new Font("SimSun", 11f), Brushes.Black, 17, p_intPosY);
                    p_objGrp.DrawString("手术名称：" + m_RowValue.m_strAfter_OperationName, new Font("SimSun", 11f), Brushes.Black, 312, p_intPosY);
                }
                if (m_objAnaPatient != null)
                {
                    m_blnHaveMoreLine = false;
                }
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + (int)enmRectangleInfo.RowStep;
                p_objGrp.DrawLine(Pens.Black, (int)enmRectangleInfo.LeftX, p_intPosY, (int)enmRectangleInfo.RightX, p_intPosY);
            }
        }
        #endregion

        #region 第四行
        /// <summary>
        /// Fourth text row: anaesthesia method, pre-operative medication and body position.
        /// </summary>
        class clsPrintLine4 : clsPrintLineBase
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objDiagnose;
            string m_strTitle;
            clsPrintInfo_AnaesthesiaRecord m_objAnaPatient;
            clsAnaesthesiaRecord m_RowValue;
            bool m_blnFirstPrint = true;
            DateTime dtmFirstPrint = System.DateTime.Now;
            public clsPrintLine4()
            {
                m_objDiagnose = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10f));
            }
            public clsPrintInfo_AnaesthesiaRecord objAnaPatient
            {
                set
                {
                    this.m_objAnaPatient = value;
                }
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                this.m_blnFirstPrint = true;
            }
            public clsAnaesthesiaRecord m_PrintRowValue
            {
                get { return this.m_RowValue; }
                set { this.m_RowValue = value; }
            }

            /// <summary>
            /// Same line-info handling as rows 2 and 3.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return base.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        object[] arrObj = (object[])value;
                        this.m_strTitle = arrObj[2].ToString();
                        if (arrObj[1].ToString() == "")
                        {
                            m_objDiagnose.m_mthSetContextWithCorrectBefore(arrObj[0].ToString(), arrObj[1].ToString(), dtmFirstPrint);
                        }
                        else
                        {
                            m_objDiagnose.m_mthSetContextWithCorrectBefore(arrObj[0].ToString(), arrObj[1].ToString(), dtmFirstPrint, true);
                            m_mthAddSign(m_strTitle.Trim(), m_objDiagnose.m_ObjModifyUserArr);
                        }
                        if (m_objDiagnose.m_ObjModifyUserArr != null)
                        {
                            for (int i = 0; i < m_objDiagnose.m_ObjModifyUserArr.Length; i++)
                            {
                                if (m_objDiagnose.m_ObjModifyUserArr[i].m_clrText.ToArgb() == Color.White.ToArgb())
                                {
                                    m_objDiagnose.m_ObjModifyUserArr[i].m_clrText = Color.Black;
                                }
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Same 30-unit layout as the other text rows.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                p_intPosY = p_intPosY + 5;
                if (m_blnFirstPrint == true)
                {

                    m_blnFirstPrint = false;
                    if (this.m_RowValue == null)
                    {
                        this.m_RowValue = new clsAnaesthesiaRecord();
                    }
                    // Three columns at X 17, 312 and 562.
                    p_objGrp.DrawString("麻醉方法： " + m_RowValue.m_strAnaMode, new Font("SimSun", 11f), Brushes.Black, 17, p_intPosY);
                    p_objGrp.DrawString("术前用药：" + m_RowValue.m_strPre_AnaDrug, new Font("SimSun", 11f), Brushes.Black, 312, p_intPosY);
                    p_objGrp.DrawString("手术体位：" + m_RowValue.m_strBodyState, new Font("SimSun", 11f), Brushes.Black, 562, p_intPosY);
                }
                if (m_objAnaPatient != null)
                {
                    m_blnHaveMoreLine = false;
                }
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + (int)enmRectangleInfo.RowStep;
                p_objGrp.DrawLine(Pens.Black, (int)enmRectangleInfo.LeftX, p_intPosY, (int)enmRectangleInfo.RightX, p_intPosY);
            }
        }
        #endregion

        #region 第五行
        /// <summary>
        /// Fifth text row: anaesthetist and surgeon labels only. m_mthSetPrintValue gives it no
        /// record, so no values are drawn.
        /// </summary>
        class clsPrintLine5 : clsPrintLineBase
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objDiagnose;
            string m_strTitle;
            DateTime dtmFirstPrint;
            clsPrintInfo_AnaesthesiaRecord m_objAnaPatient;
            clsAnaesthesiaRecord m_RowValue;
            bool m_blnFirstPrint = true;
            public clsPrintLine5()
            {
                m_objDiagnose = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10f));
            }
            public clsPrintInfo_AnaesthesiaRecord objAnaPatient
            {
                set
                {
                    this.m_objAnaPatient = value;
                }
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                this.m_blnFirstPrint = true;
            }
            public clsAnaesthesiaRecord m_PrintRowValue
            {
                get { return this.m_RowValue; }
                set { this.m_RowValue = value; }
            }

            /// <summary>
            /// Same line-info handling as the other text rows.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return base.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        object[] arrObj = (object[])value;
                        this.m_strTitle = arrObj[2].ToString();
                        if (arrObj[1].ToString() == "")
                        {
                            m_objDiagnose.m_mthSetContextWithCorrectBefore(arrObj[0].ToString(), arrObj[1].ToString(), dtmFirstPrint);
                        }
                        else
                        {
                            m_objDiagnose.m_mthSetContextWithCorrectBefore(arrObj[0].ToString(), arrObj[1].ToString(), dtmFirstPrint, true);
                            m_mthAddSign(m_strTitle.Trim(), m_objDiagnose.m_ObjModifyUserArr);
                        }
                        if (m_objDiagnose.m_ObjModifyUserArr != null)
                        {
                            for (int i = 0; i < m_objDiagnose.m_ObjModifyUserArr.Length; i++)
                            {
                                if (m_objDiagnose.m_ObjModifyUserArr[i].m_clrText.ToArgb() == Color.White.ToArgb())
                                {
                                    m_objDiagnose.m_ObjModifyUserArr[i].m_clrText = Color.Black;
                                }
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Draws the two labels at X 17 and 312, then closes the row with a rule 30 units below
            /// the incoming Y.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                p_intPosY = p_intPosY + 5;
                if (m_blnFirstPrint == true)
                {
                    m_blnFirstPrint = false;
                    p_objGrp.DrawString("麻醉医生： " , new Font("SimSun", 11f), Brushes.Black, 17, p_intPosY);
                    p_objGrp.DrawString("手术医生：" , new Font("SimSun", 11f), Brushes.Black, 312, p_intPosY);
                    
                }
                if (m_objAnaPatient != null)
                {
                    m_blnHaveMoreLine = false;
                }
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + (int)enmRectangleInfo.RowStep;
                p_objGrp.DrawLine(Pens.Black, (int)enmRectangleInfo.LeftX, p_intPosY, (int)enmRectangleInfo.RightX, p_intPosY);
            }
        }
        #endregion

        #region 图像部分_事件符号与趋势成分
        //事件成分
        public class clsPrintImage : clsPrintLineBase
        {
            /// <summary>
            /// Chart inputs, all filled by the m_ObjPrintLineInfo setter from the array built in
            /// m_mthSetPrintValue.
            /// </summary>
            clsAnaEventInfo[] m_arrEvent;
            System.Collections.ArrayList m_arlContinueDrug;
            clsAnaSingleDrugInfo[] m_arrSingleDrug;
            clsAnaSupplyLiquidInfo[] m_arrLiquid;
            System.Collections.Hashtable m_hasParameter;

            DateTime m_dtmOperateTime;

            ctlAnaesthesiaRecord m_ctlAnaRecord;
            /// <summary>
            /// Green main and sub grid pens; the sub pen is made dotted when drawing starts.
            /// </summary>
            private Pen m_penMainLine = new Pen(Color.PaleGreen);
            private Pen m_penSubLine = new Pen(Color.PaleGreen);
            private Pen m_penContinueDrug = new Pen(Color.Black);
            private SolidBrush m_bruString = new SolidBrush(Color.Black);
            private SolidBrush m_penNbp = new SolidBrush(Color.Red);
            private SolidBrush m_penBreath = new SolidBrush(Color.Brown);
            private SolidBrush m_penTemp = new SolidBrush(Color.Blue);
            private SolidBrush m_penPipe = new SolidBrush(Color.Black);
            private SolidBrush m_penOperate = new SolidBrush(Color.Thistle);
            private SolidBrush m_penAnaesthesia = new SolidBrush(Color.Teal);
            private SolidBrush m_bruUnMarkedBrush = new SolidBrush(Color.Red);
            private Font m_fntSmall = new Font("SimSun", 9f);
            private Font m_fntBig = new Font("SimSun", 10.5f);
            /// <summary>
            /// Latest time found among the chart data. It starts at DateTime's default and is kept
            /// between calls, so it can only move later.
            /// </summary>
            DateTime dtmMaxTime;
            //区域决定部分
            int m_intGridHeightCount = 40;
            //患者状态记录部分
            const int m_intImagWidth = 100;
            const int m_intTempWidth = 75;
            const int m_intDescWidth = 175;
            //决定可调大小的参数
            int m_intMinutePerGrid = 5;
            /// <summary>
            /// Grid width in units. It is recomputed when a record spans more than 5 hours and is
            /// kept for the next call.
            /// </summary>
            int m_intWidth = 600;
            const int m_intTimeHeight = 22;
            const int MINUTESPERHOUR = 60;
            /// <summary>
            /// Size of one grid cell in units; starts at 10 and shrinks for longer records.
            /// </summary>
            int m_intGridSize = 10;
            //初始化打印时，初始尺寸决定
            int m_intHourRecord = 5;
          
            /// <summary>
            /// Only the more-lines flag is rewound; dtmMaxTime and the grid sizes keep their
            /// values.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return base.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        // The array must follow the m_mthSetPrintValue order, and each element
                        // must match its cast; element 5 must be a boxed DateTime, or unboxing
                        // throws.
                        object[] arrObj = (object[])value;
                        this.m_arrEvent = (clsAnaEventInfo[])arrObj[0];
                        this.m_arlContinueDrug = (System.Collections.ArrayList)arrObj[1];
                        this.m_arrSingleDrug = (clsAnaSingleDrugInfo[])arrObj[2];
                        this.m_arrLiquid = (clsAnaSupplyLiquidInfo[])arrObj[3];
                        this.m_hasParameter = (System.Collections.Hashtable)arrObj[4];
                        this.m_dtmOperateTime = (DateTime)arrObj[5];
                    }
                }
            }
            public void m_mthSetPrintContent(ctlAnaesthesiaRecord p_ctlAnaRecord)
            {
                this.m_ctlAnaRecord = p_ctlAnaRecord;
            }
            /// <summary>
            /// Scans events, single drugs, fluids and the last entry of each continuous-drug list,
            /// keeping any time later than dtmMaxTime. Null collections and null entries are
            /// skipped.
            /// </summary>
            public void m_mthGetMaxTime()
            {
                TimeSpan tim;
                if (m_arrEvent != null)
                {
                    for (int i = 0; i < m_arrEvent.Length; i++)
                    {
                        if (m_arrEvent[i] != null)
                        {
                            tim = m_arrEvent[i].m_DtmOperateTime - dtmMaxTime;
                            if (tim.TotalHours > 0)
                            {
                                dtmMaxTime = m_arrEvent[i].m_DtmOperateTime;
                            }
                        }
                    }
                }
                if (m_arrSingleDrug != null)
                {
                    for (int i = 0; i < m_arrSingleDrug.Length; i++)
                    {
                        if (m_arrSingleDrug[i] != null)
                        {
                            tim = m_arrSingleDrug[i].m_DtmOperateTime - dtmMaxTime;
                            if (tim.TotalHours > 0)
                            {
                                dtmMaxTime = m_arrSingleDrug[i].m_DtmOperateTime;
                            }
                        }
                    }
                }
                if (m_arrLiquid != null)
                {
                    for (int i = 0; i < m_arrLiquid.Length; i++)
                    {
                        if (m_arrLiquid[i] != null)
                        {
                            tim = m_arrLiquid[i].m_DtmOperateTime - dtmMaxTime;
                            if (tim.TotalHours > 0)
                            {
                                dtmMaxTime = m_arrLiquid[i].m_DtmOperateTime;
                            }
                        }
                    }
                }
                if (m_arlContinueDrug != null)
                {
                    for (int i = 0; i < m_arlContinueDrug.Count; i++)
                    {
                        if (m_arlContinueDrug[i] != null)
                        {
                            // Uses the last entry of each inner list as that drug's latest time;
                            // an empty inner list gives index -1, which throws.
                            int intCurrentIndex = ((System.Collections.ArrayList)m_arlContinueDrug[i]).Count;
                            tim = ((clsAnaContinueDrugInfo)((System.Collections.ArrayList)m_arlContinueDrug[i])[intCurrentIndex - 1]).m_DtmOperateTime - dtmMaxTime;
                            if (tim.TotalHours > 0)
                            {
                                dtmMaxTime = ((clsAnaContinueDrugInfo)((System.Collections.ArrayList)m_arlContinueDrug[i])[intCurrentIndex - 1]).m_DtmOperateTime;
                            }
                        }
                    }
                }
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The maximum time must be known first, because it decides how many hours the grid
                // spans.
                m_mthGetMaxTime();
                m_mthDrawAnaRecord(ref p_intPosY, p_objGrp);
                m_blnHaveMoreLine = false;
            }
            //绘图，不含打印
            public void m_mthDrawAnaRecord(ref int p_intPosY, Graphics p_objGrp)
            {
                //dtmMaxTime时间设置
                int intCurrentHourRecord = (int)(dtmMaxTime - m_dtmOperateTime.Date.AddHours(m_dtmOperateTime.Hour)).TotalHours + 1;
                // Hours run from the operation's whole hour to the latest data, plus one. For
                // example, an 08:40 start with data up to 15:10 gives 7.17 → 7 + 1 = 8. With no
                // data, dtmMaxTime is still the default, the result is negative, and the 5-hour
                // layout stays.
                if (intCurrentHourRecord > 5)
                {
                    m_intHourRecord = intCurrentHourRecord;
                    // For 8 hours at 5 minutes per cell there are 96 cells: 600 / 96 = 6 per cell,
                    // and the width becomes 6 × 96 = 576, which is then the base for the next
                    // call.
                    m_intGridSize = m_intWidth / (m_intHourRecord * MINUTESPERHOUR / m_intMinutePerGrid);
                    m_intWidth = m_intGridSize * m_intHourRecord * MINUTESPERHOUR / m_intMinutePerGrid;
                } 
                #region 左侧数值图示
                // Sub lines are dotted; main lines stay solid.
                m_penSubLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;//虚线
                p_objGrp.DrawLine(m_penMainLine, (int)enmRectangleInfo.LeftX, p_intPosY, (int)enmRectangleInfo.RightX, p_intPosY);
                //纵坐标
                int m_intDianWei = 42;
                // Left-axis labels: one counts down from 42 and the other from 200 in steps of 10,
                // once per two grid rows.
                int m_intTemptureValue = 200;
                //横坐标
                int m_intValuePerGrid = 5;
                // Top of the chart, kept for the time-axis labels and the full-height vertical
                // lines drawn at the end.
                int TopY = p_intPosY;
                //横坐标显示间隔
                int enmListStepX = m_intHourRecord * MINUTESPERHOUR / m_intValuePerGrid;

                // Legend in the left column, one entry per 20 units downward, with the markers in
                // their trace colours.
                p_objGrp.DrawString("∨ 收缩压", m_fntSmall, m_penNbp, 17, p_intPosY + 5);
                p_objGrp.DrawString("∧ 舒张压", m_fntSmall, m_penNbp, 17, p_intPosY + 25);
                p_objGrp.DrawString("○ 呼吸", m_fntSmall, m_penBreath, 17, p_intPosY + 45);
                p_objGrp.DrawString("× 体温", m_fntSmall, m_penTemp, 17, p_intPosY + 65);

                p_objGrp.DrawString("→ 麻醉起止", m_fntSmall, m_penAnaesthesia, 17, p_intPosY + 90);
                p_objGrp.DrawString("↓ 手术起止", m_fntSmall, m_penOperate, 17, p_intPosY + 110);
                p_objGrp.DrawString("⊙ 插管", m_fntSmall, m_penTemp, 17, p_intPosY + 130);
                #endregion

                #region 事件成分图示
                // The event band starts one time-label height (22) below the top.
                p_intPosY = p_intPosY + m_intTimeHeight;
                p_objGrp.DrawLine(m_penMainLine, 112, p_intPosY, m_intWidth + m_intDescWidth + (int)enmRectangleInfo.LeftX, p_intPosY);
                p_objGrp.DrawString("麻醉事件", m_fntSmall, m_bruString, 114, TopY + m_intTimeHeight + 2);
                int intSerialNumber = 0;
                // Band height in cells; it starts at 2 and grows as events sit in lower cells.
                int intHeightCount = 2;//高度格子之和，同时也当做当前高度的标识指数
                int intRadis = 8;
                if (m_arrEvent != null)
                {
                    for (int i = 1; i <= m_arrEvent.Length; i++)
                    {
                        if (m_arrEvent[i - 1] != null)
                        {
                            // Event column: cell count × 3 / 5 + 1, plus one more when the cell
                            // count is not a multiple of 5. For example, 7 gives 21 / 5 = 4, then
                            // 5, then 6, so X = 175 + 6 × cell size.
                            int intPrintX = (int)m_arrEvent[i - 1].m_IntWidthCellCount * 3 / m_intMinutePerGrid + 1;
                            if (m_arrEvent[i - 1].m_IntWidthCellCount % m_intMinutePerGrid != 0)
                            {
                                intPrintX = intPrintX + 1;
                            }
                            // Events without an ID are drawn as running serial numbers in red;
                            // events with an ID draw their symbol image.
                            if (!(m_arrEvent[i - 1].m_strID != null && !String.IsNullOrEmpty(m_arrEvent[i - 1].m_strID.Trim())))
                            {
                                intSerialNumber = intSerialNumber + 1;
                                p_objGrp.DrawString(intSerialNumber.ToString(), m_fntSmall, m_bruUnMarkedBrush, 175 + intPrintX * m_intGridSize + 1, p_intPosY + m_arrEvent[i - 1].m_IntHeightCellCount * m_intGridSize);
                            }
                            else
                            {
                                // Symbol size shrinks as more hours share the width: 8 for 5
                                // hours, 7 for 6, 6 for 7, 4 for 8. Other hour counts keep the
                                // size last used.
                                if (m_intHourRecord == 5)
                                {
                                    intRadis = 8;
                                }
                                else if (m_intHourRecord == 6)
                                {
                                    intRadis = 7;
                                }
                                else if (m_intHourRecord == 7)
                                {
                                    intRadis = 6;
                                }
                                else if (m_intHourRecord == 8)
                                {
                                    intRadis = 4;
                                }

                                p_objGrp.DrawImage(m_arrEvent[i - 1].m_imgEventSymbol, 175 + intPrintX * m_intGridSize, p_intPosY + m_arrEvent[i - 1].m_IntHeightCellCount * m_intGridSize, intRadis, intRadis);
                                
                            }
                            // Each event at or below the current band depth adds one cell, so the
                            // band grows to fit the events.
                            if (m_arrEvent[i - 1].m_IntHeightCellCount >= intHeightCount)
                            {
                                intHeightCount = intHeightCount + 1;
                            }
                        }
                    }
                }
                #endregion

                #region 事件的横坐标与模拟血压坐标
                //事件与模拟血压间隔线
                p_intPosY = p_intPosY + intHeightCount * m_intGridSize;
                // Rule separating the event band from the 40-row value grid.
                p_objGrp.DrawLine(m_penMainLine, 112, p_intPosY, m_intWidth + m_intDescWidth + (int)enmRectangleInfo.LeftX, p_intPosY);
                //模拟血压横纵坐标
                for (int i = 1; i <= m_intGridHeightCount; i++)
                {
                    // Each of the 40 rows moves down one cell; even rows get solid lines and
                    // labels, odd rows dotted lines.
                    p_intPosY = p_intPosY + m_intGridSize;
                    if (i % 2 == 0)
                    {
                        m_intDianWei = m_intDianWei - 1;
                        m_intTemptureValue = m_intTemptureValue - 10;
                        // The last even row (40) gets a line but no labels.
                        if (i != m_intGridHeightCount)
                        {
                            // The first even row shows two stacked characters instead of a number;
                            // from row 4 on the first label column counts down from 40.
                            if (i == 2)
                            {
                                p_objGrp.DrawString("摄", m_fntSmall, m_bruString, 114, p_intPosY - 2 * m_intGridSize + 2);
                                p_objGrp.DrawString("氏", m_fntSmall, m_bruString, 114, p_intPosY - m_intGridSize + 5);
                            }
                            else
                            {
                                p_objGrp.DrawString(m_intDianWei.ToString(), m_fntSmall, m_bruString, 114, p_intPosY - 4);
                            }

                            p_objGrp.DrawString(m_intTemptureValue.ToString(), m_fntSmall, m_bruString, 162, p_intPosY - 4);
                        }

                        p_objGrp.DrawLine(m_penMainLine, 187, p_intPosY, m_intWidth + m_intDescWidth + (int)enmRectangleInfo.LeftX, p_intPosY);
                    }
                    else
                    {
                        p_objGrp.DrawLine(m_penSubLine, 187, p_intPosY, m_intWidth + m_intDescWidth + (int)enmRectangleInfo.LeftX, p_intPosY);
                    }
                }
                #endregion

                #region 药物用药趋势
                // With no continuous drugs, a single empty row with its caption is drawn.
                if (m_arlContinueDrug == null)
                {
                    p_intPosY = p_intPosY + m_intGridSize;
                    p_objGrp.DrawLine(m_penSubLine, 187, p_intPosY, m_intWidth + m_intDescWidth + (int)enmRectangleInfo.LeftX, p_intPosY);
                    p_objGrp.DrawString("连续用药", m_fntSmall, m_bruString, 132, p_intPosY - 5);
                }
                else if (m_arlContinueDrug != null)
                {
                    // Each continuous drug takes two cells: a dotted centre line carrying the
                    // values and a solid closing line.
                    for (int i = 1; i <= m_arlContinueDrug.Count; i++)
                    {
                        p_intPosY = p_intPosY + m_intGridSize;
                        p_objGrp.DrawLine(m_penSubLine, 187, p_intPosY, m_intWidth + m_intDescWidth + (int)enmRectangleInfo.LeftX, p_intPosY);
                        if (m_arlContinueDrug[i - 1] != null)
                        {
                            // The drug's name comes from the first entry of its list.
                            p_objGrp.DrawString(((clsAnaContinueDrugInfo)((System.Collections.ArrayList)m_arlContinueDrug[i - 1])[0]).m_strName.Trim(), m_fntSmall, m_bruString, 113, p_intPosY - 5);
                            if (m_arlContinueDrug != null)
                            {
                                for (int j = 1; j <= ((System.Collections.ArrayList)m_arlContinueDrug[i - 1]).Count; j++)
                                {
                                    // Value column: cell count × 3 / 5, plus one when the count is
                                    // a multiple of 5. For example, 10 gives 6, then 7.
                                    int intPrintX = ((clsAnaContinueDrugInfo)((System.Collections.ArrayList)m_arlContinueDrug[i - 1])[j - 1]).m_IntWidthCellCount * 3 / m_intMinutePerGrid;
                                    if (((clsAnaContinueDrugInfo)((System.Collections.ArrayList)m_arlContinueDrug[i - 1])[j - 1]).m_IntWidthCellCount % m_intMinutePerGrid == 0)
                                    {
                                        intPrintX = intPrintX + 1;
                                    }
                                    // Entries are cast to clsAnaSingleDrugInfo here and to
                                    // clsAnaContinueDrugInfo above, so each object must pass both
                                    // casts.
                                    p_objGrp.DrawString(((clsAnaSingleDrugInfo)((System.Collections.ArrayList)m_arlContinueDrug[i - 1])[j - 1]).fltQuantity.ToString(), m_fntSmall, m_bruString, 187 + intPrintX * m_intGridSize, p_intPosY - 5);
                                    if (j != 1)
                                    {
                                        // A horizontal line joins the previous and current points
                                        // when the previous dose is not zero; its ends always use
                                        // the +1 column offset.
                                        if (((clsAnaSingleDrugInfo)((System.Collections.ArrayList)m_arlContinueDrug[i - 1])[j - 2]).fltQuantity != 0)
                                        {
                                            int intX1, intX2;
                                            intX1 = ((clsAnaContinueDrugInfo)((System.Collections.ArrayList)m_arlContinueDrug[i - 1])[j - 2]).m_IntWidthCellCount * 3 / m_intMinutePerGrid + 1;
                                            intX2 = ((clsAnaContinueDrugInfo)((System.Collections.ArrayList)m_arlContinueDrug[i - 1])[j - 1]).m_IntWidthCellCount * 3 / m_intMinutePerGrid + 1;
                                            p_objGrp.DrawLine(m_penContinueDrug, 187 + intX1 * m_intGridSize, p_intPosY, 187 + intX2 * m_intGridSize, p_intPosY);
                                        }
                                    }
                                }
                            }
                        }
                        p_intPosY = p_intPosY + m_intGridSize;
                        p_objGrp.DrawLine(m_penMainLine, 187, p_intPosY, m_intWidth + m_intDescWidth + (int)enmRectangleInfo.LeftX, p_intPosY);
                    }
                }
                p_intPosY = p_intPosY + m_intGridSize;


                //单次用药
                if (m_arrSingleDrug != null)
                {
                    // Each single dose is drawn as its 1-based list position, at its column and at
                    // a height set by its own height cell count.
                    for (int i = 1; i <= m_arrSingleDrug.Length; i++)
                    {
                        if (m_arrSingleDrug[i - 1] != null)
                        {
                            int intPrintX = (int)m_arrSingleDrug[i - 1].m_IntWidthCellCount * 3 / m_intMinutePerGrid;
                            if (m_arrSingleDrug[i - 1].m_IntWidthCellCount % m_intMinutePerGrid == 0)
                            {
                                intPrintX = intPrintX + 1;
                            }
                            p_objGrp.DrawString(i.ToString(), m_fntSmall, m_bruString, 187 + intPrintX * m_intGridSize, p_intPosY - m_intGridSize + m_arrSingleDrug[i - 1].m_IntHeightCellCount * m_intGridSize);
                        }
                    }
                }
                // Closes the single-dose band; its caption sits just above the closing line.
                p_intPosY = p_intPosY + m_intGridSize;
                p_objGrp.DrawString("单次用药", m_fntSmall, m_bruString, 113, p_intPosY - m_intGridSize - 2);
                p_objGrp.DrawLine(m_penMainLine, 187, p_intPosY, m_intWidth + m_intDescWidth + (int)enmRectangleInfo.LeftX, p_intPosY);

                // The fluid band is two cells tall, with its caption and closing line.
                p_intPosY = p_intPosY + 2 * m_intGridSize;
                p_objGrp.DrawString("补    液", m_fntSmall, m_bruString, 113, p_intPosY - m_intGridSize - 2);
                p_objGrp.DrawLine(m_penMainLine, 187, p_intPosY, m_intWidth + m_intDescWidth + (int)enmRectangleInfo.LeftX, p_intPosY);
                #endregion

                #region 临时存储数值列表
                //临时存储数值的列表
                System.Collections.ArrayList lstHeart = new System.Collections.ArrayList();
                System.Collections.ArrayList lstNbp_High = new System.Collections.ArrayList();
                System.Collections.ArrayList lstNbp_Low = new System.Collections.ArrayList();
                System.Collections.ArrayList lstNbp_Medium = new System.Collections.ArrayList();
                System.Collections.ArrayList lstTemp = new System.Collections.ArrayList();
                System.Collections.ArrayList lstSpO2 = new System.Collections.ArrayList();
                System.Collections.ArrayList lstCVP = new System.Collections.ArrayList();
                //将当前数值存储到数组中去
                if (m_hasParameter != null && m_hasParameter.Count > 0)
                {
                    // Keys are tested in this order, and only the first one found adds a value to
                    // its list.
                    if (m_hasParameter.ContainsKey("0000001"))
                    {
                        lstHeart.Add(m_hasParameter["0000001"].ToString());
                    }
                    else if (m_hasParameter.ContainsKey("0000003"))
                    {
                        lstNbp_High.Add(m_hasParameter["0000003"].ToString());
                    }
                    else if (m_hasParameter.ContainsKey("0000005"))
                    {
                        lstNbp_Low.Add(m_hasParameter["0000005"].ToString());
                    }
                    else if (m_hasParameter.ContainsKey("0000007"))
                    {
                        lstNbp_Medium.Add(m_hasParameter["0000007"].ToString());
                    }
                    else if (m_hasParameter.ContainsKey("0000008"))
                    {
                        lstTemp.Add(m_hasParameter["0000008"].ToString());
                    }
                    else if (m_hasParameter.ContainsKey("0000009"))
                    {
                        lstSpO2.Add(m_hasParameter["0000009"].ToString());
                    }
                    else if (m_hasParameter.ContainsKey("0000012"))
                    {
                        lstCVP.Add(m_hasParameter["0000012"].ToString());
                    }
                }
                #endregion
                int intPrintHour = m_intValuePerGrid;
                //横坐标
                p_objGrp.DrawString("时 间  " + m_strGetStarHourString(m_dtmOperateTime), m_fntSmall, m_bruString, 114, TopY + 5);
                // Tick i stands for i × 5 minutes. Quarter marks that are not whole hours get a
                // minute label such as 15, 30 or 45 and a solid line; whole hours get a solid line
                // from the top; every other tick gets a dotted line.
                for (int i = 1; i <= enmListStepX; i++)
                {
                    if (i * intPrintHour % 15 == 0 && i * intPrintHour % MINUTESPERHOUR != 0)
                    {
                        p_objGrp.DrawString(((intPrintHour * i) % MINUTESPERHOUR).ToString(), m_fntBig, m_bruString, 187 + i * m_intGridSize - 9, TopY + 5);
                        p_objGrp.DrawLine(m_penMainLine, 187 + i * m_intGridSize, TopY + m_intTimeHeight, 187 + i * m_intGridSize, p_intPosY);
                    }
                    else if (i * intPrintHour % MINUTESPERHOUR == 0)
                    {
                        p_objGrp.DrawLine(m_penMainLine, 187 + i * m_intGridSize, TopY, 187 + i * m_intGridSize, p_intPosY);
                    }
                    else
                    {
                        p_objGrp.DrawLine(m_penSubLine, 187 + i * m_intGridSize, TopY + m_intTimeHeight, 187 + i * m_intGridSize, p_intPosY);
                    }
                }

                // Vertical lines at 12, 112 and 187 divide the legend, label and data columns; the
                // last line closes the chart at the bottom.
                p_objGrp.DrawLine(m_penMainLine, 12, TopY, 12, p_intPosY);
                p_objGrp.DrawLine(m_penMainLine, 112, TopY, 112, p_intPosY);
                p_objGrp.DrawLine(m_penMainLine, 187, TopY, 187, p_intPosY);
                p_objGrp.DrawLine(m_penMainLine, 12, p_intPosY, 787, p_intPosY);

            }

            #region 开始时间的格式处理
            /// <summary>
            /// 将时间转化为12前的开始时间
            /// </summary>
            /// <param name="dtmStar"></param>
            /// <returns></returns>
            public string m_strGetStarHourString(System.DateTime dtmStar)
            {
                string strResult;
                // Hour on a 12-hour clock with AM or PM. For example, 13 gives "1PM", 0 gives
                // "0AM" and 12 gives "0PM".
                int intTimeCalc = dtmStar.Hour % 12;
                if ((int)(dtmStar.Hour / 12) == 0)
                {
                    strResult = intTimeCalc.ToString() + "AM";
                }
                else
                {
                    strResult = intTimeCalc.ToString() + "PM";
                }
                return strResult;
            }
            #endregion
        }
        #endregion
        #endregion
    }
}
