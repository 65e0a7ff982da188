/*
 * Draws a label as a selectable tile: each click flips `Selected`, which repaints the control, and
 * then raises `onItemSelected`. `OnPaint` picks one of two drawing routines. Both clear the
 * control to white, inset a box 11 px from the edges, and centre the text in it. The selected
 * routine also fills the box light blue and draws its outline with the top-right corner left open.
 * It then draws a 22×22 resource image over that open corner.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control.Properties;

namespace jalmeDor.Base.Control
{
    public class UCSelectButtonEx : Label
    {
        /// <summary>
        /// Inset applied on every side of the painted box. At the default 110×60 size the box is
        /// (11, 11, 87, 38): width 110−22−1, height 60−22.
        /// </summary>
        private const int Padding_left = 11;
        /// <summary>
        /// Rebuilt on every paint from the current size, so resizing needs no extra bookkeeping.
        /// </summary>
        private Rectangle rect;

        private bool _Selected = false;
        private SolidBrush BrushDefault = new SolidBrush(Color.White);
        private SolidBrush BrushSelected = new SolidBrush(Color.FromArgb(232, 239, 247));//选中的背景颜色
        private Color SelectBorderColor = Color.FromArgb(179, 212, 247);
        private Color SelectBackColor = Color.FromArgb(232, 239, 247);//选中后背景色
        private Color DefaultBorderColor = Color.FromArgb(205, 205, 205);
        private SolidBrush BrushForeColor = new SolidBrush(Color.Black);//文字颜色


        private Pen DefaultPen = new Pen(Color.FromArgb(205, 205, 205));
        private Pen SelectedBorderPen = new Pen(Color.FromArgb(179, 212, 247));
        private StringFormat sf = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

        private System.ComponentModel.IContainer components = null;

        public UCSelectButtonEx()
            : base()
        {
            // `UserPaint` makes `OnPaint` responsible for everything visible. `ResizeRedraw` is
            // needed because the box is derived from `Width` and `Height`.
            SetStyles();

            InitializeComponent();
            // These run after `InitializeComponent`, so they replace its 9pt font with 10pt and
            // fix the initial size.
            this.Size = new Size(110, 60);
            this.Font = new Font("微软雅黑", 10f);
            // Without this, `Label` would shrink to fit its text and the inset box would collapse.
            this.AutoSize = false;
        }

        private void SetStyles()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public bool Selected
        {
            get
            {
                return _Selected;
            }
            set
            {
                _Selected = value;
                // Repaints on every assignment, including assignments from code rather than
                // clicks.
                this.Invalidate();
            }
        }

        /// <summary>
        /// Raised after `Selected` has already flipped, so a handler reads the new state.
        /// </summary>
        public event ItemSelected onItemSelected;
        public delegate void ItemSelected();

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {

            base.OnPaint(e);
            if (_Selected)
            {
                DrawSelected(e.Graphics);
            }
            else
            {
                DrawDefault(e.Graphics);
            }
        }

        private void DrawDefault(Graphics g)
        {
            rect = new Rectangle(Padding_left, Padding_left, this.Width - Padding_left*2 - 1, this.Height - Padding_left*2);
            // Clearing the whole client area first wipes the selected-state corner image when
            // switching back to the default look.
            g.FillRectangle(BrushDefault, ClientRectangle);
            g.FillRectangle(BrushDefault, rect);
            g.DrawRectangle(DefaultPen, rect);
            g.DrawString(this.Text, this.Font, BrushForeColor, rect, sf);
        }

        private void DrawSelected(Graphics g)
        {
            rect = new Rectangle(Padding_left, Padding_left, this.Width - Padding_left*2 - 1, this.Height - Padding_left*2);
            g.FillRectangle(BrushDefault, ClientRectangle);
            g.FillRectangle(BrushSelected, rect);
            // The polyline starts 12 px left of the top-right corner and runs left, down, right
            // and up, stopping 12 px below the top. This leaves the corner open for the image
            // drawn at `Width`−28, y 3. At width 110 that image spans x 82–104 and y 3–25, which
            // covers the box corner at (98, 11).
            PointF[] p = new PointF[] { 
                new PointF(rect.Right - 12, rect.Top),
                new PointF(rect.Left, rect.Top),
                new PointF(rect.Left, rect.Bottom),
                new PointF(rect.Right, rect.Bottom),
                new PointF(rect.Right, rect.Top + 12)
            };
            g.DrawLines(SelectedBorderPen, p);
            g.DrawString(this.Text, this.Font, BrushForeColor, rect, sf);

            //增加一个√
            g.DrawImage(Properties.Resources.提交, this.Width - 28, 3, 22, 22);

        }

        /// <summary>
        /// Attached to `Click` in `InitializeComponent`; toggles the state and then notifies any
        /// subscriber.
        /// </summary>
        private void UCSelectButtonEx_Click(object sender, EventArgs e)
        {
            Selected = !Selected;
            if (onItemSelected != null)
            {
                onItemSelected.Invoke();
            }
        }

        /// <summary>
        /// Returns true only when every pixel has A, R, G and B all zero: the percentage must equal
        /// exactly 100. For a 0×0 image `total` is 0, so `m` is NaN and the result is false.
        /// </summary>
        private bool CheckTransparentImg(Image img)
        {
            bool isTransparent = false;
            Bitmap bmp = new Bitmap(img);
            int total = img.Height * img.Width;
            int temp = 0;
            for (int h = 0; h < img.Height; h++)
            {
                for (int w = 0; w < img.Width; w++)
                {
                    Color col = bmp.GetPixel(w, h);
                    if (col.A == 0 && col.R == 0 && col.G == 0 && col.B == 0)
                    {
                        temp++;
                    }
                }
            }
            bmp.Dispose();
            double m = (double)temp / (double)total * 100;

            if (m == 100)
            {
                isTransparent = true;
            }
            return isTransparent;
        }

    

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // `components` is only disposed when disposing from managed code and it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UCSelectButtonEx
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Click += new System.EventHandler(this.UCSelectButtonEx_Click);
            this.ResumeLayout(false);
        }
    }
}
