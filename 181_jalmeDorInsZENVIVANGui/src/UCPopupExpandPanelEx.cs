/*
 * Draws a bordered panel with a title strip holding a colored block, the title text and an
 * optional clickable arrow glyph, and collapses to that strip or expands back. OnPaint sets the
 * arrow's hit rectangle, draws the frame and title, then raises PanelPainting. OnMouseMove uses
 * that rectangle to set the hover flag and cursor, and OnMouseDown calls Effects while hovering.
 * Effects saves the body height on collapsing, restores it on expanding, and raises ExpendEvent
 * only when expanding.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    public class UCPopupExpandPanelEx : Panel
    {
        /// <summary>
        /// 边框颜色
        /// </summary>
        private Color borderColor = Color.FromArgb(205, 205, 205);
        /// <summary>
        /// 左边框颜色
        /// </summary>
        private Color leftrectcolor = Color.Orange;

        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [DefaultValue(false)]
        [Category("自定义")]
        [Description("边框颜色")]
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [DefaultValue(false)]
        [Category("自定义")]
        [Description("左侧色块颜色")]
        public Color LeftRectColor
        {
            get { return leftrectcolor; }
            set { leftrectcolor = value; }
        }


        public UCPopupExpandPanelEx()
        {

            // With user painting, all painting in WM_PAINT and an optimized double buffer, OnPaint
            // does every bit of drawing off-screen, and ResizeRedraw repaints the whole control
            // whenever its size changes.
            this.SetStyle(ControlStyles.UserPaint
           | System.Windows.Forms.ControlStyles.ResizeRedraw
           | System.Windows.Forms.ControlStyles.SupportsTransparentBackColor
           | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint
           | ControlStyles.OptimizedDoubleBuffer, true);

            // Applies the styles just set so they take effect.
            this.UpdateStyles();

            this.Font = new Font("微软雅黑", 9);
            this.BackColor = Color.White;
        }



        protected override void OnPaint(PaintEventArgs e)
        {
            // The arrow hit area sits 25 pixels in from the right edge, is 16 wide and is 4
            // shorter than the title strip. For example, width 200 and TitleHeight 30 give x 175,
            // y 2 and size 16×26. It is recomputed on every paint so it follows resizes and
            // TitleHeight changes, and it must be set before drawTitle draws into it.
            JTRect = new Rectangle(this.Width - 25, 2, 16, TitleHeight - 4);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            base.OnPaint(e);
            // Clearing wipes whatever the base panel painted, so the background is this control's
            // BackColor.
            e.Graphics.Clear(this.BackColor);
            // Width-1 and Height-1 keep the one-pixel frame inside the client area.
            e.Graphics.DrawRectangle(
                new Pen(new SolidBrush(borderColor), 1),
                0, 0, this.Width - 1, this.Height - 1);
            drawTitle(e.Graphics);
            // Raised last so subscribers draw on top of the frame and title.
            if (PanelPainting != null) PanelPainting(this, e);
        }

        public delegate void PanelPaintingHandler(object sender, PaintEventArgs e);
        /// <summary>
        /// 绘制时调用
        /// </summary>
        public event PanelPaintingHandler PanelPainting;

        /// <summary>
        /// 标题高度
        /// </summary>
        private int titleHeight = 30;
        /// <summary>
        /// 标题字体
        /// </summary>
        private Font titleFont = new Font("微软雅黑", 10f);
        /// <summary>
        /// 标题文字
        /// </summary>
        private string titleText = "自定义panel";
        /// <summary>
        /// 标题文字颜色
        /// </summary>
        private Color titleForeColor = Color.Black;

        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [DefaultValue(false)]
        [Category("自定义")]
        [Description("标题高度")]
        public int TitleHeight
        {
            get { return titleHeight; }
            // No repaint is requested here; the new value is used at the next paint and by
            // Effects.
            set { titleHeight = value; }
        }
        /// <summary>
        /// 标题字体
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [DefaultValue(false)]
        [Category("自定义")]
        [Description("标题字体")]
        public Font TitleFont
        {
            get { return titleFont; }
            set { titleFont = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [DefaultValue(false)]
        [Category("自定义")]
        [Description("标题文字")]
        /// <summary>
        /// 标题文字
        /// </summary>
        public string TitleText
        {
            get { return titleText; }
            set { titleText = value; }
        }
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [DefaultValue(false)]
        [Category("自定义")]
        [Description("标题文字颜色")]
        /// <summary>
        /// 标题文字颜色
        /// </summary>
        public Color TitleForeColor
        {
            get { return titleForeColor; }
            set { titleForeColor = value; }
        }

        /// <summary>
        /// When false, the arrow is not drawn and mouse moves and clicks are ignored, so the mouse
        /// cannot toggle the panel.
        /// </summary>
        bool drawarrow = true;
        [Category("自定义")]
        [Description("标题文字颜色")]
        public bool DrawArrow
        {
            get { return drawarrow; }
            set { drawarrow = value; }
        }

        /// <summary>
        /// 绘制标题
        /// </summary>
        private void drawTitle(Graphics e)
        {

            //左侧色块
            Rectangle leftrect = new Rectangle(4, 5, 6, TitleHeight - 13);
            // The color block is 6 wide and TitleHeight-13 tall (17 for a height of 30). The text
            // starts 3 pixels right of it, at x 13, spans Width-25, and is vertically centered in
            // a band TitleHeight-4 high.
            Rectangle titleRect = new Rectangle(leftrect.Right + 3, 2,
                this.Width - 25, TitleHeight - 4);
            e.FillRectangle(new SolidBrush(leftrectcolor), leftrect);
            SizeF size = e.MeasureString(titleText, titleFont);
            StringFormat sommethtype2 = new StringFormat();
            sommethtype2.Alignment = StringAlignment.Near;
            sommethtype2.LineAlignment = StringAlignment.Center;
            e.DrawString(titleText, titleFont,
                    new SolidBrush(titleForeColor), titleRect, sommethtype2);
            // One Webdings glyph is drawn while collapsed and another while expanded, in red while
            // the pointer is over the arrow and otherwise in the title color.
            if (drawarrow)
            {
                if (JTHover)
                {
                    if (effectsStatus)
                    {
                        e.DrawString("6", new Font("Webdings", 12), new SolidBrush(Color.Red), JTRect, sommethtype2);
                    }
                    else
                    {
                        e.DrawString("5", new Font("Webdings", 12), new SolidBrush(Color.Red), JTRect, sommethtype2);

                    }
                }
                else
                {
                    if (effectsStatus)
                    {
                        e.DrawString("6", new Font("Webdings", 12), new SolidBrush(titleForeColor), JTRect, sommethtype2);
                    }
                    else
                    {
                        e.DrawString("5", new Font("Webdings", 12), new SolidBrush(titleForeColor), JTRect, sommethtype2);

                    }
                }
            }
        }
        /// <summary>
        /// True while the panel is collapsed to its title strip.
        /// </summary>
        private bool effectsStatus = false;
        /// <summary>
        /// Body height below the title strip, saved when collapsing and added back when expanding.
        /// </summary>
        int changeHeight = 0;

        /// <summary>
        /// Set by OnMouseMove from JTRect. OnMouseDown reads it, so a click toggles only if the
        /// last move landed on the arrow.
        /// </summary>
        private bool JTHover = false;

        Rectangle JTRect;


        /// <summary>
        /// 鼠标移动时
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!drawarrow)
                return;
            Point p = new Point(e.X, e.Y);
            // JTRect is empty until the first paint, so hover stays false before then.
            JTHover = JTRect.Contains(p);
            if (JTHover)
            {
                // Repainting only the arrow area switches its color between hover and normal.
                this.Invalidate(JTRect);
                this.Cursor = JTHover ? Cursors.Hand : Cursors.Default;

            }
            else
            {
                this.Invalidate(JTRect);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Each call toggles the state. For example, Height 200 with TitleHeight 30 saves 170 and
        /// shrinks the panel to 30, and the next call sets it to 30 + 170 = 200. If TitleHeight
        /// changes while collapsed, the restored height uses the new title height plus the saved
        /// amount.
        /// </summary>
        public void Effects()
        {
            if (effectsStatus == true)
            {
                effectsStatus = !effectsStatus;
                this.Height = this.TitleHeight + changeHeight;
                this.Invalidate();
                if (ExpendEvent != null)
                {
                    // Raised only on the expanding step, after the height is restored, with null
                    // event args.
                    ExpendEvent(this, null);
                }
                // Clearing hover paints the arrow in its normal color until the mouse moves again.
                JTHover = false;
            }
            else
            {
                // Must be captured before Height is reduced, or the saved body height would be
                // zero.
                changeHeight = this.Height - this.TitleHeight;
                effectsStatus = !effectsStatus;
                this.Height = this.TitleHeight;
                this.Invalidate();
                JTHover = false;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!drawarrow)
                return;
            // Clicks elsewhere on the panel get only the base handling.
            if (JTHover)
            {
                Effects();
            }
        }
        [Browsable(true)]
        [DefaultValue(false)]
        [Category("自定义")]
        [Description("展开时触发的事件")]
        public event EventHandler ExpendEvent;
    }
}
