// Stand-ins for the ultrasound capture-card image views of the workstation (349 frmBultrasoundWorkStation_SZ):
// clsUcl_OKCardImageBox (OK image card, with lesion analysis) and clsUcl_USBConvexProbeImageBox (USB convex probe /
// socket / PCI-E card). The capture devices and their analysis engine can't be had here: these are plain views (a
// picture box saying that no card is connected, the full-screen window with its buttons) that let the screen run;
// a capture gives no frame (null), and no analysis runs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace jalmeDor.Ris.Base.Utility.Gui
{
    /// <summary>采集框状态 (BoxStatus)</summary>
    public enum enmBoxStatus
    {
        e64Stop = 0,
        e64Capture = 1,
        e64Sampling = 2,
        e64ShowResult = 3
    }

    /// <summary>OK图像卡采集框 (stand-in: no card)</summary>
    public class clsUcl_OKCardImageBox : UserControl
    {
        public delegate void GarrotraImageSaveHandler(string p_strDateUTC, int p_intType, byte[] p_objData);
        public delegate void GarrotraImageBoxDoubleClickHandler();
        public delegate void GarrotraTrackRecordImageSaveHandler(string p_strDateUTC, int p_intType);
        public event GarrotraImageSaveHandler UserControlGarrotraImageSave;
        public event GarrotraImageBoxDoubleClickHandler UserControlGarrotraImageBoxDoubleClick;
        public event GarrotraTrackRecordImageSaveHandler UserControlGarrotraTrackRecordImageSave;

        /// <summary>全屏窗口</summary>
        public frmOKCard_FullScreen objFullScreen = new frmOKCard_FullScreen();
        protected PictureBox m_pboImgBox = new PictureBox();
        /// <summary>分析间隔</summary>
        public int m_intAnalysisInterval;
        private int m_intBoxStatus = (int)enmBoxStatus.e64Stop;

        public clsUcl_OKCardImageBox() : this(false) { }

        public clsUcl_OKCardImageBox(bool p_blnVideoCardDetection)
        {
            VideoCardDetection = p_blnVideoCardDetection;
            ModelVersion = "";
            m_pboImgBox.Dock = DockStyle.Fill;
            m_pboImgBox.BackColor = Color.Black;
            m_pboImgBox.SizeMode = PictureBoxSizeMode.CenterImage;
            m_pboImgBox.DoubleClick += m_pboImgBox_DoubleClick;
            Controls.Add(m_pboImgBox);
            m_mthShowNoCard();
        }

        /// <summary>是否检测病灶 (分析)</summary>
        public bool VideoCardDetection { get; set; }
        /// <summary>图像卡版本号</summary>
        public string ModelVersion { get; protected set; }
        /// <summary>采集状态 (enmBoxStatus)</summary>
        public int BoxStatus { get { return m_intBoxStatus; } }

        protected void m_mthShowNoCard()
        {
            m_pboImgBox.Image = null;
            m_pboImgBox.Paint -= m_pboImgBox_Paint;
            m_pboImgBox.Paint += m_pboImgBox_Paint;
        }

        private void m_pboImgBox_Paint(object sender, PaintEventArgs e)
        {
            if (m_pboImgBox.Image != null) return;
            TextRenderer.DrawText(e.Graphics, "未连接采集卡", Font, m_pboImgBox.ClientRectangle, Color.White,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        public void m_pboImgBox_DoubleClick(object sender, EventArgs e)
        {
            if (UserControlGarrotraImageBoxDoubleClick != null) UserControlGarrotraImageBoxDoubleClick();
        }

        /// <summary>切换采集 (no card: the status stays stopped)</summary>
        public void m_mthCaptrueSwitch() { m_intBoxStatus = (int)enmBoxStatus.e64Stop; }
        /// <summary>关闭采集</summary>
        public void m_mthCaptureClose() { m_intBoxStatus = (int)enmBoxStatus.e64Stop; }
        /// <summary>抓取当前帧: no card, no frame</summary>
        public byte[] m_objSaveCaptrue() { return null; }
        public bool m_mthCheckAnalysisStatus() { return false; }
        public void m_mthAnalysisSwitchAll() { }
        public void m_mthSetCheckState4Show(int p_intCheckState, string p_strCheckContent) { }
        public void m_mthSetCheckState4Analysis(string p_strCheckContent) { }

        /// <summary>Shows a recorded picture file on the view; returns the file shown ("" when none).</summary>
        public string m_mthOpenCaptrue(string p_strPath)
        {
            if (string.IsNullOrEmpty(p_strPath) || !File.Exists(p_strPath)) return "";
            using (Image img = Image.FromFile(p_strPath)) { m_pboImgBox.Image = new Bitmap(img); }
            m_pboImgBox.SizeMode = PictureBoxSizeMode.Zoom;
            return p_strPath;
        }

        /// <summary>Opening a recorded video needs the card's player: nothing is shown.</summary>
        public string m_mthOpenVideo(string p_strPath) { return ""; }

        /// <summary>Shows the image file whose lesions are listed (the analysis overlay is the engine's, not drawn here).</summary>
        public void m_mthDrawSelectedLesion(string p_strFilePath) { m_mthOpenCaptrue(p_strFilePath); }

        /// <summary>Lesion highlight is drawn by the analysis engine: false (nothing drawn).</summary>
        public bool m_mthDrawSelectedLesionHighlight(List<string> p_lstLesionsInfo, int p_intIndex) { return false; }
    }

    /// <summary>USB凸阵探头/网口/PCI-E 采集框 (stand-in: no device)</summary>
    public class clsUcl_USBConvexProbeImageBox : clsUcl_OKCardImageBox
    {
        public clsUcl_USBConvexProbeImageBox() : base(false) { }
        public clsUcl_USBConvexProbeImageBox(bool p_blnVideoCardDetection) : base(p_blnVideoCardDetection) { }

        public bool IsUSBConvexProbe { get; set; }
        public bool IsSocketBS { get; set; }
        public bool IsPciECard { get; set; }

        /// <summary>显示图像路径</summary>
        public void m_mthShowPath() { }
    }
}
