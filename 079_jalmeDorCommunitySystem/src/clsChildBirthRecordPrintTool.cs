/*
 * Prints a resident's parturition record as a single fixed form. m_mthInitPrintTool creates the
 * fonts, pen and brush, m_mthSetPrintInfo takes the resident and a clsParturitionCase_VO, and one
 * m_mthPrintPage call draws everything. The header and frame match the antenatal form, then
 * thirteen rows follow at 35-unit steps. Each row draws a label with empty boxes, then a tick over
 * the box whose hard-coded X matches the record's code. A code matching no branch leaves every box
 * on that row empty, and HasMorePages is always false.
 */
using System;
using jalmeDor.CommunitySystemVO;
using System.Drawing;
using System.Drawing.Printing;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// Implements infPrintTool with no paging state: m_mthInitPrintContent only warns when no
    /// record was set, and the begin, end and content hooks are empty.
    /// </summary>
    public class clsChildBirthRecordPrintTool : infPrintTool
    {
        #region enumerator
        /// <summary>
        /// Same layout constants as the antenatal form; here RowStep (35) is both each row's height
        /// and the step between rows.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 30,			// 打印选择框顶部与图片顶部的距离
            BottomY = 1090,		// 底部
            LeftX = 40,			// 左边
            RightX = 787,		// 右边
            RowStep = 35,		// 行距
            Width = 747,		//宽度
            Height = 1010,		//高度
        }
        #endregion

        #region 本地变量定义

        private Font m_fotTitleFont;
        private Font m_fotSubTitleFont;
        private Font m_fotContentFont;

        private Pen m_GridPen;
        private SolidBrush m_slbBrush;

        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        /// <summary>
        /// Set by m_mthSetPrintInfo through a cast, so a non-null argument of another type throws
        /// there.
        /// </summary>
        private clsParturitionCase_VO m_objCurrentRecordContent;
    
        #endregion

        #region infPrintTool Members

        /// <summary>
        /// 初始化打印工具。
        /// </summary>
        /// <param name="p_objArg">打印工具初始化参数对象，由工具厂商自行定义。</param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // 创建文本绘图刷
            m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);

            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
        }

        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objCurrentRecordContent = (clsParturitionCase_VO)p_objCurrentRecordContent;
        }

        /// <summary>
        /// 设置打印内容，此打印工具不需要打印内容，无须调用此方法
        /// </summary>
        /// <param name="p_objContent">打印内容</param>
        public void m_mthSetPrintContent(object p_objContent)
        {
        }

        public void m_mthInitPrintContent()
        {
            // Only a warning; nothing is prepared here, since all drawing happens in
            // m_mthPrintPageSub.
            if (m_objCurrentRecordContent == null)
            {
                System.Windows.Forms.MessageBox.Show("居民尚没有分娩记录。", "提示", System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        public object m_objGetPrintInfo()
        {
            return null;
        }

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

        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be the PrintPageEventArgs of the PrintPage event, or the cast
            // throws.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        public void m_mthEndPrint(object p_objPrintArg)
        {
        }

        /// <summary>
        /// 页打印工具，每产生一页分页就调用一次此方法。
        /// </summary>
        /// <param name="e">A <see cref="PrintPageEventArgs"/> that contains the event data.</param>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // Title is centred as in the antenatal tool, 373 minus half its measured width to the
            // right of LeftX, at Y 30.
            int l_intPosTitleY = (int)enmRectangleInfo.TopY;

            SizeF l_sizTitle = e.Graphics.MeasureString("分娩记录", m_fotTitleFont);
            int l_intPosTitleX = (int)(((int)enmRectangleInfo.RightX - (int)enmRectangleInfo.LeftX) / 2 - (l_sizTitle.Width / 2F));
            e.Graphics.DrawString("分娩记录", m_fotTitleFont, m_slbBrush, (int)enmRectangleInfo.LeftX + l_intPosTitleX, l_intPosTitleY);

            // Resident details are drawn 10 below this Y, at 75.
            l_intPosTitleY += 35;

            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR,
                m_fotSubTitleFont, m_slbBrush, (int)enmRectangleInfo.LeftX, l_intPosTitleY + 10);
            e.Graphics.DrawString("诊疗卡号：" + m_objCurrentInhabitantVO.m_strPATIENTCARDID_CHR,
                m_fotSubTitleFont, m_slbBrush, 270, l_intPosTitleY + 10);
            SizeF l_sizPatientCode = e.Graphics.MeasureString("居民编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR,
                m_fotSubTitleFont);
            // Right-aligned so the resident code ends 20 inside RightX, at X 767.
            e.Graphics.DrawString("居民编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR,
                m_fotSubTitleFont, m_slbBrush, (int)enmRectangleInfo.RightX - l_sizPatientCode.Width - 20, l_intPosTitleY + 10);

            // Frame top at 95 (30 + 35 + 30), running 1010 down to 1105; the first row starts at
            // the frame top.
            l_intPosTitleY += 30;

            e.Graphics.DrawRectangle(m_GridPen, new System.Drawing.Rectangle((int)enmRectangleInfo.LeftX, l_intPosTitleY,
                (int)enmRectangleInfo.Width, (int)enmRectangleInfo.Height));

            // One layout rectangle is moved along each row; DrawString with a rectangle wraps and
            // clips text to its bounds, so every field has a fixed slot.
            RectangleF l_retPrintRow = new RectangleF();
            l_retPrintRow.X = (int)enmRectangleInfo.LeftX + 5;
            l_retPrintRow.Y = l_intPosTitleY;
            l_retPrintRow.Width = 120;
            l_retPrintRow.Height = (int)enmRectangleInfo.RowStep;

            // 设置文本左对齐，垂直方向居中
            StringFormat textFormatPrint = new StringFormat();
            textFormatPrint.Alignment = StringAlignment.Near;
            // The ticks below are drawn from a point, not a rectangle, so they use row Y + 6
            // instead of this vertical centring.
            textFormatPrint.LineAlignment = StringAlignment.Center;

            l_retPrintRow.Width = 200;
            // Row 1 at Y 95: admission date from X 45 (200 wide), hospital number at 240, delivery
            // unit at 370, midwife at 620; a date Convert.ToDateTime cannot convert throws here.
            e.Graphics.DrawString("住院日期：" + Convert.ToDateTime(m_objCurrentRecordContent.m_strINHJALRIRIADATE_DAT).ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, l_retPrintRow, textFormatPrint);
            l_retPrintRow.X = 240;
            l_retPrintRow.Width = 130;
            e.Graphics.DrawString("住院号：" + m_objCurrentRecordContent.m_strINPATIENTID_CHR, m_fotContentFont, m_slbBrush, l_retPrintRow, textFormatPrint);
            l_retPrintRow.X = 370;
            l_retPrintRow.Width = 250;
            e.Graphics.DrawString("接生单位："+ m_objCurrentRecordContent.m_strACCOUCHEUNIT_VCHR, m_fotContentFont, m_slbBrush, l_retPrintRow, textFormatPrint);
            l_retPrintRow.X = 620;
            l_retPrintRow.Width = 150;
            e.Graphics.DrawString("接生者：" + m_objCurrentRecordContent.m_strMIDWIFEName, m_fotContentFont, m_slbBrush, l_retPrintRow, textFormatPrint);

            // Row 2 at Y 130: delivery date and gestational week; the 215 width carries over to
            // the week slot at 240.
            l_intPosTitleY += (int)enmRectangleInfo.RowStep;
            l_retPrintRow.X = (int)enmRectangleInfo.LeftX + 5;
            l_retPrintRow.Y = l_intPosTitleY;
            l_retPrintRow.Width = 215;
            e.Graphics.DrawString("分娩日期：" + Convert.ToDateTime(m_objCurrentRecordContent.m_strPARTURITIONDATE_DAT).ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, l_retPrintRow, textFormatPrint);
            l_retPrintRow.X = 240;
            e.Graphics.DrawString("孕周：" + m_objCurrentRecordContent.m_strPREGNANCYWEEK_VCHR, m_fotContentFont, m_slbBrush, l_retPrintRow, textFormatPrint);

            l_intPosTitleY += (int)enmRectangleInfo.RowStep;
            l_retPrintRow.X = (int)enmRectangleInfo.LeftX + 5;
            l_retPrintRow.Y = l_intPosTitleY;
            l_retPrintRow.Width = 130;
            // Row 3 at Y 165: total labour, blood loss and perineum boxes.
            e.Graphics.DrawString("总产程：" + m_objCurrentRecordContent.m_strTOTALLABOR_DAT, m_fotContentFont, m_slbBrush, l_retPrintRow, textFormatPrint);
            l_retPrintRow.X = 190;
            l_retPrintRow.Width = 130;
            // A zero amount prints as a blank before the unit, so 0 and an unset value look the
            // same; 350 prints as 产时出血350毫升.
            e.Graphics.DrawString("产时出血" + (m_objCurrentRecordContent.m_dblPOSTPARTUMHEMORRHAGE_INT==0 ? "" : m_objCurrentRecordContent.m_dblPOSTPARTUMHEMORRHAGE_INT.ToString()) + "毫升",
                m_fotContentFont, m_slbBrush, l_retPrintRow, textFormatPrint);
            l_retPrintRow.X = 320;
            l_retPrintRow.Width = 470;
            e.Graphics.DrawString("会阴：□完整、□破裂Ⅰ°、□破裂Ⅱ°、□破裂Ⅲ°、□侧剪", m_fotContentFont, m_slbBrush, l_retPrintRow, textFormatPrint);
            // Perineum codes "1" to "5" tick the boxes left to right at X 365, 424, 513, 603 and
            // 694; "3" puts the tick at 513, over the 破裂Ⅱ° box.
            if (m_objCurrentRecordContent.m_strPERINEUMSTATE_CHR == "1")
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 365, l_intPosTitleY + 6);
            else if (m_objCurrentRecordContent.m_strPERINEUMSTATE_CHR == "2")
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 424, l_intPosTitleY + 6);
            else if (m_objCurrentRecordContent.m_strPERINEUMSTATE_CHR == "3")
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 513, l_intPosTitleY + 6);
            else if (m_objCurrentRecordContent.m_strPERINEUMSTATE_CHR == "4")
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 603, l_intPosTitleY + 6);
            else if (m_objCurrentRecordContent.m_strPERINEUMSTATE_CHR == "5")
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 694, l_intPosTitleY + 6);

            // Row 4 at Y 200: delivery method.
            l_intPosTitleY += (int)enmRectangleInfo.RowStep;
            l_retPrintRow.X = (int)enmRectangleInfo.LeftX + 5;
            l_retPrintRow.Y = l_intPosTitleY;
            l_retPrintRow.Width = 750;
            e.Graphics.DrawString("分娩方式：□顺产、□吸引产、□臀牵引、产钳（□中位、□低位）、□剖宫产、□其它", m_fotContentFont, m_slbBrush, l_retPrintRow, textFormatPrint);
            // Codes "1" to "7" follow the seven boxes in order, 4 and 5 being the two forceps
            // boxes inside the parentheses; one string comparison chain means one tick at most.
            if (m_objCurrentRecordContent.m_strPARMODE_CHR == "1")
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 117, l_intPosTitleY + 6);
            else if (m_objCurrentRecordContent.m_strPARMODE_CHR == "2")
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 176, l_intPosTitleY + 6);
            else if (m_objCurrentRecordContent.m_strPARMODE_CHR == "3")
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 250, l_intPosTitleY + 6);
            else if (m_objCurrentRecordContent.m_strPARMODE_CHR == "4")
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 368, l_intPosTitleY + 6);
            else if (m_objCurrentRecordContent.m_strPARMODE_CHR == "5")
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 426, l_intPosTitleY + 6);
            else if (m_objCurrentRecordContent.m_strPARMODE_CHR == "6")
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 500, l_intPosTitleY + 6);
            else if (m_objCurrentRecordContent.m_strPARMODE_CHR == "7")
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 574, l_intPosTitleY + 6);
            // Free text for the 其它 method goes in a 150-wide slot at X 640 on the same row.
            l_retPrintRow.X = 640;
            l_retPrintRow.Y = l_intPosTitleY;
            l_retPrintRow.Width = 150;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strOTHERMODE_VCHR, m_fotContentFont, m_slbBrush, l_retPrintRow, textFormatPrint);


            // Row 5 at Y 235: first part of the complication list.
            l_intPosTitleY += (int)enmRectangleInfo.RowStep;
            l_retPrintRow.X = (int)enmRectangleInfo.LeftX + 5;
            l_retPrintRow.Y = l_intPosTitleY;
            l_retPrintRow.Width = 750;
            e.Graphics.DrawString("产科并发症：□滞产、□妊高征、□前置胎盘、□胎盘早剥、□胎膜早破、□羊水过多、□羊水过少、", m_fotContentFont, m_slbBrush, l_retPrintRow, textFormatPrint);
            // m_strCOMPLICATION_CHR is read as per-position flags: character i being '1' marks the
            // i-th box, positions 0 to 6 on this row; indexing past the string's end throws
            // IndexOutOfRangeException.
            if (m_objCurrentRecordContent.m_strCOMPLICATION_CHR[0] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 132, l_intPosTitleY + 6);
            else if (m_objCurrentRecordContent.m_strCOMPLICATION_CHR[1] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 191, l_intPosTitleY + 6);
            else if (m_objCurrentRecordContent.m_strCOMPLICATION_CHR[2] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 264, l_intPosTitleY + 6);
            else if (m_objCurrentRecordContent.m_strCOMPLICATION_CHR[3] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 353, l_intPosTitleY + 6);
            else if (m_objCurrentRecordContent.m_strCOMPLICATION_CHR[4] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 441, l_intPosTitleY + 6);
            else if (m_objCurrentRecordContent.m_strCOMPLICATION_CHR[5] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 530, l_intPosTitleY + 6);
            else if (m_objCurrentRecordContent.m_strCOMPLICATION_CHR[6] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 618, l_intPosTitleY + 6);

            // Row 6 at Y 270 continues the list from 40 + 93 = 133, so its first box lines up
            // under the first box above and both take the tick at X 132.
            l_intPosTitleY += (int)enmRectangleInfo.RowStep;
            l_retPrintRow.X = (int)enmRectangleInfo.LeftX + 93;
            l_retPrintRow.Y = l_intPosTitleY;
            l_retPrintRow.Width = 650;
            e.Graphics.DrawString("□脐带脱垂、□感染、□其它", m_fotContentFont, m_slbBrush, l_retPrintRow, textFormatPrint);
            // Flags 7 to 9 are these three boxes, so here the string needs ten characters.
            if (m_objCurrentRecordContent.m_strCOMPLICATION_CHR[7] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 132, l_intPosTitleY + 6);
            else if (m_objCurrentRecordContent.m_strCOMPLICATION_CHR[8] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 220, l_intPosTitleY + 6);
            else if (m_objCurrentRecordContent.m_strCOMPLICATION_CHR[9] == '1')
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 279, l_intPosTitleY + 6);

            // Free text for other complications follows the 其它 box, at X 336.
            l_retPrintRow.X = 336;
            l_retPrintRow.Y = l_intPosTitleY;
            l_retPrintRow.Width = 455;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strOTHERCOMPLICATION_CHR, m_fotContentFont, m_slbBrush, l_retPrintRow, textFormatPrint);


            // Row 7 at Y 305: newborn sex boxes, then weight and length, where zero prints as
            // blank, and the Apgar text as given.
            l_intPosTitleY += (int)enmRectangleInfo.RowStep;
            l_retPrintRow.X = (int)enmRectangleInfo.LeftX + 5;
            l_retPrintRow.Y = l_intPosTitleY;
            l_retPrintRow.Width = 750;
            e.Graphics.DrawString("新生儿情况：□男、□女  体重" + (m_objCurrentRecordContent.m_dblNEWCHILDWEIGHT_INT == 0 ? "" : m_objCurrentRecordContent.m_dblNEWCHILDWEIGHT_INT.ToString()) + "克，身长" + (m_objCurrentRecordContent.m_dblNEWCHILDHIGHT_INT == 0 ? "" : m_objCurrentRecordContent.m_dblNEWCHILDHIGHT_INT.ToString()) + "厘米，Apgar评分：" + m_objCurrentRecordContent.m_strAPGAR_VCHR, m_fotContentFont, m_slbBrush, l_retPrintRow, textFormatPrint);
            // Sex code "1" ticks the first box at 132, "2" the second at 176.
            if (m_objCurrentRecordContent.m_strNEWCHILDSEX_CHR == "1")
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 132, l_intPosTitleY + 6);
            else if (m_objCurrentRecordContent.m_strNEWCHILDSEX_CHR == "2")
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 176, l_intPosTitleY + 6);

            // Row 8 at Y 340: the malformation text sits between the opening label, which ends
            // before X 210, and the closing part at 540 that carries the asphyxia boxes.
            l_intPosTitleY += (int)enmRectangleInfo.RowStep;
            l_retPrintRow.X = (int)enmRectangleInfo.LeftX + 5;
            l_retPrintRow.Y = l_intPosTitleY;
            l_retPrintRow.Width = 200;
            e.Graphics.DrawString("新生儿特殊情况：畸形（", m_fotContentFont, m_slbBrush, l_retPrintRow, textFormatPrint);
            l_retPrintRow.X = 210;
            l_retPrintRow.Y = l_intPosTitleY;
            l_retPrintRow.Width = 340;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strNEWCHILDCASE_VCHR, m_fotContentFont, m_slbBrush, l_retPrintRow, textFormatPrint);
            l_retPrintRow.X = 540;
            l_retPrintRow.Width = 250;
            e.Graphics.DrawString("），窒息（□轻、□中、□重）", m_fotContentFont, m_slbBrush, l_retPrintRow, textFormatPrint);
            // Asphyxia codes "1" to "3" tick 轻, 中, 重 at X 613, 657 and 701.
            if (m_objCurrentRecordContent.m_strNEWCHILDCHOKE_CHR == "1")
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 613, l_intPosTitleY + 6);
            else if (m_objCurrentRecordContent.m_strNEWCHILDCHOKE_CHR == "2")
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 657, l_intPosTitleY + 6);
            else if (m_objCurrentRecordContent.m_strNEWCHILDCHOKE_CHR == "3")
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 701, l_intPosTitleY + 6);

            // Row 9 at Y 375: perinatal death type.
            l_intPosTitleY += (int)enmRectangleInfo.RowStep;
            l_retPrintRow.X = (int)enmRectangleInfo.LeftX + 5;
            l_retPrintRow.Y = l_intPosTitleY;
            l_retPrintRow.Width = 500;
            e.Graphics.DrawString("围产儿死亡：□死胎、□死产、□新生儿死亡", m_fotContentFont, m_slbBrush, l_retPrintRow, textFormatPrint);
            // Perinatal death codes "1" to "3" tick the boxes at X 132, 191 and 250.
            if (m_objCurrentRecordContent.m_strCHILDDEATHMODE_CHR == "1")
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 132, l_intPosTitleY + 6);
            else if (m_objCurrentRecordContent.m_strCHILDDEATHMODE_CHR == "2")
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 191, l_intPosTitleY + 6);
            else if (m_objCurrentRecordContent.m_strCHILDDEATHMODE_CHR == "3")
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 250, l_intPosTitleY + 6);

            // Rows 10 and 11 (Y 410 and 445) share one layout: label at 45, cause text at 165 in a
            // 280-wide slot, disease name from 440.
            l_intPosTitleY += (int)enmRectangleInfo.RowStep;
            l_retPrintRow.X = (int)enmRectangleInfo.LeftX + 5;
            l_retPrintRow.Y = l_intPosTitleY;
            l_retPrintRow.Width = 130;
            e.Graphics.DrawString("围产儿死亡原因：", m_fotContentFont, m_slbBrush, l_retPrintRow, textFormatPrint);
            l_retPrintRow.X = 165;
            l_retPrintRow.Y = l_intPosTitleY;
            l_retPrintRow.Width = 280;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strCHILDDEATHREASON_VCHR, m_fotContentFont, m_slbBrush, l_retPrintRow, textFormatPrint);
            l_retPrintRow.X = 440;
            l_retPrintRow.Y = l_intPosTitleY;
            l_retPrintRow.Width = 400;
            e.Graphics.DrawString("疾病名称："+m_objCurrentRecordContent.m_strCHILDDEASENAME_VCHR, m_fotContentFont, m_slbBrush, l_retPrintRow, textFormatPrint);

            l_intPosTitleY += (int)enmRectangleInfo.RowStep;
            l_retPrintRow.X = (int)enmRectangleInfo.LeftX + 5;
            l_retPrintRow.Y = l_intPosTitleY;
            l_retPrintRow.Width = 130;
            e.Graphics.DrawString("孕产妇死亡原因：", m_fotContentFont, m_slbBrush, l_retPrintRow, textFormatPrint);
            l_retPrintRow.X = 165;
            l_retPrintRow.Y = l_intPosTitleY;
            l_retPrintRow.Width = 280;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strPREGDEATHREASON_VCHR, m_fotContentFont, m_slbBrush, l_retPrintRow, textFormatPrint);
            l_retPrintRow.X = 440;
            l_retPrintRow.Y = l_intPosTitleY;
            l_retPrintRow.Width = 400;
            e.Graphics.DrawString("疾病名称：" + m_objCurrentRecordContent.m_strPREGDEASENAME_VCHR, m_fotContentFont, m_slbBrush, l_retPrintRow, textFormatPrint);

            // Row 12 at Y 480: high-risk pregnancy text at 153, then the correction boxes; the
            // slot at 440 keeps the 290 width set just above.
            l_intPosTitleY += (int)enmRectangleInfo.RowStep;
            l_retPrintRow.X = (int)enmRectangleInfo.LeftX + 5;
            l_retPrintRow.Y = l_intPosTitleY;
            l_retPrintRow.Width = 120;
            e.Graphics.DrawString("高危妊娠范围：",
                m_fotContentFont, m_slbBrush, l_retPrintRow, textFormatPrint);
            l_retPrintRow.X = 153;
            l_retPrintRow.Y = l_intPosTitleY;
            l_retPrintRow.Width = 290;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strPREGHIGHDANGER_VCHR, m_fotContentFont, m_slbBrush, l_retPrintRow, textFormatPrint);
            l_retPrintRow.X = 440;
            e.Graphics.DrawString("高危纠正：□是、□否", m_fotContentFont, m_slbBrush, l_retPrintRow, textFormatPrint);
            // "1" ticks 是 at 513, "2" ticks 否 at 557.
            if (m_objCurrentRecordContent.m_strPREGHIGHDANCORRECT_CHR == "1")
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 513, l_intPosTitleY + 6);
            else if (m_objCurrentRecordContent.m_strPREGHIGHDANCORRECT_CHR == "2")
                e.Graphics.DrawString("√", m_fotSubTitleFont, m_slbBrush, 557, l_intPosTitleY + 6);

            // Row 13 at Y 515 is the last one; it ends at 550, about halfway down the frame, and
            // the rest of the frame stays empty.
            l_intPosTitleY += (int)enmRectangleInfo.RowStep;
            l_retPrintRow.X = (int)enmRectangleInfo.LeftX + 5;
            l_retPrintRow.Y = l_intPosTitleY;
            l_retPrintRow.Width = 130;
            e.Graphics.DrawString("高危新生儿范围：", m_fotContentFont, m_slbBrush, l_retPrintRow, textFormatPrint);
            l_retPrintRow.X = 165;
            l_retPrintRow.Y = l_intPosTitleY;
            l_retPrintRow.Width = 630;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strCHILDHIGHDAN_VCHR, m_fotContentFont, m_slbBrush, l_retPrintRow, textFormatPrint);

            // Everything fits on one page, so printing stops after this call.
            e.HasMorePages = false;
        }

        #endregion
    }
}
