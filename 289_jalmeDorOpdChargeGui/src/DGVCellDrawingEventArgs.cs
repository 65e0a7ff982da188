/*
 * Carries what a custom cell-drawing handler needs: the drawing surface, the target rectangle, the
 * cell style and the cell's row and column, all as public fields.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace jalmeDor.Opd.Charge.Gui
{
    public class DGVCellDrawingEventArgs : EventArgs 
    {
        public DGVCellDrawingEventArgs(Graphics g, RectangleF bounds, DataGridViewCellStyle style, int row, int column)
        {
            this.Canvas = g;
            this.DrawingBounds = bounds;
            this.CellStyle = style;
            this.row = row;
            this.column = column;
            // Handled always starts false, so a handler has to set it explicitly.
            this.Handled = false;
        }

        public Graphics Canvas;
        public RectangleF DrawingBounds;
        public DataGridViewCellStyle CellStyle;
        public int row;
        public int column;
        public bool Handled;
    }
}
