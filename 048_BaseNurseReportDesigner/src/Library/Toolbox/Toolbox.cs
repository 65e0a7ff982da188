/*
 * A vertical toolbox control built from stacked tab headers, a scrollable item list and two scroll
 * buttons. Toolbox owns the tab collection, a ToolboxItemControl and an UpButton/DownButton pair.
 * Its OnPaint both fills the background and recomputes the position of every tab, button and the
 * item list. The tabs up to the selected one sit at the top, the later tabs are pushed toward the
 * bottom, and the item list fills the gap between them. The buttons read the owning Toolbox's
 * Style when they paint, and on click they move ItemControl.TopIndex by one. TitleControl is a
 * separate caption strip docked at the top of a tab control; it truncates the caption and offers a
 * close area that hides that tab control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;

namespace Base.Nurse.Report.Designer.Library.Toolbox
{
    /// <summary>
    /// Caption strip for the tab control passed to the constructor. It shows the tab control's
    /// Caption, shortened to fit, and draws an image at the right edge whose surrounding area acts
    /// as a close button that hides the tab control.
    /// </summary>
    internal class TitleControl : Control
    {
        /// <summary>
        /// Replaced in the constructor by images loaded from a bitmap strip. Only the image at
        /// index 2 is ever drawn.
        /// </summary>
        ImageList image = new ImageList();
        private TabControl fTabControl = null;
        /// <summary>
        /// True while the pointer is inside the close area. Always change it through IsInClose so
        /// the control repaints.
        /// </summary>
        private bool fIsInClose = false;

        /// <summary>
        /// Height comes from a 9-point font in this control's own family, not from this.Font's
        /// size. For example, GetHeight 14.6 truncates to 14 and gives a 24 px strip.
        /// </summary>
        public TitleControl(TabControl tabControl)
            : base()
        {
            // Setting Parent adds the strip to the tab control's child controls before any sizing
            // happens.
            this.Parent = tabControl;
            Font fontTemp = new Font(this.Font.FontFamily, 9, this.Font.Style); ;

            fTabControl = tabControl;
            this.Left = 0;
            this.Top = 0;
            this.Width = tabControl.Width;
            this.Height = (int)fontTemp.GetHeight() + 10;
            // Docking at the top makes the parent control the strip's bounds. The Left, Top and
            // Width values set just above only matter until layout runs.
            this.Dock = DockStyle.Top;

            // Replaces the empty ImageList created with the field by one built from the embedded
            // bitmap, cut into 16x16 images.
            image = Common.ResourceHelper.LoadBitmapStrip(typeof(TabControl), "Base.Nurse.Report.Designer.Components.Resources.ImagesMenuControl.bmp", new System.Drawing.Size(16, 16), new System.Drawing.Point(0, 0));
        }

        /// <summary>
        /// Each paint redraws the background, border, caption and close image, and also resets the
        /// strip's size and the tooltip. The painted result therefore always follows the tab
        /// control's current width, style and caption.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (fTabControl != null)
            {
                // The gradient rectangle is offset by -Left, -Top and sized to the whole tab
                // control. The strip therefore shows only the slice of the full-size gradient that
                // lies under it, with colours chosen by the tab control's Style.
                LinearGradientBrush blush;
                if (fTabControl.Style == Toolbar.ToolbarControlStyle.Standard)
                {
                    blush = new LinearGradientBrush(new Rectangle(0 - this.Left, 0 - this.Top, fTabControl.Width, fTabControl.Height), Color.FromArgb(243, 243, 247), Color.Gainsboro, LinearGradientMode.BackwardDiagonal);
                }
                else if (fTabControl.Style == Toolbar.ToolbarControlStyle.Office2003)
                {
                    blush = new LinearGradientBrush(new Rectangle(0 - this.Left, 0 - this.Top, fTabControl.Width, fTabControl.Height), Color.FromArgb(243, 243, 247), Color.FromArgb(215, 215, 229), LinearGradientMode.BackwardDiagonal);
                }
                else
                {
                    blush = new LinearGradientBrush(new Rectangle(0 - this.Left, 0 - this.Top, fTabControl.Width, fTabControl.Height), Color.FromArgb(246, 249, 248), Color.FromArgb(236, 239, 244), LinearGradientMode.BackwardDiagonal);
                }
                e.Graphics.FillRectangle(blush, 0, 0, fTabControl.Width, fTabControl.Height);
            }

            Font fontTemp = new Font(Font.FontFamily, 9, Font.Style);
            // Width and Height are re-applied on every paint so the strip keeps the tab control's
            // width and the 9-point row height.
            Width = fTabControl.Width;
            Height = (int)fontTemp.GetHeight() + 10;

            // The four lines draw a box with its corners left open by one pixel. The left edge is
            // at x=1, the top at y=1, the right at Width-1 and the bottom at the font height plus
            // 5.
            Pen pen = new Pen(Color.DarkGray);
            e.Graphics.DrawLine(pen, 1, 2, 1, fontTemp.GetHeight() + 4f);
            e.Graphics.DrawLine(pen, 2, 1, Width - 2, 1);
            e.Graphics.DrawLine(pen, Width - 1, 2, Width - 1, fontTemp.GetHeight() + 4f);
            e.Graphics.DrawLine(pen, 2, fontTemp.GetHeight() + 5f, Width - 2, fontTemp.GetHeight() + 5f);

            // The caption is limited to Width-22 so the text stops before the 18 px close area at
            // the right plus a small margin.
            string shortCapthion = Toolbox.GetShortCaption(fTabControl.Caption, fontTemp, this.Width - 22, e.Graphics);
            e.Graphics.DrawString(shortCapthion, fontTemp, new SolidBrush(Color.Black), 3f, 3f);

            // While hovering, a 13x12 box is filled at (Width-18, 4), behind the image drawn next.
            // Its gradient and border colour depend on Style.
            if (this.IsInClose)
            {
                if (fTabControl.Style == Toolbar.ToolbarControlStyle.Office2003)
                {
                    e.Graphics.FillRectangle(new LinearGradientBrush(new Rectangle(0, 4, 13, 12), Color.FromArgb(255, 244, 204), Color.FromArgb(255, 208, 145), LinearGradientMode.Vertical), this.Width - 18, 4, 13, 12);
                    e.Graphics.DrawRectangle(new Pen(Color.Black), this.Width - 18, 4, 13, 12);
                }
                else if (fTabControl.Style == Toolbar.ToolbarControlStyle.Standard)
                {
                    e.Graphics.FillRectangle(new LinearGradientBrush(new Rectangle(0, 4, 13, 12), Color.WhiteSmoke, Color.Silver, LinearGradientMode.Vertical), this.Width - 18, 4, 13, 12);
                    e.Graphics.DrawRectangle(new Pen(Color.Black), this.Width - 18, 4, 13, 12);
                }
                else
                {
                    e.Graphics.FillRectangle(new LinearGradientBrush(new Rectangle(0, 4, 13, 12), Color.White, Color.White, LinearGradientMode.Vertical), this.Width - 18, 4, 13, 12);
                    e.Graphics.DrawRectangle(new Pen(Color.FromArgb(184, 214, 251)), this.Width - 18, 4, 13, 12);
                }
            }
            // The image is drawn at the same origin as the hover box, so the box frames it.
            e.Graphics.DrawImage(image.Images[2], this.Width - 18, 4);

            // The full caption becomes the tooltip only when it was shortened; otherwise the
            // tooltip is cleared with an empty string.
            if (shortCapthion == fTabControl.Caption)
            {
                fTabControl.Tooltip.SetToolTip(this, "");
            }
            else
            {
                fTabControl.Tooltip.SetToolTip(this, fTabControl.Caption);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // The hit area runs from x=Width-18 to Width-2 and from y=4 to 20, inclusive. It is a
            // little larger than the 13x12 hover box; with Width 200 it spans x 182 to 198.
            if ((e.X >= this.Width - 18) && (e.X <= this.Width - 2) && (e.Y >= 4) && (e.Y <= 20))
            {
                this.IsInClose = true;
            }
            else
            {
                this.IsInClose = false;
            }
        }

        /// <summary>
        /// Leaving the control clears the hover state so the highlight box does not stay drawn.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            this.IsInClose = false;
        }

        /// <summary>
        /// The setter invalidates only when the value actually changes, so mouse moves within the
        /// same region do not repaint on every event.
        /// </summary>
        private bool IsInClose
        {
            get { return fIsInClose; }
            set
            {
                if (fIsInClose != value)
                {
                    fIsInClose = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// A click hides the whole tab control, but only when the pointer is in the close area;
        /// clicks anywhere else on the strip do nothing.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (IsInClose)
                fTabControl.Visible = false;
        }

        /// <summary>
        /// Refresh repaints at once. OnPaint then re-applies the size, truncation and tooltip for
        /// the new width.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            this.Refresh();
        }
    }


    /// <summary>
    /// Public toolbox control. Layout is not kept in fields; OnPaint recomputes it from Height,
    /// Width, the tab count and SelectIndex, so any change that needs a relayout must cause a
    /// repaint.
    /// </summary>
    public class Toolbox : Control
    {
        #region Const
        /// <summary>
        /// The up/down buttons attach themselves as children in their own constructors. OnPaint
        /// places all three of these controls on every paint.
        /// </summary>
        internal UpButton UpButton = null;
        internal DownButton DownButton = null;
        internal ToolboxItemControl ItemControl = null;
        #endregion Const

        #region Constructor
        public Toolbox()
            : base()
        {
            fTabs = new ToolboxTabs(this);
            this.UpButton = new UpButton(this);
            this.DownButton = new DownButton(this);
            ItemControl = new ToolboxItemControl(this);
            // The item list's own selection change is forwarded as SelectChanged. Listeners
            // therefore hear about both tab switches and item changes through a single event.
            ItemControl.SelectIndexChanged += new EventHandler(ItemControl_SelectIndexChanged);

            // Delays are in milliseconds: the tip appears after 1 s, stays for 3 s, and waits 0.5
            // s when moving between tools.
            fTooltip.AutoPopDelay = 3000;
            fTooltip.InitialDelay = 1000;
            fTooltip.ReshowDelay = 500;
            fTooltip.Active = true;
        }
        #endregion Constructor

        #region Events
        public event EventHandler SelectChanged;
        protected void ItemControl_SelectIndexChanged(object sender, EventArgs e)
        {
            if (SelectChanged != null)
                SelectChanged(this, new EventArgs());
        }
        #endregion Events

        #region Properties

        /// <summary>
        /// Returns the selected item of the selected tab. When there are no tabs it returns null
        /// instead of indexing an empty collection.
        /// </summary>
        public ToolboxItem SelectItem
        {
            get
            {
                if (this.Tabs.Count > 0)
                {
                    return this.Tabs[this.SelectIndex].SelectItem;
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Changing Style repaints the toolbox. The buttons and title strip read the style again
        /// when they next paint.
        /// </summary>
        private Toolbar.ToolbarControlStyle fStyle = Toolbar.ToolbarControlStyle.Standard;
        public Toolbar.ToolbarControlStyle Style
        {
            get { return fStyle; }
            set
            {
                fStyle = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Shared tooltip. TitleControl uses it through its tab control's Tooltip to show captions
        /// that were shortened.
        /// </summary>
        private ToolTip fTooltip = new ToolTip();
        public ToolTip Tooltip
        {
            get { return fTooltip; }
        }

        private ToolboxTabs fTabs = null;
        public ToolboxTabs Tabs
        {
            get { return fTabs; }
        }

        /// <summary>
        /// Stored only. Setting it does not repaint, and this class's OnPaint does not draw it.
        /// </summary>
        private string fCaption = "";
        public string Caption
        {
            get { return fCaption; }
            set { fCaption = value; }
        }

        /// <summary>
        /// Starts at 0 even when there are no tabs yet.
        /// </summary>
        private int fSelectIndex = 0;
        public int SelectIndex
        {
            get { return fSelectIndex; }
            // Out-of-range values are ignored, with no change and no event; with 3 tabs, for
            // example, setting -1 or 3 does nothing. A valid value, even the current one, points
            // ItemControl at that tab, repaints (which relayouts) and raises SelectChanged.
            set
            {
                if ((value >= 0) && (value < fTabs.Count))
                {
                    fSelectIndex = value;
                    this.ItemControl.Tab = this.Tabs[value];
                    Invalidate();

                    if (SelectChanged != null)
                        SelectChanged(this, new EventArgs());
                }
            }
        }
        #endregion Properties

        #region Methods.Override
        /// <summary>
        /// Paints the background, then lays out the tabs in rows whose step is the 9-point font
        /// height plus 8. Worked example with GetHeight taken as 14, Height 300, three tabs and
        /// SelectIndex 0: tab 0 is placed at Top 0, UpButton at Top 0, and the item list at Top 24.
        /// Tab 1 is pushed down to 300-22*2-2=254, with DownButton beside it. Tab 2 follows at 276.
        /// The item list ends up 253-24=229 px tall.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            LinearGradientBrush back;
            if (this.Style == Toolbar.ToolbarControlStyle.Standard)
            {
                back = new LinearGradientBrush(new Rectangle(0, 0, Width, Height), Color.FromArgb(243, 243, 247), Color.Gainsboro, LinearGradientMode.BackwardDiagonal);
            }
            else if (this.Style == Toolbar.ToolbarControlStyle.Office2003)
            {
                back = new LinearGradientBrush(new Rectangle(0, 0, Width, Height), Color.FromArgb(243, 243, 247), Color.FromArgb(215, 215, 229), LinearGradientMode.BackwardDiagonal);
            }
            else
            {
                back = new LinearGradientBrush(new Rectangle(0, 0, Width, Height), Color.FromArgb(18, 91, 165), Color.FromArgb(62, 77, 96), LinearGradientMode.Horizontal);
            }

            e.Graphics.FillRectangle(back, 0, 0, this.Width, this.Height);

            // The row heights below come from these 9-point fonts, while each tab is still given
            // this.Font for its own drawing.
            Font maxHeightFont = new Font(this.Font.FontFamily, 9, this.Font.Style); ;
            Font fontTemp = new Font(this.Font.FontFamily, 9, this.Font.Style);
            Font fontTemp2 = new Font(this.Font.FontFamily, 9, this.Font.Style);

            // When the control is too narrow to fit a tab next to UpButton, only the background is
            // painted. The children keep their previous bounds.
            if (Width - 4 - UpButton.Width - 2 <= 0)
                return;

            int itemControlTop = 0;
            int itemControlHeight = 0;
            int shiftTop = 0;

            for (int i = 0; i < fTabs.Count; i++)
            {
                // At the first tab after the selected one, the remaining tabs are anchored to the
                // bottom with a 2 px margin when that position lies at least one row below the
                // current one. Otherwise this tab moves down by one extra row, so the item list
                // still gets at least one row of space.
                if (i == this.SelectIndex + 1)
                {
                    int drawingTabsAfterSelected = fTabs.Count - i;
                    if ((Height - (fontTemp.GetHeight() + 8) * drawingTabsAfterSelected - 2) > (shiftTop + fontTemp2.GetHeight() + 7))
                    {
                        shiftTop = Height - ((int)fontTemp.GetHeight() + 8) * drawingTabsAfterSelected - 2;
                    }
                    else
                    {
                        shiftTop = shiftTop + (int)fontTemp2.GetHeight() + 8;
                    }
                }

                fTabs[i].Font = this.Font;
                fTabs[i].Top = shiftTop;
                fTabs[i].Left = 2;
                fTabs[i].Height = (int)fontTemp.GetHeight() + 7;
                // The selected tab is narrowed by UpButton's width plus 2 px, and UpButton sits to
                // its right on the same row. The item list starts 3 px below the tab.
                if (i == this.SelectIndex)
                {
                    fTabs[i].Width = this.Width - 4 - this.UpButton.Width - 2;

                    this.UpButton.Top = shiftTop;
                    this.UpButton.Left = fTabs[i].Left + fTabs[i].Width + 2;

                    itemControlTop = fTabs[i].Top + fTabs[i].Height + 3;

                    // When the selected tab is the last one, no later tab carries DownButton. It
                    // goes on the bottom row if that row lies more than two rows below the
                    // selected tab; otherwise it goes exactly two rows below. The item list ends 1
                    // px above DownButton.
                    if (i == fTabs.Count - 1)
                    {
                        if (Height - ((int)fontTemp.GetHeight() + 8) - 2 >
                            shiftTop + (int)fontTemp2.GetHeight() + 8 + fontTemp2.GetHeight() + 7)
                        {
                            this.DownButton.Top = Height - ((int)fontTemp.GetHeight() + 8) - 2;
                        }
                        else
                        {
                            this.DownButton.Top = shiftTop + ((int)fontTemp2.GetHeight() + 8) * 2;
                        }

                        this.DownButton.Left = fTabs[i].Left + fTabs[i].Width + 2;
                        itemControlHeight = this.DownButton.Top - 1;
                    }
                }
                else
                {
                    // The tab right after the selected one is also narrowed and carries
                    // DownButton, and the item list ends 1 px above it. All other tabs span the
                    // full width minus 2 px on each side.
                    if (i == (this.SelectIndex + 1))
                    {
                        fTabs[i].Width = this.Width - 4 - this.UpButton.Width - 2;

                        this.DownButton.Top = shiftTop;
                        this.DownButton.Left = fTabs[i].Left + fTabs[i].Width + 2;

                        itemControlHeight = shiftTop - 1;
                    }
                    else
                    {
                        fTabs[i].Width = Width - 4;
                    }
                }

                // Each row advances by the font height plus 8, one pixel more than a tab's height,
                // which leaves a 1 px gap between stacked tabs.
                shiftTop = shiftTop + (int)fontTemp.GetHeight() + 8;
            }

            // The item list is placed after the loop. With no tabs, both values stay 0, which
            // gives it Top 0 and Height 0.
            this.ItemControl.Top = itemControlTop;
            this.ItemControl.Height = itemControlHeight - itemControlTop;
            this.ItemControl.Left = 2;
            this.ItemControl.Width = Width - 4;
        }

        protected override void OnResize(EventArgs e)
        {
            this.Refresh();
        }

        #endregion Methods.Override

        #region Methods
        /// <summary>
        /// Returns the caption unchanged when it fits within width. Otherwise it removes one
        /// character from the end and appends "...", measuring again each time, until the result
        /// fits. For example "Report" becomes "Repor...", then "Repo...", and so on. It returns
        /// just "..." once every character is gone and the result is still too wide.
        /// </summary>
        public static string GetShortCaption(string caption, Font font, int width, Graphics graphics)
        {
            string result = caption;
            string temp = caption;

            SizeF size = graphics.MeasureString(result, font);
            while (size.Width > width)
            {
                if (temp == "")
                    return "...";
                temp = temp.Remove(temp.Length - 1, 1);
                result = temp + "...";
                size = graphics.MeasureString(result, font);
            }
            return result;
        }

        #endregion Methods

        #region FormShortCut
        /// <summary>
        /// Down and Up change the selected tab's SelectIndex by one. This method does not clamp the
        /// value. The key is then passed to the base handler either way, so it is not consumed
        /// here.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Down)
            {
                if (Tabs[SelectIndex] != null)
                {
                    Tabs[SelectIndex].SelectIndex += 1;
                }
            }

            if (keyData == Keys.Up)
            {
                if (Tabs[SelectIndex] != null)
                {
                    Tabs[SelectIndex].SelectIndex -= 1;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion FormShortCut
    }

    /// <summary>
    /// Square button whose side is the 9-point font height plus 7. It starts disabled, and nothing
    /// in this class enables it. While disabled it receives no mouse input, so its Click handler
    /// cannot run.
    /// </summary>
    internal class UpButton : Control
    {
        private Toolbox fToolbox = null;
        private bool fMouseDown = false;
        private bool fMouseEnter = false;

        public UpButton(Toolbox toolbox)
            : base()
        {
            Font fontTemp = new Font(this.Font.FontFamily, 9, this.Font.Style);
            this.Width = (int)fontTemp.GetHeight() + 7;
            this.Height = (int)fontTemp.GetHeight() + 7;
            fToolbox = toolbox;
            this.Parent = toolbox;
            Enabled = false;
        }

        /// <summary>
        /// The background is chosen by state in the order pressed, then hover, then normal, with
        /// colours per Style.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (fToolbox != null)
            {
                if (fMouseDown)
                {
                    if (fToolbox.Style == Toolbar.ToolbarControlStyle.Office2003)
                    {
                        e.Graphics.FillRectangle(new LinearGradientBrush(new Rectangle(0, 0, Width, Height), Color.FromArgb(254, 145, 78), Color.FromArgb(255, 211, 142), LinearGradientMode.Vertical), 0, 0, Width, Height);
                    }
                    else if (fToolbox.Style == Toolbar.ToolbarControlStyle.cai)
                    {
                        e.Graphics.FillRectangle(new LinearGradientBrush(new Rectangle(0, 0, Width, Height), Color.FromArgb(62, 77, 96), Color.FromArgb(62, 77, 96), LinearGradientMode.Vertical), 0, 0, Width, Height);
                    }
                }
                else if (fMouseEnter)
                {
                    if (fToolbox.Style == Toolbar.ToolbarControlStyle.Office2003)
                    {
                        e.Graphics.FillRectangle(new LinearGradientBrush(new Rectangle(0, 0, Width, Height), Color.FromArgb(255, 244, 204), Color.FromArgb(255, 208, 145), LinearGradientMode.Vertical), 0, 0, Width, Height);
                    }
                    else if (fToolbox.Style == Toolbar.ToolbarControlStyle.Standard)
                    {
                        e.Graphics.FillRectangle(new LinearGradientBrush(new Rectangle(0, 0, Width, Height), Color.WhiteSmoke, Color.Silver, LinearGradientMode.Vertical), 0, 0, Width, Height);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(new LinearGradientBrush(new Rectangle(0, 0, Width, Height), Color.FromArgb(18, 91, 165), Color.FromArgb(18, 91, 165), LinearGradientMode.Vertical), 0, 0, Width, Height);
                    }
                }
                else
                {
                    LinearGradientBrush back;
                    if (fToolbox.Style == Toolbar.ToolbarControlStyle.Standard)
                    {
                        back = new LinearGradientBrush(new Rectangle(0, 0, Width, Height), Color.WhiteSmoke, Color.Silver, LinearGradientMode.Vertical);
                    }
                    else if (fToolbox.Style == Toolbar.ToolbarControlStyle.Office2003)
                    {
                        back = new LinearGradientBrush(new Rectangle(0, 0, Width, Height), Color.FromArgb(243, 244, 250), Color.FromArgb(153, 151, 181), LinearGradientMode.Vertical);
                    }
                    else
                    {
                        back = new LinearGradientBrush(new Rectangle(0, 0, Width, Height), Color.FromArgb(62, 77, 96), Color.FromArgb(62, 77, 96), LinearGradientMode.Horizontal);
                    }

                    e.Graphics.FillRectangle(back, 0, 0, Width, Height);
                }
            }

            Pen pen = new Pen(Color.Black);
            Pen penDark = new Pen(Color.Gray);
            Pen penWite = new Pen(Color.White);

            // Pressed and enabled draws a sunken border, dark at the top-left and white at the
            // bottom-right, and moves the arrow one pixel down and right. The cai style draws no
            // border and uses a white arrow instead.
            if (fMouseDown && Enabled)
            {
                if (fToolbox.Style != Toolbar.ToolbarControlStyle.cai)
                {
                    e.Graphics.DrawLine(penDark, 0, 0, 0, Height);
                    e.Graphics.DrawLine(penDark, 0, 0, Width, 0);
                    e.Graphics.DrawLine(penWite, Width - 1, 1, Width - 1, Height);
                    e.Graphics.DrawLine(penWite, 1, Height - 1, Width, Height - 1);
                    e.Graphics.DrawLine(penDark, 1, 1, Width - 2, 1);
                    e.Graphics.DrawLine(penDark, 1, 1, 1, Height - 2);
                }
                else
                {
                    pen = new Pen(Color.White);
                }

                // These lines widen from row 8 to row 12 around a vertical stroke at x=10, forming
                // a triangle that points up.
                e.Graphics.DrawLine(pen, 10, 8, 10, 12);
                e.Graphics.DrawLine(pen, 9, 9, 11, 9);
                e.Graphics.DrawLine(pen, 8, 10, 12, 10);
                e.Graphics.DrawLine(pen, 7, 11, 13, 11);
                e.Graphics.DrawLine(pen, 6, 12, 14, 12);
            }
            else
            {
                if (fToolbox.Style != Toolbar.ToolbarControlStyle.cai)
                {
                    e.Graphics.DrawLine(penWite, 0, 0, 0, Height);
                    e.Graphics.DrawLine(penWite, 0, 0, Width, 0);
                    e.Graphics.DrawLine(penDark, Width - 1, 0, Width - 1, Height);
                    e.Graphics.DrawLine(penDark, 0, Height - 1, Width, Height - 1);
                }
                else
                {
                    pen = new Pen(Color.White);
                }

                if (Enabled)
                {
                    e.Graphics.DrawLine(pen, 9, 7, 9, 11);
                    e.Graphics.DrawLine(pen, 8, 8, 10, 8);
                    e.Graphics.DrawLine(pen, 7, 9, 11, 9);
                    e.Graphics.DrawLine(pen, 6, 10, 12, 10);
                    e.Graphics.DrawLine(pen, 5, 11, 13, 11);
                }
                else
                {
                    // Disabled: the arrow is drawn in grey with a white line one row below it,
                    // giving an etched look.
                    e.Graphics.DrawLine(penDark, 9, 7, 9, 11);
                    e.Graphics.DrawLine(penDark, 8, 8, 10, 8);
                    e.Graphics.DrawLine(penDark, 7, 9, 11, 9);
                    e.Graphics.DrawLine(penDark, 6, 10, 12, 10);
                    e.Graphics.DrawLine(penDark, 5, 11, 13, 11);
                    e.Graphics.DrawLine(penWite, 6, 12, 14, 12);
                }
            }
        }
        /// <summary>
        /// The mouse handlers only set the state flags and request a repaint; OnPaint decides what
        /// each state looks like.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            fMouseDown = true;
            Invalidate();
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            fMouseDown = false;
            Invalidate();
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            fMouseEnter = true;
            Invalidate();
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            fMouseEnter = false;
            Invalidate();
        }

        /// <summary>
        /// Moves the item list's first visible index up by one.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            fToolbox.ItemControl.TopIndex = fToolbox.ItemControl.TopIndex - 1;
        }
    }

    /// <summary>
    /// Mirror image of UpButton: the same size, disabled start and state painting, with a downward
    /// arrow. Its click scrolls the item list the other way.
    /// </summary>
    internal class DownButton : Control
    {
        private Toolbox fToolbox = null;
        private bool fMouseDown = false;
        private bool fMouseEnter = false;

        public DownButton(Toolbox toolbox)
            : base()
        {
            Font fontTemp = new Font(this.Font.FontFamily, 9, this.Font.Style);
            this.Width = (int)fontTemp.GetHeight() + 7;
            this.Height = (int)fontTemp.GetHeight() + 7;
            fToolbox = toolbox;
            this.Parent = toolbox;
            Enabled = false;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            if (fToolbox != null)
            {
                if (fMouseDown)
                {
                    if (fToolbox.Style == Toolbar.ToolbarControlStyle.Office2003)
                    {
                        e.Graphics.FillRectangle(new LinearGradientBrush(new Rectangle(0, 0, Width, Height), Color.FromArgb(254, 145, 78), Color.FromArgb(255, 211, 142), LinearGradientMode.Vertical), 0, 0, Width, Height);
                    }
                    else if (fToolbox.Style == Toolbar.ToolbarControlStyle.cai)
                    {
                        e.Graphics.FillRectangle(new LinearGradientBrush(new Rectangle(0, 0, Width, Height), Color.FromArgb(62, 77, 96), Color.FromArgb(62, 77, 96), LinearGradientMode.Vertical), 0, 0, Width, Height);
                    }
                }
                else if (fMouseEnter)
                {
                    if (fToolbox.Style == Toolbar.ToolbarControlStyle.Office2003)
                    {
                        e.Graphics.FillRectangle(new LinearGradientBrush(new Rectangle(0, 0, Width, Height), Color.FromArgb(255, 244, 204), Color.FromArgb(255, 208, 145), LinearGradientMode.Vertical), 0, 0, Width, Height);
                    }
                    else if (fToolbox.Style == Toolbar.ToolbarControlStyle.Standard)
                    {
                        e.Graphics.FillRectangle(new LinearGradientBrush(new Rectangle(0, 0, Width, Height), Color.WhiteSmoke, Color.Silver, LinearGradientMode.Vertical), 0, 0, Width, Height);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(new LinearGradientBrush(new Rectangle(0, 0, Width, Height), Color.FromArgb(18, 91, 165), Color.FromArgb(18, 91, 165), LinearGradientMode.Vertical), 0, 0, Width, Height);
                    }
                }
                else
                {
                    LinearGradientBrush back;
                    if (fToolbox.Style == Toolbar.ToolbarControlStyle.Standard)
                    {
                        back = new LinearGradientBrush(new Rectangle(0, 0, Width, Height), Color.WhiteSmoke, Color.Silver, LinearGradientMode.Vertical);
                    }
                    else if (fToolbox.Style == Toolbar.ToolbarControlStyle.Office2003)
                    {
                        back = new LinearGradientBrush(new Rectangle(0, 0, Width, Height), Color.FromArgb(243, 244, 250), Color.FromArgb(153, 151, 181), LinearGradientMode.Vertical);
                    }
                    else
                    {
                        back = new LinearGradientBrush(new Rectangle(0, 0, Width, Height), Color.FromArgb(62, 77, 96), Color.FromArgb(62, 77, 96), LinearGradientMode.Horizontal);
                    }

                    e.Graphics.FillRectangle(back, 0, 0, Width, Height);
                }
            }

            Pen pen = new Pen(Color.Black);
            Pen penDark = new Pen(Color.Gray);
            Pen penWite = new Pen(Color.White);

            // Pressed and enabled draws a sunken border and moves the arrow by one pixel; the cai
            // style draws no border and uses a white arrow.
            if (fMouseDown && Enabled)
            {
                if (fToolbox.Style != Toolbar.ToolbarControlStyle.cai)
                {
                    e.Graphics.DrawLine(penDark, 0, 0, 0, Height);
                    e.Graphics.DrawLine(penDark, 0, 0, Width, 0);
                    e.Graphics.DrawLine(penWite, Width - 1, 1, Width - 1, Height);
                    e.Graphics.DrawLine(penWite, 1, Height - 1, Width, Height - 1);
                    e.Graphics.DrawLine(penDark, 1, 1, Width - 2, 1);
                    e.Graphics.DrawLine(penDark, 1, 1, 1, Height - 2);
                }
                else
                {
                    pen = new Pen(Color.White);
                }

                // Lines narrowing from row 8 to row 11, crossed by a vertical stroke at x=10, form
                // a triangle pointing down.
                e.Graphics.DrawLine(pen, 6, 8, 14, 8);
                e.Graphics.DrawLine(pen, 7, 9, 13, 9);
                e.Graphics.DrawLine(pen, 8, 10, 12, 10);
                e.Graphics.DrawLine(pen, 9, 11, 11, 11);
                e.Graphics.DrawLine(pen, 10, 8, 10, 12);
            }
            else
            {
                if (fToolbox.Style != Toolbar.ToolbarControlStyle.cai)
                {
                    e.Graphics.DrawLine(penWite, 0, 0, 0, Height);
                    e.Graphics.DrawLine(penWite, 0, 0, Width, 0);
                    e.Graphics.DrawLine(penDark, Width - 1, 0, Width - 1, Height);
                    e.Graphics.DrawLine(penDark, 0, Height - 1, Width, Height - 1);
                }
                else
                {
                    pen = new Pen(Color.White);
                }

                if (Enabled)
                {
                    e.Graphics.DrawLine(pen, 5, 7, 13, 7);
                    e.Graphics.DrawLine(pen, 6, 8, 12, 8);
                    e.Graphics.DrawLine(pen, 7, 9, 11, 9);
                    e.Graphics.DrawLine(pen, 8, 10, 10, 10);
                    e.Graphics.DrawLine(pen, 9, 7, 9, 11);
                }
                else
                {
                    // Disabled: a grey arrow with two white diagonal strokes along its lower right
                    // edge for the etched look.
                    e.Graphics.DrawLine(penDark, 5, 7, 13, 7);
                    e.Graphics.DrawLine(penDark, 6, 8, 12, 8);
                    e.Graphics.DrawLine(penDark, 7, 9, 11, 9);
                    e.Graphics.DrawLine(penDark, 8, 10, 10, 10);
                    e.Graphics.DrawLine(penDark, 9, 7, 9, 11);
                    e.Graphics.DrawLine(penWite, 10, 11, 13, 8);
                    e.Graphics.DrawLine(penWite, 10, 12, 14, 8);
                }
            }
        }
        /// <summary>
        /// As in UpButton, the mouse handlers only update flags and invalidate.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            fMouseDown = true;
            Invalidate();
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            fMouseDown = false;
            Invalidate();
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            fMouseEnter = true;
            Invalidate();
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            fMouseEnter = false;
            Invalidate();
        }

        /// <summary>
        /// Moves the item list's first visible index down by one.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            fToolbox.ItemControl.TopIndex = fToolbox.ItemControl.TopIndex + 1;
        }
    }

}
