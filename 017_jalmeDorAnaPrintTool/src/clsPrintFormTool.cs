/*
 * Collects positioned print content in memory and draws it later onto a System.Drawing Graphics
 * surface. Callers queue general items (titled text or lines) with AddItem, alternative items with
 * AddOptionItem, underlined items with AddSpecialItem, and multi-field rows with AddRow. Nothing
 * is drawn until ToPrint or ToPrintOption runs. ToPrint draws general items first, then the red
 * underlines of special items, then rows, so underlines land on top of their text. The static
 * brushes and title font are shared by every instance and every row, and ClearItem and ClearRow
 * empty the queues.
 */
using System;
using System.Drawing;
using System.Collections;

namespace jalmeDor.Ana.Print.Tool
{
    public class clsPrintFormTool
    {
        /// <summary>
        /// 公用笔刷
        /// </summary>
        static public Brush s_bruTitle = Brushes.Black;
        /// <summary>
        /// Content brush, a solid RGB(0, 0, 200) blue.
        /// </summary>
        static public Brush s_bruContent = new SolidBrush(Color.FromArgb(0, 0, 200));
        /// <summary>
        /// Title font for sized items and rows; items queued with a zero area draw their title in
        /// the item's own font instead.
        /// </summary>
        static public Font s_fntTitle = new Font("楷体_GB2312", 10);
        /// <summary>
        /// 打印行数据
        /// </summary>
        public class clsRow
        {
            /// <summary>
            /// Top-left corner of the row; m_szArea.Width sets the right edge where drawing stops,
            /// and its Height is never read.
            /// </summary>
            public PointF m_ptPosition = new PointF(0, 0);
            public SizeF m_szArea = new SizeF(0, 0);
            public Font m_objFont = null;
            /// <summary>
            /// Title/content pairs in the order added, drawn left to right.
            /// </summary>
            private ArrayList m_arlItems = new ArrayList();
            /// <summary>
            /// These statics are overwritten from the outer class's s_ fields on every AddRow call,
            /// so all rows print with the values set by the latest AddRow; the title font is null
            /// until the first call.
            /// </summary>
            static public Font c_fntTitle = null;
            static public Brush c_bruTitle = Brushes.Black;
            static public Brush c_bruContent = Brushes.Blue;
            public void AddItem(string strTitle, string strContent)
            {
                m_arlItems.Add(new clsRowItem(strTitle, strContent));
            }
            public void ClearItem()
            {
                m_arlItems.Clear();
            }
            /// <summary>
            /// Lays the pairs out on one line, each title followed by its content, advancing x by
            /// measured widths; each string is drawn into a rectangle that runs from the current x
            /// to the right edge and is one row high.
            /// </summary>
            public void ToPrint(Graphics g)
            {
                float left = m_ptPosition.X;
                float top = m_ptPosition.Y;
                float right = left + m_szArea.Width;
                // Row height comes from measuring a fixed sample string in the row font plus one
                // unit, so every pair in the row shares it.
                float fltRowHeight = g.MeasureString("测试", m_objFont).Height + 1;
                for (int i = 0; i < m_arlItems.Count; i++)
                {
                    clsRowItem objRowItem = (clsRowItem)m_arlItems[i];
                    // Checked before each title and again before each content, so drawing stops at
                    // the first string that would start past the right edge and all later pairs
                    // are skipped.
                    if (left > right)
                    {
                        break;
                    }
                    g.DrawString(objRowItem.m_strTitle, c_fntTitle,
                        c_bruTitle, new RectangleF(new PointF(left, top), new SizeF(right - left, fltRowHeight)));
                    // The title width, measured in the row font, is reduced by 5 to pull the
                    // content closer; a title 40 wide starting at 10 puts its content at 45.
                    left += g.MeasureString(objRowItem.m_strTitle, m_objFont).Width - 5;
                    if (left > right)
                    {
                        break;
                    }
                    g.DrawString(objRowItem.m_strContent, m_objFont, c_bruContent, new RectangleF(new PointF(left, top), new SizeF(right - left, fltRowHeight)));
                    // Two units of space separate this content from the next title.
                    left += g.MeasureString(objRowItem.m_strContent, m_objFont).Width + 2;
                }
            }
        }
        /// <summary>
        /// One title/content pair of a row, read by clsRow.ToPrint.
        /// </summary>
        public class clsRowItem
        {
            public string m_strTitle = "";
            public string m_strContent = "";
            public clsRowItem(string strTitle, string strContent)
            {
                m_strTitle = strTitle;
                m_strContent = strContent;
            }
        }
        /// <summary>
        /// 打印数据
        /// </summary>
        public class clsItem
        {
            /// <summary>
            /// Selects the drawing path in both print methods; any other value is neither drawn nor
            /// rejected.
            /// </summary>
            public int m_intKind;//类型：0－一般内容，1－线条

            public Font m_objFont = null;
            public Pen m_objPen = null;
            public PointF m_ptPosition = new PointF(0, 0);//起始点X，Y坐标
            public string m_strTitle = "";
            public string m_strContent = "";
            /// <summary>
            /// A zero width draws only the title at the position; a width with zero height draws
            /// title and content on one line; a non-zero width and height wrap the text inside the
            /// area.
            /// </summary>
            public Size m_szArea = new Size(0, 0);//打印区域的宽度和高度

            //只用于线条类型
            public PointF m_ptFrom = new PointF(0, 0);
            public PointF m_ptTo = new PointF(0, 0);
            //富文本
            public string m_strContentXml = "";
            //构造函数
            public clsItem(int intKind)
            {
                m_intKind = intKind;
            }
        }
        /// <summary>
        /// 打印特殊数据(下划线)
        /// </summary>
        public class clsSpecialItem : clsItem
        {
            /// <summary>
            /// Consecutive start/end marker pairs; an odd last element is ignored because the loop
            /// runs Length / 2 times.
            /// </summary>
            public string[] m_strTexts;
            //构造函数
            public clsSpecialItem(int intKind)
                : base(intKind)
            {
                m_intKind = intKind;
            }
            /// <summary>
            /// Underlines marked spans of the title plus content by finding each marker pair in
            /// turn and converting the character offsets into measured x positions.
            /// </summary>
            public void ToSpecialPrint(Graphics g)
            {
                if (m_strTexts == null)
                {
                    return;
                }
                // The search runs on the concatenation because the sized-area branch of ToPrint
                // draws the item as title plus content.
                string strAll = m_strTitle + m_strContent;
                int intIndexFrom = 0;
                for (int i = 0; i < m_strTexts.Length / 2; i++)
                {
                    //获取相应文字位置
                    int intPickupStart = 0;
                    int intPickupEnd = 0;
                    //标记起始位置
                    intPickupStart = strAll.IndexOf(m_strTexts[i * 2], intIndexFrom);
                    // Each search resumes after the previous span, so repeated markers match
                    // successive occurrences; a result of 0 or -1 ends the loop for all remaining
                    // pairs.
                    if (intPickupStart <= 0)
                    {
                        break;
                    }

                    //标记终止位置
                    intPickupEnd = strAll.IndexOf(m_strTexts[i * 2 + 1], intPickupStart);
                    // Without an end marker the span covers only the start marker; otherwise it
                    // runs through the end marker. In "Name: John Smith" with the pair ("John",
                    // "Smith"), the start is 6 and the end is 11 + 5 = 16.
                    if (intPickupEnd <= 0)
                    {
                        intPickupEnd = intPickupStart + m_strTexts[i * 2].Length;
                    }
                    else
                    {
                        intPickupEnd += m_strTexts[i * 2 + 1].Length;
                    }
                    intIndexFrom = intPickupEnd;


                    // Widths of the text before the start and before the end give the span's x
                    // offsets as if the whole text were one line; m_mthDrawLine folds them back
                    // into wrapped rows.
                    SizeF szStart = g.MeasureString(strAll.Substring(0, intPickupStart), m_objFont);

                    SizeF szEnd = g.MeasureString(strAll.Substring(0, intPickupEnd), m_objFont);

                    // Row width is the item's area width, and the prefix's measured height serves
                    // as the line pitch.
                    m_mthDrawLine(g, new SizeF(m_szArea.Width, szStart.Height), m_ptPosition, szStart.Width, szEnd.Width);
                }

            }

            /// <summary>
            /// 划线
            /// </summary>
            /// <param name="szRowSize">换行计算依据</param>
            private void m_mthDrawLine(Graphics g, SizeF szRowSize, PointF ptOrigin, float fltStartX, float fltEndX)
            {
                // An empty or reversed span draws nothing.
                if (fltStartX >= fltEndX)
                {
                    return;
                }
                // Visits each wrapped row the span touches, from floor(start / width) to floor(end
                // / width); with width 100, height 20, start 150 and end 230 that is rows 1 and 2.
                // A zero row width makes the quotient infinite or NaN and Convert.ToDecimal
                // throws, which the catch in ToPrint absorbs.
                for (int i_startRow = (int)Decimal.Floor(Convert.ToDecimal(fltStartX / szRowSize.Width)); i_startRow <= (int)Decimal.Floor(Convert.ToDecimal(fltEndX / szRowSize.Width)); i_startRow++)
                {
                    // The line sits 4 units above the bottom of its row: row 1 at height 20 gives
                    // y = 36, and row 2 gives 56.
                    float fltY = (i_startRow + 1) * szRowSize.Height - 4;
                    float fltStartXTemp = 0;
                    float fltEndXTemp = 0;

                    // On the first row the line starts at the span's offset within that row (150 -
                    // 100 = 50); on later rows it starts at the left edge.
                    if (fltStartX > i_startRow * szRowSize.Width)
                    {
                        fltStartXTemp = fltStartX - i_startRow * szRowSize.Width;
                    }
                    else
                    {
                        fltStartXTemp = 0;
                    }

                    // On the last row the line ends at the span's offset (230 - 200 = 30); earlier
                    // rows run to the full width, so row 1 is drawn from 50 to 100 and row 2 from
                    // 0 to 30.
                    if (fltEndX < (i_startRow + 1) * szRowSize.Width)
                    {
                        fltEndXTemp = fltEndX - i_startRow * szRowSize.Width;
                    }
                    else
                    {
                        fltEndXTemp = szRowSize.Width * 1;
                    }

                    // Underlines are red and 2 units wide regardless of m_objPen.
                    Pen pen = new Pen(Color.Red, 2);
                    g.DrawLine(pen, new PointF(fltStartXTemp + ptOrigin.X, fltY + ptOrigin.Y), new PointF(fltEndXTemp + ptOrigin.X, fltY + ptOrigin.Y));
                }

            }
        }

        //行数据
        private ArrayList m_arrData = null;
        /// <summary>
        /// Rows queued by AddRow; only ClearRow empties this list.
        /// </summary>
        private ArrayList m_arrRows = null;
        //特殊数据
        private ArrayList m_arrSpecialItems = null;
        //选用数据
        private ArrayList m_arrOptionData = null;
        /// <summary>
        /// All four queues start empty, so either print method can run before anything is added.
        /// </summary>
        public clsPrintFormTool()
        {
            m_arrData = new ArrayList();
            m_arrRows = new ArrayList();
            m_arrSpecialItems = new ArrayList();
            m_arrOptionData = new ArrayList();
        }
        /// <summary>
        /// 初始化行
        /// </summary>
        public void ClearRow()
        {
            m_arrRows.Clear();
        }
        /// <summary>
        /// 添加行
        /// </summary>
        public void AddRow(PointF objPosition, SizeF objSize, Font objFont, string[] strTitleAndContents)
        {
            // The shared row styles are copied before the null check, so even a call with no pairs
            // refreshes them for rows already queued.
            clsRow.c_bruTitle = s_bruTitle;
            clsRow.c_bruContent = s_bruContent;
            clsRow.c_fntTitle = s_fntTitle;
            if (strTitleAndContents == null)
            {
                return;
            }
            // Entries alternate title, content; an odd final title without content is dropped, and
            // four strings make two pairs.
            int intItemCount = strTitleAndContents.Length / 2;
            clsRow objRow = new clsRow();
            objRow.m_ptPosition = objPosition;
            objRow.m_szArea = objSize;
            objRow.m_objFont = objFont;
            for (int i = 0; i < intItemCount; i++)
            {
                objRow.AddItem(strTitleAndContents[i * 2], strTitleAndContents[i * 2 + 1]);
            }
            m_arrRows.Add(objRow);
        }

        /// <summary>
        /// 初始化内容
        /// </summary>
        public void ClearItem()
        {
            // Special items are removed from both lists that hold them, along with the option
            // items; rows are kept.
            m_arrData.Clear();
            m_arrSpecialItems.Clear();
            m_arrOptionData.Clear();
        }
        /// <summary>
        /// 内容添加
        /// </summary>
        public void AddItem(PointF objPosition, Font objFont, string strTitle, string strContent)
        {
            // A zero size routes the item to the title-only branch of ToPrint.
            AddItem(objPosition, objFont, strTitle, strContent, new Size(0, 0));
        }

        public void AddItem(PointF objPosition, Font objFont, string strTitle, string strContent, Size objSize)
        {
            clsItem objItem = new clsItem(0);
            objItem.m_ptPosition = objPosition;
            objItem.m_objFont = objFont;
            objItem.m_strTitle = strTitle;
            objItem.m_strContent = strContent;
            objItem.m_szArea = objSize;
            objItem.m_strContentXml = "";

            m_arrData.Add(objItem);
        }

        /// <summary>
        /// strContentXml is read only when both area dimensions are non-zero; a non-empty value
        /// then sends the content through the rich-text printer.
        /// </summary>
        public void AddItem(PointF objPosition, Font objFont, string strTitle, string strContent, string strContentXml, Size objSize)
        {
            clsItem objItem = new clsItem(0);
            objItem.m_ptPosition = objPosition;
            objItem.m_objFont = objFont;
            objItem.m_strTitle = strTitle;
            objItem.m_strContent = strContent;
            objItem.m_szArea = objSize;
            objItem.m_strContentXml = strContentXml;

            m_arrData.Add(objItem);
        }

        /// <summary>
        /// Line item: only the endpoints and pen are used, and position, font and area keep their
        /// defaults.
        /// </summary>
        public void AddItem(PointF ptFrom, PointF ptTo, Pen objPen)
        {
            clsItem objItem = new clsItem(1);
            objItem.m_ptFrom = ptFrom;
            objItem.m_ptTo = ptTo;
            objItem.m_objPen = objPen;

            m_arrData.Add(objItem);
        }

        /// <summary>
        /// 可选内容打印
        /// </summary>
        public void AddOptionItem(PointF objPosition, Font objFont, string strTitle, string strContent)
        {
            AddOptionItem(objPosition, objFont, strTitle, strContent, new Size(0, 0));
        }

        /// <summary>
        /// Same fields as the matching AddItem overload, but queued for ToPrintOption; ToPrint
        /// never draws these.
        /// </summary>
        public void AddOptionItem(PointF objPosition, Font objFont, string strTitle, string strContent, Size objSize)
        {
            clsItem objItem = new clsItem(0);
            objItem.m_ptPosition = objPosition;
            objItem.m_objFont = objFont;
            objItem.m_strTitle = strTitle;
            objItem.m_strContent = strContent;
            objItem.m_szArea = objSize;
            objItem.m_strContentXml = "";

            m_arrOptionData.Add(objItem);
        }

        public void AddOptionItem(PointF objPosition, Font objFont, string strTitle, string strContent, string strContentXml, Size objSize)
        {
            clsItem objItem = new clsItem(0);
            objItem.m_ptPosition = objPosition;
            objItem.m_objFont = objFont;
            objItem.m_strTitle = strTitle;
            objItem.m_strContent = strContent;
            objItem.m_szArea = objSize;
            objItem.m_strContentXml = strContentXml;

            m_arrOptionData.Add(objItem);
        }

        public void AddOptionItem(PointF ptFrom, PointF ptTo, Pen objPen)
        {
            clsItem objItem = new clsItem(1);
            objItem.m_ptFrom = ptFrom;
            objItem.m_ptTo = ptTo;
            objItem.m_objPen = objPen;

            m_arrOptionData.Add(objItem);
        }

        /// <summary>
        /// 特殊内容添加
        /// </summary>
        public void AddSpecialItem(PointF objPosition, Font objFont, string strTitle, string strContent, Size objSize, string[] strTexts)
        {
            // Kind 0 lets the general loop of ToPrint draw the text, while the second list drives
            // the underline pass.
            clsSpecialItem objSpecialItem = new clsSpecialItem(0);
            objSpecialItem.m_ptPosition = objPosition;
            objSpecialItem.m_objFont = objFont;
            objSpecialItem.m_strTitle = strTitle;
            objSpecialItem.m_strContent = strContent;
            objSpecialItem.m_szArea = objSize;
            m_arrData.Add(objSpecialItem);

            // The markers are set on the same object already placed in m_arrData, so both lists
            // share one instance.
            objSpecialItem.m_strTexts = strTexts;
            m_arrSpecialItems.Add(objSpecialItem);
        }

        /// <summary>
        /// 打印可选内容
        /// </summary>
        public void ToPrintOption(System.Drawing.Graphics g)
        {
            // Renders option items with the same rules as the first pass of ToPrint; special items
            // and rows are not drawn here.
            for (int i = 0; i < m_arrOptionData.Count; i++)
            {
                clsItem objItem = (clsItem)m_arrOptionData[i];
                if (objItem.m_intKind == 0)//一般内容
                {
                    // Items without a font are skipped entirely.
                    if (objItem.m_objFont != null)
                    {
                        if (objItem.m_szArea.Width == 0)
                        {
                            g.DrawString(objItem.m_strTitle, objItem.m_objFont, s_bruTitle, objItem.m_ptPosition);
                        }
                        else if (objItem.m_szArea.Height == 0)//指定宽度，无高度
                        {
                            float fltWidth = objItem.m_szArea.Width;
                            SizeF szfTemp = g.MeasureString(objItem.m_strTitle, s_fntTitle);
                            float fltHeight = szfTemp.Height + 1;
                            float fltX = objItem.m_ptPosition.X;
                            float fltY = objItem.m_ptPosition.Y;
                            g.DrawString(objItem.m_strTitle, s_fntTitle, s_bruTitle, new RectangleF(new PointF(fltX, fltY), new SizeF(fltWidth, fltHeight)));
                            // The content starts 3 units before the title's measured end, and its
                            // width shrinks by the title width.
                            fltX = fltX + szfTemp.Width - 3;
                            fltWidth -= szfTemp.Width;
                            g.DrawString(objItem.m_strContent, objItem.m_objFont, s_bruContent, new RectangleF(new PointF(fltX, fltY), new SizeF(fltWidth, fltHeight)));
                        }
                        else//指定宽度和高度
                        {
                            if (objItem.m_strContentXml == "")
                            {
                                // Title and content are first drawn together in the content font
                                // so the content wraps as if it followed the title; a white box
                                // slightly smaller than the measured title then covers the start,
                                // and the title is redrawn in the title font and brush.
                                g.DrawString(objItem.m_strTitle + objItem.m_strContent, objItem.m_objFont, s_bruContent, new RectangleF(objItem.m_ptPosition, objItem.m_szArea));
                                SizeF szTitle = g.MeasureString(objItem.m_strTitle, s_fntTitle);
                                g.FillRectangle(Brushes.White, new RectangleF(objItem.m_ptPosition, new SizeF(szTitle.Width - 5, szTitle.Height - 3)));
                                g.DrawString(objItem.m_strTitle, s_fntTitle, s_bruTitle, new RectangleF(objItem.m_ptPosition, objItem.m_szArea));
                            }
                            else
                            {
                                SizeF szTitle = g.MeasureString(objItem.m_strTitle, s_fntTitle);
                                g.DrawString(objItem.m_strTitle, s_fntTitle, s_bruTitle, new RectangleF(objItem.m_ptPosition, objItem.m_szArea));

                                // The rich-text area begins right after the measured title and
                                // keeps the item's height; the int casts truncate, so x 10.6 plus
                                // a title 40.2 wide gives 50.
                                Rectangle rectContent = new Rectangle((int)(objItem.m_ptPosition.X + szTitle.Width), (int)objItem.m_ptPosition.Y, (int)(objItem.m_szArea.Width - szTitle.Width), objItem.m_szArea.Height);

                                m_mthPrintRichTextContext(objItem, rectContent, g);
                            }

                        }
                    }
                }
                else if (objItem.m_intKind == 1)//线条
                {
                    // A line without a pen is skipped.
                    if (objItem.m_objPen != null)
                    {
                        g.DrawLine(objItem.m_objPen, objItem.m_ptFrom, objItem.m_ptTo);
                    }
                }
            }
        }

        /// <summary>
        /// 打印内容
        /// </summary>
        public void ToPrint(System.Drawing.Graphics g)
        {
            //打印一般内容
            for (int i = 0; i < m_arrData.Count; i++)
            {
                clsItem objItem = (clsItem)m_arrData[i];
                if (objItem.m_intKind == 0)//一般内容
                {
                    if (objItem.m_objFont != null)
                    {
                        // A zero width draws the title alone, in the item's font rather than
                        // s_fntTitle, and the content is not drawn.
                        if (objItem.m_szArea.Width == 0)
                        {
                            g.DrawString(objItem.m_strTitle, objItem.m_objFont, s_bruTitle, objItem.m_ptPosition);
                        }
                        else if (objItem.m_szArea.Height == 0)//指定宽度，无高度
                        {
                            float fltWidth = objItem.m_szArea.Width;
                            SizeF szfTemp = g.MeasureString(objItem.m_strTitle, s_fntTitle);
                            float fltHeight = szfTemp.Height + 1;
                            float fltX = objItem.m_ptPosition.X;
                            float fltY = objItem.m_ptPosition.Y;
                            g.DrawString(objItem.m_strTitle, s_fntTitle, s_bruTitle, new RectangleF(new PointF(fltX, fltY), new SizeF(fltWidth, fltHeight)));
                            // With position 10, width 200 and a title 50 wide, the content starts
                            // at 57 and is 150 wide.
                            fltX = fltX + szfTemp.Width - 3;
                            fltWidth -= szfTemp.Width;
                            g.DrawString(objItem.m_strContent, objItem.m_objFont, s_bruContent, new RectangleF(new PointF(fltX, fltY), new SizeF(fltWidth, fltHeight)));
                        }
                        else//指定宽度和高度
                        {
                            // An empty XML string selects plain drawing; anything else goes to the
                            // rich-text printer.
                            if (objItem.m_strContentXml == "")
                            {
                                g.DrawString(objItem.m_strTitle + objItem.m_strContent, objItem.m_objFont, s_bruContent, new RectangleF(objItem.m_ptPosition, objItem.m_szArea));
                                SizeF szTitle = g.MeasureString(objItem.m_strTitle, s_fntTitle);
                                g.FillRectangle(Brushes.White, new RectangleF(objItem.m_ptPosition, new SizeF(szTitle.Width - 5, szTitle.Height - 3)));
                                g.DrawString(objItem.m_strTitle, s_fntTitle, s_bruTitle, new RectangleF(objItem.m_ptPosition, objItem.m_szArea));
                            }
                            else
                            {
                                SizeF szTitle = g.MeasureString(objItem.m_strTitle, s_fntTitle);
                                g.DrawString(objItem.m_strTitle, s_fntTitle, s_bruTitle, new RectangleF(objItem.m_ptPosition, objItem.m_szArea));

                                Rectangle rectContent = new Rectangle((int)(objItem.m_ptPosition.X + szTitle.Width), (int)objItem.m_ptPosition.Y, (int)(objItem.m_szArea.Width - szTitle.Width), objItem.m_szArea.Height);

                                m_mthPrintRichTextContext(objItem, rectContent, g);
                            }

                        }
                    }
                }
                else if (objItem.m_intKind == 1)//线条
                {
                    if (objItem.m_objPen != null)
                    {
                        g.DrawLine(objItem.m_objPen, objItem.m_ptFrom, objItem.m_ptTo);
                    }
                }
            }

            //打印特殊内容
            for (int j = 0; j < m_arrSpecialItems.Count; j++)
            {
                // Each special item's underlines are drawn in their own try block, so an exception
                // in one does not stop the remaining items or the row pass.
                try
                {
                    ((clsSpecialItem)m_arrSpecialItems[j]).ToSpecialPrint(g);
                }
                catch (Exception er)
                { }
            }

            //打印行内容
            for (int i = 0; i < m_arrRows.Count; i++)
            {
                ((clsRow)m_arrRows[i]).ToPrint(g);
            }

        }

        /// <summary>
        /// Passes the content and its XML to the rich-text printer, which prints into the given
        /// rectangle using the item's font family and size; any exception is caught, so printing of
        /// the remaining items continues.
        /// </summary>
        private void m_mthPrintRichTextContext(clsItem p_objItem, Rectangle p_rectContent, System.Drawing.Graphics g)
        {
            try
            {
                jalmeDor.Base.Control.clsPrintRichTextContext objPrintItem =
                    new jalmeDor.Base.Control.clsPrintRichTextContext(
                    Color.Black,
                    p_objItem.m_objFont);
                objPrintItem.m_mthSetContextWithCorrectBefore(p_objItem.m_strContent, p_objItem.m_strContentXml, DateTime.Parse("1900-01-01"), false);
                // intItemFinished is passed by reference, and its value after the call is not read
                // here.
                int intItemFinished = 0;
                objPrintItem.m_blnPrintInBlock(p_objItem.m_objFont.FontFamily.Name,
                    p_objItem.m_objFont.Size,
                    p_rectContent,
                    g,
                    false,
                    ref intItemFinished,
                    false,
                    false);
            }
            catch (Exception er)
            { }
        }

    }
}
