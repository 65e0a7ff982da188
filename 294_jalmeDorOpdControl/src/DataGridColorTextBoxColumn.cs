/*
 * Paints a read-only text column of a WinForms DataGrid with alternating row shading. The Paint
 * override swaps in white or WhiteSmoke backgrounds with black text for rows that are not
 * selected. Selected rows keep the brushes the grid passed in. It then hands drawing to the base
 * column.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace jalmeDor.Opd.Control
{
    #region Data Grid Color Text Box Column

    public class DataGridColorTextBoxColumn : DataGridTextBoxColumn
    {
        public DataGridColorTextBoxColumn(System.Data.DataView dv) :base()
        {
          Dv=dv;
        }

        public DataGridColorTextBoxColumn(Color clrfore, Color clrBack, Color clrforeb, Color clrbackb)
        {
            m_clrBack = clrBack;
            m_clrbackb = clrbackb;
            m_clrfore = clrfore;
            m_clrforeb = clrforeb;
            // Disabling the hosted TextBox stops cells in this column from being edited in place.
            TextBox.Enabled = false;
        }

        Color m_clrfore;
        Color m_clrBack;
        Color m_clrforeb;
        Color m_clrbackb;
        DataView Dv;

        protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, System.Windows.Forms.CurrencyManager source, int rowNum, System.Drawing.Brush backBrush, System.Drawing.Brush foreBrush, bool alignToRight)
        {
           
            try
            {
                if (this.DataGridTableStyle.DataGrid.IsSelected(rowNum) == false)
                {
                    // IEEERemainder rounds the quotient to even, so row 3 gives 3 - 2*2 = -1 and
                    // row 4 gives 0. Abs makes odd rows white and even rows, including row 0,
                    // WhiteSmoke.
                    if (Math.Abs(Math.IEEERemainder(rowNum, 2)) > 0)
                    {
                        backBrush = new SolidBrush(Color.White);
                        foreBrush = new SolidBrush(Color.Black);
                    }
                    else
                    {
                        backBrush = new SolidBrush(Color.WhiteSmoke);
                        foreBrush = new SolidBrush(Color.Black);
                    }

                }
                 
            }
            catch { }

            // This runs even if the selection check throws, drawing with whichever brushes were
            // set by then.
            base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
        }
        
    }
    #endregion
}
