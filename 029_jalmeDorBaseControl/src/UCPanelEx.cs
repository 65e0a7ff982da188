using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 面板控件(极简风格): 可选择要画的边
    /// </summary>
    public class UCPanelEx : Panel
    {
        private Color m_clrBorderColor = Color.FromArgb(205, 205, 205);
        private ToolStripStatusLabelBorderSides m_enmBorderSide = ToolStripStatusLabelBorderSides.None;

        public UCPanelEx()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        [Description("边框颜色"), Category("自定义")]
        public Color BorderColor
        {
            get { return m_clrBorderColor; }
            set
            {
                m_clrBorderColor = value;
                this.Invalidate();
            }
        }

        [Description("要画边框的边"), Category("自定义")]
        public ToolStripStatusLabelBorderSides BorderSide
        {
            get { return m_enmBorderSide; }
            set
            {
                m_enmBorderSide = value;
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_enmBorderSide == ToolStripStatusLabelBorderSides.None)
            {
                return;
            }
            Rectangle rect = this.ClientRectangle;
            using (Pen pen = new Pen(m_clrBorderColor))
            {
                if ((m_enmBorderSide & ToolStripStatusLabelBorderSides.Top) != 0)
                    e.Graphics.DrawLine(pen, rect.Left, rect.Top, rect.Right - 1, rect.Top);
                if ((m_enmBorderSide & ToolStripStatusLabelBorderSides.Bottom) != 0)
                    e.Graphics.DrawLine(pen, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
                if ((m_enmBorderSide & ToolStripStatusLabelBorderSides.Left) != 0)
                    e.Graphics.DrawLine(pen, rect.Left, rect.Top, rect.Left, rect.Bottom - 1);
                if ((m_enmBorderSide & ToolStripStatusLabelBorderSides.Right) != 0)
                    e.Graphics.DrawLine(pen, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
            }
        }
    }
}
