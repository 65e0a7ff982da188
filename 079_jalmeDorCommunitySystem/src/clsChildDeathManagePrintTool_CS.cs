/*
 * Draws a one-page child death report card with GDI+ while a print job runs, filling in labels,
 * underlines, checkbox digits and date grids from an inhabitant record and a child death record.
 * Callers go through the infPrintTool members in order. m_mthInitPrintTool creates the fonts, pen
 * and brush. m_mthSetPrintInfo stores both records, and m_mthInitPrintContent builds a print
 * context for the free-text inference notes. Each m_mthPrintPage call then draws the left column,
 * the right column with its footer legend, and the wrapped notes. After each page the text context
 * and the shared Y position are rewound, so repeated print runs draw the same card.
 */
using System;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Control;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// Print tool for the child death report card. The drawing resources, both records and the text
    /// context are instance state shared by the page-drawing methods, so one instance prints one
    /// record at a time.
    /// </summary>
    public class clsChildDeathManagePrintTool_CS : infPrintTool
    {
        /// <summary>
        /// Layout constants in page units, cast to int wherever they are used. RightX equals LeftX
        /// plus Width (40 + 747 = 787), the right edge of the outer frame. RowStep is the 25-unit
        /// spacing that most form rows advance by.
        /// </summary>
        public enum enmRectangleInfo
        {
            LeftX = 40,
            RightX = 787,
            Width = 747,
            Height = 1010,
            TopY = 30,
            BottomY = 1090,
            RowStep = 25,
        }

        /// <summary>
        /// The fonts, pen and brush are all created in m_mthInitPrintTool and released in
        /// m_mthDisposePrintTools. Every drawing method reads them directly, so initialisation must
        /// come before any page is drawn.
        /// </summary>
        Font m_fotTitleFont;
        Font m_fotSubTitleFont;
        Font m_fotContentFont;
        /// <summary>
        /// Smaller 9-point font, used only for the cause-code legend at the foot of the card.
        /// </summary>
        Font m_fotAddRemark;
        /// <summary>
        /// One-unit black pen for every frame, grid and underline on the card.
        /// </summary>
        Pen m_GridPen;
        SolidBrush m_slbBrush;

        /// <summary>
        /// Starting Y for the wrapped inference notes: TopY 30 plus 25 rows of 25 gives 655.
        /// m_mthPrintNextLine advances it by reference, and m_mthPrintPageSub sets it back to 655
        /// after each page so a reprint starts at the same height.
        /// </summary>
        int m_intYPos = (int)enmRectangleInfo.TopY + 25 * 25;
        int m_intPages = 1;

        /// <summary>
        /// 居民档案对象
        /// </summary>
        jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        /// <summary>
        /// 打印内容
        /// </summary>
        jalmeDor.CommunitySystemVO.clsChildDeathManage_VO m_objCurrentRecordContent;

        /// <summary>
        /// Created by m_mthSetPrintValue. Its item list holds the single clsPrintContent below, and
        /// m_mthPrintPageSub drives it one line at a time and rewinds it.
        /// </summary>
        clsPrintContext m_objPrintContext;

        /// <summary>
        /// One-element array. Element 0 carries the inference notes and is the only item registered
        /// in m_objPrintContext.
        /// </summary>
        clsPrintContent[] m_objPrintContentArr;

        #region infPrintTool接口实现

        /// <summary>
        /// 初始化打印工具
        /// </summary>
        /// <param name="p_objArg">参数，第一个是窗体句柄</param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // SimSun throughout: 15 pt bold for the main heading, 12 pt bold for subheadings, 10.5
            // pt for body text and 9 pt for the legend.
            m_fotTitleFont = new Font("SimSun", 15f, FontStyle.Bold);
            m_fotSubTitleFont = new System.Drawing.Font("SimSun", 12f, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);
            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
            m_fotAddRemark = new System.Drawing.Font("SimSun", 9f);
        }

        /// <summary>
        /// 设置打印数据
        /// </summary>
        /// <param name="p_objCurrentPatient">所要打印的居民记录</param>
        /// <param name="p_objCurrentRecordContent">所要打印的打印内容</param>
        public void m_mthSetPrintInfo(jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        { }

        /// <summary>
        /// 设置打印数据
        /// </summary>
        /// <param name="p_objCurrentPatient">所要打印的居民记录</param>
        /// <param name="p_objCurrentRecordContent">所要打印的打印内容</param>
        public void m_mthSetPrintInfo(jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objCurrentPatient,
                                    jalmeDor.CommunitySystemVO.clsChildDeathManage_VO p_objChildDeathManageVO)
        {
            // Only references are stored here and nothing is drawn yet. Both records must be set
            // before m_mthInitPrintContent runs, because m_mthSetPrintValue reads
            // m_objCurrentRecordContent without checking it for null.
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objCurrentRecordContent = p_objChildDeathManageVO;          
        }

        /// <summary>
        /// 设置要打印的内容
        /// </summary>
        /// <param name="p_objContent">要打印的内容</param>
        public void m_mthSetPrintContent(object p_objContent)
        {
        }

        /// <summary>
        /// 进行打印初始化工作
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Only the inhabitant is checked. When it is null the message box is shown and the
            // method returns, leaving m_objPrintContext as it was, so the page callback depends on
            // an earlier successful call.
            if (m_objCurrentInhabitantVO == null)
            {
                MessageBox.Show("居民尚未初始化。", "提示", MessageBoxButtons.OK);
                return;
            }
            // Rebuilds the text context from the current record. Calling this again after
            // m_mthSetPrintInfo picks up a new record's notes.
            m_mthSetPrintValue();
        }

        /// <summary>
        /// 取得当前的打印信息
        /// </summary>
        /// <returns></returns>
        public object m_objGetPrintInfo()
        {
            // Returns null whatever state the tool is in.
            return null;
        }

        /// <summary>
        /// 释放所用内存
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Disposes the six objects created in m_mthInitPrintTool. Each field is dereferenced
            // directly, so this must follow initialisation and must not run while a page is still
            // drawing.
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
            m_fotAddRemark.Dispose();
        }

        /// <summary>
        /// 准备打印
        /// </summary>
        public void m_mthBeginPrint(object p_objPrintArg)
        { }

        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument is cast to PrintPageEventArgs, so the caller must pass the event
            // arguments of a PrintDocument page event; any other type throws InvalidCastException.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        public void m_mthEndPrint(object p_objPrintArg)
        { }

        #endregion

        /// <summary>
        /// 打印当页内容
        /// </summary>
        /// <param name="e">当前页的打印参数</param>
        private void m_mthPrintPageSub(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Drawing order: left column, then right column and footer, then the wrapped notes.
            // The two column methods use their own local Y values, starting at 30 and 80, so they
            // do not move m_intYPos; only the notes loop below moves it.
            m_mthPrintPageSub1(e);
            m_mthPrintPageSub2(e);
            // Each pass prints one wrapped line and advances m_intYPos by 25. The loop ends when
            // the content item reports that no line is left. HasMorePages is never set on e, so
            // everything, however long, is drawn on this one page.
            while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotContentFont);
            }
            // Rewinding the text and resetting Y lets the next PrintPage call, for example a
            // preview followed by a real print, draw the identical card from the top.
            m_objPrintContext.m_mthReset();
            m_intPages = 1;
            m_intYPos = (int)enmRectangleInfo.TopY + 25 * 25;
        }

        /// <summary>
        /// Draws the heading, the district blank, the outer frame and the left-column fields, from
        /// the serial number down to the age at death. Y starts at 30 and grows row by row. Most
        /// rows add RowStep and place text 15 below the row start, with underlines 30 below it.
        /// </summary>
        private void m_mthPrintPageSub1(System.Drawing.Printing.PrintPageEventArgs e)
        {
            int intContentPosY = 30;
            //打印表头
            SizeF SizeHeader = e.Graphics.MeasureString("广州市儿童死亡报告卡", m_fotTitleFont);
            // Centres the heading. 373 is about half of the 747 frame width, and adding LeftX 40
            // places the midpoint near 413. A heading measured at 200 wide gives intPosX 273 and
            // is drawn from x 313 to 513.
            int intPosX = (int)(373 - (SizeHeader.Width / 2));

            e.Graphics.DrawString("广州市儿童死亡报告卡", m_fotTitleFont, m_slbBrush, (int)enmRectangleInfo.LeftX + intPosX, intContentPosY);
            // Y moves from 30 to 80: the district underline sits at 105 and its label at 88,
            // beside the end of the line.
            intContentPosY += 50;
            e.Graphics.DrawLine(m_GridPen, 40, intContentPosY + 25, 240, intContentPosY + 25);
            e.Graphics.DrawString("区县", m_fotSubTitleFont, m_slbBrush, 245, intContentPosY + 8);

            // The frame top lands at 115 (80 + 35). It is 635 tall, ending at 750, and spans from
            // LeftX across Width. m_mthPrintPageSub2 also reaches 115 for its first row, so the
            // two columns start level.
            intContentPosY += 35;
            int intRectangleHeight = 635;
            e.Graphics.DrawRectangle(m_GridPen, new System.Drawing.Rectangle((int)enmRectangleInfo.LeftX, intContentPosY, (int)enmRectangleInfo.Width, intRectangleHeight));
            // One rectangle is reused for every text cell below. Only X, Y and Width change from
            // cell to cell; Height stays 25.
            RectangleF objRectangle;
            objRectangle = new RectangleF();
            objRectangle.X = (float)enmRectangleInfo.LeftX;
            objRectangle.Y = intContentPosY;
            objRectangle.Width = 140;
            objRectangle.Height = 25;

            // Near/near alignment puts each string's top-left corner at the rectangle's X and Y,
            // which is what all the hand-placed coordinates assume.
            StringFormat drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Near;
            drawFormat.LineAlignment = StringAlignment.Near;

            //编号
            objRectangle.X = 190;
            objRectangle.Y = intContentPosY + 15;
            objRectangle.Width = 340;
            // The serial number is taken from the inhabitant record, not from the death record.
            e.Graphics.DrawString("编  号   " + this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotContentFont, m_slbBrush, objRectangle, drawFormat);

            // Next row starts at 140; its text sits at 155 and its underlines at 170.
            intContentPosY += (int)enmRectangleInfo.RowStep;
            //统计对象
            objRectangle.X = 45;
            objRectangle.Y = intContentPosY + 15;
            objRectangle.Width = 140;
            e.Graphics.DrawString("统计对象", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            //区（县）
            objRectangle.X = 115;
            objRectangle.Width = 200;
            // County and town are drawn at the start of their underlines (107–185 and 270–360),
            // each followed by its printed unit label.
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strTJDXCounty_vchr, m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            e.Graphics.DrawLine(m_GridPen, 107, intContentPosY + 30, 185, intContentPosY + 30);
            objRectangle.X = 190;
            e.Graphics.DrawString("区(县级市)", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            //街（镇）
            objRectangle.X = 275; objRectangle.Width = 200;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strTJDXTown_vchr, m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            e.Graphics.DrawLine(m_GridPen, 270, intContentPosY + 30, 360, intContentPosY + 30);
            objRectangle.X = 365;
            e.Graphics.DrawString("街(镇)", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);

            intContentPosY += (int)enmRectangleInfo.RowStep;
            //广州户口
            objRectangle.X = 45;
            objRectangle.Y = intContentPosY + 15;
            objRectangle.Width = 140;
            e.Graphics.DrawString("广州户口", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            // The household flag decides which of the next two rows receives the household
            // address. "1" fills this row with county, town and village, and "0" fills the
            // following row. Any other value leaves both rows blank, while their underlines and
            // labels still print.
            if (m_objCurrentRecordContent.m_strISGZHK_CHR == "1")
            {
                //区（县）
                objRectangle.X = 115;
                objRectangle.Width = 200;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strHKCounty_vchr, m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                //街（镇）
                objRectangle.X = 235;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strHKTown_vchr, m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                //村（居委会）
                objRectangle.X = 345;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strHKVillage_vchr, m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            // These underlines and unit labels print whatever the flag is, so the blank form is
            // complete even without data.
            e.Graphics.DrawLine(m_GridPen, 107, intContentPosY + 30, 170, intContentPosY + 30);
            objRectangle.X = 170;
            e.Graphics.DrawString("(县级市)", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            e.Graphics.DrawLine(m_GridPen, 230, intContentPosY + 30, 295, intContentPosY + 30);
            objRectangle.X = 295;
            e.Graphics.DrawString("街(镇)", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            e.Graphics.DrawLine(m_GridPen, 340, intContentPosY + 30, 405, intContentPosY + 30);

            intContentPosY += (int)enmRectangleInfo.RowStep;
            //非广州户口
            objRectangle.X = 45;
            objRectangle.Y = intContentPosY + 15;
            objRectangle.Width = 140;
            e.Graphics.DrawString("非广州户口", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            // This row reuses m_strHKCounty_vchr and m_strHKTown_vchr, printed here under the
            // province and city blanks. The year and month print only when m_dtmGZDate_dat is not
            // DateTime.MinValue, the value used to mark an unset date.
            if (m_objCurrentRecordContent.m_strISGZHK_CHR == "0")
            {
                //省
                objRectangle.X = 120;
                objRectangle.Width = 200;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strHKCounty_vchr, m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                //市
                objRectangle.X = 180;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strHKTown_vchr, m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                if (m_objCurrentRecordContent.m_dtmGZDate_dat != DateTime.MinValue)
                {
                    //广州时间（年）
                    objRectangle.X = 320;
                    objRectangle.Width = 100;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_dtmGZDate_dat.Year.ToString(), m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                    //月
                    objRectangle.X = 373;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_dtmGZDate_dat.Month.ToString(), m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                }
            }
            // Four underlines, with the province, city, year and month labels placed at their
            // right ends. 320–350 takes the year and 365–395 takes the month.
            e.Graphics.DrawLine(m_GridPen, 120, intContentPosY + 30, 165, intContentPosY + 30);
            objRectangle.X = 165;
            e.Graphics.DrawString("省", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            e.Graphics.DrawLine(m_GridPen, 183, intContentPosY + 30, 228, intContentPosY + 30);
            objRectangle.X = 228;
            e.Graphics.DrawString("市，广州时间", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            e.Graphics.DrawLine(m_GridPen, 320, intContentPosY + 30, 350, intContentPosY + 30);
            objRectangle.X = 350;
            e.Graphics.DrawString("年", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            e.Graphics.DrawLine(m_GridPen, 365, intContentPosY + 30, 395, intContentPosY + 30);
            objRectangle.X = 393;
            e.Graphics.DrawString("月", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);

            intContentPosY += (int)enmRectangleInfo.RowStep;
            //父亲姓名
            objRectangle.X = 45;
            objRectangle.Y = intContentPosY + 15;
            objRectangle.Width = 140;
            // Parent names come from the death record and are written a little inside their
            // underlines (110–200 and 275–390).
            e.Graphics.DrawString("父亲姓名", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            objRectangle.X = 130;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strFatherName, m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            e.Graphics.DrawLine(m_GridPen, 110, intContentPosY + 30, 200, intContentPosY + 30);
            //母亲姓名
            objRectangle.X = 210;
            e.Graphics.DrawString("母亲姓名", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            objRectangle.X = 290;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strMotherName, m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            e.Graphics.DrawLine(m_GridPen, 275, intContentPosY + 30, 390, intContentPosY + 30);

            intContentPosY += (int)enmRectangleInfo.RowStep;
            //患儿姓名
            objRectangle.X = 45;
            objRectangle.Y = intContentPosY + 15;
            objRectangle.Width = 140;
            e.Graphics.DrawString("患儿姓名", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            objRectangle.X = 130;
            // The child's name comes from the inhabitant record.
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            e.Graphics.DrawLine(m_GridPen, 110, intContentPosY + 30, 200, intContentPosY + 30);

            intContentPosY += (int)enmRectangleInfo.RowStep;
            //常住户籍
            objRectangle.X = 55;
            objRectangle.Y = intContentPosY + 15;
            objRectangle.Width = 340;
            // The three residence options span two rows; the answer box sits at the end of the
            // second row.
            e.Graphics.DrawString("(1)常住人口广州户籍   (2)常住人口非广州户籍", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            intContentPosY += (int)enmRectangleInfo.RowStep;
            //流动人口
            objRectangle.X = 55;
            objRectangle.Y = intContentPosY + 15;
            objRectangle.Width = 140;
            e.Graphics.DrawString("(3)流动人口", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            // Left-column checkbox pattern: the box glyph is drawn at x 390 and the chosen
            // option's digit at 394, one unit higher, so it sits inside the box. A value that
            // matches none of the listed strings leaves the box empty.
            objRectangle.X = 390; objRectangle.Width = 40;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            // Exact string match on the member type. For example, "流动人口" puts 3 in the box.
            if (m_objCurrentInhabitantVO.m_strMEMBERTYPE_VCHR == "常住人口广州户籍")
            {
                objRectangle.X = 394;
                objRectangle.Y -= 1;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentInhabitantVO.m_strMEMBERTYPE_VCHR == "常住人口非广州户籍")
            {
                objRectangle.X = 394;
                objRectangle.Y -= 1;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentInhabitantVO.m_strMEMBERTYPE_VCHR == "流动人口")
            {
                objRectangle.X = 394;
                objRectangle.Y -= 1;
                e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }

            intContentPosY += (int)enmRectangleInfo.RowStep;
            //性别
            objRectangle.X = 45;
            objRectangle.Y = intContentPosY + 15;
            objRectangle.Width = 160;
            // Sex options are printed inline, and the answer box sits on the same row at x 390.
            e.Graphics.DrawString("性别：1.男  2.女", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            objRectangle.X = 390; objRectangle.Width = 40;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            // Sex is compared with the two strings exactly. Anything else, including null, leaves
            // the box empty.
            if (m_objCurrentInhabitantVO.m_strSEX_VCHR == "男")
            {
                objRectangle.X = 394;
                objRectangle.Y -= 1;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentInhabitantVO.m_strSEX_VCHR == "女")
            {
                objRectangle.X = 394;
                objRectangle.Y -= 1;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }

            intContentPosY += (int)enmRectangleInfo.RowStep;
            //出生日期
            objRectangle.X = 45;
            objRectangle.Y = intContentPosY + 15;
            objRectangle.Width = 140;
            e.Graphics.DrawString("出生日期", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            intContentPosY += (int)enmRectangleInfo.RowStep;
            // Date grid: a 200×50 box from x 140. The verticals at 207 and 273 split its top row
            // into three labelled parts of about 67 each. The row below is split again at 175, 240
            // and 307, giving two cells per part, one per digit.
            int intRectWidth=200;
            e.Graphics.DrawRectangle(m_GridPen, new System.Drawing.Rectangle(140, intContentPosY, intRectWidth, 50));
            //分隔线
            e.Graphics.DrawLine(m_GridPen, 207, intContentPosY, 207, intContentPosY + (int)enmRectangleInfo.RowStep + (int)enmRectangleInfo.RowStep);
            e.Graphics.DrawLine(m_GridPen, 273, intContentPosY, 273, intContentPosY + (int)enmRectangleInfo.RowStep + (int)enmRectangleInfo.RowStep);
            objRectangle.X = 165;
            objRectangle.Y = intContentPosY + 7;
            objRectangle.Width = 50;
            e.Graphics.DrawString("年", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            objRectangle.X = 232;
            e.Graphics.DrawString("月", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            objRectangle.X = 298;
            e.Graphics.DrawString("日", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);

            // Y moves to the digit row. The horizontal line separates it from the year/month/day
            // labels.
            intContentPosY += (int)enmRectangleInfo.RowStep;
            //画格子
            e.Graphics.DrawLine(m_GridPen, 140, intContentPosY, 140 + intRectWidth, intContentPosY);
            //分隔线
            e.Graphics.DrawLine(m_GridPen, 175, intContentPosY, 175, intContentPosY + (int)enmRectangleInfo.RowStep);
            e.Graphics.DrawLine(m_GridPen, 240, intContentPosY, 240, intContentPosY + (int)enmRectangleInfo.RowStep);
            e.Graphics.DrawLine(m_GridPen, 307, intContentPosY, 307, intContentPosY + (int)enmRectangleInfo.RowStep);

            // The "yy", "MM" and "dd" formats each give two digits, one per cell. A year ending in
            // 07 with month 3 and day 15 fills the cells with 0,7 / 0,3 / 1,5 at x 153, 185, 220,
            // 252, 285 and 317.
            string strOutcome = m_objCurrentInhabitantVO.m_dtmBIRTHDATE_DAT.ToString("yy");
            if (strOutcome.Length == 2)
            {
                objRectangle.Y = intContentPosY + 5;
                //年的十位数
                objRectangle.X = 153;
                e.Graphics.DrawString(strOutcome[0].ToString(), m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                //年的个位数
                objRectangle.X = 185;
                e.Graphics.DrawString(strOutcome[1].ToString(), m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                //月的十位数
                strOutcome = m_objCurrentInhabitantVO.m_dtmBIRTHDATE_DAT.ToString("MM");
                objRectangle.X = 220;
                e.Graphics.DrawString(strOutcome[0].ToString(), m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                //月的个位数
                objRectangle.X = 252;
                e.Graphics.DrawString(strOutcome[1].ToString(), m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                //日的十位数
                strOutcome =m_objCurrentInhabitantVO.m_dtmBIRTHDATE_DAT.ToString("dd");
                objRectangle.X = 285;
                e.Graphics.DrawString(strOutcome[0].ToString(), m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                //日的个位数
                objRectangle.X = 317;
                e.Graphics.DrawString(strOutcome[1].ToString(), m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }

            // The weight row follows the grid's two rows. From here on, text sits 10 below the row
            // start and underlines 25 below, tighter than the rows above.
            intContentPosY += (int)enmRectangleInfo.RowStep;
            //出生体重
            objRectangle.X = 45;
            objRectangle.Y = intContentPosY + 10;
            objRectangle.Width = 140;
            e.Graphics.DrawString("出生体重", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);

            e.Graphics.DrawLine(m_GridPen, 110, intContentPosY + 25, 200, intContentPosY + 25);
            //克
            objRectangle.X = 205;
            objRectangle.Width = 200;
            e.Graphics.DrawString("克(1)测量 (2)估计", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            objRectangle.X = 390; objRectangle.Width = 40;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            // The weight prints only together with a method flag. "1" (measured) or "2"
            // (estimated) writes m_fltBirthWeight at x 140 on the blank and puts the flag digit in
            // the box. Any other flag leaves both the weight and the box empty.
            if (m_objCurrentRecordContent.m_strBirthweight_chr == "1")
            {
                //克
                objRectangle.X = 140;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_fltBirthWeight.ToString(), m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                //克后面的1
                objRectangle.X = 394;
                objRectangle.Y -= 1;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strBirthweight_chr == "2")
            {
                //克
                objRectangle.X = 140;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_fltBirthWeight.ToString(), m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                //克后面的2
                objRectangle.X = 394;
                objRectangle.Y -= 1;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }

            intContentPosY += (int)enmRectangleInfo.RowStep;
            //孕周
            objRectangle.X = 45;
            objRectangle.Y = intContentPosY + 10;
            objRectangle.Width = 100;
            e.Graphics.DrawString("孕周", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            // The gestational-weeks underline runs from 80 to 200, and the value is drawn at 125,
            // near its middle.
            e.Graphics.DrawLine(m_GridPen, 80, intContentPosY + 25, 200, intContentPosY + 25);
            //周
            objRectangle.X = 205;
            objRectangle.Width = 40;
            e.Graphics.DrawString("周", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            // Zero is treated as not recorded and leaves the blank empty. Any other value prints
            // as it is.
            if (m_objCurrentRecordContent.m_intPregnancyWeek != 0)
            {
                objRectangle.X = 125;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_intPregnancyWeek.ToString(), m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            //出生地点
            intContentPosY += (int)enmRectangleInfo.RowStep;
            objRectangle.X = 45;
            objRectangle.Y = intContentPosY + 10;
            objRectangle.Width = 140;
            e.Graphics.DrawString("出生地点:", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            //(1)省（市）医院
            intContentPosY += (int)enmRectangleInfo.RowStep;
            objRectangle.X = 72;
            objRectangle.Y = intContentPosY + 10;
            objRectangle.Width = 140;
            e.Graphics.DrawString("(1)省(市)医院", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            
            intContentPosY +=(int)enmRectangleInfo.RowStep;
            objRectangle.X = 72;
            objRectangle.Y = intContentPosY + 10;
            objRectangle.Width = 140;
            e.Graphics.DrawString("(2)区县医院", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            intContentPosY += (int)enmRectangleInfo.RowStep;
            objRectangle.X = 72;
            objRectangle.Y = intContentPosY + 10;
            objRectangle.Width = 160;
            e.Graphics.DrawString("(3)街道(乡镇)卫生院", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            intContentPosY += (int)enmRectangleInfo.RowStep;
            objRectangle.X = 72;
            objRectangle.Y = intContentPosY + 10;
            objRectangle.Width = 150;
            e.Graphics.DrawString("(4)村(诊所)卫生室", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            intContentPosY += (int)enmRectangleInfo.RowStep;
            objRectangle.X = 72;
            objRectangle.Y = intContentPosY + 10;
            objRectangle.Width = 100;
            e.Graphics.DrawString("(5)途中", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            intContentPosY += (int)enmRectangleInfo.RowStep;
            objRectangle.X = 72;
            objRectangle.Y = intContentPosY + 10;
            objRectangle.Width = 100;
            e.Graphics.DrawString("(6)家中", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            objRectangle.X = 390;
            objRectangle.Width = 40;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            // Maps the stored birthplace text to an option number. Options 2 and 3 each accept two
            // spellings; the rest need an exact match, so text that differs in any character
            // leaves the box blank.
            if (m_objCurrentRecordContent.m_strBirthplace == "省(市)医院")
            {
                objRectangle.X = 394;
                objRectangle.Y -= 1;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strBirthplace == "县(区)医院" || m_objCurrentRecordContent.m_strBirthplace == "区县医院")
            {
                objRectangle.X = 394;
                objRectangle.Y -= 1;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strBirthplace == "街道(乡镇)卫生院" || m_objCurrentRecordContent.m_strBirthplace == "乡(街道)卫生院")
            {
                objRectangle.X = 394;
                objRectangle.Y -= 1;
                e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strBirthplace == "村(诊所)卫生院")
            {
                objRectangle.X = 394;
                objRectangle.Y -= 1;
                e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strBirthplace == "途中")
            {
                objRectangle.X = 394;
                objRectangle.Y -= 1;
                e.Graphics.DrawString("5", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strBirthplace == "家中")
            {
                objRectangle.X = 394;
                objRectangle.Y -= 1;
                e.Graphics.DrawString("6", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }

            intContentPosY += (int)enmRectangleInfo.RowStep;
            //死亡日期
            objRectangle.X = 45;
            objRectangle.Y = intContentPosY + 10;
            objRectangle.Width = 140;
            e.Graphics.DrawString("死亡日期", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            intContentPosY += (int)enmRectangleInfo.RowStep;
            // Same grid as the birth date. 140 + 67 = 207 and 140 + 33 + 33 + 67 = 273 are the
            // same dividers written as sums, and the label X values 140 + 25, + 92 and + 158 equal
            // 165, 232 and 298.
            e.Graphics.DrawRectangle(m_GridPen, new System.Drawing.Rectangle(140, intContentPosY, intRectWidth, 50));
            //分隔线
            e.Graphics.DrawLine(m_GridPen, 140 + 67, intContentPosY, 140 + 67, intContentPosY + (int)enmRectangleInfo.RowStep + (int)enmRectangleInfo.RowStep);
            e.Graphics.DrawLine(m_GridPen, 140 + 33 + 33 + 67, intContentPosY, 140 + 33 + 33 + 67, intContentPosY + (int)enmRectangleInfo.RowStep + (int)enmRectangleInfo.RowStep);
            objRectangle.X = 140 + 25;
            objRectangle.Y = intContentPosY + 7;
            objRectangle.Width = 50;
            e.Graphics.DrawString("年", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            objRectangle.X = 140 + 92;
            e.Graphics.DrawString("月", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            objRectangle.X = 140 + 158;
            e.Graphics.DrawString("日", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);

            intContentPosY += (int)enmRectangleInfo.RowStep;
            //画格子
            e.Graphics.DrawLine(m_GridPen, 140, intContentPosY, 140 + intRectWidth, intContentPosY);
            //分隔线
            e.Graphics.DrawLine(m_GridPen, 175, intContentPosY, 175, intContentPosY + (int)enmRectangleInfo.RowStep);
            e.Graphics.DrawLine(m_GridPen, 240, intContentPosY, 240, intContentPosY + (int)enmRectangleInfo.RowStep);
            e.Graphics.DrawLine(m_GridPen, 307, intContentPosY, 307, intContentPosY + (int)enmRectangleInfo.RowStep);
            // Fills the death-date grid from m_dtmDeathDate with the same digit placement as the
            // birth date.
            strOutcome = m_objCurrentRecordContent.m_dtmDeathDate.ToString("yy");
            if (strOutcome.Length == 2)
            {
                objRectangle.Y = intContentPosY + 5;
                //年的十位数
                objRectangle.X = 153;
                e.Graphics.DrawString(strOutcome[0].ToString(), m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                //年的个位数
                objRectangle.X = 185;
                e.Graphics.DrawString(strOutcome[1].ToString(), m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                //月的十位数
                strOutcome = m_objCurrentRecordContent.m_dtmDeathDate.ToString("MM");
                objRectangle.X = 220;
                e.Graphics.DrawString(strOutcome[0].ToString(), m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                //月的个位数
                objRectangle.X = 252;
                e.Graphics.DrawString(strOutcome[1].ToString(), m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                //日的十位数
                strOutcome = m_objCurrentRecordContent.m_dtmDeathDate.ToString("dd");
                objRectangle.X = 285;
                e.Graphics.DrawString(strOutcome[0].ToString(), m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                //日的个位数
                objRectangle.X = 317;
                e.Graphics.DrawString(strOutcome[1].ToString(), m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }

            // Last left-column row. The age is printed as stored text, without formatting or a
            // unit.
            intContentPosY += (int)enmRectangleInfo.RowStep;
            //死亡年龄
            objRectangle.X = 45;
            objRectangle.Y = intContentPosY + 10;
            objRectangle.Width = 140;
            e.Graphics.DrawString("死亡年龄", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            objRectangle.X = 115;
            objRectangle.Width = 160;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strAgeAtDeath_vchr, m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
        }

        /// <summary>
        /// Draws the right column from x 420 (diagnosis down to the inference notes), then the
        /// form-filler row across the page, then the cause-code legend. Its local Y starts at 80
        /// and adds 35 to reach 115, the same first row as the left column. Most option lists end
        /// with a box at x 762 and the digit at 766.
        /// </summary>
        private void m_mthPrintPageSub2(System.Drawing.Printing.PrintPageEventArgs e)
        {
            //死亡诊断
            int intContentPosY = 80;
            RectangleF objRectangle;
            objRectangle = new RectangleF();
            objRectangle.X = (float)enmRectangleInfo.LeftX;
            objRectangle.Y = intContentPosY;
            objRectangle.Width = 140;
            objRectangle.Height = 25;

            StringFormat drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Near;
            drawFormat.LineAlignment = StringAlignment.Near;
            intContentPosY += 35;
            objRectangle.X = 420;
            objRectangle.Y = intContentPosY + 15;
            objRectangle.Width = 140;
            e.Graphics.DrawString("死亡诊断", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            // The diagnosis underline runs from 480 to 767, inside the frame's right edge at 787.
            // The diagnosis text starts at 490.
            e.Graphics.DrawLine(m_GridPen, 480, intContentPosY + 30, 767, intContentPosY + 30);
            objRectangle.X = 490;objRectangle.Width = 450;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strDeathDiagnose, m_fotContentFont, m_slbBrush, objRectangle, drawFormat);

            //死因分类
            intContentPosY += (int)enmRectangleInfo.RowStep;
            objRectangle.X = 420;
            objRectangle.Y = intContentPosY + 15;
            objRectangle.Width = 140;
            e.Graphics.DrawString("死因分类", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            // Two boxes for the two-digit cause code: the tens digit goes at 750 and the units
            // digit at 766. Each name writes the code listed in the legend at the foot of the
            // page. For example, "肺炎" writes 1 and 0 for code 10, and "新生儿破伤风" writes 2 and 0 for
            // 20.
            objRectangle.X = 747; objRectangle.Width = 60;
            e.Graphics.DrawString("□□", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            #region 插入项目代码
            // Tested top to bottom, and the first match wins. Most branches need the exact name.
            // The "其他"/"其它" pairs accept either form, and code 05 uses Contains so longer names
            // such as one ending in "寄生虫病" still match. Because Contains is called on the field
            // itself, it must be non-null whenever none of codes 01–04 match.
            if (m_objCurrentRecordContent.m_strdiereasontype == "痢疾")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("0", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strdiereasontype == "败血症")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("0", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strdiereasontype == "麻疹")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("0", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strdiereasontype == "结核")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("0", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strdiereasontype.Contains("其它传染病和寄生虫") || m_objCurrentRecordContent.m_strdiereasontype.Contains("其他传染病和寄生虫"))
            {
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("0", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("5", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strdiereasontype == "白血病")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("0", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("6", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strdiereasontype == "其它肿瘤" || m_objCurrentRecordContent.m_strdiereasontype == "其他肿瘤")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("0", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("7", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strdiereasontype == "脑膜炎")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("0", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("8", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strdiereasontype == "其他神经系统疾病" || m_objCurrentRecordContent.m_strdiereasontype == "其它神经系统疾病")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("0", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("9", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strdiereasontype == "肺炎")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("0", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strdiereasontype == "其他呼吸系统疾病" || m_objCurrentRecordContent.m_strdiereasontype == "其它呼吸系统疾病")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strdiereasontype == "腹泻")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strdiereasontype == "其他消化系统疾病" || m_objCurrentRecordContent.m_strdiereasontype == "其它消化系统疾病")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strdiereasontype == "先天性心脏病")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strdiereasontype == "神经管畸形")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("5", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strdiereasontype == "先天愚型")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("6", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strdiereasontype == "其他先天异常" || m_objCurrentRecordContent.m_strdiereasontype == "其它先天异常")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("7", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strdiereasontype == "早产或低出生体重")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("8", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strdiereasontype == "出生窒息")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("9", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strdiereasontype == "新生儿破伤风")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("0", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strdiereasontype == "新生儿硬肿症")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strdiereasontype == "颅内出血")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strdiereasontype == "其他新生儿病" || m_objCurrentRecordContent.m_strdiereasontype == "其它新生儿病")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strdiereasontype == "溺水")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strdiereasontype == "交通意外")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("5", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strdiereasontype == "意外窒息")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("6", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strdiereasontype == "意外中毒")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("7", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strdiereasontype == "意外跌落")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("8", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strdiereasontype == "其他意外" || m_objCurrentRecordContent.m_strdiereasontype == "其它意外")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("9", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strdiereasontype == "内分泌、营养及代谢疾病")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("0", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strdiereasontype == "血液及造血器官疾病")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strdiereasontype == "循环系统疾病")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strdiereasontype == "泌尿系统疾病")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strdiereasontype == "其他" || m_objCurrentRecordContent.m_strdiereasontype == "其它")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strdiereasontype == "诊断不明")
            {
                // 诊断不明 gives 35, the last code in the list. A name matching no branch leaves both
                // boxes empty.
                objRectangle.Y -= 1;
                objRectangle.X = 750;
                e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.X = 766;
                e.Graphics.DrawString("5", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            #endregion
            //死亡地点
            intContentPosY += (int)enmRectangleInfo.RowStep;
            objRectangle.X = 420;
            objRectangle.Y = intContentPosY + 15;
            objRectangle.Width = 240;
            // The death-place options span two rows, and the box sits at 762 on the second row.
            e.Graphics.DrawString("死亡地点：(1)医院      (2)途中", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            intContentPosY += (int)enmRectangleInfo.RowStep;
            objRectangle.X = 420+75;
            objRectangle.Y = intContentPosY + 15;
            objRectangle.Width = 100;
            e.Graphics.DrawString("(3)家中", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            objRectangle.X = 747 + 15; objRectangle.Width = 40;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            // "医院" and "途中" need exact matches. The third option uses Contains("家"), so any text
            // with that character, such as "家中", gives 3. The field must be non-null when the
            // first two tests fail.
            if (m_objCurrentRecordContent.m_strDeathplace == "医院")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 747 + 19;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strDeathplace == "途中")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 747 + 19;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strDeathplace.Contains("家"))
            {
                objRectangle.Y -= 1;
                objRectangle.X = 747 + 19;
                e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            //死前治疗
            intContentPosY += (int)enmRectangleInfo.RowStep;
            objRectangle.X = 420;
            objRectangle.Y = intContentPosY + 15;
            objRectangle.Width = 240;
            // Pre-death treatment options span two rows in the same layout as the death place.
            e.Graphics.DrawString("死前治疗：(1)住院      (2)门诊", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            intContentPosY += (int)enmRectangleInfo.RowStep;
            objRectangle.X = 420 + 75;
            objRectangle.Y = intContentPosY + 15;
            objRectangle.Width = 100;
            e.Graphics.DrawString("(3)未治疗", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            objRectangle.X = 747 + 15; objRectangle.Width = 40;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            // "未治疗" and "未就医" both map to option 3; other values need an exact match.
            if (m_objCurrentRecordContent.m_strDiefrontcure == "住院")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 747 + 19;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strDiefrontcure == "门诊")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 747 + 19;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strDiefrontcure == "未治疗" || m_objCurrentRecordContent.m_strDiefrontcure == "未就医")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 747 + 19;
                e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            //诊断级别
            intContentPosY += (int)enmRectangleInfo.RowStep;
            // The diagnosis-level options take five rows, and the single box is on the last row at
            // 762.
            objRectangle.X = 420;
            objRectangle.Y = intContentPosY + 15;
            objRectangle.Width = 200;
            e.Graphics.DrawString("诊断级别：(1)省(市)", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            intContentPosY += (int)enmRectangleInfo.RowStep;
            objRectangle.X = 420+75;
            objRectangle.Y = intContentPosY + 15;
            objRectangle.Width = 100;
            e.Graphics.DrawString("(2)区县", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            intContentPosY += (int)enmRectangleInfo.RowStep;
            objRectangle.X = 420 + 75;
            objRectangle.Y = intContentPosY + 15;
            objRectangle.Width = 140;
            e.Graphics.DrawString("(3)街道(乡镇)", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            intContentPosY += (int)enmRectangleInfo.RowStep;
            objRectangle.X = 420 + 75;
            objRectangle.Y = intContentPosY + 15;
            objRectangle.Width = 120;
            e.Graphics.DrawString("(4)村(诊断)", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            intContentPosY += (int)enmRectangleInfo.RowStep;
            objRectangle.X = 420 + 75;
            objRectangle.Y = intContentPosY + 15;
            objRectangle.Width = 120;
            e.Graphics.DrawString("(5)未就医", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            objRectangle.X = 747 + 15; objRectangle.Width = 40;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            // The order matters because of the Contains tests. Any value containing "市" gets 1
            // before "区" is checked, so a value with both characters prints 1. "未就医" reaches its
            // exact test only if it contains none of 市, 区, 街道 or 村. The field must be non-null.
            if (m_objCurrentRecordContent.m_strDiagnoselevel == "省(市)" || m_objCurrentRecordContent.m_strDiagnoselevel.Contains("市"))
            {
                objRectangle.Y -= 1;
                objRectangle.X = 747 + 19;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strDiagnoselevel == "区县" || m_objCurrentRecordContent.m_strDiagnoselevel.Contains("区"))
            {
                objRectangle.Y -= 1;
                objRectangle.X = 747 + 19;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strDiagnoselevel == "街道(乡镇)" || m_objCurrentRecordContent.m_strDiagnoselevel.Contains("街道"))
            {
                objRectangle.Y -= 1;
                objRectangle.X = 747 + 19;
                e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strDiagnoselevel == "村(诊断)" || m_objCurrentRecordContent.m_strDiagnoselevel.Contains("村"))
            {
                objRectangle.Y -= 1;
                objRectangle.X = 747 + 19;
                e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strDiagnoselevel == "未就医")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 747 + 19;
                e.Graphics.DrawString("5", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            //未治疗或未就医主要原因
            intContentPosY += (int)enmRectangleInfo.RowStep;
            objRectangle.X = 420;
            objRectangle.Y = intContentPosY + 15;
            objRectangle.Width = 240;
            // The no-treatment reason list is a heading plus six options. Option 6 gets an
            // underline from 550 to 757 for free text, drawn at Y 570 by the trace from 115.
            e.Graphics.DrawString("未治疗或未就医主要原因：(单选)", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            intContentPosY += (int)enmRectangleInfo.RowStep;
            objRectangle.X = 420 + 75;
            objRectangle.Y = intContentPosY + 15;
            objRectangle.Width = 140;
            e.Graphics.DrawString("(1)经济困难", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            intContentPosY += (int)enmRectangleInfo.RowStep;
            objRectangle.X = 420 + 75;
            objRectangle.Y = intContentPosY + 15;
            objRectangle.Width = 140;
            e.Graphics.DrawString("(2)交通不便", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            intContentPosY += (int)enmRectangleInfo.RowStep;
            objRectangle.X = 420 + 75;
            objRectangle.Y = intContentPosY + 15;
            objRectangle.Width = 140;
            e.Graphics.DrawString("(3)来不及送医院", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            intContentPosY += (int)enmRectangleInfo.RowStep;
            objRectangle.X = 420 + 75;
            objRectangle.Y = intContentPosY + 15;
            objRectangle.Width = 180;
            e.Graphics.DrawString("(4)家长认为病情不严重", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            intContentPosY += (int)enmRectangleInfo.RowStep;
            objRectangle.X = 420 + 75;
            objRectangle.Y = intContentPosY + 15;
            objRectangle.Width = 160;
            e.Graphics.DrawString("(5)风俗习惯", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            intContentPosY += (int)enmRectangleInfo.RowStep;
            objRectangle.X = 420 + 75;
            objRectangle.Y = intContentPosY + 15;
            objRectangle.Width = 160;
            e.Graphics.DrawString("(6)其他", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            e.Graphics.DrawLine(m_GridPen, 550, intContentPosY + 30, 757, intContentPosY + 30);
            objRectangle.X = 747 + 15; objRectangle.Width = 40;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            // Options 1–5 need exact matches. Option 6 accepts any text containing "其他" or "其它",
            // and the field must be non-null when the earlier tests fail.
            if (m_objCurrentRecordContent.m_strNodocreason == "经济困难")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 747 + 19;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strNodocreason == "交通不便")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 747 + 19;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strNodocreason == "来不及送医院")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 747 + 19;
                e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strNodocreason == "家长认为病情不严重")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 747 + 19;
                e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strNodocreason == "风俗习惯")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 747 + 19;
                e.Graphics.DrawString("5", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strNodocreason.Contains("其他")
                || m_objCurrentRecordContent.m_strNodocreason.Contains("其它"))
            {
                // For option 6 the free-text reason is written at x 560 on the option-6 underline
                // before Y is moved up for the box digit. Swapping these steps would shift the
                // reason text up by one unit.
                objRectangle.Width = 260;
                objRectangle.X = 560;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strNoDocOtherReason_vchr, m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
                objRectangle.Y -= 1;
                objRectangle.X = 747 + 19;
                e.Graphics.DrawString("6", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            //死因诊断依据
            intContentPosY += (int)enmRectangleInfo.RowStep;
            // The diagnosis-basis options run over three rows from Y 565. Option rows are indented
            // to 420 + 103 to line up after the longer heading.
            objRectangle.X = 420;
            objRectangle.Y = intContentPosY + 15;
            objRectangle.Width = 200;
            e.Graphics.DrawString("死因诊断依据：(1)病理尸检", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            intContentPosY += (int)enmRectangleInfo.RowStep;
            objRectangle.X = 420 + 103;
            objRectangle.Y = intContentPosY + 15;
            objRectangle.Width = 120;
            e.Graphics.DrawString("(2)临床", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            intContentPosY += (int)enmRectangleInfo.RowStep;
            objRectangle.X = 420 + 103;
            objRectangle.Y = intContentPosY + 15;
            objRectangle.Width = 140;
            e.Graphics.DrawString("(3)死后推断", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            objRectangle.X = 747 + 15; objRectangle.Width = 40;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            // Exact matches only. The hint row below asks that choosing option 3 be followed by
            // the inference notes.
            if (m_objCurrentRecordContent.m_strDiereasongist == "病理尸检")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 747 + 19;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strDiereasongist == "临床")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 747 + 19;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_strDiereasongist == "死后推断")
            {
                objRectangle.Y -= 1;
                objRectangle.X = 747 + 19;
                e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }

            intContentPosY += (int)enmRectangleInfo.RowStep;
            objRectangle.X = 420 + 98;
            objRectangle.Y = intContentPosY + 15;
            objRectangle.Width = 260;
            e.Graphics.DrawString("选“3”，请将病情记录填下栏", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            //死因推断依据
            intContentPosY += (int)enmRectangleInfo.RowStep;
            objRectangle.X = 420;
            objRectangle.Y = intContentPosY + 15;
            objRectangle.Width = 140;
            e.Graphics.DrawString("死因推断依据：", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            // Two underlines for the inference notes, at Y 695 and 720 by the trace from 115. The
            // wrapped notes start at m_intYPos 655, are pushed to 680 by the title step, and print
            // at 680 and 705, just above these lines, from x 525.
            e.Graphics.DrawLine(m_GridPen, 515, intContentPosY + 30, 767, intContentPosY + 30);
            //画格子
            objRectangle.Height = 25;
            intContentPosY += (int)enmRectangleInfo.RowStep;
            objRectangle.Y = intContentPosY + 15;
            e.Graphics.DrawLine(m_GridPen, 515, intContentPosY + 30, 767, intContentPosY + 30);

            // Y jumps from 690 to 760, so the form-filler row (text at 775, line at 790) sits
            // below the frame, which ends at 750.
            intContentPosY +=70;
            objRectangle.X = 45;
            objRectangle.Y = intContentPosY + 15;
            objRectangle.Width = 140;
            e.Graphics.DrawString("填卡单位", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            e.Graphics.DrawLine(m_GridPen, 107, intContentPosY + 30, 405, intContentPosY + 30);
            objRectangle.X = 120;objRectangle.Width = 280;
            // Filler unit, filler person and date are drawn on three underlines across the full
            // width, the last one ending at 790.
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strFillcard_vchr, m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            objRectangle.X = 410; objRectangle.Width = 120;
            e.Graphics.DrawString("填卡人", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            e.Graphics.DrawLine(m_GridPen, 460, intContentPosY + 30, 600, intContentPosY + 30);
            objRectangle.X = 470;
            objRectangle.Width = 140;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strFillCardPerson, m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            objRectangle.X = 605;
            e.Graphics.DrawString("日期", m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            e.Graphics.DrawLine(m_GridPen, 635, intContentPosY + 30, 790, intContentPosY + 30);
            // The fill date prints as year, month and day with Chinese unit characters, and only
            // when it is not DateTime.MinValue.
            if (m_objCurrentRecordContent.m_dtmCreateCardDate != DateTime.MinValue)
            {
                objRectangle.X = 645;
                objRectangle.Width = 140;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_dtmCreateCardDate.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, objRectangle, drawFormat);
            }

            intContentPosY += 50+25;
            // Centred the same way as the main heading, with the subheading font. Y is 835 at this
            // point (760 + 75).
            SizeF SizeHeader = e.Graphics.MeasureString("死因分类编号", m_fotSubTitleFont);
            int intPosX = (int)(373 - (SizeHeader.Width / 2));
            e.Graphics.DrawString("死因分类编号", m_fotSubTitleFont, m_slbBrush, (int)enmRectangleInfo.LeftX + intPosX, intContentPosY);

            intContentPosY += 25;
            // Legend in the 9-point font, in two columns: codes 01–18 at x 100 and 19–35 at x 340.
            // Rows fall at 870, 885, then every 15, so 18 lands alone at 1125. The codes match the
            // digits written into the cause boxes above.
            objRectangle.X = 100;
            objRectangle.Y = intContentPosY+ 10;
            objRectangle.Width = 120;
            e.Graphics.DrawString("01痢疾", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);
            objRectangle.X = 340;
            objRectangle.Width = 140;
            e.Graphics.DrawString("19出生窒息", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);

            intContentPosY += 25;
            objRectangle.X = 100;
            objRectangle.Y = intContentPosY;
            objRectangle.Width = 120;
            e.Graphics.DrawString("02败血症", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);
            objRectangle.X = 340;
            objRectangle.Width = 150;
            e.Graphics.DrawString("20新生儿破伤风", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);

            intContentPosY += 15;
            objRectangle.X = 100;
            objRectangle.Y = intContentPosY;
            objRectangle.Width = 120;
            e.Graphics.DrawString("03麻疹", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);
            objRectangle.X = 340;
            objRectangle.Width = 150;
            e.Graphics.DrawString("21新生儿硬肿症", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);

            intContentPosY += 15;
            objRectangle.X = 100;
            objRectangle.Y = intContentPosY;
            objRectangle.Width = 120;
            e.Graphics.DrawString("04结核", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);
            objRectangle.X = 340;
            objRectangle.Width = 150;
            e.Graphics.DrawString("22颅内出血", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);

            intContentPosY += 15;
            objRectangle.X = 100;
            objRectangle.Y = intContentPosY;
            objRectangle.Width = 180;
            e.Graphics.DrawString("05其他传染病和寄生虫病", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);
            objRectangle.X = 340;
            objRectangle.Width = 150;
            e.Graphics.DrawString("23其他新生儿病", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);

            intContentPosY += 15;
            objRectangle.X = 100;
            objRectangle.Y = intContentPosY;
            objRectangle.Width = 120;
            e.Graphics.DrawString("06白血病", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);
            objRectangle.X = 340;
            objRectangle.Width = 150;
            e.Graphics.DrawString("24溺水", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);

            intContentPosY += 15;
            objRectangle.X = 100;
            objRectangle.Y = intContentPosY;
            objRectangle.Width = 140;
            e.Graphics.DrawString("07其他肿瘤", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);
            objRectangle.X = 340;
            e.Graphics.DrawString("25交通意外", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);

            intContentPosY += 15;
            objRectangle.X = 100;
            objRectangle.Y = intContentPosY;
            objRectangle.Width = 140;
            e.Graphics.DrawString("08脑膜炎", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);
            objRectangle.X = 340;
            e.Graphics.DrawString("26意外窒息", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);

            intContentPosY += 15;
            objRectangle.X = 100;
            objRectangle.Y = intContentPosY;
            objRectangle.Width = 160;
            e.Graphics.DrawString("09其他神经系统疾病", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);
            objRectangle.X = 340;
            e.Graphics.DrawString("27意外中毒", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);

            intContentPosY += 15;
            objRectangle.X = 100;
            objRectangle.Y = intContentPosY;
            objRectangle.Width = 120;
            e.Graphics.DrawString("10肺炎", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);
            objRectangle.X = 340;
            objRectangle.Width = 140;
            e.Graphics.DrawString("28意外跌落", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);

            intContentPosY += 15;
            objRectangle.X = 100;
            objRectangle.Y = intContentPosY;
            objRectangle.Width = 180;
            e.Graphics.DrawString("11其他呼吸系统疾病", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);
            objRectangle.X = 340;
            objRectangle.Width = 140;
            e.Graphics.DrawString("29其他意外", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);

            intContentPosY += 15;
            objRectangle.X = 100;
            objRectangle.Y = intContentPosY;
            objRectangle.Width = 120;
            e.Graphics.DrawString("12腹泻", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);
            objRectangle.X = 340;
            objRectangle.Width = 200;
            e.Graphics.DrawString("30内分泌、营养及代谢疾病", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);

            intContentPosY += 15;
            objRectangle.X = 100;
            objRectangle.Y = intContentPosY;
            objRectangle.Width = 160;
            e.Graphics.DrawString("13其他消化系统疾病", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);
            objRectangle.X = 340;
            objRectangle.Width = 200;
            e.Graphics.DrawString("31血液及造血器官疾病", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);

            intContentPosY += 15;
            objRectangle.X = 100;
            objRectangle.Y = intContentPosY;
            objRectangle.Width = 160;
            e.Graphics.DrawString("14先天性心脏病", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);
            objRectangle.X = 340;
            e.Graphics.DrawString("32循环系统疾病", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);

            intContentPosY += 15;
            objRectangle.X = 100;
            objRectangle.Y = intContentPosY;
            objRectangle.Width = 160;
            e.Graphics.DrawString("15神经管畸形", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);
            objRectangle.X = 340;
            e.Graphics.DrawString("33泌尿系统疾病", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);

            intContentPosY += 15;
            objRectangle.X = 100;
            objRectangle.Y = intContentPosY;
            objRectangle.Width = 160;
            e.Graphics.DrawString("16先天愚型", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);
            objRectangle.X = 340;
            e.Graphics.DrawString("34其他", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);

            intContentPosY += 15;
            objRectangle.X = 100;
            objRectangle.Y = intContentPosY;
            objRectangle.Width = 160;
            e.Graphics.DrawString("17其他先天异常", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);
            objRectangle.X = 340;
            e.Graphics.DrawString("35诊断不明", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);

            intContentPosY += 15;
            objRectangle.X = 100;
            objRectangle.Y = intContentPosY;
            objRectangle.Width = 180;
            e.Graphics.DrawString("18早产或低出生体重", m_fotAddRemark, m_slbBrush, objRectangle, drawFormat);
        }

        /// <summary>
        /// 刷新打印页的文本
        /// </summary>
        private void m_mthSetPrintValue()
        {
            // Builds the notes context: one clsPrintContent, registered with a new clsPrintContext
            // and then loaded. The array layout is text, title, title X, content X, content width
            // and title-on-own-line flag. Here the title is empty at x 50 and the text wraps
            // within 257 units from 525, ending at 782, inside the frame's right edge of 787.
            m_objPrintContentArr = new clsPrintContent[1];
            for (int i = 0; i < m_objPrintContentArr.Length; i++)
                m_objPrintContentArr[i] = new clsPrintContent();

            m_objPrintContext = new clsPrintContext(
                new clsPrintInfoBase[] { m_objPrintContentArr[0]});

            // Loaded after the context is built; the property setter is what hands the text to the
            // line tool. m_strDiereasoninfergist_vchr must be non-null, because the setter calls
            // ToString on element 0.
            m_objPrintContentArr[0].m_ObjPrintLineInfo =
                new object[] { m_objCurrentRecordContent.m_strDiereasoninfergist_vchr, "", 50, 525, 257, 1 };
        }

        /// <summary>
        /// Prints one titled block of wrapped text: a title on the first call, then one text line
        /// per call. It reports through the base-class flag m_blnHaveMoreLine whether any text
        /// remains.
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            clsPrintRichTextContext m_objPrintLineTool;
            string m_strTitle;
            int m_intTitlePosX;
            int m_intContentPosX;
            int m_intContentWidth;

            /// <summary>
            /// True after construction and after each reset, and cleared on the first
            /// m_mthPrintNextLine call, so the title is drawn once per pass.
            /// </summary>
            bool m_blnIsFirstPrint = true;

            //标题是否占据单独的一行,1：是，0:否，默认为是
            int m_intContentAtNextLine = 1;

            /// <summary>
            /// Every instance gets its own line tool with black 10.5-pt SimSun, the same size as
            /// the page's body font.
            /// </summary>
            public clsPrintContent()
            {
                Font fntPatient = new System.Drawing.Font("SimSun", 10.5f);
                m_objPrintLineTool = new clsPrintRichTextContext(
                    System.Drawing.Color.Black, fntPatient);
            }

            /// <summary>
            /// 每次打印一行
            /// </summary>
            /// <param name="p_intPosY">打印行的Y位置</param>
            /// <param name="p_objGrp"></param>
            /// <param name="p_fntNormalText"></param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // First call only: draws the title in bold at m_intTitlePosX. With flag 1, Y moves
                // down 25 so the text starts on the next row; when the tool has no lines at all,
                // another 25 leaves a blank row. With the card's settings, Y goes from 655 to 680,
                // or to 705 for empty text.
                if (m_blnIsFirstPrint)
                {
                    Font fntPrompt = new System.Drawing.Font("SimSun", 10.5f, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, fntPrompt, Brushes.Black,
                        m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;
                    if (m_intContentAtNextLine == 1)
                        p_intPosY += 25;
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY += 25;
                }
                // At most one line per call, laid out m_intContentWidth wide from m_intContentPosX
                // at the current Y, after which Y moves down 25.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX,
                        p_intPosY, p_objGrp);
                    p_intPosY += 25;
                }

                // The loop in m_mthPrintPageSub reads this flag through the context; once it is
                // false the loop stops.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// Puts both flags back to their starting values and rewinds the line tool to its first
            /// line, so the next page prints the title and all of the text again.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                m_objPrintLineTool.m_mthRestartPrint();
            }

            /// <summary>
            /// 要打印的内容
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    // A null value leaves the fields unchanged. Otherwise the value must be an
                    // object[] of at least six elements. Elements 2–5 go through ToString and
                    // int.Parse, so they may be ints or numeric strings; anything else throws
                    // FormatException. Element 1 becomes the title, and element 0 is handed to the
                    // line tool as the text to wrap.
                    if (value != null)
                    {
                        object[] aryContent = (object[])value;
                        m_strTitle = aryContent[1].ToString();
                        m_intTitlePosX = int.Parse(aryContent[2].ToString());
                        m_intContentPosX = int.Parse(aryContent[3].ToString());
                        m_intContentWidth = int.Parse(aryContent[4].ToString());
                        //标题是否占据单独的一行
                        m_intContentAtNextLine = int.Parse(aryContent[5].ToString());
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(aryContent[0].ToString(), "");
                    }
                }
            }
        }
    }
}
