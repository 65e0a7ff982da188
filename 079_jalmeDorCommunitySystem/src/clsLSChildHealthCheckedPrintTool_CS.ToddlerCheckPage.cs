/*
 * Prints one page of a child health-check form as a bordered grid. The grid has a label column and
 * four visit columns for 12, 18, 24 and 30 months. m_mthPrintPageSub first draws a centred title,
 * the resident's name and a boxed code above the grid. It then compares
 * m_objChildHealthCheckVo.m_strCheckage_vchr with the four age texts and runs the matching branch,
 * which draws every row's labels and blank templates and fills only that age's column from the
 * record. Throughout, a running y cursor (intTop) and one reused layout rectangle with centred
 * StringFormat decide where each line and text cell lands. The class's fonts, brush, grid pen and
 * resident records are only read here.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.CommunitySystemVO;
namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 婴幼儿健康体检记录表
    /// </summary>
    public partial class clsLSChildHealthCheckedPrintTool_CS : infPrintTool
    {
        /// <summary>
        /// Draws the whole page in one pass onto e.Graphics. Every position is a fixed coordinate:
        /// the method sets no page flags and reads no margins or page bounds. The grid's column
        /// edges are always x 40, 290, 410, 530, 650 and 787. Each age branch below repeats the
        /// same row sequence with the same heights, so the rows and the absolute y values used in
        /// the later rows line up whichever branch runs.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // Running y cursor. Each block advances it by the previous row's height, draws that
            // row's top line at the new value, and draws the row's text relative to it. With this
            // start of 30, the title is at y 30, the name line at 80 and the grid top at 100.
            int intTop = 30;

            // The title is measured with the same font that draws it, so the centring arithmetic
            // below matches the printed width.
            SizeF sizL_title = e.Graphics.MeasureString("1―2岁以内儿童健康检查记录表", m_fotTitleFont);

            // Centres the title over the grid. 373 is about half the 747-wide grid, and the 40
            // added in the next call is the grid's left edge, so the title's centre lands near x
            // 413 (40 + 747 / 2 = 413.5). Example: a title measured at 300 units gives 373 - 150 =
            // 223 and is drawn from x 263. The cast truncates any fraction.
            int intTitlePoint_l = (int)(373 - sizL_title.Width / 2);//标题左边开始

            e.Graphics.DrawString("1―2岁以内儿童健康检查记录表", m_fotTitleFont, m_slbBrush, 40 + intTitlePoint_l, intTop);

            // Moves 50 units below the title. The name and the code label share this y, which is
            // 80 with the default start.
            intTop += 50;

            // 姓名
            e.Graphics.DrawString("姓名：" + m_objInhabitantBase.m_strInhabitantName, m_fotSubTitleFont, m_slbBrush, 60, intTop);

            //编号
            if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 16)
            {
                // The code label's boxes follow the code length. A 16-character code gets two
                // boxes, a dash and five boxes, seven in all. These match the seven characters at
                // indexes 9–15 drawn inside the grid block below. The code must be non-null,
                // because .Length is read. Any length other than 16 or 17 draws neither the label
                // nor the characters.
                SizeF sizL_bh = e.Graphics.MeasureString("编号□□-□□□□□", m_fotSubTitleFont);
                // Right-aligns the label. Its measured width is subtracted from 787, the grid's
                // right edge, minus a further 20-unit margin. Example: a label 120 wide starts at
                // 787 - 120 - 20 = 647, so its right end sits 20 units inside the border.
                e.Graphics.DrawString("编号□□-□□□□□", m_fotSubTitleFont, m_slbBrush, 787 - sizL_bh.Width - 20, intTop);
            }
            else if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 17)
            {
                // A 17-character code gets three boxes before the dash and five after, eight in
                // all. These match the eight characters at indexes 9–16 printed below.
                SizeF sizL_bh = e.Graphics.MeasureString("编号□□□-□□□□□", m_fotSubTitleFont);
                e.Graphics.DrawString("编号□□□-□□□□□", m_fotSubTitleFont, m_slbBrush, 787 - sizL_bh.Width-20, intTop);
            }
   
            // The grid starts 20 units below the name line, at y 100 in the default layout. Every
            // row position below is derived from this value, except for a few absolute y values
            // near the bottom that assume it.
            intTop += 20;
            // The grid spans x 40–787 and y 100–1025. Each branch advances intTop by 899 in total,
            // so the last row's top is at 999 and its dividers end at 1024. The outer border's
            // bottom at 1025 therefore serves as that row's closing line. Adding or resizing a row
            // needs this height changed to match.
            int intPtA_With = 747; //宽
            int intPtA_Height = 925; //高
            // The border is drawn once here. The branches add only interior lines, so the border
            // supplies the outer edges of every row, including the bottom of the last one.
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle(40, intTop, intPtA_With, intPtA_Height));


            // One RectangleF is reused as the layout box for nearly every DrawString below.
            // RectangleF is a struct held in this local, so each assignment changes only this
            // copy. A value left from an earlier cell, especially Height, carries into the next
            // cell unless it is set again. Each cell therefore sets X and Width, and sometimes Y
            // and Height, right before drawing.
            RectangleF l_rtf = new RectangleF();
            l_rtf.X = 40;
            l_rtf.Y = intTop;
            l_rtf.Width = 250;
            l_rtf.Height = 25;

            // Centring both ways puts the text's centre at (X + Width / 2, Y + Height / 2) of
            // l_rtf. Example: X 290, Width 120, Y 125 and Height 25 centre a cell at (350, 137.5).
            // Odd settings such as X = -60 or Y = intTop - 10 below only serve to move that
            // centre.
            StringFormat l_sfmt = new StringFormat();
            l_sfmt.Alignment = StringAlignment.Center;
            l_sfmt.LineAlignment = StringAlignment.Center;

            // Scratch text for coded cells. Most rows reset it to empty at their end, and every
            // DrawString that reads it adds ?? "" so a null value prints nothing.
            string l_str = null;

            //编号

            l_rtf.Y = intTop - 25;//在表格外面部分
            // With the grid top at 100, the code's characters are drawn one per box at y 75. Each
            // box is 30 wide and 25 high, so the characters centre at y 87.5, on the same line as
            // the label drawn at y 80. Drawing each character separately lets it sit on one of the
            // label's printed squares.
            l_rtf.Width = 30;
            if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 16)
            {
                // Only characters from index 9 onward are printed, indexes 9–15 for a 16-character
                // code. The fixed X values step about 18 units per square. A wider 26-unit step
                // from 648 to 674 falls between the second and third characters, where the label
                // has its dash. Every box is 30 wide, so a character's centre is X + 15.
                l_rtf.X = 630;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[9].ToString(), m_fotSubTitleFont, m_slbBrush, l_rtf, l_sfmt);
                l_rtf.X = 648;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[10].ToString(), m_fotSubTitleFont, m_slbBrush, l_rtf, l_sfmt);
                l_rtf.X = 674;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[11].ToString(), m_fotSubTitleFont, m_slbBrush, l_rtf, l_sfmt);
                l_rtf.X = 693;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[12].ToString(), m_fotSubTitleFont, m_slbBrush, l_rtf, l_sfmt);
                l_rtf.X = 711;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[13].ToString(), m_fotSubTitleFont, m_slbBrush, l_rtf, l_sfmt);
                l_rtf.X = 729;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[14].ToString(), m_fotSubTitleFont, m_slbBrush, l_rtf, l_sfmt);
                l_rtf.X = 745;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[15].ToString(), m_fotSubTitleFont, m_slbBrush, l_rtf, l_sfmt);
            }
            else if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 17)
            {
                // For 17-character codes, indexes 9–16 are printed. The wide 26-unit step from 648
                // to 674 now comes after the third character, matching the label's three boxes
                // before the dash. The step sizes are otherwise 17 to 19 units, as in the
                // 16-character case.
                l_rtf.X = 612;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[9].ToString(), m_fotSubTitleFont, m_slbBrush, l_rtf, l_sfmt);
                l_rtf.X = 629;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[10].ToString(), m_fotSubTitleFont, m_slbBrush, l_rtf, l_sfmt);
                l_rtf.X = 648;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[11].ToString(), m_fotSubTitleFont, m_slbBrush, l_rtf, l_sfmt);
                l_rtf.X = 674;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[12].ToString(), m_fotSubTitleFont, m_slbBrush, l_rtf, l_sfmt);
                l_rtf.X = 693;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[13].ToString(), m_fotSubTitleFont, m_slbBrush, l_rtf, l_sfmt);
                l_rtf.X = 710;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[14].ToString(), m_fotSubTitleFont, m_slbBrush, l_rtf, l_sfmt);
                l_rtf.X = 727;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[15].ToString(), m_fotSubTitleFont, m_slbBrush, l_rtf, l_sfmt);
                l_rtf.X = 743;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[16].ToString(), m_fotSubTitleFont, m_slbBrush, l_rtf, l_sfmt);
            }


            // Returns the layout box to the grid's first row, y 100, with the 250-wide label
            // column spanning 40–290. Height is still 25 from the set-up above, which matches the
            // header row's height.
            l_rtf.Y = intTop;
            l_rtf.Width = 250;
            // At most one of these four receives the record, chosen by the age branch that runs.
            // The others stay null and are never read, because each branch uses only its own
            // variable.
            clsChildHealthChecked_VO l_VO = null;
            clsChildHealthChecked_VO l_VOTWO = null;
            clsChildHealthChecked_VO l_VOTHR = null;
            clsChildHealthChecked_VO l_VOFOU = null;

            // Branch for the 12-month visit. The record fills column 290–410. The 18, 24 and
            // 30-month columns get only blank cells, dashes or bare templates for writing by hand.
            // The test is an exact string match, and the four branches test four distinct texts,
            // so at most one runs. Any other value leaves the grid empty inside its border.
            if (m_objChildHealthCheckVo.m_strCheckage_vchr == "12月龄")
            {
                l_VO = m_objChildHealthCheckVo;

                // X = -60 with the 250 width centres "项目" at x 65, towards the left of the 40–290
                // label column. Each label below picks its own X to place its centre at X + 125,
                // or at X + 110 when the width is 220.
                l_rtf.X = -60;
                e.Graphics.DrawString("项目", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                // Header dividers span only this 25-unit row. Every later row draws its own
                // dividers at 290, 410, 530 and 650 with that row's height, which lets rows be 25,
                // 45, 82 or 125 units tall.
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线
                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("12月龄",m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("18月龄", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("24月龄", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                // The 30-month header box is 100 wide, so its text centres at 700 rather than at
                // the 715 used by the 130-wide data cells in that column.
                l_rtf.Width = 100;
                e.Graphics.DrawString("30月龄", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                l_rtf.X = 750;
                l_rtf.Width = 37;
                // Moves the cursor to 125, the header's bottom, and draws the line that separates
                // it from the visit-date row. Every later block follows this order: advance by the
                // previous row's height, draw the top line at the new intTop, then draw the row.
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With+40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop;
                l_rtf.Width = 250;
                // The label's centre is -50 + 125 = 75. The X = 40 set just before has no effect
                // on the drawn position.
                l_rtf.X = -50;
                e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线
                l_rtf.X = 290;
                l_rtf.Width = 120;
                // The visit date is a string field printed exactly as stored, and null shows as an
                // empty cell. No date formatting is applied, unlike the next-visit date near the
                // bottom, which is formatted from a date value.
                e.Graphics.DrawString(l_VO.m_strCheckedDate_dat??"", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                // Empty DrawString calls draw nothing. The 18, 24 and 30-month date cells stay
                // blank for this record.
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                // The last column's text box is 130 wide (650–780), centring at 715. The border
                // itself ends at 787, so the box stops 7 units short of it.
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop;
                l_rtf.Width = 250;
                l_rtf.X = -40;
                // The weight row starts at 150 in the default layout. -40 + 125 centres its label
                // at x 85.
                e.Graphics.DrawString("体重（kg）", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线
                l_rtf.X = 290;
                l_rtf.Width = 120;
                // The template prints a blank and the three grades 上, 中 and 下, centred at 350. The
                // value and a tick are drawn over it in shifted boxes with Width still 120. The
                // value goes at X 260, centre 320, over the blank. The ticks go at X 290, 310 or
                // 330, centres 350, 370 and 390, one per grade.
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                // Zero is treated as not recorded, so neither the value nor any tick is drawn. A
                // non-zero weight prints through plain ToString, with no rounding or unit. A tick
                // appears only when the grade text is exactly 上, 中 or 下. Any other text, including
                // null, leaves just the number.
                if (l_VO.m_dblAvoirdupois_int != 0)
                {
                    l_rtf.X = 260;
                    e.Graphics.DrawString(l_VO.m_dblAvoirdupois_int.ToString() ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    if (l_VO.m_strAvoirdupoisGraded == "上")
                    {
                        l_rtf.X = 290;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    }
                    if (l_VO.m_strAvoirdupoisGraded == "中")
                    {
                        l_rtf.X = 310;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    }
                    if (l_VO.m_strAvoirdupoisGraded == "下")
                    {
                        l_rtf.X = 330;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    }
                }
                else {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                // The other three weight cells keep only the bare template so they can be filled
                // in by hand.
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop;
                l_rtf.Width = 250;
                l_rtf.X = -40;
                e.Graphics.DrawString("身长（cm）", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线
                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                // Length follows the weight rule. Zero draws nothing. Otherwise the value is
                // centred at 320, and the grade 上, 中 or 下 places a tick centred at 350, 370 or
                // 390.
                if (l_VO.m_intStature_int != 0)
                {
                    l_rtf.X = 260;
                    e.Graphics.DrawString(l_VO.m_intStature_int.ToString() ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    if (l_VO.m_strStatureGraded == "上")
                    {
                        l_rtf.X = 290;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    }
                    if (l_VO.m_strStatureGraded == "中")
                    {
                        l_rtf.X = 310;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    }
                    if (l_VO.m_strStatureGraded == "下")
                    {
                        l_rtf.X = 330;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    }
                }
                else {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                // Moves to 200, the top of the physical-exam block. That block runs from 200 to
                // 620 and covers the eleven rows from complexion down to hemoglobin.
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                // The vertical label 体格检查 is drawn one character per call, 20 units apart. Each
                // character uses a 100-wide box from x 5, so it centres at x 55, inside the 40–70
                // strip left of the exam rows. With the default layout the four characters centre
                // at y 342.5, 362.5, 382.5 and 402.5, around the block's middle at 410.
                l_rtf.X = 5;
                l_rtf.Y = intTop + 130;
                l_rtf.Width = 100;
                e.Graphics.DrawString("体", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                l_rtf.Y = intTop + 150;
                e.Graphics.DrawString("格", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                l_rtf.Y = intTop + 170;
                e.Graphics.DrawString("检", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                l_rtf.Y = intTop + 190;
                e.Graphics.DrawString("查", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                // Bounds the exam strip on the right. The line is 25 + 394 = 419 long, from 200 to
                // 619, ending at the hemoglobin row's bottom (620). Horizontal lines inside the
                // block start at x 70 instead of 40 so the strip stays unbroken. The full-width
                // line drawn for the outdoor-activity row then closes it.
                e.Graphics.DrawLine(m_GridPen, 70, intTop, 70, intTop + 25 + 394);//画竖线


                //面色
                l_str = string.Empty;

                 // Sub-rows in the exam block use a 220-wide label box from x 70. Their labels
                 // centre at 180, in the 70–290 part of the label column.
                 l_rtf.X = 70;
                l_rtf.Y = intTop;
                l_rtf.Width = 220;
                e.Graphics.DrawString("面色 1 红润 2 黄染 3 其他    ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                // Complexion. 0 leaves the cell blank, and 1 or 2 print just the code. Any other
                // value prints "3" followed by m_strComplexion_vchr. Example: a stored 5 with text
                // X prints "3  X", so the stored number itself is not shown in that case.
                if (l_VO.m_intComplexion_int != 0)
                {
                    if (l_VO.m_intComplexion_int == 1 || l_VO.m_intComplexion_int == 2)
                    {
                        l_str = l_VO.m_intComplexion_int.ToString();
                    }
                    else
                    {
                        l_str = "3  " + l_VO.m_strComplexion_vchr;
                    }
                }
                else {
                    l_str = "";
                }
              e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

              l_rtf.X = 410;
              l_rtf.Width = 120;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

              l_rtf.X = 530;
              l_rtf.Width = 120;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

              l_rtf.X = 650;
              l_rtf.Width = 130;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

              l_rtf.X = 780;
              l_rtf.Width = 7;
              // Cleared so the next row starts from empty text. The skin row assigns l_str on
              // every path anyway.
              l_str = string.Empty;


                //皮肤
              intTop += 25;
                // Skin row top at 225 in the default layout. From here on, horizontal lines in the
                // exam block start at x 70, leaving the 体格检查 strip open.
                e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

              l_rtf.X = 70;
              l_rtf.Y = intTop;
              l_rtf.Width = 220;
              e.Graphics.DrawString("皮肤  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

              l_rtf.X = 290;
              l_rtf.Width = 120;
              // Skin. 1 prints "1", and any other non-zero code prints "2" followed by
              // m_strSkin_vchr. Example: a stored 3 also appears as "2" with the detail text. 0
              // leaves the cell blank.
              if(l_VO.m_intSkin_int!=0)
              {
                  if (l_VO.m_intSkin_int == 1)
                  {
                      l_str = "1";
                  }
                  else {
                      l_str = "2  " + l_VO.m_strSkin_vchr;
                  }
              }
              else
              {
                  l_str = "";
              }
              e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

              l_rtf.X = 410;
              l_rtf.Width = 120;
              // Dash cells mark items the form does not ask for at that age. For skin only the
              // 12-month column is open, so all three later columns are dashed in every branch.
              e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

              l_rtf.X = 530;
              l_rtf.Width = 120;
              e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

              l_rtf.X = 650;
              l_rtf.Width = 130;
              e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

              l_rtf.X = 780;
              l_rtf.Width = 7;
              l_str = string.Empty;

              //前囟
              intTop += 25;
              // Fontanelle row top at 250 in the default layout. This row is 45 high, so it is the
              // first exam row taller than 25.
              e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

              l_rtf.X = 70;
              l_rtf.Y = intTop;
              // Height becomes 50 for this two-line row and is not set back to 25 afterwards. The
              // rows below offset their boxes to Y = intTop - 10, which puts a 50-high box's
              // centre at intTop + 15, near the middle of a 25-high row.
              l_rtf.Height = 50;
              l_rtf.Width = 220;
              e.Graphics.DrawString("前囟 1 闭合\n2 未闭 ____cm×_____cm", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              // This row is 45 high (25 + 20), so all its dividers are 45 long and the cursor
              // advances by 45 after it. The eye row then starts at 295.
              e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25+20);//画竖线

              l_rtf.X = 290;
              l_rtf.Width = 120;

              // Fontanelle. 2 prints "2", a line break, then both measurements as "hcm ×vcm". Any
              // other non-zero code prints "1". Example: 2 with 3 and 2 prints "2" above "3cm
              // ×2cm". The measurements are printed for code 2 even when they are zero.
              if(l_VO.m_intHealthXimen_int!=0)
              {
                  if (l_VO.m_intHealthXimen_int == 2)
                  {
                      l_str ="2 \n"+ l_VO.m_intBregma_h_int.ToString()+"cm ×"+l_VO.m_intBregma_v_int.ToString()+"cm";
                  }
                  else 
                      l_str = "1";
              }
              else
              {
                  l_str = "";
              }
              
              e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25+20); //画竖线

              l_rtf.X = 410;
              l_rtf.Width = 120;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25 + 20);//画竖线

              l_rtf.X = 530;
              l_rtf.Width = 120;
              // The fontanelle is dashed in the 24 and 30-month columns. The 18-month cell stays
              // blank for writing.
              e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25 + 20);//画竖线

              l_rtf.X = 650;
              l_rtf.Width = 130;
              e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

              l_rtf.X = 780;
              l_rtf.Width = 7;
              l_str = string.Empty;

                //眼
              intTop += 25 + 20;
              // Advances by the fontanelle row's 45, putting the eye row's top at 295 in the
              // default layout.
              e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

              l_rtf.X = 70;
              // Y = intTop - 10 with the inherited Height of 50 centres the label at intTop + 15,
              // which is 310 here, inside the 295–320 row.
              l_rtf.Y = intTop -10;
              l_rtf.Width = 220;
              e.Graphics.DrawString("眼  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

              l_rtf.X = 290;
              l_rtf.Width = 120;
              // Eyes follow the skin rule. 1 prints "1", any other non-zero code prints "2" with
              // m_strEyes_vchr, and 0 leaves the cell blank.
              if (l_VO.m_intEyes_int != 0)
              {
                  if (l_VO.m_intEyes_int == 1)
                  {
                      l_str = "1";
                  }
                  else {
                      l_str = "2   " + l_VO.m_strEyes_vchr;
                  }
              }
              else
              {
                  l_str = "";
              }
              e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

              l_rtf.X = 410;
              l_rtf.Width = 120;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

              l_rtf.X = 530;
              l_rtf.Width = 120;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

              l_rtf.X = 650;
              l_rtf.Width = 130;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

              l_rtf.X = 780;
              l_rtf.Width = 7;
              l_str = string.Empty;


                //耳
              intTop += 25;
              // Ear row top at 320 in the default layout. The label box keeps Height 50 and sits
              // at intTop - 10.
              e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

              l_rtf.X = 70;
              l_rtf.Y = intTop - 10;
              l_rtf.Width = 220;
              e.Graphics.DrawString("耳  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

              l_rtf.X = 290;
              l_rtf.Width = 120;
              // Ears use the same rule with m_strEARS_vchr as the detail text. l_str is not
              // cleared after this row. The tooth row below does not read it and clears it at its
              // own end.
              if (l_VO.m_intEars_int != 0)
              {
                  if (l_VO.m_intEars_int == 1)
                  {
                      l_str = "1";
                  }
                  else {
                      l_str = "2  " + l_VO.m_strEARS_vchr;
                  }
              }
              else
              {
                  l_str = "";
              }
              e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

              l_rtf.X = 410;
              l_rtf.Width = 120;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

              l_rtf.X = 530;
              l_rtf.Width = 120;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

              l_rtf.X = 650;
              l_rtf.Width = 130;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

              l_rtf.X = 780;
              l_rtf.Width = 7;


                //出牙数（颗）
              intTop += 25;
              // Tooth row top at 345 in the default layout.
              e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

              l_rtf.X = 70;
              l_rtf.Y = intTop - 10;
              l_rtf.Width = 220;
              e.Graphics.DrawString("出牙数（颗）           ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

              l_rtf.X = 290;
              l_rtf.Width = 120;
              // Tooth count. Zero leaves the cell blank, so zero and a missing value look the same
              // on paper. Any other value prints as the bare number.
              if (l_VO.m_intToothCount_int != 0)
              {
                  e.Graphics.DrawString(l_VO.m_intToothCount_int.ToString() ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              }
              else
              {
                  e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              }

              e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

              l_rtf.X = 410;
              l_rtf.Width = 120;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

              l_rtf.X = 530;
              l_rtf.Width = 120;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

              l_rtf.X = 650;
              l_rtf.Width = 130;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);


              l_rtf.X = 780;
              l_rtf.Width = 7;
              l_str = string.Empty;


                //心肺
              intTop += 25;
              // Heart-and-lung row top at 370 in the default layout.
              e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

              l_rtf.X = 70;
              l_rtf.Y = intTop - 10;
              l_rtf.Width = 220;
              e.Graphics.DrawString("心肺  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

              l_rtf.X = 290;
              l_rtf.Width = 120;
              // Heart and lungs reverse the skin test. 2 prints "2" with m_strHeart_vchr, and any
              // other non-zero code prints "1". Example: a stored 3 prints "1" here but "2" in the
              // skin row. 0 leaves the cell blank.
              if (l_VO.m_intHeartlung_int != 0)
              {
                  if (l_VO.m_intHeartlung_int == 2)
                  {
                      l_str ="2   " +  l_VO.m_strHeart_vchr;
                  }
                  else
                  {
                      l_str = "1";
                  }
                 
              }
              else
              {
                  l_str = "";
              }
              e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

              l_rtf.X = 410;
              l_rtf.Width = 120;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

              l_rtf.X = 530;
              l_rtf.Width = 120;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

              l_rtf.X = 650;
              l_rtf.Width = 130;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

              l_rtf.X = 780;
              l_rtf.Width = 7;
              l_str = string.Empty;

                //腹部
              intTop += 25;
              e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

              l_rtf.X = 70;
              l_rtf.Y = intTop - 10;
              l_rtf.Width = 220;
              e.Graphics.DrawString("腹部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

              l_rtf.X = 290;
              l_rtf.Width = 120;
              // Abdomen, row top 395 by default, uses the heart-and-lungs rule. 2 prints "2" with
              // m_strSinkFattiness_vchr, any other non-zero code prints "1", and 0 prints nothing.
              if (l_VO.m_intSinkfattiness_int != 0)
              {
                  if (l_VO.m_intSinkfattiness_int == 2)
                  {
                      l_str = "2   "+l_VO.m_strSinkFattiness_vchr;
                  }
                  else {
                      l_str = "1";
                  }
              }
              else
              {
                  l_str = "";
              }
              e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

              l_rtf.X = 410;
              l_rtf.Width = 120;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

              l_rtf.X = 530;
              l_rtf.Width = 120;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

              l_rtf.X = 650;
              l_rtf.Width = 130;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

              l_rtf.X = 780;
              l_rtf.Width = 7;
              l_str = string.Empty;


                //四肢
              intTop += 25;
              e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

              l_rtf.X = 70;
              l_rtf.Y = intTop - 10;
              l_rtf.Width = 220;
              e.Graphics.DrawString("四肢  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

              l_rtf.X = 290;
              l_rtf.Width = 120;
              // Limbs, row top 420 by default, use the skin rule. 1 prints "1", any other non-zero
              // code prints "2" with m_strLimbs_vchr, and 0 prints nothing.
              if (l_VO.m_intLimbs_int != 0)
              {
                  if (l_VO.m_intLimbs_int == 1)
                  {
                      l_str = "1";
                  }
                  else {
                      l_str = "2  " + l_VO.m_strLimbs_vchr;
                  }
              }
              else
              {
                  l_str = "";
              }
              e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

              l_rtf.X = 410;
              l_rtf.Width = 120;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

              l_rtf.X = 530;
              l_rtf.Width = 120;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

              l_rtf.X = 650;
              l_rtf.Width = 130;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

              l_rtf.X = 780;
              l_rtf.Width = 7;
              l_str = string.Empty;

                //步态
              intTop += 25;
              e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

              l_rtf.X = 70;
              l_rtf.Y = intTop - 10;
              l_rtf.Width = 220;
              e.Graphics.DrawString("步态  1 未见异常  2 异常  ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

              l_rtf.X = 290;
              l_rtf.Width = 120;
              // Gait, row top 445 by default, is dashed in the 12-month column, so this branch
              // never prints the record's gait fields. The 18, 24 and 30-month cells stay blank.
              e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

              l_rtf.X = 410;
              l_rtf.Width = 120;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

              l_rtf.X = 530;
              l_rtf.Width = 120;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

              l_rtf.X = 650;
              l_rtf.Width = 130;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

              l_rtf.X = 780;
              l_rtf.Width = 7;
              l_str = string.Empty;

                //佝偻病体征
              intTop += 25;
              // Rickets row top at 470 in the default layout. This row is 125 high, the tallest in
              // the grid.
              e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

              l_rtf.X = 70;
              l_rtf.Y = intTop;
              l_rtf.Width = 220;
              // The option list spans five lines, so Height rises to 130 and the row to 125 (25 +
              // 100). With Y = intTop the box centres at intTop + 65, which is 535 by default,
              // close to the row's middle at 532.5.
              l_rtf.Height = 130;
              e.Graphics.DrawString("佝偻病体征\n1 无   2 颅骨软化  3 方颅 \n4 枕秀  5 肋串珠  6 肋外翻 \n7 肋软骨沟 8 鸡胸 9 手镯征\n10 'O'型腿    11 ''X 型腿",
                  m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

              e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25 + 100);//画竖线

              // The result cell uses the same 130-high box, so the flag codes print centred
              // vertically in the tall row.
              l_rtf.X = 290;
              l_rtf.Width = 120;
              // m_strRachitis_chr is a flag string in which index 0 stands for option 1 (无) and
              // indexes 1–10 stand for options 2–11 (index 10 read only when present). It must be
              // non-null. Unless index 0 is '1', it
              // must also be at least ten characters long, or the indexing throws. When index 0 is
              // '1', only "1" prints and the other flags are not looked at.
              if (l_VO.m_strRachitis_chr[0] == '1')
              {
                  l_str = "1";
              }
              else
              {
                  if (l_VO.m_strRachitis_chr[1] == '1')
                  {
                      // Each set flag appends its code followed by a full-width comma. The +=
                      // chain needs l_str to be empty here, which the reset at the end of the 步态
                      // row guarantees. Example: '0100100001' builds "2，5，10，".
                      l_str +="2，" ;
                  }
                  if (l_VO.m_strRachitis_chr[2] == '1')
                  {
                      l_str += "3，";
                  }
                  if (l_VO.m_strRachitis_chr[3] == '1')
                  {
                      l_str +="4，" ;
                  }
                  if (l_VO.m_strRachitis_chr[4] == '1')
                  {
                      l_str +="5，";
                  }
                  if (l_VO.m_strRachitis_chr[5] == '1')
                  {
                      l_str += "6，";
                  }
                  if (l_VO.m_strRachitis_chr[6] == '1')
                  {
                      l_str += "7，";
                  }
                  if (l_VO.m_strRachitis_chr[7] == '1')
                  {
                      l_str += "8，";
                  }
                  if (l_VO.m_strRachitis_chr[8] == '1')
                  {
                      l_str += "9，";
                  }
                  if (l_VO.m_strRachitis_chr[9] == '1')
                  {
                      l_str += "10，";
                  }
                  if ((l_VO.m_strRachitis_chr.Length > 10) && (l_VO.m_strRachitis_chr[10] == '1'))
                  {
                      l_str += "11，";
                  }
                 
              }
              // TrimEnd strips the full-width comma left after the last set flag; an
              // ASCII comma would not be removed. Example: '0010000010' builds "3，9，" and prints
              // "3，9". With no flag set, the cell stays empty.
              l_str = l_str.TrimEnd('，');
                e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25 + 100); //画竖线

              l_rtf.X = 410;
              l_rtf.Width = 120;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25 + 100);//画竖线

              l_rtf.X = 530;
              l_rtf.Width = 120;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25 + 100);//画竖线

              l_rtf.X = 650;
              l_rtf.Width = 130;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

              l_rtf.X = 780;
              l_rtf.Width = 7;


                
              // Advances by the rickets row's 125, putting the hemoglobin row's top at 595 by
              // default. This is the last row inside the exam strip, so its top line still starts
              // at x 70.
              intTop += 25 + 100;
              e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

              l_rtf.X = 70;
              l_rtf.Y = intTop - 10;
              l_rtf.Width = 220;
              l_rtf.Height=50;
              // Height goes back to 50 with Y at intTop - 10. The final X of 20 with the 220 width
              // centres the label at 130, across the strip boundary at 70, because this label
              // spans the whole label column.
              l_rtf.X = 20;
              e.Graphics.DrawString("血红蛋白值(g/L)", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线
              l_rtf.X = 290;
              l_rtf.Width = 120;
              // The 12-month hemoglobin cell is dashed, so this branch prints no hemoglobin value.
              // The 24-month cell is dashed too, leaving only the 18 and 30-month columns open.
              e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

              l_rtf.X = 410;
              l_rtf.Width = 120;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

              l_rtf.X = 530;
              l_rtf.Width = 120;
              e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

              l_rtf.X = 650;
              l_rtf.Width = 130;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

              l_rtf.X = 780;
              l_rtf.Width = 7;


              // Advances to 620, the end of the exam strip. From this row on, horizontal lines
              // start at x 40 again, and this first one closes the strip under the 体格检查 label.
              intTop += 25;
              e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

              l_rtf.X = 40;
              l_rtf.Y = intTop - 10;
              l_rtf.Width = 250;
              // The final X of 25 with the 250 width centres the outdoor-activity label at 150.
              // Height is still 50 and Y is intTop - 10, so the text centres 15 units below the
              // row's top.
              l_rtf.X = 25;
              e.Graphics.DrawString("户外活动____________小时/日", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

              l_rtf.X = 290;
              l_rtf.Width = 120;
              // Outdoor hours. Zero leaves the cell blank, and any other value prints as plain
              // ToString output.
              if (l_VO.m_intActivity_int != 0)
              {
                  e.Graphics.DrawString(l_VO.m_intActivity_int.ToString() ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              }
              else
              {
                  e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              }
              e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

              l_rtf.X = 410;
              l_rtf.Width = 120;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

              l_rtf.X = 530;
              l_rtf.Width = 120;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

              l_rtf.X = 650;
              l_rtf.Width = 130;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

              l_rtf.X = 780;
              l_rtf.Width = 7;


              intTop += 25;
              e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

              l_rtf.X = 40;
              l_rtf.Y = intTop - 10;
              l_rtf.Width = 250;
              l_rtf.X = 20;
              e.Graphics.DrawString("服用维生素D _________IU/日", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

              l_rtf.X = 290;
              l_rtf.Width = 120;
              // Vitamin D dose uses the outdoor-activity rule. Zero is blank, and any other value
              // prints as its number.
              if (l_VO.m_intVitamind_int != 0)
              {
                  e.Graphics.DrawString(l_VO.m_intVitamind_int.ToString() ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              }
              else
              {
                  e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              }
              e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

              l_rtf.X = 410;
              l_rtf.Width = 120;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

              l_rtf.X = 530;
              l_rtf.Width = 120;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

              l_rtf.X = 650;
              l_rtf.Width = 130;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

              l_rtf.X = 780;
              l_rtf.Width = 7;
              l_str = string.Empty;

                //发育评估
              intTop += 25;
              e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

              l_rtf.X = 40;
              l_rtf.Y = intTop - 10;
              l_rtf.Width = 250;
              l_rtf.X = 20;
              e.Graphics.DrawString("发育评估   1 通过  2 未过", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

              l_rtf.X = 290;
              l_rtf.Width = 120;
              // Development assessment prints the stored code as is, with 1 or 2 offered on the
              // form. Zero leaves the cell blank, and no other value is checked or mapped.
              if (l_VO.m_intGrowthevaluate_int != 0)
              {
                  l_str = l_VO.m_intGrowthevaluate_int.ToString();
              }
              else
              {
                  l_str = "";
              }
              e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

              l_rtf.X = 410;
              l_rtf.Width = 120;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

              l_rtf.X = 530;
              l_rtf.Width = 120;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

              l_rtf.X = 650;
              l_rtf.Width = 130;
              // The 30-month development cell is dashed in every branch, so no branch prints an
              // assessment there.
              e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

              l_rtf.X = 780;
              l_rtf.Width = 7;
              l_str = string.Empty;

                //两次随访患病情况
              intTop += 25;
              e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

              l_rtf.X = 40;
              l_rtf.Y = intTop;
              // This label has two lines, so the box is 50 high and placed at Y = intTop, and the
              // row is 45 high like the fontanelle row. In the default layout it runs from 695 to
              // 740, with the label centred at 720.
              l_rtf.Height = 50;
              l_rtf.Width = 250;
              l_rtf.X = -10;
              e.Graphics.DrawString("两次随访患病情况      \n     1  不患病   2  患病", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25 + 20);//画竖线

              l_rtf.X = 290;
              l_rtf.Width = 120;
              // Illness between the two visits prints the stored code, with 1 or 2 offered on the
              // form. Zero leaves the cell blank.
              if (l_VO.m_intIllness_int != 0)
              {
                  l_str = l_VO.m_intIllness_int.ToString();
              }
              else
              {
                  l_str = "";
              }
              e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25 + 20); //画竖线

              l_rtf.X = 410;
              l_rtf.Width = 120;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25 + 20);//画竖线

              l_rtf.X = 530;
              l_rtf.Width = 120;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25 + 20);//画竖线

              l_rtf.X = 650;
              l_rtf.Width = 130;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

              l_rtf.X = 780;
              l_rtf.Width = 7;


              intTop += 25 + 20;
              // Row top for the free-text row, 740 in the default layout. Like the row above it is
              // 45 high.
              e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

              l_rtf.X = 40;
              l_rtf.Y = intTop - 10;
              l_rtf.Height = 50;
              l_rtf.Width = 250;
              l_rtf.X = -60;
              e.Graphics.DrawString("其他", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25 + 20);//画竖线

              l_rtf.X = 290;
              l_rtf.Width = 120;
              // The free-text note is centred in a 120-wide, 50-high box starting 10 units above
              // the row's top. Text wider than 120 wraps onto further lines within that box. Null
              // prints nothing.
              e.Graphics.DrawString(l_VO.m_strOther_vchr ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25 + 20); //画竖线

              l_rtf.X = 410;

              l_rtf.Width = 120;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25 + 20);//画竖线

              l_rtf.X = 530;
              l_rtf.Width = 120;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25 + 20);//画竖线

              l_rtf.X = 650;
              l_rtf.Width = 130;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

              l_rtf.X = 780;
              l_rtf.Width = 7;
              l_str = string.Empty;


                //转诊
              intTop += 25 + 20;
              // Advances by 45, so the referral row starts at 785 in the default layout. The
              // absolute y values 758, 767, 785 and 800 used in this row rely on that start.
              e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

              l_rtf.X = 40;
              l_rtf.Y = intTop;
              // Height 100 holds the three-line referral template. The row itself is 82 high (25 +
              // 57), so its dividers are 82 long and the cursor advances by 82 afterwards.
              l_rtf.Height = 100;
              l_rtf.Width = 250;
              l_rtf.X = -60;
              e.Graphics.DrawString("转诊", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25 + 57);//画竖线

              l_rtf.X = 290;
              l_rtf.Width = 120;
                // This template is drawn at Y = intTop. The other three columns use the absolute Y
                // 785, which equals intTop only while every row above keeps its current height.
                e.Graphics.DrawString("1 无 2 有   □\n原因：_______\n机构及科室：__________", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              // Referral. 1 prints "1" in a box centred at (394, 808). Any other non-zero code
              // prints "2" there, then the reason centred at x 360 and the receiving unit centred
              // at x 330. Those use boxes at absolute Y 767 and 800, each text pushed one line
              // down by its leading line break. 0 draws nothing. None of these positions follow
              // intTop.
              if (l_VO.m_intReferrals_int != 0)
              {
                  if (l_VO.m_intReferrals_int == 1)
                  {
                      l_str = "1";
                      l_rtf.X = 334;
                      l_rtf.Y = 758;
                      e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                  }
                  else
                  {
                      l_str = "2";
                      l_rtf.X = 334;
                      l_rtf.Y = 758;
                      e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                      l_rtf.X = 300;
                      l_rtf.Y = 767;
                      e.Graphics.DrawString("\n  " + l_VO.m_strReferralsreason_vchr, m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                      l_rtf.X = 270;
                      l_rtf.Y = 800;
                      e.Graphics.DrawString("\n   " + l_VO.m_strReferralsorganiz_vchr, m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                  }
              }
              else
              {
                  e.Graphics.DrawString("",m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              }

              e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25 + 57); //画竖线

              l_rtf.X = 410;
              l_rtf.Width = 120;
              // Absolute Y 785, this row's top in the default layout, places the 18-month template
              // where the 12-month one sits.
              l_rtf.Y=785;
              e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25 + 57);//画竖线

              l_rtf.X = 530;
              l_rtf.Width = 120;
              l_rtf.Y = 785;
              e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25 + 57);//画竖线

              l_rtf.X = 650;
              l_rtf.Width = 130;
              l_rtf.Y = 785;
              e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

              l_rtf.X = 780;
              l_rtf.Width = 7;
              l_str = string.Empty;


                //忠告
              intTop += 25+57;
              // Guidance row top at 867 in the default layout: 785 plus the referral row's 82.
              e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

              l_rtf.X = 40;
              l_rtf.Y = intTop;
              // The guidance row is 82 high with a 100-high text box, like the referral row. Its
              // label centres at x 65.
              l_rtf.Height = 100;
              l_rtf.Width = 250;
              l_rtf.X = -60;
              e.Graphics.DrawString("指导", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

              e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25 + 57);//画竖线
              l_rtf.X = 290;
              l_rtf.Width = 120;
                // The four-line template lists three guidance options and a blank line. The ticks
                // and the free-text guidance are drawn over it.
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, l_rtf,l_sfmt);
              // m_strGuide_chr is a flag string in which indexes 0, 1 and 2 stand for options 1, 2
              // and 3. A '1' at an index draws a tick. The string must be non-null and at least
              // three characters long, or the indexing throws. The ticks use X 255 (centre 315)
              // and absolute Y 840, 860 and 875, so their centres are at y 890, 910 and 925.
              if (l_VO.m_strGuide_chr[0] == '1')
              {

                  l_rtf.X = 255;
                  l_rtf.Y = 840;
                  e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              }
              if (l_VO.m_strGuide_chr[1] == '1')
              {
                  l_rtf.X = 255;
                  l_rtf.Y = 860;
                  e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              }
              if (l_VO.m_strGuide_chr[2] == '1')
              {
                  l_rtf.X = 255;
                  l_rtf.Y = 875;
                  e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              }
              l_rtf.X = 290;
              l_rtf.Y = intTop;
              // Three line breaks push m_strCare_vchr down to the template's fourth line, the
              // blank for other guidance. Y is set back to intTop first, because the ticks moved
              // it.
              e.Graphics.DrawString("\n\n\n" + l_VO.m_strCare_vchr, m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25 + 57); //画竖线

              l_rtf.X = 410;
              l_rtf.Width = 120;
              // The blank templates for the later columns use the absolute Y 865 rather than
              // intTop. In the default layout that is two units above this row's 867 start.
              l_rtf.Y = 865;
              e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25 + 57);//画竖线

              l_rtf.X = 530;
              l_rtf.Width = 120;
              l_rtf.Y = 865;
              e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25 + 57);//画竖线

              l_rtf.X = 650;
              l_rtf.Width = 130;
              l_rtf.Y = 865;
              e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

              l_rtf.X = 780;
              l_rtf.Width = 7;


              //下次随访日期
              intTop += 25+57;
              // Advances by 82 to 949, the next-visit row's top in the default layout.
              e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

              l_rtf.X = 40;
              // Height is still 100 from the guidance row, so Y = intTop - 35 puts the label's
              // centre at intTop + 15, inside this 25-high row. The same offset is used for the
              // two signature rows below.
              l_rtf.Y = intTop-35;
              l_rtf.Width = 250;
              l_rtf.X = -30;
              e.Graphics.DrawString("下次随访日期", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

              l_rtf.X = 290;
              l_rtf.Width = 120;
              // The next-visit date has no empty check. Whatever value the field holds is
              // formatted with the yyyy年MM月dd日 pattern, so a default value still prints as a full
              // date.
              e.Graphics.DrawString((l_VO.m_dtmNextCheckeDate_dat).ToString("yyyy年MM月dd日") ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

              l_rtf.X = 410;
              l_rtf.Width = 120;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

              l_rtf.X = 530;
              l_rtf.Width = 120;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

              l_rtf.X = 650;
              l_rtf.Width = 130;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

              l_rtf.X = 780;
              l_rtf.Width = 7;

              //随访医生签名
              intTop += 25;
              // Doctor-signature row top at 974 in the default layout.
              e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

              l_rtf.X = 40;
              l_rtf.Y = intTop-35;
              l_rtf.Width = 250;
              l_rtf.X = -30;
              e.Graphics.DrawString("随访医生签名", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

              l_rtf.X = 290;
              l_rtf.Width = 120;
              e.Graphics.DrawString(l_VO.m_strCheckDoctor_chr ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              // These three dividers are 50 long (25 + 25). They run through this row and the
              // family-signature row below, whose own code draws only the dividers at 290 and 410.
              e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25 + 25);//画竖线

              l_rtf.X = 410;
              l_rtf.Width = 120;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

              e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25+25);//画竖线

              l_rtf.X = 530;
              l_rtf.Width = 120;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25 + 25);//画竖线

              l_rtf.X = 650;
              l_rtf.Width = 130;
              e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

              l_rtf.X = 780;
              l_rtf.Width = 7;

              //服务对象监护人或家属签名

              intTop += 25;
              // Family-signature row top at 999. Its bottom is closed by the outer border at 1025,
              // since no later row draws a line.
              e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

              l_rtf.X = 40;
              l_rtf.Y = intTop-35;
              l_rtf.Width = 250;
              l_rtf.X =10;
              // The final X of 10 with the 250 width centres this long label at 135. Y = intTop -
              // 35 with Height 100 centres it at 1014, inside the 999–1024 row.
              e.Graphics.DrawString("服务对象监护人或家属签名", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

              l_rtf.X = 290;
              l_rtf.Width = 120;
              // The family signature prints in the 12-month column only, and null prints nothing.
              e.Graphics.DrawString(l_VO.m_strFAMILIESSIGNATURE_VCHR ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线
            }

            // Branch for the 18-month visit. It draws the same rows, heights and labels as the
            // 12-month branch, but the record fills column 410–530. The 12-month column keeps
            // blank cells and bare templates. It reads the same record field as the other
            // branches, so it never draws on top of another branch's output.
            if (m_objChildHealthCheckVo.m_strCheckage_vchr == "18月龄")
            {
                l_VOTWO = m_objChildHealthCheckVo;

                // The header starts from the layout box prepared before the branches: Y 100, Width
                // 250, Height 25. The label centres at 65, as in the other branches.
                l_rtf.X = -60;
                e.Graphics.DrawString("项目", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线
                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("12月龄", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("18月龄", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("24月龄", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 100;
                e.Graphics.DrawString("30月龄", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                l_rtf.X = 750;
                l_rtf.Width = 37;
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop;
                l_rtf.Width = 250;
                l_rtf.X = -50;
                e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线
                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                // The visit date goes in the 18-month column, centred at 470, printed as stored.
                // The 12, 24 and 30-month cells stay blank.
                e.Graphics.DrawString(l_VOTWO.m_strCheckedDate_dat ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop;
                l_rtf.Width = 250;
                l_rtf.X = -40;
                e.Graphics.DrawString("体重（kg）", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线
                l_rtf.X = 290;
                l_rtf.Width = 120;
                // In this branch the 12-month weight cell shows only the bare template.
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                // Same zero and grade rules as the 12-month weight, shifted into this column. The
                // value goes at X 375, centre 435, over the blank. The ticks go at X 410, 430 and
                // 450, centres 470, 490 and 510, for 上, 中 and 下.
                if (l_VOTWO.m_dblAvoirdupois_int != 0)
                {
                    l_rtf.X = 375;
                    e.Graphics.DrawString(l_VOTWO.m_dblAvoirdupois_int.ToString() ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    if (l_VOTWO.m_strAvoirdupoisGraded == "上")
                    {
                        l_rtf.X = 410;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    }
                    if (l_VOTWO.m_strAvoirdupoisGraded == "中")
                    {
                        l_rtf.X = 430;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    }
                    if (l_VOTWO.m_strAvoirdupoisGraded == "下")
                    {
                        l_rtf.X = 450;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop;
                l_rtf.Width = 250;
                l_rtf.X = -40;
                e.Graphics.DrawString("身长（cm）", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线
                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                // Length uses the same offsets in this column: value centred at 435 and ticks at
                // 470, 490 or 510. Zero draws nothing.
                if (l_VOTWO.m_intStature_int != 0)
                {
                    l_rtf.X = 375;
                    e.Graphics.DrawString(l_VOTWO.m_intStature_int.ToString() ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    if (l_VOTWO.m_strStatureGraded == "上")
                    {
                        l_rtf.X = 410;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    }
                    if (l_VOTWO.m_strStatureGraded == "中")
                    {
                        l_rtf.X = 430;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    }
                    if (l_VOTWO.m_strStatureGraded == "下")
                    {
                        l_rtf.X = 450;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 5;
                l_rtf.Y = intTop + 130;
                l_rtf.Width = 100;
                e.Graphics.DrawString("体", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                l_rtf.Y = intTop + 150;
                e.Graphics.DrawString("格", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                l_rtf.Y = intTop + 170;
                e.Graphics.DrawString("检", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                l_rtf.Y = intTop + 190;
                e.Graphics.DrawString("查", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                // Same strip divider as in the 12-month branch. The rows above it have identical
                // heights, so it again spans 200 to 619.
                e.Graphics.DrawLine(m_GridPen, 70, intTop, 70, intTop + 25 + 394);//画竖线


                //面色
                l_str = string.Empty;

                l_rtf.X = 70;
                l_rtf.Y = intTop;
                l_rtf.Width = 220;
                e.Graphics.DrawString("面色 1 红润 2 黄染 3 其他    ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                // Complexion uses the 12-month rule, printed in the 18-month column centred at
                // 470. 1 or 2 print the code, any other non-zero value prints "3" with the text,
                // and 0 prints nothing.
                if (l_VOTWO.m_intComplexion_int != 0)
                {
                    if (l_VOTWO.m_intComplexion_int == 1 || l_VOTWO.m_intComplexion_int == 2)
                    {
                        l_str = l_VOTWO.m_intComplexion_int.ToString();
                    }
                    else
                    {
                        l_str = "3  " + l_VOTWO.m_strComplexion_vchr;
                    }
                }
                else
                {
                    l_str = "";
                }
                e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;


                //皮肤
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 70;
                l_rtf.Y = intTop;
                l_rtf.Width = 220;
                e.Graphics.DrawString("皮肤  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                // Skin is dashed from 18 months on. The 12-month cell, the only open one, is left
                // blank in this branch.
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;

                //前囟
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 70;
                l_rtf.Y = intTop;
                l_rtf.Height = 50;
                l_rtf.Width = 220;
                e.Graphics.DrawString("前囟 1 闭合\n2 未闭 ____cm×_____cm", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25 + 20);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25 + 20); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                // Fontanelle uses the 12-month rule. 2 prints both measurements on a second line,
                // and any other non-zero code prints "1". The box is 50 high here, so the two
                // lines centre in the 45-high row.
                if (l_VOTWO.m_intHealthXimen_int != 0)
                {
                    if (l_VOTWO.m_intHealthXimen_int == 2)
                    {
                        l_str = "2 \n" + l_VOTWO.m_intBregma_h_int.ToString() + "cm ×" + l_VOTWO.m_intBregma_v_int.ToString() + "cm";
                    }
                    else
                        l_str = "1";
                }
                else
                {
                    l_str = "";
                }

                e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25 + 20);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25 + 20);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;

                //眼
                intTop += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 70;
                l_rtf.Y = intTop - 10;
                l_rtf.Width = 220;
                e.Graphics.DrawString("眼  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                // Eyes, in the 18-month column. 1 prints "1", any other non-zero code prints "2"
                // with the detail text, and 0 prints nothing.
                if (l_VOTWO.m_intEyes_int != 0)
                {
                    if (l_VOTWO.m_intEyes_int == 1)
                    {
                        l_str = "1";
                    }
                    else
                    {
                        l_str = "2   " + l_VOTWO.m_strEyes_vchr;
                    }
                }
                else
                {
                    l_str = "";
                }
                e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;


                //耳
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 70;
                l_rtf.Y = intTop - 10;
                l_rtf.Width = 220;
                e.Graphics.DrawString("耳  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                // Ears use the eye rule, with four spaces before the detail text instead of the
                // two used in the 12-month branch.
                if (l_VOTWO.m_intEars_int != 0)
                {
                    if (l_VOTWO.m_intEars_int == 1)
                    {
                        l_str = "1";
                    }
                    else
                    {
                        l_str = "2    " + l_VOTWO.m_strEARS_vchr;
                    }
                }
                else
                {
                    l_str = "";
                }
                e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;


                //出牙数（颗）
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 70;
                l_rtf.Y = intTop - 10;
                l_rtf.Width = 220;
                e.Graphics.DrawString("出牙数（颗）           ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
              
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                // Tooth count for 18 months. Zero leaves the cell blank, and any other value
                // prints as the number.
                if (l_VOTWO.m_intToothCount_int != 0)
                {
                    e.Graphics.DrawString(l_VOTWO.m_intToothCount_int.ToString() ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);


                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;


                //心肺
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 70;
                l_rtf.Y = intTop - 10;
                l_rtf.Width = 220;
                e.Graphics.DrawString("心肺  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                // Heart and lungs. 2 prints "2" with m_strHeart_vchr, any other non-zero code
                // prints "1", and 0 prints nothing.
                if (l_VOTWO.m_intHeartlung_int != 0)
                {
                    if (l_VOTWO.m_intHeartlung_int == 2)
                    {
                        l_str = "2   " + l_VOTWO.m_strHeart_vchr;
                    }
                    else
                    {
                        l_str = "1";
                    }

                }
                else
                {
                    l_str = "";
                }
                e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;

                //腹部
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 70;
                l_rtf.Y = intTop - 10;
                l_rtf.Width = 220;
                e.Graphics.DrawString("腹部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                // Abdomen follows the heart-and-lungs rule. 2 prints the detail text, and any
                // other non-zero code prints "1".
                if (l_VOTWO.m_intSinkfattiness_int != 0)
                {
                    if (l_VOTWO.m_intSinkfattiness_int == 2)
                    {
                        l_str = "2   " + l_VOTWO.m_strSinkFattiness_vchr;
                    }
                    else
                    {
                        l_str = "1";
                    }
                }
                else
                {
                    l_str = "";
                }
                e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;


                //四肢
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 70;
                l_rtf.Y = intTop - 10;
                l_rtf.Width = 220;
                e.Graphics.DrawString("四肢  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                // Limbs follow the eye rule. 1 prints "1", and any other non-zero code prints "2"
                // with m_strLimbs_vchr.
                if (l_VOTWO.m_intLimbs_int != 0)
                {
                    if (l_VOTWO.m_intLimbs_int == 1)
                    {
                        l_str = "1";
                    }
                    else
                    {
                        l_str = "2  " + l_VOTWO.m_strLimbs_vchr;
                    }
                }
                else
                {
                    l_str = "";
                }
                e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;

                //步态
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 70;
                l_rtf.Y = intTop - 10;
                l_rtf.Width = 220;
                e.Graphics.DrawString("步态  1 未见异常  2 异常  ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                // Gait is first open at 18 months. 1 prints "1", any other non-zero code prints
                // "2" with m_strWalk_vchr, and 0 prints nothing. l_str was reset after the limbs
                // row, so the rickets row after this one starts from the value set here and is
                // then reset too.
                if (l_VOTWO.m_intWalk_int != 0)
                {
                    if (l_VOTWO.m_intWalk_int == 1)
                    {
                        l_str = "1";
                    }
                    else
                    {
                        l_str = "2   " + l_VOTWO.m_strWalk_vchr;
                    }
                }
                else
                {
                    l_str = "";
                }
                e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;

                //佝偻病体征
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 70;
                l_rtf.Y = intTop;
                l_rtf.Width = 220;
                l_rtf.Height = 130;
                e.Graphics.DrawString("佝偻病体征\n1 无   2 颅骨软化  3 方颅 \n4 枕秀  5 肋串珠  6 肋外翻 \n7 肋软骨沟 8 鸡胸 9 手镯征\n10 'O'型腿    11 ''X 型腿",
                    m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25 + 100);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
               e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25 + 100); //画竖线

                l_rtf.X = 410;
                // The rickets result for 18 months goes in the 410 column with the 130-high box,
                // centring at (470, 535) in the default layout.
                l_rtf.Width = 120;
                // Same flag string as in the 12-month branch. It must be non-null, index 0 set
                // prints only "1", and otherwise indexes 1–10 are read, so at least ten characters
                // are needed.
                if (l_VOTWO.m_strRachitis_chr[0] == '1')
                {
                    l_str = "1";
                }
                else
                {
                    if (l_VOTWO.m_strRachitis_chr[1] == '1')
                    {
                        l_str += "2，";
                    }
                    if (l_VOTWO.m_strRachitis_chr[2] == '1')
                    {
                        l_str += "3，";
                    }
                    if (l_VOTWO.m_strRachitis_chr[3] == '1')
                    {
                        l_str += "4，";
                    }
                    if (l_VOTWO.m_strRachitis_chr[4] == '1')
                    {
                        l_str += "5，";
                    }
                    if (l_VOTWO.m_strRachitis_chr[5] == '1')
                    {
                        l_str += "6，";
                    }
                    if (l_VOTWO.m_strRachitis_chr[6] == '1')
                    {
                        l_str += "7，";
                    }
                    if (l_VOTWO.m_strRachitis_chr[7] == '1')
                    {
                        l_str += "8，";
                    }
                    if (l_VOTWO.m_strRachitis_chr[8] == '1')
                    {
                        l_str += "9，";
                    }
                    if (l_VOTWO.m_strRachitis_chr[9] == '1')
                    {
                        l_str += "10，";
                    }
                    if ((l_VOTWO.m_strRachitis_chr.Length > 10) && (l_VOTWO.m_strRachitis_chr[10] == '1'))
                    {
                        l_str += "11，";
                    }

                }
                l_str = l_str.TrimEnd('，');
                e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25 + 100);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25 + 100);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;



                // Advances by the rickets row's 125 to 595, the hemoglobin row, whose top line
                // still starts at x 70.
                intTop += 25 + 100;
                e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 70;
                l_rtf.Y = intTop - 10;
                l_rtf.Width = 220;
                l_rtf.Height = 50;
                l_rtf.X = 20;
                e.Graphics.DrawString("血红蛋白值(g/L)", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线
                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                // Hemoglobin is open at 18 months. A non-zero value prints as its number, and zero
                // draws nothing, leaving the cell blank. The 12 and 24-month cells are dashed.
                if (l_VOTWO.m_dblHematin_int != 0)
                {
                    e.Graphics.DrawString(l_VOTWO.m_dblHematin_int.ToString() ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;


                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop - 10;
                l_rtf.Width = 250;
                l_rtf.X = 25;
                e.Graphics.DrawString("户外活动____________小时/日", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                // Outdoor hours in the 18-month column, blank when zero.
                if (l_VOTWO.m_intActivity_int != 0)
                {
                    e.Graphics.DrawString(l_VOTWO.m_intActivity_int.ToString() ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;


                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop - 10;
                l_rtf.Width = 250;
                l_rtf.X = 20;
                e.Graphics.DrawString("服用维生素D _________IU/日", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                // Vitamin D dose in the 18-month column, blank when zero.
                if (l_VOTWO.m_intVitamind_int != 0)
                {
                    e.Graphics.DrawString(l_VOTWO.m_intVitamind_int.ToString() ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;

                //发育评估
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop - 10;
                l_rtf.Width = 250;
                l_rtf.X = 20;
                e.Graphics.DrawString("发育评估   1 通过  2 未过", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                // Development assessment prints the stored code, blank when zero.
                if (l_VOTWO.m_intGrowthevaluate_int != 0)
                {
                    l_str = l_VOTWO.m_intGrowthevaluate_int.ToString();
                }
                else
                {
                    l_str = "";
                }
                e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;

                //两次随访患病情况
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop;
                l_rtf.Height = 50;
                l_rtf.Width = 250;
                l_rtf.X = -10;
                e.Graphics.DrawString("两次随访患病情况      \n     1  不患病   2  患病", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25 + 20);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25 + 20); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                // Illness code for 18 months, blank when zero. The 50-high box at Y = intTop
                // centres it at 720 by default.
                if (l_VOTWO.m_intIllness_int != 0)
                {
                    l_str = l_VOTWO.m_intIllness_int.ToString();
                }
                else
                {
                    l_str = "";
                }
                e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25 + 20);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25 + 20);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;


                intTop += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop - 10;
                l_rtf.Height = 50;
                l_rtf.Width = 250;
                l_rtf.X = -60;
                e.Graphics.DrawString("其他", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25 + 20);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25 + 20); //画竖线

                l_rtf.X = 410;

                l_rtf.Width = 120;
                // The free-text note prints in the 18-month column, wrapping at the 120 width.
                e.Graphics.DrawString(l_VOTWO.m_strOther_vchr ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25 + 20);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25 + 20);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;


                //转诊
                intTop += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop;
                l_rtf.Height = 100;
                l_rtf.Width = 250;
                l_rtf.X = -60;
                e.Graphics.DrawString("转诊", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25 + 57);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：_______\n机构及科室：__________", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25 + 57); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                // The 18-month template uses the absolute Y 785, the row's top in the default
                // layout, so it lines up with the 12-month template drawn at intTop.
                l_rtf.Y = 785;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                // Referral marks for 18 months follow the 12-month rule, with each X moved right
                // into this column. The code box is at 455 (centre 515), the reason at 420 (480)
                // and the unit at 390 (450). The absolute Y values are 758, 768 and 800, so they
                // stay tied to the default layout.
                if (l_VOTWO.m_intReferrals_int != 0)
                {
                    if (l_VOTWO.m_intReferrals_int == 1)
                    {
                        l_str = "1";
                        l_rtf.X = 455;
                        l_rtf.Y = 758;
                        e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    }
                    else
                    {
                        l_str = "2";
                        l_rtf.X = 455;
                        l_rtf.Y = 758;
                        e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                        l_rtf.X = 420;
                        l_rtf.Y = 768;
                        e.Graphics.DrawString("\n  " + l_VOTWO.m_strReferralsreason_vchr, m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                        l_rtf.X = 390;
                        l_rtf.Y = 800;
                        e.Graphics.DrawString("\n   " + l_VOTWO.m_strReferralsorganiz_vchr, m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25 + 57); //画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                l_rtf.Y = 785;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25 + 57);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                l_rtf.Y = 785;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;

                //忠告
                intTop += 25 + 57;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop;
                l_rtf.Height = 100;
                l_rtf.Width = 250;
                l_rtf.X = -60;
                e.Graphics.DrawString("指导", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25 + 57);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25 + 57); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                l_rtf.Y = 865;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                // Guidance flags use the 12-month rule, with ticks at X 370 (centre 430) and
                // absolute Y 840, 860 and 875. m_strGuide_chr must be non-null and hold at least
                // three characters.
                if (l_VOTWO.m_strGuide_chr[0] == '1')
                {
                    l_rtf.X = 370;
                    l_rtf.Y = 840;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }
                if (l_VOTWO.m_strGuide_chr[1] == '1')
                {
                    l_rtf.X = 370;
                    l_rtf.Y = 860;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }
                if (l_VOTWO.m_strGuide_chr[2] == '1')
                {
                    l_rtf.X = 370;
                    l_rtf.Y = 875;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }
                l_rtf.X = 410;
                l_rtf.Y = 865;
                // The care text uses the absolute Y 865 with three line breaks, landing on the
                // template's last line in the 18-month column.
                e.Graphics.DrawString("\n\n\n" + l_VOTWO.m_strCare_vchr, m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25 + 57); //画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                l_rtf.Y = 865;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25 + 57);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                l_rtf.Y = 865;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;


                //下次随访日期
                intTop += 25 + 57;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop - 35;
                l_rtf.Width = 250;
                l_rtf.X = -30;
                e.Graphics.DrawString("下次随访日期", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                // The next-visit date in the 18-month column is always formatted, with no empty
                // check.
                e.Graphics.DrawString((l_VOTWO.m_dtmNextCheckeDate_dat).ToString("yyyy年MM月dd日") ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;

                //随访医生签名
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop - 35;
                l_rtf.Width = 250;
                l_rtf.X = -30;
                e.Graphics.DrawString("随访医生签名", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                // Dividers at 410, 530 and 650 are 50 long here, running through the family row
                // too.
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25 + 25);//画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                // The doctor's name prints in the 18-month column, and null prints nothing.
                e.Graphics.DrawString(l_VOTWO.m_strCheckDoctor_chr ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25 + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25 + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;

                //服务对象监护人或家属签名

                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop - 35;
                l_rtf.Width = 250;
                l_rtf.X = 10;
                e.Graphics.DrawString("服务对象监护人或家属签名", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                // The family signature goes in the 18-month column, centred at 470. This row draws
                // dividers only at 290 and 410. The 50-long lines from the doctor row supply those
                // at 530 and 650.
                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString(l_VOTWO.m_strFAMILIESSIGNATURE_VCHR ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线
            }

            // Branch for the 24-month visit. The record fills column 530–650. The 12 and 18-month
            // columns keep blank cells and bare templates, and row heights match the other
            // branches so the shared absolute y values still fit.
            if (m_objChildHealthCheckVo.m_strCheckage_vchr == "24月龄")
            {
                l_VOTHR = m_objChildHealthCheckVo;

                l_rtf.X = -60;
                e.Graphics.DrawString("项目", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线
                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("12月龄", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("18月龄", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("24月龄", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                // Here the 30-month header box is 130 wide, centring at 715 like the data cells
                // below. The other branches use 100.
                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("30月龄", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                l_rtf.X = 780;
                l_rtf.Width = 7;
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop;
                l_rtf.Width = 250;
                l_rtf.X = -50;
                e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线
                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                // The visit date goes in the 24-month column, centred at 590, printed as stored.
                e.Graphics.DrawString(l_VOTHR.m_strCheckedDate_dat ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop;
                l_rtf.Width = 250;
                l_rtf.X = -40;
                e.Graphics.DrawString("体重（kg）", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线
                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                // Weight for 24 months under the same zero and grade rules. The value goes at X
                // 495, centre 555. The ticks go at X 530, 550 and 570, centres 590, 610 and 630,
                // for 上, 中 and 下.
                if (l_VOTHR.m_dblAvoirdupois_int != 0)
                {
                    l_rtf.X = 495;
                    e.Graphics.DrawString(l_VOTHR.m_dblAvoirdupois_int.ToString() ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    if (l_VOTHR.m_strAvoirdupoisGraded == "上")
                    {
                        l_rtf.X = 530;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    }
                    if (l_VOTHR.m_strAvoirdupoisGraded == "中")
                    {
                        l_rtf.X = 550;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    }
                    if (l_VOTHR.m_strAvoirdupoisGraded == "下")
                    {
                        l_rtf.X = 570;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop;
                l_rtf.Width = 250;
                l_rtf.X = -40;
                e.Graphics.DrawString("身长（cm）", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线
                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                // Length uses the same offsets in this column: value centred at 555 and ticks at
                // 590, 610 or 630.
                if (l_VOTHR.m_intStature_int != 0)
                {
                    l_rtf.X = 495;
                    e.Graphics.DrawString(l_VOTHR.m_intStature_int.ToString() ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    if (l_VOTHR.m_strStatureGraded == "上")
                    {
                        l_rtf.X = 530;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    }
                    if (l_VOTHR.m_strStatureGraded == "中")
                    {
                        l_rtf.X = 550;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    }
                    if (l_VOTHR.m_strStatureGraded == "下")
                    {
                        l_rtf.X = 570;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 5;
                l_rtf.Y = intTop + 130;
                l_rtf.Width = 100;
                e.Graphics.DrawString("体", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                l_rtf.Y = intTop + 150;
                e.Graphics.DrawString("格", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                l_rtf.Y = intTop + 170;
                e.Graphics.DrawString("检", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                l_rtf.Y = intTop + 190;
                e.Graphics.DrawString("查", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 70, intTop, 70, intTop + 25 + 394);//画竖线


                //面色
                l_str = string.Empty;

                l_rtf.X = 70;
                l_rtf.Y = intTop;
                l_rtf.Width = 220;
                e.Graphics.DrawString("面色 1 红润 2 黄染 3 其他    ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                // Complexion uses the 12-month rule, printed in the 24-month column.
                if (l_VOTHR.m_intComplexion_int != 0)
                {
                    if (l_VOTHR.m_intComplexion_int == 1 || l_VOTHR.m_intComplexion_int == 2)
                    {
                        l_str = l_VOTHR.m_intComplexion_int.ToString();
                    }
                    else
                    {
                        l_str = "3  " + l_VOTHR.m_strComplexion_vchr;
                    }
                }
                else
                {
                    l_str = "";
                }
                e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;


                //皮肤
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 70;
                l_rtf.Y = intTop;
                l_rtf.Width = 220;
                e.Graphics.DrawString("皮肤  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;

                //前囟
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 70;
                l_rtf.Y = intTop;
                l_rtf.Height = 50;
                l_rtf.Width = 220;
                e.Graphics.DrawString("前囟 1 闭合\n2 未闭 ____cm×_____cm", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25 + 20);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25 + 20); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25 + 20);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                // The fontanelle is dashed at 24 and 30 months, so this branch prints no
                // fontanelle value. The 12 and 18-month cells are blank.
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25 + 20);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;

                //眼
                intTop += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 70;
                l_rtf.Y = intTop - 10;
                l_rtf.Width = 220;
                e.Graphics.DrawString("眼  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                // Eyes in the 24-month column. 1 prints "1", any other non-zero code prints "2"
                // with the detail text, and 0 prints nothing.
                if (l_VOTHR.m_intEyes_int != 0)
                {
                    if (l_VOTHR.m_intEyes_int == 1)
                    {
                        l_str = "1";
                    }
                    else
                    {
                        l_str = "2   " + l_VOTHR.m_strEyes_vchr;
                    }
                }
                else
                {
                    l_str = "";
                }
                e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;


                //耳
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 70;
                l_rtf.Y = intTop - 10;
                l_rtf.Width = 220;
                e.Graphics.DrawString("耳  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                // Ears use the same rule as the eyes, in the 24-month column.
                if (l_VOTHR.m_intEars_int != 0)
                {
                    if (l_VOTHR.m_intEars_int == 1)
                    {
                        l_str = "1";
                    }
                    else
                    {
                        l_str = "2    " + l_VOTHR.m_strEARS_vchr;
                    }
                }
                else
                {
                    l_str = "";
                }
                e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;


                //出牙数（颗）
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 70;
                l_rtf.Y = intTop - 10;
                l_rtf.Width = 220;
                e.Graphics.DrawString("出牙数（颗）           ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString(l_VOTHR.m_intToothCount_int.ToString() ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;


                //心肺
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 70;
                l_rtf.Y = intTop - 10;
                l_rtf.Width = 220;
                e.Graphics.DrawString("心肺  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                // Heart and lungs. 2 prints "2" with the detail text, and any other non-zero code
                // prints "1".
                if (l_VOTHR.m_intHeartlung_int != 0)
                {
                    if (l_VOTHR.m_intHeartlung_int == 2)
                    {
                        l_str = "2   " + l_VOTHR.m_strHeart_vchr;
                    }
                    else
                    {
                        l_str = "1";
                    }

                }
                else
                {
                    l_str = "";
                }
                e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;

                //腹部
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 70;
                l_rtf.Y = intTop - 10;
                l_rtf.Width = 220;
                e.Graphics.DrawString("腹部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                // Abdomen uses the heart-and-lungs rule in the 24-month column.
                if (l_VOTHR.m_intSinkfattiness_int != 0)
                {
                    if (l_VOTHR.m_intSinkfattiness_int == 2)
                    {
                        l_str = "2   " + l_VOTHR.m_strSinkFattiness_vchr;
                    }
                    else
                    {
                        l_str = "1";
                    }
                }
                else
                {
                    l_str = "";
                }
                e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;


                //四肢
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 70;
                l_rtf.Y = intTop - 10;
                l_rtf.Width = 220;
                e.Graphics.DrawString("四肢  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                // Limbs. 1 prints "1", and any other non-zero code prints "2" with
                // m_strLimbs_vchr.
                if (l_VOTHR.m_intLimbs_int != 0)
                {
                    if (l_VOTHR.m_intLimbs_int == 1)
                    {
                        l_str = "1";
                    }
                    else
                    {
                        l_str = "2  " + l_VOTHR.m_strLimbs_vchr;
                    }
                }
                else
                {
                    l_str = "";
                }
                e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;

                //步态
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 70;
                l_rtf.Y = intTop - 10;
                l_rtf.Width = 220;
                e.Graphics.DrawString("步态  1 未见异常  2 异常  ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                // Gait in the 24-month column. 1 prints "1", any other non-zero code prints "2"
                // with m_strWalk_vchr, and 0 prints nothing.
                if (l_VOTHR.m_intWalk_int != 0)
                {
                    if (l_VOTHR.m_intWalk_int == 1)
                    {
                        l_str = "1";
                    }
                    else
                    {
                        l_str = "2   " + l_VOTHR.m_strWalk_vchr;
                    }
                }
                else
                {
                    l_str = "";
                }
                e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;

                //佝偻病体征
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 70;
                l_rtf.Y = intTop;
                l_rtf.Width = 220;
                l_rtf.Height = 130;
                e.Graphics.DrawString("佝偻病体征\n1 无   2 颅骨软化  3 方颅 \n4 枕秀  5 肋串珠  6 肋外翻 \n7 肋软骨沟 8 鸡胸 9 手镯征\n10 'O'型腿    11 ''X 型腿",
                    m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25 + 100);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25 + 100); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25 + 100);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                // The flag string must be non-null; unless index 0 is '1', indexes 1–10 are read,
                // so ten characters are needed.
                if (l_VOTHR.m_strRachitis_chr[0] == '1')
                {
                    l_str = "1";
                }
                else
                {
                    if (l_VOTHR.m_strRachitis_chr[1] == '1')
                    {
                        // Plain assignment instead of +=. Index 1 is the first code that can be
                        // added, so this gives the same result as appending to the empty l_str
                        // left by the gait row's reset.
                        l_str = "2，";
                    }
                    if (l_VOTHR.m_strRachitis_chr[2] == '1')
                    {
                        l_str += "3，";
                    }
                    if (l_VOTHR.m_strRachitis_chr[3] == '1')
                    {
                        l_str += "4，";
                    }
                    if (l_VOTHR.m_strRachitis_chr[4] == '1')
                    {
                        l_str += "5，";
                    }
                    if (l_VOTHR.m_strRachitis_chr[5] == '1')
                    {
                        l_str += "6，";
                    }
                    if (l_VOTHR.m_strRachitis_chr[6] == '1')
                    {
                        l_str += "7，";
                    }
                    if (l_VOTHR.m_strRachitis_chr[7] == '1')
                    {
                        l_str += "8，";
                    }
                    if (l_VOTHR.m_strRachitis_chr[8] == '1')
                    {
                        l_str += "9，";
                    }
                    if (l_VOTHR.m_strRachitis_chr[9] == '1')
                    {
                        l_str += "10，";
                    }
                    if ((l_VOTHR.m_strRachitis_chr.Length > 10) && (l_VOTHR.m_strRachitis_chr[10] == '1'))
                    {
                        l_str += "11，";
                    }

                }
                // This strips the trailing full-width comma left after the last set flag.
                l_str = l_str.TrimEnd('，');
                e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25 + 100);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;



                intTop += 25 + 100;
                e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 70;
                l_rtf.Y = intTop - 10;
                l_rtf.Width = 220;
                l_rtf.Height = 50;
                l_rtf.X = 20;
                e.Graphics.DrawString("血红蛋白值(g/L)", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线
                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                // The 18-month hemoglobin cell is blank and the 24-month cell is dashed, so this
                // branch prints no hemoglobin value.
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;


                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop - 10;
                l_rtf.Width = 250;
                l_rtf.X = 25;
                e.Graphics.DrawString("户外活动____________小时/日", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                // Outdoor hours for 24 months, blank when zero.
                if (l_VOTHR.m_intActivity_int != 0)
                {
                    e.Graphics.DrawString(l_VOTHR.m_intActivity_int.ToString() ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;


                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop - 10;
                l_rtf.Width = 250;
                l_rtf.X = 20;
                e.Graphics.DrawString("服用维生素D _________IU/日", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                // Vitamin D dose for 24 months, blank when zero.
                if (l_VOTHR.m_intVitamind_int != 0)
                {
                    e.Graphics.DrawString(l_VOTHR.m_intVitamind_int.ToString() ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;

                //发育评估
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop - 10;
                l_rtf.Width = 250;
                l_rtf.X = 20;
                e.Graphics.DrawString("发育评估   1 通过  2 未过", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                // Development assessment for 24 months prints the stored code, blank when zero.
                if (l_VOTHR.m_intGrowthevaluate_int != 0)
                {
                    l_str = l_VOTHR.m_intGrowthevaluate_int.ToString();
                }
                else
                {
                    l_str = "";
                }
                e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;

                //两次随访患病情况
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop;
                l_rtf.Height = 50;
                l_rtf.Width = 250;
                l_rtf.X = -10;
                e.Graphics.DrawString("两次随访患病情况      \n     1  不患病   2  患病", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25 + 20);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25 + 20); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25 + 20);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                // Illness code for 24 months, blank when zero.
                if (l_VOTHR.m_intIllness_int != 0)
                {
                    l_str = l_VOTHR.m_intIllness_int.ToString();
                }
                else
                {
                    l_str = "";
                }
                e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25 + 20);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;


                intTop += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop - 10;
                l_rtf.Height = 50;
                l_rtf.Width = 250;
                l_rtf.X = -60;
                e.Graphics.DrawString("其他", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25 + 20);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25 + 20); //画竖线

                l_rtf.X = 410;

                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25 + 20);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                // The free-text note prints in the 24-month column.
                e.Graphics.DrawString(l_VOTHR.m_strOther_vchr ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25 + 20);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;


                //转诊
                intTop += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop;
                l_rtf.Height = 100;
                l_rtf.Width = 250;
                l_rtf.X = -60;
                e.Graphics.DrawString("转诊", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25 + 57);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：_______\n机构及科室：__________", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25 + 57); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                l_rtf.Y = 785;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25 + 57);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                l_rtf.Y = 785;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                // Referral marks for 24 months use absolute Y 758, 768 and 800. For code 1 the box
                // at X 575 keeps width 120 and centres at 635. For other non-zero codes the width
                // first widens to 160, moving the code's centre to 655. The reason then centres at
                // 605 and the unit at 580, still 160 wide.
                if (l_VOTHR.m_intReferrals_int != 0)
                {
                    if (l_VOTHR.m_intReferrals_int == 1)
                    {
                        l_str = "1";
                        l_rtf.X = 575;
                        l_rtf.Y = 758;
                        e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    }
                    else
                    {
                        l_str = "2";
                        l_rtf.X = 575;
                        l_rtf.Y = 758;
                        l_rtf.Width = 160;
                        e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                        l_rtf.X = 525;
                        l_rtf.Y = 768;
                        e.Graphics.DrawString("\n  " + l_VOTHR.m_strReferralsreason_vchr, m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                        l_rtf.X = 500;
                        l_rtf.Y = 800;
                        e.Graphics.DrawString("\n   " + l_VOTHR.m_strReferralsorganiz_vchr, m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25 + 57);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                l_rtf.Y = 785;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;


                //忠告
                intTop += 25 + 57;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop;
                l_rtf.Height = 100;
                l_rtf.Width = 250;
                l_rtf.X = -60;
                e.Graphics.DrawString("指导", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25 + 57);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25 + 57); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                l_rtf.Y = 865;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25 + 57);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                l_rtf.Y = 865;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                // Guidance ticks for 24 months at X 490 (centre 550) with the absolute Y values
                // 840, 860 and 875. The string needs at least three characters.
                if (l_VOTHR.m_strGuide_chr[0] == '1')
                {
                    l_rtf.X = 490;
                    l_rtf.Y = 840;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }
                if (l_VOTHR.m_strGuide_chr[1] == '1')
                {
                    l_rtf.X = 490;
                    l_rtf.Y = 860;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }
                if (l_VOTHR.m_strGuide_chr[2] == '1')
                {
                    l_rtf.X = 490;
                    l_rtf.Y = 875;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }
                l_rtf.X = 530;
                l_rtf.Y = 865;
                // The care text lands on the template's last line in the 24-month column, from
                // absolute Y 865.
                e.Graphics.DrawString("\n\n\n" + l_VOTHR.m_strCare_vchr, m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25 + 57); //画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                l_rtf.Y = 865;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;


                //下次随访日期
                intTop += 25 + 57;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop - 35;
                l_rtf.Width = 250;
                l_rtf.X = -30;
                e.Graphics.DrawString("下次随访日期", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                // The next-visit date in the 24-month column is always formatted.
                e.Graphics.DrawString((l_VOTHR.m_dtmNextCheckeDate_dat).ToString("yyyy年MM月dd日") ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;

                //随访医生签名
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop - 35;
                l_rtf.Width = 250;
                l_rtf.X = -30;
                e.Graphics.DrawString("随访医生签名", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                // These dividers are 50 long and run through the family row below.
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25 + 25);//画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25 + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                // The doctor's name prints in the 24-month column.
                e.Graphics.DrawString(l_VOTHR.m_strCheckDoctor_chr ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25 + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;

                //服务对象监护人或家属签名

                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop - 35;
                l_rtf.Width = 250;
                l_rtf.X = 10;
                e.Graphics.DrawString("服务对象监护人或家属签名", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                // The family signature goes in the 24-month column, centred at 590. This row draws
                // only the divider at 290. The doctor row's 50-long lines supply the others.
                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString(l_VOTHR.m_strFAMILIESSIGNATURE_VCHR ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
            }

            // Branch for the 30-month visit. The record fills the last column, 650–780, whose
            // cells are 130 wide, so a centre there is at X + 65. The earlier columns keep blank
            // cells and bare templates.
            if (m_objChildHealthCheckVo.m_strCheckage_vchr == "30月龄")
            {
                l_VOFOU = m_objChildHealthCheckVo;

                l_rtf.X = -60;
                e.Graphics.DrawString("项目", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线
                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("12月龄", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("18月龄", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("24月龄", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                // The 30-month header box is 100 wide here, centring at 700.
                l_rtf.Width = 100;
                e.Graphics.DrawString("30月龄", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                l_rtf.X = 750;
                l_rtf.Width = 37;
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop;
                l_rtf.Width = 250;
                l_rtf.X = -50;
                e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线
                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                // The visit date goes in the 30-month column, centred at 715.
                e.Graphics.DrawString(l_VOFOU.m_strCheckedDate_dat ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop;
                l_rtf.Width = 250;
                l_rtf.X = -40;
                e.Graphics.DrawString("体重（kg）", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线
                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                // Weight for 30 months, with the 130 width still set. The value goes at X 615,
                // centre 680. The ticks go at X 650, 670 and 690, centres 715, 735 and 755, under
                // the same zero and grade rules.
                if (l_VOFOU.m_dblAvoirdupois_int != 0)
                {
                    l_rtf.X = 615;
                    e.Graphics.DrawString(l_VOFOU.m_dblAvoirdupois_int.ToString() ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    if (l_VOFOU.m_strAvoirdupoisGraded == "上")
                    {
                        l_rtf.X = 650;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    }
                    if (l_VOFOU.m_strAvoirdupoisGraded == "中")
                    {
                        l_rtf.X = 670;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    }
                    if (l_VOFOU.m_strAvoirdupoisGraded == "下")
                    {
                        l_rtf.X = 690;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }

                l_rtf.X = 780;
                l_rtf.Width = 7;
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop;
                l_rtf.Width = 250;
                l_rtf.X = -40;
                e.Graphics.DrawString("身长（cm）", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线
                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                // Length uses the same offsets: value centred at 680 and ticks at 715, 735 or 755.
                if (l_VOFOU.m_intStature_int != 0)
                {
                    l_rtf.X = 615;
                    e.Graphics.DrawString(l_VOFOU.m_intStature_int.ToString() ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    if (l_VOFOU.m_strStatureGraded == "上")
                    {
                        l_rtf.X = 650;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    }
                    if (l_VOFOU.m_strStatureGraded == "中")
                    {
                        l_rtf.X = 670;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    }
                    if (l_VOFOU.m_strStatureGraded == "下")
                    {
                        l_rtf.X = 690;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }

                l_rtf.X = 780;
                l_rtf.Width = 7;
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 5;
                l_rtf.Y = intTop + 130;
                l_rtf.Width = 100;
                e.Graphics.DrawString("体", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                l_rtf.Y = intTop + 150;
                e.Graphics.DrawString("格", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                l_rtf.Y = intTop + 170;
                e.Graphics.DrawString("检", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                l_rtf.Y = intTop + 190;
                e.Graphics.DrawString("查", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 70, intTop, 70, intTop + 25 + 394);//画竖线


                //面色
                l_str = string.Empty;

                l_rtf.X = 70;
                l_rtf.Y = intTop;
                l_rtf.Width = 220;
                e.Graphics.DrawString("面色 1 红润 2 黄染 3 其他    ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                // Complexion in the 30-month column follows the 12-month rule.
                if (l_VOFOU.m_intComplexion_int != 0)
                {
                    if (l_VOFOU.m_intComplexion_int == 1 || l_VOFOU.m_intComplexion_int == 2)
                    {
                        l_str = l_VOFOU.m_intComplexion_int.ToString();
                    }
                    else
                    {
                        l_str = "3  " + l_VOFOU.m_strComplexion_vchr;
                    }
                }
                else
                {
                    l_str = "";
                }
                e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;


                //皮肤
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 70;
                l_rtf.Y = intTop;
                l_rtf.Width = 220;
                e.Graphics.DrawString("皮肤  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;

                //前囟
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 70;
                l_rtf.Y = intTop;
                l_rtf.Height = 50;
                l_rtf.Width = 220;
                e.Graphics.DrawString("前囟 1 闭合\n2 未闭 ____cm×_____cm", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25 + 20);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25 + 20); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25 + 20);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25 + 20);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;

                //眼
                intTop += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 70;
                l_rtf.Y = intTop - 10;
                l_rtf.Width = 220;
                e.Graphics.DrawString("眼  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                // Eyes in the 30-month column. 1 prints "1", any other non-zero code prints "2"
                // with the detail text.
                if (l_VOFOU.m_intEyes_int != 0)
                {
                    if (l_VOFOU.m_intEyes_int == 1)
                    {
                        l_str = "1";
                    }
                    else
                    {
                        l_str = "2   " + l_VOFOU.m_strEyes_vchr;
                    }
                }
                else
                {
                    l_str = "";
                }
                e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;


                //耳
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 70;
                l_rtf.Y = intTop - 10;
                l_rtf.Width = 220;
                e.Graphics.DrawString("耳  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                // Ears use the eye rule in the 30-month column.
                if (l_VOFOU.m_intEars_int != 0)
                {
                    if (l_VOFOU.m_intEars_int == 1)
                    {
                        l_str = "1";
                    }
                    else
                    {
                        l_str = "2    " + l_VOFOU.m_strEARS_vchr;
                    }
                }
                else
                {
                    l_str = "";
                }
                e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;


                //出牙数（颗）
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 70;
                l_rtf.Y = intTop - 10;
                l_rtf.Width = 220;
                e.Graphics.DrawString("出牙数（颗）           ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                // Tooth count for 30 months, blank when zero.
                if (l_VOFOU.m_intToothCount_int != 0)
                {
                    e.Graphics.DrawString(l_VOFOU.m_intToothCount_int.ToString() ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;


                //心肺
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 70;
                l_rtf.Y = intTop - 10;
                l_rtf.Width = 220;
                e.Graphics.DrawString("心肺  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                // Heart and lungs. 2 prints the detail text, and any other non-zero code prints
                // "1".
                if (l_VOFOU.m_intHeartlung_int != 0)
                {
                    if (l_VOFOU.m_intHeartlung_int == 2)
                    {
                        l_str = "2   " + l_VOFOU.m_strHeart_vchr;
                    }
                    else
                    {
                        l_str = "1";
                    }

                }
                else
                {
                    l_str = "";
                }
                e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;

                //腹部
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 70;
                l_rtf.Y = intTop - 10;
                l_rtf.Width = 220;
                e.Graphics.DrawString("腹部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                // Abdomen follows the heart-and-lungs rule.
                if (l_VOFOU.m_intSinkfattiness_int != 0)
                {
                    if (l_VOFOU.m_intSinkfattiness_int == 2)
                    {
                        l_str = "2   " + l_VOFOU.m_strSinkFattiness_vchr;
                    }
                    else
                    {
                        l_str = "1";
                    }
                }
                else
                {
                    l_str = "";
                }
                e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;


                //四肢
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 70;
                l_rtf.Y = intTop - 10;
                l_rtf.Width = 220;
                e.Graphics.DrawString("四肢  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                // Limbs: 1 prints "1", and any other non-zero code prints "2" with m_strLimbs_vchr.
                if (l_VOFOU.m_intLimbs_int != 0)
                {
                    if (l_VOFOU.m_intLimbs_int == 1)
                    {
                        l_str = "1";
                    }
                    else
                    {
                        l_str = "2  " + l_VOFOU.m_strLimbs_vchr;
                    }
                }
                else
                {
                    l_str = "";
                }
                e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;

                //步态
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 70;
                l_rtf.Y = intTop - 10;
                l_rtf.Width = 220;
                e.Graphics.DrawString("步态  1 未见异常  2 异常  ", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                // Gait in the 30-month column. 1 prints "1", any other non-zero code prints "2"
                // with m_strWalk_vchr.
                if (l_VOFOU.m_intWalk_int != 0)
                {
                    if (l_VOFOU.m_intWalk_int == 1)
                    {
                        l_str = "1";
                    }
                    else
                    {
                        l_str = "2   " + l_VOFOU.m_strWalk_vchr;
                    }
                }
                else
                {
                    l_str = "";
                }
                e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;

                //佝偻病体征
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 70;
                l_rtf.Y = intTop;
                l_rtf.Width = 220;
                l_rtf.Height = 130;
                e.Graphics.DrawString("佝偻病体征\n1 无   2 颅骨软化  3 方颅 \n4 枕秀  5 肋串珠  6 肋外翻 \n7 肋软骨沟 8 鸡胸 9 手镯征\n10 'O'型腿    11 ''X 型腿",
                    m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25 + 100);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25 + 100); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25 + 100);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25 + 100);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                // The flag string must be non-null; unless index 0 is '1', indexes 1–10 are read,
                // so ten characters are needed.
                if (l_VOFOU.m_strRachitis_chr[0] == '1')
                {
                    l_str = "1";
                }
                else
                {
                    if (l_VOFOU.m_strRachitis_chr[1] == '1')
                    {
                        // Plain assignment, as in the 24-month branch. It matches appending to the
                        // empty l_str left by the gait row.
                        l_str = "2，";
                    }
                    if (l_VOFOU.m_strRachitis_chr[2] == '1')
                    {
                        l_str += "3，";
                    }
                    if (l_VOFOU.m_strRachitis_chr[3] == '1')
                    {
                        l_str += "4，";
                    }
                    if (l_VOFOU.m_strRachitis_chr[4] == '1')
                    {
                        l_str += "5，";
                    }
                    if (l_VOFOU.m_strRachitis_chr[5] == '1')
                    {
                        l_str += "6，";
                    }
                    if (l_VOFOU.m_strRachitis_chr[6] == '1')
                    {
                        l_str += "7，";
                    }
                    if (l_VOFOU.m_strRachitis_chr[7] == '1')
                    {
                        l_str += "8，";
                    }
                    if (l_VOFOU.m_strRachitis_chr[8] == '1')
                    {
                        l_str += "9，";
                    }
                    if (l_VOFOU.m_strRachitis_chr[9] == '1')
                    {
                        l_str += "10，";
                    }
                    if ((l_VOFOU.m_strRachitis_chr.Length > 10) && (l_VOFOU.m_strRachitis_chr[10] == '1'))
                    {
                        l_str += "11，";
                    }

                }
                // This strips the trailing full-width comma left after the last set flag.
                l_str = l_str.TrimEnd('，');
                e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;



                intTop += 25 + 100;
                e.Graphics.DrawLine(m_GridPen, 70, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 70;
                l_rtf.Y = intTop - 10;
                l_rtf.Width = 220;
                l_rtf.Height = 50;
                l_rtf.X = 20;
                e.Graphics.DrawString("血红蛋白值(g/L)", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线
                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                // Hemoglobin is open at 30 months. A non-zero value prints as its number, and zero
                // leaves the cell blank.
                if (l_VOFOU.m_dblHematin_int != 0)
                {
                    e.Graphics.DrawString(l_VOFOU.m_dblHematin_int.ToString() ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }

                l_rtf.X = 780;
                l_rtf.Width = 7;


                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop - 10;
                l_rtf.Width = 250;
                l_rtf.X = 25;
                e.Graphics.DrawString("户外活动____________小时/日", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                // Outdoor hours for 30 months, blank when zero.
                if (l_VOFOU.m_intActivity_int != 0)
                {
                    e.Graphics.DrawString(l_VOFOU.m_intActivity_int.ToString() ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }

                l_rtf.X = 780;
                l_rtf.Width = 7;


                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop - 10;
                l_rtf.Width = 250;
                l_rtf.X = 20;
                e.Graphics.DrawString("服用维生素D _________IU/日", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                // Vitamin D dose for 30 months, blank when zero.
                if (l_VOFOU.m_intVitamind_int != 0)
                {
                    e.Graphics.DrawString(l_VOFOU.m_intVitamind_int.ToString() ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }


                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;

                //发育评估
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop - 10;
                l_rtf.Width = 250;
                l_rtf.X = 20;
                e.Graphics.DrawString("发育评估   1 通过  2 未过", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                // The 30-month development cell is dashed, so this branch prints no assessment.
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;

                //两次随访患病情况
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop;
                l_rtf.Height = 50;
                l_rtf.Width = 250;
                l_rtf.X = -10;
                e.Graphics.DrawString("两次随访患病情况      \n     1  不患病   2  患病", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25 + 20);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25 + 20); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25 + 20);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25 + 20);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                // Illness code for 30 months, blank when zero.
                if (l_VOFOU.m_intIllness_int != 0)
                {
                    l_str = l_VOFOU.m_intIllness_int.ToString();
                }
                else
                {
                    l_str = "";
                }
                e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;


                intTop += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop - 10;
                l_rtf.Height = 50;
                l_rtf.Width = 250;
                l_rtf.X = -60;
                e.Graphics.DrawString("其他", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25 + 20);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25 + 20); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25 + 20);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25 + 20);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                // The free-text note prints in the 30-month column, wrapping at the 130 width.
                e.Graphics.DrawString(l_VOFOU.m_strOther_vchr ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;


                //转诊
                intTop += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop;
                l_rtf.Height = 100;
                l_rtf.Width = 250;
                l_rtf.X = -60;
                e.Graphics.DrawString("转诊", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25 + 57);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：_______\n机构及科室：__________", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25 + 57); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                // In this branch the 18 and 24-month templates are drawn at Y = intTop. In the
                // default layout that is the same 785 the other branches write as a constant.
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25 + 57);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25 + 57);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                // The 30-month template uses the absolute Y 785.
                l_rtf.Y = 785;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                // Referral marks for 30 months use absolute Y 758, 768 and 800. The code goes at X
                // 695, centre 760 with the 130 width, and the reason at 655, centre 720. The
                // unit's box widens to 160 before drawing, centring it at 710.
                if (l_VOFOU.m_intReferrals_int != 0)
                {
                    if (l_VOFOU.m_intReferrals_int == 1)
                    {
                        l_str = "1";
                        l_rtf.X = 695;
                        l_rtf.Y = 758;
                        e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    }
                    else
                    {
                        l_str = "2";
                        l_rtf.X = 695;
                        l_rtf.Y = 758;
                        e.Graphics.DrawString(l_str ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                        l_rtf.X = 655;
                        l_rtf.Y = 768;
                        e.Graphics.DrawString("\n  " + l_VOFOU.m_strReferralsreason_vchr, m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                        l_rtf.X = 630;
                        l_rtf.Y = 800;
                        l_rtf.Width = 160;
                        e.Graphics.DrawString("\n   " + l_VOFOU.m_strReferralsorganiz_vchr, m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }

                l_rtf.X = 780;
                l_rtf.Width = 7;
                l_str = string.Empty;

                //指导
                intTop += 25 + 57;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop;
                l_rtf.Height = 100;
                l_rtf.Width = 250;
                l_rtf.X = -60;
                e.Graphics.DrawString("指导", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25 + 57);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25 + 57); //画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25 + 57);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25 + 57);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                // Guidance ticks for 30 months at X 610 (centre 675 with the 130 width) and
                // absolute Y 840, 860 and 875. m_strGuide_chr needs at least three characters.
                if (l_VOFOU.m_strGuide_chr[0] == '1')
                {
                    l_rtf.X = 610;
                    l_rtf.Y = 840;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }
                if (l_VOFOU.m_strGuide_chr[1] == '1')
                {
                    l_rtf.X = 610;
                    l_rtf.Y = 860;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }
                if (l_VOFOU.m_strGuide_chr[2] == '1')
                {
                    l_rtf.X = 610;
                    l_rtf.Y = 875;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                }
                l_rtf.X = 650;
                // The care text here starts at Y = intTop (867 by default), the same row top this
                // branch used for all four templates.
                l_rtf.Y = intTop;
                e.Graphics.DrawString("\n\n\n" + l_VOFOU.m_strCare_vchr, m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;


                //下次随访日期
                intTop += 25 + 57;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop - 35;
                l_rtf.Width = 250;
                l_rtf.X = -30;
                e.Graphics.DrawString("下次随访日期", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25);//画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                // The next-visit date in the 30-month column is always formatted.
                e.Graphics.DrawString((l_VOFOU.m_dtmNextCheckeDate_dat).ToString("yyyy年MM月dd日") ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;

                //随访医生签名
                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop - 35;
                l_rtf.Width = 250;
                l_rtf.X = -30;
                e.Graphics.DrawString("随访医生签名", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                l_rtf.X = 290;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                // These dividers are 50 long, running through the family row, which draws only the
                // line at 290.
                e.Graphics.DrawLine(m_GridPen, 410, intTop, 410, intTop + 25 + 25);//画竖线

                l_rtf.X = 410;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 530, intTop, 530, intTop + 25 + 25);//画竖线

                l_rtf.X = 530;
                l_rtf.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 650, intTop, 650, intTop + 25 + 25);//画竖线

                l_rtf.X = 650;
                l_rtf.Width = 130;
                // The doctor's name prints in the 30-month column.
                e.Graphics.DrawString(l_VOFOU.m_strCheckDoctor_chr ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);

                l_rtf.X = 780;
                l_rtf.Width = 7;

                //服务对象监护人或家属签名

                intTop += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intTop, intPtA_With + 40, intTop);//画横线

                l_rtf.X = 40;
                l_rtf.Y = intTop - 35;
                l_rtf.Width = 250;
                l_rtf.X = 10;
                e.Graphics.DrawString("服务对象监护人或家属签名", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
                e.Graphics.DrawLine(m_GridPen, 290, intTop, 290, intTop + 25);//画竖线

                // The family signature goes in the 30-month column with a 120-wide box from 650,
                // centring at 710.
                l_rtf.X = 650;
                l_rtf.Width = 120;
                e.Graphics.DrawString(l_VOFOU.m_strFAMILIESSIGNATURE_VCHR ?? "", m_fotContentFont, m_slbBrush, l_rtf, l_sfmt);
            }   
        }
    }
}
