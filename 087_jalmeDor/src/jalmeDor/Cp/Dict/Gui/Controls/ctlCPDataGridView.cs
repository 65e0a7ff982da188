/*
 * Read-only DataGridView with custom header painting and custom row highlighting. OnCellPainting
 * takes over the column header cells and the row header cells, filling each with light grey and a
 * pale border through drawColumnAndRow. The first column's header also paints a strip as wide as
 * the whole control. OnRowPrePaint replaces the default selection look with a light blue band.
 * OnRowPostPaint draws a focus rectangle on the row that holds the current cell.
 */
using System.Windows.Forms;
using System.Drawing;

namespace jalmeDor.Cp.Dict.Gui.Controls
{
    public class ctlCPDataGridView : DataGridView
    {
        public ctlCPDataGridView()
        {
            // Black selection text keeps contrast against the light blue fill that OnRowPrePaint
            // draws for selected rows.
            this.DefaultCellStyle.SelectionForeColor = Color.Black;
            this.ReadOnly = true;
        }
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            // RowIndex -1 is the column header row. At column 0 the fill spans this.Width from
            // that cell, so header space to the right of the last column is filled as well.
            if (e.RowIndex == -1)
            {
                if (e.ColumnIndex == 0)
                {
                    using (SolidBrush sb = new SolidBrush(Color.FromArgb(251, 251, 251)))
                    {
                        Rectangle rect = new Rectangle(e.CellBounds.X, e.CellBounds.Y, this.Width, e.CellBounds.Height);

                        e.Graphics.FillRectangle(sb, rect);
                        ControlPaint.DrawBorder(e.Graphics, rect, Color.FromArgb(230, 230, 230), ButtonBorderStyle.Solid);
                    }
                }
                drawColumnAndRow(e);

                // Setting Handled keeps the default header drawing from painting over the custom
                // one.
                e.Handled = true;
                return;
            }

            // A negative column with a non-negative row is a row header cell. Data cells match
            // neither branch and are painted normally.
            if (e.ColumnIndex < 0 && e.RowIndex >= 0)
            {
                drawColumnAndRow(e);
                e.Handled = true;
            }
        }
        private void drawColumnAndRow(DataGridViewCellPaintingEventArgs e)
        {
            using (SolidBrush sb = new SolidBrush(Color.FromArgb(251, 251, 251)))
            {
                Rectangle rect = e.CellBounds;
                rect.Width -= 1;
                e.Graphics.FillRectangle(sb, rect);

                // PaintContent draws the header text and glyphs over the custom background,
                // because Handled suppresses the default painting.
                e.PaintContent(e.CellBounds);
                ControlPaint.DrawBorder(e.Graphics, e.CellBounds, Color.FromArgb(230, 230, 230), ButtonBorderStyle.Solid);
            }
        }
        protected override void OnRowPrePaint(DataGridViewRowPrePaintEventArgs e)
        {
            base.OnRowPrePaint(e);
            if ((e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
            {
                // The band starts at x 0 and covers the row header plus all visible columns. For
                // example, three 100-pixel columns and a 41-pixel row header give a width of 341.
                int width = this.Columns.GetColumnsWidth(DataGridViewElementStates.Visible) + this.RowHeadersWidth;
                Rectangle r = new Rectangle(0, e.RowBounds.Top, width, e.RowBounds.Height);

                using (var sb = new SolidBrush(Color.FromArgb(232, 240, 246)))
                {
                    e.Graphics.FillRectangle(sb, r);
                    // Only cell content is painted over the band, so selected cells show the light
                    // blue rather than the default selection background.
                    e.PaintCellsContent(r);
                    e.Handled = true;
                }
            }
        }
        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            base.OnRowPostPaint(e);
            int width = this.Columns.GetColumnsWidth(DataGridViewElementStates.Visible) + this.RowHeadersWidth;
            Rectangle r = new Rectangle(0, e.RowBounds.Top, width, e.RowBounds.Height);

            // CurrentCellAddress.Y is the current cell's row, so only that row gets the focus
            // rectangle, drawn as wide as the selection band.
            if (this.CurrentCellAddress.Y == e.RowIndex)
            {
                e.DrawFocus(r, true);
            }
        }

    }
}
