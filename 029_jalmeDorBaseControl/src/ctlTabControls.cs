/*
 * Implements a tab control that paints its own tab strip with six configurable colors in place of
 * the system look. The constructor turns on fixed-size tabs, owner drawing and full user painting,
 * and hooks two events so that every TabPage is kept borderless with a white background. OnPaint
 * does the drawing. It fills the whole surface with the selected back color and draws a frame
 * around the page area. It fills the unused strip to the right of the last tab, then draws the
 * first tab inline and hands each other tab to DrawTabPage. The color properties only store
 * values, so a change shows at the next repaint.
 */
namespace jalmeDor.Base.Control
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Fixed tab sizing matters here, because OnPaint works out the total strip width as
    /// ItemSize.Width times the page count.
    /// </summary>
    public class ctlTabControls : TabControl
    {

        #region 构构函数及 Dispose 方法

        /// <summary>
        /// Releases the components container before the base control. InitializeComponent always
        /// creates that container, so the null check only matters if construction failed part way.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components = null;

        #endregion

        #region 属性声明

        /// <summary>
        /// Fills the strip to the right of the last tab and the 10-pixel separator lines drawn
        /// between tabs.
        /// </summary>
        private Color _backBolor = Color.FromArgb(243, 243, 243);
        /// <summary>
        /// Used for the one-pixel frame around the page area and around each tab. OnPaint also uses
        /// it for a two-pixel pen.
        /// </summary>
        private Color _lineColor = Color.FromArgb(206, 206, 206);
        private Color _selectItemFontColor = ColorTranslator.FromHtml("246,143,55");
        /// <summary>
        /// Serves as the background of the selected tab. It also fills the whole control and draws
        /// the thick inner border around the page area.
        /// </summary>
        private Color _selectItemBackColor = System.Drawing.Color.White;
        private Color _unSelectItemFontColor = Color.White;
        private Color _unSelectItemBackColor = Color.FromArgb(243, 243, 243);
        #endregion

        #region 方法声明

        public ctlTabControls()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SizeMode = TabSizeMode.Fixed;
            this.components = new System.ComponentModel.Container();
            this.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;

            this.SetStyles();

            this.SelectedIndexChanged += new EventHandler(ctlTabControls_SelectedIndexChanged);
            this.ControlAdded +=new ControlEventHandler(ctlTabControls_ControlAdded);
        }

        /// <summary>
        /// Restyles every page, not just the one just added, so pages added in any order end up
        /// with the same borderless white look.
        /// </summary>
        private void ctlTabControls_ControlAdded(object sender, ControlEventArgs e)
        {
            foreach (TabPage tp in this.TabPages)
            {
                tp.BorderStyle = BorderStyle.None;
                tp.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Only defers to the base. With UserPaint set, all tab drawing happens in OnPaint.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
        }

        private void SetStyles()
        {
            // UserPaint routes all drawing through OnPaint. AllPaintingInWmPaint together with
            // OptimizedDoubleBuffer draws off-screen, and ResizeRedraw repaints the whole control
            // after a resize.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();

            // At construction the control has no pages yet, so this loop does nothing then. The
            // event handlers cover pages added later.
            foreach (TabPage tp in this.TabPages)
            {
                tp.BorderStyle = BorderStyle.None;
                tp.BackColor = Color.White;
            }
        }

        private void ctlTabControls_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            foreach(TabPage tp in TabPages)
            {
                tp.BorderStyle = BorderStyle.None;
                tp.BackColor = Color.White;
            }
        }


        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            // Any exception thrown while drawing is swallowed by the empty catch. Drawing then
            // stops, leaving whatever has been painted so far.
            try
            {
                pe.Graphics.FillRectangle(new System.Drawing.SolidBrush(this._selectItemBackColor), 0, 0, this.Width, this.Height);
                int p = ItemSize.Height + 3;
                // With DisplayRectangle (4,25,192,71), rect becomes (1,24,198,75) and rect1
                // becomes (0,23,199,76). The thick border is drawn just inside the thin outer
                // frame.
                Rectangle rect = new Rectangle(DisplayRectangle.X - 3, DisplayRectangle.Y - 1, DisplayRectangle.Width + 6, DisplayRectangle.Height + 4);
                Rectangle rect1 = new Rectangle(DisplayRectangle.X - 4, DisplayRectangle.Y - 2, DisplayRectangle.Width + 7, DisplayRectangle.Height + 5);
                Pen pen1 = new Pen(_lineColor, 1);

                pe.Graphics.DrawRectangle(new Pen(new System.Drawing.SolidBrush(this._selectItemBackColor), 3), rect);
                pe.Graphics.DrawRectangle(pen1, rect1);

                // IndexOf(TabPages[0]) is always 0. With no pages this indexer throws, so painting
                // ends here after only the background and frame are drawn.
                Rectangle rr = this.GetTabRect(this.TabPages.IndexOf(this.TabPages[0])) ;
                // Extends the frame's left edge upward along the tab strip. For example, with
                // DisplayRectangle.Y 25 and a tab height of 24, the line runs from y=-4 to y=23.
                pe.Graphics.DrawLine(pen1, new Point(DisplayRectangle.X - 4, DisplayRectangle.Y - rr.Height - 5), new Point(DisplayRectangle.X - 4, DisplayRectangle.Y - 2));

                int width = 0;
                Pen pen = new Pen(_lineColor, 2);
                SolidBrush sb = new SolidBrush(this._selectItemBackColor);
                SolidBrush sbString = new SolidBrush(_selectItemFontColor);
                SolidBrush sbOther = new SolidBrush(_backBolor);

                Rectangle rect2 = GetTabRect(this.TabCount - 1);
                
                // Total tab width, for example 80 × 3 = 240.
                width = ItemSize.Width * TabPages.Count;
                #region 绘制未化分的区域
                
                Point p2 = this.Location;

                p2 = new Point(p2.X + width, p2.Y);
                int left = Left + width;
                int right = Right;
                int height = rect2.Height;
                // The filler starts at the right edge of the last tab. Its width is Right minus
                // (Left + width), which equals control width minus total tab width: 400 − 240 =
                // 160.
                Rectangle r = new Rectangle(rect2.X + rect2.Width, rect2.Y - 3, right - left , height + 3);
                pe.Graphics.FillRectangle(new System.Drawing.SolidBrush(this._backBolor), r);
                #endregion


                StringFormat stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Center;
                stringFormat.LineAlignment = StringAlignment.Center;
                
                //绘制标签
                foreach (TabPage baseTP in this.TabPages)
                {
                    // The first tab is drawn inline because its geometry differs from DrawTabPage.
                    // It is shifted one pixel left, its frame starts at X−2 rather than X+5, and
                    // no separator line is drawn on its left side.
                    if (baseTP == TabPages[0])
                    {
                        // A null SelectedTab would throw here, and the exception is caught by the
                        // surrounding handler.
                        if (SelectedTab.Equals(baseTP))
                        {
                            Rectangle rt1 = GetTabRect(this.TabPages.IndexOf(baseTP));
                            // The fill reaches three pixels above the tab rect so it covers the
                            // strip's top margin. For a tab rect of (2,2,80,24), the fill is
                            // (1,-1,81,27).
                            pe.Graphics.FillRectangle(sb, new Rectangle(new Point(rt1.X-1, rt1.Y - 3), new Size(rt1.Width+1, rt1.Height + 3)));
                            
                            // For the same tab the frame is (0,0,71,26). It stops nine pixels
                            // short of the right edge, leaving room for the separator line.
                            Rectangle rect3 = new Rectangle(rt1.X - 2, rt1.Y - 2, rt1.Width - 9, rt1.Height + 2);
                            pe.Graphics.DrawRectangle(pen1, rect3);
                            
                            // A 10-pixel line in the strip color is drawn at X+Width−5 (x=77 in
                            // the example). It visually separates this tab from the next one.
                            pen = new Pen(_backBolor, 10);
                            pe.Graphics.DrawLine(pen, new Point(rt1.X + (rt1.Width - 5), rt1.Y - 3),
                                new Point(rt1.X + (rt1.Width - 5), rt1.Y - 3 + rt1.Height + 3));

                            // The text box is inset five pixels from the left and is 20 pixels
                            // narrower than the tab, for example (7,2,60,24). The string format
                            // centers the text in both directions.
                            Rectangle rect4 = new Rectangle(rt1.X + 5, rt1.Y, rt1.Width - 20, rt1.Height);
                            pe.Graphics.DrawString(baseTP.Text, new Font("微软雅黑", 11), sbString, rect4, stringFormat);
                        }
                        else
                        {
                            // Uses the same geometry as the selected branch, with only the fill
                            // and text colors swapped for the unselected ones.
                            Rectangle rt1 = GetTabRect(this.TabPages.IndexOf(baseTP));
                            pe.Graphics.FillRectangle(new System.Drawing.SolidBrush(this._unSelectItemBackColor), new Rectangle(new Point(rt1.X -1, rt1.Y - 3), new Size(rt1.Width + 1, rt1.Height + 3)));
                            
                            Rectangle rect3 = new Rectangle(rt1.X - 2, rt1.Y - 2, rt1.Width - 9, rt1.Height + 2);
                            pe.Graphics.DrawRectangle(pen1, rect3);
                            
                            pen = new Pen(_backBolor, 10);
                            pe.Graphics.DrawLine(pen, new Point(rt1.X + (rt1.Width - 5), rt1.Y - 3),
                                new Point(rt1.X + (rt1.Width - 5), rt1.Y - 3 + rt1.Height + 3));
                            
                            Rectangle rect2222 = new Rectangle(rt1.X + 5, rt1.Y, rt1.Width - 20, rt1.Height);
                            pe.Graphics.DrawString(baseTP.Text, new Font("微软雅黑", 11), new System.Drawing.SolidBrush(_unSelectItemFontColor), rect2222, stringFormat);
                        }
                    }
                    else
                    {
                        // GetTabRect gives the tab's bounds from the control's layout. DrawTabPage
                        // decides between selected and unselected colors by itself.
                        DrawTabPage(pe.Graphics, GetTabRect(this.TabPages.IndexOf(baseTP)), baseTP);
                    }
                }
            }
            catch
            {
                
            }
        }
       
        /// <summary>        
        /// 绘制标签页
        /// </summary>        
        private void DrawTabPage(Graphics graphics, Rectangle rectangle, TabPage tp)
        {
            Pen pen1 = new Pen(_lineColor, 1);
            
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            // Both branches draw identical shapes and differ only in the fill and text colors.
            if (SelectedTab.Equals(tp))
            {
                Rectangle rect = rectangle;
                // Unlike the first tab, the fill starts exactly at rect.X, with the same
                // three-pixel extension upward.
                graphics.FillRectangle(new System.Drawing.SolidBrush(this._selectItemBackColor), new Rectangle(new Point(rect.X , rect.Y - 3), new Size(rect.Width , rect.Height + 3)));
                // For a tab rect of (82,2,80,24), the frame is (87,0,64,26). That leaves the
                // separator lines at x=82 and x=157 outside it.
                Rectangle rect1 = new Rectangle(rect.X + 5, rect.Y - 2, rect.Width - 16, rect.Height + 2);
                
                graphics.DrawRectangle(pen1, rect1);
                graphics.DrawLine(new Pen(_backBolor, 10), new Point(rect.X + (rect.Width - 5), rect.Y - 3),
                    new Point(rect.X + (rect.Width - 5), rect.Y - 3 + rect.Height + 3));
                // A second separator on the left edge hides the seam with the previous tab. The
                // first tab skips this line because nothing lies to its left.
                graphics.DrawLine(new Pen(_backBolor, 10), new Point(rect.X , rect.Y - 3),
                    new Point(rect.X , rect.Y - 3 + rect.Height + 3));
                
                Rectangle rect2222 = new Rectangle(rect.X + 5, rect.Y , rect.Width - 20, rect.Height);
                graphics.DrawString(tp.Text, new Font("微软雅黑", 11), new System.Drawing.SolidBrush(_selectItemFontColor), rect2222, sf);
            }
            else
            {
                Rectangle rect = rectangle;
                graphics.FillRectangle(new System.Drawing.SolidBrush(this._unSelectItemBackColor), new Rectangle(new Point(rect.X, rect.Y - 3), new Size(rect.Width, rect.Height + 3)));
                Rectangle rect1 = new Rectangle(rect.X + 5, rect.Y - 2, rect.Width - 16, rect.Height + 2);
                
                graphics.DrawRectangle(pen1, rect1);
                graphics.DrawLine(new Pen(_backBolor, 10), new Point(rect.X + (rect.Width - 5), rect.Y - 3),
                    new Point(rect.X + (rect.Width - 5), rect.Y - 3 + rect.Height + 3));
                graphics.DrawLine(new Pen(_backBolor, 10), new Point(rect.X, rect.Y - 3),
                    new Point(rect.X, rect.Y - 3 + rect.Height + 3));
                
                Rectangle rect2222 = new Rectangle(rect.X + 5, rect.Y , rect.Width - 20, rect.Height);
                graphics.DrawString(tp.Text, new Font("微软雅黑", 11), new System.Drawing.SolidBrush(this._unSelectItemFontColor), rect2222, sf);
                
            }
        }
        #endregion

        #region 属性定义

        /// <summary>
        /// None of the color setters calls Invalidate, so the control keeps its old colors until
        /// something else triggers a repaint.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [DefaultValue(false)]
        [Category("Skin")]
        [Description("用于填充标签页右边区域颜色")]
        public Color BackBolor
        {
            get { return this._backBolor; }
            set { this._backBolor = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [DefaultValue(false)]
        [Category("Skin")]
        [Description("所有边框线颜色")]
        public Color LineColor
        {
            get { return this._lineColor; }
            set { this._lineColor = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [DefaultValue(false)]
        [Category("Skin")]
        [Description("选中标签页字体颜色")]
        public Color SelectItemFontColor
        {
            get { return this._selectItemFontColor; }
            set { this._selectItemFontColor = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [DefaultValue(false)]
        [Category("Skin")]
        [Description("选中标签页背景颜色")]
        public Color SelectItemBackColor
        {
            get { return this._selectItemBackColor; }
            set { this._selectItemBackColor = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [DefaultValue(false)]
        [Category("Skin")]
        [Description("未选中标签页字体颜色")]
        public Color UnSelectItemFontColor
        {
            get { return this._unSelectItemFontColor; }
            set { this._unSelectItemFontColor = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [DefaultValue(false)]
        [Category("Skin")]
        [Description("未选中标签页背景颜色")]
        public Color UnSelectItemBackColor
        {
            get { return this._unSelectItemBackColor; }
            set { this._unSelectItemBackColor = value; }
        }
        #endregion
    }
}
