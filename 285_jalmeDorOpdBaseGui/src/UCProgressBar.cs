/*
 * Draws a ProgressBar flat: a grey one-pixel border, BackColor inside it, and a ForeColor bar
 * whose width follows Value over Maximum.
 */
using System.Windows.Forms;
using System.Drawing;

namespace jalmeDor.Opd.Base.Gui
{
    public class UCProgressBar : System.Windows.Forms.ProgressBar
    {
        private SolidBrush brushBack = null;
        private SolidBrush brushValue = null;

        public UCProgressBar()
        {
            // UserPaint routes drawing through OnPaint, ResizeRedraw repaints on resize, and the
            // two buffering flags reduce flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            brushBack = new SolidBrush(this.BackColor);
            Rectangle Level = new Rectangle(0, 0, this.Width, this.Height);
            ControlPaint.DrawBorder(e.Graphics, Level, Color.FromArgb(205, 205, 205), ButtonBorderStyle.Solid);
            e.Graphics.FillRectangle(brushBack, 1, 1, Level.Width - 2, Level.Height - 2);
            Level.Height -= 2;
            // Width 200, Value 50 and Maximum 100 give 200 * 0.5 - 2 = 98 pixels.
            Level.Width = (int)(Level.Width * ((double)Value / (double)Maximum)) - 2;
            brushValue = new SolidBrush(this.ForeColor);
            e.Graphics.FillRectangle(brushValue, 1, 1, Level.Width, Level.Height);
        }

    }
}
