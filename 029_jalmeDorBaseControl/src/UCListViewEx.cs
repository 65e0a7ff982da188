using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 列表(极简风格): 详细视图时自绘表头、选中行和网格线
    /// </summary>
    public class UCListViewEx : ListView
    {
        private const int WM_PAINT = 0x000F;

        private Color m_clrGridLineColor = Color.FromArgb(205, 205, 205);
        private Color m_clrHeaderBackColor = Color.White;
        private Color m_clrItemSelectedBackColor = Color.FromArgb(185, 213, 241);
        private Color m_clrOutSideBorderColor = Color.FromArgb(205, 205, 205);

        public UCListViewEx()
        {
            this.OwnerDraw = true;
            this.DoubleBuffered = true;
        }

        [Description("网格线颜色"), Category("自定义")]
        public Color GridLineColor
        {
            get { return m_clrGridLineColor; }
            set
            {
                m_clrGridLineColor = value;
                this.Invalidate();
            }
        }

        [Description("表头背景色"), Category("自定义")]
        public Color HeaderBackColor
        {
            get { return m_clrHeaderBackColor; }
            set
            {
                m_clrHeaderBackColor = value;
                this.Invalidate();
            }
        }

        [Description("选中行背景色"), Category("自定义")]
        public Color ItemSelectedBackColor
        {
            get { return m_clrItemSelectedBackColor; }
            set
            {
                m_clrItemSelectedBackColor = value;
                this.Invalidate();
            }
        }

        [Description("外边框颜色"), Category("自定义")]
        public Color OutSideBorderColor
        {
            get { return m_clrOutSideBorderColor; }
            set
            {
                m_clrOutSideBorderColor = value;
                this.Invalidate();
            }
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(m_clrHeaderBackColor))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }
            using (Pen pen = new Pen(m_clrGridLineColor))
            {
                e.Graphics.DrawLine(pen, e.Bounds.Left, e.Bounds.Bottom - 1, e.Bounds.Right, e.Bounds.Bottom - 1);
                e.Graphics.DrawLine(pen, e.Bounds.Right - 1, e.Bounds.Top, e.Bounds.Right - 1, e.Bounds.Bottom);
            }
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | m_flgAlign(e.Header.TextAlign);
            TextRenderer.DrawText(e.Graphics, e.Header.Text, this.Font, e.Bounds, this.ForeColor, flags);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            if (this.View != View.Details)
            {
                e.DrawDefault = true;
                return;
            }
            if (e.Item.Selected)
            {
                using (SolidBrush brush = new SolidBrush(m_clrItemSelectedBackColor))
                {
                    e.Graphics.FillRectangle(brush, e.Bounds);
                }
            }
            else
            {
                using (SolidBrush brush = new SolidBrush(e.Item.BackColor))
                {
                    e.Graphics.FillRectangle(brush, e.Bounds);
                }
            }
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            if (this.View != View.Details)
            {
                e.DrawDefault = true;
                return;
            }
            Rectangle rect = e.Bounds;
            if (e.ColumnIndex == 0 && this.CheckBoxes)
            {
                Point pt = new Point(rect.Left + 2, rect.Top + (rect.Height - 13) / 2);
                CheckBoxRenderer.DrawCheckBox(e.Graphics, pt, e.Item.Checked ?
                    System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
                rect = new Rectangle(rect.Left + 18, rect.Top, rect.Width - 18, rect.Height);
            }
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | m_flgAlign(this.Columns[e.ColumnIndex].TextAlign);
            Color clrText = e.ColumnIndex == 0 || e.Item.UseItemStyleForSubItems ? e.Item.ForeColor : e.SubItem.ForeColor;
            TextRenderer.DrawText(e.Graphics, e.SubItem.Text, e.Item.Font ?? this.Font, rect, clrText, flags);
            if (this.GridLines)
            {
                using (Pen pen = new Pen(m_clrGridLineColor))
                {
                    e.Graphics.DrawLine(pen, e.Bounds.Left, e.Bounds.Bottom - 1, e.Bounds.Right, e.Bounds.Bottom - 1);
                    e.Graphics.DrawLine(pen, e.Bounds.Right - 1, e.Bounds.Top, e.Bounds.Right - 1, e.Bounds.Bottom);
                }
            }
        }

        private static TextFormatFlags m_flgAlign(HorizontalAlignment p_enmAlign)
        {
            switch (p_enmAlign)
            {
                case HorizontalAlignment.Center: return TextFormatFlags.HorizontalCenter;
                case HorizontalAlignment.Right: return TextFormatFlags.Right;
                default: return TextFormatFlags.Left;
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && this.IsHandleCreated && this.BorderStyle == BorderStyle.None)
            {
                using (Graphics g = Graphics.FromHwnd(this.Handle))
                using (Pen pen = new Pen(m_clrOutSideBorderColor))
                {
                    g.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
                }
            }
        }
    }
}
