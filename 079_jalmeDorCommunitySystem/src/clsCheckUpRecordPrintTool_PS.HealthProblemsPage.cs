/*
 * Draws the third page of a printed check-up form: auxiliary test results, existing major health
 * problems, and the hjalriria and home-bed history, all inside one ruled grid. A single method
 * moves a y cursor down the page, draws the lines and the centered labels for each row, then draws
 * values from the current record and the two history lists over the blanks and answer boxes. It
 * reads class state set up before printing: the grid pen, content font, brush, the current record
 * object and both history lists. That record object and both lists must be non-null, since they
 * are read without a check. The method sets HasMorePages so the print job continues after this
 * page.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor;

namespace jalmeDor.CommunitySystem
{
	public partial class clsCheckUpRecordPrintTool_PS : infPrintTool
    {

        # region 辅助检查 打印第3页
        /// <summary>
        /// 打印第三页
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintPageSub2(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The page draws one outer box from y 100 to 825 and walks intY down it. The 725
            // height is the sum of three sections: 325 for auxiliary tests (75 + 25 + 50 + 5 × 25
            // + 50), 275 for existing health problems and 125 for hjalriria and home-bed history.
            // Any row added or resized must change this total and the section line lengths with
            // it.
            int intY = Convert.ToInt32(80);
            //=================因为增加了个可印行而修改
           intY += 20;
            //划大框
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle(40, intY, 747, 725));

            // One rectangle is reused for every string on the page. Its X, Y, Width and Height
            // carry over from one section to the next, and each section resets only the parts it
            // needs. Height changes only a few times (75, 50, 275, 125, 75, 50), so every Y offset
            // below was chosen with the Height in force at that point.
            RectangleF rectf;
            rectf = new RectangleF();
            rectf.Height = 25;
            // Text is centered both ways, so a string lands at the rectangle's middle. The odd Y
            // offsets such as intY - 20, intY - 110 and intY - 125 move that middle onto the
            // intended row. For example, Y = intY - 125 with height 275 gives a center of intY +
            // 12.5, the middle of a 25-high row.
            StringFormat drawFormat1 = new StringFormat();
            drawFormat1.Alignment = StringAlignment.Center;
            drawFormat1.LineAlignment = StringAlignment.Center;
            // strContent holds the digit drawn into the current answer box. It is reset to
            // string.Empty before each coded row, so a stored code other than 1 or 2 leaves that
            // box blank.
            string strContent = null;
            string strContent2 = null;
            //血脂
            e.Graphics.DrawLine(m_GridPen, 90, intY, 90, intY + 325);

            // This label cell spans all three lipid rows (100 to 175 at the first pass), so "血 脂*"
            // is centered at y 137.5 in the column between x 90 and 190.
            rectf.X = 90;
            rectf.Width = 100;
            rectf.Y = intY;
            rectf.Height = 75;
            e.Graphics.DrawString("血  脂*", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            //竖线
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 75);

            // X is set to 90 two lines later, so the rectangle actually used for this row starts
            // at X 90 and is 597 wide. It keeps the height of 75 from the label. With Y = 100 - 20
            // = 80, its center is y 117.5, inside the first row (100 to 125). The horizontal
            // center is 90 + 298.5 = 388.5, where the template sentence is centered.
            rectf.X = 190;
            rectf.Y = intY - 20;
            rectf.Width = 597;

            rectf.X = 90;
            e.Graphics.DrawString("总胆固醇 ________ mmol/L   甘油三酯 ________ mmol/L", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            // A value is drawn by moving only X, which moves only the horizontal center. With X =
            // 0 the center is 298.5, over the first blank (total cholesterol). Nothing is drawn
            // when the field is null, so the printed underscores stay empty.
            if (m_objCurrentRecordContent.m_strZDGC_VCHR != null)
            {
                rectf.X = 0;
                e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strZDGC_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectf, drawFormat1);
            }
            if (m_objCurrentRecordContent.m_strGYSZ_VCHR != null)
            {
                // With X = 200 the center is 498.5, over the second blank after "甘油三酯".
                rectf.X = 200;
                e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strGYSZ_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectf, drawFormat1);
            }
            // Moving to the next row is done by adding 25 and recomputing Y as intY - 20. The same
            // 75-high rectangle then centers at y 142.5, in the row from 125 to 150.
            intY += 25;

            rectf.X = 190;
            rectf.Y = intY - 20;
            rectf.Width = 597;

            // X 70 centers the low-density lipoprotein sentence at x 368.5. X 140 below centers
            // the value at 438.5, over the long blank.
            rectf.X = 70;
            e.Graphics.DrawString("血清低密度脂蛋白胆固醇 _______________ mmol/L", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            if (m_objCurrentRecordContent.m_strXQDMDZDBDGC_VCHR != null)
            {
                rectf.X = 140;
                e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strXQDMDZDBDGC_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectf, drawFormat1);
            }
            intY += 25;
           
            rectf.X = 190;
            rectf.Y = intY - 20;
            rectf.Width = 597;

            // This row has the same layout as the row above, one row lower (150 to 175). The
            // high-density value uses the same X of 140.
            rectf.X = 70;
            e.Graphics.DrawString("血清高密度脂蛋白胆固醇 _______________ mmol/L", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            if (m_objCurrentRecordContent.m_strXQGMDZDBDGC_VCHR != null)
            {
                rectf.X = 140;
                e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strXQGMDZDBDGC_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectf, drawFormat1);
            }           
            //糖化血红蛋白
            strContent = string.Empty;
            intY += 25;

            // intY is now 175. This line closes the three lipid rows. It starts at x 90 because
            // the column from 40 to 90 is not divided inside this section.
            e.Graphics.DrawLine(m_GridPen, 90, intY, 787, intY);

            rectf.X = 90;
            rectf.Width = 100;
            // With height still 75, Y = 175 - 22 = 153 gives a center of 190.5, inside the
            // glycated hemoglobin row (175 to 200).
            rectf.Y = intY - 22;
            e.Graphics.DrawString("糖化血红蛋白", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            //竖线
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 25);

            rectf.X = 190;
            rectf.Width = 597;
            // X -60 with width 597 puts the center at x 238.5, just right of the divider at 190.
            // The value is drawn into the same rectangle, so it is centered on the "________ %"
            // blank.
            rectf.X = -60;
            e.Graphics.DrawString("________ %", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            // A stored 0 counts as "not entered" and prints nothing. Any nonzero value is printed
            // with default float formatting, e.g. 5.6 prints as "5.6".
            if (m_objCurrentRecordContent.m_fltTHXHDB_INT != 0)
            {
                strContent = m_objCurrentRecordContent.m_fltTHXHDB_INT.ToString();
            }
            else
            {
                strContent = "";
            }
            e.Graphics.DrawString(strContent ?? "", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
          
            //乙型肝炎表面抗原 * 标记血脂、糖化血红蛋白、乙型肝炎表面抗原为低保必填项
            strContent = string.Empty;
            intY += 25;

            e.Graphics.DrawLine(m_GridPen, 90, intY, 787, intY);

            rectf.X = 90;
            rectf.Width = 100;
            rectf.Y = intY;
            // Height becomes 50 and stays 50 until the health-problems section. With Y = intY,
            // this label is centered across the two-row cell from 200 to 250. The "\n" breaks the
            // label into two lines.
            rectf.Height = 50;
            e.Graphics.DrawString("乙型肝炎\n表面抗原*", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            //竖线
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 50);

            rectf.X = 190;
            rectf.Width = 550;
            // X -15 with width 550 centers the two options at x 260 and y 225, the middle of the
            // 50-high row.
            rectf.X = -15;
            e.Graphics.DrawString("1 阴性     2 阳性", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            //竖线
            e.Graphics.DrawLine(m_GridPen, 740, intY, 740, intY + 50);

            // The answer cell runs from x 740 to 787, with its center at 763.5. The digit chosen
            // below is drawn into this same rectangle, so it sits on the □.
            rectf.X = 740;
            rectf.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectf, drawFormat1);

            // Codes 1 and 2 become the matching digit. Any other nonzero code keeps the empty
            // string from the reset above, so the box stays blank. Code 0 explicitly clears it.
            if (m_objCurrentRecordContent.m_intYXGYBMKY_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYXGYBMKY_INT == 1)
                {
                    strContent = "1";
                }
                if (m_objCurrentRecordContent.m_intYXGYBMKY_INT == 2)
                {
                    strContent = "2";
                }
            }
            else
            {
                strContent = "";
            }
            e.Graphics.DrawString(strContent ?? "", m_fotContentFont, m_slbBrush, rectf, drawFormat1);

            //眼底
            strContent = string.Empty;
            // intY is 250, the start of the fundus row (250 to 275). This row and the next four
            // use an identical layout.
            intY += 50;

            e.Graphics.DrawLine(m_GridPen, 90, intY, 787, intY);

            rectf.X = 90;
            rectf.Width = 100;
            // With height 50, Y = intY - 10 gives a center of intY + 15, here 265. That is 2.5
            // below the row's middle and matches the rows that follow.
            rectf.Y = intY - 10;
            e.Graphics.DrawString("眼  底*", m_fotContentFont, m_slbBrush, rectf, drawFormat1); //增加表头标记 眼底*
            //竖线
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 25);

            rectf.X = 190;
            rectf.Width = 550;
            // X 55 with width 550 centers the "1 正常 2 异常" template at x 330.
            rectf.X = 55;
            e.Graphics.DrawString("1 正常   2 异常 ___________________ ", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            //异常内容
            if (m_objCurrentRecordContent.m_intYAND_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYAND_INT == 2)
                {
                    rectf.X = 140;
                    e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strYAND_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectf, drawFormat1);
                }
            }
            //竖线
            e.Graphics.DrawLine(m_GridPen, 740, intY, 740, intY + 25);

            rectf.X = 740;
            rectf.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectf, drawFormat1);

            // The box digit is worked out separately from the description, so a row with code 2
            // prints both the description and "2" in the box.
            if (m_objCurrentRecordContent.m_intYAND_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYAND_INT == 1)
                {
                    strContent = "1";
                }
                if (m_objCurrentRecordContent.m_intYAND_INT == 2)
                {
                    strContent = "2";
                }
            }
            else
            {
                strContent = "";
            }
            e.Graphics.DrawString(strContent ?? "", m_fotContentFont, m_slbBrush, rectf, drawFormat1);

            //心电图
            strContent = string.Empty;
            // intY 275 starts the ECG row. It uses the same offsets as the fundus row: template at
            // x 330, description at x 415, box at 763.5.
            intY += 25;

            e.Graphics.DrawLine(m_GridPen, 90, intY, 787, intY);

            rectf.X = 90;
            rectf.Width = 100;
            rectf.Y = intY - 10;
            e.Graphics.DrawString("心电图*", m_fotContentFont, m_slbBrush, rectf, drawFormat1);//增加表头标记 心电图*
            //竖线
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 25);

            rectf.X = 190;
            rectf.Width = 550;
            rectf.X = 55;
            e.Graphics.DrawString("1 正常   2 异常 ___________________ ", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            //异常内容
            if (m_objCurrentRecordContent.m_intXDT_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intXDT_INT == 2)
                {
                    rectf.X = 140;
                    e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strXDT_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectf, drawFormat1);
                }
            }
            //竖线
            e.Graphics.DrawLine(m_GridPen, 740, intY, 740, intY + 25);

            rectf.X = 740;
            rectf.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectf, drawFormat1);

            if (m_objCurrentRecordContent.m_intXDT_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intXDT_INT == 1)
                {
                    strContent = "1";
                }
                if (m_objCurrentRecordContent.m_intXDT_INT == 2)
                {
                    strContent = "2";
                }
            }
            else
            {
                strContent = "";
            }
            e.Graphics.DrawString(strContent ?? "", m_fotContentFont, m_slbBrush, rectf, drawFormat1);

            //胸部x线

            strContent = string.Empty;
            // intY 300 starts the chest X-ray row. Its code and description fields follow the same
            // 0/1/2 rules.
            intY += 25;

            e.Graphics.DrawLine(m_GridPen, 90, intY, 787, intY);

            rectf.X = 90;
            rectf.Width = 100;
            rectf.Y = intY - 10;
            e.Graphics.DrawString("胸部X线片*", m_fotContentFont, m_slbBrush, rectf, drawFormat1);//增加表头标记 胸部X线片*
            //竖线
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 25);

            rectf.X = 190;
            rectf.Width = 550;
            rectf.X = 55;
            e.Graphics.DrawString("1 正常   2 异常 ___________________ ", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            //异常内容
            if (m_objCurrentRecordContent.m_intXBXXP_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intXBXXP_INT == 2)
                {
                    rectf.X = 140;
                    e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strXBXXP_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectf, drawFormat1);
                }
            }

            //竖线
            e.Graphics.DrawLine(m_GridPen, 740, intY, 740, intY + 25);

            rectf.X = 740;
            rectf.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectf, drawFormat1);

            if (m_objCurrentRecordContent.m_intXBXXP_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intXBXXP_INT == 1)
                {
                    strContent = "1";
                }
                if (m_objCurrentRecordContent.m_intXBXXP_INT == 2)
                {
                    strContent = "2";
                }
            }
            else
            {
                strContent = "";
            }
            e.Graphics.DrawString(strContent ?? "", m_fotContentFont, m_slbBrush, rectf, drawFormat1);


            //B超
            strContent = string.Empty;
            // intY 325 starts the B-ultrasound row. It has the same layout, and the description is
            // drawn only for code 2.
            intY += 25;

            e.Graphics.DrawLine(m_GridPen, 90, intY, 787, intY);

            rectf.X = 90;
            rectf.Width = 100;
            rectf.Y = intY - 10;
            e.Graphics.DrawString("B  超*", m_fotContentFont, m_slbBrush, rectf, drawFormat1);//增加表头标记 B超*
            //竖线
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 25);

            rectf.X = 190;
            rectf.Width = 550;
            rectf.X = 55;
            e.Graphics.DrawString("1 正常   2 异常 ___________________ ", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            //异常内容
            if (m_objCurrentRecordContent.m_intBC_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intBC_INT == 2)
                {
                    rectf.X = 140;
                    e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strBC_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectf, drawFormat1);
                }
            }

            //竖线
            e.Graphics.DrawLine(m_GridPen, 740, intY, 740, intY + 25);

            rectf.X = 740;
            rectf.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectf, drawFormat1);

            if (m_objCurrentRecordContent.m_intBC_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intBC_INT == 1)
                {
                    strContent = "1";
                }
                if (m_objCurrentRecordContent.m_intBC_INT == 2)
                {
                    strContent = "2";
                }
            }
            else
            {
                strContent = "";
            }
            e.Graphics.DrawString(strContent ?? "", m_fotContentFont, m_slbBrush, rectf, drawFormat1);

            //宫颈涂片
            strContent = string.Empty;
            // intY 350 starts the cervical smear row, the last coded row in this section.
            intY += 25;

            e.Graphics.DrawLine(m_GridPen, 90, intY, 787, intY);

            rectf.X = 90;
            rectf.Width = 100;
            rectf.Y = intY - 10;
            e.Graphics.DrawString("宫颈涂片*", m_fotContentFont, m_slbBrush, rectf, drawFormat1); //增加表头标记 宫颈涂片*
            //竖线
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 25);

            rectf.X = 190;
            rectf.Width = 550;
            rectf.X = 55;
            e.Graphics.DrawString("1 正常   2 异常 ___________________ ", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            //异常内容
            if (m_objCurrentRecordContent.m_intGJTP_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intGJTP_INT == 2)
                {
                    rectf.X = 140;
                    e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strGJTP_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectf, drawFormat1);
                }
            }
            //竖线
            e.Graphics.DrawLine(m_GridPen, 740, intY, 740, intY + 25);

            rectf.X = 740;
            rectf.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectf, drawFormat1);

            if (m_objCurrentRecordContent.m_intGJTP_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intGJTP_INT == 1)
                {
                    strContent = "1";
                }
                if (m_objCurrentRecordContent.m_intGJTP_INT == 2)
                {
                    strContent = "2";
                }
            }
            else
            {
                strContent = "";
            }
            e.Graphics.DrawString(strContent ?? "", m_fotContentFont, m_slbBrush, rectf, drawFormat1);


            //其他
            intY += 25;

            // intY 375 starts the "other" row, which is 50 high and closes the auxiliary section
            // at 425 (100 + 325).
            e.Graphics.DrawLine(m_GridPen, 90, intY, 787, intY);

            rectf.X = 90;
            rectf.Width = 100;
            rectf.Y = intY;
            rectf.Height = 50;
            e.Graphics.DrawString("其  他*", m_fotContentFont, m_slbBrush, rectf, drawFormat1);//增加表头标记*
            //竖线
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 50);

            // Free text only: the stored string is centered in the whole cell from x 190 to 787
            // and y 375 to 425, with no code or box. Null prints nothing.
            rectf.X = 190;
            rectf.Width = 597;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            if (m_objCurrentRecordContent.m_strFZJCQT_VCHR != null)
            {
                e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strFZJCQT_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectf, drawFormat1);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            }

            //==================现存主要健康问题

            intY += 50;

            // intY 425 starts the existing-health-problems section. This line starts at x 40
            // because the new side label column begins here.
            e.Graphics.DrawLine(m_GridPen, 40, intY, 787, intY);

            rectf.X = 40;
            rectf.Width = 50;
            // Height becomes 275, the whole section, and stays 275 until the hospital section.
            // Rows here use Y = intY - 125, which gives a center of intY + 12.5 for a single row.
            // Two-row labels use Y = intY - 110, which gives a center of intY + 27.5.
            rectf.Height = 275;
            rectf.Y = intY;
            e.Graphics.DrawString("现存\n\n主要\n\n健康\n\n问题", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            //竖线
            e.Graphics.DrawLine(m_GridPen, 90, intY, 90, intY + 275);

            rectf.X = 90;
            rectf.Width = 100;
            // 425 - 110 = 315, and 315 + 137.5 = 452.5, close to the middle of the two
            // cerebrovascular rows (425 to 475).
            rectf.Y = intY -110;
            e.Graphics.DrawString("脑血管疾病", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            //竖线
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 50);

            rectf.X = 190;
            rectf.Width = 597;
            // The center is at y 437.5, the middle of the first row, and x 488.5 across the full
            // option column.
            rectf.Y = intY - 125 ;
            e.Graphics.DrawString("1  未发现   2  缺血性卒中  3  脑出血  4  蛛网膜下腔出血   5  短暂性脑缺血发作", m_fotContentFont, m_slbBrush, rectf, drawFormat1);

            intY += 25;
            
            // intY is 450. The divider starts at x 190 because the disease label to its left spans
            // both rows.
            e.Graphics.DrawLine(m_GridPen, 190, intY, 787, intY);
            
            rectf.X = 190;
            rectf.Width = 480;
            rectf.Y = intY - 125;
            // X 50 with width 480 centers "6 其他" at x 290. The width of 480 ends the text area at
            // the box column, which starts at 670.
            rectf.X = 50;
            e.Graphics.DrawString("6 其他 _________________", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            //竖线
            e.Graphics.DrawLine(m_GridPen, 670, intY, 670, intY + 25); 
            
            // The box cell runs from x 670 to 787 (center 728.5) and shows five boxes for codes 2
            // to 6.
            rectf.X = 670;
            rectf.Width = 117;
            e.Graphics.DrawString("□/□/□/□/□", m_fotContentFont, m_slbBrush, rectf, drawFormat1);

            // The flag string is read one character at a time: a '1' at index i marks option i +
            // 1. If index 0 ("未发现", none found) is '1', only "1" goes in the first box. Otherwise
            // indices 1 to 5 are all read, so a non-null string needs at least six characters.
            // Every code has a fixed box: with width 117, X 625, 648, 670, 692 and 715 give
            // centers 683.5, 706.5, 728.5, 750.5 and 773.5. For example, "011001" prints 2, 3 and
            // 6 in boxes one, two and five.
            if (m_objCurrentRecordContent.m_strNXGJB_VCHR != null)
            {
                if (m_objCurrentRecordContent.m_strNXGJB_VCHR[0] == '1')
                {
                    rectf.X = 625;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
                }
                else
                {
                    if (m_objCurrentRecordContent.m_strNXGJB_VCHR[1] == '1')
                    {
                        rectf.X = 625;
                        e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
                    }
                    if (m_objCurrentRecordContent.m_strNXGJB_VCHR[2] == '1')
                    {
                        rectf.X = 648;
                        e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
                    }
                    if (m_objCurrentRecordContent.m_strNXGJB_VCHR[3] == '1')
                    {
                        rectf.X = 670;
                        e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
                    }
                    if (m_objCurrentRecordContent.m_strNXGJB_VCHR[4] == '1')
                    {
                        rectf.X = 692;
                        e.Graphics.DrawString("5", m_fotContentFont, m_slbBrush, rectf, drawFormat1);

                    }
                    if (m_objCurrentRecordContent.m_strNXGJB_VCHR[5] == '1')
                    {
                        rectf.X = 715;
                        e.Graphics.DrawString("6", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
                        // For code 6 the free-text "other" value is also drawn. X 250 with the
                        // current width of 117 centers it at x 308.5, on the "6 其他" line.
                        rectf.X = 250;
                        e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strNXGJBQT_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectf, drawFormat1);
                    }

                }
            }
            else
            {
                // A null flag string draws nothing, so all five boxes stay blank.
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            }
            //===============================肾脏疾病
            intY += 25;


            // intY 475 starts the kidney rows (475 to 525). They use the same two-row pattern and
            // box positions as the cerebrovascular rows.
            e.Graphics.DrawLine(m_GridPen, 90, intY, 787, intY);

            rectf.X = 90;
            rectf.Width = 100;
            rectf.Y = intY - 110;
            e.Graphics.DrawString("肾脏疾病", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            //竖线
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 50);

            rectf.X = 190;
            rectf.Width = 597;
            // X 145 with width 597 centers the five kidney options at x 443.5, on the first row
            // (center y 487.5).
            rectf.X = 145;
            rectf.Y = intY - 125;
            e.Graphics.DrawString("1  未发现  2  糖尿病肾病  3  肾功能衰竭  4  急性肾炎  5  慢性肾炎", m_fotContentFont, m_slbBrush, rectf, drawFormat1);

            intY += 25;

            e.Graphics.DrawLine(m_GridPen, 190, intY, 787, intY);

            rectf.X = 190;
            rectf.Width = 480;
            rectf.Y = intY - 125;
            rectf.X = 50;
            e.Graphics.DrawString("6 其他 _________________", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            //竖线
            e.Graphics.DrawLine(m_GridPen, 670, intY, 670, intY + 25);

            rectf.X = 670;
            rectf.Width = 117;
            e.Graphics.DrawString("□/□/□/□/□", m_fotContentFont, m_slbBrush, rectf, drawFormat1);

            // The same reading rules apply as for the cerebrovascular flags: index 0 excludes the
            // rest, and a non-null string needs six characters when index 0 is not '1'.
            if (m_objCurrentRecordContent.m_strSZJB_VCHR != null)
            {
                if (m_objCurrentRecordContent.m_strSZJB_VCHR[0] == '1')
                {
                    rectf.X = 625;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
                }
                else
                {
                    if (m_objCurrentRecordContent.m_strSZJB_VCHR[1] == '1')
                    {
                        rectf.X = 625;
                        e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
                    }
                    if (m_objCurrentRecordContent.m_strSZJB_VCHR[2] == '1')
                    {
                        rectf.X = 648;
                        e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
                    }
                    if (m_objCurrentRecordContent.m_strSZJB_VCHR[3] == '1')
                    {
                        rectf.X = 670;
                        e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
                    }
                    if (m_objCurrentRecordContent.m_strSZJB_VCHR[4] == '1')
                    {
                        rectf.X = 692;
                        e.Graphics.DrawString("5", m_fotContentFont, m_slbBrush, rectf, drawFormat1);

                    }
                    if (m_objCurrentRecordContent.m_strSZJB_VCHR[5] == '1')
                    {
                        rectf.X = 715;
                        e.Graphics.DrawString("6", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
                        rectf.X = 250;
                        e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strSZJBQT_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectf, drawFormat1);
                    }

                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            }
            //============================心脏疾病
            intY += 25;

            // intY 525 starts the heart rows (525 to 575).
            e.Graphics.DrawLine(m_GridPen, 90, intY, 787, intY);

            rectf.X = 90;
            rectf.Width = 100;
            rectf.Y = intY - 110;
            e.Graphics.DrawString("心脏疾病", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            //竖线
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 50);

            rectf.X = 190;
            rectf.Width = 597;
            rectf.Y = intY - 125;
            e.Graphics.DrawString("1 未发现   2  心肌梗死   3  心绞痛   4  冠状动脉血运重建   5  充血性心力衰竭", m_fotContentFont, m_slbBrush, rectf, drawFormat1);

            intY += 25;
            e.Graphics.DrawLine(m_GridPen, 190, intY, 787, intY);

            rectf.X = 190;
            rectf.Width = 480;
            rectf.Y = intY - 125;
            // X 105 with width 480 centers the second heart line, which holds two options, at x
            // 345.
            rectf.X = 105;
            e.Graphics.DrawString("6 心前区疼痛  7 其他 _________________", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            //竖线
            e.Graphics.DrawLine(m_GridPen, 670, intY, 670, intY + 25);

            rectf.X = 670;
            rectf.Width = 117;
            e.Graphics.DrawString("□/□/□/□/□", m_fotContentFont, m_slbBrush, rectf, drawFormat1);

            // Heart flags have seven options. Codes 2 to 6 use the same five box centers as above.
            // Code 7 (index 6) has no box: it draws only the free text, at X 378 with width 117
            // (center x 436.5), next to "7 其他". A non-null string needs seven characters when
            // index 0 is not '1'.
            if (m_objCurrentRecordContent.m_strXZJB_VCHR != null)
            {
                if (m_objCurrentRecordContent.m_strXZJB_VCHR[0] == '1')
                {
                    rectf.X = 625;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
                }
                else
                {
                    if (m_objCurrentRecordContent.m_strXZJB_VCHR[1] == '1')
                    {
                        rectf.X = 625;
                        e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
                    }
                    if (m_objCurrentRecordContent.m_strXZJB_VCHR[2] == '1')
                    {
                        rectf.X = 648;
                        e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
                    }
                    if (m_objCurrentRecordContent.m_strXZJB_VCHR[3] == '1')
                    {
                        rectf.X = 670;
                        e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
                    }
                    if (m_objCurrentRecordContent.m_strXZJB_VCHR[4] == '1')
                    {
                        rectf.X = 692;
                        e.Graphics.DrawString("5", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
                    }
                    if (m_objCurrentRecordContent.m_strXZJB_VCHR[5] == '1')
                    {
                        rectf.X = 715;
                        e.Graphics.DrawString("6", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
                    }
                    if (m_objCurrentRecordContent.m_strXZJB_VCHR[6] == '1')
                    {
                        rectf.X = 378;
                        e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strXZJBQT_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectf, drawFormat1);
                    }

                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            }
            //=================血管疾病
            intY += 25;

            // intY 575 starts the single vascular row (575 to 600).
            e.Graphics.DrawLine(m_GridPen, 90, intY, 787, intY);

            rectf.X = 90;
            rectf.Width = 100;
            // Y = intY - 125 with height 275 centers the label at y 587.5, within this one row,
            // unlike the two-row labels above.
            rectf.Y = intY - 125;
            e.Graphics.DrawString("血管疾病", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            //竖线
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 25);

            rectf.X = 190;
            // Width 520 ends the option text at x 710, where the narrower three-box column starts.
            // The option text is centered at x 450.
            rectf.Width = 520;
            e.Graphics.DrawString("1 未发现  2  夹层动脉瘤  3  动脉闭塞性疾病  4 其他 ________________ ", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            //竖线
            e.Graphics.DrawLine(m_GridPen, 710, intY, 710, intY + 25);

            // The box cell runs from x 710 to 787 (center 748.5), with three boxes for codes 2 to
            // 4.
            rectf.X = 710;
            rectf.Width = 77;
            e.Graphics.DrawString("□/□/□", m_fotContentFont, m_slbBrush, rectf, drawFormat1);

            // The rule is the same as for the other flag strings, but a non-null string needs four
            // characters. With width 77, X 688, 710 and 733 give centers 726.5, 748.5 and 771.5
            // for codes 2, 3 and 4. Code 1 shares the first position. For code 4 the free text is
            // drawn at X 600, centered at x 638.5.
            if (m_objCurrentRecordContent.m_strXGJB_VCHR != null)
            {
                if (m_objCurrentRecordContent.m_strXGJB_VCHR[0] == '1')
                {
                    rectf.X = 688;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
                }
                else
                {
                    if (m_objCurrentRecordContent.m_strXGJB_VCHR[1] == '1')
                    {
                        rectf.X = 688;
                        e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
                    }
                    if (m_objCurrentRecordContent.m_strXGJB_VCHR[2] == '1')
                    {
                        rectf.X = 710;
                        e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
                    }
                    if (m_objCurrentRecordContent.m_strXGJB_VCHR[3] == '1')
                    {
                        rectf.X = 733;
                        e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, rectf, drawFormat1);

                        rectf.X = 600;
                        e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strXGJBQT_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectf, drawFormat1);
                    }

                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            }
            //================眼部疾病
            intY += 25;


            // intY 600 starts the eye-disease rows (600 to 650). No horizontal line is drawn at
            // 625, so the two rows read as one cell except in the box column.
            e.Graphics.DrawLine(m_GridPen, 90, intY, 787, intY);

            rectf.X = 90;
            rectf.Width = 100;
            rectf.Y = intY - 110;
            e.Graphics.DrawString("眼部疾病", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            //竖线
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 50);

            rectf.X = 190;
            rectf.Width = 597;

            rectf.X = 110;
            // X 110 centers the first four eye options at x 408.5, on the upper row (center y
            // 612.5).
            rectf.Y = intY - 125;
            e.Graphics.DrawString("1 未发现  2  视网膜出血或渗出  3  视乳头水肿   4  白内障", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            //竖线
            e.Graphics.DrawLine(m_GridPen, 710, intY, 710, intY + 25);

            rectf.X = 710;
            rectf.Width = 77;
            // The upper box cell gets an empty string, so the boxes appear only on the lower row.
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, drawFormat1);

            intY += 25;

            rectf.X = 190;
            rectf.Width = 520;
            rectf.Y = intY - 125;

            // X 30 with width 520 centers "5 其他" at x 290 on the lower row (center y 637.5).
            rectf.X = 30;
            e.Graphics.DrawString("5 其他 _________________", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            //竖线
            e.Graphics.DrawLine(m_GridPen, 710, intY, 710, intY + 25);

            rectf.X = 710;
            rectf.Width = 77;
            e.Graphics.DrawString("□/□/□", m_fotContentFont, m_slbBrush, rectf, drawFormat1);

            // A non-null eye flag string needs five characters when index 0 is not '1'. Codes 2 to
            // 4 use the same three box positions as the vascular row. Code 5 has no box: it draws
            // only the free text, at X 250 with width 77, centered at x 288.5.
            if (m_objCurrentRecordContent.m_strYBJB_VCHR != null)
            {
                if (m_objCurrentRecordContent.m_strYBJB_VCHR[0] == '1')
                {
                    rectf.X = 688;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
                }
                else
                {
                    if (m_objCurrentRecordContent.m_strYBJB_VCHR[1] == '1')
                    {
                        rectf.X = 688;
                        e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
                    }
                    if (m_objCurrentRecordContent.m_strYBJB_VCHR[2] == '1')
                    {
                        rectf.X = 710;
                        e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
                    }
                    if (m_objCurrentRecordContent.m_strYBJB_VCHR[3] == '1')
                    {
                        rectf.X = 733;
                        e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, rectf, drawFormat1);

                    }
                    if (m_objCurrentRecordContent.m_strYBJB_VCHR[4] == '1')
                    {
                        rectf.X = 250;
                        e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strYBJBQT_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectf, drawFormat1);
                    }

                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            }
            strContent = string.Empty;
            // intY 650 starts the nervous-system row (650 to 675).
            intY += 25;



            //神经系统
            e.Graphics.DrawLine(m_GridPen, 90, intY, 787, intY);

            rectf.X = 90;
            rectf.Width = 100;
            // Height is still 275, so Y = intY - 125 centers the label at y 662.5.
            rectf.Y = intY-125;
            e.Graphics.DrawString("神经系统疾病", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            //竖线
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 25);

            rectf.X = 190;
            rectf.Width = 550;
            // X 92 with width 550 centers "1 未发现 2 有" at x 367.
            rectf.X = 92;            
            e.Graphics.DrawString("1 未发现  2 有 ______________________________", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            //异常内容
            if (m_objCurrentRecordContent.m_intSJXTJB_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intSJXTJB_INT == 2)
                {
                    rectf.X = 140;
                    e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strSJXTJB_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectf, drawFormat1);
                }
            }
            //竖线
            e.Graphics.DrawLine(m_GridPen, 740, intY, 740, intY + 25);

            rectf.X = 740;
            rectf.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectf, drawFormat1);

            // This uses the same 0/1/2 mapping as the coded rows in the auxiliary section, drawn
            // into the box at x 763.5.
            if (m_objCurrentRecordContent.m_intSJXTJB_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intSJXTJB_INT == 1)
                {
                    strContent = "1";
                }
                if (m_objCurrentRecordContent.m_intSJXTJB_INT == 2)
                {
                    strContent = "2";
                }
            }
            else
            {
                strContent = "";
            }
            e.Graphics.DrawString(strContent ?? "", m_fotContentFont, m_slbBrush, rectf, drawFormat1);

            strContent = string.Empty;
            // intY 675 starts the other-system-disease row (675 to 700). It has the same layout as
            // the nervous-system row.
            intY += 25;

            //其他系统疾病
            e.Graphics.DrawLine(m_GridPen, 90, intY, 787, intY);

            rectf.X = 90;
            rectf.Width = 100;
            rectf.Y = intY-125;
            e.Graphics.DrawString("其他系统疾病", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            //竖线
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 25);

            rectf.X = 190;
            rectf.Width = 550;
            rectf.X = 92;
            e.Graphics.DrawString("1 未发现  2 有 ______________________________", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            //异常内容
            if (m_objCurrentRecordContent.m_intQTXTJB_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intQTXTJB_INT == 2)
                {
                    rectf.X = 140;
                    e.Graphics.DrawString(this.m_objCurrentRecordContent.m_strQTXTJB_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectf, drawFormat1);
                }
            }
            //竖线
            e.Graphics.DrawLine(m_GridPen, 740, intY, 740, intY + 25);

            rectf.X = 740;
            rectf.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectf, drawFormat1);

            if (m_objCurrentRecordContent.m_intQTXTJB_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intQTXTJB_INT == 1)
                {
                    strContent = "1";
                }
                if (m_objCurrentRecordContent.m_intQTXTJB_INT == 2)
                {
                    strContent = "2";
                }
            }
            else
            {
                strContent = "";
            }
            e.Graphics.DrawString(strContent ?? "", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            // intY is 700, the start of the hospital section, which runs to the bottom of the box
            // at 825.
            intY += 25;

            //住院治疗情况
            e.Graphics.DrawLine(m_GridPen, 40, intY, 787, intY);

            // Height 125 spans both the hjalriria block and the home-bed block. The 75 set below
            // spans the hjalriria header and its two entry rows.
            rectf.X = 40;
            rectf.Width = 50;
            rectf.Height = 125;
            rectf.Y = intY;
            e.Graphics.DrawString("住院\n治疗\n情况", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            //竖线
            e.Graphics.DrawLine(m_GridPen, 90, intY, 90, intY + 125);

            rectf.X = 90;
            rectf.Width = 100;
            rectf.Y = intY;
            rectf.Height = 75;
            e.Graphics.DrawString("住院史", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            //竖线
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 75);

            rectf.X = 190;
            rectf.Width = 200;
            // With height 75, Y = intY - 25 centers the column headers at y 712.5, in the header
            // row (700 to 725). The columns are dates (190 to 390), reason (390 to 540),
            // institution (540 to 710) and record number (710 to 787). Vertical dividers are drawn
            // one row at a time because the cells are only 25 high.
            rectf.Y = intY - 25;
            e.Graphics.DrawString("入/出院日期", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            //竖线
            e.Graphics.DrawLine(m_GridPen, 390, intY, 390, intY + 25);

            rectf.X = 390;
            rectf.Width = 150;
            e.Graphics.DrawString("原  因", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            //竖线
            e.Graphics.DrawLine(m_GridPen, 540, intY, 540, intY + 25);

            rectf.X = 540;
            rectf.Width = 170;
            e.Graphics.DrawString("医疗机构名称", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            //竖线
            e.Graphics.DrawLine(m_GridPen, 710, intY, 710, intY + 25);

            rectf.X = 710;
            rectf.Width = 77;
            e.Graphics.DrawString("病案号", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            intY += 25;

            e.Graphics.DrawLine(m_GridPen, 190, intY, 787, intY);

            rectf.X = 190;
            rectf.Width = 200;
            rectf.Y = intY - 25;
            // The slash is centered at x 290 in the date cell. The two dates are centered in the
            // same cell with four spaces between them, so the gap between them falls around the
            // slash.
            e.Graphics.DrawString("/", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            // Only the first two hjalriria entries ever print, at indices 0 and 1. An empty list
            // leaves both rows showing just the slash.
            if (m_lstInhjalririaHistory.Count > 0)
            {
                if (m_lstInhjalririaHistory[0].m_dtmINHJALRIRIADATE_DAT.ToString() != null || m_lstInhjalririaHistory[0].m_dtmOUTHJALRIRIADATE_DAT.ToString() != null)
                    e.Graphics.DrawString(m_lstInhjalririaHistory[0].m_dtmINHJALRIRIADATE_DAT.ToShortDateString() + "    " + m_lstInhjalririaHistory[0].m_dtmOUTHJALRIRIADATE_DAT.ToShortDateString(), m_fotContentFont, m_slbBrush, rectf, drawFormat1);

            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            }
            //竖线 
            e.Graphics.DrawLine(m_GridPen, 390, intY, 390, intY + 25);

            rectf.X = 390;
            rectf.Width = 150;
            if (m_lstInhjalririaHistory.Count > 0)
            {
                e.Graphics.DrawString(this.m_lstInhjalririaHistory[0].m_strREASON_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectf, drawFormat1);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            }
            //竖线
            e.Graphics.DrawLine(m_GridPen, 540, intY, 540, intY + 25);

            rectf.X = 540;
            rectf.Width = 170;
            if (m_lstInhjalririaHistory.Count > 0)
            {
                e.Graphics.DrawString(this.m_lstInhjalririaHistory[0].m_strHJALRIRIANAME_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectf, drawFormat1);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            }
            //竖线
            e.Graphics.DrawLine(m_GridPen, 710, intY, 710, intY + 25);

            rectf.X = 710;
            rectf.Width = 77;
            if (m_lstInhjalririaHistory.Count > 0)
            {
                // The record number is drawn only when it is non-null. Otherwise the cell stays
                // empty.
                if (this.m_lstInhjalririaHistory[0].m_strINPATIENTID_VCHR != null)
                    e.Graphics.DrawString(this.m_lstInhjalririaHistory[0].m_strINPATIENTID_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectf, drawFormat1);

            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            }

            intY += 25;

            e.Graphics.DrawLine(m_GridPen, 190, intY, 787, intY);

            rectf.X = 190;
            rectf.Width = 200;
            // With Y = 750 - 25 and height 75, this row is centered at y 762.5, in the second
            // entry row (750 to 775).
            rectf.Y = intY - 25;
            e.Graphics.DrawString("/", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            // The second entry needs Count > 1. With one entry this row shows only the slash, and
            // any entries after the second do not appear on this page.
            if (m_lstInhjalririaHistory.Count > 1)
            {
                if (m_lstInhjalririaHistory[1].m_dtmINHJALRIRIADATE_DAT.ToString() != null || m_lstInhjalririaHistory[1].m_dtmOUTHJALRIRIADATE_DAT.ToString() != null)
                    e.Graphics.DrawString(m_lstInhjalririaHistory[1].m_dtmINHJALRIRIADATE_DAT.ToShortDateString() + "    " + m_lstInhjalririaHistory[1].m_dtmOUTHJALRIRIADATE_DAT.ToShortDateString(), m_fotContentFont, m_slbBrush, rectf, drawFormat1);

            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            }
            //竖线 
            e.Graphics.DrawLine(m_GridPen, 390, intY, 390, intY + 25);

            rectf.X = 390;
            rectf.Width = 150;
            e.Graphics.DrawString(" ", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            if (m_lstInhjalririaHistory.Count > 1)
            {
                e.Graphics.DrawString(this.m_lstInhjalririaHistory[1].m_strREASON_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectf, drawFormat1);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            }
            //竖线
            e.Graphics.DrawLine(m_GridPen, 540, intY, 540, intY + 25);

            rectf.X = 540;
            rectf.Width = 170;
            e.Graphics.DrawString(" ", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            if (m_lstInhjalririaHistory.Count > 1)
            {
                e.Graphics.DrawString(this.m_lstInhjalririaHistory[1].m_strHJALRIRIANAME_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectf, drawFormat1);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            }
            //竖线
            e.Graphics.DrawLine(m_GridPen, 710, intY, 710, intY + 25);

            rectf.X = 710;
            rectf.Width = 77;
            e.Graphics.DrawString(" ", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            if (m_lstInhjalririaHistory.Count > 1)
            {
                if (this.m_lstInhjalririaHistory[1].m_strINPATIENTID_VCHR != null)
                    e.Graphics.DrawString(this.m_lstInhjalririaHistory[1].m_strINPATIENTID_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectf, drawFormat1);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            }

            // intY 775 starts the home-bed block. Its height of 50 is the remaining part of the
            // 125 given to the side label.
            intY += 25;
            //家庭病床
            e.Graphics.DrawLine(m_GridPen, 90, intY, 787, intY);

            rectf.X = 90;
            rectf.Width = 100;
            rectf.Y = intY;
            rectf.Height = 50;
            e.Graphics.DrawString("家庭病床史", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            //竖线
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 50);

            rectf.X = 190;
            rectf.Width = 200;
            // With height 50, Y = intY - 8 centers the headers at y 792, inside the row from 775
            // to 800.
            rectf.Y = intY - 8;
            e.Graphics.DrawString("建/撤床日期", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            //竖线
            e.Graphics.DrawLine(m_GridPen, 390, intY, 390, intY + 25);

            rectf.X = 390;
            rectf.Width = 150;
            e.Graphics.DrawString("原  因", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            //竖线
            e.Graphics.DrawLine(m_GridPen, 540, intY, 540, intY + 25);

            rectf.X = 540;
            rectf.Width = 170;
            e.Graphics.DrawString("医疗机构名称", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            //竖线
            e.Graphics.DrawLine(m_GridPen, 710, intY, 710, intY + 25);

            rectf.X = 710;
            rectf.Width = 77;
            e.Graphics.DrawString("病案号", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            intY += 25;
            e.Graphics.DrawLine(m_GridPen, 190, intY, 787, intY);

            rectf.X = 190;
            rectf.Width = 200;
            // intY is 800, so the center is y 817, in the last row. That row's bottom is the outer
            // rectangle's edge at 825, so no closing line is drawn.
            rectf.Y = intY - 8;
            e.Graphics.DrawString("/", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            // Only the first home-bed entry prints, with its dates joined by three spaces. An
            // empty list leaves just the slash and empty cells.
            if (m_lstFamilyBedHistory.Count > 0)
            {
                if (m_lstFamilyBedHistory[0].m_dtmCREATEBEDDATE_DAT.ToString() != null || m_lstFamilyBedHistory[0].m_dtmDELETEBEDDATE_DAT.ToString() != null)
                {
                    e.Graphics.DrawString(m_lstFamilyBedHistory[0].m_dtmCREATEBEDDATE_DAT.ToShortDateString() + "   " + this.m_lstFamilyBedHistory[0].m_dtmDELETEBEDDATE_DAT.ToShortDateString(), this.m_fotContentFont, this.m_slbBrush, rectf, drawFormat1);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
                }
            }
            //竖线
            e.Graphics.DrawLine(m_GridPen, 390, intY, 390, intY + 25);

            rectf.X = 390;
            rectf.Width = 150;
            e.Graphics.DrawString(" ", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            if (m_lstFamilyBedHistory.Count > 0)
            {
                // The reason, institution name and record number cells are each filled only when
                // the first entry's value is non-null.
                if (this.m_lstFamilyBedHistory[0].m_strREASON_VCHR != null)
                    e.Graphics.DrawString(this.m_lstFamilyBedHistory[0].m_strREASON_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectf, drawFormat1);
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
                }

            }
            //竖线
            e.Graphics.DrawLine(m_GridPen, 540, intY, 540, intY + 25);

            rectf.X = 540;
            rectf.Width = 170;
            e.Graphics.DrawString(" ", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            if (m_lstFamilyBedHistory.Count > 0)
            {
                if (this.m_lstFamilyBedHistory[0].m_strHJALRIRIANAME_VCHR != null)
                    e.Graphics.DrawString(this.m_lstFamilyBedHistory[0].m_strHJALRIRIANAME_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectf, drawFormat1);
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
                }

            }
            //竖线
            e.Graphics.DrawLine(m_GridPen, 710, intY, 710, intY + 25);

            rectf.X = 710;
            rectf.Width = 77;
            e.Graphics.DrawString(" ", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
            if (m_lstFamilyBedHistory.Count > 0)
            {
                if (this.m_lstFamilyBedHistory[0].m_strINPATIENTID_VCHR != null)
                    e.Graphics.DrawString(this.m_lstFamilyBedHistory[0].m_strINPATIENTID_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectf, drawFormat1);
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectf, drawFormat1);
                }

            }

            // Setting HasMorePages to true makes the print document raise another PrintPage event,
            // so this page never ends the print job.
            e.HasMorePages = true;

        }
        #endregion

      

    }
}
