/*
 * Draws a one-page coronary heart disease follow-up form as a ruled table: resident details,
 * symptom and complication checkboxes, vital signs, up to five medication rows, adherence,
 * non-drug measures, doctor advice, referral and the signing doctor. Callers store the resident,
 * visit record and drug list with m_mthSetPrintInfo, and create the fonts, pen and brush with
 * m_mthInitPrintTool, before printing. Each PrintPage event goes through m_mthPrintPage to
 * m_mthPrintPageSub, which walks one running Y coordinate down 25-pixel rows and turns '1'
 * characters in flag strings into tick marks. m_mthDisposePrintTools releases the drawing objects
 * afterwards.
 */
using System;
using System.Collections.Generic;
using jalmeDor.CommunitySystemVO;
using System.Drawing;
using System.Drawing.Printing;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 冠心病患者随访记录表打印工具
    /// </summary>
    public class clsGXBVisitRecordPrintTool_LJ : infPrintTool
    {
        #region  实体定义块
        /// <summary>
        /// 打印内容定义
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            /// <summary>
            /// Holds the body text and hands out one wrapped line for each m_mthPrintLine call;
            /// m_BlnHaveNextLine reports whether any text is left to print.
            /// </summary>
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintLineTool;
            /// <summary>
            /// Bold caption printed once, before the first body line; filled from element [1] of
            /// the array given to m_ObjPrintLineInfo.
            /// </summary>
            private string m_strTitle;
            /// <summary>
            /// Horizontal positions and width, in page units, parsed from elements [2], [3] and [4]
            /// of the line-info array; the body is wrapped to m_intContentWidth starting at
            /// m_intContentPosX.
            /// </summary>
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            /// <summary>
            /// True until the caption has been drawn; m_mthReset sets it back so a reprint draws
            /// the caption again.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// When 1, the body starts on the row below the caption; any other value puts the first
            /// body line on the caption's own row. It defaults to 1 until the line-info setter
            /// replaces it.
            /// </summary>
            private int m_intContentAtNextLine = 1;
            
            /// <summary>
            /// Builds the line tool with black 10.5-point SimSun, the same face and size the
            /// caption uses, so caption and body rows share one height.
            /// </summary>
            public clsPrintContent()
            {
                m_objPrintLineTool = new jalmeDor.Base.Control.clsPrintRichTextContext(
                    System.Drawing.Color.Black, new Font("SimSun",10.5f));
            }

            /// <summary>
            /// 打印下一行
            /// </summary>
            /// <param name="p_intPosY">当前打印位置。指向下一行</param>
            /// <param name="p_objGrp">e.Graphics</param>
            /// <param name="p_fntNormalText">打印字体类</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {

                // Runs only on the first call after construction or reset. It draws the caption at
                // the current Y and decides how far to move down before any body text is printed.
                if (m_blnIsFirstPrint)
                {
                    Font fntTitle = new Font("SimSun", 10.5f, FontStyle.Bold);
                    //第一行，输出名称
                    p_objGrp.DrawString(m_strTitle, fntTitle, Brushes.Black, m_intTitlePosX, p_intPosY);
                    // Cleared straight after drawing, so later calls for the same block print body
                    // lines only and never repeat the caption.
                    m_blnIsFirstPrint = false;
                    // Worked trace starting at Y=100: with the flag at 1 and one body line, the
                    // caption is drawn at 100, Y becomes 125, the body line is drawn at 125, and Y
                    // ends at 150. With the flag at 0, caption and body share row 100 and Y ends
                    // at 125.
                    if (m_intContentAtNextLine == 1)
                        p_intPosY += 25;
                    // An empty body still reserves a row. With the flag at 1 and no text, Y moves
                    // down 50 in total, so the following block does not touch the caption.
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY += 25;

                }

                // At most one body line is printed for each call. The caller keeps calling while
                // m_blnHaveMoreLine is true; the flag is set just below from what the line tool
                // still holds.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY += 25;
                }

                //还有更多行，需要再次打印，
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    //必须放置在打印最后一行之后
                    m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// 打印复位
            /// </summary>
            public override void m_mthReset()
            {
                // Puts the block back in its starting state: more lines are pending, the caption
                // is due again, and the line tool starts over from the first line of the same
                // text.
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                m_objPrintLineTool.m_mthRestartPrint();
            }

            /// <summary>
            /// 获取或设置打印行信息
            /// </summary>
            /// <example>
            /// 	<code>
            /// 		public override object m_ObjPrintLineInfo
            ///			{
            ///			    get 
            ///			    {   
            ///				    return m_objPrintLineInfo; 
            ///			    }
            ///			    set
            ///			    {
            ///				    m_objPrintLineInfo = value;
            ///			    }
            ///			}
            ///		</code>
            /// </example>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    // Returns the base-class field m_objPrintLineInfo.
                    return m_objPrintLineInfo;
                }
                set
                {

                    // A null value is ignored, so the caption, positions and text from the last
                    // non-null assignment stay in place.
                    if (value != null)
                    {
                        //[0]打印内容；[1]前置名称;[2]名词起始位置;[3]打印内容起始位置；[4]打印区块宽度；[5]内容是否另起一行
                        object[] objValue = (object[])value;
                        // Expects an object array of at least six elements. Every element is
                        // turned into text with ToString, so a null element throws
                        // NullReferenceException, and a value in [2] to [5] that is not an integer
                        // makes int.Parse throw FormatException.
                        m_strTitle = objValue[1].ToString();
                        m_intTitlePosX = int.Parse(objValue[2].ToString());
                        m_intContentPosX = int.Parse(objValue[3].ToString());
                        m_intContentWidth = int.Parse(objValue[4].ToString());
                        m_intContentAtNextLine = int.Parse(objValue[5].ToString());
                        // Loads element [0] as the whole body text. Example: {"text", "Title", 40,
                        // 140, 600, 0} draws the caption at x=40 and wraps the body to 600 units
                        // starting at x=140 on the caption's own row.
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(objValue[0].ToString(), "");

                    }
                }
            }           
        }
        #endregion

        #region 內部变量定义

        /// <summary>
        /// The three SimSun fonts are created in m_mthInitPrintTool and disposed in
        /// m_mthDisposePrintTools: 15-point bold for the form title, 12-point bold for the name and
        /// number line, and 10.5-point for every table cell and tick.
        /// </summary>
        private Font m_fotTitleFont;//标题
        private Font m_fotSubTitleFont;//副标题
        private Font m_fotContentFont;//内容

        /// <summary>
        /// One-unit black pen for the outer frame and every grid line; the brush draws all text.
        /// Both have the same lifetime as the fonts.
        /// </summary>
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;

        /// <summary>
        /// Source of the name, code, sex and birth date. m_mthPrintPageSub reads it without a null
        /// check, so a null value throws when a page is printed.
        /// </summary>
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        /// <summary>
        /// Visit record behind every checkbox, vital sign and signature on the form. It is read
        /// without a null check, so one of the m_mthSetPrintInfo overloads with three arguments has
        /// to run before printing.
        /// </summary>
        private clsGXBVisitRecordVO m_objGXBVisitRecordVo;
        /// <summary>
        /// Medication entries; only the first five are printed, one per drug row. A null list or a
        /// short list leaves the remaining rows blank.
        /// </summary>
        private List<clsVisitRecordDrugVO> m_ListRecord;

        #endregion

        #region 公共过程、方法定义

        /// <summary>
        /// 设置打印信息
        /// </summary>
        /// <param name="p_objCurrentInhabitantVO">当前的居民信息</param>
        /// <param name="p_objContent">为null</param>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentInhabitantVO, object p_objContent)
        {
            // Stores only the resident; the content argument is ignored and the visit record and
            // drug list keep whatever values they already had.
            this.m_objCurrentInhabitantVO = p_objCurrentInhabitantVO;
        }

        /// <summary>
        /// 设置打印信息通过冠心病患者随访记录VO
        /// </summary>
        /// <param name="p_objCurrentInhabitantVO"></param>
        /// <param name="p_objGXBVisitRecordVo"></param>
        /// <param name="p_ListRecord"></param>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentInhabitantVO,
            clsGXBVisitRecordVO p_objGXBVisitRecordVo, List<clsVisitRecordDrugVO> p_ListRecord)
        {
            // Stores all three sources by reference for m_mthPrintPageSub to read. Passing a null
            // drug list is allowed and prints empty drug rows.
            this.m_objCurrentInhabitantVO = p_objCurrentInhabitantVO;
            m_objGXBVisitRecordVo = p_objGXBVisitRecordVo;
            m_ListRecord = p_ListRecord;
        }

        /// <summary>
        /// 初始化打印内容
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Only shows a notice when no visit record has been stored; it does not throw, clear
            // state or stop later calls to m_mthPrintPage.
            if (m_objGXBVisitRecordVo == null)
            {
                System.Windows.Forms.MessageBox.Show("冠心病的随访记录尚未初始化", "提示", System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Ignores its argument; page data reaches this class only through m_mthSetPrintInfo.
        /// </summary>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {

        }

        /// <summary>
        /// 获取打印某些属性
        /// </summary>
        /// <returns></returns>
        public object m_objGetPrintInfo()
        {
            // Always returns null.
            return null;
        }

        /// <summary>
        /// 初始化打印工具
        /// </summary>
        /// <param name="p_objArg">无</param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // Must run before the first m_mthPrintPage call, because m_mthPrintPageSub uses these
            // fonts, the pen and the brush directly. Calling it again replaces the objects without
            // disposing the earlier ones.
            m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);
            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
        }

        /// <summary>
        /// 清除打印工具
        /// </summary>
        /// <param name="p_objArg">无</param>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Calling this before m_mthInitPrintTool throws NullReferenceException, because the
            // fields are still null. After it runs, m_mthInitPrintTool has to be called again
            // before the next print.
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        /// <summary>
        /// 开始打印
        /// </summary>
        /// <param name="p_objPrintArg">无</param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {

        }

        /// <summary>
        /// 打印页
        /// </summary>
        /// <param name="p_objPrintArg">打印对象规定为PrintPageEventArgs的对象</param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be the PrintPageEventArgs of the PrintPage event; any other type
            // makes the cast throw InvalidCastException. HasMorePages is never set, so it keeps
            // its default of false and the document ends after this one page.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 打印结束
        /// </summary>
        /// <param name="p_objPrintArg">无</param>
        public void m_mthEndPrint(object p_objPrintArg)
        {

        }

        /// <summary>
        /// Draws the whole form in one pass from top to bottom. Each section moves intPosY down by
        /// 25 or more, draws its horizontal rule, then centres labels and ticks in the shared
        /// rectangle. Every cell's position depends on all earlier increments, so adding or
        /// removing a row shifts everything below it.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // The title row starts at enmRectangleInfo.TopY, 30 units from the top of the page.
            int intPosY = (int)enmRectangleInfo.TopY;
            //打印标题
            SizeF siz = e.Graphics.MeasureString("冠心病患者随访记录", m_fotTitleFont);
            // Centres the title by its measured width. X works out as 356 minus a quarter of the
            // width, truncated to an integer; for example, a measured width of 200 gives intMove
            // 136 and X 306.
            int intMove = (int)(186 - siz.Width / 4);
            e.Graphics.DrawString("冠心病患者随访记录", m_fotTitleFont, m_slbBrush, 170 + intMove, intPosY);

            //打印姓名和编号
            intPosY += 50;
            // The name goes at the left border, x=40, in the subtitle font.
            SizeF szfName = e.Graphics.MeasureString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont);
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, 40, intPosY);
            SizeF szfNum = e.Graphics.MeasureString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont);
            // Right-aligns the resident code: X is 767 minus the measured width, so for a width of
            // 120 the text starts at 647 and ends 20 units inside the right border at 787.
            e.Graphics.DrawString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont, m_slbBrush, 787 - szfNum.Width - 20, intPosY);
            // With a title row of 50 and a name row of 20, the grid starts at Y=100 (30 + 50 +
            // 20).
            intPosY += 20;
            //打印表格线条
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle(40, intPosY, 747, 650));

            // One rectangle is reused for every cell. Each step assigns only the fields it
            // changes, so Height and Y carry over from earlier cells, and the order of assignments
            // decides where text lands.
            RectangleF rect;
            rect = new RectangleF();
            // enmRectangleInfo.LeftX is 40, the same left border as the frame; the hard-coded 787
            // and the frame width of 747 match RightX and Width.
            rect.X = (float)enmRectangleInfo.LeftX;
            rect.Y = intPosY;
            rect.Width = 100;
            rect.Height = 25;

            // Centres text both ways within rect. A tick's centre is therefore rect.X plus half of
            // rect.Width, and the code places ticks by shifting rect.X, not by giving a point.
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;

            // Row 1 (Y 100 to 125): sex, then birth date. Vertical dividers are drawn only as tall
            // as their own row, so columns in different rows need not line up.
            e.Graphics.DrawString("性  别", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 140, intPosY, 140, intPosY + 25);
            rect.X = 140;
            rect.Width = 250;
            e.Graphics.DrawString("□ 男     □ 女", m_fotContentFont, m_slbBrush, rect, stringFormat);
            // A null sex prints no tick. Any non-null value other than the exact string "男",
            // including an empty string, ticks the second box.
            if (m_objCurrentInhabitantVO.m_strSEX_VCHR != null)
            {
                if (m_objCurrentInhabitantVO.m_strSEX_VCHR == "男")
                {
                    // The width stays 250, so X=90 centres the tick at 215, left of the cell
                    // centre of 265 where the box text sits; the other branch's X=165 centres it
                    // at 290.
                    rect.X = 140 - 50;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
                else
                {
                    rect.X = 140 + 25;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
            }

            e.Graphics.DrawLine(m_GridPen, 390, intPosY, 390, intPosY + 25);
            rect.X = 390;
            rect.Width = 100;
            e.Graphics.DrawString("出生日期", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 490, intPosY, 490, intPosY + 25);
            rect.X = 490;
            rect.Width = 297;
            // Custom format with literal characters between year, month and day; month and day are
            // zero-padded to two digits.
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, rect, stringFormat);

            // Rows 2 to 4 (Y 125 to 200): the 75-unit label on the left spans two symptom rows and
            // one complication row.
            intPosY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);
            rect.X = 40;
            rect.Y = intPosY;
            rect.Width = 50;
            rect.Height = 75;
            e.Graphics.DrawString("患病\n情况", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 90, intPosY, 90, intPosY + 75);
            rect.X = 90;
            rect.Width = 100;
            rect.Height = 50;
            e.Graphics.DrawString("症状", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intPosY, 190, intPosY + 50);
            rect.X = 190;
            rect.Width = 597;
            // With Height 50 and Y pulled up by 7, the vertical centre is at intPosY+18, inside
            // the first 25-unit row of the 50-unit symptom cell.
            rect.Y = intPosY - 7;
            e.Graphics.DrawString("□肚脐以上的任何疼痛  □胸闷  □心悸  □尿少  □冷汗  □恶心呕吐  □呼吸困难", m_fotContentFont, m_slbBrush, rect, stringFormat);
            // Symptom flags: positions 0 to 6 belong to this row and 7 to 10 to the next; '1'
            // ticks a box and any other character leaves it empty. A non-empty string needs at
            // least 11 characters, or an index throws IndexOutOfRangeException.
            if (!string.IsNullOrEmpty(m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR))
            {
                if ((m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR)[0] == '1')
                {
                    // With width 597, X=-89 centres the tick at 209.5, over the first box; the
                    // later X values move right in the same way, for example X=74 centres at
                    // 372.5.
                    rect.X = -89;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
                if ((m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR)[1] == '1')
                {
                    rect.X = 74;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
                if ((m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR)[2] == '1')
                {
                    rect.X = 135;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
                if ((m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR)[3] == '1')
                {
                    rect.X = 196;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
                if ((m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR)[4] == '1')
                {
                    rect.X = 258;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
                if ((m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR)[5] == '1')
                {
                    rect.X = 318;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
                if ((m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR)[6] == '1')
                {
                    rect.X = 408;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);

                

            // Second symptom row. Only the right part, from x 190, gets a rule, because the
            // symptom label cell on the left covers both rows.
            intPosY += 25;
            e.Graphics.DrawLine(m_GridPen, 190, intPosY, 787, intPosY);
            // X=85 with width 597 centres this shorter line at 383.5. Height is still 50 from the
            // first symptom row, so Y minus 7 again puts the text about 18 below the row top.
            rect.X = 190 - 105;
            rect.Y = intPosY - 7;
            rect.Width = 597;
            e.Graphics.DrawString("□紫绀  □意识丧失  □发怒  □其他症状__________", m_fotContentFont, m_slbBrush, rect, stringFormat);
            // The same empty-string check as the first row guards indexes 7 to 10. A string of 7
            // to 10 characters passes the first row and throws here.
            if (!string.IsNullOrEmpty(m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR))
            {
                if ((m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR)[7] == '1')
                {
                    rect.X = -89;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
                if ((m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR)[8] == '1')
                {
                    rect.X = -25;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
                if ((m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR)[9] == '1')
                {
                    rect.X = 64;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
                // Index 10 ticks the other-symptom box and also prints the free text in
                // m_strCHDSYMPTOM_VCHR; X=230 centres it at 528.5, over the blank line after the
                // label. A null text prints nothing.
                if ((m_objGXBVisitRecordVo.m_strCHDSYMPTOM_CHR)[10] == '1')
                {
                    rect.X = 126;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);

                    rect.X = 230;
                    e.Graphics.DrawString(m_objGXBVisitRecordVo.m_strCHDSYMPTOM_VCHR ?? "", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);


            // Complications row, Y 175 to 200. Height goes back to 25 here and is used by the rows
            // below until changed.
            intPosY += 25;
            e.Graphics.DrawLine(m_GridPen, 90, intPosY, 787, intPosY);
            rect.X = 90;
            rect.Y = intPosY;
            rect.Width = 100;
            rect.Height = 25;
            e.Graphics.DrawString("并发症", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intPosY, 190, intPosY + 25);
            // X=107 and Y=intPosY+5 with height 25 put the centre at (405.5, intPosY+17.5).
            rect.X = 90 + 17;
            rect.Width = 597;
            rect.Y = intPosY + 5;
            e.Graphics.DrawString("□心律失常  □心源性休克  □心力衰竭  □室壁瘤心脏破裂", m_fotContentFont, m_slbBrush, rect, stringFormat);
            // Complication flags use indexes 0 to 3, so a non-empty string needs at least 4
            // characters. An empty or null string leaves all four boxes empty.
            if (!string.IsNullOrEmpty(m_objGXBVisitRecordVo.m_strCOMPLICATION_CHR))
            {
                if ((m_objGXBVisitRecordVo.m_strCOMPLICATION_CHR)[0] == '1')
                {
                    rect.X = -89;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
                if ((m_objGXBVisitRecordVo.m_strCOMPLICATION_CHR)[1] == '1')
                {
                    rect.X = 2;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
                if ((m_objGXBVisitRecordVo.m_strCOMPLICATION_CHR)[2] == '1')
                {
                    rect.X = 108;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
                if ((m_objGXBVisitRecordVo.m_strCOMPLICATION_CHR)[3] == '1')
                {
                    rect.X = 199;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);

            // Row Y 200 to 225: the visit-type legend across the row and a narrow answer box at x
            // 740 to 787.
            String strVisitType = string.Empty;
            intPosY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);
            rect.X = 40;
            rect.Y = intPosY;
            rect.Width = 100;
            rect.Height = 25;
            e.Graphics.DrawString("随访方式", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 140, intPosY, 140, intPosY + 25);
            rect.X = 140;
            rect.Width = 600;
            e.Graphics.DrawString("1、 门诊  2、  家庭  3、  电话 （注：如果是电话随访，无需填写检查情况）", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 740, intPosY, 740, intPosY + 25);
            rect.X = 740;
            rect.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rect, stringFormat);
            // Values 1, 2 and 3 print the matching digit centred in the answer box. Zero, or any
            // other number such as 4, leaves the box blank.
            if (m_objGXBVisitRecordVo.m_intVISITTYPE_INT != 0)
            {
                if (m_objGXBVisitRecordVo.m_intVISITTYPE_INT == 1)
                {
                    strVisitType = "1";
                }
                else if (m_objGXBVisitRecordVo.m_intVISITTYPE_INT == 2)
                {
                    strVisitType = "2";
                }
                else if (m_objGXBVisitRecordVo.m_intVISITTYPE_INT == 3)
                {
                    strVisitType = "3";
                }
            }
            else
                strVisitType = "";

            e.Graphics.DrawString(strVisitType ?? "", m_fotContentFont, m_slbBrush, rect, stringFormat);

            // Examination block, two rows from Y 225 to 275: a heading row and then blood
            // pressure, pulse and breathing.
            intPosY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);
            rect.X = 40;
            rect.Y = intPosY;
            rect.Width = 50;
            rect.Height = 50;
            e.Graphics.DrawString("检查\n情况", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 90, intPosY, 90, intPosY + 50);
            rect.X = 90;
            rect.Width = 697;
            rect.Height = 25;
            e.Graphics.DrawString("本次检查情况", m_fotContentFont, m_slbBrush, rect, stringFormat);

            intPosY += 25;
            e.Graphics.DrawLine(m_GridPen, 90, intPosY, 787, intPosY);
            // X=-10 with width 300 centres the label at 140. The value is drawn in the same
            // rectangle with twenty leading spaces, which pushes the visible digits to the right
            // of the label.
            rect.X = 90 - 100;
            rect.Width = 300;
            rect.Y = intPosY;
            e.Graphics.DrawString("血压：", m_fotContentFont, m_slbBrush, rect, stringFormat);

            // Both pressure strings must be non-null, or the cell stays blank. The output reads
            // "<DBP> mmHg/<SBP> mmHg", in that order.
            if (m_objGXBVisitRecordVo.m_strSIGN_BLUTDRUCK_DBP_VCHR != null && m_objGXBVisitRecordVo.m_strSIGN_BLUTDRUCK_SBP_VCHR != null)
            {
                e.Graphics.DrawString("                    " + m_objGXBVisitRecordVo.m_strSIGN_BLUTDRUCK_DBP_VCHR + " mmHg/"
                    + m_objGXBVisitRecordVo.m_strSIGN_BLUTDRUCK_SBP_VCHR + " mmHg", m_fotContentFont, m_slbBrush, rect, stringFormat);
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);

            // The pulse cell centres at 360 (210 + 150), and the breathing cell below centres at
            // 610; both use the same padding with leading spaces as blood pressure.
            e.Graphics.DrawLine(m_GridPen, 310, intPosY, 310, intPosY + 25);
            rect.X = 310 - 100;
            rect.Width = 300;
            rect.Y = intPosY;
            e.Graphics.DrawString("脉搏：", m_fotContentFont, m_slbBrush, rect, stringFormat);

            // A null pulse leaves the cell blank; an empty string still prints the unit text.
            if (m_objGXBVisitRecordVo.m_strSIGN_PULSTAR_VCHR != null)
            {
                e.Graphics.DrawString("                    " + m_objGXBVisitRecordVo.m_strSIGN_PULSTAR_VCHR + " 次/分钟", m_fotContentFont, m_slbBrush, rect, stringFormat);
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);


            e.Graphics.DrawLine(m_GridPen, 560, intPosY, 560, intPosY + 25);
            rect.X = 560 - 100;
            rect.Width = 300;
            rect.Y = intPosY;
            e.Graphics.DrawString("呼吸：", m_fotContentFont, m_slbBrush, rect, stringFormat);
            if (m_objGXBVisitRecordVo.m_strSIGN_BREATHE_VCHR != null)
                e.Graphics.DrawString("                    " + m_objGXBVisitRecordVo.m_strSIGN_BREATHE_VCHR + "次/分钟", m_fotContentFont, m_slbBrush, rect, stringFormat);
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);


            // Medication block, Y 275 to 500: nine 25-unit rows made of one header, five drug rows
            // and three rows for adherence and reasons, all under the 225-unit label on the left.
            intPosY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);
            rect.X = 40;
            rect.Y = intPosY;
            rect.Width = 50;
            rect.Height = 225;
            e.Graphics.DrawString("用药\n\n情况", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 90, intPosY, 90, intPosY + 225);

            // Height is still 225, so pulling Y up by 100 centres the text at intPosY+12.5, the
            // middle of the 25-unit header row.
            rect.Y = intPosY -100;
            rect.X = 90;
            rect.Width = 250;
            e.Graphics.DrawString("药物名称", m_fotContentFont, m_slbBrush, rect, stringFormat);

            e.Graphics.DrawLine(m_GridPen, 340, intPosY, 340, intPosY + 25);
            rect.X = 340;
            rect.Width = 100;
            e.Graphics.DrawString("每次剂量", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 440, intPosY, 440, intPosY + 25);
            rect.X = 440;
            rect.Width = 240;
            e.Graphics.DrawString("每次服用次数", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 680, intPosY, 680, intPosY + 25);
            rect.X = 680;
            rect.Width = 107;
            e.Graphics.DrawString("不良反应", m_fotContentFont, m_slbBrush, rect, stringFormat);

            //1
            intPosY += 25;
            // Drug row 1 shows m_ListRecord[0]. Rows 2 to 5 repeat this layout for indexes 1 to 4,
            // each guarded by Count being greater than its index, so entries after the fifth are
            // never printed.
            e.Graphics.DrawLine(m_GridPen, 90, intPosY, 787, intPosY);
            rect.X = 90;
            // Same offset as the header: with the height of 225, Y minus 100 centres the drug name
            // vertically in this row.
            rect.Y = intPosY-100;
            rect.Width = 250;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            // A null list leaves the row blank, and so do an empty list or a null drug name.
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 0)
                {
                    if (m_ListRecord[0].m_strdrugname_vchr != null)
                    {
                        e.Graphics.DrawString(m_ListRecord[0].m_strdrugname_vchr ?? "", m_fotContentFont, m_slbBrush, rect, stringFormat);
                    }
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 340, intPosY, 340, intPosY + 25);
            rect.X = 340;
            rect.Width = 100;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 0)
                {
                    if (m_ListRecord[0].m_strdrugdoseones_vchr != null)
                    {
                        // Prints the dose, two spaces, then the unit. A null unit adds nothing,
                        // because string concatenation treats null as empty, but a null dose skips
                        // the whole cell.
                        e.Graphics.DrawString(m_ListRecord[0].m_strdrugdoseones_vchr + "  " + m_ListRecord[0].m_strdrupdoseunit_vchr, m_fotContentFont, m_slbBrush, rect, stringFormat);
                    }
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 440, intPosY, 440, intPosY + 25);
            rect.X = 440;
            rect.Width = 80;
            // Frequency boxes: an exact, case-sensitive match on "qd", "bid" or "tid" ticks one of
            // them, and any other value ticks none. Here X=425 with width 80 centres the tick at
            // 465, left of the cell centre of 480, over the box glyph.
            e.Graphics.DrawString("□  qd", m_fotContentFont, m_slbBrush, rect, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 0)
                {
                    if (m_ListRecord[0].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[0].m_strdrupfrequency_vchr == "qd")
                        {
                            rect.X = 425;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                    }
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 520, intPosY, 520, intPosY + 25);
            rect.X = 520;
            rect.Width = 80;
            e.Graphics.DrawString("□  bid", m_fotContentFont, m_slbBrush, rect, stringFormat);
            if (m_ListRecord != null)
            {

                if (m_ListRecord.Count > 0)
                {
                    if (m_ListRecord[0].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[0].m_strdrupfrequency_vchr == "bid")
                        {
                            // X=500 with width 80 centres the tick at 540, 20 units left of the
                            // bid cell centre of 560.
                            rect.X = 500;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                    }
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 600, intPosY, 600, intPosY + 25);
            rect.X = 600;
            rect.Width = 80;
            e.Graphics.DrawString("□  tid", m_fotContentFont, m_slbBrush, rect, stringFormat);
            if (m_ListRecord != null)
            {

                if (m_ListRecord.Count > 0)
                {
                    if (m_ListRecord[0].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[0].m_strdrupfrequency_vchr == "tid")
                        {
                            // X=582 with width 80 centres the tick at 622, left of the tid cell
                            // centre of 640.
                            rect.X = 582;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                    }

                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 680, intPosY, 680, intPosY + 25);
            rect.X = 680;
            rect.Width = 107;
            // Adverse reaction cell, x 680 to 787: value 2 and value 1 each tick one box, and 0 or
            // any other value ticks nothing.
            e.Graphics.DrawString("□有  □无", m_fotContentFont, m_slbBrush, rect, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 0)
                {
                    if (m_ListRecord[0].m_intdrugreactions_int != 0)
                    {
                        // For value 2, X=648 with width 107 centres the tick at 701.5, left of the
                        // cell centre of 733.5.
                        if (m_ListRecord[0].m_intdrugreactions_int == 2)
                        {
                            rect.X = 648;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                        else if (m_ListRecord[0].m_intdrugreactions_int == 1)
                        {
                            // For value 1 the tick is drawn in the cell's own rectangle, padded
                            // with four spaces, so it lands right of the cell centre.
                            e.Graphics.DrawString("    √", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                    }
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);

            //2
            intPosY += 25;
            // Drug row 2, Y 325 to 350, uses m_ListRecord[1]; every guard here needs Count greater
            // than 1.
            e.Graphics.DrawLine(m_GridPen, 90, intPosY, 787, intPosY);
            rect.X = 90;
            rect.Y = intPosY-100;
            rect.Width = 250;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 1)
                {
                    if (m_ListRecord[1].m_strdrugname_vchr != null)
                    {
                        e.Graphics.DrawString(m_ListRecord[1].m_strdrugname_vchr ?? "", m_fotContentFont, m_slbBrush, rect, stringFormat);
                    }
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 340, intPosY, 340, intPosY + 25);
            rect.X = 340;
            rect.Width = 100;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 1)
                {
                    if (m_ListRecord[1].m_strdrugdoseones_vchr != null)
                    {
                        e.Graphics.DrawString(m_ListRecord[1].m_strdrugdoseones_vchr + "  " + m_ListRecord[1].m_strdrupdoseunit_vchr, m_fotContentFont, m_slbBrush, rect, stringFormat);
                    }
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 440, intPosY, 440, intPosY + 25);
            rect.X = 440;
            rect.Width = 80;
            e.Graphics.DrawString("□  qd", m_fotContentFont, m_slbBrush, rect, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 1)
                {
                    if (m_ListRecord[1].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[1].m_strdrupfrequency_vchr == "qd")
                        {
                            // 440 - 15 equals the 425 used in row 1, so the qd tick lines up in
                            // every drug row.
                            rect.X = 440 - 15;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                    }
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 520, intPosY, 520, intPosY + 25);
            rect.X = 520;
            rect.Width = 80;
            e.Graphics.DrawString("□  bid", m_fotContentFont, m_slbBrush, rect, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 1)
                {
                    if (m_ListRecord[1].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[1].m_strdrupfrequency_vchr == "bid")
                        {
                            rect.X = 500;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                    }
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 600, intPosY, 600, intPosY + 25);
            rect.X = 600;
            rect.Width = 80;
            e.Graphics.DrawString("□  tid", m_fotContentFont, m_slbBrush, rect, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 1)
                {
                    if (m_ListRecord[1].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[1].m_strdrupfrequency_vchr == "tid")
                        {
                            rect.X = 582;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                    }
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 680, intPosY, 680, intPosY + 25);
            rect.X = 680;
            rect.Width = 107;
            e.Graphics.DrawString("□有  □无", m_fotContentFont, m_slbBrush, rect, stringFormat);
            if (m_ListRecord != null)
            {
                if ( m_ListRecord.Count > 1)
                {
                    if (m_ListRecord[1].m_intdrugreactions_int != 0)
                    {
                        if (m_ListRecord[1].m_intdrugreactions_int == 2)
                        {
                            rect.X = 648;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                        else if (m_ListRecord[1].m_intdrugreactions_int == 1)
                        {
                            e.Graphics.DrawString("    √", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                    }
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);

            //3
            intPosY += 25;
            // Drug row 3, Y 350 to 375, uses m_ListRecord[2] with the same cell positions.
            e.Graphics.DrawLine(m_GridPen, 90, intPosY, 787, intPosY);
            rect.X = 90;
            rect.Y = intPosY-100;
            rect.Width = 250;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 2)
                {
                    if (m_ListRecord[2].m_strdrugname_vchr != null)
                    {
                        e.Graphics.DrawString(m_ListRecord[2].m_strdrugname_vchr ?? "", m_fotContentFont, m_slbBrush, rect, stringFormat);
                    }
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 340, intPosY, 340, intPosY + 25);
            rect.X = 340;
            rect.Width = 100;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 2)
                {
                    if (m_ListRecord[2].m_strdrugdoseones_vchr != null)
                    {
                        e.Graphics.DrawString(m_ListRecord[2].m_strdrugdoseones_vchr + "  " + m_ListRecord[2].m_strdrupdoseunit_vchr, m_fotContentFont, m_slbBrush, rect, stringFormat);
                    }
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 440, intPosY, 440, intPosY + 25);
            rect.X = 440;
            rect.Width = 80;
            e.Graphics.DrawString("□  qd", m_fotContentFont, m_slbBrush, rect, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 2)
                {
                    if (m_ListRecord[2].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[2].m_strdrupfrequency_vchr == "qd")
                        {
                            rect.X = 440 - 15;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                    }
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 520, intPosY, 520, intPosY + 25);
            rect.X = 520;
            rect.Width = 80;
            e.Graphics.DrawString("□  bid", m_fotContentFont, m_slbBrush, rect, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 2)
                {
                    if (m_ListRecord[2].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[2].m_strdrupfrequency_vchr == "bid")
                        {
                            rect.X = 500;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                    }
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 600, intPosY, 600, intPosY + 25);
            rect.X = 600;
            rect.Width = 80;
            e.Graphics.DrawString("□  tid", m_fotContentFont, m_slbBrush, rect, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 2)
                {
                    if (m_ListRecord[2].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[2].m_strdrupfrequency_vchr == "tid")
                        {
                            rect.X = 582;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                    }
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 680, intPosY, 680, intPosY + 25);
            rect.X = 680;
            rect.Width = 107;
            e.Graphics.DrawString("□有  □无", m_fotContentFont, m_slbBrush, rect, stringFormat);
            if (m_ListRecord != null)
            {
                if ( m_ListRecord.Count > 2)
                {
                    if (m_ListRecord[2].m_intdrugreactions_int != 0)
                    {
                        if (m_ListRecord[2].m_intdrugreactions_int == 2)
                        {
                            rect.X = 648;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                        else if (m_ListRecord[2].m_intdrugreactions_int == 1)
                        {
                            e.Graphics.DrawString("    √", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                    }
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);

            //4
            intPosY += 25;
            // Drug row 4, Y 375 to 400, uses m_ListRecord[3].
            e.Graphics.DrawLine(m_GridPen, 90, intPosY, 787, intPosY);
            rect.X = 90;
            rect.Y = intPosY-100;
            rect.Width = 250;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 3)
                {
                    if (m_ListRecord[3].m_strdrugname_vchr != null)
                    {
                        e.Graphics.DrawString(m_ListRecord[3].m_strdrugname_vchr ?? "", m_fotContentFont, m_slbBrush, rect, stringFormat);
                    }
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 340, intPosY, 340, intPosY + 25);
            rect.X = 340;
            rect.Width = 100;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 3)
                {
                    if (m_ListRecord[3].m_strdrugdoseones_vchr != null)
                    {
                        e.Graphics.DrawString(m_ListRecord[3].m_strdrugdoseones_vchr + "  " + m_ListRecord[3].m_strdrupdoseunit_vchr, m_fotContentFont, m_slbBrush, rect, stringFormat);
                    }
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 440, intPosY, 440, intPosY + 25);
            rect.X = 440;
            rect.Width = 80;
            e.Graphics.DrawString("□  qd", m_fotContentFont, m_slbBrush, rect, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 3)
                {
                    if (m_ListRecord[3].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[3].m_strdrupfrequency_vchr == "qd")
                        {
                            rect.X = 440 - 15;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                    }
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 520, intPosY, 520, intPosY + 25);
            rect.X = 520;
            rect.Width = 80;
            e.Graphics.DrawString("□  bid", m_fotContentFont, m_slbBrush, rect, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 3)
                {
                    if (m_ListRecord[3].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[3].m_strdrupfrequency_vchr == "bid")
                        {
                            rect.X = 500;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                    }
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 600, intPosY, 600, intPosY + 25);
            rect.X = 600;
            rect.Width = 80;
            e.Graphics.DrawString("□  tid", m_fotContentFont, m_slbBrush, rect, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 3)
                {
                    if (m_ListRecord[3].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[3].m_strdrupfrequency_vchr == "tid")
                        {
                            rect.X = 582;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                    }
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 680, intPosY, 680, intPosY + 25);
            rect.X = 680;
            rect.Width = 107;
            e.Graphics.DrawString("□有  □无", m_fotContentFont, m_slbBrush, rect, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 3)
                {
                    if (m_ListRecord[3].m_intdrugreactions_int != 0)
                    {
                        if (m_ListRecord[3].m_intdrugreactions_int == 2)
                        {
                            rect.X = 648;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                        else if (m_ListRecord[3].m_intdrugreactions_int == 1)
                        {
                            e.Graphics.DrawString("    √", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                    }
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);

            //5
            intPosY += 25;
            // Drug row 5, Y 400 to 425, uses m_ListRecord[4], the last entry the form has room
            // for.
            e.Graphics.DrawLine(m_GridPen, 90, intPosY, 787, intPosY);
            rect.X = 90;
            rect.Y = intPosY-100;
            rect.Width = 250;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 4)
                {
                    if (m_ListRecord[4].m_strdrugname_vchr != null)
                    {
                        e.Graphics.DrawString(m_ListRecord[4].m_strdrugname_vchr ?? "", m_fotContentFont, m_slbBrush, rect, stringFormat);
                    }
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 340, intPosY, 340, intPosY + 25);
            rect.X = 340;
            rect.Width = 100;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 4)
                {
                    if (m_ListRecord[4].m_strdrugdoseones_vchr != null)
                    {
                        e.Graphics.DrawString(m_ListRecord[4].m_strdrugdoseones_vchr + "  " + m_ListRecord[4].m_strdrupdoseunit_vchr, m_fotContentFont, m_slbBrush, rect, stringFormat);
                    }
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 440, intPosY, 440, intPosY + 25);
            rect.X = 440;
            rect.Width = 80;
            e.Graphics.DrawString("□  qd", m_fotContentFont, m_slbBrush, rect, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 4)
                {
                    if (m_ListRecord[4].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[4].m_strdrupfrequency_vchr == "qd")
                        {
                            rect.X = 440 - 15;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                    }
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 520, intPosY, 520, intPosY + 25);
            rect.X = 520;
            rect.Width = 80;
            e.Graphics.DrawString("□  bid", m_fotContentFont, m_slbBrush, rect, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 4)
                {
                    if (m_ListRecord[4].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[4].m_strdrupfrequency_vchr == "bid")
                        {
                            rect.X = 500;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                    }
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 600, intPosY, 600, intPosY + 25);
            rect.X = 600;
            rect.Width = 80;
            e.Graphics.DrawString("□  tid", m_fotContentFont, m_slbBrush, rect, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 4)
                {
                    if (m_ListRecord[4].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[4].m_strdrupfrequency_vchr == "tid")
                        {
                            rect.X = 582;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                    }
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 680, intPosY, 680, intPosY + 25);
            rect.X = 680;
            rect.Width = 107;
            e.Graphics.DrawString("□有  □无", m_fotContentFont, m_slbBrush, rect, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 4)
                {
                    if (m_ListRecord[4].m_intdrugreactions_int != 0)
                    {
                        if (m_ListRecord[4].m_intdrugreactions_int == 2)
                        {
                            rect.X = 648;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                        else if (m_ListRecord[4].m_intdrugreactions_int == 1)
                        {
                            e.Graphics.DrawString("    √", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                    }
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            // Adherence sub-block, Y 425 to 500, still inside the medication label on the left;
            // its own 75-unit label is at x 90 to 190.
            intPosY += 25;
            e.Graphics.DrawLine(m_GridPen, 90, intPosY, 787, intPosY);
            rect.X = 90;
            rect.Y = intPosY;
            rect.Width = 100;
            rect.Height = 75;
            e.Graphics.DrawString("服药\n情况", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intPosY, 190, intPosY + 75);
            rect.X = 190;
            rect.Width = 300;
            // Height 75 with Y pulled up by 25 centres the option line at intPosY+12.5, inside the
            // first of the three rows.
            rect.Y = intPosY - 25;
            e.Graphics.DrawString("□ 规则服药  □ 不规则服药  □ 不服药", m_fotContentFont, m_slbBrush, rect, stringFormat);
            // Values 1, 2 and 3 tick one box each; with width 300 the ticks centre at 208, 306 and
            // 418. Zero or any other value leaves all three empty.
            if (m_objGXBVisitRecordVo.m_intTAKEMEDICINE_CHR != 0)
            {
                if (m_objGXBVisitRecordVo.m_intTAKEMEDICINE_CHR == 1)
                {
                    rect.X = 190 - 132;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
                if (m_objGXBVisitRecordVo.m_intTAKEMEDICINE_CHR == 2)
                {
                    rect.X = 190 - 34;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
                if (m_objGXBVisitRecordVo.m_intTAKEMEDICINE_CHR == 3)
                {
                    rect.X = 190 + 78;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);



            intPosY += 25;
            e.Graphics.DrawLine(m_GridPen, 190, intPosY, 787, intPosY);
            rect.X = 190;
            rect.Y = intPosY;
            rect.Width = 100;
            rect.Height = 50;
            // The reason label spans two rows, Y 450 to 500, between x 190 and 290.
            e.Graphics.DrawString("不规则\n服药原因", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + 50);
            rect.X = 290;
            rect.Width = 450;
            // Y minus 5 with Height 50 puts the first line of reasons about 20 below the row top.
            rect.Y = intPosY - 5;
            e.Graphics.DrawString("□ 经济原因    □ 忘记    □ 不良反应    □ 配药不方便", m_fotContentFont, m_slbBrush, rect, stringFormat);

            // Reasons are ticked only when the adherence value is non-zero and not 3. With 3, the
            // boxes stay empty even if reason flags are set.
            if (m_objGXBVisitRecordVo.m_intTAKEMEDICINE_CHR != 0)
            {
                if (m_objGXBVisitRecordVo.m_intTAKEMEDICINE_CHR == 3)
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
                else
                {
                    // Reason flags 0 to 3 belong to this row and 4 to 5 to the next, so a
                    // non-empty string that reaches these checks needs at least 6 characters. The
                    // ticks centre between 319 and 627 across the width of 450.
                    if (!string.IsNullOrEmpty(m_objGXBVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR))
                    {
                        if ((m_objGXBVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR)[0] == '1')
                        {
                            rect.X = 94;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                        if ((m_objGXBVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR)[1] == '1')
                        {
                            rect.X = 205;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                        if ((m_objGXBVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR)[2] == '1')
                        {
                            rect.X = 290;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                        if ((m_objGXBVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR)[3] == '1')
                        {
                            rect.X = 402;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                    }
                    else
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
            }
            // The second reason row draws a rule only from x 290, because the reason label cell
            // covers both rows.
            intPosY += 25;
            e.Graphics.DrawLine(m_GridPen, 290, intPosY, 787, intPosY);
            rect.X = 290;
            rect.Y = intPosY-5;
            rect.Width = 250;
            e.Graphics.DrawString("□ 不需要药物治疗  □ 其他 ", m_fotContentFont, m_slbBrush, rect, stringFormat);
            // Checks the same conditions as the first reason row in the other order, so the result
            // is the same: ticks appear only for non-empty flags and adherence values other than 0
            // and 3.
            if (!string.IsNullOrEmpty(m_objGXBVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR))
            {
                if (m_objGXBVisitRecordVo.m_intTAKEMEDICINE_CHR != 0)
                {
                    if (m_objGXBVisitRecordVo.m_intTAKEMEDICINE_CHR == 3)
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
                    else
                    {
                        // Width 250 with X=197 and X=342 centres these ticks at 322 and 467.
                        if ((m_objGXBVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR)[4] == '1')
                        {
                            rect.X = 197;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                        if ((m_objGXBVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR)[5] == '1')
                        {
                            rect.X = 342;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                    }
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);

            // Row Y 500 to 525 holds only the section heading; no vertical divider is drawn, so
            // the rest of the row stays open.
            intPosY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);
            rect.X = 40;
            rect.Y = intPosY;
            rect.Width = 130;
            rect.Height = 25;
            e.Graphics.DrawString("非药物治疗情况", m_fotContentFont, m_slbBrush, rect, stringFormat);

            // Non-drug measures, Y 525 to 575: one 50-unit cell with two lines of options and no
            // rule between them.
            intPosY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);
            rect.X = 40;
            rect.Y = intPosY;
            rect.Width = 130;
            rect.Height = 50;
            e.Graphics.DrawString("非药物治疗措施", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 170, intPosY, 170, intPosY + 50);
            rect.X = 170;
            rect.Width = 617;
            // Y minus 8 with Height 50 puts the first option line about 17 below the cell top.
            rect.Y = intPosY - 8;
            e.Graphics.DrawString("□限盐    □戒烟酒    □低脂饮食    □减肥    □适当运动    □乐观情绪", m_fotContentFont, m_slbBrush, rect, stringFormat);
            // Eight flags: indexes 0 to 5 on this line and 6 to 7 on the next, so a non-empty
            // string needs at least 8 characters. Width 617 with X=-86 centres the first tick at
            // 222.5.
            if (!string.IsNullOrEmpty(m_objGXBVisitRecordVo.m_strNONDRUGTHERAPY_CHR))
            {

                if ((m_objGXBVisitRecordVo.m_strNONDRUGTHERAPY_CHR)[0] == '1')
                {
                    rect.X = -86;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
                if ((m_objGXBVisitRecordVo.m_strNONDRUGTHERAPY_CHR)[1] == '1')
                {
                    rect.X = -11;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
                if ((m_objGXBVisitRecordVo.m_strNONDRUGTHERAPY_CHR)[2] == '1')
                {
                    rect.X = 79;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
                if ((m_objGXBVisitRecordVo.m_strNONDRUGTHERAPY_CHR)[3] == '1')
                {
                    rect.X = 183;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
                if ((m_objGXBVisitRecordVo.m_strNONDRUGTHERAPY_CHR)[4] == '1')
                {
                    rect.X = 260;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
                if ((m_objGXBVisitRecordVo.m_strNONDRUGTHERAPY_CHR)[5] == '1')
                {
                    rect.X = 366;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            intPosY += 25;
            // Y moves down 25 but no rule is drawn, so this line stays in the same cell. X=5 with
            // width 617 centres the shorter text at 313.5.
            rect.X = 5;
            rect.Y = intPosY - 8;
            rect.Width = 617;
            e.Graphics.DrawString("□其他措施  □以上情况全无", m_fotContentFont, m_slbBrush, rect, stringFormat);
            if (!string.IsNullOrEmpty(m_objGXBVisitRecordVo.m_strNONDRUGTHERAPY_CHR))
            {
                if ((m_objGXBVisitRecordVo.m_strNONDRUGTHERAPY_CHR)[6] == '1')
                {
                    rect.X = -86;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
                if ((m_objGXBVisitRecordVo.m_strNONDRUGTHERAPY_CHR)[7] == '1')
                {
                    rect.X = 8;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);

            // Doctor advice block, Y 575 to 725, under a 150-unit label split over four lines by
            // the embedded line breaks.
            intPosY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);
            rect.X = 40;
            rect.Y = intPosY;
            rect.Width = 50;
            rect.Height = 150;
            e.Graphics.DrawString("本次\n随访\n医师\n建议", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 90, intPosY, 90, intPosY + 150);
            // Height 150 with Y pulled up by 58 centres the text at intPosY+17, inside the first
            // advice row.
            rect.Y = intPosY - 50 - 8;
            rect.X = 90;
            rect.Width = 200;
            e.Graphics.DrawString(" 1、药物治疗 □ ", m_fotContentFont, m_slbBrush, rect, stringFormat);
            // Advice flags 0 to 2 are drawn as a tick padded with leading spaces in the same
            // centred rectangle as the label; the spaces push it right onto the box. A non-empty
            // string needs at least 3 characters.
            if (!string.IsNullOrEmpty(m_objGXBVisitRecordVo.m_strDOCTORADVICE_CHR))
            {
                if ((m_objGXBVisitRecordVo.m_strDOCTORADVICE_CHR)[0] == '1')
                    e.Graphics.DrawString("             √", m_fotContentFont, m_slbBrush, rect, stringFormat);
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + 25);
            rect.X = 290;
            rect.Width = 300;
            e.Graphics.DrawString(" 2、膳食和体力活动 □ ", m_fotContentFont, m_slbBrush, rect, stringFormat);
            if (!string.IsNullOrEmpty(m_objGXBVisitRecordVo.m_strDOCTORADVICE_CHR))
            {
                if ((m_objGXBVisitRecordVo.m_strDOCTORADVICE_CHR)[1] == '1')
                    e.Graphics.DrawString("                   √", m_fotContentFont, m_slbBrush, rect, stringFormat);
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);

            e.Graphics.DrawLine(m_GridPen, 590, intPosY, 590, intPosY + 25);
            rect.X = 590;
            rect.Width = 197;
            e.Graphics.DrawString(" 3、 血压控制  □", m_fotContentFont, m_slbBrush, rect, stringFormat);
            if (!string.IsNullOrEmpty(m_objGXBVisitRecordVo.m_strDOCTORADVICE_CHR))
            {
                if ((m_objGXBVisitRecordVo.m_strDOCTORADVICE_CHR)[2] == '1')
                    e.Graphics.DrawString("               √", m_fotContentFont, m_slbBrush, rect, stringFormat);
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);

            intPosY += 25;
            e.Graphics.DrawLine(m_GridPen, 90, intPosY, 787, intPosY);
            rect.X = 90;
            // The same offset of 58 with Height 150 places the suggested-check row's text about 17
            // below its top.
            rect.Y = intPosY - 50 - 8;
            rect.Width = 150;
            e.Graphics.DrawString("4 、建议检查项目", m_fotContentFont, m_slbBrush, rect, stringFormat);

            e.Graphics.DrawLine(m_GridPen, 240, intPosY, 240, intPosY + 25);
            rect.X = 240;
            rect.Width = 547;
            e.Graphics.DrawString("□ 心电图    □ 心脏彩超    □  动态心电图    □ 脉管造影    □ 其他", m_fotContentFont, m_slbBrush, rect, stringFormat);
            // Five check flags, indexes 0 to 4; a non-empty string needs at least 5 characters.
            // With width 547 the ticks centre at 265.5, 362.5, 476.5, 610.5 and 723.5.
            if (!string.IsNullOrEmpty(m_objGXBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR))
            {
                if ((m_objGXBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR)[0] == '1')
                {
                    rect.X = -8;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
                if ((m_objGXBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR)[1] == '1')
                {
                    rect.X = 89;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
                if ((m_objGXBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR)[2] == '1')
                {
                    rect.X = 203;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
                if ((m_objGXBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR)[3] == '1')
                {
                    rect.X = 337;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
                if ((m_objGXBVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR)[4] == '1')
                {
                    rect.X = 450;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);

            //转诊
            intPosY += 25;
            // Referral block, Y 625 to 700: the 75-unit label on the left centres at intPosY+37.5,
            // because Y is set to the row top.
            e.Graphics.DrawLine(m_GridPen, 90, intPosY, 787, intPosY);
            rect.X = 90;
            rect.Y = intPosY;
            rect.Width = 100;
            rect.Height = 75;
            e.Graphics.DrawString("5、 转诊", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 190, intPosY, 190, intPosY + 75);
            rect.X = 190;
            rect.Width = 100;
            // Y minus 25 with Height 75 centres the question text at intPosY+12.5, in the first
            // referral row.
            rect.Y = intPosY - 25;
            e.Graphics.DrawString("是否需要转诊", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + 25);
            rect.X = 290;
            rect.Width = 100;
            e.Graphics.DrawString("□ 是  □ 否", m_fotContentFont, m_slbBrush, rect, stringFormat);
            // Value 1 draws a tick padded with spaces in the 290 to 390 cell, right of its centre.
            // Value 2 uses X=250, which centres the tick at 300, near the first box. Other values
            // tick nothing.
            if (m_objGXBVisitRecordVo.m_intREFERRALS_INT != 0)
            {
                if (m_objGXBVisitRecordVo.m_intREFERRALS_INT == 1)
                    e.Graphics.DrawString("    √", m_fotContentFont, m_slbBrush, rect, stringFormat);
                if (m_objGXBVisitRecordVo.m_intREFERRALS_INT == 2)
                {
                    rect.X = 250;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 390, intPosY, 390, intPosY + 25);
            rect.X = 390;
            rect.Width = 100;
            e.Graphics.DrawString("转诊原因", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 490, intPosY, 490, intPosY + 25);
            rect.X = 490;
            rect.Width = 297;
            e.Graphics.DrawString("□ 符合转诊条件   □ 患者要求", m_fotContentFont, m_slbBrush, rect, stringFormat);
            // Reason ticks appear only when the referral value is 2, the same value that ticks the
            // box at 300. A non-empty string needs at least 2 characters; with width 297 the ticks
            // centre at 536.5 and 673.5.
            if (!string.IsNullOrEmpty(m_objGXBVisitRecordVo.m_strREFERRALSREASON_VCHR ))
            {
                if (m_objGXBVisitRecordVo.m_intREFERRALS_INT != 0)
                {
                    if (m_objGXBVisitRecordVo.m_intREFERRALS_INT == 2)
                    {
                        if ((m_objGXBVisitRecordVo.m_strREFERRALSREASON_VCHR)[0] == '1')
                        {
                            rect.X = 388;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                        if ((m_objGXBVisitRecordVo.m_strREFERRALSREASON_VCHR)[1] == '1')
                        {
                            rect.X = 525;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                    }
                    else
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);

            //转诊目的
            intPosY += 25;
            // The rule starts at x 190 because the referral label cell on the left covers all
            // three referral rows.
            e.Graphics.DrawLine(m_GridPen, 190, intPosY, 787, intPosY);
            rect.X = 190;
            rect.Width = 100;
            rect.Y = intPosY;
            rect.Height = 50;
            e.Graphics.DrawString("转诊目的", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + 50);
            rect.X = 290;
            rect.Width = 497;
            // Height 50 with Y minus 7 centres the first line of aims at intPosY+18. With width
            // 497 the ticks centre at 318.5, 433.5, 545.5 and 688.5.
            rect.Y = intPosY - 7;
            e.Graphics.DrawString("□ 明确诊断    □ 疑难重症    □ 调整治疗方案    □ 化验检查", m_fotContentFont, m_slbBrush, rect, stringFormat);
            // Aim flags 0 to 3 are on this line and 4 to 5 on the next; ticks need a non-empty
            // string and a referral value of 2. A string that reaches these checks needs at least
            // 6 characters.
            if (!string.IsNullOrEmpty(m_objGXBVisitRecordVo.m_strREFERRALSAIM_CHR))
            {
                if (m_objGXBVisitRecordVo.m_intREFERRALS_INT != 0)
                {
                    if (m_objGXBVisitRecordVo.m_intREFERRALS_INT == 2)
                    {
                        if ((m_objGXBVisitRecordVo.m_strREFERRALSAIM_CHR)[0] == '1')
                        {
                            rect.X = 70;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                        if ((m_objGXBVisitRecordVo.m_strREFERRALSAIM_CHR)[1] == '1')
                        {
                            rect.X = 185;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                        if ((m_objGXBVisitRecordVo.m_strREFERRALSAIM_CHR)[2] == '1')
                        {
                            rect.X = 297;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                        if ((m_objGXBVisitRecordVo.m_strREFERRALSAIM_CHR)[3] == '1')
                        {
                            rect.X = 440;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                    }
                    else
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            intPosY += 25;
            e.Graphics.DrawLine(m_GridPen, 290, intPosY, 787, intPosY);
            rect.X = 290;
            rect.Width = 200;
            // Height is still 50, so the centre is again at intPosY+18. With width 200, X=220 and
            // X=320 centre the two ticks at 320 and 420.
            rect.Y = intPosY - 7;
            e.Graphics.DrawString("□ 专科随访  □ 其他", m_fotContentFont, m_slbBrush, rect, stringFormat);
            if (!string.IsNullOrEmpty(m_objGXBVisitRecordVo.m_strREFERRALSAIM_CHR))
            {
                if (m_objGXBVisitRecordVo.m_intREFERRALS_INT != 0)
                {
                    if (m_objGXBVisitRecordVo.m_intREFERRALS_INT == 2)
                    {
                        if ((m_objGXBVisitRecordVo.m_strREFERRALSAIM_CHR)[4] == '1')
                        {
                            rect.X = 220;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                        if ((m_objGXBVisitRecordVo.m_strREFERRALSAIM_CHR)[5] == '1')
                        {
                            rect.X = 320;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                        }
                    }
                    else
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            //接受管理程度
            intPosY += 25;
            // The rule from x 90 closes the 75-unit referral block at Y 700.
            e.Graphics.DrawLine(m_GridPen, 90, intPosY, 787, intPosY);
            rect.X = 90;
            rect.Width = 150;
            // Height stays 50, so Y minus 8 centres the text at intPosY+17 within this 25-unit
            // row.
            rect.Y = intPosY - 8;
            e.Graphics.DrawString("接受管理程度", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 240, intPosY, 240, intPosY + 25);
            rect.X = 240;
            rect.Width = 320;
            e.Graphics.DrawString("□ 完全接受  □ 勉强接受  □ 不接受  ", m_fotContentFont, m_slbBrush, rect, stringFormat);
            // Values 1, 2 and 3 tick one box each; with width 320 the ticks centre at 275, 374 and
            // 473. Zero or any other value ticks nothing.
            if (m_objGXBVisitRecordVo.m_intACCEPTMANAGE_INT != 0)
            {
                if (m_objGXBVisitRecordVo.m_intACCEPTMANAGE_INT == 1)
                {
                    rect.X = 115;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
                if (m_objGXBVisitRecordVo.m_intACCEPTMANAGE_INT == 2)
                {
                    rect.X = 214;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
                if (m_objGXBVisitRecordVo.m_intACCEPTMANAGE_INT == 3)
                {
                    rect.X = 313;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rect, stringFormat);
                }
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);

            //随访医生随访日期
            intPosY += 25;
            // Last row, Y 725 to 750; its bottom edge is the frame drawn at the start, so no
            // closing rule is needed.
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);
            rect.X = 40;
            rect.Width = 100;
            rect.Y = intPosY - 8;
            e.Graphics.DrawString("随访医生", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 140, intPosY, 140, intPosY + 25);
            rect.X = 140;
            rect.Width = 200;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            // A null doctor name leaves the cell blank.
            if (m_objGXBVisitRecordVo.m_strRECORDDOCNAME_VCHR != null)
            {
                e.Graphics.DrawString(m_objGXBVisitRecordVo.m_strRECORDDOCNAME_VCHR ?? "", m_fotContentFont, m_slbBrush, rect, stringFormat);
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 340, intPosY, 340, intPosY + 25);
            rect.X = 340;
            rect.Width = 100;
            e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, rect, stringFormat);
            e.Graphics.DrawLine(m_GridPen, 440, intPosY, 440, intPosY + 25);
            rect.X = 440;
            rect.Width = 347;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
            // No format string is passed, so the date appears as whatever the field's ToString
            // returns, unlike the fixed pattern used for the birth date.
            if (m_objGXBVisitRecordVo.m_strRECORDDATE_DAT.ToString() != null)
            {
                e.Graphics.DrawString(m_objGXBVisitRecordVo.m_strRECORDDATE_DAT.ToString() ?? "", m_fotContentFont, m_slbBrush, rect, stringFormat);
            }
            else
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rect, stringFormat);
        }
        /// <summary>
        /// 打印页参数，规定矩形区域大小
        /// </summary>
        public enum enmRectangleInfo
        {
            /// <summary>
            /// 区域起始Y轴
            /// </summary>
            TopY = 30,
            /// <summary>
            /// 区域终止Y轴
            /// </summary>
            BottomY = 1090,
            /// <summary>
            /// 区域起始X轴
            /// </summary>
            LeftX = 40,
            /// <summary>
            /// 区域终止X轴
            /// </summary>
            RightX = 787,
            /// <summary>
            /// 打印行步长
            /// </summary>
            RowStep = 25,
            /// <summary>
            /// 宽度
            /// </summary>
            Width = RightX - LeftX,
            /// <summary>
            /// 高度
            /// </summary>
            Height = BottomY - TopY,
        }
        #endregion
    }
}
