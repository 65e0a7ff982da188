// Stand-in for the ICU monitor waveform drawer (jalmeDor.ICU.WaveDrawerControl.ctlICUWaveDrawer). The ICU module and the
// bedside monitor it reads (by m_StrMonitorIp) are not in the tree: this plain Windows Forms control keeps the patient and
// the monitor address it is given, draws an empty monitor grid, and says that no monitor is connected.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.ICU.WaveDrawerControl
{
    /// <summary>ICU 监护波形控件替身：不连接监护仪，只显示空的波形网格。</summary>
    public class ctlICUWaveDrawer : UserControl
    {
        /// <summary>监护仪地址</summary>
        public string m_StrMonitorIp = "";

        /// <summary>当前病人登记号</summary>
        private string m_strRegisterID = "";

        private bool m_blnRunning = false;

        public ctlICUWaveDrawer()
        {
            this.BackColor = Color.Black;
            this.ForeColor = Color.Lime;
            this.DoubleBuffered = true;
        }

        /// <summary>显示病人的监护波形</summary>
        public void m_mthShowData(string p_strRegisterID)
        {
            m_strRegisterID = p_strRegisterID ?? "";
            m_blnRunning = true;
            Invalidate();
        }

        /// <summary>停止显示</summary>
        public void m_mthStop()
        {
            m_blnRunning = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen objGrid = new Pen(Color.FromArgb(0, 60, 0)))
            {
                for (int x = 0; x < Width; x += 25) e.Graphics.DrawLine(objGrid, x, 0, x, Height);
                for (int y = 0; y < Height; y += 25) e.Graphics.DrawLine(objGrid, 0, y, Width, y);
            }
            if (m_blnRunning)
            {
                string strText = "登记号 " + m_strRegisterID + "：未连接监护仪" + (m_StrMonitorIp.Length > 0 ? " (" + m_StrMonitorIp + ")" : "");
                TextRenderer.DrawText(e.Graphics, strText, Font, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
