using jalmeDor.Pub.CryptographyLib;
using System.Web.Configuration;
 
namespace Common.WeChat
{
    /// <summary>
    /// 微信配置文件读取设置
    /// </summary>
    public class WxConfig
    {
        private static string _Token = "";
        private static string _devlopID = "";
        private static string _miniProgramAppID = "";

        private static string _miniProgramSecret = "";
        private static string _devlogPsw = "";
        private static string _sEncodingAESKey = "";
        /// <summary>
        /// 读取配置验证的token
        /// </summary>
        public static string Token
        {
            get
            {
                if (string.IsNullOrEmpty(_Token))
                {
                    _Token = WebConfigurationManager.AppSettings["Token"];
                }

                return _Token;
            }
           
        }
        /// <summary>
        /// 开发人员()
        /// </summary>
        public static string devlopID
        {
            get { 
                if(string.IsNullOrEmpty(_devlopID))
                {
                    _devlopID = WebConfigurationManager.AppSettings["devlopID"];
                }

                return _devlopID;
            }
        }

        /// <summary>
        /// 小程序ID()
        /// </summary>
        public static string MiniProgramAppID
        {
            get
            {
                if (string.IsNullOrEmpty(_miniProgramAppID))
                {
                    _miniProgramAppID = WebConfigurationManager.AppSettings["miniProgramAppID"];
                }

                return _miniProgramAppID;
            }
        }


        public static string MiniProgramSecret
        {
            get
            {
                if (string.IsNullOrEmpty(_miniProgramSecret))
                {
                    _miniProgramSecret = new clsSymmetricAlgorithm().m_strDecrypt(WebConfigurationManager.AppSettings["miniProgramSecret"], clsSymmetricAlgorithm.enmSymmetricAlgorithmType.DES);
                }

                return _miniProgramSecret;
            }
        }
        /// <summary>
        /// 登陆密码
        /// </summary>
        public static string devlogPsw
        {
            get
            {
                if (string.IsNullOrEmpty(_devlogPsw))
                {
                    _devlogPsw = new clsSymmetricAlgorithm().m_strDecrypt(WebConfigurationManager.AppSettings["devlopPsw"], clsSymmetricAlgorithm.enmSymmetricAlgorithmType.DES);
                }

                return _devlogPsw;
            }
        }
        /// <summary>
        /// 密钥
        /// </summary>
        public static string sEncodingAESKey
        {
            get
            {
                if (string.IsNullOrEmpty(_sEncodingAESKey))
                {
                    _sEncodingAESKey = new clsSymmetricAlgorithm().m_strDecrypt(WebConfigurationManager.AppSettings["EncodingAESKey"], clsSymmetricAlgorithm.enmSymmetricAlgorithmType.DES);
                }

                return _sEncodingAESKey;
            }
        }

       

    }
}
