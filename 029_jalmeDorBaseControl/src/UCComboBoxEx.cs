using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 下拉框控件(极简风格): 自绘边框及下拉项(DrawMode为OwnerDraw时)
    /// </summary>
    public class UCComboBoxEx : ComboBox
    {
        private const int WM_PAINT = 0x000F;

        private Color m_clrComBorderColor = Color.FromArgb(205, 205, 205);
        private Color m_clrComBoxItemBackColor = Color.FromArgb(234, 240, 248);
        private Color m_clrComBoxItemBorderColor = Color.FromArgb(196, 220, 249);

        [Description("边框颜色"), Category("自定义")]
        public Color ComBorderColor
        {
            get { return m_clrComBorderColor; }
            set
            {
                m_clrComBorderColor = value;
                this.Invalidate();
            }
        }

        [Description("选中项背景色"), Category("自定义")]
        public Color ComBoxItemBackColor
        {
            get { return m_clrComBoxItemBackColor; }
            set { m_clrComBoxItemBackColor = value; }
        }

        [Description("选中项边框颜色"), Category("自定义")]
        public Color ComBoxItemBorderColor
        {
            get { return m_clrComBoxItemBorderColor; }
            set { m_clrComBoxItemBorderColor = value; }
        }

        /// <summary>
        /// 选中项的值(ValueMember列), 没有绑定数据源时为选中项文本, 无选中项为空串
        /// </summary>
        [Browsable(false)]
        public string SelectedItemValue
        {
            get
            {
                if (this.SelectedValue != null)
                {
                    return this.SelectedValue.ToString();
                }
                if (this.SelectedItem != null)
                {
                    return this.GetItemText(this.SelectedItem);
                }
                return string.Empty;
            }
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            // Each row is the font height plus a little space, never lower than ItemHeight.
            e.ItemHeight = Math.Max(this.ItemHeight, this.Font.Height + 6);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= this.Items.Count)
            {
                e.DrawBackground();
                base.OnDrawItem(e);
                return;
            }
            Rectangle rect = e.Bounds;
            bool blnSelected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            if (blnSelected)
            {
                using (SolidBrush brush = new SolidBrush(m_clrComBoxItemBackColor))
                {
                    e.Graphics.FillRectangle(brush, rect);
                }
                using (Pen pen = new Pen(m_clrComBoxItemBorderColor))
                {
                    e.Graphics.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                }
            }
            else
            {
                using (SolidBrush brush = new SolidBrush(this.BackColor))
                {
                    e.Graphics.FillRectangle(brush, rect);
                }
            }
            TextRenderer.DrawText(e.Graphics, this.GetItemText(this.Items[e.Index]), e.Font ?? this.Font, rect,
                this.Enabled ? this.ForeColor : SystemColors.GrayText, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            base.OnDrawItem(e);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && this.IsHandleCreated)
            {
                using (Graphics g = Graphics.FromHwnd(this.Handle))
                using (Pen pen = new Pen(m_clrComBorderColor))
                {
                    g.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
                }
            }
        }
    }
}
