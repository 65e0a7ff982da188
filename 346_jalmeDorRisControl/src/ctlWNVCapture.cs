/*
 * Wraps a WnvVideo ActiveX control as an ICapture. The caller starts the device, chooses clipboard
 * or file mode and a path, then calls the snap method. When the control later reports a captured
 * still, the handler reads the image from the clipboard or the file and raises CapturedEvent. The
 * mode and path are kept in this class and read by both the snap request and the event handler. If
 * either changes between a snap and its event, the handler reads from the other source. Close ends
 * still capture before shutting the device down.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ris.Control
{
    public class ctlWNVCapture : UserControl,ICapture 
    {
        private System.ComponentModel.IContainer components = null;
        private AxWNVVIDEOLib.AxWnvVideo m_ctlWnvVideo;

        public ctlWNVCapture()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlWNVCapture));
            this.m_ctlWnvVideo = new AxWNVVIDEOLib.AxWnvVideo();
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlWnvVideo)).BeginInit();
            this.SuspendLayout();
            // 
            // m_ctlWnvVideo
            // 
            this.m_ctlWnvVideo.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_ctlWnvVideo.Location = new System.Drawing.Point(0, 0);
            this.m_ctlWnvVideo.Name = "m_ctlWnvVideo";
            this.m_ctlWnvVideo.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("m_ctlWnvVideo.OcxState")));
            this.m_ctlWnvVideo.Size = new System.Drawing.Size(640, 480);
            this.m_ctlWnvVideo.TabIndex = 0;
            this.m_ctlWnvVideo.StillImageCaptured += new AxWNVVIDEOLib._DWnvVideoEvents_StillImageCapturedEventHandler(this.m_ctlWnvVideo_StillImageCaptured);
            // 
            // ctlWNVCapture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_ctlWnvVideo);
            this.Name = "ctlWNVCapture";
            this.Size = new System.Drawing.Size(640, 480);
            this.SizeChanged += new System.EventHandler(this.ctlWNVCapture_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlWnvVideo)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region ICapture 成员


        public event EventHandler<CapturedEventArgs> CapturedEvent;

        public int VideoWidth
        {
            get
            {
                return m_ctlWnvVideo.VideoWidth;
            }
            set
            {
                m_ctlWnvVideo.VideoWidth = value;
            }
        }

        public int VideoHeight
        {
            get
            {
                return m_ctlWnvVideo.VideoHeight;
            }
            set
            {
                m_ctlWnvVideo.VideoHeight = value;
            }
        }
        /// <summary>
        /// 获取或设置视频帧速率
        /// </summary>
        public int PreviewFrameRate
        {
            get
            {
                return m_ctlWnvVideo.PreviewFrameRate;
            }
            set
            {
                m_ctlWnvVideo.PreviewFrameRate = value;
            }
        }
        /// <summary>
        /// 获取或设置视频质量
        /// </summary>
        /// <remarks>视频质量越高，占用系统资源越高;0-100.</remarks>
        public int PreviewPriority
        {
            get
            {
                return m_ctlWnvVideo.PreviewPriority;
            }
            set
            {
                // Out-of-range values, such as 150 or -1, show a message and return, leaving the
                // control's current priority unchanged.
                if (value > 100 || value < 0)
                {
                    MessageBox.Show("质量参数只能设置为0到100的整数");
                    return;
                }
                m_ctlWnvVideo.PreviewPriority = value;
            }
        }
        /// <summary>
        /// 获取或设置捕捉方式
        /// </summary>
        public CaptureMode enuCaptureMode
        {
            get
            {
                return m_enuCaptureMode;
            }
            set
            {
                m_enuCaptureMode = value;
            }
        }

        /// <summary>
        /// 进入属性设置对话框
        /// </summary>
        public void m_mthShowFormatDialog()
        {
            m_ctlWnvVideo.ShowFormatDialog();
        }

        /// <summary>
        /// 进入视频源设置对话框
        /// </summary>
        public void m_mthShowSourceDialog()
        {
            m_ctlWnvVideo.ShowSourceDialog();
        }


        public bool m_blnStart()
        {
            // Startup counts as success only when it returns a positive value. Still events and
            // still capture are set up only in that case, so a failed start leaves them
            // uninitialised.
            int intR = m_ctlWnvVideo.Startup();
            if (intR > 0)
            {
                m_ctlWnvVideo.EnableStillEvents = true;
                m_ctlWnvVideo.InitializeStillCapture();
                m_ctlWnvVideo.Refresh();
                return true;
            }
            else
            {
                return false;
            }
        }

        public void m_mthPause()
        {
        }

        public void m_mthResume()
        {
        }

        public void m_mthClose()
        {
            m_ctlWnvVideo.CloseStillCapture();
            m_ctlWnvVideo.Shutdown();
        }
        /// <summary>
        /// Defaults to Clipboard, so snaps go to the clipboard unless File is chosen.
        /// </summary>
        private CaptureMode m_enuCaptureMode = CaptureMode.Clipboard;
        /// <summary>
        /// 获取捕获好的图片
        /// </summary>
        public bool m_blnSnap()
        {
            int intResult;

            if (m_enuCaptureMode == CaptureMode.Clipboard)
            {
                // Two captures are requested; intResult keeps only the second call's result.
                intResult = m_ctlWnvVideo.CaptureStillToClipboard();
                intResult = m_ctlWnvVideo.CaptureStillToClipboard();
            }
            else
            {
                intResult = m_ctlWnvVideo.CaptureStillToFile(m_strFilePath);
            }
            // Unlike Startup, the capture calls signal success with 0; any other value makes this
            // method return false.
            if (intResult == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
           
        }
        //文件路径
        string m_strFilePath;

        public string strFilePath
        {
            set { m_strFilePath = value; }
            get { return m_strFilePath; }
        }
        int m_intCount;
        private void m_mthCaptured(object sender)
        {
            //原因是触发两次，原理未知
            if (enuCaptureMode == CaptureMode.Clipboard)
            {
                // In clipboard mode every other event is dropped. The first sets m_intCount to 1
                // and returns; the second resets it to 0 and goes on. Events 1 to 4 therefore
                // publish only on 2 and 4.
                if (m_intCount == 0)
                {
                    m_intCount++;
                    return;
                }
                m_intCount = 0;
            }
            CapturedEventArgs e = new CapturedEventArgs();
            if (Clipboard.ContainsImage() && enuCaptureMode == CaptureMode.Clipboard)
            {
                e.CapturedImage = Clipboard.GetImage();
                // After this clear, a later event finds an image on the clipboard only if a new
                // one has been copied.
                Clipboard.Clear();
            }
            // In file mode the image is loaded from the current path. With a null path, or in
            // Memory mode, CapturedImage stays unset and the event is still raised.
            if (m_strFilePath != null && enuCaptureMode == CaptureMode.File)
            {
                e.CapturedImage = Image.FromFile(m_strFilePath);
            }
            if (CapturedEvent != null)
            {
                CapturedEvent(sender, e);
            }
        }
        private void m_ctlWnvVideo_StillImageCaptured(object sender, AxWNVVIDEOLib._DWnvVideoEvents_StillImageCapturedEvent e)
        {
            m_mthCaptured(sender);
        }

        private void ctlWNVCapture_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the docked video control the same size as this control.
            m_ctlWnvVideo.Size = this.Size;
        }
        #endregion
    }
}
