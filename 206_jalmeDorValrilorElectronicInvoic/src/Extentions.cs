/*
 * Extension methods that format a decimal to a fixed number of places and convert loosely typed
 * values, such as data row cells, to decimal or DateTime. ConvertUtil uses ToRound to format
 * invoice amounts.
 */
using System;
using System.Windows.Forms;
namespace jalmeDor.Valrilor.ElectronicInvoice
{
    /// <summary>
    /// 扩展方法集合类
    /// </summary>
    public static class Extentions
    {

       
        #region ToRound

        /// <summary> 
        /// 根据小数位数四舍五入 
        /// </summary> 
        /// <param name="d">需要被四舍五入的数字</param> 
        /// <param name="decimals">四舍五入的小数位数</param> 
        /// <returns>d根据decimals四舍五入的结果</returns> 
        public static string ToRound(this decimal d, int decimals)
        {
            try
            {
                // The pattern is "0." plus one zero per place, so 2 gives "0.00" and 3.14159
                // prints as "3.14". A negative count makes PadRight throw, and the catch turns
                // that into "0.00".
                string fmt = "0." + "".PadRight(decimals, '0');
                return d.ToString(fmt);
            }
            catch (Exception)
            {
                return "0.00";
            }
        }


        #endregion

        #region ToDecimal / ToDateTime

        /// <summary>
        /// 转为 decimal：null、DBNull 或空串为 0
        /// </summary>
        public static decimal ToDecimal(this object obj)
        {
            if (obj == null || obj is DBNull || string.IsNullOrWhiteSpace(obj.ToString()))
            {
                return 0;
            }
            // Any other value goes to Convert.ToDecimal, so a non-numeric string still throws.
            return Convert.ToDecimal(obj);
        }

        /// <summary>
        /// 转为 DateTime
        /// </summary>
        public static DateTime ToDateTime(this object obj)
        {
            // Unlike ToDecimal, no null or blank check is made before converting.
            return Convert.ToDateTime(obj);
        }

        #endregion
    }
}
