/*
 * Wraps one shared clsSymmetricAlgorithm instance to encrypt and decrypt strings with Rijndael,
 * and to test whether a string decrypts. Each method recreates the instance if it is null.
 * Failures are swallowed: Encrypt and Decrypt return their input unchanged, and isEncrypt returns
 * false.
 */
using jalmeDor.Pub.CryptographyLib;
namespace jalmeDor.Opd.Register.Gui
{    public class clsEncryptCommon
        
    {
        /// <summary>
        /// This single static instance is shared by all three methods and every caller.
        /// </summary>
        private static clsSymmetricAlgorithm objsa = new clsSymmetricAlgorithm();
        public static bool isEncrypt(string str)
        {
            try
            {
                if(objsa == null)
                    objsa = new clsSymmetricAlgorithm();
                // A string counts as encrypted when decrypting it throws nothing; the decrypted
                // text itself is discarded.
                objsa.m_strDecrypt(str, clsSymmetricAlgorithm.enmSymmetricAlgorithmType.Rijndael);
                return true;
            }
            catch
            {
                return false;
            }
        }

        ///   <summary>   
        ///  加密
        ///   </summary>   
        ///   <param name="str"> 加密的数据 </param>   
        ///   <returns> 加密后的数据 </returns>   
        public static string Encrypt(string str)
        {
            string temp = str;
            try
            {
                if (objsa == null)
                    objsa = new clsSymmetricAlgorithm();
                temp = objsa.m_strEncrypt(str, clsSymmetricAlgorithm.enmSymmetricAlgorithmType.Rijndael);
            }
            catch
            {

            }
            // If encryption threw, temp still holds the original input, so callers cannot tell
            // success from failure.
            return temp;
        }

        ///   <summary>   
        /// 解密
        ///   </summary>   
        ///   <param name="str"> 解密的数据 </param>   
        ///   <returns> 解密后的数据 </returns>   
        public static string Decrypt(string str)
        {
            string temp = str;
            try
            { 
                if (objsa == null)
                    objsa = new clsSymmetricAlgorithm();
                temp = objsa.m_strDecrypt(str, clsSymmetricAlgorithm.enmSymmetricAlgorithmType.Rijndael);
            }
            catch
            {

            }
            return temp;
        } 
        
        
    }
}
