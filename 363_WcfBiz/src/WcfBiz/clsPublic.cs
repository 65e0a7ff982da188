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
        /// <summary>
        /// 由身份证号得出性别（男/女）、年龄和出生日期；号码不对时返回 false
        /// </summary>
        public static bool m_blnIDCardToAge(string p_strIDCard, ref string p_strSex, ref string p_strAge, ref string p_strBirth)
        {
            string strBirth;
            int intSex;
            if (!clsCommon.m_blnIdentityCardChecking(p_strIDCard.Trim(), out strBirth, out intSex))
            {
                return false;
            }
            p_strSex = intSex == 0 ? "男" : "女";
            p_strBirth = strBirth;
            p_strAge = m_strCalculateAge(strBirth);
            return true;
        }

        /// <summary>
        /// 按出生日期计算到今天的年龄
        /// </summary>
        public static string m_strCalculateAge(string p_strBirth)
        {
            return m_strCalAge(p_strBirth, DateTime.Now);
        }
    }
}
