/*
 * Prints one antenatal follow-up visit record for a resident as a form: a centred title, a name
 * and code line, a bordered box, and eleven labelled rows inside the box. Callers build the
 * drawing tools with m_mthInitPrintTool and hand over the resident and record with
 * m_mthSetPrintInfo. They then call m_mthInitPrintContent, which turns record fields into text and
 * loads each row into a nested clsPrintContent held by a clsPrintContext. Each PrintPage event
 * runs m_mthPrintPageSub, which draws the header and pulls lines from the context until the rows
 * run out or the page bottom is reached, keeping the Y position and page number in fields between
 * pages.
 */
using System;
using jalmeDor.CommunitySystemVO;
using System.Drawing;
using jalmeDor.Base.Control;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// Holds one resident and one record at a time; calling m_mthSetPrintInfo and
    /// m_mthInitPrintContent again replaces the rows that print next.
    /// </summary>
    public class clsAgainInterviewRecordPrintTool : infPrintTool
    {
        /// <summary>
        /// Created in m_mthInitPrintTool and released in m_mthDisposePrintTools; m_fotContentFont
        /// is also passed to every row for each line it prints.
        /// </summary>
        private Font m_fotTitleFont;
        private Font m_fotSubTitleFont;
        private Font m_fotContentFont;

        private Pen m_GridPen;
        private SolidBrush m_slbBrush;

        #region"保存要打印的病人信息"
        /// <summary>
        /// Supplies the name and code drawn on every page; if it is null, m_mthInitPrintContent
        /// builds no rows.
        /// </summary>
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        /// <summary>
        /// Filled by a cast in m_mthSetPrintInfo, so passing any other record type throws
        /// InvalidCastException there.
        /// </summary>
        private clsAgainInterviewRecord_VO m_objCurrentRecordContent;        
        #endregion

        /// <summary>
        /// Walks the eleven rows in order and keeps its position across PrintPage calls, which is
        /// what lets a row continue on the next page.
        /// </summary>
        private clsPrintContext m_objPrintContext;
        private clsPrintContent[] m_objPrintContentArr;

        /// <summary>
        /// Page coordinates for the bordered box: Width is RightX minus LeftX (787 - 40 = 747).
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 30,
            /// <summary>
            /// A row that leaves the Y position at or below this value ends the page if more lines
            /// remain.
            /// </summary>
            BottomY = 1090,
            LeftX = 40,
            RightX = 787,
            /// <summary>
            /// Matches the 25-unit step that clsPrintContent adds per line, though that class uses
            /// the literal value.
            /// </summary>
            RowStep = 25,
            Width = 747,
            /// <summary>
            /// The box is drawn from y = 100, not TopY, so its bottom edge lands at 1110, just
            /// above the page number at 1115.
            /// </summary>
            Height = 1010
        }

        #region"infPrintTool"
        public void m_mthInitPrintTool(object p_objArg)
        {
            m_fotTitleFont = new Font("SimSun", 15f, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12f, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);

            m_GridPen = new Pen(Color.Black, 1f);
            m_slbBrush = new SolidBrush(Color.Black);
        }


        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            // The second argument is typed object to fit infPrintTool, but only a
            // clsAgainInterviewRecord_VO is accepted.
            m_objCurrentRecordContent = (clsAgainInterviewRecord_VO)p_objCurrentRecordContent;
        }

        /// <summary>
        /// 如果需要打印所有符合条件的记录则用此方法
        /// </summary>
        /// <param name="p_objContent"></param>
        public void m_mthSetPrintContent(object p_objContent)
        {
        }


        public void m_mthInitPrintContent()
        {
            // Printing depends on this method having built the context, because m_mthPrintPageSub
            // reads m_objPrintContext without a check.
            if (m_objCurrentInhabitantVO == null)
            {
                System.Windows.Forms.MessageBox.Show("居民尚未初始化。", "提示", System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }

            m_mthSetPrintValue();
        }


        /// <summary>
        /// Returns nothing for this record type; callers get null.
        /// </summary>
        public object m_objGetPrintInfo()
        {
            return null;
        }


        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Requires m_mthInitPrintTool to have run, or these fields are null.
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        public void m_mthBeginPrint(object p_objPrintArg)
        {
        }

        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be the PrintPageEventArgs from a PrintDocument PrintPage event, or
            // the cast throws.
            m_mthPrintPageSub((System.Drawing.Printing.PrintPageEventArgs)p_objPrintArg);
        }

        public void m_mthEndPrint(object p_objPrintArg)
        {
        }

        #endregion

        /// <summary>
        /// Next line's Y position, shared across PrintPage calls; 120 sits 20 below the box top at
        /// 100.
        /// </summary>
        private int m_intYPos = 120;
        private int m_intPages = 1;

        private void m_mthPrintPageSub(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Header and box are redrawn on every page, including continuation pages.
            m_mthPrintTitle(e);

            while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotContentFont);

                // Example: a row leaving Y at 1095 with more lines pending ends the page; one that
                // reaches 1095 on its last line does not, so the loop continues on the same page.
                if (m_intYPos >= (int)enmRectangleInfo.BottomY && m_objPrintContext.m_BlnHaveMoreLine)
                {
                    e.HasMorePages = true;
                    // Drawn at x = 390, near the middle of the 40–787 box, and below its bottom
                    // edge.
                    e.Graphics.DrawString("第" + m_intPages.ToString() + "页", m_fotContentFont, m_slbBrush, 390f, 1115f);

                    m_intPages++;
                    m_intYPos = 120;

                    // Returning leaves the unprinted lines in the context so the next PrintPage
                    // call resumes them at Y = 120.
                    return;
                }
            }

            // Last page: the context is reset and the counters restored so a later print job
            // starts again at page 1 with every row unprinted.
            e.Graphics.DrawString("第" + m_intPages.ToString() + "页", m_fotContentFont, m_slbBrush, 390f, 1115f);
            m_objPrintContext.m_mthReset();
            m_intPages = 1;
            m_intYPos = 120;
        }

        #region"打印标题"
        private void m_mthPrintTitle(System.Drawing.Printing.PrintPageEventArgs e)
        {
            //margin 为top(30)。
            int marginTop = (int)enmRectangleInfo.TopY;

            SizeF size = e.Graphics.MeasureString("产前复诊随访记录表", m_fotTitleFont);
            // Centres the title in the box: 373 is half of the 747 width, so a title 200 wide gets
            // x = 273 and is drawn at 313.
            int x = (int)(373f - (size.Width / 2));
            e.Graphics.DrawString("产前复诊随访记录表", m_fotTitleFont, m_slbBrush, (float)(40 + x), marginTop);
            marginTop = marginTop + 50;

            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, 40f, marginTop);
            size = e.Graphics.MeasureString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont);
            // Right-aligns the code line so its right edge sits 20 inside RightX (787).
            e.Graphics.DrawString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont, m_slbBrush, (float)787 - (size.Width + 20), marginTop);
            marginTop = marginTop + 20;

            // The box top is 30 + 50 + 20 = 100.
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle((int)enmRectangleInfo.LeftX, marginTop, (int)enmRectangleInfo.Width, (int)enmRectangleInfo.Height));
        }
        
        #endregion


        #region"设置打印对象的打印值"

        private void m_mthSetPrintValue()
        {
            // One row per printed field, in print order; the context receives them in the same
            // order.
            m_objPrintContentArr = new clsPrintContent[11];
            for (int i = 0; i < m_objPrintContentArr.Length; i++)
                m_objPrintContentArr[i] = new clsPrintContent();

            m_objPrintContext = new clsPrintContext(new clsPrintInfoBase[11]{
                m_objPrintContentArr[0],
                m_objPrintContentArr[1],
                m_objPrintContentArr[2],
                m_objPrintContentArr[3],
                m_objPrintContentArr[4],
                m_objPrintContentArr[5],
                m_objPrintContentArr[6],
                m_objPrintContentArr[7],
                m_objPrintContentArr[8],
                m_objPrintContentArr[9],
                m_objPrintContentArr[10]});

            // Row layout: [0] content text, [1] label, [2] label X, [3] content X, [4] content
            // width, [5] 1 to start content on the line below the label, 0 to keep it beside the
            // label. The same array is refilled for each row, which works because the setter
            // copies every value when it is assigned.
            object[] objTmpArr = new object[6];
            string strContent = string.Empty;
            string strIntervieCode = string.Empty;

            //复诊时间
            objTmpArr[0] = this.m_objCurrentRecordContent.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日");
            objTmpArr[1] = "随访日期：";
            objTmpArr[2] = 50;
            objTmpArr[3] = 130;
            // 747 - 90 = 657, so content starting at x = 130 ends at RightX (787).
            objTmpArr[4] = (int)enmRectangleInfo.Width-90;
            objTmpArr[5] = 0;
            m_objPrintContentArr[0].m_ObjPrintLineInfo = objTmpArr;

            //孕周
            objTmpArr[0] = m_objCurrentRecordContent.m_strYZ_VCHR;
            objTmpArr[1] = "孕    周：";
            objTmpArr[2] = 50;
            objTmpArr[3] = 130;
            objTmpArr[4] = (int)enmRectangleInfo.Width - 90; ;
            objTmpArr[5] = 0;
            m_objPrintContentArr[1].m_ObjPrintLineInfo = objTmpArr;

            //主诉
            objTmpArr[0] = m_objCurrentRecordContent.m_strZS_VCHR;
            objTmpArr[1] = "主    诉：";
            objTmpArr[2] = 50;
            objTmpArr[3] = 130;
            objTmpArr[4] = (int)enmRectangleInfo.Width - 90; ;
            objTmpArr[5] = 0;
            m_objPrintContentArr[2].m_ObjPrintLineInfo = objTmpArr;

            //产科检查
            if (m_objCurrentRecordContent.m_strGDGD_VCHR != string.Empty)
            {
                // Each present measurement adds a piece ending in a full-width semicolon; the
                // heart-rate piece has none.
                strContent = strContent + "宫底高度：" + m_objCurrentRecordContent.m_strGDGD_VCHR + "cm；";
            }

            if (m_objCurrentRecordContent.m_strFW_VCHR != string.Empty)
            {
                strContent = strContent + "腹围：" + m_objCurrentRecordContent.m_strFW_VCHR + "cm；";
            }
            
            if (m_objCurrentRecordContent.m_strTXL_VCHR != string.Empty)
            {
                strContent = strContent + "胎心率：" + m_objCurrentRecordContent.m_strTXL_VCHR + "次/分钟";
            }
            // Drops the trailing separator, e.g. only fundal height 30 gives "宫底高度：30cm". If no
            // piece is present, the row reads "无".
            strContent = strContent.TrimEnd(new char[] { '；' });
            if (strContent == string.Empty) strContent = "无";

            
            objTmpArr[0] = strContent;
            objTmpArr[1] = "产科检查：";
            objTmpArr[2] = 50;
            objTmpArr[3] = 130;
            objTmpArr[4] = (int)enmRectangleInfo.Width - 90;
            objTmpArr[5] = 0;
            m_objPrintContentArr[3].m_ObjPrintLineInfo = objTmpArr;


            //一般情况
            strContent = string.Empty;

            if (m_objCurrentRecordContent.m_strTZ_VCHR != string.Empty)
            {
                strContent = strContent + "体重：" + m_objCurrentRecordContent.m_strTZ_VCHR + "kg；";
            }
            if (m_objCurrentRecordContent.m_strXY_VCHR != string.Empty)
            {
                strContent = strContent + "血压：" + m_objCurrentRecordContent.m_strXY_VCHR + "mmHg；";
            }
            if (m_objCurrentRecordContent.m_strXHDBZ_VCHR != string.Empty)
            {
                strContent = strContent + "血红蛋白值：" + m_objCurrentRecordContent.m_strXHDBZ_VCHR + "g/L；";
            }
            if (m_objCurrentRecordContent.m_strNDB_VCHR != string.Empty)
            {
                strContent = strContent + "尿蛋白：" + m_objCurrentRecordContent.m_strNDB_VCHR;
            }
            // The same trim-then-"无" pattern as the obstetric row, over weight, blood pressure,
            // haemoglobin and urine protein.
            strContent = strContent.TrimEnd(new char[] { '；' });
            if (strContent == string.Empty) strContent = "无";

            objTmpArr[0] = strContent;
            objTmpArr[1] = "一般情况：";
            objTmpArr[2] = 50;
            objTmpArr[3] = 130;
            objTmpArr[4] = (int)enmRectangleInfo.Width - 90; ;
            objTmpArr[5] = 0;
            m_objPrintContentArr[4].m_ObjPrintLineInfo = objTmpArr;
            


            //其他检查
            objTmpArr[0] = m_objCurrentRecordContent.m_strQTJC_VCHR;
            objTmpArr[1] = "其他检查：";
            objTmpArr[2] = 50;
            objTmpArr[3] = 130;
            objTmpArr[4] = (int)enmRectangleInfo.Width - 90; ;
            objTmpArr[5] = 0;
            m_objPrintContentArr[5].m_ObjPrintLineInfo = objTmpArr;


            //分类
            strContent = string.Empty;
            // 1 prints the normal text; 2 prints the recorded abnormality or "异常" when it is
            // empty. Any other value leaves the content empty, with no "无" fallback.
            if (m_objCurrentRecordContent.m_intFL_INT == 1)
            {
                strContent += "未见异常";
            }
            else if (m_objCurrentRecordContent.m_intFL_INT == 2)
            {
                strContent += (m_objCurrentRecordContent.m_strFLYC_VCHR == string.Empty ? "异常" : m_objCurrentRecordContent.m_strFLYC_VCHR);
            }

            objTmpArr[0] = strContent;
            objTmpArr[1] = "分    类：";
            objTmpArr[2] = 50;
            objTmpArr[3] = 130;
            objTmpArr[4] = (int)enmRectangleInfo.Width - 90; ;
            objTmpArr[5] = 0;
            m_objPrintContentArr[6].m_ObjPrintLineInfo = objTmpArr;
            

            //指导
            strContent = string.Empty;
            // Seven-character flag string, one position per guidance topic, with '1' meaning
            // selected. Example: "1010000" gives "个人卫生；心理" after the trim. Any other length gives
            // "无".
            if (m_objCurrentRecordContent.m_strZD_VCHR.Length == 7)
            {
                if (m_objCurrentRecordContent.m_strZD_VCHR[0] == '1') strContent += "个人卫生；";
                if (m_objCurrentRecordContent.m_strZD_VCHR[1] == '1') strContent += "膳食；";
                if (m_objCurrentRecordContent.m_strZD_VCHR[2] == '1') strContent += "心理；";
                if (m_objCurrentRecordContent.m_strZD_VCHR[3] == '1') strContent += "运动；";
                if (m_objCurrentRecordContent.m_strZD_VCHR[4] == '1') strContent += "自我监护；";
                if (m_objCurrentRecordContent.m_strZD_VCHR[5] == '1') strContent += "母乳喂养；";
                if (m_objCurrentRecordContent.m_strZD_VCHR[6] == '1') strContent += "分娩准备；";
            }
            strContent = strContent.TrimEnd(new char[] { '；' });
            if (strContent == string.Empty) strContent = "无";


            objTmpArr[0] = strContent;
            objTmpArr[1] = "指    导：";
            objTmpArr[2] = 50;
            objTmpArr[3] = 130;
            objTmpArr[4] = (int)enmRectangleInfo.Width - 90; ;
            objTmpArr[5] = 0;
            m_objPrintContentArr[7].m_ObjPrintLineInfo = objTmpArr;



            //转诊
            strContent = string.Empty;
            // 1 means no referral. 2 prints "有" when neither reason nor institution is filled in,
            // and otherwise prints the filled parts. Any other value falls through to "无".
            if (m_objCurrentRecordContent.m_intZZ_INT == 1)
                strContent = "无";
            else if (m_objCurrentRecordContent.m_intZZ_INT == 2)
            {
                if (m_objCurrentRecordContent.m_strZZYY_VCHR == string.Empty &&
                    m_objCurrentRecordContent.m_strZZJG_VCHR== string.Empty)
                    strContent = "有";
                else
                {
                    if (m_objCurrentRecordContent.m_strZZYY_VCHR != string.Empty)
                        strContent = "原因：" + m_objCurrentRecordContent.m_strZZYY_VCHR;
                    if (m_objCurrentRecordContent.m_strZZJG_VCHR != string.Empty)
                    {
                        // When both reason and institution are present they are separated by a
                        // newline, so the institution prints on its own line.
                        if (strContent != string.Empty)
                            strContent = strContent + "\n机构及科室：" + m_objCurrentRecordContent.m_strZZJG_VCHR;
                        else
                            strContent = "机构及科室：" + m_objCurrentRecordContent.m_strZZJG_VCHR;
                    }
                }
            }
            if (strContent == string.Empty) strContent = "无";

            objTmpArr[0] = strContent;
            objTmpArr[1] = "转    诊：";
            objTmpArr[2] = 50;
            objTmpArr[3] = 130;
            objTmpArr[4] = (int)enmRectangleInfo.Width - 90; ;
            objTmpArr[5] = 0;
            m_objPrintContentArr[8].m_ObjPrintLineInfo = objTmpArr;



            //下次随访日期
            objTmpArr[0] = m_objCurrentRecordContent.m_dtmXCSFRQ_DAT.ToString("yyyy年MM月dd日");
            objTmpArr[1] = "下次随访日期：";
            objTmpArr[2] = 50;
            // The label is wider, so the content starts at 160 and is narrower (200) than the
            // other rows.
            objTmpArr[3] = 160;
            objTmpArr[4] = 200;
            objTmpArr[5] = 0;
            m_objPrintContentArr[9].m_ObjPrintLineInfo = objTmpArr;

            //医生
            objTmpArr[0] = m_objCurrentRecordContent.m_strINTERVIEWDOCTORNAME_VCHR;
            objTmpArr[1] = "随访医生：";
            // The doctor row uses its own columns: label at x 540, content at 615, width 100.
            objTmpArr[2] = 540;
            objTmpArr[3] = 615;
            objTmpArr[4] = 100;
            objTmpArr[5] = 0;
            m_objPrintContentArr[10].m_ObjPrintLineInfo = objTmpArr;


            objTmpArr = null;
            strContent = null;
            strIntervieCode = null;
        }
        #endregion

        #region"内部嵌入类"

        /// <summary>
        /// One labelled row: prints its bold label once, then its content through a rich-text line
        /// tool, one wrapped line per call, advancing Y by 25 per line.
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            private clsPrintRichTextContext m_objPrintLineTool;
            private string m_strTitle;
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            /// <summary>
            /// True until the label has been drawn; m_mthReset sets it back so the row can print
            /// again.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Set from element [5] of the layout array; every row here sets 0.
            /// </summary>
            private int m_intContentAtNextLine = 1;

            public clsPrintContent()
            {
                // Content font matches the tool's 10.5 SimSun content font; the label uses a bold
                // copy.
                m_objPrintLineTool = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }


            /// <summary>
            /// Each call prints at most one content line. On the first call the label is drawn at
            /// the same Y before the content.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (this.m_blnIsFirstPrint)
                {
                    Font fntBold = new Font("SimSun", 10.5f, FontStyle.Bold);
                    p_objGrp.DrawString(this.m_strTitle, fntBold, Brushes.Black, this.m_intTitlePosX, (float)p_intPosY);
                    this.m_blnIsFirstPrint = false;

                    // Pushes the content one row below the label when the layout asks for it.
                    if (this.m_intContentAtNextLine == 1)
                        p_intPosY += 25;

                    // A row with no content still uses one 25-unit step for its label, so the next
                    // row does not overwrite it.
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY += 25;
                }

                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, this.m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY += 25;
                }

                // Sets the base flag that clsPrintContext reads to decide whether to call this row
                // again.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// Restores the row to its unprinted state, including the rich-text tool's read
            /// position, so the same content can print again.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;

                m_objPrintLineTool.m_mthRestartPrint();
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    // Parses the layout array at assignment; element [0] becomes the text the
                    // rich-text tool wraps and prints.
                    if (value != null)
                    {
                        object[] objTmpArr = (object[])value;
                        this.m_strTitle = objTmpArr[1].ToString();
                        this.m_intTitlePosX = int.Parse(objTmpArr[2].ToString());
                        this.m_intContentPosX = int.Parse(objTmpArr[3].ToString());
                        this.m_intContentWidth = int.Parse(objTmpArr[4].ToString());
                        this.m_intContentAtNextLine = int.Parse(objTmpArr[5].ToString());

                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(objTmpArr[0].ToString(), "");
                    }
                }

            }
        }

        #endregion
    }
}
