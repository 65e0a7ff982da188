/*
 * Prints one follow-up and treatment record for a patient with severe mental illness as a single
 * fixed-layout table page, using GDI+. A caller first creates the drawing resources with
 * m_mthInitPrintTool and supplies the resident and the record with m_mthSetPrintInfo. It then
 * passes the PrintPageEventArgs to m_mthPrintPage and finally releases the resources with
 * m_mthDisposePrintTools. The fonts, pen, brush and the two record objects are fields shared
 * across these calls. m_mthPrintPageSub moves a y cursor down the page, drawing a label, a value
 * or a tick, and a ruling line for each field, and it turns coded integers into fixed Chinese
 * text. The nested clsPrintContent prints a titled block of text one line per call and tracks
 * whether more lines remain.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 重性精神疾病患者病情随访和治疗资料打印工具
    /// </summary>
    public class clsMentalIllVisitRecordPrintTool_LJ : infPrintTool
    {
        #region enmRectangleInfo
        /// <summary>
        /// 枚举打印边界参数
        /// </summary>
        public enum enmRectangleInfo
        {
            /// <summary>
            /// 顶部的y轴位置
            /// </summary>
            TopY = 30,
            /// <summary>
            /// 底部的y轴位置
            /// </summary>
            BottomY = 1090,
            /// <summary>
            /// 左部的x轴位置
            /// </summary>
            LeftX = 40,
            /// <summary>
            /// 右部的x轴位置
            /// </summary>
            RightX = 787,
            /// <summary>
            /// 打印表格行间距
            /// </summary>
            RowStep = 25,
            /// <summary>
            /// 打印表格宽度
            /// </summary>
            Width = RightX - LeftX,
            /// <summary>
            /// 打印表格高度
            /// </summary>
            Height = 1010,
        }
        #endregion

        #region 变量声明
        /// <summary>
        /// 打印使用的标题字体
        /// </summary>
        private Font m_fotTitleFont;
        /// <summary>
        /// 打印使用的副标题字体
        /// </summary>
        private Font m_fotSubTitleFont;
        /// <summary>
        /// 打印使用的内容字体
        /// </summary>
        private Font m_fotContentFont;
        /// <summary>
        /// 打印使用的表格画笔
        /// </summary>
        private Pen m_GridPen;
        /// <summary>
        /// 打印使用的画刷
        /// </summary>
        private SolidBrush m_slbBrush;
        /// <summary>
        /// 正在打印的居民
        /// </summary>
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        /// <summary>
        /// 正在打印的对象
        /// </summary>
        private clsMentalIllVisitRecordLJ_VO m_objMentalIllVisitRecordLJ_VO;
        #endregion

        #region 方法声明
        /// <summary>
        /// 初始化打印工具
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // Creates every GDI+ object the page drawing uses. It must run before m_mthPrintPage
            // and before m_mthDisposePrintTools, because both read these fields without null
            // checks. p_objArg is not read.
            m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);
            m_GridPen = new Pen(Color.Black, 1f);
            m_slbBrush = new SolidBrush(Color.Black);
        }

        /// <summary>
        /// 设置打印内容
        /// </summary>
        /// <param name="p_objCurrentPatient"></param>
        /// <param name="p_objCurrentRecordContent"></param>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            // The record arrives as object and is cast here, so anything other than a
            // clsMentalIllVisitRecordLJ_VO throws InvalidCastException. A null passes the cast and
            // is stored as null.
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objMentalIllVisitRecordLJ_VO = (clsMentalIllVisitRecordLJ_VO)p_objCurrentRecordContent;
        }

        /// <summary>
        /// Typed overload that stores the same two fields without a cast. One of the two overloads
        /// must run before printing, because m_mthPrintPageSub reads both fields directly.
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, clsMentalIllVisitRecordLJ_VO p_objMentalIllVisitRecordLJ_VO)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objMentalIllVisitRecordLJ_VO = p_objMentalIllVisitRecordLJ_VO;
        }

        /// <summary>
        /// 设置打印内容
        /// </summary>
        /// <param name="p_objContent"></param>
        public void m_mthSetPrintContent(object p_objContent)
        {

        }

        /// <summary>
        /// Only warns the user with a message box when no record has been set. It returns normally
        /// either way and changes no state, so the caller decides whether to go on printing.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            if (m_objMentalIllVisitRecordLJ_VO == null)
            {
                MessageBox.Show("重性精神疾病患者病情随访和治疗资料信息尚未初始化。","提示",MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Always returns null, because this tool keeps its print data in its own fields.
        /// </summary>
        public object m_objGetPrintInfo()
        {
            return null;
        }

        /// <summary>
        /// 释放打印资源
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Disposes the five objects created by m_mthInitPrintTool. The fields still refer to
            // the disposed objects, so another print needs a fresh m_mthInitPrintTool call first.
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        /// <summary>
        /// 开始打印处理
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
        }

        /// <summary>
        /// 分页增加打印处理
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be the PrintPageEventArgs of a PrintDocument.PrintPage event, or
            // the cast throws. HasMorePages is never set here, so it keeps its default of false
            // and the whole record prints on one page.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 结束打印处理
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthEndPrint(object p_objPrintArg)
        {
        }

        /// <summary>
        /// 打印一页内容
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // The record is read below without a null check, so m_mthSetPrintInfo must have stored
            // one before this runs.
            clsMentalIllVisitRecordLJ_VO objRecord = m_objMentalIllVisitRecordLJ_VO;
            int intLeftX = (int)enmRectangleInfo.LeftX;
            int intRightX = (int)enmRectangleInfo.RightX;
            int intRowStep = (int)enmRectangleInfo.RowStep;
            // The y cursor starts at TopY, 30. Each section below draws at the cursor and then
            // advances it, so moving or resizing a section shifts everything beneath it.
            int intPosY = (int)enmRectangleInfo.TopY;

            //标题
            string strTitle = "重性精神疾病患者病情随访和治疗资料信息表";
            // Centres the title over the table: half the table width in integer arithmetic (747 /
            // 2 = 373) minus half the measured text width. For text measured 600 wide the offset
            // is 373 - 300 = 73, so the title draws at x = 40 + 73 = 113.
            SizeF szTitle = e.Graphics.MeasureString(strTitle, m_fotTitleFont);
            int intTitleOffset = (int)((int)enmRectangleInfo.Width / 2 - szTitle.Width / 2f);
            e.Graphics.DrawString(strTitle, m_fotTitleFont, m_slbBrush, intLeftX + intTitleOffset, intPosY);
            // Leaves 50 units below the title for the name and code line.
            intPosY += 50;

            //姓名、编号
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, 60f, intPosY);
            // The code text is measured so that it ends 20 units left of the table's right edge: x
            // = 787 - width - 20.
            string strCode = "编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR;
            SizeF szCode = e.Graphics.MeasureString(strCode, m_fotSubTitleFont);
            e.Graphics.DrawString(strCode, m_fotSubTitleFont, m_slbBrush, intRightX - szCode.Width - 20f, intPosY);
            // After this step the cursor is at 30 + 50 + 20 = 100, the top of the table.
            intPosY += 20;

            //表格外框
            int intGridHeight = 950;
            // Outer frame runs from y 100 down to 100 + 950 = 1050. The row steps below add up to
            // exactly 950, so the last row is closed by the bottom edge of this frame rather than
            // by its own line.
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle(intLeftX, intPosY, (int)enmRectangleInfo.Width, intGridHeight));

            // Label cell for single-row fields: x 40 to 180, one row (25) high. The same rectangle
            // is moved and resized for every cell below.
            RectangleF rectCell = new RectangleF(40f, intPosY, 140f, intRowStep);
            // One StringFormat that centres text both horizontally and vertically is shared by
            // every cell, so each rectangle's position alone decides where its text lands.
            StringFormat sfCenter = new StringFormat();
            sfCenter.Alignment = StringAlignment.Center;
            sfCenter.LineAlignment = StringAlignment.Center;
            string strText;

            //随访日期
            e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            // Five vertical rulings at x 181, 301, 421, 541 and 661 split the area right of the
            // labels into columns 120 wide; the last column runs to 787. Their bottom,
            // intGridHeight + 100 = 1050, matches the frame bottom because the cursor is 100 here,
            // so these ends must change if the header height changes.
            e.Graphics.DrawLine(m_GridPen, 181, intPosY, 181, intGridHeight + 100);
            e.Graphics.DrawLine(m_GridPen, 301, intPosY, 301, intGridHeight + 100);
            e.Graphics.DrawLine(m_GridPen, 421, intPosY, 421, intGridHeight + 100);
            e.Graphics.DrawLine(m_GridPen, 541, intPosY, 541, intGridHeight + 100);
            e.Graphics.DrawLine(m_GridPen, 661, intPosY, 661, intGridHeight + 100);
            // Value cell from x -60 to 547. Its centre, -60 + 607 / 2 = 243.5, falls inside the
            // first column (181 to 301), so every value and tick drawn with this rectangle lands
            // in that column.
            rectCell.X = -60f;
            rectCell.Width = 607f;
            // The yyyy年MM月dd日 pattern always prints the month and day as two digits.
            e.Graphics.DrawString(objRecord.m_dtrecorddate_dat.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            intPosY += intRowStep;
            // A full-width ruling closes the row. rectCell.Y stays where it is until the next
            // section sets it from the cursor.
            e.Graphics.DrawLine(m_GridPen, intLeftX, intPosY, intRightX, intPosY);

            //失访原因
            rectCell.X = 40f;
            // From here on, each single-row section sets Y to the cursor so that its 25-high cell
            // fills the new row.
            rectCell.Y = intPosY;
            rectCell.Width = 140f;
            e.Graphics.DrawString("失访原因", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            rectCell.X = -60f;
            rectCell.Width = 607f;
            strText = string.Empty;
            // Codes 1 to 5 map to fixed reasons. Any other value, including 0, leaves the cell
            // blank.
            if (objRecord.m_intwithdrawreason_int == 1)
                strText += "死亡";
            else if (objRecord.m_intwithdrawreason_int == 2)
                strText += "迁居";
            else if (objRecord.m_intwithdrawreason_int == 3)
                strText += "拒绝";
            else if (objRecord.m_intwithdrawreason_int == 4)
                strText += "失访原因不明";
            else if (objRecord.m_intwithdrawreason_int == 5)
                strText += "终止";
            e.Graphics.DrawString(strText, m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            intPosY += intRowStep;
            e.Graphics.DrawLine(m_GridPen, intLeftX, intPosY, intRightX, intPosY);

            //暴力
            rectCell.X = 40f;
            rectCell.Y = intPosY;
            rectCell.Width = 140f;
            e.Graphics.DrawString("暴力：0-5级（次）", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            rectCell.X = -60f;
            rectCell.Width = 607f;
            // The free-text count fields may be null; a null is printed as an empty cell, here and
            // in the four rows that follow.
            e.Graphics.DrawString(objRecord.m_strblcs_vchr ?? "", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            intPosY += intRowStep;
            e.Graphics.DrawLine(m_GridPen, intLeftX, intPosY, intRightX, intPosY);

            //肇事
            rectCell.X = 40f;
            rectCell.Y = intPosY;
            rectCell.Width = 140f;
            e.Graphics.DrawString("肇事：（次）", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            rectCell.X = -60f;
            rectCell.Width = 607f;
            e.Graphics.DrawString(objRecord.m_strzscs_vchr ?? "", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            intPosY += intRowStep;
            e.Graphics.DrawLine(m_GridPen, intLeftX, intPosY, intRightX, intPosY);

            //肇祸
            rectCell.X = 40f;
            rectCell.Y = intPosY;
            rectCell.Width = 140f;
            e.Graphics.DrawString("肇祸：（次）", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            rectCell.X = -60f;
            rectCell.Width = 607f;
            e.Graphics.DrawString(objRecord.m_strzhcs_vchr ?? "", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            intPosY += intRowStep;
            e.Graphics.DrawLine(m_GridPen, intLeftX, intPosY, intRightX, intPosY);

            //自杀
            rectCell.X = 40f;
            rectCell.Y = intPosY;
            rectCell.Width = 140f;
            e.Graphics.DrawString("自杀：（次）", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            rectCell.X = -60f;
            rectCell.Width = 607f;
            e.Graphics.DrawString(objRecord.m_strzshacs_vchr ?? "", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            intPosY += intRowStep;
            e.Graphics.DrawLine(m_GridPen, intLeftX, intPosY, intRightX, intPosY);

            //自伤
            rectCell.X = 40f;
            rectCell.Y = intPosY;
            rectCell.Width = 140f;
            e.Graphics.DrawString("自伤：（次）", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            rectCell.X = -60f;
            rectCell.Width = 607f;
            e.Graphics.DrawString(objRecord.m_strzshangcs_vchr ?? "", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            intPosY += intRowStep;
            e.Graphics.DrawLine(m_GridPen, intLeftX, intPosY, intRightX, intPosY);

            //接受治疗方式
            rectCell.X = 35f;
            // Group header is a narrow 40 by 120 cell, placed 5 below the cursor. Its centre,
            // cursor + 65, sits near the middle of the five 25-high option rows (cursor + 62.5).
            // Height 120 is never reset afterwards, which is why later cells use the -47 offset.
            rectCell.Y = intPosY + 5;
            rectCell.Width = 40f;
            rectCell.Height = 120f;
            // The newlines stack the header characters vertically inside the narrow cell.
            e.Graphics.DrawString("接\n受\n治\n疗\n方\n式", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            // Vertical ruling at x 70 runs 25 + 100 = 125, the height of the five option rows, and
            // separates the group header from the option labels.
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, 70, intPosY + intRowStep + 100);

            rectCell.X = 40f;
            // With the cell still 120 high, Y = cursor - 47 puts its centre at cursor + 13, about
            // the middle of the 25-high row. Width 171 from x 40 centres the text at x 125.5,
            // midway between the rulings at 70 and 181.
            rectCell.Y = intPosY - 47;
            rectCell.Width = 171f;
            e.Graphics.DrawString("门诊", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            // The treatment mode is a single code, so only the option whose number matches gets a
            // tick, drawn in the first value column. Codes outside 1 to 5 tick nothing.
            if (objRecord.m_intjszlfs_int == 1)
            {
                rectCell.X = -60f;
                rectCell.Width = 607f;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            }
            intPosY += intRowStep;
            // Inner rulings start at x 70 so they do not cut through the group header.
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, intRightX, intPosY);

            rectCell.X = 40f;
            rectCell.Y = intPosY - 47;
            rectCell.Width = 171f;
            e.Graphics.DrawString("住院", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            if (objRecord.m_intjszlfs_int == 2)
            {
                rectCell.X = -60f;
                rectCell.Width = 607f;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            }
            intPosY += intRowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, intRightX, intPosY);

            rectCell.X = 40f;
            rectCell.Y = intPosY - 47;
            rectCell.Width = 171f;
            e.Graphics.DrawString("社区治疗", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            if (objRecord.m_intjszlfs_int == 3)
            {
                rectCell.X = -60f;
                rectCell.Width = 607f;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            }
            intPosY += intRowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, intRightX, intPosY);

            rectCell.X = 40f;
            rectCell.Y = intPosY - 47;
            rectCell.Width = 171f;
            e.Graphics.DrawString("自购药物", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            if (objRecord.m_intjszlfs_int == 4)
            {
                rectCell.X = -60f;
                rectCell.Width = 607f;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            }
            intPosY += intRowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, intRightX, intPosY);

            rectCell.X = 40f;
            rectCell.Y = intPosY - 47;
            rectCell.Width = 171f;
            e.Graphics.DrawString("未治", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            if (objRecord.m_intjszlfs_int == 5)
            {
                rectCell.X = -60f;
                rectCell.Width = 607f;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            }
            intPosY += intRowStep;
            // The group's last row closes with a full-width line, which also ends the group
            // header's cell.
            e.Graphics.DrawLine(m_GridPen, intLeftX, intPosY, intRightX, intPosY);

            //未治原因
            rectCell.X = 35f;
            rectCell.Y = intPosY + 5;
            rectCell.Width = 40f;
            rectCell.Height = 120f;
            // Same five-row group layout as the treatment mode, with the header at cursor + 5 and
            // a 125-long ruling at x 70.
            e.Graphics.DrawString("未\n治\n原\n因", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, 70, intPosY + intRowStep + 100);

            rectCell.X = 40f;
            rectCell.Y = intPosY - 47;
            rectCell.Width = 171f;
            e.Graphics.DrawString("经济条件不允许", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            // The untreated-reason code ticks at most one of its five options; other values tick
            // none.
            if (objRecord.m_intwzyy_int == 1)
            {
                rectCell.X = -60f;
                rectCell.Width = 607f;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            }
            intPosY += intRowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, intRightX, intPosY);

            rectCell.X = 40f;
            rectCell.Y = intPosY - 47;
            rectCell.Width = 171f;
            e.Graphics.DrawString("觉得病已好", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            if (objRecord.m_intwzyy_int == 2)
            {
                rectCell.X = -60f;
                rectCell.Width = 607f;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            }
            intPosY += intRowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, intRightX, intPosY);

            rectCell.X = 40f;
            rectCell.Y = intPosY - 47;
            rectCell.Width = 171f;
            e.Graphics.DrawString("对治疗无信心", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            if (objRecord.m_intwzyy_int == 3)
            {
                rectCell.X = -60f;
                rectCell.Width = 607f;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            }
            intPosY += intRowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, intRightX, intPosY);

            rectCell.X = 40f;
            rectCell.Y = intPosY - 47;
            rectCell.Width = 171f;
            e.Graphics.DrawString("药物不良反应", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            if (objRecord.m_intwzyy_int == 4)
            {
                rectCell.X = -60f;
                rectCell.Width = 607f;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            }
            intPosY += intRowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, intRightX, intPosY);

            rectCell.X = 40f;
            rectCell.Y = intPosY - 47;
            rectCell.Width = 171f;
            e.Graphics.DrawString("其它", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            if (objRecord.m_intwzyy_int == 5)
            {
                rectCell.X = -60f;
                rectCell.Width = 607f;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            }
            intPosY += intRowStep;
            e.Graphics.DrawLine(m_GridPen, intLeftX, intPosY, intRightX, intPosY);

            //依从性
            rectCell.X = 40f;
            // Single-row label in a cell that is still 120 high: Y = cursor - 47 again centres it
            // at cursor + 13. Width 140 centres it at x 110, between the frame at 40 and the
            // ruling at 181.
            rectCell.Y = intPosY - 47;
            rectCell.Width = 140f;
            e.Graphics.DrawString("依从性:(好/中/差)", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            rectCell.X = -60f;
            rectCell.Width = 607f;
            strText = string.Empty;
            // Compliance codes 1, 2 and 3 print good, medium and poor; other values leave the cell
            // blank.
            if (objRecord.m_intcompliance_int == 1)
                strText += "好";
            else if (objRecord.m_intcompliance_int == 2)
                strText += "中";
            else if (objRecord.m_intcompliance_int == 3)
                strText += "差";
            e.Graphics.DrawString(strText, m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            intPosY += intRowStep;
            e.Graphics.DrawLine(m_GridPen, intLeftX, intPosY, intRightX, intPosY);

            //服药方式
            rectCell.X = 35f;
            // Six option rows follow, 150 high in all. The header cell starts 18 below the cursor
            // and so centres at cursor + 78, near the middle of the group at cursor + 75.
            rectCell.Y = intPosY + 18;
            rectCell.Width = 40f;
            rectCell.Height = 120f;
            e.Graphics.DrawString("服\n药\n方\n式", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            // Ruling length 25 + 125 = 150 matches the six option rows.
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, 70, intPosY + intRowStep + 125);

            rectCell.X = 40f;
            rectCell.Y = intPosY - 47;
            rectCell.Width = 171f;
            e.Graphics.DrawString("自行服药", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            // The medication-mode code ticks at most one of six options, codes 1 to 6.
            if (objRecord.m_intfyfs_int == 1)
            {
                rectCell.X = -60f;
                rectCell.Width = 607f;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            }
            intPosY += intRowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, intRightX, intPosY);

            rectCell.X = 40f;
            rectCell.Y = intPosY - 47;
            rectCell.Width = 171f;
            e.Graphics.DrawString("他人给药自己服", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            if (objRecord.m_intfyfs_int == 2)
            {
                rectCell.X = -60f;
                rectCell.Width = 607f;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            }
            intPosY += intRowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, intRightX, intPosY);

            rectCell.X = 40f;
            rectCell.Y = intPosY - 47;
            rectCell.Width = 171f;
            e.Graphics.DrawString("强制给药", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            if (objRecord.m_intfyfs_int == 3)
            {
                rectCell.X = -60f;
                rectCell.Width = 607f;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            }
            intPosY += intRowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, intRightX, intPosY);

            rectCell.X = 40f;
            rectCell.Y = intPosY - 47;
            rectCell.Width = 171f;
            e.Graphics.DrawString("暗中投放", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            if (objRecord.m_intfyfs_int == 4)
            {
                rectCell.X = -60f;
                rectCell.Width = 607f;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            }
            intPosY += intRowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, intRightX, intPosY);

            rectCell.X = 40f;
            rectCell.Y = intPosY - 47;
            rectCell.Width = 171f;
            e.Graphics.DrawString("注射给药", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            if (objRecord.m_intfyfs_int == 5)
            {
                rectCell.X = -60f;
                rectCell.Width = 607f;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            }
            intPosY += intRowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, intRightX, intPosY);

            rectCell.X = 40f;
            rectCell.Y = intPosY - 47;
            rectCell.Width = 171f;
            e.Graphics.DrawString("多途径", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            if (objRecord.m_intfyfs_int == 6)
            {
                rectCell.X = -60f;
                rectCell.Width = 607f;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            }
            intPosY += intRowStep;
            e.Graphics.DrawLine(m_GridPen, intLeftX, intPosY, intRightX, intPosY);

            //服药
            rectCell.X = 35f;
            // Three option rows, 75 high in all. The cell starts 20 above the cursor, so its
            // centre, cursor + 40, is close to the middle at cursor + 37.5. The ruling below is 25
            // + 50 = 75 long.
            rectCell.Y = intPosY - 20;
            rectCell.Width = 40f;
            rectCell.Height = 120f;
            e.Graphics.DrawString("服\n药", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, 70, intPosY + intRowStep + 50);

            rectCell.X = 40f;
            rectCell.Y = intPosY - 47;
            rectCell.Width = 171f;
            e.Graphics.DrawString("连续", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            // The medication code ticks one of continuous, intermittent or not taken; other values
            // tick nothing.
            if (objRecord.m_intfy_int == 1)
            {
                rectCell.X = -60f;
                rectCell.Width = 607f;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            }
            intPosY += intRowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, intRightX, intPosY);

            rectCell.X = 40f;
            rectCell.Y = intPosY - 47;
            rectCell.Width = 171f;
            e.Graphics.DrawString("间断", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            if (objRecord.m_intfy_int == 2)
            {
                rectCell.X = -60f;
                rectCell.Width = 607f;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            }
            intPosY += intRowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, intRightX, intPosY);

            rectCell.X = 40f;
            rectCell.Y = intPosY - 47;
            rectCell.Width = 171f;
            e.Graphics.DrawString("未服", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            if (objRecord.m_intfy_int == 3)
            {
                rectCell.X = -60f;
                rectCell.Width = 607f;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            }
            intPosY += intRowStep;
            e.Graphics.DrawLine(m_GridPen, intLeftX, intPosY, intRightX, intPosY);

            //不良反应
            rectCell.X = 40f;
            rectCell.Y = intPosY - 47;
            rectCell.Width = 140f;
            e.Graphics.DrawString("不良反应", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            rectCell.X = -60f;
            rectCell.Width = 607f;
            strText = string.Empty;
            // Code 1 prints the text for none. Code 2 prints the free-text reaction when it is
            // non-empty, and the text for present otherwise. Any other code leaves the cell empty.
            if (objRecord.m_intywblfy_int == 1)
            {
                strText += "无";
                e.Graphics.DrawString(strText, m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            }
            else if (objRecord.m_intywblfy_int == 2)
            {
                strText += "有";
                if (!string.IsNullOrEmpty(objRecord.m_strywblfyy_vchr))
                    e.Graphics.DrawString(objRecord.m_strywblfyy_vchr, m_fotContentFont, m_slbBrush, rectCell, sfCenter);
                else
                    e.Graphics.DrawString(strText, m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            }
            intPosY += intRowStep;
            e.Graphics.DrawLine(m_GridPen, intLeftX, intPosY, intRightX, intPosY);

            //病情变化
            rectCell.X = 35f;
            // Four condition rows, 100 high in all. Y = cursor - 8 centres the header at cursor +
            // 52, near the middle at cursor + 50, and the ruling is 25 + 75 = 100 long.
            rectCell.Y = intPosY - 8;
            rectCell.Width = 40f;
            rectCell.Height = 120f;
            e.Graphics.DrawString("病\n情\n变\n化", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, 70, intPosY + intRowStep + 75);

            rectCell.X = 40f;
            rectCell.Y = intPosY - 47;
            rectCell.Width = 171f;
            e.Graphics.DrawString("恶化", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            // The condition code ticks at most one of four rows, codes 1 to 4.
            if (objRecord.m_intbqbh_int == 1)
            {
                rectCell.X = -60f;
                rectCell.Width = 607f;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            }
            intPosY += intRowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, intRightX, intPosY);

            rectCell.X = 40f;
            rectCell.Y = intPosY - 47;
            rectCell.Width = 171f;
            e.Graphics.DrawString("严重无变化", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            if (objRecord.m_intbqbh_int == 2)
            {
                rectCell.X = -60f;
                rectCell.Width = 607f;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            }
            intPosY += intRowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, intRightX, intPosY);

            rectCell.X = 40f;
            rectCell.Y = intPosY - 47;
            rectCell.Width = 171f;
            e.Graphics.DrawString("稳定无变化", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            if (objRecord.m_intbqbh_int == 3)
            {
                rectCell.X = -60f;
                rectCell.Width = 607f;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            }
            intPosY += intRowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, intRightX, intPosY);

            rectCell.X = 40f;
            rectCell.Y = intPosY - 47;
            rectCell.Width = 171f;
            e.Graphics.DrawString("好转", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            if (objRecord.m_intbqbh_int == 4)
            {
                rectCell.X = -60f;
                rectCell.Width = 607f;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            }
            intPosY += intRowStep;
            e.Graphics.DrawLine(m_GridPen, intLeftX, intPosY, intRightX, intPosY);

            //治疗药物
            rectCell.X = 35f;
            // The treatment-drug block spans 125 units with no inner rulings. The header cell
            // centres at cursor + 65. The drug text, in a 120-high cell from x 40 to 211, centres
            // at x 125.5 and cursor + 60.
            rectCell.Y = intPosY + 5;
            rectCell.Width = 40f;
            rectCell.Height = 120f;
            e.Graphics.DrawString("治\n疗\n药\n物", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, 70, intPosY + intRowStep + 100);
            rectCell.X = 40f;
            rectCell.Y = intPosY;
            rectCell.Width = 171f;
            e.Graphics.DrawString(objRecord.m_strtreatdrug_vchr ?? "", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            // Moves past the whole block in one step, taking the cursor from 900 to 1025.
            intPosY += 125;
            e.Graphics.DrawLine(m_GridPen, intLeftX, intPosY, intRightX, intPosY);

            //随访医生签名
            rectCell.X = 40f;
            // The signature row runs from 1025 to 1050. No closing line is drawn for it, because
            // the frame's bottom edge at 1050 ends it.
            rectCell.Y = intPosY - 47;
            rectCell.Width = 140f;
            e.Graphics.DrawString("随访医生签名", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
            rectCell.X = -60f;
            rectCell.Width = 607f;
            // Like the other values, the doctor name is centred in the first value column and left
            // blank when null.
            e.Graphics.DrawString(objRecord.m_strdoctorname_vchr ?? "", m_fotContentFont, m_slbBrush, rectCell, sfCenter);
        }
        #endregion

        #region 内嵌类
        /// <summary>
        /// 打印内容包
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            // 是实际打印工具
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintLineTool;
            // 打印的标题
            private string m_strTitle;
            //打印标题的X位置
            private int m_intTitlePosX;
            //打印内容的X位置
            private int m_intContentPosX;
            //打印内容的宽度
            private int m_intContentWidth;
            //打印行内容是否另起一行
            private int m_intContentAtNextLine = 1;
            //是否是首次打印
            private bool m_blnIsFirstPrint = true;

            /// <summary>
            /// Prints a titled block of text across successive calls to m_mthPrintNextLine, one
            /// line per call, while the caller keeps the shared y position. The title, positions,
            /// width and next-line flag come from the m_ObjPrintLineInfo setter. m_blnIsFirstPrint
            /// makes the title print once per pass, and m_mthReset starts a new pass.
            /// </summary>
            public clsPrintContent()
            {
                // The line tool uses SimSun 10.5 in black, the same face and size as the page's
                // content font.
                m_objPrintLineTool = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// Each call advances p_intPosY by the space it used. Example with the flag at 1, two
            /// text lines and a start of y 200: call one draws the title at 200, moves to 225,
            /// prints line one at 225 and returns 250 with more lines left. Call two prints line
            /// two at 250, returns 275 and clears m_blnHaveMoreLine.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                //是第一次打印，则先打印标题内容
                if (m_blnIsFirstPrint)
                {
                    Font fotTempFont = new Font("SimSun", 10.5f, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, fotTempFont, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;
                    // A flag of 1 puts the content on the row below the title. Any other value
                    // lets the first line share the title's row, at m_intContentPosX.
                    if (m_intContentAtNextLine == 1)
                        p_intPosY += (int)jalmeDor.CommunitySystem.clsMentalIllVisitRecordPrintTool_LJ.enmRectangleInfo.RowStep;
                    // With no text at all, the title still takes up a full row of space.
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY += (int)jalmeDor.CommunitySystem.clsMentalIllVisitRecordPrintTool_LJ.enmRectangleInfo.RowStep;
                }
                // 打印内容
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY += (int)jalmeDor.CommunitySystem.clsMentalIllVisitRecordPrintTool_LJ.enmRectangleInfo.RowStep;
                }
                // Sets the inherited m_blnHaveMoreLine from whether the line tool still holds text
                // after this call.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    m_blnHaveMoreLine = false;
                    // Blocks whose title contains 危险因素控制 get one extra row of space after their
                    // last line.
                    if (m_strTitle.Contains("危险因素控制"))
                        p_intPosY += (int)jalmeDor.CommunitySystem.clsMentalIllVisitRecordPrintTool_LJ.enmRectangleInfo.RowStep;
                }
            }

            /// <summary>
            /// Puts both flags back to their starting values and rewinds the line tool, so the next
            /// pass prints the title and all lines again from the first.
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
                    // Returns the inherited m_objPrintLineInfo field.
                    return m_objPrintLineInfo;
                }
                set
                {
                    // A null value is ignored and leaves the earlier settings in place.
                    if (value != null)
                    {
                        // Expects an object array of at least six items: [0] text, [1] title, [2]
                        // title x, [3] content x, [4] content width, [5] next-line flag. A
                        // non-array throws InvalidCastException, a shorter array throws
                        // IndexOutOfRangeException, and a non-numeric item throws FormatException
                        // from int.Parse.
                        object[] objTemp = (object[])value;
                        m_strTitle = objTemp[1].ToString();
                        m_intTitlePosX = int.Parse(objTemp[2].ToString());
                        m_intContentPosX = int.Parse(objTemp[3].ToString());
                        m_intContentWidth = int.Parse(objTemp[4].ToString());
                        m_intContentAtNextLine = int.Parse(objTemp[5].ToString());
                        // The text is loaded into the line tool last, after the layout values it
                        // will be printed with have been stored.
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(objTemp[0].ToString(),"");
                    }
                }
            }
        }
        #endregion
    }
}
