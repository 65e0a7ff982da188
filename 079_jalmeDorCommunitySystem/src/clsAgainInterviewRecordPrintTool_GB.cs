/*
 * Draws one printed page of a fixed-layout form for prenatal follow-up visits 2 to 5. The page
 * shows a centred title, the resident's name and code, a ruled grid of row labels, and four visit
 * columns. Each column is filled from up to four records taken from the end of the record list.
 * m_mthInitPrintTool must run before printing because it creates the fonts, pen and brush that
 * every drawing call uses, and m_mthDisposePrintTools releases them. One of the m_mthSetPrintInfo
 * overloads must run first as well, so that the resident and the record list are set before
 * m_mthPrintPage draws the page.
 */
using System.Collections.Generic;
using System.Drawing;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Control;
using System.Windows.Forms;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// Page layout uses absolute page coordinates. The grid spans x 40 to 787, and its four visit
    /// columns sit to the right of a label column that ends at x 230.
    /// </summary>
    public class clsAgainInterviewRecordPrintTool_GB : infPrintTool 
    {
        /// <summary>
        /// Prints a bold title followed by wrapped rich-text content, one line per call. The caller
        /// keeps calling until the line-pending flag turns false.
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            /// <summary>
            /// Holds the content text and the position of the next line to print. m_mthReset
            /// rewinds it so the content can be printed again.
            /// </summary>
            private clsPrintRichTextContext m_objPrintLineTool;
            private string m_strTitle;
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            /// <summary>
            /// Cleared after the title is drawn, so later calls only print content lines.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// A value of 1 starts the content on the line below the title. Any other value prints
            /// the first content line on the same Y as the title, at m_intContentPosX.
            /// </summary>
            private int m_intContentAtNextLine = 1;

            public clsPrintContent()
            {
                // The content font is SimSun 10.5 pt regular, the same size as the page-level
                // content font, so block text matches the grid text.
                m_objPrintLineTool = new clsPrintRichTextContext(Color.Black, new Font("SimSun", (float)10.5, FontStyle.Regular));

            }

            /// <summary>
            /// Each call draws at most one content line and advances p_intPosY by 25 for it. The
            /// title adds another 25 on the first call, plus 25 more when there is no content at
            /// all. For example, with a title, content on the next line and two content lines, the
            /// first call moves Y by 50 and the second call by 25.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnIsFirstPrint)
                {
                    Font fotTitleFont;
                    fotTitleFont = new Font("SimSun", (float)10.5, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, fotTitleFont, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;
                    // Without this step the first content line would overlap the title.
                    if (m_intContentAtNextLine == 1)
                        p_intPosY = p_intPosY + 25;
                    // When there is no content, this still leaves a blank line under the title, so
                    // the next block does not start on the title's line.
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY = p_intPosY + 25;
                }
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 25;
                }
                // Sets the flag that callers check to decide whether to call again. It is set from
                // the line tool after printing, so it turns false on the call that prints the last
                // line.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Restores the state needed to print the block again from the top: the title is
            /// redrawn and the line tool restarts at its first line.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                m_objPrintLineTool.m_mthRestartPrint();
            }

            /// <summary>
            /// The getter returns the m_objPrintLineInfo field, which the setter shown here does
            /// not assign.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        // Expects an object array of at least six entries: [0] content text, [1]
                        // title, [2] title X, [3] content X, [4] content width, [5] the next-line
                        // flag. Entries 2 to 5 go through int.Parse, so any non-numeric text
                        // throws a FormatException. A null value leaves all settings unchanged.
                        object[] objtmp = (object[])value;
                        m_strTitle = objtmp[1].ToString();
                        m_intTitlePosX = int.Parse(objtmp[2].ToString());
                        m_intContentPosX = int.Parse(objtmp[3].ToString());
                        m_intContentWidth = int.Parse(objtmp[4].ToString());
                        m_intContentAtNextLine = int.Parse(objtmp[5].ToString());
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(objtmp[0].ToString(), "");
                    }
                }
            }
        }

        /// <summary>
        /// Page bounds in pixels. Width is derived as 787 - 40 = 747. The page-drawing method uses
        /// literals such as 40, 787, 747 and 25 rather than reading these members, so editing the
        /// enum does not move anything on the page.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 30,
            BottomY = 1090,
            LeftX = 40,
            RightX = 787,
            RowStep = 25,
            Width = RightX - LeftX,
            Height = 1010
        }


        /// <summary>
        /// These drawing resources are created in m_mthInitPrintTool and released in
        /// m_mthDisposePrintTools. Until the init method runs they are null, and page drawing
        /// fails.
        /// </summary>
        private Font m_fotTitleFont;
        private Font m_fotSubTitleFont;
        private Font m_fotContentFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;
        //当前孕产妇
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO = null;
        //当前所打印的内容
        private clsAgainInterviewRecord_VO m_objCurrentRecordContent = null;
        //孕产妇档案
        private List<clsAgainInterviewRecord_VO> m_lstAgainInterviewRecordVO = null;

        /// <summary>
        /// The argument is ignored. This method must be called before m_mthPrintPage and paired
        /// with m_mthDisposePrintTools.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            //字体与刷子准备
            m_fotTitleFont = new Font("SimSun", (float)15, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", (float)12, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", (float)10.5, FontStyle.Regular);
            m_GridPen = new Pen(Color.Black, (float)1);
            m_slbBrush = new SolidBrush(Color.Black);
        }

        //对要打印的内容进行设置
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            // Page printing reads only the list, so this overload makes the record its one entry.
            m_objCurrentInhabitantVO = (clsInhabitantRecord_VO)p_objCurrentPatient;
            m_objCurrentRecordContent = (clsAgainInterviewRecord_VO)p_objCurrentRecordContent;
            m_lstAgainInterviewRecordVO = new List<clsAgainInterviewRecord_VO>();
            m_lstAgainInterviewRecordVO.Add(m_objCurrentRecordContent);
        }

        /// <summary>
        /// Keeps the caller's list reference. Page drawing reads its Count and indexes it at print
        /// time, so changes the caller makes before printing show up on the page.
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, List<clsAgainInterviewRecord_VO> p_lstAgainInterviewRecordVO)
        {
            m_objCurrentInhabitantVO = (clsInhabitantRecord_VO)p_objCurrentPatient;
            m_lstAgainInterviewRecordVO = p_lstAgainInterviewRecordVO;
        }

        //设置打印项目,和打印顺序
        public void m_mthSetPrintContent(object p_objContent)
        {
            
        }

        //初始化打印内容
        public void m_mthInitPrintContent()
        {
            // This method only checks that a resident was set. It shows a notice box and returns,
            // and it prepares nothing in either case. The record list is not checked here.
            if (m_objCurrentInhabitantVO == null)
            {
                MessageBox.Show("居民尚未初始化。", "提示", MessageBoxButtons.OK);
                return;
            }
        }

        //返回当前用户所设置的所有打印项
        public object m_objGetPrintInfo()
        {
            return null;
        }

        //针对所准备的字体进行释放
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Calling this before m_mthInitPrintTool throws, because the fields are still null.
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        public void m_mthBeginPrint(object p_objPrintArg)
        {

        }

        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be a PrintPageEventArgs, or the cast throws InvalidCastException.
            // HasMorePages is never set, so with its default of false the job ends after this
            // single page.
            m_mthPrintPageSub((System.Drawing.Printing.PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// Works in two passes. The first pass draws the blank form by walking intTopY down row by
        /// row. The second pass writes record values at hard-coded Y positions that match the rows
        /// the first pass produced. Changing a row height in the first pass means updating every
        /// fill Y below it in the loop.
        /// </summary>
        private void m_mthPrintPageSub(System.Drawing.Printing.PrintPageEventArgs e)
        {
            int intTopY = 30;
            int intMargin;

            //标题
            SizeF sizF = e.Graphics.MeasureString("第2～5次产前随访服务记录表", this.m_fotTitleFont);
            // Centres the title on x = 40 + 373 = 413, the middle of the 747-wide frame. For
            // example, a 300-pixel-wide title gives a margin of 223 and is drawn from x 263 to
            // 563.
            intMargin = (int)(373 - sizF.Width / 2.0f);
            e.Graphics.DrawString("第2～5次产前随访服务记录表", this.m_fotTitleFont, m_slbBrush, 40 + intMargin, intTopY);
            intTopY = intTopY + 50;

            //患者姓名和编号信息           
            //右对齐       
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, this.m_fotSubTitleFont, m_slbBrush, 60, intTopY);
            sizF = e.Graphics.MeasureString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, this.m_fotSubTitleFont);
            // Right-aligns the code: subtracting the measured width puts its right edge at 767, 20
            // pixels inside the frame's right border.
            e.Graphics.DrawString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, this.m_fotSubTitleFont, m_slbBrush, 787 - sizF.Width - 20, intTopY);
            intTopY = intTopY + 20;


            // The frame runs from y 100 to 975. That matches the last row line below, which ends
            // at intTopY 950 + 25.
            int intRectangleHeight = 875;
            //外框
            e.Graphics.DrawRectangle(this.m_GridPen, new Rectangle(40, intTopY, 747, intRectangleHeight));

            RectangleF lay;
            lay = new RectangleF(40, intTopY, 140, 25);
            StringFormat fmt = new StringFormat();
            fmt.Alignment = StringAlignment.Near;
            fmt.LineAlignment = StringAlignment.Near;

            // Row labels are drawn into a 140-wide layout box. Each label's X is tuned by hand so
            // the text looks centred in the 40-to-230 label column.
            lay.X = 100;
            lay.Y = intTopY + 5;
            lay.Width = 140;
            e.Graphics.DrawString("项    目", this.m_fotContentFont, m_slbBrush, lay, fmt);

            // Four vertical dividers at x 230, 369, 508 and 647 split the area into four visit
            // columns 139 pixels wide. The last column runs to 787 and is 140 wide. The dividers
            // stop at y 975, the bottom of the frame.
            e.Graphics.DrawLine(m_GridPen, 230, intTopY, 230, intTopY + 25 + 850);
            e.Graphics.DrawLine(m_GridPen, 230 + 139, intTopY, 230 + 139, intTopY + 25 + 850);
            e.Graphics.DrawLine(m_GridPen, 230 + 139 * 2, intTopY, 230 + 139 * 2, intTopY + 25 + 850);
            e.Graphics.DrawLine(m_GridPen, 230 + 139 * 3, intTopY, 230 + 139 * 3, intTopY + 25 + 850);


            //主要内容
            lay.X = 280;
            // Headings for visits 2 to 5, one per column. The loop below writes record data under
            // these headings left to right.
            e.Graphics.DrawString("第2次", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 280 + 135;
            e.Graphics.DrawString("第3次", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 280 + 275;
            e.Graphics.DrawString("第4次", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 280 + 415;
            e.Graphics.DrawString("第5次", this.m_fotContentFont, m_slbBrush, lay, fmt);

            intTopY += 25;

            // Each full-width row follows the same pattern: advance intTopY by the previous row's
            // height, rule a line across the frame, then draw the label about 5 pixels below that
            // line.
            e.Graphics.DrawLine(m_GridPen, 40, intTopY, 787, intTopY);
            lay.X = 100; 
            lay.Y = intTopY + 5;
            lay.Width = 140;
            e.Graphics.DrawString("随访日期", this.m_fotContentFont, m_slbBrush, lay, fmt);


            intTopY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intTopY, 787, intTopY);
            lay.X = 100;
            lay.Y = intTopY + 5;
            lay.Width = 140;
            e.Graphics.DrawString("孕周(周)", this.m_fotContentFont, m_slbBrush, lay, fmt);

            intTopY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intTopY, 787, intTopY);
            lay.X = 100;
            lay.Y = intTopY + 30;
            lay.Width = 140;
            e.Graphics.DrawString("主    诉", this.m_fotContentFont, m_slbBrush, lay, fmt);

            // The chief-complaint row is 75 pixels tall, which is why its label sits 30 pixels
            // down. The fill loop gives this cell a 70-pixel box that is vertically centred.
            intTopY += 75;
            e.Graphics.DrawLine(m_GridPen, 40, intTopY, 787, intTopY);
            lay.X = 95;
            lay.Y = intTopY + 5;
            lay.Width = 140;
            e.Graphics.DrawString("体重（kg）", this.m_fotContentFont, m_slbBrush, lay, fmt);

            intTopY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intTopY, 787, intTopY);
            // A narrow 40x120 box with newline-separated characters stacks this group label
            // vertically. It covers the three 50-pixel sub-rows that follow.
            lay.X = 55;
            lay.Y = intTopY + 42;
            lay.Width = 40;
            lay.Height = 120;
            e.Graphics.DrawString("产\n科\n检\n查", this.m_fotContentFont, m_slbBrush, lay, fmt);

            // This sub-divider at x 90 spans y 275 to 425, the three sub-rows. It separates the
            // stacked group label from the sub-row labels.
            e.Graphics.DrawLine(m_GridPen, 90, intTopY, 90, intTopY + 25 + 125);
            lay.X = 105;
            lay.Y = intTopY + 15;
            lay.Width = 140;
            lay.Height = 25;
            e.Graphics.DrawString("宫底高度（cm）", this.m_fotContentFont, m_slbBrush, lay, fmt);
            intTopY += 50;
            // Sub-row lines start at x 90 instead of 40, so they do not cut through the stacked
            // group label.
            e.Graphics.DrawLine(m_GridPen, 90, intTopY, 787, intTopY);
            lay.X = 120;
            lay.Y = intTopY + 15;
            e.Graphics.DrawString("腹围（cm）", this.m_fotContentFont, m_slbBrush, lay, fmt);
            intTopY += 50;
            e.Graphics.DrawLine(m_GridPen, 90, intTopY, 787, intTopY);
            lay.X = 100;
            lay.Y = intTopY + 15;
            e.Graphics.DrawString("胎心率（次/分钟）", this.m_fotContentFont, m_slbBrush, lay, fmt);
            
            intTopY += 50;
            e.Graphics.DrawLine(m_GridPen, 40, intTopY, 787, intTopY);
            lay.X = 95;
            lay.Y = intTopY + 5;
            lay.Width = 140;
            e.Graphics.DrawString("血压（mmHg）", this.m_fotContentFont, m_slbBrush, lay, fmt);

            intTopY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intTopY, 787, intTopY);
            lay.X = 75;
            lay.Y = intTopY + 5;
            lay.Width = 150;
            e.Graphics.DrawString("血红蛋白值（g/L）", this.m_fotContentFont, m_slbBrush, lay, fmt);

            intTopY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intTopY, 787, intTopY);
            lay.X = 105;
            lay.Y = intTopY + 5;
            lay.Width = 140;
            e.Graphics.DrawString("尿蛋白", this.m_fotContentFont, m_slbBrush, lay, fmt);

            intTopY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intTopY, 787, intTopY);
            lay.X = 100;
            lay.Y = intTopY + 40;
            lay.Width = 140;
            e.Graphics.DrawString("其他检查", this.m_fotContentFont, m_slbBrush, lay, fmt);

            // The other-examinations row is 100 pixels tall (500 to 600). The fill loop draws its
            // text into a 90-pixel box that is vertically centred.
            intTopY += 100;
            e.Graphics.DrawLine(m_GridPen, 40, intTopY, 787, intTopY);
            lay.X = 100;
            lay.Y = intTopY + 40;
            lay.Width = 140;
            e.Graphics.DrawString("分    类", this.m_fotContentFont, m_slbBrush, lay, fmt);

            // The classification row prints two preset lines in every column: a checkbox line at y
            // 605 and a blank line at y 630. The fill loop writes the chosen code near the box and
            // any abnormal text over the blank line.
            lay.X = 235;
            lay.Y = intTopY + 5;
            lay.Width = 160;
            e.Graphics.DrawString("1未见异常      □", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 235 + 139;
            e.Graphics.DrawString("1未见异常      □", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 235 + 279;
            e.Graphics.DrawString("1未见异常      □", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 235 + 418;
            e.Graphics.DrawString("1未见异常      □", this.m_fotContentFont, m_slbBrush, lay, fmt);

            intTopY += 25;
            lay.X = 235;
            lay.Y = intTopY + 5;
            e.Graphics.DrawString("2异常____________", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 235 + 139;
            e.Graphics.DrawString("2异常____________", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 235 + 279;
            e.Graphics.DrawString("2异常____________", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 235 + 418;
            e.Graphics.DrawString("2异常____________", this.m_fotContentFont, m_slbBrush, lay, fmt);

            intTopY += 75;
            e.Graphics.DrawLine(m_GridPen, 40, intTopY, 787, intTopY);
            lay.X = 100;
            lay.Y = intTopY + 50;
            lay.Width = 140;
            e.Graphics.DrawString("指    导", this.m_fotContentFont, m_slbBrush, lay, fmt);

            lay.X = 235;
            lay.Y = intTopY + 5;
            // Guidance items are 25 pixels apart, at y 705, 730, 755 and 780. The fill loop places
            // check marks 4 pixels to the left of these texts.
            e.Graphics.DrawString("1 个人卫生", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 235 + 139;
            e.Graphics.DrawString("1 个人卫生", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 235 + 279;
            e.Graphics.DrawString("1 个人卫生", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 235 + 418;
            e.Graphics.DrawString("1 个人卫生", this.m_fotContentFont, m_slbBrush, lay, fmt);

            intTopY += 25;
            lay.X = 235;
            lay.Y = intTopY + 5;
            e.Graphics.DrawString("2 膳食", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 235 + 139;
            e.Graphics.DrawString("2 膳食", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 235 + 279;
            e.Graphics.DrawString("2 膳食", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 235 + 418;
            e.Graphics.DrawString("2 膳食", this.m_fotContentFont, m_slbBrush, lay, fmt);

            intTopY += 25;
            lay.X = 235;
            lay.Y = intTopY + 5;
            e.Graphics.DrawString("3 心理", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 235 + 139;
            e.Graphics.DrawString("3 心理", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 235 + 279;
            e.Graphics.DrawString("3 心理", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 235 + 418;
            e.Graphics.DrawString("3 心理", this.m_fotContentFont, m_slbBrush, lay, fmt);

            intTopY += 25;
            lay.X = 235;
            lay.Y = intTopY + 5;
            // The fourth guidance item differs by column, so each column has its own string here.
            e.Graphics.DrawString("4 运动", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 235 + 139;
            e.Graphics.DrawString("4 自我监护", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 235 + 279;
            e.Graphics.DrawString("4 分娩准备", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 235 + 418;
            e.Graphics.DrawString("4 分娩准备", this.m_fotContentFont, m_slbBrush, lay, fmt);

            // Only columns two to four have a fifth guidance item at y 805. The first column stops
            // at four items.
            intTopY += 25;
            lay.Y = intTopY + 5;
            lay.X = 235 + 139;
            e.Graphics.DrawString("5 母乳喂养", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 235 + 279;
            e.Graphics.DrawString("5 母乳喂养", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 235 + 418;
            e.Graphics.DrawString("5 母乳喂养", this.m_fotContentFont, m_slbBrush, lay, fmt);

            intTopY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intTopY, 787, intTopY);
            lay.X = 100;
            lay.Y = intTopY + 40;
            lay.Width = 140;
            e.Graphics.DrawString("转    诊", this.m_fotContentFont, m_slbBrush, lay, fmt);

            // The referral row prints a choice line at y 830, a reason blank at 855, an
            // institution label at 880 and an underline at 906. The fill loop writes over these
            // when a record's referral value is 2.
            lay.X = 235;
            lay.Y = intTopY + 5;
            e.Graphics.DrawString("1无  2有       □", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 235 + 139;
            e.Graphics.DrawString("1无  2有       □", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 235 + 279;
            e.Graphics.DrawString("1无  2有       □", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 235 + 418;
            e.Graphics.DrawString("1无  2有       □", this.m_fotContentFont, m_slbBrush, lay, fmt);

            intTopY += 25;
            lay.X = 235;
            lay.Y = intTopY + 5;
            lay.Width = 160;
            e.Graphics.DrawString("原因:____________", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 235 + 139;
            e.Graphics.DrawString("原因:____________", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 235 + 279;
            e.Graphics.DrawString("原因:____________", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 235 + 418;
            e.Graphics.DrawString("原因:____________", this.m_fotContentFont, m_slbBrush, lay, fmt);

            intTopY += 25;
            lay.X = 235;
            lay.Y = intTopY + 5;
            e.Graphics.DrawString("机构及科室:", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 235 + 139;
            e.Graphics.DrawString("机构及科室:", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 235 + 279;
            e.Graphics.DrawString("机构及科室:", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 235 + 418;
            e.Graphics.DrawString("机构及科室:", this.m_fotContentFont, m_slbBrush, lay, fmt);

            intTopY += 25;
            lay.X = 235;
            lay.Y = intTopY + 6;
            e.Graphics.DrawString("_________________", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 235 + 139;
            e.Graphics.DrawString("_________________", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 235 + 279;
            e.Graphics.DrawString("_________________", this.m_fotContentFont, m_slbBrush, lay, fmt);
            lay.X = 235 + 418;
            e.Graphics.DrawString("_________________", this.m_fotContentFont, m_slbBrush, lay, fmt);

            intTopY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intTopY, 787, intTopY);
            lay.X = 85;
            lay.Y = intTopY + 5;
            lay.Width = 140;
            e.Graphics.DrawString("下次随访日期", this.m_fotContentFont, m_slbBrush, lay, fmt);

            // This is the last ruled line, at y 950. The 25-pixel signature row below it closes at
            // the frame bottom of 975.
            intTopY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intTopY, 787, intTopY);
            lay.X = 85;
            lay.Y = intTopY + 5;
            lay.Width = 140;
            e.Graphics.DrawString("随访医生签名", this.m_fotContentFont, m_slbBrush, lay, fmt);




            // With an empty list, the loop below ends on its first check and only the blank form
            // is printed.
            int intRecordCount = m_lstAgainInterviewRecordVO.Count;

            // Column i takes the record at index Count - i, so the last list entry goes in the
            // leftmost column and earlier entries go to its right. With 3 records, columns 1 to 3
            // get indices 2, 1 and 0, and the loop stops at i = 4. With 6 records, only indices 5
            // down to 2 are printed.
            for (int i = 1; i < 5; i++)
            {
                if (intRecordCount - i < 0)
                {
                    break;
                }
                lay.X = 245 + (i - 1) * 139;
                // Every Y in this loop is an absolute page position that matches a row drawn
                // above. For example, 130 is the visit-date row starting at 125, and 155 is the
                // pregnancy-weeks row starting at 150.
                lay.Y = 130;
                lay.Width = 140;
                // The custom format prints the year, month and day as digits, each followed by its
                // Chinese unit character.
                e.Graphics.DrawString(m_lstAgainInterviewRecordVO[intRecordCount - i].m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"), this.m_fotContentFont, m_slbBrush, lay, fmt);

                lay.X = 287 + (i - 1) * 139;
                lay.Y = 155;
                lay.Width = 140;
                e.Graphics.DrawString(m_lstAgainInterviewRecordVO[intRecordCount - i].m_strYZ_VCHR ?? "", this.m_fotContentFont, m_slbBrush, lay, fmt);

                lay.X = 238 + (i - 1) * 140;
                lay.Y = 180;
                lay.Width = 140;
                lay.Height = 70;
                // Centre alignment is switched on only for this multi-line cell and then restored
                // to Near, because every later DrawString call reuses the same StringFormat.
                fmt.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString(m_lstAgainInterviewRecordVO[intRecordCount - i].m_strZS_VCHR ?? "", this.m_fotContentFont, m_slbBrush, lay, fmt);
                fmt.LineAlignment = StringAlignment.Near;

                lay.X = 280 + (i - 1) * 139;
                lay.Y = 255;
                lay.Width = 140;
                // An empty string leaves the cell blank. Otherwise the value is drawn with its
                // unit appended. The same pattern is used for each measurement row down to urine
                // protein.
                if (m_lstAgainInterviewRecordVO[intRecordCount - i].m_strTZ_VCHR != string.Empty)
                {
                    e.Graphics.DrawString(m_lstAgainInterviewRecordVO[intRecordCount - i].m_strTZ_VCHR + "kg", this.m_fotContentFont, m_slbBrush, lay, fmt);
                }
                lay.X = 280 + (i - 1) * 139;
                lay.Y = 290;
                lay.Width = 140;
                if (m_lstAgainInterviewRecordVO[intRecordCount - i].m_strGDGD_VCHR != string.Empty)
                {
                    e.Graphics.DrawString(m_lstAgainInterviewRecordVO[intRecordCount - i].m_strGDGD_VCHR + "cm", this.m_fotContentFont, m_slbBrush, lay, fmt);
                }
                lay.X = 280 + (i - 1) * 139;
                lay.Y = 340;
                lay.Width = 140;
                if (m_lstAgainInterviewRecordVO[intRecordCount - i].m_strFW_VCHR != string.Empty)
                {
                    e.Graphics.DrawString(m_lstAgainInterviewRecordVO[intRecordCount - i].m_strFW_VCHR + "cm", this.m_fotContentFont, m_slbBrush, lay, fmt);
                }  
                lay.X = 272 + (i - 1) * 135;
                lay.Y = 390;
                lay.Width = 140;
                if (m_lstAgainInterviewRecordVO[intRecordCount - i].m_strTXL_VCHR != string.Empty)
                {
                    e.Graphics.DrawString(m_lstAgainInterviewRecordVO[intRecordCount - i].m_strTXL_VCHR + "次/分钟", this.m_fotContentFont, m_slbBrush, lay, fmt);
                }
                lay.X = 275 + (i - 1) * 139;
                lay.Y = 430;
                lay.Width = 140;
                if (m_lstAgainInterviewRecordVO[intRecordCount - i].m_strXY_VCHR != string.Empty)
                {
                    e.Graphics.DrawString(m_lstAgainInterviewRecordVO[intRecordCount - i].m_strXY_VCHR + "mmHg", this.m_fotContentFont, m_slbBrush, lay, fmt);
                }
                lay.X = 280 + (i - 1) * 139;
                lay.Y = 455;
                lay.Width = 140;
                if (m_lstAgainInterviewRecordVO[intRecordCount - i].m_strXHDBZ_VCHR != string.Empty)
                {
                    e.Graphics.DrawString(m_lstAgainInterviewRecordVO[intRecordCount - i].m_strXHDBZ_VCHR + "g/L", this.m_fotContentFont, m_slbBrush, lay, fmt);
                }
                lay.X = 280 + (i - 1) * 139;
                lay.Y = 480;
                lay.Width = 140;
                if (m_lstAgainInterviewRecordVO[intRecordCount - i].m_strNDB_VCHR != string.Empty)
                {
                    e.Graphics.DrawString(m_lstAgainInterviewRecordVO[intRecordCount - i].m_strNDB_VCHR ?? "", this.m_fotContentFont, m_slbBrush, lay, fmt);
                }
                lay.X = 238 + (i - 1) * 140;
                lay.Y = 504;
                lay.Width = 140;
                lay.Height = 90;
                fmt.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString(m_lstAgainInterviewRecordVO[intRecordCount - i].m_strQTJC_VCHR ?? "", this.m_fotContentFont, m_slbBrush, lay, fmt);
                fmt.LineAlignment = StringAlignment.Near;

                // A classification value of 1 writes only the code. A value of 2 also writes the
                // abnormal text into a 100x50 box over the blank line. Any other value leaves both
                // empty.
                if (m_lstAgainInterviewRecordVO[intRecordCount - i].m_intFL_INT == 1)
                {
                    lay.X = 347 + (i - 1) * 140;
                    lay.Y = 605;
                    lay.Width = 20;
                    lay.Height = 25;
                    e.Graphics.DrawString("1", this.m_fotContentFont, m_slbBrush, lay, fmt);
                }
                else if (m_lstAgainInterviewRecordVO[intRecordCount - i].m_intFL_INT == 2)
                {
                    lay.X = 347 + (i - 1) * 140;
                    lay.Y = 605;
                    lay.Width = 20;
                    lay.Height = 25;
                    e.Graphics.DrawString("2", this.m_fotContentFont, m_slbBrush, lay, fmt);

                    lay.X = 276 + (i - 1) * 140;
                    lay.Y = 630;
                    lay.Width = 100;
                    lay.Height = 50;
                    e.Graphics.DrawString(m_lstAgainInterviewRecordVO[intRecordCount - i].m_strFLYC_VCHR ?? "", this.m_fotContentFont, m_slbBrush, lay, fmt);
                }




                //指导
                string strZD = m_lstAgainInterviewRecordVO[intRecordCount - i].m_strZD_VCHR ?? "";
                // The guidance string is read as one character flag per position and is used only
                // when it is exactly 7 characters long. Any other length, including the empty
                // string that null is replaced with, draws no check marks.
                if (strZD.Length == 7)
                {
                    if (strZD[0] == '1')
                    {
                        lay.X = 231 + (i - 1) * 139;
                        lay.Y = 705;
                        lay.Width = 20;
                        e.Graphics.DrawString("√", this.m_fotContentFont, m_slbBrush, lay, fmt);
                    }

                    if (strZD[1] == '1')
                    {
                        lay.X = 231 + (i - 1) * 139;
                        lay.Y = 730;
                        lay.Width = 20;
                        e.Graphics.DrawString("√", this.m_fotContentFont, m_slbBrush, lay, fmt);
                    }

                    if (strZD[2] == '1')
                    {
                        lay.X = 231 + (i - 1) * 139;
                        lay.Y = 755;
                        lay.Width = 20;
                        e.Graphics.DrawString("√", this.m_fotContentFont, m_slbBrush, lay, fmt);
                    }

                    if (strZD[3] == '1')
                    {
                        lay.X = 231 + (i - 1) * 139;
                        lay.Y = 780;
                        lay.Width = 20;
                        e.Graphics.DrawString("√", this.m_fotContentFont, m_slbBrush, lay, fmt);
                    }

                    // Flags 3, 4 and 6 all place their mark at y 780, the fourth guidance line.
                    // Flag 5 uses 805, the fifth line, and flags 0 to 2 use 705, 730 and 755.
                    if (strZD[4] == '1')
                    {
                        lay.X = 231 + (i - 1) * 139;
                        lay.Y = 780;
                        lay.Width = 20;
                        e.Graphics.DrawString("√", this.m_fotContentFont, m_slbBrush, lay, fmt);
                    }

                    if (strZD[5] == '1')
                    {
                        lay.X = 231 + (i - 1) * 139;
                        lay.Y = 805;
                        lay.Width = 20;
                        e.Graphics.DrawString("√", this.m_fotContentFont, m_slbBrush, lay, fmt);
                    }

                    if (strZD[6] == '1')
                    {
                        lay.X = 231 + (i - 1) * 139;
                        lay.Y = 780;
                        lay.Width = 20;
                        e.Graphics.DrawString("√", this.m_fotContentFont, m_slbBrush, lay, fmt);
                    }



                }
                // Referral works like classification. A value of 2 also writes the reason at y 854
                // and the institution at y 905, each over its preset blank line.
                if (m_lstAgainInterviewRecordVO[intRecordCount - i].m_intZZ_INT == 1)
                {
                    lay.X = 347 + (i - 1) * 140;
                    lay.Y = 829;
                    lay.Width = 20;
                    lay.Height = 25;
                    e.Graphics.DrawString("1", this.m_fotContentFont, m_slbBrush, lay, fmt);
                }
                else if (m_lstAgainInterviewRecordVO[intRecordCount - i].m_intZZ_INT == 2)
                {
                    lay.X = 347 + (i - 1) * 140;
                    lay.Y = 829;
                    lay.Width = 20;
                    lay.Height = 25;
                    e.Graphics.DrawString("2", this.m_fotContentFont, m_slbBrush, lay, fmt);

                    lay.X = 273 + (i - 1) * 140;
                    lay.Y = 854;
                    lay.Width = 100;
                    lay.Height = 50;
                    e.Graphics.DrawString(m_lstAgainInterviewRecordVO[intRecordCount - i].m_strZZYY_VCHR ?? "", this.m_fotContentFont, m_slbBrush, lay, fmt);

                    lay.X = 235 + (i - 1) * 140;
                    lay.Y = 905;
                    lay.Width = 140;
                    e.Graphics.DrawString(m_lstAgainInterviewRecordVO[intRecordCount - i].m_strZZJG_VCHR ?? "", this.m_fotContentFont, m_slbBrush, lay, fmt);
                }

                // The height is set back to 25 here because the branches above may have left the
                // box at 50 or 90. The next iteration's first cells reuse this height.
                lay.X = 245 + (i - 1) * 139;
                lay.Y = 930;
                lay.Width = 140;
                lay.Height = 25;
                e.Graphics.DrawString(m_lstAgainInterviewRecordVO[intRecordCount - i].m_dtmXCSFRQ_DAT.ToString("yyyy年MM月dd日"), this.m_fotContentFont, m_slbBrush, lay, fmt);

                lay.X = 255 + (i - 1) * 139;
                lay.Y = 955;
                lay.Width = 140;
                e.Graphics.DrawString(m_lstAgainInterviewRecordVO[intRecordCount - i].m_strINTERVIEWDOCTORNAME_VCHR ?? "", this.m_fotContentFont, m_slbBrush, lay, fmt);
            }
            
        }

        /// <summary>
        /// Nothing is released here. The drawing resources live until m_mthDisposePrintTools runs.
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {

        }
    }
}
