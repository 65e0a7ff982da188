/*
 * Wraps a capture implementation obtained from clsCaptorFactory in a user control. When that
 * implementation is itself a Control, it is docked to fill this control. Size, file path, start,
 * snap, close and dialog calls are forwarded to it, and captures it raises are relayed through the
 * public CapturedEvent delegate. m_blnStart must run after the control is placed on a form,
 * because it hooks the parent form's move, resize, activation and focus events to pause and resume
 * the captor. Those window handlers read m_blnIsPlaying but never change it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace jalmeDor.Ris.Control
{
    /// <summary>
    /// ImageCaptor控件:通过ICapture的实现类获取截取视频的控件
    /// </summary>
    public class ImageCaptor : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Set once in the constructor. The size, path, pause, resume and resize members forward to
        /// it directly, while start, close, snap and the dialog methods first check it for null.
        /// </summary>
        public ICapture m_ctlCaptor;
        /// <summary>
        /// A public delegate field, not an event, so outside code may assign or invoke it directly.
        /// m_ctlCaptor_CapturedEvent invokes it with the captor's own sender and arguments.
        /// </summary>
        public EventHandler<CapturedEventArgs> CapturedEvent;
        /// <summary>
        /// True after m_blnStart or m_mthResume, and false after m_mthPause or m_mthClose. The
        /// parent-form handlers pause and resume the captor without touching this flag, so an
        /// Activated event can restart a stream that Deactivate paused.
        /// </summary>
        private bool m_blnIsPlaying = false;

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Resize += new System.EventHandler(this.ImageCaptor_Resize);
        }
        #endregion
        /// <summary>
        /// ImageCaptor构造函数
        /// </summary>
        public ImageCaptor()
        {
            InitializeComponent();
            m_ctlCaptor = clsCaptorFactory.GetCaptor();
            m_ctlCaptor.CapturedEvent += new EventHandler<CapturedEventArgs>(m_ctlCaptor_CapturedEvent);
            // Only a captor that is a Control is displayed. Any other ICapture still receives
            // every forwarded call but adds nothing visible to this control.
            if (m_ctlCaptor is System.Windows.Forms.Control)
            {
                System.Windows.Forms.Control m_ctlVideo = m_ctlCaptor as System.Windows.Forms.Control;
                m_ctlVideo.Dock = System.Windows.Forms.DockStyle.Fill;
                m_ctlVideo.Location = new System.Drawing.Point(0, 0);
                m_ctlVideo.TabIndex = 0;
                this.Controls.Add(m_ctlVideo);
            }
        }

        public bool m_BlnIsPlaying
        {
            get
            {
                return m_blnIsPlaying;
            }
        }

        public void m_mthPause()
        {
            m_ctlCaptor.m_mthPause();
            m_blnIsPlaying = false;
            // Repaints the whole parent form after pausing, so this needs the control to be hosted
            // on a form.
            this.ParentForm.Refresh();

        }

        public void m_mthResume()
        {
            m_ctlCaptor.m_mthResume();
            m_blnIsPlaying = true;


        }

        public int VideoWidth
        {
            set
            {
                m_ctlCaptor.VideoWidth = value;
            }
            get
            {
                return m_ctlCaptor.VideoWidth;
            }
        }

        public int VideoHeight
        {
            set
            {
                m_ctlCaptor.VideoHeight = value;
            }
            get
            {
                return m_ctlCaptor.VideoHeight;
            }
        }

        public string strFilePath
        {
            set
            {
                m_ctlCaptor.strFilePath = value;
            }
            get
            {
                return m_ctlCaptor.strFilePath;
            }
        }
        private void m_ctlCaptor_CapturedEvent(object sender, CapturedEventArgs e)
        {
            if (CapturedEvent != null)
            {
                CapturedEvent( sender,  e);
            }
        }

        /// <summary>
        /// 开始采集视频
        /// </summary>
        public bool m_blnStart()
        {
            bool blnReturn = false;
            if (m_ctlCaptor != null)
            {
                try
                {
                    // m_blnIsPlaying becomes true once this returns without throwing, whatever
                    // value it returns. A COMException skips the flag and all of the form hooks,
                    // and leaves the result false.
                    blnReturn = m_ctlCaptor.m_blnStart();
                    m_blnIsPlaying = true;
                    // ParentForm must exist here. The handlers below pause on Move, ResizeBegin,
                    // Deactivate and LostFocus, and resume on LocationChanged, ResizeEnd and
                    // Activated.
                    this.ParentForm.Move += new EventHandler(ParentForm_Move);
                    this.ParentForm.LocationChanged += new EventHandler(ParentForm_LocationChanged);
                    this.ParentForm.Activated += new EventHandler(ParentForm_Activated);
                    this.ParentForm.Deactivate += new EventHandler(ParentForm_Deactivate);
                    this.ParentForm.ResizeBegin += new EventHandler(ParentForm_ResizeBegin);
                    this.ParentForm.ResizeEnd += new EventHandler(ParentForm_ResizeEnd);
                    this.ParentForm.LostFocus += new EventHandler(ParentForm_LostFocus);
                }
                catch (COMException)
                {
                    MessageBox.Show("采集控件未安装相对应的驱动，请先安装驱动！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return blnReturn;
        }

        private void ParentForm_LostFocus(object sender, EventArgs e)
        {
            if (m_BlnIsPlaying) m_ctlCaptor.m_mthPause();
        }

        private void ParentForm_ResizeEnd(object sender, EventArgs e)
        {
            // Resuming is skipped while the form is minimized, even when playback is marked as
            // running.
            if (m_BlnIsPlaying && this.ParentForm.WindowState != FormWindowState.Minimized) m_ctlCaptor.m_mthResume();
        }

        private void ParentForm_ResizeBegin(object sender, EventArgs e)
        {
            if (m_BlnIsPlaying) m_ctlCaptor.m_mthPause();
        }

        private void ParentForm_Deactivate(object sender, EventArgs e)
        {
            if (m_BlnIsPlaying) m_ctlCaptor.m_mthPause();
        }

        private void ParentForm_Activated(object sender, EventArgs e)
        {
            if (m_BlnIsPlaying) m_ctlCaptor.m_mthResume();
        }

        private void ParentForm_LocationChanged(object sender, EventArgs e)
        {
            // Pairs with ParentForm_Move, which pauses: a move pauses the stream and a reported
            // location change resumes it.
            if (m_BlnIsPlaying) m_ctlCaptor.m_mthResume();
        }

        private void ParentForm_Move(object sender, EventArgs e)
        {
            if (m_BlnIsPlaying) m_ctlCaptor.m_mthPause();
        }

        /// <summary>
        /// 关闭采集
        /// </summary>
        public void m_mthClose()
        {
            // Without a captor this does nothing. Otherwise the flag is cleared, so the
            // parent-form handlers stop pausing and resuming it.
            if (m_ctlCaptor != null)
            {
                m_ctlCaptor.m_mthClose();
                m_blnIsPlaying = false;
            }
        }

        /// <summary>
        /// 截图
        /// </summary> 
        public bool m_blnCapture()
        {
            bool blnReturn = false; ;
            if (m_ctlCaptor != null)
            {
                // Returns the captor's m_blnSnap result. With ctlAV800Capture, a successful snap
                // also raises the captor's CapturedEvent, which reaches callers through
                // CapturedEvent here.
                blnReturn= m_ctlCaptor.m_blnSnap();

            }
            return blnReturn;
        }

        public void m_mthShowFormatDialog()
        {
            if (m_ctlCaptor != null) m_ctlCaptor.m_mthShowFormatDialog();
        }

        public void m_mthShowSourceDialog()
        {
            if (m_ctlCaptor != null) m_ctlCaptor.m_mthShowSourceDialog();
        }

        private void ImageCaptor_Resize(object sender, EventArgs e)
        {
            // Keeps the video area matched to this control's current width and height on every
            // resize.
            m_ctlCaptor.VideoWidth = this.Width;
            m_ctlCaptor.VideoHeight = this.Height;
        }
    }
}
