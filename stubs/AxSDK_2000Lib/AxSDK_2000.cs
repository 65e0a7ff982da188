// Stand-in for AxSDK_2000Lib.AxSDK_2000, the ActiveX host of the SDK-2000 video capture card
// control (a device SDK, not served by NuGet). The real control connects to the card, previews its
// video and saves stills as bmp or jpg. This machine has no card, so the stand-in is a plain black
// control: Connect finds no device (-1), the preview settings are only kept, the setting dialogs
// show nothing and no still is saved (false). Only the members that jalmeDor calls.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AxSDK_2000Lib
{
    public class AxSDK_2000 : Control, ISupportInitialize
    {
        private int m_intPreviewWidth;
        private int m_intPreviewHeight;
        private int m_intPreviewType;

        public AxSDK_2000()
        {
            this.BackColor = Color.Black;
        }

        /// <summary>
        /// Saved state of the ActiveX control; the stand-in keeps what it is given.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxHost.State OcxState { get; set; }

        /// <summary>
        /// 视频制式
        /// </summary>
        [Browsable(false)]
        public int VideoStandard { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// No capture card: the connection fails (-1).
        /// </summary>
        public int Connect(bool blnShowSourceInfo)
        {
            return -1;
        }

        /// <summary>
        /// 预览宽高及类型
        /// </summary>
        public void SetPreviewWHT(int intWidth, int intHeight, int intType)
        {
            m_intPreviewWidth = intWidth;
            m_intPreviewHeight = intHeight;
            m_intPreviewType = intType;
        }

        public void Stop()
        {
        }

        /// <summary>
        /// No video: nothing is saved.
        /// </summary>
        public bool SaveImageToBmp(string strFileName)
        {
            return false;
        }

        /// <summary>
        /// No video: nothing is saved.
        /// </summary>
        public bool SaveImageToJpg(string strFileName, int intQuality)
        {
            return false;
        }

        /// <summary>
        /// 设备参数 dialog: no device, nothing to show.
        /// </summary>
        public void DlgPreviewFormat()
        {
        }

        /// <summary>
        /// 视频源参数 dialog: no device, nothing to show.
        /// </summary>
        public void DlgVideoProperty()
        {
        }
    }
}
