/*
 * Prints a one-page household form with GDI+. The form has a bordered grid with six member blocks,
 * a family-tree drawing under it and a fixed instructions section. Callers first run
 * m_mthInitPrintTool to create the shared fonts, pen and brush, then pass the member list to
 * m_mthSetPrintInfo, then send each PrintPage event through m_mthPrintPage, and finally release
 * the drawing objects with m_mthDisposePrintTools. m_mthPrintPageSub draws the empty form from top
 * to bottom by moving a running Y position. It then draws member data at absolute coordinates that
 * line up with that grid. The nested clsPrintContent prints a titled block of rich text line by
 * line, moving Y by reference for its caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Printing;
using jalmeDor;
using jalmeDor.CommunitySystemVO;
using System.Drawing;
using jalmeDor.Base.Control;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// Implements infPrintTool. The fonts, pen and brush are instance state that every drawing call
    /// uses, so an instance must be initialised before it prints and disposed after.
    /// </summary>
    public class clsFamilyTreePrintTool : infPrintTool
    {
        /// <summary>
        /// Page geometry in the units of the Graphics passed to the print handler. RightX minus
        /// LeftX equals Width (787 - 40 = 747), which is the width of the outer border the page
        /// routine draws.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 30,
            BottomY = 1090,

            LeftX = 40,
            RightX = 787,

            /// <summary>
            /// Height of every grid row, and the step the page routine adds to its running Y
            /// position between rows. Each member block is three such rows, which gives the 75-unit
            /// spacing used when member data is placed.
            /// </summary>
            RowStep = 25,
            Width = 747,
            Height = 1010
        };
        /// <summary>
        /// The title font is used for the heading and the 10.5-point content font for every other
        /// label and value. All three fonts are created in m_mthInitPrintTool and stay null until
        /// it runs.
        /// </summary>
        private Font m_fotTitleFont;
        private Font m_fotSubTitleFont;
        private Font m_fotContentFont;

        /// <summary>
        /// A one-unit black pen draws every border and grid line, and the black brush draws all
        /// text in the page routine.
        /// </summary>
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;

        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        /// <summary>
        /// Member records to print, set by m_mthSetPrintInfo. The page routine reads Count from
        /// this field and indexes it directly, so it has to be set before a page is drawn.
        /// </summary>
        private List<clsInhabitantRecord_VO> m_objListMemberVO;

        /// <summary>
        /// Creates the drawing objects and ignores the argument. It must run before m_mthPrintPage
        /// and m_mthDisposePrintTools, because both use these fields directly.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);
            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
        }

        /// <summary>
        /// 设置打印对象数据
        /// </summary>
        /// <param name="p_objCurrentPatient"></param>
        /// <param name="p_objCurrentRecordContent"></param>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        { }

        /// <summary>
        /// Stores the caller's list reference, not a copy. Changes the caller makes to the list
        /// before printing therefore show up on the page.
        /// </summary>
        public void m_mthSetPrintInfo(List<clsInhabitantRecord_VO> p_objListMemberVO)
        {
            m_objListMemberVO = p_objListMemberVO;
        }

        public void m_mthSetPrintContent(object p_objContent)
        {
        }

        /// <summary>  
        /// 初始化打印内容
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Checks only that the member list was supplied. When the list is null, a message box
            // is shown and the method returns. When it is set, nothing else happens here.
            if (m_objListMemberVO == null)
            {
                System.Windows.Forms.MessageBox.Show("家庭成员尚未初始化。", "提示", System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }
        }

        /// <summary>
        /// 获取打印信息
        /// </summary>
        /// <returns></returns>
        public object m_objGetPrintInfo()
        {
            // Always returns null, so this tool hands back no print info object.
            return null;
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Releases the five drawing objects created by m_mthInitPrintTool. It throws
            // NullReferenceException if that method never ran, and the tool has to be initialised
            // again before it can draw.
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        /// <summary>
        /// 打印文档开始
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthBeginPrint(object p_objPrintArg)
        { }

        /// <summary>
        /// 打印页
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // Casts the untyped argument to PrintPageEventArgs, so any other type raises
            // InvalidCastException. Nothing here sets HasMorePages, so each call draws exactly one
            // complete page.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 打印结束
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthEndPrint(object p_objPrintArg)
        { }

        /// <summary>
        /// Draws the whole page in one pass. The first part lays out the empty grid with a running
        /// Y position. The later loops fill in member data at absolute coordinates that depend on
        /// that same layout. Moving any grid row therefore means changing both the running-Y
        /// arithmetic and the literal Y values in the data loops.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // Top of the title. After the two adjustments below, the grid starts at Y 65 (30 + 50
            // - 15).
            int l_intPosY = 30;

            // Measures the title so it can be centered in the border. 373 is about half of the
            // 747-wide border, so X = 40 + 373 - width / 2, with the fraction dropped by the int
            // cast. For a title 300 wide, delta is 223 and the text spans 263 to 563, centered on
            // 413 = 40 + 373.
            SizeF l_szsSize = e.Graphics.MeasureString("家 庭 成 员 目 录 及 家 系 图", m_fotTitleFont);
            int l_intDelta = (int)(373 - l_szsSize.Width / 2);
            e.Graphics.DrawString("家 庭 成 员 目 录 及 家 系 图", m_fotTitleFont, m_slbBrush, 40 + l_intDelta, l_intPosY);

            l_intPosY += 50;
            l_intPosY += -15;

            // Outer border from X 40 to 787 and from Y 65 to 1075 (65 + 1010). Every grid line
            // drawn below stays inside it.
            int l_intHeight = 1010;
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle(40, l_intPosY,
                                                            747, l_intHeight));


            // One layout rectangle is reused for every string. Each DrawString call reads whatever
            // X, Y and Width were last assigned, so the order of these assignments matters. Height
            // stays 25 throughout.
            RectangleF l_rtfRectangle = new RectangleF();
            l_rtfRectangle.X = (int)enmRectangleInfo.LeftX;
            l_rtfRectangle.Y = l_intPosY;
            l_rtfRectangle.Width = 140;
            l_rtfRectangle.Height = 25;

            // A single StringFormat is shared by every DrawString. It stays Near/Near except while
            // the family-tree loops switch Alignment to Center for a moment.
            StringFormat l_fmtStringFormat = new StringFormat();
            l_fmtStringFormat.Alignment = StringAlignment.Near;
            l_fmtStringFormat.LineAlignment = StringAlignment.Near;
            // Collects the spaced-out ID and archive-number strings. It is reset to empty after
            // each use so that one member's characters do not carry over into the next string.
            string l_Name = null;

            //////////////////////////////////////////////Title
            l_rtfRectangle.X = 50;
            // The header band is two rows tall (Y 65 to 115). The numbering-column label is split
            // across two lines, at +6 and +32, so it fills both rows.
            l_rtfRectangle.Y = l_intPosY + 6;
            l_rtfRectangle.Width = 100;
            e.Graphics.DrawString("编", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);
            l_rtfRectangle.Y = l_intPosY + 32;
            e.Graphics.DrawString("号", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            // Column divider at X 75, from the top of the grid to Y 565 (65 + 25 + 475), which is
            // the bottom of the sixth member block. It separates the numbering column from the
            // rest of the table.
            e.Graphics.DrawLine(m_GridPen, 75, l_intPosY, 75,
                                        l_intPosY + (int)enmRectangleInfo.RowStep + 475);
            l_rtfRectangle.X = 85;
            l_rtfRectangle.Y = l_intPosY + 19;
            l_rtfRectangle.Width = 120;
            e.Graphics.DrawString("与户主关系", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            // Divider at X 172, from Y 65 to 975 (65 + 25 + 885). It runs through the table and
            // the family-tree area down to the instructions section, so the tree area keeps its
            // own left label column.
            e.Graphics.DrawLine(m_GridPen, 172, l_intPosY, 172,
                                        l_intPosY + (int)enmRectangleInfo.RowStep + 885);
            l_rtfRectangle.X = 205;
            l_rtfRectangle.Width = 120;
            e.Graphics.DrawString("姓名", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            // The dividers at 270, 350 and 525 span only the header and the first member's name
            // row (65 + 75 = 140). Each later member block draws its own short copies for its name
            // row.
            e.Graphics.DrawLine(m_GridPen, 270, l_intPosY, 270,
                                        l_intPosY + (int)enmRectangleInfo.RowStep + 50);
            l_rtfRectangle.X = 295;
            l_rtfRectangle.Width = 120;
            e.Graphics.DrawString("性别", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            e.Graphics.DrawLine(m_GridPen, 350, l_intPosY, 350,
                                        l_intPosY + (int)enmRectangleInfo.RowStep + 50);
            l_rtfRectangle.X = 405;
            l_rtfRectangle.Width = 120;
            e.Graphics.DrawString("出生年月", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            e.Graphics.DrawLine(m_GridPen, 525, l_intPosY, 525,
                                        l_intPosY + (int)enmRectangleInfo.RowStep + 50);
            l_rtfRectangle.X = 620;
            l_rtfRectangle.Width = 120;
            e.Graphics.DrawString("居住情况", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            //////////////////////////////////////////////成员列表1
            l_intPosY += 50;
            // The first member block starts at Y 115. Each block has three 25-high rows: name, ID
            // and archive number. Only the line above the name row spans the full width from X 40.
            // The lines between a block's rows start at X 75, so the number cell stays one merged
            // cell.
            e.Graphics.DrawLine(m_GridPen, 40, l_intPosY, (int)enmRectangleInfo.RightX, l_intPosY);

            l_rtfRectangle.X = 50;
            // The block number is placed at +30, about the vertical middle of the 75-high block.
            l_rtfRectangle.Y = l_intPosY + 30;
            l_rtfRectangle.Width = 100;
            e.Graphics.DrawString("01", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            l_rtfRectangle.X = 107;
            l_rtfRectangle.Y = l_intPosY + 5;
            l_rtfRectangle.Width = 100;
            // The relationship for block 01 is printed here as fixed text. The data loop for this
            // block writes name, sex, birth date, residence code, ID and archive number, but never
            // writes the relationship.
            e.Graphics.DrawString("户主", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            l_rtfRectangle.X = 285;
            l_rtfRectangle.Width = 120;
            // Two sex choices with a divider at X 312 between them. The data loops select one by
            // drawing a check mark at X 295 or X 332.
            e.Graphics.DrawString("男   女", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);
            e.Graphics.DrawLine(m_GridPen, 312, l_intPosY, 312, l_intPosY + (int)enmRectangleInfo.RowStep);

            //2
            l_intPosY += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 75, l_intPosY, (int)enmRectangleInfo.RightX, l_intPosY);

            l_rtfRectangle.X = 85;
            l_rtfRectangle.Y = l_intPosY + 5;
            l_rtfRectangle.Width = 120;
            e.Graphics.DrawString("身份证号码", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            l_rtfRectangle.X = 285;
            l_rtfRectangle.Width = 520;
            // Eighteen placeholder boxes for the ID number. The data loop draws the member's
            // characters over this row starting at X 289.
            e.Graphics.DrawString("□ □ □ □ □ □ □ □ □ □ □ □ □ □ □ □ □ □", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            //3
            l_intPosY += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 75, l_intPosY, (int)enmRectangleInfo.RightX, l_intPosY);

            l_rtfRectangle.X = 92;
            l_rtfRectangle.Y = l_intPosY + 5;
            l_rtfRectangle.Width = 120;
            e.Graphics.DrawString("档案编号", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            l_rtfRectangle.X = 307;
            l_rtfRectangle.Width = 500;
            // Sixteen placeholder boxes for the archive number. The data loop draws the member's
            // characters over this row starting at X 311.
            e.Graphics.DrawString("□ □ □ □ □ □ □ □ □ □ □ □ □ □ □ □", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            //////////////////////////////////////////////成员列表2
            l_intPosY += (int)enmRectangleInfo.RowStep;
            // Block 02 starts at Y 190. Blocks 02 to 06 repeat this pattern 75 units lower each
            // time and draw their own short dividers at 270, 312, 350 and 525 for their name row.
            e.Graphics.DrawLine(m_GridPen, 40, l_intPosY, (int)enmRectangleInfo.RightX, l_intPosY);

            l_rtfRectangle.X = 50;
            l_rtfRectangle.Y = l_intPosY + 30;
            l_rtfRectangle.Width = 100;
            e.Graphics.DrawString("02", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            e.Graphics.DrawLine(m_GridPen, 270, l_intPosY,
                                        270, l_intPosY + (int)enmRectangleInfo.RowStep);

            l_rtfRectangle.Y = l_intPosY + 5;
            l_rtfRectangle.X = 285;
            l_rtfRectangle.Width = 120;
            e.Graphics.DrawString("男   女", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);
            e.Graphics.DrawLine(m_GridPen, 312, l_intPosY,
                                        312, l_intPosY + (int)enmRectangleInfo.RowStep);
            e.Graphics.DrawLine(m_GridPen, 350, l_intPosY,
                                        350, l_intPosY + (int)enmRectangleInfo.RowStep);
            e.Graphics.DrawLine(m_GridPen, 525, l_intPosY,
                                        525, l_intPosY + (int)enmRectangleInfo.RowStep);


            //2
            l_intPosY += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 75, l_intPosY, (int)enmRectangleInfo.RightX, l_intPosY);
            l_rtfRectangle.X = 85;
            l_rtfRectangle.Y = l_intPosY + 5;
            l_rtfRectangle.Width = 120;
            e.Graphics.DrawString("身份证号码", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);
            l_rtfRectangle.X = 285;
            l_rtfRectangle.Width = 520;
            e.Graphics.DrawString("□ □ □ □ □ □ □ □ □ □ □ □ □ □ □ □ □ □", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            //3
            l_intPosY += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 75, l_intPosY, (int)enmRectangleInfo.RightX, l_intPosY);
            l_rtfRectangle.X = 92;
            l_rtfRectangle.Y = l_intPosY + 5;
            l_rtfRectangle.Width = 120;
            e.Graphics.DrawString("档案编号", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);
            l_rtfRectangle.X = 307;
            l_rtfRectangle.Width = 500;
            e.Graphics.DrawString("□ □ □ □ □ □ □ □ □ □ □ □ □ □ □ □", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            //////////////////////////////////////////////成员列表3
            l_intPosY += (int)enmRectangleInfo.RowStep;
            // Block 03 starts at Y 265.
            e.Graphics.DrawLine(m_GridPen, 40, l_intPosY, (int)enmRectangleInfo.RightX, l_intPosY);

            l_rtfRectangle.X = 50;
            l_rtfRectangle.Y = l_intPosY + 30;
            l_rtfRectangle.Width = 100;
            e.Graphics.DrawString("03", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            e.Graphics.DrawLine(m_GridPen, 270, l_intPosY,
                                        270, l_intPosY + (int)enmRectangleInfo.RowStep);
            l_rtfRectangle.Y = l_intPosY + 5;
            l_rtfRectangle.X = 285;
            l_rtfRectangle.Width = 120;
            e.Graphics.DrawString("男   女", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);
            e.Graphics.DrawLine(m_GridPen, 312, l_intPosY,
                                        312, l_intPosY + (int)enmRectangleInfo.RowStep);
            e.Graphics.DrawLine(m_GridPen, 350, l_intPosY,
                                        350, l_intPosY + (int)enmRectangleInfo.RowStep);
            e.Graphics.DrawLine(m_GridPen, 525, l_intPosY,
                                        525, l_intPosY + (int)enmRectangleInfo.RowStep);


            //2
            l_intPosY += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 75, l_intPosY, (int)enmRectangleInfo.RightX, l_intPosY);
            l_rtfRectangle.X = 85;
            l_rtfRectangle.Y = l_intPosY + 5;
            l_rtfRectangle.Width = 120;
            e.Graphics.DrawString("身份证号码", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);
            l_rtfRectangle.X = 285;
            l_rtfRectangle.Width = 520;
            e.Graphics.DrawString("□ □ □ □ □ □ □ □ □ □ □ □ □ □ □ □ □ □", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            //3
            l_intPosY += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 75, l_intPosY, (int)enmRectangleInfo.RightX, l_intPosY);
            l_rtfRectangle.X = 92;
            l_rtfRectangle.Y = l_intPosY + 5;
            l_rtfRectangle.Width = 120;
            e.Graphics.DrawString("档案编号", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);
            l_rtfRectangle.X = 307;
            l_rtfRectangle.Width = 500;
            e.Graphics.DrawString("□ □ □ □ □ □ □ □ □ □ □ □ □ □ □ □", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            //////////////////////////////////////////////成员列表4
            l_intPosY += (int)enmRectangleInfo.RowStep;
            // Block 04 starts at Y 340.
            e.Graphics.DrawLine(m_GridPen, 40, l_intPosY, (int)enmRectangleInfo.RightX, l_intPosY);

            l_rtfRectangle.X = 50;
            l_rtfRectangle.Y = l_intPosY + 30;
            l_rtfRectangle.Width = 100;
            e.Graphics.DrawString("04", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            e.Graphics.DrawLine(m_GridPen, 270, l_intPosY,
                                        270, l_intPosY + (int)enmRectangleInfo.RowStep);
            l_rtfRectangle.Y = l_intPosY + 5;
            l_rtfRectangle.X = 285;
            l_rtfRectangle.Width = 120;
            e.Graphics.DrawString("男   女", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);
            e.Graphics.DrawLine(m_GridPen, 312, l_intPosY,
                                        312, l_intPosY + (int)enmRectangleInfo.RowStep);
            e.Graphics.DrawLine(m_GridPen, 350, l_intPosY,
                                        350, l_intPosY + (int)enmRectangleInfo.RowStep);
            e.Graphics.DrawLine(m_GridPen, 525, l_intPosY,
                                        525, l_intPosY + (int)enmRectangleInfo.RowStep);


            //2
            l_intPosY += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 75, l_intPosY, (int)enmRectangleInfo.RightX, l_intPosY);
            l_rtfRectangle.X = 85;
            l_rtfRectangle.Y = l_intPosY + 5;
            l_rtfRectangle.Width = 120;
            e.Graphics.DrawString("身份证号码", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);
            l_rtfRectangle.X = 285;
            l_rtfRectangle.Width = 520;
            e.Graphics.DrawString("□ □ □ □ □ □ □ □ □ □ □ □ □ □ □ □ □ □", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            //3
            l_intPosY += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 75, l_intPosY, (int)enmRectangleInfo.RightX, l_intPosY);
            l_rtfRectangle.X = 92;
            l_rtfRectangle.Y = l_intPosY + 5;
            l_rtfRectangle.Width = 120;
            e.Graphics.DrawString("档案编号", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);
            l_rtfRectangle.X = 307;
            l_rtfRectangle.Width = 500;
            e.Graphics.DrawString("□ □ □ □ □ □ □ □ □ □ □ □ □ □ □ □", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            //////////////////////////////////////////////成员列表5
            l_intPosY += (int)enmRectangleInfo.RowStep;
            // Block 05 starts at Y 415.
            e.Graphics.DrawLine(m_GridPen, 40, l_intPosY, (int)enmRectangleInfo.RightX, l_intPosY);

            l_rtfRectangle.X = 50;
            l_rtfRectangle.Y = l_intPosY + 30;
            l_rtfRectangle.Width = 100;
            e.Graphics.DrawString("05", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            e.Graphics.DrawLine(m_GridPen, 270, l_intPosY,
                                        270, l_intPosY + (int)enmRectangleInfo.RowStep);
            l_rtfRectangle.Y = l_intPosY + 5;
            l_rtfRectangle.X = 285;
            l_rtfRectangle.Width = 120;
            e.Graphics.DrawString("男   女", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);
            e.Graphics.DrawLine(m_GridPen, 312, l_intPosY,
                                        312, l_intPosY + (int)enmRectangleInfo.RowStep);
            e.Graphics.DrawLine(m_GridPen, 350, l_intPosY,
                                        350, l_intPosY + (int)enmRectangleInfo.RowStep);
            e.Graphics.DrawLine(m_GridPen, 525, l_intPosY,
                                        525, l_intPosY + (int)enmRectangleInfo.RowStep);


            //2
            l_intPosY += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 75, l_intPosY, (int)enmRectangleInfo.RightX, l_intPosY);
            l_rtfRectangle.X = 85;
            l_rtfRectangle.Y = l_intPosY + 5;
            l_rtfRectangle.Width = 120;
            e.Graphics.DrawString("身份证号码", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);
            l_rtfRectangle.X = 285;
            l_rtfRectangle.Width = 520;
            e.Graphics.DrawString("□ □ □ □ □ □ □ □ □ □ □ □ □ □ □ □ □ □", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            //3
            l_intPosY += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 75, l_intPosY, (int)enmRectangleInfo.RightX, l_intPosY);
            l_rtfRectangle.X = 92;
            l_rtfRectangle.Y = l_intPosY + 5;
            l_rtfRectangle.Width = 120;
            e.Graphics.DrawString("档案编号", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);
            l_rtfRectangle.X = 307;
            l_rtfRectangle.Width = 500;
            e.Graphics.DrawString("□ □ □ □ □ □ □ □ □ □ □ □ □ □ □ □", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            //////////////////////////////////////////////成员列表6
            l_intPosY += (int)enmRectangleInfo.RowStep;
            // Block 06 starts at Y 490, so the table ends at 565.
            e.Graphics.DrawLine(m_GridPen, 40, l_intPosY, (int)enmRectangleInfo.RightX, l_intPosY);

            l_rtfRectangle.X = 50;
            l_rtfRectangle.Y = l_intPosY + 30;
            l_rtfRectangle.Width = 100;
            e.Graphics.DrawString("06", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            e.Graphics.DrawLine(m_GridPen, 270, l_intPosY,
                                        270, l_intPosY + (int)enmRectangleInfo.RowStep);
            l_rtfRectangle.Y = l_intPosY + 5;
            l_rtfRectangle.X = 285;
            l_rtfRectangle.Width = 120;
            e.Graphics.DrawString("男   女", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);
            e.Graphics.DrawLine(m_GridPen, 312, l_intPosY,
                                        312, l_intPosY + (int)enmRectangleInfo.RowStep);
            e.Graphics.DrawLine(m_GridPen, 350, l_intPosY,
                                        350, l_intPosY + (int)enmRectangleInfo.RowStep);
            e.Graphics.DrawLine(m_GridPen, 525, l_intPosY,
                                        525, l_intPosY + (int)enmRectangleInfo.RowStep);


            //2
            l_intPosY += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 75, l_intPosY, (int)enmRectangleInfo.RightX, l_intPosY);
            l_rtfRectangle.X = 85;
            l_rtfRectangle.Y = l_intPosY + 5;
            l_rtfRectangle.Width = 120;
            e.Graphics.DrawString("身份证号码", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);
            l_rtfRectangle.X = 285;
            l_rtfRectangle.Width = 520;
            e.Graphics.DrawString("□ □ □ □ □ □ □ □ □ □ □ □ □ □ □ □ □ □", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            //3
            l_intPosY += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 75, l_intPosY, (int)enmRectangleInfo.RightX, l_intPosY);
            l_rtfRectangle.X = 92;
            l_rtfRectangle.Y = l_intPosY + 5;
            l_rtfRectangle.Width = 120;
            e.Graphics.DrawString("档案编号", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);
            l_rtfRectangle.X = 307;
            l_rtfRectangle.Width = 500;
            e.Graphics.DrawString("□ □ □ □ □ □ □ □ □ □ □ □ □ □ □ □", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            l_intPosY += (int)enmRectangleInfo.RowStep;
            // Closing line of the table at Y 565. Below it is the family-tree area, which is 410
            // units tall and ends at Y 975.
            e.Graphics.DrawLine(m_GridPen, 40, l_intPosY, (int)enmRectangleInfo.RightX, l_intPosY);

            //家系图区域
            l_rtfRectangle.X = 82;
            // The family-tree label sits in the left label column at Y 760 (565 + 195).
            l_rtfRectangle.Y = l_intPosY + 195;
            l_rtfRectangle.Width = 120;
            e.Graphics.DrawString("家系图", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            //////////////////////////////////////////////填表说明区域
            l_intPosY += 410;
            // The instructions section starts at Y 975 and has a heading row, a residence-code row
            // and a relationship row, each 25 high.
            e.Graphics.DrawLine(m_GridPen, 40, l_intPosY, (int)enmRectangleInfo.RightX, l_intPosY);

            l_rtfRectangle.X = 382;
            l_rtfRectangle.Y = l_intPosY + 5;
            l_rtfRectangle.Width = 120;
            e.Graphics.DrawString("填表说明", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            l_intPosY += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 40, l_intPosY, (int)enmRectangleInfo.RightX, l_intPosY);

            l_rtfRectangle.X = 67;
            l_rtfRectangle.Y = l_intPosY + 5;
            l_rtfRectangle.Width = 120;
            e.Graphics.DrawString("居住情况", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            // The divider at X 155 is 75 tall (25 + 50) and spans the residence row, the
            // relationship row and the last row above the border. The code dividers after it span
            // only the residence row.
            e.Graphics.DrawLine(m_GridPen, 155, l_intPosY, 155,
                                        l_intPosY + (int)enmRectangleInfo.RowStep + 50);
            l_rtfRectangle.X = 173;
            // The residence codes 01, 02, 03 and 99 printed here are the same codes the data loops
            // write in the residence column of each member block.
            e.Graphics.DrawString("01", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            e.Graphics.DrawLine(m_GridPen, 210, l_intPosY, 210,
                                        l_intPosY + (int)enmRectangleInfo.RowStep);
            l_rtfRectangle.X = 238;
            e.Graphics.DrawString("常住户", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            e.Graphics.DrawLine(m_GridPen, 310, l_intPosY, 310,
                                        l_intPosY + (int)enmRectangleInfo.RowStep);
            l_rtfRectangle.X = 327;
            e.Graphics.DrawString("02", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            e.Graphics.DrawLine(m_GridPen, 365, l_intPosY, 365,
                                        l_intPosY + (int)enmRectangleInfo.RowStep);
            l_rtfRectangle.X = 393;
            e.Graphics.DrawString("暂住户", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            e.Graphics.DrawLine(m_GridPen, 465, l_intPosY, 465,
                                        l_intPosY + (int)enmRectangleInfo.RowStep);
            l_rtfRectangle.X = 482;
            e.Graphics.DrawString("03", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            e.Graphics.DrawLine(m_GridPen, 520, l_intPosY, 520,
                                        l_intPosY + (int)enmRectangleInfo.RowStep);
            l_rtfRectangle.X = 545;
            e.Graphics.DrawString("常出户", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            e.Graphics.DrawLine(m_GridPen, 620, l_intPosY, 620,
                                        l_intPosY + (int)enmRectangleInfo.RowStep);
            l_rtfRectangle.X = 638;
            e.Graphics.DrawString("99", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            e.Graphics.DrawLine(m_GridPen, 675, l_intPosY, 675,
                                        l_intPosY + (int)enmRectangleInfo.RowStep);
            l_rtfRectangle.X = 710;
            e.Graphics.DrawString("不详", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            l_intPosY += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 40, l_intPosY, (int)enmRectangleInfo.RightX, l_intPosY);

            l_rtfRectangle.X = 60;
            l_rtfRectangle.Y = l_intPosY + 5;
            l_rtfRectangle.Width = 120;
            e.Graphics.DrawString("与户主关系", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);
            l_rtfRectangle.X = 390;
            e.Graphics.DrawString("参照GB4761-84", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

            l_intPosY += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 40, l_intPosY, (int)enmRectangleInfo.RightX, l_intPosY);

            // From here on, values are drawn at absolute Y positions. A block starting at Y 115 +
            // 75 * n has its name-row text at 120 + 75 * n, its ID text at 144 + 75 * n and its
            // archive-number text at 169 + 75 * n, which is what the literal numbers below encode.
            // A null member list throws here.
            int l_intMemberCount = m_objListMemberVO.Count;

            int l_intMemberRowCount = 0;


            // Finds the first member whose relationship equals "户主" and writes that member into
            // block 01. The break stops after this match, so a later member with the same
            // relationship is not written into block 01.
            for (int i = 0; i < l_intMemberCount; i++)
            {
                if (m_objListMemberVO[i].m_strREHOUSEHOLDER_VCHR == "户主")
                {
                    l_rtfRectangle.X = 197;
                    l_rtfRectangle.Y = 120;
                    e.Graphics.DrawString(m_objListMemberVO[i].m_strINHABITANTNAME_VCHR, m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

                    // The sex value must equal "男" or "女" exactly. Any other value, null included,
                    // leaves both choices unchecked.
                    if (m_objListMemberVO[i].m_strSEX_VCHR == "男")
                    {
                        l_rtfRectangle.X = 295;
                        l_rtfRectangle.Y = 123;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);
                    }
                    else if (m_objListMemberVO[i].m_strSEX_VCHR == "女")
                    {
                        l_rtfRectangle.X = 332;
                        l_rtfRectangle.Y = 123;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);
                    }

                    l_rtfRectangle.X = 383;
                    l_rtfRectangle.Y = 120;
                    // The birth date is printed as a four-digit year, a two-digit month and a
                    // two-digit day, each followed by the literal character given in the format
                    // string.
                    e.Graphics.DrawString(m_objListMemberVO[i].m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

                    // Residence-code column at X 635, width 60. The Contains checks run in order
                    // and the first match wins, so a type containing both "暂住" and "其他" prints 02.
                    // A type that matches none of the substrings prints nothing.
                    l_rtfRectangle.X = 635;
                    l_rtfRectangle.Width = 60;
                    if (m_objListMemberVO[i].m_strMEMBERTYPE_VCHR.Contains("常住"))
                    {
                        e.Graphics.DrawString("01", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

                    }
                    else if (m_objListMemberVO[i].m_strMEMBERTYPE_VCHR.Contains("暂住"))
                    {
                        e.Graphics.DrawString("02", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);
                    }

                    else if (m_objListMemberVO[i].m_strMEMBERTYPE_VCHR.Contains("常出") || m_objListMemberVO[i].m_strMEMBERTYPE_VCHR.Contains("流动"))
                    {
                        e.Graphics.DrawString("03", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);
                    }
                    else if (m_objListMemberVO[i].m_strMEMBERTYPE_VCHR.Contains("不详") || m_objListMemberVO[i].m_strMEMBERTYPE_VCHR.Contains("其它") || m_objListMemberVO[i].m_strMEMBERTYPE_VCHR.Contains("其他"))
                    {
                        e.Graphics.DrawString("99", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);
                    }

                    l_rtfRectangle.X = 289;
                    l_rtfRectangle.Y = 144;
                    l_rtfRectangle.Width = 400;
                    // A null or empty ID is skipped. Otherwise each character is followed by two
                    // spaces, so an 18-character ID becomes a 54-character string, drawn in a
                    // 400-wide rectangle from X 289 across the boxes row.
                    if (!string.IsNullOrEmpty(m_objListMemberVO[i].m_strIDCARD_VCHR))
                    {
                        int l_intCardCount = m_objListMemberVO[i].m_strIDCARD_VCHR.Length;
                        for (int j = 0; j < l_intCardCount; j++)
                        {
                            l_Name = l_Name + m_objListMemberVO[i].m_strIDCARD_VCHR[j].ToString() + "  ";
                        }
                        e.Graphics.DrawString(l_Name, m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);
                        l_Name = string.Empty;
                    }

                    // The archive number is spaced out the same way, in a 360-wide rectangle from
                    // X 311. Its Length is read without an empty check.
                    l_rtfRectangle.X = 311;
                    l_rtfRectangle.Y = 169;
                    l_rtfRectangle.Width = 360;
                    int l_intCode = m_objListMemberVO[i].m_strINHABITANTCODE_CHR.Length;
                    for (int j = 0; j < l_intCode; j++)
                    {
                        l_Name = l_Name + m_objListMemberVO[i].m_strINHABITANTCODE_CHR[j].ToString() + "  ";
                    }
                    e.Graphics.DrawString(l_Name, m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);
                    l_Name = string.Empty;
                    // Ends the search as soon as one householder has been drawn.
                    break;
                }

            }

            ////-PrintMem-----------------处理余下行
            int l_intComIndex = 0;
            // Writes the other members into block 02 onward. Only list positions 0 to 5 are
            // examined, so a member at position 6 or later never reaches the table. For example,
            // the list [A householder, B, C] puts B in block 02 with its name at Y 195 and C in
            // block 03 at Y 270.
            for (int i = 0; i < 6; i++)
            {
                if (i < l_intMemberCount)
                {
                    // Householder entries are skipped without advancing l_intComIndex. That index
                    // counts only the members actually written, so the householder's place in the
                    // list leaves no empty block.
                    if (m_objListMemberVO[i].m_strREHOUSEHOLDER_VCHR != "户主")
                    {
                        l_rtfRectangle.X = 107;
                        l_rtfRectangle.Y = 120 + 75 * (l_intComIndex + 1);
                        l_rtfRectangle.Width = 140;
                        // These blocks have no fixed relationship text, so the member's own
                        // relationship value is printed at X 107.
                        e.Graphics.DrawString(m_objListMemberVO[i].m_strREHOUSEHOLDER_VCHR, m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

                        l_rtfRectangle.X = 197;
                        l_rtfRectangle.Y = 120 + 75 * (l_intComIndex + 1);
                        e.Graphics.DrawString(m_objListMemberVO[i].m_strINHABITANTNAME_VCHR, m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);


                        if (m_objListMemberVO[i].m_strSEX_VCHR == "男")
                        {
                            l_rtfRectangle.X = 295;
                            l_rtfRectangle.Y = 123 + 75 * (l_intComIndex + 1);
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);
                        }
                        else if (m_objListMemberVO[i].m_strSEX_VCHR == "女")
                        {
                            l_rtfRectangle.X = 332;
                            l_rtfRectangle.Y = 123 + 75 * (l_intComIndex + 1);
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);
                        }

                        l_rtfRectangle.X = 383;
                        l_rtfRectangle.Y = 120 + 75 * (l_intComIndex + 1);
                        e.Graphics.DrawString(m_objListMemberVO[i].m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

                        l_rtfRectangle.X = 635;
                        l_rtfRectangle.Y = 120 + 75 * (l_intComIndex + 1);
                        l_rtfRectangle.Width = 60;
                        if (m_objListMemberVO[i].m_strMEMBERTYPE_VCHR.Contains("常住"))
                        {
                            e.Graphics.DrawString("01", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);
                        }
                        else if (m_objListMemberVO[i].m_strMEMBERTYPE_VCHR.Contains("暂住"))
                        {
                            e.Graphics.DrawString("02", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);
                        }
                        else if (m_objListMemberVO[i].m_strMEMBERTYPE_VCHR.Contains("常出") || m_objListMemberVO[i].m_strMEMBERTYPE_VCHR.Contains("流动"))
                        {
                            e.Graphics.DrawString("03", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);
                        }
                        else if (m_objListMemberVO[i].m_strMEMBERTYPE_VCHR.Contains("不详") || m_objListMemberVO[i].m_strMEMBERTYPE_VCHR.Contains("其它") || m_objListMemberVO[i].m_strMEMBERTYPE_VCHR.Contains("其他"))
                        {
                            e.Graphics.DrawString("99", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

                        }

                        l_rtfRectangle.X = 289;
                        l_rtfRectangle.Y = 144 + 75 * (l_intComIndex + 1);
                        l_rtfRectangle.Width = 400;
                        if (!string.IsNullOrEmpty(m_objListMemberVO[i].m_strIDCARD_VCHR))
                        {
                            int l_intCardCount = m_objListMemberVO[i].m_strIDCARD_VCHR.Length;
                            for (int j = 0; j < l_intCardCount; j++)
                            {
                                l_Name = l_Name + m_objListMemberVO[i].m_strIDCARD_VCHR[j].ToString() + "  ";
                            }
                            e.Graphics.DrawString(l_Name, m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);
                            l_Name = string.Empty;
                        }

                        l_rtfRectangle.X = 311;
                        l_rtfRectangle.Y = 169 + 75 * (l_intComIndex + 1);
                        l_rtfRectangle.Width = 360;
                        int l_intCode = m_objListMemberVO[i].m_strINHABITANTCODE_CHR.Length;
                        for (int j = 0; j < l_intCode; j++)
                        {
                            l_Name = l_Name + m_objListMemberVO[i].m_strINHABITANTCODE_CHR[j].ToString() + "  ";
                        }
                        e.Graphics.DrawString(l_Name, m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);
                        l_Name = string.Empty;
                        l_intComIndex++;
                    }
                }
                else
                {
                    // The list has fewer than six entries, so no later index exists.
                    break;
                }
            }

            ////-PrintMem-----------------家系图
            l_intMemberRowCount = 1;
            // The householder box is fixed at X 443 to 518, Y 720 to 755. Every other member gets
            // a box one row lower at Y 815, spaced 100 apart. The parity of the whole list,
            // householder included, chooses between two sets of base X values. An even number of
            // lower boxes needs a half-step shift so that the row stays centered under the
            // householder.
            if (l_intMemberCount % 2 == 0)
            {
                for (int i = 0; i < l_intMemberCount; i++)
                {
                    if (m_objListMemberVO[i].m_strREHOUSEHOLDER_VCHR == "户主")
                    {
                        // Householder box with the name inside it at X 458, Near aligned, and a
                        // fixed "户主" label just right of the box at X 523.
                        e.Graphics.DrawRectangle(m_GridPen, new Rectangle(443, 720, 75, 35));

                        l_rtfRectangle.X = 458;
                        l_rtfRectangle.Y = 730;
                        e.Graphics.DrawString(m_objListMemberVO[i].m_strINHABITANTNAME_VCHR, m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

                        l_rtfRectangle.X = 523;
                        e.Graphics.DrawString("户主", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);
                    }
                    else if (m_objListMemberVO[i].m_strREHOUSEHOLDER_VCHR != "户主")
                    {
                        // This box's horizontal offset is 100 * (l_intMemberRowCount - count / 2).
                        // With 4 members, one of them the householder, count / 2 is 2. The three
                        // others get offsets -100, 0 and 100, so their boxes start at 343, 443 and
                        // 543, and the middle one sits directly under the householder.
                        int l_intMemCountDiv2 = l_intMemberCount / 2;

                        // Center alignment is switched on only for these strings and set back to
                        // Near afterwards. The same StringFormat object draws the householder text
                        // in later iterations.
                        l_fmtStringFormat.Alignment = StringAlignment.Center;
                        e.Graphics.DrawRectangle(m_GridPen, new Rectangle(443 + 100 * (l_intMemberRowCount - l_intMemCountDiv2), 815, 75, 35));
                        // Connector from just below the householder box (480, 758) to the top
                        // middle of this member's box (box X + 37, 812).
                        e.Graphics.DrawLine(m_GridPen, 480, 758, 480 + 100 * (l_intMemberRowCount - l_intMemCountDiv2), 812);

                        // The name rectangle's X is 302 plus the offset. While the width is still
                        // 360 from the archive-number step, centered text lands at 482 plus the
                        // offset, close to the box center at 480.5 plus the offset.
                        l_rtfRectangle.X = 302 + 100 * (l_intMemberRowCount - l_intMemCountDiv2);
                        l_rtfRectangle.Y = 825;
                        e.Graphics.DrawString(m_objListMemberVO[i].m_strINHABITANTNAME_VCHR, m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);


                        // Relationship label between the two box rows at Y 790. It moves 75 per
                        // offset step while the boxes move 100, so the label sits closer to the
                        // householder than its box does.
                        l_rtfRectangle.X = 315 + 75 * (l_intMemberRowCount - l_intMemCountDiv2);
                        l_rtfRectangle.Y = 790;
                        e.Graphics.DrawString(m_objListMemberVO[i].m_strREHOUSEHOLDER_VCHR, m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

                        l_fmtStringFormat.Alignment = StringAlignment.Near;

                        // Counts only non-householders, so the lower row has no gap where the
                        // householder appears in the list.
                        l_intMemberRowCount++;

                    }
                }
            }
            else
            {
                // Odd member count: the same layout with base values moved about 48 units left, so
                // the two middle boxes sit on either side of the householder. With 3 members,
                // count / 2 is 1 and the two others get offsets 0 and 100. Their boxes start at
                // 395 and 495, with centers 432.5 and 532.5 that average 482.5, near the
                // householder center at 480.5.
                for (int i = 0; i < l_intMemberCount; i++)
                {
                    if (m_objListMemberVO[i].m_strREHOUSEHOLDER_VCHR == "户主")
                    {
                        e.Graphics.DrawRectangle(m_GridPen, new Rectangle(443, 720, 75, 35));

                        l_rtfRectangle.X = 458;
                        l_rtfRectangle.Y = 730;
                        e.Graphics.DrawString(m_objListMemberVO[i].m_strINHABITANTNAME_VCHR, m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

                        l_rtfRectangle.X = 523;
                        e.Graphics.DrawString("户主", m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);
                    }
                    else if (m_objListMemberVO[i].m_strREHOUSEHOLDER_VCHR != "户主")
                    {
                        int l_intMemCountDiv2 = l_intMemberCount / 2;

                        l_fmtStringFormat.Alignment = StringAlignment.Center;
                        e.Graphics.DrawRectangle(m_GridPen, new Rectangle(395 + 100 * (l_intMemberRowCount - l_intMemCountDiv2), 815, 75, 35));
                        // The connector ends at 430 plus the offset, near the middle of this
                        // member's box (box X + 35).
                        e.Graphics.DrawLine(m_GridPen, 480, 758, 430 + 100 * (l_intMemberRowCount - l_intMemCountDiv2), 812);

                        // The name's X is 252 plus the offset, 50 left of the even layout.
                        // Centered in a 360-wide rectangle, the text lands at about 432 plus the
                        // offset, which is this box's center.
                        l_rtfRectangle.X = 252 + 100 * (l_intMemberRowCount - l_intMemCountDiv2);
                        l_rtfRectangle.Y = 825;
                        e.Graphics.DrawString(m_objListMemberVO[i].m_strINHABITANTNAME_VCHR, m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);


                        // The relationship label in this layout uses base 270 and a step of 80 per
                        // offset.
                        l_rtfRectangle.X = 270 + 80 * (l_intMemberRowCount - l_intMemCountDiv2);
                        l_rtfRectangle.Y = 790;
                        e.Graphics.DrawString(m_objListMemberVO[i].m_strREHOUSEHOLDER_VCHR, m_fotContentFont, m_slbBrush, l_rtfRectangle, l_fmtStringFormat);

                        l_fmtStringFormat.Alignment = StringAlignment.Near;

                        l_intMemberRowCount++;

                    }
                }
            }
        }
        /// <summary>
        /// 打印的内容对象
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            /// <summary>
            /// Prints one titled block through clsPrintRichTextContext. The title is drawn once on
            /// the first call. After that, each call prints at most one content line and moves the
            /// caller's Y down by 25. All settings arrive together through m_ObjPrintLineInfo, and
            /// m_mthReset prepares the object for another print pass.
            /// </summary>
            private clsPrintRichTextContext m_objPrintLineTool;
            private string m_strTitle;
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            /// <summary>
            /// Stays true until the title has been drawn. m_mthReset sets it back so the title
            /// appears again on the next pass.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// When 1, content starts on the line below the title. Any other value puts the first
            /// content line at the title's Y, starting at m_intContentPosX.
            /// </summary>
            private int m_intContentAtNextLine = 1;

            public clsPrintContent()
            {
                // The content line tool draws black 10.5-point SimSun text. Its content is
                // supplied later through m_ObjPrintLineInfo.
                m_objPrintLineTool = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// 打印下一行
            /// </summary>
            /// <param name="p_intPosY"></param>
            /// <param name="p_objGrp"></param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Runs on the first call only and draws the title in bold at m_intTitlePosX. Y
                // moves 25 when content goes on the next line, and 25 more when there is no
                // content at all. An empty block therefore takes two rows with flag 1 and one row
                // otherwise. With flag 1 and one content line, the title is at Y, the content at Y
                // + 25, and Y ends at Y + 50.
                if (m_blnIsFirstPrint)
                {
                    Font l_objBoldFont = new Font("SimSun", 10.5f, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, l_objBoldFont, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;
                    if (m_intContentAtNextLine == 1)
                        p_intPosY = p_intPosY + 25;
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY = p_intPosY + 25;
                }

                // Prints one content line, wrapped to m_intContentWidth, and moves Y by 25 for it.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 25;
                }

                // Sets the inherited m_blnHaveMoreLine from whether the line tool has anything
                // left, which tells the caller whether to call again.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    //打印完毕
                    m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// Returns the block to its first-call state: the title is pending, more lines are
            /// expected, and the line tool restarts from the beginning of its content.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                m_objPrintLineTool.m_mthRestartPrint();
            }

            public override object m_ObjPrintLineInfo
            {
                // Returns the inherited m_objPrintLineInfo field.
                get { return m_objPrintLineInfo; }
                set
                {
                    // A null value is ignored and the earlier settings stay. Otherwise value must
                    // be an object[] of at least six items: [0] content text, [1] title, [2] title
                    // X, [3] content X, [4] content width, [5] next-line flag. Items 2 to 5 go
                    // through ToString and int.Parse, so a non-numeric item throws
                    // FormatException, a shorter array throws IndexOutOfRangeException and a
                    // non-array throws InvalidCastException.
                    if (value != null)
                    {
                        object[] objArr = (object[])value;
                        m_strTitle = objArr[1].ToString();
                        m_intTitlePosX = int.Parse(objArr[2].ToString());
                        m_intContentPosX = int.Parse(objArr[3].ToString());
                        m_intContentWidth = int.Parse(objArr[4].ToString());
                        m_intContentAtNextLine = int.Parse(objArr[5].ToString());
                        // The content is loaded last, with an empty second argument, after all the
                        // layout numbers have been parsed.
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(objArr[0].ToString(), "");
                    }
                }
            }
        }
    }
}
