using System;
using jalmeDor.Pub.Utility;

namespace WcfBiz
{
    /// <summary>
    /// 公用的数值、年龄换算（收费计算时用）。
    /// 与 jalmeDor.Pub.Utility 的 clsCommon / clsCalculateAge 同一套算法，这里转交给它们。
    /// </summary>
    public class clsPublic
    {
        /// <summary>
        /// 按小数位数舍入 (2 -> "0.00")
        /// </summary>
        public static decimal m_decRound(decimal d, int decimals)
        {
            return clsCommon.Round(d, decimals);
        }

        /// <summary>
        /// 将对象数据转为小数数据，null、DBNull 或不能转换的值返回 0
        /// </summary>
        public static decimal m_decConvertObjToDecimal(object p_objValue)
        {
            return clsCommon.ConvertObjToDecimal(p_objValue);
        }

        /// <summary>
        /// 计算年龄（通用格式：不足1小时按分钟，不足1天按小时，1岁以下按月天，1-14岁按岁月，15岁以上按岁）
        /// </summary>
        public static string m_strCalAge(string p_strBirthDate, DateTime p_dtmInpatientDate)
        {
            return clsCalculateAge.m_strCalAge(p_strBirthDate, p_dtmInpatientDate, jalmeDor.Base.Global.Data.enmHjalriria.BaseHjalriria);
        }
    }
}
