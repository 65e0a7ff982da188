/*
 * Prints one page of the under-one-year child health check record through the Graphics of a
 * PrintPageEventArgs. The page has a centered title, the resident's name and boxed code digits,
 * then a bordered table. The table has an item-label column and four visit columns for full month,
 * 3, 6 and 8 months of age. The check-age text of the single record in m_objChildHealthCheckVo
 * picks, by exact match, which of four near-identical branches runs. Only that branch fills its
 * own column; the other columns get templates, dashes or blanks. One running cursor, intHeight,
 * and one reused centered RectangleF place every row, so each row's position depends on the
 * heights of all rows above it.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 类名：clsPrint_DLL
    /// 功能说明：打印的类
    /// </summary>
    public partial class clsChildHealthCheckedPrintTool_CS:infPrintTool
    {
        /// <summary>
        /// Draws the whole page in one pass and returns nothing; all output goes to e.Graphics. It
        /// reads m_objCurrentInhabitantVO for the header and m_objChildHealthCheckVo for the table.
        /// Both, and the fonts, m_slbBrush and m_GridPen, are dereferenced without a check, so they
        /// must be set before the call. The inhabitant code's Length is read directly, so that
        /// string must be non-null too. If the check-age text equals none of 满月, 3月龄, 6月龄 or 8月龄,
        /// only the title, name, code and the empty outer rectangle are printed.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // intHeight is the vertical cursor in the page units of e.Graphics. Each row below
            // adds a constant to it. Several later Y values are written as absolute numbers, and
            // they only line up while those constants stay as they are. Starting at 30, the title
            // sits at y 30, the name line at 80 and the table top at 100.
            int intHeight = 30;
            SizeF sizeTitle = e.Graphics.MeasureString("一岁以内儿童健康检查记录表", m_fotTitleFont);
            // The title is centered on x 373 by subtracting half its measured width, and the draw
            // call adds 40 more, so its center ends at 413. That is about the midpoint, 413.5, of
            // the table, which spans x 40 to 787. For example, a measured width of 300 gives
            // intLeft 223 and a drawn left edge of 263, with the center at 413.
            int intLeft = (int)(373 - sizeTitle.Width / 2);
            e.Graphics.DrawString("一岁以内儿童健康检查记录表", m_fotTitleFont, m_slbBrush, intLeft + 40,
                intHeight);
            // A 50-unit gap below the title. The name, the 编号 (number) label and, further down,
            // the code digits all share the line at y 80.
            intHeight += 50;
            // The name is drawn from a point, with x 60 as the top-left corner of its text, rather
            // than through rec1. The centered format therefore does not apply to it, and the 姓名
            // (name) prefix is simply joined in front.
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, 60, intHeight);
            // Only codes of exactly 16 or 17 characters get a box template. For any other length,
            // neither the template nor the digits further down are drawn, while the name still
            // prints.
            if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 16)
            {
                SizeF sizeCode = e.Graphics.MeasureString("编号□□-□□□□□", m_fotSubTitleFont);
                // The template is right-aligned: its measured width is subtracted from 787, the
                // table's right edge (40 + 747), leaving another 20 units of margin. A template
                // measured 150 wide would start at x 617. The digits below are placed at constant
                // X values that assume this template sits roughly there.
                e.Graphics.DrawString("编号□□-□□□□□", m_fotSubTitleFont, m_slbBrush, 787 - sizeCode.Width - 20, intHeight);
            }
            else if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 17)
            {
                // The 17-character template has three boxes before the hyphen instead of two,
                // giving eight boxes in all. That matches the eight digits printed for this
                // length, against seven for a 16-character code.
                SizeF sizeCode = e.Graphics.MeasureString("编号□□□-□□□□□", m_fotSubTitleFont);
                e.Graphics.DrawString("编号□□□-□□□□□", m_fotSubTitleFont, m_slbBrush, 787 - sizeCode.Width - 20, intHeight);
            }

            // The table starts 20 units below the name line, at y 100.
            intHeight += 20;
            // A table height of 1027 puts its bottom at 1127. Traced through the full-month
            // branch, the rows add up to exactly that: the last horizontal rule lands at 1102, and
            // the closing family-signature row is 25 high. Changing any row height below moves
            // that last rule away from the rectangle's bottom edge.
            int intTableHeight = 1027;
            // This outer rectangle supplies the left border at x 40, the right border at x 787 and
            // the bottom of the last row. Later code draws only the inner rules and dividers,
            // never these edges.
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle(40, intHeight, 747, intTableHeight));
            // rec1 is reused for every cell on the page and is changed in place rather than
            // recreated. Its Height carries over from row to row until reset. Because text is
            // centered vertically, the same Y offset places text differently depending on the
            // Height left by an earlier row.
            RectangleF rec1 = new RectangleF();
            rec1.X = 40;
            rec1.Height = 25;
            // One centered StringFormat serves every DrawString call that takes rec1. Text is
            // centered horizontally on rec1.X + rec1.Width / 2 and vertically on rec1.Y +
            // rec1.Height / 2. Most positioning below works by shifting rec1's X and Y rather than
            // by measuring text.
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            // m_strTemp is a scratch string built for one cell at a time and reset to empty before
            // most coded items. An item that does not assign it on every path prints whatever the
            // last reset left, which is the empty string.
            string m_strTemp = null;

            // intHeight is 100 at this point, so Y becomes 75. The 25-high rectangle centers the
            // digits at 87.5, on the same line as the 编号 label drawn at y 80. A width of 30 puts
            // each digit's center 15 units right of its X.
            rec1.Y = intHeight - 25;
            rec1.Width = 30;
            if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 16)
            {
                // The seven boxes receive the characters at indices 9 to 15, the last seven of a
                // 16-character code; the first nine characters are not printed. X advances by
                // about 18 per digit. The one wider step, 26 from 648 to 674 between index 10 and
                // index 11, skips over the hyphen in the template.
                rec1.X = 630;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[9].ToString(), m_fotSubTitleFont,
                    m_slbBrush, rec1, format);
                rec1.X = 648;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[10].ToString(), m_fotSubTitleFont,
                    m_slbBrush, rec1, format);
                rec1.X = 674;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[11].ToString(), m_fotSubTitleFont,
                    m_slbBrush, rec1, format);
                rec1.X = 693;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[12].ToString(), m_fotSubTitleFont,
                    m_slbBrush, rec1, format);
                rec1.X = 711;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[13].ToString(), m_fotSubTitleFont,
                    m_slbBrush, rec1, format);
                rec1.X = 729;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[14].ToString(), m_fotSubTitleFont,
                    m_slbBrush, rec1, format);
                rec1.X = 745;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[15].ToString(), m_fotSubTitleFont,
                    m_slbBrush, rec1, format);
            }
            if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 17)
            {
                // For a 17-character code, the characters at indices 9 to 16 are printed, the last
                // eight of the code. The wider step of 26 (648 to 674) now falls between index 11
                // and index 12, after three digits, matching this template's three-box group
                // before the hyphen. The lengths 16 and 17 exclude each other, so only one of the
                // two blocks runs.
                rec1.X = 612;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[9].ToString(), m_fotSubTitleFont,
                    m_slbBrush, rec1, format);
                rec1.X = 629;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[10].ToString(), m_fotSubTitleFont,
                    m_slbBrush, rec1, format);
                rec1.X = 648;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[11].ToString(), m_fotSubTitleFont,
                    m_slbBrush, rec1, format);
                rec1.X = 674;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[12].ToString(), m_fotSubTitleFont,
                    m_slbBrush, rec1, format);
                rec1.X = 693;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[13].ToString(), m_fotSubTitleFont,
                    m_slbBrush, rec1, format);
                rec1.X = 710;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[14].ToString(), m_fotSubTitleFont,
                    m_slbBrush, rec1, format);
                rec1.X = 727;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[15].ToString(), m_fotSubTitleFont,
                    m_slbBrush, rec1, format);
                rec1.X = 743;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[16].ToString(), m_fotSubTitleFont,
                    m_slbBrush, rec1, format);
            }

            // From here on rec1 describes the label column: Y is the top of the first table row,
            // and width 250 spans x 40 to 290 when X is 40. Each branch then moves X left of 40 or
            // a little right of it, so the centered label lands where wanted.
            rec1.Y = intHeight;
            rec1.Width = 250;
            // The four locals match the four age columns. Each branch assigns the same record,
            // m_objChildHealthCheckVo, to its own local and reads fields only through it.
            clsChildHealthChecked_VO objCHC;
            objCHC = null;
            clsChildHealthChecked_VO objCHC1;
            objCHC1 = null;
            clsChildHealthChecked_VO objCHC3;
            objCHC3 = null;
            clsChildHealthChecked_VO objCHC6;
            objCHC6 = null;
            // Full-month branch: the record's values go into the first data column, x 290 to 410.
            // The test is exact string equality, so the text must be 满月 with no padding. The other
            // three branches repeat the same rows and heights, with values moved to their own
            // column.
            if (m_objChildHealthCheckVo.m_strCheckage_vchr == "满月")
            {
                objCHC = m_objChildHealthCheckVo;
                // With width 250, X -60 centers 项目 (item) at 65, near the left of the label
                // column. Other labels use -50, -40, -30, -10 or small positive X. Each 10-unit
                // step moves the center by 10; for example, -40 centers at 85.
                rec1.X = -60;
                e.Graphics.DrawString("项目", m_fotContentFont, m_slbBrush, rec1, format);
                // Column dividers are drawn row by row, each only as tall as that row needs. This
                // lets some rows draw taller dividers that run on through a following row which
                // draws none of its own.
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                // All four age headers are drawn in every branch and in the same columns. The
                // printed grid is therefore the same whatever the visit age; only the position of
                // the data changes.
                e.Graphics.DrawString("满月", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("3月龄", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("6月龄", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 100;
                // The last header cell is 100 wide, so 8月龄 centers at 700 rather than at 718.5,
                // the midpoint of the 650 to 787 column. Most data rows below use width 130 for
                // this column, which centers at 715.
                e.Graphics.DrawString("8月龄", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 750;
                rec1.Width = 37;
                intHeight += 25;
                // Each row follows the same pattern: advance intHeight by the row's height, draw
                // the horizontal rule, then set rec1 back to the label column. Rules before the
                // exam section span the full width, x 40 to 787.
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight;
                rec1.Width = 250;
                // X is set to 40 and then to -50. The second value wins, centering 随访日期 (visit
                // date) at 75.
                rec1.X = -50;
                e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                // The visit date is a string on the record and prints exactly as stored. No
                // formatting is applied here, unlike the next-visit date near the bottom, which is
                // a DateTime.
                e.Graphics.DrawString(objCHC.m_strCheckedDate_dat, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                // Drawing an empty string puts nothing on the page, so the cells of the other
                // three ages stay blank. The same empty draws recur throughout each branch.
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 100;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 750;
                rec1.Width = 37;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight;
                rec1.Width = 250;
                rec1.X = -40;
                e.Graphics.DrawString("体重（kg）", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                // Each age cell gets a template of a blank followed by 上 中 下 (upper, middle,
                // lower). The recorded value and a tick are drawn on top of it rather than
                // replacing it.
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rec1, format);
                // A weight of 0 counts as not recorded: neither value nor tick is printed,
                // whatever the grade holds. Otherwise the value prints with X 260, which, with
                // width 120, centers it at 320, over the blank at the left of the 290 to 410
                // template.
                if (objCHC.m_dblAvoirdupois_int != 0)
                {
                    rec1.X = 260;
                    e.Graphics.DrawString(objCHC.m_dblAvoirdupois_int.ToString(), m_fotContentFont, m_slbBrush, rec1, format);
                    // The grade selects a tick position 0, 20 or 40 units from the column start: X
                    // 290, 310 or 330, centered at 350, 370 or 390. Grade text other than 上, 中 or
                    // 下 prints the value with no tick. The three tests are separate ifs, but one
                    // string can equal only one of them.
                    if (objCHC.m_strAvoirdupoisGraded == "上")
                    {
                        rec1.X = 290;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                    }
                    if (objCHC.m_strAvoirdupoisGraded == "中")
                    {
                        rec1.X = 310;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                    }
                    if (objCHC.m_strAvoirdupoisGraded == "下")
                    {
                        rec1.X = 330;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                    }
                }
                else
                {
                    // With no weight recorded, this draws an empty string and leaves nothing
                    // visible.
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                }
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                // Width 130 from x 650 reaches 780 and centers at 715, close to the middle of the
                // last column, which ends at the outer border, 787.
                rec1.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush,
                    rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight;
                rec1.Width = 250;
                rec1.X = -40;
                e.Graphics.DrawString("身长（cm）", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rec1, format);
                // Length follows the same rule as weight: 0 means not recorded; otherwise the
                // value centers at 320 and the grade tick at 350, 370 or 390.
                if (objCHC.m_intStature_int != 0)
                {
                    rec1.X = 260;
                    e.Graphics.DrawString(objCHC.m_intStature_int.ToString(), m_fotContentFont, m_slbBrush, rec1, format);
                    if (objCHC.m_strStatureGraded == "上")
                    {
                        rec1.X = 290;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                    }
                    if (objCHC.m_strStatureGraded == "中")
                    {
                        rec1.X = 310;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                    }
                    if (objCHC.m_strStatureGraded == "下")
                    {
                        rec1.X = 330;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                }
                // In this row the dividers at 410, 530 and 650 are 50 tall. They run on through
                // the head-circumference row below, which draws only the 290 divider itself.
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush,
                    rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight;
                rec1.Width = 250;
                rec1.X = -40;
                e.Graphics.DrawString("头围（cm）", m_fotContentFont, m_slbBrush, rec1, format);
                // Only the 290 divider is drawn here; the three to its right come from the length
                // row above. The other age cells of this row get no template.
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                // A head circumference of 0 prints nothing. Otherwise rec1 still has the label's
                // width of 250, so X 225 centers the value at 350, the middle of the full-month
                // column.
                if (objCHC.m_dblHEADCIRCUMFERENCE_INT != 0)
                {
                    rec1.X = 225;
                    e.Graphics.DrawString(objCHC.m_dblHEADCIRCUMFERENCE_INT.ToString(), m_fotContentFont, m_slbBrush, rec1, format);
                }
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                // The exam section has a vertical title in the strip from x 40 to 70: the four
                // characters 体 格 检 查 (physical examination), one per draw, each 20 units lower. X
                // 5 with width 100 centers them at x 55. With Height 25, their centers fall 142.5,
                // 162.5, 182.5 and 202.5 below the section top.
                rec1.X = 5;
                rec1.Y = intHeight + 130;
                rec1.Width = 100;
                e.Graphics.DrawString("体", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.Y = intHeight + 150;
                e.Graphics.DrawString("格", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.Y = intHeight + 170;
                e.Graphics.DrawString("检", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.Y = intHeight + 190;
                e.Graphics.DrawString("查", m_fotContentFont, m_slbBrush, rec1, format);
                // This rule separates the title strip from the item labels and is 482 tall (25 +
                // 457). That is the sum of the exam rows: ten 25-high rows (250), three 45-high
                // rows (135) and the 97-high sign row. It therefore ends where the hemoglobin row
                // ends, at the line where full-width rules resume.
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 70, intHeight + 25 + 457);

                m_strTemp = string.Empty;
                rec1.X = 70;
                rec1.Y = intHeight;
                rec1.Width = 220;
                // Exam item labels fill the column from x 70 to 290; X 70 with width 220 centers
                // them at 180. Each label carries its own code key, here 1 红润 (ruddy), 2 黄染
                // (jaundiced), 3 其他 (other), so the data cell prints only the chosen code.
                e.Graphics.DrawString("面色 1 红润 2 黄染 3 其他    ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                // Complexion is a code. 0 prints nothing, 1 or 2 prints that digit alone, and any
                // other value prints 3 followed by three spaces and the free text in
                // m_strComplexion_vchr. A stored 5 would therefore print as 3 plus the text, not
                // as 5.
                if (objCHC.m_intComplexion_int != 0)
                {
                    if (objCHC.m_intComplexion_int == 1 || 2 == objCHC.m_intComplexion_int)
                    {
                        m_strTemp = objCHC.m_intComplexion_int.ToString();
                    }
                    else
                    {
                        m_strTemp = "3   " + objCHC.m_strComplexion_vchr;
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                // From here the exam rules start at x 70 instead of 40. This leaves the vertical
                // title strip undivided until the section ends.
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight;
                rec1.Width = 220;
                e.Graphics.DrawString("皮肤  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                // Skin follows the two-way rule used by most exam items: 0 prints nothing, 1
                // prints 1, and any other nonzero value prints 2, three spaces and the free text
                // of m_strSkin_vchr.
                if (objCHC.m_intSkin_int != 0)
                {
                    if (1 == objCHC.m_intSkin_int)
                    {
                        m_strTemp = "1";
                    }
                    else
                    {
                        m_strTemp = "2   " + objCHC.m_strSkin_vchr;
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight;
                // The Height of 50 set here stays on rec1 for the following rows until changed
                // again. The fontanelle row is 45 high, and with Y at the row top the text centers
                // 25 below it.
                rec1.Height = 50;
                rec1.Width = 220;
                // The label spans two lines through the embedded newline: 1 闭合 (closed) on the
                // first, and 2 未闭 (open) with two size blanks on the second.
                e.Graphics.DrawString("前囟 1 闭合\n2 未闭 ____cm×_____cm", m_fotContentFont, m_slbBrush, rec1, format);
                // Dividers in this row are 45 tall, matching the 25 + 20 advance further down.
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 20);
                rec1.X = 290;
                rec1.Width = 120;
                // Fontanelle code 2 prints 2, a line break, then both sizes with cm units; stored
                // sizes 2 and 3 show as 2 over 2cm ×3cm. Any other nonzero code prints 1 alone,
                // and 0 prints nothing. The sizes print as stored, so a 0 size shows as 0cm.
                if (objCHC.m_intHealthXimen_int != 0)
                {
                    if (2 == objCHC.m_intHealthXimen_int)
                    {
                        m_strTemp = "2 \n" + objCHC.m_intBregma_h_int.ToString() + "cm ×" + objCHC.m_intBregma_v_int.ToString()
                            + "cm";
                    }
                    else
                    {
                        m_strTemp = "1";
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 20);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 20);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 20);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                // The fontanelle row is 45 high (25 + 20).
                intHeight += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                // With Height still 50, Y at intHeight - 10 centers text at intHeight + 15, near
                // the middle of a 25-high row. Most following rows use the same offset while
                // Height remains 50.
                rec1.Y = intHeight - 10;
                rec1.Width = 220;
                e.Graphics.DrawString("眼  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                // Eyes use the 1-first rule: 0 prints nothing, 1 prints 1, and any other value
                // prints 2 with the text of m_strEyes_vchr.
                if (objCHC.m_intEyes_int != 0)
                {
                    if (1 == objCHC.m_intEyes_int)
                    {
                        m_strTemp = "1";
                    }
                    else
                    {
                        m_strTemp = "2   " + objCHC.m_strEyes_vchr;
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 10;
                rec1.Width = 220;
                e.Graphics.DrawString("耳  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                // Ears follow the same 1-first rule, with the free text from m_strEARS_vchr.
                if (objCHC.m_intEars_int != 0)
                {
                    if (objCHC.m_intEars_int == 1)
                    {
                        m_strTemp = "1";
                    }
                    else
                    {
                        m_strTemp = "2   " + objCHC.m_strEARS_vchr;
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 10;
                rec1.Width = 220;
                e.Graphics.DrawString("出牙数（颗）           ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                // At full month the tooth-count cell holds only a dash. The record's tooth count
                // is printed in the 3, 6 and 8 month branches.
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 10;
                rec1.Width = 220;
                e.Graphics.DrawString("心肺  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                // Here 2 is tested first: 2 prints 2 with m_strHeart_vchr, and every other nonzero
                // value, 3 included, prints 1. Skin, eyes and ears test 1 first, so an
                // out-of-range 3 prints 2 there but 1 here.
                if (objCHC.m_intHeartlung_int != 0)
                {
                    if (2 == objCHC.m_intHeartlung_int)
                    {
                        m_strTemp = "2   " + objCHC.m_strHeart_vchr;
                    }
                    else
                    {
                        m_strTemp = "1";
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 10;
                rec1.Width = 220;
                e.Graphics.DrawString("腹部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                // Abdomen uses the same 2-first order as heart and lungs, with the free text from
                // m_strSinkFattiness_vchr.
                if (objCHC.m_intSinkfattiness_int != 0)
                {
                    if (2 == objCHC.m_intSinkfattiness_int)
                    {
                        m_strTemp = "2   " + objCHC.m_strSinkFattiness_vchr;
                    }
                    else
                    {
                        m_strTemp = "1";
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 10;
                rec1.Width = 220;
                e.Graphics.DrawString("脐部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                // Umbilical area returns to the 1-first order: 1 prints 1, and any other nonzero
                // value prints 2 with m_strUmbilicalregion_vchr.
                if (objCHC.m_intUmbilicalregion_int != 0)
                {
                    if (1 == objCHC.m_intUmbilicalregion_int)
                    {
                        m_strTemp = "1";
                    }
                    else
                    {
                        m_strTemp = "2   " + objCHC.m_strUmbilicalregion_vchr;
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 10;
                rec1.Width = 220;
                e.Graphics.DrawString("四肢  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                // Limbs use the 1-first order, with the free text from m_strLimbs_vchr.
                if (objCHC.m_intLimbs_int != 0)
                {
                    if (1 == objCHC.m_intLimbs_int)
                    {
                        m_strTemp = "1";
                    }
                    else
                    {
                        m_strTemp = "2   " + objCHC.m_strLimbs_vchr;
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight;
                // Height 50 with Y at the row top centers the two-line symptom label 25 below the
                // row top, inside the 45-high row.
                rec1.Height = 50;
                rec1.Width = 220;
                e.Graphics.DrawString("佝偻病症状\n 1 无 2 夜惊 3 多汗 4 烦躁",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 20);
                rec1.X = 290;
                rec1.Width = 120;
                // At full month no rickets symptom value is printed; the cell holds a dash.
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 20);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 20);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 20);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 15;
                // Height 130 with Y at intHeight - 15 centers the five-line sign list at intHeight
                // + 50, near the middle of the 97-high row.
                rec1.Height = 130;
                rec1.Width = 220;
                // The label lists eleven sign codes over five lines. In the later branches flag
                // position 0 stands for code 1, and each position n for code n + 1.
                e.Graphics.DrawString("佝偻病体征\n1 无   2 颅骨软化  3 方颅 \n4 枕秀  5 肋串珠  6 肋外翻 \n7 肋软骨沟 8 鸡胸 9 手镯征\n10 'O'型腿    11 ''X 型腿",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                // Dividers for this row are 125 tall, while the cursor advances only 97. The extra
                // 28 units overlap the next row, whose own dividers are drawn over them.
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 100);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush,
                    rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 100);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 100);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 100);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                // The sign row is 97 high (25 + 72).
                intHeight += 25 + 72;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight;
                rec1.Height = 50;
                rec1.Width = 220;
                e.Graphics.DrawString("肛门/外生殖器\n1 未见异常  2 异常",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 20);
                rec1.X = 290;
                rec1.Width = 120;
                // Anus and external genitals use the 1-first rule. Code 2 is joined to
                // m_strAnusgenitalia_vchr with two spaces here, not the three used for the other
                // full-month items.
                if (objCHC.m_intAnusgenitalia_int != 0)
                {
                    if (objCHC.m_intAnusgenitalia_int == 1)
                    {
                        m_strTemp = "1";
                    }
                    else
                    {
                        m_strTemp = "2  " + objCHC.m_strAnusgenitalia_vchr;
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 20);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 20);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 20);
                rec1.X = 650;
                rec1.Width = 130;
                // The 8-month cell of this row holds a dash in every branch.
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 10;
                rec1.Height = 50;
                rec1.Width = 220;
                // X is set twice, and the second value, 20, wins. With width 220 the hemoglobin
                // label centers at 130.
                rec1.X = 20;
                e.Graphics.DrawString("血红蛋白值(g/L)",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                // The hemoglobin cells for full month and 3 months hold dashes, so this branch
                // prints no hemoglobin value.
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25;
                // The full-width rule from x 40 returns here. This line is 482 below the exam
                // section's top, where the x 70 rule ends, so later rows span the whole table
                // again.
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.Y = intHeight - 10;
                rec1.Width = 250;
                // X 25 with width 250 centers the feeding label at 150.
                rec1.X = 25;
                e.Graphics.DrawString("喂养方式1纯母乳2混合3人工",
                    m_fotContentFont, m_slbBrush, rec1, format);
                // The feeding row's dividers are 50 tall. They run through the solid-food row
                // below, which draws no dividers of its own.
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 25);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 25);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 25);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 25);
                rec1.X = 650;
                rec1.Width = 130;
                // The 8-month feeding cell holds a dash in every branch.
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rec1, format);
                // Only the codes 1, 2 and 3 print; any other text, empty included, prints nothing.
                // rec1 keeps width 130 from the dash, so X 285 centers the code at 350, the middle
                // of the full-month column.
                if (objCHC.m_strFEEDINGPATTERNSCODE_CHR == "1")
                {
                    rec1.X = 285;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rec1, format);
                }
                else if (objCHC.m_strFEEDINGPATTERNSCODE_CHR == "2")
                {
                    rec1.X = 285;
                    e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rec1, format);
                }
                else if (objCHC.m_strFEEDINGPATTERNSCODE_CHR == "3")
                {
                    rec1.X = 285;
                    e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rec1, format);
                }
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.Y = intHeight - 10;
                rec1.Width = 250;
                rec1.X = 25;
                // The solid-food row draws only its label and dashes for full month and 3 months;
                // its dividers come from the feeding row. This branch prints no value in this row.
                e.Graphics.DrawString("是否添加（半）固体食物1是2否",
                    m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush,
                    rec1, format);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush,
                    rec1, format);
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight - 10;
                rec1.Width = 250;
                rec1.X = 25;
                // X is set to 40 and then to 25, so the label centers at 150.
                e.Graphics.DrawString("户外活动____________小时/日", m_fotContentFont, m_slbBrush,
                    rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                // Outdoor activity of 0 prints nothing. Any other value prints as a plain integer,
                // centered in the full-month column.
                if (objCHC.m_intActivity_int != 0)
                {
                    e.Graphics.DrawString(objCHC.m_intActivity_int.ToString(), m_fotContentFont, m_slbBrush, rec1,
                        format);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                }
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.Y = intHeight - 10;
                rec1.Width = 250;
                rec1.X = 20;
                e.Graphics.DrawString("服用维生素D _________IU/日", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                // The vitamin D cell holds a dash at full month.
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.Y = intHeight - 10;
                rec1.Width = 250;
                rec1.X = 20;
                e.Graphics.DrawString("发育评估   1 通过  2 未过", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                // Growth evaluation: 1 prints 1, and any other nonzero value prints 2. For 0
                // nothing is assigned, so the cell prints m_strTemp as left by the reset just
                // above, the empty string. That reset keeps an earlier row's text from reappearing
                // here.
                if (objCHC.m_intGrowthevaluate_int != 0)
                {
                    if (objCHC.m_intGrowthevaluate_int == 1)
                    {
                        m_strTemp = "1";
                    }
                    else
                    {
                        m_strTemp = "2";
                    }
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight;
                rec1.Height = 50;
                rec1.Width = 250;
                rec1.X = -10;
                // The label has two lines: 两次随访患病情况 (illness between two visits) and the code key.
                // X -10 with width 250 centers it at 115, and Height 50 centers it 25 below the
                // row top.
                e.Graphics.DrawString("两次随访患病情况      \n     1  不患病   2  患病",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 20);
                rec1.X = 290;
                rec1.Width = 120;
                // Illness uses the same 1-or-2 mapping as growth evaluation. The 0 case again
                // relies on the reset before this row, so it prints empty.
                if (objCHC.m_intIllness_int != 0)
                {
                    if (objCHC.m_intIllness_int == 1)
                    {
                        m_strTemp = "1";
                    }
                    else
                    {
                        m_strTemp = "2";
                    }
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 20);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 20);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 20);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                // The illness row is 45 high.
                intHeight += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight - 10;
                rec1.Height = 50;
                rec1.Width = 250;
                rec1.X = -60;
                e.Graphics.DrawString("其他",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 20);
                rec1.X = 290;
                rec1.Width = 120;
                // The free text m_strOther_vchr prints as stored, centered in the full-month cell
                // and wrapped within rec1's 120 width.
                e.Graphics.DrawString(objCHC.m_strOther_vchr, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 20);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 20);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 20);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                // This row's dividers are 45 tall, but the cursor advances only 25. The referral
                // row therefore starts 25 below this row's top.
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight - 10;
                // Height 100 with Y at intHeight - 10 centers the referral label at intHeight +
                // 40. The referral row is 75 high, so that is a little above its middle.
                rec1.Height = 100;
                rec1.Width = 250;
                rec1.X = -60;
                e.Graphics.DrawString("转诊",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 55);
                rec1.X = 290;
                rec1.Width = 120;
                // Each age cell gets a three-line template: 1 无 2 有 (none, yes) with a box, a 原因
                // (reason) line and a 机构及科室 (institution and department) line. The recorded choice
                // is written near the box.
                e.Graphics.DrawString("1 无 2 有   □\n原因：_______\n机构及科室：__________", m_fotContentFont, m_slbBrush, rec1, format);
                // Referral code 0 prints nothing. 1 prints 1 alone; any other value prints 2 plus
                // the reason and the institution. These positions use absolute Y values 865, 875
                // and 908 rather than intHeight. They line up only because every row above has a
                // constant height, which puts this row's top at 902.
                if (objCHC.m_intReferrals_int != 0)
                {
                    if (1 == objCHC.m_intReferrals_int)
                    {
                        m_strTemp = "1";
                        // X 334 with width 120 and Y 865 with Height 100 center the code at x 394,
                        // y 915. That is on the first template line, right of its centered text.
                        rec1.X = 334;
                        rec1.Y = 865;
                        e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                    }
                    else
                    {
                        m_strTemp = "2";
                        rec1.X = 334;
                        rec1.Y = 865;
                        e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                        // The reason and the institution each begin with a newline. It pushes them
                        // one line down inside their centered rectangles, so they land on the
                        // reason and institution lines of the template.
                        rec1.X = 300;
                        rec1.Y = 875;
                        e.Graphics.DrawString("\n  " + objCHC.m_strReferralsreason_vchr, m_fotContentFont, m_slbBrush, rec1, format);
                        rec1.X = 275;
                        rec1.Y = 908;
                        e.Graphics.DrawString("\n   " + objCHC.m_strReferralsorganiz_vchr, m_fotContentFont, m_slbBrush, rec1, format);
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 55);
                rec1.X = 410;
                rec1.Width = 120;
                // 892 equals intHeight - 10 for this row (902 - 10), the Y the label used. Each
                // age column's template therefore lines up with the full-month one.
                rec1.Y = 892;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 55);
                rec1.X = 530;
                rec1.Width = 120;
                rec1.Y = 892;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 55);
                rec1.X = 650;
                rec1.Width = 130;
                rec1.Y = 892;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25 + 50;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight - 10;
                rec1.Height = 100;
                rec1.Width = 250;
                rec1.X = -60;
                e.Graphics.DrawString("指导",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 55);
                rec1.X = 290;
                rec1.Width = 120;
                // The guidance template lists 1 喂养指导 (feeding guidance), 2 母乳喂养 (breastfeeding), 3
                // 疾病预防 (disease prevention) and a blank line. rec1.Y still holds the label's
                // intHeight - 10, which is 967 for this row.
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, rec1, format);
                // m_strGuide_chr is read as three flags, one per guidance item, and each '1' adds
                // a tick. The string needs at least three characters, or the indexing throws.
                // Ticks use absolute Y values 942, 960 and 975, which with Height 100 center at
                // 992, 1010 and 1025, one per template line. X 252 with width 120 centers them at
                // 312, left of the centered item text.
                if (objCHC.m_strGuide_chr[0] == '1')
                {
                    rec1.X = 252;
                    rec1.Y = 942;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                }
                if (objCHC.m_strGuide_chr[1] == '1')
                {
                    rec1.X = 252;
                    rec1.Y = 960;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                }
                if (objCHC.m_strGuide_chr[2] == '1')
                {
                    rec1.X = 252;
                    rec1.Y = 975;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                }
                rec1.X = 290;
                rec1.Y = intHeight - 10;
                // Three leading newlines push the free-text care note to the fourth line of the
                // centered block, the blank line under the three items.
                e.Graphics.DrawString("\n\n\n" + objCHC.m_strCare_vchr, m_fotContentFont, m_slbBrush, rec1,
                    format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 55);
                rec1.X = 410;
                rec1.Width = 120;
                // 967 equals intHeight - 10 for this row (977 - 10), matching the full-month
                // template's Y.
                rec1.Y = 967;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 55);
                rec1.X = 530;
                rec1.Width = 120;
                rec1.Y = 967;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 55);
                rec1.X = 650;
                rec1.Width = 130;
                rec1.Y = 967;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                // The guidance row is 75 high, like the referral row.
                intHeight += 25 + 50;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                // With Height still 100, Y at intHeight - 35 centers the label at intHeight + 15,
                // inside the 25-high row. For this row intHeight is 1052, so the label centers at
                // 1067.
                rec1.Y = intHeight - 35;
                rec1.Width = 250;
                rec1.X = -30;
                e.Graphics.DrawString("下次随访日期",
                   m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                // The next visit date is a DateTime, formatted as a four-digit year, two-digit
                // month and two-digit day, with 年, 月 and 日 after each.
                e.Graphics.DrawString(objCHC.m_dtmNextCheckeDate_dat.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, rec1,
                    format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight - 35;
                rec1.Width = 250;
                rec1.X = -30;
                e.Graphics.DrawString("随访医生签名",
                    m_fotContentFont, m_slbBrush, rec1, format);
                // The doctor row's dividers are 50 tall and run through the family-signature row,
                // which draws only its 290 divider.
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 25);
                rec1.X = 290;
                rec1.Width = 120;
                // The doctor's name prints in the full-month column exactly as stored.
                e.Graphics.DrawString(objCHC.m_strCheckDoctor_chr, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.Y = intHeight - 35;
                rec1.Width = 250;
                // X 12 with width 250 centers the long label at 137, inside the label column.
                rec1.X = 12;
                e.Graphics.DrawString("服务对象监护人或家属签名",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                // This is the last row, from 1102 to 1127, closed by the bottom edge of the outer
                // rectangle.
                e.Graphics.DrawString(objCHC.m_strFAMILIESSIGNATURE_VCHR, m_fotContentFont, m_slbBrush, rec1,
                    format);
            }
            //************************3月龄begin******************************
            if (m_objChildHealthCheckVo.m_strCheckage_vchr == "3月龄")
            {
                // 3-month branch: the same rows and heights as the full-month branch, with the
                // record's values moved to the second data column, x 410 to 530. The full-month
                // column becomes blank or keeps its templates, so a page shows one visit only.
                objCHC1 = m_objChildHealthCheckVo;
                rec1.X = -60;
                e.Graphics.DrawString("项目", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("满月", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("3月龄", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("6月龄", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 100;
                e.Graphics.DrawString("8月龄", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 750;
                rec1.Width = 37;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight;
                rec1.Width = 250;
                rec1.X = -50;
                e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                // The full-month date cell stays blank, and the record's date goes under 3月龄
                // instead.
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString(objCHC1.m_strCheckedDate_dat, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 100;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 750;
                rec1.Width = 37;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight;
                rec1.Width = 250;
                rec1.X = -40;
                e.Graphics.DrawString("体重（kg）", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush,
                    rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush,
                    rec1, format);
                // The weight value uses X 375, which with width 120 centers at 435, over the blank
                // of the 410 to 530 template. Ticks move to 410, 430 and 450, each 120 right of
                // the full-month positions, centering at 470, 490 and 510. A weight of 0 prints
                // neither.
                if (objCHC1.m_dblAvoirdupois_int != 0)
                {
                    rec1.X = 375;
                    e.Graphics.DrawString(objCHC1.m_dblAvoirdupois_int.ToString(), m_fotContentFont, m_slbBrush, rec1, format);
                    if ("上" == objCHC1.m_strAvoirdupoisGraded)
                    {
                        rec1.X = 410;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                    }
                    if ("中" == objCHC1.m_strAvoirdupoisGraded)
                    {
                        rec1.X = 430;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                    }
                    if ("下" == objCHC1.m_strAvoirdupoisGraded)
                    {
                        rec1.X = 450;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                }
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush,
                    rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush,
                    rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight;
                rec1.Width = 250;
                rec1.X = -40;
                e.Graphics.DrawString("身长（cm）", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rec1, format);
                // The 410 divider is drawn 50 tall here, together with 530 and 650. The 290
                // divider stays 25, so the head-circumference row draws it again.
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rec1, format);
                // Length uses the same offsets as weight in this column: the value centers at 435
                // and the grade tick at 470, 490 or 510. A length of 0 prints nothing.
                if (objCHC1.m_intStature_int != 0)
                {
                    rec1.X = 375;
                    e.Graphics.DrawString(objCHC1.m_intStature_int.ToString(), m_fotContentFont, m_slbBrush, rec1, format);
                    if ("上" == objCHC1.m_strStatureGraded)
                    {
                        rec1.X = 410;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                    }
                    if ("中" == objCHC1.m_strStatureGraded)
                    {
                        rec1.X = 430;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                    }
                    if ("下" == objCHC1.m_strStatureGraded)
                    {
                        rec1.X = 450;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                }
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush,
                    rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight;
                rec1.Width = 250;
                rec1.X = -40;
                e.Graphics.DrawString("头围（cm）", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                // rec1 still has the label's width of 250, so X 340 centers the head circumference
                // at 465, near the 470 middle of the 3-month column.
                if (objCHC1.m_dblHEADCIRCUMFERENCE_INT != 0)
                {
                    rec1.X = 340;
                    e.Graphics.DrawString(objCHC1.m_dblHEADCIRCUMFERENCE_INT.ToString(), m_fotContentFont, m_slbBrush, rec1, format);
                }
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 5;
                rec1.Y = intHeight + 130;
                rec1.Width = 100;
                e.Graphics.DrawString("体", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.Y = intHeight + 150;
                e.Graphics.DrawString("格", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.Y = intHeight + 170;
                e.Graphics.DrawString("检", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.Y = intHeight + 190;
                e.Graphics.DrawString("查", m_fotContentFont, m_slbBrush, rec1, format);
                // The same 482-tall title-strip rule as in the full-month branch. The exam rows
                // below keep the same heights, so it ends at the bottom of the hemoglobin row.
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 70, intHeight + 25 + 457);

                m_strTemp = string.Empty;
                rec1.X = 70;
                rec1.Y = intHeight;
                rec1.Width = 220;
                e.Graphics.DrawString("面色 1 红润 2 黄染 3 其他    ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                // Complexion at 3 months: 1 or 2 prints the digit, and other nonzero values print
                // 3 and the text, separated by two spaces. 0 prints nothing.
                if (objCHC1.m_intComplexion_int != 0)
                {
                    if (objCHC1.m_intComplexion_int == 1 || 2 == objCHC1.m_intComplexion_int)
                    {
                        m_strTemp = objCHC1.m_intComplexion_int.ToString();
                    }
                    else
                    {
                        m_strTemp = "3  " + objCHC1.m_strComplexion_vchr;
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight;
                rec1.Width = 220;
                e.Graphics.DrawString("皮肤  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                // Skin and the other two-way items in this branch use the 1-first order. Code 2 is
                // joined to its text with two spaces instead of the three used at full month.
                if (objCHC1.m_intSkin_int != 0)
                {
                    if (1 == objCHC1.m_intSkin_int)
                    {
                        m_strTemp = "1";
                    }
                    else
                    {
                        m_strTemp = "2  " + objCHC1.m_strSkin_vchr;
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight;
                rec1.Height = 50;
                rec1.Width = 220;
                e.Graphics.DrawString("前囟 1 闭合\n2 未闭 ____cm×_____cm", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 20);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 20);
                rec1.X = 410;
                rec1.Width = 120;
                // Fontanelle code 2 prints 2 followed by four spaces, a line break and both sizes;
                // stored sizes 1 and 2 give 2 over 1cm ×2cm. Other nonzero codes print 1, and 0
                // prints nothing.
                if (objCHC1.m_intHealthXimen_int != 0)
                {
                    if (2 == objCHC1.m_intHealthXimen_int)
                    {
                        m_strTemp = "2    \n" + objCHC1.m_intBregma_h_int.ToString() + "cm ×" + objCHC1.m_intBregma_v_int.ToString()
                            + "cm";
                    }
                    else
                    {
                        m_strTemp = "1";
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 20);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 20);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 10;
                rec1.Width = 220;
                e.Graphics.DrawString("眼  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                // Eyes at 3 months: 1 prints 1, any other nonzero value prints 2 with
                // m_strEyes_vchr, and 0 prints nothing.
                if (objCHC1.m_intEyes_int != 0)
                {
                    if (1 == objCHC1.m_intEyes_int)
                    {
                        m_strTemp = "1";
                    }
                    else
                    {
                        m_strTemp = "2  " + objCHC1.m_strEyes_vchr;
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 10;
                rec1.Width = 220;
                e.Graphics.DrawString("耳  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                // Ears at 3 months follow the same 1-first rule, with m_strEARS_vchr.
                if (objCHC1.m_intEars_int != 0)
                {
                    if (objCHC1.m_intEars_int == 1)
                    {
                        m_strTemp = "1";
                    }
                    else
                    {
                        m_strTemp = "2  " + objCHC1.m_strEARS_vchr;
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 10;
                rec1.Width = 220;
                e.Graphics.DrawString("出牙数（颗）           ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                // The tooth count appears from the 3-month branch on. 0 prints nothing; any other
                // value prints as an integer centered at 470. The full-month cell keeps its dash.
                if (objCHC1.m_intToothCount_int != 0)
                {
                    e.Graphics.DrawString(objCHC1.m_intToothCount_int.ToString(), m_fotContentFont, m_slbBrush, rec1,
                  format);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                }
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 10;
                rec1.Width = 220;
                e.Graphics.DrawString("心肺  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                // Unlike the full-month branch, heart and lungs here test 1 first. Any nonzero
                // value other than 1 prints 2 with m_strHeart_vchr.
                if (objCHC1.m_intHeartlung_int != 0)
                {
                    if (1 == objCHC1.m_intHeartlung_int)
                    {
                        m_strTemp = "1";
                    }
                    else
                    {
                        m_strTemp = "2  " + objCHC1.m_strHeart_vchr;
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 10;
                rec1.Width = 220;
                e.Graphics.DrawString("腹部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                // Abdomen also tests 1 first in this branch, so a stored 3 prints 2 with
                // m_strSinkFattiness_vchr, not 1 as at full month.
                if (objCHC1.m_intSinkfattiness_int != 0)
                {
                    if (1 == objCHC1.m_intSinkfattiness_int)
                    {
                        m_strTemp = "1";
                    }
                    else
                    {
                        m_strTemp = "2  " + objCHC1.m_strSinkFattiness_vchr;
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 10;
                rec1.Width = 220;
                e.Graphics.DrawString("脐部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                // Umbilical area: 1 prints 1, any other nonzero value prints 2 with its free text,
                // and 0 prints nothing.
                if (objCHC1.m_intUmbilicalregion_int != 0)
                {
                    if (1 == objCHC1.m_intUmbilicalregion_int)
                    {
                        m_strTemp = "1";
                    }
                    else
                    {
                        m_strTemp = "2  " + objCHC1.m_strUmbilicalregion_vchr;
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 10;
                rec1.Width = 220;
                e.Graphics.DrawString("四肢  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                // Limbs: 1 prints 1, any other nonzero value prints 2 with m_strLimbs_vchr, and 0
                // prints nothing.
                if (objCHC1.m_intLimbs_int != 0)
                {
                    if (1 == objCHC1.m_intLimbs_int)
                    {
                        m_strTemp = "1";
                    }
                    else
                    {
                        m_strTemp = "2  " + objCHC1.m_strLimbs_vchr;
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight;
                rec1.Height = 50;
                rec1.Width = 220;
                e.Graphics.DrawString("佝偻病症状\n 1 无 2 夜惊 3 多汗 4 烦躁",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 20);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 20);
                rec1.X = 410;
                rec1.Width = 120;
                // Rickets symptoms are read from m_strRachitisymptom_chr as four flags, so it
                // needs at least four characters. '1' at position 0 prints 1 alone and skips the
                // rest. Otherwise positions 1, 2 and 3 add codes 2, 3 and 4 in order, the first
                // two followed by a full-width comma. Flags 0110 build 2，3，; flags 0101 build 2，4.
                if ('1' == objCHC1.m_strRachitisymptom_chr[0])
                {
                    m_strTemp = "1";
                }
                else
                {
                    if ('1' == objCHC1.m_strRachitisymptom_chr[1])
                    {
                        m_strTemp = m_strTemp + "2" + "，";
                    }
                    if ('1' == objCHC1.m_strRachitisymptom_chr[2])
                    {
                        m_strTemp = m_strTemp + "3" + "，";
                    }
                    if ('1' == objCHC1.m_strRachitisymptom_chr[3])
                    {
                        m_strTemp = m_strTemp + "4";
                    }
                }
                // TrimEnd removes only trailing full-width commas: 2，3， becomes 2，3, and 2，4 is
                // left as it is because 4 carries no comma. If no flag is set, the cell prints
                // empty.
                m_strTemp = m_strTemp.TrimEnd('，');
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 20);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 20);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 15;
                rec1.Height = 130;
                rec1.Width = 220;
                e.Graphics.DrawString("佝偻病体征\n1 无   2 颅骨软化  3 方颅 \n4 枕秀  5 肋串珠  6 肋外翻 \n7 肋软骨沟 8 鸡胸 9 手镯征\n10 'O'型腿    11 ''X 型腿",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 100);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush,
                    rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 100);
                rec1.X = 410;
                rec1.Width = 120;
                // m_strRachitis_chr is read as flags. Character 0 set to '1' prints "1" alone.
                // Otherwise characters 1 to 10 add codes 2 to 11, character 10 only when present.
                // At least ten characters are needed, or the indexing throws.
                if ('1' == objCHC1.m_strRachitis_chr[0])
                {
                    // Position 0 wins over everything else: flags 1111 still print 1 alone,
                    // because the other positions are read only in the else branch.
                    m_strTemp = "1";
                }
                else
                {
                    if ('1' == objCHC1.m_strRachitis_chr[1])
                    {
                        m_strTemp = m_strTemp + "2" + "，";
                    }
                    if ('1' == objCHC1.m_strRachitis_chr[2])
                    {
                        m_strTemp = m_strTemp + "3" + "，";
                    }
                    if ('1' == objCHC1.m_strRachitis_chr[3])
                    {
                        m_strTemp = m_strTemp + "4" + "，";
                    }
                    if ('1' == objCHC1.m_strRachitis_chr[4])
                    {
                        m_strTemp = m_strTemp + "5" + "，";
                    }
                    if ('1' == objCHC1.m_strRachitis_chr[5])
                    {
                        m_strTemp = m_strTemp + "6" + "，";
                    }
                    if ('1' == objCHC1.m_strRachitis_chr[6])
                    {
                        m_strTemp = m_strTemp + "7" + "，";
                    }
                    if ('1' == objCHC1.m_strRachitis_chr[7])
                    {
                        m_strTemp = m_strTemp + "8" + "，";
                    }
                    if ('1' == objCHC1.m_strRachitis_chr[8])
                    {
                        m_strTemp = m_strTemp + "9" + "，";
                    }
                    if ('1' == objCHC1.m_strRachitis_chr[9])
                    {
                        m_strTemp = m_strTemp + "10，";
                    }
                    if (objCHC1.m_strRachitis_chr.Length > 10 && '1' == objCHC1.m_strRachitis_chr[10])
                    {
                        m_strTemp = m_strTemp + "11，";
                    }
                }
                // Example: flags 0100000001 add 2， and 10， to build 2，10，, and the trim leaves
                // 2，10. A ten-character string never reaches code 11, since the length test skips
                // position 10.
                m_strTemp = m_strTemp.TrimEnd('，');
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 100);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 100);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25 + 72;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight;
                rec1.Height = 50;
                rec1.Width = 220;
                e.Graphics.DrawString("肛门/外生殖器\n1 未见异常  2 异常",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 20);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 20);
                rec1.X = 410;
                rec1.Width = 120;
                if (objCHC1.m_intAnusgenitalia_int != 0)
                {
                    if (objCHC1.m_intAnusgenitalia_int == 1)
                    {
                        m_strTemp = "1";
                    }
                    else
                    {
                        // Anus and external genitals: 1 prints 1, any other nonzero value prints 2
                        // and the text with two spaces, and 0 prints nothing.
                        m_strTemp = "2  " + objCHC1.m_strAnusgenitalia_vchr;
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 20);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 20);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 10;
                rec1.Height = 50;
                rec1.Width = 220;
                rec1.X = 20;
                e.Graphics.DrawString("血红蛋白值(g/L)",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                // Both earlier hemoglobin cells hold dashes, and this branch prints no hemoglobin
                // value. Hemoglobin values appear in the 6 and 8 month branches.
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.Y = intHeight - 10;
                rec1.Width = 250;
                rec1.X = 25;
                e.Graphics.DrawString("喂养方式1纯母乳2混合3人工",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 25);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 25);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 25);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rec1, format);
                // The feeding code uses X 400 with width 130, centering at 465 in the 3-month
                // column. Only 1, 2 or 3 print.
                if (objCHC1.m_strFEEDINGPATTERNSCODE_CHR == "1")
                {
                    rec1.X = 400;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rec1, format);
                }
                else if (objCHC1.m_strFEEDINGPATTERNSCODE_CHR == "2")
                {
                    rec1.X = 400;
                    e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rec1, format);
                }
                else if (objCHC1.m_strFEEDINGPATTERNSCODE_CHR == "3")
                {
                    rec1.X = 400;
                    e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rec1, format);
                }
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.Y = intHeight - 10;
                rec1.Width = 250;
                rec1.X = 25;
                e.Graphics.DrawString("是否添加（半）固体食物1是2否",
                    m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush,
                    rec1, format);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush,
                    rec1, format);
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight - 10;
                rec1.Width = 250;
                rec1.X = 25;
                e.Graphics.DrawString("户外活动____________小时/日", m_fotContentFont, m_slbBrush,
                    rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                // Outdoor activity: 0 prints nothing, and any other value prints as an integer
                // centered at 470.
                if (objCHC1.m_intActivity_int != 0)
                {
                    e.Graphics.DrawString(objCHC1.m_intActivity_int.ToString(), m_fotContentFont, m_slbBrush, rec1,
                        format);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                }
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.Y = intHeight - 10;
                rec1.Width = 250;
                rec1.X = 20;
                e.Graphics.DrawString("服用维生素D _________IU/日", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                // Vitamin D appears from 3 months on: 0 prints nothing, and other values print as
                // integers centered at 470. The full-month cell keeps its dash.
                if (objCHC1.m_intVitamind_int != 0)
                {
                    e.Graphics.DrawString(objCHC1.m_intVitamind_int.ToString(), m_fotContentFont, m_slbBrush, rec1, format);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                }
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.Y = intHeight - 10;
                rec1.Width = 250;
                rec1.X = 20;
                e.Graphics.DrawString("发育评估   1 通过  2 未过", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                // Here the growth evaluation prints the stored integer itself, so 1 and 2 print as
                // they are and an out-of-range 3 prints 3. The full-month branch would map 3 to 2.
                if (objCHC1.m_intGrowthevaluate_int != 0)
                {
                    m_strTemp = objCHC1.m_intGrowthevaluate_int.ToString();
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight;
                rec1.Height = 50;
                rec1.Width = 250;
                rec1.X = -10;
                e.Graphics.DrawString("两次随访患病情况      \n     1  不患病   2  患病",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 20);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 20);
                rec1.X = 410;
                rec1.Width = 120;
                // Illness also prints the stored integer directly, with 0 printing nothing.
                if (objCHC1.m_intIllness_int != 0)
                {
                    m_strTemp = objCHC1.m_intIllness_int.ToString();
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 20);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 20);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight - 10;
                rec1.Height = 50;
                rec1.Width = 250;
                rec1.X = -60;
                e.Graphics.DrawString("其他",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 20);
                rec1.X = 290;
                rec1.Width = 160;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 20);
                // The other-text cell starts at X 400 with width 160 and centers at 480, 10 right
                // of the column middle. Its wider box lets wrapped text run past the 410 and 530
                // dividers.
                rec1.X = 400;
                rec1.Width = 160;
                e.Graphics.DrawString(objCHC1.m_strOther_vchr, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 20);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 20);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight - 10;
                rec1.Height = 100;
                rec1.Width = 250;
                rec1.X = -60;
                e.Graphics.DrawString("转诊",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 55);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：_______\n机构及科室：__________", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 55);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, rec1, format);
                // Referral positions for this column: the code at X 455 centers at x 515 on y 915.
                // The reason at X 420 centers at 480 and the institution at X 390 at 450, with the
                // same leading newlines and absolute Y values 875 and 908.
                if (objCHC1.m_intReferrals_int != 0)
                {
                    if (1 == objCHC1.m_intReferrals_int)
                    {
                        m_strTemp = "1";
                        rec1.X = 455;
                        rec1.Y = 865;
                        e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                    }
                    else
                    {
                        m_strTemp = "2";
                        rec1.X = 455;
                        rec1.Y = 865;
                        e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                        rec1.X = 420;
                        rec1.Y = 875;
                        e.Graphics.DrawString("\n  " + objCHC1.m_strReferralsreason_vchr, m_fotContentFont, m_slbBrush, rec1, format);
                        rec1.X = 390;
                        rec1.Y = 908;
                        e.Graphics.DrawString("\n   " + objCHC1.m_strReferralsorganiz_vchr, m_fotContentFont, m_slbBrush, rec1, format);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                }
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 55);
                rec1.X = 530;
                rec1.Width = 120;
                // The 530 column's template uses Y 892, as in the full-month branch. rec1.Y has to
                // be set again because the code-2 path above leaves it at 908.
                rec1.Y = 892;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 55);
                rec1.X = 650;
                rec1.Width = 130;
                // In this branch the 650 column's template is placed at Y 875, 17 units higher
                // than the 892 used for the 530 column.
                rec1.Y = 875;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25 + 50;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight - 10;
                rec1.Height = 100;
                rec1.Width = 250;
                rec1.X = -60;
                e.Graphics.DrawString("指导",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 55);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 55);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, rec1, format);
                // The guidance ticks move to X 375, centering at 435 with width 120. The third
                // tick sits at Y 977 here, 2 lower than the 975 used in the full-month branch.
                if (objCHC1.m_strGuide_chr[0] == '1')
                {
                    rec1.X = 375;
                    rec1.Y = 942;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                }
                if (objCHC1.m_strGuide_chr[1] == '1')
                {
                    rec1.X = 375;
                    rec1.Y = 960;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                }
                if (objCHC1.m_strGuide_chr[2] == '1')
                {
                    rec1.X = 375;
                    rec1.Y = 977;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                }
                m_strTemp = m_strTemp.TrimEnd('，');
                rec1.X = 410;
                rec1.Y = intHeight - 10;
                // The care note goes under the 3-month column, again three lines down so it lands
                // on the blank template line.
                e.Graphics.DrawString("\n\n\n" + objCHC1.m_strCare_vchr, m_fotContentFont, m_slbBrush, rec1,
                    format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 55);
                rec1.X = 530;
                rec1.Width = 120;
                rec1.Y = 967;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 55);
                rec1.X = 650;
                rec1.Width = 130;
                rec1.Y = 967;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25 + 50;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight - 35;
                rec1.Width = 250;
                rec1.X = -30;
                e.Graphics.DrawString("下次随访日期",
                   m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1,
                    format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                // The next visit date prints in the 3-month column, using the same year-month-day
                // format with 年, 月 and 日.
                e.Graphics.DrawString(objCHC1.m_dtmNextCheckeDate_dat.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, rec1,
                    format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight - 35;
                rec1.Width = 250;
                rec1.X = -30;
                e.Graphics.DrawString("随访医生签名",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 25);
                rec1.X = 410;
                rec1.Width = 120;
                // The doctor's name prints in the 3-month column. The doctor row's 410, 530 and
                // 650 dividers run 50 tall through the final row.
                e.Graphics.DrawString(objCHC1.m_strCheckDoctor_chr, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.Y = intHeight - 35;
                rec1.Width = 250;
                rec1.X = 12;
                e.Graphics.DrawString("服务对象监护人或家属签名",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                // The family signature is drawn in the 3-month column at X 410, centered at 470.
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString(objCHC1.m_strFAMILIESSIGNATURE_VCHR, m_fotContentFont, m_slbBrush, rec1,
                    format);

            }
            //***************************************************3月龄end***********************


            //***************************************************6月龄begin********************
            if (m_objChildHealthCheckVo.m_strCheckage_vchr == "6月龄")
            {
                // 6-month branch: the record's values go into the third data column, x 530 to 650.
                // The first two age columns carry blanks or templates.
                objCHC3 = m_objChildHealthCheckVo;
                rec1.X = -60;
                e.Graphics.DrawString("项目", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("满月", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("3月龄", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("6月龄", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 100;
                e.Graphics.DrawString("8月龄", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 750;
                rec1.Width = 37;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight;
                rec1.Width = 250;
                rec1.X = -50;
                e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                // The 6-month cell receives the visit date string as stored; the other three date
                // cells stay blank.
                e.Graphics.DrawString(objCHC3.m_strCheckedDate_dat, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 100;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 750;
                rec1.Width = 37;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight;
                rec1.Width = 250;
                rec1.X = -40;
                e.Graphics.DrawString("体重（kg）", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush,
                    rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush,
                    rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush,
                    rec1, format);
                // The weight value at X 495 centers at 555, and the ticks at 530, 550 and 570
                // center at 590, 610 and 630. Each position is 120 right of its 3-month
                // counterpart.
                if (objCHC3.m_dblAvoirdupois_int != 0)
                {
                    rec1.X = 495;
                    e.Graphics.DrawString(objCHC3.m_dblAvoirdupois_int.ToString(), m_fotContentFont, m_slbBrush, rec1, format);
                    if ("上" == objCHC3.m_strAvoirdupoisGraded)
                    {
                        rec1.X = 530;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                    }
                    if ("中" == objCHC3.m_strAvoirdupoisGraded)
                    {
                        rec1.X = 550;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                    }
                    if ("下" == objCHC3.m_strAvoirdupoisGraded)
                    {
                        rec1.X = 570;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                }
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush,
                    rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight;
                rec1.Width = 250;
                rec1.X = -40;
                e.Graphics.DrawString("身长（cm）", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rec1, format);
                // Length uses the weight offsets for this column: the value centers at 555 and the
                // tick at 590, 610 or 630. A length of 0 prints nothing.
                if (objCHC3.m_intStature_int != 0)
                {
                    rec1.X = 495;
                    e.Graphics.DrawString(objCHC3.m_intStature_int.ToString(), m_fotContentFont, m_slbBrush, rec1, format);
                    if ("上" == objCHC3.m_strStatureGraded)
                    {
                        rec1.X = 530;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                    }
                    if ("中" == objCHC3.m_strStatureGraded)
                    {
                        rec1.X = 550;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                    }
                    if ("下" == objCHC3.m_strStatureGraded)
                    {
                        rec1.X = 570;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                }
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush,
                    rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight;
                rec1.Width = 250;
                rec1.X = -40;
                e.Graphics.DrawString("头围（cm）", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                if (objCHC3.m_dblHEADCIRCUMFERENCE_INT != 0)
                {
                    // X 460 with the label's width of 250 centers the head circumference at 585,
                    // near the 590 middle of the 6-month column.
                    rec1.X = 460;
                    e.Graphics.DrawString(objCHC3.m_dblHEADCIRCUMFERENCE_INT.ToString(), m_fotContentFont, m_slbBrush, rec1, format);
                }
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 5;
                rec1.Y = intHeight + 130;
                rec1.Width = 100;
                e.Graphics.DrawString("体", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.Y = intHeight + 150;
                e.Graphics.DrawString("格", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.Y = intHeight + 170;
                e.Graphics.DrawString("检", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.Y = intHeight + 190;
                e.Graphics.DrawString("查", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 70, intHeight + 25 + 457);

                m_strTemp = string.Empty;
                rec1.X = 70;
                rec1.Y = intHeight;
                rec1.Width = 220;
                e.Graphics.DrawString("面色 1 红润 2 黄染 3 其他    ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                // Complexion at 6 months: 1 or 2 prints the digit, and other nonzero values print
                // 3 and the text, separated by two spaces. 0 prints nothing.
                if (objCHC3.m_intComplexion_int != 0)
                {
                    if (objCHC3.m_intComplexion_int == 1 || 2 == objCHC3.m_intComplexion_int)
                    {
                        m_strTemp = objCHC3.m_intComplexion_int.ToString();
                    }
                    else
                    {
                        m_strTemp = "3  " + objCHC3.m_strComplexion_vchr;
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight;
                rec1.Width = 220;
                e.Graphics.DrawString("皮肤  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                // Skin at 6 months: 1 prints 1, other nonzero values print 2 with m_strSkin_vchr,
                // and 0 prints nothing.
                if (objCHC3.m_intSkin_int != 0)
                {
                    if (1 == objCHC3.m_intSkin_int)
                    {
                        m_strTemp = "1";
                    }
                    else
                    {
                        m_strTemp = "2  " + objCHC3.m_strSkin_vchr;
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight;
                rec1.Height = 50;
                rec1.Width = 220;
                e.Graphics.DrawString("前囟 1 闭合\n2 未闭 ____cm×_____cm", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 20);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 20);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 20);
                rec1.X = 530;
                rec1.Width = 120;
                if (objCHC3.m_intHealthXimen_int != 0)
                {
                    if (2 == objCHC3.m_intHealthXimen_int)
                    {
                        // Fontanelle code 2 prints 2, a line break and both sizes with cm units,
                        // centered at 590; other nonzero codes print 1.
                        m_strTemp = "2 \n" + objCHC3.m_intBregma_h_int.ToString() + "cm ×" + objCHC3.m_intBregma_v_int.ToString()
                            + "cm";
                    }
                    else
                    {
                        m_strTemp = "1";
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 20);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 10;
                rec1.Width = 220;
                e.Graphics.DrawString("眼  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                // Eyes at 6 months follow the 1-first rule, with m_strEyes_vchr after two spaces.
                if (objCHC3.m_intEyes_int != 0)
                {
                    if (1 == objCHC3.m_intEyes_int)
                    {
                        m_strTemp = "1";
                    }
                    else
                    {
                        m_strTemp = "2  " + objCHC3.m_strEyes_vchr;
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 10;
                rec1.Width = 220;
                e.Graphics.DrawString("耳  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                // Ears at 6 months follow the same rule, with m_strEARS_vchr.
                if (objCHC3.m_intEars_int != 0)
                {
                    if (objCHC3.m_intEars_int == 1)
                    {
                        m_strTemp = "1";
                    }
                    else
                    {
                        m_strTemp = "2  " + objCHC3.m_strEARS_vchr;
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 10;
                rec1.Width = 220;
                e.Graphics.DrawString("出牙数（颗）           ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                // The tooth count prints in the 6-month cell when nonzero; the 3-month cell stays
                // blank and the full-month cell keeps its dash.
                if (objCHC3.m_intToothCount_int != 0)
                {
                    e.Graphics.DrawString(objCHC3.m_intToothCount_int.ToString(), m_fotContentFont, m_slbBrush, rec1,
                      format);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                }
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 10;
                rec1.Width = 220;
                e.Graphics.DrawString("心肺  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                // Heart and lungs test 1 first here, as in the 3-month branch.
                if (objCHC3.m_intHeartlung_int != 0)
                {
                    if (1 == objCHC3.m_intHeartlung_int)
                    {
                        m_strTemp = "1";
                    }
                    else
                    {
                        m_strTemp = "2  " + objCHC3.m_strHeart_vchr;
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 10;
                rec1.Width = 220;
                e.Graphics.DrawString("腹部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                // Abdomen tests 1 first, so every nonzero value other than 1 prints 2 with
                // m_strSinkFattiness_vchr.
                if (objCHC3.m_intSinkfattiness_int != 0)
                {
                    if (objCHC3.m_intSinkfattiness_int == 1)
                    {
                        m_strTemp = "1";
                    }
                    else
                    {
                        m_strTemp = "2  " + objCHC3.m_strSinkFattiness_vchr;
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 10;
                rec1.Width = 220;
                e.Graphics.DrawString("脐部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                // Umbilical area: 1 prints 1, other nonzero values print 2 with the free text.
                if (objCHC3.m_intUmbilicalregion_int != 0)
                {
                    if (1 == objCHC3.m_intUmbilicalregion_int)
                    {
                        m_strTemp = "1";
                    }
                    else
                    {
                        m_strTemp = "2  " + objCHC3.m_strUmbilicalregion_vchr;
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 10;
                rec1.Width = 220;
                e.Graphics.DrawString("四肢  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                // Limbs: 1 prints 1, other nonzero values print 2 with m_strLimbs_vchr.
                if (objCHC3.m_intLimbs_int != 0)
                {
                    if (1 == objCHC3.m_intLimbs_int)
                    {
                        m_strTemp = "1";
                    }
                    else
                    {
                        m_strTemp = "2  " + objCHC3.m_strLimbs_vchr;
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight;
                rec1.Height = 50;
                rec1.Width = 220;
                e.Graphics.DrawString("佝偻病症状\n 1 无 2 夜惊 3 多汗 4 烦躁",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 20);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 20);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 20);
                rec1.X = 530;
                rec1.Width = 120;
                // The same four-flag symptom rule as at 3 months, written into the 6-month cell.
                // m_strTemp was reset above, so the codes start from an empty string.
                if ('1' == objCHC3.m_strRachitisymptom_chr[0])
                {
                    m_strTemp = "1";
                }
                else
                {
                    if ('1' == objCHC3.m_strRachitisymptom_chr[1])
                    {
                        m_strTemp = m_strTemp + "2" + "，";
                    }
                    if ('1' == objCHC3.m_strRachitisymptom_chr[2])
                    {
                        m_strTemp = m_strTemp + "3" + "，";
                    }
                    if ('1' == objCHC3.m_strRachitisymptom_chr[3])
                    {
                        m_strTemp = m_strTemp + "4";
                    }
                }
                m_strTemp = m_strTemp.TrimEnd('，');
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 20);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 15;
                rec1.Height = 130;
                rec1.Width = 220;
                e.Graphics.DrawString("佝偻病体征\n1 无   2 颅骨软化  3 方颅 \n4 枕秀  5 肋串珠  6 肋外翻 \n7 肋软骨沟 8 鸡胸 9 手镯征\n10 'O'型腿    11 ''X 型腿",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 100);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush,
                    rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 100);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 100);
                rec1.X = 530;
                rec1.Width = 120;
                // The sign flags need at least ten characters. '1' at character 0 prints "1"
                // alone; otherwise characters 1 to 10 add codes 2 to 11.
                if ('1' == objCHC3.m_strRachitis_chr[0])
                {
                    m_strTemp = "1";
                }
                else
                {
                    if ('1' == objCHC3.m_strRachitis_chr[1])
                    {
                        m_strTemp = m_strTemp + "2" + "，";
                    }
                    if ('1' == objCHC3.m_strRachitis_chr[2])
                    {
                        m_strTemp = m_strTemp + "3" + "，";
                    }
                    if ('1' == objCHC3.m_strRachitis_chr[3])
                    {
                        m_strTemp = m_strTemp + "4" + "，";
                    }
                    if ('1' == objCHC3.m_strRachitis_chr[4])
                    {
                        m_strTemp = m_strTemp + "5" + "，";
                    }
                    if ('1' == objCHC3.m_strRachitis_chr[5])
                    {
                        m_strTemp = m_strTemp + "6" + "，";
                    }
                    if ('1' == objCHC3.m_strRachitis_chr[6])
                    {
                        m_strTemp = m_strTemp + "7" + "，";
                    }
                    if ('1' == objCHC3.m_strRachitis_chr[7])
                    {
                        m_strTemp = m_strTemp + "8" + "，";
                    }
                    if ('1' == objCHC3.m_strRachitis_chr[8])
                    {
                        m_strTemp = m_strTemp + "9" + "，";
                    }
                    if ('1' == objCHC3.m_strRachitis_chr[9])
                    {
                        m_strTemp = m_strTemp + "10，";
                    }
                    if (objCHC3.m_strRachitis_chr.Length > 10 && '1' == objCHC3.m_strRachitis_chr[10])
                    {
                        m_strTemp = m_strTemp + "11，";
                    }
                }
                // This removes the trailing full-width comma left after the last code.
                m_strTemp = m_strTemp.TrimEnd('，');
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 100);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25 + 72;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight;
                rec1.Height = 50;
                rec1.Width = 220;
                e.Graphics.DrawString("肛门/外生殖器\n1 未见异常  2 异常",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 20);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 20);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 20);
                rec1.X = 530;
                rec1.Width = 120;
                if (objCHC3.m_intAnusgenitalia_int != 0)
                {
                    if (objCHC3.m_intAnusgenitalia_int == 1)
                    {
                        m_strTemp = "1";
                    }
                    else
                    {
                        m_strTemp = "2  " + objCHC3.m_strAnusgenitalia_vchr;
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 20);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 10;
                rec1.Height = 50;
                rec1.Width = 220;
                rec1.X = 20;
                e.Graphics.DrawString("血红蛋白值(g/L)",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                // The 3-month hemoglobin cell is a dash in every branch.
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                // From the 6-month branch on, hemoglobin is printed: a nonzero m_dblHematin_int
                // prints as its ToString text, centered at 590, and 0 prints nothing.
                if (0 != objCHC3.m_dblHematin_int)
                {
                    e.Graphics.DrawString(objCHC3.m_dblHematin_int.ToString(), m_fotContentFont, m_slbBrush, rec1, format);
                }
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.Y = intHeight - 10;
                rec1.Width = 250;
                rec1.X = 25;
                e.Graphics.DrawString("喂养方式1纯母乳2混合3人工",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 25);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 25);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 25);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 25);
                rec1.X = 650;
                // The 8-month dash here is drawn with width 120, not 130, and the feeding code
                // below reuses that width.
                rec1.Width = 120;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rec1, format);
                // Feeding code 1, 2 or 3 prints at X 530 with width 120, centered at 590, the
                // middle of the 6-month column. Any other value prints nothing.
                if ("1" == objCHC3.m_strFEEDINGPATTERNSCODE_CHR)
                {
                    rec1.X = 530;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rec1, format);
                }
                else if ("2" == objCHC3.m_strFEEDINGPATTERNSCODE_CHR)
                {
                    rec1.X = 530;
                    e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rec1, format);
                }
                else if ("3" == objCHC3.m_strFEEDINGPATTERNSCODE_CHR)
                {
                    rec1.X = 530;
                    e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rec1, format);
                }
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.Y = intHeight - 10;
                rec1.Width = 250;
                rec1.X = 25;
                e.Graphics.DrawString("是否添加（半）固体食物1是2否",
                    m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush,
                    rec1, format);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush,
                    rec1, format);
                // The solid-food answer prints from the 6-month branch on. 1 or 2 prints at the
                // 6-month column center, 590; anything else prints nothing. The row has no
                // dividers of its own, since the feeding row's 50-tall dividers cover it.
                if ("1" == objCHC3.m_strISADDSOLIDFOOD_CHR)
                {
                    rec1.X = 530;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rec1, format);
                }
                else if ("2" == objCHC3.m_strISADDSOLIDFOOD_CHR)
                {
                    rec1.X = 530;
                    e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rec1, format);
                }
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight - 10;
                rec1.Width = 250;
                rec1.X = 25;
                e.Graphics.DrawString("户外活动____________小时/日", m_fotContentFont, m_slbBrush,
                    rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                // Outdoor activity prints in the 6-month cell when nonzero.
                if (objCHC3.m_intActivity_int != 0)
                {
                    e.Graphics.DrawString(objCHC3.m_intActivity_int.ToString(), m_fotContentFont, m_slbBrush, rec1,
                        format);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                }
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.Y = intHeight - 10;
                rec1.Width = 250;
                rec1.X = 20;
                e.Graphics.DrawString("服用维生素D _________IU/日", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                // Vitamin D prints in the 6-month cell when nonzero; the 3-month cell stays blank.
                if (objCHC3.m_intVitamind_int != 0)
                {
                    e.Graphics.DrawString(objCHC3.m_intVitamind_int.ToString(), m_fotContentFont, m_slbBrush, rec1, format);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                }
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.Y = intHeight - 10;
                rec1.Width = 250;
                rec1.X = 20;
                e.Graphics.DrawString("发育评估   1 通过  2 未过", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                // Growth evaluation prints the stored integer directly, and 0 prints nothing.
                if (0 != objCHC3.m_intGrowthevaluate_int)
                {
                    m_strTemp = objCHC3.m_intGrowthevaluate_int.ToString();
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight;
                rec1.Height = 50;
                rec1.Width = 250;
                rec1.X = -10;
                e.Graphics.DrawString("两次随访患病情况      \n     1  不患病   2  患病",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 20);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 20);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 20);
                rec1.X = 530;
                rec1.Width = 120;
                // Illness prints the stored integer directly, and 0 prints nothing.
                if (0 != objCHC3.m_intIllness_int)
                {
                    m_strTemp = objCHC3.m_intIllness_int.ToString();
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 20);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight - 10;
                rec1.Height = 50;
                rec1.Width = 250;
                rec1.X = -60;
                e.Graphics.DrawString("其他",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 20);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 20);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 20);
                // Other text uses X 515 with width 150, centering at 590, the column middle, with
                // 15 units to spare on each side for wrapping.
                rec1.X = 515;
                rec1.Width = 150;
                e.Graphics.DrawString(objCHC3.m_strOther_vchr, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 20);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight - 10;
                rec1.Height = 100;
                rec1.Width = 250;
                rec1.X = -60;
                e.Graphics.DrawString("转诊",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 55);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：_______\n机构及科室：__________", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 55);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 55);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, rec1, format);
                // Referral positions for this column: the code at X 575 centers at 635, the reason
                // at X 540 at 600, and the institution at X 530 at 590. All use the same absolute
                // Y values, 865, 875 and 908.
                if (0 != objCHC3.m_intReferrals_int)
                {
                    if (1 == objCHC3.m_intReferrals_int)
                    {
                        m_strTemp = "1";
                        rec1.X = 575;
                        rec1.Y = 865;
                        e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                    }
                    else
                    {
                        m_strTemp = "2";
                        rec1.X = 575;
                        rec1.Y = 865;
                        e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                        rec1.X = 540;
                        rec1.Y = 875;
                        e.Graphics.DrawString("\n  " + objCHC3.m_strReferralsreason_vchr, m_fotContentFont, m_slbBrush, rec1, format);
                        rec1.X = 530;
                        rec1.Y = 908;
                        e.Graphics.DrawString("\n   " + objCHC3.m_strReferralsorganiz_vchr, m_fotContentFont, m_slbBrush, rec1, format);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                }
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 55);
                rec1.X = 650;
                rec1.Width = 130;
                // The 650 column's template is placed at Y 875 here, 17 above the 892 that the
                // first three templates inherit from the label.
                rec1.Y = 875;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25 + 50;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight - 10;
                rec1.Height = 100;
                rec1.Width = 250;
                rec1.X = -60;
                e.Graphics.DrawString("指导",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 55);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 55);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 55);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, rec1, format);
                // The guidance ticks move to X 495, centering at 555. They keep the Y values 942,
                // 960 and 977 used in the 3-month branch.
                if ('1' == objCHC3.m_strGuide_chr[0])
                {
                    rec1.X = 495;
                    rec1.Y = 942;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                }
                if ('1' == objCHC3.m_strGuide_chr[1])
                {
                    rec1.X = 495;
                    rec1.Y = 960;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                }
                if ('1' == objCHC3.m_strGuide_chr[2])
                {
                    rec1.X = 495;
                    rec1.Y = 977;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                }
                // The care note goes under the 6-month column, three lines down.
                rec1.X = 530;
                rec1.Y = intHeight - 10;
                e.Graphics.DrawString("\n\n\n" + objCHC3.m_strCare_vchr, m_fotContentFont, m_slbBrush, rec1,
                    format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 55);
                rec1.X = 650;
                rec1.Width = 130;
                // The 8-month guidance template is placed at Y 955 in this branch, 12 above the
                // 967 used for the other columns.
                rec1.Y = 955;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25 + 50;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight - 35;
                rec1.Width = 250;
                rec1.X = -30;
                e.Graphics.DrawString("下次随访日期",
                   m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                // The next visit date prints in the 6-month column, formatted with 年, 月 and 日.
                e.Graphics.DrawString(objCHC3.m_dtmNextCheckeDate_dat.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, rec1,
                    format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight - 35;
                rec1.Width = 250;
                rec1.X = -30;
                e.Graphics.DrawString("随访医生签名",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 25);
                rec1.X = 530;
                rec1.Width = 120;
                // The doctor's name prints in the 6-month column.
                e.Graphics.DrawString(objCHC3.m_strCheckDoctor_chr, m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.Y = intHeight - 35;
                rec1.Width = 250;
                rec1.X = 12;
                e.Graphics.DrawString("服务对象监护人或家属签名",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                // The family signature prints in the 6-month column, centered at 590.
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString(objCHC3.m_strFAMILIESSIGNATURE_VCHR, m_fotContentFont, m_slbBrush, rec1,
                    format);
            }
            //****************************************************6月龄end*************************


            //***************************************************8月龄begin***********************
            if (m_objChildHealthCheckVo.m_strCheckage_vchr == "8月龄")
            {
                // 8-month branch: the record's values go into the last column, x 650 to 787,
                // mostly with width 130. The first three data columns get blanks, templates or
                // dashes only.
                objCHC6 = m_objChildHealthCheckVo;
                rec1.X = -60;
                e.Graphics.DrawString("项目", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("满月", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("3月龄", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("6月龄", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 100;
                e.Graphics.DrawString("8月龄", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 750;
                rec1.Width = 37;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight;
                rec1.Width = 250;
                rec1.X = -50;
                e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                // The visit date uses width 130, so it centers at 715, not at 700 like the 8月龄
                // header above it.
                e.Graphics.DrawString(objCHC6.m_strCheckedDate_dat, m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight;
                rec1.Width = 250;
                rec1.X = -40;
                e.Graphics.DrawString("体重（kg）", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush,
                    rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush,
                    rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush,
                    rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush,
                    rec1, format);
                // Width 130 is still set from the template, so X 625 centers the weight at 690,
                // and the ticks at 650, 670 and 690 center at 715, 735 and 755. A weight of 0
                // prints neither.
                if (0 != objCHC6.m_dblAvoirdupois_int)
                {
                    rec1.X = 625;
                    e.Graphics.DrawString(objCHC6.m_dblAvoirdupois_int.ToString(), m_fotContentFont, m_slbBrush, rec1, format);
                    if ("上" == objCHC6.m_strAvoirdupoisGraded)
                    {
                        rec1.X = 650;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                    }
                    if ("中" == objCHC6.m_strAvoirdupoisGraded)
                    {
                        rec1.X = 670;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                    }
                    if ("下" == objCHC6.m_strAvoirdupoisGraded)
                    {
                        rec1.X = 690;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                }
                // No divider is drawn right of 650: the outer rectangle supplies the edge at 787.
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight;
                rec1.Width = 250;
                rec1.X = -40;
                e.Graphics.DrawString("身长（cm）", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 25);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush,
                    rec1, format);
                // Length uses the same positions as weight in this column, with value and tick
                // offsets unchanged.
                if (0 != objCHC6.m_intStature_int)
                {
                    rec1.X = 625;
                    e.Graphics.DrawString(objCHC6.m_intStature_int.ToString(), m_fotContentFont, m_slbBrush, rec1, format);
                    if ("上" == objCHC6.m_strStatureGraded)
                    {
                        rec1.X = 650;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                    }
                    if ("中" == objCHC6.m_strStatureGraded)
                    {
                        rec1.X = 670;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                    }
                    if ("下" == objCHC6.m_strStatureGraded)
                    {
                        rec1.X = 690;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                }
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight;
                rec1.Width = 250;
                rec1.X = -40;
                e.Graphics.DrawString("头围（cm）", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                if (0 != objCHC6.m_dblHEADCIRCUMFERENCE_INT)
                {
                    // X 590 with the label's width of 250 centers the head circumference at 715.
                    rec1.X = 590;
                    e.Graphics.DrawString(objCHC6.m_dblHEADCIRCUMFERENCE_INT.ToString(), m_fotContentFont, m_slbBrush, rec1, format);
                }
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 5;
                rec1.Y = intHeight + 130;
                rec1.Width = 100;
                e.Graphics.DrawString("体", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.Y = intHeight + 150;
                e.Graphics.DrawString("格", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.Y = intHeight + 170;
                e.Graphics.DrawString("检", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.Y = intHeight + 190;
                e.Graphics.DrawString("查", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 70, intHeight + 25 + 457);

                m_strTemp = string.Empty;
                rec1.X = 70;
                rec1.Y = intHeight;
                rec1.Width = 220;
                e.Graphics.DrawString("面色 1 红润 2 黄染 3 其他    ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                // Complexion at 8 months: 1 or 2 prints the digit, and other nonzero values print
                // 3 and the text, separated by three spaces as at full month.
                if (0 != objCHC6.m_intComplexion_int)
                {
                    if (objCHC6.m_intComplexion_int == 1 || 2 == objCHC6.m_intComplexion_int)
                    {
                        m_strTemp = objCHC6.m_intComplexion_int.ToString();
                    }
                    else
                    {
                        m_strTemp = "3   " + objCHC6.m_strComplexion_vchr;
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight;
                rec1.Width = 220;
                e.Graphics.DrawString("皮肤  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                // Skin at 8 months: 1 prints 1, other nonzero values print 2 and m_strSkin_vchr,
                // separated by three spaces.
                if (0 != objCHC6.m_intSkin_int)
                {
                    if (1 == objCHC6.m_intSkin_int)
                    {
                        m_strTemp = "1";
                    }
                    else
                    {
                        m_strTemp = "2   " + objCHC6.m_strSkin_vchr;
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight;
                rec1.Height = 50;
                rec1.Width = 220;
                e.Graphics.DrawString("前囟 1 闭合\n2 未闭 ____cm×_____cm", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 20);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 20);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 20);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 20);
                rec1.X = 650;
                rec1.Width = 130;
                // This fontanelle test has no else for 0. m_strTemp then keeps the empty string
                // set by the reset above, so the cell prints blank as in the other branches.
                if (0 != objCHC6.m_intHealthXimen_int)
                {
                    if (2 == objCHC6.m_intHealthXimen_int)
                    {
                        m_strTemp = "2 \n" + objCHC6.m_intBregma_h_int.ToString() + "cm ×" + objCHC6.m_intBregma_v_int.ToString()
                            + "cm";
                    }
                    else
                    {
                        m_strTemp = "1";
                    }
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 10;
                rec1.Width = 220;
                e.Graphics.DrawString("眼  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                // Eyes at 8 months: 1 prints 1, any other nonzero value prints 2 with
                // m_strEyes_vchr.
                if (0 != objCHC6.m_intEyes_int)
                {
                    if (1 == objCHC6.m_intEyes_int)
                    {
                        m_strTemp = "1";
                    }
                    else
                    {
                        m_strTemp = "2   " + objCHC6.m_strEyes_vchr;
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 10;
                rec1.Width = 220;
                e.Graphics.DrawString("耳  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                // Ears at 8 months: 1 prints 1, any other nonzero value prints 2 with
                // m_strEARS_vchr.
                if (0 != objCHC6.m_intEars_int)
                {
                    if (1 == objCHC6.m_intEars_int)
                    {
                        m_strTemp = "1";
                    }
                    else
                    {
                        m_strTemp = "2   " + objCHC6.m_strEARS_vchr;
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 10;
                rec1.Width = 220;
                e.Graphics.DrawString("出牙数（颗）           ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                // The tooth count prints in the 8-month cell, centered at 715, when nonzero.
                if (0 != objCHC6.m_intToothCount_int)
                {
                    e.Graphics.DrawString(objCHC6.m_intToothCount_int.ToString(), m_fotContentFont, m_slbBrush, rec1,
                      format);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                }
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 10;
                rec1.Width = 220;
                e.Graphics.DrawString("心肺  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                // Heart and lungs test 1 first here.
                if (0 != objCHC6.m_intHeartlung_int)
                {
                    if (1 == objCHC6.m_intHeartlung_int)
                    {
                        m_strTemp = "1";
                    }
                    else
                    {
                        m_strTemp = "2   " + objCHC6.m_strHeart_vchr;
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 10;
                rec1.Width = 220;
                e.Graphics.DrawString("腹部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                // Abdomen tests 1 first here, joining code 2 to its text with three spaces.
                if (0 != objCHC6.m_intSinkfattiness_int)
                {
                    if (objCHC6.m_intSinkfattiness_int == 1)
                    {
                        m_strTemp = "1";
                    }
                    else
                    {
                        m_strTemp = "2   " + objCHC6.m_strSinkFattiness_vchr;
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 10;
                rec1.Width = 220;
                e.Graphics.DrawString("脐部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                // Umbilical area: 1 prints 1, other nonzero values print 2 with the free text.
                if (0 != objCHC6.m_intUmbilicalregion_int)
                {
                    if (1 == objCHC6.m_intUmbilicalregion_int)
                    {
                        m_strTemp = "1";
                    }
                    else
                    {
                        m_strTemp = "2   " + objCHC6.m_strUmbilicalregion_vchr;
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 10;
                rec1.Width = 220;
                e.Graphics.DrawString("四肢  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                // Limbs: 1 prints 1, other nonzero values print 2 with m_strLimbs_vchr.
                if (0 != objCHC6.m_intLimbs_int)
                {
                    if (1 == objCHC6.m_intLimbs_int)
                    {
                        m_strTemp = "1";
                    }
                    else
                    {
                        m_strTemp = "2   " + objCHC6.m_strLimbs_vchr;
                    }
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight;
                rec1.Height = 50;
                rec1.Width = 220;
                e.Graphics.DrawString("佝偻病症状\n 1 无 2 夜惊 3 多汗 4 烦躁",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 20);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 20);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 20);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 20);
                rec1.X = 650;
                rec1.Width = 130;
                // The same four-flag symptom rule, written into the 8-month cell at width 130.
                if ('1' == objCHC6.m_strRachitisymptom_chr[0])
                {
                    m_strTemp = "1";
                }
                else
                {
                    if ('1' == objCHC6.m_strRachitisymptom_chr[1])
                    {
                        m_strTemp = m_strTemp + "2" + "，";
                    }
                    if ('1' == objCHC6.m_strRachitisymptom_chr[2])
                    {
                        m_strTemp = m_strTemp + "3" + "，";
                    }
                    if ('1' == objCHC6.m_strRachitisymptom_chr[3])
                    {
                        m_strTemp = m_strTemp + "4";
                    }
                }
                m_strTemp = m_strTemp.TrimEnd('，');
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 15;
                rec1.Height = 130;
                rec1.Width = 220;
                e.Graphics.DrawString("佝偻病体征\n1 无   2 颅骨软化  3 方颅 \n4 枕秀  5 肋串珠  6 肋外翻 \n7 肋软骨沟 8 鸡胸 9 手镯征\n10 'O'型腿    11 ''X 型腿",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 100);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush,
                    rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 100);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 100);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 100);
                rec1.X = 650;
                rec1.Width = 130;
                // The sign flags need at least ten characters. '1' at character 0 prints "1"
                // alone; otherwise characters 1 to 10 add codes 2 to 11.
                if ('1' == objCHC6.m_strRachitis_chr[0])
                {
                    m_strTemp = "1";
                }
                else
                {
                    if ('1' == objCHC6.m_strRachitis_chr[1])
                    {
                        m_strTemp = m_strTemp + "2" + "，";
                    }
                    if ('1' == objCHC6.m_strRachitis_chr[2])
                    {
                        m_strTemp = m_strTemp + "3" + "，";
                    }
                    if ('1' == objCHC6.m_strRachitis_chr[3])
                    {
                        m_strTemp = m_strTemp + "4" + "，";
                    }
                    if ('1' == objCHC6.m_strRachitis_chr[4])
                    {
                        m_strTemp = m_strTemp + "5" + "，";
                    }
                    if ('1' == objCHC6.m_strRachitis_chr[5])
                    {
                        m_strTemp = m_strTemp + "6" + "，";
                    }
                    if ('1' == objCHC6.m_strRachitis_chr[6])
                    {
                        m_strTemp = m_strTemp + "7" + "，";
                    }
                    if ('1' == objCHC6.m_strRachitis_chr[7])
                    {
                        m_strTemp = m_strTemp + "8" + "，";
                    }
                    if ('1' == objCHC6.m_strRachitis_chr[8])
                    {
                        m_strTemp = m_strTemp + "9" + "，";
                    }
                    if ('1' == objCHC6.m_strRachitis_chr[9])
                    {
                        m_strTemp = m_strTemp + "10，";
                    }
                    if (objCHC6.m_strRachitis_chr.Length > 10 && '1' == objCHC6.m_strRachitis_chr[10])
                    {
                        m_strTemp = m_strTemp + "11，";
                    }
                }
                // This removes the trailing full-width comma left after the last code.
                m_strTemp = m_strTemp.TrimEnd('，');
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25 + 72;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight;
                rec1.Height = 50;
                rec1.Width = 220;
                e.Graphics.DrawString("肛门/外生殖器\n1 未见异常  2 异常",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 20);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 20);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 20);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 20);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 70, intHeight, 787, intHeight);
                rec1.X = 70;
                rec1.Y = intHeight - 10;
                rec1.Height = 50;
                rec1.Width = 220;
                rec1.X = 20;
                e.Graphics.DrawString("血红蛋白值(g/L)",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                // Hemoglobin prints in the 8-month cell, centered at 715, when nonzero.
                if (0 != objCHC6.m_dblHematin_int)
                {
                    e.Graphics.DrawString(objCHC6.m_dblHematin_int.ToString(), m_fotContentFont, m_slbBrush, rec1, format);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                }
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.Y = intHeight - 10;
                rec1.Width = 250;
                rec1.X = 25;
                e.Graphics.DrawString("喂养方式1纯母乳2混合3人工",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 25);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 25);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 25);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 25);
                rec1.X = 650;
                rec1.Width = 120;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rec1, format);
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.Y = intHeight - 10;
                rec1.Width = 250;
                rec1.X = 25;
                e.Graphics.DrawString("是否添加（半）固体食物1是2否",
                    m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush,
                    rec1, format);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush,
                    rec1, format);
                // Solid-food code 1 or 2 prints at X 650. rec1.Width is 120 from the last dash, so
                // it centers at 710.
                if ("1" == objCHC6.m_strISADDSOLIDFOOD_CHR)
                {
                    rec1.X = 650;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rec1, format);
                }
                else if ("2" == objCHC6.m_strISADDSOLIDFOOD_CHR)
                {
                    rec1.X = 650;
                    e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rec1, format);
                }
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight - 10;
                rec1.Width = 250;
                rec1.X = 25;
                e.Graphics.DrawString("户外活动____________小时/日", m_fotContentFont, m_slbBrush,
                    rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                // Outdoor activity prints in the 8-month cell when nonzero.
                if (0 != objCHC6.m_intActivity_int)
                {
                    e.Graphics.DrawString(objCHC6.m_intActivity_int.ToString(), m_fotContentFont, m_slbBrush, rec1,
                        format);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                }
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.Y = intHeight - 10;
                rec1.Width = 250;
                rec1.X = 20;
                e.Graphics.DrawString("服用维生素D _________IU/日", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                // Vitamin D prints in the 8-month cell when nonzero.
                if (0 != objCHC6.m_intVitamind_int)
                {
                    e.Graphics.DrawString(objCHC6.m_intVitamind_int.ToString(), m_fotContentFont, m_slbBrush, rec1, format);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                }
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.Y = intHeight - 10;
                rec1.Width = 250;
                rec1.X = 20;
                e.Graphics.DrawString("发育评估   1 通过  2 未过", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                // Growth evaluation prints the stored integer directly.
                if (0 != objCHC6.m_intGrowthevaluate_int)
                {
                    m_strTemp = objCHC6.m_intGrowthevaluate_int.ToString();
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight;
                rec1.Height = 50;
                rec1.Width = 250;
                rec1.X = -10;
                e.Graphics.DrawString("两次随访患病情况      \n     1  不患病   2  患病",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 20);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 20);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 20);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 20);
                rec1.X = 650;
                rec1.Width = 130;
                // Illness prints the stored integer directly.
                if (0 != objCHC6.m_intIllness_int)
                {
                    m_strTemp = objCHC6.m_intIllness_int.ToString();
                }
                else
                {
                    m_strTemp = "";
                }
                e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25 + 20;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight - 10;
                rec1.Height = 50;
                rec1.Width = 250;
                rec1.X = -60;
                e.Graphics.DrawString("其他",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 20);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 20);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 20);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 20);
                rec1.X = 650;
                rec1.Width = 130;
                // Other text prints in the 8-month cell at width 130, centered at 715.
                e.Graphics.DrawString(objCHC6.m_strOther_vchr, m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight - 10;
                rec1.Height = 100;
                rec1.Width = 250;
                rec1.X = -60;
                e.Graphics.DrawString("转诊",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 55);
                rec1.X = 290;
                rec1.Width = 120;
                // In this branch none of the four referral templates sets Y, so all four inherit
                // 892 from the label, which is intHeight - 10 for this row.
                e.Graphics.DrawString("1 无 2 有   □\n原因：_______\n机构及科室：__________", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 55);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 55);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 55);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, rec1, format);
                // Referral positions for this column: the code at X 695 centers at 760, the reason
                // at X 670 at 735, and the institution at X 640 at 705. All use the absolute Y
                // values 865, 875 and 908.
                if (0 != objCHC6.m_intReferrals_int)
                {
                    if (1 == objCHC6.m_intReferrals_int)
                    {
                        m_strTemp = "1";
                        rec1.X = 695;
                        rec1.Y = 865;
                        e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                    }
                    else
                    {
                        m_strTemp = "2";
                        rec1.X = 695;
                        rec1.Y = 865;
                        e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, rec1, format);
                        rec1.X = 670;
                        rec1.Y = 875;
                        e.Graphics.DrawString("\n  " + objCHC6.m_strReferralsreason_vchr, m_fotContentFont, m_slbBrush, rec1, format);
                        rec1.X = 640;
                        rec1.Y = 908;
                        e.Graphics.DrawString("\n   " + objCHC6.m_strReferralsorganiz_vchr, m_fotContentFont, m_slbBrush, rec1, format);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                }
                rec1.X = 780;
                rec1.Width = 7;
                m_strTemp = string.Empty;
                intHeight += 25 + 50;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight - 10;
                rec1.Height = 100;
                rec1.Width = 250;
                rec1.X = -60;
                e.Graphics.DrawString("指导",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25 + 55);
                rec1.X = 290;
                rec1.Width = 120;
                // The four guidance templates here inherit Y 967 from the label rather than
                // setting it.
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 55);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 55);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 55);
                rec1.X = 650;
                rec1.Width = 130;
                e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, rec1, format);
                // The guidance ticks use X 615 with width 130, centering at 680, left of the
                // 8-month template's centered text.
                if ('1' == objCHC6.m_strGuide_chr[0])
                {
                    rec1.X = 615;
                    rec1.Y = 942;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                }
                if ('1' == objCHC6.m_strGuide_chr[1])
                {
                    rec1.X = 615;
                    rec1.Y = 960;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                }
                if ('1' == objCHC6.m_strGuide_chr[2])
                {
                    rec1.X = 615;
                    rec1.Y = 977;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rec1, format);
                }
                // The care note goes under the 8-month column, three lines down.
                rec1.X = 650;
                rec1.Y = intHeight - 10;
                e.Graphics.DrawString("\n\n\n" + objCHC6.m_strCare_vchr, m_fotContentFont, m_slbBrush, rec1,
                   format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25 + 50;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight - 35;
                rec1.Width = 250;
                rec1.X = -30;
                e.Graphics.DrawString("下次随访日期",
                   m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25);
                rec1.X = 650;
                rec1.Width = 130;
                // The next visit date prints in the 8-month column.
                e.Graphics.DrawString(objCHC6.m_dtmNextCheckeDate_dat.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.X = 40;
                rec1.Y = intHeight - 35;
                rec1.Width = 250;
                rec1.X = -30;
                e.Graphics.DrawString("随访医生签名",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                rec1.X = 290;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 410, intHeight, 410, intHeight + 25 + 25);
                rec1.X = 410;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 530, intHeight, 530, intHeight + 25 + 25);
                rec1.X = 530;
                rec1.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 650, intHeight, 650, intHeight + 25 + 25);
                rec1.X = 650;
                rec1.Width = 130;
                // The doctor's name prints in the 8-month column, centered at 715.
                e.Graphics.DrawString(objCHC6.m_strCheckDoctor_chr, m_fotContentFont, m_slbBrush, rec1, format);
                rec1.X = 780;
                rec1.Width = 7;
                intHeight += 25;
                e.Graphics.DrawLine(m_GridPen, 40, intHeight, 787, intHeight);
                rec1.Y = intHeight - 35;
                rec1.Width = 250;
                rec1.X = 12;
                e.Graphics.DrawString("服务对象监护人或家属签名",
                    m_fotContentFont, m_slbBrush, rec1, format);
                e.Graphics.DrawLine(m_GridPen, 290, intHeight, 290, intHeight + 25);
                // X 650 with width 120 centers the family signature at 710.
                rec1.X = 650;
                rec1.Width = 120;
                e.Graphics.DrawString(objCHC6.m_strFAMILIESSIGNATURE_VCHR, m_fotContentFont, m_slbBrush, rec1,
                    format);

            }
            //**************************************************8月龄end********************

        }
    }
}
