/*
 * Reads settings from LoginFile.xml in the application's startup folder. The constructor parses
 * the file into a static root element that all instances share. Both public readers walk that
 * element along a '>'-separated path of child element names, starting just below the root. Two
 * private helpers turn an empty name or a missing node into null. A missing step ends the walk and
 * the reader returns null. When no file has been loaded, the reader shows an error box and also
 * returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.IO;
using System.Collections;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.Global.Info
{
    /// <summary>
    /// LoginFile.xml 操作类
    /// </summary>
    public class clsLoginFileXML
    {      
        /// <summary>
        /// Static, so a load by any instance replaces the root for all of them. When the file is
        /// absent, the constructor leaves whatever an earlier instance loaded.
        /// </summary>
        private static XElement m_xeLogin;

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsLoginFileXML()
        {
            if (File.Exists(Application.StartupPath + "\\LoginFile.xml"))
            {
                // A malformed file makes Load throw out of the constructor, and m_xeLogin keeps
                // its earlier value.
                m_xeLogin = XElement.Load(Application.StartupPath + "\\LoginFile.xml");
            }
        }

        /// <summary>
        /// 根据路径和属性值读取值
        /// </summary>
        /// <param name="p_strXMLPath"></param>
        /// <param name="p_strAttribute"></param>
        /// <returns></returns>
        public string[] m_strGetLoginInfoSetValue(string p_strXMLPath, string[] p_strAttribute)
        {
            // Stays null for an empty path, for any path step that does not match, and when no
            // file is loaded.
            string[] p_strRet = null;
            if (m_xeLogin != null)
            {
                if (!string.IsNullOrEmpty(p_strXMLPath))
                {
                    //保存层级关系,过滤字符串

                    string[] strEleArr = p_strXMLPath.Split('>');
                    //层级
                    if (strEleArr != null && strEleArr.Length > 0)
                    {
                        XElement xeElementTmp = null;
                        // The walk starts at the root element itself, so the first segment names
                        // one of its children. For example, "Server>Db" reads
                        // root.Element("Server").Element("Db").
                        XElement xeElement = m_xeLogin;
                        for (int i = 0; i < strEleArr.Length; i++)
                        {
                            xeElementTmp = m_xeGetSubElement(xeElement, strEleArr[i]);
                            if (xeElementTmp == null)
                            {
                                // An empty segment, as in "A>>B", also ends the walk here because
                                // the helper returns null for an empty name.
                                break;
                            }
                            xeElement = xeElementTmp;

                            //确定所需的节点
                            if (i == strEleArr.Length - 1)
                            {
                                //给定有节点属性
                                if (p_strAttribute != null && p_strAttribute.Length > 0)
                                {
                                    // Holds one entry per requested attribute, in the same order.
                                    // An attribute the node lacks gives an empty string, so the
                                    // result length always equals p_strAttribute.Length.
                                    p_strRet = new string[p_strAttribute.Length];
                                    for (int j = 0; j < p_strAttribute.Length; j++)
                                    {
                                        //获取节点属性值
                                        p_strRet[j] = m_xeGetAttributeValue(xeElement, p_strAttribute[j]) == null ? string.Empty : m_xeGetAttributeValue(xeElement, p_strAttribute[j]).Value;
                                    }
                                }
                                else
                                {
                                    // Value joins the text of all descendant nodes, so a node with
                                    // child elements returns their text run together.
                                    p_strRet = new string[] { xeElement.Value };
                                }

                            }
                        }
                    }

                }
            }
            else
            {
                MessageBox.Show("请联系系统管理员检查LoginFile.xml是否存在或是否配置正确", "系统配置", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return p_strRet;
        }

        /// <summary>
        /// 该路径下,获取所有子节点
        /// </summary>
        /// <param name="p_strXMLPath"></param>
        /// <returns></returns>
        public string[] m_strGetLoginInfoSubElementsSetValue(string p_strXMLPath)
        {
            string[] p_strRet = null;
            if (m_xeLogin != null)
            {
                if (!string.IsNullOrEmpty(p_strXMLPath))
                {
                    //保存层级关系,过滤字符串

                    string[] strEleArr = p_strXMLPath.Split('>');
                    //层级
                    if (strEleArr != null && strEleArr.Length > 0)
                    {
                        XElement xeElementTmp = null;
                        XElement xeElement = m_xeLogin;
                        for (int i = 0; i < strEleArr.Length; i++)
                        {
                            xeElementTmp = m_xeGetSubElement(xeElement, strEleArr[i]);
                            if (xeElementTmp == null)
                            {
                                break;
                            }
                            xeElement = xeElementTmp;

                            //确定所需的节点
                            if (i == strEleArr.Length - 1)
                            {
                                //获取所需路径下的子元素集合值
                                IEnumerable<XElement> lstSubElements = xeElement.Elements();

                                // Elements() yields an empty sequence for a node without children,
                                // so that case returns an empty array rather than null.
                                if (lstSubElements != null)
                                {
                                    List<string> tmp = new List<string>();
                                    foreach (XElement xeSubElement in lstSubElements)
                                    {
                                        // Only direct children are listed, each as its own
                                        // concatenated descendant text. Attributes are not read
                                        // here.
                                        tmp.Add(xeSubElement.Value);
                                    }
                                    p_strRet = tmp.ToArray();
                                }
                            }
                        }
                    }

                }
            }
            else
            {
                MessageBox.Show("请联系系统管理员检查LoginFile.xml是否存在或是否配置正确", "系统配置", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return p_strRet;
        }

        /// <summary>
        /// 获取子元素
        /// </summary>
        /// <param name="p_objElement"></param>
        /// <param name="p_strSubElementName"></param>
        /// <returns></returns>
        private XElement m_xeGetSubElement(XElement p_objElement, string p_strSubElementName)
        {
            if (p_objElement == null || string.IsNullOrEmpty(p_strSubElementName))
            {
                return null;
            }

            // The string converts to a name with no namespace, so elements in a namespace do not
            // match. Only the first direct child with that name is returned.
            return p_objElement.Element(p_strSubElementName);
        }

        /// <summary>
        /// 获取属性值
        /// </summary>
        /// <param name="p_objElement"></param>
        /// <param name="p_strAttributeName"></param>
        /// <returns></returns>
        private XAttribute m_xeGetAttributeValue(XElement p_objElement, string p_strAttributeName)
        {
            if (p_objElement == null || string.IsNullOrEmpty(p_strAttributeName))
            {
                return null;
            }
            // Returns the attribute object, not its text. The caller reads .Value and maps null to
            // an empty string.
            return p_objElement.Attribute(p_strAttributeName);
        }

      
    }
}
