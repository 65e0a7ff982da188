using System;
using System.Text;

/// <summary>
/// 随机字符串
/// </summary>
public static class RandomCharsHelper
{
    /// <summary>
    /// 字母大小写：random 每个字母随机大写或小写
    /// </summary>
    public enum UppLowType
    {
        random
    }

    private static readonly Random s_objRandom = new Random();
    private const string c_strNum = "0123456789";
    private const string c_strNumChar = "0123456789abcdefghijklmnopqrstuvwxyz";

    /// <summary>
    /// 指定长度的纯数字串
    /// </summary>
    public static string OnlyNum(int p_intLength)
    {
        return m_strRandom(c_strNum, p_intLength, false);
    }

    /// <summary>
    /// 指定长度的数字和字母串
    /// </summary>
    public static string NumChar(int p_intLength, UppLowType p_enmType)
    {
        return m_strRandom(c_strNumChar, p_intLength, p_enmType == UppLowType.random);
    }

    private static string m_strRandom(string p_strChars, int p_intLength, bool p_blnRandomCase)
    {
        StringBuilder sb = new StringBuilder(p_intLength);
        lock (s_objRandom)
        {
            for (int i = 0; i < p_intLength; i++)
            {
                char c = p_strChars[s_objRandom.Next(p_strChars.Length)];
                if (p_blnRandomCase && char.IsLetter(c) && s_objRandom.Next(2) == 1)
                {
                    c = char.ToUpper(c);
                }
                sb.Append(c);
            }
        }
        return sb.ToString();
    }
}
