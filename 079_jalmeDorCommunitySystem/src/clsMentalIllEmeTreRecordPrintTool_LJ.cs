/*
 * Prints one page of a grid form recording a severe mental illness patient's special situation and
 * emergency handling, using System.Drawing.Printing. The tool's methods expect an order:
 * m_mthInitPrintTool creates the fonts, pen and brush; one of the m_mthSetPrintInfo overloads
 * supplies the resident, the record and, in one overload, a drug list; each PrintPage event is
 * passed to m_mthPrintPage; and m_mthDisposePrintTools releases the drawing objects.
 * m_mthPrintPage cancels the job when no record is set, and otherwise m_mthPrintPageSub draws
 * everything in one pass. That pass draws the title, the name and code line, the table borders and
 * the field values from top to bottom, moving a y cursor down in 25-unit rows and ticking option
 * boxes from the record's integer codes. The nested clsPrintContent prints a titled block of
 * wrapped text one line per call and reports whether more lines remain.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Control;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 重性精神疾病患者特别情况和应急处置记录表打印工具
    /// </summary>
    public class clsMentalIllEmeTreRecordPrintTool_LJ : infPrintTool
    {
        #region 字段

        //字体
        Font m_fotTitleFont;
        Font m_fotSubTitleFont;
        Font m_fotContentFont;
        /// <summary>
        /// The grid pen and the single black brush are shared by every line and string on the page;
        /// like the fonts, they stay null until m_mthInitPrintTool runs.
        /// </summary>
        Pen m_GridPen;
        SolidBrush m_slbBrush;

        //当前个人信息
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        //打印用的重性精神疾病患者特别情况和应急处置记录表
        clsMentalIllEmergencyTreatmentRecordLJ_VO m_objMentalIllEmeTreRecordLJ_VO = null;
        //药物列表
        List<clsMentalIllEmeTreRecordLJ_Drug_VO> m_ListDrugRecord = null;

        #endregion

        #region 表格位置列举

        /// <summary>
        /// 纸张区域定义
        /// </summary>
        public enum enmRectangleInfo
        {
            /// <summary>
            /// 纸张区域上边
            /// </summary>
            TopY = 30,
            /// <summary>
            /// 纸张区域下边
            /// </summary>
            BottomY = 1090,
            /// <summary>
            /// 纸张区域左边
            /// </summary>
            LeftX = 40,
            /// <summary>
            /// 纸张区域右边
            /// </summary>
            RightX = 787,
            /// <summary>
            /// 表格每行高度
            /// </summary>
            RowStep = 25,
            /// <summary>
            /// 表单宽度
            /// </summary>
            Width = 747,
            /// <summary>
            /// 表单高度
            /// </summary>
            Height = 1010,
        }

        #endregion

        #region infPrinTool

        /// <summary>
        /// 初始化加载项
        /// </summary>
        /// <param name="p_objArg">初始化打印工具参数</param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // Each call creates a new set of objects, and m_mthDisposePrintTools releases the
            // current set. SimSun at 15, 12 and 10.5 points is used for the title, for the name
            // and code line plus the special-situation heading, and for all cell text.
            m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);//标题
            m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);//小标题
            m_fotContentFont = new Font("SimSun", 10.5f);//正文
            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
        }

        /// <summary>
        /// 设置页面信息
        /// </summary>
        /// <param name="p_objCurrentPatient">居民信息</param>
        /// <param name="p_objCurrentRecordContent">当前记录VO null为创建新记录</param>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            // This overload leaves m_ListDrugRecord as it was, so a drug list from an earlier call
            // still prints. The inhabitant must not be null, because the page header reads its
            // name and code without a check.
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            // The cast lets null through, and m_mthPrintPage then cancels the page; any other
            // object type throws InvalidCastException here.
            m_objMentalIllEmeTreRecordLJ_VO = (clsMentalIllEmergencyTreatmentRecordLJ_VO)p_objCurrentRecordContent;
        }

        /// <summary>
        /// 设置页面信息
        /// </summary>
        /// <param name="p_objCurrentPatient">当前个人信息</param>
        /// <param name="p_objMentalIllEmeTreRecordLJ_VO">重性精神疾病患者特别情况和应急处置记录表</param>
        /// <param name="p_ListDrugRecord">重性精神疾病患者特别情况和应急处置记录表药物记录列表</param>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient,
            clsMentalIllEmergencyTreatmentRecordLJ_VO p_objMentalIllEmeTreRecordLJ_VO,
            List<clsMentalIllEmeTreRecordLJ_Drug_VO> p_ListDrugRecord)
        {
            // Sets all three inputs at once. A null drug list is allowed and leaves the drug cell
            // empty; a null record makes m_mthPrintPage cancel printing.
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objMentalIllEmeTreRecordLJ_VO = p_objMentalIllEmeTreRecordLJ_VO;
            m_ListDrugRecord = p_ListDrugRecord;
        }


        /// <summary>
        /// 设置打印页面内容
        /// </summary>
        /// <param name="p_objContent">记录值</param>
        public void m_mthSetPrintContent(object p_objContent)
        { 
        }

        /// <summary>
        /// 初始化打印内容
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // This only shows a warning box; it neither throws nor stops printing, so the null
            // check in m_mthPrintPage is what actually prevents drawing without a record.
            if (m_objMentalIllEmeTreRecordLJ_VO == null)
            {
                MessageBox.Show("重性精神疾病患者特别情况和应急处置记录表信息尚未初始化。", "提示", MessageBoxButtons.OK);
            }   
        }

        /// <summary>
        /// 获取打印信息值
        /// </summary>
        /// <returns>打印信息对象,空为无修改</returns>
        public object m_objGetPrintInfo()
        {
            // Always returns null; printing only reads the record and never changes it.
            return null;
        }

        /// <summary>
        /// 销毁打印工具
        /// </summary>
        /// <param name="p_objArg">销毁打印工具参数</param>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // m_mthInitPrintTool must have run first, or the first Dispose call throws
            // NullReferenceException. The fields are not reset to null, so these objects must not
            // be drawn with after this call.
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        /// <summary>
        /// 启动打印
        /// </summary>
        /// <param name="p_objPrintArg">开始打印参数</param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
        }

        /// <summary>
        /// 打印页面
        /// </summary>
        /// <param name="p_objPrintArg">打印页面参数</param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be the PrintPageEventArgs of the PrintPage event, or the cast
            // throws. HasMorePages is never set, so at most one page prints.
            PrintPageEventArgs objPageArg = (PrintPageEventArgs)p_objPrintArg;
            // Setting Cancel stops the whole print job rather than producing a blank page, so a
            // missing record means no output at all.
            if (m_objMentalIllEmeTreRecordLJ_VO == null)
            {
                objPageArg.Cancel = true;
                return;
            }
            // The whole page is drawn by this single call on the event's Graphics.
            m_mthPrintPageSub(objPageArg);
        }

        /// <summary>
        /// 结束页面
        /// </summary>
        /// <param name="p_objPrintArg">结束打印参数</param>
        public void m_mthEndPrint(object p_objPrintArg)
        {
        }
        #endregion

        #region 打印功能实现

        /// <summary>
        /// Draws the whole form from top to bottom. intHeight is a y cursor that starts at TopY,
        /// jumps to fixed header and table positions, and then grows by RowStep (25) for each row.
        /// rtArea is one layout rectangle reused for every string. Its X, Y, Width and Height keep
        /// their values between DrawString calls, so each string lands where the latest assignments
        /// left it, and changing one assignment can move every later string that relies on it.
        /// </summary>
        private void m_mthPrintPageSub(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Starts at 30, so the title sits at the top of the printable band.
            int intHeight = (int)enmRectangleInfo.TopY;

            //打印标题
            SizeF szfSize = e.Graphics.MeasureString("重性精神疾病患者特别情况和应急处置记录表", this.m_fotTitleFont);
            // Centers the title over the table, because 40 + 373 is about the midpoint of the
            // 747-wide table that starts at LeftX 40. For a title measured 400 wide, the offset is
            // 173 and the text runs from x 213 to 613, centered on 413.
            int intOffset = (int)(373 - szfSize.Width / 2);
            e.Graphics.DrawString("重性精神疾病患者特别情况和应急处置记录表", this.m_fotTitleFont, this.m_slbBrush, 40 + intOffset, intHeight);
            // The name and code line and the table start at fixed y positions (80 and 100),
            // whatever height the title measured.
            intHeight = 80;

            // A null name or code string prints only its caption, because concatenating null adds
            // nothing.
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR,
                m_fotSubTitleFont, this.m_slbBrush, 60, intHeight);
            // The code text is measured first so it can be right-aligned: its left edge is RightX
            // minus its width minus 20, so it ends 20 units inside the table's right border.
            SizeF szfCoding = e.Graphics.MeasureString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont);
            e.Graphics.DrawString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR,
                m_fotSubTitleFont, this.m_slbBrush, (int)enmRectangleInfo.RightX - szfCoding.Width - 20, intHeight);
            // The table top is at 100. Most later y values come from it through intHeight; the
            // exceptions are a few absolute positions noted below.
            intHeight = 100;

            #region 绘制表格

            // The outer border is 747 wide from x 40 and 1010 - 60 = 950 tall from y 100, so its
            // bottom edge is at 1050; all inner lines are drawn over it.
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle((int)enmRectangleInfo.LeftX,
                intHeight, (int)enmRectangleInfo.Width, (int)enmRectangleInfo.Height - 60));

            // The initial 140 x 25 size matters little, because Height becomes 120 before any
            // table text is drawn.
            RectangleF rtArea = new RectangleF();
            rtArea.X = (int)enmRectangleInfo.LeftX;
            rtArea.Y = intHeight;
            rtArea.Width = 140;
            rtArea.Height = 25;
            // Most cells use text centered both ways. Only the free-text drug block and the
            // special-situation note switch to Near, and the drug block switches back afterwards.
            StringFormat sftFormat = new StringFormat();
            sftFormat.Alignment = StringAlignment.Center;
            sftFormat.LineAlignment = StringAlignment.Center;
            #region 第一张 表1
            // txt later collects the drug lines.
            string txt = null;

            #region 第一部分 ——内容：总体评估；

            // Vertical section labels put one character per line using \n, and a 40 x 120 box
            // centers them in the narrow left column.
            sftFormat.Alignment = StringAlignment.Center;
            sftFormat.LineAlignment = StringAlignment.Center;
            rtArea.X = (int)enmRectangleInfo.LeftX - 5;
            rtArea.Y = intHeight + 30;
            rtArea.Width = 40;
            rtArea.Height = 120;
            e.Graphics.DrawString("总\n体\n评\n估", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            // The left column divider is at x 70. It runs from the table top at 100 down to 100 +
            // 25 + 500 = 625, which covers both the assessment section and the handling-method
            // section.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 30, intHeight,
                (int)enmRectangleInfo.LeftX + 30, intHeight + (int)enmRectangleInfo.RowStep + 25 * 20);

            rtArea.X = (int)enmRectangleInfo.LeftX;
            // Row labels use Y = row top - 47 with Height 120, which puts the center at row top +
            // 13, near the middle of a 25-unit row. Here the row top is 100, so the box spans 53
            // to 173 and the text centers at 113.
            rtArea.Y = intHeight - 20 - 27;
            rtArea.Width = 171;
            e.Graphics.DrawString("精神障碍诊断", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            // The short separators at x 232, 429 and 627 span only this first row; later rows
            // reuse the same x positions as column boundaries.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 192, intHeight,
                (int)enmRectangleInfo.LeftX + 192, intHeight + (int)enmRectangleInfo.RowStep);

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 389, intHeight,
                (int)enmRectangleInfo.LeftX + 389, intHeight + (int)enmRectangleInfo.RowStep);

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 587, intHeight,
                (int)enmRectangleInfo.LeftX + 587, intHeight + (int)enmRectangleInfo.RowStep);

            //内容
            rtArea.X = 200;
            rtArea.Width = 250;
            e.Graphics.DrawString(m_objMentalIllEmeTreRecordLJ_VO.m_strjszazd_vchr,
                m_fotContentFont, m_slbBrush, rtArea, sftFormat);

            // Width is still 250 from the diagnosis, so this label centers at 526 + 125 = 651.
            rtArea.X = (int)enmRectangleInfo.LeftX + 486;
            e.Graphics.DrawString("日期:", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            rtArea.X = (int)enmRectangleInfo.LeftX + 615;
            rtArea.Width = 140;
            // The characters 年, 月 and 日 in the format string are not format specifiers, so they
            // print literally after the four-digit year, two-digit month and two-digit day.
            e.Graphics.DrawString(m_objMentalIllEmeTreRecordLJ_VO.m_dtdate_dat.ToString("yyyy年MM月dd日"),
                m_fotContentFont, m_slbBrush, rtArea, sftFormat);

            // Row lines in this section start at x 70, not 40, so they stop at the column holding
            // the vertical section label instead of crossing it.
            intHeight += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intHeight, (int)enmRectangleInfo.RightX,
                intHeight);

            rtArea.X = (int)enmRectangleInfo.LeftX + 25;
            // Uses the same Y = row top - 47 rule as the first row, with row top 125 this time.
            rtArea.Y = intHeight - 20 - 27;
            rtArea.Width = 200;
            e.Graphics.DrawString("目前是否有肇事肇祸倾向?", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 587, intHeight,
                (int)enmRectangleInfo.LeftX + 587, intHeight + (int)enmRectangleInfo.RowStep);
            // A value of 1 prints 否 and 2 prints 是, centered at 605 + 100 = 705; any other value,
            // including 0, leaves the cell blank. The later yes/no rows use the same coding, 1 for
            // no and 2 for yes.
            if (m_objMentalIllEmeTreRecordLJ_VO.m_intzszhqx_int == 1)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 565;
                e.Graphics.DrawString("否", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }
            if (m_objMentalIllEmeTreRecordLJ_VO.m_intzszhqx_int == 2)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 565;
                e.Graphics.DrawString("是", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }

            // intHeight becomes 150 here, then 175 and 200 at the next two steps.
            intHeight += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intHeight, (int)enmRectangleInfo.RightX,
                intHeight);


            rtArea.X = (int)enmRectangleInfo.LeftX + 30;
            rtArea.Y = intHeight - 20 - 27;
            rtArea.Width = 280;
            e.Graphics.DrawString("如有，应急处置前肇事肇祸危险度分级?", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 389, intHeight,
                (int)enmRectangleInfo.LeftX + 389, intHeight + (int)enmRectangleInfo.RowStep);
            // The five boxes for grades 1 to 5 are a single string centered in a 280-wide box from
            // x 470; each tick is drawn over it in a separate call.
            rtArea.X = (int)enmRectangleInfo.LeftX + 430;
            e.Graphics.DrawString("□1    □2    □3    □4    □5",
                m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            // Values 1 to 5 tick the boxes from left to right. X steps by 51, so with Width 280
            // the tick centers are 503, 554, 605, 656 and 707; value 3, for example, sets X to 465
            // and centers the tick at 605. Any other value ticks nothing.
            if (m_objMentalIllEmeTreRecordLJ_VO.m_intwxdfj_int == 1)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 323;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }
            else if (m_objMentalIllEmeTreRecordLJ_VO.m_intwxdfj_int == 2)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 374;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }
            else if (m_objMentalIllEmeTreRecordLJ_VO.m_intwxdfj_int == 3)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 425;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }
            else if (m_objMentalIllEmeTreRecordLJ_VO.m_intwxdfj_int == 4)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 476;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }
            else if (m_objMentalIllEmeTreRecordLJ_VO.m_intwxdfj_int == 5)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 527;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }

            intHeight += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intHeight, (int)enmRectangleInfo.RightX,
                intHeight);

            rtArea.X = (int)enmRectangleInfo.LeftX + 34;
            rtArea.Y = intHeight - 20 - 27;
            rtArea.Width = 300;
            e.Graphics.DrawString("目前是否有需要紧急处置的严重药物副作用?", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 587, intHeight,
                (int)enmRectangleInfo.LeftX + 587, intHeight + (int)enmRectangleInfo.RowStep);
            // Uses the same 1 for no and 2 for yes coding. X 555 with Width 300 puts the answer at
            // 705, the same center as the previous yes/no row.
            if (m_objMentalIllEmeTreRecordLJ_VO.m_intyzywfzy_int == 1)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 515;
                e.Graphics.DrawString("否", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }
            if (m_objMentalIllEmeTreRecordLJ_VO.m_intyzywfzy_int == 2)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 515;
                e.Graphics.DrawString("是", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }

            intHeight += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intHeight, (int)enmRectangleInfo.RightX,
                intHeight);

            rtArea.X = (int)enmRectangleInfo.LeftX + 27;
            // This label covers two rows (200 to 250), so it is lifted by 33 instead of 47. With
            // Height 120 its center is 200 - 33 + 60 = 227, near the middle of the merged cell.
            rtArea.Y = intHeight - 20 - 13;
            rtArea.Width = 250;
            e.Graphics.DrawString("如有，需处理的药物副作用表现为",
                m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            // The separators at 429 and 627 run two rows deep (RowStep + 25) to frame four
            // side-effect options laid out in a 2 x 2 grid.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 389, intHeight,
                (int)enmRectangleInfo.LeftX + 389, intHeight + (int)enmRectangleInfo.RowStep + 25);
            rtArea.X = (int)enmRectangleInfo.LeftX + 352;
            rtArea.Y = intHeight - 20 - 27;
            e.Graphics.DrawString("□锥体外系反应", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 587, intHeight,
                (int)enmRectangleInfo.LeftX + 587, intHeight + (int)enmRectangleInfo.RowStep + 25);
            rtArea.X = (int)enmRectangleInfo.LeftX + 534;
            e.Graphics.DrawString("□恶性综合症", m_fotContentFont, m_slbBrush, rtArea, sftFormat);

            // This middle line runs only from x 429 to the right border, so the two-row question
            // cell on the left stays whole.
            intHeight += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 389, intHeight,
                (int)enmRectangleInfo.RightX, intHeight);
            rtArea.X = (int)enmRectangleInfo.LeftX + 352;
            rtArea.Y = intHeight - 20 - 27;
            e.Graphics.DrawString("□体位性低血压", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            rtArea.X = (int)enmRectangleInfo.LeftX + 542;
            e.Graphics.DrawString("□药物过量中毒", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            // Ticks follow the 2 x 2 grid. Values 1 and 2 mark the upper row (Y forced to 153,
            // center 213), and values 3 and 4 mark the lower row (Y left at 178, center 238). Odd
            // values use the left option at X 346 and even values the right option at X 536. Y 153
            // is absolute and does not follow intHeight.
            if (m_objMentalIllEmeTreRecordLJ_VO.m_intywfzybx_int == 1)
            {
                rtArea.Y = 153;
                rtArea.X = (int)enmRectangleInfo.LeftX + 306;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }
            else if (m_objMentalIllEmeTreRecordLJ_VO.m_intywfzybx_int == 2)
            {
                rtArea.Y = 153;
                rtArea.X = (int)enmRectangleInfo.LeftX + 496;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }
            else if (m_objMentalIllEmeTreRecordLJ_VO.m_intywfzybx_int == 3)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 306;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }
            else if (m_objMentalIllEmeTreRecordLJ_VO.m_intywfzybx_int == 4)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 496;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }

            // intHeight is 250 for the proposer row, the last row of the assessment section.
            intHeight += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intHeight, (int)enmRectangleInfo.RightX,
                intHeight);

            // Width is still 250 from the side-effect label, so this question centers at 21 + 125
            // = 146.
            rtArea.X = (int)enmRectangleInfo.LeftX - 19;
            rtArea.Y = intHeight - 20 - 27;
            e.Graphics.DrawString("应急处置由谁提出?",
                m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 192, intHeight,
                (int)enmRectangleInfo.LeftX + 192, intHeight + (int)enmRectangleInfo.RowStep);
            rtArea.X = (int)enmRectangleInfo.LeftX + 210;
            rtArea.Width = 270;
            e.Graphics.DrawString("□家属、□警察、□社区医生、□其他:",
                m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            // Values 1 to 4 tick 家属, 警察, 社区医生 and 其他 from left to right, with centers at X + 135
            // (Width 270): 260, 323, 383 and 471. Only value 4 also prints the free-text proposer,
            // centered at 555 after the 其他: box.
            if (m_objMentalIllEmeTreRecordLJ_VO.m_intyjcztcz_int == 1)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 85;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }
            else if (m_objMentalIllEmeTreRecordLJ_VO.m_intyjcztcz_int == 2)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 148;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }
            else if (m_objMentalIllEmeTreRecordLJ_VO.m_intyjcztcz_int == 3)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 208;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }
            else if (m_objMentalIllEmeTreRecordLJ_VO.m_intyjcztcz_int == 4)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 296;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
                rtArea.X = (int)enmRectangleInfo.LeftX + 380;
                e.Graphics.DrawString(m_objMentalIllEmeTreRecordLJ_VO.m_stryjcztczqt_vchr, m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }

            // A full-width line from x 40 closes the assessment section with intHeight at 275.
            intHeight += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intHeight,
                (int)enmRectangleInfo.RightX, intHeight);

            #endregion

            #region 第二部分 ——内容：应急处置方式；

            // Resets the format to centered so this section does not depend on the state left by
            // the section above.
            sftFormat.Alignment = StringAlignment.Center;
            sftFormat.LineAlignment = StringAlignment.Center;
            rtArea.X = (int)enmRectangleInfo.LeftX - 5;
            // This section label is placed from its own top rather than with the row-label rule: Y
            // = 275 + 102 with Height 120 centers it near y 437, roughly mid-way down the section
            // that runs from 275 to 625.
            rtArea.Y = intHeight + 102;
            rtArea.Width = 40;
            rtArea.Height = 120;
            e.Graphics.DrawString("应\n急\n处\n置\n方\n式", m_fotContentFont, m_slbBrush, rtArea, sftFormat);

            // This sub-label centers around (100, 327) in the 70 to 130 column, beside its four
            // rows from 275 to 375.
            rtArea.X = (int)enmRectangleInfo.LeftX + 40;
            rtArea.Y = intHeight - 8;
            rtArea.Width = 40;
            rtArea.Height = 120;
            e.Graphics.DrawString("非\n药\n物\n干\n预", m_fotContentFont, m_slbBrush, rtArea, sftFormat);

            // The divider at x 130 runs from 275 to 275 + 425 = 700. That takes it past this
            // section into the post-handling rows, where it bounds their label strip.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 90, intHeight,
                (int)enmRectangleInfo.LeftX + 90, intHeight + (int)enmRectangleInfo.RowStep + 400);
            rtArea.X = (int)enmRectangleInfo.LeftX + 60;
            rtArea.Y = intHeight - 20 - 27;
            rtArea.Width = 140;
            e.Graphics.DrawString("语言支持", m_fotContentFont, this.m_slbBrush, rtArea, sftFormat);
            
            // The yes/no rows share two separators. The one at 429 runs four rows, to 375, so the
            // free-text row also splits there. The one at 627 runs three rows, to 350, so the
            // free-text row has no split at 627.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 389, intHeight,
                (int)enmRectangleInfo.LeftX + 389, intHeight + (int)enmRectangleInfo.RowStep + 75);
            rtArea.X = (int)enmRectangleInfo.LeftX + 413;
            e.Graphics.DrawString("□是", m_fotContentFont, m_slbBrush, rtArea, sftFormat);

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 587, intHeight,
                (int)enmRectangleInfo.LeftX + 587, intHeight + (int)enmRectangleInfo.RowStep + 50);
            rtArea.X = (int)enmRectangleInfo.LeftX + 598;
            e.Graphics.DrawString("□否", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            // 2 ticks the 是 box and 1 ticks the 否 box. The tick X values (404 and 589) sit 9 units
            // left of the box text X values (413 and 598), so with the shared Width 140 the tick
            // moves toward the leading □.
            if (m_objMentalIllEmeTreRecordLJ_VO.m_intlanguagesupport_int == 2)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 404;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }
            else if (m_objMentalIllEmeTreRecordLJ_VO.m_intlanguagesupport_int == 1)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 589;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }

            // Lines inside this section start at x 130, which keeps the 非药物干预 label cell merged
            // across its rows.
            intHeight += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 90, intHeight,
                (int)enmRectangleInfo.RightX, intHeight);
            // Each yes/no row repeats the same pattern: the label, □是 at 413, □否 at 598, a tick at
            // 404 for 2 or at 589 for 1, and nothing for any other value.
            rtArea.X = (int)enmRectangleInfo.LeftX + 45;
            rtArea.Y = intHeight - 20 - 27;
            rtArea.Width = 140;
            e.Graphics.DrawString("安慰", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            rtArea.X = (int)enmRectangleInfo.LeftX + 413;
            e.Graphics.DrawString("□是", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            rtArea.X = (int)enmRectangleInfo.LeftX + 598;
            e.Graphics.DrawString("□否", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            if (m_objMentalIllEmeTreRecordLJ_VO.m_intcomfort_int == 2)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 404;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }
            else if (m_objMentalIllEmeTreRecordLJ_VO.m_intcomfort_int == 1)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 589;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }

            intHeight += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 90, intHeight,
                (int)enmRectangleInfo.RightX, intHeight);
            rtArea.X = (int)enmRectangleInfo.LeftX + 60;
            rtArea.Y = intHeight - 20 - 27;
            rtArea.Width = 140;
            e.Graphics.DrawString("躯体约束", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            rtArea.X = (int)enmRectangleInfo.LeftX + 413;
            e.Graphics.DrawString("□是", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            rtArea.X = (int)enmRectangleInfo.LeftX + 598;
            e.Graphics.DrawString("□否", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            if (m_objMentalIllEmeTreRecordLJ_VO.m_intbodyrestrain_int == 2)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 404;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }
            else if (m_objMentalIllEmeTreRecordLJ_VO.m_intbodyrestrain_int == 1)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 589;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }

            intHeight += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 90, intHeight,
                (int)enmRectangleInfo.RightX, intHeight);
            rtArea.X = (int)enmRectangleInfo.LeftX + 73;
            rtArea.Y = intHeight - 20 - 27;
            rtArea.Width = 140;
            e.Graphics.DrawString("其它(请说明)", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            // The free-text note is centered in a 350-wide box from x 405, around x 580, right of
            // the 429 separator.
            rtArea.X = (int)enmRectangleInfo.LeftX + 365;
            rtArea.Width = 350;
            e.Graphics.DrawString(m_objMentalIllEmeTreRecordLJ_VO.m_strfywgy_vchr,
                m_fotContentFont, m_slbBrush, rtArea, sftFormat);

            // This line starts at x 70, so it also closes the 非药物干预 label column before the drug
            // rows; intHeight is now 375.
            intHeight += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intHeight, (int)enmRectangleInfo.RightX,
                intHeight);

            // The 药物治疗 label starts 5 units below the row line and, with Height 120, centers near
            // 440, in the middle of the five drug rows from 375 to 500.
            rtArea.X = (int)enmRectangleInfo.LeftX + 40;
            rtArea.Y = intHeight + 5;
            rtArea.Width = 40;
            rtArea.Height = 120;
            e.Graphics.DrawString("药\n物\n治\n疗", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            rtArea.Y = intHeight - 20 - 27;
            rtArea.X = (int)enmRectangleInfo.LeftX + 43;
            rtArea.Width = 140;
            e.Graphics.DrawString("名称", m_fotContentFont, m_slbBrush, rtArea, sftFormat);

            // The divider at x 232 runs five rows (375 to 500) beside the captions 名称, 剂量, 用药途径,
            // 效果 and 其它.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 192, intHeight,
                (int)enmRectangleInfo.LeftX + 192, intHeight + (int)enmRectangleInfo.RowStep + 100);

            // These short lines run only from 130 to 232. They split the caption cells, while the
            // area to the right stays one merged cell for the drug text.
            intHeight += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 90, intHeight,
                (int)enmRectangleInfo.LeftX + 192, intHeight);
            rtArea.Y = intHeight - 20 - 27;
            rtArea.X = (int)enmRectangleInfo.LeftX + 43;
            rtArea.Width = 140;
            e.Graphics.DrawString("剂量", m_fotContentFont, m_slbBrush, rtArea, sftFormat);

            intHeight += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 90, intHeight,
                (int)enmRectangleInfo.LeftX + 192, intHeight);
            rtArea.Y = intHeight - 20 - 27;
            rtArea.X = (int)enmRectangleInfo.LeftX + 57;
            rtArea.Width = 140;
            e.Graphics.DrawString("用药途径", m_fotContentFont, m_slbBrush, rtArea, sftFormat);

            intHeight += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 90, intHeight,
                (int)enmRectangleInfo.LeftX + 192, intHeight);
            rtArea.Y = intHeight - 20 - 27;
            rtArea.X = (int)enmRectangleInfo.LeftX + 43;
            rtArea.Width = 140;
            e.Graphics.DrawString("效果", m_fotContentFont, m_slbBrush, rtArea, sftFormat);

            intHeight += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 90, intHeight,
                (int)enmRectangleInfo.LeftX + 192, intHeight);
            rtArea.Y = intHeight - 20 - 27;
            rtArea.X = (int)enmRectangleInfo.LeftX + 71;
            rtArea.Width = 140;
            e.Graphics.DrawString("其它(请说明)", m_fotContentFont, m_slbBrush, rtArea, sftFormat);

            // Switches to top-left alignment so multi-line drug text starts at the top-left of its
            // box instead of being centered.
            sftFormat.Alignment = StringAlignment.Near;
            sftFormat.LineAlignment = StringAlignment.Near;
            rtArea.X = (int)enmRectangleInfo.LeftX + 210;
            // Y is absolute: 350 + 30 = 380, which equals the first drug row top (375) plus 5 here
            // but does not follow intHeight. Height works out to 475 + 25 - 380 = 120, ending at
            // the 500 line, and Width to 787 - 250 = 537, reaching the right border.
            rtArea.Y = 350 + 30;
            rtArea.Width = (int)enmRectangleInfo.RightX - rtArea.X;
            rtArea.Height = intHeight + (int)enmRectangleInfo.RowStep - rtArea.Y;
            txt = string.Empty;

            // A null or empty list leaves txt empty, so an empty string is drawn and the cell
            // stays blank.
            if (m_ListDrugRecord != null)
            {
                if (m_ListDrugRecord.Count > 0)
                {
                    for (int i = 0; i < m_ListDrugRecord.Count; i++)
                    {
                        // Each drug takes two lines: its number, name and dose with unit, then its
                        // route, effect and other notes. With two drugs the result is drug 1's two
                        // lines, a \n, then drug 2's two lines; the check below avoids a newline
                        // after the last drug. Null strings in a drug add nothing.
                        txt += (i + 1).ToString() + "、药物名称：" + m_ListDrugRecord[i].m_strdrugname_vchr + "        ";
                        txt += "剂量：" + m_ListDrugRecord[i].m_strdrugdose_vchr + m_ListDrugRecord[i].m_strdrupdoseunit_vchr + "\n";
                        txt += "用药途径：" + m_ListDrugRecord[i].m_strdruguseage_vchr + "       ";
                        txt += "效果：" + m_ListDrugRecord[i].m_strdrugeffect_vchr + "       ";
                        txt += "其它：" + m_ListDrugRecord[i].m_strdrugother_vchr;

                        if (i < m_ListDrugRecord.Count - 1)
                        {
                            txt += "\n";
                        }
                    }
                }
            }

            // DrawString with a layout rectangle wraps the text at the 537 width and clips
            // anything outside the box, so only as many drug lines as fit in the 120 height
            // appear.
            e.Graphics.DrawString(txt, m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            // The alignment must go back to centered, because every later label and tick relies on
            // it.
            sftFormat.Alignment = StringAlignment.Center;
            sftFormat.LineAlignment = StringAlignment.Center;

            // intHeight is now 500; the line from 70 closes the drug rows and opens the 其它处理 rows.
            intHeight += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intHeight, (int)enmRectangleInfo.RightX,
                intHeight);

            rtArea.X = (int)enmRectangleInfo.LeftX + 40;
            // The 其它处理 label centers near y 565, across its five rows from 500 to 625.
            rtArea.Y = intHeight + 5;
            rtArea.Width = 40;
            rtArea.Height = 120;
            e.Graphics.DrawString("其\n它\n处\n理", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            rtArea.X = (int)enmRectangleInfo.LeftX + 58;
            rtArea.Y = intHeight - 20 - 27;
            rtArea.Width = 140;
            e.Graphics.DrawString("住院治疗", m_fotContentFont, m_slbBrush, rtArea, sftFormat);

            // Uses the same separator pattern as the non-drug rows: the one at 429 runs five rows
            // (500 to 625) and the one at 627 runs four rows (500 to 600), so the final free-text
            // row splits only at 429.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 389, intHeight,
                (int)enmRectangleInfo.LeftX + 389, intHeight + (int)enmRectangleInfo.RowStep + 100);
            rtArea.X = (int)enmRectangleInfo.LeftX + 413;
            e.Graphics.DrawString("□是", m_fotContentFont, m_slbBrush, rtArea, sftFormat);

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 587, intHeight,
                (int)enmRectangleInfo.LeftX + 587, intHeight + (int)enmRectangleInfo.RowStep + 75);
            rtArea.X = (int)enmRectangleInfo.LeftX + 598;
            e.Graphics.DrawString("□否", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            if (m_objMentalIllEmeTreRecordLJ_VO.m_intzyzl_int == 2)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 404;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }
            else if (m_objMentalIllEmeTreRecordLJ_VO.m_intzyzl_int == 1)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 589;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }

            intHeight += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 90, intHeight,
                (int)enmRectangleInfo.RightX, intHeight);
            rtArea.X = (int)enmRectangleInfo.LeftX + 58;
            rtArea.Y = intHeight - 20 - 27;
            rtArea.Width = 140;
            e.Graphics.DrawString("留观治疗", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            rtArea.X = (int)enmRectangleInfo.LeftX + 413;
            e.Graphics.DrawString("□是", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            rtArea.X = (int)enmRectangleInfo.LeftX + 598;
            e.Graphics.DrawString("□否", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            if (m_objMentalIllEmeTreRecordLJ_VO.m_intlgzl_int == 2)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 404;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }
            else if (m_objMentalIllEmeTreRecordLJ_VO.m_intlgzl_int == 1)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 589;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }

            intHeight += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 90, intHeight,
                (int)enmRectangleInfo.RightX, intHeight);
            rtArea.X = (int)enmRectangleInfo.LeftX + 58;
            rtArea.Y = intHeight - 20 - 27;
            rtArea.Width = 140;
            e.Graphics.DrawString("定期来诊", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            rtArea.X = (int)enmRectangleInfo.LeftX + 413;
            e.Graphics.DrawString("□是", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            rtArea.X = (int)enmRectangleInfo.LeftX + 598;
            e.Graphics.DrawString("□否", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            if (m_objMentalIllEmeTreRecordLJ_VO.m_intdqlz_int == 2)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 404;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }
            else if (m_objMentalIllEmeTreRecordLJ_VO.m_intdqlz_int == 1)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 589;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }

            intHeight += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 90, intHeight,
                (int)enmRectangleInfo.RightX, intHeight);
            // This is the longest caption, so its box is 150 wide from x 129 (center 204). Its
            // boxes and ticks also sit 5 units further left than in the other yes/no rows (408 and
            // 593, with ticks at 399 and 584).
            rtArea.X = (int)enmRectangleInfo.LeftX + 89;
            rtArea.Y = intHeight - 20 - 27;
            rtArea.Width = 150;
            e.Graphics.DrawString("临时处理后返家观察", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            rtArea.X = (int)enmRectangleInfo.LeftX + 408;
            e.Graphics.DrawString("□是", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            rtArea.X = (int)enmRectangleInfo.LeftX + 593;
            e.Graphics.DrawString("□否", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            if (m_objMentalIllEmeTreRecordLJ_VO.m_intlsclhfjgc_int == 2)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 399;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }
            else if (m_objMentalIllEmeTreRecordLJ_VO.m_intlsclhfjgc_int == 1)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 584;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }

            intHeight += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 90, intHeight,
                (int)enmRectangleInfo.RightX, intHeight);
            rtArea.X = (int)enmRectangleInfo.LeftX + 73;
            rtArea.Y = intHeight - 20 - 27;
            rtArea.Width = 140;
            e.Graphics.DrawString("其它(请说明)", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            // Like the non-drug free-text row, this note centers around x 580.
            rtArea.X = (int)enmRectangleInfo.LeftX + 365;
            rtArea.Width = 350;
            e.Graphics.DrawString(m_objMentalIllEmeTreRecordLJ_VO.m_strqtclqt_vchr,
                m_fotContentFont, m_slbBrush, rtArea, sftFormat);

            #endregion

            // intHeight is 625, where the x 70 column divider ends. The post-handling rows below
            // place their label in the 40 to 130 strip, bounded by the x 130 divider that
            // continues to 700.
            intHeight += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intHeight,
                (int)enmRectangleInfo.RightX, intHeight);
            // This label is lifted only 20 with Height 120, so its center is 625 - 20 + 60 = 665,
            // near the middle of the three rows from 625 to 700. X 15 with Width 140 centers it at
            // x 85.
            rtArea.X = (int)enmRectangleInfo.LeftX - 25;
            rtArea.Y = intHeight - 20;
            rtArea.Width = 140;
            rtArea.Height = 120;
            e.Graphics.DrawString("处置后评定", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            rtArea.Y = intHeight - 20 - 27;
            rtArea.X = (int)enmRectangleInfo.LeftX + 73;
            rtArea.Width = 140;
            e.Graphics.DrawString("肇事肇祸分级", m_fotContentFont, m_slbBrush, rtArea, sftFormat);

            // The divider at x 232 spans the three post-handling rows, from 625 to 700.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 192, intHeight,
                (int)enmRectangleInfo.LeftX + 192, intHeight + (int)enmRectangleInfo.RowStep + 50);
            // The six boxes for grades 0 to 5 are one string, centered at 315 + 170 = 485.
            rtArea.X = (int)enmRectangleInfo.LeftX + 275;
            rtArea.Width = 340;
            e.Graphics.DrawString("□0     □1     □2     □3     □4     □5",
                m_fotContentFont, m_slbBrush, rtArea, sftFormat);

            // Values 1 to 6 tick the six boxes from left to right, so the stored value is one more
            // than the printed grade: value 1 ticks □0 and value 6 ticks □5. With Width 340 the
            // tick centers run from 333 for value 1 to 627 for value 6; any other value, including
            // 0, ticks nothing.
            if (m_objMentalIllEmeTreRecordLJ_VO.m_intzszhfj_int == 1)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 123;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }
            else if (m_objMentalIllEmeTreRecordLJ_VO.m_intzszhfj_int == 2)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 183;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }
            else if (m_objMentalIllEmeTreRecordLJ_VO.m_intzszhfj_int == 3)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 240;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }
            else if (m_objMentalIllEmeTreRecordLJ_VO.m_intzszhfj_int == 4)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 300;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }
            else if (m_objMentalIllEmeTreRecordLJ_VO.m_intzszhfj_int == 5)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 358;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }
            else if (m_objMentalIllEmeTreRecordLJ_VO.m_intzszhfj_int == 6)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 417;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }

            intHeight += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 90, intHeight,
                (int)enmRectangleInfo.RightX, intHeight);
            rtArea.X = (int)enmRectangleInfo.LeftX + 73;
            // This two-line caption is lifted 34 instead of 47, so its center is 650 - 34 + 60 =
            // 676, between the two rows from 650 to 700 that it labels.
            rtArea.Y = intHeight - 20 - 14;
            rtArea.Width = 140;
            e.Graphics.DrawString("所处理的严重\n药物副作用", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            rtArea.Y = intHeight - 20 - 27;
            rtArea.X = (int)enmRectangleInfo.LeftX + 230;
            rtArea.Width = 470;
            // The outcome options sit on the first of the two rows; the 死亡 option is drawn
            // separately on the row below.
            e.Graphics.DrawString("□治愈   □好转   □无效   □加重   □其他(如放弃治疗)",
                m_fotContentFont, m_slbBrush, rtArea, sftFormat);

            // Ticks use Width 470, so each center is X + 235. Values 1, 2, 3, 4 and 6 tick 治愈, 好转,
            // 无效, 加重 and 其他 along this row (centers 309, 377, 445, 514 and 582). Value 5 moves to
            // the 死亡 box on the next row, with absolute Y 628 (center 688) and X 29 (center 264).
            if (m_objMentalIllEmeTreRecordLJ_VO.m_intscldyzywfzy_int == 1)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 34;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }
            else if (m_objMentalIllEmeTreRecordLJ_VO.m_intscldyzywfzy_int == 2)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 102;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }
            else if (m_objMentalIllEmeTreRecordLJ_VO.m_intscldyzywfzy_int == 3)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 170;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }
            else if (m_objMentalIllEmeTreRecordLJ_VO.m_intscldyzywfzy_int == 4)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 239;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }
            else if (m_objMentalIllEmeTreRecordLJ_VO.m_intscldyzywfzy_int == 5)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX - 11;
                rtArea.Y = 628;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }
            else if (m_objMentalIllEmeTreRecordLJ_VO.m_intscldyzywfzy_int == 6)
            {
                rtArea.X = (int)enmRectangleInfo.LeftX + 307;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rtArea, sftFormat);
            }

            intHeight += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 192, intHeight,
                (int)enmRectangleInfo.RightX, intHeight);
            // □死亡 is centered in a 70-wide box from 245 to 315 on the second outcome row, from 675
            // to 700.
            rtArea.X = (int)enmRectangleInfo.LeftX + 205;
            rtArea.Y = intHeight - 20 - 27;
            rtArea.Width = 70;
            e.Graphics.DrawString("□死亡", m_fotContentFont, m_slbBrush, rtArea, sftFormat);

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 389, intHeight,
                (int)enmRectangleInfo.LeftX + 389, intHeight + (int)enmRectangleInfo.RowStep);
            // The 处置医生 caption centers at 470 with Width 70 carried over; the doctor's name
            // follows in the last cell, centered at 710.
            rtArea.X = (int)enmRectangleInfo.LeftX + 395;
            e.Graphics.DrawString("处置医生", m_fotContentFont, m_slbBrush, rtArea, sftFormat);

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 587, intHeight,
                (int)enmRectangleInfo.LeftX + 587, intHeight + (int)enmRectangleInfo.RowStep);
            rtArea.X = (int)enmRectangleInfo.LeftX + 600;
            rtArea.Width = 140;
            e.Graphics.DrawString(m_objMentalIllEmeTreRecordLJ_VO.m_strhandledoctor_vchr,
                m_fotContentFont, m_slbBrush, rtArea, sftFormat);

            // A full-width line at 700 closes the grid; below it is one open area inside the outer
            // border, which ends at 1050.
            intHeight += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intHeight,
                (int)enmRectangleInfo.RightX, intHeight);
            rtArea.X = (int)enmRectangleInfo.LeftX;
            rtArea.Y = intHeight - 20 - 17;
            rtArea.Width = 140;
            // The heading uses the 12-point subtitle font and centers at (110, 723), in the first
            // band below the 700 line.
            e.Graphics.DrawString("特别情况记录：", m_fotSubTitleFont, m_slbBrush, rtArea, sftFormat);

            //继续下一行    
            intHeight += (int)enmRectangleInfo.RowStep;
            // intHeight is 725 here, so the note box starts at 740 and is 740 wide from x 50 and
            // 540 tall; as with the drug list, text wraps at the width and is clipped to the box.
            rtArea.X = (int)enmRectangleInfo.LeftX + 10;//新行开始位置  
            rtArea.Y = intHeight + 15;
            rtArea.Width = 740; //下一行宽度加大
            rtArea.Height = 540;

            // Top-left alignment again for the free-form note. The format is not restored
            // afterwards; it is a local object created on each call.
            sftFormat.Alignment = StringAlignment.Near;
            sftFormat.LineAlignment = StringAlignment.Near;
            e.Graphics.DrawString(m_objMentalIllEmeTreRecordLJ_VO.
                m_strspeconrecord_vchr, m_fotContentFont, m_slbBrush, rtArea, sftFormat);

            #endregion

            #endregion

        }

        /// <summary>
        /// 打印内容表
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            /// <summary>
            /// 打印超出一行自动换行功能模块
            /// </summary>
            private clsPrintRichTextContext m_objPrintLineTool;
            /// <summary>
            /// 标题
            /// </summary>
            private string m_strTitle;
            /// <summary>
            /// 标题打印开始位置X
            /// </summary>
            private int m_intTitlePosX;
            /// <summary>
            /// 类容打印开始位置X
            /// </summary>
            private int m_intContentPosX;
            /// <summary>
            /// 打印宽度
            /// </summary>
            private int m_intContentWidth;
            /// <summary>
            /// 第一次打印
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// 类容是否另起一行
            /// </summary>
            private int m_intContentAtNextLine = 1;
            /// <summary>
            /// 构造函数
            /// </summary>
            public clsPrintContent()
            {
                // The line tool is created with black and a 10.5-point SimSun font for the content
                // lines; the title uses its own bold font in m_mthPrintNextLine.
                m_objPrintLineTool = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// 打印内容至下一行
            /// </summary>
            /// <param name="p_intPosY">打印位置Y,打印完毕需显示当前打印位置</param>
            /// <param name="p_objGrp">画图工具</param>
            /// <param name="p_fntNormalText">字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The first call prints the bold title at (m_intTitlePosX, p_intPosY) and places
                // the cursor for the content. With m_intContentAtNextLine set to 1 the content
                // starts one row (25) below the title; with any other value it shares the title's
                // row at m_intContentPosX. If there is no content line at all, another 25 is added
                // so the next block clears the title.
                if (m_blnIsFirstPrint)
                {
                    Font fntTitle = new Font("SimSun", 10.5f, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, fntTitle, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;
                    
                    if (m_intContentAtNextLine == 1)
                        p_intPosY += 25;

                    if(!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY += 25;
                }

                // Prints at most one wrapped line per call and then moves down 25. For example,
                // starting at y 100 with flag 1 and two content lines, the first call draws the
                // title at 100 and line one at 125, leaving y at 150. The second call draws line
                // two at 150, leaves y at 175 and clears m_blnHaveMoreLine.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY += 25;
                }

                // m_blnHaveMoreLine tells the caller whether another call is needed. When the
                // block ends and the title contains 危险因素控制, an extra 25 of space is added below
                // it.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    m_blnHaveMoreLine = false;
                    if (m_strTitle.Contains("危险因素控制"))
                        p_intPosY += 25;
                }
                    
            }

            /// <summary>
            /// 重置打印工具
            /// </summary>
            public override void m_mthReset()
            {
                // Restores the first-print state and rewinds the line tool, so the same content
                // can print again starting from its title.
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                m_objPrintLineTool.m_mthRestartPrint();
            }

            /// <summary>
            /// 当前打印记录
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get 
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        // The value must be an object[] with at least six entries: [0] the content
                        // text, [1] the title, [2] the title X, [3] the content X, [4] the content
                        // width and [5] the content-on-next-line flag. Entries 2 to 5 go through
                        // ToString and int.Parse, so non-numeric text throws FormatException and a
                        // null entry throws NullReferenceException. A null value is ignored and
                        // keeps the previous settings.
                        object[] objContent = (object[])value;
                        m_strTitle = objContent[1].ToString();
                        m_intTitlePosX = int.Parse(objContent[2].ToString());
                        m_intContentPosX = int.Parse(objContent[3].ToString());
                        m_intContentWidth = int.Parse(objContent[4].ToString());
                        m_intContentAtNextLine = int.Parse(objContent[5].ToString());
                        // Loads the content into the line tool, whose wrapped lines
                        // m_mthPrintNextLine then prints one per call.
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(objContent[0].ToString(), "");
                    }
                }
            }

        }
        #endregion
    }
}
