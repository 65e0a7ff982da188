/*
 * Draws the menu bar of a toolbar strip and turns keyboard shortcuts into clicks on menu commands.
 * The constructor registers the bar as an application-wide message filter. After that, every
 * key-down message passes through PreFilterMessage, which walks the command tree of MainMenuItems
 * and clicks the first enabled command whose shortcut matches. The bar also holds the shared popup
 * state, meaning which top-level item is selected and whether its popup is showing. MainMenuItem
 * reads that state when painting and when moving from one dropdown to the next.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Base.Nurse.Report.Designer.Library.Collections;
using Base.Nurse.Report.Designer.Library.Toolbar;
using Base.Nurse.Report.Designer.Library.Win32;

namespace Base.Nurse.Report.Designer.Library.Menus
{
    /// <summary>
    /// MainMenu
    /// </summary>
    public class MainMenu : StandardToolbar, IMessageFilter
    {
        /// <summary>
        /// MainMenu
        /// </summary>
        public MainMenu()
            : base()
        {
            // The 10000 width is only a starting value. OnLocationChanged narrows the bar to the
            // toolbar control's width minus 3.
            this.Height = 22;
            this.Left = 2;
            this.Width = 10000;
            this.BackColor = Color.Silver;
            fMainMenuItems = new MainMenuItems(this);

            // From here on PreFilterMessage sees messages for the whole application. The finalizer
            // removes the filter again.
            Application.AddMessageFilter(this);
        }

        ~MainMenu()
        {
            Application.RemoveMessageFilter(this);
        }

        /// <summary>
        /// 上次鼠标所在的屏幕位置
        /// </summary>
        int sx, sy;

        protected override void OnLocationChanged(EventArgs e)
        {
            // While no toolbar control is set, the width is left as it was.
            if (this.ToolbarControl != null)
            {
                this.Width = this.ToolbarControl.Width - 3;
            } 
        }

        /// <summary>
        /// 绘制菜单栏背景与拖动把手
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Each brush spans the whole toolbar control, shifted back by this bar's Left and Top,
            // so the gradient lines up with the toolbar behind it. The style only chooses the two
            // colours.
            Brush backBrush;
            if (this.ToolbarControl.Style == ToolbarControlStyle.Standard)
                backBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0 - this.Left,
                    0 - this.Top,
                    this.ToolbarControl.Width, this.ToolbarControl.Height),
                    Color.FromArgb(243, 243, 247), Color.Gainsboro,
                    System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal);
            else if (this.ToolbarControl.Style == ToolbarControlStyle.Office2003)
                backBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0 - this.Left,
                    0 - this.Top,
                    this.ToolbarControl.Width, this.ToolbarControl.Height),
                    Color.FromArgb(243, 243, 247), Color.FromArgb(215, 215, 229),
                    System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal);
            else
                backBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0 - this.Left,
                    0 - this.Top,
                    this.ToolbarControl.Width, this.ToolbarControl.Height),
                    Color.FromArgb(246, 249, 248), Color.FromArgb(236, 239, 244),
                    System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal);
            e.Graphics.FillRectangle(backBrush, 0, 0, this.ToolbarControl.Width, this.ToolbarControl.Height);

            //绘制拖动把手
            for (int y = 5; y < this.Height - 5; y += 4)
            {
                // The grip dots are four pixels apart, from y = 5 while y < Height - 5. At a
                // height of 22 that gives dots at 5, 9 and 13, each a dark mark at x 4 with a
                // white one a pixel down and to the right.
                e.Graphics.DrawRectangle(new Pen(Color.White), 5, y + 1, 1, 1);
                e.Graphics.DrawRectangle(new Pen(Color.FromArgb(84, 84, 117)), 4, y, 1, 1);
            }
        }

        MainMenuItems fMainMenuItems;

        /// <summary>
        /// 主菜单的菜单项
        /// </summary>
        public MainMenuItems MainMenuItems
        {
            get { return fMainMenuItems; }
        }

        public bool PreFilterMessage(ref Message msg)
        {
            // Shortcuts are handled only while the form holding this bar is the active form and
            // has focus. Key presses in other windows pass through untouched.
            Form fm = this.FindForm();
            if (fm != null && fm == Form.ActiveForm && fm.ContainsFocus)
            {
                //快捷键
                switch (msg.Msg)
                {
                    //普通按键按下
                    case 0x0100:
                        if (Enabled == true)
                        {
                            // GetKeyState sets the high bit 0x8000 while a key is held. Shift then
                            // adds 0x10000 and Control adds 0x20000 to the key code, the same bits
                            // the Shortcut enum uses, so Control+S gives 0x53 + 0x20000 =
                            // Shortcut.CtrlS.
                            ushort keystate2 = User32.GetKeyState((int)Keys.ShiftKey);
                            ushort keystate3 = User32.GetKeyState((int)Keys.ControlKey);
                            int scode = msg.WParam.ToInt32();
                            if ((keystate2 & 0x8000) != 0) scode += 0x010000;
                            if ((keystate3 & 0x8000) != 0) scode += 0x020000;
                            Shortcut shortcut = unchecked((Shortcut)scode);
                            // Returning true stops the message from being dispatched, so a matched
                            // shortcut does not also reach the focused control.
                            return GenerateShortcut(shortcut, MainMenuItems.MenuCommands);
                        }
                        break;
                    //系统按键按下(ALT组合键)
                    case 0x0104:
                        if (Enabled == true)
                        {
                            //不是ALT按键
                            //单独按下ALT时不处理, 过滤按键
                            if (((int)msg.WParam) != (int)Keys.Menu)
                            {
                                // Alt pressed alone is let through. For Alt plus another key, the
                                // Alt bit is added to the key code, so Alt+F4 becomes
                                // Shortcut.AltF4. Only a match consumes the message.
                                Shortcut shortcut2 =
                                unchecked((Shortcut)(((int)Keys.Alt) + msg.WParam.ToInt32()));
                                //生成主菜单快捷键
                                if (GenerateShortcut(shortcut2, MainMenuItems.MenuCommands)) return true;
                            }
                        }
                        break;
                }
            }
            return false;
        }
        //添加快捷键
        /// <summary>
        /// 生成菜单快捷键
        /// </summary>
        /// <param name="sc">快捷键</param>
        /// <param name="mcc">生成菜单快捷键的菜单项</param>
        /// <returns>菜单是否具有快捷键,并已生成事件</returns>
        private bool GenerateShortcut(Shortcut sc, MenuCommandCollection mcc)
        {
            // The search is depth-first: each command is checked before its submenus, and its
            // submenus before the next sibling. A disabled match does not end the search, and
            // children of a disabled command are still searched.
            foreach (MenuCommand mc in mcc)
            {
                if (mc.Enabled == true && mc.Shortcut == sc)
                {
                    mc.OnClick(EventArgs.Empty);
                    return true;
                }
                if (mc.MenuCommands.Count > 0)
                {
                    if (GenerateShortcut(sc, mc.MenuCommands)) return true;
                }
            }
            return false;

        }

        /// <summary>
        /// 是否显示菜单
        /// </summary>
        bool _fShowPopup = false;
        /// <summary>
        /// 菜单的索引从0到n
        /// </summary>
        int _fSelectIndex = -1;

        internal bool _ShowPopup
        {
            get { return _fShowPopup; }
            set
            {
                // Only a real change causes a repaint, and only of the item at the current
                // selection index, so its selected look appears or disappears. An out-of-range
                // index is skipped.
                if (_fShowPopup != value)
                {
                    _fShowPopup = value;
                    if (_fSelectIndex >= 0 && _fSelectIndex < MainMenuItems.Count)
                    {
                        MainMenuItem mInfo = MainMenuItems[_fSelectIndex];
                        mInfo.Invalidate();
                    }
                }
            }
        }
        /// <summary>
        /// 菜单的索引从0到n
        /// </summary>
        internal int _SelectIndex
        {
            get { return _fSelectIndex; }
            set
            {
                // Changing the index repaints nothing. MainMenuItem sets it right before calling
                // ShowPopup.
                if (_fSelectIndex != value)
                    _fSelectIndex = value;
            }
        }

        internal void ShowPopup()
        {
            // A selection of -1, or one past the last item, opens nothing.
            if (_fSelectIndex >= 0 && _fSelectIndex < MainMenuItems.Count)
            {
                MainMenuItem mInfo = MainMenuItems[_SelectIndex];
                mInfo.ShowPopup();
            }
        }

        internal int OnWM_MOUSEMOVE(POINT screenPos)
        {
            // sx and sy hold the last screen position seen. A repeated message for the same point
            // returns 0 without hit testing.
            if (sx != screenPos.x || sy != screenPos.y)
            {
                sx = screenPos.x;
                sy = screenPos.y;

                // Item bounds are in this bar's client coordinates, so the point is converted
                // first. Only the horizontal position is tested.
                User32.ScreenToClient(Handle, ref screenPos);

                //判断当前鼠标位置是否在索引菜单项
                for (int i = 0; i < MainMenuItems.Count; i++)
                {
                    MainMenuItem mInfo = MainMenuItems[i];
                    // The result is the step from the selected item to the one under the pointer.
                    // With item 1 selected, the pointer over item 3 returns 2 and the pointer over
                    // item 0 returns -1.
                    if (mInfo.Left <= screenPos.x && mInfo.Left + mInfo.Width > screenPos.x)
                    {
                        //找到了这个菜单项应该选择的位置
                        if (_SelectIndex != i)
                            return i - _SelectIndex;
                    }
                }

            }
            // A result of 0 means no move: the same point as before, no item under the pointer, or
            // the pointer over the item already selected.
            return 0;
        }
    }
}
