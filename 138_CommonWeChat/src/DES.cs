using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Common
{
    /// <summary>
    /// 网页参数加解密：页面把整串参数(hsid=...&amp;date=...)加密成一段放进地址，授权跳转回来时再解开。
    /// DES/CBC，结果为十六进制串（地址里不会被 &amp;、=、+ 截断）。
    /// </summary>
    public class DES
    {
        private static readonly byte[] m_bytKey = Encoding.ASCII.GetBytes("wxhisdes");
        private static readonly byte[] m_bytIV = Encoding.ASCII.GetBytes("jalmedor");

        /// <summary>
        /// 加密
        /// </summary>
        public static string DESEncrypt(string p_strText)
        {
            using (DESCryptoServiceProvider objDes = new DESCryptoServiceProvider())
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, objDes.CreateEncryptor(m_bytKey, m_bytIV), CryptoStreamMode.Write))
                {
                    byte[] bytText = Encoding.UTF8.GetBytes(p_strText ?? "");
                    cs.Write(bytText, 0, bytText.Length);
                }
                StringBuilder sb = new StringBuilder();
                foreach (byte b in ms.ToArray())
                {
                    sb.Append(b.ToString("X2"));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// 解密；不是本类加密的串抛出异常
        /// </summary>
        public static string DESDecrypt(string p_strText)
        {
            byte[] bytText = new byte[p_strText.Length / 2];
            for (int i = 0; i < bytText.Length; i++)
            {
                bytText[i] = Convert.ToByte(p_strText.Substring(i * 2, 2), 16);
            }
            using (DESCryptoServiceProvider objDes = new DESCryptoServiceProvider())
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, objDes.CreateDecryptor(m_bytKey, m_bytIV), CryptoStreamMode.Write))
                {
                    cs.Write(bytText, 0, bytText.Length);
                }
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }
    }
}
