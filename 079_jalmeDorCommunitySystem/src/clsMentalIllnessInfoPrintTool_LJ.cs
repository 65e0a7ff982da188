/*
 * Prints a two-page registration form from one resident record and one clsMentalIllnessInfoLJ_VO.
 * m_mthSetPrintInfo stores the two records, and m_mthInitPrintTool creates the fonts, pen and
 * brush that both page routines share. m_mthPrintPage is then called once per PrintPage event and
 * uses a private counter to alternate between m_mthPrintPageSub, which asks for a further page,
 * and m_mthPrintPageSub1, which lets the job end. Both routines place text at fixed coordinates:
 * coded integers become fixed words, flag strings become check marks over a printed box template,
 * and dates use a year-month-day pattern. m_mthDisposePrintTools releases the drawing objects
 * afterwards, and a nested clsPrintContent prints a titled block of wrapped text one line per
 * call.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Control;


namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// Implements infPrintTool, so a caller drives it through these public members in a set order:
    /// m_mthInitPrintTool, then m_mthSetPrintInfo, then one m_mthPrintPage call per page, then
    /// m_mthDisposePrintTools. The two VO fields and the drawing objects are shared instance state,
    /// so one instance prints one record at a time.
    /// </summary>
    public class clsMentalIllnessInfoPrintTool_LJ : infPrintTool
    {
        //region 打印字体
        Font m_fotTitleFont;
        /// <summary>
        /// Bold 12-point font for the numbered section headings inside each part of the form, such
        /// as the lines that open each group of fields.
        /// </summary>
        Font m_fotSubTitleFont;
        /// <summary>
        /// Bold 13-point font used only for the two part headings that sit inside a drawn 190-wide
        /// box, one on page one at the personal details and one before the illness history.
        /// </summary>
        Font m_forStairSubTitleFont;
        /// <summary>
        /// Regular 10.5-point font for every filled-in value, separator, template line and page
        /// number, so it shares the line height that the newline-based check mark placement depends
        /// on.
        /// </summary>
        Font m_fotContentFont;
        /// <summary>
        /// Bold 10.5-point font for the field labels in front of each value. It has the same size
        /// as m_fotContentFont, so labels and values in one row share a baseline.
        /// </summary>
        Font m_fntTitle;
        //endregion


        // 打印工具
        Pen m_GridPen;
        /// <summary>
        /// The single black brush passed to every DrawString call. It stays null until
        /// m_mthInitPrintTool runs, so printing before initialisation fails on the first text draw.
        /// </summary>
        SolidBrush m_slbBrush = null;

        /// <summary>
        /// Resident record that supplies the name, sex, birth date, nation, addresses, contact and
        /// payment fields. Only page one reads it, and no check guards it against null there.
        /// </summary>
        clsInhabitantRecord_VO m_objCurrentInhabitantVO = null;
        /// <summary>
        /// Supplementary record read by both pages. Besides plain strings and dates it holds small
        /// coded integers that are mapped to words or check marks, and two flag strings whose
        /// characters are tested one by one.
        /// </summary>
        clsMentalIllnessInfoLJ_VO m_objMentalIllnessInfoLJ_VO = null;

        /// <summary>
        /// 初始化打印工具
        /// </summary>
        public void m_mthInitPrintTool(Object p_objArg)
        {
            // Creates the shared drawing objects. Every page routine draws with them, so this must
            // run before the first m_mthPrintPage call and again after any m_mthDisposePrintTools
            // before the instance is reused.
            m_fotTitleFont = new Font("SimSun", 16, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            m_forStairSubTitleFont = new Font("SimSun", 13, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);
            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
            m_fntTitle = new Font("SimSun", 10.5f, FontStyle.Bold);
        }

        /// <summary>
        /// 设置患者的基本信息
        /// </summary>
        public void m_mthSetPrintInfo(jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objCurrentPatient, Object p_objCurrentRecordContent)
        {
            // Stores the references without copying them, so changes made to the records before
            // the pages are drawn appear on paper.
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            // The cast throws InvalidCastException when the content is some other type. A null
            // content passes the cast and leaves the field null, which m_mthInitPrintContent then
            // reports.
            m_objMentalIllnessInfoLJ_VO = (jalmeDor.CommunitySystemVO.clsMentalIllnessInfoLJ_VO)p_objCurrentRecordContent;
        }

        /// <summary>
        /// Typed overload with the same effect as the object overload but without the runtime cast.
        /// </summary>
        public void m_mthSetPrintInfo(jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objCurrentPatient, jalmeDor.CommunitySystemVO.clsMentalIllnessInfoLJ_VO p_objMentalIllnessInfoLJ_VO)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objMentalIllnessInfoLJ_VO = p_objMentalIllnessInfoLJ_VO;
        }


        /// <summary>
        /// 设置要打印的内容
        /// </summary>
        public void m_mthSetPrintContent(Object p_objContent)
        {
        }
        /// <summary>
        /// 初始化打印内容
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Only the supplementary record is checked here, and the failure is only reported in a
            // message box. Nothing stops a later m_mthPrintPage call, which would then throw on
            // the first field read from the null record.
            if (m_objMentalIllnessInfoLJ_VO == null)
            {
                MessageBox.Show("重性精神疾病患者个人信息补充表尚未初始化。", "提示", MessageBoxButtons.OK);
                return;
            }
        }

        /// <summary>
        /// 获取打印信息
        /// </summary>
        /// <returns></returns>
        public object m_objGetPrintInfo()
        {
            // Always returns null. No print information object is built for this tool.
            return null;
        }

        /// <summary>
        /// 将打印工具Dispose
        /// </summary>
        public void m_mthDisposePrintTools(Object p_objArg)
        {
            // Releases the GDI+ objects made in m_mthInitPrintTool. After this the fonts, pen and
            // brush must not be drawn with until m_mthInitPrintTool creates new ones.
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
            m_forStairSubTitleFont.Dispose();

        }
        /// <summary>
        /// 打印开始
        /// </summary>
        public void m_mthBeginPrint(Object p_objPrintArg)
        {

        }
        /// 当前第几页
        private int m_intPage = 1;
        /// <summary>
        /// 打印一页
        /// </summary>
        public void m_mthPrintPage(Object p_objPrintArg)
        {
            // Chooses the page from the instance counter rather than from the event arguments, so
            // each call must belong to the same print job and arrive in order. The argument object
            // must be a PrintPageEventArgs, or the cast throws.
            if (m_intPage == 1)
            {
                m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
            }
            else if (m_intPage == 2)
            {
                m_mthPrintPageSub1((PrintPageEventArgs)p_objPrintArg);
            }
            // Advances the counter after drawing. For example, the first call draws page one and
            // leaves 2, and the second draws page two and leaves 3, which the check below turns
            // back into 1 so that the next job starts on page one. The counter is reset only after
            // page two is drawn.
            m_intPage++;
            if (m_intPage > 2)
            {
                m_intPage = 1;
            }
        }
        /// <summary>
        /// 打印结束
        /// </summary>
        public void m_mthEndPrint(Object p_objPrintArg)
        {
        }


        #region 内部用方法

        /// <summary>
        /// 打印页一
        /// </summary>
        private void m_mthPrintPageSub(System.Drawing.Printing.PrintPageEventArgs e)
        {
            #region 标题
            // Running vertical position for page one. Each row adds a fixed step, usually 30, to
            // it, and later rows are placed relative to earlier ones, so inserting or removing a
            // row shifts everything below.
            int intPosY = 30;
            SizeF titleSize;

            titleSize = e.Graphics.MeasureString("精神病人防治康复登记表", m_fotTitleFont);
            // Centres the title on x = 413 (373 plus the 40 added in the draw call). If the title
            // measures 200 units wide, this gives 373 - 100 = 273, the text is drawn from x = 313,
            // and its middle lands on 413. The int cast truncates any fraction.
            int intTitlePosX = (int)(373 - titleSize.Width / 2);
            e.Graphics.DrawString("精神病人防治康复登记表", m_fotTitleFont, m_slbBrush, 40 + intTitlePosX, intPosY);

            // Leaves a 50-unit gap under the title, so the first part heading is drawn at y = 80.
            intPosY += 50;

            #endregion

            #region 患者基本信息
            // 个人信息
            e.Graphics.DrawString("精神疾病患者基本信息", m_forStairSubTitleFont, m_slbBrush, 38, intPosY);
            // Moves up 5 units before drawing the box, so the 27-high rectangle spans y = 75 to
            // 102 and encloses the heading drawn at y = 80.
            intPosY += -5;
            int m_intHeight = 27;
            // The box's left edge comes from enmRectangleInfo.LeftX (40), the same x the headings
            // and labels start from, so its left side lines up with the text column.
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle((int)enmRectangleInfo.LeftX, intPosY, 190, m_intHeight));
            // One layout rectangle is reused for every text item on the page. Only the fields that
            // change are reassigned before each draw, so whatever X, Width or Height was set last
            // also applies to the next draw unless overwritten.
            RectangleF m_objRectangle = new RectangleF();          // 填写信息的矩形区域
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY + 40;
            m_objRectangle.Width = 140;
            // A height of 25 fits one line of the 10.5-point fonts. Text that wraps inside the
            // rectangle's width is cut off below this height.
            m_objRectangle.Height = 25;
            // Near alignment on both axes anchors each string at the rectangle's top-left corner,
            // so the X and Y set before each draw are the text origin.
            StringFormat m_objStringFormat = new StringFormat();
            m_objStringFormat.Alignment = StringAlignment.Near;
            m_objStringFormat.LineAlignment = StringAlignment.Near;

            String m_strValue;
            // The personal details heading is drawn 40 below the box top, at y = 115, and the next
            // line moves the row position from 75 to 145 for the first data row.
            e.Graphics.DrawString("一、个人信息", m_fotSubTitleFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            intPosY += 40 + 30;
            #region 打印当前检查单内容
            // Each data row follows one pattern: a bold label, the value in the content font a
            // little to the right, an underline 15 units below the row top, and a punctuation mark
            // just past the underline's end. Columns end near x = 275, 497 and 775, so fields on
            // different rows line up.
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 140;
            e.Graphics.DrawString("姓名:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 40 + 45;
            // The value is drawn over the same rectangle width of 140 as the label, so a longer
            // name wraps and its later lines are cut off by the 25-unit height.
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            // The underline is drawn 15 units below the row top, just under the text. It spans x =
            // 80 to 185, and the comma follows at 187.
            e.Graphics.DrawLine(m_GridPen, 80, intPosY + 15, 80 + 105, intPosY + 15);
            m_objRectangle.X = 187;
            e.Graphics.DrawString(",", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 196;
            e.Graphics.DrawString("性别:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 196 + 45;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strSEX_VCHR, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 236, intPosY + 15, 275, intPosY + 15);
            m_objRectangle.X = 277;
            e.Graphics.DrawString(",", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 286;
            e.Graphics.DrawString("出生日期:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 355;
            // The format gives a leading space, a four-digit year and two-digit month and day,
            // each followed by its Chinese unit character; month 3, for example, prints as 03. A
            // default date value prints as year 0001 rather than as a blank.
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_dtmBIRTHDATE_DAT.ToString(" yyyy年 MM月 dd日"), m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 356, intPosY + 15, 497, intPosY + 15);
            m_objRectangle.X = 499;
            e.Graphics.DrawString(",", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 505;
            e.Graphics.DrawString("民族:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 505 + 45;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strNATION_VCHR, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 545, intPosY + 15, 775, intPosY + 15);
            m_objRectangle.X = 777;
            e.Graphics.DrawString(",", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);

            // Each following row of page one advances by 30, giving 175 for this row and 205 for
            // the identity row.
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 140;
            e.Graphics.DrawString("出生地:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 100;
            // Widens the rectangle to 397 so the registered address can run to x = 497, the end of
            // the middle column, before wrapping. Lines past the 25-unit height are cut off.
            m_objRectangle.Width = 397;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strREGISTADDRESS_VCHR, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 95, m_objRectangle.Y + 15, 497, m_objRectangle.Y + 15);
            m_objRectangle.X = 499;
            e.Graphics.DrawString(",", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 499 + 6;
            e.Graphics.DrawString("文化程度:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            // The value for this field starts at x = 580, and its underline starts at 575, so the
            // underline begins just left of the text.
            m_objRectangle.X = 585 - 5;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strCULTURE_VCHR, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 580 - 5, m_objRectangle.Y + 15, 775, m_objRectangle.Y + 15);
            m_objRectangle.X = 775 + 2;
            e.Graphics.DrawString(",", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 140;
            e.Graphics.DrawString("身份证号:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);

            m_objRectangle.X = 115;
            m_objRectangle.Width = 160;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strIDCARD_VCHR, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            // The underline ends at 275, the end of the first column, and the comma is drawn at
            // 277.
            e.Graphics.DrawLine(m_GridPen, 110, m_objRectangle.Y + 15, 290 - 15, m_objRectangle.Y + 15);
            m_objRectangle.X = 277;
            e.Graphics.DrawString(",", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 286;
            e.Graphics.DrawString("创建日期:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);

            m_objRectangle.X = 355;
            // The creation date and creator signature come from the supplementary record, not from
            // the resident record, although they share a row with the identity number.
            e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_dtmcreatedate_dat.ToString(" yyyy年 MM月 dd日"), m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 356, intPosY + 15, 497, intPosY + 15);
            m_objRectangle.X = 499;
            e.Graphics.DrawString(",", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 499 + 6;
            e.Graphics.DrawString("创建者签名:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 505 + 85 + 5;
            e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_strcreater_vchr, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 590, m_objRectangle.Y + 15, 775, m_objRectangle.Y + 15);
            m_objRectangle.X = 777;
            // A full stop instead of a comma closes the last field of a group.
            e.Graphics.DrawString("。", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);


            // Starts the marriage and economic section at y = 235. The wider 190 rectangle lets
            // the longer heading fit on one line.
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 190;
            e.Graphics.DrawString("二、婚姻和经济情况", m_fotSubTitleFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            e.Graphics.DrawString("职业:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 80 + 5;
            m_objRectangle.Width = 390;
            // The occupation value gets a rectangle 390 wide, so it can run across the first two
            // columns to just before the comma at 499.
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strCAREER_VCHR, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 80, intPosY + 15, 500 - 3, intPosY + 15);
            m_objRectangle.X = 499;
            e.Graphics.DrawString(",", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 499 + 6;
            e.Graphics.DrawString("婚姻状况:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 580;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strMARRIAGE_VCHR, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 575, m_objRectangle.Y + 15, 775, m_objRectangle.Y + 15);
            m_objRectangle.X = 777;
            e.Graphics.DrawString(",", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            e.Graphics.DrawString("共同居住者:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 130;
            m_objRectangle.Width = 160;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strBIDECASE_VCHR, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 125, m_objRectangle.Y + 15, 290 - 15, m_objRectangle.Y + 15);
            m_objRectangle.X = 277;
            e.Graphics.DrawString(",", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 286;
            // The payment-method label is longer, so its value starts further right at 393 and is
            // given a 400-wide rectangle reaching the right edge.
            e.Graphics.DrawString("医疗付款方式:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 393;
            m_objRectangle.Width = 400;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strFEETYPE_VCHR, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 388, intPosY + 15, 775, intPosY + 15);
            m_objRectangle.X = 777;
            e.Graphics.DrawString(",", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 140;
            e.Graphics.DrawString("经济状况:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 40 + 75;
            // Maps the coded economic status to a word: 1 to 4 give the four fixed words in order.
            // Any other value, including 0, leaves the string empty, so only the blank underline
            // prints.
            m_strValue = string.Empty;
            if (m_objMentalIllnessInfoLJ_VO.m_intEconomicPosition_int == 1)
            {
                m_strValue += "好";
            }
            else if (m_objMentalIllnessInfoLJ_VO.m_intEconomicPosition_int == 2)
            {
                m_strValue += "一般";
            }
            else if (m_objMentalIllnessInfoLJ_VO.m_intEconomicPosition_int == 3)
            {
                m_strValue += "较差";
            }
            else if (m_objMentalIllnessInfoLJ_VO.m_intEconomicPosition_int == 4)
            {
                m_strValue += "贫困";
            }


            // The null-coalescing fallback never applies here, because the string was set to empty
            // just above and words are only appended.
            e.Graphics.DrawString(m_strValue ?? "", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 110, m_objRectangle.Y + 15, 290 - 15, m_objRectangle.Y + 15);
            m_objRectangle.X = 277;
            e.Graphics.DrawString("。", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);

            // Starts the family contact section at y = 355. Its contact row reads the resident
            // record's contact fields.
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            e.Graphics.DrawString("三、家庭", m_fotSubTitleFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 140;
            e.Graphics.DrawString("联系人姓名:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 130;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strLINKMANNAME_VCHR, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 126, m_objRectangle.Y + 15, 290 - 15, m_objRectangle.Y + 15);
            m_objRectangle.X = 277;
            e.Graphics.DrawString(",", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 286;
            e.Graphics.DrawString("电话:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 330;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strLINKMANPHONENUMBER_VCHR, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            // The underline's start uses the rectangle's Y and its end uses intPosY, which are
            // equal at this point because the rectangle Y was set from intPosY at the start of the
            // row.
            e.Graphics.DrawLine(m_GridPen, 326, m_objRectangle.Y + 15, 500 - 3, intPosY + 15);
            m_objRectangle.X = 499;
            e.Graphics.DrawString(",", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 140;
            e.Graphics.DrawString("地址:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 80 + 5;
            m_objRectangle.Width = 397;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strHOMEADDRESS_VCHR, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 80, m_objRectangle.Y + 15, 500 - 3, m_objRectangle.Y + 15);
            m_objRectangle.X = 499;
            e.Graphics.DrawString(",", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 499 + 6;
            e.Graphics.DrawString("邮编:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 505 + 40 + 5;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strPOSTALCODE_VCHR, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 545, m_objRectangle.Y + 15, 775, m_objRectangle.Y + 15);
            m_objRectangle.X = 777;
            e.Graphics.DrawString("。", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            // The work or study section follows the same row layout, at y = 445 for the heading
            // and 505 for its address row. Its address value comes from the resident record's
            // workplace field.
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 180;
            e.Graphics.DrawString("四、工作或学习单位", m_fotSubTitleFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 140;
            e.Graphics.DrawString("联系人姓名:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 130;

            e.Graphics.DrawLine(m_GridPen, 126, m_objRectangle.Y + 15, 290 - 15, m_objRectangle.Y + 15);
            m_objRectangle.X = 277;
            e.Graphics.DrawString(",", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 286;
            e.Graphics.DrawString("电话:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 330;

            e.Graphics.DrawLine(m_GridPen, 326, m_objRectangle.Y + 15, 500 - 3, intPosY + 15);
            m_objRectangle.X = 499;
            e.Graphics.DrawString(",", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 140;
            e.Graphics.DrawString("地址:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 80 + 5;
            m_objRectangle.Width = 397;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strWORKPLACE_VCHR, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 80, m_objRectangle.Y + 15, 500 - 3, m_objRectangle.Y + 15);
            m_objRectangle.X = 499;
            e.Graphics.DrawString(",", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 499 + 6;
            e.Graphics.DrawString("邮编:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 505 + 40 + 5;

            e.Graphics.DrawLine(m_GridPen, 545, m_objRectangle.Y + 15, 775, m_objRectangle.Y + 15);
            m_objRectangle.X = 777;
            e.Graphics.DrawString("。", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 180;
            // The caretaker section is filled from the supplementary record's relation, name,
            // phone, address and postcode fields rather than from the resident record.
            e.Graphics.DrawString("五、看护人情况", m_fotSubTitleFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 140;
            e.Graphics.DrawString("与患者关系:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 130;
            e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_strRelation_vchr, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 126, m_objRectangle.Y + 15, 290 - 15, m_objRectangle.Y + 15);
            m_objRectangle.X = 277;
            e.Graphics.DrawString(",", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 286;
            e.Graphics.DrawString("联系人姓名:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            // 400 - 20 - 4 = 376 places the caretaker name just after the longer bold label that
            // starts at 286. The underline starts at 372.
            m_objRectangle.X = 400 - 20 - 4;
            e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_strOrderliesName_vchr, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 372, m_objRectangle.Y + 15, 500 - 3, m_objRectangle.Y + 15);
            m_objRectangle.X = 499;
            e.Graphics.DrawString(",", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 505;
            e.Graphics.DrawString("电话:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 505 + 45;
            e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_strOrderliesPhone_vchr, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 545, m_objRectangle.Y + 15, 775, m_objRectangle.Y + 15);
            m_objRectangle.X = 777;
            e.Graphics.DrawString("，", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 140;
            e.Graphics.DrawString("地址:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 80 + 5;
            m_objRectangle.Width = 397;
            e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_strOrderliesAddr_vchr, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 80, m_objRectangle.Y + 15, 500 - 3, m_objRectangle.Y + 15);
            m_objRectangle.X = 499;
            e.Graphics.DrawString(",", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 499 + 6;
            e.Graphics.DrawString("邮编:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 505 + 40 + 5;
            e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_strOrderliesPC_vchr, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 545, m_objRectangle.Y + 15, 775, m_objRectangle.Y + 15);
            m_objRectangle.X = 777;
            e.Graphics.DrawString("。", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);

            // At this point intPosY is 625. The illness part heading is drawn at 635 and its box,
            // after the step below, starts at 630, so the box encloses the heading in the same way
            // as the first part box.
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY + 10;
            m_objRectangle.Width = 200;
            e.Graphics.DrawString("精神疾病患者疾病信息", m_forStairSubTitleFont, m_slbBrush, m_objRectangle, m_objStringFormat);

            intPosY += 5;
            m_intHeight = 27;
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle((int)enmRectangleInfo.LeftX, intPosY, 190, m_intHeight));

            // The history heading is drawn at 660 + 10 = 670, and the next row position jumps by
            // 40 to 700 to clear it.
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY + 10;
            e.Graphics.DrawString("一、既往病史", m_fotSubTitleFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            intPosY = intPosY + 40;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 140;
            e.Graphics.DrawString("初发病日期:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 130;
            // The first-onset date is drawn in the first column and shares the underline and
            // separator layout of the other dates.
            e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_dtmFristFBdate_dat.ToString(" yyyy年 MM月 dd日"), m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 126, m_objRectangle.Y + 15, 290 - 15, m_objRectangle.Y + 15);
            m_objRectangle.X = 277;
            e.Graphics.DrawString(",", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 286;
            e.Graphics.DrawString("起病形式:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 361;
            // Maps the onset form code: 1, 2 and 3 give the three fixed words. Any other value
            // prints nothing on the underline.
            m_strValue = string.Empty;
            if (m_objMentalIllnessInfoLJ_VO.m_intjwqbxs_int == 1)
            {
                m_strValue += "急";
            }
            else if (m_objMentalIllnessInfoLJ_VO.m_intjwqbxs_int == 2)
            {
                m_strValue += "亚急";
            }
            else if (m_objMentalIllnessInfoLJ_VO.m_intjwqbxs_int == 3)
            {
                m_strValue += "慢性";
            }
            e.Graphics.DrawString(m_strValue ?? "", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 356, m_objRectangle.Y + 15, 500 - 3, m_objRectangle.Y + 15);
            m_objRectangle.X = 499;
            // A full-width semicolon ends this row.
            e.Graphics.DrawString("；", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            intPosY = intPosY + 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            e.Graphics.DrawString("以往主要症状:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            // The symptom template starts at y = 760. The label row above sits at 730.
            intPosY = intPosY + 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            // The template is 750 wide and 165 high. Its rows are separated by blank lines
            // ("\n\n"), so each printed row of boxes is two line heights below the previous one,
            // and the rectangle must stay tall enough for all five rows or the lower ones are
            // clipped.
            m_objRectangle.Width = 750;
            m_objRectangle.Height = 165;
            e.Graphics.DrawString("□神志不清，□抽搐:______________________，□双眼上翻，□口吐白沫，□反应迟钝，□智力低下，□呆滞，" +
                                  "\n\n□健忘，□欣快，□冲动，□自言自语，□无故自笑，□语无伦次，□胡乱猜疑，□情绪不稳定，□闭门不出，" +
                                  "\n\n□孤独不群，□行为退缩，□生活懒散，□忧愁，□少语，□兴奋话多，□神采奕奕，□紧张，□恐怖，□性欲" +
                                  "\n\n异常，□睡眠障碍，□饮食紊乱，□不能有效工作学习，□生活不能自理，□人际关系紧张，□不承认自己有" +
                                  "\n\n病，□拒绝看病和治疗，□其它:_________________________________________________________________。", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            // Each character of m_strjwzyzz_vchr stands for one box in the template, in reading
            // order, and only a '1' draws a mark. Indexes 0 to 33 are read, so the string must
            // have at least 34 characters, or indexing throws IndexOutOfRangeException. A null
            // string throws NullReferenceException.
            if (m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr[0] == '1')
            {
                // Check marks reuse the rectangle whose Y is the template top, and only X changes.
                // The X value is set one unit left of the matching box so the mark overprints it.
                m_objRectangle.X = 39;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }

            if (m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr[1] == '1')
            {
                // The second box carries a blank for extra detail. When it is marked, the free
                // text m_strjwzyzzcc_vchr is drawn at x = 185 on the first row, and a null value
                // prints as empty.
                m_objRectangle.X = 129;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
                m_objRectangle.X = 129 + 56;
                e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_strjwzyzzcc_vchr ?? "", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr[2] == '1')
            {
                m_objRectangle.X = 357;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr[3] == '1')
            {
                m_objRectangle.X = 445;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr[4] == '1')
            {
                m_objRectangle.X = 533;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr[5] == '1')
            {
                m_objRectangle.X = 620;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr[6] == '1')
            {
                m_objRectangle.X = 708;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            // Indexes 7 to 15 belong to the second template row. Prefixing the mark with two
            // newlines moves it down by the same two line heights that separate the template rows,
            // so the mark keeps the template's x but lands on the right row.
            if (m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr[7] == '1')
            {
                m_objRectangle.X = 39;
                e.Graphics.DrawString("\n\n√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr[8] == '1')
            {
                m_objRectangle.X = 59 + 41;
                e.Graphics.DrawString("\n\n√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr[9] == '1')
            {
                m_objRectangle.X = 159;
                e.Graphics.DrawString("\n\n√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr[10] == '1')
            {
                m_objRectangle.X = 217;
                e.Graphics.DrawString("\n\n√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr[11] == '1')
            {
                m_objRectangle.X = 305;
                e.Graphics.DrawString("\n\n√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr[12] == '1')
            {
                m_objRectangle.X = 393;
                e.Graphics.DrawString("\n\n√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr[13] == '1')
            {
                m_objRectangle.X = 481;
                e.Graphics.DrawString("\n\n√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr[14] == '1')
            {
                m_objRectangle.X = 569;
                e.Graphics.DrawString("\n\n√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr[15] == '1')
            {
                m_objRectangle.X = 672;
                e.Graphics.DrawString("\n\n√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            // Indexes 16 to 25 use four leading newlines to reach the third template row.
            if (m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr[16] == '1')
            {
                m_objRectangle.X = 39;
                e.Graphics.DrawString("\n\n\n\n√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr[17] == '1')
            {
                m_objRectangle.X = 129;
                e.Graphics.DrawString("\n\n\n\n√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr[18] == '1')
            {
                m_objRectangle.X = 217;
                e.Graphics.DrawString("\n\n\n\n√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr[19] == '1')
            {
                m_objRectangle.X = 305;
                e.Graphics.DrawString("\n\n\n\n√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr[20] == '1')
            {
                m_objRectangle.X = 364;
                e.Graphics.DrawString("\n\n\n\n√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr[21] == '1')
            {
                m_objRectangle.X = 423;
                e.Graphics.DrawString("\n\n\n\n√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr[22] == '1')
            {
                m_objRectangle.X = 510;
                e.Graphics.DrawString("\n\n\n\n√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr[23] == '1')
            {
                m_objRectangle.X = 598;
                e.Graphics.DrawString("\n\n\n\n√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr[24] == '1')
            {
                m_objRectangle.X = 657;
                e.Graphics.DrawString("\n\n\n\n√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr[25] == '1')
            {
                m_objRectangle.X = 716;
                e.Graphics.DrawString("\n\n\n\n√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            // Indexes 26 to 31 are on the fourth row, reached with six newlines. The first three
            // boxes there are 88 apart: x = 85, 173 and 261.
            if (m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr[26] == '1')
            {
                m_objRectangle.X = 85;
                e.Graphics.DrawString("\n\n\n\n\n\n√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr[27] == '1')
            {
                m_objRectangle.X = 85 + 88;
                e.Graphics.DrawString("\n\n\n\n\n\n√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr[28] == '1')
            {
                m_objRectangle.X = 85 + 176;

                e.Graphics.DrawString("\n\n\n\n\n\n√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr[29] == '1')
            {
                m_objRectangle.X = 408;
                e.Graphics.DrawString("\n\n\n\n\n\n√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr[30] == '1')
            {
                m_objRectangle.X = 525;

                e.Graphics.DrawString("\n\n\n\n\n\n√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr[31] == '1')
            {
                m_objRectangle.X = 642;

                e.Graphics.DrawString("\n\n\n\n\n\n√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            // Indexes 32 and 33 are on the fifth row, reached with eight newlines. Index 33 is the
            // "other" box and also prints its free text.
            if (m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr[32] == '1')
            {
                m_objRectangle.X = 85 - 14;
                e.Graphics.DrawString("\n\n\n\n\n\n\n\n√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);


            }
            if (m_objMentalIllnessInfoLJ_VO.m_strjwzyzz_vchr[33] == '1')
            {
                m_objRectangle.X = 203;
                e.Graphics.DrawString("\n\n\n\n\n\n\n\n√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
                m_objRectangle.X = 85 + 118 + 25 + 32;
                // The free text gets the same eight-newline prefix as its mark and is drawn at 85
                // + 118 + 25 + 32 = 260, after the mark at 203, so it sits on the blank that
                // follows that box.
                e.Graphics.DrawString("\n\n\n\n\n\n\n\n" + m_objMentalIllnessInfoLJ_VO.m_strjwzyjszzqt_vchr, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            // Skips past the template: 760 + 140 = 900, then 25 more puts the course row at 925.
            intPosY = intPosY + 140;

            intPosY += 25;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 140;
            e.Graphics.DrawString("连续病程:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 120;
            m_objRectangle.Width = 200;
            // Two boxes for course duration. m_intlxbc_int 1 marks the first box at x = 119 and 2
            // marks the second at 208. Other values leave both empty.
            e.Graphics.DrawString("□ < 1年，  □ ≥ 1年。", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            if (m_objMentalIllnessInfoLJ_VO.m_intlxbc_int == 1)
            {
                m_objRectangle.X = 119;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }

            if (m_objMentalIllnessInfoLJ_VO.m_intlxbc_int == 2)
            {
                m_objRectangle.X = 119 + 89;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            intPosY = intPosY + 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 200;
            // The social impact question spans two rows: the first at 955 holds the no/yes boxes
            // and three counts, and the second at 985 holds three more counts and a free-text
            // blank.
            e.Graphics.DrawString("发病对家庭、社会影响:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 215;
            m_objRectangle.Width = 550;
            e.Graphics.DrawString("□无，       □有（暴力_________次，肇事_________次，肇祸_________次，", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            intPosY = intPosY + 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 750;
            e.Graphics.DrawString("自杀_________次，自伤_________次，其它:_______________________________________________________。）", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            // intPosY has already moved to the second row, so the mark for value 1 is placed 30
            // units higher, on the first row.
            if (m_objMentalIllnessInfoLJ_VO.m_intfbdshjtyx_int == 1)
            {
                m_objRectangle.Y = intPosY - 30;
                m_objRectangle.X = 119 + 95;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);

            }
            // For value 2 the mark and the first three counts are drawn on the first row, then Y
            // is reset to intPosY for the last two counts and the free text on the second row. The
            // strings are printed as stored, so any wording or unit comes from the record.
            if (m_objMentalIllnessInfoLJ_VO.m_intfbdshjtyx_int == 2)
            {
                m_objRectangle.Y = intPosY - 30;
                m_objRectangle.X = 119 + 191;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
                m_objRectangle.X = 119 + 291;
                e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_strblcs_vchr, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
                m_objRectangle.X = 119 + 416;
                e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_strzscs_vchr, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
                m_objRectangle.X = 119 + 540;
                e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_strzhcs_vchr, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
                m_objRectangle.Y = intPosY;
                m_objRectangle.X = 60 + 40;
                e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_strzshacs_vchr, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
                m_objRectangle.X = 60 + 165;
                e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_strzshangcs_vchr, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
                m_objRectangle.X = 60 + 280;
                e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_strqtyx_vchr, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }

            #endregion
            // The page number uses a fixed point, y = 1115, independent of intPosY.
            e.Graphics.DrawString("第  1  页", m_fotContentFont, m_slbBrush, 390, 1115);
            // Tells the print framework to raise another PrintPage event, which m_mthPrintPage
            // routes to page two through its counter.
            e.HasMorePages = true;
            #endregion
        }
        /// <summary>
        /// Draws page two with its own running y starting at 80 and its own rectangle and string
        /// format. Unlike page one, it never sets HasMorePages, so it stays false and the job ends
        /// after this page.
        /// </summary>
        private void m_mthPrintPageSub1(System.Drawing.Printing.PrintPageEventArgs e)
        {
            #region 页二
            int intPosY = 80;
            RectangleF m_objRectangle = new RectangleF();
            // Only Height is set here. X, Y and Width are assigned before each draw, and Width
            // stays 0 until the first one is set, which does not stop a near-aligned string from
            // being drawn.
            m_objRectangle.Height = 25;
            StringFormat m_objStringFormat = new StringFormat();
            m_objStringFormat.Alignment = StringAlignment.Near;
            m_objStringFormat.LineAlignment = StringAlignment.Near;
            string m_strValue = null;

            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            e.Graphics.DrawString("既往攻击行为相关情况:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 40 + 165;
            e.Graphics.DrawString("(重性监护对象必填)", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 150;
            e.Graphics.DrawString("攻击、冲动行为史：", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 40 + 135;
            // Each yes/no item on this page uses the same rule: code 1 prints the "no" word, 2
            // prints the "yes" word, and any other value prints nothing. There is no underline for
            // these items.
            m_strValue = string.Empty;
            if (m_objMentalIllnessInfoLJ_VO.m_intgjcdxws_int == 1)
            {
                m_strValue += "否";
            }
            if (m_objMentalIllnessInfoLJ_VO.m_intgjcdxws_int == 2)
            {
                m_strValue += "是";
            }
            e.Graphics.DrawString(m_strValue ?? "", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 390;
            e.Graphics.DrawString("有犯罪史：", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 390 + 75;
            m_strValue = string.Empty;
            if (m_objMentalIllnessInfoLJ_VO.m_intyfzs_int == 1)
            {
                m_strValue += "否";
            }
            if (m_objMentalIllnessInfoLJ_VO.m_intyfzs_int == 2)
            {
                m_strValue += "是";
            }
            e.Graphics.DrawString(m_strValue ?? "", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            // The label sets the rectangle width to 180, and the answer at x = 205 reuses that
            // width.
            m_objRectangle.Width = 180;
            e.Graphics.DrawString("严重自伤、自杀行为史：", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 40 + 165;
            m_strValue = string.Empty;
            if (m_objMentalIllnessInfoLJ_VO.m_intyzzszsxws_int == 1)
            {
                m_strValue += "否";
            }
            if (m_objMentalIllnessInfoLJ_VO.m_intyzzszsxws_int == 2)
            {
                m_strValue += "是";
            }
            e.Graphics.DrawString(m_strValue ?? "", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 390;
            e.Graphics.DrawString("药物、酒精滥用史：", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 390 + 135;
            m_strValue = string.Empty;
            if (m_objMentalIllnessInfoLJ_VO.m_intywjjlys_int == 1)
            {
                m_strValue += "否";
            }
            if (m_objMentalIllnessInfoLJ_VO.m_intywjjlys_int == 2)
            {
                m_strValue += "是";
            }
            e.Graphics.DrawString(m_strValue ?? "", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            // The long label needs a width of 550 to stay on one line. Its answer is drawn at x =
            // 470, right after the label's text.
            m_objRectangle.Width = 550;
            e.Graphics.DrawString("具有冲动、判断力差、不成熟、情绪不稳、自控力差等性格特征：", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 470;
            m_strValue = string.Empty;
            if (m_objMentalIllnessInfoLJ_VO.m_intcddxgtz_int == 1)
            {
                m_strValue += "否";
            }
            if (m_objMentalIllnessInfoLJ_VO.m_intcddxgtz_int == 2)
            {
                m_strValue += "是";
            }
            e.Graphics.DrawString(m_strValue ?? "", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            // This row holds two yes/no items. The second label starts at 390 and its answer at
            // 390 + 238 = 628, after the longer label.
            e.Graphics.DrawString("具有反社会型、冲动型人格特征：", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 260;
            m_strValue = string.Empty;
            if (m_objMentalIllnessInfoLJ_VO.m_intfshxcdxrgtz_int == 1)
            {
                m_strValue += "否";
            }
            if (m_objMentalIllnessInfoLJ_VO.m_intfshxcdxrgtz_int == 2)
            {
                m_strValue += "是";
            }
            e.Graphics.DrawString(m_strValue ?? "", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 40 + 350;
            e.Graphics.DrawString("早年不良家庭环境，遭受父母虐待：", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 40 + 350 + 238;
            m_strValue = string.Empty;
            if (m_objMentalIllnessInfoLJ_VO.m_intznbljthj_int == 1)
            {
                m_strValue += "否";
            }
            if (m_objMentalIllnessInfoLJ_VO.m_intznbljthj_int == 2)
            {
                m_strValue += "是";
            }
            e.Graphics.DrawString(m_strValue ?? "", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 140;
            e.Graphics.DrawString("家族史：", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 60 + 40;
            m_objRectangle.Width = 760;
            // Family history template with a negative box and a positive box with two blanks. Code
            // 1 marks the first box at 99, and code 2 marks the second at 175 and fills the
            // disease name at 295 and the relation at 583.
            e.Graphics.DrawString("□阴性，  □阳性(疾病名称___________________________，与患者关系___________________________)", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            if (m_objMentalIllnessInfoLJ_VO.m_intjzs_int == 1)
            {
                m_objRectangle.X = 119 - 20;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_intjzs_int == 2)
            {
                m_objRectangle.X = 119 + 56;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
                m_objRectangle.X = 255 + 40;
                e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_strjbmc_vchr, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
                m_objRectangle.X = 583;
                e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_stryhzgx_vchr, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 160;
            e.Graphics.DrawString("以往治疗情况：", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 155;
            m_objRectangle.Width = 760;
            // Treatment history uses two rows: the first at 260 holds the none/has boxes and four
            // setting boxes, and the second at 290 holds the drug and effect blanks.
            e.Graphics.DrawString("□无，    □有( □住院， □家庭病床， □门诊， □社区 )", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 765;
            e.Graphics.DrawString("用过何种药物_____________________________________________，治疗效果________________________________；", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            // intPosY already points at the second row, so the marks are placed 30 units higher.
            // Code 1 marks the none box at x = 154.
            if (m_objMentalIllnessInfoLJ_VO.m_intywzlqkbz_int == 1)
            {
                m_objRectangle.X = 154;
                m_objRectangle.Y = intPosY - 30;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);

            }
            if (m_objMentalIllnessInfoLJ_VO.m_intywzlqkbz_int == 2)
            {
                m_objRectangle.X = 154 + 73;
                m_objRectangle.Y = intPosY - 30;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
                // Only when treatment exists does m_intywzlqk_int pick one setting box: 1 to 4
                // give x = 271, 338, 432 and 499. The drug name and effect are then written on the
                // second row at 148 and 546.
                if (m_objMentalIllnessInfoLJ_VO.m_intywzlqk_int == 1)
                {
                    m_objRectangle.X = 154 + 73 + 4 + 40;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
                }
                else if (m_objMentalIllnessInfoLJ_VO.m_intywzlqk_int == 2)
                {
                    m_objRectangle.X = 338;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
                }
                else if (m_objMentalIllnessInfoLJ_VO.m_intywzlqk_int == 3)
                {
                    m_objRectangle.X = 432;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
                }
                else if (m_objMentalIllnessInfoLJ_VO.m_intywzlqk_int == 4)
                {
                    m_objRectangle.X = 499;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
                }
                m_objRectangle.Y = intPosY;
                m_objRectangle.X = 148;
                e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_strygywmc_vchr, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);

                m_objRectangle.X = 546;
                e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_strjwzlxg_vchr, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            intPosY = intPosY + 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 160;
            e.Graphics.DrawString("其它疾病：", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 124;
            m_objRectangle.Width = 760;
            // Other-illness template: code 1 marks the none box at x = 123, and code 2 marks the
            // has box at 198 and fills the past and current illness blanks at 275 and 550.
            e.Graphics.DrawString("□无，    □有(曾患_______________________________，现患________________________________)", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            if (m_objMentalIllnessInfoLJ_VO.m_intqtjb_int == 1)
            {
                m_objRectangle.X = 123;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_intqtjb_int == 2)
            {
                m_objRectangle.X = 123 + 75;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
                m_objRectangle.X = 275;
                e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_strch_vchr, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
                m_objRectangle.X = 275 + 185 + 90;
                e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_strxh_vchr, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            intPosY = intPosY + 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 160;
            e.Graphics.DrawString("初诊日期：", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 120 - 5;
            // Initial and confirmed diagnosis dates use the same date format as page one. A
            // default value prints as year 0001.
            e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_dtmfdiagnosedate_dat.ToString(" yyyy年 MM月 dd日"), m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 120 - 10, intPosY + 15, 290 - 15, intPosY + 15);
            m_objRectangle.X = 277;
            e.Graphics.DrawString(",", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 286;
            e.Graphics.DrawString("确诊日期:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 355;
            e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_dtmdiagnosedate_dat.ToString(" yyyy年 MM月 dd日"), m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 356, intPosY + 15, 500 - 3, intPosY + 15);
            m_objRectangle.X = 499;
            e.Graphics.DrawString(",", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 505;
            e.Graphics.DrawString("确诊医院:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 585;
            e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_strjwdiagnosehjalriria_vchr, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 585 - 6, m_objRectangle.Y + 15, 775, m_objRectangle.Y + 15);
            m_objRectangle.X = 777;
            e.Graphics.DrawString("，", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            intPosY = intPosY + 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 160;
            e.Graphics.DrawString("确诊医院病历号：", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 160;
            e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_strjwqzyyblh_vchr, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 156, m_objRectangle.Y + 15, 290 - 15, m_objRectangle.Y + 15);
            m_objRectangle.X = 277;
            e.Graphics.DrawString(",", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 286;
            e.Graphics.DrawString("住院次数:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 370;
            // The admission count is drawn as stored text, and the fixed unit character follows at
            // x = 480, before the comma at 499.
            e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_strjwzycs_vchr, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 356, m_objRectangle.Y + 15, 500 - 18, m_objRectangle.Y + 15);
            m_objRectangle.X = 480;
            e.Graphics.DrawString("次", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 499;
            e.Graphics.DrawString(",", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 499 + 6 + 5;
            e.Graphics.DrawString("末次出院日期:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 610;
            // The last discharge date starts at 610, after the wider label, so its underline runs
            // from 611 to 775.
            e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_dtmmccyrq_dat.ToString(" yyyy年 MM月 dd日"), m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 611, m_objRectangle.Y + 15, 775, m_objRectangle.Y + 15);
            m_objRectangle.X = 777;
            e.Graphics.DrawString("。", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 140;
            e.Graphics.DrawString("诊断分类：", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 750;
            m_objRectangle.Height = 165;
            // Diagnosis template with three rows separated by blank lines, in the same layout as
            // the symptom template on page one. It uses a 165-high rectangle.
            e.Graphics.DrawString("□精神分裂症，□偏执性精神病，□情感性精神障碍，□脑器质性精神障碍，□精神活性物质所致精神障碍，" +
                                                       "\n\n□躯体疾病所致精神障碍，□神经症，□与心理因素相关的精神障碍，□人格障碍，□精神发育迟滞，□儿童" +
                                                       "\n\n少年期精神障碍，□其它:________________________________________________________________________", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            // Each character of m_strzdfl_vchr marks one diagnosis box in reading order. Indexes 0
            // to 11 are read, so the string needs at least 12 characters or indexing throws.
            if (m_objMentalIllnessInfoLJ_VO.m_strzdfl_vchr[0] == '1')
            {
                m_objRectangle.X = 39;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strzdfl_vchr[1] == '1')
            {
                m_objRectangle.X = 142;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strzdfl_vchr[2] == '1')
            {
                m_objRectangle.X = 259;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strzdfl_vchr[3] == '1')
            {
                m_objRectangle.X = 391;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strzdfl_vchr[4] == '1')
            {
                m_objRectangle.X = 538;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            // Indexes 5 to 10 sit on the second row and get two leading newlines. Index 6 is at 39
            // + 108 + 69 = 216.
            if (m_objMentalIllnessInfoLJ_VO.m_strzdfl_vchr[5] == '1')
            {
                m_objRectangle.X = 39;
                e.Graphics.DrawString("\n\n√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strzdfl_vchr[6] == '1')
            {
                m_objRectangle.X = 39 + 108 + 69;
                e.Graphics.DrawString("\n\n√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strzdfl_vchr[7] == '1')
            {
                m_objRectangle.X = 290;
                e.Graphics.DrawString("\n\n√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strzdfl_vchr[8] == '1')
            {
                m_objRectangle.X = 495;
                e.Graphics.DrawString("\n\n√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strzdfl_vchr[9] == '1')
            {
                m_objRectangle.X = 582;
                e.Graphics.DrawString("\n\n√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strzdfl_vchr[10] == '1')
            {
                m_objRectangle.X = 699;
                e.Graphics.DrawString("\n\n√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_strzdfl_vchr[11] == '1')
            {
                // Index 11 is the "other" box on the third row, reached with four newlines. Its
                // free text follows at x = 218 with the same prefix so it lines up with the mark.
                m_objRectangle.X = 159;
                e.Graphics.DrawString("\n\n\n\n√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
                m_objRectangle.X = 218;
                e.Graphics.DrawString("\n\n\n\n" + m_objMentalIllnessInfoLJ_VO.m_strzdflqt_vchr, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            // Skips 100 past the diagnosis template (440 to 540), less than the 140 used for the
            // five-row template on page one because this one has three rows.
            intPosY = intPosY + 100;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 140;
            e.Graphics.DrawString("确定诊断：", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 115;
            e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_strjwqdzd_vchr, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 110, intPosY + 15, 775, intPosY + 15);
            m_objRectangle.X = 777;
            e.Graphics.DrawString("；", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 140;
            e.Graphics.DrawString("诊断编码：", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 115;
            e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_strjwdiagnosecode_vchr, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 110, intPosY + 15, 290 - 15, intPosY + 15);
            m_objRectangle.X = 277;
            e.Graphics.DrawString("，", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 286;
            e.Graphics.DrawString("所用诊断标准:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 395;
            m_objRectangle.Width = 280;
            // Two diagnosis-standard boxes in one string. Code 1 marks the first at 394, and code
            // 2 marks the second at 394 + 140 = 534.
            e.Graphics.DrawString("□ICD-10(F00-F99)，□CCMD-3(00-99)", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            if (m_objMentalIllnessInfoLJ_VO.m_intsyzdbz_int == 1)
            {
                m_objRectangle.X = 394;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_intsyzdbz_int == 2)
            {
                m_objRectangle.X = 394 + 140;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            intPosY = intPosY + 30;

            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 140;
            e.Graphics.DrawString("司法鉴定：", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 60 + 40 + 24;
            m_objRectangle.Width = 760;
            e.Graphics.DrawString("□无，  □有(结论:______________________________________________________________________)；", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            // The three appraisal rows share one layout: the template starts at 124, a code 1 mark
            // goes at 58 + 40 + 24 = 122 over the first box, and a code 2 mark goes 62 further
            // right at 184, with the conclusion text written at 265.
            if (m_objMentalIllnessInfoLJ_VO.m_intjwsfjd_int == 1)
            {
                m_objRectangle.X = 58 + 40 + 24;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_intjwsfjd_int == 2)
            {
                m_objRectangle.X = 58 + 40 + 24 + 62;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);

                m_objRectangle.X = 265;
                e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_strjwsfjdjl_vchr, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            intPosY = intPosY + 30;

            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 140;
            e.Graphics.DrawString("劳动能力：", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 60 + 40 + 24;
            m_objRectangle.Width = 760;
            e.Graphics.DrawString("□无，  □有(结论:______________________________________________________________________)；", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            if (m_objMentalIllnessInfoLJ_VO.m_intjwldnl_int == 1)
            {
                m_objRectangle.X = 58 + 40 + 24;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_intjwldnl_int == 2)
            {
                m_objRectangle.X = 58 + 40 + 24 + 62;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);

                m_objRectangle.X = 265;
                e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_strjwldnljl_vchr, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            intPosY = intPosY + 30;

            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 140;
            e.Graphics.DrawString("伤残鉴定：", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 60 + 40 + 24;
            m_objRectangle.Width = 760;
            e.Graphics.DrawString("□无，  □有(结论:______________________________________________________________________)；", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            if (m_objMentalIllnessInfoLJ_VO.m_intjwscjd_int == 1)
            {
                m_objRectangle.X = 58 + 40 + 24;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_intjwscjd_int == 2)
            {
                m_objRectangle.X = 58 + 40 + 24 + 62;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);

                m_objRectangle.X = 265;
                e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_strjwscjdjl_vchr, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            intPosY = intPosY + 30;

            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 140;
            e.Graphics.DrawString("关锁情况：", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 60 + 40 + 24;
            m_objRectangle.Width = 760;
            e.Graphics.DrawString("□无关锁，  □关锁，  □关锁已解除。", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            // Three locking-state boxes: code 1 marks x = 122, 2 marks 122 + 72 + 17 = 211, and 3
            // marks 283. Other values leave all three empty.
            if (m_objMentalIllnessInfoLJ_VO.m_intgsqk_int == 1)
            {
                m_objRectangle.X = 58 + 40 + 24;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_intgsqk_int == 2)
            {
                m_objRectangle.X = 58 + 40 + 24 + 72 + 17;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_intgsqk_int == 3)
            {
                m_objRectangle.X = 283;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            intPosY = intPosY + 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 280;
            // Opens the current registration section at y = 720. Its registration date is drawn on
            // the same row at the right.
            e.Graphics.DrawString("二、本次登记的病情和治疗情况", m_fotSubTitleFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 570;
            // Moves the smaller registration date text down 3 units relative to the heading drawn
            // in the larger subtitle font on the same row.
            m_objRectangle.Y = m_objRectangle.Y + 3;
            e.Graphics.DrawString("登记日期:", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 640;
            e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_dtmbcregisterdate_dat.ToString(" yyyy年 MM月 dd日"), m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 140;
            e.Graphics.DrawString("病情：", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 40 + 45;
            m_strValue = string.Empty;
            // Maps the stage code 1 to 4 to four fixed words. Any other value prints a blank
            // underline.
            if (m_objMentalIllnessInfoLJ_VO.m_intbcdjbq_int == 1)
            {
                m_strValue += "急性发作期";
            }
            else if (m_objMentalIllnessInfoLJ_VO.m_intbcdjbq_int == 2)
            {
                m_strValue += "稳定期";
            }
            else if (m_objMentalIllnessInfoLJ_VO.m_intbcdjbq_int == 3)
            {
                m_strValue += "波动期";
            }
            else if (m_objMentalIllnessInfoLJ_VO.m_intbcdjbq_int == 4)
            {
                m_strValue += "慢性残留期";
            }
            e.Graphics.DrawString(m_strValue ?? "", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 80, intPosY + 15, 290 - 15, intPosY + 15);
            m_objRectangle.X = 277;
            e.Graphics.DrawString("，", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 286;
            e.Graphics.DrawString("暴力行为:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 370;
            m_strValue = string.Empty;
            // The violence grade is shifted by one: code 1 prints grade 0 and code 6 prints grade
            // 5. For example, a stored 3 prints "2 级". Codes outside 1 to 6 print nothing.
            if (m_objMentalIllnessInfoLJ_VO.m_intbcdjblxw_int == 1)
            {
                m_strValue += "0 级";
            }
            else if (m_objMentalIllnessInfoLJ_VO.m_intbcdjblxw_int == 2)
            {
                m_strValue += "1 级";
            }
            else if (m_objMentalIllnessInfoLJ_VO.m_intbcdjblxw_int == 3)
            {
                m_strValue += "2 级";
            }
            else if (m_objMentalIllnessInfoLJ_VO.m_intbcdjblxw_int == 4)
            {
                m_strValue += "3 级";
            }
            else if (m_objMentalIllnessInfoLJ_VO.m_intbcdjblxw_int == 5)
            {
                m_strValue += "4 级";
            }
            else if (m_objMentalIllnessInfoLJ_VO.m_intbcdjblxw_int == 6)
            {
                m_strValue += "5 级";
            }
            e.Graphics.DrawString(m_strValue ?? "", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 354, intPosY + 15, 775, intPosY + 15);
            m_objRectangle.X = 777;
            e.Graphics.DrawString(",", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 160;
            e.Graphics.DrawString("就诊医院：", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 120 - 5;
            e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_strbcdjdiagnosehjalriria_vchr, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 120 - 10, intPosY + 15, 500 - 3, intPosY + 15);
            m_objRectangle.X = 499;
            e.Graphics.DrawString("，", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 499 + 6;
            e.Graphics.DrawString("就诊医院病历号:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 627;
            e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_strbcdjjzyyblh_vchr, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 620, m_objRectangle.Y + 15, 775, m_objRectangle.Y + 15);
            m_objRectangle.X = 777;
            e.Graphics.DrawString(",", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);

            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 140;
            e.Graphics.DrawString("就治地点:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 120 - 5;
            m_strValue = string.Empty;
            // Maps the treatment place code 1 to 3 to three fixed words. Other values leave the
            // field blank.
            if (m_objMentalIllnessInfoLJ_VO.m_intbcdjjzdd_int == 1)
            {
                m_strValue += "门诊";
            }
            else if (m_objMentalIllnessInfoLJ_VO.m_intbcdjjzdd_int == 2)
            {
                m_strValue += "住院";

            }
            else if (m_objMentalIllnessInfoLJ_VO.m_intbcdjjzdd_int == 3)
            {
                m_strValue += "社区";
            }
            e.Graphics.DrawString(m_strValue ?? "", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 120 - 10, intPosY + 15, 290 - 15, intPosY + 15);
            m_objRectangle.X = 277;
            e.Graphics.DrawString("，", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 284;
            e.Graphics.DrawString("服药情况：", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 366;
            m_strValue = string.Empty;
            if (m_objMentalIllnessInfoLJ_VO.m_intbcdjfyqk_int == 1)
            {
                m_strValue += "连续";
            }
            else if (m_objMentalIllnessInfoLJ_VO.m_intbcdjfyqk_int == 2)
            {
                m_strValue += "间断";
            }
            else if (m_objMentalIllnessInfoLJ_VO.m_intbcdjfyqk_int == 3)
            {
                m_strValue += "未服";
            }
            e.Graphics.DrawString(m_strValue ?? "", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 354, m_objRectangle.Y + 15, 500 - 3, m_objRectangle.Y + 15);
            m_objRectangle.X = 499;
            e.Graphics.DrawString("，", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 505;
            e.Graphics.DrawString("服药方式:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 603 - 18;
            m_strValue = string.Empty;
            // Maps the medication method code 1 to 6 to six fixed words. The value starts at 585,
            // and the underline runs from 575 to the right edge.
            if (m_objMentalIllnessInfoLJ_VO.m_intbcdjfyfs_int == 1)
            {
                m_strValue += "自行服药";
            }
            else if (m_objMentalIllnessInfoLJ_VO.m_intbcdjfyfs_int == 2)
            {
                m_strValue += "他人给药";

            }
            else if (m_objMentalIllnessInfoLJ_VO.m_intbcdjfyfs_int == 3)
            {
                m_strValue += "强制给药";
            }
            else if (m_objMentalIllnessInfoLJ_VO.m_intbcdjfyfs_int == 4)
            {
                m_strValue += "暗中投放";
            }
            else if (m_objMentalIllnessInfoLJ_VO.m_intbcdjfyfs_int == 5)
            {
                m_strValue += "注射给药";
            }
            else if (m_objMentalIllnessInfoLJ_VO.m_intbcdjfyfs_int == 6)
            {
                m_strValue += "多途径";
            }
            e.Graphics.DrawString(m_strValue ?? "", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 605 - 30, m_objRectangle.Y + 15, 775, m_objRectangle.Y + 15);
            m_objRectangle.X = 777;
            e.Graphics.DrawString(",", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);

            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 140;
            e.Graphics.DrawString("依从性:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 108;
            m_strValue = string.Empty;
            // Maps the compliance code 1 to 3 to three grade words. The value is drawn at 108,
            // after the short label.
            if (m_objMentalIllnessInfoLJ_VO.m_intbcdjycx_int == 1)
            {
                m_strValue += "好";
            }
            else if (m_objMentalIllnessInfoLJ_VO.m_intbcdjycx_int == 2)
            {
                m_strValue += "中";

            }
            else if (m_objMentalIllnessInfoLJ_VO.m_intbcdjycx_int == 3)
            {
                m_strValue += "差";
            }

            e.Graphics.DrawString(m_strValue ?? "", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 95, m_objRectangle.Y + 15, 290 - 15, m_objRectangle.Y + 15);
            m_objRectangle.X = 277;
            e.Graphics.DrawString("，", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 284;
            e.Graphics.DrawString("不良反应：", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 365;
            // Adverse reaction template with two boxes. Code 1 marks the first at 365, and code 2
            // marks the second at 422 and writes the reaction text at 480. The underline from 455
            // to 775 is drawn whatever the code.
            e.Graphics.DrawString("□无，  □有", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            if (m_objMentalIllnessInfoLJ_VO.m_intbcdjblfy_int == 1)
            {
                m_objRectangle.X = 365;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_intbcdjblfy_int == 2)
            {
                m_objRectangle.X = 422;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
                m_objRectangle.X = 480;
                e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_strbcdjblfyy_vchr, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            m_objRectangle.X = 124;
            e.Graphics.DrawLine(m_GridPen, 455, m_objRectangle.Y + 15, 775, m_objRectangle.Y + 15);
            m_objRectangle.X = 777;
            e.Graphics.DrawString(",", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 140;
            e.Graphics.DrawString("未知原因:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 120 - 5;
            m_strValue = string.Empty;
            // Maps the reason code 1 to 5 to five fixed words, the last being an "other" word with
            // no free text. Other values print nothing.
            if (m_objMentalIllnessInfoLJ_VO.m_intbcdjwzyy_int == 1)
            {
                m_strValue += "经济不允许";
            }
            else if (m_objMentalIllnessInfoLJ_VO.m_intbcdjwzyy_int == 2)
            {
                m_strValue += "觉得病已好";

            }
            else if (m_objMentalIllnessInfoLJ_VO.m_intbcdjwzyy_int == 3)
            {
                m_strValue += "对治疗无信心";
            }
            else if (m_objMentalIllnessInfoLJ_VO.m_intbcdjwzyy_int == 4)
            {
                m_strValue += "药物不良反应";
            }
            else if (m_objMentalIllnessInfoLJ_VO.m_intbcdjwzyy_int == 5)
            {
                m_strValue += "其它";
            }
            e.Graphics.DrawString(m_strValue ?? "", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 120 - 10, intPosY + 15, 290 - 15, intPosY + 15);
            m_objRectangle.X = 277;
            e.Graphics.DrawString("，", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 284;
            e.Graphics.DrawString("治疗效果：", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 366;
            m_strValue = string.Empty;
            // Maps the outcome code 1 to 6 to six fixed words. Other values print nothing.
            if (m_objMentalIllnessInfoLJ_VO.m_intbcdjzlxg_int == 1)
            {
                m_strValue += "痊愈";
            }
            else if (m_objMentalIllnessInfoLJ_VO.m_intbcdjzlxg_int == 2)
            {
                m_strValue += "好转";

            }
            else if (m_objMentalIllnessInfoLJ_VO.m_intbcdjzlxg_int == 3)
            {
                m_strValue += "无变化";
            }
            else if (m_objMentalIllnessInfoLJ_VO.m_intbcdjzlxg_int == 4)
            {
                m_strValue += "加重";
            }
            else if (m_objMentalIllnessInfoLJ_VO.m_intbcdjzlxg_int == 5)
            {
                m_strValue += "死亡";
            }
            else if (m_objMentalIllnessInfoLJ_VO.m_intbcdjzlxg_int == 6)
            {
                m_strValue += "其它";
            }
            e.Graphics.DrawString(m_strValue ?? "", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 354, m_objRectangle.Y + 15, 500 - 3, m_objRectangle.Y + 15);
            m_objRectangle.X = 499;
            e.Graphics.DrawString("。", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            intPosY = intPosY + 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 180;
            // The current-behaviour items below print their yes/no word directly, with no
            // underline or separator. Code 1 draws the "no" word, 2 draws the "yes" word, and any
            // other code leaves the spot empty.
            e.Graphics.DrawString("目前攻击行为相关情况:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            m_objRectangle.X = 40 + 165;
            e.Graphics.DrawString("(重性监护对象必填)", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 480;
            e.Graphics.DrawString("有明显的与被害有关的幻觉、幻想、猜疑、激越、兴奋等精神病性症状:", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);

            if (m_objMentalIllnessInfoLJ_VO.m_intybhyghjd_int == 1)
            {
                m_objRectangle.X = 520 - 10;
                e.Graphics.DrawString("否", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);

            }

            if (m_objMentalIllnessInfoLJ_VO.m_intybhyghjd_int == 2)
            {
                m_objRectangle.X = 520 - 10;
                e.Graphics.DrawString("是", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);

            }
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 280;
            e.Graphics.DrawString("有攻击性、威胁性语言或行为:", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            if (m_objMentalIllnessInfoLJ_VO.m_intygjwxyyxw_int == 1)
            {
                m_objRectangle.X = 250;
                e.Graphics.DrawString("否", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_intygjwxyyxw_int == 2)
            {
                m_objRectangle.X = 250;
                e.Graphics.DrawString("是", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }


            // The second item on the row keeps the Y set for the first one. Only X moves to 390,
            // and its answer goes at 550.
            m_objRectangle.X = 390;
            e.Graphics.DrawString("有明显的社会心理刺激:", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            if (m_objMentalIllnessInfoLJ_VO.m_intymxshxlcj_int == 1)
            {
                m_objRectangle.X = 550;
                e.Graphics.DrawString("否", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_intymxshxlcj_int == 2)
            {
                m_objRectangle.X = 550;
                e.Graphics.DrawString("是", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 250;
            e.Graphics.DrawString("有药物、酒精滥用:", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            if (m_objMentalIllnessInfoLJ_VO.m_intywjjly_int == 1)
            {
                m_objRectangle.X = 178;
                e.Graphics.DrawString("否", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_intywjjly_int == 2)
            {
                m_objRectangle.X = 178;
                e.Graphics.DrawString("是", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }


            m_objRectangle.X = 390;
            e.Graphics.DrawString("缺乏较好的社会支持系统:", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            if (m_objMentalIllnessInfoLJ_VO.m_intqfshzcxt_int == 1)
            {
                m_objRectangle.X = 568;
                e.Graphics.DrawString("否", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            if (m_objMentalIllnessInfoLJ_VO.m_intqfshzcxt_int == 2)
            {
                m_objRectangle.X = 568;
                e.Graphics.DrawString("是", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 700;
            e.Graphics.DrawString("其它(请指明):", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            if (m_objMentalIllnessInfoLJ_VO.m_intmqgjxwxgqt_int == 1)
            {
                m_objRectangle.X = 146;
                e.Graphics.DrawString("否", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            // Only code 2 prints the free text, together with its underline and closing full stop.
            // For code 1 the row shows just the label and the "no" word.
            if (m_objMentalIllnessInfoLJ_VO.m_intmqgjxwxgqt_int == 2)
            {
                m_objRectangle.X = 146;
                e.Graphics.DrawString("是", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);

                m_objRectangle.X = 170;
                e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_strmqgjxwxgqt_vchr, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
                e.Graphics.DrawLine(m_GridPen, 163 + 1, m_objRectangle.Y + 15, 775, m_objRectangle.Y + 15);
                m_objRectangle.X = 777;
                e.Graphics.DrawString("。", m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            }
            intPosY += 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 200;
            e.Graphics.DrawString("目前病情变化和治疗情况:", m_fntTitle, m_slbBrush, m_objRectangle, m_objStringFormat);
            // The free-text paragraph starts at 1080 in a 760-wide, 100-high rectangle, so it can
            // wrap onto several lines. Text below the rectangle's height is cut off.
            intPosY = intPosY + 30;
            m_objRectangle.X = 40;
            m_objRectangle.Y = intPosY;
            m_objRectangle.Width = 760;
            m_objRectangle.Height = 100;
            e.Graphics.DrawString(m_objMentalIllnessInfoLJ_VO.m_strmqbqbhzlqk_vchr, m_fotContentFont, m_slbBrush, m_objRectangle, m_objStringFormat);
            // Draws the page number at the same fixed point as page one. HasMorePages is left
            // false here, which ends the print job after this page.
            e.Graphics.DrawString("第  2  页", m_fotContentFont, m_slbBrush, 390, 1115);
            #endregion
        }
        /// <summary>
        /// Fixed page geometry. Within the page routines, LeftX (40) positions the two part boxes.
        /// The values are page coordinates in the same units as the hard-coded positions.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 30,			    // 上部Y座标
            BottomY = 1090,		    // 下部Y座标
            LeftX = 40,			    // 左X座标
            RightX = 787,		    // 右X座标
            RowStep = 25,			// 标准行距
            /// <summary>
            /// Derived from the edges above: 787 - 40 = 747.
            /// </summary>
            Width = RightX - LeftX,	// 总列宽
            Height = 1010	        // 总高度
        }
        #endregion

        /// <summary>
        /// 打印内容结构类
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            /// <summary>
            /// 打印排版工具类
            /// </summary>
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintLineTool;


            /// <summary>
            /// Title printed in bold above the content. It is set from element 1 of the array given
            /// to m_ObjPrintLineInfo, and m_mthPrintNextLine also searches it for a fixed phrase to
            /// decide on extra spacing.
            /// </summary>
            private string m_strTitle;
            /// <summary>
            /// When 1, the content begins on the line below the title. Any other value lets the
            /// first content line share the title's y.
            /// </summary>
            private int m_intContentAtNextLine = 1;	//内容另起一行打印标记

            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;

            /// <summary>
            /// True until the title has been drawn once. m_mthReset sets it back so the block can
            /// print again.
            /// </summary>
            private bool m_blnIsFirstPrint = true;

            /// <summary>
            /// 构造函数
            /// </summary>
            public clsPrintContent()
            {
                // The line tool holds the content text and hands out one laid-out line at a time.
                // It is created once and reused across resets.
                m_objPrintLineTool = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// Prints the next part of the block and moves p_intPosY past what it drew. For
            /// example, with two content lines, a next-line flag of 1 and a start y of 100: the
            /// first call draws the title at 100, moves to 125 and prints line one there, ending at
            /// 150 with more lines left; the second call prints line two at 150, ends at 175 and
            /// reports no more lines.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // On the first call the title is drawn at m_intTitlePosX with a fresh bold SimSun
                // 10.5 font and the standard black brush. The flag is then cleared so the title is
                // not repeated on later calls.
                if (m_blnIsFirstPrint)
                {
                    Font font = new Font("SimSun", 10.5f, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, font, Brushes.Black, m_intTitlePosX, p_intPosY);//"宋体"
                    m_blnIsFirstPrint = false;
                    if (m_intContentAtNextLine == 1)
                        p_intPosY += 25;
                    // When the line tool already reports no further line, 25 more is added, so a
                    // block with no content lines still leaves a full row of space under its
                    // title.
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())//如果内容只有一行
                        p_intPosY += 25;
                }
                // At most one content line is printed per call, at m_intContentPosX and within
                // m_intContentWidth. Each printed line advances y by the fixed step of 25.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY += 25;
                }
                // Sets the inherited m_blnHaveMoreLine from the line tool, so the caller knows
                // whether to call again, possibly on a later page.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    m_blnHaveMoreLine = false;
                    // When the block ends, a title containing the fixed phrase gets an extra 25 of
                    // space below it. Other titles get none.
                    if (m_strTitle.Contains("危险因素控制"))
                        p_intPosY += 25;

                }
            }

            /// <summary>
            /// Restores the state needed to print the block again from its start: more lines
            /// pending, title not yet drawn, and the line tool rewound.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                m_objPrintLineTool.m_mthRestartPrint();
            }

            /// <summary>
            /// The getter returns the inherited m_objPrintLineInfo field. The setter instead
            /// unpacks the given array into this object's fields and the line tool.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    // A null value is ignored, so the title, positions and content from an earlier
                    // assignment stay in place.
                    if (value != null)
                    {
                        // The value must be an object array of at least six elements: [0] content
                        // text, [1] title, [2] title x, [3] content x, [4] content width, [5]
                        // next-line flag. Elements 2 to 5 must format as integers, or Int32.Parse
                        // throws FormatException. A non-array throws InvalidCastException.
                        object[] o = (object[])value;
                        m_strTitle = o[1].ToString();
                        m_intTitlePosX = Int32.Parse(o[2].ToString());
                        m_intContentPosX = Int32.Parse(o[3].ToString());
                        m_intContentWidth = Int32.Parse(o[4].ToString());
                        m_intContentAtNextLine = Int32.Parse(o[5].ToString());
                        // The content text is handed to the line tool last, after the layout
                        // numbers are stored. The second argument passed to it is an empty string.
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(o[0].ToString(), "");
                    }
                }
            }
        }
    }
}
