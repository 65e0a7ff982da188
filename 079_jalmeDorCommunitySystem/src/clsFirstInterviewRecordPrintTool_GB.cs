/*
 * Draws a one-page form for a first antenatal follow-up visit by painting fixed-position labels,
 * grid lines, check boxes and record values onto the Graphics of a PrintPageEventArgs. A caller is
 * expected to create the fonts, pen and brush with m_mthInitPrintTool, hand over the resident and
 * record objects with m_mthSetPrintInfo, route the page event through m_mthPrintPage, and release
 * the GDI+ objects with m_mthDisposePrintTools. All drawing happens in m_mthPrintPageSub, which
 * walks a running Y coordinate down the page in steps of enmRectangleInfo.RowStep and places each
 * cell at hard-coded X positions. The nested clsPrintContent class is a separate printer that
 * emits a title and then wrapped rich text one line per call.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Control;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 第一次产前随访记录表打印辅助类，包括设置打印字体，笔刷，画笔等内容。
    /// </summary>
    public class clsFirstInterviewRecordPrintTool_GB : infPrintTool
    {
        /// <summary>
        /// Like the other drawing objects below, this font is null until m_mthInitPrintTool runs;
        /// m_mthPrintPageSub and m_mthDisposePrintTools dereference all of them, so calling either
        /// first throws a NullReferenceException.
        /// </summary>
        private System.Drawing.Font m_fotTitleFont; //标题字体
        private System.Drawing.Font m_fotSubTitleFont; //副标题字体
        private System.Drawing.Font m_fotContentFont; //内容字体
        private System.Drawing.Pen m_GridPen; //格线的画笔
        /// <summary>
        /// Solid black brush shared by every DrawString call in m_mthPrintPageSub; it is created in
        /// m_mthInitPrintTool and disposed in m_mthDisposePrintTools.
        /// </summary>
        private System.Drawing.SolidBrush m_slbBrush;

        /// <summary>
        /// Resident whose name and code form the subtitle; it is set by m_mthSetPrintInfo and
        /// checked for null only in m_mthInitPrintContent, while m_mthPrintPageSub reads its fields
        /// directly.
        /// </summary>
        private jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        /// <summary>
        /// Record whose fields fill the form cells; m_mthSetPrintInfo stores it after casting the
        /// loosely typed argument, so a non-null object of another type fails there with an
        /// InvalidCastException rather than during printing.
        /// </summary>
        private jalmeDor.CommunitySystemVO.clsFirstInterviewRecord_VO m_objCurrentRecordContent;
        /// <summary>
        /// 初始化打印工具
        /// </summary>
        /// <param name="p_objArg">打印参数</param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // Sizes are in points: a 15-point bold title, a 12-point bold subtitle and 10.5-point
            // regular content, all SimSun; the grid pen is one unit wide. p_objArg is not read.
            m_fotTitleFont = new System.Drawing.Font("SimSun", 15, FontStyle.Bold);
            m_fotSubTitleFont = new System.Drawing.Font("SimSun", 12, FontStyle.Bold);
            m_fotContentFont = new System.Drawing.Font("SimSun", 10.5f);
            m_GridPen = new System.Drawing.Pen(System.Drawing.Color.Black, 1);
            m_slbBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
        }
         /// <summary>
        /// 设置打印内容
        /// </summary>
        /// <param name="p_objCurrentPatient">患者信息</param>
        /// <param name="p_objCurrentRecordContent">记录信息</param>
        public void m_mthSetPrintInfo(jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            // Both references are kept as given; nothing here checks for null, so a null resident
            // or record only surfaces when m_mthPrintPageSub reads a field from it.
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objCurrentRecordContent = (jalmeDor.CommunitySystemVO.clsFirstInterviewRecord_VO)p_objCurrentRecordContent;
        }
        /// <summary>
        /// 初始化打印内容
        /// </summary>
        public void m_mthSetPrintContent(object p_objContent)
        { }
        /// <summary>
        /// 初始化打印内容
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Only warns with a message box when no resident has been set and returns either way;
            // it neither reads nor prepares the record.
            if (this.m_objCurrentInhabitantVO == null)
            {
                MessageBox.Show("居民尚未初始化。", "提示", MessageBoxButtons.OK);
                return;
            }
        }
        /// <summary>
        /// 打印内容回传
        /// </summary>
        public object m_objGetPrintInfo() 
        {
            // Always returns null; the form keeps no print result to hand back.
            return null;
        }
        /// <summary>
        /// 销毁字体和画笔等
        /// </summary>
        /// <param name="p_objArg">参数备用</param>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Disposes the three fonts, then the pen and brush; any field still null because
            // m_mthInitPrintTool never ran throws a NullReferenceException at its Dispose call.
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
  
            //释放画笔和画刷
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }
        /// <summary>
        /// 开始打印
        /// </summary>
        /// <param name="p_objPrintArg">参数备用</param>
        public void m_mthBeginPrint(object p_objPrintArg) { }
        /// <summary>
        /// 打印分页
        /// </summary>
        /// <param name="p_objPrintArg">参数集</param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be the PrintPageEventArgs of a page event or the cast throws.
            // HasMorePages is never set here, so it keeps its default of false and the document
            // ends after this one page.
            m_mthPrintPageSub((System.Drawing.Printing.PrintPageEventArgs)p_objPrintArg);
        }
        /// <summary>
        /// 打印结束处理
        /// </summary>
        /// <param name="p_objPrintArg">参数备用</param>
        public void m_mthEndPrint(object p_objPrintArg) { }
        /// <summary>
        /// 具体的打印处理
        /// </summary>
        /// <param name="e">打印事件参数</param>
        private void m_mthPrintPageSub(System.Drawing.Printing.PrintPageEventArgs e)
        {
            /************************************************************************/
            /*第1次产前随访服务记录表                                                                    */
            /************************************************************************/
            int intPosY = (int)enmRectangleInfo.TopY;
            // Centres the title over the table: 373 is half the 747-unit table width rounded down.
            // For a title measured 300 units wide the offset is 373 - 150 = 223, the text starts
            // at LeftX 40 + 223 = 263, and its middle lands near 413.
            SizeF sizfTitleSize = e.Graphics.MeasureString("第1次产前随访服务记录表", m_fotTitleFont);
            int intTitlePosX = (int)(373 - sizfTitleSize.Width / 2);
            //打印标题
            e.Graphics.DrawString("第1次产前随访服务记录表", m_fotTitleFont, m_slbBrush, (int)enmRectangleInfo.LeftX + intTitlePosX, intPosY);

            // Row layout from here on: the subtitle sits at Y 80 (TopY 30 plus 50), the table top
            // at Y 100, and each section then adds RowStep 25, so thirty-two rows from 100 to 900
            // fill the outer rectangle drawn below.
            intPosY = intPosY + 50;
            //打印副标题
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, 60, intPosY);
            // The code string is measured so it can be right-aligned: its X is RightX 787 minus
            // its width minus 20, so it always ends at X 767 whatever its length, while the name
            // starts at a fixed X 60.
            SizeF sizfFile = e.Graphics.MeasureString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont);
            e.Graphics.DrawString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont, m_slbBrush, (int)enmRectangleInfo.RightX - sizfFile.Width - 20, intPosY);

            intPosY = intPosY + 20;

            // Height of the outer rectangle; it equals the row count times RowStep (32 × 25 =
            // 800), so adding or removing a row means changing this value and the absolute
            // referral positions further down.
            int intHeightLen = 800;
            //画表格
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle((int)(enmRectangleInfo.LeftX), intPosY,
                                                     (int)enmRectangleInfo.Width, intHeightLen)); ;

            // These starting values are all replaced before the first draw. The Height of 120 set
            // in the first cell below is never changed again, so every later DrawString may wrap
            // text up to 120 units below its row start, over the rows beneath.
            RectangleF layoutRect = new RectangleF();
            layoutRect.X = (int)enmRectangleInfo.LeftX;
            layoutRect.Y = intPosY;
            layoutRect.Width = 150 - 10;
            layoutRect.Height = (int)enmRectangleInfo.RowStep;

            // Near alignment on both axes puts each string at the top-left corner of layoutRect;
            // text wider than the rectangle wraps onto further lines inside it instead of running
            // past its right edge.
            StringFormat sfmt = new StringFormat();
            sfmt.Alignment = StringAlignment.Near;
            sfmt.LineAlignment = StringAlignment.Near;

            // intMarginY (5) is the gap between a row's top grid line and its text; most cells set
            // layoutRect.Y to intPosY + intMarginY.
            const int intMarginX = 20;
            const int intMarginY = 5;
 
            // Scratch string for check-box digits; it is reset to empty after each multi-choice
            // group and carries nothing from one group to the next.
            string strCurrentText = null;

            /***************************************/
            //填表时间和孕周
            layoutRect.X = 60;
            // First row, Y 100 to 125: interview-date label and value, then the week-of-pregnancy
            // label and value.
            layoutRect.Y = intPosY + intMarginY;
            layoutRect.Width = 140;
            layoutRect.Height = 120;
            e.Graphics.DrawString("填表日期", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            // Divider between the label column and the content at X 150; it runs RowStep + 675 =
            // 700 units, from Y 100 to 800, stopping at the referral rows, whose text starts left
            // of X 150.
            e.Graphics.DrawLine(m_GridPen, 150, intPosY, 150, intPosY + (int)enmRectangleInfo.RowStep + 675);

            layoutRect.X = 235;
            layoutRect.Width = 140;
            e.Graphics.DrawString(Convert.ToDateTime(m_objCurrentRecordContent.m_dtmINTERVIEWDATE_DAT).ToString("yyyy年 MM月 dd日") + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            // Divider at X 455 spans RowStep + 75 = 100 units, separating the left and right
            // halves of the first four rows (Y 100 to 200).
            e.Graphics.DrawLine(m_GridPen, 455, intPosY, 455, intPosY + (int)enmRectangleInfo.RowStep + 75);

            layoutRect.X = 461;
            layoutRect.Width = 140;
            e.Graphics.DrawString("填表孕周", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            // Divider at X 533 spans RowStep + 50 = 75 units, covering only the first three rows,
            // whose right-half labels sit between 455 and 533.
            e.Graphics.DrawLine(m_GridPen, 533, intPosY, 533, intPosY + (int)enmRectangleInfo.RowStep + 50);

            layoutRect.X = 640;
            // Appending "" makes a null field reach DrawString as an empty string, so it prints
            // nothing; the same idiom appears on most value fields below.
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strYZ_VCHR + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 760;
            e.Graphics.DrawString("周", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            // Every section advances intPosY by exactly one RowStep before drawing its horizontal
            // rule, so the Y of any row depends on how many rows come before it.
            intPosY += (int)enmRectangleInfo.RowStep;

            /***************************************/
            //丈夫姓名、年龄等
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);

            layoutRect.X = 60;
            layoutRect.Y = intPosY + intMarginY;
            layoutRect.Width = 140;
            e.Graphics.DrawString("丈夫姓名", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 240;
            layoutRect.Width = 140;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strZFXM_VCHR + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            // One-row divider at X 370 splits this row into the husband's name and age halves.
            e.Graphics.DrawLine(m_GridPen, 370, intPosY, 370, intPosY + (int)enmRectangleInfo.RowStep);
            layoutRect.X = 380;
            layoutRect.Width = 140;
            e.Graphics.DrawString("丈夫年龄", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 477;
            layoutRect.Width = 140;
            // The age is an int field printed with a 岁 suffix, so a zero age prints as 0 rather
            // than a blank.
            e.Graphics.DrawString(m_objCurrentRecordContent.m_intZFNL_INT.ToString() + "岁", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 545;
            layoutRect.Width = 140;
            e.Graphics.DrawString("丈夫电话", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            // Divider at X 620 separates the phone label from the number.
            e.Graphics.DrawLine(m_GridPen, 620, intPosY, 620, intPosY + (int)enmRectangleInfo.RowStep);
            layoutRect.X = 655;
            layoutRect.Width = 160;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strZFDH_VCHR + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            intPosY += (int)enmRectangleInfo.RowStep;
            /***************************************/
            //孕次，产次
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);

            layoutRect.X = 60;
            layoutRect.Y = intPosY + intMarginY;
            layoutRect.Width = 140;
            e.Graphics.DrawString(" 孕  次", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 290;
            layoutRect.Width = 140;
            // Pregnancy and birth counts are ints converted directly, so a count of zero prints as
            // 0, not blank.
            e.Graphics.DrawString(m_objCurrentRecordContent.m_intYC_INT.ToString() + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 461;
            layoutRect.Width = 140;
            e.Graphics.DrawString(" 产   次", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 640;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_intCC_INT.ToString() + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            intPosY += (int)enmRectangleInfo.RowStep;

            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);

            layoutRect.X = 60;
            layoutRect.Y = intPosY + intMarginY;
            layoutRect.Width = 140;
            e.Graphics.DrawString("末次月经", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 214;
            layoutRect.Width = 140;
            // The last-menstruation and due dates are stored as strings; a value equal to either
            // compared string, which are DateTime.MinValue written in two date formats, is treated
            // as no date and left blank, and any other text is printed as stored.
            if (m_objCurrentRecordContent.m_strMCYJ_DAT != "0001年01月01日" && m_objCurrentRecordContent.m_strMCYJ_DAT != "0001-1-1")
            {
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strMCYJ_DAT + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            }

            e.Graphics.DrawLine(m_GridPen, 370, intPosY, 370, intPosY + (int)enmRectangleInfo.RowStep);
            layoutRect.X = 387;
            layoutRect.Width = 140;
            e.Graphics.DrawString("预产期", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 555;
            if (m_objCurrentRecordContent.m_strYCQ_DAT != "0001年01月01日" && m_objCurrentRecordContent.m_strYCQ_DAT != "0001-1-1")
            {
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strYCQ_DAT + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            }


            //既往史
            intPosY += (int)enmRectangleInfo.RowStep;
            // The past-history section uses two rows, Y 200 and 225, with no rule between them:
            // the label and option text sit in the first, the check boxes and ticked digits in the
            // second.
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);

            layoutRect.X = 65;
            // The extra 12 units push the label down so it sits roughly midway across the two rows
            // of this section.
            layoutRect.Y = intPosY + intMarginY + 12;
            layoutRect.Width = 140;
            e.Graphics.DrawString("既往史", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 160;
            layoutRect.Y = intPosY + intMarginY + 5;
            layoutRect.Width = 640;
            // The option text is drawn in a 640-wide rectangle from X 160, so it may reach X 800,
            // just past the table edge at 787.
            e.Graphics.DrawString("1无 2心脏病 3肾脏疾病 4肝脏疾病 5高血压 6贫血 7糖尿病 8其他________________________", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            intPosY += (int)enmRectangleInfo.RowStep;


            layoutRect.X = 65;
            layoutRect.Y = intPosY + intMarginY ;
            layoutRect.X = 633;
            layoutRect.Width = 240;
            // Seven boxes separated by slashes are drawn as one string from X 633; the ticked
            // digits below are placed at 22-unit steps from X 637 so each lands inside the next
            // box.
            e.Graphics.DrawString(@"□/□/□/□/□/□/□", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            strCurrentText = string.Empty;

            // m_strJWS_VCHR is read as eight flag characters, one per option 1 to 8, where '1'
            // means ticked. Any other length leaves the boxes empty, and a null string throws a
            // NullReferenceException at the Length check.
            if (m_objCurrentRecordContent.m_strJWS_VCHR.Length == 8)
            {
                // A '1' in the first position (option 1) prints just that digit in the first box
                // and ignores the other seven flags.
                if (m_objCurrentRecordContent.m_strJWS_VCHR[0] == '1')
                {
                    strCurrentText = "1";

                    layoutRect.X = 637;
                    e.Graphics.DrawString(strCurrentText + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

                    strCurrentText = "";
                }
                else
                {
                    int intThisNum = 1;   
                    int intCurrentNum = 1;
                    // Each ticked flag at index i prints option number i + 1 in the next free box
                    // at X 615 + n × 22, n counting from 1. For "01010001" indices 1, 3 and 7
                    // print 2 at 637, 4 at 659 and 8 at 681; with all seven ticked the last digit
                    // lands at 769.
                    for (int i = 1; i <= 7; i++)
                    {
                        if (m_objCurrentRecordContent.m_strJWS_VCHR[i] == '1')
                        {
                            layoutRect.X = 615 + intCurrentNum * 21 + intCurrentNum*1;
                            intThisNum = i + 1;
                            intCurrentNum++;
                            e.Graphics.DrawString(intThisNum + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
                        }
                    }

                    // When option 8 is ticked its free text goes at X 600 and a fixed Y 209, the
                    // option line of the row above (200 + 5 + 5 - 1), onto the blank after that
                    // option; this Y does not follow intPosY, so moving the rows above would leave
                    // it in place.
                    if (m_objCurrentRecordContent.m_strJWS_VCHR[7] == '1')
                    {
                        layoutRect.X = 600;
                        layoutRect.Y = 209;
                        e.Graphics.DrawString(m_objCurrentRecordContent.m_strJWSQT_VCHR + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
                    }

                    strCurrentText = "";
                }
            }




            //家族史和妇科手术史
            intPosY += (int)enmRectangleInfo.RowStep;
            // Family-history row, Y 250: option text, three boxes at X 721 and the free text all
            // share one row.
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);

            layoutRect.X = 65;
            layoutRect.Y = intPosY + intMarginY;
            layoutRect.Width = 140;
            e.Graphics.DrawString("家族史", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 160;
            layoutRect.Width = 540;
            e.Graphics.DrawString("1遗传性疾病史  2精神疾病史  3其他____________________________", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 721;
            layoutRect.Width = 200;
            e.Graphics.DrawString(@"□/□/□", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            strCurrentText = string.Empty;

            // m_strJZS_VCHR is read as three flags for options 1 to 3; unlike past history, no
            // option is exclusive, so every '1' prints its option number. Other lengths leave the
            // boxes blank, and a null string throws at the Length check.
            if (m_objCurrentRecordContent.m_strJZS_VCHR.Length == 3)
            {
                int intCurrentNum = 1;
                // Option i uses flag i - 1 and goes in box n at X 702 + n × 22: for "101" the
                // digits 1 and 3 print at 724 and 746, inside the first two boxes of the □/□/□
                // string drawn at 721.
                for (int i = 1; i <= 3; i++)
                {
                    if (m_objCurrentRecordContent.m_strJZS_VCHR[i - 1] == '1')
                    {
                        layoutRect.X = 702 + intCurrentNum * 21 + intCurrentNum * 1;
                        intCurrentNum++;
                        e.Graphics.DrawString(i + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
                    }
                }

                // Option 3 also prints its free text at X 410, over the blank that follows it in
                // the option line.
                if (m_objCurrentRecordContent.m_strJZS_VCHR[2] == '1')
                {
                    layoutRect.X = 410;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strJZSQT_VCHR + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
                }
                strCurrentText = "";
            }

            intPosY += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);

            layoutRect.X = 50;
            layoutRect.Y = intPosY + intMarginY;
            layoutRect.Width = 140;
            e.Graphics.DrawString("妇科手术史", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 160;
            layoutRect.Width = 480;
            e.Graphics.DrawString("1无    2有__________________________________", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 765;
            layoutRect.Width = 50;
            e.Graphics.DrawString(@"□", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            // Gynaecological surgery row, Y 275: code 1 prints only the digit, code 2 also prints
            // the surgery text over the blank, and any other value leaves the box empty.
            if (m_objCurrentRecordContent.m_intSSS_INT == 1)
            {
                layoutRect.X = 768;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            }
            else if (m_objCurrentRecordContent.m_intSSS_INT == 2)
            {
                layoutRect.X = 768;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

                layoutRect.X = 245;
                // Moving up one unit keeps the free text on the underline of the option string;
                // the same shift is used in the pregnancy-history and overall-assessment rows.
                layoutRect.Y  = layoutRect.Y - 1;
                layoutRect.Width = 540;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strSSS_VCHR + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            }


            //孕产史
            intPosY += (int)enmRectangleInfo.RowStep;
            // Pregnancy-history row, Y 300: the four free-text fields are printed over the four
            // blanks at X 210, 350, 490 and 670 without any choice code, whatever their content.
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);

            layoutRect.X = 65;
            layoutRect.Y = intPosY + intMarginY;
            layoutRect.Width = 140;
            e.Graphics.DrawString("孕产史", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 160;
            layoutRect.Width = 650;
            e.Graphics.DrawString("1流产____________  2死胎____________  3死产____________  4新生儿死亡____________", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

     
            layoutRect.X = 210;
            layoutRect.Y = layoutRect.Y - 1;
            layoutRect.Width = 140;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strLC_VCHR + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 350;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strST_VCHR + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 490;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strSC_VCHR + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 670;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strXSESW_VCHR + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);


            //身高、体重
            intPosY += (int)enmRectangleInfo.RowStep;
            // Height and weight row, Y 325; the units are static labels, so only the numbers come
            // from the record.
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);

            layoutRect.X = 60;
            layoutRect.Y = intPosY + intMarginY; 
            layoutRect.Width = 140;
            e.Graphics.DrawString(" 身  高", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 290;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strSG_VCHR + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 430;
            e.Graphics.DrawString("cm", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            // Divider at X 455 spans RowStep + 100 = 125 units, Y 325 to 450, through the height,
            // BMI, auscultation, gynaecological and cervix rows; the one at X 590 spans 50 units,
            // only the height and BMI rows.
            e.Graphics.DrawLine(m_GridPen, 455, intPosY, 455, intPosY + (int)enmRectangleInfo.RowStep + 100);
            layoutRect.X = 476;
            layoutRect.Width = 140;
            e.Graphics.DrawString(" 体   重", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            e.Graphics.DrawLine(m_GridPen, 590, intPosY, 590, intPosY + (int)enmRectangleInfo.RowStep + 25);
            layoutRect.X = 675;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strTZ_VCHR + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 765;
            layoutRect.Width = 50;
            e.Graphics.DrawString("kg", m_fotContentFont, m_slbBrush, layoutRect, sfmt);



            intPosY += (int)enmRectangleInfo.RowStep;
            // BMI and blood-pressure row, Y 350; both values are strings printed as stored.
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);

            layoutRect.X = 60;
            layoutRect.Y = intPosY + intMarginY;
            layoutRect.Width = 140;
            e.Graphics.DrawString("体质指数", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 290;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strTZZS_VCHR + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 476;
            layoutRect.Width = 140;
            e.Graphics.DrawString(" 血   压", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 675;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strXY_VCHR + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 750;
            layoutRect.Width = 50;
            e.Graphics.DrawString("mmHg", m_fotContentFont, m_slbBrush, layoutRect, sfmt);


            //听诊： 心脏 肺部
            intPosY += (int)enmRectangleInfo.RowStep;
            // Auscultation row, Y 375, split into heart on the left and lungs on the right; each
            // side follows one pattern: code 1 prints "1" in its box, code 2 prints "2" plus the
            // abnormal-finding text over the blank, other codes leave the box empty.
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);

            layoutRect.X = 60;
            layoutRect.Y = intPosY + intMarginY;
            layoutRect.Width = 140;
            e.Graphics.DrawString(" 听  诊", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 160;
            layoutRect.Width = 550;
            // The heart box is the □ at the end of this option string; the digit drawn at X 435 is
            // positioned to fall inside it, so changing the option text or its X moves the box
            // away from the digit.
            e.Graphics.DrawString("心脏：1未见异常  2异常_______________□", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            if (m_objCurrentRecordContent.m_intXZ_INT == 1)
            {
                layoutRect.X = 435;
                layoutRect.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            }
            else if (m_objCurrentRecordContent.m_intXZ_INT == 2)
            {
                layoutRect.X = 435;
                layoutRect.Width = 20;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

                layoutRect.X = 328;
                layoutRect.Width = 360;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strXZYC_VCHR + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
 
            }
           
            layoutRect.X = 465;
            layoutRect.Width = 550;
            // The lung option string has no box of its own; its box is the separate □ drawn at X
            // 765 below, and the digit is drawn at X 769 to sit inside it.
            e.Graphics.DrawString("肺部：1未见异常  2异常________________", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            if (m_objCurrentRecordContent.m_intFB_INT == 1)
            {
                layoutRect.X = 769;
                layoutRect.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            }
            else if (m_objCurrentRecordContent.m_intFB_INT == 2)
            {
                layoutRect.X = 769;
                layoutRect.Width = 20;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

                layoutRect.X = 637;
                layoutRect.Width = 360;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strFBYC_VCHR + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            }
           
            // Divider at X 760 spans 100 units, Y 375 to 475, fencing off the right-hand box
            // column for the auscultation row and the three gynaecological-examination rows.
            e.Graphics.DrawLine(m_GridPen, 760, intPosY, 760, intPosY + (int)enmRectangleInfo.RowStep + 75);
            layoutRect.X = 765;
            layoutRect.Width = 50;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, layoutRect, sfmt);


            //妇科检查
            intPosY += (int)enmRectangleInfo.RowStep;
            // The gynaecological examination group takes three rows, Y 400, 425 and 450: vulva and
            // vagina, cervix and uterus, then adnexa, each following the same code 1 and code 2
            // box pattern as auscultation.
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);

            layoutRect.X = 60;
            // Adding 25 drops the group label by one row, onto the middle row of the three it
            // labels.
            layoutRect.Y = intPosY + intMarginY + 25;
            layoutRect.Width = 140;
            e.Graphics.DrawString("妇科检查", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 160;
            layoutRect.Y = intPosY + intMarginY;
            layoutRect.Width = 550;
            e.Graphics.DrawString("外阴：1未见异常  2异常_______________□", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            if (m_objCurrentRecordContent.m_intWY_INT == 1)
            {
                layoutRect.X = 435;
                layoutRect.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            }
            else if (m_objCurrentRecordContent.m_intWY_INT == 2)
            {
                layoutRect.X = 435;
                layoutRect.Width = 20;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

                layoutRect.X = 328;
                layoutRect.Width = 360;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strWYYC_VCHR + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
 
            }


            layoutRect.X = 465;
            layoutRect.Width = 550;
            e.Graphics.DrawString("阴道：1未见异常  2异常________________", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            if (m_objCurrentRecordContent.m_intYD_INT == 1)
            {
                layoutRect.X = 769;
                layoutRect.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            }
            else if (m_objCurrentRecordContent.m_intYD_INT == 2)
            {
                layoutRect.X = 769;
                layoutRect.Width = 20;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

                layoutRect.X = 637;
                layoutRect.Width = 360;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strYDYC_VCHR + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
 
            }
            layoutRect.X = 765;
            layoutRect.Width = 50;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, layoutRect, sfmt);


            intPosY += (int)enmRectangleInfo.RowStep;
            // Rules inside a group start at X 150 so the group label cell in the left column stays
            // unbroken.
            e.Graphics.DrawLine(m_GridPen, 150, intPosY, 787, intPosY);

            layoutRect.X = 60;
            layoutRect.Y = intPosY + intMarginY;
            layoutRect.X = 160;
            layoutRect.Width = 550;
            e.Graphics.DrawString("宫颈：1未见异常  2异常_______________□", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            if (m_objCurrentRecordContent.m_intGJ_INT == 1)
            {
                layoutRect.X = 435;
                layoutRect.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            }
            else if (m_objCurrentRecordContent.m_intGJ_INT == 2)
            {
                layoutRect.X = 435;
                layoutRect.Width = 20;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

                layoutRect.X = 328;
                layoutRect.Width = 360;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strGJYC_VCHR + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
 
            }

            
            layoutRect.X = 465;
            layoutRect.Width = 550;
            e.Graphics.DrawString("子宫：1未见异常  2异常________________", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            if (m_objCurrentRecordContent.m_intZG_INT == 1)
            {
                layoutRect.X = 769;
                layoutRect.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            }
            else if (m_objCurrentRecordContent.m_intZG_INT == 2)
            {
                layoutRect.X = 769;
                layoutRect.Width = 20;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

                layoutRect.X = 637;
                layoutRect.Width = 360;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strZGYC_VCHR + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            }
            layoutRect.X = 765;
            layoutRect.Width = 50;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, layoutRect, sfmt);


            intPosY += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 150, intPosY, 787, intPosY);

            layoutRect.X = 60;
            layoutRect.Y = intPosY + intMarginY;
            layoutRect.X = 160;
            layoutRect.Width = 550;
            // The adnexa item fills the left half of the row but uses the right-hand box at X 765:
            // the digit is drawn at 769 and the abnormal text at 328, on the blank of its own
            // option string.
            e.Graphics.DrawString("附件：1未见异常  2异常_________________", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            if (m_objCurrentRecordContent.m_intFJ_INT == 1)
            {
                layoutRect.X = 769;
                layoutRect.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            }
            else if (m_objCurrentRecordContent.m_intFJ_INT == 2)
            {
                layoutRect.X = 769;
                layoutRect.Width = 20;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

                layoutRect.X = 328;
                layoutRect.Width = 360;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strFJYC_VCHR + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            }
           
            layoutRect.X = 765;
            layoutRect.Width = 50;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, layoutRect, sfmt);


            //辅助检查之血常规
            intPosY += (int)enmRectangleInfo.RowStep;
            // The auxiliary-examination group runs from Y 475 to 775, twelve rows; its label at
            // intPosY + 145, Y 620, sits near the vertical middle of that block.
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);

            layoutRect.X = 60;
            layoutRect.Y = intPosY + 145;
            layoutRect.Width = 140;
            e.Graphics.DrawString("辅助检查", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 160;
            // Sub-item labels use their own offsets (18, 30, 15) instead of intMarginY so that a
            // label spanning two or three value rows sits near their middle.
            layoutRect.Y = intPosY + 18;
            layoutRect.Width = 140;
            e.Graphics.DrawString("血常规", m_fotContentFont, m_slbBrush, layoutRect, sfmt);


            // Divider at X 250 runs 250 units, Y 475 to 725, between the sub-item names and the
            // value lines for the blood, urine, liver, kidney and vaginal-secretion rows.
            e.Graphics.DrawLine(m_GridPen, 250, intPosY, 250, intPosY + 250 );
            layoutRect.X = 260;
            layoutRect.Y = intPosY + intMarginY;
            layoutRect.Width = 550;
            e.Graphics.DrawString(@"血红蛋白值_______________g/L  白细胞计数值_______________/L", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            layoutRect.X = 360;
            layoutRect.Width = 140;
            // Each lab value is drawn at an X chosen to land on the matching underline of the
            // template text drawn just before it; values wider than the 140-unit rectangle wrap.
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strXHDBZ_VCHR, m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            layoutRect.X = 605;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strBXBJSZ_VCHR, m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            // Blood routine uses two rows with no rule between them; the second row holds the
            // platelet count and the free "other" value.
            intPosY += (int)enmRectangleInfo.RowStep;
   
            layoutRect.X = 260;
            layoutRect.Width = 550;
            layoutRect.Y = intPosY + intMarginY;
            e.Graphics.DrawString("血小板计数值_______________/L  其他_______________", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            layoutRect.X = 380;
            layoutRect.Width = 140;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strXXBJSZ_VCHR, m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            layoutRect.X = 540;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strXCGQT_VCHR, m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            intPosY += (int)enmRectangleInfo.RowStep;
            // Urine routine takes the rows at Y 525 and 550.
            e.Graphics.DrawLine(m_GridPen, 150, intPosY, 787, intPosY);

            layoutRect.X = 160;
            layoutRect.Y = intPosY + 18;
            layoutRect.Width = 140;
            e.Graphics.DrawString("尿常规", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 260;
            layoutRect.Y = intPosY + intMarginY;
            layoutRect.Width = 550;
            e.Graphics.DrawString(@"尿蛋白___________ 尿糖___________ 尿酮体___________ 尿潜血___________", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            layoutRect.X = 320;
            layoutRect.Width = 140;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strNDB_VCHR, m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            layoutRect.X = 435;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strNT_VCHR, m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            layoutRect.X = 568;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strNTT_VCHR, m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            layoutRect.X = 698;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strNQX_VCHR, m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            intPosY += (int)enmRectangleInfo.RowStep;
            layoutRect.X = 260;
            layoutRect.Width = 350;
            layoutRect.Y = intPosY + intMarginY;
            e.Graphics.DrawString("其他______________", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            layoutRect.X = 305;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strNCGQT_VCHR, m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            intPosY += (int)enmRectangleInfo.RowStep;
            // Liver function takes three rows, Y 575, 600 and 625.
            e.Graphics.DrawLine(m_GridPen, 150, intPosY, 787, intPosY);

            layoutRect.X = 160;
            layoutRect.Y = intPosY + 30;
            layoutRect.Width = 140;
            e.Graphics.DrawString("肝功能", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 260;
            layoutRect.Y = intPosY + intMarginY;
            layoutRect.Width = 550;
            e.Graphics.DrawString(@"血清谷丙转氨酶___________U/L    血清谷草转氨酶___________U/L", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            layoutRect.X = 390;
            layoutRect.Width = 140;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strXQGBZAM_VCHR, m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            layoutRect.X = 630;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strXQGCZAM_VCHR, m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            intPosY += (int)enmRectangleInfo.RowStep;

            layoutRect.X = 260;
            layoutRect.Y = intPosY + intMarginY;
            layoutRect.Width = 550;
            e.Graphics.DrawString(@"白蛋白___________g/L       总胆红素___________μmol/L", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            layoutRect.X = 330;
            layoutRect.Width = 140;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strBDB_VCHR, m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            layoutRect.X = 545;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strZDHS_VCHR, m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            intPosY += (int)enmRectangleInfo.RowStep;

            layoutRect.X = 260;
            layoutRect.Y = intPosY + intMarginY;
            layoutRect.Width = 300;
            e.Graphics.DrawString(@"结合胆红素___________μmol/L", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            layoutRect.X = 365;
            layoutRect.Width = 140;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strJHDHS_VCHR, m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            intPosY += (int)enmRectangleInfo.RowStep;
            // Kidney function takes two rows, Y 650 and 675.
            e.Graphics.DrawLine(m_GridPen, 150, intPosY, 787, intPosY);

            layoutRect.X = 160;
            layoutRect.Y = intPosY + 15;
            layoutRect.Width = 140;
            e.Graphics.DrawString("肾功能", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 260;
            layoutRect.Y = intPosY + intMarginY;
            layoutRect.Width = 550;
            e.Graphics.DrawString(@"血清肌酐___________μmol/L     血尿素氮___________mmol/L", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            layoutRect.X = 345;
            layoutRect.Width = 140;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strSQJG_VCHR, m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            layoutRect.X = 575;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strXNSD_VCHR, m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            intPosY += (int)enmRectangleInfo.RowStep;

            layoutRect.X = 260;
            layoutRect.Y = intPosY + intMarginY;
            layoutRect.Width = 550;
            e.Graphics.DrawString(@"血钾浓度___________mmol/L      血钠浓度___________mmol/L", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            layoutRect.X = 345;
            layoutRect.Width = 140;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strXJND_VCHR, m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            layoutRect.X = 575;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strXNND_VCHR, m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            intPosY += (int)enmRectangleInfo.RowStep;
            // Vaginal-secretion row, Y 700, with the same □/□/□ boxes at X 721 as family history.
            e.Graphics.DrawLine(m_GridPen, 150, intPosY, 787, intPosY);

            layoutRect.X = 160;
            layoutRect.Y = intPosY + intMarginY;
            layoutRect.Width = 140;
            e.Graphics.DrawString("阴道分泌物", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 260;
            layoutRect.Width = 550;
            e.Graphics.DrawString("1未见异常  2滴虫  3霉菌  4其他____________________", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 721;
            layoutRect.Width = 200;
            e.Graphics.DrawString(@"□/□/□", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            strCurrentText = string.Empty;

            // m_strYDFMW_VCHR is read as four flags for options 1 to 4. A '1' in the first
            // position prints only "1" at X 724; otherwise flags 1 to 3 print options 2 to 4 at X
            // 702 + n × 22, so "0011" puts 3 at 724 and 4 at 746, and option 4's free text goes on
            // its blank at X 492. Other lengths print nothing and a null string throws at Length.
            if (m_objCurrentRecordContent.m_strYDFMW_VCHR.Length == 4)
            {
                if (m_objCurrentRecordContent.m_strYDFMW_VCHR[0] == '1')
                {
                    strCurrentText = "1";
                    layoutRect.X = 724;
                    e.Graphics.DrawString(strCurrentText + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

                    strCurrentText = "";
                }
                else
                {
                    int intThisNum = 1;
                    int intCurrentNum = 1;
                    for (int i = 1; i <= 3; i++)
                    {
                        if (m_objCurrentRecordContent.m_strYDFMW_VCHR[i] == '1')
                        {
                            layoutRect.X = 702 + intCurrentNum * 21 + intCurrentNum*1;
                            intThisNum = i + 1;
                            intCurrentNum++;
                            e.Graphics.DrawString(intThisNum + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
                        }
                    }

                    if (m_objCurrentRecordContent.m_strYDFMW_VCHR[3] == '1')
                    {
                        layoutRect.X = 492;
                        e.Graphics.DrawString(m_objCurrentRecordContent.m_strYDFMWQT_VCHR + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
                    }

                    strCurrentText = "";
                }
            }


            intPosY += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 150, intPosY, 787, intPosY);

            layoutRect.X = 160;
            layoutRect.Y = intPosY + intMarginY;
            layoutRect.Width = 160;
            e.Graphics.DrawString("梅毒血清学试验", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            // Short divider at X 278 spans 50 units, Y 725 to 775, covering the syphilis and HIV
            // rows.
            e.Graphics.DrawLine(m_GridPen, 278, intPosY, 278, intPosY + 50);

            layoutRect.X = 290;
            layoutRect.Width = 200;
            e.Graphics.DrawString("1阴性    2阳性 ", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            layoutRect.X = 765;
            layoutRect.Width = 50;
            e.Graphics.DrawString(@"□", m_fotContentFont, m_slbBrush, layoutRect, sfmt);


            // Syphilis and HIV codes: 1 prints "1" and 2 prints "2" inside the box at X 765; any
            // other value leaves it empty, and neither test has a free-text field.
            if (m_objCurrentRecordContent.m_intMDXQXSY_INT == 1)
            {

                layoutRect.X = 769;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            }
            else if (m_objCurrentRecordContent.m_intMDXQXSY_INT == 2)
            {

                layoutRect.X = 769;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
                
            }


            intPosY += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 150, intPosY, 787, intPosY);

            layoutRect.X = 160;
            layoutRect.Y = intPosY + intMarginY;
            layoutRect.Width = 160;
            e.Graphics.DrawString("HIV抗体检测", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 290;
            layoutRect.Width = 200;
            e.Graphics.DrawString("1阴性    2阳性 ", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            layoutRect.X = 765;
            layoutRect.Width = 50;
            e.Graphics.DrawString(@"□", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            if (m_objCurrentRecordContent.m_intHIVKTJC_INT == 1)
            {
                layoutRect.X = 769;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            }
            else if (m_objCurrentRecordContent.m_intHIVKTJC_INT == 2)
            {
                layoutRect.X = 769;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            }

            intPosY += (int)enmRectangleInfo.RowStep;
            // Overall-assessment row, Y 775, back to a full-width rule because the auxiliary group
            // ends here.
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);

            layoutRect.X = 60;
            layoutRect.Y = intPosY + intMarginY;
            layoutRect.Width = 140;
            e.Graphics.DrawString("总体评估", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 160;
            layoutRect.Width = 550;
            e.Graphics.DrawString("1未见异常   2异常__________________________________________________", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            layoutRect.X = 765;
            layoutRect.Width = 50;
            e.Graphics.DrawString(@"□", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            // Code 2 also prints the abnormality text over the long blank from X 295; values other
            // than 1 and 2 leave the box empty.
            if (m_objCurrentRecordContent.m_intZTPG_INT == 1)
            {
                layoutRect.X = 769;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            }
            else if (m_objCurrentRecordContent.m_intZTPG_INT == 2)
            {
                layoutRect.X = 769;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

                layoutRect.X = 295;
                layoutRect.Y = layoutRect.Y - 1;
                layoutRect.Width = 500;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strZTPGYC_VCHR + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            }



            intPosY += (int)enmRectangleInfo.RowStep;
            // Referral takes three rows: the choice at Y 800, the reason at 825 and the
            // institution and department at 850; only the first has a rule above it, and the X 150
            // divider stops at 800 so the reason and institution lines can start at X 108.
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);

            layoutRect.X = 60;
            layoutRect.Y = intPosY + intMarginY;
            layoutRect.Width = 160;
            e.Graphics.DrawString("转诊  1无   2有 ", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            layoutRect.X = 765;
            layoutRect.Width = 50;
            e.Graphics.DrawString(@"□", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            intPosY += (int)enmRectangleInfo.RowStep;
            layoutRect.X = 108;
            layoutRect.Y = intPosY + intMarginY;
            layoutRect.Width = 560;
            e.Graphics.DrawString("原因:____________________________________________________", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            intPosY += (int)enmRectangleInfo.RowStep;
            layoutRect.X = 108;
            layoutRect.Y = intPosY + intMarginY;
            layoutRect.Width = 580;
            e.Graphics.DrawString("机构及科室:___________________________________________________", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            // The referral digit and texts use absolute Y values 805, 828 and 854, which match
            // this layout's rows (800 + 5, 825 + 3, 850 + 4) only while the table starts at Y 100;
            // they do not follow intPosY. Reason and institution print only for code 2.
            if (m_objCurrentRecordContent.m_intZZ_INT == 1)
            {
                layoutRect.X = 769;
                layoutRect.Y = 805;
                layoutRect.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            }
            else if (m_objCurrentRecordContent.m_intZZ_INT == 2)
            {
                layoutRect.X = 769;
                layoutRect.Y = 805;
                layoutRect.Width = 20;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

                layoutRect.X = 150;
                layoutRect.Y = 828;
                layoutRect.Width = 550;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strZZYY_VCHR + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

                layoutRect.X = 192;
                layoutRect.Y = 854;
                layoutRect.Width = 550;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strZZJG_VCHR + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);
            }


            intPosY += (int)enmRectangleInfo.RowStep;
            // Last row, Y 875 to 900, closing at the bottom of the outer rectangle: next visit
            // date, then the doctor's name.
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);

            layoutRect.X = 50;
            layoutRect.Y = intPosY + intMarginY;
            layoutRect.Width = 150;
            e.Graphics.DrawString("下次随访日期", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            // Dividers at X 160, 440 and 553 split the row into four cells.
            e.Graphics.DrawLine(m_GridPen, 160, intPosY, 160, intPosY + (int)enmRectangleInfo.RowStep);
            layoutRect.X = 220;
            // Printed in the same year, month and day pattern as the interview date in the first
            // row.
            e.Graphics.DrawString(((DateTime)m_objCurrentRecordContent.m_dtmXCSFRQ_DAT).ToString("yyyy年 MM月 dd日") + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            e.Graphics.DrawLine(m_GridPen, 440, intPosY, 440, intPosY + (int)enmRectangleInfo.RowStep);
            layoutRect.X = 452;
            layoutRect.Width = 150;
            e.Graphics.DrawString("随访医生签名", m_fotContentFont, m_slbBrush, layoutRect, sfmt);

            e.Graphics.DrawLine(m_GridPen, 553, intPosY, 553, intPosY + (int)enmRectangleInfo.RowStep);
            layoutRect.X = 620;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strINTERVIEWDOCTORNAME_VCHR + "", m_fotContentFont, m_slbBrush, layoutRect, sfmt);


        }
        #region 数据处理子结构
        /// <summary>
        /// 打印要用到的数据结构
        /// </summary>
        class clsPrintContent : clsPrintInfoBase
        {
            /// <summary>
            /// 打印工具
            /// </summary>
            private clsPrintRichTextContext m_objPrintLineTool;
            /// <summary>
            /// 是否是第一行打印
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// 标题
            /// </summary>
            private string m_strTitle;
            /// <summary>
            /// 标题X位置
            /// </summary>
            private int m_intTitlePosX;
            /// <summary>
            /// 内容X位置
            /// </summary>
            private int m_intContentPosX;
            /// <summary>
            /// 内容宽度(0：整个)
            /// </summary>
            private int m_intContentWidth;
            /// <summary>
            /// 当前内容打印位置
            /// </summary>
            private int m_intContentAtNextLine = 1;
            /// <summary>
            /// 构造函数
            /// </summary>
            public clsPrintContent()
            {
                // Each instance owns one rich-text context with black 10.5-point SimSun; its
                // content comes from the m_ObjPrintLineInfo setter and m_mthReset rewinds it.
                m_objPrintLineTool = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }
            /// <summary>
            /// 打印下一行
            /// </summary>
            /// <param name="p_intPosY">y坐标</param>
            /// <param name="p_objGrp">graph</param>
            /// <param name="p_fntNormalText">normal字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // On the first call after construction or m_mthReset the bold title is drawn at
                // the current Y. If m_intContentAtNextLine is 1 the content starts one row lower;
                // if there is no content at all one more row is added, leaving a blank line under
                // the title.
                if (m_blnIsFirstPrint == true)
                {
                    Font fntBoldText = new Font("SimSun", 10.5f, FontStyle.Bold);

                    p_objGrp.DrawString(this.m_strTitle, fntBoldText, Brushes.Black, m_intTitlePosX, p_intPosY);

                    // Cleared before any content line is printed, so the title is drawn only once
                    // until m_mthReset sets the flag again.
                    m_blnIsFirstPrint = false;
                    if (m_intContentAtNextLine == 1) p_intPosY = p_intPosY + (int)clsFirstInterviewRecordPrintTool_GB.enmRectangleInfo.RowStep;
                    if (!m_objPrintLineTool.m_BlnHaveNextLine()) p_intPosY = p_intPosY + (int)clsFirstInterviewRecordPrintTool_GB.enmRectangleInfo.RowStep;
                }
                // At most one content line is printed per call, after which Y advances one
                // RowStep. With content on the next line and two wrapped lines from Y 300, the
                // first call draws the title at 300 and line one at 325 and returns 350 with lines
                // pending; the second draws line two at 350 and returns 375.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);

                    p_intPosY += (int)clsFirstInterviewRecordPrintTool_GB.enmRectangleInfo.RowStep;
                }

                // m_blnHaveMoreLine tells the caller whether to call again; a title containing
                // 危险因素控制 gets one extra RowStep of space after its last line.
                if (m_objPrintLineTool.m_BlnHaveNextLine()) this.m_blnHaveMoreLine = true;
                else
                {
                    this.m_blnHaveMoreLine = false;
                    if (m_strTitle.Contains("危险因素控制")) p_intPosY = p_intPosY + (int)clsFirstInterviewRecordPrintTool_GB.enmRectangleInfo.RowStep;
                }
            }
            /// <summary>
            /// 内容部分重置
            /// </summary>
            public override void m_mthReset()
            {
                // Marks the item as having lines again so the title is reprinted on the next call,
                // then rewinds the rich-text context so the same content prints from its start.
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
                m_objPrintLineTool.m_mthRestartPrint();
            }
            /// <summary>
            /// 打印内容属性
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    // The getter returns the base class's m_objPrintLineInfo field.
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    // The value must be an object array of at least six items: [0] content text,
                    // [1] title, [2] title X, [3] content X, [4] content width, [5] next-line
                    // flag. Items 2 to 5 go through ToString and int.Parse, so a non-numeric item
                    // throws a FormatException; a null value is ignored and keeps the previous
                    // settings.
                    if (value != null)
                    {
                        object[] aryPrintLineInfo = (object[])value;
                        m_strTitle = aryPrintLineInfo[1].ToString();
                        m_intTitlePosX = int.Parse(aryPrintLineInfo[2].ToString());
                        m_intContentPosX = int.Parse(aryPrintLineInfo[3].ToString());
                        m_intContentWidth = int.Parse(aryPrintLineInfo[4].ToString());
                        m_intContentAtNextLine = int.Parse(aryPrintLineInfo[5].ToString());
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(aryPrintLineInfo[0].ToString(), "");
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Fixed page geometry shared by the outer class and clsPrintContent; Width 747 equals
        /// RightX minus LeftX (787 - 40), and RowStep 25 is the height of every table row. Each
        /// member is cast to int where it is used.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 30,
            BottomY = 1090,
            LeftX = 40,
            RightX = 787,
            RowStep = 25,
            Width = 747,
            Height = 1010,
        }

    }
}
