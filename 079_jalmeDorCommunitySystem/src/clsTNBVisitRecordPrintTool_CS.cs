/*
 * Prints type 2 diabetes follow-up records onto a ruled form, with up to four visits side by side
 * on each page, through the infPrintTool members. The caller gives m_mthSetPrintInfo the resident,
 * the visit list and the drug array, and creates the fonts, pen and brush with m_mthInitPrintTool.
 * It then passes each PrintPageEventArgs to m_mthPrintPage, which keeps its paging counters in
 * instance fields between calls and sends the next four visits to m_mthPrintPageSub.
 * m_mthPrintPageSub draws the blank form first and then writes each visit's values into its column
 * at fixed coordinates. The nested clsPrintContent prints a bold title and then wrapped text, one
 * line per call.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// Paging state (m_blnFirst, intContinuePrint, intCurrentRecord, intShang) lives in instance
    /// fields, so an instance follows one print job at a time. The counters reset themselves after
    /// the last page.
    /// </summary>
    public class clsTNBVisitRecordPrintTool_CS : infPrintTool
    {
        #region enmRectangleInfo

        /// <summary>
        /// Form geometry in page units. The drawing code below uses the same edges and sizes as
        /// literals rather than reading these members, so a change here does not move anything that
        /// is printed.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 30,
            BottomY = 1090,
            LeftX = 40,
            RightX = 787,
            RowStep = 25,
            /// <summary>
            /// Equals RightX minus LeftX (787 − 40 = 747), the same width as the outer rectangle
            /// drawn in m_mthPrintPageSub.
            /// </summary>
            Width = 747,
            Height = 1010
        }

        #endregion enmRectangleInfo

        /// <summary>
        /// 无打印数据时设定
        /// m_mthSetPrintInfo重载用
        /// </summary>
        /// <param name="p_objCurrentInhabitantVO"></param>
        /// <param name="p_objContent"></param>
        public void m_mthSetPrintInfo(jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objCurrentInhabitantVO, object p_objContent)
        {
            // Only the resident is replaced. The visit list, the drug array and intRecordCount
            // keep whatever values they had, so if the list was never set, m_mthInitPrintContent
            // shows its warning.
            m_objCurrentInhabitantVO = p_objCurrentInhabitantVO;
        }

        /// <summary>
        /// 糖尿病随访记录导出专用
        /// </summary>
        /// <param name="p_objCurrentInhabitantVO"></param>
        /// <param name="p_lstTNBVisitRecordVO"></param>
        /// <param name="p_objVisitRecordDrugVOArr"></param>
        public void m_mthSetPrintInfo(jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objCurrentInhabitantVO, List<jalmeDor.CommunitySystemVO.clsTNBVisitRecordVO> p_lstTNBVisitRecordVO, jalmeDor.CommunitySystemVO.clsVisitRecordDrugVO[] p_objVisitRecordDrugVOArr)
        {
            m_objCurrentInhabitantVO = p_objCurrentInhabitantVO;
            // The list is stored by reference, and m_mthPrintPage reads records from it by index
            // on each page.
            m_lstGlobalTNBVisitRecord_VO = p_lstTNBVisitRecordVO;
            // May be null or empty. m_mthPrintPageSub checks both cases before matching drugs to
            // visits, and then prints no drug rows.
            objVisitRecordDrugVOArr = p_objVisitRecordDrugVOArr;
            // The page count is derived from this snapshot of Count on the first page of a job.
            // The list must be non-null here, because Count is read directly.
            intRecordCount = p_lstTNBVisitRecordVO.Count;
        }
        //--------------------------------------------------------------------

        #region infPrintTool members

        public void m_mthInitPrintContent()
        {
            // The warning only returns from this method. Whether printing goes on afterwards
            // depends on the caller.
            if (m_lstGlobalTNBVisitRecord_VO == null)
            {
                MessageBox.Show("糖尿病的随访记录尚未初始化", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }

        /// <summary>
        /// No content is taken here. Data arrives only through m_mthSetPrintInfo.
        /// </summary>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
        }

        /// <summary>
        /// Always returns null. This tool exposes no print info object.
        /// </summary>
        public object m_objGetPrintInfo()
        {
            return null;
        }

        /// <summary>
        /// These objects must exist before m_mthPrintPage runs, because every draw call uses them
        /// without a null check. p_objArg is ignored.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);
            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
            m_fotSmallContentFont = new Font("SimSun", 9f);
        }

        /// <summary>
        /// Call this after the last page. If m_mthInitPrintTool has not run first, the fields are
        /// null and the first Dispose call throws.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
            m_fotSmallContentFont.Dispose();
        }

        /// <summary>
        /// No per-job setup is done here. m_mthPrintPage resets its own counters after the final
        /// page.
        /// </summary>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
        }


        /// <summary>
        /// True until the first page of a job has computed the page count. It is set back to true
        /// when the job's last page is done.
        /// </summary>
        private bool m_blnFirst = true;
        /// <summary>
        /// Zero-based index of the page being printed within the current job.
        /// </summary>
        int intContinuePrint = 0;
        /// <summary>
        /// Index of the next record in m_lstGlobalTNBVisitRecord_VO to place on a page. It advances
        /// by up to four each page.
        /// </summary>
        int intCurrentRecord = 0;

        /// <summary>
        /// p_objPrintArg must be a PrintPageEventArgs, because the cast in the call below throws
        /// otherwise. Each call prints one page and decides whether another page follows.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            #region 每页打印4条记录
            if (m_blnFirst)
            {
                //总页数
                intShang = intRecordCount / 4;
                // Rounds up to whole pages. For example, 10 records give intShang = 2 and intYu =
                // 2, so intShang becomes 3 pages (4 + 4 + 2). Zero records give 0 pages.
                intYu = intRecordCount % 4;
                if (intYu != 0)
                    intShang += 1;//总页数
                m_blnFirst = false;
            }
            #endregion

            //一张纸上并排4张随访记录
            List<jalmeDor.CommunitySystemVO.clsTNBVisitRecordVO> m_lstTNBVisitRecord_VO = new List<jalmeDor.CommunitySystemVO.clsTNBVisitRecordVO>();
            // Takes at most four records. On the last page it stops early when the list runs out,
            // so a page can hold one to four columns.
            for (int i = 0; i < 4; i++)
            {
                // intCurrentRecord <= intRecordCount − 1 is the same as intCurrentRecord <
                // intRecordCount. For 10 records, indexes 8 and 9 pass on page 3 and index 10
                // stops the loop.
                if (intCurrentRecord <= intRecordCount - 1)
                {
                    jalmeDor.CommunitySystemVO.clsTNBVisitRecordVO m_objTNBVisitRecord_VO = m_lstGlobalTNBVisitRecord_VO[intCurrentRecord];
                    intCurrentRecord += 1;
                    m_lstTNBVisitRecord_VO.Add(m_objTNBVisitRecord_VO);
                }
                else
                {
                    break;
                }
            }

            // blnPrint becomes HasMorePages. It is true on every page except the last
            // (intContinuePrint == intShang − 1). With 3 pages, pages 0 and 1 ask for more and
            // page 2 does not.
            bool blnPrint = false;
            // With zero records intShang is 0, so nothing is drawn. The counters are still
            // advanced and then reset below.
            if (intContinuePrint < intShang)
            {
                if (intContinuePrint == intShang - 1)
                    blnPrint = false;
                else
                    blnPrint = true;
                m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg, blnPrint, m_lstTNBVisitRecord_VO);
                // The list is local and rebuilt on each call, so this Clear only empties it after
                // drawing.
                m_lstTNBVisitRecord_VO.Clear();
            }

            //如果循环结束并且记录剩余。生成新的PrintPage事件
            intContinuePrint += 1;
            // After the last page every counter returns to its start, so the next print job begins
            // again at record 0 and recomputes the page count.
            if (intContinuePrint >= intShang)
            {
                //开始下一个打印操作
                intContinuePrint = 0;
                intCurrentRecord = 0;
                m_blnFirst = true;
            }
        }
        /// <summary>
        /// Captured by m_mthSetPrintInfo from the list's Count.
        /// </summary>
        private int intRecordCount;
        /// <summary>
        /// Page count for the current job, computed on its first page.
        /// </summary>
        private int intShang;
        private int intYu;//余数

        /// <summary>
        /// Nothing to release per job. Drawing tools are freed by m_mthDisposePrintTools.
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
        }

        /// <summary>
        /// 打印一页
        /// </summary>
        /// <param name="e"></param>
        /// <param name="p_blnPrint">是否还有下一页</param>
        /// <param name="m_lstTNBVisitRecord_VO">本页要打印的随访记录</param>
        private void m_mthPrintPageSub(PrintPageEventArgs e, bool p_blnPrint, List<jalmeDor.CommunitySystemVO.clsTNBVisitRecordVO> m_lstTNBVisitRecord_VO)
        {
            string strTitle;
            StringFormat drawFormatTitle = new StringFormat();
            // intStartY walks down the page: 20 for the title, 40 for the name line, then 60 for
            // the top of the grid. From there each row adds 25, or 50 for double-height rows.
            int intStartY = 20;

            #region 标题
            strTitle = "2型糖尿病患者随访服务记录表";
            SizeF TitleSizeF = e.Graphics.MeasureString(strTitle, m_fotTitleFont);
            // Centres the title over the 746-wide grid that starts at x = 40. For example, a title
            // measured at 300 wide gives 373 − 150 = 223, so it is drawn at x = 263.
            int intTitleX = (int)(746.0 / 2 - TitleSizeF.Width / 2);
            e.Graphics.DrawString(strTitle, m_fotTitleFont, m_slbBrush, (40 + intTitleX), intStartY);
            intStartY = intStartY + 20;
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, 60, intStartY);

            // The code length chooses the box template on the name line. A 16-character code gets
            // 2 + 5 boxes and a 17-character code gets 3 + 5 boxes. Other lengths get no template
            // and no digits.
            if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 16)
            {
                // Right-aligned with a 20-unit margin inside the grid's right edge at 787.
                SizeF idSizeF = e.Graphics.MeasureString("编号□□-□□□□□", m_fotSubTitleFont);
                e.Graphics.DrawString("编号□□-□□□□□", m_fotSubTitleFont, m_slbBrush, (787 - idSizeF.Width - 20), intStartY);
            }
            else if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 17)
            {
                SizeF idSizeF = e.Graphics.MeasureString("编号□□□-□□□□□", m_fotSubTitleFont);
                e.Graphics.DrawString("编号□□□-□□□□□", m_fotSubTitleFont, m_slbBrush, (787 - idSizeF.Width - 20), intStartY);
            }

            #endregion
            intStartY = intStartY + 20;
            // 60 + 1093 = 1153, which is the bottom rule that intStartY reaches after the last
            // signature row.
            int intHeight = 1093;
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle(40, intStartY, 747, intHeight));

            RectangleF rect = new RectangleF();
            rect.X = 40;
            rect.Y = intStartY;
            rect.Width = 140;
            rect.Height = 25;                       //row height
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Near;

            // Moves back up to y = 39, onto the name line, so the code's digits land inside the
            // boxes drawn at y = 40.
            rect.Y = intStartY - 21;
            rect.Width = 30;

            // For 16 characters, positions 9 to 15 (seven characters) fill the boxes. The X values
            // jump from 655 to 682 to step over the dash between the two box groups.
            if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 16)
            {
                rect.X = 637;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[9].ToString(), m_fotSubTitleFont, m_slbBrush, rect, format);
                rect.X = 655;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[10].ToString(), m_fotSubTitleFont, m_slbBrush, rect, format);
                rect.X = 682;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[11].ToString(), m_fotSubTitleFont, m_slbBrush, rect, format);
                rect.X = 701;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[12].ToString(), m_fotSubTitleFont, m_slbBrush, rect, format);
                rect.X = 718;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[13].ToString(), m_fotSubTitleFont, m_slbBrush, rect, format);
                rect.X = 736;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[14].ToString(), m_fotSubTitleFont, m_slbBrush, rect, format);
                rect.X = 752;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[15].ToString(), m_fotSubTitleFont, m_slbBrush, rect, format);
            }
            else if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 17)
            {
                // For 17 characters, positions 9 to 16 (eight characters) are printed. This adds
                // one more box before the dash, so the first digit starts further left at 619.
                rect.X = 619;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[9].ToString(), m_fotSubTitleFont, m_slbBrush, rect, format);
                rect.X = 637;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[10].ToString(), m_fotSubTitleFont, m_slbBrush, rect, format);
                rect.X = 655;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[11].ToString(), m_fotSubTitleFont, m_slbBrush, rect, format);
                rect.X = 682;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[12].ToString(), m_fotSubTitleFont, m_slbBrush, rect, format);
                rect.X = 700;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[13].ToString(), m_fotSubTitleFont, m_slbBrush, rect, format);
                rect.X = 717;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[14].ToString(), m_fotSubTitleFont, m_slbBrush, rect, format);
                rect.X = 734;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[15].ToString(), m_fotSubTitleFont, m_slbBrush, rect, format);
                rect.X = 751;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[16].ToString(), m_fotSubTitleFont, m_slbBrush, rect, format);
            }


            rect.X = 80;
            rect.Y = intStartY + 5;
            rect.Width = 140;
            e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, rect, format);

            // Four column dividers at x = 180, 331, 482 and 633 run from the grid top at 60 down
            // to 60 + 25 + 1068 = 1153. They split the area to the right of the label column into
            // the four record columns.
            e.Graphics.DrawLine(m_GridPen, 180, intStartY, 180, intStartY + 25 + 1068);
            e.Graphics.DrawLine(m_GridPen, 180 + 151, intStartY, 180 + 151, intStartY + 25 + 1068);
            e.Graphics.DrawLine(m_GridPen, 180 + 151 + 151, intStartY, 180 + 151 + 151, intStartY + 25 + 1068);
            e.Graphics.DrawLine(m_GridPen, 180 + 151 + 151 + 151, intStartY, 180 + 151 + 151 + 151, intStartY + 25 + 1068);

            // Row 2 (visit method) starts at y = 85. Its option text is drawn at y = 90, and a
            // record's method digit is later written at y = 88 into the trailing box.
            intStartY = intStartY + 25;
            e.Graphics.DrawLine(m_GridPen, 40, intStartY, 787, intStartY);

            rect.X = 80;
            rect.Y = intStartY + 5;
            rect.Width = 140;
            e.Graphics.DrawString("随访方式", m_fotContentFont, m_slbBrush, rect, format);

            rect.Width = 200;
            for (int i = 0; i < 4; i++)
            {
                // Each record column starts 151 to the right of the one before. Here i = 0 to 3
                // gives x = 180, 331, 482 and 633.
                rect.X = 180 + (151 * i);
                e.Graphics.DrawString("1门诊 2家庭 3电话 □", m_fotContentFont, m_slbBrush, rect, format);
            }

            intStartY = intStartY + 25;
            // The symptom row starts at y = 110. The eight small boxes are drawn at y = 118 in the
            // smaller font, and the symptom digits are written at y = 117 at roughly 19-unit
            // steps.
            rect.Y = intStartY + 8;
            e.Graphics.DrawLine(m_GridPen, 40, intStartY, 787, intStartY);
            rect.Width = 230;
            for (int i = 0; i < 4; i++)
            {
                rect.X = 180 + (151 * i);
                e.Graphics.DrawString("□/□/□/□/□/□/□/□", m_fotSmallContentFont, m_slbBrush, rect, format);
            }

            // A divider at x = 70 runs from 110 to 677. It separates the vertical section titles
            // from the row labels for every section down to the auxiliary checks.
            e.Graphics.DrawLine(m_GridPen, 70, intStartY, 70, intStartY + 25 + 542);

            intStartY = intStartY + 25;
            // This line starts at x = 180, so the symptom label block on the left stays unbroken
            // across the box row and the "other" row.
            e.Graphics.DrawLine(m_GridPen, 180, intStartY, 787, intStartY);

            rect.X = 80;
            rect.Y = intStartY + 5;
            rect.Width = 140;
            for (int i = 0; i < 4; i++)
            {
                rect.X = 185 + (151 * i);
                e.Graphics.DrawString("其他：", m_fotContentFont, m_slbBrush, rect, format);
            }

            rect.X = 46;
            rect.Y = intStartY + 30;
            rect.Width = 40;
            rect.Height = 100;
            // Line breaks inside a 40-wide rectangle stack the characters into a vertical section
            // title.
            e.Graphics.DrawString("症\n\n状", m_fotContentFont, m_slbBrush, rect, format);

            rect.X = 77;
            rect.Y = intStartY - 18;
            rect.Width = 150;
            rect.Height = 180;
            // The eight numbered options here match the eight positions of each record's symptom
            // flag string.
            e.Graphics.DrawString("1无症状\n2多饮\n3多食\n4多尿\n5视力模糊\n6感染\n7手脚麻木\n8下肢浮肿", m_fotContentFont, m_slbBrush, rect, format);

            // The symptom block ends at 135 + 118 = 253, which is the blood pressure row that the
            // values pass writes at y = 258.
            intStartY = intStartY + 118;
            e.Graphics.DrawLine(m_GridPen, 40, intStartY, 787, intStartY);

            rect.X = 46;
            rect.Y = intStartY + 35;
            rect.Width = 40;
            rect.Height = 100;
            e.Graphics.DrawString("体\n\n征", m_fotContentFont, m_slbBrush, rect, format);

            rect.Y = intStartY + 5;
            rect.X = 77;
            rect.Width = 140;
            rect.Height = 25;
            e.Graphics.DrawString("血压（mmHg）", m_fotContentFont, m_slbBrush, rect, format);
            intStartY = intStartY + 25;
            e.Graphics.DrawLine(m_GridPen, 70, intStartY, 787, intStartY);


            rect.Y = intStartY + 5;
            rect.X = 85;
            e.Graphics.DrawString("体重（kg)", m_fotContentFont, m_slbBrush, rect, format);
            intStartY = intStartY + 25;
            e.Graphics.DrawLine(m_GridPen, 70, intStartY, 787, intStartY);

            rect.Y = intStartY + 5;
            rect.X = 82;
            e.Graphics.DrawString("体质指数", m_fotContentFont, m_slbBrush, rect, format);
            intStartY = intStartY + 25;
            e.Graphics.DrawLine(m_GridPen, 70, intStartY, 787, intStartY);

            rect.Y = intStartY + 5;
            rect.X = 78;
            e.Graphics.DrawString("足背动脉搏动", m_fotContentFont, m_slbBrush, rect, format);
            // The foot pulse row starts at 328. Each column's trailing box gets the record's digit
            // at y = 332.
            rect.Width = 180;
            for (int i = 0; i < 4; i++)
            {
                rect.X = 185 + (151 * i);
                e.Graphics.DrawString("1未触及  2触及   □", m_fotContentFont, m_slbBrush, rect, format);
            }

            intStartY = intStartY + 25;
            e.Graphics.DrawLine(m_GridPen, 70, intStartY, 787, intStartY);

            rect.Y = intStartY + 5;
            rect.X = 82;
            e.Graphics.DrawString("其    他", m_fotContentFont, m_slbBrush, rect, format);

            // After the sign rows (blood pressure 253, weight 278, BMI 303, foot pulse 328, other
            // 353) the lifestyle section starts at 378.
            intStartY = intStartY + 25;
            e.Graphics.DrawLine(m_GridPen, 40, intStartY, 787, intStartY);

            rect.X = 46;
            rect.Y = intStartY + 40;
            rect.Width = 40;
            rect.Height = 120;
            e.Graphics.DrawString("生\n活\n方\n式\n指\n导", m_fotContentFont, m_slbBrush, rect, format);

            rect.Y = intStartY + 5;
            rect.X = 77;
            rect.Width = 140;
            rect.Height = 25;
            e.Graphics.DrawString("日吸烟量", m_fotContentFont, m_slbBrush, rect, format);
            rect.Width = 50;
            for (int i = 0; i < 4; i++)
            {
                // The unit is placed about 90 units into each column, leaving the space before it
                // for the value written at x = 225 + 151·i.
                rect.X = 270 + (151 * i);
                e.Graphics.DrawString("支", m_fotContentFont, m_slbBrush, rect, format);
            }
            intStartY = intStartY + 25;
            e.Graphics.DrawLine(m_GridPen, 70, intStartY, 787, intStartY);

            rect.Y = intStartY + 5;
            rect.X = 77;
            rect.Width = 140;
            e.Graphics.DrawString("日饮酒量", m_fotContentFont, m_slbBrush, rect, format);
            rect.Width = 50;
            for (int i = 0; i < 4; i++)
            {
                rect.X = 270 + (151 * i);
                e.Graphics.DrawString("两", m_fotContentFont, m_slbBrush, rect, format);
            }

            intStartY = intStartY + 25;
            e.Graphics.DrawLine(m_GridPen, 70, intStartY, 787, intStartY);

            rect.Y = intStartY + 15;
            rect.X = 85;
            rect.Width = 140;
            e.Graphics.DrawString("运    动", m_fotContentFont, m_slbBrush, rect, format);

            // The exercise row is double height (428 to 478). Each column gets two lines of
            // per-week and minutes text, with a rule between them at intStartY + 23.
            rect.Width = 200;
            for (int i = 0; i < 4; i++)
            {
                rect.X = 192 + (151 * i);
                rect.Y = intStartY + 8;
                e.Graphics.DrawString("  次/周    分钟/次", m_fotContentFont, m_slbBrush, rect, format);
                // The rule runs from 5 units left of the text to 135 units right of it, staying
                // inside the 151-wide column.
                e.Graphics.DrawLine(m_GridPen, rect.X - 5, intStartY + 23, rect.X + 135, intStartY + 23);
                rect.Y = intStartY + 30;
                e.Graphics.DrawString("  次/周    分钟/次", m_fotContentFont, m_slbBrush, rect, format);
            }

            intStartY = intStartY + 50;
            e.Graphics.DrawLine(m_GridPen, 70, intStartY, 787, intStartY);

            rect.Y = intStartY + 5;
            rect.X = 80;
            rect.Width = 140;
            e.Graphics.DrawString("主食（克/天）", m_fotContentFont, m_slbBrush, rect, format);

            intStartY = intStartY + 25;
            e.Graphics.DrawLine(m_GridPen, 70, intStartY, 787, intStartY);

            rect.Y = intStartY + 5;
            rect.X = 85;
            rect.Height = 25;
            e.Graphics.DrawString("心理调整", m_fotContentFont, m_slbBrush, rect, format);
            rect.Width = 200;
            for (int i = 0; i < 4; i++)
            {
                rect.X = 182 + (151 * i);
                e.Graphics.DrawString("1良好 2一般 3差  □", m_fotContentFont, m_slbBrush, rect, format);
            }
            intStartY = intStartY + 25;
            e.Graphics.DrawLine(m_GridPen, 70, intStartY, 787, intStartY);

            rect.Y = intStartY + 5;
            rect.X = 85;
            e.Graphics.DrawString("遵医行为", m_fotContentFont, m_slbBrush, rect, format);
            rect.Width = 200;
            for (int i = 0; i < 4; i++)
            {
                rect.X = 182 + (151 * i);
                e.Graphics.DrawString("1良好 2一般 3差  □", m_fotContentFont, m_slbBrush, rect, format);
            }
            intStartY = intStartY + 25;
            e.Graphics.DrawLine(m_GridPen, 40, intStartY, 787, intStartY);

            rect.X = 46;
            rect.Y = intStartY + 30;
            rect.Width = 40;
            rect.Height = 80;
            e.Graphics.DrawString("辅\n助\n检\n查", m_fotContentFont, m_slbBrush, rect, format);

            e.Graphics.DrawLine(m_GridPen, 70, intStartY, 787, intStartY);

            rect.Y = intStartY + 5;
            rect.X = 85;
            rect.Width = 140;
            rect.Height = 25;
            e.Graphics.DrawString("空腹血糖值", m_fotContentFont, m_slbBrush, rect, format);
            // Each column draws an 85-unit underline ending where "mmol/L" starts. The glucose
            // value is written at x = 225 + 151·i on that blank.
            for (int i = 0; i < 4; i++)
            {
                rect.X = 272 + (151 * i);
                e.Graphics.DrawLine(m_GridPen, rect.X - 85, intStartY + 21, rect.X, intStartY + 21);
                e.Graphics.DrawString("mmol/L", m_fotContentFont, m_slbBrush, rect, format);
            }
            intStartY = intStartY + 25;
            e.Graphics.DrawLine(m_GridPen, 70, intStartY, 787, intStartY);

            rect.Y = intStartY + 40;
            rect.X = 90;
            rect.Width = 140;
            e.Graphics.DrawString("其他检查", m_fotContentFont, m_slbBrush, rect, format);

            rect.Y = intStartY + 5;
            rect.Width = 160;
            for (int i = 0; i < 4; i++)
            {
                rect.X = 182 + (151 * i);
                e.Graphics.DrawString("糖化血红蛋白", m_fotContentFont, m_slbBrush, rect, format);
                // The blank for the HbA1c value sits between the label and the percent sign at 310
                // + 151·i.
                e.Graphics.DrawLine(m_GridPen, rect.X + 88, intStartY + 21, rect.X + 128, intStartY + 21);
                rect.X = 310 + (151 * i);
                e.Graphics.DrawString("％", m_fotContentFont, m_slbBrush, rect, format);
            }
            intStartY = intStartY + 25;
            rect.Y = intStartY + 5;
            rect.Width = 160;
            for (int i = 0; i < 4; i++)
            {
                rect.X = 182 + (151 * i);
                e.Graphics.DrawString("检查日期:   月   日", m_fotContentFont, m_slbBrush, rect, format);
                // Two blanks for the month and the day. The values pass writes month and day only,
                // at x = 250 and x = 290.
                e.Graphics.DrawLine(m_GridPen, rect.X + 64, intStartY + 21, rect.X + 88, intStartY + 21);
                e.Graphics.DrawLine(m_GridPen, rect.X + 103, intStartY + 21, rect.X + 128, intStartY + 21);
            }
            intStartY = intStartY + 25;
            // Two rows (628 and 653) hold only a blank rule in each column, with no label and no
            // values written by this code.
            for (int i = 0; i < 4; i++)
            {
                rect.X = 40 + (151 * i);
                e.Graphics.DrawLine(m_GridPen, rect.X + 148, intStartY + 21, rect.X + 285, intStartY + 21);
            }
            intStartY = intStartY + 25;
            for (int i = 0; i < 4; i++)
            {
                rect.X = 40 + (151 * i);
                e.Graphics.DrawLine(m_GridPen, rect.X + 148, intStartY + 21, rect.X + 285, intStartY + 21);
            }

            // The medication compliance row starts at 678, which closes the x = 70 divider begun
            // at the symptom row.
            intStartY = intStartY + 25;
            e.Graphics.DrawLine(m_GridPen, 40, intStartY, 787, intStartY);
            rect.X = 70;
            rect.Y = intStartY + 5;
            rect.Width = 140;
            e.Graphics.DrawString("服药依从性", m_fotContentFont, m_slbBrush, rect, format);
            rect.Width = 200;
            for (int i = 0; i < 4; i++)
            {
                rect.X = 180 + (151 * i);
                e.Graphics.DrawString("1规律2间断3不服药 □", m_fotContentFont, m_slbBrush, rect, format);
            }


            intStartY = intStartY + 25;
            e.Graphics.DrawLine(m_GridPen, 40, intStartY, 787, intStartY);
            rect.Y = intStartY + 5;
            rect.X = 67;
            e.Graphics.DrawString("药物不良反应", m_fotContentFont, m_slbBrush, rect, format);
            rect.Width = 200;
            for (int i = 0; i < 4; i++)
            {
                rect.X = 180 + (151 * i);
                e.Graphics.DrawString("1无 2有           □", m_fotContentFont, m_slbBrush, rect, format);
            }

            intStartY = intStartY + 25;
            e.Graphics.DrawLine(m_GridPen, 40, intStartY, 787, intStartY);
            rect.X = 70;
            rect.Y = intStartY + 5;
            rect.Width = 140;
            e.Graphics.DrawString("低血糖反应", m_fotContentFont, m_slbBrush, rect, format);
            rect.Width = 200;
            for (int i = 0; i < 4; i++)
            {
                rect.X = 180 + (151 * i);
                e.Graphics.DrawString("1无 2 偶尔 3频繁  □", m_fotContentFont, m_slbBrush, rect, format);
            }
            intStartY = intStartY + 25;
            e.Graphics.DrawLine(m_GridPen, 40, intStartY, 787, intStartY);

            // The visit classification row is double height (753 to 803). Its label is lowered by
            // 15 to sit midway, and the record's digit goes into the second line's box at y = 782.
            rect.Y = intStartY + 15;
            rect.X = 67;
            e.Graphics.DrawString("此次随访分类", m_fotContentFont, m_slbBrush, rect, format);
            for (int i = 0; i < 4; i++)
            {
                rect.X = 180 + (151 * i);
                rect.Y = intStartY + 8;
                rect.Width = 200;
                e.Graphics.DrawString("1控制满意2控制不满意", m_fotContentFont, m_slbBrush, rect, format);
                rect.Y = intStartY + 30;
                e.Graphics.DrawString("3不良反应4并发症  □", m_fotContentFont, m_slbBrush, rect, format);
            }

            intStartY = intStartY + 50;
            e.Graphics.DrawLine(m_GridPen, 40, intStartY, 787, intStartY);

            rect.X = 46;
            rect.Y = intStartY + 60;
            rect.Width = 40;
            rect.Height = 120;

            e.Graphics.DrawString("用\n药\n情\n况", m_fotContentFont, m_slbBrush, rect, format);
            // A divider at x = 70 runs from 803 to 1053. It covers the three drug pairs, the
            // insulin row and the two referral rows.
            e.Graphics.DrawLine(m_GridPen, 70, intStartY, 70, intStartY + 25 + 225);

            //药物1
            rect.Y = intStartY + 5;
            rect.X = 89;
            rect.Width = 140;
            rect.Height = 25;
            // Each drug takes a name row and a usage row, so the drug rows start at 803, 853 and
            // 903. The values pass uses 809 + 50·n for the names to match.
            e.Graphics.DrawString("药物名称1", m_fotContentFont, m_slbBrush, rect, format);

            intStartY = intStartY + 25;
            e.Graphics.DrawLine(m_GridPen, 70, intStartY, 787, intStartY);

            rect.Y = intStartY + 5;
            rect.X = 103;
            e.Graphics.DrawString("用法", m_fotContentFont, m_slbBrush, rect, format);
            for (int i = 0; i < 4; i++)
            {
                rect.X = 183 + (151 * i);
                rect.Width = 200;
                e.Graphics.DrawString("每日  次  每次   ", m_fotContentFont, m_slbBrush, rect, format);
                // The splitter at 70 units into the column divides the times-per-day part from the
                // dose part of the usage text.
                e.Graphics.DrawLine(m_GridPen, rect.X + 70, intStartY, rect.X + 70, intStartY + 25);
            }
            intStartY = intStartY + 25;
            e.Graphics.DrawLine(m_GridPen, 70, intStartY, 787, intStartY);


            //药物2
            rect.Y = intStartY + 5;
            rect.X = 89;
            e.Graphics.DrawString("药物名称2", m_fotContentFont, m_slbBrush, rect, format);


            intStartY = intStartY + 25;
            e.Graphics.DrawLine(m_GridPen, 70, intStartY, 787, intStartY);

            rect.Y = intStartY + 5;
            rect.X = 103;
            e.Graphics.DrawString("用法", m_fotContentFont, m_slbBrush, rect, format);
            for (int i = 0; i < 4; i++)
            {
                rect.X = 183 + (151 * i);
                rect.Width = 200;
                e.Graphics.DrawString("每日  次  每次   ", m_fotContentFont, m_slbBrush, rect, format);
                e.Graphics.DrawLine(m_GridPen, rect.X + 70, intStartY, rect.X + 70, intStartY + 25);
            }

            intStartY = intStartY + 25;
            e.Graphics.DrawLine(m_GridPen, 70, intStartY, 787, intStartY);

            //药物3
            rect.Y = intStartY + 5;
            rect.X = 89;
            e.Graphics.DrawString("药物名称3", m_fotContentFont, m_slbBrush, rect, format);

            intStartY = intStartY + 25;
            e.Graphics.DrawLine(m_GridPen, 70, intStartY, 787, intStartY);

            rect.Y = intStartY + 5;
            rect.X = 103;
            e.Graphics.DrawString("用法", m_fotContentFont, m_slbBrush, rect, format);
            for (int i = 0; i < 4; i++)
            {
                rect.X = 183 + (151 * i);
                rect.Width = 200;
                e.Graphics.DrawString("每日  次  每次   ", m_fotContentFont, m_slbBrush, rect, format);
                e.Graphics.DrawLine(m_GridPen, rect.X + 70, intStartY, rect.X + 70, intStartY + 25);
            }
            intStartY = intStartY + 25;
            e.Graphics.DrawLine(m_GridPen, 70, intStartY, 787, intStartY);


            rect.Y = intStartY + 17;
            rect.X = 98;
            e.Graphics.DrawString("胰岛素", m_fotContentFont, m_slbBrush, rect, format);


            // The insulin row is double height (953 to 1003). No record value is written into it
            // by this method.
            intStartY = intStartY + 50;
            e.Graphics.DrawLine(m_GridPen, 40, intStartY, 787, intStartY);

            rect.X = 46;
            rect.Y = intStartY + 12;
            rect.Width = 40;
            rect.Height = 35;
            e.Graphics.DrawString("转\n诊", m_fotContentFont, m_slbBrush, rect, format);

            rect.Y = intStartY + 5;
            rect.X = 103;
            rect.Width = 140;
            rect.Height = 25;
            e.Graphics.DrawString("原因", m_fotContentFont, m_slbBrush, rect, format);

            intStartY = intStartY + 25;
            e.Graphics.DrawLine(m_GridPen, 70, intStartY, 787, intStartY);

            rect.Y = intStartY + 5;
            rect.X = 88;
            e.Graphics.DrawString("机构及科别", m_fotContentFont, m_slbBrush, rect, format);

            intStartY = intStartY + 25;
            e.Graphics.DrawLine(m_GridPen, 40, intStartY, 787, intStartY);
            rect.X = 75;
            rect.Y = intStartY + 5;
            e.Graphics.DrawString("随访意见", m_fotContentFont, m_slbBrush, rect, format);

            // After referral (1003 and 1028) come the follow-up advice row at 1053, the next-date
            // row at 1078, the family signature row at 1103 and the doctor signature row at 1128,
            // ending at 1153.
            intStartY = intStartY + 25;
            e.Graphics.DrawLine(m_GridPen, 40, intStartY, 787, intStartY);

            rect.Y = intStartY + 5;
            rect.X = 67;
            e.Graphics.DrawString("下次随访日期", m_fotContentFont, m_slbBrush, rect, format);

            intStartY = intStartY + 25;
            e.Graphics.DrawLine(m_GridPen, 40, intStartY, 787, intStartY);
            rect.Y = intStartY + 5;
            rect.X = 45;
            rect.Width = 160;
            e.Graphics.DrawString("服务对象或家属签名", m_fotContentFont, m_slbBrush, rect, format);

            intStartY = intStartY + 25;
            e.Graphics.DrawLine(m_GridPen, 40, intStartY, 787, intStartY);
            rect.Y = intStartY + 5;
            rect.X = 67;
            e.Graphics.DrawString("随访医生签名", m_fotContentFont, m_slbBrush, rect, format);


            #region 随访记录值
            // Every Y below is an absolute page position derived from the row walk above, starting
            // at a grid top of 60. If a row height above changes, these values must move with it.
            // Column i shifts each field by 151·i.
            for (int i = 0; i < m_lstTNBVisitRecord_VO.Count; i++)
            {
                rect.X = 203 + (151 * i);
                rect.Y = 65;
                rect.Width = 140;
                // Written under the header at y = 65, as year, month and day with Chinese unit
                // characters.
                e.Graphics.DrawString(Convert.ToDateTime(m_lstTNBVisitRecord_VO[i].m_strRECORDDATE_DAT).ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, rect, format);

                // Only codes 1 to 3 print a digit. Any other value leaves the box empty.
                if (m_lstTNBVisitRecord_VO[i].m_intVISITTYPE_INT == 1)
                {
                    rect.X = 315 + (151 * i);
                    rect.Y = 88;
                    rect.Width = 20;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rect, format);
                }
                else if (m_lstTNBVisitRecord_VO[i].m_intVISITTYPE_INT == 2)
                {
                    rect.X = 315 + (151 * i);
                    rect.Y = 88;
                    rect.Width = 20;
                    e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rect, format);
                }
                else if (m_lstTNBVisitRecord_VO[i].m_intVISITTYPE_INT == 3)
                {
                    rect.X = 315 + (151 * i);
                    rect.Y = 88;
                    rect.Width = 20;
                    e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rect, format);
                }
                //糖尿病症状体征 VISIT_DIABETESSYMPTOM
                if (m_lstTNBVisitRecord_VO[i].m_strDIABETESSYMPTOM_CHR[0] == '1')
                {
                    // m_strDIABETESSYMPTOM_CHR is read as positional flags, where position k is
                    // '1' when option k + 1 is ticked. If position 0 (no symptoms) is '1', only
                    // digit 1 is printed, and both the other flags and the free text are skipped.
                    rect.X = 183 + (151 * i);
                    rect.Y = 117;

                    rect.Width = 20;
                    e.Graphics.DrawString("1", m_fotSmallContentFont, m_slbBrush, rect, format);
                }
                else
                {
                    // Positions 1 to 7 are each checked on their own, so several symptoms can be
                    // printed together. The string therefore needs at least eight characters
                    // whenever position 0 is not '1'.
                    if (m_lstTNBVisitRecord_VO[i].m_strDIABETESSYMPTOM_CHR[1] == '1')
                    {
                        rect.X = 202 + (151 * i);
                        rect.Y = 117;

                        rect.Width = 20;
                        e.Graphics.DrawString("2", m_fotSmallContentFont, m_slbBrush, rect, format);
                    }
                    if (m_lstTNBVisitRecord_VO[i].m_strDIABETESSYMPTOM_CHR[2] == '1')
                    {
                        rect.X = 221 + (151 * i);
                        rect.Y = 117;

                        rect.Width = 20;
                        e.Graphics.DrawString("3", m_fotSmallContentFont, m_slbBrush, rect, format);
                    }
                    if (m_lstTNBVisitRecord_VO[i].m_strDIABETESSYMPTOM_CHR[3] == '1')
                    {
                        rect.X = 240 + (151 * i);
                        rect.Y = 117;

                        rect.Width = 20;
                        e.Graphics.DrawString("4", m_fotSmallContentFont, m_slbBrush, rect, format);
                    }
                    if (m_lstTNBVisitRecord_VO[i].m_strDIABETESSYMPTOM_CHR[4] == '1')
                    {
                        rect.X = 259 + (151 * i);
                        rect.Y = 117;

                        rect.Width = 20;
                        e.Graphics.DrawString("5", m_fotSmallContentFont, m_slbBrush, rect, format);
                    }
                    if (m_lstTNBVisitRecord_VO[i].m_strDIABETESSYMPTOM_CHR[5] == '1')
                    {
                        rect.X = 278 + (151 * i);
                        rect.Y = 117;

                        rect.Width = 20;
                        e.Graphics.DrawString("6", m_fotSmallContentFont, m_slbBrush, rect, format);
                    }
                    if (m_lstTNBVisitRecord_VO[i].m_strDIABETESSYMPTOM_CHR[6] == '1')
                    {
                        rect.X = 296 + (151 * i);
                        rect.Y = 117;

                        rect.Width = 20;
                        e.Graphics.DrawString("7", m_fotSmallContentFont, m_slbBrush, rect, format);
                    }
                    if (m_lstTNBVisitRecord_VO[i].m_strDIABETESSYMPTOM_CHR[7] == '1')
                    {
                        rect.X = 315 + (151 * i);
                        rect.Y = 117;

                        rect.Width = 20;
                        e.Graphics.DrawString("8", m_fotSmallContentFont, m_slbBrush, rect, format);
                    }
                    //其他
                    rect.X = 185 + (151 * i);
                    rect.Y = 160;
                    rect.Width = 155;
                    rect.Height = 150;

                    // The 155 × 150 rectangle lets long symptom text wrap down through the column,
                    // below the box row.
                    e.Graphics.DrawString(m_lstTNBVisitRecord_VO[i].m_strDIABETESSYMPTOM_VCHR, m_fotContentFont, m_slbBrush, rect, format);
                }
                //血压 sign_BlutDruck_SBP、DBP
                rect.X = 220 + (151 * i);
                // Printed as systolic/diastolic, for example "130/85". It is printed only when
                // both parts are non-empty, so a half-filled reading leaves the cell blank.
                rect.Y = 258;
                rect.Width = 140;
                if ((m_lstTNBVisitRecord_VO[i].m_strSIGN_BLUTDRUCK_SBP_VCHR != "") && (m_lstTNBVisitRecord_VO[i].m_strSIGN_BLUTDRUCK_DBP_VCHR != ""))
                {
                    e.Graphics.DrawString(m_lstTNBVisitRecord_VO[i].m_strSIGN_BLUTDRUCK_SBP_VCHR + "/" + m_lstTNBVisitRecord_VO[i].m_strSIGN_BLUTDRUCK_DBP_VCHR, m_fotContentFont, m_slbBrush, rect, format);
                }
                //体重、体质指数
                rect.X = 230 + (151 * i);
                rect.Y = 283;
                rect.Width = 140;
                e.Graphics.DrawString(m_lstTNBVisitRecord_VO[i].m_strSIGN_WEIGHT_VCHR, m_fotContentFont, m_slbBrush, rect, format);
                rect.X = 235 + (151 * i);
                rect.Y = 308;
                rect.Width = 140;
                // The BMI is printed as stored, with no calculation from the weight.
                e.Graphics.DrawString(m_lstTNBVisitRecord_VO[i].m_strSIGN_WEIGHT_BMI_VCHR, m_fotContentFont, m_slbBrush, rect, format);
                //足背动脉搏动
                if (m_lstTNBVisitRecord_VO[i].m_intSIGN_FOOTARTERY_INT == 1)
                {
                    rect.X = 313 + (151 * i);
                    rect.Y = 332;
                    rect.Width = 20;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rect, format);
                }
                else
                    if (m_lstTNBVisitRecord_VO[i].m_intSIGN_FOOTARTERY_INT == 2)
                    {
                        rect.X = 313 + (151 * i);
                        rect.Y = 332;
                        rect.Width = 20;
                        e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rect, format);
                    }
                //其他
                rect.X = 180 + (151 * i);
                rect.Y = 358;
                rect.Width = 150;
                // The shared StringFormat is switched to centred for this field. It must be
                // restored straight after, because every later field and the next column reuse the
                // same format object.
                format.Alignment = StringAlignment.Center;
                e.Graphics.DrawString(m_lstTNBVisitRecord_VO[i].m_strSIGN_OTHER_VCHR, m_fotContentFont, m_slbBrush, rect, format);

                format.Alignment = StringAlignment.Near;
                rect.X = 225 + (151 * i);
                rect.Y = 383;
                rect.Width = 140;
                e.Graphics.DrawString(m_lstTNBVisitRecord_VO[i].m_strSMOKING_VCHR, m_fotContentFont, m_slbBrush, rect, format);
                rect.X = 225 + (151 * i);
                rect.Y = 408;
                rect.Width = 140;
                e.Graphics.DrawString(m_lstTNBVisitRecord_VO[i].m_strDRINKING_VCHR, m_fotContentFont, m_slbBrush, rect, format);
                //运动
                rect.X = 192 + (151 * i);
                rect.Y = 435;
                rect.Width = 140;
                e.Graphics.DrawString(m_lstTNBVisitRecord_VO[i].m_strSPORTS_WEEK_VCHR, m_fotContentFont, m_slbBrush, rect, format);
                rect.X = 255 + (151 * i);
                // Minutes share the week value's Y and sit 63 units to its right, within the same
                // line of the double-height exercise row.
                e.Graphics.DrawString(m_lstTNBVisitRecord_VO[i].m_strSPORTS_MINUTE_VCHR, m_fotContentFont, m_slbBrush, rect, format);

                rect.X = 235 + (151 * i);
                rect.Y = 483;
                rect.Width = 140;
                e.Graphics.DrawString(m_lstTNBVisitRecord_VO[i].m_strFOOD_VCHR, m_fotContentFont, m_slbBrush, rect, format);
                // These fields are strings, so they are trimmed before the comparison. A value
                // such as "1 " still counts as option 1.
                if (m_lstTNBVisitRecord_VO[i].m_strMENTALADJUSTMENT_CHR.Trim() == "1")
                {
                    rect.X = 310 + (151 * i);
                    rect.Y = 507;
                    rect.Width = 20;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rect, format);
                }
                else if (m_lstTNBVisitRecord_VO[i].m_strMENTALADJUSTMENT_CHR.Trim() == "2")
                {
                    rect.X = 310 + (151 * i);
                    rect.Y = 507;
                    rect.Width = 20;
                    e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rect, format);
                }
                else if (m_lstTNBVisitRecord_VO[i].m_strMENTALADJUSTMENT_CHR.Trim() == "3")
                {
                    rect.X = 310 + (151 * i);
                    rect.Y = 507;
                    rect.Width = 20;
                    e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rect, format);
                }

                if (m_lstTNBVisitRecord_VO[i].m_strFOLLOWDOC_CHR.Trim() == "1")
                {
                    rect.X = 310 + (151 * i);
                    rect.Y = 532;
                    rect.Width = 20;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rect, format);
                }
                else if (m_lstTNBVisitRecord_VO[i].m_strFOLLOWDOC_CHR.Trim() == "2")
                {
                    rect.X = 310 + (151 * i);
                    rect.Y = 532;
                    rect.Width = 20;
                    e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rect, format);
                }
                else if (m_lstTNBVisitRecord_VO[i].m_strFOLLOWDOC_CHR.Trim() == "3")
                {
                    rect.X = 310 + (151 * i);
                    rect.Y = 532;
                    rect.Width = 20;
                    e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rect, format);
                }

                //空腹血糖值
                rect.X = 225 + (151 * i);
                rect.Y = 558;
                rect.Width = 140;
                // The glucose value goes on the underline that ends just before "mmol/L".
                e.Graphics.DrawString(m_lstTNBVisitRecord_VO[i].m_strSIGN_FBG_VCHR, m_fotContentFont, m_slbBrush, rect, format);
                //糖化血红蛋白
                rect.X = 280 + (151 * i);
                rect.Y = 583;
                rect.Width = 140;
                e.Graphics.DrawString(m_lstTNBVisitRecord_VO[i].m_strSIGN_HBAIC_VCHR, m_fotContentFont, m_slbBrush, rect, format);
                //化验检查日期

                if (Convert.ToDateTime(m_lstTNBVisitRecord_VO[i].m_strCheckTime_dat) != DateTime.MinValue)
                {
                    // A check time that converts to DateTime.MinValue counts as no check date and
                    // leaves the month and day blanks empty. Otherwise only the month and the day
                    // are printed.
                    rect.X = 250 + (151 * i);
                    rect.Y = 608;
                    rect.Width = 140;
                    e.Graphics.DrawString(Convert.ToDateTime(m_lstTNBVisitRecord_VO[i].m_strCheckTime_dat).Month.ToString(), m_fotContentFont, m_slbBrush, rect, format);

                    rect.X = 290 + (151 * i);
                    e.Graphics.DrawString(Convert.ToDateTime(m_lstTNBVisitRecord_VO[i].m_strCheckTime_dat).Day.ToString(), m_fotContentFont, m_slbBrush, rect, format);
                }
                //此次随访服药依从性：规律，间断，不服药
                if (m_lstTNBVisitRecord_VO[i].m_intTAKEMEDICINE_CHR == 1)
                {
                    // Stored values 1, 2 and 3 print as the same digits in the compliance box at y
                    // = 682.
                    rect.X = 316 + (151 * i);
                    rect.Y = 682;
                    rect.Width = 20;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rect, format);
                }
                else
                    if (m_lstTNBVisitRecord_VO[i].m_intTAKEMEDICINE_CHR == 2)
                    {
                        rect.X = 316 + (151 * i);
                        rect.Y = 682;
                        rect.Width = 20;
                        e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rect, format);
                    }
                    else
                        if (m_lstTNBVisitRecord_VO[i].m_intTAKEMEDICINE_CHR == 3)
                        {
                            rect.X = 316 + (151 * i);
                            rect.Y = 682;
                            rect.Width = 20;
                            e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rect, format);
                        }
                //药物不良反应： 无；有
                if (m_lstTNBVisitRecord_VO[i].m_intAdverseDrugReactions_int == 0)
                {
                    // The stored value is shifted when printed: 0 prints "1" (none) and 1 prints
                    // "2" (present). Other values print nothing.
                    rect.X = 315 + (151 * i);
                    rect.Y = 707;
                    rect.Width = 20;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rect, format);
                }
                else
                    if (m_lstTNBVisitRecord_VO[i].m_intAdverseDrugReactions_int == 1)
                    {
                        rect.X = 315 + (151 * i);
                        rect.Y = 707;
                        rect.Width = 20;
                        e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rect, format);
                        //反应说明
                        rect.X = 237 + (151 * i);
                        // The description is drawn on the same line as the option text, starting
                        // at x = 237 + 151·i.
                        rect.Y = 707;
                        rect.Width = 140;
                        e.Graphics.DrawString(m_lstTNBVisitRecord_VO[i].m_strAdverseDrugReactionsInfo_vchr, m_fotContentFont, m_slbBrush, rect, format);
                    }
                //此次随访服药低血糖反应： 无；偶尔；频繁
                if (m_lstTNBVisitRecord_VO[i].m_intHYPOGLYCEMICREACTION_INT == 1)
                {
                    rect.X = 316 + (151 * i);
                    rect.Y = 732;
                    rect.Width = 20;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rect, format);
                }
                // Three separate checks on one integer, so at most one digit is printed.
                if (m_lstTNBVisitRecord_VO[i].m_intHYPOGLYCEMICREACTION_INT == 2)
                {
                    rect.X = 316 + (151 * i);
                    rect.Y = 732;
                    rect.Width = 20;
                    e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rect, format);
                }
                if (m_lstTNBVisitRecord_VO[i].m_intHYPOGLYCEMICREACTION_INT == 3)
                {
                    rect.X = 316 + (151 * i);
                    rect.Y = 732;
                    rect.Width = 20;
                    e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rect, format);
                }
                //随访分类
                if (m_lstTNBVisitRecord_VO[i].m_intVISITCLASSIFY_INT == 1)
                {
                    // Codes 1 to 4 go in the box on the second line of the double-height
                    // classification row.
                    rect.X = 315 + (151 * i);
                    rect.Y = 782;
                    rect.Width = 20;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rect, format);
                }
                else if (m_lstTNBVisitRecord_VO[i].m_intVISITCLASSIFY_INT == 2)
                {
                    rect.X = 315 + (151 * i);
                    rect.Y = 782;
                    rect.Width = 20;
                    e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rect, format);
                }
                else if (m_lstTNBVisitRecord_VO[i].m_intVISITCLASSIFY_INT == 3)
                {
                    rect.X = 315 + (151 * i);
                    rect.Y = 782;
                    rect.Width = 20;
                    e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rect, format);
                }
                else if (m_lstTNBVisitRecord_VO[i].m_intVISITCLASSIFY_INT == 4)
                {
                    rect.X = 315 + (151 * i);
                    rect.Y = 782;
                    rect.Width = 20;
                    e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, rect, format);
                }

                //本次用药情况
                if (objVisitRecordDrugVOArr != null)
                {
                    // Drugs are printed only when the array is non-null and has at least one
                    // element.
                    if (objVisitRecordDrugVOArr.Length != 0)
                    {
                        // Counts matched drugs for this record only. It restarts at zero for each
                        // column.
                        int intDrugRow = 0;
                        for (int j = 0; j < objVisitRecordDrugVOArr.Length; j++)
                        {
                            // A drug belongs to this visit when its m_lngseqid_int equals the
                            // record's m_lngSEQID_INT. The whole array is scanned once for each
                            // record.
                            if (m_lstTNBVisitRecord_VO[i].m_lngSEQID_INT == objVisitRecordDrugVOArr[j].m_lngseqid_int)
                            {
                                // Only three drug slots exist on the form. When a fourth match is
                                // found, the scan stops and the remaining drugs for this visit are
                                // not printed.
                                if (intDrugRow < 3)
                                {
                                    format.Alignment = StringAlignment.Center;
                                    rect.X = 171 + (151 * i);
                                    // Each drug takes two 25-unit rows. For intDrugRow = 0, 1 and
                                    // 2 the name lands at 809, 859 and 909, inside the name rows
                                    // that start at 803, 853 and 903.
                                    rect.Y = 809 + (25 * intDrugRow * 2);
                                    rect.Width = 175;                                                                       //药物名称
                                    e.Graphics.DrawString(objVisitRecordDrugVOArr[j].m_strdrugname_vchr, m_fotContentFont, m_slbBrush, rect, format);
                                    rect.X = 197 + (151 * i);
                                    rect.Y = 832 + (25 * intDrugRow * 2);
                                    rect.Width = 50;                                                                        //使用频度
                                    // The frequency is written as a count in the times-per-day
                                    // blank. Qd, Bid, Tid and Qid, in capitalised or lower-case
                                    // form, print 1, 2, 3 and 4. Any other spelling is printed as
                                    // stored.
                                    if ((objVisitRecordDrugVOArr[j].m_strdrupfrequency_vchr == "Qd") || (objVisitRecordDrugVOArr[j].m_strdrupfrequency_vchr == "qd"))
                                    {
                                        e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rect, format);
                                    }
                                    else
                                        if ((objVisitRecordDrugVOArr[j].m_strdrupfrequency_vchr == "Bid") || (objVisitRecordDrugVOArr[j].m_strdrupfrequency_vchr == "bid"))
                                        {
                                            e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rect, format);
                                        }
                                        else
                                            if ((objVisitRecordDrugVOArr[j].m_strdrupfrequency_vchr == "Tid") || (objVisitRecordDrugVOArr[j].m_strdrupfrequency_vchr == "tid"))
                                            {
                                                e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rect, format);
                                            }
                                            else
                                                if ((objVisitRecordDrugVOArr[j].m_strdrupfrequency_vchr == "Qid") || (objVisitRecordDrugVOArr[j].m_strdrupfrequency_vchr == "qid"))
                                                {
                                                    e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, rect, format);
                                                }
                                                else
                                                {
                                                    e.Graphics.DrawString(objVisitRecordDrugVOArr[j].m_strdrupfrequency_vchr, m_fotContentFont, m_slbBrush, rect, format);
                                                }

                                    rect.X = 277 + (151 * i);
                                    // The dose and its unit are joined without a separator. For
                                    // example, "0.5" and "g" print as "0.5g" in the part after the
                                    // splitter.
                                    rect.Y = 834 + (25 * intDrugRow * 2);
                                    rect.Width = 50;                                                                        //每次剂量及单位
                                    e.Graphics.DrawString(objVisitRecordDrugVOArr[j].m_strdrugdoseones_vchr + objVisitRecordDrugVOArr[j].m_strdrupdoseunit_vchr, m_fotContentFont, m_slbBrush, rect, format);
                                    // Restores left alignment for the next drug and for the
                                    // referral and later fields.
                                    format.Alignment = StringAlignment.Near;
                                    intDrugRow++;
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                    }
                }

                //转诊原因
                if (m_lstTNBVisitRecord_VO[i].m_intREFERRALS_INT == 2)
                {
                    // Referral text is printed only when m_intREFERRALS_INT is 2. Any other value
                    // leaves both referral rows blank.
                    rect.X = 171 + (151 * i);
                    rect.Width = 170;
                    string CollectedResult = string.Empty;
                    // The first two characters of m_strREFERRALSREASON_VCHR are flags. The string
                    // needs at least two characters on this path.
                    if (m_lstTNBVisitRecord_VO[i].m_strREFERRALSREASON_VCHR[0] == '1')
                    {
                        CollectedResult = "符合转诊条件,";
                    }
                    if (m_lstTNBVisitRecord_VO[i].m_strREFERRALSREASON_VCHR[1] == '1')
                    {
                        CollectedResult += "患者要求";
                    }
                    else
                    {
                        // Worked cases: both flags set gives "符合转诊条件,患者要求". Only the first flag
                        // gives "符合转诊条件", with the trailing comma trimmed. Only the second flag
                        // gives "患者要求". With neither flag the result is empty.
                        CollectedResult = CollectedResult.TrimEnd(',');
                    }

                    format.Alignment = StringAlignment.Center;
                    rect.Y = 1007;
                    e.Graphics.DrawString(CollectedResult ?? "", m_fotContentFont, m_slbBrush, rect, format);
                    CollectedResult = null;

                    rect.Y = 1032;
                    // The referral organisation is printed centred on the next row. A null value
                    // prints as an empty string.
                    e.Graphics.DrawString(m_lstTNBVisitRecord_VO[i].m_strREFERRALSORGANIZ_VCHR ?? "", m_fotContentFont, m_slbBrush, rect, format);
                    format.Alignment = StringAlignment.Near;
                }
                //随访意见
                rect.X = 171 + (151 * i);
                rect.Y = 1057;
                rect.Width = 170;
                // The advice is centred across a 170-wide box that starts at 171 + 151·i.
                format.Alignment = StringAlignment.Center;
                e.Graphics.DrawString(m_lstTNBVisitRecord_VO[i].m_strFOLLOWUPIDEA_VCHR, m_fotContentFont, m_slbBrush, rect, format);
                format.Alignment = StringAlignment.Near;
                //下次预定随访时间
                rect.X = 203 + (151 * i);
                rect.Y = 1082;
                rect.Width = 140;
                // The next visit date uses the same date format as the header row, at y = 1082.
                e.Graphics.DrawString(Convert.ToDateTime(m_lstTNBVisitRecord_VO[i].m_strNEXTRECORDATE_DAT).ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, rect, format);
                //服务对象或家属签名
                rect.X = 218 + (151 * i);
                rect.Y = 1107;
                rect.Width = 140;
                e.Graphics.DrawString(m_lstTNBVisitRecord_VO[i].m_strFAMILIESSIGNATURE_VCHR, m_fotContentFont, m_slbBrush, rect, format);
                //随访医生签名
                rect.X = 218 + (151 * i);
                rect.Y = 1132;
                rect.Width = 140;
                e.Graphics.DrawString(m_lstTNBVisitRecord_VO[i].m_strRECORDDOCNAME_VCHR, m_fotContentFont, m_slbBrush, rect, format);
            }
            #endregion


            // HasMorePages is set only on pages that are not the last. On the last page it is left
            // at its default, which ends the job.
            if (p_blnPrint)
            {
                e.HasMorePages = true;
            }
        }
        #endregion infPrintTool members

        /// <summary>
        /// These are created by m_mthInitPrintTool and released by m_mthDisposePrintTools. Between
        /// those calls they are shared by every page.
        /// </summary>
        private Font m_fotTitleFont;
        private Font m_fotSubTitleFont;
        private Font m_fotContentFont;
        private Font m_fotSmallContentFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;

        /// <summary>
        /// The resident whose name and code appear on each page header.
        /// </summary>
        private jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        /// <summary>
        /// The full visit list, read by index across pages through intCurrentRecord.
        /// </summary>
        private List<jalmeDor.CommunitySystemVO.clsTNBVisitRecordVO> m_lstGlobalTNBVisitRecord_VO;

        /// <summary>
        /// All drugs for all visits. Each record picks its own drugs by matching sequence id.
        /// </summary>
        private jalmeDor.CommunitySystemVO.clsVisitRecordDrugVO[] objVisitRecordDrugVOArr;//本次用药情况

        #region Private Class

        /// <summary>
        /// Prints a titled block of wrapped text: first the bold title, then one content line per
        /// call to m_mthPrintNextLine. The position and text come from an object array set through
        /// m_ObjPrintLineInfo.
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintLineTool;
            private string m_strTitle;
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;

            /// <summary>
            /// True until the title has been drawn. m_mthReset sets it back to true.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// When 1, the content starts on the line after the title. Otherwise the first content
            /// line shares the title's Y. It is set from element 5 of the info array.
            /// </summary>
            private int m_intContentAtNextLine = 1;

            public clsPrintContent()
            {
                // The line tool wraps the content text and hands out one line at a time through
                // m_BlnHaveNextLine and m_mthPrintLine.
                m_objPrintLineTool = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// p_intPosY is advanced by 25 for each line used, so the caller's Y position follows
            /// what was drawn. p_fntNormalText is not read.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnIsFirstPrint)
                {
                    Font boldFont = new Font("SimSun", 10.5f, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, boldFont, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;

                    // With m_intContentAtNextLine = 1, starting at Y = 100 moves the content to
                    // 125. With any other value, the first content line is drawn at 100 beside the
                    // title.
                    if (m_intContentAtNextLine == 1)
                        p_intPosY = p_intPosY + 25;

                    // When there is no content at all, a further 25 is added, so the title alone
                    // still leaves a blank line below it.
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY = p_intPosY + 25;
                }

                // At most one content line is printed per call, and each printed line moves Y down
                // by 25.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 25;
                }

                // Records whether another content line remains after this call.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// Prepares the block to print again from the title, and restarts the line tool at the
            /// first line of its content.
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
                    return m_objPrintLineInfo;
                }
                set
                {
                    // A null value is ignored and the previous settings are kept.
                    if (value != null)
                    {
                        // Expected layout: [0] content text, [1] title, [2] title X, [3] content
                        // X, [4] content width, [5] next-line flag. Elements 2 to 5 must format as
                        // integers, or int.Parse throws.
                        object[] objInfo = (object[])value;
                        m_strTitle = objInfo[1].ToString();
                        m_intTitlePosX = int.Parse(objInfo[2].ToString());
                        m_intContentPosX = int.Parse(objInfo[3].ToString());
                        m_intContentWidth = int.Parse(objInfo[4].ToString());
                        m_intContentAtNextLine = int.Parse(objInfo[5].ToString());
                        // Loading new text into the line tool restarts wrapping from that text's
                        // beginning.
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(objInfo[0].ToString(), "");
                    }
                }
            }
        }

        #endregion Private Class
    }
}
