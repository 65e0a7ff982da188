using jalmeDor.Pub.CryptographyLib;

namespace jalmeDor.Base.Dict.Gui.Controller
{
    /// <summary>
    /// 字典名称的加密/解密(Rijndael)，经 Pub.CryptographyLib 的 clsSymmetricAlgorithm 完成
    /// </summary>
    public class clsEncryptCommon
    {
        private static clsSymmetricAlgorithm objsa = new clsSymmetricAlgorithm();

        /// <summary>
        /// 能解密则视为已加密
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
        /// 加密；失败时返回原串
        /// </summary>
        public static string Encrypt(string str)
        {
            string temp = str;
            try
            {
                temp = objsa.m_strEncrypt(str, clsSymmetricAlgorithm.enmSymmetricAlgorithmType.Rijndael);
            }
            catch
            {
            }
            return temp;
        }

        /// <summary>
        /// 解密；失败时返回原串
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
