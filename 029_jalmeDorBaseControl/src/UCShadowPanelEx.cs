/*
 * Draws a soft shadow frame around a docked inner UCPanelEx. The control pads itself by
 * borderWidth so the child fills only the interior, and OnPaint shades the uncovered rim from
 * white at the outer edge to light grey at the inner edge. Four edge strips use linear gradients
 * and four corner squares use path gradients. OnResize invalidates so that the frame is redrawn at
 * the new size.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    public partial class UCShadowPanelEx : Panel
    {
       
        /// <summary>
        /// Public so callers can place content inside the framed area.
        /// </summary>
        public UCPanelEx panelEx = null;
        public UCShadowPanelEx()
        {
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            // Field initializers run before this body, so borderWidth is already 6 and the child
            // is inset 6 pixels on every side.
            this.Padding = new Padding(borderWidth);
            panelEx = new UCPanelEx();
            panelEx.Dock = DockStyle.Fill;
            this.Controls.Add(panelEx);

        }
        private Color _panelColor;
        public Color PanelColor
        {
            get { return _panelColor; }
            set { _panelColor = value; }
        }

        private Color _borderColor;
        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; }
        }
        /// <summary>
        /// FColor is the outer, lighter shade and TColor the inner, greyer shade; the brushes swap
        /// their order per side so each rim fades outward.
        /// </summary>
        private Color FColor = Color.White;
        private Color TColor = Color.FromArgb(242, 242, 242);
        private int borderWidth = 6;
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Example with Width 200: the top strip starts at x = 6 and is 200 - 12 = 188 wide,
            // leaving the ends to the corners.
            Rectangle rectTop = new Rectangle(borderWidth, 0, this.Width - 2 * borderWidth, 8);
            Rectangle rectLeft = new Rectangle(0, borderWidth, borderWidth, this.Height - 2 * borderWidth);
            Rectangle rectRight = new Rectangle(this.Width - borderWidth, borderWidth, borderWidth, this.Height - 2 * borderWidth);
            Rectangle rectBottom = new Rectangle(borderWidth, this.Height - borderWidth, this.Width - 2 * borderWidth, borderWidth);
            // Each corner is a 12×12 square at borderWidth 6; the corners are filled before the
            // strips, so where they overlap a strip's end, the strip paints over it.
            Rectangle rectTopLeftCorner = new Rectangle(0, 0, 2 * borderWidth, 2 * borderWidth);
            Rectangle rectTopRightCorner = new Rectangle(this.Width - 2 * borderWidth, 0, 2 * borderWidth, 2 * borderWidth);
            Rectangle rectBottomLeftCorner = new Rectangle(0, this.Height - 2 * borderWidth, 2 * borderWidth, 2 * borderWidth);
            Rectangle rectBottomRightCorner = new Rectangle(this.Width - 2 * borderWidth, this.Height - 2 * borderWidth, 2 * borderWidth, 2 * borderWidth);

            Brush topBrush = new LinearGradientBrush(rectTop, FColor, TColor, LinearGradientMode.Vertical);
            Brush leftBrush = new LinearGradientBrush(rectLeft, FColor, TColor, LinearGradientMode.Horizontal);
            Brush rightBrush = new LinearGradientBrush(rectRight, TColor, FColor, LinearGradientMode.Horizontal);
            Brush bottomBrush = new LinearGradientBrush(rectBottom, TColor, FColor, LinearGradientMode.Vertical);
            drawCorner(e.Graphics, rectTopLeftCorner);
            drawCorner(e.Graphics, rectTopRightCorner);
            drawCorner(e.Graphics, rectBottomLeftCorner);
            drawCorner(e.Graphics, rectBottomRightCorner);
            e.Graphics.FillRectangle(topBrush, rectTop);
            e.Graphics.FillRectangle(leftBrush, rectLeft);
            e.Graphics.FillRectangle(rightBrush, rectRight);
            e.Graphics.FillRectangle(bottomBrush, rectBottom);
        }

        /// <summary>
        /// A rectangular path gradient with a grey centre and a white outline gives each corner
        /// square a falloff from its middle outward.
        /// </summary>
        private void drawCorner(Graphics g, Rectangle rect)
        {
            GraphicsPath gp1 = new GraphicsPath();
            gp1.AddRectangle(rect);
            Color[] colors = { FColor };
            using (PathGradientBrush pgb1 = new PathGradientBrush(gp1))
            {
                pgb1.CenterColor = TColor;
                pgb1.SurroundColors = colors;
                g.FillPath(pgb1, gp1);
               
            }

        }
        protected override void OnResize(EventArgs e)
        {
            // Without this the control would not repaint the whole rim after a resize, since the
            // strip positions depend on Width and Height.
            this.Invalidate();
            base.OnResize(e);
        }
    }
}
