/*
 * Wraps SM4 block encryption in string-in, string-out helpers for ECB and CBC modes. Each call
 * builds a fresh Sm4Context and sets its padding flag and its direction (1 to encrypt, 0 to
 * decrypt). It then loads the key with the matching sm4_setkey_enc or sm4_setkey_dec and runs the
 * crypt call, so no state survives between calls. Plain text travels as Encoding.Default bytes and
 * cipher text as hex. A value from Encrypt_ECB or Encrypt_CBC therefore decrypts only with the
 * same key, the same hexString flag and, for CBC, the same IV.
 */
using System;
using System.Text;
using Org.BouncyCastle.Utilities.Encoders;

namespace jalmeDor.Valrilor.ElecHealthCode.Gui
{
    /// <summary>
    /// SM4加解密工具类
    /// </summary>
    public class SM4Hepler
    {
        /// <summary>
        /// 加密-排除C#三种默认的填充方式
        /// ECB
        /// SM4 加密后再hex 编码
        /// </summary>
        /// <param name="hexString">指明 secretKey 是否16进制字符串（true/false）。如果 isHexString = false，则认为 secretKey 是 ASCII 字符串</param>
        /// <param name="plainText">要加密的字符串</param>
        /// <param name="secretKey">秘钥（16进制字符串或者 ASCII 字符串。取决于具体实现）</param>
        /// <returns></returns>
        public static String Encrypt_ECB(String secretKey, bool hexString, String plainText)
        {
            Sm4Context ctx = new Sm4Context();
            ctx.isPadding = true;                               //是否填充，true加密
            ctx.mode = 1;                                       //加密模式为1 SM4_ENCRYPT   
            // When hexString is true the key is hex-decoded, so 32 hex characters give 16 bytes;
            // otherwise its Encoding.Default bytes are used as they are, and the byte count
            // follows the text and the machine's code page.
            byte[] keyBytes;
            if (hexString)
            {
                keyBytes = Hex.Decode(secretKey);
            }
            else
            {
                keyBytes = Encoding.Default.GetBytes(secretKey);
            }
            Sm4 sm4 = new Sm4();
            sm4.sm4_setkey_enc(ctx, keyBytes);                  //设置key
            // The plain text becomes bytes through Encoding.Default, and Decrypt_ECB uses the same
            // encoding to turn bytes back, so both sides must run with the same default encoding.
            byte[] encString = sm4.sm4_crypt_ecb(ctx, Encoding.Default.GetBytes(plainText));//传入明文返回密文
            // Hex.Encode yields ASCII hex digits, two per cipher byte, so reading them back as
            // text gives a hex string twice as long as the cipher bytes.
            string cipherText = Encoding.Default.GetString(Hex.Encode(encString));
            return cipherText;
        }

        /// <summary>
        /// 已知乱码情况下解密
        /// </summary>
        /// <param name="hexString">指明 secretKey 是否16进制字符串（true/false）。如果 isHexString = false，则认为 secretKey 是 ASCII 字符串</param>
        /// <param name="cipherText">要解密的字符串</param>
        /// <param name="secretKey">秘钥（16进制字符串或者 ASCII 字符串。取决于具体实现）</param>
        /// <returns></returns>
        public static String Decrypt_ECB(String secretKey, bool hexString, String cipherText)
        {
            Sm4Context ctx = new Sm4Context();
            ctx.isPadding = true;                               //是否填充   
            // Direction 0 goes together with sm4_setkey_dec below; the key must be given in the
            // same form, hex or text, as when it was used to encrypt.
            ctx.mode = 0;                                       //解密
            byte[] keyBytes;
            if (hexString)
            {
                keyBytes = Hex.Decode(secretKey);
            }
            else
            {
                keyBytes = Encoding.Default.GetBytes(secretKey);
            }
            Sm4 sm4 = new Sm4();
            sm4.sm4_setkey_dec(ctx, keyBytes);                  //设置key
            // The input must be hex text produced by an encrypt call; Hex.Decode turns it back
            // into cipher bytes before decryption.
            byte[] decString = sm4.sm4_crypt_ecb(ctx, Hex.Decode(cipherText));//传入解密数据
            return Encoding.Default.GetString(decString);
        }

        /// <summary>
        /// 加密-排除C#三种默认的填充方式
        /// CBC
        /// SM4 加密后再hex 编码
        /// </summary>
        /// <param name="hexString">指明 secretKey 是否16进制字符串（true/false）。如果 isHexString = false，则认为 secretKey 是 ASCII 字符串</param>
        /// <param name="iv">初始向量</param>
        /// <param name="plainText">要加密的字符串</param>
        /// <param name="secretKey">秘钥（16进制字符串或者 ASCII 字符串。取决于具体实现）</param>
        /// <returns></returns>
        public static String Encrypt_CBC(String secretKey, bool hexString, String iv, String plainText)
        {
            Sm4Context ctx = new Sm4Context();
            ctx.isPadding = true;                               //是否填充，true加密
            ctx.mode = 1;                                       //加密模式为1 SM4_ENCRYPT  
            byte[] keyBytes;
            byte[] ivBytes;
            if (hexString)
            {
                keyBytes = Hex.Decode(secretKey);
                // The IV follows the same hexString rule as the key, so a hex key implies a hex IV
                // and a text key implies a text IV.
                ivBytes = Hex.Decode(iv);
            }
            else
            {
                keyBytes = Encoding.Default.GetBytes(secretKey);
                ivBytes = Encoding.Default.GetBytes(iv);
            }
            Sm4 sm4 = new Sm4();
            sm4.sm4_setkey_enc(ctx, keyBytes);                  //设置key
            // The same IV must be passed to Decrypt_CBC to recover the plain text.
            byte[] encString = sm4.sm4_crypt_cbc(ctx, ivBytes, Encoding.Default.GetBytes(plainText));//传入明文返回密文
            string cipherText = Encoding.Default.GetString(Hex.Encode(encString));
            return cipherText;
        }

        /// <summary>
        /// 已知乱码情况下解密
        /// </summary>
        /// <param name="hexString">指明 secretKey 是否16进制字符串（true/false）。如果 isHexString = false，则认为 secretKey 是 ASCII 字符串</param>
        /// <param name="iv">初始向量</param>
        /// <param name="cipherText">要解密的字符串</param>
        /// <param name="secretKey">秘钥（16进制字符串或者 ASCII 字符串。取决于具体实现）</param>
        /// <returns></returns>
        public static String Decrypt_CBC(String secretKey, bool hexString, String iv, String cipherText)
        {
            Sm4Context ctx = new Sm4Context();
            ctx.isPadding = true;                               //是否填充   
            ctx.mode = 0;                                       //解密
            byte[] keyBytes;
            byte[] ivBytes;
            if (hexString)
            {
                keyBytes = Hex.Decode(secretKey);
                ivBytes = Hex.Decode(iv);
            }
            else
            {
                keyBytes = Encoding.Default.GetBytes(secretKey);
                ivBytes = Encoding.Default.GetBytes(iv);
            }
            Sm4 sm4 = new Sm4();
            sm4.sm4_setkey_dec(ctx, keyBytes);                  //设置key
            // This needs the key, IV and hexString flag that Encrypt_CBC used; the resulting bytes
            // are read back with Encoding.Default.
            byte[] decString = sm4.sm4_crypt_cbc(ctx, ivBytes, Hex.Decode(cipherText));//传入解密数据
            return Encoding.Default.GetString(decString);
        }
    }
}
