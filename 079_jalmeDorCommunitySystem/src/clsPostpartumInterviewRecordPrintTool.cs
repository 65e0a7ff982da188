/*
 * Prints a postpartum visit record for one resident: a header with the form title, the resident's
 * name and code, a framed box, then fifteen labelled rows taken from the visit record. The host
 * calls the methods in this order: `m_mthInitPrintTool` creates the fonts and pens,
 * `m_mthSetPrintInfo` stores the resident and record, `m_mthInitPrintContent` builds the rows,
 * each `PrintPage` event goes to `m_mthPrintPage`, and `m_mthDisposePrintTools` releases the
 * drawing objects. Each row is a `clsPrintContent` that draws its bold label once and then its
 * content one wrapped line per call. A `clsPrintContext` runs the rows in array order. The
 * vertical position and page counter stay in fields between `PrintPage` events, so long content
 * continues onto further pages.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Control;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// `m_intYPos` and `m_intPages` carry over from one `PrintPage` event to the next. They go back
    /// to their start values only after the last page has been drawn.
    /// </summary>
    public class clsPostpartumInterviewRecordPrintTool : infPrintTool
    {
        /// <summary>
        /// One labelled row of the form. The row gets its label, positions and text through
        /// `m_ObjPrintLineInfo`. The context then calls `m_mthPrintNextLine` repeatedly until
        /// `m_blnHaveMoreLine` is false.
        /// </summary>
        private class clsPrintContent:clsPrintInfoBase
        {
            /// <summary>
            /// Holds the row's content text and tracks which wrapped line comes next, so a row can
            /// be split across pages.
            /// </summary>
            private clsPrintRichTextContext m_objPrintLineTool;
            private string m_strTitle;
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            /// <summary>
            /// True until the label has been drawn. This keeps the label from printing again when
            /// the row's content continues after a page break.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// A value of 1 moves the content one row below the label; any other value puts the
            /// content on the label's row. Every row built in `m_mthSetPrintValue` sets 0.
            /// </summary>
            private int m_intContentAtNextLine = 1;
            public clsPrintContent()
            {
                this.m_objPrintLineTool = new clsPrintRichTextContext(Color.Black, new Font("SimSun",10.5f));
            }
            /// <summary>
            /// Draws at most one line of content per call and moves `p_intPosY` down 25 for each
            /// row it uses. Trace with the label on the same row and one line of content at y=120:
            /// the label and text are both drawn at 120, and y ends at 145. If the content is
            /// empty, the label alone moves y to 145.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY,Graphics p_objGrp,Font p_fntNormalText)
            {
                if (this.m_blnIsFirstPrint)
                {
                    Font l_fntTitleFont = new Font("SimSun", 10.5f, FontStyle.Bold);
                    p_objGrp.DrawString(this.m_strTitle,l_fntTitleFont,Brushes.Black,this.m_intTitlePosX,p_intPosY);
                    this.m_blnIsFirstPrint = false;
                    // With the content placed below the label, y moves down one row here before
                    // the content is drawn. With that setting and empty content, the row uses 50
                    // in total.
                    if(this.m_intContentAtNextLine==1)
                        p_intPosY = p_intPosY + 25;
                    // Empty content: the label still takes up a row, because nothing below will
                    // move y.
                    if (!this.m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY = p_intPosY + 25;
                }

                // Prints only the next wrapped line within `m_intContentWidth`, starting at
                // `m_intContentPosX`, so a long value uses several calls.
                if (this.m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    this.m_objPrintLineTool.m_mthPrintLine(this.m_intContentWidth, this.m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 25;
                }

                // The outer loop in `m_mthPrintPageSub` reads this flag through the context to
                // decide whether to continue or break to a new page.
                if (this.m_objPrintLineTool.m_BlnHaveNextLine())
                    this.m_blnHaveMoreLine = true;
                else
                    this.m_blnHaveMoreLine = false;
            }
            /// <summary>
            /// Restores the row so that a later print job draws the label again and starts from the
            /// first line of content.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
                this.m_objPrintLineTool.m_mthRestartPrint();
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    // A null value is ignored and leaves the previous settings in place.
                    if (value != null)
                    {
                        // Expects six entries: 0 content, 1 label, 2 label X, 3 content X, 4
                        // content width, 5 the next-line flag. Numbers go through `ToString` and
                        // `int.Parse`, so boxed ints and numeric strings both work. A non-numeric
                        // entry throws `FormatException`.
                        object[] l_objArray = (object[])value;
                        this.m_strTitle = l_objArray[1].ToString();
                        this.m_intTitlePosX = int.Parse(l_objArray[2].ToString());
                        this.m_intContentPosX = int.Parse(l_objArray[3].ToString());
                        this.m_intContentWidth = int.Parse(l_objArray[4].ToString());
                        this.m_intContentAtNextLine = int.Parse(l_objArray[5].ToString());
                        // The content is copied into the line tool right away, which lets the
                        // caller reuse the same array for the next row.
                        this.m_objPrintLineTool.m_mthSetContextWithAllCorrect(l_objArray[0].ToString(),"");
                    }
                }
            }
        }

        /// <summary>
        /// Page layout in printer units. The header starts at `TopY`, content breaks to a new page
        /// once y reaches `BottomY`, and each text row is 25 high.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 30,
            BottomY = 1090,
            LeftX = 40,
            RightX = 787,
            RowStep = 25,
            /// <summary>
            /// Derived values: `Width` = 787 − 40 = 747 and `Height` = 1090 − 30 = 1060. These are
            /// the size of the frame drawn in `m_mthPrintTitle`.
            /// </summary>
            Width = RightX - LeftX,
            Height = BottomY - TopY
        }

        private Font m_fotTitleFont;
        private Font m_fotSubTitleFont;
        private Font m_fotContentFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;
        /// <summary>
        /// Content starts at 120. That is 20 below the frame's top edge at 100, which the header
        /// calculation in `m_mthPrintTitle` places there.
        /// </summary>
        private int m_intYPos = 120;
        private int m_intPages = 1;

        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        private clsPostpartuminterviewGB_VO m_objCurrentRecordContent;
        /// <summary>
        /// Built by `m_mthSetPrintValue`, so `m_mthInitPrintContent` must succeed before any page
        /// is printed.
        /// </summary>
        private clsPrintContext m_objPrintContext;
        private clsPrintContent[] m_objPrintContentArr;

        /// <summary>
        /// These objects must exist before `m_mthPrintPage` draws and before
        /// `m_mthDisposePrintTools` releases them.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            this.m_fotTitleFont = new Font("SimSun", 15f, FontStyle.Bold);
            this.m_fotSubTitleFont = new Font("SimSun", 12f, FontStyle.Bold);
            this.m_fotContentFont = new Font("SimSun", 10.5f);
            this.m_GridPen = new Pen(Color.Black, 1f);
            this.m_slbBrush = new SolidBrush(Color.Black);
        }

        /// <summary>
        /// The record object must be a `clsPostpartuminterviewGB_VO`. Any other type throws
        /// `InvalidCastException` on this cast.
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            this.m_objCurrentInhabitantVO = p_objCurrentPatient;
            this.m_objCurrentRecordContent = (clsPostpartuminterviewGB_VO)p_objCurrentRecordContent;
        }

        public void m_mthSetPrintContent(object p_objContent)
        {
        }

        /// <summary>
        /// Requires `m_mthSetPrintInfo` to have set the resident first. Without it, a message box
        /// is shown and no rows are built.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            if (this.m_objCurrentInhabitantVO == null)
            {
                MessageBox.Show("居民尚未初始化。", "提示",MessageBoxButtons.OK);
                return;
            }
            m_mthSetPrintValue();
        }

        public object m_objGetPrintInfo()
        {
            return null;
        }

        /// <summary>
        /// Releases everything created in `m_mthInitPrintTool`. Calling it first throws, because
        /// the fields are still null.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            this.m_fotTitleFont.Dispose();
            this.m_fotSubTitleFont.Dispose();
            this.m_fotContentFont.Dispose();
            this.m_GridPen.Dispose();
            this.m_slbBrush.Dispose();
        }

        public void m_mthBeginPrint(object p_objPrintArg)
        {
        }

        /// <summary>
        /// The argument must be the `PrintPageEventArgs` from the `PrintDocument`'s `PrintPage`
        /// event.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        public void m_mthEndPrint(object p_objPrintArg)
        {
        }

        /// <summary>
        /// Redraws the header on every page, then pulls lines from the context until it runs out or
        /// the page fills. Returning with `HasMorePages` set makes the print system call again, and
        /// the saved context state and `m_intYPos` let the next page carry on.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            m_mthPrintTitle(e);

            while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                m_objPrintContext.m_mthPrintNextLine(ref this.m_intYPos, e.Graphics, this.m_fotContentFont);

                // A break happens only if lines remain. If the final line pushes y past 1090, it
                // still finishes on the current page. Example: y reaches 1095 with more lines, so
                // this page is numbered 1, y goes back to 120, and page 2 begins.
                if (this.m_intYPos >= (int)enmRectangleInfo.BottomY && m_objPrintContext.m_BlnHaveMoreLine)
                {
                    e.HasMorePages = true;
                    // The page number sits near the bottom at x=390, y=1115, inside the frame,
                    // which ends at y=1160.
                    e.Graphics.DrawString("第" + m_intPages.ToString() + "页", this.m_fotContentFont, this.m_slbBrush, 390f,1115f);
                    m_intPages++;
                    this.m_intYPos = 120;
                    return;
                }
            }
            // Last page: after the number is drawn, the rows, page count and y are reset, so a
            // later preview or reprint starts from the beginning.
            e.Graphics.DrawString("第" + m_intPages.ToString() + "页", this.m_fotContentFont, this.m_slbBrush, 390f, 1115f);
            m_objPrintContext.m_mthReset();
            m_intPages = 1;
            this.m_intYPos = 120;
        }

        /// <summary>
        /// Layout of the header: title at y=30, name and code at 30+2×25=80, frame top at
        /// 80+20=100.
        /// </summary>
        private void m_mthPrintTitle(PrintPageEventArgs e)
        {
            int l_intYPos = (int)enmRectangleInfo.TopY;
            SizeF l_sfeSize = e.Graphics.MeasureString("产后访视记录表", this.m_fotTitleFont);
            // Centres the title between `LeftX` and `RightX`: offset = 747/2 − width/2 (integer
            // division gives 373). Example: a width of 150 gives an offset of 298, so x=338.
            int l_intOffSetX = (int)(((int)enmRectangleInfo.RightX - (int)enmRectangleInfo.LeftX) / 2 - l_sfeSize.Width / 2f);
            e.Graphics.DrawString("产后访视记录表", this.m_fotTitleFont, this.m_slbBrush, (int)enmRectangleInfo.LeftX + l_intOffSetX, l_intYPos);
            l_intYPos = l_intYPos + (int)enmRectangleInfo.RowStep * 2;
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, this.m_fotSubTitleFont, this.m_slbBrush, (int)enmRectangleInfo.LeftX, l_intYPos);
            l_sfeSize = e.Graphics.MeasureString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, this.m_fotSubTitleFont);
            // Right-aligns the code 20 units inside `RightX`, using its measured width.
            e.Graphics.DrawString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, this.m_fotSubTitleFont, this.m_slbBrush, (int)enmRectangleInfo.RightX - l_sfeSize.Width - 20, l_intYPos);
            l_intYPos = l_intYPos + 20;

            // The frame's height is taken from `BottomY` − `TopY`, but it starts at y=100, so its
            // bottom edge is at 1160.
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle((int)enmRectangleInfo.LeftX, l_intYPos, 
                (int)enmRectangleInfo.Width, (int)enmRectangleInfo.Height));
        }

        /// <summary>
        /// Turns the record's fields into the fifteen row texts. Coded fields become readable text,
        /// and empty values get fallback words.
        /// </summary>
        private void m_mthSetPrintValue()
        {
            // The order of the array is the printed order of the rows, because the context below
            // receives them in this order.
            m_objPrintContentArr = new clsPrintContent[15];//一共15行
            for (int l_intLoop = 0; l_intLoop < m_objPrintContentArr.Length; l_intLoop++)
                m_objPrintContentArr[l_intLoop] = new clsPrintContent();

            m_objPrintContext = new clsPrintContext(new clsPrintInfoBase[] { m_objPrintContentArr[0],
                                                                            m_objPrintContentArr[1],
                                                                            m_objPrintContentArr[2],
                                                                            m_objPrintContentArr[3],
                                                                            m_objPrintContentArr[4],
                                                                            m_objPrintContentArr[5],
                                                                            m_objPrintContentArr[6],
                                                                            m_objPrintContentArr[7],
                                                                            m_objPrintContentArr[8],
                                                                            m_objPrintContentArr[9],
                                                                            m_objPrintContentArr[10],
                                                                            m_objPrintContentArr[11],
                                                                            m_objPrintContentArr[12],
                                                                            m_objPrintContentArr[13],
                                                                            m_objPrintContentArr[14]});

            // One array is reused for all rows. This works because the setter copies every entry
            // out before the next row overwrites them.
            object[] l_objArray = new object[6];//0--content;1--title;2--TitleX;3--ContentX;4--ContentWidth;5--AtNextLine
            string l_strContent = string.Empty;
            string l_strTitle = string.Empty;

            #region 随访日期
            // The date is formatted as year, month and day, each number followed by its Chinese
            // unit character.
            l_objArray[0] = this.m_objCurrentRecordContent.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日");
            l_objArray[1] = "随访日期：";
            l_objArray[2] = 50;
            l_objArray[3] = 130;
            // Content runs from the content X to the right edge: 787 − 130 = 657 here.
            l_objArray[4] = (int)enmRectangleInfo.RightX - (int)l_objArray[3];
            l_objArray[5] = 0;
            m_objPrintContentArr[0].m_ObjPrintLineInfo = l_objArray;
            #endregion

            #region 体温
            l_objArray[0] = this.m_objCurrentRecordContent.m_strTW_VCHR + "℃";
            l_objArray[1] = "体    温：";
            l_objArray[2] = 50;
            l_objArray[3] = 130;
            l_objArray[4] = (int)enmRectangleInfo.RightX - (int)l_objArray[3];
            l_objArray[5] = 0;
            m_objPrintContentArr[1].m_ObjPrintLineInfo = l_objArray;
            #endregion

            #region 一般健康状况
            l_objArray[0] = this.m_objCurrentRecordContent.m_strYBJKZK_VCHR;
            l_objArray[1] = "一般健康情况：";
            l_objArray[2] = 50;
            // Longer labels push the content X to 160, so the width becomes 787 − 160 = 627.
            l_objArray[3] = 160;
            l_objArray[4] = (int)enmRectangleInfo.RightX - (int)l_objArray[3];
            l_objArray[5] = 0;
            m_objPrintContentArr[2].m_ObjPrintLineInfo = l_objArray;
            #endregion

            #region 一般心理状况
            l_objArray[0] = this.m_objCurrentRecordContent.m_strYBXLZK_VCHR;
            l_objArray[1] = "一般心理状况：";
            l_objArray[2] = 50;
            l_objArray[3] = 160;
            l_objArray[4] = (int)enmRectangleInfo.RightX - (int)l_objArray[3];
            l_objArray[5] = 0;
            m_objPrintContentArr[3].m_ObjPrintLineInfo = l_objArray;
            #endregion

            #region 血压
            l_objArray[0] = this.m_objCurrentRecordContent.m_strXY_VCHR + "mmHg";
            l_objArray[1] = "血    压：";
            l_objArray[2] = 50;
            l_objArray[3] = 130;
            l_objArray[4] = (int)enmRectangleInfo.RightX - (int)l_objArray[3];
            l_objArray[5] = 0;
            m_objPrintContentArr[4].m_ObjPrintLineInfo = l_objArray;
            #endregion

            #region 乳房
            // Status codes: 1 gives the normal text; 2 gives the stored detail, or a generic
            // abnormal word when the detail is empty. Any other code leaves the content empty, and
            // the row then prints just its label.
            if (this.m_objCurrentRecordContent.m_intRF_INT == 1)
                l_strContent += "未见异常";
            else if (this.m_objCurrentRecordContent.m_intRF_INT == 2)
            {
                l_strContent += this.m_objCurrentRecordContent.m_strRFYC_VCHR == string.Empty ? "异常" : this.m_objCurrentRecordContent.m_strRFYC_VCHR;
            }
            l_objArray[0] = l_strContent;
            l_objArray[1] = "乳    房：";
            l_objArray[2] = 50;
            l_objArray[3] = 130;
            l_objArray[4] = (int)enmRectangleInfo.RightX - (int)l_objArray[3];
            l_objArray[5] = 0;
            m_objPrintContentArr[5].m_ObjPrintLineInfo = l_objArray;
            // Clears the shared buffer so the next coded field does not append to this text.
            l_strContent = string.Empty;
            #endregion

            #region 恶露
            if (this.m_objCurrentRecordContent.m_intEL_INT == 1)
                l_strContent += "未见异常";
            else if (this.m_objCurrentRecordContent.m_intEL_INT == 2)
            {
                l_strContent += this.m_objCurrentRecordContent.m_strELYC_VCHR == string.Empty ? "异常" : this.m_objCurrentRecordContent.m_strELYC_VCHR;
            }
            l_objArray[0] = l_strContent;
            l_objArray[1] = "恶    露：";
            l_objArray[2] = 50;
            l_objArray[3] = 130;
            l_objArray[4] = (int)enmRectangleInfo.RightX - (int)l_objArray[3];
            l_objArray[5] = 0;
            m_objPrintContentArr[6].m_ObjPrintLineInfo = l_objArray;
            l_strContent = string.Empty;
            #endregion

            #region 子宫
            if (this.m_objCurrentRecordContent.m_intZG_INT == 1)
                l_strContent += "未见异常";
            else if (this.m_objCurrentRecordContent.m_intZG_INT == 2)
            {
                l_strContent += this.m_objCurrentRecordContent.m_strZGYC_VCHR == string.Empty ? "异常" : this.m_objCurrentRecordContent.m_strZGYC_VCHR;
            }
            l_objArray[0] = l_strContent;
            l_objArray[1] = "子    宫：";
            l_objArray[2] = 50;
            l_objArray[3] = 130;
            l_objArray[4] = (int)enmRectangleInfo.RightX - (int)l_objArray[3];
            l_objArray[5] = 0;
            m_objPrintContentArr[7].m_ObjPrintLineInfo = l_objArray;
            l_strContent = string.Empty;
            #endregion

            #region 伤口
            if (this.m_objCurrentRecordContent.m_intSK_INT == 1)
                l_strContent += "未见异常";
            else if (this.m_objCurrentRecordContent.m_intSK_INT == 2)
            {
                l_strContent += this.m_objCurrentRecordContent.m_strSKYC_VCHR == string.Empty ? "异常" : this.m_objCurrentRecordContent.m_strSKYC_VCHR;
            }
            l_objArray[0] = l_strContent;
            l_objArray[1] = "伤    口：";
            l_objArray[2] = 50;
            l_objArray[3] = 130;
            l_objArray[4] = (int)enmRectangleInfo.RightX - (int)l_objArray[3];
            l_objArray[5] = 0;
            // This row leaves `l_strContent` set. The clear after the next row, which does not use
            // it, empties it before the classification row.
            m_objPrintContentArr[8].m_ObjPrintLineInfo = l_objArray;
            #endregion

            #region 其他
            // An empty value prints the fallback word for none instead of a blank.
            l_objArray[0] = this.m_objCurrentRecordContent.m_strQT_VCHR == string.Empty ? "无" : this.m_objCurrentRecordContent.m_strQT_VCHR;
            l_objArray[1] = "其    他：";
            l_objArray[2] = 50;
            l_objArray[3] = 130;
            l_objArray[4] = (int)enmRectangleInfo.RightX - (int)l_objArray[3];
            l_objArray[5] = 0;
            m_objPrintContentArr[9].m_ObjPrintLineInfo = l_objArray;
            l_strContent = string.Empty;
            #endregion

            #region 分类
            if (this.m_objCurrentRecordContent.m_intFL_INT == 1)
                l_strContent += "未见异常";
            else if (this.m_objCurrentRecordContent.m_intFL_INT == 2)
            {
                l_strContent += this.m_objCurrentRecordContent.m_strFLYC_VCHR == string.Empty ? "异常" : this.m_objCurrentRecordContent.m_strFLYC_VCHR;
            }
            l_objArray[0] = l_strContent;
            l_objArray[1] = "分    类：";
            l_objArray[2] = 50;
            l_objArray[3] = 130;
            l_objArray[4] = (int)enmRectangleInfo.RightX - (int)l_objArray[3];
            l_objArray[5] = 0;
            m_objPrintContentArr[10].m_ObjPrintLineInfo = l_objArray;
            l_strContent = string.Empty;
            #endregion

            #region 指导
            // The guidance field is read as six '1'/'0' flags, one per topic, and selected topics
            // are joined with separators. Example: "100100" gives the first and fourth topics.
            // Position 5 uses the free text, or a generic word when that text is empty. A string
            // of any other length gives no topics.
            if (this.m_objCurrentRecordContent.m_strZD_VCHR.Length == 6)
            {
                if (this.m_objCurrentRecordContent.m_strZD_VCHR[0] == '1')
                    l_strContent += "个人卫生；";
                if (this.m_objCurrentRecordContent.m_strZD_VCHR[1] == '1')
                    l_strContent += "心理；";
                if (this.m_objCurrentRecordContent.m_strZD_VCHR[2] == '1')
                    l_strContent += "营养；";
                if (this.m_objCurrentRecordContent.m_strZD_VCHR[3] == '1')
                    l_strContent += "母乳喂养；";
                if (this.m_objCurrentRecordContent.m_strZD_VCHR[4] == '1')
                    l_strContent += "新生儿护理与喂养；";
                if (this.m_objCurrentRecordContent.m_strZD_VCHR[5] == '1')
                    l_strContent += this.m_objCurrentRecordContent.m_strZDQT_VCHR == string.Empty ? "其他" : this.m_objCurrentRecordContent.m_strZDQT_VCHR;
            }
            // No topic selected, or a flag string of the wrong length, prints the none word.
            if (l_strContent == string.Empty)
                l_strContent = "无";
            l_objArray[0] = l_strContent;
            l_objArray[1] = "指    导：";
            l_objArray[2] = 50;
            l_objArray[3] = 130;
            l_objArray[4] = (int)enmRectangleInfo.RightX - (int)l_objArray[3];
            l_objArray[5] = 0;
            m_objPrintContentArr[11].m_ObjPrintLineInfo = l_objArray;
            #endregion

            #region 转诊
            l_strContent = string.Empty;
            // Referral code 1 prints none. Code 2 prints the reason and the institution, when
            // present. Any other code falls through to the none word below.
            if (this.m_objCurrentRecordContent.m_intZZ_INT == 1)
                l_strContent = "无";
            else if (this.m_objCurrentRecordContent.m_intZZ_INT == 2)
            {
                // Referral is marked but no details were given, so only the yes word is printed.
                if (this.m_objCurrentRecordContent.m_strZZYY_VCHR == string.Empty &&
                    this.m_objCurrentRecordContent.m_strZZJG_VCHR == string.Empty)
                    l_strContent = "有";
                else
                {
                    if (this.m_objCurrentRecordContent.m_strZZYY_VCHR != string.Empty)
                        l_strContent = "原因：" + this.m_objCurrentRecordContent.m_strZZYY_VCHR;
                    if (this.m_objCurrentRecordContent.m_strZZJG_VCHR != string.Empty)
                    {
                        if (l_strContent != string.Empty)
                            l_strContent = l_strContent + "\n" + "机构及科室：" + this.m_objCurrentRecordContent.m_strZZJG_VCHR;
                        else
                            l_strContent = "机构及科室：" + this.m_objCurrentRecordContent.m_strZZJG_VCHR;
                    }
                }
            }
            if (l_strContent == string.Empty)
                l_strContent = "无";
            l_objArray[0] = l_strContent;
            l_objArray[1] = "转    诊：";
            l_objArray[2] = 50;
            l_objArray[3] = 130;
            l_objArray[4] = (int)enmRectangleInfo.RightX - (int)l_objArray[3];
            l_objArray[5] = 0;
            m_objPrintContentArr[12].m_ObjPrintLineInfo = l_objArray;
            #endregion

            #region 下次随访日期
            l_objArray[0] = this.m_objCurrentRecordContent.m_dtmNEXTINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日");
            l_objArray[1] = "下次随访日期：";
            l_objArray[2] = 50;
            l_objArray[3] = 160;
            // A fixed 200-wide column from x=160 to 360 is used here instead of reaching to the
            // right edge.
            l_objArray[4] = 200;
            l_objArray[5] = 0;
            m_objPrintContentArr[13].m_ObjPrintLineInfo = l_objArray;
            #endregion

            #region 访视医生
            l_objArray[0] = this.m_objCurrentRecordContent.m_strINTERVIEWER_CHR;
            l_objArray[1] = "随访医生：";
            // The interviewer row is placed on the right: label at x=540 and content from 615 to
            // 715, within `RightX` 787.
            l_objArray[2] = 540;
            l_objArray[3] = 615;
            l_objArray[4] = 100;
            l_objArray[5] = 0;
            m_objPrintContentArr[14].m_ObjPrintLineInfo = l_objArray;
            #endregion

            l_strContent = null;
            l_strTitle = null;
        }
    }
}
