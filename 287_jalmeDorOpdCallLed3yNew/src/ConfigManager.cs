/*
 * Reads and writes single settings in XML files kept in a folder beside the executable. Each
 * setting is addressed by a backslash-separated element path below a root element. Every public
 * pair fixes one relative file name and passes it to the two private helpers, with root "Main" and
 * attribute "value". Both helpers reload the file from disk on every call and walk the same path.
 * They show any exception in a message box instead of throwing. No document is cached, so a read
 * after a write sees the saved file.
 */
using System;

using System.Xml;
using System.Windows.Forms;

namespace jalmeDor.Opd.Call.Led_3y_New
{
    public class ConfigManager
    {
        /// <summary>
        /// Base folder for every file name below; it is public and not readonly, so assigning it
        /// redirects all later reads and writes.
        /// </summary>
        public static string ConfigPath = Application.StartupPath + "\\Opd.Call.Led";

        /// <summary>
        /// Returns the named attribute of the element at the key path, or its inner text when the
        /// attribute is absent or empty; on any failure it shows the error and returns an empty
        /// string. Example: key "Screen\\Width" gives segments Screen and Width, so it walks
        /// Main/Screen and reads the value attribute of its Width child.
        /// </summary>
        private static string m_strReadXmlNode(string p_strXmlFileName, string p_strKey, string p_strParentNode, string p_strChildNode)
        {
            string strValue = string.Empty;

            try
            {
                // Empty segments are dropped, so leading, trailing or doubled backslashes are
                // ignored; a key made only of backslashes yields no segments, and the method
                // returns empty without opening the file.
                string[] arrExtraIpdKeyArray = p_strKey.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                int intLength = arrExtraIpdKeyArray.Length;
                if (intLength > 0)
                {
                    string path = ConfigPath + "\\" + p_strXmlFileName;
                    XmlDocument xDoc = new XmlDocument();
                    // With no resolver set, external entities and DTDs referenced by the file are
                    // not fetched.
                    xDoc.XmlResolver = null;
                    xDoc.Load(path);
                    //父结点
                    XmlNode node = xDoc.SelectSingleNode(p_strParentNode);
                    //子结点
                    XmlNode nodeChild = node;
                    // All segments but the last are walked as child steps; if one is missing, the
                    // next SelectSingleNode call on null throws and the catch returns empty.
                    for (int i = 0; i < intLength - 1; i++)
                    {
                        nodeChild = nodeChild.SelectSingleNode(arrExtraIpdKeyArray[i]);
                    }
                    XmlElement xe = nodeChild.SelectSingleNode(arrExtraIpdKeyArray[intLength - 1]) as XmlElement;
                    if (xe != null)
                    {
                        strValue = xe.GetAttribute(p_strChildNode);
                        // GetAttribute returns an empty string for a missing attribute, so an
                        // explicitly empty attribute also falls back to the element text.
                        if (strValue == "")
                            strValue = xe.InnerText;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return strValue;
        }
        /// <summary>
        /// Sets the named attribute on the element at the key path and saves the file. It never
        /// creates missing elements, so if any step is absent the exception is shown and nothing is
        /// written. Only the attribute is set, so an element whose value was held as inner text is
        /// afterwards read from the attribute.
        /// </summary>
        private static void m_strWriteXmlNode(string p_strXmlFileName, string p_strKey, string p_strValue, string p_strParentNode, string p_strChildNode)
        {
            try
            {
                string[] strExtraIpd = p_strKey.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                int intLength = strExtraIpd.Length;
                if (intLength > 0)
                {
                    string path = ConfigPath + "\\" + p_strXmlFileName;
                    XmlDocument xDoc = new XmlDocument();
                    xDoc.XmlResolver = null;
                    xDoc.Load(path);
                    //父结点
                    XmlNode node = xDoc.SelectSingleNode(p_strParentNode);
                    //子结点
                    XmlNode nodeChild = node;
                    for (int i = 0; i < intLength - 1; i++)
                    {
                        nodeChild = nodeChild.SelectSingleNode(strExtraIpd[i]);
                    }

                    XmlElement xe = nodeChild.SelectSingleNode(strExtraIpd[intLength - 1]) as XmlElement;
                    xe.SetAttribute(p_strChildNode, p_strValue);
                    // Saving rewrites the whole file at the same path it was loaded from.
                    xDoc.Save(path);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// The wrappers below differ only in the relative file name; subfolders such as 3y and gy
        /// sit under ConfigPath.
        /// </summary>
        public static string m_strReadXmlConfig(string p_strKey)
        {
            string strPath = "Config.xml";
            return m_strReadXmlNode(strPath, p_strKey, "Main", "value");
        }
        public static void m_strWriteXmlConfig(string p_strKey, string p_strValue)
        {
            string strPath = "Config.xml";
            m_strWriteXmlNode(strPath, p_strKey, p_strValue, "Main", "value");
        }


        public static string m_strReadXmlLcd_DEFAULT(string p_strKey)
        {
            string strPath = "default\\Lcd_DEFAULT.xml";
            return m_strReadXmlNode(strPath, p_strKey, "Main", "value");
        }
        public static void m_strWriteXmlLcd_DEFAULT(string p_strKey, string p_strValue)
        {
            string strPath = "default\\Lcd_DEFAULT.xml";
            m_strWriteXmlNode(strPath, p_strKey, p_strValue, "Main", "value");
        }

        public static string m_strReadXmlLed_3Y(string p_strKey)
        {
            string strPath = "3y\\Led_3Y.xml";
            return m_strReadXmlNode(strPath, p_strKey, "Main", "value");
        }
        public static void m_strWriteXmlLed_3Y(string p_strKey, string p_strValue)
        {
            string strPath = "3y\\Led_3Y.xml";
            m_strWriteXmlNode(strPath, p_strKey, p_strValue, "Main", "value");
        }


        /// <summary>
        /// 叫号器XML操作
        /// </summary>
        public static string m_strReadXmlLcd_3Y(string p_strKey)
        {
            string strPath = "3y\\Lcd_3Y.xml";
            return m_strReadXmlNode(strPath, p_strKey, "Main", "value");
        }
        public static void m_strWriteXmlLcd_3Y(string p_strKey, string p_strValue)
        {
            string strPath = "3y\\Lcd_3Y.xml";
            m_strWriteXmlNode(strPath, p_strKey, p_strValue, "Main", "value");
        }
        public static string m_strReadXmlLcd_HY(string p_strKey)
        {
            string strPath = "hy\\Lcd_HY.xml";
            return m_strReadXmlNode(strPath, p_strKey, "Main", "value");
        }
        public static void m_strWriteXmlLcd_HY(string p_strKey, string p_strValue)
        {
            string strPath = "hy\\Lcd_HY.xml";
            m_strWriteXmlNode(strPath, p_strKey, p_strValue, "Main", "value");
        }

        public static string m_strReadXmlLcd_CP(string p_strKey)
        {
            string strPath = "cp\\Lcd_CP.xml";
            return m_strReadXmlNode(strPath, p_strKey, "Main", "value");
        }
        public static void m_strWriteXmlLcd_CP(string p_strKey, string p_strValue)
        {
            string strPath = "cp\\Lcd_CP.xml";
            m_strWriteXmlNode(strPath, p_strKey, p_strValue, "Main", "value");
        }

        public static string m_strReadXmlLcd_SELBEZO(string p_strKey)
        {
            string strPath = "YXEY\\Lcd_YXEY.xml";
            return m_strReadXmlNode(strPath, p_strKey, "Main", "value");
        }
        public static void m_strWriteXmlLcd_SELBEZO(string p_strKey, string p_strValue)
        {
            string strPath = "YXEY\\Lcd_YXEY.xml";
            m_strWriteXmlNode(strPath, p_strKey, p_strValue, "Main", "value");
        }
        /// <summary>
        /// 站位看板XML操作(Led)
        /// </summary>
        public static string m_strReadXmlLed_GY(string p_strKey)
        {
            string strPath = "gy\\Led_GY.xml";
            return m_strReadXmlNode(strPath, p_strKey, "Main", "value");
        }
        public static void m_strWriteXmlLed_GY(string p_strKey, string p_strValue)
        {
            string strPath = "gy\\Led_GY.xml";
            m_strWriteXmlNode(strPath, p_strKey, p_strValue, "Main", "value");
        }
        /// <summary>
        /// 候诊区看板XML操作(Led)
        /// </summary>

        public static string m_strReadXmlLedWait_GY(string p_strKey)
        {
            string strPath = "gy\\LedWait_GY.xml";
            return m_strReadXmlNode(strPath, p_strKey, "Main", "value");
        }
        public static void m_strWriteXmlLedWait_GY(string p_strKey, string p_strValue)
        {
            string strPath = "gy\\LedWait_GY.xml";
            m_strWriteXmlNode(strPath, p_strKey, p_strValue, "Main", "value");
        }



    }
}
