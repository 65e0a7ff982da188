using System.Drawing;
using System.Xml;

namespace jalmeDor.Emr.Base.Gui
{
    /// <summary>
    /// 病历多行文本(ctlRichTextBox)的 XML 处理(打印用)
    /// </summary>
    public class clsXML_DataGrid
    {
        /// <summary>
        /// 把 XML 中白色的用户文字颜色(UI 节点的 C 属性)改为黑色, 以免打印出空白. XML 无法解析时原样返回
        /// </summary>
        public string m_strReplaceWhiteToBlack(string p_strXml)
        {
            if (string.IsNullOrEmpty(p_strXml))
            {
                return p_strXml;
            }
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                doc.LoadXml(p_strXml);
            }
            catch (XmlException)
            {
                return p_strXml;
            }
            string strWhite = Color.White.ToArgb().ToString();
            string strBlack = Color.Black.ToArgb().ToString();
            foreach (XmlNode node in doc.SelectNodes("//UI"))
            {
                XmlAttribute attr = node.Attributes == null ? null : node.Attributes["C"];
                if (attr != null && attr.Value.Trim() == strWhite)
                {
                    attr.Value = strBlack;
                }
            }
            return doc.OuterXml;
        }
    }
}
