/*
 * Represents one top-level entry on the menu bar as a control. It sizes itself to its command's
 * text, paints a hover or selected look over the bar's gradient, and opens the command's
 * subcommands as a dropdown. Clicking it, or pressing Alt with its mnemonic letter, stores its
 * MenuIndex as the bar's selection and asks the MainMenu to show the popup, which calls back into
 * this item's ShowPopup. When the dropdown returns a left or right step, ShowPopup picks the
 * neighbouring index with wrap-around and asks the bar again. Moving across entries therefore
 * chains through these calls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Base.Nurse.Report.Designer.Library.Collections;
using Base.Nurse.Report.Designer.Library.Toolbar;
using Base.Nurse.Report.Designer.Library.Common;

namespace Base.Nurse.Report.Designer.Library.Menus
{
    /// <summary>
    /// 菜单
    /// </summary>
    internal class MainMenuItem : Control
    {
        /// <summary>
        /// Text is drawn centred on one line. Because the hotkey prefix is shown, an ampersand
        /// marks the letter after it instead of being drawn itself.
        /// </summary>
        StringFormat format = new StringFormat();
        /// <summary>
        /// Stays '0' when the text has no ampersand or ends with one.
        /// </summary>
        char _mnemonic = '0';
        /// <summary>
        /// This item's position in the bar. It is compared with the bar's selection when painting
        /// and is the base for left and right steps. It stays -1 unless set from outside this
        /// class.
        /// </summary>
        internal int MenuIndex = -1;

        private MenuCommand fMenuCommand = null;

        private MainMenu fMainMenu = null;
        /// <summary>
        /// 弹出菜单
        /// </summary>
        PopupMenu _popupMenu = new PopupMenu();
        /// <summary>
        /// 根据参数构建菜单
        /// </summary>
        /// <param name="mc">菜单项</param>
        /// <param name="mainMenu">所属主菜单</param>
        public MainMenuItem(MenuCommand mc, MainMenu mainMenu)
            : base()
        {
            // Setting Parent adds the item to the bar's controls, so it is painted and hit-tested
            // inside the bar.
            fMenuCommand = mc;
            fMainMenu = mainMenu;
            Parent = mainMenu;

            format.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;

            //计算宽度
            SizeF stringSizeF = this.CreateGraphics().MeasureString(mc.Text, SystemInformation.MenuFont, 1000, format);
            // Width is the measured text plus 12 pixels, so text measuring 40.6 pixels gives 52.
            // The height matches the bar's 22.
            Width = (int)stringSizeF.Width + 12;
            Height = 22;

            int index = -1;
            // The mnemonic is the letter after the first ampersand, upper-cased, so "&File" gives
            // 'F'.
            index = mc.Text.IndexOf('&');
            if (index != -1)
            {
                if (index < mc.Text.Length - 1)
                {
                    _mnemonic = Char.ToUpper(mc.Text[index + 1]);
                }
            }
        }

        /// <summary>
        /// 菜单项
        /// </summary>
        public MenuCommand MenuCommand
        {
            get { return fMenuCommand; }
        }
        /// <summary>
        /// 所属主菜单
        /// </summary>
        public MainMenu MainMenu
        {
            get { return fMainMenu; }
        }

        /// <summary>
        /// 绘制方法
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            #region 绘制菜单背景
            // Uses the same gradient as the bar, shifted by this item's position plus the bar's,
            // so the item's background blends into the bar beneath it.
            Brush backBrush;
            //标准样式
            if (this.MainMenu.ToolbarControl.Style == ToolbarControlStyle.Standard)
                backBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0 - this.Left - this.MainMenu.Left,
                    0 - this.Top - this.MainMenu.Top,
                    this.MainMenu.ToolbarControl.Width, this.MainMenu.ToolbarControl.Height),
                    Color.FromArgb(243, 243, 247), Color.Gainsboro,
                    System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal);
            else if (this.MainMenu.ToolbarControl.Style == ToolbarControlStyle.Office2003)
                backBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0 - this.Left - this.MainMenu.Left,
                    0 - this.Top - this.MainMenu.Top,
                    this.MainMenu.ToolbarControl.Width, this.MainMenu.ToolbarControl.Height),
                    Color.FromArgb(243, 243, 247), Color.FromArgb(215, 215, 229),
                    System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal);
            else
                backBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0 - this.Left - this.MainMenu.Left,
                    0 - this.Top - this.MainMenu.Top,
                    this.MainMenu.ToolbarControl.Width, this.MainMenu.ToolbarControl.Height),
                    Color.FromArgb(246, 249, 248), Color.FromArgb(236, 239, 244),
                    System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal);
            e.Graphics.FillRectangle(backBrush, 0, 0, this.MainMenu.ToolbarControl.Width, this.MainMenu.ToolbarControl.Height);
            #endregion

            Brush brush;
            //绘制选中菜单
            if (this.MainMenu._ShowPopup && this.MainMenu._SelectIndex == MenuIndex)
            {
                // The selected look wins over the hover look. It is drawn while the bar's popup
                // flag is on and this item holds the selected index. Both looks use a box 18
                // pixels high, starting one pixel from the top.
                Rectangle rect = new Rectangle(0, 1, this.Width - 1, 18);
                if (this.MainMenu.ToolbarControl.Style == ToolbarControlStyle.Standard)
                {
                    brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect,
                        Color.FromArgb(231, 233, 241), Color.FromArgb(197, 197, 197),
                        System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                    e.Graphics.FillRectangle(brush, rect);
                    e.Graphics.DrawRectangle(new Pen(Color.FromArgb(75, 75, 111)), rect);
                }
                else if (this.MainMenu.ToolbarControl.Style == ToolbarControlStyle.Office2003)
                {
                    brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect,
                        Color.FromArgb(231, 233, 241), Color.FromArgb(189, 188, 207),
                        System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                    e.Graphics.FillRectangle(brush, rect);
                    e.Graphics.DrawRectangle(new Pen(Color.FromArgb(75, 75, 111)), rect);
                }
                else
                {
                    brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect,
                        Color.FromArgb(231, 233, 241), Color.FromArgb(189, 188, 207),
                        System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                    e.Graphics.FillRectangle(brush, rect);
                    e.Graphics.DrawRectangle(new Pen(Color.FromArgb(75, 75, 111)), rect);
                }
            }
            else
            {
                // The hover highlight appears only when this item is not showing as selected, and
                // its colours depend on the toolbar style.
                if (_IsMouseEnter)
                {
                    Rectangle rect = new Rectangle(0, 1, this.Width - 1, 18);
                    if (this.MainMenu.ToolbarControl.Style == ToolbarControlStyle.Standard)
                    {
                        e.Graphics.FillRectangle(new SolidBrush(Color.WhiteSmoke), rect);
                        e.Graphics.DrawRectangle(new Pen(Color.Silver), rect);
                    }
                    else if (this.MainMenu.ToolbarControl.Style == ToolbarControlStyle.Office2003)
                    {
                        brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect,
                            Color.FromArgb(255, 244, 204), Color.FromArgb(255, 215, 157),
                            System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                        e.Graphics.FillRectangle(brush, rect);
                        e.Graphics.DrawRectangle(new Pen(Color.FromArgb(75, 75, 111)), rect);
                    }
                    else
                    {
                        brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect,
                            Color.FromArgb(255, 255, 255), Color.FromArgb(255, 255, 255),
                            System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                        e.Graphics.FillRectangle(brush, rect);
                        e.Graphics.DrawRectangle(new Pen(Color.FromArgb(184, 214, 251)), rect);
                    }
                }
            }

            // The text box spans the full 22-pixel height, so centring places the text in the
            // middle of the bar.
            Rectangle textRect = new Rectangle(0, 0, this.Width, 22);
            e.Graphics.DrawString(fMenuCommand.Text, SystemInformation.MenuFont, new SolidBrush(Color.Black), textRect, format);
        }

        /// <summary>
        /// 点击显示子菜单
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            // The hover flag is cleared directly rather than through _IsMouseEnter, so no repaint
            // is queued here.
            _fIsMouseEnter = false;
            // The selection must be set first, because MainMenu.ShowPopup opens whichever item
            // sits at that index.
            this.MainMenu._SelectIndex = MenuIndex;
            //弹出菜单
            this.MainMenu.ShowPopup();
        }
        /// <summary>
        /// 显示子菜单
        /// </summary>
        internal void ShowPopup()
        {
            //菜单存在子菜单项
            if (this.MenuCommand.MenuCommands.Count > 0)
            {
                // A command without subcommands opens nothing. newMenuIndex starts at 0, meaning
                // no move, and is read after TrackPopup as a step left or right.
                int newMenuIndex = 0;
                _popupMenu.ToolbarControlStyle = this.MainMenu.ToolbarControl.Style;
                // The dropdown is placed 19 pixels below this item's top-left corner, in screen
                // coordinates.
                _popupMenu.TrackPopup(PointToScreen(new Point(0, 19)), new Point(0, 0), Direction.Horizontal, this.MenuCommand.MenuCommands, this.Width - 1, false, this.MainMenu, false, ref newMenuIndex); //显示下拉菜单
                //判断是否选择左右菜单项
                if (newMenuIndex != 0)
                {
                    //获得新的菜单索引
                    int newMainIndex = MenuIndex + newMenuIndex;
                    // Stepping past either end wraps around. With 5 items, +1 from index 4 gives
                    // 5, which becomes 0, and -1 from index 0 gives -1, which becomes 4.
                    if (newMainIndex == MainMenu.MainMenuItems.Count)
                        newMainIndex = 0;
                    if (newMainIndex < 0)
                        newMainIndex = MainMenu.MainMenuItems.Count - 1;

                    this.MainMenu._SelectIndex = newMainIndex;
                    // This reopens through the bar, so the neighbouring item's ShowPopup runs
                    // inside this call.
                    this.MainMenu.ShowPopup();
                }
            }
        }

        internal void HidePopup()
        {
            if (_popupMenu != null)
            {
                _popupMenu.Dismiss();
            }
        }

        /// <summary>
        /// 鼠标
        /// </summary>
        bool _fIsMouseEnter = false;

        /// <summary>
        /// 鼠标
        /// </summary>
        private bool _IsMouseEnter
        {
            get { return _fIsMouseEnter; }
            set
            {
                // A repaint happens only when the flag actually changes, so repeated mouse-move
                // events do not keep queuing repaints.
                if (_fIsMouseEnter != value)
                {
                    _fIsMouseEnter = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 鼠标离开
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            _IsMouseEnter = false;
        }
        /// <summary>
        /// 鼠标进入
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            _IsMouseEnter = true;
        }
        /// <summary>
        /// 鼠标移动
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Mouse movement sets the flag again, so the hover look returns after OnClick cleared
            // it while the pointer stayed over the item.
            _IsMouseEnter = true;
        }
        /// <summary>
        /// 鼠标离开
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            _IsMouseEnter = false;
        }

        /// <summary>
        /// 控件失去焦点
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            _IsMouseEnter = false;
        }
        /// <summary>
        /// ALT助记键
        /// </summary>
        protected override bool ProcessMnemonic(char charCode)
        {   
            // This matches only when Alt alone is held and the key equals the stored mnemonic,
            // compared in upper case. A match opens the item the same way a click does.
            if (ModifierKeys == Keys.Alt && charCode.ToString().ToUpper() == _mnemonic.ToString().ToUpper())
            {
                OnClick(null);
                return false;
            }
            return base.ProcessMnemonic(charCode);
        }
    }
}
