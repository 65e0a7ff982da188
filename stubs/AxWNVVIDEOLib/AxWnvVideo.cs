// Stand-in for AxWNVVIDEOLib.AxWnvVideo, the ActiveX host of the WnvVideo capture card control (a
// device SDK, not served by NuGet). The real control starts the card, previews its video and
// captures stills to the clipboard or to a file, raising StillImageCaptured. This machine has no
// card, so the stand-in is a plain black control: Startup finds no device (0), the video settings
// are only kept, the setting dialogs show nothing, and a still capture fails (-1) without raising
// StillImageCaptured. Only the members that jalmeDor calls.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AxWNVVIDEOLib
{
    public class AxWnvVideo : Control, ISupportInitialize
    {
        public event _DWnvVideoEvents_StillImageCapturedEventHandler StillImageCaptured;

        public AxWnvVideo()
        {
            this.BackColor = Color.Black;
        }

        /// <summary>
        /// Saved state of the ActiveX control; the stand-in keeps what it is given.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxHost.State OcxState { get; set; }

        [Browsable(false)]
        public int VideoWidth { get; set; }

        [Browsable(false)]
        public int VideoHeight { get; set; }

        [Browsable(false)]
        public int PreviewFrameRate { get; set; }

        [Browsable(false)]
        public int PreviewPriority { get; set; }

        [Browsable(false)]
        public bool EnableStillEvents { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// No capture card: nothing is started (0).
        /// </summary>
        public int Startup()
        {
            return 0;
        }

        public void Shutdown()
        {
        }

        public void InitializeStillCapture()
        {
        }

        public void CloseStillCapture()
        {
        }

        /// <summary>
        /// No video: the capture fails (-1) and StillImageCaptured is not raised.
        /// </summary>
        public int CaptureStillToClipboard()
        {
            return -1;
        }

        /// <summary>
        /// No video: the capture fails (-1) and StillImageCaptured is not raised.
        /// </summary>
        public int CaptureStillToFile(string strFileName)
        {
            return -1;
        }

        public void ShowFormatDialog()
        {
        }

        public void ShowSourceDialog()
        {
        }
    }

    /// <summary>
    /// Arguments of StillImageCaptured; the code reads none of them.
    /// </summary>
    public class _DWnvVideoEvents_StillImageCapturedEvent
    {
    }

    public delegate void _DWnvVideoEvents_StillImageCapturedEventHandler(object sender, _DWnvVideoEvents_StillImageCapturedEvent e);
}
