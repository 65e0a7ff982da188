/*
 * Styles a DataGridView as a flat white grid with a light outline, and takes over painting of the
 * corner cell, the column headers, the row headers and the first data column. The constructor
 * turns on double buffering and applies the fixed look through DataGridViewStyle. OnPaint frames
 * the whole control in OutSideBorderColor, and OnCellPainting fills and outlines the chosen cells
 * itself before each cell paints its content. DrawCell is shared by row headers and first-column
 * cells, so both follow the row's selection color.
 */
using System;  
using System.Drawing;  
using System.Windows.Forms;

namespace SelsaTra.Forms.Controls
{
    [System.ComponentModel.ToolboxItem(true)]
    public class UCDataGridView : DataGridView
    {
        /// <summary>
        /// Same grey as the #cdcdcd GridColor set in DataGridViewStyle, so the outer frame matches
        /// the cell lines by default.
        /// </summary>
        private System.Drawing.Color _outBorderColor = Color.FromArgb(205, 205, 205);
        public UCDataGridView()
        {
            //下面的代码解决了DataGridView控件渲染时闪烁的问题
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            DataGridViewStyle(this);
        }


        /// <summary>
        /// 外边框颜色
        /// </summary>
        [System.ComponentModel.Description("外边框颜色")]
        [System.ComponentModel.Category("自定义")]
        public System.Drawing.Color OutSideBorderColor
        {
            get
            {
                return _outBorderColor;
            }
            set
            {
                _outBorderColor = value;
                // Repaints so OnPaint draws the frame in the new color.
                Invalidate();            
            }
        }

        /// <summary>
        /// 绘制外边框
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Drawn after base.OnPaint, so the one-pixel frame covers the edge of whatever the
            // grid painted.
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, _outBorderColor, ButtonBorderStyle.Solid);
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            // Cells that no branch below matches keep the default painting, because Handled stays
            // false for them. Setting Handled tells the grid to skip its own drawing for that
            // cell, which is why each branch paints both the background and the content.
            base.OnCellPainting(e);
            // .Net中DataGridView最左上角的单元格，位置：行索引：-1，列索引：-1
            if (e.ColumnIndex == -1 && e.RowIndex == -1)
            {
                using (Brush backColorBrush = new SolidBrush(Color.White))
                {
                    e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
                    Rectangle OffsetRec = e.CellBounds;
                    // Moving the outline up and left by one puts its right and bottom lines on the
                    // cell's own last pixel and its left and top lines on the neighbour's edge.
                    // Example: bounds (0,0,100,28) become (-1,-1,100,28), drawn at x=-1 and x=99
                    // and at y=-1 and y=27.
                    OffsetRec.Offset(new Point(-1, -1));
                    e.Graphics.DrawRectangle(new Pen(GridColor, 1), OffsetRec);

                }
                // Content is painted after the fill so the header text is not covered.
                e.PaintContent(e.CellBounds);
                e.Handled = true;
            }
            //重写第一行所有列及最左侧第一列所有行的单元格底色 
            else if (e.RowIndex == -1)
            {
                // Reached for RowIndex -1 with any column other than -1, because the corner cell
                // was tested first; column headers get the same white fill.
                using (Brush backColorBrush = new SolidBrush(Color.White))
                {
                    e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
                    Rectangle OffsetRec = e.CellBounds;
                    OffsetRec.Offset(new Point(-1, -1));
                    e.Graphics.DrawRectangle(new Pen(GridColor, 1), OffsetRec);
                }
                e.PaintContent(e.CellBounds);
                e.Handled = true;
            }
            else if (e.ColumnIndex == -1)
            {
                // Row header cells: ColumnIndex -1 with a real row index, colored by the row's
                // selection state in DrawCell.
                DrawCell(e);
                e.PaintContent(e.CellBounds);
                e.Handled = true;
            }
            else if (e.ColumnIndex == 0)
            {
                // DrawCell reads Rows[e.RowIndex], so the count check guards that lookup; Handled
                // is set either way, so the default drawing of this column is always skipped.
                if (Rows.Count > 0)
                {
                    DrawCell(e);
                    e.PaintContent(e.CellBounds);


                }
                e.Handled = true;
            }
        }
        /// <summary>
      /// 绘制单元格
      /// </summary>
      /// <param name="e">要绘制的数据单元格</param>
        private void DrawCell(DataGridViewCellPaintingEventArgs e)
        {
            // Chooses SelectionBackColor for any cell in a selected row. e.CellStyle is the cell's
            // own style, so row headers take the row header colors and data cells take the row
            // colors.
            if (this.Rows[e.RowIndex].Selected)
            {
                using (Brush backColorBrush = new SolidBrush(e.CellStyle.SelectionBackColor))
                {
                    e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
                    Rectangle OffsetRec = e.CellBounds;
                    OffsetRec.Offset(new Point(-1, -1));
                    e.Graphics.DrawRectangle(new Pen(GridColor, 1), OffsetRec);
                }
            }
            else
            {
                using (Brush backColorBrush = new SolidBrush(e.CellStyle.BackColor))
                {
                    e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
                    Rectangle OffsetRec = e.CellBounds;
                    OffsetRec.Offset(new Point(-1, -1));
                    e.Graphics.DrawRectangle(new Pen(GridColor, 1), OffsetRec);
                }
            }
        }

        /// <summary>
        /// 样式
        /// </summary>
        /// <param name="DgvDemo"></param>
        private void DataGridViewStyle(System.Windows.Forms.DataGridView DgvDemo)
        {
           
            DgvDemo.BackgroundColor = Color.White;
            // Clicking any cell selects its whole row, which DrawCell relies on through
            // Rows[i].Selected.
            DgvDemo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      
            //禁止调整行高
            DgvDemo.AllowUserToResizeRows = false;
            // With adding turned off the grid shows no empty new-row line at the bottom.
            DgvDemo.AllowUserToAddRows = false;
            DgvDemo.AllowUserToDeleteRows = false;

            DgvDemo.AllowUserToResizeRows = false;

            // Visual styles are turned off so the header back and fore colors set below are used
            // instead of the system theme.
            DgvDemo.EnableHeadersVisualStyles = false;
            DgvDemo.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
            DgvDemo.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            DgvDemo.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            DgvDemo.GridColor = System.Drawing.ColorTranslator.FromHtml("#cdcdcd");
            //行标题剧中显示
            DgvDemo.RowHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            //行标题的背景颜色
            DgvDemo.RowHeadersDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
            //行标题的前景颜色
            DgvDemo.RowHeadersDefaultCellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml("#000000");
            //获得焦点的行标题前景颜色
            DgvDemo.RowHeadersDefaultCellStyle.SelectionForeColor = System.Drawing.ColorTranslator.FromHtml("#000000");
            //被选择后的行背景色
            DgvDemo.RowsDefaultCellStyle.SelectionBackColor = System.Drawing.ColorTranslator.FromHtml("#E9EFF6");
            //被选择后的行的文字颜色
            DgvDemo.RowsDefaultCellStyle.SelectionForeColor = System.Drawing.ColorTranslator.FromHtml("#000000");

            DgvDemo.DefaultCellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml("#000000");
            // Data cells and column headers both align left and centre vertically; row headers are
            // centred.
            DgvDemo.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            DgvDemo.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;

            //行高度
            DgvDemo.RowTemplate.Height = 28;
            //列标题高度
            DgvDemo.ColumnHeadersHeight = 28;

            //列标题的前景颜色
            DgvDemo.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml("#000000");
            //列单元格边框样式
            DgvDemo.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            //获得焦点的行标题背景颜色
            DgvDemo.RowHeadersDefaultCellStyle.SelectionBackColor = System.Drawing.ColorTranslator.FromHtml("#E9EFF6");
            //行标题宽度
            DgvDemo.RowHeadersWidth = 46;
            //设置编辑模样式
            DgvDemo.EditMode = DataGridViewEditMode.EditProgrammatically;

           
            //解决DataGridView闪烁问题
            DoubleBufferedDataGirdView(DgvDemo, true);
        }

        /// <summary>
        /// 设置DataGridView 双缓冲
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="flag"></param>
        static void DoubleBufferedDataGirdView(System.Windows.Forms.DataGridView dgv, bool flag)
        {
            // DoubleBuffered is protected on Control, so it is reached by reflection with
            // NonPublic and Instance. GetType returns the runtime type, and a protected property
            // declared on a base class is still found.
            Type dgvType = dgv.GetType();
            System.Reflection.PropertyInfo pi = dgvType.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            pi.SetValue(dgv, flag, null);
        }
    }
}
