/*
 * Prints a mother's postpartum home-visit records as a paged form through the infPrintTool calls.
 * The resident and record table are stored first, m_mthInitPrintTool creates the fonts, pen and
 * brush, and m_mthInitPrintContent converts each row into three clsPrintContent blocks managed by
 * a clsPrintContext. Each page call redraws the header and frame, then pulls lines from that
 * context until the bottom limit is hit or nothing remains. The y position, page number and
 * context persist between page calls and are rewound after the final page.
 */
using System;
using jalmeDor;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Control;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace jalmeDor.CommunitySystem
{
    public class clsAfterBirthInterviewWomanPrintTool: infPrintTool
    {
        /// <summary>
        /// Current y position carried from one page call to the next; 105 is just below the frame
        /// top at 95.
        /// </summary>
        private int m_intYPos = 105;
        /// <summary>
        /// Footer page number; reset to 1 after the last page so reprints number from 1.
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
        /// Holds three blocks per record: date heading, body, signature.
        /// </summary>
        private clsAfterBirthInterviewWomanPrintTool.clsPrintContent[] m_objPrintContentArr;
        #endregion

        #region infPrintTool 成员

        /// <summary>
        /// Required before printing because page drawing uses these objects; they are released in
        /// m_mthDisposePrintTools.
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
        /// The second argument is cast to DataTable, so any other type throws here.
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
            // No rows means only a message is shown and the block list and context are not built.
            if (m_dtRecord == null || m_dtRecord.Rows.Count <= 0)
            {
                MessageBox.Show("居民尚没有产后访视记录。", "提示", MessageBoxButtons.OK);
                return;
            }

            m_mthSetPrintValue();
        }

        public object m_objGetPrintInfo()
        {
            return null;
        }

        /// <summary>
        /// Assumes m_mthInitPrintTool ran, since none of these fields is null-checked.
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
        /// Runs once per page: header and frame first, then content from where the previous page
        /// stopped.
        /// </summary>
        private void m_mthPrintPageSub(System.Drawing.Printing.PrintPageEventArgs e)
        {
            m_mthPrintTitle(e);
            while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotContentFont);
                // The break needs both the limit reached and lines still pending, which avoids a
                // blank trailing page.
                if (m_intYPos >= 1090 &&
                    m_objPrintContext.m_BlnHaveMoreLine)
                {
                    // Tells the printing framework to request another page; state for it stays in
                    // the fields.
                    e.HasMorePages = true;
                    e.Graphics.DrawString("第" + m_intPages.ToString() + "页", m_fotContentFont, m_slbBrush
                        , 390, 1115);
                    m_intPages++;
                    m_intYPos = 105;
                    return;
                }
            }

            // Final page: draw the footer and rewind context, counter and position for the next
            // run.
            e.Graphics.DrawString("第" + m_intPages.ToString() + "页", m_fotContentFont, m_slbBrush
                        , 390, 1115);
            m_objPrintContext.m_mthReset();
            m_intPages = 1;
            m_intYPos = 105;
        }

        private void m_mthPrintTitle(System.Drawing.Printing.PrintPageEventArgs e)
        {
            int intTopY = 30;
            SizeF title = e.Graphics.MeasureString("产妇产后访视记录表", m_fotTitleFont);
            // Centres the title on x = 413, the midpoint of the 40–787 frame; a 180-wide title
            // starts at 40 + 283 = 323.
            int metricX = (int)(373 - title.Width /2);
            e.Graphics.DrawString("产妇产后访视记录表", m_fotTitleFont, m_slbBrush, 40 +metricX, intTopY);
            intTopY += 40;

            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, 40, intTopY);
            e.Graphics.DrawString("诊疗卡号：" + m_objCurrentInhabitantVO.m_strPATIENTCARDID_CHR, m_fotSubTitleFont, m_slbBrush, 270, intTopY);
            SizeF nickname = e.Graphics.MeasureString("居民编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR
                , m_fotSubTitleFont);
            // Right-aligned 20 units inside the right edge, from the measured text width.
            e.Graphics.DrawString("居民编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont, m_slbBrush, (int)enmRectangleInfo.RightX - nickname.Width - 20, intTopY);
            intTopY += 25;

            // Frame spans y 95 to 1105; page numbers are drawn at 1115, under it.
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle((int)enmRectangleInfo.LeftX, intTopY, (int)enmRectangleInfo.Width, (int)enmRectangleInfo.Height));
        }

        private void m_mthSetPrintValue()
        {
            // Three blocks per row, so row i uses indexes i*3 to i*3+2.
            m_objPrintContentArr = new clsAfterBirthInterviewWomanPrintTool.clsPrintContent[m_dtRecord.Rows.Count * 3];
            for (int i = 0; i < m_objPrintContentArr.Length; i++)
            {
                m_objPrintContentArr[i] = new clsAfterBirthInterviewWomanPrintTool.clsPrintContent();
            }
            m_objPrintContext = new clsPrintContext(m_objPrintContentArr);
            // The same array is reused for every block; the m_ObjPrintLineInfo setter reads its
            // six slots at once (content, title, title x, content x, width, next-line flag).
            object[] objHeadLineValue = new object[6];
            string strContent = string.Empty;
            int intCurrentIndex = 0;

            for (int i = 0; i < m_dtRecord.Rows.Count; i++)
            {
                strContent = string.Empty;
                intCurrentIndex = i * 3;
                DataRow dr = m_dtRecord.Rows[i];
                objHeadLineValue[0] = string.Empty;
                // Heading block holding only the visit date as its title; the cell must convert to
                // a date.
                objHeadLineValue[1] = "访视日期：" + System.Convert.ToDateTime(dr["interviewdate_dat"]).ToString("yyyy年MM月dd日");
                objHeadLineValue[2] = 50;
                objHeadLineValue[3] = 60;
                objHeadLineValue[4] = 727;
                objHeadLineValue[5] = 0;
                m_objPrintContentArr[intCurrentIndex++].m_ObjPrintLineInfo = objHeadLineValue;

                // The \n breaks split the body into groups of items that the rich-text tool wraps
                // to width 727.
                strContent += "产后天数：" + dr["POSTPARTUDAY_INT"].ToString() + "\n主诉症状：" + dr["COMPLAINTSYMPTOM_VCHR"].ToString();
                // Blood pressure is the two pressure columns joined by a slash; temperature is
                // printed unformatted here.
                strContent += "\n血压：" + dr["MSYSTOLICPR_INT"].ToString() + "/" + dr["MDIASTOLICPR_INT"].ToString() + "mmHg；体温：" + dr["TEMPERATURE_INT"].ToString() + "℃；";
                strContent += "乳房：" + dr["BREAST_VCHR"].ToString() + "；乳量：" + dr["MILKSECRETION_VCHR"].ToString() + "；子宫缩复：" + dr["UTERINERETRACTION_VCHR"].ToString();
                strContent += "\n会阴：" + dr["PERINEUM_VCHR"].ToString() + "；腹部伤口：" + dr["ABDOMINALWOUND_VCHR"].ToString() + "；恶露：" + dr["UTERINA_VCHR"].ToString();
                strContent += "\n处理及指导：" + dr["GUIDANCETREATMENT_VCHR"].ToString();
                // Body block with empty title and flag 0, so its first text line starts at the
                // block's first y.
                objHeadLineValue[0] = strContent;
                objHeadLineValue[1] = string.Empty;
                objHeadLineValue[2] = 50;
                objHeadLineValue[3] = 60;
                objHeadLineValue[4] = 727;
                objHeadLineValue[5] = 0;
                m_objPrintContentArr[intCurrentIndex++].m_ObjPrintLineInfo = objHeadLineValue;

                // Signature block at x 590; flag 1 moves down a line after the title.
                objHeadLineValue[0] = string.Empty;
                objHeadLineValue[1] = "签名：" + dr["docsign"].ToString();
                objHeadLineValue[2] = 590;
                objHeadLineValue[3] = 60;
                objHeadLineValue[4] = 200;
                objHeadLineValue[5] = 1;
                m_objPrintContentArr[intCurrentIndex++].m_ObjPrintLineInfo = objHeadLineValue;
            }
        }
        
        /// <summary>
        /// A single block with a bold title drawn once and content printed one wrapped line per
        /// call.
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
            /// Value 1 pushes content to the line after the title; other values keep it on the
            /// title's line.
            /// </summary>
            private int m_intContentAtNextLine = 1;

            public clsPrintContent()
            {
                m_objPrintLineTool = new clsPrintRichTextContext(
                    Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// Moves p_intPosY down 25 for each line used; a block with a title but no content
            /// advances 25 with flag 0 and 50 with flag 1.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnIsFirstPrint)
                {
                    Font fntHeadLineText = new Font("SimSun", 10.5f, System.Drawing.FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, fntHeadLineText, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;
                    if (m_intContentAtNextLine == 1)
                    {
                        p_intPosY += 25;
                    }
                    // Reserves a line even when there is no content so later blocks do not overlap
                    // this title.
                    if (m_objPrintLineTool.m_BlnHaveNextLine() == false)
                    {
                        p_intPosY += 25;
                    }
                }
                // Prints at most one content line, letting the caller check the page limit after
                // every line.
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
            /// Returns the block to its first-print state and restarts the rich-text tool for
            /// another print run.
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
                    // Null leaves earlier settings unchanged; slots 2–5 must parse as integers.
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
            /// RightX works out to 787 and Width to 747, matching the frame and header placement.
            /// </summary>
            RightX = LeftX + 747,
            RowStep = 35,
            Width = RightX - LeftX,
            Height = 1010
        }
    }
}
