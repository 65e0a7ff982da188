/*
 * Exchanges a symmetric key through RSA and then encrypts or decrypts byte buffers with that key.
 * One side exports the public half of the key pair held in m_objClientRSA. The other side draws an
 * 8-byte key and IV with m_bytGetSAKey and m_bytGetSAIV, encrypts them under that public key with
 * m_mthEncryptSAInfo, and arms itself with m_mthSetSAInfo. The first side then decrypts them with
 * m_mthSetEncryptedSAInfo. Exporting and decrypting must run on the same instance, because the
 * private key exists only there. Until a key is set, m_bytCrypt passes data through as a copy.
 */
using System;
using System.Text;

using System.IO;
using System.Security.Cryptography;

namespace com.obsania.Utility
{
    /// <summary>
    /// 加密工具类
    /// </summary>
    public class clsCryptoTool
    {
        /// <summary>
        /// Each m_bytCrypt call that transforms data creates these afresh, and they are used only
        /// within that call.
        /// </summary>
        private MemoryStream m_objCryptoMem;
        private SymmetricAlgorithm m_objSA;
        private CryptoStream m_objCryptoStream;

        /// <summary>
        /// Holds this side's key pair. The public-key getters create it on demand, and
        /// m_mthSetEncryptedSAInfo decrypts with its private half.
        /// </summary>
        private RSACryptoServiceProvider m_objClientRSA;
        /// <summary>
        /// Holds the peer's public key, imported anew on every m_mthEncryptSAInfo call.
        /// </summary>
        private RSACryptoServiceProvider m_objServerRSA;

        /// <summary>
        /// 是否加密.
        /// </summary>
        private bool m_blnCanCrypt;

        /// <summary>
        /// Only m_mthSetSAInfo sets these, and it accepts exactly 8 bytes for each.
        /// </summary>
        private byte[] m_bytKeyArr;
        private byte[] m_bytIVArr;

        /// <summary>
        /// 初始化.
        /// </summary>
        /// <param name="p_objSA">对称算法.</param>
        /// <param name="p_objClientRSA">非对称算法客户端.</param>
        /// <param name="p_objServerRSA">非对称算法服务端.</param>
        public clsCryptoTool(SymmetricAlgorithm p_objSA, RSACryptoServiceProvider p_objClientRSA,
            RSACryptoServiceProvider p_objServerRSA)
        {
            m_objSA = p_objSA;
            m_objClientRSA = p_objClientRSA;
            m_objServerRSA = p_objServerRSA;

            // Starts in pass-through mode. Only m_mthSetSAInfo turns encryption on, and nothing
            // turns it off again.
            m_blnCanCrypt = false;
        }

        /// <summary>
        /// 清空缓存，并释放相关对象.
        /// </summary>
        public void m_mthClear()
        {
            // The fields keep pointing at the cleared objects, so the lazy null checks in other
            // methods will not create replacements after this call.
            if (m_objSA != null)
                m_objSA.Clear();
            if (m_objClientRSA != null)
                m_objClientRSA.Clear();
            if (m_objServerRSA != null)
                m_objServerRSA.Clear();
        }

        /// <summary>
        /// 初始化.
        /// </summary>
        public clsCryptoTool()
            : this(null, null, null)
        {

        }

        /// <summary>
        /// 获取客户端的非对称公钥.
        /// </summary>
        public RSAParameters m_objGetRSAClientPublicKey()
        {
            // A new RSACryptoServiceProvider generates its own key pair, so the first call here
            // fixes the key this instance will later decrypt with. Passing false exports only the
            // modulus and exponent.
            if (m_objClientRSA == null)
                m_objClientRSA = new RSACryptoServiceProvider();
            return m_objClientRSA.ExportParameters(false);
        }

        /// <summary>
        /// 获取客户端的非对称公钥(XML格式).
        /// </summary>
        public String m_strGetRSAClientPublicKey()
        {
            if (m_objClientRSA == null)
                m_objClientRSA = new RSACryptoServiceProvider();
            // The string overload of m_mthEncryptSAInfo reads this XML text with FromXmlString.
            return m_objClientRSA.ToXmlString(false);
        }

        /// <summary>
        /// 得到客户端的对称密钥.
        /// </summary>
        public byte[] m_bytGetSAKey()
        {
            // Eight bytes is the DES key size that m_mthSetSAInfo requires. The value is only
            // returned, so the caller must pass it on to both m_mthEncryptSAInfo and
            // m_mthSetSAInfo.
            byte[] p_bytKey = new byte[8];
            RandomNumberGenerator p_objRandom = RandomNumberGenerator.Create();
            p_objRandom.GetBytes(p_bytKey);
            return p_bytKey;
        }

        /// <summary>
        /// 得到客户端的对称IV.
        /// </summary>
        public byte[] m_bytGetSAIV()
        {
            // Drawn independently of the key, and also 8 bytes to match the DES block size.
            byte[] p_bytIV = new byte[8];
            RandomNumberGenerator p_objRandom = RandomNumberGenerator.Create();
            p_objRandom.GetBytes(p_bytIV);
            return p_bytIV;
        }

        /// <summary>
        /// 加密对称密钥.
        /// </summary>
        public void m_mthEncryptSAInfo(RSAParameters p_objParam, byte[] p_bytInKey,
            byte[] p_bytInIV, out byte[] p_bytOutKey, out byte[] p_bytOutIV)
        {
            if (m_objServerRSA == null)
                m_objServerRSA = new RSACryptoServiceProvider();
            // Importing replaces whatever key the object held, so each call encrypts for the peer
            // given here. Passing false selects PKCS#1 v1.5 padding, which the receiving Decrypt
            // must also use.
            m_objServerRSA.ImportParameters(p_objParam);
            p_bytOutKey = m_objServerRSA.Encrypt(p_bytInKey, false);
            p_bytOutIV = m_objServerRSA.Encrypt(p_bytInIV, false);
        }

        /// <summary>
        /// 加密对称密钥.
        /// </summary>
        public void m_mthEncryptSAInfo(string p_strParam, byte[] p_bytInKey,
            byte[] p_bytInIV, out byte[] p_bytOutKey, out byte[] p_bytOutIV)
        {
            if (m_objServerRSA == null)
                m_objServerRSA = new RSACryptoServiceProvider();
            m_objServerRSA.FromXmlString(p_strParam);
            p_bytOutKey = m_objServerRSA.Encrypt(p_bytInKey, false);
            p_bytOutIV = m_objServerRSA.Encrypt(p_bytInIV, false);
        }

        /// <summary>
        /// 设置密钥信息.
        /// </summary>
        /// <param name="p_bytKey">密钥</param>
        /// <param name="p_bytIV">IV</param>
        public void m_mthSetEncryptedSAInfo(byte[] p_bytKey, byte[] p_bytIV)
        {
            try
            {
                // Decryption needs the private key. That key exists only if this instance exported
                // its public key first or received m_objClientRSA in the constructor; otherwise
                // the field is null and this line throws.
                byte[] p_bytDeKey = m_objClientRSA.Decrypt(p_bytKey, false);
                byte[] p_bytDeIV = m_objClientRSA.Decrypt(p_bytIV, false);
                m_mthSetSAInfo(p_bytDeKey, p_bytDeIV);
            }
            catch
            {
                // pass the failure on to the caller.
                throw;
            }
        }

        /// <summary>
        /// 设置密钥信息.
        /// </summary>
        /// <param name="p_bytKey">密钥</param>
        /// <param name="p_bytIV">IV</param>
        public void m_mthSetSAInfo(byte[] p_bytKey, byte[] p_bytIV)
        {
            // A key or IV of any other length is ignored without an error, leaving the previous
            // key and mode in place. A null array throws.
            if (p_bytKey.Length != 8 || p_bytIV.Length != 8)
                return;
            m_bytKeyArr = p_bytKey;
            m_bytIVArr = p_bytIV;
            // A DES provider is created only when no algorithm was supplied. A supplied algorithm
            // is used with these 8-byte arrays as they are.
            if (m_objSA == null)
                m_objSA = new DESCryptoServiceProvider();
            m_blnCanCrypt = true;
        }

        /// <summary>
        /// 解密.
        /// </summary>
        /// <param name="p_bytData">数据</param>
        /// <returns></returns>
        public byte[] m_bytDecrypt(byte[] p_bytData)
        {
            // A null input returns null instead of throwing, and the other wrappers behave the
            // same way.
            if (p_bytData == null)
                return null;
            return m_bytCrypt(p_bytData,  0, p_bytData.Length, false);
        }

        /// <summary>
        /// 加密.
        /// </summary>
        /// <param name="p_bytData">数据.</param>
        public byte[] m_bytEncrypt(byte[] p_bytData)
        {
            if (p_bytData == null)
                return null;
            return m_bytCrypt(p_bytData,  0, p_bytData.Length, true);
        }

        /// <summary>
        /// 加密/解密.
        /// </summary>
        /// <param name="p_bytData">数据.</param>
        /// <param name="p_blnEncryt">加密/解密.</param>
        /// <returns></returns>
        public byte[] m_bytCrypt(byte[] p_bytData, bool p_blnEncryt)
        {
            if (p_bytData == null)
                return null;
            return m_bytCrypt(p_bytData,  0, p_bytData.Length, p_blnEncryt);
        }

        /// <summary>
        /// 加密/解密.
        /// </summary>
        /// <param name="p_bytData">数据.</param>
        /// <param name="p_intOffset">起始位置.</param>
        /// <param name="p_intSize">需处理的数据长度.</param>
        /// <param name="p_blnEncryt">加密/解密.</param>
        public byte[] m_bytCrypt(byte[] p_bytData, int p_intOffset, int p_intSize, bool p_blnEncryt)
        {
            if (p_bytData == null)
                return null;
            byte[] p_bytOutDatas = null;
            if (!m_blnCanCrypt)
            {
                // Pass-through still returns a new array holding just the slice. For example,
                // offset 2 and size 3 of a 10-byte buffer give a new 3-byte array.
                p_bytOutDatas = new byte[p_intSize];
                Array.Copy(p_bytData, p_intOffset, p_bytOutDatas, 0, p_intSize);
            }
            else
            {
                // In Write mode the crypto stream transforms bytes as they are written and pushes
                // the result into the memory stream.
                m_objCryptoMem = new MemoryStream();
                if (p_blnEncryt)
                    m_objCryptoStream = new CryptoStream(m_objCryptoMem,
                        m_objSA.CreateEncryptor(m_bytKeyArr, m_bytIVArr), CryptoStreamMode.Write);
                else
                    m_objCryptoStream = new CryptoStream(m_objCryptoMem,
                        m_objSA.CreateDecryptor(m_bytKeyArr, m_bytIVArr), CryptoStreamMode.Write);
                
                m_objCryptoStream.Write(p_bytData, p_intOffset, p_intSize);
                // Closing flushes the final block, adding padding on encrypt and removing it on
                // decrypt, so ToArray must come after it. With a fresh DES provider's PKCS7
                // padding, 5 bytes encrypt to 8 and 8 bytes encrypt to 16. Close also closes the
                // memory stream, but its ToArray still works afterwards.
                m_objCryptoStream.Close();
                p_bytOutDatas = m_objCryptoMem.ToArray();
                m_objCryptoMem.Close();
            }
            return p_bytOutDatas;
        }
    }
}
