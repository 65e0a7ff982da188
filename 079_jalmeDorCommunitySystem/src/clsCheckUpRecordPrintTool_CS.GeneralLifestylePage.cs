/*
 * Draws the first page of a resident health checkup form onto a print page. It prints a centered
 * title, the resident's name and code, and then a grid 747 units wide (x 40 to 787). The grid
 * holds the symptom, general-condition, lifestyle and organ-function sections, filled from
 * m_objCurrentRecordContent. m_mthPrintPageSub works from top to bottom with a running Y cursor
 * that advances 25 units per row, one reused RectangleF and one shared centered StringFormat, so
 * each block must set every rectangle field it relies on. A zero numeric field counts as not
 * recorded and prints blank. The method ends by asking for another page.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 描述：打印工具类。
    /// </summary>
    public partial class clsCheckUpRecordPrintTool_CS : infPrintTool
    {
        /// <summary>
        /// Draws the whole page in one pass. Each block reads m_intRowY, draws its grid lines and
        /// label text, writes record values over the printed template, then moves the cursor down.
        /// m_rcfContent and m_strFormat are changed in place, so a Height, Y or alignment left by
        /// one block carries into the next; later blocks therefore reset X, Width and Y before
        /// drawing. Text is centered inside its rectangle, so most X values below are chosen for
        /// where the rectangle's middle falls, not where the text starts.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // The cursor starts 30 units below the top of the drawing area, and the title's top
            // edge is placed there.
            int m_intRowY = 30;
            SizeF m_stfTitleSizeF = e.Graphics.MeasureString("健康体检表", m_fotTitleFont);
            // Centers the title on the grid. The left edge is 40 + 373 - width/2, so the middle
            // lands at x 413, next to the grid's own middle of 40 + 747/2 = 413.5. A title
            // measuring 200 wide gets an offset of 273 and runs from 313 to 513.
            int m_intTitleOffSet = (int)(373f - (m_stfTitleSizeF.Width / 2));
            e.Graphics.DrawString("健康体检表", m_fotTitleFont, m_slbBrush, 40 + m_intTitleOffSet, m_intRowY);

            // Leaves 50 units under the title for the name line; the resident-code template shares
            // this line at the right.
            m_intRowY += 50;
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, 40, m_intRowY);
            // The code's length chooses the box template: 16 characters get two boxes before the
            // dash and 17 get three. Any other length prints no template here and no digits below.
            // Length is read without a null check, so the code must not be null. The template is
            // right-aligned by measuring it first: its left edge is 787 - width - 20, so it ends
            // 20 units inside the grid's right border.
            if (this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 16)
            {
                SizeF m_stfCode = e.Graphics.MeasureString("居民编号□□-□□□□□", m_fotSubTitleFont);
                e.Graphics.DrawString("居民编号□□-□□□□□", m_fotSubTitleFont, m_slbBrush, 787 - m_stfCode.Width - 20, m_intRowY);
            }
            else if (this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 17)
            {
                SizeF m_stfCode = e.Graphics.MeasureString("居民编号□□□-□□□□□", m_fotSubTitleFont);
                e.Graphics.DrawString("居民编号□□□-□□□□□", m_fotSubTitleFont, m_slbBrush, 787 - m_stfCode.Width - 20, m_intRowY);
            }
            // With these starting values the grid's top edge lands at 100 (30 + 50 + 20). Every
            // row below is placed relative to this.
            m_intRowY = m_intRowY + 20;
            
            //画表格外层框
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle(40, m_intRowY, 747, 1000));

            // One rectangle is reused for every DrawString on the page. X 40 and Height 25 are the
            // grid's left edge and the standard row height.
            RectangleF m_rcfContent = new RectangleF();
            m_rcfContent.X = 40;
            m_rcfContent.Height = 25;
            //这是string格式
            StringFormat m_strFormat = new StringFormat();
            // Both alignments are centered, so text sits in the middle of its rectangle both ways.
            // Branches that need left-aligned text switch to Near and must switch back, because
            // every later call shares this object.
            m_strFormat.Alignment = StringAlignment.Center;
            m_strFormat.LineAlignment = StringAlignment.Center;
            //这是一个字符串变量
            string m_strContent = null;
            // maxblood is a general scratch string. Besides the second blood-pressure reading, it
            // later carries the weight, the body mass index and the waist-hip ratio.
            string maxblood = null;
            // The code digits sit on the name line, above the grid. A rectangle 30 wide and 25
            // high from y 75 to 100 centers each digit at y 87.5 and at X + 15.
            m_rcfContent.Y = m_intRowY - 25;
            m_rcfContent.Width = 30;
            // Only the characters from index 9 to the end are printed, one per box; the first nine
            // characters of the code never appear. A 16-character code gives indices 9 to 15:
            // seven digits, two for the boxes before the dash and five after. The X values are
            // tuned by hand to the measured template, and the larger step from 649 to 675 skips
            // over the dash.
            if (this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 16)
            { 
                m_rcfContent.X = 630;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[9].ToString(), m_fotSubTitleFont, m_slbBrush, m_rcfContent, m_strFormat);

                m_rcfContent.X = 649;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[10].ToString(), m_fotSubTitleFont, m_slbBrush, m_rcfContent, m_strFormat);

                m_rcfContent.X = 675;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[11].ToString(), m_fotSubTitleFont, m_slbBrush, m_rcfContent, m_strFormat);

                m_rcfContent.X = 694;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[12].ToString(), m_fotSubTitleFont, m_slbBrush, m_rcfContent, m_strFormat);

                m_rcfContent.X = 712;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[13].ToString(), m_fotSubTitleFont, m_slbBrush, m_rcfContent, m_strFormat);

                m_rcfContent.X = 729;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[14].ToString(), m_fotSubTitleFont, m_slbBrush, m_rcfContent, m_strFormat);

                m_rcfContent.X = 745;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[15].ToString(), m_fotSubTitleFont, m_slbBrush, m_rcfContent, m_strFormat);
            }
            else if (this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 17)
            {
                // A 17-character code gives indices 9 to 16: eight digits, three before the dash
                // and five after. The positions start further left because the longer template
                // still ends at the same right edge.
                m_rcfContent.X = 614;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[9].ToString(), m_fotSubTitleFont, m_slbBrush, m_rcfContent, m_strFormat);

                m_rcfContent.X = 631;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[10].ToString(), m_fotSubTitleFont, m_slbBrush, m_rcfContent, m_strFormat);

                m_rcfContent.X = 650;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[11].ToString(), m_fotSubTitleFont, m_slbBrush, m_rcfContent, m_strFormat);

                m_rcfContent.X = 676;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[12].ToString(), m_fotSubTitleFont, m_slbBrush, m_rcfContent, m_strFormat);

                m_rcfContent.X = 695;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[13].ToString(), m_fotSubTitleFont, m_slbBrush, m_rcfContent, m_strFormat);

                m_rcfContent.X = 711;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[14].ToString(), m_fotSubTitleFont, m_slbBrush, m_rcfContent, m_strFormat);

                m_rcfContent.X = 729;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[15].ToString(), m_fotSubTitleFont, m_slbBrush, m_rcfContent, m_strFormat);

                m_rcfContent.X = 745;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[16].ToString(), m_fotSubTitleFont, m_slbBrush, m_rcfContent, m_strFormat);
            }
            // First grid row, from y 100 to 125, holding the examination date and the responsible
            // doctor. Height is still 25, so text is centered vertically in the row.
            m_rcfContent.Y = m_intRowY;
            m_rcfContent.Width = 100;
            m_rcfContent.X = 40;
            e.Graphics.DrawString("体检日期", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            // Column dividers are drawn only for the height of their own row (rowY to rowY + 25),
            // so each row can have its own column layout.
            e.Graphics.DrawLine(m_GridPen, 140, m_intRowY, 140, m_intRowY + 25);
            m_rcfContent.X = 140;
            m_rcfContent.Width = 300;
            // The date is printed as three separate integers over a blank template, not as one
            // formatted string. The template is centered in the cell from 140 to 440 (middle 290).
            // Keeping Width 300 and moving X to 80, 130 and 180 centers year, month and day at
            // 230, 280 and 330, the gaps before 年, 月 and 日. Values have no zero padding, so month
            // 3 prints as 3.
            DateTime m_dteCheckDate = this.m_objCurrentRecordContent.m_dtmCHECKUPDATE_DAT;
            int address1 = m_dteCheckDate.Year;
            int address2 = m_dteCheckDate.Month;
            int address3 = m_dteCheckDate.Day;
            e.Graphics.DrawString("    年    月    日", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            m_rcfContent.X = 80;
            e.Graphics.DrawString(address1.ToString(), m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            m_rcfContent.X = 130;
            e.Graphics.DrawString(address2.ToString(), m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            m_rcfContent.X = 180;
            e.Graphics.DrawString(address3.ToString(), m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 440, m_intRowY, 440, m_intRowY + 25);
            m_rcfContent.X = 440;
            m_rcfContent.Width = 100;
            e.Graphics.DrawString("责任医生", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 540, m_intRowY, 540, m_intRowY + 25);
            m_rcfContent.X = 540;
            m_rcfContent.Width = 247;
            e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strCREATEDOCTORNAME_VCHR, m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            // Moving down a row and drawing a full-width line closes the previous row. This header
            // row names the two columns that every section below uses: section label (40 to 90)
            // and items (90 to 787).
            m_intRowY = m_intRowY + 25;
            e.Graphics.DrawLine(m_GridPen, 40, m_intRowY, 787, m_intRowY);
            m_rcfContent.X = 40;
            m_rcfContent.Y = m_intRowY;
            m_rcfContent.Width = 50;
            e.Graphics.DrawString("内容", m_fotSubTitleFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 90, m_intRowY, 90, m_intRowY + 25);
            m_rcfContent.X = 90;
            m_rcfContent.Width = 697;
            e.Graphics.DrawString("检查项目", m_fotSubTitleFont, m_slbBrush, m_rcfContent, m_strFormat);
            m_strContent = string.Empty;


            m_intRowY = m_intRowY + 25;
            e.Graphics.DrawLine(m_GridPen, 40, m_intRowY, 787, m_intRowY);
            m_rcfContent.X = 40;
            m_rcfContent.Y = m_intRowY;
            m_rcfContent.Width = 50;
            // Symptom section, four rows and 100 units high. The label uses line breaks to stack
            // its characters and is centered over the whole block. The divider at x 90 runs 99
            // units (25 + 74), the depth of the block.
            m_rcfContent.Height = 100;
            e.Graphics.DrawString("症\n\n状", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 90, m_intRowY, 90, m_intRowY + 25 + 74);
            m_rcfContent.X = 90;
            m_rcfContent.Width = 697;
            // Y is raised by 10 so the three-line option list, centered in a 100-high rectangle,
            // has its middle at rowY + 40 and fills the first three 25-unit rows.
            m_rcfContent.Y = m_intRowY - 10;
            e.Graphics.DrawString("1  无症状   2 头痛  3 头晕  4 心悸  5 胸闷 6 胸痛  7 慢性咳嗽  8 咳痰  9 呼吸困难 10 多饮\n" +
                "11 多尿   12 体重下降   13 乏力   14 关节肿痛   15 视力模糊   16手脚麻木  17 尿急  18 尿痛\n" +
                "19 便秘  20 腹泻   21 恶心呕吐  22 眼花  23 耳鸣   24 乳房胀痛   25 其他__________________", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            //如果是“其他”行需要输入其他值．则单独处理。
            if (this.m_objCurrentRecordContent.m_strZZ_VCHR != null && this.m_objCurrentRecordContent.m_strZZ_VCHR[24] == '1')
            {
                // Index 24 of m_strZZ_VCHR is option 25, 其他, so a non-null string must hold at
                // least 25 characters before this point. With Height 100, Y = rowY + 5 centers the
                // text at rowY + 55, on the third list line. It is drawn left-aligned from X=655, and the
                // shared format goes back to centered right after.
                m_rcfContent.Y = m_intRowY + 5;
                m_rcfContent.X = 655;
                m_strFormat.Alignment = StringAlignment.Near;
                m_strFormat.LineAlignment = StringAlignment.Center;
                // The free-text value is trimmed before drawing, and a null value prints as empty.
                e.Graphics.DrawString((this.m_objCurrentRecordContent.m_strZZQT_VCHR ?? "").Trim().ToString(), m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                m_strFormat.Alignment = StringAlignment.Center;
                m_strFormat.LineAlignment = StringAlignment.Center;
            }

            // Advancing by 75 skips all three option rows at once. The answer row beneath gets a
            // line starting at x 90 only, so the section label column stays one merged cell.
            m_intRowY = m_intRowY + 75;
            e.Graphics.DrawLine(m_GridPen, 90, m_intRowY, 787, m_intRowY);
            m_rcfContent.X = 90;
            m_rcfContent.Width = 450;
            // Height is still 100, so Y = rowY - 35 centers text at rowY + 15, inside the 25-high
            // answer row. The same pattern, raising Y while a tall Height is left over, recurs
            // throughout the page.
            m_rcfContent.Y = m_intRowY - 35;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 540, m_intRowY, 540, m_intRowY + 25);
            m_rcfContent.X = 540;
            m_rcfContent.Width = 247;
            // Ten answer boxes are printed as a template, and the selected symptom numbers are
            // then written over them.
            e.Graphics.DrawString("□/□/□/□/□/□/□/□/□/□", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            if (this.m_objCurrentRecordContent.m_strZZ_VCHR != null)
            {
                // m_strZZ_VCHR is read as one flag character per option, '1' meaning selected,
                // with index i standing for option i + 1. A non-null string therefore needs at
                // least 25 characters, or the indexer throws IndexOutOfRangeException. iIndex
                // counts the numbers already printed; only the first ten selections get a box, and
                // any later ones are skipped. With Width 247 the text middle is X + 123.5, so box
                // k is centered at 543.5 + 22k. Flags set at indices 1 and 4 print 2 at 565.5 and
                // 5 at 587.5.
                int iIndex = 1;
                for (int i = 0; i < 25; i++)
                {
                    if (this.m_objCurrentRecordContent.m_strZZ_VCHR[i] == '1')
                    {
                        if (iIndex <= 10)
                        {
                            m_rcfContent.X = 420 + iIndex * 20 + iIndex * 2;
                            e.Graphics.DrawString((i + 1).ToString(), m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                            iIndex++;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
            }


            // General-condition section, ten rows and 250 units high. Its label is centered over
            // the whole block, and the x 90 divider runs 249 units.
            m_intRowY = m_intRowY + 25;
            e.Graphics.DrawLine(m_GridPen, 40, m_intRowY, 787, m_intRowY);
            m_rcfContent.X = 40;
            m_rcfContent.Y = m_intRowY;
            m_rcfContent.Width = 50;
            m_rcfContent.Height = 250;
            e.Graphics.DrawString("一\n\n般\n\n状\n\n况", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 90, m_intRowY, 90, m_intRowY + 25 + 224);
            m_strContent = string.Empty;
            maxblood = string.Empty;
            m_rcfContent.X = 90;
            m_rcfContent.Width = 100;
            // With Height 250 left over from the section label, Y = rowY - 110 centers the first
            // row's text at rowY + 15.
            m_rcfContent.Y = m_intRowY - 110;
            e.Graphics.DrawString("体温", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 190, m_intRowY, 190, m_intRowY + 25);
            m_rcfContent.X = 190;
            m_rcfContent.Width = 200;
            // Unit templates are padded with leading spaces and drawn centered in the same
            // rectangle as the value. The padding pushes the unit to the right, so the centered
            // value shows in the gap before it. A zero temperature counts as not measured and
            // prints nothing.
            e.Graphics.DrawString("                       ℃", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            if (this.m_objCurrentRecordContent.m_fltTW_INT != 0)
            {
                m_strContent = this.m_objCurrentRecordContent.m_fltTW_INT.ToString();
            }
            else
            {
                m_strContent = "";
            }
            e.Graphics.DrawString(m_strContent, m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 390, m_intRowY, 390, m_intRowY + 25);
            m_rcfContent.X = 390;
            m_rcfContent.Width = 100;
            e.Graphics.DrawString("脉率", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 490, m_intRowY, 490, m_intRowY + 25);
            m_rcfContent.X = 490;
            m_rcfContent.Width = 297;
            e.Graphics.DrawString("                          次/分钟", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            // Pulse follows the same pattern in the 490 to 787 cell, and a zero pulse prints
            // blank.
            if (this.m_objCurrentRecordContent.m_intMB_INT != 0)
            {
                m_strContent = this.m_objCurrentRecordContent.m_intMB_INT.ToString();
            }
            else
            {
                m_strContent = "";
            }
            e.Graphics.DrawString(m_strContent, m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            m_strContent = string.Empty;
            m_intRowY = m_intRowY + 25;
            e.Graphics.DrawLine(m_GridPen, 90, m_intRowY, 787, m_intRowY);
            m_rcfContent.X = 90;
            m_rcfContent.Width = 100;
            // Breathing rate and blood pressure share a band two rows deep. Height becomes 50, so
            // the breathing label and value are centered across both rows, with their middle at
            // rowY + 25.
            m_rcfContent.Height = 50;
            m_rcfContent.Y = m_intRowY;
            e.Graphics.DrawString("呼吸频率", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 190, m_intRowY, 190, m_intRowY + 25 + 25);
            m_rcfContent.X = 190;
            m_rcfContent.Width = 200;
            m_rcfContent.Y = m_intRowY;
            e.Graphics.DrawString("              次/分钟", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            if (this.m_objCurrentRecordContent.m_intHX_INT != 0)
            {
                m_strContent = this.m_objCurrentRecordContent.m_intHX_INT.ToString();
            }
            else
            {
                m_strContent = "";
            }
            e.Graphics.DrawString(m_strContent, m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);


            e.Graphics.DrawLine(m_GridPen, 390, m_intRowY, 390, m_intRowY + 25 + 25);
            m_rcfContent.X = 390;
            m_rcfContent.Width = 100;
            // Blood pressure also spans the band, split into left-side and right-side sub-rows in
            // the 490 to 787 area.
            e.Graphics.DrawString("血  压", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 490, m_intRowY, 490, m_intRowY + 25 + 25);
            m_rcfContent.X = 490;
            m_rcfContent.Width = 50;
            // Y = rowY - 10 with Height 50 centers the side label at rowY + 15, in the upper
            // sub-row.
            m_rcfContent.Y = m_intRowY - 10;
            e.Graphics.DrawString("左 侧", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 540, m_intRowY, 540, m_intRowY + 25);
            m_rcfContent.X = 540;
            m_rcfContent.Width = 247;
            m_rcfContent.Y = m_intRowY;
            e.Graphics.DrawString("          /           mmHg", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            m_strContent = string.Empty;
            maxblood = string.Empty;
            // Both readings for a side must be nonzero, or both print blank; a single recorded
            // value is not shown. m_strContent carries the SSY reading and maxblood the SZY
            // reading.
            if (this.m_objCurrentRecordContent.m_intSSY_INT != 0 && this.m_objCurrentRecordContent.m_intSZY_INT != 0)
            {
                m_strContent = this.m_objCurrentRecordContent.m_intSSY_INT.ToString();
                maxblood = this.m_objCurrentRecordContent.m_intSZY_INT.ToString();
            }
            else
            {
                m_strContent = "";
                maxblood = "";
            }


            // The template's slash sits near the middle of 540 to 787 (663.5). Five leading spaces
            // push the SZY value to the right of the slash. Redrawing the SSY value with X 475 and
            // Width 247 centers it at 598.5, left of the slash. Both values share the template's
            // Y, so they sit on its line.
            e.Graphics.DrawString("     " + maxblood, m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            m_rcfContent.X = 475;
            e.Graphics.DrawString(m_strContent, m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            // Lower sub-row for the right side. The line from 490 splits only the blood-pressure
            // cells, so the breathing-rate cells to its left stay merged. With the new rowY, Y =
            // rowY - 10 centers the label and both readings at rowY + 15 of this sub-row.
            m_intRowY = m_intRowY + 25;
            e.Graphics.DrawLine(m_GridPen, 490, m_intRowY, 787, m_intRowY);
            m_rcfContent.X = 490;
            m_rcfContent.Width = 50;
            m_rcfContent.Y = m_intRowY - 10;
            e.Graphics.DrawString("右 侧", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 540, m_intRowY, 540, m_intRowY + 25);
            m_rcfContent.X = 540;
            m_rcfContent.Width = 247;
            e.Graphics.DrawString("          /           mmHg", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            m_strContent = string.Empty;
            maxblood = string.Empty;
            // Same rule as the left side: both readings must be nonzero, and the two numbers are
            // placed the same way.
            if (this.m_objCurrentRecordContent.m_intSSYR_INT != 0 && this.m_objCurrentRecordContent.m_intSZYR_INT != 0)
            {
                m_strContent = this.m_objCurrentRecordContent.m_intSSYR_INT.ToString();
                maxblood = this.m_objCurrentRecordContent.m_intSZYR_INT.ToString();
            }
            else
            {
                m_strContent = "";
                maxblood = "";
            }


            e.Graphics.DrawString("     " + maxblood, m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            m_rcfContent.X = 475;
            e.Graphics.DrawString(m_strContent, m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            m_strContent = string.Empty;
            maxblood = string.Empty;
            // From here each general-condition row uses Y = rowY - 10 while Height stays 50. That
            // centers text at rowY + 15, the middle of a 25-high row.
            m_intRowY = m_intRowY + 25;
            e.Graphics.DrawLine(m_GridPen, 90, m_intRowY, 787, m_intRowY);
            m_rcfContent.X = 90;
            m_rcfContent.Width = 100;
            m_rcfContent.Y = m_intRowY - 10;
            e.Graphics.DrawString("身高", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 190, m_intRowY, 190, m_intRowY + 25);
            m_rcfContent.X = 190;
            m_rcfContent.Width = 200;
            e.Graphics.DrawString("                       cm", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            if (this.m_objCurrentRecordContent.m_intSG_INT != 0)
            {
                m_strContent = this.m_objCurrentRecordContent.m_intSG_INT.ToString();
            }
            else
            {
                m_strContent = "";
            }
            e.Graphics.DrawString(m_strContent, m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 390, m_intRowY, 390, m_intRowY + 25);
            m_rcfContent.X = 390;
            m_rcfContent.Width = 100;
            e.Graphics.DrawString("体重", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 490, m_intRowY, 490, m_intRowY + 25);
            m_rcfContent.X = 490;
            m_rcfContent.Width = 297;
            e.Graphics.DrawString("                             kg", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            // Weight uses maxblood as its string holder; a nonzero value prints with the float's
            // default formatting.
            if (this.m_objCurrentRecordContent.m_fltTZ_INT != 0)
            {
                maxblood = this.m_objCurrentRecordContent.m_fltTZ_INT.ToString();
            }
            else
            {
                maxblood = "";
            }
            e.Graphics.DrawString(maxblood, m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            m_strContent = string.Empty;
            maxblood = string.Empty;
            m_intRowY = m_intRowY + 25;
            e.Graphics.DrawLine(m_GridPen, 90, m_intRowY, 787, m_intRowY);
            m_rcfContent.X = 90;
            m_rcfContent.Width = 100;
            m_rcfContent.Y = m_intRowY - 10;
            e.Graphics.DrawString("腰围", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 190, m_intRowY, 190, m_intRowY + 25);
            m_rcfContent.X = 190;
            m_rcfContent.Width = 200;
            e.Graphics.DrawString("                       cm", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            if (this.m_objCurrentRecordContent.m_intYW_INT != 0)
            {
                m_strContent = this.m_objCurrentRecordContent.m_intYW_INT.ToString();
            }
            else
            {
                m_strContent = "";
            }
            e.Graphics.DrawString(m_strContent, m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 390, m_intRowY, 390, m_intRowY + 25);
            m_rcfContent.X = 390;
            m_rcfContent.Width = 100;
            e.Graphics.DrawString("体质指数", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 490, m_intRowY, 490, m_intRowY + 25);
            m_rcfContent.X = 490;
            m_rcfContent.Width = 297;
            // The body mass index is printed exactly as stored in the record; this method does not
            // compute it from height and weight. The cell has no unit template, so the value is
            // centered alone in 490 to 787.
            if (this.m_objCurrentRecordContent.m_fltTZZS_INT != 0)
            {
                maxblood = this.m_objCurrentRecordContent.m_fltTZZS_INT.ToString();
            }
            else
            {
                maxblood = "";
            }
            e.Graphics.DrawString(maxblood, m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            m_strContent = string.Empty;
            maxblood = string.Empty;
            m_intRowY = m_intRowY + 25;
            e.Graphics.DrawLine(m_GridPen, 90, m_intRowY, 787, m_intRowY);
            m_rcfContent.X = 90;
            m_rcfContent.Width = 100;
            m_rcfContent.Y = m_intRowY - 10;
            e.Graphics.DrawString("臀围", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 190, m_intRowY, 190, m_intRowY + 25);
            m_rcfContent.X = 190;
            m_rcfContent.Width = 200;
            e.Graphics.DrawString("                       cm", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            if (this.m_objCurrentRecordContent.m_intTUNW_INT != 0)
            {
                m_strContent = this.m_objCurrentRecordContent.m_intTUNW_INT.ToString();
            }
            else
            {
                m_strContent = "";
            }
            e.Graphics.DrawString(m_strContent, m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 390, m_intRowY, 390, m_intRowY + 25);
            m_rcfContent.X = 390;
            m_rcfContent.Width = 100;
            e.Graphics.DrawString("腰臀围比值", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 490, m_intRowY, 490, m_intRowY + 25);
            m_rcfContent.X = 490;
            m_rcfContent.Width = 297;
            // The waist-hip ratio is also taken as stored, not worked out from the two girths
            // above, and prints blank when zero.
            if (this.m_objCurrentRecordContent.m_fltYTWBZ_INT != 0)
            {
                maxblood = this.m_objCurrentRecordContent.m_fltYTWBZ_INT.ToString();
            }
            else
            {
                maxblood = "";
            }
            e.Graphics.DrawString(maxblood, m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            // Elderly cognition uses a band two rows deep with Height 50, and its label is
            // centered across both rows.
            m_strContent = string.Empty;
            m_intRowY = m_intRowY + 25;
            e.Graphics.DrawLine(m_GridPen, 90, m_intRowY, 787, m_intRowY);
            m_rcfContent.X = 90;
            m_rcfContent.Width = 100;
            m_rcfContent.Y = m_intRowY;
            m_rcfContent.Height = 50;
            e.Graphics.DrawString("老年人\n认知功能", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 190, m_intRowY, 190, m_intRowY + 25 + 25);
            m_rcfContent.X = 190;
            m_rcfContent.Width = 550;
            // The X of 190 set just before is overridden. With Width 550 the rectangle runs from
            // -40 to 510, which centers option 1 at x 235, near the left of the 190 to 740 cell. Y
            // = rowY - 7 centers it at rowY + 18.
            m_rcfContent.X = -40;
            m_rcfContent.Y = m_intRowY - 7;
            e.Graphics.DrawString("1 粗筛阴性", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 740, m_intRowY, 740, m_intRowY + 25);
            m_rcfContent.X = 740;
            m_rcfContent.Width = 47;
            // The answer box fills 740 to 787, with its middle at 763.5. A value of 1 prints 1,
            // any other nonzero value prints 2, and zero leaves the box empty.
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            //需要记住是“第一个”□和“第二个”□的含义。
            //在这里选择的是第一个。所以是1表示前面选择了‘第一’项。
            if (this.m_objCurrentRecordContent.m_intLNRRZGN_INT != 0)
            {
                if (this.m_objCurrentRecordContent.m_intLNRRZGN_INT == 1)
                {
                    m_strContent = "1";
                }
                else
                {
                    m_strContent = "2";
                }
            }
            else
            {
                m_strContent = "";
            }
            e.Graphics.DrawString(m_strContent, m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            m_intRowY = m_intRowY + 25;
            m_rcfContent.X = 190;
            m_rcfContent.Width = 550;
            m_rcfContent.Y = m_intRowY - 7;
            // Option 2 goes in the second sub-row. X 85 with Width 550 centers it at 360.
            m_rcfContent.X = 85;
            e.Graphics.DrawString("2 粗筛阳性，简易智力状态检查，总分_________", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            // The score is written into the blank only when option 2 is recorded and the score is
            // nonzero. X 200 centers it at 475.
            if (this.m_objCurrentRecordContent.m_intLNRRZGN_INT == 2)
            {
                m_rcfContent.X = 200;
                if (this.m_objCurrentRecordContent.m_fltZLZF_INT != 0)
                {
                    e.Graphics.DrawString(this.m_objCurrentRecordContent.m_fltZLZF_INT.ToString(), m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                }
            }

            e.Graphics.DrawLine(m_GridPen, 740, m_intRowY, 740, m_intRowY + 25);
            m_rcfContent.X = 740;
            m_rcfContent.Width = 47;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            m_strContent = string.Empty;


            m_intRowY = m_intRowY + 25;
            e.Graphics.DrawLine(m_GridPen, 90, m_intRowY, 787, m_intRowY);
            m_rcfContent.X = 90;
            m_rcfContent.Width = 100;
            m_rcfContent.Y = m_intRowY;
            m_rcfContent.Height = 50;
            e.Graphics.DrawString("老年人\n情感状态", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 190, m_intRowY, 190, m_intRowY + 25 + 25);
            m_rcfContent.X = 190;
            m_rcfContent.Width = 550;
            m_rcfContent.Y = m_intRowY - 7;
            // Elderly mood repeats the cognition layout: -50 + 10 gives the same X of -40 and the
            // same center at 235.
            m_rcfContent.X = -50 + 10;
            e.Graphics.DrawString("1 粗筛阴性", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 740, m_intRowY, 740, m_intRowY + 25);
            m_rcfContent.X = 740;
            m_rcfContent.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            // The box mapping matches cognition: 1 prints 1, any other nonzero value prints 2, and
            // zero prints blank.
            if (this.m_objCurrentRecordContent.m_intLNRQGZT_INT != 0)
            {
                if (this.m_objCurrentRecordContent.m_intLNRQGZT_INT == 1)
                {
                    m_strContent = "1";
                }
                else
                {
                    m_strContent = "2";
                }
            }
            else
            {
                m_strContent = "";
            }
            e.Graphics.DrawString(m_strContent, m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            m_intRowY = m_intRowY + 25;
            m_rcfContent.X = 190;
            m_rcfContent.Width = 550;
            m_rcfContent.Y = m_intRowY - 7;
            m_rcfContent.X = 90;
            e.Graphics.DrawString("2 粗筛阳性，老年人抑郁评分检查，总分_________", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            // When option 2 is recorded, the depression score prints as stored, centered at 485 (X
            // 210, Width 550). A zero score prints as 0 here, unlike the cognition score.
            if (this.m_objCurrentRecordContent.m_intLNRQGZT_INT == 2)
            {
                m_rcfContent.X = 200 + 10;
                if (this.m_objCurrentRecordContent.m_intLNRQGZT_INT != 0)
                {
                    e.Graphics.DrawString(this.m_objCurrentRecordContent.m_fltYYZF_INT.ToString(), m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                }
            }

            e.Graphics.DrawLine(m_GridPen, 740, m_intRowY, 740, m_intRowY + 25);
            m_rcfContent.X = 740;
            m_rcfContent.Width = 47;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);


            // The lifestyle section label is centered over 400 units, while the x 90 divider is
            // drawn 449 units long.
            m_intRowY = m_intRowY + 25;
            e.Graphics.DrawLine(m_GridPen, 40, m_intRowY, 787, m_intRowY);
            m_rcfContent.X = 40;
            m_rcfContent.Y = m_intRowY;
            m_rcfContent.Width = 50;
            m_rcfContent.Height = 400;
            e.Graphics.DrawString("生\n\n活\n\n方\n\n式", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 90, m_intRowY, 90, m_intRowY + 25 + 424);
            m_rcfContent.X = 90;
            m_rcfContent.Width = 100;
            // The exercise label is centered at rowY + 50 (Y + 5, Height 90), across its four
            // 25-high sub-rows.
            m_rcfContent.Y = m_intRowY + 5;
            m_rcfContent.Height = 90;
            e.Graphics.DrawString("体育锻炼", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 190, m_intRowY, 190, m_intRowY + 25 + 75);
            m_strContent = string.Empty;
            m_rcfContent.X = 190;
            m_rcfContent.Width = 120;
            // Lifestyle sub-rows are placed with Height 90 left over, so Y = rowY - 27 centers
            // text at rowY + 18.
            m_rcfContent.Y = m_intRowY - 27;
            e.Graphics.DrawString("锻炼频率", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 310, m_intRowY, 310, m_intRowY + 25);
            m_rcfContent.X = 310;
            m_rcfContent.Width = 430;
            // X 250 with Width 430 centers the option list at 465, inside the 190 to 740 area.
            m_rcfContent.X = 190 + 60;
            e.Graphics.DrawString("1 每天  2 每周一次以上  3 偶尔  4 不锻炼", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);


            e.Graphics.DrawLine(m_GridPen, 740, m_intRowY, 740, m_intRowY + 25);
            m_rcfContent.X = 740;
            m_rcfContent.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            // Codes 1 to 4 print as that digit. Zero prints blank. Any other value also prints
            // blank, because m_strContent was emptied before this branch and none of the four
            // tests match.
            if (this.m_objCurrentRecordContent.m_intDLPL_INT != 0)
            {
                if (this.m_objCurrentRecordContent.m_intDLPL_INT == 1)
                {
                    m_strContent = "1";
                }
                if (this.m_objCurrentRecordContent.m_intDLPL_INT == 2)
                {
                    m_strContent = "2";
                }
                if (this.m_objCurrentRecordContent.m_intDLPL_INT == 3)
                {
                    m_strContent = "3";
                }
                if (this.m_objCurrentRecordContent.m_intDLPL_INT == 4)
                {
                    m_strContent = "4";
                }
            }
            else
            {
                m_strContent = "";
            }
            e.Graphics.DrawString(m_strContent, m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);


            m_intRowY = m_intRowY + 25;
            // Second exercise sub-row. Its line starts at 190, so the exercise label cell stays
            // merged across all its sub-rows.
            e.Graphics.DrawLine(m_GridPen, 190, m_intRowY, 787, m_intRowY);
            m_rcfContent.X = 190;
            m_rcfContent.Width = 120;
            m_rcfContent.Y = m_intRowY - 27;
            e.Graphics.DrawString("每次锻炼时间", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 310, m_intRowY, 310, m_intRowY + 25);
            m_rcfContent.X = 310;
            m_rcfContent.Width = 100;
            m_strContent = string.Empty;
            e.Graphics.DrawString("        分钟", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            if (this.m_objCurrentRecordContent.m_intMCDLSJ_INT != 0)
            {
                m_strContent = this.m_objCurrentRecordContent.m_intMCDLSJ_INT.ToString();
            }
            else
            {
                m_strContent = "";
            }
            e.Graphics.DrawString(m_strContent, m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 410, m_intRowY, 410, m_intRowY + 25);
            m_rcfContent.X = 410;
            m_rcfContent.Width = 120;
            e.Graphics.DrawString("坚持锻炼时间", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 530, m_intRowY, 530, m_intRowY + 25);
            m_rcfContent.X = 530;
            m_rcfContent.Width = 257;
            e.Graphics.DrawString("                        年", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            m_strContent = string.Empty;
            // The years value is a decimal, so a nonzero value prints with its stored scale: 2.50
            // prints as 2.50, not 2.5.
            if (this.m_objCurrentRecordContent.m_dclJCDLSJ_DCL != 0)
            {
                m_strContent = this.m_objCurrentRecordContent.m_dclJCDLSJ_DCL.ToString();
            }
            else
            {
                m_strContent = "";
            }
            e.Graphics.DrawString(m_strContent, m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            m_strContent = string.Empty;


            m_intRowY = m_intRowY + 25;
            e.Graphics.DrawLine(m_GridPen, 190, m_intRowY, 787, m_intRowY);
            m_rcfContent.X = 190;
            m_rcfContent.Width = 120;
            m_rcfContent.Y = m_intRowY - 27;
            e.Graphics.DrawString("锻炼方式", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 310, m_intRowY, 310, m_intRowY + 25);
            m_rcfContent.X = 310;
            m_rcfContent.Width = 477;
            // The exercise mode is free text, centered across 310 to 787; null prints as empty.
            if (this.m_objCurrentRecordContent.m_strDLFS_VCHR != null)
            {
                m_strContent = this.m_objCurrentRecordContent.m_strDLFS_VCHR;
            }
            else
            {
                m_strContent = "";
            }
            e.Graphics.DrawString(m_strContent, m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            // Static-behaviour row. It has no template line of blanks, only the value and its
            // unit.
            m_intRowY = m_intRowY + 25;
            e.Graphics.DrawLine(m_GridPen, 190, m_intRowY, 787, m_intRowY);
            m_rcfContent.X = 190;
            m_rcfContent.Width = 120;
            m_rcfContent.Y = m_intRowY - 27;
            e.Graphics.DrawString("静态行为时间", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 310, m_intRowY, 310, m_intRowY + 25);
            // Minutes print only when nonzero. Width stays 477, so the value is centered at 568.5
            // and the unit at 648.5, 80 units to its right.
            if (this.m_objCurrentRecordContent.m_intJTXWSJ_INT != 0)
            {
                m_rcfContent.X = 330;
                e.Graphics.DrawString(this.m_objCurrentRecordContent.m_intJTXWSJ_INT.ToString(), m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            }
            m_rcfContent.X = 410;
            e.Graphics.DrawString("分钟", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);


            m_intRowY = m_intRowY + 25;
            e.Graphics.DrawLine(m_GridPen, 90, m_intRowY, 787, m_intRowY);
            m_rcfContent.X = 90;
            m_rcfContent.Width = 100;
            m_rcfContent.Y = m_intRowY - 27;
            e.Graphics.DrawString("饮食习惯", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 190, m_intRowY, 190, m_intRowY + 25);
            m_rcfContent.X = 190;
            m_rcfContent.Width = 520;
            // Diet habits allow up to three choices, matching the three boxes drawn next.
            e.Graphics.DrawString("1  荤素均衡   2  荤食为主  3  素食为主  4  嗜盐  5  嗜油  6  嗜糖 ", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 710, m_intRowY, 710, m_intRowY + 25);
            m_rcfContent.X = 710;
            m_rcfContent.Width = 77;
            e.Graphics.DrawString("□/□/□", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            // m_strYSXG_VCHR holds six flag characters, index i for option i + 1, so a non-null
            // string needs at least six. The first three selections fill boxes at X = 670 + 20 *
            // iIndex; with Width 77 they center at 728.5, 748.5 and 768.5. Flags 100100 print 1
            // and 4 in the first two boxes.
            if (this.m_objCurrentRecordContent.m_strYSXG_VCHR != null)
            {
                int iIndex = 1;
                for (int i = 0; i < 6; i++)
                {
                    if (this.m_objCurrentRecordContent.m_strYSXG_VCHR[i] == '1')
                    {
                        if (iIndex <= 3)
                        {
                            m_rcfContent.X = 670 + iIndex * 20;
                            e.Graphics.DrawString((i + 1).ToString(), m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                            iIndex++;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
            }
            m_strContent = string.Empty;


            m_intRowY = m_intRowY + 25;
            e.Graphics.DrawLine(m_GridPen, 90, m_intRowY, 787, m_intRowY);
            m_rcfContent.X = 90;
            m_rcfContent.Width = 100;
            m_rcfContent.Y = m_intRowY;
            // Height 90 with Y at rowY centers the smoking label at rowY + 45, over the smoking
            // sub-rows.
            m_rcfContent.Height = 90;
            e.Graphics.DrawString("吸烟情况", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);


            e.Graphics.DrawLine(m_GridPen, 190, m_intRowY, 190, m_intRowY + 25 + 75);
            m_rcfContent.X = 190;
            m_rcfContent.Width = 120;
            m_rcfContent.Y = m_intRowY - 27;
            e.Graphics.DrawString("吸烟状况", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 310, m_intRowY, 310, m_intRowY + 25);
            m_rcfContent.X = 310;
            m_rcfContent.Width = 430;
            m_rcfContent.X = 190 + 30;
            e.Graphics.DrawString("1 从不吸烟    2 已戒烟    3 吸烟 ", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 740, m_intRowY, 740, m_intRowY + 25);
            m_rcfContent.X = 740;
            m_rcfContent.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            // The smoking status code prints as its number with no range check, and zero prints
            // blank.
            if (this.m_objCurrentRecordContent.m_intXYZK_INT != 0)
            {
                m_strContent = this.m_objCurrentRecordContent.m_intXYZK_INT.ToString();
            }
            else
            {
                m_strContent = "";
            }
            e.Graphics.DrawString(m_strContent, m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);


            m_intRowY = m_intRowY + 25;
            e.Graphics.DrawLine(m_GridPen, 190, m_intRowY, 787, m_intRowY);
            m_rcfContent.X = 190;
            m_rcfContent.Width = 120;
            m_rcfContent.Y = m_intRowY - 27;
            e.Graphics.DrawString("日吸烟量", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 310, m_intRowY, 310, m_intRowY + 25);
            m_rcfContent.X = 310;
            m_rcfContent.Width = 477;
            m_rcfContent.X = 190 - 40;
            e.Graphics.DrawString("平均              支", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            // Daily cigarettes print only for status 3 with a nonzero amount. X 170 (Width 477)
            // centers the number at 408.5, 20 units right of the template's center at 388.5, so it
            // lands in the gap before 支.
            if (this.m_objCurrentRecordContent.m_intXYZK_INT == 3)
            {
                if (this.m_objCurrentRecordContent.m_intRXYL_INT != 0)
                {
                    m_rcfContent.X = 190 - 20;
                    e.Graphics.DrawString(this.m_objCurrentRecordContent.m_intRXYL_INT.ToString(), m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                }
            }

            m_intRowY = m_intRowY + 25;
            e.Graphics.DrawLine(m_GridPen, 190, m_intRowY, 787, m_intRowY);
            m_rcfContent.X = 190;
            m_rcfContent.Width = 120;
            m_rcfContent.Y = m_intRowY - 27;
            e.Graphics.DrawString("开始吸烟年龄", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 310, m_intRowY, 310, m_intRowY + 25);
            m_rcfContent.X = 310;
            m_rcfContent.Width = 100;
            e.Graphics.DrawString("      岁", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            // The starting age is skipped for status 0 and status 1. Any other status prints the
            // age as stored, including 0.
            if (this.m_objCurrentRecordContent.m_intXYZK_INT == 0)
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            }
            else
            {
                if (this.m_objCurrentRecordContent.m_intXYZK_INT != 1)
                {
                    e.Graphics.DrawString(this.m_objCurrentRecordContent.m_intKSXYNL_INT.ToString(), m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                }
            }

            e.Graphics.DrawLine(m_GridPen, 410, m_intRowY, 410, m_intRowY + 25);
            m_rcfContent.X = 410;
            m_rcfContent.Width = 120;
            e.Graphics.DrawString("戒烟年龄", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 530, m_intRowY, 530, m_intRowY + 25);
            m_rcfContent.X = 530;
            m_rcfContent.Width = 257;
            e.Graphics.DrawString("                     岁", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            // The quitting age prints only for status 2, again with no zero check.
            if (this.m_objCurrentRecordContent.m_intXYZK_INT == 2)
                e.Graphics.DrawString(this.m_objCurrentRecordContent.m_intJYNL_INT.ToString(), m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);


            m_intRowY = m_intRowY + 25;
            e.Graphics.DrawLine(m_GridPen, 190, m_intRowY, 787, m_intRowY);
            // X 181 and Width 140 center this longer label at 251, over the 190 to 310 cell.
            m_rcfContent.X = 181;
            m_rcfContent.Width = 140;
            m_rcfContent.Y = m_intRowY - 27;
            e.Graphics.DrawString("每周被动吸烟情况", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 310, m_intRowY, 310, m_intRowY + 25);
            m_rcfContent.Width = 430;
            m_rcfContent.X = 190 + 10;
            e.Graphics.DrawString("1 几乎没有  2 有，为几天/周  ", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            m_rcfContent.X = 740;
            m_rcfContent.Width = 47;
            e.Graphics.DrawString("□天", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            // Passive smoking marks the chosen option with a tick over the printed list instead of
            // writing a code. Value 1 is ticked at center 515 (X 300, Width 430) and value 2 at
            // 605. The day count goes over the box at center 755.5, raised 3 units. Y is not
            // restored afterwards; the next block sets Y itself.
            if (this.m_objCurrentRecordContent.m_intMZBDXY_INT != 0)
            {
                if (this.m_objCurrentRecordContent.m_intMZBDXY_INT == 1)
                {
                    m_rcfContent.X = 300;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                }
                else if (this.m_objCurrentRecordContent.m_intMZBDXY_INT == 2)
                {
                    m_rcfContent.X = 390;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                }
                if (this.m_objCurrentRecordContent.m_intMZBDXYTS_INT != 0)
                {
                    m_rcfContent.X = 740 - 8;
                    m_rcfContent.Y = m_rcfContent.Y - 3;
                    e.Graphics.DrawString(this.m_objCurrentRecordContent.m_intMZBDXYTS_INT.ToString(), m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                }
            }

            m_intRowY = m_intRowY + 25;
            e.Graphics.DrawLine(m_GridPen, 90, m_intRowY, 787, m_intRowY);
            m_rcfContent.X = 90;
            m_rcfContent.Width = 100;
            m_rcfContent.Y = m_intRowY + 10;
            // The drinking label is centered at rowY + 60 over its five sub-rows (Y + 10, Height
            // 100). Rows in this block use Y = rowY - 35, which centers text at rowY + 15.
            m_rcfContent.Height = 100;
            e.Graphics.DrawString("饮酒情况", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 190, m_intRowY, 190, m_intRowY + 25 + 100);
            m_strContent = string.Empty;
            m_rcfContent.X = 190;
            m_rcfContent.Width = 120;
            m_rcfContent.Y = m_intRowY - 35;
            e.Graphics.DrawString("饮酒频率", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 310, m_intRowY, 310, m_intRowY + 25);
            m_rcfContent.X = 310;
            m_rcfContent.Width = 430;
            m_rcfContent.X = 190 + 35;
            e.Graphics.DrawString("1 从不   2 偶尔    3 经常   4 每天 ", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 740, m_intRowY, 740, m_intRowY + 25);
            m_rcfContent.X = 740;
            m_rcfContent.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            // Frequency codes 1 to 4 print as that digit, and other values print blank.
            if (this.m_objCurrentRecordContent.m_intYJPL_INT != 0)
            {
                if (this.m_objCurrentRecordContent.m_intYJPL_INT == 1)
                {
                    m_strContent = "1";
                }
                if (this.m_objCurrentRecordContent.m_intYJPL_INT == 2)
                {
                    m_strContent = "2";
                }
                if (this.m_objCurrentRecordContent.m_intYJPL_INT == 3)
                {
                    m_strContent = "3";
                }
                if (this.m_objCurrentRecordContent.m_intYJPL_INT == 4)
                {
                    m_strContent = "4";
                }
            }
            else
            {
                m_strContent = "";
            }
            e.Graphics.DrawString(m_strContent, m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            m_strContent = string.Empty;


            m_intRowY = m_intRowY + 25;
            e.Graphics.DrawLine(m_GridPen, 190, m_intRowY, 787, m_intRowY);
            m_rcfContent.X = 190;
            m_rcfContent.Width = 120;
            m_rcfContent.Y = m_intRowY - 35;
            e.Graphics.DrawString("日饮酒量", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 310, m_intRowY, 310, m_intRowY + 25);
            m_rcfContent.X = 310;
            m_rcfContent.Width = 477;
            m_rcfContent.X = 190 - 40;
            e.Graphics.DrawString("平均              两", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            // For frequency 0 or 1 the amount stays blank. For any other frequency the stored
            // amount prints, including 0. Four leading spaces shift the number right inside the
            // centered template, so it lands in the gap after 平均.
            if (this.m_objCurrentRecordContent.m_intYJPL_INT != 0)
            {
                if (this.m_objCurrentRecordContent.m_intYJPL_INT == 1)
                {
                    m_strContent = "";
                }
                else
                {
                    m_strContent = this.m_objCurrentRecordContent.m_intRYJL_INT.ToString();
                }
            }
            else
            {
                m_strContent = "";
            }
            e.Graphics.DrawString("    " + m_strContent, m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            m_strContent = string.Empty;

            m_intRowY = m_intRowY + 25;
            e.Graphics.DrawLine(m_GridPen, 190, m_intRowY, 787, m_intRowY);
            m_rcfContent.X = 190;
            m_rcfContent.Width = 120;
            m_rcfContent.Y = m_intRowY - 35;
            e.Graphics.DrawString("是否戒酒", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 310, m_intRowY, 310, m_intRowY + 25);
            m_rcfContent.X = 310;
            m_rcfContent.Width = 430;
            m_rcfContent.X = 190 + 68;
            e.Graphics.DrawString("1 未戒酒   2 已戒酒，戒酒年龄：__________岁", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            // The quitting age prints only when the answer is 2 and the age is nonzero, centered
            // at 585 (X 370, Width 430) over the blank.
            if (this.m_objCurrentRecordContent.m_intSFJJ_INT == 2)
            {
                if (this.m_objCurrentRecordContent.m_intJJNL_INT != 0)
                {
                    m_rcfContent.X = 190 + 180;
                    e.Graphics.DrawString(this.m_objCurrentRecordContent.m_intJJNL_INT.ToString(), m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                }
            }

            e.Graphics.DrawLine(m_GridPen, 740, m_intRowY, 740, m_intRowY + 25);
            m_rcfContent.X = 740;
            m_rcfContent.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            // Frequency 0 leaves the box with the empty m_strContent from before, and frequency 1
            // blanks it. Otherwise an answer of 1 prints 1, and any other answer, 0 included,
            // prints 2.
            if (this.m_objCurrentRecordContent.m_intYJPL_INT != 0)
            {
                if (this.m_objCurrentRecordContent.m_intYJPL_INT == 1)
                {
                    m_strContent = "";
                }
                else
                {
                    if (this.m_objCurrentRecordContent.m_intSFJJ_INT == 1)
                        m_strContent = "1";
                    else
                        m_strContent = "2";
                }
            }
            e.Graphics.DrawString(m_strContent, m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            m_strContent = string.Empty;
            // Starting age and drunkenness in the past year share this sub-row, split at 410 and
            // again at 620.
            m_intRowY = m_intRowY + 25;
            e.Graphics.DrawLine(m_GridPen, 190, m_intRowY, 787, m_intRowY);

            m_rcfContent.X = 190;
            m_rcfContent.Width = 120;
            m_rcfContent.Y = m_intRowY - 35;
            e.Graphics.DrawString("开始饮酒年龄", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 310, m_intRowY, 310, m_intRowY + 25);
            m_rcfContent.X = 310;
            m_rcfContent.Width = 100;
            e.Graphics.DrawString("      岁", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            // The starting age shows only for a frequency of 2 or higher with a nonzero age.
            if (this.m_objCurrentRecordContent.m_intYJPL_INT != 0)
            {
                if (this.m_objCurrentRecordContent.m_intYJPL_INT == 1)
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                }
                else
                {
                    if (this.m_objCurrentRecordContent.m_intKSYJNL_INT != 0)
                        e.Graphics.DrawString(this.m_objCurrentRecordContent.m_intKSYJNL_INT.ToString(), m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                }
            }

            e.Graphics.DrawLine(m_GridPen, 410, m_intRowY, 410, m_intRowY + 25);
            m_rcfContent.X = 410;
            m_rcfContent.Width = 210;
            e.Graphics.DrawString("近一年内是否曾醉酒", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 620, m_intRowY, 620, m_intRowY + 25);
            m_rcfContent.X = 620;
            m_rcfContent.Width = 120;
            e.Graphics.DrawString("1  是   2  否   ", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 740, m_intRowY, 740, m_intRowY + 25);
            m_rcfContent.X = 740;
            m_rcfContent.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            // Drunkenness prints only when the person drinks (frequency not 0 or 1) and the answer
            // is 1 or 2; every other case leaves the box empty.
            if (this.m_objCurrentRecordContent.m_intYJPL_INT != 0)
            {
                if (this.m_objCurrentRecordContent.m_intYJPL_INT == 1)
                {
                    m_strContent = "";
                }
                else
                {
                    if (this.m_objCurrentRecordContent.m_intJYNNSFCZJ_INT != 0)
                    {
                        if (this.m_objCurrentRecordContent.m_intJYNNSFCZJ_INT == 1)
                        {
                            m_strContent = "1";
                        }
                        if (this.m_objCurrentRecordContent.m_intJYNNSFCZJ_INT == 2)
                        {
                            m_strContent = "2";
                        }
                    }
                }
            }
            else
            {
                m_strContent = "";
            }
            e.Graphics.DrawString(m_strContent, m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);


            m_strContent = string.Empty;
            // Drink-type row: a fixed option list with a short blank after option 5, then two
            // answer boxes.
            m_intRowY = m_intRowY + 25;
            e.Graphics.DrawLine(m_GridPen, 190, m_intRowY, 787, m_intRowY);
            m_rcfContent.X = 190;
            m_rcfContent.Width = 120;
            m_rcfContent.Y = m_intRowY - 35;
            e.Graphics.DrawString("饮酒种类", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 310, m_intRowY, 310, m_intRowY + 25);
            m_rcfContent.X = 310;
            m_rcfContent.Width = 430;
            e.Graphics.DrawString("1 白酒   2 啤酒   3 红酒   4 黄酒   5 其他_______", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            if (this.m_objCurrentRecordContent.m_intYJPL_INT != 0)
            {
                if (this.m_objCurrentRecordContent.m_intYJPL_INT == 1)
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                }
                else
                {
                    // Index 4 is option 5, 其他. m_strYJZL_VCHR, when not null, must hold at least
                    // five characters whenever the frequency is neither 0 nor 1.
                    if (this.m_objCurrentRecordContent.m_strYJZL_VCHR != null && this.m_objCurrentRecordContent.m_strYJZL_VCHR[4] == '1')
                    {
                        // The other-drink text is drawn left-aligned from x 660 in a box 100 wide.
                        // The shared format is then set back to centered.
                        if (this.m_objCurrentRecordContent.m_strYJZLQT_VCHR != null)
                        {
                            m_rcfContent.X = 310 + 350;
                            m_rcfContent.Width = 120 - 20;
                            m_strFormat.Alignment = StringAlignment.Near;
                            m_strFormat.LineAlignment = StringAlignment.Center;
                            e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strYJZLQT_VCHR ?? "", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                            m_strFormat.Alignment = StringAlignment.Center;
                            m_strFormat.LineAlignment = StringAlignment.Center;
                        }
                    }
                }
            }
            e.Graphics.DrawLine(m_GridPen, 740, m_intRowY, 740, m_intRowY + 25);
            m_rcfContent.X = 740;
            m_rcfContent.Width = 47;
            e.Graphics.DrawString("□/□", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            if (this.m_objCurrentRecordContent.m_intYJPL_INT != 0)
            {
                if (this.m_objCurrentRecordContent.m_intYJPL_INT == 1)
                {
                    m_strContent = "";
                }
                else
                {
                    if (this.m_objCurrentRecordContent.m_strYJZL_VCHR != null)
                    {
                        // Up to two selected drink codes go into the two boxes. iPos counts the
                        // codes printed, and the loop stops once two are printed. X = 707 + 22 *
                        // iPos with Width 47 centers them at 752.5 and 774.5. Y is raised one unit
                        // for these and set back to rowY - 35 after the loop.
                        int iPos = 1;
                        m_rcfContent.Y = m_intRowY - 36;
                        for (int i = 1; i <= 5; i++)
                        {
                            if (this.m_objCurrentRecordContent.m_strYJZL_VCHR[i - 1] == '1')
                            {
                                m_rcfContent.X = 707 + iPos * 21 + iPos;
                                iPos++;
                                e.Graphics.DrawString(i.ToString(), m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                            }
                            if (iPos == 3)
                            {
                                break;
                            }
                        }
                        m_rcfContent.Y = m_intRowY - 35;
                    }
                }
            }

            m_intRowY = m_intRowY + 25;
            e.Graphics.DrawLine(m_GridPen, 90, m_intRowY, 787, m_intRowY);
            m_rcfContent.X = 90;
            m_rcfContent.Width = 100;
            m_rcfContent.Y = m_intRowY;
            // The occupational-exposure label is centered at rowY + 50 over its four sub-rows, and
            // sub-row text uses Y = rowY - 35 to center at rowY + 15.
            m_rcfContent.Height = 100;
            e.Graphics.DrawString("职业暴露\n\n情   况", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 190, m_intRowY, 190, m_intRowY + 25 + 75);
            m_strContent = string.Empty;
            m_rcfContent.X = 190;
            m_rcfContent.Width = 550;
            m_rcfContent.Y = m_intRowY - 35;
            e.Graphics.DrawString("1 无  2 有 (具体职业 ____________________________ 从业时间 ________ 年)", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            // The occupation and years are filled in only for answer 2. Each is drawn left-aligned
            // in a box 100 wide, starting at 390 and at 655, and the format is set back to
            // centered after each.
            if (this.m_objCurrentRecordContent.m_intZYBLQK_INT != 0)
            {
                if (this.m_objCurrentRecordContent.m_intZYBLQK_INT == 2)
                {
                    if (this.m_objCurrentRecordContent.m_strJTZY_VCHR != null)
                    {
                        m_rcfContent.X = 390;
                        m_rcfContent.Width = 120 - 20;
                        m_strFormat.Alignment = StringAlignment.Near;
                        m_strFormat.LineAlignment = StringAlignment.Center;
                        e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strJTZY_VCHR ?? "", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                        m_strFormat.Alignment = StringAlignment.Center;
                        m_strFormat.LineAlignment = StringAlignment.Center;
                    }
                    if (this.m_objCurrentRecordContent.m_intCYSJ_INT != 0)
                    {
                        m_rcfContent.X = 655;
                        m_rcfContent.Width = 120 - 20;
                        m_strFormat.Alignment = StringAlignment.Near;
                        m_strFormat.LineAlignment = StringAlignment.Center;
                        e.Graphics.DrawString(this.m_objCurrentRecordContent.m_intCYSJ_INT.ToString() ?? "", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                        m_strFormat.Alignment = StringAlignment.Center;
                        m_strFormat.LineAlignment = StringAlignment.Center;
                    }
                }
            }

            e.Graphics.DrawLine(m_GridPen, 740, m_intRowY, 740, m_intRowY + 25);
            m_rcfContent.X = 740;
            m_rcfContent.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            // Answer 1 prints 1, any other nonzero value prints 2, and zero prints blank.
            if (this.m_objCurrentRecordContent.m_intZYBLQK_INT != 0)
            {
                if (this.m_objCurrentRecordContent.m_intZYBLQK_INT == 1)
                {
                    m_strContent = "1";
                }
                else
                {
                    m_strContent = "2";
                }
            }
            else
            {
                m_strContent = "";
            }
            e.Graphics.DrawString(m_strContent, m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            m_strContent = string.Empty;

            m_intRowY = m_intRowY + 25;
            m_rcfContent.X = 190;
            m_rcfContent.Width = 550;
            m_rcfContent.Y = m_intRowY - 35;
            e.Graphics.DrawString("毒物种类  化学品 ___________________  防护措施  1 无  2 有  ____________ ", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            // The chemical name prints for any nonzero exposure answer, 1 included, centered at
            // 355 (X 80, Width 550). The protective-measure text is drawn left-aligned from 640
            // only when the measure answer is 2.
            if (this.m_objCurrentRecordContent.m_intZYBLQK_INT != 0)
            {
                m_rcfContent.X = 80;
                e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strHXP_VCHR ?? "", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                if (this.m_objCurrentRecordContent.m_intHXPFHCS_INT == 2)
                {
                    m_rcfContent.X = 640;
                    m_strFormat.Alignment = StringAlignment.Near;
                    m_strFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strHXPFHCS_VCHR ?? "", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                    m_strFormat.Alignment = StringAlignment.Center;
                    m_strFormat.LineAlignment = StringAlignment.Center;
                }
            }

            e.Graphics.DrawLine(m_GridPen, 740, m_intRowY, 740, m_intRowY + 25);
            m_rcfContent.X = 740;
            m_rcfContent.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            // Measure answers 1 and 2 print as digits. Other values print blank because
            // m_strContent was emptied after the previous box.
            if (this.m_objCurrentRecordContent.m_intZYBLQK_INT != 0)
            {
                if (this.m_objCurrentRecordContent.m_intHXPFHCS_INT == 1)
                {
                    m_strContent = "1";
                }
                if (this.m_objCurrentRecordContent.m_intHXPFHCS_INT == 2)
                {
                    m_strContent = "2";
                }
            }
            else
            {
                m_strContent = "";
            }
            e.Graphics.DrawString(m_strContent, m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            m_strContent = string.Empty;

            m_intRowY = m_intRowY + 25;
            m_rcfContent.X = 190;
            m_rcfContent.Width = 550;
            m_rcfContent.Y = m_intRowY - 35;
            // The toxic-substance and radiation rows repeat the chemical row: template centered at
            // 500, name centered at 355, and measure text left-aligned from 630 when the answer is
            // 2.
            m_rcfContent.X = 190 + 35;
            e.Graphics.DrawString("毒  物 ___________________ 防护措施  1 无  2 有 ____________ ", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            if (this.m_objCurrentRecordContent.m_intZYBLQK_INT != 0)
            {
                m_rcfContent.X = 80;
                e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strDW_VCHR ?? "", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                if (this.m_objCurrentRecordContent.m_intDWFHCS_INT == 2)
                {
                    m_rcfContent.X = 630;
                    m_strFormat.Alignment = StringAlignment.Near;
                    m_strFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strDWFHCS_VCHR ?? "", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                    m_strFormat.Alignment = StringAlignment.Center;
                    m_strFormat.LineAlignment = StringAlignment.Center;
                }
            }
            e.Graphics.DrawLine(m_GridPen, 740, m_intRowY, 740, m_intRowY + 25);
            m_rcfContent.X = 740;
            m_rcfContent.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            if (this.m_objCurrentRecordContent.m_intZYBLQK_INT != 0)
            {
                if (this.m_objCurrentRecordContent.m_intDWFHCS_INT == 1)
                {
                    m_strContent = "1";
                }
                if (this.m_objCurrentRecordContent.m_intDWFHCS_INT == 2)
                {
                    m_strContent = "2";
                }
            }
            else
            {
                m_strContent = "";
            }
            e.Graphics.DrawString(m_strContent, m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            m_strContent = string.Empty;

            m_intRowY = m_intRowY + 25;
            m_rcfContent.X = 190;
            m_rcfContent.Width = 550;
            m_rcfContent.Y = m_intRowY - 35;
            m_rcfContent.X = 190 + 35;
            e.Graphics.DrawString("射  线 ___________________ 防护措施  1 无  2 有 ____________ ", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            if (this.m_objCurrentRecordContent.m_intZYBLQK_INT != 0)
            {
                m_rcfContent.X = 80;
                e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strSX_VCHR ?? "", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                if (this.m_objCurrentRecordContent.m_intSXFHCS_INT == 2)
                {
                    m_rcfContent.X = 630;
                    m_strFormat.Alignment = StringAlignment.Near;
                    m_strFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strSXFHCS_VCHR ?? "", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                    m_strFormat.Alignment = StringAlignment.Center;
                    m_strFormat.LineAlignment = StringAlignment.Center;
                }
            }

            e.Graphics.DrawLine(m_GridPen, 740, m_intRowY, 740, m_intRowY + 25);
            m_rcfContent.X = 740;
            m_rcfContent.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            if (this.m_objCurrentRecordContent.m_intZYBLQK_INT != 0)
            {
                if (this.m_objCurrentRecordContent.m_intSXFHCS_INT == 1)
                {
                    m_strContent = "1";
                }
                if (this.m_objCurrentRecordContent.m_intSXFHCS_INT == 2)
                {
                    m_strContent = "2";
                }
            }
            else
            {
                m_strContent = "";
            }
            e.Graphics.DrawString(m_strContent, m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            // Organ-function section. Its label is centered over 150 units (six rows), and the
            // divider at 90 runs 149.
            m_intRowY = m_intRowY + 25;
            e.Graphics.DrawLine(m_GridPen, 40, m_intRowY, 787, m_intRowY);
            m_rcfContent.X = 40;
            m_rcfContent.Y = m_intRowY;
            m_rcfContent.Width = 50;
            m_rcfContent.Height = 150;
            e.Graphics.DrawString("脏\n\n器\n\n功\n\n能", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);


            e.Graphics.DrawLine(m_GridPen, 90, m_intRowY, 90, m_intRowY + 25 + 124);
            m_rcfContent.X = 90;
            m_rcfContent.Width = 100;
            m_rcfContent.Y = m_intRowY;
            // The oral label is centered at rowY + 45 over the lips, teeth and pharynx sub-rows. Y
            // = rowY - 30 with Height 90 centers sub-row text at rowY + 15.
            m_rcfContent.Height = 90;
            e.Graphics.DrawString("口  腔", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 190, m_intRowY, 190, m_intRowY + 25 + 50);
            m_strContent = string.Empty;
            m_rcfContent.X = 190;
            m_rcfContent.Width = 550;
            m_rcfContent.Y = m_intRowY - 30;
            m_rcfContent.X = 50 + 25;
            e.Graphics.DrawString(" 口唇  1 红润  2 苍白 3 发干 4 皲裂 5 疱疹", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 740, m_intRowY, 740, m_intRowY + 25);
            m_rcfContent.X = 740;
            m_rcfContent.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            // Lip codes 1 to 5 print as that digit, and any other nonzero value prints blank.
            if (this.m_objCurrentRecordContent.m_intKC_INT != 0)
            {
                if (this.m_objCurrentRecordContent.m_intKC_INT == 1)
                {
                    m_strContent = "1";
                }
                else if (this.m_objCurrentRecordContent.m_intKC_INT == 2)
                {
                    m_strContent = "2";
                }
                else if (this.m_objCurrentRecordContent.m_intKC_INT == 3)
                {
                    m_strContent = "3";
                }
                else if (this.m_objCurrentRecordContent.m_intKC_INT == 4)
                {
                    m_strContent = "4";
                }
                else if (this.m_objCurrentRecordContent.m_intKC_INT == 5)
                {
                    m_strContent = "5";
                }
            }
            else
            {
                m_strContent = "";
            }
            e.Graphics.DrawString(m_strContent, m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            m_strContent = string.Empty;

            m_intRowY = m_intRowY + 25;
            e.Graphics.DrawLine(m_GridPen, 190, m_intRowY, 787, m_intRowY);
            m_rcfContent.X = 190;
            m_rcfContent.Width = 550;
            m_rcfContent.Y = m_intRowY - 30;
            m_rcfContent.X = 50 + 50 + 40;
            e.Graphics.DrawString("齿列 1 正常  2 缺齿   十   3 龋齿   十   4 义齿(假牙)   十  ", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            // m_strCL_CHR is read as four flags: index 0 normal, 1 missing teeth, 2 caries, 3
            // dentures. It must not be null, and only a length of exactly 4 prints anything. For
            // each abnormal flag that is set, four position strings print in a two-by-two layout
            // around that option's 十 mark. The upper pair centers at rowY + 7 and the lower pair
            // at rowY + 22 (Height 90 with Y at rowY - 38 and rowY - 23).
            if (m_objCurrentRecordContent.m_strCL_CHR.Length == 4)
            {
                if (this.m_objCurrentRecordContent.m_strCL_CHR[1] == '1')
                {
                    // With Width 550, the missing-teeth positions center at x 360 and 380.
                    m_rcfContent.X = 190 - 105;
                    m_rcfContent.Y = m_intRowY - 38;
                    e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strQUEC1_VCHR ?? "", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                    m_rcfContent.X = 210 - 105;
                    m_rcfContent.Y = m_intRowY - 38;
                    e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strQUEC2_VCHR ?? "", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                    m_rcfContent.X = 190 - 105;
                    m_rcfContent.Y = m_intRowY - 23;
                    e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strQUEC3_VCHR ?? "", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                    m_rcfContent.X = 210 - 105;
                    m_rcfContent.Y = m_intRowY - 23;
                    e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strQUEC4_VCHR ?? "", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                }
                if (this.m_objCurrentRecordContent.m_strCL_CHR[2] == '1')
                {
                    // Caries positions center at x 460 and 485.
                    m_rcfContent.X = 190 - 5;
                    m_rcfContent.Y = m_intRowY - 38;
                    e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strQUC1_VCHR ?? "", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                    m_rcfContent.X = 210;
                    m_rcfContent.Y = m_intRowY - 38;
                    e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strQUC2_VCHR ?? "", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                    m_rcfContent.X = 190 - 5;
                    m_rcfContent.Y = m_intRowY - 23;
                    e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strQUC3_VCHR ?? "", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                    m_rcfContent.X = 210;
                    m_rcfContent.Y = m_intRowY - 23;
                    e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strQUC4_VCHR ?? "", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                }
                if (this.m_objCurrentRecordContent.m_strCL_CHR[3] == '1')
                {
                    // Denture positions center at x 610 and 630.
                    m_rcfContent.X = 190 + 145;
                    m_rcfContent.Y = m_intRowY - 38;
                    e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strCLYC1_VCHR ?? "", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                    m_rcfContent.X = 210 + 145;
                    m_rcfContent.Y = m_intRowY - 38;
                    e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strCLYC2_VCHR ?? "", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                    m_rcfContent.X = 190 + 145;
                    m_rcfContent.Y = m_intRowY - 23;
                    e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strCLYC3_VCHR ?? "", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                    m_rcfContent.X = 210 + 145;
                    m_rcfContent.Y = m_intRowY - 23;
                    e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strCLYC4_VCHR ?? "", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
                }
            }
            e.Graphics.DrawLine(m_GridPen, 740, m_intRowY, 740, m_intRowY + 25);
            m_rcfContent.X = 740;
            m_rcfContent.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            // The box shows 1 alone when the normal flag is set, whatever the other flags hold.
            // Otherwise the abnormal codes are joined in order, so flags 0110 print 23.
            if (this.m_objCurrentRecordContent.m_strCL_CHR.Length == 4)
            {
                if (this.m_objCurrentRecordContent.m_strCL_CHR[0] == '1')
                {
                    m_strContent = "1";
                }
                else
                {
                    if (this.m_objCurrentRecordContent.m_strCL_CHR[1] == '1')
                    {
                        m_strContent = m_strContent + "2";
                    }
                    if (this.m_objCurrentRecordContent.m_strCL_CHR[2] == '1')
                    {
                        m_strContent = m_strContent + "3";
                    }
                    if (this.m_objCurrentRecordContent.m_strCL_CHR[3] == '1')
                    {
                        m_strContent = m_strContent + "4";
                    }
                }
            }
            else
            {
                m_strContent = "";
            }
            e.Graphics.DrawString(m_strContent, m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            m_strContent = string.Empty;

            m_intRowY = m_intRowY + 25;
            e.Graphics.DrawLine(m_GridPen, 190, m_intRowY, 787, m_intRowY);
            m_rcfContent.Width = 550;
            m_rcfContent.Y = m_intRowY - 30;
            // X 60 with Width 550 centers the pharynx list at 335.
            m_rcfContent.X = 60;
            e.Graphics.DrawString("咽部 1 无充血 2 充血  3 淋巴滤泡增生 ", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);


            e.Graphics.DrawLine(m_GridPen, 740, m_intRowY, 740, m_intRowY + 25);
            m_rcfContent.X = 740;
            m_rcfContent.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            // Pharynx codes 1 to 3 print as that digit, and other values print blank.
            if (this.m_objCurrentRecordContent.m_intYB_INT != 0)
            {
                if (this.m_objCurrentRecordContent.m_intYB_INT == 1)
                {
                    m_strContent = "1";
                }
                else if (this.m_objCurrentRecordContent.m_intYB_INT == 2)
                {
                    m_strContent = "2";
                }
                else if (this.m_objCurrentRecordContent.m_intYB_INT == 3)
                {
                    m_strContent = "3";
                }
            }
            else
            {
                m_strContent = "";
            }
            e.Graphics.DrawString(m_strContent, m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            m_intRowY = m_intRowY + 25;
            e.Graphics.DrawLine(m_GridPen, 90, m_intRowY, 787, m_intRowY);
            m_rcfContent.X = 90;
            m_rcfContent.Width = 100;
            m_rcfContent.Y = m_intRowY - 30;
            e.Graphics.DrawString("视  力", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 190, m_intRowY, 190, m_intRowY + 25);
            m_rcfContent.X = 190;
            m_rcfContent.Width = 550 + 47;
            e.Graphics.DrawString("1 左眼 __________   右眼_________  (矫正视力：左眼 _________   右眼________ )", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            // Uncorrected vision values print with no zero check, so an eye with no recorded value
            // prints 0. With Width 597 the left eye centers at 268.5 (X -30) and the right eye at
            // 418.5 (X 120). Corrected values print only when nonzero, centered at 618.5 and
            // 738.5.
            m_rcfContent.X = -30;
            e.Graphics.DrawString(this.m_objCurrentRecordContent.m_fltZYSL_INT.ToString(), m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            m_rcfContent.X = 120;
            e.Graphics.DrawString(this.m_objCurrentRecordContent.m_fltYYSL_INT.ToString(), m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            if (this.m_objCurrentRecordContent.m_fltZYJZSL_INT != 0)
            {
                m_rcfContent.X = 320;
                e.Graphics.DrawString(this.m_objCurrentRecordContent.m_fltZYJZSL_INT.ToString(), m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            }
            if (this.m_objCurrentRecordContent.m_fltYYJZSL_INT != 0)
            {
                m_rcfContent.X = 440;
                e.Graphics.DrawString(this.m_objCurrentRecordContent.m_fltYYJZSL_INT.ToString(), m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            }
            m_strContent = string.Empty;


            m_intRowY = m_intRowY + 25;
            e.Graphics.DrawLine(m_GridPen, 90, m_intRowY, 787, m_intRowY);
            m_rcfContent.X = 90;
            m_rcfContent.Width = 100;
            m_rcfContent.Y = m_intRowY - 30;
            e.Graphics.DrawString("听  力", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 190, m_intRowY, 190, m_intRowY + 25);
            m_rcfContent.Width = 550;
            // X 30 with Width 550 centers the hearing options at 305.
            m_rcfContent.X = 190 - 160;
            e.Graphics.DrawString("1 听见  2 听不清  3 无法听见 ", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 740, m_intRowY, 740, m_intRowY + 25);
            m_rcfContent.X = 740;
            m_rcfContent.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            // Hearing codes 1 to 3 print as that digit, and other values print blank.
            if (this.m_objCurrentRecordContent.m_intTL_INT != 0)
            {
                if (this.m_objCurrentRecordContent.m_intTL_INT == 1)
                {
                    m_strContent = "1";
                }
                else if (this.m_objCurrentRecordContent.m_intTL_INT == 2)
                {
                    m_strContent = "2";
                }
                else if (this.m_objCurrentRecordContent.m_intTL_INT == 3)
                {
                    m_strContent = "3";
                }
            }
            else
            {
                m_strContent = "";
            }
            e.Graphics.DrawString(m_strContent, m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            m_strContent = string.Empty;


            m_intRowY = m_intRowY + 25;
            e.Graphics.DrawLine(m_GridPen, 90, m_intRowY, 787, m_intRowY);
            m_rcfContent.X = 90;
            m_rcfContent.Width = 100;
            m_rcfContent.Y = m_intRowY - 30;
            e.Graphics.DrawString("运动能力", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 190, m_intRowY, 190, m_intRowY + 25);
            m_rcfContent.Width = 550;
            // X 88 centers the motor-ability options at 363.
            m_rcfContent.X = 88;
            e.Graphics.DrawString("1 可顺利完成  2 无法独立完成其中任何一个动作 ", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            e.Graphics.DrawLine(m_GridPen, 740, m_intRowY, 740, m_intRowY + 25);
            m_rcfContent.X = 740;
            m_rcfContent.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);
            if (this.m_objCurrentRecordContent.m_intYDGN_INT != 0)
            {
                if (this.m_objCurrentRecordContent.m_intYDGN_INT == 1)
                {
                    m_strContent = "1";
                }
                else if (this.m_objCurrentRecordContent.m_intYDGN_INT == 2)
                {
                    m_strContent = "2";
                }
            }
            else
            {
                m_strContent = "";
            }
            e.Graphics.DrawString(m_strContent, m_fotContentFont, m_slbBrush, m_rcfContent, m_strFormat);

            // Setting HasMorePages to true makes the print system raise the PrintPage event again
            // for a following page; this method itself never ends the print job.
            e.HasMorePages = true;
        }
    }
}
