/*
 * Draws one page of a health checkup record as a bordered table. The upper block holds
 * physical-examination findings and the lower block holds laboratory results, both read from the
 * shared record object m_objCurrentRecordContent. The single method m_mthPrintPageSub1 moves down
 * the page with a running y-coordinate. For each row it draws the grid lines, an item label, the
 * printed option text and the recorded values. Coded answers print as a digit inside a box at the
 * right edge, and free-text details print over the blank line in the option text. The pen, font,
 * brush and record members are used as they stand, so they must be set before the call.
 */
#region 命名空间

using System.Drawing;
using System.Drawing.Printing;


#endregion

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 健康检查记录的打印工具类
    /// </summary>
    public partial class clsCheckUpRecordPrintTool_PS : infPrintTool
    {
        /// <summary>
        /// Handles one PrintPage event by drawing a fixed layout of columns. The section label sits
        /// in x 40–90, the item label in 90–190, the option text in 190–740 and the answer box in
        /// 740–787, matching the outer rectangle drawn first. Rows are 25 units tall unless a block
        /// says otherwise. intY1 is advanced after each row and every later coordinate is computed
        /// from it. Inserting or removing a row therefore shifts everything below it, and the total
        /// must stay within the rectangle's 949-unit height.
        /// </summary>
        private void m_mthPrintPageSub1(PrintPageEventArgs e)
        {
            int intY1;
            intY1 = 80;

            // The table top is y = 100. Adding the 625-unit physical-exam block and the 325-unit
            // lab block below brings intY1 to 1050, against the frame's bottom edge at 100 + 949 =
            // 1049.
            intY1 += 20;

            // The outer frame runs from x 40 to 787 (40 + 747). Every full-width horizontal
            // divider below ends at x = 787 so it meets the frame's right side.
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle(40, intY1, 747, 949));

            // One RectangleF is reused for every DrawString. Because it is a struct changed field
            // by field, any field not reassigned keeps its last value. Height in particular is
            // only reset at the start of some blocks, and many Y offsets below are computed
            // against that carried height.
            RectangleF rtg = new RectangleF();
            rtg.Height = 25;
            // Text is centered both ways, so it lands at the middle of rtg, not at its top-left
            // corner. Values are positioned by shifting rtg.X and rtg.Y: for a rectangle of width
            // w the text center is X + w/2, and for height h it is Y + h/2.
            StringFormat sftmat = new StringFormat();
            sftmat.Alignment = StringAlignment.Center;
            sftmat.LineAlignment = StringAlignment.Center;

            string strTemp = null;
            string strTemp2 = null;

            //体查
            rtg.X = 40;
            rtg.Y = intY1;
            rtg.Width = 50;
            // The label rect spans y 100 to 700 in the 40–90 column. The newlines stack its
            // characters vertically, and they center at y = 400 inside the 625-unit physical-exam
            // block (100 to 725).
            rtg.Height = 600;
            e.Graphics.DrawString("查\n\n\n体", m_fotContentFont, m_slbBrush, rtg, sftmat);

            //一级分割线
            e.Graphics.DrawLine(m_GridPen, 90, intY1, 90, intY1 + 25 + 600);

            // strTemp holds the digit shown in each row's answer box. It is cleared to empty
            // before most rows, so an unset code of 0 leaves the box blank instead of repeating
            // the previous row's digit.
            strTemp = string.Empty;
            rtg.X = 90;
            rtg.Width = 100;
            // rtg.Height is still 600 here, so Y = intY1 - 282 puts the text center at intY1 - 282
            // + 300 = intY1 + 18, a little below the middle of the 25-unit row. The next two rows
            // reuse the -282 offset because the height has not changed.
            rtg.Y = intY1 - 282;
            e.Graphics.DrawString("皮  肤", m_fotContentFont, m_slbBrush, rtg, sftmat);

            // The divider between the item label and the option text is drawn for this row's 25
            // units only; each row draws its own segment.
            e.Graphics.DrawLine(m_GridPen, 190, intY1, 190, intY1 + 25);

            rtg.X = 190;
            rtg.Width = 550;
            // Width 550 starting at x = 190 centers the option text at x = 465, the middle of the
            // option column.
            e.Graphics.DrawString("1 正常  2 潮红 3 苍白  4 发绀  5 黄染 6 色素沉着 7 其他 ______________ ", m_fotContentFont, m_slbBrush, rtg, sftmat);
            // The first test is implied by the second, so the free text prints only for code 7
            // (其他). A null string prints as empty.
            if (m_objCurrentRecordContent.m_intPF_INT != 0 && m_objCurrentRecordContent.m_intPF_INT == 7)
            {
                // X = 395 with width 550 centers the free text at x = 670, over the blank line at
                // the end of the option text.
                rtg.X = 395;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strPFQT_VCHR == null ? "" : m_objCurrentRecordContent.m_strPFQT_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
            }

            //换行
            e.Graphics.DrawLine(m_GridPen, 740, intY1, 740, intY1 + 25);

            // The answer box column is x 740 to 787, centered at 763.5. The □ and the digit drawn
            // next use the same rectangle, so the digit appears inside the box.
            rtg.X = 740;
            rtg.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rtg, sftmat);

            // Maps the stored code to its digit: 1 to 7 print as themselves and 0 prints nothing.
            // A nonzero code outside 1–7 matches no branch, so strTemp stays the empty string
            // assigned before the row.
            if (m_objCurrentRecordContent.m_intPF_INT != 0)
            {

                if (m_objCurrentRecordContent.m_intPF_INT == 1)
                {
                    strTemp = "1";
                }
                if (m_objCurrentRecordContent.m_intPF_INT == 2)
                {
                    strTemp = "2";

                }
                if (m_objCurrentRecordContent.m_intPF_INT == 3)
                {
                    strTemp = "3";
                }
                if (m_objCurrentRecordContent.m_intPF_INT == 4)
                {
                    strTemp = "4";
                }
                if (m_objCurrentRecordContent.m_intPF_INT == 5)
                {
                    strTemp = "5";
                }
                if (m_objCurrentRecordContent.m_intPF_INT == 6)
                {
                    strTemp = "6";
                }
                if (m_objCurrentRecordContent.m_intPF_INT == 7)
                {
                    strTemp = "7";
                }

            }
            else
            {
                strTemp = "";
            }

            // rtg has not changed since the box was drawn, so the digit overlays the □ exactly.
            e.Graphics.DrawString(strTemp == null ? "" : strTemp, m_fotContentFont, m_slbBrush, rtg, sftmat);

            strTemp = string.Empty;
            intY1 += 25;

            // This row divider starts at x = 90, leaving the vertical 体查 label cell on the left
            // unbroken.
            e.Graphics.DrawLine(m_GridPen, 90, intY1, 787, intY1);


            rtg.X = 90;
            rtg.Width = 100;
            rtg.Y = intY1 - 282;
            e.Graphics.DrawString("巩  膜", m_fotContentFont, m_slbBrush, rtg, sftmat);

            e.Graphics.DrawLine(m_GridPen, 190, intY1, 190, intY1 + 25);

            rtg.X = 190;
            rtg.Width = 550;
            // X = 80 with width 550 centers the 巩膜 options at x = 355, to the left of the column
            // middle.
            rtg.X = 80;
            e.Graphics.DrawString("1 正常  2 黄染  3 充血  4 其他 __________", m_fotContentFont, m_slbBrush, rtg, sftmat);
            // Free text prints only for code 4 (其他). X = 190 centers it at x = 465, over the
            // trailing blank.
            if (m_objCurrentRecordContent.m_intGM_INT != 0 && m_objCurrentRecordContent.m_intGM_INT == 4)
            {
                rtg.X = 190;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strGMQT_VCHR == null ? "" : m_objCurrentRecordContent.m_strGMQT_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
            }

            //换行
            e.Graphics.DrawLine(m_GridPen, 740, intY1, 740, intY1 + 25);

            rtg.X = 740;
            rtg.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rtg, sftmat);
            // Codes 1 to 4 map to digits. A code of 0 or any other value leaves the box empty,
            // because strTemp was cleared after the previous row.
            if (m_objCurrentRecordContent.m_intGM_INT != 0)
            {

                if (m_objCurrentRecordContent.m_intGM_INT == 1)
                {
                    strTemp = "1";
                }
                if (m_objCurrentRecordContent.m_intGM_INT == 2)
                {
                    strTemp = "2";

                }
                if (m_objCurrentRecordContent.m_intGM_INT == 3)
                {
                    strTemp = "3";
                }
                if (m_objCurrentRecordContent.m_intGM_INT == 4)
                {
                    strTemp = "4";
                }

            }
            else
            {
                strTemp = "";
            }
            e.Graphics.DrawString(strTemp == null ? "" : strTemp, m_fotContentFont, m_slbBrush, rtg, sftmat);

            strTemp = string.Empty;
            intY1 += 25;

            e.Graphics.DrawLine(m_GridPen, 90, intY1, 787, intY1);


            rtg.X = 90;
            rtg.Width = 100;
            rtg.Y = intY1 - 282;
            e.Graphics.DrawString("淋巴结", m_fotContentFont, m_slbBrush, rtg, sftmat);

            e.Graphics.DrawLine(m_GridPen, 190, intY1, 190, intY1 + 25);

            rtg.X = 190;
            rtg.Width = 550;
            // X = 108 centers the lymph node options at x = 383.
            rtg.X = 108;
            e.Graphics.DrawString("1 未触及   2 锁骨上   3 腋窝   4 其他 __________", m_fotContentFont, m_slbBrush, rtg, sftmat);
            if (m_objCurrentRecordContent.m_intLBJ_INT != 0 && m_objCurrentRecordContent.m_intLBJ_INT == 4)
            {
                // For code 4 the description is centered at x = 525 (250 + 275).
                rtg.X = 250;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strLBJQT_VCHR == null ? "" : m_objCurrentRecordContent.m_strLBJQT_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
            }

            //换行
            e.Graphics.DrawLine(m_GridPen, 740, intY1, 740, intY1 + 25);

            rtg.X = 740;
            rtg.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rtg, sftmat);
            if (m_objCurrentRecordContent.m_intLBJ_INT != 0)
            {

                if (m_objCurrentRecordContent.m_intLBJ_INT == 1)
                {
                    strTemp = "1";
                }
                if (m_objCurrentRecordContent.m_intLBJ_INT == 2)
                {
                    strTemp = "2";

                }
                if (m_objCurrentRecordContent.m_intLBJ_INT == 3)
                {
                    strTemp = "3";
                }
                if (m_objCurrentRecordContent.m_intLBJ_INT == 4)
                {
                    strTemp = "4";
                }

            }
            else
            {
                strTemp = "";
            }
            e.Graphics.DrawString(strTemp == null ? "" : strTemp, m_fotContentFont, m_slbBrush, rtg, sftmat);

            intY1 += 25;

            e.Graphics.DrawLine(m_GridPen, 90, intY1, 787, intY1);

            rtg.X = 90;
            rtg.Width = 100;
            rtg.Y = intY1;
            // The 肺 label cell spans three sub-rows (桶状胸, 呼吸音, 罗音), 75 units in all. With Y =
            // intY1 and Height 100, the label centers at intY1 + 50.
            rtg.Height = 100;
            e.Graphics.DrawString("肺", m_fotContentFont, m_slbBrush, rtg, sftmat);

            // The item/option divider for 肺 is drawn once and spans all three sub-rows (25 + 50).
            e.Graphics.DrawLine(m_GridPen, 190, intY1, 190, intY1 + 25 + 50);


            strTemp = string.Empty;

            rtg.X = 190;
            rtg.Width = 550;
            // Height 100 is carried from the label, so Y = intY1 - 35 centers text at intY1 + 15
            // in this sub-row. X = 5 then centers the option text at x = 280.
            rtg.Y = intY1 - 35;
            rtg.X = 5;
            e.Graphics.DrawString(" 桶状胸：1 否    2  是 ", m_fotContentFont, m_slbBrush, rtg, sftmat);

            //换行
            e.Graphics.DrawLine(m_GridPen, 740, intY1, 740, intY1 + 25);

            rtg.X = 740;
            rtg.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rtg, sftmat);


            // 桶状胸 has no free-text field. Codes 1 and 2 map to digits, and 0 leaves the box blank.
            if (m_objCurrentRecordContent.m_intTZX_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intTZX_INT == 1)
                {
                    strTemp = "1";//否
                }
                if (m_objCurrentRecordContent.m_intTZX_INT == 2)
                {
                    strTemp = "2";//是
                }
            }
            else
            {
                strTemp = "";
            }

            e.Graphics.DrawString(strTemp == null ? "" : strTemp, m_fotContentFont, m_slbBrush, rtg, sftmat);

            strTemp = string.Empty;
            intY1 += 25;

            // Sub-row dividers inside 肺 start at x = 190, so the 肺 label cell to the left stays
            // open.
            e.Graphics.DrawLine(m_GridPen, 190, intY1, 787, intY1);

            rtg.X = 190;
            rtg.Width = 550;
            // Each 肺 sub-row repeats Y = intY1 - 35 after intY1 advances, which keeps the same +15
            // center offset.
            rtg.Y = intY1 - 35;
            rtg.X = 58;
            e.Graphics.DrawString(" 呼吸音：1 正常  2  异常 ___________ ", m_fotContentFont, m_slbBrush, rtg, sftmat);

            // The breath-sound description prints only for code 2 (异常). X = 165 centers it at x =
            // 440.
            if (m_objCurrentRecordContent.m_intHXY_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intHXY_INT == 2)
                {
                    rtg.X = 165;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strHXYYC_VCHR == null ? "" : m_objCurrentRecordContent.m_strHXYYC_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
                }
            }

            //换行
            e.Graphics.DrawLine(m_GridPen, 740, intY1, 740, intY1 + 25);

            rtg.X = 740;
            rtg.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rtg, sftmat);


            if (m_objCurrentRecordContent.m_intHXY_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intHXY_INT == 1)
                {
                    strTemp = "1";
                }
                if (m_objCurrentRecordContent.m_intHXY_INT == 2)
                {
                    strTemp = "2";//异常
                }

            }
            else
            {
                strTemp = "";
            }

            e.Graphics.DrawString(strTemp == null ? "" : strTemp, m_fotContentFont, m_slbBrush, rtg, sftmat);

            strTemp = string.Empty;
            intY1 += 25;

            e.Graphics.DrawLine(m_GridPen, 190, intY1, 787, intY1);

            rtg.X = 190;
            rtg.Width = 550;
            rtg.Y = intY1 - 35;
            rtg.X = 140;
            e.Graphics.DrawString(" 罗  音：1 无    2  干罗音   3 湿罗音  4 其他  ___________ ", m_fotContentFont, m_slbBrush, rtg, sftmat);

            // The rale description prints only for code 4 (其他). X = 305 centers it at x = 580.
            if (m_objCurrentRecordContent.m_intLY_INT != 0 && m_objCurrentRecordContent.m_intLY_INT == 4)
            {
                rtg.X = 305;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strLYQT_VCHR == null ? "" : m_objCurrentRecordContent.m_strLYQT_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
            }

            //换行
            e.Graphics.DrawLine(m_GridPen, 740, intY1, 740, intY1 + 25);

            rtg.X = 740;
            rtg.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rtg, sftmat);


            if (m_objCurrentRecordContent.m_intLY_INT != 0)
            {

                if (m_objCurrentRecordContent.m_intLY_INT == 1)
                {
                    strTemp = "1";//无
                }
                if (m_objCurrentRecordContent.m_intLY_INT == 2)
                {
                    strTemp = "2";//干罗音
                }
                if (m_objCurrentRecordContent.m_intLY_INT == 3)
                {
                    strTemp = "3";//湿罗音
                }
                if (m_objCurrentRecordContent.m_intLY_INT == 4)
                {
                    strTemp = "4";//其他
                }

            }
            else
            {
                strTemp = "";
            }

            e.Graphics.DrawString(strTemp == null ? "" : strTemp, m_fotContentFont, m_slbBrush, rtg, sftmat);



            intY1 += 25;

            // After the third 肺 sub-row, this divider starts at x = 90 and closes the 肺 label
            // cell.
            e.Graphics.DrawLine(m_GridPen, 90, intY1, 787, intY1);

            rtg.X = 90;
            rtg.Width = 100;
            rtg.Y = intY1;
            // 心脏 has two sub-rows, heart rate with rhythm and then murmur, 50 units in all. Y =
            // intY1 with Height 60 centers the label at intY1 + 30.
            rtg.Height = 60;
            e.Graphics.DrawString("心  脏", m_fotContentFont, m_slbBrush, rtg, sftmat);

            e.Graphics.DrawLine(m_GridPen, 190, intY1, 190, intY1 + 25 + 30);


            strTemp = string.Empty;

            rtg.X = 190;
            rtg.Width = 550;
            // Height 60 is carried, so Y = intY1 - 15 centers the option line at intY1 + 15 of the
            // first sub-row.
            rtg.Y = intY1 - 15;
            rtg.X = 135;
            e.Graphics.DrawString(" 心率 __________次/分钟  心律：1 齐   2 不齐   3 绝对不齐 ", m_fotContentFont, m_slbBrush, rtg, sftmat);
            // The heart rate is an integer field, and 0 counts as not recorded and prints nothing.
            // A nonzero rate prints with a leading space, centered at x = 280 (X = 5, width 550)
            // over the blank before 次/分钟. For example, 72 prints as " 72".
            if (m_objCurrentRecordContent.m_intXL_INT != 0)
            {
                rtg.X = 5;
                e.Graphics.DrawString(" " + m_objCurrentRecordContent.m_intXL_INT.ToString(), m_fotContentFont, m_slbBrush, rtg, sftmat);
            }
            //换行
            e.Graphics.DrawLine(m_GridPen, 740, intY1, 740, intY1 + 25);

            rtg.X = 740;
            rtg.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rtg, sftmat);


            // This sub-row's answer box shows the rhythm code m_intXL2_INT, not the rate. Codes 1
            // to 3 print as digits.
            if (m_objCurrentRecordContent.m_intXL2_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intXL2_INT == 1)
                {
                    strTemp = "1";//齐
                }
                if (m_objCurrentRecordContent.m_intXL2_INT == 2)
                {
                    strTemp = "2";//不齐
                }
                if (m_objCurrentRecordContent.m_intXL2_INT == 3)
                {
                    strTemp = "3";//绝对不齐
                }

            }
            else
            {
                strTemp = "";
            }

            e.Graphics.DrawString(strTemp == null ? "" : strTemp, m_fotContentFont, m_slbBrush, rtg, sftmat);

            strTemp = string.Empty;
            // The 杂音 sub-row follows without a horizontal divider, so both heart sub-rows share
            // one cell in the option column. Each still draws its own answer-box divider at x =
            // 740.
            intY1 += 25;

            rtg.X = 190;
            rtg.Width = 550;
            rtg.Y = intY1 - 15;
            rtg.X = 40;
            e.Graphics.DrawString(" 杂音：1 无   2  有 ___________ ", m_fotContentFont, m_slbBrush, rtg, sftmat);

            // The murmur description prints only for code 2 (有). X = 105 centers it at x = 380.
            if (m_objCurrentRecordContent.m_intZY_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intZY_INT == 2)
                {
                    rtg.X = 105;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strZY_VCHR == null ? "" : m_objCurrentRecordContent.m_strZY_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
                }
            }

            //换行
            e.Graphics.DrawLine(m_GridPen, 740, intY1, 740, intY1 + 25);

            rtg.X = 740;
            rtg.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rtg, sftmat);


            if (m_objCurrentRecordContent.m_intZY_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intZY_INT == 1)
                {
                    strTemp = "1";//无
                }
                if (m_objCurrentRecordContent.m_intZY_INT == 2)
                {
                    strTemp = "2";//有
                }

            }
            else
            {
                strTemp = "";
            }

            e.Graphics.DrawString(strTemp == null ? "" : strTemp, m_fotContentFont, m_slbBrush, rtg, sftmat);



            intY1 += 25;

            e.Graphics.DrawLine(m_GridPen, 90, intY1, 787, intY1);
            rtg.X = 90;
            rtg.Width = 100;
            rtg.Y = intY1;
            // 腹部 covers five sub-rows (压痛, 包块, 肝大, 脾大, 移动性浊音), 125 units, which the divider at x =
            // 190 spans (25 + 100). The label rect of height 120 centers at intY1 + 60.
            rtg.Height = 120;
            e.Graphics.DrawString("腹  部", m_fotContentFont, m_slbBrush, rtg, sftmat);

            e.Graphics.DrawLine(m_GridPen, 190, intY1, 190, intY1 + 25 + 100);


            strTemp = string.Empty;

            rtg.X = 190;
            rtg.Width = 550;
            // Height 120 is carried, so Y = intY1 - 43 centers each 腹部 sub-row's text at intY1 +
            // 17. All five sub-rows repeat this offset, and X = 45 centers their option text at x
            // = 320.
            rtg.Y = intY1 - 43;
            rtg.X = 45;
            e.Graphics.DrawString(" 压痛：1 无   2  有 ____________ ", m_fotContentFont, m_slbBrush, rtg, sftmat);

            // For these yes/no findings the description prints only for code 2 (有). X = 110
            // centers it at x = 385.
            if (m_objCurrentRecordContent.m_intYT_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYT_INT == 2)
                {
                    rtg.X = 110;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strYT_VCHR == null ? "" : m_objCurrentRecordContent.m_strYT_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
                }
            }

            //换行
            e.Graphics.DrawLine(m_GridPen, 740, intY1, 740, intY1 + 25);

            rtg.X = 740;
            rtg.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rtg, sftmat);


            if (m_objCurrentRecordContent.m_intYT_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYT_INT == 1)
                {
                    strTemp = "1";//无
                }
                if (m_objCurrentRecordContent.m_intYT_INT == 2)
                {
                    strTemp = "2";//有
                }

            }
            else
            {
                strTemp = "";
            }

            e.Graphics.DrawString(strTemp == null ? "" : strTemp, m_fotContentFont, m_slbBrush, rtg, sftmat);

            strTemp = string.Empty;
            // Like the heart rows, the 腹部 sub-rows advance intY1 without a dividing line, so the
            // five options share one cell.
            intY1 += 25;

            rtg.X = 190;
            rtg.Width = 550;
            rtg.Y = intY1 - 43;
            rtg.X = 45;
            e.Graphics.DrawString(" 包块：1 无   2  有 ____________ ", m_fotContentFont, m_slbBrush, rtg, sftmat);

            if (m_objCurrentRecordContent.m_intBK_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intBK_INT == 2)
                {
                    rtg.X = 110;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strBK_VCHR == null ? "" : m_objCurrentRecordContent.m_strBK_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
                }
            }

            //换行
            e.Graphics.DrawLine(m_GridPen, 740, intY1, 740, intY1 + 25);

            rtg.X = 740;
            rtg.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rtg, sftmat);


            if (m_objCurrentRecordContent.m_intBK_INT != 0)
            {

                if (m_objCurrentRecordContent.m_intBK_INT == 1)
                {
                    strTemp = "1";//无
                }
                if (m_objCurrentRecordContent.m_intBK_INT == 2)
                {
                    strTemp = "2";//有
                }

            }
            else
            {
                strTemp = "";
            }

            e.Graphics.DrawString(strTemp == null ? "" : strTemp, m_fotContentFont, m_slbBrush, rtg, sftmat);
            strTemp = string.Empty;
            intY1 += 25;

            rtg.X = 190;
            rtg.Width = 550;
            rtg.Y = intY1 - 43;
            rtg.X = 45;
            e.Graphics.DrawString(" 肝大：1 无   2  有 ____________  ", m_fotContentFont, m_slbBrush, rtg, sftmat);

            if (m_objCurrentRecordContent.m_intGD_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intGD_INT == 2)
                {
                    rtg.X = 110;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strGD_VCHR == null ? "" : m_objCurrentRecordContent.m_strGD_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
                }
            }

            //换行
            e.Graphics.DrawLine(m_GridPen, 740, intY1, 740, intY1 + 25);

            rtg.X = 740;
            rtg.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rtg, sftmat);


            if (m_objCurrentRecordContent.m_intGD_INT != 0)
            {

                if (m_objCurrentRecordContent.m_intGD_INT == 1)
                {
                    strTemp = "1";//无
                }
                if (m_objCurrentRecordContent.m_intGD_INT == 2)
                {
                    strTemp = "2";//有
                }

            }
            else
            {
                strTemp = "";
            }

            e.Graphics.DrawString(strTemp == null ? "" : strTemp, m_fotContentFont, m_slbBrush, rtg, sftmat);

            intY1 += 25;

            rtg.X = 190;
            rtg.Width = 550;
            rtg.Y = intY1 - 43;
            rtg.X = 45;
            e.Graphics.DrawString(" 脾大：1 无   2  有 ____________ ", m_fotContentFont, m_slbBrush, rtg, sftmat);

            if (m_objCurrentRecordContent.m_intPD_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intPD_INT == 2)
                {
                    rtg.X = 110;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strPD_VCHR == null ? "" : m_objCurrentRecordContent.m_strPD_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
                }
            }

            //换行
            e.Graphics.DrawLine(m_GridPen, 740, intY1, 740, intY1 + 25);

            rtg.X = 740;
            rtg.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rtg, sftmat);


            if (m_objCurrentRecordContent.m_intPD_INT != 0)
            {

                if (m_objCurrentRecordContent.m_intPD_INT == 1)
                {
                    strTemp = "1";//无
                }
                if (m_objCurrentRecordContent.m_intPD_INT == 2)
                {
                    strTemp = "2";//有
                }

            }
            else
            {
                strTemp = "";
            }
            e.Graphics.DrawString(strTemp == null ? "" : strTemp, m_fotContentFont, m_slbBrush, rtg, sftmat);

            intY1 += 25;

            rtg.X = 190;
            rtg.Width = 550;
            rtg.Y = intY1 - 43;
            // X = 60 centers this longer option line at x = 335. The description below uses X =
            // 160, centered at x = 435, to reach its blank.
            rtg.X = 60;
            e.Graphics.DrawString(" 移动性浊音：1 无   2  有 ___________ ", m_fotContentFont, m_slbBrush, rtg, sftmat);

            if (m_objCurrentRecordContent.m_intYDXZY_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYDXZY_INT == 2)
                {
                    rtg.X = 160;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strYDXZY_VCHR == null ? "" : m_objCurrentRecordContent.m_strYDXZY_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
                }
            }

            //换行
            e.Graphics.DrawLine(m_GridPen, 740, intY1, 740, intY1 + 25);

            rtg.X = 740;
            rtg.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rtg, sftmat);


            if (m_objCurrentRecordContent.m_intYDXZY_INT != 0)
            {

                if (m_objCurrentRecordContent.m_intYDXZY_INT == 1)
                {
                    strTemp = "1";//无
                }
                if (m_objCurrentRecordContent.m_intYDXZY_INT == 2)
                {
                    strTemp = "2";//有
                }

            }
            else
            {
                strTemp = "";
            }

            e.Graphics.DrawString(strTemp == null ? "" : strTemp, m_fotContentFont, m_slbBrush, rtg, sftmat);


            intY1 += 25;

            e.Graphics.DrawLine(m_GridPen, 90, intY1, 787, intY1);

            rtg.X = 90;
            rtg.Width = 100;
            // Height is still 120 from 腹部, so Y = intY1 - 42 centers the 下肢水肿 label at intY1 + 18.
            rtg.Y = intY1 - 42;
            e.Graphics.DrawString("下肢水肿", m_fotContentFont, m_slbBrush, rtg, sftmat);

            e.Graphics.DrawLine(m_GridPen, 190, intY1, 190, intY1 + 25);

            rtg.X = 190;
            rtg.Width = 550;
            // X = 85 centers the options at x = 360. This item has no free-text field; only the
            // code in the box is printed.
            rtg.X = 85;
            e.Graphics.DrawString("1  无  2  单侧   3  双侧不对称   4 双侧对称", m_fotContentFont, m_slbBrush, rtg, sftmat);

            //换行
            e.Graphics.DrawLine(m_GridPen, 740, intY1, 740, intY1 + 25);

            rtg.X = 740;
            rtg.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rtg, sftmat);
            // Codes 1 to 4 print as digits, and 0 or any other value leaves the box empty.
            if (m_objCurrentRecordContent.m_intXZSZ_INT != 0)
            {

                if (m_objCurrentRecordContent.m_intXZSZ_INT == 1)
                {
                    strTemp = "1";//无
                }
                if (m_objCurrentRecordContent.m_intXZSZ_INT == 2)
                {
                    strTemp = "2";//单侧
                }
                if (m_objCurrentRecordContent.m_intXZSZ_INT == 3)
                {
                    strTemp = "3";//双侧不对称
                }
                if (m_objCurrentRecordContent.m_intXZSZ_INT == 4)
                {
                    strTemp = "4";//双侧对称
                }

            }
            else
            {
                strTemp = "";
            }
            e.Graphics.DrawString(strTemp == null ? "" : strTemp, m_fotContentFont, m_slbBrush, rtg, sftmat);




            strTemp = string.Empty;
            intY1 += 25;

            e.Graphics.DrawLine(m_GridPen, 90, intY1, 787, intY1);

            rtg.X = 90;
            rtg.Width = 100;
            rtg.Y = intY1;
            // 足背动脉搏动 is one 50-unit row holding two lines of options. Height 50 stays in use for
            // both option lines, the answer box and the following rows.
            rtg.Height = 50;
            e.Graphics.DrawString("足背动脉搏动", m_fotContentFont, m_slbBrush, rtg, sftmat);

            e.Graphics.DrawLine(m_GridPen, 190, intY1, 190, intY1 + 50);


            rtg.X = 132;
            rtg.Width = 350;
            // With Height 50, Y = intY1 - 5 centers the first option line at intY1 + 20. Width 350
            // from X = 132 centers it at x = 307.
            rtg.Y = intY1 - 5;
            e.Graphics.DrawString("1 未触及     □左侧    □右侧", m_fotContentFont, m_slbBrush, rtg, sftmat);

            // Y = intY1 + 15 centers the second option line at intY1 + 40. X = 185 centers it at x
            // = 360.
            rtg.X = 185;
            rtg.Y = intY1 + 15;
            e.Graphics.DrawString("2 触及       □对称    □左侧弱    □右侧弱", m_fotContentFont, m_slbBrush, rtg, sftmat);

            //换行
            e.Graphics.DrawLine(m_GridPen, 740, intY1, 740, intY1 + 50);

            rtg.X = 740;
            rtg.Width = 47;
            // The box is drawn against the full 50-unit row, centered at intY1 + 25. The digit
            // below uses Y = intY1 - 1, so it centers one unit higher.
            rtg.Y = intY1;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rtg, sftmat);

            rtg.Y = intY1 - 1;
            // One stored code from 1 to 5 encodes both the main answer and the side. Codes 1 and 2
            // print digit 1 with a √ on the first option line, and codes 3 to 5 print digit 2 with
            // a √ on the second line. The √ uses width 47, so X = 280 centers it at x = 303.5, X =
            // 356 at 379.5 and X = 446 at 469.5. For example, code 4 prints 2 in the box and a √
            // at x = 379.5, y = intY1 + 40. Code 0 or anything above 5 prints nothing.
            if (m_objCurrentRecordContent.m_intZBDMBD_INT != 0)
            {

                if (m_objCurrentRecordContent.m_intZBDMBD_INT == 1) //未触及 左侧
                {
                    strTemp = "1";//未触及
                    e.Graphics.DrawString(strTemp == null ? "" : strTemp, m_fotContentFont, m_slbBrush, rtg, sftmat);

                    rtg.X = 280;
                    rtg.Y = intY1 - 5;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtg, sftmat);
                }
                else if (m_objCurrentRecordContent.m_intZBDMBD_INT == 2)//未触及 右侧
                {
                    strTemp = "1";//未触及
                    e.Graphics.DrawString(strTemp == null ? "" : strTemp, m_fotContentFont, m_slbBrush, rtg, sftmat);

                    rtg.X = 356;
                    rtg.Y = intY1 - 5;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtg, sftmat);
                }
                else if (m_objCurrentRecordContent.m_intZBDMBD_INT == 3)//触及对称
                {
                    strTemp = "2";//触及
                    e.Graphics.DrawString(strTemp == null ? "" : strTemp, m_fotContentFont, m_slbBrush, rtg, sftmat);

                    rtg.X = 280;
                    rtg.Y = intY1 + 15;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtg, sftmat);
                }
                else if (m_objCurrentRecordContent.m_intZBDMBD_INT == 4)//左侧弱
                {
                    strTemp = "2";//触及
                    e.Graphics.DrawString(strTemp == null ? "" : strTemp, m_fotContentFont, m_slbBrush, rtg, sftmat);

                    rtg.X = 356;
                    rtg.Y = intY1 + 15;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtg, sftmat);
                }
                else if (m_objCurrentRecordContent.m_intZBDMBD_INT == 5)//右侧弱
                {
                    strTemp = "2";//触及
                    e.Graphics.DrawString(strTemp == null ? "" : strTemp, m_fotContentFont, m_slbBrush, rtg, sftmat);

                    rtg.X = 446;
                    rtg.Y = intY1 + 15;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtg, sftmat);
                }

            }



            strTemp = string.Empty;
            // The 足背 row is two standard rows tall, so intY1 advances by 50.
            intY1 += (25 + 25);

            e.Graphics.DrawLine(m_GridPen, 90, intY1, 787, intY1);

            rtg.X = 90;
            rtg.Width = 100;
            // Height is still 50, so Y = intY1 - 10 centers the label at intY1 + 15.
            rtg.Y = intY1 - 10;
            e.Graphics.DrawString("肛门指诊*", m_fotContentFont, m_slbBrush, rtg, sftmat);

            e.Graphics.DrawLine(m_GridPen, 190, intY1, 190, intY1 + 25);

            rtg.X = 190;
            rtg.Width = 550;
            // X = 128 centers the options at x = 403.
            rtg.X = 128;
            e.Graphics.DrawString("1 未及异常 2 触痛 3 包块 4 前列腺异常 5 其他 _________", m_fotContentFont, m_slbBrush, rtg, sftmat);

            // The description prints only for code 5 (其他), centered at x = 580.
            if (m_objCurrentRecordContent.m_intGMZZ_INT != 0 && m_objCurrentRecordContent.m_intGMZZ_INT == 5)
            {
                rtg.X = 305;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strGMZZQT_VCHR == null ? "" : m_objCurrentRecordContent.m_strGMZZQT_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
            }

            rtg.X = 740;
            rtg.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rtg, sftmat);


            // Codes 1 to 5 print as digits. This row draws no divider at x = 740, so the box
            // stands alone.
            if (m_objCurrentRecordContent.m_intGMZZ_INT != 0)
            {

                if (m_objCurrentRecordContent.m_intGMZZ_INT == 1)
                {
                    strTemp = "1";//未及异常
                }
                if (m_objCurrentRecordContent.m_intGMZZ_INT == 2)
                {
                    strTemp = "2";//触痛
                }
                if (m_objCurrentRecordContent.m_intGMZZ_INT == 3)
                {
                    strTemp = "3";//包块
                }
                if (m_objCurrentRecordContent.m_intGMZZ_INT == 4)
                {
                    strTemp = "4";//前列腺
                }
                if (m_objCurrentRecordContent.m_intGMZZ_INT == 5)
                {
                    strTemp = "5";//其他
                }
            }
            else
            {
                strTemp = "";
            }
            e.Graphics.DrawString(strTemp == null ? "" : strTemp, m_fotContentFont, m_slbBrush, rtg, sftmat);

            intY1 += 25;

            e.Graphics.DrawLine(m_GridPen, 90, intY1, 787, intY1);

            rtg.X = 90;
            rtg.Width = 100;
            rtg.Y = intY1 - 10;
            e.Graphics.DrawString("乳腺", m_fotContentFont, m_slbBrush, rtg, sftmat);

            e.Graphics.DrawLine(m_GridPen, 190, intY1, 190, intY1 + 25);

            // Several 乳腺 findings can be recorded at once. The option text therefore runs from x =
            // 187 to 784, across the answer column, and ends with four □ placeholders separated by
            // slashes; the selected digits are drawn over that area.
            rtg.X = 187;
            rtg.Width = 597;
            e.Graphics.DrawString("1 无  2 乳房痛  3 乳腺结节  4 异常泌乳  5 乳腺增生               □/□/□/□", m_fotContentFont, m_slbBrush, rtg, sftmat);

            // Height 50 is carried, so Y = intY1 - 12 centers the digits at intY1 + 13, two units
            // above the option text.
            rtg.Y = intY1 - 12;
            // m_strRX_VCHR is read as a flag string: character i equal to '1' marks option i+1.
            // When the first flag (无) is set the others are not printed. A string shorter than
            // five characters, including an empty one, is padded with '0', so its missing flags
            // count as not set.
            if (m_objCurrentRecordContent.m_strRX_VCHR != null)
            {
                string strRX = m_objCurrentRecordContent.m_strRX_VCHR.PadRight(5, '0');
                // For example, "01101" prints 2, 3 and 5, while "011" pads to "01100" and prints 2
                // and 3. Characters past the fifth are ignored.
                if (strRX[0] == '1')
                {
                    // With width 597 the digit centers are fixed: 1 at x = 697.5, 2 at 696.5, 3 at
                    // 718.5, 4 at 740.5 and 5 at 763.5. Digits 1 and 2 never meet at nearly the
                    // same spot, because 1 prints only when the other flags are skipped.
                    rtg.X = 399;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rtg, sftmat);
                }
                else
                {
                    if (strRX[1] == '1')
                    {
                        rtg.X = 396 + 2;
                        e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rtg, sftmat);
                    }
                    if (strRX[2] == '1')
                    {
                        rtg.X = 420;
                        e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rtg, sftmat);
                    }
                    if (strRX[3] == '1')
                    {
                        rtg.X = 441 + 1;
                        e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, rtg, sftmat);
                    }
                    if (strRX[4] == '1')
                    {
                        rtg.X = 464 + 1;
                        e.Graphics.DrawString("5", m_fotContentFont, m_slbBrush, rtg, sftmat);
                    }
                }
            }
            intY1 += 25;

            e.Graphics.DrawLine(m_GridPen, 90, intY1, 787, intY1);

            rtg.X = 90;
            // 妇科 uses a narrow label column (x 90 to 120), because a second label column from 120
            // to 190 names its five sub-items. Y = intY1 + 10 with Height 100 centers the label at
            // intY1 + 60, near the middle of the 125-unit block.
            rtg.Width = 30;
            rtg.Y = intY1 + 10;
            rtg.Height = 100;
            e.Graphics.DrawString("妇科", m_fotContentFont, m_slbBrush, rtg, sftmat);


            // This divider spans all five 妇科 sub-rows (25 + 100).
            e.Graphics.DrawLine(m_GridPen, 120, intY1, 120, intY1 + 25 + 100);


            strTemp = string.Empty;

            rtg.X = 120;
            rtg.Width = 70;
            // Height 100 is carried, so Y = intY1 - 34 centers each sub-item label and option line
            // at intY1 + 16. The four following sub-rows repeat the same offset.
            rtg.Y = intY1 - 34;
            e.Graphics.DrawString("外阴*", m_fotContentFont, m_slbBrush, rtg, sftmat);

            e.Graphics.DrawLine(m_GridPen, 190, intY1, 190, intY1 + 25);

            rtg.X = 190;
            rtg.Width = 550;
            // X = 125 centers the shared option text at x = 400. For code 2 the description uses X
            // = 140 and is centered at x = 415, over the long blank.
            rtg.X = 125;
            e.Graphics.DrawString("1 未见异常     2 异常  ______________________________", m_fotContentFont, m_slbBrush, rtg, sftmat);
            // Only code 2 (异常) prints the description. Code 0 draws an empty string, which puts
            // nothing visible on the page.
            if (m_objCurrentRecordContent.m_intWY_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intWY_INT == 2)
                {
                    rtg.X = 140;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strWYYC_VCHR == null ? "" : m_objCurrentRecordContent.m_strWYYC_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rtg, sftmat);
            }
            //换行
            rtg.X = 740;
            rtg.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rtg, sftmat);


            // Codes 1 and 2 print as digits. The 妇科 sub-rows draw no divider at x = 740, so the
            // box stands alone in each sub-row.
            if (m_objCurrentRecordContent.m_intWY_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intWY_INT == 1)
                {
                    strTemp = "1";//未见异常
                }
                if (m_objCurrentRecordContent.m_intWY_INT == 2)
                {
                    strTemp = "2";//异常
                }

            }
            else
            {
                strTemp = "";
            }

            e.Graphics.DrawString(strTemp == null ? "" : strTemp, m_fotContentFont, m_slbBrush, rtg, sftmat);

            strTemp = string.Empty;
            intY1 += 25;

            // Dividers inside 妇科 start at x = 120, so the 妇科 label cell on the left stays open.
            e.Graphics.DrawLine(m_GridPen, 120, intY1, 787, intY1);

            rtg.X = 120;
            rtg.Width = 70;
            rtg.Y = intY1 - 34;
            e.Graphics.DrawString("阴道*", m_fotContentFont, m_slbBrush, rtg, sftmat);

            e.Graphics.DrawLine(m_GridPen, 190, intY1, 190, intY1 + 25);

            rtg.X = 190;
            rtg.Width = 550;
            rtg.X = 125;
            e.Graphics.DrawString("1 未见异常     2 异常  ______________________________", m_fotContentFont, m_slbBrush, rtg, sftmat);


            if (m_objCurrentRecordContent.m_intYD_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYD_INT == 2)
                {
                    rtg.X = 140;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strYDYC_VCHR == null ? "" : m_objCurrentRecordContent.m_strYDYC_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rtg, sftmat);
            }

            //换行
            rtg.X = 740;
            rtg.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rtg, sftmat);


            if (m_objCurrentRecordContent.m_intYD_INT != 0)
            {

                if (m_objCurrentRecordContent.m_intYD_INT == 1)
                {
                    strTemp = "1";//未见异常
                }
                if (m_objCurrentRecordContent.m_intYD_INT == 2)
                {
                    strTemp = "2";//异常
                }

            }
            else
            {
                strTemp = "";
            }

            e.Graphics.DrawString(strTemp == null ? "" : strTemp, m_fotContentFont, m_slbBrush, rtg, sftmat);

            strTemp = string.Empty;
            intY1 += 25;

            e.Graphics.DrawLine(m_GridPen, 120, intY1, 787, intY1);

            rtg.X = 120;
            rtg.Width = 70;
            rtg.Y = intY1 - 34;
            e.Graphics.DrawString("宫颈*", m_fotContentFont, m_slbBrush, rtg, sftmat);

            e.Graphics.DrawLine(m_GridPen, 190, intY1, 190, intY1 + 25);

            rtg.X = 190;
            rtg.Width = 550;
            rtg.X = 125;
            e.Graphics.DrawString("1 未见异常     2 异常  ______________________________", m_fotContentFont, m_slbBrush, rtg, sftmat);


            if (m_objCurrentRecordContent.m_intGJ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intGJ_INT == 2)
                {
                    rtg.X = 140;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strGJYC_VCHR == null ? "" : m_objCurrentRecordContent.m_strGJYC_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rtg, sftmat);
            }

            //换行
            rtg.X = 740;
            rtg.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rtg, sftmat);


            if (m_objCurrentRecordContent.m_intGJ_INT != 0)
            {

                if (m_objCurrentRecordContent.m_intGJ_INT == 1)
                {
                    strTemp = "1";//未见异常
                }
                if (m_objCurrentRecordContent.m_intGJ_INT == 2)
                {
                    strTemp = "2";//异常
                }

            }
            else
            {
                strTemp = "";
            }

            e.Graphics.DrawString(strTemp == null ? "" : strTemp, m_fotContentFont, m_slbBrush, rtg, sftmat);


            strTemp = string.Empty;
            intY1 += 25;

            e.Graphics.DrawLine(m_GridPen, 120, intY1, 787, intY1);

            rtg.X = 120;
            rtg.Width = 70;
            rtg.Y = intY1 - 34;
            e.Graphics.DrawString("宫体*", m_fotContentFont, m_slbBrush, rtg, sftmat);

            e.Graphics.DrawLine(m_GridPen, 190, intY1, 190, intY1 + 25);

            rtg.X = 190;
            rtg.Width = 550;
            rtg.X = 125;
            e.Graphics.DrawString("1 未见异常     2 异常  ______________________________", m_fotContentFont, m_slbBrush, rtg, sftmat);


            if (m_objCurrentRecordContent.m_intGT_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intGT_INT == 2)
                {
                    rtg.X = 140;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strGTYC_VCHR == null ? "" : m_objCurrentRecordContent.m_strGTYC_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rtg, sftmat);
            }

            //换行
            rtg.X = 740;
            rtg.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rtg, sftmat);


            if (m_objCurrentRecordContent.m_intGT_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intGT_INT == 1)
                {
                    strTemp = "1";//未见异常
                }
                if (m_objCurrentRecordContent.m_intGT_INT == 2)
                {
                    strTemp = "2";//异常
                }

            }
            else
            {
                strTemp = "";
            }

            e.Graphics.DrawString(strTemp == null ? "" : strTemp, m_fotContentFont, m_slbBrush, rtg, sftmat);

            strTemp = string.Empty;
            intY1 += 25;

            e.Graphics.DrawLine(m_GridPen, 120, intY1, 787, intY1);

            rtg.X = 120;
            rtg.Width = 70;
            rtg.Y = intY1 - 34;
            e.Graphics.DrawString("附件*", m_fotContentFont, m_slbBrush, rtg, sftmat);

            e.Graphics.DrawLine(m_GridPen, 190, intY1, 190, intY1 + 25);

            rtg.X = 190;
            rtg.Width = 550;
            rtg.X = 125;
            e.Graphics.DrawString("1 未见异常     2 异常  ______________________________", m_fotContentFont, m_slbBrush, rtg, sftmat);


            if (m_objCurrentRecordContent.m_intFJ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intFJ_INT == 2)
                {
                    rtg.X = 140;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strFJYC_VCHR == null ? "" : m_objCurrentRecordContent.m_strFJYC_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rtg, sftmat);
            }

            //换行
            rtg.X = 740;
            rtg.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rtg, sftmat);

            if (m_objCurrentRecordContent.m_intFJ_INT != 0)
            {

                if (m_objCurrentRecordContent.m_intFJ_INT == 1)
                {
                    strTemp = "1";//未见异常
                }
                if (m_objCurrentRecordContent.m_intFJ_INT == 2)
                {
                    strTemp = "2";//异常
                }

            }
            else
            {
                strTemp = "";
            }

            e.Graphics.DrawString(strTemp == null ? "" : strTemp, m_fotContentFont, m_slbBrush, rtg, sftmat);

            intY1 += 25;

            // This divider starts at x = 90 and closes the 妇科 label cell.
            e.Graphics.DrawLine(m_GridPen, 90, intY1, 787, intY1);

            rtg.X = 90;
            rtg.Width = 100;
            rtg.Y = intY1;
            // 其他 is one 50-unit free-text row with no answer box. The recorded text is centered in
            // the whole option area, x 190 to 787, and a null value prints as empty.
            rtg.Height = 50;
            e.Graphics.DrawString("其他*", m_fotContentFont, m_slbBrush, rtg, sftmat);

            e.Graphics.DrawLine(m_GridPen, 190, intY1, 190, intY1 + 25 + 25);

            rtg.X = 190;
            rtg.Width = 597;
            rtg.Height = 50;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strQT_VCHR == null ? "" : m_objCurrentRecordContent.m_strQT_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);

            intY1 += 25 + 25;

            // intY1 is now 725, and this full-width line closes the 625-unit physical-exam block.
            // Everything below belongs to the lab block.
            e.Graphics.DrawLine(m_GridPen, 40, intY1, 787, intY1);


            // Only X, Width and Height change here, so Y is still the top of the 其他 row, intY1 -
            // 50. The label rect spans intY1 - 50 to intY1 + 250, and its stacked characters
            // center at intY1 + 100.
            rtg.X = 40;
            rtg.Width = 50;
            rtg.Height = 300;
            e.Graphics.DrawString("辅\n\n助\n\n检\n\n查", m_fotContentFont, m_slbBrush, rtg, sftmat);

            // This divider spans the whole lab block, 325 units, ending at y = 1050 next to the
            // frame's bottom edge at 1049.
            e.Graphics.DrawLine(m_GridPen, 90, intY1, 90, intY1 + 25 + 300);


            rtg.X = 90;
            rtg.Width = 100;
            // Height is 300 here, so Y = intY1 - 134 centers the label at intY1 + 16.
            rtg.Y = intY1 - 134;
            e.Graphics.DrawString("空腹血糖*", m_fotContentFont, m_slbBrush, rtg, sftmat);

            e.Graphics.DrawLine(m_GridPen, 190, intY1, 190, intY1 + 25);

            rtg.X = 190;
            rtg.Width = 597;
            // X = 120 with width 597 centers the glucose line at x = 418.5.
            rtg.X = 120;
            e.Graphics.DrawString("____________________ mmol/L  或  ___________________ mg/dL", m_fotContentFont, m_slbBrush, rtg, sftmat);
            // Both values are drawn when either one is present, and a null value is replaced by
            // empty. The mmol/L value centers at x = 288.5 (X = -10) and the mg/dL value at x =
            // 518.5 (X = 220). A negative X is accepted, since only the text center matters.
            if (m_objCurrentRecordContent.m_strKFXT1_VCHR != null || m_objCurrentRecordContent.m_strKFXT2_VCHR != null)
            {
                rtg.X = -10;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strKFXT1_VCHR == null ? "" : m_objCurrentRecordContent.m_strKFXT1_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
                rtg.X = 220;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strKFXT2_VCHR == null ? "" : m_objCurrentRecordContent.m_strKFXT2_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rtg, sftmat);
            }

            intY1 += 25;

            e.Graphics.DrawLine(m_GridPen, 90, intY1, 787, intY1);

            rtg.X = 90;
            rtg.Width = 100;
            rtg.Y = intY1;
            // 血常规 is a two-line item, 50 units tall, so its label centers at intY1 + 25. Each line
            // uses Y = intY1 - 10 with the carried Height 50, which centers it at intY1 + 15 of
            // its own 25-unit row.
            rtg.Height = 50;
            e.Graphics.DrawString("血常规*", m_fotContentFont, m_slbBrush, rtg, sftmat);

            e.Graphics.DrawLine(m_GridPen, 190, intY1, 190, intY1 + 25 + 25);

            rtg.X = 190;
            rtg.Width = 597;
            rtg.Y = intY1 - 10;
            rtg.X = 160;
            e.Graphics.DrawString("血红蛋白 __________ g/L  白细胞 __________ /L  血小板 __________ /L", m_fotContentFont, m_slbBrush, rtg, sftmat);

            // Each lab value prints only when its field is not null. With width 597, X is chosen
            // so the value centers over its blank: X = 20 gives x = 318.5, 190 gives 488.5 and 350
            // gives 648.5.
            if (m_objCurrentRecordContent.m_strXHDB_VCHR != null)
            {
                rtg.X = 20;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strXHDB_VCHR == null ? "" : m_objCurrentRecordContent.m_strXHDB_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
            }
            if (m_objCurrentRecordContent.m_strBXB_VCHR != null)
            {
                rtg.X = 190;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strBXB_VCHR == null ? "" : m_objCurrentRecordContent.m_strBXB_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
            }
            if (m_objCurrentRecordContent.m_strXXB_VCHR != null)
            {
                rtg.X = 350;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strXXB_VCHR == null ? "" : m_objCurrentRecordContent.m_strXXB_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
            }


            intY1 += 25;

            rtg.X = 190;
            rtg.Width = 597;
            rtg.Y = intY1 - 10;
            rtg.X = 50;
            // The second 血常规 line follows without a divider. The x = 190 divider drawn above spans
            // both lines, and X = 50 centers the line at x = 348.5.
            e.Graphics.DrawString("其他__________________________________", m_fotContentFont, m_slbBrush, rtg, sftmat);
            if (m_objCurrentRecordContent.m_strXCGQT_VCHR != null)
            {
                rtg.X = 70;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strXCGQT_VCHR == null ? "" : m_objCurrentRecordContent.m_strXCGQT_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
            }

            intY1 += 25;

            e.Graphics.DrawLine(m_GridPen, 90, intY1, 787, intY1);

            rtg.X = 90;
            rtg.Width = 100;
            rtg.Y = intY1;
            rtg.Height = 50;
            e.Graphics.DrawString("尿常规*", m_fotContentFont, m_slbBrush, rtg, sftmat);

            e.Graphics.DrawLine(m_GridPen, 190, intY1, 190, intY1 + 25 + 25);

            rtg.X = 190;
            rtg.Width = 597;
            rtg.Y = intY1 - 10;
            // X stays 190 here, so the urine line centers at x = 488.5. The four values below
            // center at x = 298.5, 438.5, 588.5 and 718.5.
            e.Graphics.DrawString("尿蛋白 ________ g/L  尿糖 ________ /L  尿酮体 ________ /L 尿潜血 _______ /L", m_fotContentFont, m_slbBrush, rtg, sftmat);

            if (m_objCurrentRecordContent.m_strNDB_VCHR != null)
            {
                rtg.X = 0;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strNDB_VCHR == null ? "" : m_objCurrentRecordContent.m_strNDB_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
            }
            if (m_objCurrentRecordContent.m_strNT_VCHR != null)
            {
                rtg.X = 140;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strNT_VCHR == null ? "" : m_objCurrentRecordContent.m_strNT_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
            }
            if (m_objCurrentRecordContent.m_strNTT_VCHR != null)
            {
                rtg.X = 290;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strNTT_VCHR == null ? "" : m_objCurrentRecordContent.m_strNTT_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
            }
            if (m_objCurrentRecordContent.m_strNQX_VCHR != null)
            {
                rtg.X = 420;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strNQX_VCHR == null ? "" : m_objCurrentRecordContent.m_strNQX_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
            }


            intY1 += 25;

            rtg.X = 190;
            rtg.Width = 597;
            rtg.Y = intY1 - 10;
            rtg.X = 50;
            // The second 尿常规 line shares the 50-unit cell. Its value uses X = 70 and centers at x
            // = 368.5.
            e.Graphics.DrawString("其他 __________________________________", m_fotContentFont, m_slbBrush, rtg, sftmat);
            if (m_objCurrentRecordContent.m_strNCGQT_VCHR != null)
            {
                rtg.X = 70;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strNCGQT_VCHR == null ? "" : m_objCurrentRecordContent.m_strNCGQT_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
            }

            intY1 += 25;

            e.Graphics.DrawLine(m_GridPen, 90, intY1, 787, intY1);

            rtg.X = 90;
            rtg.Width = 100;
            // Height 50 is carried from 尿常规, so Y = intY1 - 10 centers at intY1 + 15. The same
            // offset holds for 大便潜血.
            rtg.Y = intY1 - 10;
            rtg.X = 90;
            e.Graphics.DrawString("尿微量蛋白*", m_fotContentFont, m_slbBrush, rtg, sftmat);

            e.Graphics.DrawLine(m_GridPen, 190, intY1, 190, intY1 + 25);

            rtg.X = 190;
            rtg.Width = 597;
            // The line and its value both use X = 50, so they share the center x = 348.5.
            rtg.X = 50;
            e.Graphics.DrawString("__________________________________ mg/dL", m_fotContentFont, m_slbBrush, rtg, sftmat);
            if (m_objCurrentRecordContent.m_strNWLBDB_VCHR != null)
            {
                rtg.X = 50;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strNWLBDB_VCHR == null ? "" : m_objCurrentRecordContent.m_strNWLBDB_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
            }

            strTemp = string.Empty;
            intY1 += 25;

            e.Graphics.DrawLine(m_GridPen, 90, intY1, 787, intY1);

            rtg.X = 90;
            rtg.Width = 100;
            rtg.Y = intY1 - 10;
            e.Graphics.DrawString("大便潜血*", m_fotContentFont, m_slbBrush, rtg, sftmat);

            e.Graphics.DrawLine(m_GridPen, 190, intY1, 190, intY1 + 25);
            rtg.X = 190;
            rtg.Width = 550;
            // X = -10 with width 550 centers the options at x = 265.
            rtg.X = -10;
            e.Graphics.DrawString("1 阴性   2 阳性", m_fotContentFont, m_slbBrush, rtg, sftmat);

            //换行
            e.Graphics.DrawLine(m_GridPen, 740, intY1, 740, intY1 + 25);

            rtg.X = 740;
            rtg.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rtg, sftmat);

            // Codes 1 and 2 print as digits, and 0 leaves the box blank, because strTemp was
            // cleared at the start of this row.
            if (m_objCurrentRecordContent.m_intDBQX_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intDBQX_INT == 1)
                {
                    strTemp = "1";//阴性
                }
                if (m_objCurrentRecordContent.m_intDBQX_INT == 2)
                {
                    strTemp = "2";//阳性
                }
            }
            else
            {
                strTemp = "";
            }
            e.Graphics.DrawString(strTemp == null ? "" : strTemp, m_fotContentFont, m_slbBrush, rtg, sftmat);

            intY1 += 25;

            e.Graphics.DrawLine(m_GridPen, 90, intY1, 787, intY1);

            rtg.X = 90;
            rtg.Width = 100;
            rtg.Y = intY1;
            // 肝功能 has three 25-unit sub-rows. Height 75 centers the label at intY1 + 37.5, the
            // block's middle, and each sub-row uses Y = intY1 - 20 to center at intY1 + 17.5.
            rtg.Height = 75;
            e.Graphics.DrawString("肝功能*", m_fotContentFont, m_slbBrush, rtg, sftmat);

            e.Graphics.DrawLine(m_GridPen, 190, intY1, 190, intY1 + 75);

            rtg.X = 190;
            rtg.Width = 597;
            rtg.Y = intY1 - 20;
            rtg.X = 130;
            e.Graphics.DrawString("1 血清谷丙转氨酶 ________ U/L   血清谷草转氨酶 ________ U/L", m_fotContentFont, m_slbBrush, rtg, sftmat);
            // The enzyme values center at x = 368.5 (X = 70) and 588.5 (X = 290), over the two
            // blanks of the line centered at 428.5.
            if (m_objCurrentRecordContent.m_strXQGBZAM_VCHR != null)
            {
                rtg.X = 70;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strXQGBZAM_VCHR == null ? "" : m_objCurrentRecordContent.m_strXQGBZAM_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
            }
            if (m_objCurrentRecordContent.m_strXQGCZAM_VCHR != null)
            {
                rtg.X = 290;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strXQGCZAM_VCHR == null ? "" : m_objCurrentRecordContent.m_strXQGCZAM_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
            }

            intY1 += 25;

            rtg.X = 190;
            rtg.Width = 597;
            rtg.Y = intY1 - 20;
            rtg.X = 120;
            e.Graphics.DrawString("白蛋白 _____________ g/L   总胆红素 _____________ µmol/L", m_fotContentFont, m_slbBrush, rtg, sftmat);
            // Albumin centers at x = 318.5 and total bilirubin at 528.5.
            if (m_objCurrentRecordContent.m_strBDB_VCHR != null)
            {
                rtg.X = 20;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strBDB_VCHR == null ? "" : m_objCurrentRecordContent.m_strBDB_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
            }
            if (m_objCurrentRecordContent.m_strZDHS_VCHR != null)
            {
                rtg.X = 230;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strZDHS_VCHR == null ? "" : m_objCurrentRecordContent.m_strZDHS_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
            }


            intY1 += 25;

            rtg.X = 190;
            rtg.Width = 597;
            rtg.Y = intY1 - 20;
            rtg.X = 10;
            e.Graphics.DrawString("结合胆红素 _________ µmol/L", m_fotContentFont, m_slbBrush, rtg, sftmat);
            // The third 肝功能 line centers at x = 308.5, and its value at 328.5 (X = 30).
            if (m_objCurrentRecordContent.m_strJHDHS_VCHR != null)
            {
                rtg.X = 30;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strJHDHS_VCHR == null ? "" : m_objCurrentRecordContent.m_strJHDHS_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
            }

            intY1 += 25;

            e.Graphics.DrawLine(m_GridPen, 90, intY1, 787, intY1);

            rtg.X = 90;
            rtg.Width = 100;
            rtg.Y = intY1;
            rtg.Height = 75;
            // The 肾功能 cell is 75 units like 肝功能, reaching y = 1050 at the frame's bottom. Only two
            // lines are drawn in it, so the last 25 units stay empty.
            e.Graphics.DrawString("肾功能*", m_fotContentFont, m_slbBrush, rtg, sftmat);

            e.Graphics.DrawLine(m_GridPen, 190, intY1, 190, intY1 + 75);

            rtg.X = 190;
            rtg.Width = 597;
            rtg.Y = intY1 - 20;
            rtg.X = 100;
            e.Graphics.DrawString("血清肌酐 ________ µmol/L   血尿素氮 ________ mmol/L", m_fotContentFont, m_slbBrush, rtg, sftmat);

            // The values center at x = 308.5 (X = 10) and 508.5 (X = 210). The same positions are
            // used on the next line for the potassium and sodium values.
            if (m_objCurrentRecordContent.m_strXQJG_VCHR != null)
            {
                rtg.X = 10;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strXQJG_VCHR == null ? "" : m_objCurrentRecordContent.m_strXQJG_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
            }
            if (m_objCurrentRecordContent.m_strXNSD_VCHR != null)
            {
                rtg.X = 210;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strXNSD_VCHR == null ? "" : m_objCurrentRecordContent.m_strXNSD_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
            }
            intY1 += 25;

            rtg.X = 190;
            rtg.Width = 597;
            rtg.Y = intY1 - 20;
            rtg.X = 100;
            e.Graphics.DrawString("血钾浓度 ________ mmol/L   血钠浓度 ________ mmol/L", m_fotContentFont, m_slbBrush, rtg, sftmat);

            if (m_objCurrentRecordContent.m_strXJND_VCHR != null)
            {
                rtg.X = 10;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strXJND_VCHR == null ? "" : m_objCurrentRecordContent.m_strXJND_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
            }
            if (m_objCurrentRecordContent.m_strXNND_VCHR != null)
            {
                rtg.X = 210;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strXNND_VCHR == null ? "" : m_objCurrentRecordContent.m_strXNND_VCHR, m_fotContentFont, m_slbBrush, rtg, sftmat);
            }

            // Setting HasMorePages tells the PrintDocument to raise PrintPage again after this
            // page, so printing continues instead of ending here.
            e.HasMorePages = true;
        }
    }
}
