/*
 * Combines a text box with a popup list, so the user can type to filter items and then pick one.
 * The picked item's code is stored in SelectedValue and its name in Text. Items come from a
 * DataTable: the DisplayMember and ValueMember columns are copied into ListBoxItem objects in
 * ItemSource, which is handed to a UCPopupListBox. Clicking the box or the button label opens the
 * popup below the control. Typing filters it by name, arrow keys move its selection, and Enter or
 * a click in the list commits it. After each paint message a border is drawn over the window, in a
 * hot color while focused or hovered.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SelsaTra.Forms.Controls
{
    /// <summary>
    /// 带下拉列表和占位符的输入框
    /// </summary>
    [ToolboxItem(true)]
    public class UCComboBox : TextBox
    {
        #region 成员变量
        /// <summary>
        /// 控制下拉按钮显示
        /// </summary>
        private Label lbl;

        /// <summary>
        /// 下拉列表
        /// </summary>
        private UCPopupListBox uclist;

        /// <summary>
        /// 数据源
        /// </summary>
        private DataTable _DataSource;

        /// <summary>
        /// 选中的值发生变化
        /// </summary>
        public event SelectCodeChangedHandle OnSelectCodeChanged;

        /// <summary>
        /// 下拉列表的数据
        /// </summary>
        private List<ListBoxItem> ItemSource;

        /// <summary>
        /// 获取选中的文本
        /// </summary>
        public string SelectedText { get; set; }
        /// <summary>
        /// 获取或设置选中的值
        /// </summary>
        public string SelectedValue
        {
            // Ignored in design mode and when the value equals the current one, so repeated
            // assignments raise no event and do not rebind the list.
            set
            {
                if (!DesignMode)
                {
                    if (_SelectedValue != value)
                    {
                        _SelectedValue = value;
                        //如果出现设置的值在数据源中没有一个项目的情况
                        //就会把SelectedCode和SelectedText重置为空
                        //否则取数据源中第一个匹配的项目
                        var drs = ItemSource?.Where(p => p.Code == value)?.ToList();
                        // Matching is by exact Code, and only the first match is used. For
                        // example, with items ("01","Apple") and ("02","Pear"), setting "02" makes
                        // Text "Pear", while setting "99" clears all three values. If ItemSource
                        // is null, drs is null and the clearing branch runs.
                        if (drs?.Count() > 0)
                        {
                            _SelectedValue = drs[0].Code;
                            SelectedText = drs[0].Name;
                            // Assigning Text runs OnTextChanged, which filters the popup by this
                            // name; the rebind below restores the full list.
                            Text = drs[0].Name;
                        }
                        else
                        {
                            // _SelectedValue is cleared before Text, so the SelectedValue = ""
                            // assignment made from OnTextChanged finds an equal value and returns
                            // without recursing.
                            _SelectedValue = "";
                            SelectedText = "";
                            Text = "";
                        }

                        // OnSelectCodeChanged may already have fired from OnTextChanged when Text
                        // became empty, so subscribers can see two notifications for one change.
                        OnSelectCodeChanged?.Invoke();
                        //重刷新
                        uclist.DefautlWidth = this.Width;
                        // Rebinding also recomputes the popup's height and width from the full
                        // item list, with the control's current width as the minimum.
                        uclist.DataSource(ItemSource);
                    }
                }
            }
            get
            {
                return _SelectedValue;
            }
        }
        /// <summary>
        /// 选择的值
        /// </summary>
        private string _SelectedValue = string.Empty;

        /// <summary>
        /// 是否允许输入框高亮显示,即鼠标经过和激活时的边框线颜色变化
        /// </summary>
        private bool _HotTrack = true;

        /// <summary>
        /// 边框线颜色
        /// </summary>
        private System.Drawing.Color _BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);

        /// <summary>
        /// 鼠标经过和激活时的颜色
        /// </summary>
        private System.Drawing.Color _HotColor = System.Drawing.Color.FromArgb(000, 152, 214);

        /// <summary>
        /// 鼠标是否在控件区域内
        /// </summary>
        private bool _IsMouseOver = false;
        #endregion 成员变量

        #region 属性

        /// <summary>
        /// 获得或设置一个值，指示当鼠标经过控件时控件边框是否发生变化。
        /// </summary>
        [Category("外观")]
        [Description("获得或设置一个值，指示当鼠标经过控件时控件边框是否发生变化。只在控件的BorderStyle为FixedSingle时有效")]
        [DefaultValue(true)]
        public bool HotTrack
        {
            get
            {
                return _HotTrack;
            }
            set
            {
                _HotTrack = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 获得或设置控件的边框颜色。
        /// </summary>
        [Category("外观")]
        [Description("获得或设置控件的边框颜色")]
        [DefaultValue(typeof(Color), "#A7A6AA")]
        public System.Drawing.Color BorderColor
        {
            get
            {
                return _BorderColor;
            }
            set
            {
                _BorderColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 获得或设置当鼠标经过控件时控件的边框颜色。
        /// </summary>
        [Category("外观")]
        [Description("获得或设置当鼠标经过控件时控件的边框颜色。只在控件的BorderStyle为FixedSingle时有效")]
        [DefaultValue(typeof(Color), "#335EA8")]
        public System.Drawing.Color HotColor
        {
            get
            {
                return _HotColor;
            }
            set
            {
                _HotColor = value;
                this.Invalidate();
            }
        }

        #region 占位符

        /// <summary>
        /// 需要调用的非托管代码
        /// 用于获取DC
        /// </summary>
        /// <param name="hWnd"></param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        private static extern IntPtr GetWindowDC(IntPtr hWnd);

        /// <summary>
        /// 用于释放上面获取的DC
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="hDC"></param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int SendMessage(IntPtr hWnd, Int32 msg, int wParam, [MarshalAs(UnmanagedType.LPWStr)] String lParam);

        /// <summary>
        /// 设置文本框"背景提示文本"的简便方式
        /// </summary>
        private const int EM_SETCUEBANNER = 0x1501;

        /// <summary>
        /// 设置占位符
        /// </summary>
        private string placeholder = string.Empty;

        /// <summary>
        /// 设置输入框占位符
        /// </summary>
        [Category("外观")]
        [Description("设置输入框占位符")]
        [DefaultValue(true)]
        public string Placeholder
        {
            get
            {
                return placeholder;
            }
            set
            {
                placeholder = value;
                // Reading Handle creates the window handle if it does not exist yet.
                // EM_SETCUEBANNER with wParam 0 shows the cue text only while the box is empty and
                // unfocused.
                SendMessage(Handle, EM_SETCUEBANNER, 0, Placeholder);
            }
        }

        #endregion 占位符
        #endregion 属性

        public string DisplayMember
        {
            set
            {
                // The new name is applied only while the current one is non-null; the fields start
                // as empty strings. Items are built only once DataSource and both member names are
                // set, so the three can be assigned in any order.
                if (_DisplayMember != null)
                {
                    _DisplayMember = value;
                    RefreshDataSource();
                }
            }
            get
            {
                return _DisplayMember;
            }
        }
        /// <summary>设置或获得显示成员列</summary>
        private string _DisplayMember = string.Empty;

        public string ValueMember
        {
            set
            {
                if (_ValueMember != null)
                {
                    _ValueMember = value;
                    RefreshDataSource();
                }
            }
            get
            {
                return _ValueMember;
            }
        }
        /// <summary>设置或或获得值成员</summary>
        private string _ValueMember = string.Empty;


        public DataTable DataSource
        {
            set
            {
                // Assigning the same table instance again does nothing, so row changes made to
                // that table are not picked up here.
                if (_DataSource != value)
                {
                    _DataSource = value;
                    RefreshDataSource();
                }
            }
            get
            {
                return _DataSource;
            }
        }

        /// <summary>
        /// True while ShowPopupListBox runs; OnClick, OnMouseClick and ShowDropDown skip the call
        /// while it is set.
        /// </summary>
        private bool Running = false;
        public UCComboBox()
        {
            //这个属性只是在控件没有Designer的时候添加有效,
            //如果修改了BorderStyle的设置，也只有重构Designer后再次生成控件时有效
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // The popup is created before the label, so its DefautlWidth is the control's width at
            // construction; the SelectedValue setter later updates it to the current width.
            InitUCPopupListBox();

            //初始化下拉按钮
            lbl = new Label();
            lbl.AutoSize = false;
            lbl.Text = "6";
            lbl.ForeColor = Color.Black;
            lbl.Font = new Font("Webdings", 10);
            lbl.Padding = new Padding(0);
            lbl.Margin = new Padding(0);
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            lbl.BackColor = Color.FromArgb(242, 242, 242);

            // Setting Cursor here changes the text box's own cursor: an arrow over the button, and
            // the I-beam again after leaving it.
            lbl.MouseMove += (s, e) =>
            {
                lbl.ForeColor = _HotColor;
                lbl.BackColor = Color.LightGray;
                Cursor = Cursors.Arrow;
            };
            lbl.MouseLeave += (s, e) =>
            {
                lbl.ForeColor = Color.Black;
                lbl.BackColor = Color.FromArgb(242, 242, 242);
                Cursor = Cursors.IBeam;
            };
            lbl.Click += (s, e) =>
            {
                // Focusing first makes the text box own keyboard input, so arrow keys and Enter
                // pressed after opening reach OnKeyDown.
                this.Focus();
                ShowPopupListBox();
            };
            lbl.BringToFront();

            Controls.Add(lbl);
            // Places the label at the size the control has in the constructor; OnResize repeats
            // this on every resize.
            ReCalcLabelLocation();
        }

        private void InitUCPopupListBox()
        {
            uclist = new UCPopupListBox();
            uclist.OnListBoxDoubleClick += Uclist_OnListBoxDoubleClick;
            uclist.DefautlWidth = this.Width;
        }

        /// <summary>
        /// 下拉列表双击事件处理
        /// </summary>
        private void Uclist_OnListBoxDoubleClick()
        {
            // A double-click, a single click or Enter inside the list raises this event; it
            // commits only when an item is selected.
            if (uclist.ListBox.SelectedItem != null)
            {
                SelectedListBoxItem();
            }
        }

        /// <summary>
        /// 更新数据源
        /// </summary>
        private void RefreshDataSource()
        {
            if (DesignMode)
            {
                return;
            }
            // Each DataRow becomes a ListBoxItem whose Code and Name are the ToString() of the
            // ValueMember and DisplayMember columns. ItemSource is replaced, and the current
            // SelectedValue is not rechecked against the new items.
            if (DataSource != null && !string.IsNullOrWhiteSpace(DisplayMember) && !string.IsNullOrWhiteSpace(ValueMember))
            {
                ItemSource = DataSource.AsEnumerable().Select(it => new ListBoxItem() { Code = it[ValueMember].ToString(), Name = it[DisplayMember].ToString() }).ToList();

                uclist?.DataSource(ItemSource);
            }
        }

        /// <summary>
        /// 重载 重计算控件宽度
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ReCalcLabelLocation();
        }

        /// <summary>
        /// 重计算按钮位置
        /// </summary>
        private void ReCalcLabelLocation()
        {
            // The button is a square inset 1 pixel from the top, bottom and right edges, so the
            // painted border stays visible. For a 100x23 box it is 21x21 at Left 78, Top 1.
            lbl.Height = this.Height - 2;
            lbl.Width = lbl.Height;
            lbl.Top = 1;
            lbl.Left = this.Width - lbl.Width - 1;
        }

        /// <summary>
        /// 鼠标进入控件时触发的事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            // _IsMouseOver only affects the border color chosen in WndProc; invalidating forces
            // the repaint that shows the new color.
            _IsMouseOver = true;
            if (_HotTrack)
            {
                this.Invalidate();//重绘
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// 鼠标离开时的事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(System.EventArgs e)
        {
            _IsMouseOver = false;
            if (_HotTrack)
            {
                this.Invalidate();//重绘
            }
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// 进入焦点事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(EventArgs e)
        {
            if (_HotTrack)
            {
                this.Invalidate();//重绘
            }
            base.OnGotFocus(e);
        }

        /// <summary>
        /// 失去焦点事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(EventArgs e)
        {
            if (_HotTrack)
            {
                this.Invalidate();//重绘
            }
            base.OnLostFocus(e);
        }

        /// <summary>
        /// 控件进入时候的事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
        }

        /// <summary>
        /// 单击的时候显示一个列表框
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // One click raises both OnClick and OnMouseClick; the second call finds the popup
            // already visible and does nothing.
            if (!Running) ShowPopupListBox();
        }

        /// <summary>
        /// 控件失去焦点
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // The popup stays open when focus leaves for it: either the mouse is over it, as in a
            // click in the list, or it holds focus.
            if (uclist.Visible)
            {
                if (!uclist.RectangleToScreen(uclist.ClientRectangle).Contains(MousePosition))
                {
                    if (!uclist.Focused)
                        uclist?.Hide();
                }
            }
        }

        /// <summary>
        /// 文本发生变化的时候
        /// </summary>
        /// <param name="e"></param>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Whitespace-only text counts as empty: the full list is shown, the selection is
            // cleared and OnSelectCodeChanged is raised.
            if (string.IsNullOrEmpty(Text.Trim()))
            {
                uclist.DataSource(ItemSource);
                Text = "";
                SelectedValue = "";
                SelectedText = "";
                OnSelectCodeChanged?.Invoke();
            }
            else
            {
                // Otherwise the list shows the items whose Name contains the trimmed text,
                // compared case-sensitively. For example, "pp" keeps "Apple" and "Pineapple" but
                // not "Pear". With no ItemSource, drs is null and the popup keeps its previous
                // items.
                var drs = ItemSource?.Where(p => p.Name.Contains(Text.Trim()))?.ToList();
                uclist.DataSource(drs);
            }
        }

        /// <summary>
        /// 键盘选项处理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            //按下回车确认选项
            if (e.KeyCode == Keys.Return)
            {
                // Enter commits the popup's selected item even when the popup is hidden; with no
                // selection nothing changes.
                SelectedListBoxItem();
            }

            //忽略左右键
            if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Left)
            {
                e.Handled = true;//这个属性设置为false，继续触发KeyPress事件,true表示屏蔽键盘按下动作
            }
            else if (e.KeyCode == Keys.Down)//下
            {
                // Up and Down move the popup's selection while keyboard focus stays in the text
                // box.
                uclist.MoveNextItem();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Up)//上
            {
                uclist.MovePreItem();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)//ESC
            {
                uclist.Hide();
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// 鼠标单击事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (!Running) ShowPopupListBox();
        }

        /// <summary>
        /// 当边框样式为FixedSingle时，重绘它的边框。
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // The default handling runs first, then the border is drawn on top through the
            // whole-window DC, which also covers the non-client area.
            base.WndProc(ref m);
            if (m.Msg == 0x000F || m.Msg == 0x0133)//0F,原生命令 WM_PAINT 画工作区  133,WM_NCPAINT 画边框区
            {
                IntPtr hDC = GetWindowDC(m.HWnd);//获得DC

                // A zero DC means none was obtained, so there is nothing to release.
                if (hDC.ToInt32() == 0)//如果DC为null，就直接返回
                {
                    return;
                }

                if (this.BorderStyle == System.Windows.Forms.BorderStyle.FixedSingle)//重绘边框
                {
                    System.Drawing.Pen p = new System.Drawing.Pen(_BorderColor, 1);
                    // With HotTrack on, the border uses HotColor while focused or hovered and
                    // BorderColor otherwise. With HotTrack off it stays BorderColor.
                    if (_HotTrack)
                    {
                        if (this.Focused)
                        {
                            p.Color = _HotColor;
                        }
                        else
                        {
                            if (_IsMouseOver)
                            {
                                p.Color = _HotColor;
                            }
                            else
                            {
                                p.Color = _BorderColor;
                            }
                        }
                    }
                    {
                        //直接在窗体的DC做图,没有使用双缓冲绘图
                        System.Drawing.Graphics g = System.Drawing.Graphics.FromHdc(hDC);//从DC创建 Graphics 对象
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        // DrawRectangle with a 1-pixel pen covers Width+1 by Height+1 pixels, so
                        // passing Width-1 and Height-1 keeps the outline inside the window. For a
                        // box 100 pixels wide, the outline covers columns 0 to 99.
                        g.DrawRectangle(p, new Rectangle(0, 0, this.Width - 1, this.Height - 1));
                        p.Dispose();
                        g.Dispose();
                    }
                }
                m.Result = IntPtr.Zero;
                ReleaseDC(m.HWnd, hDC);//像Graphics对象一样，用完DC记得释放它
            }
        }

        #region 处理下拉列表部分

        /// <summary>
        /// 单击后显示下拉列表
        /// </summary>
        private void ShowPopupListBox()
        {
            if (DesignMode)
            {
                return;
            }
            // The popup is a separate form, placed in screen coordinates at the control's
            // bottom-left corner with this control as its owner.
            Running = true;
            if (!uclist.Visible)
            {
                // If the popup form has been disposed, a new one is created and bound to the full
                // item list before it is shown.
                if (uclist.IsDisposed)
                {
                    InitUCPopupListBox();
                    uclist.DataSource(ItemSource);
                }
                uclist.Location = this.PointToScreen(new Point(0, this.Height));
                uclist.Show(this);
            }
            Running = false;
        }

        /// <summary>
        /// Public entry for opening the list from code; it does nothing in design mode or when the
        /// popup is already visible.
        /// </summary>
        public void ShowDropDown()
        {
            if (!Running) ShowPopupListBox();
        }

        /// <summary>
        /// 下拉列表选中后的事件处理
        /// </summary>
        private void SelectedListBoxItem()
        {
            if (uclist.ListBox.SelectedItem != null)
            {
                // Text is set before SelectedValue, and the filtering it triggers is undone by the
                // rebind below. SelectionStart 0 puts the caret at the start of the name.
                ListBoxItem item = (ListBoxItem)uclist.ListBox.SelectedItem;
                this.Text = item.Name;
                this.SelectionStart = 0;
                // If the code differs from the current one, the SelectedValue setter also raises
                // OnSelectCodeChanged, so this path can notify twice.
                SelectedValue = item.Code;
                SelectedText = item.Name;
                uclist?.Hide();
                // Rebinding the full list makes the next opening show all items rather than the
                // last filter.
                uclist?.DataSource(ItemSource);
                OnSelectCodeChanged?.Invoke();
            }
        }

        #endregion 处理下拉列表部分
        /// <summary>
        /// Takes no arguments; handlers read SelectedValue and SelectedText from the control.
        /// </summary>
        public delegate void SelectCodeChangedHandle();
    }
    public class ListBoxItem
    {
        public string Code { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Returns the text after the first '-' and before any second one. "01-Apple" gives "Apple"
        /// and "A-B-C" gives "B"; "Apple" is returned whole, and a null Name gives an empty string.
        /// </summary>
        public string DisplayName
        {
            get
            {
                if (Name == null)
                {
                    return "";
                }
                string[] sm = Name.Split('-');
                if (sm.Length > 1)
                {
                    return sm[1];
                }
                else
                {
                    return Name;
                }
            }
        }

    }
}
