/*
 * Prints a maternal health-care record with GDI+: a first page with the resident's details, the
 * pregnancy summary and a ruled table of antenatal check rows, then as many continuation pages as
 * the remaining table rows need. The caller creates the fonts, pen and brush with
 * m_mthInitPrintTool, passes the resident, the record and the optional check-row table through
 * m_mthSetPrintInfo, and forwards each PrintPage event to m_mthPrintPage. Pagination state lives
 * in two fields shared across calls: m_intPage picks the first-page or continuation layout, and
 * m_intCurrentIndex is the table row the next page starts from. The page that finishes the table,
 * like m_mthEndPrint, resets both fields so the next job begins on page one, and
 * m_mthDisposePrintTools releases the drawing objects afterwards.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;


using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// Because the page counter and row index are instance fields that persist between PrintPage
    /// calls, one instance can serve only one print job at a time. The drawing objects exist only
    /// between m_mthInitPrintTool and m_mthDisposePrintTools.
    /// </summary>
    public class clsHealthCareRecordPrintTool : infPrintTool
    {
        /// <summary>
        /// Page geometry in the page graphics' units, cast to int wherever it is used. TopY is
        /// where the title is drawn, BottomY is the limit the horizontal grid lines must stay
        /// below, LeftX and RightX bound every grid line horizontally, and RowStep (35) is the
        /// height of every text row and table band.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 30,
            BottomY = 1090,
            LeftX = 40,
            RightX = 787,
            RowStep = 35,
            Width = 747,
            Height = 1010
        }



        private Font m_fotTitleFont;//标题字体
        private Font m_fotSubTitleFont;//子标题字体
        private Font m_fotContentFont;//内容字体
        private Pen m_GridPen;       //网格笔
        private SolidBrush m_slbBrush;    //用于打印文本字符串的画刷
        /// <summary>
        /// Resident whose name, birth date, workplace, career, address and phone head page one. It
        /// is read unconditionally, so it must be set before printing.
        /// </summary>
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        /// <summary>
        /// Pregnancy summary for the first page. When it is null, page one stops after the first
        /// details row and the job ends there.
        /// </summary>
        private clsPregnantMain_VO m_objCurrentRecordContent;
        /// <summary>
        /// Antenatal check rows, printed one per table band in table order. When it is null or has
        /// no rows, the table is printed empty.
        /// </summary>
        private DataTable m_dtRecord; 
        /// <summary>
        /// Index of the first row in m_dtRecord not yet printed. It is 0 at the start of a job and
        /// stays 0 when everything fits on one page.
        /// </summary>
        private int m_intCurrentIndex = 0;
        /// <summary>
        /// A value of 1 selects the first-page layout, and any larger value selects the
        /// continuation layout.
        /// </summary>
        private int m_intPage = 1;

        /// <summary>
        /// Must run before any page is printed or the tools are disposed, because every drawing
        /// call uses these objects. The argument is ignored.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            #region 打印工具的初始化
            m_fotTitleFont = new Font(new FontFamily("SimSun"), 15, FontStyle.Bold);
            m_fotSubTitleFont = new Font(new FontFamily("SimSun"), 12, FontStyle.Bold);
            m_fotContentFont = new Font(new FontFamily("SimSun"), 10.5f, FontStyle.Regular);
            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
            #endregion
        }

        /// <summary>
        /// Takes the record as object and casts it, so anything other than a clsPregnantMain_VO or
        /// null throws InvalidCastException. m_dtRecord is left as it was, so a table set by an
        /// earlier call is still printed.
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objCurrentRecordContent = (clsPregnantMain_VO)p_objCurrentRecordContent;
        }

        /// <summary>
        /// Supplies the check-row table as well. Its rows are read by the column names used in both
        /// page methods, so each of those columns must exist.
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient,
            clsPregnantMain_VO p_objCurrentRecordContent, DataTable p_dtRecord)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objCurrentRecordContent = p_objCurrentRecordContent;
            m_dtRecord = p_dtRecord;
        }

        public void m_mthSetPrintContent(object p_objContent)
        {
        }

        /// <summary>
        /// Only warns the user, with the message "the resident has no health-care record yet", when
        /// no record is set. It does not cancel anything, so if printing goes ahead, page one shows
        /// only the first details row.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            if (m_objCurrentRecordContent == null)
            {
                MessageBox.Show("居民尚没有保健记录。", "提示", MessageBoxButtons.OK);
            }
        }

        public object m_objGetPrintInfo()
        {
            return null;
        }

        /// <summary>
        /// Call once, after printing. Calling it before m_mthInitPrintTool throws
        /// NullReferenceException because the font, pen and brush fields are still null.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        public void m_mthBeginPrint(object p_objPrintArg)
        {
        }

        /// <summary>
        /// The argument must be the PrintPageEventArgs of the current page. Each sub-method sets
        /// HasMorePages itself, and either advances m_intPage or resets it.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            PrintPageEventArgs e = (PrintPageEventArgs)p_objPrintArg;
            if (m_intPage == 1)
                m_mthPrintPageSub1(e);
            else
                m_mthPrintPageSub2(e);
        }
        /// <summary>
        /// Resetting here as well means a job that ends early, for example when it is cancelled,
        /// does not leave the next job starting on a continuation page partway through the table.
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            m_intPage = 1;
            m_intCurrentIndex = 0;
        }

        /// <summary>
        /// 打印第一页
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintPageSub1(PrintPageEventArgs e)
        {
            // TempY is the top of the current row. It moves down by 35 (RowStep) after each row.
            int TempY = (int)enmRectangleInfo.TopY;

            #region 绘制标题
            // 373 is about half of the 747-unit grid width, so the title is centred over the grid.
            // For example, a title measuring 200 wide is drawn at x = 373 - 100 + 40 = 313.
            e.Graphics.DrawString("孕产妇系统保健记录", m_fotTitleFont, m_slbBrush, (int)(373 - e.Graphics.MeasureString("孕产妇系统保健记录", m_fotTitleFont).Width / 2) + (int)(enmRectangleInfo.LeftX), TempY);
            TempY += 35;
            #endregion

            // A single rectangle is reused for every cell, and only X, Y and Width change. Its
            // height of 35 matches RowStep, so centred line alignment puts the text in the middle
            // of each row.
            RectangleF TheRectangle = new RectangleF();
            TheRectangle.X = (int)enmRectangleInfo.LeftX + 5;
            TheRectangle.Y = TempY;
            TheRectangle.Width = 120;
            TheRectangle.Height = 35;

            // Labels and values are drawn left-aligned. This same format object is switched to
            // centred alignment before the table header, and it stays centred for all of the data
            // rows.
            StringFormat TheStringFormat = new StringFormat();
            TheStringFormat.Alignment = StringAlignment.Near;
            TheStringFormat.LineAlignment = StringAlignment.Center;

            // This first row of resident details is printed even when there is no pregnancy
            // record.
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
            TheRectangle.X += 115;
            TheRectangle.Width = 230;
            e.Graphics.DrawString("出生日期：" + m_objCurrentInhabitantVO.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
            TheRectangle.X += 200;
            TheRectangle.Width = 100;
            e.Graphics.DrawString("工作单位：", m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
            TheRectangle.X += 70;
            TheRectangle.Width = 180;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strWORKPLACE_VCHR, m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
            TheRectangle.X += 180;
            TheRectangle.Width = 60;
            e.Graphics.DrawString("职业：", m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
            TheRectangle.X += 40;
            TheRectangle.Width = 140;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strCAREER_VCHR, m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
            TempY += 35;

            // With no record, the job ends after the name row. m_intPage is not advanced, so the
            // next job still starts on page one.
            if (m_objCurrentRecordContent == null)
                e.HasMorePages = false;
            else
            {
                TheRectangle.X = (int)enmRectangleInfo.LeftX + 5;
                TheRectangle.Y = TempY;
                TheRectangle.Width = 100;
                e.Graphics.DrawString("家庭地址：", m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 70;
                TheRectangle.Width = 490;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strHOMEADDRESS_VCHR, m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 495;
                TheRectangle.Width = 177;
                e.Graphics.DrawString("联系电话：" + m_objCurrentInhabitantVO.m_strPHONENUMBER_VCHR, m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TempY += 35;

                // Gravidity and parity are printed as plain integers.
                TheRectangle.X = (int)enmRectangleInfo.LeftX + 5;
                TheRectangle.Y = TempY;
                TheRectangle.Width = 80;
                e.Graphics.DrawString("孕次：" + m_objCurrentRecordContent.m_intPREGNANTCOUNT_INT.ToString(), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 75;
                e.Graphics.DrawString("产次：" + m_objCurrentRecordContent.m_intBIRTHCOUNT_INT.ToString(), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 80;
                TheRectangle.Width = 200;
                // TrimEnd strips any trailing run of ':' and '0' characters. A string ending in a
                // midnight time such as " 0:00:00" therefore loses the time and keeps the text
                // before it. A null string here throws NullReferenceException.
                e.Graphics.DrawString("末次月经：" + m_objCurrentRecordContent.m_strLASTYJDATE_DAT.TrimEnd(new char[] { ':', '0' }), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 200;
                e.Graphics.DrawString("预产期：" + m_objCurrentRecordContent.m_strWillBIRTHDATE_DAT.TrimEnd(new char[] { ':', '0' }), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TempY += 35;

                TheRectangle.X = (int)enmRectangleInfo.LeftX + 5;
                TheRectangle.Width = 100;
                TheRectangle.Y = TempY;
                e.Graphics.DrawString("既往病史：", m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 70;
                TheRectangle.Width = 360;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strHMRECORD_VCHR, m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 350;
                TheRectangle.Width = 90;
                e.Graphics.DrawString("育异常史：", m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 72;
                TheRectangle.Width = 255;
                // An empty history prints "无" ("none") instead of leaving the cell blank.
                e.Graphics.DrawString((m_objCurrentRecordContent.m_strBURECORD_VCHR==string.Empty?"无":m_objCurrentRecordContent.m_strBURECORD_VCHR), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TempY += 35;

                TheRectangle.X = (int)enmRectangleInfo.LeftX + 5;
                TheRectangle.Y = TempY;
                TheRectangle.Width = 800;
                // The label holds five checkboxes followed by empty parentheses for "other". The
                // free-text "other" entry is drawn over those parentheses, starting 492 units in.
                e.Graphics.DrawString("遗传病史：□地中海贫血、□G6PD缺乏症、□血友病、□精神病、□其它(                                  )", m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 492;
                TheRectangle.Width = 255;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strOTHERIMRECORD_VCHR, m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                // m_strIMRECORD_CHR holds one flag character per checkbox, in label order, so it
                // needs at least five characters or the indexing throws IndexOutOfRangeException.
                // A '1' in position i draws a tick over box i, at the x offsets 80, 183, 287, 361
                // and 435 that line up with the boxes. For example, "10100" ticks the first and
                // third boxes.
                if (m_objCurrentRecordContent.m_strIMRECORD_CHR[0] == '1')
                    e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, (int)enmRectangleInfo.LeftX + 80, (int)TempY + 6);
                if (m_objCurrentRecordContent.m_strIMRECORD_CHR[1] == '1')
                    e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, (int)enmRectangleInfo.LeftX + 183, (int)TempY + 6);
                if (m_objCurrentRecordContent.m_strIMRECORD_CHR[2] == '1')
                    e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, (int)enmRectangleInfo.LeftX + 287, (int)TempY + 6);
                if (m_objCurrentRecordContent.m_strIMRECORD_CHR[3] == '1')
                    e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, (int)enmRectangleInfo.LeftX + 361, (int)TempY + 6);
                if (m_objCurrentRecordContent.m_strIMRECORD_CHR[4] == '1')
                    e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, (int)enmRectangleInfo.LeftX + 435, (int)TempY + 6);
                TempY += 35;

                TheRectangle.X = (int)enmRectangleInfo.LeftX + 5;
                TheRectangle.Y = TempY;
                TheRectangle.Width = 120;
                e.Graphics.DrawString("妊娠并发症：", m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 86;
                TheRectangle.Width = 290;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strPREGSYNDROME_VCHR, m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 286;
                TheRectangle.Width = 120;
                e.Graphics.DrawString("妊娠合并症：", m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 86;
                TheRectangle.Width = 290;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strPREGCOMBIN_VCHR, m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TempY += 35;

                TheRectangle.X = (int)enmRectangleInfo.LeftX + 5;
                TheRectangle.Y = TempY;
                TheRectangle.Width = 500;
                // Static template with gaps for height, heart and lungs. The values are drawn into
                // those gaps at fixed offsets.
                e.Graphics.DrawString("体格检查：身高      cm，心：                              肺：", m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 110;
                TheRectangle.Width = 30;
                // A height of 0 is treated as not recorded and printed as blank, not as "0".
                e.Graphics.DrawString((m_objCurrentRecordContent.m_dblSTATURE_INT == 0 ? "" : m_objCurrentRecordContent.m_dblSTATURE_INT.ToString()), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 98;
                TheRectangle.Width = 225;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strHEART_VCHR, m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 250;
                TheRectangle.Width = 290;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strLUNG_VCHR, m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TempY += 35;

                TheRectangle.X = (int)enmRectangleInfo.LeftX + 5;
                TheRectangle.Y = TempY;
                TheRectangle.Width = 750;
                // Template with three trimester slots, each a date gap followed by a value gap.
                // Each date is trimmed like the other dates, and each value of 0 prints as blank.
                e.Graphics.DrawString("血色素检查：孕早期              ：    g，孕中期              ：    g，孕晚期              ：    g", m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 134;
                TheRectangle.Width = 120;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strHEMATIN1_DAT.TrimEnd(new char[] { ':', '0' }), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 116;
                TheRectangle.Width = 80;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_dblRHEMATIN1_INT == 0 ? "" : m_objCurrentRecordContent.m_dblRHEMATIN1_INT.ToString(), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 105;
                TheRectangle.Width = 120;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strHEMATIN2_DAT.TrimEnd(new char[] { ':', '0' }), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 116;
                TheRectangle.Width = 80;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_dblRHEMATIN2_INT == 0 ? "" : m_objCurrentRecordContent.m_dblRHEMATIN2_INT.ToString(), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 101;
                TheRectangle.Width = 120;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strHEMATIN3_DAT.TrimEnd(new char[] { ':', '0' }), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 116;
                TheRectangle.Width = 80;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_dblRHEMATIN3_INT == 0 ? "" : m_objCurrentRecordContent.m_dblRHEMATIN3_INT.ToString(), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TempY += 35;

                TheRectangle.X = (int)enmRectangleInfo.LeftX + 5;
                TheRectangle.Y = TempY;
                TheRectangle.Width = 160;
                // Prenatal exam number and high-risk number share a row, each in a 160-wide cell.
                e.Graphics.DrawString("产检号：" + m_objCurrentRecordContent.m_strPREGNANTCODE_VCHR, m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 160;
                e.Graphics.DrawString("高危号：" + m_objCurrentRecordContent.m_strHIGHDANGERCODE_VCHR, m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 162;
                TheRectangle.Width = 120;
                e.Graphics.DrawString("建高危单位：", m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 87;
                TheRectangle.Width = 330;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strHIGHDANGERUNIT_VCHR, m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TempY += 35;

                TheRectangle.X = (int)enmRectangleInfo.LeftX + 5;
                TheRectangle.Y = TempY;
                TheRectangle.Width = 200;
                e.Graphics.DrawString("孕期教育号：" + m_objCurrentRecordContent.m_strPREGTEACHCODE_VCHR, m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 200;
                TheRectangle.Width = 100;
                e.Graphics.DrawString("授课单位：", m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 65 + 5;
                TheRectangle.Width = 480;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strPREGTEACHUNIT_VCHR, m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TempY += 35;

                #region 绘制表内网格
                // At this point TempY is 415. The grid starts 3 units higher, at 412, so the
                // header text sits inside the first band. Lines are drawn at 412, 447, …, 1077: 20
                // lines in total, because the next one, at 1112, is not below BottomY 1090.
                int TempY1 = TempY - 3;
                // Starting at -2, intRowNo ends up as the number of lines minus 2, here 18. Twenty
                // lines form 19 bands, and one of them is the header, which leaves 18 bands for
                // data rows.
                int intRowNo = -2;
                while (TempY1 < (int)enmRectangleInfo.BottomY)
                {
                    e.Graphics.DrawLine(m_GridPen,
                        (int)enmRectangleInfo.LeftX,
                        TempY1,
                        (int)enmRectangleInfo.RightX,
                        TempY1);
                    TempY1 += (int)enmRectangleInfo.RowStep;
                    intRowNo++;
                }

                // The loop stops one step past the last line drawn. Stepping back to 1077 makes
                // the column lines end exactly on the bottom horizontal line.
                TempY1 -= (int)enmRectangleInfo.RowStep;
                // The column dividers sit at offsets 80, 130, 190, 240, 300, 360, 420, 480, 580
                // and 650 from LeftX. These must match the cumulative cell widths used for the
                // header and data cells below, so a change to one set needs the same change to the
                // other.
                e.Graphics.DrawLine(m_GridPen,
                    (int)enmRectangleInfo.LeftX + 80,
                    TempY - 3,
                    (int)enmRectangleInfo.LeftX + 80,
                    TempY1);
                e.Graphics.DrawLine(m_GridPen,
                    (int)enmRectangleInfo.LeftX + 130,
                    TempY - 3,
                    (int)enmRectangleInfo.LeftX + 130,
                    TempY1);
                e.Graphics.DrawLine(m_GridPen,
                    (int)enmRectangleInfo.LeftX + 190,
                    TempY - 3,
                    (int)enmRectangleInfo.LeftX + 190,
                    TempY1);
                e.Graphics.DrawLine(m_GridPen,
                    (int)enmRectangleInfo.LeftX + 240,
                    TempY - 3,
                    (int)enmRectangleInfo.LeftX + 240,
                    TempY1);
                e.Graphics.DrawLine(m_GridPen,
                    (int)enmRectangleInfo.LeftX + 300,
                    TempY - 3,
                    (int)enmRectangleInfo.LeftX + 300,
                    TempY1);
                e.Graphics.DrawLine(m_GridPen,
                    (int)enmRectangleInfo.LeftX + 360,
                    TempY - 3,
                    (int)enmRectangleInfo.LeftX + 360,
                    TempY1);
                e.Graphics.DrawLine(m_GridPen,
                    (int)enmRectangleInfo.LeftX + 420,
                    TempY - 3,
                    (int)enmRectangleInfo.LeftX + 420,
                    TempY1);
                e.Graphics.DrawLine(m_GridPen,
                    (int)enmRectangleInfo.LeftX + 480,
                    TempY - 3,
                    (int)enmRectangleInfo.LeftX + 480,
                    TempY1);
                e.Graphics.DrawLine(m_GridPen,
                    (int)enmRectangleInfo.LeftX + 580,
                    TempY - 3,
                    (int)enmRectangleInfo.LeftX + 580,
                    TempY1);
                e.Graphics.DrawLine(m_GridPen,
                    (int)enmRectangleInfo.LeftX + 650,
                    TempY - 3,
                    (int)enmRectangleInfo.LeftX + 650,
                    TempY1);

                // From here on, text is centred inside each column cell.
                TheRectangle.X = (int)enmRectangleInfo.LeftX;
                TheRectangle.Y = TempY;
                TheRectangle.Width = 80;
                TheStringFormat.Alignment = StringAlignment.Center;
                e.Graphics.DrawString("日期", m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 80;
                TheRectangle.Width = 50;
                e.Graphics.DrawString("孕周", m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 50;
                TheRectangle.Width = 60;
                e.Graphics.DrawString("血压", m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 60;
                TheRectangle.Width = 50;
                e.Graphics.DrawString("体重", m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 50;
                TheRectangle.Width = 60;
                e.Graphics.DrawString("宫底", m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                // The fundal-height cell is 60 wide, so the X steps from here on are 60 (written
                // as 50 + 10), which keeps them on the dividers.
                TheRectangle.X += 50 + 10;
                e.Graphics.DrawString("腹围", m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 50 + 10;
                e.Graphics.DrawString("胎心", m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 50 + 10;
                e.Graphics.DrawString("胎位", m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 50 + 10;
                TheRectangle.Width = 100;
                e.Graphics.DrawString("特殊情况", m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 100;
                TheRectangle.Width = 70;
                e.Graphics.DrawString("检查者", m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TheRectangle.X += 70;
                TheRectangle.Width = 100;
                e.Graphics.DrawString("产检单位", m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                TempY += 35;
                #endregion

                #region 绘制检查信息
                // Without a table, or with an empty one, only the ruled grid and the header are
                // printed.
                if (m_dtRecord != null && m_dtRecord.Rows.Count > 0)
                {
                    DataRow dr;
                    int intCount = 0;
                    for (intCount = 0; intCount < m_dtRecord.Rows.Count; intCount++)
                    {
                        dr = m_dtRecord.Rows[intCount];

                        TheRectangle.X = (int)enmRectangleInfo.LeftX;
                        TheRectangle.Y = TempY;
                        TheRectangle.Width = 80;
                        // Convert.ToDateTime throws InvalidCastException on DBNull, so every row
                        // needs a check date.
                        e.Graphics.DrawString(Convert.ToDateTime(dr["CHECKEDDATE_DAT"]).ToString("yyyy.MM.dd"), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                        TheRectangle.X += 80;
                        TheRectangle.Width = 50;
                        e.Graphics.DrawString(dr["PREGWEEK_VCHR"].ToString(), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                        TheRectangle.X += 50;
                        TheRectangle.Width = 60;
                        // The two blood-pressure columns are joined with a slash, for example
                        // "120" and "80" become "120/80".
                        e.Graphics.DrawString(dr["BLOODPRESSURE_VCHR"].ToString() + "/" + dr["BLOODPRESSURE2_VCHR"].ToString(), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                        TheRectangle.Width = 50;
                        TheRectangle.X += 60;
                        e.Graphics.DrawString(dr["AVOIRDUPOIS_VCHR"].ToString(), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                        TheRectangle.Width = 60;
                        TheRectangle.X += 50;
                        e.Graphics.DrawString(dr["VENTERBOTTOM_VCHR"].ToString(), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                        TheRectangle.X += 50 + 10;
                        e.Graphics.DrawString(dr["ABDOMENSIZE_VCHR"].ToString(), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                        TheRectangle.X += 50 + 10;
                        e.Graphics.DrawString(dr["EMBRYOHEART_VCHR"].ToString(), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                        TheRectangle.X += 50 + 10;
                        e.Graphics.DrawString(dr["EMBRYOLOCA_VCHR"].ToString(), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                        TheRectangle.X += 50 + 10;
                        TheRectangle.Width = 100;
                        e.Graphics.DrawString(dr["ESPECIALCASE_VCHR"].ToString(), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                        TheRectangle.X += 100;
                        TheRectangle.Width = 70;
                        e.Graphics.DrawString(dr["LASTNAME_VCHR"].ToString(), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                        TheRectangle.X += 70;
                        TheRectangle.Width = 100;
                        e.Graphics.DrawString(dr["CHECKUNIT_VCHR"].ToString(), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                        // Each data row fills the next 35-unit band under the header.
                        TempY += 35;

                        // intCount is zero-based, and intRowNo - 1 is 17, so the page breaks after
                        // the 18th row (index 17), which fills the last band. The break is skipped
                        // when that row is the table's last row. For example, exactly 18 rows
                        // print on one page, while 19 rows leave index 18 for page two.
                        if (intCount >= intRowNo - 1 && intCount != m_dtRecord.Rows.Count - 1)
                        {
                            m_intCurrentIndex = intCount + 1;
                            break;
                        }
                    }
                }

                #endregion
                // Advancing the counter sends the next PrintPage call to the continuation layout.
                m_intPage++;

                // m_intCurrentIndex becomes non-zero only when the loop broke with rows still
                // pending, since a job starts with it at 0. Otherwise the job is finished, so the
                // state is reset for the next one.
                if (m_intCurrentIndex > 0)
                    e.HasMorePages = true;
                else
                {
                    m_intPage = 1;
                    m_intCurrentIndex = 0;
                    e.HasMorePages = false;
                }
            }
        }

        /// <summary>
        /// 打印继续页
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintPageSub2(PrintPageEventArgs e)
        {
            // Continuation pages repeat only the title and the table. They have no resident or
            // record details.
            int TempY = (int)enmRectangleInfo.TopY;

            #region 绘制标题
            e.Graphics.DrawString("孕产妇系统保健记录", m_fotTitleFont, m_slbBrush, (int)(373 - e.Graphics.MeasureString("孕产妇系统保健记录", m_fotTitleFont).Width / 2) + (int)(enmRectangleInfo.LeftX), TempY);
            TempY += 35;
            #endregion

            #region 绘制表内网格
            // Here the grid starts right under the title, at 65, with no 3-unit offset. Lines run
            // from 65 to 1080: 30 lines, because 1115 is not below 1090, so intRowNo ends at 28.
            int TempY1 = TempY;
            int intRowNo = -2;
            while (TempY1 < (int)enmRectangleInfo.BottomY)
            {
                e.Graphics.DrawLine(m_GridPen,
                    (int)enmRectangleInfo.LeftX,
                    TempY1,
                    (int)enmRectangleInfo.RightX,
                    TempY1);
                TempY1 += (int)enmRectangleInfo.RowStep;
                intRowNo++;
            }

            // Steps back from the overshoot to the last line drawn, at 1080, where the column
            // lines end.
            TempY1 -= (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen,
                (int)enmRectangleInfo.LeftX + 80,
                TempY,
                (int)enmRectangleInfo.LeftX + 80,
                TempY1);
            e.Graphics.DrawLine(m_GridPen,
                (int)enmRectangleInfo.LeftX + 130,
                TempY,
                (int)enmRectangleInfo.LeftX + 130,
                TempY1);
            e.Graphics.DrawLine(m_GridPen,
                (int)enmRectangleInfo.LeftX + 190,
                TempY,
                (int)enmRectangleInfo.LeftX + 190,
                TempY1);
            e.Graphics.DrawLine(m_GridPen,
                (int)enmRectangleInfo.LeftX + 240,
                TempY,
                (int)enmRectangleInfo.LeftX + 240,
                TempY1);
            e.Graphics.DrawLine(m_GridPen,
                (int)enmRectangleInfo.LeftX + 300,
                TempY,
                (int)enmRectangleInfo.LeftX + 300,
                TempY1);
            e.Graphics.DrawLine(m_GridPen,
                (int)enmRectangleInfo.LeftX + 360,
                TempY,
                (int)enmRectangleInfo.LeftX + 360,
                TempY1);
            e.Graphics.DrawLine(m_GridPen,
                (int)enmRectangleInfo.LeftX + 420,
                TempY,
                (int)enmRectangleInfo.LeftX + 420,
                TempY1);
            e.Graphics.DrawLine(m_GridPen,
                (int)enmRectangleInfo.LeftX + 480,
                TempY,
                (int)enmRectangleInfo.LeftX + 480,
                TempY1);
            e.Graphics.DrawLine(m_GridPen,
                (int)enmRectangleInfo.LeftX + 580,
                TempY,
                (int)enmRectangleInfo.LeftX + 580,
                TempY1);
            e.Graphics.DrawLine(m_GridPen,
                (int)enmRectangleInfo.LeftX + 650,
                TempY,
                (int)enmRectangleInfo.LeftX + 650,
                TempY1);

            // The header fills the first band, 65 to 100, with the same column widths and centred
            // text as on page one.
            RectangleF TheRectangle = new RectangleF();
            TheRectangle.X = (int)enmRectangleInfo.LeftX;
            TheRectangle.Y = TempY;
            TheRectangle.Width = 80;
            TheRectangle.Height = 35;
            StringFormat TheStringFormat = new StringFormat();
            TheStringFormat.LineAlignment = StringAlignment.Center;
            TheStringFormat.Alignment = StringAlignment.Center;
            e.Graphics.DrawString("日期", m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
            TheRectangle.X += 80;
            TheRectangle.Width = 50;
            e.Graphics.DrawString("孕周", m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
            TheRectangle.X += 50;
            TheRectangle.Width = 60;
            e.Graphics.DrawString("血压", m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
            TheRectangle.X += 60;
            TheRectangle.Width = 50;
            e.Graphics.DrawString("体重", m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
            TheRectangle.X += 50;
            TheRectangle.Width = 60;
            e.Graphics.DrawString("宫底", m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
            TheRectangle.X += 50 + 10;
            e.Graphics.DrawString("腹围", m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
            TheRectangle.X += 50 + 10;
            e.Graphics.DrawString("胎心", m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
            TheRectangle.X += 50 + 10;
            e.Graphics.DrawString("胎位", m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
            TheRectangle.X += 50 + 10;
            TheRectangle.Width = 100;
            e.Graphics.DrawString("特殊情况", m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
            TheRectangle.X += 100;
            TheRectangle.Width = 70;
            e.Graphics.DrawString("检查者", m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
            TheRectangle.X += 70;
            TheRectangle.Width = 100;
            e.Graphics.DrawString("产检单位", m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);

            // Becomes true only when this page breaks with rows still left to print.
            bool blnNoPrinted = false;
            if (m_dtRecord != null && m_dtRecord.Rows.Count > 0)
            {
                // The first data row goes in the band below the header, starting at 100.
                TempY += 35;
                DataRow dr;
                int intCount = 0;
                // The shared field is used as the loop variable itself, so the position reached
                // here carries over to the next page.
                for (; m_intCurrentIndex < m_dtRecord.Rows.Count; m_intCurrentIndex++)
                {
                    // One-based count of the rows printed on this page, unlike the zero-based
                    // counter on page one.
                    intCount++;
                    dr = m_dtRecord.Rows[m_intCurrentIndex];

                    TheRectangle.X = (int)enmRectangleInfo.LeftX;
                    TheRectangle.Y = TempY;
                    TheRectangle.Width = 80;
                    e.Graphics.DrawString(Convert.ToDateTime(dr["CHECKEDDATE_DAT"]).ToString("yyyy.MM.dd"), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                    TheRectangle.X += 80;
                    TheRectangle.Width = 50;
                    e.Graphics.DrawString(dr["PREGWEEK_VCHR"].ToString(), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                    TheRectangle.X += 50;
                    TheRectangle.Width = 60;
                    e.Graphics.DrawString(dr["BLOODPRESSURE_VCHR"].ToString() + "/" + dr["BLOODPRESSURE2_VCHR"].ToString(), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                    TheRectangle.Width = 50;
                    TheRectangle.X += 60;
                    e.Graphics.DrawString(dr["AVOIRDUPOIS_VCHR"].ToString(), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                    TheRectangle.Width = 60;
                    TheRectangle.X += 50;
                    e.Graphics.DrawString(dr["VENTERBOTTOM_VCHR"].ToString(), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                    TheRectangle.X += 50 + 10;
                    e.Graphics.DrawString(dr["ABDOMENSIZE_VCHR"].ToString(), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                    TheRectangle.X += 50 + 10;
                    e.Graphics.DrawString(dr["EMBRYOHEART_VCHR"].ToString(), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                    TheRectangle.X += 50 + 10;
                    e.Graphics.DrawString(dr["EMBRYOLOCA_VCHR"].ToString(), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                    TheRectangle.X += 50 + 10;
                    TheRectangle.Width = 100;
                    e.Graphics.DrawString(dr["ESPECIALCASE_VCHR"].ToString(), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                    TheRectangle.X += 100;
                    TheRectangle.Width = 70;
                    e.Graphics.DrawString(dr["LASTNAME_VCHR"].ToString(), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                    TheRectangle.X += 70;
                    TheRectangle.Width = 100;
                    e.Graphics.DrawString(dr["CHECKUNIT_VCHR"].ToString(), m_fotContentFont, m_slbBrush, TheRectangle, TheStringFormat);
                    TempY += 35;

                    // The break comes once intCount reaches intRowNo - 1 = 27, so a continuation
                    // page holds at most 27 rows. For example, with 50 rows, page one prints
                    // indexes 0 to 17, page two prints 18 to 44, and page three prints 45 to 49
                    // and ends the job.
                    if (intCount >= intRowNo - 1 && m_intCurrentIndex != m_dtRecord.Rows.Count - 1)
                    {
                        // Breaking skips the loop's own increment, so the index is advanced here
                        // to point at the first unprinted row.
                        m_intCurrentIndex++;
                        blnNoPrinted = true;
                        break;
                    }
                }
            }
            #endregion

            m_intPage++;

            // Without a pending break, the table is finished, and the state is reset so the next
            // job starts on page one at row 0.
            if (blnNoPrinted)
                e.HasMorePages = true;
            else
            {
                m_intPage = 1;
                m_intCurrentIndex = 0;
                e.HasMorePages = false;
            }
        }
    }
}
