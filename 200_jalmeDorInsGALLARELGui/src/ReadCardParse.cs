// 社保卡账户消费的替身：读卡器和医保中心都不在本机，每次扣费都报告失败，什么也不扣。
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ins.GALLAREL.Gui
{
    /// <summary>
    /// 读卡解析消费（替身：扣费总是失败）
    /// </summary>
    public class ReadCardParse
    {
        /// <summary>
        /// 社保卡个人账户扣费
        /// </summary>
        public long m_mthDoDebit_ZH(string p_strRegisterID, string p_strPayInfo)
        {
            new clsLogText().LogError("社保卡账户扣费失败(登记号" + p_strRegisterID + ")：读卡器与医保中心不在本机");
            UtilTools.ShowWarn("社保卡账户扣费失败：读卡器与医保中心不可用");
            return -1;
        }
    }
}
