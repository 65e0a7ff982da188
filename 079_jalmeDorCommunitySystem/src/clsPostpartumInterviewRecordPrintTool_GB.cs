/*
 * Prints a one-page postpartum interview record form: a centred title, the resident's name and
 * code, then a fifteen-row bordered grid of fixed labels beside values from the record. The host
 * calls m_mthInitPrintTool to create the fonts, pen and brush, m_mthSetPrintInfo to store the
 * resident and record, m_mthPrintPage for the page, and m_mthDisposePrintTools to release the
 * drawing objects. These calls share state only through the private fields they set.
 * m_mthPrintPageSub draws the grid top to bottom with a running Y cursor, adding each row's height
 * before drawing the line under it. The nested clsPrintContent class prints a bold title followed
 * by rich-text content one line per call.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

using jalmeDor;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Control;

namespace jalmeDor.CommunitySystem
{
	/// <summary>
	/// 产后访视记录表打印工具。
	/// </summary>
	public class clsPostpartumInterviewRecordPrintTool_GB: infPrintTool
    {
		#region 实现 infPrintTool 的成员

		/// <summary>
		/// Must run before m_mthPrintPage and m_mthDisposePrintTools, because both use these fields
		/// without checking for null.
		/// </summary>
		public void m_mthInitPrintTool(object p_objArg)
		{
			// The title, subtitle and content fonts are all SimSun at 15, 12 and 10.5 points; the
			// page layout's fixed X offsets depend on these sizes.
			m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);
			m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
			m_fotContentFont = new Font("SimSun", 10.5f, FontStyle.Regular);
			// A one-unit black pen draws both the outer frame and every grid line.
			m_GridPen = new Pen(Color.Black, 1);
			m_slbBrush  = new SolidBrush(Color.Black);
		}

		/// <summary>
		/// The patient object is kept as given. The record argument is cast at once, so a non-null
		/// object of any other type throws InvalidCastException here rather than during printing.
		/// </summary>
		public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
		{
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objCurrentRecordContent = (clsPostpartuminterviewGB_VO)p_objCurrentRecordContent;
		}

        /// <summary>
        /// Content is taken from m_mthSetPrintInfo; this interface member does nothing.
        /// </summary>
        public void m_mthSetPrintContent(object p_objContent)
        {
        }

        /// <summary>
        /// Only warns when no resident has been set; it does not stop later printing calls.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            if (m_objCurrentInhabitantVO == null)
            {
                MessageBox.Show("居民尚未初始化。", "提示", System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Always returns null.
        /// </summary>
        public object m_objGetPrintInfo()
        {
            return null;
        }

        /// <summary>
        /// Disposes all five drawing objects created in m_mthInitPrintTool; printing after this
        /// call would use disposed objects.
        /// </summary>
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

		/// <summary>
		/// The argument must be a PrintPageEventArgs; any other type throws InvalidCastException.
		/// Everything fits on one page, and HasMorePages is never set here.
		/// </summary>
		public void m_mthPrintPage(object p_objPrintArg)
		{
			m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
		}

		public void m_mthEndPrint(object p_objPrintArg)
		{
		}

		#endregion

		#region 定义私有成员变量
		// 打印用的 Font
		private Font m_fotTitleFont;
		private Font m_fotSubTitleFont;
		private Font m_fotContentFont;
		/// <summary>
		/// Drawing objects shared by every draw call on the page; they are created in
		/// m_mthInitPrintTool and released in m_mthDisposePrintTools.
		/// </summary>
		private Pen m_GridPen;
		private SolidBrush m_slbBrush;

		// 打印的数据
		private CommunitySystemVO.clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        /// <summary>
        /// Set by m_mthSetPrintInfo and read throughout m_mthPrintPageSub, which dereferences both
        /// without null checks.
        /// </summary>
        private CommunitySystemVO.clsPostpartuminterviewGB_VO m_objCurrentRecordContent;
		#endregion

		#region 定义打印常量

		// 打印参数
		public enum enmRectangleInfo
		{
			/// <summary>
			/// Page geometry in page units. TopY is where the title is drawn. LeftX and Width give
			/// the table's left edge and width.
			/// </summary>
			TopY = 30,
			BottomY = 1090,
			LeftX = 40,
			/// <summary>
			/// Equals LeftX + Width, which is 787, the right edge of the table, where each
			/// horizontal grid line ends.
			/// </summary>
			RightX = 40+747,
			/// <summary>
			/// The height of one single-line grid row; rows with more text are whole multiples of
			/// it.
			/// </summary>
			RowStep = 25,
			Width = 747,
			Height = 1010,
		}

        /// <summary>
        /// Prints a title and then wrapped rich-text content, one line per call to
        /// m_mthPrintNextLine. m_blnHaveMoreLine tells the caller whether to call again, and
        /// m_mthReset rewinds it for another pass.
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            /// <summary>
            /// Holds the content text, wraps it and reports whether lines remain.
            /// </summary>
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintLineTool;
            private string m_strTitle;
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            /// <summary>
            /// True until the title has been drawn; m_mthReset sets it back to true.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// 1 puts the content on the line below the title; any other value starts the content
            /// on the title's own line.
            /// </summary>
            private int m_intContentAtNextLine =1;

            public clsPrintContent()
                : base()
            {
                // The content font matches the outer form's 10.5-point SimSun content font.
                m_objPrintLineTool = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f, FontStyle.Regular));
            }

            // 定义如何输出一行
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // 第一行时：输出标题并调整格式为输出内容
                if (m_blnIsFirstPrint)
                {
                    // Same face and size as the content, but bold, so the title stands out from
                    // the wrapped text beside or below it.
                    Font printFont = new Font("SimSun", 10.5f, FontStyle.Bold);
                    // 输出标题
                    p_objGrp.DrawString(m_strTitle, printFont, Brushes.Black, m_intTitlePosX,
                          p_intPosY);
                    m_blnIsFirstPrint = false;
                    // When the content goes on its own line, the cursor moves down one row after
                    // the title, so the first content line prints below it.
                    if (m_intContentAtNextLine == 1)
                        p_intPosY = p_intPosY + (int)enmRectangleInfo.RowStep;
                    // When there is no content at all, the cursor still moves one row so the title
                    // keeps a row of its own. If the flag is also 1, the title takes two rows in
                    // total.
                    if(!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY = p_intPosY + (int)enmRectangleInfo.RowStep;
                }

                // 输出一行
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    // Prints the next wrapped line at the content X within the content width, then
                    // moves the cursor down one row. For example, with a starting Y of 100 and the
                    // flag at 1, the title prints at 100 and the first content line at 125, and
                    // the cursor ends at 150.
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + (int)enmRectangleInfo.RowStep;
                }

                // 查看是否还有输出
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                { 
                    // The caller stops calling once no wrapped lines remain.
                    m_blnHaveMoreLine = false; 
                }
            }

            /// <summary>
            /// Restores the first-print state and rewinds the line tool, so the same content can
            /// print again from its title.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                m_objPrintLineTool.m_mthRestartPrint();
            }

            /// <summary>
            /// The getter returns the stored base value. The setter never stores into it; it only
            /// unpacks the array into this object's fields.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    // A null value is ignored and leaves the previous title, positions and content
                    // in place.
                    if (value != null)
                    {
                        // Expected layout: [0] content text, [1] title, [2] title X, [3] content
                        // X, [4] content width, [5] next-line flag. Elements 2 to 5 must format as
                        // integers or int.Parse throws FormatException.
                        object[] objPrintInfo = (object[])value;
                        m_strTitle = objPrintInfo[1].ToString();
                        m_intTitlePosX = int.Parse(objPrintInfo[2].ToString());
                        m_intContentPosX = int.Parse(objPrintInfo[3].ToString());
                        m_intContentWidth = int.Parse(objPrintInfo[4].ToString());
                        m_intContentAtNextLine = int.Parse(objPrintInfo[5].ToString());
                        // Loading the text into the line tool also restarts its line position, so
                        // a new value begins printing from its first line.
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(objPrintInfo[0].ToString(), "");
                    }
                }
            }
        }

		#endregion

		#region 定义私有函数 - 实现各种打印功能

		// 打印整页
		private void m_mthPrintPageSub(System.Drawing.Printing.PrintPageEventArgs e)
		{

            // The running Y cursor: every block below draws relative to it and then advances it by
            // that block's height.
            int intCurrentPackageYPos = (int)enmRectangleInfo.TopY;

            #region 打印标题
            SizeF drawTitleSize = e.Graphics.MeasureString("产后访视记录表", m_fotTitleFont);
            // 373 is about half the table width of 747; adding LeftX at the draw call centres the
            // title over the table. A 200-unit-wide title, for example, starts at 40 + 373 - 100 =
            // 313.
            int intDrawTitlePosX = (int)(373 - (drawTitleSize.Width / 2));
            e.Graphics.DrawString("产后访视记录表", m_fotTitleFont, m_slbBrush, 40+intDrawTitlePosX,
                    intCurrentPackageYPos);
            #endregion

            // Leaves two rows below the title: TopY 30 + 50 puts the name line at 80.
            intCurrentPackageYPos = intCurrentPackageYPos + (int)enmRectangleInfo.RowStep * 2;

            #region 打印居民信息
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, 60, intCurrentPackageYPos);
            // The code is measured so it can be right-aligned: its right edge sits 20 units inside
            // the table's right edge of 787.
            SizeF iJIsize = e.Graphics.MeasureString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont);
            e.Graphics.DrawString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont, m_slbBrush, 40+747 - iJIsize.Width-20, intCurrentPackageYPos);
            #endregion

            // The table top is 80 + 20 = 100. The fixed Y values in the referral row depend on
            // this position.
            intCurrentPackageYPos = intCurrentPackageYPos + 20;

            // The sum of all row heights: 25 + 25 + 75 + 50 + five rows of 25 + 75 + 25 + 125 + 75
            // + 25 + 25 = 650, so the last grid line falls on the frame's bottom edge at 750.
            int intTableHeight = 650;
            #region 绘制外边框
            //外框矩形
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle((int)enmRectangleInfo.LeftX,
                        intCurrentPackageYPos, (int)enmRectangleInfo.Width,
                        intTableHeight));
            #endregion

            // One rectangle is reused for every cell. Each block reassigns only the fields it
            // changes, so the rest carry over; for example, Height stays 50 from the mental-state
            // row down to the remarks row.
            RectangleF drawRect = new RectangleF();
            drawRect.X = (int)enmRectangleInfo.LeftX;
            drawRect.Y = intCurrentPackageYPos;
            drawRect.Width = 140;
            drawRect.Height = (int)enmRectangleInfo.RowStep;

            // Also shared by all cells. Rows with more text switch it to vertical centring and
            // must switch it back to Near before the next row.
            StringFormat drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Near;
            drawFormat.LineAlignment = StringAlignment.Near;

            #region 第1栏：随访日期

            // Each row's label sits at a fixed X in the left column; the value column begins to
            // the right of the divider at X 173.
            drawRect.X = 75;
            drawRect.Y = intCurrentPackageYPos + 5;
            drawRect.Width = 140;
            drawRect.Height = 120;
            e.Graphics.DrawString("随访日期", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);
            // The label-column divider runs from the table top down 25 + 625 = 650 units, the full
            // table height, ending at 750.
            e.Graphics.DrawLine(this.m_GridPen, 173, intCurrentPackageYPos, 173, intCurrentPackageYPos + (int)enmRectangleInfo.RowStep + 625);

            drawRect.X = 390;
            drawRect.Width = 140;
            // Both dates print with year, month and day markers, centred under the value column at
            // X 390.
            e.Graphics.DrawString(m_objCurrentRecordContent.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年 MM月 dd日") ?? "", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            // The first row ends at Y 125, where the line under it is drawn across the whole table
            // width.
            intCurrentPackageYPos = intCurrentPackageYPos + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)enmRectangleInfo.LeftX, intCurrentPackageYPos, (int)enmRectangleInfo.RightX, intCurrentPackageYPos);

            #endregion

            #region 第2栏：体温

            drawRect.X = 80;
            drawRect.Y = intCurrentPackageYPos + 5;
            drawRect.Width = 140;
            e.Graphics.DrawString("体  温", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            drawRect.X = 420;
            // A null temperature string concatenates as empty, so only the unit sign prints.
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strTW_VCHR+"℃".ToString(), m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            intCurrentPackageYPos = intCurrentPackageYPos + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)enmRectangleInfo.LeftX, intCurrentPackageYPos, (int)enmRectangleInfo.RightX, intCurrentPackageYPos);
            #endregion

            #region 第3栏：一般健康状况

            // The label is placed 30 units down so it sits near the middle of this three-row
            // (75-unit) cell.
            drawRect.X = 58;
            drawRect.Y = intCurrentPackageYPos + 30;
            drawRect.Width = 140;
            drawRect.Height = 120;
            e.Graphics.DrawString("一般健康情况", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);


            // A 600 by 70 box to the right of the divider lets long health text wrap over up to
            // three lines inside the 75-unit row.
            drawRect.X = 183;
            drawRect.Y = intCurrentPackageYPos + 5;
            drawRect.Width = 600;
            drawRect.Height = 70;
            // Centres the wrapped text vertically in the box; the next line restores Near for the
            // single-line rows that follow.
            drawFormat.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strYBJKZK_VCHR ?? "", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);
            drawFormat.LineAlignment = StringAlignment.Near;

            // Advances three rows (75) to Y 225, matching the taller cell.
            intCurrentPackageYPos = intCurrentPackageYPos + 3*25;
            e.Graphics.DrawLine(this.m_GridPen, (int)enmRectangleInfo.LeftX, intCurrentPackageYPos, (int)enmRectangleInfo.RightX, intCurrentPackageYPos);
            #endregion

            #region 第4栏：一般心理状况

            // This cell is two rows (50) high, ending at Y 275; the value box is 50 high, starting
            // 3 units below the row top.
            drawRect.X = 58;
            drawRect.Y = intCurrentPackageYPos + 15;
            drawRect.Width = 140;
            drawRect.Height = 120;
            e.Graphics.DrawString("一般心理状况", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            drawRect.X = 183;
            drawRect.Y = intCurrentPackageYPos + 3;
            drawRect.Width = 600;
            drawRect.Height = 50;
            drawFormat.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strYBXLZK_VCHR ?? "", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);
            drawFormat.LineAlignment = StringAlignment.Near;

            intCurrentPackageYPos = intCurrentPackageYPos + (int)enmRectangleInfo.RowStep*2;
            e.Graphics.DrawLine(this.m_GridPen, (int)enmRectangleInfo.LeftX, intCurrentPackageYPos, (int)enmRectangleInfo.RightX, intCurrentPackageYPos);
            #endregion

            #region 第5栏：血压
            drawRect.X = 80;
            drawRect.Y = intCurrentPackageYPos + 5;
            drawRect.Width = 140;
            e.Graphics.DrawString("血  压", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            // The reading goes at X 300 and the unit label at X 425, so a reading longer than
            // about 125 units would run into the unit.
            drawRect.X = 300;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strXY_VCHR ?? "", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            drawRect.X = 425;
            e.Graphics.DrawString("mmHg", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            intCurrentPackageYPos = intCurrentPackageYPos + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)enmRectangleInfo.LeftX, intCurrentPackageYPos, (int)enmRectangleInfo.RightX, intCurrentPackageYPos);
            #endregion

            #region 第6栏：乳房

            drawRect.X = 80;
            drawRect.Y = intCurrentPackageYPos + 5;
            drawRect.Width = 140;
            e.Graphics.DrawString("乳  房", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            drawRect.X = 183;
            drawRect.Width = 550;
            e.Graphics.DrawString("1未见异常   2异常____________________________________", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            // The answer box sits at X 765, inside the table's right edge. A value of 1 or 2
            // prints that digit at X 769, inside the box. Any other value leaves the box empty.
            drawRect.X = 765;
            drawRect.Width = 50;
            e.Graphics.DrawString("□", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            // The breast, lochia, uterus, wound and classification rows all follow this pattern:
            // code 2 also prints the abnormal-detail text over the underscores.
            if (m_objCurrentRecordContent.m_intRF_INT == 1)
            {
                
                drawRect.X = 769;
                drawRect.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_intRF_INT == 2)
            {
                
                drawRect.X = 769;
                drawRect.Width = 20;
                e.Graphics.DrawString("2", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

                // X 320 places the detail text over the underscore run after the second option.
                // Moving Y up 1 unit keeps the text sitting on the underscores.
                drawRect.X = 320;
                drawRect.Y = drawRect.Y -1;
                drawRect.Width = 360;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strRFYC_VCHR ?? "", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);
            }


            intCurrentPackageYPos = intCurrentPackageYPos + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)enmRectangleInfo.LeftX, intCurrentPackageYPos, (int)enmRectangleInfo.RightX, intCurrentPackageYPos);
            #endregion

            #region 第7栏：恶露
            drawRect.X = 80;
            drawRect.Y = intCurrentPackageYPos + 5;
            drawRect.Width = 140;
            e.Graphics.DrawString("恶  露", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            drawRect.X = 183;
            drawRect.Width = 550;
            e.Graphics.DrawString("1未见异常   2异常____________________________________", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            drawRect.X = 765;
            drawRect.Width = 50;
            e.Graphics.DrawString("□", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            // Same coding as the breast row: 1 or 2 marks the box, and 2 adds the detail text.
            if (m_objCurrentRecordContent.m_intEL_INT == 1)
                {

                    drawRect.X = 769;
                    drawRect.Width = 20;
                    e.Graphics.DrawString("1", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);
                }
                else if (m_objCurrentRecordContent.m_intEL_INT == 2)
                {

                    drawRect.X = 769;
                    drawRect.Width = 20;
                    e.Graphics.DrawString("2", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

                    drawRect.X = 320;
                    drawRect.Y = drawRect.Y - 1;
                    drawRect.Width = 360;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strELYC_VCHR ?? "", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);
                }

            intCurrentPackageYPos = intCurrentPackageYPos + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)enmRectangleInfo.LeftX, intCurrentPackageYPos, (int)enmRectangleInfo.RightX, intCurrentPackageYPos);
            #endregion

            #region 第8栏：子宫
            drawRect.X = 80;
            drawRect.Y = intCurrentPackageYPos + 5;
            drawRect.Width = 140;
            e.Graphics.DrawString("子  宫", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            drawRect.X = 183;
            drawRect.Width = 550;
            e.Graphics.DrawString("1未见异常   2异常____________________________________", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            drawRect.X = 765;
            drawRect.Width = 50;
            e.Graphics.DrawString("□", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            if (m_objCurrentRecordContent.m_intZG_INT == 1)
            {

                drawRect.X = 769;
                drawRect.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_intZG_INT == 2)
            {

                drawRect.X = 769;
                drawRect.Width = 20;
                e.Graphics.DrawString("2", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

                drawRect.X = 320;
                drawRect.Y = drawRect.Y - 1;
                drawRect.Width = 360;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strZGYC_VCHR ?? "", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);
            }

            intCurrentPackageYPos = intCurrentPackageYPos + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)enmRectangleInfo.LeftX, intCurrentPackageYPos, (int)enmRectangleInfo.RightX, intCurrentPackageYPos);
            #endregion

            #region 第9栏：伤口
            drawRect.X = 80;
            drawRect.Y = intCurrentPackageYPos + 5;
            drawRect.Width = 140;
            e.Graphics.DrawString("伤  口", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            drawRect.X = 183;
            drawRect.Width = 550;
            e.Graphics.DrawString("1未见异常   2异常____________________________________", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            drawRect.X = 765;
            drawRect.Width = 50;
            e.Graphics.DrawString("□", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);
            
            if (m_objCurrentRecordContent.m_intSK_INT == 1)
            {

                drawRect.X = 769;
                drawRect.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_intSK_INT == 2)
            {

                drawRect.X = 769;
                drawRect.Width = 20;
                e.Graphics.DrawString("2", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

                drawRect.X = 320;
                drawRect.Y = drawRect.Y - 1;
                drawRect.Width = 360;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strSKYC_VCHR ?? "", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);
            }

            intCurrentPackageYPos = intCurrentPackageYPos + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)enmRectangleInfo.LeftX, intCurrentPackageYPos, (int)enmRectangleInfo.RightX, intCurrentPackageYPos);
            #endregion

            #region 第10栏：其他
            // Like the general-health row, this is a 75-unit cell with a vertically centred 600 by
            // 70 text box, ending at Y 475.
            drawRect.X = 80;
            drawRect.Y = intCurrentPackageYPos + 30;
            drawRect.Width = 140;
            e.Graphics.DrawString("其  他", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);


            drawRect.X = 183;
            drawRect.Y = intCurrentPackageYPos + 5;
            drawRect.Width = 600;
            drawRect.Height = 70;
            drawFormat.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strQT_VCHR ?? "", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);
            drawFormat.LineAlignment = StringAlignment.Near;

            intCurrentPackageYPos = intCurrentPackageYPos + (int)enmRectangleInfo.RowStep * 3;
            e.Graphics.DrawLine(this.m_GridPen, (int)enmRectangleInfo.LeftX, intCurrentPackageYPos, (int)enmRectangleInfo.RightX, intCurrentPackageYPos);
            #endregion

            #region 第11栏：分类
            drawRect.X = 80;
            drawRect.Y = intCurrentPackageYPos + 5;
            drawRect.Width = 140;
            e.Graphics.DrawString("分  类", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            drawRect.X = 183;
            drawRect.Width = 550;
            e.Graphics.DrawString("1未见异常   2异常____________________________________", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            drawRect.X = 765;
            drawRect.Width = 50;
            e.Graphics.DrawString("□", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            if (m_objCurrentRecordContent.m_intFL_INT == 1)
            {

                drawRect.X = 769;
                drawRect.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_intFL_INT == 2)
            {

                drawRect.X = 769;
                drawRect.Width = 20;
                e.Graphics.DrawString("2", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

                drawRect.X = 320;
                drawRect.Y = drawRect.Y - 1;
                drawRect.Width = 360;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strFLYC_VCHR ?? "", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);
            }

            intCurrentPackageYPos = intCurrentPackageYPos + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)enmRectangleInfo.LeftX, intCurrentPackageYPos, (int)enmRectangleInfo.RightX, intCurrentPackageYPos);
            #endregion

            #region 第12栏：指导
            // The guidance cell spans five rows (125 units, from 500 to 625). Placing its label 55
            // units down puts it near the vertical middle.
            drawRect.X = 80;
            drawRect.Y = intCurrentPackageYPos + 55;
            drawRect.Width = 140;
            e.Graphics.DrawString("指  导", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            drawRect.X = 183;
            drawRect.Y = intCurrentPackageYPos+5;
            drawRect.Width = 140;
            e.Graphics.DrawString("1个人卫生", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            // Each guidance option gets its own 25-unit line; the cursor advances within the cell,
            // and grid lines are drawn only after the last option.
            intCurrentPackageYPos = intCurrentPackageYPos + (int)enmRectangleInfo.RowStep;
            drawRect.X = 183;
            drawRect.Y = intCurrentPackageYPos + 5;
            drawRect.Width = 140;
            e.Graphics.DrawString("2心理", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            intCurrentPackageYPos = intCurrentPackageYPos + (int)enmRectangleInfo.RowStep;
            drawRect.Y = intCurrentPackageYPos + 5;
            drawRect.Width = 140;
            e.Graphics.DrawString("3营养", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            intCurrentPackageYPos = intCurrentPackageYPos + (int)enmRectangleInfo.RowStep;
            drawRect.Y = intCurrentPackageYPos + 5;
            drawRect.Width = 140;
            e.Graphics.DrawString("4母乳喂养", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            intCurrentPackageYPos = intCurrentPackageYPos + (int)enmRectangleInfo.RowStep;
            drawRect.Y = intCurrentPackageYPos + 5;
            drawRect.Width = 200;
            e.Graphics.DrawString("5新生儿护理与喂养", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            // Five boxes separated by slashes, printed on the last option line at X 677.
            drawRect.X = 677;
            drawRect.Width = 150;
            e.Graphics.DrawString("□/□/□/□/□", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            // Marks are printed only when the stored string has exactly six characters; of these,
            // only the first five are read.
            if (m_objCurrentRecordContent.m_strZD_VCHR.Length == 6)
            {
                int t = 1;
                // A '1' at position i-1 means option i was chosen. Chosen numbers fill the boxes
                // from the left in order, whatever their option number: for first five characters
                // "10101", 1 prints at X 681, 3 at 703 and 5 at 725, each 22 units apart.
                for (int i = 1; i <= 5; i++)
                {
                    if (m_objCurrentRecordContent.m_strZD_VCHR[i-1] == '1')
                    {
                        drawRect.X = 659 + t * 21 + t;
                        t++;
                        e.Graphics.DrawString(i.ToString() ?? "", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);
                    }
                }
            }


                // Closes the guidance cell at Y 625.
                intCurrentPackageYPos = intCurrentPackageYPos + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)enmRectangleInfo.LeftX, intCurrentPackageYPos, (int)enmRectangleInfo.RightX, intCurrentPackageYPos);
            #endregion

            #region 第13栏：转诊
            drawRect.X = 80;
            drawRect.Y = intCurrentPackageYPos + 30;
            drawRect.Width = 140;
            e.Graphics.DrawString("转  诊", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            drawRect.X = 183;
            drawRect.Y = intCurrentPackageYPos + 5;
            drawRect.Width = 550;
            e.Graphics.DrawString("1无   2有", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            drawRect.X = 765;
            drawRect.Width = 50;
            e.Graphics.DrawString("□", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            intCurrentPackageYPos = intCurrentPackageYPos + (int)enmRectangleInfo.RowStep;
            drawRect.X = 183;
            drawRect.Y = intCurrentPackageYPos + 5;
            drawRect.Width = 500;
            e.Graphics.DrawString("原因:_______________________________________", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            intCurrentPackageYPos = intCurrentPackageYPos + (int)enmRectangleInfo.RowStep;
            drawRect.Y = intCurrentPackageYPos + 5;
            drawRect.Width = 500;
            e.Graphics.DrawString("机构及科室:_________________________________", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat); 
            
            // The referral marks use absolute Y values instead of the cursor. With the table top
            // at 100, the referral row starts at 625, so 629, 654 and 679 sit 1 unit above the
            // three option lines at 630, 655 and 680. If anything above changes height, these must
            // be moved to match.
            if (m_objCurrentRecordContent.m_intZZ_INT == 1)
            {

                drawRect.X = 769;
                drawRect.Y = 629;
                drawRect.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);
            }
            else if (m_objCurrentRecordContent.m_intZZ_INT == 2)
            {

                drawRect.X = 769;
                drawRect.Y = 629;
                drawRect.Width = 20;
                e.Graphics.DrawString("2", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

                // On code 2, the reason prints after the "reason" prompt and the institution after
                // the longer "institution and department" prompt, which is why the second starts
                // further right, at X 270.
                drawRect.X = 225;
                drawRect.Y = 654;
                drawRect.Width = 400;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strZZYY_VCHR ?? "", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

                drawRect.X = 270;
                drawRect.Y = 679;             
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strZZJG_VCHR ?? "", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);
            }

            // The referral cell is three rows (75) high and ends at Y 700.
            intCurrentPackageYPos = intCurrentPackageYPos + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)enmRectangleInfo.LeftX, intCurrentPackageYPos, (int)enmRectangleInfo.RightX, intCurrentPackageYPos);
            #endregion

            #region 第14栏：下次随访日期

            drawRect.X = 58;
            drawRect.Y = intCurrentPackageYPos + 5;
            drawRect.Width = 140;
            e.Graphics.DrawString("下次随访日期", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            drawRect.X = 390;
            drawRect.Width = 140;
            // Formatted the same way as the interview date in the first row.
            e.Graphics.DrawString(m_objCurrentRecordContent.m_dtmNEXTINTERVIEWDATE_DAT.ToString("yyyy年 MM月 dd日") ?? "", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            intCurrentPackageYPos = intCurrentPackageYPos + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)enmRectangleInfo.LeftX, intCurrentPackageYPos, (int)enmRectangleInfo.RightX, intCurrentPackageYPos);

            #endregion

            #region 第15栏：随访医生签名

            // The signature row runs from Y 725 to 750, the bottom edge of the outer frame.
            drawRect.X = 58;
            drawRect.Y = intCurrentPackageYPos + 5;
            drawRect.Width = 140;
            e.Graphics.DrawString("随访医生签名", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            // The cursor advances before the signature is drawn, but drawRect.Y still holds 730
            // from the label, so the name prints on the same row as its label.
            intCurrentPackageYPos = intCurrentPackageYPos + (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen, (int)enmRectangleInfo.LeftX, intCurrentPackageYPos, (int)enmRectangleInfo.RightX, intCurrentPackageYPos);

            drawRect.X = 390;
            drawRect.Width = 140;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strINTERVIEWER_CHR ?? "", m_fotContentFont, this.m_slbBrush, drawRect, drawFormat);

            #endregion

        }

		#endregion


	}
}
