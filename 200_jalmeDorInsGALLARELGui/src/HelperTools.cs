namespace jalmeDor.Ins.GALLAREL.Gui
{
    /// <summary>
    /// 数值转换
    /// </summary>
    public class HelperTools
    {
        /// <summary>
        /// 文本转金额，空或非数值为 0
        /// </summary>
        public static decimal ToDecimal(string p_strValue)
        {
            decimal decValue;
            return decimal.TryParse(p_strValue, out decValue) ? decValue : 0m;
        }
    }
}
