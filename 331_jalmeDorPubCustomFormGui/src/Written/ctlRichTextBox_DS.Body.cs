// ctlRichTextBox_DS(病历本地片段元素编辑)的其余部分: 修订痕迹XML的描述类(与 Base.Control 的 ctlRichTextBox 同一格式:
// <UI>书写者, <CI>书写段, <DI>删除线, <SuperSubScript>上下标), 其解析 s_objGetXMLInfo, 自定义表单控件接口 infPublicFuntion,
// 以及 OnClick 用到的病历元素位置信息. 树中没有这部分; 修订的录入与显示由基类 jalmeDor.Base.Control.ctlRichTextBox 完成.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace jalmeDor.Pub.CustomForm.Gui
{
    public partial class ctlRichTextBox_DS
    {
        #region 修订痕迹描述
        /// <summary>书写(修订)者: XML中的UI节点</summary>
        public new class clsModifyUserInfo
        {
            public string m_strUserID = string.Empty;
            public string m_strUserName = string.Empty;
            /// <summary>书写序号, 1为最初的书写者</summary>
            public int m_intUserSequence;
            /// <summary>书写时间, DateTime.MinValue为没有时间的底稿</summary>
            public DateTime m_dtmModifyDate = DateTime.MinValue;
            public Color m_clrText = Color.Black;
        }

        /// <summary>删除线(已删除文本): XML中的DI节点, 起止位置都含</summary>
        public class clsDSTInfo
        {
            public int m_intStartIndex;
            public int m_intEndIndex;
            public Color m_clrDST = Color.Red;
            public string m_strUserID = string.Empty;
            public string m_strUserName = string.Empty;
            public int m_intUserSequence;
            public DateTime m_dtmDeleteTime = DateTime.MinValue;
        }

        /// <summary>一段文本的书写者: XML中的CI节点, 起止位置都含</summary>
        public class clsUserContentInfo
        {
            public int m_intStartIndex;
            public int m_intEndIndex;
            public clsModifyUserInfo objUserInfo;
        }

        /// <summary>上下标: 从m_intIndex开始的m_strValue, 偏移m_intCharOffset(正为上标, 负为下标)</summary>
        public class clsSuperSubScript
        {
            public int m_intIndex;
            public int m_intCharOffset;
            public string m_strValue = string.Empty;
        }

        /// <summary>一段XML描述解析后的信息</summary>
        public class clsXMLInfos
        {
            public clsModifyUserInfo[] m_objUserInfo = new clsModifyUserInfo[0];
            public clsDSTInfo[] m_objDSTArr = new clsDSTInfo[0];
            public clsUserContentInfo[] m_objCIArr = new clsUserContentInfo[0];
            public clsSuperSubScript[] m_objScripts = new clsSuperSubScript[0];
            /// <summary>描述覆盖的文本长度</summary>
            public int m_intTextLenght;
        }

        public new partial class clsXmlTool
        {
            private static int s_intAttr(XmlNode p_objNode, string p_strName, int p_intDefault)
            {
                XmlAttribute attr = p_objNode.Attributes[p_strName];
                int intValue;
                if (attr != null && int.TryParse(attr.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out intValue))
                    return intValue;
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
                if (DateTime.TryParse(s_strAttr(p_objNode, p_strName), CultureInfo.InvariantCulture, DateTimeStyles.None, out dtmValue))
                    return dtmValue;
                return DateTime.MinValue;
            }

            /// <summary>
            /// 由各描述(元素依次为 clsDSTInfo, clsModifyUserInfo, clsUserContentInfo, clsSuperSubScript)生成XML
            /// </summary>
            public static string s_strGetXmlFromInfo(System.Collections.IList p_objDSTList, System.Collections.IList p_objUserList,
                System.Collections.IList p_objCIList, System.Collections.IList p_objScriptList)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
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

            private const string c_strDateFormat = "yyyy-MM-dd HH:mm:ss";

            /// <summary>
            /// 解析XML描述; 空串或无法解析时返回空的描述
            /// </summary>
            public static clsXMLInfos s_objGetXMLInfo(string p_strXml)
            {
                clsXMLInfos objInfo = new clsXMLInfos();
                if (string.IsNullOrEmpty(p_strXml) || p_strXml.Trim().Length == 0)
                    return objInfo;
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
        }
        #endregion

        #region 病历元素
        /// <summary>
        /// 文本中一个病历元素的位置: 原位置(含终点)与填写后的位置
        /// </summary>
        public class clsCaseElementIndexInfo
        {
            public string m_strText = string.Empty;
            public int m_intStartIndex;
            public int m_intEndIndex;
            public bool m_blnHasUse;
            public int m_intUseStartIndex;
            public int m_intUseEndIndex;
        }

        /// <summary>鼠标下的病历元素(光标为手形时), 点击时弹出其字典</summary>
        private clsCaseElementIndexInfo m_objCurrentInfo = null;
        /// <summary>已填写的病历元素</summary>
        private List<clsCaseElementIndexInfo> m_lstCaseElementIndexInfo = new List<clsCaseElementIndexInfo>();

        /// <summary>从p_intIndex起删除p_intLength个字符</summary>
        public void m_mthDeleteText(int p_intLength, int p_intIndex)
        {
            if (p_intIndex < 0 || p_intLength <= 0 || p_intIndex >= this.TextLength) return;
            this.Select(p_intIndex, Math.Min(p_intLength, this.TextLength - p_intIndex));
            this.SelectedText = string.Empty;
        }
        #endregion

        /// <summary>最初书写者的文字颜色</summary>
        public static Color s_clrBaseColor = Color.Black;

        [Description("分页时是否在每页保留打印"), Category("打印")]
        public bool 是否分页需要保留打印 { get; set; }

        #region infPublicFuntion
        public event EventHandler m_evtOnPropertyChange;

        public int DefaultTop { get; set; }
        public int DefaultHeight { get; set; }

        bool m_blnValid = true;
        [Description("获取或者设置该控件是否有效；true 为有效，将参与文本的生成；否则为 false"), Category("设置该控件是否有效")]
        public bool 有效
        {
            get { return m_blnValid; }
            set
            {
                if (m_evtOnPropertyChange != null) m_evtOnPropertyChange(this, EventArgs.Empty);
                m_blnValid = value;
            }
        }

        /// <summary>文本框中的文字(去掉删除线文本)</summary>
        public string DataValue
        {
            get { return this.m_strGetRightText(); }
            set { this.Text = value; }
        }

        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage, ref string GridName) { Draw(e, ref p_blnNeedTurnPage); }

        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage)
        {
            e.Graphics.DrawString(DataValue, this.Font, Brushes.Black, new RectangleF(this.Left, this.Top, this.Width, this.Height));
        }

        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage, float LastTop, out float thistop, Control tcl)
        {
            e.Graphics.DrawString(DataValue, this.Font, Brushes.Black, new RectangleF(this.Left, LastTop, this.Width, this.Height));
            thistop = LastTop + this.Height + (tcl.Top - this.Top + this.Height);
        }

        public void MakeSpecialControlXml(XmlTextWriter p_objWriter)
        {
            p_objWriter.WriteAttributeString("TABINDEX", this.TabIndex.ToString());
            p_objWriter.WriteAttributeString("MULTILINE", this.Multiline.ToString());
            p_objWriter.WriteAttributeString("KEEPPRINT", 是否分页需要保留打印.ToString());
        }

        public void ConfigMe(XmlTextReader p_objReader)
        {
            string strName = p_objReader.GetAttribute("NAME");
            if (strName != null) this.Name = strName;
            this.Top = Convert.ToInt32(p_objReader.GetAttribute("TOP"));
            this.Left = Convert.ToInt32(p_objReader.GetAttribute("LEFT"));
            this.Width = Convert.ToInt32(p_objReader.GetAttribute("WIDTH"));
            this.Height = Convert.ToInt32(p_objReader.GetAttribute("HEIGHT"));
            this.Font = clsCustomCtlTool.s_fntRead(this.Font, p_objReader);
            this.TabIndex = Convert.ToInt32(p_objReader.GetAttribute("TABINDEX"));
            if (p_objReader.GetAttribute("MULTILINE") != null) this.Multiline = Convert.ToBoolean(p_objReader.GetAttribute("MULTILINE"));
            if (p_objReader.GetAttribute("KEEPPRINT") != null) 是否分页需要保留打印 = Convert.ToBoolean(p_objReader.GetAttribute("KEEPPRINT"));
            if (p_objReader.GetAttribute("ISVALID") != null) m_blnValid = Convert.ToBoolean(p_objReader.GetAttribute("ISVALID"));
        }

        public string GetName()
        {
            return this.Name;
        }
        #endregion
    }
}
