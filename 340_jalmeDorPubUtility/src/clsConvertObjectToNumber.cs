using System;

namespace jalmeDor.Pub.Utility
{
    /// <summary>
    /// 把对象转换为数值（clsDataSetHelper 求和时用）
    /// </summary>
    public class clsConvertObjectToNumber
    {
        /// <summary>
        /// 把对象转换为 decimal，null、DBNull 或不能转换的值返回 0
        /// </summary>
        /// <param name="p_objValue">对象数据</param>
        /// <returns>小数</returns>
        public static decimal m_dclConvertToDecimal(object p_objValue)
        {
            decimal dclValue = 0;
            if (p_objValue != null && !(p_objValue is DBNull))
            {
                try
                {
                    dclValue = Convert.ToDecimal(p_objValue);
                }
                catch
                {
                    dclValue = 0;
                }
            }
            return dclValue;
        }
    }
}
