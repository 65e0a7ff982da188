/*
 * Verifies and creates RSA signatures with SHA-1 over a whitespace-stripped UTF-8 form of an XML
 * string, using keys given in the RSA XML key format. Both methods normalize the text identically,
 * so a signature made by signData verifies with m_blnVerifyData against the matching public key.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace jalmeDor.Valrilor.FollowUpWebService.Ctl
{
    class clsEncryption
    {
        /// <summary>
        /// RSA数字签名验签
        /// </summary>
        /// <param name="p_strPublicKey">公钥</param>
        /// <param name="p_strXml">明文</param>
        /// <param name="p_strSign">签名</param>
        /// <returns></returns>
        internal static bool m_blnVerifyData(string p_strPublicKey, string p_strXml, string p_strSign)
        {
            bool resultValue = false;
            RSACryptoServiceProvider rsa = null;
            byte[] bEncryptPassword;//签名
            byte[] bOldPassword;//明文
            // Any failure, such as bad Base64 in the signature or a malformed key, returns false
            // rather than throwing.
            try
            {
                rsa = new RSACryptoServiceProvider();
                bEncryptPassword = Convert.FromBase64String(p_strSign);
                // Spaces, CR, LF and tabs are removed everywhere, including inside values, before
                // hashing. <a> 1 </a> followed by a line break is checked as <a>1</a>, so texts
                // differing only in those characters verify the same.
                bOldPassword = Encoding.UTF8.GetBytes((p_strXml.Replace(" ", "")).Replace("\r", "").Replace("\n", "").Replace("\t", ""));
                rsa.FromXmlString(p_strPublicKey);
                resultValue = rsa.VerifyData(bOldPassword, "SHA1", bEncryptPassword);
                bEncryptPassword = null;
                bOldPassword = null;
            }
            catch
            {
            }
            finally
            {
                if (rsa != null)
                {
                    rsa.Dispose();
                }
                rsa = null;
            }
            return resultValue;
        }

        internal static string signData(string privateKey, string requestXml)
        {
            string resultValue = null;
            byte[] signData = null;
            RSACryptoServiceProvider rsa = null;
            // There is no catch here, so a malformed key or null input throws to the caller; the
            // finally only disposes the provider.
            try
            {
                rsa = new RSACryptoServiceProvider();
                rsa.FromXmlString(privateKey);
                signData = Encoding.UTF8.GetBytes((requestXml.Replace(" ", "")).Replace("\r", "").Replace("\n", "").Replace("\t", ""));
                resultValue = Convert.ToBase64String(rsa.SignData(signData, "SHA1"));
            }
            finally
            {
                if (rsa != null)
                {
                    rsa.Dispose();
                }
                rsa = null;
                signData = null;
            }
            return resultValue;
        }

    }
}
