/*
 * Prints a one-page follow-up form on the social functioning of a patient with a serious mental
 * illness, drawing straight onto the page Graphics at fixed pixel positions. The caller first
 * builds the fonts, pen and brush with m_mthInitPrintTool, then passes the inhabitant record and
 * the follow-up record through m_mthSetPrintInfo. Each print-page event then reaches
 * m_mthPrintPageSub through m_mthPrintPage, and m_mthDisposePrintTools releases the drawing
 * objects afterwards. The page moves a running y coordinate down through a title block, a bordered
 * grid of score and tick rows, a lab-check section, a yearly assessment and a signature footer.
 * Stored integer codes become printed digits, words, or a tick on the row that matches the code.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

using jalmeDor;

using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Control;

using jalmeDor.Base.Global;
using jalmeDor.Base.Global.Data;
namespace jalmeDor.CommunitySystem
{
	/// <summary>
	/// Print tool for the infPrintTool interface. Its state is the two records set by
	/// m_mthSetPrintInfo and the GDI objects from m_mthInitPrintTool, and all of them must be set
	/// before a page is drawn.
	/// </summary>
	public class clsMentalIllVisSocFunRecordPrintTool_LJ:infPrintTool
	{
		/// <summary>
		/// Page geometry constants in print units. Width equals RightX minus LeftX (787 - 40 =
		/// 747), which is both the table width drawn below and the span the main title is centred
		/// in.
		/// </summary>
		public enum enmRectangleInfo
		{
			TopY=30,
			BottomY=1090,
			LeftX=40,
			RightX=787,//横向终止坐标
			RowStep=25,
			Width=747,
			Height=1010,

		}

		/// <summary>
		/// These drawing objects are created by m_mthInitPrintTool and released by
		/// m_mthDisposePrintTools, and they stay null until init runs.
		/// </summary>
		Font m_fotTitleFont;
		Font m_fotSubTitleFont;
		Font m_fotContentFont;
		Pen m_GridPen;
		SolidBrush m_slbBrush;
		/// <summary>
		/// Inhabitant whose name and code go in the subtitle row; set by either m_mthSetPrintInfo
		/// overload.
		/// </summary>
		clsInhabitantRecord_VO m_objCurrentInhabitantVO;
		/// <summary>
		/// Follow-up record whose coded fields fill the grid and the sections below it;
		/// m_mthInitPrintContent only warns when it is null.
		/// </summary>
		private clsMentalIllVisSocFunLJ_VO m_objMentalIllVisSocFunRecordLJ_VO;

		#region infPrintTool 成员

		/// <summary>
		/// Builds the SimSun fonts (15pt bold title, 12pt bold subtitle, 10.5pt content) and a
		/// 1-pixel black pen. The argument is ignored. This must run before any page is drawn and
		/// before m_mthDisposePrintTools, because both use these fields directly.
		/// </summary>
		public void m_mthInitPrintTool(object p_objArg)
		{
			m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);
			m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
			m_fotContentFont = new Font("SimSun", 10.5f);
			m_GridPen = new Pen(Color.Black, 1);

			// The one brush shared by every DrawString call on the page.
			m_slbBrush = new SolidBrush(Color.Black);
			
		}
		/// <summary>
		/// 设置打印信息
		/// </summary>
		/// <param name="p_objCurrentPatient"></param>
		/// <param name="p_objCurrentRecordContent"></param>
		public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
		{
			// Both overloads write the same two fields, so a later call replaces the records used
			// by the next printed page.
			m_objCurrentInhabitantVO = p_objCurrentPatient;
            // The hard cast throws InvalidCastException for any other type. A null argument passes
            // the cast and leaves the record null.
            m_objMentalIllVisSocFunRecordLJ_VO = (clsMentalIllVisSocFunLJ_VO)p_objCurrentRecordContent;
		}
		/// <summary>
		/// class对象做参数的重载
		/// </summary>
		/// <param name="p_objCurrentPatient">病人对象</param>
		/// <param name="p_objMentalIllVisSocFunRecordLJ_VO">随访社会功能状况对象</param>
		public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient,clsMentalIllVisSocFunLJ_VO p_objMentalIllVisSocFunRecordLJ_VO)
		{
			// Typed overload: no cast is needed, so a wrong record type is rejected at compile
			// time.
			m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objMentalIllVisSocFunRecordLJ_VO = p_objMentalIllVisSocFunRecordLJ_VO;
		}
		/// <summary>
		/// Accepts and ignores its argument; the record only arrives through m_mthSetPrintInfo.
		/// </summary>
		public void m_mthSetPrintContent(object p_objContent)
		{
		}
		
		public void m_mthInitPrintContent()
		{
			// Only shows a warning box and returns. It does not stop the caller from going on to
			// draw the page, which reads the record's fields directly.
			if (m_objMentalIllVisSocFunRecordLJ_VO == null)
			{
                MessageBox.Show("重性精神疾病患者随访社会功能状况信息尚未初始化。", "提示", MessageBoxButtons.OK);
				return;
			}
		}
		/// <summary>
		/// 返回打印工具
		/// </summary>
		/// <returns></returns>
		public object m_objGetPrintInfo()
		{
			// Always returns null; this tool exposes no print object.
			return null;
		}

		public void m_mthDisposePrintTools(object p_objArg)
		{
			// Disposes each object created in m_mthInitPrintTool. After this, m_mthInitPrintTool
			// must run again before another page can be drawn.
			m_fotTitleFont.Dispose();
			m_fotSubTitleFont.Dispose();
			m_fotContentFont.Dispose();
			m_GridPen.Dispose();
			m_slbBrush.Dispose();
		}  
		
		/// <summary>
		/// 打印通用接口
		/// </summary>
		/// <param name="p_objPrintArg"></param>
		public void m_mthBeginPrint(object p_objPrintArg)
		{
		}
		public void m_mthPrintPage(object p_objPrintArg)
		{
			// The argument must be the PrintPageEventArgs from the print event; any other type
			// throws InvalidCastException.
			m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
		}
		public void m_mthEndPrint(object p_objPrintArg)
		{
		}
		#endregion

        /// <summary>
        /// Prints a titled text block line by line. The content string is handed to a
        /// clsPrintRichTextContext, and each m_mthPrintNextLine call emits at most one wrapped
        /// content line, moving the caller's y down 25 per row. The title, positions and width come
        /// from the array set on m_ObjPrintLineInfo.
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            /// <summary>
            /// Wraps and draws the content text in black 10.5pt SimSun and tracks which line comes
            /// next.
            /// </summary>
            private clsPrintRichTextContext m_objPrintLineTool;
            private string m_strTitle;
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;//打印的内容的最长长度
            /// <summary>
            /// True until the title has been drawn; m_mthReset turns it back on so a second pass
            /// repeats the title.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// A value of 1 starts the content on the row below the title; any other value keeps
            /// the content on the title's row.
            /// </summary>
            private int m_intContentAtNextLine = 1;
            public clsPrintContent()
            {
                //初始化打印工具
                m_objPrintLineTool = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }
            /// <summary>
            /// Called repeatedly by the base printing loop with a shared y, and m_blnHaveMoreLine
            /// tells that loop whether to call again. Example at y = 100, with content on the next
            /// line and two wrapped lines: the first call draws the title at 100, moves to 125,
            /// prints line one and leaves y at 150 with the flag set. The second call prints line
            /// two at 150, leaves y at 175 and clears the flag.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnIsFirstPrint)
                {
                    // A new bold font is built here on each first call, not taken from the
                    // p_fntNormalText argument.
                    Font l_fntTitleFont = new Font("SimSun", 10.5f, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, l_fntTitleFont, Brushes.Black, m_intTitlePosX, p_intPosY); //打印每一行的左边的描述

                    m_blnIsFirstPrint = false;
                    if (m_intContentAtNextLine == 1)//假设标题和内容不是在同一行。假如内容打印完之后则不打印
                    {
                        // This moves the content one 25-pixel row below the title.
                        p_intPosY += 25;
                    }
                    // A title with no content lines still uses a row, so the next block does not
                    // overlap it. Together with the step above, this adds 50 in all.
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                    {
                        p_intPosY += 25;
                    }
                }
                // Draws at most one wrapped line per call, limited to m_intContentWidth starting
                // at m_intContentPosX.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp); //打印每一行的内容部分
                    p_intPosY += 25;
                }
                // This check comes after the print, so it reports whether lines remain for the
                // next call.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else//最后一行的时候
                {
                    m_blnHaveMoreLine = false;
                    // After the last line, a block whose title contains this text gets an extra
                    // 25-pixel gap below it.
                    if (m_strTitle.Contains("危险因素控制"))
                    {
                        p_intPosY += 25;
                    }
                }
            }

            /// <summary>
            /// Restores the initial flags and rewinds the line tool, so the block prints again from
            /// its title on the next pass.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                m_objPrintLineTool.m_mthRestartPrint();
            }


            /// <summary>
            /// The setter expects an object[] of six items: [0] content text, [1] title, [2] title
            /// x, [3] content x, [4] content width, [5] next-line flag. Items 2 to 5 are read with
            /// ToString and int.Parse, so a non-numeric value throws FormatException and a shorter
            /// array throws IndexOutOfRangeException. A null value is ignored.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        object[] objPrintAttribute = (object[])value;
                        m_strTitle = objPrintAttribute[1].ToString();
                        m_intTitlePosX = int.Parse(objPrintAttribute[2].ToString());
                        m_intContentPosX = int.Parse(objPrintAttribute[3].ToString());
                        m_intContentWidth = int.Parse(objPrintAttribute[4].ToString());
                        m_intContentAtNextLine = int.Parse(objPrintAttribute[5].ToString());
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(objPrintAttribute[0].ToString(), "");
                    }

                }
            }
        }

		/// <summary>
		/// Draws the whole form on one page. y starts at 30 and grows by fixed steps, so every row
		/// position depends on all the steps above it. HasMorePages is never set, so the print job
		/// ends after this page.
		/// </summary>
		private void m_mthPrintPageSub(PrintPageEventArgs e)
		{
			// Starts at the top margin, which is the same 30 as TopY.
			int y = 0+30;
			//主标题
			SizeF szTitle = e.Graphics.MeasureString("重性精神疾病患者随访社会功能状况信息表", this.m_fotTitleFont);
			int x; 
			// Centres the title inside the 747-wide table span. Example: a title measured 400 wide
			// gives 373 - 200 = 173 (Width/2 is integer division), so it is drawn at x = 40 + 173
			// = 213.
			x = (int)((int)enmRectangleInfo.Width/2 - szTitle.Width/2);
			e.Graphics.DrawString("重性精神疾病患者随访社会功能状况信息表", m_fotTitleFont, m_slbBrush, 40+x, y);
			// Moves 50 down to the subtitle row at y = 80.
			y = y+50;

			//副标题-姓名
			e.Graphics.DrawString("姓名："+m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, 60, y);
			//副标题-编号
			SizeF szCardID = e.Graphics.MeasureString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, this.m_fotSubTitleFont);
			// Right-aligns the code by subtracting its measured width from RightX (787) with a
			// 20-pixel inset. A string 150 wide therefore starts at 617.
			e.Graphics.DrawString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont, m_slbBrush, (int)enmRectangleInfo.RightX - szCardID.Width - 20, y);
			// The table starts at y = 100.
			y = y+20;

			//表格
			int intTableHeight = 700;
			// The outer border spans x 40 to 787 and y 100 to 800. The column lines drawn later
			// end at intTableHeight + 100 = 800, which meets this bottom edge only because the
			// table top is at 100.
			e.Graphics.DrawRectangle(m_GridPen, new Rectangle(40, y, 747, intTableHeight));
			RectangleF layoutRectangle;
			layoutRectangle = new RectangleF();	
			// The date label sits at x = 90, to the right of the narrow column that later holds
			// the vertical group labels.
			layoutRectangle.X = (int)enmRectangleInfo.LeftX + 50;
			layoutRectangle.Y = y + 5;

			layoutRectangle.Width = 140;
			layoutRectangle.Height = 25;
			// Every text below shares this top-left format and one reused layoutRectangle, so any
			// width or height not reset keeps the last value assigned.
			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Near;
			format.LineAlignment = StringAlignment.Near;

			// Holds the printed code for each score row. It is reset to empty before each row, so
			// a stored code outside 1 to 4 prints nothing.
			string strRedStarMark = null;

            //随访日期
            e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, layoutRectangle, format);
			//表格中的竖线
			e.Graphics.DrawLine(m_GridPen, 200, y, 200, y+25+50);
			// Five column lines at 200, 317, 434, 551 and 668 split the right side into 117-pixel
			// cells. They span only the date row and the two visit rows, y 100 to 175.
			e.Graphics.DrawLine(m_GridPen, 317, y, 317, y+25+50);
			e.Graphics.DrawLine(m_GridPen, 434, y, 434, y+25+50);
			e.Graphics.DrawLine(m_GridPen, 551, y, 551, y+25+50);
			e.Graphics.DrawLine(m_GridPen, 668, y, 668, y+25+50);
            // The visit date goes in the first cell after the labels. It is printed with no
            // DateTime.MinValue check, unlike the check and assessment dates further down, as a
            // four-digit year with two-digit month and day separated by the Chinese unit
            // characters.
            layoutRectangle.X = 205;

            //随访日期 值
            e.Graphics.DrawString(m_objMentalIllVisSocFunRecordLJ_VO.m_dtvisitdate_dat.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, layoutRectangle, format);
			
			//就诊-病人自己复诊
            y += 25;		
            // y = 125: a full-width rule closes the date row.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, y, (int)enmRectangleInfo.RightX, y);
            layoutRectangle.X = (int)enmRectangleInfo.LeftX + 6;
			layoutRectangle.Y = y + 12;		
			layoutRectangle.Width = 40;
			layoutRectangle.Height = 120;
			// The newline stacks the characters vertically in the 40-wide label column; the 120
			// height leaves room for the stack.
			e.Graphics.DrawString("就\n诊", m_fotContentFont, m_slbBrush, layoutRectangle, format);	

			// Inner divider at x = 70 that separates the vertical group labels from the row
			// labels. It runs 650 pixels down to y = 775, the top of the signature row.
			e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX+30, y, (int)enmRectangleInfo.LeftX+30, y+25+625);
			layoutRectangle.X = (int)enmRectangleInfo.LeftX + 32;
			layoutRectangle.Y = y + 7;
			layoutRectangle.Width = 171;
            e.Graphics.DrawString("病人自己复诊", m_fotContentFont, m_slbBrush, layoutRectangle, format);	
			//复诊-代替复诊
			y += 25;	
			// y = 150: this rule starts at the divider, because the group label to its left covers
			// both visit rows.
			e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX+30, y, (int)enmRectangleInfo.RightX, y);
			layoutRectangle.X = (int)enmRectangleInfo.LeftX + 32;
			layoutRectangle.Y = y + 7;
			layoutRectangle.Width = 140;	
            e.Graphics.DrawString("家属代替复诊", m_fotContentFont, m_slbBrush, layoutRectangle, format);

            // For code 1 the tick uses a fixed Y of 132, the self-visit row (125 + 7). Code 2
            // keeps the Y of 157 left over from the family row just drawn. Any other code draws no
            // tick.
            if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intseeadoctor_int == 1)
            {
                layoutRectangle.X = 250;
                layoutRectangle.Y = 132;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, layoutRectangle, format);

            }
            else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intseeadoctor_int == 2)
            {
                layoutRectangle.X = 250;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, layoutRectangle, format);

            }

			//复诊-社会功能缺陷量表
			y += 25;		
			// y = 175: a full-width rule opens the social-function group.
			e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, y, (int)enmRectangleInfo.RightX, y);
            layoutRectangle.X = (int)enmRectangleInfo.LeftX + 6;
			// The group label covers the legend row and eleven score rows, y 175 to 475. The 80
			// offset pushes its text down toward the middle of that block.
			layoutRectangle.Y = y + 80;		
			layoutRectangle.Width = 40;
			layoutRectangle.Height = 320;
            e.Graphics.DrawString("社\n会\n功\n能\n缺\n陷\n量\n表", m_fotContentFont, m_slbBrush, layoutRectangle, format);	

			// The legend shares the y = 175 row at x = 180, width 480, above the score rows.
			layoutRectangle.X = 40+140;
			layoutRectangle.Y = y+7;
			layoutRectangle.Width = 480;
			layoutRectangle.Height = 25;
			e.Graphics.DrawString("重性监护对象必填：0—无缺陷，1—有缺陷，2—严重缺陷，9—不适用", m_fotContentFont, m_slbBrush, layoutRectangle, format);	

			//复诊-职业和工作
			y += 25;		
			// y = 200: the first score row. The layout width of 140 set here is kept by every
			// later score row.
			e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX+30, y, (int)enmRectangleInfo.RightX, y);
			layoutRectangle.X = (int)enmRectangleInfo.LeftX + 32;
			layoutRectangle.Y = y + 7;
			layoutRectangle.Width = 140;
			e.Graphics.DrawString("职业和工作", m_fotContentFont, m_slbBrush, layoutRectangle, format);
			// These column lines cover the score rows and everything below them, from y = 200 down
			// to the table bottom at 800.
			e.Graphics.DrawLine(m_GridPen, 200, y, 200, intTableHeight + 100);
			e.Graphics.DrawLine(m_GridPen, 317, y, 317, intTableHeight + 100);
			e.Graphics.DrawLine(m_GridPen, 434, y, 434, intTableHeight + 100);
			e.Graphics.DrawLine(m_GridPen, 551, y, 551, intTableHeight + 100);
			e.Graphics.DrawLine(m_GridPen, 668, y, 668, intTableHeight + 100);
			// Cleared before mapping so this row cannot carry over a previous row's code.
			strRedStarMark = string.Empty;
			//添加图形

			layoutRectangle.X = 200 + 50;
			// Maps stored codes to printed scores: 1 prints 0, 2 prints 1, 3 prints 2 and 4 prints
			// 9. The same mapping repeats for every score row below.
			if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intwork_int == 1)
			{
				strRedStarMark += "0";
			}
			else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intwork_int == 2)
			{
				strRedStarMark += "1";
			}
			else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intwork_int == 3)
			{
				strRedStarMark += "2";
			}
            else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intwork_int == 4)
            {
                strRedStarMark += "9";
            }
			
			// The score is drawn at x = 250 in the first column cell, at this row's y + 7 (207
			// here).
			e.Graphics.DrawString(strRedStarMark, m_fotContentFont, m_slbBrush, layoutRectangle, format);	
			

			//复诊-婚姻职能
			y += 25;		
			e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX+30, y, (int)enmRectangleInfo.RightX, y);
			layoutRectangle.X = (int)enmRectangleInfo.LeftX + 32;
			layoutRectangle.Y = y + 7;
			e.Graphics.DrawString("婚姻职能", m_fotContentFont, m_slbBrush, layoutRectangle, format);
			strRedStarMark = string.Empty;
			//添加图形
			layoutRectangle.X = 200 + 50;
			// y = 225. Same mapping as the work row; each following score row sits 25 lower.
			if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intmarriagefunction_int == 1)
			{
				strRedStarMark += "0";
			}
			else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intmarriagefunction_int == 2)
			{
				strRedStarMark += "1";
			}
			else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intmarriagefunction_int == 3)
			{
				strRedStarMark += "2";
			}
            else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intmarriagefunction_int == 4)
            {
                strRedStarMark += "9";
            }
			
			e.Graphics.DrawString(strRedStarMark, m_fotContentFont, m_slbBrush, layoutRectangle, format);	
            
		
			//复诊-父母职能
			y += 25;		
			e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX+30, y, (int)enmRectangleInfo.RightX, y);
			layoutRectangle.X = (int)enmRectangleInfo.LeftX + 32;
			layoutRectangle.Y = y + 7;
			e.Graphics.DrawString("父母职能", m_fotContentFont, m_slbBrush, layoutRectangle, format);

			strRedStarMark = string.Empty;
			//添加图形
			layoutRectangle.X = 200 + 50;
			// y = 250, the same four-code mapping.
			if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intparentfunction_int == 1)
			{
				strRedStarMark += "0";
			}
			else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intparentfunction_int == 2)
			{
				strRedStarMark += "1";
			}
			else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intparentfunction_int == 3)
			{
				strRedStarMark += "2";
			}
            else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intparentfunction_int == 4)
            {
                strRedStarMark += "9";
            }
			
			e.Graphics.DrawString(strRedStarMark, m_fotContentFont, m_slbBrush, layoutRectangle, format);	
			

			//复诊-社会性退缩
			y += 25;		
			e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX+30, y, (int)enmRectangleInfo.RightX, y);
			layoutRectangle.X = (int)enmRectangleInfo.LeftX + 32;
			layoutRectangle.Y = y + 7;
			e.Graphics.DrawString("社会性退缩", m_fotContentFont, m_slbBrush, layoutRectangle, format);

			strRedStarMark = string.Empty;
			//添加图形
			layoutRectangle.X = 200 + 50;
			// y = 275, the same four-code mapping.
			if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intsocialityretreat_int == 1)
			{
				strRedStarMark += "0";
			}
			else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intsocialityretreat_int == 2)
			{
				strRedStarMark += "1";
			}
			else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intsocialityretreat_int == 3)
			{
				strRedStarMark += "2";
			}
            else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intsocialityretreat_int == 4)
            {
                strRedStarMark += "9";
            }
			
			e.Graphics.DrawString(strRedStarMark, m_fotContentFont, m_slbBrush, layoutRectangle, format);	
			

			//复诊-家庭外的社会活动
			y += 25;		
			e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX+30, y, (int)enmRectangleInfo.RightX, y);
			layoutRectangle.X = (int)enmRectangleInfo.LeftX + 32;
			layoutRectangle.Y = y + 7;
			e.Graphics.DrawString("家庭外的社会活动", m_fotContentFont, m_slbBrush, layoutRectangle, format);

			strRedStarMark = string.Empty;
			//添加图形
			layoutRectangle.X = 200 + 50;
			// y = 300, the same four-code mapping.
			if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intjtwshhd_int == 1)
			{
				strRedStarMark += "0";
			}
			else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intjtwshhd_int == 2)
			{
				strRedStarMark += "1";
			}
			else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intjtwshhd_int == 3)
			{
				strRedStarMark += "2";
			}
            else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intjtwshhd_int == 4)
            {
                strRedStarMark += "9";
            }
			
			e.Graphics.DrawString(strRedStarMark, m_fotContentFont, m_slbBrush, layoutRectangle, format);	
			

			//复诊-家庭内活动
			y += 25;		
			e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX+30, y, (int)enmRectangleInfo.RightX, y);
			layoutRectangle.X = (int)enmRectangleInfo.LeftX + 32;
			layoutRectangle.Y = y + 7;
			e.Graphics.DrawString("家庭内活动", m_fotContentFont, m_slbBrush, layoutRectangle, format);

			strRedStarMark = string.Empty;
			//添加图形
			layoutRectangle.X = 200 + 50;
			// y = 325, the same four-code mapping.
			if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intjtnhd_int == 1)
			{
				strRedStarMark += "0";
			}
			else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intjtnhd_int == 2)
			{
				strRedStarMark += "1";
			}
			else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intjtnhd_int == 3)
			{
				strRedStarMark += "2";
			}
            else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intjtnhd_int == 4)
            {
                strRedStarMark += "9";
            }
			
			e.Graphics.DrawString(strRedStarMark, m_fotContentFont, m_slbBrush, layoutRectangle, format);	
			

			//复诊-家庭职能
			y += 25;		
			e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX+30, y, (int)enmRectangleInfo.RightX, y);
			layoutRectangle.X = (int)enmRectangleInfo.LeftX + 32;
			layoutRectangle.Y = y + 7;
			e.Graphics.DrawString("家庭职能", m_fotContentFont, m_slbBrush, layoutRectangle, format);

			strRedStarMark = string.Empty;
			//添加图形
			layoutRectangle.X = 200 + 50;
			// y = 350, the same four-code mapping.
			if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intfamilyfunction_int == 1)
			{
				strRedStarMark += "0";
			}
			else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intfamilyfunction_int == 2)
			{
				strRedStarMark += "1";
			}
			else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intfamilyfunction_int == 3)
			{
				strRedStarMark += "2";
			}
            else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intfamilyfunction_int == 4)
            {
                strRedStarMark += "9";
            }
			
			e.Graphics.DrawString(strRedStarMark, m_fotContentFont, m_slbBrush, layoutRectangle, format);	
			

			//复诊-个人生活自理
			y += 25;		
			e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX+30, y, (int)enmRectangleInfo.RightX, y);
			layoutRectangle.X = (int)enmRectangleInfo.LeftX + 32;
			layoutRectangle.Y = y + 7;
			e.Graphics.DrawString("个人生活自理", m_fotContentFont, m_slbBrush, layoutRectangle, format);

			strRedStarMark = string.Empty;
			//添加图形
			layoutRectangle.X = 200 + 50;
			// y = 375, the same four-code mapping.
			if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intpersonalcare_int == 1)
			{
				strRedStarMark += "0";
			}
			else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intpersonalcare_int == 2)
			{
				strRedStarMark += "1";
			}
			else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intpersonalcare_int == 3)
			{
				strRedStarMark += "2";
			}
            else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intpersonalcare_int == 4)
            {
                strRedStarMark += "9";
            }
			
			e.Graphics.DrawString(strRedStarMark, m_fotContentFont, m_slbBrush, layoutRectangle, format);	
			

			//复诊-对外界兴趣和关心
			y += 25;		
			e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX+30, y, (int)enmRectangleInfo.RightX, y);
			layoutRectangle.X = (int)enmRectangleInfo.LeftX + 32;
			layoutRectangle.Y = y + 7;
			e.Graphics.DrawString("对外界兴趣和关心", m_fotContentFont, m_slbBrush, layoutRectangle, format);

			strRedStarMark = string.Empty;
			//添加图形
			layoutRectangle.X = 200 + 50;
			// y = 400, the same four-code mapping.
			if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intdwjxqhgx_int == 1)
			{
				strRedStarMark += "0";
			}
			else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intdwjxqhgx_int == 2)
			{
				strRedStarMark += "1";
			}
			else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intdwjxqhgx_int == 3)
			{
				strRedStarMark += "2";
			}
            else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intdwjxqhgx_int == 4)
            {
                strRedStarMark += "9";
            }
			
			e.Graphics.DrawString(strRedStarMark, m_fotContentFont, m_slbBrush, layoutRectangle, format);	
			

			//复诊-责任心和计划性
			y += 25;		
			e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX+30, y, (int)enmRectangleInfo.RightX, y);
			layoutRectangle.X = (int)enmRectangleInfo.LeftX + 32;
			layoutRectangle.Y = y + 7;
			e.Graphics.DrawString("责任心和计划性", m_fotContentFont, m_slbBrush, layoutRectangle, format);
			strRedStarMark = string.Empty;
			//添加图形
			layoutRectangle.X = 200 + 50;
			// y = 425, the same four-code mapping.
			if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intresponsibilityplan_int == 1)
			{
				strRedStarMark += "0";
			}
			else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intresponsibilityplan_int == 2)
			{
				strRedStarMark += "1";
			}
			else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intresponsibilityplan_int == 3)
			{
				strRedStarMark += "2";
			}
            else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intresponsibilityplan_int == 4)
            {
                strRedStarMark += "9";
            }
			
			e.Graphics.DrawString(strRedStarMark, m_fotContentFont, m_slbBrush, layoutRectangle, format);	
			

			//复诊-sdss总分
			y += 25;		
			e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX+30, y, (int)enmRectangleInfo.RightX, y);
			layoutRectangle.X = (int)enmRectangleInfo.LeftX + 32;
			layoutRectangle.Y = y + 7;
			e.Graphics.DrawString("SDSS总分", m_fotContentFont, m_slbBrush, layoutRectangle, format);


			strRedStarMark = string.Empty;
			//添加图形
			layoutRectangle.X = 200 + 50;
			// y = 450. The SDSS total goes through the same 1 to 4 mapping, so only 0, 1, 2 or 9
			// can appear in this row.
			if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intsdsstp == 1)
			{
				strRedStarMark += "0";
			}
			else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intsdsstp == 2)
			{
				strRedStarMark += "1";
			}
			else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intsdsstp == 3)
			{
				strRedStarMark += "2";
			}
            else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intsdsstp == 4)
            {
                strRedStarMark += "9";
            }
			
			e.Graphics.DrawString(strRedStarMark, m_fotContentFont, m_slbBrush, layoutRectangle, format);


            ////学习情况

			//学习情况-良好
			y += 25;	
			// y = 475: a full-width rule opens the study-condition group, whose four option rows
			// run from 475 to 550.
			e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, y, (int)enmRectangleInfo.RightX, y);
			layoutRectangle.X = (int)enmRectangleInfo.LeftX + 6;
			layoutRectangle.Y = y + 18;		
			layoutRectangle.Width = 40;
			layoutRectangle.Height = 120;
            // The label starts 18 below the group top so it sits lower among the four option rows.
            e.Graphics.DrawString("学\n习\n情\n况", m_fotContentFont, m_slbBrush, layoutRectangle, format);	
			layoutRectangle.X = (int)enmRectangleInfo.LeftX + 32;
			layoutRectangle.Y = y + 7;
			layoutRectangle.Width = 140;
			layoutRectangle.Height = 25;
			e.Graphics.DrawString("良好", m_fotContentFont, m_slbBrush, layoutRectangle, format);	
			//学习情况-较差
			y += 25;		
			e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX+30, y, (int)enmRectangleInfo.RightX, y);
			layoutRectangle.X = (int)enmRectangleInfo.LeftX + 32;
			layoutRectangle.Y = y + 7;
			e.Graphics.DrawString("较差", m_fotContentFont, m_slbBrush, layoutRectangle, format);	
			//学习情况-极差
			y += 25;		
			e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX+30, y, (int)enmRectangleInfo.RightX, y);
			layoutRectangle.X = (int)enmRectangleInfo.LeftX + 32;
			layoutRectangle.Y = y + 7;
			e.Graphics.DrawString("极差", m_fotContentFont, m_slbBrush, layoutRectangle, format);	
			//学习情况-此项不适用
			y += 25;		
			e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX+30, y, (int)enmRectangleInfo.RightX, y);
			layoutRectangle.X = (int)enmRectangleInfo.LeftX + 32;
			layoutRectangle.Y = y + 7;
			e.Graphics.DrawString("此项不适用", m_fotContentFont, m_slbBrush, layoutRectangle, format);	

			// Ticks use fixed Y values 482, 507 and 532, which equal each row's y + 7 for rows at
			// 475, 500 and 525. Code 4 keeps the Y of 557 from the last row drawn. If any row
			// above moves, these constants must change with it.
			if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intstudycondition_int == 1)
			{
				layoutRectangle.X = 250;
				layoutRectangle.Y = 482;
				e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, layoutRectangle, format);

			}
			else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intstudycondition_int == 2)
			{
				layoutRectangle.X = 250;
				layoutRectangle.Y = 507;
				e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, layoutRectangle, format);

			}
			else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intstudycondition_int == 3)
			{
				layoutRectangle.X = 250;
				layoutRectangle.Y = 532;
				e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, layoutRectangle, format);

			}
			else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intstudycondition_int == 4)
			{
				layoutRectangle.X = 250;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, layoutRectangle, format);

			}

            ////康复措施

			//康复措施-在家
			y += 25;
			// y = 575: a full-width rule opens the five-row rehabilitation group, which runs to
			// 675.
			e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, y, (int)enmRectangleInfo.RightX, y);
			layoutRectangle.X = (int)enmRectangleInfo.LeftX + 6;
			layoutRectangle.Y = y + 30;		
			layoutRectangle.Width = 40;
			layoutRectangle.Height = 120;
            e.Graphics.DrawString("康\n复\n措\n施", m_fotContentFont, m_slbBrush, layoutRectangle, format);
			layoutRectangle.X = (int)enmRectangleInfo.LeftX + 32;
			layoutRectangle.Y = y + 7;
			layoutRectangle.Width = 140;
			layoutRectangle.Height = 25;
			e.Graphics.DrawString("在家", m_fotContentFont, m_slbBrush, layoutRectangle, format);	
			//康复措施-社区
			y += 25;		
			e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX+30, y, (int)enmRectangleInfo.RightX, y);
			layoutRectangle.X = (int)enmRectangleInfo.LeftX + 32;
			layoutRectangle.Y = y + 7;
			e.Graphics.DrawString("社区", m_fotContentFont, m_slbBrush, layoutRectangle, format);	
			//康复措施-工疗站
			y += 25;		
			e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX+30, y, (int)enmRectangleInfo.RightX, y);
			layoutRectangle.X = (int)enmRectangleInfo.LeftX + 32;
			layoutRectangle.Y = y + 7;
			e.Graphics.DrawString("工疗站", m_fotContentFont, m_slbBrush, layoutRectangle, format);	
			//康复措施-看护网
			y += 25;		
			e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX+30, y, (int)enmRectangleInfo.RightX, y);
			layoutRectangle.X = (int)enmRectangleInfo.LeftX + 32;
			layoutRectangle.Y = y + 7;
			e.Graphics.DrawString("看护网", m_fotContentFont, m_slbBrush, layoutRectangle, format);	
			//康复措施-未落实
			y += 25;		
			e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX+30, y, (int)enmRectangleInfo.RightX, y);
			layoutRectangle.X = (int)enmRectangleInfo.LeftX + 32;
			layoutRectangle.Y = y + 7;
			e.Graphics.DrawString("未落实", m_fotContentFont, m_slbBrush, layoutRectangle, format);

			// Fixed Y values 582, 607, 632 and 657 match the rows at y 575 to 650. Code 5 keeps
			// the Y of 682 from the last row. Any other code draws no tick.
			if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intrecoverymeasure_int == 1)
			{
				layoutRectangle.X = 250;
				layoutRectangle.Y = 582;
				e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, layoutRectangle, format);

			}
			else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intrecoverymeasure_int == 2)
			{
				layoutRectangle.X = 250;
				layoutRectangle.Y = 607;
				e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, layoutRectangle, format);

			}
			else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intrecoverymeasure_int == 3)
			{
				layoutRectangle.X = 250;
				layoutRectangle.Y = 632;
				e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, layoutRectangle, format);

			}
			else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intrecoverymeasure_int == 4)
			{
				layoutRectangle.X = 250;
				layoutRectangle.Y = 657;
				e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, layoutRectangle, format);

			}
			else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intrecoverymeasure_int == 5)
			{
				layoutRectangle.X = 250;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, layoutRectangle, format);

			}

            ////关锁记录

			//关锁记录-无关锁
			y += 25;
			// y = 700: a full-width rule opens the three-row lock group.
			e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, y, (int)enmRectangleInfo.RightX, y);
			layoutRectangle.X = (int)enmRectangleInfo.LeftX + 6;
			layoutRectangle.Y = y + 5;		
			layoutRectangle.Width = 40;
			layoutRectangle.Height = 120;
            e.Graphics.DrawString("关\n锁\n记\n录", m_fotContentFont, m_slbBrush, layoutRectangle, format);
			layoutRectangle.X = (int)enmRectangleInfo.LeftX + 32;
			layoutRectangle.Y = y + 7;
			layoutRectangle.Width = 140;
			layoutRectangle.Height = 25;
			e.Graphics.DrawString("无关锁", m_fotContentFont, m_slbBrush, layoutRectangle, format);
			//关锁记录-关锁
			y += 25;
			e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX+30, y, (int)enmRectangleInfo.RightX, y);
			layoutRectangle.X = (int)enmRectangleInfo.LeftX + 32;
			layoutRectangle.Y = y + 7;
			e.Graphics.DrawString("关锁", m_fotContentFont, m_slbBrush, layoutRectangle, format);
			//关锁记录-关锁已解除
			y += 25;
			e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX+30, y, (int)enmRectangleInfo.RightX, y);
			layoutRectangle.X = (int)enmRectangleInfo.LeftX + 32;
			layoutRectangle.Y = y + 7;
			e.Graphics.DrawString("关锁已解除", m_fotContentFont, m_slbBrush, layoutRectangle, format);
			// Fixed Y values 707 and 732 match the rows at y 700 and 725, and code 3 keeps the 757
			// from the last row.
			if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intlockrecord_int == 1)
			{
				layoutRectangle.X = 250;
				layoutRectangle.Y = 707;
				e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, layoutRectangle, format);

			}
			else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intlockrecord_int == 2)
			{
				layoutRectangle.X = 250;
				layoutRectangle.Y = 732;
				e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, layoutRectangle, format);

			}
			else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intlockrecord_int == 3)
			{
				layoutRectangle.X = 250;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, layoutRectangle, format);

			}

			//关锁记录的 随访医生签名
			y += 25;
            // y = 775: the doctor's signature row; the bottom border at 800 closes it.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, y, (int)enmRectangleInfo.RightX, y);
			layoutRectangle.X = (int)enmRectangleInfo.LeftX + 32;
			layoutRectangle.Y = y + 7;
            e.Graphics.DrawString("随访医生签名", m_fotContentFont, m_slbBrush, layoutRectangle, format);
			// The name starts at x = 235, inside the first column cell.
			layoutRectangle.X = 197+38;

            // The width stays at 140 from the lock rows, so a longer name wraps or is clipped
            // within the 25-high box.
            e.Graphics.DrawString(m_objMentalIllVisSocFunRecordLJ_VO.m_strdoctorname_vchr, m_fotContentFont, m_slbBrush, layoutRectangle, format);
				

            ////实验室检查
			y += 25;
			// Sections from here down have no grid; y = 800, the table's bottom edge.
			layoutRectangle.X = (int)enmRectangleInfo.LeftX;
			layoutRectangle.Y = y + 13;
			layoutRectangle.Width = 160;
            // Subtitle font; the 13 offset leaves a gap below the table border.
            e.Graphics.DrawString("实验室检查情况：", m_fotSubTitleFont, m_slbBrush, layoutRectangle, format);

            //实验室检查-检查项目
			y += 35;
            // y = 835: one line with item, date and result at x 40, 286 and 505.
            layoutRectangle.X = (int)enmRectangleInfo.LeftX;
			layoutRectangle.Y = y + 8;
			layoutRectangle.Width = 140;
            e.Graphics.DrawString("项目:", m_fotContentFont, m_slbBrush, layoutRectangle, format);
            layoutRectangle.X = (int)enmRectangleInfo.LeftX + 45;
			layoutRectangle.Width = 160;
            e.Graphics.DrawString(m_objMentalIllVisSocFunRecordLJ_VO.m_strcheckitem_vchr, m_fotContentFont, m_slbBrush, layoutRectangle, format);

            //实验室检查-检查时间
            layoutRectangle.X = (int)enmRectangleInfo.LeftX + 246;
            e.Graphics.DrawString("检查日期:", m_fotContentFont, m_slbBrush, layoutRectangle, format);
            layoutRectangle.X = (int)enmRectangleInfo.LeftX + 315;
            // The check date prints only when set. DateTime.MinValue means no date and leaves the
            // space blank.
            if (m_objMentalIllVisSocFunRecordLJ_VO.m_dtcheckdate_dat != DateTime.MinValue)
            {
                e.Graphics.DrawString(m_objMentalIllVisSocFunRecordLJ_VO.m_dtcheckdate_dat.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, layoutRectangle, format);

            }

            //实验室检查-检查结果
            layoutRectangle.X = (int)enmRectangleInfo.LeftX + 465;
            e.Graphics.DrawString("结果:", m_fotContentFont, m_slbBrush, layoutRectangle, format);
            layoutRectangle.X = (int)enmRectangleInfo.LeftX + 510;
            // Stored code 1 prints the abnormal word and 2 prints the normal word; any other code
            // leaves the result blank.
            strRedStarMark = string.Empty;
            //添加图形
            if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intcheckresult_int == 1)
            {
                strRedStarMark += "异常";
            }
            else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intcheckresult_int == 2)
            {
                strRedStarMark += "正常";
            }
            e.Graphics.DrawString(strRedStarMark, m_fotContentFont, m_slbBrush, layoutRectangle, format);

            //实验室检查-异常项目
			y += 30;
            // y = 865: second lab line, with abnormal items on the left and clinical handling at x
            // = 505.
            layoutRectangle.X = (int)enmRectangleInfo.LeftX;
			layoutRectangle.Y = y + 5;
            e.Graphics.DrawString("异常项目:", m_fotContentFont, m_slbBrush, layoutRectangle, format);
            layoutRectangle.X = (int)enmRectangleInfo.LeftX + 77;
            // The abnormal-item text starts at x = 117, after the label.
            e.Graphics.DrawString(m_objMentalIllVisSocFunRecordLJ_VO.m_strabnormalitem_vchr, m_fotContentFont, m_slbBrush, layoutRectangle, format);

            //实验室检查-临床处理
            layoutRectangle.X = (int)enmRectangleInfo.LeftX + 465;
            e.Graphics.DrawString("临床处理:", m_fotContentFont, m_slbBrush, layoutRectangle, format);
            layoutRectangle.X = (int)enmRectangleInfo.LeftX + 535; 
            // Clinical handling text starts at x = 575 and keeps the 160 width set on the item
            // line.
            e.Graphics.DrawString(m_objMentalIllVisSocFunRecordLJ_VO.m_strclinicalmanage_vchr, m_fotContentFont, m_slbBrush, layoutRectangle, format);

            //康复效果评估
			y += 35;
            // y = 900: the yearly assessment heading in subtitle font, width 180.
            layoutRectangle.X = (int)enmRectangleInfo.LeftX;
            layoutRectangle.Y = y;
			layoutRectangle.Width = 180;
            e.Graphics.DrawString("年度康复效果评估:", m_fotSubTitleFont, m_slbBrush, layoutRectangle, format);

            //全年病情总体变化
			y += 30;
            layoutRectangle.X = (int)enmRectangleInfo.LeftX;
            layoutRectangle.Y = y;
			layoutRectangle.Width = 480;
            // The four boxes are part of the literal text, and the tick is drawn over them. The x
            // positions 193, 252, 354 and 457 for codes 1 to 4 are fitted to this exact string in
            // the content font, so editing the text means moving them.
            e.Graphics.DrawString("全年病情总体变化:    □恶化，□严重无变化，□稳定无变化，□好转", m_fotContentFont, m_slbBrush, layoutRectangle, format);
            layoutRectangle.Width = 30;
            // The width is narrowed to 30 above so only the tick is laid out at each box position.
            if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intbqztbh_int == 1)
            {
                layoutRectangle.X = (int)enmRectangleInfo.LeftX + 153;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, layoutRectangle, format);
            }
            else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intbqztbh_int == 2)
            {
                layoutRectangle.X = (int)enmRectangleInfo.LeftX + 212;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, layoutRectangle, format);
                
            }
            else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intbqztbh_int == 3)
            {
                layoutRectangle.X = (int)enmRectangleInfo.LeftX + 314;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, layoutRectangle, format);
                
            }
            else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_intbqztbh_int == 4)
            {
                layoutRectangle.X = (int)enmRectangleInfo.LeftX + 417;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, layoutRectangle, format);
                
            }

            //总体评估
			y += 30;
            layoutRectangle.X = (int)enmRectangleInfo.LeftX;
            layoutRectangle.Y = y;
			layoutRectangle.Width = 380;
            e.Graphics.DrawString("总体评估:            □良好，□一般，□较差", m_fotContentFont, m_slbBrush, layoutRectangle, format);
            layoutRectangle.Width = 30;
            // y = 960: ticks go over the boxes of this string at x 193, 252 and 311 for codes 1 to
            // 3.
            if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_inttotalityestimate_int == 1)
            {
                layoutRectangle.X = (int)enmRectangleInfo.LeftX + 153;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, layoutRectangle, format);
            }
            else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_inttotalityestimate_int == 2)
            {
                layoutRectangle.X = (int)enmRectangleInfo.LeftX + 212;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, layoutRectangle, format);

            }
            else if (this.m_objMentalIllVisSocFunRecordLJ_VO.m_inttotalityestimate_int == 3)
            {
                layoutRectangle.X = (int)enmRectangleInfo.LeftX + 271;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, layoutRectangle, format);

            }

            //今后治疗康复意见
			y += 30;
            layoutRectangle.X = (int)enmRectangleInfo.LeftX;
            layoutRectangle.Y = y;
			layoutRectangle.Width = 160;
            // y = 990: label for the free-text opinion, which starts one row below.
            e.Graphics.DrawString("今后治疗康复意见：", m_fotContentFont, m_slbBrush, layoutRectangle, format);
			y += 30;
			layoutRectangle.X = (int)enmRectangleInfo.LeftX;
            layoutRectangle.Y = y;
            layoutRectangle.Width = 740;
			// A box 740 wide and 340 high at y = 1020 lets the opinion wrap over many lines. The
			// footer below sits at a fixed y of 1080 no matter how much text is printed here.
			layoutRectangle.Height = 340;
            e.Graphics.DrawString(m_objMentalIllVisSocFunRecordLJ_VO.m_strjhzlkfyj_vchr, m_fotContentFont, m_slbBrush, layoutRectangle, format);

            //评估单位
            y += 30;
            layoutRectangle.X = (int)enmRectangleInfo.LeftX;
            // y = 1050, so the footer text sits at 1080.
            layoutRectangle.Y = y + 30;
			layoutRectangle.Width = 140;
            e.Graphics.DrawString("评估单位:", m_fotContentFont, m_slbBrush, layoutRectangle, format);
            // The unit name starts at x = 113, just after its label at 40.
            layoutRectangle.X = 77+36;
			layoutRectangle.Width = 160;
            e.Graphics.DrawString(m_objMentalIllVisSocFunRecordLJ_VO.m_strestimateunit_vchr, m_fotContentFont, m_slbBrush, layoutRectangle, format);
            // Underline 15 below the text top, from x 105 to 275, under the unit name.
            e.Graphics.DrawLine(m_GridPen, layoutRectangle.X-8, layoutRectangle.Y + 15, layoutRectangle.X+162, layoutRectangle.Y + 15);
            layoutRectangle.X = (int)enmRectangleInfo.LeftX + 237;
            // The commas and final mark are drawn as separate glyphs so that each value's
            // underline fits between them.
            e.Graphics.DrawString(",", m_fotContentFont, m_slbBrush, layoutRectangle, format);
            layoutRectangle.X = (int)enmRectangleInfo.LeftX + 246;
            e.Graphics.DrawString("评估人:", m_fotContentFont, m_slbBrush, layoutRectangle, format);
            layoutRectangle.X = (int)enmRectangleInfo.LeftX + 305;
            e.Graphics.DrawString(m_objMentalIllVisSocFunRecordLJ_VO.m_strestimateperson, m_fotContentFont, m_slbBrush, layoutRectangle, format);
            // Underline from x 338 to 497 under the assessor's name.
            e.Graphics.DrawLine(m_GridPen, layoutRectangle.X-7, layoutRectangle.Y + 15, layoutRectangle.X+152, layoutRectangle.Y + 15);
            layoutRectangle.X = (int)enmRectangleInfo.LeftX + 459;
            e.Graphics.DrawString(",", m_fotContentFont, m_slbBrush, layoutRectangle, format);
            layoutRectangle.X = (int)enmRectangleInfo.LeftX + 465;
            e.Graphics.DrawString("评估时间:", m_fotContentFont, m_slbBrush, layoutRectangle, format);
            layoutRectangle.X = (int)enmRectangleInfo.LeftX + 542;
            // The date prints only when it is not DateTime.MinValue. The underline below is drawn
            // either way, leaving a blank line to fill in.
            if (m_objMentalIllVisSocFunRecordLJ_VO.m_dtestimatedate_dat != DateTime.MinValue)
            {
                // The spaces in this format put a gap before the year and before the month and day
                // parts.
                e.Graphics.DrawString(m_objMentalIllVisSocFunRecordLJ_VO.m_dtestimatedate_dat.ToString(" yyyy年 MM月 dd日"), m_fotContentFont, m_slbBrush, layoutRectangle, format);
            }
            // Underline from x 572 to 775 under the assessment date.
            e.Graphics.DrawLine(m_GridPen, layoutRectangle.X-10, layoutRectangle.Y + 15, layoutRectangle.X+193, layoutRectangle.Y + 15);
            layoutRectangle.X = (int)enmRectangleInfo.LeftX + 737;
            // The closing mark sits at x = 777, just inside the right edge at 787.
            e.Graphics.DrawString("。", m_fotContentFont, m_slbBrush, layoutRectangle, format);


		}
	}
}
