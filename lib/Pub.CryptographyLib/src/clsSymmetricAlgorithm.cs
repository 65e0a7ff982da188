using System;
using System.Security.Cryptography;
using System.Text;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;

namespace jalmeDor.Pub.CryptographyLib
{
    /// <summary>
    /// 对称加密/解密字符串
    /// 密文为Base64: 随机初始向量(一个分组) + CBC/PKCS7密文; 明文按UTF-8编码
    /// 密钥由m_strKey经SHA-256导出所需长度
    /// </summary>
    public class clsSymmetricAlgorithm
    {
        /// <summary>
        /// 对称算法
        /// </summary>
        public enum enmSymmetricAlgorithmType
        {
            DES,
            /// <summary>同DES</summary>
            DESC,
            TripleDES,
            /// <summary>同TripleDES</summary>
            en3DES,
            Rijndael,
            /// <summary>同Rijndael</summary>
            Rjindal,
            enmSymBlowfish,
            /// <summary>同Rijndael</summary>
            aes
        }

        /// <summary>
        /// 安全配置文件中字符串的保存方式(见clsSecurityFileTool.s_strReadSecurityString)
        /// </summary>
        public enum enmSecurityStringType
        {
            /// <summary>原文</summary>
            enmNone,
            /// <summary>散列类, 不可还原, 按原文保存</summary>
            enmHash,
            /// <summary>散列类, 不可还原, 按原文保存</summary>
            MD5,
            /// <summary>以DES密文保存</summary>
            enmDES,
            /// <summary>以AES(Rijndael)密文保存</summary>
            enmAES,
            /// <summary>原文(Oracle连接的项)</summary>
            Oracle,
            /// <summary>原文(ODBC连接的项)</summary>
            ODBC,
            /// <summary>原文(DB2连接的项)</summary>
            DB2,
            /// <summary>原文(SQL Server连接的项)</summary>
            Database
        }

        /// <summary>
        /// 未设置m_strKey时的密钥
        /// </summary>
        private const string DEFAULTKEY = "<symmetric-key>";

        private string m_strKeyValue = DEFAULTKEY;

        /// <summary>
        /// 密钥
        /// </summary>
        public string m_strKey
        {
            get { return m_strKeyValue; }
            set { m_strKeyValue = value; }
        }

        /// <summary>
        /// 加密(DES)
        /// </summary>
        public string m_strEncrypt(string p_strText)
        {
            return m_strEncrypt(p_strText, enmSymmetricAlgorithmType.DES);
        }

        /// <summary>
        /// 解密(DES)
        /// </summary>
        public string m_strDecrypt(string p_strEncrypted)
        {
            return m_strDecrypt(p_strEncrypted, enmSymmetricAlgorithmType.DES);
        }

        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="p_strText">明文</param>
        /// <param name="p_enmType">算法</param>
        /// <returns>Base64密文, 空串加密后仍为空串</returns>
        public string m_strEncrypt(string p_strText, enmSymmetricAlgorithmType p_enmType)
        {
            if (string.IsNullOrEmpty(p_strText))
            {
                return p_strText;
            }
            IBlockCipher objEngine = m_objCreateEngine(p_enmType);
            int intBlockSize = objEngine.GetBlockSize();
            byte[] bytIV = new byte[intBlockSize];
            new SecureRandom().NextBytes(bytIV);

            PaddedBufferedBlockCipher objCipher = new PaddedBufferedBlockCipher(new CbcBlockCipher(objEngine), new Pkcs7Padding());
            objCipher.Init(true, new ParametersWithIV(new KeyParameter(m_bytDeriveKey(p_enmType)), bytIV));
            byte[] bytCipher = objCipher.DoFinal(Encoding.UTF8.GetBytes(p_strText));

            byte[] bytResult = new byte[intBlockSize + bytCipher.Length];
            Buffer.BlockCopy(bytIV, 0, bytResult, 0, intBlockSize);
            Buffer.BlockCopy(bytCipher, 0, bytResult, intBlockSize, bytCipher.Length);
            return Convert.ToBase64String(bytResult);
        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="p_strEncrypted">m_strEncrypt所得的Base64密文</param>
        /// <param name="p_enmType">算法</param>
        /// <returns>明文; 密文或密钥不对时抛出异常</returns>
        public string m_strDecrypt(string p_strEncrypted, enmSymmetricAlgorithmType p_enmType)
        {
            if (string.IsNullOrEmpty(p_strEncrypted))
            {
                return p_strEncrypted;
            }
            byte[] bytData = Convert.FromBase64String(p_strEncrypted.Trim());
            IBlockCipher objEngine = m_objCreateEngine(p_enmType);
            int intBlockSize = objEngine.GetBlockSize();
            if (bytData.Length < intBlockSize * 2 || bytData.Length % intBlockSize != 0)
            {
                throw new CryptographicException("Invalid encrypted string.");
            }

            PaddedBufferedBlockCipher objCipher = new PaddedBufferedBlockCipher(new CbcBlockCipher(objEngine), new Pkcs7Padding());
            objCipher.Init(false, new ParametersWithIV(new KeyParameter(m_bytDeriveKey(p_enmType)), bytData, 0, intBlockSize));
            byte[] bytText;
            try
            {
                bytText = objCipher.DoFinal(bytData, intBlockSize, bytData.Length - intBlockSize);
            }
            catch (InvalidCipherTextException objEx)
            {
                throw new CryptographicException("Decryption failed: wrong key or algorithm.", objEx);
            }
            return Encoding.UTF8.GetString(bytText);
        }

        private static IBlockCipher m_objCreateEngine(enmSymmetricAlgorithmType p_enmType)
        {
            switch (p_enmType)
            {
                case enmSymmetricAlgorithmType.DES:
                case enmSymmetricAlgorithmType.DESC:
                    return new DesEngine();
                case enmSymmetricAlgorithmType.TripleDES:
                case enmSymmetricAlgorithmType.en3DES:
                    return new DesEdeEngine();
                case enmSymmetricAlgorithmType.Rijndael:
                case enmSymmetricAlgorithmType.Rjindal:
                case enmSymmetricAlgorithmType.aes:
                    return new AesEngine();
                case enmSymmetricAlgorithmType.enmSymBlowfish:
                    return new BlowfishEngine();
                default:
                    throw new ArgumentOutOfRangeException("p_enmType");
            }
        }

        /// <summary>
        /// 由密钥字符串导出算法所需长度的密钥
        /// </summary>
        private byte[] m_bytDeriveKey(enmSymmetricAlgorithmType p_enmType)
        {
            if (string.IsNullOrEmpty(m_strKeyValue))
            {
                throw new CryptographicException("No key set.");
            }
            byte[] bytHash;
            using (SHA256 objSha = SHA256.Create())
            {
                bytHash = objSha.ComputeHash(Encoding.UTF8.GetBytes(m_strKeyValue));
            }
            int intLength;
            switch (p_enmType)
            {
                case enmSymmetricAlgorithmType.DES:
                case enmSymmetricAlgorithmType.DESC:
                    intLength = 8;
                    break;
                case enmSymmetricAlgorithmType.TripleDES:
                case enmSymmetricAlgorithmType.en3DES:
                    intLength = 24;
                    break;
                default:
                    intLength = 32;
                    break;
            }
            byte[] bytKey = new byte[intLength];
            Buffer.BlockCopy(bytHash, 0, bytKey, 0, intLength);
            return bytKey;
        }
    }
}
