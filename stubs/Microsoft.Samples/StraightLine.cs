// Stand-in for Microsoft.Samples.StraightLine (a sample line control shipped as an outside dll): a
// control that draws one horizontal or vertical line in its ForeColor across its middle.
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Samples
{
    public enum StraightLineTypes
    {
        Horizontal,
        Vertical
    }

    public class StraightLine : Control
    {
        private StraightLineTypes m_enmLineType = StraightLineTypes.Horizontal;

        public StraightLine()
        {
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public StraightLineTypes LineType
        {
            get { return m_enmLineType; }
            set { m_enmLineType = value; this.Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen objPen = new Pen(this.ForeColor))
            {
                if (m_enmLineType == StraightLineTypes.Horizontal)
                {
                    int y = this.ClientSize.Height / 2;
                    e.Graphics.DrawLine(objPen, 0, y, this.ClientSize.Width, y);
                }
                else
                {
                    int x = this.ClientSize.Width / 2;
                    e.Graphics.DrawLine(objPen, x, 0, x, this.ClientSize.Height);
                }
            }
        }
    }
}
