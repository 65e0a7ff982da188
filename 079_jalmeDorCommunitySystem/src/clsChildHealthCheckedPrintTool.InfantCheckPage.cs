/*
 * Prints one page of a health check record form for children under one year. The page has a
 * centred title, the resident's name and code, and a table with a label column and four visit
 * columns headed 满月, 3月龄, 6月龄 and 8月龄. The age text of the check record held in a class field
 * picks one of four branches. Each branch draws the whole grid, every row label and the blank
 * templates, but reads record values only into its own column. A running Y position moves down row
 * by row, and one shared text box is moved and resized before each string, so every row depends on
 * the sizes earlier rows left behind.
 */
using System;
using System.Drawing.Printing;
using System.Drawing;
using jalmeDor;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunitySystem
{
    public partial class clsChildHealthCheckedPrintTool : infPrintTool
    {
        /// <summary>
        /// Takes the page's PrintPageEventArgs and draws straight onto e.Graphics; it returns
        /// nothing and never sets e.HasMorePages itself. m_objChildHealthCheckVo must be non-null,
        /// because its age text is read by each of the four tests and the matching branch reads it
        /// on every row. The same string is compared with four different literals, so at most one
        /// branch runs. If none matches, only the title, the name and code line, and the empty
        /// outer frame are drawn.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // intYPosition is the top edge of whatever is drawn next. It starts 30 below the page
            // origin and each row adds its own height, so the rows in all four branches end up at
            // identical y positions.
            int intYPosition = 30; //print position   
            SizeF fSize = e.Graphics.MeasureString("一岁以内儿童健康检查记录表", m_fotTitleFont);
            // Centres the title over the table. Drawing starts at 40 + 373 − width/2, so the
            // title's middle lands near x 413, half of the 747-wide frame past its left edge at
            // 40. For a title measured 300 wide, 373 − 150 = 223 and drawing starts at x 263. The
            // int cast drops any fraction of the measured position.
            int intTitlePrintPosition = (int)(373 - (fSize.Width / 2));
            e.Graphics.DrawString("一岁以内儿童健康检查记录表", m_fotTitleFont, m_slbBrush, 40 + intTitlePrintPosition, intYPosition);
            // The name line starts 50 below the title's top and the table 20 below that, so the
            // frame's top edge is at y 100 in every case.
            intYPosition += 50;

            // The name starts at x 60, 20 inside the frame. Concatenating a null name gives just
            // the label, because C# string concatenation treats null as empty, so a missing name
            // prints only 姓名：.
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, 60, intYPosition);
            // The code line is right-aligned by measuring it first. It starts at 787 − width − 20,
            // where 787 is the frame's right edge (40 + 747). A string measured 120 wide starts at
            // 647 and ends at 767, 20 short of the frame. The label text is built twice, once to
            // measure and once to draw, so the two expressions must stay identical or the
            // alignment drifts.
            SizeF fSizeIndexSize = e.Graphics.MeasureString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont);
            e.Graphics.DrawString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont, m_slbBrush, 787 - fSizeIndexSize.Width - 20, intYPosition);
            intYPosition += 20;

            // The frame height is fixed at 927, so its bottom is at y 1027. The rows below are
            // sized to end exactly there: the doctor's signature row runs from 1002 to 1027 in
            // every branch. Changing any row height leaves a gap above the frame's bottom edge or
            // pushes rows past it.
            int intTableHigh = 927;

            // The frame is the only place the table's bottom edge is drawn. Rows draw a horizontal
            // rule at their own top edge plus short vertical separators, and none of them draws a
            // rule at y 1027.
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle(40, intYPosition, 747, intTableHigh));
            // Rectf is the one text box reused for every DrawString below. Rows change its X, Y,
            // Width and Height piecemeal, and any property not reassigned keeps whatever the
            // previous cell left, which moves the centre of the next string. It starts as the
            // 250-wide, 25-high cell at the table's top-left corner.
            RectangleF Rectf = new RectangleF();
            Rectf.X = 40;
            Rectf.Y = intYPosition;
            Rectf.Width = 250;
            Rectf.Height = 25;

            // All text is centred both horizontally and vertically inside Rectf. A string's
            // position is therefore set by the box centre, X + Width/2 and Y + Height/2, not by
            // its corner. That is why labels use X values such as −60 or 20: those values move the
            // centre, not the left edge.
            StringFormat stringformat = new StringFormat();
            stringformat.Alignment = StringAlignment.Center;
            stringformat.LineAlignment = StringAlignment.Center;
            
            // strName builds the text of coded cells before they are drawn. The rickets rows
            // append to it with +=, and several rows have no else branch and draw whatever it
            // already holds. It is therefore reset to empty before such rows, so one row's text
            // cannot leak into the next.
            string strName = null;
            // One local per visit column. Only the branch whose age matches assigns its local,
            // always from the same m_objChildHealthCheckVo, so at most one of the four is ever
            // non-null.
            clsChildHealthChecked_VO m_objChildHealthVO = null;
            clsChildHealthChecked_VO m_objMonutSixChild = null;
            clsChildHealthChecked_VO m_objThreeMonthChild = null;
            clsChildHealthChecked_VO m_objEightMothChile = null;

            // m_objChildHealthCheckVo m_strCheckage_vchr
            if (m_objChildHealthCheckVo.m_strCheckage_vchr == "满月")
            {
                // Newborn branch. It runs when the age text equals 满月 under ordinal string
                // comparison and draws record values in the 290–410 column; the 3-, 6- and 8-month
                // columns get only templates, dashes or nothing. Since no other branch has run,
                // Rectf is still the 250 by 25 box at (40, 100) and intYPosition is 100.
                m_objChildHealthVO = m_objChildHealthCheckVo;
                // Header row. With width 250, X −60 puts the centre of 项目 at x 65 (−60 + 125),
                // toward the left of the 40–290 label column.
                Rectf.X = -60;
                e.Graphics.DrawString("项目", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                // Column separators stand at x 290, 410, 530 and 650. The first three value
                // columns are 120 wide and the last runs to the frame edge at 787, 137 wide. Each
                // separator is drawn only as tall as the row it belongs to, so tall rows use
                // longer separators.
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25); // line
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("满月", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("3月龄", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("6月龄", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                // This header cell is 100 wide, so 8月龄 centres at 700, left of the column's middle
                // at about 718. Later rows use width 130 in this column, centring their text at
                // 715.
                Rectf.Width = 100;
                e.Graphics.DrawString("8月龄", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 750;
                Rectf.Width = 37;

                // The header row is 25 high. The full-width rule at the new Y closes it and opens
                // the visit-date row at y 125.
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 随访日期
                Rectf.X = 40;
                Rectf.Y = intYPosition;
                Rectf.Width = 250;

                // X −50 centres the date label at 75. The newborn cell gets the check date exactly
                // as stored, because the field is already a string; a null date prints nothing
                // through the ?? fallback.
                Rectf.X = -50;
                e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25); // line
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString(m_objChildHealthVO.m_strCheckedDate_dat ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 100;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 750;
                Rectf.Width = 37;

                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 体重 
                Rectf.X = 40;
                Rectf.Y = intYPosition;
                Rectf.Width = 250;

                // Weight row at y 150. X −40 centres the label at 85.
                Rectf.X = -40;
                e.Graphics.DrawString("体重（kg）", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25); // line
                Rectf.X = 290;
                Rectf.Width = 120;
                // Every value column first gets the blank template '______上 中 下'. For this visit
                // the weight and a tick are then drawn on top of the template in the same cell,
                // rather than built into one string.
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                // A weight of exactly 0.0 counts as unrecorded: neither number nor tick is drawn
                // and the template stays blank. Any nonzero value, including a negative one, is
                // printed.
                if (m_objChildHealthVO.m_dblAvoirdupois_int != 0.0)
                {
                    // The value box moves left to X 260 while the width stays 120, so the number
                    // centres at 320. That is 30 left of the template's own centre at 350, over
                    // its underline. The number uses default ToString formatting, so the decimal
                    // separator follows the current culture.
                    Rectf.X = 260;
                    e.Graphics.DrawString(m_objChildHealthVO.m_dblAvoirdupois_int.ToString() ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    // The grade is compared with the exact strings 上, 中 and 下. Each match moves
                    // the tick box 20 further right, to X 290, 310 or 330, centring the tick at
                    // 350, 370 or 390. Any other grade text, or null, draws no tick, while the
                    // weight itself still prints.
                    if (m_objChildHealthVO.m_strAvoirdupoisGraded == "上")
                    {
                        Rectf.X = 290;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    }
                    if (m_objChildHealthVO.m_strAvoirdupoisGraded == "中")
                    {
                        Rectf.X = 310;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    }
                    if (m_objChildHealthVO.m_strAvoirdupoisGraded == "下")
                    {
                        Rectf.X = 330;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                } 
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                // The last column's box is 130 wide, so its template centres at 715 within
                // 650–787.
                Rectf.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 体检 身长（cm）
                Rectf.X = 40;
                Rectf.Y = intYPosition;
                Rectf.Width = 250;

                Rectf.X = -40;
                // Length row at y 175. Like the weight label, this label centres at 85.
                e.Graphics.DrawString("身长（cm）", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25); // line
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                // Length follows the weight rules. A length of exactly 0 leaves the template
                // blank; otherwise the number centres at 320 and a grade of 上, 中 or 下 places a
                // tick centred at 350, 370 or 390.
                if (m_objChildHealthVO.m_intStature_int != 0.0)
                {
                    Rectf.X = 260;
                    e.Graphics.DrawString(m_objChildHealthVO.m_intStature_int.ToString() ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    if (m_objChildHealthVO.m_strStatureGraded == "上")
                    {
                        Rectf.X = 290;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    }
                    if (m_objChildHealthVO.m_strStatureGraded == "中")
                    {
                        Rectf.X = 310;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    }
                    if (m_objChildHealthVO.m_strStatureGraded == "下")
                    {
                        Rectf.X = 330;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                // These separators at 410, 530 and 650 run 50 down, through the following row as
                // well, while the one at 290 stops at 25. The next row draws its own separators at
                // the same x positions, so the overlap does not show.
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                intYPosition += 25;
                // 体检开始
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // The four characters of the block title are stacked 20 apart, from intYPosition +
                // 130 to + 190. X 5 with width 100 puts each centre at x 55, inside the 40–70
                // strip. The box is still 25 high from the start, so the centres fall at about y
                // 342, 362, 382 and 402.
                Rectf.X = 5;
                Rectf.Y = intYPosition + 130;
                Rectf.Width = 100;
                e.Graphics.DrawString("体", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.Y = intYPosition + 150;
                e.Graphics.DrawString("格", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.Y = intYPosition + 170;
                e.Graphics.DrawString("检", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.Y = intYPosition + 190;
                e.Graphics.DrawString("查", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                // The strip's right border is 482 long (25 + 457), running from y 200 to 682. That
                // is the bottom of the hemoglobin row, the last row of the exam block, so this
                // length must change if any exam row changes height.
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 70, intYPosition + 25 + 457);
                strName = string.Empty;
                // Exam labels use a 220-wide box from x 70, which centres them at 180 in the
                // 70–290 part of the label column.
                Rectf.X = 70;
                Rectf.Y = intYPosition;
                Rectf.Width = 220;
                e.Graphics.DrawString("面色 1 红润 2 黄染 3 其他    ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                // Complexion code. 0 means unrecorded and prints nothing, and 1 or 2 print the
                // bare digit. Any other value prints '3', three spaces and the free-text
                // description: a code of 3 with text T prints '3   T', and a code of 4 prints the
                // same, because every value outside 0, 1 and 2 takes this path.
                if (m_objChildHealthVO.m_intComplexion_int != 0)
                {
                    if (m_objChildHealthVO.m_intComplexion_int == 1 || m_objChildHealthVO.m_intComplexion_int == 2)
                    {
                        strName = m_objChildHealthVO.m_intComplexion_int.ToString() ;
                    }
                    else
                    {
                        strName = "3   " + m_objChildHealthVO.m_strComplexion_vchr;
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition;
                Rectf.Width = 220;
                e.Graphics.DrawString("皮肤  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                // Skin code. 0 prints nothing, 1 prints '1', and every other value prints '2',
                // three spaces and the skin description. A null description leaves just '2   ',
                // because concatenation treats null as empty.
                if (m_objChildHealthVO.m_intSkin_int != 0)
                {
                    if (m_objChildHealthVO.m_intSkin_int == 1)
                    {
                        strName = "1";
                    }
                    else
                    {
                        strName = "2   " + m_objChildHealthVO.m_strSkin_vchr;
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition;
                // The box height becomes 50 here and stays 50 for the following rows until
                // something changes it. Later 25-high rows therefore move Y up by 10 to keep their
                // text near their own middle.
                Rectf.Height = 50;
                Rectf.Width = 220;
                // The line break splits the fontanel label onto two lines. This row is therefore
                // 45 high (25 + 20), and its separators are drawn 45 long.
                e.Graphics.DrawString("前囟 1 闭合\n2 未闭 ____cm×_____cm", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25 + 20);
                Rectf.X = 290;
                Rectf.Width = 120;                
                // Fontanel code, compared against 0.0 and 2.0. A code of 2 prints '2 ', a line
                // break, then the horizontal and vertical sizes as 'hcm ×vcm'; sizes 2 and 3 give
                // '2cm ×3cm' on the second line. Any other nonzero code prints '1' and 0 prints
                // nothing. The sizes use default ToString formatting.
                if (m_objChildHealthVO.m_intHealthXimen_int != 0.0)
                {
                    if (m_objChildHealthVO.m_intHealthXimen_int == 2.0)
                    {
                        strName = "2 \n" + m_objChildHealthVO.m_intBregma_h_int.ToString() + "cm ×" + m_objChildHealthVO.m_intBregma_v_int.ToString() + "cm";
                    }
                    else
                    {
                        strName = "1";
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 20);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 20);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 20);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                // 65 − 20 = 45, the height of the two-line fontanel row. The eyes row starts at y
                // 295.
                intYPosition += 65 - 20;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                // With the box still 50 high, Y at intYPosition − 10 puts the text centre 15 below
                // the row top, close to the middle (12.5) of this 25-high row. The rows down to
                // the rickets rows use the same offset while the height stays 50.
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 220;
                e.Graphics.DrawString("眼  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                // Eyes use the skin coding: 0 blank, 1 prints '1', any other value prints '2' and
                // the eye description.
                if (m_objChildHealthVO.m_intEyes_int != 0)
                {
                    if (m_objChildHealthVO.m_intEyes_int == 1)
                    {
                        strName = "1";
                    }
                    else
                    {
                        strName = "2   " + m_objChildHealthVO.m_strEyes_vchr;
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 220;
                e.Graphics.DrawString("耳  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                // Ears use the same 0 / 1 / other coding, with the ear description after '2'.
                if (m_objChildHealthVO.m_intEars_int != 0)
                {
                    if (m_objChildHealthVO.m_intEars_int == 1)
                    {
                        strName = "1";
                    }
                    else
                    {
                        strName = "2   " + m_objChildHealthVO.m_strEARS_vchr;
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;
                strName = string.Empty;

                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 220;
                e.Graphics.DrawString("出牙数（颗）           ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                // No tooth count is read in this branch. The newborn cell of this row gets a fixed
                // dash in all four branches.
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;
                strName = string.Empty;

                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 220;
                e.Graphics.DrawString("心肺  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                // Heart and lungs test 2 first here: 2 prints '2' with the description and every
                // other nonzero value prints '1'. The other three branches test 1 first, so a code
                // outside 0, 1 and 2 prints '1' in this column but '2' in theirs.
                if (m_objChildHealthVO.m_intHeartlung_int != 0)
                {
                    if (m_objChildHealthVO.m_intHeartlung_int == 2)
                    {
                        strName = "2   " + m_objChildHealthVO.m_strHeart_vchr;
                    }
                    else
                    {
                        strName = "1";
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;
                strName = string.Empty;

                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 220;
                e.Graphics.DrawString("腹部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                // Abdomen uses the same order as heart and lungs in this branch: 2 prints the
                // description, other nonzero values print '1', and 0 prints nothing.
                if (m_objChildHealthVO.m_intSinkfattiness_int != 0)
                {
                    if (m_objChildHealthVO.m_intSinkfattiness_int == 2)
                    {
                        strName = "2   " + m_objChildHealthVO.m_strSinkFattiness_vchr;
                    }
                    else
                    {
                        strName = "1";
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;
                strName = string.Empty;

                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 220;
                e.Graphics.DrawString("脐部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                // The umbilical area tests 1 first: 1 prints '1' and other nonzero values print
                // '2' with the description.
                if (m_objChildHealthVO.m_intUmbilicalregion_int != 0)
                {
                    if (m_objChildHealthVO.m_intUmbilicalregion_int == 1)
                    {
                        strName = "1";
                    }
                    else
                    {
                        strName = "2   " + m_objChildHealthVO.m_strUmbilicalregion_vchr;
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;
            
                strName = string.Empty;
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 220;
                e.Graphics.DrawString("四肢  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                // Limbs use the same 1-first coding as the umbilical row, with the limb
                // description after '2'.
                if (m_objChildHealthVO.m_intLimbs_int != 0)
                {
                    if (m_objChildHealthVO.m_intLimbs_int == 1)
                    {
                        strName = "1";
                    }
                    else
                    {
                        strName = "2   " + m_objChildHealthVO.m_strLimbs_vchr;
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition;
                // Rickets-symptom row at y 470. Its two-line label uses a 50-high box at the row
                // top, so the label's centre is 25 down in this 45-high row.
                Rectf.Height = 50;
                Rectf.Width = 220;
                e.Graphics.DrawString("佝偻病症状\n 1 无 2 夜惊 3 多汗 4 烦躁", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25 + 20);
                Rectf.X = 290;
                Rectf.Width = 120;
                // Symptoms are not read for the newborn visit. This cell shows a fixed dash in
                // every branch.
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 20);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 20);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 20);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                intYPosition += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                // Rickets-signs row at y 515. The five-line label needs a 130-high box, and Y at
                // row top − 15 puts its centre 50 down, near the middle of this 97-high row.
                Rectf.Y = intYPosition - 15;
                Rectf.Height = 130;
                Rectf.Width = 220;
                e.Graphics.DrawString("佝偻病体征\n1 无   2 颅骨软化  3 方颅 \n4 枕秀  5 肋串珠  6 肋外翻 \n7 肋软骨沟 8 鸡胸 9 手镯征\n10 'O'型腿    11 ''X 型腿", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                // These separators run 125 down while the row advances only 97 (125 − 28), so they
                // reach 28 into the anus/genital row. That row draws its own separators at the
                // same x positions.
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25 + 100);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 100);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 100);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 100);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                // 125 − 28 = 97, the height of the signs row. The anus/genital row begins at y
                // 612.
                intYPosition += 125 - 28;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition;
                Rectf.Height = 50;
                Rectf.Width = 220;
                // Two-line label in a 50-high box at the row top; the row is 45 high.
                e.Graphics.DrawString("肛门/外生殖器\n1 未见异常  2 异常", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25 + 20);
                Rectf.X = 290;
                Rectf.Width = 120;
                // Anus/genitalia: 1 prints '1', other nonzero values print '2', two spaces and the
                // description, and 0 prints nothing.
                if (m_objChildHealthVO.m_intAnusgenitalia_int != 0)
                {
                     if (m_objChildHealthVO.m_intAnusgenitalia_int == 1)
                    {
                        strName = "1";
                    }
                    else
                    {
                        strName = "2  " + m_objChildHealthVO.m_strAnusgenitalia_vchr;
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 20);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);  
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 20);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 20);
                Rectf.X = 650;
                Rectf.Width = 130;
                // The 8-month cell of this row gets a fixed dash in every branch, so the 8-month
                // branch never reads this item.
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition - 10;
                Rectf.Height = 50;
                Rectf.Width = 220;
                // Hemoglobin row at y 657. With X 20 and width 220 the label centres at 130. The
                // height is still 50, so Y − 10 again puts the centre 15 below the row top.
                Rectf.X = 20;
                e.Graphics.DrawString("血红蛋白值(g/L)", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                // The hemoglobin cells for the newborn and 3-month visits are fixed dashes in
                // every branch. Only the 6- and 8-month branches read a value for this row.
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                intYPosition += 25;
                // The rule runs from x 40 again, because the exam block and its 40–70 strip end at
                // this row, y 682.
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 户外活动
                Rectf.X = 40;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 250;
                // Outdoor-activity label: X 25 with width 250 centres it at 150. The height is
                // still 50, so the Y − 10 offset keeps it centred in this 25-high row.
                Rectf.X = 25;
                e.Graphics.DrawString("户外活动____________小时/日", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25); // line
                Rectf.X = 290;
                Rectf.Width = 120;
                // Outdoor time is compared with 0.0f. Zero leaves the cell blank and any other
                // value prints with default ToString formatting.
                if (m_objChildHealthVO.m_intActivity_int != 0.0f)
                {
                    e.Graphics.DrawString(m_objChildHealthVO.m_intActivity_int.ToString() ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 服用维生素D
                Rectf.X = 40;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 250;
                Rectf.X = 20;
                e.Graphics.DrawString("服用维生素D _________IU/日", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25); // line
                Rectf.X = 290;
                Rectf.Width = 120;
                // Vitamin D is not read for the newborn visit. This cell is a fixed dash in every
                // branch.
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 发育评估
                Rectf.X = 40;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 250;
                Rectf.X = 20;
                // The development label centres at 145 (20 + 125).
                e.Graphics.DrawString("发育评估   1 通过  2 未过", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25); 
                Rectf.X = 290;
                Rectf.Width = 120;
                // Development result: 1 prints '1' and other nonzero values print '2'. There is no
                // else, so for 0 the draw uses strName as left by the reset just before this row,
                // which prints nothing.
                if (m_objChildHealthVO.m_intGrowthevaluate_int != 0)
                {
                    if (m_objChildHealthVO.m_intGrowthevaluate_int == 1)
                    {
                        strName = "1";
                    }
                    else
                    {
                        strName = "2";
                    }
                }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);  
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;
        
                strName = string.Empty;
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 两次随访患病情况
                Rectf.X = 40;
                Rectf.Y = intYPosition;
                Rectf.Height = 50;
                Rectf.Width = 250;
                Rectf.X = -10;
                // Illness row at y 757. The two-line label centres at 115 (−10 + 125) in a 50-high
                // box at the row top, and the row is 45 high.
                e.Graphics.DrawString("两次随访患病情况      \n     1  不患病   2  患病", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25 + 20 );
                Rectf.X = 290; // 两次随访患病情况
                Rectf.Width = 120;
                // The illness code is mapped like the development result: 1 prints '1', other
                // nonzero values print '2', and 0 leaves the empty strName from the reset above.
                if (m_objChildHealthVO.m_intIllness_int != 0)
                {
                    if (m_objChildHealthVO.m_intIllness_int == 1)
                    {
                        strName = "1";
                    }
                    else
                    {
                        strName = "2";
                    }
                }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 20);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 20);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 20);  
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                // 45, the height of the two-line illness row. The notes row starts at y 802.
                intYPosition += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 其他
                Rectf.X = 40;
                Rectf.Y = intYPosition - 10;
                Rectf.Height = 50;
                Rectf.Width = 250;
                Rectf.X = -60;
                e.Graphics.DrawString("其他", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                // These separators are drawn 45 long although this row advances only 25, so they
                // run 20 into the referral row below. That row draws its own separators at the
                // same x positions.
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25 + 20); // 其他 line
                Rectf.X = 290;
                Rectf.Width = 120;
                // The newborn notes print as stored, centred in the 120 by 50 box over the 290–410
                // cell; null prints nothing.
                e.Graphics.DrawString(m_objChildHealthVO.m_strOther_vchr ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 20);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 20);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 20);  
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                //  转诊
                Rectf.X = 40;
                Rectf.Y = intYPosition - 10;
                // Referral row at y 827. The three-line template needs a 100-high box, and Y at
                // row top − 10 puts its centre 40 down, near the middle of this 75-high row.
                Rectf.Height = 100;
                Rectf.Width = 250;
                Rectf.X = -60;
                e.Graphics.DrawString("转诊", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                // Separators run 80 (25 + 55) while the row is 75 high, so they overlap the guide
                // row by 5.
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25 + 55);
                Rectf.X = 290;
                Rectf.Width = 120;
                // The template carries the 1/2 choice, a box, and blanks for reason and facility.
                // The recorded values are drawn over it afterwards.
                e.Graphics.DrawString("1 无 2 有   □\n原因：_______\n机构及科室：__________", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                // Referral code: 0 draws nothing, 1 draws only '1', and any other value draws '2'
                // plus the reason and the facility. These positions are absolute page coordinates,
                // not offsets from intYPosition. They fall in the right place only while every row
                // above keeps its present height.
                if (m_objChildHealthVO.m_intReferrals_int != 0)
                {
                    if (m_objChildHealthVO.m_intReferrals_int == 1)
                    {
                        strName = "1";
                        // X 334 with the 120 width centres the digit at 394, near the right end of
                        // the template's first line. Y 790 with the 100-high box centres it at
                        // 840, 13 below this row's top at 827.
                        Rectf.X = 334 ;
                        Rectf.Y = 790;
                        e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    }
                    else
                    {
                        strName = "2";
                        Rectf.X = 334 ;
                        Rectf.Y = 790;
                        e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                        Rectf.X = 305 ;
                        Rectf.Y = 800;
                        // The reason box sits at X 305 (centre 365) and Y 800 (centre 850). The
                        // leading line break makes this a two-line string, so the visible reason
                        // sits on the line just below that centre.
                        e.Graphics.DrawString("\n  " + m_objChildHealthVO.m_strReferralsreason_vchr, m_fotContentFont, m_slbBrush, Rectf, stringformat);
                        Rectf.X = 265 ;
                        Rectf.Y = 833;
                        Rectf.Width = 150;
                        // The facility box widens to 150 and moves to X 265, so its centre is at x
                        // 340. Y 833 puts its vertical centre at 883. The line break and three
                        // spaces push the text onto a second, slightly indented line.
                        e.Graphics.DrawString("\n   " + m_objChildHealthVO.m_strReferralsorganiz_vchr, m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    }
                }
                else
                {
                    strName = "";
                }
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 55);
                Rectf.X = 410;
                Rectf.Width = 120;
                // Y must be reset before the remaining templates are drawn. The referral branch
                // above may have left it at 790, 800 or 833, and without this reset the 3-, 6- and
                // 8-month templates would be drawn at that height.
                Rectf.Y = intYPosition - 10;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 55);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 55);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;
                strName = string.Empty;

                // The referral row is 75 high, so the guide row starts at y 902.
                intYPosition += 25 + 50;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 指导
                Rectf.X = 40;
                Rectf.Y = intYPosition - 10 ;
                Rectf.Height = 100;
                Rectf.Width = 250;
                Rectf.X = -60;
                e.Graphics.DrawString("指导", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25 + 55);
                Rectf.X = 290;
                Rectf.Width = 120;
                // Guide template: three numbered options and a blank line, in a 120-wide, 100-high
                // box whose centre is 40 below the row top.
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                // Guide flags: characters 0, 1 and 2 of the guide string each tick one of the
                // three printed options when they equal '1'. The string needs at least three
                // characters; indexing a null or shorter string throws. '101' ticks the first and
                // third options and '000' ticks none.
                if (m_objChildHealthVO.m_strGuide_chr[0] == '1')
                {
                    // The tick box at X 252 with width 120 centres the tick at x 312, left of the
                    // option text. Y 867, 885 and 900 in the 100-high box centre the ticks at 917,
                    // 935 and 950, all inside this row, which runs from 902 to 977.
                    Rectf.X = 252;
                    Rectf.Y = 867;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                if (m_objChildHealthVO.m_strGuide_chr[1] == '1')
                {
                    Rectf.X = 252;
                    Rectf.Y = 885;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                if (m_objChildHealthVO.m_strGuide_chr[2] == '1')
                {
                    Rectf.X = 252;
                    Rectf.Y = 900;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                // X and Y are restored after the ticks so the care text shares the template's box.
                // The three leading line breaks push it to the fourth line, where the template has
                // its blank.
                Rectf.X = 290;
                Rectf.Y = intYPosition - 10;
                e.Graphics.DrawString("\n\n\n" + m_objChildHealthVO.m_strCare_vchr, m_fotContentFont, m_slbBrush, Rectf, stringformat);
              
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 55);
                Rectf.X = 410;
                Rectf.Width = 120;
                Rectf.Y = intYPosition - 10;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 55);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 55);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7; 

                // The guide row is also 75 high, so the next-visit row starts at y 977.
                intYPosition += 25 + 50;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 下次随访日期
                Rectf.X = 40;
                // The box is still 100 high from the guide row, so Y at row top − 35 centres the
                // label 15 below the row top. X −30 centres it at 95.
                Rectf.Y = intYPosition - 35;
                Rectf.Width = 250;
                Rectf.X = -30;
                e.Graphics.DrawString("下次随访日期", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                // A date equal to DateTime.MinValue is treated as no next visit and leaves the
                // cell blank. Any other date prints as a four-digit year, two-digit month and
                // two-digit day, each followed by its Chinese unit character.
                if (m_objChildHealthVO.m_dtmNextCheckeDate_dat != DateTime.MinValue)
                {
                    Rectf.X = 290;
                    Rectf.Width = 120;
                    e.Graphics.DrawString(m_objChildHealthVO.m_dtmNextCheckeDate_dat.ToString("yyyy年MM月dd日") ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25); 
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 随访医生签名
                Rectf.X = 40;
                // Signature row, the last one, running from y 1002 to 1027; its bottom edge is the
                // frame drawn at the start. Y − 35 with the 100-high box centres the label 15
                // down, at x 95.
                Rectf.Y = intYPosition - 35;
                Rectf.Width = 250;
                Rectf.X = -30;
                e.Graphics.DrawString("随访医生签名", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);  
                Rectf.X = 290;
                Rectf.Width = 120;
                // The doctor's name prints as stored in the newborn cell; null prints nothing.
                e.Graphics.DrawString(m_objChildHealthVO.m_strCheckDoctor_chr ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25); 
                // In this branch the other three signature cells get only their separators.
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);  
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25); 
            }

            // m_objChildHealthCheckVo m_strCheckage_vchr
            if (m_objChildHealthCheckVo.m_strCheckage_vchr == "3月龄")
            {
                // 3-month branch. It runs when the age text equals 3月龄 and fills the 410–530
                // column. Every row has the same height as in the newborn branch, so each row
                // starts at the same y, and the fixed page coordinates used for the referral and
                // guide marks still land in their rows.
                m_objThreeMonthChild = m_objChildHealthCheckVo;
                // Only one branch runs, so Rectf still holds its starting box here and the header
                // is laid out exactly as in the newborn branch.
                Rectf.X = -60;
                e.Graphics.DrawString("项目", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25); // line
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("满月", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("3月龄", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("6月龄", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 100;
                e.Graphics.DrawString("8月龄", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 750;
                Rectf.Width = 37;

                // The header row closes at y 125, where the visit-date row begins.
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);  
                Rectf.X = 40;
                Rectf.Y = intYPosition;
                Rectf.Width = 250;
                Rectf.X = -50;
                e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25); // line
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                // The check date goes in the 3-month cell as stored; null prints nothing and the
                // newborn cell stays blank.
                e.Graphics.DrawString(m_objThreeMonthChild.m_strCheckedDate_dat ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 100;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 750;
                Rectf.Width = 37;

                // Weight row at y 150, with the label centred at 85 as before.
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 体重 
                Rectf.X = 40;
                Rectf.Y = intYPosition;
                Rectf.Width = 250;

                Rectf.X = -40;
                e.Graphics.DrawString("体重（kg）", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25); // line
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                // Weight for this visit. A value of 0.0 leaves the template blank. Otherwise the
                // number box starts at X 375 (centre 435, 35 left of the template centre at 470).
                // 上, 中 or 下 moves the tick box to 410, 430 or 450, centring the tick at 470, 490
                // or 510. The width is still 120 from the template draw above.
                if (m_objThreeMonthChild.m_dblAvoirdupois_int != 0.0)
                {
                    Rectf.X = 375;
                    e.Graphics.DrawString(m_objThreeMonthChild.m_dblAvoirdupois_int.ToString() ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    if (m_objThreeMonthChild.m_strAvoirdupoisGraded == "上")
                    {
                        Rectf.X = 410;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    }
                    if (m_objThreeMonthChild.m_strAvoirdupoisGraded == "中")
                    {
                        Rectf.X = 430;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    }
                    if (m_objThreeMonthChild.m_strAvoirdupoisGraded == "下")
                    {
                        Rectf.X = 450;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 体检 身长（cm）
                Rectf.X = 40;
                Rectf.Y = intYPosition;
                Rectf.Width = 250;

                Rectf.X = -40;
                e.Graphics.DrawString("身长（cm）", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25); // line
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                // The separators at 410, 530 and 650 run 50 down through the next row, as in the
                // newborn branch.
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                // Length uses the same positions as weight in this column: the value centres at
                // 435, and 上, 中 or 下 put the tick at 470, 490 or 510. Exactly 0 draws nothing over
                // the template.
                if (m_objThreeMonthChild.m_intStature_int != 0.0)
                {
                    Rectf.X = 375;
                    e.Graphics.DrawString(m_objThreeMonthChild.m_intStature_int.ToString() ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    if (m_objThreeMonthChild.m_strStatureGraded == "上")
                    {
                        Rectf.X = 410;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    }
                    if (m_objThreeMonthChild.m_strStatureGraded == "中")
                    {
                        Rectf.X = 430;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    }
                    if (m_objThreeMonthChild.m_strStatureGraded == "下")
                    {
                        Rectf.X = 450;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                intYPosition += 25;
                // 体检开始
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                Rectf.X = 5;
                Rectf.Y = intYPosition + 130;
                Rectf.Width = 100;
                e.Graphics.DrawString("体", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.Y = intYPosition + 150;
                e.Graphics.DrawString("格", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.Y = intYPosition + 170;
                e.Graphics.DrawString("检", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.Y = intYPosition + 190;
                e.Graphics.DrawString("查", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                // The block title and the strip border match the newborn branch: the characters
                // centre at x 55 and the strip line runs from y 200 to 682.
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 70, intYPosition + 25 + 457);
                strName = string.Empty;
                Rectf.X = 70;
                Rectf.Y = intYPosition;
                Rectf.Width = 220;
                e.Graphics.DrawString("面色 1 红润 2 黄染 3 其他    ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                // Complexion for this visit: 1 or 2 print the digit, other nonzero values print
                // '3', two spaces and the description, and 0 prints nothing. The newborn branch
                // puts three spaces after the 3 instead of two.
                if (m_objThreeMonthChild.m_intComplexion_int != 0)
                {
                    if (m_objThreeMonthChild.m_intComplexion_int == 1 || m_objThreeMonthChild.m_intComplexion_int == 2)
                    {
                        strName = m_objThreeMonthChild.m_intComplexion_int.ToString() ;
                    }
                    else
                    {
                        strName = "3  " + m_objThreeMonthChild.m_strComplexion_vchr;
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition;
                Rectf.Width = 220;
                e.Graphics.DrawString("皮肤  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                // Skin in the 3-month cell: 1 prints '1', and other nonzero values print '2', two
                // spaces and the description.
                if (m_objThreeMonthChild.m_intSkin_int != 0)
                {
                    if (m_objThreeMonthChild.m_intSkin_int == 1)
                    {
                        strName = "1";
                    }
                    else
                    {
                        strName = "2  " + m_objThreeMonthChild.m_strSkin_vchr;
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition;
                Rectf.Height = 50;
                Rectf.Width = 220;
                e.Graphics.DrawString("前囟 1 闭合\n2 未闭 ____cm×_____cm", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25 + 20);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 20);
                Rectf.X = 410;
                Rectf.Width = 120;        
                // Fontanel: 2 prints '2' and four spaces, then the sizes on a second line as 'hcm
                // ×vcm'. Other nonzero codes print '1' and 0 prints nothing. The 50-high box set
                // just above gives room for both lines.
                if (m_objThreeMonthChild.m_intHealthXimen_int != 0.0)
                {
                    if (m_objThreeMonthChild.m_intHealthXimen_int == 2.0)
                    {
                        strName = "2    \n" + m_objThreeMonthChild.m_intBregma_h_int.ToString() + "cm ×" + m_objThreeMonthChild.m_intBregma_v_int.ToString() + "cm";
                    }
                    else
                    {
                        strName = "1";
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 20);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 20);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                // 45 for the fontanel row, so the eyes row starts at y 295 as in every branch.
                intYPosition += 65 - 20;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 220;
                e.Graphics.DrawString("眼  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                // Eyes: 0 blank, 1 prints '1', any other value prints '2', two spaces and the
                // description.
                if (m_objThreeMonthChild.m_intEyes_int != 0)
                {
                    if (m_objThreeMonthChild.m_intEyes_int == 1)
                    {
                        strName = "1";
                    }
                    else
                    {
                        strName = "2  " + m_objThreeMonthChild.m_strEyes_vchr;
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 220;
                e.Graphics.DrawString("耳  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                // Ears use the same coding as eyes.
                if (m_objThreeMonthChild.m_intEars_int != 0)
                {
                    if (m_objThreeMonthChild.m_intEars_int == 1)
                    {
                        strName = "1";
                    }
                    else
                    {
                        strName = "2  " + m_objThreeMonthChild.m_strEARS_vchr;
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 220;
                e.Graphics.DrawString("出牙数（颗）           ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                // From this visit on the tooth count is read. A nonzero count prints as a number
                // and 0 leaves the cell blank, so a recorded count of zero looks the same as a
                // missing one.
                if (m_objThreeMonthChild.m_intToothCount_int != 0)
                {
                    e.Graphics.DrawString(m_objThreeMonthChild.m_intToothCount_int.ToString() ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;
                strName = string.Empty;

                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 220;
                e.Graphics.DrawString("心肺  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                // Heart and lungs test 1 first here, as the 6- and 8-month branches do: 1 prints
                // '1' and any other nonzero code prints '2' with the description.
                if (m_objThreeMonthChild.m_intHeartlung_int != 0)
                {
                    if (m_objThreeMonthChild.m_intHeartlung_int == 1)
                    {
                        strName = "1";
                    }
                    else
                    {
                        strName = "2  " + m_objThreeMonthChild.m_strHeart_vchr;
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 220;
                e.Graphics.DrawString("腹部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                // Abdomen: 1 prints '1', other nonzero codes print '2' with the description, and 0
                // prints nothing.
                if (m_objThreeMonthChild.m_intSinkfattiness_int != 0)
                {
                    if (m_objThreeMonthChild.m_intSinkfattiness_int == 1)
                    {
                        strName = "1";
                    }
                    else
                    {
                        strName = "2  " + m_objThreeMonthChild.m_strSinkFattiness_vchr;
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 220;
                e.Graphics.DrawString("脐部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                // Umbilical area, same 1-first coding.
                if (m_objThreeMonthChild.m_intUmbilicalregion_int != 0)
                {
                    if (m_objThreeMonthChild.m_intUmbilicalregion_int == 1)
                    {
                        strName = "1";
                    }
                    else
                    {
                        strName = "2  " + m_objThreeMonthChild.m_strUmbilicalregion_vchr;
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 220;
                e.Graphics.DrawString("四肢  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                // Limbs, same 1-first coding.
                if (m_objThreeMonthChild.m_intLimbs_int != 0)
                {
                    if (m_objThreeMonthChild.m_intLimbs_int == 1)
                    {
                        strName = "1";
                    }
                    else
                    {
                        strName = "2  " + m_objThreeMonthChild.m_strLimbs_vchr;
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition;
                Rectf.Height = 50;
                Rectf.Width = 220;
                e.Graphics.DrawString("佝偻病症状\n 1 无 2 夜惊 3 多汗 4 烦躁", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25 + 20);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 20);
                Rectf.X = 410;
                Rectf.Width = 120;
                // Symptom flags: if character 0 is '1', only '1' prints and the other characters
                // are ignored. Otherwise characters 1, 2 and 3 add '2，', '3，' and '4' in that
                // order, and the TrimEnd below removes a trailing full-width comma. '0110' builds
                // '2，3，' and prints '2，3'; '0101' prints '2，4'; '0000' prints nothing. Unless the
                // first character is '1', four characters are needed.
                if (m_objThreeMonthChild.m_strRachitisymptom_chr[0] == '1')
                {
                    strName = "1";
                }
                else
                {
                    if (m_objThreeMonthChild.m_strRachitisymptom_chr[1] == '1')
                    {
                        strName += "2，";
                    }
                    if (m_objThreeMonthChild.m_strRachitisymptom_chr[2] == '1')
                    {
                        strName += "3，";
                    }
                    if (m_objThreeMonthChild.m_strRachitisymptom_chr[3] == '1')
                    {
                        strName += "4";
                    }
                }
                strName = strName.TrimEnd('，');
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 20);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 20);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition - 15;
                Rectf.Height = 130;
                Rectf.Width = 220;
                e.Graphics.DrawString("佝偻病体征\n1 无   2 颅骨软化  3 方颅 \n4 枕秀  5 肋串珠  6 肋外翻 \n7 肋软骨沟 8 鸡胸 9 手镯征\n10 'O'型腿    11 ''X 型腿", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25 + 100);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 100);
                Rectf.X = 410;
                Rectf.Width = 120;
                // m_strRachitis_chr is read the same way. Character 0 set prints only 1. Otherwise
                // characters 1 to 10 add the codes 2 to 11, each followed by a full-width comma;
                // character 10 is read only when the string has one. At least ten characters are
                // needed. For example, "0100100000"
                // builds "2，5，" and prints "2，5".
                if (m_objThreeMonthChild.m_strRachitis_chr[0] == '1')
                {
                    strName = "1";
                }
                else
                {
                    if (m_objThreeMonthChild.m_strRachitis_chr[1] == '1')
                    {
                        strName += "2，";
                    }
                    if (m_objThreeMonthChild.m_strRachitis_chr[2] == '1')
                    {
                        strName += "3，";
                    }
                    if (m_objThreeMonthChild.m_strRachitis_chr[3] == '1')
                    {
                        strName += "4，";
                    }
                    if (m_objThreeMonthChild.m_strRachitis_chr[4] == '1')
                    {
                        strName += "5，";
                    }
                    if (m_objThreeMonthChild.m_strRachitis_chr[5] == '1')
                    {
                        strName += "6，";
                    }
                    if (m_objThreeMonthChild.m_strRachitis_chr[6] == '1')
                    {
                        strName += "7，";
                    }
                    if (m_objThreeMonthChild.m_strRachitis_chr[7] == '1')
                    {
                        strName += "8，";
                    }
                    if (m_objThreeMonthChild.m_strRachitis_chr[8] == '1')
                    {
                        strName += "9，";
                    }
                    if (m_objThreeMonthChild.m_strRachitis_chr[9] == '1')
                    {
                        strName += "10，";
                    }
                    if ((m_objThreeMonthChild.m_strRachitis_chr.Length > 10) && (m_objThreeMonthChild.m_strRachitis_chr[10] == '1'))
                    {
                        strName += "11，";
                    }
                }
                strName = strName.TrimEnd('，');
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 100);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 100);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                // 97 again, so the anus/genital row starts at y 612.
                intYPosition += 125 - 28;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition;
                Rectf.Height = 50;
                Rectf.Width = 220;
                e.Graphics.DrawString("肛门/外生殖器\n1 未见异常  2 异常", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25 + 20);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 20);
                Rectf.X = 410;
                Rectf.Width = 120;
                // Anus/genitalia in the 3-month cell: 1 prints '1', other nonzero codes print '2',
                // two spaces and the description.
                if (m_objThreeMonthChild.m_intAnusgenitalia_int != 0)
                {
                    if (m_objThreeMonthChild.m_intAnusgenitalia_int == 1)
                    {
                        strName = "1";
                    }
                    else
                    {
                        strName = "2  " + m_objThreeMonthChild.m_strAnusgenitalia_vchr;
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 20);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 20);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition - 10;
                Rectf.Height = 50;
                Rectf.Width = 220;
                // The hemoglobin label centres at 130; the 3-month cell is a fixed dash, as in
                // every branch.
                Rectf.X = 20;
                e.Graphics.DrawString("血红蛋白值(g/L)", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 户外活动
                Rectf.X = 40;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 250;
                Rectf.X = 25;
                e.Graphics.DrawString("户外活动____________小时/日", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25); // line
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                // Outdoor time in the 3-month cell: any value other than 0.0f prints, and zero
                // leaves the cell blank.
                if (m_objThreeMonthChild.m_intActivity_int != 0.0f)
                {
                    e.Graphics.DrawString(m_objThreeMonthChild.m_intActivity_int.ToString() ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 服用维生素D
                Rectf.X = 40;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 250;
                Rectf.X = 20;
                e.Graphics.DrawString("服用维生素D _________IU/日", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25); // line
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                // From this visit on the vitamin D amount is read: a nonzero amount prints and 0
                // prints nothing.
                if (m_objThreeMonthChild.m_intVitamind_int != 0)
                {
                    e.Graphics.DrawString(m_objThreeMonthChild.m_intVitamind_int.ToString() ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 发育评估
                Rectf.X = 40;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 250;
                Rectf.X = 20;
                e.Graphics.DrawString("发育评估   1 通过  2 未过", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                // Here the development code prints as its own number instead of being mapped to 1
                // or 2, so a stored 3 prints '3'. A code of 0 prints nothing.
                if (m_objThreeMonthChild.m_intGrowthevaluate_int != 0)
                {
                    strName = m_objThreeMonthChild.m_intGrowthevaluate_int.ToString() ;
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 两次随访患病情况
                Rectf.X = 40;
                Rectf.Y = intYPosition;
                Rectf.Height = 50;
                Rectf.Width = 250;
                Rectf.X = -10;
                e.Graphics.DrawString("两次随访患病情况      \n     1  不患病   2  患病", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25 + 20);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 20);
                Rectf.X = 410;
                Rectf.Width = 120;
                // The illness code also prints as its own number in this branch, and 0 prints
                // nothing.
                if (m_objThreeMonthChild.m_intIllness_int != 0)
                {
                    strName = m_objThreeMonthChild.m_intIllness_int.ToString();
                }
                else
                { strName = "";}
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 20);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 20);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                intYPosition += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 其他
                Rectf.X = 40;
                Rectf.Y = intYPosition - 10;
                Rectf.Height = 50;
                Rectf.Width = 250;
                Rectf.X = -60;
                e.Graphics.DrawString("其他", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25 + 20); // 其他 line
                Rectf.X = 290;
                // The newborn cell gets an empty 160-wide box. The 3-month notes box starts at 400
                // with width 160, so it centres at 480 and reaches 560, past the separator at 530,
                // and longer notes can run into the 6-month cell.
                Rectf.Width = 160;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 20);
                Rectf.X = 400;
                Rectf.Width = 160;
                e.Graphics.DrawString(m_objThreeMonthChild.m_strOther_vchr ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 20);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 20);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                //  转诊
                Rectf.X = 40;
                Rectf.Y = intYPosition - 10;
                Rectf.Height = 100;
                Rectf.Width = 250;
                Rectf.X = -60;
                e.Graphics.DrawString("转诊", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25 + 55);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：_______\n机构及科室：__________", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 55);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                // Referral overlay for the 3-month cell: the digit at X 455 (centre 515), the
                // reason at X 420 (centre 480), and the facility at X 390 with width 150 (centre
                // 465). The Y values 790, 800 and 833 are the same absolute positions the newborn
                // branch uses.
                if (m_objThreeMonthChild.m_intReferrals_int != 0)
                {
                    if (m_objThreeMonthChild.m_intReferrals_int == 1)
                    {
                        strName = "1";
                        Rectf.X = 455;
                        Rectf.Y = 790;
                        e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    }
                    else
                    {
                        strName = "2";
                        Rectf.X = 455 ;
                        Rectf.Y = 790;
                        e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                        Rectf.X = 420 ;
                        Rectf.Y = 800;
                        e.Graphics.DrawString("\n  " + m_objThreeMonthChild.m_strReferralsreason_vchr, m_fotContentFont, m_slbBrush, Rectf, stringformat);
                        Rectf.X = 390 ;
                        Rectf.Y = 833;
                        Rectf.Width = 150;
                        e.Graphics.DrawString("\n   " + m_objThreeMonthChild.m_strReferralsorganiz_vchr, m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 55);
                Rectf.X = 530;
                Rectf.Width = 120;
                // Y is reset because the overlay above may have left it at one of its fixed
                // positions, and the 6- and 8-month templates read it.
                Rectf.Y = intYPosition - 10;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 55);
                Rectf.X = 650;
                Rectf.Width = 130;
                Rectf.Y = intYPosition - 10;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;
                strName = string.Empty;


                intYPosition += 25 + 50;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 指导
                Rectf.X = 40;
                Rectf.Y = intYPosition - 10;
                Rectf.Height = 100;
                Rectf.Width = 250;
                Rectf.X = -60;
                e.Graphics.DrawString("指导", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25 + 55);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 55);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                // Guide ticks follow the same three-character rule as the newborn branch. X 375
                // with width 120 centres them at x 435, at y 917, 935 and 950 as before.
                if (m_objThreeMonthChild.m_strGuide_chr[0] == '1')
                {
                    Rectf.X = 375;
                    Rectf.Y = 867;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                if (m_objThreeMonthChild.m_strGuide_chr[1] == '1')
                {
                    Rectf.X = 375;
                    Rectf.Y = 885;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                if (m_objThreeMonthChild.m_strGuide_chr[2] == '1')
                {
                    Rectf.X = 375;
                    Rectf.Y = 900;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                strName = strName.TrimEnd('，');
                // The care text returns to the 3-month template box and, after three line breaks,
                // lands on the template's blank fourth line.
                Rectf.X = 410;
                Rectf.Y = intYPosition - 10;
                e.Graphics.DrawString("\n\n\n" + m_objThreeMonthChild.m_strCare_vchr, m_fotContentFont, m_slbBrush, Rectf, stringformat);
              
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 55);
                Rectf.X = 530;
                Rectf.Width = 120;
                Rectf.Y = intYPosition - 10;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 55);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                intYPosition += 25 + 50;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 下次随访日期
                Rectf.X = 40;
                Rectf.Y = intYPosition - 35;
                Rectf.Width = 250;
                Rectf.X = -30;
                e.Graphics.DrawString("下次随访日期", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                // The next-visit date goes in the 3-month cell and stays blank for
                // DateTime.MinValue. Only separators are drawn for the row's other cells.
                if (m_objThreeMonthChild.m_dtmNextCheckeDate_dat != DateTime.MinValue)
                {   
                    Rectf.X = 410;
                    Rectf.Width = 120;
                    e.Graphics.DrawString(m_objThreeMonthChild.m_dtmNextCheckeDate_dat.ToString("yyyy年MM月dd日") ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);

                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 随访医生签名
                Rectf.X = 40;
                Rectf.Y = intYPosition - 35;
                Rectf.Width = 250;
                Rectf.X = -30;
                e.Graphics.DrawString("随访医生签名", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25); 
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);  
                Rectf.X = 410;
                Rectf.Width = 120;
                // Doctor's name in the 3-month cell; null prints nothing.
                e.Graphics.DrawString(m_objThreeMonthChild.m_strCheckDoctor_chr ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25); 
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;
            }

            // m_objChildHealthCheckVo m_strCheckage_vchr
            if (m_objChildHealthCheckVo.m_strCheckage_vchr == "6月龄")
            {
                // 6-month branch. It runs when the age text equals 6月龄 and fills the 530–650
                // column. Row heights match the other branches, so every y position, including the
                // fixed referral and guide coordinates, lines up the same way.
                m_objMonutSixChild = m_objChildHealthCheckVo;
                Rectf.X = -60;
                e.Graphics.DrawString("项目", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25); // line
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("满月", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("3月龄", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("6月龄", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 100;
                e.Graphics.DrawString("8月龄", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 750;
                Rectf.Width = 37;

                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 随访日期
                Rectf.X = 40;
                Rectf.Y = intYPosition;
                Rectf.Width = 250;
                Rectf.X = -50;
                e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25); // line
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                // The check date for the 6-month visit prints as stored.
                e.Graphics.DrawString(m_objMonutSixChild.m_strCheckedDate_dat ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 100;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 750;
                Rectf.Width = 37;

                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 体重 
                Rectf.X = 40;
                Rectf.Y = intYPosition;
                Rectf.Width = 250;

                Rectf.X = -40;
                e.Graphics.DrawString("体重（kg）", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25); // line
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                // Weight: 0.0 leaves the template blank. Otherwise the value box starts at X 495,
                // centre 555, 35 left of the template centre at 590. 上, 中 and 下 move the tick box
                // to 530, 550 or 570, centring the tick at 590, 610 or 630.
                if (m_objMonutSixChild.m_dblAvoirdupois_int != 0.0)
                {
                    Rectf.X = 495;
                    e.Graphics.DrawString(m_objMonutSixChild.m_dblAvoirdupois_int.ToString() ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    if (m_objMonutSixChild.m_strAvoirdupoisGraded == "上")
                    {
                        Rectf.X = 530;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    }
                    if (m_objMonutSixChild.m_strAvoirdupoisGraded == "中")
                    {
                        Rectf.X = 550;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    }
                    if (m_objMonutSixChild.m_strAvoirdupoisGraded == "下")
                    {
                        Rectf.X = 570;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 体检 身长（cm）
                Rectf.X = 40;
                Rectf.Y = intYPosition;
                Rectf.Width = 250;

                Rectf.X = -40;
                e.Graphics.DrawString("身长（cm）", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25); // line
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                // Length in this column: the value centres at 555 and the tick at 590, 610 or 630;
                // a length of 0 leaves it blank.
                if (m_objMonutSixChild.m_intStature_int != 0.0)
                {
                    Rectf.X = 495;
                    e.Graphics.DrawString(m_objMonutSixChild.m_intStature_int.ToString() ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    if (m_objMonutSixChild.m_strStatureGraded == "上")
                    {
                        Rectf.X = 530;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    }
                    if (m_objMonutSixChild.m_strStatureGraded == "中")
                    {
                        Rectf.X = 550;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    }
                    if (m_objMonutSixChild.m_strStatureGraded == "下")
                    {
                        Rectf.X = 570;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                intYPosition += 25;
                // 体检开始
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                Rectf.X = 5;
                Rectf.Y = intYPosition + 130;
                Rectf.Width = 100;
                e.Graphics.DrawString("体", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.Y = intYPosition + 150;
                e.Graphics.DrawString("格", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.Y = intYPosition + 170;
                e.Graphics.DrawString("检", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.Y = intYPosition + 190;
                e.Graphics.DrawString("查", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                // Strip border from y 200 to 682, as in the other branches.
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 70, intYPosition + 25 + 457);
                strName = string.Empty;
                Rectf.X = 70;
                Rectf.Y = intYPosition;
                Rectf.Width = 220;
                e.Graphics.DrawString("面色 1 红润 2 黄染 3 其他    ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                // Complexion in the 6-month cell: 1 or 2 print the digit, other nonzero values
                // print '3' with two spaces and the description, and 0 prints nothing.
                if (m_objMonutSixChild.m_intComplexion_int != 0)
                {
                    if (m_objMonutSixChild.m_intComplexion_int == 1 || m_objMonutSixChild.m_intComplexion_int == 2)
                    {
                        strName = m_objMonutSixChild.m_intComplexion_int.ToString() ;
                    }
                    else
                    {
                        strName = "3  " + m_objMonutSixChild.m_strComplexion_vchr;
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition;
                Rectf.Width = 220;
                e.Graphics.DrawString("皮肤  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                // Skin: 0 blank, 1 prints '1', other values print '2' with the description.
                if (m_objMonutSixChild.m_intSkin_int != 0)
                {
                    if (m_objMonutSixChild.m_intSkin_int == 1)
                    {
                        strName = "1";
                    }
                    else
                    {
                        strName = "2  " + m_objMonutSixChild.m_strSkin_vchr;
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition;
                Rectf.Height = 50;
                Rectf.Width = 220;
                e.Graphics.DrawString("前囟 1 闭合\n2 未闭 ____cm×_____cm", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25 + 20);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 20);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 20);
                Rectf.X = 530;
                Rectf.Width = 120;
                // Fontanel in the 6-month cell: 2 prints '2 ' and a second line 'hcm ×vcm', other
                // nonzero codes print '1', and 0 prints nothing.
                if (m_objMonutSixChild.m_intHealthXimen_int != 0.0)
                {
                    if (m_objMonutSixChild.m_intHealthXimen_int == 2.0)
                    {
                        strName = "2 \n" + m_objMonutSixChild.m_intBregma_h_int.ToString() + "cm ×" + m_objMonutSixChild.m_intBregma_v_int.ToString() + "cm";
                    }
                    else
                    {
                        strName = "1";
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 20);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 65 - 20;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 220;
                e.Graphics.DrawString("眼  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                // Eyes: 1-first coding, with the description after '2'.
                if (m_objMonutSixChild.m_intEyes_int != 0)
                {
                    if (m_objMonutSixChild.m_intEyes_int == 1)
                    {
                        strName = "1";
                    }
                    else
                    {
                        strName = "2  " + m_objMonutSixChild.m_strEyes_vchr;
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 220;
                e.Graphics.DrawString("耳  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                // Ears, same coding.
                if (m_objMonutSixChild.m_intEars_int != 0)
                {
                    if (m_objMonutSixChild.m_intEars_int == 1)
                    {
                        strName = "1";
                    }
                    else
                    {
                        strName = "2  " + m_objMonutSixChild.m_strEARS_vchr;
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 220;
                e.Graphics.DrawString("出牙数（颗）           ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                // Tooth count in the 6-month cell: a nonzero count prints and 0 leaves the cell
                // blank.
                if (m_objMonutSixChild.m_intToothCount_int != 0)
                {
                    e.Graphics.DrawString(m_objMonutSixChild.m_intToothCount_int.ToString() ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;
                strName = string.Empty;

                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 220;
                e.Graphics.DrawString("心肺  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                // Heart and lungs: 1 prints '1', other nonzero codes print '2' with the
                // description.
                if (m_objMonutSixChild.m_intHeartlung_int != 0)
                {
                    if (m_objMonutSixChild.m_intHeartlung_int == 1)
                    {
                        strName = "1";
                    }
                    else
                    {
                        strName = "2  " + m_objMonutSixChild.m_strHeart_vchr;
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 220;
                e.Graphics.DrawString("腹部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                // Abdomen, same 1-first coding.
                if (m_objMonutSixChild.m_intSinkfattiness_int != 0)
                {
                    if (m_objMonutSixChild.m_intSinkfattiness_int == 1)
                    {
                        strName = "1";
                    }
                    else
                    {
                        strName = "2  " + m_objMonutSixChild.m_strSinkFattiness_vchr;
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 220;
                e.Graphics.DrawString("脐部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                // Umbilical area, same coding.
                if (m_objMonutSixChild.m_intUmbilicalregion_int != 0)
                {
                    if (m_objMonutSixChild.m_intUmbilicalregion_int == 1)
                    {
                        strName = "1";
                    }
                    else
                    {
                        strName = "2  " + m_objMonutSixChild.m_strUmbilicalregion_vchr;
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 220;
                e.Graphics.DrawString("四肢  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                // Limbs, same coding.
                if (m_objMonutSixChild.m_intLimbs_int != 0)
                {
                    if (m_objMonutSixChild.m_intLimbs_int == 1)
                    {
                        strName = "1";
                    }
                    else
                    {
                        strName = "2  " + m_objMonutSixChild.m_strLimbs_vchr;
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition;
                Rectf.Height = 50;
                Rectf.Width = 220;
                e.Graphics.DrawString("佝偻病症状\n 1 无 2 夜惊 3 多汗 4 烦躁", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25 + 20);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 20);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 20);
                Rectf.X = 530;
                Rectf.Width = 120;
                // Symptom flags for the 6-month visit, read as in the 3-month branch. '1' in front
                // prints only '1'; otherwise characters 1 to 3 add 2，, 3， and 4. '0011' builds
                // '3，4' and prints it unchanged, since it does not end in a comma, while '0010'
                // builds '3，' and prints '3'.
                if (m_objMonutSixChild.m_strRachitisymptom_chr[0] == '1')
                {
                    strName = "1";
                }
                else
                {
                    if (m_objMonutSixChild.m_strRachitisymptom_chr[1] == '1')
                    {
                        strName += "2，";
                    }
                    if (m_objMonutSixChild.m_strRachitisymptom_chr[2] == '1')
                    {
                        strName += "3，";
                    }
                    if (m_objMonutSixChild.m_strRachitisymptom_chr[3] == '1')
                    {
                        strName += "4";
                    }
                }
                strName = strName.TrimEnd('，');
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 20);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition - 15;
                Rectf.Height = 130;
                Rectf.Width = 220;
                e.Graphics.DrawString("佝偻病体征\n1 无   2 颅骨软化  3 方颅 \n4 枕秀  5 肋串珠  6 肋外翻 \n7 肋软骨沟 8 鸡胸 9 手镯征\n10 'O'型腿    11 ''X 型腿", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25 + 100);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 100);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 100);
                Rectf.X = 530;
                Rectf.Width = 120;
                // The signs string is read exactly as in the 3-month branch, but into the 6-month
                // cell. With eleven characters the last flag counts: '00000000011' builds '10，11，'
                // and prints '10，11'.
                if (m_objMonutSixChild.m_strRachitis_chr[0] == '1')
                {
                    strName = "1";
                }
                else
                {
                    if (m_objMonutSixChild.m_strRachitis_chr[1] == '1')
                    {
                        strName += "2，";
                    }
                    if (m_objMonutSixChild.m_strRachitis_chr[2] == '1')
                    {
                        strName += "3，";
                    }
                    if (m_objMonutSixChild.m_strRachitis_chr[3] == '1')
                    {
                        strName += "4，";
                    }
                    if (m_objMonutSixChild.m_strRachitis_chr[4] == '1')
                    {
                        strName += "5，";
                    }
                    if (m_objMonutSixChild.m_strRachitis_chr[5] == '1')
                    {
                        strName += "6，";
                    }
                    if (m_objMonutSixChild.m_strRachitis_chr[6] == '1')
                    {
                        strName += "7，";
                    }
                    if (m_objMonutSixChild.m_strRachitis_chr[7] == '1')
                    {
                        strName += "8，";
                    }
                    if (m_objMonutSixChild.m_strRachitis_chr[8] == '1')
                    {
                        strName += "9，";
                    }
                    if (m_objMonutSixChild.m_strRachitis_chr[9] == '1')
                    {
                        strName += "10，";
                    }
                    if ((m_objMonutSixChild.m_strRachitis_chr.Length > 10) && (m_objMonutSixChild.m_strRachitis_chr[10] == '1'))
                    {
                        strName += "11，";
                    }
                }
                strName = strName.TrimEnd('，');
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 100);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 125 - 28;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition;
                Rectf.Height = 50;
                Rectf.Width = 220;
                e.Graphics.DrawString("肛门/外生殖器\n1 未见异常  2 异常", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25 + 20);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 20);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 20);
                Rectf.X = 530;
                Rectf.Width = 120;
                if (m_objMonutSixChild.m_intAnusgenitalia_int != 0)
                {
                    if (m_objMonutSixChild.m_intAnusgenitalia_int == 1)
                    {
                        strName = "1";
                    }
                    else
                    {
                        strName = "2  " + m_objMonutSixChild.m_strAnusgenitalia_vchr;
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 20);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;
                intYPosition += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition - 10;
                Rectf.Height = 50;
                Rectf.Width = 220;
                Rectf.X = 20;
                e.Graphics.DrawString("血红蛋白值(g/L)", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                // Hemoglobin is first read at the 6-month visit. Any value other than exactly 0.0
                // prints with default formatting. There is no else here, so 0 leaves the cell
                // empty.
                if (!(m_objMonutSixChild.m_dblHematin_int == 0.0))
                {
                    e.Graphics.DrawString(m_objMonutSixChild.m_dblHematin_int.ToString() ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 户外活动
                Rectf.X = 40;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 250;
                Rectf.X = 25;
                e.Graphics.DrawString("户外活动____________小时/日", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25); // line
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                // Outdoor time in the 6-month cell: nonzero prints, 0.0f leaves it blank.
                if (m_objMonutSixChild.m_intActivity_int != 0.0f)
                {
                    e.Graphics.DrawString(m_objMonutSixChild.m_intActivity_int.ToString() ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 服用维生素D
                Rectf.X = 40;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 250;
                Rectf.X = 20;
                e.Graphics.DrawString("服用维生素D _________IU/日", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25); // line
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                // Vitamin D in the 6-month cell: nonzero prints, 0 prints nothing.
                if (m_objMonutSixChild.m_intVitamind_int != 0)
                {
                    e.Graphics.DrawString(m_objMonutSixChild.m_intVitamind_int.ToString() ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 发育评估
                Rectf.X = 40;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 250;
                Rectf.X = 20;
                e.Graphics.DrawString("发育评估   1 通过  2 未过", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                // The development code prints as its own number; 0 prints nothing.
                if (m_objMonutSixChild.m_intGrowthevaluate_int != 0)
                {
                    strName = m_objMonutSixChild.m_intGrowthevaluate_int.ToString();
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 两次随访患病情况
                Rectf.X = 40;
                Rectf.Y = intYPosition;
                Rectf.Height = 50;
                Rectf.Width = 250;
                Rectf.X = -10;
                e.Graphics.DrawString("两次随访患病情况      \n     1  不患病   2  患病", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25 + 20);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 20);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 20);
                Rectf.X = 530;
                Rectf.Width = 120;
                // The illness code prints as its own number; 0 prints nothing.
                if (m_objMonutSixChild.m_intIllness_int != 0)
                {
                    strName = m_objMonutSixChild.m_intIllness_int.ToString();
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 20);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                intYPosition += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 其他
                Rectf.X = 40;
                Rectf.Y = intYPosition - 10;
                Rectf.Height = 50;
                Rectf.Width = 250;
                Rectf.X = -60;
                e.Graphics.DrawString("其他", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25 + 20); // 其他 line
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 20);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 20);
                // The notes box for the 6-month visit starts at X 515 with width 150, so it
                // centres at 590 and spans 515 to 665, across both neighbouring separators.
                Rectf.X = 515;
                Rectf.Width = 150;
                e.Graphics.DrawString(m_objMonutSixChild.m_strOther_vchr ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 20);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                //  转诊
                Rectf.X = 40;
                Rectf.Y = intYPosition - 10;
                Rectf.Height = 100;
                Rectf.Width = 250;
                Rectf.X = -60;
                e.Graphics.DrawString("转诊", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25 + 55);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：_______\n机构及科室：__________", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 55);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 55);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                // Referral overlay for the 6-month cell: the digit at X 575 (centre 635), the
                // reason at X 540 (centre 600), and the facility at X 515 with width 150 (centre
                // 590), all at the fixed y positions 790, 800 and 833.
                if (m_objMonutSixChild.m_intReferrals_int != 0)
                {
                    if (m_objMonutSixChild.m_intReferrals_int == 1)
                    {
                        strName = "1";
                        Rectf.X = 575;
                        Rectf.Y = 790;
                        e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    }
                    else
                    {
                        strName = "2";
                        Rectf.X = 575 ;
                        Rectf.Y = 790;
                        e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                        Rectf.X = 540 ;
                        Rectf.Y = 800;
                        e.Graphics.DrawString("\n  " + m_objMonutSixChild.m_strReferralsreason_vchr, m_fotContentFont, m_slbBrush, Rectf, stringformat);
                        Rectf.X = 515 ;
                        Rectf.Y = 833;
                        Rectf.Width = 150;
                        e.Graphics.DrawString("\n   " + m_objMonutSixChild.m_strReferralsorganiz_vchr, m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 55);
                Rectf.X = 650;
                Rectf.Width = 130;
                // Y is restored before the 8-month template, because the overlay above may have
                // moved it.
                Rectf.Y = intYPosition - 10;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25 + 50;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 指导
                Rectf.X = 40;
                Rectf.Y = intYPosition - 10;
                Rectf.Height = 100;
                Rectf.Width = 250;
                Rectf.X = -60;
                e.Graphics.DrawString("指导", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25 + 55);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 55);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 55);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                // Guide ticks at X 495, centred at 555, at the same y positions; the guide string
                // still needs at least three characters.
                if (m_objMonutSixChild.m_strGuide_chr[0] == '1')
                {
                    Rectf.X = 495;
                    Rectf.Y = 867;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                if (m_objMonutSixChild.m_strGuide_chr[1] == '1')
                {
                    Rectf.X = 495;
                    Rectf.Y = 885;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                if (m_objMonutSixChild.m_strGuide_chr[2] == '1')
                {
                    Rectf.X = 495;
                    Rectf.Y = 900;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                // The care text returns to the 530 box, whose width is still 120, and lands on the
                // fourth line.
                Rectf.X = 530;
                Rectf.Y = intYPosition - 10;
                e.Graphics.DrawString("\n\n\n" + m_objMonutSixChild.m_strCare_vchr, m_fotContentFont, m_slbBrush, Rectf, stringformat);
                
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 55);
                Rectf.X = 650;
                Rectf.Width = 130;
                Rectf.Y = intYPosition - 10;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                intYPosition += 25 + 50;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 下次随访日期
                Rectf.X = 40;
                Rectf.Y = intYPosition - 35;
                Rectf.Width = 250;
                Rectf.X = -30;
                e.Graphics.DrawString("下次随访日期", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                // Next-visit date in the 6-month cell, blank for DateTime.MinValue.
                if (m_objMonutSixChild.m_dtmNextCheckeDate_dat != DateTime.MinValue)
                {
                    Rectf.X = 530;
                    Rectf.Width = 120;
                    e.Graphics.DrawString(m_objMonutSixChild.m_dtmNextCheckeDate_dat.ToString("yyyy年MM月dd日") ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);

                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 随访医生签名
                Rectf.X = 40;
                Rectf.Y = intYPosition - 35;
                Rectf.Width = 250;
                Rectf.X = -30;
                e.Graphics.DrawString("随访医生签名", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                // Doctor's name in the 6-month cell; null prints nothing.
                e.Graphics.DrawString(m_objMonutSixChild.m_strCheckDoctor_chr ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
            }

            // m_objChildHealthCheckVo m_strCheckage_vchr
            if (m_objChildHealthCheckVo.m_strCheckage_vchr == "8月龄")
            {
                // 8-month branch. It runs when the age text equals 8月龄 and fills the last column,
                // from 650 to the frame edge at 787. No separator is drawn on this column's right
                // side; the frame's own edge closes it.
                m_objEightMothChile = m_objChildHealthCheckVo;
                Rectf.X = -60;
                e.Graphics.DrawString("项目", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25); // line
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("满月", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("3月龄", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("6月龄", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 100;
                e.Graphics.DrawString("8月龄", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 750;
                Rectf.Width = 37;

                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 随访日期
                Rectf.X = 40;
                Rectf.Y = intYPosition;
                Rectf.Width = 250;
                Rectf.X = -50;
                e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25); // line
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                // The date box here is 130 wide, centring the date at 715, while the header row's
                // 100-wide box centred 8月龄 at 700.
                e.Graphics.DrawString(m_objEightMothChile.m_strCheckedDate_dat ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 体重 
                Rectf.X = 40;
                Rectf.Y = intYPosition;
                Rectf.Width = 250;

                Rectf.X = -40;
                e.Graphics.DrawString("体重（kg）", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25); // line
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                // Weight with the box 130 wide: the value at X 625 centres at 690, and 上, 中 or 下
                // put the tick at X 650, 670 or 690, centring it at 715, 735 or 755. A value of
                // 0.0 draws nothing over the template.
                if (m_objEightMothChile.m_dblAvoirdupois_int != 0.0)
                {
                    Rectf.X = 625;
                    e.Graphics.DrawString(m_objEightMothChile.m_dblAvoirdupois_int.ToString() ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    if (m_objEightMothChile.m_strAvoirdupoisGraded == "上")
                    {
                        Rectf.X = 650;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    }
                    if (m_objEightMothChile.m_strAvoirdupoisGraded == "中")
                    {
                        Rectf.X = 670;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    }
                    if (m_objEightMothChile.m_strAvoirdupoisGraded == "下")
                    {
                        Rectf.X = 690;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                Rectf.X = 780;
                Rectf.Width = 7;

                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 体检 身长（cm）
                Rectf.X = 40;
                Rectf.Y = intYPosition;
                Rectf.Width = 250;

                Rectf.X = -40;
                e.Graphics.DrawString("身长（cm）", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25); // line
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                // Length in the 8-month cell uses the same positions: the value centres at 690 and
                // the tick at 715, 735 or 755.
                if (m_objEightMothChile.m_intStature_int != 0.0)
                {
                    Rectf.X = 625;
                    e.Graphics.DrawString(m_objEightMothChile.m_intStature_int.ToString() ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    if (m_objEightMothChile.m_strStatureGraded == "上")
                    {
                        Rectf.X = 650;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    }
                    if (m_objEightMothChile.m_strStatureGraded == "中")
                    {
                        Rectf.X = 670;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    }
                    if (m_objEightMothChile.m_strStatureGraded == "下")
                    {
                        Rectf.X = 690;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                Rectf.X = 780;
                Rectf.Width = 7;

                intYPosition += 25;
                // 体检开始
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                Rectf.X = 5;
                Rectf.Y = intYPosition + 130;
                Rectf.Width = 100;
                e.Graphics.DrawString("体", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.Y = intYPosition + 150;
                e.Graphics.DrawString("格", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.Y = intYPosition + 170;
                e.Graphics.DrawString("检", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.Y = intYPosition + 190;
                e.Graphics.DrawString("查", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                // Strip border from y 200 to 682, as in the other branches.
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 70, intYPosition + 25 + 457);
                strName = string.Empty;
                Rectf.X = 70;
                Rectf.Y = intYPosition;
                Rectf.Width = 220;
                e.Graphics.DrawString("面色 1 红润 2 黄染 3 其他    ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                // Complexion in the 8-month cell: 1 or 2 print the digit, other nonzero values
                // print '3', three spaces and the description, and 0 prints nothing.
                if (m_objEightMothChile.m_intComplexion_int != 0)
                {
                    if (m_objEightMothChile.m_intComplexion_int == 1 || m_objEightMothChile.m_intComplexion_int == 2)
                    {
                        strName = m_objEightMothChile.m_intComplexion_int.ToString();
                    }
                    else
                    {
                        strName = "3   " + m_objEightMothChile.m_strComplexion_vchr;
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition;
                Rectf.Width = 220;
                e.Graphics.DrawString("皮肤  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                // Skin: 1 prints '1', other nonzero values print '2' with the description.
                if (m_objEightMothChile.m_intSkin_int != 0)
                {
                    if (m_objEightMothChile.m_intSkin_int == 1)
                    {
                        strName = "1";
                    }
                    else
                    {
                        strName = "2   " + m_objEightMothChile.m_strSkin_vchr;
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition;
                Rectf.Height = 50;
                Rectf.Width = 220;
                e.Graphics.DrawString("前囟 1 闭合\n2 未闭 ____cm×_____cm", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25 + 20);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 20);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 20);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 20);
                Rectf.X = 650;
                Rectf.Width = 130;
                // Fontanel for the 8-month visit: 2 prints '2 ' and the sizes on a second line,
                // and other nonzero codes print '1'. There is no else, so 0 draws the empty
                // strName set before this row.
                if (m_objEightMothChile.m_intHealthXimen_int != 0.0)
                {
                    if (m_objEightMothChile.m_intHealthXimen_int == 2.0)
                    {
                        strName = "2 \n" + m_objEightMothChile.m_intBregma_h_int.ToString() + "cm ×" + m_objEightMothChile.m_intBregma_v_int.ToString() + "cm";
                    }
                    else
                    {
                        strName = "1" ;
                    }
                }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                // Here the 45-high fontanel row is added as 25 + 20 instead of 65 − 20. Both give
                // 45, so the eyes row still starts at y 295.
                intYPosition += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 220;
                e.Graphics.DrawString("眼  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                // Eyes: 1-first coding, description after '2'.
                if (m_objEightMothChile.m_intEyes_int != 0)
                {
                    if (m_objEightMothChile.m_intEyes_int == 1)
                    {
                        strName = "1";
                    }
                    else
                    {
                        strName = "2   " + m_objEightMothChile.m_strEyes_vchr;
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 220;
                e.Graphics.DrawString("耳  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                // Ears, same coding.
                if (m_objEightMothChile.m_intEars_int != 0)
                {
                    if (m_objEightMothChile.m_intEars_int == 1)
                    {
                        strName = "1";
                    }
                    else
                    {
                        strName = "2   " + m_objEightMothChile.m_strEARS_vchr;
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 220;
                e.Graphics.DrawString("出牙数（颗）           ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                // Tooth count in the 8-month cell: nonzero prints, 0 leaves it blank.
                if (m_objEightMothChile.m_intToothCount_int != 0)
                {
                    e.Graphics.DrawString(m_objEightMothChile.m_intToothCount_int.ToString() ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                Rectf.X = 780;
                Rectf.Width = 7;
                strName = string.Empty;

                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 220;
                e.Graphics.DrawString("心肺  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                // Heart and lungs: 1 prints '1', other nonzero codes print '2' and the
                // description.
                if (m_objEightMothChile.m_intHeartlung_int != 0)
                {
                    if (m_objEightMothChile.m_intHeartlung_int == 1)
                    {
                        strName = "1";
                    }
                    else
                    {
                        strName = "2   " + m_objEightMothChile.m_strHeart_vchr;
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 220;
                e.Graphics.DrawString("腹部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                // Abdomen, same coding.
                if (m_objEightMothChile.m_intSinkfattiness_int != 0)
                {
                    if (m_objEightMothChile.m_intSinkfattiness_int == 1)
                    {
                        strName = "1";
                    }
                    else
                    {
                        strName = "2   " + m_objEightMothChile.m_strSinkFattiness_vchr;
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 220;
                e.Graphics.DrawString("脐部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                // Umbilical area, same coding.
                if (m_objEightMothChile.m_intUmbilicalregion_int != 0)
                {
                    if (m_objEightMothChile.m_intUmbilicalregion_int == 1)
                    {
                        strName = "1";
                    }
                    else
                    {
                        strName = "2   " + m_objEightMothChile.m_strUmbilicalregion_vchr;
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 220;
                e.Graphics.DrawString("四肢  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                // Limbs, same coding.
                if (m_objEightMothChile.m_intLimbs_int != 0)
                {
                    if (m_objEightMothChile.m_intLimbs_int == 1)
                    {
                        strName = "1";
                    }
                    else
                    {
                        strName = "2   " + m_objEightMothChile.m_strLimbs_vchr;
                    }
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition;
                Rectf.Height = 50;
                Rectf.Width = 220;
                e.Graphics.DrawString("佝偻病症状\n 1 无 2 夜惊 3 多汗 4 烦躁", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25 + 20);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 20);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 20);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 20);
                Rectf.X = 650;
                Rectf.Width = 130;
                // Symptom flags for the 8-month cell, same rules: '1' in front wins over all other
                // flags, so '1111' prints only '1'. '0100' prints '2'.
                if (m_objEightMothChile.m_strRachitisymptom_chr[0] == '1')
                {
                    strName = "1";
                }
                else
                {
                    if (m_objEightMothChile.m_strRachitisymptom_chr[1] == '1')
                    {
                        strName += "2，";
                    }
                    if (m_objEightMothChile.m_strRachitisymptom_chr[2] == '1')
                    {
                        strName += "3，";
                    }
                    if (m_objEightMothChile.m_strRachitisymptom_chr[3] == '1')
                    {
                        strName += "4";
                    }
                }
                strName = strName.TrimEnd('，');
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition - 15;
                Rectf.Height = 130;
                Rectf.Width = 220;
                e.Graphics.DrawString("佝偻病体征\n1 无   2 颅骨软化  3 方颅 \n4 枕秀  5 肋串珠  6 肋外翻 \n7 肋软骨沟 8 鸡胸 9 手镯征\n10 'O'型腿    11 ''X 型腿", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25 + 100);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 100);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 100);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 100);
                Rectf.X = 650;
                Rectf.Width = 130;
                // Same signs rules for the 8-month cell. A string of exactly ten characters can
                // never show code 11, and '1' in front wins over later flags, so '1100000000'
                // prints only '1'.
                if (m_objEightMothChile.m_strRachitis_chr[0] == '1')
                {
                    strName = "1";
                }
                else
                { 
                    if (m_objEightMothChile.m_strRachitis_chr[1] == '1')
                    {
                        strName += "2，";
                    }
                    if (m_objEightMothChile.m_strRachitis_chr[2] == '1')
                    {
                        strName += "3，";
                    }
                    if (m_objEightMothChile.m_strRachitis_chr[3] == '1')
                    {
                        strName += "4，";
                    }
                    if (m_objEightMothChile.m_strRachitis_chr[4] == '1')
                    {
                        strName += "5，";
                    }
                    if (m_objEightMothChile.m_strRachitis_chr[5] == '1')
                    {
                        strName += "6，";
                    }
                    if (m_objEightMothChile.m_strRachitis_chr[6] == '1')
                    {
                        strName += "7，";
                    }
                    if (m_objEightMothChile.m_strRachitis_chr[7] == '1')
                    {
                        strName += "8，";
                    }
                    if (m_objEightMothChile.m_strRachitis_chr[8] == '1')
                    {
                        strName += "9，";
                    }
                    if (m_objEightMothChile.m_strRachitis_chr[9] == '1')
                    {
                        strName += "10，";
                    }
                    if ((m_objEightMothChile.m_strRachitis_chr.Length > 10) && (m_objEightMothChile.m_strRachitis_chr[10] == '1'))
                    {
                        strName += "11，";
                    }
                }
                strName = strName.TrimEnd('，');
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 125 - 28;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition;
                Rectf.Height = 50;
                Rectf.Width = 220;
                e.Graphics.DrawString("肛门/外生殖器\n1 未见异常  2 异常", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25 + 20);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 20);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 20);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 20);
                Rectf.X = 650;
                Rectf.Width = 130;
                // The anus/genital item is not read for this visit; its 8-month cell is a fixed
                // dash.
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                intYPosition += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 70, intYPosition, 787, intYPosition);
                Rectf.X = 70;
                Rectf.Y = intYPosition - 10;
                Rectf.Height = 50;
                Rectf.Width = 220;
                Rectf.X = 20;
                e.Graphics.DrawString("血红蛋白值(g/L)", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                // Hemoglobin in the 8-month cell: any value other than exactly 0.0 prints, and 0
                // draws an empty string.
                if (!(m_objEightMothChile.m_dblHematin_int == 0.0))
                {
                    e.Graphics.DrawString(m_objEightMothChile.m_dblHematin_int.ToString() ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                Rectf.X = 780;
                Rectf.Width = 7;

                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 户外活动
                Rectf.X = 40;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 250;
                Rectf.X = 25;
                e.Graphics.DrawString("户外活动____________小时/日", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25); // line
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                // Outdoor time in the 8-month cell: nonzero prints, 0.0f leaves it blank.
                if (m_objEightMothChile.m_intActivity_int != 0.0f)
                {
                    e.Graphics.DrawString(m_objEightMothChile.m_intActivity_int.ToString() ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                Rectf.X = 780;
                Rectf.Width = 7;

                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 服用维生素D
                Rectf.X = 40;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 250;
                Rectf.X = 20;
                e.Graphics.DrawString("服用维生素D _________IU/日", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25); // line
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                // Vitamin D in the 8-month cell: nonzero prints, 0 prints nothing.
                if (m_objEightMothChile.m_intVitamind_int != 0)
                {
                    e.Graphics.DrawString(m_objEightMothChile.m_intVitamind_int.ToString() ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 发育评估
                Rectf.X = 40;
                Rectf.Y = intYPosition - 10;
                Rectf.Width = 250;
                Rectf.X = 20;
                e.Graphics.DrawString("发育评估   1 通过  2 未过", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                // The development code prints as its own number; 0 prints nothing.
                if (m_objEightMothChile.m_intGrowthevaluate_int != 0)
                {
                    strName = m_objEightMothChile.m_intGrowthevaluate_int.ToString() ;
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 两次随访患病情况
                Rectf.X = 40;
                Rectf.Y = intYPosition;
                Rectf.Height = 50;
                Rectf.Width = 250;
                Rectf.X = -10;
                e.Graphics.DrawString("两次随访患病情况      \n     1  不患病   2  患病", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25 + 20);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 20);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 20);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 20);
                Rectf.X = 650;
                Rectf.Width = 130;
                // The illness code prints as its own number; 0 prints nothing.
                if (m_objEightMothChile.m_intIllness_int != 0)
                {
                    strName = m_objEightMothChile.m_intIllness_int.ToString();
                }
                else
                { strName = ""; }
                e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                intYPosition += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 其他
                Rectf.X = 40;
                Rectf.Y = intYPosition - 10;
                Rectf.Height = 50;
                Rectf.Width = 250;
                Rectf.X = -60;
                e.Graphics.DrawString("其他", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25 + 20); // 其他 line
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 20);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 20);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 20);
                Rectf.X = 650;
                Rectf.Width = 130;
                // The 8-month notes print in the 650 box, width 130, centred at 715; null prints
                // nothing.
                e.Graphics.DrawString(m_objEightMothChile.m_strOther_vchr ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                strName = string.Empty;
                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                //  转诊
                Rectf.X = 40;
                Rectf.Y = intYPosition - 10;
                Rectf.Height = 100;
                Rectf.Width = 250;
                Rectf.X = -60;
                e.Graphics.DrawString("转诊", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25 + 55);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：_______\n机构及科室：__________", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 55);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 55);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 55);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                // Referral overlay for the 8-month cell: the digit at X 695 with width 130 (centre
                // 760), the reason at X 670 (centre 735), and the facility at X 630 with width 150
                // (centre 705), at y 790, 800 and 833 as in the other branches. Nothing else is
                // drawn in this row afterwards, so Y needs no reset here; the next row sets it.
                if (m_objEightMothChile.m_intReferrals_int != 0)
                {
                    if (m_objEightMothChile.m_intReferrals_int == 1)
                    {
                        strName = "1";
                        Rectf.X = 695;
                        Rectf.Y = 790;
                        e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    }
                    else
                    {
                        strName = "2";
                        Rectf.X = 695 ;
                        Rectf.Y = 790;
                        e.Graphics.DrawString(strName ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                        Rectf.X = 670 ;
                        Rectf.Y = 800;
                        e.Graphics.DrawString("\n  " + m_objEightMothChile.m_strReferralsreason_vchr, m_fotContentFont, m_slbBrush, Rectf, stringformat);
                        Rectf.X = 630 ;
                        Rectf.Y = 833;
                        Rectf.Width = 150;
                        e.Graphics.DrawString("\n   " + m_objEightMothChile.m_strReferralsorganiz_vchr, m_fotContentFont, m_slbBrush, Rectf, stringformat);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                Rectf.X = 780;
                Rectf.Width = 7;
                strName = string.Empty;

                intYPosition += 25 + 50;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 指导
                Rectf.X = 40;
                Rectf.Y = intYPosition - 10;
                Rectf.Height = 100;
                Rectf.Width = 250;
                Rectf.X = -60;
                e.Graphics.DrawString("指导", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25 + 55);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25 + 55);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25 + 55);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25 + 55);
                Rectf.X = 650;
                Rectf.Width = 130;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                // Guide ticks at X 615 with width 130, centred at 680, at y positions 867, 885 and
                // 900 (centres 917, 935 and 950). The guide string needs at least three
                // characters.
                if (m_objEightMothChile.m_strGuide_chr[0] == '1')
                {
                    Rectf.X = 615;
                    Rectf.Y = 867;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                if (m_objEightMothChile.m_strGuide_chr[1] == '1')
                {
                    Rectf.X = 615;
                    Rectf.Y = 885;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                if (m_objEightMothChile.m_strGuide_chr[2] == '1')
                {
                    Rectf.X = 615;
                    Rectf.Y = 900;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }
                // The care text shares the 650 template box and lands on its fourth line after
                // three line breaks.
                Rectf.X = 650;
                Rectf.Y = intYPosition - 10;
                e.Graphics.DrawString("\n\n\n" + m_objEightMothChile.m_strCare_vchr, m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;

                intYPosition += 25 + 50;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 下次随访日期
                Rectf.X = 40;
                Rectf.Y = intYPosition - 35;
                Rectf.Width = 250;
                Rectf.X = -30;
                e.Graphics.DrawString("下次随访日期", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25);
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                // Next-visit date in the 8-month cell, formatted as in the other branches and
                // blank for DateTime.MinValue.
                if (m_objEightMothChile.m_dtmNextCheckeDate_dat != DateTime.MinValue)
                {
                    Rectf.X = 650;
                    Rectf.Width = 130;
                    e.Graphics.DrawString(m_objEightMothChile.m_dtmNextCheckeDate_dat.ToString("yyyy年MM月dd日") ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                }

                intYPosition += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intYPosition, 787, intYPosition);
                // 随访医生签名
                Rectf.X = 40;
                Rectf.Y = intYPosition - 35;
                Rectf.Width = 250;
                Rectf.X = -30;
                e.Graphics.DrawString("随访医生签名", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 290, intYPosition, 290, intYPosition + 25);
                Rectf.X = 290;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 410, intYPosition, 410, intYPosition + 25); 
                Rectf.X = 410;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 530, intYPosition, 530, intYPosition + 25);
                Rectf.X = 530;
                Rectf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                e.Graphics.DrawLine(m_GridPen, 650, intYPosition, 650, intYPosition + 25);
                Rectf.X = 650;
                Rectf.Width = 130;
                // Doctor's name in the 8-month cell; null prints nothing. This closes the last
                // row, whose bottom edge is the frame drawn at the start.
                e.Graphics.DrawString(m_objEightMothChile.m_strCheckDoctor_chr ?? "", m_fotContentFont, m_slbBrush, Rectf, stringformat);
                Rectf.X = 780;
                Rectf.Width = 7;
            }
        }
    }
}
