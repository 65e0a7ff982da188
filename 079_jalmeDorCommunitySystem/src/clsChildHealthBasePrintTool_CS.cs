/*
 * Prints a newborn home-visit record as one ruled form page with System.Drawing, placing the
 * resident's identity fields and the visit record's answers at fixed coordinates. The caller first
 * creates the fonts, pen and brush with m_mthInitPrintTool and supplies the resident and visit
 * record through one of the m_mthSetPrintInfo overloads. It then forwards the PrintPage event to
 * m_mthPrintPage, which casts the argument and hands it to m_mthPrintPageSub. That method moves a
 * running Y coordinate down the page in 25-unit rows, drawing each row's label, column rules and
 * stored value, with most coded answers printed as a digit over a '□' box near the right edge. The
 * nested clsPrintContent prints a bold title followed by wrapped text one line per call, and
 * m_mthDisposePrintTools releases the drawing objects afterwards.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Control;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Pub.Template.Gui;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 新生儿家庭访视表打印工具
    /// </summary>
    public class clsChildHealthBasePrintTool_CS : infPrintTool
    {
        /// <summary>
        /// 打印区域坐标信息枚举
        /// </summary>
        public enum enmRectangleInfo
        {
            /// <summary>
            /// Page geometry in Graphics page units. RightX equals LeftX plus Width (40 + 747 =
            /// 787), and every ruled row of the table is RowStep (25) tall, the amount by which
            /// m_mthPrintPageSub advances its running Y. TopY is where the form title is drawn; the
            /// border height used on the page is derived from Height rather than from BottomY.
            /// </summary>
            TopY = 30,
            BottomY = 1090,
            LeftX = 40,
            RightX = 787,
            RowStep = 25,
            Width = 747,
            Height = 1010,
        }

        #region 异常情况打印内容类
        /// <summary>
        /// Prints a block made of a bold title and a body of wrapped text, one body line per call
        /// of m_mthPrintNextLine, moving the caller's Y down 25 units per row. Text and layout are
        /// loaded through m_ObjPrintLineInfo, m_mthReset rewinds the block so it can be printed
        /// again, and the inherited m_blnHaveMoreLine tells the caller whether another call is
        /// needed.
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            /// <summary>
            /// Holds the body text and the position of the next line to print; m_BlnHaveNextLine
            /// reports whether a line remains and m_mthRestartPrint rewinds to the first one.
            /// </summary>
            private clsPrintRichTextContext m_objPrintLineTool;
            private string m_strTitle;                          // 标题字符串
            private int m_intTitlePosX;                         // 标题X轴坐标
            private int m_intContentPosX;                       // 内容X轴坐标
            private int m_intContentWidth;                      // 内容宽度
            /// <summary>
            /// Cleared once the title has been drawn, so the title appears only on the first call
            /// after construction or after m_mthReset.
            /// </summary>
            private bool m_blnIsFirstPrint = true;              // 是否第一次打印
            /// <summary>
            /// Read from the sixth element of the info array. Only the value 1 moves the body to
            /// the row below the title; any other value leaves the first body line on the title's
            /// row, placed at m_intContentPosX.
            /// </summary>
            private int m_intContentAtNextLine = 1;             // 1-标题占一行；0-标题顶格
            /// <summary>
            /// 构造方法，黑色宋体字
            /// </summary>
            public clsPrintContent()
            {
                // The body is black 10.5-point text, the same size as the bold title drawn in
                // m_mthPrintNextLine, so both fit the fixed 25-unit row step used for every line.
                m_objPrintLineTool = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// 打印下一行内容
            /// </summary>
            /// <param name="p_intPosY">当前打印起始位置的Y坐标,打印结束后其值被修改为打印该单元结束后的位置</param>
            /// <param name="p_objGrp">要打印的Graphics对象</param>
            /// <param name="p_fntNormalText">普通文本的字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnIsFirstPrint)	// 第一次打印，要打印标题
                {
                    // The title is bold at the body's point size and is drawn at the title X from
                    // the info array and at the caller's current Y.
                    Font l_fntTitleText = new Font("SimSun", 10.5f, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, l_fntTitleText, Brushes.Black, m_intTitlePosX, p_intPosY);

                    // Cleared before any body line is printed, so every later call for the same
                    // block goes straight to the next body line.
                    m_blnIsFirstPrint = false;
                    if (m_intContentAtNextLine == 1)
                        p_intPosY += 25;

                    // When the body has no lines at all, one more row is reserved below the title,
                    // so an empty block still takes space: with the title on its own row it
                    // advances 50 units in total and reports no further lines.
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY += 25;
                }
                // At most one body line is printed per call; the caller keeps calling while
                // m_blnHaveMoreLine is true.
                if (m_objPrintLineTool.m_BlnHaveNextLine())	// 如果有下一行，打印
                {
                    // Prints the next wrapped line inside m_intContentWidth starting at
                    // m_intContentPosX. Each printed line takes exactly one 25-unit row whatever
                    // the font height, which keeps the block aligned with the page's row grid.
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY += 25;
                }
                // Checked again after printing, so the flag reflects whether this block needs
                // another call rather than whether this call printed anything.
                if (m_objPrintLineTool.m_BlnHaveNextLine())	// 设置是否有更多行
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                    // Blocks whose title contains this text get one blank row after their last
                    // line, separating them from whatever is printed next; all other blocks end
                    // directly after their last line.
                    if (m_strTitle.Contains("危险因素控制"))
                    {
                        p_intPosY += 25;
                    }
                }
            }

            /// <summary>
            /// 重置打印位置，为第一次打印做准备。
            /// </summary>
            public override void m_mthReset()
            {
                // Resets all three pieces of printing state together: the inherited more-lines
                // flag, the title flag so the title prints again, and the body's line position.
                // Leaving any one out would make the next pass print without its title or without
                // its text.
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                m_objPrintLineTool.m_mthRestartPrint();
            }

            /// <summary>
            /// 用于存储诊断条目信息的对象，不同的子类可以定义自己的信息存储结构
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                // Expects an object array of six elements in this order: body text, title, title
                // X, body X, body width and the title-row flag. Elements 2 to 5 go through
                // ToString and int.Parse, so each must render as an integer such as 40 or "40"; a
                // shorter array throws IndexOutOfRangeException and a non-numeric value throws
                // FormatException. A null value leaves every previous setting in place.
                set
                {
                    // 设置打印内容时，传入的参数是个object数组，依次包含：
                    // 打印内容字符串、标题字符串、标题X坐标、内容X坐标、内容宽度、标题是否占一行
                    if (value != null)
                    {
                        object[] l_objZiFuChuanArr = (object[])value;
                        m_strTitle = l_objZiFuChuanArr[1].ToString();
                        m_intTitlePosX = int.Parse(l_objZiFuChuanArr[2].ToString());
                        m_intContentPosX = int.Parse(l_objZiFuChuanArr[3].ToString());
                        m_intContentWidth = int.Parse(l_objZiFuChuanArr[4].ToString());
                        m_intContentAtNextLine = int.Parse(l_objZiFuChuanArr[5].ToString());
                        // The body text is loaded after the layout fields and passed with an empty
                        // second argument. Loading new content here does not touch
                        // m_blnIsFirstPrint, so m_mthReset is what makes the title print again for
                        // a reused block.
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(l_objZiFuChuanArr[0].ToString(), "");
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }
        #endregion

        #region  字段
        /// <summary>
        /// The fonts, pen and brush stay null until m_mthInitPrintTool runs. m_mthPrintPageSub and
        /// m_mthDisposePrintTools use them without checks, so initialisation has to come before
        /// either call.
        /// </summary>
        private Font m_fotTitleFont = null;
        private Font m_fotSubTitleFont = null;
        private Font m_fotContentFont = null;

        private Pen m_GridPen = null;
        private SolidBrush m_slbBrush = null;

        /// <summary>
        /// Supplies the name, resident code, sex, birth date, ID card number and home address
        /// printed in the header rows of the form.
        /// </summary>
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;					// 居民信息

        //新生儿随访记录表对象
        private clsNewbornHomeVisitRecord_VO m_objNewbornHomeVisitRecordVo = null;
        #endregion

        /// <summary>
        /// 初始化打印参数
        /// </summary>
        /// <param name="p_objArg">要设置打印参数的对象</param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // Three text sizes are used on the page: 15-point bold for the form title, 12-point
            // bold for the name and resident-code line above the table, and 10.5-point regular for
            // every table cell.
            m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);
            // A 1-unit black pen draws the outer border and every row and column rule; the solid
            // black brush fills all text.
            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
        }

        /// <summary>
        /// 设置打印内容
        /// </summary>
        /// <param name="p_objCurrentPatient">当前居民信息</param>
        /// <param name="p_objCurrentRecordContent">新生儿随访记录表对象</param>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            // The record argument is cast directly, so anything other than a
            // clsNewbornHomeVisitRecord_VO throws InvalidCastException here. A null record passes
            // the cast and is only reported later by m_mthInitPrintContent.
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objNewbornHomeVisitRecordVo = (clsNewbornHomeVisitRecord_VO)p_objCurrentRecordContent;
        }

        /// <summary>
        /// 设置打印内容
        /// </summary>
        /// <param name="p_objCurrentPatient">当前居民信息</param>
        /// <param name="p_objNewbornHomeVisitRecordVo">新生儿随访记录表对象</param>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, clsNewbornHomeVisitRecord_VO p_objNewbornHomeVisitRecordVo)
        {
            // Typed overload that stores both references as given. m_mthPrintPageSub reads fields
            // from both objects, so both must be non-null by the time a page is printed.
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objNewbornHomeVisitRecordVo = p_objNewbornHomeVisitRecordVo;
        }

        /// <summary>
        /// 设置打印内容
        /// </summary>
        public void m_mthSetPrintContent(object p_objContent)
        {

        }

        /// <summary>
        /// 初始化打印内容，准备打印
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Warns through a modal message box when no visit record has been supplied. The method
            // returns normally in both cases, so the record still has to be set before
            // m_mthPrintPage runs.
            if (m_objNewbornHomeVisitRecordVo == null)
            {
                MessageBox.Show("新生儿随访记录表尚未初始化。", "提示", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// 返回可能在打印后需要的信息
        /// </summary>
        public object m_objGetPrintInfo()
        {
            // Returns null: this tool hands back no information for use after printing.
            return null;
        }

        /// <summary>
        /// 释放打印资源
        /// </summary>
        /// <param name="p_objArg">要释放资源的打印参数对象</param>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Disposes the five drawing objects made by m_mthInitPrintTool. Because each field is
            // dereferenced, calling this before initialisation throws NullReferenceException;
            // after it runs, m_mthInitPrintTool must be called again before another page can be
            // printed with these fonts and pens.
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        /// <summary>
        /// 开始打印
        /// </summary>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
        }

        /// <summary>
        /// 打印具体的页 
        /// </summary>
        /// <param name="p_objPrintArg">打印参数</param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be the PrintPageEventArgs of a PrintDocument PrintPage event, or
            // the cast throws. The whole form is drawn on this one page, and HasMorePages is not
            // set here.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 结束打印
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
        }

        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // l_intStartY is the running Y position. It starts at TopY (30) and each section adds
            // RowStep (25) or a multiple of it, so the top of every row depends on the heights of
            // all rows above it.
            int l_intStartY = (int)enmRectangleInfo.TopY;

            //标题
            SizeF l_sfSize = e.Graphics.MeasureString("新生儿家庭随访记录表", this.m_fotTitleFont);
            // Centres the title on the border: 373 is about half of Width (747), and the 40 added
            // in the DrawString call is LeftX. For a title measuring 300 units wide, X = 373 - 150
            // = 223, drawn at 263, so its middle is at 413, the centre of the 40 to 787 border.
            int l_intTitleX = (int)(373 - l_sfSize.Width / 2);
            e.Graphics.DrawString("新生儿家庭随访记录表", this.m_fotTitleFont, this.m_slbBrush, 40 + l_intTitleX, l_intStartY);

            // Leaves 50 units for the title, which puts the name and code line at y = 80.
            l_intStartY = l_intStartY + 50;

            //序号
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, this.m_fotSubTitleFont, this.m_slbBrush, 60, l_intStartY);
            // The code label depends on the code's length: 16 characters give a pattern of 2 + 5
            // boxes and 17 characters give 3 + 5, matching the 7 or 8 trailing characters printed
            // into the boxes further down. Codes of any other length print neither the label nor
            // the characters.
            if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 16)
            {
                SizeF l_Size = e.Graphics.MeasureString("编号□□-□□□□□", m_fotSubTitleFont);
                // Right-aligns the label 20 units inside RightX (787) by subtracting its measured
                // width. The character positions below are fixed numbers that assume the label
                // ends up where this measurement with the 12-point bold font puts it.
                e.Graphics.DrawString("编号□□-□□□□□", m_fotSubTitleFont, m_slbBrush, 787 - l_Size.Width - 20, l_intStartY);
            }
            else if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 17)
            {
                SizeF l_Size = e.Graphics.MeasureString("编号□□□-□□□□□", m_fotSubTitleFont);
                e.Graphics.DrawString("编号□□□-□□□□□", m_fotSubTitleFont, m_slbBrush, 787 - l_Size.Width - 20, l_intStartY);
            }

            // After these 20 units the table starts at y = 100.
            l_intStartY = l_intStartY + 20;

            //边框
            int l_intHeight = (int)enmRectangleInfo.Height - 233;
            // The outer border is Height - 233 = 777 units tall, spanning y = 100 to 877. The last
            // row, the signature row at y = 850, ends at 875 just inside it, so adding or removing
            // rows means changing the 233 as well.
            e.Graphics.DrawRectangle(this.m_GridPen, new Rectangle((int)enmRectangleInfo.LeftX, l_intStartY, (int)enmRectangleInfo.Width, l_intHeight));
            // One RectangleF is reused for every text cell. Each draw sets only the members that
            // change, so X, Y, Width and Height carry over from the previous cell and each must be
            // set again when a cell needs a different value.
            RectangleF l_rctfBorder = new RectangleF();
            l_rctfBorder.X = (int)enmRectangleInfo.LeftX;
            l_rctfBorder.Height = (int)enmRectangleInfo.RowStep;

            // Shared StringFormat, centred both ways by default, so each label sits in the middle
            // of its rectangle. Wherever a free-text value is drawn with Near alignment, the code
            // switches back to Center straight afterwards, because the labels that follow rely on
            // centring.
            StringFormat l_stfFont = new StringFormat();
            l_stfFont.Alignment = StringAlignment.Center;
            l_stfFont.LineAlignment = StringAlignment.Center;
            string l_strCode = null;
            string l_strSingle = null;
            // The code characters go one row above the table (y = 100 - 25 = 75), level with the
            // name line at y = 80, each centred in a 30-unit cell over its box.
            l_rctfBorder.Y = l_intStartY - (int)enmRectangleInfo.RowStep;
            l_rctfBorder.Width = ((int)enmRectangleInfo.RowStep + 5);

            //编码     
            if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 16)
            {
                // For a 16-character code, characters 9 to 15, seven in all, are drawn one per
                // box. The step from 649 to 675 is wider than the rest because it passes over the
                // hyphen between the second and third box.
                l_rctfBorder.X = 630;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[9].ToString(), this.m_fotSubTitleFont, m_slbBrush, l_rctfBorder, l_stfFont);
                l_rctfBorder.X = 649;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[10].ToString(), this.m_fotSubTitleFont, m_slbBrush, l_rctfBorder, l_stfFont);
                l_rctfBorder.X = 675;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[11].ToString(), this.m_fotSubTitleFont, m_slbBrush, l_rctfBorder, l_stfFont);
                l_rctfBorder.X = 694;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[12].ToString(), this.m_fotSubTitleFont, m_slbBrush, l_rctfBorder, l_stfFont);
                l_rctfBorder.X = 712;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[13].ToString(), this.m_fotSubTitleFont, m_slbBrush, l_rctfBorder, l_stfFont);
                l_rctfBorder.X = 729;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[14].ToString(), this.m_fotSubTitleFont, m_slbBrush, l_rctfBorder, l_stfFont);
                l_rctfBorder.X = 745;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[15].ToString(), this.m_fotSubTitleFont, m_slbBrush, l_rctfBorder, l_stfFont);
            }
            else if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 17)
            {
                // For a 17-character code, characters 9 to 16, eight in all, are drawn. The first
                // box is further left (612) because the longer label is right-aligned and so
                // starts earlier, and the step from 648 to 674 passes over the hyphen after the
                // third box.
                l_rctfBorder.X = 612;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[9].ToString(), this.m_fotSubTitleFont, m_slbBrush, l_rctfBorder, l_stfFont);
                l_rctfBorder.X = 629;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[10].ToString(), this.m_fotSubTitleFont, m_slbBrush, l_rctfBorder, l_stfFont);
                l_rctfBorder.X = 648;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[11].ToString(), this.m_fotSubTitleFont, m_slbBrush, l_rctfBorder, l_stfFont);
                l_rctfBorder.X = 674;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[12].ToString(), this.m_fotSubTitleFont, m_slbBrush, l_rctfBorder, l_stfFont);
                l_rctfBorder.X = 693;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[13].ToString(), this.m_fotSubTitleFont, m_slbBrush, l_rctfBorder, l_stfFont);
                l_rctfBorder.X = 710;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[14].ToString(), this.m_fotSubTitleFont, m_slbBrush, l_rctfBorder, l_stfFont);
                l_rctfBorder.X = 727;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[15].ToString(), this.m_fotSubTitleFont, m_slbBrush, l_rctfBorder, l_stfFont);
                l_rctfBorder.X = 743;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[16].ToString(), this.m_fotSubTitleFont, m_slbBrush, l_rctfBorder, l_stfFont);
            }

            //性别
            l_rctfBorder.Y = l_intStartY;
            l_rctfBorder.Width = 100;
            // Sex row at y = 100. The label cell runs from x = 20 to 120, so the centred label's
            // middle is at x = 70, inside the first column (40 to 120).
            l_rctfBorder.X = 20;
            e.Graphics.DrawString("性别", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX + 80), l_intStartY, (int)(enmRectangleInfo.LeftX + 80), l_intStartY + (int)(enmRectangleInfo.RowStep));
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 80);
            l_rctfBorder.Width = 340;
            e.Graphics.DrawString("0 未知的性别 1 男 2女 9 未说明性别 □", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            // Maps the stored sex text to its code by suffix. The four checks are independent, so
            // the last one that matches sets the code; a value matching none of the suffixes
            // leaves l_strCode null.
            if (m_objCurrentInhabitantVO.m_strSEX_VCHR.EndsWith("未知的性别"))
            {
                l_strCode = "0";
            }
            if (m_objCurrentInhabitantVO.m_strSEX_VCHR.EndsWith("男"))
            {
                l_strCode = "1";
            }
            if (m_objCurrentInhabitantVO.m_strSEX_VCHR.EndsWith("女"))
            {
                l_strCode = "2";
            }
            if (m_objCurrentInhabitantVO.m_strSEX_VCHR.EndsWith("未说明性别"))
            {
                l_strCode = "9";
            }
            // The code cell starts at x = 251 and still has the 340 width set above, so the
            // centred code's middle lands at x = 421; it is raised 2 units above the row's own Y.
            l_rctfBorder.X = 300 - 49;
            l_rctfBorder.Y = l_intStartY - 2;
            e.Graphics.DrawString(l_strCode, m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            // Rules at LeftX + 80, + 420 and + 520 split each header row into label, value, second
            // label and second value. The last value cell is 227 wide and ends exactly at RightX
            // (40 + 520 + 227 = 787).
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX + 80 + 340), l_intStartY, (int)(enmRectangleInfo.LeftX + 80 + 340), l_intStartY + (int)(enmRectangleInfo.RowStep));
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 80 + 340);
            l_rctfBorder.Y = l_intStartY;
            l_rctfBorder.Width = 100;
            e.Graphics.DrawString("出生日期", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX + 80 + 340 + 100), l_intStartY, (int)(enmRectangleInfo.LeftX + 80 + 340 + 100), l_intStartY + (int)(enmRectangleInfo.RowStep));
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 80 + 340 + 100);
            l_rctfBorder.Width = 227;
            // The resident's birth date prints as four-digit year, then month and day, each
            // followed by its Chinese unit character.
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);

            l_intStartY = l_intStartY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX), l_intStartY, (int)(enmRectangleInfo.RightX), l_intStartY);

            //身份证号
            l_rctfBorder.X = (int)enmRectangleInfo.LeftX;
            l_rctfBorder.Y = l_intStartY;
            l_rctfBorder.Width = 80;
            e.Graphics.DrawString("身份证号", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX + 80), l_intStartY, (int)(enmRectangleInfo.LeftX + 80), l_intStartY + (int)(enmRectangleInfo.RowStep));
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 80);
            l_rctfBorder.Width = 340;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strIDCARD_VCHR, m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX + 80 + 340), l_intStartY, (int)(enmRectangleInfo.LeftX + 80 + 340), l_intStartY + (int)(enmRectangleInfo.RowStep));
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 80 + 340);
            l_rctfBorder.Width = 100;
            e.Graphics.DrawString("家庭住址", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX + 80 + 340 + 100), l_intStartY, (int)(enmRectangleInfo.LeftX + 80 + 340 + 100), l_intStartY + (int)(enmRectangleInfo.RowStep));
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 80 + 340 + 100);
            // The address cell starts 9 units above the row and is 50 tall, so a long address can
            // wrap onto two lines while staying centred near the row: for the ID row at y = 125
            // the cell runs 116 to 166 and its middle is at 141.
            l_rctfBorder.Y = l_intStartY - 9;
            l_rctfBorder.Width = 227;
            l_rctfBorder.Height = 50;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strHOMEADDRESS_VCHR, m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);

            l_intStartY = l_intStartY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX), l_intStartY, (int)(enmRectangleInfo.RightX), l_intStartY);

            //父亲
            l_rctfBorder.X = (int)enmRectangleInfo.LeftX - 10;
            l_rctfBorder.Y = l_intStartY;
            l_rctfBorder.Width = 80;
            l_rctfBorder.Height = 25;
            e.Graphics.DrawString("父亲", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX + 80), l_intStartY, (int)(enmRectangleInfo.LeftX + 80), l_intStartY + (int)(enmRectangleInfo.RowStep));
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 80);
            l_rctfBorder.Width = 100;
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 60);
            e.Graphics.DrawString("姓名:", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 95);
            // A missing name or phone number prints as an empty string through the ?? "" fallback.
            e.Graphics.DrawString(m_objNewbornHomeVisitRecordVo.m_strFATHERNAME_VCHR ?? "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX + 180), l_intStartY, (int)(enmRectangleInfo.LeftX + 180), l_intStartY + (int)(enmRectangleInfo.RowStep));
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 180);
            l_rctfBorder.Width = 180;
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 120);
            e.Graphics.DrawString("职业:", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 180);
            // The father's occupation is drawn left-aligned in a 150 x 40 cell starting at y = 143
            // so it can wrap onto two lines. Both 143 and the 150 restored below are fixed numbers
            // equal to this row's Y (150) minus 7 and the Y itself, which holds only while every
            // row above keeps its current height.
            l_stfFont.Alignment = StringAlignment.Near;
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 180 + 45);
            l_rctfBorder.Width = 150;
            l_rctfBorder.Height = 40;
            l_rctfBorder.Y = 143;
            e.Graphics.DrawString(m_objNewbornHomeVisitRecordVo.m_strFATHERJOBCODE_VCHR ?? "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_stfFont.Alignment = StringAlignment.Center;
            l_rctfBorder.Height = 25;
            l_rctfBorder.Y = 150;
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX + 180 + 180), l_intStartY, (int)(enmRectangleInfo.LeftX + 180 + 180), l_intStartY + (int)(enmRectangleInfo.RowStep));
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 180 + 180);
            l_rctfBorder.Width = 387;
            e.Graphics.DrawString("", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 180 + 180);
            l_rctfBorder.Width = 160;
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 180 + 180 - 40);
            e.Graphics.DrawString("联系电话:", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 180 + 180 + 30);
            e.Graphics.DrawString(m_objNewbornHomeVisitRecordVo.m_strFATHERPHONE_VCHR ?? "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX + 180 + 180 + 160), l_intStartY, (int)(enmRectangleInfo.LeftX + 180 + 180 + 160), l_intStartY + (int)(enmRectangleInfo.RowStep));
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 180 + 180 + 160);
            l_rctfBorder.Width = 227;
            e.Graphics.DrawString("", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 180 + 180 + 160);
            l_rctfBorder.Width = 80;
            e.Graphics.DrawString("出生日期", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX + 180 + 180 + 160 + 80), l_intStartY, (int)(enmRectangleInfo.LeftX + 180 + 180 + 160 + 80), l_intStartY + (int)(enmRectangleInfo.RowStep));
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 180 + 180 + 160 + 80);
            l_rctfBorder.Width = 147;
            // A birth date equal to default(DateTime), which formats as 0001年01月01日, counts as not
            // recorded and leaves the cell blank; any other date prints in the year-month-day
            // form.
            if (m_objNewbornHomeVisitRecordVo.m_strFATHERBIRTH_DAT.ToString("yyyy年MM月dd日").Equals("0001年01月01日"))
            {
                e.Graphics.DrawString("", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            }
            else
            {
                e.Graphics.DrawString(m_objNewbornHomeVisitRecordVo.m_strFATHERBIRTH_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            }


            l_intStartY = l_intStartY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX), l_intStartY, (int)(enmRectangleInfo.RightX), l_intStartY);

            //母亲
            l_rctfBorder.X = (int)enmRectangleInfo.LeftX - 10;
            l_rctfBorder.Y = l_intStartY;
            l_rctfBorder.Width = 80;
            e.Graphics.DrawString("母亲", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX + 80), l_intStartY, (int)(enmRectangleInfo.LeftX + 80), l_intStartY + (int)(enmRectangleInfo.RowStep));
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 80);
            l_rctfBorder.Width = 100;
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 60);
            e.Graphics.DrawString("姓名:", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 95);
            e.Graphics.DrawString(m_objNewbornHomeVisitRecordVo.m_strMOTHERNAME_VCHR ?? "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX + 180), l_intStartY, (int)(enmRectangleInfo.LeftX + 180), l_intStartY + (int)(enmRectangleInfo.RowStep));
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 180);
            l_rctfBorder.Width = 180;
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 120);
            e.Graphics.DrawString("职业:", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 180);
            l_stfFont.Alignment = StringAlignment.Near;
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 180 + 45);
            l_rctfBorder.Width = 150;
            l_rctfBorder.Height = 40;
            // The mother row repeats the father row one row lower, at y = 175. The fixed numbers
            // 168 and 175 here are that Y minus 7 and the Y itself, and they must change if the
            // row moves.
            l_rctfBorder.Y = 168;
            e.Graphics.DrawString(m_objNewbornHomeVisitRecordVo.m_strMOTHERJOBCODE_VCHR ?? "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_stfFont.Alignment = StringAlignment.Center;
            l_rctfBorder.Height = 25;
            l_rctfBorder.Y = 175;
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX + 180 + 180), l_intStartY, (int)(enmRectangleInfo.LeftX + 180 + 180), l_intStartY + (int)(enmRectangleInfo.RowStep));
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 180 + 180);
            l_rctfBorder.Width = 387;
            e.Graphics.DrawString("", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 180 + 180);
            l_rctfBorder.Width = 160;
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 180 + 180 - 40);
            e.Graphics.DrawString("联系电话:", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 180 + 180 + 30);
            e.Graphics.DrawString(m_objNewbornHomeVisitRecordVo.m_strMOTHERPHONE_VCHR ?? "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX + 180 + 180 + 160), l_intStartY, (int)(enmRectangleInfo.LeftX + 180 + 180 + 160), l_intStartY + (int)(enmRectangleInfo.RowStep));
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 180 + 180 + 160);
            l_rctfBorder.Width = 227;
            e.Graphics.DrawString("", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 180 + 180 + 160);
            l_rctfBorder.Width = 80;
            e.Graphics.DrawString("出生日期", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX + 180 + 180 + 160 + 80), l_intStartY, (int)(enmRectangleInfo.LeftX + 180 + 180 + 160 + 80), l_intStartY + (int)(enmRectangleInfo.RowStep));
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 180 + 180 + 160 + 80);
            l_rctfBorder.Width = 147;
            if (m_objNewbornHomeVisitRecordVo.m_strMOTHERBIRTH_DAT.ToString("yyyy年MM月dd日").Equals("0001年01月01日"))
            {
                e.Graphics.DrawString("", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            }
            else
            {
                e.Graphics.DrawString(m_objNewbornHomeVisitRecordVo.m_strMOTHERBIRTH_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            }

            //出生孕周
            l_strCode = string.Empty;
            l_strSingle = string.Empty;
            l_intStartY = l_intStartY + (int)enmRectangleInfo.RowStep;
            // Gestational-week row at y = 200. From here on each row spans the full width, with
            // its answer box centred near the right edge at LeftX + 735 (a 100-wide cell starting
            // at LeftX + 685).
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX), l_intStartY, (int)(enmRectangleInfo.RightX), l_intStartY);
            l_rctfBorder.X = (int)enmRectangleInfo.LeftX - 20;
            l_rctfBorder.Y = l_intStartY;
            l_rctfBorder.Width = 200;
            e.Graphics.DrawString("出生孕周________周", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            // The weeks value is drawn in the same 200-wide centred rectangle as its label, so it
            // lands in the middle of the label, on the blank.
            e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_strBORNWEEKS_VCHR, this.m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX + 200), l_intStartY, (int)(enmRectangleInfo.LeftX + 200), l_intStartY + (int)(enmRectangleInfo.RowStep));
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 200);
            l_rctfBorder.Width = 450;
            e.Graphics.DrawString("母亲妊娠期患病情况 1 糖尿病 2 妊娠期高血压 3 其他_______", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            // The illness flags are read by position as at least three characters, one per option;
            // a shorter string throws IndexOutOfRangeException. The "other" text prints only when
            // neither of the first two flags is '1'.
            if (this.m_objNewbornHomeVisitRecordVo.m_strGESTATIONILLNESS_CHR[0] == '1' || this.m_objNewbornHomeVisitRecordVo.m_strGESTATIONILLNESS_CHR[1] == '1')
            {
                l_strCode = "";
            }
            else
            {
                l_strCode = this.m_objNewbornHomeVisitRecordVo.m_strGESTATIONILLNESS_OTHER_VCHR;
            }
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 200 + 390);
            l_stfFont.Alignment = StringAlignment.Near;
            e.Graphics.DrawString(l_strCode, m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_stfFont.Alignment = StringAlignment.Center;
            // This rule at LeftX + 697 (x = 737) runs 450 units, eighteen rows, from y = 200 down
            // to 650, the bottom of the umbilical-cord row, and separates the answer boxes from
            // the row texts.
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX + 697), l_intStartY, (int)(enmRectangleInfo.LeftX + 697), l_intStartY + 450);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 685);
            l_rctfBorder.Width = 100;
            e.Graphics.DrawString("□", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            // The box shows the last set flag, because each later test overwrites l_strSingle.
            // Example: "110" shows 2 with the other text hidden; "001" shows 3 and prints the
            // other text.
            if (this.m_objNewbornHomeVisitRecordVo.m_strGESTATIONILLNESS_CHR[0] == '1')
            {
                l_strSingle = "1";
            }
            if (this.m_objNewbornHomeVisitRecordVo.m_strGESTATIONILLNESS_CHR[1] == '1')
            {
                l_strSingle = "2";
            }
            if (this.m_objNewbornHomeVisitRecordVo.m_strGESTATIONILLNESS_CHR[2] == '1')
            {
                l_strSingle = "3";
            }
            e.Graphics.DrawString(l_strSingle, m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 750);
            l_rctfBorder.Width = -3;

            //助产机构名称
            l_intStartY = l_intStartY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX), l_intStartY, (int)(enmRectangleInfo.RightX), l_intStartY);
            l_rctfBorder.X = (int)enmRectangleInfo.LeftX - 10;
            l_rctfBorder.Y = l_intStartY;
            l_rctfBorder.Width = 200;
            e.Graphics.DrawString("助产机构名称________", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            // Twelve leading spaces push the centred name to the right, past the label's own text
            // and onto its blank.
            e.Graphics.DrawString("            " + this.m_objNewbornHomeVisitRecordVo.m_strHELPATLAMBINGNAME_VCHR, this.m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX + 200), l_intStartY, (int)(enmRectangleInfo.LeftX + 200), l_intStartY + (int)(enmRectangleInfo.RowStep));
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 200);
            l_rctfBorder.Width = 450;
            // Birth situation row at y = 225. Its "other" text prints after the option list for
            // every code, and its single code is centred at x = 40 + 662 + 50 = 752, over the left
            // box of the '□/□' pair.
            e.Graphics.DrawString("出生情况 1顺产 2头吸 3产钳 4剖宫 5双多胎 6臀部 7其他_____", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 200 + 405);
            l_stfFont.Alignment = StringAlignment.Near;
            e.Graphics.DrawString(m_objNewbornHomeVisitRecordVo.m_strBORNSTATE_OTHER_VCHR, m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_stfFont.Alignment = StringAlignment.Center;
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 200 + 405 + 45);
            l_rctfBorder.Width = 97;
            e.Graphics.DrawString("", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 200 + 405 + 69);
            l_rctfBorder.Width = 100;
            e.Graphics.DrawString("□/□", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 200 + 405 + 57);
            if (this.m_objNewbornHomeVisitRecordVo.m_intBORNSTATE_INT == 0)
                e.Graphics.DrawString("", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            else
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intBORNSTATE_INT + "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 750);

            //新生儿窒息
            l_rctfBorder.Width = -3;
            l_strCode = string.Empty;
            l_strSingle = string.Empty;
            l_intStartY = l_intStartY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX), l_intStartY, (int)(enmRectangleInfo.RightX), l_intStartY);
            // Asphyxia row at y = 250. Labels placed with negative offsets use a wide centred
            // cell: X = LeftX - 180 = -140 with Width 650 puts the label's middle at x = 185, so
            // these constants choose where the label's centre falls, not its left edge.
            l_rctfBorder.X = (int)enmRectangleInfo.LeftX - 180;
            l_rctfBorder.Y = l_intStartY;
            l_rctfBorder.Width = 650;
            e.Graphics.DrawString("新生儿窒息 1 无  2 有 （轻  中  重）", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 685);
            l_rctfBorder.Width = 100;
            e.Graphics.DrawString("□", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            // A code of 0 counts as unanswered and leaves the box empty; any other code prints as
            // its number, centred over the '□' drawn just before in the same rectangle. Most coded
            // rows below follow this pattern.
            if (this.m_objNewbornHomeVisitRecordVo.m_intNEWBORNCHOKE_INT == 0)
                e.Graphics.DrawString("", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            else
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intNEWBORNCHOKE_INT + "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);

            // Severity is marked only when the asphyxia code is 2. Severity 1, 2 or 3 places a
            // tick in a cell starting at x = 200, 220 or 240 with the 100 width set above, so the
            // tick's centre is at 250, 270 or 290, over the bracketed choices.
            if (this.m_objNewbornHomeVisitRecordVo.m_intNEWBORNCHOKE_INT == 2)
            {
                if (this.m_objNewbornHomeVisitRecordVo.m_intNEWBORNCHOKED_INT == 1)
                {
                    l_strCode = "√";
                    l_rctfBorder.X = 200;
                    e.Graphics.DrawString(l_strCode, m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
                }
                if (this.m_objNewbornHomeVisitRecordVo.m_intNEWBORNCHOKED_INT == 2)
                {
                    l_strCode = "√";
                    l_rctfBorder.X = 220;
                    e.Graphics.DrawString(l_strCode, m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
                }
                if (this.m_objNewbornHomeVisitRecordVo.m_intNEWBORNCHOKED_INT == 3)
                {
                    l_strCode = "√";
                    l_rctfBorder.X = 240;
                    e.Graphics.DrawString(l_strCode, m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
                }
            }

            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 750);
            l_rctfBorder.Width = -3;

            //是否有畸形
            l_strCode = string.Empty;
            l_strSingle = string.Empty;
            l_intStartY = l_intStartY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX), l_intStartY, (int)(enmRectangleInfo.RightX), l_intStartY);
            l_rctfBorder.X = (int)enmRectangleInfo.LeftX - 205;
            l_rctfBorder.Y = l_intStartY;
            l_rctfBorder.Width = 650;
            e.Graphics.DrawString("是否有畸形 1 无  2 有 _______", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            // The malformation text prints for every code except 1, including 0. It is centred in
            // a 650-wide cell starting at LeftX - 70, which puts its middle at x = 295, on the
            // blank after the options.
            if (this.m_objNewbornHomeVisitRecordVo.m_intABNORMALITY_INT == 1)
            {
                l_strCode = l_strCode + "";
            }
            else
            {
                l_strCode = l_strCode + this.m_objNewbornHomeVisitRecordVo.m_strABNORMALITY_VCHR;
                l_rctfBorder.X = (int)(enmRectangleInfo.LeftX - 70);
                e.Graphics.DrawString(l_strCode, m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            }
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 685);
            l_rctfBorder.Width = 100;
            e.Graphics.DrawString("□", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            if (this.m_objNewbornHomeVisitRecordVo.m_intABNORMALITY_INT == 0)
                e.Graphics.DrawString("", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            else
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intABNORMALITY_INT + "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 750);

            //新生儿听力筛查
            l_rctfBorder.Width = -3;
            l_strCode = string.Empty;
            l_strSingle = string.Empty;
            l_intStartY = l_intStartY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX), l_intStartY, (int)(enmRectangleInfo.RightX), l_intStartY);
            // Hearing screening at y = 300; only the code is printed, in the box, with 0 leaving
            // it empty.
            l_rctfBorder.X = (int)enmRectangleInfo.LeftX - 170;
            l_rctfBorder.Y = l_intStartY;
            l_rctfBorder.Width = 650;
            e.Graphics.DrawString("新生儿听力筛查 1 通过  2 未通过 3 未筛查 ", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 685);
            l_rctfBorder.Width = 100;
            e.Graphics.DrawString("□", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            if (this.m_objNewbornHomeVisitRecordVo.m_intNEWBORNHEARCHECK_INT == 0)
                e.Graphics.DrawString("", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            else
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intNEWBORNHEARCHECK_INT + "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 750);
            l_rctfBorder.Width = -3;

            //新生疾病筛查
            l_intStartY = l_intStartY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX), l_intStartY, (int)(enmRectangleInfo.RightX), l_intStartY);
            // Disease screening at y = 325, drawn 3 units lower than the row's top so the longer
            // template line sits in the row.
            l_rctfBorder.X = (int)enmRectangleInfo.LeftX - 50;
            l_rctfBorder.Y = l_intStartY + 3;
            l_rctfBorder.Width = 550;
            e.Graphics.DrawString("新生疾病筛查  1已筛查（结果______________________） 2未筛查", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            // The result text prints only when the screening flag equals "1" exactly. It is
            // centred in a 260-wide cell from LeftX + 155, putting its middle at x = 325, inside
            // the bracketed blank.
            if (this.m_objNewbornHomeVisitRecordVo.m_strDISEASESCREENING_CHR == "1")
            {
                l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 155);
                l_rctfBorder.Width = 260;
                e.Graphics.DrawString(m_objNewbornHomeVisitRecordVo.m_strDISEASESCREENINGDESCRIPTION, m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            }

            //早产几视网膜病变筛查
            l_intStartY = l_intStartY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX), l_intStartY, (int)(enmRectangleInfo.RightX), l_intStartY);
            l_rctfBorder.X = (int)enmRectangleInfo.LeftX - 20;
            l_rctfBorder.Y = l_intStartY + 3;
            l_rctfBorder.Width = 550;
            e.Graphics.DrawString("早产儿视网膜病变筛查  1已筛查（结果______________________） 2未筛查", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            // Same rule for retinopathy screening at y = 350; its result cell starts 60 units
            // further right (middle at x = 385) because this label is longer.
            if (this.m_objNewbornHomeVisitRecordVo.m_strRETINALSCREENING == "1")
            {
                l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 215);
                l_rctfBorder.Width = 260;
                e.Graphics.DrawString(m_objNewbornHomeVisitRecordVo.m_strRETINALSCREENINGDESCRIPTION, m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            }

            //新生儿出生体重
            l_strCode = string.Empty;
            l_strSingle = string.Empty;
            l_intStartY = l_intStartY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX), l_intStartY, (int)(enmRectangleInfo.RightX), l_intStartY);
            // Birth-weight row at y = 375, split by rules at LeftX + 250 and + 400 into weight,
            // length and feeding-method cells.
            l_rctfBorder.X = (int)enmRectangleInfo.LeftX - 30;
            l_rctfBorder.Y = l_intStartY;
            l_rctfBorder.Width = 250;
            e.Graphics.DrawString("新生儿出生体重______kg", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            // Nine leading spaces move the centred weight to the right, onto the blank after the
            // label text; the length below uses four spaces for the same reason in its shorter
            // cell.
            e.Graphics.DrawString("         " + m_objNewbornHomeVisitRecordVo.m_strNEWBORNWEIGHT_VCHR, this.m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX + 250), l_intStartY, (int)(enmRectangleInfo.LeftX + 250), l_intStartY + (int)(enmRectangleInfo.RowStep));
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 250);
            l_rctfBorder.Width = 150;
            e.Graphics.DrawString("出生身长______cm", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            e.Graphics.DrawString("    " + m_objNewbornHomeVisitRecordVo.m_strNEWBORNHEIGHT_VCHR, this.m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX + 250 + 150), l_intStartY, (int)(enmRectangleInfo.LeftX + 250 + 150), l_intStartY + (int)(enmRectangleInfo.RowStep));
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 250 + 150);
            l_rctfBorder.Width = 250;
            e.Graphics.DrawString("喂养方式 1 纯母乳 2 混合 3 人工", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 250 + 150 + 250);
            l_rctfBorder.Width = 97;
            e.Graphics.DrawString("", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            // The feeding-method box sits at LeftX + 685 like the other answer boxes, reached here
            // as 250 + 150 + 250 + 35.
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 250 + 150 + 250 + 35);
            l_rctfBorder.Width = 100;
            e.Graphics.DrawString("□", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);

            if (this.m_objNewbornHomeVisitRecordVo.m_intFEEDMODE_INT == 0)
                e.Graphics.DrawString("", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            else
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intFEEDMODE_INT + "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 750);
            l_rctfBorder.Width = -3;

            //目前体重
            l_intStartY = l_intStartY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX), l_intStartY, (int)(enmRectangleInfo.RightX), l_intStartY);
            // Current-weight row at y = 400, drawn 3 units low. A weight of 0 counts as not
            // recorded and is left blank; any other value prints with the default ToString of its
            // field.
            l_rctfBorder.X = (int)enmRectangleInfo.LeftX - 70;
            l_rctfBorder.Y = l_intStartY + 3;
            l_rctfBorder.Width = 300;
            e.Graphics.DrawString("目前体重_________Kg", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            if (!(this.m_objNewbornHomeVisitRecordVo.m_fltNOWWEIGHT_INT == 0))
            {
                l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 60);
                l_rctfBorder.Width = 80;
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_fltNOWWEIGHT_INT.ToString(), m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            }

            //体温
            l_rctfBorder.X = (int)enmRectangleInfo.LeftX + 100;
            l_rctfBorder.Width = 350;
            e.Graphics.DrawString("体温_________℃", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            if (!(this.m_objNewbornHomeVisitRecordVo.m_fltTEMPERATURE_INT == 0))
            {
                l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 215);
                l_rctfBorder.Width = 80;
                e.Graphics.DrawString("      " + this.m_objNewbornHomeVisitRecordVo.m_fltTEMPERATURE_INT.ToString(), m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            }
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX + 350), l_intStartY, (int)(enmRectangleInfo.LeftX + 350), l_intStartY + (int)(enmRectangleInfo.RowStep));
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 350);
            l_rctfBorder.Width = 300;
            // X is assigned twice and only LeftX + 300 is used. The breathing rate is drawn in the
            // same rectangle as its label, with six leading spaces moving it onto the blank; 0
            // leaves it blank.
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 350 - 50);
            e.Graphics.DrawString("呼吸频率  ________次/分钟", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);

            if (this.m_objNewbornHomeVisitRecordVo.m_intBREATHINGRATE_INT != 0)
            {
                e.Graphics.DrawString("      " + this.m_objNewbornHomeVisitRecordVo.m_intBREATHINGRATE_INT.ToString(), m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            }
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 650);
            l_rctfBorder.Width = 97;

            //心率
            l_strCode = string.Empty;
            l_intStartY = l_intStartY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX), l_intStartY, (int)(enmRectangleInfo.RightX), l_intStartY);
            // Heart-rate row at y = 425, drawn 2 units low. The rate is drawn 5 units left of its
            // label's cell with three leading spaces so it lands on the blank; 0 leaves it blank.
            l_rctfBorder.X = (int)enmRectangleInfo.LeftX - 85;
            l_rctfBorder.Y = l_intStartY + 2;
            l_rctfBorder.Width = 350;
            e.Graphics.DrawString("心率  _________次/分钟", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);

            if (this.m_objNewbornHomeVisitRecordVo.m_intHEARTRATE_INT != 0)
            {
                l_rctfBorder.X = (int)(enmRectangleInfo.LeftX - 90);
                e.Graphics.DrawString("   " + this.m_objNewbornHomeVisitRecordVo.m_intHEARTRATE_INT.ToString(), m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            }
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX + 350), l_intStartY, (int)(enmRectangleInfo.LeftX + 350), l_intStartY + (int)(enmRectangleInfo.RowStep));
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 350);
            l_rctfBorder.Width = 300;
            // The complexion template and its "other" text share one 300-wide centred cell; 25
            // leading spaces push the text well right, onto the blank at the end of the options.
            e.Graphics.DrawString("面色 1 红润 2 黄染 3 其他_____________", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            e.Graphics.DrawString("                         " + m_objNewbornHomeVisitRecordVo.m_strCOMPLEXION_OTHER_VCHR, this.m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 674);
            l_rctfBorder.Width = 100;
            e.Graphics.DrawString("□/□", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            // The code cell at LeftX + 662 is centred 12 units left of the '□/□' pair (centre
            // LeftX + 724), so the digit sits over the first box, 1 unit below the row's top.
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 662);
            l_rctfBorder.Y = l_intStartY + 1;
            // Only codes 1, 2 and 3 print a digit. Codes 1 and 2 also reach the else branch of the
            // third test, which draws an empty string and leaves the page unchanged.
            if (this.m_objNewbornHomeVisitRecordVo.m_intCOMPLEXION_INT == 1)
            {
                e.Graphics.DrawString("1", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            }
            if (this.m_objNewbornHomeVisitRecordVo.m_intCOMPLEXION_INT == 2)
            {
                e.Graphics.DrawString("2", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            }
            if (this.m_objNewbornHomeVisitRecordVo.m_intCOMPLEXION_INT == 3)
            {
                e.Graphics.DrawString("3", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            }

            //前囟
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 750);
            l_rctfBorder.Width = -3;
            l_strCode = string.Empty;
            l_strSingle = string.Empty;
            l_intStartY = l_intStartY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX), l_intStartY, (int)(enmRectangleInfo.RightX), l_intStartY);
            // Fontanelle row at y = 450, its template centred at x = 365 across a 650-wide cell, 2
            // units low.
            l_rctfBorder.X = (int)enmRectangleInfo.LeftX + 0;
            l_rctfBorder.Y = l_intStartY + 2;
            l_rctfBorder.Width = 650;
            e.Graphics.DrawString("前囟  ________cm×_______cm    1 正常 2 膨胀 3 凹陷 4 其他__________________________", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 500);
            l_stfFont.Alignment = StringAlignment.Near;
            // The "other" description starts at LeftX + 500 left-aligned, on the blank at the end
            // of the options.
            e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_strBREGMADEVELOPMENTQT_VCHR ?? "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_stfFont.Alignment = StringAlignment.Center;
            // The two sizes use the same 650-wide centred rectangle moved to LeftX - 240 and LeftX
            // - 160, so they are centred at x = 125 and 205, over the two cm blanks; a size of 0
            // counts as not measured and is not printed.
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX - 240);
            if (!(this.m_objNewbornHomeVisitRecordVo.m_intBREGMA_H_INT == 0))
            {
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intBREGMA_H_INT.ToString() ?? l_strCode, m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            }
            if (!(this.m_objNewbornHomeVisitRecordVo.m_intBREGMA_V_INT == 0))
            {
                l_rctfBorder.X = (int)(enmRectangleInfo.LeftX - 160);
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intBREGMA_V_INT.ToString() ?? l_strCode, m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            }
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 685);
            l_rctfBorder.Width = 100;
            e.Graphics.DrawString("□", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            if (this.m_objNewbornHomeVisitRecordVo.m_intBREGMADEVELOPMENT_INT == 0)
                e.Graphics.DrawString("", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            else
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intBREGMADEVELOPMENT_INT + "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 750);
            l_rctfBorder.Width = -3;

            //眼
            l_strCode = string.Empty;
            l_strSingle = string.Empty;
            l_intStartY = l_intStartY + (int)enmRectangleInfo.RowStep;
            // Eye row at y = 475, the first of six rows with a second finding on the right half.
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX), l_intStartY, (int)(enmRectangleInfo.RightX), l_intStartY);
            l_rctfBorder.X = (int)enmRectangleInfo.LeftX - 35;
            l_rctfBorder.Y = l_intStartY + 3;
            l_rctfBorder.Width = 350;
            e.Graphics.DrawString("眼    1 未见异常  2 异常 ________□", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            // The left-hand findings in these six rows put their code at LeftX + 85, centred at x
            // = 225, over the '□' at the end of their own template line, drawn 1 unit below the
            // row's top.
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 85);
            l_rctfBorder.Y = l_intStartY + 1;
            if (this.m_objNewbornHomeVisitRecordVo.m_intEYESCHECK_INT == 0)
                e.Graphics.DrawString("", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            else
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intEYESCHECK_INT + "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.Y = l_intStartY + 3;
            // Any code other than 1, including 0, prints the description, left-aligned from LeftX
            // + 190 on the template's blank; code 1 leaves it empty.
            if (this.m_objNewbornHomeVisitRecordVo.m_intEYESCHECK_INT == 1)
            {
                l_strCode = "";
            }
            else
            {
                l_strCode = this.m_objNewbornHomeVisitRecordVo.m_strEYESCHECK_VCHR;
            }
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 190);
            l_stfFont.Alignment = StringAlignment.Near;
            e.Graphics.DrawString(l_strCode, m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_stfFont.Alignment = StringAlignment.Center;
            // This rule at RightX - 467 (x = 320) runs six rows, from y = 475 to 625, dividing
            // eye, ear, nose, mouth, heart-lung and abdomen on the left from the second finding on
            // the right of each row.
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.RightX - 467), l_intStartY, (int)(enmRectangleInfo.RightX - 467), l_intStartY + (int)(enmRectangleInfo.RowStep) * (6));
            l_rctfBorder.X = (int)(enmRectangleInfo.RightX - 467);
            l_rctfBorder.Width = 300;
            e.Graphics.DrawString("四肢活动度  1未见异常 2异常 __________", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);

            // The limb description follows the same rule as the eye description: any code but 1
            // prints it, left-aligned from RightX - 247.
            if (this.m_objNewbornHomeVisitRecordVo.m_intLIMBSACTIVTY_INT == 1)
            {
                l_strSingle = "";
            }
            else
            {
                l_strSingle = this.m_objNewbornHomeVisitRecordVo.m_strLIMBSACTIVTY_VCHR;
            }
            l_rctfBorder.X = (int)(enmRectangleInfo.RightX - 467 + 220);
            l_stfFont.Alignment = StringAlignment.Near;
            e.Graphics.DrawString(l_strSingle, m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_stfFont.Alignment = StringAlignment.Center;
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 685);
            l_rctfBorder.Width = 100;
            e.Graphics.DrawString("□", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            if (this.m_objNewbornHomeVisitRecordVo.m_intLIMBSACTIVTY_INT == 0)
                e.Graphics.DrawString("", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            else
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intLIMBSACTIVTY_INT + "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 750);
            l_rctfBorder.Width = -3;

            //耳
            l_strCode = string.Empty;
            l_strSingle = string.Empty;
            l_intStartY = l_intStartY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX), l_intStartY, (int)(enmRectangleInfo.RightX), l_intStartY);
            // Ear row at y = 500, laid out like the eye row; its right half holds neck masses,
            // whose description is printed for every code, left-aligned from x = 480.
            l_rctfBorder.X = (int)enmRectangleInfo.LeftX - 35;
            l_rctfBorder.Y = l_intStartY + 3;
            l_rctfBorder.Width = 350;
            e.Graphics.DrawString("耳    1 未见异常  2 异常 ________□", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 85);
            l_rctfBorder.Y = l_intStartY + 1;
            if (this.m_objNewbornHomeVisitRecordVo.m_intEARSCHECK_INT == 0)
                e.Graphics.DrawString("", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            else
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intEARSCHECK_INT + "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.Y = l_intStartY + 3;
            if (this.m_objNewbornHomeVisitRecordVo.m_intEARSCHECK_INT == 1)
            {
                l_strCode = "";
            }
            else
            {
                l_strCode = this.m_objNewbornHomeVisitRecordVo.m_strEARSCHECK_YC_VCHR;
            }
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 190);
            l_stfFont.Alignment = StringAlignment.Near;
            e.Graphics.DrawString(l_strCode, m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_stfFont.Alignment = StringAlignment.Center;
            l_rctfBorder.X = (int)(enmRectangleInfo.RightX - 467);
            l_rctfBorder.Width = 300;
            e.Graphics.DrawString("颈部包块  1 无 2 有 __________________", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.RightX - 467 + 160);
            l_stfFont.Alignment = StringAlignment.Near;
            e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_strNECKMASSES_VCHR ?? "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_stfFont.Alignment = StringAlignment.Center;
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 685);
            l_rctfBorder.Width = 100;
            e.Graphics.DrawString("□", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            if (this.m_objNewbornHomeVisitRecordVo.m_intNECKMASSES_INT == 0)
                e.Graphics.DrawString("", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            else
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intNECKMASSES_INT + "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 750);
            l_rctfBorder.Width = -3;

            //鼻
            l_strCode = string.Empty;
            l_strSingle = string.Empty;
            l_intStartY = l_intStartY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX), l_intStartY, (int)(enmRectangleInfo.RightX), l_intStartY);
            // Nose row at y = 525. The code prints only when it is greater than 0, so negative
            // values are left blank as well as 0.
            l_rctfBorder.X = (int)enmRectangleInfo.LeftX - 35;
            l_rctfBorder.Y = l_intStartY + 3;
            l_rctfBorder.Width = 350;
            e.Graphics.DrawString("鼻    1 未见异常  2 异常 ________□", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 85);
            l_rctfBorder.Y = l_intStartY + 1;
            if (this.m_objNewbornHomeVisitRecordVo.m_intNOSECHECK_INT > 0)
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intNOSECHECK_INT + "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            else
                e.Graphics.DrawString("", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.Y = l_intStartY + 3;
            if (this.m_objNewbornHomeVisitRecordVo.m_intNOSECHECK_INT == 1)
            {
                l_strCode = "";
            }
            else
            {
                l_strCode = this.m_objNewbornHomeVisitRecordVo.m_strNOSECHECK_YC_VCHR;
            }
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 190);
            l_stfFont.Alignment = StringAlignment.Near;
            e.Graphics.DrawString(l_strCode, m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_stfFont.Alignment = StringAlignment.Center;
            l_rctfBorder.X = (int)(enmRectangleInfo.RightX - 467);
            l_rctfBorder.Width = 400;
            // The skin template on the right is 400 wide, wider than the other right-hand
            // findings, so its box is placed separately at RightX - 62 rather than at LeftX + 685.
            e.Graphics.DrawString("皮肤 1未见异常 2湿疹 3糜烂 4黄染(轻中重) 5其他______", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.RightX - 467 + 350);
            l_stfFont.Alignment = StringAlignment.Near;
            // The skin "other" description prints only when the code is 4, left-aligned from
            // RightX - 117.
            if (this.m_objNewbornHomeVisitRecordVo.m_intSKINCHECK_INT == 4)
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_strSKINCHECK_QT_VCHR ?? "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_stfFont.Alignment = StringAlignment.Center;
            l_rctfBorder.X = (int)(enmRectangleInfo.RightX - 467 + 350 + 55);
            l_rctfBorder.Width = 100;
            e.Graphics.DrawString("□", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);

            if (this.m_objNewbornHomeVisitRecordVo.m_intSKINCHECK_INT == 1)
            {
                e.Graphics.DrawString("1", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            }
            else if (this.m_objNewbornHomeVisitRecordVo.m_intSKINCHECK_INT == 2)
            {
                e.Graphics.DrawString("2", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            }
            else if (this.m_objNewbornHomeVisitRecordVo.m_intSKINCHECK_INT == 3)
            {
                e.Graphics.DrawString("3", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            }
            else if (this.m_objNewbornHomeVisitRecordVo.m_intSKINCHECK_INT == 4)
            {
                e.Graphics.DrawString("5", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            }
            else if (this.m_objNewbornHomeVisitRecordVo.m_intSKINCHECK_INT == 5)
            {
                e.Graphics.DrawString("4", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            }
            l_rctfBorder.X = (int)(enmRectangleInfo.RightX - 467 + 350 + 55 + 65);
            l_rctfBorder.Width = -3;

            //口腔
            l_strCode = string.Empty;
            l_strSingle = string.Empty;
            l_intStartY = l_intStartY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX), l_intStartY, (int)(enmRectangleInfo.RightX), l_intStartY);
            // Mouth row at y = 550. Its code is drawn at the row's own Y and its description 2
            // units lower, level with the template.
            l_rctfBorder.X = (int)enmRectangleInfo.LeftX - 35;
            l_rctfBorder.Y = l_intStartY + 2;
            l_rctfBorder.Width = 350;
            e.Graphics.DrawString("口腔  1 未见异常  2 异常 ________□", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 85);
            l_rctfBorder.Y = l_intStartY;
            if (this.m_objNewbornHomeVisitRecordVo.m_intMOUTH_INT == 0)
                e.Graphics.DrawString("", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            else
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intMOUTH_INT + "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            if (this.m_objNewbornHomeVisitRecordVo.m_intMOUTH_INT == 1)
            {
                l_strCode = "";
            }
            else
            {
                l_strCode = this.m_objNewbornHomeVisitRecordVo.m_strMOUTH_VCHR;
            }
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 190);
            l_rctfBorder.Y = l_intStartY + 2;
            l_stfFont.Alignment = StringAlignment.Near;
            e.Graphics.DrawString(l_strCode, m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_stfFont.Alignment = StringAlignment.Center;
            l_rctfBorder.X = (int)(enmRectangleInfo.RightX - 467);
            l_rctfBorder.Width = 300;
            e.Graphics.DrawString("肛门  1 未见异常 2 异常 ______________", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.RightX - 467 + 160);
            l_stfFont.Alignment = StringAlignment.Near;
            // The anus description prints only for code 2, with five leading spaces, left-aligned
            // from x = 480.
            if (this.m_objNewbornHomeVisitRecordVo.m_intANUS_INT == 2)
                e.Graphics.DrawString("     " + this.m_objNewbornHomeVisitRecordVo.m_strANUS_VCHR, m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_stfFont.Alignment = StringAlignment.Center;
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 685);
            l_rctfBorder.Width = 100;
            e.Graphics.DrawString("□", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            if (this.m_objNewbornHomeVisitRecordVo.m_intANUS_INT == 0)
                e.Graphics.DrawString("", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            else
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intANUS_INT + "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 750);
            l_rctfBorder.Width = -3;

            //心肺
            l_strCode = string.Empty;
            l_strSingle = string.Empty;
            l_intStartY = l_intStartY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX), l_intStartY, (int)(enmRectangleInfo.RightX), l_intStartY);
            // Heart-lung row at y = 575; its code is drawn 1 unit above the row's top, and its
            // description follows the same any-code-but-1 rule.
            l_rctfBorder.X = (int)enmRectangleInfo.LeftX - 35;
            l_rctfBorder.Y = l_intStartY + 2;
            l_rctfBorder.Width = 350;
            e.Graphics.DrawString("心肺  1 未见异常  2 异常 ________□", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 85);
            l_rctfBorder.Y = l_intStartY - 1;
            if (this.m_objNewbornHomeVisitRecordVo.m_intHEARTLUNG_INT == 0)
                e.Graphics.DrawString("", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            else
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intHEARTLUNG_INT + "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            if (this.m_objNewbornHomeVisitRecordVo.m_intHEARTLUNG_INT == 1)
            {
                l_strCode = "";
            }
            else
            {
                l_strCode = this.m_objNewbornHomeVisitRecordVo.m_strHEARTLUNG_VCHR;
            }
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 190);
            l_rctfBorder.Y = l_intStartY + 2;
            l_stfFont.Alignment = StringAlignment.Near;
            e.Graphics.DrawString(l_strCode, m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_stfFont.Alignment = StringAlignment.Center;
            l_rctfBorder.X = (int)(enmRectangleInfo.RightX - 467);
            l_rctfBorder.Width = 300;
            e.Graphics.DrawString("外生殖器  1 未见异常 2 异常 ___________", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.RightX - 467 + 150 + 20 + 35);
            l_stfFont.Alignment = StringAlignment.Near;
            // The genitalia description prints only for code 2, left-aligned from RightX - 262
            // (320 + 150 + 20 + 35).
            if (this.m_objNewbornHomeVisitRecordVo.m_intGENITALIA_INT == 2)
            {
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_strGENITALIA_VCHR ?? "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            }
            l_stfFont.Alignment = StringAlignment.Center;
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 685);
            l_rctfBorder.Width = 100;
            e.Graphics.DrawString("□", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            if (this.m_objNewbornHomeVisitRecordVo.m_intGENITALIA_INT == 0)
                e.Graphics.DrawString("", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            else
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intGENITALIA_INT + "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 750);
            l_rctfBorder.Width = -3;

            //腹部
            l_strCode = string.Empty;
            l_strSingle = string.Empty;
            l_intStartY = l_intStartY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX), l_intStartY, (int)(enmRectangleInfo.RightX), l_intStartY);
            // Abdomen row at y = 600, the last of the six split rows; the spine on its right half
            // uses the same code-2 rule and position as the genitalia.
            l_rctfBorder.X = (int)enmRectangleInfo.LeftX - 35;
            l_rctfBorder.Y = l_intStartY + 2;
            l_rctfBorder.Width = 350;
            e.Graphics.DrawString("腹部  1 未见异常  2 异常 ________□", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 85);
            l_rctfBorder.Y = l_intStartY;
            if (this.m_objNewbornHomeVisitRecordVo.m_intSINKFATTINESS_INT == 0)
                e.Graphics.DrawString("", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            else
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intSINKFATTINESS_INT + "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            if (this.m_objNewbornHomeVisitRecordVo.m_intSINKFATTINESS_INT == 1)
            {
                l_strCode = "";
            }
            else
            {
                l_strCode = this.m_objNewbornHomeVisitRecordVo.m_strSINKFATTINESS_VCHR;
            }
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 190);
            l_rctfBorder.Y = l_intStartY + 2;
            l_stfFont.Alignment = StringAlignment.Near;
            e.Graphics.DrawString(l_strCode, m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_stfFont.Alignment = StringAlignment.Center;
            l_rctfBorder.X = (int)(enmRectangleInfo.RightX - 467);
            l_rctfBorder.Width = 300;
            e.Graphics.DrawString("脊柱   1 未见异常 2 异常 ______________", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.RightX - 467 + 150 + 20 + 35);
            l_stfFont.Alignment = StringAlignment.Near;
            if (this.m_objNewbornHomeVisitRecordVo.m_intVERTEBRALCOLUMN_INT == 2)
            {
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_strVERTEBRALCOLUMN_VCHR ?? "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            }
            l_stfFont.Alignment = StringAlignment.Center;
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 685);
            l_rctfBorder.Width = 100;
            e.Graphics.DrawString("□", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            if (this.m_objNewbornHomeVisitRecordVo.m_intVERTEBRALCOLUMN_INT == 0)
                e.Graphics.DrawString("", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            else
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intVERTEBRALCOLUMN_INT + "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 750);
            l_rctfBorder.Width = -3;

            //脐带
            l_strCode = string.Empty;
            l_strSingle = string.Empty;
            l_intStartY = l_intStartY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX), l_intStartY, (int)(enmRectangleInfo.RightX), l_intStartY);
            // Umbilical-cord row at y = 625, the last row covered by the answer-box rule.
            l_rctfBorder.X = (int)enmRectangleInfo.LeftX - 140;
            l_rctfBorder.Y = l_intStartY + 2;
            l_rctfBorder.Width = 650;
            e.Graphics.DrawString("脐带 1 未脱  2 脱落 3 脐部有渗出 4 其他_________", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            // Codes 1 to 3 hide the description; 0, 4 and any other value print it, left-aligned
            // from LeftX + 310.
            if (this.m_objNewbornHomeVisitRecordVo.m_intUMBILICALCORD_INT == 1 || this.m_objNewbornHomeVisitRecordVo.m_intUMBILICALCORD_INT == 2 || this.m_objNewbornHomeVisitRecordVo.m_intUMBILICALCORD_INT == 3)
            {
                l_strCode = "";
            }
            else
            {
                l_strCode = this.m_objNewbornHomeVisitRecordVo.m_strUMBILICALCORD_VCHR;
            }
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 310);
            l_stfFont.Alignment = StringAlignment.Near;
            e.Graphics.DrawString(l_strCode, m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_stfFont.Alignment = StringAlignment.Center;
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 685);
            l_rctfBorder.Width = 100;
            e.Graphics.DrawString("□", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            if (this.m_objNewbornHomeVisitRecordVo.m_intUMBILICALCORD_INT == 0)
                e.Graphics.DrawString("", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            else
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intUMBILICALCORD_INT + "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 750);
            l_rctfBorder.Width = -3;

            //其他
            l_intStartY = l_intStartY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX), l_intStartY, (int)(enmRectangleInfo.RightX), l_intStartY);
            // "Other conditions" row at y = 650. The free text is centred in a 650-wide cell from
            // LeftX + 10, so its middle is at x = 375.
            l_rctfBorder.X = (int)enmRectangleInfo.LeftX - 30;
            l_rctfBorder.Y = l_intStartY;
            l_rctfBorder.Width = 150;
            e.Graphics.DrawString("其他情况：", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 10);
            l_rctfBorder.Width = 650;
            e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_strOTHERCONDITION, m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);

            //转诊
            l_intStartY = l_intStartY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX), l_intStartY, (int)(enmRectangleInfo.RightX), l_intStartY);
            // The referral block takes three rows, y = 675, 700 and 725: the yes/no line, the
            // reason and the institution with department. Each value is drawn left-aligned just
            // after its label, and no row rules are drawn between these three lines.
            l_rctfBorder.X = (int)enmRectangleInfo.LeftX - 250;
            l_rctfBorder.Y = l_intStartY;
            l_rctfBorder.Width = 650;
            e.Graphics.DrawString("转诊  1 无   2 有", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.Y = l_intStartY + (int)enmRectangleInfo.RowStep;
            l_rctfBorder.X = (int)enmRectangleInfo.LeftX - 180;
            e.Graphics.DrawString("      原因_______________________", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)enmRectangleInfo.LeftX + 110;
            l_stfFont.Alignment = StringAlignment.Near;
            e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_strREFERRALSREASON_VCHR ?? "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_stfFont.Alignment = StringAlignment.Center;
            l_rctfBorder.Y = l_intStartY + (int)enmRectangleInfo.RowStep + (int)enmRectangleInfo.RowStep;
            l_rctfBorder.X = (int)enmRectangleInfo.LeftX - 150;
            e.Graphics.DrawString("    机构及科室_______________________", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)enmRectangleInfo.LeftX + 160;
            l_stfFont.Alignment = StringAlignment.Near;
            e.Graphics.DrawString(m_objNewbornHomeVisitRecordVo.m_strREFERRALSORGANIZ_VCHR ?? "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_stfFont.Alignment = StringAlignment.Center;
            l_rctfBorder.Y = l_intStartY + (int)enmRectangleInfo.RowStep + (int)enmRectangleInfo.RowStep;
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 685);
            l_rctfBorder.Width = 100;
            // The box goes back to the block's first row (y = 675); the Y set on the line before
            // is overwritten before any draw uses it.
            l_rctfBorder.Y = l_intStartY;
            e.Graphics.DrawString("□", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            if (this.m_objNewbornHomeVisitRecordVo.m_intREFERRALS_INT == 0)
                e.Graphics.DrawString("", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            else
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intREFERRALS_INT + "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 750);
            l_rctfBorder.Width = -3;

            //指导
            l_strCode = string.Empty;
            l_strSingle = string.Empty;
            // Skips all three referral rows at once, so the guidance block starts at y = 750 and
            // takes two rows.
            l_intStartY = l_intStartY + (int)enmRectangleInfo.RowStep + (int)enmRectangleInfo.RowStep + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX), l_intStartY, (int)(enmRectangleInfo.RightX), l_intStartY);
            l_rctfBorder.X = (int)enmRectangleInfo.LeftX - 80;
            l_rctfBorder.Y = l_intStartY + 5;
            l_rctfBorder.Width = 550;
            e.Graphics.DrawString("指导 1 喂养指导 2 母乳喂养 3 护理治理 4 疾病预防指导", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX - 212);
            l_rctfBorder.Y = l_intStartY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawString("5 其他", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            // Underline for the "other" guidance text, 18 units below the second line's top (775 +
            // 18 = 793), from x = 128 to 370.
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX + 88), l_rctfBorder.Y + 18, (int)(enmRectangleInfo.LeftX + 330), l_rctfBorder.Y + 18);
            // The rule at LeftX + 550 (x = 590) spans both guidance rows, separating the options
            // from the boxes; the boxes are centred at x = 690, 10 units above the second line.
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX + 550), l_intStartY, (int)(enmRectangleInfo.LeftX + 550), l_intStartY + (int)enmRectangleInfo.RowStep + (int)enmRectangleInfo.RowStep);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 550);
            l_rctfBorder.Y = l_rctfBorder.Y - 10;
            l_rctfBorder.Width = 200;
            e.Graphics.DrawString("□/□/□/□", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);

            // Guidance flags are a string of '1' and '0' characters, one per option. With four
            // characters each set flag is centred at a fixed spot (x = 655, 677, 700 and 722) over
            // its own box; lengths other than 4 or 5 print no digits and no guidance text.
            if (this.m_objNewbornHomeVisitRecordVo.m_strGUIDE_CHR.Length == 4)
            {
                if (this.m_objNewbornHomeVisitRecordVo.m_strGUIDE_CHR[0] == '1')
                {
                    l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 515);
                    l_strCode = "1";
                    e.Graphics.DrawString(l_strCode, m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
                }
                if (this.m_objNewbornHomeVisitRecordVo.m_strGUIDE_CHR[1] == '1')
                {
                    l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 537);
                    l_strCode = "2";
                    e.Graphics.DrawString(l_strCode, m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
                }

                if (this.m_objNewbornHomeVisitRecordVo.m_strGUIDE_CHR[2] == '1')
                {
                    l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 560);
                    l_strCode = "3";
                    e.Graphics.DrawString(l_strCode, m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
                }
                if (this.m_objNewbornHomeVisitRecordVo.m_strGUIDE_CHR[3] == '1')
                {
                    l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 582);
                    l_strCode = "4";
                    e.Graphics.DrawString(l_strCode, m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
                }
            }
            else if (this.m_objNewbornHomeVisitRecordVo.m_strGUIDE_CHR.Length == 5)
            {
                // With five characters the set flags are packed left to right with Near alignment:
                // X = LeftX + 589 + 22n, where n starts at 1 and grows after each printed flag.
                // Example "10101": 1 at x = 651, 3 at 673 and 5 at 695, whichever positions were
                // set.
                int l_intGuideNumberBeginX = 1;
                l_stfFont.Alignment = StringAlignment.Near;
                l_stfFont.LineAlignment = StringAlignment.Near;
                l_rctfBorder.Y = l_rctfBorder.Y + 3;
                for (int i = 1; i <= 5; i++)
                {
                    if (this.m_objNewbornHomeVisitRecordVo.m_strGUIDE_CHR[i - 1] == '1')
                    {
                        l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 589 + (l_intGuideNumberBeginX * 21 + l_intGuideNumberBeginX));
                        l_intGuideNumberBeginX++;
                        e.Graphics.DrawString(i.ToString(), m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
                    }
                }
                // Both alignments are restored after the loop; the free-text guidance printed next
                // appears only in this five-flag branch.
                l_stfFont.Alignment = StringAlignment.Center;
                l_stfFont.LineAlignment = StringAlignment.Center;
                l_rctfBorder.X = (int)enmRectangleInfo.LeftX + 50;
                // Moves the text 7 units below the digits, back to y = 775, so it lies on the
                // "other" underline, centred at x = 220 (LeftX + 50 + 130).
                l_rctfBorder.Y = l_rctfBorder.Y + 7;
                l_rctfBorder.Width = 260;
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_strGUIDANCE_VCHR, m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            }
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 750);
            l_rctfBorder.Width = -3;

            //本次访视日期
            l_intStartY = l_intStartY + (int)enmRectangleInfo.RowStep + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX), l_intStartY, (int)(enmRectangleInfo.RightX), l_intStartY);
            l_rctfBorder.X = (int)enmRectangleInfo.LeftX;
            l_rctfBorder.Y = l_intStartY;
            l_rctfBorder.Width = 100;
            e.Graphics.DrawString("本次访视日期", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 100);
            l_rctfBorder.Width = 300;
            // The visit date prints in the same year-month-day form as the other dates, centred in
            // a 300-wide cell whose middle is at x = 290.
            e.Graphics.DrawString(m_objNewbornHomeVisitRecordVo.m_dtmRECORDDATE_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX + 400), l_intStartY, (int)(enmRectangleInfo.LeftX + 400), l_intStartY + (int)enmRectangleInfo.RowStep);
            // The next-visit location label is centred at x = 510, and the location itself at x =
            // 640 in the cell from LeftX + 450.
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 400 - 80);
            l_rctfBorder.Width = 300;
            e.Graphics.DrawString("下次随访地点", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 450);
            e.Graphics.DrawString(m_objNewbornHomeVisitRecordVo.m_strNEXTADDR_VCHR ?? "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 700);
            l_rctfBorder.Width = 47;

            //下次随访日期
            l_intStartY = l_intStartY + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX), l_intStartY, (int)(enmRectangleInfo.RightX), l_intStartY);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX);
            l_rctfBorder.Y = l_intStartY;
            l_rctfBorder.Width = 100;
            e.Graphics.DrawString("下次随访日期", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 100);
            l_rctfBorder.Width = 300;
            e.Graphics.DrawString(m_objNewbornHomeVisitRecordVo.m_dtmNEXTDATE_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);

            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX + 400), l_intStartY, (int)(enmRectangleInfo.LeftX + 400), l_intStartY + (int)enmRectangleInfo.RowStep);

            //随访医生签名
            l_intStartY = l_intStartY + (int)enmRectangleInfo.RowStep;
            // Signature row at y = 850, ending at 875 just inside the border's bottom edge at 877;
            // its column rule is drawn 2 units longer than the others.
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX), l_intStartY, (int)(enmRectangleInfo.RightX), l_intStartY);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX);
            l_rctfBorder.Y = l_intStartY;
            l_rctfBorder.Width = 100;
            e.Graphics.DrawString("随访医生签名", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 100);
            l_rctfBorder.Width = 300;
            e.Graphics.DrawString(m_objNewbornHomeVisitRecordVo.m_strRECORDDOCNAME_VCHR ?? "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            e.Graphics.DrawLine(this.m_GridPen, (int)(enmRectangleInfo.LeftX + 400), l_intStartY, (int)(enmRectangleInfo.LeftX + 400), l_intStartY + (int)enmRectangleInfo.RowStep + 2);
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 400 - 50);
            l_rctfBorder.Width = 300;
            e.Graphics.DrawString("服务对象监护人或家属签名", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
            // The family signature is centred at x = 695 (LeftX + 505 + 150), to the right of its
            // label centred at x = 540.
            l_rctfBorder.X = (int)(enmRectangleInfo.LeftX + 400 + 105);
            e.Graphics.DrawString(m_objNewbornHomeVisitRecordVo.m_strFAMILIESSIGNATURE_VCHR ?? "", m_fotContentFont, this.m_slbBrush, l_rctfBorder, l_stfFont);
        }
    }
}
