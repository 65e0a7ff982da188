/*
 * Turns XML text into a tree of xamlNode objects, each holding a name, attributes, inner XML,
 * inner text and child nodes, and searches such trees. TrunXamlToNodes first tries the standard
 * XmlDocument parser and mirrors its nodes through TurnToMyDode. If loading throws, it falls back
 * to the hand-written scanner GetNodes, which calls GetNode for each top-level element and
 * recurses into the inner XML. GetNode relies on getAttribute to split attribute text and on
 * CountOpenTags to match nested tags of the same name. FindNodeByName and
 * FindNodeByContainAttributeValue run depth-first over the resulting lists and return the first
 * match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace jalmeDor.Pe.Device.Gui
{
    /// <summary>
    /// Xaml查找，解析
    /// </summary>
    public class xamlHelp
    {
        /// <summary>
        /// 将XamlD的Content转换成节点集
        /// </summary>
        /// <param name="XamlContent">文档节点</param>
        public void TrunXamlToNodes(string XamlContent)
        {
            // Line breaks are removed only for the fallback scanner; the XmlDocument attempt
            // parses the original text.
            string xaml = XamlContent.Replace("\n", "").Replace("\r", "");
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;

            try
            {
                List<xamlNode> NodesTemp = new List<xamlNode>();
                // Any load error jumps to the catch block, which replaces the result with the
                // scanner's output.
                document.LoadXml(XamlContent);
                foreach (XmlNode xnode in document.ChildNodes)
                {
                    xamlNode node = new xamlNode();
                    node.Name = xnode.Name;
                    node.InnerXml = xnode.InnerXml;
                    // Top-level nodes take InnerText from XmlNode.Value, which is null for
                    // elements, whereas TurnToMyDode uses InnerText for nested nodes.
                    node.InnerText = xnode.Value;
                    node.hadEnd = false;
                    // hadEnd becomes true when the node has children or non-empty text, so an
                    // empty element keeps false.
                    if (xnode.HasChildNodes)
                    {
                        node.hadEnd = true;
                    }
                    if (xnode.InnerText != "" && xnode.InnerText != null && xnode.InnerText != string.Empty)
                    {
                        node.hadEnd = true;
                    }
                    if (xnode.Attributes != null)
                    {
                        foreach (XmlAttribute attr in xnode.Attributes)
                        {
                            xamlAttribute xamlattr = new xamlAttribute();
                            xamlattr.AttributeName = attr.Name;
                            xamlattr.AttributeValue = attr.Value;
                            node.Attributes.Add(xamlattr);
                        }
                    }
                    TurnToMyDode(xnode.ChildNodes, node);
                    NodesTemp.Add(node);
                }
                // _Nodes is assigned only after every top-level node is converted, so a failure
                // partway through leaves the fallback result instead of a partial list.
                _Nodes = NodesTemp;
            }
            catch (System.Exception)
            {
                _Nodes = GetNodes(xaml, 0);
            }
        }

        /// <summary>
        ///  child转换xaml节点
        /// </summary>
        /// <param name="list">xml节点</param>
        ///  <param name="node">xaml节点</param>
        public void TurnToMyDode(XmlNodeList list, xamlNode node)
        {
            // Depth-first copy: each XmlNode, including text and comment nodes named like "#text",
            // becomes a xamlNode; its own children are converted before it is appended to the
            // given parent.
            foreach (XmlNode xnode in list)
            {
                xamlNode node1 = new xamlNode();
                node1.Name = xnode.Name;
                node1.InnerXml = xnode.InnerXml;
                node1.InnerText = xnode.InnerText;
                node1.hadEnd = false;
                if (xnode.HasChildNodes)
                {
                    node1.hadEnd = true;
                }
                if (xnode.InnerText != "" && xnode.InnerText != null && xnode.InnerText != string.Empty)
                {
                    node1.hadEnd = true;
                }
                // Attributes is null for non-element nodes such as text, so those get an empty
                // attribute list.
                if (xnode.Attributes != null)
                {
                    foreach (XmlAttribute attr in xnode.Attributes)
                    {
                        xamlAttribute xamlattr = new xamlAttribute();
                        xamlattr.AttributeName = attr.Name;
                        xamlattr.AttributeValue = attr.Value;
                        node1.Attributes.Add(xamlattr);
                    }
                }
                TurnToMyDode(xnode.ChildNodes, node1);
                node.ChildNodes.Add(node1);
            }
        }

        /// <summary>
        /// 获取一个Xaml节点
        /// </summary>
        /// <param name="xaml">节点集</param>
        /// <param name="_startIndex">开始下标</param>
        /// <param name="EndOfNodeIndex">很重要节点属性集出口</param>
        /// <returns>Xaml语言节点(可能有子节点)</returns>
        public xamlNode GetNode(string xaml, int _startIndex, out int EndOfNodeIndex)
        {
            // The first scan finds the first '>' at or after the start; EndOfNodeIndex points just
            // past it, and a "<?" before it or a "/>" ending marks a node without children or
            // closing tag.
            EndOfNodeIndex = 0;
            xamlNode roomNode = new xamlNode();
            bool HadChildNodes = true;
            int firstKuoJianhao = 0;
            for (int i = _startIndex; i < xaml.Length; i++)
            {
                if (xaml[i] == '<' && xaml[i + 1] == '?')
                {
                    HadChildNodes = false;
                    roomNode.hadEnd = false;
                }
                if (xaml[i] == '>')
                {
                    EndOfNodeIndex = i + 1;
                    if (xaml[i - 1] == '/')
                    {
                        HadChildNodes = false;
                        roomNode.hadEnd = false;
                    }
                    firstKuoJianhao = i;
                    break;
                }
            }
            // The second scan reads the tag name after the first '<' up to a space or '/', and
            // passes the rest of the start tag up to '>' to getAttribute: for <Page Width="5"> the
            // name is Page and getAttribute receives Width="5". A tag such as <a> never reaches
            // getAttribute.
            for (int i = _startIndex; i < xaml.Length; i++)
            {
                if (xaml[i] == '<')
                {
                    for (int j = i + 1; j < firstKuoJianhao; j++)
                    {
                        if (xaml[j] == ' ' || xaml[j] == '/' || xaml[j] == '>')
                        {

                            getAttribute(roomNode, xaml.Remove(firstKuoJianhao).Remove(0, j + 1));
                            i = xaml.Length;

                            break;
                        }
                        else
                            roomNode.Name += xaml[j];
                    }
                }
            }
            if (HadChildNodes)
            {
                string EndOfThisNode = "</" + roomNode.Name + ">";
                string FirstOfThisNode = "<" + roomNode.Name;
                // The text up to the first matching closing tag is taken as inner XML. With no
                // closing tag the node is returned with EndOfNodeIndex just past its start tag, or
                // at the string length if no '>' was found.
                int EndOf = xaml.IndexOf(EndOfThisNode, _startIndex);
                if (EndOf < 0)
                {
                    if (EndOfNodeIndex == 0)
                        EndOfNodeIndex = xaml.Length;
                    return roomNode;
                }
                string _innerXml = xaml.Remove(EndOf).Remove(0, firstKuoJianhao + 1);
                //判断是否相包含相同的项,是的话查出其中的下标
                if (_innerXml.Contains(FirstOfThisNode + " ") || _innerXml.Contains(FirstOfThisNode + ">"))
                {
                    int i = 0;
                    int next;
                    while (CountOpenTags(_innerXml, FirstOfThisNode) > i
                        && (next = xaml.IndexOf(EndOfThisNode, EndOf + EndOfThisNode.Length - 1)) >= 0)
                    {
                        EndOf = next;
                        _innerXml = xaml.Remove(EndOf).Remove(0, firstKuoJianhao + 1);
                        i++;
                    }
                }
                //解决判断节点是否有内容的问题
                if (!_innerXml.Contains("<") && !_innerXml.Contains(">"))
                {
                    roomNode.InnerText = _innerXml;
                }
                else if (_innerXml.Contains("<") && _innerXml.Contains(">"))
                {
                    int Begin = _innerXml.IndexOf("<");
                    if (Begin != 0)
                    {
                        _innerXml = _innerXml.Remove(0, Begin);
                    }
                    int End = 0;
                    for (int i = _innerXml.Length - 1; i > 0; i--)
                    {
                        if (_innerXml[i] == '>')
                        {
                            End = i;
                            break;
                        }
                    }
                    if (End != _innerXml.Length - 1)
                    {
                        roomNode.InnerXml = _innerXml.Remove(End + 1);
                        roomNode.InnerText = _innerXml.Remove(0, End + 1);
                    }
                    else
                    {
                        roomNode.InnerXml = _innerXml;
                    }
                }
                // The next node starts right after this node's closing tag.
                EndOfNodeIndex = EndOf + EndOfThisNode.Length;
            }
            return roomNode;
        }

        /// <summary>
        /// Counts places where open is followed by a space or '&gt;' and the next '&gt;' is not
        /// preceded by '/', so &lt;b x/&gt; is skipped, &lt;b&gt; and &lt;b x&gt; are counted, and
        /// &lt;bc&gt; is not a match for &lt;b.
        /// </summary>
        private static int CountOpenTags(string text, string open)
        {
            int count = 0;
            for (int k = text.IndexOf(open, StringComparison.Ordinal); k >= 0; k = text.IndexOf(open, k + 1, StringComparison.Ordinal))
            {
                int after = k + open.Length;
                int close = text.IndexOf('>', after);
                if (after < text.Length && (text[after] == ' ' || text[after] == '>') && close > 0 && text[close - 1] != '/')
                    count++;
            }
            return count;
        }

        /// <summary>
        /// 获取Xaml节点集
        /// </summary>
        /// <param name="xaml">节点集</param>
        /// <param name="startIndex">开始下标</param>
        /// <returns>Xaml语言节点集集合</returns>
        public List<xamlNode> GetNodes(string xaml, int startIndex)
        {
            List<xamlNode> Nodes = new List<xamlNode>();
            int EndOfLast = 0;
            // Text that is null or two characters or shorter yields an empty list; otherwise
            // GetNode is called repeatedly from where the previous node ended until at most one
            // character remains.
            if (xaml != null && xaml.Length > 2)
            {
                for (int i = 0; ; i++)
                {
                    if (EndOfLast > xaml.Length - 2)
                        break;
                    Nodes.Add(GetNode(xaml, EndOfLast, out EndOfLast));
                }
            }
            //是否包含节点
            foreach (xamlNode node in Nodes)
            {
                // A node whose InnerXml contains both '<' and '>' is parsed again, and the result
                // replaces its ChildNodes.
                if (node.InnerXml != null && node.InnerXml.Contains("<") && node.InnerXml.Contains(">"))
                {
                    node.ChildNodes = this.GetNodes(node.InnerXml, 0);
                }
            }
            return Nodes;
        }

        #region 属性、方法

        /// <summary>
        /// Holds the last result of TrunXamlToNodes.
        /// </summary>
        private List<xamlNode> _Nodes;
        #endregion

        /// <summary>
        /// 获取节点属性集
        /// </summary>
        /// <param name="node">Xaml节点</param>
        /// <param name="AttributeContent">属性集string源</param>
        public void getAttribute(xamlNode node, string AttributeContent)
        {
            // Parses one name="value" pair and recurses on the remaining text, so a="1" b="2" adds
            // a and then b. The name is everything before the first '=', trimmed.
            AttributeContent = AttributeContent.Trim();
            xamlAttribute roomAttribute = new xamlAttribute();
            int Equal = 0;
            for (; Equal < AttributeContent.Length; Equal++)
            {
                if (AttributeContent[Equal] == '=')
                {
                    roomAttribute.AttributeName = roomAttribute.AttributeName.Trim();
                    Equal++;
                    break;
                }
                else
                    roomAttribute.AttributeName += AttributeContent[Equal];
            }
            //"号判断
            bool First = false;
            int Index = 0;
            // Only double quotes delimit a value; when fewer than two remain, nothing is added and
            // the recursion stops.
            for (; Equal < AttributeContent.Length; Equal++)
            {
                if (AttributeContent[Equal] == '"')
                {
                    if (First == false)
                    {
                        First = true;
                        Index = Equal;
                    }
                    else
                    {
                        // The attribute is added before the recursive call, so attributes keep
                        // source order; the quote removal afterwards changes the same, already
                        // added object.
                        roomAttribute.AttributeValue = AttributeContent.Remove(Equal).Remove(0, Index + 1);
                        node.Attributes.Add(roomAttribute);
                        getAttribute(node, AttributeContent.Remove(0, Equal + 1));
                        roomAttribute.AttributeValue = roomAttribute.AttributeValue.Replace("\"", "");
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 根据属性集查找节点
        /// </summary>
        /// <param name="Nodes">节点集</param>
        /// <param name="AttributeValue">对应的属性</param>
        /// <returns>节点</returns>
        public xamlNode FindNodeByContainAttributeValue(List<xamlNode> Nodes, string AttributeValue)
        {
            // Pre-order search: a node is tested before its children, and the first node with any
            // attribute value containing the text as a substring wins, so a search for "Picture1"
            // also matches "Picture10".
            if (Nodes == null)
            {
                return null;
            }
            foreach (xamlNode node in Nodes)
            {
                bool Had = false;
                foreach (xamlAttribute attr in node.Attributes)
                {
                    if (attr.AttributeValue.Contains(AttributeValue))
                    {
                        Had = true;
                    }
                }
                if (Had == false)
                {
                    xamlNode reNode = FindNodeByContainAttributeValue(node.ChildNodes, AttributeValue);
                    if (reNode != null)
                    {
                        return reNode;
                    }
                    else
                    {
                        continue;
                    }
                }
                else
                    return node;
            }
            return null;
        }

        /// <summary>
        /// 根据节点名称查找节点
        /// </summary>
        /// <param name="Nodes">Xaml节点集</param>
        /// <param name="NodeName">节点名称</param>
        /// <returns>节点</returns>
        public xamlNode FindNodeByName(List<xamlNode> Nodes, string NodeName)
        {
            // Same pre-order search, comparing names exactly and case-sensitively; a null list or
            // no match anywhere gives null.
            if (Nodes == null)
            {
                return null;
            }
            foreach (xamlNode node in Nodes)
            {
                if (node.Name == NodeName)
                    return node;
                else
                {
                    xamlNode reNode = FindNodeByName(node.ChildNodes, NodeName);
                    if (reNode != null)
                    {
                        return reNode;
                    }
                    else
                    {
                        continue;
                    }
                }
            }
            return null;
        }

    }

    /// <summary>
    /// 节点
    /// </summary>
    public class xamlNode
    {
        /// <summary>
        /// 节点名称
        /// </summary>
        public String Name;

        /// <summary>
        /// 节点内部字体信息
        /// </summary>
        public String InnerText;

        /// <summary>
        /// 节点内部信息
        /// </summary>
        public String InnerXml;

        /// <summary>
        /// 节点属性集
        /// </summary>
        public List<xamlAttribute> Attributes = new List<xamlAttribute>();

        /// <summary>
        /// 子节点集
        /// </summary>
        public List<xamlNode> ChildNodes = new List<xamlNode>();

        /// <summary>
        /// 是否有闭合元素
        /// </summary>
        public bool hadEnd = true;

    }

    /// <summary>
    /// Xaml节点属性
    /// </summary>
    public class xamlAttribute
    {
        /// <summary>
        /// 属性名称
        /// </summary>
        public String AttributeName;

        /// <summary>
        /// 属性值
        /// </summary>
        public String AttributeValue;
    }
}
