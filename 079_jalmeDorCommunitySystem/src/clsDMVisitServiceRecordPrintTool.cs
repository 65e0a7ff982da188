/*
 * Prints a diabetes patient follow-up record as a form that can span several pages. The caller
 * creates fonts, pen and brush with m_mthInitPrintTool, supplies the person and visit data through
 * m_mthSetPrintInfo, then calls m_mthInitPrintContent to build twelve text sections.
 * m_mthPrintPage then runs once per page: it draws the header and frame, then feeds section lines
 * downward until the page fills or all text is printed. The vertical position and page counter are
 * kept in fields between page calls and reset after the last page. m_mthDisposePrintTools releases
 * the drawing objects afterwards.
 */
using System;
using System.Collections.Generic;
using jalmeDor;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.CommunitySystemVO;
using System.Windows.Forms;
using jalmeDor.Base.Control;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// DMVisitServiceRecordPrintTool
    /// 功能：糖尿病患者随访表
    /// </summary>
    public class clsDMVisitServiceRecordPrintTool : infPrintTool
    {

        #region 打印信息类
        /// <summary>
        /// 打印信息类
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            /// <summary>
            /// Wraps and lays out this section's body text; it is created with its own black
            /// 10.5-point SimSun font, so the body ignores the font passed to m_mthPrintNextLine.
            /// </summary>
            private clsPrintRichTextContext m_objPrintLineTool;
            /// <summary>
            /// Section label drawn in bold before the body, for example "症状：".
            /// </summary>
            private string m_strTitle;
            /// <summary>
            /// X position of the label, in page units, taken from slot 2 of the info array.
            /// </summary>
            private int m_intTitlePosX;
            /// <summary>
            /// X position where body lines start, taken from slot 3 of the info array.
            /// </summary>
            private int m_intContentPosX;
            /// <summary>
            /// Width available for each wrapped body line, taken from slot 4 of the info array.
            /// </summary>
            private int m_intContentWidth;
            /// <summary>
            /// True until the label has been drawn; it makes the label print only once per print
            /// run.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// 1 places the body on the row below the label; any other value lets the body share
            /// the label's row, which the doctor and date sections use with 0.
            /// </summary>
            private int m_intContentAtNextLine = 1;

            /// <summary>
            /// The rich text context is created once here and refilled by each assignment to
            /// m_ObjPrintLineInfo.
            /// </summary>
            public clsPrintContent()
            {
                this.m_objPrintLineTool = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("SimSun", 10.5f));
            }

            /// <summary>
            /// Draws at most one body line per call and moves p_intPosY down by 25 for each row it
            /// uses. On the first call it also draws the label. For example, with the next-line
            /// flag at 1 and body text present, the label is drawn at Y, the body line at Y+25, and
            /// Y ends at Y+50. With the flag at 0, label and first body line share row Y and Y ends
            /// at Y+25.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnIsFirstPrint)
                {
                    // Bold font for the label, created on each first call.
                    Font l_fntTitle = new Font("SimSun", 10.5f, FontStyle.Bold);
                    p_objGrp.DrawString(this.m_strTitle, l_fntTitle, Brushes.Black, m_intTitlePosX, p_intPosY);
                    // Cleared before any content is printed, so a section that continues onto the
                    // next page does not repeat its label there.
                    m_blnIsFirstPrint = false;
                    //是否设置换行
                    if (m_intContentAtNextLine == 1)
                        p_intPosY += 25;
                    // With no body text at all, the label still takes a full row. When the
                    // next-line flag is also 1, Y moves 50 in total.
                    if (!this.m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY += 25; // 标题成行
                }

                // Prints the next wrapped line at the body X and width, then advances one 25-unit
                // row.
                if (this.m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    this.m_objPrintLineTool.m_mthPrintLine(this.m_intContentWidth, this.m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY += 25;
                }

                // The base flag tells the caller whether this section still has lines; it is
                // recomputed after every call so the page loop can stop or continue.
                if (this.m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// Restores the state this section had before printing: the label will be drawn again
            /// and body wrapping restarts from the first line, so the same content can be printed
            /// again.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
                this.m_objPrintLineTool.m_mthRestartPrint();
            }

            /// <summary>
            /// Accepts a six-slot object array: [0] body text, [1] label, [2] label X, [3] body X,
            /// [4] body width, [5] next-line flag. The setter copies every slot into fields
            /// immediately, so the caller may reuse or overwrite the array afterwards.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    // A null assignment is ignored and keeps the previous settings.
                    if (value != null)
                    {

                        // Slots 2 to 5 are parsed from their string form, so boxed ints such as 50
                        // or strings such as "50" both work. A non-numeric value throws
                        // FormatException. Every slot must be non-null, because ToString is called
                        // on each one.
                        object[] l_objInfo = (object[])value;
                        this.m_strTitle = l_objInfo[1].ToString();
                        this.m_intTitlePosX = int.Parse(l_objInfo[2].ToString());
                        this.m_intContentPosX = int.Parse(l_objInfo[3].ToString());
                        this.m_intContentWidth = int.Parse(l_objInfo[4].ToString());
                        this.m_intContentAtNextLine = int.Parse(l_objInfo[5].ToString());
                        // Loads the body text into the rich text context; the second argument is
                        // passed as an empty string.
                        this.m_objPrintLineTool.m_mthSetContextWithAllCorrect(l_objInfo[0].ToString(), "");
                    }
                }
                get
                {
                    // Returns the base class's stored value; the setter above does not write to
                    // it.
                    return base.m_objPrintLineInfo;
                }
            }
        }
        #endregion

        /// <summary>
        /// Page geometry in page units. The frame spans from X 40 to 787 (RightX = LeftX + Width).
        /// BottomY 1090 is the Y limit that triggers a page break. Height 1010 is the frame height
        /// drawn from Y 100, so the frame ends at 1110, just above the page number at Y 1115.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 30,
            BottomY = 1090,
            LeftX = 40,
            RightX = 40 + 747,
            RowStep = 25,
            Width = 747,
            Height = 1010
        }

        /// <summary>
        /// Drawing objects are created in m_mthInitPrintTool and released in
        /// m_mthDisposePrintTools; they must exist before a page is printed.
        /// </summary>
        private System.Drawing.Font m_fotTitleFont;
        private System.Drawing.Font m_fotSubTitleFont;
        private System.Drawing.Font m_fotContentFont;
        private System.Drawing.Pen m_GridPen;
        private System.Drawing.SolidBrush m_slbBrush;

        /// <summary>
        /// Current Y for the next body line. 105 sits just inside the frame top at 100. The value
        /// persists across page calls and is reset to 105 at each page break and after the last
        /// page.
        /// </summary>
        private int m_intYPos = 105;
        /// <summary>
        /// Page number printed at the foot of the current page; it is incremented at each break and
        /// returns to 1 after the last page.
        /// </summary>
        private int m_intPages = 1;

        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        private clsChrInBasInfo m_objCurrentMember;
        /// <summary>
        /// Visit record the twelve sections are built from; m_mthInitPrintContent refuses to build
        /// anything while it is null.
        /// </summary>
        private clsTNBVisitRecordVO m_objTNBVisitRecordVo;
        /// <summary>
        /// Medication rows for the "用药情况" section; a null list prints "无".
        /// </summary>
        private List<clsVisitRecordDrugVO> m_ListRecord;

        /// <summary>
        /// Holds the twelve sections and drives line-by-line printing across them. Only
        /// m_mthSetPrintValue creates it, so the page methods need m_mthInitPrintContent to have
        /// succeeded first.
        /// </summary>
        private clsPrintContext m_objPrintContext;
        private clsPrintContent[] m_objPrintContentArr;

        #region infPrintTool 成员

        /// <summary>
        /// Sets only the person data and leaves the visit record and drug list as they are.
        /// p_objContent must be a clsChrInBasInfo or null, otherwise the cast throws
        /// InvalidCastException.
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentInhabitantVO, Object p_objContent)
        {
            this.m_objCurrentInhabitantVO = p_objCurrentInhabitantVO;
            this.m_objCurrentMember = (clsChrInBasInfo)p_objContent;
        }

        /// <summary>
        /// 设置打印信息
        /// </summary>
        /// <param name="p_objCurrentInhabitantVO">个人信息</param>
        /// <param name="p_objTNBVisitRecordVo">糖尿病随访记录</param>
        /// <param name="p_ListRecord">用药记录</param>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentInhabitantVO, clsChrInBasInfo p_objCurrentMember, clsTNBVisitRecordVO p_objTNBVisitRecordVo, List<clsVisitRecordDrugVO> p_ListRecord)
        {
            // Only stores references. Sections are not built until m_mthInitPrintContent runs, so
            // data changed after that call is not reflected unless it is called again.
            this.m_objCurrentInhabitantVO = p_objCurrentInhabitantVO;
            this.m_objCurrentMember = p_objCurrentMember;
            this.m_objTNBVisitRecordVo = p_objTNBVisitRecordVo;
            this.m_ListRecord = p_ListRecord;
        }


        /// <summary>
        /// Builds the printable sections from the stored data. Without a visit record it shows a
        /// notice and returns, leaving any earlier sections unchanged or none at all.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            if (this.m_objTNBVisitRecordVo == null)
            {
                MessageBox.Show("糖尿病的随访记录尚未初始化", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
        /// The argument is not used; the fonts are fixed SimSun at 15 bold (title), 12 bold (header
        /// row) and 10.5 (page number).
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            this.m_fotTitleFont = new System.Drawing.Font("SimSun", 15.0F, System.Drawing.FontStyle.Bold);
            this.m_fotSubTitleFont = new System.Drawing.Font("SimSun", 12.0F, System.Drawing.FontStyle.Bold);
            this.m_fotContentFont = new System.Drawing.Font("SimSun", 10.5F);
            this.m_GridPen = new System.Drawing.Pen(Color.Black, 1);
            this.m_slbBrush = new SolidBrush(Color.Black);
        }

        /// <summary>
        /// Requires m_mthInitPrintTool to have run first, otherwise the first Dispose call meets a
        /// null field.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            this.m_fotTitleFont.Dispose();
            this.m_fotSubTitleFont.Dispose();
            this.m_fotContentFont.Dispose();
            this.m_GridPen.Dispose();
            this.m_slbBrush.Dispose();
        }

        public void m_mthBeginPrint(object p_objPrintArg) { }

        /// <summary>
        /// The argument must be the PrintPageEventArgs of the current PrintPage event; any other
        /// type throws InvalidCastException.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        public void m_mthEndPrint(object p_objPrintArg) { }

        #endregion

        #region - 打印 -
        /// <summary>
        /// Prints one page. The title and frame are drawn first, then lines are taken from the
        /// context until it is empty or Y reaches BottomY. When lines remain at the break, the page
        /// is flagged as having a successor and the method returns, keeping the context position
        /// for the next call. With single-row lines from Y 105, the break comes after 40 lines,
        /// since 105 + 25×40 = 1105 is the first value at or past 1090.
        /// </summary>
        private void m_mthPrintPageSub(System.Drawing.Printing.PrintPageEventArgs e)
        {
            this.m_mthPrintTitle(e);

            while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, this.m_fotContentFont);

                // The check runs only after a line is drawn, so the last line on a page can start
                // just above 1090 and extend below it.
                if (m_intYPos >= (int)enmRectangleInfo.BottomY && m_objPrintContext.m_BlnHaveMoreLine)
                {
                    e.HasMorePages = true;
                    // Page number, centred near X 390 below the frame, for a page that continues.
                    e.Graphics.DrawString("第" + this.m_intPages.ToString() + "页", this.m_fotContentFont, this.m_slbBrush, 390, 1115);
                    m_intPages += 1;
                    m_intYPos = 105;
                    // Returning here leaves e.HasMorePages true, so the print framework raises
                    // another PrintPage event that resumes from the current section line.
                    return;
                }
            }

            // Last page: the number is drawn without setting HasMorePages, so the job ends.
            e.Graphics.DrawString("第" + this.m_intPages.ToString() + "页", this.m_fotContentFont, this.m_slbBrush, 390, 1115);

            // Rewinds the context and counters so a later print or preview of the same tool starts
            // at page 1 with the first line.
            m_objPrintContext.m_mthReset();
            m_intPages = 1;
            m_intYPos = 105;
        }

        /// <summary>
        /// Draws the header repeated on every page: the centred title at Y 30, a row at Y 80 with
        /// name, sex, birth date and a right-aligned ID, and the frame starting at Y 100. It reads
        /// m_objCurrentMember without a null check, so the member data must have been set.
        /// </summary>
        private void m_mthPrintTitle(System.Drawing.Printing.PrintPageEventArgs e)
        {
            int l_intRowY = (int)enmRectangleInfo.TopY;

            /// 打印标题
            SizeF l_fMeasure = e.Graphics.MeasureString("糖尿病患者随访记录", this.m_fotTitleFont);
            // Horizontal placement of the title from its measured width. For a title 200 units
            // wide, the offset is 186 − 200/4 = 136, so it is drawn at X 170 + 136 = 306.
            int l_intpig = (int)(186 - (l_fMeasure.Width / 4.0F)); //计算考虑标题偏移量
            e.Graphics.DrawString("糖尿病患者随访记录", this.m_fotTitleFont, this.m_slbBrush, 170 + l_intpig, l_intRowY);
            /// 打印卡片数据
            l_intRowY += (int)enmRectangleInfo.RowStep * 2;
            // The measured name width is kept so sex and birth date can be placed after it on the
            // same row.
            l_fMeasure = e.Graphics.MeasureString("姓名：" + this.m_objCurrentMember.m_strInhabitantName, this.m_fotSubTitleFont);
            e.Graphics.DrawString("姓名：" + this.m_objCurrentMember.m_strInhabitantName, this.m_fotSubTitleFont, this.m_slbBrush, 40, l_intRowY);

            // The measured sex width is kept so the birth date can follow it.
            SizeF l_fMeasure1 = e.Graphics.MeasureString("性别：" + this.m_objCurrentMember.m_strSex, this.m_fotSubTitleFont);
            // Sex starts 50 units after the end of the name.
            e.Graphics.DrawString("性别：" + this.m_objCurrentMember.m_strSex, this.m_fotSubTitleFont, this.m_slbBrush, 40 + l_fMeasure.Width + 50, l_intRowY);

            // Birth date follows the name and sex with 100 units of total spacing: X = 40 + name
            // width + sex width + 100.
            e.Graphics.DrawString("出生日期：" + this.m_objCurrentMember.m_strBirthday, this.m_fotSubTitleFont, this.m_slbBrush, 40 + l_fMeasure.Width + l_fMeasure1.Width + 100, l_intRowY);

            // l_fMeasure is reused for the ID only after the birth date has been drawn, because
            // that placement still needs the name width.
            l_fMeasure = e.Graphics.MeasureString("编号：" + this.m_objCurrentMember.m_strInhabitantID, this.m_fotSubTitleFont);
            // Right-aligns the ID so it ends 20 units left of the frame's right edge at 787.
            e.Graphics.DrawString("编号：" + this.m_objCurrentMember.m_strInhabitantID, this.m_fotSubTitleFont, this.m_slbBrush, (int)enmRectangleInfo.RightX - l_fMeasure.Width - 20, l_intRowY);


            // Moves 20 below the header row: 30 + 2×25 + 20 = 100 is the frame top.
            l_intRowY += 20;
            e.Graphics.DrawRectangle(m_GridPen,
                new System.Drawing.Rectangle((int)enmRectangleInfo.LeftX, l_intRowY,
                                             (int)enmRectangleInfo.Width, (int)enmRectangleInfo.Height));
        }

        /// <summary>
        /// 设置打印项
        /// </summary>
        private void m_mthSetPrintValue()
        {
            // Twelve sections in fixed order: symptoms, complications, examination, medications,
            // medication adherence, non-drug therapy, doctor advice, suggested checks, referral,
            // acceptance of management, doctor, date. Each gets a six-slot info array as described
            // on m_ObjPrintLineInfo.
            m_objPrintContentArr = new clsPrintContent[12];

            for (int i = 0; i < m_objPrintContentArr.Length; i++)
                m_objPrintContentArr[i] = new clsPrintContent();
            // The sections are handed to the context in index order.
            m_objPrintContext = new clsPrintContext(m_objPrintContentArr[0], m_objPrintContentArr[1],
                                                    m_objPrintContentArr[2], m_objPrintContentArr[3],
                                                    m_objPrintContentArr[4], m_objPrintContentArr[5],
                                                    m_objPrintContentArr[6], m_objPrintContentArr[7],
                                                    m_objPrintContentArr[8], m_objPrintContentArr[9],
                                                    m_objPrintContentArr[10], m_objPrintContentArr[11]);

            //症状
            object[] l_objValue = new object[6];

            // Symptom flags are read by position from a string of at least 12 characters; a
            // shorter string throws IndexOutOfRangeException. All twelve '0' gives "无". Otherwise
            // each '1' adds its label with a full-width comma and the trailing comma is trimmed,
            // so "100001000000" gives "多饮，血糖增高". When the flags are not all '0' but contain no
            // '1', the text stays empty.
            string l_strContent = string.Empty;
            if (this.m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[0] == '0'
                && this.m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[1] == '0'
                && this.m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[2] == '0'
                && this.m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[3] == '0'
                && this.m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[4] == '0'
                && this.m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[5] == '0'
                && this.m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[6] == '0'
                && this.m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[7] == '0'
                && this.m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[8] == '0'
                && this.m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[9] == '0'
                && this.m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[10] == '0'
                && this.m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[11] == '0')
            {
                l_strContent = l_strContent + "无";
            }
            else
            {
                if (this.m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[0] == '1')
                {
                    l_strContent = l_strContent + "多饮，";
                }

                if (this.m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[1] == '1')
                {
                    l_strContent = l_strContent + "多食，";
                }

                if (this.m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[2] == '1')
                {
                    l_strContent = l_strContent + "多尿，";
                }

                if (this.m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[3] == '1')
                {
                    l_strContent = l_strContent + "消瘦，";
                }

                if (this.m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[4] == '1')
                {
                    l_strContent = l_strContent + "尿糖阳性，";
                }

                if (this.m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[5] == '1')
                {
                    l_strContent = l_strContent + "血糖增高，";
                }

                if (this.m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[6] == '1')
                {
                    l_strContent = l_strContent + "恶心呕吐，";
                }

                if (this.m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[7] == '1')
                {
                    l_strContent = l_strContent + "头痛，";
                }

                if (this.m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[8] == '1')
                {
                    l_strContent = l_strContent + "嗜睡，";
                }

                if (this.m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[9] == '1')
                {
                    l_strContent = l_strContent + "呼吸深快，";
                }

                if (this.m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[10] == '1')
                {
                    l_strContent = l_strContent + "尿酮阳性，";
                }

                if (this.m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_CHR[11] == '1')
                {
                    // Position 11 adds the free-text symptom description and no comma, so it
                    // should stay last.
                    l_strContent = l_strContent + "其他症状：" + this.m_objTNBVisitRecordVo.m_strDIABETESSYMPTOM_VCHR;
                }
                // Trims only the full-width comma '，' used by the labels, not an ASCII comma.
                l_strContent = l_strContent.TrimEnd('，');
            }
            // The same array is reused for the first three sections. This works because the setter
            // copies every slot as soon as it is assigned.
            l_objValue[0] = l_strContent;
            l_objValue[1] = "症状：";
            // Label at X 50, body from X 90 and wrapped to 697 units, so 90 + 697 = 787 matches
            // the frame's right edge. Flag 1 puts the body on the row below the label.
            l_objValue[2] = 50;
            l_objValue[3] = 90;
            l_objValue[4] = 697;
            l_objValue[5] = 1;
            m_objPrintContentArr[0].m_ObjPrintLineInfo = l_objValue;


            //并发症
            l_strContent = string.Empty;
            // Complications use a 7-character flag string, read with the same all-'0'-means-"无"
            // rule. Position 6 appends "无" without a comma.
            if (this.m_objTNBVisitRecordVo.m_strCOMPLICATION_CHR[0] == '0'
                && this.m_objTNBVisitRecordVo.m_strCOMPLICATION_CHR[1] == '0'
                && this.m_objTNBVisitRecordVo.m_strCOMPLICATION_CHR[2] == '0'
                && this.m_objTNBVisitRecordVo.m_strCOMPLICATION_CHR[3] == '0'
                && this.m_objTNBVisitRecordVo.m_strCOMPLICATION_CHR[4] == '0'
                && this.m_objTNBVisitRecordVo.m_strCOMPLICATION_CHR[5] == '0'
                && this.m_objTNBVisitRecordVo.m_strCOMPLICATION_CHR[6] == '0'
                )
            {
                l_strContent = l_strContent + "无";
            }
            else
            {
                if (this.m_objTNBVisitRecordVo.m_strCOMPLICATION_CHR[0] == '1')
                {
                    l_strContent = l_strContent + "酮症中毒，";
                }

                if (this.m_objTNBVisitRecordVo.m_strCOMPLICATION_CHR[1] == '1')
                {
                    l_strContent = l_strContent + "高渗昏迷，";
                }

                if (this.m_objTNBVisitRecordVo.m_strCOMPLICATION_CHR[2] == '1')
                {
                    l_strContent = l_strContent + "水电解质紊乱，";
                }

                if (this.m_objTNBVisitRecordVo.m_strCOMPLICATION_CHR[3] == '1')
                {
                    l_strContent = l_strContent + "视网膜改变，";
                }

                if (this.m_objTNBVisitRecordVo.m_strCOMPLICATION_CHR[4] == '1')
                {
                    l_strContent = l_strContent + "肾病，";
                }

                if (this.m_objTNBVisitRecordVo.m_strCOMPLICATION_CHR[5] == '1')
                {
                    l_strContent = l_strContent + "微血管改变，";
                }

                if (this.m_objTNBVisitRecordVo.m_strCOMPLICATION_CHR[6] == '1')
                {
                    l_strContent = l_strContent + "无";
                }
                l_strContent = l_strContent.TrimEnd('，');
            }
            l_objValue[0] = l_strContent;
            l_objValue[1] = "并发症：";
            l_objValue[2] = 50;
            l_objValue[3] = 90;
            l_objValue[4] = 697;
            l_objValue[5] = 1;
            m_objPrintContentArr[1].m_ObjPrintLineInfo = l_objValue;

            //本次检查情况
            l_strContent = string.Empty;
            // Measurements are listed only for visit types 1 and 2. Type 0 and any other value
            // print "无". Within the list, each value that is non-null is added with its label and
            // unit and padded with spaces; an empty but non-null value still prints its label.
            if (this.m_objTNBVisitRecordVo.m_intVISITTYPE_INT != 0)
            {
                if (this.m_objTNBVisitRecordVo.m_intVISITTYPE_INT == 1 || this.m_objTNBVisitRecordVo.m_intVISITTYPE_INT == 2)
                {
                    if (this.m_objTNBVisitRecordVo.m_strSIGN_HEIGHT_VCHR != null)
                    {
                        l_strContent = l_strContent + "身高：" + this.m_objTNBVisitRecordVo.m_strSIGN_HEIGHT_VCHR + " m       ";
                    }
                    if (this.m_objTNBVisitRecordVo.m_strSIGN_WEIGHT_VCHR != null)
                    {
                        l_strContent = l_strContent + "体重：" + this.m_objTNBVisitRecordVo.m_strSIGN_WEIGHT_VCHR + " kg       ";
                    }
                    if (this.m_objTNBVisitRecordVo.m_strSIGN_WAISTLINE_VCHR != null)
                    {
                        l_strContent = l_strContent + "腰围：" + this.m_objTNBVisitRecordVo.m_strSIGN_WAISTLINE_VCHR + " cm       ";
                    }
                    if (this.m_objTNBVisitRecordVo.m_strSIGN_HIPLINE_VCHR != null)
                    {
                        // A newline is placed before the hip, blood pressure and HDL entries.
                        l_strContent = l_strContent + "\n臀围：" + this.m_objTNBVisitRecordVo.m_strSIGN_HIPLINE_VCHR + "cm       ";
                    }
                    if (this.m_objTNBVisitRecordVo.m_strSIGN_FBG_VCHR != null)
                    {
                        l_strContent = l_strContent + "空腹血糖：" + this.m_objTNBVisitRecordVo.m_strSIGN_FBG_VCHR + "mmol/L      ";
                    }
                    if (this.m_objTNBVisitRecordVo.m_strSIGN_PBG_VCHR != null)
                    {
                        l_strContent = l_strContent + "餐后血糖：" + this.m_objTNBVisitRecordVo.m_strSIGN_PBG_VCHR + "mmol/L       ";
                    }
                    if (this.m_objTNBVisitRecordVo.m_strSIGN_HBAIC_VCHR != null)
                    {
                        l_strContent = l_strContent + "糖化血红蛋白：" + this.m_objTNBVisitRecordVo.m_strSIGN_HBAIC_VCHR + "%       ";
                    }
                    // Blood pressure needs both the systolic and diastolic values to be non-null;
                    // it prints as "systolic mmHg/diastolic mmHg" with no trailing padding.
                    if (this.m_objTNBVisitRecordVo.m_strSIGN_BLUTDRUCK_SBP_VCHR != null && this.m_objTNBVisitRecordVo.m_strSIGN_BLUTDRUCK_DBP_VCHR != null)
                    {
                        l_strContent = l_strContent + "\n血压值：" + this.m_objTNBVisitRecordVo.m_strSIGN_BLUTDRUCK_SBP_VCHR + "mmHg/" + this.m_objTNBVisitRecordVo.m_strSIGN_BLUTDRUCK_DBP_VCHR + "mmHg";
                    }
                    if (this.m_objTNBVisitRecordVo.m_strSIGN_CHOL_VCHR != null)
                    {
                        l_strContent = l_strContent + "总胆固醇：" + this.m_objTNBVisitRecordVo.m_strSIGN_CHOL_VCHR + "mmol/L       ";
                    }
                    if (this.m_objTNBVisitRecordVo.m_strSIGN_LDLC_VCHR != null)
                    {
                        l_strContent = l_strContent + "低密度脂蛋白：" + this.m_objTNBVisitRecordVo.m_strSIGN_LDLC_VCHR + "mmol/L       ";
                    }
                    if (this.m_objTNBVisitRecordVo.m_strSIGN_HDLC_VCHR != null)
                    {
                        l_strContent = l_strContent + "\n高密度脂蛋白：" + this.m_objTNBVisitRecordVo.m_strSIGN_HDLC_VCHR + "mmol/L       ";
                    }
                    if (this.m_objTNBVisitRecordVo.m_strSIGN_TG_VCHR != null)
                    {
                        l_strContent = l_strContent + "甘油三酯：" + this.m_objTNBVisitRecordVo.m_strSIGN_TG_VCHR + "mmol/L       ";
                    }
                    if (this.m_objTNBVisitRecordVo.m_strSIGN_MAU_VCHR != null)
                    {
                        l_strContent = l_strContent + "尿微量白蛋白：" + this.m_objTNBVisitRecordVo.m_strSIGN_MAU_VCHR + "mg/L       ";
                    }

                }
                else
                {
                    l_strContent = l_strContent + "无";
                }
            }
            else
            {
                l_strContent = l_strContent + "无";
            }
            l_objValue[0] = l_strContent;
            l_objValue[1] = "本次检查情况：";
            l_objValue[2] = 50;
            l_objValue[3] = 90;
            l_objValue[4] = 697;
            l_objValue[5] = 1;
            m_objPrintContentArr[2].m_ObjPrintLineInfo = l_objValue;

            // 用药情况
            l_strContent = string.Empty;
            // Each drug takes two text lines: its 1-based number and name, then dose with unit,
            // frequency and adverse reaction. Reaction code 1 prints "无", 2 prints "有", and any
            // other code leaves the label empty. A null list prints "无"; an empty list gives empty
            // text.
            if (this.m_ListRecord != null)
            {
                for (int i = 0; i < m_ListRecord.Count; i++)
                {
                    l_strContent = l_strContent + (i + 1).ToString() + "、用药名称：" + this.m_ListRecord[i].m_strdrugname_vchr + "\n";
                    l_strContent = l_strContent + "每次剂量：" + this.m_ListRecord[i].m_strdrugdoseones_vchr + this.m_ListRecord[i].m_strdrupdoseunit_vchr + "       ";
                    l_strContent = l_strContent + "每次服用次数：" + this.m_ListRecord[i].m_strdrupfrequency_vchr + "       ";
                    l_strContent = l_strContent + "不良反应：";
                    if (this.m_ListRecord[i].m_intdrugreactions_int == 1)
                    {
                        l_strContent = l_strContent + "无";
                    }
                    if (this.m_ListRecord[i].m_intdrugreactions_int == 2)
                    {
                        l_strContent = l_strContent + "有";
                    }
                    l_strContent = l_strContent + "\n";

                }
            }
            else
            {
                l_strContent = l_strContent + "无";
            }
            // From here on each section gets a fresh array.
            l_objValue = new object[6];
            l_objValue[0] = l_strContent;
            l_objValue[1] = "用药情况：";
            l_objValue[2] = 50;
            l_objValue[3] = 90;
            l_objValue[4] = 697;
            l_objValue[5] = 1;
            m_objPrintContentArr[3].m_ObjPrintLineInfo = l_objValue;

            // 服药情况
            l_strContent = string.Empty;
            // Adherence codes: 0 prints "无", 1 regular, 2 irregular followed by reasons, 3 not
            // taking medicine. Any other value leaves only the "服药情况：" prefix. Code 2 reads a
            // reason flag string of at least 6 characters.
            if (this.m_objTNBVisitRecordVo.m_intTAKEMEDICINE_CHR != 0)
            {
                l_strContent = l_strContent + "服药情况：";
                if (this.m_objTNBVisitRecordVo.m_intTAKEMEDICINE_CHR == 1)
                {
                    l_strContent = l_strContent + "规则服药";
                }

                if (this.m_objTNBVisitRecordVo.m_intTAKEMEDICINE_CHR == 2)
                {
                    l_strContent = l_strContent + "不规则服药 \n不规则服药原因：";
                    if (this.m_objTNBVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[0] == '1')
                    {
                        l_strContent = l_strContent + "经济原因，";
                    }
                    if (this.m_objTNBVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[1] == '1')
                    {
                        l_strContent = l_strContent + "忘记，";
                    }
                    if (this.m_objTNBVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[2] == '1')
                    {
                        l_strContent = l_strContent + "不良反应，";
                    }
                    if (this.m_objTNBVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[3] == '1')
                    {
                        l_strContent = l_strContent + "配药不方便，";
                    }
                    // Reason 4 adds no comma, and reason 5 adds free text on a new line, so the
                    // final trim only removes a comma left by reasons 0 to 3.
                    if (this.m_objTNBVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[4] == '1')
                    {
                        l_strContent = l_strContent + "不需要药物治疗";
                    }
                    if (this.m_objTNBVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[5] == '1')
                    {
                        l_strContent = l_strContent + "\n其它：" + this.m_objTNBVisitRecordVo.m_strTAKEMEDICINE_REASON_VCHR;
                    }

                }

                if (this.m_objTNBVisitRecordVo.m_intTAKEMEDICINE_CHR == 3)
                {
                    l_strContent = l_strContent + "不服药";
                }
            }
            else
            {
                l_strContent = l_strContent + "无";
            }
            // The trim runs for every code here, not only for the reason list.
            l_strContent = l_strContent.TrimEnd('，');
            l_objValue = new object[6];
            l_objValue[0] = l_strContent;
            l_objValue[1] = "服药情况：";
            l_objValue[2] = 50;
            l_objValue[3] = 90;
            l_objValue[4] = 697;
            l_objValue[5] = 1;
            m_objPrintContentArr[4].m_ObjPrintLineInfo = l_objValue;

            // 非药物治疗情况
            l_strContent = string.Empty;
            // Non-drug therapy uses a 6-character flag string. Position 5 appends "无", and when
            // anything is selected the text starts with the prefix "非药物治疗措施：".
            if (this.m_objTNBVisitRecordVo.m_strNONDRUGTHERAPY_CHR[0] == '0' && this.m_objTNBVisitRecordVo.m_strNONDRUGTHERAPY_CHR[1] == '0' && this.m_objTNBVisitRecordVo.m_strNONDRUGTHERAPY_CHR[2] == '0'
                && this.m_objTNBVisitRecordVo.m_strNONDRUGTHERAPY_CHR[3] == '0' && this.m_objTNBVisitRecordVo.m_strNONDRUGTHERAPY_CHR[4] == '0' && this.m_objTNBVisitRecordVo.m_strNONDRUGTHERAPY_CHR[5] == '0')
            {
                l_strContent = l_strContent + "无";
            }
            else
            {
                l_strContent = l_strContent + "非药物治疗措施：";
                if (this.m_objTNBVisitRecordVo.m_strNONDRUGTHERAPY_CHR[0] == '1')
                {
                    l_strContent = l_strContent + "乐观情绪，";
                }
                if (this.m_objTNBVisitRecordVo.m_strNONDRUGTHERAPY_CHR[1] == '1')
                {
                    l_strContent = l_strContent + "适当锻炼，";
                }

                if (this.m_objTNBVisitRecordVo.m_strNONDRUGTHERAPY_CHR[2] == '1')
                {
                    l_strContent = l_strContent + "戒烟酒，";
                }
                if (this.m_objTNBVisitRecordVo.m_strNONDRUGTHERAPY_CHR[3] == '1')
                {
                    l_strContent = l_strContent + "加强营养，";
                }
                if (this.m_objTNBVisitRecordVo.m_strNONDRUGTHERAPY_CHR[4] == '1')
                {
                    l_strContent = l_strContent + "其它措施，";
                }
                if (this.m_objTNBVisitRecordVo.m_strNONDRUGTHERAPY_CHR[5] == '1')
                {
                    l_strContent = l_strContent + "无";
                }
                l_strContent = l_strContent.TrimEnd('，');
            }
            l_objValue = new object[6];
            l_objValue[0] = l_strContent;
            l_objValue[1] = "非药物治疗情况：";
            l_objValue[2] = 50;
            l_objValue[3] = 90;
            l_objValue[4] = 697;
            l_objValue[5] = 1;
            m_objPrintContentArr[5].m_ObjPrintLineInfo = l_objValue;

            // 本次随访医师建议
            l_strContent = string.Empty;
            // Doctor advice uses only the first three characters of its flag string. Position 2
            // has no trailing comma.
            if (this.m_objTNBVisitRecordVo.m_strDOCTORADVICE_CHR[0] == '0' && this.m_objTNBVisitRecordVo.m_strDOCTORADVICE_CHR[1] == '0' && this.m_objTNBVisitRecordVo.m_strDOCTORADVICE_CHR[2] == '0')
            {
                l_strContent = l_strContent + "无";
            }
            else
            {
                if (this.m_objTNBVisitRecordVo.m_strDOCTORADVICE_CHR[0] == '1')
                {
                    l_strContent = l_strContent + "药物治疗，";
                }
                if (this.m_objTNBVisitRecordVo.m_strDOCTORADVICE_CHR[1] == '1')
                {
                    l_strContent = l_strContent + "膳食和体力活动，";
                }
                if (this.m_objTNBVisitRecordVo.m_strDOCTORADVICE_CHR[2] == '1')
                {
                    l_strContent = l_strContent + "血糖控制";
                }
                l_strContent = l_strContent.TrimEnd('，');
            }
            l_objValue = new object[6];
            l_objValue[0] = l_strContent;
            l_objValue[1] = "本次随访医师建议：";
            l_objValue[2] = 50;
            l_objValue[3] = 90;
            l_objValue[4] = 697;
            l_objValue[5] = 1;
            m_objPrintContentArr[6].m_ObjPrintLineInfo = l_objValue;

            //建议检查项目
            l_strContent = string.Empty;
            // Suggested checks use a 6-character flag string. Position 5 adds "其他" without a
            // comma.
            if (this.m_objTNBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[0] == '0' && this.m_objTNBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[1] == '0'
                && this.m_objTNBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[2] == '0' && this.m_objTNBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[3] == '0'
                && this.m_objTNBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[4] == '0' && this.m_objTNBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[5] == '0')
            {
                l_strContent = l_strContent + "无";
            }
            else
            {
                if (this.m_objTNBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[0] == '1')
                {
                    l_strContent = l_strContent + "血糖，";
                }
                if (this.m_objTNBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[1] == '1')
                {
                    l_strContent = l_strContent + "尿糖，";
                }
                if (this.m_objTNBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[2] == '1')
                {
                    l_strContent = l_strContent + "糖化血红蛋白，";
                }
                if (this.m_objTNBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[3] == '1')
                {
                    l_strContent = l_strContent + "尿酮，";
                }
                if (this.m_objTNBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[4] == '1')
                {
                    l_strContent = l_strContent + "血压，";
                }
                if (this.m_objTNBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[5] == '1')
                {
                    l_strContent = l_strContent + "其他";
                }
                l_strContent = l_strContent.TrimEnd('，');
            }
            l_objValue = new object[6];
            l_objValue[0] = l_strContent;
            l_objValue[1] = "建议检查项目：";
            l_objValue[2] = 50;
            l_objValue[3] = 90;
            l_objValue[4] = 697;
            l_objValue[5] = 1;
            m_objPrintContentArr[7].m_ObjPrintLineInfo = l_objValue;


            //转诊
            l_strContent = string.Empty;
            // Referral codes: 0 prints "无", 1 prints "否", 2 prints "是" followed by reason and aim.
            // Any other nonzero value leaves only the prefix. Reason needs at least 2 flag
            // characters and aim at least 6; either string may be null, in which case only its
            // label is printed.
            if (this.m_objTNBVisitRecordVo.m_intREFERRALS_INT != 0)
            {
                l_strContent = "是否需要转诊：";
                if (this.m_objTNBVisitRecordVo.m_intREFERRALS_INT == 1)
                {
                    l_strContent = l_strContent + "否";
                }

                if (this.m_objTNBVisitRecordVo.m_intREFERRALS_INT == 2)
                {
                    l_strContent = l_strContent + "是\n转诊原因：";
                    if (this.m_objTNBVisitRecordVo.m_strREFERRALSREASON_VCHR != null)
                    {
                        // The two reason labels are joined with no separator when both are set.
                        if (this.m_objTNBVisitRecordVo.m_strREFERRALSREASON_VCHR[0] == '1')
                        {
                            l_strContent = l_strContent + "符合转诊条件";
                        }
                        if (this.m_objTNBVisitRecordVo.m_strREFERRALSREASON_VCHR[1] == '1')
                        {
                            l_strContent = l_strContent + "患者要求";
                        }
                    }
                    l_strContent = l_strContent + "\n转诊目的：";
                    if (this.m_objTNBVisitRecordVo.m_strREFERRALSAIM_CHR != null)
                    {
                        if (this.m_objTNBVisitRecordVo.m_strREFERRALSAIM_CHR[0] == '1')
                        {
                            l_strContent = l_strContent + "明确诊断，";
                        }
                        if (this.m_objTNBVisitRecordVo.m_strREFERRALSAIM_CHR[1] == '1')
                        {
                            l_strContent = l_strContent + "疑难重症，";
                        }
                        if (this.m_objTNBVisitRecordVo.m_strREFERRALSAIM_CHR[2] == '1')
                        {
                            l_strContent = l_strContent + "调整治疗方案，";
                        }
                        if (this.m_objTNBVisitRecordVo.m_strREFERRALSAIM_CHR[3] == '1')
                        {
                            l_strContent = l_strContent + "化验检查，";
                        }
                        if (this.m_objTNBVisitRecordVo.m_strREFERRALSAIM_CHR[4] == '1')
                        {
                            l_strContent = l_strContent + "专科随访，";
                        }
                        if (this.m_objTNBVisitRecordVo.m_strREFERRALSAIM_CHR[5] == '1')
                        {
                            l_strContent = l_strContent + "\n其他：" + this.m_objTNBVisitRecordVo.m_strREFERRALSAIM_VCHR;
                        }
                        // This trim sits inside the aim block, so it only applies when aim flags
                        // are present.
                        l_strContent = l_strContent.TrimEnd('，');
                    }

                }
            }
            else
            {
                l_strContent = l_strContent + "无";
            }
            l_objValue = new object[6];
            l_objValue[0] = l_strContent;
            l_objValue[1] = "转诊：";
            l_objValue[2] = 50;
            l_objValue[3] = 90;
            l_objValue[4] = 697;
            l_objValue[5] = 1;
            m_objPrintContentArr[8].m_ObjPrintLineInfo = l_objValue;

            //接收管理程度
            l_strContent = string.Empty;
            // Acceptance codes 1, 2 and 3 map to full, reluctant and no acceptance. 0 prints "无",
            // and any other value gives empty text.
            if (this.m_objTNBVisitRecordVo.m_intACCEPTMANAGE_INT != 0)
            {
                if (this.m_objTNBVisitRecordVo.m_intACCEPTMANAGE_INT == 1)
                {
                    l_strContent = l_strContent + "完全接受";
                }
                if (this.m_objTNBVisitRecordVo.m_intACCEPTMANAGE_INT == 2)
                {
                    l_strContent = l_strContent + "勉强接受";
                }
                if (this.m_objTNBVisitRecordVo.m_intACCEPTMANAGE_INT == 3)
                {
                    l_strContent = l_strContent + "不接受";
                }
            }
            else
            {
                l_strContent = l_strContent + "无";
            }
            l_objValue = new object[6];
            l_objValue[0] = l_strContent;
            l_objValue[1] = "接收管理程度：";
            l_objValue[2] = 50;
            l_objValue[3] = 90;
            l_objValue[4] = 697;
            l_objValue[5] = 1;
            m_objPrintContentArr[9].m_ObjPrintLineInfo = l_objValue;

            //随访医师
            l_objValue = new object[6];
            l_strContent = string.Empty;
            // The doctor name is passed straight through; the setter calls ToString on it, so it
            // must not be null.
            l_objValue[0] = this.m_objTNBVisitRecordVo.m_strRECORDDOCNAME_VCHR;
            l_objValue[1] = "随访医生：";
            l_objValue[2] = 50;
            // Body at X 140 with width 200 and flag 0, so the name prints on the same row as its
            // label instead of below it.
            l_objValue[3] = 140;
            l_objValue[4] = 200;
            l_objValue[5] = 0;
            m_objPrintContentArr[10].m_ObjPrintLineInfo = l_objValue;

            //随访时间
            l_objValue = new object[6];
            l_strContent = string.Empty;
            // The date value goes in as stored and is printed through its ToString form; like the
            // doctor name, it must not be null.
            l_objValue[0] = this.m_objTNBVisitRecordVo.m_strRECORDDATE_DAT;
            l_objValue[1] = "随访日期：";
            l_objValue[2] = 50;
            l_objValue[3] = 140;
            l_objValue[4] = 200;
            // Flag 0 keeps the date on the label's row, matching the doctor line above.
            l_objValue[5] = 0;
            m_objPrintContentArr[11].m_ObjPrintLineInfo = l_objValue;
        }
        #endregion
    }
}
