/*
 * Draws a two-page prenatal record printout with GDI+. Page one is a ruled form holding the
 * resident's details, the first-visit record and a grid of earlier pregnancies. Page two is a
 * fill-in-the-blanks physical examination sheet. A caller builds the fonts, pen and brush with
 * m_mthInitPrintTool, hands over the resident, the record and optionally the pregnancy history
 * array through m_mthSetPrintInfo, then passes each PrintPage event to m_mthPrintPage, which picks
 * the page from the m_intPage counter. Page one sets HasMorePages so the printing loop asks for
 * page two, which ends the job. Positions are fixed coordinates: coded fields become tick marks
 * over option labels, and zero numbers or DateTime.MinValue dates print as blanks.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 初诊记录
    /// </summary>
    public class clsBeforeBirthCheckRecordPrintTool : infPrintTool
    {
        /// <summary>
        /// 页面设置枚举
        /// </summary>
        public enum enmRectangleInfo : int //矩形区域信息
        {
            /// <summary>
            /// 矩形顶端
            /// </summary>
            TopY = 30,
            /// <summary>
            /// 矩形底部
            /// </summary>
            BottomY = 1090,
            /// <summary>
            /// 矩形左端
            /// </summary>
            LeftX = 40,
            /// <summary>
            /// 矩形右端
            /// </summary>
            RightX = 787,
            /// <summary>
            /// 行高
            /// </summary>
            RowStep = 35,
            /// <summary>
            /// Width equals RightX − LeftX (787 − 40 = 747). The frame drawn from LeftX with this
            /// width therefore ends exactly on RightX, where every full-width row line also ends.
            /// </summary>
            Width = 747,
            Height = 1010,

        }
        /// <summary>
        /// Which page the next PrintPage call draws: 1 for the record form, 2 for the examination
        /// sheet. It starts at 1 so that a new job begins with the record form.
        /// </summary>
        private int m_intPage = 1;
        /// <summary>
        /// The three fonts, the pen and the brush are created in m_mthInitPrintTool and released in
        /// m_mthDisposePrintTools. Drawing with them before the first call or after the second
        /// fails. The title font is also used for the row numbers of the pregnancy history grid.
        /// </summary>
        private Font m_fotTitleFont; //标题字体
        /// <summary>
        /// Only used for the "√" tick marks. It is bold and larger than the 10.5-point content
        /// font, so a tick stands out over the option text it is drawn on.
        /// </summary>
        private Font m_fotSubTitleFont; //子标题字体
        private Font m_fotContentFont; //内容字体
        private Pen m_GridPen; //画表格的笔
        private SolidBrush m_slbBrush;
        /// <summary>
        /// Resident whose personal data fills the header rows of both pages. Both page methods
        /// dereference it without a null check, so it must be set before printing starts.
        /// </summary>
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        /// <summary>
        /// First-visit record read by both pages. Page one checks it for null. Page two reads it
        /// unguarded and is only reached after page one found it set.
        /// </summary>
        private clsFstvitdoccheck_VO m_objCurrentRecordContent;
        /// <summary>
        /// Earlier pregnancies, drawn one per grid row on page one. Null or empty leaves the grid
        /// rows blank. Only the three-argument overload of m_mthSetPrintInfo assigns it, so the
        /// two-argument overload keeps whatever array an earlier call stored.
        /// </summary>
        private clsPregnancyhistory_VO[] m_objPregnancyhistoryArr;
        /// <summary>
        /// Creates the drawing objects shared by both page methods; the argument is ignored. It
        /// must run before the first page is drawn and before m_mthDisposePrintTools, which
        /// disposes these fields without checking them for null.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // Sizes are in points. Every tick position below is a fixed x value that lines up with
            // the option words of a label only at these fonts and sizes, so changing a font or
            // size moves the labels away from their marks.
            m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);
            // One pen, one unit wide, draws the frame and every grid line on page one and the
            // frame on page two.
            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
        }
        /// <summary>
        /// 设置打印信息
        /// </summary>
        /// <param name="p_objCurrentPatient"></param>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            // The cast throws InvalidCastException if the argument is any other type. Null passes:
            // m_mthInitPrintContent then warns, and page one stops after the resident row. This
            // overload does not touch the pregnancy history array.
            m_objCurrentRecordContent = (clsFstvitdoccheck_VO)p_objCurrentRecordContent;
        }
        /// <summary>
        /// 设置打印信息
        /// </summary>
        /// <param name="p_objCurrentRecordContent"></param>
        /// <param name="p_objPregnancyhistoryArr"></param>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, clsFstvitdoccheck_VO p_objCurrentRecordContent, clsPregnancyhistory_VO[] p_objPregnancyhistoryArr)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objCurrentRecordContent = p_objCurrentRecordContent;
            // The stored array reference is read when page one is drawn, one grid row per element.
            // Passing null here leaves the grid empty.
            m_objPregnancyhistoryArr = p_objPregnancyhistoryArr;
        }

        #region infPrintTool 成员

        public void m_mthSetPrintContent(object p_objContent)
        {
        }

        public void m_mthInitPrintContent()
        {
            // The null test only shows a warning and does not stop printing. A job started anyway
            // prints page one with the title, the resident code and the resident row, then ends
            // because m_mthPrintPageSub finds the same null.
            if (m_objCurrentRecordContent == null)
            {
                MessageBox.Show("居民尚没有产前检查记录。", "提示", MessageBoxButtons.OK);
            }
        }
        public object m_objGetPrintInfo()
        {
            return null;
        }

        #endregion

        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Disposes the five objects made by m_mthInitPrintTool. If that method never ran,
            // these fields are null and the first call throws NullReferenceException. Printing
            // again after this needs another m_mthInitPrintTool call.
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
            // The argument must be a PrintPageEventArgs, or the cast throws. Page 1 draws the
            // record form and page 2 the examination sheet. Whether the printing loop calls back
            // for another page is decided inside each page method through HasMorePages.
            if (m_intPage == 1)
            {
                m_mthPrintPageSub((System.Drawing.Printing.PrintPageEventArgs)p_objPrintArg);
            }
            else if (m_intPage == 2)
            {
                m_mthPrintPageSub1((System.Drawing.Printing.PrintPageEventArgs)p_objPrintArg);
            }
            // This counter is the only thing that carries state between the PrintPage calls of one
            // job. It goes back to 1 after page two has been drawn, or whenever the page just
            // drawn ends the job, as page one does when there is no record.
            m_intPage++;
            if (m_intPage > 2 || !((System.Drawing.Printing.PrintPageEventArgs)p_objPrintArg).HasMorePages)
            {
                m_intPage = 1;
            }
        } 
        public void m_mthEndPrint(object p_objPrintArg)
        {
        }

        /// <summary>
        /// Draws the first-visit form. Rows are 35 units high, stacked from y 65 and each closed by
        /// a line. Traced row tops: 65 name, 100 counts and dates, 135 menstrual and due dates, 170
        /// address, 205 ID numbers, 240 ages and habits, 275 marriage and husband's details,
        /// 310–415 current pregnancy block, 415–485 past illness block, 485 family history, 520
        /// menses, 555 pregnancy history grid down to the frame bottom at 1014.
        /// </summary>
        private void m_mthPrintPageSub(System.Drawing.Printing.PrintPageEventArgs e)
        {
            int intY = (int)enmRectangleInfo.TopY;
            SizeF sfSize = e.Graphics.MeasureString("产前检查记录表", m_fotTitleFont);
            // 373 is half the frame width 747, rounded down, so x = LeftX + 373 − w/2 puts the
            // title's middle at about 413, the middle of the frame. For a title 150 wide, intX =
            // 373 − 75 = 298, and drawing starts at 40 + 298 = 338.
            int intX = (int)(373 - sfSize.Width / 2);
            e.Graphics.DrawString("产前检查记录表", m_fotTitleFont, m_slbBrush, (int)enmRectangleInfo.LeftX + intX, intY);
            intY = intY + 35;
            SizeF sfInhabitantCode = e.Graphics.MeasureString("居民编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotContentFont);
            // Right-aligns the code 20 units inside RightX. A string 200 wide starts at 787 − 200
            // − 20 = 567 and ends at 767. y = intY − 20 = 45 puts it above the frame top at 65.
            e.Graphics.DrawString("居民编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotContentFont, m_slbBrush, 787 - sfInhabitantCode.Width - 20, intY - 20);
            // The frame runs from y 65 for 949 units, down to 1014. The pregnancy history grid's
            // vertical lines also end at 1014, so they meet the frame's bottom edge.
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle((int)enmRectangleInfo.LeftX, intY, (int)enmRectangleInfo.Width, 949));
            RectangleF rect = new RectangleF();
            rect.X = 45;
            rect.Y = intY;
            rect.Width = 120;
            rect.Height = 35;
            // Near horizontally and Center vertically, so each field starts at its rectangle's
            // left edge and sits in the middle of its 35-unit row. This single StringFormat is
            // shared by every later DrawString on the page, so an Alignment change stays in force
            // until it is set back.
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 160;
            rect.Width = 230;
            // The yyyy年MM月dd日 pattern gives a four-digit year and two-digit month and day with
            // Chinese unit characters. Unlike the HCG and ultrasound dates further down, there is
            // no DateTime.MinValue test here, so that value prints as year 1.
            e.Graphics.DrawString("出生日期：" + m_objCurrentInhabitantVO.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 390;
            rect.Width = 220;
            e.Graphics.DrawString("籍贯：" + m_objCurrentInhabitantVO.m_strNATIVE_VCHR, m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 610;
            rect.Width = 177;
            e.Graphics.DrawString("职业：" + m_objCurrentInhabitantVO.m_strCAREER_VCHR, m_fotContentFont, m_slbBrush, rect, format);
            intY = intY + 35;
            // Full-width separator from LeftX to RightX closing the resident row. Each later row
            // ends the same way before intY moves on by 35.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intY, (int)enmRectangleInfo.RightX, intY);
            // The resident header is drawn before this test, so a record-less printout still
            // carries the name and code. Setting HasMorePages to false here also keeps page two,
            // which reads the record without a test, from being requested.
            if (m_objCurrentRecordContent == null)
            {
                e.HasMorePages = false;
                return;
            }
            rect.X = 45;
            rect.Y = intY;
            rect.Width = 120;
            // The three counts print with ToString even when they are 0, unlike the age fields
            // further down, which blank out zero.
            e.Graphics.DrawString("孕次：" + m_objCurrentRecordContent.m_intPREGNANCYNO_INT.ToString(), m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 160;
            e.Graphics.DrawString("胎次：" + m_objCurrentRecordContent.m_intFETUSNO_INT.ToString(), m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 280;
            e.Graphics.DrawString("产次：" + m_objCurrentRecordContent.m_intBIRTHCOUNT_INT.ToString(), m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 390;
            rect.Width = 200;
            // rect.Height is still 35 from the name row. Ordinary cells on this page only change
            // X, Y and Width.
            e.Graphics.DrawString("初诊日期：" + m_objCurrentRecordContent.m_dtmFSTVITDOCCHECKDATE_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 610;
            rect.Width = 227;
            e.Graphics.DrawString("初诊孕周：" + m_objCurrentRecordContent.m_strPREGNANCYWEEK_VCHR, m_fotContentFont, m_slbBrush, rect, format);
            intY = intY + 35;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intY, (int)enmRectangleInfo.RightX, intY);

            rect.X = 45;
            rect.Y = intY;
            rect.Width = 275;
            e.Graphics.DrawString("末次月经(公历)：" + m_objCurrentRecordContent.m_dtmLASTYUEJINGTIME_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 320;
            rect.Width = 290;
            e.Graphics.DrawString("预产期(公历)：" + m_objCurrentRecordContent.m_dtmEXPECTEDPARTURITIONDATE_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 610;
            rect.Width = 177;
            // The phone number comes from the resident object, not the record, while the husband's
            // fields on the rows below come from the record.
            e.Graphics.DrawString("联系电话：" + m_objCurrentInhabitantVO.m_strPHONENUMBER_VCHR, m_fotContentFont, m_slbBrush, rect, format);

            intY = intY + 35;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intY, (int)enmRectangleInfo.RightX, intY);
            rect.X = 45;
            rect.Y = intY;
            rect.Width = 345;
            // Joins the six address parts with no separator; string concatenation turns a null
            // part into nothing. DrawString wraps the text inside the 345-wide cell and clips it
            // at the 35-unit height, so a long address loses its later lines.
            e.Graphics.DrawString("家庭地址：" + m_objCurrentInhabitantVO.m_strADDRESSPROVINCE_VCHR +
                m_objCurrentInhabitantVO.m_strADDRESSCITY_VCHR + m_objCurrentInhabitantVO.m_strADDRESSCOUNTY_VCHR + m_objCurrentInhabitantVO.m_strADDRESSVILLAGE_VCHR +
                 m_objCurrentInhabitantVO.m_strADDRESSHAMLET_VCHR + m_objCurrentInhabitantVO.m_strADDRESSDOORPLATE_VCHR, m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 390;
            rect.Width = 397;
            e.Graphics.DrawString("工作单位：" + m_objCurrentInhabitantVO.m_strWORKPLACE_VCHR, m_fotContentFont, m_slbBrush, rect, format);

            intY = intY + 35;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intY, (int)enmRectangleInfo.RightX, intY);
            rect.X = 45;
            rect.Y = intY;
            rect.Width = 275;
            e.Graphics.DrawString("本人身份证号：" + m_objCurrentInhabitantVO.m_strIDCARD_VCHR, m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 320;
            rect.Width = 290;
            e.Graphics.DrawString("丈夫身份证号：" + m_objCurrentRecordContent.m_strHUSBANDIDCARDNO_VCHR, m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 610;
            rect.Width = 177;
            e.Graphics.DrawString("丈夫姓名：" + m_objCurrentRecordContent.m_strHUSBANDNAME_VCHR, m_fotContentFont, m_slbBrush, rect, format);

            intY = intY + 35;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intY, (int)enmRectangleInfo.RightX, intY);
            rect.X = 45;
            rect.Y = intY;
            rect.Width = 160;
            // A zero age prints as an empty value, so 0 stands for "not entered". The same rule
            // holds for the husband's age and the current age.
            e.Graphics.DrawString("本人结婚年龄：" + (m_objCurrentRecordContent.m_intSELFMARRIAGEAGE_INT == 0 ? "" :
                m_objCurrentRecordContent.m_intSELFMARRIAGEAGE_INT.ToString()), m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 205;
            rect.Width = 160;
            e.Graphics.DrawString("丈夫结婚年龄：" + (m_objCurrentRecordContent.m_intHUSBANDMARRIAGEAGE_INT == 0 ? "" :
                m_objCurrentRecordContent.m_intHUSBANDMARRIAGEAGE_INT.ToString()), m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 365;
            rect.Width = 100;
            e.Graphics.DrawString("现龄：" + (m_objCurrentRecordContent.m_intNOWAGE_INT == 0 ? "":
                m_objCurrentRecordContent.m_intNOWAGE_INT.ToString()), m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 465;
            rect.Width = 145;
            // The options are fixed words in the label text. Ticks are drawn over them at fixed x
            // positions rather than choosing which words to print.
            e.Graphics.DrawString("嗜好：烟  酒", m_fotContentFont, m_slbBrush, rect, format);
            // m_strHOBBY_CHR is read as a string of flags, one character per option. Position 0
            // ticks x 510 and position 1 ticks x 540; any character other than '1' leaves the
            // option unticked. The string must hold at least two characters, or indexing throws
            // IndexOutOfRangeException (NullReferenceException if null). The top at intY + 9 puts
            // the 12-point mark on the row's text line.
            if (m_objCurrentRecordContent.m_strHOBBY_CHR[0] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 510, intY + 9);
            if (m_objCurrentRecordContent.m_strHOBBY_CHR[1] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 540, intY + 9);
            rect.X = 610;
            rect.Width = 177;
            e.Graphics.DrawString("健康状况：良  疾病", m_fotContentFont, m_slbBrush, rect, format);
            // Coded single choice: 1 ticks the first option at 685 and 2 the second at 720. Any
            // other value, including 0, leaves both unticked. Every integer choice field on both
            // pages follows this pattern with its own positions.
            if (m_objCurrentRecordContent.m_intHEALSTATUS_INT == 1)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 685, intY + 9);
            else if (m_objCurrentRecordContent.m_intHEALSTATUS_INT == 2)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 720, intY + 9);

            intY = intY + 35;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intY, (int)enmRectangleInfo.RightX, intY);
            rect.X = 45;
            rect.Y = intY;
            rect.Width = 160;
            e.Graphics.DrawString("近亲结婚：是  不是", m_fotContentFont, m_slbBrush, rect, format);
            // Same single-choice coding: 1 ticks x 135 and 2 ticks x 165, over the two answers in
            // the label.
            if (m_objCurrentRecordContent.m_intINTERMARRIAGE_INT == 1)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 135, intY + 9);
            else if (m_objCurrentRecordContent.m_intINTERMARRIAGE_INT == 2)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 165, intY + 9);
            rect.X = 205;
            rect.Width = 260;
            e.Graphics.DrawString("丈夫工作单位：" + m_objCurrentRecordContent.m_strHUSBANDWORKUNIT_VCHR, m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 465;
            rect.Width = 145;
            e.Graphics.DrawString("职业：" + m_objCurrentRecordContent.m_strHUSBANDOCCUPATION_VCHR, m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 610;
            rect.Width = 177;
            e.Graphics.DrawString("联系电话：" + m_objCurrentRecordContent.m_strCONTACTPHONE_VCHR, m_fotContentFont, m_slbBrush, rect, format);

            //本次妊娠情况
            intY = intY + 35;
            // Starts a three-row block from 310 to 415. The short vertical at x 90 runs the full
            // 105 units and splits off a side heading column on the left.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intY, (int)enmRectangleInfo.RightX, intY);
            e.Graphics.DrawLine(m_GridPen, 90, intY, 90, intY + 105);
            rect.X = 48;
            rect.Y = intY;
            rect.Width = 40;
            rect.Height = 105;
            // The 40-wide, 105-tall rectangle makes the heading wrap to a couple of characters per
            // line, giving a vertical heading centered in the block.
            e.Graphics.DrawString("本次妊娠情况", m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 95;
            rect.Y = intY;
            rect.Width = (int)enmRectangleInfo.Width;
            rect.Height = 35;
            e.Graphics.DrawString("病毒感染：风疹、流感、巨细胞、弓形体、肝炎、发热    接触：有毒物质、化学物、放射线、预防接种",
                m_fotContentFont, m_slbBrush, rect, format);
            // m_strVIRUSINFECT_CHR holds one flag per listed infection in label order: six
            // characters, ticks at 185, 225, 270, 335, 380 and 430. A shorter string throws
            // IndexOutOfRangeException at the first missing position.
            if (m_objCurrentRecordContent.m_strVIRUSINFECT_CHR[0] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 185, intY + 9);
            if (m_objCurrentRecordContent.m_strVIRUSINFECT_CHR[1] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 225, intY + 9);
            if (m_objCurrentRecordContent.m_strVIRUSINFECT_CHR[2] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 270, intY + 9);
            if (m_objCurrentRecordContent.m_strVIRUSINFECT_CHR[3] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 335, intY + 9);
            if (m_objCurrentRecordContent.m_strVIRUSINFECT_CHR[4] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 380, intY + 9);
            if (m_objCurrentRecordContent.m_strVIRUSINFECT_CHR[5] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 430, intY + 9);

            // m_strCONTACT_CHR holds four flags for the four exposures after the second label
            // part, with ticks at 550, 610, 675 and 740. It must be at least four characters long.
            if (m_objCurrentRecordContent.m_strCONTACT_CHR[0] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 550, intY + 9);
            if (m_objCurrentRecordContent.m_strCONTACT_CHR[1] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 610, intY + 9);
            if (m_objCurrentRecordContent.m_strCONTACT_CHR[2] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 675, intY + 9);
            if (m_objCurrentRecordContent.m_strCONTACT_CHR[3] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 740, intY + 9); 

            intY = intY + 35;
            // Inner row lines inside the block start at x 90, not at LeftX, so the side heading
            // cell stays one unbroken box.
            e.Graphics.DrawLine(m_GridPen, 90, intY, (int)enmRectangleInfo.RightX, intY);
            rect.Y = intY;
            rect.X = 95;
            rect.Width = 173;
            // Four free-text cells of about 173 units each fill the width from 95 to RightX. Each
            // value follows its label inside the same rectangle, so a long value is wrapped and
            // clipped there.
            e.Graphics.DrawString("阴道流血：" + m_objCurrentRecordContent.m_strCUNTBLEEDING_VCHR, m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 265;
            rect.Width = 173;
            e.Graphics.DrawString("妊娠呕吐：" + m_objCurrentRecordContent.m_strGESTATIONRETCH_VCHR, m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 438;
            rect.Width = 173;
            e.Graphics.DrawString("胎动开始：" + m_objCurrentRecordContent.m_strQUICKENINGBEGIN_VCHR, m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 610;
            rect.Width = 177;
            e.Graphics.DrawString("服药情况：" + m_objCurrentRecordContent.m_strDOSESTATUS_VCHR, m_fotContentFont, m_slbBrush, rect, format);

            intY = intY + 35;
            e.Graphics.DrawLine(m_GridPen, 90, intY, (int)enmRectangleInfo.RightX, intY);
            rect.Y = intY;
            rect.X = 95;
            rect.Width = 250;
            // DateTime.MinValue is treated as "no date" and prints empty. Any other value uses the
            // same four-digit-year pattern as the other dates.
            e.Graphics.DrawString("验尿HCG阳性时间：" + (m_objCurrentRecordContent.m_dtmHCGDATE_DAT == DateTime.MinValue ? "" :
                m_objCurrentRecordContent.m_dtmHCGDATE_DAT.ToString("yyyy年MM月dd日")), m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 345;
            rect.Width = 220;
            e.Graphics.DrawString("早期B超时间：" + (m_objCurrentRecordContent.m_dtmTYPEBULTRASONICDATE_DAT == DateTime.MinValue ? "" :
                m_objCurrentRecordContent.m_dtmTYPEBULTRASONICDATE_DAT.ToString("yyyy年MM月dd日")), m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 565;
            rect.Width = 222;
            e.Graphics.DrawString("结果：" + m_objCurrentRecordContent.m_strRESULT_VCHR, m_fotContentFont, m_slbBrush, rect, format);

            //既往病史
            intY = intY + 35;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intY, (int)enmRectangleInfo.RightX, intY);
            // Two-row block from 415 to 485 with its own side heading split off at x 90, built
            // like the current pregnancy block.
            e.Graphics.DrawLine(m_GridPen, 90, intY, 90, intY + 70);
            rect.X = 50;
            rect.Y = intY;
            rect.Width = 40;
            rect.Height = 70;
            e.Graphics.DrawString("既往病史", m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 95;
            rect.Y = intY;
            rect.Width = (int)enmRectangleInfo.Width - 55;
            rect.Height = 35;
            e.Graphics.DrawString("结核病、心脏病、肝炎、肾脏病、慢性高血压、糖尿病、血液病、地贫病、过敏史、手术史",
                m_fotContentFont, m_slbBrush, rect, format);
            // m_strANAMNESIS_CHR holds ten flags, positions 0 to 9 in the order of the ten
            // conditions in the label, with ticks from x 115 to 650. It must have at least ten
            // characters.
            if (m_objCurrentRecordContent.m_strANAMNESIS_CHR[0] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 115, intY + 9);
            if (m_objCurrentRecordContent.m_strANAMNESIS_CHR[1] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 175, intY + 9);
            if (m_objCurrentRecordContent.m_strANAMNESIS_CHR[2] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 220, intY + 9);
            if (m_objCurrentRecordContent.m_strANAMNESIS_CHR[3] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 275, intY + 9);
            if (m_objCurrentRecordContent.m_strANAMNESIS_CHR[4] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 355, intY + 9);
            if (m_objCurrentRecordContent.m_strANAMNESIS_CHR[5] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 420, intY + 9);
            if (m_objCurrentRecordContent.m_strANAMNESIS_CHR[6] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 485, intY + 9);
            if (m_objCurrentRecordContent.m_strANAMNESIS_CHR[7] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 535, intY + 9);
            if (m_objCurrentRecordContent.m_strANAMNESIS_CHR[8] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 595, intY + 9);
            if (m_objCurrentRecordContent.m_strANAMNESIS_CHR[9] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 650, intY + 9);

            intY = intY + 35;
            e.Graphics.DrawLine(m_GridPen, 90, intY, (int)enmRectangleInfo.RightX, intY);
            rect.X = 95;
            rect.Width = (int)enmRectangleInfo.Width - 55;
            rect.Y = intY;
            // The second row of the block holds free text for conditions not in the list.
            e.Graphics.DrawString("其它：" + m_objCurrentRecordContent.m_strOTHERANAMNESIS_VCHR, m_fotContentFont, m_slbBrush, rect, format); 

            intY = intY + 35;
            // Back to full width from LeftX. The family-history free text is appended to the label
            // so it follows right after the listed items in the same cell.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intY, (int)enmRectangleInfo.RightX, intY);
            rect.X = 45;
            rect.Width = (int)enmRectangleInfo.Width - 5;
            rect.Y = intY;
            e.Graphics.DrawString("家庭史：近亲结婚、遗传病、双胎、精神病、痴呆、智力低下、畸形。其它：" + m_objCurrentRecordContent.m_strOTHERFAMILYHISTORY_VCHR,
                m_fotContentFont, m_slbBrush, rect, format);
            // m_strFAMILYHISTORY_CHR holds seven flags matching the seven listed items, with ticks
            // from x 140 to 455. It must have at least seven characters.
            if (m_objCurrentRecordContent.m_strFAMILYHISTORY_CHR[0] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 140, intY + 9);
            if (m_objCurrentRecordContent.m_strFAMILYHISTORY_CHR[1] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 195, intY + 9);
            if (m_objCurrentRecordContent.m_strFAMILYHISTORY_CHR[2] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 245, intY + 9);
            if (m_objCurrentRecordContent.m_strFAMILYHISTORY_CHR[3] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 295, intY + 9);
            if (m_objCurrentRecordContent.m_strFAMILYHISTORY_CHR[4] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 345, intY + 9);
            if (m_objCurrentRecordContent.m_strFAMILYHISTORY_CHR[5] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 400, intY + 9);
            if (m_objCurrentRecordContent.m_strFAMILYHISTORY_CHR[6] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 455, intY + 9);

            intY = intY + 35;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intY, (int)enmRectangleInfo.RightX, intY);
            rect.X = 45;
            rect.Width = 150;
            rect.Y = intY;
            // Zero prints blank; otherwise the age is followed by 岁, so 13 becomes "13岁".
            e.Graphics.DrawString("月经初潮：" + (m_objCurrentRecordContent.m_intBEGINMENSESAGE_INT == 0 ? "" :
                m_objCurrentRecordContent.m_intBEGINMENSESAGE_INT.ToString() + "岁"), m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 195;
            rect.Width = 200;
            // Each side of the slash blanks separately. Duration 5 with interval 0 prints "5/天";
            // both zero print "/天".
            e.Graphics.DrawString("持续时间/间歇时间：" + (m_objCurrentRecordContent.m_intDURATION_INT == 0 ? "" :
                m_objCurrentRecordContent.m_intDURATION_INT.ToString()) + "/" + (m_objCurrentRecordContent.m_intINTERMISSIONDAY_INT == 0 ? "" :
                m_objCurrentRecordContent.m_intINTERMISSIONDAY_INT.ToString()) + "天", m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 435;
            rect.Width = 400;
            e.Graphics.DrawString("经量：多、中、少    痛经：有、无", m_fotContentFont, m_slbBrush, rect, format);
            // Menstrual amount 1, 2 or 3 ticks 480, 510 or 540; dysmenorrhea 1 or 2 ticks 628 or
            // 657. The two fields are independent.
            if (m_objCurrentRecordContent.m_intMENSESMETE_INT == 1)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 480, intY + 9);
            else if (m_objCurrentRecordContent.m_intMENSESMETE_INT == 2)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 510, intY + 9);
            else if (m_objCurrentRecordContent.m_intMENSESMETE_INT == 3)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 540, intY + 9);
            if (m_objCurrentRecordContent.m_intDYSMENORRHEA_INT == 1)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 628, intY + 9);
            else if (m_objCurrentRecordContent.m_intDYSMENORRHEA_INT == 2)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 657, intY + 9);

            //生育史
            intY = intY + 35;
            // The pregnancy history grid starts at 555. Its header has three 35-unit levels
            // (555–660), followed by data rows from 660 to 975 and a last strip down to the frame
            // bottom at 1014.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intY, (int)enmRectangleInfo.RightX, intY);
            // Verticals starting at intY cross all three header levels. Those starting at intY +
            // 35 split a group heading's lower levels: 190 and 215 divide the 165–240 group into
            // three, 415 splits the 390–475 group, and 500, 540, 565 and 685 split the 475–710
            // group. 625 starts at intY + 70 to split only the lowest level under the death
            // heading.
            e.Graphics.DrawLine(m_GridPen, 90, intY, 90, 1014);
            e.Graphics.DrawLine(m_GridPen, 115, intY, 115, 1014);
            e.Graphics.DrawLine(m_GridPen, 140, intY, 140, 1014);
            e.Graphics.DrawLine(m_GridPen, 165, intY, 165, 1014);
            e.Graphics.DrawLine(m_GridPen, 190, intY + 35, 190, 1014);
            e.Graphics.DrawLine(m_GridPen, 215, intY + 35, 215, 1014);
            e.Graphics.DrawLine(m_GridPen, 240, intY, 240, 1014);
            e.Graphics.DrawLine(m_GridPen, 265, intY, 265, 1014);
            e.Graphics.DrawLine(m_GridPen, 290, intY, 290, 1014);
            e.Graphics.DrawLine(m_GridPen, 315, intY, 315, 1014);
            e.Graphics.DrawLine(m_GridPen, 340, intY, 340, 1014);
            e.Graphics.DrawLine(m_GridPen, 365, intY, 365, 1014);
            e.Graphics.DrawLine(m_GridPen, 390, intY, 390, 1014);
            e.Graphics.DrawLine(m_GridPen, 415, intY + 35, 415, 1014);
            e.Graphics.DrawLine(m_GridPen, 475, intY, 475, 1014);
            e.Graphics.DrawLine(m_GridPen, 500, intY + 35, 500, 1014);
            e.Graphics.DrawLine(m_GridPen, 540, intY + 35, 540, 1014);
            e.Graphics.DrawLine(m_GridPen, 565, intY + 35, 565, 1014);
            e.Graphics.DrawLine(m_GridPen, 625, intY + 70, 625, 1014);
            e.Graphics.DrawLine(m_GridPen, 685, intY + 35, 685, 1014);
            e.Graphics.DrawLine(m_GridPen, 710, intY, 710, 1014);

            // Lines under the group headings: 165–240 and 390–710 at the second level, 565–685 at
            // the third.
            e.Graphics.DrawLine(m_GridPen, 165, intY + 35, 240, intY + 35);
            e.Graphics.DrawLine(m_GridPen, 390, intY + 35, 710, intY + 35);
            e.Graphics.DrawLine(m_GridPen, 565, intY + 70, 685, intY + 70);

            // Ten lines from intY + 105 to intY + 420 in 35-unit steps. The first closes the
            // header and each later one closes a data row. They start at x 90 so the side label
            // cell stays open.
            e.Graphics.DrawLine(m_GridPen, 90, intY + 105, (int)enmRectangleInfo.RightX, intY + 105);
            e.Graphics.DrawLine(m_GridPen, 90, intY + 140, (int)enmRectangleInfo.RightX, intY + 140);
            e.Graphics.DrawLine(m_GridPen, 90, intY + 175, (int)enmRectangleInfo.RightX, intY + 175);
            e.Graphics.DrawLine(m_GridPen, 90, intY + 210, (int)enmRectangleInfo.RightX, intY + 210);
            e.Graphics.DrawLine(m_GridPen, 90, intY + 245, (int)enmRectangleInfo.RightX, intY + 245);
            e.Graphics.DrawLine(m_GridPen, 90, intY + 280, (int)enmRectangleInfo.RightX, intY + 280);
            e.Graphics.DrawLine(m_GridPen, 90, intY + 315, (int)enmRectangleInfo.RightX, intY + 315);
            e.Graphics.DrawLine(m_GridPen, 90, intY + 350, (int)enmRectangleInfo.RightX, intY + 350);
            e.Graphics.DrawLine(m_GridPen, 90, intY + 385, (int)enmRectangleInfo.RightX, intY + 385);
            e.Graphics.DrawLine(m_GridPen, 90, intY + 420, (int)enmRectangleInfo.RightX, intY + 420);
            rect.X = 55;
            rect.Y = intY;
            rect.Width = 30;
            // Height 949 − 555 = 394 gives a tall 30-wide cell from 555 to 949. The side label
            // wraps inside it and is vertically centered there, around y 752.
            rect.Height = 949 - intY;
            e.Graphics.DrawString("生  育  史", m_fotContentFont, m_slbBrush, rect, format);

            rect.X = 94;
            rect.Y = intY;
            // The 25-wide, 105-tall cells make each column heading wrap into a vertical stack
            // spanning all three header levels.
            rect.Width = 25;
            rect.Height = 105;
            e.Graphics.DrawString("孕    次", m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 119;
            e.Graphics.DrawString("年", m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 144;
            e.Graphics.DrawString("月", m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 165;
            rect.Width = 75;
            rect.Height = 35;
            // Group headings are centered over their span. Alignment goes back to Near right
            // after, so the narrow sub-column headings start at their cell's left edge.
            format.Alignment = StringAlignment.Center;
            e.Graphics.DrawString("流  产", m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 169;
            rect.Y = intY + 35;
            rect.Width = 25;
            rect.Height = 70;
            format.Alignment = StringAlignment.Near;
            e.Graphics.DrawString("自然", m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 194;
            e.Graphics.DrawString("人工", m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 219;
            e.Graphics.DrawString("引产", m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 244;
            rect.Y = intY;
            rect.Height = 105;
            e.Graphics.DrawString("葡萄胎", m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 269;
            e.Graphics.DrawString("宫外孕", m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 294;
            // The two line breaks put one character on each of two lines with a blank line
            // between, spreading the heading down the 105-tall cell.
            e.Graphics.DrawString("死\r\n\r\n胎", m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 319;
            e.Graphics.DrawString("死\r\n\r\n产", m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 344;
            e.Graphics.DrawString("早\r\n\r\n产", m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 369;
            e.Graphics.DrawString("足月产", m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 390;
            rect.Y = intY;
            rect.Width = 85;
            rect.Height = 35;
            format.Alignment = StringAlignment.Center;
            e.Graphics.DrawString("分娩情况", m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 394;
            rect.Y = intY + 35;
            rect.Width = 25;
            rect.Height = 70;
            format.Alignment = StringAlignment.Near;
            e.Graphics.DrawString("顺产", m_fotContentFont, m_slbBrush, rect, format);
            // The 60-wide cell spans the column from 415 to 475, where text for the second
            // delivery choice is written in the data rows.
            rect.X = 423;
            rect.Width = 60;
            rect.Height = 70;
            e.Graphics.DrawString("手 术 方 式", m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 480;
            rect.Y = intY;
            rect.Width = 235;
            rect.Height = 35;
            format.Alignment = StringAlignment.Center;
            e.Graphics.DrawString("小  孩  情  况", m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 479;
            rect.Y = intY + 35;
            rect.Width = 25;
            rect.Height = 70;
            format.Alignment = StringAlignment.Near;
            e.Graphics.DrawString("性别", m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 504;
            rect.Width = 40;
            e.Graphics.DrawString("出生体重", m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 544;
            rect.Width = 25;
            e.Graphics.DrawString("生存", m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 570;
            rect.Y = intY + 35;
            rect.Width = 120;
            rect.Height = 35;
            // Center is set here and not reset again on this page, so every value drawn in the
            // loop below is centered horizontally in its cell.
            format.Alignment = StringAlignment.Center;
            e.Graphics.DrawString("死    亡", m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 567;
            rect.Y = intY + 70;
            rect.Width = 60;
            e.Graphics.DrawString("时间", m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 627;
            rect.Width = 60;
            e.Graphics.DrawString("原因", m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 687;
            rect.Y = intY + 35;
            rect.Width = 25;
            rect.Height = 70;
            e.Graphics.DrawString("畸形", m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 714;
            rect.Y = intY;
            rect.Width = 73;
            rect.Height = 105;
            // The embedded line break splits this heading into two lines inside its 73-wide,
            // 105-tall cell.
            e.Graphics.DrawString("母  婴\r\n并发症", m_fotContentFont, m_slbBrush, rect, format);

            // A null or empty array skips the loop; the grid is already drawn, so its data rows
            // stay empty.
            if (m_objPregnancyhistoryArr != null && m_objPregnancyhistoryArr.Length != 0)
            {
                for (int i = 0; i < m_objPregnancyhistoryArr.Length; i++)
                {
                    clsPregnancyhistory_VO objPregnancyhistoryVO = m_objPregnancyhistoryArr[i];
                    // X, Width and Height are reset on each pass because the previous pass left
                    // them at the last cell (710, 73).
                    rect.X = 90;
                    // Row i starts three header levels below the grid top: i = 0 at 555 + 105 =
                    // 660 and i = 9 at 975. The loop has no upper bound, so an element with i of
                    // 10 or more starts at 1010 or lower, at or past the frame bottom of 1014.
                    rect.Y = intY + (3 + i) * 35;
                    rect.Width = 25;
                    rect.Height = 35;
                    // Row numbers are 1-based and drawn in the larger title font.
                    e.Graphics.DrawString(Convert.ToString(i + 1), m_fotTitleFont, m_slbBrush, rect, format);
                    rect.X = 115;
                    // A two-digit year and a two-digit month go into the two cells whose headings
                    // are at 119 and 144.
                    e.Graphics.DrawString(objPregnancyhistoryVO.m_dtmPREGNANCYDATE_DAT.ToString("yy"), m_fotContentFont, m_slbBrush, rect, format);
                    rect.X = 140;
                    e.Graphics.DrawString(objPregnancyhistoryVO.m_dtmPREGNANCYDATE_DAT.ToString("MM"), m_fotContentFont, m_slbBrush, rect, format);
                    // m_intLC_INT 1, 2 or 3 ticks the sub-column at 165, 190 or 215 under the
                    // three-way group heading. Any other value leaves those cells blank.
                    if (objPregnancyhistoryVO.m_intLC_INT == 1)
                    {
                        rect.X = 165;
                        e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, rect, format);
                    }
                    else if (objPregnancyhistoryVO.m_intLC_INT == 2)
                    {
                        rect.X = 190;
                        e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, rect, format);
                    }
                    else if (objPregnancyhistoryVO.m_intLC_INT == 3)
                    {
                        rect.X = 215;
                        e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, rect, format);
                    }
                    // m_intTEQK_INT 1 to 6 ticks one of the six single columns from 240 to 365, in
                    // heading order. Any other value leaves them blank.
                    if (objPregnancyhistoryVO.m_intTEQK_INT == 1)
                    {
                        rect.X = 240;
                        e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, rect, format);
                    }
                    else if (objPregnancyhistoryVO.m_intTEQK_INT == 2)
                    {
                        rect.X = 265;
                        e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, rect, format);
                    }
                    else if (objPregnancyhistoryVO.m_intTEQK_INT == 3)
                    {
                        rect.X = 290;
                        e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, rect, format);
                    }
                    else if (objPregnancyhistoryVO.m_intTEQK_INT == 4)
                    {
                        rect.X = 315;
                        e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, rect, format);
                    }
                    else if (objPregnancyhistoryVO.m_intTEQK_INT == 5)
                    {
                        rect.X = 340;
                        e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, rect, format);
                    }
                    else if (objPregnancyhistoryVO.m_intTEQK_INT == 6)
                    {
                        rect.X = 365;
                        e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, rect, format);
                    }
                    // m_intFMQK_INT 1 ticks the 390 column. 2 writes m_strSSFS_VCHR as text in the
                    // 60-wide cell at 415. The wider rect stays only until the width is set to 25
                    // for the next cell.
                    if (objPregnancyhistoryVO.m_intFMQK_INT == 1)
                    {
                        rect.X = 390;
                        e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, rect, format);
                    }
                    else if (objPregnancyhistoryVO.m_intFMQK_INT == 2)
                    {
                        rect.X = 415;
                        rect.Width = 60;
                        e.Graphics.DrawString(objPregnancyhistoryVO.m_strSSFS_VCHR, m_fotContentFont, m_slbBrush, rect, format);
                    }
                    // The next two cells are plain text copied as stored, with no zero or null
                    // handling beyond what DrawString does.
                    rect.X = 475;
                    rect.Width = 25;
                    e.Graphics.DrawString(objPregnancyhistoryVO.m_strXB_VCHR, m_fotContentFont, m_slbBrush, rect, format);
                    rect.X = 500;
                    rect.Width = 40;
                    e.Graphics.DrawString(objPregnancyhistoryVO.m_strCSTZ_VCHR, m_fotContentFont, m_slbBrush, rect, format);
                    // m_intCHQK_INT selects one of three outcomes. 1 ticks 540; 2 fills the time
                    // and cause cells at 565 and 625; 3 ticks 685. The "M-d HH:mm" pattern gives
                    // month and day without leading zeros, then 24-hour time.
                    if (objPregnancyhistoryVO.m_intCHQK_INT == 1)
                    {
                        rect.X = 540;
                        rect.Width = 25;
                        e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, rect, format);
                    }
                    else if (objPregnancyhistoryVO.m_intCHQK_INT == 2)
                    {
                        rect.X = 565;
                        rect.Width = 60;
                        e.Graphics.DrawString(objPregnancyhistoryVO.m_dtmSWSJ_DAT.ToString("M-d HH:mm"), m_fotContentFont, m_slbBrush, rect, format);
                        rect.X = 625;
                        e.Graphics.DrawString(objPregnancyhistoryVO.m_strSWYY_VCHR, m_fotContentFont, m_slbBrush, rect, format);
                    }
                    else if (objPregnancyhistoryVO.m_intCHQK_INT == 3)
                    {
                        rect.X = 685;
                        rect.Width = 25;
                        e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, rect, format);
                    }
                    // The last column is 73 wide, from 710 to 783, inside RightX at 787.
                    rect.X = 710;
                    rect.Width = 73;
                    e.Graphics.DrawString(objPregnancyhistoryVO.m_strMYBFZ_VCHR, m_fotContentFont, m_slbBrush, rect, format);
                }
            }
            // Tells the printing loop to call PrintPage again. m_intPage is 2 by the time it
            // returns, so the next call draws the examination sheet.
            e.HasMorePages = true;
        }
        /// <summary>
        /// Draws the examination sheet with the same title, resident code and frame as page one,
        /// then one label line every 35 units from y 100 to 835 and the signature line at 905.
        /// Labels contain underscore blanks and □ boxes; values go in rectangles laid over the
        /// blanks and ticks over the boxes. No grid lines are drawn. The record is read without a
        /// null test, relying on page one having ended the job when it is null.
        /// </summary>
        private void m_mthPrintPageSub1(System.Drawing.Printing.PrintPageEventArgs e)
        {
            //体检记录
            int intY = (int)enmRectangleInfo.TopY;
            SizeF sfSize = e.Graphics.MeasureString("孕期体格检查记录", m_fotTitleFont);
            int intX = (int)(373 - sfSize.Width / 2);
            e.Graphics.DrawString("孕期体格检查记录", m_fotTitleFont, m_slbBrush, (int)enmRectangleInfo.LeftX + intX, intY);
            intY = intY + 35;
            SizeF sfInhabitantCode = e.Graphics.MeasureString("居民编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotContentFont);
            e.Graphics.DrawString("居民编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotContentFont, m_slbBrush, 787 - sfInhabitantCode.Width - 20, intY - 20);
            // Same frame as page one: from y 65, 949 high, down to 1014.
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle((int)enmRectangleInfo.LeftX, intY, (int)enmRectangleInfo.Width, 949));
            RectangleF rect = new RectangleF();

            rect.X = 45;
            rect.Y = intY;
            rect.Width = 500;
            // Height 35 stays for every value rectangle on this page. Below, only X, Y and Width
            // change.
            rect.Height = 35;
            StringFormat format = new StringFormat();
            // Center here, so the three values on the next line are centered over their blanks. It
            // switches to Near before the line after.
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            // Drawn at the point (45, 70), just inside the frame's top-left corner. No rectangle
            // or format is used.
            e.Graphics.DrawString("检查日期：" + m_objCurrentRecordContent.m_dtmCHECKDATE_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, 45, intY + 5);

            intY = intY + 35;
            rect.X = 95;
            // A value rectangle from intY − 12, 35 high, has its vertical middle at intY + 5.5,
            // about the middle of a label line whose top is at intY. For the line at 100, the
            // rectangle spans 88 to 123, so the value sits on its blank.
            rect.Y = intY - 12;
            rect.Width = 100;
            // The blanks are runs of underscores, so their positions depend on this exact label
            // text. The value rectangles at 95, 365 and 590 are placed to fall on them.
            e.Graphics.DrawString("血压：__________________mmHg        身高：______________cm        体重：_______________Kg", m_fotContentFont, m_slbBrush, 45, intY);
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strBLOODPRESSURE_VCHR, m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 365;
            // Height and weight of 0 print blank; other values use the number's default ToString.
            e.Graphics.DrawString(m_objCurrentRecordContent.m_fltBODYHEIGHT_INT == 0 ? "" :
                m_objCurrentRecordContent.m_fltBODYHEIGHT_INT.ToString(), m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 590;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_fltBODYWEIGHT_INT == 0 ? "" :
                m_objCurrentRecordContent.m_fltBODYWEIGHT_INT.ToString(), m_fotContentFont, m_slbBrush, rect, format);

            intY = intY + 35;
            rect.X = 155;
            rect.Y = intY - 12;
            rect.Width = 200;
            // Near from here on: every remaining value starts at the left edge of its rectangle.
            format.Alignment = StringAlignment.Near;
            e.Graphics.DrawString("一般情况：发育__________________________ 营养__________________________ 神志________________________", m_fotContentFont, m_slbBrush, 45, intY);
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strGROWTH_VCHR, m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 385;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strNUTRITION_VCHR, m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 610;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strMIND_VCHR, m_fotContentFont, m_slbBrush, rect, format);

            intY = intY + 35;
            rect.X = 500;
            rect.Y = intY - 12;
            rect.Width = 290;
            e.Graphics.DrawString("皮肤：□无黄染  □黄染（□轻度  □中度  □重度）  其它（描述：_____________________________________）", m_fotContentFont, m_slbBrush, 45, intY);
            // Ticks are drawn at the point (x, intY − 3) so the 12-point mark overlays a □ in the
            // label. Value 1 ticks the first box at 89 and 2 the second at 162.
            if (m_objCurrentRecordContent.m_intSKIN_INT == 1)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 89, intY - 3);
            else if (m_objCurrentRecordContent.m_intSKIN_INT == 2)
            {
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 162, intY - 3);
                // The grade ticks are only tested inside the m_intSKIN_INT == 2 branch, so a grade
                // stored with any other skin value does not print.
                if (m_objCurrentRecordContent.m_intYELLOWDYEGRADE_INT == 1)
                    e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 221, intY - 3);
                else if (m_objCurrentRecordContent.m_intYELLOWDYEGRADE_INT == 2)
                    e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 280, intY - 3);
                else if (m_objCurrentRecordContent.m_intYELLOWDYEGRADE_INT == 3)
                    e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 339, intY - 3);
            }
            // The skin description text is printed whatever m_intSKIN_INT holds.
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strSKINOTHER_VCHR, m_fotContentFont, m_slbBrush, rect, format);

            intY = intY + 35;
            rect.X = 310;
            rect.Y = intY - 12;
            rect.Width = 490;
            e.Graphics.DrawString("浅淋巴结：□无肿大  □有肿大（描述：_______________________________________________________________）", m_fotContentFont, m_slbBrush, 45, intY);
            if (m_objCurrentRecordContent.m_intSHALLOWLYMPH_INT == 1)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 118, intY - 3);
            else if (m_objCurrentRecordContent.m_intSHALLOWLYMPH_INT == 2)
            {
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 192, intY - 3);
                // The description is printed only when the second option is chosen. The head,
                // facial features, thyroid, chest, breath sound, murmur, spine and limb lines
                // follow the same pattern; liver and spleen use value 3.
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strSHALLOWLYMPHINFO_VCHR, m_fotContentFont, m_slbBrush, rect, format);
            }

            intY = intY + 35;
            rect.X = 250;
            rect.Y = intY - 12;
            rect.Width = 550;
            e.Graphics.DrawString("头部：□正常  □异常（描述：_______________________________________________________________________）", m_fotContentFont, m_slbBrush, 45, intY);
            if (m_objCurrentRecordContent.m_intHEAD_INT == 1)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 89, intY - 3);
            else if (m_objCurrentRecordContent.m_intHEAD_INT == 2)
            {
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 148, intY - 3);
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strHEADINFO_VCHR, m_fotContentFont, m_slbBrush, rect, format);
            }

            intY = intY + 35;
            rect.X = 250;
            rect.Y = intY - 12;
            rect.Width = 550;
            e.Graphics.DrawString("五官：□正常  □异常（描述：_______________________________________________________________________）", m_fotContentFont, m_slbBrush, 45, intY);
            if (m_objCurrentRecordContent.m_intFACIALFEATURES_INT == 1)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 89, intY - 3);
            else if (m_objCurrentRecordContent.m_intFACIALFEATURES_INT == 2)
            {
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 148, intY - 3);
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strFACIALFEATURESINFO_VCHR, m_fotContentFont, m_slbBrush, rect, format);
            }

            intY = intY + 35;
            e.Graphics.DrawString("颈部：抵抗感：（□软  □硬  □强直），气管：（□居中  □左偏  □右偏）", m_fotContentFont, m_slbBrush, 45, intY);
            // Two independent three-way choices share this line: 1 to 3 tick 162, 207 or 251 for
            // the first and 383, 442 or 501 for the second.
            if (m_objCurrentRecordContent.m_intRESISTFEEL_INT == 1)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 162, intY - 3);
            else if (m_objCurrentRecordContent.m_intRESISTFEEL_INT == 2)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 207, intY - 3);
            else if (m_objCurrentRecordContent.m_intRESISTFEEL_INT == 3)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 251, intY - 3);
            if (m_objCurrentRecordContent.m_intTRACHEA_INT == 1)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 383, intY - 3);
            else if (m_objCurrentRecordContent.m_intTRACHEA_INT == 2)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 442, intY - 3);
            else if (m_objCurrentRecordContent.m_intTRACHEA_INT == 3)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 501, intY - 3);

            intY = intY + 35;
            rect.X = 265;
            rect.Y = intY - 12;
            rect.Width = 215;
            e.Graphics.DrawString("甲状腺肿大：□无  □有（描述：___________________________），其它：_________________________________", m_fotContentFont, m_slbBrush, 45, intY);
            if (m_objCurrentRecordContent.m_intSTRUMA_INT == 1)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 133, intY - 3);
            else if (m_objCurrentRecordContent.m_intSTRUMA_INT == 2)
            {
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 177, intY - 3);
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strSTRUMAINFO_VCHR, m_fotContentFont, m_slbBrush, rect, format);
            }
            rect.X = 540;
            rect.Width = 250;
            // The "other" text is printed regardless of m_intSTRUMA_INT, in its own cell from 540.
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strSTRUMAOTHER_VCHR, m_fotContentFont, m_slbBrush, rect, format);

            intY = intY + 35;
            rect.X = 250;
            rect.Y = intY - 12;
            rect.Width = 380;
            e.Graphics.DrawString("胸部：□正常  □异常（描述：________________________________________________），乳头：□突  □凹陷", m_fotContentFont, m_slbBrush, 45, intY);
            if (m_objCurrentRecordContent.m_intBOSOM_INT == 1)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 89, intY - 3);
            else if (m_objCurrentRecordContent.m_intBOSOM_INT == 2)
            {
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 148, intY - 3);
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strBOSOMINFO_VCHR, m_fotContentFont, m_slbBrush, rect, format);
            }
            // The nipple choice is independent of the chest result: 1 ticks 678 and 2 ticks 722.
            if (m_objCurrentRecordContent.m_intNIPPLE_INT == 1)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 678, intY - 3);
            else if (m_objCurrentRecordContent.m_intNIPPLE_INT == 2)
            {
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 722, intY - 3);
            }

            intY = intY + 35;
            rect.X = 295;
            rect.Y = intY - 12;
            rect.Width = 215;
            e.Graphics.DrawString("肺：呼吸音：□正常  □异常（描述：___________________________），其它：_____________________________", m_fotContentFont, m_slbBrush, 45, intY);
            if (m_objCurrentRecordContent.m_intBREATHVOICE_INT == 1)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 133, intY - 3);
            else if (m_objCurrentRecordContent.m_intBREATHVOICE_INT == 2)
            {
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 191, intY - 3);
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strBREATHVOICEINFO_VCHR, m_fotContentFont, m_slbBrush, rect, format);
            }
            rect.X = 570;
            rect.Width = 220;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strBREATHVOICEOTHER_VCHR, m_fotContentFont, m_slbBrush, rect, format);

            intY = intY + 35;
            rect.X = 160;
            rect.Y = intY - 12;
            rect.Width = 80;
            e.Graphics.DrawString("心：心率：_____________次/分，心律：（□齐  □不齐  □绝对不齐）", m_fotContentFont, m_slbBrush, 45, intY);
            // A heart rate of 0 prints blank; otherwise the count goes in the 80-wide cell over
            // the blank before the unit.
            e.Graphics.DrawString(m_objCurrentRecordContent.m_intHEARFREQUENCY_INT == 0 ? "" :
                m_objCurrentRecordContent.m_intHEARFREQUENCY_INT.ToString(), m_fotContentFont, m_slbBrush, rect, format);
            if (m_objCurrentRecordContent.m_intHEARRHYTHM_INT == 1)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 324, intY - 3);
            else if (m_objCurrentRecordContent.m_intHEARRHYTHM_INT == 2)
            {
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 369, intY - 3);
            }
            else if (m_objCurrentRecordContent.m_intHEARRHYTHM_INT == 3)
            {
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 427, intY - 3);
            }

            intY = intY + 35;
            rect.X = 220;
            rect.Y = intY - 12;
            rect.Width = 280;
            e.Graphics.DrawString("杂音：□无  □有（描述：____________________________________），其它：______________________________", m_fotContentFont, m_slbBrush, 45, intY);
            if (m_objCurrentRecordContent.m_intSOUFFLE_INT == 1)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 89, intY - 3);
            else if (m_objCurrentRecordContent.m_intSOUFFLE_INT == 2)
            {
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 133, intY - 3);
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strSOUFFLEINFO_VCHR, m_fotContentFont, m_slbBrush, rect, format);
            }
            rect.X = 560;
            rect.Width = 240;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strSOUFFLEOTHER_VCHR, m_fotContentFont, m_slbBrush, rect, format);

            intY = intY + 35;
            rect.X = 265;
            rect.Y = intY - 12;
            rect.Width = 540;
            // The abdomen line has no description cell for the tenderness choice. The scar text is
            // printed regardless of the choice, in the 540-wide cell from 265.
            e.Graphics.DrawString("腹部：压痛：□无  □有  疤痕：______________________________________________________________________", m_fotContentFont, m_slbBrush, 45, intY);
            if (m_objCurrentRecordContent.m_intPRESSPAIN_INT == 1)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 133, intY - 3);
            else if (m_objCurrentRecordContent.m_intPRESSPAIN_INT == 2)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 177, intY - 3);
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strSCAR_VCHR, m_fotContentFont, m_slbBrush, rect, format);

            intY = intY + 35;
            rect.X = 370;
            rect.Y = intY - 12;
            rect.Width = 420;
            e.Graphics.DrawString("肝：□未触及  □触及不满意  □可触及（描述：_______________________________________________________）", m_fotContentFont, m_slbBrush, 45, intY);
            // Three options tick 74, 148 or 251. Only value 3 adds the description; the spleen
            // line below is built the same way.
            if (m_objCurrentRecordContent.m_intLIVER_INT == 1)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 74, intY - 3);
            else if (m_objCurrentRecordContent.m_intLIVER_INT == 2)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 148, intY - 3);
            else if (m_objCurrentRecordContent.m_intLIVER_INT == 3)
            {
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 251, intY - 3);
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strLIVERINFO_VCHR, m_fotContentFont, m_slbBrush, rect, format);
            }

            intY = intY + 35;
            rect.X = 370;
            rect.Y = intY - 12;
            rect.Width = 420;
            e.Graphics.DrawString("脾：□未触及  □触及不满意  □可触及（描述：_______________________________________________________）", m_fotContentFont, m_slbBrush, 45, intY);
            if (m_objCurrentRecordContent.m_intSPLEEN_INT == 1)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 74, intY - 3);
            else if (m_objCurrentRecordContent.m_intSPLEEN_INT == 2)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 148, intY - 3);
            else if (m_objCurrentRecordContent.m_intSPLEEN_INT == 3)
            {
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 251, intY - 3);
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strSPLEENINFO_VCHR, m_fotContentFont, m_slbBrush, rect, format);
            }

            intY = intY + 35;
            e.Graphics.DrawString("双下肢浮肿：□无  □有（分度：□+ □++ □+++）", m_fotContentFont, m_slbBrush, 45, intY);
            if (m_objCurrentRecordContent.m_intDOUBLECRURAEDEMA_INT == 1)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 133, intY - 3);
            else if (m_objCurrentRecordContent.m_intDOUBLECRURAEDEMA_INT == 2)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 177, intY - 3);
            // Degree ticks are drawn whatever the oedema choice holds, unlike the skin grade,
            // which needs value 2.
            if (m_objCurrentRecordContent.m_intDOUBLECRURAEDEMADEGREE_INT == 1)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 265, intY - 3);
            else if (m_objCurrentRecordContent.m_intDOUBLECRURAEDEMADEGREE_INT == 2)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 295, intY - 3);
            else if (m_objCurrentRecordContent.m_intDOUBLECRURAEDEMADEGREE_INT == 3)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 332, intY - 3);

            intY = intY + 35;
            rect.X = 400;
            rect.Y = intY - 12;
            rect.Width = 200;
            e.Graphics.DrawString("脊柱：弯曲度：□生理性弯曲  □病理性弯曲（描述：________________________），其它：__________________", m_fotContentFont, m_slbBrush, 45, intY);
            if (m_objCurrentRecordContent.m_intBENDDEGREE_INT == 1)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 148, intY - 3);
            else if (m_objCurrentRecordContent.m_intBENDDEGREE_INT == 2)
            {
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 251, intY - 3);
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strBENDDEGREEINFO_VCHR, m_fotContentFont, m_slbBrush, rect, format);
            }
            rect.X = 650;
            rect.Width = 150;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strBENDDEGREEOTHER_VCHR, m_fotContentFont, m_slbBrush, rect, format);

            intY = intY + 35;
            rect.X = 250;
            rect.Y = intY - 12;
            rect.Width = 550;
            e.Graphics.DrawString("四肢：□正常  □异常（描述：________________________________________________________________________", m_fotContentFont, m_slbBrush, 45, intY);
            if (m_objCurrentRecordContent.m_intLIMB_INT == 1)
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 89, intY - 3);
            else if (m_objCurrentRecordContent.m_intLIMB_INT == 2)
            {
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 148, intY - 3);
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strLIMBINFO_VCHR, m_fotContentFont, m_slbBrush, rect, format);
            }

            intY = intY + 35;
            rect.X = 165;
            rect.Y = intY - 12;
            rect.Width = 290;
            // Two free-text lines, at 970 and 980, share cells at 165 (290 wide) and 485 (310
            // wide). The second line's label starts at x 120 instead of 45.
            e.Graphics.DrawString("妇科检查：外阴：_____________________________________ 阴道：________________________________________", m_fotContentFont, m_slbBrush, 45, intY);
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strPUDENDUM_VCHR, m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 485;
            rect.Width = 310;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strVAGINA_VCHR, m_fotContentFont, m_slbBrush, rect, format);

            intY = intY + 35;
            rect.X = 165;
            rect.Y = intY - 12;
            rect.Width = 290;
            e.Graphics.DrawString("宫颈：_____________________________________ 宫体：________________________________________", m_fotContentFont, m_slbBrush, 120, intY);
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strCERVIX_VCHR, m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 485;
            rect.Width = 310;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strUTERUS_VCHR, m_fotContentFont, m_slbBrush, rect, format);

            intY = intY + 35;
            rect.X = 165;
            rect.Y = intY - 12;
            rect.Width = 290;
            // A single free-text cell at 165, with the same size as the first cell on the two
            // lines above.
            e.Graphics.DrawString("附件：_____________________________________ ", m_fotContentFont, m_slbBrush, 120, intY);
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strUTERUSADJUNCT_VCHR, m_fotContentFont, m_slbBrush, rect, format);

            intY = intY + 35;
            rect.X = 200;
            rect.Y = intY - 12;
            // Four 60-wide cells at 200, 350, 500 and 685 fall on the four blanks. A measurement
            // of 0 prints blank.
            rect.Width = 60;
            e.Graphics.DrawString("骨盆测量：髂棘间径：______cm  髂嵴间径：______cm  骶耻外径：______cm  坐骨结节间径：______cm", m_fotContentFont, m_slbBrush, 45, intY);
            e.Graphics.DrawString(m_objCurrentRecordContent.m_fltINTERSPINOUSDIAMETER_INT == 0 ? "" :
                m_objCurrentRecordContent.m_fltINTERSPINOUSDIAMETER_INT.ToString(), m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 350;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_fltINTERCRISTALDIAMETER_INT == 0 ? "" :
                m_objCurrentRecordContent.m_fltINTERCRISTALDIAMETER_INT.ToString(), m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 500;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_fltEXTERNALCONJUGATE_INT == 0 ? "" :
                m_objCurrentRecordContent.m_fltEXTERNALCONJUGATE_INT.ToString(), m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 685;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_fltBIISCHIALDIAMETER_INT == 0 ? "" :
                m_objCurrentRecordContent.m_fltBIISCHIALDIAMETER_INT.ToString(), m_fotContentFont, m_slbBrush, rect, format);

            // Skips one line: the pelvis line is at 835, so the signature line lands at 905, above
            // the frame bottom at 1014.
            intY = intY + 70;
            rect.X = 290;
            rect.Y = intY - 12;
            rect.Width = 120;
            // The label starts at x 220; the examiner value at 290 and the unit value at 500 fall
            // on its two blanks.
            e.Graphics.DrawString("检查者：_______________    产检单位：______________________________________", m_fotContentFont, m_slbBrush, 220, intY);
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strSCRUTATOR_VCHR, m_fotContentFont, m_slbBrush, rect, format);
            rect.X = 500;
            rect.Width = 470;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strCHECKUNIT_VCHR, m_fotContentFont, m_slbBrush, rect, format);
            // Ends the job. m_mthPrintPage then sets m_intPage back to 1 for the next job.
            e.HasMorePages = false;
        }
        
    }
}
