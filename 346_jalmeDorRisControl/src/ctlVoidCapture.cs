/*
 * Implements ICapture with no capture device behind it. Start and snap report success without
 * doing anything, and the close, pause, resume and dialog methods are empty. Every property
 * returns a fixed value and discards whatever is assigned to it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ris.Control
{
    public class ctlVoidCapture : UserControl, ICapture 
    {
        private System.ComponentModel.IContainer components = null;

        public ctlVoidCapture()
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
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion

        #region ICapture 成员

        /// <summary>
        /// Reports success unconditionally, so a caller that checks the result goes on as if a
        /// device had started.
        /// </summary>
        public bool m_blnStart()
        {
            return true;
        }

        public void m_mthClose()
        {
        }

        public void m_mthPause()
        {
        }

        public void m_mthResume()
        {
        }

        public bool m_blnSnap()
        {
            return true;
        }

        public void m_mthShowFormatDialog()
        {
        }

        public void m_mthShowSourceDialog()
        {
        }

        public string strFilePath
        {
            get
            {
                return string.Empty;
            }
            set
            {
            }
        }

        /// <summary>
        /// Always reads Memory, whatever was assigned.
        /// </summary>
        public CaptureMode enuCaptureMode
        {
            get
            {
                return CaptureMode.Memory;
            }
            set
            {
            }
        }

        public int VideoWidth
        {
            get
            {
                return 0;
            }
            set
            {

            }
        }

        public int VideoHeight
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        #endregion

        #region ICapture 成员


        /// <summary>
        /// Declared to satisfy the interface. Nothing in this class raises it, so subscribers never
        /// receive an image from it.
        /// </summary>
        public event EventHandler<CapturedEventArgs> CapturedEvent;

        #endregion
    }
}
