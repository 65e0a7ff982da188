/*
 * Lays out text and draws it one character at a time into a rectangle, with a first-line indent
 * for each paragraph, justification of full rows, superscript and subscript, and a red double
 * strike line on chosen characters. A clsPrintText is built from the text, then m_mthSetScriptChar
 * and m_mthSetDeleteChar attach clsCustomChar entries to positions through the shared m_intFlags
 * array. m_mthToPaint then has m_mthGetRows measure every character and split the text into rows,
 * and m_mthPrintRows draws those rows; it returns the height used. clsPrintXmlText rebuilds a
 * clsPrintText from the text and its XML markup on every paint. The two EventArgs classes only
 * carry the text, color, user and time of a change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
 

namespace jalmeDor.Pub.CustomForm.Gui
{
	/// <summary>
	/// 打印文本
	/// </summary>
	public class clsPrintText
	{
		/// <summary>
		/// 打印文本
		/// </summary>
		/// <param name="objFont">文字字体</param>
		/// <param name="objBrush">笔刷</param>
		/// <param name="strContent">文字内容</param>
		public clsPrintText(Font objFont, Brush objBrush, string strContent)
		{
			m_objFont = objFont;
			m_objBrush = objBrush;
			m_strContent = strContent;
			//原内容中的换行都替换成\n
            m_strContent = m_strContent.Replace("\r\n", c_chrLF.ToString());
            m_strContent = m_strContent.Replace("\r", c_chrLF.ToString());
 

			//初始化Flag
            m_intFlags = new int[m_strContent.Length];
			// The flags are sized to the text after line breaks are collapsed, so positions passed
			// to the set methods refer to that text, not to the caller's original string.
			for (int i = 0; i < m_intFlags.Length; i ++)
				m_intFlags[i] = 0;

			//初始化自定义字符列表
			m_arlCustomChar = new ArrayList();
		}

		/// <summary>
		/// 计算坐标
		/// </summary>
		/// <param name="g">Grahpics</param>
		/// <param name="rectPrint">绘制矩形</param>
		/// <param name="blnAutoIncreaseRows">绘图区是否自动增扩大</param>
		/// <returns></returns>
		public int m_mthToPaint(Graphics g, Rectangle rectPrint,bool blnAutoIncreaseRows)
		{
            // Keeps at least 2 pixels between rows even if a caller set the spacing lower.
            if (m_intRowSpacing<2)
                m_intRowSpacing=2;
            // If anything fails while measuring or drawing, the whole rectangle height is reported
            // as used.
            try
            {
                // The fallback font only applies to later work; script entries created before this
                // point keep the font they were given.
                if (m_objScriptFont == null)
                    m_objScriptFont = new System.Drawing.Font("宋体", 7);
                ArrayList arlRows;
                //计算每个字符的大小
                System.Drawing.SizeF[] CharSizes;
                m_mthGetRows(g, rectPrint.Width, out CharSizes, out arlRows);
                // The height counts spacing only between rows, e.g. 3 rows of a 12-pixel font with
                // spacing 2 give 3*12 + 2*2 = 40. Empty text yields no rows and height 0.
                if (arlRows.Count > 0)
                {
                    //行高不足时自动增加
                    int rows = m_mthPrintRows(g, rectPrint, CharSizes, arlRows, blnAutoIncreaseRows);//每次打印行数
                    //调整尺寸
                    return (rows - 1) * m_intRowSpacing + rows * m_objFont.Height;
                }
                else
                    return 0;
            }
            catch
            {
                return rectPrint.Height;
            }
		}
		#region private

        private const char c_chrLF = '\n';
        private const char c_chrSpace = ' ';

        /// <summary>
        /// Script offsets in pixels; a positive value moves the glyph up, a negative one down. They
        /// are read only when a script entry is created or updated.
        /// </summary>
        private int c_intSuperScript = 4;
        private int c_intSubScript = -4;
        public int m_intSuperScript
        {
            get { return c_intSuperScript; }
            set { c_intSuperScript = value; }
        }
        public int m_intSubScript
        {
            get { return c_intSubScript; }
            set { c_intSubScript = value; }
        }
        /// <summary>
        /// Pixels by which the first row of each paragraph is shifted right and its usable width
        /// reduced.
        /// </summary>
        public int m_intRowIndent = 20;
        /// <summary>
        /// Extra pixels between rows, added to the font height to give the row pitch.
        /// </summary>
        public int m_intRowSpacing = 2;
        /// <summary>
        /// Font given to superscript and subscript entries at the moment m_mthSetScriptChar creates
        /// them.
        /// </summary>
        public Font m_objScriptFont = null;
		/// <summary>
		/// 打印行到矩形框
		/// </summary>
		/// <param name="g"></param>
		/// <param name="rectPrint"></param>
		/// <param name="szChars"></param>
		/// <param name="arlRows"></param>
		/// <param name="blnAutoIncreaseRows">绘图区是否可以扩大</param>
		/// <returns></returns>
		private int m_mthPrintRows(Graphics g,
									Rectangle rectPrint,
									SizeF[] szChars,
									ArrayList arlRows,
            bool blnAutoIncreaseRows)
		{
			// Draws the rows from m_mthGetRows top-down and returns how many were drawn, which the
			// caller turns into a height.
			int intWidth = rectPrint.Width;
			int intLineHeight = m_objFont.Height + m_intRowSpacing;
            // Adding one spacing to the height lets the last row fit without trailing space, e.g.
            // height 40, spacing 2, font 12: (40+2)/14 = 3 rows.
            int intLines = (rectPrint.Height + m_intRowSpacing) / intLineHeight;
            // With auto-increase, every row is drawn even below the rectangle; otherwise drawing
            // stops at the rows that fit.
            if (blnAutoIncreaseRows)
                intLines = arlRows.Count;
            else
                intLines = intLines < arlRows.Count ? intLines : arlRows.Count;
			// Two-pixel top offset for each row; the same value is also taken from the free width
			// when justifying, acting as a right margin.
			int intStartY = 2;

            StringFormat sfStringFormat = new StringFormat(StringFormatFlags.LineLimit);

			// Tracks the top-left of the current row; it moves down by one row pitch per row.
			Rectangle rectRow = new Rectangle(rectPrint.X, rectPrint.Y, intWidth, intLineHeight);
			for (int i = 0; i < intLines; i ++)
			{
                // A failure inside a row drops the rest of that row only; rectRow still advances
                // so later rows keep their places.
                try
                {
                    clsRowItem objRowItem = (clsRowItem)arlRows[i];
                    float fltSpacePerChar;
                    // Justification spreads the row's leftover width as equal extra space after
                    // each character, e.g. width 200, no indent, 178 measured, 10 character gaps:
                    // (200-178-2)/10 = 2 pixels each.
                    if (m_blnAimToBothSide)
                    {
                        //计算对齐参数
                        if (objRowItem.m_blnLastRow)
                        {
                            // Rows that end a paragraph or the text keep natural spacing.
                            fltSpacePerChar = 0;
                        }
                        else
                        {
                            // A row holding one character or fewer has no gaps to stretch, so no
                            // division by a zero count takes place.
                            if (objRowItem.m_intEnd > objRowItem.m_intStart)
                            {
                                if (objRowItem.m_blnFirstRow)
                                    fltSpacePerChar = (intWidth - m_intRowIndent - objRowItem.m_fltFactWidth - intStartY) / (objRowItem.m_intEnd - objRowItem.m_intStart);
                                else
                                    fltSpacePerChar = (intWidth - objRowItem.m_fltFactWidth - intStartY) / (objRowItem.m_intEnd - objRowItem.m_intStart);
                            }
                            else
                            {
                                fltSpacePerChar = 0;
                            }
                        }
                    }
                    else
                    {
                        fltSpacePerChar = 0;
                    }
                    RectangleF rectItem;
                    // Only a paragraph's first row starts at the indent; rows are positioned
                    // relative to rectRow.
                    if (objRowItem.m_blnFirstRow)
                        rectItem = new Rectangle(m_intRowIndent, intStartY, intWidth, intLineHeight);
                    else
                        rectItem = new Rectangle(0, intStartY, intWidth, intLineHeight);

                    rectItem.Offset(rectRow.Location);
                    //去掉段落最前面的空字符
                    bool blnMoveForward = true;
                    // Both ends are inclusive; m_intEnd may be the LF that closed the paragraph.
                    for (int j = objRowItem.m_intStart; j <= objRowItem.m_intEnd; j++)
                    {
                        if (!objRowItem.m_blnFirstRow)
                        {
                            // Leading spaces of a wrapped row are skipped without moving the pen,
                            // matching how m_mthGetRows left them out of the row width.
                            if (blnMoveForward && m_strContent[j] == ' ')
                            {
                                continue;
                            }
                            else
                            {
                                blnMoveForward = false;
                            }
                        }
                        // Flag 0 means a plain character drawn with the main font; a non-zero flag
                        // n points to m_arlCustomChar[n-1].
                        if (m_intFlags[j] == 0)
                        {
                            g.DrawString(m_strContent[j].ToString(), m_objFont, m_objBrush, rectItem, sfStringFormat);
                        }
                        else
                        {
                            //上下标、删除线处理
                            clsCustomChar objCustomChar = (clsCustomChar)m_arlCustomChar[m_intFlags[j] - 1];
                            // A hidden character is skipped before the pen offset below, so it
                            // takes no horizontal space.
                            if (objCustomChar.m_blnVisible)
                                objCustomChar.m_mthToPaint(g, rectItem.Location, new SizeF(szChars[j].Width, rectItem.Height), m_strContent[j].ToString(), sfStringFormat, fltSpacePerChar);
                            else
                                continue;

                        }
                        //使光标位置移动到下一个字符位置
                        rectItem.Offset(szChars[j].Width + fltSpacePerChar, 0);
                    }
                }
                catch (Exception) { }
                // Moves down one row pitch (font height plus spacing).
                rectRow.Offset(0, intLineHeight);
			}

			return intLines;
		}

		//是否为标点
		private bool m_blnIsInterPunction(Char chrChar)
		{
			// Treats every character as not punctuation.
			return false;
		}

		/// <summary>
		/// Measures each character and cuts the text into clsRowItem rows that fit fltRowWidth,
		/// breaking at any character and at each LF.
		/// </summary>
		private void m_mthGetRows(Graphics g, float fltRowWidth, 
			                           out SizeF[] szChars, out ArrayList arlRows)
		{
			#region 计算行内容

			//得到整个文本的排版信息
            StringFormat sfStringFormat = new StringFormat(StringFormatFlags.LineLimit);
			// szChars is indexed like m_strContent, so width lookups elsewhere use the same
			// positions as m_intFlags.
			arlRows = new ArrayList();
            szChars = new SizeF[m_strContent.Length];

			//大块计算
            int intLineWidth = 10000;
            int intLineHeight = 10000;
            RectangleF rectVar = new Rectangle(0, 0, intLineWidth, intLineHeight);
			int intTempIndex = 0;
			while (intTempIndex < m_strContent.Length)
			{
				// Characters are measured in batches because GDI+ MeasureCharacterRanges accepts
				// only a limited number of ranges (at most 32) per call. For length 70 the batches
				// are 30, 30 and 10.
				int intHandleCount = 30;
                if (intTempIndex + intHandleCount - 1 >= m_strContent.Length)
                    intHandleCount = m_strContent.Length - intTempIndex;
                CharacterRange[] chararrCharRange = new CharacterRange[intHandleCount];
				for (int j = 0; j < intHandleCount; j ++)
				{
					chararrCharRange[j] = new CharacterRange(intTempIndex + j, 1);
				}

                sfStringFormat.SetMeasurableCharacterRanges(chararrCharRange);
                // The whole string is measured each time; only the ranges set for the current
                // batch yield regions.
                Region[] regArr = g.MeasureCharacterRanges(m_strContent, m_objFont, rectVar, sfStringFormat);
						
				for (int j = 0; j < intHandleCount; j ++)
				{
					// Each character's size is the bounding box of its measured region.
					szChars[intTempIndex + j] = regArr[j].GetBounds(g).Size;
				}
				intTempIndex += intHandleCount;
			}


			#endregion
            //行内容计算
            int intEndLine = 0; //上一段结尾
            // Running width of the row being built.
            float fltRowWidth2 = 0;//现段总宽度
            int intRowWordCount = 0;//现段每行字数
            // True until the first wrap inside a paragraph; reset to true after each LF.
            bool blnFirstRow = true;//段落第一行
            //段落第一行减去缩进宽度
            float fltW = blnFirstRow ? fltRowWidth - m_intRowIndent : fltRowWidth;

            bool blnStartBoth = false;
            int intFlagIndex = 0;
			#region 切割文字

			// Widths are added one by one; when the running width passes the limit, the row ends
			// just before the current character.
			for (int i = 0; i < m_strContent.Length; i ++)
			{
                //如果此字符为第n个自定义字符，但他被认为是不显示的，则跳过
                if (m_intFlags[i] > 0)
                {
                    // Hidden custom characters add no width and never start or end a row.
                    clsCustomChar objCustomChar = (clsCustomChar)m_arlCustomChar[m_intFlags[i] - 1];
                    if (objCustomChar.m_blnVisible == false)
                        continue;
                }
                //去掉每段左侧的空字符
                if (blnFirstRow == false && fltRowWidth2 == 0
                    && m_strContent[i] == ' ')
                {
                    // A space opening a wrapped row is dropped from the width; a paragraph's first
                    // row keeps its leading spaces.
                    continue;
                }

                //换行符
                if (m_strContent[i] == c_chrLF)
				{
					// An LF closes the row including itself, marks it as the paragraph's last row
					// and starts a new paragraph after it.
					clsRowItem objRowItem = new clsRowItem();
					objRowItem.m_intStart = intEndLine;
					objRowItem.m_intEnd = i;
					objRowItem.m_fltFactWidth = fltRowWidth2;
					objRowItem.m_intWordCount = intRowWordCount;
					objRowItem.m_blnFirstRow = blnFirstRow;
					objRowItem.m_blnLastRow = true;
					arlRows.Add(objRowItem);

					// The next row begins after the LF, with the indent applied again.
					intEndLine = i + 1;
					fltRowWidth2 = 0;
					intRowWordCount = 0;
					blnFirstRow = true;
					fltW = blnFirstRow ? fltRowWidth - m_intRowIndent : fltRowWidth;
					blnStartBoth = false;
					intFlagIndex = 0;
                    continue;
				}
                fltRowWidth2 += szChars[i].Width;
                // E.g. limit 100 with widths 12 each: the ninth character brings the total to 108,
                // so characters one to eight form the row and the ninth starts the next one.
                if (fltRowWidth2 > fltW)
				{
					//计算出来超界
					bool blnIsInterPunction = true;

					clsRowItem objRowItem = new clsRowItem();
					objRowItem.m_intStart = intEndLine;
					// The overflowing character is excluded from this row and its width removed
					// from the stored width.
					objRowItem.m_intEnd = i - 1;
					objRowItem.m_fltFactWidth = fltRowWidth2 - szChars[i].Width;
					objRowItem.m_intWordCount = intRowWordCount;

					objRowItem.m_blnFirstRow = blnFirstRow;
					objRowItem.m_blnLastRow = false;


					arlRows.Add(objRowItem);
					//计算各变量
					intEndLine = i ;
					
					// A space that caused the wrap starts the new row with zero width; any other
					// character carries its width over.
					if (m_strContent[i] == c_chrSpace)
						fltRowWidth2 = 0;
					else
						fltRowWidth2 = szChars[i].Width;
					intRowWordCount = 0;
					// Rows after a wrap are not first rows, so they get the full width and no
					// indent.
					blnFirstRow = false;
					fltW = blnFirstRow ? fltRowWidth - m_intRowIndent : fltRowWidth;
					blnStartBoth = false;
					intFlagIndex = 0;
				}
			}

			// Whatever remains after the last LF or wrap becomes the final row; text ending in an
			// LF leaves nothing here.
			if (intEndLine < m_strContent.Length)
			{
				clsRowItem objRowItem = new clsRowItem();
				objRowItem.m_intStart = intEndLine;
				objRowItem.m_intEnd = m_strContent.Length - 1;
				objRowItem.m_fltFactWidth = fltRowWidth2;
				objRowItem.m_intWordCount = intRowWordCount;
				objRowItem.m_blnFirstRow = blnFirstRow;
				objRowItem.m_blnLastRow = true;
				arlRows.Add(objRowItem);

			}
			#endregion
		}


		//行信息
		private class clsRowItem
		{
			/// <summary>
			/// Inclusive start and end positions of the row in the normalized text.
			/// </summary>
			public int m_intStart;
			public int m_intEnd;
			/// <summary>
			/// Sum of the counted character widths, used to find the space left for justification.
			/// </summary>
			public float m_fltFactWidth;
			public int m_intWordCount;
			/// <summary>
			/// Marks the indented first row of a paragraph.
			/// </summary>
			public bool m_blnFirstRow;
			/// <summary>
			/// Set on rows ending at an LF or at the end of the text; such rows are not justified.
			/// </summary>
			public bool m_blnLastRow;
		}
		#endregion
	
		#region private

		private Font m_objFont;
		private Brush m_objBrush;
		private string m_strContent;
		/// <summary>
		/// One entry per character: 0 for plain, or 1 plus an index into m_arlCustomChar.
		/// </summary>
		public int[] m_intFlags;
		
		//是否两端对齐
		public bool m_blnAimToBothSide = true;
		//自定义的字符列表
		public ArrayList m_arlCustomChar;
		#endregion

        /// <summary>
        /// 设置指定位置的字符删除效果
        /// </summary>
        /// <param name="intPos"></param>
        /// <param name="blnShowDeleteChar">是否显示此处的删除效果</param>
        public void m_mthSetDeleteChar(int intPos, bool blnShowDeleteChar)
        {
            // Positions outside the text are ignored.
            if (intPos < 0 || intPos >= m_intFlags.Length)
                return;
            clsCustomChar objCustomChar;
            if (m_intFlags[intPos] == 0)
            {
                // A new strike entry uses the main font; with blnShowDeleteChar false the
                // character is neither measured into rows nor drawn.
                objCustomChar = new clsCustomChar(m_objFont, m_objBrush);
                objCustomChar.m_blnHaveDeleteLine = true;
                objCustomChar.m_blnVisible = blnShowDeleteChar;
                // ArrayList.Add returns the new index, stored plus one so that 0 still means no
                // entry.
                m_intFlags[intPos] = m_arlCustomChar.Add(objCustomChar) + 1;
            }
            else
            {
                //已有自定义，设置一下
                int intIndex = m_intFlags[intPos]-1;
                // An existing entry, for example one made by m_mthSetScriptChar, keeps its font
                // and offset and just gains the strike lines and visibility.
                if (intIndex >= 0 && intIndex < m_arlCustomChar.Count)
                {
                    objCustomChar = (clsCustomChar)m_arlCustomChar[intIndex];
                    objCustomChar.m_blnHaveDeleteLine = true;
                    objCustomChar.m_blnVisible = blnShowDeleteChar;
                }
            }
                
        }
        /// <summary>
        /// 设置指定位置的字符的上标下标效果
        /// </summary>
        /// <param name="intPos"></param>
        /// <param name="blnSuperScript">是上标？否则是下标</param>
        public void m_mthSetScriptChar(int intPos, bool blnSuperScript)
        {
            // Positions outside the text are ignored.
            if (intPos < 0 || intPos >= m_intFlags.Length)
                return;
            clsCustomChar objCustomChar;
            if (m_intFlags[intPos] == 0)
            {
                // The script font and offset are copied at this call, so m_objScriptFont and the
                // offset properties must be set first to take effect.
                objCustomChar = new clsCustomChar(m_objScriptFont, m_objBrush);
                objCustomChar.m_intCharOffset = blnSuperScript ? c_intSuperScript : c_intSubScript;
                m_intFlags[intPos] = m_arlCustomChar.Add(objCustomChar) + 1;
            }
            else
            {
                //已有自定义，设置一下
                int intIndex = m_intFlags[intPos] - 1;
                // An existing entry, for example a strike entry, only changes its offset and keeps
                // the main font.
                if (intIndex >= 0 && intIndex < m_arlCustomChar.Count)
                {
                    objCustomChar = (clsCustomChar)m_arlCustomChar[intIndex];
                    objCustomChar.m_intCharOffset = blnSuperScript ? c_intSuperScript : c_intSubScript;
                }
            }
        }


        /// <summary>
        /// 文字的自定义属性类
        /// </summary>
        public class clsCustomChar
        {
            /// <param name="objFont">字号</param>
            /// <param name="objBrush">字颜色</param>
            public clsCustomChar(Font objFont, Brush objBrush)
            {
                m_objFont = objFont;
                m_objBrush = objBrush;
            }
            /// <summary>
            /// One pen shared by every instance draws all strike lines in red.
            /// </summary>
            public static Pen s_penDeleteLine = Pens.Red;
            
            public bool m_blnHaveDeleteLine = false;
            /// <summary>
            /// Pixels the glyph is raised; negative values lower it.
            /// </summary>
            public int m_intCharOffset = 0;
            public Brush m_objBrush;
            public Font m_objFont;
            public bool m_blnVisible = true;

            public void m_mthToPaint(Graphics g, PointF ptPrint, SizeF szPrint, string strChar, StringFormat sf, float fltSpacing)
            {
                if (m_blnVisible == false)
                    return;
                // Subtracting the offset moves a superscript (e.g. 4) up and a subscript (e.g. -4)
                // down, with a one-pixel shift right for either.
                ptPrint.Y -= m_intCharOffset;
                if(m_intCharOffset != 0)
                    ptPrint.X = ptPrint.X + 1;
                // The draw box is 100 pixels wide and one row high, so the glyph is not clipped by
                // the character's narrow measured width.
                g.DrawString(strChar, m_objFont, m_objBrush, new RectangleF(ptPrint.X, ptPrint.Y, 100, szPrint.Height), sf);
                if (m_blnHaveDeleteLine)
                {
                    g.DrawLine(s_penDeleteLine,
                            new PointF(ptPrint.X + 1, ptPrint.Y + 4),
                            new PointF(ptPrint.X + szPrint.Width + fltSpacing + 1, ptPrint.Y + 4));
                    g.DrawLine(s_penDeleteLine,
                          new PointF(ptPrint.X + 1, ptPrint.Y + 8),
                          new PointF(ptPrint.X + szPrint.Width + fltSpacing + 1, ptPrint.Y + 8));
                }
            }
            /// <summary>
            /// Copies every setting; font and brush are shared references, not new objects.
            /// </summary>
            public clsCustomChar Clone()
            {
                clsCustomChar objClone = new clsCustomChar(m_objFont, m_objBrush);
                objClone.m_blnHaveDeleteLine = this.m_blnHaveDeleteLine;
                objClone.m_intCharOffset = this.m_intCharOffset;
                objClone.m_objBrush = this.m_objBrush;
                objClone.m_objFont = this.m_objFont;
                objClone.m_blnVisible = this.m_blnVisible;  
                return objClone;
            }
        }
	}


	/// <summary>
	/// 矫正文本、包含XMLText的打印类
	/// </summary>
       public class clsPrintXmlText
       {
           //相关属性
           private clsPrintText m_objPrint;
           private System.Drawing.Font m_objFont;
           private System.Drawing.Color m_objColor;
           private string m_strText;
           private string m_strXml;
           private bool m_blnPrintDeleteText;
           /// <summary>
           /// Script font and pixel offsets handed to each newly built clsPrintText.
           /// </summary>
           public System.Drawing.Font m_fntScript = new System.Drawing.Font("宋体", 7);
           public int m_intRowSpacing = 2;
           public int m_intRowIndent = 20;
           public int m_intSuperScript = 4;
           public int m_intSubScript = -4;

           /// <summary>
           /// 构造函数
           /// </summary>
           /// <param name="objFont"></param>
           /// <param name="objColor"></param>
           /// <param name="strText">文本（未转换）</param>
           /// <param name="strXml">文本对应的XML</param>
           /// <param name="blnPrintDeleteText">打印删除线 </param>
           public clsPrintXmlText(System.Drawing.Font objFont, System.Drawing.Color objColor, string strText, string strXml, bool blnPrintDeleteText)
           {
               // Only stores the inputs; parsing and layout wait until m_mthToPaint.
               m_objFont = objFont;
               m_objColor = objColor;
               m_strText = strText;
               m_strXml = strXml;               
               m_blnPrintDeleteText = blnPrintDeleteText;
           }
           /// <summary>
           /// 构造函数
           /// </summary>
           /// <param name="objFont"></param>
           /// <param name="objColor"></param>
           /// <param name="strText">文本（未转换）</param>
           /// <param name="strXml">文本对应的XML</param>
           public clsPrintXmlText(System.Drawing.Font objFont, System.Drawing.Color objColor, string strText, string strXml)
           {
               m_objFont = objFont;
               m_objColor = objColor;
               m_strText = strText;
               m_strXml = strXml;               
               // Without the flag, struck text is printed with its strike lines.
               m_blnPrintDeleteText = true;
           }

           /// <summary>
           /// 打印
           /// </summary>
           /// <param name="g"></param>
           /// <param name="rectPrint">打印矩形</param>
           /// <param name="blnAutoIncreaseRows">绘图区是否自动增大</param>
           /// <returns></returns>
           public int m_mthToPaint(System.Drawing.Graphics g, System.Drawing.Rectangle rectPrint,bool blnAutoIncreaseRows)
           {
               // A fresh clsPrintText is built on every call, so flags and custom entries never
               // carry over between paints.
               m_mthInit(m_objFont, m_objColor, m_strText, m_strXml,m_blnPrintDeleteText);
               // Spacing and indent are copied after building, so changes to these fields apply on
               // the next paint.
               m_objPrint.m_intRowSpacing = m_intRowSpacing;
               m_objPrint.m_intRowIndent = m_intRowIndent;              
               return m_objPrint.m_mthToPaint(g, rectPrint,blnAutoIncreaseRows);
           }

           #region private
           /// <summary>
           /// 初始化
           /// </summary>
           /// <param name="objFont"></param>
           /// <param name="objColor"></param>
           /// <param name="strText"></param>
           /// <param name="strXml"></param>
           /// <param name="blnPrintDeleteText"></param>
           private void m_mthInit(Font objFont, Color objColor, string strText, string strXml,bool blnPrintDeleteText)
           {
               // Each build makes a new SolidBrush from the stored color.
               m_objPrint = new clsPrintText(objFont, new SolidBrush(objColor), strText);
               m_objPrint.m_objScriptFont = m_fntScript;
               m_objPrint.m_intSubScript = m_intSubScript;
               m_objPrint.m_intSuperScript = m_intSuperScript;
               //加XML
               ctlRichTextBox_DS.clsXMLInfos objInfo = ctlRichTextBox_DS.clsXmlTool.s_objGetXMLInfo(strXml);
               // Without parsed XML info the text prints with no script or strike marks.
               if (objInfo != null)
               {
                   // Script ranges are applied before strike ranges, so a struck script character
                   // reuses its script entry and keeps the small font and offset.
                   if (objInfo.m_objScripts != null)
                   {
                       //添加上下标
                       foreach (ctlRichTextBox_DS.clsSuperSubScript objScriptInfo in objInfo.m_objScripts)
                       {
                           // Null items in the collection are skipped.
                           if (objScriptInfo == null)
                               continue;
                           // Marks every character of the script value, e.g. index 5 with value
                           // "12" covers positions 5 and 6; a positive offset means superscript,
                           // otherwise subscript.
                           for (int j = objScriptInfo.m_intIndex; j <= objScriptInfo.m_intIndex + objScriptInfo.m_strValue.Length - 1; j++)
                               m_objPrint.m_mthSetScriptChar(j, objScriptInfo.m_intCharOffset > 0);
                       }
                   }
                   if (objInfo.m_objDSTArr != null)
                   {
                       //添加删除线
                       foreach (ctlRichTextBox_DS.clsDSTInfo objDSTInfo in objInfo.m_objDSTArr)
                       {
                           if (objDSTInfo == null)
                               continue;
                           // Start and end indexes are both inclusive; positions outside the text
                           // are dropped by m_mthSetDeleteChar.
                           for (int j = objDSTInfo.m_intStartIndex; j <= objDSTInfo.m_intEndIndex; j++)
                           {
                               m_objPrint.m_mthSetDeleteChar(j, blnPrintDeleteText);
                           }
                       }
                   }
               }
           }
           #endregion
       }

       /// <summary>
       /// 批准修订后的删除事件参数类
       /// </summary>
       public class clsDoubleStrikeThoughEventArg : EventArgs
       {
           //修订后的删除文本
           public string m_strDeleteText;
           //修订颜色
           public Color m_clrDST;
           //修订人
           public string m_strUserID;
           //修订人
           public string m_strUserName;
           //修订时间
           public DateTime m_dtmDeleteTime;
       }

       /// <summary>
       /// 批准修订后的插入事件参数类
       /// </summary>
       public class clsInsertEventArg : EventArgs
       {
           //修订后的插入文本
           public string m_strInsertText;
           //修订颜色
           public Color m_clrInsert;
           //修订人
           public string m_strUserID;
           //修订人用户号
           public int m_intUserSeq;
           //修订人
           public string m_strUserName;
           //修订时间
           public DateTime m_dtmInsertTime;
       }
}
