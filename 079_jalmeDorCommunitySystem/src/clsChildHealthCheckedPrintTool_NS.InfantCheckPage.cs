/*
 * Draws one printed page of the record form for checks on children under one year old, using GDI+
 * through the PrintPageEventArgs it is given. The page has a centred title, the inhabitant's name
 * and code, an outer frame, and a grid with a label column plus four visit columns whose left
 * edges sit at x 290, 410, 530 and 650. The text of m_objChildHealthCheckVo.m_strCheckage_vchr
 * picks one of four branches. Each branch redraws the whole grid but fills data only into its own
 * column and leaves the other three as blank templates. A running y cursor, inT, moves down by
 * each row's height, and one reused RectangleF with a centring StringFormat places every piece of
 * text. m_strPatientCondition is a scratch string that is rebuilt for each coded row and reset
 * between rows.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace jalmeDor.CommunitySystem
{
    public partial class clsChildHealthCheckedPrintTool_NS : infPrintTool
    {
        /// <summary>
        /// Renders the whole page in one pass from the top down, so every y position depends on the
        /// rows drawn before it. It reads m_objCurrentInhabitantVO and m_objChildHealthCheckVo
        /// without any null test, so both must be set before printing starts, or the first access
        /// throws. It never sets e.HasMorePages, so nothing here asks the print system for a second
        /// page. The drawing objects m_fotTitleFont, m_fotSubTitleFont, m_fotContentFont,
        /// m_slbBrush and m_GridPen are class fields and must already exist when this runs.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // inT is the vertical cursor in page units. It starts at the title's top edge of 30,
            // moves down 50 to the name and code line at 80, then moves 20 more to 100, which is
            // where the outer frame and the first grid row begin.
            int inT = 30;

            // The title is measured with the same font it is drawn in, so the width used for
            // centring matches the width that is actually printed.
            SizeF PersonSizeF = e.Graphics.MeasureString("一岁以内儿童健康检查记录表", m_fotTitleFont);
            // Half the 747-unit frame width is 373.5 and is truncated to 373, so the title's
            // centre lands at 40 + 373 = 413, the middle of the frame from 40 to 787. For example,
            // a measured width of 300 gives 373 - 150 = 223, so the text is drawn from x 263 to
            // 563. The int cast truncates a fractional result: a width of 301 gives 222.5, which
            // becomes 222.
            int mintTile = (int)(373 - (PersonSizeF.Width / 2));
            // The extra 40 is the frame's left edge. mintTile is an offset inside the frame, not
            // an absolute x.
            e.Graphics.DrawString("一岁以内儿童健康检查记录表", m_fotTitleFont, m_slbBrush, 40 + mintTile, inT);
            // Leaves 50 units below the title's top for the title text itself, so the name and
            // code line is drawn at y 80.
            inT += 50;


            // The name starts at x 60, which is 20 units inside the frame's left edge at 40. Its
            // text is the label "姓名：" joined with the stored name, with no trimming or length
            // limit.
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, 60, inT);

            // The code string is measured in full, label included, because its width decides where
            // its left edge has to go so that it ends at a fixed right margin.
            SizeF InhabitantCodeSizeF = e.Graphics.MeasureString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont);

            // Right-aligns the code so that it ends at 787 - 20 = 767, mirroring the 20-unit inset
            // of the name on the left. For example, a measured width of 120 puts the text's left
            // edge at 647. A very long code would move left and could run into the name, because
            // nothing limits the width.
            e.Graphics.DrawString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont, m_slbBrush, 787 - InhabitantCodeSizeF.Width - 20, inT);

            // After this step inT is 100. The frame and the first grid row start here, and every
            // row height added below is counted from this value.
            inT += 20;

            // The frame is 1040 units tall, so its bottom edge is at 100 + 1040 = 1140. Row
            // heights are added to inT separately, so the grid rows and this fixed frame height
            // are not tied together by any calculation.
            int hight = 1040;
            //最外边的线框         
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle(40, inT, 747, hight));

            // Rec is a value-type rectangle that is reused for every piece of text. Each step
            // changes some of X, Y, Width and Height and keeps the rest, so any field a step does
            // not set still holds whatever the last step left in it.
            RectangleF Rec = new RectangleF();
            Rec.X = 40;
            Rec.Y = inT;
            // The label cell runs from x 40 to 290 at a width of 250. The four data columns that
            // follow are 120, 120, 120 and 137 units wide, ending at the frame's right edge of
            // 787.
            Rec.Width = 250;
            Rec.Height = 25;
            // This format centres text both across and down inside Rec. Every placement below
            // therefore works by moving Rec's centre. For example, X 40, Width 250, Y 100 and
            // Height 25 put the middle of the text at (165, 112.5). Text that is too long wraps
            // inside the rectangle.
            StringFormat OpinionSF = new StringFormat();
            OpinionSF.Alignment = StringAlignment.Center;
            OpinionSF.LineAlignment = StringAlignment.Center;

            // Scratch text for the coded rows. Each row either assigns it outright or appends to
            // it, and the rows that append depend on it having been reset to empty first.
            string m_strPatientCondition = null;

            //第一次
            jalmeDor.CommunitySystemVO.clsChildHealthChecked_VO m_ChildHealthCheckedFirst = null;
            //第二次
            jalmeDor.CommunitySystemVO.clsChildHealthChecked_VO m_ChildHealthCheckedSecond = null;
            //第三次
            jalmeDor.CommunitySystemVO.clsChildHealthChecked_VO m_ChildHealthCheckedThird = null;
            //第四次
            jalmeDor.CommunitySystemVO.clsChildHealthChecked_VO m_ChildHealthCheckedFourth = null;


            #region 满月打印的内容
            // Exact string match on the visit label. The four branches compare against four
            // different literals, so at most one of them runs. A value that matches none of them,
            // including one with extra spaces, leaves the page with only the title, name, code and
            // empty frame.
            if (this.m_objChildHealthCheckVo.m_strCheckage_vchr == "满月")
            {
                // Binds the current record to the name used for the "满月" column. The other three
                // local record variables stay null in this branch and are never read here.
                m_ChildHealthCheckedFirst = this.m_objChildHealthCheckVo;
                // With Width still 250, X -60 puts the centre of "项目" at -60 + 125 = 65, close to
                // the left side of the label cell between 40 and 290 rather than at its middle,
                // 165. Y is still 100 and Height 25, so the text is centred at y 112.5.
                Rec.X = -60;
                e.Graphics.DrawString("项目", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                ////线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                // The first data column runs from 290 to 410, and its centre at 350 is where this
                // branch prints its values. The next two columns start at 410 and 530 and are also
                // 120 wide.
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("满月", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("3月龄", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("6月龄", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 100;
                // The last header cell is 100 wide starting at 650, so "8月龄" is centred at 700.
                // Later rows use a width of 130 for this column, which puts their centre at 715
                // instead.
                e.Graphics.DrawString("8月龄", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 750;
                Rec.Width = 37;
                //线
                inT += 25;
                // Closes the header row at y 125 with a line across the full width, from 40 to
                // 787.
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                //2ELINE随访日期
                Rec.X = 40;
                // Rows in this part put Rec's top on the row line. Height is still 25, so the
                // text's vertical centre falls 12.5 below the line.
                Rec.Y = inT;
                Rec.Width = 250;
                // X -50 with Width 250 centres "随访日期" at 75, ten units to the right of where "项目"
                // sits, so the slightly longer label starts at about the same place.
                Rec.X = -50;
                e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                //随访日期
                e.Graphics.DrawString(m_ChildHealthCheckedFirst.m_strCheckedDate_dat, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                // In this branch the 3月龄, 6月龄 and 8月龄 date cells are drawn with empty text and
                // stay blank, because the page shows only the one record.
                e.Graphics.DrawString("" , m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);

                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 100;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 750;
                Rec.Width = 37;

                 //3ArmLine体重
                inT += 25;
                // The weight row starts at y 150. Only the label cell's X and Width are changed
                // here; Y comes from the next line and Height stays at 25.
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);
                Rec.X = 40;
                Rec.Y = inT;
                Rec.Width = 250;

                // X -40 centres the weight label at 85.
                Rec.X = -40;
                e.Graphics.DrawString("体重（kg）", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                // Every column gets the same printed template: a blank line for the number
                // followed by the three grade words 上, 中 and 下. The record's own value and check
                // mark are then drawn on top of the template in this column only.
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //判断选择是上中下的哪个值。
                if (m_ChildHealthCheckedFirst.m_dblAvoirdupois_int != 0)
                {
                    //体重。
                    Rec.X = 260;
                    // Printed only when the weight is not zero, so zero means "not entered". Rec.X
                    // 260 with Width 120 centres the number at 320, which is 30 to the left of the
                    // column centre at 350, so it sits over the template's blank line rather than
                    // over the grade words.
                    e.Graphics.DrawString(m_ChildHealthCheckedFirst.m_dblAvoirdupois_int.ToString(), m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                    //上
                    if (m_ChildHealthCheckedFirst.m_strAvoirdupoisGraded == "上")
                    {
                        // The three grade marks are placed at X 290, 310 and 330, which centres
                        // them at 350, 370 and 390, each 20 units to the right of the one before.
                        // Each test is an exact string match, so a grade string other than the
                        // three words draws no mark. When the weight is zero, no grade mark is
                        // drawn at all, whatever the grade field holds.
                        Rec.X = 290;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    }
                    //中
                    if (m_ChildHealthCheckedFirst.m_strAvoirdupoisGraded == "中")
                    {
                        Rec.X = 310;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    }
                    //下
                    if (m_ChildHealthCheckedFirst.m_strAvoirdupoisGraded == "下")
                    {
                        Rec.X = 330;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    }
                }
                else
                {
                    // Draws empty text in the column's own cell, which leaves nothing visible.
                    // Only the template drawn earlier shows.
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }

                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                
                    // The template is repeated for the three other columns, which carry no data on
                    // a "满月" page.
                    Rec.X = 410;
                    Rec.Width = 120;
                    e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    //线
                    e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                    Rec.X = 530;
                    Rec.Width = 120;
                    e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    //线
                    e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                    Rec.X = 650;
                    // Width 130 in the last column makes the cell run from 650 to 780, centred at
                    // 715.
                    Rec.Width = 130;
                    e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                    Rec.X = 780;
                    Rec.Width = 7;

                //线
                inT += 25;
                // The height row starts at y 175. Its structure mirrors the weight row above it.
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);
                Rec.X = 40;
                Rec.Y = inT;
                Rec.Width = 250;
                Rec.X = -40;
                e.Graphics.DrawString("身长（cm）", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                // Same template for length as for weight: a blank line followed by 上, 中 and 下.
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                //防止不输入身高，这是也能写上体重。

                if (m_ChildHealthCheckedFirst.m_intStature_int != 0)
                {

                    Rec.X = 260;
                    // Printed only when the height is not zero. It uses the same centre at 320 as
                    // the weight value, so the two numbers line up vertically in the "满月" column.
                    e.Graphics.DrawString(m_ChildHealthCheckedFirst.m_intStature_int.ToString(), m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                    //上
                    if (m_ChildHealthCheckedFirst.m_strStatureGraded == "上")
                    {
                        // These marks use the same 20-unit steps as the weight grades, with
                        // centres at 350, 370 and 390. They are driven by m_strStatureGraded,
                        // which is separate from the weight grade.
                        Rec.X = 290;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    }
                    //中
                    if (m_ChildHealthCheckedFirst.m_strStatureGraded == "中")
                    {
                        Rec.X = 310;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    }
                    //下
                    if (m_ChildHealthCheckedFirst.m_strStatureGraded == "下")
                    {
                        Rec.X = 330;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    }
                }
                else
                {
                    // Empty text at the current Rec. This is the case where the height is zero.
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 25);
                // The three column lines drawn in this row are 50 long. They run from the height
                // row's top through the first exam row below, where the same lines are drawn
                // again.
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;

                // After the measurement rows inT is 200, which is the top of the
                // physical-examination block.
                inT += 25;

                // This full-width line separates the measurement rows from the exam block that
                // follows.
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                /************************************/
                //G_5体格检查
                Rec.X = 5;
                // The block heading is written one character at a time, stacked 20 units apart
                // from inT + 130 to inT + 190. X 5 with Width 100 centres each character at 55,
                // inside the narrow strip between 40 and 70 that the exam block uses as its merged
                // left cell. With inT at 200, the characters are centred from y 342.5 to 402.5.
                Rec.Y = inT + 130;
                Rec.Width = 100;
                e.Graphics.DrawString("体", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.Y = inT + 150;
                e.Graphics.DrawString("格", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.Y = inT + 170;
                e.Graphics.DrawString("检", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.Y = inT + 190;
                e.Graphics.DrawString("查", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 70, inT, 70, inT + 25 + 457);
                // The scratch string starts out empty before the first coded exam row.
                m_strPatientCondition = string.Empty;
                //面色
                Rec.X = 70;
                // Exam labels sit in a narrower cell, from 70 to 290 with a width of 220, centred
                // at 180, because the strip to the left is taken by the heading.
                Rec.Y = inT;
                Rec.Width = 220;
                // The label spells out the codes: 1 for rosy (红润), 2 for jaundiced (黄染), 3 for
                // other (其他). Only the code, plus text for "other", goes into the data column.
                e.Graphics.DrawString("面色 1 红润 2 黄染 3 其他    ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                // A complexion code of 0 means not entered and leaves the cell blank. Codes 1 and
                // 2 print as their digit. Every other non-zero code prints as "3" followed by the
                // free text. For example, code 5 with the text "苍白" prints "3   苍白", the same as
                // code 3 would.
                if (m_ChildHealthCheckedFirst.m_intComplexion_int != 0)
                {
                    if (m_ChildHealthCheckedFirst.m_intComplexion_int == 1 || m_ChildHealthCheckedFirst.m_intComplexion_int == 2)
                    {
                        m_strPatientCondition = m_ChildHealthCheckedFirst.m_intComplexion_int.ToString();
                    }
                    else
                    {
                        // Three spaces separate the code from the description in this column.
                        // Other branches use two spaces for the same row.
                        m_strPatientCondition = "3   " + m_ChildHealthCheckedFirst.m_strComplexion_vchr;
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                // Prints the complexion result centred in the 290 to 410 cell.
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                // The other columns are left blank for this row.
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;
                // The scratch string is cleared so the skin row starts from empty.
                m_strPatientCondition = string.Empty;

                //线
                inT += 25;
                // Rows inside the exam block start their horizontal line at 70, not 40. This keeps
                // the strip from 40 to 70 as one undivided cell holding the stacked heading.
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);

                //皮肤
                Rec.X = 70;
                Rec.Y = inT;
                Rec.Width = 220;

                e.Graphics.DrawString("皮肤  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                // Skin code 1 prints "1". Any other non-zero code prints "2", three spaces and the
                // skin description, so code 2 with the text "湿疹" prints "2   湿疹". Code 0 leaves
                // the cell blank.
                if (m_ChildHealthCheckedFirst.m_intSkin_int != 0)
                {
                    if (m_ChildHealthCheckedFirst.m_intSkin_int == 1)
                    {
                        m_strPatientCondition = "1";
                    }
                    else
                    {
                        m_strPatientCondition = "2   " + m_ChildHealthCheckedFirst.m_strSkin_vchr;
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                // Draws the skin result in the "满月" column.
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;
                // Cleared again before the fontanelle row.
                m_strPatientCondition = string.Empty;

                //线
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);

                //前囟
                Rec.X = 70;
                Rec.Y = inT;
                // Height changes to 50 for the two-line fontanelle label. Every later row keeps
                // Height 50 until a step sets it again, which is why their Y values are shifted
                // up.
                Rec.Height = 50;
                Rec.Width = 220;

                // A two-line label. The second line gives the size template in centimetres by
                // centimetres.
                e.Graphics.DrawString("前囟 1 闭合\n2 未闭 ____cm×_____cm", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 20);
                // This row is 45 tall. Its column lines run 25 + 20 = 45, which matches the inT +=
                // 45 step that ends the row.
                Rec.X = 290;
                Rec.Width = 120;
                // Code 2 prints "2" and, on a second line, the two stored sizes. For example, h 2
                // and v 3 give "2 \n2cm ×3cm", which appears as two lines centred in the 50-tall
                // box. Any other non-zero code prints "1". Code 0 prints nothing.
                if (m_ChildHealthCheckedFirst.m_intHealthXimen_int != 0)
                {
                    if (m_ChildHealthCheckedFirst.m_intHealthXimen_int == 2)
                    {
                        //_cm×_cm
                        m_strPatientCondition = "2 \n" + m_ChildHealthCheckedFirst.m_intBregma_h_int + "cm ×" + m_ChildHealthCheckedFirst.m_intBregma_v_int + "cm";
                    }
                    else
                    {
                        // Every non-zero code other than 2 is printed as "1".
                        m_strPatientCondition = "1";
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                // Prints the fontanelle result, which may be two lines, in the "满月" cell.
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 20);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 20);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 20);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;

                //线
                inT += 45;
                // The eye row starts at y 295.
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //眼         
                Rec.X = 70;
                // Because Height is now 50, Y = inT - 10 centres the text at inT - 10 + 25 = inT +
                // 15, close to the middle of the 25-tall row at inT + 12.5. Leaving Y at inT would
                // push the text 25 below that, into the next row.
                Rec.Y = inT - 10;
                Rec.Width = 220;

                // The label lists 1 for no abnormality (未见异常) and 2 for abnormal (异常).
                e.Graphics.DrawString("眼  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                // Eye code 1 prints "1". Any other non-zero code prints "2", three spaces and the
                // eye note. Code 0 leaves the cell blank.
                if (m_ChildHealthCheckedFirst.m_intEyes_int != 0)
                {
                    if (m_ChildHealthCheckedFirst.m_intEyes_int == 1)
                    {
                        m_strPatientCondition = "1";
                    }
                    else
                    {
                        m_strPatientCondition = "2   " + m_ChildHealthCheckedFirst.m_strEyes_vchr;
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                // Draws the eye result in the first data column.
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;
                // Cleared before the ear row.
                m_strPatientCondition = string.Empty;

                //线
                inT += 25;
                // The ear row starts at y 320.
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //耳         
                Rec.X = 70;
                // The same -10 shift as the eye row, because Height is still 50.
                Rec.Y = inT - 10;
                Rec.Width = 220;

                e.Graphics.DrawString("耳  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                // Ear code 1 prints "1". Any other non-zero code prints "2" and the ear note. The
                // note is read from m_strEARS_vchr, which is spelled differently from the other
                // note fields.
                if (m_ChildHealthCheckedFirst.m_intEars_int != 0)
                {
                    if (m_ChildHealthCheckedFirst.m_intEars_int == 1)
                    {
                        m_strPatientCondition = "1";
                    }
                    else
                    {
                        m_strPatientCondition = "2   " + m_ChildHealthCheckedFirst.m_strEARS_vchr;
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                // Draws the ear result. The scratch string is not cleared after this row, but the
                // tooth row below does not use it.
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;

                //线                
                inT += 25;
                // The tooth-count row starts at y 345.
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //出牙数
                Rec.X = 70;
                Rec.Y = inT - 10;
                Rec.Width = 220;

                // The trailing spaces in the label shift where its centre falls inside the box.
                e.Graphics.DrawString("出牙数（颗）           ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                // The "满月" column shows a dash line for tooth count. This branch reads no tooth
                // data.
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;

                // Cleared here before the heart-lung row, which assigns the string on every path.
                m_strPatientCondition = string.Empty;

                //线                
                inT += 25;
                // The heart-lung row starts at y 370.
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //心
                Rec.X = 70;
                Rec.Y = inT - 10;
                Rec.Width = 220;

                // The label uses the same 1 and 2 code scheme as the other exam rows.
                e.Graphics.DrawString("心肺  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                // In this branch, code 2 is the abnormal case and prints "2" with the note, and
                // every other non-zero code prints "1". The "3月龄", "6月龄" and "8月龄" branches test
                // for 1 instead, so a stored 3 would print "1" here but "2" plus the note there.
                if (m_ChildHealthCheckedFirst.m_intHeartlung_int != 0)
                {
                    if (m_ChildHealthCheckedFirst.m_intHeartlung_int == 2)
                    {
                        m_strPatientCondition = "2   " + m_ChildHealthCheckedFirst.m_strHeart_vchr;
                    }
                    else
                    {
                        m_strPatientCondition = "1";
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                // Draws the heart-lung result.
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;


                //线                
                inT += 25;
                // The abdomen row starts at y 395.
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //腹部
                Rec.X = 70;
                Rec.Y = inT - 10;
                Rec.Width = 220;

                e.Graphics.DrawString("腹部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                // Like heart-lung in this branch, the test is for 2: code 2 prints "2" and
                // m_strSinkFattiness_vchr, and any other non-zero code prints "1".
                if (m_ChildHealthCheckedFirst.m_intSinkfattiness_int != 0)
                {
                    if (m_ChildHealthCheckedFirst.m_intSinkfattiness_int == 2)
                    {
                        m_strPatientCondition = "2   " + m_ChildHealthCheckedFirst.m_strSinkFattiness_vchr;
                    }
                    else
                    {
                        m_strPatientCondition = "1";
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                // Draws the abdomen result.
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;
              
                //线                
                inT += 25;
                // The umbilical row starts at y 420.
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //脐部
                Rec.X = 70;
                Rec.Y = inT - 10;
                Rec.Width = 220;


                e.Graphics.DrawString("脐部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                // Umbilical code 1 prints "1", and any other non-zero code prints "2" with the
                // note. This is the same "test for 1" pattern used by skin, eyes and ears.
                if (m_ChildHealthCheckedFirst.m_intUmbilicalregion_int != 0)
                {
                    if (m_ChildHealthCheckedFirst.m_intUmbilicalregion_int == 1)
                    {
                        m_strPatientCondition = "1";
                    }
                    else
                    {
                        m_strPatientCondition = "2   " + m_ChildHealthCheckedFirst.m_strUmbilicalregion_vchr;
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                // Draws the umbilical result.
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;

                //线                
                inT += 25;
                // The limbs row starts at y 445.
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //四肢
                Rec.X = 70;
                Rec.Y = inT - 10;
                Rec.Width = 220;

                e.Graphics.DrawString("四肢  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                // Limbs code 1 prints "1". Any other non-zero code prints "2", three spaces and
                // the limbs note.
                if (m_ChildHealthCheckedFirst.m_intLimbs_int != 0)
                {
                    if (m_ChildHealthCheckedFirst.m_intLimbs_int == 1)
                    {
                        m_strPatientCondition = "1";
                    }
                    else
                    {
                        m_strPatientCondition = "2   " + m_ChildHealthCheckedFirst.m_strLimbs_vchr;
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                // Draws the limbs result.
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;


                //线                                
                inT += 25;
                // The rickets-symptom row starts at y 470.
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //佝偻病症状
                Rec.X = 70;
                Rec.Y = inT;
                // Y is back on the row line because this two-line label fills a 50-tall box that
                // starts at the row top.
                Rec.Height = 50;
                Rec.Width = 220;

                // The label lists four symptom codes: 1 none, 2 night terrors (夜惊), 3 sweating
                // (多汗), 4 irritability (烦躁).
                e.Graphics.DrawString("佝偻病症状\n 1 无 2 夜惊 3 多汗 4 烦躁", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 20);
                Rec.X = 290;
                Rec.Width = 120;
                // The "满月" column shows dashes for rickets symptoms, and this branch reads no
                // symptom flags.
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 20);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 20);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 20);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;
                

                //线                                
                inT += 45;
                // The rickets-sign row starts at y 515 and is 97 tall.
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                Rec.X = 70;
                // Height 130 with Y = inT - 15 centres the five-line label at inT + 50, which is y
                // 565 here, close to the middle of the 97-tall row at inT + 48.5.
                Rec.Y = inT - 15;
                Rec.Height = 130;
                Rec.Width = 220;

                // Five lines listing the sign codes 1 to 11. The data branches print these code
                // numbers, not the words.
                e.Graphics.DrawString("佝偻病体征\n1 无   2 颅骨软化  3 方颅 \n4 枕秀  5 肋串珠  6 肋外翻 \n7 肋软骨沟 8 鸡胸 9 手镯征\n10 'O'型腿    11 ''X 型腿", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                // Drawing empty text adds nothing to the page.
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 100);
                Rec.X = 290;
                Rec.Width = 120;
                // A dash line in the "满月" column, because this branch reads no sign flags.
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 100);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 100);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 100);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;

                //线                                
                inT += 97;
                // inT becomes 612. The column lines above ran 25 + 100 = 125, down to 640, which
                // overlaps the next row where the same lines are drawn again.
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //肛门/外生殖器
                Rec.X = 70;
                Rec.Y = inT;
                Rec.Height = 50;
                // Height goes back to 50 for the two-line anus and genitalia label, which is drawn
                // at the row top.
                Rec.Width = 220;

                e.Graphics.DrawString("肛门/外生殖器\n1 未见异常  2 异常", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 20);
                Rec.X = 290;
                Rec.Width = 120;
                // Code 1 prints "1". Any other non-zero code prints "2", two spaces and the note.
                // This row uses two spaces where the other exam rows in this branch use three.
                if (m_ChildHealthCheckedFirst.m_intAnusgenitalia_int != 0)
                {
                    if (m_ChildHealthCheckedFirst.m_intAnusgenitalia_int == 1)
                    {
                        m_strPatientCondition = "1";
                    }
                    else
                    {
                        m_strPatientCondition = "2  " + m_ChildHealthCheckedFirst.m_strAnusgenitalia_vchr;
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                // Draws the anus and genitalia result.
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 20);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 20);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 20);
                Rec.X = 650;
                Rec.Width = 130;
                // Every branch draws a dash line in the 650 column for this row, so the "8月龄" cell
                // never holds data for it.
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;
               

                //线                                
                inT += 45;
                // The hemoglobin row starts at y 657.
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //血红蛋白值
                Rec.X = 70;
                Rec.Y = inT - 10;
                Rec.Height = 50;
                Rec.Width = 220;
                // X 20 with Width 220 centres the hemoglobin label at 130, which is left of the
                // exam-label centre at 180 because this label is longer.
                Rec.X = 20;
                e.Graphics.DrawString("血红蛋白值(g/L)", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                // The "满月" and "3月龄" columns show dashes for hemoglobin in every branch. Only the
                // "6月龄" and "8月龄" branches print a value here.
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;


                //线                                
                inT += 25;
                // This closes the exam block at y 682. The block's left line at x 70 was drawn 25
                // + 457 = 482 long from 200, and the exam rows add up to exactly that: nine rows
                // of 25, three of 45, one of 97, plus the final 25 for hemoglobin. Changing any
                // exam row height means changing 457 as well. The line starts at 40 again, so the
                // rows below return to the full-width label cell.
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);
                //户外活动          
                Rec.X = 40;
                Rec.Y = inT - 10;
                Rec.Width = 250;
                // X 25 with Width 250 centres the outdoor-activity label at 150.
                Rec.X = 25;
                e.Graphics.DrawString("户外活动____________小时/日", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                // Hours of outdoor activity per day are printed as a plain number when they are
                // not zero. Zero draws empty text, which leaves the cell blank.
                if (m_ChildHealthCheckedFirst.m_intActivity_int != 0)
                {
                    e.Graphics.DrawString(m_ChildHealthCheckedFirst.m_intActivity_int.ToString(), m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;


                //线                                
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);
                //服用维生素D
                Rec.X = 40;
                Rec.Y = inT - 10;
                Rec.Width = 250;
                // X 20 with Width 250 centres the vitamin D label at 145.
                Rec.X = 20;
                e.Graphics.DrawString("服用维生素D _________IU/日", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                // The "满月" column always shows dashes for vitamin D, and this branch never reads a
                // vitamin D value.
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;

                //线                                
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);
                //发育评估
                Rec.X = 40;
                Rec.Y = inT - 10;
                Rec.Width = 250;
                Rec.X = 20;
                e.Graphics.DrawString("发育评估   1 通过  2 未过", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                // Code 1 prints "1", and any other non-zero code prints "2". Code 0 assigns
                // nothing, so the cell prints the empty string left by the reset just above. That
                // reset is what keeps the cell blank.
                if (m_ChildHealthCheckedFirst.m_intGrowthevaluate_int != 0)
                {
                    if (m_ChildHealthCheckedFirst.m_intGrowthevaluate_int == 1)
                    {
                        m_strPatientCondition = "1";
                    }
                    else
                    {
                        m_strPatientCondition = "2";
                    }
                }
                // Draws the development assessment result.
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;


                //线                                
                inT += 25;
                // The illness row starts at y 757 and is 45 tall.
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                //两次随访患病情况    
                Rec.X = 40;
                Rec.Y = inT;
                Rec.Height = 50;
                Rec.Width = 250;
                // Height 50 and X -10 centre the two-line label at 115, and the padding spaces
                // inside the text set how each line sits.
                Rec.X = -10;
                e.Graphics.DrawString("两次随访患病情况      \n     1  不患病   2  患病", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 20);
                Rec.X = 290;
                Rec.Width = 120;
                // Code 1 prints "1" and any other non-zero code prints "2". Code 0 relies on the
                // reset above to print nothing.
                if (m_ChildHealthCheckedFirst.m_intIllness_int != 0)
                {
                    if (m_ChildHealthCheckedFirst.m_intIllness_int == 1)
                    {
                        m_strPatientCondition = "1";
                    }
                    else
                    {
                        m_strPatientCondition = "2";
                    }
                }
                // Draws the illness result.
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 20);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 20);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 20);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;

                //线                                
                inT += 45;
                // The "other" row starts at y 802.
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                //其他
                Rec.X = 40;
                Rec.Y = inT - 10;
                Rec.Height = 50;
                Rec.Width = 250;
                // X -60 centres "其他" at 65, the same spot as "项目" in the header.
                Rec.X = -60;
                e.Graphics.DrawString("其他", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 20);
                Rec.X = 290;
                Rec.Width = 120;
                // The free text is centred in a box 120 wide and 50 tall, and DrawString wraps it
                // inside that box. Text longer than the box can hold is cut off at its edge.
                e.Graphics.DrawString(m_ChildHealthCheckedFirst.m_strOther_vchr, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 20);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 20);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 20);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;

                //线                                
                inT += 25;
                // The referral row starts at y 827 and is 75 tall.
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);
                //转诊
                Rec.X = 40;
                Rec.Y = inT - 10;
                // Height 100 fits the three-line template, which is centred 40 below Y = inT - 10.
                Rec.Height = 100;
                Rec.Width = 250;
                Rec.X = -60;
                e.Graphics.DrawString("转诊", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 55);
                Rec.X = 290;
                Rec.Width = 120;
                // The template gives the choices "1 none / 2 yes", then a reason line and an
                // institution line. Data is written over it at fixed positions.
                e.Graphics.DrawString("1 无 2 有   □\n原因：_______\n机构及科室：__________", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                // Referral code 1 prints only "1". Any other non-zero code prints "2" together
                // with the reason and the institution. Code 0 prints nothing.
                if (m_ChildHealthCheckedFirst.m_intReferrals_int != 0)
                {
                    if (m_ChildHealthCheckedFirst.m_intReferrals_int == 1)
                    {
                        m_strPatientCondition = "1";
                        // These positions are absolute page coordinates, not offsets from inT. X
                        // 334 with Width 120 centres the digit at 394, and Y 790 with Height 100
                        // centres it at 840, inside this row, which starts at 827. They stay
                        // correct only while every row above keeps its current height.
                        Rec.X = 334;
                        Rec.Y = 790;
                        e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    }
                    else
                    {
                        m_strPatientCondition = "2";
                        Rec.X = 334;
                        Rec.Y = 790;
                        e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                        // The reason starts with a newline so that its text drops one line, onto
                        // the template's reason line. X 305 with Width 120 centres it at 365.
                        Rec.X = 305;
                        Rec.Y = 800;
                        //原因
                        e.Graphics.DrawString("\n  " + m_ChildHealthCheckedFirst.m_strReferralsreason_vchr, m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                        // Width becomes 150, so the institution text is centred at 265 + 75 = 340
                        // with more room before it wraps. Its leading newline and spaces line it
                        // up with the template's institution line.
                        Rec.X = 265;
                        Rec.Y = 833;
                        Rec.Width = 150;
                        //机构
                        e.Graphics.DrawString("\n   " + m_ChildHealthCheckedFirst.m_strReferralsorganiz_vchr, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    }
                }
                else
                {
                    // Code 0 only clears the string, so nothing extra appears in the cell.
                    m_strPatientCondition = "";
                }
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 55);
                Rec.X = 410;
                Rec.Width = 120;
                // Width and Y are reset here because the data steps above may have left Width at
                // 150 and Y at 790, 800 or 833. Without this reset, the templates for the other
                // columns would be drawn wider and in the wrong place.
                Rec.Y = inT - 10;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 55);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 55);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;
                
                    m_strPatientCondition = string.Empty;

                //线                                
                inT += 75;
                // The guidance row starts at y 902 and is 115 tall.
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                //指导
                Rec.X = 40;
                Rec.Y = inT - 15;
                // Height 150 with Y = inT - 15 centres the six-line list at inT + 60, which is y
                // 962 here.
                Rec.Height = 150;
                Rec.Width = 250;
                Rec.X = -60;
                e.Graphics.DrawString("指导", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 95);
                Rec.X = 290;
                Rec.Width = 120;
                // Five numbered guidance topics followed by a blank line for extra notes.
                e.Graphics.DrawString("1  科学喂养  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                // m_strGuide_chr holds one character per topic and needs at least five characters,
                // or indexing throws. Only the character '1' marks a topic. For example, "10100"
                // marks topics 1 and 3.
                if (m_ChildHealthCheckedFirst.m_strGuide_chr[0] == '1')
                {
                    // X 252 with Width 120 centres the mark at 312, to the left of the topic text.
                    // Y 850 with Height 150 centres it at 925, and each later topic's mark is 15
                    // lower, down to 985. Like the referral positions, these are absolute and do
                    // not move with inT.
                    Rec.X = 252;
                    Rec.Y = 850;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                if (m_ChildHealthCheckedFirst.m_strGuide_chr[1] == '1')
                {
                    Rec.X = 252;
                    Rec.Y = 865;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                if (m_ChildHealthCheckedFirst.m_strGuide_chr[2] == '1')
                {
                    Rec.X = 252;
                    Rec.Y = 880;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                if (m_ChildHealthCheckedFirst.m_strGuide_chr[3] == '1')
                {
                    Rec.X = 252;
                    Rec.Y = 895;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                if (m_ChildHealthCheckedFirst.m_strGuide_chr[4] == '1')
                {
                    Rec.X = 252;
                    Rec.Y = 910;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }

                // The care text is drawn after three newlines, in whatever rectangle the last step
                // left. With no topic flagged that is the column cell at X 290 and Y 887;
                // otherwise it is the last check-mark position. The text therefore moves with the
                // flags.
                e.Graphics.DrawString("\n\n\n" + m_ChildHealthCheckedFirst.m_strCare_vchr, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 95);
                Rec.X = 410;
                Rec.Width = 120;
                // Y is reset because the check marks above may have changed it. The later template
                // columns must start from the row top.
                Rec.Y = inT - 10;
                e.Graphics.DrawString("1  科学喂养  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 95);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("1  科学喂养  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 95);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("1  科学喂养  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;


                //线   
                inT += 115;
               
                    // The traditional-Chinese-medicine row starts at y 1017.
                    e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                    //中医药健康指导
                    Rec.X = 40;
                    Rec.Y = inT - 10;
                    // Height 100 with Y = inT - 10 centres this row's text at inT + 40.
                    Rec.Height = 100;
                    Rec.Width = 250;
                    Rec.X = -25;
                    // X -25 centres the label at 100, which suits its longer width.
                    e.Graphics.DrawString("中医药健康管理", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    //线
                    e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 95);
                    Rec.X = 290;
                    Rec.Width = 120;
                    
                    //线
                    e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 95);
                    Rec.X = 410;
                    Rec.Width = 120;
                    
                    //线
                    e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 95);
                    Rec.X = 530;
                    Rec.Width = 120;

                    // A new 8-point font is created on every call that reaches this row. It is
                    // smaller than the content font so that four lines fit in a 120-wide column.
                    System.Drawing.Font aa = new Font("宋体", 8);
                    // The options list is drawn only in the 530 to 650 column. Every branch does
                    // the same, so the list always appears under "6月龄" whichever visit is printed.
                    e.Graphics.DrawString("1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授摩腹捏脊方法 \n__________", aa, m_slbBrush, Rec, OpinionSF);
                   
                    //线
                    e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 95);
                    Rec.X = 650;
                    Rec.Width = 130;
                    Rec.Y = inT - 10;
                
                    Rec.X = 780;
                    Rec.Width = 7;


                // inT becomes 1092, the top of the next-visit row.
                inT += 75;
                //下次随访日期
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                Rec.X = 40;
                // Height is still 100, so Y = inT - 35 centres the label at inT + 15, in the
                // middle of the 25-tall row.
                Rec.Y = inT - 35;
                Rec.Width = 250;
                Rec.X = -30;
                e.Graphics.DrawString("下次随访日期", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                // DateTime.MinValue counts as "no next visit". Any other value is printed.
                if (m_ChildHealthCheckedFirst.m_dtmNextCheckeDate_dat != DateTime.MinValue)
                {
                    Rec.X = 290;
                    Rec.Width = 120;
                    // The date is formatted as a four-digit year, then two-digit month and day,
                    // each followed by its character 年, 月 or 日.
                    e.Graphics.DrawString(m_ChildHealthCheckedFirst.m_dtmNextCheckeDate_dat.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;

                //线

                inT += 25;
                // The signature row starts at y 1117.
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                Rec.X = 40;
                // The same -35 offset as the next-visit row, because Height is still 100.
                Rec.Y = inT - 35;
                Rec.Width = 250;
                Rec.X = -30;
                e.Graphics.DrawString("随访医生签名", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                // Prints the doctor's name from the record in the "满月" column. The other three
                // columns get only their lines.
                e.Graphics.DrawString(m_ChildHealthCheckedFirst.m_strCheckDoctor_chr, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);

                
            }
            #endregion


            #region 3月龄打印的内容
            // Runs only for the "3月龄" visit. The grid is identical to the "满月" branch, but data
            // goes into the 410 to 530 column, centred at 470.
            if (this.m_objChildHealthCheckVo.m_strCheckage_vchr == "3月龄")
            {
                // Binds the current record to the second-visit name. The first, third and fourth
                // stay null.
                m_ChildHealthCheckedSecond = this.m_objChildHealthCheckVo;
                // Rec still holds X 40, Y 100, Width 250 and Height 25 from the setup above, so
                // only X needs to change to place the header label.
                Rec.X = -60;
                e.Graphics.DrawString("项目", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                ////线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("满月", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("3月龄", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("6月龄", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 100;
                e.Graphics.DrawString("8月龄", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 750;
                Rec.Width = 37;
                //线
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                //2ELINE随访日期
                Rec.X = 40;
                Rec.Y = inT;
                Rec.Width = 250;
                Rec.X = -50;
                e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                //随访日期
                e.Graphics.DrawString("" , m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                // The visit date is printed as stored, in the 410 column. The "满月" date cell to
                // its left is left blank.
                e.Graphics.DrawString(m_ChildHealthCheckedSecond.m_strCheckedDate_dat, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);

                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 100;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 750;
                Rec.Width = 37;

                //3ArmLine体重
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);
                Rec.X = 40;
                Rec.Y = inT;
                Rec.Width = 250;

                Rec.X = -40;
                e.Graphics.DrawString("体重（kg）", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);

                Rec.X = 410;
                Rec.Width = 120;
                // The "3月龄" weight template is drawn before the data so that the value and the
                // mark land on top of it.
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                //判断选择是上中下的哪个值。
                if (m_ChildHealthCheckedSecond.m_dblAvoirdupois_int != 0)
                {
                    //体重。
                    Rec.X = 375;


                    // X 375 with Width 120 centres the weight at 435, which is 35 left of this
                    // column's centre at 470, over the blank line. Zero means not entered and
                    // prints nothing.
                    e.Graphics.DrawString(m_ChildHealthCheckedSecond.m_dblAvoirdupois_int.ToString(), m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                    //上
                    if (m_ChildHealthCheckedSecond.m_strAvoirdupoisGraded == "上")
                    {
                        // The grade marks sit at X 410, 430 and 450, centred at 470, 490 and 510.
                        // They keep the same 20-unit steps as the first column, shifted 120 to the
                        // right.
                        Rec.X = 410;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    }
                    //中
                    if (m_ChildHealthCheckedSecond.m_strAvoirdupoisGraded == "中")
                    {
                        Rec.X = 430;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    }
                    //下
                    if (m_ChildHealthCheckedSecond.m_strAvoirdupoisGraded == "下")
                    {
                        Rec.X = 450;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    }
                }
                else
                {
                   
                    // Empty text when the weight is zero.
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                // The last two columns still get plain templates on a "3月龄" page.
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;

                
                //线
                inT += 25;
                // The height row starts at y 175, just as in the first branch.
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);
                Rec.X = 40;
                Rec.Y = inT;
                Rec.Width = 250;
                Rec.X = -40;
                e.Graphics.DrawString("身长（cm）", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 25);

                Rec.X = 410;
                Rec.Width = 120;
                // The template in this column is drawn before the data, which overlays it.
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //防止不输入身高，这是也能写上体重。
                if (m_ChildHealthCheckedSecond.m_intStature_int != 0)
                {
                    // Height in centimetres, centred at 435 like the weight. It is skipped when
                    // zero.
                    Rec.X = 375;
                    e.Graphics.DrawString(m_ChildHealthCheckedSecond.m_intStature_int.ToString(), m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                    //上
                    if (m_ChildHealthCheckedSecond.m_strStatureGraded == "上")
                    {
                        // Length grade marks at the same 470, 490 and 510 centres as the weight
                        // grades.
                        Rec.X = 410;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    }
                    //中
                    if (m_ChildHealthCheckedSecond.m_strStatureGraded == "中")
                    {
                        Rec.X = 430;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    }
                    //下
                    if (m_ChildHealthCheckedSecond.m_strStatureGraded == "下")
                    {
                        Rec.X = 450;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    }
                }
                else
                {
                    // No height value was entered, so nothing is drawn.
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;

                inT += 25;

                // Closes the measurement rows at y 200. The exam block starts here in this branch
                // too.
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                /************************************/
                //G_5体格检查
                Rec.X = 5;
                // The same stacked heading as in the first branch, centred at x 55 in the strip
                // from 40 to 70.
                Rec.Y = inT + 130;
                Rec.Width = 100;
                e.Graphics.DrawString("体", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.Y = inT + 150;
                e.Graphics.DrawString("格", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.Y = inT + 170;
                e.Graphics.DrawString("检", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.Y = inT + 190;
                e.Graphics.DrawString("查", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 70, inT, 70, inT + 25 + 457);
                m_strPatientCondition = string.Empty;
                //面色
                Rec.X = 70;
                Rec.Y = inT;
                Rec.Width = 220;
                e.Graphics.DrawString("面色 1 红润 2 黄染 3 其他    ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                // The "满月" cell is blank on a "3月龄" page.
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                // Complexion mapping as in the first branch: 1 and 2 print their digit, and any
                // other non-zero code prints "3" plus the text. Here only two spaces separate the
                // "3" from the text.
                if (m_ChildHealthCheckedSecond.m_intComplexion_int != 0)
                {
                    if (m_ChildHealthCheckedSecond.m_intComplexion_int == 1 || m_ChildHealthCheckedSecond.m_intComplexion_int == 2)
                    {
                        m_strPatientCondition = m_ChildHealthCheckedSecond.m_intComplexion_int.ToString();
                    }
                    else
                    {
                        m_strPatientCondition = "3  " + m_ChildHealthCheckedSecond.m_strComplexion_vchr;
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                // Draws the complexion result in the 410 column.
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;

                //线
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);

                //皮肤
                Rec.X = 70;
                Rec.Y = inT;
                Rec.Width = 220;

                e.Graphics.DrawString("皮肤  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                // Skin code 1 prints "1", any other non-zero code prints "2" with two spaces and
                // the note, and 0 leaves the cell blank.
                if (m_ChildHealthCheckedSecond.m_intSkin_int != 0)
                {
                    if (m_ChildHealthCheckedSecond.m_intSkin_int == 1)
                    {
                        m_strPatientCondition = "1";
                    }
                    else
                    {
                        m_strPatientCondition = "2  " + m_ChildHealthCheckedSecond.m_strSkin_vchr;
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;


                //线
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);

                //前囟
                Rec.X = 70;
                Rec.Y = inT;
                // Height becomes 50 for the fontanelle label and stays at 50 for the rows that
                // follow.
                Rec.Height = 50;
                Rec.Width = 220;

                e.Graphics.DrawString("前囟 1 闭合\n2 未闭 ____cm×_____cm", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 20);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 20);
                Rec.X = 410;
                Rec.Width = 120;
                // Code 2 prints "2" and, on a new line, the two sizes. In this branch four spaces
                // come before the newline. Any other non-zero code prints "1".
                if (m_ChildHealthCheckedSecond.m_intHealthXimen_int != 0)
                {
                    if (m_ChildHealthCheckedSecond.m_intHealthXimen_int == 2)
                    {
                       //_cm×_cm
                        m_strPatientCondition = "2    \n" + m_ChildHealthCheckedSecond.m_intBregma_h_int + "cm ×" + m_ChildHealthCheckedSecond.m_intBregma_v_int + "cm";
                    }
                    else
                    {
                        m_strPatientCondition = "1";
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                // Draws the fontanelle result in the second data column.
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 20);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 20);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;


                //线
                inT += 45;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //眼         
                Rec.X = 70;
                // Y = inT - 10 offsets the 50-tall box so the text centres at inT + 15.
                Rec.Y = inT - 10;
                Rec.Width = 220;

                e.Graphics.DrawString("眼  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                // Eye code 1 prints "1", any other non-zero code prints "2" and the eye note, and
                // 0 prints nothing.
                if (m_ChildHealthCheckedSecond.m_intEyes_int != 0)
                {
                    if (m_ChildHealthCheckedSecond.m_intEyes_int == 1)
                    {
                        m_strPatientCondition = "1";
                    }
                    else
                    {
                        m_strPatientCondition = "2  " + m_ChildHealthCheckedSecond.m_strEyes_vchr;
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;

                //线
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //耳         
                Rec.X = 70;
                Rec.Y = inT - 10;
                Rec.Width = 220;

                e.Graphics.DrawString("耳  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                // Ear code 1 prints "1", and any other non-zero code prints "2" with
                // m_strEARS_vchr.
                if (m_ChildHealthCheckedSecond.m_intEars_int != 0)
                {
                    if (m_ChildHealthCheckedSecond.m_intEars_int == 1)
                    {
                        m_strPatientCondition = "1";
                    }
                    else
                    {
                        m_strPatientCondition = "2  " + m_ChildHealthCheckedSecond.m_strEARS_vchr;
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;

                //线                
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //出牙数
                Rec.X = 70;
                Rec.Y = inT - 10;
                Rec.Width = 220;

                e.Graphics.DrawString("出牙数（颗）           ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                // Tooth count appears from this visit on. A non-zero count is printed as a number,
                // and zero leaves the cell blank.
                if (m_ChildHealthCheckedSecond.m_intToothCount_int != 0)
                {
                    e.Graphics.DrawString(m_ChildHealthCheckedSecond.m_intToothCount_int.ToString(), m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;

                //线                
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //心
                Rec.X = 70;
                Rec.Y = inT - 10;
                Rec.Width = 220;

                e.Graphics.DrawString("心肺  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                // Here heart-lung code 1 prints "1" and every other non-zero code prints "2" with
                // the note. This is the reverse test from the "满月" branch.
                if (m_ChildHealthCheckedSecond.m_intHeartlung_int != 0)
                {
                    if (m_ChildHealthCheckedSecond.m_intHeartlung_int == 1)
                    {
                        m_strPatientCondition = "1";
                    }
                    else
                    {
                        m_strPatientCondition = "2  " + m_ChildHealthCheckedSecond.m_strHeart_vchr;
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }

                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;

                //线                
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //腹部
                Rec.X = 70;
                Rec.Y = inT - 10;
                Rec.Width = 220;

                e.Graphics.DrawString("腹部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                // Abdomen code 1 prints "1", and any other non-zero code prints "2" with
                // m_strSinkFattiness_vchr.
                if (m_ChildHealthCheckedSecond.m_intSinkfattiness_int != 0)
                {
                    if (m_ChildHealthCheckedSecond.m_intSinkfattiness_int == 1)
                    {
                        m_strPatientCondition = "1";
                    }
                    else
                    {
                        m_strPatientCondition = "2  " + m_ChildHealthCheckedSecond.m_strSinkFattiness_vchr;
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;

                //线                
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //脐部
                Rec.X = 70;
                Rec.Y = inT - 10;
                Rec.Width = 220;


                e.Graphics.DrawString("脐部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                // Umbilical code 1 prints "1", and any other non-zero code prints "2" with the
                // note.
                if (m_ChildHealthCheckedSecond.m_intUmbilicalregion_int != 0)
                {
                    if (m_ChildHealthCheckedSecond.m_intUmbilicalregion_int == 1)
                    {
                        m_strPatientCondition = "1";
                    }
                    else
                    {
                        m_strPatientCondition = "2  " + m_ChildHealthCheckedSecond.m_strUmbilicalregion_vchr;
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;

                //线                
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //四肢
                Rec.X = 70;
                Rec.Y = inT - 10;
                Rec.Width = 220;

                e.Graphics.DrawString("四肢  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                // Limbs code 1 prints "1", and any other non-zero code prints "2" with the note.
                if (m_ChildHealthCheckedSecond.m_intLimbs_int != 0)
                {
                    if (m_ChildHealthCheckedSecond.m_intLimbs_int == 1)
                    {
                        m_strPatientCondition = "1";
                    }
                    else
                    {
                        m_strPatientCondition = "2  " + m_ChildHealthCheckedSecond.m_strLimbs_vchr;
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;
                // This reset matters: the symptom row below builds its text by appending, so it
                // has to start from empty.
                m_strPatientCondition = string.Empty;


                //线                                
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //佝偻病症状
                Rec.X = 70;
                Rec.Y = inT;
                Rec.Height = 50;
                Rec.Width = 220;

                e.Graphics.DrawString("佝偻病症状\n 1 无 2 夜惊 3 多汗 4 烦躁", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 20);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 20);
                Rec.X = 410;
                Rec.Width = 120;
                // m_strRachitisymptom_chr needs at least four characters, or indexing throws. If
                // the first flag, "none", is '1', only "1" is printed and the other flags are
                // ignored. Otherwise each set flag adds its code followed by a full-width comma.
                // For example, "0110" builds "2，3，".
                if (m_ChildHealthCheckedSecond.m_strRachitisymptom_chr[0] == '1')
                {
                    m_strPatientCondition = "1";
                }
                else
                {
                    if (m_ChildHealthCheckedSecond.m_strRachitisymptom_chr[1] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "2，";
                    }
                    if (m_ChildHealthCheckedSecond.m_strRachitisymptom_chr[2] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "3，";
                    }
                    if (m_ChildHealthCheckedSecond.m_strRachitisymptom_chr[3] == '1')
                    {
                        // The fourth code is appended without a comma. "0101" therefore builds
                        // "2，4" straight away, and the trim below has nothing to remove.
                        m_strPatientCondition = m_strPatientCondition + "4";
                    }
                }
                // TrimEnd removes every trailing full-width comma, so "2，3，" becomes "2，3". If no
                // flag is set, the string stays empty and the cell is blank.
                m_strPatientCondition = m_strPatientCondition.TrimEnd('，');

                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 20);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 20);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;
                // Cleared so that the sign row below starts building from empty.
                m_strPatientCondition = string.Empty;


                //线                                
                inT += 45;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                Rec.X = 70;
                // Height 130 with Y = inT - 15 centres the five-line sign label at inT + 50.
                Rec.Y = inT - 15;
                Rec.Height = 130;
                Rec.Width = 220;

                e.Graphics.DrawString("佝偻病体征\n1 无   2 颅骨软化  3 方颅 \n4 枕秀  5 肋串珠  6 肋外翻 \n7 肋软骨沟 8 鸡胸 9 手镯征\n10 'O'型腿    11 ''X 型腿", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 100);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 100);
                Rec.X = 410;
                Rec.Width = 120;
                // m_strRachitis_chr holds eleven flags, indices 0 to 10 (10 read only when present),
                // and needs at least ten characters or indexing throws. Index 0 prints "1" alone.
                if (m_ChildHealthCheckedSecond.m_strRachitis_chr[0] == '1')
                {
                    m_strPatientCondition = "1";
                }
                else
                {
                    if (m_ChildHealthCheckedSecond.m_strRachitis_chr[1] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "2，";
                    }
                    if (m_ChildHealthCheckedSecond.m_strRachitis_chr[2] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "3，";
                    }
                    if (m_ChildHealthCheckedSecond.m_strRachitis_chr[3] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "4，";
                    }
                    if (m_ChildHealthCheckedSecond.m_strRachitis_chr[4] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "5，";
                    }
                    if (m_ChildHealthCheckedSecond.m_strRachitis_chr[5] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "6，";
                    }
                    if (m_ChildHealthCheckedSecond.m_strRachitis_chr[6] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "7，";
                    }
                    if (m_ChildHealthCheckedSecond.m_strRachitis_chr[7] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "8，";
                    }
                    if (m_ChildHealthCheckedSecond.m_strRachitis_chr[8] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "9，";
                    }
                    if (m_ChildHealthCheckedSecond.m_strRachitis_chr[9] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "10，";
                    }
                    // Index 10 is read only when the string has more than ten characters, so a
                    // ten-character value is accepted and treats sign 11 as unset.
                    if ((m_ChildHealthCheckedSecond.m_strRachitis_chr.Length > 10) && (m_ChildHealthCheckedSecond.m_strRachitis_chr[10] == '1'))
                    {
                        m_strPatientCondition = m_strPatientCondition + "11，";
                    }
                }
                // Removes the comma left after the last appended code. For example, "01000000001"
                // builds "2，11，" and prints "2，11".
                m_strPatientCondition = m_strPatientCondition.TrimEnd('，');

                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 100);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 100);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;

                //线                                
                inT += 97;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //肛门/外生殖器
                Rec.X = 70;
                Rec.Y = inT;
                Rec.Height = 50;
                Rec.Width = 220;

                e.Graphics.DrawString("肛门/外生殖器\n1 未见异常  2 异常", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 20);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 20);
                Rec.X = 410;
                Rec.Width = 120;
                if (m_ChildHealthCheckedSecond.m_intAnusgenitalia_int != 0)
                {
                    if (m_ChildHealthCheckedSecond.m_intAnusgenitalia_int == 1)
                    {
                        m_strPatientCondition = "1";
                    }
                    else
                    {
                        // Code 1 prints "1", and any other non-zero code prints "2" with two
                        // spaces and the note.
                        m_strPatientCondition = "2  " + m_ChildHealthCheckedSecond.m_strAnusgenitalia_vchr;
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 20);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 20);
                Rec.X = 650;
                Rec.Width = 130;
                // The "8月龄" cell for this row gets dashes here as well.
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;


                //线                                
                inT += 45;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //血红蛋白值
                Rec.X = 70;
                Rec.Y = inT - 10;
                Rec.Height = 50;
                Rec.Width = 220;
                Rec.X = 20;
                e.Graphics.DrawString("血红蛋白值(g/L)", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                // A dash line in the "3月龄" column, because this branch reads no hemoglobin value.
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;

                //线                                
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);
                //户外活动          
                Rec.X = 40;
                Rec.Y = inT - 10;
                Rec.Width = 250;
                Rec.X = 25;
                e.Graphics.DrawString("户外活动____________小时/日", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                if (m_ChildHealthCheckedSecond.m_intActivity_int != 0)
                {
                    // Outdoor hours are printed in the 410 column when they are not zero.
                    e.Graphics.DrawString(m_ChildHealthCheckedSecond.m_intActivity_int.ToString(), m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;


                //线                                
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);
                //服用维生素D
                Rec.X = 40;
                Rec.Y = inT - 10;
                Rec.Width = 250;
                Rec.X = 20;
                e.Graphics.DrawString("服用维生素D _________IU/日", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                if (m_ChildHealthCheckedSecond.m_intVitamind_int != 0)
                {
                    // Vitamin D in IU per day is printed when it is not zero, and the cell is left
                    // blank when it is zero.
                    e.Graphics.DrawString(m_ChildHealthCheckedSecond.m_intVitamind_int.ToString(), m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;

                //线                                
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);
                //发育评估
                Rec.X = 40;
                Rec.Y = inT - 10;
                Rec.Width = 250;
                Rec.X = 20;
                e.Graphics.DrawString("发育评估   1 通过  2 未过", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                if (m_ChildHealthCheckedSecond.m_intGrowthevaluate_int != 0)
                {
                    // This branch prints the stored code itself. Code 1 prints "1" and code 3
                    // prints "3", whereas the "满月" branch maps every code other than 1 to "2".
                    m_strPatientCondition = m_ChildHealthCheckedSecond.m_intGrowthevaluate_int.ToString();
                }
                else
                {
                    m_strPatientCondition = "";
                }
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;


                //线                                
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                //两次随访患病情况    
                Rec.X = 40;
                Rec.Y = inT;
                Rec.Height = 50;
                Rec.Width = 250;
                Rec.X = -10;
                e.Graphics.DrawString("两次随访患病情况      \n     1  不患病   2  患病", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 20);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 20);
                Rec.X = 410;
                Rec.Width = 120;
                if (m_ChildHealthCheckedSecond.m_intIllness_int != 0)
                {
                    // Illness is printed as its raw code when it is not zero, with no remapping.
                    m_strPatientCondition = m_ChildHealthCheckedSecond.m_intIllness_int.ToString();
                }
                else
                {
                    m_strPatientCondition = "";
                }
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 20);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 20);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;

                //线                                
                inT += 45;
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                //其他
                Rec.X = 40;
                Rec.Y = inT - 10;
                Rec.Height = 50;
                Rec.Width = 250;
                Rec.X = -60;
                e.Graphics.DrawString("其他", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 20);
                Rec.X = 290;
                // Width 160 makes the blank "满月" box wider. With empty text this changes nothing
                // on the page.
                Rec.Width = 160;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 20);
                // X 400 with Width 160 centres the free text at 480 and gives it 40 more units
                // before wrapping. The box reaches past the column's lines on both sides.
                Rec.X = 400;
                Rec.Width = 160;
                // Prints the "other" note, wrapped inside the wider box.
                e.Graphics.DrawString(m_ChildHealthCheckedSecond.m_strOther_vchr, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 20);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 20);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;

                //线                                
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);
                //转诊
                Rec.X = 40;
                Rec.Y = inT - 10;
                Rec.Height = 100;
                Rec.Width = 250;
                Rec.X = -60;
                e.Graphics.DrawString("转诊", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 55);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：_______\n机构及科室：__________", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 55);
                Rec.X = 410;
                Rec.Width = 120;
                // The templates for the first two columns are drawn before the absolute-position
                // data, so the data lands on top of them.
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                // Referral code 1 prints "1", and any other non-zero code prints "2" plus the
                // reason and institution. X 455 with Width 120 centres the digit at 515, and Y 790
                // is an absolute page position, as in the first branch.
                if (m_ChildHealthCheckedSecond.m_intReferrals_int != 0)
                {
                    if (m_ChildHealthCheckedSecond.m_intReferrals_int == 1)
                    {
                        m_strPatientCondition = "1";
                       
                        Rec.X = 455;
                        Rec.Y = 790;
                        e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                    }
                    else
                    {
                        m_strPatientCondition = "2";
                        Rec.X = 455;
                        Rec.Y = 790;
                        e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                        // The reason is centred at 480 and drops one line because of its leading
                        // newline.
                        Rec.X = 420;
                        Rec.Y = 800;
                        //原因
                        e.Graphics.DrawString("\n  " + m_ChildHealthCheckedSecond.m_strReferralsreason_vchr, m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                        // Width 150 centres the institution at 390 + 75 = 465.
                        Rec.X = 390;
                        Rec.Y = 833;
                        Rec.Width = 150;
                        //机构
                        e.Graphics.DrawString("\n   " + m_ChildHealthCheckedSecond.m_strReferralsorganiz_vchr, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    }

                }
                else
                {
                    // With no referral, empty text is drawn at the current Rec.
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 55);
                Rec.X = 530;
                Rec.Width = 120;
                // Y is reset to the row top because the referral data may have moved it. Width 120
                // replaces the 150 left by the institution step.
                Rec.Y = inT - 10;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 55);
                Rec.X = 650;
                Rec.Width = 130;
                Rec.Y = inT - 10;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;
               

                m_strPatientCondition = string.Empty;


                //线                                
                inT += 75;
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                //指导
                Rec.X = 40;
                // This branch uses Y = inT - 10 for the guidance row where the first branch uses
                // inT - 15, so the text sits 5 units lower.
                Rec.Y = inT - 10;
                Rec.Height = 150;
                Rec.Width = 250;
                Rec.X = -60;
                e.Graphics.DrawString("指导", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 95);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("1  科学喂养  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 95);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("1  科学喂养  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                // m_strGuide_chr needs at least five characters, and each '1' puts a mark at X
                // 375, centred at 435, left of the "3月龄" topic list. Y runs from 850 to 910 in
                // steps of 15, absolute on the page.
                if (m_ChildHealthCheckedSecond.m_strGuide_chr[0] == '1')
                {
                    Rec.X = 375;
                    Rec.Y = 850;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                if (m_ChildHealthCheckedSecond.m_strGuide_chr[1] == '1')
                {
                    Rec.X = 375;
                    Rec.Y = 865;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                if (m_ChildHealthCheckedSecond.m_strGuide_chr[2] == '1')
                {
                    Rec.X = 375;
                    Rec.Y = 880;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                if (m_ChildHealthCheckedSecond.m_strGuide_chr[3] == '1')
                {
                    Rec.X = 375;
                    Rec.Y = 895;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                if (m_ChildHealthCheckedSecond.m_strGuide_chr[4] == '1')
                {
                    Rec.X = 375;
                    Rec.Y = 910;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }

                m_strPatientCondition = m_strPatientCondition.TrimEnd('，');

                // The care text is drawn three lines down, in the rectangle the last executed step
                // left.
                e.Graphics.DrawString("\n\n\n" + m_ChildHealthCheckedSecond.m_strCare_vchr, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 95);
                Rec.X = 530;
                Rec.Width = 120;
                // Y goes back to the row top before the template for the 530 column is drawn.
                Rec.Y = inT - 10;
                e.Graphics.DrawString("1  科学喂养  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 95);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("1  科学喂养  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;

                m_strPatientCondition = string.Empty;


                //线   
                inT += 115;
               
                    e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                    //中医药健康指导
                    Rec.X = 40;
                    Rec.Y = inT - 10;
                    // Height 100 is set for the traditional-Chinese-medicine row and stays at 100
                    // for the last two rows.
                    Rec.Height = 100;
                    Rec.Width = 250;
                    Rec.X = -25;
                    e.Graphics.DrawString("中医药健康管理", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    //线
                    e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 95);
                    Rec.X = 290;
                    Rec.Width = 120;

                    //线
                    e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 95);
                    Rec.X = 410;
                    Rec.Width = 120;

                    //线
                    e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 95);
                    Rec.X = 530;
                    Rec.Width = 120;

                    // Another 8-point font, created for the options list.
                    System.Drawing.Font aa = new Font("宋体", 8);
                    // As in the other branches, the list appears only in the 530 column.
                    e.Graphics.DrawString("1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授摩腹捏脊方法 \n__________", aa, m_slbBrush, Rec, OpinionSF);
                   
                    //线
                    e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 95);
                    Rec.X = 650;
                    Rec.Width = 130;
                    Rec.Y = inT - 10;
                    Rec.X = 780;
                    Rec.Width = 7;

               
                inT += 75;
                //下次随访日期
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                Rec.X = 40;
                Rec.Y = inT - 35;
                Rec.Width = 250;
                Rec.X = -30;
                e.Graphics.DrawString("下次随访日期", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);

                // The next visit date is printed in the 410 column unless it equals
                // DateTime.MinValue, using the same 年月日 format.
                if (m_ChildHealthCheckedSecond.m_dtmNextCheckeDate_dat != DateTime.MinValue)
                {
                    Rec.X = 410;
                    Rec.Width = 120;
                    e.Graphics.DrawString(m_ChildHealthCheckedSecond.m_dtmNextCheckeDate_dat.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);

                inT += 25;
                //线
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                Rec.X = 40;
                // Y = inT - 35 with Height 100 centres the signature label in its row.
                Rec.Y = inT - 35;
                Rec.Width = 250;
                Rec.X = -30;
                e.Graphics.DrawString("随访医生签名", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                // Prints the doctor's name under "3月龄".
                e.Graphics.DrawString(m_ChildHealthCheckedSecond.m_strCheckDoctor_chr, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;
            }
            #endregion


            #region 6月龄打印的内容
            // Runs only for the "6月龄" visit. Data goes into the 530 to 650 column, centred at 590.
            if (this.m_objChildHealthCheckVo.m_strCheckage_vchr == "6月龄")
            {
                // Binds the record to the third-visit name, used throughout this branch.
                m_ChildHealthCheckedThird = this.m_objChildHealthCheckVo;
                Rec.X = -60;
                e.Graphics.DrawString("项目", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                ////线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("满月", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("3月龄", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("6月龄", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 100;
                e.Graphics.DrawString("8月龄", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 750;
                Rec.Width = 37;
                //线
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                //2ELINE随访日期
                Rec.X = 40;
                Rec.Y = inT;
                Rec.Width = 250;
                Rec.X = -50;
                e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                //随访日期
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);

                Rec.X = 530;
                Rec.Width = 120;
                // The stored date string is printed in the 530 column.
                e.Graphics.DrawString(m_ChildHealthCheckedThird.m_strCheckedDate_dat, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 100;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 750;
                Rec.Width = 37;

                //3ArmLine体重
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);
                Rec.X = 40;
                Rec.Y = inT;
                Rec.Width = 250;

                Rec.X = -40;
                e.Graphics.DrawString("体重（kg）", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);

                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                // The template is drawn first, and then the value and mark are drawn over it.
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                //判断选择是上中下的哪个值。
                if (m_ChildHealthCheckedThird.m_dblAvoirdupois_int != 0)
                {
                    //体重。
                    Rec.X = 495;


                    // X 495 with Width 120 centres the weight at 555, which is 35 left of this
                    // column's centre at 590. Zero means not entered.
                    e.Graphics.DrawString(m_ChildHealthCheckedThird.m_dblAvoirdupois_int.ToString(), m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                    //上
                    if (m_ChildHealthCheckedThird.m_strAvoirdupoisGraded == "上")
                    {
                        // Weight grade marks at X 530, 550 and 570, centred at 590, 610 and 630.
                        Rec.X = 530;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    }
                    //中
                    if (m_ChildHealthCheckedThird.m_strAvoirdupoisGraded == "中")
                    {
                        Rec.X = 550;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    }
                    //下
                    if (m_ChildHealthCheckedThird.m_strAvoirdupoisGraded == "下")
                    {
                        Rec.X = 570;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    }
                }
                else
                {

                    // No weight, so empty text is drawn.
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }


                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;


                //线
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);
                Rec.X = 40;
                Rec.Y = inT;
                Rec.Width = 250;
                Rec.X = -40;
                e.Graphics.DrawString("身长（cm）", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 25);

                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //防止不输入身高，这是也能写上体重。
                if (m_ChildHealthCheckedThird.m_intStature_int != 0)
                {

                    // The length value is centred at 555, like the weight.
                    Rec.X = 495;
                    e.Graphics.DrawString(m_ChildHealthCheckedThird.m_intStature_int.ToString(), m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                    //上
                    if (m_ChildHealthCheckedThird.m_strStatureGraded == "上")
                    {
                        // Length grade marks at centres 590, 610 and 630, each an exact match on
                        // the grade word.
                        Rec.X = 530;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    }
                    //中
                    if (m_ChildHealthCheckedThird.m_strStatureGraded == "中")
                    {
                        Rec.X = 550;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    }
                    //下
                    if (m_ChildHealthCheckedThird.m_strStatureGraded == "下")
                    {
                        Rec.X = 570;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    }
                }
                else
                {
                    // Zero height draws empty text.
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;

                inT += 25;

                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                /************************************/
                //G_5体格检查
                Rec.X = 5;
                Rec.Y = inT + 130;
                Rec.Width = 100;
                e.Graphics.DrawString("体", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.Y = inT + 150;
                e.Graphics.DrawString("格", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.Y = inT + 170;
                e.Graphics.DrawString("检", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.Y = inT + 190;
                e.Graphics.DrawString("查", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 70, inT, 70, inT + 25 + 457);
                m_strPatientCondition = string.Empty;
                //面色
                Rec.X = 70;
                Rec.Y = inT;
                Rec.Width = 220;
                e.Graphics.DrawString("面色 1 红润 2 黄染 3 其他    ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                // Complexion codes 1 and 2 print as digits, any other non-zero code prints "3"
                // with two spaces and the text, and 0 leaves the cell blank.
                if (m_ChildHealthCheckedThird.m_intComplexion_int != 0)
                {
                    if (m_ChildHealthCheckedThird.m_intComplexion_int == 1 || m_ChildHealthCheckedThird.m_intComplexion_int == 2)
                    {
                        m_strPatientCondition = m_ChildHealthCheckedThird.m_intComplexion_int.ToString();
                    }
                    else
                    {
                        m_strPatientCondition = "3  " + m_ChildHealthCheckedThird.m_strComplexion_vchr;
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;

                //线
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);

                //皮肤
                Rec.X = 70;
                Rec.Y = inT;
                Rec.Width = 220;

                e.Graphics.DrawString("皮肤  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                // Skin code 1 prints "1", and any other non-zero code prints "2" and the note.
                if (m_ChildHealthCheckedThird.m_intSkin_int != 0)
                {
                    if (m_ChildHealthCheckedThird.m_intSkin_int == 1)
                    {
                        m_strPatientCondition = "1";
                    }
                    else
                    {
                        m_strPatientCondition = "2  " + m_ChildHealthCheckedThird.m_strSkin_vchr;
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;


                //线
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);

                //前囟
                Rec.X = 70;
                Rec.Y = inT;
                Rec.Height = 50;
                Rec.Width = 220;

                e.Graphics.DrawString("前囟 1 闭合\n2 未闭 ____cm×_____cm", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 20);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 20);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 20);
                Rec.X = 530;
                Rec.Width = 120;
                // Fontanelle code 2 prints "2" and the size on a second line, for example "2 \n1cm
                // ×1cm". Any other non-zero code prints "1".
                if (m_ChildHealthCheckedThird.m_intHealthXimen_int != 0)
                {
                    if (m_ChildHealthCheckedThird.m_intHealthXimen_int == 2)
                    {
                        //_cm×_cm
                        m_strPatientCondition = "2 \n" + m_ChildHealthCheckedThird.m_intBregma_h_int + "cm ×" + m_ChildHealthCheckedThird.m_intBregma_v_int + "cm";
                    }
                    else
                    {
                        m_strPatientCondition = "1";
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 20);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;


                //线
                inT += 45;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //眼         
                Rec.X = 70;
                Rec.Y = inT - 10;
                Rec.Width = 220;

                e.Graphics.DrawString("眼  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                // Eye code 1 prints "1", and any other non-zero code prints "2" with the note.
                if (m_ChildHealthCheckedThird.m_intEyes_int != 0)
                {
                    if (m_ChildHealthCheckedThird.m_intEyes_int == 1)
                    {
                        m_strPatientCondition = "1";
                    }
                    else
                    {
                        m_strPatientCondition = "2  " + m_ChildHealthCheckedThird.m_strEyes_vchr;
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;

                //线
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //耳         
                Rec.X = 70;
                Rec.Y = inT - 10;
                Rec.Width = 220;

                e.Graphics.DrawString("耳  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                // Ear code 1 prints "1", and any other non-zero code prints "2" with
                // m_strEARS_vchr.
                if (m_ChildHealthCheckedThird.m_intEars_int != 0)
                {
                    if (m_ChildHealthCheckedThird.m_intEars_int == 1)
                    {
                        m_strPatientCondition = "1";
                    }
                    else
                    {
                        m_strPatientCondition = "2  " + m_ChildHealthCheckedThird.m_strEARS_vchr;
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;

                //线                
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //出牙数
                Rec.X = 70;
                Rec.Y = inT - 10;
                Rec.Width = 220;

                e.Graphics.DrawString("出牙数（颗）           ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                // A non-zero tooth count is printed in the 530 column.
                if (m_ChildHealthCheckedThird.m_intToothCount_int != 0)
                {
                    e.Graphics.DrawString(m_ChildHealthCheckedThird.m_intToothCount_int.ToString(), m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;

                //线                
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //心
                Rec.X = 70;
                Rec.Y = inT - 10;
                Rec.Width = 220;

                e.Graphics.DrawString("心肺  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                // Heart-lung code 1 prints "1", and any other non-zero code prints "2" with
                // m_strHeart_vchr.
                if (m_ChildHealthCheckedThird.m_intHeartlung_int != 0)
                {
                    if (m_ChildHealthCheckedThird.m_intHeartlung_int == 1)
                    {
                        m_strPatientCondition = "1";
                    }
                    else
                    {
                        m_strPatientCondition = "2  " + m_ChildHealthCheckedThird.m_strHeart_vchr;
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;

                //线                
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //腹部
                Rec.X = 70;
                Rec.Y = inT - 10;
                Rec.Width = 220;

                e.Graphics.DrawString("腹部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                // Abdomen code 1 prints "1", and any other non-zero code prints "2" with the note.
                if (m_ChildHealthCheckedThird.m_intSinkfattiness_int != 0)
                {
                    if (m_ChildHealthCheckedThird.m_intSinkfattiness_int == 1)
                    {
                        m_strPatientCondition = "1";
                    }
                    else
                    {
                        m_strPatientCondition = "2  " + m_ChildHealthCheckedThird.m_strSinkFattiness_vchr;
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;

                //线                
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //脐部
                Rec.X = 70;
                Rec.Y = inT - 10;
                Rec.Width = 220;


                e.Graphics.DrawString("脐部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                // Umbilical code 1 prints "1", and any other non-zero code prints "2" with the
                // note.
                if (m_ChildHealthCheckedThird.m_intUmbilicalregion_int != 0)
                {
                    if (m_ChildHealthCheckedThird.m_intUmbilicalregion_int == 1)
                    {
                        m_strPatientCondition = "1";
                    }
                    else
                    {
                        m_strPatientCondition = "2  " + m_ChildHealthCheckedThird.m_strUmbilicalregion_vchr;
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;

                //线                
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //四肢
                Rec.X = 70;
                Rec.Y = inT - 10;
                Rec.Width = 220;

                e.Graphics.DrawString("四肢  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                // Limbs code 1 prints "1", and any other non-zero code prints "2" with the note.
                if (m_ChildHealthCheckedThird.m_intLimbs_int != 0)
                {
                    if (m_ChildHealthCheckedThird.m_intLimbs_int == 1)
                    {
                        m_strPatientCondition = "1";
                    }
                    else
                    {
                        m_strPatientCondition = "2  " + m_ChildHealthCheckedThird.m_strLimbs_vchr;
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;


                //线                                
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //佝偻病症状
                Rec.X = 70;
                Rec.Y = inT;
                Rec.Height = 50;
                Rec.Width = 220;

                e.Graphics.DrawString("佝偻病症状\n 1 无 2 夜惊 3 多汗 4 烦躁", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 20);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 20);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 20);
                Rec.X = 530;
                Rec.Width = 120;
                // The same symptom-flag rules as in the "3月龄" branch. At least four characters are
                // needed, a '1' in the first position prints "1" alone, and the other flags build
                // a comma-joined list.
                if (m_ChildHealthCheckedThird.m_strRachitisymptom_chr[0] == '1')
                {
                    m_strPatientCondition = "1";
                }
                else
                {
                    if (m_ChildHealthCheckedThird.m_strRachitisymptom_chr[1] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "2，";
                    }
                    if (m_ChildHealthCheckedThird.m_strRachitisymptom_chr[2] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "3，";
                    }
                    if (m_ChildHealthCheckedThird.m_strRachitisymptom_chr[3] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "4";
                    }
                }
                // Strips the trailing full-width comma, so "0010" ends up printing "3".
                m_strPatientCondition = m_strPatientCondition.TrimEnd('，');

                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 20);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;


                //线                                
                inT += 45;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                Rec.X = 70;
                Rec.Y = inT - 15;
                Rec.Height = 130;
                Rec.Width = 220;

                e.Graphics.DrawString("佝偻病体征\n1 无   2 颅骨软化  3 方颅 \n4 枕秀  5 肋串珠  6 肋外翻 \n7 肋软骨沟 8 鸡胸 9 手镯征\n10 'O'型腿    11 ''X 型腿", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 100);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 100);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 100);
                Rec.X = 530;
                Rec.Width = 120;
                // Sign flags follow the same rules as in the "3月龄" branch. Index 0 set means
                // "none" and prints "1" alone. Otherwise the codes 2 to 11 are joined with
                // full-width commas.
                if (m_ChildHealthCheckedThird.m_strRachitis_chr[0] == '1')
                {
                    m_strPatientCondition = "1";
                }
                else
                {
                    if (m_ChildHealthCheckedThird.m_strRachitis_chr[1] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "2，";
                    }
                    if (m_ChildHealthCheckedThird.m_strRachitis_chr[2] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "3，";
                    }
                    if (m_ChildHealthCheckedThird.m_strRachitis_chr[3] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "4，";
                    }
                    if (m_ChildHealthCheckedThird.m_strRachitis_chr[4] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "5，";
                    }
                    if (m_ChildHealthCheckedThird.m_strRachitis_chr[5] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "6，";
                    }
                    if (m_ChildHealthCheckedThird.m_strRachitis_chr[6] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "7，";
                    }
                    if (m_ChildHealthCheckedThird.m_strRachitis_chr[7] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "8，";
                    }
                    if (m_ChildHealthCheckedThird.m_strRachitis_chr[8] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "9，";
                    }
                    if (m_ChildHealthCheckedThird.m_strRachitis_chr[9] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "10，";
                    }
                    // The eleventh flag is optional. It is read only when the string has more than
                    // ten characters.
                    if ((m_ChildHealthCheckedThird.m_strRachitis_chr.Length > 10) && (m_ChildHealthCheckedThird.m_strRachitis_chr[10] == '1'))
                    {
                        m_strPatientCondition = m_strPatientCondition + "11，";
                    }
                }
                // Removes the trailing full-width comma left after the last set flag.
                m_strPatientCondition = m_strPatientCondition.TrimEnd('，');

                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 100);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;

                //线                                
                inT += 97;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //肛门/外生殖器
                Rec.X = 70;
                Rec.Y = inT;
                Rec.Height = 50;
                Rec.Width = 220;

                e.Graphics.DrawString("肛门/外生殖器\n1 未见异常  2 异常", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 20);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 20);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 20);
                Rec.X = 530;
                Rec.Width = 120;
                // Code 1 prints "1", and any other non-zero code prints "2" with two spaces and
                // the note.
                if (m_ChildHealthCheckedThird.m_intAnusgenitalia_int != 0)
                {
                    if (m_ChildHealthCheckedThird.m_intAnusgenitalia_int == 1)
                    {
                        m_strPatientCondition = "1";
                    }
                    else
                    {
                        m_strPatientCondition = "2  " + m_ChildHealthCheckedThird.m_strAnusgenitalia_vchr;
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 20);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;


                //线                                
                inT += 45;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //血红蛋白值
                Rec.X = 70;
                Rec.Y = inT - 10;
                Rec.Height = 50;
                Rec.Width = 220;
                Rec.X = 20;
                e.Graphics.DrawString("血红蛋白值(g/L)", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                // Hemoglobin in g/L is printed only when it is not zero. With no else branch, a
                // zero draws nothing at all.
                if (m_ChildHealthCheckedThird.m_dblHematin_int != 0)
                {
                    e.Graphics.DrawString(m_ChildHealthCheckedThird.m_dblHematin_int.ToString(), m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;


                //户外活动          
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                Rec.X = 40;
                Rec.Y = inT - 10;
                Rec.Width = 250;
                Rec.X = 25;
                e.Graphics.DrawString("户外活动____________小时/日", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                // Outdoor hours are printed in the 530 column when they are not zero.
                if (m_ChildHealthCheckedThird.m_intActivity_int != 0)
                {
                    e.Graphics.DrawString(m_ChildHealthCheckedThird.m_intActivity_int.ToString(), m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;

                //服用维生素D
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                Rec.X = 40;
                Rec.Y = inT - 10;
                Rec.Width = 250;
                Rec.X = 20;
                e.Graphics.DrawString("服用维生素D _________IU/日", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                // A non-zero vitamin D dose is printed, and zero leaves the cell blank.
                if (m_ChildHealthCheckedThird.m_intVitamind_int != 0)
                {
                    e.Graphics.DrawString(m_ChildHealthCheckedThird.m_intVitamind_int.ToString(), m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;

                //线                                
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);
                //发育评估
                Rec.X = 40;
                Rec.Y = inT - 10;
                Rec.Width = 250;
                Rec.X = 20;
                e.Graphics.DrawString("发育评估   1 通过  2 未过", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                // The development code is printed as it is stored, when it is not zero.
                if (m_ChildHealthCheckedThird.m_intGrowthevaluate_int != 0)
                {
                    m_strPatientCondition = m_ChildHealthCheckedThird.m_intGrowthevaluate_int.ToString();
                }
                else
                {
                    m_strPatientCondition = "";
                }
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;


                //线                                
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                //两次随访患病情况    
                Rec.X = 40;
                Rec.Y = inT;
                Rec.Height = 50;
                Rec.Width = 250;
                Rec.X = -10;
                e.Graphics.DrawString("两次随访患病情况      \n     1  不患病   2  患病", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 20);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 20);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 20);
                Rec.X = 530;
                Rec.Width = 120;
                // The illness code is printed as it is stored, when it is not zero.
                if (m_ChildHealthCheckedThird.m_intIllness_int != 0)
                {
                    m_strPatientCondition = m_ChildHealthCheckedThird.m_intIllness_int.ToString();
                }
                else
                {
                    m_strPatientCondition = "";
                }
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 20);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;

                //线                                
                inT += 45;
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                //其他
                Rec.X = 40;
                Rec.Y = inT - 10;
                Rec.Height = 50;
                Rec.Width = 250;
                Rec.X = -60;
                e.Graphics.DrawString("其他", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 20);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 20);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 20);
                // X 515 with Width 150 keeps the note centred at 590, the middle of this column,
                // while giving it 30 more units before wrapping.
                Rec.X = 515;
                Rec.Width = 150;
                e.Graphics.DrawString(m_ChildHealthCheckedThird.m_strOther_vchr, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 20);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;

                //线                                
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);
                //转诊
                Rec.X = 40;
                Rec.Y = inT - 10;
                Rec.Height = 100;
                Rec.Width = 250;
                Rec.X = -60;
                e.Graphics.DrawString("转诊", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 55);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：_______\n机构及科室：__________", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 55);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 55);
                Rec.X = 530;
                Rec.Width = 120;
                // The templates for the first three columns are drawn before the data.
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                // Referral code 1 prints "1", and any other non-zero code adds the reason and
                // institution. X 575 with Width 120 centres the digit at 635, and Y 790 is an
                // absolute page position.
                if (m_ChildHealthCheckedThird.m_intReferrals_int != 0)
                {
                    if (m_ChildHealthCheckedThird.m_intReferrals_int == 1)
                    {
                        m_strPatientCondition = "1";
                        Rec.X = 575;
                        Rec.Y = 790;
                        e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    }
                    else
                    {
                        m_strPatientCondition = "2";
                        Rec.X = 575;
                        Rec.Y = 790;
                        e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                        // The reason is centred at 600, one line down because of its leading
                        // newline.
                        Rec.X = 540;
                        Rec.Y = 800;
                        //原因
                        e.Graphics.DrawString("\n  " + m_ChildHealthCheckedThird.m_strReferralsreason_vchr, m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                        // Width 150 centres the institution at 590, the column's centre.
                        Rec.X = 515;
                        Rec.Y = 833;
                        Rec.Width = 150;
                        //机构
                        e.Graphics.DrawString("\n   " + m_ChildHealthCheckedThird.m_strReferralsorganiz_vchr, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    }

                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 55);
                Rec.X = 650;
                Rec.Width = 130;
                // Y is reset so that the last column's template starts at the row top again.
                Rec.Y = inT - 10;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                
                    Rec.X = 780;
                    Rec.Width = 7;
                
                m_strPatientCondition = string.Empty;


                //线                                
                inT += 75;
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                //指导
                Rec.X = 40;
                Rec.Y = inT - 10;
                Rec.Height = 150;
                Rec.Width = 250;
                Rec.X = -60;
                e.Graphics.DrawString("指导", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 95);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("1  科学喂养  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 95);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("1  科学喂养  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 95);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("1  科学喂养  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                // Each '1' in the first five guide flags puts a mark at X 495, centred at 555. The
                // Y values are 850, 865 and 880, then 905 and 920, so the last two marks are
                // spaced differently from the "满月" and "3月龄" branches.
                if (m_ChildHealthCheckedThird.m_strGuide_chr[0] == '1')
                {
                    Rec.X = 495;
                    Rec.Y = 850;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                if (m_ChildHealthCheckedThird.m_strGuide_chr[1] == '1')
                {
                    Rec.X = 495;
                    Rec.Y = 865;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                if (m_ChildHealthCheckedThird.m_strGuide_chr[2] == '1')
                {
                    Rec.X = 495;
                    Rec.Y = 880;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                if (m_ChildHealthCheckedThird.m_strGuide_chr[3] == '1')
                {
                    Rec.X = 495;
                    Rec.Y = 905;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                if (m_ChildHealthCheckedThird.m_strGuide_chr[4] == '1')
                {
                    Rec.X = 495;
                    Rec.Y = 920;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }

                // The care text is drawn three lines down, in whatever rectangle the last step
                // left.
                e.Graphics.DrawString("\n\n\n" + m_ChildHealthCheckedThird.m_strCare_vchr, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 95);
                Rec.X = 650;
                Rec.Width = 130;
                // Y is reset before the 650 column's template is drawn.
                Rec.Y = inT - 10;
                e.Graphics.DrawString("1  科学喂养  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;


                //线   
                inT += 115;
               
                    e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                    //中医药健康指导
                    Rec.X = 40;
                    Rec.Y = inT - 10;
                    Rec.Height = 100;
                    Rec.Width = 250;
                    Rec.X = -25;
                    e.Graphics.DrawString("中医药健康管理", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    //线
                    e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 95);
                    Rec.X = 290;
                    Rec.Width = 120;

                    //线
                    e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 95);
                    Rec.X = 410;
                    Rec.Width = 120;

                    //线
                    e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 95);
                    Rec.X = 530;
                    Rec.Width = 120;

                    // An 8-point font is created here for the options list and its marks.
                    System.Drawing.Font aa = new Font("宋体", 8);
                    e.Graphics.DrawString("1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授摩腹捏脊方法 \n__________", aa, m_slbBrush, Rec, OpinionSF);
                    // m_strZYJK_chr needs at least three characters, one per option. Each '1' puts
                    // a mark at X 485, centred at 545. Y runs 990, 1000 and 1010, which centres
                    // the marks at 1040, 1050 and 1060 with Height 100. These positions are
                    // absolute, like the guide marks.
                    if (m_ChildHealthCheckedThird.m_strZYJK_chr[0] == '1')
                    {
                        Rec.X = 485;
                        Rec.Y = 990;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    }
                    if (m_ChildHealthCheckedThird.m_strZYJK_chr[1] == '1')
                    {
                        Rec.X = 485;
                        Rec.Y = 1000;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    }
                    if (m_ChildHealthCheckedThird.m_strZYJK_chr[2] == '1')
                    {
                        Rec.X = 485;
                        Rec.Y = 1010;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    }
                    // The care text is drawn again after four newlines, in the rectangle the last
                    // option step left.
                    e.Graphics.DrawString("\n\n\n\n" + m_ChildHealthCheckedThird.m_strCare_vchr, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                   
                    //线
                    e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 95);
                    Rec.X = 650;
                    Rec.Width = 130;
                    Rec.Y = inT - 10;
                    Rec.X = 780;
                    Rec.Width = 7;

                    // Cleared before the final rows. Those rows do not use the string, but this
                    // keeps it empty.
                    m_strPatientCondition = string.Empty;

                inT += 75;
                //下次随访日期
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                Rec.X = 40;
                Rec.Y = inT - 35;
                Rec.Width = 250;
                Rec.X = -30;
                e.Graphics.DrawString("下次随访日期", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                // The next visit date goes in the 530 column unless it is DateTime.MinValue.
                if (m_ChildHealthCheckedThird.m_dtmNextCheckeDate_dat != DateTime.MinValue)
                {
                    Rec.X = 530;
                    Rec.Width = 120;
                    e.Graphics.DrawString(m_ChildHealthCheckedThird.m_dtmNextCheckeDate_dat.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);

                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                Rec.X = 40;
                Rec.Y = inT - 35;
                Rec.Width = 250;
                Rec.X = -30;
                e.Graphics.DrawString("随访医生签名", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                // Prints the doctor's name under "6月龄".
                e.Graphics.DrawString(m_ChildHealthCheckedThird.m_strCheckDoctor_chr, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);

                
            }
            #endregion


            #region 8月龄打印的内容
            // Runs only for the "8月龄" visit. Data goes into the last column, from 650 to 780,
            // centred at 715.
            if (this.m_objChildHealthCheckVo.m_strCheckage_vchr == "8月龄")
            {
                // Binds the record to the fourth-visit name.
                m_ChildHealthCheckedFourth = this.m_objChildHealthCheckVo;
                Rec.X = -60;
                e.Graphics.DrawString("项目", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                ////线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("满月", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("3月龄", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("6月龄", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 100;
                e.Graphics.DrawString("8月龄", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 750;
                Rec.Width = 37;
                //线
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                //2ELINE随访日期
                Rec.X = 40;
                Rec.Y = inT;
                Rec.Width = 250;
                Rec.X = -50;
                e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                //随访日期
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);

                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                // The date uses Width 130, centred at 715, while the header above it used Width
                // 100, centred at 700.
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString(m_ChildHealthCheckedFourth.m_strCheckedDate_dat, m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;

                //3ArmLine体重
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);
                Rec.X = 40;
                Rec.Y = inT;
                Rec.Width = 250;

                Rec.X = -40;
                e.Graphics.DrawString("体重（kg）", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);

                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                // The last column's template is drawn first, and the value is drawn over it.
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                //判断选择是上中下的哪个值。
                if (m_ChildHealthCheckedFourth.m_dblAvoirdupois_int != 0)
                {
                    //体重。
                    Rec.X = 625;


                    // X 625 with Width 120 centres the weight at 685, which is 30 left of the
                    // column centre at 715. Zero means not entered.
                    e.Graphics.DrawString(m_ChildHealthCheckedFourth.m_dblAvoirdupois_int.ToString(), m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                    //上
                    if (m_ChildHealthCheckedFourth.m_strAvoirdupoisGraded == "上")
                    {
                        // Weight grade marks at X 650, 670 and 690, centred at 710, 730 and 750.
                        Rec.X = 650;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    }
                    //中
                    if (m_ChildHealthCheckedFourth.m_strAvoirdupoisGraded == "中")
                    {
                        Rec.X = 670;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    }
                    //下
                    if (m_ChildHealthCheckedFourth.m_strAvoirdupoisGraded == "下")
                    {
                        Rec.X = 690;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    }
                }
                else
                {

                    // Empty text when no weight was entered.
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }

                Rec.X = 780;
                Rec.Width = 7;

                //线
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);
                Rec.X = 40;
                Rec.Y = inT;
                Rec.Width = 250;
                Rec.X = -40;
                e.Graphics.DrawString("身长（cm）", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 25);

                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 25);
                Rec.X = 650;
                Rec.Width = 130;
                // The length template in the last column is drawn before the value.
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //防止不输入身高，这是也能写上体重。
                if (m_ChildHealthCheckedFourth.m_intStature_int != 0)
                {

                    // The length value is centred at 685, in line with the weight above it.
                    Rec.X = 625;
                    e.Graphics.DrawString(m_ChildHealthCheckedFourth.m_intStature_int.ToString(), m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                    //上
                    if (m_ChildHealthCheckedFourth.m_strStatureGraded == "上")
                    {
                        // Length grade marks at 710, 730 and 750, each an exact match on the grade
                        // word.
                        Rec.X = 650;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    }
                    //中
                    if (m_ChildHealthCheckedFourth.m_strStatureGraded == "中")
                    {
                        Rec.X = 670;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    }
                    //下
                    if (m_ChildHealthCheckedFourth.m_strStatureGraded == "下")
                    {
                        Rec.X = 690;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    }
                }
                else
                {
                    // Zero height draws nothing.
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }

                Rec.X = 780;
                Rec.Width = 7;

                inT += 25;

                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                /************************************/
                //G_5体格检查
                Rec.X = 5;
                Rec.Y = inT + 130;
                Rec.Width = 100;
                e.Graphics.DrawString("体", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.Y = inT + 150;
                e.Graphics.DrawString("格", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.Y = inT + 170;
                e.Graphics.DrawString("检", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.Y = inT + 190;
                e.Graphics.DrawString("查", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 70, inT, 70, inT + 25 + 457);
                m_strPatientCondition = string.Empty;
                //面色
                Rec.X = 70;
                Rec.Y = inT;
                Rec.Width = 220;
                e.Graphics.DrawString("面色 1 红润 2 黄染 3 其他    ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                // Codes 1 and 2 print as digits, any other non-zero code prints "3" with three
                // spaces and the text, and 0 leaves the cell blank.
                if (m_ChildHealthCheckedFourth.m_intComplexion_int != 0)
                {
                    if (m_ChildHealthCheckedFourth.m_intComplexion_int == 1 || m_ChildHealthCheckedFourth.m_intComplexion_int == 2)
                    {
                        m_strPatientCondition = m_ChildHealthCheckedFourth.m_intComplexion_int.ToString();
                        
                    }
                    else
                    {
                        m_strPatientCondition = "3   " + m_ChildHealthCheckedFourth.m_strComplexion_vchr;
                       
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;

                m_strPatientCondition = string.Empty;
                //线
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);

                //皮肤
                Rec.X = 70;
                Rec.Y = inT;
                Rec.Width = 220;

                e.Graphics.DrawString("皮肤  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                // Skin code 1 prints "1", and any other non-zero code prints "2" with three spaces
                // and the note.
                if (m_ChildHealthCheckedFourth.m_intSkin_int != 0)
                {
                    if (m_ChildHealthCheckedFourth.m_intSkin_int == 1)
                    {
                        m_strPatientCondition = "1";
                    }
                    else
                    {
                        m_strPatientCondition = "2   " + m_ChildHealthCheckedFourth.m_strSkin_vchr;
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;


                //线
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);

                //前囟
                Rec.X = 70;
                Rec.Y = inT;
                Rec.Height = 50;
                Rec.Width = 220;

                e.Graphics.DrawString("前囟 1 闭合\n2 未闭 ____cm×_____cm", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 20);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 20);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 20);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 20);
                Rec.X = 650;
                Rec.Width = 130;
                // Code 2 prints "2" with the size on a second line, and any other non-zero code
                // prints "1". This branch has no else for code 0, so the cell prints the empty
                // string left by the reset at the end of the skin row.
                if (m_ChildHealthCheckedFourth.m_intHealthXimen_int != 0)
                {
                    if (m_ChildHealthCheckedFourth.m_intHealthXimen_int == 2)
                    {
                        //_cm×_cm
                        m_strPatientCondition = "2 \n" + m_ChildHealthCheckedFourth.m_intBregma_h_int + "cm ×" + m_ChildHealthCheckedFourth.m_intBregma_v_int + "cm";
                    }
                    else
                    {
                        m_strPatientCondition = "1";
                    }
                }
                // Draws the fontanelle result, which is blank when the code is zero because of
                // that reset.
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;


                //线
                inT += 45;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //眼         
                Rec.X = 70;
                Rec.Y = inT - 10;
                Rec.Width = 220;

                e.Graphics.DrawString("眼  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                // Eye code 1 prints "1", and any other non-zero code prints "2" with the note.
                if (m_ChildHealthCheckedFourth.m_intEyes_int != 0)
                {
                    if (m_ChildHealthCheckedFourth.m_intEyes_int == 1)
                    {
                        m_strPatientCondition = "1";
                    }
                    else
                    {
                        m_strPatientCondition = "2   " + m_ChildHealthCheckedFourth.m_strEyes_vchr;
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;

                //线
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //耳         
                Rec.X = 70;
                Rec.Y = inT - 10;
                Rec.Width = 220;

                e.Graphics.DrawString("耳  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                // Ear code 1 prints "1", and any other non-zero code prints "2" with
                // m_strEARS_vchr.
                if (m_ChildHealthCheckedFourth.m_intEars_int != 0)
                {
                    if (m_ChildHealthCheckedFourth.m_intEars_int == 1)
                    {
                        m_strPatientCondition = "1";
                    }
                    else
                    {
                        m_strPatientCondition = "2   " + m_ChildHealthCheckedFourth.m_strEARS_vchr;
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;

                //线                
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //出牙数
                Rec.X = 70;
                Rec.Y = inT - 10;
                Rec.Width = 220;

                e.Graphics.DrawString("出牙数（颗）           ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                // A non-zero tooth count is printed in the last column.
                if (m_ChildHealthCheckedFourth.m_intToothCount_int != 0)
                {
                    e.Graphics.DrawString(m_ChildHealthCheckedFourth.m_intToothCount_int.ToString(), m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }

                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;

                //线                
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //心
                Rec.X = 70;
                Rec.Y = inT - 10;
                Rec.Width = 220;

                e.Graphics.DrawString("心肺  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                // Heart-lung code 1 prints "1", and any other non-zero code prints "2" with the
                // note.
                if (m_ChildHealthCheckedFourth.m_intHeartlung_int != 0)
                {
                    if (m_ChildHealthCheckedFourth.m_intHeartlung_int == 1)
                    {
                        m_strPatientCondition = "1";
                    }
                    else
                    {
                        m_strPatientCondition = "2   " + m_ChildHealthCheckedFourth.m_strHeart_vchr;
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;

                //线                
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //腹部
                Rec.X = 70;
                Rec.Y = inT - 10;
                Rec.Width = 220;

                e.Graphics.DrawString("腹部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                // Abdomen code 1 prints "1", and any other non-zero code prints "2" with the note.
                if (m_ChildHealthCheckedFourth.m_intSinkfattiness_int != 0)
                {
                    if (m_ChildHealthCheckedFourth.m_intSinkfattiness_int == 1)
                    {
                        m_strPatientCondition = "1";
                    }
                    else
                    {
                        m_strPatientCondition = "2   " + m_ChildHealthCheckedFourth.m_strSinkFattiness_vchr;
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;

                //线                
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //脐部
                Rec.X = 70;
                Rec.Y = inT - 10;
                Rec.Width = 220;


                e.Graphics.DrawString("脐部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                // Umbilical code 1 prints "1", and any other non-zero code prints "2" with the
                // note.
                if (m_ChildHealthCheckedFourth.m_intUmbilicalregion_int != 0)
                {
                    if (m_ChildHealthCheckedFourth.m_intUmbilicalregion_int == 1)
                    {
                        m_strPatientCondition = "1";
                    }
                    else
                    {
                        m_strPatientCondition = "2   " + m_ChildHealthCheckedFourth.m_strUmbilicalregion_vchr;
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;

                //线                
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //四肢
                Rec.X = 70;
                Rec.Y = inT - 10;
                Rec.Width = 220;

                e.Graphics.DrawString("四肢  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                // Limbs code 1 prints "1", and any other non-zero code prints "2" with the note.
                if (m_ChildHealthCheckedFourth.m_intLimbs_int != 0)
                {
                    if (m_ChildHealthCheckedFourth.m_intLimbs_int == 1)
                    {
                        m_strPatientCondition = "1";
                    }
                    else
                    {
                        m_strPatientCondition = "2   " + m_ChildHealthCheckedFourth.m_strLimbs_vchr;
                    }
                }
                else
                {
                    m_strPatientCondition = "";
                }
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;


                //线                                
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //佝偻病症状
                Rec.X = 70;
                Rec.Y = inT;
                Rec.Height = 50;
                Rec.Width = 220;

                e.Graphics.DrawString("佝偻病症状\n 1 无 2 夜惊 3 多汗 4 烦躁", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 20);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 20);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 20);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 20);
                Rec.X = 650;
                Rec.Width = 130;
                // The symptom flags need at least four characters. With "none" set, the cell shows
                // "1" alone. Otherwise codes 2 and 3 are followed by full-width commas, and code 4
                // is added without one.
                if (m_ChildHealthCheckedFourth.m_strRachitisymptom_chr[0] == '1')
                {
                    m_strPatientCondition = "1";
                }
                else
                {
                    if (m_ChildHealthCheckedFourth.m_strRachitisymptom_chr[1] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "2，";
                    }
                    if (m_ChildHealthCheckedFourth.m_strRachitisymptom_chr[2] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "3，";
                    }
                    if (m_ChildHealthCheckedFourth.m_strRachitisymptom_chr[3] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "4";
                    }
                }
                // The trailing comma is removed, so "0100" prints "2".
                m_strPatientCondition = m_strPatientCondition.TrimEnd('，');

                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;


                //线                                
                inT += 45;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                Rec.X = 70;
                Rec.Y = inT - 15;
                Rec.Height = 130;
                Rec.Width = 220;

                e.Graphics.DrawString("佝偻病体征\n1 无   2 颅骨软化  3 方颅 \n4 枕秀  5 肋串珠  6 肋外翻 \n7 肋软骨沟 8 鸡胸 9 手镯征\n10 'O'型腿    11 ''X 型腿", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 100);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 100);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 100);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 100);
                Rec.X = 650;
                Rec.Width = 130;
                // The sign flags are read in the same way as in the other branches, with index 0
                // meaning "none".
                if (m_ChildHealthCheckedFourth.m_strRachitis_chr[0] == '1')
                {
                    m_strPatientCondition = "1";
                }
                else
                {
                    if (m_ChildHealthCheckedFourth.m_strRachitis_chr[1] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "2，";
                    }
                    if (m_ChildHealthCheckedFourth.m_strRachitis_chr[2] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "3，";
                    }
                    if (m_ChildHealthCheckedFourth.m_strRachitis_chr[3] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "4，";
                    }
                    if (m_ChildHealthCheckedFourth.m_strRachitis_chr[4] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "5，";
                    }
                    if (m_ChildHealthCheckedFourth.m_strRachitis_chr[5] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "6，";
                    }
                    if (m_ChildHealthCheckedFourth.m_strRachitis_chr[6] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "7，";
                    }
                    if (m_ChildHealthCheckedFourth.m_strRachitis_chr[7] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "8，";
                    }
                    if (m_ChildHealthCheckedFourth.m_strRachitis_chr[8] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "9，";
                    }
                    if (m_ChildHealthCheckedFourth.m_strRachitis_chr[9] == '1')
                    {
                        m_strPatientCondition = m_strPatientCondition + "10，";
                    }
                    // The eleventh flag is read only when the string is longer than ten
                    // characters.
                    if ((m_ChildHealthCheckedFourth.m_strRachitis_chr.Length > 10) && (m_ChildHealthCheckedFourth.m_strRachitis_chr[10] == '1'))
                    {
                        m_strPatientCondition = m_strPatientCondition + "11，";
                    }
                }
                // The trailing comma is trimmed, so "00001100000" prints "5，6".
                m_strPatientCondition = m_strPatientCondition.TrimEnd('，');

                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;

                //线                                
                inT += 97;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //肛门/外生殖器
                Rec.X = 70;
                Rec.Y = inT;
                Rec.Height = 50;
                Rec.Width = 220;

                e.Graphics.DrawString("肛门/外生殖器\n1 未见异常  2 异常", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 20);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 20);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 20);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 20);
                Rec.X = 650;
                Rec.Width = 130;
                // In this branch the row's own column shows only dashes, and no anus or genitalia
                // data is read.
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;
               

                //线                                
                inT += 45;
                e.Graphics.DrawLine(m_GridPen, 70, inT, 787, inT);
                //血红蛋白值
                Rec.X = 70;
                Rec.Y = inT - 10;
                Rec.Height = 50;
                Rec.Width = 220;
                Rec.X = 20;
                e.Graphics.DrawString("血红蛋白值(g/L)", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                // Hemoglobin is printed in the last column when it is not zero. Otherwise empty
                // text is drawn.
                if (m_ChildHealthCheckedFourth.m_dblHematin_int != 0)
                {
                    e.Graphics.DrawString(m_ChildHealthCheckedFourth.m_dblHematin_int.ToString(), m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }

                Rec.X = 780;
                Rec.Width = 7;


                //户外活动          
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                Rec.X = 40;
                Rec.Y = inT - 10;
                Rec.Width = 250;
                Rec.X = 25;
                e.Graphics.DrawString("户外活动____________小时/日", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                // Outdoor hours are printed when they are not zero.
                if (m_ChildHealthCheckedFourth.m_intActivity_int != 0)
                {
                    e.Graphics.DrawString(m_ChildHealthCheckedFourth.m_intActivity_int.ToString(), m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }

                Rec.X = 780;
                Rec.Width = 7;

                //服用维生素D
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                Rec.X = 40;
                Rec.Y = inT - 10;
                Rec.Width = 250;
                Rec.X = 20;
                e.Graphics.DrawString("服用维生素D _________IU/日", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                // The vitamin D dose is printed when it is not zero.
                if (m_ChildHealthCheckedFourth.m_intVitamind_int != 0)
                {
                    e.Graphics.DrawString(m_ChildHealthCheckedFourth.m_intVitamind_int.ToString(), m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;

                //线                                
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);
                //发育评估
                Rec.X = 40;
                Rec.Y = inT - 10;
                Rec.Width = 250;
                Rec.X = 20;
                e.Graphics.DrawString("发育评估   1 通过  2 未过", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                // The development code is printed as stored.
                if (m_ChildHealthCheckedFourth.m_intGrowthevaluate_int != 0)
                {
                    m_strPatientCondition = m_ChildHealthCheckedFourth.m_intGrowthevaluate_int.ToString();
                }
                else
                {
                    m_strPatientCondition = "";
                }
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;


                //线                                
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                //两次随访患病情况    
                Rec.X = 40;
                Rec.Y = inT;
                Rec.Height = 50;
                Rec.Width = 250;
                Rec.X = -10;
                e.Graphics.DrawString("两次随访患病情况      \n     1  不患病   2  患病", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 20);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 20);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 20);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 20);
                Rec.X = 650;
                Rec.Width = 130;
                // The illness code is printed as stored.
                if (m_ChildHealthCheckedFourth.m_intIllness_int != 0)
                {
                    m_strPatientCondition = m_ChildHealthCheckedFourth.m_intIllness_int.ToString();
                }
                else
                {
                    m_strPatientCondition = "";
                }
                e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;

                //线                                
                inT += 45;
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                //其他
                Rec.X = 40;
                Rec.Y = inT - 10;
                Rec.Height = 50;
                Rec.Width = 250;
                Rec.X = -60;
                e.Graphics.DrawString("其他", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 20);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 20);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 20);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 20);
                Rec.X = 650;
                Rec.Width = 130;
                // The "other" note is centred at 715 in the standard 130-wide box.
                e.Graphics.DrawString(m_ChildHealthCheckedFourth.m_strOther_vchr, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;

                //线                                
                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);
                //转诊
                Rec.X = 40;
                Rec.Y = inT - 10;
                Rec.Height = 100;
                Rec.Width = 250;
                Rec.X = -60;
                e.Graphics.DrawString("转诊", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 55);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：_______\n机构及科室：__________", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 55);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 55);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 55);
                Rec.X = 650;
                Rec.Width = 130;
                // All four referral templates are drawn first. The data is drawn last, so the
                // rectangle the data steps leave behind is not used again in this row.
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                // Referral code 1 prints "1", and any other non-zero code adds the reason and
                // institution. X 695 with Width 120 centres the digit at 755, at the absolute
                // height of 790.
                if (m_ChildHealthCheckedFourth.m_intReferrals_int != 0)
                {
                    if (m_ChildHealthCheckedFourth.m_intReferrals_int == 1)
                    {
                        m_strPatientCondition = "1";
                        Rec.X = 695;
                        Rec.Y = 790;
                        e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    }
                    else
                    {
                        m_strPatientCondition = "2";
                        Rec.X = 695;
                        Rec.Y = 790;
                        e.Graphics.DrawString(m_strPatientCondition, m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                        // The reason is centred at 730, one line down because of its leading
                        // newline.
                        Rec.X = 670;
                        Rec.Y = 800;
                        //原因
                        e.Graphics.DrawString("\n  " + m_ChildHealthCheckedFourth.m_strReferralsreason_vchr, m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                        // Width 150 centres the institution at 705.
                        Rec.X = 630;
                        Rec.Y = 833;
                        Rec.Width = 150;
                        //机构
                        e.Graphics.DrawString("\n   " + m_ChildHealthCheckedFourth.m_strReferralsorganiz_vchr, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }

                Rec.X = 780;
                Rec.Width = 7;

                m_strPatientCondition = string.Empty;


                //线                                
                inT += 75;
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                //指导
                Rec.X = 40;
                Rec.Y = inT - 10;
                Rec.Height = 150;
                Rec.Width = 250;
                Rec.X = -60;
                e.Graphics.DrawString("指导", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 95);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("1  科学喂养  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 95);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("1  科学喂养  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 95);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("1  科学喂养  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 95);
                Rec.X = 650;
                Rec.Width = 130;
                e.Graphics.DrawString("1  科学喂养  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                // Each '1' in the first five guide flags puts a mark at X 615, centred at 675. The
                // Y values 850, 865, 880, 905 and 920 match the "6月龄" branch.
                if (m_ChildHealthCheckedFourth.m_strGuide_chr[0] == '1')
                {
                    Rec.X = 615;
                    Rec.Y = 850;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                if (m_ChildHealthCheckedFourth.m_strGuide_chr[1] == '1')
                {
                    Rec.X = 615;
                    Rec.Y = 865;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                if (m_ChildHealthCheckedFourth.m_strGuide_chr[2] == '1')
                {
                    Rec.X = 615;
                    Rec.Y = 880;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                if (m_ChildHealthCheckedFourth.m_strGuide_chr[3] == '1')
                {
                    Rec.X = 615;
                    Rec.Y = 905;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }
                if (m_ChildHealthCheckedFourth.m_strGuide_chr[4] == '1')
                {
                    Rec.X = 615;
                    Rec.Y = 920;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }

                // The care text is drawn three lines down, in the rectangle left by the last
                // executed step.
                e.Graphics.DrawString("\n\n\n" + m_ChildHealthCheckedFourth.m_strCare_vchr, m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                Rec.X = 780;
                Rec.Width = 7;
                m_strPatientCondition = string.Empty;


                //线   
                inT += 115;
               
                    e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                    //中医药健康指导
                    Rec.X = 40;
                    Rec.Y = inT - 10;
                    Rec.Height = 100;
                    Rec.Width = 250;
                    Rec.X = -25;
                    e.Graphics.DrawString("中医药健康管理", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                    //线
                    e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25 + 95);
                    Rec.X = 290;
                    Rec.Width = 120;

                    //线
                    e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25 + 95);
                    Rec.X = 410;
                    Rec.Width = 120;

                    //线
                    e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25 + 95);
                    Rec.X = 530;
                    Rec.Width = 120;

                    // An 8-point font for the options list, which again goes only in the 530
                    // column.
                    System.Drawing.Font aa = new Font("宋体", 8);
                    e.Graphics.DrawString("1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授摩腹捏脊方法 \n__________", aa, m_slbBrush, Rec, OpinionSF);
                   
                    //线
                    e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25 + 95);
                    Rec.X = 650;
                    Rec.Width = 130;
                    Rec.Y = inT - 10;
                    Rec.X = 780;
                    Rec.Width = 7;


                inT += 75;
                //下次随访日期
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                Rec.X = 40;
                Rec.Y = inT - 35;
                Rec.Width = 250;
                Rec.X = -30;
                e.Graphics.DrawString("下次随访日期", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                // The next visit date is printed in the last column, with Width 130, unless it is
                // DateTime.MinValue.
                if (m_ChildHealthCheckedFourth.m_dtmNextCheckeDate_dat != DateTime.MinValue)
                {
                    Rec.X = 650;
                    Rec.Width = 130;
                    e.Graphics.DrawString(m_ChildHealthCheckedFourth.m_dtmNextCheckeDate_dat.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                }

                inT += 25;
                e.Graphics.DrawLine(m_GridPen, 40, inT, 787, inT);

                Rec.X = 40;
                Rec.Y = inT - 35;
                Rec.Width = 250;
                Rec.X = -30;
                e.Graphics.DrawString("随访医生签名", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 290, inT, 290, inT + 25);
                Rec.X = 290;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 410, inT, 410, inT + 25);
                Rec.X = 410;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 530, inT, 530, inT + 25);
                Rec.X = 530;
                Rec.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, Rec, OpinionSF);
                //线
                e.Graphics.DrawLine(m_GridPen, 650, inT, 650, inT + 25);
                Rec.X = 650;
                Rec.Width = 130;
                // Prints the doctor's name under "8月龄", centred at 715.
                e.Graphics.DrawString(m_ChildHealthCheckedFourth.m_strCheckDoctor_chr, m_fotContentFont, m_slbBrush, Rec, OpinionSF);

                Rec.X = 780;
                Rec.Width = 7;
            }
            #endregion

        }
    }
}
