/*
 * Draws a one-pixel border over a fixed-single text box and sets its placeholder text. Setting
 * HotTrack, BorderColor or HotColor invalidates the control. The mouse-move, mouse-leave and focus
 * overrides record hover state and invalidate. WndProc then redraws the border after the default
 * painting, in HotColor while focused or hovered if HotTrack is on.
 */
using System;

using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SelsaTra.Forms.Controls
{
    /// <summary>
    /// 带占位符的文本输入框,实例化后请将BorderStyle设置为FixedSingle
    /// </summary>
    [ToolboxItem(true)]
    public class UCTextBox : System.Windows.Forms.TextBox
    {
        #region 成员变量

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
                // Invalidating triggers the paint message that WndProc follows with a border
                // redraw in the new state.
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
                // Reading Handle creates the window handle if needed. EM_SETCUEBANNER with wParam
                // 0 shows the cue text only while the box is empty and unfocused.
                SendMessage(Handle, EM_SETCUEBANNER, 0, Placeholder);
            }
        }

        #endregion 占位符

        #endregion 属性

        /// <summary>
        /// 构造函数,默认设置为FixedSingle 样式
        /// </summary>
        public UCTextBox()
        {
            //这个属性只是在控件没有Designer的时候添加有效,
            //如果修改了BorderStyle的设置，也只有重构Designer后再次生成控件时有效
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        /// <summary>
        /// 鼠标进入控件时触发的事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            // The flag is read only by WndProc when it picks the border color, and invalidating
            // makes that repaint happen.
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
            // Focus affects the border only through Focused as read in WndProc, so here the
            // control is just invalidated.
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
        /// 当边框样式为FixedSingle时，重绘它的边框。
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // The default handling runs first, then the border is painted over the result through
            // the whole-window DC, which also covers the non-client area.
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
                    System.Drawing.Pen p = new Pen(_BorderColor, 1);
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
                        // A 1-pixel pen covers Width+1 by Height+1 pixels, so passing Width-1 and
                        // Height-1 keeps the outline inside the window. For a box 100 pixels wide,
                        // the outline covers columns 0 to 99.
                        g.DrawRectangle(p, new Rectangle(0, 0, this.Width - 1, this.Height - 1));
                        p.Dispose();
                        g.Dispose();
                    }
                }
                m.Result = IntPtr.Zero;
                ReleaseDC(m.HWnd, hDC);//像Graphics对象一样，用完DC记得释放它
            }
        }
    }
}
