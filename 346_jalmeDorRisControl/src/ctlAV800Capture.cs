/*
 * Implements ICapture on an AxRecorder ActiveX control hosted by this user control. m_blnStart
 * initializes the device. m_blnSnap grabs a frame into a numbered bitmap under strFilePath, then
 * loads it into CapturedEventArgs for CapturedEvent. m_mthClose stops and releases the device. The
 * video size properties map straight onto the hosted control's size, while pause, resume and the
 * two dialog methods do nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ris.Control
{
    /// <summary>
    /// ctlAV800Capture控件:通过AV800采集卡采集视频的控件
    /// </summary>
    public partial class ctlAV800Capture : System.Windows.Forms.UserControl, ICapture
    {
        private string m_strFilePath;
        /// <summary>
        /// Only CaptureMode.File makes m_blnSnap grab an image; the other modes return false
        /// without raising CapturedEvent.
        /// </summary>
        private CaptureMode m_enuCaptureMode;
        /// <summary>
        /// Holds the path of the last grabbed file so that m_mthCaptured can load it.
        /// </summary>
        private string m_strFile;
        /// <summary>
        /// File-name counter that starts at 0 and is pre-incremented, so the first snap is numbered
        /// 1.
        /// </summary>
        private int m_intCount;

        /// <summary>
        /// ctlAV800Capture构造函数
        /// </summary>
        public ctlAV800Capture()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 存储文件路径
        /// </summary>
        public string strFilePath
        {
            set
            {
                m_strFilePath = value;
            }
            get
            {
                return m_strFilePath;
            }
        }
        public event EventHandler<CapturedEventArgs> CapturedEvent;
       

        public CaptureMode enuCaptureMode
        {
            set
            {
                m_enuCaptureMode = value;
            }
            get
            {
                return m_enuCaptureMode;
            }
        }

        public int VideoWidth
        {
            set
            {
                m_ctlVideo.Width = value;
            }
            get
            {
                return m_ctlVideo.Width;
            }
        }

        public int VideoHeight
        {
            set
            {
                m_ctlVideo.Height = value;
            }
            get
            {
                return m_ctlVideo.Height;
            }
        }

        #region ICapture 成员
        public void m_mthShowFormatDialog()
        {
        }
        /// <summary>
        /// 初始化采集设备并显示视频
        /// </summary>
        public bool m_blnStart()
        {
            bool blnReturn = false;
            try
            {
                // Any exception from initialization is shown in a message box and leaves the
                // result false, so the video is refreshed only on success.
                blnReturn = m_ctlVideo.InitDevice();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "连接设备时错误");
            }
            if (blnReturn)
            {
                m_ctlVideo.Refresh();
            }
            return blnReturn;
        }

        public void m_mthPause()
        {
            // Returns immediately, so ImageCaptor's window-event pausing and resuming has no
            // effect on this capture.
            return;
          
        }

        public void m_mthResume()
        {
            return ;
            
        }

        public void m_mthClose()
        {
            // Returns early when GetDeviceID is below 1, skipping both the stop and the
            // uninitialize steps.
            if (m_ctlVideo.GetDeviceID() < 1)
            {
                return;
            }
            try
            {
                //如果设备正在采集或播放,则先停止
                if (m_ctlVideo.RecorderState != 1)
                {
                    // RecorderState 2 or 3 is stopped with StopCapture, and any other value except
                    // 1 with StopPlayback, before the device is uninitialized.
                    if (m_ctlVideo.RecorderState == 2 ||
                        m_ctlVideo.RecorderState == 3)
                    {
                        m_ctlVideo.StopCapture();
                    }
                    else m_ctlVideo.StopPlayback();
                }
                m_ctlVideo.UnInitDevice();
                // Blocks the calling thread for one second after the device is released.
                System.Threading.Thread.Sleep(1000);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "断开设备时错误");
            }
        }

        public bool m_blnSnap()
        {
            bool blnReturn = false;
            switch (m_enuCaptureMode)
            {
                case CaptureMode.File:
                    m_strFile=m_strGetImageName();
                    // GrabImage writes to the new numbered file. The Clipboard and Memory cases
                    // leave the result false, so no event is raised for them.
                    blnReturn = m_ctlVideo.GrabImage(m_strFile);
                    break;
                case CaptureMode.Clipboard:
                    break;
                case CaptureMode.Memory:
                    break;
            }
            if (blnReturn)
            {
                m_mthCaptured(this);//Capture successful, fire CapturedEvent.
            }
            return blnReturn;
        }

        public void m_mthShowSourceDialog()
        {
        }

  
        #endregion

        private string m_strGetImageName()
        {
            // Example: with m_strFilePath "D:\img", the first call returns "D:\img\1.bmp" and the
            // next "D:\img\2.bmp". Numbering starts again at 1 only with a new instance.
            return m_strFilePath + "\\" + ++m_intCount + ".bmp";
        }     
        
        private void m_mthCaptured(object sender)
        {
            CapturedEventArgs e = new CapturedEventArgs();
            if (Clipboard.ContainsImage() && enuCaptureMode == CaptureMode.Clipboard)
            {
                e.CapturedImage = Clipboard.GetImage();
            }
            if (m_strFilePath != null && enuCaptureMode == CaptureMode.File)
            {
                // Loads the file just grabbed; when called from m_blnSnap, only this File branch
                // can apply.
                e.CapturedImage = Image.FromFile(m_strFile);
            }
            if (CapturedEvent != null)
                CapturedEvent(sender, e);
            // Clears the system clipboard after the handlers have run, in every mode.
            Clipboard.Clear();
        }
    }
}
