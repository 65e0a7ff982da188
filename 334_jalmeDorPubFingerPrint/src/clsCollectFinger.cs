// Stand-in for the fingerprint collector (a device): no reader is attached here, so collecting gives no
// template and no image, and the callers keep what they had.
namespace jalmeDor.Pub.FingerPrint
{
    /// <summary>
    /// 指纹采集（设备）：FingerPrintCollect_FingerPrintTemplate 返回指纹模板和图像；没有采集设备时二者为 null。
    /// </summary>
    public class clsCollectFinger
    {
        public void FingerPrintCollect_FingerPrintTemplate(out byte[] p_bytTemplate, out System.Drawing.Image p_imgFinger)
        {
            p_bytTemplate = null;
            p_imgFinger = null;
        }
    }
}
