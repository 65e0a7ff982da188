/*
 * Lays out and prints one health education activity record as a bordered, paginated form on the
 * printer's Graphics. The caller first hands in the record and its two lists through
 * m_mthSetPrintInfo, creates the fonts and pens with m_mthInitPrintTool, then builds 16 labeled
 * text blocks with m_mthInitPrintContent. Each PrintPage event reaches m_mthPrintPageSub, which
 * draws the heading and border and then asks the shared clsPrintContext for one line at a time
 * until the page fills. The vertical cursor m_intYPos and the page counter m_intPages live on the
 * instance across PrintPage calls and are reset only after the last page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using jalmeDor.Base.Control;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunitySystem
{
    public class clsHealEducationPrintTool : infPrintTool
    {
        /// <summary>
        /// Page geometry in pixels; Width equals RightX minus LeftX (787 - 40 = 747), and BottomY
        /// is the cursor limit that forces a page break.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 30,
            BottomY = 1090,
            LeftX = 40,
            RightX = 787,
            RowStep = 25,

            Width = 747,
            Height = 1035
        };
        /// <summary>
        /// One labeled field of the form: a bold title followed by content that
        /// clsPrintRichTextContext wraps to m_intContentWidth and hands out one line per call.
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            private clsPrintRichTextContext m_objPrintLineTool;            
            private string m_strTitle;
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            /// <summary>
            /// Keeps the title from being drawn again on later lines of the same block until
            /// m_mthReset.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            private int m_intContentAtNextLine = 1;//默认为1表示内容另起一行 否则与标题同行

            public clsPrintContent()
                : base()
            {                
                m_objPrintLineTool = new clsPrintRichTextContext(Color.Black,new System.Drawing.Font("SimSun",10.5f));
            }

            /// <summary>
            /// Draws the title on the first call, then at most one wrapped content line, moving
            /// p_intPosY down 25 for each row used and setting m_blnHaveMoreLine so the caller
            /// knows whether to call again.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (m_blnIsFirstPrint == true)
                {                    
                    System.Drawing.Font objFnt = new Font("SimSun", 10.5f, FontStyle.Bold);                    
                    p_objGrp.DrawString(m_strTitle,objFnt,Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;

                    // With a flag of 0 the first content line shares the title's row, so the
                    // cursor stays put here.
                    if (m_intContentAtNextLine == 1)
                    {
                        p_intPosY = p_intPosY + 25;


                    }

                    // A block with no content still takes up the title's row, so the cursor moves
                    // past it.
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                    {
                        p_intPosY = p_intPosY + 25;
                    }
                }                

                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX,  p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 25;
                }

                // Once the last line is out, the four left-column titles pull the cursor back up
                // one row so the right-column block that follows starts on the same row. For
                // example, the activity time title and date print at Y=80, the cursor goes to 105
                // and back to 80, and the place block then prints at 80 and leaves it at 105.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    if (m_strTitle == "活动时间:"
                        || m_strTitle == "活动主题:"
                        || m_strTitle == "活动形式:"
                        || m_strTitle == "合作伙伴:")
                    {
                        p_intPosY = p_intPosY - 25;
                    }
                    
                    m_blnHaveMoreLine = false;
                }                
            }

            /// <summary>
            /// Restores the first-print state and rewinds the wrapped text so the same blocks can
            /// print again on a later job.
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
                // Expects an object[6]: [0] content text, [1] title, [2] title X, [3] content X,
                // [4] content width, [5] next-line flag. Numbers go through ToString and
                // Int32.Parse, so each slot must hold an integer value. A null value leaves the
                // block unchanged.
                set
                {
                    if (value != null)
                    {
                        object[] objArr = (object[]) value;
                        m_strTitle = objArr[1].ToString();
                        m_intTitlePosX = System.Int32.Parse(objArr[2].ToString());
                        m_intContentPosX = System.Int32.Parse(objArr[3].ToString());
                        m_intContentWidth = System.Int32.Parse(objArr[4].ToString());
                        m_intContentAtNextLine = System.Int32.Parse(objArr[5].ToString());

                        // The content is handed over as a string right away, and every other slot
                        // is parsed into fields, so the caller can reuse the same array for the
                        // next block.
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(objArr[0].ToString(),"");
                    }                   
                }
            }
        }//end clsPrintContent

        Font m_fotTitleFont;
        Font m_fotSubTitleFont;
        Font m_fotContentFont;
        Pen m_GridPen;
        SolidBrush m_slbBrush;                 
        private clsHealthEducation_VO m_objHealthEducationRecordVo;
        private List<clsHealthEducation_EidttypeVO> m_ListRecord;
        private List<clsHealthEducation_SignVO> m_listSign;
        private clsPrintContext m_objPrintContext;
        private clsPrintContent[] m_objPrintContentArr;        
        /// <summary>
        /// Page content starts 50 below TopY, below the heading and the top edge of the border,
        /// which sits at 75.
        /// </summary>
        private int m_intYPos = (int)enmRectangleInfo.TopY + 50;
        private int m_intPages = 1;

        /// <summary>
        /// Takes no action; this tool gets its data only through the overload below.
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentInhabitantVO, object p_objContent)
        {            
        }

        /// <summary>
        /// Stores references only; nothing is laid out until m_mthInitPrintContent runs.
        /// </summary>
        public void m_mthSetPrintInfo(clsHealthEducation_VO p_objHealthEducationVo, List<clsHealthEducation_EidttypeVO> p_ListRecord,List<clsHealthEducation_SignVO> p_ListSign)
        {
            m_objHealthEducationRecordVo = p_objHealthEducationVo;
            m_ListRecord = p_ListRecord;
            m_listSign = p_ListSign;
        }

        /// <summary>
        /// Without a record it shows a notice and returns, so no print blocks or print context are
        /// built.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            if (m_objHealthEducationRecordVo == null)
            {
                MessageBox.Show("居民尚没有健康宣教记录", "提示",MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return;
            }
            else
            {
                m_mthSetPrintValue();
            }            
        }

        public void m_mthSetPrintContent(object p_objPrintContent)
        {                        
        }

        public object m_objGetPrintInfo()
        {
            return null;
        }

        /// <summary>
        /// Must run before printing and before m_mthDisposePrintTools, which disposes every object
        /// created here.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            m_fotTitleFont = new Font("SimSun", 15,FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12,FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);
            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
        }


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

        /// <summary>
        /// The argument must be a PrintPageEventArgs, since the cast fails otherwise.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            m_mthPrintPageSub((System.Drawing.Printing.PrintPageEventArgs)p_objPrintArg);
        }

        public void m_mthEndPrint(object p_objPrintArg)
        {            
        }

        #region 私有函数    

        /// <summary>
        /// Prints one physical page and returns. A page breaks only when the cursor reaches 1090
        /// and lines remain, so a page whose last line lands past 1090 still ends normally.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {            
            m_mthPrintTitle(e);

            while (m_objPrintContext.m_BlnHaveMoreLine)
            {                
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, this.m_fotContentFont);

                if (m_intYPos >= 1090 && m_objPrintContext.m_BlnHaveMoreLine)
                {
                    // Returning with HasMorePages set makes the print system raise another
                    // PrintPage, which resumes from the context's saved position with the cursor
                    // back at 80.
                    e.HasMorePages = true;
                    e.Graphics.DrawString("第" + m_intPages.ToString() + "页", this.m_fotContentFont, this.m_slbBrush, 390, 1115);
                    m_intPages++;
                    m_intYPos = (int)enmRectangleInfo.TopY + 50;

                    return;
                }
            }
            // The last page gets its number, then the context, counter and cursor are all reset so
            // the next job starts at page 1.
            e.Graphics.DrawString("第" + m_intPages.ToString() + "页", this.m_fotContentFont, this.m_slbBrush, 390, 1115);
            m_objPrintContext.m_mthReset();
            m_intPages = 1;
            m_intYPos = (int)enmRectangleInfo.TopY+50;
        }
        
        /// <summary>
        /// Redraws the centered heading and the page border on every page.
        /// </summary>
        private void m_mthPrintTitle(PrintPageEventArgs e)
        {
            int intPosY = (int)enmRectangleInfo.TopY;
            SizeF sizTitle = e.Graphics.MeasureString("健康教育活动记录表", m_fotTitleFont);
            // Centers the heading within the border width, scaled down by 4. With 747 / 4 = 186 in
            // integer division, a 300-wide heading gives 186 - 75 = 111 and is drawn at X = 170 +
            // 111 = 281.
            int intDeltaX = (int)(((int)enmRectangleInfo.Width / 4) - sizTitle.Width / 4);
            e.Graphics.DrawString("健康教育活动记录表", this.m_fotTitleFont, this.m_slbBrush, 170 + intDeltaX, intPosY);
            intPosY = intPosY + (int)enmRectangleInfo.RowStep;

            // Row step plus 20 puts the top of the border at 30 + 25 + 20 = 75; its height of 1035
            // takes the bottom to 1110.
            intPosY = intPosY + 20;
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle((int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.Width, (int)enmRectangleInfo.Height));
        }

        /// <summary>
        /// Builds the 16 blocks in form order and fills each from the record through a single
        /// reused info array.
        /// </summary>
        private void m_mthSetPrintValue()
        {
            m_objPrintContentArr = new clsPrintContent[16];

            for (int i = 0; i < m_objPrintContentArr.Length; i++)
            {
                m_objPrintContentArr[i] = new clsPrintContent();
            }

            m_objPrintContext = new clsPrintContext(m_objPrintContentArr);

            // Two-column rows use a title X of 50 or 390 and a content X of 125 or 465. The
            // right-column width of 322 ends the content at 465 + 322 = 787, which is RightX.
            // Full-width rows put the title at 50 and the content at 80 on the next line with a
            // width of 707, which also ends at 787.
            object[] objPrintLineInfo = new object[6];
            objPrintLineInfo[0] = m_objHealthEducationRecordVo.m_dtmactivitytime_dat.ToString("yyyy年MM月dd日");
            objPrintLineInfo[1] = "活动时间:";
            objPrintLineInfo[2] = 50;
            objPrintLineInfo[3] = 125;
            objPrintLineInfo[4] = 200;
            objPrintLineInfo[5] = 0;
            // Block 0 is a left-column entry, so it is paired with block 1 on the same row through
            // the rollback in m_mthPrintNextLine. Blocks 2/3, 4/5 and 6/7 pair the same way, while
            // block 8 has no partner and gets a row of its own.
            m_objPrintContentArr[0].m_ObjPrintLineInfo = objPrintLineInfo;

            objPrintLineInfo[0] = m_objHealthEducationRecordVo.m_stractivityaddr_vchr;
            objPrintLineInfo[1] = "活动地点:";
            objPrintLineInfo[2] = 390;
            objPrintLineInfo[3] = 465;
            objPrintLineInfo[4] = 322;
            objPrintLineInfo[5] = 0;
            m_objPrintContentArr[1].m_ObjPrintLineInfo = objPrintLineInfo;

            objPrintLineInfo[0] = m_objHealthEducationRecordVo.m_stractivitytheme_vchr;
            objPrintLineInfo[1] = "活动主题:";
            objPrintLineInfo[2] = 50;
            objPrintLineInfo[3] = 125;
            objPrintLineInfo[4] = 240;
            objPrintLineInfo[5] = 0;
            m_objPrintContentArr[2].m_ObjPrintLineInfo = objPrintLineInfo;

            objPrintLineInfo[0] = m_objHealthEducationRecordVo.m_stractivitmainpiont_vchr;
            objPrintLineInfo[1] = "活动要点:";
            objPrintLineInfo[2] = 390;
            objPrintLineInfo[3] = 465;
            objPrintLineInfo[4] = 322;
            objPrintLineInfo[5] = 0;
            m_objPrintContentArr[3].m_ObjPrintLineInfo = objPrintLineInfo;

            objPrintLineInfo[0] = m_objHealthEducationRecordVo.m_stractivitytype_vchr;
            objPrintLineInfo[1] = "活动形式:";
            objPrintLineInfo[2] = 50;
            objPrintLineInfo[3] = 125;
            objPrintLineInfo[4] = 240;
            objPrintLineInfo[5] = 0;
            m_objPrintContentArr[4].m_ObjPrintLineInfo = objPrintLineInfo;

            objPrintLineInfo[0] = m_objHealthEducationRecordVo.m_strorganizers_vchr;
            objPrintLineInfo[1] = "主办单位:";
            objPrintLineInfo[2] = 390;
            objPrintLineInfo[3] = 465;
            objPrintLineInfo[4] = 322;
            objPrintLineInfo[5] = 0;
            m_objPrintContentArr[5].m_ObjPrintLineInfo = objPrintLineInfo;

            objPrintLineInfo[0] = m_objHealthEducationRecordVo.m_strpartner_vchr;
            objPrintLineInfo[1] = "合作伙伴:";
            objPrintLineInfo[2] = 50;
            objPrintLineInfo[3] = 125;
            objPrintLineInfo[4] = 240;
            objPrintLineInfo[5] = 0;
            m_objPrintContentArr[6].m_ObjPrintLineInfo = objPrintLineInfo;

            objPrintLineInfo[0] = m_objHealthEducationRecordVo.m_streducator_vchr;
            objPrintLineInfo[1] = "宣 教 人:";
            objPrintLineInfo[2] = 390;
            objPrintLineInfo[3] = 465;
            objPrintLineInfo[4] = 322;
            objPrintLineInfo[5] = 0;
            m_objPrintContentArr[7].m_ObjPrintLineInfo = objPrintLineInfo;

            objPrintLineInfo[0] = m_objHealthEducationRecordVo.m_strjoininnum_vchr;
            objPrintLineInfo[1] = "参与人数:";
            objPrintLineInfo[2] = 50;
            objPrintLineInfo[3] = 125;
            objPrintLineInfo[4] = 200;
            objPrintLineInfo[5] = 0;
            m_objPrintContentArr[8].m_ObjPrintLineInfo = objPrintLineInfo;
             
            string strContent = string.Empty;
            // Joins each record's type and count with "、", for example "A"+"3" and "B"+"5" give
            // "A3、B5"; a null or empty list leaves the content empty.
            if (m_ListRecord != null && m_ListRecord.Count > 0)
            {
                for (int i = 0; i < m_ListRecord.Count; i++)
                {
                    strContent += m_ListRecord[i].m_strTYPE_VCHR + m_ListRecord[i].m_strNUMBER_VCHR + "、";                    
                }
            }

            // Trims the trailing separator left by the loop; an empty string stays empty.
            objPrintLineInfo[0] = strContent.TrimEnd('、');
            objPrintLineInfo[1] = "宣传品发放种类及数量:";
            objPrintLineInfo[2] = 50;
            objPrintLineInfo[3] = 80;
            objPrintLineInfo[4] = 707;
            objPrintLineInfo[5] = 1;
            m_objPrintContentArr[9].m_ObjPrintLineInfo = objPrintLineInfo;

            strContent = string.Empty;
            if (m_listSign != null && m_listSign.Count > 0)
            {
                for (int i = 0; i < m_listSign.Count; i++)
                {
                    strContent += m_listSign[i].m_strPATIENTNAME_VCHR + "、";
                }
            }

            objPrintLineInfo[0] = strContent.TrimEnd('、');
            objPrintLineInfo[1] = "参与人签名:";
            objPrintLineInfo[2] = 50;
            objPrintLineInfo[3] = 80;
            objPrintLineInfo[4] = 707;
            objPrintLineInfo[5] = 1;
            m_objPrintContentArr[10].m_ObjPrintLineInfo = objPrintLineInfo;

            objPrintLineInfo[0] = m_objHealthEducationRecordVo.m_stractivitysummary_vchr;
            objPrintLineInfo[1] = "活动小结:";
            objPrintLineInfo[2] = 50;
            objPrintLineInfo[3] = 80;
            objPrintLineInfo[4] = 707;
            objPrintLineInfo[5] = 1;
            m_objPrintContentArr[11].m_ObjPrintLineInfo = objPrintLineInfo;

            objPrintLineInfo[0] = m_objHealthEducationRecordVo.m_stractivitycomment_vchr;
            objPrintLineInfo[1] = "活动评价:";
            objPrintLineInfo[2] = 50;
            objPrintLineInfo[3] = 80;
            objPrintLineInfo[4] = 707;
            objPrintLineInfo[5] = 1;
            m_objPrintContentArr[12].m_ObjPrintLineInfo = objPrintLineInfo;

            strContent = string.Empty;
            //存档材料为6位 每一位为1表示有存档
            if (m_objHealthEducationRecordVo.m_stractivityarchives_chr.Length == 6)
            {
                if (m_objHealthEducationRecordVo.m_stractivityarchives_chr[0] == '1')
                {
                    strContent += "书面材料、";
                }

                if (m_objHealthEducationRecordVo.m_stractivityarchives_chr[1] == '1')
                {
                    strContent += "图片材料、";
                }

                if (m_objHealthEducationRecordVo.m_stractivityarchives_chr[2] == '1')
                {
                    strContent += "印刷材料、";
                }

                if (m_objHealthEducationRecordVo.m_stractivityarchives_chr[3] == '1')
                {
                    strContent += "影音材料、";
                }

                if (m_objHealthEducationRecordVo.m_stractivityarchives_chr[4] == '1')
                {
                    strContent += "居民签到表、";
                }

                if (m_objHealthEducationRecordVo.m_stractivityarchives_chr[5] == '1')
                {
                    // The sixth label adds no separator and uses the record's own text when
                    // present, falling back to the fixed label only on an exactly empty string.
                    strContent += m_objHealthEducationRecordVo.m_stractivityarchivesqt_vchr == string.Empty ? "其他材料" : m_objHealthEducationRecordVo.m_stractivityarchivesqt_vchr;
                }
            }

            objPrintLineInfo[0] = strContent.TrimEnd('、');
            objPrintLineInfo[1] = "存档材料:";
            objPrintLineInfo[2] = 50;
            objPrintLineInfo[3] = 80;
            objPrintLineInfo[4] = 707;
            objPrintLineInfo[5] = 1;
            m_objPrintContentArr[13].m_ObjPrintLineInfo = objPrintLineInfo;

            // The last two blocks share a line with their title but are not in the rollback list,
            // so each takes its own row.
            objPrintLineInfo[0] = m_objHealthEducationRecordVo.m_strrecordername_vchr;
            objPrintLineInfo[1] = "负 责 人:";
            objPrintLineInfo[2] = 50;
            objPrintLineInfo[3] = 125;
            objPrintLineInfo[4] = 500;
            objPrintLineInfo[5] = 0;
            m_objPrintContentArr[14].m_ObjPrintLineInfo = objPrintLineInfo;

            objPrintLineInfo[0] = m_objHealthEducationRecordVo.m_dtmrecorddate_dat.ToString("yyyy年MM月dd日");
            objPrintLineInfo[1] = "填表日期:";
            objPrintLineInfo[2] = 50;
            objPrintLineInfo[3] = 125;
            objPrintLineInfo[4] = 500;
            objPrintLineInfo[5] = 0;            
            m_objPrintContentArr[15].m_ObjPrintLineInfo = objPrintLineInfo;
        }
        #endregion
    }
}
