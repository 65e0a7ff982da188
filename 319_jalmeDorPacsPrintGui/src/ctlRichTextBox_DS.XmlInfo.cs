// The part of 331's ctlRichTextBox_DS (jalmeDor.Pub.CustomForm.Gui) that clsPrintXmlText
// (331 src/clsPrintText.cs, compiled here by a link) reads: the XML description of a text's
// strike-through (DI) and super/subscript (SuperSubScript) marks. 331 holds no such part
// (its clsXmlTool.cs names clsXMLInfos and s_objGetXMLInfo too); this one is internal to
// Pacs.Print.Gui, so it clashes with nothing that 331 may later build.
using System;
using System.Collections.Generic;
using System.Xml;

namespace jalmeDor.Pub.CustomForm.Gui
{
    internal partial class ctlRichTextBox_DS
    {
        /// <summary>
        /// 删除线信息
        /// </summary>
        public class clsDSTInfo
        {
            public int m_intStartIndex;
            public int m_intEndIndex;
        }

        /// <summary>
        /// 上下标信息
        /// </summary>
        public class clsSuperSubScript
        {
            public int m_intIndex;
            public int m_intCharOffset;
            public string m_strValue = string.Empty;
        }

        /// <summary>
        /// XML描述
        /// </summary>
        public class clsXMLInfos
        {
            public clsDSTInfo[] m_objDSTArr = new clsDSTInfo[0];
            public clsSuperSubScript[] m_objScripts = new clsSuperSubScript[0];
        }

        public partial class clsXmlTool
        {
            /// <summary>
            /// 解析XML描述; 空串或无法解析时返回null(按纯文本打印)
            /// </summary>
            public static clsXMLInfos s_objGetXMLInfo(string p_strXml)
            {
                if (string.IsNullOrEmpty(p_strXml) || p_strXml.Trim().Length == 0)
                    return null;
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                try
                {
                    doc.LoadXml(p_strXml);
                }
                catch (XmlException)
                {
                    return null;
                }
                List<clsDSTInfo> lstDST = new List<clsDSTInfo>();
                foreach (XmlNode node in doc.SelectNodes("//DI"))
                {
                    int intStart, intEnd;
                    if (!int.TryParse(s_strAttr(node, "S"), out intStart) || !int.TryParse(s_strAttr(node, "E"), out intEnd))
                        continue;
                    clsDSTInfo objDST = new clsDSTInfo();
                    objDST.m_intStartIndex = intStart;
                    objDST.m_intEndIndex = intEnd;
                    lstDST.Add(objDST);
                }
                List<clsSuperSubScript> lstScript = new List<clsSuperSubScript>();
                foreach (XmlNode node in doc.SelectNodes("//SuperSubScript"))
                {
                    int intIndex, intOffset;
                    if (!int.TryParse(s_strAttr(node, "Index"), out intIndex) || !int.TryParse(s_strAttr(node, "CharOffset"), out intOffset))
                        continue;
                    clsSuperSubScript objScript = new clsSuperSubScript();
                    objScript.m_intIndex = intIndex;
                    objScript.m_intCharOffset = intOffset;
                    objScript.m_strValue = s_strAttr(node, "Value");
                    lstScript.Add(objScript);
                }
                clsXMLInfos objInfo = new clsXMLInfos();
                objInfo.m_objDSTArr = lstDST.ToArray();
                objInfo.m_objScripts = lstScript.ToArray();
                return objInfo;
            }

            private static string s_strAttr(XmlNode p_node, string p_strName)
            {
                XmlAttribute attr = p_node.Attributes == null ? null : p_node.Attributes[p_strName];
                return attr == null ? string.Empty : attr.Value;
            }
        }
    }
}
