/*
 * Shows a borderless, maximized window that displays one image in a black picture box, with a row
 * of buttons below it. Callers open and close the window through FullScreen, which also sets
 * IsCompleted, and switch the button layout through IsAnalysis. The form handles its own keys:
 * Escape closes full screen, and every key press is passed on to UserControlGarrotraKeyDown
 * subscribers while full screen is on. Callers read the shown picture through ImageView, which
 * hands back a copy.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ris.Base.Utility.Gui
{
    public partial class frmOKCard_FullScreen : Form
    {
        public frmOKCard_FullScreen()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the window settings set here replace the matching
            // designer values.
            m_mthInit();
        }
        #region 全屏相关的操作
        /// <summary>
        /// Starts true, but the button layout in IsAnalysis is applied only when the property is
        /// assigned. The constructor never assigns it, so the designer layout stays until then.
        /// </summary>
        private bool m_blnIsAnalysis = true;
        private bool m_blnIsFullScreen = false;
        private bool m_blnIsCompleted = false;
        public bool IsCompleted
        {
            get
            {
                return m_blnIsCompleted;
            }
        }
        public bool FullScreen
        {
            get { return m_blnIsFullScreen; }
            // Hides the form first on every assignment, so setting true shows it again and setting
            // false leaves it hidden. IsCompleted always ends up equal to FullScreen.
            set
            {
                this.Hide();
                m_blnIsFullScreen = false;
                if (value == true)
                {
                    this.Show();
                    m_blnIsFullScreen = true;
                    m_blnIsCompleted = true;
                }
                else
                {
                    this.Hide();
                    m_blnIsFullScreen = false;
                    m_blnIsCompleted = false;
                }
            }
        }
        public bool IsAnalysis
        {
            get { return m_blnIsAnalysis; }
            // Places the buttons in one row at y 4, 136 px apart. When true, seven buttons are
            // visible from x 12 to 828, with Exit at 828. When false, only Acquire (at 12) and
            // Exit (at 148) are shown with shortcut labels, and Track shows only if the form
            // itself is visible. Where Exit's location is set twice, the later assignment is the
            // one that applies.
            set
            {
                m_blnIsAnalysis = value;
                if (value == true)
                {
                    this.m_btnFS_Track.Visible = true;//将轨迹按钮放置到全屏界面
                    this.m_btnFS_Exit.Location = new Point(692, 4);
                    this.m_btnFS_Exit.Visible = true;
                    this.m_btnFS_Exit.Text = "关闭全屏";
                    this.m_btnFS_Exit.Location = new Point(828, 4);

                    this.m_btnFS_OpenVideo.Visible = true;
                    this.m_btnFS_OpenVideo.Location = new Point(556, 4);
                    this.m_btnFS_OpenImage.Visible = true;
                    this.m_btnFS_OpenImage.Location = new Point(420, 4);
                    this.m_btnFS_Acquire.Visible = true;
                    this.m_btnFS_Acquire.Text = "采集图像";
                    this.m_btnFS_Acquire.Location = new Point(284, 4);
                    m_btnFS_Analysis.Visible = true;
                    m_btnFS_Analysis.Location = new Point(148, 4);

                    m_btnFS_Captrue.Visible = true;
                    m_btnFS_Captrue.Location = new Point(12, 4);

                }
                else
                {
                    this.m_btnFS_Track.Visible = this.Visible;//将轨迹按钮放置到全屏界面
                    this.m_btnFS_Exit.Location = new Point(828, 4);
                    this.m_btnFS_Exit.Visible = true;
                    this.m_btnFS_Exit.Text = "关闭全屏(&ESC)";
                    this.m_btnFS_Exit.Location = new Point(148, 4);
                    this.m_btnFS_OpenVideo.Visible = false;
                    this.m_btnFS_OpenVideo.Location = new Point(556, 4);
                    this.m_btnFS_OpenImage.Visible = false;
                    this.m_btnFS_OpenImage.Location = new Point(420, 4);
                    this.m_btnFS_Acquire.Visible = true;
                    this.m_btnFS_Acquire.Text = "采集图像(&F2)";
                    this.m_btnFS_Acquire.Location = new Point(12, 4);

                    m_btnFS_Analysis.Visible = false;
                    m_btnFS_Analysis.Location = new Point(692, 4);

                    m_btnFS_Captrue.Visible = false;
                    m_btnFS_Captrue.Location = new Point(284, 4);
                }
            }
        }
        protected override CreateParams CreateParams
        {
            get
            {
                // Adds an extended-style bit to the parameters each time the window handle is
                // created. Changing it affects how the window is created, not a running window.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        

        private void frmOKCard_FullScreen_Load(object sender, EventArgs e)
        {
        }
        public void m_mthInit()
        {
            try
            {
                this.FormBorderStyle = FormBorderStyle.None;
                this.WindowState = FormWindowState.Maximized;
                // Limits the maximized size to the primary screen's working area, so the window
                // does not cover the taskbar area.
                this.MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
                this.KeyPreview = true;
                this.ShowInTaskbar = false;
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("[全屏控件初始化失败]" + exp.Message);
            }
        }
        public delegate void GarrotraKeyDownHandler(object sender, KeyEventArgs e);
        public event GarrotraKeyDownHandler UserControlGarrotraKeyDown;

        /// <summary>
        /// Character 27 is Escape. KeyPreview lets the form see it even when a button has focus.
        /// </summary>
        private void frmOKCard_FullScreen_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            {
                this.FullScreen = false;
            }
        }

        private void frmOKCard_FullScreen_KeyDown(object sender, KeyEventArgs e)
        {
            // Key presses are forwarded only while the form is in full screen and someone has
            // subscribed; otherwise they are dropped.
            if (this.FullScreen && UserControlGarrotraKeyDown != null)
            {
                UserControlGarrotraKeyDown(sender, e);
            }
        }

        public PictureBox m_pboImgFullScreen;
        private SplitContainer splitContainer1;
        public Button m_btnFS_Exit;
        public Button m_btnFS_OpenVideo;
        public Button m_btnFS_OpenImage;
        public Button m_btnFS_Acquire;
        public Button m_btnFS_Analysis;
        public Button m_btnFS_Captrue;
        public Button m_btnFS_Track;

        public Label m_lblInfo;
        public Bitmap ImageView
        {
            get
            {
                // Returns a new Bitmap built from the shown image, which the caller must dispose.
                // Each read makes another copy, and the result is null when no image is set.
                if (m_pboImgFullScreen.Image != null)
                {
                    return new Bitmap(m_pboImgFullScreen.Image);
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion
        private void m_btnFS_Exit_Click(object sender, EventArgs e)
        {
            this.FullScreen = false;
        }
        public void m_mthClear()
        {
            m_pboImgFullScreen.Image = null;
        }

        private void frmOKCard_FullScreen_Activated(object sender, EventArgs e)
        {
            try
            {
                // Forces any pending repaint of the button panel to run at once when the window is
                // activated.
                splitContainer1.Panel2.Update();
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exp);
            }
        }
    }

}
