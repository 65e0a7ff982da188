// Stand-in for the LCD screens' media panels: the original ucPlayFlv / ucPlayPpt host an outside
// video (Flash/AVI) player and a PowerPoint viewer, which are not rebuilt here. These controls keep
// the calls the screens make (construct with a file, Stop, IsMute) and show only the file name.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace jalmeDor.Opd.Call.Led.Gui
{
    /// <summary>
    /// 叫号屏宣传视频播放控件（avi / flv）
    /// </summary>
    public class ucPlayFlv : UserControl
    {
        private string m_strFilePath = string.Empty;
        private Label m_lblFile;

        /// <summary>
        /// 是否静音（叫号语音播放时静音）
        /// </summary>
        public bool IsMute { get; set; }

        public ucPlayFlv(string p_strFilePath)
        {
            m_strFilePath = p_strFilePath ?? string.Empty;
            m_lblFile = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.Gray };
            m_lblFile.Text = Path.GetFileName(m_strFilePath.Replace('\\', '/'));
            this.BackColor = Color.Black;
            this.Controls.Add(m_lblFile);
        }

        /// <summary>
        /// 停止播放
        /// </summary>
        public void Stop()
        {
            m_lblFile.Text = string.Empty;
        }
    }

    /// <summary>
    /// 叫号屏宣传幻灯片播放控件（ppt）
    /// </summary>
    public class ucPlayPpt : UserControl
    {
        private string m_strFilePath = string.Empty;
        private Label m_lblFile;

        public ucPlayPpt(string p_strFilePath)
        {
            m_strFilePath = p_strFilePath ?? string.Empty;
            m_lblFile = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.Gray };
            m_lblFile.Text = Path.GetFileName(m_strFilePath.Replace('\\', '/'));
            this.BackColor = Color.Black;
            this.Controls.Add(m_lblFile);
        }

        /// <summary>
        /// 停止播放
        /// </summary>
        public void Stop()
        {
            m_lblFile.Text = string.Empty;
        }
    }
}
