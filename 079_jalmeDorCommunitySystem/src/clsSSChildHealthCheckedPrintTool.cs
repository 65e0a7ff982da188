/*
 * Prints a one-page checkup form for a three-year-old child. It draws a ruled grid with GDI+ and
 * fills it from a child health check record. A caller first runs m_mthInitPrintTool to create the
 * fonts, pen and brush, then the four-argument m_mthSetPrintInfo to hand over the inhabitant
 * record, base info, check record and print option. Each PrintPage event is then routed through
 * m_mthPrintPage into m_mthPrintPageSub, which lays the rows out top to bottom from a running
 * height. Selected options are printed as digits or check marks placed over the boxes of fixed
 * label strings, and free text is written over their underlines; m_mthDisposePrintTools releases
 * the drawing objects afterwards.
 */
using System;

using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 类clsSSChildHealthCheckedPrintTool。
    /// 中文描述：儿童健康检查记录表的打印类。
    /// </summary>
    public class clsSSChildHealthCheckedPrintTool : infPrintTool
    {
        #region "私有变量定义"

        /// <summary>
        /// Fonts, pen and brush stay null until m_mthInitPrintTool runs. Both m_mthPrintPageSub and
        /// m_mthDisposePrintTools dereference them, so initialisation has to come first.
        /// </summary>
        private Font m_fotTitleFont;
        private Font m_fotSubTitleFont;
        private Font m_fotContentFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;
        /// <summary>
        /// Print option. The value 2 adds the guardian or family signature row and enlarges the
        /// outer frame from 746 to 801 units high. Any other value prints the form without that
        /// row.
        /// </summary>
        private long m_lngPrintSet = 0;
        /// <summary>
        /// Supplies the archive code. Its length of 16 or 17 characters picks the number layout in
        /// the header.
        /// </summary>
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        /// <summary>
        /// Set only by the four-argument overload of m_mthSetPrintInfo. The page routine reads the
        /// inhabitant name from it.
        /// </summary>
        private clsInhabitantBaseInfo_VO m_objInhabitantBase;
        /// <summary>
        /// Source of every form value printed below the header row.
        /// </summary>
        private clsChildHealthChecked_VO m_objChildHealthCheckVo;
        #endregion

        #region " infPrintTool members "

        /// <summary>
        /// The argument is not used. All text is SimSun: 15 pt bold for the title, 12 pt bold for
        /// the name and archive number line, and 10.5 pt regular for the grid content. The pen
        /// draws 1-unit black grid lines.
        /// </summary>
        public void m_mthInitPrintTool(Object p_objArg)
        {
            this.m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);
            this.m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            this.m_fotContentFont = new Font("SimSun", 10.5F);
            this.m_GridPen = new Pen(Color.Black, 1);
            this.m_slbBrush = new SolidBrush(Color.Black);
        }

        /// <summary>
        /// Sets only the record and the check content; the base info and print option keep whatever
        /// they held before. The page routine reads the inhabitant name from the base info, so this
        /// overload alone does not prepare a complete print. The cast throws InvalidCastException
        /// for content of another type, while null passes through.
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, Object p_objCurrentRecordContent)
        {
            this.m_objCurrentInhabitantVO = p_objCurrentPatient;
            this.m_objChildHealthCheckVo = (clsChildHealthChecked_VO)p_objCurrentRecordContent;
        }

        /// <summary>
        /// Complete setup for printing: it stores all three records and the print option. None of
        /// them is checked for null here, so a missing one only shows up when the page is drawn.
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, clsInhabitantBaseInfo_VO p_objInhabitantBase, clsChildHealthChecked_VO p_objChildHealthCheckVo, long p_lngPrintPara)
        {
            this.m_objCurrentInhabitantVO = p_objCurrentPatient;
            this.m_objInhabitantBase = p_objInhabitantBase;
            this.m_objChildHealthCheckVo = p_objChildHealthCheckVo;
            this.m_lngPrintSet = p_lngPrintPara;
        }
        public void m_mthSetPrintContent(object p_objContent)
        {
        }

        /// <summary>
        /// Only shows a notice when no check record has been set. It returns normally either way,
        /// so whether printing goes ahead is left to the caller.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            if (this.m_objChildHealthCheckVo == null)
            {
                MessageBox.Show("儿童健康检查记录表尚未初始化。", "提示", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Always returns null; no print information is exposed through this member.
        /// </summary>
        public Object m_objGetPrintInfo()
        {
            return null; ;
        }

        /// <summary>
        /// Releases the five drawing objects created by m_mthInitPrintTool. Calling it before
        /// initialisation throws NullReferenceException because the fields are still null.
        /// </summary>
        public void m_mthDisposePrintTools(Object p_objArg)
        {
            this.m_fotTitleFont.Dispose();
            this.m_fotSubTitleFont.Dispose();
            this.m_fotContentFont.Dispose();
            this.m_GridPen.Dispose();
            this.m_slbBrush.Dispose();
        }

        public void m_mthBeginPrint(Object p_objPrintArg)
        {
        }

        /// <summary>
        /// Expects the PrintPageEventArgs of a PrintDocument.PrintPage event; any other argument
        /// throws InvalidCastException. HasMorePages is never set, so with its default of false the
        /// document ends after this single page.
        /// </summary>
        public void m_mthPrintPage(Object p_objPrintArg)
        {
            this.m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        public void m_mthEndPrint(Object p_objPrintArg)
        {
        }

        #endregion
        #region "打印数据设定类"

        /// <summary>
        /// 类clsPrintContent。
        /// 中文描述：就诊记录的打印内容类。
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            #region "变量"

            /// <summary>
            /// Holds the content text and hands it out one wrapped line at a time to
            /// m_mthPrintNextLine.
            /// </summary>
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintLineTool;
            /// <summary>
            /// Title, positions and width all come from the object array given to
            /// m_ObjPrintLineInfo.
            /// </summary>
            private string m_strTitle;
            private int m_intTitlePosX;

            private int m_intContentPosX;
            private int m_intContentWidth;
            /// <summary>
            /// True until the title has been drawn. m_mthReset sets it back, so a reprint repeats
            /// the title.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// The value 1 moves the content one row below the title. Any other value starts the
            /// content on the title's own row at m_intContentPosX.
            /// </summary>
            private int m_intContentAtNextLine = 1;

            #endregion

            #region "构造函数"

            /// <summary>
            /// 构造函数，用于初始化打印类对象数据
            /// </summary>
            public clsPrintContent()
            {
                // The content font is 10.5 pt SimSun in black, the same size as the bold title
                // drawn in m_mthPrintNextLine.
                this.m_objPrintLineTool = new jalmeDor.Base.Control.clsPrintRichTextContext(
                    Color.Black, new Font("SimSun", 10.5F));
                
            }

            #endregion

            #region "私有方法"
            /// <summary>
            /// Prints at most one content line per call and advances p_intPosY by 25 for each row
            /// it uses; m_blnHaveMoreLine reports whether another call has lines left. Example with
            /// the next-line flag 1 and two content lines: the first call draws the title, adds 25,
            /// prints line one and adds 25. The second call prints line two, adds 25 and clears the
            /// flag, 75 units in total.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (this.m_blnIsFirstPrint)
                {
                    // The bold title font is built on the first call and has the same 10.5 pt size
                    // as the content.
                    Font fntBold = new Font("SimSun", 10.5F, FontStyle.Bold);
                    p_objGrp.DrawString(this.m_strTitle, fntBold, Brushes.Black, m_intTitlePosX, p_intPosY);
                    this.m_blnIsFirstPrint = false;
                    //如果下一行才打印内容，则这行执行加
                    if (m_intContentAtNextLine == 1)
                        p_intPosY += 25;
                    //如果内容不足一行，则这行执行加
                    if (!this.m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY += 25;
                }
                // Draws the next wrapped line within m_intContentWidth, starting at
                // m_intContentPosX, then moves down one 25-unit row.
                if (this.m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    this.m_objPrintLineTool.m_mthPrintLine(
                        this.m_intContentWidth, this.m_intContentPosX, p_intPosY, p_objGrp);

                    p_intPosY += 25;
                }
                // The flag is re-evaluated after drawing, so it turns false on the call that
                // prints the last line.
                if (this.m_objPrintLineTool.m_BlnHaveNextLine())
                    this.m_blnHaveMoreLine = true;
                else
                {
                    this.m_blnHaveMoreLine = false;
                    // A title containing this text gets an extra 25-unit gap after its last line.
                    if (m_strTitle.Contains("危险因素控制"))
                    {                       
                        p_intPosY += 25;
                    }

                }
            }
            /// <summary>
            /// Prepares a fresh print: it marks lines as pending, re-arms the title and rewinds the
            /// line tool to its first line.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
                this.m_objPrintLineTool.m_mthRestartPrint();
            }

            #endregion

            #region "属性设定"

            /// <summary>
            /// The getter returns the field inherited from clsPrintInfoBase.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    // Null is ignored, so the title, positions and content set earlier stay in
                    // place.
                    if (value != null)
                    {
                        // Array layout: [0] content text, [1] title, [2] title X, [3] content X,
                        // [4] content width, [5] next-line flag. Positions are parsed with
                        // int.Parse from their ToString form, so a non-numeric entry throws
                        // FormatException. An array with fewer than six entries throws
                        // IndexOutOfRangeException.
                        object[] objContent = (Object[])value;
                        this.m_strTitle = objContent[1].ToString();
                        this.m_intTitlePosX = int.Parse(objContent[2].ToString());
                        this.m_intContentPosX = int.Parse(objContent[3].ToString());
                        this.m_intContentWidth = int.Parse(objContent[4].ToString());
                        m_intContentAtNextLine = int.Parse(objContent[5].ToString());
                       
                        // The content is loaded last, after the geometry, and replaces any earlier
                        // text in the line tool.
                        this.m_objPrintLineTool.m_mthSetContextWithAllCorrect(objContent[0].ToString(),"");
                    }
                }
            }



            #endregion
        }


        #endregion
        #region "枚举类型"

        /// <summary>
        /// Page layout constants in printer units. Width is 787 - 40 = 747 and Height is 1090 - 30
        /// = 1060. The page routine uses LeftX, RightX and Width and hard-codes other values, such
        /// as its 25-unit row step.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 30,
            BottomY = 1090,
            LeftX = 40,
            RightX = 787,
            RowStep = 25,
            Width = RightX - LeftX,
            Height = BottomY - TopY
        }

        #endregion

        /// <summary>
        /// Draws the whole form in one pass. height holds the top of the current row, and one
        /// reusable rect plus one shared centered StringFormat serve every cell. Each field is
        /// printed by first drawing a fixed label string, then drawing the value into a rect
        /// shifted so that the centered text lands on the matching box or underline. Row tops,
        /// traced: frame 100, date 100, weight/height 125, evaluation 150, exam 175, 250 and 325,
        /// development 400, illnesses 475, allergy 550, other 605, referral 660, guidance 735,
        /// doctor 790, family 845.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {

            //标题
            int height = 30;
            // 373 + 40 = 413, close to the middle of the 40 to 787 frame (747 / 2 = 373.5).
            // Subtracting half the measured width therefore centers the title across the frame.
            SizeF size = e.Graphics.MeasureString("3岁儿童健康检查记录表", this.m_fotTitleFont);
            int marginX = (int)(373 - size.Width / 2);
            e.Graphics.DrawString("3岁儿童健康检查记录表",
                    this.m_fotTitleFont, this.m_slbBrush, (40 + marginX), height);

            // The name and archive number line sits 50 units below the title, at y 80.
            height += 50;

            //姓名
            e.Graphics.DrawString("姓名：" + m_objInhabitantBase.m_strInhabitantName,
                                       this.m_fotSubTitleFont, this.m_slbBrush, 60, height);
            
            //档案编号
            if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 16)
            {
                // A 16-character code gets a template of 2 + 5 boxes and a 17-character code one
                // of 3 + 5 boxes. Each template is right-aligned to end 20 units before RightX. A
                // code of any other length prints neither template nor digits, and a null code
                // throws at the Length check.
                SizeF size1 = e.Graphics.MeasureString("编号□□-□□□□□", this.m_fotSubTitleFont);
                e.Graphics.DrawString("编号□□-□□□□□", this.m_fotSubTitleFont, this.m_slbBrush,
                    ((int)enmRectangleInfo.RightX - size1.Width - 20), height);
            }
            else if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 17)
            {
                SizeF size1 = e.Graphics.MeasureString("编号□□□-□□□□□", this.m_fotSubTitleFont);
                e.Graphics.DrawString("编号□□□-□□□□□", this.m_fotSubTitleFont, this.m_slbBrush,
                    ((int)enmRectangleInfo.RightX - size1.Width - 20), height);
            }

            // The frame and first grid row start here at y 100.
            height += 20;
            
            // With option 2 the frame is 801 high and ends at 901, just past the bottom of the
            // family signature row at 900. Otherwise it is 746 high and ends at 846, next to the
            // bottom of the doctor row at 845.
            if (this.m_lngPrintSet == 2)
            {
                int intRectangleHeight = 786 + 15;
                e.Graphics.DrawRectangle(this.m_GridPen, new Rectangle((int)enmRectangleInfo.LeftX, height, (int)enmRectangleInfo.Width, intRectangleHeight));
            }
            else
            {
                int intRectangleHeight = 746;
                e.Graphics.DrawRectangle(this.m_GridPen, new Rectangle((int)enmRectangleInfo.LeftX, height, (int)enmRectangleInfo.Width, intRectangleHeight));
            }

            //档案编号输出数据
            RectangleF rect = new RectangleF();
            // Every draw below centers its text both ways inside the current rect. Values are
            // therefore positioned by moving the rect, not by measuring the text.
            rect.Height = 25;
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            string stringPrint = null;
            // The digit cells sit one row above the frame, on the same line as the box template.
            // Each is 30 wide and centered over one box.
            rect.Y = height - 25;
            rect.Width = 30;
            // Only the characters from index 9 onward are printed: indexes 9 to 15 for 16
            // characters and 9 to 16 for 17. These fill the seven or eight boxes of the template
            // drawn above.
            if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 16)
            {
                rect.X = 630;
                e.Graphics.DrawString(this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[9].ToString(), this.m_fotSubTitleFont, this.m_slbBrush, rect, format);
                rect.X = 648;
                e.Graphics.DrawString(this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[10].ToString(), this.m_fotSubTitleFont, this.m_slbBrush, rect, format);
                rect.X = 674;
                e.Graphics.DrawString(this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[11].ToString(), this.m_fotSubTitleFont, this.m_slbBrush, rect, format);
                rect.X = 693;
                e.Graphics.DrawString(this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[12].ToString(), this.m_fotSubTitleFont, this.m_slbBrush, rect, format);
                rect.X = 711;
                e.Graphics.DrawString(this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[13].ToString(), this.m_fotSubTitleFont, this.m_slbBrush, rect, format);
                rect.X = 729;
                e.Graphics.DrawString(this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[14].ToString(), this.m_fotSubTitleFont, this.m_slbBrush, rect, format);
                rect.X = 745;
                e.Graphics.DrawString(this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[15].ToString(), this.m_fotSubTitleFont, this.m_slbBrush, rect, format);
            }
            else if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 17)
            {
                rect.X = 612;
                e.Graphics.DrawString(this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[9].ToString(), this.m_fotSubTitleFont, this.m_slbBrush, rect, format);
                rect.X = 629;
                e.Graphics.DrawString(this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[10].ToString(), this.m_fotSubTitleFont, this.m_slbBrush, rect, format);
                rect.X = 648;
                e.Graphics.DrawString(this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[11].ToString(), this.m_fotSubTitleFont, this.m_slbBrush, rect, format);
                rect.X = 674;
                e.Graphics.DrawString(this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[12].ToString(), this.m_fotSubTitleFont, this.m_slbBrush, rect, format);
                rect.X = 693;
                e.Graphics.DrawString(this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[13].ToString(), this.m_fotSubTitleFont, this.m_slbBrush, rect, format);
                rect.X = 710;
                e.Graphics.DrawString(this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[14].ToString(), this.m_fotSubTitleFont, this.m_slbBrush, rect, format);
                rect.X = 727;
                e.Graphics.DrawString(this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[15].ToString(), this.m_fotSubTitleFont, this.m_slbBrush, rect, format);
                rect.X = 743;
                e.Graphics.DrawString(this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[16].ToString(), this.m_fotSubTitleFont, this.m_slbBrush, rect, format);

            }

            //1. 基本信息
            rect.X = 40;
            // Column layout used throughout: label cell from 40 to 180, a divider at 180, content
            // from 180 on. Half-width rows add a second divider at 480.
            rect.Y = height;
            rect.Width = 140;
            e.Graphics.DrawString("随访日期", this.m_fotContentFont, this.m_slbBrush, rect, format);
            e.Graphics.DrawLine(m_GridPen, 180, height, 180, height + 25);

            rect.X = 180;
            rect.Width = 607;
            stringPrint = string.Empty;
            DateTime objDate;

            // DateTime.Parse uses the current culture. A null date throws ArgumentNullException
            // and unparsable text throws FormatException, either of which aborts the page.
            objDate = System.DateTime.Parse(this.m_objChildHealthCheckVo.m_strCheckedDate_dat);

            int intYear = objDate.Year;
            int intMonth = objDate.Month;
            int intDay = objDate.Day;
            rect.X = 40;
            // The underscored template is centered in a 607-wide cell starting at 40. The numbers,
            // separated by fixed runs of blanks, are centered 20 units further left so they land
            // on the year, month and day blanks.
            e.Graphics.DrawString("________年__________月__________日", this.m_fotContentFont, this.m_slbBrush, rect, format);
            rect.X = 20;
            e.Graphics.DrawString(intYear.ToString()+"         "+intMonth.ToString()+"         "+intDay.ToString(), this.m_fotContentFont, this.m_slbBrush, rect, format);


            // Each single-line row is 25 units high; a full-width line closes the previous row.
            height += 25;
            e.Graphics.DrawLine(this.m_GridPen, 40, height, (int)enmRectangleInfo.RightX, height);

            rect.X = 40;
            rect.Y = height;
            rect.Width = 140;
            e.Graphics.DrawString("体格发育", this.m_fotContentFont, this.m_slbBrush, rect, format);
            e.Graphics.DrawLine(m_GridPen, 180, height, 180, height + 25);

            rect.X = 180;
            rect.Width = 300;
            e.Graphics.DrawString("体重___________g(上   中   下)", this.m_fotContentFont, this.m_slbBrush, rect, format);
            rect.X = 150;
            // The value is centered in a cell 30 units left of the template so that it falls on
            // the blank before the unit.
            e.Graphics.DrawString(this.m_objChildHealthCheckVo.m_dblAvoirdupois_int.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, rect, format);
            // The check mark's cell is shifted to 205, 240 or 280 so that the centered mark sits
            // over 上, 中 or 下. Any other grade text prints no mark.
            if (m_objChildHealthCheckVo.m_strAvoirdupoisGraded == "上")
            {
                rect.X = 205;
                e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, rect, format);
            }

            if (m_objChildHealthCheckVo.m_strAvoirdupoisGraded == "中")
            {
                rect.X = 240;
                e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, rect, format);
            }

            if (m_objChildHealthCheckVo.m_strAvoirdupoisGraded == "下")
            {
                rect.X = 280;
                e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, rect, format);
            }
                


            // Second half of the row, from the divider at 480 to the frame edge.
            e.Graphics.DrawLine(m_GridPen, 480, height, 480, height + 25);

            rect.X = 480;
            rect.Width = 300;
            e.Graphics.DrawString("身长___________cm(上   中   下)", this.m_fotContentFont, this.m_slbBrush, rect, format);
            rect.X = 450;
            // Same placement as the weight value, 30 units left of the template start.
            e.Graphics.DrawString(this.m_objChildHealthCheckVo.m_intStature_int.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, rect, format);

            // Marks are placed as in the weight row, with cells at 510, 540 or 580.
            if (m_objChildHealthCheckVo.m_strStatureGraded == "上")
            {
                rect.X = 510;
                e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, rect, format);
            }

            if (m_objChildHealthCheckVo.m_strStatureGraded == "中")
            {
                rect.X = 540;
                e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, rect, format);
            }

            if (m_objChildHealthCheckVo.m_strStatureGraded == "下")
            {
                rect.X = 580;
                e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, rect, format);
            }
            rect.X = -700;
            rect.Width = 7;

            height += 25;
            e.Graphics.DrawLine(this.m_GridPen, 40, height, (int)enmRectangleInfo.RightX, height);
            

            rect.X = 40;
            rect.Y = height;
            rect.Width = 140;
            // Full-width row with a single answer box at the right end of the option list.
            e.Graphics.DrawString("体格发育评价", this.m_fotContentFont, this.m_slbBrush, rect, format);
            e.Graphics.DrawLine(m_GridPen, 180, height, 180, height + 25);

            rect.X = 180;
            rect.Width = 607;
            e.Graphics.DrawString("1 正常 2 低体重 3 消瘦 4 发育迟缓 5 肥胖                             □",
                this.m_fotContentFont, this.m_slbBrush, rect, format);

            stringPrint = string.Empty;

            // With the cell moved to 440 and still 607 wide, the centered code lands on the
            // trailing box. Codes outside 1 to 5 leave the box empty.
            rect.X = 440;
            switch (m_objChildHealthCheckVo.m_intBuildgrowthgraded_int)
            {
                case 1:
                    e.Graphics.DrawString("1", this.m_fotContentFont, this.m_slbBrush, rect, format);
                    break;

                case 2:
                    e.Graphics.DrawString("2", this.m_fotContentFont, this.m_slbBrush, rect, format);
                    break;

                case 3:
                    e.Graphics.DrawString("3", this.m_fotContentFont, this.m_slbBrush, rect, format);
                    break;

                case 4:
                    e.Graphics.DrawString("4", this.m_fotContentFont, this.m_slbBrush, rect, format);
                    break;

                case 5:
                    e.Graphics.DrawString("5", this.m_fotContentFont, this.m_slbBrush, rect, format);
                    break;

                default:
                    e.Graphics.DrawString("",this.m_fotContentFont, this.m_slbBrush, rect, format);
                    break;
            }
            



            height += 25;
            e.Graphics.DrawLine(m_GridPen, 40, height, (int)enmRectangleInfo.RightX, height);

            rect.X = 40;
            rect.Width = 140;
            // The section label is drawn 75 below the row top in a 25-high cell (y 250 for this
            // row). The divider at 180 runs 325 down, so the label sits beside the sub-rows below
            // it.
            rect.Y = height + 75;
             e.Graphics.DrawString("体格检查", this.m_fotContentFont, this.m_slbBrush, rect, format);
            e.Graphics.DrawLine(m_GridPen, 180, height, 180, height + 25 + 75 * 3);
                        
            stringPrint = string.Empty;
            rect.X = 180;
            rect.Width = 300;
            rect.Y = height;
            // Cells here are 100 high, so the two-line template is centered vertically. The code
            // digit is drawn in a cell 16 above the row top, which lifts it onto the box on the
            // template's first line.
            rect.Height = 100;
            e.Graphics.DrawString("面色                             □\n\n1 红润         2 异常_____________",this.m_fotContentFont, this.m_slbBrush, rect, format);
            // 0 leaves the box empty and 1 prints 1. Any other value prints 2 plus the
            // description, in a cell 15 below the row top (190 for this row).
            if (m_objChildHealthCheckVo.m_intComplexion_int != 0)
            { 
                if (m_objChildHealthCheckVo.m_intComplexion_int == 1)
                {
                    rect.X = 300;
                    rect.Y = height -16;
                    e.Graphics.DrawString("1", this.m_fotContentFont, this.m_slbBrush, rect, format);
                }
                else
                {
                    rect.X = 300;
                    rect.Y = height - 16;
                    e.Graphics.DrawString("2", this.m_fotContentFont, this.m_slbBrush, rect, format);
                    rect.Y = height + 15;
                    rect.X = 170;
                    e.Graphics.DrawString("                 " + this.m_objChildHealthCheckVo.m_strComplexion_vchr, this.m_fotContentFont, this.m_slbBrush, rect, format);
                }
            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rect, format);
            }
            // The half-row divider only spans 75 units, the height of this sub-row.
            e.Graphics.DrawLine(m_GridPen, 480, height, 480, height + 25 + 50);
            rect.X = 480;
            rect.Width = 300;
            rect.Y = height;
            e.Graphics.DrawString("步态                             □\n\n1 正常         2 异常_____________", this.m_fotContentFont, this.m_slbBrush, rect, format);
            // Gait uses the same coding as complexion: 0 leaves the box empty, 1 prints 1, and any
            // other value prints 2 and the text.
            if (m_objChildHealthCheckVo.m_intWalk_int != 0)
            {
                if ( m_objChildHealthCheckVo.m_intWalk_int == 1)
                {
                    rect.X = 600;
                    rect.Y = height - 16;
                    e.Graphics.DrawString("1", this.m_fotContentFont, this.m_slbBrush, rect, format);
                }
                else
                {
                    rect.X = 600;
                    rect.Y = height - 16;
                    e.Graphics.DrawString("2", this.m_fotContentFont, this.m_slbBrush, rect, format);
                    rect.X = 470;
                    rect.Y = height + 15;
                    e.Graphics.DrawString("               " + this.m_objChildHealthCheckVo.m_strWalk_vchr, this.m_fotContentFont, this.m_slbBrush, rect, format);
                }
            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rect, format);
            }

            rect.X = 780;
            rect.Width = 7;

            // Next 75-high sub-row, at y 250. Its line starts at 180 because the label cell on the
            // left is shared by all the exam sub-rows.
            height += 75;
            e.Graphics.DrawLine(m_GridPen, 180, height, (int)enmRectangleInfo.RightX, height);

            rect.X = 180;
            rect.Width = 300;
            rect.Y = height;
            rect.Height = 100;
            e.Graphics.DrawString("眼                               □\n\n1 未见异常      2 异常_____________", this.m_fotContentFont, this.m_slbBrush, rect, format);
            // Same 0 / 1 / other coding. The description cell uses the absolute y 265, which
            // equals this row's top of 250 plus 15 only while the rows above keep their current
            // heights.
            if (m_objChildHealthCheckVo.m_intEyes_int != 0)
            {
                if (m_objChildHealthCheckVo.m_intEyes_int == 1)
                {
                    rect.X = 300;
                    rect.Y = height - 16;
                    e.Graphics.DrawString("1", this.m_fotContentFont, this.m_slbBrush, rect, format);
                }
                else
                {
                    rect.X = 300;
                    rect.Y = height - 16;
                    e.Graphics.DrawString("2", this.m_fotContentFont, this.m_slbBrush, rect, format);
                    rect.X = 173;
                    rect.Y = 265;
                    e.Graphics.DrawString("                 " + this.m_objChildHealthCheckVo.m_strEyes_vchr, this.m_fotContentFont, this.m_slbBrush, rect, format);
                }
            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rect, format);
            }

            e.Graphics.DrawLine(m_GridPen, 480, height, 480, height + 25 + 50);
            rect.X = 480;
            rect.Width = 300;
            rect.Y = height;
            e.Graphics.DrawString("耳                               □\n\n1 未见异常      2 异常_____________", this.m_fotContentFont, this.m_slbBrush, rect, format);
            // Ears follow the eyes coding, with their description cell also at the absolute y 265.
            if (m_objChildHealthCheckVo.m_intEars_int != 0)
            { 
                if (m_objChildHealthCheckVo.m_intEars_int == 1)
                {
                    rect.X = 600;
                    rect.Y = height - 16;
                    e.Graphics.DrawString("1", this.m_fotContentFont, this.m_slbBrush, rect, format);
                }
                else
                {
                    rect.X = 600;
                    rect.Y = height - 16;
                    e.Graphics.DrawString("2", this.m_fotContentFont, this.m_slbBrush, rect, format);
                    rect.X = 470;
                    rect.Y = 265;
                    e.Graphics.DrawString("               " + this.m_objChildHealthCheckVo.m_strEARS_vchr, this.m_fotContentFont, this.m_slbBrush, rect, format);
                }
            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rect, format);
            }
            rect.X = 780;
            rect.Width = 7;

            // Third exam sub-row, at y 325.
            height += 75;
            e.Graphics.DrawLine(m_GridPen, 180, height, (int)enmRectangleInfo.RightX, height);

            rect.X = 180;
            rect.Width = 300;
            rect.Y = height;
            rect.Height = 100;
            e.Graphics.DrawString("心肺                             □\n\n1 未见异常      2 异常_____________", this.m_fotContentFont, this.m_slbBrush, rect, format);
            // The digit cell is lifted 18 here instead of 16. The description cell is at 265 + 75
            // = 340, which is this row's top of 325 plus 15.
            if (m_objChildHealthCheckVo.m_intHeartlung_int != 0)
            { 
                if (m_objChildHealthCheckVo.m_intHeartlung_int == 1)
                {
                    rect.X = 300;
                    rect.Y = height - 18;
                    e.Graphics.DrawString("1", this.m_fotContentFont, this.m_slbBrush, rect, format);
                }
                else
                {
                    rect.X = 300;
                    rect.Y = height - 18;
                    e.Graphics.DrawString("2", this.m_fotContentFont, this.m_slbBrush, rect, format);
                    rect.X = 173;
                    rect.Y = 265 + 75;
                    e.Graphics.DrawString("                 " + this.m_objChildHealthCheckVo.m_strHeart_vchr, this.m_fotContentFont, this.m_slbBrush, rect, format);
                }
            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rect, format);
            }
            e.Graphics.DrawLine(m_GridPen, 480, height, 480, height + 25 + 50);
            rect.X = 480;
            rect.Width = 300;
            rect.Y = height;
            e.Graphics.DrawString("肝脾                             □\n\n1 未见异常      2 异常_____________", this.m_fotContentFont, this.m_slbBrush, rect, format);
            // Liver and spleen use the heart and lung coding, with the description cell at 340.
            if (m_objChildHealthCheckVo.m_intLiverSpleen_int != 0)
            {
                if (m_objChildHealthCheckVo.m_intLiverSpleen_int == 1)
                {
                    rect.X = 600;
                    rect.Y = height - 18;
                    e.Graphics.DrawString("1", this.m_fotContentFont, this.m_slbBrush, rect, format);
                }
                else
                {
                    rect.X = 600;
                    rect.Y = height - 18;
                    e.Graphics.DrawString("2", this.m_fotContentFont, this.m_slbBrush, rect, format);
                    rect.X = 472;
                    rect.Y = 265 + 75;
                    e.Graphics.DrawString("               " + this.m_objChildHealthCheckVo.m_strLiver_vchr, this.m_fotContentFont, this.m_slbBrush, rect, format);
                }
            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rect, format);
            }
            rect.X = 780;
            rect.Width = 7;

            // Development row at y 400, 75 high.
            height += 75;
            e.Graphics.DrawLine(m_GridPen, 40, height, (int)enmRectangleInfo.RightX, height);

            rect.X = 40;
            rect.Y = height;
            rect.Width = 140;
            rect.Height = 100;
            e.Graphics.DrawString("发育评估", this.m_fotContentFont, this.m_slbBrush, rect, format);
            e.Graphics.DrawLine(m_GridPen, 180, height, 180, height + 25 + 50);

            rect.X = 180;
            rect.Width = 300;
            e.Graphics.DrawString("行为                             □\n\n1 通过          2 未过_____________", this.m_fotContentFont, this.m_slbBrush, rect, format);
            // Unlike the exam rows there is no zero case here. Any value other than 1, including
            // 0, prints 2.
            if (m_objChildHealthCheckVo.m_intGrowthevaluate_int == 1)
            {
                rect.X = 300;
                rect.Y = height - 18;
                e.Graphics.DrawString("1", this.m_fotContentFont, this.m_slbBrush, rect, format);
            }
            else
            {
                rect.X = 300;
                rect.Y = height - 18;
                e.Graphics.DrawString("2", this.m_fotContentFont, this.m_slbBrush, rect, format);
                rect.X = 173;
                rect.Y = 265 + 150;
                e.Graphics.DrawString("                 ", this.m_fotContentFont, this.m_slbBrush, rect, format);
            }
            e.Graphics.DrawLine(m_GridPen, 480, height, 480, height + 25 + 50);
            rect.X = 480;
            rect.Width = 300;
            rect.Y = height;
            e.Graphics.DrawString("社交                             □\n\n1 通过           2 未过_____________", this.m_fotContentFont, this.m_slbBrush, rect, format);
            // Social development uses the same two-way choice: 1 prints 1 and everything else
            // prints 2.
            if (m_objChildHealthCheckVo.m_intGrowthevaluate_social_int == 1)
            {
                rect.X = 600;
                rect.Y = height - 18;
                e.Graphics.DrawString("1", this.m_fotContentFont, this.m_slbBrush, rect, format);
            }
            else
            {
                rect.X = 600;
                rect.Y = height - 18;
                e.Graphics.DrawString("2", this.m_fotContentFont, this.m_slbBrush, rect, format);
                rect.X = 472;
                rect.Y = 265 + 150;
                e.Graphics.DrawString("               ", this.m_fotContentFont, this.m_slbBrush, rect, format);
            }
            rect.X = 780;
            rect.Width = 7;

            stringPrint = string.Empty;

            stringPrint = string.Empty;
            // Illness history row at y 475, 75 high.
            height += 75;
            e.Graphics.DrawLine(m_GridPen, 40, height, (int)enmRectangleInfo.RightX, height);

            rect.X = 40;
            rect.Y = height;
            rect.Width = 140;
            rect.Height = 100;
            e.Graphics.DrawString("幼儿期患病情况", this.m_fotContentFont, this.m_slbBrush, rect, format);
            e.Graphics.DrawLine(m_GridPen, 180, height, 180, height + 25 + 50);

            rect.X = 180;
            rect.Width = 607;

            // The option list spans two lines in a 607-wide cell. The answer boxes are drawn
            // afterwards at row top + 20.
            e.Graphics.DrawString("1  无    2 肺炎 _______次     3  麻疹    4  贫血    5  营养不良    6  佝偻病\n7  因腹泻住院________次       8  因外伤住院_________次      9  其他_________\n ", this.m_fotContentFont, this.m_slbBrush, rect, format);
            // m_strChildillness_chr holds one flag character per option, index 0 for 无 through
            // index 8 for 其他, where '1' means selected. When index 0 is set, the other flags are
            // not read. Otherwise indexes 1 to 8 are each checked on their own, so the string must
            // then hold at least nine characters or an IndexOutOfRangeException is thrown.
            if (m_objChildHealthCheckVo.m_strChildillness_chr[0] == '1')
            {
                    rect.X = 288;
                    rect.Y = 494;
                    e.Graphics.DrawString("1", this.m_fotContentFont, this.m_slbBrush, rect, format);
            }
            else
            {
                // Selected codes go to fixed cells from x 288 to 440 at y 495, about 22 apart, one
                // per box. Options 2, 7, 8 and 9 also print their count or text over the matching
                // underline.
                if (m_objChildHealthCheckVo.m_strChildillness_chr[1] == '1')
                {
                    rect.X = 288;
                    rect.Y = 495;
                    stringPrint = "2";
                    e.Graphics.DrawString(stringPrint ?? "", this.m_fotContentFont, this.m_slbBrush, rect, format);
                    rect.X = 5;
                    rect.Y = 495 - 40;
                    e.Graphics.DrawString("          " + this.m_objChildHealthCheckVo.m_strChildill_pneumonia_vchr, this.m_fotContentFont, this.m_slbBrush, rect, format);
                }
                if (m_objChildHealthCheckVo.m_strChildillness_chr[2] == '1')
                {
                    rect.X = 310;
                    rect.Y = 495;
                    stringPrint = "3";
                    e.Graphics.DrawString(stringPrint ?? "", this.m_fotContentFont, this.m_slbBrush, rect, format);
                }
                if (m_objChildHealthCheckVo.m_strChildillness_chr[3] == '1')
                {
                    rect.X = 330;
                    rect.Y = 495;
                    stringPrint = "4";
                    e.Graphics.DrawString(stringPrint ?? "", this.m_fotContentFont, this.m_slbBrush, rect, format);
                }
                if (m_objChildHealthCheckVo.m_strChildillness_chr[4] == '1')
                {
                    rect.X = 352;
                    rect.Y = 495;
                    stringPrint = "5";
                    e.Graphics.DrawString(stringPrint ?? "", this.m_fotContentFont, this.m_slbBrush, rect, format);
                }
                if (m_objChildHealthCheckVo.m_strChildillness_chr[5] == '1')
                {
                    rect.X = 375;
                    rect.Y = 495;
                    stringPrint = "6";
                    e.Graphics.DrawString(stringPrint ?? "", this.m_fotContentFont, this.m_slbBrush, rect, format);
                }
                if (m_objChildHealthCheckVo.m_strChildillness_chr[6] == '1')
                {
                    rect.X = 398;
                    rect.Y = 495;
                    stringPrint = "7";
                    e.Graphics.DrawString(stringPrint ?? "", this.m_fotContentFont, this.m_slbBrush, rect, format);
                    rect.X = 5 - 50;
                    rect.Y = 495 - 21;
                    e.Graphics.DrawString("                 " + this.m_objChildHealthCheckVo.m_strChildill_laxness_vchr, this.m_fotContentFont, this.m_slbBrush, rect, format);
                }
                if (m_objChildHealthCheckVo.m_strChildillness_chr[7] == '1')
                {
                    rect.X = 420;
                    rect.Y = 495;
                    stringPrint = "8";
                    e.Graphics.DrawString(stringPrint ?? "", this.m_fotContentFont, this.m_slbBrush, rect, format);
                    rect.X = 190;
                    rect.Y = 495 - 21;
                    e.Graphics.DrawString("                 " + this.m_objChildHealthCheckVo.m_strChildill_trauma_vchr, this.m_fotContentFont, this.m_slbBrush, rect, format);
                }
                if (m_objChildHealthCheckVo.m_strChildillness_chr[8] == '1')
                {
                    rect.X = 440;
                    rect.Y = 495;
                    stringPrint = "9";
                    e.Graphics.DrawString(stringPrint ?? "", this.m_fotContentFont, this.m_slbBrush, rect, format);
                    rect.X = 190 + 170;
                    rect.Y = 495 - 21;
                    e.Graphics.DrawString("             " + this.m_objChildHealthCheckVo.m_strChildill_other_vchr, this.m_fotContentFont, this.m_slbBrush, rect, format);
                }
            }
            // Eight boxes, one per possible code, sit 20 below the row top (y 495), matching the
            // absolute y used for the codes above.
            rect.X = 365;
            rect.Y = height + 20;
            e.Graphics.DrawString("□/□/□/□/□/□/□/□", this.m_fotContentFont, this.m_slbBrush, rect, format);

            // Allergy row at y 550, 55 high.
            height += 75;
            e.Graphics.DrawLine(m_GridPen, 40, height, (int)enmRectangleInfo.RightX, height);

            rect.X = 40;
            rect.Y = height;
            rect.Width = 140;
            rect.Height = 60;
            e.Graphics.DrawString("过敏史", this.m_fotContentFont, this.m_slbBrush, rect, format);
            e.Graphics.DrawLine(m_GridPen, 180, height, 180, height + 25 + 30);

            rect.X = 180;
            rect.Width = 607;
            e.Graphics.DrawString("1  无     2  有 _____________________________________________________    □",this.m_fotContentFont, this.m_slbBrush, rect, format);
            // 1 prints 1. Any other value, including 0, prints 2 together with the allergy
            // description.
            if (m_objChildHealthCheckVo.m_intAllergy_int == 1)
            {
                rect.X = 452;
                e.Graphics.DrawString("1", this.m_fotContentFont, this.m_slbBrush, rect, format);
            }
            else
            { 
                rect.X = 452;
                e.Graphics.DrawString("2", this.m_fotContentFont, this.m_slbBrush, rect, format);
                rect.X = 180 - 200;
                e.Graphics.DrawString("                " + this.m_objChildHealthCheckVo.m_strAllergy_vchr, this.m_fotContentFont, this.m_slbBrush, rect, format);
            }
            
            // Free-text row at y 605.
            height += 55;
            e.Graphics.DrawLine(m_GridPen, 40, height, (int)enmRectangleInfo.RightX, height);

            rect.X = 40;
            rect.Y = height;
            rect.Width = 140;
            rect.Height = 60;
            e.Graphics.DrawString("其他", this.m_fotContentFont, this.m_slbBrush, rect, format);
            e.Graphics.DrawLine(m_GridPen, 180, height, 180, height + 25 + 30);

            rect.X = 180;
            rect.Width = 607;
            // Only this later X takes effect. The text is centered in a cell from -80 to 527.
            rect.X = -80;
            e.Graphics.DrawString(this.m_objChildHealthCheckVo.m_strOther_vchr ?? "", this.m_fotContentFont, this.m_slbBrush, rect, format);

            // Referral row at y 660, 75 high.
            height += 55;
            e.Graphics.DrawLine(m_GridPen, 40, height, (int)enmRectangleInfo.RightX, height);

            rect.X = 40;
            rect.Y = height;
            rect.Width = 140;
            rect.Height = 100;
            e.Graphics.DrawString("转诊", this.m_fotContentFont, this.m_slbBrush, rect, format);
            e.Graphics.DrawLine(m_GridPen, 180, height, 180, height + 25 + 50);

            rect.X = 180;
            rect.Width = 607;
            // The three template lines are drawn in 100-high cells whose tops are 30, 10 and 0
            // units... placed at row top - 30, - 10 and + 15. With vertical centering they land
            // 20, 40 and 65 units into the row.
            rect.Y = height - 30;
            e.Graphics.DrawString("1  无     2  有                                                          □", this.m_fotContentFont, this.m_slbBrush, rect, format);
            rect.X = 50;
            rect.Y = height - 30 + 20;
            e.Graphics.DrawString("原因 ：___________________________________", this.m_fotContentFont, this.m_slbBrush, rect, format);
            rect.X = 55;
            rect.Y = height - 30 + 45;
            e.Graphics.DrawString("机构及科室：_____________________________ ", this.m_fotContentFont, this.m_slbBrush, rect, format);

            // 0 leaves the box empty and 1 prints 1. Any other value prints 2 and fills the reason
            // and institution underlines.
            if (m_objChildHealthCheckVo.m_intReferrals_int != 0)
            { 
                if (m_objChildHealthCheckVo.m_intReferrals_int == 1)
                {
                    rect.X = 452;
                    rect.Y = height - 35;
                    e.Graphics.DrawString("1", this.m_fotContentFont, this.m_slbBrush, rect, format);
                }
                else
                { 
                    rect.X = 452;
                    rect.Y = height - 35;
                    e.Graphics.DrawString("2", this.m_fotContentFont, this.m_slbBrush, rect, format);
                    rect.Y = height - 30 + 20;
                    rect.X = 180 - 200;
                    e.Graphics.DrawString("           " + this.m_objChildHealthCheckVo.m_strReferralsreason_vchr, this.m_fotContentFont, this.m_slbBrush, rect, format);
                    rect.Y = height - 30 + 45;
                    rect.X = 180 - 200;
                    e.Graphics.DrawString("                  " + this.m_objChildHealthCheckVo.m_strReferralsorganiz_vchr, this.m_fotContentFont, this.m_slbBrush, rect, format);
                }
            }
            else
            { 
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rect, format);
            }
            stringPrint = string.Empty;

            // Guidance row at y 735, 55 high.
            height += 75;
            e.Graphics.DrawLine(m_GridPen, 40, height, (int)enmRectangleInfo.RightX, height);

            rect.X = 40;
            rect.Y = height;
            rect.Width = 140;
            rect.Height = 60;
            e.Graphics.DrawString("指导", this.m_fotContentFont, this.m_slbBrush, rect, format);
            e.Graphics.DrawLine(m_GridPen, 180, height, 180, height + 25 + 30);

            rect.X = 180;
            rect.Width = 607;
            e.Graphics.DrawString("1  膳食指导   2 预防意外伤害  3  疾病预防 ______________            □/□/□",
                this.m_fotContentFont, this.m_slbBrush, rect, format);
            // m_strGuide_chr holds one flag per guidance option in indexes 0 to 2, with '1'
            // meaning selected. All three are always read, so the string needs at least three
            // characters. Each selected code is placed 22 units further right, onto successive
            // boxes of the □/□/□ group.
            if (this.m_objChildHealthCheckVo.m_strGuide_chr[0] == '1')
            {
                stringPrint = "1";
                rect.X = 180 + 8 + 225;
                e.Graphics.DrawString(stringPrint ?? "", this.m_fotContentFont, this.m_slbBrush, rect, format);
            }

            if (this.m_objChildHealthCheckVo.m_strGuide_chr[1] == '1')
            {
                stringPrint = "2";
                rect.X = 180 + 30 + 225;
                e.Graphics.DrawString(stringPrint ?? "", this.m_fotContentFont, this.m_slbBrush, rect, format);
            }

            if (this.m_objChildHealthCheckVo.m_strGuide_chr[2] == '1')
            {
                stringPrint = "3";
                rect.X = 180 + 52 + 225;
                e.Graphics.DrawString(stringPrint ?? "", this.m_fotContentFont, this.m_slbBrush, rect, format);
            }


            // Doctor signature row at y 790, ending at 845, the bottom of the smaller frame.
            height += 55;
            e.Graphics.DrawLine(m_GridPen, 40, height, (int)enmRectangleInfo.RightX, height);

            rect.X = 40;
            rect.Y = height;
            rect.Width = 140;
            rect.Height = 60;
            e.Graphics.DrawString("随访医生签名", this.m_fotContentFont, this.m_slbBrush, rect, format);
            e.Graphics.DrawLine(m_GridPen, 180, height, 180, height + 25 + 30);

            rect.X = 180;
            rect.Width = 607;
            // Only this later X takes effect, centering the doctor's name in a cell from -60 to
            // 547.
            rect.X = -60;
            e.Graphics.DrawString(this.m_objChildHealthCheckVo.m_strCheckDoctor_chr ?? "", this.m_fotContentFont, this.m_slbBrush, rect, format);

            //监护人家属签名
            if(m_lngPrintSet == 2)
            {

                // Added only for option 2: one more 55-high row at y 845, ending at 900 inside the
                // taller frame.
                height += 55;
                e.Graphics.DrawLine(m_GridPen, 40, height, (int)enmRectangleInfo.RightX, height);

                rect.X = 40 + 10;
                rect.Y = height;
                rect.Width = 140;
                rect.Height = 60;
                // The two-line label is left-aligned, inset 10 units. The shared format is
                // switched back to Center right after, because the signature below is drawn with
                // it.
                format.Alignment = StringAlignment.Near;
                e.Graphics.DrawString("服务对象监护人或\n家属签名", this.m_fotContentFont, this.m_slbBrush, rect, format);
                format.Alignment = StringAlignment.Center;
                e.Graphics.DrawLine(m_GridPen, 180, height, 180, height + 25 + 30);

                rect.Width = 120;
                rect.X = 180 - 5;
                // The signature is centered in a narrow 120-wide cell starting at 175.
                e.Graphics.DrawString(this.m_objChildHealthCheckVo.m_strFAMILIESSIGNATURE_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rect, format);

            }
        }

    }
}
