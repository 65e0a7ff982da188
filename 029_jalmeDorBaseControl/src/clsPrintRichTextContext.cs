using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 打印带修订痕迹的文本(ctlRichTextBox的文本与XML): 可全部按最终结果打印,
    /// 也可在首次打印之后的修改处打印痕迹(删除的文字加双删除线, 插入的文字用书写者的颜色).
    /// 可逐行打印(m_BlnHaveNextLine/m_mthPrintLine), 也可在一个矩形内整段打印.
    /// </summary>
    public class clsPrintRichTextContext
    {
        #region 变量
        private readonly Color m_clrText;
        private readonly Font m_fntText;
        private bool m_blnPrintModifySign = true;

        /// <summary>
        /// 要打印的字符(已去掉不显示的删除部分)
        /// </summary>
        private string m_strText = string.Empty;
        /// <summary>
        /// 每个字符的书写者, 为null时用基本颜色
        /// </summary>
        private ctlRichTextBox.clsModifyUserInfo[] m_objUsers = new ctlRichTextBox.clsModifyUserInfo[0];
        /// <summary>
        /// 每个字符的删除线颜色, 为Color.Empty时没有删除线
        /// </summary>
        private Color[] m_clrDSTs = new Color[0];
        /// <summary>
        /// 每个字符的上下标偏移
        /// </summary>
        private int[] m_intOffsets = new int[0];
        /// <summary>
        /// 出现在文本中的书写者
        /// </summary>
        private ctlRichTextBox.clsModifyUserInfo[] m_objModifyUserArr = new ctlRichTextBox.clsModifyUserInfo[0];
        /// <summary>
        /// 逐行打印时下一行的起点
        /// </summary>
        private int m_intPrintPos;
        #endregion

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="p_clrText">没有修订痕迹的文字的颜色</param>
        /// <param name="p_fntText">打印字体</param>
        public clsPrintRichTextContext(Color p_clrText, Font p_fntText)
        {
            m_clrText = p_clrText;
            m_fntText = p_fntText;
        }

        #region 属性
        /// <summary>
        /// 是否打印修订痕迹(为false时m_mthSetContextWithCorrectBefore也按最终结果打印)
        /// </summary>
        public bool m_BlnPrintModifySign
        {
            get { return m_blnPrintModifySign; }
            set { m_blnPrintModifySign = value; }
        }

        /// <summary>
        /// 出现在打印文本中的书写者(按序号), 改其m_clrText即改打印颜色
        /// </summary>
        public ctlRichTextBox.clsModifyUserInfo[] m_ObjModifyUserArr
        {
            get { return m_objModifyUserArr; }
        }
        #endregion

        #region 设置内容
        /// <summary>
        /// 按最终结果设置内容: 去掉全部删除的文字, 不打印痕迹
        /// </summary>
        public void m_mthSetContextWithAllCorrect(string p_strText, string p_strXml)
        {
            m_mthSetContext(p_strText, p_strXml, DateTime.MaxValue, false);
        }

        /// <summary>
        /// 设置内容: p_dtmFirstPrint(首次打印时间)及以前的修改按最终结果, 之后的修改打印痕迹
        /// </summary>
        public void m_mthSetContextWithCorrectBefore(string p_strText, string p_strXml, DateTime p_dtmFirstPrint)
        {
            m_mthSetContext(p_strText, p_strXml, p_dtmFirstPrint, m_blnPrintModifySign);
        }

        /// <summary>
        /// 设置内容: 同上, p_blnPrintModifySign指定是否打印痕迹
        /// </summary>
        public void m_mthSetContextWithCorrectBefore(string p_strText, string p_strXml, DateTime p_dtmFirstPrint, bool p_blnPrintModifySign)
        {
            m_mthSetContext(p_strText, p_strXml, p_dtmFirstPrint, p_blnPrintModifySign);
        }

        private void m_mthSetContext(string p_strText, string p_strXml, DateTime p_dtmSeparate, bool p_blnMark)
        {
            string strText = (p_strText ?? string.Empty).Replace("\r\n", "\n");
            ctlRichTextBox.clsXMLInfos objInfo = ctlRichTextBox.clsXmlTool.s_objGetXMLInfo(p_strXml);
            ctlRichTextBox.clsCharInfo[] arrChars = ctlRichTextBox.clsXmlTool.s_objGetCharInfos(strText.Length, objInfo, null);
            StringBuilder sb = new StringBuilder(strText.Length);
            List<ctlRichTextBox.clsModifyUserInfo> lstUser = new List<ctlRichTextBox.clsModifyUserInfo>();
            List<Color> lstDST = new List<Color>();
            List<int> lstOffset = new List<int>();
            List<ctlRichTextBox.clsModifyUserInfo> lstModifyUser = new List<ctlRichTextBox.clsModifyUserInfo>();
            for (int i = 0; i < strText.Length; i++)
            {
                ctlRichTextBox.clsCharInfo objChar = arrChars[i];
                bool blnDSTMark = false;
                if (objChar.m_objDST != null)
                {
                    // 分隔时间及以前删除的(或不打印痕迹时全部删除的)不打印
                    if (!p_blnMark || objChar.m_objDST.m_dtmDeleteTime <= p_dtmSeparate)
                    {
                        continue;
                    }
                    blnDSTMark = true;
                }
                sb.Append(strText[i]);
                ctlRichTextBox.clsModifyUserInfo objUser = objChar.m_objUser;
                if (objUser != null && !lstModifyUser.Contains(objUser))
                {
                    lstModifyUser.Add(objUser);
                }
                bool blnUserMark = p_blnMark && objUser != null && objUser.m_dtmModifyDate > p_dtmSeparate;
                lstUser.Add(blnUserMark ? objUser : null);
                lstDST.Add(blnDSTMark ? objChar.m_objDST.m_clrDST : Color.Empty);
                lstOffset.Add(objChar.m_intCharOffset);
            }
            lstModifyUser.Sort(delegate (ctlRichTextBox.clsModifyUserInfo a, ctlRichTextBox.clsModifyUserInfo b)
            {
                return a.m_intUserSequence.CompareTo(b.m_intUserSequence);
            });
            m_strText = sb.ToString();
            m_objUsers = lstUser.ToArray();
            m_clrDSTs = lstDST.ToArray();
            m_intOffsets = lstOffset.ToArray();
            m_objModifyUserArr = lstModifyUser.ToArray();
            m_intPrintPos = 0;
        }

        /// <summary>
        /// 去掉删除的文字, 得到文本及只含书写者和上下标的XML
        /// </summary>
        public void m_mthGetSuperText(string p_strOldText, string p_strOldXml, out string p_strNewText, out string p_strNewXml)
        {
            ctlRichTextBox.clsXmlTool.s_strGetRightandSuper(p_strOldText, p_strOldXml, out p_strNewText, out p_strNewXml);
        }
        #endregion

        #region 排版与绘制
        /// <summary>
        /// 字符宽度
        /// </summary>
        private static float s_fltCharWidth(Graphics g, char c, Font p_fnt)
        {
            if (c == '\n') return 0f;
            using (StringFormat sf = (StringFormat)StringFormat.GenericTypographic.Clone())
            {
                sf.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
                float fltWidth = g.MeasureString(c.ToString(), p_fnt, PointF.Empty, sf).Width;
                return fltWidth > 0 ? fltWidth : p_fnt.Size / 2;
            }
        }

        private static Font s_fntScript(Font p_fnt)
        {
            return new Font(p_fnt.FontFamily, p_fnt.Size * 0.7f, p_fnt.Style, p_fnt.Unit);
        }

        /// <summary>
        /// 从p_intStart起一行能放下的字符数(遇到换行符时含换行符), 至少一个字符
        /// </summary>
        private int m_intLineLength(Graphics g, int p_intStart, float p_fltWidth, Font p_fnt, Font p_fntScript)
        {
            float fltUsed = 0f;
            int i = p_intStart;
            while (i < m_strText.Length)
            {
                char c = m_strText[i];
                if (c == '\n')
                {
                    return i - p_intStart + 1;
                }
                float fltChar = s_fltCharWidth(g, c, m_intOffsets[i] != 0 ? p_fntScript : p_fnt);
                if (fltUsed + fltChar > p_fltWidth && i > p_intStart)
                {
                    break;
                }
                fltUsed += fltChar;
                i++;
            }
            return Math.Max(1, i - p_intStart);
        }

        /// <summary>
        /// 绘制一行(不含换行符), 返回行宽
        /// </summary>
        private float m_fltDrawLine(Graphics g, int p_intStart, int p_intLength, float p_fltX, float p_fltY, Font p_fnt, Font p_fntScript, Color p_clrBase, bool p_blnDraw)
        {
            float fltX = p_fltX;
            float fltLineHeight = p_fnt.GetHeight(g);
            using (StringFormat sf = (StringFormat)StringFormat.GenericTypographic.Clone())
            {
                sf.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
                for (int i = p_intStart; i < p_intStart + p_intLength && i < m_strText.Length; i++)
                {
                    char c = m_strText[i];
                    if (c == '\n') break;
                    int intOffset = m_intOffsets[i];
                    Font fnt = intOffset != 0 ? p_fntScript : p_fnt;
                    float fltWidth = s_fltCharWidth(g, c, fnt);
                    if (p_blnDraw)
                    {
                        float fltY = p_fltY;
                        if (intOffset < 0) fltY = p_fltY + fltLineHeight - p_fntScript.GetHeight(g);
                        Color clrChar = m_clrDSTs[i] != Color.Empty ? m_clrDSTs[i] : (m_objUsers[i] != null ? m_objUsers[i].m_clrText : p_clrBase);
                        using (SolidBrush brush = new SolidBrush(clrChar))
                        {
                            g.DrawString(c.ToString(), fnt, brush, fltX, fltY, sf);
                        }
                        if (m_clrDSTs[i] != Color.Empty)
                        {
                            // 双删除线
                            using (Pen pen = new Pen(m_clrDSTs[i]))
                            {
                                float fltMid = p_fltY + fltLineHeight / 2;
                                g.DrawLine(pen, fltX, fltMid - 1, fltX + fltWidth, fltMid - 1);
                                g.DrawLine(pen, fltX, fltMid + 1, fltX + fltWidth, fltMid + 1);
                            }
                        }
                    }
                    fltX += fltWidth;
                }
            }
            return fltX - p_fltX;
        }
        #endregion

        #region 逐行打印
        /// <summary>
        /// 是否还有没打印的行
        /// </summary>
        public bool m_BlnHaveNextLine()
        {
            return m_intPrintPos < m_strText.Length;
        }

        /// <summary>
        /// 从头重新打印
        /// </summary>
        public void m_mthRestartPrint()
        {
            m_intPrintPos = 0;
        }

        /// <summary>
        /// 在(p_intX, p_intY)打印下一行, 行宽p_intLineWidth
        /// </summary>
        public void m_mthPrintLine(int p_intLineWidth, int p_intX, int p_intY, Graphics p_grp)
        {
            if (!m_BlnHaveNextLine())
            {
                return;
            }
            using (Font fntScript = s_fntScript(m_fntText))
            {
                int intLength = m_intLineLength(p_grp, m_intPrintPos, p_intLineWidth, m_fntText, fntScript);
                m_fltDrawLine(p_grp, m_intPrintPos, intLength, p_intX, p_intY, m_fntText, fntScript, m_clrText, true);
                m_intPrintPos += intLength;
            }
        }
        #endregion

        #region 整段打印
        /// <summary>
        /// 从第p_intStart个字符起在矩形内逐行打印, 返回下一个未打印的字符位置; p_fltHeight得到所用的高度
        /// </summary>
        private int m_intPrintBlock(Graphics g, Font p_fnt, Color p_clrBase, RectangleF p_rect, int p_intStart, bool p_blnClip, bool p_blnDraw,
            bool p_blnUnderLine, bool p_blnCenter, out float p_fltHeight)
        {
            float fltLineHeight = p_fnt.GetHeight(g);
            float fltY = p_rect.Top;
            int intPos = Math.Max(0, p_intStart);
            using (Font fntScript = s_fntScript(p_fnt))
            {
                while (intPos < m_strText.Length)
                {
                    if (p_blnClip && fltY + fltLineHeight > p_rect.Bottom + 0.5f && fltY > p_rect.Top)
                    {
                        break;
                    }
                    int intLength = m_intLineLength(g, intPos, p_rect.Width, p_fnt, fntScript);
                    float fltX = p_rect.Left;
                    if (p_blnCenter)
                    {
                        float fltWidth = m_fltDrawLine(g, intPos, intLength, 0, 0, p_fnt, fntScript, p_clrBase, false);
                        fltX += Math.Max(0, (p_rect.Width - fltWidth) / 2);
                    }
                    m_fltDrawLine(g, intPos, intLength, fltX, fltY, p_fnt, fntScript, p_clrBase, p_blnDraw);
                    if (p_blnDraw && p_blnUnderLine)
                    {
                        using (Pen pen = new Pen(p_clrBase))
                        {
                            g.DrawLine(pen, p_rect.Left, fltY + fltLineHeight, p_rect.Right, fltY + fltLineHeight);
                        }
                    }
                    fltY += fltLineHeight;
                    intPos += intLength;
                }
            }
            p_fltHeight = fltY - p_rect.Top;
            return intPos;
        }

        /// <summary>
        /// 用宋体(SimSun)从矩形左上角起按矩形宽度折行打印全部内容(可超出矩形底部), p_intHeight得到所用的高度;
        /// 全部在矩形内时返回true
        /// </summary>
        /// <param name="p_blnReserved">保留参数, 不影响打印</param>
        public bool m_blnPrintAllBySimSun(float p_fltFontSize, Rectangle p_rect, Graphics p_grp, out int p_intHeight, bool p_blnReserved)
        {
            using (Font fnt = new Font("SimSun", p_fltFontSize))
            {
                float fltHeight;
                int intEnd = m_intPrintBlock(p_grp, fnt, m_clrText, p_rect, 0, false, true, false, false, out fltHeight);
                p_intHeight = (int)Math.Ceiling(fltHeight);
                return intEnd >= m_strText.Length && fltHeight <= p_rect.Height;
            }
        }

        /// <summary>
        /// 在矩形内从第p_intFinished个字符接着打印, 打印到哪里记回p_intFinished; 全部打印完返回true
        /// </summary>
        /// <param name="p_blnOnlyMeasure">为true时只排版不绘制</param>
        /// <param name="p_blnUnderLine">每行下画线</param>
        /// <param name="p_blnCenter">每行水平居中</param>
        public bool m_blnPrintInBlock(string p_strFontName, float p_fltFontSize, Rectangle p_rect, Graphics p_grp, bool p_blnOnlyMeasure,
            ref int p_intFinished, bool p_blnUnderLine, bool p_blnCenter)
        {
            using (Font fnt = new Font(p_strFontName ?? string.Empty, p_fltFontSize))
            {
                float fltHeight;
                p_intFinished = m_intPrintBlock(p_grp, fnt, m_clrText, p_rect, p_intFinished, true, !p_blnOnlyMeasure, p_blnUnderLine, p_blnCenter, out fltHeight);
                return p_intFinished >= m_strText.Length;
            }
        }

        /// <summary>
        /// 按最终结果在矩形内打印一段带修订痕迹的文本(超出矩形的行不打印)
        /// </summary>
        public void m_mthPrintText(string p_strText, string p_strXml, Font p_fnt, Color p_clr, Rectangle p_rect, Graphics p_grp)
        {
            m_mthSetContextWithAllCorrect(p_strText, p_strXml);
            float fltHeight;
            m_intPrintBlock(p_grp, p_fnt ?? m_fntText, p_clr, p_rect, 0, true, true, false, false, out fltHeight);
        }
        #endregion
    }
}
