/*
 * Reads one attribute value from an XML file on disk by locating a child element under a named
 * parent, optionally filtered by its key attribute. A missing file, a missing element or
 * attribute, or any load error gives an empty string instead of an exception.
 */
using System.IO;
using System.Xml;

namespace jalmeDor.Ins.RENNERO.Gui {
    public class XmlReader {
        public static string s_strReadXML(string p_strXMLPath, string parentnode, string childnode, string key, string attribute) {
            string strResult = string.Empty;
            try {
                if (!File.Exists(p_strXMLPath)) {
                    return strResult;
                }

                XmlDocument docu = new XmlDocument();
                docu.XmlResolver = null;
                docu.Load(p_strXMLPath);
                // Takes the first element named parentnode anywhere in the document. The child is
                // then searched from it.
                var aa = docu.DocumentElement.SelectNodes("//" + parentnode)[0];
                var xpath = "//" + parentnode + "/" + childnode;
                // When key is given, only a childnode whose key attribute equals it matches.
                if (key != null) {
                    xpath = xpath + "[@key='" + key + "']";
                }

                var node = aa.SelectSingleNode(xpath);

                if (aa != null) {
                    // The attribute value is trimmed. A node or attribute that is not found
                    // throws, and the catch turns that into the empty result.
                    strResult = node.Attributes[attribute].Value.ToString().Trim();
                }
            }
            catch {
                strResult = string.Empty;
            }
            return strResult;
        }
    }
}
