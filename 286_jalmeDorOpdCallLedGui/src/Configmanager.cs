/*
 * Reads and writes single settings stored in XML files in a folder beside the executable. Every
 * public method is a thin read or write wrapper that fixes a relative file name, the root element
 * "Main" and the attribute "value", then hands off to one of the two private helpers. Both helpers
 * load the file fresh on each call and walk a backslash-separated key path down from the root. The
 * read helper returns the final element's attribute, or its text when the attribute is empty. The
 * write helper sets that attribute and saves the whole file, and errors are shown in a message box
 * instead of being thrown.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace jalmeDor.Opd.Call.Led.Gui
{
    /// <summary>
    /// 读写配置文件
    /// </summary>
    public class ConfigManager
    {
        /// <summary>
        /// 配置文件
        /// </summary>
        public static string ConfigPath = Application.StartupPath +"\\Opd.Call.Led";
        #region 私有方法

        /// <summary>
        /// Returns the setting addressed by p_strKey, or an empty string when the key has no parts,
        /// the element is absent, or any step throws. Example: key "Led\\Port" splits into
        /// ["Led","Port"], the loop steps from Main into its "Led" child, then "Port" is selected
        /// and its value attribute returned.
        /// </summary>
        private static string m_strReadXmlNode(string p_strXmlFileName,string p_strKey, string p_strParentNode, string p_strChildNode)
        {

            string strRes = string.Empty;
            try
            {
                // Backslash separates path levels, and RemoveEmptyEntries makes "\\Led\\\\Port\\"
                // behave like "Led\\Port". A key made only of separators yields no parts, so no
                // file is loaded.
                string[] strArrKeys = p_strKey.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);

                int iCount = strArrKeys.Length;
                if (iCount > 0)
                {
                    string strXmlPath = ConfigPath + @"\" + p_strXmlFileName;

                    XmlDocument objXmlDoc = new XmlDocument();
                    // With no resolver, Load does not fetch external DTDs or entities that the
                    // file refers to.
                    objXmlDoc.XmlResolver = null;
                    // The file is reread on every call, so a value changed by a write or by hand
                    // appears on the next read without any cache.
                    objXmlDoc.Load(strXmlPath);

                    // The parent name is an XPath relative to the document, so "Main" matches the
                    // root element. A null result makes the next SelectSingleNode throw, which
                    // lands in the catch.
                    XmlNode objXmlNode = objXmlDoc.SelectSingleNode(p_strParentNode);
                    XmlNode objTmpNode = objXmlNode;
                    // Walks every key part except the last, and each part must name an existing
                    // child or the following step throws.
                    for (int iLoop = 0; iLoop < iCount - 1; iLoop++)
                    {
                        objTmpNode = objTmpNode.SelectSingleNode(strArrKeys[iLoop]);
                    }

                    // The last part must match an element; a missing node or a non-element match
                    // gives null, and the empty result stands.
                    XmlElement objTmpElement = objTmpNode.SelectSingleNode(strArrKeys[iCount - 1]) as XmlElement;
                    if (objTmpElement != null)
                    {
                        strRes = objTmpElement.GetAttribute(p_strChildNode);
                        // GetAttribute returns an empty string for an absent attribute, so both a
                        // missing and an empty value attribute fall back to the element's text
                        // content.
                        if(strRes=="")
                            strRes = objTmpElement.InnerText;
                    }
                }
            }
            catch (Exception error)
            {
                // Missing file, bad XML or a missing path step is reported to the user and
                // swallowed; the caller only sees the empty result.
                MessageBox.Show(error.Message);

            }

            return strRes;
        }

        /// <summary>
        /// Walks the same key path as the read helper, sets the attribute named p_strChildNode on
        /// the final element, and saves the document back to the same path. Missing elements are
        /// never created: a missing step or final element throws, and nothing is saved.
        /// </summary>
        private static void m_strWriteXmlNode(string p_strXmlFileName, string p_strKey, string p_strValue, string p_strParentNode, string p_strChildNode)
        {
            try
            {
                string[] strArrKeys = p_strKey.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);

                int iCount = strArrKeys.Length;
                if (iCount > 0)
                {
                    string strXmlPath = ConfigPath + @"\" + p_strXmlFileName;

                    XmlDocument objXmlDoc = new XmlDocument();
                    objXmlDoc.XmlResolver = null;
                    objXmlDoc.Load(strXmlPath);

                    XmlNode objXmlNode = objXmlDoc.SelectSingleNode(p_strParentNode);
                    XmlNode objTmpNode = objXmlNode;
                    for (int iLoop = 0; iLoop < iCount - 1; iLoop++)
                    {
                        objTmpNode = objTmpNode.SelectSingleNode(strArrKeys[iLoop]);
                    }

                    XmlElement objTmpElement = objTmpNode.SelectSingleNode(strArrKeys[iCount - 1]) as XmlElement;
                    // Only the attribute is written, never the inner text. Writing an empty value
                    // therefore makes later reads fall back to the element's text.
                    objTmpElement.SetAttribute(p_strChildNode, p_strValue);
                    // Save rewrites the entire file from the loaded document, so each write is a
                    // full load, modify and save cycle.
                    objXmlDoc.Save(strXmlPath);
                }
            }
            catch (Exception error)
            {
                // As with reads, write failures are shown and swallowed, and the method returns
                // normally.
                MessageBox.Show(error.Message);
            }

        }


        #endregion

        #region 公共方法

        /// <summary>
        /// 读取 配置文件
        /// </summary>
        /// <param name="p_strKey">key</param>
        /// <returns>value</returns>
        public static string m_strReadXmlConfig(string p_strKey)
        {
            // Main settings live in Config.xml directly under ConfigPath. The pairs below use the
            // same root and attribute but a file inside a subfolder.
            return m_strReadXmlNode("Config.xml", p_strKey,"Main","value");
        }

        /// <summary>
        /// 写配置文件
        /// </summary>
        /// <param name="p_strKey">key</param>
        /// <param name="p_strValue">value</param>
        public static void m_strWriteXmlConfig(string p_strKey, string p_strValue)
        {
            m_strWriteXmlNode("Config.xml", p_strKey, p_strValue, "Main", "value");
        }
        public static string m_strReadXmlLcd_DEFAULT(string p_strKey)
        {
            // The relative name is joined to ConfigPath with a backslash, giving
            // ConfigPath\default\Lcd_DEFAULT.xml.
            return m_strReadXmlNode("default\\Lcd_DEFAULT.xml", p_strKey, "Main", "value");
        }

        public static void m_strWriteXmlLcd_DEFAULT(string p_strKey, string p_strValue)
        {
            m_strWriteXmlNode("default\\Lcd_DEFAULT.xml", p_strKey, p_strValue, "Main", "value");
        }
        /// <summary>
        /// 读取 LED 配置文件
        /// </summary>
        /// <param name="p_strKey">key</param>
        /// <returns>value</returns>
        public static string m_strReadXmlLed_3Y(string p_strKey)
        {
            return m_strReadXmlNode("3y\\Led_3Y.xml", p_strKey, "Main", "value");
        }

        /// <summary>
        ///  写 LED 配置文件
        /// </summary>
        /// <param name="p_strKey">key</param>
        /// <param name="p_strValue">value</param>
        public static void m_strWriteXmlLed_3Y(string p_strKey, string p_strValue)
        {
            m_strWriteXmlNode("3y\\Led_3Y.xml", p_strKey, p_strValue, "Main", "value");
        }

        /// <summary>
        /// 读取 LCD 配置
        /// </summary>
        /// <param name="p_strKey">key</param>
        /// <returns>value</returns>
        public static string m_strReadXmlLcd_3Y(string p_strKey)
        {
            return m_strReadXmlNode("3y\\Lcd_3Y.xml", p_strKey, "Main", "value");
        }

        /// <summary>
        /// 写 LCD 配置
        /// </summary>
        /// <param name="p_strKey">key</param>
        /// <param name="p_strValue">value</param>
        public static void m_strWriteXmlLcd_3Y(string p_strKey, string p_strValue)
        {
            m_strWriteXmlNode("3y\\Lcd_3Y.xml", p_strKey, p_strValue, "Main", "value");
        }


        /// <summary>
        /// 读取 LCD 配置
        /// </summary>
        /// <param name="p_strKey">key</param>
        /// <returns>value</returns>
        public static string m_strReadXmlLcd_HY(string p_strKey)
        {
            return m_strReadXmlNode("hy\\Lcd_HY.xml", p_strKey, "Main", "value");
        }

        /// <summary>
        /// 写 LCD 配置
        /// </summary>
        /// <param name="p_strKey">key</param>
        /// <param name="p_strValue">value</param>
        public static void m_strWriteXmlLcd_HY(string p_strKey, string p_strValue)
        {
            m_strWriteXmlNode("hy\\Lcd_HY.xml", p_strKey, p_strValue, "Main", "value");
        }

        /// <summary>
        /// 读取 LCD 配置
        /// </summary>
        /// <param name="p_strKey">key</param>
        /// <returns>value</returns>
        public static string m_strReadXmlLcd_CP(string p_strKey)
        {
            return m_strReadXmlNode("cp\\Lcd_CP.xml", p_strKey, "Main", "value");
        }

        /// <summary>
        /// 写 LCD 配置
        /// </summary>
        /// <param name="p_strKey">key</param>
        /// <param name="p_strValue">value</param>
        public static void m_strWriteXmlLcd_CP(string p_strKey, string p_strValue)
        {
            m_strWriteXmlNode("cp\\Lcd_CP.xml", p_strKey, p_strValue, "Main", "value");
        }




        /// <summary>
        /// 读取 LCD 配置
        /// </summary>
        /// <param name="p_strKey">key</param>
        /// <returns>value</returns>
        public static string m_strReadXmlLcd_SELBEZO(string p_strKey)
        {
            return m_strReadXmlNode("YXEY\\Lcd_YXEY.xml", p_strKey, "Main", "value");
        }

        /// <summary>
        /// 写 LCD 配置
        /// </summary>
        /// <param name="p_strKey">key</param>
        /// <param name="p_strValue">value</param>
        public static void m_strWriteXmlLcd_SELBEZO(string p_strKey, string p_strValue)
        {
            m_strWriteXmlNode("YXEY\\Lcd_YXEY.xml", p_strKey, p_strValue, "Main", "value");
        }

        /// <summary>
        /// 读取LED配置文件
        /// </summary>
        /// <param name="p_strKey">key</param>
        /// <returns>Value</returns>
        public static string m_strReadXmlLed_GY(string p_strKey)
        {
            return m_strReadXmlNode("gy\\Led_GY.xml", p_strKey, "Main", "value");
        }
        /// <summary>
        ///  写LED配置文件
        /// </summary>
        /// <param name="p_strKey">key</param>
        /// <param name="p_strValue">value</param>
        public static void m_strWriteXmlLed_GY(string p_strKey, string p_strValue)
        {
            m_strWriteXmlNode("gy\\Led_GY.xml", p_strKey, p_strValue, "Main", "value");
        }
        /// <summary>
        /// 读取LedWait配置文件
        /// </summary>
        /// <param name="p_strKey">key</param>
        /// <returns>Value</returns>
        public static string m_strReadXmlLedWait_GY(string p_strKey)
        {
            return m_strReadXmlNode("gy\\LedWait_GY.xml", p_strKey, "Main", "value");
        }

        /// <summary>
        ///  写LEDWait配置文件
        /// </summary>
        /// <param name="p_strKey">key</param>
        /// <param name="p_strValue">value</param>
        public static void m_strWriteXmlLedWait_GY(string p_strKey, string p_strValue)
        {
            m_strWriteXmlNode("gy\\LedWait_GY.xml", p_strKey, p_strValue, "Main", "value");
        }





        #endregion
    }
}
