/*
 * Paints page three of the health record card straight onto the print Graphics as one fixed grid,
 * 747 wide and 576 high, with four stacked sections: main medication, non-programme vaccination
 * history, health evaluation and health guidance. One running value, iReferenceHeight, holds the
 * top of the current row. Each section moves it down by 25 per row (50 for the medication header),
 * so the sections must be drawn in this order for their rules to meet. One RectangleF and one
 * StringFormat are reused for every piece of text, so each block resets X, Width, Y and sometimes
 * Height, and any switch to left alignment is undone at once. Data comes from the medication list,
 * the vaccination list and the current record's evaluation and guidance fields, and absent entries
 * print as blank cells.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor;
using Base.Gui;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 健康档案表格记录填写界面中的P3纸打印类
    /// </summary>
    public partial class clsCheckUpRecordPrintTool_CS : infPrintTool
    {
       

        /// <summary>
        /// 打印健康档案卡的第3页
        /// </summary>
        private void m_mthPrintPageSub3(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Every position on this page is absolute and derived from this one value, so changing
            // it shifts the whole grid. After the next step the grid starts at y = 100.
            int iReferenceHeight = 80;
          
            #region 主要用药情况
          
            iReferenceHeight += 20;
            // Outer border runs from x 40 to 787 and from y 100 to 676. Inner lines are drawn only
            // between cells, so this rectangle alone gives the page its left, right, top and
            // bottom edges. The guidance section ends at 675, which is one unit above its lower
            // side.
            e.Graphics.DrawRectangle(m_GridPen, new System.Drawing.Rectangle(40, iReferenceHeight, 747, 576));

            // This single format is shared by every DrawString below. Blocks that print filled-in
            // text switch it to Near and must set Center back, or every later label would come out
            // left-aligned.
            StringFormat sfrCenter;
            sfrCenter = new StringFormat();
            //水平、垂直居中
            sfrCenter.Alignment = StringAlignment.Center;
            sfrCenter.LineAlignment = StringAlignment.Center;

            // This text box is reused for the whole page. Its Height is overwritten before the
            // first draw and is changed only at section labels, so later rows inherit whatever the
            // last section set.
            RectangleF rfTemp = new RectangleF();
            rfTemp.Height = 25.0F;

            // strTemp is only used for the digit drawn in the health evaluation check box further
            // down.
            string strTemp = null;
            string medicineNumber = null;

            // The section label fills the 50-wide left column for the whole medication block. The
            // 50-high header plus six rows of 25 gives 200, which is why the label box and the
            // divider at x 90 are both 200 high.
            rfTemp.X = 40.0F;
            rfTemp.Width = 50.0F;
            rfTemp.Y = iReferenceHeight;
            rfTemp.Height = 200f;
            e.Graphics.DrawString("主要\n\n用药\n\n情况", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            e.Graphics.DrawLine(m_GridPen, 90, iReferenceHeight, 90, iReferenceHeight + 200);

            // The header row is 50 high. Its column edges at 90, 240, 390, 490, 590 and 787 are
            // repeated in all six data rows, so moving one edge means changing the matching X and
            // Width in each row.
            rfTemp.X = 90.0F;
            rfTemp.Width = 150.0F;
            // This Height of 50 is not reset by the data rows, and their Y offset of -10 is chosen
            // against it. The text centre lands at top - 10 + 25 = top + 15, inside each 25-high
            // row.
            rfTemp.Height = 50f;
            rfTemp.Y = iReferenceHeight;
            e.Graphics.DrawString("药物名称", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            e.Graphics.DrawLine(m_GridPen, 240, iReferenceHeight, 240, iReferenceHeight + 50);

            rfTemp.X = 240.0F;
            rfTemp.Width = 150.0F;
            e.Graphics.DrawString("用法", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            e.Graphics.DrawLine(m_GridPen, 390, iReferenceHeight, 390, iReferenceHeight + 50);

            rfTemp.X = 390.0F;
            rfTemp.Width = 100.0F;
            e.Graphics.DrawString("用量", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            e.Graphics.DrawLine(m_GridPen, 490, iReferenceHeight, 490, iReferenceHeight + 50);

            rfTemp.X = 490.0F;
            rfTemp.Width = 100.0F;
            e.Graphics.DrawString("用药时间", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            e.Graphics.DrawLine(m_GridPen, 590, iReferenceHeight, 590, iReferenceHeight + 50);

            rfTemp.X = 590.0F;
            rfTemp.Width = 197.0F;
            // The last column spans 590 + 197 = 787, the right border. The two-line label relies
            // on the 50-high header to fit.
            e.Graphics.DrawString("服药依从性\n1 规律 2 间断 3 不服药", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            // Data rows start at y 150.
            iReferenceHeight += 50;
#region
            // Each row opens with a rule across the data columns only. The label column to the
            // left stays one undivided cell.
            e.Graphics.DrawLine(m_GridPen, 90, iReferenceHeight, 787, iReferenceHeight);

            rfTemp.X = 90.0F;
            rfTemp.Width = 150.0F;
            // The X of 90 is replaced at once. With X = 25 and width 150, the row number is
            // centred at x 100, near the left edge of the name column, while the drug name is
            // centred at 90 + 75 = 165.
            rfTemp.Y = (iReferenceHeight - 10);
            rfTemp.X = 25.0F;
            e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);

            // Each cell checks Count first, so a list with fewer than six entries leaves the
            // remaining rows blank, and entries past index 5 are never printed. A null field
            // prints as blank through the ?? fallback.
            if (m_lstMainUseMedicine.Count > 0)
            {
                rfTemp.X = 90.0F;
              
                e.Graphics.DrawString(m_lstMainUseMedicine[0].m_strMEDICATION_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }
            else
            {
                // Drawing an empty string puts nothing on the page. These else branches only
                // mirror the filled case and leave the cell empty.
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }


            // The column divider is drawn only for this row's 25 units. The six stacked pieces,
            // together with the header divider, form one continuous line.
            e.Graphics.DrawLine(m_GridPen, 240, iReferenceHeight, 240, iReferenceHeight + 25);

            rfTemp.X = 240.0F;
            rfTemp.Width = 150.0F;
            // This blank draw has no visible effect. The usage text drawn next uses the same box,
            // centred at x 315.
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
           

            if (m_lstMainUseMedicine.Count > 0)
            {
              
                e.Graphics.DrawString(m_lstMainUseMedicine[0].m_strUSAGE_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }

            e.Graphics.DrawLine(m_GridPen, 390, iReferenceHeight, 390, iReferenceHeight + 25);

            // Dosage column from 390 to 490, with its text centred at x 440.
            rfTemp.X = 390.0F;
            rfTemp.Width = 100.0F;

            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            if (m_lstMainUseMedicine.Count > 0)
            {
               
                e.Graphics.DrawString(m_lstMainUseMedicine[0].m_strDOSAGE_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }

            e.Graphics.DrawLine(m_GridPen, 490, iReferenceHeight, 490, iReferenceHeight + 25);

            // Time column from 490 to 590, with its text centred at x 540.
            rfTemp.X = 490.0F;
            rfTemp.Width = 100.0F;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            if (m_lstMainUseMedicine.Count > 0)
            {
                
                e.Graphics.DrawString(m_lstMainUseMedicine[0].m_strTIME_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }


            e.Graphics.DrawLine(m_GridPen, 590, iReferenceHeight, 590, iReferenceHeight + 25);

            rfTemp.X = 590.0F;
            rfTemp.Width = 197.0F;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            // Compliance text is drawn only when the field is non-null. A null field leaves the
            // cell empty, the same result as the no-entry branch.
            if (m_lstMainUseMedicine.Count > 0)
            {
                if (m_lstMainUseMedicine[0].m_strCOMPLIANCE_VCHR != null)
                {
                    
                    e.Graphics.DrawString(m_lstMainUseMedicine[0].m_strCOMPLIANCE_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }

            // Moves to the next row. Row 2 starts at 175, and after the sixth row the value
            // reaches 150 + 6 × 25 = 300.
            iReferenceHeight += 25;


            e.Graphics.DrawLine(m_GridPen, 90, iReferenceHeight, 787, iReferenceHeight);

            rfTemp.X = 90.0F;
            rfTemp.Width = 150.0F;
            rfTemp.Y = (iReferenceHeight - 10);
            rfTemp.X = 25.0F;
            // Row 2, top at 175, prints list index 1 only when Count > 1.
            e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);

            if (m_lstMainUseMedicine.Count > 1)
            {
                rfTemp.X = 90.0F;

                e.Graphics.DrawString(m_lstMainUseMedicine[1].m_strMEDICATION_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }


            // The divider pieces for row 2 run from 175 to 200.
            e.Graphics.DrawLine(m_GridPen, 240, iReferenceHeight, 240, iReferenceHeight + 25);

            rfTemp.X = 240.0F;
            rfTemp.Width = 150.0F;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            
            if (m_lstMainUseMedicine.Count > 1)
            {
               
                e.Graphics.DrawString(m_lstMainUseMedicine[1].m_strUSAGE_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }

            e.Graphics.DrawLine(m_GridPen, 390, iReferenceHeight, 390, iReferenceHeight + 25);

            rfTemp.X = 390.0F;
            rfTemp.Width = 100.0F;

            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            if (m_lstMainUseMedicine.Count > 1)
            {
                
                e.Graphics.DrawString(m_lstMainUseMedicine[1].m_strDOSAGE_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }

            e.Graphics.DrawLine(m_GridPen, 490, iReferenceHeight, 490, iReferenceHeight + 25);

            rfTemp.X = 490.0F;
            rfTemp.Width = 100.0F;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
         
            if (m_lstMainUseMedicine.Count > 1)
            {
                
                e.Graphics.DrawString(m_lstMainUseMedicine[1].m_strTIME_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }


            e.Graphics.DrawLine(m_GridPen, 590, iReferenceHeight, 590, iReferenceHeight + 25);

            rfTemp.X = 590.0F;
            rfTemp.Width = 197.0F;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            // The compliance rule for row 2 matches row 1: a null field prints nothing.
            if (m_lstMainUseMedicine.Count > 1)
            {
                if (m_lstMainUseMedicine[1].m_strCOMPLIANCE_VCHR != null)
                {
                    
                    e.Graphics.DrawString(m_lstMainUseMedicine[1].m_strCOMPLIANCE_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }


            // Row 3 starts at 200.
            iReferenceHeight += 25;

            e.Graphics.DrawLine(m_GridPen, 90, iReferenceHeight, 787, iReferenceHeight);

            rfTemp.X = 90.0F;
            rfTemp.Width = 150.0F;
            rfTemp.Y = (iReferenceHeight - 10);
            rfTemp.X = 25.0F;
            // Row 3 prints list index 2 only when Count > 2.
            e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            if (m_lstMainUseMedicine.Count > 2)
            {
                rfTemp.X = 90.0F;
               
                e.Graphics.DrawString(m_lstMainUseMedicine[2].m_strMEDICATION_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }

            e.Graphics.DrawLine(m_GridPen, 240, iReferenceHeight, 240, iReferenceHeight + 25);

            rfTemp.X = 240.0F;
            rfTemp.Width = 150.0F;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
          
            if (m_lstMainUseMedicine.Count > 2)
            {
               
                e.Graphics.DrawString(m_lstMainUseMedicine[2].m_strUSAGE_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }

            e.Graphics.DrawLine(m_GridPen, 390, iReferenceHeight, 390, iReferenceHeight + 25);

            rfTemp.X = 390.0F;
            rfTemp.Width = 100.0F;

            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            if (m_lstMainUseMedicine.Count > 2)
            {
                
                e.Graphics.DrawString(m_lstMainUseMedicine[2].m_strDOSAGE_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }

            e.Graphics.DrawLine(m_GridPen, 490, iReferenceHeight, 490, iReferenceHeight + 25);

            rfTemp.X = 490.0F;
            rfTemp.Width = 100.0F;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            if (m_lstMainUseMedicine.Count > 2)
            {
              
                e.Graphics.DrawString(m_lstMainUseMedicine[2].m_strTIME_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }


            e.Graphics.DrawLine(m_GridPen, 590, iReferenceHeight, 590, iReferenceHeight + 25);

            rfTemp.X = 590.0F;
            rfTemp.Width = 197.0F;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            if (m_lstMainUseMedicine.Count > 2)
            {
                if (m_lstMainUseMedicine[2].m_strCOMPLIANCE_VCHR != null)
                {
                  
                    e.Graphics.DrawString(m_lstMainUseMedicine[2].m_strCOMPLIANCE_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }

            // Row 4 starts at 225.
            iReferenceHeight += 25;

            e.Graphics.DrawLine(m_GridPen, 90, iReferenceHeight, 787, iReferenceHeight);

            rfTemp.X = 90.0F;
            rfTemp.Width = 150.0F;
            rfTemp.Y = (iReferenceHeight - 10);
            rfTemp.X = 25.0F;
            // Row 4 prints list index 3 only when Count > 3.
            e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            if (m_lstMainUseMedicine.Count > 3)
            {
                rfTemp.X = 90.0F;
               
                e.Graphics.DrawString(m_lstMainUseMedicine[3].m_strMEDICATION_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }

            e.Graphics.DrawLine(m_GridPen, 240, iReferenceHeight, 240, iReferenceHeight + 25);

            rfTemp.X = 240.0F;
            rfTemp.Width = 150.0F;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
           
            if (m_lstMainUseMedicine.Count > 3)
            {
               
                e.Graphics.DrawString(m_lstMainUseMedicine[3].m_strUSAGE_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }

            e.Graphics.DrawLine(m_GridPen, 390, iReferenceHeight, 390, iReferenceHeight + 25);

            rfTemp.X = 390.0F;
            rfTemp.Width = 100.0F;

            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            if (m_lstMainUseMedicine.Count > 3)
            {
               
                e.Graphics.DrawString(m_lstMainUseMedicine[3].m_strDOSAGE_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }

            e.Graphics.DrawLine(m_GridPen, 490, iReferenceHeight, 490, iReferenceHeight + 25);

            rfTemp.X = 490.0F;
            rfTemp.Width = 100.0F;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            if (m_lstMainUseMedicine.Count > 3)
            {
                
                e.Graphics.DrawString(m_lstMainUseMedicine[3].m_strTIME_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }


            e.Graphics.DrawLine(m_GridPen, 590, iReferenceHeight, 590, iReferenceHeight + 25);

            rfTemp.X = 590.0F;
            rfTemp.Width = 197.0F;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            if (m_lstMainUseMedicine.Count > 3)
            {
                if (m_lstMainUseMedicine[3].m_strCOMPLIANCE_VCHR != null)
                {
                   
                    e.Graphics.DrawString(m_lstMainUseMedicine[3].m_strCOMPLIANCE_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }

            // Row 5 starts at 250.
            iReferenceHeight += 25;

            e.Graphics.DrawLine(m_GridPen, 90, iReferenceHeight, 787, iReferenceHeight);

            rfTemp.X = 90.0F;
            rfTemp.Width = 150.0F;
            rfTemp.Y = (iReferenceHeight - 10);
            rfTemp.X = 25.0F;
            // Row 5 prints list index 4 only when Count > 4.
            e.Graphics.DrawString("5", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            if (m_lstMainUseMedicine.Count > 4)
            {
                rfTemp.X = 90.0F;
              
                e.Graphics.DrawString(m_lstMainUseMedicine[4].m_strMEDICATION_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }

            e.Graphics.DrawLine(m_GridPen, 240, iReferenceHeight, 240, iReferenceHeight + 25);

            rfTemp.X = 240.0F;
            rfTemp.Width = 150.0F;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            
            if (m_lstMainUseMedicine.Count > 4)
            {
               
                e.Graphics.DrawString(m_lstMainUseMedicine[4].m_strUSAGE_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }

            e.Graphics.DrawLine(m_GridPen, 390, iReferenceHeight, 390, iReferenceHeight + 25);

            rfTemp.X = 390.0F;
            rfTemp.Width = 100.0F;

            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            if (m_lstMainUseMedicine.Count > 4)
            {
              
                e.Graphics.DrawString(m_lstMainUseMedicine[4].m_strDOSAGE_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }

            e.Graphics.DrawLine(m_GridPen, 490, iReferenceHeight, 490, iReferenceHeight + 25);

            rfTemp.X = 490.0F;
            rfTemp.Width = 100.0F;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            if (m_lstMainUseMedicine.Count > 4)
            {
                
                e.Graphics.DrawString(m_lstMainUseMedicine[4].m_strTIME_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }


            e.Graphics.DrawLine(m_GridPen, 590, iReferenceHeight, 590, iReferenceHeight + 25);

            rfTemp.X = 590.0F;
            rfTemp.Width = 197.0F;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            if (m_lstMainUseMedicine.Count > 4)
            {
                if (m_lstMainUseMedicine[4].m_strCOMPLIANCE_VCHR != null)
                {
                    
                    e.Graphics.DrawString(m_lstMainUseMedicine[4].m_strCOMPLIANCE_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }

            // Row 6 starts at 275.
            iReferenceHeight += 25;

            e.Graphics.DrawLine(m_GridPen, 90, iReferenceHeight, 787, iReferenceHeight);

            rfTemp.X = 90.0F;
            rfTemp.Width = 150.0F;
            rfTemp.Y = (iReferenceHeight - 10);
            rfTemp.X = 25.0F;
            // Row 6 prints list index 5 only when Count > 5. It is the last medication row, so a
            // sixth entry is the highest one shown.
            e.Graphics.DrawString("6", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            if (m_lstMainUseMedicine.Count > 5)
            {
                rfTemp.X = 90.0F;
                
                e.Graphics.DrawString(m_lstMainUseMedicine[5].m_strMEDICATION_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }

            e.Graphics.DrawLine(m_GridPen, 240, iReferenceHeight, 240, iReferenceHeight + 25);

            rfTemp.X = 240.0F;
            rfTemp.Width = 150.0F;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
           
            if (m_lstMainUseMedicine.Count > 5)
            {
               
                e.Graphics.DrawString(m_lstMainUseMedicine[5].m_strUSAGE_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }

            e.Graphics.DrawLine(m_GridPen, 390, iReferenceHeight, 390, iReferenceHeight + 25);

            rfTemp.X = 390.0F;
            rfTemp.Width = 100.0F;

            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            if (m_lstMainUseMedicine.Count > 5)
            {
               
                e.Graphics.DrawString(m_lstMainUseMedicine[5].m_strDOSAGE_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }

            e.Graphics.DrawLine(m_GridPen, 490, iReferenceHeight, 490, iReferenceHeight + 25);

            rfTemp.X = 490.0F;
            rfTemp.Width = 100.0F;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            if (m_lstMainUseMedicine.Count > 5)
            {
                
                e.Graphics.DrawString(m_lstMainUseMedicine[5].m_strTIME_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }


            e.Graphics.DrawLine(m_GridPen, 590, iReferenceHeight, 590, iReferenceHeight + 25);

            rfTemp.X = 590.0F;
            rfTemp.Width = 197.0F;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            if (m_lstMainUseMedicine.Count > 5)
            {
                if (m_lstMainUseMedicine[5].m_strCOMPLIANCE_VCHR != null)
                {
                   
                    e.Graphics.DrawString(m_lstMainUseMedicine[5].m_strCOMPLIANCE_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }

            // Ends at 300, the bottom of the 200-high medication label.
            iReferenceHeight += 25;
#endregion
            #endregion
            // A full-width rule at y 300 closes the medication block and opens the vaccination
            // block.
            e.Graphics.DrawLine(m_GridPen, 40, iReferenceHeight, 787, iReferenceHeight);


            rfTemp.X = 40.0F;
            rfTemp.Width = 50.0F;
            rfTemp.Y = iReferenceHeight;
            // The label column here is 100 high: one header row plus three data rows of 25. This
            // Height of 100 is not reset below, and it stays in effect through the vaccination
            // header and rows.
            rfTemp.Height = 100f;
            e.Graphics.DrawString("非免\n疫规\n划预\n防接\n种史", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            e.Graphics.DrawLine(m_GridPen, 90, iReferenceHeight, 90, iReferenceHeight + 100);

            rfTemp.X = 90.0F;
            rfTemp.Width = 150.0F;
            // The Y offset of -32 is set against Height 100. It centres the text at top - 32 + 50
            // = top + 18, inside the 25-high header from 300 to 325.
            rfTemp.Y = (iReferenceHeight - 32);
            e.Graphics.DrawString("名称", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            e.Graphics.DrawLine(m_GridPen, 240, iReferenceHeight, 240, iReferenceHeight + 25);

            rfTemp.X = 240.0F;
            rfTemp.Width = 150.0F;
            e.Graphics.DrawString("接种日期", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            e.Graphics.DrawLine(m_GridPen, 390, iReferenceHeight, 390, iReferenceHeight + 25);

            rfTemp.X = 390.0F;
            // The institution column spans from 390 to 787 (397 wide), so this block has only two
            // inner dividers.
            rfTemp.Width = 397.0F;
            e.Graphics.DrawString("接种机构", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);

            #region 非免疫规划
            #region 第一行

            // The first vaccination row starts at 325.
            iReferenceHeight += 25;


            e.Graphics.DrawLine(m_GridPen, 90, iReferenceHeight, 787, iReferenceHeight);

            rfTemp.X = 90.0F;
            rfTemp.Width = 150.0F;
            rfTemp.Y = (iReferenceHeight - 32);
            // This is the same X trick as in the medication rows. The row number is centred at x
            // 100 and the vaccine name at 165.
            rfTemp.X = 25.0F;
            e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            // Only indexes 0 to 2 are ever read, so at most three vaccinations print, and a
            // shorter list leaves rows blank.
            if (m_lstUnLayOutVaccinate.Count > 0)
            {
                rfTemp.X = 90.0F;
              
                e.Graphics.DrawString(m_lstUnLayOutVaccinate[0].m_strNAME_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }



            e.Graphics.DrawLine(m_GridPen, 240, iReferenceHeight, 240, iReferenceHeight + 25);

            rfTemp.X = 240.0F;
            rfTemp.Width = 150.0F;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
           
            if (m_lstUnLayOutVaccinate.Count > 0)
            {
              
                // The date is formatted with ToShortDateString, so its layout follows the current
                // culture of the printing thread.
                e.Graphics.DrawString(m_lstUnLayOutVaccinate[0].m_dtmDATE_DAT.ToShortDateString() ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }



            e.Graphics.DrawLine(m_GridPen, 390, iReferenceHeight, 390, iReferenceHeight + 25);

            rfTemp.X = 390.0F;
            rfTemp.Width = 397.0F;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            if (m_lstUnLayOutVaccinate.Count > 0)
            {
              
                // The institution name is centred across the wide column at x 588.5.
                e.Graphics.DrawString(m_lstUnLayOutVaccinate[0].m_strHJALRIRIANAME_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }



            #endregion
            #region 第二行
            // The second vaccination row starts at 350 and reads index 1.
            iReferenceHeight += 25;

            e.Graphics.DrawLine(m_GridPen, 90, iReferenceHeight, 787, iReferenceHeight);

            rfTemp.X = 90.0F;
            rfTemp.Width = 150.0F;
            rfTemp.Y = (iReferenceHeight - 32);
            rfTemp.X = 25.0F;
            e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            if (m_lstUnLayOutVaccinate.Count > 1)
            {
                rfTemp.X = 90.0F;
               
                e.Graphics.DrawString(m_lstUnLayOutVaccinate[1].m_strNAME_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }



            e.Graphics.DrawLine(m_GridPen, 240, iReferenceHeight, 240, iReferenceHeight + 25);

            rfTemp.X = 240.0F;
            rfTemp.Width = 150.0F;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
           
            if (m_lstUnLayOutVaccinate.Count > 1)
            {
               
                e.Graphics.DrawString(m_lstUnLayOutVaccinate[1].m_dtmDATE_DAT.ToShortDateString() ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }


            e.Graphics.DrawLine(m_GridPen, 390, iReferenceHeight, 390, iReferenceHeight + 25);

            rfTemp.X = 390.0F;
            rfTemp.Width = 397.0F;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            if (m_lstUnLayOutVaccinate.Count > 1)
            {
              
                e.Graphics.DrawString(m_lstUnLayOutVaccinate[1].m_strHJALRIRIANAME_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }




            #endregion
            #region 第三行

            // The third vaccination row starts at 375 and reads index 2.
            iReferenceHeight += 25;

            e.Graphics.DrawLine(m_GridPen, 90, iReferenceHeight, 787, iReferenceHeight);

            rfTemp.X = 90.0F;
            rfTemp.Width = 150.0F;
            rfTemp.Y = (iReferenceHeight - 32);
            rfTemp.X = 25.0F;
            e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            if (m_lstUnLayOutVaccinate.Count > 2)
            {
                rfTemp.X = 90.0F;
               
                e.Graphics.DrawString(m_lstUnLayOutVaccinate[2].m_strNAME_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }



            e.Graphics.DrawLine(m_GridPen, 240, iReferenceHeight, 240, iReferenceHeight + 25);

            rfTemp.X = 240.0F;
            rfTemp.Width = 150.0F;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            
            if (m_lstUnLayOutVaccinate.Count > 2)
            {
               
                e.Graphics.DrawString(m_lstUnLayOutVaccinate[2].m_dtmDATE_DAT.ToShortDateString() ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }



            e.Graphics.DrawLine(m_GridPen, 390, iReferenceHeight, 390, iReferenceHeight + 25);

            rfTemp.X = 390.0F;
            rfTemp.Width = 397.0F;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            if (m_lstUnLayOutVaccinate.Count > 2)
            {
               
                e.Graphics.DrawString(m_lstUnLayOutVaccinate[2].m_strHJALRIRIANAME_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }



            #endregion
            #endregion

            // Moves to 400, which closes the 100-high vaccination label from 300 to 400.
            iReferenceHeight += 25;

            #region 健康评价
            //健康评价
            e.Graphics.DrawLine(m_GridPen, 40, iReferenceHeight, 787, iReferenceHeight);

            rfTemp.X = 40.0F;
            rfTemp.Width = 50.0F;
            rfTemp.Y = iReferenceHeight;
            // The evaluation label is 150 high, covering six rows of 25 from 400 to 550.
            rfTemp.Height = 150f;
            e.Graphics.DrawString("健康\n\n评价", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            e.Graphics.DrawLine(m_GridPen, 90, iReferenceHeight, 90, iReferenceHeight + 150);


            // strTemp is cleared so the check box below starts blank.
            strTemp = string.Empty;
            rfTemp.X = 90.0F;
           rfTemp.Width = 670.0F;
           rfTemp.Y = (iReferenceHeight - 60);
            // Y offset -60 with Height 150 puts the text centre at 400 - 60 + 75 = 415 in the row
            // from 400 to 425. X = -195 with width 670 centres the text at x 140. The box reaches
            // past the left of the page, but with Center alignment only its centre decides where
            // the text lands.
            rfTemp.X = -195.0F;
            e.Graphics.DrawString("1 体检无异常", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);


           
            // A 27-wide box from 760 to 787 puts the check box against the right border. The
            // chosen option number is drawn in the same box, so it sits on top of the □.
            rfTemp.X = 760.0F;
            rfTemp.Width = 27.0F;
            //体检没有异常
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            // The mapping is: 0 gives blank, 1 gives "1" and 2 gives "2". Any other value leaves
            // strTemp as the empty string set above, so nothing is drawn over the box.
            if (m_objCurrentRecordContent.m_intJKPJ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intJKPJ_INT == 1)
                {
                    strTemp = "1";
                }
                if (m_objCurrentRecordContent.m_intJKPJ_INT == 2)
                {
                    strTemp = "2";
                }
            }
            else
            {
                strTemp = "";
            }
            e.Graphics.DrawString(strTemp ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter); 

            // The "2" option row starts at 425. X -225 with width 697 centres its label at x
            // 123.5, and Y 365 centres it at 440.
            iReferenceHeight += 25;

            rfTemp.X = 90.0F;
            rfTemp.Width = 697.0F;
            rfTemp.Y = (iReferenceHeight - 60);
            rfTemp.X = -225F;
            e.Graphics.DrawString("2 有异常", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);

            iReferenceHeight += 25;

            // The first abnormality row starts at 450.
            rfTemp.X = 90.0F;
            rfTemp.Width = 697.0F;
            rfTemp.Y = (iReferenceHeight - 57);
            rfTemp.X = -105.0F;
            // Y offset -57 centres the text at 450 - 57 + 75 = 468. X -105 centres the underscored
            // label at x 243.5.
            e.Graphics.DrawString("异常 1 __________________________________", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            // Free text prints only when the evaluation value is 2. A record marked 0 or 1 leaves
            // these underlines empty even if text is stored.
            if (m_objCurrentRecordContent.m_intJKPJ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intJKPJ_INT == 2)
                {
                    // The text starts at x 140 with Near alignment, so it begins on the underline
                    // instead of being centred in the 697-wide box. Center is set back right after
                    // because the format is shared with every later draw.
                    rfTemp.X = 140f;
                    sfrCenter.Alignment = StringAlignment.Near;
                    sfrCenter.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strYC1_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
                    sfrCenter.Alignment = StringAlignment.Center;
                    sfrCenter.LineAlignment = StringAlignment.Center;
                }
            }
            iReferenceHeight += 25;

            rfTemp.X = 90.0F;
            rfTemp.Width = 697.0F;
            rfTemp.Y = (iReferenceHeight - 57);
            rfTemp.X = -105.0F;
            // The second abnormality line, at 475 to 500, is filled from m_strYC2_VCHR under the
            // same rule.
            e.Graphics.DrawString("异常 2 __________________________________", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            if (m_objCurrentRecordContent.m_intJKPJ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intJKPJ_INT == 2)
                {
                    rfTemp.X = 140f;
                    sfrCenter.Alignment = StringAlignment.Near;
                    sfrCenter.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strYC2_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
                    sfrCenter.Alignment = StringAlignment.Center;
                    sfrCenter.LineAlignment = StringAlignment.Center;
                }
            }

            iReferenceHeight += 25;

            rfTemp.X = 90.0F;
            rfTemp.Width = 697.0F;
            rfTemp.Y = (iReferenceHeight - 57);
            rfTemp.X = -105.0F;
            // The third abnormality line, at 500 to 525, is filled from m_strYC3_VCHR.
            e.Graphics.DrawString("异常 3 __________________________________", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            if (m_objCurrentRecordContent.m_intJKPJ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intJKPJ_INT == 2)
                {
                    rfTemp.X = 140F;
                    sfrCenter.Alignment = StringAlignment.Near;
                    sfrCenter.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strYC3_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
                    sfrCenter.Alignment = StringAlignment.Center;
                    sfrCenter.LineAlignment = StringAlignment.Center;
                }
            }

            iReferenceHeight += 25;

            rfTemp.X = 90.0F;
            rfTemp.Width = 697.0F;
            rfTemp.Y = (iReferenceHeight - 57);
            rfTemp.X = -105.0F;
            // The fourth abnormality line, at 525 to 550, is filled from m_strYC4_VCHR.
            e.Graphics.DrawString("异常 4 __________________________________", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            if (m_objCurrentRecordContent.m_intJKPJ_INT != 0)
            {
                if (m_objCurrentRecordContent.m_intJKPJ_INT == 2)
                {
                    rfTemp.X = 140f;
                    sfrCenter.Alignment = StringAlignment.Near;
                    sfrCenter.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strYC4_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
                    sfrCenter.Alignment = StringAlignment.Center;
                    sfrCenter.LineAlignment = StringAlignment.Center;
                }
            }

            // Moves to 550, the end of the 150-high evaluation block.
            iReferenceHeight += 25;
#endregion
            #region 健康指导
            e.Graphics.DrawLine(m_GridPen, 40, iReferenceHeight, 787, iReferenceHeight);

            rfTemp.X = 40.0F;
            rfTemp.Width = 50.0F;
            rfTemp.Y = iReferenceHeight;
            // The guidance label is 125 high, covering five rows of 25 from 550 to 675. No
            // horizontal rules divide these rows.
            rfTemp.Height = 125f;
            e.Graphics.DrawString("健\n康\n指\n导", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            e.Graphics.DrawLine(m_GridPen, 90, iReferenceHeight, 90, iReferenceHeight + 125);

            rfTemp.X = 90.0F;
            rfTemp.Width = 350.0F;
            rfTemp.Y = (iReferenceHeight - 45);
            // The left column from 90 to 440 lists guidance options. Y offset -45 with Height 125
            // centres text at top + 17.5, and X -45 with width 350 centres it at x 130.
            rfTemp.X = -45f;

            e.Graphics.DrawString("1 定期随访", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            // The divider at x 440 is drawn once per row, and the five pieces make one line from
            // 550 to 675.
            e.Graphics.DrawLine(m_GridPen, 440, iReferenceHeight, 440, iReferenceHeight + 25);

            rfTemp.X = 440.0F;
            rfTemp.Width = 347.0F;
            // The right column from 440 to 787 holds the risk-factor list, centred at x 613.5. The
            // six □ in this label are where the selected option digits are drawn below.
            e.Graphics.DrawString("危险因素控制：              □/□/□/□/□/□", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            // m_strWXYSKZ_VCHR is read as one flag per character, where '1' means selected. The
            // character at position i puts digit i + 1 into box i. Later rows also read index 6,
            // so a non-null value must be at least seven characters, or indexing throws
            // IndexOutOfRangeException.
            if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR != null)
            {
                if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR[0] == '1')
                {
                    // The digit boxes step by 22, giving centres at 488 + 173.5 = 661.5, then
                    // 683.5, 705.5, 727.5, 749.5 and 771.5. Whether they line up with the □ glyphs
                    // depends on how wide the content font draws the label.
                    rfTemp.X = 488;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
                }
                if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR[1] == '1')
                {
                    rfTemp.X = 510;
                    e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
                }
                if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR[2] == '1')
                {
                    rfTemp.X = 532;
                    e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
                }
                if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR[3] == '1')
                {
                    rfTemp.X = 554;
                    e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
                }
                if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR[4] == '1')
                {
                    rfTemp.X = 576;
                    e.Graphics.DrawString("5", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
                }
                if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR[5] == '1')
                {
                    rfTemp.X = 598;
                    e.Graphics.DrawString("6", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
                }
            }
            else
            {
                // A null flag string leaves all six boxes empty.
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }






            // The second guidance row starts at 575.
            iReferenceHeight += 25;

            rfTemp.X = 90.0F;
            rfTemp.Width = 350.0F;
            rfTemp.Y = (iReferenceHeight - 45);
            // This label is longer, so X = 7 moves its centre to 7 + 175 = 182.
            rfTemp.X = 7f;

            e.Graphics.DrawString("2 纳入慢性病患者健康管理", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            e.Graphics.DrawLine(m_GridPen, 440, iReferenceHeight, 440, iReferenceHeight + 25);

            rfTemp.X = 440.0F;
            rfTemp.Width = 347.0F;

            // This row is a static list of risk-factor options 1 to 4, and no record data is drawn
            // on it.
            e.Graphics.DrawString("1 戒烟     2 健康饮酒     3 饮食     4 锻炼 ", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);

            // The third guidance row starts at 600.
            iReferenceHeight += 25;

            rfTemp.X = 90.0F;
            rfTemp.Width = 350.0F;
            rfTemp.Y = (iReferenceHeight - 45);
            rfTemp.X = -45f;
            e.Graphics.DrawString("3 建议复查", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            e.Graphics.DrawLine(m_GridPen, 440, iReferenceHeight, 440, iReferenceHeight + 25);

            rfTemp.X = 440.0F;
            rfTemp.Width = 347.0F;

            e.Graphics.DrawString("5 减体重(目标 ____________________________)", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            // Flag index 4, which is option 5 (weight reduction), decides whether the target text
            // is printed. It is drawn left-aligned from x 560 onto the underline, then the shared
            // format is set back to Center.
            if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR != null)
            {
                if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR[4] == '1')
                {
                    rfTemp.X = 560f;
                    sfrCenter.Alignment = StringAlignment.Near;
                    sfrCenter.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strJTZMB_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
                    sfrCenter.Alignment = StringAlignment.Center;
                    sfrCenter.LineAlignment = StringAlignment.Center;
                }
            }

            // The fourth guidance row starts at 625.
            iReferenceHeight += 25;

            rfTemp.X = 90.0F;
            rfTemp.Width = 350.0F;
            rfTemp.Y = (iReferenceHeight - 45);
            rfTemp.X = -45f;

            e.Graphics.DrawString("4 建议复诊", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            e.Graphics.DrawLine(m_GridPen, 440, iReferenceHeight, 440, iReferenceHeight + 25);

            rfTemp.X = 440.0F;
            rfTemp.Width = 347.0F;


            e.Graphics.DrawString("6 建议疫苗接种 ____________________________", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            // Flag index 5, which is option 6, decides whether the recommended vaccine text is
            // printed, left-aligned from x 562.
            if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR != null)
            {
                if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR[5] == '1')
                {
                    rfTemp.X = 562;
                    sfrCenter.Alignment = StringAlignment.Near;
                    sfrCenter.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strJYJZYM_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
                    sfrCenter.Alignment = StringAlignment.Center;
                    sfrCenter.LineAlignment = StringAlignment.Center;
                }
            }

            // The fifth and last guidance row starts at 650 and ends at 675.
            iReferenceHeight += 25;

            rfTemp.X = 90.0F;
            rfTemp.Width = 350.0F;
            rfTemp.Y = (iReferenceHeight - 45);
            // The four check boxes for the guidance options sit at the right of the left column,
            // centred at 220 + 175 = 395.
            rfTemp.X = 220f;
            e.Graphics.DrawString("□/□/□/□", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            // m_strJKZD_VCHR holds one flag per character for guidance options 1 to 4, where '1'
            // means selected, and a non-null value must be at least four characters. The digit
            // centres are X + 175: 363, 385, 405 and 427.
            if (m_objCurrentRecordContent.m_strJKZD_VCHR != null)
            {
                if (m_objCurrentRecordContent.m_strJKZD_VCHR[0] == '1')
                {
                    rfTemp.X = 188f;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
                }
                if (m_objCurrentRecordContent.m_strJKZD_VCHR[1] == '1')
                {
                    rfTemp.X = 210f;
                    e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
                }
                if (m_objCurrentRecordContent.m_strJKZD_VCHR[2] == '1')
                {
                    rfTemp.X = 230f;
                    e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
                }
                if (m_objCurrentRecordContent.m_strJKZD_VCHR[3] == '1')
                {
                    rfTemp.X = 252f;
                    e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            }
            // This closes the x 440 divider for the last row.
            e.Graphics.DrawLine(m_GridPen, 440, iReferenceHeight, 440, iReferenceHeight + 25);

            rfTemp.X = 440.0F;
            rfTemp.Width = 347.0F;


            e.Graphics.DrawString("7 其他 ____________________________________", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
            // Flag index 6, which is option 7 (other), decides whether the free text is printed,
            // left-aligned from x 505. This option has no box among the six on the first guidance
            // row.
            if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR != null)
            {
                if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR[6] == '1')
                {
                    rfTemp.X = 505;
                    sfrCenter.Alignment = StringAlignment.Near;
                    sfrCenter.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strWXYSKZQT_VCHR ?? "", m_fotContentFont, m_slbBrush, rfTemp, sfrCenter);
                    sfrCenter.Alignment = StringAlignment.Center;
                    sfrCenter.LineAlignment = StringAlignment.Center;
                }
            }

            #endregion
        }

    }
}
