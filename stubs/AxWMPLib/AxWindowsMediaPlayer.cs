// Stand-in for the Windows Media Player ActiveX control (AxWMPLib.AxWindowsMediaPlayer of AxInterop.WMPLib.dll).
// The player itself (a Windows media renderer) is not rebuilt: this is a plain Windows Forms control that keeps
// the URL, the settings and the play state the code sets, and draws the file name it would play.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AxWMPLib
{
    /// <summary>Windows Media Player 控件的替身：保存 URL、设置与播放状态，不解码媒体。</summary>
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private string m_strURL = "";
        private string m_strUiMode = "full";
        private readonly WMPLib.IWMPSettings m_objSettings = new WMPLib.IWMPSettings();
        private readonly WMPLib.IWMPControls m_objControls;

        public AxWindowsMediaPlayer()
        {
            m_objControls = new WMPLib.IWMPControls(this);
            this.BackColor = Color.Black;
            this.ForeColor = Color.White;
        }

        /// <summary>要播放的文件或地址；设置后若 autoStart 为真即开始播放</summary>
        public string URL
        {
            get { return m_strURL; }
            set
            {
                m_strURL = value ?? "";
                if (m_strURL.Length > 0 && m_objSettings.autoStart)
                    m_objControls.play();
                else
                    m_objControls.stop();
            }
        }

        /// <summary>界面模式 (full / mini / none / invisible)</summary>
        public string uiMode
        {
            get { return m_strUiMode; }
            set { m_strUiMode = value ?? "full"; Invalidate(); }
        }

        public WMPLib.IWMPSettings settings { get { return m_objSettings; } }

        public WMPLib.IWMPControls Ctlcontrols { get { return m_objControls; } }

        /// <summary>播放状态：0 未定义，1 停止，3 播放</summary>
        public int playState { get; internal set; }

        public void BeginInit() { }

        public void EndInit() { }

        internal void m_mthStateChanged(int p_intState)
        {
            playState = p_intState;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_strUiMode == "invisible") return;
            string strText = playState == 3 ? System.IO.Path.GetFileName(m_strURL) : "";
            TextRenderer.DrawText(e.Graphics, strText, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}

namespace WMPLib
{
    /// <summary>播放器设置：自动开始与 loop 等模式</summary>
    public class IWMPSettings
    {
        private readonly System.Collections.Generic.Dictionary<string, bool> m_dicMode =
            new System.Collections.Generic.Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);

        public bool autoStart { get; set; } = true;

        public void setMode(string bstrMode, bool varfMode)
        {
            m_dicMode[bstrMode ?? ""] = varfMode;
        }

        public bool getMode(string bstrMode)
        {
            bool blnValue;
            return m_dicMode.TryGetValue(bstrMode ?? "", out blnValue) && blnValue;
        }
    }

    /// <summary>播放控制：play / stop / pause</summary>
    public class IWMPControls
    {
        private readonly AxWMPLib.AxWindowsMediaPlayer m_objPlayer;

        internal IWMPControls(AxWMPLib.AxWindowsMediaPlayer p_objPlayer)
        {
            m_objPlayer = p_objPlayer;
        }

        public void play()
        {
            if (!string.IsNullOrEmpty(m_objPlayer.URL)) m_objPlayer.m_mthStateChanged(3);
        }

        public void pause() { if (m_objPlayer.playState == 3) m_objPlayer.m_mthStateChanged(2); }

        public void stop() { m_objPlayer.m_mthStateChanged(1); }
    }
}
