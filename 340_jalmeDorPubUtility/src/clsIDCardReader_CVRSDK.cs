// Stand-in for the CVR SDK ID card reader (a device with its own native driver, not available
// here): clsIDCardReaderX64 calls ReadIDCard; this stand-in finds no reader and returns an empty list.
using System.Collections.Generic;

namespace jalmeDor.Pub.Utility
{
    /// <summary>
    /// 吉林 柯鼎 CVR 身份证读卡器（x64）
    /// </summary>
    public class clsIDCardReader_CVRSDK
    {
        /// <summary>
        /// 读取身份证信息
        /// </summary>
        /// <param name="p_strMsg">返回提示信息</param>
        /// <returns>身份证信息列表，读卡失败时为空</returns>
        public List<string> ReadIDCard(out string p_strMsg)
        {
            // 没有读卡设备
            p_strMsg = "GARROTRA_ERROR_READ_FAIL";
            return new List<string>();
        }
    }
}
