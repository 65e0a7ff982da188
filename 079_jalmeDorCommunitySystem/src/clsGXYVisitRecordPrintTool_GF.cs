/*
 * Prints a one-page hypertension follow-up visit form through System.Drawing.Printing by
 * implementing the infPrintTool interface. The caller stores the resident record, the visit record
 * and the drug rows with m_mthSetPrintInfo, and creates fonts, pen and brush with
 * m_mthInitPrintTool. It then passes the PrintPageEventArgs, boxed as object, to m_mthPrintPage
 * and frees the drawing objects with m_mthDisposePrintTools. m_mthPrintPageSub draws the whole
 * grid top to bottom, moving a running y down in 25-unit rows and reusing one RectangleF and one
 * centered StringFormat for every label, value and check mark. Multiple-choice answers are stored
 * as strings of '0'/'1' flags or small integer codes, and a chosen answer is shown by drawing a
 * check mark at a fixed offset over the printed option text. A private nested class wraps a
 * rich-text line printer that emits a bold title and then one wrapped content line per call.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;

using jalmeDor.Base.Control;
using jalmeDor.CommunitySystemVO;


namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// Stateful printer for one visit form: the records stored by m_mthSetPrintInfo and the drawing
    /// objects made by m_mthInitPrintTool are all read later by m_mthPrintPageSub, and each new
    /// m_mthSetPrintInfo call overwrites what the previous one stored.
    /// </summary>
    public class clsGXYVisitRecordPrintTool_GF : infPrintTool
    {
        //高血压记录单打印工具
        public enum enmRectangleInfo
        {
            /// <summary>
            /// Equals the literal 30 that m_mthPrintPageSub uses as the title's starting y,
            /// although that method writes the number directly instead of reading this member.
            /// </summary>
            TopY = 30,//矩形外边框初始位置
            /// <summary>
            /// Works out to 1090 (30 + 60 + 1000).
            /// </summary>
            BottomY = 30 + 60 + 1000,//矩形外边框结束位置,在设计的矩形基础上多上下放了30象素
            LeftX = 40,//左边X的起始坐标
            /// <summary>
            /// Works out to 787, the same x the page routine reaches as LeftX + 747 for full-width
            /// rules and uses when right-aligning the resident code.
            /// </summary>
            RightX = 40 + 747,//右边X的起始坐标
            /// <summary>
            /// Matches the 25-unit height of each grid row in m_mthPrintPageSub, which adds the
            /// literal 25 rather than reading this member.
            /// </summary>
            RowStep = 25,//固定行距
            /// <summary>
            /// Works out to 747; it is the width passed to DrawRectangle for the outer grid, so the
            /// box spans x 40 to 787.
            /// </summary>
            Width = RightX - LeftX,
            Height = 1010
        }
        #region infPrintTool接口类

        #region 变量定义

        /// <summary>
        /// Bold 15-point title font; like the other four drawing fields it stays null until
        /// m_mthInitPrintTool runs and is released by m_mthDisposePrintTools.
        /// </summary>
        private Font m_fotTitleFont;
        /// <summary>
        /// Bold 12-point font for the name and code line above the grid.
        /// </summary>
        private Font m_fotSubTitleFont;
        /// <summary>
        /// 10.5-point font for every label, value and check mark inside the grid.
        /// </summary>
        private Font m_fotContentFont;
        /// <summary>
        /// One-unit black pen for the outer rectangle and every cell rule.
        /// </summary>
        private Pen m_GridPen;
        /// <summary>
        /// Single brush shared by all text drawing in the page routine.
        /// </summary>
        private SolidBrush m_slbBrush;
        /// <summary>
        /// Source of name, code, sex and birth date; it is dereferenced without a null check, so it
        /// must be set before a page is printed.
        /// </summary>
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        /// <summary>
        /// Supplies the flag strings and integer codes that decide which boxes get check marks; it
        /// is dereferenced without a null check, and only the three-argument m_mthSetPrintInfo sets
        /// it.
        /// </summary>
        private clsGXYVisitRecordVO m_objGXYVisitRecordVo;
        /// <summary>
        /// Drug rows for the medication table; the page routine reads indices 0 to 4, guards each
        /// read with null and Count checks, and leaves a row blank when the list is shorter.
        /// </summary>
        private List<clsVisitRecordDrugVO> m_ListRecord;
        #endregion
        #region 公共方法

        #region 设置打印的数据

        /// <summary>
        /// 设置打印数据(将原来的group参数替换成当前居民档案类)
        /// </summary>
        /// <param name="p_objCurrentInhabitantVO">打印的对象</param>
        public void m_mthSetPrintInfo(jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objCurrentInhabitantVO, object p_objContent)
        {
            // Only the resident reference changes; p_objContent is ignored, and the visit record
            // and drug list keep their earlier values, which are null on a fresh instance.
            m_objCurrentInhabitantVO = p_objCurrentInhabitantVO;
        }

        /// <summary>
        /// Overload that stores everything the page routine reads; it has to run before
        /// m_mthPrintPage because that routine dereferences both records.
        /// </summary>
        public void m_mthSetPrintInfo(
            clsInhabitantRecord_VO p_objCurrentInhabitantVO,
            clsGXYVisitRecordVO p_objGXYVisitRecordVo,
            List<clsVisitRecordDrugVO> p_ListRecord)
        {
            m_objCurrentInhabitantVO = p_objCurrentInhabitantVO;
            m_objGXYVisitRecordVo = p_objGXYVisitRecordVo;
            // The list is kept by reference, so changes the caller makes to it before printing
            // show up on the page.
            m_ListRecord = p_ListRecord;
        }

        #endregion

        #region 整理打印内容
        public void m_mthInitPrintContent()
        {
            // Reports a missing visit record to the user but changes no state and returns normally
            // either way; if printing goes ahead, m_mthPrintPageSub throws NullReferenceException
            // at its first read of that record.
            if (m_objGXYVisitRecordVo == null)
            {
                MessageBox.Show("高血压的随访记录尚未初始化", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion

        #region 设置整理打印内容

        /// <summary>
        /// 设置整理打印内容
        /// </summary>
        /// <param name="p_objPrintContent"></param>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
        }

        #endregion

        #region 获取打印内容

        public object m_objGetPrintInfo()
        {
            // Returns null every time, so this tool hands no prepared content back through the
            // interface.
            return null;
        }

        #endregion

        #region 初始化打印工具

        /// <summary>
        /// 初始化打印工具
        /// </summary>
        /// <param name="p_objArg">
        /// not Use </param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            //初始化字体等打印资源
            m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);
            // All three fonts request SimSun by name; if that family is not installed GDI+
            // substitutes a default one, whose different glyph widths move text relative to the
            // hand-tuned check mark offsets below.
            m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);
            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
        }

        #endregion

        #region 释放打印工具
        /// <summary>
        ///释放打印工具 
        /// </summary>
        /// <param name="p_objArg">not use</param>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            //释放资源
            m_fotTitleFont.Dispose();
            // Every field must be non-null here, so this must follow m_mthInitPrintTool; after it
            // runs, another page needs a new m_mthInitPrintTool call because the fields still
            // reference the disposed objects.
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        #endregion

        #region 开始打印前的操作

        /// <summary>
        /// 开始打印前的操作
        /// </summary>
        /// <param name="p_objPrintArg">not use</param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
        }

        #endregion

        #region 打印每一页

        /// <summary>
        /// 打印每页
        /// </summary>
        /// <param name="p_objPrintArg">
        /// 传入为一个PrintPageEventArgs对象（为了跨平台的原因，将其转成object类型传入，这一点请各位在修改的时候注意）
        /// </param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The cast throws InvalidCastException for any other argument type. HasMorePages is
            // never set, so it keeps its default of false and the print job ends after this single
            // page.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);

        }

        #endregion

        #region 打印结束后的操作

        /// <summary>
        /// 打印结束后的操作
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthEndPrint(object p_objPrintArg)
        {

        }

        #endregion

        #endregion

        #endregion

        /// <summary>
        /// 打印一页
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            #region 所有内容

            // Running top y of the current row; it starts at 30 for the title, becomes 80 for the
            // name line and 100 for the top of the grid, then grows by 25 per grid row.
            int intRowY = 30;//每行的行高
            //打印表头
            System.Drawing.SizeF sizeTitle = e.Graphics.MeasureString("高血压患者随访记录", m_fotTitleFont);
            // Title x is 170 + 186 - width/4, that is 356 - width/4 after truncation to int; a
            // title measuring 200 units wide starts at x 306.
            int firstRowOffSet = (int)(180 + 6 - sizeTitle.Width / 4);
            e.Graphics.DrawString("高血压患者随访记录", m_fotTitleFont, m_slbBrush, 170 + firstRowOffSet, intRowY);

            // Leaves 50 units under the title, so the name and code line sits at y 80.
            intRowY += 50;

            // Concatenating a null name yields just the label, so a missing name prints an empty
            // field rather than throwing.
            System.Drawing.SizeF sizeName = e.Graphics.MeasureString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont);
            //打印行中左边文字
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, 40, intRowY);
            // The code is measured so it can be right-aligned: x = 787 - width - 20, so the text
            // ends 20 units inside the grid's right edge; a 150-wide string starts at 617.
            System.Drawing.SizeF sizeUnPatientCode = e.Graphics.MeasureString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont);
            //打印行中右边文字
            e.Graphics.DrawString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont, m_slbBrush, 787 - sizeUnPatientCode.Width - 20, intRowY);

            // The grid starts 20 units below the name line, at y 100.
            intRowY += 20;

            // Outer box from (40, 100), 747 wide and 700 tall; the rows below add up to exactly
            // 700, since the last row starts at 775 and ends on the box's bottom edge at 800.
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle((int)enmRectangleInfo.LeftX, intRowY, (int)enmRectangleInfo.Width, 700));
            RectangleF recF;
            recF = new RectangleF();
            recF.X = (int)enmRectangleInfo.LeftX;
            recF.Y = intRowY;
            recF.Width = 100;
            recF.Height = 25;
            // One centered StringFormat serves every DrawString below, so each label or check mark
            // lands at the middle of recF both ways: horizontally at recF.X + Width/2 and
            // vertically at recF.Y + Height/2. Many cells set Y above the row top on purpose so
            // that this vertical center falls inside the intended row.
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            // Holds the digit printed in the visit-type cell; it is set to empty just before that
            // cell so a code outside 1 to 3 prints nothing.
            string strToUpdate = null;

            //性别/出生日期
            e.Graphics.DrawString("性  别", m_fotContentFont, m_slbBrush, recF, sf);
            // Rule closing the 100-wide sex label cell at x 140; each following cell is drawn by
            // moving recF.X and Width and adding a vertical rule, all within the row from y 100 to
            // 125.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 100, intRowY, (int)enmRectangleInfo.LeftX + 100, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 100;
            recF.Width = 250;
            // The option text is centered in the 250-wide cell from x 140 to 390, so its center is
            // 265; the two check marks below are placed relative to that center.
            e.Graphics.DrawString("□ 男     □ 女", m_fotContentFont, m_slbBrush, recF, sf);
            // No mark is drawn when sex is null or empty.
            if (!string.IsNullOrEmpty(m_objCurrentInhabitantVO.m_strSEX_VCHR))
            {
                // Exact string match on the male value; any other non-empty value, not only the
                // female one, takes the else branch.
                if (m_objCurrentInhabitantVO.m_strSEX_VCHR == "男")
                {
                    //患者性别为男性
                    recF.X = (int)enmRectangleInfo.LeftX + 50;
                    // With recF.X 90 and Width still 250 the centered mark lands at x 215, 50
                    // units left of the option text's center, toward the first box.
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
                else
                {
                    //患者性别为女性
                    recF.X = (int)enmRectangleInfo.LeftX + 125;
                    // recF.X 165 puts the mark's center at 290, 25 units right of the option
                    // text's center, toward the second box.
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
            }
            // Divider at x 390 opens the 100-wide birth-date label cell.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 350, intRowY, (int)enmRectangleInfo.LeftX + 350, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 350;
            recF.Width = 100;
            e.Graphics.DrawString("出生日期", m_fotContentFont, m_slbBrush, recF, sf);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 450, intRowY, (int)enmRectangleInfo.LeftX + 450, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 450;
            recF.Width = 297;
            // Birth date fills the remaining 297 units from x 490 to 787, printed as four-digit
            // year, two-digit month and two-digit day with Chinese unit characters.
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, recF, sf);

            // Second row starts at y 125; the medical-condition block below spans 100 units, four
            // rows, to y 225.
            intRowY += 25;
            // Full-width rule from x 40 to 787 separates the sex row from the condition block.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intRowY, (int)enmRectangleInfo.LeftX + 747, intRowY);
            recF.X = (int)enmRectangleInfo.LeftX;
            recF.Y = intRowY;
            recF.Width = 50;
            recF.Height = 100;
            //患病情况
            e.Graphics.DrawString("患病\n\n情况", m_fotContentFont, m_slbBrush, recF, sf);

            // Divider at x 90 runs the whole 100-unit block height.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intRowY, (int)enmRectangleInfo.LeftX + 50, intRowY + 100);
            recF.X = (int)enmRectangleInfo.LeftX + 50;
            recF.Width = 100;
            // The symptom sub-label uses a 50-tall box, covering the two symptom rows from 125 to
            // 175.
            recF.Height = 50;
            e.Graphics.DrawString("症状", m_fotContentFont, m_slbBrush, recF, sf);

            //第一行
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 150, intRowY, (int)enmRectangleInfo.LeftX + 150, intRowY + 50);
            // Option text box from x 190, 597 wide, so its center is x 488.5; with Height still 50
            // and Y set 7 above the row, the text's vertical center is intRowY + 18, inside the
            // first symptom row.
            recF.X = (int)enmRectangleInfo.LeftX + 150;
            recF.Width = 597;
            recF.Y = intRowY - 7;
            e.Graphics.DrawString("□头痛  □头晕  □心悸  □尿少  □下肢水肿  □肢体麻木  □呼吸困难  □夜尿增多", m_fotContentFont, m_slbBrush, recF, sf);
            // Symptom flags hold one character per option, '1' meaning checked; indices 0 to 7
            // belong to this row and 8 to 12 to the next. A non-empty string shorter than 13
            // characters throws IndexOutOfRangeException at the first index it lacks.
            if (!string.IsNullOrEmpty(m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR))
            {
                if (m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[0] == '1')
                {
                    // 150 - 150 - 96 is -96; with Width 597 the mark centers at -96 + 298.5 =
                    // 202.5. Each offset below works the same way, so moving a mark means changing
                    // its constant: index 1 at -35 centers on 263.5 and index 7 at 416 on 714.5.
                    recF.X = 150 - 150 - 96;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
                if (m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[1] == '1')
                {
                    recF.X = 150 - 150 - 35;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
                if (m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[2] == '1')
                {
                    recF.X = 150 - 150 + 25;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
                if (m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[3] == '1')
                {
                    recF.X = 150 - 150 + 86;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
                if (m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[4] == '1')
                {
                    recF.X = 150 - 150 + 147;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
                if (m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[5] == '1')
                {
                    recF.X = 150 - 150 + 236;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
                if (m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[6] == '1')
                {
                    recF.X = 150 - 150 + 325;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
                if (m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[7] == '1')
                {
                    recF.X = 150 - 150 + 416;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
            }
            else
            {
                // Drawing an empty string puts nothing on the page; this branch and the many like
                // it below have no visible effect.
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            //第二行
            intRowY += 25;
            // Partial rule from x 190 leaves the label cells on the left undivided, so they read
            // as one merged cell.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 150, intRowY, (int)enmRectangleInfo.LeftX + 747, intRowY);
            // This row's text box starts at the literal 145 rather than a LeftX-based value, so
            // its center is 443.5, while indices 8 and 9 reuse the first row's mark offsets.
            recF.X = 150 - 5;
            recF.Y = intRowY - 7;
            recF.Width = 597;
            e.Graphics.DrawString("□耳鸣  □烦躁  □面色苍白或潮红  □视力模糊  □其他症状__________", m_fotContentFont, m_slbBrush, recF, sf);
            if (!string.IsNullOrEmpty(m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR))
            {
                if (m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[8] == '1')
                {
                    recF.X = 150 - 150 - 96;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
                if (m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[9] == '1')
                {
                    recF.X = 150 - 150 - 35;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
                if (m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[10] == '1')
                {
                    // Index 10 uses 27 where the first row used 25, centering at 325.5.
                    recF.X = 150 - 150 + 27;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
                if (m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[11] == '1')
                {
                    recF.X = 150 - 150 + 162;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
                if (m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_CHR[12] == '1')
                {
                    // Index 12 both checks its box, centered at 550.5, and prints the free-text
                    // other-symptom field in a box from x 350, centered at 648.5.
                    recF.X = 150 - 150 + 252;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                    recF.X = 150 - 150 + 350;
                    // The free text is only printed when index 12 is '1'; otherwise any stored
                    // text stays off the page.
                    e.Graphics.DrawString(m_objGXYVisitRecordVo.m_strHYPERTENSIONSYMPTOM_VCHR, m_fotContentFont, m_slbBrush, recF, sf);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            //并发症
            intRowY += 25;
            // Complication block: label cell 100 wide, two rows from 175 to 225, ruled from x 90
            // to the right edge.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intRowY, (int)enmRectangleInfo.LeftX + 747, intRowY);
            recF.X = (int)enmRectangleInfo.LeftX + 50;
            recF.Y = intRowY;
            recF.Width = 100;
            recF.Height = 50;
            e.Graphics.DrawString("并发症", m_fotContentFont, m_slbBrush, recF, sf);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 150, intRowY, (int)enmRectangleInfo.LeftX + 150, intRowY + 50);
            // Text box starts at the literal 156, centering this row's options at 454.5.
            recF.X = 150 + 6;
            recF.Width = 597;
            recF.Y = intRowY - 7;
            e.Graphics.DrawString("□缺血性卒中  □脑出血  □短暂性脑缺血发作(TIA)  □心肌梗死  □心绞痛", m_fotContentFont, m_slbBrush, recF, sf);
            // Complication flags: indices 0 to 4 on this row and 5 to 8 on the next, so a
            // non-empty string needs at least 9 characters.
            if (!string.IsNullOrEmpty(m_objGXYVisitRecordVo.m_strCOMPLICATION_CHR))
            {
                if (m_objGXYVisitRecordVo.m_strCOMPLICATION_CHR[0] == '1')
                {
                    // Marks for indices 0 to 4 center at 202.5, 308.5, 385.5, 569.5 and 661.5,
                    // each offset plus 298.5.
                    recF.X = 150 - 150 - 96;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
                if (m_objGXYVisitRecordVo.m_strCOMPLICATION_CHR[1] == '1')
                {
                    recF.X = 150 - 150 + 10;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
                if (m_objGXYVisitRecordVo.m_strCOMPLICATION_CHR[2] == '1')
                {
                    recF.X = 150 - 150 + 87;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
                if (m_objGXYVisitRecordVo.m_strCOMPLICATION_CHR[3] == '1')
                {
                    recF.X = 150 - 150 + 271;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
                if (m_objGXYVisitRecordVo.m_strCOMPLICATION_CHR[4] == '1')
                {
                    recF.X = 150 - 150 + 363;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            //第二行
            intRowY += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 150, intRowY, (int)enmRectangleInfo.LeftX + 747, intRowY);
            // Text box starts at 40 + 150 - 67 = 123, so this row's options center at 421.5.
            recF.X = (int)enmRectangleInfo.LeftX + 150 - 67;
            recF.Width = 597;
            recF.Y = intRowY - 7;
            e.Graphics.DrawString("□充血性心力衰竭  □高血压肾病  □肾功能衰竭  □以上情况全无", m_fotContentFont, m_slbBrush, recF, sf);
            if (!string.IsNullOrEmpty(m_objGXYVisitRecordVo.m_strCOMPLICATION_CHR))
            {
                if (m_objGXYVisitRecordVo.m_strCOMPLICATION_CHR[5] == '1')
                {
                    // Marks for indices 5 to 8 center at 202.5, 338.5, 445.5 and 550.5.
                    recF.X = 150 - 150 - 96;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
                if (m_objGXYVisitRecordVo.m_strCOMPLICATION_CHR[6] == '1')
                {
                    recF.X = 150 - 150 + 40;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
                if (m_objGXYVisitRecordVo.m_strCOMPLICATION_CHR[7] == '1')
                {
                    recF.X = 150 - 150 + 147;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
                if (m_objGXYVisitRecordVo.m_strCOMPLICATION_CHR[8] == '1')
                {
                    recF.X = 150 - 150 + 252;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            // Reset here so that a visit-type code outside 1 to 3 prints an empty string.
            strToUpdate = string.Empty;
            //随访方式
            intRowY += 25;
            // Visit-type row at y 225, one row tall, ruled across the full width.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intRowY, (int)enmRectangleInfo.LeftX + 747, intRowY);
            recF.X = (int)enmRectangleInfo.LeftX;
            recF.Y = intRowY;
            recF.Width = 100;
            recF.Height = 25;
            e.Graphics.DrawString("随访方式", m_fotContentFont, m_slbBrush, recF, sf);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 100, intRowY, (int)enmRectangleInfo.LeftX + 100, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 100;
            recF.Width = 600;
            // The legend spans 600 units from x 140 to 740 and explains the numeric codes; the
            // 47-wide cell at x 740 receives the chosen code.
            e.Graphics.DrawString("1、 门诊  2、  家庭  3、  电话 （注：如果是电话随访，无需填写检查情况）", m_fotContentFont, m_slbBrush, recF, sf);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 700, intRowY, (int)enmRectangleInfo.LeftX + 700, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 700;
            recF.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, recF, sf);
            // Codes 1, 2 and 3 map to the same digit; 0 prints nothing, and any other value such
            // as 4 falls through every branch and keeps the empty string.
            if (m_objGXYVisitRecordVo.m_intVISITTYPE_INT != 0)
            {
                if (m_objGXYVisitRecordVo.m_intVISITTYPE_INT == 1)
                {
                    strToUpdate = "1";
                }
                else if (m_objGXYVisitRecordVo.m_intVISITTYPE_INT == 2)
                {
                    strToUpdate = "2";
                }
                else if (m_objGXYVisitRecordVo.m_intVISITTYPE_INT == 3)
                {
                    strToUpdate = "3";
                }
            }
            else
            {
                strToUpdate = "";
            }
            // The digit is centered in the same 47-wide cell as the box glyph drawn above, so it
            // overprints that box.
            e.Graphics.DrawString(strToUpdate, m_fotContentFont, m_slbBrush, recF, sf);
            //检查情况
            intRowY += 25;
            // Examination block at y 250: the label cell is 50 wide and 100 tall.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intRowY, (int)enmRectangleInfo.LeftX + 747, intRowY);
            recF.X = (int)enmRectangleInfo.LeftX;
            recF.Y = intRowY;
            recF.Width = 50;
            recF.Height = 100;
            e.Graphics.DrawString("检查\n情况", m_fotContentFont, m_slbBrush, recF, sf);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intRowY, (int)enmRectangleInfo.LeftX + 50, intRowY + 25 * 5);
            recF.X = (int)enmRectangleInfo.LeftX + 50;
            recF.Width = 697;
            recF.Height = 25;
            // Heading spans the full 697 units right of the label, one row from 250 to 275.
            e.Graphics.DrawString("本次检查情况", m_fotContentFont, m_slbBrush, recF, sf);

            //第一行
            intRowY += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intRowY, (int)enmRectangleInfo.LeftX + 747, intRowY);
            // Box from x -10 and 300 wide, centered at 140; the label is centered there and the
            // value, prefixed by 20 spaces, is centered in the same box, so the visible digits sit
            // right of center past the label.
            recF.X = (int)enmRectangleInfo.LeftX - 50;
            recF.Width = 300;
            recF.Y = intRowY;

            e.Graphics.DrawString("血压：", m_fotContentFont, m_slbBrush, recF, sf);
            // Both pressures must be non-zero; if either is 0 the cell stays blank. The DBP field
            // prints first: values 80 and 130 give 80 mmHg/ 130 mmHg after the padding.
            if (m_objGXYVisitRecordVo.m_intSIGN_BLUTDRUCK_DBP_INT != 0 && m_objGXYVisitRecordVo.m_intSIGN_BLUTDRUCK_SBP_INT != 0)
            {
                e.Graphics.DrawString("                    " + m_objGXYVisitRecordVo.m_intSIGN_BLUTDRUCK_DBP_INT.ToString()
            + " mmHg/ " + m_objGXYVisitRecordVo.m_intSIGN_BLUTDRUCK_SBP_INT.ToString() + " mmHg", m_fotContentFont, m_slbBrush, recF, sf);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            // Divider at x 440 splits the row; the pulse box starts at 340 and is 300 wide, so its
            // label centers at 490, 50 units right of the divider.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50 + 350, intRowY, (int)enmRectangleInfo.LeftX + 50 + 350, intRowY + 25);
            recF.Y = intRowY;
            recF.X = (int)enmRectangleInfo.LeftX + 50 + 250;
            recF.Width = 300;
            e.Graphics.DrawString("脉搏：", m_fotContentFont, m_slbBrush, recF, sf);
            // A zero pulse prints nothing; otherwise the count is followed by a per-minute unit.
            if (m_objGXYVisitRecordVo.m_intSIGN_PULSTAR_INT != 0)
            {
                e.Graphics.DrawString("                    " + m_objGXYVisitRecordVo.m_intSIGN_PULSTAR_INT.ToString()
            + " 次/分钟", m_fotContentFont, m_slbBrush, recF, sf);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            //第二行
            intRowY += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intRowY, (int)enmRectangleInfo.LeftX + 747, intRowY);
            // Same geometry as the blood-pressure row: box from -10, centered at 140, at y 300.
            recF.X = (int)enmRectangleInfo.LeftX - 50;
            recF.Width = 300;
            recF.Y = intRowY;
            e.Graphics.DrawString("呼吸：", m_fotContentFont, m_slbBrush, recF, sf);
            // Zero leaves the cell blank.
            if (m_objGXYVisitRecordVo.m_intSIGN_BREATHE_INT != 0)
            {
                e.Graphics.DrawString("                    " + m_objGXYVisitRecordVo.m_intSIGN_BREATHE_INT.ToString()
            + " 次/分钟", m_fotContentFont, m_slbBrush, recF, sf);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50 + 350, intRowY, (int)enmRectangleInfo.LeftX + 50 + 350, intRowY + 25);
            recF.Y = intRowY;
            recF.X = (int)enmRectangleInfo.LeftX + 50 + 250;
            recF.Width = 300;
            recF.Height = 25;
            e.Graphics.DrawString("其他：", m_fotContentFont, m_slbBrush, recF, sf);
            // Free-text other signs use the same 20-space padding as the numeric values.
            if (!string.IsNullOrEmpty(m_objGXYVisitRecordVo.m_strSIGN_OTHER_VCHR))
            {
                e.Graphics.DrawString("                    " + m_objGXYVisitRecordVo.m_strSIGN_OTHER_VCHR, m_fotContentFont, m_slbBrush, recF, sf);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            //用药情况
            intRowY += 25;
            // Medication block at y 325: the 50-wide label spans nine rows, 225 units, down to
            // 550, covering the header, five drug rows and three adherence rows.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intRowY, (int)enmRectangleInfo.LeftX + 747, intRowY);
            recF.X = (int)enmRectangleInfo.LeftX;
            recF.Y = intRowY;
            recF.Width = 50;
            recF.Height = 25 * 9;
            e.Graphics.DrawString("用药\n\n情况", m_fotContentFont, m_slbBrush, recF, sf);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intRowY, (int)enmRectangleInfo.LeftX + 50, intRowY + 25 * 9);
            // Y is set 100 above the row while Height is still 225, so vertical centering gives
            // intRowY - 100 + 112.5 = intRowY + 12.5, the middle of this 25-unit row; every
            // drug-row cell below uses the same offset.
            recF.Y = intRowY - 100;
            recF.X = (int)enmRectangleInfo.LeftX + 50;
            recF.Width = 250;
            // Columns: name 90 to 340, dose 340 to 440, frequency 440 to 680 split into three
            // 80-wide option cells in the rows below, adverse reaction 680 to 787.
            e.Graphics.DrawString("药物名称", m_fotContentFont, m_slbBrush, recF, sf);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 300, intRowY, (int)enmRectangleInfo.LeftX + 300, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 50 + 250;
            recF.Width = 100;
            e.Graphics.DrawString("每次剂量", m_fotContentFont, m_slbBrush, recF, sf);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 400, intRowY, (int)enmRectangleInfo.LeftX + 400, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 50 + 250 + 100;
            recF.Width = 240;
            e.Graphics.DrawString("每次服用次数", m_fotContentFont, m_slbBrush, recF, sf);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 640, intRowY, (int)enmRectangleInfo.LeftX + 640, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 50 + 250 + 100 + 240;
            recF.Width = 107;
            e.Graphics.DrawString("不良反应", m_fotContentFont, m_slbBrush, recF, sf);
            //第一行
            intRowY += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intRowY, (int)enmRectangleInfo.LeftX + 747, intRowY);
            recF.X = (int)enmRectangleInfo.LeftX + 50;
            // First drug row at y 350, showing list index 0; the -100 offset keeps text centered
            // 12.5 below the row top.
            recF.Y = intRowY - 100;
            recF.Width = 250;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            // Guard pattern for every drug cell: the list must be non-null and long enough for the
            // row's index, so the five rows test Count > 0 through Count > 4.
            if (m_ListRecord != null && m_ListRecord.Count > 0)
            {
                if (!string.IsNullOrEmpty(m_ListRecord[0].m_strdrugname_vchr))
                {
                    e.Graphics.DrawString(m_ListRecord[0].m_strdrugname_vchr, m_fotContentFont, m_slbBrush, recF, sf);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 300, intRowY, (int)enmRectangleInfo.LeftX + 300, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 300;
            recF.Width = 100;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            if (m_ListRecord != null && m_ListRecord.Count > 0)
            {
                if (!string.IsNullOrEmpty(m_ListRecord[0].m_strdrugdoseones_vchr))
                {
                    // Dose amount and unit are joined with two spaces; concatenating a null unit
                    // leaves just the amount.
                    e.Graphics.DrawString(m_ListRecord[0].m_strdrugdoseones_vchr + "  " + m_ListRecord[0].m_strdrupdoseunit_vchr, m_fotContentFont, m_slbBrush, recF, sf);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 400, intRowY, (int)enmRectangleInfo.LeftX + 400, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 400;
            recF.Width = 80;
            // Each frequency cell prints a box and code; the mark is drawn only for an exact,
            // case-sensitive match of the stored frequency string.
            e.Graphics.DrawString("□  qd", m_fotContentFont, m_slbBrush, recF, sf);
            if (m_ListRecord != null && m_ListRecord.Count > 0)
            {
                if (!string.IsNullOrEmpty(m_ListRecord[0].m_strdrupfrequency_vchr))
                {
                    if (m_ListRecord[0].m_strdrupfrequency_vchr == "qd")
                    {
                        // recF.X 425 with Width 80 centers the mark at 465, 15 left of the cell
                        // center 480, toward the box glyph; bid uses -20 (center 540 in a cell
                        // centered at 560) and tid uses -18 (center 622 in a cell centered at
                        // 640).
                        recF.X = (int)enmRectangleInfo.LeftX + 400 - 15;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 480, intRowY, (int)enmRectangleInfo.LeftX + 480, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 400 + 80;
            recF.Width = 80;
            e.Graphics.DrawString("□  bid", m_fotContentFont, m_slbBrush, recF, sf);
            if (m_ListRecord != null && m_ListRecord.Count > 0)
            {
                if (!string.IsNullOrEmpty(m_ListRecord[0].m_strdrupfrequency_vchr))
                {
                    if (m_ListRecord[0].m_strdrupfrequency_vchr == "bid")
                    {
                        recF.X = (int)enmRectangleInfo.LeftX + 400 + 80 - 20;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 560, intRowY, (int)enmRectangleInfo.LeftX + 560, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 400 + 80 + 80;
            recF.Width = 80;
            e.Graphics.DrawString("□  tid", m_fotContentFont, m_slbBrush, recF, sf);
            if (m_ListRecord != null && m_ListRecord.Count > 0)
            {
                if (!string.IsNullOrEmpty(m_ListRecord[0].m_strdrupfrequency_vchr))
                {
                    if (m_ListRecord[0].m_strdrupfrequency_vchr == "tid")
                    {
                        recF.X = (int)enmRectangleInfo.LeftX + 400 + 80 + 80 - 18;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 640, intRowY, (int)enmRectangleInfo.LeftX + 640, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 640;
            recF.Width = 107;
            // Reaction cell from 680, 107 wide, centered at 733.5.
            e.Graphics.DrawString("□有  □无", m_fotContentFont, m_slbBrush, recF, sf);
            if (m_ListRecord != null && m_ListRecord.Count > 0)
            {
                // Reaction code 0 draws no mark. Code 2 shifts the box 8 units right so the mark
                // centers at 741.5; code 1 keeps the box and prefixes the mark with four spaces,
                // pushing it right of 733.5 by the width of that padding. Other codes draw
                // nothing.
                if (m_ListRecord[0].m_intdrugreactions_int != 0)
                {
                    if (m_ListRecord[0].m_intdrugreactions_int == 2)
                    {
                        recF.X = (int)enmRectangleInfo.LeftX + 640 + 8;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                    }
                    if (m_ListRecord[0].m_intdrugreactions_int == 1)
                    {
                        e.Graphics.DrawString("    √", m_fotContentFont, m_slbBrush, recF, sf);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            //第二行
            intRowY += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intRowY, (int)enmRectangleInfo.LeftX + 747, intRowY);
            recF.X = (int)enmRectangleInfo.LeftX + 50;
            recF.Y = intRowY - 100;
            recF.Width = 250;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            // Second drug row at y 375, list index 1; its cells repeat the first row's geometry
            // exactly.
            if (m_ListRecord != null && m_ListRecord.Count > 1)
            {
                if (!string.IsNullOrEmpty(m_ListRecord[1].m_strdrugname_vchr))
                {
                    e.Graphics.DrawString(m_ListRecord[1].m_strdrugname_vchr, m_fotContentFont, m_slbBrush, recF, sf);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 300, intRowY, (int)enmRectangleInfo.LeftX + 300, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 300;
            recF.Width = 100;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            if (m_ListRecord != null && m_ListRecord.Count > 1)
            {
                if (!string.IsNullOrEmpty(m_ListRecord[1].m_strdrugdoseones_vchr))
                {
                    e.Graphics.DrawString(m_ListRecord[1].m_strdrugdoseones_vchr + "  " + m_ListRecord[1].m_strdrupdoseunit_vchr, m_fotContentFont, m_slbBrush, recF, sf);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 400, intRowY, (int)enmRectangleInfo.LeftX + 400, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 400;
            recF.Width = 80;
            e.Graphics.DrawString("□  qd", m_fotContentFont, m_slbBrush, recF, sf);
            if (m_ListRecord != null && m_ListRecord.Count > 1)
            {
                if (!string.IsNullOrEmpty(m_ListRecord[1].m_strdrupfrequency_vchr))
                {
                    if (m_ListRecord[1].m_strdrupfrequency_vchr == "qd")
                    {
                        recF.X = (int)enmRectangleInfo.LeftX + 400 - 15;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 480, intRowY, (int)enmRectangleInfo.LeftX + 480, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 400 + 80;
            recF.Width = 80;
            e.Graphics.DrawString("□  bid", m_fotContentFont, m_slbBrush, recF, sf);
            if (m_ListRecord != null && m_ListRecord.Count > 1)
            {
                if (!string.IsNullOrEmpty(m_ListRecord[1].m_strdrupfrequency_vchr))
                {
                    if (m_ListRecord[1].m_strdrupfrequency_vchr == "bid")
                    {
                        recF.X = (int)enmRectangleInfo.LeftX + 400 + 80 - 20;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 560, intRowY, (int)enmRectangleInfo.LeftX + 560, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 400 + 80 + 80;
            recF.Width = 80;
            e.Graphics.DrawString("□  tid", m_fotContentFont, m_slbBrush, recF, sf);
            if (m_ListRecord != null && m_ListRecord.Count > 1)
            {
                if (!string.IsNullOrEmpty(m_ListRecord[1].m_strdrupfrequency_vchr))
                {
                    if (m_ListRecord[1].m_strdrupfrequency_vchr == "tid")
                    {
                        recF.X = (int)enmRectangleInfo.LeftX + 400 + 80 + 80 - 18;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 640, intRowY, (int)enmRectangleInfo.LeftX + 640, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 640;
            recF.Width = 107;
            e.Graphics.DrawString("□有  □无", m_fotContentFont, m_slbBrush, recF, sf);
            if (m_ListRecord != null && m_ListRecord.Count > 1)
            {
                if (m_ListRecord[1].m_intdrugreactions_int != 0)
                {
                    if (m_ListRecord[1].m_intdrugreactions_int == 2)
                    {
                        recF.X = (int)enmRectangleInfo.LeftX + 640 + 8;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                    }
                    if (m_ListRecord[1].m_intdrugreactions_int == 1)
                    {
                        e.Graphics.DrawString("    √", m_fotContentFont, m_slbBrush, recF, sf);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            //第三行
            intRowY += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intRowY, (int)enmRectangleInfo.LeftX + 747, intRowY);
            recF.X = (int)enmRectangleInfo.LeftX + 50;
            recF.Y = intRowY - 100;
            recF.Width = 250;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            // Third drug row at y 400, list index 2, same geometry.
            if (m_ListRecord != null && m_ListRecord.Count > 2)
            {
                if (!string.IsNullOrEmpty(m_ListRecord[2].m_strdrugname_vchr))
                {
                    e.Graphics.DrawString(m_ListRecord[2].m_strdrugname_vchr, m_fotContentFont, m_slbBrush, recF, sf);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 300, intRowY, (int)enmRectangleInfo.LeftX + 300, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 300;
            recF.Width = 100;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            if (m_ListRecord != null && m_ListRecord.Count > 2)
            {
                if (!string.IsNullOrEmpty(m_ListRecord[2].m_strdrugdoseones_vchr))
                {
                    e.Graphics.DrawString(m_ListRecord[2].m_strdrugdoseones_vchr + "  " + m_ListRecord[2].m_strdrupdoseunit_vchr, m_fotContentFont, m_slbBrush, recF, sf);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 400, intRowY, (int)enmRectangleInfo.LeftX + 400, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 400;
            recF.Width = 80;
            e.Graphics.DrawString("□  qd", m_fotContentFont, m_slbBrush, recF, sf);
            if (m_ListRecord != null && m_ListRecord.Count > 2)
            {
                if (!string.IsNullOrEmpty(m_ListRecord[2].m_strdrupfrequency_vchr))
                {
                    if (m_ListRecord[2].m_strdrupfrequency_vchr == "qd")
                    {
                        recF.X = (int)enmRectangleInfo.LeftX + 400 - 15;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 480, intRowY, (int)enmRectangleInfo.LeftX + 480, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 400 + 80;
            recF.Width = 80;
            e.Graphics.DrawString("□  bid", m_fotContentFont, m_slbBrush, recF, sf);
            if (m_ListRecord != null && m_ListRecord.Count > 2)
            {
                if (!string.IsNullOrEmpty(m_ListRecord[2].m_strdrupfrequency_vchr))
                {
                    if (m_ListRecord[2].m_strdrupfrequency_vchr == "bid")
                    {
                        recF.X = (int)enmRectangleInfo.LeftX + 400 + 80 - 20;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 560, intRowY, (int)enmRectangleInfo.LeftX + 560, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 400 + 80 + 80;
            recF.Width = 80;
            e.Graphics.DrawString("□  tid", m_fotContentFont, m_slbBrush, recF, sf);
            if (m_ListRecord != null && m_ListRecord.Count > 2)
            {
                if (!string.IsNullOrEmpty(m_ListRecord[2].m_strdrupfrequency_vchr))
                {
                    if (m_ListRecord[2].m_strdrupfrequency_vchr == "tid")
                    {
                        recF.X = (int)enmRectangleInfo.LeftX + 400 + 80 + 80 - 18;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 640, intRowY, (int)enmRectangleInfo.LeftX + 640, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 640;
            recF.Width = 107;
            e.Graphics.DrawString("□有  □无", m_fotContentFont, m_slbBrush, recF, sf);
            if (m_ListRecord != null && m_ListRecord.Count > 2)
            {
                if (m_ListRecord[2].m_intdrugreactions_int != 0)
                {
                    if (m_ListRecord[2].m_intdrugreactions_int == 2)
                    {
                        recF.X = (int)enmRectangleInfo.LeftX + 640 + 8;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                    }
                    if (m_ListRecord[2].m_intdrugreactions_int == 1)
                    {
                        e.Graphics.DrawString("    √", m_fotContentFont, m_slbBrush, recF, sf);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            //第四行
            intRowY += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intRowY, (int)enmRectangleInfo.LeftX + 747, intRowY);
            recF.X = (int)enmRectangleInfo.LeftX + 50;
            recF.Y = intRowY - 100;
            recF.Width = 250;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            // Fourth drug row at y 425, list index 3, same geometry.
            if (m_ListRecord != null && m_ListRecord.Count > 3)
            {
                if (!string.IsNullOrEmpty(m_ListRecord[3].m_strdrugname_vchr))
                {
                    e.Graphics.DrawString(m_ListRecord[3].m_strdrugname_vchr, m_fotContentFont, m_slbBrush, recF, sf);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 300, intRowY, (int)enmRectangleInfo.LeftX + 300, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 300;
            recF.Width = 100;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            if (m_ListRecord != null && m_ListRecord.Count > 3)
            {
                if (!string.IsNullOrEmpty(m_ListRecord[3].m_strdrugdoseones_vchr))
                {
                    e.Graphics.DrawString(m_ListRecord[3].m_strdrugdoseones_vchr + "  " + m_ListRecord[3].m_strdrupdoseunit_vchr, m_fotContentFont, m_slbBrush, recF, sf);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 400, intRowY, (int)enmRectangleInfo.LeftX + 400, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 400;
            recF.Width = 80;
            e.Graphics.DrawString("□  qd", m_fotContentFont, m_slbBrush, recF, sf);
            if (m_ListRecord != null && m_ListRecord.Count > 3)
            {
                if (!string.IsNullOrEmpty(m_ListRecord[3].m_strdrupfrequency_vchr))
                {
                    if (m_ListRecord[3].m_strdrupfrequency_vchr == "qd")
                    {
                        recF.X = (int)enmRectangleInfo.LeftX + 400 - 15;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 480, intRowY, (int)enmRectangleInfo.LeftX + 480, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 400 + 80;
            recF.Width = 80;
            e.Graphics.DrawString("□  bid", m_fotContentFont, m_slbBrush, recF, sf);
            if (m_ListRecord != null && m_ListRecord.Count > 3)
            {
                if (!string.IsNullOrEmpty(m_ListRecord[3].m_strdrupfrequency_vchr))
                {
                    if (m_ListRecord[3].m_strdrupfrequency_vchr == "bid")
                    {
                        recF.X = (int)enmRectangleInfo.LeftX + 400 + 80 - 20;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 560, intRowY, (int)enmRectangleInfo.LeftX + 560, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 400 + 80 + 80;
            recF.Width = 80;
            e.Graphics.DrawString("□  tid", m_fotContentFont, m_slbBrush, recF, sf);
            if (m_ListRecord != null && m_ListRecord.Count > 3)
            {
                if (!string.IsNullOrEmpty(m_ListRecord[3].m_strdrupfrequency_vchr))
                {
                    if (m_ListRecord[3].m_strdrupfrequency_vchr == "tid")
                    {
                        recF.X = (int)enmRectangleInfo.LeftX + 400 + 80 + 80 - 18;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 640, intRowY, (int)enmRectangleInfo.LeftX + 640, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 640;
            recF.Width = 107;
            e.Graphics.DrawString("□有  □无", m_fotContentFont, m_slbBrush, recF, sf);
            if (m_ListRecord != null && m_ListRecord.Count > 3)
            {
                if (m_ListRecord[3].m_intdrugreactions_int != 0)
                {
                    if (m_ListRecord[3].m_intdrugreactions_int == 2)
                    {
                        recF.X = (int)enmRectangleInfo.LeftX + 640 + 8;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                    }
                    if (m_ListRecord[3].m_intdrugreactions_int == 1)
                    {
                        e.Graphics.DrawString("    √", m_fotContentFont, m_slbBrush, recF, sf);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            //第五行
            intRowY += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intRowY, (int)enmRectangleInfo.LeftX + 747, intRowY);
            recF.X = (int)enmRectangleInfo.LeftX + 50;
            recF.Y = intRowY - 100;
            recF.Width = 250;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            // Fifth and last drug row at y 450, list index 4; list entries after this one are not
            // printed.
            if (m_ListRecord != null && m_ListRecord.Count > 4)
            {
                if (!string.IsNullOrEmpty(m_ListRecord[4].m_strdrugname_vchr))
                {
                    e.Graphics.DrawString(m_ListRecord[4].m_strdrugname_vchr, m_fotContentFont, m_slbBrush, recF, sf);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 300, intRowY, (int)enmRectangleInfo.LeftX + 300, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 300;
            recF.Width = 100;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            if (m_ListRecord != null && m_ListRecord.Count > 4)
            {
                if (!string.IsNullOrEmpty(m_ListRecord[4].m_strdrugdoseones_vchr))
                {
                    e.Graphics.DrawString(m_ListRecord[4].m_strdrugdoseones_vchr + "  " + m_ListRecord[4].m_strdrupdoseunit_vchr, m_fotContentFont, m_slbBrush, recF, sf);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 400, intRowY, (int)enmRectangleInfo.LeftX + 400, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 400;
            recF.Width = 80;
            e.Graphics.DrawString("□  qd", m_fotContentFont, m_slbBrush, recF, sf);
            if (m_ListRecord != null && m_ListRecord.Count > 4)
            {
                if (!string.IsNullOrEmpty(m_ListRecord[4].m_strdrupfrequency_vchr))
                {
                    if (m_ListRecord[4].m_strdrupfrequency_vchr == "qd")
                    {
                        recF.X = (int)enmRectangleInfo.LeftX + 400 - 15;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 480, intRowY, (int)enmRectangleInfo.LeftX + 480, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 400 + 80;
            recF.Width = 80;
            e.Graphics.DrawString("□  bid", m_fotContentFont, m_slbBrush, recF, sf);
            if (m_ListRecord != null && m_ListRecord.Count > 4)
            {
                if (!string.IsNullOrEmpty(m_ListRecord[4].m_strdrupfrequency_vchr))
                {
                    if (m_ListRecord[4].m_strdrupfrequency_vchr == "bid")
                    {
                        recF.X = (int)enmRectangleInfo.LeftX + 400 + 80 - 20;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 560, intRowY, (int)enmRectangleInfo.LeftX + 560, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 400 + 80 + 80;
            recF.Width = 80;
            e.Graphics.DrawString("□  tid", m_fotContentFont, m_slbBrush, recF, sf);
            if (m_ListRecord != null && m_ListRecord.Count > 4)
            {
                if (!string.IsNullOrEmpty(m_ListRecord[4].m_strdrupfrequency_vchr))
                {
                    if (m_ListRecord[4].m_strdrupfrequency_vchr == "tid")
                    {
                        recF.X = (int)enmRectangleInfo.LeftX + 400 + 80 + 80 - 18;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 640, intRowY, (int)enmRectangleInfo.LeftX + 640, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 640;
            recF.Width = 107;
            e.Graphics.DrawString("□有  □无", m_fotContentFont, m_slbBrush, recF, sf);
            if (m_ListRecord != null && m_ListRecord.Count > 4)
            {
                if (m_ListRecord[4].m_intdrugreactions_int != 0)
                {
                    if (m_ListRecord[4].m_intdrugreactions_int == 2)
                    {
                        recF.X = (int)enmRectangleInfo.LeftX + 640 + 8;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                    }
                    if (m_ListRecord[4].m_intdrugreactions_int == 1)
                    {
                        e.Graphics.DrawString("    √", m_fotContentFont, m_slbBrush, recF, sf);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            //服药情况
            intRowY += 25;
            // Adherence block at y 475: the rule starts at x 90 because the medication label cell
            // continues on the left; the label box is 100 wide and three rows tall, 475 to 550.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intRowY, (int)enmRectangleInfo.LeftX + 747, intRowY);
            recF.X = (int)enmRectangleInfo.LeftX + 50;
            recF.Y = intRowY;
            recF.Width = 100;
            recF.Height = 25 * 3;
            e.Graphics.DrawString("服药\n情况", m_fotContentFont, m_slbBrush, recF, sf);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 150, intRowY, (int)enmRectangleInfo.LeftX + 150, intRowY + 25 * 3);
            //第一行
            recF.X = (int)enmRectangleInfo.LeftX + 150;
            recF.Width = 300;
            // Y 25 above the row with Height 75 centers the text at intRowY + 12.5, in the first
            // adherence row; the option box from 190, 300 wide, centers at 340.
            recF.Y = intRowY - 25;
            e.Graphics.DrawString("□ 规则服药  □ 不规则服药  □ 不服药", m_fotContentFont, m_slbBrush, recF, sf);
            // Adherence codes 1, 2 and 3 each check one box; 0 or any other value draws no mark.
            // Code 3 also suppresses every reason mark in the two rows below.
            if (m_objGXYVisitRecordVo.m_intTAKEMEDICINE_INT != 0)
            {
                if (m_objGXYVisitRecordVo.m_intTAKEMEDICINE_INT == 1)
                {
                    // -92 + 150 = 58, so the mark centers at 208; code 2 centers at 306 and code 3
                    // at 418.
                    recF.X = 150 - 150 - 92 + 150;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
                if (m_objGXYVisitRecordVo.m_intTAKEMEDICINE_INT == 2)
                {
                    recF.X = 150 - 150 + 6 + 150;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
                if (m_objGXYVisitRecordVo.m_intTAKEMEDICINE_INT == 3)
                {
                    recF.X = 150 + 118;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            //第二行
            intRowY += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 150, intRowY, (int)enmRectangleInfo.LeftX + 747, intRowY);
            recF.X = (int)enmRectangleInfo.LeftX + 150;
            recF.Y = intRowY;
            recF.Width = 100;
            recF.Height = 50;
            // The reason sub-label sits in a 100-wide, 50-tall cell from x 190, spanning y 500 to
            // 550.
            e.Graphics.DrawString("不规则\n服药原因", m_fotContentFont, m_slbBrush, recF, sf);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 150 + 100, intRowY, (int)enmRectangleInfo.LeftX + 150 + 100, intRowY + 50);
            recF.X = (int)enmRectangleInfo.LeftX + 150 + 100;
            recF.Width = 450;
            // Reason options start at 290, 450 wide, centered at 515; Y 5 above the row with
            // Height 50 centers them at intRowY + 20.
            recF.Y = intRowY - 5;
            e.Graphics.DrawString("□ 经济原因    □ 忘记    □ 不良反应    □ 配药不方便", m_fotContentFont, m_slbBrush, recF, sf);
            // Reason marks need a non-zero code other than 3 and a non-empty reason string with at
            // least 6 characters, indices 0 to 3 here and 4 to 5 on the next row.
            if (m_objGXYVisitRecordVo.m_intTAKEMEDICINE_INT != 0)
            {
                if (m_objGXYVisitRecordVo.m_intTAKEMEDICINE_INT != 0)
                {
                    if (m_objGXYVisitRecordVo.m_intTAKEMEDICINE_INT == 3)
                    {
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(m_objGXYVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR))
                        {
                            if (m_objGXYVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[0] == '1')
                            {
                                // Marks for indices 0 to 3 center at 319, 430, 515 and 627, each
                                // recF.X plus 225.
                                recF.X = 150 - 56;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                            }
                            if (m_objGXYVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[1] == '1')
                            {
                                recF.X = 150 + 55;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                            }
                            if (m_objGXYVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[2] == '1')
                            {
                                recF.X = 150 + 140;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                            }
                            if (m_objGXYVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[3] == '1')
                            {
                                recF.X = 150 + 252;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
                        }
                    }
                }
            }
            //第三行
            intRowY += 25;
            // Rule from x 290 only, so the reason sub-label cell stays merged across both reason
            // rows.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 150 + 100, intRowY, (int)enmRectangleInfo.LeftX + 747, intRowY);
            recF.X = (int)enmRectangleInfo.LeftX + 150 + 100;
            recF.Width = 250;
            recF.Y = intRowY - 5;
            // Text box 250 wide from 290, centered at 415; the width carries into the marks, so
            // index 4 centers at 322 and index 5 at 467.
            e.Graphics.DrawString("□ 不需要药物治疗  □ 其他 ", m_fotContentFont, m_slbBrush, recF, sf);
            // Here the reason string is tested before the code, the reverse of the row above; both
            // tests must pass either way, so the outcome is the same.
            if (!string.IsNullOrEmpty(m_objGXYVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR))
            {
                if (m_objGXYVisitRecordVo.m_intTAKEMEDICINE_INT != 0)
                {
                    if (m_objGXYVisitRecordVo.m_intTAKEMEDICINE_INT == 3)
                    {
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
                    }
                    else
                    {
                        if (m_objGXYVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[4] == '1')
                        {
                            recF.X = 150 + 100 - 47 - 6;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                        }
                        if (m_objGXYVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[5] == '1')
                        {
                            recF.X = 150 + 100 - 47 + 139;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            //非药物治疗情况
            intRowY += 25;
            // Non-drug therapy heading takes one full-width row at y 550 with no value cells.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intRowY, (int)enmRectangleInfo.LeftX + 747, intRowY);
            recF.X = (int)enmRectangleInfo.LeftX;
            recF.Y = intRowY;
            recF.Width = 130;
            recF.Height = 25;
            e.Graphics.DrawString("非药物治疗情况", m_fotContentFont, m_slbBrush, recF, sf);
            //非药物治疗措施
            intRowY += 25;
            // Measures block at y 575: label 130 wide and two rows tall, divider at x 170.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intRowY, (int)enmRectangleInfo.LeftX + 747, intRowY);
            recF.X = (int)enmRectangleInfo.LeftX;
            recF.Y = intRowY;
            recF.Width = 130;
            recF.Height = 50;
            e.Graphics.DrawString("非药物治疗措施", m_fotContentFont, m_slbBrush, recF, sf);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 130, intRowY, (int)enmRectangleInfo.LeftX + 130, intRowY + 50);
            //第一行
            recF.X = (int)enmRectangleInfo.LeftX + 130;
            recF.Width = 617;
            // Text from 170, 617 wide, centers at 478.5; Y 8 above the row with Height 50 centers
            // it at intRowY + 17.
            recF.Y = intRowY - 8;
            e.Graphics.DrawString("□限盐    □减少吸烟量或戒烟    □减少饮酒量或戒酒    □减少膳食脂肪", m_fotContentFont, m_slbBrush, recF, sf);
            // Non-drug flags: indices 0 to 3 here and 4 to 8 on the next row, so a non-empty
            // string needs at least 9 characters.
            if (!string.IsNullOrEmpty(m_objGXYVisitRecordVo.m_strNONDRUGTHERAPY_CHR))
            {
                if (m_objGXYVisitRecordVo.m_strNONDRUGTHERAPY_CHR[0] == '1')
                {
                    // 170 - 170 - 82 is -82; with Width 617 the mark centers at -82 + 308.5 =
                    // 226.5, and indices 1 to 3 center at 308.5, 473.5 and 638.5.
                    recF.X = 170 - 170 - 82;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
                if (m_objGXYVisitRecordVo.m_strNONDRUGTHERAPY_CHR[1] == '1')
                {
                    recF.X = 170 - 170;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
                if (m_objGXYVisitRecordVo.m_strNONDRUGTHERAPY_CHR[2] == '1')
                {
                    recF.X = 170 - 170 + 165;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
                if (m_objGXYVisitRecordVo.m_strNONDRUGTHERAPY_CHR[3] == '1')
                {
                    recF.X = 170 - 170 + 330;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            //第二行
            intRowY += 25;
            // No horizontal rule is drawn before this row, so both option lines share one 50-unit
            // cell from 575 to 625.
            recF.X = (int)enmRectangleInfo.LeftX + 130;
            recF.Width = 617;
            recF.Y = intRowY - 8;
            e.Graphics.DrawString("□减轻体重  □有规律体育运动  □放松情绪  □其他措施  □以上情况全无", m_fotContentFont, m_slbBrush, recF, sf);
            if (!string.IsNullOrEmpty(m_objGXYVisitRecordVo.m_strNONDRUGTHERAPY_CHR))
            {
                if (m_objGXYVisitRecordVo.m_strNONDRUGTHERAPY_CHR[4] == '1')
                {
                    // Marks for indices 4 to 8 center at 228.5, 320.5, 456.5, 548.5 and 638.5.
                    recF.X = 170 - 170 - 80;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
                if (m_objGXYVisitRecordVo.m_strNONDRUGTHERAPY_CHR[5] == '1')
                {
                    recF.X = 170 - 170 + 12;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
                if (m_objGXYVisitRecordVo.m_strNONDRUGTHERAPY_CHR[6] == '1')
                {
                    recF.X = 170 - 170 + 148;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
                if (m_objGXYVisitRecordVo.m_strNONDRUGTHERAPY_CHR[7] == '1')
                {
                    recF.X = 170 - 170 + 240;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
                if (m_objGXYVisitRecordVo.m_strNONDRUGTHERAPY_CHR[8] == '1')
                {
                    recF.X = 170 - 170 + 330;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            //本次随访医师建议
            intRowY += 25;
            // Doctor-advice block at y 625: the 50-wide label runs six rows, 150 units, to 775,
            // the top of the last row.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intRowY, (int)enmRectangleInfo.LeftX + 747, intRowY);
            recF.X = (int)enmRectangleInfo.LeftX;
            recF.Y = intRowY;
            recF.Width = 50;
            recF.Height = 25 * 6;
            e.Graphics.DrawString("本次\n随访\n医师\n建议", m_fotContentFont, m_slbBrush, recF, sf);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intRowY, (int)enmRectangleInfo.LeftX + 50, intRowY + 25 * 6);
            //第一行
            recF.Y = intRowY - 50 - 8;
            // Y is 58 above the row with Height still 150, so text centers at intRowY - 58 + 75 =
            // intRowY + 17.
            recF.X = (int)enmRectangleInfo.LeftX + 50;
            recF.Width = 200;
            // The first three advice items share the row at 625 in cells 90 to 290, 290 to 590 and
            // 590 to 787.
            e.Graphics.DrawString(" 1、药物治疗 □ ", m_fotContentFont, m_slbBrush, recF, sf);
            // Advice flags use indices 0 to 2; a non-empty string shorter than 3 characters throws
            // at the missing index.
            if (!string.IsNullOrEmpty(m_objGXYVisitRecordVo.m_strDOCTORADVICE_CHR))
            {
                if (m_objGXYVisitRecordVo.m_strDOCTORADVICE_CHR[0] == '1')
                {
                    // Instead of moving recF, the mark is padded with leading spaces and centered
                    // in the same cell, so the padding length sets how far right of center it
                    // lands; items 2 and 3 use their own space counts.
                    e.Graphics.DrawString("             √", m_fotContentFont, m_slbBrush, recF, sf);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50 + 200, intRowY, (int)enmRectangleInfo.LeftX + 50 + 200, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 50 + 200;
            recF.Width = 300;
            e.Graphics.DrawString(" 2、膳食和体力活动 □ ", m_fotContentFont, m_slbBrush, recF, sf);
            if (!string.IsNullOrEmpty(m_objGXYVisitRecordVo.m_strDOCTORADVICE_CHR))
            {
                if (m_objGXYVisitRecordVo.m_strDOCTORADVICE_CHR[1] == '1')
                {
                    e.Graphics.DrawString("                   √", m_fotContentFont, m_slbBrush, recF, sf);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50 + 200 + 300, intRowY, (int)enmRectangleInfo.LeftX + 50 + 200 + 300, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 50 + 200 + 300;
            recF.Width = 197;
            e.Graphics.DrawString(" 3、 血糖控制  □", m_fotContentFont, m_slbBrush, recF, sf);
            if (!string.IsNullOrEmpty(m_objGXYVisitRecordVo.m_strDOCTORADVICE_CHR))
            {
                if (m_objGXYVisitRecordVo.m_strDOCTORADVICE_CHR[2] == '1')
                {
                    e.Graphics.DrawString("               √", m_fotContentFont, m_slbBrush, recF, sf);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            //第二行
            intRowY += 25;
            // Second advice row at y 650, ruled from x 90.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intRowY, (int)enmRectangleInfo.LeftX + 747, intRowY);
            recF.X = (int)enmRectangleInfo.LeftX + 50;
            recF.Y = intRowY - 50 - 8;
            recF.Width = 150;
            // Label box 150 wide from 90 to 240, ending on the divider drawn next.
            e.Graphics.DrawString("4 、建议检查项目", m_fotContentFont, m_slbBrush, recF, sf);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50 + 200 - 50, intRowY, (int)enmRectangleInfo.LeftX + 50 + 200 - 50, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 50 + 200 - 50;
            recF.Width = 547;
            // Check-item options from 240, 547 wide, centered at 513.5.
            e.Graphics.DrawString("□ 总胆固醇    □ 甘油三酯    □  高密度脂蛋白    □ 低密度脂蛋白", m_fotContentFont, m_slbBrush, recF, sf);
            // Check-item flags use indices 0 to 3.
            if (!string.IsNullOrEmpty(m_objGXYVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR))
            {
                if (m_objGXYVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[0] == '1')
                {
                    // The constant chain 50 + 50 + 200 - 50 - 250 - 125 is -125, so index 0 sits
                    // at x 2 and centers at 275.5; indices 1 to 3 center at 388.5, 503.5 and
                    // 651.5.
                    recF.X = 50 + 50 + 200 - 50 - 250 - 125 + 127;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
                if (m_objGXYVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[1] == '1')
                {
                    recF.X = 50 + 50 + 200 - 50 - 250 - 125 + 240;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
                if (m_objGXYVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[2] == '1')
                {
                    recF.X = 50 + 50 + 200 - 50 - 250 - 125 + 355;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
                if (m_objGXYVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[3] == '1')
                {
                    recF.X = 50 + 50 + 200 - 50 - 250 - 125 + 503;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            //第三行
            intRowY += 25;
            // Referral block at y 675: the sub-label cell from 90 is 100 wide and three rows tall,
            // 675 to 750.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intRowY, (int)enmRectangleInfo.LeftX + 747, intRowY);
            recF.X = (int)enmRectangleInfo.LeftX + 50;
            recF.Y = intRowY;
            recF.Width = 100;
            recF.Height = 25 * 3;
            e.Graphics.DrawString("5、 转诊", m_fotContentFont, m_slbBrush, recF, sf);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50 + 100, intRowY, (int)enmRectangleInfo.LeftX + 50 + 100, intRowY + 25 * 3);
            recF.X = (int)enmRectangleInfo.LeftX + 50 + 100;
            recF.Width = 100;
            // Y 25 above the row with Height 75 centers the question at intRowY + 12.5, in the
            // first referral row.
            recF.Y = intRowY - 25;
            e.Graphics.DrawString("是否需要转诊", m_fotContentFont, m_slbBrush, recF, sf);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50 + 100 + 100, intRowY, (int)enmRectangleInfo.LeftX + 50 + 100 + 100, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 50 + 100 + 100;
            recF.Width = 100;
            // Yes/no options from 290, 100 wide, centered at 340.
            e.Graphics.DrawString("□ 是  □ 否", m_fotContentFont, m_slbBrush, recF, sf);
            // Code 1 prints the mark with four leading spaces in the unmoved cell; code 2 moves
            // the cell to 250 so the mark centers at 300; 0 or any other code draws nothing.
            if (m_objGXYVisitRecordVo.m_intREFERRALS_INT != 0)
            {
                if (m_objGXYVisitRecordVo.m_intREFERRALS_INT == 1)
                {
                    e.Graphics.DrawString("    √", m_fotContentFont, m_slbBrush, recF, sf);
                }
                if (m_objGXYVisitRecordVo.m_intREFERRALS_INT == 2)
                {
                    recF.X = (int)enmRectangleInfo.LeftX + 50 + 100 + 100 - 40;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50 + 100 + 100 + 100, intRowY, (int)enmRectangleInfo.LeftX + 50 + 100 + 100 + 100, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 50 + 100 + 100 + 100;
            recF.Width = 100;
            e.Graphics.DrawString("转诊原因", m_fotContentFont, m_slbBrush, recF, sf);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50 + 100 + 100 + 100 + 100, intRowY, (int)enmRectangleInfo.LeftX + 50 + 100 + 100 + 100 + 100, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 50 + 100 + 100 + 100 + 100;
            recF.Width = 297;
            // Reason options from 490, 297 wide, centered at 638.5.
            e.Graphics.DrawString("□ 符合转诊条件   □ 患者要求", m_fotContentFont, m_slbBrush, recF, sf);
            // Reason marks need a non-empty reason string and code 2, the same code that draws the
            // moved mark in the yes/no cell; indices 0 and 1 center at 536.5 and 673.5.
            if (!string.IsNullOrEmpty(m_objGXYVisitRecordVo.m_strREFERRALSREASON_VCHR))
            {
                if (m_objGXYVisitRecordVo.m_intREFERRALS_INT != 0)
                {
                    if (m_objGXYVisitRecordVo.m_intREFERRALS_INT == 2)
                    {
                        if (m_objGXYVisitRecordVo.m_strREFERRALSREASON_VCHR[0] == '1')
                        {
                            recF.X = (int)enmRectangleInfo.LeftX + 50 + 100 + 100 + 100 + 100 - 102;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                        }
                        if (m_objGXYVisitRecordVo.m_strREFERRALSREASON_VCHR[1] == '1')
                        {
                            recF.X = (int)enmRectangleInfo.LeftX + 50 + 100 + 100 + 100 + 100 - 102 + 137;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            //转诊目的
            intRowY += 25;
            // Purpose sub-block at y 700: label cell from 190 to 290, two rows tall to 750.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50 + 100, intRowY, (int)enmRectangleInfo.LeftX + 747, intRowY);
            recF.X = (int)enmRectangleInfo.LeftX + 50 + 100;
            recF.Width = 100;
            recF.Y = intRowY;
            recF.Height = 50;
            e.Graphics.DrawString("转诊目的", m_fotContentFont, m_slbBrush, recF, sf);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50 + 100 + 100, intRowY, (int)enmRectangleInfo.LeftX + 50 + 100 + 100, intRowY + 50);
            recF.X = (int)enmRectangleInfo.LeftX + 50 + 100 + 100;
            recF.Width = 497;
            // Options from 290, 497 wide; Y 7 above the row with Height 50 centers them at intRowY
            // + 18.
            recF.Y = intRowY - 7;
            e.Graphics.DrawString("□ 明确诊断    □ 疑难重症    □ 调整治疗方案    □ 化验检查", m_fotContentFont, m_slbBrush, recF, sf);
            // Purpose flags use indices 0 to 5 across both rows and, like the reasons, are marked
            // only under code 2.
            if (!string.IsNullOrEmpty(m_objGXYVisitRecordVo.m_strREFERRALSAIM_CHR))
            {
                if (m_objGXYVisitRecordVo.m_intREFERRALS_INT != 0)
                {
                    if (m_objGXYVisitRecordVo.m_intREFERRALS_INT == 2)
                    {
                        if (m_objGXYVisitRecordVo.m_strREFERRALSAIM_CHR[0] == '1')
                        {
                            // 40 + 250 - 220 is 70, centering index 0 at 318.5; indices 1 to 3
                            // center at 433.5, 545.5 and 688.5.
                            recF.X = (int)enmRectangleInfo.LeftX + 50 + 100 + 100 - 220;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                        }
                        if (m_objGXYVisitRecordVo.m_strREFERRALSAIM_CHR[1] == '1')
                        {
                            recF.X = (int)enmRectangleInfo.LeftX + 50 + 100 + 100 - 220 + 115;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                        }
                        if (m_objGXYVisitRecordVo.m_strREFERRALSAIM_CHR[2] == '1')
                        {
                            recF.X = (int)enmRectangleInfo.LeftX + 50 + 100 + 100 - 220 + 227;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                        }
                        if (m_objGXYVisitRecordVo.m_strREFERRALSAIM_CHR[3] == '1')
                        {
                            recF.X = (int)enmRectangleInfo.LeftX + 50 + 100 + 100 - 220 + 370;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            //转诊目的第二行
            intRowY += 25;
            // Rule from x 290 keeps the purpose label cell merged over both rows.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50 + 100 + 100, intRowY, (int)enmRectangleInfo.LeftX + 747, intRowY);
            recF.X = (int)enmRectangleInfo.LeftX + 50 + 100 + 100;
            recF.Width = 200;
            recF.Y = intRowY - 7;
            e.Graphics.DrawString("□ 专科随访  □ 其他", m_fotContentFont, m_slbBrush, recF, sf);
            if (!string.IsNullOrEmpty(m_objGXYVisitRecordVo.m_strREFERRALSAIM_CHR))
            {
                if (m_objGXYVisitRecordVo.m_intREFERRALS_INT != 0)
                {
                    if (m_objGXYVisitRecordVo.m_intREFERRALS_INT == 2)
                    {
                        if (m_objGXYVisitRecordVo.m_strREFERRALSAIM_CHR[4] == '1')
                        {
                            // recF.X 220 with Width 200 centers index 4 at 320; index 5 centers at
                            // 420.
                            recF.X = (int)enmRectangleInfo.LeftX + 50 + 100 + 100 - 120 + 50;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                        }
                        if (m_objGXYVisitRecordVo.m_strREFERRALSAIM_CHR[5] == '1')
                        {
                            recF.X = (int)enmRectangleInfo.LeftX + 50 + 100 + 100 - 120 + 50 + 100;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            //接受管理程度
            intRowY += 25;
            // Acceptance row at y 750, ruled from x 90 because the advice label cell occupies the
            // left 50 units.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intRowY, (int)enmRectangleInfo.LeftX + 747, intRowY);
            recF.X = (int)enmRectangleInfo.LeftX + 50;
            recF.Width = 150;
            // Height is still 50, so Y 8 above the row centers the label at intRowY + 17.
            recF.Y = intRowY - 8;
            e.Graphics.DrawString("接受管理程度", m_fotContentFont, m_slbBrush, recF, sf);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50 + 150, intRowY, (int)enmRectangleInfo.LeftX + 50 + 150, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 50 + 150;
            recF.Width = 320;
            // Options from 240, 320 wide, centered at 400.
            e.Graphics.DrawString("□ 完全接受  □ 勉强接受  □ 不接受  ", m_fotContentFont, m_slbBrush, recF, sf);
            // Codes 1, 2 and 3 put recF.X at 115, 214 and 313, centering the mark at 275, 374 and
            // 473, 99 units apart; 0 or other codes draw nothing.
            if (m_objGXYVisitRecordVo.m_intACCEPTMANAGE_INT != 0)
            {
                if (m_objGXYVisitRecordVo.m_intACCEPTMANAGE_INT == 1)
                {
                    recF.X = (int)enmRectangleInfo.LeftX + 50 + 150 - 125;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
                if (m_objGXYVisitRecordVo.m_intACCEPTMANAGE_INT == 2)
                {
                    recF.X = (int)enmRectangleInfo.LeftX + 50 + 150 - 125 + 99;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
                if (m_objGXYVisitRecordVo.m_intACCEPTMANAGE_INT == 3)
                {
                    recF.X = (int)enmRectangleInfo.LeftX + 50 + 150 - 125 + 198;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, recF, sf);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            //最后一行
            intRowY += 25;
            // Last row at y 775; its bottom at 800 coincides with the outer rectangle's bottom
            // edge, so no closing rule is drawn.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intRowY, (int)enmRectangleInfo.LeftX + 747, intRowY);
            recF.X = (int)enmRectangleInfo.LeftX;
            recF.Width = 100;
            recF.Y = intRowY - 8;
            e.Graphics.DrawString("随访医生", m_fotContentFont, m_slbBrush, recF, sf);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 100, intRowY, (int)enmRectangleInfo.LeftX + 100, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 100;
            recF.Width = 200;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            // Doctor name cell from 140, 200 wide; blank when the name is null or empty.
            if (!string.IsNullOrEmpty(m_objGXYVisitRecordVo.m_strRECORDDOCNAME_VCHR))
            {
                e.Graphics.DrawString(m_objGXYVisitRecordVo.m_strRECORDDOCNAME_VCHR, m_fotContentFont, m_slbBrush, recF, sf);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 100 + 200, intRowY, (int)enmRectangleInfo.LeftX + 100 + 200, intRowY + 25);
            recF.X = (int)enmRectangleInfo.LeftX + 100 + 200;
            recF.Width = 100;
            e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, recF, sf);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 100 + 200 + 100, intRowY, (int)enmRectangleInfo.LeftX + 100 + 200 + 100, intRowY + 25);
            // Date cell covers the remaining 347 units from 440 to 787.
            recF.X = (int)enmRectangleInfo.LeftX + 100 + 200 + 100;
            recF.Width = 347;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            if (m_objGXYVisitRecordVo.m_dtmRECORDDATE_DAT.ToString() != null)
            {
                e.Graphics.DrawString(m_objGXYVisitRecordVo.m_dtmRECORDDATE_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, recF, sf);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, recF, sf);
            }
            #endregion
        }

        #region 打印内容类
        /// <summary>
        /// Prints a titled block one line per call through clsPrintRichTextContext: the first call
        /// draws the bold title, each call draws at most one content line, and the inherited
        /// m_blnHaveMoreLine tells the caller whether more calls are needed.
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            /// <summary>
            /// Line-wrapping text printer created in the constructor with black 10.5-point SimSun;
            /// it holds the content and the position of the next line.
            /// </summary>
            private clsPrintRichTextContext m_objPrintLineTool;
            private string m_strTitle;
            /// <summary>
            /// Title x, content x and content width are all filled from the object array given to
            /// m_ObjPrintLineInfo.
            /// </summary>
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            /// <summary>
            /// True until the title has been drawn; m_mthReset sets it back.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// 1 places content on the line below the title; any other value starts content on the
            /// title's own line.
            /// </summary>
            private int m_intContentAtNextLine = 1;

            public clsPrintContent()
            {
                m_objPrintLineTool = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// Advances p_intPosY by 25 for each line it uses. With start 100 and one content line,
            /// flag 1 draws the title at 100, moves to 125, prints the line at 125, ends at 150 and
            /// clears m_blnHaveMoreLine; with flag 0 the line shares y 100 and the position ends at
            /// 125.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnIsFirstPrint)
                {
                    Font fntTitle = new Font("SimSun", 10.5f, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, fntTitle, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;
                    if (m_intContentAtNextLine == 1)
                        p_intPosY = p_intPosY + 25;
                    // With no content at all the title still reserves an extra row, so flag 1 and
                    // empty content move the position from 100 to 150.
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY = p_intPosY + 25;
                }
                // Prints at most one wrapped line per call, using the stored width and x.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 25;
                }
                // Set after printing, so the caller sees whether another call is needed.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// Restores the state needed to print the block again from its title, including
            /// rewinding the text printer.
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
                    // Returns the inherited field m_objPrintLineInfo; the setter stores the parsed
                    // parts in this class's own fields.
                    return m_objPrintLineInfo;
                }
                set
                {
                    // A null value is ignored and keeps earlier settings. Otherwise the value must
                    // be an object[] of at least six items: [0] content text, [1] title, [2] title
                    // x, [3] content x, [4] content width, [5] next-line flag. Items 2 to 5 go
                    // through int.Parse, so non-numeric text throws FormatException, and a
                    // non-array value throws InvalidCastException.
                    if (value != null)
                    {
                        object[] objValues = (object[])value;
                        m_strTitle = objValues[1].ToString();
                        m_intTitlePosX = int.Parse(objValues[2].ToString());
                        m_intContentPosX = int.Parse(objValues[3].ToString());
                        m_intContentWidth = int.Parse(objValues[4].ToString());
                        m_intContentAtNextLine = int.Parse(objValues[5].ToString());
                        // Content is loaded last, after the layout values are set, with an empty
                        // second argument.
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(objValues[0].ToString(), "");
                    }
                }
            }
        }
        #endregion
    }
}
