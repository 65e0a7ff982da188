/*
 * Draws a flat, owner-painted tab strip and can let the user close the selected page through a
 * small box in its tab's corner. The constructor switches the control to user painting, so OnPaint
 * draws every tab header through DrawTitle. ShowCloseButton is a shared flag that DrawTitle reads
 * when drawing the boxes and OnMouseDown reads when hit-testing a left click. A hit in the
 * selected tab's box removes that page.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui
{
    public class TabControlEx : TabControl
    {
        private bool showCloseButton = false;
        private Brush Tabpage1Color = new SolidBrush(Color.FromArgb(70, 158, 240));
        private Color SelectTabColor = Color.FromArgb(58, 151, 238);
        private Brush SelectTabBrush = new SolidBrush(Color.Red);
        private Font font = new Font("微软雅黑", 10);
        private StringFormat sf = new StringFormat();
        /// <summary>
        /// Side length in pixels of the square close box. DrawTitle and OnMouseDown both derive the
        /// box position from this value.
        /// </summary>
        private int CLOSE_SIZE = 8;
        private System.ComponentModel.IContainer components = null;

        public TabControlEx()
        {
            // UserPaint together with AllPaintingInWmPaint makes OnPaint responsible for the whole
            // control, and double buffering avoids flicker while every tab is repainted.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // In fixed owner-draw mode every tab is the same size, so the rectangles returned by
            // GetTabRect are uniform for the manual drawing below.
            base.DrawMode = TabDrawMode.OwnerDrawFixed;
            // Centers each title horizontally and vertically inside its tab rectangle.
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // Tab headers are painted before the base call, so Paint event handlers run afterwards
            // and can draw over them.
            this.DrawTitle(e.Graphics);
            base.OnPaint(e);
        }
        [Browsable(true)]
        [Description("显示关闭按钮")]
        [Category("自定义")]
        public bool ShowCloseButton
        {
            get
            {
                return showCloseButton;
            }
            set
            {
                showCloseButton = value;
                // Invalidate forces a repaint, so the close boxes appear or vanish at once.
                Invalidate();
            }
        }
        protected virtual void DrawTitle(Graphics g)
        {
            for (int i = 0; i < this.TabPages.Count; i++)
            {
                Rectangle Rec = base.GetTabRect(i);
                Rectangle recBack = new Rectangle(Rec.Left + 1, Rec.Top + 1, Rec.Width - 2, Rec.Height + 1);
                // The tab rectangle is inset by one pixel on the left, top and right, so the grey
                // border drawn later stays inside the tab.
                Rec = new Rectangle(Rec.Left + 1, Rec.Top + 1, Rec.Width - 2, Rec.Height);
                // This is a 3-pixel strip reaching 2 pixels above the tab's bottom edge. It is
                // filled only for the selected tab, as its highlight.
                Rectangle recTagBack = new Rectangle(Rec.Left, Rec.Bottom - 2, Rec.Width, 3);

                if (this.SelectedIndex == i)
                {
                    g.FillRectangle(Brushes.White, Rec);
                    g.FillRectangle(this.SelectTabBrush, recTagBack);
                }
                g.DrawRectangle(new Pen(Color.FromArgb(205, 205, 205), 1), Rec);
                //标题名称
                g.DrawString(this.TabPages[i].Text, this.Font, Brushes.Black, Rec, this.sf);

                if (showCloseButton)//关闭按钮
                {
                    using (Pen pen = new Pen(Color.FromArgb(242, 242, 242)))
                    {
                        // The close box goes in the top-right corner. For an inset tab with Left
                        // 101, Top 3 and Width 78, the offset is 78 - 11 = 67 across and 2 down,
                        // giving an 8x8 box at (168, 5).
                        Rec.Offset(Rec.Width - (CLOSE_SIZE + 3), 2);
                        Rec.Width = CLOSE_SIZE;
                        Rec.Height = CLOSE_SIZE;
                        g.DrawRectangle(pen, Rec);
                    }
                    // The box is filled with the same light grey as its outline, so only the black
                    // cross stands out.
                    Color color = Color.FromArgb(242, 242, 242);
                    using (Brush brush = new SolidBrush(color))
                    {
                        g.FillRectangle(brush, Rec);
                    }
                    using (Pen pen = new Pen(Color.Black))
                    {
                        // The two diagonals start 3 pixels inside each corner of the box and
                        // together form the cross.
                        Point leftTop = new Point(Rec.X + 3, Rec.Y + 3);
                        Point rightBottom = new Point(Rec.X + Rec.Width - 3, Rec.Y + Rec.Height - 3);
                        g.DrawLine(pen, leftTop, rightBottom);

                        Point leftBottom = new Point(Rec.X + 3, Rec.Y + Rec.Height - 3);
                        Point rightTop = new Point(Rec.X + Rec.Width - 3, Rec.Y + 3);
                        g.DrawLine(pen, leftBottom, rightTop);
                    }
                }

            }
        }
        //处理鼠标按下事件
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                // Only the selected tab is tested. SelectedIndex is -1 when there are no pages,
                // and such clicks do nothing.
                if (showCloseButton && this.SelectedIndex >= 0)
                {
                    int x = e.X;
                    int y = e.Y;
                    Rectangle Rec = base.GetTabRect(this.SelectedIndex);
                    // The close box is computed from the raw tab rectangle. A tab at X 100, Y 2
                    // with Width 80 gives a box at X 169, Y 4 with size 8.
                    Rec.Offset(Rec.Width - (CLOSE_SIZE + 3), 2);
                    Rec.Width = CLOSE_SIZE;
                    Rec.Height = CLOSE_SIZE;
                    // Strict comparisons leave out the box's edge pixels: with X 169 and Right
                    // 177, only x values from 170 to 176 count.
                    bool isClose = x > Rec.X && x < Rec.Right && y > Rec.Y && y < Rec.Bottom;
                    if (isClose)
                    {
                        this.TabPages.Remove(this.SelectedTab);
                    }
                }
            }

        }

        protected override void Dispose(bool disposing)
        {
            // components stays null unless InitializeComponent ran, so the check guards the call
            // to Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
