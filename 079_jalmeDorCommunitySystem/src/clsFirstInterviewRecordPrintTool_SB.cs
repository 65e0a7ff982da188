/*
 * Prints a one-page first prenatal follow-up record form with GDI+ by drawing a fixed grid of
 * labels, boxes and recorded values at absolute page coordinates. Call m_mthInitPrintTool to
 * create the fonts, pen and brush, and m_mthSetPrintInfo to supply the resident and the record,
 * before m_mthPrintPage runs; m_mthDisposePrintTools then releases the drawing objects.
 * m_mthPrintPage passes the PrintPageEventArgs to m_mthPrintPageSub, which walks down the page
 * with a running y value, drawing each row's lines and then its text. Coded values such as "1",
 * "2" or '1' flag strings decide which digit or tick goes into each box. The nested
 * clsPrintContent class is a separate line-by-line printer for a titled block of wrapped text,
 * with its own reset and next-line calls.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using jalmeDor;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// Implements infPrintTool. All state lives in the drawing-object fields and the two record
    /// fields, so an instance prints one resident's record at a time, and a new m_mthSetPrintInfo
    /// call replaces the previous pair.
    /// </summary>
    public class clsFirstInterviewRecordPrintTool_SB : infPrintTool
    {
        #region Fields

        /// <summary>
        /// Bold 15-point SimSun, used only for the centred form title. This and the other four
        /// drawing fields stay null until m_mthInitPrintTool runs and are disposed by
        /// m_mthDisposePrintTools, so drawing before init or after dispose fails.
        /// </summary>
        private Font m_fotTitleFont;
        /// <summary>
        /// Bold 12-point font for the name line, the code label and the individual code characters
        /// placed in its boxes.
        /// </summary>
        private Font m_fotSubTitleFont;
        /// <summary>
        /// Regular 10.5-point font for every label, option list, tick and recorded value inside the
        /// grid.
        /// </summary>
        private Font m_fotContentFont;
        /// <summary>
        /// One-pixel black pen for the outer rectangle and for every row and column line of the
        /// grid.
        /// </summary>
        private Pen m_GridPen;
        /// <summary>
        /// Black brush shared by every DrawString call on the page.
        /// </summary>
        private SolidBrush m_slbBrush;

        /// <summary>
        /// Resident that supplies the name and the resident code. It is set by m_mthSetPrintInfo
        /// and read directly by m_mthPrintPageSub with no null check.
        /// </summary>
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        /// <summary>
        /// Record whose fields fill the grid. m_mthSetPrintInfo casts the incoming object to this
        /// type, so an object of any other type throws InvalidCastException there instead of while
        /// printing.
        /// </summary>
        private clsFirstInterviewRecord_VO m_objCurrentRecordContent;

        #region 记录描述部分

        /// <summary>
        /// Prints a title followed by wrapped content, one content line for each m_mthPrintNextLine
        /// call, and reports through the inherited m_blnHaveMoreLine flag whether another call is
        /// needed. Set m_ObjPrintLineInfo first. Then call m_mthPrintNextLine with a shared y value
        /// until the flag turns false, and call m_mthReset before printing the same block again.
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            public clsPrintContent()
            {
                // The block gets its own rich-text line tool in black 10.5-point SimSun. The
                // normal-text font passed to m_mthPrintNextLine is never used for the content.
                this.m_objPrintLineTool = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5F));
            }

            /// <summary>
            /// 打印内容
            /// </summary>
            private clsPrintRichTextContext m_objPrintLineTool;
            /// <summary>
            /// 打印标题
            /// </summary>
            private string m_strTitle;
            /// <summary>
            /// 标题内容的x位置
            /// </summary>
            private int m_intTitlePosX;
            /// <summary>
            /// 打印内容的X位置
            /// </summary>
            private int m_intContentPosX;
            /// <summary>
            /// 打印内容宽度
            /// </summary>
            private int m_intContentWidth;
            /// <summary>
            /// 是否是打印的首行
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// 内容是否另起一行
            /// </summary>
            private int m_intContentAtNextLine = 1;

            /// <summary>
            /// 打印下行
            /// </summary>
            /// <param name="p_intPosY"></param>
            /// <param name="p_objGrp"></param>
            /// <param name="p_fntNormalText"></param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // On the first call of a pass the bold title is drawn at the current y, and the
                // gap after it depends on the layout flag and on whether any content exists.
                // Example with y = 100 and the flag at 1: the title goes at 100 and content starts
                // at 125. With the flag at any other value, the first content line shares row 100
                // and sits at the content X instead of the title X.
                if (m_blnIsFirstPrint)
                {
                    Font fonTitle = new Font("SimSun", 10.5F, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, fonTitle, Brushes.Black, m_intTitlePosX, p_intPosY);
                    // Cleared here so later calls of the same pass skip the title and print only
                    // content lines; only m_mthReset sets it back.
                    m_blnIsFirstPrint = false;
                    if (m_intContentAtNextLine == 1)
                        p_intPosY = p_intPosY + 25;
                    // Empty content still gets one extra row so the title keeps its own space.
                    // With the flag at 1 and y = 100, the call ends with y at 150 and prints
                    // nothing more.
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY = p_intPosY + 25;
                }
                // At most one content line is printed per call, and y moves down by the 25-pixel
                // row step after it, so the caller's y always points at the next free row.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 25;

                }
                // The flag is checked again after printing, so the caller stops on the call that
                // used up the line tool and never makes an extra empty call.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                    // A block whose title contains this text gets a 25-pixel gap after its last
                    // line. The match is a plain substring test, so any title that includes it
                    // qualifies.
                    if (
                    m_strTitle.Contains("危险因素控制"))
                    {

                        p_intPosY = p_intPosY + 25;
                    }
                }

            }

            /// <summary>
            /// 重置打印条件
            /// </summary>
            public override void m_mthReset()
            {
                // Re-arms the block for another pass. The next m_mthPrintNextLine call draws the
                // title again, and the line tool starts over from its first line.
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                m_objPrintLineTool.m_mthRestartPrint();
            }

            /// <summary>
            /// The setter expects an object array with at least six items: [0] content text, [1]
            /// title, [2] title X, [3] content X, [4] content width and [5] the next-line flag.
            /// Items 2 to 5 go through int.Parse on their ToString, so a non-integer throws
            /// FormatException. A null value is ignored and leaves the previous settings in place.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    // Returns the inherited field. The setter below unpacks its array into this
                    // class's own fields and does not write this one.
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        // A value that is not an object array throws InvalidCastException here,
                        // before any field changes.
                        object[] objPrintTemp = (object[])value;
                        m_strTitle = objPrintTemp[1].ToString();
                        m_intTitlePosX = int.Parse(objPrintTemp[2].ToString());
                        m_intContentPosX = int.Parse(objPrintTemp[3].ToString());
                        m_intContentWidth = int.Parse(objPrintTemp[4].ToString());
                        m_intContentAtNextLine = int.Parse(objPrintTemp[5].ToString());
                        // The content is loaded last, with an empty second argument, after every
                        // position and width has been read from the array.
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(objPrintTemp[0].ToString(), "");

                    }
                }
            }
        }

        #endregion

        #endregion

        #region Methods
        #region 初始化打印内容

        /// <summary>
        /// Page layout constants in pixels. Width works out to 787 - 40 = 747 and Height to 1090 -
        /// 30 = 1060. m_mthPrintPageSub writes the matching numbers as literals, such as 40, 747,
        /// 787 and the 25-pixel row step.
        /// </summary>
        public enum enmRectangleInfo
        {
            /// <summary>
            /// 表格上边缘的开始坐标为30
            /// </summary>
            TopY = 30,
            /// <summary>
            /// 如果需要打印的内容使用了这个范围外的坐标，将使用BottomY来触发打印分页
            /// </summary>

            BottomY = 1090,
            /// <summary>
            /// 表格左边缘的开始坐标为40
            /// </summary>
            LeftX = 40,
            /// <summary>
            /// 表格右边缘的开始坐标为787
            /// </summary>
            RightX = 787,
            /// <summary>
            /// 表格中打印内容的行间距为25
            /// </summary>
            RowStep = 25,
            /// <summary>
            /// 表格的宽度为747
            /// </summary>
            Width = RightX - LeftX,
            /// <summary>
            /// 表格的宽度高度为1010
            /// </summary>
            Height = BottomY - TopY,
        }

        /// <summary>
        /// Creates the five drawing objects that every page reuses. The argument is ignored.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            m_fotTitleFont = new Font("SimSun", 15.0f, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12.0f, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);

            m_GridPen = new Pen(Color.Black, 1.0f);
            m_slbBrush = new SolidBrush(Color.Black);
        }

        #endregion

        #region 初始化打印信息

        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            // Both references are kept as given. Later changes to the objects show up in the next
            // print because nothing is copied here.
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            // The cast runs at once, so a wrong type fails here. A null record passes and only
            // fails once m_mthPrintPageSub reads a field.
            m_objCurrentRecordContent = (clsFirstInterviewRecord_VO)p_objCurrentRecordContent;
        }

        #endregion

        #region 设置打印的内容

        public void m_mthSetPrintContent(object p_objContent)
        {
        }

        #endregion

        #region 初始化打印内容

        /// <summary>
        /// Only checks that a resident has been set and shows a warning box if not. It returns
        /// normally either way and prepares nothing else.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            if (m_objCurrentInhabitantVO == null)
            {
                System.Windows.Forms.MessageBox.Show("居民尚未初始化。", "提示", MessageBoxButtons.OK);
            }
        }

        #endregion

        #region 返回当前的打印内容信息

        /// <summary>
        /// Returns null, so this tool hands back no print-info object to its caller.
        /// </summary>
        public object m_objGetPrintInfo()
        {
            return null;
        }

        #endregion

        #region 释放相关资源

        /// <summary>
        /// Disposes every object that m_mthInitPrintTool created. Each field must be non-null, so
        /// calling this before initialisation throws NullReferenceException, and the disposed
        /// objects stay in the fields afterwards.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();

            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        #endregion

        #region 开始当前内容的打印

        public void m_mthBeginPrint(object p_objPrintArg)
        {
        }

        #endregion

        #region 打印某一行

        /// <summary>
        /// The argument is cast to PrintPageEventArgs, so the caller must pass the event arguments
        /// of a PrintDocument PrintPage event. The whole form is drawn in one call, and
        /// HasMorePages keeps its default of false, so the document ends after this page.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        #endregion

        #region 结束报表打印

        public void m_mthEndPrint(object p_objPrintArg)
        {
        }

        #endregion

        #region Constructors

        public clsFirstInterviewRecordPrintTool_SB()
        {
        }

        #endregion
        #endregion
        #region 单页打印

        /// <summary>
        /// 单页打印
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // y marks the top edge of the current row. Most rows are 25 pixels high, and each
            // section adds its height before drawing. Traced through: the title is at 30, the name
            // line at 80, the grid top at 100, and the last row starts at 825, so it ends exactly
            // on the grid's bottom edge at 100 + 750 = 850.
            int y = 30;
            //Title
            SizeF szf = e.Graphics.MeasureString("第1次产前随访服务记录表", m_fotTitleFont);
            // Centres the title on x = 413, the middle of the grid from 40 to 787. For a title 300
            // pixels wide, x = 373 - 150 = 223 and drawing starts at 263.
            int x = (int)(373.0f - szf.Width / 2);
            e.Graphics.DrawString("第1次产前随访服务记录表", m_fotTitleFont, m_slbBrush, 40 + x, y);

            y = y + 50;
            // The name is printed as stored after a fixed label, in the bold subtitle font, on the
            // row 20 pixels above the grid.
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, 60, y);

            SizeF sz;

            // The code label is drawn only for resident codes of 16 or 17 characters. Any other
            // length, including an empty code, prints neither the label nor the digits, and a null
            // code throws at the Length check. The label is right-aligned so it ends 20 pixels
            // left of the grid's right edge.
            if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 16)
            {
                // Seven boxes for a 16-character code, matching the seven characters from index 9
                // to 15 drawn further down.
                sz = e.Graphics.MeasureString("编号□□-□□□□□", m_fotSubTitleFont);
                e.Graphics.DrawString("编号□□-□□□□□", m_fotSubTitleFont, m_slbBrush, new PointF(787 - sz.Width - 20, y));
            }
            else if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 17)
            {
                // Eight boxes for a 17-character code, matching the eight characters from index 9
                // to 16.
                sz = e.Graphics.MeasureString("编号□□□-□□□□□", m_fotSubTitleFont);
                e.Graphics.DrawString("编号□□□-□□□□□", m_fotSubTitleFont, m_slbBrush, new PointF(787 - sz.Width - 20, y));
            }
            // Grid top: 80 + 20 = 100.
            y = y + 20;
            // Fixed grid height. The rows below are laid out to end at 100 + 750 = 850.
            int h = 750;

            // Outer frame of the whole form. Every row line below is drawn inside it, from X 40 to
            // 787.
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle(40, y, 747, h));

            // One rectangle is reused for every text cell. Each cell sets only the X, Y or Width
            // values it needs, so a cell inherits whatever the previous cell left unchanged.
            RectangleF rectUnit = new RectangleF();
            rectUnit.X = 40;

            rectUnit.Y = y;
            rectUnit.Width = 140;
            rectUnit.Height = 25;
            // Top-left alignment shared by every text cell, so each value starts at its
            // rectangle's corner and wraps within its width.
            StringFormat CommWF = new StringFormat();
            CommWF.Alignment = StringAlignment.Near;
            CommWF.LineAlignment = StringAlignment.Near;

            string tempStr = null;
            // Lifts the character cells 22 pixels above the grid top, back onto the label row at y
            // - 20, so each character sits inside one printed box.
            rectUnit.Y = y - 22;
            rectUnit.Width = 30;

            if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 16)
            {
                // Fixed X for each box. The jump from 655 to 682 steps over the hyphen in the
                // label, so the first two characters fill the boxes before the hyphen and the
                // other five fill the boxes after it.
                rectUnit.X = 637;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[9].ToString(), m_fotSubTitleFont, m_slbBrush, rectUnit, CommWF);
                rectUnit.X = 655;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[10].ToString(), m_fotSubTitleFont, m_slbBrush, rectUnit, CommWF);
                rectUnit.X = 682;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[11].ToString(), m_fotSubTitleFont, m_slbBrush, rectUnit, CommWF);
                rectUnit.X = 701;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[12].ToString(), m_fotSubTitleFont, m_slbBrush, rectUnit, CommWF);
                rectUnit.X = 718;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[13].ToString(), m_fotSubTitleFont, m_slbBrush, rectUnit, CommWF);
                rectUnit.X = 736;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[14].ToString(), m_fotSubTitleFont, m_slbBrush, rectUnit, CommWF);
                rectUnit.X = 752;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[15].ToString(), m_fotSubTitleFont, m_slbBrush, rectUnit, CommWF);
            }
            else if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 17)
            {
                // Three boxes come before the hyphen here, at 619, 637 and 655, and five come
                // after it, from 682 to 751.
                rectUnit.X = 619;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[9].ToString(), m_fotSubTitleFont, m_slbBrush, rectUnit, CommWF);
                rectUnit.X = 637;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[10].ToString(), m_fotSubTitleFont, m_slbBrush, rectUnit, CommWF);
                rectUnit.X = 655;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[11].ToString(), m_fotSubTitleFont, m_slbBrush, rectUnit, CommWF);
                rectUnit.X = 682;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[12].ToString(), m_fotSubTitleFont, m_slbBrush, rectUnit, CommWF);
                rectUnit.X = 700;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[13].ToString(), m_fotSubTitleFont, m_slbBrush, rectUnit, CommWF);
                rectUnit.X = 717;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[14].ToString(), m_fotSubTitleFont, m_slbBrush, rectUnit, CommWF);
                rectUnit.X = 734;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[15].ToString(), m_fotSubTitleFont, m_slbBrush, rectUnit, CommWF);
                rectUnit.X = 751;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[16].ToString(), m_fotSubTitleFont, m_slbBrush, rectUnit, CommWF);

            }

            // First grid row. The tall 120-pixel cell height lets a long value wrap downward
            // without being clipped.
            rectUnit.X = 60;
            rectUnit.Y = y + 5;
            rectUnit.Width = 140;
            rectUnit.Height = 120;
            e.Graphics.DrawString("填表日期", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            // Some column lines run past one row because the rows below share them. The line at
            // 150 runs from 100 to 200 and covers four rows; the one at 455 covers three.
            e.Graphics.DrawLine(m_GridPen, 150, y, 150, y + 25 + 75);
            rectUnit.X = 235;
            rectUnit.Width = 140;
            // The visit date is printed in a fixed year-month-day pattern with Chinese unit
            // characters between the parts.
            e.Graphics.DrawString(m_objCurrentRecordContent.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年 MM月 dd日")??"", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            e.Graphics.DrawLine(m_GridPen, 455, y, 455, y + 25 + 50);
            rectUnit.X = 461;
            rectUnit.Width = 140;
            e.Graphics.DrawString("填表孕周", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            e.Graphics.DrawLine(m_GridPen, 558, y, 558, y + 25 + 75);
            rectUnit.X = 650;
            // Gestational week is printed as stored, with the unit label at X 760 after it.
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strYZ_VCHR??"", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 760;
            e.Graphics.DrawString("周", m_fotContentFont, m_slbBrush, rectUnit, CommWF);

            // Second row at 125: husband's name, age and phone.
            y = y + 25;
            e.Graphics.DrawLine(m_GridPen, 40, y, 787, y);
            rectUnit.X = 60;
            rectUnit.Y = y + 5;
            rectUnit.Width = 140;
            e.Graphics.DrawString("丈夫姓名", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 240;
            rectUnit.Width = 140;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strZFXM_VCHR??"", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            e.Graphics.DrawLine(m_GridPen, 370, y, 370, y + 25);
            rectUnit.X = 380;
            rectUnit.Width = 140;
            e.Graphics.DrawString("丈夫年龄", m_fotContentFont, m_slbBrush, rectUnit, CommWF);

            // An age of zero counts as not recorded and leaves the cell blank, so a real zero
            // cannot be shown.
            if (m_objCurrentRecordContent.m_intZFNL_INT != 0)
            {
                rectUnit.X = 485;
                rectUnit.Width = 140;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_intZFNL_INT.ToString() + "岁", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }

            rectUnit.X = 565;
            rectUnit.Width = 140;
            e.Graphics.DrawString("丈夫电话", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            e.Graphics.DrawLine(m_GridPen, 635, y, 635, y + 25);
            rectUnit.X = 665;
            rectUnit.Width = 160;
            // The phone cell is 160 wide, a little wider than its neighbours, and is allowed to
            // wrap.
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strZFDH_VCHR??"", m_fotContentFont, m_slbBrush, rectUnit, CommWF);

            // Third row at 150: place of postpartum rest and the three-way answer box.
            y = y + 25;
            e.Graphics.DrawLine(m_GridPen, 40, y, 787, y);
            rectUnit.X = 60;
            rectUnit.Y = y + 5;
            rectUnit.Width = 140;
            e.Graphics.DrawString("产后休养地", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            
            rectUnit.X = 210;
            rectUnit.Width = 180;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strRESTPLACE_VCHR, m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            

            rectUnit.X = 461;
            rectUnit.Width = 140;
            e.Graphics.DrawString("是否合理生育", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 575;
            rectUnit.Width = 220;
            e.Graphics.DrawString("1是   2否   3不详        □", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            // The coded answer picks a digit drawn into the box at X 762, one pixel higher than
            // the option text. Any value other than 1, 2 or 3 leaves the box empty.
            if (m_objCurrentRecordContent.m_strREASONABLEGENERATION_CHR == "1")
            {
                rectUnit.X = 762;
                rectUnit.Y = rectUnit.Y - 1;
                rectUnit.Width = 30;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            else if (m_objCurrentRecordContent.m_strREASONABLEGENERATION_CHR == "2")
            {
                rectUnit.X = 762;
                rectUnit.Y = rectUnit.Y - 1;
                rectUnit.Width = 30;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            else if (m_objCurrentRecordContent.m_strREASONABLEGENERATION_CHR == "3")
            {
                rectUnit.X = 762;
                rectUnit.Y = rectUnit.Y - 1;
                rectUnit.Width = 30;
                e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }

            // Fourth row at 175: pregnancy and delivery counts, menstrual volume and menstrual
            // pain.
            y = y + 25;
            e.Graphics.DrawLine(m_GridPen, 40, y, 787, y);
            rectUnit.X = 40;
            rectUnit.Y = y + 5;
            rectUnit.Width = 140;
            e.Graphics.DrawString(" 孕次", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            e.Graphics.DrawLine(m_GridPen, 88, y, 88, y + 25);
            rectUnit.X = 110;
            rectUnit.Width = 140;
            // The counts are printed through ToString with no zero check, unlike the husband's age
            // above.
            e.Graphics.DrawString(m_objCurrentRecordContent.m_intYC_INT.ToString()??"", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 150;
            rectUnit.Width = 140;
            e.Graphics.DrawString(" 产次", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            e.Graphics.DrawLine(m_GridPen, 200, y, 200, y + 25);
            rectUnit.X = 225;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_intCC_INT.ToString()??"", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            e.Graphics.DrawLine(m_GridPen, 270, y, 270, y + 25);
            rectUnit.X = 280;
            rectUnit.Width = 140;
            e.Graphics.DrawString("月经量", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            e.Graphics.DrawLine(m_GridPen, 340, y, 340, y + 25);
            rectUnit.X = 360;
            rectUnit.Width = 220;
            e.Graphics.DrawString("1多  2中  3少        □", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            // Same digit-in-box rule as the answer box above, with the box at X 517.
            if (m_objCurrentRecordContent.m_strAMOUNTOFMENSTRUALBLEEDING_CHR == "1")
            {
                rectUnit.X = 517;
                rectUnit.Y = rectUnit.Y - 1;
                rectUnit.Width = 30;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            else if (m_objCurrentRecordContent.m_strAMOUNTOFMENSTRUALBLEEDING_CHR == "2")
            {
                rectUnit.X = 517;
                rectUnit.Y = rectUnit.Y - 1;
                rectUnit.Width = 30;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            else if (m_objCurrentRecordContent.m_strAMOUNTOFMENSTRUALBLEEDING_CHR == "3")
            {
                rectUnit.X = 517;
                rectUnit.Y = rectUnit.Y - 1;
                rectUnit.Width = 30;
                e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            rectUnit.X = 575;
            // Undoes the one-pixel lift of a chosen branch. When no branch ran, this leaves the
            // row's remaining text one pixel lower than the cells to its left.
            rectUnit.Y = rectUnit.Y + 1;
            rectUnit.Width = 140;
            e.Graphics.DrawString("痛经", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            // The column line at 625 spans two rows and also divides the expected-date row below.
            e.Graphics.DrawLine(m_GridPen, 625, y, 625, y + 25 + 25);
            rectUnit.X = 641;
            rectUnit.Width = 230;
            e.Graphics.DrawString("1无   2有       □", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            // Only 1 and 2 are recognised for menstrual pain. Any other value leaves its box
            // empty.
            if (m_objCurrentRecordContent.m_strALGOMENORRHEA_CHR == "1")
            {
                rectUnit.X = 762;
                rectUnit.Y = rectUnit.Y - 1;
                rectUnit.Width = 30;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            else if (m_objCurrentRecordContent.m_strALGOMENORRHEA_CHR == "2")
            {
                rectUnit.X = 762;
                rectUnit.Y = rectUnit.Y - 1;
                rectUnit.Width = 30;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }

            // Fifth row at 200: cycle length, date of the last period and the expected due date.
            y = y + 25;
            e.Graphics.DrawLine(m_GridPen, 40, y, 787, y);
            rectUnit.X = 47;
            rectUnit.Y = y + 5;
            rectUnit.Width = 140;
            e.Graphics.DrawString("月经周期", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            e.Graphics.DrawLine(m_GridPen, 115, y, 115, y + 25);
            // A cycle of zero counts as not recorded.
            if (m_objCurrentRecordContent.m_intMENSTRUALCYCLE_INT != 0)
            {
                rectUnit.X = 140;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_intMENSTRUALCYCLE_INT.ToString(), m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            e.Graphics.DrawLine(m_GridPen, 190, y, 190, y + 25);
            rectUnit.X = 213;
            rectUnit.Width = 140;
            e.Graphics.DrawString("末次月经", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 340;
            rectUnit.Width = 140;
            // A null or empty date, or one that parses to DateTime.MinValue, leaves the cell
            // blank. Other text that is not a date throws FormatException. When the text
            // parses, it is printed exactly as stored, not reformatted.
            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strMCYJ_DAT) && Convert.ToDateTime(m_objCurrentRecordContent.m_strMCYJ_DAT) != System.DateTime.MinValue)
            {
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strMCYJ_DAT??"", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            e.Graphics.DrawLine(m_GridPen, 305, y, 305, y + 25);
            e.Graphics.DrawLine(m_GridPen, 500, y, 500, y + 25);
            rectUnit.X = 540;
            rectUnit.Width = 140;
            e.Graphics.DrawString("预产期", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 655;
            // The same rule as the last-period date applies: null or empty leaves the cell blank, non-date
            // text throws, and parsed text prints as stored.
            if (!string.IsNullOrEmpty(m_objCurrentRecordContent.m_strYCQ_DAT) && Convert.ToDateTime(m_objCurrentRecordContent.m_strYCQ_DAT) != System.DateTime.MinValue)
            {
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strYCQ_DAT??"", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }

            // Past-history block at 225. It is three text lines tall, 75 pixels in all.
            y = y + 25;
            e.Graphics.DrawLine(m_GridPen, 40, y, 787, y);
            rectUnit.X = 65;
            // The label drops to y + 30 so it sits near the middle of the three-line block.
            rectUnit.Y = y + 30;
            rectUnit.Width = 140;
            e.Graphics.DrawString("既往史", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            // This column line runs 150 pixels, from 225 to 375, through the past-history,
            // family-history, surgery and childbearing rows.
            e.Graphics.DrawLine(m_GridPen, 150, y, 150, y + 25 + 125);
            rectUnit.X = 160;
            rectUnit.Y = y + 10;
            rectUnit.Width = 640;
            e.Graphics.DrawString("1无  2心脏病  3肾脏疾病  4肝脏疾病  5高血压  6贫血  7糖尿病  8肺结核", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.Y = y + 30;
            e.Graphics.DrawString("9血液病  10风湿病  11甲亢  12药物过敏  13精神病  14性病  15妇科肿瘤", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.Y = y + 50;
            e.Graphics.DrawString("16其他________________________________", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            // Only 25 of the block's 75 pixels are added here; the remaining 50 come at the
            // family-history row. The selection boxes go at this new y + 25 = 275, the third text
            // line of the block.
            y = y + 25;
            rectUnit.X = 65;
            rectUnit.Y = y + 25;
            rectUnit.X = 633;
            rectUnit.Width = 240;
            e.Graphics.DrawString("□/□/□/□/□/□/□", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            tempStr = string.Empty;
            // Past history is a 16-character flag string, one character per option, where '1'
            // means selected. Any other length prints the empty boxes only, and a null value
            // throws.
            if (m_objCurrentRecordContent.m_strJWS_VCHR.Length == 16)
            {
                // When the first flag (option 1) is set, only the digit 1 is printed and every
                // other flag is ignored.
                if (m_objCurrentRecordContent.m_strJWS_VCHR[0] == '1')
                {
                    tempStr = "1";
                    rectUnit.X = 637;
                    e.Graphics.DrawString(tempStr??"", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
                    tempStr = "";
                }
                else
                {
                    // Otherwise each set flag from index 1 to 15 prints its option number, index +
                    // 1, in the next free box, so selections are packed left to right. Example:
                    // flags at indexes 2 and 5 print 3 at X 635 and 6 at X 657. Each digit sits
                    // one pixel above the box row.
                    int intChkBxNum = 1; //取哪个标号的数据
                    int intPos = 1; //具体的打钩位置
                    rectUnit.Y = rectUnit.Y - 1;
                    for (int i = 1; i <= 15; i++)
                    {
                        if (m_objCurrentRecordContent.m_strJWS_VCHR[i] == '1')
                        {
                            // intPos * 21 + intPos equals 22 * intPos, so the first mark lands at
                            // 635 and each later one 22 pixels further right.
                            rectUnit.X = 613 + (intPos * 21 + intPos);
                            intChkBxNum = i + 1;
                            intPos++;
                            e.Graphics.DrawString(intChkBxNum.ToString()??"", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
                        }
                    }
                    // The last flag is option 16, other. Its text goes at absolute (215, 275), the
                    // blank on the block's third line, which only holds while the rows above keep
                    // their fixed heights.
                    if (m_objCurrentRecordContent.m_strJWS_VCHR[15] == '1')
                    {
                        rectUnit.X = 215;
                        rectUnit.Y = 275;
                        e.Graphics.DrawString(m_objCurrentRecordContent.m_strJWSQT_VCHR??"", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
                    }
                    tempStr = "";
                }
            }

            // Adds the rest of the past-history block: 250 + 50 = 300.
            y = y + 50;
            e.Graphics.DrawLine(m_GridPen, 40, y, 787, y);
            rectUnit.X = 65;
            rectUnit.Y = y + 5;
            rectUnit.Width = 140;
            e.Graphics.DrawString("家族史", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 160;
            rectUnit.Width = 540;
            e.Graphics.DrawString("1遗传性疾病史  2精神疾病史  3其他____________________________", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 721;
            rectUnit.Width = 200;
            e.Graphics.DrawString("□/□/□", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            tempStr = string.Empty;
            // Family history is a 3-character flag string. Each '1' prints its option number in
            // the next free box, 22 pixels apart starting at 724. Other lengths print the empty
            // boxes only.
            if (m_objCurrentRecordContent.m_strJZS_VCHR.Length == 3)
            {
                int intPos = 1;
                for (int i = 1; i <= 3; i++)
                {
                    if (m_objCurrentRecordContent.m_strJZS_VCHR[i - 1] == '1')
                    {
                        rectUnit.X = 702 + (intPos * 21 + intPos);
                        intPos++;
                        e.Graphics.DrawString(i.ToString()??"", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
                    }
                }

                // The third flag is option 3, other, and its text is written over the blank at X
                // 410.
                if (m_objCurrentRecordContent.m_strJZS_VCHR[2] == '1')
                {
                    rectUnit.X = 410;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strJZSQT_VCHR??"", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
                }
                tempStr = "";
            }

            // Row at 325: history of gynaecological surgery.
            y = y + 25;
            e.Graphics.DrawLine(m_GridPen, 40, y, 787, y);
            rectUnit.X = 50;
            rectUnit.Y = y + 5;
            rectUnit.Width = 140;
            e.Graphics.DrawString("妇科手术史", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 160;
            rectUnit.Width = 480;
            e.Graphics.DrawString("1无    2有__________________________________", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 765;
            rectUnit.Width = 50;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            // The surgery code works like this: 1 fills the box only; 2 also prints the
            // description over the blank after option 2. Any other value leaves the row unfilled.
            if (m_objCurrentRecordContent.m_intSSS_INT == 1)
            {
                rectUnit.X = 768;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            else if (m_objCurrentRecordContent.m_intSSS_INT == 2)
            {
                rectUnit.X = 768;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
                rectUnit.X = 245;
                rectUnit.Y = rectUnit.Y - 1;
                rectUnit.Width = 540;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strSSS_VCHR??"", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }

            // Row at 350: childbearing history.
            y = y + 25;
            e.Graphics.DrawLine(m_GridPen, 40, y, 787, y);
            rectUnit.X = 65;
            rectUnit.Y = y + 5;
            rectUnit.Width = 140;
            e.Graphics.DrawString("孕产史", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 160;
            rectUnit.Width = 650;
            e.Graphics.DrawString("1自然流产≥2次 2死胎 3死产 4新生儿死亡 5畸胎 6其它_________________", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 655;
            rectUnit.Width = 260;
            e.Graphics.DrawString("□/□/□/□/□/□", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 540;
            rectUnit.Width = 260;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strCHILDBEARINGHISOTRYOTHER_VCHR, m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.Y = y + 4;
            // Childbearing history is read as flags at indexes 0 to 5 with no length check, so the
            // string needs at least six characters or the page stops with
            // IndexOutOfRangeException. Each set flag prints its own option number at a fixed box,
            // 22 pixels apart from 658, instead of being packed as past history is.
            if (m_objCurrentRecordContent.m_strCHILDBEARINGHISOTRY_CHR[0] == '1')
            {
                rectUnit.X = 658;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            if (m_objCurrentRecordContent.m_strCHILDBEARINGHISOTRY_CHR[1] == '1')
            {
                rectUnit.X = 680;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            if (m_objCurrentRecordContent.m_strCHILDBEARINGHISOTRY_CHR[2] == '1')
            {
                rectUnit.X = 702;
                e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            if (m_objCurrentRecordContent.m_strCHILDBEARINGHISOTRY_CHR[3] == '1')
            {
                rectUnit.X = 724;
                e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            if (m_objCurrentRecordContent.m_strCHILDBEARINGHISOTRY_CHR[4] == '1')
            {
                rectUnit.X = 746;
                e.Graphics.DrawString("5", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            if (m_objCurrentRecordContent.m_strCHILDBEARINGHISOTRY_CHR[5] == '1')
            {
                rectUnit.X = 768;
                e.Graphics.DrawString("6", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }

            // Row at 375: abnormal conditions and adverse exposures in this pregnancy.
            y = y + 25;
            e.Graphics.DrawLine(m_GridPen, 40, y, 787, y);
            rectUnit.X = 47;
            rectUnit.Y = y + 5;
            rectUnit.Width = 190;
            e.Graphics.DrawString("本孕异常情况及不良接触史", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            e.Graphics.DrawLine(m_GridPen, 230, y, 230, y + 25);
            rectUnit.X = 240;
            rectUnit.Width = 550;
            e.Graphics.DrawString("1无 2≥38℃高热 3先兆流产 4致畸物接触史 5其它_________________", m_fotContentFont, m_slbBrush, rectUnit, CommWF);

            rectUnit.X = 700;
            rectUnit.Width = 200;
            e.Graphics.DrawString("□/□/□/□", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 585;
            rectUnit.Width = 260;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strPREGNANCYABNORMALITYOTHER_VCHR, m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.Y = y + 4;
            // A set first flag (option 1, none) prints only 1 and skips the rest, so a
            // one-character string is enough in that case. Otherwise indexes 1 to 4 are read, the
            // string needs at least five characters, and each set flag prints at its own fixed X
            // from 703 to 770.
            if (m_objCurrentRecordContent.m_strPREGNANCYABNORMALITY_CHR[0] == '1')
            {
                rectUnit.X = 702;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            else
            {
                if (m_objCurrentRecordContent.m_strPREGNANCYABNORMALITY_CHR[1] == '1')
                {
                    rectUnit.X = 703;
                    e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
                }
                if (m_objCurrentRecordContent.m_strPREGNANCYABNORMALITY_CHR[2] == '1')
                {
                    rectUnit.X = 725;
                    e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
                }
                if (m_objCurrentRecordContent.m_strPREGNANCYABNORMALITY_CHR[3] == '1')
                {
                    rectUnit.X = 748;
                    e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
                }
                if (m_objCurrentRecordContent.m_strPREGNANCYABNORMALITY_CHR[4] == '1')
                {
                    rectUnit.X = 770;
                    e.Graphics.DrawString("5", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
                }
            }

            // Row at 400: physical measurements.
            y = y + 25;
            e.Graphics.DrawLine(m_GridPen, 40, y, 787, y);

            rectUnit.X = 40;
            rectUnit.Y = y + 5;
            rectUnit.Width = 140;
            // Height, weight, body-mass index and blood pressure are printed as stored strings
            // next to fixed unit labels. Nothing is computed, so the index shows as recorded
            // rather than derived from height and weight.
            e.Graphics.DrawString(" 身高", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            e.Graphics.DrawLine(m_GridPen, 88, y, 88, y + 25);
            rectUnit.X = 110;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strSG_VCHR??"", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 147;
            e.Graphics.DrawString("cm", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            e.Graphics.DrawLine(m_GridPen, 170, y, 170, y + 25);
            rectUnit.X = 180;
            rectUnit.Width = 140;
            e.Graphics.DrawString(" 体重", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            e.Graphics.DrawLine(m_GridPen, 237, y, 237, y + 25);
            rectUnit.X = 258;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strTZ_VCHR??"", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 290;
            rectUnit.Width = 50;
            e.Graphics.DrawString("kg", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            e.Graphics.DrawLine(m_GridPen, 310, y, 310, y + 25);
            rectUnit.X = 330;
            rectUnit.Width = 140;
            e.Graphics.DrawString("体质指数", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            e.Graphics.DrawLine(m_GridPen, 410, y, 410, y + 25);
            rectUnit.X = 450;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strTZZS_VCHR??"", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            e.Graphics.DrawLine(m_GridPen, 530, y, 530, y + 25);
            rectUnit.X = 540;
            rectUnit.Width = 140;
            e.Graphics.DrawString(" 血压", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            e.Graphics.DrawLine(m_GridPen, 600, y, 600, y + 25);
            rectUnit.X = 675;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strXY_VCHR??"", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 750;
            rectUnit.Width = 50;
            e.Graphics.DrawString("mmHg", m_fotContentFont, m_slbBrush, rectUnit, CommWF);

            // Row at 425: auscultation of heart and lungs.
            y = y + 25;
            e.Graphics.DrawLine(m_GridPen, 40, y, 787, y);
            rectUnit.X = 60;
            rectUnit.Y = y + 5;
            rectUnit.Width = 140;
            e.Graphics.DrawString(" 听  诊", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            // This column line runs 275 pixels, from the auscultation row down to 700, the bottom
            // of the auxiliary-test rows.
            e.Graphics.DrawLine(m_GridPen, 150, y, 150, y + 25 + 250);
            rectUnit.X = 160;
            rectUnit.Width = 550;
            e.Graphics.DrawString("心脏：1未见异常  2异常_______________□", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            e.Graphics.DrawLine(m_GridPen, 455, y, 455, y + 25 + 50);
            // Each examination item follows one pattern: 1 prints the digit only, and 2 also
            // prints the abnormal finding over the blank. Left-hand items put the digit at X 435
            // and their text at 328; right-hand items use X 769 and 637.
            if (m_objCurrentRecordContent.m_intXZ_INT == 1)
            {
                rectUnit.X = 435;
                rectUnit.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            else if (m_objCurrentRecordContent.m_intXZ_INT == 2)
            {
                rectUnit.X = 435;
                rectUnit.Width = 20;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
                rectUnit.X = 328;
                rectUnit.Width = 360;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strXZYC_VCHR??"", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            rectUnit.X = 465;
            rectUnit.Width = 550;
            e.Graphics.DrawString("肺部：1未见异常  2异常________________", m_fotContentFont, m_slbBrush, rectUnit, CommWF);

            if (m_objCurrentRecordContent.m_intFB_INT == 1)
            {
                rectUnit.X = 769;
                rectUnit.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            else if (m_objCurrentRecordContent.m_intFB_INT == 2)
            {
                rectUnit.X = 769;
                rectUnit.Width = 20;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
                rectUnit.X = 637;
                rectUnit.Width = 360;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strFBYC_VCHR??"", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }

            // The line at 760 frames the right-hand result boxes for the auscultation row and the
            // three gynaecological rows below it.
            e.Graphics.DrawLine(m_GridPen, 760, y, 760, y + 25 + 75);

            rectUnit.X = 765;
            rectUnit.Width = 50;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectUnit, CommWF);



            // Gynaecological examination, three rows starting at 450. The label drops to y + 30 to
            // centre it across them.
            y = y + 25;
            e.Graphics.DrawLine(m_GridPen, 40, y, 787, y);
            rectUnit.X = 60;
            rectUnit.Y = y + 30;
            rectUnit.Width = 140;
            e.Graphics.DrawString("妇科检查", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 160;
            rectUnit.Y = y + 5;
            rectUnit.Width = 550;
            e.Graphics.DrawString("外阴：1未见异常  2异常_______________□", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            if (m_objCurrentRecordContent.m_intWY_INT == 1)
            {
                rectUnit.X = 435;
                rectUnit.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            else if (m_objCurrentRecordContent.m_intWY_INT == 2)
            {
                rectUnit.X = 435;
                rectUnit.Width = 20;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
                rectUnit.X = 328;
                rectUnit.Width = 360;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strWYYC_VCHR??"", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }


            rectUnit.X = 465;
            rectUnit.Width = 550;
            e.Graphics.DrawString("阴道：1未见异常  2异常________________", m_fotContentFont, m_slbBrush, rectUnit, CommWF);

            if (m_objCurrentRecordContent.m_intYD_INT == 1)
            {
                rectUnit.X = 769;
                rectUnit.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            else if (m_objCurrentRecordContent.m_intYD_INT == 2)
            {
                rectUnit.X = 769;
                rectUnit.Width = 20;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
                rectUnit.X = 637;
                rectUnit.Width = 360;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strYDYC_VCHR??"", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }

            

            rectUnit.X = 765;
            rectUnit.Width = 50;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectUnit, CommWF);

            y = y + 25;
            // This row line starts at X 150, not 40, so the examination label cell stays open
            // across its three rows.
            e.Graphics.DrawLine(m_GridPen, 150, y, 787, y);
            rectUnit.X = 60;
            rectUnit.Y = y + 5;
            rectUnit.X = 160;
            rectUnit.Width = 550;
            e.Graphics.DrawString("宫颈：1未见异常  2异常_______________□", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            if (m_objCurrentRecordContent.m_intGJ_INT == 1)
            {
                rectUnit.X = 435;
                rectUnit.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            else if (m_objCurrentRecordContent.m_intGJ_INT == 2)
            {
                rectUnit.X = 435;
                rectUnit.Width = 20;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
                rectUnit.X = 328;
                rectUnit.Width = 360;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strGJYC_VCHR??"", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }

            rectUnit.X = 465;
            rectUnit.Width = 550;
            e.Graphics.DrawString("子宫：1未见异常  2异常________________", m_fotContentFont, m_slbBrush, rectUnit, CommWF);

            if (m_objCurrentRecordContent.m_intZG_INT == 1)
            {
                rectUnit.X = 769;
                rectUnit.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            else if (m_objCurrentRecordContent.m_intZG_INT == 2)
            {
                rectUnit.X = 769;
                rectUnit.Width = 20;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
                rectUnit.X = 637;
                rectUnit.Width = 360;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strZGYC_VCHR??"", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            

            rectUnit.X = 765;
            rectUnit.Width = 50;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectUnit, CommWF);

            // Row at 500: adnexa, the only item on its row.
            y = y + 25;
            e.Graphics.DrawLine(m_GridPen, 150, y, 787, y);
            rectUnit.X = 60;
            rectUnit.Y = y + 5;
            rectUnit.X = 160;
            rectUnit.Width = 550;
            e.Graphics.DrawString("附件：1未见异常  2异常_________________", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            // Although it sits on the left, this item puts its digit in the right-hand box at X
            // 769, while its finding uses the left-hand blank at X 328.
            if (m_objCurrentRecordContent.m_intFJ_INT == 1)
            {
                rectUnit.X = 769;
                rectUnit.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            else if (m_objCurrentRecordContent.m_intFJ_INT == 2)
            {
                rectUnit.X = 769;
                rectUnit.Width = 20;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
                rectUnit.X = 328;
                rectUnit.Width = 360;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strFJYC_VCHR??"", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }


            rectUnit.X = 765;
            rectUnit.Width = 50;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectUnit, CommWF);


            
            
            
            
            // Auxiliary tests, seven rows from 525 to 700.
            y = y + 25;
            e.Graphics.DrawLine(m_GridPen, 40, y, 787, y);
            rectUnit.X = 46;
            rectUnit.Y = y + 50;
            rectUnit.Width = 40;
            rectUnit.Height = 160;
            // The section label is written vertically, one character per line, in a 40-pixel-wide
            // cell.
            e.Graphics.DrawString("辅\n助\n检\n查", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            // Separates the vertical label from the test rows. It runs 175 pixels, down to 700.
            e.Graphics.DrawLine(m_GridPen, 70, y, 70, y + 25 + 150);
            rectUnit.X = 85;
            rectUnit.Y = y + 5;
            rectUnit.Width = 140;
            rectUnit.Height = 25;
            e.Graphics.DrawString("血常规", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 160;
            rectUnit.Width = 450;
            e.Graphics.DrawString("HB______g/L  MCV_______fL   其他_____________", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            e.Graphics.DrawLine(m_GridPen, 520, y, 520, y + 25);
            rectUnit.X = 190;
            rectUnit.Width = 150;
            // Haemoglobin is printed as stored over the first blank of the preprinted line.
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strXHDBZ_VCHR, m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 285;
            // A mean volume of zero counts as not recorded and leaves the blank empty.
            if (m_objCurrentRecordContent.m_intMEANVOLUMOFREDBLOODCELL_INT != 0f)
            {
                e.Graphics.DrawString(m_objCurrentRecordContent.m_intMEANVOLUMOFREDBLOODCELL_INT.ToString(), m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            rectUnit.X = 405;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strXCGQT_VCHR, m_fotContentFont, m_slbBrush, rectUnit, CommWF);

            rectUnit.X = 540;
            rectUnit.Width = 150;
            e.Graphics.DrawString("HIV抗体检测", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            e.Graphics.DrawLine(m_GridPen, 645, y, 645, y + 25);
            rectUnit.X = 660;
            e.Graphics.DrawString("未测  —  +", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            // The tick follows the option order in the label: 3 marks the leftmost option, 1 the
            // middle and 2 the rightmost. Any other value prints no tick.
            if (m_objCurrentRecordContent.m_intHIVKTJC_INT == 1)
            {
                rectUnit.X = 705;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            else if (m_objCurrentRecordContent.m_intHIVKTJC_INT == 2)
            {
                rectUnit.X = 735;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            else if (m_objCurrentRecordContent.m_intHIVKTJC_INT == 3)
            {
                rectUnit.X = 685;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }

            // Row at 550: urine tests. Five stored strings are printed over the five blanks of one
            // preprinted line.
            y = y + 25;
            e.Graphics.DrawLine(m_GridPen, 70, y, 787, y);
            rectUnit.X = 85;
            rectUnit.Y = y + 5;
            rectUnit.Width = 140;
            e.Graphics.DrawString("尿常规", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 160;
            rectUnit.Y = y + 5;
            rectUnit.Width = 600;
            e.Graphics.DrawString("尿蛋白__________ 尿糖__________ 尿酮体__________ 尿潜血__________其他__________", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 220;
            rectUnit.Width = 140;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strNDB_VCHR, m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 330;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strNT_VCHR, m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 455;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strNTT_VCHR, m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 588;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strNQX_VCHR, m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 680;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strNCGQT_VCHR, m_fotContentFont, m_slbBrush, rectUnit, CommWF);

            // Row at 575: vaginal secretion, urine HCG and blood type.
            y = y + 25;
            e.Graphics.DrawLine(m_GridPen, 70, y, 787, y);
            rectUnit.X = 72;
            rectUnit.Y = y + 5;
            rectUnit.Width = 140;
            e.Graphics.DrawString("阴道分泌物", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            e.Graphics.DrawLine(m_GridPen, 390, y, 390, y + 25);
            rectUnit.X = 160;
            rectUnit.Width = 180;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strYDFMWQT_VCHR, m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 407;
            e.Graphics.DrawString("尿HCG", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            e.Graphics.DrawLine(m_GridPen, 465, y, 465, y + 25);
            rectUnit.X = 475;
            rectUnit.Width = 160;
            e.Graphics.DrawString("已孕未做  —  +", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            e.Graphics.DrawLine(m_GridPen, 620, y, 620, y + 25);
            // Urine HCG uses the same ordering: 3 ticks the leftmost option, 1 the middle and 2
            // the rightmost.
            if (m_objCurrentRecordContent.m_strURINEHCG_CHR == "1")
            {
                rectUnit.X = 553;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            else if (m_objCurrentRecordContent.m_strURINEHCG_CHR == "2")
            {
                rectUnit.X = 580;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            else if (m_objCurrentRecordContent.m_strURINEHCG_CHR == "3")
            {
                rectUnit.X = 527;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }

            rectUnit.X = 640;
            e.Graphics.DrawString("血型", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            e.Graphics.DrawLine(m_GridPen, 690, y, 690, y + 25);
            // Blood type is a code from 1 to 4 that is turned into its label here. Any other value
            // leaves the cell blank.
            if (m_objCurrentRecordContent.m_strBLOODTYPE_CHR == "1")
            {
                rectUnit.X = 715;
                e.Graphics.DrawString("A型", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            else if (m_objCurrentRecordContent.m_strBLOODTYPE_CHR == "2")
            {
                rectUnit.X = 715;
                e.Graphics.DrawString("B型", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            else if (m_objCurrentRecordContent.m_strBLOODTYPE_CHR == "3")
            {
                rectUnit.X = 715;
                e.Graphics.DrawString("AB型", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            else if (m_objCurrentRecordContent.m_strBLOODTYPE_CHR == "4")
            {
                rectUnit.X = 715;
                e.Graphics.DrawString("O型", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }

            // Row at 600: hepatitis B surface antigen and syphilis tests.
            y = y + 25;
            e.Graphics.DrawLine(m_GridPen, 70, y, 787, y);
            rectUnit.X = 74;
            rectUnit.Y = y + 5;
            rectUnit.Width = 140;
            e.Graphics.DrawString("HBsAg检测", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 160;
            rectUnit.Width = 150;
            e.Graphics.DrawString("未测   —   +", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            e.Graphics.DrawLine(m_GridPen, 350, y, 350, y + 25);
            // As with HIV, 3 ticks the leftmost option, 1 the middle and 2 the rightmost.
            if (m_objCurrentRecordContent.m_strHBSAG_CHR == "1")
            {
                rectUnit.X = 220;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            else if (m_objCurrentRecordContent.m_strHBSAG_CHR == "2")
            {
                rectUnit.X = 253;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            else if (m_objCurrentRecordContent.m_strHBSAG_CHR == "3")
            {
                rectUnit.X = 184;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }

            rectUnit.X = 370;
            rectUnit.Width = 150;
            e.Graphics.DrawString("梅毒检测", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            e.Graphics.DrawLine(m_GridPen, 485, y, 485, y + 25);
            rectUnit.X = 505;
            e.Graphics.DrawString("未测   —   +", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            // Syphilis follows the same tick order, with positions at 530, 561 and 594.
            if (m_objCurrentRecordContent.m_intMDXQXSY_INT == 1)
            {
                rectUnit.X = 561;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            else if (m_objCurrentRecordContent.m_intMDXQXSY_INT == 2)
            {
                rectUnit.X = 594;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            else if (m_objCurrentRecordContent.m_intMDXQXSY_INT == 3)
            {
                rectUnit.X = 530;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }


            // Liver function starts at 625. Its label drops to y + 15 because the row is two lines
            // high.
            y = y + 25;
            e.Graphics.DrawLine(m_GridPen, 70, y, 787, y);
            rectUnit.X = 85;
            rectUnit.Y = y + 15;
            rectUnit.Width = 140;
            e.Graphics.DrawString("肝功能", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 160;
            rectUnit.Y = y + 5;
            rectUnit.Width = 690;
            e.Graphics.DrawString("谷丙______U/L  谷草______U/L  白蛋白______g/L  总胆______umol/L  结合胆红素______", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 200;
            rectUnit.Width = 140;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strXQGBZAM_VCHR, m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 310;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strXQGCZAM_VCHR, m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 440;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strBDB_VCHR, m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 555;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strZDHS_VCHR, m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 730;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strJHDHS_VCHR, m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            // y advances without a row line, so the unit of the last blank goes on a second line
            // inside the same two-line row.
            y = y + 25;
            rectUnit.X = 160;
            rectUnit.Y = y + 5;
            e.Graphics.DrawString("umol/L", m_fotContentFont, m_slbBrush, rectUnit, CommWF);


            // Row at 675: kidney function, four stored values over the blanks of one preprinted
            // line.
            y = y + 25;
            e.Graphics.DrawLine(m_GridPen, 70, y, 787, y);
            rectUnit.X = 85;
            rectUnit.Y = y + 5;
            rectUnit.Width = 140;
            e.Graphics.DrawString("肾功能", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 160;
            rectUnit.Y = y + 5;
            rectUnit.Width = 690;
            e.Graphics.DrawString("肌酐_______umol/L  尿素氮_______mmol/L  血钾_______mmol/L  血钠_______umol/L", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 205;
            rectUnit.Width = 140;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strSQJG_VCHR, m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 365;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strXNSD_VCHR, m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 500;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strXJND_VCHR, m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 645;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strXNND_VCHR, m_fotContentFont, m_slbBrush, rectUnit, CommWF);

            // High-risk block of two rows starting at 700. The column lines span both rows.
            y = y + 25;
            e.Graphics.DrawLine(m_GridPen, 40, y, 787, y);
            rectUnit.X = 55;
            rectUnit.Y = y + 5;
            rectUnit.Width = 100;
            e.Graphics.DrawString("建册", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            e.Graphics.DrawLine(m_GridPen, 102, y, 102, y + 25 + 25);
            e.Graphics.DrawLine(m_GridPen, 275, y, 275, y + 25 + 25);
            e.Graphics.DrawLine(m_GridPen, 350, y, 350, y + 25 + 25);

            y = y + 25;
            rectUnit.Y = y + 5;
            rectUnit.Width = 100;
            e.Graphics.DrawString("高危", m_fotContentFont, m_slbBrush, rectUnit, CommWF);

            rectUnit.X = 105;
            // The options sit 8 pixels above the second row, so the text straddles both rows of
            // the block.
            rectUnit.Y = y - 8;
            rectUnit.Width = 180;
            e.Graphics.DrawString("1无 2一般 3严重 □", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            // 1 fills the box only. 2 and 3 also print the main high-risk factors in the cell to
            // the right of the label.
            if (m_objCurrentRecordContent.m_strHIGHRISK_CHR == "1")
            {
                rectUnit.X = 226;
                // Absolute Y 716 puts the chosen digit one pixel above the option text drawn at
                // 725 - 8 = 717.
                rectUnit.Y = 716;
                rectUnit.Width = 30;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            else if (m_objCurrentRecordContent.m_strHIGHRISK_CHR == "2")
            {
                rectUnit.X = 226;
                rectUnit.Y = 716;
                rectUnit.Width = 30;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
                rectUnit.X = 365;
                rectUnit.Width = 450;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strHIGHRISKFACTOR_VCHR, m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            else if (m_objCurrentRecordContent.m_strHIGHRISK_CHR == "3")
            {
                rectUnit.X = 226;
                rectUnit.Y = 716;
                rectUnit.Width = 30;
                e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
                rectUnit.X = 365;
                rectUnit.Width = 450;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strHIGHRISKFACTOR_VCHR, m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }

            rectUnit.X = 290;
            // The two-line label uses absolute Y values 705 and 730, one in each row of the block,
            // so it only matches while the rows above keep their fixed heights.
            rectUnit.Y = 705;
            rectUnit.Width = 100;
            e.Graphics.DrawString("主要高", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.Y = 730;
            e.Graphics.DrawString("危因素", m_fotContentFont, m_slbBrush, rectUnit, CommWF);

            // Row at 750: overall assessment.
            y = y + 25;
            e.Graphics.DrawLine(m_GridPen, 40, y, 787, y);
            rectUnit.X = 60;
            rectUnit.Y = y + 5;
            rectUnit.Width = 140;
            e.Graphics.DrawString("总体评估", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            e.Graphics.DrawLine(m_GridPen, 150, y, 150, y + 25);
            rectUnit.X = 160;
            rectUnit.Width = 550;
            e.Graphics.DrawString("1未见异常   2异常__________________________________________________", m_fotContentFont, m_slbBrush, rectUnit, CommWF);

            rectUnit.X = 765;
            rectUnit.Width = 50;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectUnit, CommWF);

            // 1 fills the box only. 2 also prints the abnormal description over the blank, one
            // pixel higher.
            if (m_objCurrentRecordContent.m_intZTPG_INT == 1)
            {
                rectUnit.X = 769;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            else if (m_objCurrentRecordContent.m_intZTPG_INT == 2)
            {
                rectUnit.X = 769;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
                rectUnit.X = 295;
                rectUnit.Y = rectUnit.Y - 1;
                rectUnit.Width = 500;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strZTPGYC_VCHR??"", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }

            // Row at 775: referral, its reason and the receiving institution and department.
            y = y + 25;
            e.Graphics.DrawLine(m_GridPen, 40, y, 787, y);
            rectUnit.X = 60;
            rectUnit.Y = y + 5;
            rectUnit.Width = 160;
            e.Graphics.DrawString("转诊  1无   2有 ", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 195;
            rectUnit.Width = 50;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 230;
            rectUnit.Width = 360;
            e.Graphics.DrawString("原因:_____________________________", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 495;
            rectUnit.Width = 380;
            e.Graphics.DrawString("机构及科室:___________________________", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            // 1 fills the box only. 2 also prints the reason and the institution over their
            // blanks. Any other value leaves all three empty.
            if (m_objCurrentRecordContent.m_intZZ_INT == 1)
            {
                rectUnit.X = 199;
                rectUnit.Y = rectUnit.Y - 1;
                rectUnit.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            else if (m_objCurrentRecordContent.m_intZZ_INT == 2)
            {
                rectUnit.X = 199;
                rectUnit.Y = rectUnit.Y - 1;
                rectUnit.Width = 20;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
                rectUnit.X = 275;
                rectUnit.Width = 450;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strZZYY_VCHR??"", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
                rectUnit.X = 590;
                rectUnit.Width = 450;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strZZJG_VCHR??"", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }

            // Row at 800: weeks at early check and at registration, and the signature of the
            // person followed up.
            y = y + 25;
            e.Graphics.DrawLine(m_GridPen, 40, y, 787, y);
            rectUnit.X = 55;
            rectUnit.Y = y + 5;
            rectUnit.Width = 140;
            e.Graphics.DrawString("早检孕周", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 220;
            e.Graphics.DrawString("周", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            // Zero weeks counts as not recorded, so the unit label stands alone.
            if (m_objCurrentRecordContent.m_intZJYZ_INT != 0)
            {
                rectUnit.X = 180;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_intZJYZ_INT.ToString(), m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            }
            e.Graphics.DrawLine(m_GridPen, 140, y, 140, y + 25);
            e.Graphics.DrawLine(m_GridPen, 240, y, 240, y + 25);
            rectUnit.X = 258;
            e.Graphics.DrawString("建册孕周", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            e.Graphics.DrawLine(m_GridPen, 340, y, 340, y + 25);
            e.Graphics.DrawLine(m_GridPen, 440, y, 440, y + 25);
            rectUnit.X = 420;
            e.Graphics.DrawString("周", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 380;
            // The registration week is a stored string and is printed as is, with no zero check.
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strJCYZ_INT, m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            rectUnit.X = 458;
            e.Graphics.DrawString("随访对象签名", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            e.Graphics.DrawLine(m_GridPen, 560, y, 560, y + 25);
            rectUnit.X = 610;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strFOLLOWUPPEOPLE_VCHR, m_fotContentFont, m_slbBrush, rectUnit, CommWF);

            // Last row at 825. It ends on the grid's bottom edge at 850.
            y = y + 25;
            e.Graphics.DrawLine(m_GridPen, 40, y, 787, y);
            rectUnit.X = 50;
            rectUnit.Y = y + 5;
            rectUnit.Width = 150;
            e.Graphics.DrawString("下次随访日期", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            e.Graphics.DrawLine(m_GridPen, 160, y, 160, y + 25);
            rectUnit.X = 220;
            // The next visit date uses the same fixed year-month-day pattern as the visit date at
            // the top.
            e.Graphics.DrawString(m_objCurrentRecordContent.m_dtmXCSFRQ_DAT.ToString("yyyy年 MM月 dd日")??"", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            e.Graphics.DrawLine(m_GridPen, 440, y, 440, y + 25);
            rectUnit.X = 452;
            rectUnit.Width = 150;
            e.Graphics.DrawString("随访医生签名", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
            e.Graphics.DrawLine(m_GridPen, 553, y, 553, y + 25);
            rectUnit.X = 620;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strINTERVIEWDOCTORNAME_VCHR??"", m_fotContentFont, m_slbBrush, rectUnit, CommWF);
        }

        #endregion
    }
}
