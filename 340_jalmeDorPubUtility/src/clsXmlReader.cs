/*
 * Reads and updates values in XML files. m_mthRead walks a slash-separated path of element names
 * in a file the caller names, fills in the requested attribute values and returns the node's inner
 * text, reporting problems through an error-message out parameter. The m_mthNodeKeyValue overloads
 * and m_mthModdfyKeyValue instead map an XmlConfig value to a file under Application.StartupPath
 * through GetConfigPath, find the node by the dot-separated path handled in m_mthGetNode, and read
 * or write either an attribute or a child element's text. Their errors are logged through
 * clsLogText and come back as an empty string or false.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;

namespace jalmeDor.Pub.Utility
{
    /// <summary>
    /// Xml文件读取操作类:解析文件
    /// 注意:此类不是本项目的读取文件基准类
    /// </summary>
    public class clsXmlReader
    {
        /// <summary>
        /// 读取XML文件的属性和InnerText
        /// </summary>
        /// <param name="p_strFilePath">XML文件的完全路径</param>
        /// <param name="p_strNodePath">节点完整路径</param>
        /// <param name="p_dictAttribute">节点属性返回类</param>
        /// <param name="p_strInnerText">节点InnerText</param>
        /// <param name="p_strErrorMsg">错误消息</param>
        /// <returns></returns>
        public static bool m_mthRead(string p_strFilePath, string p_strNodePath, ref Dictionary<string, string> p_dictAttribute, out string p_strInnerText, out string p_strErrorMsg)
        {
            // Stays false on every early exit and becomes true only after the node is found and
            // all requested attributes are read.
            bool blnSource = false;
            p_strInnerText = "";
            p_strErrorMsg = "";
            if (File.Exists(p_strFilePath))
            {
                XmlDocument objXmlDoc = null;
                try
                {
                    objXmlDoc = new XmlDocument();
                    objXmlDoc.XmlResolver = null;
                    objXmlDoc.Load(p_strFilePath);
                    // Both backslash and slash act as separators, and empty segments are dropped,
                    // so /config//db\conn and config/db/conn give the same three names.
                    string[] strNodePath = p_strNodePath.Split(new char[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
                    // A path made only of separators leaves no names and fails here.
                    if (strNodePath == null || strNodePath.Length == 0)
                    {
                        objXmlDoc = null;
                        p_strErrorMsg = "节点路径不存在或分隔符输入不正确[分隔符：\\和/]";
                        return blnSource;
                    }
                    XmlNode objXmlNode = null;
                    foreach (string strNodeName in strNodePath)
                    {
                        // Each name goes to SelectSingleNode as an XPath expression relative to
                        // the current node; the first is resolved against the document, so it must
                        // match the root element.
                        if (objXmlNode == null)
                        {
                            objXmlNode = objXmlDoc.SelectSingleNode(strNodeName);
                        }
                        else
                        {
                            objXmlNode = objXmlNode.SelectSingleNode(strNodeName);
                        }
                        // A missing step stops the walk and returns false.
                        if (objXmlNode == null)
                        {
                            objXmlDoc = null;
                            p_strErrorMsg = "节点路径不存在";
                            return blnSource;
                        }
                    }
                    // The dictionary's keys choose which attributes to read, and its values are
                    // overwritten; the keys are copied to a list first because setting values
                    // while enumerating Keys would invalidate the enumerator.
                    if (p_dictAttribute.Keys.Count > 0)
                    {
                        List<string> lstKeys = p_dictAttribute.Keys.ToList<string>();

                        foreach (string strItemKey in lstKeys)
                        {
                            try
                            {
                                // A missing attribute makes the indexer return null and the Value
                                // access throw; the whole read then ends with false, and keys
                                // updated earlier keep their new values.
                                p_dictAttribute[strItemKey] = objXmlNode.Attributes[strItemKey].Value;
                            }
                            catch
                            {
                                objXmlDoc = null;
                                p_strErrorMsg = "节点的属性不存在";
                                return blnSource;
                            }
                        }
                    }
                    // InnerText joins the text of all descendants, so for <a>x<b>y</b></a> it is
                    // xy.
                    p_strInnerText = objXmlNode.InnerText;
                    blnSource = true;
                }
                catch (Exception ex)
                {
                    blnSource = false;
                    // Load errors such as malformed XML land here, with the exception text added
                    // to the message.
                    p_strErrorMsg = "读取XML文件属性和InnerText异常\r\n" + ex.Message;
                }
                finally
                {
                    objXmlDoc = null;
                }
            }
            else
            {
                blnSource = false;
                p_strErrorMsg = "XML文件路径不存在";
            }
            return blnSource;
        }

        /// <summary>
        /// 获取节点的key值
        /// </summary>
        /// <returns></returns>
        /// <summary>
        /// 客户端设置文件（LoginFile.xml）中节点的属性值
        /// </summary>
        public static string m_mthNodeKeyValue(string xPath, string strKey)
        {
            // Uses XmlConfig.App and looks the key up as an attribute.
            return m_mthNodeKeyValue(xPath, strKey, XmlConfig.App, true);
        }

        /// <summary>
        /// Reads from the file chosen by Config: the attribute strKey of the node at xPath when
        /// blAttributes is true, otherwise the inner text of the child that strKey selects.
        /// </summary>
        public static string m_mthNodeKeyValue(string xPath, string strKey, XmlConfig Config, bool blAttributes)
        {
            string strValue = string.Empty;
            try
            {
                XmlDocument myXmlDom = new XmlDocument();
                myXmlDom.XmlResolver = null;
                // An unlisted Config gives an empty path, and Load then throws into the catch.
                string pathfile = GetConfigPath(Config);

                myXmlDom.Load(pathfile);
                XmlNode myXmlNode = m_mthGetNode(myXmlDom, xPath);
                // If m_mthGetNode finds no node, the result stays empty and nothing is logged; a
                // missing attribute or child, by contrast, throws and is logged.
                if (myXmlNode != null)
                {
                    //关键字为属性值,否则为节点的属性值
                    if (blAttributes)
                    {
                        strValue = myXmlNode.Attributes[strKey].Value;
                    }
                    else
                    {
                        strValue = myXmlNode.SelectSingleNode(strKey).InnerText;
                    }
                }

                myXmlDom = null;
                myXmlNode = null;
            }
            catch (Exception ex)
            {
                // A failure returns the same empty string as a stored empty value.
                strValue = "";
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex.Message);
            }
            return strValue;
        }
        /// <summary>
        /// 修改属性配置
        /// 根据配置文件路径读取配置文件
        /// </summary>
        /// <param name="xPath">xml路径</param>
        /// <param name="strKey">关键字</param>
        /// <param name="blAttributes">关键字是属性</param>
        public static bool m_mthModdfyKeyValue(string xPath, string strKey, XmlConfig Config, bool blAttributes, string strValue)
        {
            bool blnResult = false;
            try
            {
                XmlDocument myXmlDom = new XmlDocument();
                myXmlDom.XmlResolver = null;
                string pathfile = GetConfigPath(Config);

                myXmlDom.Load(pathfile);
                // The result is not checked for null: if the path matches nothing, the assignment
                // below throws and is logged, and false is returned without saving.
                XmlNode myXmlNode = m_mthGetNode(myXmlDom, xPath);
                //关键字为属性值，否则为节点的属性值
                if (blAttributes)
                {
                    // Only an existing attribute or child element is changed; neither is created
                    // when absent, and the call then fails.
                    myXmlNode.Attributes[strKey].Value = strValue;
                }
                else
                {
                    myXmlNode.SelectSingleNode(strKey).InnerText = strValue;
                }

                // Writes the whole document back to the same path it was read from.
                myXmlDom.Save(pathfile);

                myXmlNode = null;
                myXmlDom = null;
                blnResult = true;
            }
            catch (Exception ex)
            {
                blnResult = false;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex.Message);
            }
            return blnResult;
        }

        /// <summary>
        /// 读取配置文件
        /// </summary>
        /// <param name="Config">文件类型</param>
        /// <returns></returns>
        public static string GetConfigPath(XmlConfig Config)
        {
            string pathfile = string.Empty;
            // Most values map to a file in the XmlConfig folder under the executable's directory;
            // App and XmlLayoutConfigType_FROM_EXEDIRECTORY_CHR share LoginFile.xml in that
            // directory itself.
            switch (Config)
            {
                case XmlConfig.PrintConfig:
                    pathfile = Application.StartupPath + "\\XmlConfig\\PrintSetting.xml";
                    break;
                case XmlConfig.ScreenConfig:
                    pathfile = Application.StartupPath + "\\XmlConfig\\ScreenSetting.xml";
                    break;
                case XmlConfig.SpecialConfig:
                    pathfile = Application.StartupPath + "\\XmlConfig\\SpecialSetting.xml";
                    break;
                case XmlConfig.RemainConfig:
                    pathfile = Application.StartupPath + "\\XmlConfig\\RemainSetting.xml";
                    break;
                case XmlConfig.MedStoreConfig:
                    pathfile = Application.StartupPath + "\\XmlConfig\\MedStoreSetting.xml";
                    break;
                case XmlConfig.OpdConfig:
                    pathfile = Application.StartupPath + "\\XmlConfig\\OpdSetting.xml";
                    break;
                case XmlConfig.User:
                    pathfile = Application.StartupPath + "\\XmlConfig\\UserSetting.xml";
                    break;
                case XmlConfig.App:
                case XmlConfig.XmlLayoutConfigType_FROM_EXEDIRECTORY_CHR:
                    pathfile = Application.StartupPath + "\\LoginFile.xml";
                    break;
                default:
                    // Any other value yields an empty string, which makes Load fail in the
                    // callers.
                    pathfile = "";
                    break;
            }
            return pathfile;
        }

        /// <summary>
        /// 根据节点的路径取节点
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <param name="strXpath"></param>
        /// <returns></returns>
        private static XmlNode m_mthGetNode(XmlDocument xmldoc, string strXpath)
        {
            XmlNode nodeResult = null;
            try
            {
                string[] strPath = null;
                // The path needs at least two dot-separated names; a single name such as config,
                // or an empty string, returns null.
                if (strXpath != string.Empty)
                {
                    // For example, config.db.conn splits into config, db and conn.
                    strPath = strXpath.Split('.');
                }
                if (strPath == null || strPath.Length <= 1)
                {
                    return nodeResult;
                }

                // The first name picks the document's child element of that name, which is the
                // root element.
                nodeResult = xmldoc[strPath[0]];

                for (int i = 1; i < strPath.Length; i++)
                {
                    // Middle names use the XmlNode indexer, which takes the first child element
                    // with that name, while the last name goes to SelectSingleNode as XPath; for
                    // a.b.c, c is evaluated under b.
                    if (i == strPath.Length - 1)
                    {
                        nodeResult = nodeResult.SelectSingleNode(strPath[i]);
                        break;
                    }
                    // If an earlier name is missing, the indexer returns null and the next step
                    // throws; the catch logs this and returns null.
                    nodeResult = nodeResult[strPath[i]];
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex.Message);
            }
            return nodeResult;
        }
    }
}
