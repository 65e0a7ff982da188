/*
 * Searches XML trees depth-first in document order, by element name or by attribute value,
 * returning the first match, a yes/no, or every match. Only descendants are tested, never the
 * starting node, and names and values are compared exactly with ordinal string equality. The
 * XmlDocument overloads scan the document's own children, such as the declaration and root
 * element, then hand each to the XmlNode overloads for the rest.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace jalmeDor.Ris.Opr.ECG.Gui
{
    public static class XmlDocumentHelp 
    {
        /// <summary>
        /// 从节点的列表开始 查找制定的节点
        /// </summary>
        /// <param name="NodeName">节点</param>
        public static XmlNode FindNode(string NodeName, XmlNode TopElement)
        {
            XmlNode node = null;
            // Each child is tested before its own subtree, so a match nearer the top of an earlier
            // branch wins over anything in later siblings; returns null when no descendant has the
            // name.
            foreach (XmlNode eltmp in TopElement.ChildNodes)
            {
                if (eltmp.Name == NodeName)
                {
                    return eltmp;
                }
                else
                {
                    node = FindNode(NodeName, eltmp);
                    if (node != null)
                    {
                        return node;
                    }
                }
            }
            return node;
        }
        /// <summary>
        /// 从节点的列表开始 查找制定的节点
        /// </summary>
        /// <param name="NodeName">节点</param>
        public static XmlNode FindNode(string NodeName, XmlDocument Document)
        {
            XmlNode node = null;
            // Behaves like the XmlNode overload but starts from the document node, so the root
            // element itself can match.
            foreach (XmlNode eltmp in Document.ChildNodes)
            {
                if (eltmp.Name == NodeName)
                {
                    return eltmp;
                }
                else
                {
                    node = FindNode(NodeName, eltmp);
                    if (node != null)
                    {
                        return node;
                    }
                }
            }
            return node;
        }
        /// <summary>
        /// 判断xmlDocument方法
        /// </summary>
        public static bool ExistsNode(string NodeName, XmlDocument Document)
        {
            bool existnode = false;
            // Gives the same answer as FindNode returning non-null, stopping at the first hit.
            foreach (XmlNode eltmp in Document.ChildNodes)
            {
                if (eltmp.Name == NodeName)
                {
                    return true;
                }
                else
                {
                    existnode=ExistsNode(NodeName, eltmp);
                    if (existnode)
                    {
                        return existnode;
                    }
                }
            }
            return existnode;
        }
        /// <summary>
        /// 判断xmlNize中是否包含制定名称的XmlNde
        /// </summary>
        public static bool ExistsNode(string NodeName, XmlNode TopElement)
        {
            bool existnode = false;
            foreach (XmlNode eltmp in TopElement.ChildNodes)
            {
                if (eltmp.Name == NodeName)
                {
                    return true;
                }
                else
                {
                    existnode = ExistsNode(NodeName, eltmp);
                    if (existnode)
                    {
                        return existnode;
                    }
                }
            }
            return existnode;
        }

        public static XmlNode FindContainAttributesValueNode(string AttributesValue, XmlNode TopNode)
        {
            XmlNode node = null;
            try
            {
                foreach (XmlNode eltmp in TopNode.ChildNodes)
                {
                    // Only nodes with an attribute collection, such as elements, are tested or
                    // descended into; text and comment nodes return null Attributes and are
                    // skipped.
                    if (eltmp.Attributes != null)
                    {
                        foreach (XmlAttribute attr in eltmp.Attributes)
                        {
                            // Any attribute of the node counts, whatever its name; the node's own
                            // attributes are checked before its subtree.
                            if (attr.Value == AttributesValue)
                            {
                                return eltmp;
                            }
                        }
                        node = FindContainAttributesValueNode(AttributesValue, eltmp);
                        if (node != null)
                        {
                            return node;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the search and is swallowed, so the method then returns null
                // just as when nothing matched.
                string ss = ex.Message;
            }
            return node;
        }

        public static List<XmlNode> FindContainAttributesValueNodeList(string AttributesValue, XmlNode TopNode)
        {
            List<XmlNode> nodeList = new List<XmlNode>();
            try
            {
                foreach (XmlNode eltmp in TopNode.ChildNodes)
                {
                    if (eltmp.Attributes != null)
                    {
                        foreach (XmlAttribute attr in eltmp.Attributes)
                        {
                            // An element is added once per matching attribute, so two attributes
                            // with the value put it in the list twice; parents precede their
                            // descendants.
                            if (attr.Value == AttributesValue)
                                nodeList.Add(eltmp);
                        }
                        List<XmlNode> nodes = FindContainAttributesValueNodeList(AttributesValue, eltmp);
                        if (nodes != null)
                            nodeList.AddRange(nodes);
                    }
                }
            }
            catch (Exception ex)
            {
                // A swallowed exception leaves the matches gathered so far in the returned list,
                // which is never null.
                string ss = ex.Message;
            }
            return nodeList;
        }
    }
}
