using jalmeDor.Pub.CryptographyLib;

namespace WcfBiz
{
    /// <summary>
    /// 公用方法：电话号码等加密字段的判断与解密（Rijndael，与门诊挂号 clsEncryptCommon 同一算法）。
    /// </summary>
    public class clsCtl_Common
    {
        private static clsSymmetricAlgorithm objsa = new clsSymmetricAlgorithm();

        /// <summary>
        /// 能解密的即视为已加密
        /// </summary>
        public static bool isEncrypt(string str)
        {
            try
            {
                objsa.m_strDecrypt(str, clsSymmetricAlgorithm.enmSymmetricAlgorithmType.Rijndael);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 解密，失败时返回原数据
        /// </summary>
        public static string Decrypt(string str)
        {
            string temp = str;
            try
            {
                temp = objsa.m_strDecrypt(str, clsSymmetricAlgorithm.enmSymmetricAlgorithmType.Rijndael);
            }
            catch
            {
            }
            return temp;
        }
    }
}
