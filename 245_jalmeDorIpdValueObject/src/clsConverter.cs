using System;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 数据类型转换: 空值(null、DBNull、空串)或无法转换的值给出缺省值
    /// </summary>
    public static class clsConverter
    {
        /// <summary>
        /// 转为整数; 空值或无法转换时为 0
        /// </summary>
        public static int ToInt(object p_objValue)
        {
            int intResult = 0;
            if (p_objValue == null || p_objValue == DBNull.Value)
                return 0;
            if (!int.TryParse(p_objValue.ToString().Trim(), out intResult))
            {
                decimal dclValue;
                if (decimal.TryParse(p_objValue.ToString().Trim(), out dclValue))
                    intResult = (int)dclValue;
            }
            return intResult;
        }

        /// <summary>
        /// 转为字符串; null 和 DBNull 为空串
        /// </summary>
        public static string ToString(object p_objValue)
        {
            if (p_objValue == null || p_objValue == DBNull.Value)
                return "";
            return p_objValue.ToString();
        }

        /// <summary>
        /// 转为数值; 空值或无法转换时为 0
        /// </summary>
        public static decimal ToDecimal(object p_objValue)
        {
            decimal dclResult = 0;
            if (p_objValue == null || p_objValue == DBNull.Value)
                return 0;
            decimal.TryParse(p_objValue.ToString().Trim(), out dclResult);
            return dclResult;
        }
    }
}
