using System;
using System.IO;
using System.Text;

namespace jalmeDor.Pub.Utility
{
    /// <summary>
    /// INI配置文件读取(如 Hjalririainfo.ini): 按节(section)和键(key)读取字符串值,
    /// 文件、节或键不存在时返回默认值。
    /// </summary>
    public class clsIniFile
    {
        private string m_strFileName;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="p_strFileName">INI文件的完全路径</param>
        public clsIniFile(string p_strFileName)
        {
            m_strFileName = p_strFileName;
        }

        /// <summary>
        /// 读取字符串值
        /// </summary>
        /// <param name="p_strSection">节名</param>
        /// <param name="p_strKey">键名</param>
        /// <param name="p_strDefault">默认值</param>
        public string ReadString(string p_strSection, string p_strKey, string p_strDefault)
        {
            if (string.IsNullOrEmpty(m_strFileName) || !File.Exists(m_strFileName)) return p_strDefault;
            string l_strSection = null;
            foreach (string l_strRaw in File.ReadAllLines(m_strFileName, Encoding.Default))
            {
                string l_strLine = l_strRaw.Trim();
                if (l_strLine.Length == 0 || l_strLine.StartsWith(";") || l_strLine.StartsWith("#")) continue;
                if (l_strLine.StartsWith("[") && l_strLine.EndsWith("]"))
                {
                    l_strSection = l_strLine.Substring(1, l_strLine.Length - 2).Trim();
                    continue;
                }
                if (l_strSection == null || !string.Equals(l_strSection, p_strSection, StringComparison.OrdinalIgnoreCase)) continue;
                int l_intPos = l_strLine.IndexOf('=');
                if (l_intPos <= 0) continue;
                if (string.Equals(l_strLine.Substring(0, l_intPos).Trim(), p_strKey, StringComparison.OrdinalIgnoreCase))
                    return l_strLine.Substring(l_intPos + 1).Trim();
            }
            return p_strDefault;
        }
    }
}
