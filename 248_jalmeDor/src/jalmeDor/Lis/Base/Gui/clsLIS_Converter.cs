/*
 * Turns qualitative result words stored in the database into Chinese display terms. The input is
 * lowercased before the switch, so matching ignores case: "POS" and "Positive" both map to the
 * term for positive. Abbreviations and full words such as "neg" and "negative", or "modera" and
 * "moderate", share one result. Text that matches no case is returned exactly as passed, with its
 * original casing.
 */
using System;

namespace jalmeDor.Lis.Base.Gui
{
    /// <summary>
    /// LIS基础功能 for .net
    /// </summary>
    public class clsLIS_Converter
    {
        /// <summary>
        /// 把数据库值转换成对用户友好的链字符窜
        /// </summary>
        /// <param name="p_strOriginal">数据库值</param>
        /// <returns>用户友好的字符串</returns>
        public static string s_strConvertToFriendlyString(string p_strOriginal)
        {
            // A null input returns null before any lowercasing.
            if (p_strOriginal == null)
            {
                return null;
            }
            string strTemp = p_strOriginal.ToLower();
            string strRet;
            try
            {
                switch (strTemp)
                {
                    case "positive":
                        strRet = "阳性";
                        break;
                    case "pos":
                        strRet = "阳性";
                        break;
                    case "neg":
                        strRet = "阴性";
                        break;
                    case "negative":
                        strRet = "阴性";
                        break;
                    case "norm":
                        strRet = "正常";
                        break;
                    case "normal":
                        strRet = "正常";
                        break;
                    case "trace":
                        strRet = "微量";
                        break;
                    case "small":
                        strRet = "少量";
                        break;
                    case "modera":
                        strRet = "中量";
                        break;
                    case "large":
                        strRet = "大量";
                        break;
                    case "moderate":
                        strRet = "中量";
                        break;
                    default:
                        strRet = p_strOriginal;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged through clsLogText, and the method returns null instead
                // of throwing.
                strRet = null;
                new jalmeDor.Pub.Utility.clsLogText().LogError(ex);
            }
            return strRet;
        }
    }
}
