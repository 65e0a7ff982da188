using System.Drawing;
using System.Windows.Forms;

namespace Cp.Opr.Gui
{
    /// <summary>
    /// 单线边框的 ListView: BorderStyle 为 FixedSingle 时用 BorderColor 画一像素边框 (frmListCp 的节点列表)
    /// </summary>
    public class ctlSingleBorderListView : ListView
    {
        private const int WM_PAINT = 0x000F;
        private Color m_clrBorderColor = Color.FromArgb(213, 213, 213);

        /// <summary>边框颜色</summary>
        public Color BorderColor
        {
            get { return m_clrBorderColor; }
            set { m_clrBorderColor = value; Invalidate(); }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && this.BorderStyle == BorderStyle.FixedSingle && this.IsHandleCreated)
            {
                using (Graphics g = Graphics.FromHwnd(this.Handle))
                using (Pen pen = new Pen(m_clrBorderColor))
                {
                    g.DrawRectangle(pen, 0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1);
                }
            }
        }
    }
}
