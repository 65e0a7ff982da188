/*
 * Prints hypertension follow-up visit records onto a fixed paper form, four visits per page, one
 * visit per column. The caller passes the resident, the visit list and its drug rows through the
 * three-argument m_mthSetPrintInfo, and creates fonts, pen and brush with m_mthInitPrintTool. The
 * print framework then calls m_mthPrintPage once per page with PrintPageEventArgs. Each call takes
 * the next four records and passes them to m_mthPrintPageSub, which draws the grid and labels and
 * then writes each record into its column at fixed coordinates. Paging counters are reset after
 * the last page, and m_mthDisposePrintTools releases the drawing objects.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;
using System.Collections.Generic;
using jalmeDor.Base.Control;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// Keeps paging state in fields between m_mthPrintPage calls, so one instance serves one print
    /// run at a time; the counters return to their start values after the final page.
    /// </summary>
    public class clsGXYVisitRecordPrintTool_CS : infPrintTool
    {
        //打印字体字型
        private System.Drawing.Font m_fotTitleFont;        //标题 报告名称字型
        /// <summary>
        /// All four fonts are SimSun and stay null until m_mthInitPrintTool runs; the title font is
        /// used only for the heading, this sub-title font for the name line and code digits, and
        /// the small font for the symptom code digits.
        /// </summary>
        private System.Drawing.Font m_fotSubTitleFont;       //报告单表头字型
        private System.Drawing.Font m_fotContentFont;       //正文字型
        private System.Drawing.Font m_fotSmallContentFont;	//小正文字型

        //画笔和笔刷
        private System.Drawing.Pen m_GridPen;
        /// <summary>
        /// Black 1-unit pen for every grid line and black brush for every string; both are created
        /// in m_mthInitPrintTool and disposed in m_mthDisposePrintTools.
        /// </summary>
        private System.Drawing.SolidBrush m_slbBrush;

        //定义边框
        public enum enmRectangleInfo : int	//边框
        {
            /// <summary>
            /// Page layout constants in page units, which the drawing code casts to int. Width
            /// equals RightX minus LeftX (787 - 40 = 747), and RowStep is the 25-unit height used
            /// by most table rows.
            /// </summary>
            TopY = 30,
            BottomY = 1090,
            LeftX = 40,
            RightX = 787,
            RowStep = 25, //行距
            Width = 747,
            Height = 1010
        }

        #region 公用变量定义
        
        /// <summary>
        /// Resident whose name and code appear in every page header; it must be set before printing
        /// because m_mthPrintPageSub reads both on every page.
        /// </summary>
        private CommunitySystemVO.clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        /// <summary>
        /// Holds the record most recently taken from the full list by m_mthPrintPage.
        /// </summary>
        private clsGXYVisitRecordVO m_objGXYVisitRecordVo;

        /// <summary>
        /// Full visit list supplied by the caller; m_mthPrintPage slices it four records at a time,
        /// starting at intCurrentRecord.
        /// </summary>
        private List<clsGXYVisitRecordVO> m_lstGlobalGXYVisitRecord_VO;
        /// <summary>
        /// True until the page count is computed for the current run; it is set back to true when
        /// the run ends, so the next run recomputes from intRecordCount.
        /// </summary>
        private bool m_blnFirst = true;
        /// <summary>
        /// Drug rows for all visits; m_mthPrintPageSub matches them to a visit by comparing
        /// m_lngseqid_int with the visit's m_lngSEQID_INT.
        /// </summary>
        private clsVisitRecordDrugVO[] objVisitRecordDrugVOArr;

        /// <summary>
        /// intContinuePrint counts the pages already handled in this run, and intCurrentRecord is
        /// the index of the next record to print; both return to 0 after the last page.
        /// </summary>
        private int intContinuePrint = 0;
        private int intCurrentRecord = 0;
        /// <summary>
        /// Copied from the list count in m_mthSetPrintInfo, so only the first intRecordCount
        /// entries are printed even if the list grows afterwards.
        /// </summary>
        private int intRecordCount;//总随访次数
        /// <summary>
        /// intShang is the page count and intYu the number of records on a partly filled last page;
        /// both are set on the first page of a run.
        /// </summary>
        private int intShang;//总纸张数
        private int intYu;//余数

        #endregion

        #region 成员方法
        /// <summary>
        /// Stores only the resident; p_objContent is not read, and the visit list, drug array and
        /// record count keep whatever an earlier call set.
        /// </summary>
        public void m_mthSetPrintInfo(CommunitySystemVO.clsInhabitantRecord_VO p_objCurrentInhabitantVO, object p_objContent)
        {
            m_objCurrentInhabitantVO = p_objCurrentInhabitantVO;
        }

        /// <summary>
        /// Main setup call before printing. The record count is read here, so p_lstGXYVisitRecordVO
        /// must not be null; the drug array may be null or empty, in which case no drug rows are
        /// filled in.
        /// </summary>
        public void m_mthSetPrintInfo(CommunitySystemVO.clsInhabitantRecord_VO p_objCurrentInhabitantVO, List<clsGXYVisitRecordVO> p_lstGXYVisitRecordVO, clsVisitRecordDrugVO[] p_objVisitRecordDrugVOArr)
        {
            m_objCurrentInhabitantVO = p_objCurrentInhabitantVO;
            m_lstGlobalGXYVisitRecord_VO = p_lstGXYVisitRecordVO;
            objVisitRecordDrugVOArr = p_objVisitRecordDrugVOArr;
            intRecordCount = m_lstGlobalGXYVisitRecord_VO.Count;
        }

        /// <summary>
        /// Only warns with a message box when no visit list has been set; it does not block
        /// printing.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            if (m_lstGlobalGXYVisitRecord_VO == null)
            {
                System.Windows.Forms.MessageBox.Show("高血压的随访记录尚未初始化", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Part of the infPrintTool contract; content arrives through m_mthSetPrintInfo, so this
        /// does nothing.
        /// </summary>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
        }

        /// <summary>
        /// Returns null; this tool exposes no print info through the interface.
        /// </summary>
        public object m_objGetPrintInfo()
        {
            return null;
        }

        /// <summary>
        /// Must run before the first page, because every font, the pen and the brush used by
        /// m_mthPrintPageSub are created here; p_objArg is not read.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            //新建字型
            m_fotTitleFont = new Font("SimSun", 15f, System.Drawing.FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12f, System.Drawing.FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);
            m_GridPen = new Pen(System.Drawing.Color.Black, 1.0f);
            m_slbBrush = new SolidBrush(System.Drawing.Color.Black);

            m_fotSmallContentFont = new Font("SimSun", 9f);
        }

        /// <summary>
        /// Releases the objects made in m_mthInitPrintTool and expects that method to have run
        /// first, since each field is dereferenced directly.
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
        /// Nothing to prepare here; the paging state is set up on the first m_mthPrintPage call.
        /// </summary>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
        }

        /// <summary>
        /// Called once per printed page: it takes up to four records, draws them through
        /// m_mthPrintPageSub and decides HasMorePages. With 10 records, intShang becomes 2 and then
        /// 3 because 10 % 4 = 2. Page 1 gets records 0-3 and page 2 gets 4-7, both requesting more
        /// pages; page 3 gets records 8-9 and stops. With 0 records intShang is 0, nothing is drawn
        /// and the counters reset at once.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            if (m_blnFirst)
            {
                // Ceiling division: full pages of four plus one page for any remainder, so 9
                // records give 2 and then 3 pages.
                intShang = intRecordCount / 4;
                intYu = intRecordCount % 4;
                if (intYu != 0) intShang++;
                m_blnFirst = false;
            }

            // Fresh list per page holding only this page's records; its count decides how many
            // columns receive data.
            List<clsGXYVisitRecordVO> m_lstGXYVisitRecord_VO = new List<clsGXYVisitRecordVO>();
            for (int i = 0; i < 4; i++)
            {
                // Ends the loop early on the last page once every record has been taken.
                if (intCurrentRecord > intRecordCount - 1)
                    break;
                m_objGXYVisitRecordVo = m_lstGlobalGXYVisitRecord_VO[intCurrentRecord];
                intCurrentRecord++;
                m_lstGXYVisitRecord_VO.Add(m_objGXYVisitRecordVo);
            }
         
            // HasMorePages is requested for every page except the last, where intContinuePrint ==
            // intShang - 1.
            bool m_blnPrintMore = false;
            if (intContinuePrint < intShang)
            {
                if (intContinuePrint == intShang - 1)
                    m_blnPrintMore = false;
                else
                    m_blnPrintMore = true;
                // p_objPrintArg must be a PrintPageEventArgs; any other type makes this cast throw
                // InvalidCastException.
                m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg, m_blnPrintMore, m_lstGXYVisitRecord_VO);
                m_lstGXYVisitRecord_VO.Clear();
            }
            // The page is counted even when nothing was drawn, so the run still ends. After the
            // final page, all counters and m_blnFirst return to their start state, so the same
            // instance can print again, for example after a preview.
            intContinuePrint++;
            if (intContinuePrint >= intShang)
            {
                intContinuePrint = 0;
                intCurrentRecord = 0;
                m_blnFirst = true;
            }
        }

        public void m_mthEndPrint(object p_objPrintArg)
        {
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// Draws one full form page in two halves: first the grid and fixed labels while advancing
        /// intPosY, then each record's values at fixed absolute Y positions. Those Y values are
        /// tied to the grid rows traced below, so moving or resizing a row means updating both
        /// halves. Column i starts at X = 180 + 151 * i, matching the vertical lines at 180, 331,
        /// 482 and 633. p_blnPrint only sets HasMorePages.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e, bool p_blnPrint, List<clsGXYVisitRecordVO> m_lstGXYVisitRecord_VO)
        {
            int intPosY = (int)enmRectangleInfo.TopY;
            
            // 标题
            SizeF sizeTile = e.Graphics.MeasureString("高血压患者随访服务记录表", m_fotTitleFont);
            // Centres the title over the table: 373 is about half of the 747 table width, so X =
            // LeftX + 373 - textWidth / 2.
            int intTilePosX = (int)(373f - sizeTile.Width / 2);
            e.Graphics.DrawString("高血压患者随访服务记录表", m_fotTitleFont, m_slbBrush, (int)enmRectangleInfo.LeftX + intTilePosX, intPosY);
            intPosY = intPosY + (int)enmRectangleInfo.RowStep;//55

            //编号
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, 60f, intPosY);

            // The code-box template depends on code length: 16 characters get two plus five boxes
            // and 17 get three plus five. Any other length gets no template and, further down, no
            // digits.
            if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 16)
            {
                // The template is measured so that it ends 20 units left of RightX.
                SizeF sizeBh = e.Graphics.MeasureString("编号□□-□□□□□", m_fotSubTitleFont);
                e.Graphics.DrawString("编号□□-□□□□□", m_fotSubTitleFont, m_slbBrush, (int)enmRectangleInfo.RightX - sizeBh.Width - 20, intPosY);
            }
            else if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 17)
            {
                SizeF sizeBh = e.Graphics.MeasureString("编号□□□-□□□□□", m_fotSubTitleFont);
                e.Graphics.DrawString("编号□□□-□□□□□", m_fotSubTitleFont, m_slbBrush, (int)enmRectangleInfo.RightX - sizeBh.Width - 20, intPosY);
            }
            // The table top ends up at Y 75.
            intPosY = intPosY + 20;//75

            // 25 + 1036 = 1061, so the table ends at 75 + 1061 = 1136, the bottom of the last
            // signature row.
            int intTableHeight = (int)enmRectangleInfo.RowStep + 1036;

            // Outer table border from X 40, 747 units wide.
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle((int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.Width, intTableHeight));

            RectangleF rectTxt = new RectangleF();
            rectTxt.X = (int)enmRectangleInfo.LeftX;
            rectTxt.Y = intPosY;
            rectTxt.Width = 140f;
            rectTxt.Height = 25f;
            // One StringFormat serves every string on the page; code that switches it to Center
            // must set it back to Near, or every later string moves.
            StringFormat strtFmt = new StringFormat();
            strtFmt.Alignment = StringAlignment.Near;
            strtFmt.LineAlignment = StringAlignment.Near;

            // Code digits sit 22 units above the table top (Y 53), on the header line beside the
            // box template. A 16-character code puts indices 9 to 15 in seven boxes, and a
            // 17-character code puts indices 9 to 16 in eight; each box has its own fixed X.
            rectTxt.Y = intPosY - 22;
            rectTxt.Width = 30f;
            if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 16)
            {
                rectTxt.X = 637f;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[9].ToString(), m_fotSubTitleFont, m_slbBrush, rectTxt, strtFmt);
                rectTxt.X = 655f;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[10].ToString(), m_fotSubTitleFont, m_slbBrush, rectTxt, strtFmt);
                rectTxt.X = 682f;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[11].ToString(), m_fotSubTitleFont, m_slbBrush, rectTxt, strtFmt);
                rectTxt.X = 701f;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[12].ToString(), m_fotSubTitleFont, m_slbBrush, rectTxt, strtFmt);
                rectTxt.X = 718f;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[13].ToString(), m_fotSubTitleFont, m_slbBrush, rectTxt, strtFmt);
                rectTxt.X = 736f;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[14].ToString(), m_fotSubTitleFont, m_slbBrush, rectTxt, strtFmt);
                rectTxt.X = 752f;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[15].ToString(), m_fotSubTitleFont, m_slbBrush, rectTxt, strtFmt);
            }
            else if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 17)
            {
                rectTxt.X = 619f;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[9].ToString(), m_fotSubTitleFont, m_slbBrush, rectTxt, strtFmt);
                rectTxt.X = 637f;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[10].ToString(), m_fotSubTitleFont, m_slbBrush, rectTxt, strtFmt);
                rectTxt.X = 655f;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[11].ToString(), m_fotSubTitleFont, m_slbBrush, rectTxt, strtFmt);
                rectTxt.X = 682f;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[12].ToString(), m_fotSubTitleFont, m_slbBrush, rectTxt, strtFmt);
                rectTxt.X = 700f;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[13].ToString(), m_fotSubTitleFont, m_slbBrush, rectTxt, strtFmt);
                rectTxt.X = 717f;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[14].ToString(), m_fotSubTitleFont, m_slbBrush, rectTxt, strtFmt);
                rectTxt.X = 734f;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[15].ToString(), m_fotSubTitleFont, m_slbBrush, rectTxt, strtFmt);
                rectTxt.X = 751f;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[16].ToString(), m_fotSubTitleFont, m_slbBrush, rectTxt, strtFmt);
            }
            
            //随访日期
            rectTxt.X = 80f;
            rectTxt.Y = intPosY + 5;
            rectTxt.Width = 140f;
            e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
            // The vertical lines at 180, 331, 482 and 633 split the table into a label column and
            // four 151-wide visit columns, running the full table height.
            e.Graphics.DrawLine(m_GridPen, 180, intPosY, 180, intPosY + (int)enmRectangleInfo.RowStep + 1036);
            e.Graphics.DrawLine(m_GridPen, 331, intPosY, 331, intPosY + (int)enmRectangleInfo.RowStep + 1036);
            e.Graphics.DrawLine(m_GridPen, 482, intPosY, 482, intPosY + (int)enmRectangleInfo.RowStep + 1036);
            e.Graphics.DrawLine(m_GridPen, 633, intPosY, 633, intPosY + (int)enmRectangleInfo.RowStep + 1036);

            //随访方式
            intPosY = intPosY + (int)enmRectangleInfo.RowStep;
            // Full-width row lines run from 40 to 787; lines that start at 70 or 180 leave a group
            // label cell uncut on the left.
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);
            rectTxt.X = 80f;
            rectTxt.Y = intPosY + 5;
            rectTxt.Width = 140f;
            e.Graphics.DrawString("随访方式", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
            // Draws one copy of the visit-type choices per visit column; the data loop later
            // writes the chosen number at X 315 + 151 * i, Y 103.
            for (int i = 0; i < 4; i++)
            {
                rectTxt.X = 180 + (151 * i);
                rectTxt.Width = 200f;
                e.Graphics.DrawString("1门诊 2家庭 3电话 □", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
            }

            //随访时间
            intPosY += (int)enmRectangleInfo.RowStep;
            // This row spans Y 125 to 150; the data loop draws the symptom code digits into its
            // small boxes at Y 132.
            rectTxt.Y = intPosY + 8;
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);
            for (int i = 0; i < 4; i++)
            {
                rectTxt.X = 180 + (151 * i);
                rectTxt.Width = 230f;
                e.Graphics.DrawString("□/□/□/□/□/□/□/□", m_fotSmallContentFont, m_slbBrush, rectTxt, strtFmt);
            }
            // Vertical line at X 70 from Y 125 down 460 units to 585, separating the group
            // headings (symptoms, signs, lifestyle) from their sub-row labels.
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, 70, intPosY + (int)enmRectangleInfo.RowStep + 435);

            //症状
            intPosY = intPosY + (int)enmRectangleInfo.RowStep;
            // This line starts at 180, so the label area on the left stays one merged cell for the
            // symptom list.
            e.Graphics.DrawLine(m_GridPen, 180, intPosY, 787, intPosY);
            rectTxt.X = 80f;
            rectTxt.Y = intPosY + 5;
            rectTxt.Width = 140f;
            for (int i = 0; i < 4; i++)
            {
                rectTxt.X = 185 + (151 * i);
                e.Graphics.DrawString("其他：", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
            }
              
            rectTxt.X = 46f;
            rectTxt.Y = intPosY + 30;
            rectTxt.Width = 40f;
            rectTxt.Height = 100f;
            e.Graphics.DrawString("症\n\n状", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
            rectTxt.X = 77f;
            rectTxt.Y = intPosY - 18;
            rectTxt.Width = 150f;
            rectTxt.Height = 180f;
            // The symptom choices are one multi-line block starting 18 units above the row line,
            // so it fills the merged label area of the symptom section.
            e.Graphics.DrawString("1无症状\n2头痛头晕\n3恶心呕吐\n4眼花耳鸣\n5呼吸困难\n6心悸胸闷\n7鼻衄出血不止\n8四肢发麻\n9下肢水肿", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
            
            
            //体征血压
            intPosY += (int)enmRectangleInfo.RowStep * 5 + 11;
            // The symptom section is 5 rows plus 11 (136 units), so the blood pressure row starts
            // at 150 + 136 = 286.
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);
            rectTxt.X = 46f;
            rectTxt.Y = intPosY + 35;
            rectTxt.Width = 40f;
            rectTxt.Height = 100f;
            e.Graphics.DrawString("体\n\n征", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);

            rectTxt.Y = intPosY + 5;
            rectTxt.X = 77f;
            rectTxt.Width = 140f;
            rectTxt.Height = 25f;
            e.Graphics.DrawString("血压（mmHg）", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
           
            //体重
            intPosY = intPosY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, 787, intPosY);
            rectTxt.Y = intPosY + 5;
            rectTxt.X = 85f;
            e.Graphics.DrawString("体重（kg)", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
            
            //体质指数
            intPosY = intPosY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, 787, intPosY);
            rectTxt.Y = intPosY + 5;
            rectTxt.X = 82f;
            e.Graphics.DrawString("体质指数", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
           
            //心率
            intPosY = intPosY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, 787, intPosY);
            rectTxt.Y = intPosY + 5;
            rectTxt.X = 82f;
            e.Graphics.DrawString("心　　率", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);

            //体征其他
            intPosY = intPosY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, 787, intPosY);
            rectTxt.Y = intPosY + 5;
            rectTxt.X = 82f;
            e.Graphics.DrawString("其    他", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);

            //生活方式
            intPosY = intPosY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);
            rectTxt.X = 46f;
            rectTxt.Y = intPosY + 50;
            rectTxt.Width = 40f;
            rectTxt.Height = 120f;
            e.Graphics.DrawString("生\n活\n方\n式\n指\n导", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);

            rectTxt.Y = intPosY + 5;
            rectTxt.X = 77f;
            rectTxt.Width = 140f;
            rectTxt.Height = 25f;
            e.Graphics.DrawString("日吸烟量（支）", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);

            //饮酒量
            intPosY = intPosY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, 787, intPosY);
            rectTxt.Y = intPosY + 5;
            rectTxt.X = 77f;
            e.Graphics.DrawString("日饮酒量（两）", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);

            //运动
            intPosY = intPosY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, 787, intPosY);
            rectTxt.Y = intPosY + 15;
            rectTxt.X = 85f;
            e.Graphics.DrawString("运    动", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
            for (int i = 0; i < 4; i++)
            {
                rectTxt.X = 192 + (151 * i);
                rectTxt.Y = intPosY + 8;
                rectTxt.Width = 200f;
                e.Graphics.DrawString("  次/周    分钟/次", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                // Each exercise cell holds two text lines split by a short rule at Y + 23; the
                // area is 50 units tall, which is why the next row advances by 50 rather than
                // RowStep.
                e.Graphics.DrawLine(m_GridPen, rectTxt.X - 5, intPosY + 23, rectTxt.X + 135, intPosY + 23);
                rectTxt.Y = intPosY + 30;
                e.Graphics.DrawString("  次/周    分钟/次", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
            }

            //摄盐情况
            intPosY = intPosY + 50;
            // The salt row starts at Y 511, after the 50-unit exercise area that began at 461.
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, 787, intPosY);
            rectTxt.Y = intPosY + 5;
            rectTxt.X = 70f;
            rectTxt.Height = 35f;
            e.Graphics.DrawString("摄盐情况(克/天)", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);

            //心理调试
            intPosY = intPosY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, 787, intPosY);
            rectTxt.Y = intPosY + 5;
            rectTxt.X = 85f;
            rectTxt.Height = 25f;
            e.Graphics.DrawString("心理调整", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
            for (int i = 0; i < 4; i++)
            {
                rectTxt.X = 182 + (151 * i);
                rectTxt.Width = 200f;
                e.Graphics.DrawString("1良好 2一般 3差  □", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
            }

            //遵医行为
            intPosY = intPosY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, 787, intPosY);
            rectTxt.Y = intPosY + 5;
            rectTxt.X = 85f;
            e.Graphics.DrawString("遵医行为", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
            for (int i = 0; i < 4; i++)
            {
                rectTxt.X = 182 + (151 * i);
                rectTxt.Width = 200f;
                e.Graphics.DrawString("1良好 2一般 3差  □", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
            }

            //辅助检查
            intPosY = intPosY + (int)enmRectangleInfo.RowStep;
            // The auxiliary-check row runs from Y 586 to 636; its label sits 17 units down to
            // appear centred in the 50-unit height.
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);
            rectTxt.Y = intPosY + 17;
            rectTxt.X = 75f;
            e.Graphics.DrawString("辅助检查*", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
 
            //服药依从性
            intPosY = intPosY + 50;
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);
            rectTxt.Y = intPosY + 5;
            rectTxt.X = 70f;
            e.Graphics.DrawString("服药依从性", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
            for (int i = 0; i < 4; i++)
            {
                rectTxt.X = 180 + (151 * i);
                rectTxt.Width = 200f;
                e.Graphics.DrawString("1规律2间断3不服药 □", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
            }

            //药物不良反应
            intPosY = intPosY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);
            rectTxt.Y = intPosY + 5;
            rectTxt.X = 67f;
            e.Graphics.DrawString("药物不良反应", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
            for (int i = 0; i < 4; i++)
            {
                rectTxt.X = 180 + (151 * i);
                rectTxt.Width = 200f;
                e.Graphics.DrawString("1无 2有___________□", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
            }

            //此次随访分类
            intPosY = intPosY + (int)enmRectangleInfo.RowStep;
            // The visit-classification area spans 50 units with the choices on two lines; the
            // chosen code goes into the box on the second line.
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);
            rectTxt.Y = intPosY + 15;
            rectTxt.X = 67f;
            e.Graphics.DrawString("此次随访分类", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
            for (int i = 0; i < 4; i++)
            {
                rectTxt.X = 180 + (151 * i);
                rectTxt.Y = intPosY + 8;
                rectTxt.Width = 200f;
                e.Graphics.DrawString("1控制满意2控制不满意", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                rectTxt.Y = intPosY + 30;
                e.Graphics.DrawString("3不良反应4并发症  □", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
            }

            //用药情况
            intPosY = intPosY + 50;
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);
            rectTxt.X = 46f;
            rectTxt.Y = intPosY + 60;
            rectTxt.Width = 40f;
            rectTxt.Height = 120f;
            e.Graphics.DrawString("用\n药\n情\n况", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
            // Vertical line at X 70 from Y 736 down 250 units to 986, covering the medication and
            // referral sub-rows.
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, 70, intPosY + (int)enmRectangleInfo.RowStep + 225);
            
            // Draws three named-drug blocks, each a name row and a usage row: names at Y 736, 786
            // and 836, usage at 761, 811 and 861. The other-drugs pair follows at 886 and 911. The
            // data loop's 742 + 50 * row and 765 + 50 * row positions land in these same rows.
            for (int j = 0; j < 3; j++)
            {
                // The first name row reuses the line already drawn at the section top, so only
                // later blocks draw their own top line.
                if (j > 0)
                {
                    intPosY = intPosY + (int)enmRectangleInfo.RowStep;
                    e.Graphics.DrawLine(m_GridPen, 70, intPosY, 787, intPosY);
                }
                rectTxt.Y = intPosY + 5;
                rectTxt.X = 89f;
                if (j == 0)
                {
                    rectTxt.Width = 140f;
                    rectTxt.Height = 25f;
                }
                e.Graphics.DrawString("药物名称" + (j + 1).ToString(), m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                intPosY = intPosY + (int)enmRectangleInfo.RowStep;
                e.Graphics.DrawLine(m_GridPen, 70, intPosY, 787, intPosY);
                rectTxt.Y = intPosY + 5;
                rectTxt.X = 103f;
                e.Graphics.DrawString("用法", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                for (int i = 0; i < 4; i++)
                {
                    rectTxt.X = 183 + (151 * i);
                    rectTxt.Width = 200f;
                    e.Graphics.DrawString("每日  次  每次   ", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                    // A short vertical rule 70 units into each column separates times per day from
                    // the dose.
                    e.Graphics.DrawLine(m_GridPen, rectTxt.X + 70, intPosY, rectTxt.X + 70, intPosY + (int)enmRectangleInfo.RowStep);
                }
            }
              
            intPosY = intPosY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, 787, intPosY);
            rectTxt.Y = intPosY + 5;
            rectTxt.X = 90f;
            e.Graphics.DrawString("其他药物", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
            intPosY = intPosY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, 787, intPosY);
            rectTxt.Y = intPosY + 5;
            rectTxt.X = 103f;
            e.Graphics.DrawString("用法", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
            for (int i = 0; i < 4; i++)
            {
                rectTxt.X = 183 + (151 * i);
                rectTxt.Width = 200f;
                e.Graphics.DrawString("每日  次  每次   ", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                e.Graphics.DrawLine(m_GridPen, rectTxt.X + 70, intPosY, rectTxt.X + 70, intPosY + (int)enmRectangleInfo.RowStep);
            }

            //转诊
            intPosY = intPosY + (int)enmRectangleInfo.RowStep;
            // Referral rows: the reason row is at Y 936 and the institution row at 961. Data is
            // drawn at 942 and 967 only for visits with m_intREFERRALS_INT 2.
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);
            rectTxt.X = 46f;
            rectTxt.Y = intPosY + 12;
            rectTxt.Width = 40f;
            rectTxt.Height = 35f;
            e.Graphics.DrawString("转\n诊", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);

            rectTxt.Y = intPosY + 5;
            rectTxt.X = 103f;
            rectTxt.Width = 140f;
            rectTxt.Height = 25f;
            e.Graphics.DrawString("原因", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);

            intPosY = intPosY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 70, intPosY, 787, intPosY);
            rectTxt.Y = intPosY + 5;
            rectTxt.X = 88f;
            e.Graphics.DrawString("机构及科别", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);

            //随访意见
            intPosY = intPosY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);
            rectTxt.Y = intPosY + 30;
            rectTxt.X = 75f;
            e.Graphics.DrawString("随访意见", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
            // The follow-up opinion area is three rows (75 units), from 986 to 1061.
            intPosY = intPosY + (int)enmRectangleInfo.RowStep * 3;
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);
            rectTxt.Y = intPosY + 5;
            rectTxt.X = 67f;
            e.Graphics.DrawString("下次随访日期", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);

            intPosY = intPosY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);
            rectTxt.Y = intPosY + 5;
            rectTxt.X = 45f;
            rectTxt.Width = 160f;
            e.Graphics.DrawString("服务对象或家属签名", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);

            intPosY = intPosY + (int)enmRectangleInfo.RowStep;
            // This last row ends at 1136, the table bottom computed from intTableHeight.
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);
            rectTxt.Y = intPosY + 5;
            rectTxt.X = 67f;
            e.Graphics.DrawString("随访医生签名", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);

            // Fills visit column i for each record on this page, at most four; every Y below is
            // absolute and must match the grid rows drawn above.
            for (int i = 0; i < m_lstGXYVisitRecord_VO.Count; i++)
            {
                rectTxt.X = 203 + (151 * i);
                rectTxt.Y = 80f;
                rectTxt.Width = 140f;
                // Visit date on the date row, formatted as year, month and day with Chinese unit
                // characters.
                e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_dtmRECORDDATE_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, rectTxt, strtFmt);

                // Visit type 1 to 3 is written into the choice box; any other value leaves the box
                // empty.
                if (m_lstGXYVisitRecord_VO[i].m_intVISITTYPE_INT == 1)
                {
                    rectTxt.X = 315 + (151 * i);
                    rectTxt.Y = 103f;
                    rectTxt.Width = 20f;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                }
                else if (m_lstGXYVisitRecord_VO[i].m_intVISITTYPE_INT == 2)
                {
                    rectTxt.X = 315 + (151 * i);
                    rectTxt.Y = 103f;
                    rectTxt.Width = 20f;
                    e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                }
                else if (m_lstGXYVisitRecord_VO[i].m_intVISITTYPE_INT == 3)
                {
                    rectTxt.X = 315 + (151 * i);
                    rectTxt.Y = 103f;
                    rectTxt.Width = 20f;
                    e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                }

                //症状
                if (m_lstGXYVisitRecord_VO[i].m_strHYPERTENSIONSYMPTOM_CHR[0] == '1')//无症状
                {
                    // m_strHYPERTENSIONSYMPTOM_CHR is read as one flag character per symptom. A
                    // '1' at index 0 prints only code 1 and the other flags are not read.
                    rectTxt.X = 183 + (151 * i);
                    rectTxt.Y = 132f;
                    rectTxt.Width = 20f;
                    e.Graphics.DrawString("1", m_fotSmallContentFont, m_slbBrush, rectTxt, strtFmt);
                }
                else
                {
                    // Otherwise, each of indices 1 to 8 that is '1' prints code index + 1 in its
                    // own small box, stepping about 19 units right. For example, "010001000"
                    // prints 2 and 6. The string needs at least nine characters on this path.
                    if (m_lstGXYVisitRecord_VO[i].m_strHYPERTENSIONSYMPTOM_CHR[1] == '1')
                    {
                        rectTxt.X = 183 + (151 * i);
                        rectTxt.Y = 132f;
                        rectTxt.Width = 20f;
                        e.Graphics.DrawString("2", m_fotSmallContentFont, m_slbBrush, rectTxt, strtFmt);
                    }
                    if (m_lstGXYVisitRecord_VO[i].m_strHYPERTENSIONSYMPTOM_CHR[2] == '1')
                    {
                        rectTxt.X = 202 + (151 * i);
                        rectTxt.Y = 132f;
                        rectTxt.Width = 20f;
                        e.Graphics.DrawString("3", m_fotSmallContentFont, m_slbBrush, rectTxt, strtFmt);
                    }
                    if (m_lstGXYVisitRecord_VO[i].m_strHYPERTENSIONSYMPTOM_CHR[3] == '1')
                    {
                        rectTxt.X = 221 + (151 * i);
                        rectTxt.Y = 132f;
                        rectTxt.Width = 20f;
                        e.Graphics.DrawString("4", m_fotSmallContentFont, m_slbBrush, rectTxt, strtFmt);
                    }
                    if (m_lstGXYVisitRecord_VO[i].m_strHYPERTENSIONSYMPTOM_CHR[4] == '1')
                    {
                        rectTxt.X = 240 + (151 * i);
                        rectTxt.Y = 132f;
                        rectTxt.Width = 20f;
                        e.Graphics.DrawString("5", m_fotSmallContentFont, m_slbBrush, rectTxt, strtFmt);
                    }
                    if (m_lstGXYVisitRecord_VO[i].m_strHYPERTENSIONSYMPTOM_CHR[5] == '1')
                    {
                        rectTxt.X = 259 + (151 * i);
                        rectTxt.Y = 132f;
                        rectTxt.Width = 20f;
                        e.Graphics.DrawString("6", m_fotSmallContentFont, m_slbBrush, rectTxt, strtFmt);
                    }
                    if (m_lstGXYVisitRecord_VO[i].m_strHYPERTENSIONSYMPTOM_CHR[6] == '1')
                    {
                        rectTxt.X = 278 + (151 * i);
                        rectTxt.Y = 132f;
                        rectTxt.Width = 20f;
                        e.Graphics.DrawString("7", m_fotSmallContentFont, m_slbBrush, rectTxt, strtFmt);
                    }
                    if (m_lstGXYVisitRecord_VO[i].m_strHYPERTENSIONSYMPTOM_CHR[7] == '1')
                    {
                        rectTxt.X = 296 + (151 * i);
                        rectTxt.Y = 132f;
                        rectTxt.Width = 20f;
                        e.Graphics.DrawString("8", m_fotSmallContentFont, m_slbBrush, rectTxt, strtFmt);
                    }
                    if (m_lstGXYVisitRecord_VO[i].m_strHYPERTENSIONSYMPTOM_CHR[8] == '1')
                    {
                        rectTxt.X = 315 + (151 * i);
                        rectTxt.Y = 132f;
                        rectTxt.Width = 20f;
                        e.Graphics.DrawString("9", m_fotSmallContentFont, m_slbBrush, rectTxt, strtFmt);
                    }
                }
                // Free-text symptom note in a 150 by 150 box from Y 175. This height of 150
                // remains in rectTxt and is still in effect when the auxiliary-check text is
                // centred later.
                rectTxt.X = 185 + (151 * i);
                rectTxt.Y = 175f;
                rectTxt.Width = 150f;
                rectTxt.Height = 150f;
                e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_strHYPERTENSIONSYMPTOM_VCHR, m_fotContentFont, m_slbBrush, rectTxt, strtFmt);

                rectTxt.X = 220 + (151 * i);
                rectTxt.Y = 293f;
                rectTxt.Width = 140f;
                // Blood pressure is shown only when both systolic and diastolic values are
                // non-zero, as SBP/DBP mmHg, for example 140/90 mmHg.
                if (m_lstGXYVisitRecord_VO[i].m_intSIGN_BLUTDRUCK_SBP_INT != 0 && m_lstGXYVisitRecord_VO[i].m_intSIGN_BLUTDRUCK_DBP_INT != 0)
                {
                    e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_intSIGN_BLUTDRUCK_SBP_INT.ToString() + "/" + m_lstGXYVisitRecord_VO[i].m_intSIGN_BLUTDRUCK_DBP_INT.ToString() + " mmHg", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                }

                rectTxt.X = 230 + (151 * i);
                rectTxt.Y = 318f;
                rectTxt.Width = 140f;
                // A zero weight, a zero heart rate or a BMI string of exactly "0" leaves its cell
                // blank.
                if (m_lstGXYVisitRecord_VO[i].m_intSIGN_WEIGHT_INT != 0)
                {
                    e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_intSIGN_WEIGHT_INT.ToString() + " kg", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                }
                rectTxt.X = 235 + (151 * i);
                rectTxt.Y = 343f;
                rectTxt.Width = 140f;
                if (m_lstGXYVisitRecord_VO[i].m_strSIGN_WEIGHT_BMI_VCHR != "0")
                {
                    e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_strSIGN_WEIGHT_BMI_VCHR, m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                }
                rectTxt.X = 235 + (151 * i);
                rectTxt.Y = 368f;
                rectTxt.Width = 140f;
                if (m_lstGXYVisitRecord_VO[i].m_intSIGN_HEARTRATE_INT != 0)
                {
                    e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_intSIGN_HEARTRATE_INT.ToString(), m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                }
                rectTxt.X = 180 + (151 * i);
                rectTxt.Y = 393f;
                rectTxt.Width = 150f;
                // Other signs are centred across the column, and alignment then goes back to Near
                // for the remaining fields.
                strtFmt.Alignment = StringAlignment.Center;
                e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_strSIGN_OTHER_VCHR, m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                strtFmt.Alignment = StringAlignment.Near;
                rectTxt.X = 235 + (151 * i);
                rectTxt.Y = 418f;
                rectTxt.Width = 140f;
                e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_strSMOKING_VCHR, m_fotContentFont, m_slbBrush, rectTxt, strtFmt);

                rectTxt.X = 235 + (151 * i);
                rectTxt.Y = 443f - 1;
                rectTxt.Width = 140f;
                e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_strDRINKING_VCHR, m_fotContentFont, m_slbBrush, rectTxt, strtFmt);

                // Times per week at X 192 and minutes at X 255 (plus the column offset) share Y
                // 470, the first of the two lines in the exercise cell.
                rectTxt.X = 192 + (151 * i);
                rectTxt.Y = 468f + 2;
                rectTxt.Width = 140f;
                e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_strSPORTS_WEEK_VCHR, m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                rectTxt.X = 255 + (151 * i);
                e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_strSPORTS_MINUTE_VCHR, m_fotContentFont, m_slbBrush, rectTxt, strtFmt);

                rectTxt.X = 235 + (151 * i);
                rectTxt.Y = 515f;
                rectTxt.Width = 140f;
                e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_strSALT_VCHR, m_fotContentFont, m_slbBrush, rectTxt, strtFmt);

                // The mental-adjustment code is trimmed and written at Y 540 only for "1", "2" or
                // "3"; the compliance code below works the same way at Y 565.
                if (m_lstGXYVisitRecord_VO[i].m_strMENTALADJUSTMENT_CHR.Trim() == "1")
                {
                    rectTxt.X = 310 + (151 * i);
                    rectTxt.Y = 540f;
                    rectTxt.Width = 20f;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                }
                else if (m_lstGXYVisitRecord_VO[i].m_strMENTALADJUSTMENT_CHR.Trim() == "2")
                {
                    rectTxt.X = 310 + (151 * i);
                    rectTxt.Y = 540f;
                    rectTxt.Width = 20f;
                    e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                }
                else if (m_lstGXYVisitRecord_VO[i].m_strMENTALADJUSTMENT_CHR.Trim() == "3")
                {
                    rectTxt.X = 310 + (151 * i);
                    rectTxt.Y = 540f;
                    rectTxt.Width = 20f;
                    e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                }

                if (m_lstGXYVisitRecord_VO[i].m_strFOLLOWDOC_CHR.Trim() == "1")
                {
                    rectTxt.X = 310 + (151 * i);
                    rectTxt.Y = 565f;
                    rectTxt.Width = 20f;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                }
                else if (m_lstGXYVisitRecord_VO[i].m_strFOLLOWDOC_CHR.Trim() == "2")
                {
                    rectTxt.X = 310 + (151 * i);
                    rectTxt.Y = 565f;
                    rectTxt.Width = 20f;
                    e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                }
                else if (m_lstGXYVisitRecord_VO[i].m_strFOLLOWDOC_CHR.Trim() == "3")
                {
                    rectTxt.X = 310 + (151 * i);
                    rectTxt.Y = 565f;
                    rectTxt.Width = 20f;
                    e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                }


                rectTxt.X = 180 + (151 * i);
                rectTxt.Y = 540f;
                rectTxt.Width = 150f;
                strtFmt.Alignment = StringAlignment.Center;
                strtFmt.LineAlignment = StringAlignment.Center;
                // rectTxt.Height is still 150 from the symptom note, so vertical centring places
                // this text around Y 615, inside the auxiliary-check row from 586 to 636. Both
                // alignments are reset afterwards.
                e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_strASSISTCHECK_VHCR, m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                strtFmt.Alignment = StringAlignment.Near;
                strtFmt.LineAlignment = StringAlignment.Near;

                // Medication-compliance codes 1 to 3 go into the box at Y 639; other values leave
                // it empty.
                if (m_lstGXYVisitRecord_VO[i].m_intTAKEMEDICINE_INT == 1)
                {
                    rectTxt.X = 315 + (151 * i);
                    rectTxt.Y = 639f;
                    rectTxt.Width = 20f;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                }
                else if (m_lstGXYVisitRecord_VO[i].m_intTAKEMEDICINE_INT == 2)
                {
                    rectTxt.X = 315 + (151 * i);
                    rectTxt.Y = 639f;
                    rectTxt.Width = 20f;
                    e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                }
                else if (m_lstGXYVisitRecord_VO[i].m_intTAKEMEDICINE_INT == 3)
                {
                    rectTxt.X = 315 + (151 * i);
                    rectTxt.Y = 639f;
                    rectTxt.Width = 20f;
                    e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                }

                // An adverse-reaction value of 0 maps to choice 1 (none) and 1 maps to choice 2
                // (present). In the second case m_strAdverseDrugReactionsInfo_vchr is also written
                // over the blank line at X 237.
                if (m_lstGXYVisitRecord_VO[i].m_intAdverseDrugReactions_int == 0)
                {
                    rectTxt.X = 315 + (151 * i);
                    rectTxt.Y = 665f;
                    rectTxt.Width = 20f;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                }
                else if (m_lstGXYVisitRecord_VO[i].m_intAdverseDrugReactions_int == 1)
                {
                    rectTxt.X = 315 + (151 * i);
                    rectTxt.Y = 665f;
                    rectTxt.Width = 20f;
                    e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                    rectTxt.X = 237 + (151 * i);
                    rectTxt.Y = 665f;
                    rectTxt.Width = 140f;
                    e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_strAdverseDrugReactionsInfo_vchr, m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                }

                // Classification codes 1 to 4 go into the box at Y 715, on the second line of the
                // two-line classification cell.
                if (m_lstGXYVisitRecord_VO[i].m_intVISITCLASSIFY_INT == 1)
                {
                    rectTxt.X = 315 + (151 * i);
                    rectTxt.Y = 715f;
                    rectTxt.Width = 20f;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                }
                else if (m_lstGXYVisitRecord_VO[i].m_intVISITCLASSIFY_INT == 2)
                {
                    rectTxt.X = 315 + (151 * i);
                    rectTxt.Y = 715f;
                    rectTxt.Width = 20f;
                    e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                }
                else if (m_lstGXYVisitRecord_VO[i].m_intVISITCLASSIFY_INT == 3)
                {
                    rectTxt.X = 315 + (151 * i);
                    rectTxt.Y = 715f;
                    rectTxt.Width = 20f;
                    e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                }
                else if (m_lstGXYVisitRecord_VO[i].m_intVISITCLASSIFY_INT == 4)
                {
                    rectTxt.X = 315 + (151 * i);
                    rectTxt.Y = 715f;
                    rectTxt.Width = 20f;
                    e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                }

                // Scans the whole drug array, in array order, for entries whose m_lngseqid_int
                // equals this visit's m_lngSEQID_INT. The first match fills row 0 (name at Y 742,
                // usage at 765) and the second fills row 1 (792, 815). The fourth match lands on
                // the other-drugs row, and a fifth match ends the scan.
                if (objVisitRecordDrugVOArr != null && objVisitRecordDrugVOArr.Length > 0)
                {
                    int intRow = 0;
                    for (int j = 0, jMax = objVisitRecordDrugVOArr.Length; j < jMax; j++)
                    {
                        if (m_lstGXYVisitRecord_VO[i].m_lngSEQID_INT == objVisitRecordDrugVOArr[j].m_lngseqid_int)
                        {
                            if (intRow < 4)
                            {
                                strtFmt.Alignment = StringAlignment.Center;
                                rectTxt.X = 174 + (151 * i);
                                rectTxt.Y = 742 + 25 * (intRow * 2);
                                rectTxt.Width = 170f;
                                e.Graphics.DrawString(objVisitRecordDrugVOArr[j].m_strdrugname_vchr, m_fotContentFont, m_slbBrush, rectTxt, strtFmt);

                                rectTxt.X = 197 + (151 * i);
                                rectTxt.Y = 765 + 25 * (intRow * 2);
                                rectTxt.Width = 50f;
                                // The abbreviations Qd, Bid, Tid and Qid, in title or lower case,
                                // become 1, 2, 3 and 4 times per day; any other text, including
                                // other casings, is printed as stored.
                                if (objVisitRecordDrugVOArr[j].m_strdrupfrequency_vchr == "Qd" || objVisitRecordDrugVOArr[j].m_strdrupfrequency_vchr == "qd")
                                {
                                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                                }
                                else if (objVisitRecordDrugVOArr[j].m_strdrupfrequency_vchr == "Bid" || objVisitRecordDrugVOArr[j].m_strdrupfrequency_vchr == "bid")
                                {
                                    e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                                }
                                else if (objVisitRecordDrugVOArr[j].m_strdrupfrequency_vchr == "Tid" || objVisitRecordDrugVOArr[j].m_strdrupfrequency_vchr == "tid")
                                {
                                    e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                                }
                                else if (objVisitRecordDrugVOArr[j].m_strdrupfrequency_vchr == "Qid" || objVisitRecordDrugVOArr[j].m_strdrupfrequency_vchr == "qid")
                                {
                                    e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                                }
                                else
                                {
                                    e.Graphics.DrawString(objVisitRecordDrugVOArr[j].m_strdrupfrequency_vchr, m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                                }

                                rectTxt.X = 277 + (151 * i);
                                rectTxt.Y = 767 + 25 * (intRow * 2);
                                rectTxt.Width = 50f;
                                // Dose per time is the dose text joined directly to its unit, so
                                // "10" and "mg" give "10mg", placed after the divider at X 277 +
                                // 151 * i.
                                e.Graphics.DrawString(objVisitRecordDrugVOArr[j].m_strdrugdoseones_vchr + objVisitRecordDrugVOArr[j].m_strdrupdoseunit_vchr, m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                                // Drug text is centred, so alignment returns to Near after each
                                // drug.
                                strtFmt.Alignment = StringAlignment.Near;

                                intRow++;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
                // Referral details print only when m_intREFERRALS_INT is 2. In
                // m_strREFERRALSREASON_VCHR, a '1' at index 0 adds the first reason with a comma
                // and a '1' at index 1 adds the second; without the second, the trailing comma is
                // trimmed. "11" gives both reasons, "10" the first alone and "00" an empty string.
                // The string needs at least two characters.
                if (m_lstGXYVisitRecord_VO[i].m_intREFERRALS_INT == 2)
                {
                    rectTxt.X = 174 + (151 * i);
                    rectTxt.Width = 170f;
                    string strTemp = string.Empty;
                    if (m_lstGXYVisitRecord_VO[i].m_strREFERRALSREASON_VCHR[0] == '1') { strTemp = "符合转诊条件,"; }
                    if (m_lstGXYVisitRecord_VO[i].m_strREFERRALSREASON_VCHR[1] == '1')
                    {
                        strTemp += "患者要求";
                    }
                    else
                    {
                        strTemp = strTemp.TrimEnd(',');
                    }
                    strtFmt.Alignment = StringAlignment.Center;
                    rectTxt.Y = 942f;
                    e.Graphics.DrawString(strTemp, m_fotContentFont, m_slbBrush, rectTxt, strtFmt);

                    strTemp = null;
                    rectTxt.Y = 967f;
                    e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_strREFERRALSORGANIZ_VCHR, m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                    strtFmt.Alignment = StringAlignment.Near;
                }

                rectTxt.X = 181 + (151 * i);
                rectTxt.Y = 992f;
                rectTxt.Width = 170f;
                rectTxt.Height = 70f;
                strtFmt.LineAlignment = StringAlignment.Center;
                // The follow-up opinion is centred vertically in a 70-high box from Y 992, inside
                // the 986 to 1061 opinion area.
                e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_strFOLLOWUPIDEA_VCHR, m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
                strtFmt.LineAlignment = StringAlignment.Near;

                rectTxt.X = 203 + (151 * i);
                rectTxt.Y = 1065f;
                rectTxt.Width = 140f;
                // The next visit date goes on the row starting at 1061, followed by the family and
                // doctor signatures at Y 1092 and 1117.
                e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_dtmNEXTRECORDATE_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, rectTxt, strtFmt);

                rectTxt.X = 218 + (151 * i);
                rectTxt.Y = 1092f;
                rectTxt.Width = 140f;
                e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_strFAMILIESSIGNATURE_VCHR, m_fotContentFont, m_slbBrush, rectTxt, strtFmt);

                rectTxt.X = 218 + (151 * i);
                rectTxt.Y = 1117f;
                rectTxt.Width = 140f;
                e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_strRECORDDOCNAME_VCHR, m_fotContentFont, m_slbBrush, rectTxt, strtFmt);
            }

            // Only ever requests another page; when p_blnPrint is false, HasMorePages is left
            // unchanged, so the run ends after this page.
            if (p_blnPrint) e.HasMorePages = true;
        }
        #endregion

        #region 嵌套类型
        /// <summary>
        /// Prints a titled block of rich text line by line through the clsPrintInfoBase members.
        /// The setter loads the title, positions and text; m_mthPrintNextLine prints the title once
        /// and then one text line per call; m_mthReset starts over.
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            private clsPrintRichTextContext m_objPrintLineTool;
            private string m_strTitle;
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            private bool m_blnIsFirstPrint = true;
            private int m_intContentAtNextLine = 1;
            public clsPrintContent()
            {
                // The line tool prints in black 10.5-point SimSun.
                m_objPrintLineTool = new clsPrintRichTextContext(System.Drawing.Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// Advances p_intPosY by 25 for each line it uses. The first call draws the bold title
            /// at m_intTitlePosX. With m_intContentAtNextLine 1 the text starts on the next line;
            /// otherwise it starts on the title's line. An empty text still takes one extra line.
            /// m_blnHaveMoreLine tells the caller whether another call is needed.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnIsFirstPrint)
                {
                    Font fot = new Font("SimSun", 10.5f, System.Drawing.FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, fot, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;

                    if (m_intContentAtNextLine == 1) p_intPosY = p_intPosY + 25;
                    if (!m_objPrintLineTool.m_BlnHaveNextLine()) p_intPosY = p_intPosY + 25;
                }

                // Prints the next line at m_intContentPosX with width m_intContentWidth.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 25;
                }

                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// Restores first-print state so the title prints again and the text restarts from its
            /// first line.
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
                // Expects an object[] with at least six items: [0] text, [1] title, [2] title X,
                // [3] content X, [4] content width, [5] next-line flag. Items 2 to 5 go through
                // int.Parse, so non-numeric text throws FormatException. A null value keeps the
                // previous settings.
                set
                {
                    if (value != null)
                    {
                        object[] objContent = (object[])value;
                        m_strTitle = objContent[1].ToString();
                        m_intTitlePosX = int.Parse(objContent[2].ToString());
                        m_intContentPosX = int.Parse(objContent[3].ToString());
                        m_intContentWidth = int.Parse(objContent[4].ToString());
                        m_intContentAtNextLine = int.Parse(objContent[5].ToString());
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(objContent[0].ToString(), "");
                    }
                }
            }
        }

        #endregion
    }
}
