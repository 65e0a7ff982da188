/*
 * Rebuilds the visible text from a marked template by cutting out every character range given by a
 * DI element (attributes S and E) in an XML fragment, and keeps the text between and after those
 * ranges. Both overloads load the XML into an XmlDocument, replace it with the string returned by
 * m_strSortXML, then stream it with an XmlTextReader. The second overload also walks a
 * superscript/subscript array, trimming each entry's value and shifting its index so it still
 * lines up with the shortened text. The outer partial class also holds the Win32 rich edit range
 * structures and a yes/no enum.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Resources;
using System.Xml;
using com.obsania.Utility;
using jalmeDor;

namespace jalmeDor.Pub.CustomForm.Gui
{
    public partial class ctlRichTextBox_DS : jalmeDor.Base.Control.ctlRichTextBox, infPublicFuntion
    {
        /// <summary>
        /// 将xml转换为标记模板
        /// </summary>
        public partial class clsXmlTool
        {
            /// <summary>
            /// 不能换行头标点图片
            /// </summary>
            public static string m_strNotBeginPunctuation = ",.;:>)?%，。；：？）》’”、％℃]}" + @"/\";
            /// <summary>
            /// 不能换行尾标点图片
            /// </summary>
            public static string m_strNotEndPunctuation = "<(（《“‘[{";

            #region 得到真正显示区域文本
            /// <summary>
            /// 通过标记模板，得到真正显示区域文本
            /// </summary>
            /// <param name="p_strText">标记模板</param>
            /// <param name="p_strXml">xml文本</param>
            /// <returns>真正显示区域文本</returns>
            public static string s_strGetRightText(string p_strText, string p_strXml)
            {
                // strbRight collects the kept segments; intStart is the first position in
                // p_strText not yet copied or skipped.
                System.Text.StringBuilder strbRight = new System.Text.StringBuilder();
                int intStart = 0;
                try
                {
                    if (!string.IsNullOrEmpty(p_strXml))
                    {
                        System.Xml.XmlDocument xmlDocInfo = new System.Xml.XmlDocument();
                        // No resolver is set, so loading never fetches external DTDs or entities.
                        xmlDocInfo.XmlResolver = null;
                        xmlDocInfo.LoadXml(p_strXml);
                        // From here on the string returned by m_strSortXML is what gets read, not
                        // the caller's original XML.
                        p_strXml = m_strSortXML(xmlDocInfo);
                    }

                    System.Xml.XmlParserContext context = new XmlParserContext(null, null, null, System.Xml.XmlSpace.None, System.Text.Encoding.Unicode);
                    // Reading as an Element fragment lets several top-level DI elements sit side
                    // by side without a single root.
                    System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(p_strXml, System.Xml.XmlNodeType.Element, context);
                    reader.XmlResolver = null;
                    reader.WhitespaceHandling = System.Xml.WhitespaceHandling.None;
                    while (reader.Read())
                    {
                        switch (reader.NodeType)
                        {
                            case System.Xml.XmlNodeType.Element:
                                switch (reader.Name)
                                {
                                    case "DI":
                                        // S and E are inclusive positions in the original text;
                                        // with "abcdefgh" and S=2, E=4, "ab" is appended, intStart
                                        // becomes 5, and the tail adds "fgh", giving "abfgh".
                                        int intStart2 = int.Parse(reader.GetAttribute("S"));
                                        int intEnd = int.Parse(reader.GetAttribute("E"));
                                        // DI ranges must come in ascending order with S at or
                                        // after intStart; otherwise the length goes negative,
                                        // Substring throws, and the catch returns "".
                                        strbRight.Append(p_strText.Substring(intStart, intStart2 - intStart));
                                        // This simply sets intStart to E + 1.
                                        intStart += intEnd - intStart + 1;
                                        break;

                                }
                                break;
                        }
                    }
                }
                catch
                {
                    // Malformed XML, a missing S or E attribute, or an out-of-range range all end
                    // here, and any partly built text is discarded.
                    return "";
                }
                // intStart can only be negative here if some E was below -1.
                if (intStart < 0)
                {
                    intStart = 0;
                }
                // When the last range runs past the end of the text, intStart exceeds the length
                // and no tail is added.
                if (intStart <= p_strText.Length)
                {
                    strbRight.Append(p_strText.Substring(intStart, p_strText.Length - intStart));
                }
                return strbRight.ToString();
            }
            /// <summary>
            /// 通过标记模板，得到真正显示区域文本
            /// </summary>
            /// <param name="p_strText">标记模板</param>
            /// <param name="p_strXml">xml文本</param>
            /// <param name="p_objSuperSubScriptArr">上标和下标XML保存</param>
            /// <returns>真正显示区域文本</returns>
            public static string s_strGetRightText(string p_strText, string p_strXml, ref clsSuperSubScript[] p_objSuperSubScriptArr)
            {
                System.Text.StringBuilder strbRight = new System.Text.StringBuilder();
                int intStart = 0;
                try
                {
                    if (!string.IsNullOrEmpty(p_strXml))
                    {
                        System.Xml.XmlDocument xmlDocInfo = new System.Xml.XmlDocument();
                        xmlDocInfo.XmlResolver = null;
                        xmlDocInfo.LoadXml(p_strXml);
                        p_strXml = m_strSortXML(xmlDocInfo);
                    }

                    System.Xml.XmlParserContext context = new XmlParserContext(null, null, null, System.Xml.XmlSpace.None, System.Text.Encoding.Unicode);
                    System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(p_strXml, System.Xml.XmlNodeType.Element, context);
                    reader.XmlResolver = null;
                    reader.WhitespaceHandling = System.Xml.WhitespaceHandling.None;
                    // Indices and lengths are copied before any DI is applied, so every comparison
                    // stays in original-text positions while m_intIndex and m_strValue change
                    // cumulatively.
                    int[] intvalueLengthArr = new int[p_objSuperSubScriptArr.Length];
                    int[] intIndexArr = new int[p_objSuperSubScriptArr.Length];
                    for (int i = 0; i < p_objSuperSubScriptArr.Length; i++)
                    {
                        intIndexArr[i] = p_objSuperSubScriptArr[i].m_intIndex;
                        intvalueLengthArr[i] = p_objSuperSubScriptArr[i].m_strValue.Length;
                    }
                    while (reader.Read())
                    {
                        switch (reader.NodeType)
                        {
                            case System.Xml.XmlNodeType.Element:
                                switch (reader.Name)
                                {
                                    case "DI":
                                        int intStart2 = int.Parse(reader.GetAttribute("S"));
                                        int intEnd = int.Parse(reader.GetAttribute("E"));
                                        strbRight.Append(p_strText.Substring(intStart, intStart2 - intStart));
                                        for (int i = 0; i < p_objSuperSubScriptArr.Length; i++)
                                        {
                                            // A null value means an earlier DI already removed the
                                            // whole entry.
                                            if (p_objSuperSubScriptArr[i].m_strValue == null)
                                            {
                                                continue;
                                            }
                                            #region 上下标索引发生变化处理
                                            //选中区域包含上下标
                                            if (intStart2 <= intIndexArr[i] && intIndexArr[i] <= intEnd)
                                            {
                                                // Deletion covers the entry's start: with index 5
                                                // and length 4 (positions 5 to 8) and S=3, E=6, two
                                                // characters go and the last two are kept; if E
                                                // reaches 8 or beyond, the entry is cleared.
                                                if (intEnd - intIndexArr[i] + 1 >= intvalueLengthArr[i])
                                                {
                                                    p_objSuperSubScriptArr[i].m_strValue = null;
                                                }
                                                else
                                                {
                                                    p_objSuperSubScriptArr[i].m_strValue = p_objSuperSubScriptArr[i].m_strValue.Substring(intEnd - intIndexArr[i] + 1);
                                                }
                                            }
                                            else if (intIndexArr[i] < intStart2 && intStart2 <= intIndexArr[i] + intvalueLengthArr[i] - 1)
                                            {
                                                // Deletion starts inside the entry and runs to or
                                                // past its end: with index 5, length 4, S=7, E=10,
                                                // it keeps 4 - (5 + 4 - 7) = 2 characters.
                                                if (intEnd >= intIndexArr[i] + intvalueLengthArr[i] - 1)
                                                {
                                                    p_objSuperSubScriptArr[i].m_strValue = p_objSuperSubScriptArr[i].m_strValue.Substring(0, p_objSuperSubScriptArr[i].m_strValue.Length - (intIndexArr[i] + intvalueLengthArr[i] - intStart2));
                                                }
                                                else
                                                {
                                                    // Deletion lies strictly inside the entry;
                                                    // subtracting the length already lost to earlier
                                                    // ranges turns the original offset into one for the
                                                    // current value, so index 5, length 4, S=6, E=7
                                                    // gives Remove(1, 2).
                                                    p_objSuperSubScriptArr[i].m_strValue = p_objSuperSubScriptArr[i].m_strValue.Remove(intStart2 - intIndexArr[i] - (intvalueLengthArr[i] - p_objSuperSubScriptArr[i].m_strValue.Length), intEnd - intStart2 + 1);
                                                }
                                            }
                                            // Entries after S move left: by the whole range (E - S
                                            // + 1) when it ends before them, or by index - S when
                                            // it overlaps their start, so index 5 with S=3, E=6
                                            // becomes 3.
                                            if (intStart2 < intIndexArr[i])
                                            {
                                                if (intEnd < intIndexArr[i])
                                                {
                                                    p_objSuperSubScriptArr[i].m_intIndex -= (intEnd - intStart2 + 1);
                                                }
                                                else
                                                {
                                                    p_objSuperSubScriptArr[i].m_intIndex -= (intIndexArr[i] - intStart2);
                                                }
                                            }
                                            #endregion
                                        }
                                        intStart += intEnd - intStart + 1;
                                        break;

                                }
                                break;
                        }
                    }
                }
                catch
                {
                    // On failure the original text comes back unchanged, but array entries already
                    // adjusted before the exception stay adjusted; a null array also lands here,
                    // and so does any entry whose value is null on entry, because its Length is
                    // read before the loop.
                    return p_strText;
                }
                // Unlike the first overload, there is no clamp on a negative intStart here.
                if ((p_strText.Length < intStart) == false)
                {
                    strbRight.Append(p_strText.Substring(intStart, p_strText.Length - intStart));
                }
                return strbRight.ToString();
            }
            #endregion
        }

        /// <summary>
        /// 字符范围
        /// </summary>
        private struct CHARRANGE
        {
            /// <summary>
            /// Matches the Win32 rich edit CHARRANGE, where cpMin is the first character position
            /// and cpMax the end, with -1 meaning to the end of the text.
            /// </summary>
            public int cpMin;
            public int cpMax;
        }

        /// <summary>
        /// 打印格式化区域
        /// </summary>
        private struct FORMATRANGE
        {
            /// <summary>
            /// Field order follows the Win32 FORMATRANGE: hdc is the device drawn to, hdcTarget the
            /// device formatted for, and rc and rcPage are measured in twips.
            /// </summary>
            public IntPtr hdc;
            public IntPtr hdcTarget;
            public RECT rc;
            public RECT rcPage;
            public CHARRANGE chrg;
        }

        /// <summary>
        /// 矩形区域
        /// </summary>
        private struct RECT
        {
            /// <summary>
            /// Sequential layout in Win32 RECT order, so the fields must not be reordered.
            /// </summary>
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        /// <summary>
        /// 是否
        /// </summary>
        public enum enmBool
        {
            /// <summary>
            /// Yes maps to 0 and no to 1, so any conversion to int or bool must not assume 1 means
            /// true.
            /// </summary>
            是 = 0,
            否 = 1,
        }
    }
}
