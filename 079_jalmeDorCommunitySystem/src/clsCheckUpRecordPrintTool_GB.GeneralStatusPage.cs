/*
 * Draws one printed page of a health check-up form with GDI+: a centred title, the resident's name
 * and code, then a ruled grid of check-up fields read from m_objCurrentRecordContent. A single
 * method does all the work at fixed page coordinates. It keeps a local vertical cursor,
 * m_intTopMargin, and moves it down by each row's height after drawing that row. It reuses one
 * rectangle and one centring StringFormat for every string. Fonts, brush, pen and the two data
 * objects are fields declared elsewhere in the partial class. A zero number or a null string
 * prints as a blank, and multi-choice answers arrive as strings of '1' flags indexed by option
 * number minus one.
 */
using System;
using jalmeDor;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.CommunitySystem;

namespace jalmeDor.CommunitySystem
{
    public partial class clsCheckUpRecordPrintTool_GB:infPrintTool
    {
        #region PrintPage
        /// <summary>
        /// Draws the whole page onto e.Graphics in one pass, from top to bottom. It reads
        /// m_objCurrentInhabitantVO and m_objCurrentRecordContent without a null test, so both must
        /// be set before printing starts. Every section depends on the cursor value left by the
        /// section above it, so a row can only be inserted or moved if the cursor additions that
        /// follow are adjusted to match.
        /// </summary>
        private void m_mthPrintPageSub(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Vertical cursor in page units. Each row draws relative to it and then adds its own
            // height (mostly 25), so each following row is laid out one step lower.
            int m_intTopMargin = 30;
            SizeF m_fztTitleSize = e.Graphics.MeasureString("健康体检表", m_fotTitleFont);
            // Centres the title over the grid, which runs from 40 to 787. For a measured width of
            // 120, the left edge is 373 - 60 = 313, and adding 40 places the title at 353, so it
            // spans 353 to 473 around the grid centre near 413.
            int m_intTitleOfLeft = (int)(373 - (m_fztTitleSize.Width / 2));

            //打印Title
            e.Graphics.DrawString("健康体检表", m_fotTitleFont, m_slbBrush, 40 + m_intTitleOfLeft, m_intTopMargin);
            // Leaves 50 units between the title and the name line.
            m_intTopMargin += 50;

            //打印病人基本信息（第1行）
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont,
                m_slbBrush, 40, m_intTopMargin);

            // Measured so the code can be right-aligned. For a width of 200, X = 787 - 200 - 20 =
            // 567, so the text ends 20 units inside the grid's right border at 787.
            SizeF tempSize = e.Graphics.MeasureString("居民编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont);
            e.Graphics.DrawString("居民编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont,
                m_slbBrush, (780 + 7 - tempSize.Width - 20), m_intTopMargin);

            // The name line is 20 high, after which the outer frame and first grid row start.
            m_intTopMargin += 20;

            // Outer frame of the whole grid: 747 wide so it ends at 787, the x at which every
            // full-width rule stops, and a fixed 950 high whatever the data holds.
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle(40, m_intTopMargin, 747, 950));

            #region PrintGrid
            // One rectangle serves for every string on the page. Because sff centres text both
            // ways, a string lands at the rectangle's centre (X + Width/2, Y + Height/2). Values
            // are placed by shifting X or Y rather than by drawing at a point. Height is not reset
            // between rows, so an offset on Y only makes sense together with the Height currently
            // in force.
            RectangleF rcfTempArea = new RectangleF();
          
            rcfTempArea.X = 40;
            rcfTempArea.Y = m_intTopMargin;
            rcfTempArea.Width = 100;
            rcfTempArea.Height = 25;
            // Centring on both axes is what makes every X/Y offset below work out. Changing either
            // alignment would move every label and value on the page.
            StringFormat sff = new StringFormat();
            sff.Alignment = StringAlignment.Center;
            sff.LineAlignment = StringAlignment.Center;

            // Scratch strings shared by all rows. Several rows assign them only in some branches,
            // so the resets to string.Empty between rows keep a value from an earlier row from
            // printing in a later box.
            string m_strTemp = null;
            string m_strTemp2 = null;
            rcfTempArea.X = 40;
            e.Graphics.DrawString("体检日期", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            e.Graphics.DrawLine(m_GridPen, 140, m_intTopMargin, 140, m_intTopMargin + 25);

            rcfTempArea.X = 140;
            rcfTempArea.Width = 300;
            // The check-up date is split into parts so each number can be printed into its own
            // blank of the template drawn next.
            int year = m_objCurrentRecordContent.m_dtmCHECKUPDATE_DAT.Year;
            int month = m_objCurrentRecordContent.m_dtmCHECKUPDATE_DAT.Month;
            int day = m_objCurrentRecordContent.m_dtmCHECKUPDATE_DAT.Day;
            // The template is centred at 140 + 150 = 290. The year, month and day rectangles keep
            // width 300 and move to X 80, 130 and 180, so their centres fall at 230, 280 and 330,
            // one per blank before 年, 月 and 日.
            e.Graphics.DrawString("    年    月    日", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            rcfTempArea.X = 80;
            e.Graphics.DrawString(year.ToString(), m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            rcfTempArea.X = 130;
            e.Graphics.DrawString(month.ToString(), m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            rcfTempArea.X = 180;
            e.Graphics.DrawString(day.ToString(), m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 440, m_intTopMargin, 440, m_intTopMargin + 25);
            rcfTempArea.X = 440;
            rcfTempArea.Width = 100;
            e.Graphics.DrawString("责任医生", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 540, m_intTopMargin, 540, m_intTopMargin + 25);
            rcfTempArea.X = 540;
            rcfTempArea.Width = 247;
            // A null doctor name prints as an empty cell instead of failing.
            e.Graphics.DrawString((m_objCurrentRecordContent.m_strCREATEDOCTORNAME_VCHR ?? ""), m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            // Closing a row means moving the cursor down by its height and then ruling a
            // full-width line at the new position.
            m_intTopMargin += 25;
            e.Graphics.DrawLine(m_GridPen, 40, m_intTopMargin, 780 + 7, m_intTopMargin);

            rcfTempArea.X = 40;
            rcfTempArea.Y = m_intTopMargin;
            rcfTempArea.Width = 50;
            // The header row has only two cells, a 50-wide section column and a 697-wide item
            // column. These widths set the x of 90 used as the divider for every section below.
            e.Graphics.DrawString("内容", m_fotSubTitleFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 90, m_intTopMargin, 90, m_intTopMargin + 25);
            rcfTempArea.X = 90;
            rcfTempArea.Width = 697;
            e.Graphics.DrawString("检查项目", m_fotSubTitleFont, m_slbBrush, rcfTempArea, sff);

            m_strTemp = string.Empty;

            m_intTopMargin += 25;
            e.Graphics.DrawLine(m_GridPen, 40, m_intTopMargin, 780 + 7, m_intTopMargin);

            // Section labels sit in the 50-wide left column and are stacked one character per line
            // with newlines. The rectangle height matches the section's total height, here 100 for
            // the 75 of options plus the 25 of the answer row.
            rcfTempArea.X = 40;
            rcfTempArea.Y = m_intTopMargin;
            rcfTempArea.Width = 50;
            rcfTempArea.Height = 100;
            e.Graphics.DrawString("症\n\n状", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            // The divider at 90 runs 99 down, the full height of the symptom section.
            e.Graphics.DrawLine(m_GridPen, 90, m_intTopMargin, 90, m_intTopMargin + 25 + 74);
            rcfTempArea.X = 90;
            rcfTempArea.Width = 697;
            // With Height still 100, moving Y up by 10 centres the three option lines at top + 40,
            // close to the middle of the 75-high option area.
            rcfTempArea.Y = m_intTopMargin - 10;

            e.Graphics.DrawString("1  无症状   2 头痛  3 头晕  4 心悸  5 胸闷 6 胸痛  7 慢性咳嗽  8 咳痰  9 呼吸困难 10 多饮\n11 多尿   12 体重下降   13 乏力   14 关节肿痛   15 视力模糊   16手脚麻木  17 尿急  18 尿痛\n19 便秘  20 腹泻   21 恶心呕吐  22 眼花  23 耳鸣   24 乳房胀痛   25 其他__________________",
                m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            // Indexes the symptom flags only when m_strZZ_VCHR is non-null, and it must then hold
            // at least 25 characters. Index 24 is option 25. When it is set, a null
            // m_strZZQT_VCHR prints blank.
            if (m_objCurrentRecordContent.m_strZZ_VCHR != null && m_objCurrentRecordContent.m_strZZ_VCHR[24] == '1')
            {
                // Moves the other-symptom text to centre at X 360 + 348.5 = 708.5 and Y top + 55,
                // toward the blank that follows option 25 on the third line.
                rcfTempArea.Y = m_intTopMargin + 5;
                rcfTempArea.X = 360;
                e.Graphics.DrawString((m_objCurrentRecordContent.m_strZZQT_VCHR ?? "").Trim().ToString(), m_fotContentFont, m_slbBrush,
                    rcfTempArea, sff);
            }
            // The symptom option text takes 75 units before the answer row.
            m_intTopMargin += 25 + 50;
            // Starts at 90, not 40, because the section label column still spans this line.
            e.Graphics.DrawLine(m_GridPen, 90, m_intTopMargin, 780 + 7, m_intTopMargin);

            rcfTempArea.X = 90;
            rcfTempArea.Width = 450;
            rcfTempArea.Y = m_intTopMargin - 35;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 540, m_intTopMargin, 540, m_intTopMargin + 25);
            rcfTempArea.X = 540;
            rcfTempArea.Width = 247;
            // Answer boxes are drawn in the right-hand 247-wide cell, centred at 540 + 123.5 =
            // 663.5.
            rcfTempArea.Y = m_intTopMargin - 25;
            // Ten slots, so at most ten chosen symptoms can be shown.
            e.Graphics.DrawString("□/□/□/□/□/□/□/□/□/□", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            // The loop reads indexes 0 to 24, so a non-null flag string must hold at least 25
            // characters. A null string leaves all boxes empty.
            if (m_objCurrentRecordContent.m_strZZ_VCHR != null)
            {
                // p is the next free slot, from 1 to 10. Only flags set to '1' use a slot, and any
                // flagged symptom after the tenth is skipped, so the numbers print in ascending
                // order.
                int p = 1;
                for (int i = 0; i < 25; i++)
                {
                    if (m_objCurrentRecordContent.m_strZZ_VCHR[i] == '1'&&p<=10)
                    {
                        // Each slot is 22 units to the right of the one before. For p = 1, X = 442
                        // and the centre is 442 + 123.5 = 565.5. For p = 10, X = 640 and the
                        // centre is 763.5. The printed number is the flag index plus one, so index
                        // 4 prints as 5.
                        rcfTempArea.X = 420 + p * 20 + p*2;
                        e.Graphics.DrawString((i + 1).ToString(), m_fotContentFont, m_slbBrush, rcfTempArea, sff);
                        p++;
                    }
                }

            }
            // Rows end at the section boundary and a full-width line opens the general-status
            // section.
            m_intTopMargin += 25;
            e.Graphics.DrawLine(m_GridPen, 40, m_intTopMargin, 780 + 7, m_intTopMargin);

            rcfTempArea.X = 40;
            rcfTempArea.Y = m_intTopMargin;
            rcfTempArea.Width = 50;
            // 250 is the sum of this section's rows: 25 for temperature, 50 for the rate and
            // blood-pressure pair, 25 each for the three body measures, and 50 each for the two
            // older-adult checks.
            rcfTempArea.Height = 250;
            e.Graphics.DrawString("一\n\n般\n\n状\n\n况", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 90, m_intTopMargin, 90, m_intTopMargin + 25 + 224);
            m_strTemp = string.Empty;
            m_strTemp2 = string.Empty;

            rcfTempArea.X = 90;
            rcfTempArea.Width = 100;
            // With Height 250, Y = top - 110 puts the centre at top + 15, inside the 25-high
            // temperature row. Later rows in this section use the same kind of offset against the
            // height in force.
            rcfTempArea.Y = m_intTopMargin - 110;
            e.Graphics.DrawString("体温", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 190, m_intTopMargin, 190, m_intTopMargin + 25);
            rcfTempArea.X = 190;
            rcfTempArea.Width = 200;
            // The unit template and the value share one rectangle. Both are centred at 290, and
            // the leading spaces push the unit to the right of where the number prints.
            e.Graphics.DrawString("                       ℃", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            // A zero reading is treated as not recorded and left blank. Any other value prints
            // through the default float ToString, which follows the current culture's number
            // format.
            if (m_objCurrentRecordContent.m_fltTW_INT != 0)
            {
                m_strTemp = m_objCurrentRecordContent.m_fltTW_INT.ToString();
            }
            else
            {
                m_strTemp = "";
            }
            e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 390, m_intTopMargin, 390, m_intTopMargin + 25);
            rcfTempArea.X = 390;
            rcfTempArea.Width = 100;
            e.Graphics.DrawString("脉率", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 490, m_intTopMargin, 490, m_intTopMargin + 25);

            rcfTempArea.X = 490;
            rcfTempArea.Width = 297;
            e.Graphics.DrawString("                          次/分钟", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            // The pulse rate follows the same zero-means-blank rule, in the 297-wide cell centred
            // at 638.5.
            if (m_objCurrentRecordContent.m_intMB_INT != 0)
            {
                m_strTemp2 = m_objCurrentRecordContent.m_intMB_INT.ToString();
            }
            else
            {
                m_strTemp2 = "";
            }
            e.Graphics.DrawString(m_strTemp2, m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            m_strTemp = string.Empty;
            m_intTopMargin += 25;
            e.Graphics.DrawLine(m_GridPen, 90, m_intTopMargin, 780 + 7, m_intTopMargin);

            rcfTempArea.X = 90;
            rcfTempArea.Width = 100;
            // Height 50 with Y at the cursor centres these labels at top + 25. That is the middle
            // of a cell two rows tall, matching the 50-long dividers at 190, 390 and 490.
            rcfTempArea.Height = 50;
            rcfTempArea.Y = m_intTopMargin;
            e.Graphics.DrawString("呼吸频率", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 190, m_intTopMargin, 190, m_intTopMargin + 25 + 25);
            rcfTempArea.X = 190;
            rcfTempArea.Width = 200;
            rcfTempArea.Y = m_intTopMargin;
            e.Graphics.DrawString("              次/分钟", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            if (m_objCurrentRecordContent.m_intHX_INT != 0)
            {
                m_strTemp = m_objCurrentRecordContent.m_intHX_INT.ToString();
            }
            else
            {
                m_strTemp = "";
            }
            e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 390, m_intTopMargin, 390, m_intTopMargin + 25 + 25);
            rcfTempArea.X = 390;
            rcfTempArea.Width = 100;
            e.Graphics.DrawString("血  压", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 490, m_intTopMargin, 490, m_intTopMargin + 25 + 25);
            rcfTempArea.X = 490;
            rcfTempArea.Width = 50;
            // Height is still 50, so Y = top - 10 centres the left-side label at top + 15 in the
            // upper of the two blood-pressure rows.
            rcfTempArea.Y = m_intTopMargin - 10;
            e.Graphics.DrawString("左 侧", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 540, m_intTopMargin, 540, m_intTopMargin + 25);
            rcfTempArea.X = 540;
            rcfTempArea.Width = 247;
            // The slash template is centred at 663.5. The two values are then drawn on either side
            // of it.
            e.Graphics.DrawString("          /           mmHg", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            m_strTemp = string.Empty;
            m_strTemp2 = string.Empty;
            // Both numbers must be non-zero. If either one is 0, both print blank, so half a
            // reading never appears.
            if (m_objCurrentRecordContent.m_intSSY_INT != 0 && m_objCurrentRecordContent.m_intSZY_INT != 0)
            {
                m_strTemp = m_objCurrentRecordContent.m_intSSY_INT.ToString();
                m_strTemp2 = m_objCurrentRecordContent.m_intSZY_INT.ToString();
            }
            else
            {
                m_strTemp = "";
                m_strTemp2 = "";
            }
            // m_intSZY_INT with five leading spaces shares the template's centre of 663.5 and so
            // lands right of the slash. m_intSSY_INT is then centred at 475 + 123.5 = 598.5, left
            // of the slash.
            e.Graphics.DrawString("     " + m_strTemp2, m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            rcfTempArea.X = 470 + 5;
            e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            m_intTopMargin += 25;
            // Rules only from 490 rightward, because the rate and blood-pressure label cells span
            // both rows.
            e.Graphics.DrawLine(m_GridPen, 490, m_intTopMargin, 780 + 7, m_intTopMargin);
            rcfTempArea.X = 490;
            rcfTempArea.Width = 50;
            rcfTempArea.Y = m_intTopMargin - 10;
            e.Graphics.DrawString("右 侧", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 540, m_intTopMargin, 540, m_intTopMargin + 25);
            rcfTempArea.X = 540;
            rcfTempArea.Width = 247;
            e.Graphics.DrawString("          /           mmHg", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            m_strTemp = string.Empty;
            m_strTemp2 = string.Empty;
            // The right-side reading uses the same both-or-neither rule with its own pair of
            // fields.
            if (m_objCurrentRecordContent.m_intSSYR_INT != 0 && m_objCurrentRecordContent.m_intSZYR_INT != 0)
            {
                m_strTemp = m_objCurrentRecordContent.m_intSSYR_INT.ToString();
                m_strTemp2 = m_objCurrentRecordContent.m_intSZYR_INT.ToString();
            }
            else
            {
                m_strTemp = "";
                m_strTemp2 = "";
            }
            // Places the right-side pair in the same way as the left side, with the second value
            // right of the slash and the first centred at 598.5.
            e.Graphics.DrawString("     " + m_strTemp2, m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            rcfTempArea.X = 470 + 5;
            e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            m_strTemp = string.Empty;
            m_strTemp2 = string.Empty;
            m_intTopMargin += 25;
            e.Graphics.DrawLine(m_GridPen, 90, m_intTopMargin, 780 + 7, m_intTopMargin);
            rcfTempArea.X = 90;
            rcfTempArea.Width = 100;
            // Height is still 50 here, so top - 10 again centres the label at top + 15 within a
            // 25-high row.
            rcfTempArea.Y = m_intTopMargin - 10;
            e.Graphics.DrawString("身高", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 190, m_intTopMargin, 190, m_intTopMargin + 25);
            rcfTempArea.X = 190;
            rcfTempArea.Width = 200;
            e.Graphics.DrawString("                       cm", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            if (m_objCurrentRecordContent.m_intSG_INT != 0)
            {
                m_strTemp = m_objCurrentRecordContent.m_intSG_INT.ToString();
            }
            else
            {
                m_strTemp = "";
            }
            e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 390, m_intTopMargin, 390, m_intTopMargin + 25);
            rcfTempArea.X = 390;
            rcfTempArea.Width = 100;
            e.Graphics.DrawString("体重", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 490, m_intTopMargin, 490, m_intTopMargin + 25);
            rcfTempArea.X = 490;
            rcfTempArea.Width = 297;
            e.Graphics.DrawString("                             kg", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            // Weight is a float field, so a value such as 65.5 prints with its fraction in the
            // current culture's format.
            if (m_objCurrentRecordContent.m_fltTZ_INT != 0)
            {
                m_strTemp2 = m_objCurrentRecordContent.m_fltTZ_INT.ToString();
            }
            else
            {
                m_strTemp2 = "";
            }
            e.Graphics.DrawString(m_strTemp2, m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            m_strTemp = string.Empty;
            m_strTemp2 = string.Empty;
            m_intTopMargin += 25;
            e.Graphics.DrawLine(m_GridPen, 90, m_intTopMargin, 780 + 7, m_intTopMargin);
            rcfTempArea.X = 90;
            rcfTempArea.Width = 100;
            rcfTempArea.Y = m_intTopMargin - 10;
            e.Graphics.DrawString("腰围", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 190, m_intTopMargin, 190, m_intTopMargin + 25);
            rcfTempArea.X = 190;
            rcfTempArea.Width = 200;
            e.Graphics.DrawString("                       cm", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            if (m_objCurrentRecordContent.m_intYW_INT != 0)
            {
                m_strTemp = m_objCurrentRecordContent.m_intYW_INT.ToString();
            }
            else
            {
                m_strTemp = "";
            }
            e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 390, m_intTopMargin, 390, m_intTopMargin + 25);
            rcfTempArea.X = 390;
            rcfTempArea.Width = 100;
            e.Graphics.DrawString("体质指数", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 490, m_intTopMargin, 490, m_intTopMargin + 25);
            rcfTempArea.X = 490;
            rcfTempArea.Width = 297;
            // The index cell has no unit template, only the number or a blank.
            if (m_objCurrentRecordContent.m_fltTZZS_INT != 0)
            {
                m_strTemp2 = m_objCurrentRecordContent.m_fltTZZS_INT.ToString();
            }
            else
            {
                m_strTemp2 = "";
            }
            e.Graphics.DrawString(m_strTemp2, m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            m_strTemp = string.Empty;
            m_strTemp2 = string.Empty;
            m_intTopMargin += 25;
            e.Graphics.DrawLine(m_GridPen, 90, m_intTopMargin, 780 + 7, m_intTopMargin);
            rcfTempArea.X = 90;
            rcfTempArea.Width = 100;
            rcfTempArea.Y = m_intTopMargin - 10;
            e.Graphics.DrawString("臀围", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 190, m_intTopMargin, 190, m_intTopMargin + 25);
            rcfTempArea.X = 190;
            rcfTempArea.Width = 200;
            e.Graphics.DrawString("                       cm", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            if (m_objCurrentRecordContent.m_intTUNW_INT != 0)
            {
                m_strTemp = m_objCurrentRecordContent.m_intTUNW_INT.ToString();
            }
            else
            {
                m_strTemp = "";
            }
            e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 390, m_intTopMargin, 390, m_intTopMargin + 25);
            rcfTempArea.X = 390;
            rcfTempArea.Width = 100;
            e.Graphics.DrawString("腰臀围比值", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 490, m_intTopMargin, 490, m_intTopMargin + 25);
            rcfTempArea.X = 490;
            rcfTempArea.Width = 297;
            if (m_objCurrentRecordContent.m_fltYTWBZ_INT != 0)
            {
                m_strTemp2 = m_objCurrentRecordContent.m_fltYTWBZ_INT.ToString();
            }
            else
            {
                m_strTemp2 = "";
            }
            e.Graphics.DrawString(m_strTemp2, m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            m_strTemp = string.Empty;
            m_intTopMargin += 25;
            e.Graphics.DrawLine(m_GridPen, 90, m_intTopMargin, 780 + 7, m_intTopMargin);
            rcfTempArea.X = 90;
            rcfTempArea.Width = 100;
            rcfTempArea.Y = m_intTopMargin;
            // The cognitive check takes two rows, so its label cell is 50 high and centred at top
            // + 25.
            rcfTempArea.Height = 50;
            e.Graphics.DrawString("老年人\n认知功能", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 190, m_intTopMargin, 190, m_intTopMargin + 25 + 25);
            rcfTempArea.X = 190;
            rcfTempArea.Width = 550;
            // X = -40 with width 550 centres the first choice at 235, toward the left of the
            // option area. The X set just before is overwritten and has no effect.
            rcfTempArea.X = -40;
            rcfTempArea.Y = m_intTopMargin - 7;
            e.Graphics.DrawString("1 粗筛阴性", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 740, m_intTopMargin, 740, m_intTopMargin + 25);
            rcfTempArea.X = 740;
            rcfTempArea.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            // 0 leaves the box empty, 1 prints 1, and any other non-zero value prints 2.
            if (m_objCurrentRecordContent.m_intLNRRZGN_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intLNRRZGN_INT == 1)
                {
                    m_strTemp = "1";
                }
                else
                {
                    m_strTemp = "2";
                }
            }
            else
            {
                m_strTemp = "";
            }
            e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            m_intTopMargin += 25;
            rcfTempArea.X = 190;
            rcfTempArea.Width = 550;
            // The second choice line sits one row lower. With Height 50, Y = top - 7 puts its
            // centre at top + 18, and X = 85 puts its centre at 360.
            rcfTempArea.Y = m_intTopMargin - 7;
            rcfTempArea.X = 75 + 10;
            e.Graphics.DrawString("2 粗筛阳性，简易智力状态检查，总分_________", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            // The score prints only when the answer is exactly 2 and the score is non-zero. It is
            // centred at 200 + 275 = 475, over the blank after 总分.
            if (m_objCurrentRecordContent.m_intLNRRZGN_INT == 2)
            {
                rcfTempArea.X = 200;
                if (m_objCurrentRecordContent.m_fltZLZF_INT != 0)
                {

                    e.Graphics.DrawString(m_objCurrentRecordContent.m_fltZLZF_INT.ToString(), m_fotContentFont,
                        m_slbBrush, rcfTempArea, sff);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
                }
            }
            e.Graphics.DrawLine(m_GridPen, 740, m_intTopMargin, 740, m_intTopMargin + 25);
            rcfTempArea.X = 740;
            rcfTempArea.Width = 47;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            m_strTemp = string.Empty;

            m_intTopMargin += 25;
            e.Graphics.DrawLine(m_GridPen, 90, m_intTopMargin, 780 + 7, m_intTopMargin);
            rcfTempArea.X = 90;
            rcfTempArea.Width = 100;
            rcfTempArea.Y = m_intTopMargin;
            rcfTempArea.Height = 50;
            e.Graphics.DrawString("老年人\n情感状态", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 190, m_intTopMargin, 190, m_intTopMargin + 25 + 25);
            rcfTempArea.X = 190;
            rcfTempArea.Width = 550;
            rcfTempArea.Y = m_intTopMargin - 7;
            rcfTempArea.X = -40;
            e.Graphics.DrawString("1 粗筛阴性", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 740, m_intTopMargin, 740, m_intTopMargin + 25);
            rcfTempArea.X = 740;
            rcfTempArea.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            // The emotional-state box uses the same mapping as the cognitive one: 0 blank, 1
            // prints 1, any other value prints 2.
            if (m_objCurrentRecordContent.m_intLNRQGZT_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intLNRQGZT_INT == 1)
                {
                    m_strTemp = "1";
                }
                else
                {
                    m_strTemp = "2";
                }
            }
            else
            {
                m_strTemp = "";
            }
            e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            m_intTopMargin += 25;
            rcfTempArea.X = 190;
            rcfTempArea.Width = 550;
            rcfTempArea.Y = m_intTopMargin - 7;
            rcfTempArea.X = 90;
            e.Graphics.DrawString("2 粗筛阳性，老年人抑郁评分检查，总分_________", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            // The inner test repeats a condition already known to be true, so when the answer is 2
            // the score always prints, 0 included. The score is centred at 210 + 275 = 485.
            if (m_objCurrentRecordContent.m_intLNRQGZT_INT == 2)
            {
                rcfTempArea.X = 210;
                if (m_objCurrentRecordContent.m_intLNRQGZT_INT != 0)
                {
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_fltYYZF_INT.ToString() + "", m_fotContentFont,
                        m_slbBrush, rcfTempArea, sff);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
                }
            }
            e.Graphics.DrawLine(m_GridPen, 740, m_intTopMargin, 740, m_intTopMargin + 25);
            rcfTempArea.X = 740;
            rcfTempArea.Width = 47;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            m_intTopMargin += 25;
            e.Graphics.DrawLine(m_GridPen, 40, m_intTopMargin, 780 + 7, m_intTopMargin);
            rcfTempArea.X = 40;
            rcfTempArea.Y = m_intTopMargin;
            rcfTempArea.Width = 50;
            // The label is centred over the 400-high rectangle that starts at the cursor, which
            // lays out the lifestyle section's rows below.
            rcfTempArea.Height = 400;
            e.Graphics.DrawString("生\n\n活\n\n方\n\n式", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 90, m_intTopMargin, 90, m_intTopMargin + 25 + 424);
            rcfTempArea.X = 90;
            rcfTempArea.Width = 100;
            // The exercise label is centred at top + 5 + 45 = top + 50, over its group of rows,
            // with Height now 90.
            rcfTempArea.Y = m_intTopMargin + 5;
            rcfTempArea.Height = 90;
            e.Graphics.DrawString("体育锻炼", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 190, m_intTopMargin, 190, m_intTopMargin + 25 + 75);

            m_strTemp = string.Empty;
            rcfTempArea.X = 190;
            rcfTempArea.Width = 120;
            // With Height 90, Y = top - 27 centres each sub-row label at top + 18 in its 25-high
            // row. The same offset repeats for the exercise, diet and smoking rows.
            rcfTempArea.Y = m_intTopMargin - 27;
            e.Graphics.DrawString("锻炼频率", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 310, m_intTopMargin, 310, m_intTopMargin + 25);
            rcfTempArea.X = 310;
            rcfTempArea.Width = 430;
            // X = 250 with width 430 centres the choice list at 465. The X set just before is
            // overwritten.
            rcfTempArea.X = 250;
            e.Graphics.DrawString("1 每天  2 每周一次以上  3 偶尔  4 不锻炼", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 740, m_intTopMargin, 740, m_intTopMargin + 25);
            rcfTempArea.X = 740;
            rcfTempArea.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            // Only values 1 to 4 produce a digit. Any other non-zero value leaves the box blank,
            // because m_strTemp was reset before the test.
            if (m_objCurrentRecordContent.m_intDLPL_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intDLPL_INT == 1)
                {
                    m_strTemp = "1";
                }
                if (m_objCurrentRecordContent.m_intDLPL_INT == 2)
                {
                    m_strTemp = "2";
                }
                if (m_objCurrentRecordContent.m_intDLPL_INT == 3)
                {
                    m_strTemp = "3";
                }
                if (m_objCurrentRecordContent.m_intDLPL_INT == 4)
                {
                    m_strTemp = "4";
                }
            }
            else
            {
                m_strTemp = "";
            }
            e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            m_intTopMargin += 25;
            e.Graphics.DrawLine(m_GridPen, 190, m_intTopMargin, 780 + 7, m_intTopMargin);
            rcfTempArea.X = 190;
            rcfTempArea.Width = 120;
            rcfTempArea.Y = m_intTopMargin - 27;
            e.Graphics.DrawString("每次锻炼时间", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 310, m_intTopMargin, 310, m_intTopMargin + 25);
            rcfTempArea.X = 310;
            rcfTempArea.Width = 100;
            m_strTemp = string.Empty;
            e.Graphics.DrawString("        分钟", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            // Minutes per session, blank when 0.
            if (m_objCurrentRecordContent.m_intMCDLSJ_INT != 0)
            {
                m_strTemp = m_objCurrentRecordContent.m_intMCDLSJ_INT.ToString();
            }
            else
            {
                m_strTemp = "";
            }
            e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 410, m_intTopMargin, 410, m_intTopMargin + 25);
            rcfTempArea.X = 410;
            rcfTempArea.Width = 120;
            e.Graphics.DrawString("坚持锻炼时间", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 530, m_intTopMargin, 530, m_intTopMargin + 25);
            rcfTempArea.X = 530;
            rcfTempArea.Width = 257;
            e.Graphics.DrawString("                        年", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            m_strTemp = string.Empty;
            // The decimal field allows fractional years. It prints blank only when exactly 0.
            if (m_objCurrentRecordContent.m_dclJCDLSJ_DCL != 0)
            {
                m_strTemp = m_objCurrentRecordContent.m_dclJCDLSJ_DCL.ToString();
            }
            else
            {
                m_strTemp = "";
            }
            e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            m_strTemp = string.Empty;
            m_intTopMargin += 25;
            e.Graphics.DrawLine(m_GridPen, 190, m_intTopMargin, 780 + 7, m_intTopMargin);
            rcfTempArea.X = 190;
            rcfTempArea.Width = 120;
            rcfTempArea.Y = m_intTopMargin - 27;
            e.Graphics.DrawString("锻炼方式", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 310, m_intTopMargin, 310, m_intTopMargin + 25);
            rcfTempArea.X = 310;
            rcfTempArea.Width = 477;
            // A null method prints blank. Any other text is centred across the whole 477-wide
            // cell, from 310 to 787.
            if (m_objCurrentRecordContent.m_strDLFS_VCHR != null)
            {
                m_strTemp = m_objCurrentRecordContent.m_strDLFS_VCHR;
            }
            else
            {
                m_strTemp = "";
            }
            e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            m_intTopMargin += 25;
            e.Graphics.DrawLine(m_GridPen, 90, m_intTopMargin, 780 + 7, m_intTopMargin);
            rcfTempArea.X = 90;
            rcfTempArea.Width = 100;
            rcfTempArea.Y = m_intTopMargin - 27;
            e.Graphics.DrawString("饮食习惯", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 190, m_intTopMargin, 190, m_intTopMargin + 25);
            rcfTempArea.X = 190;
            rcfTempArea.Width = 520;
            e.Graphics.DrawString("1  荤素均衡   2  荤食为主  3  素食为主  4  嗜盐  5  嗜油  6  嗜糖 ", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 710, m_intTopMargin, 710, m_intTopMargin + 25);
            rcfTempArea.X = 710;
            rcfTempArea.Width = 77;
            e.Graphics.DrawString("□/□/□", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            // The diet flags need at least six characters when non-null, for options 1 to 6 at
            // indexes 0 to 5. At most three chosen options are shown, in ascending order, because
            // the template has three boxes.
            if (m_objCurrentRecordContent.m_strYSXG_VCHR != null)
            {
                int p11 = 1;
                for (int i = 0; i < 6; i++)
                {

                    if (m_objCurrentRecordContent.m_strYSXG_VCHR[i] == '1' && p11 <= 3)
                    {
                        // The slot centre is 670 + 20·p + 38.5, giving 728.5, 748.5 and 768.5 for
                        // p = 1 to 3. The template "□/□/□" itself is centred at 748.5.
                        rcfTempArea.X = 670 + p11 * 20;
                        e.Graphics.DrawString((i + 1).ToString(), m_fotContentFont, m_slbBrush, rcfTempArea, sff);
                        p11++;
                    }
                }
            }
            m_strTemp = string.Empty;

            m_intTopMargin += 25;
            e.Graphics.DrawLine(m_GridPen, 90, m_intTopMargin, 780 + 7, m_intTopMargin);
            rcfTempArea.X = 90;
            rcfTempArea.Width = 100;
            rcfTempArea.Y = m_intTopMargin;
            rcfTempArea.Height = 90;
            // The smoking label is centred at top + 45, over its 75-high group of three rows.
            e.Graphics.DrawString("吸烟情况", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 190, m_intTopMargin, 190, m_intTopMargin + 25 + 75);

            rcfTempArea.X = 190;
            rcfTempArea.Width = 120;
            rcfTempArea.Y = m_intTopMargin - 27;
            e.Graphics.DrawString("吸烟状况", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 310, m_intTopMargin, 310, m_intTopMargin + 25);
            rcfTempArea.X = 310;
            rcfTempArea.Width = 430;
            rcfTempArea.X = 220;
            e.Graphics.DrawString("1 从不吸烟    2 已戒烟    3 吸烟 ", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 740, m_intTopMargin, 740, m_intTopMargin + 25);
            rcfTempArea.X = 740;
            rcfTempArea.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            // The smoking status prints as its raw number whatever its value, and is blank only
            // for 0.
            if (m_objCurrentRecordContent.m_intXYZK_INT != 0)
            {
                m_strTemp = m_objCurrentRecordContent.m_intXYZK_INT.ToString();
            }
            else
            {
                m_strTemp = "";
            }
            e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            m_intTopMargin += 25;
            e.Graphics.DrawLine(m_GridPen, 190, m_intTopMargin, 780 + 7, m_intTopMargin);
            rcfTempArea.X = 190;
            rcfTempArea.Width = 120;
            rcfTempArea.Y = m_intTopMargin - 27;
            e.Graphics.DrawString("日吸烟量", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 310, m_intTopMargin, 310, m_intTopMargin + 25);
            rcfTempArea.X = 310;
            rcfTempArea.Width = 477;
            rcfTempArea.X = 150;
            e.Graphics.DrawString("平均              支", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            // The daily amount prints only when status is 3 and the amount is non-zero. It is
            // centred at 170 + 238.5 = 408.5, between 平均 and 支.
            if (m_objCurrentRecordContent.m_intXYZK_INT == 3)
            {
                if (m_objCurrentRecordContent.m_intRXYL_INT != 0)
                {
                    rcfTempArea.X = 170;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_intRXYL_INT.ToString(), m_fotContentFont, m_slbBrush,
                        rcfTempArea, sff);
                }
            }
            m_intTopMargin += 25;
            e.Graphics.DrawLine(m_GridPen, 190, m_intTopMargin, 780 + 7, m_intTopMargin);
            rcfTempArea.X = 190;
            rcfTempArea.Width = 120;
            rcfTempArea.Y = m_intTopMargin - 27;
            e.Graphics.DrawString("开始吸烟年龄", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 310, m_intTopMargin, 310, m_intTopMargin + 25);
            rcfTempArea.X = 310;
            rcfTempArea.Width = 100;
            e.Graphics.DrawString("      岁", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            // A status of 0 or 1 leaves the starting age blank. Any other status prints the stored
            // age, even when it is 0.
            if (m_objCurrentRecordContent.m_intXYZK_INT == 0)
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            }
            else
            {
                if (m_objCurrentRecordContent.m_intXYZK_INT != 1)
                {
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_intKSXYNL_INT.ToString() + "", m_fotContentFont, m_slbBrush,
                        rcfTempArea, sff);
                }
            }
            e.Graphics.DrawLine(m_GridPen, 410, m_intTopMargin, 410, m_intTopMargin + 25);
            rcfTempArea.X = 410;
            rcfTempArea.Width = 120;
            e.Graphics.DrawString("戒烟年龄", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 530, m_intTopMargin, 530, m_intTopMargin + 25);
            rcfTempArea.X = 530;
            rcfTempArea.Width = 257;
            e.Graphics.DrawString("                     岁", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            // The quitting age prints only for status 2, again even when it is 0. It is centred at
            // 658.5 together with its template.
            if (m_objCurrentRecordContent.m_intXYZK_INT == 2)
            {
                e.Graphics.DrawString(m_objCurrentRecordContent.m_intJYNL_INT.ToString(), m_fotContentFont, m_slbBrush, rcfTempArea,
                    sff);
            }
            m_intTopMargin += 25;
            e.Graphics.DrawLine(m_GridPen, 90, m_intTopMargin, 780 + 7, m_intTopMargin);
            rcfTempArea.X = 90;
            rcfTempArea.Width = 100;
            // With Height 100, Y = top + 10 centres the drinking label at top + 60, near the
            // middle of its five-row block of 125.
            rcfTempArea.Y = m_intTopMargin + 10;
            rcfTempArea.Height = 100;
            e.Graphics.DrawString("饮酒情况", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 190, m_intTopMargin, 190, m_intTopMargin + 25 + 100);
            m_strTemp = string.Empty;
            rcfTempArea.X = 190;
            rcfTempArea.Width = 120;
            // With Height 100, Y = top - 35 centres each drinking sub-row label at top + 15. The
            // occupational and organ rows use the same kind of offset with their own heights.
            rcfTempArea.Y = m_intTopMargin - 35;
            e.Graphics.DrawString("饮酒频率", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 310, m_intTopMargin, 310, m_intTopMargin + 25);
            rcfTempArea.X = 310;
            rcfTempArea.Width = 430;
            rcfTempArea.X = 225;
            e.Graphics.DrawString("1 从不   2 偶尔    3 经常   4 每天 ", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 740, m_intTopMargin, 740, m_intTopMargin + 25);
            rcfTempArea.X = 740;
            rcfTempArea.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            // Maps frequencies 1 to 4 to their digit. Other non-zero values leave the box blank.
            if (m_objCurrentRecordContent.m_intYJPL_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYJPL_INT == 1)
                {
                    m_strTemp = "1";
                }
                if (m_objCurrentRecordContent.m_intYJPL_INT == 2)
                {
                    m_strTemp = "2";
                }
                if (m_objCurrentRecordContent.m_intYJPL_INT == 3)
                {
                    m_strTemp = "3";
                }
                if (m_objCurrentRecordContent.m_intYJPL_INT == 4)
                {
                    m_strTemp = "4";
                }
            }
            else
            {
                m_strTemp = "";
            }
            e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            m_strTemp = string.Empty;
            m_intTopMargin += 25;
            e.Graphics.DrawLine(m_GridPen, 190, m_intTopMargin, 780 + 7, m_intTopMargin);
            rcfTempArea.X = 190;
            rcfTempArea.Width = 120;
            rcfTempArea.Y = m_intTopMargin - 35;
            e.Graphics.DrawString("日饮酒量", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 310, m_intTopMargin, 310, m_intTopMargin + 25);
            rcfTempArea.X = 310;
            rcfTempArea.Width = 477;
            rcfTempArea.X = 150;
            e.Graphics.DrawString("平均              两", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            // A frequency of 0 or 1 blanks the amount. Any other frequency prints the stored
            // amount, 0 included, with four leading spaces to move it right of centre.
            if (m_objCurrentRecordContent.m_intYJPL_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYJPL_INT == 1)
                {
                    m_strTemp = "";
                }
                else
                {
                    m_strTemp = m_objCurrentRecordContent.m_intRYJL_INT.ToString();
                }
            }
            else
            {
                m_strTemp = "";
            }
            e.Graphics.DrawString("    " + m_strTemp, m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            m_strTemp = string.Empty;
            m_intTopMargin += 25;
            e.Graphics.DrawLine(m_GridPen, 190, m_intTopMargin, 780 + 7, m_intTopMargin);
            rcfTempArea.X = 190;
            rcfTempArea.Width = 120;
            rcfTempArea.Y = m_intTopMargin - 35;
            e.Graphics.DrawString("是否戒酒", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 310, m_intTopMargin, 310, m_intTopMargin + 25);
            rcfTempArea.X = 310;
            rcfTempArea.Width = 430;
            rcfTempArea.X = 258;
            e.Graphics.DrawString("1 未戒酒   2 已戒酒，戒酒年龄：__________岁", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            // The quitting age prints only when m_intSFJJ_INT is 2 and the age is non-zero,
            // centred at 370 + 215 = 585.
            if (m_objCurrentRecordContent.m_intSFJJ_INT == 2)
            {
                if (m_objCurrentRecordContent.m_intJJNL_INT != 0)
                {
                    rcfTempArea.X = 370;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_intJJNL_INT.ToString(), m_fotContentFont, m_slbBrush,
                        rcfTempArea, sff);
                }
            }

            e.Graphics.DrawLine(m_GridPen, 740, m_intTopMargin, 740, m_intTopMargin + 25);
            rcfTempArea.X = 740;
            rcfTempArea.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            // There is no else branch: a frequency of 0 keeps the empty string set just before. A
            // frequency of 1 blanks the box. Any other frequency prints 1 when m_intSFJJ_INT is 1
            // and 2 otherwise.
            if (m_objCurrentRecordContent.m_intYJPL_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYJPL_INT == 1)
                {
                    m_strTemp = "";
                }
                else
                {
                    if (m_objCurrentRecordContent.m_intSFJJ_INT == 1)
                    {
                        m_strTemp = "1";
                    }
                    else
                    {
                        m_strTemp = "2";
                    }
                }
            }
            e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            m_strTemp = string.Empty;
            m_intTopMargin += 25;
            e.Graphics.DrawLine(m_GridPen, 190, m_intTopMargin, 780 + 7, m_intTopMargin);
            rcfTempArea.X = 190;
            rcfTempArea.Width = 120;
            rcfTempArea.Y = m_intTopMargin - 35;
            e.Graphics.DrawString("开始饮酒年龄", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 310, m_intTopMargin, 310, m_intTopMargin + 25);
            rcfTempArea.X = 310;
            rcfTempArea.Width = 100;
            e.Graphics.DrawString("      岁", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            // The starting drinking age shows only for a frequency above 1 and a non-zero age.
            if (m_objCurrentRecordContent.m_intYJPL_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYJPL_INT == 1)
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
                }
                else
                {
                    if (m_objCurrentRecordContent.m_intKSYJNL_INT != 0)
                    {
                        e.Graphics.DrawString(m_objCurrentRecordContent.m_intKSYJNL_INT.ToString(), m_fotContentFont, m_slbBrush,
                            rcfTempArea, sff);
                    }
                }
            }
            e.Graphics.DrawLine(m_GridPen, 410, m_intTopMargin, 410, m_intTopMargin + 25);
            rcfTempArea.X = 410;
            rcfTempArea.Width = 210;
            e.Graphics.DrawString("近一年内是否曾醉酒", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 620, m_intTopMargin, 620, m_intTopMargin + 25);
            rcfTempArea.X = 620;
            rcfTempArea.Width = 120;
            e.Graphics.DrawString("1  是   2  否   ", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 740, m_intTopMargin, 740, m_intTopMargin + 25);
            rcfTempArea.X = 740;
            rcfTempArea.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            // The drunk-in-the-past-year box follows the same gate, 0 or 1 blank. After that only
            // answers 1 and 2 print a digit.
            if (m_objCurrentRecordContent.m_intYJPL_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYJPL_INT == 1)
                {
                    m_strTemp = "";
                }
                else
                {
                    if (m_objCurrentRecordContent.m_intJYNNSFCZJ_INT != 0)
                    {
                        if (m_objCurrentRecordContent.m_intJYNNSFCZJ_INT == 1)
                        {
                            m_strTemp = "1";
                        }
                        if (m_objCurrentRecordContent.m_intJYNNSFCZJ_INT == 2)
                        {
                            m_strTemp = "2";
                        }
                    }
                }
            }
            else
            {
                m_strTemp = "";
            }
            e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            m_strTemp = string.Empty;
            m_intTopMargin += 25;
            e.Graphics.DrawLine(m_GridPen, 190, m_intTopMargin, 780 + 7, m_intTopMargin);
            rcfTempArea.X = 190;
            rcfTempArea.Width = 120;
            rcfTempArea.Y = m_intTopMargin - 35;
            e.Graphics.DrawString("饮酒类别", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 310, m_intTopMargin, 310, m_intTopMargin + 25);
            rcfTempArea.X = 310;
            rcfTempArea.Width = 430;
            e.Graphics.DrawString("1 白酒   2 啤酒   3 红酒   4 黄酒   5 其他_______", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            if (m_objCurrentRecordContent.m_intYJPL_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYJPL_INT == 1)
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
                }
                else
                {
                    // For any frequency other than 0 and 1, index 4 is read when m_strYJZL_VCHR is
                    // non-null, which must then hold at least 5 flags. Index 4 is
                    // option 5, whose text goes in the blank after 其他. Its X of 650 and width of
                    // 100 centre it at 700.
                    if (m_objCurrentRecordContent.m_strYJZL_VCHR != null && m_objCurrentRecordContent.m_strYJZL_VCHR[4] == '1')
                    {
                        if (m_objCurrentRecordContent.m_strYJZLQT_VCHR != null)
                        {
                            rcfTempArea.X = 650;
                            rcfTempArea.Width = 100;
                            e.Graphics.DrawString(m_objCurrentRecordContent.m_strYJZLQT_VCHR + "", m_fotContentFont, m_slbBrush,
                                rcfTempArea, sff);
                        }
                    }
                }
            }

            e.Graphics.DrawLine(m_GridPen, 740, m_intTopMargin, 740, m_intTopMargin + 25);
            rcfTempArea.X = 740;
            rcfTempArea.Width = 47;
            e.Graphics.DrawString("□/□", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            // For frequencies other than 0 and 1, indexes 0 to 3 are tested in order and each
            // match overwrites m_strTemp. Only the highest chosen option among 1 to 4 is printed;
            // for example, flags "11010" print 4.
            if (m_objCurrentRecordContent.m_intYJPL_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYJPL_INT == 1)
                {
                    m_strTemp = "";
                }
                else
                {
                    if (m_objCurrentRecordContent.m_strYJZL_VCHR != null)
                    {
                        if (m_objCurrentRecordContent.m_strYJZL_VCHR[0] == '1')
                        {
                            m_strTemp = "1";
                        }
                        if (m_objCurrentRecordContent.m_strYJZL_VCHR[1] == '1')
                        {
                            m_strTemp = "2";
                        }
                        if (m_objCurrentRecordContent.m_strYJZL_VCHR[2] == '1')
                        {
                            m_strTemp = "3";
                        }
                        if (m_objCurrentRecordContent.m_strYJZL_VCHR[3] == '1')
                        {
                            m_strTemp = "4";
                        }
                        if (m_objCurrentRecordContent.m_strYJZL_VCHR[4] == '1')
                        {
                            // Option 5 has its own slot centred at 750 + 23.5 = 773.5, the right
                            // box of "□/□", whose template is centred at 763.5.
                            rcfTempArea.X = 750;
                            e.Graphics.DrawString("5", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
                        }
                    }
                }
            }
            else
            {
                m_strTemp = "";
            }
            // The chosen option among 1 to 4 is centred at 727 + 23.5 = 750.5, the left box.
            rcfTempArea.X = 727;
            e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            m_intTopMargin += 25;
            e.Graphics.DrawLine(m_GridPen, 90, m_intTopMargin, 780 + 7, m_intTopMargin);
            rcfTempArea.X = 90;
            rcfTempArea.Width = 100;
            rcfTempArea.Y = m_intTopMargin;
            // The occupational section takes four rows, so its label cell is 100 high.
            rcfTempArea.Height = 100;
            e.Graphics.DrawString("职业暴露\n\n情   况", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 190, m_intTopMargin, 190, m_intTopMargin + 25 + 75);
            m_strTemp = string.Empty;
            rcfTempArea.X = 190;
            rcfTempArea.Width = 550;
            rcfTempArea.Y = m_intTopMargin - 35;
            e.Graphics.DrawString("1 无  2 有 (具体职业 ____________________________ 从业时间 ________ 年)", m_fotContentFont,
                m_slbBrush, rcfTempArea, sff);
            // Details print only when the answer is exactly 2. The job text is centred at 140 +
            // 275 = 415, and the years at 400 + 275 = 675, after 从业时间.
            if (m_objCurrentRecordContent.m_intZYBLQK_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intZYBLQK_INT == 2)
                {
                    if (m_objCurrentRecordContent.m_strJTZY_VCHR != null)
                    {
                        rcfTempArea.X = 140;
                        e.Graphics.DrawString(m_objCurrentRecordContent.m_strJTZY_VCHR + "", m_fotContentFont, m_slbBrush,
                            rcfTempArea, sff);
                    }
                    if (m_objCurrentRecordContent.m_intCYSJ_INT != 0)
                    {
                        rcfTempArea.X = 400;
                        e.Graphics.DrawString(m_objCurrentRecordContent.m_intCYSJ_INT.ToString() + "", m_fotContentFont, m_slbBrush,
                            rcfTempArea, sff);
                    }
                }
            }

            e.Graphics.DrawLine(m_GridPen, 740, m_intTopMargin, 740, m_intTopMargin + 25);
            rcfTempArea.X = 740;
            rcfTempArea.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            // 0 leaves the box empty, 1 prints 1, and any other value prints 2.
            if (m_objCurrentRecordContent.m_intZYBLQK_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intZYBLQK_INT == 1)
                {
                    m_strTemp = "1";
                }
                else
                {
                    m_strTemp = "2";
                }
            }
            else
            {
                m_strTemp = "";
            }
            e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            m_strTemp = string.Empty;
            m_intTopMargin += 25;
            rcfTempArea.X = 190;
            rcfTempArea.Width = 550;
            rcfTempArea.Y = m_intTopMargin - 35;
            e.Graphics.DrawString("毒物种类  化学品 ___________________  防护措施  1 无  2 有  ____________ ", m_fotContentFont,
                m_slbBrush, rcfTempArea, sff);
            // The hazard text prints for any non-zero answer, 1 included, with null as blank. It
            // is centred at 80 + 275 = 355 over the first blank. The protective-measure text,
            // centred at 675, appears only when its own flag is 2.
            if (m_objCurrentRecordContent.m_intZYBLQK_INT != 0)
            {
                rcfTempArea.X = 80;
                e.Graphics.DrawString((m_objCurrentRecordContent.m_strHXP_VCHR ?? "") + "", m_fotContentFont, m_slbBrush, rcfTempArea,
                    sff);
                if (m_objCurrentRecordContent.m_intHXPFHCS_INT == 2)
                {
                    rcfTempArea.X = 400;
                    e.Graphics.DrawString((m_objCurrentRecordContent.m_strHXPFHCS_VCHR ?? "") + "", m_fotContentFont, m_slbBrush,
                        rcfTempArea, sff);
                }
            }

            e.Graphics.DrawLine(m_GridPen, 740, m_intTopMargin, 740, m_intTopMargin + 25);
            rcfTempArea.X = 740;
            rcfTempArea.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            // Only protective-measure answers 1 and 2 print a digit. Other values keep the empty
            // string from the reset. The toxin and radiation rows below repeat this pattern with
            // their own fields.
            if (m_objCurrentRecordContent.m_intZYBLQK_INT != 0)
            {

                if (m_objCurrentRecordContent.m_intHXPFHCS_INT == 1)
                {
                    m_strTemp = "1";
                }
                if (m_objCurrentRecordContent.m_intHXPFHCS_INT == 2)
                {
                    m_strTemp = "2";
                }
            }
            else
            {
                m_strTemp = "";
            }
            e.Graphics.DrawString(m_strTemp + "", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            m_strTemp = string.Empty;
            m_intTopMargin += 25;
            rcfTempArea.X = 190;
            rcfTempArea.Width = 550;
            rcfTempArea.Y = m_intTopMargin - 35;
            rcfTempArea.X = 225;
            e.Graphics.DrawString("毒  物 ___________________ 防护措施  1 无  2 有 ____________ ", m_fotContentFont, m_slbBrush,
                rcfTempArea, sff);
            if (m_objCurrentRecordContent.m_intZYBLQK_INT != 0)
            {
                rcfTempArea.X = 80;
                e.Graphics.DrawString((m_objCurrentRecordContent.m_strDW_VCHR ?? "") + "", m_fotContentFont, m_slbBrush, rcfTempArea,
                    sff);
                if (m_objCurrentRecordContent.m_intDWFHCS_INT == 2)
                {
                    rcfTempArea.X = 400;
                    e.Graphics.DrawString((m_objCurrentRecordContent.m_strDWFHCS_VCHR ?? "") + "", m_fotContentFont, m_slbBrush,
                        rcfTempArea, sff);
                }
            }

            e.Graphics.DrawLine(m_GridPen, 740, m_intTopMargin, 740, m_intTopMargin + 25);
            rcfTempArea.X = 740;
            rcfTempArea.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            if (m_objCurrentRecordContent.m_intZYBLQK_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intDWFHCS_INT == 1)
                {
                    m_strTemp = "1";
                }
                if (m_objCurrentRecordContent.m_intDWFHCS_INT == 2)
                {
                    m_strTemp = "2";
                }
            }
            else
            {
                m_strTemp = "";
            }
            e.Graphics.DrawString(m_strTemp + "", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            m_strTemp = string.Empty;
            m_intTopMargin += 25;
            rcfTempArea.X = 190;
            rcfTempArea.Width = 550;
            rcfTempArea.Y = m_intTopMargin - 35;
            rcfTempArea.X = 225;
            e.Graphics.DrawString("射  线 ___________________ 防护措施  1 无  2 有 ____________ ", m_fotContentFont, m_slbBrush,
                rcfTempArea, sff);
            if (m_objCurrentRecordContent.m_intZYBLQK_INT != 0)
            {
                rcfTempArea.X = 80;
                e.Graphics.DrawString((m_objCurrentRecordContent.m_strSX_VCHR ?? "") + "", m_fotContentFont, m_slbBrush, rcfTempArea,
                    sff);
                if (m_objCurrentRecordContent.m_intSXFHCS_INT == 2)
                {
                    rcfTempArea.X = 400;
                    e.Graphics.DrawString((m_objCurrentRecordContent.m_strSXFHCS_VCHR ?? "") + "", m_fotContentFont, m_slbBrush,
                        rcfTempArea, sff);
                }
            }

            e.Graphics.DrawLine(m_GridPen, 740, m_intTopMargin, 740, m_intTopMargin + 25);
            rcfTempArea.X = 740;
            rcfTempArea.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            if (m_objCurrentRecordContent.m_intZYBLQK_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intSXFHCS_INT == 1)
                {
                    m_strTemp = "1";
                }
                if (m_objCurrentRecordContent.m_intSXFHCS_INT == 2)
                {
                    m_strTemp = "2";
                }
            }
            else
            {
                m_strTemp = "";
            }
            e.Graphics.DrawString(m_strTemp + "", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            m_strTemp = string.Empty;
            m_intTopMargin += 25;
            e.Graphics.DrawLine(m_GridPen, 40, m_intTopMargin, 780 + 7, m_intTopMargin);
            rcfTempArea.X = 40;
            rcfTempArea.Y = m_intTopMargin;
            rcfTempArea.Width = 50;
            // 150 covers the six organ-function rows: lips, teeth, pharynx, vision, hearing and
            // motor ability.
            rcfTempArea.Height = 150;
            e.Graphics.DrawString("脏\n\n器\n\n功\n\n能", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 90, m_intTopMargin, 90, m_intTopMargin + 25 + 124);
            rcfTempArea.X = 90;
            rcfTempArea.Width = 100;
            rcfTempArea.Y = m_intTopMargin;
            // The oral label is centred at top + 45, over its three-row group, with Height now 90.
            rcfTempArea.Height = 90;
            e.Graphics.DrawString("口  腔", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 190, m_intTopMargin, 190, m_intTopMargin + 25 + 50);
            m_strTemp = string.Empty;
            rcfTempArea.X = 190;
            rcfTempArea.Width = 550;
            rcfTempArea.Y = m_intTopMargin - 30;
            rcfTempArea.X = 75;
            e.Graphics.DrawString(" 口唇  1 红润  2 苍白 3 发干 4 皲裂 5 疱疹", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 740, m_intTopMargin, 740, m_intTopMargin + 25);
            rcfTempArea.X = 740;
            rcfTempArea.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            // Lip answers 1 to 5 map to their digit. Other non-zero values leave the box empty.
            if (m_objCurrentRecordContent.m_intKC_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intKC_INT == 1)
                {
                    m_strTemp = "1";
                }
                else if (m_objCurrentRecordContent.m_intKC_INT == 2)
                {
                    m_strTemp = "2";
                }
                else if (m_objCurrentRecordContent.m_intKC_INT == 3)
                {
                    m_strTemp = "3";
                }
                else if (m_objCurrentRecordContent.m_intKC_INT == 4)
                {
                    m_strTemp = "4";
                }
                else if (m_objCurrentRecordContent.m_intKC_INT == 5)
                {
                    m_strTemp = "5";
                }
            }
            else
            {
                m_strTemp = "";
            }
            e.Graphics.DrawString(m_strTemp + "", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            m_strTemp = string.Empty;
            m_intTopMargin += 25;
            e.Graphics.DrawLine(m_GridPen, 190, m_intTopMargin, 780 + 7, m_intTopMargin);
            rcfTempArea.X = 190;
            rcfTempArea.Width = 550;
            rcfTempArea.Y = m_intTopMargin - 30;
            rcfTempArea.X = 140;
            e.Graphics.DrawString("齿列 1 正常  2 缺齿   十   3 龋齿   十   4 义齿(假牙)   十  ", m_fotContentFont, m_slbBrush,
                rcfTempArea, sff);
            // m_strCL_CHR is read through Length, so it must be non-null here. It needs exactly
            // four flags, one for each choice 1 to 4, or no tooth details and no box value are
            // printed.
            if (m_objCurrentRecordContent.m_strCL_CHR.Length == 4)
            {
                if (m_objCurrentRecordContent.m_strCL_CHR[1] == '1')
                {
                    // Each chosen tooth condition has four quadrant fields arranged around its 十
                    // mark. Two X positions 20 to 25 apart, combined with Y = top - 38 and top -
                    // 23 at Height 90, centre the values at top + 7 and top + 22, the upper and
                    // lower halves of the row.
                    rcfTempArea.X = 85;
                    rcfTempArea.Y = m_intTopMargin - 38;
                    e.Graphics.DrawString((m_objCurrentRecordContent.m_strQUEC1_VCHR ?? ""), m_fotContentFont, m_slbBrush,
                        rcfTempArea, sff);
                    rcfTempArea.X = 105;
                    rcfTempArea.Y = m_intTopMargin - 38;
                    e.Graphics.DrawString((m_objCurrentRecordContent.m_strQUEC2_VCHR ?? ""), m_fotContentFont, m_slbBrush,
                        rcfTempArea, sff);
                    rcfTempArea.X = 85;
                    rcfTempArea.Y = m_intTopMargin - 23;
                    e.Graphics.DrawString((m_objCurrentRecordContent.m_strQUEC3_VCHR ?? ""), m_fotContentFont, m_slbBrush,
                        rcfTempArea, sff);
                    rcfTempArea.X = 105;
                    rcfTempArea.Y = m_intTopMargin - 23;
                    e.Graphics.DrawString((m_objCurrentRecordContent.m_strQUEC4_VCHR ?? ""), m_fotContentFont, m_slbBrush,
                        rcfTempArea, sff);
                }
                if (m_objCurrentRecordContent.m_strCL_CHR[2] == '1')
                {
                    rcfTempArea.X = 185;
                    rcfTempArea.Y = m_intTopMargin - 38;
                    e.Graphics.DrawString((m_objCurrentRecordContent.m_strQUC1_VCHR ?? ""), m_fotContentFont, m_slbBrush,
                        rcfTempArea, sff);
                    rcfTempArea.X = 210;
                    rcfTempArea.Y = m_intTopMargin - 38;
                    e.Graphics.DrawString((m_objCurrentRecordContent.m_strQUC2_VCHR ?? ""), m_fotContentFont, m_slbBrush,
                        rcfTempArea, sff);
                    rcfTempArea.X = 185;
                    rcfTempArea.Y = m_intTopMargin - 23;
                    e.Graphics.DrawString((m_objCurrentRecordContent.m_strQUC3_VCHR ?? ""), m_fotContentFont, m_slbBrush,
                        rcfTempArea, sff);
                    rcfTempArea.X = 210;
                    rcfTempArea.Y = m_intTopMargin - 23;
                    e.Graphics.DrawString((m_objCurrentRecordContent.m_strQUC4_VCHR ?? ""), m_fotContentFont, m_slbBrush,
                        rcfTempArea, sff);
                }
                if (m_objCurrentRecordContent.m_strCL_CHR[3] == '1')
                {
                    rcfTempArea.X = 335;
                    rcfTempArea.Y = m_intTopMargin - 38;
                    e.Graphics.DrawString((m_objCurrentRecordContent.m_strCLYC1_VCHR ?? ""), m_fotContentFont, m_slbBrush,
                        rcfTempArea, sff);
                    rcfTempArea.X = 355;
                    rcfTempArea.Y = m_intTopMargin - 38;
                    e.Graphics.DrawString((m_objCurrentRecordContent.m_strCLYC2_VCHR ?? ""), m_fotContentFont, m_slbBrush,
                        rcfTempArea, sff);
                    rcfTempArea.X = 335;
                    rcfTempArea.Y = m_intTopMargin - 23;
                    e.Graphics.DrawString((m_objCurrentRecordContent.m_strCLYC3_VCHR ?? ""), m_fotContentFont, m_slbBrush,
                        rcfTempArea, sff);
                    rcfTempArea.X = 355;
                    rcfTempArea.Y = m_intTopMargin - 23;
                    e.Graphics.DrawString((m_objCurrentRecordContent.m_strCLYC4_VCHR ?? ""), m_fotContentFont, m_slbBrush,
                        rcfTempArea, sff);
                }
            }
            e.Graphics.DrawLine(m_GridPen, 740, m_intTopMargin, 740, m_intTopMargin + 25);
            rcfTempArea.X = 740;
            rcfTempArea.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            // Choice 1 alone prints when index 0 is '1', even if other flags are set. Otherwise
            // the set choices 2 to 4 are joined in order, so flags "0101" print 24.
            if (m_objCurrentRecordContent.m_strCL_CHR.Length == 4)
            {
                if (m_objCurrentRecordContent.m_strCL_CHR[0] == '1')
                {
                    m_strTemp = "1";
                }
                else
                {
                    if (m_objCurrentRecordContent.m_strCL_CHR[1] == '1')
                    {
                        m_strTemp += "2";
                    }
                    if (m_objCurrentRecordContent.m_strCL_CHR[2] == '1')
                    {
                        m_strTemp += "3";
                    }
                    if (m_objCurrentRecordContent.m_strCL_CHR[3] == '1')
                    {
                        m_strTemp += "4";
                    }
                }
            }
            else
            {
                m_strTemp = "";
            }
            e.Graphics.DrawString(m_strTemp + "", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            m_strTemp = string.Empty;
            m_intTopMargin += 25;
            e.Graphics.DrawLine(m_GridPen, 190, m_intTopMargin, 780 + 7, m_intTopMargin);

            rcfTempArea.Width = 550;
            rcfTempArea.Y = m_intTopMargin - 30;
            rcfTempArea.X = 60;
            e.Graphics.DrawString("咽部 1 无充血 2 充血  3 淋巴滤泡增生 ", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 740, m_intTopMargin, 740, m_intTopMargin + 25);
            rcfTempArea.X = 740;
            rcfTempArea.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            // Pharynx answers 1 to 3 map to their digit, and others leave the box empty.
            if (m_objCurrentRecordContent.m_intYB_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYB_INT == 1)
                {
                    m_strTemp = "1";
                }
                else if (m_objCurrentRecordContent.m_intYB_INT == 2)
                {
                    m_strTemp = "2";
                }
                else if (m_objCurrentRecordContent.m_intYB_INT == 3)
                {
                    m_strTemp = "3";
                }
            }
            else
            {
                m_strTemp = "";
            }
            e.Graphics.DrawString(m_strTemp + "", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            m_intTopMargin += 25;
            e.Graphics.DrawLine(m_GridPen, 90, m_intTopMargin, 780 + 7, m_intTopMargin);
            rcfTempArea.X = 90;
            rcfTempArea.Width = 100;
            rcfTempArea.Y = m_intTopMargin - 30;
            e.Graphics.DrawString("视  力", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            e.Graphics.DrawLine(m_GridPen, 190, m_intTopMargin, 190, m_intTopMargin + 25);
            rcfTempArea.X = 190;
            rcfTempArea.Width = 597;
            e.Graphics.DrawString("1 左眼 __________   右眼_________  (矫正视力：左眼 _________   右眼________ )", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            // The four vision values share the 597-wide rectangle, whose centre is X + 298.5. The
            // X values -30, 120, 320 and 440 put them at 268.5, 418.5, 618.5 and 738.5, one per
            // blank. Each value is left blank when it is 0.
            if (m_objCurrentRecordContent.m_fltZYSL_INT != 0)
            {
                rcfTempArea.X = -30;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_fltZYSL_INT.ToString() + "", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            }
            if (m_objCurrentRecordContent.m_fltYYSL_INT != 0)
            {
                rcfTempArea.X = 120;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_fltYYSL_INT.ToString() + "", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            }
            if (m_objCurrentRecordContent.m_fltZYJZSL_INT != 0)
            {
                rcfTempArea.X = 320;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_fltZYJZSL_INT.ToString() + "", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            }
            if (m_objCurrentRecordContent.m_fltYYJZSL_INT != 0)
            {
                rcfTempArea.X = 440;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_fltYYJZSL_INT.ToString() + "", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            }
            m_strTemp = string.Empty;
            m_intTopMargin += 25;
            e.Graphics.DrawLine(m_GridPen, 90, m_intTopMargin, 780 + 7, m_intTopMargin);

            rcfTempArea.X = 90;
            rcfTempArea.Width = 100;
            rcfTempArea.Y = m_intTopMargin - 30;
            e.Graphics.DrawString("听  力", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 190, m_intTopMargin, 190, m_intTopMargin + 25);
            rcfTempArea.Width = 550;
            rcfTempArea.X = 30;
            e.Graphics.DrawString("1 听见  2 听不清或无法听见 ", m_fotContentFont, m_slbBrush, rcfTempArea, sff);


            e.Graphics.DrawLine(m_GridPen, 740, m_intTopMargin, 740, m_intTopMargin + 25);
            rcfTempArea.X = 740;
            rcfTempArea.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            // Hearing answers 1 and 2 map to their digit.
            if (m_objCurrentRecordContent.m_intTL_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intTL_INT == 1)
                {
                    m_strTemp = "1";
                }
                else if (m_objCurrentRecordContent.m_intTL_INT == 2)
                {
                    m_strTemp = "2";
                }
            }
            else
            {
                m_strTemp = "";
            }
            e.Graphics.DrawString(m_strTemp + "", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            m_strTemp = string.Empty;
            m_intTopMargin += 25;
            e.Graphics.DrawLine(m_GridPen, 90, m_intTopMargin, 780 + 7, m_intTopMargin);
            rcfTempArea.X = 90;
            rcfTempArea.Width = 100;
            rcfTempArea.Y = m_intTopMargin - 30;
            e.Graphics.DrawString("运动能力", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 190, m_intTopMargin, 190, m_intTopMargin + 25);
            rcfTempArea.X = 190;
            rcfTempArea.Width = 550;
            rcfTempArea.X = 88;
            e.Graphics.DrawString("1 可顺利完成  2 无法独立完成其中任何一个动作 ", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            e.Graphics.DrawLine(m_GridPen, 740, m_intTopMargin, 740, m_intTopMargin + 25);
            rcfTempArea.X = 740;
            rcfTempArea.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rcfTempArea, sff);

            // Motor-ability answers 1 and 2 map to their digit, and others leave the box blank.
            if (m_objCurrentRecordContent.m_intYDGN_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYDGN_INT == 1)
                {
                    m_strTemp = "1";
                }
                else if (m_objCurrentRecordContent.m_intYDGN_INT == 2)
                {
                    m_strTemp = "2";
                }
            }
            else
            {
                m_strTemp = "";
            }
            e.Graphics.DrawString(m_strTemp + "", m_fotContentFont, m_slbBrush, rcfTempArea, sff);
            // Every call sets HasMorePages to true, so the PrintDocument raises PrintPage again
            // after this page. This method never ends the print job itself.
            e.HasMorePages = true;

            #endregion

        }
        #endregion
    }
}
