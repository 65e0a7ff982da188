// Stand-in for AxFingerPrint.AxEpassFP, the ActiveX host of the EpassFP fingerprint sensor control
// (a device SDK, not served by NuGet). The real control drives a USB fingerprint sensor; this
// machine has none, so the stand-in is a plain blank control: FP_OpenSensor opens nothing and
// FPSensorHand stays 0 (the code then says the device could not be opened), a capture gets no
// image (0) and a match finds none (0). Only the members that jalmeDor calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxFingerPrint
{
    public class AxEpassFP : Control, ISupportInitialize
    {
        private int m_intSensorHand = 0;
        private string m_strMessage = string.Empty;

        /// <summary>
        /// Saved state of the ActiveX control; the stand-in keeps what it is given.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxHost.State OcxState { get; set; }

        /// <summary>
        /// Handle of the opened sensor; 0 or less when none is open.
        /// </summary>
        public int FPSensorHand
        {
            get { return m_intSensorHand; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// No sensor on this machine: nothing is opened.
        /// </summary>
        public void FP_OpenSensor()
        {
            m_intSensorHand = 0;
        }

        public void FP_CloseSensor()
        {
            m_intSensorHand = 0;
        }

        /// <summary>
        /// Shows the message on the control.
        /// </summary>
        public void FP_ShowMsg(string Message)
        {
            m_strMessage = Message ?? string.Empty;
            this.Text = m_strMessage;
            this.Invalidate();
        }

        /// <summary>
        /// No sensor: no image is taken (0).
        /// </summary>
        public int FP_GetImage_With_AutoDetect(int SensorSleep, int AttempNum, ref short Minu, ref int nMinu, ref int flag, bool ShowClearImage, string fileName)
        {
            nMinu = 0;
            return 0;
        }

        /// <summary>
        /// No matcher: no match (0).
        /// </summary>
        public int FP_MatchPrint(ref short Minu1, ref short Minu2)
        {
            return 0;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, m_strMessage, this.Font, this.ClientRectangle, this.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
