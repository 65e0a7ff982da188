/*
 * Lays out and draws a two-page resident health-record card with System.Drawing through the
 * infPrintTool calls. A caller first creates the fonts, pen and brush, then passes in the resident
 * record and its allergy and chronic-disease lists through m_mthSetPrintInfo. The print-page
 * callback then alternates between two pages. Page one holds identity, record number, blood types,
 * chronic diseases and allergies; page two holds address, contacts, institution and doctor. The
 * alternation rests on two shared counters that m_mthBeginPrint and m_mthEndPrint reset. Because
 * the drawing methods read the fields directly, initialisation and data must come before printing,
 * and m_mthDisposePrintTools comes last.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// Every position is a hard-coded coordinate in the page Graphics units. The layout is built
    /// around a table frame that runs from x 40 to x 787 (40 + 747), with rows 30 high.
    /// </summary>
    public class clsInhabitantEHRInfoPrintTool : infPrintTool
    {
        /// <summary>
        /// Collects the card geometry that the drawing code writes as literals: left edge 40, width
        /// 747 (so right edge 787), and rows 30 high. TopY 30 is where the title is drawn, and
        /// Height 30 + 170 = 200 equals the frame rectangle height on both pages.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 30,
            LeftX = 40,
            RightX = 40 + 747,
            RowStep = 30,
            Width = 747,
            Height = 30 + 170
        }

        #region 内部变量
        /// <summary>
        /// These GDI objects are created in m_mthInitPrintTool and released in
        /// m_mthDisposePrintTools. They stay null until the first has run, so drawing before
        /// initialisation throws.
        /// </summary>
        private Font m_fotTitleFont;
        private Font m_fotSubTitleFont;
        private Font m_fotContentFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;

        /// <summary>
        /// The resident whose card is drawn. Every drawing step dereferences it without a null
        /// check, so it must be set through m_mthSetPrintInfo before printing.
        /// </summary>
        clsInhabitantRecord_VO m_objCurrentInhabitantVO = null;
        List<clsAllergicRecord_VO> m_lstGMS = null;//过敏史

        /// <summary>
        /// Chronic-disease records that drive the tick boxes and the other-diseases text. When the
        /// list is null or empty, page one ticks the none box instead.
        /// </summary>
        private List<clsChroniceMain_VO> m_chroniceMain=null;
        private List<clsMemberMedical_VO> m_lstJBS = null;//患病史

        /// <summary>
        /// m_intPage is 1 when the next callback should draw page one and 2 when it should draw
        /// page two. m_intPrintType stays 1 until the first page two of a job is drawn; after that
        /// it is 2, and later page twos wait for a prompt.
        /// </summary>
        int m_intPage = 1;
        int m_intPrintType = 1;
        #endregion


        #region 初始化
        /// <summary>
        /// 初始化打印器
        /// </summary>
        /// <param name="p_objArg">打印器可能携带的数据</param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // SimSun is requested by name. If it is not installed, GDI+ substitutes another
            // family, and the fixed tick and character offsets below may no longer line up with
            // the printed boxes.
            m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun",12, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 11.5f);
            m_GridPen = new Pen(Color.Black,1);
            m_slbBrush = new SolidBrush(Color.Black);
        }

        /// <summary>
        /// 设置打印所需的数据
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, List<clsAllergicRecord_VO> p_lstGMS, List<clsChroniceMain_VO> p_lstMB, List<clsMemberMedical_VO> p_lstJBS)
        {
            // Keeps references to the caller's objects rather than copies, so changes made to
            // those lists before the print callbacks run show up on the card.
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_lstGMS = p_lstGMS;
            m_chroniceMain = p_lstMB;
            m_lstJBS = p_lstJBS;
        }

        /// <summary>
        /// Shorter overload: the content must be an allergy list or null, or the cast throws
        /// InvalidCastException. The chronic-disease and medical-history fields keep whatever an
        /// earlier call left in them.
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objContent)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_lstGMS =(List<clsAllergicRecord_VO>)p_objContent;
        }
        public void m_mthSetPrintContent(object p_objContent)
        {
        }

        public void m_mthInitPrintContent()
        {
            // Only warns; nothing is stored or thrown. The drawing methods still read the
            // resident's fields directly, so the caller has to avoid printing when no resident is
            // set.
            if (m_objCurrentInhabitantVO == null)
            {
                MessageBox.Show("居民尚未初始化。", "提示", MessageBoxButtons.OK);
                return;
            }
        }

        /// <summary>
        /// 获得当前打印器的打印信息
        /// </summary>
        /// <returns>当前打印器的打印信息</returns>
        public object m_objGetPrintInfo()
        {
            return null;
        }
        #endregion

        #region 释放
        /// <summary>
        /// 释放打印器
        /// </summary>
        /// <param name="p_objArg">打印器可能携带的数据</param>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Assumes m_mthInitPrintTool has run: any of these fields still being null throws
            // NullReferenceException here. Drawing after this call would use the disposed objects.
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }
        #endregion


        #region 打印实现
        /// <summary>
        /// 打印初始化
        /// </summary>
        /// <param name="p_objPrintArg">系统打印器附带参数</param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            // Resets the alternation so that each job starts on page one and draws its first page
            // two without the prompt.
            m_intPage = 1;
            m_intPrintType = 1;
        }

        /// <summary>
        /// 打印一页
        /// </summary>
        /// <param name="p_objPrintArg">系统打印器附带参数</param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // Alternates on each callback. Trace for one job: call 1 finds m_intPage 1, switches
            // it to 2 and draws page one, which sets HasMorePages. Call 2 draws page two straight
            // away because m_intPrintType is still 1, then sets m_intPage back to 1 and
            // m_intPrintType to 2.
            if (m_intPage == 1)
            {
                m_intPage = 2;
                this.m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
                
            }
            else
            {
                // Only the first page two of a job is drawn directly. Later ones, reached if the
                // job keeps requesting pages without m_mthBeginPrint, first show a modal message
                // asking for the page to be turned.
                if (m_intPrintType == 1)
                {
                    //换页打印
                    this.m_mthPrintPageSub2((PrintPageEventArgs)p_objPrintArg);
                }
                else
                {
                    // The box has only an OK button, so it returns OK when dismissed and page two
                    // is then drawn.
                    if (MessageBox.Show("请翻页！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                        this.m_mthPrintPageSub2((PrintPageEventArgs)p_objPrintArg);
                }
                // Runs after either branch, so the next callback starts page one again. Every
                // later page two gets the prompt until the counters are reset.
                m_intPage = 1;
                m_intPrintType = 2;
            }
            
                
        }

        /// <summary>
        /// 打印结束
        /// </summary>
        /// <param name="p_objPrintArg">系统打印器附带参数</param>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            // Resets the same state as m_mthBeginPrint, so a job that stops after page one does
            // not make the next job begin on page two.
            m_intPage = 1;
            m_intPrintType = 1;           
        }
        #endregion

        #region 打印过程 私有方法
        private void m_mthPrintPageSub(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Draws page one: the title, then a 747 × 200 frame starting at y 60. Rows are built
            // by moving intTopY down 30 at a time and drawing lines and text cells at fixed x
            // positions. One RectangleF and one StringFormat are reused for every cell, so each
            // step changes only some members and inherits the rest, including a Height that later
            // grows to 100.
            int intTopY = 30;
            SizeF f = e.Graphics.MeasureString("居民健康档案信息卡", m_fotTitleFont);
            // Centres the title over the frame: 373 is about half of 747, so the text midpoint
            // lands near 40 + 373 = 413. Example: a measured width of 200 gives intLeftX 273, and
            // the title is drawn from 313 to 513.
            int intLeftX = (int)(373 - f.Width / 2);
            e.Graphics.DrawString("居民健康档案信息卡", m_fotTitleFont, m_slbBrush, 40 + intLeftX, intTopY);
            intTopY += 30;

            e.Graphics.DrawRectangle(m_GridPen, new Rectangle(40, intTopY, 747, 200));
            RectangleF ref_rctfDraw = new RectangleF();
            ref_rctfDraw.X = 40;
            ref_rctfDraw.Y = intTopY;
            ref_rctfDraw.Width = 100;
            ref_rctfDraw.Height = 30;

            // Centred both ways, so each text is centred inside its rectangle rather than starting
            // at X. The tick positions below depend on this.
            StringFormat strfmtDraw = new StringFormat();
            strfmtDraw.Alignment = StringAlignment.Center;
            strfmtDraw.LineAlignment = StringAlignment.Center;
            string strContent = string.Empty;

            // First-row cells: label 40–140, name 140–260, sex label 260–320, sex 320–380,
            // birth-date label 380–480, and the date across the remaining 480–787.
            e.Graphics.DrawString("姓  名", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            e.Graphics.DrawLine(m_GridPen, 140, intTopY, 140, intTopY + 30);
            ref_rctfDraw.X = 140;
            ref_rctfDraw.Width = 120;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            e.Graphics.DrawLine(m_GridPen, 260, intTopY, 260, intTopY + 30);
            ref_rctfDraw.X = 260;
            ref_rctfDraw.Width = 60;
            e.Graphics.DrawString("性别", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            e.Graphics.DrawLine(m_GridPen, 320, intTopY, 320, intTopY + 30);
            ref_rctfDraw.X = 320;
            ref_rctfDraw.Width = 60;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strSEX_VCHR, m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            e.Graphics.DrawLine(m_GridPen, 380, intTopY, 380, intTopY + 30);
            ref_rctfDraw.X = 380;
            ref_rctfDraw.Width = 100;
            e.Graphics.DrawString("出生日期", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            e.Graphics.DrawLine(m_GridPen, 480, intTopY, 480, intTopY + 30);
            ref_rctfDraw.X = 480;
            ref_rctfDraw.Width = 307;
            // The date is written as year, month and day with the Chinese unit characters, with
            // month and day zero-padded to two digits.
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);

            intTopY += 30;
            e.Graphics.DrawLine(m_GridPen, 40, intTopY, 40 + 747, intTopY);
            ref_rctfDraw.X = 40;
            ref_rctfDraw.Width = 340;
            ref_rctfDraw.Y = intTopY;
            e.Graphics.DrawString("健康档案编号", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            e.Graphics.DrawLine(m_GridPen, 380, intTopY, 380, intTopY + 30);
            // The value rectangle starts at 320 although the divider is at 380. With width 467 it
            // ends at 787, so the box template is centred at 553.5.
            ref_rctfDraw.X = 320;
            ref_rctfDraw.Width = 467;
            // Only codes of exactly 16 or 17 characters are printed; any other length leaves the
            // cell blank, and a null code throws on Length. In both cases characters 0 to 8 are
            // not printed, only the tail that fills the boxes.
            if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 16)
            {
                // The template is drawn first, then each character goes in a 30-wide cell one
                // pixel higher so that, centred there, it sits on a box. For example, X 486
                // centres character 9 at 501. The jump from 502 to 526 skips the hyphen, so
                // characters 9–10 fill the two boxes before it and 11–15 fill the five after it.
                e.Graphics.DrawString("□□-□□□□□", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);

                ref_rctfDraw.Y = intTopY - 1;
                ref_rctfDraw.Width = 30;

                ref_rctfDraw.X = 486;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[9].ToString(), m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
                ref_rctfDraw.X = 502;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[10].ToString(), m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
                ref_rctfDraw.X = 526;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[11].ToString(), m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
                ref_rctfDraw.X = 542;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[12].ToString(), m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
                ref_rctfDraw.X = 558;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[13].ToString(), m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
                ref_rctfDraw.X = 573;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[14].ToString(), m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
                ref_rctfDraw.X = 589;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[15].ToString(), m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            }
            else if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 17)
            {
                // Same scheme with three leading boxes: characters 9–11 sit before the hyphen at X
                // 479, 495 and 510. The jump to 535 skips the hyphen, and characters 12–16 fill
                // the last five boxes.
                e.Graphics.DrawString("□□□-□□□□□", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);

                ref_rctfDraw.Y = intTopY - 1;
                ref_rctfDraw.Width = 30;

                ref_rctfDraw.X = 479;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[9].ToString(), m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
                ref_rctfDraw.X = 495;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[10].ToString(), m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
                ref_rctfDraw.X = 510;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[11].ToString(), m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
                ref_rctfDraw.X = 535;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[12].ToString(), m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
                ref_rctfDraw.X = 550;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[13].ToString(), m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
                ref_rctfDraw.X = 566;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[14].ToString(), m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
                ref_rctfDraw.X = 582;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[15].ToString(), m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
                ref_rctfDraw.X = 598;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[16].ToString(), m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            }
            strContent = string.Empty;
            intTopY += 30;
            e.Graphics.DrawLine(m_GridPen, 40, intTopY, 40 + 747, intTopY);
            ref_rctfDraw.X = 40;
            ref_rctfDraw.Width = 100;
            ref_rctfDraw.Y = intTopY;
            
            // Blood-type row: ABO label 40–140, ABO options 140–380, RH label 380–480, RH options
            // 480–787.
            e.Graphics.DrawString("ABO血型", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            e.Graphics.DrawLine(m_GridPen, 140, intTopY, 140, intTopY + 30);
            ref_rctfDraw.X = 140;
            ref_rctfDraw.Width = 240;
            e.Graphics.DrawString("□ A  □ B  □ O  □ AB", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);

            // Ticks need an exact string match, so any other value, null included, leaves all four
            // boxes empty. The rectangle is still 240 wide, so each tick centres at X + 120: 52
            // gives 172, 101 gives 221, 150 gives 270 and 200 gives 320.
            if (m_objCurrentInhabitantVO.m_strBLOODTYPE_VCHR == "A型")
            {
                ref_rctfDraw.X = 52;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            }
            if (m_objCurrentInhabitantVO.m_strBLOODTYPE_VCHR == "B型")
            {
                ref_rctfDraw.X = 101;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            }
            if (m_objCurrentInhabitantVO.m_strBLOODTYPE_VCHR == "O型")
            {
                ref_rctfDraw.X = 150;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            }
            if (m_objCurrentInhabitantVO.m_strBLOODTYPE_VCHR == "AB型")
            {
                ref_rctfDraw.X = 200;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            }
            e.Graphics.DrawLine(m_GridPen, 380, intTopY, 380, intTopY + 30);
            ref_rctfDraw.X = 380;
            ref_rctfDraw.Width = 100;
            e.Graphics.DrawString("RH血型", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            e.Graphics.DrawLine(m_GridPen, 480, intTopY, 480, intTopY + 30);
            ref_rctfDraw.X = 480;
            ref_rctfDraw.Width = 307;
            e.Graphics.DrawString("□ Rh 阴性 □ Rh 阳性 □ 不详", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);

            // Width is now 307, so ticks centre at X + 153.5, which gives 520.5, 611.5 and 702.5.
            // '是' ticks the first box (Rh 阴性), '否' the second (Rh 阳性) and '不详' the third; any
            // other value ticks nothing.
            if (m_objCurrentInhabitantVO.m_strRHFEMININE_VCHR == "是")
            {
                ref_rctfDraw.X = 367;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            }
            if (m_objCurrentInhabitantVO.m_strRHFEMININE_VCHR == "否")
            {
                ref_rctfDraw.X = 458;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            }
            if (m_objCurrentInhabitantVO.m_strRHFEMININE_VCHR == "不详")
            {
                ref_rctfDraw.X = 549;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            }

            strContent = string.Empty;
            // Starts the chronic-disease block. The text rectangle is lifted 30 above the line and
            // made 100 high. The leading line breaks in the strings then push them down within
            // that vertically centred area.
            intTopY += 30;
            e.Graphics.DrawLine(m_GridPen, 40, intTopY, 40 + 747, intTopY);
            ref_rctfDraw.X = 40;
            ref_rctfDraw.Width = 727;
            ref_rctfDraw.Y = intTopY - 30;
            ref_rctfDraw.Height = 100;

            // With width 727 the horizontal centre is X + 363.5, so negative X values move centred
            // text left of the middle. Here -248 centres the heading at 115.5, -10 centres the
            // options at 353.5, and -117 centres the other-diseases line at 246.5.
            ref_rctfDraw.X = -248;
            e.Graphics.DrawString("慢性病患病情况：", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            ref_rctfDraw.X = -10;
            e.Graphics.DrawString("\n\n\n□ 无     □ 高血压     □ 糖尿病      □ 脑卒中     □ 冠心病     □ 哮喘\n", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);

            ref_rctfDraw.X = -117;
            ref_rctfDraw.Y = intTopY - 10;
            e.Graphics.DrawString("\n\n\n□ 其他疾病_____________________________________", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);

            // Each record ticks at most one box. The else-if chain stops at the first of the five
            // named diseases its text contains. A record containing none of them ticks the other
            // box only when its related-disease text is filled. Records with a null m_strChronice
            // tick nothing but still add their related-disease text below.
            if (m_chroniceMain != null && m_chroniceMain.Count > 0)
            {
                for (int i = 0; i < m_chroniceMain.Count; i++)
                {
                    if (m_chroniceMain[i].m_strChronice != null)
                    {
                        if (m_chroniceMain[i].m_strChronice.Contains("高血压"))
                        {
                            ref_rctfDraw.X = -222;
                            ref_rctfDraw.Y = intTopY - 4;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
                        }
                        else if (m_chroniceMain[i].m_strChronice.Contains("糖尿病"))
                        {
                            ref_rctfDraw.Y = intTopY - 4;
                            ref_rctfDraw.X = -108;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
                        }
                        else if (m_chroniceMain[i].m_strChronice.Contains("脑卒中"))
                        {
                            ref_rctfDraw.X = 30;
                            ref_rctfDraw.Y = intTopY - 4;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
                        }
                        else if (m_chroniceMain[i].m_strChronice.Contains("冠心病"))
                        {
                            ref_rctfDraw.X = 160;
                            ref_rctfDraw.Y = intTopY - 4;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
                        }
                        else if (m_chroniceMain[i].m_strChronice.Contains("哮喘"))
                        {
                            ref_rctfDraw.X = 245;
                            ref_rctfDraw.Y = intTopY - 4;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
                        }
                        else if (!string.IsNullOrEmpty(m_chroniceMain[i].m_strRelateDIsease_vchr))
                        {
                            // Uses the same X as the none tick but sits 21 lower, which moves the
                            // tick from the options line to the other-diseases line.
                            ref_rctfDraw.X = -308;
                            ref_rctfDraw.Y = intTopY + 17;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
                        }
                    }
                }

                // Puts the joined text on the other-diseases line, centred at 40 + 363.5 = 403.5
                // over the underscores.
                ref_rctfDraw.Y = intTopY + 18;
                ref_rctfDraw.X = 40;
                // The records' related disease texts are joined and drawn once into the centred
                // rectangle on the "other diseases" line.
                strContent = string.Empty;
                for (int i = 0; i < m_chroniceMain.Count; i++)
                    strContent = strContent + m_chroniceMain[i].m_strRelateDIsease_vchr + "  ";
                // A null related-disease value adds only the two-space separator.
                e.Graphics.DrawString(strContent, m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            }
            else
            {
                // No records: only the none box is ticked, and no other-diseases text is drawn.
                ref_rctfDraw.X = -308;
                ref_rctfDraw.Y = intTopY - 4;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            }

            // The chronic block is 80 high, so the allergy line falls at 230, and the allergy row
            // runs to the frame bottom at 260.
            intTopY += 80;
            e.Graphics.DrawLine(m_GridPen, 40, intTopY, 40 + 747, intTopY);
            ref_rctfDraw.X = 40;
            ref_rctfDraw.Width = 100;
            // The rectangle is still 100 high and lifted 30 above the line, so its centred label
            // lands in the 230–260 row.
            ref_rctfDraw.Y = intTopY-30;
            strfmtDraw.Alignment = StringAlignment.Center;
            e.Graphics.DrawString("过敏史", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            e.Graphics.DrawLine(m_GridPen, 140, intTopY, 140, intTopY + 30);
            // From here on the alignment is Near, so allergy text starts at its X instead of being
            // centred; LineAlignment stays centred.
            strfmtDraw.Alignment = StringAlignment.Near;
            // Allergens are joined with two spaces and then trimmed. Example: records A and B give
            // 'A  B'. The text area runs from 150 to the frame edge at 787.
            if (m_lstGMS!=null&&m_lstGMS.Count > 0)
            {
                strContent = string.Empty;
                for (int i = 0; i < m_lstGMS.Count; i++)
                {
                    strContent = strContent + m_lstGMS[i].m_strALLERGICREMEDY_VCHR + "  ";
                }
                ref_rctfDraw.X = 150;
                ref_rctfDraw.Width = 637;
                e.Graphics.DrawString(strContent.Trim(), m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            }
            else
            {
                // The width is still 100 from the label cell, and the short no-findings text
                // starts at 160.
                ref_rctfDraw.X = 160;
                e.Graphics.DrawString("未发现", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            }
            // Tells the print system to call back for another page, which m_mthPrintPage answers
            // with page two.
            e.HasMorePages = true;
        }

        /// <summary>
        /// 打印页面第二部分
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintPageSub2(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Page two has no title. It uses the same 747 × 200 frame at y 60, split into 30-high
            // rows with columns for labels 40–180, values 180–430, second labels 430–580 and
            // second values 580–787. HasMorePages is left as the print system passed it in.
            int intTopY = 60;
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle(40, intTopY, 747, 200));
            RectangleF ref_rctfDraw = new RectangleF();
            ref_rctfDraw.X = 40;
            ref_rctfDraw.Y = intTopY;
            ref_rctfDraw.Width = 100;
            ref_rctfDraw.Height = 30;

            StringFormat strfmtDraw = new StringFormat();
            strfmtDraw.Alignment = StringAlignment.Center;
            strfmtDraw.LineAlignment = StringAlignment.Center;

            e.Graphics.DrawLine(m_GridPen, 40, intTopY, 40 + 747, intTopY);
            ref_rctfDraw.X = 40;
            ref_rctfDraw.Width = 150;
            ref_rctfDraw.Y = intTopY;
            e.Graphics.DrawString("家庭住址", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            e.Graphics.DrawLine(m_GridPen, 180, intTopY, 180, intTopY + 30);
            ref_rctfDraw.X = 180;
            ref_rctfDraw.Width = 250;
            // The door-plate text and the door-plate number are concatenated with no separator,
            // and a null part adds nothing.
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strADDRESSDOORPLATE_VCHR + m_objCurrentInhabitantVO.m_strDoorPlateNum_vchr, m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            e.Graphics.DrawLine(m_GridPen, 430, intTopY, 430, intTopY + 30);
            ref_rctfDraw.X = 430;
            ref_rctfDraw.Width = 150;
            e.Graphics.DrawString("家庭电话", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            e.Graphics.DrawLine(m_GridPen, 580, intTopY, 580, intTopY + 30);
            ref_rctfDraw.X = 580;
            ref_rctfDraw.Width = 207;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strPHONENUMBER_VCHR, m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);

            intTopY += 30;
            e.Graphics.DrawLine(m_GridPen, 40, intTopY, 40 + 747, intTopY);
            ref_rctfDraw.X = 40;
            ref_rctfDraw.Width = 150;
            ref_rctfDraw.Y = intTopY;
            e.Graphics.DrawString("紧急情况联系人", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            e.Graphics.DrawLine(m_GridPen, 180, intTopY, 180, intTopY + 30);
            ref_rctfDraw.X = 180;
            ref_rctfDraw.Width = 250;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strLINKMANNAME_VCHR, m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            e.Graphics.DrawLine(m_GridPen, 430, intTopY, 430, intTopY + 30);
            ref_rctfDraw.X = 430;
            ref_rctfDraw.Width = 150;
            e.Graphics.DrawString("联系人电话", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            e.Graphics.DrawLine(m_GridPen, 580, intTopY, 580, intTopY + 30);
            ref_rctfDraw.X = 580;
            ref_rctfDraw.Width = 207;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strLINKMANPHONENUMBER_VCHR, m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);

            intTopY += 30;
            e.Graphics.DrawLine(m_GridPen, 40, intTopY, 40 + 747, intTopY);
            ref_rctfDraw.X = 40;
            ref_rctfDraw.Width = 150;
            ref_rctfDraw.Y = intTopY;
            e.Graphics.DrawString("建档机构名称", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            e.Graphics.DrawLine(m_GridPen, 180, intTopY, 180, intTopY + 30);
            ref_rctfDraw.X = 180;
            ref_rctfDraw.Width = 250;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strCREATEUNIT_VCHR, m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            e.Graphics.DrawLine(m_GridPen, 430, intTopY, 430, intTopY + 30);
            ref_rctfDraw.X = 430;
            ref_rctfDraw.Width = 150;
            e.Graphics.DrawString("联系电话", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            e.Graphics.DrawLine(m_GridPen, 580, intTopY, 580, intTopY + 30);
            ref_rctfDraw.X = 580;
            ref_rctfDraw.Width = 207;
            // The institution's phone comes from the global hjalriria settings, not from the
            // resident record.
            string phone = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strPHONE_NUMBER_CHR;
            e.Graphics.DrawString(phone, m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            intTopY += 30;
            e.Graphics.DrawLine(m_GridPen, 40, intTopY, 40 + 747, intTopY);
            ref_rctfDraw.X = 40;
            ref_rctfDraw.Width = 150;
            ref_rctfDraw.Y = intTopY;
            e.Graphics.DrawString("责任医生或护士", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            e.Graphics.DrawLine(m_GridPen, 180, intTopY, 180, intTopY + 30);
            ref_rctfDraw.X = 180;
            ref_rctfDraw.Width = 250;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strCREATEDOCTORNAME_VCHR, m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            e.Graphics.DrawLine(m_GridPen, 430, intTopY, 430, intTopY + 30);
            ref_rctfDraw.X = 430;
            ref_rctfDraw.Width = 150;
            e.Graphics.DrawString("联系电话", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            e.Graphics.DrawLine(m_GridPen, 580, intTopY, 580, intTopY + 30);
            ref_rctfDraw.X = 580;
            ref_rctfDraw.Width = 207;

            intTopY += 30;
            e.Graphics.DrawLine(m_GridPen, 40, intTopY, 40 + 747, intTopY);
            ref_rctfDraw.X = 40;
            ref_rctfDraw.Width = 150;
            ref_rctfDraw.Y = intTopY;
            e.Graphics.DrawString("其它说明", m_fotContentFont, m_slbBrush, ref_rctfDraw, strfmtDraw);
            // This divider runs 78 down to 258, just above the frame bottom at 260, because the
            // notes row fills the rest of the frame instead of one 30-high step.
            e.Graphics.DrawLine(m_GridPen, 180, intTopY, 180, intTopY + 30 + 48);
            ref_rctfDraw.X = 200;
            ref_rctfDraw.Width = 587;
        }

        #endregion
    }
}
