// Stand-in for Tencent.WXBizMsgCrypt (WeChat message encryption helper, not served by NuGet): written here from
// its callers in Common.WeChat.webapi. It does the real work of the safe-mode message protocol: the SHA1
// signature over the sorted token/timestamp/nonce/ciphertext, and AES-256-CBC with the 43-character
// EncodingAESKey (IV = first 16 key bytes, PKCS#7 padding to 32 bytes) over
// random(16) + length(4, network order) + message + appid. Return value 0 = success, any other value = failure.
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace Tencent
{
    public class WXBizMsgCrypt
    {
        public const int OK = 0;
        public const int ErrSignature = -1;
        public const int ErrParseXml = -2;
        public const int ErrAesKey = -3;
        public const int ErrAppId = -4;
        public const int ErrDecrypt = -5;
        public const int ErrEncrypt = -6;

        private readonly string m_strToken;
        private readonly string m_strEncodingAESKey;
        private readonly string m_strAppID;

        public WXBizMsgCrypt(string sToken, string sEncodingAESKey, string sAppID)
        {
            m_strToken = sToken;
            m_strEncodingAESKey = sEncodingAESKey;
            m_strAppID = sAppID;
        }

        /// <summary>
        /// Checks the signature of a pushed message and returns its plain XML in sMsg.
        /// </summary>
        public int DecryptMsg(string sMsgSignature, string sTimeStamp, string sNonce, string sPostData, ref string sMsg)
        {
            byte[] key;
            if (!m_blnGetKey(out key))
            {
                return ErrAesKey;
            }
            string strEncrypt;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(sPostData);
                XmlNode node = doc.SelectSingleNode("/xml/Encrypt");
                if (node == null)
                {
                    return ErrParseXml;
                }
                strEncrypt = node.InnerText;
            }
            catch (XmlException)
            {
                return ErrParseXml;
            }
            if (!string.Equals(m_strSignature(sTimeStamp, sNonce, strEncrypt), sMsgSignature, StringComparison.OrdinalIgnoreCase))
            {
                return ErrSignature;
            }
            byte[] plain;
            try
            {
                using (Aes aes = m_objCreateAes(key))
                using (ICryptoTransform dec = aes.CreateDecryptor())
                {
                    byte[] cipher = Convert.FromBase64String(strEncrypt);
                    plain = dec.TransformFinalBlock(cipher, 0, cipher.Length);
                }
            }
            catch (Exception)
            {
                return ErrDecrypt;
            }
            // PKCS#7 with 32-byte blocks
            int pad = plain.Length > 0 ? plain[plain.Length - 1] : 0;
            if (pad < 1 || pad > 32 || pad > plain.Length)
            {
                pad = 0;
            }
            int len = plain.Length - pad;
            if (len < 20)
            {
                return ErrDecrypt;
            }
            int msgLen = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(plain, 16));
            if (msgLen < 0 || 20 + msgLen > len)
            {
                return ErrDecrypt;
            }
            string strAppID = Encoding.UTF8.GetString(plain, 20 + msgLen, len - 20 - msgLen);
            if (strAppID != m_strAppID)
            {
                return ErrAppId;
            }
            sMsg = Encoding.UTF8.GetString(plain, 20, msgLen);
            return OK;
        }

        /// <summary>
        /// Encrypts a reply and returns the XML envelope (Encrypt, MsgSignature, TimeStamp, Nonce) in sEncryptMsg.
        /// </summary>
        public int EncryptMsg(string sReplyMsg, string sTimeStamp, string sNonce, ref string sEncryptMsg)
        {
            byte[] key;
            if (!m_blnGetKey(out key))
            {
                return ErrAesKey;
            }
            string strEncrypt;
            try
            {
                byte[] random = new byte[16];
                using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                {
                    rng.GetBytes(random);
                }
                byte[] msg = Encoding.UTF8.GetBytes(sReplyMsg ?? "");
                byte[] appid = Encoding.UTF8.GetBytes(m_strAppID ?? "");
                byte[] length = BitConverter.GetBytes(IPAddress.HostToNetworkOrder(msg.Length));
                int total = 16 + 4 + msg.Length + appid.Length;
                int pad = 32 - total % 32;
                byte[] plain = new byte[total + pad];
                Buffer.BlockCopy(random, 0, plain, 0, 16);
                Buffer.BlockCopy(length, 0, plain, 16, 4);
                Buffer.BlockCopy(msg, 0, plain, 20, msg.Length);
                Buffer.BlockCopy(appid, 0, plain, 20 + msg.Length, appid.Length);
                for (int i = total; i < plain.Length; i++)
                {
                    plain[i] = (byte)pad;
                }
                using (Aes aes = m_objCreateAes(key))
                using (ICryptoTransform enc = aes.CreateEncryptor())
                {
                    strEncrypt = Convert.ToBase64String(enc.TransformFinalBlock(plain, 0, plain.Length));
                }
            }
            catch (Exception)
            {
                return ErrEncrypt;
            }
            string strSignature = m_strSignature(sTimeStamp, sNonce, strEncrypt);
            sEncryptMsg = "<xml><Encrypt><![CDATA[" + strEncrypt + "]]></Encrypt>"
                + "<MsgSignature><![CDATA[" + strSignature + "]]></MsgSignature>"
                + "<TimeStamp><![CDATA[" + sTimeStamp + "]]></TimeStamp>"
                + "<Nonce><![CDATA[" + sNonce + "]]></Nonce></xml>";
            return OK;
        }

        private bool m_blnGetKey(out byte[] key)
        {
            key = null;
            if (m_strEncodingAESKey == null || m_strEncodingAESKey.Length != 43)
            {
                return false;
            }
            try
            {
                key = Convert.FromBase64String(m_strEncodingAESKey + "=");
            }
            catch (FormatException)
            {
                return false;
            }
            return key.Length == 32;
        }

        private static Aes m_objCreateAes(byte[] key)
        {
            Aes aes = Aes.Create();
            aes.KeySize = 256;
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.None;
            aes.Key = key;
            byte[] iv = new byte[16];
            Array.Copy(key, iv, 16);
            aes.IV = iv;
            return aes;
        }

        private string m_strSignature(string sTimeStamp, string sNonce, string sEncrypt)
        {
            string[] arr = { m_strToken ?? "", sTimeStamp ?? "", sNonce ?? "", sEncrypt ?? "" };
            Array.Sort(arr, StringComparer.Ordinal);
            using (SHA1 sha = SHA1.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.ASCII.GetBytes(string.Concat(arr)));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
