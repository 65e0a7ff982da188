/*
 * Draws the second printed page of a check-up record as one PrintPage step. A single method works
 * down the page with a running top coordinate, intContentTop. For each row it draws the grid
 * lines, the printed labels and the recorded values straight onto e.Graphics. One RectangleF and
 * one StringFormat are reused for every string, so each draw depends on the X, Y, Width, Height
 * and alignment left behind by earlier steps. Rows are 25 units high or multiples of it. The
 * method ends by asking the print engine for another page.
 */
using System.Drawing;
using System.Drawing.Printing;

using com.obsania.Utility;
using
System.Windows.Forms ;
using jalmeDor ;
namespace jalmeDor.CommunitySystem
{
    public partial class clsCheckUpRecordPrintTool_CS : infPrintTool
    {
        /// <summary>
        /// Draws page two of the check-up form: the frame, the grid, the printed labels and the
        /// recorded values for auxiliary exams, constitution type, current health problems and
        /// hjalriria and home-bed stays. It reads m_objCurrentRecordContent, m_lstInhjalririaHistory
        /// and m_lstFamilyBedHistory without null checks, so all three must be set before printing.
        /// All coordinates are fixed; with the default printer page unit they are hundredths of an
        /// inch. The columns are 40 (section label), 90 (item label), 190 (content), 740 (answer
        /// box, 47 wide) and 787 (right edge).
        /// </summary>
        private void m_mthPrintPageSub2(PrintPageEventArgs e)
        {
            // Content starts at y = 100 (80 + 20). From there the auxiliary-exam block takes 13
            // rows of 25 down to 425, constitution takes 9 rows to 650, health problems take 11
            // rows to 925, and the stay history takes 5 rows to 1050.
            int intContentTop = 80;
            intContentTop = intContentTop + 20;

            // The outer frame runs from x 40 to 787 and from y 100 to 1049 (100 + 949). No
            // horizontal line is drawn under the last home-bed row, so the bottom edge of this
            // frame closes the table.
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle(40, intContentTop, 747, 949));

            // This rectangle is the layout box for every DrawString call that follows. Text is
            // centred inside it, so the visible centre is X + Width/2 and Y + Height/2. Moving
            // text is done by shifting X or Y rather than by resizing the box. Any field not reset
            // before a draw keeps the value from the previous section.
            RectangleF objRectangleF = new RectangleF();
            objRectangleF.Height = 25;
            // The format is shared by every draw. Any branch that switches to Near alignment sets
            // Center back before the next centred draw. Otherwise later answer digits and labels
            // would shift to the left edge of their boxes.
            StringFormat objStringFormat = new StringFormat();
            objStringFormat.Alignment = StringAlignment.Center;
            objStringFormat.LineAlignment = StringAlignment.Center;

            // strValue holds the digit drawn in an answer box. Each single-choice section resets
            // it to empty first. A stored code other than 0, 1 or 2 matches no branch, so the box
            // then stays blank instead of repeating the previous section's digit.
            string strValue = null;
            string strSubject = null;

            //辅助检查

            e.Graphics.DrawLine(m_GridPen, 90, intContentTop, 90, intContentTop + 75 * 4 + 25);
            // The lipid label box is 75 high starting at the row top, so its centre is at 100 +
            // 37.5 = 137.5. That is the middle of the three lipid rows, 100 to 175. The vertical
            // line at 90 above spans 325, the 13 rows of the auxiliary block.
            objRectangleF.X = 90;
            objRectangleF.Width = 100;
            objRectangleF.Y = intContentTop;
            objRectangleF.Height = 75;
            e.Graphics.DrawString("血  脂*", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);

            // This divider is only 75 long and covers just the three lipid rows. Later rows each
            // draw their own short divider at 190.
            e.Graphics.DrawLine(m_GridPen, 190, intContentTop, 190, intContentTop + 75);
            objRectangleF.X = 190;
            // The height is still 75, so Y = 100 − 20 = 80 puts the text centre at 117.5 inside
            // the first row (100 to 125). The X and Width set here are overwritten before any
            // draw.
            objRectangleF.Y = intContentTop - 20;
            objRectangleF.Width = 597;

            // X = 90 with width 597 centres the template line at 388.5, across the content and
            // answer columns together.
            objRectangleF.X = 90;
            e.Graphics.DrawString("总胆固醇 ________ mmol/L   甘油三酯 ________ mmol/L", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            // The two values are drawn only when present. Each value is centred on its own text,
            // so a long value spreads both ways from its centre.
            if (m_objCurrentRecordContent.m_strZDGC_VCHR != null)
            {
                // X = 0 with width 597 centres the cholesterol value at 298.5, over the first
                // blank of the template. X = 200 at the next step centres the second value at
                // 498.5, over the second blank.
                objRectangleF.X = 0;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strZDGC_VCHR ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            }
            // The second lipid value reuses the same box with X moved to 200, so only the
            // horizontal centre changes.
            if (m_objCurrentRecordContent.m_strGYSZ_VCHR != null)
            {
                objRectangleF.X = 200;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strGYSZ_VCHR ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            }




            // Second lipid row, top 125. The Y of top − 20 again gives a text centre 17.5 below
            // the row top, at 142.5.
            intContentTop = intContentTop + 25;


            // X is set to 190 and then to 70 before the draw. Only 70 counts, so the centre is 70
            // + 298.5 = 368.5.
            objRectangleF.X = 190;
            objRectangleF.Y = intContentTop - 20;
            objRectangleF.Width = 597;
            objRectangleF.X = 70;
            e.Graphics.DrawString("血清低密度脂蛋白胆固醇 _______________ mmol/L", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            if (m_objCurrentRecordContent.m_strXQDMDZDBDGC_VCHR != null)
            {
                // X = 140 centres the value at 438.5, over the blank of the template line.
                objRectangleF.X = 140;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strXQDMDZDBDGC_VCHR ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            }


            // Third lipid row, top 150, with the text centre at 167.5.
            intContentTop = intContentTop + 25;


            objRectangleF.X = 190;
            objRectangleF.Y = intContentTop - 20;
            objRectangleF.Width = 597;
            // The same arithmetic as the row above: the template is centred at 368.5 and the value
            // at 438.5.
            objRectangleF.X = 70;
            e.Graphics.DrawString("血清高密度脂蛋白胆固醇 _______________ mmol/L", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            if (m_objCurrentRecordContent.m_strXQGMDZDBDGC_VCHR != null)
            {
                objRectangleF.X = 140;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strXQGMDZDBDGC_VCHR ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            }




            //糖化血红蛋白
            strValue = string.Empty;
            // HbA1c row, top 175. The line drawn at 90 to 787 both closes the lipid block and
            // opens this row. The section-label column from 40 to 90 is left uncrossed.
            intContentTop = intContentTop + 25;
            e.Graphics.DrawLine(m_GridPen, 90, intContentTop, 787, intContentTop);

            objRectangleF.X = 90;
            objRectangleF.Width = 100;
            // The height is still 75, so Y = top − 22 gives a label centre at 175 − 22 + 37.5 =
            // 190.5 in the row from 175 to 200.
            objRectangleF.Y = intContentTop - 22;
            e.Graphics.DrawString("糖化血红蛋白", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intContentTop, 190, intContentTop + 25);
            objRectangleF.X = 190;
            objRectangleF.Width = 597;

            // X = −60 with width 597 centres "________ %" at 238.5, in the left part of the
            // content column. The value is drawn in the same box afterwards, so it lands on that
            // blank.
            objRectangleF.X = -60;
            e.Graphics.DrawString("________ %", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            // Zero counts as not recorded and prints nothing. Any other value prints through float
            // ToString in the current culture; for example, 6.5 prints "6.5".
            if (m_objCurrentRecordContent.m_fltTHXHDB_INT != 0)
            {
                strValue = m_objCurrentRecordContent.m_fltTHXHDB_INT.ToString();
            }
            else
            {
                strValue = "";
            }
            e.Graphics.DrawString(strValue ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);




            //乙型肝炎表面抗原
            strValue = string.Empty;
            // HBsAg row, top 200. This row is 50 high, which is why the divider at 190 and the
            // answer-box line at 740 both extend 50.
            intContentTop = intContentTop + 25;
            e.Graphics.DrawLine(m_GridPen, 90, intContentTop, 787, intContentTop);

            objRectangleF.X = 90;
            objRectangleF.Width = 100;
            objRectangleF.Y = intContentTop;
            // Height 50 with Y at the row top puts every string of this row at 225, the middle of
            // 200 to 250. The height then stays 50 through the next five exam rows.
            objRectangleF.Height = 50;
            // The embedded newline splits the label over two lines, both centred in the 50-high
            // cell.
            e.Graphics.DrawString("乙型肝炎\n表面抗原*", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intContentTop, 190, intContentTop + 50);
            objRectangleF.X = 190;
            objRectangleF.Width = 550;

            // X = −15 with width 550 centres the option text at 260.
            objRectangleF.X = -15;
            e.Graphics.DrawString("1 阴性     2 阳性", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 740, intContentTop, 740, intContentTop + 50);

            // Answer box from 740 to 787, centred at 763.5. The digit is drawn in the same box,
            // over the printed square.
            objRectangleF.X = 740;
            objRectangleF.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            // Code 1 prints "1" and code 2 prints "2". Zero clears the box, and any other code
            // keeps the empty value from the reset.
            if (m_objCurrentRecordContent.m_intYXGYBMKY_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYXGYBMKY_INT == 1)
                {
                    strValue = "1";
                }
                if (m_objCurrentRecordContent.m_intYXGYBMKY_INT == 2)
                {
                    strValue = "2";
                }
            }
            else
            {
                strValue = "";
            }
            e.Graphics.DrawString(strValue ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);





            //眼底检查
            strValue = string.Empty;
            // Fundus row, top 250, one row high. The height is still 50, so Y = top − 10 centres
            // text at top + 15 (265), a little below the row middle.
            intContentTop = intContentTop + 50;
            e.Graphics.DrawLine(m_GridPen, 90, intContentTop, 787, intContentTop);

            objRectangleF.X = 90;
            objRectangleF.Width = 100;
            objRectangleF.Y = intContentTop - 10;
            e.Graphics.DrawString("眼  底*", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intContentTop, 190, intContentTop + 25);
            // X is set to 320 and then to 55 before the draw. Only 55 counts, so the centre is 55
            // + 275 = 330.
            objRectangleF.X = 320;
            objRectangleF.Width = 550;

            objRectangleF.X = 55;
            e.Graphics.DrawString("1 正常   2 异常 ___________________ ", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            // The abnormal description prints only for code 2. It is left-aligned from x 320 so it
            // starts on the underline of "2 异常 ____".
            if (m_objCurrentRecordContent.m_intYAND_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYAND_INT == 2)
                {
                    objRectangleF.X = 320;
                    // Near alignment anchors the description's left edge to 320. Centre alignment
                    // is then restored for the answer box drawn next.
                    objStringFormat.Alignment = StringAlignment.Near;
                    objStringFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strYAND_VCHR ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                    objStringFormat.Alignment = StringAlignment.Center;
                    objStringFormat.LineAlignment = StringAlignment.Center;
                }
            }
            // Divider at 740 for this row only; each row draws its own.
            e.Graphics.DrawLine(m_GridPen, 740, intContentTop, 740, intContentTop + 25);

            objRectangleF.X = 740;
            objRectangleF.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            // The code is read again to fill the answer box. The description and the digit come
            // from separate checks on the same field.
            if (m_objCurrentRecordContent.m_intYAND_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYAND_INT == 1)
                {
                    strValue = "1";
                }
                if (m_objCurrentRecordContent.m_intYAND_INT == 2)
                {
                    strValue = "2";
                }
            }
            else
            {
                strValue = "";
            }
            e.Graphics.DrawString(strValue ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);





            //心电图
            strValue = string.Empty;
            // ECG row, top 275. It follows the fundus layout exactly: options centred at 330,
            // description from x 320 for code 2, digit at 763.5.
            intContentTop = intContentTop + 25;
            e.Graphics.DrawLine(m_GridPen, 90, intContentTop, 787, intContentTop);

            objRectangleF.X = 90;
            objRectangleF.Width = 100;
            objRectangleF.Y = intContentTop - 10;
            e.Graphics.DrawString("心电图*", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intContentTop, 190, intContentTop + 25);
            objRectangleF.X = 190;
            objRectangleF.Width = 550;

            objRectangleF.X = 55;
            e.Graphics.DrawString("1 正常   2 异常 ___________________ ", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            if (m_objCurrentRecordContent.m_intXDT_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intXDT_INT == 2)
                {
                    objRectangleF.X = 320;
                    objStringFormat.Alignment = StringAlignment.Near;
                    objStringFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strXDT_VCHR ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                    objStringFormat.Alignment = StringAlignment.Center;
                    objStringFormat.LineAlignment = StringAlignment.Center;
                }
            }
            e.Graphics.DrawLine(m_GridPen, 740, intContentTop, 740, intContentTop + 25);

            objRectangleF.X = 740;
            objRectangleF.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            if (m_objCurrentRecordContent.m_intXDT_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intXDT_INT == 1)
                {
                    strValue = "1";
                }
                if (m_objCurrentRecordContent.m_intXDT_INT == 2)
                {
                    strValue = "2";
                }
            }
            else
            {
                strValue = "";
            }
            e.Graphics.DrawString(strValue ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);





            //胸部 X 线检查
            strValue = string.Empty;
            // Chest X-ray row, top 300, with the same layout as the fundus row.
            intContentTop = intContentTop + 25;
            e.Graphics.DrawLine(m_GridPen, 90, intContentTop, 787, intContentTop);

            objRectangleF.X = 90;
            objRectangleF.Width = 100;
            objRectangleF.Y = intContentTop - 10;
            e.Graphics.DrawString("胸部X线片*", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intContentTop, 190, intContentTop + 25);
            objRectangleF.X = 190;
            objRectangleF.Width = 550;

            objRectangleF.X = 55;
            e.Graphics.DrawString("1 正常   2 异常 ___________________ ", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            if (m_objCurrentRecordContent.m_intXBXXP_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intXBXXP_INT == 2)
                {
                    objRectangleF.X = 320;
                    objStringFormat.Alignment = StringAlignment.Near;
                    objStringFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strXBXXP_VCHR ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                    objStringFormat.Alignment = StringAlignment.Center;
                    objStringFormat.LineAlignment = StringAlignment.Center;
                }
            }
            e.Graphics.DrawLine(m_GridPen, 740, intContentTop, 740, intContentTop + 25);
            objRectangleF.X = 740;
            objRectangleF.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            if (m_objCurrentRecordContent.m_intXBXXP_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intXBXXP_INT == 1)
                {
                    strValue = "1";

                }
                if (m_objCurrentRecordContent.m_intXBXXP_INT == 2)
                {
                    strValue = "2";

                }
            }
            else
            {
                strValue = "";
            }
            e.Graphics.DrawString(strValue ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);




            //B 超
            strValue = string.Empty;
            // B-ultrasound row, top 325, with the same layout as the fundus row.
            intContentTop = intContentTop + 25;
            e.Graphics.DrawLine(m_GridPen, 90, intContentTop, 787, intContentTop);

            objRectangleF.X = 90;
            objRectangleF.Width = 100;
            objRectangleF.Y = intContentTop - 10;
            e.Graphics.DrawString("B  超*", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intContentTop, 190, intContentTop + 25);
            objRectangleF.X = 190;
            objRectangleF.Width = 550;

            objRectangleF.X = 55;
            e.Graphics.DrawString("1 正常   2 异常 ___________________ ", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            if (m_objCurrentRecordContent.m_intBC_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intBC_INT == 2)
                {
                    objRectangleF.X = 320;
                    objStringFormat.Alignment = StringAlignment.Near;
                    objStringFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strBC_VCHR ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                    objStringFormat.Alignment = StringAlignment.Center;
                    objStringFormat.LineAlignment = StringAlignment.Center;
                }
            }
            e.Graphics.DrawLine(m_GridPen, 740, intContentTop, 740, intContentTop + 25);

            objRectangleF.X = 740;
            objRectangleF.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            if (m_objCurrentRecordContent.m_intBC_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intBC_INT == 1)
                {
                    strValue = "1";
                }
                if (m_objCurrentRecordContent.m_intBC_INT == 2)
                {
                    strValue = "2";
                }
            }
            else
            {
                strValue = "";
            }
            e.Graphics.DrawString(strValue ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);




            //宫颈涂片*
            strValue = string.Empty;
            // Cervical smear row, top 350, with the same layout as the fundus row.
            intContentTop = intContentTop + 25;
            e.Graphics.DrawLine(m_GridPen, 90, intContentTop, 787, intContentTop);

            objRectangleF.X = 90;
            objRectangleF.Width = 100;
            objRectangleF.Y = intContentTop - 10;
            e.Graphics.DrawString("宫颈涂片*", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intContentTop, 190, intContentTop + 25);
            objRectangleF.X = 190;
            objRectangleF.Width = 550;

            objRectangleF.X = 55;
            e.Graphics.DrawString("1 正常   2 异常 ___________________ ", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            if (m_objCurrentRecordContent.m_intGJTP_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intGJTP_INT == 2)
                {
                    objRectangleF.X = 320;
                    objStringFormat.Alignment = StringAlignment.Near;
                    objStringFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strGJTP_VCHR ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                    objStringFormat.Alignment = StringAlignment.Center;
                    objStringFormat.LineAlignment = StringAlignment.Center;
                }
            }
            e.Graphics.DrawLine(m_GridPen, 740, intContentTop, 740, intContentTop + 25);

            objRectangleF.X = 740;
            objRectangleF.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            if (m_objCurrentRecordContent.m_intGJTP_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intGJTP_INT == 1)
                {
                    strValue = "1";
                }
                if (m_objCurrentRecordContent.m_intGJTP_INT == 2)
                {
                    strValue = "2";
                }
            }
            else
            {
                strValue = "";
            }
            e.Graphics.DrawString(strValue ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);




            //其他*
            intContentTop = intContentTop + 25;
            // Other-exams row, top 375, 50 high. The divider at 190 spans both rows. This row has
            // no answer box and no divider at 740.
            e.Graphics.DrawLine(m_GridPen, 90, intContentTop, 787, intContentTop);

            objRectangleF.X = 90;
            objRectangleF.Width = 100;
            // Y at the row top with height 50 centres the label and the free text at 400.
            objRectangleF.Y = intContentTop;
            objRectangleF.Height = 50;
            e.Graphics.DrawString("其  他*", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intContentTop, 190, intContentTop + 50);
            objRectangleF.X = 190;
            // X = 190 with width 597 centres the free text at 488.5 across the content and answer
            // columns. Text wider than 597 wraps inside the box.
            objRectangleF.Width = 597;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            // A null value leaves the cell empty. Any string, even an empty one, is drawn as is.
            if (m_objCurrentRecordContent.m_strFZJCQT_VCHR != null)
            {
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strFZJCQT_VCHR ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            }





            //*体质辨识*
            //平和质

            intContentTop = intContentTop + 50;
            // Constitution section, top 425. This line spans 40 to 787 because it also closes the
            // section-label column, unlike row lines, which start at 90.
            e.Graphics.DrawLine(m_GridPen, 40, intContentTop, 787, intContentTop);
            objRectangleF.X = 40;
            objRectangleF.Width = 50;
            objRectangleF.Y = intContentTop;
            // Height 225 is nine rows of 25. The stacked label, with blank lines between its
            // words, is centred at 425 + 112.5 = 537.5.
            objRectangleF.Height = 25 * 9;
            e.Graphics.DrawString("中医\n\n体质\n\n辨识", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);

            // The vertical line at 90 runs the whole nine-row constitution block, 425 to 650.
            e.Graphics.DrawLine(m_GridPen, 90, intContentTop, 90, intContentTop + 25 * 9);
            strValue = string.Empty;

            objRectangleF.X = 90;
            objRectangleF.Width = 100;
            // With height 225, Y = top − 100 puts the centre at top + 12.5. That is the exact
            // middle of a 25-high row: 437.5 for this row. Each later constitution row repeats
            // this offset.
            objRectangleF.Y = intContentTop - 100;
            e.Graphics.DrawString("平和质", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intContentTop, 190, intContentTop + 25);
            objRectangleF.X = 190;
            objRectangleF.Width = 550;

            // X = −15 with width 550 centres the options at 260. The same offset is used in all
            // nine constitution rows.
            objRectangleF.X = -15;
            e.Graphics.DrawString("1 是    2 基本是", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);

            // Answer box centred at 763.5. These constitution rows draw no separate divider at
            // 740.
            objRectangleF.X = 740;
            objRectangleF.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);

            // Code 1 prints "1" and code 2 prints "2". For this first row option 2 is labelled
            // "基本是", where the other eight rows use "倾向是".
            if (m_objCurrentRecordContent.m_intHPZ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intHPZ_INT == 1)
                {
                    strValue = "1";
                }
                if (m_objCurrentRecordContent.m_intHPZ_INT == 2)
                {
                    strValue = "2";
                }
            }
            else
            {
                strValue = "";
            }
            e.Graphics.DrawString(strValue ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);




            //气虚质
            strValue = string.Empty;
            // Second constitution row, top 450, text centre 462.5, value from m_intQXZ_INT.
            intContentTop = intContentTop + 25;
            e.Graphics.DrawLine(m_GridPen, 90, intContentTop, 787, intContentTop);

            objRectangleF.X = 90;
            objRectangleF.Width = 100;
            objRectangleF.Y = intContentTop - 100;
            e.Graphics.DrawString("气虚质", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intContentTop, 190, intContentTop + 25);
            objRectangleF.X = 190;
            objRectangleF.Width = 550;

            objRectangleF.X = -15;
            e.Graphics.DrawString("1 是    2 倾向是", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            objRectangleF.X = 740;
            objRectangleF.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            if (m_objCurrentRecordContent.m_intQXZ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intQXZ_INT == 1)
                {
                    strValue = "1";
                }
                if (m_objCurrentRecordContent.m_intQXZ_INT == 2)
                {
                    strValue = "2";
                }
            }
            else
            {
                strValue = "";
            }
            e.Graphics.DrawString(strValue ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);





            //阳虚质
            strValue = string.Empty;
            // Third constitution row, top 475, text centre 487.5.
            intContentTop = intContentTop + 25;
            e.Graphics.DrawLine(m_GridPen, 90, intContentTop, 787, intContentTop);

            objRectangleF.X = 90;
            objRectangleF.Width = 100;
            objRectangleF.Y = intContentTop - 100;
            e.Graphics.DrawString("阳虚质", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intContentTop, 190, intContentTop + 25);
            objRectangleF.X = 190;
            objRectangleF.Width = 550;

            objRectangleF.X = -15;
            e.Graphics.DrawString("1 是    2 倾向是", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            objRectangleF.X = 740;
            objRectangleF.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            if (m_objCurrentRecordContent.m_intYXZ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYXZ_INT == 1)
                {
                    strValue = "1";
                }
                if (m_objCurrentRecordContent.m_intYXZ_INT == 2)
                {
                    strValue = "2";
                }
            }
            else
            {
                strValue = "";
            }
            e.Graphics.DrawString(strValue ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);




            //阴虚质
            strValue = string.Empty;
            // Fourth row, top 500. Its value comes from m_intYINXZ_INT, which is a different field
            // from m_intYXZ_INT in the row above.
            intContentTop = intContentTop + 25;
            e.Graphics.DrawLine(m_GridPen, 90, intContentTop, 787, intContentTop);

            objRectangleF.X = 90;
            objRectangleF.Width = 100;
            objRectangleF.Y = intContentTop - 100;
            e.Graphics.DrawString("阴虚质", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intContentTop, 190, intContentTop + 25);
            objRectangleF.X = 190;
            objRectangleF.Width = 550;

            objRectangleF.X = -15;
            e.Graphics.DrawString("1 是    2 倾向是", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            objRectangleF.X = 740;
            objRectangleF.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            if (m_objCurrentRecordContent.m_intYINXZ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intYINXZ_INT == 1)
                {
                    strValue = "1";
                }
                if (m_objCurrentRecordContent.m_intYINXZ_INT == 2)
                {
                    strValue = "2";
                }
            }
            else
            {
                strValue = "";
            }
            e.Graphics.DrawString(strValue ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);




            //痰湿质
            strValue = string.Empty;
            // Fifth row, top 525, text centre 537.5.
            intContentTop = intContentTop + 25;
            e.Graphics.DrawLine(m_GridPen, 90, intContentTop, 787, intContentTop);

            objRectangleF.X = 90;
            objRectangleF.Width = 100;
            objRectangleF.Y = intContentTop - 100;
            e.Graphics.DrawString("痰湿质", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intContentTop, 190, intContentTop + 25);
            objRectangleF.X = 190;
            objRectangleF.Width = 550;

            objRectangleF.X = -15;
            e.Graphics.DrawString("1 是    2 倾向是", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            objRectangleF.X = 740;
            objRectangleF.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            if (m_objCurrentRecordContent.m_intTSZ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intTSZ_INT == 1)
                {
                    strValue = "1";
                }
                if (m_objCurrentRecordContent.m_intTSZ_INT == 2)
                {
                    strValue = "2";
                }
            }
            else
            {
                strValue = "";
            }
            e.Graphics.DrawString(strValue ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);





            //湿热质
            strValue = string.Empty;
            // Sixth row, top 550, text centre 562.5.
            intContentTop = intContentTop + 25;
            e.Graphics.DrawLine(m_GridPen, 90, intContentTop, 787, intContentTop);

            objRectangleF.X = 90;
            objRectangleF.Width = 100;
            objRectangleF.Y = intContentTop - 100;
            e.Graphics.DrawString("湿热质", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intContentTop, 190, intContentTop + 25);
            objRectangleF.X = 190;
            objRectangleF.Width = 550;

            objRectangleF.X = -15;
            e.Graphics.DrawString("1 是    2 倾向是", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            objRectangleF.X = 740;
            objRectangleF.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            if (m_objCurrentRecordContent.m_intSRZ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intSRZ_INT == 1)
                {
                    strValue = "1";
                }
                if (m_objCurrentRecordContent.m_intSRZ_INT == 2)
                {
                    strValue = "2";
                }
            }
            else
            {
                strValue = "";
            }
            e.Graphics.DrawString(strValue ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);





            //血瘀质
            strValue = string.Empty;
            // Seventh row, top 575, text centre 587.5.
            intContentTop = intContentTop + 25;
            e.Graphics.DrawLine(m_GridPen, 90, intContentTop, 787, intContentTop);

            objRectangleF.X = 90;
            objRectangleF.Width = 100;
            objRectangleF.Y = intContentTop - 100;
            e.Graphics.DrawString("血瘀质", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intContentTop, 190, intContentTop + 25);
            objRectangleF.X = 190;
            objRectangleF.Width = 550;

            objRectangleF.X = -15;
            e.Graphics.DrawString("1 是    2 倾向是", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            objRectangleF.X = 740;
            objRectangleF.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            if (m_objCurrentRecordContent.m_intXYZ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intXYZ_INT == 1)
                {
                    strValue = "1";
                }
                if (m_objCurrentRecordContent.m_intXYZ_INT == 2)
                {
                    strValue = "2";
                }
            }
            else
            {
                strValue = "";
            }
            e.Graphics.DrawString(strValue ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);




            //气郁质
            strValue = string.Empty;
            // Eighth row, top 600, text centre 612.5.
            intContentTop = intContentTop + 25;
            e.Graphics.DrawLine(m_GridPen, 90, intContentTop, 787, intContentTop);

            objRectangleF.X = 90;
            objRectangleF.Width = 100;
            objRectangleF.Y = intContentTop - 100;
            e.Graphics.DrawString("气郁质", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intContentTop, 190, intContentTop + 25);
            objRectangleF.X = 190;
            objRectangleF.Width = 550;

            objRectangleF.X = -15;
            e.Graphics.DrawString("1 是    2 倾向是", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            objRectangleF.X = 740;
            objRectangleF.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            if (m_objCurrentRecordContent.m_intQYZ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intQYZ_INT == 1)
                {
                    strValue = "1";
                }
                if (m_objCurrentRecordContent.m_intQYZ_INT == 2)
                {
                    strValue = "2";
                }
            }
            else
            {
                strValue = "";
            }
            e.Graphics.DrawString(strValue ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);





            //特秉质
            strValue = string.Empty;
            // Ninth and last constitution row, top 625. Its bottom line is drawn by the next
            // section's full-width line at 650.
            intContentTop = intContentTop + 25;
            e.Graphics.DrawLine(m_GridPen, 90, intContentTop, 787, intContentTop);

            objRectangleF.X = 90;
            objRectangleF.Width = 100;
            objRectangleF.Y = intContentTop - 100;
            e.Graphics.DrawString("特秉质", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intContentTop, 190, intContentTop + 25);
            objRectangleF.X = 190;
            objRectangleF.Width = 550;

            objRectangleF.X = -15;
            e.Graphics.DrawString("1 是    2 倾向是", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            objRectangleF.X = 740;
            objRectangleF.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            if (m_objCurrentRecordContent.m_intTBZ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intTBZ_INT == 1)
                {
                    strValue = "1";
                }
                if (m_objCurrentRecordContent.m_intTBZ_INT == 2)
                {
                    strValue = "2";
                }
            }
            else
            {
                strValue = "";
            }
            e.Graphics.DrawString(strValue ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);




            //*现存主要健康问题*
            //脑血管疾病
            intContentTop = intContentTop + 25;
            // Health-problems section, top 650. A full-width line starts the section.
            e.Graphics.DrawLine(m_GridPen, 40, intContentTop, 787, intContentTop);
            objRectangleF.X = 40;
            objRectangleF.Width = 50;
            objRectangleF.Y = intContentTop;
            // Height 275 is eleven rows. The label is centred at 650 + 137.5 = 787.5. The height
            // stays 275 for the rest of this section, so every Y below is set to top − 125 to
            // centre text at top + 12.5.
            objRectangleF.Height = 25 * 11;
            e.Graphics.DrawString("现存\n\n主要\n\n健康\n\n问题", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);

            // The line at 90 spans the eleven health-problem rows, 650 to 925.
            e.Graphics.DrawLine(m_GridPen, 90, intContentTop, 90, intContentTop + 25 * 11);
            objRectangleF.X = 90;
            objRectangleF.Width = 100;
            // Y = 650 − 125 centres this label at 662.5, in the first of the cerebrovascular rows.
            objRectangleF.Y = intContentTop - 125;
            e.Graphics.DrawString("脑血管疾病", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            // The divider at 190 spans two rows because this item's options take two lines, 650 to
            // 700.
            e.Graphics.DrawLine(m_GridPen, 190, intContentTop, 190, intContentTop + 25 * 2);
            objRectangleF.X = 190;
            objRectangleF.Width = 597;

            // X is still 190 with width 597, so the first options line is centred at 488.5.
            e.Graphics.DrawString("1  未发现   2  缺血性卒中  3  脑出血  4  蛛网膜下腔出血   5  短暂性脑缺血发作", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            // Second cerebrovascular row, top 675. The horizontal line starts at 190 so the
            // item-label cell stays merged across both rows.
            intContentTop = intContentTop + 25;
            e.Graphics.DrawLine(m_GridPen, 190, intContentTop, 787, intContentTop);
            objRectangleF.X = 190;
            objRectangleF.Width = 480;
            // Y = 675 − 125 puts this row's text centre at 687.5.
            objRectangleF.Y = intContentTop - 125;

            objRectangleF.X = 200;
            // Near alignment at X 200 starts "6 其他" at the left of the content cell. Centre
            // alignment is restored once this line is drawn.
            objStringFormat.Alignment = StringAlignment.Near;
            objStringFormat.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString("6 其他 _________________", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            // The divider at 670 is drawn only on the second row, where the box group sits.
            e.Graphics.DrawLine(m_GridPen, 670, intContentTop, 670, intContentTop + 25);
            objStringFormat.Alignment = StringAlignment.Center;
            objStringFormat.LineAlignment = StringAlignment.Center;
            // The box group from 670 to 787 is centred at 728.5.
            objRectangleF.X = 670;
            objRectangleF.Width = 117;

            e.Graphics.DrawString("□/□/□/□/□", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            // The value is a string of flag characters: position i equal to '1' means option i+1
            // is chosen. Null leaves the boxes empty. An empty string fails at index 0. When the
            // first flag is not '1', positions 1 to 5 are read, so the string needs at least six
            // characters.
            if (m_objCurrentRecordContent.m_strNXGJB_VCHR != null)
            {
                // Option 1 excludes the rest. When it is set, only "1" is drawn and the other
                // flags are not read.
                if (m_objCurrentRecordContent.m_strNXGJB_VCHR[0] == '1')
                {
                    // Width is 117, so X values 625, 648, 670, 692 and 715 centre digits at 683.5,
                    // 706.5, 728.5, 750.5 and 773.5. Options 1 and 2 share the first position. For
                    // example, "010100" draws "2" at 683.5 and "4" at 728.5.
                    objRectangleF.X = 625;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                }
                else
                {
                    if (m_objCurrentRecordContent.m_strNXGJB_VCHR[1] == '1')
                    {
                        objRectangleF.X = 625;
                        e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                    }
                    if (m_objCurrentRecordContent.m_strNXGJB_VCHR[2] == '1')
                    {
                        objRectangleF.X = 648;
                        e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                    }
                    if (m_objCurrentRecordContent.m_strNXGJB_VCHR[3] == '1')
                    {
                        objRectangleF.X = 670;
                        e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                    }
                    if (m_objCurrentRecordContent.m_strNXGJB_VCHR[4] == '1')
                    {
                        objRectangleF.X = 692;
                        e.Graphics.DrawString("5", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                    }
                    if (m_objCurrentRecordContent.m_strNXGJB_VCHR[5] == '1')
                    {
                        objRectangleF.X = 715;
                        e.Graphics.DrawString("6", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                        // The other-disease text uses width 117 with centre alignment, so X 250
                        // centres it at 308.5 on the second row's underline. Longer text wraps
                        // within 117.
                        objRectangleF.X = 250;
                        e.Graphics.DrawString(m_objCurrentRecordContent.m_strNXGJBQT_VCHR ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            }






            //肾脏疾病
            intContentTop = intContentTop + 25;
            // Renal disease, top 700, two rows. The item label is centred at 712.5.
            e.Graphics.DrawLine(m_GridPen, 90, intContentTop, 787, intContentTop);
            objRectangleF.X = 90;
            objRectangleF.Width = 100;
            objRectangleF.Y = intContentTop - 125;
            e.Graphics.DrawString("肾脏疾病", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intContentTop, 190, intContentTop + 25 * 2);
            objRectangleF.X = 190;
            objRectangleF.Width = 597;

            // X = 145 with width 597 centres the first options line at 443.5.
            objRectangleF.X = 145;
            e.Graphics.DrawString("1  未发现  2  糖尿病肾病  3  肾功能衰竭  4  急性肾炎  5  慢性肾炎", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            // Second renal row, top 725, text centre 737.5. "6 其他" and the box group repeat the
            // cerebrovascular layout.
            intContentTop = intContentTop + 25;
            e.Graphics.DrawLine(m_GridPen, 190, intContentTop, 787, intContentTop);
            objRectangleF.X = 190;
            objRectangleF.Width = 480;
            objRectangleF.Y = intContentTop - 125;

            objRectangleF.X = 200;
            objStringFormat.Alignment = StringAlignment.Near;
            objStringFormat.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString("6 其他 _________________", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 670, intContentTop, 670, intContentTop + 25);
            objStringFormat.Alignment = StringAlignment.Center;
            objStringFormat.LineAlignment = StringAlignment.Center;
            objRectangleF.X = 670;
            objRectangleF.Width = 117;

            e.Graphics.DrawString("□/□/□/□/□", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);

            // Same flag rules as cerebrovascular disease: six positions, option 1 exclusive, and
            // option 6 also prints the other text centred at 308.5.
            if (m_objCurrentRecordContent.m_strSZJB_VCHR != null)
            {
                if (m_objCurrentRecordContent.m_strSZJB_VCHR[0] == '1')
                {
                    objRectangleF.X = 625;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                }
                else
                {
                    if (m_objCurrentRecordContent.m_strSZJB_VCHR[1] == '1')
                    {
                        objRectangleF.X = 625;
                        e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                    }
                    if (m_objCurrentRecordContent.m_strSZJB_VCHR[2] == '1')
                    {
                        objRectangleF.X = 648;
                        e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                    }
                    if (m_objCurrentRecordContent.m_strSZJB_VCHR[3] == '1')
                    {
                        objRectangleF.X = 670;
                        e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                    }
                    if (m_objCurrentRecordContent.m_strSZJB_VCHR[4] == '1')
                    {
                        objRectangleF.X = 692;
                        e.Graphics.DrawString("5", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                    }
                    if (m_objCurrentRecordContent.m_strSZJB_VCHR[5] == '1')
                    {
                        objRectangleF.X = 715;
                        e.Graphics.DrawString("6", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                        objRectangleF.X = 250;
                        e.Graphics.DrawString(m_objCurrentRecordContent.m_strSZJBQT_VCHR ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            }






            //心脏疾病
            intContentTop = intContentTop + 25;
            // Heart disease, top 750, two rows. The first options line is centred at 488.5.
            e.Graphics.DrawLine(m_GridPen, 90, intContentTop, 787, intContentTop);
            objRectangleF.X = 90;
            objRectangleF.Width = 100;
            objRectangleF.Y = intContentTop - 125;
            e.Graphics.DrawString("心脏疾病", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intContentTop, 190, intContentTop + 25 * 2);
            objRectangleF.X = 190;
            objRectangleF.Width = 597;

            e.Graphics.DrawString("1 未发现   2  心肌梗死   3  心绞痛   4  冠状动脉血运重建   5  充血性心力衰竭", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            // Second heart row, top 775, text centre 787.5. This row lists options 6 and 7.
            intContentTop = intContentTop + 25;
            e.Graphics.DrawLine(m_GridPen, 190, intContentTop, 787, intContentTop);
            objRectangleF.X = 190;
            objRectangleF.Width = 480;
            objRectangleF.Y = intContentTop - 125;

            objRectangleF.X = 200;
            objStringFormat.Alignment = StringAlignment.Near;
            objStringFormat.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString("6 心前区疼痛  7 其他 _________________", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 670, intContentTop, 670, intContentTop + 25);
            objStringFormat.Alignment = StringAlignment.Center;
            objStringFormat.LineAlignment = StringAlignment.Center;
            objRectangleF.X = 670;
            objRectangleF.Width = 117;
            e.Graphics.DrawString("□/□/□/□/□", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);

            // Heart disease has seven options. When the first flag is not '1', positions 1 to 6
            // are read, so the string needs at least seven characters.
            if (m_objCurrentRecordContent.m_strXZJB_VCHR != null)
            {
                if (m_objCurrentRecordContent.m_strXZJB_VCHR[0] == '1')
                {
                    objRectangleF.X = 625;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                }
                else
                {
                    if (m_objCurrentRecordContent.m_strXZJB_VCHR[1] == '1')
                    {
                        objRectangleF.X = 625;
                        e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                    }
                    if (m_objCurrentRecordContent.m_strXZJB_VCHR[2] == '1')
                    {
                        objRectangleF.X = 648;
                        e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                    }
                    if (m_objCurrentRecordContent.m_strXZJB_VCHR[3] == '1')
                    {
                        objRectangleF.X = 670;
                        e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                    }
                    if (m_objCurrentRecordContent.m_strXZJB_VCHR[4] == '1')
                    {
                        objRectangleF.X = 692;
                        e.Graphics.DrawString("5", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                    }
                    if (m_objCurrentRecordContent.m_strXZJB_VCHR[5] == '1')
                    {
                        // Option 6 takes the last box position, centred at 773.5. No box is left
                        // for option 7.
                        objRectangleF.X = 715;
                        e.Graphics.DrawString("6", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                    }
                    // Option 7 gets no digit. Only its text is drawn, left-aligned from x 355
                    // after "7 其他". Centre alignment is then restored.
                    if (m_objCurrentRecordContent.m_strXZJB_VCHR[6] == '1')
                    {
                        objRectangleF.X = 355;
                        objStringFormat.Alignment = StringAlignment.Near;
                        objStringFormat.LineAlignment = StringAlignment.Center;
                        e.Graphics.DrawString(m_objCurrentRecordContent.m_strXZJBQT_VCHR ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                        objStringFormat.Alignment = StringAlignment.Center;
                        objStringFormat.LineAlignment = StringAlignment.Center;
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            }





            //血管疾病
            intContentTop = intContentTop + 25;
            // Vascular disease, top 800, a single row. That is why the divider at 190 is only 25
            // long.
            e.Graphics.DrawLine(m_GridPen, 90, intContentTop, 787, intContentTop);
            objRectangleF.X = 90;
            objRectangleF.Width = 100;
            objRectangleF.Y = intContentTop - 125;
            e.Graphics.DrawString("血管疾病", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intContentTop, 190, intContentTop + 25);
            // The whole options line is left-aligned from x 200 within a width of 520.
            objRectangleF.X = 200;
            objRectangleF.Width = 520;
            objStringFormat.Alignment = StringAlignment.Near;
            objStringFormat.LineAlignment = StringAlignment.Center;

            e.Graphics.DrawString("1 未发现  2  夹层动脉瘤  3  动脉闭塞性疾病  4 其他 ________________ ", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);

            e.Graphics.DrawLine(m_GridPen, 710, intContentTop, 710, intContentTop + 25);
            // Centre alignment is restored before the three-box group, 710 to 787, centred at
            // 748.5.
            objStringFormat.Alignment = StringAlignment.Center;
            objStringFormat.LineAlignment = StringAlignment.Center;
            objRectangleF.X = 710;
            objRectangleF.Width = 77;

            e.Graphics.DrawString("□/□/□", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);

            // There are four flags here, so the string needs at least four characters when the
            // first is not '1'. Option 1 again excludes the others.
            if (m_objCurrentRecordContent.m_strXGJB_VCHR != null)
            {
                if (m_objCurrentRecordContent.m_strXGJB_VCHR[0] == '1')
                {
                    // With width 77, X values 688, 710 and 733 centre the digits at 726.5, 748.5
                    // and 771.5. Options 1 and 2 share the first position.
                    objRectangleF.X = 688;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                }
                else
                {
                    if (m_objCurrentRecordContent.m_strXGJB_VCHR[1] == '1')
                    {
                        objRectangleF.X = 688;
                        e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                    }
                    if (m_objCurrentRecordContent.m_strXGJB_VCHR[2] == '1')
                    {
                        objRectangleF.X = 710;
                        e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                    }
                    if (m_objCurrentRecordContent.m_strXGJB_VCHR[3] == '1')
                    {
                        objRectangleF.X = 733;
                        e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                        // The other text is centred at 600 + 38.5 = 638.5, near the end of the
                        // options line. Text wider than 77 wraps there.
                        objRectangleF.X = 600;
                        e.Graphics.DrawString(m_objCurrentRecordContent.m_strXGJBQT_VCHR ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);

                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            }




            //眼部疾病
            intContentTop = intContentTop + 25;
            // Eye disease, top 825, two rows. The item label is centred at 837.5.
            e.Graphics.DrawLine(m_GridPen, 90, intContentTop, 787, intContentTop);
            objRectangleF.X = 90;
            objRectangleF.Width = 100;
            objRectangleF.Y = intContentTop - 125;
            e.Graphics.DrawString("眼部疾病", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intContentTop, 190, intContentTop + 25 * 2);
            objRectangleF.X = 190;
            objRectangleF.Width = 597;

            // X = 110 with width 597 centres the first options line at 408.5.
            objRectangleF.X = 110;
            e.Graphics.DrawString("1 未发现  2  视网膜出血或渗出  3  视乳头水肿   4  白内障", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            // On this first row the 710 divider only marks the cell. The empty string draws
            // nothing, and the boxes go on the second row.
            e.Graphics.DrawLine(m_GridPen, 710, intContentTop, 710, intContentTop + 25);
            objRectangleF.X = 710;
            objRectangleF.Width = 77;

            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);




            // Second eye row, top 850, with text centred at 862.5.
            intContentTop = intContentTop + 25;
            objRectangleF.X = 190;
            objRectangleF.Width = 520;
            objRectangleF.Y = intContentTop - 125;

            objRectangleF.X = 210;
            // "5 其他" is left-aligned from x 210, then centre alignment is restored for the boxes.
            objStringFormat.Alignment = StringAlignment.Near;
            objStringFormat.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString("5 其他 _________________", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 710, intContentTop, 710, intContentTop + 25);
            objStringFormat.Alignment = StringAlignment.Center;
            objStringFormat.LineAlignment = StringAlignment.Center;
            objRectangleF.X = 710;
            objRectangleF.Width = 77;

            e.Graphics.DrawString("□/□/□", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);

            // There are five flags; the string needs at least five characters when the first is
            // not '1'. Digits 1 to 4 use the vascular positions (726.5, 748.5, 771.5). Option 5
            // prints only its text.
            if (m_objCurrentRecordContent.m_strYBJB_VCHR != null)
            {
                if (m_objCurrentRecordContent.m_strYBJB_VCHR[0] == '1')
                {
                    objRectangleF.X = 688;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                }
                else
                {
                    if (m_objCurrentRecordContent.m_strYBJB_VCHR[1] == '1')
                    {
                        objRectangleF.X = 688;
                        e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                    }
                    if (m_objCurrentRecordContent.m_strYBJB_VCHR[2] == '1')
                    {
                        objRectangleF.X = 710;
                        e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                    }
                    if (m_objCurrentRecordContent.m_strYBJB_VCHR[3] == '1')
                    {
                        objRectangleF.X = 733;
                        e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                    }
                    if (m_objCurrentRecordContent.m_strYBJB_VCHR[4] == '1')
                    {
                        // X 250 with width 77 centres the other text at 288.5 on the "5 其他" line.
                        objRectangleF.X = 250;
                        e.Graphics.DrawString(m_objCurrentRecordContent.m_strYBJBQT_VCHR ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);

                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            }




            //神经系统疾病
            strValue = string.Empty;
            // Nervous-system disease, top 875, a single row with a single-choice code rather than
            // flags.
            intContentTop = intContentTop + 25;
            e.Graphics.DrawLine(m_GridPen, 90, intContentTop, 787, intContentTop);
            objRectangleF.X = 90;
            objRectangleF.Width = 100;
            objRectangleF.Y = intContentTop - 125;
            e.Graphics.DrawString("神经系统疾病", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intContentTop, 190, intContentTop + 25);
            objRectangleF.X = 190;
            objRectangleF.Width = 550;

            // X = 92 with width 550 centres the options at 367.
            objRectangleF.X = 92;
            e.Graphics.DrawString("1 未发现  2 有 ______________________________", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            if (m_objCurrentRecordContent.m_intSJXTJB_INT != 0)
            {
                // Code 2 prints the description left-aligned from x 310, on the blank after "2 有".
                // Centre alignment comes back before the answer box.
                if (m_objCurrentRecordContent.m_intSJXTJB_INT == 2)
                {
                    objRectangleF.X = 310;
                    objStringFormat.Alignment = StringAlignment.Near;
                    objStringFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strSJXTJB_VCHR ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                    objStringFormat.Alignment = StringAlignment.Center;
                    objStringFormat.LineAlignment = StringAlignment.Center;
                }
            }
            e.Graphics.DrawLine(m_GridPen, 740, intContentTop, 740, intContentTop + 25);

            objRectangleF.X = 740;
            objRectangleF.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            // The answer-box digit follows the same 0, 1 or 2 rule as the exam rows.
            if (m_objCurrentRecordContent.m_intSJXTJB_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intSJXTJB_INT == 1)
                {
                    strValue = "1";
                }
                if (m_objCurrentRecordContent.m_intSJXTJB_INT == 2)
                {
                    strValue = "2";
                }
            }
            else
            {
                strValue = "";
            }
            e.Graphics.DrawString(strValue ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);




            //其他系统疾病
            strValue = string.Empty;
            intContentTop = intContentTop + 25;
            // Other-system disease, top 900. Same layout as the nervous-system row, reading
            // m_intQTXTJB_INT and m_strQTXTJB_VCHR.
            e.Graphics.DrawLine(m_GridPen, 90, intContentTop, 787, intContentTop);
            objRectangleF.X = 90;
            objRectangleF.Width = 100;
            objRectangleF.Y = intContentTop - 125;
            e.Graphics.DrawString("其他系统疾病", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intContentTop, 190, intContentTop + 25);
            objRectangleF.X = 190;
            objRectangleF.Width = 550;

            objRectangleF.X = 92;
            e.Graphics.DrawString("1 未发现  2 有 ______________________________", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            if (m_objCurrentRecordContent.m_intQTXTJB_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intQTXTJB_INT == 2)
                {
                    objRectangleF.X = 310;
                    objStringFormat.Alignment = StringAlignment.Near;
                    objStringFormat.LineAlignment = StringAlignment.Center;

                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strQTXTJB_VCHR ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                    objStringFormat.Alignment = StringAlignment.Center;
                    objStringFormat.LineAlignment = StringAlignment.Center;
                }
            }
            e.Graphics.DrawLine(m_GridPen, 740, intContentTop, 740, intContentTop + 25);

            objRectangleF.X = 740;
            objRectangleF.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            if (m_objCurrentRecordContent.m_intQTXTJB_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intQTXTJB_INT == 1)
                {
                    strValue = "1";
                }
                if (m_objCurrentRecordContent.m_intQTXTJB_INT == 2)
                {
                    strValue = "2";
                }
            }
            else
            {
                strValue = "";
            }
            e.Graphics.DrawString(strValue ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);





            //**住院治疗情况**
            //住院史
            intContentTop = intContentTop + 25;
            // Stay-history section, top 925. The full-width line closes the health-problem block.
            e.Graphics.DrawLine(m_GridPen, 40, intContentTop, 787, intContentTop);
            objRectangleF.X = 40;
            objRectangleF.Width = 50;
            // 25 * 5 spans the hjalriria-stay header and two entries (3 rows) plus the home-bed
            // header and one entry (2 rows).
            objRectangleF.Height = 25 * 5;
            // The section label is centred at 925 + 62.5 = 987.5, the middle of 925 to 1050. Its
            // lines are separated by single newlines.
            objRectangleF.Y = intContentTop;
            e.Graphics.DrawString("住院\n治疗\n情况", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);


            // The line at 90 spans the five stay-history rows.
            e.Graphics.DrawLine(m_GridPen, 90, intContentTop, 90, intContentTop + 25 * 5);
            objRectangleF.X = 90;
            objRectangleF.Width = 100;
            objRectangleF.Y = intContentTop;
            // Height 75 centres the label at 962.5 across the header and the two entry rows. The
            // height stays 75 for every cell down to the home-bed block.
            objRectangleF.Height = 25 * 3;
            e.Graphics.DrawString("住院史", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            // The divider at 190 covers the three rows of this sub-block.
            e.Graphics.DrawLine(m_GridPen, 190, intContentTop, 190, intContentTop + 25 * 3);
            objRectangleF.X = 190;
            objRectangleF.Width = 200;
            // Y = top − 25 with height 75 centres the header text at top + 12.5, which is 937.5
            // here. The same offset is reused for each entry row.
            objRectangleF.Y = intContentTop - 25;
            e.Graphics.DrawString("入/出院日期", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            // Column dividers at 390, 540 and 710 are drawn per row. Each covers only the current
            // 25-high row.
            e.Graphics.DrawLine(m_GridPen, 390, intContentTop, 390, intContentTop + 25);
            objRectangleF.X = 390;
            objRectangleF.Width = 150;

            e.Graphics.DrawString("原  因", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 540, intContentTop, 540, intContentTop + 25);
            objRectangleF.X = 540;
            objRectangleF.Width = 170;
            e.Graphics.DrawString("医疗机构名称", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 710, intContentTop, 710, intContentTop + 25);
            objRectangleF.X = 710;
            objRectangleF.Width = 77;
            e.Graphics.DrawString("病案号", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            // First entry row, top 950, with text centred at 962.5.
            intContentTop = intContentTop + 25;
            e.Graphics.DrawLine(m_GridPen, 190, intContentTop, 787, intContentTop);
            objRectangleF.X = 190;
            objRectangleF.Width = 200;
            objRectangleF.Y = intContentTop - 25;
            // The slash and the date pair share one box centred at x 290. The four spaces between
            // the two dates therefore straddle the slash.
            e.Graphics.DrawString("/", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            // Only the first two stays in m_lstInhjalririaHistory are printed, one per row; any
            // further entries do not appear on this page. An empty list leaves the rows blank. The
            // dates use ToShortDateString, so their format follows the current culture.
            if (m_lstInhjalririaHistory.Count > 0)
            {
                if (m_lstInhjalririaHistory[0].m_dtmINHJALRIRIADATE_DAT.ToString() != null ||
                    m_lstInhjalririaHistory[0].m_dtmOUTHJALRIRIADATE_DAT.ToString() != null)
                    e.Graphics.DrawString(m_lstInhjalririaHistory[0].m_dtmINHJALRIRIADATE_DAT.ToShortDateString() + "    " + m_lstInhjalririaHistory[0].m_dtmOUTHJALRIRIADATE_DAT.ToShortDateString(), m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            }

            e.Graphics.DrawLine(m_GridPen, 390, intContentTop, 390, intContentTop + 25);
            objRectangleF.X = 390;
            objRectangleF.Width = 150;
            // Reason cell, 390 to 540, centred at 465. A null reason prints nothing.
            if (m_lstInhjalririaHistory.Count > 0)
            {
                e.Graphics.DrawString(m_lstInhjalririaHistory[0].m_strREASON_VCHR ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            }
            e.Graphics.DrawLine(m_GridPen, 540, intContentTop, 540, intContentTop + 25);
            objRectangleF.X = 540;
            objRectangleF.Width = 170;
            // Institution cell, 540 to 710, centred at 625.
            if (m_lstInhjalririaHistory.Count > 0)
            {
                e.Graphics.DrawString(m_lstInhjalririaHistory[0].m_strHJALRIRIANAME_VCHR ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            }
            e.Graphics.DrawLine(m_GridPen, 710, intContentTop, 710, intContentTop + 25);
            objRectangleF.X = 710;
            objRectangleF.Width = 77;
            // Record-number cell, 710 to 787, centred at 748.5. A null number leaves it blank.
            if (m_lstInhjalririaHistory.Count > 0)
            {
                if (m_lstInhjalririaHistory[0].m_strINPATIENTID_VCHR != null)
                {
                    e.Graphics.DrawString(m_lstInhjalririaHistory[0].m_strINPATIENTID_VCHR ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            }

            // Second entry row, top 975, text centred at 987.5. Every cell reads index 1 and only
            // when the list has at least two entries.
            intContentTop = intContentTop + 25;
            e.Graphics.DrawLine(m_GridPen, 190, intContentTop, 787, intContentTop);
            objRectangleF.X = 190;
            objRectangleF.Width = 200;
            objRectangleF.Y = intContentTop - 25;
            e.Graphics.DrawString("/", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            if (m_lstInhjalririaHistory.Count > 1)
            {
                if (m_lstInhjalririaHistory[1].m_dtmINHJALRIRIADATE_DAT.ToString() != null ||
                    m_lstInhjalririaHistory[1].m_dtmOUTHJALRIRIADATE_DAT.ToString() != null)
                    e.Graphics.DrawString(m_lstInhjalririaHistory[1].m_dtmINHJALRIRIADATE_DAT.ToShortDateString() + "    " + m_lstInhjalririaHistory[1].m_dtmOUTHJALRIRIADATE_DAT.ToShortDateString(), m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);

            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            }

            e.Graphics.DrawLine(m_GridPen, 390, intContentTop, 390, intContentTop + 25);
            objRectangleF.X = 390;
            objRectangleF.Width = 150;
            e.Graphics.DrawString(" ", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            if (m_lstInhjalririaHistory.Count > 1)
            {
                e.Graphics.DrawString(m_lstInhjalririaHistory[1].m_strREASON_VCHR ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            }
            e.Graphics.DrawLine(m_GridPen, 540, intContentTop, 540, intContentTop + 25);
            objRectangleF.X = 540;
            objRectangleF.Width = 170;
            e.Graphics.DrawString(" ", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            if (m_lstInhjalririaHistory.Count > 1)
            {
                e.Graphics.DrawString(m_lstInhjalririaHistory[1].m_strHJALRIRIANAME_VCHR ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            }




            e.Graphics.DrawLine(m_GridPen, 710, intContentTop, 710, intContentTop + 25);
            objRectangleF.X = 710;
            objRectangleF.Width = 77;
            e.Graphics.DrawString(" ", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            if (m_lstInhjalririaHistory.Count > 1)
            {
                if (m_lstInhjalririaHistory[1].m_strINPATIENTID_VCHR != null)
                {
                    e.Graphics.DrawString(m_lstInhjalririaHistory[1].m_strINPATIENTID_VCHR ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            }






            //家庭病床史
            intContentTop = intContentTop + 25;
            // Home-bed block, top 1000. Its label is centred in a 50-high box at 1025, spanning
            // the header and the single entry row.
            e.Graphics.DrawLine(m_GridPen, 90, intContentTop, 787, intContentTop);
            objRectangleF.X = 90;
            objRectangleF.Width = 100;
            objRectangleF.Y = intContentTop;
            objRectangleF.Height = 50;
            e.Graphics.DrawString("家庭病床史", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intContentTop, 190, intContentTop + 50);
            objRectangleF.X = 190;
            objRectangleF.Width = 200;
            // Y = top − 8 with height 50 puts the header text at 1017, about 4.5 below the row
            // middle. The entry row uses the same offset.
            objRectangleF.Y = intContentTop - 8;
            e.Graphics.DrawString("建/撤床日期", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            // These dividers cover only the header row. The entry row draws its own set after
            // moving down.
            e.Graphics.DrawLine(m_GridPen, 390, intContentTop, 390, intContentTop + 25);
            objRectangleF.X = 390;
            objRectangleF.Width = 150;
            e.Graphics.DrawString("原  因", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 540, intContentTop, 540, intContentTop + 25);
            objRectangleF.X = 540;
            objRectangleF.Width = 170;
            e.Graphics.DrawString("医疗机构名称", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 710, intContentTop, 710, intContentTop + 25);
            objRectangleF.X = 710;
            objRectangleF.Width = 77;
            e.Graphics.DrawString("病案号", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            // Entry row, top 1025, with text centred at 1042.
            intContentTop = intContentTop + 25;
            e.Graphics.DrawLine(m_GridPen, 190, intContentTop, 787, intContentTop);
            objRectangleF.X = 190;
            objRectangleF.Width = 200;
            objRectangleF.Y = intContentTop - 8;
            // The slash-and-gap layout matches the hjalriria dates, with three spaces between the
            // two dates.
            e.Graphics.DrawString("/", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            // Only index 0 is read. When the list is empty, nothing is drawn in the entry cells
            // because this block has no else branch.
            if (m_lstFamilyBedHistory.Count > 0)
            {
                if (m_lstFamilyBedHistory[0].m_dtmCREATEBEDDATE_DAT.ToString() != null
                    || m_lstFamilyBedHistory[0].m_dtmDELETEBEDDATE_DAT.ToString() != null)
                {
                    e.Graphics.DrawString(m_lstFamilyBedHistory[0].m_dtmCREATEBEDDATE_DAT.ToShortDateString() + "   " + m_lstFamilyBedHistory[0].m_dtmDELETEBEDDATE_DAT.ToShortDateString(), m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                }

            }

            e.Graphics.DrawLine(m_GridPen, 390, intContentTop, 390, intContentTop + 25);
            objRectangleF.X = 390;
            objRectangleF.Width = 150;
            e.Graphics.DrawString(" ", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            // A null reason draws an empty string, which leaves the cell visibly blank.
            if (m_lstFamilyBedHistory.Count > 0)
            {
                if (m_lstFamilyBedHistory[0].m_strREASON_VCHR != null)
                {

                    e.Graphics.DrawString(m_lstFamilyBedHistory[0].m_strREASON_VCHR ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);

                }
            }

            e.Graphics.DrawLine(m_GridPen, 540, intContentTop, 540, intContentTop + 25);
            objRectangleF.X = 540;
            objRectangleF.Width = 170;
            e.Graphics.DrawString(" ", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            // The institution name of the first home-bed entry is centred at 625, like the stay
            // rows above.
            if (m_lstFamilyBedHistory.Count > 0)
            {
                if (m_lstFamilyBedHistory[0].m_strHJALRIRIANAME_VCHR != null)
                {
                    e.Graphics.DrawString(m_lstFamilyBedHistory[0].m_strHJALRIRIANAME_VCHR ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                }
            }


            e.Graphics.DrawLine(m_GridPen, 710, intContentTop, 710, intContentTop + 25);
            objRectangleF.X = 710;
            objRectangleF.Width = 77;
            e.Graphics.DrawString(" ", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
            // The record number is centred at 748.5; null leaves the cell blank.
            if (m_lstFamilyBedHistory.Count > 0)
            {
                if (m_lstFamilyBedHistory[0].m_strINPATIENTID_VCHR != null)
                {
                    e.Graphics.DrawString(m_lstFamilyBedHistory[0].m_strINPATIENTID_VCHR ?? "", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, objRectangleF, objStringFormat);
                }
            }




            // Setting HasMorePages to true makes PrintDocument raise PrintPage again after this
            // handler returns, so another page follows this one.
            e.HasMorePages = true;
        }

    }
}
