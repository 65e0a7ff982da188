/*
 * A text-box grid column that paints each cell using a per-row format taken from m_objColumnInfo,
 * or with the grid's selected-row brushes when m_objDataGrid reports the row as selected. The two
 * shorter Paint overloads pass white background and black foreground brushes into the full
 * overload. Any exception in that overload is traced and the cell is painted by the base class
 * instead. The editing TextBox is hidden on Leave, where the grid is told the row being left, and
 * it stays hidden while m_blnEnabled is false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 增加文字格式的文本框列
    /// </summary>
    public class clsDataGridTextBoxColumn : DataGridTextBoxColumn
    {
        /// <summary>
        /// 列格式信息
        /// </summary>
        public clsColumnInfo m_objColumnInfo;

        /// <summary>
        /// 数据表格(用于委托执行一些事件)
        /// </summary>
        public ctlDataGrid m_objDataGrid;

        /// <summary>
        /// 列位置
        /// </summary>
        public int m_intIndex = 0;

        /// <summary>
        /// 绘制表格时的偏移
        /// 
        /// </summary>
        private Point m_ptOffset = new Point(2, 1);

        /// <summary>
        /// When false, the editing text box is hidden each time its visibility changes, so the
        /// column cannot be edited.
        /// </summary>
        internal bool m_blnEnabled = true;

        public clsDataGridTextBoxColumn()
            : base()
        {
            // Handlers are attached only if the base constructor created a TextBox.
            if (this.TextBox != null)
            {
                this.TextBox.Leave+= new EventHandler(m_mthTextBox_Leave);
                this.TextBox.VisibleChanged+= new EventHandler(m_mthTextBox_VisibleChanged);
            }
        }

        /// <summary>
        /// Hides the editor and reports the grid's current row as the row being left; this step is
        /// skipped when no grid is assigned.
        /// </summary>
        private void m_mthTextBox_Leave(object sender, EventArgs e)
        {
            this.TextBox.Visible = false;
            if (m_objDataGrid != null)
            {
                m_objDataGrid.m_mthSetLeaveFromRowNumber(m_objDataGrid.CurrentCell.RowNumber);
            }
        }

        private void m_mthTextBox_VisibleChanged(object sender, EventArgs e)
        {
            if (!m_blnEnabled)
            {
                TextBox.Visible = false;
            }
        }

        /// <summary>
        /// Keeps rows at least 22 pixels high for this column.
        /// </summary>
        protected override int GetMinimumHeight()
        {
            return 22;
        }

        /// <summary>
        /// Without column info the base painting is used. Otherwise it takes the row's format and
        /// the cell text from GetText, then picks the grid's selected-row brushes or the format's
        /// brushes; the font always comes from the format. If m_objDataGrid is null here, the
        /// resulting exception is caught below and the cell is painted by the base class.
        /// </summary>
        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            try
            {
                clsColumnInfo objInfo = this.m_objColumnInfo;
                if (objInfo == null)
                    base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
                else
                {
                    clsFormatInfo objFormatInfo = objInfo.m_objGetCellFormat(rowNum);
                    string strValue = this.GetText(this.GetColumnValueAtRow(source, rowNum));
                    if (m_objDataGrid.m_blnRowIsSelected(rowNum))
                        this.PaintText(g, bounds, strValue,
                            m_objDataGrid.m_bruSelectedRowBack, m_objDataGrid.m_bruSelectedRowFore,
                            alignToRight, objFormatInfo.TextFont);
                    else
                        this.PaintText(g, bounds, strValue, objFormatInfo.BackBrush,
                            objFormatInfo.ForeBrush, alignToRight, objFormatInfo.TextFont);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
                base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
            }
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
        {
            Paint(g, bounds, source, rowNum, false);
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
        {
            Paint(g, bounds, source, rowNum, Brushes.White, Brushes.Black, alignToRight);
        }

        /// <summary>
        /// 绘制单元格文本
        /// </summary>
        /// <param name="g"></param>
        /// <param name="textBounds"></param>
        /// <param name="text"></param>
        /// <param name="backBrush"></param>
        /// <param name="foreBrush"></param>
        /// <param name="alignToRight"></param>
        /// <param name="textFont"></param>
        protected void PaintText(Graphics g, Rectangle textBounds, string text, Brush backBrush, Brush foreBrush, bool alignToRight, Font textFont)
        {
            // Created per call and disposed in finally, even when drawing throws.
            StringFormat objStringFormat = null;
            try
            {
                Rectangle rcBounds = textBounds;
                //设置绘制格式
                objStringFormat = new StringFormat();

                if (alignToRight)
                {
                    objStringFormat.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
                }
                //设置对齐
                objStringFormat.Alignment = (StringAlignment)(Alignment == HorizontalAlignment.Left ? 0 : Alignment == HorizontalAlignment.Center ? 1 : 2);
                // The line above maps Left, Center and Right to Near (0), Center (1) and Far (2).
                // NoWrap keeps each cell's text on one line.
                objStringFormat.FormatFlags |= StringFormatFlags.NoWrap;

                //绘制背景
                g.FillRectangle(backBrush, rcBounds);

                //偏移矩形
                rcBounds.Offset(0, 2 * m_ptOffset.Y);
                // Only the text rectangle moves, after the background is filled: it shifts down by
                // 2 × Y = 2 pixels and loses Y = 1 pixel of height. A cell at top 10 with height
                // 22 draws its text from top 12 with height 21.
                rcBounds.Height -= m_ptOffset.Y;
                //绘制文本
                g.DrawString(text, textFont, foreBrush, rcBounds, objStringFormat);
            }
            finally
            {
                if (objStringFormat != null)
                    objStringFormat.Dispose();
            }
        }

        /// <summary>
        /// 得到内容
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string GetText(object value)
        {
            // DBNull is shown as the column's NullText.
            if (value is DBNull)
                return NullText;

            // Format is applied only when it is non-empty and the value is IFormattable. A format
            // that throws falls through to plain ToString, and null becomes an empty string.
            if (Format != null && Format.Length != 0 && value is IFormattable)
            {
                try
                {
                    return ((IFormattable)value).ToString(Format, FormatInfo);
                }
                catch (Exception) { }
            }

            return value == null ? "" : value.ToString();
        }
        /// <summary>
        /// 用户通知布局对象,进行多条更新
        /// </summary>
        public void m_mthBeginUpdate()
        {
            // Exposes the protected BeginUpdate; it should be paired with m_mthEndUpdate after a
            // batch of changes.
            this.BeginUpdate();
        }

        /// <summary>
        /// 用户通知布局对象,更新完成
        /// </summary>
        public void m_mthEndUpdate()
        {
            // Exposes the protected EndUpdate, which ends the batch started by m_mthBeginUpdate.
            this.EndUpdate();
        }
    }
}
