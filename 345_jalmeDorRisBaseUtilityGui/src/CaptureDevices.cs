// Stand-ins for the capture-device helpers of the ultrasound workstation (349): the DirectShow camera list
// (CaptureCardSDK, a native SDK), the display-adapter list used to decide whether the analysis can run
// (BSCommonTool), and the DirectShow capture view (clsUcl_DXCaptureImageBox). Devices can't be had here: no camera
// and no adapter are reported, and the view is the plain "no card" view of clsUcl_OKCardImageBox.
using System.Collections.Generic;
using System.Text;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Ris.Base.Utility.Gui
{
    /// <summary>采集卡SDK (DirectShow 摄像头枚举)</summary>
    public static class CaptureCardSDK
    {
        /// <summary>Fills "name*index|name*index|..." with the cameras found: none here.</summary>
        public static int GetCameraDevice(ref StringBuilder p_sbDevice)
        {
            if (p_sbDevice == null) p_sbDevice = new StringBuilder();
            return 0;
        }
    }

    /// <summary>超声公共工具</summary>
    public static class BSCommonTool
    {
        /// <summary>当前显卡信息: no display adapter is reported here, so the lesion analysis stays off.</summary>
        public static List<clsVideoCardInfo> GetCurrentVideoCard()
        {
            return new List<clsVideoCardInfo>();
        }
    }

    /// <summary>DirectShow 采集框 (stand-in: no camera)</summary>
    public class clsUcl_DXCaptureImageBox : clsUcl_OKCardImageBox
    {
        public clsUcl_DXCaptureImageBox() : base(false) { }
        public clsUcl_DXCaptureImageBox(bool p_blnVideoCardDetection) : base(p_blnVideoCardDetection) { }

        /// <summary>按摄像头序号重新开始采集: no camera, the view stays stopped.</summary>
        public void m_mthCaptrueRestart(int p_intCameraIndex) { m_mthCaptureClose(); }
    }
}
