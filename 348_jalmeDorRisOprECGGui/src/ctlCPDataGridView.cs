/*
 * Restyles a read-only DataGridView by painting its header cells and selected rows itself. Column
 * header cells and row header cells get a flat light fill with a thin border instead of the
 * default look. Selected rows get a light blue background that runs across the row headers and all
 * visible columns. The row that holds the current cell gets a focus rectangle of the same width.
 */
using System.Windows.Forms;
using System.Drawing;

namespace jalmeDor.Ris.Opr.ECG.Gui
{
    public class ctlCPDataGridView : DataGridView
    {
        #region 构造函数

        public ctlCPDataGridView()
        {
            this.DefaultCellStyle.SelectionForeColor = Color.Black;
            this.ReadOnly = true;
        }

        #endregion

        #region OnCellPainting

        /// <summary>
        /// Setting Handled to true stops the default drawing for header cells, while data cells
        /// still paint normally.
        /// </summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            //重绘列头
            if (e.RowIndex == -1)
            {
                // The fill is widened to the control's full Width, so the strip to the right of
                // the last column header is filled too, not just this cell.
                Rectangle cellBound = e.CellBounds;
                cellBound = new Rectangle(cellBound.X, e.CellBounds.Y, this.Width, e.CellBounds.Height);
                using (SolidBrush backbrush = new SolidBrush(Color.FromArgb(0xFB, 0xFB, 0xFB)))
                {
                    e.Graphics.FillRectangle(backbrush, cellBound);
                    ControlPaint.DrawBorder(e.Graphics, cellBound, Color.FromArgb(0xE6, 0xE6, 0xE6), ButtonBorderStyle.Solid);
                }

                this.drawColumnAndRow(e);
                e.Handled = true;
                return;
            }

            // Row header cells, where ColumnIndex is -1, get the same style as column headers.
            if (e.ColumnIndex < 0 && e.RowIndex >= 0)
            {
                this.drawColumnAndRow(e);
                e.Handled = true;
            }
        }

        /// <summary>
        /// The fill is one pixel narrower than the cell, and then the text and glyphs are painted
        /// before the border goes over the full bounds.
        /// </summary>
        private void drawColumnAndRow(DataGridViewCellPaintingEventArgs e)
        {
            using (SolidBrush backbrush = new SolidBrush(Color.FromArgb(0xFB, 0xFB, 0xFB)))
            {   
                Rectangle headerBounds = e.CellBounds;
                headerBounds.Width = headerBounds.Width - 1;
                e.Graphics.FillRectangle(backbrush, headerBounds);
                e.PaintContent(e.CellBounds);
                ControlPaint.DrawBorder(e.Graphics, e.CellBounds, Color.FromArgb(0xE6, 0xE6, 0xE6), ButtonBorderStyle.Solid);

            }
        }

        #endregion

        #region OnRowPrePaint

        /// <summary>
        /// 重绘选中行背景
        /// </summary>
        /// <param name="e"></param>
        protected override void OnRowPrePaint(DataGridViewRowPrePaintEventArgs e)
        {
            base.OnRowPrePaint(e);

            if ((e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
            {
                // For example, visible columns of 100 and 150 with row headers 41 wide give a
                // highlight 291 pixels wide, starting at x 0.
                int rowWidth = this.Columns.GetColumnsWidth( DataGridViewElementStates.Visible ) + this.RowHeadersWidth ;

                Rectangle rowBounds = new Rectangle(0, e.RowBounds.Top, rowWidth, e.RowBounds.Height);

                using (SolidBrush backColor = new SolidBrush(Color.FromArgb(0xE8, 0xF0, 0xF6)))
                {
                    e.Graphics.FillRectangle(backColor, rowBounds);
                    e.PaintCellsContent(rowBounds);
                    // Because the background is already filled here, the default selection
                    // background is not drawn.
                    e.Handled = true;
                }
            }
        }

        #endregion

        #region OnRowPostPaint

        /// <summary>
        /// 重绘选中行的虚线框
        /// </summary>
        /// <param name="e"></param>
        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            base.OnRowPostPaint(e);

            int rowWidth = this.Columns.GetColumnsWidth(DataGridViewElementStates.Visible) + this.RowHeadersWidth;
            Rectangle rowBounds = new Rectangle(0, e.RowBounds.Top, rowWidth, e.RowBounds.Height);
            // CurrentCellAddress.Y is -1 when there is no current cell, so then no row gets a
            // focus frame.
            if (this.CurrentCellAddress.Y == e.RowIndex)
            {
                e.DrawFocus(rowBounds, true);
            }


        }
        #endregion


    }
}
