/*
 * Draws a one-page follow-up record form for a patient with a serious mental illness onto a GDI+
 * page, as an implementation of infPrintTool. Callers pass in a resident record, a visit record
 * and a drug list through the three-argument m_mthSetPrintInfo. They then create the fonts, pen
 * and brush with m_mthInitPrintTool and hand the PrintPageEventArgs of a PrintPage event to
 * m_mthPrintPage, which forwards to m_mthPrintPageSub. That method moves down the page with one
 * running Y coordinate, drawing each labelled row of a 747-wide table and filling in coded
 * answers, free text and dates from the stored data. m_mthDisposePrintTools releases the drawing
 * objects afterwards, and a nested line-by-line print helper and an enum of frame coordinates sit
 * alongside.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// Keeps the drawing objects and the three data sources as instance state. m_mthPrintPageSub
    /// reads all of them without null checks, so the three-argument m_mthSetPrintInfo and
    /// m_mthInitPrintTool must both run before m_mthPrintPage.
    /// </summary>
    public class clsMentalIllVisitRecordPrintTool_GB : infPrintTool
    {
        /// <summary>
        /// These three fonts stay null until m_mthInitPrintTool creates them, and
        /// m_mthDisposePrintTools disposes all of them together. The title font is 15-point bold,
        /// the subtitle font 12-point bold and the body font 10.5-point regular.
        /// </summary>
        private Font m_fotTitleFont;                //页面中的标题字体
        private Font m_fotSubTitleFont;             //页面中的副标题字体
        private Font m_fotContentFont;              //页面中正文的字体
        /// <summary>
        /// This one 1-unit black pen draws the outer frame and every row and column divider. The
        /// brush fills every piece of text, labels and answers alike.
        /// </summary>
        private Pen m_GridPen;                      //画一般表格线的笔
        private SolidBrush m_slbBrush;              //正文使用的刷子

        /// <summary>
        /// Supplies only the name and code printed above the table, and must be non-null whenever a
        /// page is drawn.
        /// </summary>
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;        //传入打印的现居住人口档案VO
        /// <summary>
        /// Starts null and is set only by the three-argument m_mthSetPrintInfo. Every row of the
        /// table reads from it, so it has to be non-null before printing.
        /// </summary>
        private clsMentalIllVisitRecord_VO m_objMentalIllVisitRecordVo = null;     //传入打印的重性精神病人随访记录档案VO
        /// <summary>
        /// Only the first three entries are read, one per medication row. A null or shorter list
        /// leaves the missing rows with just their labels.
        /// </summary>
        private List<clsMentalIllVisitRecord_Drug_VO> m_ListRecord; //传入打印的重性精神病人随访日志药物表VO

        //写到打印控制器类中的提示性内容，可以不初始化
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentInhabitantVO, object p_objContent)
        {
            // This overload ignores p_objContent and leaves the visit record and drug list as they
            // were, so on a fresh instance both stay null.
            this.m_objCurrentInhabitantVO = p_objCurrentInhabitantVO;
        }

        //传入打印数据的方法，在所有Set和Get方法中是必须实现的方法
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentInhabitantVO, clsMentalIllVisitRecord_VO p_objVisitRecordVo
            , List<clsMentalIllVisitRecord_Drug_VO> p_ListRecord)
        {
            // Replaces all three data references at once and checks none of the arguments for
            // null.
            this.m_objCurrentInhabitantVO = p_objCurrentInhabitantVO;
            this.m_objMentalIllVisitRecordVo = p_objVisitRecordVo;
            this.m_ListRecord = p_ListRecord;
        }

        //初始化要打印内容的方法
        public void m_mthInitPrintContent()
        {
            // Only informs the user when the visit record is missing. It sets no flag and throws
            // nothing, so by itself it does not prevent a later m_mthPrintPage call.
            if (m_objMentalIllVisitRecordVo == null)
            {
                MessageBox.Show("重症精神病的随访记录尚未初始化", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        //写到打印控制器类中的打印对象需要打印的内容，可以不初始化
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
        }

        //获取打印控制器类中的信息，在所有Set和Get方法中是必须实现的方法
        public object m_objGetPrintInfo()
        {
            // Always null: this tool passes no information back to the caller.
            return null;
        }

        //打印工具的初始化方法
        public void m_mthInitPrintTool(object p_objArg)
        {
            //设置需要打印的字体
            this.m_fotTitleFont = new Font("SimSun", 15f, (FontStyle.Bold));
            // SimSun is requested by family name. GDI+ substitutes another family when SimSun is
            // not installed, so measured text widths, and with them the title position, can differ
            // between machines.
            this.m_fotSubTitleFont = new Font("SimSun", 12f, (FontStyle.Bold));
            this.m_fotContentFont = new Font("SimSun", 10.5f);

            //设置需要打印的内容相对应的画笔和刷子
            this.m_GridPen = new Pen(Color.Black, 1);
            // Must run before any page is drawn, because m_mthPrintPageSub uses these objects
            // without checking them for null.
            this.m_slbBrush = new SolidBrush(Color.Black);
        }

        //打印工具完成工作时，需要释放资源的方法
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Disposes each object without a null check, so calling this before m_mthInitPrintTool
            // throws. Afterwards m_mthInitPrintTool has to run again before the next print.
            this.m_fotTitleFont.Dispose();
            this.m_fotSubTitleFont.Dispose();
            this.m_fotContentFont.Dispose();
            this.m_GridPen.Dispose();
            this.m_slbBrush.Dispose();
        }

        //打印开始前的工作方法
        public void m_mthBeginPrint(object p_objPrintArg)
        {
        }

        //打印方法
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be the PrintPageEventArgs of a PrintPage event; any other object
            // makes the cast throw InvalidCastException. Nothing here sets HasMorePages, so the
            // whole form is laid out as a single page.
            this.m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        //打印结束后的工作方法
        public void m_mthEndPrint(object p_objPrintArg)
        {
        }

        /// <summary>
        /// 打印的内容构建
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // The running Y coordinate starts at 30, taken from enmRectangleInfo.TopY. Every row
            // below is placed relative to it, so inserting or resizing a row shifts everything
            // after it.
            int intPosY = (int)enmRectangleInfo.TopY;        //打印内容开始的Y坐标

            //设置标题的数据和打印起始位置
            string strTitle = "重性精神疾病患者随访服务记录表";//标题内容

            //标题打印
            SizeF sizeSubTiTle = e.Graphics.MeasureString(strTitle, m_fotTitleFont);//标题内容实际占据的空间
            // Offsets the title by a quarter of its measured width from a base of 186. For a title
            // measured 300 units wide this gives 186 - 75 = 111, and the text is drawn at X = 170
            // + 111 = 281.
            int intSubTitlePosX = (int)(186f - sizeSubTiTle.Width / 4f);

            e.Graphics.DrawString(strTitle, m_fotTitleFont, m_slbBrush, 170 + intSubTitlePosX, intPosY);
            // Leaves 50 units under the title, so the name and code line sits at Y = 80.
            intPosY = intPosY + 50;

            //姓名和编号
            SizeF sizeXingMing = e.Graphics.MeasureString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont);//居民内容实际占据的空间
            // The name starts at X = 40, aligned with the left edge of the table frame.
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, 40, intPosY);

            SizeF sizeBianHao = e.Graphics.MeasureString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont);//居民内容实际占据的空间
            // Right-aligns the code 20 units inside the frame's right edge at 787. A code string
            // 120 units wide is drawn at X = 787 - 120 - 20 = 647 and ends at 767.
            e.Graphics.DrawString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont, m_slbBrush, 787 - sizeBianHao.Width - 20, intPosY);

            // After this step intPosY is 100, the top edge of the table frame.
            intPosY = intPosY + 20;

            // Draws the outer frame from (40, 100) to (787, 827). The row heights added below come
            // to 725 units, so the last row spans 800 to 825 and the frame's bottom edge closes
            // it.
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle(40, intPosY, 747, 727));

            //打印表格内的内容
            RectangleF rectContentRectangle = new RectangleF();
            // One layout rectangle is reused for every cell, and each step resets only the
            // properties it changes. A step that does not set Y, Width or Height therefore
            // inherits the previous step's value.
            rectContentRectangle.X = 40;
            rectContentRectangle.Y = intPosY;
            rectContentRectangle.Width = 130;
            rectContentRectangle.Height = 25;
            StringFormat strFormat = new StringFormat();
            // Text is centred both ways inside the rectangle, so every X below is a rectangle's
            // left edge and the text's centre lands at X + Width / 2. With X = 170 and Width =
            // 280, for example, the date template is centred at 310.
            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;
            // Holds the digit for the answer box in rows that choose the value first and draw it
            // once afterwards.
            string strValue = null;


            //随访日期
            rectContentRectangle.X = 40;
            // Label cells span X 40 to 170 (width 130), and the vertical line at 170 separates the
            // label column from the answer area.
            e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            e.Graphics.DrawLine(m_GridPen, 170, intPosY, 170, intPosY + 25);

            rectContentRectangle.X = 170;
            rectContentRectangle.Width = 280;
            // Prints the blank year/month/day template first; the numbers are then drawn over its
            // blanks.
            e.Graphics.DrawString("___________年 ______月 _____日", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            if (m_objMentalIllVisitRecordVo.m_dtrecorddate_dat.ToString() != null)
            {
                // Year, month and day are printed as plain integers without padding, each in a
                // 280-wide rectangle. Their centres fall at 90 + 140 = 230, 330 and 390, over the
                // three blanks of the template.
                DateTime timeTe = m_objMentalIllVisitRecordVo.m_dtrecorddate_dat;
                int iRecordYear = timeTe.Year;
                int iRecordMonth = timeTe.Month;
                int iRecordDay = timeTe.Day;
                rectContentRectangle.X = 90;
                e.Graphics.DrawString(iRecordYear.ToString(), m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                rectContentRectangle.X = 190;
                e.Graphics.DrawString(iRecordMonth.ToString(), m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                rectContentRectangle.X = 250;
                e.Graphics.DrawString(iRecordDay.ToString(), m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            }

            // Closes the date row with a full-width line from 40 to 787. intPosY now marks the top
            // of the next row.
            intPosY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);

            //目前症状

            rectContentRectangle.X = 40;
            rectContentRectangle.Y = intPosY;
            rectContentRectangle.Width = 130;
            // The symptoms row is three 25-unit bands tall. This height of 75 stays in the
            // rectangle through the following single-band rows until the social-function block
            // changes it.
            rectContentRectangle.Height = 75;
            e.Graphics.DrawString("目前症状", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            e.Graphics.DrawLine(m_GridPen, 170, intPosY, 170, intPosY + 75);

            rectContentRectangle.X = 170;
            rectContentRectangle.Width = 617;
            // With a 75-high rectangle and vertical centring, starting 25 above intPosY puts the
            // text's centre at intPosY + 12.5, the middle of the band that begins at intPosY. The
            // next two bands use the same offset.
            rectContentRectangle.Y= intPosY - 25;
            e.Graphics.DrawString("1 幻觉  2  交流困难  3 猜疑   4  喜怒无常  5  行为怪异  6 兴奋多话   7 伤人毁物", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);

            intPosY += 25;
            rectContentRectangle.X = 170;
            rectContentRectangle.Y = intPosY - 25;
            rectContentRectangle.Width = 617;
            e.Graphics.DrawString("8  悲观厌世   9  无故外走   10  自语自笑   11 孤僻懒散  12 其他 _______________"
                , m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            // The symptom code string is read as positional flags: character i equal to '1' marks
            // option i + 1. Indexes up to 11 are read, so a non-null string shorter than 12
            // characters throws IndexOutOfRangeException.
            if (m_objMentalIllVisitRecordVo.m_strjszzdm_chr != null)
            {
                // Index 11 is option 12, the free-text item at the end of the second line. Its
                // text is drawn only when that flag is set and the text is non-null, centred at
                // 410 + 308.5 = 718.5 over the trailing blank.
                if (m_objMentalIllVisitRecordVo.m_strjszzdm_chr[11] == '1')
                {
                    if (m_objMentalIllVisitRecordVo.m_strjszzdmqt_vchr != null)
                    {
                        rectContentRectangle.X = 410;
                        e.Graphics.DrawString(m_objMentalIllVisitRecordVo.m_strjszzdmqt_vchr, m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            }

            // Moves to the third band of the symptoms row, which holds the check boxes.
            intPosY += 25;

            rectContentRectangle.X = 170;
            rectContentRectangle.Y = intPosY - 25;
            rectContentRectangle.Width = 617;
            rectContentRectangle.X = 340;
            // The twelve boxes are centred at 340 + 308.5 = 648.5; each set flag then prints its
            // option number over one of them.
            e.Graphics.DrawString("□/□/□/□/□/□/□/□/□/□/□/□", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            if (m_objMentalIllVisitRecordVo.m_strjszzdm_chr != null)
            {
                // Digit positions step by about 22 units: option 1 at X = 220 centres at 528.5 and
                // option 12 at X = 460 centres at 768.5. These offsets are tuned by hand to the
                // box string and font, so changing either moves the boxes away from the digits.
                if (m_objMentalIllVisitRecordVo.m_strjszzdm_chr[0] == '1')
                {
                    rectContentRectangle.X = 220;
                    e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                }
                if (m_objMentalIllVisitRecordVo.m_strjszzdm_chr[1] == '1')
                {
                    rectContentRectangle.X = 242;
                    e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                }
                if (m_objMentalIllVisitRecordVo.m_strjszzdm_chr[2] == '1')
                {
                    rectContentRectangle.X = 264;
                    e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                }
                if (m_objMentalIllVisitRecordVo.m_strjszzdm_chr[3] == '1')
                {
                    rectContentRectangle.X = 285;
                    e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                }
                if (m_objMentalIllVisitRecordVo.m_strjszzdm_chr[4] == '1')
                {
                    rectContentRectangle.X = 308;
                    e.Graphics.DrawString("5", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                }
                if (m_objMentalIllVisitRecordVo.m_strjszzdm_chr[5] == '1')
                {
                    rectContentRectangle.X = 330;
                    e.Graphics.DrawString("6", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                }
                if (m_objMentalIllVisitRecordVo.m_strjszzdm_chr[6] == '1')
                {
                    rectContentRectangle.X = 350;
                    e.Graphics.DrawString("7", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                }
                if (m_objMentalIllVisitRecordVo.m_strjszzdm_chr[7] == '1')
                {
                    rectContentRectangle.X = 373;
                    e.Graphics.DrawString("8", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                }
                if (m_objMentalIllVisitRecordVo.m_strjszzdm_chr[8] == '1')
                {
                    rectContentRectangle.X = 395;
                    e.Graphics.DrawString("9", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                }
                if (m_objMentalIllVisitRecordVo.m_strjszzdm_chr[9] == '1')
                {
                    rectContentRectangle.X = 416;
                    e.Graphics.DrawString("10", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                }
                if (m_objMentalIllVisitRecordVo.m_strjszzdm_chr[10] == '1')
                {
                    rectContentRectangle.X = 438;
                    e.Graphics.DrawString("11", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                }
                if (m_objMentalIllVisitRecordVo.m_strjszzdm_chr[11] == '1')
                {
                    rectContentRectangle.X = 460;
                    e.Graphics.DrawString("12", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            }

            // Three 25-unit bands have been used, so the symptom block ends 75 below its top,
            // where the full-width line is drawn.
            intPosY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);

            //自知力


            rectContentRectangle.X = 40;
            // Height is still 75, so Y = intPosY - 25 centres this single-band row's text at
            // intPosY + 12.5.
            rectContentRectangle.Y = intPosY - 25;
            rectContentRectangle.Width = 130;
            // This label and the option line are separate strings; the option text centres at 170
            // + 190 = 360.
            e.Graphics.DrawString("自知力", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            e.Graphics.DrawLine(m_GridPen, 170, intPosY, 170, intPosY + 25);

            rectContentRectangle.X = 170;
            rectContentRectangle.Width = 380;
            e.Graphics.DrawString("1  自知力完全    2  自知力不全    3   自知力缺乏", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            // The divider at 740 opens the 47-wide answer-box column from 740 to 787 that every
            // single-choice row uses.
            e.Graphics.DrawLine(m_GridPen, 740, intPosY, 740, intPosY + 25);

            rectContentRectangle.X = 740;
            rectContentRectangle.Width = 47;
            // The box glyph and the chosen digit are drawn into the same rectangle, so the digit
            // prints centred on top of the box.
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);

            // A value of 0 means no answer and leaves the box empty; any value other than 1 to 3
            // also prints nothing.
            if (m_objMentalIllVisitRecordVo.m_intzzlpjjg_int != 0)
            {
                switch (m_objMentalIllVisitRecordVo.m_intzzlpjjg_int)
                {
                    case 1:
                        e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                        break;
                    case 2:
                        e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                        break;
                    case 3:
                        e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            }

            intPosY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);

            //睡眠情况


            rectContentRectangle.X = 40;
            rectContentRectangle.Y = intPosY - 25;
            rectContentRectangle.Width = 130;
            // Same layout as the row above: label column, option text centred at 170 + 122.5 =
            // 292.5, and the digit over the box at 740.
            e.Graphics.DrawString("睡眠情况", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            e.Graphics.DrawLine(m_GridPen, 170, intPosY, 170, intPosY + 25);

            rectContentRectangle.X = 170;
            rectContentRectangle.Width = 245;
            e.Graphics.DrawString("1  良好    2  一般    3   较差", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            e.Graphics.DrawLine(m_GridPen, 740, intPosY, 740, intPosY + 25);

            rectContentRectangle.X = 740;
            rectContentRectangle.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);

            // 0 or any value other than 1, 2 or 3 leaves the sleep box empty.
            if (m_objMentalIllVisitRecordVo.m_intsmqk_int != 0)
            {
                switch (m_objMentalIllVisitRecordVo.m_intsmqk_int)
                {
                    case 1:
                        e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                        break;
                    case 2:
                        e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                        break;
                    case 3:
                        e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            }


            intPosY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);

            //饮食情况

            rectContentRectangle.X = 40;
            rectContentRectangle.Y = intPosY - 25;
            rectContentRectangle.Width = 130;
            // Same column layout as the sleep row.
            e.Graphics.DrawString("饮食情况", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            e.Graphics.DrawLine(m_GridPen, 170, intPosY, 170, intPosY + 25);

            rectContentRectangle.X = 170;
            rectContentRectangle.Width = 245;
            e.Graphics.DrawString("1  良好    2  一般    3   较差", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            e.Graphics.DrawLine(m_GridPen, 740, intPosY, 740, intPosY + 25);

            rectContentRectangle.X = 740;
            rectContentRectangle.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);

            // As in the sleep row, only 1, 2 or 3 are printed and 0 leaves the box empty.
            if (m_objMentalIllVisitRecordVo.m_intysqk_int != 0)
            {
                switch (m_objMentalIllVisitRecordVo.m_intysqk_int)
                {
                    case 1:
                        e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                        break;
                    case 2:
                        e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                        break;
                    case 3:
                        e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            }

            intPosY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);

            //社会功能情况

            rectContentRectangle.X = 40;
            rectContentRectangle.Y = intPosY;
            rectContentRectangle.Width = 130;
            // The social-function label spans five 25-unit sub-rows, so its cell is 125 high and
            // its line-broken label is centred vertically at intPosY + 62.5.
            rectContentRectangle.Height = 125;
            e.Graphics.DrawString("社会\n\n功能\n\n情况", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            // The divider at 170 runs the full 125 units of the block.
            e.Graphics.DrawLine(m_GridPen, 170, intPosY, 170, intPosY + 125);

            rectContentRectangle.X = 170;
            rectContentRectangle.Width = 100;
            // With Height 125, shifting Y up by 50 centres each sub-row's text at intPosY + 12.5,
            // and every sub-row below repeats this offset.
            rectContentRectangle.Y = intPosY - 50;
            e.Graphics.DrawString("个人生活料理", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            // Each sub-row has its own column split: sub-labels from 170 to 340, options from 340
            // to 740, and the answer box from 740 to 787.
            e.Graphics.DrawLine(m_GridPen, 340, intPosY, 340, intPosY + 25);

            rectContentRectangle.X = 340;
            rectContentRectangle.Width = 200;
            // Options are centred at 340 + 100 = 440.
            e.Graphics.DrawString("1 良好   2 一般   3 较差", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            e.Graphics.DrawLine(m_GridPen, 740, intPosY, 740, intPosY + 25);

            rectContentRectangle.X = 740;
            rectContentRectangle.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);

            // Same 0-means-empty rule; only 1 to 3 are printed.
            if (m_objMentalIllVisitRecordVo.m_intgrshll_int != 0)
            {
                switch (m_objMentalIllVisitRecordVo.m_intgrshll_int)
                {
                    case 1:
                        e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                        break;
                    case 2:
                        e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                        break;
                    case 3:
                        e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            }

            intPosY += 25;
            // Sub-row separators start at 170 rather than 40, so the merged label cell on the left
            // stays uninterrupted.
            e.Graphics.DrawLine(m_GridPen, 170, intPosY, 787, intPosY);

            rectContentRectangle.X = 170;
            rectContentRectangle.Width = 80;
            rectContentRectangle.Y = intPosY - 50;
            // Sub-label widths differ between sub-rows. Here the 80-wide rectangle centres the
            // text at 210, inside the 170 to 340 column.
            e.Graphics.DrawString("家务劳动", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            e.Graphics.DrawLine(m_GridPen, 340, intPosY, 340, intPosY + 25);

            rectContentRectangle.X = 340;
            rectContentRectangle.Width = 200;
            e.Graphics.DrawString("1 良好   2 一般   3 较差", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            e.Graphics.DrawLine(m_GridPen, 740, intPosY, 740, intPosY + 25);

            rectContentRectangle.X = 740;
            rectContentRectangle.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);

            if (m_objMentalIllVisitRecordVo.m_intjwld_int != 0)
            {
                switch (m_objMentalIllVisitRecordVo.m_intjwld_int)
                {
                    case 1:
                        e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                        break;
                    case 2:
                        e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                        break;
                    case 3:
                        e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            }


            intPosY += 25;
            e.Graphics.DrawLine(m_GridPen, 170, intPosY, 787, intPosY);


            rectContentRectangle.X = 170;
            rectContentRectangle.Width = 120;
            rectContentRectangle.Y = intPosY - 50;
            // This sub-label is 120 wide, centred at 230.
            e.Graphics.DrawString("生产劳动及工作", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            e.Graphics.DrawLine(m_GridPen, 340, intPosY, 340, intPosY + 25);

            rectContentRectangle.X = 340;
            rectContentRectangle.Width = 310;
            // The option text here is 310 wide, centred at 495, because this item has a fourth
            // choice.
            e.Graphics.DrawString("1 良好   2 一般   3 较差   9 此项不适用", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            e.Graphics.DrawLine(m_GridPen, 740, intPosY, 740, intPosY + 25);

            rectContentRectangle.X = 740;
            rectContentRectangle.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);

            // This item also accepts 9, so the switch has an extra case; any other non-zero value
            // prints nothing.
            if (m_objMentalIllVisitRecordVo.m_intscldjgz_int != 0)
            {
                switch (m_objMentalIllVisitRecordVo.m_intscldjgz_int)
                {
                    case 1:
                        e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                        break;
                    case 2:
                        e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                        break;
                    case 3:
                        e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                        break;
                    case 9:
                        e.Graphics.DrawString("9", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            }

            intPosY += 25;
            e.Graphics.DrawLine(m_GridPen, 170, intPosY, 787, intPosY);


            rectContentRectangle.X = 170;
            rectContentRectangle.Width = 80;
            rectContentRectangle.Y = intPosY - 50;
            // Again an 80-wide sub-label, centred at 210.
            e.Graphics.DrawString("学习能力", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            e.Graphics.DrawLine(m_GridPen, 340, intPosY, 340, intPosY + 25);

            rectContentRectangle.X = 340;
            rectContentRectangle.Width = 200;
            e.Graphics.DrawString("1 良好   2 一般   3 较差", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            e.Graphics.DrawLine(m_GridPen, 740, intPosY, 740, intPosY + 25);

            rectContentRectangle.X = 740;
            rectContentRectangle.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);

            if (m_objMentalIllVisitRecordVo.m_intxxnl_int != 0)
            {
                switch (m_objMentalIllVisitRecordVo.m_intxxnl_int)
                {
                    case 1:
                        e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                        break;
                    case 2:
                        e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                        break;
                    case 3:
                        e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            }

            intPosY += 25;
            e.Graphics.DrawLine(m_GridPen, 170, intPosY, 787, intPosY);


            rectContentRectangle.X = 170;
            rectContentRectangle.Width = 105;
            rectContentRectangle.Y = intPosY - 50;
            // A 105-wide sub-label, centred at 222.5.
            e.Graphics.DrawString("社会人际交往", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            e.Graphics.DrawLine(m_GridPen, 340, intPosY, 340, intPosY + 25);

            rectContentRectangle.X = 340;
            rectContentRectangle.Width = 200;
            e.Graphics.DrawString("1 良好   2 一般   3 较差", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            e.Graphics.DrawLine(m_GridPen, 740, intPosY, 740, intPosY + 25);

            rectContentRectangle.X = 740;
            rectContentRectangle.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);

            if (m_objMentalIllVisitRecordVo.m_intshrjjw_int != 0)
            {
                switch (m_objMentalIllVisitRecordVo.m_intshrjjw_int)
                {
                    case 1:
                        e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                        break;
                    case 2:
                        e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                        break;
                    case 3:
                        e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            }

            intPosY += 25;
            // Five 25-unit sub-rows bring intPosY to the bottom of the 125-high block, where a
            // full-width line closes it.
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);

            //患者对家庭社会的影响


            rectContentRectangle.X = 40;
            rectContentRectangle.Y = intPosY;
            rectContentRectangle.Width = 130;
            // The impact row is two bands in a 50-high cell, and the label's newline splits it
            // over two lines.
            rectContentRectangle.Height = 50;
            e.Graphics.DrawString("患者对家庭\n社会的影响", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            e.Graphics.DrawLine(m_GridPen, 170, intPosY, 170, intPosY + 50);

            rectContentRectangle.X = 170;
            rectContentRectangle.Width = 617;
            // With Height 50, Y = intPosY - 8 centres the text at intPosY + 17, a little below the
            // band's middle. The second line uses the same offset from the next band.
            rectContentRectangle.Y = intPosY - 8;
            e.Graphics.DrawString("1  轻度滋事 __________ 次       2  肇事 __________ 次     3 肇祸 __________ 次"
                , m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            // Flags 0 to 2 of this code string gate the three count texts on the first line, each
            // drawn only when its own text is non-null. The next block reads up to index 5, so the
            // string needs at least six characters.
            if (m_objMentalIllVisitRecordVo.m_strfbdshjtyx_chr != null)
            {
                if (m_objMentalIllVisitRecordVo.m_strfbdshjtyx_chr[0] == '1')
                {
                    if (m_objMentalIllVisitRecordVo.m_strqdzscs_vchr != null)
                    {
                        // The counts are centred at 10 + 308.5 = 318.5, 528.5 and 698.5, over the
                        // three blanks of the first template line.
                        rectContentRectangle.X = 10;
                        e.Graphics.DrawString(m_objMentalIllVisitRecordVo.m_strqdzscs_vchr, m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                    }
                }

                if (m_objMentalIllVisitRecordVo.m_strfbdshjtyx_chr[1] == '1')
                {
                    if (m_objMentalIllVisitRecordVo.m_strzscs_vchr != null)
                    {
                        rectContentRectangle.X = 220;
                        e.Graphics.DrawString(m_objMentalIllVisitRecordVo.m_strzscs_vchr, m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                    }
                }

                if (m_objMentalIllVisitRecordVo.m_strfbdshjtyx_chr[2] == '1')
                {
                    if (m_objMentalIllVisitRecordVo.m_strzhcs_vhcr != null)
                    {
                        rectContentRectangle.X = 390;
                        e.Graphics.DrawString(m_objMentalIllVisitRecordVo.m_strzhcs_vhcr, m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            }



            intPosY += 25;
            rectContentRectangle.X = 170;
            rectContentRectangle.Y = intPosY - 8;
            // The second template line is 497 wide, centred at 170 + 248.5 = 418.5. The counts
            // below reuse this width, so X = 40 centres at 288.5 and X = 270 at 518.5.
            rectContentRectangle.Width = 497;
            e.Graphics.DrawString("4  自伤 __________ 次       5   自杀未遂 _________ 次     6 无"
                , m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            if (m_objMentalIllVisitRecordVo.m_strfbdshjtyx_chr != null)
            {
                if (m_objMentalIllVisitRecordVo.m_strfbdshjtyx_chr[3] == '1')
                {
                    if (m_objMentalIllVisitRecordVo.m_strzshcs_vchr != null)
                    {
                        rectContentRectangle.X = 40;
                        e.Graphics.DrawString(m_objMentalIllVisitRecordVo.m_strzshcs_vchr, m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                    }
                }

                if (m_objMentalIllVisitRecordVo.m_strfbdshjtyx_chr[4] == '1')
                {
                    if (m_objMentalIllVisitRecordVo.m_strzswscs_vchr != null)
                    {
                        rectContentRectangle.X = 270;
                        e.Graphics.DrawString(m_objMentalIllVisitRecordVo.m_strzswscs_vchr, m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                    }
                }

                // Flag 5 is the last option on this line and gets a tick instead of a count,
                // centred at 378 + 248.5 = 626.5.
                if (m_objMentalIllVisitRecordVo.m_strfbdshjtyx_chr[5] == '1')
                {
                    rectContentRectangle.X = 378;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            }

            intPosY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);

            //实验室检查

            rectContentRectangle.X = 40;
            rectContentRectangle.Y = intPosY;
            rectContentRectangle.Width = 130;
            rectContentRectangle.Height = 50;
            // The lab label sits in a single 50-high cell.
            e.Graphics.DrawString("实验室检查", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            e.Graphics.DrawLine(m_GridPen, 170, intPosY, 170, intPosY + 50);

            rectContentRectangle.X = 170;
            rectContentRectangle.Width = 617;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            if (m_objMentalIllVisitRecordVo.m_strsysjc_vchr != null)
            {
                // The lab text is centred in a 617 by 50 rectangle, so DrawString wraps a long
                // entry onto several lines inside the cell.
                e.Graphics.DrawString(m_objMentalIllVisitRecordVo.m_strsysjc_vchr, m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            }

            // Clears the shared digit before the adherence row, so a value outside 1 to 3 prints
            // an empty box.
            strValue = string.Empty;

            // The lab row is 50 units tall, twice the usual band.
            intPosY += 50;
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);

            //服药依从性

            rectContentRectangle.X = 40;
            // From here on the rectangle keeps Height 50, so Y = intPosY - 8 centres each
            // single-band row's text at intPosY + 17.
            rectContentRectangle.Y = intPosY - 8;
            rectContentRectangle.Width = 130;
            e.Graphics.DrawString("服药依从性", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            e.Graphics.DrawLine(m_GridPen, 170, intPosY, 170, intPosY + 25);

            rectContentRectangle.X = 170;
            rectContentRectangle.Width = 252;
            e.Graphics.DrawString("1  规律    2  间断    3  不服药", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            e.Graphics.DrawLine(m_GridPen, 740, intPosY, 740, intPosY + 25);

            rectContentRectangle.X = 740;
            rectContentRectangle.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);

            if (m_objMentalIllVisitRecordVo.m_inthzfyycx_int != 0)
            {
                switch (m_objMentalIllVisitRecordVo.m_inthzfyycx_int)
                {
                    case 1:
                        strValue = "1";
                        break;
                    case 2:
                        strValue = "2";
                        break;
                    case 3:
                        strValue = "3";
                        break;
                    default:
                        break;
                }
            }
            else
            {
                strValue = "";
            }
            // The digit is drawn once after the switch, not inside each case.
            e.Graphics.DrawString(strValue, m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            intPosY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);

            //药物不良反应


            rectContentRectangle.X = 40;
            rectContentRectangle.Y = intPosY - 8;
            rectContentRectangle.Width = 130;
            // Label and option text follow the single-band pattern; the options centre at 170 +
            // 180 = 350.
            e.Graphics.DrawString("药物不良反应", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            e.Graphics.DrawLine(m_GridPen, 170, intPosY, 170, intPosY + 25);

            rectContentRectangle.X = 170;
            rectContentRectangle.Width = 360;
            e.Graphics.DrawString("1   无     2  有 ____________________________", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);

            // The reaction text is printed only for answer 2 with non-null text, centred at 290 +
            // 180 = 470 over the blank after option 2.
            if (m_objMentalIllVisitRecordVo.m_intywblfy_int != 0)
            {
                if (m_objMentalIllVisitRecordVo.m_intywblfy_int == 2)
                {
                    if (m_objMentalIllVisitRecordVo.m_strywblfyy_cvhr != null)
                    {
                        rectContentRectangle.X = 290;
                        e.Graphics.DrawString(m_objMentalIllVisitRecordVo.m_strywblfyy_cvhr, m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            }


            // The box column's divider is drawn only after the reaction text, since the rectangle
            // had to be moved for that text first.
            e.Graphics.DrawLine(m_GridPen, 740, intPosY, 740, intPosY + 25);

            rectContentRectangle.X = 740;
            rectContentRectangle.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);

            if (m_objMentalIllVisitRecordVo.m_intywblfy_int != 0)
            {
                switch (m_objMentalIllVisitRecordVo.m_intywblfy_int)
                {
                    case 1:
                        strValue = "1";
                        break;
                    case 2:
                        strValue = "2";
                        break;
                    default:
                        break;
                }
            }
            else
            {
                strValue = "";
            }
            e.Graphics.DrawString(strValue, m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            // Resets the shared digit so the next row starts from an empty value.
            strValue = string.Empty;
            intPosY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);

            //治疗效果
            rectContentRectangle.X = 40;
            rectContentRectangle.Y = intPosY - 8;
            rectContentRectangle.Width = 130;
            // Options are centred at 170 + 160 = 330.
            e.Graphics.DrawString("治疗效果", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            e.Graphics.DrawLine(m_GridPen, 170, intPosY, 170, intPosY + 25);

            rectContentRectangle.X = 170;
            rectContentRectangle.Width = 320;
            e.Graphics.DrawString("1  痊愈    2  好转   3  无变化   4  加重", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            e.Graphics.DrawLine(m_GridPen, 740, intPosY, 740, intPosY + 25);

            rectContentRectangle.X = 740;
            rectContentRectangle.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);

            // Uses separate ifs instead of a switch, with the same effect: 1 to 4 print their
            // digit, and 0 or any other value leaves the box empty.
            if (m_objMentalIllVisitRecordVo.m_intzlxg_int != 0)
            {
                if (m_objMentalIllVisitRecordVo.m_intzlxg_int == 1)
                {
                    strValue = "1";
                }
                if (m_objMentalIllVisitRecordVo.m_intzlxg_int == 2)
                {
                    strValue = "2";
                }
                if (m_objMentalIllVisitRecordVo.m_intzlxg_int == 3)
                {
                    strValue = "3";
                }
                if (m_objMentalIllVisitRecordVo.m_intzlxg_int == 4)
                {
                    strValue = "4";
                }
            }
            else
            {
                strValue = "";
            }
            e.Graphics.DrawString(strValue, m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            strValue = string.Empty;
            intPosY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);

            //此次随访分类
            rectContentRectangle.X = 40;
            rectContentRectangle.Y = intPosY - 8;
            rectContentRectangle.Width = 130;
            // Options are centred at 170 + 130 = 300.
            e.Graphics.DrawString("此次随访分类", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            e.Graphics.DrawLine(m_GridPen, 170, intPosY, 170, intPosY + 25);

            rectContentRectangle.X = 170;
            rectContentRectangle.Width = 260;
            e.Graphics.DrawString("1  稳定   2  基本稳定   3 不稳定", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            e.Graphics.DrawLine(m_GridPen, 740, intPosY, 740, intPosY + 25);

            rectContentRectangle.X = 740;
            rectContentRectangle.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);

            // Only 1 to 3 are printed; strValue was cleared after the previous row, so other
            // values leave the box empty.
            if (m_objMentalIllVisitRecordVo.m_intccsffl_int != 0)
            {
                if (m_objMentalIllVisitRecordVo.m_intccsffl_int == 1)
                {
                    strValue = "1";
                }
                if (m_objMentalIllVisitRecordVo.m_intccsffl_int == 2)
                {
                    strValue = "2";
                }
                if (m_objMentalIllVisitRecordVo.m_intccsffl_int == 3)
                {
                    strValue = "3";
                }
            }
            else
            {
                strValue = "";
            }
            e.Graphics.DrawString(strValue, m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            strValue = string.Empty;

            intPosY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);

            //是否转诊
            rectContentRectangle.X = 40;
            rectContentRectangle.Y = intPosY;
            rectContentRectangle.Width = 130;
            // The referral row is three bands in a 75-high cell. With Y = intPosY - 20, each
            // line's text centres at intPosY + 17.5.
            rectContentRectangle.Height = 75;
            e.Graphics.DrawString("是否转诊", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            e.Graphics.DrawLine(m_GridPen, 170, intPosY, 170, intPosY + 75);

            rectContentRectangle.X = 170;
            rectContentRectangle.Width = 118;
            rectContentRectangle.Y = intPosY - 20;
            // The two choices sit on the first band, centred at 170 + 59 = 229.
            e.Graphics.DrawString("1  否   2  是", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);


            // The answer box sits on the first band, and this row draws no divider at 740.
            rectContentRectangle.X = 740;
            rectContentRectangle.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);

            // Only 1 and 2 are printed; strValue was cleared after the previous row, so any other
            // value leaves the box empty.
            if (m_objMentalIllVisitRecordVo.m_intzzbz_int != 0)
            {
                switch (m_objMentalIllVisitRecordVo.m_intzzbz_int)
                {
                    case 1:
                        strValue = "1";
                        break;
                    case 2:
                        strValue = "2";
                        break;
                    default:
                        break;
                }
            }
            else
            {
                strValue = "";
            }
            e.Graphics.DrawString(strValue, m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);

            intPosY += 25;

            rectContentRectangle.X = 170;
            rectContentRectangle.Y = intPosY - 20;
            rectContentRectangle.Width = 617;
            // X is overwritten straight away, so the reason prompt centres at -8 + 308.5 = 300.5
            // inside the answer area.
            rectContentRectangle.X = -8;
            e.Graphics.DrawString("原因：__________________________", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);

            // Reason text appears only when the referral answer is 2 and the text is non-null. It
            // is centred at 90 + 308.5 = 398.5, over the blank after the prompt.
            if (m_objMentalIllVisitRecordVo.m_intzzbz_int != 0)
            {
                if (m_objMentalIllVisitRecordVo.m_intzzbz_int == 2)
                {
                    if (m_objMentalIllVisitRecordVo.m_strzzyy_vchr != null)
                    {
                        rectContentRectangle.X = 90;
                        e.Graphics.DrawString(m_objMentalIllVisitRecordVo.m_strzzyy_vchr, m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            }

            intPosY += 25;
            rectContentRectangle.X = 170;
            rectContentRectangle.Y = intPosY - 20;
            rectContentRectangle.Width = 617;
            // The institution prompt centres at 10 + 308.5 = 318.5.
            rectContentRectangle.X = 10;
            e.Graphics.DrawString("机构及科室：__________________________", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            if (m_objMentalIllVisitRecordVo.m_intzzbz_int != 0)
            {
                // As with the reason, this text is printed only for answer 2. It is centred at 140
                // + 308.5 = 448.5.
                if (m_objMentalIllVisitRecordVo.m_intzzbz_int == 2)
                {
                    if (m_objMentalIllVisitRecordVo.m_strzzjgjks_vchr != null)
                    {
                        rectContentRectangle.X = 140;
                        e.Graphics.DrawString(m_objMentalIllVisitRecordVo.m_strzzjgjks_vchr, m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            }

            intPosY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);

            //用药情况          
            rectContentRectangle.X = 40;
            rectContentRectangle.Y = intPosY;
            rectContentRectangle.Width = 130;
            // Three medication rows, one band each, share this 75-high label cell.
            rectContentRectangle.Height = 75;
            e.Graphics.DrawString("用药情况", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            e.Graphics.DrawLine(m_GridPen, 170, intPosY, 170, intPosY + 75);
            //药物1
            rectContentRectangle.X = 170;
            rectContentRectangle.Width = 240;
            rectContentRectangle.Y = intPosY - 20;
            // The drug label is drawn at X = 85 with width 240, centring at 205 in the 170 to 410
            // name column. The name itself, at X = 190, centres at 310.
            rectContentRectangle.X = 85;
            e.Graphics.DrawString("药物1：", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            // Row n reads list index n - 1 only when the list holds more than n - 1 entries. A
            // null or short list, or a null name, leaves just the label.
            if (m_ListRecord != null && m_ListRecord.Count > 0)
            {
                if (m_ListRecord[0].m_strdrugname_vchr != null)
                {
                    rectContentRectangle.X = 190;
                    e.Graphics.DrawString(m_ListRecord[0].m_strdrugname_vchr, m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            }

            // Dividers at 410 and 640 split each medication row into name, frequency and dose
            // cells.
            e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + 25);

            rectContentRectangle.X = 410;
            rectContentRectangle.Width = 230;
            // The frequency text at X = 440 centres at 440 + 115 = 555, in the gap of the prompt
            // inside the 410 to 640 column.
            e.Graphics.DrawString("用法：每日(月)           次", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            e.Graphics.DrawLine(m_GridPen, 640, intPosY, 640, intPosY + 25);

            if (m_ListRecord != null && m_ListRecord.Count > 0)
            {
                if (m_ListRecord[0].m_strdrupfrequency_vchr != null)
                {
                    rectContentRectangle.X = 440;
                    e.Graphics.DrawString(m_ListRecord[0].m_strdrupfrequency_vchr, m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            }

            rectContentRectangle.X = 640;
            rectContentRectangle.Width = 147;
            // X is overwritten to 600, so the dose label centres at 600 + 73.5 = 673.5.
            rectContentRectangle.X = 600;
            e.Graphics.DrawString("每次剂量", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);

            if (m_ListRecord != null && m_ListRecord.Count > 0)
            {
                if (m_ListRecord[0].m_strdrugdoseones_vchr != null)
                {
                    rectContentRectangle.X = 680;
                    // Dose and unit are joined with three spaces. C# concatenation turns a null
                    // unit into an empty string, so only a null dose suppresses the text, which
                    // centres at 680 + 73.5 = 753.5.
                    e.Graphics.DrawString(m_ListRecord[0].m_strdrugdoseones_vchr + "   " + m_ListRecord[0].m_strdrupdoseunit_vchr, m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            }

            intPosY += 25;
            // The line starts at 170 so the merged medication label cell stays undivided.
            e.Graphics.DrawLine(m_GridPen, 170, intPosY, 787, intPosY);

            //药物2
            rectContentRectangle.X = 170;
            rectContentRectangle.Width = 240;
            rectContentRectangle.Y = intPosY - 20;
            rectContentRectangle.X = 85;
            e.Graphics.DrawString("药物2：", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            // Same layout as the first drug, reading index 1 instead of 0.
            if (m_ListRecord != null && m_ListRecord.Count > 1)
            {
                if (m_ListRecord[1].m_strdrugname_vchr != null)
                {
                    rectContentRectangle.X = 190;
                    e.Graphics.DrawString(m_ListRecord[1].m_strdrugname_vchr, m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            }

            e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + 25);

            rectContentRectangle.X = 410;
            rectContentRectangle.Width = 230;
            e.Graphics.DrawString("用法：每日(月)           次", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);

            if (m_ListRecord != null && m_ListRecord.Count > 1)
            {
                if (m_ListRecord[1].m_strdrupfrequency_vchr != null)
                {
                    rectContentRectangle.X = 440;
                    e.Graphics.DrawString(m_ListRecord[1].m_strdrupfrequency_vchr, m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            }

            // Here the 640 divider comes after the frequency text; the drawn result is the same as
            // in the first row.
            e.Graphics.DrawLine(m_GridPen, 640, intPosY, 640, intPosY + 25);

            rectContentRectangle.X = 640;
            rectContentRectangle.Width = 147;
            rectContentRectangle.X = 600;
            e.Graphics.DrawString("每次剂量      ", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            if (m_ListRecord != null && m_ListRecord.Count > 1)
            {
                if (m_ListRecord[1].m_strdrugdoseones_vchr != null)
                {
                    rectContentRectangle.X = 680;
                    e.Graphics.DrawString(m_ListRecord[1].m_strdrugdoseones_vchr + "   " + m_ListRecord[1].m_strdrupdoseunit_vchr, m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            }

            intPosY += 25;
            e.Graphics.DrawLine(m_GridPen, 170, intPosY, 787, intPosY);
            //药物3
            rectContentRectangle.X = 170;
            rectContentRectangle.Width = 240;
            rectContentRectangle.Y = intPosY - 20;
            rectContentRectangle.X = 85;
            e.Graphics.DrawString("药物3：", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            // The third and last medication row reads index 2; list entries after it are never
            // printed.
            if (m_ListRecord != null && m_ListRecord.Count > 2)
            {
                if (m_ListRecord[2].m_strdrugname_vchr != null)
                {
                    rectContentRectangle.X = 190;
                    e.Graphics.DrawString(m_ListRecord[2].m_strdrugname_vchr, m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            }

            e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + 25);

            rectContentRectangle.X = 410;
            rectContentRectangle.Width = 230;
            e.Graphics.DrawString("用法：每日(月)           次", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);

            if (m_ListRecord != null && m_ListRecord.Count > 2)
            {
                if (m_ListRecord[2].m_strdrupfrequency_vchr != null)
                {
                    rectContentRectangle.X = 440;
                    e.Graphics.DrawString(m_ListRecord[2].m_strdrupfrequency_vchr, m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            }

            e.Graphics.DrawLine(m_GridPen, 640, intPosY, 640, intPosY + 25);

            rectContentRectangle.X = 640;
            rectContentRectangle.Width = 147;
            rectContentRectangle.X = 600;
            e.Graphics.DrawString("每次剂量      ", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);

            if (m_ListRecord != null && m_ListRecord.Count > 2)
            {
                if (m_ListRecord[2].m_strdrugdoseones_vchr != null)
                {
                    rectContentRectangle.X = 680;
                    e.Graphics.DrawString(m_ListRecord[2].m_strdrugdoseones_vchr + "   " + m_ListRecord[2].m_strdrupdoseunit_vchr, m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            }

            intPosY += 25;
            // A full-width line closes the three medication rows.
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);

            //康复措施
            rectContentRectangle.X = 40;
            rectContentRectangle.Y = intPosY;
            rectContentRectangle.Width = 130;
            rectContentRectangle.Height = 50;
            // The rehabilitation label sits in a 50-high cell spanning two bands.
            e.Graphics.DrawString("康复措施", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            e.Graphics.DrawLine(m_GridPen, 170, intPosY, 170, intPosY + 50);

            rectContentRectangle.X = 170;
            rectContentRectangle.Width = 617;
            rectContentRectangle.Y = intPosY - 8;
            e.Graphics.DrawString("1  生活劳动能力   2  职业训练   3  学习能力   4  社会交恶   5  其他 ___________"
                , m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            // Rehabilitation flags are read by position; index 4 is option 5. Its free text is
            // centred at 420 + 308.5 = 728.5, over the blank at the end of the line.
            if (m_objMentalIllVisitRecordVo.m_strjskfcs_chr != null)
            {
                if (m_objMentalIllVisitRecordVo.m_strjskfcs_chr[4] == '1')
                {
                    if (m_objMentalIllVisitRecordVo.m_strjskfcsqt_vchr != null)
                    {
                        rectContentRectangle.X = 420;
                        e.Graphics.DrawString(m_objMentalIllVisitRecordVo.m_strjskfcsqt_vchr, m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            }

            intPosY += 25;
            rectContentRectangle.X = 170;
            rectContentRectangle.Y = intPosY - 8;
            rectContentRectangle.Width = 617;
            rectContentRectangle.X = 440;
            // Only three boxes are printed for five options, centred at 440 + 308.5 = 748.5.
            e.Graphics.DrawString("□/□/□", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);

            if (m_objMentalIllVisitRecordVo.m_strjskfcs_chr != null)
            {
                // iTjskfcs numbers the next box to fill, starting at 1, so at most three of the
                // five flags are shown and any later ones are dropped. Box n sits at X = 396 +
                // 22n, that is 418, 440 and 462. For example, flags "10101" print 1, 3 and 5 in
                // those three places; the loop reads indexes 0 to 4, so the string needs at least
                // five characters.
                int iTjskfcs = 1;
                for (int i = 0; i < 5; i++)
                {
                    if (m_objMentalIllVisitRecordVo.m_strjskfcs_chr[i] == '1')
                    {
                        if (iTjskfcs <= 3)
                        {
                            rectContentRectangle.X = 396 + iTjskfcs * 20 + iTjskfcs * 2;
                            e.Graphics.DrawString((i + 1).ToString(), m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                            iTjskfcs = iTjskfcs + 1;
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            }


            intPosY += 25;
            // The last full-width divider; the row below is closed by the frame's bottom edge.
            e.Graphics.DrawLine(m_GridPen, 40, intPosY, 787, intPosY);

            //下次随访记录


            rectContentRectangle.X = 40;
            rectContentRectangle.Width = 130;
            // Still 50 high, so this row's text centres at intPosY + 17.
            rectContentRectangle.Y = intPosY- 8;
            e.Graphics.DrawString("下次随访记录", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            e.Graphics.DrawLine(m_GridPen, 170, intPosY, 170, intPosY + 25);

            rectContentRectangle.X = 170;
            rectContentRectangle.Width = 270;
            e.Graphics.DrawString("___________年 ______月 _____日", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            // DateTime.MinValue marks a missing next date and leaves only the blank template.
            // Otherwise year, month and day centre at 90 + 135 = 225, 325 and 385 in 270-wide
            // rectangles.
            if (m_objMentalIllVisitRecordVo.m_dtnextdate_dat != DateTime.MinValue)
            {
                DateTime timeTe = m_objMentalIllVisitRecordVo.m_dtnextdate_dat;
                int iRecordYear = timeTe.Year;
                int iRecordMonth = timeTe.Month;
                int iRecordDay = timeTe.Day;
                rectContentRectangle.X = 90;
                e.Graphics.DrawString(iRecordYear.ToString(), m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                rectContentRectangle.X = 190;
                e.Graphics.DrawString(iRecordMonth.ToString(), m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
                rectContentRectangle.X = 250;
                e.Graphics.DrawString(iRecordDay.ToString(), m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            }

            // The dividers at 440 and 590 split the rest of this row into the signature label cell
            // and the name cell.
            e.Graphics.DrawLine(m_GridPen, 440, intPosY, 440, intPosY + 25);

            rectContentRectangle.X = 440;
            rectContentRectangle.Width = 150;
            e.Graphics.DrawString("随访医生签名", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            e.Graphics.DrawLine(m_GridPen, 590, intPosY, 590, intPosY + 25);
            rectContentRectangle.X = 590;
            rectContentRectangle.Width = 197;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            // The doctor name is centred in the 590 to 787 cell, and nothing is drawn there when
            // it is null.
            if (m_objMentalIllVisitRecordVo.m_strdoctorname != null)
            {
                e.Graphics.DrawString(m_objMentalIllVisitRecordVo.m_strdoctorname, m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rectContentRectangle, strFormat);
            }
        }

        /// <summary>
        /// 存储需要逐行打印的一些信息   长度在150内的
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            //打印文本类
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintLineTool;

            //打印页面的实际数据
            private string m_strTitle;          //内容的标题
            /// <summary>
            /// Title X, content X and content width all come from the object array given to
            /// m_ObjPrintLineInfo, and they stay 0 until it is set.
            /// </summary>
            private int m_intTitlePosX;         //题目在Textbox中的位置
            private int m_intContentPosX;       //内容在Textbox中开始打印的位置
            private int m_intContentWidth;      //内容打印的开口度

            /// <summary>
            /// Set back to true by m_mthReset, so the title is drawn again on the first call of
            /// each new pass.
            /// </summary>
            private bool m_blnIsFirstPrint = true;//是否为第一次打印
            /// <summary>
            /// Only the value 1 moves the content below the title; any other value prints the first
            /// content line on the same Y as the title.
            /// </summary>
            private int m_intContentAtNextLine = 1;//内容是否另起一行


            public clsPrintContent()
            {
                // The text holder always uses black 10.5-point SimSun, whatever font is passed to
                // m_mthPrintNextLine.
                m_objPrintLineTool = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }
            /// <summary>
            /// Emits one step of this block per call and advances p_intPosY by 25 for each line
            /// used. Example with the flag at 1 and content that fits one line: the first call
            /// draws the title at Y, moves to Y + 25, prints the line there, ends at Y + 50 and
            /// clears m_blnHaveMoreLine.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnIsFirstPrint)
                {
                    // A bold 10.5-point font used for the title only.
                    Font fntSubTitle = new Font("SimSun", 10.5f, (FontStyle.Bold));
                    p_objGrp.DrawString(this.m_strTitle, fntSubTitle, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;

                    // With the flag at 1, content starts one band below the title.
                    if (m_intContentAtNextLine == 1)
                        p_intPosY = p_intPosY + 25;

                    //页面中本来有另起一行的操作，如果内容少于一行也算上，将造成换行多余现象，所以将判断语句加到里边
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY = p_intPosY + 25;
                }

                // Prints at most one content line per call, starting at m_intContentPosX and
                // limited to m_intContentWidth.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 25;
                }

                // m_blnHaveMoreLine is inherited from the base class and tells the caller whether
                // this block needs another call.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                    m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Returns the block to its start: m_blnHaveMoreLine becomes true, the title prints
            /// again, and the text holder restarts from its first line.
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
                    // The getter returns the inherited m_objPrintLineInfo as it stands.
                    return m_objPrintLineInfo;
                }

                set
                {
                    // A null value is ignored and leaves the earlier settings in place.
                    if (value != null)
                    {
                        // Expects an object[] with at least six items: [0] content text, [1]
                        // title, [2] title X, [3] content X, [4] content width, [5] next-line
                        // flag. Items 2 to 5 go through ToString and int.Parse, so a non-numeric
                        // item throws FormatException, and a value that is not an object[] makes
                        // the cast throw.
                        object[] objValue = (object[])value;
                        this.m_strTitle = objValue[1].ToString();
                        this.m_intTitlePosX = int.Parse(objValue[2].ToString());
                        this.m_intContentPosX = int.Parse(objValue[3].ToString());
                        this.m_intContentWidth = int.Parse(objValue[4].ToString());
                        this.m_intContentAtNextLine = int.Parse(objValue[5].ToString());
                        // The content text is loaded last, after the layout values have been
                        // stored.
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(objValue[0].ToString(), "");
                    }
                }
            }
        }

        /// <summary>
        /// 记录每个单元格的绘制信息，放到一个RectangleF中去
        /// </summary>
        /// <remarks>
        /// 可以直接根据这边的设置来确定矩形。
        /// </remarks>
        public enum enmRectangleInfo
        {
            /// <summary>
            /// Within this file only TopY is read, as the start of the running Y on the page; the
            /// table code writes the matching numbers 40, 787, 747 and 25 as literals.
            /// </summary>
            TopY = 30,                              //边框起始的Y坐标(横轴)
            BottomY = 1090,                         //边框终止的Y坐标(横轴)

            LeftX = 40,                             //边框起始的X轴坐标(纵轴)
            RightX = 787,                           //边框终止的X轴坐标(纵轴)

            /// <summary>
            /// Every table row height above is a multiple of this 25-unit step: 25, 50, 75 or 125.
            /// </summary>
            RowStep = 25,                           //每个单元格绘制时的行距，也就是Y轴坐标的变化量

            /// <summary>
            /// Width = 787 - 40 = 747 and Height = 1090 - 30 = 1010, in line with the neighbouring
            /// members.
            /// </summary>
            Width = 747,                            //表格的宽度===》默认RightX - LeftX
            Height = 1010,                          //表格的高度===》默认BottomY-TopY
        }
    }
}
