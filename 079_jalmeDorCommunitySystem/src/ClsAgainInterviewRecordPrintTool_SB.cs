/*
 * Draws a fixed-layout, single-page paper form for antenatal follow-up visits 2 to 5 and fills it
 * with up to four visit records for one inhabitant. The caller must run the steps in order:
 * m_mthInitPrintTool creates the fonts, pen and brush; one of the m_mthSetPrintInfo overloads
 * stores the inhabitant and the record list; m_mthPrintPage hands the PrintPageEventArgs to
 * m_mthPrintPageSub; m_mthDisposePrintTools releases the drawing objects. m_mthPrintPageSub first
 * draws the empty grid row by row, advancing a running Y position. It then prints each record into
 * one of four 139-unit-wide columns at absolute Y values that match the rows the grid produced.
 * The nested clsPrintContent class is a line-by-line printer for a titled block of text and is
 * driven separately through its base-class methods.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.CommunitySystemVO;
using System.Xml.XPath;
using System.Xml.Serialization;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystem;
using jalmeDor.Base.Control; 

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// Print tool for the follow-up form, exposing the init, set-info, print-page and dispose steps
    /// that a print driver calls in sequence; all drawing happens in m_mthPrintPageSub, on a single
    /// page.
    /// </summary>
    public class clsAgainInterviewRecordPrintTool_SB : infPrintTool 
    {
        /// <summary>
        /// Page coordinates in Graphics units, cast to int where used; LeftX plus Width equals
        /// RightX, so the grid spans 40 to 787 horizontally.
        /// </summary>
        public enum enmRectangleInfo
        {
            /// <summary>
            /// Starting Y for the title; the record-filling loop uses absolute Y values (130, 155,
            /// …) that are only correct while this stays 30.
            /// </summary>
            TopY = 30,
            BottomY = 1090,
            LeftX = 40,
            /// <summary>
            /// Right edge of the grid; the serial-number label is right-aligned against it, and all
            /// full-width row lines end here.
            /// </summary>
            RightX = 787,
            RowStep = 25,
            Width = 747,
            Height = 1010
        }

        #region 私有变量
        /// <summary>
        /// Title, sub-title and body fonts are created in m_mthInitPrintTool and disposed in
        /// m_mthDisposePrintTools, so they are null before init and unusable after dispose.
        /// </summary>
        private Font m_fotTitleFont;
        private Font m_fotSubTitleFont;
        private Font m_fotContentFont;

        /// <summary>
        /// A one-unit black pen draws every grid line, and a black brush draws all text; both share
        /// the same lifetime as the fonts.
        /// </summary>
        private Pen m_GridPen = null;
        private SolidBrush m_slbBrush = null;
        //原始居民VO
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO = null;

        /// <summary>
        /// Only the single-record overload of m_mthSetPrintInfo sets this field, and it is also
        /// placed as the only element of the record list; printing itself reads only the list.
        /// </summary>
        private clsAgainInterviewRecord_VO m_objCurrentRecordContent = null;

        /// <summary>
        /// Records to print; the loop takes them from the end, so the last element fills the "2nd
        /// visit" column and at most four elements are printed.
        /// </summary>
        private List<clsAgainInterviewRecord_VO> m_lstAgainInterviewRecordVO;

        #endregion

        #region 实现虚方法

        /// <summary>
        /// Must be called before any page is printed or disposed, because m_mthPrintPageSub and
        /// m_mthDisposePrintTools dereference these objects without null checks. The argument is
        /// ignored.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);
            m_GridPen = new Pen(System.Drawing.Color.Black, 1);
            m_slbBrush = new SolidBrush(System.Drawing.Color.Black);
        }

        /// <summary>
        /// Single-record overload: the cast throws InvalidCastException if the content is not a
        /// clsAgainInterviewRecord_VO.
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objCurrentRecordContent = (clsAgainInterviewRecord_VO)p_objCurrentRecordContent;
            m_lstAgainInterviewRecordVO = new List<clsAgainInterviewRecord_VO>();
            // The record is wrapped in a fresh one-element list, so it prints only in the first
            // data column and the other three columns stay blank.
            m_lstAgainInterviewRecordVO.Add(m_objCurrentRecordContent);
        }

        /// <summary>
        /// List overload: stores the caller's list reference itself, so later changes the caller
        /// makes to that list show up in the next printed page.
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, List<clsAgainInterviewRecord_VO> p_lstAgainInterviewRecordVO)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_lstAgainInterviewRecordVO = p_lstAgainInterviewRecordVO;
        }

        /// <summary>
        /// Empty; content comes only through m_mthSetPrintInfo.
        /// </summary>
        public void m_mthSetPrintContent(object p_objContent)
        {

        }
        /// <summary>
        /// Only checks that an inhabitant was set, showing a message box ("inhabitant not yet
        /// initialized") if not; it does not block a later m_mthPrintPage, which would then fail on
        /// the null inhabitant.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            if (m_objCurrentInhabitantVO == null)
            {
                MessageBox.Show("居民尚未初始化。", "提示", MessageBoxButtons.OK);
                return;
            }
        }
        /// <summary>
        /// Always returns null.
        /// </summary>
        public object m_objGetPrintInfo()
        {
            return null;
        }

        /// <summary>
        /// Releases the GDI+ objects created in m_mthInitPrintTool. It throws
        /// NullReferenceException if init never ran, and printing after this call would use
        /// disposed objects.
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
        /// Casts the generic argument to PrintPageEventArgs and draws the whole form; HasMorePages
        /// is never set, so it keeps its default of false and the document is one page.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            this.m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }
        public void m_mthEndPrint(object p_objPrintArg)
        {

        }
        #endregion

        /// <summary>
        /// Builds the form in two phases. The first phase draws the title, name, serial number,
        /// outer box, column lines and row labels, stepping intTopPostion down by row heights. The
        /// second phase overlays up to four records at hard-coded coordinates. Those coordinates
        /// were traced from the first phase (for example, the box top ends up at 100, the first
        /// data row at 125–150), so changing any row height above requires the loop coordinates to
        /// move too.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // Running Y cursor; each section adds its height before the next section draws.
            int intTopPostion = (int)enmRectangleInfo.TopY;           

            #region 标题

            // The title is measured so it can be centred horizontally.
            SizeF sf = e.Graphics.MeasureString("第2～5次产前随访服务记录表", m_fotTitleFont);
            // 373 is half of the 747-unit box width, truncated; the title's left edge is LeftX +
            // 373 − half its width, which centres it over the box.
            int intLeftPosition = ((int)(373 - (sf.Width / 2)));
            e.Graphics.DrawString("第2～5次产前随访服务记录表", m_fotTitleFont, m_slbBrush,
                (float)((int)(enmRectangleInfo.LeftX + intLeftPosition)), intTopPostion);

            // 30 + 50 = 80: the name and serial-number line sits 50 units under the title.
            intTopPostion = intTopPostion + 50;

            #endregion

            #region 姓名、编号

            // The name starts 20 units inside the box's left edge, in the bold sub-title font.
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, (float)(enmRectangleInfo.LeftX + 20), (float)(intTopPostion));
   

            // Codes of length 16 and 17 get differently sized box labels (2+5 boxes versus 3+5
            // boxes); any other length draws no serial-number label at all.
            if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 16)
            {
                // The label's width is measured so its right end sits 20 units left of RightX,
                // whichever length is chosen.
                SizeF sfSerialNumber4 = e.Graphics.MeasureString("编号□□-□□□□□", m_fotSubTitleFont);    
                e.Graphics.DrawString("编号□□-□□□□□", m_fotSubTitleFont, m_slbBrush,
                    (float)enmRectangleInfo.RightX - sfSerialNumber4.Width - 20, (float)intTopPostion);
            }
            if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 17)
            {
                SizeF sfSerialNumber4 = e.Graphics.MeasureString("编号□□□-□□□□□", m_fotSubTitleFont);
                e.Graphics.DrawString("编号□□□-□□□□□", m_fotSubTitleFont, m_slbBrush,
                    (float)enmRectangleInfo.RightX - sfSerialNumber4.Width - 20, (float)intTopPostion);
            }

            #endregion

            #region 外框
            // 80 + 20 = 100: the outer box and the header row start here.
            intTopPostion = intTopPostion + 20;
             
            // The box is 747 wide and 700 tall, so it spans Y 100 to 800; the last row line
            // ("doctor signature") ends exactly at its bottom edge.
            e.Graphics.DrawRectangle(m_GridPen,
                new Rectangle((int)enmRectangleInfo.LeftX,
                    intTopPostion,
                   747,
                   700));

            #endregion

            #region 编号

            // One RectangleF is reused for every text placement in this method; each block
            // overwrites only the members it needs, so Width and Height carry over from whatever
            // block ran last.
            RectangleF rtfName = new RectangleF((int)enmRectangleInfo.LeftX, intTopPostion, 140, 25);

            // Top-left alignment inside the layout rectangle, shared by every later DrawString
            // call that takes a rectangle.
            StringFormat sfIDCard = new StringFormat();
            sfIDCard.Alignment = StringAlignment.Near;
            sfIDCard.LineAlignment = StringAlignment.Near;

            // 100 − 22 = 78, which puts the digits on the name line (Y 80) instead of inside the
            // box.
            rtfName.Y = (intTopPostion - 22);
            rtfName.Width = 30;

            // Only the characters from index 9 onward are printed, one per fixed X position:
            // indices 9–15 (seven characters) for a 16-character code, and 9–16 (eight characters)
            // for a 17-character code. The X positions are absolute and do not follow the measured
            // label width.
            if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 16)
            {
                rtfName.X = 637;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[9].ToString(), m_fotSubTitleFont, m_slbBrush,
               rtfName, sfIDCard);

                rtfName.X = 655;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[10].ToString(), m_fotSubTitleFont, m_slbBrush,
                   rtfName, sfIDCard);

                rtfName.X = 682;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[11].ToString(), m_fotSubTitleFont, m_slbBrush,
                   rtfName, sfIDCard);

                rtfName.X = 701;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[12].ToString(), m_fotSubTitleFont, m_slbBrush,
                   rtfName, sfIDCard);

                rtfName.X = 718;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[13].ToString(), m_fotSubTitleFont, m_slbBrush,
                   rtfName, sfIDCard);

                rtfName.X = 736;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[14].ToString(), m_fotSubTitleFont, m_slbBrush,
                   rtfName, sfIDCard);

                rtfName.X = 752;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[15].ToString(), m_fotSubTitleFont, m_slbBrush,
                   rtfName, sfIDCard);
            }
            else if(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 17)
            {
                rtfName.X = 619;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[9].ToString(), m_fotSubTitleFont, m_slbBrush,
               rtfName, sfIDCard);

                rtfName.X = 637;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[10].ToString(), m_fotSubTitleFont, m_slbBrush,
                   rtfName, sfIDCard);

                rtfName.X = 655;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[11].ToString(), m_fotSubTitleFont, m_slbBrush,
                   rtfName, sfIDCard);

                rtfName.X = 682;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[12].ToString(), m_fotSubTitleFont, m_slbBrush,
                   rtfName, sfIDCard);

                rtfName.X = 700;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[13].ToString(), m_fotSubTitleFont, m_slbBrush,
                   rtfName, sfIDCard);

                rtfName.X = 717;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[14].ToString(), m_fotSubTitleFont, m_slbBrush,
                   rtfName, sfIDCard);

                rtfName.X = 734;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[15].ToString(), m_fotSubTitleFont, m_slbBrush,
                   rtfName, sfIDCard);

                rtfName.X = 751;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[16].ToString(), m_fotSubTitleFont, m_slbBrush,
                   rtfName, sfIDCard);
            }
            #endregion

            #region 表头


            // Header row label "Item" in the first column, 5 units below the box top.
            rtfName.X = 100;
            rtfName.Y = intTopPostion + 5;
            rtfName.Width = 140;

            e.Graphics.DrawString("项    目", m_fotContentFont, m_slbBrush,
               rtfName, sfIDCard);

            // Four vertical lines split the box into a label column (40–230) and four visit
            // columns 139 units wide; each runs 100 + 25 + 675 = 800, the full box height.
            e.Graphics.DrawLine(m_GridPen, 230, intTopPostion, 230, intTopPostion + 25 + 675);
            e.Graphics.DrawLine(m_GridPen, 369, intTopPostion, 369, intTopPostion + 25 + 675);
            e.Graphics.DrawLine(m_GridPen, 508, intTopPostion, 508, intTopPostion + 25 + 675);
            e.Graphics.DrawLine(m_GridPen, 647, intTopPostion, 647, intTopPostion + 25 + 675);

            // The "2nd"–"5th" visit headings are placed by eye inside the four columns rather than
            // from the line positions.
            rtfName.X = 280;

            e.Graphics.DrawString("第2次", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);
            rtfName.X = 415;

            e.Graphics.DrawString("第3次", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            rtfName.X = 555;

            e.Graphics.DrawString("第4次", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);
            rtfName.X = 695;

            e.Graphics.DrawString("第5次", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            
            #endregion

            // Each simple row is 25 high: a full-width line at the row top, and its label drawn 5
            // units lower. This row (the follow-up date) spans 125–150, which is why the loop
            // prints the date at Y 130.
            intTopPostion = intTopPostion + 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intTopPostion, (int)enmRectangleInfo.RightX, intTopPostion);
            
            rtfName.X = 100;
            rtfName.Y = intTopPostion+5;
            rtfName.Width = 140;

            e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);
            // 150: the follow-up method row begins, matching loop Y 155.
            intTopPostion = intTopPostion + 25;

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intTopPostion, (int)enmRectangleInfo.RightX, intTopPostion);
           

            rtfName.X = 100;
            rtfName.Y = intTopPostion + 5;
            rtfName.Width = 140;

            e.Graphics.DrawString("随访方式", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);
            intTopPostion = intTopPostion + 25;

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intTopPostion, (int)enmRectangleInfo.RightX, intTopPostion);


            rtfName.X = 100;
            rtfName.Y = intTopPostion + 5;
            rtfName.Width = 140;

            e.Graphics.DrawString("孕周(周)", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);
            // 200: the cumulative prenatal check count row begins, matching loop Y 205.
            intTopPostion = intTopPostion + 25;


            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intTopPostion, (int)enmRectangleInfo.RightX, intTopPostion);


            // Longer labels start further left (82, 70, 55) so they fit within the 190-unit label
            // column.
            rtfName.X = 82;
            rtfName.Y = intTopPostion + 5;
            rtfName.Width = 140;

            e.Graphics.DrawString("累计产检次数", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);
            intTopPostion = intTopPostion + 25;


            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intTopPostion, (int)enmRectangleInfo.RightX, intTopPostion);


            rtfName.X = 70;
            rtfName.Y = intTopPostion + 5;
            rtfName.Width = 140;

            e.Graphics.DrawString("最近一次产检地点", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);
            // 250: the row for the date of the last prenatal check, matching loop Y 255.
            intTopPostion = intTopPostion + 25;

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intTopPostion, (int)enmRectangleInfo.RightX, intTopPostion);


            rtfName.X = 70;
            rtfName.Y = intTopPostion + 5;
            rtfName.Width = 140;

            e.Graphics.DrawString("最近一次产检时间", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);
            intTopPostion = intTopPostion + 25;

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intTopPostion, (int)enmRectangleInfo.RightX, intTopPostion);


            // The "last check results" heading is a merged cell covering the five result rows
            // (275–400), drawn as four stacked two-character lines in a 60×120 rectangle.
            rtfName.X = 55;
            rtfName.Y = intTopPostion + 30;
            rtfName.Width = 60;
            rtfName.Height = 120;

            e.Graphics.DrawString("最近\n一次\n产检\n结果", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            // The vertical line at X 100 separates the merged heading from the result labels and
            // runs 125 units, ending at Y 400.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 60, intTopPostion, (int)enmRectangleInfo.LeftX + 60, intTopPostion + 25 + 100);


            // The Height set in the merged-cell block is reset to 25 here, because the shared
            // rectangle would otherwise keep 120.
            rtfName.X = 125;
            rtfName.Y = intTopPostion + 5;
            rtfName.Width = 140;
            rtfName.Height = 25;

            // The HIV row starts at 275, so its text is at 280, which the loop's HIV check mark
            // uses.
            e.Graphics.DrawString("HIV筛查：", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);
            rtfName.X = 245;

            // Each visit column shows three printed options (not tested, negative, positive); the
            // loop later draws a check mark over one of them at X offsets 270, 302 or 335 from the
            // column base.
            e.Graphics.DrawString("未测   —   +", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            rtfName.X = 384;

            e.Graphics.DrawString("未测   —   +", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            rtfName.X = 524;

            e.Graphics.DrawString("未测   —   +", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);
            rtfName.X = 663;

            e.Graphics.DrawString("未测   —   +", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            intTopPostion = intTopPostion + 25;

            // The sub-row lines start at LeftX + 60 so they do not cut through the merged heading.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 60, intTopPostion, (int)enmRectangleInfo.RightX, intTopPostion);


            rtfName.X = 125;
            rtfName.Y = intTopPostion + 5;

            e.Graphics.DrawString("梅毒筛查：", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);
            rtfName.X = 245;

            e.Graphics.DrawString("未测   —   +", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            rtfName.X = 384;

            e.Graphics.DrawString("未测   —   +", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            rtfName.X = 524;

            e.Graphics.DrawString("未测   —   +", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);
            rtfName.X = 663;

            e.Graphics.DrawString("未测   —   +", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            // The sub-rows are at 325 (HBsAg) and 350 (prenatal screening), matching loop Y 330
            // and 355.
            intTopPostion = intTopPostion + 25;

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 60, intTopPostion, (int)enmRectangleInfo.RightX, intTopPostion);


            rtfName.X = 125;
            rtfName.Y = intTopPostion + 5;

            e.Graphics.DrawString("HBsAg检测：", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);
            rtfName.X = 245;

            e.Graphics.DrawString("未测   —   +", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            rtfName.X = 384;

            e.Graphics.DrawString("未测   —   +", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            rtfName.X = 524;

            e.Graphics.DrawString("未测   —   +", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);
            rtfName.X = 663;

            e.Graphics.DrawString("未测   —   +", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            intTopPostion = intTopPostion + 25;

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 60, intTopPostion, (int)enmRectangleInfo.RightX, intTopPostion);


            rtfName.X = 125;
            rtfName.Y = intTopPostion + 5;

            e.Graphics.DrawString("产前筛查：", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);
            rtfName.X = 245;

            e.Graphics.DrawString("未测   —   +", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            rtfName.X = 384;

            e.Graphics.DrawString("未测   —   +", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            rtfName.X = 524;

            e.Graphics.DrawString("未测   —   +", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);
            rtfName.X = 663;

            e.Graphics.DrawString("未测   —   +", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);


            // 375: the free-text "other" row, matching loop Y 380.
            intTopPostion = intTopPostion + 25;

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 60, intTopPostion, (int)enmRectangleInfo.RightX, intTopPostion);

            rtfName.X = 140;
            rtfName.Y = intTopPostion + 5;

            e.Graphics.DrawString("其他", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            intTopPostion = intTopPostion + 25;

            // 400: the classification section's top line; it spans the full width again because
            // the merged heading ends here.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intTopPostion, (int)enmRectangleInfo.RightX, intTopPostion);


            // Y + 40 places the section label roughly in the middle of its 100-unit block
            // (400–500).
            rtfName.X = 100;
            rtfName.Y = intTopPostion + 40;
            rtfName.Width = 140;

            e.Graphics.DrawString("分    类", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            // Width grows to 160 so that "1 normal" and the trailing box glyph fit on one line.
            rtfName.X = 235;
            rtfName.Y = intTopPostion + 5;
            rtfName.Width = 160;

            // The trailing box at about X 347 in the first column is where the loop writes "1" or
            // "2" for the classification.
            e.Graphics.DrawString("1未见异常      □", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            rtfName.X = 374;

            e.Graphics.DrawString("1未见异常      □", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);
            rtfName.X = 514;

            e.Graphics.DrawString("1未见异常      □", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);
            rtfName.X = 653;

            e.Graphics.DrawString("1未见异常      □", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            // 425: the second line of the classification block; the loop draws the abnormality
            // text in a 100×50 area from Y 430.
            intTopPostion = intTopPostion + 25;

            rtfName.X = 235;
            rtfName.Y = intTopPostion + 5;

            e.Graphics.DrawString("2异常____________", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            rtfName.X = 374;

            e.Graphics.DrawString("2异常____________", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            rtfName.X = 514;

            e.Graphics.DrawString("2异常____________", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            rtfName.X = 653;

            e.Graphics.DrawString("2异常____________", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            // The block is 100 high in total (25 + 75), leaving room for a wrapped abnormality
            // description; the guidance section starts at 500.
            intTopPostion = intTopPostion + 75;

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intTopPostion, (int)enmRectangleInfo.RightX, intTopPostion);


            rtfName.X = 100;
            rtfName.Y = intTopPostion + 50;
            rtfName.Width = 140;

            // +50 centres the label in the guidance block (500–625).
            e.Graphics.DrawString("指    导", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            rtfName.X = 235;
            rtfName.Y = intTopPostion + 5;

            // Guidance items are one per 25-unit line from Y 505; the loop's check marks at X base
            // 231 land just left of each item number.
            e.Graphics.DrawString("1 个人卫生", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            rtfName.X = 374;

            e.Graphics.DrawString("1 个人卫生", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);
            rtfName.X = 514;

            e.Graphics.DrawString("1 个人卫生", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);
            rtfName.X = 653;

            e.Graphics.DrawString("1 个人卫生", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            intTopPostion = intTopPostion + 25;

            rtfName.X = 235;
            rtfName.Y = intTopPostion + 5;

            e.Graphics.DrawString("2 膳食", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            rtfName.X = 374;

            e.Graphics.DrawString("2 膳食", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            rtfName.X = 514;

            e.Graphics.DrawString("2 膳食", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            rtfName.X = 653;

            e.Graphics.DrawString("2 膳食", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            intTopPostion = intTopPostion + 25;

            rtfName.X = 235;
            rtfName.Y = intTopPostion + 5;

            e.Graphics.DrawString("3 心理", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            rtfName.X = 374;

            e.Graphics.DrawString("3 心理", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            rtfName.X = 514;

            e.Graphics.DrawString("3 心理", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            rtfName.X = 653;

            e.Graphics.DrawString("3 心理", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            intTopPostion = intTopPostion + 25;


            rtfName.X = 235;
            rtfName.Y = intTopPostion + 5;

            // The fourth guidance item differs by column (exercise, self-monitoring, delivery
            // preparation, delivery preparation), so this row is drawn per column instead of
            // repeating one label.
            e.Graphics.DrawString("4 运动", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            rtfName.X = 374;

            e.Graphics.DrawString("4 自我监护", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            rtfName.X = 514;

            e.Graphics.DrawString("4 分娩准备", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);
            rtfName.X = 653;

            e.Graphics.DrawString("4 分娩准备", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            intTopPostion = intTopPostion + 25;


            // The fifth item (breastfeeding) is drawn only in columns 2–4; the first column has
            // four items, which is why the loop skips the fifth flag when i is 1.
            rtfName.Y = intTopPostion + 5;

            rtfName.X = 374;

            e.Graphics.DrawString("5 母乳喂养", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            rtfName.X = 514;

            e.Graphics.DrawString("5 母乳喂养", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);
            rtfName.X = 653;

            e.Graphics.DrawString("5 母乳喂养", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            // 625: the referral section starts, 125 units after the guidance section began.
            intTopPostion = intTopPostion + 25;

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intTopPostion, (int)enmRectangleInfo.RightX, intTopPostion);


            rtfName.X = 100;
            rtfName.Y = intTopPostion + 40;
            rtfName.Width = 140;

            e.Graphics.DrawString("转    诊", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            rtfName.X = 235;
            rtfName.Y = intTopPostion + 5;

            // The box glyph at about X 347 is where the loop writes the referral choice "1" or
            // "2".
            e.Graphics.DrawString("1无  2有       □", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            rtfName.X = 374;

            e.Graphics.DrawString("1无  2有       □", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);
            rtfName.X = 514;

            e.Graphics.DrawString("1无  2有       □", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);
            rtfName.X = 653;

            e.Graphics.DrawString("1无  2有       □", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            // 650: the reason line, where the loop draws the reason text in a 100×50 area at Y
            // 654.
            intTopPostion = intTopPostion + 25;

            rtfName.X = 235;
            rtfName.Y = intTopPostion + 5;
            rtfName.Width = 160;

            e.Graphics.DrawString("原因:____________", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            rtfName.X = 374;

            e.Graphics.DrawString("原因:____________", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);
            rtfName.X = 514;

            e.Graphics.DrawString("原因:____________", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);
            rtfName.X = 653;

            e.Graphics.DrawString("原因:____________", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            intTopPostion = intTopPostion + 25;


            rtfName.X = 235;
            rtfName.Y = intTopPostion + 5;
            rtfName.Width = 160;

            e.Graphics.DrawString("机构及科室:", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            rtfName.X = 374;

            e.Graphics.DrawString("机构及科室:", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);
            rtfName.X = 514;

            e.Graphics.DrawString("机构及科室:", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);
            rtfName.X = 653;

            e.Graphics.DrawString("机构及科室:", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            // The blank line under the institution label is drawn one unit lower than the usual
            // 5-unit offset, at 706; the loop writes the institution at Y 705.
            intTopPostion = intTopPostion + 25;
            rtfName.X = 235;
            rtfName.Y = intTopPostion + 6;
            rtfName.Width = 160;

            e.Graphics.DrawString("_________________", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            rtfName.X = 374;

            e.Graphics.DrawString("_________________", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);
            rtfName.X = 514;

            e.Graphics.DrawString("_________________", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);
            rtfName.X = 653;

            e.Graphics.DrawString("_________________", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            // 725: the next-follow-up-date row, matching loop Y 730.
            intTopPostion = intTopPostion + 25;

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intTopPostion, (int)enmRectangleInfo.RightX, intTopPostion);


            rtfName.X = 85;
            rtfName.Y = intTopPostion + 5;
            rtfName.Width = 140;

            e.Graphics.DrawString("下次随访日期", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            // 750: the row for the person followed up, matching loop Y 755.
            intTopPostion = intTopPostion + 25;

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intTopPostion, (int)enmRectangleInfo.RightX, intTopPostion);


            rtfName.X = 85;
            rtfName.Y = intTopPostion + 5;
            rtfName.Width = 140;

            e.Graphics.DrawString("随访对象签名", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            // 775: the last row (doctor), matching loop Y 780; it ends at 800, the box bottom, so
            // no closing line is drawn.
            intTopPostion = intTopPostion + 25;

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intTopPostion, (int)enmRectangleInfo.RightX, intTopPostion);

            rtfName.X = 85;
            rtfName.Y = intTopPostion + 5;
            rtfName.Width = 140;

            e.Graphics.DrawString("随访医生签名", m_fotContentFont, m_slbBrush,
                           rtfName, sfIDCard);

            // Throws NullReferenceException if neither m_mthSetPrintInfo overload was called.
            int num = m_lstAgainInterviewRecordVO.Count;

            // i is the column number, 1 to 4, and record num − i goes into column i. For example,
            // with num = 6, columns 1–4 get records 5, 4, 3 and 2, and records 0 and 1 are not
            // printed.
            for (int i=1;i<5;i++)
            {
                // When the list has fewer than four records, the first negative index ends the
                // loop. With num = 2, columns 1 and 2 are filled and columns 3 and 4 stay blank;
                // an empty list prints only the empty form.
                if(num-i>=0)
                {
                    // Each column is 139 units to the right of the previous one. For example, i =
                    // 3 gives 245 + 278 = 523, inside the column bounded by the lines at 508 and
                    // 647.
                    rtfName.X = 245 + (i-1) * 139;
                    // Y values in this loop are absolute and mirror the row positions traced from
                    // the grid phase, not the current value of intTopPostion.
                    rtfName.Y = 130;
                    rtfName.Width = 140;

                    // The visit date is printed unconditionally in year/month/day Chinese format,
                    // including DateTime.MinValue if no date was stored.
                    e.Graphics.DrawString(m_lstAgainInterviewRecordVO[num - i].m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush,
                                   rtfName, sfIDCard);
                    // Method codes "1", "2" and "3" print as outpatient clinic, home and
                    // telephone; any other value leaves the cell empty.
                    if (m_lstAgainInterviewRecordVO[num - i].m_strFOLLOWUPMETHOD_VCHR == "1")
                    {
                        rtfName.X = 282 + (i - 1) * 139;
                        rtfName.Y = 155;
                        rtfName.Width = 140;

                        e.Graphics.DrawString("门诊", m_fotContentFont, m_slbBrush,
                                       rtfName, sfIDCard);
                    }
                    else if (m_lstAgainInterviewRecordVO[num - i].m_strFOLLOWUPMETHOD_VCHR == "2")
                    {
                        rtfName.X = 282 + (i - 1) * 139;
                        rtfName.Y = 155;
                        rtfName.Width = 140;

                        e.Graphics.DrawString("家庭", m_fotContentFont, m_slbBrush,
                                       rtfName, sfIDCard);
                    }
                    else if (m_lstAgainInterviewRecordVO[num - i].m_strFOLLOWUPMETHOD_VCHR == "3")
                    {
                        rtfName.X = 282 + (i - 1) * 139;
                        rtfName.Y = 155;
                        rtfName.Width = 140;

                        e.Graphics.DrawString("电话", m_fotContentFont, m_slbBrush,
                                       rtfName, sfIDCard);
                    }

                    // The gestational-week string is drawn as stored, with no formatting.
                    rtfName.X = 287 + (i - 1) * 139;
                    rtfName.Y = 180;
                    rtfName.Width = 140;

                    e.Graphics.DrawString(m_lstAgainInterviewRecordVO[num - i].m_strYZ_VCHR, m_fotContentFont, m_slbBrush,
                                   rtfName, sfIDCard);

                    rtfName.X = 287 + (i - 1) * 139;
                    rtfName.Y = 205;
                    rtfName.Width = 140;

                    // The cumulative check count is an integer, so it always prints a number,
                    // including 0.
                    e.Graphics.DrawString(m_lstAgainInterviewRecordVO[num - i].m_intTIMESOFANTEPARTUMSCREENING_INT.ToString(), m_fotContentFont, m_slbBrush,
                                   rtfName, sfIDCard);

                    // The place text gets a wider 160 area starting nearer the column edge so
                    // longer names fit.
                    rtfName.X = 232 + (i - 1) * 139;
                    rtfName.Y = 230;
                    rtfName.Width = 160;

                    e.Graphics.DrawString(m_lstAgainInterviewRecordVO[num - i].m_strPLACEOFLASTANTEPARTUMSCREENING, m_fotContentFont, m_slbBrush,
                                   rtfName, sfIDCard);
                    // The last-check date is skipped when it equals DateTime.MinValue, so an unset
                    // date leaves the cell blank instead of printing year 1.
                    if (m_lstAgainInterviewRecordVO[num - i].m_dtmDATEOFLASTANTEPARTUMSCREENING_DAT!=DateTime.MinValue)
                    {
                        rtfName.X = 245 + (i - 1) * 139;
                        rtfName.Y = 255;
                        rtfName.Width = 140;

                        e.Graphics.DrawString(m_lstAgainInterviewRecordVO[num - i].m_dtmDATEOFLASTANTEPARTUMSCREENING_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush,
                                       rtfName, sfIDCard);
                    }

                    // Screening code "3" marks the first option (not tested), "1" the second
                    // (negative) and "2" the third (positive); any other value draws no mark. The
                    // same mapping and X offsets repeat for all four screening rows, which differ
                    // only in Y (280, 305, 330, 355).
                    if (m_lstAgainInterviewRecordVO[num - i].m_strHIVSCREENING_CHR=="3")
                    {
                        rtfName.X = 270 + (i - 1) * 139;
                        rtfName.Y = 280;
                        rtfName.Width = 30;

                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush,
                                       rtfName, sfIDCard);
                    }
                    else if (m_lstAgainInterviewRecordVO[num - i].m_strHIVSCREENING_CHR == "1")
                    {
                        rtfName.X = 302 + (i - 1) * 139;
                        rtfName.Y = 280;
                        rtfName.Width = 30;

                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush,
                                       rtfName, sfIDCard);
                    }
                    else if (m_lstAgainInterviewRecordVO[num - i].m_strHIVSCREENING_CHR == "2")
                    {
                        rtfName.X = 335 + (i - 1) * 139;
                        rtfName.Y = 280;
                        rtfName.Width = 30;

                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush,
                                       rtfName, sfIDCard);
                    }

                    if (m_lstAgainInterviewRecordVO[num - i].m_strSYPHILISSCREENING_CHR == "3")
                    {
                        rtfName.X = 270 + (i - 1) * 139;
                        rtfName.Y = 305;
                        rtfName.Width = 30;

                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush,
                                       rtfName, sfIDCard);
                    }
                    else if (m_lstAgainInterviewRecordVO[num - i].m_strSYPHILISSCREENING_CHR == "1")
                    {
                        rtfName.X = 302 + (i - 1) * 139;
                        rtfName.Y = 305;
                        rtfName.Width = 30;

                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush,
                                       rtfName, sfIDCard);
                    }
                    else if (m_lstAgainInterviewRecordVO[num - i].m_strSYPHILISSCREENING_CHR == "2")
                    {
                        rtfName.X = 335 + (i - 1) * 139;
                        rtfName.Y = 305;
                        rtfName.Width = 30;

                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush,
                                       rtfName, sfIDCard);
                    }

                    if (m_lstAgainInterviewRecordVO[num - i].m_strHBSAGSCREENING_CHR == "3")
                    {
                        rtfName.X = 270 + (i - 1) * 139;
                        rtfName.Y = 330;
                        rtfName.Width = 30;

                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush,
                                       rtfName, sfIDCard);
                    }
                    else if (m_lstAgainInterviewRecordVO[num - i].m_strHBSAGSCREENING_CHR == "1")
                    {
                        rtfName.X = 302 + (i - 1) * 139;
                        rtfName.Y = 330;
                        rtfName.Width = 30;

                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush,
                                       rtfName, sfIDCard);
                    }
                    else if (m_lstAgainInterviewRecordVO[num - i].m_strHBSAGSCREENING_CHR == "2")
                    {
                        rtfName.X = 335 + (i - 1) * 139;
                        rtfName.Y = 330;
                        rtfName.Width = 30;

                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush,
                                       rtfName, sfIDCard);
                    }

                    if (m_lstAgainInterviewRecordVO[num - i].m_strANTENATALSCREENING_CHR == "3")
                    {
                        rtfName.X = 270 + (i - 1) * 139;
                        rtfName.Y = 355;
                        rtfName.Width = 30;

                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush,
                                       rtfName, sfIDCard);
                    }
                    else if (m_lstAgainInterviewRecordVO[num - i].m_strANTENATALSCREENING_CHR == "1")
                    {
                        rtfName.X = 302 + (i - 1) * 139;
                        rtfName.Y = 355;
                        rtfName.Width = 30;

                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush,
                                       rtfName, sfIDCard);
                    }
                    else if (m_lstAgainInterviewRecordVO[num - i].m_strANTENATALSCREENING_CHR == "2")
                    {
                        rtfName.X = 335 + (i - 1) * 139;
                        rtfName.Y = 355;
                        rtfName.Width = 30;

                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush,
                                       rtfName, sfIDCard);
                    }

                    // Free text for other checks; the 160 width lets it wrap inside the layout
                    // rectangle.
                    rtfName.X = 232 + (i - 1) * 139;
                    rtfName.Y = 380;
                    rtfName.Width = 160;

                    e.Graphics.DrawString(m_lstAgainInterviewRecordVO[num - i].m_strQTJC_VCHR, m_fotContentFont, m_slbBrush,
                                   rtfName, sfIDCard);
                    

                    // Classification 1 writes "1" into the box glyph, and 2 writes "2" plus the
                    // abnormality text; any other value leaves the cell empty.
                    if (m_lstAgainInterviewRecordVO[num - i].m_intFL_INT == 1)
                    {
                        // This block and the referral block step 140 per column instead of 139, so
                        // by column 4 they sit 3 units further right than the other fields.
                        rtfName.X = 347 + (i - 1) * 140;
                        rtfName.Y = 405;
                        rtfName.Width = 20;
                        rtfName.Height = 25;
                        e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush,
                                       rtfName, sfIDCard);
                    }
                    else if (m_lstAgainInterviewRecordVO[num - i].m_intFL_INT == 2)
                    {
                        rtfName.X = 347 + (i - 1) * 140;
                        rtfName.Y = 405;
                        rtfName.Width = 20;
                        rtfName.Height = 25;
                        e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush,
                                       rtfName, sfIDCard);

                        // Height 50 lets the abnormality description wrap onto two lines inside
                        // the 75-unit gap below.
                        rtfName.X = 276 + (i - 1) * 140;
                        rtfName.Y = 430;
                        rtfName.Width = 100;
                        rtfName.Height = 50;

                        e.Graphics.DrawString(m_lstAgainInterviewRecordVO[num - i].m_strFLYC_VCHR, m_fotContentFont, m_slbBrush,
                                       rtfName, sfIDCard);
                    }

                    // Guidance is a 7-character flag string with '1' meaning checked; strings of
                    // any other length draw no guidance marks.
                    if (m_lstAgainInterviewRecordVO[num - i].m_strZD_VCHR.Length == 7)
                    {
                        // Flags 0–2 map to the first three guidance lines (Y 505, 530, 555).
                        if(m_lstAgainInterviewRecordVO[num - i].m_strZD_VCHR[0]=='1')
                        {
                            rtfName.X = 231 + (i - 1) * 139;
                            rtfName.Y = 505;
                            rtfName.Width = 20;

                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush,
                                           rtfName, sfIDCard);
                        }

                        if (m_lstAgainInterviewRecordVO[num - i].m_strZD_VCHR[1] == '1')
                        {
                            rtfName.X = 231 + (i - 1) * 139;
                            rtfName.Y = 530;
                            rtfName.Width = 20;

                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush,
                                           rtfName, sfIDCard);
                        }

                        if (m_lstAgainInterviewRecordVO[num - i].m_strZD_VCHR[2] == '1')
                        {
                            rtfName.X = 231 + (i - 1) * 139;
                            rtfName.Y = 555;
                            rtfName.Width = 20;

                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush,
                                           rtfName, sfIDCard);
                        }

                        if (m_lstAgainInterviewRecordVO[num - i].m_strZD_VCHR[3] == '1')
                        {
                            rtfName.X = 231 + (i - 1) * 139;
                            rtfName.Y = 580;
                            rtfName.Width = 20;

                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush,
                                           rtfName, sfIDCard);
                        }

                        if (m_lstAgainInterviewRecordVO[num - i].m_strZD_VCHR[4] == '1')
                        {
                            rtfName.X = 231 + (i - 1) * 139;
                            rtfName.Y = 580;
                            rtfName.Width = 20;

                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush,
                                           rtfName, sfIDCard);
                        }

                        // Flag 5 belongs to the fifth guidance line at Y 605, which exists only in
                        // columns 2–4, so the first column ignores it.
                        if (i != 1)
                        {
                            if (m_lstAgainInterviewRecordVO[num - i].m_strZD_VCHR[5] == '1')
                            {
                                rtfName.X = 231 + (i - 1) * 139;
                                rtfName.Y = 605;
                                rtfName.Width = 20;

                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush,
                                               rtfName, sfIDCard);
                            }
                        }
                        
                        if (m_lstAgainInterviewRecordVO[num - i].m_strZD_VCHR[6] == '1')
                        {
                            rtfName.X = 231 + (i - 1) * 139;
                            rtfName.Y = 580;
                            rtfName.Width = 20;

                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush,
                                           rtfName, sfIDCard);
                        }
                    }

                    // Referral 1 writes "1" into the box glyph; 2 writes "2", the reason and the
                    // institution. Other values leave the section blank.
                    if (m_lstAgainInterviewRecordVO[num - i].m_intZZ_INT == 1)
                    {
                        rtfName.X = 347 + (i - 1) * 140;
                        rtfName.Y = 629;
                        rtfName.Width = 20;
                        rtfName.Height = 25;
                        e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush,
                                       rtfName, sfIDCard);
                    }
                    else if (m_lstAgainInterviewRecordVO[num - i].m_intZZ_INT == 2)
                    {
                        rtfName.X = 347 + (i - 1) * 140;
                        rtfName.Y = 629;
                        rtfName.Width = 20;
                        rtfName.Height = 25;
                        e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush,
                                       rtfName, sfIDCard);

                        // The reason text is drawn in a 100×50 area so it can wrap onto the
                        // institution line below.
                        rtfName.X = 273 + (i - 1) * 140;
                        rtfName.Y = 654;
                        rtfName.Width = 100;
                        rtfName.Height = 50;

                        e.Graphics.DrawString(m_lstAgainInterviewRecordVO[num - i].m_strZZYY_VCHR, m_fotContentFont, m_slbBrush,
                                       rtfName, sfIDCard);

                        // The institution text goes on the blank underline row at Y 705.
                        rtfName.X = 235 + (i - 1) * 140;
                        rtfName.Y = 705;
                        rtfName.Width = 140;

                        e.Graphics.DrawString(m_lstAgainInterviewRecordVO[num - i].m_strZZJG_VCHR, m_fotContentFont, m_slbBrush,
                                       rtfName, sfIDCard);
                    }

                    // Height is reset to 25 because the referral branch may have left it at 50.
                    rtfName.X = 245 + (i - 1) * 139;
                    rtfName.Y = 730;
                    rtfName.Width = 140;
                    rtfName.Height = 25;

                    // The next follow-up date prints unconditionally, like the visit date.
                    e.Graphics.DrawString(m_lstAgainInterviewRecordVO[num - i].m_dtmXCSFRQ_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush,
                                   rtfName, sfIDCard);

                    rtfName.X = 255 + (i - 1) * 139;
                    rtfName.Y = 755;
                    rtfName.Width = 140;

                    // The name of the person followed up goes on the first signature row.
                    e.Graphics.DrawString(m_lstAgainInterviewRecordVO[num - i].m_strFOLLOWUPPEOPLE_VCHR, m_fotContentFont, m_slbBrush,
                                   rtfName, sfIDCard);

                    rtfName.X = 255 + (i - 1) * 139;
                    rtfName.Y = 780;
                    rtfName.Width = 140;

                    // The doctor name fills the last row at Y 780, just inside the box bottom at
                    // 800.
                    e.Graphics.DrawString(m_lstAgainInterviewRecordVO[num - i].m_strINTERVIEWDOCTORNAME_VCHR, m_fotContentFont, m_slbBrush,
                                   rtfName, sfIDCard);


                }
                else
                {
                    // Reached only on the first column with no record; later columns would also be
                    // empty, so the loop stops here.
                    break;
                }
            }


        }

        #region 内部类
        /// <summary>
        /// 用于打印的内容信息。
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            /// <summary>
            /// Text printer that splits the content into lines; each m_mthPrintNextLine call prints
            /// at most one of its lines.
            /// </summary>
            clsPrintRichTextContext m_objPrintLineTool;
            private string m_strTitle;
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            /// <summary>
            /// Makes the title draw only once per printing pass; m_mthReset sets it back to true.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// A value of 1 starts the content on the line below the title; any other value starts
            /// it on the title's line.
            /// </summary>
            private int m_intContentAtNextLine = 1;


            /// <summary>
            /// The content font matches the outer class's body font, SimSun 10.5.
            /// </summary>
            public clsPrintContent()
            {
                m_objPrintLineTool = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// Called repeatedly by the print driver, with p_intPosY advanced by reference. The
            /// first call draws the bold title at the title X; every call prints one content line
            /// and moves down 25. m_blnHaveMoreLine then tells the caller whether to call again.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnIsFirstPrint)
                {
                    Font fotTemp = new Font("SimSun", 10.5f, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, fotTemp, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;
                    // Example: with the flag at 1, the title is drawn at Y and content starts at Y
                    // + 25; otherwise the content's first line shares the title's Y at its own X.
                    if (m_intContentAtNextLine == 1)
                        p_intPosY += 25;
                    // With no content at all, the title still takes a full 25-unit row, so the
                    // next item does not overlap it.
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY += 25;
                }
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY += 25;
                }
                // Evaluated after printing, so it reflects whether a line remains for the next
                // call.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                    m_blnHaveMoreLine = false;
            }
            /// <summary>
            /// Restores the state so the same content can print again from the title, for example
            /// on a reprint or preview.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                m_objPrintLineTool.m_mthRestartPrint();
            }

            /// <summary>
            /// The setter expects an object array: index 0 is the content text, 1 the title, 2 the
            /// title X, 3 the content X, 4 the content width, and 5 the next-line flag.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    // A null value is ignored, and the previous settings stay.
                    if (value != null)
                    {
                        // Throws InvalidCastException if the value is not an object array, and
                        // IndexOutOfRangeException if it has fewer than six elements.
                        object[] objTempArray = (object[])value;
                        m_strTitle = objTempArray[1].ToString();
                        // Positions and width go through ToString then int.Parse, so non-numeric
                        // entries throw FormatException.
                        m_intTitlePosX = int.Parse(objTempArray[2].ToString());
                        m_intContentPosX = int.Parse(objTempArray[3].ToString());
                        m_intContentWidth = int.Parse(objTempArray[4].ToString());
                        m_intContentAtNextLine = int.Parse(objTempArray[5].ToString());
                        // The content text is loaded last, after the layout values are in place.
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(objTempArray[0].ToString(), "");
                    }
                }
            }
        }
        #endregion
    }
}
