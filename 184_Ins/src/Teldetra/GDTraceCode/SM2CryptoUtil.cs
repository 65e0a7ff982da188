using System;
using Org.BouncyCastle.Asn1.GM;
using Org.BouncyCastle.Asn1.X9;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Signers;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Utilities.Encoders;

namespace Teldetra.GDTraceCode
{
    /// <summary>
    /// SM2签名工具类(Sm2Util 所调用的成员)：曲线 sm2p256v1，签名交给 Portable.BouncyCastle 的 SM2Signer。
    /// Mode(密文排列)随构造传入保存，只有加解密才用得到，签名不用。
    /// 公钥为十六进制(04开头的非压缩点或压缩点)，私钥为十六进制大数；p_blnBase64Key 为 true 时两者为 Base64。
    /// </summary>
    public class SM2CryptoUtil
    {
        /// <summary>
        /// 密文排列方式
        /// </summary>
        public enum Mode
        {
            C1C2C3,
            C1C3C2
        }

        private static readonly X9ECParameters s_objCurve = GMNamedCurves.GetByName("sm2p256v1");
        private static readonly ECDomainParameters s_objDomain = new ECDomainParameters(s_objCurve.Curve, s_objCurve.G, s_objCurve.N, s_objCurve.H);

        private readonly string m_strPublicKey;
        private readonly string m_strPrivateKey;
        private readonly Mode m_enmMode;
        private readonly bool m_blnBase64Key;

        public SM2CryptoUtil(string p_strPublicKey, string p_strPrivateKey, Mode p_enmMode, bool p_blnBase64Key)
        {
            m_strPublicKey = p_strPublicKey;
            m_strPrivateKey = p_strPrivateKey;
            m_enmMode = p_enmMode;
            m_blnBase64Key = p_blnBase64Key;
        }

        private byte[] m_bytKey(string p_strKey)
        {
            return m_blnBase64Key ? Convert.FromBase64String(p_strKey) : Hex.Decode(p_strKey);
        }

        private ECPrivateKeyParameters m_objPrivateKey()
        {
            return new ECPrivateKeyParameters(new BigInteger(1, m_bytKey(m_strPrivateKey)), s_objDomain);
        }

        /// <summary>
        /// SM2签名(DER 编码)，p_bytUserId 为空时用默认用户标识
        /// </summary>
        public byte[] Sign(byte[] p_bytMsg, byte[] p_bytUserId)
        {
            SM2Signer objSigner = new SM2Signer();
            ICipherParameters objParam = new ParametersWithRandom(m_objPrivateKey(), new SecureRandom());
            if (p_bytUserId != null)
            {
                objParam = new ParametersWithID(objParam, p_bytUserId);
            }
            objSigner.Init(true, objParam);
            objSigner.BlockUpdate(p_bytMsg, 0, p_bytMsg.Length);
            return objSigner.GenerateSignature();
        }
    }
}
