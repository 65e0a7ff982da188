/*
 * Generates random 16-character SM4 keys and runs SM4 in ECB mode with PKCS7 padding through
 * BouncyCastle. It encrypts text to lower-case hex or Base64, and decrypts Base64 back to UTF-8
 * text. The string overloads only convert text, keys and encodings, then delegate to the
 * byte-array overloads. Those overloads create a new cipher on every call, so no state is shared.
 */
using System;
using System.Text;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Utilities.Encoders;

namespace Teldetra.GDTraceCode
{
    /// <summary>
    /// SM4加解密工具类
    /// </summary>
    public sealed class Sm4Util
    {
        /// <summary>
        /// 生成SM4的对称密钥
        /// </summary>
        /// <returns>对称密钥</returns>
        public  static string GenerateSm4Key()
        {
            const string chars = "0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
            // This is rejection sampling. There are 62 characters and 256 % 62 = 8, so limit is
            // 248. Bytes 248 to 255 are dropped, which leaves each character reachable from
            // exactly four byte values, so every character is equally likely.
            int limit = 256 - (256 % chars.Length);
            StringBuilder key = new StringBuilder(16);
            byte[] buffer = new byte[1];
            using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                while (key.Length < 16)
                {
                    rng.GetBytes(buffer);
                    if (buffer[0] < limit)
                    {
                        key.Append(chars[buffer[0] % chars.Length]);
                    }
                }
            }
            return key.ToString();
        }

        /// <summary>
        /// SM4加密
        /// </summary>
        /// <param name="plaintext">加密数据</param>
        /// <param name="sm4Key">密钥</param>
        /// <returns>以十六进制字符串返回加密结果</returns>
        public static string Sm4Encrypt(string plaintext, string sm4Key)
        {
            byte[] sourceData = Encoding.UTF8.GetBytes(plaintext);
            // The key is used as its UTF-8 bytes without checks. SM4 needs 16 bytes, which the 16
            // ASCII characters from GenerateSm4Key provide.
            byte[] keyBytes = Encoding.UTF8.GetBytes(sm4Key);
            return HexString(Sm4Encrypt(sourceData, keyBytes));            
        }
        /// <summary>
        /// SM4加密
        /// </summary>
        /// <param name="plaintext">加密数据</param>
        /// <param name="sm4Key">密钥</param>
        /// <returns>以Base64字符串返回加密结果</returns>
        public static string Sm4Encrypt_Base64(string plaintext, string sm4Key)
        {
            byte[] sourceData = Encoding.UTF8.GetBytes(plaintext);
            byte[] keyBytes = Encoding.UTF8.GetBytes(sm4Key);
            return Convert.ToBase64String(Sm4Encrypt(sourceData, keyBytes));
        }

        /// <summary>
        /// SM4加密
        /// </summary>
        /// <param name="sourceData">加密数据</param>
        /// <param name="keyBytes">密钥</param>
        /// <returns>以字节数组返回加密结果</returns>
        public static byte[] Sm4Encrypt(byte[] sourceData, byte[] keyBytes)
        {
            KeyParameter keyParameter = ParameterUtilities.CreateKeyParameter("SM4", keyBytes);
            // ECB with PKCS7 always adds padding: 5 input bytes give 16 output bytes, and 16 give
            // 32. No IV is used, so the same plaintext and key always give the same ciphertext.
            IBufferedCipher cipher = CipherUtilities.GetCipher("SM4/ECB/PKCS7Padding");
            cipher.Init(true, keyParameter);
            return cipher.DoFinal(sourceData);
        }





        /// <summary>
        /// SM4解密
        /// </summary>
        /// <param name="base64Str">加密数据（Base64字符串）</param>
        /// <param name="sm4Key">密钥</param>
        /// <returns>以字符串返回解密结果</returns>
        public static string Sm4Decrypt(string base64Str, string sm4Key)
        {
            // The input must be Base64, as produced by Sm4Encrypt_Base64. Hex output from
            // Sm4Encrypt(string) has to be converted to Base64 before it is passed here.
            byte[] dataBytes = Convert.FromBase64String(base64Str);
            byte[] keyBytes = Encoding.UTF8.GetBytes(sm4Key);
            return Sm4Decrypt(dataBytes, keyBytes);
        }
        /// <summary>
        /// SM4解密
        /// </summary>
        /// <param name="sourceData">加密数据（字节数组）</param>
        /// <param name="keyBytes">密钥</param>
        /// <returns>以字符串返回解密结果</returns>
        public static string Sm4Decrypt(byte[] sourceData, byte[] keyBytes)
        {
            KeyParameter keyParameter = ParameterUtilities.CreateKeyParameter("SM4", keyBytes);
            IBufferedCipher cipher = CipherUtilities.GetCipher("SM4/ECB/PKCS7Padding");
            cipher.Init(false, keyParameter);
            // DoFinal strips the PKCS7 padding. A wrong key or altered data usually fails the
            // padding check and throws instead of returning text.
            byte[] cipherBytes = cipher.DoFinal(sourceData);
            return Encoding.UTF8.GetString(cipherBytes);
        }

        /// <summary>
        /// Produces lower-case hex with two characters per byte, so a 16-byte ciphertext gives 32
        /// characters.
        /// </summary>
        public static string HexString(byte[] bytes)
        {
            return Org.BouncyCastle.Utilities.Encoders.Hex.ToHexString(bytes);
        }
    }
}
