/*
 * Prints a child's post-birth home-visit records as a paged form, one page after another through
 * the infPrintTool calls. m_mthSetPrintInfo stores the resident and the record table,
 * m_mthInitPrintTool creates the drawing tools, and m_mthInitPrintContent turns every table row
 * into three clsPrintContent blocks held by a clsPrintContext. Each m_mthPrintPage call then draws
 * the header and box and feeds lines from that context until the page is full or the blocks run
 * out. The position, page counter and context carry over between page calls and are reset only
 * after the last page.
 */
using System;
using jalmeDor;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Control;
using System.Data;
using System.Drawing;

namespace jalmeDor.CommunitySystem
{
    public class clsAfterBirthInterviewChildPrintTool : infPrintTool
    {
        /// <summary>
        /// Vertical drawing position shared across page calls; 105 sits just inside the box, whose
        /// top edge is at 30 + 40 + 25 = 95.
        /// </summary>
        private int m_intYPos = 105;
        /// <summary>
        /// Page number drawn at the foot; it is set back to 1 once the last page is out, so a
        /// second print run starts again at 1.
        /// </summary>
        private int m_intPages = 1;
        #region 属性
        private Font m_fotTitleFont;
        private Font m_fotSubTitleFont;
        private Font m_fotContentFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        private DataTable m_dtRecord;
        private clsPrintContext m_objPrintContext;
        /// <summary>
        /// Three blocks per record, always in the order date heading, body text, signature.
        /// </summary>
        private clsAfterBirthInterviewChildPrintTool.clsPrintContent[] m_objPrintContentArr;
        #endregion
        #region infPrintTool 成员
        /// <summary>
        /// Must run before any page is printed, because the page code draws with these fonts, pen
        /// and brush; m_mthDisposePrintTools frees them.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            m_fotTitleFont = new Font("SimSun", 15, System.Drawing.FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12, System.Drawing.FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);
            m_GridPen = new Pen(System.Drawing.Color.Black, 1);
            m_slbBrush = new SolidBrush(System.Drawing.Color.Black);
        }

        /// <summary>
        /// p_dtRecord must be a DataTable or the cast throws; its rows need every column that
        /// m_mthSetPrintValue reads.
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_dtRecord)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_dtRecord = (DataTable)p_dtRecord;
        }

        public void m_mthSetPrintContent(object p_objContent)
        {
            
        }

        public void m_mthInitPrintContent()
        {
            // With a null or empty table the user only gets a message, and no print context is
            // built here.
            if (m_dtRecord == null || m_dtRecord.Rows.Count <= 0)
            {
                System.Windows.Forms.MessageBox.Show("居民尚没有新生儿产后访视记录。", "提示", System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }

            m_mthSetPrintValue();
        }

        public object m_objGetPrintInfo()
        {
            return null;
        }

        /// <summary>
        /// Expects m_mthInitPrintTool to have run first; each of these fields is dereferenced
        /// without a check.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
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
            m_mthPrintPageSub((System.Drawing.Printing.PrintPageEventArgs)p_objPrintArg);
        }

        public void m_mthEndPrint(object p_objPrintArg)
        {
        }
        #endregion

        

        /// <summary>
        /// Called once per page; the header and frame are redrawn on every page before content
        /// resumes at m_intYPos.
        /// </summary>
        private void m_mthPrintPageSub(System.Drawing.Printing.PrintPageEventArgs e)
        {
            m_mthPrintTitle(e);
            while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotContentFont);
                // A page breaks only when the bottom limit is reached and lines remain, so content
                // that ends exactly at the limit does not produce an empty extra page.
                if (m_intYPos >= 1090 &&
                    m_objPrintContext.m_BlnHaveMoreLine)
                {
                    // HasMorePages makes the printing framework call this method again for the
                    // next page, which continues from the saved context.
                    e.HasMorePages = true;
                    e.Graphics.DrawString("第" + m_intPages.ToString() + "页", m_fotContentFont,m_slbBrush
                        , 390, 1115);
                    m_intPages++;
                    m_intYPos = 105;
                    return;
                }
            }

            // Last page: footer, then context, page counter and position are rewound so the same
            // tool can print again.
            e.Graphics.DrawString("第" + m_intPages.ToString() + "页", m_fotContentFont, m_slbBrush
                        , 390, 1115);
            m_objPrintContext.m_mthReset();
            m_intPages = 1;
            m_intYPos = 105;
        }

        private void m_mthPrintTitle(System.Drawing.Printing.PrintPageEventArgs e)
        {
            int intTopY = 30;
            SizeF title = e.Graphics.MeasureString("新生儿产后访视记录表", m_fotTitleFont);
            // Centres the title on x = 413 (40 + 373), the middle of the 40–787 box; a title 200
            // wide is drawn from 40 + 273 = 313.
            int metricX = (int)(373 - title.Width / 2);
            e.Graphics.DrawString("新生儿产后访视记录表", m_fotTitleFont, m_slbBrush, 40 + metricX, intTopY);
             intTopY += 40;
            
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, 40, intTopY);
            e.Graphics.DrawString("诊疗卡号：" + m_objCurrentInhabitantVO.m_strPATIENTCARDID_CHR, m_fotSubTitleFont, m_slbBrush, 270, intTopY);
            SizeF nickname = e.Graphics.MeasureString("居民编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR
                , m_fotSubTitleFont);
            // Right-aligns the resident code 20 units inside the box's right edge at 787, using
            // its measured width.
            e.Graphics.DrawString("居民编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont, m_slbBrush, (int)enmRectangleInfo.RightX - nickname.Width - 20, intTopY);
            intTopY += 25;

            // Frame from y 95 down to 1105 (95 + 1010), so the page number at 1115 falls just
            // below it.
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle((int)enmRectangleInfo.LeftX, intTopY, (int)enmRectangleInfo.Width, (int)enmRectangleInfo.Height));
        }

        private void m_mthSetPrintValue()
        {
            // Every row yields exactly three blocks, so block indexes for row i are i*3, i*3+1 and
            // i*3+2.
            m_objPrintContentArr = new clsAfterBirthInterviewChildPrintTool.clsPrintContent[m_dtRecord.Rows.Count * 3];
            for (int i = 0; i < m_objPrintContentArr.Length; i++)
            {
                m_objPrintContentArr[i] = new clsAfterBirthInterviewChildPrintTool.clsPrintContent();
            }
            m_objPrintContext = new clsPrintContext(m_objPrintContentArr);
            // One array is refilled for all blocks; this works because the m_ObjPrintLineInfo
            // setter copies each entry into fields as soon as it is assigned. Slots are: content
            // text, title, title x, content x, content width, content-on-next-line flag.
            object[] objHeadLineValue = new object[6];
            string strContent = string.Empty;
            int intCurrentIndex = 0;

            for (int i = 0; i < m_dtRecord.Rows.Count; i++)
            {
                strContent = string.Empty;
                intCurrentIndex = i * 3;
                DataRow drwValue = m_dtRecord.Rows[i];
                objHeadLineValue[0] = string.Empty;
                // Date heading block: title only, empty content, flag 0. Convert.ToDateTime needs
                // a date value in interviewdate_dat.
                objHeadLineValue[1] = "访视日期：" + System.Convert.ToDateTime(drwValue["interviewdate_dat"]).ToString("yyyy年MM月dd日");
                objHeadLineValue[2] = 50;
                objHeadLineValue[3] = 60;
                objHeadLineValue[4] = 727;
                objHeadLineValue[5] = 0;
                m_objPrintContentArr[intCurrentIndex++].m_ObjPrintLineInfo = objHeadLineValue;

                // The embedded \n characters start new line groups inside the body text, which the
                // rich-text tool then wraps to the 727 width.
                strContent += "出生天数：" + drwValue["birthdays_int"].ToString() + "\n体重：" + drwValue["bodyweight_int"].ToString() + "公斤；";
                // The format gives at least two integer digits and one decimal when the cell is
                // numeric, e.g. 36.5 gives "36.5" and 5 gives "05.0".
                strContent += "体温：" + string.Format("{0:00.0}", drwValue["temperature_int"]) + "℃；一般情况：" + drwValue["generalsituation_vchr"].ToString() + "；";
                strContent += "哭声：" + drwValue["cry_vchr"].ToString() + "；睡眠：" + drwValue["sleep_vchr"].ToString() + "；吸吮能力：" + drwValue["suckcapacity_vchr"].ToString();
                strContent += "；面色：" + drwValue["complexion_name"].ToString() + "\n皮肤：" + drwValue["skin_name"].ToString() + "；脐部：" + drwValue["umbilicalregion_name"].ToString() + "；";
                strContent += "大便次数：" + drwValue["bowelsnumb_int"].ToString() + "；大便性状：" + drwValue["bowelsquale_name"].ToString() + "；小便：" + drwValue["urine_name"].ToString();
                string strFeedingPatterns = string.Empty;
                // Padding to three characters with '0' keeps indexes 0–2 valid for short or empty
                // flag strings; an empty cell becomes "000" and yields no feeding text.
                string strFeedingFlags = drwValue["feedingpatterns_chr"].ToString().PadRight(3, '0');
                // The first '1' wins in the order breast, mixed, artificial; e.g. "011" prints
                // mixed.
                if (strFeedingFlags[0] == '1')
                {
                    strFeedingPatterns = "母乳";
                }
                else if (strFeedingFlags[1] == '1')
                {
                    strFeedingPatterns = "混合";
                }
                else if (strFeedingFlags[2] == '1')
                {
                    strFeedingPatterns = "人工";
                }
                strContent += "；喂养方式：" + strFeedingPatterns + "；喂养情况：" + drwValue["feedingsituation_name"].ToString();
                strContent += "\n处理及指导：" + drwValue["guidancetreatment_vchr"].ToString();
                // Body block: all text in the content with an empty title, so with flag 0 the text
                // starts on the block's first line.
                objHeadLineValue[0] = strContent;
                objHeadLineValue[1] = string.Empty;
                objHeadLineValue[2] = 50;
                objHeadLineValue[3] = 60;
                objHeadLineValue[4] = 727;
                objHeadLineValue[5] = 0;
                m_objPrintContentArr[intCurrentIndex++].m_ObjPrintLineInfo = objHeadLineValue;

                // Signature block: title drawn at x 590 with flag 1, so the position moves one
                // line down after it.
                objHeadLineValue[0] = string.Empty;
                objHeadLineValue[1] = "签名：" + drwValue["lastname_vchr"].ToString();
                objHeadLineValue[2] = 590;
                objHeadLineValue[3] = 60;
                objHeadLineValue[4] = 200;
                objHeadLineValue[5] = 1;
                m_objPrintContentArr[intCurrentIndex++].m_ObjPrintLineInfo = objHeadLineValue;
            }
        }

        /// <summary>
        /// One printable block: an optional bold title plus wrapped content, drawn one line per
        /// m_mthPrintNextLine call and reporting through m_blnHaveMoreLine whether more remain.
        /// </summary>
        private class clsPrintContent: clsPrintInfoBase
        {
            private clsPrintRichTextContext m_objPrintLineTool;
            private string m_strTitle;
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// 1 moves content below the title; any other value lets the first content line share
            /// the title's y position.
            /// </summary>
            private int m_intContentAtNextLine = 1;

            public clsPrintContent()
            {
                m_objPrintLineTool = new clsPrintRichTextContext(
                    Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// Each call advances p_intPosY by 25 per line used. Traced for a title-only block with
            /// no content lines: flag 0 gives +25, flag 1 gives +50.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The title is drawn only once, on the first call after construction or
                // m_mthReset.
                if (m_blnIsFirstPrint)
                {
                    Font fntHeadLineText = new Font("SimSun", 10.5f,FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, fntHeadLineText,Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;
                    if (m_intContentAtNextLine == 1)
                    {
                        p_intPosY += 25;
                    }
                    // A block with no content still uses a line of height, so the next block does
                    // not overprint its title.
                    if (m_objPrintLineTool.m_BlnHaveNextLine() == false)
                    {
                        p_intPosY += 25;
                    }
                }
                // At most one content line per call, which lets the page loop check the bottom
                // limit between lines.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY += 25;
                }
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// Restores the first-print state and rewinds the rich-text tool so the block can be
            /// printed again from the start.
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
                    // A null value is ignored and leaves the previous settings in place; the int
                    // slots must parse as integers or int.Parse throws.
                    if (value != null)
                    {
                        object[] arrTmp = (object[])value;
                        m_strTitle = arrTmp[1].ToString();
                        m_intTitlePosX = int.Parse(arrTmp[2].ToString());
                        m_intContentPosX = int.Parse(arrTmp[3].ToString());
                        m_intContentWidth = int.Parse(arrTmp[4].ToString());
                        m_intContentAtNextLine = int.Parse(arrTmp[5].ToString());
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(arrTmp[0].ToString(), string.Empty);
                    }
                }
            }
        }

        public enum enmRectangleInfo
        {
            TopY = 30,
            BottomY = 1090,
            LeftX = 40,
            /// <summary>
            /// RightX is 787, so Width is 747; the header and frame use LeftX, RightX, Width and
            /// Height.
            /// </summary>
            RightX = LeftX + 747,
            RowStep = 35,
            Width = RightX - LeftX,
            Height = 1010
        }
    }   
}
