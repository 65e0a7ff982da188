/*
 * Draws one section of a printed check-up record as a ruled grid. The section stacks four blocks
 * inside one outer frame: a main-medication table, a vaccination-history table, a
 * health-evaluation block and a health-guidance block. A single running Y coordinate, intMoveY,
 * starts at the table top and moves down by fixed row heights, so each block's position depends on
 * every block above it. One reusable RectangleF and one StringFormat that centres both ways place
 * every piece of text, and many cells are positioned by shifting the rectangle's X or Y rather
 * than by sizing it to the cell. Table rows come from two list fields, and codes, flag strings and
 * free text come from the current record object.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor;

namespace jalmeDor.CommunitySystem
{
    public partial class clsCheckUpRecordPrintTool_PS : infPrintTool
    {
        /// <summary>
        /// Draws the whole section with hard-coded page coordinates. The frame spans x 40 to 787
        /// and y 100 to 676, and the blocks fill it exactly: medication 100–300, vaccination
        /// 300–400, evaluation 400–550 and guidance 550–675. It only draws on e.Graphics and leaves
        /// e.HasMorePages as it is. m_lstMainUseMedicine and m_lstUnLayOutVaccinate must be
        /// non-null because their Count is read on every row, and m_objCurrentRecordContent must be
        /// non-null because its fields are read directly.
        /// </summary>
        private void m_mthPrintPageSub3(PrintPageEventArgs e)
        {
            //动态改变打印区域
            int intMoveY = 80;
            // The table top is 80 plus a 20 gap, giving y = 100. Both the outer frame and the
            // first label column start at this value.
            intMoveY = intMoveY + 20;
            // The frame is 747 wide starting at x 40, so its right edge is x 787; every full-width
            // rule below ends there. Its 576 height puts the bottom edge at y 676, one unit below
            // the last guidance row, so the frame itself closes the final block where no separate
            // rule is drawn.
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle(40, intMoveY, 747, 576));

            // This one rectangle is reused for every DrawString. Each call uses whatever X, Y,
            // Width and Height earlier steps left in it, so editing one assignment can shift text
            // further down the method.
            RectangleF rectZDLYHJF = new RectangleF();

            // This height is replaced before any text is drawn, so it has no effect on the output.
            rectZDLYHJF.Height = 25;
            // This one format object is used by every DrawString in the method.
            StringFormat slb = new StringFormat();
            // Holds the health-evaluation code that is later drawn into that block's check box.
            string stringIsAlert = null;

            // With centring in both directions, text lands at the rectangle's midpoint, X +
            // Width/2 and Y + Height/2. The negative X values and the Y offsets used below depend
            // on this to move text into cells the rectangle does not outline.
            slb.Alignment = StringAlignment.Center;
            slb.LineAlignment = StringAlignment.Center;
            // Left label column, x 40–90. Its height of 200 covers the 50-unit header plus six
            // 25-unit medication rows, so the label is centred over the whole block.
            rectZDLYHJF.X = 40;
            rectZDLYHJF.Width = 50;
            rectZDLYHJF.Y = intMoveY;
            rectZDLYHJF.Height = 200;
            e.Graphics.DrawString("主要\n\n用药\n\n情况", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            // Vertical rule separating the label column from the table. It runs the full 200 of
            // the medication block.
            e.Graphics.DrawLine(m_GridPen, 90, intMoveY, 90, intMoveY + 200);
            // Header row, 50 tall. The name column spans x 90–240.
            rectZDLYHJF.X = 90;
            rectZDLYHJF.Width = 150;
            // A height of 50 stays in force for all six data rows, which are only 25 tall. Their
            // text is centred by setting Y to the row top minus 10, which puts the centre at row
            // top plus 15.
            rectZDLYHJF.Height = 50;
            rectZDLYHJF.Y = intMoveY;
            e.Graphics.DrawString("药物名称", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            //药物名称
            e.Graphics.DrawLine(m_GridPen, 240, intMoveY, 240, intMoveY + 50);
            // Usage column, x 240–390.
            rectZDLYHJF.X = 240;
            rectZDLYHJF.Width = 150;
            e.Graphics.DrawString("用法", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            // Header dividers are 50 long to match the header height. The dividers in the data
            // rows below are 25 long.
            e.Graphics.DrawLine(m_GridPen, 390, intMoveY, 390, intMoveY + 50);
            // Dosage column, x 390–490.
            rectZDLYHJF.X = 390;
            rectZDLYHJF.Width = 100;
            e.Graphics.DrawString("用量", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            // Time column, x 490–590.
            rectZDLYHJF.X = 490;
            e.Graphics.DrawLine(m_GridPen, 490, intMoveY, 490, intMoveY + 50);
            rectZDLYHJF.Width = 100;
            e.Graphics.DrawString("用药时间", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            // Compliance column, x 590–787. Its width of 197 reaches the frame's right edge, and
            // its header lists the three compliance codes on a second line.
            rectZDLYHJF.X = 590;
            e.Graphics.DrawLine(m_GridPen, 590, intMoveY, 590, intMoveY + 50);
            rectZDLYHJF.Width = 197;
            e.Graphics.DrawString("服药依从性\n1 规律 2 间断 3 不服药", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            // Move past the header. Row 1 spans y 150–175.
            intMoveY += 50;
            // Full-width rule from the label column to the right edge, drawn at the top of the
            // row. The rule below the sixth row is drawn later as a full-width line from x 40.
            e.Graphics.DrawLine(m_GridPen, 90, intMoveY, 787, intMoveY);
            rectZDLYHJF.X = 90;
            rectZDLYHJF.Width = 150;
            // With height 50, Y = 150 − 10 = 140 centres this row's text at y 165.
            rectZDLYHJF.Y = intMoveY - 10;
            // Only this X matters for the row number. X 25 with width 150 centres the number at x
            // 100, just inside the left edge of the name column, so the number shares that cell
            // with the name.
            rectZDLYHJF.X = 25;
            e.Graphics.DrawString("1", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            // Each field of a row is read only when the list is long enough for that index. An
            // empty list leaves all six rows blank, and entries after the sixth are never printed.
            if (m_lstMainUseMedicine.Count > 0)
            {
                // The name is centred in x 90–240, and a null name becomes an empty string.
                rectZDLYHJF.X = 90;
                e.Graphics.DrawString(m_lstMainUseMedicine[0].m_strMEDICATION_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            }
            else
            {
                // With no entry, the empty string produces no visible text and the cell stays
                // blank. X is left at 25, but the next step resets it.
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            // Row divider at x 240, limited to this 25-unit row.
            e.Graphics.DrawLine(m_GridPen, 240, intMoveY, 240, intMoveY + 25);
            rectZDLYHJF.X = 240;
            rectZDLYHJF.Width = 150;
            // Every cell draws an empty string before its real value. This produces no visible
            // text and does not change the rectangle.
            e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if (m_lstMainUseMedicine.Count > 0)
            {
                // Usage text, drawn into the rectangle set just above at x 240–390.
                e.Graphics.DrawString(m_lstMainUseMedicine[0].m_strUSAGE_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            // Divider at x 390 between usage and dosage.
            e.Graphics.DrawLine(m_GridPen, 390, intMoveY, 390, intMoveY + 25);
            rectZDLYHJF.X = 390;
            rectZDLYHJF.Width = 100;
            e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if (m_lstMainUseMedicine.Count > 0)
            {
                // Dosage text. A null dosage prints nothing rather than failing.
                e.Graphics.DrawString(m_lstMainUseMedicine[0].m_strDOSAGE_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            // Divider at x 490 between dosage and time.
            e.Graphics.DrawLine(m_GridPen, 490, intMoveY, 490, intMoveY + 25);
            rectZDLYHJF.X = 490;
            rectZDLYHJF.Width = 100;
            e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if (m_lstMainUseMedicine.Count > 0)
            {
                // Time text, centred in x 490–590.
                e.Graphics.DrawString(m_lstMainUseMedicine[0].m_strTIME_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            // Divider at x 590 before the compliance cell.
            e.Graphics.DrawLine(m_GridPen, 590, intMoveY, 590, intMoveY + 25);
            rectZDLYHJF.X = 590;
            rectZDLYHJF.Width = 197;
            e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            // Compliance is drawn only when the entry's value is non-null. A null value leaves the
            // cell empty, which looks the same as a missing entry.
            if (m_lstMainUseMedicine.Count > 0)
            {
               
                    if (m_lstMainUseMedicine[0].m_strCOMPLIANCE_VCHR != null)
                    {
                        e.Graphics.DrawString(m_lstMainUseMedicine[0].m_strCOMPLIANCE_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

                    }
              
            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            // Row 2, y 175–200. Each later row repeats row 1's sequence with the list index, the
            // Count test and the row number raised by one.
            intMoveY += 25;
            e.Graphics.DrawLine(m_GridPen, 90, intMoveY, 787, intMoveY);
            rectZDLYHJF.X = 90;
            rectZDLYHJF.Width = 150;
            rectZDLYHJF.Y = intMoveY - 10;
            rectZDLYHJF.X = 25;
            e.Graphics.DrawString("2", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            // Count > 1 must hold before index 1 is read; a one-entry list fails this test and
            // leaves the row blank.
            if (m_lstMainUseMedicine.Count > 1)
            {
                rectZDLYHJF.X = 90;
                e.Graphics.DrawString(m_lstMainUseMedicine[1].m_strMEDICATION_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            e.Graphics.DrawLine(m_GridPen, 240, intMoveY, 240, intMoveY + 25);
            rectZDLYHJF.X = 240;
            rectZDLYHJF.Width = 150;
            e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if (m_lstMainUseMedicine.Count > 1)
            {
                // Usage for the second entry, in the same x 240–390 cell as row 1.
                e.Graphics.DrawString(m_lstMainUseMedicine[1].m_strUSAGE_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            e.Graphics.DrawLine(m_GridPen, 390, intMoveY, 390, intMoveY + 25);
            rectZDLYHJF.X = 390;
            rectZDLYHJF.Width = 100;
            e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if (m_lstMainUseMedicine.Count > 1)
            {
                e.Graphics.DrawString(m_lstMainUseMedicine[1].m_strDOSAGE_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            e.Graphics.DrawLine(m_GridPen, 490, intMoveY, 490, intMoveY + 25);
            rectZDLYHJF.X = 490;
            rectZDLYHJF.Width = 100;
            e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if (m_lstMainUseMedicine.Count > 1)
            {
                e.Graphics.DrawString(m_lstMainUseMedicine[1].m_strTIME_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            e.Graphics.DrawLine(m_GridPen, 590, intMoveY, 590, intMoveY + 25);
            rectZDLYHJF.X = 590;
            rectZDLYHJF.Width = 197;
            e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if (m_lstMainUseMedicine.Count > 1)
            {
                
                    // Null compliance on the second entry leaves only the grid lines in this cell.
                    if (m_lstMainUseMedicine[1].m_strCOMPLIANCE_VCHR != null)
                    {
                        e.Graphics.DrawString(m_lstMainUseMedicine[1].m_strCOMPLIANCE_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

                    }
                
            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            // Row 3, y 200–225, with its text centred at y 215.
            intMoveY += 25;
            e.Graphics.DrawLine(m_GridPen, 90, intMoveY, 787, intMoveY);
            rectZDLYHJF.X = 90;
            rectZDLYHJF.Width = 150;
            rectZDLYHJF.Y = intMoveY - 10;
            rectZDLYHJF.X = 25;
            e.Graphics.DrawString("3", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            // A list of two entries stops here, so rows 3 to 6 are drawn empty.
            if (m_lstMainUseMedicine.Count > 2)
            {
                rectZDLYHJF.X = 90;
                e.Graphics.DrawString(m_lstMainUseMedicine[2].m_strMEDICATION_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            e.Graphics.DrawLine(m_GridPen, 240, intMoveY, 240, intMoveY + 25);
            rectZDLYHJF.X = 240;
            rectZDLYHJF.Width = 150;
            e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if(m_lstMainUseMedicine.Count > 2)
            {
                e.Graphics.DrawString(m_lstMainUseMedicine[2].m_strUSAGE_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            e.Graphics.DrawLine(m_GridPen, 390, intMoveY, 390, intMoveY + 25);
            rectZDLYHJF.X = 390;
            rectZDLYHJF.Width = 100;
            e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if (m_lstMainUseMedicine.Count > 2)
            {
                e.Graphics.DrawString(m_lstMainUseMedicine[2].m_strDOSAGE_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            e.Graphics.DrawLine(m_GridPen, 490, intMoveY, 490, intMoveY + 25);
            rectZDLYHJF.X = 490;
            rectZDLYHJF.Width = 100;
            e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if (m_lstMainUseMedicine.Count > 2)
            {
                e.Graphics.DrawString(m_lstMainUseMedicine[2].m_strTIME_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            e.Graphics.DrawLine(m_GridPen, 590, intMoveY, 590, intMoveY + 25);
            rectZDLYHJF.X = 590;
            rectZDLYHJF.Width = 197;
            e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if (m_lstMainUseMedicine.Count > 2)
            {
                
                    if (m_lstMainUseMedicine[2].m_strCOMPLIANCE_VCHR != null)
                    {
                        e.Graphics.DrawString(m_lstMainUseMedicine[2].m_strCOMPLIANCE_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

                    }
               
            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            // Row 4, y 225–250.
            intMoveY += 25;
            e.Graphics.DrawLine(m_GridPen, 90, intMoveY, 787, intMoveY);
            rectZDLYHJF.X = 90;
            rectZDLYHJF.Width = 150;
            rectZDLYHJF.Y = intMoveY - 10;
            rectZDLYHJF.X = 25;
            e.Graphics.DrawString("4", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            // Index 3 is read only when the list holds at least four entries.
            if (m_lstMainUseMedicine.Count > 3)
            {
                rectZDLYHJF.X = 90;
                e.Graphics.DrawString(m_lstMainUseMedicine[3].m_strMEDICATION_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            e.Graphics.DrawLine(m_GridPen, 240, intMoveY, 240, intMoveY + 25);
            rectZDLYHJF.X = 240;
            rectZDLYHJF.Width = 150;
            e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if (m_lstMainUseMedicine.Count > 3)
            {
                e.Graphics.DrawString(m_lstMainUseMedicine[3].m_strUSAGE_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            e.Graphics.DrawLine(m_GridPen, 390, intMoveY, 390, intMoveY + 25);
            rectZDLYHJF.X = 390;
            rectZDLYHJF.Width = 100;
            e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if (m_lstMainUseMedicine.Count > 3)
            {
                e.Graphics.DrawString(m_lstMainUseMedicine[3].m_strDOSAGE_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            e.Graphics.DrawLine(m_GridPen, 490, intMoveY, 490, intMoveY + 25);
            rectZDLYHJF.X = 490;
            rectZDLYHJF.Width = 100;
            e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if (m_lstMainUseMedicine.Count > 3)
            {
                e.Graphics.DrawString(m_lstMainUseMedicine[3].m_strTIME_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            e.Graphics.DrawLine(m_GridPen, 590, intMoveY, 590, intMoveY + 25);
            rectZDLYHJF.X = 590;
            rectZDLYHJF.Width = 197;
            e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if (m_lstMainUseMedicine.Count > 3)
            {
               
                    if (m_lstMainUseMedicine[3].m_strCOMPLIANCE_VCHR != null)
                    {
                        e.Graphics.DrawString(m_lstMainUseMedicine[3].m_strCOMPLIANCE_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

                    }
                
            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            // Row 5, y 250–275.
            intMoveY += 25;
            e.Graphics.DrawLine(m_GridPen, 90, intMoveY, 787, intMoveY);
            rectZDLYHJF.X = 90;
            rectZDLYHJF.Width = 150;
            rectZDLYHJF.Y = intMoveY - 10;
            rectZDLYHJF.X = 25;
            e.Graphics.DrawString("5", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            // Index 4 is read only when the list holds at least five entries.
            if(m_lstMainUseMedicine.Count > 4)
            {
                rectZDLYHJF.X = 90;
                e.Graphics.DrawString(m_lstMainUseMedicine[4].m_strMEDICATION_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            e.Graphics.DrawLine(m_GridPen, 240, intMoveY, 240, intMoveY + 25);
            rectZDLYHJF.X = 240;
            rectZDLYHJF.Width = 150;
            e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if (m_lstMainUseMedicine.Count > 4)
            {
                e.Graphics.DrawString(m_lstMainUseMedicine[4].m_strUSAGE_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            e.Graphics.DrawLine(m_GridPen, 390, intMoveY, 390, intMoveY + 25);
            rectZDLYHJF.X = 390;
            rectZDLYHJF.Width = 100;
            e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if (m_lstMainUseMedicine.Count > 4)
            {
                e.Graphics.DrawString(m_lstMainUseMedicine[4].m_strDOSAGE_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            e.Graphics.DrawLine(m_GridPen, 490, intMoveY, 490, intMoveY + 25);
            rectZDLYHJF.X = 490;
            rectZDLYHJF.Width = 100;
            e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if (m_lstMainUseMedicine.Count > 4)
            {
                e.Graphics.DrawString(m_lstMainUseMedicine[4].m_strTIME_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            e.Graphics.DrawLine(m_GridPen, 590, intMoveY, 590, intMoveY + 25);
            rectZDLYHJF.X = 590;
            rectZDLYHJF.Width = 197;
            e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if (m_lstMainUseMedicine.Count > 4)
            {
                
                    if (m_lstMainUseMedicine[4].m_strCOMPLIANCE_VCHR != null)
                    {
                        e.Graphics.DrawString(m_lstMainUseMedicine[4].m_strCOMPLIANCE_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

                    }
                
            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            // Row 6, y 275–300. This is the last medication row the layout has room for.
            intMoveY += 25;
            e.Graphics.DrawLine(m_GridPen, 90, intMoveY, 787, intMoveY);
            rectZDLYHJF.X = 90;
            rectZDLYHJF.Width = 150;
            rectZDLYHJF.Y = intMoveY - 10;
            rectZDLYHJF.X = 25;
            e.Graphics.DrawString("6", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            // Index 5 is the highest medication index printed.
            if (m_lstMainUseMedicine.Count > 5)
            {
                rectZDLYHJF.X = 90;
                e.Graphics.DrawString(m_lstMainUseMedicine[5].m_strMEDICATION_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            e.Graphics.DrawLine(m_GridPen, 240, intMoveY, 240, intMoveY + 25);
            rectZDLYHJF.X = 240;
            rectZDLYHJF.Width = 150;
            e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if (m_lstMainUseMedicine.Count > 5)
            {
                e.Graphics.DrawString(m_lstMainUseMedicine[5].m_strUSAGE_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            e.Graphics.DrawLine(m_GridPen, 390, intMoveY, 390, intMoveY + 25);
            rectZDLYHJF.X = 390;
            rectZDLYHJF.Width = 100;
            e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if (m_lstMainUseMedicine.Count > 5)
            {
                e.Graphics.DrawString(m_lstMainUseMedicine[5].m_strDOSAGE_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            e.Graphics.DrawLine(m_GridPen, 490, intMoveY, 490, intMoveY + 25);
            rectZDLYHJF.X = 490;
            rectZDLYHJF.Width = 100;
            e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if (m_lstMainUseMedicine.Count > 5)
            {
                e.Graphics.DrawString(m_lstMainUseMedicine[5].m_strTIME_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            e.Graphics.DrawLine(m_GridPen, 590, intMoveY, 590, intMoveY + 25);
            rectZDLYHJF.X = 590;
            rectZDLYHJF.Width = 197;
            e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if (m_lstMainUseMedicine.Count > 5)
            {
                if (m_lstMainUseMedicine[5].m_strCOMPLIANCE_VCHR != null)
                {
                    e.Graphics.DrawString(m_lstMainUseMedicine[5].m_strCOMPLIANCE_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

                }
            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            // y is now 300 and the medication block ends. This rule starts at x 40 rather than 90
            // because the label column closes here as well.
            intMoveY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intMoveY, 787, intMoveY);
            // Vaccination label column, 100 tall: a 25-unit header plus three 25-unit rows, ending
            // at y 400.
            rectZDLYHJF.X = 40;
            rectZDLYHJF.Width = 50;
            rectZDLYHJF.Y = intMoveY;
            rectZDLYHJF.Height = 100;
            e.Graphics.DrawString("非免\n疫规\n划预\n防接\n种史", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            // The vertical rule after the label runs the full 100 of the vaccination block.
            e.Graphics.DrawLine(m_GridPen, 90, intMoveY, 90, intMoveY + 100);
            rectZDLYHJF.X = 90;
            rectZDLYHJF.Width = 150;
            // The height is now 100, so Y = row top − 32 centres text at row top plus 18. For the
            // header at y 300 the centre is y 318.
            rectZDLYHJF.Y = intMoveY - 32;
            e.Graphics.DrawString("名称", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            // Header divider at x 240, 25 long, because this header is one row tall, unlike the
            // medication header.
            e.Graphics.DrawLine(m_GridPen, 240, intMoveY, 240, intMoveY + 25);
            rectZDLYHJF.X = 240;
            rectZDLYHJF.Width = 150;
            e.Graphics.DrawString("接种日期", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            e.Graphics.DrawLine(m_GridPen, 390, intMoveY, 390, intMoveY + 25);
            rectZDLYHJF.X = 390;
            // Institution column, x 390–787, width 397.
            rectZDLYHJF.Width = 397;
            e.Graphics.DrawString("接种机构", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            // Row 1, y 325–350.
            intMoveY += 25;
            e.Graphics.DrawLine(m_GridPen, 90, intMoveY, 787, intMoveY);
            rectZDLYHJF.X = 90;
            rectZDLYHJF.Width = 150;
            rectZDLYHJF.Y = intMoveY - 32;
            // The row number is centred at x 100, as in the medication table.
            rectZDLYHJF.X = 25;
            e.Graphics.DrawString("1", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            // Uses the same per-index guard as the medication rows. Only three entries fit, so
            // later entries are not printed.
            if (m_lstUnLayOutVaccinate.Count > 0)
            {
                rectZDLYHJF.X = 90;
                e.Graphics.DrawString(m_lstUnLayOutVaccinate[0].m_strNAME_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            e.Graphics.DrawLine(m_GridPen, 240, intMoveY, 240, intMoveY + 25);
            rectZDLYHJF.X = 240;
            rectZDLYHJF.Width = 150;

            e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if (m_lstUnLayOutVaccinate.Count > 0)
            {
                // For an existing entry the date is always formatted with ToShortDateString. The
                // ?? applies to the formatted string, not to the date value itself.
                e.Graphics.DrawString(m_lstUnLayOutVaccinate[0].m_dtmDATE_DAT.ToShortDateString() ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            e.Graphics.DrawLine(m_GridPen, 390, intMoveY, 390, intMoveY + 25);
            rectZDLYHJF.X = 390;
            rectZDLYHJF.Width = 397;
            e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if (m_lstUnLayOutVaccinate.Count > 0)
            {
                // Institution name, centred across the wide x 390–787 cell.
                e.Graphics.DrawString(m_lstUnLayOutVaccinate[0].m_strHJALRIRIANAME_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            // Row 2, y 350–375.
            intMoveY += 25;
            e.Graphics.DrawLine(m_GridPen, 90, intMoveY, 787, intMoveY);
            rectZDLYHJF.X = 90;
            rectZDLYHJF.Width = 150;
            rectZDLYHJF.Y = intMoveY - 32;
            rectZDLYHJF.X = 25;
            e.Graphics.DrawString("2", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if (m_lstUnLayOutVaccinate.Count > 1)
            {
                rectZDLYHJF.X = 90;
                e.Graphics.DrawString(m_lstUnLayOutVaccinate[1].m_strNAME_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            e.Graphics.DrawLine(m_GridPen, 240, intMoveY, 240, intMoveY + 25);
            rectZDLYHJF.X = 240;
            rectZDLYHJF.Width = 150;
            e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if (m_lstUnLayOutVaccinate.Count > 1)
            {
                // Date for the second entry, drawn only when the list has at least two entries.
                e.Graphics.DrawString(m_lstUnLayOutVaccinate[1].m_dtmDATE_DAT.ToShortDateString() ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            e.Graphics.DrawLine(m_GridPen, 390, intMoveY, 390, intMoveY + 25);
            rectZDLYHJF.X = 390;
            rectZDLYHJF.Width = 397;
            e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if (m_lstUnLayOutVaccinate.Count > 1)
            {
                e.Graphics.DrawString(m_lstUnLayOutVaccinate[1].m_strHJALRIRIANAME_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            // Row 3, y 375–400. This is the last vaccination row.
            intMoveY += 25;
            e.Graphics.DrawLine(m_GridPen, 90, intMoveY, 787, intMoveY);
            rectZDLYHJF.X = 90;
            rectZDLYHJF.Width = 150;
            rectZDLYHJF.Y = intMoveY - 32;
            rectZDLYHJF.X = 25;
            e.Graphics.DrawString("3", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if (m_lstUnLayOutVaccinate.Count > 2)
            {
                rectZDLYHJF.X = 90;
                e.Graphics.DrawString(m_lstUnLayOutVaccinate[2].m_strNAME_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            e.Graphics.DrawLine(m_GridPen, 240, intMoveY, 240, intMoveY + 25);
            rectZDLYHJF.X = 240;
            rectZDLYHJF.Width = 150;
            e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if (m_lstUnLayOutVaccinate.Count > 2)
            {
                // Date for the third entry.
                e.Graphics.DrawString(m_lstUnLayOutVaccinate[2].m_dtmDATE_DAT.ToShortDateString() ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            e.Graphics.DrawLine(m_GridPen, 390, intMoveY, 390, intMoveY + 25);
            rectZDLYHJF.X = 390;
            rectZDLYHJF.Width = 397;
            e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if (m_lstUnLayOutVaccinate.Count > 2)
            {
                e.Graphics.DrawString(m_lstUnLayOutVaccinate[2].m_strHJALRIRIANAME_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);

            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }

            //健康评价
         
            intMoveY += 25;
            // y is now 400. A full-width rule closes the vaccination block.
            e.Graphics.DrawLine(m_GridPen, 40, intMoveY, 787, intMoveY);

            // Evaluation label column, 150 tall. It covers six 25-unit lines from y 400 to 550.
            rectZDLYHJF.X = 40;
            rectZDLYHJF.Width = 50;
            rectZDLYHJF.Y = intMoveY;
            rectZDLYHJF.Height = 150;
            e.Graphics.DrawString("健康\n\n评价", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            // No vertical divider inside this block except this one after the label. The option
            // lines and underlines are all plain text.
            e.Graphics.DrawLine(m_GridPen, 90, intMoveY, 90, intMoveY + 150);
            // Start from an empty string so that a code other than 0, 1 or 2 draws nothing.
            stringIsAlert = String.Empty;
            rectZDLYHJF.X = 90;
            rectZDLYHJF.Width = 670;
            // With height 150, Y = 400 − 60 centres this first option at y 415. X −195 with width
            // 670 centres it at x 140, near the left of the content area.
            rectZDLYHJF.Y = intMoveY - 60;
            rectZDLYHJF.X = -195;
            e.Graphics.DrawString("1 体检无异常", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            // Check-box cell: X 760 with width 27 centres the box at x 773.5, just inside the
            // right frame edge. The code is drawn into the same rectangle, so it lands on top of
            // the box.
            rectZDLYHJF.X = 760;
            rectZDLYHJF.Width = 27;
            e.Graphics.DrawString("□", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            // Code mapping: 0 gives nothing, 1 gives "1" and 2 gives "2". Any other value keeps
            // the empty string set above.
            if (m_objCurrentRecordContent.m_intJKPJ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intJKPJ_INT == 1)
                {
                    stringIsAlert="1";
                }
                if (m_objCurrentRecordContent.m_intJKPJ_INT == 2)
                {
                    stringIsAlert = "2";
                }
            }
            else
            {
                stringIsAlert = "";
            }
            // Draws the chosen code over the box.
            e.Graphics.DrawString(stringIsAlert ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            // Second option line, centred at x 123.5 (−225 + 697/2) and y 440 (425 − 60 + 75).
            intMoveY += 25;
            rectZDLYHJF.X = 90;
            rectZDLYHJF.Width = 697;
            rectZDLYHJF.Y = intMoveY-60;
            rectZDLYHJF.X = -225;
            e.Graphics.DrawString("2 有异常", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            intMoveY += 25;
            rectZDLYHJF.X = 90;
            rectZDLYHJF.Width = 697;
            rectZDLYHJF.Y = intMoveY - 57;
            rectZDLYHJF.X = -105;
            e.Graphics.DrawString("异常 1 __________________________________", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if (m_objCurrentRecordContent.m_intJKPJ_INT != 0)
            {
                // Free text is printed only for code 2. With code 0 or 1, the abnormality lines
                // stay blank even if text is stored.
                if(m_objCurrentRecordContent.m_intJKPJ_INT==2)
                {
                    // X 40 with width 697 centres the text at x 388.5, over the underline part of
                    // the printed label.
                    rectZDLYHJF.X = 40;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strYC1_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
                }
            }
            // Second abnormality line, centred at y 493, using m_strYC2_VCHR under the same code-2
            // rule.
            intMoveY += 25;
            rectZDLYHJF.X = 90;
            rectZDLYHJF.Width = 697;
            rectZDLYHJF.Y = intMoveY - 57;
            rectZDLYHJF.X = -105;
            e.Graphics.DrawString("异常 2 __________________________________", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if (m_objCurrentRecordContent.m_intJKPJ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intJKPJ_INT == 2)
                {
                    rectZDLYHJF.X = 40;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strYC2_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
                }
            }
            // Third abnormality line, centred at y 518.
            intMoveY += 25;
            rectZDLYHJF.X = 90;
            rectZDLYHJF.Width = 697;
            rectZDLYHJF.Y = intMoveY - 57;
            rectZDLYHJF.X = -105;
            e.Graphics.DrawString("异常 3 __________________________________", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if (m_objCurrentRecordContent.m_intJKPJ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intJKPJ_INT == 2)
                {
                    rectZDLYHJF.X = 40;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strYC3_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
                }
            }
            // Fourth abnormality line, centred at y 543. It is the last line before the block
            // ends.
            intMoveY += 25;
            rectZDLYHJF.X = 90;
            rectZDLYHJF.Width = 697;
            rectZDLYHJF.Y = intMoveY - 57;
            rectZDLYHJF.X = -105;
            e.Graphics.DrawString("异常 4 __________________________________", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            if (m_objCurrentRecordContent.m_intJKPJ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intJKPJ_INT == 2)
                {
                    rectZDLYHJF.X = 40;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strYC4_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
                }
            }
            
            // y is now 550. A full-width rule closes the evaluation block.
            intMoveY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intMoveY, 787, intMoveY);

            // Guidance label column, 125 tall. It covers five rows ending at y 675, which the
            // frame's bottom edge closes.
            rectZDLYHJF.X = 40;
            rectZDLYHJF.Width = 50;
            rectZDLYHJF.Y = intMoveY;
            rectZDLYHJF.Height = 125;
            e.Graphics.DrawString("健\n康\n指\n导", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            e.Graphics.DrawLine(m_GridPen, 90, intMoveY, 90, intMoveY + 125);
            rectZDLYHJF.X = 90;
            rectZDLYHJF.Width = 350;
            // The height stays 125 here, so Y = row top − 45 centres text at row top plus 17.5. X
            // −45 with width 350 centres this short option at x 130.
            rectZDLYHJF.Y = intMoveY - 45;
            rectZDLYHJF.X = -45;
            e.Graphics.DrawString("1 定期随访", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            // Divider at x 440 splits the left guidance options from the right risk-factor column,
            // x 440–787.
            e.Graphics.DrawLine(m_GridPen, 440, intMoveY, 440, intMoveY + 25);
            rectZDLYHJF.X = 440;
            rectZDLYHJF.Width = 347;
            // The six boxes are centred around x 613.5. The digits drawn below overprint them one
            // at a time.
            e.Graphics.DrawString("危险因素控制：              □/□/□/□/□/□", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            // m_strWXYSKZ_VCHR is a flag string in which '1' at position i marks risk-factor
            // option i + 1. A non-null value must have at least seven characters, because
            // positions 0–6 are read here and further down. With "1010000", only digits 1 and 3
            // are printed.
            if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR != null)
            {
                if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR[0] == '1')
                {
                    // X 488 with width 347 centres digit 1 at x 661.5. Each later digit moves 22
                    // to the right, to 683.5, 705.5, 727.5, 749.5 and 771.5, landing on the next
                    // box.
                    rectZDLYHJF.X = 488;
                    e.Graphics.DrawString("1", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
                }
                if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR[1] == '1')
                {
                    rectZDLYHJF.X = 510;
                    e.Graphics.DrawString("2", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
                }
                if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR[2] == '1')
                {
                    rectZDLYHJF.X = 532;
                    e.Graphics.DrawString("3", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
                }
                if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR[3] == '1')
                {
                    rectZDLYHJF.X = 554;
                    e.Graphics.DrawString("4", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
                }
                if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR[4] == '1')
                {
                    rectZDLYHJF.X = 576;
                    e.Graphics.DrawString("5", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
                }
                if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR[5] == '1')
                {
                    rectZDLYHJF.X = 598;
                    e.Graphics.DrawString("6", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
                }
            }
            else
            {
                // With null flags nothing is marked. This empty draw has no visible effect.
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            // Guidance row 2, y 575–600. X 7 centres this longer option label at x 182.
            intMoveY += 25;
            rectZDLYHJF.X = 90;
            rectZDLYHJF.Width = 350;
            rectZDLYHJF.Y = intMoveY - 45;
            rectZDLYHJF.X = 7;
            e.Graphics.DrawString("2 纳入慢性病患者健康管理", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            e.Graphics.DrawLine(m_GridPen, 440, intMoveY, 440, intMoveY + 25);
            rectZDLYHJF.X = 440;
            rectZDLYHJF.Width = 347;
            // Legend for risk-factor codes 1–4. Codes 5 to 7 each get their own line below with a
            // blank for text.
            e.Graphics.DrawString("1 戒烟     2 健康饮酒     3 饮食     4 锻炼 ", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            // Guidance row 3, y 600–625.
            intMoveY += 25;
            rectZDLYHJF.X = 90;
            rectZDLYHJF.Width = 350;
            rectZDLYHJF.Y = intMoveY - 45;
            rectZDLYHJF.X =  -45;
            e.Graphics.DrawString("3 建议复查", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            e.Graphics.DrawLine(m_GridPen, 440, intMoveY, 440, intMoveY + 25);
            rectZDLYHJF.X = 440;
            rectZDLYHJF.Width = 347;
            e.Graphics.DrawString("5 减体重(目标 ____________________________)", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            // The weight-target text appears only when flag position 4 (code 5) is '1'. A null
            // flag string skips it.
            if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR != null)
            {
                if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR[4] == '1')
                {
                    // X 470 with width 347 centres the value at x 643.5, over the blank in the
                    // printed label.
                    rectZDLYHJF.X = 470;

                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strJTZMB_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
                }
            }
            // Guidance row 4, y 625–650.
            intMoveY += 25;
            rectZDLYHJF.X = 90;
            rectZDLYHJF.Width = 350;
            rectZDLYHJF.Y = intMoveY - 45;
            rectZDLYHJF.X = -45;
            e.Graphics.DrawString("4 建议复诊", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            e.Graphics.DrawLine(m_GridPen, 440, intMoveY, 440, intMoveY + 25);
            rectZDLYHJF.X = 440;
            rectZDLYHJF.Width = 347;
            e.Graphics.DrawString("6 建议疫苗接种 ____________________________", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            // Flag position 5 (code 6) controls whether the suggested vaccine text is printed.
            if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR != null)
            {
                if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR[5] == '1')
                {
                    rectZDLYHJF.X = 470;

                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strJYJZYM_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
                }
            }
            // Guidance row 5, y 650–675, the last row inside the frame. X 220 with width 350
            // centres four boxes at x 395, under the left-column options.
            intMoveY += 25;
            rectZDLYHJF.X = 90;
            rectZDLYHJF.Width = 350;
            rectZDLYHJF.Y = intMoveY - 45;
            rectZDLYHJF.X = 220;
            e.Graphics.DrawString("□/□/□/□", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            // m_strJKZD_VCHR works like the risk flags but has four positions, one for each
            // left-column guidance option. A non-null value needs at least four characters. Its
            // digits land at x 363, 385, 405 and 427, over the four boxes.
            if (m_objCurrentRecordContent.m_strJKZD_VCHR != null)
            {
                if (m_objCurrentRecordContent.m_strJKZD_VCHR[0] == '1')
                {
                    rectZDLYHJF.X = 188;
                    e.Graphics.DrawString("1", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
                }
                if (m_objCurrentRecordContent.m_strJKZD_VCHR[1] == '1')
                {
                    rectZDLYHJF.X = 210;
                    e.Graphics.DrawString("2", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
                }
                if (m_objCurrentRecordContent.m_strJKZD_VCHR[2] == '1')
                {
                    rectZDLYHJF.X = 230;
                    e.Graphics.DrawString("3", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
                }
                if (m_objCurrentRecordContent.m_strJKZD_VCHR[3] == '1')
                {
                    rectZDLYHJF.X = 252;
                    e.Graphics.DrawString("4", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
                }
            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            }
            // Divider at x 440 for this last row. There is no rule under it, because the frame's
            // bottom edge lies one unit below.
            e.Graphics.DrawLine(m_GridPen, 440, intMoveY, 440, intMoveY + 25);
            rectZDLYHJF.X = 440;
            rectZDLYHJF.Width = 347;
            e.Graphics.DrawString("7 其他 ____________________________________", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
            // Position 6 (code 7) controls the "other" text. This read is why the flag string
            // needs seven characters, even though the box row above shows only six boxes.
            if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR != null)
            {
                if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR[6] == '1')
                {
                    rectZDLYHJF.X = 470;

                    // The "other" text is centred at x 643.5, in the same spot as the weight and
                    // vaccine texts, so each one sits on its own label's blank.
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strWXYSKZQT_VCHR ?? "", this.m_fotContentFont, m_slbBrush, rectZDLYHJF, slb);
                }
            }
        }
    }
}
