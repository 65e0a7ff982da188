using System.Collections.Generic;

namespace jalmeDor.Pub.Utility
{
    /// <summary>
    /// 身份证读卡器接口，clsIDCardReaderFactory.CreateReader 返回它
    /// </summary>
    public interface infIDCardReader
    {
        /// <summary>
        /// 读取身份证信息
        /// </summary>
        /// <returns>身份证信息列表，第一项为 "结果代码^"</returns>
        List<string> ReadIDCard();
    }
}
