/*
 * Signs a UTF-8 string with SM2 through SM2CryptoUtil and returns the signature as raw bytes or as
 * Base64 text. Each call builds a new SM2CryptoUtil.
 */
using System;
using System.Text;

namespace Teldetra.GDTraceCode
{
    /// <summary>
    /// SM2加解密工具类
    /// </summary>
    public class Sm2Util
    {
        #region  加签
        /// <summary>
        /// 加签
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="publicKey"></param>
        /// <returns></returns>
        public static byte[] Sign(string msg, string publicKey)
        {
            // The one key string fills both key arguments, with Mode.C1C2C3 and false, and null is
            // passed beside the message bytes.
            SM2CryptoUtil sm2 = new SM2CryptoUtil(publicKey, publicKey, SM2CryptoUtil.Mode.C1C2C3, false);
            return sm2.Sign(Encoding.UTF8.GetBytes(msg), null);
        }

        /// <summary>
        /// 加签
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="publicKey"></param>
        /// <returns></returns>
        public static string Sign_Base64(string msg, string publicKey)
        {
            // This is built the same way as Sign; only the Base64 encoding of the result differs.
            SM2CryptoUtil sm2 = new SM2CryptoUtil(publicKey, publicKey, SM2CryptoUtil.Mode.C1C2C3, false);
            return Convert.ToBase64String(sm2.Sign(Encoding.UTF8.GetBytes(msg), null));
        }


        #endregion
       
    }
}
