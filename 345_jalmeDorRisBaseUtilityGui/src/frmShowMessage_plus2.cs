/*
 * Shows a small, borderless, topmost message bubble that fades out and then closes itself. The
 * caller sets the text, either through showMsg or by calling m_mthShowByControl, which places the
 * bubble just above and to the right of a control. The Paint handler draws a curved outline with a
 * tail and writes the text inside it, splitting long text into lines. The designer starts a timer
 * that, after a one-second wait, lowers the opacity step by step until the form closes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace jalmeDor.Ris.Base.Utility.Gui
{
    public partial class frmShowMessage_plus : Form
    {
        private string m_strMsg = string.Empty;//提示内容
        private Font font = new Font("SimSun", 10);//字体
        private float m_floTension;//曲率
        /// <summary>
        /// Marks whether the first timer tick has run, which switches the timer from the one-second
        /// wait to quick fade steps.
        /// </summary>
        private int i = 0;

        public frmShowMessage_plus()
        {
            InitializeComponent();
        }
        public string showMsg
        {
            get { return m_strMsg; }
            set { m_strMsg = value; }
        }
        /// <summary>
        /// Passed to AddClosedCurve. At the default 0 the outline is drawn with straight segments,
        /// and larger values round the corners.
        /// </summary>
        public float flt_Tension
        {
            get { return m_floTension; }
            set { m_floTension = value; }
        }

        /// <summary>
        /// 显示浮动光标提示信息控件
        /// </summary>
        /// <param name="ctl">指定控件</param>
        /// <param name="strMsg">显示提示信息</param>
        public void m_mthShowByControl(System.Windows.Forms.Control ctl,String strMsg)
        {
            this.showMsg = strMsg;
            // Converts the control's position, taken relative to its parent, into screen
            // coordinates, so ctl must have a Parent. Offset (50, -Height) puts the bubble's
            // bottom edge level with the control's top and 50 px to its right.
            Point pt = ctl.Parent.PointToScreen(ctl.Location);//获取该控件在窗口中的位置
            pt.Offset(50, -this.Height);//调整弹出窗口位置
            this.Location = pt;
            m_mthShowForm(this);
        }

        private void frmShowMessage_plus_Paint(object sender, PaintEventArgs e)
        {
            paintForm(this, m_strMsg, m_floTension);
        }

        private void paintForm(System.Windows.Forms.Control sender, string message, float tension)
        {
            Graphics g = sender.CreateGraphics();
            GraphicsPath path = new GraphicsPath();
            // Traces a 226×51 box with a tail reaching down to y 60. It fits the 227×61 client
            // area, and any corner left unpainted shows the Control-coloured background, which
            // TransparencyKey makes see-through.
            Point[] pointA = 
            {
                new Point(1,3),
                new Point(10,1),
                new Point(217,1),
                new Point(226,3),
                new Point(226,49),
                new Point(217,51),
                new Point(45,51),
                new Point(25,60),
                new Point(30,51),
                new Point(10,51),
                new Point(1,49)
            };
            path.AddClosedCurve(pointA, tension);
            Region region = new Region(path);
            SolidBrush brush = new SolidBrush(SystemColors.Info);
            g.FillPath(brush, path);
            Pen p = Pens.Black;
            g.DrawPath(p, path);
            // Clips the text that follows to the bubble shape, so long lines are cut off at the
            // curve.
            g.SetClip(path, CombineMode.Replace);

            //颜色值
            SolidBrush sb = new SolidBrush(Color.FromArgb(0, 0, 0));

            //消息内容过长时处理代码
            if (g.MeasureString(m_strMsg, font).Width > 210 && m_strMsg.Length >= 15)
            {
                // Text wider than 210 px splits every 15 characters into at most three lines, and
                // the third line takes the rest. For example, 40 characters give 15, 15 and 10 at
                // y 2, 18 and 35. Applies only to at least 15 characters.
                string message1 = m_strMsg.Substring(0, 15);
                string message2 = m_strMsg.Substring(15);
                // A remainder of 15 characters or fewer gives two lines at y 10 and 30. For
                // example, 20 characters become 15 and 5.
                if (message2.Length > 15)
                {
                    g.DrawString(message1, font, sb, new PointF(10f, 2f));

                    message1 = message2.Substring(0, 15);
                    message2 = message2.Substring(15);
                    g.DrawString(message1, font, sb, new PointF(10f, 18f));

                    g.DrawString(message2, font, sb, new PointF(10f, 35f));
                }
                else
                {
                    g.DrawString(message1, font, sb, new PointF(10f, 10f));
                    g.DrawString(message2, font, sb, new PointF(10f, 30f));
                }
            }
            else
                g.DrawString(m_strMsg, font, sb, new PointF(10f, 15f));
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The first tick happens one second after creation and also takes 0.01 off the
            // opacity. After that, ticks come every 10 ms nominally, so starting from 1.0 the form
            // closes after about 99 ticks in total.
            if (i == 0)
            {
                this.timer1.Interval = 10;
                i = 1;
            }
            this.Opacity -= 0.01;
            if (this.Opacity < 0.02)
            {
                m_mthDispose();
            }
        }
        /// <summary>
        /// 销毁当前窗口
        /// </summary>
        public void m_mthDispose()
        {
            timer1.Enabled = false;
            this.Close();
        }
        /// <summary>
        /// 静态方法：用于在当前Form窗口显示提示窗口
        /// </summary>
        /// <param name="form"></param>
        public static void m_mthShowForm(Form form)
        {
            const uint SWP_NOSIZE = 0x0001;
            const uint SWP_NOMOVE = 0x0002;
            const uint SWP_NOACTIVATE = 0x0010;
            const uint SWP_SHOWWINDOW = 0x0040;
            const uint SWP_FLAGS = (SWP_NOSIZE | SWP_NOMOVE | SWP_NOACTIVATE | SWP_SHOWWINDOW);
            const int HWND_TOPMOST = -1;
            SetWindowPos(form.Handle, new IntPtr(HWND_TOPMOST), 0, 0, 0, 0, SWP_FLAGS);
        }
        [DllImport("user32.dll")]
        static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
    }
}
