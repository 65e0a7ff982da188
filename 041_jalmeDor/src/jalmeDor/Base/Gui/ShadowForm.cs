using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Base.Gui
{
    /// <summary>
    /// 无边框窗体的阴影窗口: 一个半透明的环形窗口, 随主窗体移动、缩放、显示和隐藏
    /// The owner shows it with Show(owner) and closes it when it closes itself.
    /// frmMDI_Ixdelio_lorbeTo's own copy: Base.Gui does not reference Base.Control (whose namespace
    /// jalmeDor.Base.Control would hide the type Control inside jalmeDor.Base.Gui), so the same
    /// shadow window as Base.Control's frmBaseForm uses is built here, internal to this assembly.
    /// </summary>
    internal class ShadowForm : Form
    {
        private const int WS_EX_TOOLWINDOW = 0x00000080;
        private const int WS_EX_NOACTIVATE = 0x08000000;

        /// <summary>
        /// 阴影宽度
        /// </summary>
        private const int c_intShadowWidth = 6;

        private Form m_frmMain;

        public ShadowForm(Form p_frmMain)
        {
            m_frmMain = p_frmMain;

            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.BackColor = Color.Black;
            this.Opacity = 0.15;
            this.Text = string.Empty;

            m_frmMain.LocationChanged += new EventHandler(m_frmMain_BoundsChanged);
            m_frmMain.SizeChanged += new EventHandler(m_frmMain_BoundsChanged);
            m_frmMain.VisibleChanged += new EventHandler(m_frmMain_BoundsChanged);
            m_mthFollowMain();
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= WS_EX_TOOLWINDOW | WS_EX_NOACTIVATE;
                return cp;
            }
        }

        /// <summary>
        /// Mono's X11 driver neither cuts the ring out (Region) nor blends it (Opacity): there the shadow would cover
        /// its form, so it is not shown.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(value && Type.GetType("Mono.Runtime") == null);
        }

        private void m_frmMain_BoundsChanged(object sender, EventArgs e)
        {
            m_mthFollowMain();
        }

        /// <summary>
        /// 阴影窗口比主窗体每边大c_intShadowWidth, 中间挖空, 只留四周的环
        /// </summary>
        private void m_mthFollowMain()
        {
            if (m_frmMain == null || m_frmMain.IsDisposed)
            {
                return;
            }
            // A maximized or minimized form has no visible edge for the shadow.
            bool blnShow = m_frmMain.Visible && m_frmMain.WindowState == FormWindowState.Normal;
            Rectangle rect = m_frmMain.Bounds;
            rect.Inflate(c_intShadowWidth, c_intShadowWidth);
            this.Bounds = rect;

            Region rgn = new Region(new Rectangle(0, 0, rect.Width, rect.Height));
            rgn.Exclude(new Rectangle(c_intShadowWidth, c_intShadowWidth, m_frmMain.Width, m_frmMain.Height));
            Region rgnOld = this.Region;
            this.Region = rgn;
            if (rgnOld != null) rgnOld.Dispose();

            if (this.Visible != blnShow && this.Owner != null)
            {
                this.Visible = blnShow;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_frmMain != null)
            {
                m_frmMain.LocationChanged -= new EventHandler(m_frmMain_BoundsChanged);
                m_frmMain.SizeChanged -= new EventHandler(m_frmMain_BoundsChanged);
                m_frmMain.VisibleChanged -= new EventHandler(m_frmMain_BoundsChanged);
                m_frmMain = null;
            }
            base.Dispose(disposing);
        }
    }
}
