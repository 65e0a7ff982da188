// Stand-in for AxRECORDERLib.AxRecorder, the ActiveX host of the AV800 video capture card's
// recorder control (a device SDK, not served by NuGet). The real control opens the capture card,
// shows its live video, records and grabs stills. This machine has no card, so the stand-in is a
// plain black control: InitDevice finds no device (false), GetDeviceID is 0 (none opened), the
// recorder stays idle (state 1) and GrabImage saves nothing (false). Only the members that
// jalmeDor calls.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AxRECORDERLib
{
    public class AxRecorder : Control, ISupportInitialize
    {
        /// <summary>
        /// Id of the opened device; 0 while none is open.
        /// </summary>
        private int m_intDeviceID = 0;

        public AxRecorder()
        {
            this.BackColor = Color.Black;
        }

        /// <summary>
        /// Saved state of the ActiveX control; the stand-in keeps what it is given.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxHost.State OcxState { get; set; }

        /// <summary>
        /// 1 idle, 2 and 3 capturing, other values playing back. No device: always idle.
        /// </summary>
        [Browsable(false)]
        public int RecorderState
        {
            get { return 1; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// No capture card: no device is opened.
        /// </summary>
        public bool InitDevice()
        {
            m_intDeviceID = 0;
            return false;
        }

        public int GetDeviceID()
        {
            return m_intDeviceID;
        }

        public void UnInitDevice()
        {
            m_intDeviceID = 0;
        }

        public void StopCapture()
        {
        }

        public void StopPlayback()
        {
        }

        /// <summary>
        /// No video: nothing is grabbed.
        /// </summary>
        public bool GrabImage(string strFileName)
        {
            return false;
        }
    }
}
