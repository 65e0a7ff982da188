namespace jalmeDor.Ipd.Print.Invoice.Gui
{
    using System.Text;
    using jalmeDor.Pub.Utility;

    /// <summary>
    /// 数字转中文大写 (hands on to clsCommon in Pub.Utility, which holds the conversion).
    /// </summary>
    public class DigitToChnText
    {
        /// <summary>
        /// 转换
        /// </summary>
        /// <param name="p_strDigit">数字文本</param>
        /// <param name="p_blnIsMoney">true: 金额大写(12.5 -> 壹拾贰圆伍角整); false: 逐位大写(125 -> 壹贰伍)</param>
        public string Convert(string p_strDigit, bool p_blnIsMoney)
        {
            if (p_blnIsMoney)
            {
                double dblMoney;
                double.TryParse(p_strDigit, out dblMoney);
                return clsCommon.DoubleConvertToCurrency(dblMoney);
            }
            StringBuilder sbText = new StringBuilder();
            foreach (char chDigit in p_strDigit)
            {
                sbText.Append(clsCommon.NumberToChineseNumber(chDigit.ToString()));
            }
            return sbText.ToString();
        }
    }
}
