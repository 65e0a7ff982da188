/*
 * Draws one printed page of a physical examination record onto the Graphics of a
 * PrintPageEventArgs: a framed grid with a 查体 block (skin through 其他), then a 辅助检查 block of lab
 * results. Most rows follow one pattern: grid lines in m_GridPen, a centred label, a centred
 * template string with blanks, the record's free text overprinted near its blank, and the digit of
 * a coded answer printed over a "□" in the answer cell from x 740 to 787. All values are read from
 * m_objCurrentRecordContent, and all text is drawn with m_fotContentFont and m_slbBrush, so those
 * class fields must be set before this method runs. A running top coordinate, sglTop, moves down
 * 25 or 50 units per row, so the rows depend on being drawn in the order shown. The method ends by
 * requesting another page through HasMorePages.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;

using jalmeDor;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    ///* 功能：完成查体资料打印工具类
    /// </summary>
    public partial class clsCheckUpRecordPrintTool_GB:infPrintTool
    {
        /// <summary>
        /// Draws the whole page in one pass with absolute page coordinates. Because aoFormat
        /// centres text both ways inside ltbRect, each string is placed by the centre of the
        /// rectangle, not by its left edge. For example, X = 395 with Width = 550 centres a value
        /// at 395 + 275 = 670. Most values are lined up over their blanks by moving X while Width
        /// stays the same, which slides the centred text sideways.
        /// </summary>
        private void m_mthPrintPageSub1(PrintPageEventArgs  e)
        {
            // sglTop is the top edge of the row being drawn. Starting at 80 and adding 20 puts the
            // frame and the first row at y 100. Each later row adds 25 (50 for the tall rows)
            // before it draws, so inserting or removing a row moves everything below it.
            int sglTop = 80;
            sglTop += 20;
            // Outer frame: 747 wide and 949 tall from (40, 100), so its right edge is x 787 and
            // its bottom is y 1049. Every horizontal grid line below ends at 787 to meet it.
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle(40, sglTop, 747, 949));
            // One rectangle is reused for every string on the page. A row changes only the members
            // it assigns, so X, Y, Width or Height left over from an earlier row still apply to
            // the next DrawString. Several rows below depend on such carried-over values.
            RectangleF ltbRect = new RectangleF();
            ltbRect.Height = 25;
            // Centring on both axes is what all the offset arithmetic in this method assumes;
            // switching to Near alignment would move every value away from its blank.
            StringFormat aoFormat = new StringFormat();
            aoFormat.Alignment = StringAlignment.Center;
            aoFormat.LineAlignment = StringAlignment.Center;
            // Holds the digit printed inside a row's answer box. Each coded row fills it from the
            // record's integer. A code of 0 sets it to the empty string, so the bare box is left
            // showing.
            String lbsIsHave;
            String lbsSpace;

            //绘制查体标题
            ltbRect.X = 40;
            ltbRect.Y = sglTop;
            ltbRect.Width = 50;
            // Title cell for the whole 查体 block: 50 wide (40 to 90) and 600 tall from y 100, so
            // the stacked characters are centred at y 400. The newlines spread the two characters
            // apart vertically.
            ltbRect.Height = 600;
            
            // The vertical line drawn next, at x 90, runs 625 units down and separates the title
            // column from the row labels for the whole examination block.
            e.Graphics.DrawString("查\n\n\n体", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            //绘制骨架
            e.Graphics.DrawLine(m_GridPen, 90, sglTop, 90, sglTop + 25 + 600);
            //绘制皮肤
            lbsIsHave = string.Empty;
            ltbRect.X = 90;
            ltbRect.Width = 100;
            // Height is still 600 from the title, so Y = sglTop - 282 centres the label at sglTop
            // - 282 + 300 = sglTop + 18, inside the 25-unit row. With sglTop = 100 the rectangle
            // spans y -182 to 418 and the text sits at 118. The sclera and lymph rows reuse this
            // offset with the same height.
            ltbRect.Y = sglTop - 282;
            e.Graphics.DrawString("皮  肤", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            e.Graphics.DrawLine(m_GridPen, 190, sglTop, 190, sglTop + 25);
            ltbRect.X = 190;
            ltbRect.Width = 550;
            // Width 550 from X 190 spans the option column up to the answer divider at 740, so
            // this option list is centred at x 465. The underscores at its end are the blank for
            // choice 7.
            e.Graphics.DrawString("1 正常  2 潮红 3 苍白  4 发绀  5 黄染 6 色素沉着 7 其他 ______________ ", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if (m_objCurrentRecordContent.m_intPF_INT != 0)
            {
               
                // Only code 7 (其他) prints the free-text description. At X 395 it is centred at 395
                // + 275 = 670, over the trailing blank. A null string is replaced by "", which
                // draws nothing.
                if (m_objCurrentRecordContent.m_intPF_INT == 7)
                {
                    ltbRect.X = 395;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strPFQT_VCHR == null ? "" : m_objCurrentRecordContent.m_strPFQT_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
                }
            }
            
            // The divider at 740 opens the 47-wide answer cell, which runs to the frame edge at
            // 787.
            e.Graphics.DrawLine(m_GridPen, 740, sglTop, 740, sglTop + 25);
            ltbRect.X = 740;
            ltbRect.Width = 47;
            // The box glyph and the digit drawn below use the same rectangle and are both centred,
            // so the digit is printed on top of the box.
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            // Maps skin codes 1 to 7 onto their digits. For these values the result matches
            // ToString. A code of 0 gives an empty string. Any other value leaves the empty string
            // that was set before this row began.
            if(m_objCurrentRecordContent.m_intPF_INT != 0)
            {
                if(m_objCurrentRecordContent.m_intPF_INT == 1)
                {
                    lbsIsHave = "1";
                }
                if(m_objCurrentRecordContent.m_intPF_INT == 2)
                {
                    lbsIsHave = "2";
                }
                if (m_objCurrentRecordContent.m_intPF_INT == 3)
                {
                    lbsIsHave = "3";
                }
                if (m_objCurrentRecordContent.m_intPF_INT == 4)
                {
                    lbsIsHave = "4";
                }
                if (m_objCurrentRecordContent.m_intPF_INT == 5)
                {
                    lbsIsHave = "5";
                }
                if (m_objCurrentRecordContent.m_intPF_INT == 6)
                {
                    lbsIsHave = "6";
                }
                if (m_objCurrentRecordContent.m_intPF_INT == 7)
                {
                    lbsIsHave = "7";
                }
            }
            else
            {
                lbsIsHave = "";
            }
            // Prints the chosen digit into the answer cell. An empty string draws nothing, so a
            // record with no answer shows only the box.
            e.Graphics.DrawString(lbsIsHave, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            // Cleared before the next row, so a sclera code outside 1 to 4 cannot print the skin
            // digit.
            lbsIsHave = string.Empty;
            //绘制巩膜
            sglTop += 25;
            // The sclera row starts 25 below the skin row. This rule runs from 90 to 787, closing
            // the row above across the label, option and answer columns and leaving the title
            // column open.
            e.Graphics.DrawLine(m_GridPen, 90, sglTop, 787, sglTop);
            ltbRect.X = 90;
            ltbRect.Width = 100;
            ltbRect.Y = sglTop - 282;
            e.Graphics.DrawString("巩  膜", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            e.Graphics.DrawLine(m_GridPen, 190, sglTop, 190, sglTop + 25);
            ltbRect.X = 190;
            ltbRect.Width = 550;
            // X is set to 190 and then to 80. The later value wins, so the shorter option list is
            // centred at 80 + 275 = 355 instead of at 465.
            ltbRect.X = 80;
            e.Graphics.DrawString("1 正常  2 黄染  3 充血  4 其他 __________", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if(m_objCurrentRecordContent.m_intGM_INT != 0)
            {
               
                if(m_objCurrentRecordContent.m_intGM_INT == 4)
                {
                    // Code 4's description is drawn at X 190, centred at 465, to the right of the
                    // option text.
                    ltbRect.X = 190;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strGMQT_VCHR == null ? "" : m_objCurrentRecordContent.m_strGMQT_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
                }
            }
            e.Graphics.DrawLine(m_GridPen, 740, sglTop, 740, sglTop + 25);
            ltbRect.X = 740;
            ltbRect.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            // Codes 1 to 4 print their digit. Because lbsIsHave was cleared before the row, 0 or
            // any other value leaves the box bare.
            if(m_objCurrentRecordContent.m_intGM_INT != 0)
            {
                if(m_objCurrentRecordContent.m_intGM_INT == 1)
                {
                    lbsIsHave = "1";
                }
                if (m_objCurrentRecordContent.m_intGM_INT == 2)
                {
                    lbsIsHave = "2";
                }
                if (m_objCurrentRecordContent.m_intGM_INT == 3)
                {
                    lbsIsHave = "3";
                }
                if (m_objCurrentRecordContent.m_intGM_INT == 4)
                {
                    lbsIsHave = "4";
                }
            }
            else
            {
                lbsIsHave = "";
            }
            e.Graphics.DrawString(lbsIsHave, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            lbsIsHave = string.Empty;
            //绘制淋巴结
            sglTop += 25;
            // The lymph node row follows the same pattern, 25 units lower, using the label offset
            // from the skin row.
            e.Graphics.DrawLine(m_GridPen, 90, sglTop, 787, sglTop);
            ltbRect.X = 90;
            ltbRect.Width = 100;
            ltbRect.Y = sglTop - 282;
            e.Graphics.DrawString("淋巴结", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            e.Graphics.DrawLine(m_GridPen, 190, sglTop, 190, sglTop + 25);
            ltbRect.X = 190;
            ltbRect.Width = 550;
            // X 108 centres the lymph options at 383.
            ltbRect.X = 108;
            e.Graphics.DrawString("1 未触及   2 锁骨上   3 腋窝   4 其他 __________", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if(m_objCurrentRecordContent.m_intLBJ_INT != 0)
            {
                
                if(m_objCurrentRecordContent.m_intLBJ_INT == 4)
                {
                    // For code 4 the description is centred at 250 + 275 = 525, over the blank
                    // after 其他.
                    ltbRect.X = 250;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strLBJQT_VCHR == null ? "" : m_objCurrentRecordContent.m_strLBJQT_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
                }
            }
            e.Graphics.DrawLine(m_GridPen, 740, sglTop, 740, sglTop + 25);
            ltbRect.X = 740;
            ltbRect.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            // Codes 1 to 4 print their digit. The lung block clears lbsIsHave before it reads its
            // first code.
            if(m_objCurrentRecordContent.m_intLBJ_INT != 0)
            {
                if(m_objCurrentRecordContent.m_intLBJ_INT == 1)
                {
                    lbsIsHave = "1";
                }
                if (m_objCurrentRecordContent.m_intLBJ_INT == 2)
                {
                    lbsIsHave = "2";
                }
                if (m_objCurrentRecordContent.m_intLBJ_INT == 3)
                {
                    lbsIsHave = "3";
                }
                if (m_objCurrentRecordContent.m_intLBJ_INT == 4)
                {
                    lbsIsHave = "4";
                }
            }
            else
            {
                lbsIsHave = "";
            }
            e.Graphics.DrawString(lbsIsHave, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            //绘制肺
            sglTop += 25;
            // The lung block covers three 25-unit sub-rows (barrel chest, breath sounds, rales).
            // Its label cell is merged across them, and the 190 divider below runs sglTop to
            // sglTop + 75.
            e.Graphics.DrawLine(m_GridPen, 90, sglTop, 787, sglTop);
            ltbRect.X = 90;
            ltbRect.Width = 100;
            ltbRect.Y = sglTop;
            // Height 100 with Y = sglTop centres 肺 at sglTop + 50, the middle of the three
            // sub-rows.
            ltbRect.Height = 100;
            e.Graphics.DrawString("肺", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            e.Graphics.DrawLine(m_GridPen, 190, sglTop, 190, sglTop + 25 + 50);
            lbsIsHave = string.Empty;
            ltbRect.X = 190;
            ltbRect.Width = 550;
            // Height is still 100, so Y = sglTop - 35 centres each sub-row's text at sglTop + 15.
            // X 5 overrides 190 and centres the barrel-chest options at 5 + 275 = 280.
            ltbRect.Y = sglTop - 35;
            ltbRect.X = 5;
            e.Graphics.DrawString(" 桶状胸：1 否    2  是 ", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            e.Graphics.DrawLine(m_GridPen, 740, sglTop, 740, sglTop + 25);
            ltbRect.X = 740;
            ltbRect.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            // Barrel chest is coded 1 (否) or 2 (是). Only those two values set a digit, and 0 takes
            // the else branch.
            if(m_objCurrentRecordContent.m_intTZX_INT != 0)
            {
                if(m_objCurrentRecordContent.m_intTZX_INT == 1)
                {
                    lbsIsHave = "1";
                }
                if(m_objCurrentRecordContent.m_intTZX_INT == 2)
                {
                    lbsIsHave = "2";
                }
            }
            else
            {
                lbsIsHave = "";
            }
            e.Graphics.DrawString(lbsIsHave, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            lbsIsHave = string.Empty;
            sglTop += 25;
            // Inner rules in the lung block start at 190, not at 90, so the 肺 label cell stays one
            // merged cell.
            e.Graphics.DrawLine(m_GridPen, 190, sglTop, 787, sglTop);
            ltbRect.X = 190;
            // Y is recomputed from the new sglTop with the same -35 offset, so this sub-row's text
            // sits 25 units below the first.
            ltbRect.Y = sglTop - 35;
            ltbRect.Width = 550;
            ltbRect.X = 58;
            e.Graphics.DrawString(" 呼吸音：1 正常  2  异常 ___________ ", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if(m_objCurrentRecordContent.m_intHXY_INT != 0)
            {
                
                if(m_objCurrentRecordContent.m_intHXY_INT == 2)
                {
                    // Only code 2 (异常) prints the description. X 165 centres it at 440, over the
                    // blank after the options, which are centred at 333.
                    ltbRect.X = 165;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strHXYYC_VCHR == null ? "" : m_objCurrentRecordContent.m_strHXYYC_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
                }
            }
            e.Graphics.DrawLine(m_GridPen, 740, sglTop, 740, sglTop + 25);
            ltbRect.X = 740;
            ltbRect.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if(m_objCurrentRecordContent.m_intHXY_INT != 0)
            {
                if(m_objCurrentRecordContent.m_intHXY_INT == 1)
                {
                    lbsIsHave = "1";
                }
                if(m_objCurrentRecordContent.m_intHXY_INT == 2)
                {
                    lbsIsHave = "2";
                }
            }
            else
            {
                lbsIsHave = "";
            }
            e.Graphics.DrawString(lbsIsHave, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            lbsIsHave = string.Empty;
            sglTop += 25;
            e.Graphics.DrawLine(m_GridPen, 190, sglTop, 787, sglTop);
            ltbRect.X = 190;
            ltbRect.Width = 550;
            ltbRect.Y = sglTop - 35;
            // The longer rales option list is centred at 140 + 275 = 415.
            ltbRect.X = 140;
            e.Graphics.DrawString(" 罗  音：1 无    2  干罗音   3 湿罗音  4 其他  ___________ ", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if (m_objCurrentRecordContent.m_intLY_INT != 0)
            {
              
                if (m_objCurrentRecordContent.m_intLY_INT == 4)
                {
                    // For code 4 (其他) the description is centred at 305 + 275 = 580.
                    ltbRect.X = 305;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strLYQT_VCHR == null ? "" : m_objCurrentRecordContent.m_strLYQT_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
                }
            }
            e.Graphics.DrawLine(m_GridPen, 740, sglTop, 740, sglTop + 25);
            ltbRect.X = 740;
            ltbRect.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if(m_objCurrentRecordContent.m_intLY_INT != 0)
            {
                if(m_objCurrentRecordContent.m_intLY_INT == 1)
                {
                    lbsIsHave = "1";
                }
                if (m_objCurrentRecordContent.m_intLY_INT == 2)
                {
                    lbsIsHave = "2";
                }
                if (m_objCurrentRecordContent.m_intLY_INT == 3)
                {
                    lbsIsHave = "3";
                }
                if (m_objCurrentRecordContent.m_intLY_INT == 4)
                {
                    lbsIsHave = "4";
                }
            }
            else
            {
                lbsIsHave = "";
            }
            e.Graphics.DrawString(lbsIsHave, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            //绘制心脏
            sglTop += 25;
            // The heart block has two sub-rows (rate/rhythm and murmur). Its label cell is merged,
            // and its 190 divider is drawn down to sglTop + 55.
            e.Graphics.DrawLine(m_GridPen, 90, sglTop, 787, sglTop);
            ltbRect.X = 90;
            ltbRect.Width = 100;
            ltbRect.Y = sglTop;
            // Height 60 with Y = sglTop centres 心脏 at sglTop + 30.
            ltbRect.Height = 60;
            e.Graphics.DrawString("心  脏", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            e.Graphics.DrawLine(m_GridPen, 190, sglTop, 190, sglTop + 25 + 30);
            lbsIsHave = string.Empty;
            ltbRect.X = 190;
            ltbRect.Width = 550;
            // With Height 60, Y = sglTop - 15 centres the rate/rhythm text at sglTop + 15. X 135
            // centres it at 410.
            ltbRect.Y = sglTop - 15;
            ltbRect.X = 135;
            e.Graphics.DrawString(" 心率 __________次/分钟  心律：1 齐   2 不齐   3 绝对不齐 ", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if(m_objCurrentRecordContent.m_intXL_INT != 0)
            {
                // Heart rate is a plain number, not a choice code, so it is printed as text over
                // the rate blank and not in the box. A leading space plus the value is centred at
                // 5 + 275 = 280, and a rate of 0 prints nothing.
                ltbRect.X = 5;
                e.Graphics.DrawString(" " + m_objCurrentRecordContent.m_intXL_INT.ToString(), m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            }
            e.Graphics.DrawLine(m_GridPen, 740, sglTop, 740, sglTop + 25);
            ltbRect.X = 740;
            ltbRect.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            // The box holds the rhythm from a separate field, m_intXL2_INT: 1 齐, 2 不齐, 3 绝对不齐. A
            // code of 0 leaves the box bare.
            if(m_objCurrentRecordContent.m_intXL2_INT != 0)
            {
                if(m_objCurrentRecordContent.m_intXL2_INT == 1)
                {
                    lbsIsHave = "1";
                }
                if(m_objCurrentRecordContent.m_intXL2_INT == 2)
                {
                    lbsIsHave = "2";
                }
                if (m_objCurrentRecordContent.m_intXL2_INT == 3)
                {
                    lbsIsHave = "3";
                }
            }
            else
            {
                lbsIsHave = "";
            }
            e.Graphics.DrawString(lbsIsHave, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            lbsIsHave = string.Empty;
            sglTop += 25;
            ltbRect.X = 190;
            ltbRect.Width = 550;
            ltbRect.Y = sglTop - 15;
            ltbRect.X = 40;
            // The murmur sub-row is drawn without a horizontal rule of its own, so it shares the
            // heart cell with the line above. X 40 centres its options at 315.
            e.Graphics.DrawString(" 杂音：1 无   2  有 ___________ ", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if (m_objCurrentRecordContent.m_intZY_INT != 0)
            {
                
                if (m_objCurrentRecordContent.m_intZY_INT == 2)
                {
                    // Code 2 (有) prints the description centred at 105 + 275 = 380.
                    ltbRect.X = 105;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strZY_VCHR == null ? "" : m_objCurrentRecordContent.m_strZY_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
                }
            }
            e.Graphics.DrawLine(m_GridPen, 740, sglTop, 740, sglTop + 25);
            ltbRect.X = 740;
            ltbRect.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if(m_objCurrentRecordContent.m_intZY_INT != 0)
            {
                if(m_objCurrentRecordContent.m_intZY_INT == 1)
                {
                    lbsIsHave = "1";
                }
                if(m_objCurrentRecordContent.m_intZY_INT == 2)
                {
                    lbsIsHave = "2";
                }
            }
            else
            {
                lbsIsHave = "";
            }
            e.Graphics.DrawString(lbsIsHave, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            //绘制腹部
            sglTop += 25;
            // The abdomen block stacks five sub-rows: tenderness, mass, hepatomegaly, splenomegaly
            // and shifting dullness. They share one label cell, with the 190 divider running 125
            // units down.
            e.Graphics.DrawLine(m_GridPen, 90, sglTop, 787, sglTop);
            ltbRect.X = 90;
            ltbRect.Width = 100;
            ltbRect.Y = sglTop;
            // Height 120 with Y = sglTop centres 腹部 at sglTop + 60, the middle of the five
            // sub-rows.
            ltbRect.Height = 120;
            e.Graphics.DrawString("腹  部", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            e.Graphics.DrawLine(m_GridPen, 190, sglTop, 190, sglTop + 25 + 100);
            lbsIsHave = string.Empty;
            ltbRect.X = 190;
            ltbRect.Width = 550;
            // With Height 120, Y = sglTop - 43 centres each sub-row at sglTop + 17. Every abdomen
            // sub-row repeats this offset. X 45 centres the options at 320.
            ltbRect.Y = sglTop - 43;
            ltbRect.X = 45;
            e.Graphics.DrawString(" 压痛：1 无   2  有 ____________ ", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if(m_objCurrentRecordContent.m_intYT_INT != 0)
            {
                
                // For 有 (code 2) the description is centred at 110 + 275 = 385, over the blank
                // that follows the options. The four abdomen sub-rows after this one repeat the
                // rule.
                if(m_objCurrentRecordContent.m_intYT_INT == 2)
                {
                    ltbRect.X = 110;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strYT_VCHR == null ? "" : m_objCurrentRecordContent.m_strYT_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
                }
            }
            e.Graphics.DrawLine(m_GridPen, 740, sglTop, 740, sglTop + 25);
            ltbRect.X = 740;
            ltbRect.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if(m_objCurrentRecordContent.m_intYT_INT != 0)
            {
                if(m_objCurrentRecordContent.m_intYT_INT == 1)
                {
                    lbsIsHave = "1";
                }
                if(m_objCurrentRecordContent.m_intYT_INT == 2)
                {
                    lbsIsHave = "2";
                }
            }
            else
            {
                lbsIsHave = "";
            }
            e.Graphics.DrawString(lbsIsHave, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            lbsIsHave = string.Empty;
            sglTop += 25;
            ltbRect.X = 190;
            ltbRect.Width = 550;
            ltbRect.Y = sglTop - 43;
            ltbRect.X = 45;
            e.Graphics.DrawString(" 包块：1 无   2  有 ____________ ", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if(m_objCurrentRecordContent.m_intBK_INT != 0)
            {
                if(m_objCurrentRecordContent.m_intBK_INT == 2)
                {
                    ltbRect.X = 110;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strBK_VCHR == null ? "" : m_objCurrentRecordContent.m_strBK_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
                }
            }
            e.Graphics.DrawLine(m_GridPen, 740, sglTop, 740, sglTop + 25);
            ltbRect.X = 740;
            ltbRect.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if(m_objCurrentRecordContent.m_intBK_INT != 0)
            {
                if(m_objCurrentRecordContent.m_intBK_INT == 1)
                {
                    lbsIsHave = "1";
                }
                if(m_objCurrentRecordContent.m_intBK_INT == 2)
                {
                    lbsIsHave = "2";
                }
            }
            else
            {
                lbsIsHave = "";
            }
            e.Graphics.DrawString(lbsIsHave, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            lbsIsHave = string.Empty;
            sglTop += 25;
            ltbRect.X = 190;
            ltbRect.Width = 550;
            ltbRect.Y = sglTop - 43;
            ltbRect.X = 45;
            e.Graphics.DrawString(" 肝大：1 无   2  有 ____________  ", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if(m_objCurrentRecordContent.m_intGD_INT != 0)
            {
                
                if(m_objCurrentRecordContent.m_intGD_INT == 2)
                {
                    ltbRect.X = 110;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strGD_VCHR == null ? "" : m_objCurrentRecordContent.m_strGD_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
                }
            }
            e.Graphics.DrawLine(m_GridPen, 740, sglTop, 740, sglTop + 25);
            ltbRect.X = 740;
            ltbRect.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if(m_objCurrentRecordContent.m_intGD_INT != 0)
            {
                if(m_objCurrentRecordContent.m_intGD_INT == 1)
                {
                    lbsIsHave = "1";
                }
                if(m_objCurrentRecordContent.m_intGD_INT == 2)
                {
                    lbsIsHave = "2";
                }
            }
            else
            {
                lbsIsHave = "";
            }
            e.Graphics.DrawString(lbsIsHave, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            sglTop += 25;
            ltbRect.X = 190;
            ltbRect.Width = 550;
            ltbRect.Y = sglTop - 43;
            ltbRect.X = 45;
            e.Graphics.DrawString(" 脾大：1 无   2  有 ____________ ", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if(m_objCurrentRecordContent.m_intPD_INT != 0)
            {
                if(m_objCurrentRecordContent.m_intPD_INT == 2)
                {
                    ltbRect.X = 110;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strPD_VCHR == null ? "" : m_objCurrentRecordContent.m_strPD_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
                }
            }
            e.Graphics.DrawLine(m_GridPen, 740, sglTop, 740, sglTop + 25);
            ltbRect.X = 740;
            ltbRect.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if(m_objCurrentRecordContent.m_intPD_INT != 0)
            {
                if(m_objCurrentRecordContent.m_intPD_INT == 1)
                {
                    lbsIsHave = "1";
                }
                if (m_objCurrentRecordContent.m_intPD_INT == 2)
                {
                    lbsIsHave = "2";
                }
            }
            else
            {
                lbsIsHave = "";
            }
            e.Graphics.DrawString(lbsIsHave, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            sglTop += 25;
            ltbRect.X = 190;
            ltbRect.Width = 550;
            ltbRect.Y = sglTop - 43;
            ltbRect.X = 60;
            e.Graphics.DrawString(" 移动性浊音：1 无   2  有 ___________ ", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if(m_objCurrentRecordContent.m_intYDXZY_INT != 0)
            {
               
                if(m_objCurrentRecordContent.m_intYDXZY_INT == 2)
                {
                    // The longer 移动性浊音 label moves the option centre to 60 + 275 = 335, and code
                    // 2's description to 160 + 275 = 435.
                    ltbRect.X = 160;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strYDXZY_VCHR == null ? "" : m_objCurrentRecordContent.m_strYDXZY_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
                }
            }
            e.Graphics.DrawLine(m_GridPen, 740, sglTop, 740, sglTop + 25);
            ltbRect.X = 740;
            ltbRect.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if(m_objCurrentRecordContent.m_intYDXZY_INT != 0)
            {
                if(m_objCurrentRecordContent.m_intYDXZY_INT == 1)
                {
                    lbsIsHave = "1";
                }
                if(m_objCurrentRecordContent.m_intYDXZY_INT == 2)
                {
                    lbsIsHave = "2";
                }
            }
            else
            {
                lbsIsHave = "";
            }
            e.Graphics.DrawString(lbsIsHave, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            //绘制下肢水肿
            sglTop += 25;
            // This rule at 90 closes the abdomen block across every column except the title
            // column.
            e.Graphics.DrawLine(m_GridPen, 90, sglTop, 787, sglTop);
            ltbRect.X = 90;
            ltbRect.Width = 100;
            // Height is still 120 from the abdomen block, so Y = sglTop - 42 centres the edema
            // label at sglTop + 18.
            ltbRect.Y = sglTop - 42;
            e.Graphics.DrawString("下肢水肿", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            e.Graphics.DrawLine(m_GridPen, 190, sglTop, 190, sglTop + 25);
            ltbRect.X = 190;
            ltbRect.Width = 550;
            // X 85 centres the four choices at 360. This row has no free-text option, so only the
            // box digit is printed.
            ltbRect.X = 85;
            e.Graphics.DrawString("1  无  2  单侧   3  双侧不对称   4 双侧对称", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            e.Graphics.DrawLine(m_GridPen, 740, sglTop, 740, sglTop + 25);
            ltbRect.X = 740;
            ltbRect.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            // Codes 1 to 4 print their digit, and 0 leaves the box bare.
            if(m_objCurrentRecordContent.m_intXZSZ_INT != 0)
            {
                if(m_objCurrentRecordContent.m_intXZSZ_INT == 1)
                {
                    lbsIsHave = "1";
                }
                if(m_objCurrentRecordContent.m_intXZSZ_INT == 2)
                {
                    lbsIsHave = "2";
                }
                if(m_objCurrentRecordContent.m_intXZSZ_INT == 3)
                {
                    lbsIsHave = "3";
                }
                if(m_objCurrentRecordContent.m_intXZSZ_INT == 4)
                {
                    lbsIsHave = "4";
                }
            }
            else
            {
                lbsIsHave = "";
            }
            e.Graphics.DrawString(lbsIsHave, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            lbsIsHave = string.Empty;
            sglTop += 25;
            // The dorsalis pedis row is twice the usual height. Its dividers at 190 and 740 run 50
            // units, and sglTop later advances by 50 instead of 25.
            e.Graphics.DrawLine(m_GridPen, 90, sglTop, 787, sglTop);
            ltbRect.X = 90;
            ltbRect.Width = 100;
            ltbRect.Y = sglTop;
            // Height 50 with Y = sglTop centres the label, the options and the answer digit at
            // sglTop + 25.
            ltbRect.Height = 50;
            e.Graphics.DrawString("足背动脉搏动", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            e.Graphics.DrawLine(m_GridPen, 190, sglTop, 190, sglTop + 50);
            ltbRect.X = 190;
            ltbRect.Width = 550;
            // X 190 with Width 550 centres the long option list at 465. If it does not fit in 550
            // units, DrawString wraps it inside the 50-unit-tall rectangle.
            e.Graphics.DrawString("1  未触及   2  触及双侧对称   3  触及左侧弱或消失   4  触及右侧弱或消失", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            e.Graphics.DrawLine(m_GridPen, 740, sglTop, 740, sglTop + 50);
            ltbRect.X = 740;
            ltbRect.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            // Codes 1 to 4 print their digit into the 50-tall answer cell. lbsIsHave is cleared
            // after this row.
            if(m_objCurrentRecordContent.m_intZBDMBD_INT != 0)
            {
                if(m_objCurrentRecordContent.m_intZBDMBD_INT == 1)
                {
                    lbsIsHave = "1";
                }
                if(m_objCurrentRecordContent.m_intZBDMBD_INT == 2)
                {
                    lbsIsHave = "2";
                }
                if(m_objCurrentRecordContent.m_intZBDMBD_INT == 3)
                {
                    lbsIsHave = "3";
                }
                if(m_objCurrentRecordContent.m_intZBDMBD_INT == 4)
                {
                    lbsIsHave = "4";
                }
            }
            else
            {
                lbsIsHave = "";
            }
            e.Graphics.DrawString(lbsIsHave, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            lbsIsHave = string.Empty;
            sglTop += 50;
            // The anal exam row starts 50 below the pedis row. From here on, rows are 25 units
            // tall again.
            e.Graphics.DrawLine(m_GridPen, 90, sglTop, 787, sglTop);
            ltbRect.X = 90;
            ltbRect.Width = 100;
            // Height stays 50, so Y = sglTop - 10 centres this row's text at sglTop + 15. The
            // breast row reuses the same offset.
            ltbRect.Y = sglTop - 10;
            e.Graphics.DrawString("肛门指诊*", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            e.Graphics.DrawLine(m_GridPen, 190, sglTop, 190, sglTop + 25);
            ltbRect.X = 190;
            ltbRect.Width = 550;
            // X 128 centres the options at 403.
            ltbRect.X = 128;
            e.Graphics.DrawString("1 未及异常 2 触痛 3 包块 4 前列腺异常 5 其他 _________", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if(m_objCurrentRecordContent.m_intGMZZ_INT != 0)
            {
                
                if(m_objCurrentRecordContent.m_intGMZZ_INT == 5)
                {
                    // Code 5 (其他) prints its description centred at 305 + 275 = 580.
                    ltbRect.X = 305;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strGMZZQT_VCHR == null ? "" : m_objCurrentRecordContent.m_strGMZZQT_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
                }
            }
            ltbRect.X = 740;
            ltbRect.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            // Codes 1 to 5 print their digit into the answer cell at 740, and 0 leaves the box
            // bare.
            if(m_objCurrentRecordContent.m_intGMZZ_INT != 0)
            {
                if(m_objCurrentRecordContent.m_intGMZZ_INT == 1)
                {
                    lbsIsHave = "1";
                }
                if(m_objCurrentRecordContent.m_intGMZZ_INT == 2)
                {
                    lbsIsHave = "2";
                }
                if(m_objCurrentRecordContent.m_intGMZZ_INT == 3)
                {
                    lbsIsHave = "3";
                }
                if(m_objCurrentRecordContent.m_intGMZZ_INT == 4)
                {
                    lbsIsHave = "4";
                }
                if (m_objCurrentRecordContent.m_intGMZZ_INT == 5)
                {
                    lbsIsHave = "5";
                }
            }
            else
            {
                lbsIsHave = "";
            }
            e.Graphics.DrawString(lbsIsHave, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            sglTop += 25;
            e.Graphics.DrawLine(m_GridPen, 90, sglTop, 787, sglTop);
            ltbRect.X = 90;
            ltbRect.Width = 100;
            ltbRect.Y = sglTop - 10;
            // The breast row has no separate answer cell. The options and four inline box marks
            // form one string.
            e.Graphics.DrawString("乳腺*", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            e.Graphics.DrawLine(m_GridPen, 190, sglTop, 190, sglTop + 25);
            ltbRect.X = 190;
            // Width 597 runs from 190 to the frame edge at 787, so the whole template is centred
            // at 190 + 298.5 = 488.5.
            ltbRect.Width = 597;
            e.Graphics.DrawString("1 未见异常  2 乳房切除  3 异常泌乳  4 乳腺包块  5 其他 _________  □/□/□/□", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            // RX_VCHR is a flag string with one character per option: '1' at index i means option
            // i + 1 is ticked. When index 0 is '1' no other index is read. Otherwise indexes 1 to
            // 4 are read; a string shorter than five characters is padded with '0', so its missing
            // flags count as not set. Null prints nothing.
            if(m_objCurrentRecordContent.m_strRX_VCHR != null)
            {
                string strRX = m_objCurrentRecordContent.m_strRX_VCHR.PadRight(5, '0');
                // With Width 597, each X below gives a centre 298.5 to its right: 405 → 703.5, 428
                // → 726.5, 450 → 748.5, 473 → 771.5. These are the slots for the □/□/□/□ marks.
                // Options 1 and 2 both use the first slot. Example: "011" pads to "01100"; index 0
                // is '0', so "2" prints in the first slot and "3" in the second.
                if(strRX[0] == '1')
                {
                    ltbRect.X = 405;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
                }
                else
                {
                    if(strRX[1] == '1')
                    {
                        ltbRect.X = 405;
                        e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
                    }
                    if(strRX[2] == '1')
                    {
                        ltbRect.X = 428;
                        e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
                    }
                    if(strRX[3] == '1')
                    {
                        ltbRect.X = 450;
                        e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
                    }
                    if(strRX[4] == '1')
                    {
                        ltbRect.X = 473;
                        e.Graphics.DrawString("5", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
                        if(m_objCurrentRecordContent.m_strRXQT_VCHR != null)
                        {
                            // The 其他 description is printed only when flag 5 is set and the text
                            // is non-null. It is centred at 345 + 298.5 = 643.5, left of the box
                            // slots.
                            ltbRect.X = 345;
                            e.Graphics.DrawString(m_objCurrentRecordContent.m_strRXQT_VCHR == null ? "" : m_objCurrentRecordContent.m_strRXQT_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
                        }
                    }
                }
            }
            else
            {
                // When the flag string is null, an empty string is drawn, which leaves the row
                // with only its template text.
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            }
            //绘制妇科
            sglTop += 25;
            // The gynecology block splits the label column in two: a 30-wide heading from 90 to
            // 120, and 70-wide sub-labels from 120 to 190. The divider at 120 spans its five
            // sub-rows.
            e.Graphics.DrawLine(m_GridPen, 90, sglTop, 787, sglTop);
            ltbRect.X = 90;
            ltbRect.Width = 30;
            ltbRect.Y = sglTop + 10;
            // Height 100 with Y = sglTop + 10 centres 妇科 at sglTop + 60, near the middle of the
            // five 25-unit sub-rows.
            ltbRect.Height = 100;
            e.Graphics.DrawString("妇科", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            e.Graphics.DrawLine(m_GridPen, 120, sglTop, 120, sglTop + 25 + 100);
            lbsIsHave = string.Empty;
            ltbRect.X = 120;
            ltbRect.Width = 70;
            // With Height 100, Y = sglTop - 34 centres each sub-label, and the option line after
            // it, at sglTop + 16.
            ltbRect.Y = sglTop - 34;
            e.Graphics.DrawString("外阴*", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            e.Graphics.DrawLine(m_GridPen, 190, sglTop, 190, sglTop + 25);
            ltbRect.X = 190;
            ltbRect.Width = 550;
            // X 125 centres the shared option text at 400. The four sub-rows after this one use
            // the same X.
            ltbRect.X = 125;
            e.Graphics.DrawString("1 未见异常     2 异常  ______________________________", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            // Vulva, vagina, cervix, uterus and adnexa all use 1 未见异常 / 2 异常. Code 2's description
            // is centred at 140 + 275 = 415, over the long blank. A code of 0 draws an empty
            // string, which prints nothing.
            if(m_objCurrentRecordContent.m_intWY_INT != 0)
            {
                if(m_objCurrentRecordContent.m_intWY_INT == 2)
                {
                    ltbRect.X = 140;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strWYYC_VCHR == null ? "" : m_objCurrentRecordContent.m_strWYYC_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            }
            ltbRect.X = 740;
            ltbRect.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            // Codes 1 and 2 print their digit into the answer cell. 0 leaves it bare, and
            // lbsIsHave is cleared again before the next sub-row.
            if(m_objCurrentRecordContent.m_intWY_INT != 0)
            {
                if(m_objCurrentRecordContent.m_intWY_INT == 1)
                {
                    lbsIsHave = "1";
                }
                if(m_objCurrentRecordContent.m_intWY_INT == 2)
                {
                    lbsIsHave = "2";
                }
            }
            else
            {
                lbsIsHave = "";
            }
            e.Graphics.DrawString(lbsIsHave, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            lbsIsHave = string.Empty;
            sglTop += 25;
            // Rules between gynecology sub-rows start at 120, so the 妇科 heading cell stays merged.
            e.Graphics.DrawLine(m_GridPen, 120, sglTop, 787, sglTop);
            ltbRect.X = 120;
            ltbRect.Width = 70;
            ltbRect.Y = sglTop - 34;
            e.Graphics.DrawString("阴道*", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            e.Graphics.DrawLine(m_GridPen, 190, sglTop, 190, sglTop + 25);
            ltbRect.X = 190;
            ltbRect.Width = 550;
            ltbRect.X = 125;
            e.Graphics.DrawString("1 未见异常     2 异常  ______________________________", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if(m_objCurrentRecordContent.m_intYD_INT != 0)
            {
                if(m_objCurrentRecordContent.m_intYD_INT == 2)
                {
                    ltbRect.X = 140;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strYDYC_VCHR == null ? "" : m_objCurrentRecordContent.m_strYDYC_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            }
            ltbRect.X = 740;
            ltbRect.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if(m_objCurrentRecordContent.m_intYD_INT != 0)
            {
                if(m_objCurrentRecordContent.m_intYD_INT == 1)
                {
                    lbsIsHave = "1";
                }
                if(m_objCurrentRecordContent.m_intYD_INT == 2)
                {
                    lbsIsHave = "2";
                }
            }
            else
            {
                lbsIsHave = "";
            }
            e.Graphics.DrawString(lbsIsHave, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            lbsIsHave = string.Empty;
            sglTop += 25;
            e.Graphics.DrawLine(m_GridPen, 120, sglTop, 787, sglTop);
            ltbRect.X = 120;
            ltbRect.Width = 70;
            ltbRect.Y = sglTop - 34;
            e.Graphics.DrawString("宫颈*", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            e.Graphics.DrawLine(m_GridPen, 190, sglTop, 190, sglTop + 25);
            ltbRect.X = 190;
            ltbRect.Width = 550;
            ltbRect.X = 125;
            e.Graphics.DrawString("1 未见异常     2 异常  ______________________________", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if(m_objCurrentRecordContent.m_intGJ_INT != 0)
            {
                if(m_objCurrentRecordContent.m_intGJ_INT == 2)
                {
                    ltbRect.X = 140;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strGJYC_VCHR == null ? "" : m_objCurrentRecordContent.m_strGJYC_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            }
            ltbRect.X = 740;
            ltbRect.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if(m_objCurrentRecordContent.m_intGJ_INT != 0)
            {
                if(m_objCurrentRecordContent.m_intGJ_INT == 1)
                {
                    lbsIsHave = "1";
                }
                if(m_objCurrentRecordContent.m_intGJ_INT == 2)
                {
                    lbsIsHave = "2";
                }
            }
            else
            {
                lbsIsHave = "";
            }
            e.Graphics.DrawString(lbsIsHave, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            lbsIsHave = string.Empty;
            sglTop += 25;
            e.Graphics.DrawLine(m_GridPen, 120, sglTop, 787, sglTop);
            ltbRect.X = 120;
            ltbRect.Width = 70;
            ltbRect.Y = sglTop - 34;
            e.Graphics.DrawString("宫体*", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            e.Graphics.DrawLine(m_GridPen, 190, sglTop, 190, sglTop + 25);
            ltbRect.X = 190;
            ltbRect.Width = 550;
            ltbRect.X = 125;
            e.Graphics.DrawString("1 未见异常     2 异常  ______________________________", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if(m_objCurrentRecordContent.m_intGT_INT != 0)
            {
                if(m_objCurrentRecordContent.m_intGT_INT == 2)
                {
                    ltbRect.X = 140;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strGTYC_VCHR == null ? "" : m_objCurrentRecordContent.m_strGTYC_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            }
            ltbRect.X = 740;
            ltbRect.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if(m_objCurrentRecordContent.m_intGT_INT != 0)
            {
                if(m_objCurrentRecordContent.m_intGT_INT == 1)
                {
                    lbsIsHave = "1";
                }
                if(m_objCurrentRecordContent.m_intGT_INT == 2)
                {
                    lbsIsHave = "2";
                }
            }
            else
            {
                lbsIsHave = "";
            }
            e.Graphics.DrawString(lbsIsHave, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            lbsIsHave = string.Empty;
            sglTop += 25;
            e.Graphics.DrawLine(m_GridPen, 120, sglTop, 787, sglTop);
            ltbRect.X = 120;
            ltbRect.Width = 70;
            ltbRect.Y = sglTop - 34;
            e.Graphics.DrawString("附件*", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            e.Graphics.DrawLine(m_GridPen, 190, sglTop, 190, sglTop + 25);
            ltbRect.X = 190;
            ltbRect.Width = 550;
            ltbRect.X = 125;
            e.Graphics.DrawString("1 未见异常     2 异常  ______________________________", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if(m_objCurrentRecordContent.m_intFJ_INT != 0)
            {
                if(m_objCurrentRecordContent.m_intFJ_INT == 2)
                {
                    ltbRect.X = 140;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strFJYC_VCHR == null ? "" : m_objCurrentRecordContent.m_strFJYC_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            }
            ltbRect.X = 740;
            ltbRect.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if(m_objCurrentRecordContent.m_intFJ_INT != 0)
            {
                if(m_objCurrentRecordContent.m_intFJ_INT == 1)
                {
                    lbsIsHave = "1";
                }
                if(m_objCurrentRecordContent.m_intFJ_INT == 2)
                {
                    lbsIsHave = "2";
                }
            }
            else
            {
                lbsIsHave = "";
            }
            e.Graphics.DrawString(lbsIsHave, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            sglTop += 25;
            // This rule at 90 closes the gynecology block. The 其他 row below is free text, 50 units
            // tall.
            e.Graphics.DrawLine(m_GridPen, 90, sglTop, 787, sglTop);
            ltbRect.X = 90;
            ltbRect.Width = 100;
            ltbRect.Y = sglTop;
            ltbRect.Height = 50;
            e.Graphics.DrawString("其他*", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            e.Graphics.DrawLine(m_GridPen, 190, sglTop, 190, sglTop + 25 + 25);
            ltbRect.X = 190;
            // The text box runs from 190 to the frame edge at 787 with no answer cell, and is
            // centred on both axes within the 50-unit height. A null value is replaced by "".
            ltbRect.Width = 597;
            ltbRect.Height = 50;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strQT_VCHR == null ? "" : m_objCurrentRecordContent.m_strQT_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            //绘制辅助检查
            sglTop += 50;
            // This rule starts at 40, so it also closes the 查体 title column and marks the top of
            // the 辅助检查 block.
            e.Graphics.DrawLine(m_GridPen, 40, sglTop, 787, sglTop);
            ltbRect.X = 40;
            ltbRect.Width = 50;
            ltbRect.Height = 300;
            // Y is not reset here, so it still holds the 其他 row's top (sglTop - 50). With Height
            // 300 the stacked title is centred 150 below that. With the first value of sglTop this
            // is 675 + 150 = 825. The divider at 90 drawn after it runs 325 units down.
            e.Graphics.DrawString("辅\n\n助\n\n检\n\n查", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            e.Graphics.DrawLine(m_GridPen, 90, sglTop, 90, sglTop + 25 + 300);
            ltbRect.X = 90;
            ltbRect.Width = 100;
            // Height is 300, so Y = sglTop - 134 centres the fasting glucose label at sglTop + 16.
            ltbRect.Y = sglTop - 134;
            e.Graphics.DrawString("空腹血糖*", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            e.Graphics.DrawLine(m_GridPen, 190, sglTop, 190, sglTop + 25);
            ltbRect.X = 190;
            ltbRect.Width = 597;
            // Width 597 spans the full row to 787, so X 120 centres the template at 418.5. The two
            // readings below are centred at -10 + 298.5 = 288.5 (mmol/L) and 220 + 298.5 = 518.5
            // (mg/dL).
            ltbRect.X = 120;
            e.Graphics.DrawString("____________________ mmol/L  或  ___________________ mg/dL", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            // If either reading is present, both slots are drawn, and a missing one is printed as
            // "". If both readings are null, nothing is printed.
            if(m_objCurrentRecordContent.m_strKFXT1_VCHR != null || m_objCurrentRecordContent.m_strKFXT2_VCHR != null)
            {
                ltbRect.X = -10;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strKFXT1_VCHR == null ? "" : m_objCurrentRecordContent.m_strKFXT1_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
                ltbRect.X = 220;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strKFXT2_VCHR == null ? "" : m_objCurrentRecordContent.m_strKFXT2_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            }
            sglTop += 25;
            e.Graphics.DrawLine(m_GridPen, 90, sglTop, 787, sglTop);
            ltbRect.X = 90;
            ltbRect.Width = 100;
            ltbRect.Y = sglTop;
            // The blood routine row has two sub-rows under a 50-tall label centred at sglTop + 25.
            // The 190 divider runs 50 units.
            ltbRect.Height = 50;
            e.Graphics.DrawString("血常规*", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            e.Graphics.DrawLine(m_GridPen, 190, sglTop, 190, sglTop + 25 + 25);
            ltbRect.X = 190;
            // With Height 50, Y = sglTop - 10 centres each sub-row at sglTop + 15. X 160 centres
            // the template at 458.5.
            ltbRect.Y = sglTop - 10;
            ltbRect.Width = 597;
            ltbRect.X = 160;
            e.Graphics.DrawString("血红蛋白 __________ g/L  白细胞 __________ /L  血小板 __________ /L", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            // Each lab value is printed only when it is non-null, centred at X + 298.5. Hemoglobin
            // is at 318.5, white cells at 488.5 and platelets at 648.5.
            if(m_objCurrentRecordContent.m_strXHDB_VCHR != null)
            {
                ltbRect.X = 20;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strXHDB_VCHR == null ? "" : m_objCurrentRecordContent.m_strXHDB_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            }
            if(m_objCurrentRecordContent.m_strBXB_VCHR != null)
            {
                ltbRect.X = 190;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strBXB_VCHR == null ? "" : m_objCurrentRecordContent.m_strBXB_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            }
            if(m_objCurrentRecordContent.m_strXXB_VCHR != null)
            {
                ltbRect.X = 350;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strXXB_VCHR == null ? "" : m_objCurrentRecordContent.m_strXXB_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            }
            sglTop += 25;
            ltbRect.X = 190;
            ltbRect.Y = sglTop - 10;
            ltbRect.Width = 597;
            // The second blood sub-row has no rule of its own. X 50 centres its 其他 template at
            // 348.5, and the value below is centred at 70 + 298.5 = 368.5.
            ltbRect.X = 50;
            e.Graphics.DrawString("其他__________________________________", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if(m_objCurrentRecordContent.m_strXCGQT_VCHR != null)
            {
                ltbRect.X = 70;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strXCGQT_VCHR == null ? "" : m_objCurrentRecordContent.m_strXCGQT_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            }
            sglTop += 25;
            // The urine routine row uses the same two-sub-row shape as the blood routine.
            e.Graphics.DrawLine(m_GridPen, 90, sglTop, 787, sglTop);
            ltbRect.X = 90;
            ltbRect.Width = 100;
            ltbRect.Y = sglTop;
            ltbRect.Height = 50;
            e.Graphics.DrawString("尿常规*", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            e.Graphics.DrawLine(m_GridPen, 190, sglTop, 190, sglTop + 25 + 25);
            ltbRect.X = 190;
            ltbRect.Y = sglTop - 10;
            ltbRect.Width = 597;
            // X keeps 190 from the previous line, so this template is centred at 488.5. Protein,
            // glucose, ketones and occult blood are then centred at 298.5, 438.5, 588.5 and 718.5.
            e.Graphics.DrawString("尿蛋白 ________ g/L  尿糖 ________ /L  尿酮体 ________ /L 尿潜血 _______ /L", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if(m_objCurrentRecordContent.m_strNDB_VCHR != null)
            {
                ltbRect.X = 0;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strNDB_VCHR == null ? "" : m_objCurrentRecordContent.m_strNDB_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            }
            if(m_objCurrentRecordContent.m_strNT_VCHR != null)
            {
                ltbRect.X = 140;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strNT_VCHR == null ? "" : m_objCurrentRecordContent.m_strNT_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            }
            if(m_objCurrentRecordContent.m_strNTT_VCHR != null)
            {
                ltbRect.X = 290;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strNTT_VCHR == null ? "" : m_objCurrentRecordContent.m_strNTT_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            }
            if(m_objCurrentRecordContent.m_strNQX_VCHR != null)
            {
                ltbRect.X = 420;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strNQX_VCHR == null ? "" : m_objCurrentRecordContent.m_strNQX_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            }
            sglTop += 25;
            ltbRect.X = 190;
            ltbRect.Y = sglTop - 10;
            ltbRect.Width = 597;
            ltbRect.X = 50;
            // The urine 其他 line is placed like the blood one: template at 348.5, value at 368.5,
            // and nothing printed for null.
            e.Graphics.DrawString("其他 __________________________________", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if(m_objCurrentRecordContent.m_strNCGQT_VCHR != null)
            {
                ltbRect.X = 70;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strNCGQT_VCHR == null ? "" : m_objCurrentRecordContent.m_strNCGQT_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            }
            sglTop += 25;
            e.Graphics.DrawLine(m_GridPen, 90, sglTop, 787, sglTop);
            ltbRect.X = 90;
            ltbRect.Width = 100;
            ltbRect.Y = sglTop - 10;
            ltbRect.X = 90;
            e.Graphics.DrawString("尿微量蛋白*", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            e.Graphics.DrawLine(m_GridPen, 190, sglTop, 190, sglTop + 25);
            ltbRect.X = 190;
            ltbRect.Width = 597;
            // The template and the value share X 50, so the microalbumin value is centred at
            // 348.5, the same point as the template's centre.
            ltbRect.X = 50;
            e.Graphics.DrawString("__________________________________ mg/dL", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if(m_objCurrentRecordContent.m_strNWLBDB_VCHR != null)
            {
                ltbRect.X = 50;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strNWLBDB_VCHR == null ? "" : m_objCurrentRecordContent.m_strNWLBDB_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            }
            // Cleared so that the occult-blood box starts empty.
            lbsIsHave = string.Empty;
            sglTop += 25;
            e.Graphics.DrawLine(m_GridPen, 90, sglTop, 787, sglTop);
            ltbRect.X = 90;
            ltbRect.Width = 100;
            ltbRect.Y = sglTop - 10;
            e.Graphics.DrawString("大便潜血*", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            e.Graphics.DrawLine(m_GridPen, 190, sglTop, 190, sglTop + 25);
            ltbRect.X = 190;
            ltbRect.Width = 550;
            // X -10 with Width 550 centres the two choices at 265.
            ltbRect.X = -10;
            e.Graphics.DrawString("1 阴性   2 阳性", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            e.Graphics.DrawLine(m_GridPen, 740, sglTop, 740, sglTop + 25);
            ltbRect.X = 740;
            ltbRect.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            // 1 阴性 or 2 阳性. A code of 0 or any other value leaves the box bare.
            if(m_objCurrentRecordContent.m_intDBQX_INT != 0)
            {
                if(m_objCurrentRecordContent.m_intDBQX_INT == 1)
                {
                    lbsIsHave = "1";
                }
                if(m_objCurrentRecordContent.m_intDBQX_INT == 2)
                {
                    lbsIsHave = "2";
                }
            }
            else
            {
                lbsIsHave = "";
            }
            e.Graphics.DrawString(lbsIsHave, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            sglTop += 25;
            e.Graphics.DrawLine(m_GridPen, 90, sglTop, 787, sglTop);
            ltbRect.X = 90;
            ltbRect.Width = 100;
            ltbRect.Y = sglTop;
            // The liver function block has three sub-rows under a 75-tall label centred at sglTop
            // + 37.5, with the 190 divider running 75 units.
            ltbRect.Height = 75;
            e.Graphics.DrawString("肝功能*", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            e.Graphics.DrawLine(m_GridPen, 190, sglTop, 190, sglTop + 75);
            ltbRect.X = 190;
            // With Height 75, Y = sglTop - 20 centres each sub-row at sglTop + 17.5. X 130 centres
            // the first line at 428.5.
            ltbRect.Y = sglTop - 20;
            ltbRect.Width = 597;
            ltbRect.X = 130;
            e.Graphics.DrawString("1 血清谷丙转氨酶 ________ U/L   血清谷草转氨酶 ________ U/L", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            // ALT is centred at 368.5 and AST at 588.5. Each is skipped when null.
            if(m_objCurrentRecordContent.m_strXQGBZAM_VCHR != null)
            {
                ltbRect.X = 70;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strXQGBZAM_VCHR == null ? "" : m_objCurrentRecordContent.m_strXQGBZAM_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            }
            if(m_objCurrentRecordContent.m_strXQGCZAM_VCHR != null)
            {
                ltbRect.X = 290;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strXQGCZAM_VCHR == null ? "" : m_objCurrentRecordContent.m_strXQGCZAM_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            }
            sglTop += 25;
            ltbRect.X = 190;
            ltbRect.Y = sglTop - 20;
            ltbRect.Width = 597;
            ltbRect.X = 120;
            e.Graphics.DrawString("白蛋白 _____________ g/L   总胆红素 _____________ µmol/L", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            // Albumin is centred at 318.5 and total bilirubin at 528.5. Each is skipped when null.
            if(m_objCurrentRecordContent.m_strBDB_VCHR != null)
            {
                ltbRect.X = 20;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strBDB_VCHR == null ? "" : m_objCurrentRecordContent.m_strBDB_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            }
            if(m_objCurrentRecordContent.m_strZDHS_VCHR != null)
            {
                ltbRect.X = 230;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strZDHS_VCHR == null ? "" : m_objCurrentRecordContent.m_strZDHS_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            }
            sglTop += 25;
            ltbRect.X = 190;
            ltbRect.Y = sglTop - 20;
            ltbRect.Width = 597;
            // The shorter direct bilirubin line is centred at 308.5, and its value at 330 - 1.5 =
            // 328.5.
            ltbRect.X = 10;
            e.Graphics.DrawString("结合胆红素 _________ µmol/L", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if(m_objCurrentRecordContent.m_strJHDHS_VCHR != null)
            {
                ltbRect.X = 30;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strJHDHS_VCHR == null ? "" : m_objCurrentRecordContent.m_strJHDHS_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            }
            sglTop += 25;
            e.Graphics.DrawLine(m_GridPen, 90, sglTop, 787, sglTop);
            // The kidney function block uses the same 75-tall label and offsets as liver function,
            // but draws two sub-rows: creatinine/urea, then potassium/sodium. With the first value
            // of sglTop they sit at 975 and 1000, inside the frame bottom at 1049.
            ltbRect.X = 90;
            ltbRect.Width = 100;
            ltbRect.Y = sglTop;
            ltbRect.Height = 75;
            e.Graphics.DrawString("肾功能*", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            e.Graphics.DrawLine(m_GridPen, 190, sglTop, 190, sglTop + 75);
            ltbRect.X = 190;
            ltbRect.Y = sglTop - 20;
            ltbRect.Width = 597;
            ltbRect.X = 100;
            e.Graphics.DrawString("血清肌酐 ________ µmol/L   血尿素氮 ________ mmol/L", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            // Creatinine is centred at 308.5 and urea nitrogen at 508.5. The potassium and sodium
            // line below uses the same two centres.
            if(m_objCurrentRecordContent.m_strXQJG_VCHR != null)
            {
                ltbRect.X = 10;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strXQJG_VCHR == null ? "" : m_objCurrentRecordContent.m_strXQJG_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            }
            if(m_objCurrentRecordContent.m_strXNSD_VCHR != null)
            {
                ltbRect.X = 210;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strXNSD_VCHR == null ? "" : m_objCurrentRecordContent.m_strXNSD_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            }
            sglTop += 25;
            ltbRect.X = 190;
            ltbRect.Y = sglTop - 20;
            ltbRect.Width = 597;
            ltbRect.X = 100;
            e.Graphics.DrawString("血钾浓度 ________ mmol/L   血钠浓度 ________ mmol/L", m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            if(m_objCurrentRecordContent.m_strXJND_VCHR != null)
            {
                ltbRect.X = 10;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strXJND_VCHR == null ? "" : m_objCurrentRecordContent.m_strXJND_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            }
            if(m_objCurrentRecordContent.m_strXNND_VCHR != null)
            {
                ltbRect.X = 210;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strXNND_VCHR == null ? "" : m_objCurrentRecordContent.m_strXNND_VCHR, m_fotContentFont, m_slbBrush, ltbRect, aoFormat);
            }
            // Setting HasMorePages to true makes the print framework raise PrintPage again after
            // this page, so a further page is printed. This method sets it on every call.
            e.HasMorePages = true;

        }





    }
}
