using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 带修订痕迹的文本框: 记录每段文字的书写者; 删除别人(或超过可修改时限)的文字时不真正删除,
    /// 而是加删除线并记下删除者和时间. 文本与痕迹分别用Text和m_strGetXmlText()保存,
    /// 用m_mthSetNewText(文本, XML)恢复; s_strGetRightText去掉删除部分得到真正的文本.
    /// </summary>
    public partial class ctlRichTextBox : RichTextBox
    {
        #region 变量
        /// <summary>
        /// 没有书写者信息的文字(底稿)的显示颜色
        /// </summary>
        public static Color m_ClrDefaultViewText = Color.Black;

        /// <summary>
        /// 为true时当前文本的改变来自键盘输入, 代码设置文本时为false
        /// </summary>
        public bool m_blnIsInputFromKeyboard;

        private string m_strUserID = string.Empty;
        private string m_strUserName = string.Empty;
        private Color m_clrOldPartInsertText = Color.Black;
        private Color m_clrDST = Color.Red;
        private bool m_blnIgnoreUserInfo;
        private bool m_blnPartControl;
        private int m_intPartControlStartIndex;
        private int m_intPartControlLength;
        private bool m_blnUnderLineDST;
        private int m_intCanModifyTime = 24;
        private bool m_blnCanModifyLast;

        /// <summary>
        /// 与Text逐字对应的字符信息
        /// </summary>
        private List<clsCharInfo> m_lstChars = new List<clsCharInfo>();
        /// <summary>
        /// 与m_lstChars对应的文本
        /// </summary>
        private string m_strModelText = string.Empty;
        /// <summary>
        /// 本次编辑的书写者(第一次编辑时生成)
        /// </summary>
        private clsModifyUserInfo m_objSessionUser;
        /// <summary>
        /// 装入文本时没有书写者信息的文字归到的书写者
        /// </summary>
        private clsModifyUserInfo m_objBaseUser;
        /// <summary>
        /// 为true时文本由代码重排, 不同步字符信息
        /// </summary>
        private bool m_blnRendering;
        /// <summary>
        /// 撤销栈: 编辑前的文本与字符信息
        /// </summary>
        private readonly List<KeyValuePair<string, clsCharInfo[]>> m_lstUndo = new List<KeyValuePair<string, clsCharInfo[]>>();
        private const int c_intMaxUndo = 50;
        /// <summary>
        /// 鼠标当前所在的删除线或书写段
        /// </summary>
        private object m_objMouseOver;
        #endregion

        #region 事件
        /// <summary>
        /// 鼠标移到删除线文本上, 参数为clsDoubleStrikeThoughEventArg
        /// </summary>
        public event EventHandler m_evtMouseEnterDeleteText;
        /// <summary>
        /// 鼠标移到书写的文本上, 参数为clsInsertEventArg
        /// </summary>
        public event EventHandler m_evtMouseEnterInsertText;
        /// <summary>
        /// 文本改变
        /// </summary>
        public event EventHandler m_evtTextChange;
        #endregion

        public ctlRichTextBox()
        {
            this.DetectUrls = false;
        }

        #region 属性
        /// <summary>
        /// 当前书写者ID
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string m_StrUserID
        {
            get { return m_strUserID; }
            set { m_strUserID = value ?? string.Empty; m_objSessionUser = null; }
        }

        /// <summary>
        /// 当前书写者姓名
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string m_StrUserName
        {
            get { return m_strUserName; }
            set { m_strUserName = value ?? string.Empty; m_objSessionUser = null; }
        }

        [Description("是否只读"), Category("修订"), DefaultValue(false)]
        public bool m_BlnReadOnly
        {
            get { return this.ReadOnly; }
            set { this.ReadOnly = value; }
        }

        [Description("在已有文本上插入的文字颜色"), Category("修订")]
        public Color m_ClrOldPartInsertText
        {
            get { return m_clrOldPartInsertText; }
            set { m_clrOldPartInsertText = value; }
        }

        [Description("删除线颜色"), Category("修订")]
        public Color m_ClrDST
        {
            get { return m_clrDST; }
            set { m_clrDST = value; }
        }

        [Description("为true时不记修订痕迹, 删除即真正删除"), Category("修订"), DefaultValue(false)]
        public bool m_BlnIgnoreUserInfo
        {
            get { return m_blnIgnoreUserInfo; }
            set { m_blnIgnoreUserInfo = value; }
        }

        [Description("为true时只能编辑从m_IntPartControlStartIndex起m_IntPartControlLength个字符(长度为0不限)"), Category("修订"), DefaultValue(false)]
        public bool m_BlnPartControl
        {
            get { return m_blnPartControl; }
            set { m_blnPartControl = value; }
        }

        [Description("可编辑部分的起点"), Category("修订"), DefaultValue(0)]
        public int m_IntPartControlStartIndex
        {
            get { return m_intPartControlStartIndex; }
            set { m_intPartControlStartIndex = Math.Max(0, value); }
        }

        [Description("可编辑部分的长度, 0为到末尾"), Category("修订"), DefaultValue(0)]
        public int m_IntPartControlLength
        {
            get { return m_intPartControlLength; }
            set { m_intPartControlLength = Math.Max(0, value); }
        }

        [Description("删除的文字另加下划线显示"), Category("修订"), DefaultValue(false)]
        public bool m_BlnUnderLineDST
        {
            get { return m_blnUnderLineDST; }
            set { m_blnUnderLineDST = value; }
        }

        [Description("本人写的文字在多少小时内可以真正删除"), Category("修订"), DefaultValue(24)]
        public int m_IntCanModifyTime
        {
            get { return m_intCanModifyTime; }
            set { m_intCanModifyTime = value; }
        }

        [Description("最后一位书写者是本人时可以真正删除其文字(不限时)"), Category("修订"), DefaultValue(false)]
        public bool m_BlnCanModifyLast
        {
            get { return m_blnCanModifyLast; }
            set { m_blnCanModifyLast = value; }
        }
        #endregion

        #region 书写者
        /// <summary>
        /// 当前书写者, 第一次编辑时生成, 序号接在已有书写者之后
        /// </summary>
        private clsModifyUserInfo m_objGetSessionUser()
        {
            if (m_objSessionUser == null)
            {
                int intMaxSeq = 0;
                bool blnHasOld = false;
                foreach (clsCharInfo objChar in m_lstChars)
                {
                    if (objChar.m_objUser != null)
                    {
                        intMaxSeq = Math.Max(intMaxSeq, objChar.m_objUser.m_intUserSequence);
                        blnHasOld = true;
                    }
                }
                m_objSessionUser = new clsModifyUserInfo();
                m_objSessionUser.m_strUserID = m_strUserID;
                m_objSessionUser.m_strUserName = m_strUserName;
                m_objSessionUser.m_intUserSequence = intMaxSeq + 1;
                m_objSessionUser.m_dtmModifyDate = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                m_objSessionUser.m_clrText = blnHasOld ? m_clrOldPartInsertText : this.ForeColor;
            }
            return m_objSessionUser;
        }

        /// <summary>
        /// 是否记修订痕迹(没有当前书写者时不记)
        /// </summary>
        private bool m_blnTrackRevision
        {
            get { return !m_blnIgnoreUserInfo && !string.IsNullOrEmpty(m_strUserID); }
        }

        /// <summary>
        /// 该字符能否真正删除: 本次所写, 或不记痕迹, 或本人在时限内所写
        /// </summary>
        private bool m_blnCanRemove(clsCharInfo p_objChar)
        {
            if (!m_blnTrackRevision || p_objChar.m_objUser == null || p_objChar.m_objUser == m_objSessionUser)
            {
                return true;
            }
            if (p_objChar.m_objUser.m_strUserID != m_strUserID)
            {
                return false;
            }
            if (m_blnCanModifyLast)
            {
                int intMaxSeq = 0;
                foreach (clsCharInfo objChar in m_lstChars)
                {
                    if (objChar.m_objUser != null && objChar.m_objUser != m_objSessionUser)
                        intMaxSeq = Math.Max(intMaxSeq, objChar.m_objUser.m_intUserSequence);
                }
                if (p_objChar.m_objUser.m_intUserSequence == intMaxSeq)
                {
                    return true;
                }
            }
            return p_objChar.m_objUser.m_dtmModifyDate != DateTime.MinValue
                && (DateTime.Now - p_objChar.m_objUser.m_dtmModifyDate).TotalHours < m_intCanModifyTime;
        }
        #endregion

        #region 显示
        /// <summary>
        /// 按字符信息重排显示(颜色、删除线、上下标)
        /// </summary>
        private void m_mthRender(string p_strText, IList<clsCharInfo> p_objChars, int p_intSelectionStart)
        {
            m_blnRendering = true;
            bool blnKeyboard = m_blnIsInputFromKeyboard;
            m_blnIsInputFromKeyboard = false;
            try
            {
                this.SuspendLayout();
                this.Text = p_strText;
                m_strModelText = this.Text;
                m_lstChars = new List<clsCharInfo>(p_objChars);
                // 控件可能改写了换行符, 字符信息按实际文本对齐
                while (m_lstChars.Count < m_strModelText.Length) m_lstChars.Add(new clsCharInfo(m_objBaseUser, null, 0));
                if (m_lstChars.Count > m_strModelText.Length) m_lstChars.RemoveRange(m_strModelText.Length, m_lstChars.Count - m_strModelText.Length);
                int i = 0;
                while (i < m_lstChars.Count)
                {
                    int j = i + 1;
                    while (j < m_lstChars.Count && m_blnSameLook(m_lstChars[i], m_lstChars[j])) j++;
                    m_mthApplyLook(i, j - i, m_lstChars[i]);
                    i = j;
                }
                this.Select(Math.Min(Math.Max(0, p_intSelectionStart), this.TextLength), 0);
                this.SelectionFont = this.Font;
                this.SelectionColor = this.ForeColor;
                this.SelectionCharOffset = 0;
            }
            finally
            {
                this.ResumeLayout();
                m_blnIsInputFromKeyboard = blnKeyboard;
                m_blnRendering = false;
            }
        }

        private static bool m_blnSameLook(clsCharInfo a, clsCharInfo b)
        {
            return a.m_objUser == b.m_objUser && (a.m_objDST == null) == (b.m_objDST == null)
                && (a.m_objDST == null || a.m_objDST.m_clrDST == b.m_objDST.m_clrDST) && a.m_intCharOffset == b.m_intCharOffset;
        }

        private Color m_clrTextOf(clsCharInfo p_objChar)
        {
            if (p_objChar.m_objDST != null) return p_objChar.m_objDST.m_clrDST;
            if (p_objChar.m_objUser == null || p_objChar.m_objUser == m_objBaseUser) return m_ClrDefaultViewText;
            return p_objChar.m_objUser.m_clrText;
        }

        /// <summary>
        /// 设置一段字符的显示
        /// </summary>
        private void m_mthApplyLook(int p_intStart, int p_intLength, clsCharInfo p_objChar)
        {
            bool blnKeep = m_blnRendering;
            m_blnRendering = true;
            try
            {
                this.Select(p_intStart, p_intLength);
                FontStyle style = this.Font.Style & ~(FontStyle.Strikeout | FontStyle.Underline);
                if (p_objChar.m_objDST != null)
                {
                    style |= FontStyle.Strikeout;
                    if (m_blnUnderLineDST) style |= FontStyle.Underline;
                }
                this.SelectionFont = new Font(this.Font, style);
                this.SelectionColor = m_clrTextOf(p_objChar);
                this.SelectionCharOffset = p_objChar.m_intCharOffset;
            }
            finally
            {
                m_blnRendering = blnKeep;
            }
        }
        #endregion

        #region 文本与XML
        /// <summary>
        /// 设置文本及其修订痕迹XML
        /// </summary>
        public void m_mthSetNewText(string p_strText, string p_strXml)
        {
            string strText = p_strText ?? string.Empty;
            clsXMLInfos objInfo = clsXmlTool.s_objGetXMLInfo(p_strXml);
            m_objBaseUser = new clsModifyUserInfo();
            m_objBaseUser.m_intUserSequence = 1;
            m_objBaseUser.m_clrText = m_ClrDefaultViewText;
            clsCharInfo[] arrChars = clsXmlTool.s_objGetCharInfos(strText.Length, objInfo, m_objBaseUser);
            // \r\n显示为\n: 去掉\r对应的字符信息
            if (strText.IndexOf('\r') >= 0)
            {
                List<clsCharInfo> lstChars = new List<clsCharInfo>();
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < strText.Length; i++)
                {
                    if (strText[i] == '\r' && i + 1 < strText.Length && strText[i + 1] == '\n') continue;
                    sb.Append(strText[i]);
                    lstChars.Add(arrChars[i]);
                }
                strText = sb.ToString();
                arrChars = lstChars.ToArray();
            }
            m_objSessionUser = null;
            m_lstUndo.Clear();
            m_mthRender(strText, arrChars, 0);
            this.ClearUndo();
        }

        /// <summary>
        /// 清空文本及修订痕迹
        /// </summary>
        public void m_mthClearText()
        {
            m_mthSetNewText(string.Empty, string.Empty);
        }

        /// <summary>
        /// 当前文本的修订痕迹XML
        /// </summary>
        public string m_strGetXmlText()
        {
            m_mthSyncModel();
            return clsXmlTool.s_strGetXmlFromChars(m_strModelText, m_lstChars, null);
        }

        /// <summary>
        /// 去掉删除线部分后真正的文本
        /// </summary>
        /// <param name="p_blnRemoveDST">为false时返回含删除部分的全部文本</param>
        public string m_strGetRightText(bool p_blnRemoveDST = true)
        {
            m_mthSyncModel();
            if (!p_blnRemoveDST)
            {
                return m_strModelText;
            }
            StringBuilder sb = new StringBuilder(m_strModelText.Length);
            for (int i = 0; i < m_strModelText.Length; i++)
            {
                if (m_lstChars[i].m_objDST == null) sb.Append(m_strModelText[i]);
            }
            return sb.ToString();
        }
        #endregion

        #region 同步字符信息
        /// <summary>
        /// 文本改变后按前后相同部分找出增删的字符, 新增的字符属当前书写者
        /// </summary>
        private void m_mthSyncModel()
        {
            string strNew = this.Text;
            if (strNew == m_strModelText)
            {
                return;
            }
            string strOld = m_strModelText;
            int intPrefix = 0;
            int intMax = Math.Min(strOld.Length, strNew.Length);
            while (intPrefix < intMax && strOld[intPrefix] == strNew[intPrefix]) intPrefix++;
            int intSuffix = 0;
            while (intSuffix < intMax - intPrefix && strOld[strOld.Length - 1 - intSuffix] == strNew[strNew.Length - 1 - intSuffix]) intSuffix++;
            int intRemoved = strOld.Length - intPrefix - intSuffix;
            int intInserted = strNew.Length - intPrefix - intSuffix;
            m_lstChars.RemoveRange(intPrefix, intRemoved);
            if (intInserted > 0)
            {
                clsModifyUserInfo objUser = m_objGetSessionUser();
                clsCharInfo[] arrNew = new clsCharInfo[intInserted];
                for (int i = 0; i < intInserted; i++) arrNew[i] = new clsCharInfo(objUser, null, 0);
                m_lstChars.InsertRange(intPrefix, arrNew);
            }
            m_strModelText = strNew;
            if (m_blnPartControl && m_intPartControlLength > 0 && intPrefix >= m_intPartControlStartIndex
                && intPrefix <= m_intPartControlStartIndex + m_intPartControlLength)
            {
                m_intPartControlLength = Math.Max(0, m_intPartControlLength + intInserted - intRemoved);
            }
            if (intInserted > 0 && !m_blnRendering)
            {
                // 新增文字不带旁边删除线等格式
                int intSelStart = this.SelectionStart, intSelLength = this.SelectionLength;
                m_mthApplyLook(intPrefix, intInserted, m_lstChars[intPrefix]);
                bool blnKeep = m_blnRendering;
                m_blnRendering = true;
                this.Select(intSelStart, intSelLength);
                m_blnRendering = blnKeep;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!m_blnRendering)
            {
                m_mthSyncModel();
            }
            base.OnTextChanged(e);
            if (m_evtTextChange != null)
            {
                m_evtTextChange(this, e);
            }
            // 键盘引起的改变处理完后复位, 之后由代码设置的文本不算键盘输入
            if (!m_blnRendering)
            {
                m_blnIsInputFromKeyboard = false;
            }
        }
        #endregion

        #region 编辑
        private void m_mthPushUndo()
        {
            m_mthSyncModel();
            m_lstUndo.Add(new KeyValuePair<string, clsCharInfo[]>(m_strModelText, m_lstChars.ToArray()));
            if (m_lstUndo.Count > c_intMaxUndo) m_lstUndo.RemoveAt(0);
        }

        /// <summary>
        /// 撤销上一次编辑(含删除线的标记)
        /// </summary>
        public void m_mthUndo()
        {
            if (m_lstUndo.Count == 0)
            {
                if (this.CanUndo) this.Undo();
                return;
            }
            KeyValuePair<string, clsCharInfo[]> objLast = m_lstUndo[m_lstUndo.Count - 1];
            m_lstUndo.RemoveAt(m_lstUndo.Count - 1);
            int intSel = this.SelectionStart;
            m_mthRender(objLast.Key, objLast.Value, intSel);
        }

        /// <summary>
        /// 位置是否在可编辑部分内
        /// </summary>
        private bool m_blnInEditablePart(int p_intStart, int p_intEnd)
        {
            if (!m_blnPartControl) return true;
            if (p_intStart < m_intPartControlStartIndex) return false;
            return m_intPartControlLength <= 0 || p_intEnd <= m_intPartControlStartIndex + m_intPartControlLength;
        }

        /// <summary>
        /// 删除一段文字: 能删的真正删除, 其余加删除线. 返回删除后光标应在的位置
        /// </summary>
        private int m_intDeleteRange(int p_intStart, int p_intEnd)
        {
            m_mthSyncModel();
            p_intStart = Math.Max(0, p_intStart);
            p_intEnd = Math.Min(m_lstChars.Count, p_intEnd);
            clsDSTInfo objDST = null;
            int intCaret = p_intEnd;
            for (int i = p_intEnd - 1; i >= p_intStart; i--)
            {
                clsCharInfo objChar = m_lstChars[i];
                if (m_blnCanRemove(objChar))
                {
                    bool blnKeep = m_blnRendering;
                    m_blnRendering = true;
                    this.Select(i, 1);
                    this.SelectedText = string.Empty;
                    m_blnRendering = blnKeep;
                    m_lstChars.RemoveAt(i);
                    m_strModelText = m_strModelText.Remove(i, 1);
                    intCaret--;
                }
                else if (objChar.m_objDST == null)
                {
                    if (objDST == null)
                    {
                        clsModifyUserInfo objUser = m_objGetSessionUser();
                        objDST = new clsDSTInfo();
                        objDST.m_clrDST = m_clrDST;
                        objDST.m_strUserID = objUser.m_strUserID;
                        objDST.m_strUserName = objUser.m_strUserName;
                        objDST.m_intUserSequence = objUser.m_intUserSequence;
                        objDST.m_dtmDeleteTime = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    m_lstChars[i] = objChar.m_objWithDST(objDST);
                    m_mthApplyLook(i, 1, m_lstChars[i]);
                }
            }
            return Math.Max(p_intStart, intCaret);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || this.ReadOnly)
            {
                return;
            }
            int intStart = this.SelectionStart, intLength = this.SelectionLength;
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete || (e.Control && e.KeyCode == Keys.X))
            {
                int intFrom = intStart, intTo = intStart + intLength;
                if (intLength == 0)
                {
                    if (e.KeyCode == Keys.Back) intFrom = Math.Max(0, intStart - 1);
                    else if (e.KeyCode == Keys.Delete) intTo = Math.Min(this.TextLength, intStart + 1);
                }
                if (intFrom == intTo)
                {
                    return;
                }
                e.Handled = true;
                e.SuppressKeyPress = true;
                if (!m_blnInEditablePart(intFrom, intTo))
                {
                    return;
                }
                if (e.KeyCode == Keys.X)
                {
                    this.Copy();
                }
                m_mthPushUndo();
                m_blnIsInputFromKeyboard = true;
                int intCaret = m_intDeleteRange(intFrom, intTo);
                // 退格时光标停在删除线前, 删除时停在其后
                this.Select(e.KeyCode == Keys.Back ? intFrom : intCaret, 0);
                base.OnTextChanged(EventArgs.Empty);
                if (m_evtTextChange != null) m_evtTextChange(this, EventArgs.Empty);
                m_blnIsInputFromKeyboard = false;
            }
            else if ((e.Control && e.KeyCode == Keys.V) || (e.Shift && e.KeyCode == Keys.Insert))
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                if (!m_blnInEditablePart(intStart, intStart + intLength) || !Clipboard.ContainsText())
                {
                    return;
                }
                m_mthPushUndo();
                if (intLength > 0)
                {
                    intStart = m_intDeleteRange(intStart, intStart + intLength);
                }
                this.Select(intStart, 0);
                m_blnIsInputFromKeyboard = true;
                this.SelectedText = Clipboard.GetText();
            }
            else if (e.Control && e.KeyCode == Keys.Z)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                m_mthUndo();
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            m_blnIsInputFromKeyboard = true;
            if (!this.ReadOnly && (!char.IsControl(e.KeyChar) || e.KeyChar == '\r' || e.KeyChar == '\t'))
            {
                int intStart = this.SelectionStart, intLength = this.SelectionLength;
                if (!m_blnInEditablePart(intStart, intStart + intLength))
                {
                    e.Handled = true;
                    return;
                }
                m_mthPushUndo();
                if (intLength > 0 && m_blnTrackRevision)
                {
                    // 覆盖选中的文字: 先按删除处理, 在其后输入
                    int intCaret = m_intDeleteRange(intStart, intStart + intLength);
                    this.Select(intCaret, 0);
                }
            }
            base.OnKeyPress(e);
        }

        /// <summary>
        /// 在指定位置插入文字(属当前书写者)
        /// </summary>
        public void m_mthInsertText(string p_strText, int p_intIndex)
        {
            if (string.IsNullOrEmpty(p_strText))
            {
                return;
            }
            m_mthPushUndo();
            bool blnKeyboard = m_blnIsInputFromKeyboard;
            m_blnIsInputFromKeyboard = false;
            try
            {
                this.Select(Math.Min(Math.Max(0, p_intIndex), this.TextLength), 0);
                this.SelectedText = p_strText;
            }
            finally
            {
                m_blnIsInputFromKeyboard = blnKeyboard;
            }
        }

        /// <summary>
        /// 在光标处插入文字或RTF(去掉斜体), 选中的文字先按删除处理
        /// </summary>
        public void m_mthInsertNoItalicRTF(string p_strRtf)
        {
            if (string.IsNullOrEmpty(p_strRtf) || this.ReadOnly)
            {
                return;
            }
            m_mthPushUndo();
            int intStart = this.SelectionStart;
            if (this.SelectionLength > 0)
            {
                intStart = m_intDeleteRange(intStart, intStart + this.SelectionLength);
            }
            this.Select(intStart, 0);
            string strText = p_strRtf;
            if (p_strRtf.TrimStart().StartsWith(@"{\rtf", StringComparison.Ordinal))
            {
                using (RichTextBox rtbTemp = new RichTextBox())
                {
                    rtbTemp.Rtf = p_strRtf;
                    strText = rtbTemp.Text;
                }
            }
            bool blnKeyboard = m_blnIsInputFromKeyboard;
            m_blnIsInputFromKeyboard = false;
            try
            {
                this.SelectedText = strText;
            }
            finally
            {
                m_blnIsInputFromKeyboard = blnKeyboard;
            }
        }

        /// <summary>
        /// 粘贴剪贴板上的文字(同Ctrl+V, 菜单的粘贴也走这里)
        /// </summary>
        public new void Paste()
        {
            if (Clipboard.ContainsText()) m_mthInsertNoItalicRTF(Clipboard.GetText());
        }

        /// <summary>
        /// 选中的文字加删除线(true, 记为当前书写者删除)或去掉删除线(false)
        /// </summary>
        public void m_mthSelectionDoubleStrikeThough(bool p_blnDST)
        {
            int intStart = this.SelectionStart, intLength = this.SelectionLength;
            if (intLength == 0 || this.ReadOnly)
            {
                return;
            }
            m_mthPushUndo();
            clsDSTInfo objDST = null;
            if (p_blnDST)
            {
                clsModifyUserInfo objUser = m_objGetSessionUser();
                objDST = new clsDSTInfo();
                objDST.m_clrDST = m_clrDST;
                objDST.m_strUserID = objUser.m_strUserID;
                objDST.m_strUserName = objUser.m_strUserName;
                objDST.m_intUserSequence = objUser.m_intUserSequence;
                objDST.m_dtmDeleteTime = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            for (int i = intStart; i < intStart + intLength && i < m_lstChars.Count; i++)
            {
                if (p_blnDST && m_lstChars[i].m_objDST != null) continue;
                m_lstChars[i] = m_lstChars[i].m_objWithDST(objDST);
                m_mthApplyLook(i, 1, m_lstChars[i]);
            }
            this.Select(intStart, intLength);
        }

        /// <summary>
        /// 选中的文字设为上标(0)或下标(1)
        /// </summary>
        public void m_mthSetSelectionScript(int p_intScript)
        {
            m_mthSetSelectionOffset(p_intScript == 0 ? m_intScriptOffset : -m_intScriptOffset);
        }

        /// <summary>
        /// 选中的文字去掉上下标
        /// </summary>
        public void m_mthUndoSuperSubScript()
        {
            m_mthSetSelectionOffset(0);
        }

        private int m_intScriptOffset
        {
            get { return Math.Max(2, this.Font.Height / 3); }
        }

        private void m_mthSetSelectionOffset(int p_intOffset)
        {
            m_mthSyncModel();
            int intStart = this.SelectionStart, intLength = this.SelectionLength;
            if (intLength == 0)
            {
                return;
            }
            m_mthPushUndo();
            for (int i = intStart; i < intStart + intLength && i < m_lstChars.Count; i++)
            {
                m_lstChars[i] = m_lstChars[i].m_objWithOffset(p_intOffset);
                m_mthApplyLook(i, 1, m_lstChars[i]);
            }
            this.Select(intStart, intLength);
        }
        #endregion

        #region 鼠标提示
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (m_evtMouseEnterDeleteText == null && m_evtMouseEnterInsertText == null)
            {
                return;
            }
            m_mthSyncModel();
            int intIndex = this.GetCharIndexFromPosition(e.Location);
            object objOver = null;
            if (intIndex >= 0 && intIndex < m_lstChars.Count)
            {
                Point ptChar = this.GetPositionFromCharIndex(intIndex);
                if (Math.Abs(e.Y - ptChar.Y) <= this.Font.Height)
                {
                    clsCharInfo objChar = m_lstChars[intIndex];
                    objOver = (object)objChar.m_objDST ?? objChar.m_objUser;
                }
            }
            if (objOver == m_objMouseOver)
            {
                return;
            }
            m_objMouseOver = objOver;
            clsDSTInfo objDST = objOver as clsDSTInfo;
            clsModifyUserInfo objUser = objOver as clsModifyUserInfo;
            if (objDST != null && m_evtMouseEnterDeleteText != null)
            {
                clsDoubleStrikeThoughEventArg arg = new clsDoubleStrikeThoughEventArg();
                arg.m_strUserID = objDST.m_strUserID;
                arg.m_strUserName = objDST.m_strUserName;
                arg.m_dtmDeleteTime = objDST.m_dtmDeleteTime;
                m_evtMouseEnterDeleteText(this, arg);
            }
            else if (objUser != null && m_evtMouseEnterInsertText != null)
            {
                clsInsertEventArg arg = new clsInsertEventArg();
                arg.m_strUserID = objUser.m_strUserID;
                arg.m_strUserName = objUser.m_strUserName;
                arg.m_dtmInsertTime = objUser.m_dtmModifyDate;
                arg.m_intUserSeq = objUser.m_intUserSequence;
                m_evtMouseEnterInsertText(this, arg);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            m_objMouseOver = null;
            base.OnMouseLeave(e);
        }
        #endregion
    }
}
