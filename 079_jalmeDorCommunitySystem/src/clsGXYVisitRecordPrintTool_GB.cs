/*
 * Prints a patient's hypertension follow-up visits onto a fixed paper form, four visits per page,
 * through the infPrintTool calls. Before any page prints, the caller must pass the inhabitant, the
 * visit list and the drug array through the three-argument m_mthSetPrintInfo, and create the
 * fonts, pen and brush with m_mthInitPrintTool; m_mthDisposePrintTools releases them afterwards.
 * For each PrintPageEventArgs, m_mthPrintPageSub redraws the same empty grid and labels. It then
 * fills the next slice of up to four visits into four value columns spaced 151 pixels apart, and
 * matches drugs to each visit by sequence id. The shared m_intPageStartIndex moves on by four per
 * page, drives HasMorePages, and returns to zero after the last page so the next run starts over.
 * The nested clsPrintContent is a separate line printer that prints a bold title and then wrapped
 * content, one row per call.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Drawing;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// Draws the hypertension follow-up form, four visits to a page. The empty grid and its labels
    /// come first, then each visit's values go into its own column at fixed positions.
    /// </summary>
    public class clsGXYVisitRecordPrintTool_GB : infPrintTool
    {
        /// <summary>
        /// These are created in m_mthInitPrintTool and released in m_mthDisposePrintTools, and they
        /// stay null until that first call, so no page can be drawn before it. The title font is 15
        /// pt bold, the subtitle 12 pt bold, body text 10.5 pt and the small font 9 pt, all SimSun.
        /// </summary>
        private Font m_fotTitleFont, m_fotSubTitleFont, m_fotContentFont, m_fotSmallContentFont;
        /// <summary>
        /// Black pen used for the outer frame and for every grid rule on the form.
        /// </summary>
        private Pen m_GridPen;
        /// <summary>
        /// Black brush used for all text on the form.
        /// </summary>
        private SolidBrush m_slbBrush;
        /// <summary>
        /// Page geometry in pixels of the print Graphics. The frame starts at LeftX 40, and LeftX
        /// plus Width 747 gives RightX 787, the right edge that every full-width rule runs to.
        /// RowStep 25 is the standard row height, which clsPrintContent also uses to move between
        /// rows.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 30,
            BottomY = 1090,
            LeftX = 40,
            RightX = 787,
            RowStep = 25,
            Width = 747,
            Height = 1010
        }

        /// <summary>
        /// Supplies the name and code printed in the page heading. It must be set before printing,
        /// because the heading reads it without a null check.
        /// </summary>
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;

        private clsGXYVisitRecordVO m_objGXYVisitRecordVo;
        //高血压随访记录
        private List<clsGXYVisitRecordVO> m_lstGXYVisitRecord_VO;
        //当前页第一条随访记录的序号
        private int m_intPageStartIndex = 0;

        /// <summary>
        /// Holds the drugs of all visits in one array. Each page matches entries to a visit by
        /// comparing m_lngseqid_int with the visit's m_lngSEQID_INT, so the array may also hold
        /// drugs of visits printed on other pages. Null or empty means no drug rows are filled.
        /// </summary>
        clsVisitRecordDrugVO[] objVisitRecordDrugVOArr;

        #region infPrintTool 接口初始化实现
        /// <summary>
        /// Only stores the inhabitant. p_objContent is ignored and the visit list keeps its earlier
        /// value, so the visit list must still be set through the three-argument overload before a
        /// page is printed.
        /// </summary>
        public void m_mthSetPrintInfo(jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objCurrentInhabitantVO, object p_objContent)
        {
            this.m_objCurrentInhabitantVO = p_objCurrentInhabitantVO;
            return;
        }

        /// <summary>
        /// Stores everything a print run reads and resets the page index to zero, so the next
        /// printed page starts at the first visit. The list and array are kept as references, so
        /// changes made to them before printing show up on paper.
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentInhabitantVO, List<clsGXYVisitRecordVO> p_lstGXYVisitRecordVO, clsVisitRecordDrugVO[] p_objVisitRecordDrugVOArr)
        {
            m_objCurrentInhabitantVO = p_objCurrentInhabitantVO;
            m_lstGXYVisitRecord_VO = p_lstGXYVisitRecordVO;
            objVisitRecordDrugVOArr = p_objVisitRecordDrugVOArr;
            m_intPageStartIndex = 0;
        }

        /// <summary>
        /// Only checks whether the visit list has been set, and shows an information message box
        /// when it is null. It returns normally in both cases and throws nothing.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            if (m_lstGXYVisitRecord_VO == null)
            {
                System.Windows.Forms.MessageBox.Show("高血压的随访记录尚未初始化", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
        }

        #endregion //infPrintTool 接口类成员方法定义 

        #region infPrintTool 接口实现

        /// <summary>
        /// Does nothing; content reaches this tool only through m_mthSetPrintInfo.
        /// </summary>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
            return;
        }

        /// <summary>
        /// Always returns null; this tool hands no print info back to its callers.
        /// </summary>
        public object m_objGetPrintInfo()
        {
            return null;
        }

        /// <summary>
        /// Must run before the first page, because it creates every font, the pen and the brush
        /// that the page drawing uses.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);
            m_GridPen = new Pen(Color.Black);
            m_slbBrush = new SolidBrush(Color.Black);
            m_fotSmallContentFont = new Font("SimSun", 9);
        }

        /// <summary>
        /// Releases what m_mthInitPrintTool created. Each field is dereferenced without a null
        /// check, so calling this before m_mthInitPrintTool throws NullReferenceException. The
        /// fields still point to the disposed objects afterwards, so printing again needs a new
        /// m_mthInitPrintTool call.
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
        /// Resets the page index at the start of each print job, so every job begins with the first
        /// four visits.
        /// </summary>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            m_intPageStartIndex = 0;
            return;
        }

        /// <summary>
        /// 在每个页面开始打印的
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be a PrintPageEventArgs, otherwise the cast throws
            // InvalidCastException. m_mthPrintPageSub sets HasMorePages, so each page holds up to four visits.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// No end-of-job work is needed here, because m_mthPrintPageSub already resets the page
        /// index after its last page.
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            return;
        }

        /// <summary>
        /// 打印随访记录表格及明细
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // Running Y coordinate of the next form row. The heading starts at 30 and the grid
            // frame at 75 (30, plus 25 for the title, plus 20 for the name row). The value
            // fill-ins later use fixed Y coordinates taken from this same sequence, so changing
            // any step here moves the grid away from the printed values.
            int intNewLineY = 30;

            // The title is measured first so that it can be centred.
            SizeF size = e.Graphics.MeasureString("高血压患者随访服务记录表", m_fotTitleFont);
            // 373 is about half of the 747-pixel frame width, so this offset centres the title
            // inside the frame once LeftX 40 is added. For a title 300 pixels wide it gives 373 -
            // 150 = 223, and the title is drawn at X 263.
            int intTitleBeginX = (int)(373 - (size.Width / 2f));
            e.Graphics.DrawString("高血压患者随访服务记录表", m_fotTitleFont, m_slbBrush, (float)(40 + intTitleBeginX), (float)intNewLineY);
            intNewLineY += 25;

            // Name and code share one row, with the name left-aligned at X 60.
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, 60, (float)intNewLineY);

            // The code string is measured so that it ends 20 pixels inside the right frame edge. A
            // width of 120 makes it start at 787 - 120 - 20 = 647.
            SizeF size2 = e.Graphics.MeasureString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont);
            e.Graphics.DrawString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont, m_slbBrush, 787 - size2.Width - 20, (float)intNewLineY);
            intNewLineY += 20;

            // 961 reaches from Y 75 to the frame bottom at 1036, which the four column rules below
            // also reach (25 + 936 = 961).
            int intVisitRecordListRectangleHeight = 961;
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle((int)enmRectangleInfo.LeftX, (int)intNewLineY, (int)enmRectangleInfo.Width, (int)intVisitRecordListRectangleHeight));

            // One rectangle is reused for every text cell, and each block sets only the members it
            // needs. A member that a block does not set keeps the value from an earlier block.
            RectangleF rectBound = new RectangleF();
            rectBound.X = (int)enmRectangleInfo.LeftX;
            rectBound.Y = (int)intNewLineY;
            rectBound.Width = 140;
            rectBound.Height = 25;
            // Shared by every DrawString call. Blocks that switch it to Center set it back to Near
            // afterwards, and every later cell relies on that reset.
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Near;

            //此次随访时间。
            rectBound.X = (int)enmRectangleInfo.LeftX + 40;
            // Label text sits 5 pixels below its row's top rule, the offset most labels on the
            // form use.
            rectBound.Y = intNewLineY + 5;
            rectBound.Width = 140;
            e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, rectBound, sf);
            // Column rules at X 180, 331, 482 and 633 split the frame into the 140-pixel label
            // column (40 to 180) and four value columns. Three of these are 151 pixels wide and
            // the last, ending at 787, is 154. Every per-visit X later adds 151 * i to reach
            // column i.
            e.Graphics.DrawLine(m_GridPen, 180, intNewLineY, 180, intNewLineY + 25 + 936);
            e.Graphics.DrawLine(m_GridPen, 331, intNewLineY, 331, intNewLineY + 25 + 936);
            e.Graphics.DrawLine(m_GridPen, 482, intNewLineY, 482, intNewLineY + 25 + 936);
            e.Graphics.DrawLine(m_GridPen, 633, intNewLineY, 633, intNewLineY + 25 + 936);
            intNewLineY += 25;

            //随访方式。
            e.Graphics.DrawLine(m_GridPen, 40, intNewLineY, 787, intNewLineY);
            rectBound.X = (int)enmRectangleInfo.LeftX + 40;
            rectBound.Y = intNewLineY + 5;
            rectBound.Width = 140;
            e.Graphics.DrawString("随访方式", m_fotContentFont, m_slbBrush, rectBound, sf);
            // Each value column gets the same blank choice text. A column's left edge is LeftX +
            // 140 + 151 * i, so column 2 starts at X 482.
            for (int i = 0; i < 4; i++)
            {
                rectBound.X = (int)enmRectangleInfo.LeftX + 140 + 151 * i;
                rectBound.Width = 200;
                e.Graphics.DrawString("1门诊 2家庭 3电话 □", m_fotContentFont, m_slbBrush, rectBound, sf);
            }
            intNewLineY += 25;

            // The symptom row holds eight small boxes per column. Y is set once here because the
            // loop below changes only X and Width.
            rectBound.Y = intNewLineY + 8;
            e.Graphics.DrawLine(m_GridPen, 40, intNewLineY, 787, intNewLineY);
            for (int i = 0; i < 4; i++)
            {
                rectBound.X = (int)enmRectangleInfo.LeftX + 140 + 151 * i;
                rectBound.Width = 230;
                e.Graphics.DrawString("□/□/□/□/□/□/□/□", m_fotSmallContentFont, m_slbBrush, rectBound, sf);
            }
            // A rule at X 70 separates the section captions at the far left from the item labels.
            // It runs from this row (Y 125) down to Y 585, the end of the lifestyle block.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 30, intNewLineY, (int)enmRectangleInfo.LeftX + 30, intNewLineY + 25 + 435);
            intNewLineY += 25;

            // This rule starts at X 180, so the symptom list in the label column stays uncut while
            // the value columns get a separate row for the 其他 text.
            e.Graphics.DrawLine(m_GridPen, 180, intNewLineY, (int)enmRectangleInfo.RightX, intNewLineY);

            //症状			
            rectBound.X = (int)enmRectangleInfo.LeftX + 40;
            rectBound.Y = intNewLineY + 5;
            rectBound.Width = 140;
            // The 其他 prompt in each column starts 5 pixels to the right of the column edge, at Y
            // 155.
            for (int i = 0; i < 4; i++)
            {
                rectBound.X = (int)enmRectangleInfo.LeftX + 145 + 151 * i;
                e.Graphics.DrawString("其他：", m_fotContentFont, m_slbBrush, rectBound, sf);
            }
            ////症状存在的情况下
            rectBound.X = (int)enmRectangleInfo.LeftX + 6;
            rectBound.Y = intNewLineY + 30;
            rectBound.Width = 40;
            rectBound.Height = 100;
            // The newlines stack the caption characters vertically inside the narrow 40-pixel
            // strip.
            e.Graphics.DrawString("症\n\n状", m_fotContentFont, m_slbBrush, rectBound, sf);
            rectBound.X = (int)enmRectangleInfo.LeftX + 37;
            // Y is pulled 18 pixels above the row's top rule, to Y 132, so that the nine-entry
            // list fits inside the symptom block before it closes at Y 286.
            rectBound.Y = intNewLineY - 18;
            rectBound.Width = 150;
            rectBound.Height = 180;
            e.Graphics.DrawString("1无症状\n2头痛头晕\n3恶心呕吐\n4眼花耳鸣\n5呼吸困难\n6心悸胸闷\n7鼻衄出血不止\n8四肢发麻\n9下肢水肿", m_fotContentFont, m_slbBrush, rectBound, sf);

            // The extra 136 pixels close the symptom block at Y 286 (150 + 136). The sign rows and
            // their filled-in values are placed from there.
            intNewLineY += 136;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intNewLineY, (int)enmRectangleInfo.RightX, intNewLineY);


            //查体
            rectBound.X = (int)enmRectangleInfo.LeftX + 6;
            rectBound.Y = intNewLineY + 35;
            rectBound.Width = 40;
            rectBound.Height = 100;
            e.Graphics.DrawString("体\n\n征", m_fotContentFont, m_slbBrush, rectBound, sf);
            ////血压
            rectBound.Y = intNewLineY + 5;
            rectBound.X = (int)enmRectangleInfo.LeftX + 37;
            rectBound.Width = 140;
            rectBound.Height = 25;
            e.Graphics.DrawString("血压（mmHg）", m_fotContentFont, m_slbBrush, rectBound, sf);
            intNewLineY += 25;
            // Inner rules begin at X 70 so that the section caption strip on the left stays one
            // undivided cell.
            e.Graphics.DrawLine(m_GridPen, 70, intNewLineY, (int)enmRectangleInfo.RightX, intNewLineY);
            ////体重
            rectBound.Y = intNewLineY + 5;
            rectBound.X = (int)enmRectangleInfo.LeftX + 45;
            e.Graphics.DrawString("体重（kg)", m_fotContentFont, m_slbBrush, rectBound, sf);
            intNewLineY += 25;
            e.Graphics.DrawLine(m_GridPen, 70, intNewLineY, (int)enmRectangleInfo.RightX, intNewLineY);
            ////体质指数
            rectBound.Y = intNewLineY + 5;
            rectBound.X = (int)enmRectangleInfo.LeftX + 42;
            e.Graphics.DrawString("体质指数", m_fotContentFont, m_slbBrush, rectBound, sf);
            intNewLineY += 25;
            e.Graphics.DrawLine(m_GridPen, 70, intNewLineY, (int)enmRectangleInfo.RightX, intNewLineY);
            ////心率
            rectBound.Y = intNewLineY + 5;
            rectBound.X = (int)enmRectangleInfo.LeftX + 42;
            e.Graphics.DrawString("心　　率", m_fotContentFont, m_slbBrush, rectBound, sf);
            intNewLineY += 25;
            e.Graphics.DrawLine(m_GridPen, 70, intNewLineY, (int)enmRectangleInfo.RightX, intNewLineY);
            ////其他
            rectBound.Y = intNewLineY + 5;
            rectBound.X = (int)enmRectangleInfo.LeftX + 42;
            e.Graphics.DrawString("其    他", m_fotContentFont, m_slbBrush, rectBound, sf);
            intNewLineY += 25;

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intNewLineY, (int)enmRectangleInfo.RightX, intNewLineY);

            //生活方式指导
            rectBound.X = (int)enmRectangleInfo.LeftX + 6;
            rectBound.Y = intNewLineY + 50;
            rectBound.Width = 40;
            rectBound.Height = 120;
            e.Graphics.DrawString("生\n活\n方\n式\n指\n导", m_fotContentFont, m_slbBrush, rectBound, sf);
            ////日吸烟量（支）
            rectBound.Y = intNewLineY + 5;
            rectBound.X = (int)enmRectangleInfo.LeftX + 37;
            rectBound.Width = 140;
            rectBound.Height = 25;
            e.Graphics.DrawString("日吸烟量（支）", m_fotContentFont, m_slbBrush, rectBound, sf);
            intNewLineY += 25;
            e.Graphics.DrawLine(m_GridPen, 70, intNewLineY, (int)enmRectangleInfo.RightX, intNewLineY);
            ////日饮酒量（两）
            rectBound.Y = intNewLineY + 5;
            rectBound.X = (int)enmRectangleInfo.LeftX + 37;
            e.Graphics.DrawString("日饮酒量（两）", m_fotContentFont, m_slbBrush, rectBound, sf);
            intNewLineY += 25;
            e.Graphics.DrawLine(m_GridPen, 70, intNewLineY, (int)enmRectangleInfo.RightX, intNewLineY);
            ////运动
            rectBound.Y = intNewLineY + 15;
            rectBound.X = (int)enmRectangleInfo.LeftX + 45;
            e.Graphics.DrawString("运    动", m_fotContentFont, m_slbBrush, rectBound, sf);
            // Exercise has two lines of blank text per column. The short rule 23 pixels below the
            // row top separates them, and it spans from 5 pixels left of the text to 135 pixels
            // right of it.
            for (int i = 0; i < 4; i++)
            {
                rectBound.X = (int)enmRectangleInfo.LeftX + 12 + 140 + 151 * i;
                rectBound.Y = intNewLineY + 8;
                rectBound.Width = 200;
                e.Graphics.DrawString("  次/周    分钟/次", m_fotContentFont, m_slbBrush, rectBound, sf);
                e.Graphics.DrawLine(m_GridPen, rectBound.X - 5, intNewLineY + 23, rectBound.X + 135, intNewLineY + 23);
                rectBound.Y = intNewLineY + 30;
                e.Graphics.DrawString("  次/周    分钟/次", m_fotContentFont, m_slbBrush, rectBound, sf);
            }


            intNewLineY += 50;
            e.Graphics.DrawLine(m_GridPen, 70, intNewLineY, (int)enmRectangleInfo.RightX, intNewLineY);

            //摄盐情况
            rectBound.Y = intNewLineY + 5;
            rectBound.X = (int)enmRectangleInfo.LeftX + 30;
            rectBound.Height = 35;
            e.Graphics.DrawString("摄盐情况(克/天)", m_fotContentFont, m_slbBrush, rectBound, sf);
            intNewLineY += 25;
            e.Graphics.DrawLine(m_GridPen, 70, intNewLineY, (int)enmRectangleInfo.RightX, intNewLineY);

            //心理调整
            rectBound.Y = intNewLineY + 5;
            rectBound.X = (int)enmRectangleInfo.LeftX + 45;
            rectBound.Height = 25;
            e.Graphics.DrawString("心理调整", m_fotContentFont, m_slbBrush, rectBound, sf);
            // The same three-choice text serves this row and the next one. A visit's digit is
            // later written into its box at X LeftX + 270 + 151 * i.
            for (int i = 0; i < 4; i++)
            {
                rectBound.X = (int)enmRectangleInfo.LeftX + 140 + 2 + 151 * i;
                rectBound.Width = 200;
                e.Graphics.DrawString("1良好 2一般 3差  □", m_fotContentFont, m_slbBrush, rectBound, sf);
            }
            intNewLineY += 25;
            e.Graphics.DrawLine(m_GridPen, 70, intNewLineY, (int)enmRectangleInfo.RightX, intNewLineY);

            //遵医行为
            rectBound.Y = intNewLineY + 5;
            rectBound.X = (int)enmRectangleInfo.LeftX + 45;
            e.Graphics.DrawString("遵医行为", m_fotContentFont, m_slbBrush, rectBound, sf);
            for (int i = 0; i < 4; i++)
            {
                rectBound.X = (int)enmRectangleInfo.LeftX + 140 + 2 + 151 * i;
                rectBound.Width = 200;
                e.Graphics.DrawString("1良好 2一般 3差  □", m_fotContentFont, m_slbBrush, rectBound, sf);
            }
            intNewLineY += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intNewLineY, (int)enmRectangleInfo.RightX, intNewLineY);

            //辅助检查
            rectBound.Y = intNewLineY + 17;
            rectBound.X = (int)enmRectangleInfo.LeftX + 35;
            e.Graphics.DrawString("辅助检查*", m_fotContentFont, m_slbBrush, rectBound, sf);
            intNewLineY += 50;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intNewLineY, (int)enmRectangleInfo.RightX, intNewLineY);

            //服药依从性（从相应□勾选）
            rectBound.Y = intNewLineY + 5;
            rectBound.X = (int)enmRectangleInfo.LeftX + 30;
            e.Graphics.DrawString("服药依从性", m_fotContentFont, m_slbBrush, rectBound, sf);
            // The choice text ends in a box at about X LeftX + 275 + 151 * i, where the visit's
            // code is written later.
            for (int i = 0; i < 4; i++)
            {
                rectBound.X = (int)enmRectangleInfo.LeftX + 140 + 151 * i;
                rectBound.Width = 200;
                e.Graphics.DrawString("1规律2间断3不服药 □", m_fotContentFont, m_slbBrush, rectBound, sf);
            }
            intNewLineY += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intNewLineY, (int)enmRectangleInfo.RightX, intNewLineY);

            //药物不良反应（如有□打钩，需要加文字，无不良反应打√）
            rectBound.Y = intNewLineY + 5;
            rectBound.X = (int)enmRectangleInfo.LeftX + 27;
            e.Graphics.DrawString("药物不良反应", m_fotContentFont, m_slbBrush, rectBound, sf);
            for (int i = 0; i < 4; i++)
            {
                rectBound.X = (int)enmRectangleInfo.LeftX + 140 + 151 * i;
                rectBound.Width = 200;
                // The underline after 2有 is the space where the reaction text is written when a
                // visit records one.
                e.Graphics.DrawString("1无 2有___________□", m_fotContentFont, m_slbBrush, rectBound, sf);
            }
            intNewLineY += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intNewLineY, (int)enmRectangleInfo.RightX, intNewLineY);

            //此次随访分类，请根据随访情况，在相应“□”内打√
            rectBound.Y = intNewLineY + 15;
            rectBound.X = (int)enmRectangleInfo.LeftX + 27;
            e.Graphics.DrawString("此次随访分类", m_fotContentFont, m_slbBrush, rectBound, sf);
            // Two-line choice text for the 50-pixel classification row (686 to 736). The visit's
            // digit later goes into the box on the second line, at Y 715.
            for (int i = 0; i < 4; i++)
            {
                rectBound.X = (int)enmRectangleInfo.LeftX + 140 + 151 * i;
                rectBound.Y = intNewLineY + 8;
                rectBound.Width = 200;
                e.Graphics.DrawString("1控制满意2控制不满意", m_fotContentFont, m_slbBrush, rectBound, sf);
                rectBound.Y = intNewLineY + 30;
                e.Graphics.DrawString("3不良反应4并发症  □", m_fotContentFont, m_slbBrush, rectBound, sf);
            }
            intNewLineY += 50;

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intNewLineY, (int)enmRectangleInfo.RightX, intNewLineY);

            //用药情况
            rectBound.X = (int)enmRectangleInfo.LeftX + 6;
            rectBound.Y = intNewLineY + 60;
            rectBound.Width = 40;
            rectBound.Height = 120;
            e.Graphics.DrawString("用\n药\n情\n况", m_fotContentFont, m_slbBrush, rectBound, sf);
            // The rule at X 70 runs from the medication block's top at Y 736, through the referral
            // rows, down to Y 986 (736 + 25 + 225).
            e.Graphics.DrawLine(m_GridPen, 70, intNewLineY, 70, intNewLineY + 25 + 225);
            ////药物名称1
            rectBound.Y = intNewLineY + 5;
            rectBound.X = (int)enmRectangleInfo.LeftX + 49;
            rectBound.Width = 140;
            rectBound.Height = 25;
            e.Graphics.DrawString("药物名称1", m_fotContentFont, m_slbBrush, rectBound, sf);
            intNewLineY += 25;
            e.Graphics.DrawLine(m_GridPen, 70, intNewLineY, (int)enmRectangleInfo.RightX, intNewLineY);
            ////用法
            rectBound.Y = intNewLineY + 5;
            rectBound.X = (int)enmRectangleInfo.LeftX + 63;
            e.Graphics.DrawString("用法", m_fotContentFont, m_slbBrush, rectBound, sf);
            // A short vertical rule 70 pixels into each column separates the times-per-day part of
            // the usage text from the dose part.
            for (int i = 0; i < 4; i++)
            {
                rectBound.X = (int)enmRectangleInfo.LeftX + 140 + 3 + 151 * i;
                rectBound.Width = 200;
                e.Graphics.DrawString("每日  次  每次   mg", m_fotContentFont, m_slbBrush, rectBound, sf);
                e.Graphics.DrawLine(m_GridPen, rectBound.X + 70, intNewLineY, rectBound.X + 70, intNewLineY + 25);
            }
            intNewLineY += 25;
            e.Graphics.DrawLine(m_GridPen, 70, intNewLineY, (int)enmRectangleInfo.RightX, intNewLineY);
            ////药物名称2
            rectBound.Y = intNewLineY + 5;
            rectBound.X = (int)enmRectangleInfo.LeftX + 49;
            e.Graphics.DrawString("药物名称2", m_fotContentFont, m_slbBrush, rectBound, sf);
            intNewLineY += 25;
            e.Graphics.DrawLine(m_GridPen, 70, intNewLineY, (int)enmRectangleInfo.RightX, intNewLineY);
            ////用法
            rectBound.Y = intNewLineY + 5;
            rectBound.X = (int)enmRectangleInfo.LeftX + 63;
            e.Graphics.DrawString("用法", m_fotContentFont, m_slbBrush, rectBound, sf);
            for (int i = 0; i < 4; i++)
            {
                rectBound.X = (int)enmRectangleInfo.LeftX + 140 + 3 + 151 * i;
                rectBound.Width = 200;
                e.Graphics.DrawString("每日  次  每次   mg", m_fotContentFont, m_slbBrush, rectBound, sf);
                e.Graphics.DrawLine(m_GridPen, rectBound.X + 70, intNewLineY, rectBound.X + 70, intNewLineY + 25);
            }
            intNewLineY += 25;
            e.Graphics.DrawLine(m_GridPen, 70, intNewLineY, (int)enmRectangleInfo.RightX, intNewLineY);
            ////药物名称3
            rectBound.Y = intNewLineY + 5;
            rectBound.X = (int)enmRectangleInfo.LeftX + 49;
            e.Graphics.DrawString("药物名称3", m_fotContentFont, m_slbBrush, rectBound, sf);
            intNewLineY += 25;
            e.Graphics.DrawLine(m_GridPen, 70, intNewLineY, (int)enmRectangleInfo.RightX, intNewLineY);
            ////用法
            rectBound.Y = intNewLineY + 5;
            rectBound.X = (int)enmRectangleInfo.LeftX + 63;
            e.Graphics.DrawString("用法", m_fotContentFont, m_slbBrush, rectBound, sf);
            for (int i = 0; i < 4; i++)
            {
                rectBound.X = (int)enmRectangleInfo.LeftX + 140 + 3 + 151 * i;
                rectBound.Width = 200;
                e.Graphics.DrawString("每日  次  每次   mg", m_fotContentFont, m_slbBrush, rectBound, sf);
                e.Graphics.DrawLine(m_GridPen, rectBound.X + 70, intNewLineY, rectBound.X + 70, intNewLineY + 25);
            }
            intNewLineY += 25;
            e.Graphics.DrawLine(m_GridPen, 70, intNewLineY, (int)enmRectangleInfo.RightX, intNewLineY);
            ////其他药物
            rectBound.Y = intNewLineY + 5;
            rectBound.X = (int)enmRectangleInfo.LeftX + 50;
            e.Graphics.DrawString("其他药物", m_fotContentFont, m_slbBrush, rectBound, sf);
            intNewLineY += 25;
            e.Graphics.DrawLine(m_GridPen, 70, intNewLineY, (int)enmRectangleInfo.RightX, intNewLineY);
            ////用法
            rectBound.Y = intNewLineY + 5;
            rectBound.X = (int)enmRectangleInfo.LeftX + 63;
            e.Graphics.DrawString("用法", m_fotContentFont, m_slbBrush, rectBound, sf);
            for (int i = 0; i < 4; i++)
            {
                rectBound.X = (int)enmRectangleInfo.LeftX + 140 + 3 + 151 * i;
                rectBound.Width = 200;
                e.Graphics.DrawString("每日  次  每次   mg", m_fotContentFont, m_slbBrush, rectBound, sf);
                e.Graphics.DrawLine(m_GridPen, rectBound.X + 70, intNewLineY, rectBound.X + 70, intNewLineY + 25);
            }
            intNewLineY += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intNewLineY, (int)enmRectangleInfo.RightX, intNewLineY);

            //转诊
            rectBound.Y = intNewLineY + 12;
            rectBound.X = (int)enmRectangleInfo.LeftX + 6;
            rectBound.Width = 40;
            rectBound.Height = 35;
            e.Graphics.DrawString("转\n诊", m_fotContentFont, m_slbBrush, rectBound, sf);
            rectBound.Y = intNewLineY + 5;
            rectBound.X = (int)enmRectangleInfo.LeftX + 63;
            rectBound.Width = 140;
            rectBound.Height = 25;
            // The referral reason row is at 936 and the institution row at 961, which the referral
            // fill-in later targets with Y 942 and 967.
            e.Graphics.DrawString("原因", m_fotContentFont, m_slbBrush, rectBound, sf);
            intNewLineY += 25;
            e.Graphics.DrawLine(m_GridPen, 70, intNewLineY, (int)enmRectangleInfo.RightX, intNewLineY);
            ////机构及科别
            rectBound.Y = intNewLineY + 5;
            rectBound.X = (int)enmRectangleInfo.LeftX + 48;
            e.Graphics.DrawString("机构及科别", m_fotContentFont, m_slbBrush, rectBound, sf);
            intNewLineY += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intNewLineY, (int)enmRectangleInfo.RightX, intNewLineY);

            //下次随访日期

            rectBound.Y = intNewLineY + 5;
            // The next-visit date row runs from 986 to 1011. The doctor signature row follows at
            // 1011 and ends at the frame bottom, 1036.
            rectBound.X = (int)enmRectangleInfo.LeftX + 27;
            e.Graphics.DrawString("下次随访日期", m_fotContentFont, m_slbBrush, rectBound, sf);
            intNewLineY += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intNewLineY, (int)enmRectangleInfo.RightX, intNewLineY);

            //随访医生签名

            rectBound.Y = intNewLineY + 5;
            rectBound.X = (int)enmRectangleInfo.LeftX + 27;
            e.Graphics.DrawString("随访医生签名", m_fotContentFont, m_slbBrush, rectBound, sf);

            //以下开始打印明细
            // The visits for this page, at most four, one per column.
            List<clsGXYVisitRecordVO> m_lstGXYVisitRecord_VO = this.m_lstGXYVisitRecord_VO.GetRange(m_intPageStartIndex, Math.Min(4, this.m_lstGXYVisitRecord_VO.Count - m_intPageStartIndex));

            // The local list declared above hides the field of the same name, so inside this loop
            // the name means only this page's slice, and index i is also the column number, 0 to
            // 3. GetRange throws if the field is null. With six visits, the first page takes items
            // 0 to 3 and the second takes Math.Min(4, 6 - 4) = 2 items, 4 and 5. An empty list
            // gives an empty slice and a blank form.
            for (int i = 0; i < m_lstGXYVisitRecord_VO.Count; i++)
            {
               
                    //此次随访时间。
                    rectBound.X = (int)enmRectangleInfo.LeftX + 163 + 151 * i;
                    // Y 80 is the first row's top (75) plus 5. Every fill-in below uses absolute Y
                    // values like this one instead of intNewLineY, so they must follow any change
                    // to the grid above.
                    rectBound.Y = 80;
                    rectBound.Width = 140;
                    // The format prints the year, month and day with Chinese unit characters
                    // between the parts.
                    e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_dtmRECORDDATE_DAT.ToString("yyyy年MM月dd日") ?? "", m_fotContentFont, m_slbBrush, rectBound, sf);

                    //随访方式。
                    if (m_lstGXYVisitRecord_VO[i].m_intVISITTYPE_INT == 1)
                    {
                        // Codes 1 to 3 are written into the box at the end of the choice text; any
                        // other code leaves the box empty.
                        rectBound.X = (int)enmRectangleInfo.LeftX + 275 + 151 * i;
                        rectBound.Y = 103;
                        rectBound.Width = 20;
                        e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectBound, sf);
                    }
                    else if (m_lstGXYVisitRecord_VO[i].m_intVISITTYPE_INT == 2)
                    {
                        rectBound.X = (int)enmRectangleInfo.LeftX + 275 + 151 * i;
                        rectBound.Y = 103;
                        rectBound.Width = 20;
                        e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectBound, sf);
                    }
                    else if (m_lstGXYVisitRecord_VO[i].m_intVISITTYPE_INT == 3)
                    {
                        rectBound.X = (int)enmRectangleInfo.LeftX + 275 + 151 * i;
                        rectBound.Y = 103;
                        rectBound.Width = 20;
                        e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectBound, sf);
                    }
                
                //症状
                if (m_lstGXYVisitRecord_VO[i].m_strHYPERTENSIONSYMPTOM_CHR[0] == '1')
                {
                    // A '1' in position 0 of the symptom string means no symptoms. Only 1 is
                    // printed, in the first box, and the other positions are not read, so the
                    // string can be a single character in this case.
                    rectBound.X = (int)enmRectangleInfo.LeftX + 143 + 151 * i;
                    rectBound.Y = 132;
                    rectBound.Width = 20;
                    e.Graphics.DrawString("1", m_fotSmallContentFont, m_slbBrush, rectBound, sf);                
                }
                else
                {
                    // Positions 1 to 8 are checked independently, so several symptoms can be
                    // marked at once, and the string needs at least nine characters here. They
                    // print digits 2 to 9 into boxes about 19 pixels apart. For 010001000 the
                    // column shows 2 in the first box (X 143 + 151 * i) and 6 in the fifth (X 219
                    // + 151 * i).
                    if (m_lstGXYVisitRecord_VO[i].m_strHYPERTENSIONSYMPTOM_CHR[1] == '1')
                    {
                        rectBound.X = (int)enmRectangleInfo.LeftX + 143 + 151 * i;
                        rectBound.Y = 132;
                        rectBound.Width = 20;
                        e.Graphics.DrawString("2", m_fotSmallContentFont, m_slbBrush, rectBound, sf);
                    }
                    if (m_lstGXYVisitRecord_VO[i].m_strHYPERTENSIONSYMPTOM_CHR[2] == '1')
                    {
                        rectBound.X = (int)enmRectangleInfo.LeftX + 162 + 151 * i;
                        rectBound.Y = 132;
                        rectBound.Width = 20;
                        e.Graphics.DrawString("3", m_fotSmallContentFont, m_slbBrush, rectBound, sf);
                    }
                    if (m_lstGXYVisitRecord_VO[i].m_strHYPERTENSIONSYMPTOM_CHR[3] == '1')
                    {
                        rectBound.X = (int)enmRectangleInfo.LeftX + 181 + 151 * i;
                        rectBound.Y = 132;
                        rectBound.Width = 20;
                        e.Graphics.DrawString("4", m_fotSmallContentFont, m_slbBrush, rectBound, sf);
                    }
                    if (m_lstGXYVisitRecord_VO[i].m_strHYPERTENSIONSYMPTOM_CHR[4] == '1')
                    {
                        rectBound.X = (int)enmRectangleInfo.LeftX + 200 + 151 * i;
                        rectBound.Y = 132;
                        rectBound.Width = 20;
                        e.Graphics.DrawString("5", m_fotSmallContentFont, m_slbBrush, rectBound, sf);
                    }
                    if (m_lstGXYVisitRecord_VO[i].m_strHYPERTENSIONSYMPTOM_CHR[5] == '1')
                    {
                        rectBound.X = (int)enmRectangleInfo.LeftX + 219 + 151 * i;
                        rectBound.Y = 132;
                        rectBound.Width = 20;
                        e.Graphics.DrawString("6", m_fotSmallContentFont, m_slbBrush, rectBound, sf);
                    }
                    if (m_lstGXYVisitRecord_VO[i].m_strHYPERTENSIONSYMPTOM_CHR[6] == '1')
                    {
                        rectBound.X = (int)enmRectangleInfo.LeftX + 238 + 151 * i;
                        rectBound.Y = 132;
                        rectBound.Width = 20;
                        e.Graphics.DrawString("7", m_fotSmallContentFont, m_slbBrush, rectBound, sf);
                    }
                    if (m_lstGXYVisitRecord_VO[i].m_strHYPERTENSIONSYMPTOM_CHR[7] == '1')
                    {
                        rectBound.X = (int)enmRectangleInfo.LeftX + 256 + 151 * i;
                        rectBound.Y = 132;
                        rectBound.Width = 20;
                        e.Graphics.DrawString("8", m_fotSmallContentFont, m_slbBrush, rectBound, sf);
                    }
                    if (m_lstGXYVisitRecord_VO[i].m_strHYPERTENSIONSYMPTOM_CHR[8] == '1')
                    {
                        rectBound.X = (int)enmRectangleInfo.LeftX + 275 + 151 * i;
                        rectBound.Y = 132;
                        rectBound.Width = 20;
                        e.Graphics.DrawString("9", m_fotSmallContentFont, m_slbBrush, rectBound, sf);
                    }
                }

                // Free symptom text fills a 150 x 150 area below the boxes. This Height of 150
                // stays on rectBound for every later cell of this visit and for the start of the
                // next visit, because no later cell sets Height again.
                rectBound.X = (int)enmRectangleInfo.LeftX + 145 + 151 * i;
                rectBound.Y = 175;
                rectBound.Width = 150;
                rectBound.Height = 150;
                //提示信息
                e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_strHYPERTENSIONSYMPTOM_VCHR, m_fotContentFont, m_slbBrush, rectBound, sf);

                //查体
                ////血压值
                rectBound.X = (int)enmRectangleInfo.LeftX + 180 + 151 * i;
                rectBound.Y = 293;
                rectBound.Width = 140;
                // Blood pressure prints only when both the SBP and DBP values are non-zero, for
                // example 135/85 mmHg. A zero in either leaves the cell empty.
                if (m_lstGXYVisitRecord_VO[i].m_intSIGN_BLUTDRUCK_SBP_INT!=0 && m_lstGXYVisitRecord_VO[i].m_intSIGN_BLUTDRUCK_DBP_INT!=0)
                {
                    e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_intSIGN_BLUTDRUCK_SBP_INT.ToString() + "/" + m_lstGXYVisitRecord_VO[i].m_intSIGN_BLUTDRUCK_DBP_INT.ToString() + " mmHg", m_fotContentFont, m_slbBrush, rectBound, sf);
                }
                ////体重值
                rectBound.X = (int)enmRectangleInfo.LeftX + 190 + 151 * i;
                rectBound.Y = 318;
                rectBound.Width = 140;
                // A weight of zero is treated as not recorded and leaves the cell empty.
                if (m_lstGXYVisitRecord_VO[i].m_intSIGN_WEIGHT_INT!=0)
                {
                    e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_intSIGN_WEIGHT_INT.ToString() + " kg", m_fotContentFont, m_slbBrush, rectBound, sf);
                }
                ////体质指数
                rectBound.X = (int)enmRectangleInfo.LeftX + 195 + 151 * i;
                rectBound.Y = 343;
                rectBound.Width = 140;
                // BMI is a string compared with "0". A null value passes this test, and the ??
                // then prints an empty string.
                if (m_lstGXYVisitRecord_VO[i].m_strSIGN_WEIGHT_BMI_VCHR != "0")
                {
                    e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_strSIGN_WEIGHT_BMI_VCHR ?? "", m_fotContentFont, m_slbBrush, rectBound, sf);
                }
                ////心率
                rectBound.X = (int)enmRectangleInfo.LeftX + 195 + 151 * i;
                rectBound.Y = 368;
                rectBound.Width = 140;
                if (m_lstGXYVisitRecord_VO[i].m_intSIGN_HEARTRATE_INT != 0)
                {
                    e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_intSIGN_HEARTRATE_INT.ToString() ?? "", m_fotContentFont, m_slbBrush, rectBound, sf);
                }
                ////其他值
                rectBound.X = (int)enmRectangleInfo.LeftX + 140 + 151 * i;
                rectBound.Y = 393;
                rectBound.Width = 150;
                // The other-signs text is centred across the 150-pixel column, but it starts at
                // the row top (Y 393) because LineAlignment stays Near.
                sf.Alignment = StringAlignment.Center;
                e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_strSIGN_OTHER_VCHR ?? "", m_fotContentFont, m_slbBrush, rectBound, sf);
                sf.Alignment = StringAlignment.Near;

                //生活方式指导
                ////日吸烟量
                rectBound.X = (int)enmRectangleInfo.LeftX + 195 + 151 * i;
                rectBound.Y = 418;
                rectBound.Width = 140;
                // Smoking, drinking, exercise and salt values are printed as their stored strings;
                // a null value prints nothing.
                e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_strSMOKING_VCHR ?? "", m_fotContentFont, m_slbBrush, rectBound, sf);
                ////日饮酒量
                rectBound.X = (int)enmRectangleInfo.LeftX + 195 + 151 * i;
                rectBound.Y = 442;
                rectBound.Width = 140;
                e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_strDRINKING_VCHR ?? "", m_fotContentFont, m_slbBrush, rectBound, sf);
                ////运动
                rectBound.X = (int)enmRectangleInfo.LeftX + 152 + 151 * i;
                rectBound.Y = 470;
                rectBound.Width = 140;
                // The per-week count sits at X LeftX + 152 and the minutes at LeftX + 215, both on
                // the first exercise sub-row (Y 470). Nothing is written to the second sub-row.
                e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_strSPORTS_WEEK_VCHR ?? "", m_fotContentFont, m_slbBrush, rectBound, sf);
                rectBound.X = (int)enmRectangleInfo.LeftX + 215 + 151 * i;
                e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_strSPORTS_MINUTE_VCHR ?? "", m_fotContentFont, m_slbBrush, rectBound, sf);
                ////摄盐情况
                rectBound.X = (int)enmRectangleInfo.LeftX + 195 + 151 * i;
                rectBound.Y = 515;
                rectBound.Width = 140;
                e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_strSALT_VCHR ?? "", m_fotContentFont, m_slbBrush, rectBound, sf);
                ////心理调整
                if (m_lstGXYVisitRecord_VO[i].m_strMENTALADJUSTMENT_CHR.Trim() == "1")
                {
                    // Mental adjustment codes are compared after Trim, so a padded value such as
                    // "1 " still matches. The field must not be null, since Trim is called on it,
                    // and codes other than 1 to 3 leave the box empty.
                    rectBound.X = (int)enmRectangleInfo.LeftX + 270 + 151 * i;
                    rectBound.Y = 540;
                    rectBound.Width = 20;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectBound, sf);
                }
                else if (m_lstGXYVisitRecord_VO[i].m_strMENTALADJUSTMENT_CHR.Trim() == "2")
                {
                    rectBound.X = (int)enmRectangleInfo.LeftX + 270 + 151 * i;
                    rectBound.Y = 540;
                    rectBound.Width = 20;
                    e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectBound, sf);
                }
                else if (m_lstGXYVisitRecord_VO[i].m_strMENTALADJUSTMENT_CHR.Trim() == "3")
                {
                    rectBound.X = (int)enmRectangleInfo.LeftX + 270 + 151 * i;
                    rectBound.Y = 540;
                    rectBound.Width = 20;
                    e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectBound, sf);
                }
                ////遵医行为
                if (m_lstGXYVisitRecord_VO[i].m_strFOLLOWDOC_CHR.Trim() == "1")
                {
                    // Uses the same three codes and the same box X as mental adjustment, one row
                    // lower at Y 565.
                    rectBound.X = (int)enmRectangleInfo.LeftX + 270 + 151 * i;
                    rectBound.Y = 565;
                    rectBound.Width = 20;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectBound, sf);
                }
                else if (m_lstGXYVisitRecord_VO[i].m_strFOLLOWDOC_CHR.Trim() == "2")
                {
                    rectBound.X = (int)enmRectangleInfo.LeftX + 270 + 151 * i;
                    rectBound.Y = 565;
                    rectBound.Width = 20;
                    e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectBound, sf);
                }
                else if (m_lstGXYVisitRecord_VO[i].m_strFOLLOWDOC_CHR.Trim() == "3")
                {
                    rectBound.X = (int)enmRectangleInfo.LeftX + 270 + 151 * i;
                    rectBound.Y = 565;
                    rectBound.Width = 20;
                    e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectBound, sf);
                }
                ////辅助检查
                rectBound.X = (int)enmRectangleInfo.LeftX + 140 + 151 * i;
                // Y is 540, in the mental-adjustment row. With the Height of 150 carried over and
                // both alignments set to Center, though, the text is centred on Y 615 (540 + 75),
                // inside the auxiliary-examination row from 586 to 636.
                rectBound.Y = 540;
                rectBound.Width = 150;
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_strASSISTCHECK_VHCR ?? "", m_fotContentFont, m_slbBrush, rectBound, sf);
                sf.Alignment = StringAlignment.Near;
                sf.LineAlignment = StringAlignment.Near;

                //服药依从性（从相应□勾选）
                if (m_lstGXYVisitRecord_VO[i].m_intTAKEMEDICINE_INT == 1)
                {
                    // Medication compliance codes 1 to 3 go into the box of the row that starts at
                    // Y 636.
                    rectBound.X = (int)enmRectangleInfo.LeftX + 275 + 151 * i;
                    rectBound.Y = 639;
                    rectBound.Width = 20;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectBound, sf);
                }
                else if (m_lstGXYVisitRecord_VO[i].m_intTAKEMEDICINE_INT == 2)
                {
                    rectBound.X = (int)enmRectangleInfo.LeftX + 275 + 151 * i;
                    rectBound.Y = 639;
                    rectBound.Width = 20;
                    e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectBound, sf);
                }
                else if (m_lstGXYVisitRecord_VO[i].m_intTAKEMEDICINE_INT == 3)
                {
                    rectBound.X = (int)enmRectangleInfo.LeftX + 275 + 151 * i;
                    rectBound.Y = 639;
                    rectBound.Width = 20;
                    e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectBound, sf);
                }
                //药物不良反应（如有□打钩，需要加文字，无不良反应打√）
                if (m_lstGXYVisitRecord_VO[i].m_intAdverseDrugReactions_int == 0)//无
                {
                    // A stored 0 is shown as choice 1 and a stored 1 as choice 2; any other value
                    // leaves the box empty.
                    rectBound.X = (int)enmRectangleInfo.LeftX + 275 + 151 * i;
                    rectBound.Y = 665;
                    rectBound.Width = 20;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectBound, sf);
                }
                else if (m_lstGXYVisitRecord_VO[i].m_intAdverseDrugReactions_int == 1)//有
                {
                    rectBound.X = (int)enmRectangleInfo.LeftX + 275 + 151 * i;
                    rectBound.Y = 665;
                    rectBound.Width = 20;
                    e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectBound, sf);
                    // When a reaction is recorded, its text is also written over the underline of
                    // the choice text, starting at X LeftX + 197 + 151 * i.
                    rectBound.X = (int)enmRectangleInfo.LeftX + 197 + 151 * i;
                    rectBound.Y = 665;
                    rectBound.Width = 140;
                    e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_strAdverseDrugReactionsInfo_vchr, m_fotContentFont, m_slbBrush, rectBound, sf);
                }

                //此次随访分类，请根据随访情况，在相应“□”内打√
                if (m_lstGXYVisitRecord_VO[i].m_intVISITCLASSIFY_INT == 1)
                {
                    // Classification codes 1 to 4 share one box on the second line of the row, at
                    // Y 715.
                    rectBound.X = (int)enmRectangleInfo.LeftX + 275 + 151 * i;
                    rectBound.Y = 715;
                    rectBound.Width = 20;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectBound, sf);
                }
                else if (m_lstGXYVisitRecord_VO[i].m_intVISITCLASSIFY_INT == 2)
                {
                    rectBound.X = (int)enmRectangleInfo.LeftX + 275 + 151 * i;
                    rectBound.Y = 715;
                    rectBound.Width = 20;
                    e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectBound, sf);
                }
                else if (m_lstGXYVisitRecord_VO[i].m_intVISITCLASSIFY_INT == 3)
                {
                    rectBound.X = (int)enmRectangleInfo.LeftX + 275 + 151 * i;
                    rectBound.Y = 715;
                    rectBound.Width = 20;
                    e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectBound, sf);
                }
                else if (m_lstGXYVisitRecord_VO[i].m_intVISITCLASSIFY_INT == 4)
                {
                    rectBound.X = (int)enmRectangleInfo.LeftX + 275 + 151 * i;
                    rectBound.Y = 715;
                    rectBound.Width = 20;
                    e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, rectBound, sf);
                }

                //药物情况,分列
                //药物实体列表为空时不打印
                if (objVisitRecordDrugVOArr != null && objVisitRecordDrugVOArr.Length > 0)
                {
                    // Counts the drugs already placed for this visit. Drug n (0 to 3) goes to name
                    // row Y 742 + 50 * n and usage row Y 765 + 50 * n. So the third drug lands at
                    // 842 and 865, and the fourth goes into the other-drugs rows at 892 and 915.
                    int intT = 0;
                    // The whole array is scanned for every visit, so matching entries are printed
                    // in the order they appear in the array.
                    foreach (clsVisitRecordDrugVO objClsVisitRecordDrugVO in objVisitRecordDrugVOArr)
                    {
                        //判断药物随访编号和药物编号，使相同编号的项目对于准
                        if (m_lstGXYVisitRecord_VO[i].m_lngSEQID_INT == objClsVisitRecordDrugVO.m_lngseqid_int)
                        {
                            // The loop stops at the fifth match, so a visit with more drugs shows
                            // only the first four found in the array.
                            if (intT < 4)
                            {
                                // Center alignment applies to the three drug cells and is restored
                                // to Near after them.
                                sf.Alignment = StringAlignment.Center;
                                //药物名称
                                rectBound.X = (int)enmRectangleInfo.LeftX + 134 + 151 * i;
                                rectBound.Y = 742 + 25 * intT * 2;
                                rectBound.Width = 170;
                                e.Graphics.DrawString(objClsVisitRecordDrugVO.m_strdrugname_vchr, m_fotContentFont, m_slbBrush, rectBound, sf);
                                //频率
                                rectBound.X = (int)enmRectangleInfo.LeftX + 157 + 151 * i;
                                // Frequency and dose are centred in 50-pixel cells placed over the
                                // blanks of the usage text, on either side of the column's short
                                // vertical rule.
                                rectBound.Y = 765 + 25 * intT * 2;
                                rectBound.Width = 50;
                                e.Graphics.DrawString(objClsVisitRecordDrugVO.m_strdrupfrequency_vchr, m_fotContentFont, m_slbBrush, rectBound, sf);
                                // 每次剂量
                                rectBound.X = (int)enmRectangleInfo.LeftX + 237 + 151 * i;
                                rectBound.Y = 767 + 25 * intT * 2;
                                rectBound.Width = 50;
                                e.Graphics.DrawString(objClsVisitRecordDrugVO.m_strdrugdoseones_vchr, m_fotContentFont, m_slbBrush, rectBound, sf);
                                intT += 1;
                                sf.Alignment = StringAlignment.Near;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
              

                //转诊
                if (m_lstGXYVisitRecord_VO[i].m_intREFERRALS_INT == 2)
                {
                    // Referral details print only when m_intREFERRALS_INT is 2; any other value
                    // leaves both referral rows empty.
                    rectBound.X = (int)enmRectangleInfo.LeftX + 134 + 151 * i;
                    rectBound.Width = 170;
                    string strTreatInfo = string.Empty;
                    // The reason string is read by position and needs at least two characters.
                    // Position 0 adds the first reason with a trailing comma. Position 1 then
                    // either appends the second reason or, when it is absent, trims that comma. So
                    // 11 gives 符合转诊条件,患者要求, 10 gives 符合转诊条件, and 01 gives 患者要求.
                    if (m_lstGXYVisitRecord_VO[i].m_strREFERRALSREASON_VCHR[0] == '1')
                    {
                        strTreatInfo = "符合转诊条件,";
                    }
                    if (m_lstGXYVisitRecord_VO[i].m_strREFERRALSREASON_VCHR[1] == '1')
                    {
                        strTreatInfo += "患者要求";
                    }
                    else
                    {
                        strTreatInfo = strTreatInfo.TrimEnd(new char[] { ',' });
                    }
                    // Centred across a 170-pixel cell that starts 6 pixels left of the column
                    // edge.
                    sf.Alignment = StringAlignment.Center;
                    rectBound.Y = 942;
                    e.Graphics.DrawString(strTreatInfo ?? "", m_fotContentFont, m_slbBrush, rectBound, sf);
                    strTreatInfo = null;
                    //机构及科室
                    rectBound.Y = 967;
                    e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_strREFERRALSORGANIZ_VCHR ?? "", m_fotContentFont, m_slbBrush, rectBound, sf);
                    sf.Alignment = StringAlignment.Near;
                }

                //下次随访日期
                rectBound.X = (int)enmRectangleInfo.LeftX + 163 + 151 * i;
                // Next visit date in the row starting at 986, using the same date format as the
                // visit date.
                rectBound.Y = 990;
                rectBound.Width = 140;
                e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_dtmNEXTRECORDATE_DAT.ToString("yyyy年MM月dd日") ?? "", m_fotContentFont, m_slbBrush, rectBound, sf);

                //随访医生签名
                rectBound.X = (int)enmRectangleInfo.LeftX + 178 + 151 * i;
                // Doctor's name in the last row, 6 pixels below its top at 1011.
                rectBound.Y = 1017;
                rectBound.Width = 140;
                e.Graphics.DrawString(m_lstGXYVisitRecord_VO[i].m_strRECORDDOCNAME_VCHR ?? "", m_fotContentFont, m_slbBrush, rectBound, sf);
            }
            // Moves on by four even after a short last page, since the index only needs to reach
            // or pass Count to end the job. With six visits it is 4 after page one, and 4 < 6 so
            // another page follows. After page two it is 8 and the job ends. The test uses the
            // field through this, not the page slice.
            m_intPageStartIndex += 4;
            e.HasMorePages = m_intPageStartIndex < this.m_lstGXYVisitRecord_VO.Count;
            // Resetting here lets the same tool print the list again without another
            // m_mthSetPrintInfo or m_mthBeginPrint call.
            if (!e.HasMorePages) m_intPageStartIndex = 0;
            
        }

        #endregion

        #region 打印内容类
        /// <summary>
        /// Prints one titled item for printers driven through clsPrintInfoBase. Each
        /// m_mthPrintNextLine call prints a bold title first, then rich-text content wrapped to a
        /// given width, one row per call.
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            //主体打印单元初始化
            private Base.Control.clsPrintRichTextContext m_objPrintLineTool;
            private string m_strTitle;//记录打印列表项标题			
            private int m_intTitlePosX,//记录 标题的打印位置
                        m_intContentPosX,//记录内容的打印位置
                        m_intContentWidth;//记录内容的打印宽度
            /// <summary>
            /// True until the title has been printed; m_mthReset sets it back so that a second pass
            /// prints the title again.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Any value other than 1 keeps the first content row on the title's own Y.
            /// </summary>
            private int m_intContentAtNextLine = 1;//标题和内容是否换行打印 1为换行

            //构造函数
            public clsPrintContent()
            {
                // The content is drawn in black SimSun 10.5 pt, the same size as the form's body
                // text.
                m_objPrintLineTool = new Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            //初始化的属性
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return base.m_objPrintLineInfo;
                }
                set
                {
                    // A null value is ignored and leaves the previous title, positions and content
                    // in place.
                    if (value != null)
                    {
                        // Expects an object array of at least six items: [0] content text, [1]
                        // title, [2] title X, [3] content X, [4] content width, [5] line-break
                        // flag. Items 2 to 5 go through ToString and Int32.Parse, so a non-numeric
                        // item throws FormatException and a null one throws
                        // NullReferenceException. A value that is not an array fails the cast with
                        // InvalidCastException.
                        object[] objTemp = (object[])value;
                        this.m_strTitle = objTemp[1].ToString();
                        this.m_intTitlePosX = Int32.Parse(objTemp[2].ToString());
                        this.m_intContentPosX = Int32.Parse(objTemp[3].ToString());
                        this.m_intContentWidth = Int32.Parse(objTemp[4].ToString());
                        this.m_intContentAtNextLine = Int32.Parse(objTemp[5].ToString());
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(objTemp[0].ToString(), "");
                    }
                }
            }

            //打印函数
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // The first call prints the title at the current Y, before any content.
                if (m_blnIsFirstPrint == true)
                {
                    Font fntTitle = new Font("SimSun", 10.5f, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, fntTitle, System.Drawing.Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;
                    // With flag 1 the content starts one row below the title; otherwise it starts
                    // on the title's own Y, at m_intContentPosX.
                    if (this.m_intContentAtNextLine == 1) p_intPosY += 25;
                    // When there is no content at all, one more RowStep is added so that the next
                    // item does not start right under the title.
                    if (m_objPrintLineTool.m_BlnHaveNextLine() == false) p_intPosY += (int)enmRectangleInfo.RowStep;
                }
                // Each call prints at most one content row and moves Y down by RowStep (25).
                // Example with flag 1, two content rows and a start at Y 100: the first call
                // prints the title at 100 and row one at 125, leaving Y at 150. The second call
                // prints row two at 150, leaving Y at 175.
                if (m_objPrintLineTool.m_BlnHaveNextLine() == true)
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY += (int)enmRectangleInfo.RowStep;
                }
                // m_blnHaveMoreLine, from the base class, tells the caller whether another call is
                // needed.
                if (m_objPrintLineTool.m_BlnHaveNextLine() == true) m_blnHaveMoreLine = true;
                else m_blnHaveMoreLine = false;
            }

            //“重置”:将对象恢复到初始打印状态
            public override void m_mthReset()
            {
                // Restores the first-print state, so the title prints again and the line tool
                // restarts from its first row.
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
                this.m_objPrintLineTool.m_mthRestartPrint();
            }
        }
        #endregion
    }
}
