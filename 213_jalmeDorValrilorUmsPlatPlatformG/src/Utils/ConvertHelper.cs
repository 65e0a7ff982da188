using System;
using System.Security.Cryptography;
using System.Text;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Utils
{
    /// <summary>
    /// 编码/摘要(平台请求头签名用)
    /// </summary>
    public static class ConvertHelper
    {
        /// <summary>
        /// SHA256 摘要(UTF-8, 小写十六进制)
        /// </summary>
        public static string SHA256EncryptString(string data)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return m_strToHex(sha.ComputeHash(Encoding.UTF8.GetBytes(data ?? string.Empty)));
            }
        }

        /// <summary>
        /// Base64 编码(UTF-8)
        /// </summary>
        public static string Base64Encode(string data)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(data ?? string.Empty));
        }

        /// <summary>
        /// MD5 摘要(UTF-8, 小写十六进制)
        /// </summary>
        public static string MD5(string data)
        {
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                return m_strToHex(md5.ComputeHash(Encoding.UTF8.GetBytes(data ?? string.Empty)));
            }
        }

        private static string m_strToHex(byte[] p_bytHash)
        {
            StringBuilder sb = new StringBuilder(p_bytHash.Length * 2);
            foreach (byte b in p_bytHash)
            {
                sb.Append(b.ToString("x2"));
            }
            return sb.ToString();
        }
    }
}
