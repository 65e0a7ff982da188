/*
 * Draws one printed page of a health check record table for a child aged one to two years. The
 * table has columns for the checks at 12, 18, 24 and 30 months of age (月龄), and output goes
 * through GDI+ on the PrintPageEventArgs graphics. m_mthPrintPageSub first writes the title, the
 * resident's name and ID, and the outer table frame. It then picks one of four branches by the
 * exact text of m_objChildHealthCheckVo.m_strCheckage_vchr. Each branch draws the full grid and
 * every row legend itself, but puts record values only into the column for its own age; the other
 * three columns are left blank, pre-printed or dashed. Layout rests on two things that carry over
 * from row to row: a running Y coordinate, num, that each row advances, and a single RectangleF,
 * ef3, that is moved and resized before every DrawString. Any width or height a row leaves behind
 * therefore affects where later text lands.
 */
namespace jalmeDor.CommunitySystem
{
    using jalmeDor.CommunitySystemVO;
    using System;
    using System.Drawing;
    using System.Drawing.Printing;

    public partial class clsLSChildHealthCheckedPrintTool_NS : infPrintTool
    {
        /// <summary>
        /// Builds the page in one top-to-bottom pass. The title, the name and ID line and the frame
        /// are common to every record, and after that the age text selects a branch. A null
        /// m_objChildHealthCheckVo throws NullReferenceException at the first age test. An age text
        /// that is none of the four exact literals gives a page with only the title, the name and
        /// ID line and an empty frame. The four tests are separate ifs, but no branch changes the
        /// age text and a string equals at most one literal, so at most one branch runs per call.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // Scratch text for the value cell of the current row. Most value rows clear it with
            // string.Empty before they build a value. The rickets rows depend on that clearing,
            // because they build their text by appending to whatever str already holds.
            string str;
            // Running top Y of the current row, in page units. It starts at 30 for the title,
            // becomes 80 for the name line and 100 for the table top, and each table row then adds
            // its own height (usually 25) before the next row draws. Every vertical divider and
            // row line below is placed relative to this value.
            int num = 30;
            // The title is measured with the same font it is drawn with, so the width used for
            // centring matches the rendered text exactly.
            SizeF ef = e.Graphics.MeasureString("1―2岁以内儿童健康检查记录表", this.m_fotTitleFont);
            // num2 = 373 minus half the title width, truncated to int. The draw call adds 40, so
            // the title is centred on x 413, about the midpoint of the table that runs from x 40
            // to x 787. Example: a width of 301.2 gives 373 - 150.6 = 222.4, truncated to 222, so
            // the title starts at x 262 and ends near 563.
            int num2 = (int) (373f - (ef.Width / 2f));
            e.Graphics.DrawString("1―2岁以内儿童健康检查记录表", this.m_fotTitleFont, this.m_slbBrush, (float) (40 + num2), (float) num);
            // The name and ID line sits 50 units below the title, at y 80.
            num += 50;
            // The name is left-aligned at x 60. Concatenating a null name with the label string in
            // C# gives just the label, so a missing name prints the label alone.
            e.Graphics.DrawString("姓名：" + this.m_objInhabitantBase.m_strInhabitantName, this.m_fotSubTitleFont, this.m_slbBrush, 60f, (float) num);
            // The ID is measured with the same label text and font it is drawn with; that
            // measurement drives the right alignment on the next line.
            SizeF ef2 = e.Graphics.MeasureString("编号：" + this.m_objInhabitantBase.m_strInhabitantID, this.m_fotSubTitleFont);
            // Right alignment: x = 787 - width - 20 puts the ID's right edge at x 767, 20 units
            // inside the table's right border. Example: a measured width of 120 gives x = 647, and
            // the text ends at 767.
            e.Graphics.DrawString("编号：" + this.m_objInhabitantBase.m_strInhabitantID, this.m_fotSubTitleFont, this.m_slbBrush, (787f - ef2.Width) - 20f, (float) num);
            // The table starts 20 units below the name line, at y 100. That is also the top edge
            // of the header row.
            num += 20;
            // Height of the outer frame. It is held in a local only to be passed to the rectangle
            // below.
            int num3 = 0x3f7;
            // Outer frame of the table: x from 40 to 40 + 0x2eb = 787, y from 100 to 100 + 0x3f7 =
            // 1115. Every full-width row line later ends at 0x313 = 787, on this frame's right
            // edge. In every branch the last row (the signature) ends at y 1114, just inside the
            // frame's bottom. No branch draws a right-hand divider after x 650, because this
            // rectangle supplies it.
            e.Graphics.DrawRectangle(this.m_GridPen, new Rectangle(40, num, 0x2eb, num3));
            // ef3 is the only text box used by the branches. Its first state is the header row: x
            // 40, y 100, 250 wide and 25 high. Later code changes X, Y, Width and Height in place,
            // and any field that a row does not reset keeps its last value for the following rows.
            // Height in particular is changed only at a few rows and carries over to all rows
            // after them.
            RectangleF ef3 = new RectangleF {
                X = 40f,
                Y = (int) num,
                Width = 250f,
                Height = 25f
            };
            // Both axes are centred, so each string's position is set by the centre of ef3, at (X
            // + Width/2, Y + Height/2). The code moves that centre by shifting X and Y off the
            // cell edges, which is why negative X values and offsets such as num - 10 appear
            // below.
            StringFormat format = new StringFormat {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };
            // Only one of these four locals is assigned, by the branch whose age text matches. All
            // of them would point at the same m_objChildHealthCheckVo object, so each branch reads
            // the current record under its own name.
            clsChildHealthChecked_VO _vo = null;
            clsChildHealthChecked_VO _vo2 = null;
            clsChildHealthChecked_VO _vo3 = null;
            clsChildHealthChecked_VO _vo4 = null;
            // Branch for a 12-month record. Values go to the first data column, x 290 to 410; the
            // 18, 24 and 30 month columns receive only legends, blanks or dashes. The row order
            // and row heights are the same as in the other three branches, which is what keeps the
            // fixed Y positions used later valid.
            if (this.m_objChildHealthCheckVo.m_strCheckage_vchr == "12月龄")
            {
                // _vo is used for every value read in this branch.
                _vo = this.m_objChildHealthCheckVo;
                // With width 250, X = -60 puts the centre of 项目 (item) at x 65, near the left
                // border rather than at 165, the middle of the 40 to 290 label column.
                ef3.X = -60f;
                e.Graphics.DrawString("项目", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                // Divider at x 290 spanning just this 25-high row. Every row draws its own
                // dividers at 290, 0x19a (410), 530 and 650, so a divider can lengthen where a row
                // is taller.
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                // The four age headings are always the same four texts in every branch; only the
                // branch decides which column gets data. The heading boxes run 290-410, 410-530
                // and 530-650, then 650-750 for the last one.
                e.Graphics.DrawString("12月龄", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("18月龄", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("24月龄", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 100f;
                // The 30-month heading box spans 650 to 750, centred at 700, while the data cells
                // in that column span 650 to 780, centred at 715. The heading therefore sits
                // slightly left of the values below it; the 24-month branch alone uses width 130
                // here.
                e.Graphics.DrawString("30月龄", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 750f;
                ef3.Width = 37f;
                // Advance to the follow-up date row, y 125 to 150. The line below closes the
                // header row across the full width, from 40 to 0x313 = 787.
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num;
                ef3.Width = 250f;
                // X is set to 40 and then to -50 before any draw, so only -50 counts. With width
                // 250 the date label is centred at x 75.
                ef3.X = -50f;
                e.Graphics.DrawString("随访日期", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                // The check date is already a string on the record and is printed exactly as
                // stored; a null prints nothing. The next-visit date further down is formatted
                // here instead.
                e.Graphics.DrawString(_vo.m_strCheckedDate_dat ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                // The 18, 24 and 30 month date cells get empty strings, which draw nothing, so
                // those cells stay blank on a 12-month print.
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                // Advance to the weight row, y 150 to 175.
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num;
                ef3.Width = 250f;
                ef3.X = -40f;
                // X = -40 centres the weight (kg) label at x 85.
                e.Graphics.DrawString("体重（kg）", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                // Pre-printed blank: a value line followed by 上 中 下 (upper, middle, lower),
                // centred at x 350 in the 290-410 cell. The value and the tick below are drawn
                // over this blank, not in place of it.
                e.Graphics.DrawString("______上 中 下", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                // A weight of exactly 0.0 is treated as not recorded: no number and no tick are
                // printed, and the grade string is not read.
                if (_vo.m_dblAvoirdupois_int != 0.0)
                {
                    // X = 260 with width 120 centres the number at x 320, 30 units left of the
                    // blank's centre, so it sits over the underline part. The double's default
                    // ToString is used, so 9.5 prints as 9.5 and 10.0 prints as 10, with the
                    // current culture's decimal separator.
                    ef3.X = 260f;
                    e.Graphics.DrawString(_vo.m_dblAvoirdupois_int.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    // Grade ticks: 上 centres a √ at x 350, 中 at 0x136 = 310 giving 370, 下 at 0x14a
                    // = 330 giving 390, stepping 20 per grade to follow the three characters. The
                    // three tests are separate, so at most one can match. An empty, null or other
                    // grade prints the number with no tick.
                    if (_vo.m_strAvoirdupoisGraded == "上")
                    {
                        ef3.X = 290f;
                        e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    }
                    if (_vo.m_strAvoirdupoisGraded == "中")
                    {
                        ef3.X = 0x136;
                        e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    }
                    if (_vo.m_strAvoirdupoisGraded == "下")
                    {
                        ef3.X = 0x14a;
                        e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    }
                }
                else
                {
                    // Zero weight draws an empty string at the current ef3 (the 290 cell), which
                    // leaves only the pre-printed blank.
                    e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                // The other three age columns of the weight row get only the blank, with no value
                // or tick.
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("______上 中 下", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("______上 中 下", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("______上 中 下", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                // Advance to the height (body length) row, y 175 to 200. It is laid out exactly
                // like the weight row.
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num;
                ef3.Width = 250f;
                ef3.X = -40f;
                e.Graphics.DrawString("身长（cm）", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("______上 中 下", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                // m_intStature_int is compared with 0.0, so its value is tested as a double.
                // Exactly zero means not recorded.
                if (_vo.m_intStature_int != 0.0)
                {
                    // The value at x 260 and the ticks at 290, 310 and 330 repeat the weight row's
                    // offsets, so the numbers and ticks of the two rows line up vertically.
                    ef3.X = 260f;
                    e.Graphics.DrawString(_vo.m_intStature_int.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    // Only an exact 上, 中 or 下 gives a tick; anything else prints the length alone.
                    if (_vo.m_strStatureGraded == "上")
                    {
                        ef3.X = 290f;
                        e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    }
                    if (_vo.m_strStatureGraded == "中")
                    {
                        ef3.X = 0x136;
                        e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    }
                    if (_vo.m_strStatureGraded == "下")
                    {
                        ef3.X = 0x14a;
                        e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("______上 中 下", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("______上 中 下", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("______上 中 下", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                // The line at y 200 closes the height row and opens the physical examination
                // block, whose rows run down to the line at y 620.
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                // The four characters 体格检查 (physical examination) are stacked one per draw in the
                // merged left cell. X 5 with width 100 centres them at x 55. Height is still 25,
                // so the centres fall at num + 142.5, +162.5, +182.5 and +202.5, which is y 342 to
                // 402 with num at 200.
                ef3.X = 5f;
                ef3.Y = num + 130;
                ef3.Width = 100f;
                e.Graphics.DrawString("体", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.Y = num + 150;
                e.Graphics.DrawString("格", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.Y = num + 170;
                e.Graphics.DrawString("检", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.Y = num + 190;
                e.Graphics.DrawString("查", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                // Inner divider at x 70 from y 200 to 200 + 25 + 0x18a = 619, the right edge of
                // the merged label cell. Rows inside the block draw their separators starting at x
                // 70 instead of x 40 so that this cell is not crossed.
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 70, (num + 0x19) + 0x18a);
                // str is cleared before the first examination row, and each value row that follows
                // assigns it on every path before drawing.
                str = string.Empty;
                ef3.X = 70f;
                ef3.Y = num;
                ef3.Width = 220f;
                // Complexion (面色) legend: 1 ruddy, 2 jaundiced, 3 other. It is centred in the
                // 70-290 cell, and the trailing spaces shift the visible text left of centre.
                e.Graphics.DrawString("面色 1 红润 2 黄染 3 其他    ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                // Codes 1 and 2 print as the digit alone. Any other non-zero code, 3 or any other
                // value, is printed as option 3 followed by the free text: code 3 with text T
                // prints "3  T", and code 7 with T also prints "3  T". Zero prints nothing.
                if (_vo.m_intComplexion_int != 0)
                {
                    if ((_vo.m_intComplexion_int == 1) || (_vo.m_intComplexion_int == 2))
                    {
                        str = _vo.m_intComplexion_int.ToString();
                    }
                    else
                    {
                        str = "3  " + _vo.m_strComplexion_vchr;
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                // Advance to the skin row, y 225 to 250. This separator starts at x 70 to keep the
                // merged examination cell open.
                str = string.Empty;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num;
                ef3.Width = 220f;
                // Skin (皮肤) legend: 1 nothing abnormal seen, 2 abnormal.
                e.Graphics.DrawString("皮肤  1 未见异常  2 异常       ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                // Only code 1 prints "1". Every other non-zero code, whether 2 or not, prints "2"
                // followed by the skin free text; zero prints nothing.
                if (_vo.m_intSkin_int != 0)
                {
                    if (_vo.m_intSkin_int == 1)
                    {
                        str = "1";
                    }
                    else
                    {
                        str = "2  " + _vo.m_strSkin_vchr;
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                // The 18, 24 and 30 month skin cells are dashed in every branch, so only a
                // 12-month record can show a skin value.
                e.Graphics.DrawString("——————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("——————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("——————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                // Advance to the anterior fontanelle (前囟) row, which starts at y 250 and is 45
                // high.
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num;
                // Height becomes 50 here and stays 50 until the rickets row changes it. The next
                // rows therefore use Y = num - 10: a 50-high box at num - 10 has its centre at num
                // + 15, close to the middle of a 25-high row at num + 12.5.
                ef3.Height = 50f;
                ef3.Width = 220f;
                // Two-line legend: 1 closed; 2 open, with blanks for two sizes in cm.
                e.Graphics.DrawString("前囟 1 闭合\n2 未闭 ____cm×_____cm", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                // The dividers of this row reach num + 0x19 + 20 = num + 45, matching the row
                // height.
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, (num + 0x19) + 20);
                ef3.X = 290f;
                ef3.Width = 120f;
                // Code 2 (open) prints "2" and, on a second line, the two measurements: sizes 1.5
                // and 2 give "2 \n1.5cm ×2cm". Any other non-zero code prints "1", and zero prints
                // nothing. The field is compared with 0.0 and 2.0, so it is tested as a double.
                if (_vo.m_intHealthXimen_int != 0.0)
                {
                    if (_vo.m_intHealthXimen_int == 2.0)
                    {
                        str = "2 \n" + _vo.m_intBregma_h_int.ToString() + "cm ×" + _vo.m_intBregma_v_int.ToString() + "cm";
                    }
                    else
                    {
                        str = "1";
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, (num + 0x19) + 20);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, (num + 0x19) + 20);
                ef3.X = 530f;
                ef3.Width = 120f;
                // The fontanelle cells of the 24 and 30 month columns are dashed in every branch,
                // so only 12 and 18 month records show a value here.
                e.Graphics.DrawString("——————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, (num + 0x19) + 20);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("——————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                // Advance by 0x2d = 45 to clear the taller fontanelle row; the eyes row starts at
                // y 295.
                num += 0x2d;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                // Y = num - 10 with the Height of 50 left over from the fontanelle row centres the
                // text at num + 15 = 310.
                ef3.Y = num - 10;
                ef3.Width = 220f;
                // Eyes (眼) legend: 1 nothing abnormal seen, 2 abnormal.
                e.Graphics.DrawString("眼  1 未见异常 2 异常        ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                // Same pattern as the skin row: 1 prints "1", any other non-zero code prints "2"
                // followed by the eyes free text, and zero prints nothing.
                if (_vo.m_intEyes_int != 0)
                {
                    if (_vo.m_intEyes_int == 1)
                    {
                        str = "1";
                    }
                    else
                    {
                        str = "2   " + _vo.m_strEyes_vchr;
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                // Advance to the ears row, y 320 to 345.
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num - 10;
                ef3.Width = 220f;
                // Ears (耳) legend, with the same two options as eyes.
                e.Graphics.DrawString("耳  1 未见异常 2 异常        ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                // 1 prints "1", any other non-zero code prints "2" followed by the ears free text,
                // and zero prints nothing.
                if (_vo.m_intEars_int != 0)
                {
                    if (_vo.m_intEars_int == 1)
                    {
                        str = "1";
                    }
                    else
                    {
                        str = "2  " + _vo.m_strEARS_vchr;
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                // Advance to the tooth count row (出牙数), y 345 to 370.
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num - 10;
                ef3.Width = 220f;
                e.Graphics.DrawString("出牙数（颗）           ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                // A tooth count of 0 is printed as blank rather than "0"; any other value prints
                // as the plain integer.
                if (_vo.m_intToothCount_int != 0)
                {
                    e.Graphics.DrawString(_vo.m_intToothCount_int.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                else
                {
                    e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                // Advance to the heart and lungs row (心肺), y 370 to 395.
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num - 10;
                ef3.Width = 220f;
                e.Graphics.DrawString("心肺  1 未见异常  2 异常        ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                // This test runs the other way from skin, eyes, ears and limbs: only code 2 prints
                // "2" with the free text, and any other non-zero code, 1 or not, prints "1". A
                // code of 3 therefore prints "1" here but "2 ..." in the skin row.
                if (_vo.m_intHeartlung_int != 0)
                {
                    if (_vo.m_intHeartlung_int == 2)
                    {
                        str = "2   " + _vo.m_strHeart_vchr;
                    }
                    else
                    {
                        str = "1";
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                // Advance to the abdomen row (腹部), y 395 to 420.
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num - 10;
                ef3.Width = 220f;
                e.Graphics.DrawString("腹部  1 未见异常  2 异常        ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                // Same test as heart and lungs: code 2 prints "2" with m_strSinkFattiness_vchr,
                // any other non-zero code prints "1", and zero prints nothing.
                if (_vo.m_intSinkfattiness_int != 0)
                {
                    if (_vo.m_intSinkfattiness_int == 2)
                    {
                        str = "2   " + _vo.m_strSinkFattiness_vchr;
                    }
                    else
                    {
                        str = "1";
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                // Advance to the limbs row (四肢), y 420 to 445.
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num - 10;
                ef3.Width = 220f;
                e.Graphics.DrawString("四肢  1 未见异常  2 异常       ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                // Same test as skin: only 1 prints "1"; any other non-zero code prints "2"
                // followed by the limbs free text.
                if (_vo.m_intLimbs_int != 0)
                {
                    if (_vo.m_intLimbs_int == 1)
                    {
                        str = "1";
                    }
                    else
                    {
                        str = "2  " + _vo.m_strLimbs_vchr;
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                // Advance to the gait row (步态), y 445 to 470.
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num - 10;
                ef3.Width = 220f;
                e.Graphics.DrawString("步态  1 未见异常  2 异常  ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                // The 12-month gait cell is a dash in every branch, and this branch never reads
                // m_intWalk_int. Gait values appear only in the 18, 24 and 30 month branches.
                e.Graphics.DrawString("———————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                // Advance to the rickets signs row (佝偻病体征), the tallest in the block, y 470 to
                // 595.
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num;
                // A 130-high box at Y = num centres the five-line legend at num + 65 = 535, close
                // to the row's middle at 532.5. This Height stays in effect until the hemoglobin
                // row sets it back to 50.
                ef3.Height = 130f;
                ef3.Width = 220f;
                // The legend lists code 1 (none) and codes 2 to 11 for individual signs. These are
                // the codes the flag string below is turned into.
                e.Graphics.DrawString("佝偻病体征\n1 无   2 颅骨软化  3 方颅 \n4 枕秀  5 肋串珠  6 肋外翻 \n7 肋软骨沟 8 鸡胸 9 手镯征\n10 'O'型腿    11 ''X 型腿", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                // An empty draw over the same box adds nothing to the legend.
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                // The dividers of this row run to num + 0x19 + 100 = num + 125, matching the
                // advance after the row.
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, (num + 0x19) + 100);
                ef3.X = 290f;
                ef3.Width = 120f;
                // m_strRachitis_chr is read as one '1' flag per position. If position 0 is '1'
                // (option 1 on the legend), only "1" is printed and the other positions are not
                // read. Otherwise positions 1 to 10 add codes 2 to 11 in order; position 10 is read
                // only when the string has one. Each code is followed by a full-width '，'. Example:
                // flags at positions 1, 2 and 9 give "2，3，10，"; flags at 1 and 2 only give "2，3，",
                // which the trim below turns into "2，3". When position 0 is not '1', the string
                // needs at least ten characters or indexing throws IndexOutOfRangeException. A
                // null string throws NullReferenceException at the first index.
                if (_vo.m_strRachitis_chr[0] == '1')
                {
                    str = "1";
                }
                else
                {
                    if (_vo.m_strRachitis_chr[1] == '1')
                    {
                        str = str + "2，";
                    }
                    if (_vo.m_strRachitis_chr[2] == '1')
                    {
                        str = str + "3，";
                    }
                    if (_vo.m_strRachitis_chr[3] == '1')
                    {
                        str = str + "4，";
                    }
                    if (_vo.m_strRachitis_chr[4] == '1')
                    {
                        str = str + "5，";
                    }
                    if (_vo.m_strRachitis_chr[5] == '1')
                    {
                        str = str + "6，";
                    }
                    if (_vo.m_strRachitis_chr[6] == '1')
                    {
                        str = str + "7，";
                    }
                    if (_vo.m_strRachitis_chr[7] == '1')
                    {
                        str = str + "8，";
                    }
                    if (_vo.m_strRachitis_chr[8] == '1')
                    {
                        str = str + "9，";
                    }
                    if (_vo.m_strRachitis_chr[9] == '1')
                    {
                        str = str + "10，";
                    }
                    if ((_vo.m_strRachitis_chr.Length > 10) && (_vo.m_strRachitis_chr[10] == '1'))
                    {
                        str = str + "11，";
                    }
                }
                str = str.TrimEnd(new char[] { '，' });
                // The joined codes, for example "2，3，10", are centred in the 120-wide first data
                // column. Because DrawString is given a layout rectangle, a long list wraps inside
                // that box instead of running into the next column.
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                // The other three columns of the rickets row get only dividers and empty text.
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, (num + 0x19) + 100);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, (num + 0x19) + 100);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, (num + 0x19) + 100);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                // Advance by 0x7d = 125 past the rickets row to the hemoglobin row, y 595 to 620.
                // It is the last row inside the x-70 examination block.
                num += 0x7d;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num - 10;
                // Height goes back to 50, so Y = num - 10 centres at num + 15 again. The following
                // rows through the next-visit date rely on this value or on later resets.
                ef3.Height = 50f;
                ef3.Width = 220f;
                // X is set to 70 and then to 20. With width 220 the hemoglobin (血红蛋白值, g/L) label
                // is centred at x 130, left of the 70-290 cell's middle at 180, because of its
                // length.
                ef3.X = 20f;
                e.Graphics.DrawString("血红蛋白值(g/L)", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                // Hemoglobin is dashed in the 12 and 24 month columns in every branch. This branch
                // prints no hemoglobin value; only the 18 and 30 month branches do.
                e.Graphics.DrawString("———————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("——————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                // This line, at y 620, runs from x 40, not x 70, so it closes both the hemoglobin
                // row and the merged examination cell whose divider stopped at 619.
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num - 10;
                ef3.Width = 250f;
                // Outdoor activity row (户外活动, hours per day), y 620 to 645. X 25 with width 250
                // centres the label at x 150.
                ef3.X = 25f;
                e.Graphics.DrawString("户外活动____________小时/日", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                // Activity is compared with 0f; a nonzero value prints with its default ToString,
                // so 1.5 prints as 1.5. Zero is blank.
                if (_vo.m_intActivity_int != 0f)
                {
                    e.Graphics.DrawString(_vo.m_intActivity_int.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                else
                {
                    e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                // Advance to the vitamin D row (服用维生素D, IU per day), y 645 to 670. X 20 centres
                // the label at x 145.
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num - 10;
                ef3.Width = 250f;
                ef3.X = 20f;
                e.Graphics.DrawString("服用维生素D _________IU/日", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                // A vitamin D dose of 0 prints blank; any other value prints as is.
                if (_vo.m_intVitamind_int != 0)
                {
                    e.Graphics.DrawString(_vo.m_intVitamind_int.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                else
                {
                    e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                // Advance to the developmental assessment row (发育评估: 1 pass, 2 fail), y 670 to
                // 695.
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num - 10;
                ef3.Width = 250f;
                ef3.X = 20f;
                e.Graphics.DrawString("发育评估   1 通过  2 未过", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                // The stored code is printed as its number, with no mapping: 1 prints "1", 2
                // prints "2", and any other non-zero value prints as that number. Zero is blank.
                if (_vo.m_intGrowthevaluate_int != 0)
                {
                    str = _vo.m_intGrowthevaluate_int.ToString();
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                // The 30-month developmental assessment cell is dashed in every branch, so a
                // 30-month record never shows this value.
                e.Graphics.DrawString("——————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                // Advance to the illness row (两次随访患病情况: illness between the two follow-ups, 1
                // none, 2 ill), y 695 to 740, which is 45 high.
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num;
                // A 50-high box at Y = num centres the two-line label at num + 25 = 720, near the
                // row's middle at 717.5.
                ef3.Height = 50f;
                ef3.Width = 250f;
                ef3.X = -10f;
                e.Graphics.DrawString("两次随访患病情况      \n     1  不患病   2  患病", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, (num + 0x19) + 20);
                ef3.X = 290f;
                ef3.Width = 120f;
                // The illness code is printed as its number with no mapping; zero is blank.
                if (_vo.m_intIllness_int != 0)
                {
                    str = _vo.m_intIllness_int.ToString();
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, (num + 0x19) + 20);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, (num + 0x19) + 20);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, (num + 0x19) + 20);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                // Advance by 45 past the illness row to the other (其他) row, y 740 to 785.
                num += 0x2d;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num - 10;
                ef3.Height = 50f;
                ef3.Width = 250f;
                // X -60 centres the label at x 65, the same position as the 项目 heading.
                ef3.X = -60f;
                e.Graphics.DrawString("其他", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, (num + 0x19) + 20);
                ef3.X = 290f;
                ef3.Width = 120f;
                // The other free text is printed as stored; null prints nothing. Long text wraps
                // inside the 120-wide box.
                e.Graphics.DrawString(_vo.m_strOther_vchr ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, (num + 0x19) + 20);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, (num + 0x19) + 20);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, (num + 0x19) + 20);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                // Advance by 45 to the referral row (转诊), y 785 to 867. In every branch num is 785
                // here, because all row heights above it are fixed.
                num += 0x2d;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num;
                // Height 100 at Y = num centres the three-line referral legend (1 no, 2 yes, a
                // box, then reason and institution/department lines) at y 835.
                ef3.Height = 100f;
                ef3.Width = 250f;
                ef3.X = -60f;
                e.Graphics.DrawString("转诊", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                // The dividers of this row reach num + 0x19 + 0x39 = num + 82, matching the
                // advance after the row.
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, (num + 0x19) + 0x39);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("1 无 2 有   □\n原因：_______\n机构及科室：__________", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                // The referral value is placed with absolute Y values (758, 767, 800) instead of
                // num. They fit the row only because num is 785 here in every branch; changing any
                // earlier row height moves the grid but not this text. Code 1 prints "1", any
                // other non-zero code prints "2" plus the reason and the institution, and zero
                // prints nothing.
                if (_vo.m_intReferrals_int != 0)
                {
                    if (_vo.m_intReferrals_int == 1)
                    {
                        str = "1";
                        // X 0x14e = 334 with width 120 centres the digit at x 394, 44 units right
                        // of the legend's centre and toward its trailing box. Y 758 with Height
                        // 100 centres it at y 808.
                        ef3.X = 0x14e;
                        ef3.Y = 758f;
                        e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    }
                    else
                    {
                        str = "2";
                        ef3.X = 0x14e;
                        ef3.Y = 758f;
                        e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                        // The leading newline moves the reason one text line below the centre of
                        // its box. The reason is centred at x 360, y 817 plus that line; the
                        // institution uses X 270 and Y 800, centred at x 330, y 850 plus its own
                        // leading newline.
                        ef3.X = 300f;
                        ef3.Y = 767f;
                        e.Graphics.DrawString("\n  " + _vo.m_strReferralsreason_vchr, this.m_fotContentFont, this.m_slbBrush, ef3, format);
                        ef3.X = 270f;
                        ef3.Y = 800f;
                        e.Graphics.DrawString("\n   " + _vo.m_strReferralsorganiz_vchr, this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    }
                }
                else
                {
                    // Zero draws nothing, so the legend's box stays empty.
                    e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, (num + 0x19) + 0x39);
                ef3.X = 410f;
                ef3.Width = 120f;
                // The 18, 24 and 30 month legends use an absolute Y of 785, which equals num on
                // this row. This also resets the Y that the value code may have moved to 758, 767
                // or 800.
                ef3.Y = 785f;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, (num + 0x19) + 0x39);
                ef3.X = 530f;
                ef3.Width = 120f;
                ef3.Y = 785f;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, (num + 0x19) + 0x39);
                ef3.X = 650f;
                ef3.Width = 130f;
                ef3.Y = 785f;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                // Advance by 0x52 = 82 to the guidance row (指导), y 867 to 982.
                num += 0x52;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                // Y = num - 15 = 852 with Height 150 centres the label at y 927, near the row's
                // middle at 924.5. X -60 puts it at x 65.
                ef3.Y = num - 15;
                ef3.Height = 150f;
                ef3.Width = 250f;
                ef3.X = -60f;
                e.Graphics.DrawString("指导", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, (num + 0x19) + 0x61);
                ef3.X = 290f;
                ef3.Width = 120f;
                // Five-line guidance legend (feeding, growth, disease prevention, injury
                // prevention, oral care) followed by a blank line. It is centred in the first data
                // column.
                e.Graphics.DrawString("1  科学喂养  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                // m_strGuide_chr is read as five '1' flags, one per legend line. Each '1' draws a
                // √ at X 255 (centre 315) or, for positions 3 and 4, X 252 (centre 312), at Y 820,
                // 835, 850, 865 and 880 in turn. With Height 150 those centres fall 15 apart from
                // y 895 to 955. The string needs at least five characters or indexing throws
                // IndexOutOfRangeException; a null string throws NullReferenceException.
                if (_vo.m_strGuide_chr[0] == '1')
                {
                    ef3.X = 255f;
                    ef3.Y = 820f;
                    e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                if (_vo.m_strGuide_chr[1] == '1')
                {
                    ef3.X = 255f;
                    ef3.Y = 835f;
                    e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                if (_vo.m_strGuide_chr[2] == '1')
                {
                    ef3.X = 255f;
                    ef3.Y = 850f;
                    e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                if (_vo.m_strGuide_chr[3] == '1')
                {
                    ef3.X = 252f;
                    ef3.Y = 865f;
                    e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                if (_vo.m_strGuide_chr[4] == '1')
                {
                    ef3.X = 252f;
                    ef3.Y = 880f;
                    e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                // The care text is drawn with three leading newlines wherever ef3 was last left.
                // That is at the last tick drawn, or at the legend box (x 290, y 852) when no flag
                // is '1', so its printed position depends on which ticks were drawn.
                e.Graphics.DrawString("\n\n\n" + _vo.m_strCare_vchr, this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, (num + 0x19) + 0x61);
                ef3.X = 410f;
                ef3.Width = 120f;
                // The remaining guidance legends use Y 850, 2 above the first column's 852, so
                // their centres sit at y 925.
                ef3.Y = 850f;
                e.Graphics.DrawString("1  科学喂养  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, (num + 0x19) + 0x61);
                ef3.X = 530f;
                ef3.Width = 120f;
                ef3.Y = 850f;
                // In every branch the 24 and 30 month legends list 合理膳食 (balanced diet) as item 1,
                // where the 12 and 18 month legends list 科学喂养 (scientific feeding).
                e.Graphics.DrawString("1  合理膳食  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, (num + 0x19) + 0x61);
                ef3.X = 650f;
                ef3.Width = 130f;
                ef3.Y = 850f;
                e.Graphics.DrawString("1  合理膳食  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                // Advance by 0x73 = 115 to the traditional Chinese medicine row (中医药健康管理), y 982
                // to 1064.
                num += 0x73;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num - 10;
                ef3.Height = 100f;
                ef3.Width = 250f;
                // Y = num - 10 with Height 100 centres the label at y 1022, and X -25 centres it
                // at x 100, to fit its seven characters.
                ef3.X = -25f;
                e.Graphics.DrawString("中医药健康管理", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, (num + 0x19) + 0x5f);
                // An 8-point 宋体 (SimSun) font used only for the four TCM legends. The ticks and
                // care text in this row keep m_fotContentFont.
                Font font = new Font("宋体", 8f);
                ef3.X = 290f;
                ef3.Width = 120f;
                // Four-line TCM legend: dietary guidance, daily-routine guidance, a third item
                // that differs by age column, and a blank line.
                e.Graphics.DrawString("1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授摩腹捏脊方法 \n__________", font, this.m_slbBrush, ef3, format);
                // m_strZYJK_chr is read as three '1' flags, one per legend item. Each '1' draws a
                // √ at X 240 (centre 300) and Y 960, 970 or 980; with Height 100 the centres are y
                // 1010, 1020 and 1030, 10 apart. The string needs at least three characters, or
                // indexing throws.
                if (_vo.m_strZYJK_chr[0] == '1')
                {
                    ef3.X = 240f;
                    ef3.Y = 960f;
                    e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                if (_vo.m_strZYJK_chr[1] == '1')
                {
                    ef3.X = 240f;
                    ef3.Y = 970f;
                    e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                if (_vo.m_strZYJK_chr[2] == '1')
                {
                    ef3.X = 240f;
                    ef3.Y = 980f;
                    e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                // The same care text as in the guidance row is drawn again, with four leading
                // newlines, wherever ef3 was left: at the last tick, or at the first TCM legend
                // box (x 290, y 972) when no flag is '1'.
                e.Graphics.DrawString("\n\n\n\n" + _vo.m_strCare_vchr, this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 410, num, 410, (num + 0x19) + 0x5f);
                ef3.X = 410f;
                // Y is set back to num - 10 because the tick code above may have moved it to 960,
                // 970 or 980.
                ef3.Y = num - 10;
                ef3.Width = 120f;
                e.Graphics.DrawString("1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授按迎得穴、足三里穴方法 \n__________", font, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, (num + 0x19) + 0x5f);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授按迎得穴、足三里穴方法 \n__________", font, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, (num + 0x19) + 0x5f);
                ef3.X = 650f;
                ef3.Width = 130f;
                // The third TCM item in the 30-month legend names a different acupoint method from
                // the 18 and 24 month legends.
                e.Graphics.DrawString("1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授按四神聪穴方法 \n__________", font, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                // Advance by 82 to the next follow-up date row (下次随访日期), y 1064 to 1089.
                num += 0x52;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                // Height is still 100 from the TCM row, so Y = num - 0x23 (num - 35) centres text
                // at num + 15 = 1079, close to the middle of this 25-high row.
                ef3.Y = num - 0x23;
                ef3.Width = 250f;
                ef3.X = -30f;
                e.Graphics.DrawString("下次随访日期", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                // The custom format gives a four-digit year, two-digit month and two-digit day,
                // each followed by the literal characters 年, 月 and 日, which the format string
                // copies unchanged. The value is always printed; there is no empty-value test.
                e.Graphics.DrawString(_vo.m_dtmNextCheckeDate_dat.ToString("yyyy年MM月dd日") ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                // Advance to the doctor's signature row (随访医生签名), y 1089 to 1114, the last row.
                // Its bottom is just inside the frame's bottom at 1115.
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num - 0x23;
                ef3.Width = 250f;
                ef3.X = -30f;
                e.Graphics.DrawString("随访医生签名", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                // The doctor name is printed as stored in the 12-month column; null prints
                // nothing.
                e.Graphics.DrawString(_vo.m_strCheckDoctor_chr ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
            }
            // Branch for an 18-month record. The grid, legends and row heights are the same as in
            // the 12-month branch, but values go to the second data column, x 410 to 530. The
            // first data column is left blank or dashed.
            if (this.m_objChildHealthCheckVo.m_strCheckage_vchr == "18月龄")
            {
                // _vo2 is used for every value read in this branch.
                _vo2 = this.m_objChildHealthCheckVo;
                ef3.X = -60f;
                e.Graphics.DrawString("项目", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("12月龄", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("18月龄", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("24月龄", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 100f;
                e.Graphics.DrawString("30月龄", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 750f;
                ef3.Width = 37f;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num;
                ef3.Width = 250f;
                ef3.X = -50f;
                e.Graphics.DrawString("随访日期", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                // The check date is printed as stored in the 410 cell; the 290 cell stays blank.
                e.Graphics.DrawString(_vo2.m_strCheckedDate_dat ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num;
                ef3.Width = 250f;
                ef3.X = -40f;
                e.Graphics.DrawString("体重（kg）", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("______上 中 下", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                // The 18-month blank is centred at x 470, and the value and ticks below overlay
                // it.
                e.Graphics.DrawString("______上 中 下", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                // Value at X 0x177 = 375 with width 120, centred at x 435, 35 left of the blank's
                // centre. Ticks at X 0x19a (410), 430 and 450 are centred at 470, 490 and 510 for
                // 上, 中 and 下. A weight of 0.0 prints neither a value nor a tick.
                if (_vo2.m_dblAvoirdupois_int != 0.0)
                {
                    ef3.X = 0x177;
                    e.Graphics.DrawString(_vo2.m_dblAvoirdupois_int.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    if (_vo2.m_strAvoirdupoisGraded == "上")
                    {
                        ef3.X = 0x19a;
                        e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    }
                    if (_vo2.m_strAvoirdupoisGraded == "中")
                    {
                        ef3.X = 430f;
                        e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    }
                    if (_vo2.m_strAvoirdupoisGraded == "下")
                    {
                        ef3.X = 450f;
                        e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("______上 中 下", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("______上 中 下", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num;
                ef3.Width = 250f;
                ef3.X = -40f;
                e.Graphics.DrawString("身长（cm）", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("______上 中 下", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("______上 中 下", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                // Same offsets as the weight row of this branch: value centred at x 435, ticks at
                // 470, 490 and 510. A length of 0.0 prints nothing over the blank.
                if (_vo2.m_intStature_int != 0.0)
                {
                    ef3.X = 0x177;
                    e.Graphics.DrawString(_vo2.m_intStature_int.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    if (_vo2.m_strStatureGraded == "上")
                    {
                        ef3.X = 0x19a;
                        e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    }
                    if (_vo2.m_strStatureGraded == "中")
                    {
                        ef3.X = 430f;
                        e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    }
                    if (_vo2.m_strStatureGraded == "下")
                    {
                        ef3.X = 450f;
                        e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("______上 中 下", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("______上 中 下", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                num += 0x19;
                // The line at y 200 opens the physical examination block; the stacked 体格检查 label
                // and the x-70 divider below are identical in all four branches.
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 5f;
                ef3.Y = num + 130;
                ef3.Width = 100f;
                e.Graphics.DrawString("体", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.Y = num + 150;
                e.Graphics.DrawString("格", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.Y = num + 170;
                e.Graphics.DrawString("检", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.Y = num + 190;
                e.Graphics.DrawString("查", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 70, (num + 0x19) + 0x18a);
                str = string.Empty;
                ef3.X = 70f;
                ef3.Y = num;
                ef3.Width = 220f;
                e.Graphics.DrawString("面色 1 红润 2 黄染 3 其他    ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                // Complexion goes in the 410 cell: 1 or 2 print the digit, any other non-zero code
                // prints "3" plus the free text, and zero prints nothing.
                if (_vo2.m_intComplexion_int != 0)
                {
                    if ((_vo2.m_intComplexion_int == 1) || (_vo2.m_intComplexion_int == 2))
                    {
                        str = _vo2.m_intComplexion_int.ToString();
                    }
                    else
                    {
                        str = "3  " + _vo2.m_strComplexion_vchr;
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num;
                ef3.Width = 220f;
                e.Graphics.DrawString("皮肤  1 未见异常  2 异常       ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                // Skin is not printed for an 18-month record: the 290 cell is empty and the 410
                // cell is dashed.
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("——————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("——————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("——————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num;
                ef3.Height = 50f;
                ef3.Width = 220f;
                e.Graphics.DrawString("前囟 1 闭合\n2 未闭 ____cm×_____cm", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, (num + 0x19) + 20);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, (num + 0x19) + 20);
                ef3.X = 410f;
                ef3.Width = 120f;
                // The fontanelle is printed in the 410 cell: code 2 gives "2" and the two sizes on
                // a second line, any other non-zero code gives "1", and zero gives blank. The
                // 18-month column is the last one where this row can show a value.
                if (_vo2.m_intHealthXimen_int != 0.0)
                {
                    if (_vo2.m_intHealthXimen_int == 2.0)
                    {
                        str = "2 \n" + _vo2.m_intBregma_h_int.ToString() + "cm ×" + _vo2.m_intBregma_v_int.ToString() + "cm";
                    }
                    else
                    {
                        str = "1";
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, (num + 0x19) + 20);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("——————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, (num + 0x19) + 20);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("——————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x2d;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num - 10;
                ef3.Width = 220f;
                e.Graphics.DrawString("眼  1 未见异常 2 异常        ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                // Eyes go in the 410 cell, with the same 1-or-other test as the 12-month branch.
                if (_vo2.m_intEyes_int != 0)
                {
                    if (_vo2.m_intEyes_int == 1)
                    {
                        str = "1";
                    }
                    else
                    {
                        str = "2   " + _vo2.m_strEyes_vchr;
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num - 10;
                ef3.Width = 220f;
                e.Graphics.DrawString("耳  1 未见异常 2 异常        ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                // Ears go in the 410 cell. Code 1 prints "1"; any other non-zero code prints "2"
                // and four spaces before the free text.
                if (_vo2.m_intEars_int != 0)
                {
                    if (_vo2.m_intEars_int == 1)
                    {
                        str = "1";
                    }
                    else
                    {
                        str = "2    " + _vo2.m_strEARS_vchr;
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num - 10;
                ef3.Width = 220f;
                e.Graphics.DrawString("出牙数（颗）           ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                // A tooth count of 0 is blank; any other count prints in the 410 cell.
                if (_vo2.m_intToothCount_int != 0)
                {
                    e.Graphics.DrawString(_vo2.m_intToothCount_int.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                else
                {
                    e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num - 10;
                ef3.Width = 220f;
                e.Graphics.DrawString("心肺  1 未见异常  2 异常        ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                // Heart and lungs in the 410 cell: only code 2 prints "2" with text; any other
                // non-zero code prints "1".
                if (_vo2.m_intHeartlung_int != 0)
                {
                    if (_vo2.m_intHeartlung_int == 2)
                    {
                        str = "2   " + _vo2.m_strHeart_vchr;
                    }
                    else
                    {
                        str = "1";
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num - 10;
                ef3.Width = 220f;
                e.Graphics.DrawString("腹部  1 未见异常  2 异常        ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                // Abdomen in the 410 cell, with the same 2-versus-other test as heart and lungs.
                if (_vo2.m_intSinkfattiness_int != 0)
                {
                    if (_vo2.m_intSinkfattiness_int == 2)
                    {
                        str = "2   " + _vo2.m_strSinkFattiness_vchr;
                    }
                    else
                    {
                        str = "1";
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num - 10;
                ef3.Width = 220f;
                e.Graphics.DrawString("四肢  1 未见异常  2 异常       ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                // Limbs in the 410 cell, with the same 1-versus-other test as skin.
                if (_vo2.m_intLimbs_int != 0)
                {
                    if (_vo2.m_intLimbs_int == 1)
                    {
                        str = "1";
                    }
                    else
                    {
                        str = "2  " + _vo2.m_strLimbs_vchr;
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num - 10;
                ef3.Width = 220f;
                e.Graphics.DrawString("步态  1 未见异常  2 异常  ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("———————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                // Gait appears in the 18, 24 and 30 month branches only. Code 1 prints "1", any
                // other non-zero code prints "2" plus the gait free text, and zero prints nothing;
                // the 12-month cell stays dashed.
                if (_vo2.m_intWalk_int != 0)
                {
                    if (_vo2.m_intWalk_int == 1)
                    {
                        str = "1";
                    }
                    else
                    {
                        str = "2   " + _vo2.m_strWalk_vchr;
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num;
                ef3.Height = 130f;
                ef3.Width = 220f;
                e.Graphics.DrawString("佝偻病体征\n1 无   2 颅骨软化  3 方颅 \n4 枕秀  5 肋串珠  6 肋外翻 \n7 肋软骨沟 8 鸡胸 9 手镯征\n10 'O'型腿    11 ''X 型腿", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, (num + 0x19) + 100);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, (num + 0x19) + 100);
                ef3.X = 410f;
                ef3.Width = 120f;
                // The rickets flags are read exactly as in the 12-month branch, with the same
                // length and null requirements, and the joined codes are drawn in the 410 cell.
                if (_vo2.m_strRachitis_chr[0] == '1')
                {
                    str = "1";
                }
                else
                {
                    if (_vo2.m_strRachitis_chr[1] == '1')
                    {
                        str = str + "2，";
                    }
                    if (_vo2.m_strRachitis_chr[2] == '1')
                    {
                        str = str + "3，";
                    }
                    if (_vo2.m_strRachitis_chr[3] == '1')
                    {
                        str = str + "4，";
                    }
                    if (_vo2.m_strRachitis_chr[4] == '1')
                    {
                        str = str + "5，";
                    }
                    if (_vo2.m_strRachitis_chr[5] == '1')
                    {
                        str = str + "6，";
                    }
                    if (_vo2.m_strRachitis_chr[6] == '1')
                    {
                        str = str + "7，";
                    }
                    if (_vo2.m_strRachitis_chr[7] == '1')
                    {
                        str = str + "8，";
                    }
                    if (_vo2.m_strRachitis_chr[8] == '1')
                    {
                        str = str + "9，";
                    }
                    if (_vo2.m_strRachitis_chr[9] == '1')
                    {
                        str = str + "10，";
                    }
                    if ((_vo2.m_strRachitis_chr.Length > 10) && (_vo2.m_strRachitis_chr[10] == '1'))
                    {
                        str = str + "11，";
                    }
                }
                // Removes the trailing full-width commas, so flags at positions 1 and 4 print as
                // "2，5".
                str = str.TrimEnd(new char[] { '，' });
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, (num + 0x19) + 100);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, (num + 0x19) + 100);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                num += 0x7d;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num - 10;
                ef3.Height = 50f;
                ef3.Width = 220f;
                ef3.X = 20f;
                e.Graphics.DrawString("血红蛋白值(g/L)", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("———————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                // The 18 and 30 month branches are the only ones that print hemoglobin. A non-zero
                // value prints with the double's default ToString; zero draws nothing, because
                // there is no else draw here.
                if (_vo2.m_dblHematin_int != 0.0)
                {
                    e.Graphics.DrawString(_vo2.m_dblHematin_int.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("——————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num - 10;
                ef3.Width = 250f;
                ef3.X = 25f;
                e.Graphics.DrawString("户外活动____________小时/日", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                // Outdoor activity in the 410 cell; zero is blank.
                if (_vo2.m_intActivity_int != 0f)
                {
                    e.Graphics.DrawString(_vo2.m_intActivity_int.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                else
                {
                    e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num - 10;
                ef3.Width = 250f;
                ef3.X = 20f;
                e.Graphics.DrawString("服用维生素D _________IU/日", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                // Vitamin D in the 410 cell; zero is blank.
                if (_vo2.m_intVitamind_int != 0)
                {
                    e.Graphics.DrawString(_vo2.m_intVitamind_int.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                else
                {
                    e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num - 10;
                ef3.Width = 250f;
                ef3.X = 20f;
                e.Graphics.DrawString("发育评估   1 通过  2 未过", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                // Developmental assessment code in the 410 cell, printed as its number; zero is
                // blank.
                if (_vo2.m_intGrowthevaluate_int != 0)
                {
                    str = _vo2.m_intGrowthevaluate_int.ToString();
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("——————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num;
                ef3.Height = 50f;
                ef3.Width = 250f;
                ef3.X = -10f;
                e.Graphics.DrawString("两次随访患病情况      \n     1  不患病   2  患病", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, (num + 0x19) + 20);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, (num + 0x19) + 20);
                ef3.X = 410f;
                ef3.Width = 120f;
                // Illness code in the 410 cell, printed as its number; zero is blank.
                if (_vo2.m_intIllness_int != 0)
                {
                    str = _vo2.m_intIllness_int.ToString();
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, (num + 0x19) + 20);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, (num + 0x19) + 20);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                num += 0x2d;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num - 10;
                ef3.Height = 50f;
                ef3.Width = 250f;
                ef3.X = -60f;
                e.Graphics.DrawString("其他", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, (num + 0x19) + 20);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, (num + 0x19) + 20);
                ef3.X = 410f;
                ef3.Width = 120f;
                // Other free text printed as stored in the 410 cell.
                e.Graphics.DrawString(_vo2.m_strOther_vchr ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, (num + 0x19) + 20);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, (num + 0x19) + 20);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x2d;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num;
                ef3.Height = 100f;
                ef3.Width = 250f;
                ef3.X = -60f;
                e.Graphics.DrawString("转诊", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, (num + 0x19) + 0x39);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("1 无 2 有   □\n原因：_______\n机构及科室：__________", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, (num + 0x19) + 0x39);
                ef3.X = 410f;
                ef3.Width = 120f;
                // The 18-month legend is drawn before the value so that the digit and texts
                // overlay it. Y 785 equals num here.
                ef3.Y = 785f;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                // Same referral rules as the 12-month branch, shifted into the 410 column. The
                // digit at X 0x1c7 = 455 is centred at x 515. For code 2, the reason at X 420 is
                // centred at 480 and the institution at X 390 at 450, with the same fixed Y values
                // 758, 768 and 800.
                if (_vo2.m_intReferrals_int != 0)
                {
                    if (_vo2.m_intReferrals_int == 1)
                    {
                        str = "1";
                        ef3.X = 0x1c7;
                        ef3.Y = 758f;
                        e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    }
                    else
                    {
                        str = "2";
                        ef3.X = 0x1c7;
                        ef3.Y = 758f;
                        e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                        ef3.X = 420f;
                        ef3.Y = 768f;
                        e.Graphics.DrawString("\n  " + _vo2.m_strReferralsreason_vchr, this.m_fotContentFont, this.m_slbBrush, ef3, format);
                        ef3.X = 390f;
                        ef3.Y = 800f;
                        e.Graphics.DrawString("\n   " + _vo2.m_strReferralsorganiz_vchr, this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, (num + 0x19) + 0x39);
                ef3.X = 530f;
                ef3.Width = 120f;
                ef3.Y = 785f;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, (num + 0x19) + 0x39);
                ef3.X = 650f;
                ef3.Width = 130f;
                ef3.Y = 785f;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x52;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num - 15;
                ef3.Height = 150f;
                ef3.Width = 250f;
                ef3.X = -60f;
                e.Graphics.DrawString("指导", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, (num + 0x19) + 0x61);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("1  科学喂养  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                // The 410 divider is written here as the literal 410 rather than 0x19a; the value
                // is the same.
                e.Graphics.DrawLine(this.m_GridPen, 410, num, 410, (num + 0x19) + 0x61);
                ef3.X = 410f;
                ef3.Width = 120f;
                ef3.Y = 850f;
                e.Graphics.DrawString("1  科学喂养  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                // The same five guidance flags tick the 410 column: X 370 with width 120 centres
                // each √ at x 430, with Y 820 to 880 as in the 12-month branch. The string needs
                // five characters.
                if (_vo2.m_strGuide_chr[0] == '1')
                {
                    ef3.X = 370f;
                    ef3.Y = 820f;
                    e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                if (_vo2.m_strGuide_chr[1] == '1')
                {
                    ef3.X = 370f;
                    ef3.Y = 835f;
                    e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                if (_vo2.m_strGuide_chr[2] == '1')
                {
                    ef3.X = 370f;
                    ef3.Y = 850f;
                    e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                if (_vo2.m_strGuide_chr[3] == '1')
                {
                    ef3.X = 370f;
                    ef3.Y = 865f;
                    e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                if (_vo2.m_strGuide_chr[4] == '1')
                {
                    ef3.X = 370f;
                    ef3.Y = 880f;
                    e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                // The care text lands at the last tick drawn, or at the 410 legend box (y 850)
                // when no flag is '1'.
                e.Graphics.DrawString("\n\n\n" + _vo2.m_strCare_vchr, this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, (num + 0x19) + 0x61);
                ef3.X = 530f;
                ef3.Width = 120f;
                ef3.Y = 850f;
                e.Graphics.DrawString("1  合理膳食  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, (num + 0x19) + 0x61);
                ef3.X = 650f;
                ef3.Width = 130f;
                ef3.Y = 850f;
                e.Graphics.DrawString("1  合理膳食  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x73;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num - 10;
                ef3.Height = 100f;
                ef3.Width = 250f;
                ef3.X = -25f;
                e.Graphics.DrawString("中医药健康管理", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, (num + 0x19) + 0x5f);
                // Same 8-point 宋体 font as the other branches, used only for the TCM legends.
                Font font2 = new Font("宋体", 8f);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授摩腹捏脊方法 \n__________", font2, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 410, num, 410, (num + 0x19) + 0x5f);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授按迎得穴、足三里穴方法 \n__________", font2, this.m_slbBrush, ef3, format);
                // TCM ticks for the 410 column: X 360 (355 for the third) centres them at x 420
                // (415). Y 950, 960 and 970 sit 10 higher than in the 12-month branch, giving
                // centres at y 1000, 1010 and 1020. The string needs three characters.
                if (_vo2.m_strZYJK_chr[0] == '1')
                {
                    ef3.X = 360f;
                    ef3.Y = 950f;
                    e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                if (_vo2.m_strZYJK_chr[1] == '1')
                {
                    ef3.X = 360f;
                    ef3.Y = 960f;
                    e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                if (_vo2.m_strZYJK_chr[2] == '1')
                {
                    ef3.X = 355f;
                    ef3.Y = 970f;
                    e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                // The care text repeats here, placed at the last tick or, with no ticks, at the
                // 410 TCM legend (y 972).
                e.Graphics.DrawString("\n\n\n\n" + _vo2.m_strCare_vchr, this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, (num + 0x19) + 0x5f);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授按迎得穴、足三里穴方法 \n__________", font2, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, (num + 0x19) + 0x5f);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授按四神聪穴方法 \n__________", font2, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                num += 0x52;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num - 0x23;
                ef3.Width = 250f;
                ef3.X = -30f;
                e.Graphics.DrawString("下次随访日期", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                // The next follow-up date is formatted with the year/month/day pattern into the
                // 410 cell; the other cells stay empty.
                e.Graphics.DrawString(_vo2.m_dtmNextCheckeDate_dat.ToString("yyyy年MM月dd日") ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num - 0x23;
                ef3.Width = 250f;
                ef3.X = -30f;
                e.Graphics.DrawString("随访医生签名", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                // Doctor name in the 410 cell; null prints nothing.
                e.Graphics.DrawString(_vo2.m_strCheckDoctor_chr ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
            }
            // Branch for a 24-month record: values go to the third data column, x 530 to 650. The
            // grid and row heights match the other branches, so the fixed referral and guidance
            // positions still apply.
            if (this.m_objChildHealthCheckVo.m_strCheckage_vchr == "24月龄")
            {
                // _vo3 is used for every value read in this branch.
                _vo3 = this.m_objChildHealthCheckVo;
                ef3.X = -60f;
                e.Graphics.DrawString("项目", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("12月龄", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("18月龄", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("24月龄", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                // Only this branch gives the 30-month heading width 130, which centres it at x 715
                // over its data cells instead of at 700.
                ef3.Width = 130f;
                e.Graphics.DrawString("30月龄", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num;
                ef3.Width = 250f;
                ef3.X = -50f;
                e.Graphics.DrawString("随访日期", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                // The check date is printed as stored in the 530 cell.
                e.Graphics.DrawString(_vo3.m_strCheckedDate_dat ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num;
                ef3.Width = 250f;
                ef3.X = -40f;
                e.Graphics.DrawString("体重（kg）", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("______上 中 下", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("______上 中 下", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("______上 中 下", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                // Value at X 495 with width 120, centred at x 555, 35 left of the 530 blank's
                // centre at 590. Ticks at X 530, 550 and 570 are centred at 590, 610 and 630 for
                // 上, 中 and 下. Zero prints neither.
                if (_vo3.m_dblAvoirdupois_int != 0.0)
                {
                    ef3.X = 495f;
                    e.Graphics.DrawString(_vo3.m_dblAvoirdupois_int.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    if (_vo3.m_strAvoirdupoisGraded == "上")
                    {
                        ef3.X = 530f;
                        e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    }
                    if (_vo3.m_strAvoirdupoisGraded == "中")
                    {
                        ef3.X = 550f;
                        e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    }
                    if (_vo3.m_strAvoirdupoisGraded == "下")
                    {
                        ef3.X = 570f;
                        e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("______上 中 下", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num;
                ef3.Width = 250f;
                ef3.X = -40f;
                e.Graphics.DrawString("身长（cm）", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("______上 中 下", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("______上 中 下", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("______上 中 下", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                // Same offsets as the weight row of this branch: value centred at 555, ticks at
                // 590, 610 and 630.
                if (_vo3.m_intStature_int != 0.0)
                {
                    ef3.X = 495f;
                    e.Graphics.DrawString(_vo3.m_intStature_int.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    if (_vo3.m_strStatureGraded == "上")
                    {
                        ef3.X = 530f;
                        e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    }
                    if (_vo3.m_strStatureGraded == "中")
                    {
                        ef3.X = 550f;
                        e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    }
                    if (_vo3.m_strStatureGraded == "下")
                    {
                        ef3.X = 570f;
                        e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("______上 中 下", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 5f;
                ef3.Y = num + 130;
                ef3.Width = 100f;
                e.Graphics.DrawString("体", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.Y = num + 150;
                e.Graphics.DrawString("格", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.Y = num + 170;
                e.Graphics.DrawString("检", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.Y = num + 190;
                e.Graphics.DrawString("查", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 70, (num + 0x19) + 0x18a);
                str = string.Empty;
                ef3.X = 70f;
                ef3.Y = num;
                ef3.Width = 220f;
                e.Graphics.DrawString("面色 1 红润 2 黄染 3 其他    ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                // Complexion in the 530 cell, with the same rules as the other branches.
                if (_vo3.m_intComplexion_int != 0)
                {
                    if ((_vo3.m_intComplexion_int == 1) || (_vo3.m_intComplexion_int == 2))
                    {
                        str = _vo3.m_intComplexion_int.ToString();
                    }
                    else
                    {
                        str = "3  " + _vo3.m_strComplexion_vchr;
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num;
                ef3.Width = 220f;
                e.Graphics.DrawString("皮肤  1 未见异常  2 异常       ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("——————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("——————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("——————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num;
                ef3.Height = 50f;
                ef3.Width = 220f;
                e.Graphics.DrawString("前囟 1 闭合\n2 未闭 ____cm×_____cm", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, (num + 0x19) + 20);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, (num + 0x19) + 20);
                ef3.X = 410f;
                ef3.Width = 120f;
                // Fontanelle cells at 290 and 410 are empty, and 530 and 650 are dashed, so a
                // 24-month record shows no fontanelle value.
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, (num + 0x19) + 20);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("——————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, (num + 0x19) + 20);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("——————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x2d;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num - 10;
                ef3.Width = 220f;
                e.Graphics.DrawString("眼  1 未见异常 2 异常        ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                // Eyes in the 530 cell; 1 prints "1", any other non-zero code prints "2" plus
                // text.
                if (_vo3.m_intEyes_int != 0)
                {
                    if (_vo3.m_intEyes_int == 1)
                    {
                        str = "1";
                    }
                    else
                    {
                        str = "2   " + _vo3.m_strEyes_vchr;
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num - 10;
                ef3.Width = 220f;
                e.Graphics.DrawString("耳  1 未见异常 2 异常        ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                // Ears in the 530 cell, with four spaces after the "2".
                if (_vo3.m_intEars_int != 0)
                {
                    if (_vo3.m_intEars_int == 1)
                    {
                        str = "1";
                    }
                    else
                    {
                        str = "2    " + _vo3.m_strEARS_vchr;
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num - 10;
                ef3.Width = 220f;
                e.Graphics.DrawString("出牙数（颗）           ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                // In this branch the tooth count is drawn without a zero test, so a count of 0
                // prints "0" rather than blank.
                e.Graphics.DrawString(_vo3.m_intToothCount_int.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num - 10;
                ef3.Width = 220f;
                e.Graphics.DrawString("心肺  1 未见异常  2 异常        ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                // Heart and lungs in the 530 cell, with the 2-versus-other test.
                if (_vo3.m_intHeartlung_int != 0)
                {
                    if (_vo3.m_intHeartlung_int == 2)
                    {
                        str = "2   " + _vo3.m_strHeart_vchr;
                    }
                    else
                    {
                        str = "1";
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num - 10;
                ef3.Width = 220f;
                e.Graphics.DrawString("腹部  1 未见异常  2 异常        ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                // Abdomen in the 530 cell, with the 2-versus-other test.
                if (_vo3.m_intSinkfattiness_int != 0)
                {
                    if (_vo3.m_intSinkfattiness_int == 2)
                    {
                        str = "2   " + _vo3.m_strSinkFattiness_vchr;
                    }
                    else
                    {
                        str = "1";
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num - 10;
                ef3.Width = 220f;
                e.Graphics.DrawString("四肢  1 未见异常  2 异常       ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                // Limbs in the 530 cell, with the 1-versus-other test.
                if (_vo3.m_intLimbs_int != 0)
                {
                    if (_vo3.m_intLimbs_int == 1)
                    {
                        str = "1";
                    }
                    else
                    {
                        str = "2  " + _vo3.m_strLimbs_vchr;
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num - 10;
                ef3.Width = 220f;
                e.Graphics.DrawString("步态  1 未见异常  2 异常  ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("———————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                // Gait in the 530 cell: code 1 prints "1", any other non-zero code prints "2" plus
                // text, zero is blank.
                if (_vo3.m_intWalk_int != 0)
                {
                    if (_vo3.m_intWalk_int == 1)
                    {
                        str = "1";
                    }
                    else
                    {
                        str = "2   " + _vo3.m_strWalk_vchr;
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num;
                ef3.Height = 130f;
                ef3.Width = 220f;
                e.Graphics.DrawString("佝偻病体征\n1 无   2 颅骨软化  3 方颅 \n4 枕秀  5 肋串珠  6 肋外翻 \n7 肋软骨沟 8 鸡胸 9 手镯征\n10 'O'型腿    11 ''X 型腿", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, (num + 0x19) + 100);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, (num + 0x19) + 100);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, (num + 0x19) + 100);
                ef3.X = 530f;
                ef3.Width = 120f;
                // The same rickets flag reading as the other branches, drawn into the 530 cell.
                // Position 1 here assigns "2，" instead of appending it, which gives the same text
                // because str was set to string.Empty before this row.
                if (_vo3.m_strRachitis_chr[0] == '1')
                {
                    str = "1";
                }
                else
                {
                    if (_vo3.m_strRachitis_chr[1] == '1')
                    {
                        str = "2，";
                    }
                    if (_vo3.m_strRachitis_chr[2] == '1')
                    {
                        str = str + "3，";
                    }
                    if (_vo3.m_strRachitis_chr[3] == '1')
                    {
                        str = str + "4，";
                    }
                    if (_vo3.m_strRachitis_chr[4] == '1')
                    {
                        str = str + "5，";
                    }
                    if (_vo3.m_strRachitis_chr[5] == '1')
                    {
                        str = str + "6，";
                    }
                    if (_vo3.m_strRachitis_chr[6] == '1')
                    {
                        str = str + "7，";
                    }
                    if (_vo3.m_strRachitis_chr[7] == '1')
                    {
                        str = str + "8，";
                    }
                    if (_vo3.m_strRachitis_chr[8] == '1')
                    {
                        str = str + "9，";
                    }
                    if (_vo3.m_strRachitis_chr[9] == '1')
                    {
                        str = str + "10，";
                    }
                    if ((_vo3.m_strRachitis_chr.Length > 10) && (_vo3.m_strRachitis_chr[10] == '1'))
                    {
                        str = str + "11，";
                    }
                }
                str = str.TrimEnd(new char[] { '，' });
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, (num + 0x19) + 100);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                num += 0x7d;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num - 10;
                ef3.Height = 50f;
                ef3.Width = 220f;
                ef3.X = 20f;
                e.Graphics.DrawString("血红蛋白值(g/L)", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("———————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                // The 530 hemoglobin cell is dashed, so a 24-month record never shows hemoglobin.
                e.Graphics.DrawString("——————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num - 10;
                ef3.Width = 250f;
                ef3.X = 25f;
                e.Graphics.DrawString("户外活动____________小时/日", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                // Outdoor activity in the 530 cell; zero is blank.
                if (_vo3.m_intActivity_int != 0f)
                {
                    e.Graphics.DrawString(_vo3.m_intActivity_int.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                else
                {
                    e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num - 10;
                ef3.Width = 250f;
                ef3.X = 20f;
                e.Graphics.DrawString("服用维生素D _________IU/日", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                // Vitamin D in the 530 cell; zero is blank.
                if (_vo3.m_intVitamind_int != 0)
                {
                    e.Graphics.DrawString(_vo3.m_intVitamind_int.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                else
                {
                    e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num - 10;
                ef3.Width = 250f;
                ef3.X = 20f;
                e.Graphics.DrawString("发育评估   1 通过  2 未过", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                // Developmental assessment code in the 530 cell.
                if (_vo3.m_intGrowthevaluate_int != 0)
                {
                    str = _vo3.m_intGrowthevaluate_int.ToString();
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("——————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num;
                ef3.Height = 50f;
                ef3.Width = 250f;
                ef3.X = -10f;
                e.Graphics.DrawString("两次随访患病情况      \n     1  不患病   2  患病", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, (num + 0x19) + 20);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, (num + 0x19) + 20);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, (num + 0x19) + 20);
                ef3.X = 530f;
                ef3.Width = 120f;
                // Illness code in the 530 cell.
                if (_vo3.m_intIllness_int != 0)
                {
                    str = _vo3.m_intIllness_int.ToString();
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, (num + 0x19) + 20);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                num += 0x2d;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num - 10;
                ef3.Height = 50f;
                ef3.Width = 250f;
                ef3.X = -60f;
                e.Graphics.DrawString("其他", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, (num + 0x19) + 20);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, (num + 0x19) + 20);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, (num + 0x19) + 20);
                ef3.X = 530f;
                ef3.Width = 120f;
                // Other free text in the 530 cell.
                e.Graphics.DrawString(_vo3.m_strOther_vchr ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, (num + 0x19) + 20);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x2d;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num;
                ef3.Height = 100f;
                ef3.Width = 250f;
                ef3.X = -60f;
                e.Graphics.DrawString("转诊", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, (num + 0x19) + 0x39);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("1 无 2 有   □\n原因：_______\n机构及科室：__________", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, (num + 0x19) + 0x39);
                ef3.X = 410f;
                ef3.Width = 120f;
                ef3.Y = 785f;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, (num + 0x19) + 0x39);
                ef3.X = 530f;
                ef3.Width = 120f;
                ef3.Y = 785f;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                // Referral in the 530 column. Code 1 centres "1" at X 575 + 60 = 635. Code 2 first
                // widens ef3 to 160, so the digit is centred at 655, the reason (X 525) at 605 and
                // the institution (X 500) at 580, all at the fixed Y values 758, 768 and 800.
                if (_vo3.m_intReferrals_int != 0)
                {
                    if (_vo3.m_intReferrals_int == 1)
                    {
                        str = "1";
                        ef3.X = 575f;
                        ef3.Y = 758f;
                        e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    }
                    else
                    {
                        str = "2";
                        ef3.X = 575f;
                        ef3.Y = 758f;
                        ef3.Width = 160f;
                        e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                        ef3.X = 525f;
                        ef3.Y = 768f;
                        e.Graphics.DrawString("\n  " + _vo3.m_strReferralsreason_vchr, this.m_fotContentFont, this.m_slbBrush, ef3, format);
                        ef3.X = 500f;
                        ef3.Y = 800f;
                        e.Graphics.DrawString("\n   " + _vo3.m_strReferralsorganiz_vchr, this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, (num + 0x19) + 0x39);
                ef3.X = 650f;
                ef3.Width = 130f;
                // Y is reset to 785 here, which undoes any Y the value code left. Width goes back
                // to 130, replacing the 160 set for code 2.
                ef3.Y = 785f;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x52;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num - 15;
                ef3.Height = 150f;
                ef3.Width = 250f;
                ef3.X = -60f;
                e.Graphics.DrawString("指导", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, (num + 0x19) + 0x61);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("1  科学喂养  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 410, num, 410, (num + 0x19) + 0x61);
                ef3.X = 410f;
                ef3.Width = 120f;
                ef3.Y = 850f;
                e.Graphics.DrawString("1  科学喂养  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, (num + 0x19) + 0x61);
                ef3.X = 530f;
                ef3.Width = 120f;
                ef3.Y = 850f;
                e.Graphics.DrawString("1  合理膳食  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                // Guidance ticks for the 530 column: X 490 with width 120 centres each √ at x 550,
                // at the same Y values as the other branches. The flag string needs five
                // characters.
                if (_vo3.m_strGuide_chr[0] == '1')
                {
                    ef3.X = 490f;
                    ef3.Y = 820f;
                    e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                if (_vo3.m_strGuide_chr[1] == '1')
                {
                    ef3.X = 490f;
                    ef3.Y = 835f;
                    e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                if (_vo3.m_strGuide_chr[2] == '1')
                {
                    ef3.X = 490f;
                    ef3.Y = 850f;
                    e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                if (_vo3.m_strGuide_chr[3] == '1')
                {
                    ef3.X = 490f;
                    ef3.Y = 865f;
                    e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                if (_vo3.m_strGuide_chr[4] == '1')
                {
                    ef3.X = 490f;
                    ef3.Y = 880f;
                    e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                // The care text lands at the last tick, or at the 530 legend box (y 850) when no
                // flag is '1'.
                e.Graphics.DrawString("\n\n\n" + _vo3.m_strCare_vchr, this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, (num + 0x19) + 0x39);
                ef3.X = 650f;
                ef3.Width = 130f;
                ef3.Y = 850f;
                e.Graphics.DrawString("1  合理膳食  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x73;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num - 10;
                ef3.Height = 100f;
                ef3.Width = 250f;
                ef3.X = -25f;
                e.Graphics.DrawString("中医药健康管理", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, (num + 0x19) + 0x5f);
                // Same 8-point 宋体 font for the TCM legends.
                Font font3 = new Font("宋体", 8f);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授摩腹捏脊方法 \n__________", font3, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 410, num, 410, (num + 0x19) + 0x5f);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授按迎得穴、足三里穴方法 \n__________", font3, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, (num + 0x19) + 0x5f);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授按迎得穴、足三里穴方法 \n__________", font3, this.m_slbBrush, ef3, format);
                // TCM ticks for the 530 column: X 480 (475 for the third) centres them at x 540
                // (535), with Y 950 to 970. The flag string needs three characters.
                if (_vo3.m_strZYJK_chr[0] == '1')
                {
                    ef3.X = 480f;
                    ef3.Y = 950f;
                    e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                if (_vo3.m_strZYJK_chr[1] == '1')
                {
                    ef3.X = 480f;
                    ef3.Y = 960f;
                    e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                if (_vo3.m_strZYJK_chr[2] == '1')
                {
                    ef3.X = 475f;
                    ef3.Y = 970f;
                    e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                // The care text again, at the last tick or at the 530 TCM legend (y 972).
                e.Graphics.DrawString("\n\n\n\n" + _vo3.m_strCare_vchr, this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, (num + 0x19) + 0x5f);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授按四神聪穴方法 \n__________", font3, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                num += 0x52;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num - 0x23;
                ef3.Width = 250f;
                ef3.X = -30f;
                e.Graphics.DrawString("下次随访日期", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                // The next follow-up date goes in the 530 cell, with the same year/month/day
                // pattern.
                e.Graphics.DrawString(_vo3.m_dtmNextCheckeDate_dat.ToString("yyyy年MM月dd日") ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num - 0x23;
                ef3.Width = 250f;
                ef3.X = -30f;
                e.Graphics.DrawString("随访医生签名", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                // Doctor name in the 530 cell; null prints nothing.
                e.Graphics.DrawString(_vo3.m_strCheckDoctor_chr ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
            }
            // Branch for a 30-month record: values go to the last data column, x 650 to 780, which
            // is 130 wide. No divider follows any cell of this column, since the outer frame at x
            // 787 closes each row.
            if (this.m_objChildHealthCheckVo.m_strCheckage_vchr == "30月龄")
            {
                // _vo4 is used for every value read in this branch.
                _vo4 = this.m_objChildHealthCheckVo;
                ef3.X = -60f;
                e.Graphics.DrawString("项目", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("12月龄", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("18月龄", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("24月龄", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 100f;
                e.Graphics.DrawString("30月龄", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 750f;
                ef3.Width = 37f;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num;
                ef3.Width = 250f;
                ef3.X = -50f;
                e.Graphics.DrawString("随访日期", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                // The check date is printed as stored in the 650 cell, centred at x 715.
                e.Graphics.DrawString(_vo4.m_strCheckedDate_dat ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num;
                ef3.Width = 250f;
                ef3.X = -40f;
                e.Graphics.DrawString("体重（kg）", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("______上 中 下", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("______上 中 下", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("______上 中 下", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("______上 中 下", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                // Value at X 0x267 = 615 with width 130, centred at x 680, 35 left of the 650
                // blank's centre at 715. Ticks at X 650, 0x29e = 670 and 690 are centred at 715,
                // 735 and 755 for 上, 中 and 下. Zero prints neither.
                if (_vo4.m_dblAvoirdupois_int != 0.0)
                {
                    ef3.X = 0x267;
                    e.Graphics.DrawString(_vo4.m_dblAvoirdupois_int.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    if (_vo4.m_strAvoirdupoisGraded == "上")
                    {
                        ef3.X = 650f;
                        e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    }
                    if (_vo4.m_strAvoirdupoisGraded == "中")
                    {
                        ef3.X = 0x29e;
                        e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    }
                    if (_vo4.m_strAvoirdupoisGraded == "下")
                    {
                        ef3.X = 690f;
                        e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                ef3.X = 780f;
                ef3.Width = 7f;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num;
                ef3.Width = 250f;
                ef3.X = -40f;
                e.Graphics.DrawString("身长（cm）", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("______上 中 下", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("______上 中 下", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("______上 中 下", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("______上 中 下", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                // Same offsets as the weight row of this branch: value centred at 680, ticks at
                // 715, 735 and 755.
                if (_vo4.m_intStature_int != 0.0)
                {
                    ef3.X = 0x267;
                    e.Graphics.DrawString(_vo4.m_intStature_int.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    if (_vo4.m_strStatureGraded == "上")
                    {
                        ef3.X = 650f;
                        e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    }
                    if (_vo4.m_strStatureGraded == "中")
                    {
                        ef3.X = 0x29e;
                        e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    }
                    if (_vo4.m_strStatureGraded == "下")
                    {
                        ef3.X = 690f;
                        e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                ef3.X = 780f;
                ef3.Width = 7f;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 5f;
                ef3.Y = num + 130;
                ef3.Width = 100f;
                e.Graphics.DrawString("体", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.Y = num + 150;
                e.Graphics.DrawString("格", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.Y = num + 170;
                e.Graphics.DrawString("检", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.Y = num + 190;
                e.Graphics.DrawString("查", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 70, (num + 0x19) + 0x18a);
                str = string.Empty;
                ef3.X = 70f;
                ef3.Y = num;
                ef3.Width = 220f;
                e.Graphics.DrawString("面色 1 红润 2 黄染 3 其他    ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                // Complexion in the 650 cell, with the same code rules as the other branches.
                if (_vo4.m_intComplexion_int != 0)
                {
                    if ((_vo4.m_intComplexion_int == 1) || (_vo4.m_intComplexion_int == 2))
                    {
                        str = _vo4.m_intComplexion_int.ToString();
                    }
                    else
                    {
                        str = "3  " + _vo4.m_strComplexion_vchr;
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num;
                ef3.Width = 220f;
                e.Graphics.DrawString("皮肤  1 未见异常  2 异常       ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("——————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("——————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("——————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num;
                ef3.Height = 50f;
                ef3.Width = 220f;
                e.Graphics.DrawString("前囟 1 闭合\n2 未闭 ____cm×_____cm", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, (num + 0x19) + 20);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, (num + 0x19) + 20);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, (num + 0x19) + 20);
                ef3.X = 530f;
                ef3.Width = 120f;
                // The fontanelle cells of the 24 and 30 month columns stay dashed, so a 30-month
                // record shows no fontanelle value.
                e.Graphics.DrawString("——————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, (num + 0x19) + 20);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("——————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x2d;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num - 10;
                ef3.Width = 220f;
                e.Graphics.DrawString("眼  1 未见异常 2 异常        ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                // Eyes in the 650 cell, with the 1-versus-other test.
                if (_vo4.m_intEyes_int != 0)
                {
                    if (_vo4.m_intEyes_int == 1)
                    {
                        str = "1";
                    }
                    else
                    {
                        str = "2   " + _vo4.m_strEyes_vchr;
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num - 10;
                ef3.Width = 220f;
                e.Graphics.DrawString("耳  1 未见异常 2 异常        ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                // Ears in the 650 cell, with four spaces after the "2".
                if (_vo4.m_intEars_int != 0)
                {
                    if (_vo4.m_intEars_int == 1)
                    {
                        str = "1";
                    }
                    else
                    {
                        str = "2    " + _vo4.m_strEARS_vchr;
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num - 10;
                ef3.Width = 220f;
                e.Graphics.DrawString("出牙数（颗）           ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                // Unlike the 24-month branch, this one tests for zero, so a count of 0 stays
                // blank.
                if (_vo4.m_intToothCount_int != 0)
                {
                    e.Graphics.DrawString(_vo4.m_intToothCount_int.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                else
                {
                    e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num - 10;
                ef3.Width = 220f;
                e.Graphics.DrawString("心肺  1 未见异常  2 异常        ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                // Heart and lungs in the 650 cell, with the 2-versus-other test.
                if (_vo4.m_intHeartlung_int != 0)
                {
                    if (_vo4.m_intHeartlung_int == 2)
                    {
                        str = "2   " + _vo4.m_strHeart_vchr;
                    }
                    else
                    {
                        str = "1";
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num - 10;
                ef3.Width = 220f;
                e.Graphics.DrawString("腹部  1 未见异常  2 异常        ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                // Abdomen in the 650 cell, with the 2-versus-other test.
                if (_vo4.m_intSinkfattiness_int != 0)
                {
                    if (_vo4.m_intSinkfattiness_int == 2)
                    {
                        str = "2   " + _vo4.m_strSinkFattiness_vchr;
                    }
                    else
                    {
                        str = "1";
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num - 10;
                ef3.Width = 220f;
                e.Graphics.DrawString("四肢  1 未见异常  2 异常       ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                // Limbs in the 650 cell, with the 1-versus-other test.
                if (_vo4.m_intLimbs_int != 0)
                {
                    if (_vo4.m_intLimbs_int == 1)
                    {
                        str = "1";
                    }
                    else
                    {
                        str = "2  " + _vo4.m_strLimbs_vchr;
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num - 10;
                ef3.Width = 220f;
                e.Graphics.DrawString("步态  1 未见异常  2 异常  ", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("———————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                // Gait in the 650 cell: code 1 prints "1", any other non-zero code prints "2" plus
                // text, zero is blank.
                if (_vo4.m_intWalk_int != 0)
                {
                    if (_vo4.m_intWalk_int == 1)
                    {
                        str = "1";
                    }
                    else
                    {
                        str = "2   " + _vo4.m_strWalk_vchr;
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num;
                ef3.Height = 130f;
                ef3.Width = 220f;
                e.Graphics.DrawString("佝偻病体征\n1 无   2 颅骨软化  3 方颅 \n4 枕秀  5 肋串珠  6 肋外翻 \n7 肋软骨沟 8 鸡胸 9 手镯征\n10 'O'型腿    11 ''X 型腿", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, (num + 0x19) + 100);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, (num + 0x19) + 100);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, (num + 0x19) + 100);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, (num + 0x19) + 100);
                ef3.X = 650f;
                ef3.Width = 130f;
                // Same rickets reading, drawn into the 650 cell at width 130. As in the 24-month
                // branch, position 1 assigns rather than appends, with the same result because str
                // was cleared just before.
                if (_vo4.m_strRachitis_chr[0] == '1')
                {
                    str = "1";
                }
                else
                {
                    if (_vo4.m_strRachitis_chr[1] == '1')
                    {
                        str = "2，";
                    }
                    if (_vo4.m_strRachitis_chr[2] == '1')
                    {
                        str = str + "3，";
                    }
                    if (_vo4.m_strRachitis_chr[3] == '1')
                    {
                        str = str + "4，";
                    }
                    if (_vo4.m_strRachitis_chr[4] == '1')
                    {
                        str = str + "5，";
                    }
                    if (_vo4.m_strRachitis_chr[5] == '1')
                    {
                        str = str + "6，";
                    }
                    if (_vo4.m_strRachitis_chr[6] == '1')
                    {
                        str = str + "7，";
                    }
                    if (_vo4.m_strRachitis_chr[7] == '1')
                    {
                        str = str + "8，";
                    }
                    if (_vo4.m_strRachitis_chr[8] == '1')
                    {
                        str = str + "9，";
                    }
                    if (_vo4.m_strRachitis_chr[9] == '1')
                    {
                        str = str + "10，";
                    }
                    if ((_vo4.m_strRachitis_chr.Length > 10) && (_vo4.m_strRachitis_chr[10] == '1'))
                    {
                        str = str + "11，";
                    }
                }
                str = str.TrimEnd(new char[] { '，' });
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                num += 0x7d;
                e.Graphics.DrawLine(this.m_GridPen, 70, num, 0x313, num);
                ef3.X = 70f;
                ef3.Y = num - 10;
                ef3.Height = 50f;
                ef3.Width = 220f;
                ef3.X = 20f;
                e.Graphics.DrawString("血红蛋白值(g/L)", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("———————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("——————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                // The second branch that prints hemoglobin: a non-zero value prints in the 650
                // cell, and zero draws an empty string.
                if (_vo4.m_dblHematin_int != 0.0)
                {
                    e.Graphics.DrawString(_vo4.m_dblHematin_int.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                else
                {
                    e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                ef3.X = 780f;
                ef3.Width = 7f;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num - 10;
                ef3.Width = 250f;
                ef3.X = 25f;
                e.Graphics.DrawString("户外活动____________小时/日", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                // Outdoor activity in the 650 cell; zero is blank.
                if (_vo4.m_intActivity_int != 0f)
                {
                    e.Graphics.DrawString(_vo4.m_intActivity_int.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                else
                {
                    e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                ef3.X = 780f;
                ef3.Width = 7f;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num - 10;
                ef3.Width = 250f;
                ef3.X = 20f;
                e.Graphics.DrawString("服用维生素D _________IU/日", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                // Vitamin D in the 650 cell; zero is blank.
                if (_vo4.m_intVitamind_int != 0)
                {
                    e.Graphics.DrawString(_vo4.m_intVitamind_int.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                else
                {
                    e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                ef3.X = 780f;
                ef3.Width = 7f;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num - 10;
                ef3.Width = 250f;
                ef3.X = 20f;
                e.Graphics.DrawString("发育评估   1 通过  2 未过", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                // The 30-month developmental assessment cell is dashed, so this branch never reads
                // m_intGrowthevaluate_int.
                e.Graphics.DrawString("——————", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num;
                ef3.Height = 50f;
                ef3.Width = 250f;
                ef3.X = -10f;
                e.Graphics.DrawString("两次随访患病情况      \n     1  不患病   2  患病", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, (num + 0x19) + 20);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, (num + 0x19) + 20);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, (num + 0x19) + 20);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, (num + 0x19) + 20);
                ef3.X = 650f;
                ef3.Width = 130f;
                // Illness code in the 650 cell.
                if (_vo4.m_intIllness_int != 0)
                {
                    str = _vo4.m_intIllness_int.ToString();
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                num += 0x2d;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num - 10;
                ef3.Height = 50f;
                ef3.Width = 250f;
                ef3.X = -60f;
                e.Graphics.DrawString("其他", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, (num + 0x19) + 20);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, (num + 0x19) + 20);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, (num + 0x19) + 20);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, (num + 0x19) + 20);
                ef3.X = 650f;
                ef3.Width = 130f;
                // Other free text in the 650 cell.
                e.Graphics.DrawString(_vo4.m_strOther_vchr ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x2d;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num;
                ef3.Height = 100f;
                ef3.Width = 250f;
                ef3.X = -60f;
                e.Graphics.DrawString("转诊", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, (num + 0x19) + 0x39);
                ef3.X = 290f;
                ef3.Width = 120f;
                // In this branch the 290, 410 and 530 legends keep Y = num (785) from the label
                // setup, so they line up with the 650 legend drawn at the explicit Y of 785.
                e.Graphics.DrawString("1 无 2 有   □\n原因：_______\n机构及科室：__________", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, (num + 0x19) + 0x39);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, (num + 0x19) + 0x39);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, (num + 0x19) + 0x39);
                ef3.X = 650f;
                ef3.Width = 130f;
                ef3.Y = 785f;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                // Referral in the 650 column at width 130. The digit at X 0x2b7 = 695 is centred
                // at x 760. For code 2, the reason at X 0x28f = 655 is centred at 720, and the
                // institution at X 630 with width widened to 160 is centred at 710. The Y values
                // stay fixed at 758, 768 and 800.
                if (_vo4.m_intReferrals_int != 0)
                {
                    if (_vo4.m_intReferrals_int == 1)
                    {
                        str = "1";
                        ef3.X = 0x2b7;
                        ef3.Y = 758f;
                        e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    }
                    else
                    {
                        str = "2";
                        ef3.X = 0x2b7;
                        ef3.Y = 758f;
                        e.Graphics.DrawString(str ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                        ef3.X = 0x28f;
                        ef3.Y = 768f;
                        e.Graphics.DrawString("\n  " + _vo4.m_strReferralsreason_vchr, this.m_fotContentFont, this.m_slbBrush, ef3, format);
                        ef3.X = 630f;
                        ef3.Y = 800f;
                        ef3.Width = 160f;
                        e.Graphics.DrawString("\n   " + _vo4.m_strReferralsorganiz_vchr, this.m_fotContentFont, this.m_slbBrush, ef3, format);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x52;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num - 15;
                ef3.Height = 150f;
                ef3.Width = 250f;
                ef3.X = -60f;
                e.Graphics.DrawString("指导", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, (num + 0x19) + 0x61);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("1  科学喂养  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 410, num, 410, (num + 0x19) + 0x61);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("1  科学喂养  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, (num + 0x19) + 0x61);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("1  合理膳食  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, (num + 0x19) + 0x61);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("1  合理膳食  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                // Guidance ticks for the 650 column: X 610 with width 130 centres each √ at x 675,
                // at the same Y values as the other branches. The flag string needs five
                // characters.
                if (_vo4.m_strGuide_chr[0] == '1')
                {
                    ef3.X = 610f;
                    ef3.Y = 820f;
                    e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                if (_vo4.m_strGuide_chr[1] == '1')
                {
                    ef3.X = 610f;
                    ef3.Y = 835f;
                    e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                if (_vo4.m_strGuide_chr[2] == '1')
                {
                    ef3.X = 610f;
                    ef3.Y = 850f;
                    e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                if (_vo4.m_strGuide_chr[3] == '1')
                {
                    ef3.X = 610f;
                    ef3.Y = 865f;
                    e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                if (_vo4.m_strGuide_chr[4] == '1')
                {
                    ef3.X = 610f;
                    ef3.Y = 880f;
                    e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                // The care text lands at the last tick, or at the 650 legend box (y 850) when no
                // flag is '1'.
                e.Graphics.DrawString("\n\n\n" + _vo4.m_strCare_vchr, this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                str = string.Empty;
                num += 0x73;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num - 10;
                ef3.Height = 100f;
                ef3.Width = 250f;
                ef3.X = -25f;
                e.Graphics.DrawString("中医药健康管理", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, (num + 0x19) + 0x5f);
                // Same 8-point 宋体 font for the TCM legends.
                Font font4 = new Font("宋体", 8f);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授摩腹捏脊方法 \n__________", font4, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 410, num, 410, (num + 0x19) + 0x5f);
                ef3.X = 410f;
                // Y is set to num - 10 again here; it already has that value from the label setup,
                // so the 410, 530 and 650 legends share the first legend's centre at y 1022.
                ef3.Y = num - 10;
                ef3.Width = 120f;
                e.Graphics.DrawString("1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授按迎得穴、足三里穴方法 \n__________", font4, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, (num + 0x19) + 0x5f);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授按迎得穴、足三里穴方法 \n__________", font4, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, (num + 0x19) + 0x5f);
                ef3.X = 650f;
                ef3.Width = 130f;
                e.Graphics.DrawString("1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授按四神聪穴方法 \n__________", font4, this.m_slbBrush, ef3, format);
                // TCM ticks for the 650 column: X 600 with width 130 centres them at x 665, at Y
                // 960, 970 and 980 (centres 1010 to 1030). The flag string needs three characters.
                if (_vo4.m_strZYJK_chr[0] == '1')
                {
                    ef3.X = 600f;
                    ef3.Y = 960f;
                    e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                if (_vo4.m_strZYJK_chr[1] == '1')
                {
                    ef3.X = 600f;
                    ef3.Y = 970f;
                    e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                if (_vo4.m_strZYJK_chr[2] == '1')
                {
                    ef3.X = 600f;
                    ef3.Y = 980f;
                    e.Graphics.DrawString("√", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                }
                // The care text again, at the last tick or at the 650 TCM legend (y 972) when no
                // flag is '1'.
                e.Graphics.DrawString("\n\n\n\n" + _vo4.m_strCare_vchr, this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                num += 0x52;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num - 0x23;
                ef3.Width = 250f;
                ef3.X = -30f;
                e.Graphics.DrawString("下次随访日期", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                // The next follow-up date goes in the 650 cell, with the same year/month/day
                // pattern.
                e.Graphics.DrawString(_vo4.m_dtmNextCheckeDate_dat.ToString("yyyy年MM月dd日") ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
                num += 0x19;
                e.Graphics.DrawLine(this.m_GridPen, 40, num, 0x313, num);
                ef3.X = 40f;
                ef3.Y = num - 0x23;
                ef3.Width = 250f;
                ef3.X = -30f;
                e.Graphics.DrawString("随访医生签名", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 290, num, 290, num + 0x19);
                ef3.X = 290f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 0x19a, num, 0x19a, num + 0x19);
                ef3.X = 410f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 530, num, 530, num + 0x19);
                ef3.X = 530f;
                ef3.Width = 120f;
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                e.Graphics.DrawLine(this.m_GridPen, 650, num, 650, num + 0x19);
                ef3.X = 650f;
                ef3.Width = 130f;
                // Doctor name in the 650 cell, ending the last row at y 1114; null prints nothing.
                e.Graphics.DrawString(_vo4.m_strCheckDoctor_chr ?? "", this.m_fotContentFont, this.m_slbBrush, ef3, format);
                ef3.X = 780f;
                ef3.Width = 7f;
            }
        }
    }
}
