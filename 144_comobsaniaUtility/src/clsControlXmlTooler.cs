using System.IO;
using System.Xml;

namespace com.obsania.Utility
{
    /// <summary>
    /// 配置文件(XML)读写 (used by the PACS print forms, Pacs.Control.Dicom[_Ex].Gui): reads and edits one XML file (the client's LoginFile.xml), saving it after
    /// each change. A node is named by an XPath ("root/DicomPrinter/Name") or, where a plain name is
    /// given as a parent, by the first element of that name; a parent that is not found is the root.
    /// A file that is not there starts as an empty &lt;Config&gt; root.
    /// </summary>
    public class clsControlXmlTooler
    {
        private readonly string m_strFilePath;
        private readonly XmlDocument m_objDoc = new XmlDocument();

        public clsControlXmlTooler(string p_strFilePath)
        {
            m_strFilePath = p_strFilePath;
            if (File.Exists(p_strFilePath))
            {
                m_objDoc.Load(p_strFilePath);
            }
            else
            {
                m_objDoc.AppendChild(m_objDoc.CreateElement("Config"));
            }
        }

        /// <summary>
        /// 根节点
        /// </summary>
        public XmlNode m_nodeGetXmlRootNode()
        {
            return m_objDoc.DocumentElement;
        }

        /// <summary>
        /// 取节点 (XPath), null when not there
        /// </summary>
        public XmlNode m_nodeGetXmlNode(string p_strXPath)
        {
            try
            {
                return m_objDoc.SelectSingleNode(p_strXPath);
            }
            catch (System.Xml.XPath.XPathException)
            {
                return null;
            }
        }

        public bool m_boolHasNode(string p_strXPath)
        {
            return m_nodeGetXmlNode(p_strXPath) != null;
        }

        /// <summary>
        /// 加子节点 (empty)
        /// </summary>
        public void m_mthAddChildNode(string p_strParent, string p_strName)
        {
            m_mthAddChildNode(p_strParent, p_strName, null);
        }

        /// <summary>
        /// 加子节点 with its text
        /// </summary>
        public void m_mthAddChildNode(string p_strParent, string p_strName, string p_strValue)
        {
            XmlNode objParent = m_objFindParent(p_strParent);
            XmlElement objNew = m_objDoc.CreateElement(p_strName);
            if (p_strValue != null)
            {
                objNew.InnerText = p_strValue;
            }
            objParent.AppendChild(objNew);
            m_mthSave();
        }

        /// <summary>
        /// 修改节点文字 (added under its parent path when it is not there)
        /// </summary>
        public void m_mthUpdataXmlNode(string p_strXPath, string p_strValue)
        {
            XmlNode objNode = m_nodeGetXmlNode(p_strXPath);
            if (objNode == null)
            {
                int intPos = p_strXPath.LastIndexOf('/');
                string strParent = intPos > 0 ? p_strXPath.Substring(0, intPos) : m_objDoc.DocumentElement.Name;
                m_mthAddChildNode(strParent, p_strXPath.Substring(intPos + 1), p_strValue);
                return;
            }
            objNode.InnerText = p_strValue ?? string.Empty;
            m_mthSave();
        }

        /// <summary>
        /// 删除节点及其子节点
        /// </summary>
        public void m_mthDelXmlNodeAndChild(string p_strXPath)
        {
            XmlNode objNode = m_nodeGetXmlNode(p_strXPath);
            if (objNode != null && objNode.ParentNode != null)
            {
                objNode.ParentNode.RemoveChild(objNode);
                m_mthSave();
            }
        }

        private XmlNode m_objFindParent(string p_strParent)
        {
            XmlNode objNode = null;
            if (!string.IsNullOrEmpty(p_strParent))
            {
                objNode = m_nodeGetXmlNode(p_strParent);
                if (objNode == null && p_strParent.IndexOf('/') < 0 && XmlConvert.EncodeLocalName(p_strParent) == p_strParent)
                {
                    objNode = m_nodeGetXmlNode("//" + p_strParent);
                }
            }
            return objNode ?? m_objDoc.DocumentElement;
        }

        private void m_mthSave()
        {
            m_objDoc.Save(m_strFilePath);
        }
    }
}
