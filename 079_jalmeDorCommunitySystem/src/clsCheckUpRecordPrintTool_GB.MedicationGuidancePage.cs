/*
 * Draws the medication, non-immunization-program vaccination, health evaluation and health
 * guidance parts of a checkup record form onto a print page, as one grid at fixed coordinates
 * inside a 747×576 frame whose top is at y=100. The single method reads shared fields of the
 * partial class: the pen, font and brush, the medication and vaccination lists, and the current
 * record. All of these must be set and non-null before it is called. A running top coordinate
 * moves down section by section and row by row, and each cell is drawn by moving one reused
 * rectangle and centering text in it, so each later position depends on the earlier increments.
 * Only the first six medication entries and the first three vaccination entries are printed, and
 * character flags on the record decide which digits and free-text answers appear.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Windows;
using jalmeDor;



namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 个人权限------检查记录表打印工具
    /// </summary>
    public partial class clsCheckUpRecordPrintTool_GB : infPrintTool
    {
        /// <summary>
        /// 打印用药、接种、健康评价及健康指导部分
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintPageSub3(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The block's top is fixed at y=100 (80 plus 20). Every later y is derived from
            // m_intTop by adding row heights, so changing this start shifts the whole grid, frame
            // included, without changing its shape.
            int m_intTop = 80;
            m_intTop = m_intTop + 20;

            // The outer frame runs from x=40 to 787 and from y=100 to 676. The four sections below
            // stack 200+100+150+125 = 575 units, so their last row ends at y=675.
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle(40, m_intTop, 747, 576));
            // One rectangle is reused for every text cell. Each step overwrites only the fields
            // that change, so X, Width, Y and Height carry over from earlier steps unless they are
            // reset. This Height is replaced before the first draw.
            RectangleF textRectangle = new RectangleF();
            textRectangle.Height = 25f;

            // Every DrawString call in this method passes this format, which centers text both
            // ways in its rectangle. Text positions are therefore rectangle centers: a box at X
            // with width W puts the text's center at X + W/2. This is why some boxes start at a
            // negative X.
            StringFormat sfr = new StringFormat();
            sfr.Alignment = StringAlignment.Center;
            sfr.LineAlignment = StringAlignment.Center;

            // m_strTemp later holds the health-evaluation digit that is drawn into its check box.
            string m_strTemp = null;
            string m_strDate = null;

            //体检主要用药
            textRectangle.X = 40;
            // The section label fills the 50-wide column x=40..90 for the full 200-unit height of
            // the medication section. That height is a 50-unit header row plus six 25-unit data
            // rows.
            textRectangle.Width = 50;
            textRectangle.Y = m_intTop;
            textRectangle.Height = 200;
            // The line breaks stack the label vertically in the narrow column, and the doubled
            // breaks spread its three parts over the 200-unit height.
            e.Graphics.DrawString("主要\n\n用药\n\n情况", m_fotContentFont, m_slbBrush, textRectangle, sfr);

            // This divider separates the label column from the table and spans the whole section.
            // The column dividers below each span only their own row.
            e.Graphics.DrawLine(m_GridPen, 90, m_intTop, 90, m_intTop + 200);
            // The column edges are 90, 240, 390, 490, 590 and 787, giving widths 150, 150, 100,
            // 100 and 197. Each data row repeats the same X and Width pairs, so changing a column
            // means editing the header and all six rows.
            textRectangle.X = 90;
            textRectangle.Width = 150;
            // The header row is 50 tall. This Height stays in effect for all six data rows, and
            // their Y offsets are tuned to it.
            textRectangle.Height = 50;
            textRectangle.Y = m_intTop;
            e.Graphics.DrawString("药物名称", m_fotContentFont, m_slbBrush, textRectangle, sfr);

            e.Graphics.DrawLine(m_GridPen, 240, m_intTop, 240, m_intTop + 50);
            textRectangle.X = 240;
            textRectangle.Width = 150;
            e.Graphics.DrawString("用法", m_fotContentFont, m_slbBrush, textRectangle, sfr);

            e.Graphics.DrawLine(m_GridPen, 390, m_intTop, 390, m_intTop + 50);
            textRectangle.X = 390;
            textRectangle.Width = 100;
            e.Graphics.DrawString("用量", m_fotContentFont, m_slbBrush, textRectangle, sfr);

            e.Graphics.DrawLine(m_GridPen, 490, m_intTop, 490, m_intTop + 50);
            textRectangle.X = 490;
            textRectangle.Width = 100;
            e.Graphics.DrawString("用药时间", m_fotContentFont, m_slbBrush, textRectangle, sfr);

            e.Graphics.DrawLine(m_GridPen, 590, m_intTop, 590, m_intTop + 50);
            textRectangle.X = 590;
            textRectangle.Width = 197;
            // The compliance header carries its own legend of codes, so the data cells print
            // m_strCOMPLIANCE_VCHR as it is, with no translation.
            e.Graphics.DrawString("服药依从性\n1 规律 2 间断 3 不服药", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            // ---------------------------------分隔符---------------------------------
            m_intTop = m_intTop + 50;
            // m_intTop now marks the top of data row 1 (y=150). The horizontal rule starts at x=90
            // rather than 40, so it does not cut through the section label.
            e.Graphics.DrawLine(m_GridPen, 90, m_intTop, 787, m_intTop);


            textRectangle.X = 90;
            textRectangle.Width = 150;
            // Height is still 50, so Y = top - 10 centers text at top + 15. That is 2.5 units
            // below the middle of the 25-unit row; for row 1 the text sits at y=165 in a row
            // spanning 150..175.
            textRectangle.Y = m_intTop - 10;
            // The row number is centered at x = 25 + 150/2 = 100, just right of the x=90 divider,
            // in the left part of the medicine-name column.
            textRectangle.X = 25;
            e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            // Rows are filled from indexes 0 to 5 only. A shorter list leaves the remaining rows
            // blank, and entries past the sixth are not printed. The Count checks keep the indexer
            // in range, but the list itself must not be null.
            if (m_lstMainUseMedicine.Count > 0)
            {
                // Moving X to 90 centers the name at x=165 in the 90..240 column, clear of the row
                // number centered at 100.
                textRectangle.X = 90;
                e.Graphics.DrawString(m_lstMainUseMedicine[0].m_strMEDICATION_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            else
            {
                // Drawing an empty string leaves no marks, so an absent entry shows only the grid
                // lines in its cell.
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }

            // The row dividers run only from this row's top to its bottom (25 units). They are
            // therefore drawn again in every row rather than once per column.
            e.Graphics.DrawLine(m_GridPen, 240, m_intTop, 240, m_intTop + 25);
            textRectangle.X = 240;
            textRectangle.Width = 150;
            // The empty draw leaves the cell unchanged. A value, if there is one, is drawn next
            // into the same rectangle.
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstMainUseMedicine.Count > 0)
            {
                e.Graphics.DrawString(m_lstMainUseMedicine[0].m_strUSAGE_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }

            e.Graphics.DrawLine(m_GridPen, 390, m_intTop, 390, m_intTop + 25);
            textRectangle.X = 390;
            textRectangle.Width = 100;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstMainUseMedicine.Count > 0)
            {
                e.Graphics.DrawString(m_lstMainUseMedicine[0].m_strDOSAGE_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }

            e.Graphics.DrawLine(m_GridPen, 490, m_intTop, 490, m_intTop + 25);
            textRectangle.X = 490;
            textRectangle.Width = 100;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstMainUseMedicine.Count > 0)
            {
                e.Graphics.DrawString(m_lstMainUseMedicine[0].m_strTIME_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }

            e.Graphics.DrawLine(m_GridPen, 590, m_intTop, 590, m_intTop + 25);
            textRectangle.X = 590;
            textRectangle.Width = 197;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstMainUseMedicine.Count > 0)
            {
                // Only the compliance value is tested for null before drawing. The other columns
                // pass their strings straight to DrawString.
                if (m_lstMainUseMedicine[0].m_strCOMPLIANCE_VCHR != null)
                {
                    e.Graphics.DrawString(m_lstMainUseMedicine[0].m_strCOMPLIANCE_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            // ---------------------------------分隔符2---------------------------------
            m_intTop = m_intTop + 25;
            // Rows 2 to 6 repeat row 1, each with the row number, the Count threshold and the list
            // index advanced by one and the top moved down by 25. Row 2 spans y=175..200.
            e.Graphics.DrawLine(m_GridPen, 90, m_intTop, 787, m_intTop);


            textRectangle.X = 90;
            textRectangle.Width = 150;
            textRectangle.Y = m_intTop - 10;
            textRectangle.X = 25;
            e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            // Count > 1 guards index 1. In each row block the threshold must equal the index that
            // block reads, or the indexer goes out of range.
            if (m_lstMainUseMedicine.Count > 1)
            {
                textRectangle.X = 90;
                e.Graphics.DrawString(m_lstMainUseMedicine[1].m_strMEDICATION_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }

            e.Graphics.DrawLine(m_GridPen, 240, m_intTop, 240, m_intTop + 25);
            textRectangle.X = 240;
            textRectangle.Width = 150;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstMainUseMedicine.Count > 1)
            {
                e.Graphics.DrawString(m_lstMainUseMedicine[1].m_strUSAGE_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }

            e.Graphics.DrawLine(m_GridPen, 390, m_intTop, 390, m_intTop + 25);
            textRectangle.X = 390;
            textRectangle.Width = 100;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstMainUseMedicine.Count > 1)
            {
                e.Graphics.DrawString(m_lstMainUseMedicine[1].m_strDOSAGE_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }

            e.Graphics.DrawLine(m_GridPen, 490, m_intTop, 490, m_intTop + 25);
            textRectangle.X = 490;
            textRectangle.Width = 100;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstMainUseMedicine.Count > 1)
            {
                e.Graphics.DrawString(m_lstMainUseMedicine[1].m_strTIME_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }

            e.Graphics.DrawLine(m_GridPen, 590, m_intTop, 590, m_intTop + 25);
            textRectangle.X = 590;
            textRectangle.Width = 197;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstMainUseMedicine.Count > 1)
            {
                if (m_lstMainUseMedicine[1].m_strCOMPLIANCE_VCHR != null)
                {
                    e.Graphics.DrawString(m_lstMainUseMedicine[1].m_strCOMPLIANCE_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            // ---------------------------------分隔符3---------------------------------
            m_intTop = m_intTop + 25;
            // Row 3 spans y=200..225.
            e.Graphics.DrawLine(m_GridPen, 90, m_intTop, 787, m_intTop);


            textRectangle.X = 90;
            textRectangle.Width = 150;
            textRectangle.Y = m_intTop - 10;
            textRectangle.X = 25;
            e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstMainUseMedicine.Count > 2)
            {
                textRectangle.X = 90;
                e.Graphics.DrawString(m_lstMainUseMedicine[2].m_strMEDICATION_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }

            e.Graphics.DrawLine(m_GridPen, 240, m_intTop, 240, m_intTop + 25);
            textRectangle.X = 240;
            textRectangle.Width = 150;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstMainUseMedicine.Count > 2)
            {
                e.Graphics.DrawString(m_lstMainUseMedicine[2].m_strUSAGE_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }

            e.Graphics.DrawLine(m_GridPen, 390, m_intTop, 390, m_intTop + 25);
            textRectangle.X = 390;
            textRectangle.Width = 100;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstMainUseMedicine.Count > 2)
            {
                e.Graphics.DrawString(m_lstMainUseMedicine[2].m_strDOSAGE_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }

            e.Graphics.DrawLine(m_GridPen, 490, m_intTop, 490, m_intTop + 25);
            textRectangle.X = 490;
            textRectangle.Width = 100;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstMainUseMedicine.Count > 2)
            {
                e.Graphics.DrawString(m_lstMainUseMedicine[2].m_strTIME_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }

            e.Graphics.DrawLine(m_GridPen, 590, m_intTop, 590, m_intTop + 25);
            textRectangle.X = 590;
            textRectangle.Width = 197;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstMainUseMedicine.Count > 2)
            {
                if (m_lstMainUseMedicine[2].m_strCOMPLIANCE_VCHR != null)
                {
                    e.Graphics.DrawString(m_lstMainUseMedicine[2].m_strCOMPLIANCE_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            // ---------------------------------分隔符4---------------------------------
            m_intTop = m_intTop + 25;
            // Row 4 spans y=225..250.
            e.Graphics.DrawLine(m_GridPen, 90, m_intTop, 787, m_intTop);


            textRectangle.X = 90;
            textRectangle.Width = 150;
            textRectangle.Y = m_intTop - 10;
            textRectangle.X = 25;
            e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstMainUseMedicine.Count > 3)
            {
                textRectangle.X = 90;
                e.Graphics.DrawString(m_lstMainUseMedicine[3].m_strMEDICATION_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }

            e.Graphics.DrawLine(m_GridPen, 240, m_intTop, 240, m_intTop + 25);
            textRectangle.X = 240;
            textRectangle.Width = 150;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstMainUseMedicine.Count > 3)
            {
                e.Graphics.DrawString(m_lstMainUseMedicine[3].m_strUSAGE_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }

            e.Graphics.DrawLine(m_GridPen, 390, m_intTop, 390, m_intTop + 25);
            textRectangle.X = 390;
            textRectangle.Width = 100;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstMainUseMedicine.Count > 3)
            {
                e.Graphics.DrawString(m_lstMainUseMedicine[3].m_strDOSAGE_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }

            e.Graphics.DrawLine(m_GridPen, 490, m_intTop, 490, m_intTop + 25);
            textRectangle.X = 490;
            textRectangle.Width = 100;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstMainUseMedicine.Count > 3)
            {
                e.Graphics.DrawString(m_lstMainUseMedicine[3].m_strTIME_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }

            e.Graphics.DrawLine(m_GridPen, 590, m_intTop, 590, m_intTop + 25);
            textRectangle.X = 590;
            textRectangle.Width = 197;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstMainUseMedicine.Count > 3)
            {
                if (m_lstMainUseMedicine[3].m_strCOMPLIANCE_VCHR != null)
                {
                    e.Graphics.DrawString(m_lstMainUseMedicine[3].m_strCOMPLIANCE_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            // ---------------------------------分隔符5---------------------------------
            m_intTop = m_intTop + 25;
            // Row 5 spans y=250..275.
            e.Graphics.DrawLine(m_GridPen, 90, m_intTop, 787, m_intTop);


            textRectangle.X = 90;
            textRectangle.Width = 150;
            textRectangle.Y = m_intTop - 10;
            textRectangle.X = 25;
            e.Graphics.DrawString("5", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstMainUseMedicine.Count > 4)
            {
                textRectangle.X = 90;
                e.Graphics.DrawString(m_lstMainUseMedicine[4].m_strMEDICATION_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }

            e.Graphics.DrawLine(m_GridPen, 240, m_intTop, 240, m_intTop + 25);
            textRectangle.X = 240;
            textRectangle.Width = 150;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstMainUseMedicine.Count > 4)
            {
                e.Graphics.DrawString(m_lstMainUseMedicine[4].m_strUSAGE_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }

            e.Graphics.DrawLine(m_GridPen, 390, m_intTop, 390, m_intTop + 25);
            textRectangle.X = 390;
            textRectangle.Width = 100;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstMainUseMedicine.Count > 4)
            {
                e.Graphics.DrawString(m_lstMainUseMedicine[4].m_strDOSAGE_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }

            e.Graphics.DrawLine(m_GridPen, 490, m_intTop, 490, m_intTop + 25);
            textRectangle.X = 490;
            textRectangle.Width = 100;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstMainUseMedicine.Count > 4)
            {
                e.Graphics.DrawString(m_lstMainUseMedicine[4].m_strTIME_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }

            e.Graphics.DrawLine(m_GridPen, 590, m_intTop, 590, m_intTop + 25);
            textRectangle.X = 590;
            textRectangle.Width = 197;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstMainUseMedicine.Count > 4)
            {
                if (m_lstMainUseMedicine[4].m_strCOMPLIANCE_VCHR != null)
                {
                    e.Graphics.DrawString(m_lstMainUseMedicine[4].m_strCOMPLIANCE_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            // ---------------------------------分隔符6---------------------------------
            m_intTop = m_intTop + 25;
            // Row 6 spans y=275..300. Its bottom edge is the top of the vaccination section.
            e.Graphics.DrawLine(m_GridPen, 90, m_intTop, 787, m_intTop);


            textRectangle.X = 90;
            textRectangle.Width = 150;
            textRectangle.Y = m_intTop - 10;
            textRectangle.X = 25;
            e.Graphics.DrawString("6", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            // Index 5 is the highest medication entry read, so a seventh or later item in the list
            // does not appear on the page.
            if (m_lstMainUseMedicine.Count > 5)
            {
                textRectangle.X = 90;
                e.Graphics.DrawString(m_lstMainUseMedicine[5].m_strMEDICATION_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }

            e.Graphics.DrawLine(m_GridPen, 240, m_intTop, 240, m_intTop + 25);
            textRectangle.X = 240;
            textRectangle.Width = 150;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstMainUseMedicine.Count > 5)
            {
                e.Graphics.DrawString(m_lstMainUseMedicine[5].m_strUSAGE_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }

            e.Graphics.DrawLine(m_GridPen, 390, m_intTop, 390, m_intTop + 25);
            textRectangle.X = 390;
            textRectangle.Width = 100;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstMainUseMedicine.Count > 5)
            {
                e.Graphics.DrawString(m_lstMainUseMedicine[5].m_strDOSAGE_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }

            e.Graphics.DrawLine(m_GridPen, 490, m_intTop, 490, m_intTop + 25);
            textRectangle.X = 490;
            textRectangle.Width = 100;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstMainUseMedicine.Count > 5)
            {
                e.Graphics.DrawString(m_lstMainUseMedicine[5].m_strTIME_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }

            e.Graphics.DrawLine(m_GridPen, 590, m_intTop, 590, m_intTop + 25);
            textRectangle.X = 590;
            textRectangle.Width = 197;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstMainUseMedicine.Count > 5)
            {
                if (m_lstMainUseMedicine[5].m_strCOMPLIANCE_VCHR != null)
                {
                    e.Graphics.DrawString(m_lstMainUseMedicine[5].m_strCOMPLIANCE_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }

            //非免疫规划预防接种史
            m_intTop = m_intTop + 25;
            // m_intTop is 300, the end of the 200-unit medication section. This rule spans the
            // full width from x=40 because a new section label starts below it.
            e.Graphics.DrawLine(m_GridPen, 40, m_intTop, 787, m_intTop);
            textRectangle.X = 40;
            textRectangle.Width = 50;
            textRectangle.Y = m_intTop;
            // The vaccination section is 100 tall: a 25-unit header and three 25-unit rows. Height
            // 100 stays in effect for its rows.
            textRectangle.Height = 100;
            // The label is broken into five short lines so that it fits the 50-wide column.
            e.Graphics.DrawString("非免\n疫规\n划预\n防接\n种史", m_fotContentFont, m_slbBrush, textRectangle, sfr);

            e.Graphics.DrawLine(m_GridPen, 90, m_intTop, 90, m_intTop + 100);
            textRectangle.X = 90;
            textRectangle.Width = 150;
            // With Height 100, Y = top - 32 centers text at top + 18, close to the 12.5-unit
            // middle of a 25-unit row. For the header the text sits at y=318 in the row 300..325.
            // This offset must change together with Height.
            textRectangle.Y = m_intTop - 32;
            e.Graphics.DrawString("名称", m_fotContentFont, m_slbBrush, textRectangle, sfr);

            e.Graphics.DrawLine(m_GridPen, 240, m_intTop, 240, m_intTop + 25);
            textRectangle.X = 240;
            textRectangle.Width = 150;
            e.Graphics.DrawString("接种日期", m_fotContentFont, m_slbBrush, textRectangle, sfr);

            e.Graphics.DrawLine(m_GridPen, 390, m_intTop, 390, m_intTop + 25);
            textRectangle.X = 390;
            // The third column spans 390..787 (width 397), so this table has three columns where
            // the medication table has five. Row dividers exist only at x=240 and x=390.
            textRectangle.Width = 397;
            e.Graphics.DrawString("接种机构", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            // ---------------------------------分隔符1---------------------------------
            m_intTop = m_intTop + 25;
            // Vaccination row 1 spans y=325..350 and keeps the same -32 Y offset, as do the rows
            // after it.
            e.Graphics.DrawLine(m_GridPen, 90, m_intTop, 787, m_intTop);


            textRectangle.X = 90;
            textRectangle.Width = 150;
            textRectangle.Y = m_intTop - 32;
            textRectangle.X = 25;
            e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            // Only indexes 0 to 2 of m_lstUnLayOutVaccinate are printed. With fewer entries the
            // remaining rows stay blank.
            if (m_lstUnLayOutVaccinate.Count > 0)
            {
                textRectangle.X = 90;
                e.Graphics.DrawString(m_lstUnLayOutVaccinate[0].m_strNAME_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }

            e.Graphics.DrawLine(m_GridPen, 240, m_intTop, 240, m_intTop + 25);
            textRectangle.X = 240;
            textRectangle.Width = 150;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstUnLayOutVaccinate.Count > 0)
            {
                // m_dtmDATE_DAT is formatted with ToShortDateString, so the printed text follows
                // the current culture's short date pattern.
                e.Graphics.DrawString(m_lstUnLayOutVaccinate[0].m_dtmDATE_DAT.ToShortDateString(), m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }

            e.Graphics.DrawLine(m_GridPen, 390, m_intTop, 390, m_intTop + 25);
            textRectangle.X = 390;
            textRectangle.Width = 397;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstUnLayOutVaccinate.Count > 0)
            {
                // The third cell prints m_strHJALRIRIANAME_VCHR centered across the full 397-unit
                // column.
                e.Graphics.DrawString(m_lstUnLayOutVaccinate[0].m_strHJALRIRIANAME_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            // ---------------------------------分隔符2---------------------------------
            m_intTop = m_intTop + 25;
            // Vaccination row 2 spans y=350..375.
            e.Graphics.DrawLine(m_GridPen, 90, m_intTop, 787, m_intTop);


            textRectangle.X = 90;
            textRectangle.Width = 150;
            textRectangle.Y = m_intTop - 32;
            textRectangle.X = 25;
            e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstUnLayOutVaccinate.Count > 1)
            {
                textRectangle.X = 90;
                e.Graphics.DrawString(m_lstUnLayOutVaccinate[1].m_strNAME_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }

            e.Graphics.DrawLine(m_GridPen, 240, m_intTop, 240, m_intTop + 25);
            textRectangle.X = 240;
            textRectangle.Width = 150;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstUnLayOutVaccinate.Count > 1)
            {
                e.Graphics.DrawString(m_lstUnLayOutVaccinate[1].m_dtmDATE_DAT.ToShortDateString(), m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }

            e.Graphics.DrawLine(m_GridPen, 390, m_intTop, 390, m_intTop + 25);
            textRectangle.X = 390;
            textRectangle.Width = 397;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstUnLayOutVaccinate.Count > 1)
            {
                e.Graphics.DrawString(m_lstUnLayOutVaccinate[1].m_strHJALRIRIANAME_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            // ---------------------------------分隔符3---------------------------------
            m_intTop = m_intTop + 25;
            // Vaccination row 3 spans y=375..400, the bottom of the section.
            e.Graphics.DrawLine(m_GridPen, 90, m_intTop, 787, m_intTop);


            textRectangle.X = 90;
            textRectangle.Width = 150;
            textRectangle.Y = m_intTop - 32;
            textRectangle.X = 25;
            e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstUnLayOutVaccinate.Count > 2)
            {
                textRectangle.X = 90;
                e.Graphics.DrawString(m_lstUnLayOutVaccinate[2].m_strNAME_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }

            e.Graphics.DrawLine(m_GridPen, 240, m_intTop, 240, m_intTop + 25);
            textRectangle.X = 240;
            textRectangle.Width = 150;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstUnLayOutVaccinate.Count > 2)
            {
                e.Graphics.DrawString(m_lstUnLayOutVaccinate[2].m_dtmDATE_DAT.ToShortDateString(), m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }

            e.Graphics.DrawLine(m_GridPen, 390, m_intTop, 390, m_intTop + 25);
            textRectangle.X = 390;
            textRectangle.Width = 397;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_lstUnLayOutVaccinate.Count > 2)
            {
                e.Graphics.DrawString(m_lstUnLayOutVaccinate[2].m_strHJALRIRIANAME_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }

            // 健康评价
            m_intTop = m_intTop + 25;
            // The health evaluation starts at y=400 and is 150 tall. It holds six 25-unit text
            // lines: the no-abnormality line, the abnormal line and four abnormality lines, with
            // no horizontal rules between them.
            e.Graphics.DrawLine(m_GridPen, 40, m_intTop, 787, m_intTop);
            textRectangle.X = 40;
            textRectangle.Width = 50;
            textRectangle.Y = m_intTop;
            textRectangle.Height = 150;
            e.Graphics.DrawString("健康\n\n评价", m_fotContentFont, m_slbBrush, textRectangle, sfr);

            e.Graphics.DrawLine(m_GridPen, 90, m_intTop, 90, m_intTop + 150);
            // m_strTemp is reset here, so any m_intJKPJ_INT value other than 1 or 2 prints nothing
            // in the box.
            m_strTemp = string.Empty;
            textRectangle.X = 90;
            textRectangle.Width = 670;
            // With Height 150, Y = top - 60 centers text at top + 15, which is y=415. X = -195
            // with width 670 centers the label at x=140, near the left of the 90..787 area.
            textRectangle.Y = m_intTop - 60;
            textRectangle.X = -195;

            e.Graphics.DrawString("1 体检无异常", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            textRectangle.X = 760;
            // The check box is centered at x = 760 + 27/2 = 773.5, next to the right frame edge.
            // The code digit below is drawn into the same rectangle, so it lands on the box glyph.
            textRectangle.Width = 27;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, textRectangle, sfr);

            // m_intJKPJ_INT maps to the digit in the box: 1 gives "1", 2 gives "2", and 0 gives an
            // empty string. Any other value keeps the empty string set above.
            if (m_objCurrentRecordContent.m_intJKPJ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intJKPJ_INT == 1)
                {
                    m_strTemp = "1";
                }
                if (m_objCurrentRecordContent.m_intJKPJ_INT == 2)
                {
                    m_strTemp = "2";
                }
            }
            else
            {
                m_strTemp = "";
            }
            e.Graphics.DrawString(m_strTemp, m_fotContentFont, m_slbBrush, textRectangle, sfr);

            // Each following line moves down 25. The Y offsets and negative X starts only tune
            // where the centered text lands; for example, the abnormal line here is centered at x
            // = -225 + 697/2 = 123.5, y = 440.
            m_intTop = m_intTop + 25;
            textRectangle.X = 90;
            textRectangle.Width = 697;
            textRectangle.Y = m_intTop - 60;
            textRectangle.X = -225;

            e.Graphics.DrawString("2 有异常", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            m_intTop = m_intTop + 25;
            textRectangle.X = 90;
            textRectangle.Width = 697;
            textRectangle.Y = m_intTop - 57;
            // X = -105 with width 697 centers each abnormality caption at x = 243.5.
            textRectangle.X = -105;
            e.Graphics.DrawString("异常 1 __________________________________", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            // The abnormality text prints only when m_intJKPJ_INT is 2. For any other value the
            // underline stays empty even if m_strYC1_VCHR holds text.
            if (m_objCurrentRecordContent.m_intJKPJ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intJKPJ_INT == 2)
                {
                    // Moving X to 40 centers the answer at x = 40 + 697/2 = 388.5, to the right of
                    // the caption centered at 243.5.
                    textRectangle.X = 40;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strYC1_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
                }
            }

            m_intTop = m_intTop + 25;
            textRectangle.X = 90;
            textRectangle.Width = 697;
            textRectangle.Y = m_intTop - 57;
            textRectangle.X = -105;
            // Abnormality 2 has its top at 475 and uses the same offsets. Its text comes from
            // m_strYC2_VCHR under the same m_intJKPJ_INT == 2 rule.
            e.Graphics.DrawString("异常 2 __________________________________", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_objCurrentRecordContent.m_intJKPJ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intJKPJ_INT == 2)
                {
                    textRectangle.X = 40;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strYC2_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
                }
            }

            m_intTop = m_intTop + 25;
            textRectangle.X = 90;
            textRectangle.Width = 697;
            textRectangle.Y = m_intTop - 57;
            textRectangle.X = -105;
            // Abnormality 3 has its top at 500 and prints m_strYC3_VCHR under the same rule.
            e.Graphics.DrawString("异常 3 __________________________________", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_objCurrentRecordContent.m_intJKPJ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intJKPJ_INT == 2)
                {
                    textRectangle.X = 40;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strYC3_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
                }
            }

            m_intTop = m_intTop + 25;
            textRectangle.X = 90;
            textRectangle.Width = 697;
            textRectangle.Y = m_intTop - 57;
            textRectangle.X = -105;
            // Abnormality 4 has its top at 525 and prints m_strYC4_VCHR under the same rule. Its
            // line ends at y=550, the bottom of the evaluation.
            e.Graphics.DrawString("异常 4 __________________________________", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_objCurrentRecordContent.m_intJKPJ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intJKPJ_INT == 2)
                {
                    textRectangle.X = 40;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strYC4_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
                }
            }

            //健康指导
            m_intTop = m_intTop + 25;
            // The health guidance starts at y=550 and is 125 tall, made of five 25-unit lines. The
            // left half, from x=90, lists the guidance options; the right half, from x=440, lists
            // the risk-factor control items.
            e.Graphics.DrawLine(m_GridPen, 40, m_intTop, 787, m_intTop);
            textRectangle.X = 40;
            textRectangle.Width = 50;
            textRectangle.Y = m_intTop;
            textRectangle.Height = 125;
            e.Graphics.DrawString("健\n康\n指\n导", m_fotContentFont, m_slbBrush, textRectangle, sfr);

            e.Graphics.DrawLine(m_GridPen, 90, m_intTop, 90, m_intTop + 125);
            textRectangle.X = 90;
            textRectangle.Width = 350;
            // With Height 125, Y = top - 45 centers each line's text at top + 17.5; the first
            // line's text sits at y=567.5.
            textRectangle.Y = m_intTop - 45;
            // X = -45 with width 350 centers the option at x=130. The second option uses X = 7 and
            // is centered at 182.
            textRectangle.X = -45;
            e.Graphics.DrawString("1 定期随访", m_fotContentFont, m_slbBrush, textRectangle, sfr);

            // The x=440 divider, like the table dividers above, is drawn separately on each line
            // and covers only that line's 25 units.
            e.Graphics.DrawLine(m_GridPen, 440, m_intTop, 440, m_intTop + 25);
            textRectangle.X = 440;
            textRectangle.Width = 347;
            // The caption is centered at x = 440 + 347/2 = 613.5. The box digits drawn next come
            // from m_strWXYSKZ_VCHR.
            e.Graphics.DrawString("危险因素控制：              □/□/□/□/□/□", m_fotContentFont, m_slbBrush, textRectangle, sfr);

            // m_strWXYSKZ_VCHR is read as per-item flags, where the character '1' marks a selected
            // item and any other character leaves it unmarked. This method reads indexes 0 to 6,
            // so a non-null value must be at least seven characters long or the indexer throws
            // IndexOutOfRangeException.
            if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR != null)
            {
                if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR[0] == '1')
                {
                    // Flag i prints digit i+1 with X = 488 + 22*i, keeping width 347. The digits
                    // are therefore centered at 661.5, 683.5, 705.5, 727.5, 749.5 and 771.5, one
                    // 22-unit step per item.
                    textRectangle.X = 488;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, textRectangle, sfr);
                }
                if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR[1] == '1')
                {
                    textRectangle.X = 510;
                    e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, textRectangle, sfr);
                }
                if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR[2] == '1')
                {
                    textRectangle.X = 532;
                    e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, textRectangle, sfr);
                }
                if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR[3] == '1')
                {
                    textRectangle.X = 554;
                    e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, textRectangle, sfr);
                }
                if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR[4] == '1')
                {
                    textRectangle.X = 576;
                    e.Graphics.DrawString("5", m_fotContentFont, m_slbBrush, textRectangle, sfr);
                }
                if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR[5] == '1')
                {
                    textRectangle.X = 598;
                    e.Graphics.DrawString("6", m_fotContentFont, m_slbBrush, textRectangle, sfr);
                }
            }
            else
            {
                // With no flag string nothing is marked, and this empty draw leaves the boxes
                // blank. The free-text answers further down are skipped as well, because they test
                // the same string.
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }

            m_intTop = m_intTop + 25;
            textRectangle.X = 90;
            textRectangle.Width = 350;
            textRectangle.Y = m_intTop - 45;
            // X = 7 centers this option at x = 7 + 175 = 182, y = 592.5.
            textRectangle.X = 7;
            e.Graphics.DrawString("2 纳入慢性病患者健康管理", m_fotContentFont, m_slbBrush, textRectangle, sfr);

            e.Graphics.DrawLine(m_GridPen, 440, m_intTop, 440, m_intTop + 25);
            textRectangle.X = 440;
            textRectangle.Width = 347;
            // The right-hand option legend runs over four lines: items 1 to 4 here, then 5, 6 and
            // 7 one per line below. Item n matches flag index n-1 of m_strWXYSKZ_VCHR.
            e.Graphics.DrawString("1 戒烟     2 健康饮酒     3 饮食     4 锻炼 ", m_fotContentFont, m_slbBrush, textRectangle, sfr);

            m_intTop = m_intTop + 25;
            textRectangle.X = 90;
            textRectangle.Width = 350;
            textRectangle.Y = m_intTop - 45;
            textRectangle.X = -45;
            e.Graphics.DrawString("3 建议复查", m_fotContentFont, m_slbBrush, textRectangle, sfr);

            e.Graphics.DrawLine(m_GridPen, 440, m_intTop, 440, m_intTop + 25);
            textRectangle.X = 440;
            textRectangle.Width = 347;
            e.Graphics.DrawString("5 减体重(目标 ____________________________)", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            // The weight target m_strJTZMB_VCHR prints only when flag index 4 is '1', the same
            // flag that marks digit 5 in the boxes above.
            if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR != null)
            {
                if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR[4] == '1')
                {
                    // X = 470 centers the answer at 470 + 347/2 = 643.5, 30 units right of the
                    // caption's center.
                    textRectangle.X = 470;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strJTZMB_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
                }
            }

            m_intTop = m_intTop + 25;
            textRectangle.X = 90;
            textRectangle.Width = 350;
            textRectangle.Y = m_intTop - 45;
            textRectangle.X = -45;
            e.Graphics.DrawString("4 建议复诊", m_fotContentFont, m_slbBrush, textRectangle, sfr);

            e.Graphics.DrawLine(m_GridPen, 440, m_intTop, 440, m_intTop + 25);
            textRectangle.X = 440;
            textRectangle.Width = 347;
            e.Graphics.DrawString("6 建议疫苗接种 ____________________________", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR != null)
            {
                // Flag index 5 both marks box 6 above and lets m_strJYJZYM_VCHR print here.
                if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR[5] == '1')
                {
                    textRectangle.X = 470;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strJYJZYM_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
                }
            }

            m_intTop = m_intTop + 25;
            textRectangle.X = 90;
            textRectangle.Width = 350;
            textRectangle.Y = m_intTop - 45;
            // The guidance check boxes sit on the bottom-left line, centered at x = 220 + 175 =
            // 395, y = 667.5, below the options 1 to 4 listed above them.
            textRectangle.X = 220;
            e.Graphics.DrawString("□/□/□/□", m_fotContentFont, m_slbBrush, textRectangle, sfr);

            // m_strJKZD_VCHR follows the same '1' flag rule and is read at indexes 0 to 3, so a
            // non-null value needs at least four characters. Its digits are centered at 363, 385,
            // 405 and 427 (X of 188, 210, 230 and 252, plus 175), with steps of 22, 20 and 22.
            if (m_objCurrentRecordContent.m_strJKZD_VCHR != null)
            {
                if (m_objCurrentRecordContent.m_strJKZD_VCHR[0] == '1')
                {
                    textRectangle.X = 188;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, textRectangle, sfr);
                }
                if (m_objCurrentRecordContent.m_strJKZD_VCHR[1] == '1')
                {
                    textRectangle.X = 210;
                    e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, textRectangle, sfr);
                }
                if (m_objCurrentRecordContent.m_strJKZD_VCHR[2] == '1')
                {
                    textRectangle.X = 230;
                    e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, textRectangle, sfr);
                }
                if (m_objCurrentRecordContent.m_strJKZD_VCHR[3] == '1')
                {
                    textRectangle.X = 252;
                    e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, textRectangle, sfr);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            }

            e.Graphics.DrawLine(m_GridPen, 440, m_intTop, 440, m_intTop + 25);
            textRectangle.X = 440;
            textRectangle.Width = 347;
            // The "other" item occupies y=650..675, the last line of the guidance section.
            e.Graphics.DrawString("7 其他 ____________________________________", m_fotContentFont, m_slbBrush, textRectangle, sfr);
            if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR != null)
            {
                // Flag index 6 of m_strWXYSKZ_VCHR has no box in the digit row. It only lets the
                // free text m_strWXYSKZQT_VCHR print, centered at x=643.5 like the other answers.
                if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR[6] == '1')
                {
                    textRectangle.X = 470;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strWXYSKZQT_VCHR, m_fotContentFont, m_slbBrush, textRectangle, sfr);
                }
            }
        }
    }
}
