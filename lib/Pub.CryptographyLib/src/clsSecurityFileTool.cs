using System;
using System.IO;
using System.Xml;

namespace jalmeDor.Pub.CryptographyLib
{
    /// <summary>
    /// 读取数据库安全配置文件 SecurityFile.xml (程序目录 Application.StartupPath)
    /// 格式: configuration/节(如bytJalmeDor)/键(如userid, password, servername)的文本
    /// &lt;configuration&gt;
    ///   &lt;bytJalmeDor&gt;
    ///     &lt;userid&gt;jalmedor&lt;/userid&gt;
    ///     &lt;password&gt;(clsSymmetricAlgorithm密文)&lt;/password&gt;
    ///   &lt;/bytJalmeDor&gt;
    /// &lt;/configuration&gt;
    /// </summary>
    public class clsSecurityFileTool
    {
        /// <summary>
        /// 安全配置文件名
        /// </summary>
        public const string SECURITYFILENAME = "SecurityFile.xml";

        /// <summary>
        /// 配置文件全路径: 空文件名为程序目录下的SecurityFile.xml
        /// </summary>
        private static string s_strGetFilePath(string p_strFile)
        {
            string strFile = string.IsNullOrEmpty(p_strFile) ? SECURITYFILENAME : p_strFile;
            if (Path.IsPathRooted(strFile))
            {
                return strFile;
            }
            string strPath = Path.Combine(System.Windows.Forms.Application.StartupPath, strFile);
            if (!File.Exists(strPath))
            {
                // 程序目录以外启动时(如测试),取本程序集所在目录
                string strLibPath = Path.Combine(Path.GetDirectoryName(typeof(clsSecurityFileTool).Assembly.Location), strFile);
                if (File.Exists(strLibPath))
                {
                    return strLibPath;
                }
            }
            return strPath;
        }

        /// <summary>
        /// 安全配置文件是否存在
        /// </summary>
        public static bool s_blnCheckConfigExists()
        {
            return File.Exists(s_strGetFilePath(""));
        }

        /// <summary>
        /// 读取安全配置文件中的字符串
        /// </summary>
        /// <param name="p_strFile">文件名, 空为SecurityFile.xml</param>
        /// <param name="p_strSection">节, 如bytJalmeDor</param>
        /// <param name="p_strKey">键, 如userid</param>
        /// <param name="p_enmType">字符串的保存方式: enmDES/enmAES为密文, 读出时解密; 其余为原文</param>
        /// <returns>字符串, 没有该项时为空串</returns>
        public static string s_strReadSecurityString(string p_strFile, string p_strSection, string p_strKey,
            clsSymmetricAlgorithm.enmSecurityStringType p_enmType)
        {
            XmlDocument objDoc = new XmlDocument();
            objDoc.XmlResolver = null;
            objDoc.Load(s_strGetFilePath(p_strFile));
            XmlNode objNode = objDoc.SelectSingleNode("configuration/" + p_strSection + "/" + p_strKey);
            if (objNode == null)
            {
                return string.Empty;
            }
            string strValue = objNode.InnerText.Trim();
            switch (p_enmType)
            {
                case clsSymmetricAlgorithm.enmSecurityStringType.enmDES:
                    return new clsSymmetricAlgorithm().m_strDecrypt(strValue, clsSymmetricAlgorithm.enmSymmetricAlgorithmType.DES);
                case clsSymmetricAlgorithm.enmSecurityStringType.enmAES:
                    return new clsSymmetricAlgorithm().m_strDecrypt(strValue, clsSymmetricAlgorithm.enmSymmetricAlgorithmType.Rijndael);
                default:
                    return strValue;
            }
        }
    }
}
