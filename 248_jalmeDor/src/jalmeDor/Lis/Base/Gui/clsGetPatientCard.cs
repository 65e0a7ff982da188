/*
 * Left-pads a patient card number with zeros to the length clsPatientCardTool reports as the
 * maximum, and exposes that length.
 */
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Lis.Base.Gui
{
    /// <summary>
    /// 获取病人病历卡号帮助类
    /// </summary>
    public class clsGetPatientCard
    {
        /// <summary>
        /// 把用户输入的病历卡号格式化为数据库要求的格式，即补0
        /// </summary>
        public string m_strGetPatientCard(string p_strPatientCard)
        {
            int l_intMaxLength = clsPatientCardTool.m_intGetMaxLength();
            // With a maximum of 10, "123" becomes "0000000123"; input already that long or longer
            // comes back unchanged.
            return p_strPatientCard.PadLeft(l_intMaxLength, '0');
        }
        /// <summary>
        /// 获取病历卡号的长度（位数）
        /// </summary>
        public int m_intGetPatientCardLength()
        {
            return clsPatientCardTool.m_intGetMaxLength();
        }
    }
}
