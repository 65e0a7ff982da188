/*
 * A small borderless, topmost window with no taskbar entry that the user drags with the mouse, and
 * that docks to the top, left or right edge of the primary screen. A left mouse-down hands the
 * drag to Windows with a system move command. Each LocationChanged then records the edge the
 * window touches in StopAanhor, and MouseEnter and MouseLeave use that edge to slide the window
 * fully into view or tuck it away. A double click, or a click that ends within 130 ms of the
 * mouse-down, hides the window, shows frmLiuYan modally, and then shows the window again. A system
 * setting read in the constructor, in Load and on every move can keep the window hidden.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Base.MainForm.JieKou
{
    public class frmXuanFu : System.Windows.Forms.Form
    {

        #region 变量区
        /// <summary>
        /// Edge the window is docked to. mStopAnhor sets it on every move and m_mthStopAanhor reads
        /// it. While it is None, entering and leaving the window do not move it.
        /// </summary>
        internal AnchorStyles StopAanhor = AnchorStyles.None;

        //初次显示时的宽 = 2+ m_intBaseShowWidth
        private int m_intBaseShowWidth = 7;
        /// <summary>
        /// dtmLastTime is stamped on a single-click mouse-down and dtmCurrentTime on the click that
        /// follows. The gap between them decides whether the click opens frmLiuYan.
        /// </summary>
        private DateTime dtmLastTime, dtmCurrentTime;

        //声明容器
        private System.ComponentModel.IContainer components = null;
        #endregion 变量区

        #region 构造函数释放函数
        public frmXuanFu()
        {
            InitializeComponent();
        }

        public frmXuanFu(int X, int Y)
        {
            InitializeComponent();
            // StartPosition is Manual, so this location is kept when the form is shown.
            this.Location = new Point(X, Y);
            // 增加系统参数控制，
            if ((clsGlobalParameterSettingTool.s_strGetSysSettingValue("6435", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")) this.Hide();
        }
        #endregion 构造函数释放函数

        #region 窗体事件函数区
        private void frmXuanFuChuang_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                dtmLastTime = System.DateTime.Now;
                // Mouse capture is released so that the WM_SYSCOMMAND with SC_MOVE + HTCAPTION can
                // run the Windows move loop as if the caption were grabbed. SendMessage returns
                // only after the window has handled the message.
                ReleaseCapture();
                //发送WINDOWS消息给_主窗口 拖动消息SC_MOVE 0X0002（括弧里代表的鼠标点击到左侧区）
                SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
                //发上鼠标弹起的消息
                SendMessage(this.Handle, WM_LBUTTONUP, 0, 0);
            }
            else if (e.Button == MouseButtons.Left && e.Clicks == 2)
            {
                // The window stays hidden while frmLiuYan is open, because ShowDialog blocks until
                // that dialog closes.
                this.Hide();
                frmLiuYan frmlwn = new frmLiuYan();
                frmlwn.ShowDialog();
                this.Show();
            }
        }

        private void frmXuanFu_MouseDoubleClick(object sender, MouseEventArgs e)
        { }

        private void frmXuanFu_Load(object sender, EventArgs e)
        {
            // The edge offsets in m_mthStopAanhor are computed from this width and height.
            this.Width = 86;    //窗体宽86
            this.Height = 36;
            // 增加系统参数控制，
            if ((clsGlobalParameterSettingTool.s_strGetSysSettingValue("6435", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1"))
            {
                // BeginInvoke defers Hide until Load has returned, so the form becoming visible
                // after Load does not undo it.
                this.BeginInvoke(new MethodInvoker(this.Hide));
            }
        }

        /// <summary>
        /// 进行边缘检测
        /// 鼠标进入与离开事件都要用到它
        /// </summary>
        private void m_mthStopAanhor()
        {
            // With the cursor over the window, it moves flush against the docked edge. Otherwise
            // it is pushed off screen, leaving 2 + m_intBaseShowWidth pixels visible.
            if (Bounds.Contains(Cursor.Position))
            {
                switch (StopAanhor)
                {
                    case AnchorStyles.Top:
                        Location = new Point(Location.X, 0);
                        break;
                    case AnchorStyles.Left:
                        Location = new Point(0, Location.Y);
                        break;
                    case AnchorStyles.Right:
                        Location = new Point(Screen.PrimaryScreen.Bounds.Width - Width, Location.Y);
                        break;
                }
            }
            else
            {
                switch (StopAanhor)
                {
                    case AnchorStyles.Top:
                        // With Height 36, Y = (36 - 2 - 7) * -1 = -27, so 9 rows stay on screen.
                        Location = new Point(Location.X, (Height - 2 - m_intBaseShowWidth) * -1);
                        break;
                    case AnchorStyles.Left:
                        Location = new Point((Width - 2 - m_intBaseShowWidth) * -1, Location.Y);
                        break;
                    case AnchorStyles.Right:
                        // X = screen width - 9, so 9 pixels stay visible whatever the Width is.
                        Location = new Point(Screen.PrimaryScreen.Bounds.Width - 2 - m_intBaseShowWidth, Location.Y);
                        break;
                }
            }
        }

        /// <summary>
        /// 吸边事件
        /// </summary>
        private void mStopAnhor()
        {
            // Top is tested first, so a window in the top-left corner docks to the top.
            if (Top <= 0)
            {
                StopAanhor = AnchorStyles.Top;
            }
            else if (Left <= 0)
            {
                StopAanhor = AnchorStyles.Left;
            }
            else if (Left >= Screen.PrimaryScreen.Bounds.Width - Width)
            {
                StopAanhor = AnchorStyles.Right;
            }
            else StopAanhor = AnchorStyles.None;
        }


        private void frmXuanFu_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                dtmCurrentTime = System.DateTime.Now;
                // The truncated gap must be at most 130 ms. A mouse-down at 0 ms and a click at
                // 120 ms opens frmLiuYan, while a click at 200 ms does nothing.
                if ((int)((dtmCurrentTime - dtmLastTime).TotalMilliseconds) <= 130)
                {
                    this.Hide();
                    frmLiuYan frmlwn = new frmLiuYan();
                    frmlwn.ShowDialog();
                    this.Show();
                }
            }
        }

        private void frmXuanFu_LocationChanged(object sender, EventArgs e)
        {
            // 增加系统参数控制，
            if ((clsGlobalParameterSettingTool.s_strGetSysSettingValue("6435", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1"))
            {
                this.Hide();
            }
            // Recomputing the edge after every move keeps StopAanhor current before the next enter
            // or leave.
            mStopAnhor();
        }

        private void frmXuanFu_MouseEnter(object sender, EventArgs e)
        {
            // Enter and leave share one method. The branch that runs depends on where the cursor
            // is at that moment.
            m_mthStopAanhor();
        }

        private void frmXuanFu_MouseLeave(object sender, EventArgs e)
        {
            m_mthStopAanhor();
        }

        #endregion Form事件

        #region 内存释放函数
        //销毁时释放资源
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion 内存释放函数

        #region 窗体设计生成代码

        //窗体设计
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(86, 36);
            this.BackColor = System.Drawing.Color.FromArgb(54, 93, 126);
            this.BackgroundImageLayout = ImageLayout.Center;
            this.FormBorderStyle = FormBorderStyle.None;
            this.BackgroundImage = MainForm.Properties.Resources._2;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmXuanFu";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.DoubleBuffered = true;
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.White;
            this.Load += new System.EventHandler(this.frmXuanFu_Load);
            this.LocationChanged += new System.EventHandler(this.frmXuanFu_LocationChanged);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.frmXuanFu_MouseClick);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.frmXuanFu_MouseDoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmXuanFuChuang_MouseDown);
            this.MouseEnter += new System.EventHandler(this.frmXuanFu_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.frmXuanFu_MouseLeave);
            this.ResumeLayout(false);
        }
        #endregion 窗体设计生成代码

        #region GDI API 函数
        /// <summary>
        /// Win32 constants. SC_MOVE + HTCAPTION is sent together as the wParam of WM_SYSCOMMAND.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        public const int WM_LBUTTONUP = 0x202;

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        private const int WM_NCHITTEST = 0x84;
        private const int HTCLIENT = 0x1;
        #endregion
    }

}
