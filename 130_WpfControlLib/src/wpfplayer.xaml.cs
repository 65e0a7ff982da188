/*
 * Plays a local media file in a hosted Windows Media Player ActiveX control. m_mthPlay does
 * nothing unless the path is non-empty, the player exists and the file is present. It then sets
 * the URL, hides the player UI and turns on autostart and looping between BeginInit and EndInit,
 * and starts playback.
 */
using System.Windows;
using System.Windows.Controls;
using jalmeDor;
using AxWMPLib;


namespace WpfControlLib
{
    /// <summary>
    /// Interaction logic for wpfplayer.xaml
    /// </summary>
    public partial class wpfplayer : UserControl
    {
        public wpfplayer()
        {
            InitializeComponent();

        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 播放
        /// </summary>
        public void m_mthPlay(string p_StrUrl)
        {
            if (!string.IsNullOrEmpty(p_StrUrl))
            {
                if (wpfMediaPlayer != null)
                {
                    if (System.IO.File.Exists(p_StrUrl))
                    {
                        wpfMediaPlayer.BeginInit();
                        wpfMediaPlayer.URL = p_StrUrl;
                        wpfMediaPlayer.uiMode = "none";
                        wpfMediaPlayer.settings.autoStart = true;
                        // With loop mode on, the file repeats until playback is stopped.
                        wpfMediaPlayer.settings.setMode("loop", true);
                        
                        wpfMediaPlayer.EndInit();
                        wpfMediaPlayer.Ctlcontrols.play();                      
                    }
                }
            }
        }
    }
}
