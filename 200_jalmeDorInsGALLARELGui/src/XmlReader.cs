/*
 * Reads one attribute value from an XML file on disk, picking the element by parent and child
 * element names and an optional key attribute. A missing file, no match or any other failure gives
 * an empty string.
 */
using System;
using System.Xml;
using System.IO;

namespace jalmeDor.Ins.GALLAREL.Gui
{
    public class XmlReader
    {
        public static String s_strReadXML(string p_strXMLPath,string parentnode,string childnode,string key,string attribute)
        {
            string strValue = string.Empty;

            try
            {
                if (!File.Exists(p_strXMLPath))
                {
                    return strValue;
                }
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.Load(p_strXMLPath);
                XmlNode xnRoot = xmldoc.DocumentElement.SelectNodes("//" + parentnode)[0];
                // The path starts with //, so the search runs over the whole document and the
                // first match anywhere is used. For example, parent "appSettings", child "add" and
                // key "Port" give //appSettings/add[@key='Port'].
                string xpath = "//" + parentnode + "/" + childnode;
                if (key != null)
                {
                     xpath += "[@key='" + key + "']";
                }
                XmlNode xn = xnRoot.SelectSingleNode(xpath); 
                if (xnRoot != null)
                {
                    strValue = xn.Attributes[attribute].Value.ToString().Trim();
                }
            }

            catch
            {
                strValue = string.Empty;
            }
            return strValue;
        }
    }
}
