using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace jalmeDor.Pub.Utility
{
    /// <summary>
    /// 生成汉字的拼音码和五笔码(每个字取首字母)。
    /// The pinyin letter of a character comes from its GB2312 code (the level-1 characters are
    /// ordered by pinyin); the wubi letter is the first key of the character's Wubi 86 code, read
    /// from the Wubi 86 table of the rime-data-wubi package. Letters and digits are kept
    /// (upper-cased); other characters are dropped.
    /// </summary>
    public class clsCreateChinaCode
    {
        private static readonly int[] s_intAreaStart = new int[] {
            45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 49062, 49324, 49896,
            50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52980, 53689, 54481, 55290 };
        private const string c_strAreaLetter = "ABCDEFGHJKLMNOPQRSTWXYZ";

        /// <summary>
        /// 五笔86码表
        /// </summary>
        private const string c_strWubiTable = "/usr/share/rime-data/wubi86.dict.yaml";
        private static Dictionary<char, char> s_dicWubi = null;

        /// <summary>
        /// 拼音码
        /// </summary>
        public string m_strCreateChinaPinyinCode(string p_strChinese)
        {
            return m_strCreateCode(p_strChinese, m_chrPinyin);
        }

        /// <summary>
        /// 五笔码
        /// </summary>
        public string m_strCreateChinaWubiCode(string p_strChinese)
        {
            return m_strCreateCode(p_strChinese, m_chrWubi);
        }

        private static string m_strCreateCode(string p_strChinese, Func<char, char> p_objLetter)
        {
            if (string.IsNullOrEmpty(p_strChinese))
            {
                return string.Empty;
            }
            StringBuilder sbCode = new StringBuilder(p_strChinese.Length);
            foreach (char c in p_strChinese)
            {
                char chrLetter = c < 128 ? (char.IsLetterOrDigit(c) ? char.ToUpperInvariant(c) : '\0') : p_objLetter(c);
                if (chrLetter != '\0')
                {
                    sbCode.Append(chrLetter);
                }
            }
            return sbCode.ToString();
        }

        private static char m_chrPinyin(char c)
        {
            byte[] arrByte = Encoding.GetEncoding(936).GetBytes(c.ToString());
            if (arrByte.Length < 2)
            {
                return '\0';
            }
            int intCode = arrByte[0] * 256 + arrByte[1];
            for (int i = 0; i < c_strAreaLetter.Length; i++)
            {
                if (intCode >= s_intAreaStart[i] && intCode < s_intAreaStart[i + 1])
                {
                    return c_strAreaLetter[i];
                }
            }
            return '\0';
        }

        private static char m_chrWubi(char c)
        {
            if (s_dicWubi == null)
            {
                // Each line of the table is "字<TAB>code<TAB>weight"; a character's first line is its
                // most used code.
                Dictionary<char, char> dicWubi = new Dictionary<char, char>();
                foreach (string strLine in File.ReadLines(c_strWubiTable))
                {
                    string[] strFields = strLine.Split('\t');
                    if (strFields.Length >= 2 && strFields[0].Length == 1 && strFields[1].Length > 0 && !dicWubi.ContainsKey(strFields[0][0]))
                    {
                        dicWubi.Add(strFields[0][0], char.ToUpperInvariant(strFields[1][0]));
                    }
                }
                s_dicWubi = dicWubi;
            }
            char chrLetter;
            return s_dicWubi.TryGetValue(c, out chrLetter) ? chrLetter : '\0';
        }
    }
}
