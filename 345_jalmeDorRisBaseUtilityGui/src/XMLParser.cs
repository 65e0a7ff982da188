/*
 * Loads config.cfg from a given folder into an XmlDocument, reads integers two levels below the
 * config element, and saves the document back to the same file. LoadXML must run first, since it
 * sets the path that SaveXML writes to; every error is shown in a message box and reported as
 * false.
 */
namespace jalmeDor.Ris.Base.Utility.Gui {
    using System;
    using System.Windows.Forms;
    using System.Xml;
    public class XMLParser {
        private XmlDocument m_objXmlReader = new XmlDocument();
        private string m_strXmlFilePath = "";

        public bool GetValueInt(string p_strFirstKey, string p_strSecordKey, out int intNum) {
            intNum = 0;
            try {
                // A missing element makes an indexer return null, so the next access throws and
                // lands in the catch below.
                string strNum = m_objXmlReader["config"][p_strFirstKey][p_strSecordKey].InnerXml;
                if (int.TryParse(strNum, out intNum))
                    return true;
                else
                    return false;
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        public bool LoadXML(string p_strPath) {
            if (string.IsNullOrEmpty(p_strPath))
                return false;

            // Only the folder is passed in; the file name is always config.cfg.
            p_strPath = string.Format(@"{0}\{1}", p_strPath, "config.cfg");
            this.m_strXmlFilePath = p_strPath;

            try {
                // With no resolver, external resources such as a DTD are not fetched while
                // loading.
                this.m_objXmlReader.XmlResolver = null;
                this.m_objXmlReader.Load(this.m_strXmlFilePath);
                return true;
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        public bool SaveXML() {
            try {
                this.m_objXmlReader.Save(this.m_strXmlFilePath);
                return true;
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
    }
}
