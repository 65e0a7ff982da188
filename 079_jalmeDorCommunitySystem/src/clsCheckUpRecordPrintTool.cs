 /*
  * Lays out and prints a resident's health check-up record over one or more pages using
  * System.Drawing printing. The caller first creates the fonts, pen and brush with
  * m_mthInitPrintTool. It then passes in the resident, the record and up to four history lists
  * through m_mthSetPrintInfo, and calls m_mthInitPrintContent. That call turns every field into
  * text, stored in seventeen clsPrintContent sections held by one clsPrintContext. Each PrintPage
  * event redraws the header and border, then asks the context for lines until the page fills or
  * the text ends. The y position and page number are kept in fields between events.
  * m_mthDisposePrintTools releases the drawing objects afterwards.
  */
 #region using
using jalmeDor;
using jalmeDor.CommunitySystemVO;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

#endregion

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// One instance holds all state for a print job. m_intYPos, m_intPages and the context carry
    /// over from one PrintPage call to the next, so two jobs run through the same instance at once
    /// would share and mix those positions. The empty members leave the printing host with nothing
    /// to do at begin and end of a job.
    /// </summary>
    public class clsCheckUpRecordPrintTool : infPrintTool
    {
        #region enum

        /// <summary>
        /// Page geometry in printer units, used both as drawing coordinates and as layout limits.
        /// Width is derived as 787 - 40 = 747, the border width. Height 1010 is the border height,
        /// so a border whose top is drawn at y 100 ends at y 1110.
        /// </summary>
        public enum enmRectangleInfo
        {
            /// <summary>
            /// TopY 30 is the y of the title line. Content starts 75 lower, at 105, on every page;
            /// this same sum sets m_intYPos at start, after each page break and after the last
            /// page.
            /// </summary>
            TopY = 30,
            /// <summary>
            /// BottomY 1090 is the page-break threshold. Once a printed line moves the y position
            /// to 1090 or beyond and text remains, the page ends. Page numbers are drawn at y 1115,
            /// below this threshold and below the border's lower edge at 1110.
            /// </summary>
            BottomY = 1090,

            /// <summary>
            /// LeftX and RightX bound the border. Most content columns set in m_mthSetPrintValue
            /// end exactly at RightX: 60 + 727 = 787 for the standard sections and 90 + 697 = 787
            /// for the history lists.
            /// </summary>
            LeftX = 40,
            RightX = 787,
            /// <summary>
            /// RowStep 25 is the y advance for each printed text line. It is also the gap used when
            /// a title puts its content on the next row, and the extra blank row left under a
            /// section with no text.
            /// </summary>
            RowStep = 25,

            Width = RightX - LeftX,
            Height = 1010
        }

        #endregion

        /// <summary>
        /// The three fonts, the pen and the brush are created only in m_mthInitPrintTool and
        /// released only in m_mthDisposePrintTools. The page-drawing methods use them directly, so
        /// the init call has to come before the first PrintPage event.
        /// </summary>
        private Font m_fotTitleFont;
        private Font m_fotSubTitleFont;
        private Font m_fotContentFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;
        /// <summary>
        /// Resident header data. m_mthInitPrintContent refuses to build content while it is null,
        /// and m_mthPrintTitle reads its name, card and code fields again on every page.
        /// </summary>
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        /// <summary>
        /// The record whose fields m_mthSetPrintValue turns into section text. It is read there
        /// without a null check of its own, and many of its flag strings are indexed position by
        /// position.
        /// </summary>
        private clsCheckUpRecord_VO m_objCurrentRecordContent;
        /// <summary>
        /// The four history lists feed sections 13 to 16. Only the six-argument m_mthSetPrintInfo
        /// assigns them. A null list prints 无, while a list with no entries produces an empty
        /// section.
        /// </summary>
        private List<clsInhjalririaHistory_VO> m_lstInhjalririaHistory;
        private List<clsFamilyBedHistory_VO> m_lstFamilyBedHistory;
        private List<clsMainUseMedicine_VO> m_lstMainUseMedicine;
        private List<clsUnLayOutVaccinate_VO> m_lstUnLayOutVaccinate;
        /// <summary>
        /// Holds the sections in print order and answers whether more lines remain. It is replaced
        /// on every m_mthInitPrintContent call that passes the resident check, which also restarts
        /// printing from the first section.
        /// </summary>
        private clsPrintContext m_objPrintContext;
        /// <summary>
        /// Seventeen sections indexed by meaning, 0 to 16. m_objPrintContext receives the same
        /// objects in a different order, so filling an index changes what is printed but not where
        /// it appears.
        /// </summary>
        private clsPrintContent[] m_objPrintContentArr;

        /// <summary>初始化打印工具对象
        /// </summary>
        /// <param name="p_objArg">打印工具初始化参数</param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            //设置字体的样式
            m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);
            // p_objArg is not read. The fonts are SimSun at 15, 12 and 10.5 points. The last one
            // is the content font passed to the context; its size matches the font each
            // clsPrintContent builds for its own line tool.
            m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);

            //设置画笔
            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new System.Drawing.SolidBrush(Color.Black);
        }
        /// <summary>
        /// The two-argument form casts the record to clsCheckUpRecord_VO, so any other type throws
        /// InvalidCastException. It leaves the four history lists as they were: null on a new
        /// instance, or the lists from an earlier six-argument call.
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objCurrentRecordContent = (clsCheckUpRecord_VO)p_objCurrentRecordContent;
        }
        /// <summary>
        /// The six-argument form stores every argument as given, with no check. Lists are held by
        /// reference, so items added or removed before m_mthInitPrintContent runs are what end up
        /// printed.
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, clsCheckUpRecord_VO p_objCurrentRecordContent, List<clsInhjalririaHistory_VO> p_lstInhjalririaHistory, List<clsFamilyBedHistory_VO> p_lstFamilyBedHistory, List<clsMainUseMedicine_VO> p_lstMainUseMedicine, List<clsUnLayOutVaccinate_VO> p_lstUnLayOutVaccinate)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objCurrentRecordContent = p_objCurrentRecordContent;
            m_lstInhjalririaHistory = p_lstInhjalririaHistory;
            m_lstFamilyBedHistory = p_lstFamilyBedHistory;
            m_lstMainUseMedicine = p_lstMainUseMedicine;
            m_lstUnLayOutVaccinate = p_lstUnLayOutVaccinate;
        }
        public void m_mthSetPrintContent(object p_objContent)
        {
        }
        /// <summary>
        /// Has to run after m_mthSetPrintInfo and before the first PrintPage event.
        /// m_mthPrintPageSub uses m_objPrintContext, which only m_mthSetPrintValue creates.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // With no resident, shows a message box and builds nothing, leaving any context from
            // an earlier call in place. Only the resident is checked here; a null record fails
            // later inside m_mthSetPrintValue.
            if (m_objCurrentInhabitantVO == null)
            {
                MessageBox.Show("居民尚未初始化。", "提示", MessageBoxButtons.OK);
                return;
            }
            m_mthSetPrintValue();
        }
        public object m_objGetPrintInfo()
        {
            return null;
        }
        /// <summary>
        /// Disposes the five objects created in m_mthInitPrintTool. If that method never ran, the
        /// first Dispose call hits a null field and throws NullReferenceException. The fonts
        /// created inside clsPrintContent are not disposed here.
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
        /// The host passes its PrintPageEventArgs typed as object. Any other argument type makes
        /// the cast throw InvalidCastException before anything is drawn.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }
        public void m_mthEndPrint(object p_objPrintArg)
        {
        }

        /// <summary>
        /// Y position of the next content line. It persists between PrintPage calls, so after a
        /// page break the next page resumes at 105. It is set back to 105 when the last page is
        /// done.
        /// </summary>
        private int m_intYPos = (int)enmRectangleInfo.TopY + 75;
        /// <summary>
        /// Page counter drawn at the foot of each page. It is restarted at 1 when the last page is
        /// done, so a reprint numbers from 1 again.
        /// </summary>
        private int m_intPages = 1;
        /// <summary>
        /// Draws one page. It draws the header and border, then pulls lines from the context until
        /// the page is full or the text is done. Returning with HasMorePages true makes the print
        /// system raise PrintPage again, and this method continues from the same context state.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {

            // The header and border are redrawn on each page. Content always starts at y 105,
            // below the border's top edge at 100.
            m_mthPrintTitle(e);
            while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                // The context draws the next line and moves the y position forward through the ref
                // argument. A section's title and its first text line can both be drawn within one
                // call.
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotContentFont);

                // Breaks only when y has reached 1090 and more text remains, so text that ends
                // past 1090 does not add an empty page. Example: at y 1080, one more line moves y
                // to 1105; with lines left, the page closes as page 1, y returns to 105, and
                // m_intPages becomes 2.
                if (m_intYPos >= (int)(enmRectangleInfo.BottomY - 0) && m_objPrintContext.m_BlnHaveMoreLine)
                {
                    e.HasMorePages = true;
                    // The page number is drawn in the content font at fixed x 390 and y 1115, as
                    // 第, the number, then 页.
                    e.Graphics.DrawString("第" + m_intPages.ToString() + "页", m_fotContentFont, m_slbBrush, 390, 1115);
                    m_intPages++;
                    m_intYPos = (int)enmRectangleInfo.TopY + 75;
                    return;
                }
            }
            // On the final page the number is drawn, then the context, the counter and the y
            // position are reset. The same content can then be printed again without calling
            // m_mthInitPrintContent.
            e.Graphics.DrawString("第" + m_intPages.ToString() + "页", m_fotContentFont, m_slbBrush, 390, 1115);
            m_objPrintContext.m_mthReset();
            m_intPages = 1;
            m_intYPos = (int)enmRectangleInfo.TopY + 75;
        }
        /// <summary>
        /// Header layout: title at y 30, resident line at y 80, border from y 100. Content at 30 +
        /// 75 = 105 therefore starts 5 units inside the border's top edge.
        /// </summary>
        private void m_mthPrintTitle(PrintPageEventArgs e)
        {
            int intPosY = ((int)enmRectangleInfo.TopY);
            SizeF sizWord = e.Graphics.MeasureString("健康体检表", m_fotTitleFont);
            // Centers the title on x 413.5, the middle of 40 to 787. Example: a title 100 wide
            // gives a start of 373 - 50 = 323, drawn at 40 + 323 = 363, so it spans 363 to 463.
            int intStartPosX = (int)(373 - (sizWord.Width / 2));
            e.Graphics.DrawString("健康体检表", m_fotTitleFont, m_slbBrush, (float)40 + intStartPosX, (float)intPosY);

            intPosY += 50;

            //3线描绘
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, (float)40, (float)intPosY);
            // The card number starts at fixed x 270. Long names or card numbers are not measured,
            // so they can run into the next field.
            e.Graphics.DrawString("诊疗卡号：" + m_objCurrentInhabitantVO.m_strPATIENTCARDID_CHR, m_fotSubTitleFont, m_slbBrush, (float)270, (float)intPosY);
            sizWord = e.Graphics.MeasureString("居民编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont);
            // Right-aligns the resident code 20 units inside the right border. Example: a string
            // 200 wide is drawn at 787 - 200 - 20 = 567 and ends at 767.
            e.Graphics.DrawString("居民编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont, m_slbBrush, (float)(787 - sizWord.Width - 20), (float)intPosY);
            intPosY += 20;

            //外围线
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle((int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.Width, (int)enmRectangleInfo.Height));
        }

        /// <summary>
        /// Turns the record and lists into seventeen text sections. Each section gets a six-slot
        /// object array: text, title, title x, content x, content width, and 1 or 0. A 1 starts the
        /// text on the row below the title; a 0 keeps it on the title's row. The clsPrintContent
        /// setter reads the array at once, so one array object can be refilled for the next
        /// section.
        /// </summary>
        private void m_mthSetPrintValue()
        {
            // The arrays and context are rebuilt on every call, so each call replaces all sections
            // and drops any partly printed state.
            m_objPrintContentArr = new clsPrintContent[17];
            for (int i = 0; i < m_objPrintContentArr.Length; i++)
            {
                m_objPrintContentArr[i] = new clsPrintContent();
            }
            // The context prints sections in the order of this array, not by index. Entries 13 to
            // 16 (hjalriria stays, home beds, medication, vaccinations) come after entry 7 and
            // before entries 8 to 12 (evaluation, guidance, risk control, doctor, date).
            // Reordering here moves sections on paper, while the indices used when filling content
            // below stay the same.
            m_objPrintContext = new clsPrintContext(new clsPrintInfoBase[]{m_objPrintContentArr[0],m_objPrintContentArr[1],m_objPrintContentArr[2], m_objPrintContentArr[3],m_objPrintContentArr[4],m_objPrintContentArr[5],m_objPrintContentArr[6],m_objPrintContentArr[7],m_objPrintContentArr[13],m_objPrintContentArr[14],m_objPrintContentArr[15],m_objPrintContentArr[16],m_objPrintContentArr[8],m_objPrintContentArr[9],m_objPrintContentArr[10],m_objPrintContentArr[11],m_objPrintContentArr[12]});
            object[] objArr;
            string strContent;
            #region 症状
            objArr = new object[6];
            strContent = string.Empty;
            // m_strZZ_VCHR holds 25 one-character flags, with '1' meaning selected. The all-zero
            // value leaves the text empty. Positions 0 to 24 are indexed directly, so any other
            // non-zero string has to be at least 25 characters long or IndexOutOfRangeException is
            // thrown.
            if (m_objCurrentRecordContent.m_strZZ_VCHR != "0000000000000000000000000")
            {
                if (m_objCurrentRecordContent.m_strZZ_VCHR[0] == '1')
                    strContent += "无症状，";
                if (m_objCurrentRecordContent.m_strZZ_VCHR[1] == '1')
                    strContent += "头痛，";
                if (m_objCurrentRecordContent.m_strZZ_VCHR[2] == '1')
                    strContent += "头晕，";
                if (m_objCurrentRecordContent.m_strZZ_VCHR[3] == '1')
                    strContent += "心悸，";
                if (m_objCurrentRecordContent.m_strZZ_VCHR[4] == '1')
                    strContent += "胸闷，";
                if (m_objCurrentRecordContent.m_strZZ_VCHR[5] == '1')
                    strContent += "胸痛，";
                if (m_objCurrentRecordContent.m_strZZ_VCHR[6] == '1')
                    strContent += "慢性咳嗽，";
                if (m_objCurrentRecordContent.m_strZZ_VCHR[7] == '1')
                    strContent += "咳痰，";
                if (m_objCurrentRecordContent.m_strZZ_VCHR[8] == '1')
                    strContent += "呼吸困难，";
                if (m_objCurrentRecordContent.m_strZZ_VCHR[9] == '1')
                    strContent += "多饮，";
                if (m_objCurrentRecordContent.m_strZZ_VCHR[10] == '1')
                    strContent += "多尿，";
                if (m_objCurrentRecordContent.m_strZZ_VCHR[11] == '1')
                    strContent += "体重下降，";
                if (m_objCurrentRecordContent.m_strZZ_VCHR[12] == '1')
                    strContent += "乏力，";
                if (m_objCurrentRecordContent.m_strZZ_VCHR[13] == '1')
                    strContent += "关节肿痛，";
                if (m_objCurrentRecordContent.m_strZZ_VCHR[14] == '1')
                    strContent += "视力模糊，";
                if (m_objCurrentRecordContent.m_strZZ_VCHR[15] == '1')
                    strContent += "手脚麻木，";
                if (m_objCurrentRecordContent.m_strZZ_VCHR[16] == '1')
                    strContent += "尿急，";
                if (m_objCurrentRecordContent.m_strZZ_VCHR[17] == '1')
                    strContent += "尿痛，";
                if (m_objCurrentRecordContent.m_strZZ_VCHR[18] == '1')
                    strContent += "便秘，";
                if (m_objCurrentRecordContent.m_strZZ_VCHR[19] == '1')
                    strContent += "腹泻，";
                if (m_objCurrentRecordContent.m_strZZ_VCHR[20] == '1')
                    strContent += "恶心呕吐，";
                if (m_objCurrentRecordContent.m_strZZ_VCHR[21] == '1')
                    strContent += "眼花，";
                if (m_objCurrentRecordContent.m_strZZ_VCHR[22] == '1')
                    strContent += "耳鸣，";
                if (m_objCurrentRecordContent.m_strZZ_VCHR[23] == '1')
                    strContent += "乳房胀痛，";
                // Flag 24 appends the free text m_strZZQT_VCHR with no comma of its own, so it
                // ends the list as typed.
                if (m_objCurrentRecordContent.m_strZZ_VCHR[24] == '1')
                    strContent += m_objCurrentRecordContent.m_strZZQT_VCHR;
                // Each label carries a trailing full-width comma, trimmed once at the end.
                // Example: flags 1 and 2 set give 头痛，头晕， and then 头痛，头晕.
                strContent = strContent.TrimEnd('，');
            }
            objArr[0] = strContent;
            objArr[1] = "症    状：";
            // Standard layout used by most sections: title at x 50, text at x 60 and 727 wide,
            // ending at the border's right edge 787, with the text starting on the row below the
            // title.
            objArr[2] = 50;
            objArr[3] = 60;
            objArr[4] = 727;
            objArr[5] = 1;
            m_objPrintContentArr[0].m_ObjPrintLineInfo = objArr;
            #endregion 症状

            #region 一般状况 行
            strContent = string.Empty;
            // Each vital sign appears only when nonzero, so zero doubles as not measured. Float
            // values print in their default ToString form.
            if (m_objCurrentRecordContent.m_fltTW_INT != 0)
                strContent += "体温" + m_objCurrentRecordContent.m_fltTW_INT.ToString() + "℃，";
            if (m_objCurrentRecordContent.m_intMB_INT != 0)
                strContent += "脉搏" + m_objCurrentRecordContent.m_intMB_INT.ToString() + "次/分钟，";
            if (m_objCurrentRecordContent.m_intHX_INT != 0)
                strContent += "呼吸" + m_objCurrentRecordContent.m_intHX_INT.ToString() + "次/分钟，";
            // Blood pressure needs both numbers. Systolic 120 with diastolic 0 drops the whole
            // left-side reading rather than printing 120/0; the right side follows the same rule.
            if (m_objCurrentRecordContent.m_intSSY_INT != 0 && m_objCurrentRecordContent.m_intSZY_INT != 0)
                strContent += "血压(左侧)" + m_objCurrentRecordContent.m_intSSY_INT.ToString() + "/" + m_objCurrentRecordContent.m_intSZY_INT.ToString() + "mmHg，";
            if (m_objCurrentRecordContent.m_intSSYR_INT != 0 && m_objCurrentRecordContent.m_intSZYR_INT != 0)
                strContent += "血压(右侧)" + m_objCurrentRecordContent.m_intSSYR_INT.ToString() + "/" + m_objCurrentRecordContent.m_intSZYR_INT.ToString() + "mmHg，";
            if (m_objCurrentRecordContent.m_intSG_INT != 0)
                strContent += "身高" + m_objCurrentRecordContent.m_intSG_INT.ToString() + "cm，";
            if (m_objCurrentRecordContent.m_fltTZ_INT != 0)
                strContent += "体重" + m_objCurrentRecordContent.m_fltTZ_INT.ToString() + "kg，";
            if (m_objCurrentRecordContent.m_intYW_INT != 0)
                strContent += "腰围" + m_objCurrentRecordContent.m_intYW_INT.ToString() + "cm，";
            if (m_objCurrentRecordContent.m_fltTZZS_INT != 0)
                strContent += "体质指数" + m_objCurrentRecordContent.m_fltTZZS_INT.ToString() + "，";
            if (m_objCurrentRecordContent.m_intTUNW_INT != 0)
                strContent += "臀围" + m_objCurrentRecordContent.m_intTUNW_INT.ToString() + "cm，";
            if (m_objCurrentRecordContent.m_fltYTWBZ_INT != 0)
                strContent += "腰臀围比值" + m_objCurrentRecordContent.m_fltYTWBZ_INT.ToString() + "，";
            // For the cognitive and emotional screens, 1 prints 粗筛阴性 and any other nonzero value
            // prints 粗筛阳性. A nonzero score follows with a closing full-width semicolon instead of
            // a comma.
            if (m_objCurrentRecordContent.m_intLNRRZGN_INT != 0)
            {
                strContent += "老年人认知功能：";
                if (m_objCurrentRecordContent.m_intLNRRZGN_INT == 1)
                    strContent += "粗筛阴性，";
                else
                    strContent += "粗筛阳性，";

                if (m_objCurrentRecordContent.m_fltZLZF_INT != 0)
                    strContent += "简易智力检查状态，总分" + m_objCurrentRecordContent.m_fltZLZF_INT.ToString() + "分；";
            }
            if (m_objCurrentRecordContent.m_intLNRQGZT_INT != 0)
            {
                strContent += "老年人情感状态：";
                if (m_objCurrentRecordContent.m_intLNRQGZT_INT == 1)
                    strContent += "粗筛阴性，";
                else
                    strContent += "粗筛阳性，";
                if (m_objCurrentRecordContent.m_fltYYZF_INT != 0)
                    strContent += "老年人抑郁评分检查，总分" + m_objCurrentRecordContent.m_fltYYZF_INT.ToString() + "分；";
            }
            // Trims commas first, then semicolons, so the text loses whichever mark ends it.
            // Example: text ending in 总分28分； becomes text ending in 总分28分.
            strContent = strContent.TrimEnd('，').TrimEnd('；');
            // objArr is still the array from the symptom section. Refilling it is harmless because
            // section 0's setter has already read the earlier values.
            objArr[0] = strContent;
            objArr[1] = "一般状况：";
            objArr[2] = 50;
            objArr[3] = 60;
            objArr[4] = 727;
            objArr[5] = 1;
            m_objPrintContentArr[1].m_ObjPrintLineInfo = objArr;
            #endregion

            #region 生活方式
            strContent = string.Empty;
            // Exercise frequency 1 to 4 maps to a phrase; other nonzero values print the label
            // with no frequency. Duration per session, years of exercise, method and sedentary
            // time follow when set.
            if (m_objCurrentRecordContent.m_intDLPL_INT != 0)
            {
                strContent += "体育锻炼：";
                if (m_objCurrentRecordContent.m_intDLPL_INT == 1)
                    strContent += "每天，";
                else if (m_objCurrentRecordContent.m_intDLPL_INT == 2)
                    strContent += "每周一次以上，";
                else if (m_objCurrentRecordContent.m_intDLPL_INT == 3)
                    strContent += "偶尔，";
                else if (m_objCurrentRecordContent.m_intDLPL_INT == 4)
                    strContent += "不锻炼，";
                if (m_objCurrentRecordContent.m_intMCDLSJ_INT != 0)
                    strContent += "每次锻炼时间" + m_objCurrentRecordContent.m_intMCDLSJ_INT.ToString() + "分钟，";
                if (m_objCurrentRecordContent.m_dclJCDLSJ_DCL != decimal.Zero)
                    strContent += "坚持锻炼时间" + m_objCurrentRecordContent.m_dclJCDLSJ_DCL.ToString() + "年，";
                if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strDLFS_VCHR))
                    strContent += "锻炼方式：" + m_objCurrentRecordContent.m_strDLFS_VCHR + "，";
                if (m_objCurrentRecordContent.m_intJTXWSJ_INT != 0)
                    strContent += "静态行为时间" + m_objCurrentRecordContent.m_intJTXWSJ_INT.ToString() + "分钟，";
                // This block ends in a line break. When diet, smoking, drinking or occupation
                // follows, its own check adds another break, so two breaks appear in a row.
                strContent = strContent.TrimEnd('，') + "\n";
            }
            // Diet is six flags, and the all-zero value skips it. Each selected habit adds its
            // label and a comma, trimmed at the end of the block.
            if (m_objCurrentRecordContent.m_strYSXG_VCHR != "000000")
            {
                if (strContent != string.Empty)
                    strContent += "\n";
                strContent += "饮食习惯：";
                if (m_objCurrentRecordContent.m_strYSXG_VCHR[0] == '1')
                    strContent += "荤素均衡，";
                if (m_objCurrentRecordContent.m_strYSXG_VCHR[1] == '1')
                    strContent += "荤食为主，";
                if (m_objCurrentRecordContent.m_strYSXG_VCHR[2] == '1')
                    strContent += "素食为主，";
                if (m_objCurrentRecordContent.m_strYSXG_VCHR[3] == '1')
                    strContent += "嗜盐，";
                if (m_objCurrentRecordContent.m_strYSXG_VCHR[4] == '1')
                    strContent += "嗜油，";
                if (m_objCurrentRecordContent.m_strYSXG_VCHR[5] == '1')
                    strContent += "嗜糖，";
                strContent = strContent.TrimEnd('，');
            }
            // Smoking status 1 to 3, then daily amount and the starting and quitting ages. Passive
            // smoking 1 prints 几乎没有. Passive smoking 2 prints the day count, or a blank before 天/周
            // when the count is 0.
            if (m_objCurrentRecordContent.m_intXYZK_INT != 0)
            {
                if (strContent != string.Empty)
                    strContent += "\n";
                strContent += "吸烟情况：";
                if (m_objCurrentRecordContent.m_intXYZK_INT == 1)
                    strContent += "从不吸烟，";
                else if (m_objCurrentRecordContent.m_intXYZK_INT == 2)
                    strContent += "已戒烟，";
                else if (m_objCurrentRecordContent.m_intXYZK_INT == 3)
                    strContent += "吸烟，";
                if (m_objCurrentRecordContent.m_intRXYL_INT != 0)
                    strContent += "日吸烟量，平均" + m_objCurrentRecordContent.m_intRXYL_INT.ToString() + "支，";
                if (m_objCurrentRecordContent.m_intKSXYNL_INT != 0)
                    strContent += "开始吸烟年龄：" + m_objCurrentRecordContent.m_intKSXYNL_INT.ToString() + "岁，";
                if (m_objCurrentRecordContent.m_intJYNL_INT != 0)
                    strContent += "戒烟年龄：" + m_objCurrentRecordContent.m_intJYNL_INT.ToString() + "岁";
                if (m_objCurrentRecordContent.m_intMZBDXY_INT == 1)
                    strContent += "每周被动吸烟情况：几乎没有，";
                else if (m_objCurrentRecordContent.m_intMZBDXY_INT == 2)
                {
                    if (m_objCurrentRecordContent.m_intMZBDXYTS_INT != 0)
                        strContent += "每周被动吸烟情况：有，为" + m_objCurrentRecordContent.m_intMZBDXYTS_INT.ToString() + "天/周";
                    else
                        strContent += "每周被动吸烟情况：有，为 天/周";
                }
                strContent = strContent.TrimEnd('，');
            }
            // Drinking block: frequency 1 to 4, daily amount, quitting status and age, starting
            // age, then a drunk-in-past-year answer on its own line indented ten spaces.
            if (m_objCurrentRecordContent.m_intYJPL_INT != 0)
            {
                if (strContent != string.Empty)
                    strContent += "\n";
                strContent += "饮酒情况：饮酒频率：";
                if (m_objCurrentRecordContent.m_intYJPL_INT == 1)
                    strContent += "从不，";
                else if (m_objCurrentRecordContent.m_intYJPL_INT == 2)
                    strContent += "偶尔，";
                else if (m_objCurrentRecordContent.m_intYJPL_INT == 3)
                    strContent += "经常，";
                else if (m_objCurrentRecordContent.m_intYJPL_INT == 4)
                    strContent += "每天，";
                if (m_objCurrentRecordContent.m_intRYJL_INT != 0)
                    strContent += "日饮酒量，平均" + m_objCurrentRecordContent.m_intRYJL_INT.ToString() + "两；";
                if (m_objCurrentRecordContent.m_intSFJJ_INT != 0)
                {
                    strContent += "是否戒酒：";
                    if (m_objCurrentRecordContent.m_intSFJJ_INT == 1)
                        strContent += "未戒酒，";
                    else
                        strContent += "已戒酒，";

                    if (m_objCurrentRecordContent.m_intJJNL_INT != 0)
                        strContent += "戒酒年龄：" + m_objCurrentRecordContent.m_intJJNL_INT.ToString() + "岁；";
                }
                if (m_objCurrentRecordContent.m_intKSYJNL_INT != 0)
                    strContent += "开始饮酒年龄：" + m_objCurrentRecordContent.m_intKSYJNL_INT.ToString() + "岁；";
                if (m_objCurrentRecordContent.m_intJYNNSFCZJ_INT != 0)
                    strContent += "\n          近一年内是否曾醉酒：" + (m_objCurrentRecordContent.m_intJYNNSFCZJ_INT == 1 ? "是；" : "否；");
                // Five drink-type flags; position 4 adds the free text m_strYJZLQT_VCHR. The block
                // mixes commas and semicolons, so both are trimmed at the end.
                if (m_objCurrentRecordContent.m_strYJZL_VCHR != "00000")
                {
                    strContent += "饮酒种类：";
                    if (m_objCurrentRecordContent.m_strYJZL_VCHR[0] == '1')
                        strContent += "白酒，";
                    if (m_objCurrentRecordContent.m_strYJZL_VCHR[1] == '1')
                        strContent += "啤酒，";
                    if (m_objCurrentRecordContent.m_strYJZL_VCHR[2] == '1')
                        strContent += "红酒，";
                    if (m_objCurrentRecordContent.m_strYJZL_VCHR[3] == '1')
                        strContent += "黄酒，";
                    if (m_objCurrentRecordContent.m_strYJZL_VCHR[4] == '1')
                        strContent += m_objCurrentRecordContent.m_strYJZLQT_VCHR;
                }
                strContent = strContent.TrimEnd('，').TrimEnd('；');
            }
            // Occupational exposure: 1 prints 无. Any other nonzero value lists job and years, then
            // one indented line each for chemicals, poisons and radiation that have text.
            if (m_objCurrentRecordContent.m_intZYBLQK_INT != 0)
            {
                if (strContent != string.Empty)
                    strContent += "\n";
                strContent += "职业暴露：";
                if (m_objCurrentRecordContent.m_intZYBLQK_INT == 1)
                    strContent += "无；";
                else
                {
                    if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strJTZY_VCHR))
                        strContent += "具体职业：" + m_objCurrentRecordContent.m_strJTZY_VCHR + "，";
                    if (m_objCurrentRecordContent.m_intCYSJ_INT != 0)
                        strContent += "从业时间：" + m_objCurrentRecordContent.m_intCYSJ_INT.ToString() + "年";
                    strContent = strContent.TrimEnd('，');

                    if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strHXP_VCHR))
                    {
                        strContent += "\n          化 学 品：" + m_objCurrentRecordContent.m_strHXP_VCHR + "，";
                        // Protection code 1 prints 无. Otherwise the free text prints, or 有 when
                        // that text is empty. The same three-way choice repeats for poisons and
                        // radiation.
                        if (m_objCurrentRecordContent.m_intHXPFHCS_INT != 0)
                        {
                            strContent += "防护措施：";
                            if (m_objCurrentRecordContent.m_intHXPFHCS_INT == 1)
                                strContent += "无";
                            else if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strHXPFHCS_VCHR))
                                strContent += m_objCurrentRecordContent.m_strHXPFHCS_VCHR;
                            else
                                strContent += "有";
                        }
                        strContent = strContent.TrimEnd('，');
                    }
                    if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strDW_VCHR))
                    {
                        strContent += "\n          毒    物：" + m_objCurrentRecordContent.m_strDW_VCHR + "，";
                        if (m_objCurrentRecordContent.m_intDWFHCS_INT != 0)
                        {
                            strContent += "防护措施：";
                            if (m_objCurrentRecordContent.m_intDWFHCS_INT == 1)
                                strContent += "无";
                            else if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strDWFHCS_VCHR))
                                strContent += m_objCurrentRecordContent.m_strDWFHCS_VCHR;
                            else
                                strContent += "有";
                        }
                        strContent = strContent.TrimEnd('，');
                    }
                    if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strSX_VCHR))
                    {
                        strContent += "\n          射    线：" + m_objCurrentRecordContent.m_strSX_VCHR + "，";
                        if (m_objCurrentRecordContent.m_intSXFHCS_INT != 0)
                        {
                            strContent += "防护措施：";
                            if (m_objCurrentRecordContent.m_intSXFHCS_INT == 1)
                                strContent += "无";
                            else if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strSXFHCS_VCHR))
                                strContent += m_objCurrentRecordContent.m_strSXFHCS_VCHR;
                            else
                                strContent += "有";
                        }
                    }
                    strContent = strContent.TrimEnd('，');
                }
            }
            // A fresh array here. The lifestyle text may hold several lines separated by line
            // breaks, all printed under one title.
            objArr = new object[6];
            objArr[0] = strContent;
            objArr[1] = "生活方式：";
            objArr[2] = 50;
            objArr[3] = 60;
            objArr[4] = 727;
            objArr[5] = 1;
            m_objPrintContentArr[2].m_ObjPrintLineInfo = objArr;
            #endregion

            #region 脏器功能 行
            strContent = string.Empty;
            #region 口腔 行

            // Organ function: the mouth, dentition and pharynx items share one line joined by
            // semicolons. Vision, hearing and motor each start a new line when earlier text
            // exists.
            if (m_objCurrentRecordContent.m_intKC_INT != 0)
            {
                strContent += "口    腔：口唇";
                if (m_objCurrentRecordContent.m_intKC_INT == 1)
                    strContent += "红润；";
                else if (m_objCurrentRecordContent.m_intKC_INT == 2)
                    strContent += "苍白；";
                else if (m_objCurrentRecordContent.m_intKC_INT == 3)
                    strContent += "发干；";
                else if (m_objCurrentRecordContent.m_intKC_INT == 4)
                    strContent += "皲裂；";
                else if (m_objCurrentRecordContent.m_intKC_INT == 5)
                    strContent += "疱疹；";
            }
            // Dentition is read only when m_strCL_CHR is exactly four characters long. Flag 0
            // means normal and hides the other three. Otherwise missing, carious and denture teeth
            // each print their four position strings in brackets.
            if (m_objCurrentRecordContent.m_strCL_CHR.Length == 4)
            {
                #region 齿列
                strContent += "齿列：";
                if (m_objCurrentRecordContent.m_strCL_CHR[0] == '1')
                {
                    strContent += "正常；";
                }
                else
                {
                    if (m_objCurrentRecordContent.m_strCL_CHR[1] == '1')
                    {
                        strContent += "缺齿（" + m_objCurrentRecordContent.m_strQUEC1_VCHR.ToString() + "，" + m_objCurrentRecordContent.m_strQUEC2_VCHR.ToString() + "，" + m_objCurrentRecordContent.m_strQUEC3_VCHR.ToString() + "，" + m_objCurrentRecordContent.m_strQUEC4_VCHR.ToString() + "）；";
                    }
                    if (m_objCurrentRecordContent.m_strCL_CHR[2] == '1')
                    {
                        strContent += "龋齿（" + m_objCurrentRecordContent.m_strQUC1_VCHR.ToString() + "，" + m_objCurrentRecordContent.m_strQUC2_VCHR.ToString() + "，" + m_objCurrentRecordContent.m_strQUC3_VCHR.ToString() + "，" + m_objCurrentRecordContent.m_strQUC4_VCHR.ToString() + "）；";
                    }
                    if (m_objCurrentRecordContent.m_strCL_CHR[3] == '1')
                    {
                        strContent += "义齿（" + m_objCurrentRecordContent.m_strCLYC1_VCHR.ToString() + "，" + m_objCurrentRecordContent.m_strCLYC2_VCHR.ToString() + "，" + m_objCurrentRecordContent.m_strCLYC3_VCHR.ToString() + "，" + m_objCurrentRecordContent.m_strCLYC4_VCHR.ToString() + "）；";
                    }
                }
                #endregion 齿列
            }
            if (m_objCurrentRecordContent.m_intYB_INT != 0)
            {
                strContent += "咽部";
                if (m_objCurrentRecordContent.m_intYB_INT == 1)
                    strContent += "无充血";
                else if (m_objCurrentRecordContent.m_intYB_INT == 2)
                    strContent += "充血";
                else if (m_objCurrentRecordContent.m_intYB_INT == 3)
                    strContent += "淋巴滤泡增生";
            }
            // Removes the semicolon left by the last mouth or dentition item. The pharynx phrases
            // carry no semicolon, so nothing is removed after them.
            if (strContent != string.Empty)
                strContent = strContent.TrimEnd('；');
            #endregion

            #region 视力 行
            // Vision: an eye with value zero is omitted, but the comma between the eyes stays.
            // Corrected vision is added the same way. Example: left 4.8 and right 4.9 give 视
            // 力：左眼4.8，右眼4.9， before the trim below.
            if (m_objCurrentRecordContent.m_fltZYSL_INT != 0 || m_objCurrentRecordContent.m_fltYYSL_INT != 0)
            {
                if (strContent != string.Empty)
                    strContent += "\n";
                strContent += "视    力：" + (m_objCurrentRecordContent.m_fltZYSL_INT == 0 ? "" : "左眼" + m_objCurrentRecordContent.m_fltZYSL_INT.ToString()) + "，" + (m_objCurrentRecordContent.m_fltYYSL_INT == 0 ? "" : "右眼" + m_objCurrentRecordContent.m_fltYYSL_INT.ToString() + "，");
                if (m_objCurrentRecordContent.m_fltZYJZSL_INT != 0 || m_objCurrentRecordContent.m_fltYYJZSL_INT != 0)
                    strContent += "矫正视力：" + (m_objCurrentRecordContent.m_fltZYJZSL_INT == 0 ? "" : "左眼" + m_objCurrentRecordContent.m_fltZYJZSL_INT.ToString()) + "，" + (m_objCurrentRecordContent.m_fltYYJZSL_INT == 0 ? "" : "右眼" + m_objCurrentRecordContent.m_fltYYJZSL_INT.ToString());
            }
            else if (m_objCurrentRecordContent.m_fltZYJZSL_INT != 0 || m_objCurrentRecordContent.m_fltYYJZSL_INT != 0)
            {
                if (strContent != string.Empty)
                    strContent += "\n";
                strContent += "矫正视力：" + (m_objCurrentRecordContent.m_fltZYJZSL_INT == 0 ? "" : "左眼" + m_objCurrentRecordContent.m_fltZYJZSL_INT.ToString()) + "，" + (m_objCurrentRecordContent.m_fltYYJZSL_INT == 0 ? "" : "右眼" + m_objCurrentRecordContent.m_fltYYJZSL_INT.ToString());
            }
            // Removes the comma that ends the right-eye part when no corrected vision follows it.
            strContent = strContent.TrimEnd('，');
            #endregion

            #region 听力 行
            // Hearing 1 to 3 maps to a phrase. Other nonzero values add only the line break and no
            // text.
            if (m_objCurrentRecordContent.m_intTL_INT != 0)
            {
                if (strContent != string.Empty)
                    strContent += "\n";
                if (m_objCurrentRecordContent.m_intTL_INT == 1)
                {
                    strContent += "听    力：听见";
                }
                else if (m_objCurrentRecordContent.m_intTL_INT == 2)
                {
                    strContent += "听    力：听不清";
                }
                else if (m_objCurrentRecordContent.m_intTL_INT == 3)
                {
                    strContent += "听    力：无法听见";
                }
            }
            #endregion

            #region 运动功能 行
            if (m_objCurrentRecordContent.m_intYDGN_INT != 0)
            {
                if (strContent != string.Empty)
                    strContent += "\n";
                // Motor function 1 prints 可顺利完成; any other nonzero value prints the phrase for
                // being unable to complete any of the movements.
                strContent += "运动能力：" + (m_objCurrentRecordContent.m_intYDGN_INT == 1 ? "可顺利完成" : "无法独立完成其中任何一个动作");
            }
            #endregion
            objArr = new object[6];
            objArr[0] = strContent;
            objArr[1] = "脏器功能：";
            objArr[2] = 50;
            objArr[3] = 60;
            objArr[4] = 727;
            objArr[5] = 1;
            m_objPrintContentArr[3].m_ObjPrintLineInfo = objArr;

            #endregion

            #region 查体 行
            // The physical-exam parts are appended one after another in a single paragraph,
            // separated by full-width semicolons, with no line breaks. Wrapping is left to the
            // section's line tool.
            strContent = string.Empty;
            #region 皮肤
            if (m_objCurrentRecordContent.m_intPF_INT != 0)
            {
                strContent += "皮肤";
                // Skin codes 1 to 7, where 7 prints the free text m_strPFQT_VCHR. Codes outside 1
                // to 7 leave just the label 皮肤 with nothing after it.
                switch (m_objCurrentRecordContent.m_intPF_INT)
                {
                    case 1:
                        strContent += "正常；";
                        break;
                    case 2:
                        strContent += "潮红；";
                        break;
                    case 3:
                        strContent += "苍白；";
                        break;
                    case 4:
                        strContent += "发绀；";
                        break;
                    case 5:
                        strContent += "黄染；";
                        break;
                    case 6:
                        strContent += "色素沉着；";
                        break;
                    case 7:
                        strContent += m_objCurrentRecordContent.m_strPFQT_VCHR + "；";
                        break;
                }
            }
            #endregion 皮肤
            #region 巩膜
            if (m_objCurrentRecordContent.m_intGM_INT != 0)
            {
                strContent += "巩膜";
                switch (m_objCurrentRecordContent.m_intGM_INT)
                {
                    case 1:
                        strContent += "正常；";
                        break;
                    case 2:
                        strContent += "黄染；";
                        break;
                    case 3:
                        strContent += "充血；";
                        break;
                    case 4:
                        strContent += m_objCurrentRecordContent.m_strGMQT_VCHR + "；";
                        break;
                }
            }
            #endregion 巩膜
            #region 淋巴结
            if (m_objCurrentRecordContent.m_intLBJ_INT != 0)
            {
                strContent += "淋巴结：";
                switch (m_objCurrentRecordContent.m_intLBJ_INT)
                {
                    case 1:
                        strContent += "未触及；";
                        break;
                    case 2:
                        strContent += "锁骨上；";
                        break;
                    case 3:
                        strContent += "腋窝；";
                        break;
                    case 4:
                        strContent += m_objCurrentRecordContent.m_strLBJQT_VCHR + "；";
                        break;
                }
            }
            #endregion
            #region 肺
            // The lung block prints when any of its three codes is set. Each code that is zero or
            // out of range is skipped, so a record with only rales coded prints 肺： followed by the
            // rales text.
            if (m_objCurrentRecordContent.m_intTZX_INT != 0 || m_objCurrentRecordContent.m_intHXY_INT != 0 || m_objCurrentRecordContent.m_intLY_INT != 0)
            {
                strContent += "肺：";
                switch (m_objCurrentRecordContent.m_intTZX_INT)
                {
                    case 1:
                        strContent += "桶状胸：否；";
                        break;
                    case 2:
                        strContent += "桶状胸：是；";
                        break;
                }
                switch (m_objCurrentRecordContent.m_intHXY_INT)
                {
                    case 1:
                        strContent += "呼吸音：正常；";
                        break;
                    case 2:
                        if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strHXYYC_VCHR))
                            strContent += "呼吸音：" + m_objCurrentRecordContent.m_strHXYYC_VCHR + "；";
                        else
                            strContent += "呼吸音：异常；";
                        break;
                }
                switch (m_objCurrentRecordContent.m_intLY_INT)
                {
                    case 1:
                        strContent += "罗音：无；";
                        break;
                    case 2:
                        strContent += "罗音：干罗音；";
                        break;
                    case 3:
                        strContent += "罗音：湿罗音；";
                        break;
                    case 4:
                        if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strLYQT_VCHR))
                            strContent += "罗音：" + m_objCurrentRecordContent.m_strLYQT_VCHR + "；";
                        else
                            strContent += "罗音：其他；";
                        break;
                }
            }
            #endregion
            #region 心脏
            // Heart block: rate, rhythm 1 to 3, and murmur. Its pieces are joined with commas,
            // which are trimmed before one closing semicolon is added.
            if (m_objCurrentRecordContent.m_intXL_INT != 0 || m_objCurrentRecordContent.m_intXL2_INT != 0 || m_objCurrentRecordContent.m_intZY_INT != 0)
            {
                strContent += "心脏：";
                if (m_objCurrentRecordContent.m_intXL_INT != 0)
                    strContent += "心率" + m_objCurrentRecordContent.m_intXL_INT.ToString() + "次/分钟，";
                switch (m_objCurrentRecordContent.m_intXL2_INT)
                {
                    case 1:
                        strContent += "心律齐，";
                        break;
                    case 2:
                        strContent += "心律不齐，";
                        break;
                    case 3:
                        strContent += "心律绝对不齐，";
                        break;
                }
                switch (m_objCurrentRecordContent.m_intZY_INT)
                {
                    case 1:
                        strContent += "杂音：无";
                        break;
                    case 2:
                        if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strZY_VCHR))
                            strContent += "杂音：" + m_objCurrentRecordContent.m_strZY_VCHR;
                        else
                            strContent += "杂音：有";
                        break;
                }
                strContent = strContent.TrimEnd('，') + "；";
            }
            #endregion
            #region 腹部
            // Abdomen: five findings, each 1 for 无 or 2 for present. Present prints its free text,
            // or 有 when that text is empty.
            if (m_objCurrentRecordContent.m_intYT_INT != 0 || m_objCurrentRecordContent.m_intBK_INT != 0 || m_objCurrentRecordContent.m_intGD_INT != 0 || m_objCurrentRecordContent.m_intPD_INT != 0 || m_objCurrentRecordContent.m_intYDXZY_INT != 0)
            {
                strContent += "腹部：";
                if (m_objCurrentRecordContent.m_intYT_INT == 1)
                {
                    strContent += "压痛：无；";
                }
                else if (m_objCurrentRecordContent.m_intYT_INT == 2)
                {
                    if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strYT_VCHR))
                        strContent += "压痛：" + m_objCurrentRecordContent.m_strYT_VCHR + "；";
                    else
                        strContent += "压痛：有；";
                }
                if (m_objCurrentRecordContent.m_intBK_INT == 1)
                {
                    strContent += "包块：无；";
                }
                else if (m_objCurrentRecordContent.m_intBK_INT == 2)
                {
                    if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strBK_VCHR))
                        strContent += "包块：" + m_objCurrentRecordContent.m_strBK_VCHR + "；";
                    else
                        strContent += "包块：有；";
                }
                if (m_objCurrentRecordContent.m_intGD_INT == 1)
                {
                    strContent += "肝大：无；";
                }
                else if (m_objCurrentRecordContent.m_intGD_INT == 2)
                {
                    if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strGD_VCHR))
                        strContent += "肝大：" + m_objCurrentRecordContent.m_strGD_VCHR + "；";
                    else
                        strContent += "肝大：有；";
                }
                if (m_objCurrentRecordContent.m_intPD_INT == 1)
                {
                    strContent += "脾大：无；";
                }
                else if (m_objCurrentRecordContent.m_intPD_INT == 2)
                {
                    if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strPD_VCHR))
                        strContent += "脾大：" + m_objCurrentRecordContent.m_strPD_VCHR + "；";
                    else
                        strContent += "脾大：有；";
                }
                if (m_objCurrentRecordContent.m_intYDXZY_INT == 1)
                {
                    strContent += "移动性浊音：无；";
                }
                else if (m_objCurrentRecordContent.m_intYDXZY_INT == 2)
                {
                    if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strYDXZY_VCHR))
                        strContent += "移动性浊音：" + m_objCurrentRecordContent.m_strYDXZY_VCHR + "；";
                    else
                        strContent += "移动性浊音：有；";
                }
            }
            #endregion
            #region 下肢水肿
            // Edema and, below it, foot pulse map codes 1 to 4 to fixed phrases. The rectal exam
            // maps 1 to 5, with 5 printing free text or 其他.
            if (m_objCurrentRecordContent.m_intXZSZ_INT != 0)
            {
                strContent += "下肢水肿：";
                if (m_objCurrentRecordContent.m_intXZSZ_INT == 1)
                    strContent += "无；";
                else if (m_objCurrentRecordContent.m_intXZSZ_INT == 2)
                    strContent += "单侧；";
                else if (m_objCurrentRecordContent.m_intXZSZ_INT == 3)
                    strContent += "双侧不对称；";
                else if (m_objCurrentRecordContent.m_intXZSZ_INT == 4)
                    strContent += "双侧对称；";
            }
            #endregion
            #region 足背动脉搏动
            if (m_objCurrentRecordContent.m_intZBDMBD_INT != 0)
            {
                strContent += "足背动脉搏动：";
                if (m_objCurrentRecordContent.m_intZBDMBD_INT == 1)
                    strContent += "未触及；";
                else if (m_objCurrentRecordContent.m_intZBDMBD_INT == 2)
                    strContent += "触及双侧对称；";
                else if (m_objCurrentRecordContent.m_intZBDMBD_INT == 3)
                    strContent += "触及左侧弱或消失；";
                else if (m_objCurrentRecordContent.m_intZBDMBD_INT == 4)
                    strContent += "触及右侧弱或消失；";
            }
            #endregion
            #region 肛门指诊
            if (m_objCurrentRecordContent.m_intGMZZ_INT != 0)
            {
                strContent += "肛门指诊：";
                if (m_objCurrentRecordContent.m_intGMZZ_INT == 1)
                    strContent += "未见异常；";
                else if (m_objCurrentRecordContent.m_intGMZZ_INT == 2)
                    strContent += "触痛；";
                else if (m_objCurrentRecordContent.m_intGMZZ_INT == 3)
                    strContent += "包块；";
                else if (m_objCurrentRecordContent.m_intGMZZ_INT == 4)
                    strContent += "前列腺异常；";
                else if (m_objCurrentRecordContent.m_intGMZZ_INT == 5)
                {
                    if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strGMZZQT_VCHR))
                        strContent += m_objCurrentRecordContent.m_strGMZZQT_VCHR + "；";
                    else
                        strContent += "其他；";
                }
            }
            #endregion
            #region 乳腺
            // Five breast flags; position 4 prints the free text, or "其他" when it is empty. A null
            // or shorter string is padded with '0', so its missing flags count as not set.
            string strRX = (m_objCurrentRecordContent.m_strRX_VCHR ?? "").PadRight(5, '0');
            if (strRX != "00000")
            {
                strContent += "乳腺：";
                if (strRX[0] == '1')
                    strContent += "未见异常，";
                if (strRX[1] == '1')
                    strContent += "乳房切除，";
                if (strRX[2] == '1')
                    strContent += "异常泌乳，";
                if (strRX[3] == '1')
                    strContent += "乳腺包块，";
                if (strRX[4] == '1')
                {
                    if (string.IsNullOrEmpty(m_objCurrentRecordContent.m_strRXQT_VCHR))
                        strContent += "其他";
                    else
                        strContent += m_objCurrentRecordContent.m_strRXQT_VCHR;
                }
                strContent = strContent.TrimEnd('，') + "；";
            }
            #endregion
            #region 妇科
            // Gynecology: vulva, vagina, cervix, uterus and adnexa, each 1 for 未见异常 or 2 for its
            // abnormal text, falling back to 异常 when the text is empty.
            if (m_objCurrentRecordContent.m_intWY_INT != 0 || m_objCurrentRecordContent.m_intYD_INT != 0 || m_objCurrentRecordContent.m_intGJ_INT != 0 || m_objCurrentRecordContent.m_intGT_INT != 0 || m_objCurrentRecordContent.m_intFJ_INT != 0)
            {
                strContent += "妇科：";
                if (m_objCurrentRecordContent.m_intWY_INT == 1)
                    strContent += "外阴：未见异常；";
                else if (m_objCurrentRecordContent.m_intWY_INT == 2)
                {
                    if (string.IsNullOrEmpty(m_objCurrentRecordContent.m_strWYYC_VCHR))
                        strContent += "外阴：异常；";
                    else
                        strContent += "外阴：" + m_objCurrentRecordContent.m_strWYYC_VCHR + "；";
                }
                if (m_objCurrentRecordContent.m_intYD_INT == 1)
                    strContent += "阴道：未见异常；";
                else if (m_objCurrentRecordContent.m_intYD_INT == 2)
                {
                    if (string.IsNullOrEmpty(m_objCurrentRecordContent.m_strYDYC_VCHR))
                        strContent += "阴道：异常；";
                    else
                        strContent += "阴道：" + m_objCurrentRecordContent.m_strYDYC_VCHR + "；";
                }
                if (m_objCurrentRecordContent.m_intGJ_INT == 1)
                    strContent += "宫颈：未见异常；";
                else if (m_objCurrentRecordContent.m_intGJ_INT == 2)
                {
                    if (string.IsNullOrEmpty(m_objCurrentRecordContent.m_strGJYC_VCHR))
                        strContent += "宫颈：异常；";
                    else
                        strContent += "宫颈：" + m_objCurrentRecordContent.m_strGJYC_VCHR + "；";
                }
                if (m_objCurrentRecordContent.m_intGT_INT == 1)
                    strContent += "宫体：未见异常；";
                else if (m_objCurrentRecordContent.m_intGT_INT == 2)
                {
                    if (string.IsNullOrEmpty(m_objCurrentRecordContent.m_strGTYC_VCHR))
                        strContent += "宫体：异常；";
                    else
                        strContent += "宫体：" + m_objCurrentRecordContent.m_strGTYC_VCHR + "；";
                }
                if (m_objCurrentRecordContent.m_intFJ_INT == 1)
                    strContent += "附件：未见异常；";
                else if (m_objCurrentRecordContent.m_intFJ_INT == 2)
                {
                    if (string.IsNullOrEmpty(m_objCurrentRecordContent.m_strFJYC_VCHR))
                        strContent += "附件：异常；";
                    else
                        strContent += "附件：" + m_objCurrentRecordContent.m_strFJYC_VCHR + "；";
                }
            }
            #endregion
            #region 其他
            // The free-text other finding comes last, without a closing semicolon.
            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strQT_VCHR))
                strContent += "其他：" + m_objCurrentRecordContent.m_strQT_VCHR;
            #endregion
            // An empty exam text stays empty. Unlike auxiliary tests and health problems, no 无 is
            // substituted here.
            objArr = new object[6];
            objArr[0] = strContent;
            objArr[1] = "查    体：";
            objArr[2] = 50;
            objArr[3] = 60;
            objArr[4] = 727;
            objArr[5] = 1;
            m_objPrintContentArr[4].m_ObjPrintLineInfo = objArr;
            #endregion

            #region 辅助检查 行
            // Auxiliary tests: each group starts on its own line when earlier text exists. Lab
            // values are strings printed as stored, followed by fixed units, and are never parsed.
            strContent = string.Empty;

            #region 血糖
            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strKFXT1_VCHR))
            {
                // Fasting glucose prints the mmol/L value, then the mg/dL value after 或 when both
                // exist. A mg/dL value without an mmol/L value is not printed.
                strContent += "空腹血糖：" + m_objCurrentRecordContent.m_strKFXT1_VCHR + "mmol/L";
                if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strKFXT2_VCHR))
                {
                    strContent += "或" + m_objCurrentRecordContent.m_strKFXT2_VCHR + "mg/dL";
                }
            }
            #endregion

            #region 血常规
            // Blood, urine, liver, kidney and lipid groups each print when any of their fields has
            // text. A value typed as 0 is non-empty text, so it still prints.
            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXHDB_VCHR) || !string.IsNullOrEmpty(m_objCurrentRecordContent.m_strBXB_VCHR) || !string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXXB_VCHR) || !string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXCGQT_VCHR))
            {
                if (strContent != string.Empty)
                    strContent += "\n";
                strContent += "血 常 规：";
                if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXHDB_VCHR))
                    strContent += "血红蛋白" + m_objCurrentRecordContent.m_strXHDB_VCHR + "g/L；";
                if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strBXB_VCHR))
                    strContent += "白细胞" + m_objCurrentRecordContent.m_strBXB_VCHR + "/L；";
                if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXXB_VCHR))
                    strContent += "血小板" + m_objCurrentRecordContent.m_strXXB_VCHR + "/L；";
                if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXCGQT_VCHR))
                    strContent += "其他：" + m_objCurrentRecordContent.m_strXCGQT_VCHR;
                strContent = strContent.TrimEnd('；');
            }
            #endregion

            #region 尿常规
            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strNDB_VCHR) || !string.IsNullOrEmpty(m_objCurrentRecordContent.m_strNT_VCHR) || !string.IsNullOrEmpty(m_objCurrentRecordContent.m_strNTT_VCHR) || !string.IsNullOrEmpty(m_objCurrentRecordContent.m_strNQX_VCHR) || !string.IsNullOrEmpty(m_objCurrentRecordContent.m_strNCGQT_VCHR))
            {
                if (strContent != string.Empty)
                    strContent += "\n";
                strContent += "尿 常 规：";
                if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strNDB_VCHR))
                    strContent += "尿蛋白：" + m_objCurrentRecordContent.m_strNDB_VCHR + "；";
                if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strNT_VCHR))
                    strContent += "尿糖：" + m_objCurrentRecordContent.m_strNT_VCHR + "；";
                if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strNTT_VCHR))
                    strContent += "尿酮体：" + m_objCurrentRecordContent.m_strNTT_VCHR + "；";
                if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strNQX_VCHR))
                    strContent += "尿潜血：" + m_objCurrentRecordContent.m_strNQX_VCHR + "；";
                if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strNCGQT_VCHR))
                    strContent += "其他：" + m_objCurrentRecordContent.m_strNCGQT_VCHR;
                strContent = strContent.TrimEnd('；');
            }
            #endregion

            #region 大便
            // Urine microalbumin and stool occult blood share one line. With both present, the
            // semicolon after the first stays as separator; with only microalbumin, it is trimmed.
            // Occult blood 1 prints 阴性, other nonzero values 阳性.
            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strNWLBDB_VCHR))
            {
                if (strContent != string.Empty)
                    strContent += "\n";
                strContent += "尿微量白蛋白：" + m_objCurrentRecordContent.m_strNWLBDB_VCHR + "mg/dL；";
                if (m_objCurrentRecordContent.m_intDBQX_INT != 0)
                    strContent += "大便潜血：" + (m_objCurrentRecordContent.m_intDBQX_INT == 1 ? "阴性" : "阳性");
                else
                    strContent = strContent.TrimEnd('；');
            }
            else if (m_objCurrentRecordContent.m_intDBQX_INT != 0)
            {
                if (strContent != string.Empty)
                    strContent += "\n";
                strContent += "大便潜血：" + (m_objCurrentRecordContent.m_intDBQX_INT == 1 ? "阴性" : "阳性");
            }
            #endregion

            #region 肝功能
            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXQGBZAM_VCHR) || !string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXQGCZAM_VCHR) || !string.IsNullOrEmpty(m_objCurrentRecordContent.m_strBDB_VCHR) || !string.IsNullOrEmpty(m_objCurrentRecordContent.m_strZDHS_VCHR) || !string.IsNullOrEmpty(m_objCurrentRecordContent.m_strJHDHS_VCHR))
            {
                if (strContent != string.Empty)
                    strContent += "\n";
                strContent += "肝 功 能：";
                if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXQGBZAM_VCHR))
                    strContent += "血清谷丙转氨酶：" + m_objCurrentRecordContent.m_strXQGBZAM_VCHR + "U/L；";
                if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXQGCZAM_VCHR))
                    strContent += "血清谷草转氨酶：" + m_objCurrentRecordContent.m_strXQGCZAM_VCHR + "U/L；";
                if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strBDB_VCHR))
                    strContent += "白蛋白：" + m_objCurrentRecordContent.m_strBDB_VCHR + "g/L；";
                if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strZDHS_VCHR))
                    strContent += "总胆红素：" + m_objCurrentRecordContent.m_strZDHS_VCHR + "μmol/L；";
                // Conjugated bilirubin goes on an indented second line of the liver group, so the
                // trim below only matters when it is absent.
                if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strJHDHS_VCHR))
                    strContent += "\n          结合胆红素：" + m_objCurrentRecordContent.m_strJHDHS_VCHR + "μmol/L";
                strContent = strContent.TrimEnd('；');
            }
            #endregion

            #region 肾功能
            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXQJG_VCHR) || !string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXNSD_VCHR) || !string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXJND_VCHR) || !string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXNND_VCHR))
            {
                if (strContent != string.Empty)
                    strContent += "\n";
                strContent += "肾 功 能：";
                if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXQJG_VCHR))
                    strContent += "血清肌酐：" + m_objCurrentRecordContent.m_strXQJG_VCHR + "μmol/L；";
                if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXNSD_VCHR))
                    strContent += "血尿素氮：" + m_objCurrentRecordContent.m_strXNSD_VCHR + "mmol/L；";
                if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXJND_VCHR))
                    strContent += "血钾浓度：" + m_objCurrentRecordContent.m_strXJND_VCHR + "mmol/L；";
                if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXNND_VCHR))
                    strContent += "血钠浓度：" + m_objCurrentRecordContent.m_strXNND_VCHR + "mmol/L";
                strContent = strContent.TrimEnd('；');
            }
            #endregion

            #region 血脂
            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strZDGC_VCHR) || !string.IsNullOrEmpty(m_objCurrentRecordContent.m_strGYSZ_VCHR) || !string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXQDMDZDBDGC_VCHR) || !string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXQGMDZDBDGC_VCHR))
            {
                if (strContent != string.Empty)
                    strContent += "\n";
                strContent += "血    脂：";
                if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strZDGC_VCHR))
                    strContent += "总胆固醇：" + m_objCurrentRecordContent.m_strZDGC_VCHR + "mmol/L；";
                if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strGYSZ_VCHR))
                    strContent += "甘油三酯：" + m_objCurrentRecordContent.m_strGYSZ_VCHR + "mmol/L；";
                if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXQDMDZDBDGC_VCHR))
                    strContent += "血清低密度脂蛋白胆固醇：" + m_objCurrentRecordContent.m_strXQDMDZDBDGC_VCHR + "mmol/L；";
                // HDL cholesterol likewise goes on an indented second line of the lipid group.
                if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXQGMDZDBDGC_VCHR))
                    strContent += "\n          血清高密度脂蛋白胆固醇：" + m_objCurrentRecordContent.m_strXQGMDZDBDGC_VCHR + "mmol/L";
                strContent = strContent.TrimEnd('；');
            }
            #endregion

            #region 糖化血红蛋白 乙型肝炎
            // HbA1c and hepatitis B surface antigen share a line like the stool pair. When HbA1c
            // has no antigen after it, the text ends with a line break, and the next group's check
            // adds its own break after that.
            if (m_objCurrentRecordContent.m_fltTHXHDB_INT != 0)
            {
                if (strContent != string.Empty)
                    strContent += "\n";
                strContent += "糖化血红蛋白：" + m_objCurrentRecordContent.m_fltTHXHDB_INT.ToString() + "%；";
                if (m_objCurrentRecordContent.m_intYXGYBMKY_INT != 0)
                    strContent += "乙型肝炎表面抗原：" + (m_objCurrentRecordContent.m_intYXGYBMKY_INT == 1 ? "阴性" : "阳性");
                else
                    strContent = strContent.TrimEnd('；') + "\n";
            }
            else if (m_objCurrentRecordContent.m_intYXGYBMKY_INT != 0)
            {
                if (strContent != string.Empty)
                    strContent += "\n";
                strContent += "乙型肝炎表面抗原：" + (m_objCurrentRecordContent.m_intYXGYBMKY_INT == 1 ? "阴性" : "阳性");
            }
            #endregion

            #region 眼底
            // Fundus, ECG, chest X-ray, ultrasound and cervical smear follow one pattern: 1 prints
            // 正常, otherwise the free text prints, or 异常 when that text is empty.
            if (m_objCurrentRecordContent.m_intYAND_INT != 0)
            {
                if (strContent != string.Empty)
                    strContent += "\n";
                strContent += "眼    底：";
                if (m_objCurrentRecordContent.m_intYAND_INT == 1)
                    strContent += "正常";
                else if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strYAND_VCHR))
                    strContent += m_objCurrentRecordContent.m_strYAND_VCHR;
                else
                    strContent += "异常";
            }
            #endregion

            #region 心电图
            if (m_objCurrentRecordContent.m_intXDT_INT != 0)
            {
                if (strContent != string.Empty)
                    strContent += "\n";
                strContent += "心 电 图：";
                if (m_objCurrentRecordContent.m_intXDT_INT == 1)
                    strContent += "正常";
                else if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXDT_VCHR))
                    strContent += m_objCurrentRecordContent.m_strXDT_VCHR;
                else
                    strContent += "异常";
            }
            #endregion

            #region 胸部X线片
            if (m_objCurrentRecordContent.m_intXBXXP_INT != 0)
            {
                if (strContent != string.Empty)
                    strContent += "\n";
                strContent += "胸部X线片：";
                if (m_objCurrentRecordContent.m_intXBXXP_INT == 1)
                    strContent += "正常";
                else if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strXBXXP_VCHR))
                    strContent += m_objCurrentRecordContent.m_strXBXXP_VCHR;
                else
                    strContent += "异常";
            }
            #endregion

            #region B超
            if (m_objCurrentRecordContent.m_intBC_INT != 0)
            {
                if (strContent != string.Empty)
                    strContent += "\n";
                strContent += "     B超：";
                if (m_objCurrentRecordContent.m_intBC_INT == 1)
                    strContent += "正常";
                else if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strBC_VCHR))
                    strContent += m_objCurrentRecordContent.m_strBC_VCHR;
                else
                    strContent += "异常";
            }
            #endregion

            #region 宫颈涂片
            if (m_objCurrentRecordContent.m_intGJTP_INT != 0)
            {
                if (strContent != string.Empty)
                    strContent += "\n";
                strContent += "宫颈涂片：";
                if (m_objCurrentRecordContent.m_intGJTP_INT == 1)
                    strContent += "正常";
                else if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strGJTP_VCHR))
                    strContent += m_objCurrentRecordContent.m_strGJTP_VCHR;
                else
                    strContent += "异常";
            }
            #endregion

            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strFZJCQT_VCHR))
            {
                if (strContent != string.Empty)
                    strContent += "\n";
                strContent += "其    他：" + m_objCurrentRecordContent.m_strFZJCQT_VCHR;
            }

            // With no test at all, the section prints 无 instead of an empty body.
            if (strContent == string.Empty)
                strContent = "无";

            objArr = new object[6];
            objArr[0] = strContent;
            objArr[1] = "辅助检查：";
            objArr[2] = 50;
            objArr[3] = 60;
            objArr[4] = 727;
            objArr[5] = 1;
            m_objPrintContentArr[5].m_ObjPrintLineInfo = objArr;
            #endregion
            #region 中医体质辨识 行

            strContent = string.Empty;
            // TCM constitution: 1 prints 是. Other nonzero values print 基本是 for the balanced type
            // and 倾向是 for the rest. The last type has no semicolon; the trim removes the semicolon
            // of whichever earlier type ends the text.
            if (m_objCurrentRecordContent.m_intHPZ_INT != 0)
                strContent += "平和质：" + (m_objCurrentRecordContent.m_intHPZ_INT == 1 ? "是；" : "基本是；");
            if (m_objCurrentRecordContent.m_intQXZ_INT != 0)
                strContent += "气虚质：" + (m_objCurrentRecordContent.m_intQXZ_INT == 1 ? "是；" : "倾向是；");
            if (m_objCurrentRecordContent.m_intYXZ_INT != 0)
                strContent += "阳虚质：" + (m_objCurrentRecordContent.m_intYXZ_INT == 1 ? "是；" : "倾向是；");
            if (m_objCurrentRecordContent.m_intYINXZ_INT != 0)
                strContent += "阴虚质：" + (m_objCurrentRecordContent.m_intYINXZ_INT == 1 ? "是；" : "倾向是；");
            if (m_objCurrentRecordContent.m_intTSZ_INT != 0)
                strContent += "痰湿质：" + (m_objCurrentRecordContent.m_intTSZ_INT == 1 ? "是；" : "倾向是；");
            if (m_objCurrentRecordContent.m_intSRZ_INT != 0)
                strContent += "湿热质：" + (m_objCurrentRecordContent.m_intSRZ_INT == 1 ? "是；" : "倾向是；");
            if (m_objCurrentRecordContent.m_intXYZ_INT != 0)
                strContent += "血瘀质：" + (m_objCurrentRecordContent.m_intXYZ_INT == 1 ? "是；" : "倾向是；");
            if (m_objCurrentRecordContent.m_intQYZ_INT != 0)
                strContent += "气郁质：" + (m_objCurrentRecordContent.m_intQYZ_INT == 1 ? "是；" : "倾向是；");
            if (m_objCurrentRecordContent.m_intTBZ_INT != 0)
                strContent += "特秉质：" + (m_objCurrentRecordContent.m_intTBZ_INT == 1 ? "是" : "倾向是");
            if (strContent == string.Empty)
                strContent = "无";
            else
                strContent = strContent.TrimEnd('；');
            // objArr here is still the auxiliary-test array, refilled in place after section 5's
            // setter has read it.
            objArr[0] = strContent;
            objArr[1] = "中医体质辨识：";
            objArr[2] = 50;
            objArr[3] = 60;
            objArr[4] = 727;
            objArr[5] = 1;
            m_objPrintContentArr[6].m_ObjPrintLineInfo = objArr;
            #endregion

            #region 脑血管疾病 肾脏疾病 心脏疾病 血管疾病 眼部疾病 神经系统疾病 其他系统疾病 行
            strContent = string.Empty;
            // Health problems use flag strings for cerebrovascular (6), kidney (6), heart (7),
            // vascular (4) and eye (5) diseases. Each is compared with its own all-zero value, and
            // the last flag in each adds its free text.
            if (m_objCurrentRecordContent.m_strNXGJB_VCHR != "000000")
            {
                strContent += "脑血管疾病：";
                if (m_objCurrentRecordContent.m_strNXGJB_VCHR[0] == '1')
                    strContent += "未发现；";
                if (m_objCurrentRecordContent.m_strNXGJB_VCHR[1] == '1')
                    strContent += "缺血性卒中；";
                if (m_objCurrentRecordContent.m_strNXGJB_VCHR[2] == '1')
                    strContent += "脑出血；";
                if (m_objCurrentRecordContent.m_strNXGJB_VCHR[3] == '1')
                    strContent += "蛛网膜下腔出血；";
                if (m_objCurrentRecordContent.m_strNXGJB_VCHR[4] == '1')
                    strContent += "短暂性脑缺血发作；";
                if (m_objCurrentRecordContent.m_strNXGJB_VCHR[5] == '1')
                {
                    strContent += m_objCurrentRecordContent.m_strNXGJBQT_VCHR;
                }
                strContent = strContent.TrimEnd('；');
            }
            if (m_objCurrentRecordContent.m_strSZJB_VCHR != "000000")
            {
                if (strContent != string.Empty)
                    strContent += "\n";
                strContent += "肾脏疾病：";
                if (m_objCurrentRecordContent.m_strSZJB_VCHR[0] == '1')
                    strContent += "未发现；";
                if (m_objCurrentRecordContent.m_strSZJB_VCHR[1] == '1')
                    strContent += "糖尿病肾病；";
                if (m_objCurrentRecordContent.m_strSZJB_VCHR[2] == '1')
                    strContent += "肾功能衰竭；";
                if (m_objCurrentRecordContent.m_strSZJB_VCHR[3] == '1')
                    strContent += "急性肾炎；";
                if (m_objCurrentRecordContent.m_strSZJB_VCHR[4] == '1')
                    strContent += "慢性肾炎；";
                if (m_objCurrentRecordContent.m_strSZJB_VCHR[5] == '1')
                {
                    strContent += m_objCurrentRecordContent.m_strSZJBQT_VCHR;
                }
                strContent = strContent.TrimEnd('；');
            }
            if (m_objCurrentRecordContent.m_strXZJB_VCHR != "0000000")
            {
                if (strContent != string.Empty)
                    strContent += "\n";
                strContent += "心脏疾病：";
                if (m_objCurrentRecordContent.m_strXZJB_VCHR[0] == '1')
                    strContent += "未发现；";
                if (m_objCurrentRecordContent.m_strXZJB_VCHR[1] == '1')
                    strContent += "心肌梗死；";
                if (m_objCurrentRecordContent.m_strXZJB_VCHR[2] == '1')
                    strContent += "心绞痛；";
                if (m_objCurrentRecordContent.m_strXZJB_VCHR[3] == '1')
                    strContent += "冠状动脉血运重建；";
                if (m_objCurrentRecordContent.m_strXZJB_VCHR[4] == '1')
                    strContent += "充血性心力衰竭；";
                // This label begins with a space, so it prints with a gap after the previous
                // semicolon.
                if (m_objCurrentRecordContent.m_strXZJB_VCHR[5] == '1')
                    strContent += " 心前区疼痛；";
                if (m_objCurrentRecordContent.m_strXZJB_VCHR[6] == '1')
                {
                    strContent += m_objCurrentRecordContent.m_strXZJBQT_VCHR;
                }
                strContent = strContent.TrimEnd('；');
            }
            if (m_objCurrentRecordContent.m_strXGJB_VCHR != "0000")
            {
                if (strContent != string.Empty)
                    strContent += "\n";
                strContent += "血管疾病：";
                if (m_objCurrentRecordContent.m_strXGJB_VCHR[0] == '1')
                    strContent += "未发现；";
                if (m_objCurrentRecordContent.m_strXGJB_VCHR[1] == '1')
                    strContent += "夹层动脉瘤；";
                if (m_objCurrentRecordContent.m_strXGJB_VCHR[2] == '1')
                    strContent += "动脉闭塞性疾病；";
                if (m_objCurrentRecordContent.m_strXGJB_VCHR[3] == '1')
                {
                    strContent += m_objCurrentRecordContent.m_strXGJBQT_VCHR;
                }
                strContent = strContent.TrimEnd('；');
            }
            if (m_objCurrentRecordContent.m_strYBJB_VCHR != "00000")
            {
                if (strContent != string.Empty)
                    strContent += "\n";
                strContent += "眼部疾病：";
                if (m_objCurrentRecordContent.m_strYBJB_VCHR[0] == '1')
                    strContent += "未发现；";
                if (m_objCurrentRecordContent.m_strYBJB_VCHR[1] == '1')
                    strContent += "视网膜出血或渗出；";
                if (m_objCurrentRecordContent.m_strYBJB_VCHR[2] == '1')
                    strContent += "视乳头水肿；";
                if (m_objCurrentRecordContent.m_strYBJB_VCHR[3] == '1')
                    strContent += "白内障；";
                if (m_objCurrentRecordContent.m_strYBJB_VCHR[4] == '1')
                {
                    strContent += m_objCurrentRecordContent.m_strYBJBQT_VCHR;
                }
                strContent = strContent.TrimEnd('；');
            }
            if (m_objCurrentRecordContent.m_intSJXTJB_INT != 0)
            {
                if (strContent != string.Empty)
                    strContent += "\n";
                // Neurological and other-system diseases: 1 prints 未发现. Otherwise empty text
                // prints 有 and any other text prints itself. The comparison is with string.Empty,
                // so null text joins as nothing and only the label appears.
                strContent += "神经系统疾病：" + (m_objCurrentRecordContent.m_intSJXTJB_INT == 1 ? "未发现" : m_objCurrentRecordContent.m_strSJXTJB_VCHR == string.Empty ? "有" : m_objCurrentRecordContent.m_strSJXTJB_VCHR);
            }
            if (m_objCurrentRecordContent.m_intQTXTJB_INT != 0)
            {
                if (strContent != string.Empty)
                    strContent += "\n";
                strContent += "其他系统疾病：" + (m_objCurrentRecordContent.m_intQTXTJB_INT == 1 ? "未发现" : m_objCurrentRecordContent.m_strQTXTJB_VCHR == string.Empty ? "有" : m_objCurrentRecordContent.m_strQTXTJB_VCHR);
            }
            // With no problem recorded at all, the section prints 无.
            if (strContent == string.Empty)
                strContent = "无";
            objArr = new object[6];
            objArr[0] = strContent;
            objArr[1] = "现存主要健康问题：";
            objArr[2] = 50;
            objArr[3] = 60;
            objArr[4] = 727;
            objArr[5] = 1;
            m_objPrintContentArr[7].m_ObjPrintLineInfo = objArr;
            #endregion

            #region 住院史
            strContent = string.Empty;
            // Hospital stays: a null list prints 无, and an empty list gives an empty section. Each
            // entry spans three lines (dates, reason, then facility and record number), with a
            // break between entries but none after the last.
            if (m_lstInhjalririaHistory != null)
            {
                if (m_lstInhjalririaHistory.Count > 0)
                {
                    for (int i = 0; i < m_lstInhjalririaHistory.Count; i++)
                    {
                        // i + 1 is added as a number before the string joins it, so the first
                        // entry starts 1入院日期：, with no 、 unlike the other lists. Dates use
                        // DateTime.ToString() and follow the current culture's format.
                        strContent += i + 1 + "入院日期：" + m_lstInhjalririaHistory[i].m_dtmINHJALRIRIADATE_DAT.ToString() + "   ";
                        strContent += "出院日期：" + m_lstInhjalririaHistory[i].m_dtmOUTHJALRIRIADATE_DAT.ToString() + "\n";
                        strContent += "原因：" + m_lstInhjalririaHistory[i].m_strREASON_VCHR + "\n";
                        strContent += "医疗机构名称：" + m_lstInhjalririaHistory[i].m_strHJALRIRIANAME_VCHR + "   ";
                        strContent += "病案号：" + m_lstInhjalririaHistory[i].m_strINPATIENTID_VCHR;
                        if (i < m_lstInhjalririaHistory.Count - 1)
                        {
                            strContent += "\n";
                        }
                    }
                }
            }
            else
            {
                strContent += "无";
            }
            objArr = new object[6];
            objArr[0] = strContent;
            objArr[1] = "住院史：";
            objArr[2] = 50;
            // History sections use a wider indent: text at x 90 and 697 wide, still ending at 787.
            objArr[3] = 90;
            objArr[4] = 697;
            objArr[5] = 1;
            m_objPrintContentArr[13].m_ObjPrintLineInfo = objArr;
            #endregion

            #region 家庭病床史
            strContent = string.Empty;
            if (m_lstFamilyBedHistory != null)
            {
                if (m_lstFamilyBedHistory.Count > 0)
                {
                    for (int i = 0; i < m_lstFamilyBedHistory.Count; i++)
                    {
                        // Home-bed entries follow the same three-line pattern, with bed creation
                        // and removal dates.
                        strContent += i + 1 + "、建床日期：" + m_lstFamilyBedHistory[i].m_dtmCREATEBEDDATE_DAT.ToString() + "   ";
                        strContent += "撤床日期：" + m_lstFamilyBedHistory[i].m_dtmDELETEBEDDATE_DAT.ToString() + "\n";
                        strContent += "原因：" + m_lstFamilyBedHistory[i].m_strREASON_VCHR + "\n";
                        strContent += "医疗机构名称：" + m_lstFamilyBedHistory[i].m_strHJALRIRIANAME_VCHR + "   ";
                        strContent += "病案号：" + m_lstFamilyBedHistory[i].m_strINPATIENTID_VCHR;
                        if (i < m_lstFamilyBedHistory.Count - 1)
                        {
                            strContent += "\n";
                        }
                    }
                }
            }
            else
            {
                strContent += "无";
            }
            objArr = new object[6];
            objArr[0] = strContent;
            objArr[1] = "家庭病床史：";
            objArr[2] = 50;
            objArr[3] = 90;
            objArr[4] = 697;
            objArr[5] = 1;
            m_objPrintContentArr[14].m_ObjPrintLineInfo = objArr;
            #endregion

            #region 主要用药情况
            strContent = string.Empty;
            if (m_lstMainUseMedicine != null)
            {
                if (m_lstMainUseMedicine.Count > 0)
                {
                    for (int i = 0; i < m_lstMainUseMedicine.Count; i++)
                    {
                        strContent += i + 1 + "、药物名称：" + m_lstMainUseMedicine[i].m_strMEDICATION_VCHR + "   ";
                        strContent += "用法：" + m_lstMainUseMedicine[i].m_strUSAGE_VCHR + "\n";
                        strContent += "用量：" + m_lstMainUseMedicine[i].m_strDOSAGE_VCHR + "       ";
                        strContent += "用药时间：" + m_lstMainUseMedicine[i].m_strTIME_VCHR + "       ";
                        strContent += "药物依从性：";

                        // Compliance passes through only for the exact strings 规律, 间断 and 不服药.
                        // Anything else, null included, prints 未知.
                        if (m_lstMainUseMedicine[i].m_strCOMPLIANCE_VCHR == "规律")
                        {
                            strContent += "规律";
                        }
                        else if (m_lstMainUseMedicine[i].m_strCOMPLIANCE_VCHR == "间断")
                        {
                            strContent += "间断";
                        }
                        else if (m_lstMainUseMedicine[i].m_strCOMPLIANCE_VCHR == "不服药")
                        {
                            strContent += "不服药";
                        }
                        else
                        {
                            strContent += "未知";
                        }
                        if (i < m_lstMainUseMedicine.Count - 1)
                        {
                            strContent += "\n";
                        }
                    }
                }
            }
            else
            {
                strContent += "无";
            }
            objArr = new object[6];
            objArr[0] = strContent;
            objArr[1] = "主要用药情况：";
            objArr[2] = 50;
            objArr[3] = 90;
            objArr[4] = 697;
            objArr[5] = 1;
            m_objPrintContentArr[15].m_ObjPrintLineInfo = objArr;
            #endregion

            #region 非免疫规划预防接种史
            strContent = string.Empty;
            if (m_lstUnLayOutVaccinate != null)
            {
                if (m_lstUnLayOutVaccinate.Count > 0)
                {
                    for (int i = 0; i < m_lstUnLayOutVaccinate.Count; i++)
                    {
                        // Vaccination entries take two lines each: name and date first, then the
                        // facility followed by three spaces.
                        strContent += i + 1 + "、名称：" + m_lstUnLayOutVaccinate[i].m_strNAME_VCHR + "   ";
                        strContent += "接种日期：" + m_lstUnLayOutVaccinate[i].m_dtmDATE_DAT.ToString() + "\n";
                        strContent += "接种医疗机构名称：" + m_lstUnLayOutVaccinate[i].m_strHJALRIRIANAME_VCHR + "   ";
                        if (i < m_lstUnLayOutVaccinate.Count - 1)
                        {
                            strContent += "\n";
                        }
                    }
                }
            }
            else
            {
                strContent += "无";
            }
            objArr = new object[6];
            objArr[0] = strContent;
            objArr[1] = "非免疫规划预防接种史：";
            objArr[2] = 50;
            objArr[3] = 90;
            objArr[4] = 697;
            objArr[5] = 1;
            m_objPrintContentArr[16].m_ObjPrintLineInfo = objArr;
            #endregion

            #region 健康评价 行
            strContent = string.Empty;
            // Health evaluation: 0 prints 无 and 1 prints 体检无异常. Other values list up to four
            // abnormalities on separate lines, or print 有异常 when all four texts are empty.
            if (m_objCurrentRecordContent.m_intJKPJ_INT != 0)
            {
                if(m_objCurrentRecordContent.m_intJKPJ_INT == 1)
                    strContent += "体检无异常";
                else
                {
                    if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strYC1_VCHR))
                    {
                        if (strContent != string.Empty)
                            strContent += "\n";
                        strContent += "异常一：" + m_objCurrentRecordContent.m_strYC1_VCHR;
                    }
                    if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strYC2_VCHR))
                    {
                        if (strContent != string.Empty)
                            strContent += "\n";
                        strContent += "异常二：" + m_objCurrentRecordContent.m_strYC2_VCHR;
                    }
                    if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strYC3_VCHR))
                    {
                        if (strContent != string.Empty)
                            strContent += "\n";
                        strContent += "异常三：" + m_objCurrentRecordContent.m_strYC3_VCHR;
                    }
                    if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strYC4_VCHR))
                    {
                        if (strContent != string.Empty)
                            strContent += "\n";
                        strContent += "异常四：" + m_objCurrentRecordContent.m_strYC4_VCHR;
                    }
                    if (strContent==string.Empty)
                        strContent = "有异常";
                } 
            }
            else
                strContent = "无";
            // objArr here is the vaccination array; section 16's setter has already read its
            // values.
            objArr[0] = strContent;
            objArr[1] = "健康评价：";
            objArr[2] = 50;
            objArr[3] = 60;
            objArr[4] = 727;
            objArr[5] = 1;
            m_objPrintContentArr[8].m_ObjPrintLineInfo = objArr;
            #endregion

            #region 健康指导 行
            strContent = string.Empty;
            // Guidance is four flags, and the all-zero value prints 无. Only positions 0 to 3 are
            // read.
            if (m_objCurrentRecordContent.m_strJKZD_VCHR != "0000")
            {
                if (m_objCurrentRecordContent.m_strJKZD_VCHR[0] == '1')
                    strContent += "定期随访；";
                if (m_objCurrentRecordContent.m_strJKZD_VCHR[1] == '1')
                    strContent += "纳入慢性病患者健康管理；";
                if (m_objCurrentRecordContent.m_strJKZD_VCHR[2] == '1')
                    strContent += "建议复查；";
                if (m_objCurrentRecordContent.m_strJKZD_VCHR[3] == '1')
                    strContent += "建议转诊";
                strContent = strContent.TrimEnd('；');
            }
            else
                strContent = "无";
            objArr[0] = strContent;
            objArr[1] = "健康指导：";
            objArr[2] = 50;
            objArr[3] = 60;
            objArr[4] = 727;
            objArr[5] = 1;
            m_objPrintContentArr[9].m_ObjPrintLineInfo = objArr;
            #endregion

            #region 危险因素控制 行
            strContent = string.Empty;
            // Risk control is seven flags. Flag 4 adds the weight target when present, flag 5
            // prints the vaccine text as stored, and flag 6 prints 其他 with its text.
            if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR != "0000000")
            {
                if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR[0] == '1')
                    strContent += "戒烟；";
                if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR[1] == '1')
                    strContent += "健康饮酒；";
                if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR[2] == '1')
                    strContent += "饮食；";
                if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR[3] == '1')
                    strContent += "锻炼；";
                if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR[4] == '1')
                {
                    strContent += "减体重";
                    if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strJTZMB_VCHR))
                        strContent += "，目标" + m_objCurrentRecordContent.m_strJTZMB_VCHR + "；";
                    else
                        strContent += "；";
                }
                if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR[5] == '1')
                    strContent += "建议疫苗接种：" + m_objCurrentRecordContent.m_strJYJZYM_VCHR + "；";
                if (m_objCurrentRecordContent.m_strWXYSKZ_VCHR[6] == '1')
                {
                    strContent += "其他：" + m_objCurrentRecordContent.m_strWXYSKZQT_VCHR;
                }
                strContent = strContent.TrimEnd('；');
            }
            else
                strContent = "无";
            objArr[0] = strContent;
            objArr[1] = "危险因素控制：";
            objArr[2] = 50;
            objArr[3] = 60;
            objArr[4] = 727;
            objArr[5] = 1;
            m_objPrintContentArr[10].m_ObjPrintLineInfo = objArr;
            #endregion
            #region 责任医生
            // Doctor and date use a last-slot value of 0, so the text sits on the title's row:
            // title at x 540, text at x 615, width 200. They are the last two sections printed,
            // after the evaluation group.
            objArr[0] = m_objCurrentRecordContent.m_strCREATEDOCTORNAME_VCHR;
            objArr[1] = "责任医生：";
            objArr[2] = 540;
            objArr[3] = 615;
            objArr[4] = 200;
            objArr[5] = 0;
            m_objPrintContentArr[11].m_ObjPrintLineInfo = objArr;
            #endregion
            #region 检查日期
            // The check-up date is formatted as year 年, two-digit month 月, two-digit day 日, unlike
            // the culture-formatted history dates.
            objArr[0] = m_objCurrentRecordContent.m_dtmCHECKUPDATE_DAT.ToString("yyyy年MM月dd日");
            objArr[1] = "检查日期：";
            objArr[2] = 540;
            objArr[3] = 615;
            objArr[4] = 200;
            objArr[5] = 0;
            m_objPrintContentArr[12].m_ObjPrintLineInfo = objArr;
            #endregion
        }

        /// <summary>
        /// One printable section: a bold title plus text handed to a rich-text line tool. Each call
        /// of m_mthPrintNextLine draws the title on the first call and at most one text line. It
        /// then reports through m_blnHaveMoreLine whether another call is needed.
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            /// <summary>
            /// Line tool built with black and its own SimSun 10.5 font. It is asked through
            /// m_BlnHaveNextLine whether text remains, and restarted by m_mthReset.
            /// </summary>
            private Base.Control.clsPrintRichTextContext m_objPrintLineTool;
            /// <summary>
            /// True until the title has been drawn; m_mthReset sets it back so a reprint draws the
            /// title again.
            /// </summary>
            private bool m_blnIsFirstPrint = true;

            private string m_strTitle;
            private int m_intTitlePosX;

            private int m_intContentPosX;
            private int m_intContentWidth;
            /// <summary>
            /// 1 puts the text one row below the title; any other value keeps it on the title's
            /// row. It stays 1 until the setter runs.
            /// </summary>
            private int m_intContentAtNextLine = 1;

            public clsPrintContent()
            {
                m_objPrintLineTool = new jalmeDor.Base.Control.clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("SimSun", 10.5f));
            }

            /// <summary>
            /// Trace for a one-line section starting at y 105 with next-row layout: title at 105, y
            /// moves to 130, text line at 130, y moves to 155, no more lines. p_fntNormalText is
            /// not used; drawing uses the tool's font and a bold title font.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (m_blnIsFirstPrint)
                {
                    // A new bold font is created on each first call of a section, including after
                    // every reset.
                    Font tFont = new Font("SimSun", 10.5f, FontStyle.Bold);
                    p_objGrp.DrawString(this.m_strTitle, tFont, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;
                    if (m_intContentAtNextLine == 1)
                        p_intPosY = p_intPosY + (int)clsCheckUpRecordPrintTool.enmRectangleInfo.RowStep;

                    // A section with no text gets an extra blank row under its title. Example:
                    // title at 105, y ends at 155.
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY = p_intPosY + (int)clsCheckUpRecordPrintTool.enmRectangleInfo.RowStep;
                }
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + (int)clsCheckUpRecordPrintTool.enmRectangleInfo.RowStep;
                }

                // Sets the inherited flag that reports whether this section needs further calls
                // before the next section can start.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    this.m_blnHaveMoreLine = true;
                else
                {
                    this.m_blnHaveMoreLine = false;
                    // After the last line of the risk-control section, one extra row separates it
                    // from the doctor and date rows that follow.
                    if (m_strTitle.Contains("危险因素控制"))
                        p_intPosY = p_intPosY + (int)clsCheckUpRecordPrintTool.enmRectangleInfo.RowStep;
                }
            }
            /// <summary>
            /// Restores the section so it prints again from its title with the same text, without
            /// running the setter again.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                m_objPrintLineTool.m_mthRestartPrint();
            }

            /// <summary>
            /// 内容打印信息
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    // A null value is ignored and the previous layout is kept. Slots are read
                    // through ToString and int.Parse, so slots 2 to 5 must hold values whose text
                    // is a whole number, or FormatException is thrown.
                    if (value != null)
                    {
                        object[] objArr = (object[])value;
                        m_strTitle = objArr[1].ToString();
                        m_intTitlePosX = int.Parse(objArr[2].ToString());
                        m_intContentPosX = int.Parse(objArr[3].ToString());
                        m_intContentWidth = int.Parse(objArr[4].ToString());
                        m_intContentAtNextLine = int.Parse(objArr[5].ToString());
                        // Slot 0's text goes to the line tool with an empty second argument. A
                        // null slot 0, such as a missing doctor name, throws on ToString.
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(objArr[0].ToString(), "");
                    }
                }
            }
        }
    }
}
