using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelsaTra.Forms.Controls
{
    /// <summary>
    /// 下拉列表用的列表框: 自绘项目(每项26像素高), 没有项目时显示"暂无数据"
    /// </summary>
    public class UCListBox : ListBox
    {
        /// <summary>
        /// 每项的高度
        /// </summary>
        private int _ItemHeight = 26;

        /// <summary>
        /// 选中项的背景色
        /// </summary>
        private Color _SelectedColor = Color.FromArgb(58, 151, 238);

        /// <summary>
        /// 没有项目时显示的文本
        /// </summary>
        private string _EmptyText = "暂无数据";

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            e.ItemHeight = _ItemHeight;
            base.OnMeasureItem(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= Items.Count)
            {
                return;
            }
            bool blnSelected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            using (Brush backColorBrush = new SolidBrush(blnSelected ? _SelectedColor : BackColor))
            {
                e.Graphics.FillRectangle(backColorBrush, e.Bounds);
            }
            TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, e.Bounds,
                blnSelected ? Color.White : ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            base.OnDrawItem(e);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0x000F && Items.Count == 0)//WM_PAINT, 没有项目时画提示文本
            {
                using (Graphics g = CreateGraphics())
                {
                    Rectangle rect = new Rectangle(0, 0, ClientSize.Width, _ItemHeight);
                    TextRenderer.DrawText(g, _EmptyText, Font, rect, Color.Gray,
                        TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                }
            }
        }
    }
}
