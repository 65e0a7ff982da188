/*
 * Draws a one-page personal basic information form with GDI+ onto a PrintPageEventArgs surface,
 * writing into each printed option list the code that matches the stored record. Callers run
 * m_mthInitPrintTool to create the fonts, pen and brushes, then the seven-argument
 * m_mthSetPrintInfo to hand over the inhabitant record and six history lists, then m_mthPrintPage,
 * which casts its argument and runs m_mthPrintPageSub; m_mthDisposePrintTools frees the drawing
 * objects. m_mthPrintPageSub moves down the page with a running y, drawing grid lines, labels,
 * option templates and chosen codes row by row. The nested clsPrintContent separately prints a
 * bold title, then one wrapped text line per call.
 */
using System;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// Holds the drawing resources and the record data between interface calls, so the call order
    /// matters: init creates the fonts, pen and brushes, set-info stores the data, print-page
    /// draws, and dispose releases. Drawing before init, or after dispose, uses fonts and brushes
    /// that are missing or already freed.
    /// </summary>
    public class clsInhabitantBaseInfoPrintTool_SB : infPrintTool
    {
        #region 打印内容行
        /// <summary>
        /// Line-at-a-time printer. The first call draws the bold title, and every call draws at
        /// most one wrapped content line, moving the caller's Y down by 25 per line.
        /// m_blnIsFirstPrint makes sure the title is drawn only once per print run.
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            /// <summary>
            /// Holds the content text and its read position. m_BlnHaveNextLine reports whether text
            /// remains, and m_mthPrintLine draws the next line and moves the position on.
            /// </summary>
            private Base.Control.clsPrintRichTextContext m_objPrintLineTool;
            private string m_strTitle;
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            /// <summary>
            /// Stays true until the title has been drawn. m_mthReset sets it back so that a new
            /// print run draws the title again.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// A value of 1 puts the content on the row below the title by adding 25 to Y after the
            /// title. Any other value keeps the first content line on the title's row, starting at
            /// m_intContentPosX.
            /// </summary>
            private int m_intContentAtNextLine = 1;

            public clsPrintContent()
            {
                // This font is fixed here, so content lines always print in SimSun 10.5 black
                // whatever font the caller passes.
                m_objPrintLineTool = new Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// Trace of a first call with m_intContentAtNextLine = 1 and two lines of content,
            /// starting at Y = 100. The title is drawn at 100, Y becomes 125, the first line is
            /// drawn at 125, and Y becomes 150. The second call draws the other line at 150 and
            /// leaves Y at 175, with m_blnHaveMoreLine false.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnIsFirstPrint)
                {
                    // A new Font is made on each first print and is not disposed here.
                    Font fntTitle = new Font("SimSun", 10.5f,FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, fntTitle, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;

                    // Moves the content below the title. Without this step the first content line
                    // would overprint the title whenever both start at the same X.
                    if (m_intContentAtNextLine == 1)
                        p_intPosY += 25;
                    // With no content text, the title still takes up a whole row. Y grows by 50 in
                    // total when the content goes on the next line, or by 25 when it stays on the
                    // title's row.
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY += 25;
                }

                // Draws one line, wrapped to m_intContentWidth starting at m_intContentPosX. The
                // line tool moves its own read position forward.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY += 25;
                }

                // The inherited m_blnHaveMoreLine tells the caller whether to call again. It is
                // worked out after drawing, so it shows whether any text is still left.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// Returns the object to its state before printing so the same content can be printed
            /// again from the top, title included. Field values set through m_ObjPrintLineInfo are
            /// left as they are.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                // Moves the line tool's read position back to the start of the content text.
                m_objPrintLineTool.m_mthRestartPrint();
            }

            /// <summary>
            /// The setter expects an object[] of at least six items: [0] content text, [1] title,
            /// [2] title X, [3] content X, [4] content width, [5] the next-line flag. Items 2 to 5
            /// go through ToString and int.Parse, so both ints and numeric strings work, while
            /// non-numeric text throws FormatException.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    // Assigning null is ignored, so the values set earlier stay in place.
                    if (value != null)
                    {
                        // The cast throws InvalidCastException when the value is not an object
                        // array.
                        object[] aryInfo = (object[])value;
                        m_strTitle = aryInfo[1].ToString();
                        m_intTitlePosX = int.Parse(aryInfo[2].ToString());
                        m_intContentPosX = int.Parse(aryInfo[3].ToString());
                        m_intContentWidth = int.Parse(aryInfo[4].ToString());
                        m_intContentAtNextLine = int.Parse(aryInfo[5].ToString());

                        // Loads the content text into the line tool. This text is what later calls
                        // wrap and draw line by line.
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(aryInfo[0].ToString(), "");

                    }
                }
            }
        }
        #endregion

        #region 打印设置 枚举

        #region 打印矩形区域信息
        /// <summary>
        /// Page rectangle constants in page units. Width is RightX minus LeftX, 787 − 40 = 747. The
        /// page routine writes these numbers out as literals (40, 30, 787, 747, 25) rather than
        /// reading the enum, so changing the enum alone does not move the drawing.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 30,          //上X轴
            BottomY = 1090,     //下X轴
            LeftX = 40,         //左Y轴
            RightX = 787,       //右Y轴
            /// <summary>
            /// Matches the 25-unit row height that the page routine uses for almost every
            /// single-height row.
            /// </summary>
            RowStep = 25,
            Width = 747,    //右Y轴 - 左Y轴
            Height = 1010,  //下X轴- 上X轴
        }
        #endregion

        #endregion 打印设置 枚举

        #region 私有变量
        /// <summary>
        /// These three fonts are created in m_mthInitPrintTool and disposed in
        /// m_mthDisposePrintTools. They are null until init has run.
        /// </summary>
        private Font m_fotTitleFont;
        private Font m_fotSubTitleFont;
        private Font m_fotContentFont;

        /// <summary>
        /// A one-unit black pen draws every grid line and the outer frame.
        /// </summary>
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;
        /// <summary>
        /// Used only for the name of a record whose m_intDEATH_INT is 1.
        /// </summary>
        private SolidBrush m_slbBrushRed;

        /// <summary>
        /// Stays null until m_mthSetPrintInfo runs. m_mthPrintPageSub returns at once while it is
        /// null, which leaves the page blank.
        /// </summary>
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO = null;
        /// <summary>
        /// The six history lists may be null. Each section of the page routine checks for null, and
        /// most also check for an empty list, before reading them.
        /// </summary>
        private List<clsAllergicRecord_VO> m_lstGMS;    //过敏史
        private List<clsMemberMedical_VO> m_lstJBS;    //居民病史
        private List<clsOperationHistory_VO> m_lstSSS;  //手术史
        private List<clsWoundHistory_VO> m_lstWSS;  //外伤史
        private List<clsBloodHistory_VO> m_lstSXS;  //输血史
        private List<clsFamilyMedical_VO> m_lstJZS;  //家族史
        #endregion 私有变量

        #region infPrintTool 接口

        #region infPrintTool
        /// <summary>
        /// Must run before printing. p_objArg is not read. Every font uses SimSun, so the form's
        /// layout depends on that typeface's measurements.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            m_fotTitleFont = new Font("SimSun", 15f, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12f, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);

            m_GridPen = new Pen(Color.Black, 1f);
            m_slbBrush = new SolidBrush(Color.Black);
            m_slbBrushRed = new SolidBrush(Color.Red);
        }

        /// <summary>
        /// Stores only the record. p_objCurrentRecordContent is not read, and the six history lists
        /// keep whatever they held before, null included.
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
        }

        /// <summary>
        /// Keeps references to the caller's lists, not copies. Changes made to those lists before
        /// the page event will show up in the printout.
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, List<clsAllergicRecord_VO> p_lstGMS, List<clsMemberMedical_VO> p_lstJBS, List<clsOperationHistory_VO> p_lstSSS, List<clsWoundHistory_VO> p_lstWSS, List<clsBloodHistory_VO> p_lstSXS, List<clsFamilyMedical_VO> p_lstJZS)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_lstGMS = p_lstGMS;
            m_lstJBS = p_lstJBS;
            m_lstSSS = p_lstSSS;
            m_lstWSS = p_lstWSS;
            m_lstSXS = p_lstSXS;
            m_lstJZS = p_lstJZS;

        }


        public void m_mthSetPrintContent(object p_objContent)
        {
        }

        /// <summary>
        /// Only warns when no record has been set; it does not stop printing. A page printed
        /// without a record stays blank because m_mthPrintPageSub returns early.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            if (m_objCurrentInhabitantVO == null)
            {
                System.Windows.Forms.MessageBox.Show("居民尚未初始化。", "提示", MessageBoxButtons.OK);
            }
        }


        public object m_objGetPrintInfo()
        {
            return null;
        }

        /// <summary>
        /// Disposes all six drawing objects, so it must follow m_mthInitPrintTool. If init has not
        /// run, the null fields make it throw NullReferenceException.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();

            m_GridPen.Dispose();
            m_slbBrush.Dispose();
            m_slbBrushRed.Dispose();
        }

        public void m_mthBeginPrint(object p_objPrintArg)
        {
        }

        /// <summary>
        /// The argument must be a PrintPageEventArgs, or the cast throws InvalidCastException.
        /// HasMorePages is never set, so the print job ends after this single page.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        public void m_mthEndPrint(object p_objPrintArg)
        {
        }
        #endregion

        #endregion 实现接口

        #region 私有方法
        /// <summary>
        /// Draws the whole form in one pass, from top to bottom. Most rows set rctTemp and then
        /// draw centred text inside it, so a value's position is the middle of the rectangle: X +
        /// Width/2, and Y + Height/2 for the current height.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            if (m_objCurrentInhabitantVO == null)
                return;

            // The left margin and top margin, matching LeftX and TopY of enmRectangleInfo.
            int x = 40;
            int y = 30;

            // The title's measured width is needed to centre it between the margins.
            SizeF scfTitleSize = e.Graphics.MeasureString("个人基本信息表", m_fotTitleFont);

            // Integer division makes (787 − 40) / 2 = 373. For a title 150 wide, the start is 373
            // − 75 = 298, and adding x draws it at 338, so its centre falls at 413, the middle of
            // the 40–787 span.
            int intTitleStartX = (int)((787 - x) / 2 - scfTitleSize.Width / 2);
            e.Graphics.DrawString("个人基本信息表", m_fotTitleFont, m_slbBrush, intTitleStartX + x, y); //所有加上x的值是为了整个内容右移40像素，留出边空。

            // y = 80 is the baseline row for the name and the inhabitant code.
            y += 50;

            // A death flag of 1 prints the name with the red brush; any other value prints it in
            // black.
            if (m_objCurrentInhabitantVO.m_intDEATH_INT == 1)    //死亡的居民姓名打印为红色
                e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrushRed, x, y);
            else
                e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, x, y);

            //居民编号
            if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 16)
            {
                // A 16-character code gets a label with 2 + 5 boxes, right-aligned so that it ends
                // 20 units inside the right edge at 787. Code lengths other than 16 or 17 print
                // neither the label nor the digits.
                SizeF scfTemp2 = e.Graphics.MeasureString("居民编号□□-□□□□□", m_fotSubTitleFont);
                e.Graphics.DrawString("居民编号□□-□□□□□", m_fotSubTitleFont, m_slbBrush, 787 - scfTemp2.Width - 20, y);
            }
            else if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 17)
            {
                // A 17-character code gets 3 + 5 boxes, so the label is wider and starts further
                // left.
                SizeF scfTemp2 = e.Graphics.MeasureString("居民编号□□□-□□□□□", m_fotSubTitleFont);
                e.Graphics.DrawString("居民编号□□□-□□□□□", m_fotSubTitleFont, m_slbBrush, 787 - scfTemp2.Width - 20, y);
            }

            // y = 100 is the top of the grid. Every row below is laid out from here.
            y += 20;

            // The outer frame runs from y = 100 to 995 (height 895). The disability row at the
            // bottom ends exactly on its lower edge.
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle(40, y, 747, 895));

            // One rectangle is reused for every cell. Each block sets only the fields it needs, so
            // a Height or Width set earlier carries on into later blocks, and that changes where
            // centred text lands.
            RectangleF rctTemp = new RectangleF();
            rctTemp.X = 40;
            rctTemp.Y = y;
            rctTemp.Width = 100;
            rctTemp.Height = 25;

            //居民编号位置，打印框
            StringFormat staTemp = new StringFormat();
            // Centring on both axes is what lets the fixed X/Y offsets below place single code
            // digits inside the printed □ boxes.
            staTemp.Alignment = StringAlignment.Center;
            staTemp.LineAlignment = StringAlignment.Center;

            string strContent = null;
            string strContent2 = null;

            // The code digits go into the row above the frame (Y 75–100), in cells 30 wide, so
            // each digit is centred at X + 15.
            rctTemp.Y = y - 25;
            rctTemp.Width = 30;
            // Only the characters from index 9 to the end are printed: seven for a 16-character
            // code. Their centres run 645, 664, 690, 709, 727, 744, 760, and the larger step after
            // 664 leaves room for the dash in the label.
            if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 16)
            {
                rctTemp.X = 630;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[9].ToString(), m_fotSubTitleFont, m_slbBrush, rctTemp, staTemp);
                rctTemp.X = 649;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[10].ToString(), m_fotSubTitleFont, m_slbBrush, rctTemp, staTemp);
                rctTemp.X = 675;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[11].ToString(), m_fotSubTitleFont, m_slbBrush, rctTemp, staTemp);
                rctTemp.X = 694;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[12].ToString(), m_fotSubTitleFont, m_slbBrush, rctTemp, staTemp);
                rctTemp.X = 712;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[13].ToString(), m_fotSubTitleFont, m_slbBrush, rctTemp, staTemp);
                rctTemp.X = 729;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[14].ToString(), m_fotSubTitleFont, m_slbBrush, rctTemp, staTemp);
                rctTemp.X = 745;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[15].ToString(), m_fotSubTitleFont, m_slbBrush, rctTemp, staTemp);
            }
            else if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 17)
            {
                // A 17-character code prints eight characters, index 9 to 16, with centres from
                // 629 to 760. The larger step after the third digit again skips the dash.
                rctTemp.X = 614;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[9].ToString(), m_fotSubTitleFont, m_slbBrush, rctTemp, staTemp);
                rctTemp.X = 631;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[10].ToString(), m_fotSubTitleFont, m_slbBrush, rctTemp, staTemp);
                rctTemp.X = 650;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[11].ToString(), m_fotSubTitleFont, m_slbBrush, rctTemp, staTemp);
                rctTemp.X = 676;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[12].ToString(), m_fotSubTitleFont, m_slbBrush, rctTemp, staTemp);
                rctTemp.X = 695;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[13].ToString(), m_fotSubTitleFont, m_slbBrush, rctTemp, staTemp);
                rctTemp.X = 711;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[14].ToString(), m_fotSubTitleFont, m_slbBrush, rctTemp, staTemp);
                rctTemp.X = 729;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[15].ToString(), m_fotSubTitleFont, m_slbBrush, rctTemp, staTemp);
                rctTemp.X = 745;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[16].ToString(), m_fotSubTitleFont, m_slbBrush, rctTemp, staTemp);
            }

            //性别
            rctTemp.Y = y;
            rctTemp.Width = 100;
            rctTemp.X = 40;
            e.Graphics.DrawString("性  别", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            // Each label cell spans 40–140, with a vertical rule at 140. This column split repeats
            // down most of the form.
            e.Graphics.DrawLine(m_GridPen, 140, y, 140, y + 25);

            rctTemp.X = 140;
            rctTemp.Width = 400;
            // The option template is centred in 140–540. Its trailing □ is where the chosen code
            // is printed.
            e.Graphics.DrawString("0 未知的性别    1 男    2女    9 未说明性别      □", m_fotContentFont, m_slbBrush, rctTemp, staTemp);

            // The tests are separate ifs compared with EndsWith, so if more than one matches, the
            // later test wins. For example, "男" gives "1".
            if (m_objCurrentInhabitantVO.m_strSEX_VCHR != null)
            {
                if (m_objCurrentInhabitantVO.m_strSEX_VCHR.EndsWith("未知的性别"))
                {
                    strContent = "0";
                }

                if (m_objCurrentInhabitantVO.m_strSEX_VCHR.EndsWith("男"))
                {
                    strContent = "1";
                }

                if (m_objCurrentInhabitantVO.m_strSEX_VCHR.EndsWith("女"))
                {
                    strContent = "2";
                }

                if (m_objCurrentInhabitantVO.m_strSEX_VCHR.EndsWith("未说明性别"))
                {
                    strContent = "9";
                }
            }
            else
            {
                strContent = "";
            }
            // A width of 400 puts the code's centre at 324 + 200 = 524, raised 2 units so that it
            // sits inside the template's □.
            rctTemp.X = 324;
            rctTemp.Y = y - 2;
            e.Graphics.DrawString(strContent, m_fotContentFont, m_slbBrush, rctTemp, staTemp);


            //出生日期
            e.Graphics.DrawLine(m_GridPen, 540, y, 540, y + 25);
            rctTemp.X = 540;
            rctTemp.Y = y;
            rctTemp.Width = 100;
            e.Graphics.DrawString("出生日期", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 640, y, 640, y + 25);

            rctTemp.Width = 160;
            rctTemp.X = 635;
            // The empty date boxes are centred at 635 + 80 = 715. Real digits are then drawn over
            // them when a birth date exists.
            e.Graphics.DrawString("□□□□ □□ □□", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            // DateTime.MinValue means no birth date, and then only the empty boxes show. Otherwise
            // each digit gets its own 50-wide cell, centred at X + 25: 655, 672, 685, 700 for the
            // year, 723, 738 for the month, and 759, 773 for the day.
            if (m_objCurrentInhabitantVO.m_dtmBIRTHDATE_DAT != DateTime.MinValue)
            {
                string strPersonYear = m_objCurrentInhabitantVO.m_dtmBIRTHDATE_DAT.Year.ToString();
                // The "00" format pads to two digits, so March becomes "03" and both month boxes
                // are filled.
                string strPersonMonth = m_objCurrentInhabitantVO.m_dtmBIRTHDATE_DAT.Month.ToString("00");
                string strPersonDay = m_objCurrentInhabitantVO.m_dtmBIRTHDATE_DAT.Day.ToString("00");

                rctTemp.Width = 50;
                rctTemp.X = 630;
                rctTemp.Y = y - 1;
                e.Graphics.DrawString(strPersonYear[0].ToString(), m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                rctTemp.X = 647;
                e.Graphics.DrawString(strPersonYear[1].ToString(), m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                rctTemp.X = 660;
                e.Graphics.DrawString(strPersonYear[2].ToString(), m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                rctTemp.X = 675;
                e.Graphics.DrawString(strPersonYear[3].ToString(), m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                rctTemp.X = 698;
                e.Graphics.DrawString(strPersonMonth[0].ToString(), m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                rctTemp.X = 713;
                e.Graphics.DrawString(strPersonMonth[1].ToString(), m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                rctTemp.X = 734;
                e.Graphics.DrawString(strPersonDay[0].ToString(), m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                rctTemp.X = 748;
                e.Graphics.DrawString(strPersonDay[1].ToString(), m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            }

            //身份证
            y += 25;
            // y = 125 is the ID card row. Each new row starts with a full-width rule from 40 to
            // 787.
            e.Graphics.DrawLine(m_GridPen, 40, y, 787, y);

            rctTemp.X = 40;
            rctTemp.Y = y;
            rctTemp.Width = 100;
            e.Graphics.DrawString("身份证号", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 140, y, 140, y + 25);

            rctTemp.X = 140;
            rctTemp.Width = 300;
            // A null ID card number prints as an empty string.
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strIDCARD_VCHR ?? "", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 440, y, 440, y + 25);

            rctTemp.X = 440;
            rctTemp.Width = 100;
            e.Graphics.DrawString("居住证号", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 540, y, 540, y + 25);

            rctTemp.X = 540;
            rctTemp.Width = 247;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strRESIDENTCARD_VCHR, m_fotContentFont, m_slbBrush, rctTemp, staTemp);


            //工作单位
            y += 25;
            // y = 150 is the workplace row. It has only the label and a 300-wide value cell.
            e.Graphics.DrawLine(m_GridPen, 40, y, 787, y);

            rctTemp.X = 40;
            rctTemp.Y = y;
            rctTemp.Width = 100;
            e.Graphics.DrawString("工作单位", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 140, y, 140, y + 25);

            rctTemp.X = 140;
            rctTemp.Width = 300;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strWORKPLACE_VCHR ?? "", m_fotContentFont, m_slbBrush, rctTemp, staTemp);


            //联系方式
            y += 25;
            // y = 175 is the contact row, which is 50 tall, so its vertical rules run to y + 50.
            // The labels are raised to Y + 15 so that they sit in the middle of the double-height
            // cell.
            e.Graphics.DrawLine(m_GridPen, 40, y, 787, y);

            rctTemp.X = 40;
            rctTemp.Y = y + 15;
            rctTemp.Width = 100;
            e.Graphics.DrawString("本人电话", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 140, y, 140, y + 50);

            rctTemp.X = 90;
            rctTemp.Width = 200;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strPHONENUMBER_VCHR ?? "", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 240, y, 240, y + 50);

            rctTemp.X = 220;
            rctTemp.Y = y + 7;
            rctTemp.Width = 100;
            rctTemp.Height = 40;
            // A height of 40 fits the two-line labels. The height stays 40 for the rest of this
            // row until it is reset to 25 below.
            e.Graphics.DrawString("家庭\n电话", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 298, y, 298, y + 50);

            rctTemp.X = 302;
            rctTemp.Width = 100;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strHOMEPHONE_VCHR, m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 405, y, 405, y + 50);

            rctTemp.X = 395;
            rctTemp.Width = 100;
            e.Graphics.DrawString("联系人\n姓名", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 480, y, 480, y + 50);

            rctTemp.X = 475;
            rctTemp.Width = 100;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strLINKMANNAME_VCHR, m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 570, y, 570, y + 50);
            rctTemp.X = 570;
            rctTemp.Width = 100;
            e.Graphics.DrawString("联系人\n电话", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 665, y, 665, y + 50);
            rctTemp.X = 655;
            rctTemp.Width = 147;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strLINKMANPHONENUMBER_VCHR, m_fotContentFont, m_slbBrush, rctTemp, staTemp);


            // strContent is cleared so that a code left from the sex field cannot show up in the
            // next option box.
            strContent = string.Empty;

            // y = 225 is the residence type and nationality row.
            y += 50;
            e.Graphics.DrawLine(m_GridPen, 40, y, 787, y);

            rctTemp.X = 40;
            rctTemp.Y = y + 2;
            rctTemp.Width = 100;
            rctTemp.Height = 25;
            e.Graphics.DrawString("常住类型", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 140, y, 140, y + 25);

            rctTemp.X = 140;
            rctTemp.Width = 300;
            // The template is centred at 290. The code is added below as a padded string in the
            // same rectangle.
            e.Graphics.DrawString("1 户籍       2 非户籍              □", m_fotContentFont, m_slbBrush, rctTemp, staTemp);

            // Only the exact strings "户籍" and "非户籍" map to a code. Any other value leaves the
            // empty string set above, so the box stays blank.
            if (m_objCurrentInhabitantVO.m_strRESIDENTTYPE_VCHR != null)
            {
                if (m_objCurrentInhabitantVO.m_strRESIDENTTYPE_VCHR == "户籍")
                {
                    strContent = "1";
                }

                if (m_objCurrentInhabitantVO.m_strRESIDENTTYPE_VCHR == "非户籍")
                {
                    strContent = "2";
                }
            }
            else
            {
                strContent = "";
            }

            rctTemp.Y -= 3;
            // The 35 leading spaces shift the centred digit rightward so that it lands in the
            // template's □ instead of the middle of the cell.
            e.Graphics.DrawString("                                   " + strContent, m_fotContentFont, m_slbBrush, rctTemp, staTemp);

            e.Graphics.DrawLine(m_GridPen, 440, y, 440, y + 25);

            rctTemp.X = 440;
            // Undoes the 3-unit lift used for the code digit, so that the nationality label is
            // centred in the row again.
            rctTemp.Y += 3;
            rctTemp.Width = 100;
            e.Graphics.DrawString("民族", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 540, y, 540, y + 25);

            rctTemp.X = 540;
            rctTemp.Width = 247;
            e.Graphics.DrawString("1 汉族 2 少数民族___________□", m_fotContentFont, m_slbBrush, rctTemp, staTemp);

            strContent2 = string.Empty;
            // "汉族" gives "1" through the padded draw below. Any other value writes the name itself
            // into the blank (centre 592 + 123.5 = 715.5) and "2" at 768.5. With the name branch
            // or a null value, the later padded draw prints spaces only.
            if (m_objCurrentInhabitantVO.m_strNATION_VCHR != null)
            {
                if (m_objCurrentInhabitantVO.m_strNATION_VCHR == "汉族")
                {
                    rctTemp.Y -= 3;
                    strContent2 = "1";
                }
                else
                {
                    rctTemp.X = 592;
                    e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strNATION_VCHR, m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                    rctTemp.X = 645;
                    rctTemp.Y -= 3;
                    e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                }
            }
            else
            {
                strContent2 = "";
            }
            // In the 汉族 case X is still 540, so the 28 spaces push "1" near the right-hand □ of a
            // template centred at 663.5.
            e.Graphics.DrawString("                            " + strContent2, m_fotContentFont, m_slbBrush, rctTemp, staTemp);

            strContent = string.Empty;
            strContent2 = string.Empty;

            // y = 250 is the blood type row. Two codes are printed, one for ABO and one for RH.
            y += 25;
            e.Graphics.DrawLine(m_GridPen, 40, y, 787, y);


            rctTemp.X = 40;
            rctTemp.Y = y + 2;
            rctTemp.Width = 100;
            e.Graphics.DrawString("血  型", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 140, y, 140, y + 25);

            rctTemp.X = 140;
            rctTemp.Width = 647;
            e.Graphics.DrawString("1 A型   2 B型   3 O型   4 AB型   5 不详 / RH 阴性：1 否  2  是   3 不详       □/□", m_fotContentFont, m_slbBrush, rctTemp, staTemp);

            // Only exact matches give a code. An unmatched non-null value leaves the empty string
            // from the reset above.
            if (m_objCurrentInhabitantVO.m_strBLOODTYPE_VCHR != null)
            {
                if (m_objCurrentInhabitantVO.m_strBLOODTYPE_VCHR == "A型")
                {
                    strContent = "1";
                }

                if (m_objCurrentInhabitantVO.m_strBLOODTYPE_VCHR == "B型")
                {
                    strContent = "2";
                }

                if (m_objCurrentInhabitantVO.m_strBLOODTYPE_VCHR == "O型")
                {
                    strContent = "3";
                }

                if (m_objCurrentInhabitantVO.m_strBLOODTYPE_VCHR == "AB型")
                {
                    strContent = "4";
                }

                if (m_objCurrentInhabitantVO.m_strBLOODTYPE_VCHR == "不详")
                {
                    strContent = "5";
                }
            }
            else
            {
                strContent = "";
            }
            // With a width of 647, the ABO code is centred at 422 + 323.5 = 745.5 and the RH code
            // at 767.5. The 22-unit step matches the two boxes of "□/□".
            rctTemp.X = 422;
            rctTemp.Y -= 2;
            e.Graphics.DrawString(strContent, m_fotContentFont, m_slbBrush, rctTemp, staTemp);

            if (m_objCurrentInhabitantVO.m_strRHFEMININE_VCHR != null)
            {
                if (m_objCurrentInhabitantVO.m_strRHFEMININE_VCHR == "否")
                {
                    strContent2 = "1";
                }

                if (m_objCurrentInhabitantVO.m_strRHFEMININE_VCHR == "是")
                {
                    strContent2 = "2";
                }

                if (m_objCurrentInhabitantVO.m_strRHFEMININE_VCHR == "不详")
                {
                    strContent2 = "3";
                }
            }
            else
            {
                strContent2 = "";
            }
            rctTemp.X = 444;
            e.Graphics.DrawString(strContent2, m_fotContentFont, m_slbBrush, rctTemp, staTemp);

            strContent = string.Empty;

            // y = 275 is the education row.
            y += 25;
            e.Graphics.DrawLine(m_GridPen, 40, y, 787, y);


            rctTemp.X = 40;
            rctTemp.Y = y + 2;
            rctTemp.Width = 100;
            e.Graphics.DrawString("文化程度", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 140, y, 140, y + 25);

            rctTemp.X = 140;
            rctTemp.Width = 647;
            e.Graphics.DrawString("1 文盲及半文盲  2 小学  3 初中  4 高中/技校/中专  5 大学专科及以上  6 不详       □", m_fotContentFont, m_slbBrush, rctTemp, staTemp);

            // An else-if chain, so the first match wins. "高中" must match exactly, while technical
            // and vocational school, university and doctorate names are matched as substrings. A
            // null value gives "6" (unknown), unlike most rows, which leave the box blank.
            if (m_objCurrentInhabitantVO.m_strCULTURE_VCHR != null)
            {
                if (m_objCurrentInhabitantVO.m_strCULTURE_VCHR == "文盲及半文盲")
                {
                    strContent = "1";
                }
                else if (m_objCurrentInhabitantVO.m_strCULTURE_VCHR == "小学")
                {
                    strContent = "2";
                }
                else if (m_objCurrentInhabitantVO.m_strCULTURE_VCHR == "初中")
                {
                    strContent = "3";
                }
                else if (m_objCurrentInhabitantVO.m_strCULTURE_VCHR == "高中"
                    || m_objCurrentInhabitantVO.m_strCULTURE_VCHR.Contains("技校") || m_objCurrentInhabitantVO.m_strCULTURE_VCHR.Contains("中专"))
                {
                    strContent = "4";
                }
                else if (m_objCurrentInhabitantVO.m_strCULTURE_VCHR == "大学本科" || m_objCurrentInhabitantVO.m_strCULTURE_VCHR == "大学本科及以上"
                    || m_objCurrentInhabitantVO.m_strCULTURE_VCHR.Contains("博士") || m_objCurrentInhabitantVO.m_strCULTURE_VCHR.Contains("大学专科"))
                {
                    strContent = "5";
                }
                else if (m_objCurrentInhabitantVO.m_strCULTURE_VCHR == "不详")
                {
                    strContent = "6";
                }
            }
            else
            {
                strContent = "6";
            }
            // The code is centred at 443 + 323.5 = 766.5, 2 units higher than the row text.
            rctTemp.X = 443;
            rctTemp.Y -= 2;
            e.Graphics.DrawString(strContent, m_fotContentFont, m_slbBrush, rctTemp, staTemp);

            strContent = string.Empty;

            // y = 300 is the occupation row, 75 tall (three text lines). Its rules run to y + 75.
            y += 25;
            e.Graphics.DrawLine(m_GridPen, 40, y, 787, y);


            rctTemp.X = 40;
            rctTemp.Y = y - 10;
            rctTemp.Width = 100;
            // A height of 100 centres the label at Y + 50 = y + 40, close to the middle of the
            // 75-tall row.
            rctTemp.Height = 100;
            e.Graphics.DrawString("职  业", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 140, y, 140, y + 25 + 50);

            rctTemp.X = 140;
            rctTemp.Width = 647;
            // The three template lines go at Y = y − 30, y − 10 and y + 10, with the height still
            // 100, so they are centred at y + 20, y + 40 and y + 60.
            rctTemp.Y = y - 30;
            e.Graphics.DrawString("1 国家机关、党群组织、企业、事业单位负责人   2 专业技术人员   3 办事人员和有关人员\n", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            rctTemp.Y = y - 10;
            e.Graphics.DrawString("4 商业、服务人员      5 农、林、牧、渔、水利业生产人员      6 生产、运输设备操作人\n", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            rctTemp.Y = y + 10;
            e.Graphics.DrawString("员及有关人员     7 军人   8 不便分类的其他从业人员                                □", m_fotContentFont, m_slbBrush, rctTemp, staTemp);

            // The tests are independent substring checks, so the last match wins. For example, a
            // value containing both "专业技术人员" and "商业" gives "4". A non-empty value that matches
            // nothing falls back to "8"; null or empty leaves the box blank.
            if (!string.IsNullOrEmpty(m_objCurrentInhabitantVO.m_strCAREER_VCHR))
            {
                if (m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("国家机关") || m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("企业、事业单位负责人") ||
                    m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("党群组织"))
                {
                    strContent = "1";
                }
                if (m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("专业技术人员"))
                {
                    strContent = "2";
                }
                if (m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("办事人员") || m_objCurrentInhabitantVO.m_strCAREER_VCHR == "其他办事人员和有关人员")
                {
                    strContent = "3";
                }
                if (m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("商业") || m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("服务"))
                {
                    strContent = "4";
                }
                if (m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("农业") || m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("林业") ||
                    m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("牧业") || m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("渔业") ||
                    m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("水利业") || m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("农民")
                    || m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("农、林"))
                {
                    strContent = "5";
                }
                if (m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("操作工") || m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("操作人员"))
                {
                    strContent = "6";
                }
                if (m_objCurrentInhabitantVO.m_strCAREER_VCHR == "军人")
                {
                    strContent = "7";
                }
                if (m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("不便分类的其他") || m_objCurrentInhabitantVO.m_strCAREER_VCHR.Contains("不便分类的其它"))
                {
                    strContent = "8";
                }
                if (string.IsNullOrEmpty(strContent))
                {
                    strContent = "8";
                }
            }
            else
            {
                strContent = "";
            }
            // The code is centred at 440 + 323.5 = 763.5, and with height 100 at y − 2 + 50, which
            // is the third template line with the □.
            rctTemp.X = 440;
            rctTemp.Y -= 2;
            e.Graphics.DrawString(strContent, m_fotContentFont, m_slbBrush, rctTemp, staTemp);

            strContent = string.Empty;

            // y = 375 is the marriage row. The height is still 100, so Y = y − 35 centres the
            // label at y + 15.
            y += 75;
            e.Graphics.DrawLine(m_GridPen, 40, y, 787, y);


            rctTemp.X = 40;
            rctTemp.Y = y - 35;
            rctTemp.Width = 100;
            e.Graphics.DrawString("婚姻状况", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 140, y, 140, y + 25);

            rctTemp.X = 140;
            rctTemp.Width = 647;
            e.Graphics.DrawString("1 未婚   2 已婚    3 丧偶    4 离婚   5 未说明的婚姻状况                        □", m_fotContentFont, m_slbBrush, rctTemp, staTemp);

            // Exact string matches only. An unmatched value prints nothing.
            if (m_objCurrentInhabitantVO.m_strMARRIAGE_VCHR != null)
            {
                if (m_objCurrentInhabitantVO.m_strMARRIAGE_VCHR == "未婚")
                {
                    strContent = "1";
                }

                if (m_objCurrentInhabitantVO.m_strMARRIAGE_VCHR == "已婚")
                {
                    strContent = "2";
                }

                if (m_objCurrentInhabitantVO.m_strMARRIAGE_VCHR == "丧偶")
                {
                    strContent = "3";
                }

                if (m_objCurrentInhabitantVO.m_strMARRIAGE_VCHR == "离婚")
                {
                    strContent = "4";
                }

                if (m_objCurrentInhabitantVO.m_strMARRIAGE_VCHR == "未说明的婚姻状况")
                {
                    strContent = "5";
                }
            }
            else
            {
                strContent = "";
            }
            // The code is centred at 441 + 323.5 = 764.5, 3 units higher than the label.
            rctTemp.X = 441;
            rctTemp.Y -= 3;
            e.Graphics.DrawString(strContent, m_fotContentFont, m_slbBrush, rctTemp, staTemp);

            strContent = string.Empty;

            // y = 400 is the payment method row, 65 tall. A height of 80 centres the two-line
            // label and the two-line template at y + 40.
            y += 25;
            e.Graphics.DrawLine(m_GridPen, 40, y, 787, y);

            rctTemp.X = 40;
            rctTemp.Y = y;
            rctTemp.Width = 100;
            rctTemp.Height = 80;
            e.Graphics.DrawString("医疗费用\n\n支付方式", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 140, y, 140, y + 25 + 40);

            rctTemp.X = 140;
            rctTemp.Width = 550;
            e.Graphics.DrawString("1 城镇职工基本医疗保险    2 城镇居民基本医疗保险    3 新型农村合作医疗\n\n4 贫困救助   5 商业医疗保险   6 全公费   7 全自费   8 其他____________ ", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 690, y, 690, y + 25 + 40);

            rctTemp.X = 690;
            rctTemp.Width = 97;
            e.Graphics.DrawString("□/□/□", m_fotContentFont, m_slbBrush, rctTemp, staTemp);

            // Splits the value on the full-width "；", adding one at the end so that the last item
            // is also closed off. At most three items are read. Trace: "全自费；贫困救助" becomes
            // "全自费；贫困救助；". The first pass gives "7" and the second gives "4". The third pass finds
            // no "；" and draws nothing.
            if (m_objCurrentInhabitantVO.m_strFEETYPE_VCHR != null)
            {
                string strTempContent = m_objCurrentInhabitantVO.m_strFEETYPE_VCHR + "；";
                string strTemp = null;

                for (int i = 1; i <= 3; i++)
                {
                    // IndexOf > 0 also skips an empty item at position 0, such as a leading "；".
                    // Because that item is never removed, every later pass skips as well.
                    if (strTempContent.IndexOf("；") > 0)
                    {
                        strTemp = strTempContent.Substring(0, strTempContent.IndexOf("；"));

                        // Drops the item just read together with its separator, so the next pass
                        // reads the following item.
                        strTempContent = strTempContent.Substring(strTempContent.IndexOf("；") + 1);

                        if (strTemp == "城镇职工基本医疗保险")
                        {
                            strContent = "1";
                        }

                        if (strTemp == "城镇居民基本医疗保险")
                        {
                            strContent = "2";
                        }

                        if (strTemp == "新型农村合作医疗")
                        {
                            strContent = "3";
                        }

                        if (strTemp == "贫困救助")
                        {
                            strContent = "4";
                        }

                        if (strTemp == "商业医疗保险")
                        {
                            strContent = "5";
                        }

                        if (strTemp == "全公费")
                        {
                            strContent = "6";
                        }

                        if (strTemp == "全自费")
                        {
                            strContent = "7";
                        }

                        if (strTemp == "其他" || strTemp == "其它")
                        {
                            strContent = "8";
                        }

                        // Each box is centred at 647 + 21·i + 48.5: 716.5, 737.5 and 758.5 for i =
                        // 1 to 3, which matches the "□/□/□" printed in the 690–787 column.
                        rctTemp.X = 647 + i * 21;
                        // Y drops by 1 for each item drawn, so the first code is 1 unit higher,
                        // the second 2 units higher, and the third 3 units higher.
                        rctTemp.Y -= 1;
                        e.Graphics.DrawString(strContent, m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                        // Cleared so that an unmatched next item draws nothing instead of
                        // repeating the previous code.
                        strContent = "";
                    }
                }
            }
            else
            {
                strContent = "";
                rctTemp.X = 690;
                e.Graphics.DrawString(strContent, m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            }


            strContent = string.Empty;

            // y = 465 is the drug allergy row. Its label at Y = y − 25 is centred by the height of
            // 80 carried over from the payment row.
            y += 65;
            e.Graphics.DrawLine(m_GridPen, 40, y, 787, y);

            //药物过敏史
            rctTemp.X = 40;
            rctTemp.Y = y - 25;
            rctTemp.Width = 100;
            e.Graphics.DrawString("药物过敏史", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 140, y, 140, y + 25);

            rctTemp.X = 135;
            rctTemp.Width = 520;
            e.Graphics.DrawString("1 无    有： 2 青霉素    3  磺胺    4 链霉素   5 其他___________", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 660, y, 660, y + 25);

            rctTemp.X = 670;
            rctTemp.Width = 127;
            // The four boxes are centred at 670 + 63.5 = 733.5.
            e.Graphics.DrawString("□/□/□/□", m_fotContentFont, m_slbBrush, rctTemp, staTemp);

            // The Y lift applies to every allergy code drawn below.
            rctTemp.Y -= 1;

            // With a null or empty list, "1" (none) goes in the first box, centred at 637 + 63.5 =
            // 700.5.
            if (m_lstGMS != null)     //查看药物过敏史
            {
                if (m_lstGMS.Count > 0)
                {
                    for (int jj = 0; jj < m_lstGMS.Count; jj++)
                    {
                        // "无" prints "1" and stops the loop, so later entries are never read.
                        // Codes already drawn for earlier entries stay on the page.
                        if (m_lstGMS[jj].m_strALLERGICREMEDY_VCHR.Equals("无"))
                        {
                            rctTemp.X = 637;
                            e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                            break;
                        }

                        // The fixed codes have fixed boxes: "2" is centred at 699.5, "3" at 721.5,
                        // and "4" at 743.5.
                        if (m_lstGMS[jj].m_strALLERGICREMEDY_VCHR.Equals("青霉素"))
                        {
                            strContent = "2";
                            rctTemp.X = 636;
                            e.Graphics.DrawString(strContent, m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                        }
                        else if (m_lstGMS[jj].m_strALLERGICREMEDY_VCHR.Equals("磺胺"))
                        {
                            strContent = "3";
                            rctTemp.X = 658;
                            e.Graphics.DrawString(strContent, m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                        }
                        else if (m_lstGMS[jj].m_strALLERGICREMEDY_VCHR.Equals("链霉素"))
                        {
                            strContent = "4";
                            rctTemp.X = 680;
                            e.Graphics.DrawString(strContent, m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                        }
                        else
                        {
                            // Any other drug prints "5" at 765.5 and writes text into the blank:
                            // the remark for 其他/其它, otherwise the drug name itself. Each such
                            // entry draws in the same spot.
                            strContent = "5";
                            rctTemp.X = 702;
                            e.Graphics.DrawString(strContent, m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                            rctTemp.Width = 280;
                            // A width of 280 centres the text at 610, over the blank after "5 其他".
                            // The width is set back to 127 afterwards for the next code.
                            rctTemp.X = 470;
                            if (m_lstGMS[jj].m_strALLERGICREMEDY_VCHR == "其他" || m_lstGMS[jj].m_strALLERGICREMEDY_VCHR == "其它")
                                e.Graphics.DrawString(m_lstGMS[jj].m_strREMARK_VCHR, m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                            else
                                e.Graphics.DrawString(m_lstGMS[jj].m_strALLERGICREMEDY_VCHR, m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                            rctTemp.Width = 127;
                        }
                    }
                }
                else
                {
                    rctTemp.X = 637;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                }
            }
            else
            {
                rctTemp.X = 637;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            }

            strContent = string.Empty;


            // y = 490 is the past-history block. The outer label column (40–90) runs down 335
            // units, through the disease, surgery, trauma and transfusion rows.
            y += 25;
            e.Graphics.DrawLine(m_GridPen, 40, y, 787, y);

            rctTemp.X = 40;
            rctTemp.Y = y + 75;
            rctTemp.Width = 50;
            rctTemp.Height = 200;
            e.Graphics.DrawString("既\n\n往\n\n史", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 90, y, 90, y + 25 + 310);

            //疾病
            rctTemp.X = 90;
            // The disease sub-label spans 90–140. A height of 120 centres it at y + 110. This
            // height stays in effect for the rows that follow.
            rctTemp.Y = y + 50;
            rctTemp.Width = 50;
            rctTemp.Height = 120;
            e.Graphics.DrawString("疾病", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 140, y, 140, y + 25 + 185);

            rctTemp.X = 140;
            rctTemp.Width = 647;
            // The two template lines are centred at y + 18 and y + 41 (Y + 60 with height 120),
            // which puts both inside the disease area.
            rctTemp.Y = y - 42;
            e.Graphics.DrawString("1 无   2 高血压   3  糖尿病   4  冠心病   5 慢性阻塞性肺疾病  6 恶性肿瘤_________ ", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            rctTemp.Y = y - 19;
            e.Graphics.DrawString("7 脑卒中   8 重性精神疾病  9 结核病  10 肝炎   11 其他法定传染病  12 其他________ ", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            // The first row rectangle starts at Y = y − 11. Each loop pass adds 25 before drawing,
            // so the six rows are centred at 564, 589 and so on up to 689.
            rctTemp.Y = rctTemp.Y + 8;
            // With a 647-wide rectangle, an X of −40 centres the template text at 283.5. That puts
            // it between the code column and the hjalriria underline.
            rctTemp.X = -40;


            // Six fixed rows, one for each disease entry that can be printed.
            for (int ii = 0; ii < 6; ii++)
            {
                rctTemp.Y += 25;
                e.Graphics.DrawString("□ 确诊时间     年   月；确诊医院：", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                // The height is still 120 from the 疾病 label, so centred text sits at Y + 60. The
                // underline at Y + 65 falls just under the hjalriria field of each row.
                e.Graphics.DrawLine(m_GridPen, 405, rctTemp.Y + 65, 690, rctTemp.Y + 65);
            }

            // Switches to near alignment, so codes, dates and hospital text start at the
            // rectangle's X instead of being centred in it. Vertically, text is still centred at Y
            // + 60.
            if (m_lstJBS != null && m_lstJBS.Count > 0)   //查看居民疾病史
            {
                int intCount = m_lstJBS.Count;
                int intRow = 0;
                strContent = null;
                string strOtherContent = null;
                string strOtherContent2 = null;
                staTemp.Alignment = StringAlignment.Near;
                // Every branch sets a code and adds one to intRow, so intRow is the entry's
                // 1-based position. Names not in the list are given "12", and the name is
                // collected for the "other" blank.
                for (int ii = 0; ii < intCount; ii++)
                {
                    if (m_lstJBS[ii].m_strDiseaseName_vchr.Equals("高血压"))
                    {
                        strContent = "2";
                        intRow++;
                    }
                    else if (m_lstJBS[ii].m_strDiseaseName_vchr.Equals("糖尿病"))
                    {
                        strContent = "3";
                        intRow++;
                    }
                    else if (m_lstJBS[ii].m_strDiseaseName_vchr.Equals("冠心病"))
                    {
                        strContent = "4";
                        intRow++;
                    }
                    else if (m_lstJBS[ii].m_strDiseaseName_vchr.Equals("慢性阻塞性肺疾病"))
                    {
                        strContent = "5";
                        intRow++;
                    }
                    else if (m_lstJBS[ii].m_strDiseaseName_vchr.Equals("恶性肿瘤"))
                    {
                        strContent = "6";
                        intRow++;
                        // Remarks for malignant tumours are joined with commas. The trailing comma
                        // is trimmed before drawing.
                        strOtherContent += m_lstJBS[ii].m_strRemark_vchr + ",";
                    }
                    else if (m_lstJBS[ii].m_strDiseaseName_vchr.Equals("脑卒中"))
                    {
                        strContent = "7";
                        intRow++;
                    }
                    else if (m_lstJBS[ii].m_strDiseaseName_vchr.Equals("重性精神疾病"))
                    {
                        strContent = "8";
                        intRow++;
                    }
                    else if (m_lstJBS[ii].m_strDiseaseName_vchr.Equals("结核病"))
                    {
                        strContent = "9";
                        intRow++;
                    }
                    else if (m_lstJBS[ii].m_strDiseaseName_vchr.Equals("肝炎"))
                    {
                        strContent = "10";
                        intRow++;
                    }
                    else if (m_lstJBS[ii].m_strDiseaseName_vchr.Equals("其他法定传染病") || m_lstJBS[ii].m_strDiseaseName_vchr.Equals("其它法定传染病"))
                    {
                        strContent = "11";
                        intRow++;
                    }
                    else if (m_lstJBS[ii].m_strDiseaseName_vchr.Equals("其他") || m_lstJBS[ii].m_strDiseaseName_vchr.Equals("其它"))
                    {
                        strContent = "12";
                        // For 其他/其它 the remark is collected. For unknown names (next branch) the
                        // disease name is collected instead.
                        strOtherContent2 += m_lstJBS[ii].m_strRemark_vchr + ",";
                        intRow++;
                    }
                    else
                    {
                        strContent = "12";
                        strOtherContent2 += m_lstJBS[ii].m_strDiseaseName_vchr + ",";
                        intRow++;
                    }
                    // The seventh entry and all later ones are dropped, because the form has only
                    // six rows.
                    if (intRow > 6)
                    {
                        break;
                    }
                    if (strContent != null)
                    {
                        // Absolute page coordinates that depend on y being 490 here. Row 1 gets Y
                        // 502, centred at 562, which lines up with the template row at 564. Row n
                        // is 25(n − 1) lower.
                        rctTemp.Y = 502 + (intRow - 1) * 25;
                        rctTemp.X = 152;
                        e.Graphics.DrawString(strContent, m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                        // The date string is read by position: characters 0–3 are the year and 5–6
                        // the month. For example, "2015-03-10" gives "2015" and "03". A string
                        // shorter than 7 characters makes Substring throw
                        // ArgumentOutOfRangeException.
                        string strHappenDate = m_lstJBS[ii].m_strHappenDate_dat;
                        rctTemp.X = 237;
                        e.Graphics.DrawString(strHappenDate.Substring(0, 4), m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                        rctTemp.X = 293;
                        e.Graphics.DrawString(strHappenDate.Substring(5, 2), m_fotContentFont, m_slbBrush, rctTemp, staTemp);

                        rctTemp.X = 415;
                        // The width is narrowed to 260 for the hospital text and stays 260 for the
                        // codes and dates of later rows. With near alignment this only limits
                        // wrapping.
                        rctTemp.Width = 260;
                        e.Graphics.DrawString(m_lstJBS[ii].m_strDIAGNOSEHJALRIRIA_VCHR ?? "", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                    }
                }
                // The tumour remarks go into the blank after "6 恶性肿瘤" on the first template line,
                // at Y 445, which is centred at 505.
                if (strOtherContent != null)
                {
                    strOtherContent = strOtherContent.TrimEnd(new char[] { ',' });
                    rctTemp.Y = 445;
                    rctTemp.X = 702;
                    rctTemp.Width = 95;
                    e.Graphics.DrawString(strOtherContent, m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                }
                if (!string.IsNullOrEmpty(strOtherContent2))
                    strOtherContent2 = strOtherContent2.TrimEnd(new char[] { ',' });
                // Top alignment from Y 520 within a 90-wide box lets a long list of other diseases
                // wrap downward into the right-hand area.
                rctTemp.Y = 520;
                rctTemp.X = 710;
                rctTemp.Width = 90;
                staTemp.LineAlignment = StringAlignment.Near;
                e.Graphics.DrawString(strOtherContent2 ?? "", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                // Restores centring on both axes. Every later section relies on it.
                staTemp.LineAlignment = StringAlignment.Center;
                staTemp.Alignment = StringAlignment.Center;
            }



            y += 210;
            e.Graphics.DrawLine(m_GridPen, 90, y, 787, y);

            //--手术
            rctTemp.X = 90;
            rctTemp.Y = y - 30;
            rctTemp.Width = 50;
            e.Graphics.DrawString("手术", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 140, y, 140, y + 25 + 25);

            rctTemp.X = 120;
            // The template is centred at y + 15. The underline at Y + 67 draws the blank after
            // "地点", because the template itself ends at the label.
            rctTemp.Y = y - 45;
            rctTemp.Width = 450;
            e.Graphics.DrawString("1 无  2 有：名称1___________ 时间___________；地点", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 542, rctTemp.Y + 67, 740, rctTemp.Y + 67);
            e.Graphics.DrawLine(m_GridPen, 760, y, 760, y + 25 + 25);
            // y = 725 is the second surgery line. Its template starts at 169 so that "名称2" lines
            // up under "名称1".
            y += 25;
            rctTemp.Y = y - 45;
            rctTemp.X = 169;
            e.Graphics.DrawString("名称2___________ 时间___________；地点", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 542, rctTemp.Y + 67, 740, rctTemp.Y + 67);
            rctTemp.X = 760;
            rctTemp.Width = 27;
            // The shared code box is centred at 773.5 horizontally and at Y 725 vertically,
            // between the two surgery lines.
            rctTemp.Y = y - 60;

            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rctTemp, staTemp);



            // Only the first two surgeries are printed. Name, date and place are centred at 328,
            // 448 and 615. Convert.ToDateTime parses the stored text with the current culture and
            // throws FormatException if it cannot.
            if (m_lstSSS != null && m_lstSSS.Count > 0)
            {
                rctTemp.Width = 250;
                rctTemp.X = 203;

                rctTemp.Y -= 11;
                e.Graphics.DrawString(m_lstSSS[0].m_strOPERATIONNAME_VCHR, m_fotContentFont, m_slbBrush, rctTemp, staTemp);

                rctTemp.X = 323;
                e.Graphics.DrawString(Convert.ToDateTime(m_lstSSS[0].m_strOPERATIONDATE_DAT).ToString("yyyy年MM月"), m_fotContentFont, m_slbBrush, rctTemp, staTemp);

                rctTemp.X = 490;
                e.Graphics.DrawString(m_lstSSS[0].m_strOPERATIONADDRESS_VCHR, m_fotContentFont, m_slbBrush, rctTemp, staTemp);

                if (m_lstSSS.Count > 1)
                {
                    rctTemp.Y += 25;

                    rctTemp.X = 203;
                    e.Graphics.DrawString(m_lstSSS[1].m_strOPERATIONNAME_VCHR, m_fotContentFont, m_slbBrush, rctTemp, staTemp);

                    rctTemp.X = 323;
                    e.Graphics.DrawString(Convert.ToDateTime(m_lstSSS[1].m_strOPERATIONDATE_DAT).ToString("yyyy年MM月"), m_fotContentFont, m_slbBrush, rctTemp, staTemp);

                    rctTemp.X = 490;
                    e.Graphics.DrawString(m_lstSSS[1].m_strOPERATIONADDRESS_VCHR, m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                }

                // The width is still 250, so "2" is centred at 774, inside the shared box.
                rctTemp.X = 649;
                rctTemp.Y = y - 61;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rctTemp, staTemp);

            }
            else
            {
                // A width of 10 centres "1" at 774, the same point the "2" would take.
                rctTemp.X = 769;
                rctTemp.Y = y - 61;
                rctTemp.Width = 10;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            }

            // y = 750 is the trauma row. It is a single line holding two entries side by side: the
            // first name and date are centred at 328 and 448, the second at 585 and 705.
            y += 25;
            e.Graphics.DrawLine(m_GridPen, 90, y, 787, y);

            rctTemp.X = 90;
            rctTemp.Y = y - 45;
            rctTemp.Width = 50;
            e.Graphics.DrawString("外伤", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 140, y, 140, y + 25);

            rctTemp.X = 128;
            rctTemp.Width = 650;
            e.Graphics.DrawString("1 无  2 有：名称1___________ 时间___________ /名称2___________ 时间____________", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 760, y, 760, y + 25);
            rctTemp.X = 760;
            rctTemp.Width = 27;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rctTemp, staTemp);


            if (m_lstWSS != null && m_lstWSS.Count > 0)
            {
                rctTemp.Width = 250;
                rctTemp.X = 203;
                e.Graphics.DrawString(m_lstWSS[0].m_strWOUNDNAME_VCHR, m_fotContentFont, m_slbBrush, rctTemp, staTemp);

                rctTemp.X = 323;
                e.Graphics.DrawString(Convert.ToDateTime(m_lstWSS[0].m_strWOUNDDATE_DAT).ToString("yyyy年MM月"), m_fotContentFont, m_slbBrush, rctTemp, staTemp);

                if (m_lstWSS.Count > 1)
                {
                    rctTemp.X = 460;
                    e.Graphics.DrawString(m_lstWSS[1].m_strWOUNDNAME_VCHR, m_fotContentFont, m_slbBrush, rctTemp, staTemp);

                    rctTemp.X = 580;
                    e.Graphics.DrawString(Convert.ToDateTime(m_lstWSS[1].m_strWOUNDDATE_DAT).ToString("yyyy年MM月"), m_fotContentFont, m_slbBrush, rctTemp, staTemp);

                }

                // The width is still 250 from the entries, so "2" is centred at 774 in the □
                // column.
                rctTemp.X = 649;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            }
            else
            {
                rctTemp.X = 769;
                rctTemp.Width = 10;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            }

            // y = 775 is the transfusion block, laid out like surgery: two lines, reason, date and
            // place, with one shared code box.
            y += 25;
            e.Graphics.DrawLine(m_GridPen, 90, y, 787, y);

            rctTemp.X = 90;
            rctTemp.Width = 50;
            rctTemp.Y = y - 35;
            e.Graphics.DrawString("输血", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 140, y, 140, y + 25 + 25);

            rctTemp.X = 120;
            rctTemp.Y = y - 45;
            rctTemp.Width = 450;
            e.Graphics.DrawString("1 无  2 有：原因1___________ 时间___________；地点", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 542, rctTemp.Y + 67, 740, rctTemp.Y + 67);
            e.Graphics.DrawLine(m_GridPen, 760, y, 760, y + 25 + 25);
            y += 25;
            rctTemp.Y = y - 45;
            rctTemp.X = 169;
            e.Graphics.DrawString("原因2___________ 时间___________；地点", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 542, rctTemp.Y + 67, 740, rctTemp.Y + 67);
            rctTemp.X = 760;
            rctTemp.Width = 27;
            rctTemp.Y = y - 60;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rctTemp, staTemp);


            // Y = y − 71 centres the first entry at 789 (y is now 800). The second entry drops 24
            // units to 813, and its place drops to 816.
            if (m_lstSXS != null && m_lstSXS.Count > 0)
            {
                rctTemp.Y = y - 71;
                rctTemp.Width = 250;
                rctTemp.X = 203;
                e.Graphics.DrawString(m_lstSXS[0].m_strBLOODREASON_VCHR, m_fotContentFont, m_slbBrush, rctTemp, staTemp);

                rctTemp.X = 323;
                e.Graphics.DrawString(Convert.ToDateTime(m_lstSXS[0].m_strBLOODDATE_DAT).ToString("yyyy年MM月"), m_fotContentFont, m_slbBrush, rctTemp, staTemp);

                rctTemp.X = 490;
                e.Graphics.DrawString(m_lstSXS[0].m_strBLOODADDRESS_VCHR, m_fotContentFont, m_slbBrush, rctTemp, staTemp);

                if (m_lstSXS.Count > 1)
                {
                    rctTemp.Y = y - 47;
                    rctTemp.X = 203;
                    e.Graphics.DrawString(m_lstSXS[1].m_strBLOODREASON_VCHR, m_fotContentFont, m_slbBrush, rctTemp, staTemp);

                    rctTemp.X = 323;
                    e.Graphics.DrawString(Convert.ToDateTime(m_lstSXS[1].m_strBLOODDATE_DAT).ToString("yyyy年MM月"), m_fotContentFont, m_slbBrush, rctTemp, staTemp);

                    rctTemp.X = 490;
                    rctTemp.Y = y - 44;
                    e.Graphics.DrawString(m_lstSXS[1].m_strBLOODADDRESS_VCHR, m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                }
                rctTemp.X = 649;
                rctTemp.Y = y - 61;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rctTemp, staTemp);

            }
            else
            {
                rctTemp.X = 769;
                rctTemp.Y = y - 61;
                rctTemp.Width = 10;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            }

            // y = 825 is the family history block, 95 tall. A height of 150 centres the label at y
            // + 55.
            y += 25;
            e.Graphics.DrawLine(m_GridPen, 40, y, 787, y);

            rctTemp.X = 40;
            rctTemp.Y = y - 20;
            rctTemp.Width = 100;
            rctTemp.Height = 150;
            e.Graphics.DrawString("家族史", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 140, y, 140, y + 25 + 70);

            #region 家族史
            rctTemp.X = 140;
            rctTemp.Width = 100;
            // With height 150, Y = y − 58 centres the father and mother row at y + 17, which is
            // 842.
            rctTemp.Y = y - 58;
            e.Graphics.DrawString("父亲", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 240, y, 240, y + 25);

            rctTemp.X = 240;
            rctTemp.Width = 220;
            e.Graphics.DrawString("□/□/□/□/□/□___________", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 460, y, 460, y + 25);

            rctTemp.X = 460;
            rctTemp.Width = 100;
            e.Graphics.DrawString("母亲", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 560, y, 560, y + 25);

            rctTemp.X = 550;
            rctTemp.Width = 250;
            e.Graphics.DrawString("□/□/□/□/□/□____________", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            // y = 850 is the siblings and children row. The same −58 offset centres it at 867.
            y += 25;
            e.Graphics.DrawLine(m_GridPen, 140, y, 787, y);

            rctTemp.X = 140;
            rctTemp.Width = 100;
            rctTemp.Y = y - 58;
            e.Graphics.DrawString("兄弟姐妹", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 240, y, 240, y + 25);

            rctTemp.X = 240;
            rctTemp.Width = 220;
            e.Graphics.DrawString("□/□/□/□/□/□___________", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 460, y, 460, y + 25);

            rctTemp.X = 460;
            rctTemp.Width = 100;
            e.Graphics.DrawString("子女", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 560, y, 560, y + 25);

            rctTemp.X = 550;
            rctTemp.Width = 250;
            e.Graphics.DrawString("□/□/□/□/□/□____________", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            // y = 875 gives the disease legend a 50-tall row. The height of 50 set here is also
            // used by the codes drawn into the rows above.
            y += 25;
            e.Graphics.DrawLine(m_GridPen, 140, y, 787, y);

            rctTemp.X = 140;
            rctTemp.Width = 647;
            rctTemp.Y = y;
            rctTemp.Height = 50;
            e.Graphics.DrawString("1 无   2 高血压   3 糖尿病   4 冠心病   5 慢性阻塞性肺疾病   6 恶性肿瘤   7 脑卒中\n8 重性精神疾病  9 结核病  10 肝炎  11  先天畸形  12 其他                ", m_fotContentFont, m_slbBrush, rctTemp, staTemp);


            // Each code drawn below resets strContent to empty, so it is always empty once the
            // loop ends.
            strContent = string.Empty;
            //家族史编号横
            if (m_lstJZS != null && m_lstJZS.Count > 0)
            {
                // For each relative group (father, mother, siblings, children), intEachN is the
                // next box to fill, from 1 to 6. The matching flag allows only one "12" (other)
                // per group.
                int intCount = m_lstJZS.Count;
                int intEach1 = 1;
                int intEach2 = 1;
                int intEach3 = 1;
                int intEach4 = 1;
                bool blnOherContent1 = false;
                bool blnOherContent2 = false;
                bool blnOherContent3 = false;
                bool blnOherContent4 = false;
                for (int ii = 0; ii < intCount; ii++)
                {
                    // The tests for the relative groups are separate ifs, so one entry could count
                    // for more than one group if its relation text matched several tests.
                    if (m_lstJZS[ii].m_strRELATION_VCHR.Contains("父亲") || m_lstJZS[ii].m_strRELATION_VCHR == "父")
                    {
                        // Because of the break at the end, the loop body runs at most once. It
                        // stands for a check that a box is still free (intEach1 ≤ 6). Once all six
                        // boxes are filled, further father entries are ignored.
                        for (int jj = intEach1; jj <= 6; jj++)
                        {
                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR == "高血压" || m_lstJZS[ii].m_strDISEASENAME_VCHR == "高血压病")
                            {
                                strContent = "2";
                                intEach1++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR == "糖尿病")
                            {
                                strContent = "3";
                                intEach1++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR == "冠心病")
                            {
                                strContent = "4";
                                intEach1++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR == "慢性阻塞性肺疾病")
                            {
                                strContent = "5";
                                intEach1++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR == "恶性肿瘤")
                            {
                                strContent = "6";
                                intEach1++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR.Contains("脑卒中"))
                            {
                                strContent = "7";
                                intEach1++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR == "重性精神疾病" || m_lstJZS[ii].m_strDISEASENAME_VCHR == "重性精神病")
                            {
                                strContent = "8";
                                intEach1++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR == "结核病")
                            {
                                strContent = "9";
                                intEach1++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR.Contains("肝炎"))
                            {
                                strContent = "10";
                                intEach1++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR == "先天畸形" || m_lstJZS[ii].m_strDISEASENAME_VCHR == "先天性畸形")
                            {
                                strContent = "11";
                                intEach1++;
                            }

                            // After one "12" has been printed for this relative, later 其他/其它
                            // entries get no code and do not move to a new box.
                            if ((m_lstJZS[ii].m_strDISEASENAME_VCHR == "其他" || m_lstJZS[ii].m_strDISEASENAME_VCHR == "其它") && !blnOherContent1)
                            {
                                strContent = "12";
                                intEach1++;
                                blnOherContent1 = true;
                            }

                            // A disease name that matches nothing becomes "12", and its name is
                            // written into the father blank, centred at 420, once per group. If
                            // the flag is already set, nothing is drawn and no box is used.
                            if (strContent != "2" && strContent != "3" && strContent != "4" && strContent != "5" && strContent != "6" && strContent != "7"
                                && strContent != "8" && strContent != "9" && strContent != "10" && strContent != "11" && strContent != "12" && !blnOherContent1)
                            {
                                strContent = "12";
                                intEach1++;
                                blnOherContent1 = true;
                                rctTemp.X = 270;
                                rctTemp.Y = 816;
                                rctTemp.Width = 300;
                                e.Graphics.DrawString(m_lstJZS[ii].m_strDISEASENAME_VCHR, m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                            }
                            // The box centre is 22·jj − 17 + 250 = 22·jj + 233: box 1 at 255, box
                            // 2 at 277, up to box 6 at 365. Y 816 with height 50 centres the code
                            // at 841, on the father row.
                            rctTemp.X = jj * 21 - 17 + jj;
                            rctTemp.Y = 816;
                            rctTemp.Width = 500;
                            e.Graphics.DrawString(strContent, m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                            strContent = "";
                            break;
                        }
                    }

                    // The mother logic repeats the father logic with its own counter and flag.
                    // Only the X positions change: the other blank is at 740, and the boxes are at
                    // 22·jj + 553, which is 575 for box 1.
                    if (m_lstJZS[ii].m_strRELATION_VCHR.Contains("母亲") || m_lstJZS[ii].m_strRELATION_VCHR == "母")
                    {
                        for (int jj = intEach2; jj <= 6; jj++)
                        {
                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR == "高血压" || m_lstJZS[ii].m_strDISEASENAME_VCHR == "高血压病")
                            {
                                strContent = "2";
                                intEach2++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR == "糖尿病")
                            {
                                strContent = "3";
                                intEach2++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR == "冠心病")
                            {
                                strContent = "4";
                                intEach2++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR == "慢性阻塞性肺疾病")
                            {
                                strContent = "5";
                                intEach2++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR == "恶性肿瘤")
                            {
                                strContent = "6";
                                intEach2++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR.Contains("脑卒中"))
                            {
                                strContent = "7";
                                intEach2++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR == "重性精神疾病" || m_lstJZS[ii].m_strDISEASENAME_VCHR == "重性精神病")
                            {
                                strContent = "8";
                                intEach2++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR == "结核病")
                            {
                                strContent = "9";
                                intEach2++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR.Contains("肝炎"))
                            {
                                strContent = "10";
                                intEach2++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR == "先天畸形" || m_lstJZS[ii].m_strDISEASENAME_VCHR == "先天性畸形")
                            {
                                strContent = "11";
                                intEach2++;
                            }

                            if ((m_lstJZS[ii].m_strDISEASENAME_VCHR == "其他" || m_lstJZS[ii].m_strDISEASENAME_VCHR == "其它") && !blnOherContent2)
                            {
                                strContent = "12";
                                intEach2++;
                                blnOherContent2 = true;
                            }

                            if (strContent != "2" && strContent != "3" && strContent != "4" && strContent != "5" && strContent != "6" && strContent != "7"
                                && strContent != "8" && strContent != "9" && strContent != "10" && strContent != "11" && strContent != "12" && !blnOherContent2)
                            {
                                strContent = "12";
                                intEach2++;
                                blnOherContent2 = true;
                                rctTemp.X = 590;
                                rctTemp.Y = 816;
                                rctTemp.Width = 300;
                                e.Graphics.DrawString(m_lstJZS[ii].m_strDISEASENAME_VCHR, m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                            }

                            rctTemp.X = jj * 21 + 528 + jj;
                            rctTemp.Y = 816;
                            rctTemp.Width = 50;
                            e.Graphics.DrawString(strContent, m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                            strContent = "";
                            break;
                        }
                    }

                    // Sibling relations are matched by "兄弟" as a substring or by three exact pair
                    // terms. The codes use the father's X positions at Y 841, which is centred at
                    // 866.
                    if (m_lstJZS[ii].m_strRELATION_VCHR.Contains("兄弟") || m_lstJZS[ii].m_strRELATION_VCHR == "姐妹" || m_lstJZS[ii].m_strRELATION_VCHR == "兄妹" || m_lstJZS[ii].m_strRELATION_VCHR == "姐弟")
                    {
                        for (int jj = intEach3; jj <= 6; jj++)
                        {
                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR == "高血压" || m_lstJZS[ii].m_strDISEASENAME_VCHR == "高血压病")
                            {
                                strContent = "2";
                                intEach3++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR == "糖尿病")
                            {
                                strContent = "3";
                                intEach3++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR == "冠心病")
                            {
                                strContent = "4";
                                intEach3++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR == "慢性阻塞性肺疾病")
                            {
                                strContent = "5";
                                intEach3++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR == "恶性肿瘤")
                            {
                                strContent = "6";
                                intEach3++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR.Contains("脑卒中"))
                            {
                                strContent = "7";
                                intEach3++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR == "重性精神疾病" || m_lstJZS[ii].m_strDISEASENAME_VCHR == "重性精神病")
                            {
                                strContent = "8";
                                intEach3++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR == "结核病")
                            {
                                strContent = "9";
                                intEach3++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR.Contains("肝炎"))
                            {
                                strContent = "10";
                                intEach3++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR == "先天畸形" || m_lstJZS[ii].m_strDISEASENAME_VCHR == "先天性畸形")
                            {
                                strContent = "11";
                                intEach3++;
                            }

                            if ((m_lstJZS[ii].m_strDISEASENAME_VCHR == "其他" || m_lstJZS[ii].m_strDISEASENAME_VCHR == "其它") && !blnOherContent3)
                            {
                                strContent = "12";
                                intEach3++;
                                blnOherContent3 = true;
                            }

                            if (strContent != "2" && strContent != "3" && strContent != "4" && strContent != "5" && strContent != "6" && strContent != "7"
                                && strContent != "8" && strContent != "9" && strContent != "10" && strContent != "11" && strContent != "12" && !blnOherContent3)
                            {
                                strContent = "12";
                                intEach3++;
                                blnOherContent3 = true;
                                rctTemp.X = 270;
                                rctTemp.Y = 841;
                                rctTemp.Width = 300;
                                e.Graphics.DrawString(m_lstJZS[ii].m_strDISEASENAME_VCHR, m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                            }
                            rctTemp.X = jj * 21 - 17 + jj;
                            rctTemp.Y = 841;
                            rctTemp.Width = 500;
                            e.Graphics.DrawString(strContent, m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                            strContent = "";
                            break;
                        }
                    }

                    // Child relations are matched exactly as "子女", "子" or "女". The codes use the
                    // mother's X positions on the sibling row.
                    if (m_lstJZS[ii].m_strRELATION_VCHR == "子女" || m_lstJZS[ii].m_strRELATION_VCHR == "子" || m_lstJZS[ii].m_strRELATION_VCHR == "女")
                    {
                        for (int jj = intEach4; jj <= 6; jj++)
                        {
                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR == "高血压" || m_lstJZS[ii].m_strDISEASENAME_VCHR == "高血压病")
                            {
                                strContent = "2";
                                intEach4++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR == "糖尿病")
                            {
                                strContent = "3";
                                intEach4++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR == "冠心病")
                            {
                                strContent = "4";
                                intEach4++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR == "慢性阻塞性肺疾病")
                            {
                                strContent = "5";
                                intEach4++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR == "恶性肿瘤")
                            {
                                strContent = "6";
                                intEach4++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR.Contains("脑卒中"))
                            {
                                strContent = "7";
                                intEach4++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR == "重性精神疾病" || m_lstJZS[ii].m_strDISEASENAME_VCHR == "重性精神病")
                            {
                                strContent = "8";
                                intEach4++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR == "结核病")
                            {
                                strContent = "9";
                                intEach4++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR.Contains("肝炎"))
                            {
                                strContent = "10";
                                intEach4++;
                            }

                            if (m_lstJZS[ii].m_strDISEASENAME_VCHR == "先天畸形" || m_lstJZS[ii].m_strDISEASENAME_VCHR == "先天性畸形")
                            {
                                strContent = "11";
                                intEach4++;
                            }

                            if ((m_lstJZS[ii].m_strDISEASENAME_VCHR == "其他" || m_lstJZS[ii].m_strDISEASENAME_VCHR == "其它") && !blnOherContent4)
                            {
                                strContent = "12";
                                intEach4++;
                                blnOherContent4 = true;
                            }

                            if (strContent != "2" && strContent != "3" && strContent != "4" && strContent != "5" && strContent != "6" && strContent != "7"
                                && strContent != "8" && strContent != "9" && strContent != "10" && strContent != "11" && strContent != "12" && !blnOherContent4)
                            {
                                strContent = "12";
                                intEach4++;
                                blnOherContent4 = true;
                                rctTemp.X = 590;
                                rctTemp.Y = 841;
                                rctTemp.Width = 300;
                                e.Graphics.DrawString(m_lstJZS[ii].m_strDISEASENAME_VCHR, m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                            }

                            rctTemp.X = jj * 21 + 528 + jj;
                            rctTemp.Y = 841;
                            rctTemp.Width = 50;
                            e.Graphics.DrawString(strContent, m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                            strContent = "";
                            break;
                        }
                    }
                }
                // A group with no box used gets "1" (none) in its first box. For the father that
                // is 245 + 10 = 255, the same centre as box 1. Since strContent is empty here, the
                // mother, sibling and child draws also print just "1".
                if (intEach1 == 1)
                {
                    rctTemp.X = 245;
                    rctTemp.Y = 816;
                    rctTemp.Width = 20;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                }
                if (intEach2 == 1)
                {
                    rctTemp.X = 550;
                    rctTemp.Y = 816;
                    rctTemp.Width = 50;
                    e.Graphics.DrawString("1" + strContent, m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                }
                if (intEach3 == 1)
                {
                    rctTemp.X = 245;
                    rctTemp.Y = 841;
                    rctTemp.Width = 20;
                    e.Graphics.DrawString("1" + strContent, m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                }
                if (intEach4 == 1)
                {
                    rctTemp.X = 550;
                    rctTemp.Y = 841;
                    rctTemp.Width = 50;
                    e.Graphics.DrawString("1" + strContent, m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                }

            }
            else
            {
                // With a null or empty list, all four groups get "1" at the same first-box
                // positions used above.
                rctTemp.X = 245;
                rctTemp.Y = 816;
                rctTemp.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                rctTemp.X = 550;
                rctTemp.Y = 816;
                rctTemp.Width = 50;
                e.Graphics.DrawString("1" + strContent, m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                rctTemp.X = 245;
                rctTemp.Y = 841;
                rctTemp.Width = 20;
                e.Graphics.DrawString("1" + strContent, m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                rctTemp.X = 550;
                rctTemp.Y = 841;
                rctTemp.Width = 50;
                e.Graphics.DrawString("1" + strContent, m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            }
            #endregion
            // y = 920 is the hereditary disease row. The height is 50, so Y = y − 10 centres the
            // label at 935.
            y += 45;
            e.Graphics.DrawLine(m_GridPen, 40, y, 787, y);

            rctTemp.X = 40;
            rctTemp.Y = y - 10;
            rctTemp.Width = 100;
            e.Graphics.DrawString("遗传病史", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 140, y, 140, y + 25);

            rctTemp.X = 140;
            rctTemp.Width = 647;
            e.Graphics.DrawString("1 无   2 有：疾病名称____________________________                             □", m_fotContentFont, m_slbBrush, rctTemp, staTemp);

            // A null, empty or "无" value gives "1", centred at 756.5. Otherwise "2" is printed
            // there, and the text is written over the template centred on 363.5, with four leading
            // spaces that move it slightly right.
            if (string.IsNullOrEmpty(m_objCurrentInhabitantVO.m_strGENETICDISEASEHISTORY_VCHR) || m_objCurrentInhabitantVO.m_strGENETICDISEASEHISTORY_VCHR == "无")
            {
                rctTemp.X = 433;
                rctTemp.Y -= 2;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            }
            else
            {
                rctTemp.X = 433;
                rctTemp.Y -= 2;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rctTemp, staTemp);

                rctTemp.X = 40;
                e.Graphics.DrawString("    " + m_objCurrentInhabitantVO.m_strGENETICDISEASEHISTORY_VCHR, m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            }




            strContent = string.Empty;

            // y = 945 is the disability row, 50 tall, which ends at 995, the bottom edge of the
            // outer frame.
            y += 25;
            e.Graphics.DrawLine(m_GridPen, 40, y, 787, y);

            rctTemp.X = 40;
            rctTemp.Y = y;
            rctTemp.Width = 100;
            e.Graphics.DrawString("残疾情况", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 140, y, 140, y + 25 + 25);

            rctTemp.X = 140;
            rctTemp.Width = 500;
            e.Graphics.DrawString("1 无残疾  2 视力残疾   3 听力残疾  4 语言残疾  5 肢体残疾\n6 智力残疾  7 精神残疾   8 其他残疾_________________________", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            e.Graphics.DrawLine(m_GridPen, 640, y, 640, y + 25 + 25);

            rctTemp.X = 640;
            rctTemp.Width = 147;

            // The six boxes are centred at 640 + 73.5 = 713.5.
            e.Graphics.DrawString("□/□/□/□/□/□", m_fotContentFont, m_slbBrush, rctTemp, staTemp);

            strContent = m_objCurrentInhabitantVO.m_strDEFORMITYCASE_VCHR;

            // Null, empty, "无" or "无残疾" prints "1", centred at 585 + 73.5 = 658.5, in the first
            // box.
            if (string.IsNullOrEmpty(strContent) || strContent == "无" || strContent == "无残疾")
            {
                rctTemp.X = 585;
                rctTemp.Y -= 1;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rctTemp, staTemp);
            }
            else
            {
                // Builds a seven-character flag string, one character per code 2–8 in order, using
                // substring tests. For example, "视力残疾，肢体残疾" gives "1001000".
                string strDecxContent = string.Empty;

                if (strContent.Contains("视力残"))
                {
                    strDecxContent += "1";
                }
                else
                {
                    strDecxContent += "0";
                }

                if (strContent.Contains("听力残"))
                {
                    strDecxContent += "1";
                }
                else
                {
                    strDecxContent += "0";
                }

                if (strContent.Contains("言语残"))
                {
                    strDecxContent += "1";
                }
                else
                {
                    strDecxContent += "0";
                }

                if (strContent.Contains("肢体残"))
                {
                    strDecxContent += "1";
                }
                else
                {
                    strDecxContent += "0";
                }

                if (strContent.Contains("智力残"))
                {
                    strDecxContent += "1";
                }
                else
                {
                    strDecxContent += "0";
                }

                if (strContent.Contains("精神残"))
                {
                    strDecxContent += "1";
                }
                else
                {
                    strDecxContent += "0";
                }

                if (strContent.Contains("其他残疾") || strContent.Contains("其它残疾"))
                {
                    strDecxContent += "1";
                }
                else
                {
                    strDecxContent += "0";
                }

                // tempX counts the codes drawn, so the chosen codes fill the boxes from left to
                // right no matter which category they belong to. Box n is centred at 564 + 22n +
                // 73.5. For "1001000", "2" is at 659.5 and "5" at 681.5.
                int tempX = 1;
                rctTemp.Y -= 1;
                // ii runs over the codes 2 to 8, and ii − 2 is that code's position in the flag
                // string.
                for (int ii = 2; ii <= 8; ii++)
                {
                    if (strDecxContent[ii - 2] == '1')
                    {
                        rctTemp.X = 564 + tempX * 21 + tempX;
                        tempX++;
                        e.Graphics.DrawString(ii.ToString(), m_fotContentFont, m_slbBrush, rctTemp, staTemp);
                    }
                   
                }
            }
        }
        #endregion 私有方法


    }
}
