/*
 * Paints one page of a health checkup form onto the Graphics of a PrintPageEventArgs. The resident
 * header comes from m_objCurrentInhabitantVO and every filled-in value comes from
 * m_objCurrentRecordContent. A single running y coordinate, top, moves down in 25-unit grid rows
 * from 100 to 1050, and each row is drawn relative to where the previous one stopped, so inserting
 * or reordering a row shifts everything below it. One RectangleF and one centering StringFormat
 * are reused for all text: a cell is placed by moving that rectangle, and its height carries over
 * between cells until it is reassigned. Numeric values of zero and null strings count as unfilled
 * and print blank, and the page ends by setting HasMorePages to true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace jalmeDor.CommunitySystem
{
    public partial class clsCheckUpRecordPrintTool_PS : infPrintTool
    {
        /// <summary>
        /// Reads the class's fonts, brush, grid pen and both record objects without any null check,
        /// so all of them must be assigned before the print job raises PrintPage. The method draws
        /// every cell at a fixed coordinate and does no measuring beyond the header, so long values
        /// simply overflow their cells.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // top is the y of the upper edge of the row being drawn and only ever grows; left is
            // used only to center the title.
            int top = 30;
            int left = 0;

            // The title is measured in the title font so it can be centered. With a measured width
            // of 200, left = 373 - 100 = 273 and the text starts at 40 + 273 = 313, which puts its
            // middle at 413, the horizontal center of the 40 to 787 frame.
            SizeF sizfMeasureString = e.Graphics.MeasureString("健康体检表", m_fotTitleFont);
            left = (int)(373 - sizfMeasureString.Width / 2);
            e.Graphics.DrawString("健康体检表", m_fotTitleFont, m_slbBrush, 40 + left, top);

            // The name/code header line sits 50 below the title, at y 80.
            top += 50;
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, 40, top);
            // The resident code is right-aligned by measuring it first. A width of 150 gives x =
            // 787 - 150 - 20 = 617, so the text ends 20 units inside the frame's right edge
            // whatever the code's length.
            sizfMeasureString = e.Graphics.MeasureString("居民编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont);
            e.Graphics.DrawString("居民编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont, m_slbBrush, 787 - sizfMeasureString.Width - 20, top);

            // The grid starts at y 100.
            top += 20;
            // The outer frame spans x 40 to 787 and y 100 to 1050. Every row below must fit this
            // height, and the last row ends exactly at 1050, so adding a row means growing this
            // rectangle or removing another.
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle(40, top, 747, 950));

            // rectArea is the layout box for nearly every DrawString below. Any property set for
            // one cell persists into the next unless it is overwritten, which matters most for
            // Height, because later cells rely on the height left by earlier ones.
            RectangleF rectArea = new RectangleF();
            rectArea.X = 40;
            rectArea.Y = top;
            rectArea.Width = 100;
            rectArea.Height = 25;

            // With both alignments centered, text lands in the middle of rectArea, so values are
            // positioned by moving or resizing the box rather than by giving a point. For example,
            // a box at X 80 and 300 wide centers its text at x 230.
            StringFormat sfmFormat = new StringFormat();
            sfmFormat.Alignment = StringAlignment.Center;
            sfmFormat.LineAlignment = StringAlignment.Center;
            //主检信息
            String strTemp = null;
            // strTemp usually carries the value for the left half of a row and strTemp1 the value
            // for the right half. Both are reset between rows so an old value cannot leak into a
            // later cell.
            String strTemp1 = null;

            rectArea.X = 40;
            e.Graphics.DrawString("体检日期", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // Every vertical separator in a single row is 25 units tall, matching the fixed row
            // height.
            e.Graphics.DrawLine(m_GridPen, 140, top, 140, top + 25);
            rectArea.X = 140;
            rectArea.Width = 300;
            // The checkup date is split into year, month and day, which are drawn separately over
            // a blank template. A default DateTime would print 1, 1 and 1.
            DateTime dTmpTime = m_objCurrentRecordContent.m_dtmCHECKUPDATE_DAT;
            int nYear = dTmpTime.Year;
            int nMonth = dTmpTime.Month;
            int nDay = dTmpTime.Day;
            // The template is centered in the 140 to 440 cell. The three numbers reuse the same
            // 300-wide box shifted to X 80, 130 and 180, so they center at x 230, 280 and 330 over
            // the template's gaps.
            e.Graphics.DrawString("    年    月    日", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            rectArea.X = 80;
            e.Graphics.DrawString(nYear.ToString(), m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            rectArea.X = 130;
            e.Graphics.DrawString(nMonth.ToString(), m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            rectArea.X = 180;
            e.Graphics.DrawString(nDay.ToString(), m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 440, top, 440, top + 25);

            rectArea.X = 440;
            rectArea.Width = 100;
            e.Graphics.DrawString("责任医生", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 540, top, 540, top + 25);

            // The doctor name is centered in the remaining 540 to 787 span; a null name draws
            // nothing.
            rectArea.X = 540;
            rectArea.Width = 247;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strCREATEDOCTORNAME_VCHR, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // The first row closes with a full-width rule at y 125.
            top += 25;
            e.Graphics.DrawLine(m_GridPen, 40, top, 787, top);

            // Column heading row: a 50-wide content column followed by a 697-wide item column that
            // reaches the frame edge at 787.
            rectArea.X = 40;
            rectArea.Y = top;
            rectArea.Width = 50;
            e.Graphics.DrawString("内容", m_fotSubTitleFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 90, top, 90, top + 25);

            rectArea.X = 90;
            rectArea.Width = 697;
            e.Graphics.DrawString("检查项目", m_fotSubTitleFont, m_slbBrush, rectArea, sfmFormat);
            strTemp = String.Empty;


            // The symptom block starts at y 150.
            top += 25;
            e.Graphics.DrawLine(m_GridPen, 40, top, 787, top);

            // The box is 100 tall, so the line-broken section label centers at top + 50, the
            // middle of the 100-unit symptom block. The divider beside it is drawn 99 units down.
            rectArea.X = 40;
            rectArea.Y = top;
            rectArea.Width = 50;
            rectArea.Height = 100;
            e.Graphics.DrawString("症\n\n状", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 90, top, 90, top + 25 + 74);

            // The box starts 10 above the row and is 100 tall, so the three-line option list
            // centers at top + 40, inside the 75-unit list area.
            rectArea.X = 90;
            rectArea.Width = 697;
            rectArea.Y = top - 10;
            e.Graphics.DrawString("1  无症状   2 头痛  3 头晕  4 心悸  5 胸闷 6 胸痛  7 慢性咳嗽  8 咳痰  9 呼吸困难 10 多饮\n11 多尿   12 体重下降   13 乏力   14 关节肿痛   15 视力模糊   16手脚麻木  17 消瘦  18 尿痛\n19 便秘  20 腹泻   21 恶心呕吐  22 眼花  23 耳鸣  24 其他__________________", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // The null check comes first, so the index is read only from a real string. A non-null
            // string must hold at least 25 characters, and a '1' at index 24 makes the free-text
            // entry print.
            if (m_objCurrentRecordContent.m_strZZ_VCHR != null && m_objCurrentRecordContent.m_strZZ_VCHR[24] == '1')
            {
                rectArea.Y = top + 5;
                // A box at X 310 and 697 wide centers the free text at about x 658.5, over the
                // blank line at the end of the option list.
                rectArea.X = 310;
                // A null free-text field is replaced by an empty string before trimming, so this
                // line prints nothing instead of failing.
                e.Graphics.DrawString((m_objCurrentRecordContent.m_strZZQT_VCHR ?? "").Trim().ToString(), m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            }

            // After the 75-unit list area, the summary row begins at y 225. Only 90 to 787 is
            // ruled because the section label column continues down.
            top += 75;
            e.Graphics.DrawLine(m_GridPen, 90, top, 787, top);

            rectArea.X = 90;
            rectArea.Width = 450;
            rectArea.Y = top - 35;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 540, top, 540, top + 25);

            rectArea.X = 540;
            rectArea.Width = 247;
            // Ten code boxes are printed on the right, and the loop below fills at most ten of
            // them.
            e.Graphics.DrawString("□/□/□/□/□/□/□/□/□/□", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);

            // Each character of the string is a flag, and the 1-based position of every '1' is
            // written into the next free box in order. A non-null string shorter than 25
            // characters throws IndexOutOfRangeException once the loop passes its end.
            if (m_objCurrentRecordContent.m_strZZ_VCHR != null)
            {
                int k = 1;
                for (int i = 0; i < 25; i++)
                {
                    if (m_objCurrentRecordContent.m_strZZ_VCHR[i] == '1' && k <= 10)
                    {
                        // Boxes step by 22. The left edge is 420 + 22k and the width is still 247,
                        // so code k centers at 543.5 + 22k: 565.5 for k = 1 and 763.5 for k = 10.
                        // A string with '1' at indices 1 and 4 prints "2" at 565.5 and "5" at
                        // 587.5, and the k <= 10 test drops any flags after the tenth.
                        rectArea.X = 420 + k * 20+k*2;
                        e.Graphics.DrawString((i + 1).ToString(), m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
                        k++;
                    }
                }
            }

            // The general-status block runs from 250 to 500. Its 250-tall label box centers the
            // label at y 375, the block's middle.
            top += 25;
            e.Graphics.DrawLine(m_GridPen, 40, top, 787, top);

            rectArea.X = 40;
            rectArea.Y = top;
            rectArea.Width = 50;
            rectArea.Height = 250;
            e.Graphics.DrawString("一\n\n般\n\n状\n\n况", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 90, top, 90, top + 25 + 224);
            strTemp = String.Empty;
            strTemp1 = String.Empty;

            rectArea.X = 90;
            rectArea.Width = 100;
            // The height is still 250, so the box is pulled up by 110 to center the label at top +
            // 15 (-110 + 125) inside this 25-unit row. Later rows use the same trick with whatever
            // height is current, so changing a height here moves text further down.
            rectArea.Y = top - 110;
            e.Graphics.DrawString("体温", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 190, top, 190, top + 25);

            rectArea.X = 190;
            rectArea.Width = 200;
            // The unit template's leading spaces push the unit symbol right, which leaves the box
            // center at x 290 free for the value drawn over it.
            e.Graphics.DrawString("                       ℃", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // Zero means not recorded, so a reading of exactly 0 prints blank. A float's ToString
            // follows the current culture, so the decimal separator depends on the machine's
            // regional settings.
            if (m_objCurrentRecordContent.m_fltTW_INT != 0)
            {
                strTemp = m_objCurrentRecordContent.m_fltTW_INT.ToString();
            }
            else
            {
                strTemp = "";
            }
            e.Graphics.DrawString(strTemp, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);

            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 390, top, 390, top + 25);

            rectArea.X = 390;
            rectArea.Width = 100;
            e.Graphics.DrawString("脉率", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 490, top, 490, top + 25);

            rectArea.X = 490;
            rectArea.Width = 297;
            e.Graphics.DrawString("                          次/分钟", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // The value under the pulse label is drawn centered at x 638.5 in the 490 to 787 box.
            // Zero leaves it blank.
            if (m_objCurrentRecordContent.m_intMB_INT != 0)
            {
                strTemp1 = m_objCurrentRecordContent.m_intMB_INT.ToString();
            }
            else
            {
                strTemp1 = "";
            }
            e.Graphics.DrawString(strTemp1, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);

            strTemp = String.Empty;
            // From y 275 the respiration and blood-pressure cells span two rows, so their dividers
            // at 190, 390 and 490 are drawn 50 units tall.
            top += 25;
            e.Graphics.DrawLine(m_GridPen, 90, top, 787, top);

            rectArea.X = 90;
            rectArea.Width = 100;
            // A height of 50 with Y at top centers the two-row labels at top + 25, on the border
            // between the two sub-rows.
            rectArea.Height = 50;
            rectArea.Y = top;
            e.Graphics.DrawString("呼吸频率", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 190, top, 190, top + 25 + 25);

            rectArea.X = 190;
            rectArea.Width = 200;
            rectArea.Y = top;
            e.Graphics.DrawString("              次/分钟", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // Zero again means not recorded. The value centers at x 290 among the template's
            // spaces.
            if (m_objCurrentRecordContent.m_intHX_INT != 0)
            {
                strTemp = m_objCurrentRecordContent.m_intHX_INT.ToString();
            }
            else
            {
                strTemp = "";
            }
            e.Graphics.DrawString(strTemp, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);

            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 390, top, 390, top + 25 + 25);

            rectArea.X = 390;
            rectArea.Width = 100;
            e.Graphics.DrawString("血  压", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 490, top, 490, top + 25 + 25);

            rectArea.X = 490;
            rectArea.Width = 50;
            // The left-side sub-row label box is raised by 10 with height 50, so it centers at top
            // + 15.
            rectArea.Y = top - 10;
            e.Graphics.DrawString("左 侧", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 540, top, 540, top + 25);

            rectArea.X = 540;
            rectArea.Width = 247;
            e.Graphics.DrawString("          /           mmHg", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            strTemp = String.Empty;
            strTemp1 = String.Empty;
            // Both readings of the pair must be non-zero. If either is zero, both halves print
            // blank rather than half a pair.
            if (m_objCurrentRecordContent.m_intSSY_INT != 0 && m_objCurrentRecordContent.m_intSZY_INT != 0)
            {
                strTemp = m_objCurrentRecordContent.m_intSSY_INT.ToString();
                strTemp1 = m_objCurrentRecordContent.m_intSZY_INT.ToString();
            }
            else
            {
                strTemp = "";
                strTemp1 = "";
            }

            // The second reading gets five leading spaces and is centered in 540 to 787, landing
            // right of the slash. The first reading is drawn with the box moved to X 475 (center
            // 598.5), left of the slash, and the box stays 247 wide.
            e.Graphics.DrawString("     " + strTemp1, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            rectArea.X = 475;
            e.Graphics.DrawString(strTemp, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);

            // The right-side sub-row rules only 490 to 787 because the two-row cells to its left
            // continue through it.
            top += 25;
            e.Graphics.DrawLine(m_GridPen, 490, top, 787, top);

            rectArea.X = 490;
            rectArea.Width = 50;
            rectArea.Y = top - 10;
            e.Graphics.DrawString("右 侧", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 540, top, 540, top + 25);

            rectArea.X = 540;
            rectArea.Width = 247;
            e.Graphics.DrawString("          /           mmHg", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            strTemp = String.Empty;
            strTemp1 = String.Empty;
            // Same rule as the left side: both values non-zero, or both halves print blank.
            if (m_objCurrentRecordContent.m_intSSYR_INT != 0 && m_objCurrentRecordContent.m_intSZYR_INT != 0)
            {
                strTemp = m_objCurrentRecordContent.m_intSSYR_INT.ToString();
                strTemp1 = m_objCurrentRecordContent.m_intSZYR_INT.ToString();
            }
            else
            {
                strTemp = "";
                strTemp1 = "";
            }

            e.Graphics.DrawString("     " + strTemp1, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            rectArea.X = 475;
            e.Graphics.DrawString(strTemp, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);

            strTemp = String.Empty;
            strTemp1 = String.Empty;

            // Height and weight row at y 325. Its rule runs from 90 because the section label
            // column continues.
            top += 25;
            e.Graphics.DrawLine(m_GridPen, 90, top, 787, top);

            rectArea.X = 90;
            rectArea.Width = 100;
            rectArea.Y = top - 10;
            e.Graphics.DrawString("身高", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 190, top, 190, top + 25);

            rectArea.X = 190;
            rectArea.Width = 200;
            e.Graphics.DrawString("                       cm", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            if (m_objCurrentRecordContent.m_intSG_INT != 0)
            {
                strTemp = m_objCurrentRecordContent.m_intSG_INT.ToString();
            }
            else
            {
                strTemp = "";
            }
            e.Graphics.DrawString(strTemp, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);

            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 390, top, 390, top + 25);

            rectArea.X = 390;
            rectArea.Width = 100;
            e.Graphics.DrawString("体重", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 490, top, 490, top + 25);

            rectArea.X = 490;
            rectArea.Width = 297;
            e.Graphics.DrawString("                             kg", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // Weight is a float, so it can show decimals. Zero prints blank.
            if (m_objCurrentRecordContent.m_fltTZ_INT != 0)
            {
                strTemp1 = m_objCurrentRecordContent.m_fltTZ_INT.ToString();
            }
            else
            {
                strTemp1 = "";
            }
            e.Graphics.DrawString(strTemp1, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            strTemp = String.Empty;
            strTemp1 = String.Empty;
            top += 25;
            e.Graphics.DrawLine(m_GridPen, 90, top, 787, top);

            rectArea.X = 90;
            rectArea.Width = 100;
            rectArea.Y = top - 10;
            e.Graphics.DrawString("腰围", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 190, top, 190, top + 25);

            rectArea.X = 190;
            rectArea.Width = 200;
            e.Graphics.DrawString("                       cm", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            if (m_objCurrentRecordContent.m_intYW_INT != 0)
            {
                strTemp = m_objCurrentRecordContent.m_intYW_INT.ToString();
            }
            else
            {
                strTemp = "";
            }
            e.Graphics.DrawString(strTemp, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);

            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 390, top, 390, top + 25);

            rectArea.X = 390;
            rectArea.Width = 100;
            e.Graphics.DrawString("体质指数", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 490, top, 490, top + 25);

            rectArea.X = 490;
            rectArea.Width = 297;
            // The index value is drawn centered in 490 to 787 with no unit template behind it.
            if (m_objCurrentRecordContent.m_fltTZZS_INT != 0)
            {
                strTemp1 = m_objCurrentRecordContent.m_fltTZZS_INT.ToString();
            }
            else
            {
                strTemp1 = "";
            }
            e.Graphics.DrawString(strTemp1, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            strTemp = String.Empty;
            strTemp1 = String.Empty;
            top += 25;
            e.Graphics.DrawLine(m_GridPen, 90, top, 787, top);

            rectArea.X = 90;
            rectArea.Width = 100;
            rectArea.Y = top - 10;
            e.Graphics.DrawString("臀围", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 190, top, 190, top + 25);

            rectArea.X = 190;
            rectArea.Width = 200;
            e.Graphics.DrawString("                       cm", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            if (m_objCurrentRecordContent.m_intTUNW_INT != 0)
            {
                strTemp = m_objCurrentRecordContent.m_intTUNW_INT.ToString();
            }
            else
            {
                strTemp = "";
            }
            e.Graphics.DrawString(strTemp, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);

            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 390, top, 390, top + 25);

            rectArea.X = 390;
            rectArea.Width = 100;
            e.Graphics.DrawString("腰臀围比值", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 490, top, 490, top + 25);

            rectArea.X = 490;
            rectArea.Width = 297;
            // The ratio is also a float, centered in the same 490 to 787 box. Zero prints blank.
            if (m_objCurrentRecordContent.m_fltYTWBZ_INT != 0)
            {
                strTemp1 = m_objCurrentRecordContent.m_fltYTWBZ_INT.ToString();
            }
            else
            {
                strTemp1 = "";
            }
            e.Graphics.DrawString(strTemp1, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            strTemp = String.Empty;
            top += 25;

            e.Graphics.DrawLine(m_GridPen, 90, top, 787, top);

            rectArea.X = 90;
            rectArea.Width = 100;
            rectArea.Y = top;
            // The first of two two-row questions; height 50 centers its two-line label on the
            // border between the sub-rows.
            rectArea.Height = 50;
            e.Graphics.DrawString("老年人\n认知功能", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 190, top, 190, top + 25 + 25);

            rectArea.X = 190;
            rectArea.Width = 550;
            // X 190 is overwritten before use. The box at X -40 and 550 wide centers the first
            // option at x 235, inside the 190 to 740 cell.
            rectArea.X = -40;
            rectArea.Y = top - 7;
            e.Graphics.DrawString("1 粗筛阴性", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 740, top, 740, top + 25);

            rectArea.X = 740;
            rectArea.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // Any non-zero code other than 1 shows as "2", so only 0 leaves the box blank.
            if (m_objCurrentRecordContent.m_intLNRRZGN_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intLNRRZGN_INT == 1)
                {
                    strTemp = "1";
                }
                else
                {
                    strTemp = "2";
                }
            }
            else
            {
                strTemp = "";
            }
            e.Graphics.DrawString(strTemp, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);

            top += 25;
            rectArea.X = 190;
            rectArea.Width = 550;
            rectArea.Y = top - 7;
            // The second option line uses a box at X 85 (center 360).
            rectArea.X = 85;
            e.Graphics.DrawString("2 粗筛阳性，简易智力状态检查，总分_________", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // The score is drawn at X 200 (center 475), over the blank after the option text, and
            // only when the code is 2 and the score is non-zero.
            if (m_objCurrentRecordContent.m_intLNRRZGN_INT == 2)
            {
                rectArea.X = 200;
                if (m_objCurrentRecordContent.m_fltZLZF_INT != 0)
                {
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_fltZLZF_INT.ToString(), m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
                }
            }

            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 740, top, 740, top + 25);

            rectArea.X = 740;
            rectArea.Width = 47;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);

            strTemp = String.Empty;
            top += 25;

            e.Graphics.DrawLine(m_GridPen, 90, top, 787, top);

            rectArea.X = 90;
            rectArea.Width = 100;
            rectArea.Y = top;
            rectArea.Height = 50;
            e.Graphics.DrawString("老年人\n情感状态", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 190, top, 190, top + 25 + 25);

            rectArea.X = 190;
            rectArea.Width = 550;
            rectArea.Y = top - 7;
            // Same layout as the previous question: X -40 with width 550 centers the first option
            // at x 235.
            rectArea.X = -40;
            e.Graphics.DrawString("1 粗筛阴性", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 740, top, 740, top + 25);

            rectArea.X = 740;
            rectArea.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // Mapped like the previous question: 1 shows "1", any other non-zero code shows "2".
            if (m_objCurrentRecordContent.m_intLNRQGZT_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intLNRQGZT_INT == 1)
                {
                    strTemp = "1";
                }
                else
                {
                    strTemp = "2";
                }
            }
            else
            {
                strTemp = "";
            }
            e.Graphics.DrawString(strTemp, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);

            top += 25;
            rectArea.X = 190;
            rectArea.Width = 550;
            rectArea.Y = top - 7;
            // The second option line centers at 365 here, and its score at X 210 centers at 485,
            // again only when the code is 2 and the score is non-zero.
            rectArea.X = 90;
            e.Graphics.DrawString("2 粗筛阳性，老年人抑郁评分检查，总分_________", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            if (m_objCurrentRecordContent.m_intLNRQGZT_INT == 2)
            {
                rectArea.X = 210;
                if (m_objCurrentRecordContent.m_fltYYZF_INT != 0)
                {
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_fltYYZF_INT.ToString(), m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
                }
            }
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 740, top, 740, top + 25);

            rectArea.X = 740;
            rectArea.Width = 47;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);

            // The lifestyle block starts at y 500 with a full-width rule. Its 400-tall label box
            // centers the label at y 700, the middle of the 500 to 900 span.
            top += 25;
            e.Graphics.DrawLine(m_GridPen, 40, top, 787, top);

            rectArea.X = 40;
            rectArea.Y = top;
            rectArea.Width = 50;
            rectArea.Height = 400;
            e.Graphics.DrawString("生\n\n活\n\n方\n\n式", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 90, top, 90, top + 25 + 424);

            rectArea.X = 90;
            rectArea.Width = 100;
            // The exercise label box starts 5 below top and is 90 tall, so it centers at top + 50.
            // The divider beside it runs 100 units.
            rectArea.Y = top + 5;
            rectArea.Height = 90;
            e.Graphics.DrawString("体育锻炼", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 190, top, 190, top + 25 + 75);

            strTemp = String.Empty;
            rectArea.X = 190;
            rectArea.Width = 120;
            // With height still 90, Y at top - 27 centers sub-row labels at top + 18.
            rectArea.Y = top - 27;
            e.Graphics.DrawString("锻炼频率", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 310, top, 310, top + 25);

            rectArea.X = 310;
            rectArea.Width = 430;
            // X 310 is overwritten; the option list box at X 250 and 430 wide centers at x 465.
            rectArea.X = 250;
            e.Graphics.DrawString("1 每天  2 每周一次以上  3 偶尔  4 不锻炼", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 740, top, 740, top + 25);

            rectArea.X = 740;
            rectArea.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // Only codes 1 to 4 are mapped. Any other non-zero value keeps the String.Empty
            // assigned before this block, so the box stays blank.
            if (m_objCurrentRecordContent.m_intDLPL_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intDLPL_INT == 1)
                {
                    strTemp = "1";
                }
                if (m_objCurrentRecordContent.m_intDLPL_INT == 2)
                {
                    strTemp = "2";
                }
                if (m_objCurrentRecordContent.m_intDLPL_INT == 3)
                {
                    strTemp = "3";
                }
                if (m_objCurrentRecordContent.m_intDLPL_INT == 4)
                {
                    strTemp = "4";
                }
            }
            else
            {
                strTemp = "";
            }
            e.Graphics.DrawString(strTemp, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);

            top += 25;
            e.Graphics.DrawLine(m_GridPen, 190, top, 787, top);

            rectArea.X = 190;
            rectArea.Width = 120;
            rectArea.Y = top - 27;
            e.Graphics.DrawString("每次锻炼时间", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 310, top, 310, top + 25);

            rectArea.X = 310;
            rectArea.Width = 100;
            strTemp = String.Empty;
            // The minutes value and its unit share the 310 to 410 box, centered at x 360.
            e.Graphics.DrawString("        分钟", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            if (m_objCurrentRecordContent.m_intMCDLSJ_INT != 0)
            {
                strTemp = m_objCurrentRecordContent.m_intMCDLSJ_INT.ToString();
            }
            else
            {
                strTemp = "";
            }
            e.Graphics.DrawString(strTemp, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);

            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 410, top, 410, top + 25);

            rectArea.X = 410;
            rectArea.Width = 120;
            e.Graphics.DrawString("坚持锻炼时间", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 530, top, 530, top + 25);

            rectArea.X = 530;
            rectArea.Width = 257;
            e.Graphics.DrawString("                        年", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            strTemp = String.Empty;
            // The years value is a decimal, so fractional years print. Zero prints blank.
            if (m_objCurrentRecordContent.m_dclJCDLSJ_DCL != 0)
            {
                strTemp = m_objCurrentRecordContent.m_dclJCDLSJ_DCL.ToString();
            }
            else
            {
                strTemp = "";
            }
            e.Graphics.DrawString(strTemp, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);

            strTemp = String.Empty;

            top += 25;
            e.Graphics.DrawLine(m_GridPen, 190, top, 787, top);

            rectArea.X = 190;
            rectArea.Width = 120;
            rectArea.Y = top - 27;
            e.Graphics.DrawString("锻炼方式", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 310, top, 310, top + 25);

            rectArea.X = 310;
            rectArea.Width = 477;
            // A null free-text value becomes an empty string; any other text prints as stored,
            // centered at x 548.5.
            if (m_objCurrentRecordContent.m_strDLFS_VCHR != null)
            {
                strTemp = m_objCurrentRecordContent.m_strDLFS_VCHR;
            }
            else
            {
                strTemp = "";
            }
            e.Graphics.DrawString(strTemp, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);

            top += 25;
            e.Graphics.DrawLine(m_GridPen, 90, top, 787, top);

            rectArea.X = 90;
            rectArea.Width = 100;
            rectArea.Y = top - 27;
            e.Graphics.DrawString("饮食习惯", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 190, top, 190, top + 25);

            rectArea.X = 190;
            rectArea.Width = 520;
            e.Graphics.DrawString("1  荤素均衡   2  荤食为主  3  素食为主  4  嗜盐  5  嗜油  6  嗜糖 ", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 710, top, 710, top + 25);

            rectArea.X = 710;
            rectArea.Width = 77;
            e.Graphics.DrawString("□/□/□", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // Six flags are read in order, and the 1-based position of each '1' fills the next of
            // three boxes. Box j has left edge 670 + 20j and width 77, so it centers at 708.5 +
            // 20j: 728.5, 748.5, 768.5. For example, "100110" prints 1, 4 and 5. A non-null string
            // needs at least six characters.
            if (m_objCurrentRecordContent.m_strYSXG_VCHR != null)
            {
                int j = 1;
                for (int i = 0; i < 6; i++)
                {
                    if (m_objCurrentRecordContent.m_strYSXG_VCHR[i] == '1' && j <= 3)
                    {
                        rectArea.X = 670 + j * 20;
                        e.Graphics.DrawString((i + 1).ToString(), m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
                        j++;
                    }
                }
            }
            strTemp = String.Empty;

            top += 25;
            e.Graphics.DrawLine(m_GridPen, 90, top, 787, top);

            rectArea.X = 90;
            rectArea.Width = 100;
            rectArea.Y = top;
            // The smoking label box is 90 tall and starts at top, so it centers at top + 45.
            rectArea.Height = 90;
            e.Graphics.DrawString("吸烟情况", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 190, top, 190, top + 25 + 75);

            rectArea.X = 190;
            rectArea.Width = 120;
            rectArea.Y = top - 27;
            e.Graphics.DrawString("吸烟状况", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 310, top, 310, top + 25);

            rectArea.X = 310;
            rectArea.Width = 430;
            // X 310 is overwritten; the option list centers at x 435.
            rectArea.X = 220;
            e.Graphics.DrawString("1 从不吸烟    2 已戒烟    3 吸烟 ", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 740, top, 740, top + 25);

            rectArea.X = 740;
            rectArea.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // The smoking code is printed as stored rather than mapped, so any non-zero value
            // appears in the box.
            if (m_objCurrentRecordContent.m_intXYZK_INT != 0)
            {
                strTemp = m_objCurrentRecordContent.m_intXYZK_INT.ToString();
            }
            else
            {
                strTemp = "";
            }
            e.Graphics.DrawString(strTemp, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);

            top += 25;
            e.Graphics.DrawLine(m_GridPen, 190, top, 787, top);

            rectArea.X = 190;
            rectArea.Width = 120;
            rectArea.Y = top - 27;
            e.Graphics.DrawString("日吸烟量", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 310, top, 310, top + 25);

            rectArea.X = 310;
            rectArea.Width = 477;
            rectArea.X = 150;
            e.Graphics.DrawString("平均              支", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // The daily amount prints only for code 3 and a non-zero amount. The box at X 170, 477
            // wide, centers it at x 408.5.
            if (m_objCurrentRecordContent.m_intXYZK_INT == 3)
            {
                if (m_objCurrentRecordContent.m_intRXYL_INT != 0)
                {
                    rectArea.X = 170;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_intRXYL_INT.ToString(), m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
                }
            }

            top += 25;
            e.Graphics.DrawLine(m_GridPen, 190, top, 787, top);

            rectArea.X = 190;
            rectArea.Width = 120;
            rectArea.Y = top - 27;
            e.Graphics.DrawString("开始吸烟年龄", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 310, top, 310, top + 25);

            rectArea.X = 310;
            rectArea.Width = 100;
            e.Graphics.DrawString("      岁", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // The start age is blank for codes 0 and 1. Any other code prints the stored age as
            // is, zero included.
            if (m_objCurrentRecordContent.m_intXYZK_INT == 0)
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            }
            else
            {
                if (m_objCurrentRecordContent.m_intXYZK_INT != 1)
                {
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_intKSXYNL_INT.ToString(), m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
                }
            }

            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 410, top, 410, top + 25);

            rectArea.X = 410;
            rectArea.Width = 120;
            e.Graphics.DrawString("戒烟年龄", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 530, top, 530, top + 25);

            rectArea.X = 530;
            rectArea.Width = 257;
            e.Graphics.DrawString("                     岁", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // The quitting age prints only for code 2, centered at x 658.5 in the 530 to 787 box.
            if (m_objCurrentRecordContent.m_intXYZK_INT == 2)
            {
                e.Graphics.DrawString(m_objCurrentRecordContent.m_intJYNL_INT.ToString(), m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            }

            top += 25;
            e.Graphics.DrawLine(m_GridPen, 90, top, 787, top);

            rectArea.X = 90;
            rectArea.Width = 100;
            // The drinking block spans 675 to 800. Its label box starts 10 below top and is 100
            // tall, so it centers at top + 60.
            rectArea.Y = top + 10;
            rectArea.Height = 100;
            e.Graphics.DrawString("饮酒情况", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 190, top, 190, top + 25 + 100);

            strTemp = String.Empty;
            rectArea.X = 190;
            rectArea.Width = 120;
            // With height 100, Y at top - 35 centers each drinking sub-row at top + 15.
            rectArea.Y = top - 35;
            e.Graphics.DrawString("饮酒频率", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 310, top, 310, top + 25);

            rectArea.X = 310;
            rectArea.Width = 430;
            rectArea.X = 225;
            e.Graphics.DrawString("1 从不   2 偶尔    3 经常   4 每天 ", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 740, top, 740, top + 25);

            rectArea.X = 740;
            rectArea.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);

            // Frequency codes 1 to 4 map to their digits, and other values leave the box blank.
            // Code 1 also blanks the drinking-related boxes and values in the rows below.
            if (m_objCurrentRecordContent.m_intYJPL_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYJPL_INT == 1)
                {
                    strTemp = "1";
                }
                if (m_objCurrentRecordContent.m_intYJPL_INT == 2)
                {
                    strTemp = "2";
                }
                if (m_objCurrentRecordContent.m_intYJPL_INT == 3)
                {
                    strTemp = "3";
                }
                if (m_objCurrentRecordContent.m_intYJPL_INT == 4)
                {
                    strTemp = "4";
                }
            }
            else
            {
                strTemp = "";
            }
            e.Graphics.DrawString(strTemp, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            strTemp = String.Empty;

            top += 25;
            e.Graphics.DrawLine(m_GridPen, 190, top, 787, top);

            rectArea.X = 190;
            rectArea.Width = 120;
            rectArea.Y = top - 35;
            e.Graphics.DrawString("日饮酒量", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 310, top, 310, top + 25);

            rectArea.X = 310;
            rectArea.Width = 477;
            rectArea.X = 150;
            e.Graphics.DrawString("平均              两", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // Code 1 leaves the amount blank. Any other non-zero code prints the stored amount,
            // zero included, with four leading spaces that shift it right in the box centered at x
            // 388.5.
            if (m_objCurrentRecordContent.m_intYJPL_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYJPL_INT == 1)
                {
                    strTemp = "";
                }
                else
                {
                    strTemp = m_objCurrentRecordContent.m_intRYJL_INT.ToString();
                }
            }
            else
            {
                strTemp = "";
            }
            e.Graphics.DrawString("    " + strTemp, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            strTemp = String.Empty;

            top += 25;
            e.Graphics.DrawLine(m_GridPen, 190, top, 787, top);

            rectArea.X = 190;
            rectArea.Width = 120;
            rectArea.Y = top - 35;
            e.Graphics.DrawString("是否戒酒", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 310, top, 310, top + 25);

            rectArea.X = 310;
            rectArea.Width = 430;
            rectArea.X = 258;
            e.Graphics.DrawString("1 未戒酒   2 已戒酒，戒酒年龄：__________岁", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // The quitting age is written only when the quit code is 2 and the age is non-zero, at
            // X 370 (center 585).
            if (m_objCurrentRecordContent.m_intSFJJ_INT == 2)
            {
                if (m_objCurrentRecordContent.m_intJJNL_INT != 0)
                {
                    rectArea.X = 370;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_intJJNL_INT.ToString(), m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
                }
            }
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 740, top, 740, top + 25);

            rectArea.X = 740;
            rectArea.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // If the frequency code is 0, strTemp keeps the empty value from the reset above. Code
            // 1 blanks it. Otherwise a quit code of 1 shows "1" and any other value, 0 included,
            // shows "2".
            if (m_objCurrentRecordContent.m_intYJPL_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYJPL_INT == 1)
                {
                    strTemp = "";
                }
                else
                {
                    if (m_objCurrentRecordContent.m_intSFJJ_INT == 1)
                    {
                        strTemp = "1";
                    }
                    else
                    {
                        strTemp = "2";
                    }
                }
            }
            e.Graphics.DrawString(strTemp, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            strTemp = String.Empty;

            top += 25;
            e.Graphics.DrawLine(m_GridPen, 190, top, 787, top);

            rectArea.X = 190;
            rectArea.Width = 120;
            rectArea.Y = top - 35;
            e.Graphics.DrawString("开始饮酒年龄", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 310, top, 310, top + 25);

            rectArea.X = 310;
            rectArea.Width = 100;
            e.Graphics.DrawString("      岁", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // The start age prints only when the frequency code is neither 0 nor 1 and the age is
            // non-zero.
            if (m_objCurrentRecordContent.m_intYJPL_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYJPL_INT == 1)
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
                }
                else
                {
                    if (m_objCurrentRecordContent.m_intKSYJNL_INT != 0)
                    {
                        e.Graphics.DrawString(m_objCurrentRecordContent.m_intKSYJNL_INT.ToString(), m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
                    }
                }
            }

            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 410, top, 410, top + 25);

            rectArea.X = 410;
            rectArea.Width = 210;
            e.Graphics.DrawString("近一年内是否曾醉酒", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 620, top, 620, top + 25);

            rectArea.X = 620;
            rectArea.Width = 120;
            e.Graphics.DrawString("1  是   2  否   ", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 740, top, 740, top + 25);

            rectArea.X = 740;
            rectArea.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // For frequency codes other than 0 and 1, only answer codes 1 and 2 are shown. Any
            // other value keeps the empty string from the earlier reset.
            if (m_objCurrentRecordContent.m_intYJPL_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYJPL_INT == 1)
                {
                    strTemp = "";
                }
                else
                {
                    if (m_objCurrentRecordContent.m_intJYNNSFCZJ_INT != 0)
                    {
                        if (m_objCurrentRecordContent.m_intJYNNSFCZJ_INT == 1)
                        {
                            strTemp = "1";
                        }
                        if (m_objCurrentRecordContent.m_intJYNNSFCZJ_INT == 2)
                        {
                            strTemp = "2";
                        }
                    }
                }
            }
            else
            {
                strTemp = "";
            }
            e.Graphics.DrawString(strTemp, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            strTemp = String.Empty;

            top += 25;
            e.Graphics.DrawLine(m_GridPen, 190, top, 787, top);

            rectArea.X = 190;
            rectArea.Width = 120;
            rectArea.Y = top - 35;
            e.Graphics.DrawString("饮酒类别", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 310, top, 310, top + 25);

            rectArea.X = 310;
            rectArea.Width = 430;
            e.Graphics.DrawString("1 白酒   2 啤酒   3 红酒   4 黄酒   5 其他_______", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            if (m_objCurrentRecordContent.m_intYJPL_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYJPL_INT == 1)
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
                }
                else
                {
                    // The other-type text needs the frequency code to be neither 0 nor 1, a '1' at
                    // index 4 (so the string needs at least five characters), and non-null text.
                    // It is drawn centered at x 700.
                    if (m_objCurrentRecordContent.m_strYJZL_VCHR != null && m_objCurrentRecordContent.m_strYJZL_VCHR[4] == '1')
                    {
                        if (m_objCurrentRecordContent.m_strYJZLQT_VCHR != null)
                        {
                            rectArea.X = 650;
                            rectArea.Width = 100;
                            e.Graphics.DrawString(m_objCurrentRecordContent.m_strYJZLQT_VCHR, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
                        }
                    }
                }
            }
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 740, top, 740, top + 25);

            rectArea.X = 740;
            rectArea.Width = 47;
            e.Graphics.DrawString("□/□", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // Flags 0 to 3 are tested in order, and each match overwrites strTemp, so only the
            // highest of codes 1 to 4 shows: "01100" prints "3".
            if (m_objCurrentRecordContent.m_intYJPL_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYJPL_INT == 1)
                {
                    strTemp = "";
                }
                else
                {
                    if (m_objCurrentRecordContent.m_strYJZL_VCHR != null)
                    {
                        if (m_objCurrentRecordContent.m_strYJZL_VCHR[0] == '1')
                        {
                            strTemp = "1";
                        }
                        if (m_objCurrentRecordContent.m_strYJZL_VCHR[1] == '1')
                        {
                            strTemp = "2";
                        }
                        if (m_objCurrentRecordContent.m_strYJZL_VCHR[2] == '1')
                        {
                            strTemp = "3";
                        }
                        if (m_objCurrentRecordContent.m_strYJZL_VCHR[3] == '1')
                        {
                            strTemp = "4";
                        }
                        // Flag 4 draws "5" on its own at X 750 (center 773.5), the right half of
                        // the paired boxes. strTemp is then drawn at X 727 (center 750.5), the
                        // left half.
                        if (m_objCurrentRecordContent.m_strYJZL_VCHR[4] == '1')
                        {
                            rectArea.X = 750;
                            e.Graphics.DrawString("5", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
                        }
                    }
                }
            }
            else
            {
                strTemp = "";
            }
            rectArea.X = 727;
            e.Graphics.DrawString(strTemp, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);

            // The occupational-exposure block spans 800 to 900. Its label box, 100 tall from top,
            // centers at top + 50.
            top += 25;
            e.Graphics.DrawLine(m_GridPen, 90, top, 787, top);

            rectArea.X = 90;
            rectArea.Width = 100;
            rectArea.Y = top;
            rectArea.Height = 100;
            e.Graphics.DrawString("职业暴露\n\n情   况", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 190, top, 190, top + 25 + 75);

            strTemp = String.Empty;
            rectArea.X = 190;
            rectArea.Width = 550;
            rectArea.Y = top - 35;
            e.Graphics.DrawString("1 无  2 有 (具体职业 ____________________________ 从业时间 ________ 年)", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // The job text and years print only for code 2. The job box at X 140 centers at 415,
            // and the years at X 400 center at 675. Each needs a non-null or non-zero value.
            if (m_objCurrentRecordContent.m_intZYBLQK_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intZYBLQK_INT == 2)
                {
                    if (m_objCurrentRecordContent.m_strJTZY_VCHR != null)
                    {
                        rectArea.X = 140;
                        e.Graphics.DrawString(m_objCurrentRecordContent.m_strJTZY_VCHR, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
                    }
                    if (m_objCurrentRecordContent.m_intCYSJ_INT != 0)
                    {
                        rectArea.X = 400;
                        e.Graphics.DrawString(m_objCurrentRecordContent.m_intCYSJ_INT.ToString(), m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
                    }
                }
            }

            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 740, top, 740, top + 25);

            rectArea.X = 740;
            rectArea.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // 1 shows "1", and any other non-zero code shows "2".
            if (m_objCurrentRecordContent.m_intZYBLQK_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intZYBLQK_INT == 1)
                {
                    strTemp = "1";
                }
                else
                {
                    strTemp = "2";
                }
            }
            else
            {
                strTemp = "";
            }
            e.Graphics.DrawString(strTemp, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            strTemp = String.Empty;

            top += 25;
            rectArea.X = 190;
            rectArea.Width = 550;
            rectArea.Y = top - 35;
            e.Graphics.DrawString("毒物种类  化学品 ___________________  防护措施  1 无  2 有  ____________ ", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // For any non-zero exposure code, the substance text is drawn at X 80 (center 355).
            // The protection text appears at X 400 (center 675) only when its own code is 2.
            if (m_objCurrentRecordContent.m_intZYBLQK_INT != 0)
            {
                rectArea.X = 80;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strHXP_VCHR, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
                if (m_objCurrentRecordContent.m_intHXPFHCS_INT == 2)
                {
                    rectArea.X = 400;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strHXPFHCS_VCHR, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
                }
            }

            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 740, top, 740, top + 25);

            rectArea.X = 740;
            rectArea.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // The protection box shows only codes 1 and 2. Other values keep the empty string from
            // the earlier reset.
            if (m_objCurrentRecordContent.m_intZYBLQK_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intHXPFHCS_INT == 1)
                {
                    strTemp = "1";
                }
                if (m_objCurrentRecordContent.m_intHXPFHCS_INT == 2)
                {
                    strTemp = "2";
                }
            }
            else
            {
                strTemp = "";
            }
            e.Graphics.DrawString(strTemp, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            strTemp = String.Empty;

            top += 25;
            rectArea.X = 190;
            rectArea.Width = 550;
            rectArea.Y = top - 35;
            // X 190 is overwritten; this line's template centers at x 500.
            rectArea.X = 225;
            e.Graphics.DrawString("毒  物 ___________________ 防护措施  1 无  2 有 ____________ ", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // Same pattern as the previous row, with its own text and protection code.
            if (m_objCurrentRecordContent.m_intZYBLQK_INT != 0)
            {
                rectArea.X = 80;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strDW_VCHR, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
                if (m_objCurrentRecordContent.m_intDWFHCS_INT == 2)
                {
                    rectArea.X = 400;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strDWFHCS_VCHR, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
                }
            }

            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 740, top, 740, top + 25);

            rectArea.X = 740;
            rectArea.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            if (m_objCurrentRecordContent.m_intZYBLQK_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intDWFHCS_INT == 1)
                {
                    strTemp = "1";
                }
                if (m_objCurrentRecordContent.m_intDWFHCS_INT == 2)
                {
                    strTemp = "2";
                }
            }
            else
            {
                strTemp = "";
            }
            e.Graphics.DrawString(strTemp, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            strTemp = String.Empty;

            top += 25;
            rectArea.X = 190;
            rectArea.Width = 550;
            rectArea.Y = top - 35;
            // X 190 is overwritten; this template also centers at x 500.
            rectArea.X = 225;
            e.Graphics.DrawString("射  线 ___________________ 防护措施  1 无  2 有 ____________ ", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // Same pattern again for this row's text and protection code.
            if (m_objCurrentRecordContent.m_intZYBLQK_INT != 0)
            {
                rectArea.X = 80;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strSX_VCHR, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
                if (m_objCurrentRecordContent.m_intSXFHCS_INT == 2)
                {
                    rectArea.X = 400;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strSXFHCS_VCHR, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
                }
            }

            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 740, top, 740, top + 25);

            rectArea.X = 740;
            rectArea.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            if (m_objCurrentRecordContent.m_intZYBLQK_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intSXFHCS_INT == 1)
                {
                    strTemp = "1";
                }
                if (m_objCurrentRecordContent.m_intSXFHCS_INT == 2)
                {
                    strTemp = "2";
                }
            }
            else
            {
                strTemp = "";
            }
            e.Graphics.DrawString(strTemp, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);

            // The organ-function block spans 900 to 1050 with a full-width rule. Its 150-tall
            // label box centers at y 975.
            top += 25;
            e.Graphics.DrawLine(m_GridPen, 40, top, 787, top);

            rectArea.X = 40;
            rectArea.Y = top;
            rectArea.Width = 50;
            rectArea.Height = 150;
            e.Graphics.DrawString("脏\n\n器\n\n功\n\n能", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 90, top, 90, top + 25 + 124);

            rectArea.X = 90;
            rectArea.Width = 100;
            // The first label box is 90 tall from top, so it centers at top + 45.
            rectArea.Y = top;
            rectArea.Height = 90;
            e.Graphics.DrawString("口  腔", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 190, top, 190, top + 25 + 50);

            strTemp = String.Empty;
            rectArea.X = 190;
            rectArea.Width = 550;
            // With height 90, Y at top - 30 centers text at top + 15. This offset is used for
            // every remaining 25-unit row.
            rectArea.Y = top - 30;
            // X 190 is overwritten; the option list centers at x 350.
            rectArea.X = 75;
            e.Graphics.DrawString(" 口唇  1 红润  2 苍白 3 发干 4 皲裂 5 疱疹", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 740, top, 740, top + 25);

            rectArea.X = 740;
            rectArea.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // Codes 1 to 5 map to their digits through the else-if chain. Other non-zero values
            // leave the empty string set before the row.
            if (m_objCurrentRecordContent.m_intKC_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intKC_INT == 1)
                {
                    strTemp = "1";
                }
                else if (m_objCurrentRecordContent.m_intKC_INT == 2)
                {
                    strTemp = "2";
                }
                else if (m_objCurrentRecordContent.m_intKC_INT == 3)
                {
                    strTemp = "3";
                }
                else if (m_objCurrentRecordContent.m_intKC_INT == 4)
                {
                    strTemp = "4";
                }
                else if (m_objCurrentRecordContent.m_intKC_INT == 5)
                {
                    strTemp = "5";
                }
            }
            else
            {
                strTemp = "";
            }
            e.Graphics.DrawString(strTemp, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            strTemp = String.Empty;

            top += 25;
            e.Graphics.DrawLine(m_GridPen, 190, top, 787, top);

            rectArea.X = 190;
            rectArea.Width = 550;
            rectArea.Y = top - 30;
            // X 190 is overwritten; the template centers at x 415, placing a cross after each of
            // options 2 to 4.
            rectArea.X = 140;
            e.Graphics.DrawString("齿列 1 正常  2 缺齿   十   3 龋齿   十   4 义齿(假牙)   十  ", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // m_strCL_CHR must be non-null. Only a length of exactly 4 prints anything: indices 1
            // to 3 flag the three kinds that carry per-quadrant text.
            if (m_objCurrentRecordContent.m_strCL_CHR.Length == 4)
            {
                if (m_objCurrentRecordContent.m_strCL_CHR[1] == '1')
                {
                    // Each flagged kind writes four strings in a 2-by-2 grid around its cross. The
                    // rows use Y top - 38 and top - 23 (centers top + 7 and top + 22). The column
                    // centers are 360 and 380 here, 460 and 485 for the second kind, and 610 and
                    // 630 for the third.
                    rectArea.X = 85;
                    rectArea.Y = top - 38;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strQUEC1_VCHR, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
                    rectArea.X = 105;
                    rectArea.Y = top - 38;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strQUEC2_VCHR, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
                    rectArea.X = 85;
                    rectArea.Y = top - 23;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strQUEC3_VCHR, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
                    rectArea.X = 105;
                    rectArea.Y = top - 23;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strQUEC4_VCHR, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
                }
                if (m_objCurrentRecordContent.m_strCL_CHR[2] == '1')
                {
                    rectArea.X = 185;
                    rectArea.Y = top - 38;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strQUC1_VCHR, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
                    rectArea.X = 210;
                    rectArea.Y = top - 38;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strQUC2_VCHR, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
                    rectArea.X = 185;
                    rectArea.Y = top - 23;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strQUC3_VCHR, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
                    rectArea.X = 210;
                    rectArea.Y = top - 23;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strQUC4_VCHR, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
                }
                if (m_objCurrentRecordContent.m_strCL_CHR[3] == '1')
                {
                    rectArea.X = 335;
                    rectArea.Y = top - 38;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strCLYC1_VCHR, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
                    rectArea.X = 355;
                    rectArea.Y = top - 38;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strCLYC2_VCHR, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
                    rectArea.X = 335;
                    rectArea.Y = top - 23;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strCLYC3_VCHR, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
                    rectArea.X = 355;
                    rectArea.Y = top - 23;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strCLYC4_VCHR, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
                }
            }


            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 740, top, 740, top + 25);

            rectArea.X = 740;
            rectArea.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // A '1' at index 0 prints "1" alone. Otherwise codes 2 to 4 are appended in order, so
            // "0101" prints "24". strTemp starts empty from the reset before this row.
            if (m_objCurrentRecordContent.m_strCL_CHR.Length == 4)
            {
                if (m_objCurrentRecordContent.m_strCL_CHR[0] == '1')
                {
                    strTemp = "1";
                }
                else
                {
                    if (m_objCurrentRecordContent.m_strCL_CHR[1] == '1')
                    {
                        strTemp = strTemp + "2";
                    }
                    if (m_objCurrentRecordContent.m_strCL_CHR[2] == '1')
                    {
                        strTemp = strTemp + "3";
                    }
                    if (m_objCurrentRecordContent.m_strCL_CHR[3] == '1')
                    {
                        strTemp = strTemp + "4";
                    }
                }
            }
            else
            {
                strTemp = "";
            }
            e.Graphics.DrawString(strTemp, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            strTemp = String.Empty;

            top += 25;
            e.Graphics.DrawLine(m_GridPen, 190, top, 787, top);

            rectArea.Width = 550;
            rectArea.Y = top - 30;
            // A box at X 60 and 550 wide centers the option list at x 335.
            rectArea.X = 60;
            e.Graphics.DrawString("咽部 1 无充血 2 充血  3 淋巴滤泡增生 ", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 740, top, 740, top + 25);

            rectArea.X = 740;
            rectArea.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // Codes 1 to 3 map to their digits. strTemp is still empty from the reset after the
            // previous row, so other values leave the box blank.
            if (m_objCurrentRecordContent.m_intYB_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYB_INT == 1)
                {
                    strTemp = "1";
                }
                else if (m_objCurrentRecordContent.m_intYB_INT == 2)
                {
                    strTemp = "2";
                }
                else if (m_objCurrentRecordContent.m_intYB_INT == 3)
                {
                    strTemp = "3";
                }
            }
            else
            {
                strTemp = "";
            }
            e.Graphics.DrawString(strTemp, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);

            top += 25;
            e.Graphics.DrawLine(m_GridPen, 90, top, 787, top);

            rectArea.X = 90;
            rectArea.Width = 100;
            rectArea.Y = top - 30;
            e.Graphics.DrawString("视  力", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 190, top, 190, top + 25);

            rectArea.X = 190;
            rectArea.Width = 597;
            e.Graphics.DrawString("1 左眼 __________   右眼_________  (矫正视力：左眼 _________   右眼________ )", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            if (m_objCurrentRecordContent.m_fltZYSL_INT != 0)
            {
                // Each of the four readings prints only when non-zero. The box stays 597 wide, so
                // X -30, 120, 320 and 440 center them at 268.5, 418.5, 618.5 and 738.5, over the
                // template's blanks.
                rectArea.X = -30;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_fltZYSL_INT.ToString(), m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            }
            if (m_objCurrentRecordContent.m_fltYYSL_INT != 0)
            {
                rectArea.X = 120;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_fltYYSL_INT.ToString(), m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            }
            if (m_objCurrentRecordContent.m_fltZYJZSL_INT != 0)
            {
                rectArea.X = 320;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_fltZYJZSL_INT.ToString(), m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            }
            if (m_objCurrentRecordContent.m_fltYYJZSL_INT != 0)
            {
                rectArea.X = 440;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_fltYYJZSL_INT.ToString(), m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            }

            strTemp = String.Empty;

            top += 25;
            e.Graphics.DrawLine(m_GridPen, 90, top, 787, top);

            rectArea.X = 90;
            rectArea.Width = 100;
            rectArea.Y = top - 30;
            e.Graphics.DrawString("听  力", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 190, top, 190, top + 25);

            rectArea.Width = 550;
            // A box at X 30 and 550 wide centers the option list at x 305.
            rectArea.X = 30;
            e.Graphics.DrawString("1 听见  2 听不清或无法听见 ", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 740, top, 740, top + 25);

            rectArea.X = 740;
            rectArea.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // Codes 1 and 2 map to their digits, and anything else leaves the box blank.
            if (m_objCurrentRecordContent.m_intTL_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intTL_INT == 1)
                {
                    strTemp = "1";
                }
                else if (m_objCurrentRecordContent.m_intTL_INT == 2)
                {
                    strTemp = "2";
                }
            }
            else
            {
                strTemp = "";
            }
            e.Graphics.DrawString(strTemp, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            strTemp = String.Empty;

            // The last row spans 1025 to 1050, meeting the bottom edge of the outer frame drawn at
            // the start.
            top += 25;
            e.Graphics.DrawLine(m_GridPen, 90, top, 787, top);

            rectArea.X = 90;
            rectArea.Width = 100;
            rectArea.Y = top - 30;
            e.Graphics.DrawString("运动能力", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 190, top, 190, top + 25);

            rectArea.X = 190;
            rectArea.Width = 550;
            // X 190 is overwritten; the option list centers at x 363.
            rectArea.X = 88;
            e.Graphics.DrawString("1 可顺利完成  2 无法独立完成其中任何一个动作 ", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            //添加显示纵向线
            e.Graphics.DrawLine(m_GridPen, 740, top, 740, top + 25);

            rectArea.X = 740;
            rectArea.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // Codes 1 and 2 map to their digits. strTemp was reset after the previous row, so
            // other values print nothing.
            if (m_objCurrentRecordContent.m_intYDGN_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYDGN_INT == 1)
                {
                    strTemp = "1";
                }
                else if (m_objCurrentRecordContent.m_intYDGN_INT == 2)
                {
                    strTemp = "2";
                }
            }
            else
            {
                strTemp = "";
            }
            e.Graphics.DrawString(strTemp, m_fotContentFont, m_slbBrush, rectArea, sfmFormat);
            // This method only ever sets HasMorePages to true, so the PrintDocument raises
            // PrintPage again unless a caller changes it after this returns.
            e.HasMorePages = true;
        }
    }
}
