/*
 * Prints a tumour patient's follow-up visit record as a paged form: a header with the patient's
 * name, sex, birth date and number above a frame, followed by thirteen labelled sections of
 * wrapped text. The caller passes the data in with the four-argument m_mthSetPrintInfo and creates
 * fonts and pens with m_mthInitPrintTool. It then calls m_mthInitPrintContent, which turns the
 * record's flag strings and codes into readable text and wraps the sections in one
 * clsPrintContext. Each m_mthPrintPage call redraws the header and frame, then pulls lines from
 * that context until none remain or the y position reaches the bottom limit, in which case it asks
 * for another page. The y position and page counter are fields that carry across page calls and
 * are reset once the last page is done.
 */
using System;
using System.Collections.Generic;
using jalmeDor.CommunitySystemVO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.CommunitySystem;
using jalmeDor.Base.Control;

namespace jalmeDor.CommunitySystem
{
    public class clsZLVisitRecordPrintTool : infPrintTool
    {
        /// <summary>
        /// One labelled section of the form: a bold title, then text that clsPrintRichTextContext
        /// wraps into lines of a set width. The printing side calls m_mthPrintNextLine again and
        /// again, and m_blnHaveMoreLine tells whether this section still has rows to draw.
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            /// <summary>
            /// Holds the section's text and wraps it to m_intContentWidth; it keeps its own read
            /// position between calls until m_mthRestartPrint rewinds it.
            /// </summary>
            private clsPrintRichTextContext m_objPrintLineTool;
            private string m_strTitle;
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            /// <summary>
            /// True until the title has been drawn; the first m_mthPrintNextLine call draws the
            /// title and clears it, and m_mthReset sets it back.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// 1 starts the text on the row below the title. Any other value lets the first text
            /// line share the title's row at m_intContentPosX, as the doctor and date sections do
            /// with 0.
            /// </summary>
            private int m_intContentAtNextLine = 1;

            public clsPrintContent()
            {
                m_objPrintLineTool = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                // Expects an object[6] laid out as text, title, title x, content x, content width
                // and next-line flag. Every slot goes through ToString, so each must be non-null,
                // and the numeric slots are then read with int.Parse. The text is loaded into the
                // rich text context at once, so the caller can overwrite the same array for the
                // next section.
                set
                {
                    // A null value is ignored and leaves the section's earlier settings in place.
                    if (value != null)
                    {
                        object[] objInfo = (object[])value;
                        m_strTitle = objInfo[1].ToString();
                        m_intTitlePosX = int.Parse(objInfo[2].ToString());
                        m_intContentPosX = int.Parse(objInfo[3].ToString());
                        m_intContentWidth = int.Parse(objInfo[4].ToString());
                        m_intContentAtNextLine = int.Parse(objInfo[5].ToString());
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(objInfo[0].ToString(), "");
                    }
                }
            }

            /// <summary>
            /// Draws at most one row per call and moves p_intPosY down 25 per row. Trace with flag
            /// 1 and two wrapped lines from y=105: call 1 draws the title at 105 and returns with
            /// y=130. Call 2 draws line one at 130, leaving y=155. Call 3 draws line two at 155,
            /// leaving y=180, and reports no more lines.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnIsFirstPrint == true) {
                    Font fntTitle = new Font("SimSun", 10.5f, FontStyle.Bold);
                    p_objGrp.DrawString(
                                 m_strTitle, fntTitle, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;

                    if (m_intContentAtNextLine == 1) {
                        p_intPosY += 25;
                        // The page loop tests the bottom before the first content line is drawn.
                        if (m_objPrintLineTool.m_BlnHaveNextLine()) {
                            m_blnHaveMoreLine = true;
                            return;
                        }
                    }

                    // Reached when the section has no text, so the title row is closed here. An
                    // empty flag-1 section therefore uses two rows (25 above plus 25 here), and an
                    // empty flag-0 section uses one.
                    if (m_objPrintLineTool.m_BlnHaveNextLine() == false)
                        p_intPosY += 25;
                }

                // With flag 0 this runs in the same call as the title, so the first text line is
                // drawn at the title's y, starting at m_intContentPosX.
                if ( m_objPrintLineTool.m_BlnHaveNextLine() ) {
                   m_objPrintLineTool.m_mthPrintLine(
                                m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                   p_intPosY += 25;
                }

                // Tells the caller whether this section still has rows to draw after this call.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else {
                    m_blnHaveMoreLine = false;
                }
            }

             /// <summary>
             /// Returns the section to its untitled state and rewinds the wrapped text, so the next
             /// print run draws it again from its title.
             /// </summary>
             public override void m_mthReset()
             {
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                m_objPrintLineTool.m_mthRestartPrint();
             }
        }

        /// <summary>
        /// Page geometry in the page Graphics' units. Content rows are printed while y stays below
        /// BottomY. The frame starts at LeftX and is Width = 747 wide and Height = 1060 tall.
        /// RowStep equals the 25-unit row advance written directly into the drawing code.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 30,
            BottomY = 1090,
            LeftX = 40,
            RightX = 787,
            RowStep = 25,
            Width = RightX - LeftX,
            Height = BottomY - TopY
        }

        #region 私有成员
        private Font m_fotTitleFont;
        private Font m_fotSubTitleFont;
        private Font m_fotContentFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;
        /// <summary>
        /// y of the next row to draw. 105 equals TopY + 75, the first row under the header and just
        /// below the frame's top edge at 100. It carries across m_mthPrintPage calls and is set
        /// back to 105 after each page.
        /// </summary>
        private int m_intYPos = 105;
        /// <summary>
        /// Number drawn at the foot of the current page; it counts up across page calls and goes
        /// back to 1 once the last page is done.
        /// </summary>
        private int m_intPages = 1;
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        private clsChrInBasInfo m_objCurrentMember;
        private clsZLVisitRecordVO m_objZLVisitRecordVo = null;
        private List<clsVisitRecordDrugVO> m_ListRecord;
        /// <summary>
        /// Built by m_mthSetPrintValue from the thirteen sections, and m_mthPrintPageSub pulls its
        /// lines from here. m_mthInitPrintContent must therefore succeed before any page is
        /// printed.
        /// </summary>
        private clsPrintContext m_objPrintContext;
        /// <summary>
        /// Sections in array order 0–12: symptoms, diagnosis, complications, examination, drugs,
        /// medicine taking, non-drug therapy, doctor advice, suggested checks, referral,
        /// acceptance, doctor and date.
        /// </summary>
        private clsPrintContent[] m_objPrintContentArr;
        #endregion
        #region infPrintTool 
        /// <summary>
        /// Two-argument form: casts p_objContent to clsChrInBasInfo, which throws for a non-null
        /// object of another type. It leaves the visit record and drug list as they were, so
        /// m_mthInitPrintContent shows its message unless the four-argument form has already
        /// supplied a record.
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentInhabitantVO, object p_objContent)
        {
            m_objCurrentInhabitantVO = p_objCurrentInhabitantVO;
            m_objCurrentMember = (clsChrInBasInfo)p_objContent;
        }
        /// <summary>
        /// Only stores the references; no text is built until m_mthInitPrintContent. A null
        /// p_ListRecord makes the drug section print 无.
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentInhabitantVO, clsChrInBasInfo p_objCurrentMember, clsZLVisitRecordVO p_objZLVisitRecordVo, List<clsVisitRecordDrugVO> p_ListRecord)
        {
            m_objCurrentInhabitantVO = p_objCurrentInhabitantVO;
            m_objCurrentMember = p_objCurrentMember;
            m_objZLVisitRecordVo = p_objZLVisitRecordVo;
            m_ListRecord = p_ListRecord;

        }
        /// <summary>
        /// Without a visit record it shows an information box and returns, leaving
        /// m_objPrintContext as it was. Otherwise it rebuilds every section from the stored record,
        /// replacing any built earlier.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            if ( m_objZLVisitRecordVo == null) {
                MessageBox.Show("肿瘤患者的随访记录尚未初始化", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_mthSetPrintValue();
        }
        public void m_mthSetPrintContent(object p_objPrintContent)
        {

        }
        public object m_objGetPrintInfo()
        {
            return null;
        }
        /// <summary>
        /// Creates the fonts, pen and brush used by the header, frame and page numbers. It must run
        /// before the first page, and m_mthDisposePrintTools releases what it creates.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            m_fotTitleFont = new Font("SimSun", 15f, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12f, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);
            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);

        }
        /// <summary>
        /// Disposes what m_mthInitPrintTool created; calling it before that method throws
        /// NullReferenceException, because the fields are still null.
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
        /// <summary>
        /// Expects a PrintPageEventArgs; any other argument type makes the cast throw.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }
        public void m_mthEndPrint(object p_objPrintArg)
        {
        }
        #endregion

        #region 私有函数
        /// <summary>
        /// Draws one page. The header and frame are redrawn on every page, then lines are taken
        /// from the context one at a time. If y reaches BottomY (1090) while lines remain, the page
        /// number is drawn at (390, 1115) and HasMorePages asks for another call. y then returns to
        /// 105, so the next page continues with the pending line. When lines run out, the last page
        /// number is drawn and the context, page count and y are reset for a later print run.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            m_mthPrintTitle(e);

            while (m_objPrintContext.m_BlnHaveMoreLine == true) {
                m_objPrintContext.m_mthPrintNextLine(
                                  ref m_intYPos, e.Graphics, m_fotContentFont);

                // The check runs after a row is drawn, so a row that starts above 1090 is still
                // printed. For example, a row drawn at 1080 moves y to 1105, and only then does
                // the page break. When no lines remain, the loop ends on its while condition even
                // if y is past 1090.
                if (m_intYPos >= (int)enmRectangleInfo.BottomY &&
                        m_objPrintContext.m_BlnHaveMoreLine == true) {
                    e.HasMorePages = true;
                    e.Graphics.DrawString("第" + m_intPages.ToString() + "页", m_fotContentFont, m_slbBrush, 390f, 1115f);
                    m_intPages += 1;
                    // TopY + 75 = 105, the same first row that a fresh print run starts on.
                    m_intYPos = (int)enmRectangleInfo.TopY + 75;
                    return;
                }
            }

            e.Graphics.DrawString("第" + m_intPages.ToString() + "页", m_fotContentFont, m_slbBrush, 390f, 1115f);
            m_objPrintContext.m_mthReset();
            m_intPages = 1;
            m_intYPos = (int)enmRectangleInfo.TopY + 75;

        }

        /// <summary>
        /// Draws the header down from TopY: the title at y=30, the patient line at y=80, then the
        /// frame from y=100. The title's x is 170 + (186 − width/4) = 356 − width/4, so a title
        /// measuring 200 wide starts at 306.
        /// </summary>
        private void m_mthPrintTitle(PrintPageEventArgs e)
        {
            int y = (int)enmRectangleInfo.TopY;
            SizeF title = e.Graphics.MeasureString("肿瘤患者随访记录", this.m_fotTitleFont);
            int SubOff = (int)(186 - title.Width / 4);
            e.Graphics.DrawString("肿瘤患者随访记录", this.m_fotTitleFont, this.m_slbBrush, 170+SubOff, y);
            y += 50;
            //添加姓名信息 
            SizeF subtitle = e.Graphics.MeasureString("姓名：" + m_objCurrentMember.m_strInhabitantName, this.m_fotSubTitleFont);
            e.Graphics.DrawString(
                            "姓名：" + m_objCurrentMember.m_strInhabitantName,
                            this.m_fotSubTitleFont, this.m_slbBrush, (float)(40f), (float)y);

            //添加性别信息
            SizeF subsex = e.Graphics.MeasureString("性别：" + m_objCurrentMember.m_strSex, this.m_fotSubTitleFont);
            // Sex starts 50 past the end of the name text. Birth date starts 50 past the end of
            // the sex text, which is why its x adds 100 to hold both gaps.
            e.Graphics.DrawString(
                             "性别：" + m_objCurrentMember.m_strSex,
                             this.m_fotSubTitleFont, this.m_slbBrush, (float)(40f + subtitle.Width + 50), (float)y);
            //添加出生日期信息
            e.Graphics.DrawString(
                "出生日期：" + m_objCurrentMember.m_strBirthday,
                this.m_fotSubTitleFont, this.m_slbBrush, (float)(40f + subtitle.Width + subsex.Width + 100), (float)y);

            //添加居民编号
            SizeF subbanbe = e.Graphics.MeasureString("编号：" + m_objCurrentMember.m_strInhabitantID, this.m_fotSubTitleFont);
            // Right-aligned: x = 787 − width − 20, so the number text ends at 767 whatever its
            // length.
            e.Graphics.DrawString(
                        "编号：" + m_objCurrentMember.m_strInhabitantID,
                        this.m_fotSubTitleFont, this.m_slbBrush, (float)((int)enmRectangleInfo.RightX - subbanbe.Width - 20), (float)y);



            // Frame top lands at y=100, five units above the first content row at m_intYPos = 105.
            y += 20;

            // With Height 1060 the frame reaches y=1160, below BottomY, which leaves room inside
            // it for the page number at y=1115.
            e.Graphics.DrawRectangle(this.m_GridPen, new Rectangle((int)enmRectangleInfo.LeftX, y, (int)enmRectangleInfo.Width, (int)enmRectangleInfo.Height));
        }

        /// <summary>
        /// Builds the thirteen sections from the visit record. Flag strings are read by index, one
        /// character per option: '1' adds that option's label with a full-width comma, all '0'
        /// gives 无, and TrimEnd drops the last comma. A flag string shorter than the highest index
        /// read throws IndexOutOfRangeException. Sections 0–10 put the title at x=50 and the text
        /// at x=90 with width 697, so the text ends at RightX (787).
        /// </summary>
        private void m_mthSetPrintValue()
        {
            m_objPrintContentArr = new clsPrintContent[13];

            for (int i = 0; i < m_objPrintContentArr.Length; i++) {
                m_objPrintContentArr[i] = new clsPrintContent();
            }

            // The context receives the sections in array order, indexes 0 to 12.
            m_objPrintContext = new clsPrintContext(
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
                                                m_objPrintContentArr[10],
                                                m_objPrintContentArr[11],
                                                m_objPrintContentArr[12]
                                                );
            // The first four sections share this one array. The setter copies the values out as
            // soon as it is assigned, so overwriting the slots afterwards leaves earlier sections
            // unchanged. From the drug section on, a fresh array is made for each section.
            object[] objValue = new object[6];
            //本次随访情况 1 症状
            string strTemp = string.Empty;
            // Nineteen symptom flags at indexes 0–18; index 18 also appends the free-text
            // other-symptom field. Example: flags 1010000000000000000 give 头痛，恶心呕吐 once the
            // trailing comma is trimmed.
            if ((m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[0] == '0') && (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[1] == '0')
                  && (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[2] == '0') && (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[3] == '0')
                  && (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[4] == '0') && (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[5] == '0')
                  && (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[6] == '0') && (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[7] == '0')
                  && (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[8] == '0') && (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[9] == '0')
                  && (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[10] == '0') && (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[11] == '0')
                  && (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[12] == '0') && (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[13] == '0')
                  && (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[14] == '0') && (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[15] == '0')
                  && (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[16] == '0') && (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[17] == '0')
                 && (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[18] == '0')) {
                strTemp += "无";
            }
            else {
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[0] == '1') {
                    strTemp += "头痛，";
                }
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[1] == '1') {
                    strTemp += "头晕，";
                }
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[2] == '1') {
                    strTemp += "恶心呕吐，";
                }
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[3] == '1') {
                    strTemp += "消瘦，";
                }
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[4] == '1') {
                    strTemp += "咳嗽，";
                }
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[5] == '1') {
                    strTemp += "气喘，";
                }
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[6] == '1') {
                    strTemp += "咯学，";
                }
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[7] == '1') {
                    strTemp += "心悸，";
                }
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[8] == '1') {
                    strTemp += "胸闷，";
                }
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[9] == '1') {
                    strTemp += "胸痛，";
                }
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[10] == '1') {
                    strTemp += "腹胀，";
                }
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[11] == '1') {
                    strTemp += "食欲下降，";
                }
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[12] == '1') {
                    strTemp += "便血，";
                }
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[13] == '1') {
                    strTemp += "血尿，";
                }
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[14] == '1') {
                    strTemp += "肢体疼痛，";
                }
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[15] == '1') {
                    strTemp += "局部肿块，";
                }
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[16] == '1') {
                    strTemp += "偏瘫，";
                }
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[17] == '1') {
                    strTemp += "运动障碍，";
                }
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[18] == '1') {
                    strTemp += "其他症状：" + m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_VCHR;
                }
                strTemp = strTemp.TrimEnd('，');
            }
            objValue[0] = strTemp;
            objValue[1] = "症状：";
            objValue[2] = 50;
            objValue[3] = 90;
            objValue[4] = 697; 
            objValue[5] = 1;
            m_objPrintContentArr[0].m_ObjPrintLineInfo = objValue;
            //本次随访情况 2 诊断

            strTemp = string.Empty;
            // Prints 无 only when diagnosis, confirmation date and confirming unit are all empty
            // strings. Otherwise each non-empty field is added with its label, separated by six
            // spaces, and no comma trimming is needed.
            if ((m_objZLVisitRecordVo.m_strDIAGNOSE_VCHR == "")
                  && (m_objZLVisitRecordVo.m_strDEFINITEDATE_DAT.ToString() == "")
                  && (m_objZLVisitRecordVo.m_strDEFINITEUNIT_VCHR == "")) {
                strTemp += "无";
            }
            else {
                if (m_objZLVisitRecordVo.m_strDIAGNOSE_VCHR != "") {
                    strTemp += "诊断：" + m_objZLVisitRecordVo.m_strDIAGNOSE_VCHR;
                }
                if (m_objZLVisitRecordVo.m_strDEFINITEDATE_DAT != "") {
                    strTemp += "      确诊时间：" + m_objZLVisitRecordVo.m_strDEFINITEDATE_DAT;
                }
                if (m_objZLVisitRecordVo.m_strDEFINITEUNIT_VCHR != "") {
                    strTemp += "      确诊单位：" + m_objZLVisitRecordVo.m_strDEFINITEUNIT_VCHR;
                }
            }
            objValue[0] = strTemp;
            objValue[1] = "诊断：";
            objValue[2] = 50;
            objValue[3] = 90;
            objValue[4] = 697;
            objValue[5] = 1;
            m_objPrintContentArr[1].m_ObjPrintLineInfo = objValue;
            //本次随访情况 3 并发症
            strTemp = string.Empty;
            // Complications are printed as the stored free text; an empty string gives 无.
            if (m_objZLVisitRecordVo.m_strCOMPLICATION_VCHR != "") {
                strTemp += m_objZLVisitRecordVo.m_strCOMPLICATION_VCHR;
            }
            else {
                strTemp += "无";
            }
            objValue[0] = strTemp;
            objValue[1] = "并发症：";
            objValue[2] = 50;
            objValue[3] = 90;
            objValue[4] = 697;
            objValue[5] = 1;
            m_objPrintContentArr[2].m_ObjPrintLineInfo = objValue;

            //本次检查情况
            strTemp = string.Empty;
            // Vital signs print only for visit type 1 or 2; any other type gives 无. Each non-null
            // field is added with its unit and spacing, blood pressure needs both readings, and
            // the other-signs text starts on a new line through '\n'. If every field is null, the
            // text stays empty and only the title prints.
            if (m_objZLVisitRecordVo.m_intVISITTYPE_INT == 1 || m_objZLVisitRecordVo.m_intVISITTYPE_INT == 2) {
                if (m_objZLVisitRecordVo.m_strSIGN_TEMPERATURE_VCHR != null)
                    strTemp += "体温：" + m_objZLVisitRecordVo.m_strSIGN_TEMPERATURE_VCHR + "℃     ";

                if (m_objZLVisitRecordVo.m_strSIGN_BLUTDRUCK_SBP_VCHR != null && m_objZLVisitRecordVo.m_strSIGN_BLUTDRUCK_DBP_VCHR != null)
                    strTemp += "血压：" + m_objZLVisitRecordVo.m_strSIGN_BLUTDRUCK_SBP_VCHR + "mmHg/" + m_objZLVisitRecordVo.m_strSIGN_BLUTDRUCK_DBP_VCHR + "mmHg     ";

                if (m_objZLVisitRecordVo.m_strSIGN_PULSTAR_VCHR != null)
                    strTemp += "脉搏：" + m_objZLVisitRecordVo.m_strSIGN_PULSTAR_VCHR + "次/分钟     ";

                if (m_objZLVisitRecordVo.m_strSIGN_BREATHE_VCHR != null)
                    strTemp += "呼吸：" + m_objZLVisitRecordVo.m_strSIGN_BREATHE_VCHR + "次/分钟";

                if (m_objZLVisitRecordVo.m_strSIGN_OTHER_VCHR != null)
                    strTemp += "\n其他：" + m_objZLVisitRecordVo.m_strSIGN_OTHER_VCHR;
              
            }
            else {
                strTemp += "无"; 
            }
            objValue[0] = strTemp;
            objValue[1] = "本次检查情况：";
            objValue[2] = 50;
            objValue[3] = 90;
            objValue[4] = 697;
            objValue[5] = 1;
            m_objPrintContentArr[3].m_ObjPrintLineInfo = objValue;

            //用药情况
            strTemp = string.Empty;
            // Each drug becomes a numbered block: the name on one line, then dose with unit,
            // frequency and side effects on the next. The block ends with '\n' only when the
            // reaction code is 1 (无) or 2 (有). A null list prints 无, while an empty list leaves
            // the text empty.
            if (m_ListRecord != null) {
                for (int i = 0; i < m_ListRecord.Count; i++) {
                    strTemp += ((i+1).ToString() + "、用药名称：" + m_ListRecord[i].m_strdrugname_vchr + "\n");
                    strTemp += ("每次剂量：" + m_ListRecord[i].m_strdrugdoseones_vchr + m_ListRecord[i].m_strdrupdoseunit_vchr + "       ");
                    strTemp += ("每次服用次数：" + m_ListRecord[i].m_strdrupfrequency_vchr + "       ");
                    strTemp += "不良反应：";
                    if (m_ListRecord[i].m_intdrugreactions_int == 1){
                        strTemp += "无" + "\n";
                    }
                    if (m_ListRecord[i].m_intdrugreactions_int == 2){
                        strTemp += "有" + "\n";
                    }
                }
            }
            else {
                strTemp += "无";
            }
            objValue = new object[6];
            objValue[0] = strTemp;
            objValue[1] = "用药情况：";
            objValue[2] = 50;
            objValue[3] = 90;
            objValue[4] = 697;
            objValue[5] = 1;
            m_objPrintContentArr[4].m_ObjPrintLineInfo = objValue;

            //服药情况
            strTemp = string.Empty;
            // Code 0 gives 无, 1 regular and 3 not taking. Code 2 adds a line of reasons from six
            // flags, and index 5 puts the free-text reason on its own line. The TrimEnd after this
            // block runs on every branch and drops a trailing comma left by the reason labels.
            if (m_objZLVisitRecordVo.m_intTAKEMEDICINE_CHR != 0) {
                strTemp += "服药情况：";
                if (m_objZLVisitRecordVo.m_intTAKEMEDICINE_CHR == 1) {                    
                    strTemp += "规则服药";
                   
                }
                if (m_objZLVisitRecordVo.m_intTAKEMEDICINE_CHR == 2) {
                    strTemp += "不规则服药 \n不规则服药原因：";
                    if (m_objZLVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[0] == '1') {
                        strTemp += "经济原因，";
                    }
                    if (m_objZLVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[1] == '1') {
                        strTemp += "忘记，";
                    }
                    if (m_objZLVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[2] == '1') {
                        strTemp += "不良反应，";
                    }
                    if (m_objZLVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[3] == '1') {
                        strTemp += "配药不方便，";
                    }
                    if (m_objZLVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[4] == '1') {
                        strTemp += "不需要药物治疗";
                    }
                    if (m_objZLVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[5] == '1') {
                        strTemp += "\n其它：" + m_objZLVisitRecordVo.m_strTAKEMEDICINE_REASON_VCHR;
                    } 
                   
                }
                if (m_objZLVisitRecordVo.m_intTAKEMEDICINE_CHR == 3) {
                    strTemp += "不服药";
                }
                
            }
            else {
                strTemp += "无";
            }
            strTemp = strTemp.TrimEnd('，');
            objValue = new object[6];
            objValue[0] = strTemp;
            objValue[1] = "服药情况：";
            objValue[2] = 50;
            objValue[3] = 90;
            objValue[4] = 697;
            objValue[5] = 1;
            m_objPrintContentArr[5].m_ObjPrintLineInfo = objValue;

            //非药物治疗情况
            strTemp = string.Empty;
            // Six therapy flags; all '0' gives 无, and otherwise the chosen measures follow the
            // 非药物治疗措施 prefix.
            if (m_objZLVisitRecordVo.m_strNONDRUGTHERAPY_CHR[0] == '0' && m_objZLVisitRecordVo.m_strNONDRUGTHERAPY_CHR[1] == '0'
                 && m_objZLVisitRecordVo.m_strNONDRUGTHERAPY_CHR[2] == '0' && m_objZLVisitRecordVo.m_strNONDRUGTHERAPY_CHR[3] == '0'
                 && m_objZLVisitRecordVo.m_strNONDRUGTHERAPY_CHR[4] == '0' && m_objZLVisitRecordVo.m_strNONDRUGTHERAPY_CHR[5] == '0') {
                strTemp += "无";
            }
            else {
                strTemp += "非药物治疗措施：";
                if (m_objZLVisitRecordVo.m_strNONDRUGTHERAPY_CHR[0] == '1') {
                    strTemp += "乐观情绪，";
                }
                if (m_objZLVisitRecordVo.m_strNONDRUGTHERAPY_CHR[1] == '1') {
                    strTemp += "适当锻炼，";
                }
                if (m_objZLVisitRecordVo.m_strNONDRUGTHERAPY_CHR[2] == '1') {
                    strTemp += "戒烟酒，";
                }
                if (m_objZLVisitRecordVo.m_strNONDRUGTHERAPY_CHR[3] == '1') {
                    strTemp += "加强营养，";
                }
                if (m_objZLVisitRecordVo.m_strNONDRUGTHERAPY_CHR[4] == '1') {
                    strTemp += "其它措施，";
                }
                if (m_objZLVisitRecordVo.m_strNONDRUGTHERAPY_CHR[5] == '1') {
                    strTemp += "无";
                }
                strTemp = strTemp.TrimEnd('，');
            }
            objValue = new object[6];
            objValue[0] = strTemp;
            objValue[1] = "非药物治疗情况：";
            objValue[2] = 50;
            objValue[3] = 90;
            objValue[4] = 697;
            objValue[5] = 1;
            m_objPrintContentArr[6].m_ObjPrintLineInfo = objValue;

            //本次随访医师建议
            strTemp = string.Empty;
            // Three advice flags. The last label carries no comma, so trimming only matters when
            // index 2 is not set.
            if (m_objZLVisitRecordVo.m_strDOCTORADVICE_CHR[0] == '0' && m_objZLVisitRecordVo.m_strDOCTORADVICE_CHR[1] == '0'
                  && m_objZLVisitRecordVo.m_strDOCTORADVICE_CHR[2] == '0') {
                strTemp += "无";
            }
            else {
                if (m_objZLVisitRecordVo.m_strDOCTORADVICE_CHR[0] == '1') {
                    strTemp += "手术治疗，";
                }
                if (m_objZLVisitRecordVo.m_strDOCTORADVICE_CHR[1] == '1') {
                    strTemp += "药物治疗，";
                }
                if (m_objZLVisitRecordVo.m_strDOCTORADVICE_CHR[2] == '1') {
                    strTemp += "膳食和体力活动";
                }
                strTemp = strTemp.TrimEnd('，');
            }
            objValue = new object[6];
            objValue[0] = strTemp;
            objValue[1] = "本次随访医师建议：";
            objValue[2] = 50;
            objValue[3] = 90;
            objValue[4] = 697;
            objValue[5] = 1;
            m_objPrintContentArr[7].m_ObjPrintLineInfo = objValue;

            //建议检查项目
            strTemp = string.Empty;
            // Two check flags read the same way; CA-199 carries no comma, so the trim applies only
            // when CEA alone is set.
            if (m_objZLVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[0] == '0' && m_objZLVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[1] == '0') {                 
                    strTemp += "无";
            }
            else {
                if (m_objZLVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[0] == '1') {
                    strTemp += "CEA，";
                }
                if (m_objZLVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[1] == '1') {
                    strTemp += "CA-199";
                }
                strTemp =strTemp.TrimEnd('，');
            }
            objValue = new object[6];
            objValue[0] = strTemp;
            objValue[1] = "建议检查项目：";
            objValue[2] = 50;
            objValue[3] = 90;
            objValue[4] = 697;
            objValue[5] = 1;
            m_objPrintContentArr[8].m_ObjPrintLineInfo = objValue;
            //转诊
            strTemp = string.Empty;
            // Code 0 gives 无, 1 gives 否, and 2 gives 是 followed by reason and aim lines. The
            // reason and aim flag strings are read only when non-empty, but then need at least two
            // and six characters. The comma trim applies to the aim list only.
            if (m_objZLVisitRecordVo.m_intREFERRALS_INT != 0) {
                strTemp = "是否需要转诊：";
                if (m_objZLVisitRecordVo.m_intREFERRALS_INT == 1) {
                    strTemp += "否";
                }
                 if (m_objZLVisitRecordVo.m_intREFERRALS_INT == 2) {
                    strTemp += "是\n转诊原因：";
                    if (!string.IsNullOrEmpty(m_objZLVisitRecordVo.m_strREFERRALSREASON_VCHR)) {
                        if (m_objZLVisitRecordVo.m_strREFERRALSREASON_VCHR[0] == '1') {
                            strTemp += "符合转诊条件";
                        }
                        if (m_objZLVisitRecordVo.m_strREFERRALSREASON_VCHR[1] == '1') {
                            strTemp += "患者要求";
                        }
                    }
                    strTemp += "\n转诊目的：";
                    if (!string.IsNullOrEmpty(m_objZLVisitRecordVo.m_strREFERRALSAIM_CHR)) {
                        if (m_objZLVisitRecordVo.m_strREFERRALSAIM_CHR[0] == '1') {
                            strTemp += "明确诊断，";
                        }
                        if (m_objZLVisitRecordVo.m_strREFERRALSAIM_CHR[1] == '1') {
                            strTemp += "疑难重症，";
                        }
                        if (m_objZLVisitRecordVo.m_strREFERRALSAIM_CHR[2] == '1') {
                            strTemp += "调整治疗方案，";
                        }
                        if (m_objZLVisitRecordVo.m_strREFERRALSAIM_CHR[3] == '1') {
                            strTemp += "化验检查，";
                        }
                        if (m_objZLVisitRecordVo.m_strREFERRALSAIM_CHR[4] == '1') {
                            strTemp += "专科随访，";
                        }
                        if (m_objZLVisitRecordVo.m_strREFERRALSAIM_CHR[5] == '1') {
                            strTemp += "\n其他：" + m_objZLVisitRecordVo.m_strREFERRALSAIM_VCHR;
                        }
                        strTemp = strTemp.TrimEnd('，');
                    }
                }

            }
            else {
                strTemp += "无";
            }
            objValue = new object[6];
            objValue[0] = strTemp;
            objValue[1] = "转诊：";
            objValue[2] = 50;
            objValue[3] = 90;
            objValue[4] = 697;
            objValue[5] = 1;
            m_objPrintContentArr[9].m_ObjPrintLineInfo = objValue;
            //接受管理程度
            strTemp = string.Empty;
            // Code 0 gives 无, and 1, 2 and 3 map to 完全接受, 勉强接受 and 不接受. Any other code leaves the
            // text empty, so only the title prints.
            if (m_objZLVisitRecordVo.m_intACCEPTMANAGE_INT != 0) {
                if (m_objZLVisitRecordVo.m_intACCEPTMANAGE_INT == 1) {
                    strTemp += "完全接受";
                }
                if (m_objZLVisitRecordVo.m_intACCEPTMANAGE_INT == 2) {
                    strTemp += "勉强接受";
                }
                if (m_objZLVisitRecordVo.m_intACCEPTMANAGE_INT == 3) {
                    strTemp += "不接受";
                }
            }
            else {
                strTemp += "无";
            }
            objValue = new object[6];
            objValue[0] = strTemp;
            objValue[1] = "接收管理程度：";
            objValue[2] = 50;
            objValue[3] = 90;
            objValue[4] = 697;
            objValue[5] = 1;
            m_objPrintContentArr[10].m_ObjPrintLineInfo = objValue;

            // The doctor and date sections use flag 0, so the value shares the title's row,
            // starting at x=140 in a 200-wide column. The stored value goes straight into slot 0
            // with no 无 substitution.
            objValue = new object[6];
            strTemp = string.Empty;
            objValue[0] = m_objZLVisitRecordVo.m_strRECORDDOCNAME_VCHR;
            objValue[1] = "随访医生：";
            objValue[2] = 50;
            objValue[3] = 140;
            objValue[4] = 200;
            objValue[5] = 0;
            m_objPrintContentArr[11].m_ObjPrintLineInfo = objValue;

            objValue = new object[6];
            strTemp = string.Empty;
            objValue[0] = m_objZLVisitRecordVo.m_strRECORDDATE_DAT;
            objValue[1] = "随访日期：";
            objValue[2] = 50;
            objValue[3] = 140;
            objValue[4] = 200;
            objValue[5] = 0;
            m_objPrintContentArr[12].m_ObjPrintLineInfo = objValue;
        }

        #endregion

    }
}
