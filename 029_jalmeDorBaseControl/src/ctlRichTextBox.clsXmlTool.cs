using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Xml;

namespace jalmeDor.Base.Control
{
    public partial class ctlRichTextBox
    {
        /// <summary>
        /// 修订痕迹XML的读写工具. XML的形式:
        /// &lt;r&gt;&lt;D&gt;&lt;DI S E C D N I T/&gt;...&lt;/D&gt;&lt;U&gt;&lt;UI D N S M C/&gt;...&lt;CI S E Q/&gt;...&lt;/U&gt;&lt;SS&gt;&lt;SuperSubScript Index CharOffset Value/&gt;...&lt;/SS&gt;&lt;/r&gt;
        /// DI为删除线(已删除)文本, UI为书写者, CI为各书写者写的文本段(Q为书写者序号), 位置都从0起且含终点.
        /// </summary>
        public class clsXmlTool
        {
            private const string c_strDateFormat = "yyyy-MM-dd HH:mm:ss";

            /// <summary>
            /// 不能放在行首的标点
            /// </summary>
            private const string c_strNotBeginPunctuation = ",.;:>)?%，。；：？）》’”、％℃]}" + @"/\";

            #region 解析
            private static int s_intAttr(XmlNode p_objNode, string p_strName, int p_intDefault)
            {
                XmlAttribute attr = p_objNode.Attributes[p_strName];
                int intValue;
                if (attr != null && int.TryParse(attr.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out intValue))
                {
                    return intValue;
                }
                return p_intDefault;
            }

            private static string s_strAttr(XmlNode p_objNode, string p_strName)
            {
                XmlAttribute attr = p_objNode.Attributes[p_strName];
                return attr == null ? string.Empty : attr.Value;
            }

            private static DateTime s_dtmAttr(XmlNode p_objNode, string p_strName)
            {
                DateTime dtmValue;
                string strValue = s_strAttr(p_objNode, p_strName);
                if (DateTime.TryParseExact(strValue, c_strDateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtmValue)
                    || DateTime.TryParse(strValue, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtmValue))
                {
                    return dtmValue;
                }
                return DateTime.MinValue;
            }

            /// <summary>
            /// 解析XML描述, 空串或无法解析时返回空的描述
            /// </summary>
            internal static clsXMLInfos s_objGetXMLInfo(string p_strXml)
            {
                clsXMLInfos objInfo = new clsXMLInfos();
                if (string.IsNullOrEmpty(p_strXml) || p_strXml.Trim().Length == 0)
                {
                    return objInfo;
                }
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                try
                {
                    doc.LoadXml(p_strXml);
                }
                catch (XmlException)
                {
                    return objInfo;
                }
                int intLength = 0;
                List<clsModifyUserInfo> lstUser = new List<clsModifyUserInfo>();
                Dictionary<int, clsModifyUserInfo> dicUser = new Dictionary<int, clsModifyUserInfo>();
                foreach (XmlNode node in doc.SelectNodes("//UI"))
                {
                    clsModifyUserInfo objUser = new clsModifyUserInfo();
                    objUser.m_strUserID = s_strAttr(node, "D");
                    objUser.m_strUserName = s_strAttr(node, "N");
                    objUser.m_intUserSequence = s_intAttr(node, "S", lstUser.Count + 1);
                    objUser.m_dtmModifyDate = s_dtmAttr(node, "M");
                    objUser.m_clrText = Color.FromArgb(s_intAttr(node, "C", Color.Black.ToArgb()));
                    lstUser.Add(objUser);
                    dicUser[objUser.m_intUserSequence] = objUser;
                }
                List<clsUserContentInfo> lstCI = new List<clsUserContentInfo>();
                foreach (XmlNode node in doc.SelectNodes("//CI"))
                {
                    clsUserContentInfo objCI = new clsUserContentInfo();
                    objCI.m_intStartIndex = s_intAttr(node, "S", 0);
                    objCI.m_intEndIndex = s_intAttr(node, "E", -1);
                    dicUser.TryGetValue(s_intAttr(node, "Q", 1), out objCI.objUserInfo);
                    lstCI.Add(objCI);
                    intLength = Math.Max(intLength, objCI.m_intEndIndex + 1);
                }
                List<clsDSTInfo> lstDST = new List<clsDSTInfo>();
                foreach (XmlNode node in doc.SelectNodes("//DI"))
                {
                    clsDSTInfo objDST = new clsDSTInfo();
                    objDST.m_intStartIndex = s_intAttr(node, "S", 0);
                    objDST.m_intEndIndex = s_intAttr(node, "E", -1);
                    objDST.m_clrDST = Color.FromArgb(s_intAttr(node, "C", Color.Red.ToArgb()));
                    objDST.m_strUserID = s_strAttr(node, "D");
                    objDST.m_strUserName = s_strAttr(node, "N");
                    objDST.m_intUserSequence = s_intAttr(node, "I", 0);
                    objDST.m_dtmDeleteTime = s_dtmAttr(node, "T");
                    lstDST.Add(objDST);
                    intLength = Math.Max(intLength, objDST.m_intEndIndex + 1);
                }
                List<clsSuperSubScript> lstScript = new List<clsSuperSubScript>();
                foreach (XmlNode node in doc.SelectNodes("//SuperSubScript"))
                {
                    clsSuperSubScript objScript = new clsSuperSubScript();
                    objScript.m_intIndex = s_intAttr(node, "Index", 0);
                    objScript.m_intCharOffset = s_intAttr(node, "CharOffset", 0);
                    objScript.m_strValue = s_strAttr(node, "Value");
                    lstScript.Add(objScript);
                    intLength = Math.Max(intLength, objScript.m_intIndex + objScript.m_strValue.Length);
                }
                objInfo.m_objUserInfo = lstUser.ToArray();
                objInfo.m_objCIArr = lstCI.ToArray();
                objInfo.m_objDSTArr = lstDST.ToArray();
                objInfo.m_objScripts = lstScript.ToArray();
                objInfo.m_intTextLenght = intLength;
                return objInfo;
            }

            /// <summary>
            /// 按XML描述得到每个字符的书写者、删除线和上下标. 没有书写者的字符归到序号最小的书写者,
            /// 描述里没有书写者时归到p_objBaseUser
            /// </summary>
            internal static clsCharInfo[] s_objGetCharInfos(int p_intLength, clsXMLInfos p_objInfo, clsModifyUserInfo p_objBaseUser)
            {
                clsModifyUserInfo objDefault = p_objBaseUser;
                foreach (clsModifyUserInfo objUser in p_objInfo.m_objUserInfo)
                {
                    if (objDefault == p_objBaseUser || objUser.m_intUserSequence < objDefault.m_intUserSequence)
                    {
                        objDefault = objUser;
                    }
                }
                clsModifyUserInfo[] arrUser = new clsModifyUserInfo[p_intLength];
                clsDSTInfo[] arrDST = new clsDSTInfo[p_intLength];
                int[] arrOffset = new int[p_intLength];
                foreach (clsUserContentInfo objCI in p_objInfo.m_objCIArr)
                {
                    for (int i = Math.Max(0, objCI.m_intStartIndex); i <= objCI.m_intEndIndex && i < p_intLength; i++)
                    {
                        arrUser[i] = objCI.objUserInfo;
                    }
                }
                foreach (clsDSTInfo objDST in p_objInfo.m_objDSTArr)
                {
                    for (int i = Math.Max(0, objDST.m_intStartIndex); i <= objDST.m_intEndIndex && i < p_intLength; i++)
                    {
                        arrDST[i] = objDST;
                    }
                }
                foreach (clsSuperSubScript objScript in p_objInfo.m_objScripts)
                {
                    int intLen = objScript.m_strValue == null ? 0 : objScript.m_strValue.Length;
                    for (int i = Math.Max(0, objScript.m_intIndex); i < objScript.m_intIndex + intLen && i < p_intLength; i++)
                    {
                        arrOffset[i] = objScript.m_intCharOffset;
                    }
                }
                clsCharInfo[] arrChars = new clsCharInfo[p_intLength];
                for (int i = 0; i < p_intLength; i++)
                {
                    arrChars[i] = new clsCharInfo(arrUser[i] ?? objDefault, arrDST[i], arrOffset[i]);
                }
                return arrChars;
            }
            #endregion

            #region 生成
            /// <summary>
            /// 由各描述生成XML
            /// </summary>
            internal static string s_strGetXmlFromInfo(IList<clsDSTInfo> p_objDSTList, IList<clsModifyUserInfo> p_objUserList,
                IList<clsUserContentInfo> p_objCIList, IList<clsSuperSubScript> p_objScriptList)
            {
                StringBuilder sb = new StringBuilder();
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.OmitXmlDeclaration = true;
                using (XmlWriter writer = XmlWriter.Create(sb, settings))
                {
                    writer.WriteStartElement("r");
                    writer.WriteStartElement("D");
                    foreach (clsDSTInfo objDST in p_objDSTList)
                    {
                        writer.WriteStartElement("DI");
                        writer.WriteAttributeString("S", objDST.m_intStartIndex.ToString(CultureInfo.InvariantCulture));
                        writer.WriteAttributeString("E", objDST.m_intEndIndex.ToString(CultureInfo.InvariantCulture));
                        writer.WriteAttributeString("C", objDST.m_clrDST.ToArgb().ToString(CultureInfo.InvariantCulture));
                        writer.WriteAttributeString("D", objDST.m_strUserID ?? string.Empty);
                        writer.WriteAttributeString("N", objDST.m_strUserName ?? string.Empty);
                        writer.WriteAttributeString("I", objDST.m_intUserSequence.ToString(CultureInfo.InvariantCulture));
                        writer.WriteAttributeString("T", objDST.m_dtmDeleteTime.ToString(c_strDateFormat, CultureInfo.InvariantCulture));
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                    writer.WriteStartElement("U");
                    foreach (clsModifyUserInfo objUser in p_objUserList)
                    {
                        writer.WriteStartElement("UI");
                        writer.WriteAttributeString("D", objUser.m_strUserID ?? string.Empty);
                        writer.WriteAttributeString("N", objUser.m_strUserName ?? string.Empty);
                        writer.WriteAttributeString("S", objUser.m_intUserSequence.ToString(CultureInfo.InvariantCulture));
                        writer.WriteAttributeString("M", objUser.m_dtmModifyDate.ToString(c_strDateFormat, CultureInfo.InvariantCulture));
                        writer.WriteAttributeString("C", objUser.m_clrText.ToArgb().ToString(CultureInfo.InvariantCulture));
                        writer.WriteEndElement();
                    }
                    foreach (clsUserContentInfo objCI in p_objCIList)
                    {
                        writer.WriteStartElement("CI");
                        writer.WriteAttributeString("S", objCI.m_intStartIndex.ToString(CultureInfo.InvariantCulture));
                        writer.WriteAttributeString("E", objCI.m_intEndIndex.ToString(CultureInfo.InvariantCulture));
                        writer.WriteAttributeString("Q", (objCI.objUserInfo == null ? 1 : objCI.objUserInfo.m_intUserSequence).ToString(CultureInfo.InvariantCulture));
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                    writer.WriteStartElement("SS");
                    foreach (clsSuperSubScript objScript in p_objScriptList)
                    {
                        writer.WriteStartElement("SuperSubScript");
                        writer.WriteAttributeString("Index", objScript.m_intIndex.ToString(CultureInfo.InvariantCulture));
                        writer.WriteAttributeString("CharOffset", objScript.m_intCharOffset.ToString(CultureInfo.InvariantCulture));
                        writer.WriteAttributeString("Value", objScript.m_strValue ?? string.Empty);
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }
                return sb.ToString();
            }

            /// <summary>
            /// 由每个字符的信息生成XML. p_objScripts为空时上下标从p_strText与字符偏移得出
            /// </summary>
            internal static string s_strGetXmlFromChars(string p_strText, IList<clsCharInfo> p_objChars, IList<clsSuperSubScript> p_objScripts)
            {
                List<clsModifyUserInfo> lstUser = new List<clsModifyUserInfo>();
                List<clsUserContentInfo> lstCI = new List<clsUserContentInfo>();
                List<clsDSTInfo> lstDST = new List<clsDSTInfo>();
                List<clsSuperSubScript> lstScript = new List<clsSuperSubScript>();
                for (int i = 0; i < p_objChars.Count; i++)
                {
                    clsCharInfo objChar = p_objChars[i];
                    if (objChar.m_objUser != null)
                    {
                        if (!lstUser.Contains(objChar.m_objUser))
                        {
                            lstUser.Add(objChar.m_objUser);
                        }
                        if (lstCI.Count > 0 && lstCI[lstCI.Count - 1].objUserInfo == objChar.m_objUser && lstCI[lstCI.Count - 1].m_intEndIndex == i - 1)
                        {
                            lstCI[lstCI.Count - 1].m_intEndIndex = i;
                        }
                        else
                        {
                            clsUserContentInfo objCI = new clsUserContentInfo();
                            objCI.m_intStartIndex = objCI.m_intEndIndex = i;
                            objCI.objUserInfo = objChar.m_objUser;
                            lstCI.Add(objCI);
                        }
                    }
                    if (objChar.m_objDST != null)
                    {
                        clsDSTInfo objLast = lstDST.Count > 0 ? lstDST[lstDST.Count - 1] : null;
                        if (objLast != null && objLast.m_intEndIndex == i - 1 && s_blnSameDST(objLast, objChar.m_objDST))
                        {
                            objLast.m_intEndIndex = i;
                        }
                        else
                        {
                            clsDSTInfo objDST = s_objCopyDST(objChar.m_objDST);
                            objDST.m_intStartIndex = objDST.m_intEndIndex = i;
                            lstDST.Add(objDST);
                        }
                    }
                    if (p_objScripts == null && objChar.m_intCharOffset != 0 && p_strText != null && i < p_strText.Length)
                    {
                        clsSuperSubScript objLast = lstScript.Count > 0 ? lstScript[lstScript.Count - 1] : new clsSuperSubScript();
                        if (lstScript.Count > 0 && objLast.m_intCharOffset == objChar.m_intCharOffset && objLast.m_intIndex + objLast.m_strValue.Length == i)
                        {
                            objLast.m_strValue += p_strText[i];
                            lstScript[lstScript.Count - 1] = objLast;
                        }
                        else
                        {
                            clsSuperSubScript objScript = new clsSuperSubScript();
                            objScript.m_intIndex = i;
                            objScript.m_intCharOffset = objChar.m_intCharOffset;
                            objScript.m_strValue = p_strText[i].ToString();
                            lstScript.Add(objScript);
                        }
                    }
                }
                // 合并来的书写者可能序号重复: 按书写时间重新编号
                if (s_blnHasDuplicateSequence(lstUser))
                {
                    List<clsModifyUserInfo> lstSorted = new List<clsModifyUserInfo>(lstUser);
                    lstSorted.Sort(delegate (clsModifyUserInfo a, clsModifyUserInfo b)
                    {
                        int intResult = a.m_dtmModifyDate.CompareTo(b.m_dtmModifyDate);
                        return intResult != 0 ? intResult : a.m_intUserSequence.CompareTo(b.m_intUserSequence);
                    });
                    Dictionary<clsModifyUserInfo, clsModifyUserInfo> dicNew = new Dictionary<clsModifyUserInfo, clsModifyUserInfo>();
                    for (int i = 0; i < lstSorted.Count; i++)
                    {
                        clsModifyUserInfo objNew = s_objCopyUser(lstSorted[i]);
                        objNew.m_intUserSequence = i + 1;
                        dicNew[lstSorted[i]] = objNew;
                    }
                    for (int i = 0; i < lstUser.Count; i++) lstUser[i] = dicNew[lstUser[i]];
                    foreach (clsUserContentInfo objCI in lstCI) objCI.objUserInfo = dicNew[objCI.objUserInfo];
                }
                lstUser.Sort(delegate (clsModifyUserInfo a, clsModifyUserInfo b) { return a.m_intUserSequence.CompareTo(b.m_intUserSequence); });
                return s_strGetXmlFromInfo(lstDST, lstUser, lstCI, p_objScripts ?? lstScript);
            }

            private static bool s_blnHasDuplicateSequence(List<clsModifyUserInfo> p_lstUser)
            {
                Dictionary<int, bool> dicSeq = new Dictionary<int, bool>();
                foreach (clsModifyUserInfo objUser in p_lstUser)
                {
                    if (dicSeq.ContainsKey(objUser.m_intUserSequence)) return true;
                    dicSeq[objUser.m_intUserSequence] = true;
                }
                return false;
            }

            private static bool s_blnSameDST(clsDSTInfo a, clsDSTInfo b)
            {
                return a.m_strUserID == b.m_strUserID && a.m_intUserSequence == b.m_intUserSequence
                    && a.m_dtmDeleteTime == b.m_dtmDeleteTime && a.m_clrDST.ToArgb() == b.m_clrDST.ToArgb();
            }

            internal static clsDSTInfo s_objCopyDST(clsDSTInfo p_objDST)
            {
                clsDSTInfo objDST = new clsDSTInfo();
                objDST.m_intStartIndex = p_objDST.m_intStartIndex;
                objDST.m_intEndIndex = p_objDST.m_intEndIndex;
                objDST.m_clrDST = p_objDST.m_clrDST;
                objDST.m_strUserID = p_objDST.m_strUserID;
                objDST.m_strUserName = p_objDST.m_strUserName;
                objDST.m_intUserSequence = p_objDST.m_intUserSequence;
                objDST.m_dtmDeleteTime = p_objDST.m_dtmDeleteTime;
                return objDST;
            }

            internal static clsModifyUserInfo s_objCopyUser(clsModifyUserInfo p_objUser)
            {
                clsModifyUserInfo objUser = new clsModifyUserInfo();
                objUser.m_strUserID = p_objUser.m_strUserID;
                objUser.m_strUserName = p_objUser.m_strUserName;
                objUser.m_intUserSequence = p_objUser.m_intUserSequence;
                objUser.m_dtmModifyDate = p_objUser.m_dtmModifyDate;
                objUser.m_clrText = p_objUser.m_clrText;
                return objUser;
            }

            /// <summary>
            /// 整段文本被某用户删除(全部加删除线)的XML描述, 删除时间为当前时间
            /// </summary>
            public static string s_strMakeDSTXml(string p_strText, string p_strUserID, string p_strUserName, Color p_clrDST, Color p_clrText)
            {
                DateTime dtmNow = DateTime.Parse(DateTime.Now.ToString(c_strDateFormat, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                int intLength = p_strText == null ? 0 : p_strText.Length;
                clsModifyUserInfo objUser = new clsModifyUserInfo();
                objUser.m_strUserID = p_strUserID ?? string.Empty;
                objUser.m_strUserName = p_strUserName ?? string.Empty;
                objUser.m_intUserSequence = 1;
                objUser.m_dtmModifyDate = dtmNow;
                objUser.m_clrText = p_clrText;
                clsDSTInfo objDST = new clsDSTInfo();
                objDST.m_intStartIndex = 0;
                objDST.m_intEndIndex = intLength - 1;
                objDST.m_clrDST = p_clrDST;
                objDST.m_strUserID = objUser.m_strUserID;
                objDST.m_strUserName = objUser.m_strUserName;
                objDST.m_intUserSequence = 1;
                objDST.m_dtmDeleteTime = dtmNow;
                clsUserContentInfo objCI = new clsUserContentInfo();
                objCI.m_intStartIndex = 0;
                objCI.m_intEndIndex = intLength - 1;
                objCI.objUserInfo = objUser;
                return s_strGetXmlFromInfo(intLength > 0 ? new clsDSTInfo[] { objDST } : new clsDSTInfo[0],
                    new clsModifyUserInfo[] { objUser }, new clsUserContentInfo[] { objCI }, new clsSuperSubScript[0]);
            }
            #endregion

            #region 文本
            /// <summary>
            /// 去掉删除线(已删除)部分后真正的文本
            /// </summary>
            public static string s_strGetRightText(string p_strText, string p_strXml)
            {
                if (string.IsNullOrEmpty(p_strText))
                {
                    return p_strText ?? string.Empty;
                }
                clsXMLInfos objInfo = s_objGetXMLInfo(p_strXml);
                if (objInfo.m_objDSTArr.Length == 0)
                {
                    return p_strText;
                }
                clsCharInfo[] arrChars = s_objGetCharInfos(p_strText.Length, objInfo, null);
                StringBuilder sb = new StringBuilder(p_strText.Length);
                for (int i = 0; i < p_strText.Length; i++)
                {
                    if (arrChars[i].m_objDST == null)
                    {
                        sb.Append(p_strText[i]);
                    }
                }
                return sb.ToString();
            }

            /// <summary>
            /// 去掉删除线部分, 得到真正的文本及其书写者和上下标的XML(不再有删除线描述)
            /// </summary>
            public static void s_strGetRightandSuper(string oldText, string oldXml, out string p_strNewText, out string p_strNewXml)
            {
                string strText = oldText ?? string.Empty;
                clsXMLInfos objInfo = s_objGetXMLInfo(oldXml);
                clsCharInfo[] arrChars = s_objGetCharInfos(strText.Length, objInfo, null);
                StringBuilder sb = new StringBuilder(strText.Length);
                List<clsCharInfo> lstChars = new List<clsCharInfo>();
                for (int i = 0; i < strText.Length; i++)
                {
                    if (arrChars[i].m_objDST == null)
                    {
                        sb.Append(strText[i]);
                        lstChars.Add(arrChars[i]);
                    }
                }
                p_strNewText = sb.ToString();
                p_strNewXml = s_strGetXmlFromChars(p_strNewText, lstChars, null);
            }

            /// <summary>
            /// 多段XML描述按顺序合并为一段(各段文本依次相接)
            /// </summary>
            public static string s_strCombineXml(string[] p_strXmlArr)
            {
                if (p_strXmlArr == null || p_strXmlArr.Length == 0)
                {
                    return string.Empty;
                }
                List<clsCharInfo> lstChars = new List<clsCharInfo>();
                List<clsSuperSubScript> lstScript = new List<clsSuperSubScript>();
                // 各段里同一书写者(ID、姓名、时间都相同)合为一个
                Dictionary<string, clsModifyUserInfo> dicUser = new Dictionary<string, clsModifyUserInfo>();
                foreach (string strXml in p_strXmlArr)
                {
                    clsXMLInfos objInfo = s_objGetXMLInfo(strXml);
                    int intOffset = lstChars.Count;
                    foreach (clsCharInfo objChar in s_objGetCharInfos(objInfo.m_intTextLenght, objInfo, null))
                    {
                        clsModifyUserInfo objUser = objChar.m_objUser;
                        if (objUser != null)
                        {
                            string strKey = objUser.m_strUserID + "\u0001" + objUser.m_strUserName + "\u0001" + objUser.m_dtmModifyDate.Ticks.ToString(CultureInfo.InvariantCulture);
                            clsModifyUserInfo objSame;
                            if (dicUser.TryGetValue(strKey, out objSame)) objUser = objSame;
                            else dicUser[strKey] = objUser;
                        }
                        lstChars.Add(new clsCharInfo(objUser, objChar.m_objDST, objChar.m_intCharOffset));
                    }
                    foreach (clsSuperSubScript objScript in objInfo.m_objScripts)
                    {
                        clsSuperSubScript objNew = objScript;
                        objNew.m_intIndex += intOffset;
                        lstScript.Add(objNew);
                    }
                }
                return s_strGetXmlFromChars(null, lstChars, lstScript);
            }
            #endregion

            #region 分行
            /// <summary>
            /// 按每行字节数(汉字算2个)把文本分行, 换行符留在行尾, 不能放在行首的标点并到上一行
            /// </summary>
            private static List<string> s_lstSplitByBytes(string p_strText, int p_intBytesPerLine)
            {
                List<string> lstLine = new List<string>();
                StringBuilder sbLine = new StringBuilder();
                int intBytes = 0;
                foreach (char c in p_strText)
                {
                    int intWidth = c < 128 ? 1 : 2;
                    if (c != '\n' && sbLine.Length > 0 && intBytes + intWidth > p_intBytesPerLine
                        && c_strNotBeginPunctuation.IndexOf(c) < 0)
                    {
                        lstLine.Add(sbLine.ToString());
                        sbLine.Length = 0;
                        intBytes = 0;
                    }
                    sbLine.Append(c);
                    intBytes += intWidth;
                    if (c == '\n')
                    {
                        lstLine.Add(sbLine.ToString());
                        sbLine.Length = 0;
                        intBytes = 0;
                    }
                }
                if (sbLine.Length > 0 || lstLine.Count == 0)
                {
                    lstLine.Add(sbLine.ToString());
                }
                return lstLine;
            }

            /// <summary>
            /// 按每行字节数把文本分行, 同时得到每行的XML描述(位置从行首算起)
            /// </summary>
            public static void m_mthSplitXmlByBytes(string p_strText, string p_strXml, int p_intBytesPerLine, out string[] p_strTextArr, out string[] p_strXmlArr)
            {
                if (string.IsNullOrEmpty(p_strText) || p_intBytesPerLine <= 0)
                {
                    p_strTextArr = new string[] { p_strText };
                    p_strXmlArr = new string[] { p_strXml };
                    return;
                }
                clsCharInfo[] arrChars = s_objGetCharInfos(p_strText.Length, s_objGetXMLInfo(p_strXml), null);
                List<string> lstLine = s_lstSplitByBytes(p_strText, p_intBytesPerLine);
                p_strTextArr = lstLine.ToArray();
                p_strXmlArr = new string[lstLine.Count];
                int intStart = 0;
                for (int i = 0; i < lstLine.Count; i++)
                {
                    int intLength = lstLine[i].Length;
                    clsCharInfo[] arrLine = new clsCharInfo[intLength];
                    Array.Copy(arrChars, intStart, arrLine, 0, intLength);
                    p_strXmlArr[i] = s_strGetXmlFromChars(lstLine[i], arrLine, null);
                    intStart += intLength;
                }
            }
            #endregion
        }

        #region 静态方法(转给clsXmlTool)
        /// <summary>
        /// 去掉删除线(已删除)部分后真正的文本
        /// </summary>
        public static string s_strGetRightText(string p_strText, string p_strXml)
        {
            return clsXmlTool.s_strGetRightText(p_strText, p_strXml);
        }

        /// <summary>
        /// 按每行字节数把文本分行, 同时得到每行的XML描述
        /// </summary>
        public static void m_mthSplitXmlByBytes(string p_strText, string p_strXml, int p_intBytesPerLine, out string[] p_strTextArr, out string[] p_strXmlArr)
        {
            clsXmlTool.m_mthSplitXmlByBytes(p_strText, p_strXml, p_intBytesPerLine, out p_strTextArr, out p_strXmlArr);
        }

        /// <summary>
        /// 多段XML描述按顺序合并为一段
        /// </summary>
        public static string s_strCombineXml(string[] p_strXmlArr)
        {
            return clsXmlTool.s_strCombineXml(p_strXmlArr);
        }
        #endregion
    }
}
