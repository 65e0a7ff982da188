/*
 * Draws one bar item as an image from an assigned ImageList, centred in a 48x48 box at y=5, with
 * wrapped white text below it at y=55. Text and size changes measure the text and grow the
 * control's height to fit it. Mouse moves over the image or text area paint a highlight straight
 * onto the control. Leaving the control clears it with a repaint. Click is passed on only for
 * presses inside the image box, and each property setter raises its own event followed by the
 * shared Changed event.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// outlookbar item control
    /// </summary>
    public class ctlOutlookBarItem : Control
    {
        /// <summary>
        /// Held and reported through ToolTipChanged; nothing in this class draws it.
        /// </summary>
        private string m_strToolTip = "";
        /// <summary>
        /// A negative index means no image; DrawMainImage returns early for it.
        /// </summary>
        private int m_iImageIndex = -1;
        private ImageList m_imgList;
        private bool m_checked;
        /// <summary>
        /// Base height for one line of text; any measured text taller than 20 pixels is added to
        /// it.
        /// </summary>
        private int intDefaultHeight = 80;
        /// <summary>
        /// True while the hover highlight is on screen, so further mouse moves inside the hot area
        /// do not repaint it again.
        /// </summary>
        private bool m_blnIsDraw = false;
        /// <summary>
        /// Height of the text rectangle; it is replaced only when a measurement exceeds 20, so a
        /// shorter later text keeps the last larger value.
        /// </summary>
        private int m_intTextHeight = 20;

        #region Constructors
        public ctlOutlookBarItem()
        {
            // Double buffering with all painting in WM_PAINT avoids flicker, and ResizeRedraw
            // repaints on resize because the image is centred on the current width.
            SetStyle(ControlStyles.UserPaint
            | ControlStyles.ResizeRedraw
            | ControlStyles.AllPaintingInWmPaint
            | ControlStyles.DoubleBuffer, true);
            Font = new Font("宋体", 10.5f);
            Location = new Point(0, 0);
            Width = 52;
            Height = intDefaultHeight;
            this.BackColor = SystemColors.ControlDark;
            // Anchoring to both sides stretches the item with its parent; the resulting width
            // change re-centres the image and re-wraps the text.
            Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            // properties
            m_iImageIndex = -1;
        }

        public ctlOutlookBarItem(string text, int imageIndex)
            : this()
        {
            Text = text;
            m_iImageIndex = imageIndex;
        }

        public ctlOutlookBarItem(string text, int imageIndex, object tag)
            : this(text, imageIndex)
        {
            Tag = tag;
        }
        #endregion

        /// <summary>
        /// Only the references to the image list and Tag are dropped; the ImageList itself is not
        /// disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // delete all variable
            if (m_imgList != null)
            {
                m_imgList = null;
            }
            if (Tag != null) Tag = null;
            // calling Dispose base class
            base.Dispose(disposing);
        }

        protected virtual void OnImageIndexChanged()
        {
            RaiseImageIndexChangedEvent();
        }

        protected virtual void OnImageListChanged()
        {
            RaiseImageListChangedEvent();
        }

        protected virtual void OnToolTipChanged()
        {
            RaiseToolTipChangedEvent();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            using (Graphics c = this.CreateGraphics())
            {
                // Measured at the text rectangle's width (client width minus 4), so wrapping
                // matches DrawText.
                SizeF m_sizef = c.MeasureString(this.Text, this.Font, this.ClientRectangle.Width - 4);
                if (m_sizef.Height > 20f)
                    m_intTextHeight = (int)m_sizef.Height;
                // Worked example: a measured height of 40 gives Height = 80 + 20 = 100, and a
                // height of 15 gives 75. Setting Height runs OnSizeChanged, which repeats this
                // measurement.
                this.Height = intDefaultHeight + ((int)m_sizef.Height - 20);
            }
            base.OnTextChanged(e);

            // Listeners see Changed only after the base TextChanged handlers have run.
            RaiseChangedEvent();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            item_Paint(this, e.Graphics);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Same image box as DrawMainImage: at width 100 X becomes 26, while at width 40 the
            // box narrows to 38 and stays at X=2.
            Rectangle imageRect = new Rectangle(2, 5, 48, 48);
            if (this.ClientRectangle.Width < imageRect.Width + 2) imageRect.Width = this.ClientRectangle.Width - 2;
            else
            {
                imageRect.X = (this.ClientRectangle.Width - imageRect.Width) / 2;
                if (imageRect.X < 2) imageRect.X = 2;
            }
            Rectangle textRect = new Rectangle(2, 55, this.ClientRectangle.Width - 4, m_intTextHeight);
            // Hit-testing uses the live cursor position converted to client coordinates, not
            // e.Location.
            if (imageRect.Contains(PointToClient(MousePosition)) || textRect.Contains(PointToClient(MousePosition)))
            {
                this.Cursor = Cursors.Hand;
                // Paints only on entering the hot area; m_blnIsDraw suppresses repaints until the
                // pointer leaves it.
                if (!m_blnIsDraw)
                {
                    using (Graphics c = this.CreateGraphics())
                    {
                        // The highlight is filled first and the image is drawn again on top, since
                        // the fill covers it.
                        DrawBackRect(c, imageRect);
                        DrawMainImage(c);
                    }
                    m_blnIsDraw = true;
                }
            }
            else
            {
                Cursor = Cursors.Default;
                m_blnIsDraw = false;
                // DrawBackRect draws its border two pixels outside the box, so growing by 3 makes
                // the invalidated area cover the whole highlight.
                imageRect.Inflate(3, 3);
                this.Invalidate(imageRect);
            }
            base.OnMouseMove(e);
        }


        protected override void OnSizeChanged(EventArgs e)
        {
            using (Graphics c = this.CreateGraphics())
            {
                // Wrapping depends on width, so a resize measures again to keep Height and the
                // text rectangle in step.
                SizeF m_sizef = c.MeasureString(this.Text, this.Font, this.ClientRectangle.Width - 4);
                if (m_sizef.Height > 20f)
                    m_intTextHeight = (int)m_sizef.Height;
                this.Height = intDefaultHeight + ((int)m_sizef.Height - 20);
            }
            base.OnSizeChanged(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            Cursor = Cursors.Default;
            // Clears the flag so the highlight is painted again on the next entry, then repaints
            // everything to remove it.
            m_blnIsDraw = false;
            base.OnMouseLeave(e);
            this.Invalidate();
        }

        protected override void OnClick(EventArgs e)
        {
            // Presses on the text or the empty margins are swallowed; only those inside the image
            // box raise Click.
            Rectangle imageRect = new Rectangle(2, 5, 48, 48);
            if (this.ClientRectangle.Width < imageRect.Width + 2) imageRect.Width = this.ClientRectangle.Width - 2;
            else
            {
                imageRect.X = (this.ClientRectangle.Width - imageRect.Width) / 2;
                if (imageRect.X < 2) imageRect.X = 2;
            }
            if (imageRect.Contains(PointToClient(MousePosition)))
            {
                base.OnClick(e);
            }
        }


        #region Instance Methods
        /// <summary>
        /// raise the Changed event
        /// </summary>
        protected void RaiseChangedEvent()
        {
            // Checked first because an event with no subscribers is null.
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raise the ImageIndexChanged event and then the Changed event
        /// </summary>
        protected void RaiseImageIndexChangedEvent()
        {
            if (ImageIndexChanged != null)
            {
                ImageIndexChanged(this, EventArgs.Empty);
            }

            RaiseChangedEvent();
        }

        /// <summary>
        /// Raise the ImageListChanged event and then the Changed event
        /// </summary>	
        protected void RaiseImageListChangedEvent()
        {
            if (ImageListChanged != null)
            {
                ImageListChanged(this, EventArgs.Empty);
            }
            RaiseChangedEvent();
        }

        /// <summary>
        /// Raise the ToolTipTextChanged event and the the Changed event
        /// </summary>	
        protected void RaiseToolTipChangedEvent()
        {
            if (ToolTipChanged != null)
            {
                ToolTipChanged(this, EventArgs.Empty);
            }
            RaiseChangedEvent();
        }
        #endregion


        #region Private Members

        /// <summary>
        /// The image is drawn before the text; the two areas do not overlap, since the image ends
        /// at y=53.
        /// </summary>
        private void item_Paint(object sender, Graphics g)
        {
            // draw main image 
            DrawMainImage(g);
            // Draw Text
            DrawText(g);
        }

        private void DrawText(Graphics g)
        {
            if (!String.IsNullOrEmpty(Text))
            {
                // Starts just below the image and uses m_intTextHeight, which tracks the last
                // measurement taller than 20.
                Rectangle textRect = new Rectangle(2, 55, this.ClientRectangle.Width - 4, m_intTextHeight);
                // LineLimit shows only lines that fit completely inside the rectangle.
                StringFormat sf = new StringFormat(StringFormatFlags.LineLimit);
                sf.Alignment = StringAlignment.Center;
                g.DrawString(Text, Font, Brushes.White, textRect, sf);
            }
        }

        private void DrawMainImage(Graphics g)
        {
            // if image list is valid
            if (m_imgList == null || m_imgList.Images.Count == 0 || m_iImageIndex < 0) return;

            // An index past the end of the list is reset to 0 in the field itself, without raising
            // ImageIndexChanged.
            if (!(m_iImageIndex < m_imgList.Images.Count)) m_iImageIndex = 0;
            // Copying into a new Bitmap lets MakeTransparent change the copy rather than the
            // list's image, and the copy is disposed after drawing.
            using (Bitmap image = new Bitmap(m_imgList.Images[m_iImageIndex]))
            {
                if (image != null)
                {
                    Rectangle destRect = new Rectangle(2, 5, 48, 48);
                    // The top-left pixel's colour is treated as the background and made
                    // transparent.
                    image.MakeTransparent(image.GetPixel(0, 0));
                    //draw image
                    if (this.ClientRectangle.Width > destRect.Width)
                    {
                        destRect.X = (this.ClientRectangle.Width - destRect.Width) / 2;
                        if (destRect.X < 2) destRect.X = 2;
                    }
                    g.DrawImage(image, destRect);
                }
            }
        }

        private void DrawBackRect(Graphics g, Rectangle rect)
        {
            // fill background color
            using (SolidBrush semi_brush = new SolidBrush(Color.FromArgb(210, 210, 255)))
            {
                // The fill spreads one pixel beyond the box and the black outline two pixels
                // beyond it.
                rect.Inflate(1, 1);
                g.FillRectangle(semi_brush, rect);
                rect.Inflate(1, 1);
                g.DrawRectangle(Pens.Black, rect);
            }
        }
        #endregion


        #region Instance Properties
        /// <summary>
        /// GET/SET item ImageIndex
        /// </summary>
        [
        DefaultValue(-1),
        Category("Appearance"),
        Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor)),
        TypeConverter("System.Windows.Forms.ImageIndexConverter")
        ]
        public int ImageIndex
        {
            get
            {
                return m_iImageIndex;
            }
            set
            {
                // Assigning the current value raises no events.
                if (value != m_iImageIndex)
                {
                    m_iImageIndex = value;
                    OnImageIndexChanged();
                }
            }
        }

        /// <summary>
        /// GET/SET item ImageList
        /// </summary>
        [
        DefaultValue(null),
        Category("Appearance")]
        public ImageList ImageList
        {
            get
            {
                return m_imgList;
            }
            set
            {
                // Compared by reference, so assigning the same ImageList again raises nothing.
                if (value != m_imgList)
                {
                    m_imgList = value;
                    OnImageListChanged();
                }
            }
        }

        /// <summary>
        /// GET/SET item tooltip
        /// </summary>
        [
        DefaultValue(""),
        Category("Appearance"),
        Description("GET/SET item tooltip")]
        public string ToolTip
        {
            get
            {
                return m_strToolTip;
            }
            set
            {
                if (value != m_strToolTip)
                {
                    m_strToolTip = value;
                    OnToolTipChanged();
                }
            }
        }

        /// <summary>
        /// GET/SET item checked state
        /// </summary>
        [
        DefaultValue(false),
        Category("Appearance"),
        Description("GET/SET item checked state")
        ]
        public bool Checked
        {
            get
            {
                return m_checked;
            }
            set
            {
                // Changing Checked raises no event and triggers no repaint.
                if (value != m_checked) m_checked = value;
            }
        }

        /// <summary>
        /// GET/SET item DefaultHeight
        /// </summary>
        [
        DefaultValue(80),
        Category("Appearance"),
        Description("GET/SET item DefaultHeight")
        ]
        public int DefaultHeight
        {
            get
            {
                return intDefaultHeight;
            }
            set
            {
                // Non-positive values are stored but leave Height alone. Setting Height runs
                // OnSizeChanged, which adds the text's extra height: with 100 here and 40-pixel
                // text, the item ends up 120 high.
                intDefaultHeight = value;
                if (intDefaultHeight > 0)
                    this.Height = intDefaultHeight;
                this.Invalidate();
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Item Changed Event Handle
        /// </summary>
        [Category("Property Changed")]
        public event EventHandler Changed;

        /// <summary>
        /// Item ImageIndexChanged Event Handle
        /// </summary>
        [Category("Property Changed")]
        public event EventHandler ImageIndexChanged;

        /// <summary>
        /// Item ImageListChanged Event Handle
        /// </summary>
        [Category("Property Changed")]
        public event EventHandler ImageListChanged;

        /// <summary>
        /// Item ToolTipChanged Event Handle
        /// </summary>
        [Category("Property Changed")]
        public event EventHandler ToolTipChanged;
        #endregion

    }
}
