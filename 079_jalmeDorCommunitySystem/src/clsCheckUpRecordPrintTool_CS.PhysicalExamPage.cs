/*
 * Draws one printed page of a health check-up form as a ruled grid: the physical-examination block
 * (查体) and the auxiliary-examination block (辅助检查). Values come from m_objCurrentRecordContent, and
 * the grid uses the shared m_GridPen, m_fotContentFont and m_slbBrush. The page is built top to
 * bottom with the running y cursor intY. Each row draws its rules, its labels and its option text,
 * then prints the recorded code digit in a box column on the right and any free text over the
 * blank line it belongs to. One layout rectangle and one StringFormat are reused by every cell, so
 * the settings each row leaves behind carry into the next row.
 */
using System;

namespace jalmeDor.CommunitySystem
{
    public partial class clsCheckUpRecordPrintTool_CS : infPrintTool
    {
        /// <summary>
        /// Paints the whole page through e.Graphics. Each row places itself at the intY left by the
        /// row above it, so the rows must stay in this order. To add or remove a row, shift intY
        /// and every rule below it together. Code fields equal to 0 mean nothing was chosen and
        /// print an empty box. String fields print only when non-null and are shown exactly as
        /// stored.
        /// </summary>
        private void m_mthPrintPageSub1(System.Drawing.Printing.PrintPageEventArgs e)
        {
            int intY = 80;//打印纸张距离上边位置
            // The first row starts at y = 100, which is also the top edge of the outer frame drawn
            // next.
            intY = intY + 20;
            // Outer frame of the whole grid: x runs from 40 to 787 and y from 100 to 1049. Every
            // full-width horizontal rule below ends at x = 787, which is also the right edge of
            // the code column (740 + 47).
            e.Graphics.DrawRectangle(m_GridPen, new System.Drawing.Rectangle(40, intY, 747, 949));
            // This one rectangle is the layout box for every DrawString on the page. Each cell
            // changes only the members it needs, so a Height set for one row stays in force until
            // a later row sets it again. Many Y offsets below depend on that carried-over Height.
            System.Drawing.RectangleF rectText = new System.Drawing.RectangleF();
            rectText.Height = 25;
            //格式化书写字符串时的格式
            System.Drawing.StringFormat strFormat = new System.Drawing.StringFormat();
            // Every cell is centred both ways inside rectText, so moving X or Y shifts the text's
            // centre. Blocks that switch to Near for free text must switch back to Center, because
            // later cells share this object.
            strFormat.Alignment = System.Drawing.StringAlignment.Center;
            strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
            string str = null;
            // Starts as null, so the first row's code is drawn through a null-coalesce.
            string strRemark = null;//记录特别情况下的数据
            rectText.X = 40;
            rectText.Y = intY;
            rectText.Width = 50;
            // Height 600 covers the physical-examination rows from y = 100 down to y = 700. The
            // vertically stacked label is therefore centred near y = 400, and the blank lines in
            // the string spread its two characters apart.
            rectText.Height = 600;
            e.Graphics.DrawString("查\n\n\n体", m_fotContentFont, m_slbBrush, rectText, strFormat);
            // Rule at x = 90 separates the section-name column (40–90) from the item columns.
            e.Graphics.DrawLine(m_GridPen, 90, intY, 90, intY + 25 + 600);

            str = string.Empty;
            rectText.X = 90;
            rectText.Width = 100;
            // Height is still 600 here, so Y = intY − 282 puts the rectangle's centre at intY +
            // 18. For intY = 100 the centre is y = 118, inside the row from 100 to 125. The sclera
            // and lymph-node rows reuse this same offset.
            rectText.Y = intY - 282;
            e.Graphics.DrawString("皮  肤", m_fotContentFont, m_slbBrush, rectText, strFormat);
            // Rule at x = 190 separates the item label column (90–190) from the option column.
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 25);
            rectText.X = 190;
            // Width 550 spans the option column from 190 to 740, so this option list is centred at
            // x = 465.
            rectText.Width = 550;
            e.Graphics.DrawString("1 正常  2 潮红 3 苍白  4 发绀  5 黄染 6 色素沉着 7 其他 ______________ ", m_fotContentFont, m_slbBrush, rectText, strFormat);
            // Free text is drawn only when the skin choice equals EnuSkin.other. It is written
            // over the blank at the end of the option line.
            if (m_objCurrentRecordContent.m_intPF_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intPF_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuSkin.other))
                {
                    rectText.X = 620;
                    // Near alignment makes the text start at x = 620 instead of being centred
                    // across the 550-wide box. Both alignments are restored straight after,
                    // because the box and the code digit drawn next still need Center.
                    strFormat.Alignment = System.Drawing.StringAlignment.Near;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strPFQT_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
                    strFormat.Alignment = System.Drawing.StringAlignment.Center;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                }
            }
            // Code column from x = 740 to 787. The box glyph and the code digit are both centred
            // in this same rectangle, so the digit lands on the box.
            e.Graphics.DrawLine(m_GridPen, 740, intY, 740, intY + 25);
            rectText.X = 740;
            rectText.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectText, strFormat);
            // Turns the stored enum value into the option number shown in the option text. The
            // checks are separate ifs, so a non-zero value that matches no member leaves strRemark
            // unchanged. Here it is still null, and the null-coalesce on the draw turns that into
            // nothing. Example: a value equal to EnuSkin.pallor sets "3", and "3" is printed over
            // the box.
            if (m_objCurrentRecordContent.m_intPF_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intPF_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuSkin.normal))
                {
                    strRemark = "1";
                }
                if (m_objCurrentRecordContent.m_intPF_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuSkin.redness))
                {
                    strRemark = "2";
                }
                if (m_objCurrentRecordContent.m_intPF_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuSkin.pallor))
                {
                    strRemark = "3";
                }
                if (m_objCurrentRecordContent.m_intPF_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuSkin.cyanosis))
                {
                    strRemark = "4";
                }
                if (m_objCurrentRecordContent.m_intPF_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuSkin.sclera))
                {
                    strRemark = "5";
                }
                if (m_objCurrentRecordContent.m_intPF_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuSkin.pigment))
                {
                    strRemark = "6";
                }
                if (m_objCurrentRecordContent.m_intPF_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuSkin.other))
                {
                    strRemark = "7";
                }
            }
            else
            {
                // A code of 0 means no choice was recorded, so the box stays empty.
                strRemark = "";
            }
            e.Graphics.DrawString(strRemark ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);

            // Clears the previous row's digit so an unmatched code in this row does not reprint
            // it.
            strRemark = string.Empty;
            intY = intY + 25;
            // Moving down 25 and ruling from x = 90 to 787 closes the row above. The section-name
            // column to the left of 90 stays open as one merged cell.
            e.Graphics.DrawLine(m_GridPen, 90, intY, 787, intY);
            rectText.X = 90;
            rectText.Width = 100;
            rectText.Y = intY - 282;
            e.Graphics.DrawString("巩  膜", m_fotContentFont, m_slbBrush, rectText, strFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 25);
            rectText.X = 190;
            rectText.Width = 550;
            // This X is the one in effect. With width 550 and centred text, the option string is
            // centred at x = 355.
            rectText.X = 80;
            e.Graphics.DrawString("1 正常  2 黄染  3 充血  4 其他 __________", m_fotContentFont, m_slbBrush, rectText, strFormat);
            if (m_objCurrentRecordContent.m_intGM_INT != 0)
            {
                // Free text for the sclera is printed only when the code equals EnuSclera.others.
                // It starts at x = 425, over the blank line.
                if (m_objCurrentRecordContent.m_intGM_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuSclera.others))
                {
                    rectText.X = 425;
                    strFormat.Alignment = System.Drawing.StringAlignment.Near;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strGMQT_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
                    strFormat.Alignment = System.Drawing.StringAlignment.Center;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                }
            }
            e.Graphics.DrawLine(m_GridPen, 740, intY, 740, intY + 25);
            rectText.X = 740;
            rectText.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectText, strFormat);
            // Sclera codes map to 1–4 in the same order as the printed options. A code of 0 leaves
            // the box blank.
            if (m_objCurrentRecordContent.m_intGM_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intGM_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuSclera.normal))
                {
                    strRemark = "1";
                }
                if (m_objCurrentRecordContent.m_intGM_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuSclera.icterus))
                {
                    strRemark = "2";
                }
                if (m_objCurrentRecordContent.m_intGM_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuSclera.Hyperemia))
                {
                    strRemark = "3";
                }
                if (m_objCurrentRecordContent.m_intGM_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuSclera.others))
                {
                    strRemark = "4";
                }
            }
            else
            {
                strRemark = "";
            }
            e.Graphics.DrawString(strRemark ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);

            strRemark = string.Empty;
            intY = intY + 25;
            e.Graphics.DrawLine(m_GridPen, 90, intY, 787, intY);
            rectText.X = 90;
            rectText.Width = 100;
            rectText.Y = intY - 282;
            e.Graphics.DrawString("淋巴结", m_fotContentFont, m_slbBrush, rectText, strFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 25);
            rectText.X = 190;
            rectText.Width = 550;
            // This X is the one in effect. With width 550 the lymph-node option string is centred
            // at x = 383.
            rectText.X = 108;
            e.Graphics.DrawString("1 未触及   2 锁骨上   3 腋窝   4 其他 __________", m_fotContentFont, m_slbBrush, rectText, strFormat);
            if (m_objCurrentRecordContent.m_intLBJ_INT != 0)
            {
                // The "other" location text is printed left-aligned from x = 490 only for
                // EnuLymphNode.others.
                if (m_objCurrentRecordContent.m_intLBJ_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuLymphNode.others))
                {
                    rectText.X = 490;
                    strFormat.Alignment = System.Drawing.StringAlignment.Near;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strLBJQT_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
                    strFormat.Alignment = System.Drawing.StringAlignment.Center;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                }
            }
            e.Graphics.DrawLine(m_GridPen, 740, intY, 740, intY + 25);
            rectText.X = 740;
            rectText.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectText, strFormat);
            // Lymph-node codes map to 1–4 in option order. A code of 0 leaves the box blank.
            if (m_objCurrentRecordContent.m_intLBJ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intLBJ_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuLymphNode.normal))
                {
                    strRemark = "1";
                }
                if (m_objCurrentRecordContent.m_intLBJ_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuLymphNode.clavicle))
                {
                    strRemark = "2";
                }
                if (m_objCurrentRecordContent.m_intLBJ_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuLymphNode.axilla))
                {
                    strRemark = "3";
                }
                if (m_objCurrentRecordContent.m_intLBJ_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuLymphNode.others))
                {
                    strRemark = "4";
                }
            }
            else
            {
                strRemark = "";
            }
            e.Graphics.DrawString(strRemark ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);

            intY = intY + 25;
            e.Graphics.DrawLine(m_GridPen, 90, intY, 787, intY);
            rectText.X = 90;
            rectText.Width = 100;
            rectText.Y = intY;
            // The lung block has three 25-pixel sub-rows (barrel chest, breath sounds, rales). Its
            // label box is 100 high starting at intY, so "肺" is centred at intY + 50.
            rectText.Height = 100;
            e.Graphics.DrawString("肺", m_fotContentFont, m_slbBrush, rectText, strFormat);
            // The label-column divider at x = 190 runs down 75 pixels, through all three lung
            // sub-rows.
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 25 + 50);
            strRemark = string.Empty;
            rectText.X = 190;
            rectText.Width = 550;
            // With Height 100, Y = intY − 35 centres the text at intY + 15, inside the first
            // sub-row. The next two lung sub-rows repeat this offset.
            rectText.Y = intY - 35;
            // This X is the one in effect. With width 550 the barrel-chest text is centred at x =
            // 280.
            rectText.X = 5;
            e.Graphics.DrawString(" 桶状胸：1 否    2  是 ", m_fotContentFont, m_slbBrush, rectText, strFormat);
            e.Graphics.DrawLine(m_GridPen, 740, intY, 740, intY + 25);
            rectText.X = 740;
            rectText.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectText, strFormat);
            // A code of 0 leaves the box blank. Otherwise the digit depends on which
            // EnuBarrelChest member the stored value equals.
            if (m_objCurrentRecordContent.m_intTZX_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intTZX_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuBarrelChest.no))
                {
                    strRemark = "1";
                }
                if (m_objCurrentRecordContent.m_intTZX_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuBarrelChest.No))
                {
                    strRemark = "2";
                }
            }
            else
            {
                strRemark = "";
            }
            e.Graphics.DrawString(strRemark ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);

            strRemark = string.Empty;
            intY = intY + 25;
            // This rule starts at x = 190, not 90, so the "肺" label cell stays merged across its
            // sub-rows.
            e.Graphics.DrawLine(m_GridPen, 190, intY, 787, intY);
            rectText.X = 190;
            rectText.Y = intY - 35;
            rectText.Width = 550;
            // Breath-sound options are centred at x = 333.
            rectText.X = 58;
            e.Graphics.DrawString(" 呼吸音：1 正常  2  异常 ___________ ", m_fotContentFont, m_slbBrush, rectText, strFormat);
            if (m_objCurrentRecordContent.m_intHXY_INT != 0)
            {
                // Abnormal breath sounds also print the recorded description left-aligned from x =
                // 382.
                if (Convert.ToInt32(m_objCurrentRecordContent.m_intHXY_INT) == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuBreatheSounds.abnormal))
                {
                    rectText.X = 382;
                    strFormat.Alignment = System.Drawing.StringAlignment.Near;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strHXYYC_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
                    strFormat.Alignment = System.Drawing.StringAlignment.Center;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                }
            }
            e.Graphics.DrawLine(m_GridPen, 740, intY, 740, intY + 25);
            rectText.X = 740;
            rectText.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectText, strFormat);
            // Breath sounds print 1 for normal and 2 for abnormal. A code of 0 leaves the box
            // blank.
            if (m_objCurrentRecordContent.m_intHXY_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intHXY_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuBreatheSounds.normal))
                {
                    strRemark = "1";
                }
                if (m_objCurrentRecordContent.m_intHXY_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuBreatheSounds.abnormal))
                {
                    strRemark = "2";
                }
            }
            else
            {
                strRemark = "";
            }
            e.Graphics.DrawString(strRemark ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);

            strRemark = string.Empty;
            intY = intY + 25;
            e.Graphics.DrawLine(m_GridPen, 190, intY, 787, intY);
            rectText.X = 190;
            rectText.Width = 550;
            rectText.Y = intY - 35;
            // Rales options are centred at x = 415. For EnuLaluo.others the extra text starts at x
            // = 548.
            rectText.X = 140;
            e.Graphics.DrawString(" 罗  音：1 无    2  干罗音   3 湿罗音  4 其他  ___________ ", m_fotContentFont, m_slbBrush, rectText, strFormat);
            if (m_objCurrentRecordContent.m_intLY_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intLY_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuLaluo.others))
                {
                    rectText.X = 548;
                    strFormat.Alignment = System.Drawing.StringAlignment.Near;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strLYQT_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
                    strFormat.Alignment = System.Drawing.StringAlignment.Center;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                }
            }
            e.Graphics.DrawLine(m_GridPen, 740, intY, 740, intY + 25);
            rectText.X = 740;
            rectText.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectText, strFormat);
            // Rales codes map to 1 none, 2 dry, 3 wet and 4 other. A code of 0 leaves the box
            // blank.
            if (m_objCurrentRecordContent.m_intLY_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intLY_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuLaluo.none))
                {
                    strRemark = "1";
                }
                if (m_objCurrentRecordContent.m_intLY_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuLaluo.dry))
                {
                    strRemark = "2";
                }
                if (m_objCurrentRecordContent.m_intLY_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuLaluo.wet))
                {
                    strRemark = "3";
                }
                if (m_objCurrentRecordContent.m_intLY_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuLaluo.others))
                {
                    strRemark = "4";
                }
            }
            else
            {
                strRemark = "";
            }
            e.Graphics.DrawString(strRemark ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);

            intY = intY + 25;
            e.Graphics.DrawLine(m_GridPen, 90, intY, 787, intY);
            rectText.X = 90;
            rectText.Width = 100;
            rectText.Y = intY;
            // The heart label box is 60 high from intY, so "心  脏" is centred at intY + 30, across
            // the heart-rate row and the murmur row.
            rectText.Height = 60;
            e.Graphics.DrawString("心  脏", m_fotContentFont, m_slbBrush, rectText, strFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 25 + 30);
            strRemark = string.Empty;
            rectText.X = 190;
            rectText.Width = 550;
            // With Height 60, Y = intY − 15 centres the line at intY + 15.
            rectText.Y = intY - 15;
            // The rate-and-rhythm line is centred at x = 410.
            rectText.X = 135;
            e.Graphics.DrawString(" 心率 __________次/分钟  心律：1 齐   2 不齐   3 绝对不齐 ", m_fotContentFont, m_slbBrush, rectText, strFormat);
            // The heart rate is an integer, and 0 is treated as not recorded, so nothing prints.
            // Otherwise it is centred at x = 280, over the blank before 次/分钟. The leading space is
            // part of the printed text.
            if (m_objCurrentRecordContent.m_intXL_INT != 0)
            {
                rectText.X = 5;
                e.Graphics.DrawString(" " + m_objCurrentRecordContent.m_intXL_INT.ToString(), m_fotContentFont, m_slbBrush, rectText, strFormat);
            }
            e.Graphics.DrawLine(m_GridPen, 740, intY, 740, intY + 25);
            rectText.X = 740;
            rectText.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectText, strFormat);
            // The box shows the rhythm from m_intXL2_INT, not the rate: 1 regular, 2 irregular, 3
            // absolutely irregular.
            if (m_objCurrentRecordContent.m_intXL2_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intXL2_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuHeart.齐))
                {
                    strRemark = "1";
                }
                if (m_objCurrentRecordContent.m_intXL2_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuHeart.不齐))
                {
                    strRemark = "2";
                }
                if (m_objCurrentRecordContent.m_intXL2_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuHeart.绝对不齐))
                {
                    strRemark = "3";
                }
            }
            else
            {
                strRemark = "";
            }
            e.Graphics.DrawString(strRemark ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);

            strRemark = string.Empty;
            // No horizontal rule is drawn before the murmur row, so it shares the heart label cell
            // with the row above.
            intY = intY + 25;
            rectText.X = 190;
            rectText.Width = 550;
            rectText.Y = intY - 15;
            // With width 550 the murmur text is centred at x = 315. Its Y of intY − 15 keeps the
            // text centre at intY + 15.
            rectText.X = 40;
            e.Graphics.DrawString(" 杂音：1 无   2  有 ___________ ", m_fotContentFont, m_slbBrush, rectText, strFormat);
            if (m_objCurrentRecordContent.m_intZY_INT != 0)
            {
                // When a murmur is recorded (EnuMurmur.YES), its description is printed
                // left-aligned from x = 345.
                if (m_objCurrentRecordContent.m_intZY_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuMurmur.YES))
                {
                    rectText.X = 345;
                    strFormat.Alignment = System.Drawing.StringAlignment.Near;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strZY_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
                    strFormat.Alignment = System.Drawing.StringAlignment.Center;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                }
            }
            e.Graphics.DrawLine(m_GridPen, 740, intY, 740, intY + 25);
            rectText.X = 740;
            rectText.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectText, strFormat);
            // Murmur codes print 1 for none and 2 for present.
            if (m_objCurrentRecordContent.m_intZY_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intZY_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuMurmur.none))
                {
                    strRemark = "1";
                }
                if (m_objCurrentRecordContent.m_intZY_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuMurmur.YES))
                {
                    strRemark = "2";
                }
            }
            else
            {
                strRemark = "";
            }
            e.Graphics.DrawString(strRemark ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);

            intY = intY + 25;
            e.Graphics.DrawLine(m_GridPen, 90, intY, 787, intY);
            rectText.X = 90;
            rectText.Width = 100;
            rectText.Y = intY;
            // The abdomen block has five 25-pixel sub-rows, 125 pixels in all. Its label box is
            // 120 high from intY, so "腹  部" is centred at intY + 60.
            rectText.Height = 120;
            e.Graphics.DrawString("腹  部", m_fotContentFont, m_slbBrush, rectText, strFormat);
            // The x = 190 divider runs 125 pixels, through all five abdomen sub-rows.
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 25 + 100);
            strRemark = string.Empty;
            rectText.X = 190;
            rectText.Width = 550;
            // With Height 120, Y = intY − 43 centres each abdomen sub-row's text at intY + 17.
            // Every sub-row in this block repeats the offset.
            rectText.Y = intY - 43;
            // The tenderness text is centred at x = 320.
            rectText.X = 45;
            e.Graphics.DrawString(" 压痛：1 无   2  有 ____________ ", m_fotContentFont, m_slbBrush, rectText, strFormat);
            if (m_objCurrentRecordContent.m_intYT_INT != 0)
            {
                // Tenderness, mass, liver enlargement and spleen enlargement all use
                // EnuBodyOfAbdomen. The description is printed from x = 345 only when the value
                // equals YES.
                if (m_objCurrentRecordContent.m_intYT_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuBodyOfAbdomen.YES))
                {
                    rectText.X = 345;
                    strFormat.Alignment = System.Drawing.StringAlignment.Near;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strYT_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
                    strFormat.Alignment = System.Drawing.StringAlignment.Center;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                }
            }
            e.Graphics.DrawLine(m_GridPen, 740, intY, 740, intY + 25);
            rectText.X = 740;
            rectText.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectText, strFormat);
            // For each abdomen item, the none member prints 1 and YES prints 2. A code of 0 leaves
            // the box blank.
            if (m_objCurrentRecordContent.m_intYT_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYT_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuBodyOfAbdomen.none))
                {
                    strRemark = "1";
                }
                if (m_objCurrentRecordContent.m_intYT_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuBodyOfAbdomen.YES))
                {
                    strRemark = "2";
                }
            }
            else
            {
                strRemark = "";
            }
            e.Graphics.DrawString(strRemark ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);

            strRemark = string.Empty;
            // The abdomen sub-rows have no horizontal rules between them. Only the code-column
            // divider is drawn for each one.
            intY = intY + 25;
            rectText.X = 190;
            rectText.Width = 550;
            rectText.Y = intY - 43;
            rectText.X = 45;
            e.Graphics.DrawString(" 包块：1 无   2  有 ____________ ", m_fotContentFont, m_slbBrush, rectText, strFormat);
            // The mass description appears only when the mass code equals YES.
            if (m_objCurrentRecordContent.m_intBK_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intBK_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuBodyOfAbdomen.YES))
                {
                    rectText.X = 345;
                    strFormat.Alignment = System.Drawing.StringAlignment.Near;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strBK_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
                    strFormat.Alignment = System.Drawing.StringAlignment.Center;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                }
            }
            e.Graphics.DrawLine(m_GridPen, 740, intY, 740, intY + 25);
            rectText.X = 740;
            rectText.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectText, strFormat);
            if (m_objCurrentRecordContent.m_intBK_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intBK_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuBodyOfAbdomen.none))
                {
                    strRemark = "1";
                }
                if (m_objCurrentRecordContent.m_intBK_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuBodyOfAbdomen.YES))
                {
                    strRemark = "2";
                }
            }
            else
            {
                strRemark = "";
            }
            e.Graphics.DrawString(strRemark ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);

            strRemark = string.Empty;
            intY = intY + 25;
            rectText.X = 190;
            rectText.Width = 550;
            rectText.Y = intY - 43;
            rectText.X = 45;
            e.Graphics.DrawString(" 肝大：1 无   2  有 ____________  ", m_fotContentFont, m_slbBrush, rectText, strFormat);
            // The liver-enlargement description appears only for YES and starts at x = 345.
            if (m_objCurrentRecordContent.m_intGD_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intGD_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuBodyOfAbdomen.YES))
                {
                    rectText.X = 345;
                    strFormat.Alignment = System.Drawing.StringAlignment.Near;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strGD_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
                    strFormat.Alignment = System.Drawing.StringAlignment.Center;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                }
            }
            e.Graphics.DrawLine(m_GridPen, 740, intY, 740, intY + 25);
            rectText.X = 740;
            rectText.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectText, strFormat);
            if (m_objCurrentRecordContent.m_intGD_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intGD_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuBodyOfAbdomen.none))
                {
                    strRemark = "1";
                }
                if (m_objCurrentRecordContent.m_intGD_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuBodyOfAbdomen.YES))
                {
                    strRemark = "2";
                }
            }
            else
            {
                strRemark = "";
            }
            e.Graphics.DrawString(strRemark ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);

            intY = intY + 25;
            rectText.X = 190;
            rectText.Width = 550;
            rectText.Y = intY - 43;
            rectText.X = 45;
            e.Graphics.DrawString(" 脾大：1 无   2  有 ____________ ", m_fotContentFont, m_slbBrush, rectText, strFormat);
            // The spleen-enlargement description appears only for YES and starts at x = 345.
            if (m_objCurrentRecordContent.m_intPD_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intPD_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuBodyOfAbdomen.YES))
                {
                    rectText.X = 345;
                    strFormat.Alignment = System.Drawing.StringAlignment.Near;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strPD_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
                    strFormat.Alignment = System.Drawing.StringAlignment.Center;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                }
            }
            e.Graphics.DrawLine(m_GridPen, 740, intY, 740, intY + 25);
            rectText.X = 740;
            rectText.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectText, strFormat);
            if (m_objCurrentRecordContent.m_intPD_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intPD_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuBodyOfAbdomen.none))
                {
                    strRemark = "1";
                }
                if (m_objCurrentRecordContent.m_intPD_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuBodyOfAbdomen.YES))
                {
                    strRemark = "2";
                }
            }
            else
            {
                strRemark = "";
            }
            e.Graphics.DrawString(strRemark ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);

            intY = intY + 25;
            rectText.X = 190;
            rectText.Width = 550;
            rectText.Y = intY - 43;
            // This row's wider text is centred at x = 335, and its description starts further
            // right, at x = 390.
            rectText.X = 60;
            e.Graphics.DrawString(" 移动性浊音：1 无   2  有 ___________ ", m_fotContentFont, m_slbBrush, rectText, strFormat);
            if (m_objCurrentRecordContent.m_intYDXZY_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYDXZY_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuBodyOfAbdomen.YES))
                {
                    rectText.X = 390;
                    strFormat.Alignment = System.Drawing.StringAlignment.Near;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strYDXZY_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
                    strFormat.Alignment = System.Drawing.StringAlignment.Center;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                }
            }
            e.Graphics.DrawLine(m_GridPen, 740, intY, 740, intY + 25);
            rectText.X = 740;
            rectText.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectText, strFormat);
            if (m_objCurrentRecordContent.m_intYDXZY_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYDXZY_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuBodyOfAbdomen.none))
                {
                    strRemark = "1";
                }
                if (m_objCurrentRecordContent.m_intYDXZY_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuBodyOfAbdomen.YES))
                {
                    strRemark = "2";
                }
            }
            else
            {
                strRemark = "";
            }
            e.Graphics.DrawString(strRemark ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);

            intY = intY + 25;
            // This full rule from x = 90 closes the abdomen block.
            e.Graphics.DrawLine(m_GridPen, 90, intY, 787, intY);
            rectText.X = 90;
            rectText.Width = 100;
            // Height is still 120, so Y = intY − 42 centres the label and options at intY + 18.
            rectText.Y = intY - 42;
            e.Graphics.DrawString("下肢水肿", m_fotContentFont, m_slbBrush, rectText, strFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 25);
            rectText.X = 190;
            rectText.Width = 550;
            // The edema options are centred at x = 360. There is no free-text field for this row.
            rectText.X = 85;
            e.Graphics.DrawString("1  无  2  单侧   3  双侧不对称   4 双侧对称", m_fotContentFont, m_slbBrush, rectText, strFormat);
            e.Graphics.DrawLine(m_GridPen, 740, intY, 740, intY + 25);
            rectText.X = 740;
            rectText.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectText, strFormat);
            // Edema codes map to 1 none, 2 unilateral, 3 bilateral asymmetric and 4 bilateral
            // symmetric.
            if (m_objCurrentRecordContent.m_intXZSZ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intXZSZ_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuLowerLimbsEdema.none))
                {
                    strRemark = "1";
                }
                if (m_objCurrentRecordContent.m_intXZSZ_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuLowerLimbsEdema.Unilateral))
                {
                    strRemark = "2";
                }
                if (m_objCurrentRecordContent.m_intXZSZ_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuLowerLimbsEdema.asymmetry))
                {
                    strRemark = "3";
                }
                if (m_objCurrentRecordContent.m_intXZSZ_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuLowerLimbsEdema.symmetrical))
                {
                    strRemark = "4";
                }
            }
            else
            {
                strRemark = "";
            }
            e.Graphics.DrawString(strRemark ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);

            strRemark = string.Empty;
            intY = intY + 25;
            e.Graphics.DrawLine(m_GridPen, 90, intY, 787, intY);
            rectText.X = 90;
            rectText.Width = 100;
            rectText.Y = intY;
            // This row is 50 pixels tall. With Height 50 and Y = intY, the label, the options and
            // the code box are all centred at intY + 25, and the long option string can wrap
            // within its cell.
            rectText.Height = 50;
            e.Graphics.DrawString("足背动脉搏动", m_fotContentFont, m_slbBrush, rectText, strFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 50);
            rectText.X = 190;
            rectText.Width = 550;
            e.Graphics.DrawString("1  未触及   2  触及双侧对称   3  触及左侧弱或消失   4  触及右侧弱或消失", m_fotContentFont, m_slbBrush, rectText, strFormat);
            // The code-column divider runs the full 50-pixel height of this row.
            e.Graphics.DrawLine(m_GridPen, 740, intY, 740, intY + 50);
            rectText.X = 740;
            rectText.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectText, strFormat);
            // Dorsalis pedis codes map to 1–4 in the order of the printed options. A code of 0
            // leaves the box blank.
            if (m_objCurrentRecordContent.m_intZBDMBD_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intZBDMBD_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuDorsalisPedisPulse.not_touched))
                {
                    strRemark = "1";
                }
                if (m_objCurrentRecordContent.m_intZBDMBD_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuDorsalisPedisPulse.Symmetrical))
                {
                    strRemark = "2";
                }
                if (m_objCurrentRecordContent.m_intZBDMBD_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuDorsalisPedisPulse.left_fingerling))
                {
                    strRemark = "3";
                }
                if (m_objCurrentRecordContent.m_intZBDMBD_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuDorsalisPedisPulse.right_Small_digital))
                {
                    strRemark = "4";
                }
            }
            else
            {
                strRemark = "";
            }
            e.Graphics.DrawString(strRemark ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);

            strRemark = string.Empty;
            // intY advances by 50 here, not 25, because the row above was double height.
            intY = intY + 50;
            e.Graphics.DrawLine(m_GridPen, 90, intY, 787, intY);
            rectText.X = 90;
            rectText.Width = 100;
            // Height is still 50, so Y = intY − 10 centres this row's text at intY + 15. The
            // breast row below reuses this Y.
            rectText.Y = intY - 10;
            e.Graphics.DrawString("肛门指诊*", m_fotContentFont, m_slbBrush, rectText, strFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 25);
            rectText.X = 190;
            rectText.Width = 550;
            // The anal-exam options are centred at x = 403. For EnuAnalToiletRows.others the extra
            // text is printed from x = 535.
            rectText.X = 128;
            e.Graphics.DrawString("1 未及异常 2 触痛 3 包块 4 前列腺异常 5 其他 _________", m_fotContentFont, m_slbBrush, rectText, strFormat);
            if (m_objCurrentRecordContent.m_intGMZZ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intGMZZ_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuAnalToiletRows.others))
                {
                    rectText.X = 535;
                    strFormat.Alignment = System.Drawing.StringAlignment.Near;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strGMZZQT_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
                    strFormat.Alignment = System.Drawing.StringAlignment.Center;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                }
            }
            rectText.X = 740;
            rectText.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectText, strFormat);
            // Anal-exam codes map to 1–5 in the order of the printed options.
            if (m_objCurrentRecordContent.m_intGMZZ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intGMZZ_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuAnalToiletRows.none))
                {
                    strRemark = "1";
                }
                if (m_objCurrentRecordContent.m_intGMZZ_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuAnalToiletRows.Pain))
                {
                    strRemark = "2";
                }
                if (m_objCurrentRecordContent.m_intGMZZ_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuAnalToiletRows.Package))
                {
                    strRemark = "3";
                }
                if (m_objCurrentRecordContent.m_intGMZZ_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuAnalToiletRows.prostate))
                {
                    strRemark = "4";
                }
                if (m_objCurrentRecordContent.m_intGMZZ_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuAnalToiletRows.others))
                {
                    strRemark = "5";
                }
            }
            else
            {
                strRemark = "";
            }
            e.Graphics.DrawString(strRemark ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);

            intY = intY + 25;
            e.Graphics.DrawLine(m_GridPen, 90, intY, 787, intY);
            rectText.X = 90;
            rectText.Width = 100;
            rectText.Y = intY - 10;
            e.Graphics.DrawString("乳腺*", m_fotContentFont, m_slbBrush, rectText, strFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 25);
            rectText.X = 190;
            // Width 597 spans x = 190 to 787. The options and the four boxes form one centred
            // string, and there is no separate code column in this row.
            rectText.Width = 597;
            e.Graphics.DrawString("1 未见异常  2 乳房切除  3 异常泌乳  4 乳腺包块  5 其他 _________  □/□/□/□", m_fotContentFont, m_slbBrush, rectText, strFormat);
            // m_strRX_VCHR is a flag string in which character i is '1' when option i + 1 is
            // chosen. A '1' in the first position means no abnormality, and the other flags are
            // then not read. Otherwise five characters are indexed; a string shorter than five
            // characters, including an empty one, is padded with '0', so its missing flags count
            // as not set.
            if (m_objCurrentRecordContent.m_strRX_VCHR != null)
            {
                // Example: "01" is padded to "01000", so only the second flag is set and "2" is
                // printed.
                string strRX = m_objCurrentRecordContent.m_strRX_VCHR.PadRight(5, '0');
                if (strRX[0] == '1')
                {
                    // Each digit box is 597 wide and centred, so X = 405, 428, 450 and 473 put
                    // digit centres at x = 703.5, 726.5, 748.5 and 771.5, over the four boxes at
                    // the end of the string. Options 1 and 2 share the first box.
                    rectText.X = 405;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectText, strFormat);
                }
                else
                {
                    if (strRX[1] == '1')
                    {
                        rectText.X = 405;
                        e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectText, strFormat);

                    }
                    if (strRX[2] == '1')
                    {
                        rectText.X = 428;
                        e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectText, strFormat);
                    }
                    if (strRX[3] == '1')
                    {
                        rectText.X = 450;
                        e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, rectText, strFormat);
                    }
                    if (strRX[4] == '1')
                    {
                        rectText.X = 473;
                        e.Graphics.DrawString("5", m_fotContentFont, m_slbBrush, rectText, strFormat);
                        // The "other" text is printed left-aligned from x = 600 only when flag 5
                        // is set and the text is non-null.
                        if (m_objCurrentRecordContent.m_strRXQT_VCHR != null)
                        {
                            rectText.X = 600;
                            strFormat.Alignment = System.Drawing.StringAlignment.Near;
                            strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                            e.Graphics.DrawString(m_objCurrentRecordContent.m_strRXQT_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
                            strFormat.Alignment = System.Drawing.StringAlignment.Center;
                            strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectText, strFormat);
            }

            intY = intY + 25;
            e.Graphics.DrawLine(m_GridPen, 90, intY, 787, intY);
            rectText.X = 90;
            // The gynaecology label sits in a narrow column from x = 90 to 120. Its 100-high box,
            // starting at intY + 10, centres "妇科" at intY + 60, in the middle of the five 25-pixel
            // sub-rows.
            rectText.Width = 30;
            rectText.Y = intY + 10;
            rectText.Height = 100;
            e.Graphics.DrawString("妇科", m_fotContentFont, m_slbBrush, rectText, strFormat);
            // The x = 120 divider runs 125 pixels, through all five gynaecology sub-rows.
            e.Graphics.DrawLine(m_GridPen, 120, intY, 120, intY + 25 + 100);
            strRemark = string.Empty;
            rectText.X = 120;
            rectText.Width = 70;
            // With Height 100, Y = intY − 34 centres each gynaecology sub-row at intY + 16. The
            // sub-label sits in the column from 120 to 190.
            rectText.Y = intY - 34;
            e.Graphics.DrawString("外阴*", m_fotContentFont, m_slbBrush, rectText, strFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 25);
            rectText.X = 190;
            rectText.Width = 550;
            // The "1 normal / 2 abnormal" line is centred at x = 400 in each gynaecology sub-row.
            rectText.X = 125;
            e.Graphics.DrawString("1 未见异常     2 异常  ______________________________", m_fotContentFont, m_slbBrush, rectText, strFormat);
            if (m_objCurrentRecordContent.m_intWY_INT != 0)
            {
                // Every gynaecology item uses EnuGynaecology. Its abnormal description is printed
                // left-aligned from x = 375 only when the value equals Anomaly.
                if (m_objCurrentRecordContent.m_intWY_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuGynaecology.Anomaly))
                {
                    rectText.X = 375;
                    strFormat.Alignment = System.Drawing.StringAlignment.Near;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strWYYC_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
                    strFormat.Alignment = System.Drawing.StringAlignment.Center;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectText, strFormat);
            }
            rectText.X = 740;
            rectText.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectText, strFormat);
            // For each gynaecology item, the none member prints 1 and Anomaly prints 2. A code of
            // 0 leaves the box blank.
            if (m_objCurrentRecordContent.m_intWY_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intWY_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuGynaecology.none))
                {
                    strRemark = "1";
                }
                if (m_objCurrentRecordContent.m_intWY_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuGynaecology.Anomaly))
                {
                    strRemark = "2";
                }
            }
            else
            {
                strRemark = "";
            }
            e.Graphics.DrawString(strRemark ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);

            strRemark = string.Empty;
            intY = intY + 25;
            // The gynaecology sub-rows are ruled from x = 120, so the "妇科" cell stays merged.
            e.Graphics.DrawLine(m_GridPen, 120, intY, 787, intY);
            rectText.X = 120;
            rectText.Width = 70;
            rectText.Y = intY - 34;
            e.Graphics.DrawString("阴道*", m_fotContentFont, m_slbBrush, rectText, strFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 25);
            rectText.X = 190;
            rectText.Width = 550;
            rectText.X = 125;
            // Vaginal exam, with the same layout and mapping as the vulva row.
            e.Graphics.DrawString("1 未见异常     2 异常  ______________________________", m_fotContentFont, m_slbBrush, rectText, strFormat);
            if (m_objCurrentRecordContent.m_intYD_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYD_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuGynaecology.Anomaly))
                {
                    rectText.X = 375;
                    strFormat.Alignment = System.Drawing.StringAlignment.Near;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strYDYC_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
                    strFormat.Alignment = System.Drawing.StringAlignment.Center;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectText, strFormat);
            }
            rectText.X = 740;
            rectText.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectText, strFormat);
            if (m_objCurrentRecordContent.m_intYD_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYD_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuGynaecology.none))
                {
                    strRemark = "1";
                }
                if (m_objCurrentRecordContent.m_intYD_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuGynaecology.Anomaly))
                {
                    strRemark = "2";
                }
            }
            else
            {
                strRemark = "";
            }
            e.Graphics.DrawString(strRemark ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);

            strRemark = string.Empty;
            intY = intY + 25;
            e.Graphics.DrawLine(m_GridPen, 120, intY, 787, intY);
            rectText.X = 120;
            rectText.Width = 70;
            rectText.Y = intY - 34;
            e.Graphics.DrawString("宫颈*", m_fotContentFont, m_slbBrush, rectText, strFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 25);
            rectText.X = 190;
            rectText.Width = 550;
            rectText.X = 125;
            // Cervix, with the same layout and mapping.
            e.Graphics.DrawString("1 未见异常     2 异常  ______________________________", m_fotContentFont, m_slbBrush, rectText, strFormat);
            if (m_objCurrentRecordContent.m_intGJ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intGJ_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuGynaecology.Anomaly))
                {
                    rectText.X = 375;
                    strFormat.Alignment = System.Drawing.StringAlignment.Near;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strGJYC_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
                    strFormat.Alignment = System.Drawing.StringAlignment.Center;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectText, strFormat);
            }
            rectText.X = 740;
            rectText.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectText, strFormat);
            if (m_objCurrentRecordContent.m_intGJ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intGJ_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuGynaecology.none))
                {
                    strRemark = "1";
                }
                if (m_objCurrentRecordContent.m_intGJ_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuGynaecology.Anomaly))
                {
                    strRemark = "2";
                }
            }
            else
            {
                strRemark = "";
            }
            e.Graphics.DrawString(strRemark ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);

            strRemark = string.Empty;
            intY = intY + 25;
            e.Graphics.DrawLine(m_GridPen, 120, intY, 787, intY);
            rectText.X = 120;
            rectText.Width = 70;
            rectText.Y = intY - 34;
            e.Graphics.DrawString("宫体*", m_fotContentFont, m_slbBrush, rectText, strFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 25);
            rectText.X = 190;
            rectText.Width = 550;
            rectText.X = 125;
            // Uterine body, with the same layout and mapping.
            e.Graphics.DrawString("1 未见异常     2 异常  ______________________________", m_fotContentFont, m_slbBrush, rectText, strFormat);
            if (m_objCurrentRecordContent.m_intGT_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intGT_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuGynaecology.Anomaly))
                {
                    rectText.X = 375;
                    strFormat.Alignment = System.Drawing.StringAlignment.Near;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strGTYC_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
                    strFormat.Alignment = System.Drawing.StringAlignment.Center;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                }
            }
            else
            {

                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectText, strFormat);
            }
            rectText.X = 740;
            rectText.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectText, strFormat);
            if (m_objCurrentRecordContent.m_intGT_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intGT_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuGynaecology.none))
                {
                    strRemark = "1";
                }
                if (m_objCurrentRecordContent.m_intGT_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuGynaecology.Anomaly))
                {
                    strRemark = "2";
                }
            }
            else
            {
                strRemark = "";
            }
            e.Graphics.DrawString(strRemark ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);

            strRemark = string.Empty;
            intY = intY + 25;
            e.Graphics.DrawLine(m_GridPen, 120, intY, 787, intY);
            rectText.X = 120;
            rectText.Width = 70;
            rectText.Y = intY - 34;
            e.Graphics.DrawString("附件*", m_fotContentFont, m_slbBrush, rectText, strFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 25);
            rectText.X = 190;
            rectText.Width = 550;
            rectText.X = 125;
            // Adnexa, with the same layout and mapping. It is the last gynaecology sub-row.
            e.Graphics.DrawString("1 未见异常     2 异常  ______________________________", m_fotContentFont, m_slbBrush, rectText, strFormat);
            if (m_objCurrentRecordContent.m_intFJ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intFJ_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuGynaecology.Anomaly))
                {
                    rectText.X = 375;
                    strFormat.Alignment = System.Drawing.StringAlignment.Near;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strFJYC_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
                    strFormat.Alignment = System.Drawing.StringAlignment.Center;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectText, strFormat);
            }
            rectText.X = 740;
            rectText.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectText, strFormat);
            if (m_objCurrentRecordContent.m_intFJ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intFJ_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuGynaecology.none))
                {
                    strRemark = "1";
                }
                if (m_objCurrentRecordContent.m_intFJ_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuGynaecology.Anomaly))
                {
                    strRemark = "2";
                }
            }
            else
            {
                strRemark = "";
            }
            e.Graphics.DrawString(strRemark ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);

            intY = intY + 25;
            e.Graphics.DrawLine(m_GridPen, 90, intY, 787, intY);
            rectText.X = 90;
            rectText.Width = 100;
            rectText.Y = intY;
            // The "其他" row is 50 pixels tall, and its label is centred at intY + 25.
            rectText.Height = 50;
            e.Graphics.DrawString("其他*", m_fotContentFont, m_slbBrush, rectText, strFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 25 + 25);
            rectText.X = 190;
            rectText.Width = 597;
            // The free text fills x = 190 to 787 and the full 50-pixel height, centred. Text
            // longer than one line wraps inside this box, and whatever does not fit is cut off.
            rectText.Height = 50;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strQT_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);

            intY = intY + 50;
            // This rule runs from x = 40, across the section-name column, ending the
            // physical-examination block at y = 700.
            e.Graphics.DrawLine(m_GridPen, 40, intY, 787, intY);
            rectText.X = 40;
            rectText.Width = 50;
            // rectText.Y still holds the previous row's top, 50 pixels above the current intY.
            // With Height 300 the stacked 辅助检查 label is therefore centred at intY + 100.
            rectText.Height = 300;
            e.Graphics.DrawString("辅\n\n助\n\n检\n\n查", m_fotContentFont, m_slbBrush, rectText, strFormat);
            // The x = 90 divider of the auxiliary section runs down 325 pixels from this row.
            e.Graphics.DrawLine(m_GridPen, 90, intY, 90, intY + 25 + 300);
            rectText.X = 90;
            rectText.Width = 100;
            // With Height 300, Y = intY − 134 centres the fasting-glucose row at intY + 16.
            rectText.Y = intY - 134;
            e.Graphics.DrawString("空腹血糖*", m_fotContentFont, m_slbBrush, rectText, strFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 25);
            rectText.X = 190;
            rectText.Width = 597;
            // This template is centred at x = 418.5, within a width of 597.
            rectText.X = 120;
            e.Graphics.DrawString("____________________ mmol/L  或  ___________________ mg/dL", m_fotContentFont, m_slbBrush, rectText, strFormat);
            // The glucose values are printed when either one is present. The mmol/L value is
            // centred at x = 288.5 and the mg/dL value at x = 518.5, and a missing one prints as
            // nothing.
            if (m_objCurrentRecordContent.m_strKFXT1_VCHR != null || m_objCurrentRecordContent.m_strKFXT2_VCHR != null)
            {
                rectText.X = -10;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strKFXT1_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
                rectText.X = 220;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strKFXT2_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectText, strFormat);
            }
            intY = intY + 25;
            e.Graphics.DrawLine(m_GridPen, 90, intY, 787, intY);
            rectText.X = 90;
            rectText.Width = 100;
            rectText.Y = intY;
            // The blood-routine block is two rows tall, and its label is centred at intY + 25.
            rectText.Height = 50;
            e.Graphics.DrawString("血常规*", m_fotContentFont, m_slbBrush, rectText, strFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 25 + 25);
            rectText.X = 190;
            // With Height 50, Y = intY − 10 centres this line at intY + 15.
            rectText.Y = intY - 10;
            rectText.Width = 597;
            // The line is centred at x = 458.5.
            rectText.X = 160;
            e.Graphics.DrawString(" 血红蛋白 __________ g/L  白细胞 __________ 10 /L 血小板 __________ 10 /L", m_fotContentFont, m_slbBrush, rectText, strFormat);
            // Prints the two exponent 9s of 10⁹/L in a smaller 9-point SimSun font. With a point
            // origin and Center alignment, the string is centred on x = 471 and on y = intY + 11,
            // 4 pixels above the main line's centre. The runs of spaces push each 9 over its "10
            // /L".
            e.Graphics.DrawString("                                                9                            9", new System.Drawing.Font("SimSun", 9), m_slbBrush, 471, intY + 11, strFormat);
            // Each blood-routine value is printed only when non-null. Haemoglobin is centred at x
            // = 318.5, white cells at 488.5 and platelets at 648.5.
            if (m_objCurrentRecordContent.m_strXHDB_VCHR != null)
            {
                rectText.X = 20;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strXHDB_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
            }
            if (m_objCurrentRecordContent.m_strBXB_VCHR != null)
            {
                rectText.X = 190;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strBXB_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
            }
            if (m_objCurrentRecordContent.m_strXXB_VCHR != null)
            {
                rectText.X = 350;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strXXB_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
            }
            intY = intY + 25;
            // The second blood-routine line has no rule above it. It is centred at x = 348.5, and
            // any other findings are printed left-aligned from x = 240.
            rectText.X = 190;
            rectText.Y = intY - 10;
            rectText.Width = 597;
            rectText.X = 50;
            e.Graphics.DrawString("其他__________________________________", m_fotContentFont, m_slbBrush, rectText, strFormat);
            if (m_objCurrentRecordContent.m_strXCGQT_VCHR != null)
            {
                rectText.X = 240;
                strFormat.Alignment = System.Drawing.StringAlignment.Near;
                strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strXCGQT_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
                strFormat.Alignment = System.Drawing.StringAlignment.Center;
                strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
            }

            intY = intY + 25;
            e.Graphics.DrawLine(m_GridPen, 90, intY, 787, intY);
            rectText.X = 90;
            rectText.Width = 100;
            rectText.Y = intY;
            rectText.Height = 50;
            // The urine-routine block mirrors the blood block: a two-row label, with the values
            // line centred at x = 488.5.
            e.Graphics.DrawString("尿常规*", m_fotContentFont, m_slbBrush, rectText, strFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 25 + 25);
            rectText.X = 190;
            rectText.Y = intY - 10;
            rectText.Width = 597;
            e.Graphics.DrawString("尿蛋白 ________ g/L  尿糖 ________ /L  尿酮体 ________ /L 尿潜血 _______ /L", m_fotContentFont, m_slbBrush, rectText, strFormat);
            // The four urine values are centred at x = 298.5, 438.5, 588.5 and 718.5, over their
            // blanks. A null value prints nothing.
            if (m_objCurrentRecordContent.m_strNDB_VCHR != null)
            {
                rectText.X = 0;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strNDB_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
            }
            if (m_objCurrentRecordContent.m_strNT_VCHR != null)
            {
                rectText.X = 140;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strNT_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
            }
            if (m_objCurrentRecordContent.m_strNTT_VCHR != null)
            {
                rectText.X = 290;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strNTT_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
            }
            if (m_objCurrentRecordContent.m_strNQX_VCHR != null)
            {
                rectText.X = 420;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strNQX_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
            }

            intY = intY + 25;
            rectText.X = 190;
            rectText.Y = intY - 10;
            rectText.Width = 597;
            // The second urine line is centred at x = 348.5, and its free text starts at x = 240.
            rectText.X = 50;
            e.Graphics.DrawString("其他 __________________________________", m_fotContentFont, m_slbBrush, rectText, strFormat);
            if (m_objCurrentRecordContent.m_strNCGQT_VCHR != null)
            {
                rectText.X = 240;
                strFormat.Alignment = System.Drawing.StringAlignment.Near;
                strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strNCGQT_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
                strFormat.Alignment = System.Drawing.StringAlignment.Center;
                strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
            }
            intY = intY + 25;
            e.Graphics.DrawLine(m_GridPen, 90, intY, 787, intY);
            rectText.X = 90;
            rectText.Width = 100;
            // Height is still 50, so Y = intY − 10 centres the microalbumin row at intY + 15.
            rectText.Y = intY - 10;
            rectText.X = 90;
            e.Graphics.DrawString("尿微量蛋白*", m_fotContentFont, m_slbBrush, rectText, strFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 25);
            rectText.X = 190;
            rectText.Width = 597;
            rectText.X = 50;
            e.Graphics.DrawString("__________________________________ mg/dL", m_fotContentFont, m_slbBrush, rectText, strFormat);
            // The value is printed left-aligned from x = 50, at the start of the blank before
            // mg/dL.
            if (m_objCurrentRecordContent.m_strNWLBDB_VCHR != null)
            {
                rectText.X = 50;
                strFormat.Alignment = System.Drawing.StringAlignment.Near;
                strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strNWLBDB_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
                strFormat.Alignment = System.Drawing.StringAlignment.Center;
                strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
            }

            strRemark = string.Empty;
            intY = intY + 25;
            e.Graphics.DrawLine(m_GridPen, 90, intY, 787, intY);
            rectText.X = 90;
            rectText.Width = 100;
            // With Height 50, Y = intY − 10 centres the stool occult-blood row at intY + 15.
            rectText.Y = intY - 10;
            e.Graphics.DrawString("大便潜血*", m_fotContentFont, m_slbBrush, rectText, strFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 25);
            rectText.X = 190;
            rectText.Width = 550;
            // This X is the one in effect. With width 550 the options are centred at x = 265.
            rectText.X = -10;
            e.Graphics.DrawString("1 阴性   2 阳性", m_fotContentFont, m_slbBrush, rectText, strFormat);
            e.Graphics.DrawLine(m_GridPen, 740, intY, 740, intY + 25);
            rectText.X = 740;
            rectText.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectText, strFormat);
            // For stool occult blood, EnuStoolBlood.No prints 1 and Yes prints 2. A code of 0
            // leaves the box blank.
            if (m_objCurrentRecordContent.m_intDBQX_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intDBQX_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuStoolBlood.No))
                {
                    strRemark = "1";
                }
                if (m_objCurrentRecordContent.m_intDBQX_INT == Convert.ToInt32(EnuCheckUpAppFormData.clsEnuCheckUpAppForm.EnuStoolBlood.Yes))
                {
                    strRemark = "2";
                }
            }
            else
            {
                strRemark = "";
            }
            e.Graphics.DrawString(strRemark ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);

            intY = intY + 25;
            e.Graphics.DrawLine(m_GridPen, 90, intY, 787, intY);
            rectText.X = 90;
            rectText.Width = 100;
            rectText.Y = intY;
            // The liver-function block is 75 pixels tall for three lines, and its label is centred
            // at intY + 37.5.
            rectText.Height = 75;
            e.Graphics.DrawString("肝功能*", m_fotContentFont, m_slbBrush, rectText, strFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 75);
            rectText.X = 190;
            // With Height 75, Y = intY − 20 centres each liver and kidney line at intY + 17.5.
            rectText.Y = intY - 20;
            rectText.Width = 597;
            // The ALT/AST line is centred at x = 428.5. The values are centred at x = 368.5 and
            // 588.5.
            rectText.X = 130;
            e.Graphics.DrawString("1 血清谷丙转氨酶 ________ U/L   血清谷草转氨酶 ________ U/L", m_fotContentFont, m_slbBrush, rectText, strFormat);
            if (m_objCurrentRecordContent.m_strXQGBZAM_VCHR != null)
            {
                rectText.X = 70;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strXQGBZAM_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
            }
            if (m_objCurrentRecordContent.m_strXQGCZAM_VCHR != null)
            {
                rectText.X = 290;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strXQGCZAM_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
            }

            intY = intY + 25;
            rectText.X = 190;
            rectText.Y = intY - 20;
            rectText.Width = 597;
            // The albumin / total bilirubin line is centred at x = 418.5, with its values at x =
            // 318.5 and 528.5.
            rectText.X = 120;
            e.Graphics.DrawString("白蛋白 _____________ g/L   总胆红素 _____________ µmol/L", m_fotContentFont, m_slbBrush, rectText, strFormat);
            if (m_objCurrentRecordContent.m_strBDB_VCHR != null)
            {
                rectText.X = 20;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strBDB_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
            }
            if (m_objCurrentRecordContent.m_strZDHS_VCHR != null)
            {
                rectText.X = 230;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strZDHS_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
            }

            intY = intY + 25;
            rectText.X = 190;
            rectText.Y = intY - 20;
            rectText.Width = 597;
            // The direct bilirubin line is centred at x = 308.5, and its value is centred at x =
            // 328.5.
            rectText.X = 10;
            e.Graphics.DrawString("结合胆红素 _________ µmol/L", m_fotContentFont, m_slbBrush, rectText, strFormat);
            if (m_objCurrentRecordContent.m_strJHDHS_VCHR != null)
            {
                rectText.X = 30;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strJHDHS_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
            }

            intY = intY + 25;
            e.Graphics.DrawLine(m_GridPen, 90, intY, 787, intY);
            rectText.X = 90;
            rectText.Width = 100;
            rectText.Y = intY;
            // The kidney-function block uses the same 75-pixel label box and text offsets as the
            // liver block.
            rectText.Height = 75;
            e.Graphics.DrawString("肾功能*", m_fotContentFont, m_slbBrush, rectText, strFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intY, 190, intY + 75);
            rectText.X = 190;
            rectText.Y = intY - 20;
            rectText.Width = 597;
            // The creatinine / urea nitrogen line is centred at x = 398.5, with its values at x =
            // 308.5 and 508.5.
            rectText.X = 100;
            e.Graphics.DrawString("血清肌酐 ________ µmol/L   血尿素氮 ________ mmol/L", m_fotContentFont, m_slbBrush, rectText, strFormat);
            if (m_objCurrentRecordContent.m_strXQJG_VCHR != null)
            {
                rectText.X = 10;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strXQJG_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
            }
            if (m_objCurrentRecordContent.m_strXNSD_VCHR != null)
            {
                rectText.X = 210;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strXNSD_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
            }

            intY = intY + 25;
            rectText.X = 190;
            rectText.Y = intY - 20;
            rectText.Width = 597;
            // The potassium / sodium line uses the same centres as the line above.
            rectText.X = 100;
            e.Graphics.DrawString("血钾浓度 ________ mmol/L   血钠浓度 ________ mmol/L", m_fotContentFont, m_slbBrush, rectText, strFormat);
            if (m_objCurrentRecordContent.m_strXJND_VCHR != null)
            {
                rectText.X = 10;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strXJND_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
            }
            if (m_objCurrentRecordContent.m_strXNND_VCHR != null)
            {
                rectText.X = 210;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strXNND_VCHR ?? "", m_fotContentFont, m_slbBrush, rectText, strFormat);
            }

            // Tells the PrintDocument to raise PrintPage again for a further page. This method
            // never ends the print job itself.
            e.HasMorePages = true;
        }
    }
}
