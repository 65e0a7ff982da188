/*
 * Draws a one-page child health check record for the 12 to 30 month visits with GDI+ on the
 * Graphics of a PrintPageEventArgs. The calls run in this order: m_mthInitPrintTool creates the
 * fonts, pen and brush, m_mthSetPrintInfo stores the resident and check record objects,
 * m_mthPrintPage draws the page, and m_mthDisposePrintTools releases the drawing objects. The page
 * shows a title, a name and ID line and a grid with four age columns. Only the column whose age
 * equals m_strCheckage_vchr of the stored record is filled with values. Rows are placed by adding
 * fixed heights to a running y coordinate, so several hard-coded y values in the lower rows depend
 * on every row height above them. The nested clsPrintContent is a separate line printer that draws
 * a bold title and then one line of rich text per call.
 */
using System;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// Print tool for the child check record form. It keeps its drawing resources and the record to
    /// print between the calls of the print sequence. It keeps no per-page progress, so every call
    /// of m_mthPrintPage draws the whole form again from the stored objects.
    /// </summary>
    public class clsLSChildHealthCheckedPrintTool : infPrintTool
    {
        /// <summary>
        /// Layout constants in page units, partly written in hex: TopY 30, BottomY 1090, LeftX 40,
        /// RightX 787, RowStep 25, Width 747 and Height 1010. The page drawing uses TopY as the
        /// title's y, LeftX as the left table edge and RowStep as the height of a standard row.
        /// clsPrintContent uses RowStep as the height of one printed line. LeftX plus the rectangle
        /// width 0x2eb (747) gives 787, the x where every horizontal rule ends.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 0x1e,
            BottomY = 0x442,
            LeftX = 40,
            RightX = 0x313,
            RowStep = 0x19,
            Width = 0x2eb,
            Height = 0x3f2
        }

        /// <summary>
        /// Prints a titled block of rich text one line per call. Each call of m_mthPrintNextLine
        /// draws at most one content line and moves the shared y position, which is passed by
        /// reference. The inherited m_blnHaveMoreLine tells the caller whether another call is
        /// needed for this block.
        /// </summary>
        private  class clsPrintContent : clsPrintInfoBase
        {
            /// <summary>
            /// Holds the content text set through m_ObjPrintLineInfo and gives it out one line at a
            /// time for a given width and x. m_mthReset restarts it from the first line.
            /// </summary>
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintLineTool;
            /// <summary>
            /// Title text, title x, content x and content width all come from the object array
            /// given to m_ObjPrintLineInfo.
            /// </summary>
            private string m_strTitle;
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            /// <summary>
            /// True until the title has been drawn, so the title appears once per print pass.
            /// m_mthReset sets it back so a reprint shows the title again.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// 1 starts the content on the row below the title. Any other value lets the first
            /// content line share the title's y, so the content x must then lie right of the title
            /// to avoid overlap. The value stays 1 until the info array supplies another.
            /// </summary>
            private int m_intContentAtNextLine = 1;

            public clsPrintContent()
            {
                // Content is drawn in black 10.5 point SimSun, the same size as the bold title
                // font made in m_mthPrintNextLine.
                m_objPrintLineTool = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// Draws the title on the first call, then at most one content line, and advances
            /// p_intPosY by RowStep (25) for each row it uses. Example with the next-line flag 1,
            /// two content lines and y 100: the first call draws the title at 100 and line one at
            /// 125, leaving y at 150. The second call draws line two at 150, leaves y at 175 and
            /// clears m_blnHaveMoreLine. The font argument is not read; both fonts come from this
            /// class.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnIsFirstPrint)
                {
                    // A new bold title font of the content size is made on each first print of the
                    // block.
                    Font objFont = new Font("SimSun", 10.5f, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, objFont, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;

                    // Moves below the title so the first content line does not overwrite it. With
                    // any other flag value the first content line is printed on the title's own y.
                    if (m_intContentAtNextLine == 1)
                    {
                        p_intPosY += (int)enmRectangleInfo.RowStep;
                    }

                    // A block with no content still reserves a blank row after its title. Example:
                    // flag 1 and empty content move y by 50 in total, 25 for the title row and 25
                    // here, and then nothing else is drawn.
                    if (m_objPrintLineTool.m_BlnHaveNextLine() == false)
                    {
                        p_intPosY += (int)enmRectangleInfo.RowStep;
                    }
                }

                // Prints the next content line at the content x with the content width, then
                // advances one row. On calls after the first this is the only drawing step.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY += (int)enmRectangleInfo.RowStep;
                }

                // The flag is computed after the line has been taken, so it turns false in the
                // same call that prints the last line, not one call later.
                if ((m_objPrintLineTool.m_BlnHaveNextLine()))
                { m_blnHaveMoreLine = true; }
                else
                {
                    m_blnHaveMoreLine = false;
                    // A block whose title contains 危险因素控制 gets one extra blank row after its last
                    // line. That extra row separates it from whatever is printed next on the same
                    // page.
                    if (m_strTitle.Contains("危险因素控制"))
                    {
                        p_intPosY += (int)enmRectangleInfo.RowStep;
                    }
                }
            }

            /// <summary>
            /// Rewinds the block for a new print pass. The title is drawn again and the content
            /// starts from its first line. Without this call a reprint skips the title and finds no
            /// lines left.
            /// </summary>
            public override void m_mthReset()
            {
                // The flag is set to true without checking the content, so the next call always
                // runs, and an empty block then clears the flag itself.
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                m_objPrintLineTool.m_mthRestartPrint();
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    // A null value is ignored, so the previous title, positions and content stay
                    // in place.
                    if (value != null)
                    {
                        // Expects an object array of at least six items: [0] content text, [1]
                        // title, [2] title x, [3] content x, [4] content width and [5] the
                        // next-line flag. A shorter array throws IndexOutOfRangeException and a
                        // non-array throws InvalidCastException. Items 2 to 5 must render as
                        // integers, or int.Parse throws FormatException; a null item throws
                        // NullReferenceException on ToString.
                        object[] objTemp= (object[])value;
                        m_strTitle = objTemp[1].ToString();
                        m_intTitlePosX=int.Parse(objTemp[2].ToString());
                        m_intContentPosX = int.Parse(objTemp[3].ToString());
                        m_intContentWidth = int.Parse(objTemp[4].ToString());
                        m_intContentAtNextLine = int.Parse(objTemp[5].ToString());
                        // The text is loaded into the line tool only after every number has
                        // parsed. A parse failure therefore leaves the old content in the tool,
                        // although the fields assigned before the failure keep their new values.
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(objTemp[0].ToString(), "");
                    }
                }
            }
        }

        /// <summary>
        /// The three fonts, the grid pen and the brush are made by m_mthInitPrintTool and released
        /// by m_mthDisposePrintTools. They are null before the first call and must not be used
        /// after the second.
        /// </summary>
        private Font m_fotTitleFont;
        private Font m_fotSubTitleFont;
        private Font m_fotContentFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;

        /// <summary>
        /// Set by both overloads of m_mthSetPrintInfo together with the check record.
        /// </summary>
        private jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        ///<summary>
        /// 居民基本信息类
        /// </summary>
        private jalmeDor.CommunitySystemVO.clsInhabitantBaseInfo_VO m_objInhabitantBase;
       
        ///<summary>
        /// 儿童健康检查记录表信息类
        /// </summary>
        private jalmeDor.CommunitySystemVO.clsChildHealthChecked_VO m_objChildHealthCheckVo;

        /// <summary>
        /// Creates every drawing object the page uses. The argument is ignored. This must run
        /// before m_mthPrintPage, because the page drawing reads the fonts, pen and brush without
        /// null checks.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)//初始化打印工具的参数
        {
           
            // Sizes are 15 point bold for the form title, 12 point bold for the name and ID line,
            // and 10.5 point regular for every cell of the grid.
            m_fotTitleFont = new Font("SimSun", 15.0f, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12.0f, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);
            // A 1-unit black pen draws every rule and divider of the grid.
            m_GridPen = new Pen(Color.Black, 1.0f);
            m_slbBrush = new SolidBrush(Color.Black);
        }

        /// <summary>
        /// Two-argument form. It stores the resident record and casts the content to the check
        /// record, which throws InvalidCastException for any other non-null type. It does not set
        /// m_objInhabitantBase. The page drawing reads that field for the name and ID, so it must
        /// already hold an object from an earlier three-argument call.
        /// </summary>
        public void m_mthSetPrintInfo(jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {            
            m_objCurrentInhabitantVO = p_objCurrentPatient;
           
            m_objChildHealthCheckVo = (jalmeDor.CommunitySystemVO.clsChildHealthChecked_VO)p_objCurrentRecordContent;
        }

        /// <summary>
        /// Three-argument form. It stores all three objects, including the resident base info whose
        /// name and ID head the page. The check record decides which age column is filled.
        /// </summary>
        public void m_mthSetPrintInfo(jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objCurrentPatient, jalmeDor.CommunitySystemVO.clsInhabitantBaseInfo_VO p_objInhabitantBase,jalmeDor.CommunitySystemVO.clsChildHealthChecked_VO p_objChildHealthCheckVo)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
           
            m_objInhabitantBase = p_objInhabitantBase;
           
            m_objChildHealthCheckVo = p_objChildHealthCheckVo;
        }

        //从表格获取病人信息，不使用
        public void m_mthSetPrintContent(object p_objContent)
        {
        }

        /// <summary>
        /// Only reports a missing check record with a message box and returns. It sets nothing and
        /// does not stop a later m_mthPrintPage, which reads m_objChildHealthCheckVo without a null
        /// check.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            if (m_objChildHealthCheckVo == null)
            {
                MessageBox.Show("儿童健康检查记录表尚未初始化。", "提示", MessageBoxButtons.OK);
                return;
            }
        }

        //不用
        public object m_objGetPrintInfo()
        {
            return null;
        }

        //释放该打印工具
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Disposes every object made by m_mthInitPrintTool. Before that method has run the
            // fields are null and this throws NullReferenceException.
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        /// <summary>
        /// Nothing is prepared or released per job. The drawing objects live from
        /// m_mthInitPrintTool to m_mthDisposePrintTools.
        /// </summary>
        public void m_mthBeginPrint(object p_objPrintArg) { }
        /// <summary>
        /// Casts the argument to PrintPageEventArgs, so any other type throws InvalidCastException.
        /// The whole form is drawn on this one page, and HasMorePages is never set, so with its
        /// default false the job ends after it.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg){m_mthPrintPageSub(((PrintPageEventArgs)p_objPrintArg));}
        public void m_mthEndPrint(object p_objPrintArg) { }

        //打印
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {

            // intNextY holds the top of the current row, and each row adds its height to it. Most
            // rows are 25 high, two-line rows are 45, the rickets row is 125, and the referral and
            // guidance rows are 82. Starting from the header row at 100, the rows end at 999, just
            // inside the outer rectangle that runs from 100 to 1000.
            int intNextY = (int)enmRectangleInfo.TopY;
                    System.Drawing.SizeF strsize;

                    // Form title: health check record for children within 1 to 2 years.
                    const string strTitle = "1―2岁以内儿童健康检查记录表";
                    strsize = e.Graphics.MeasureString(strTitle, m_fotTitleFont);
                    // Centres the title on x 413, the middle of the table from 40 to 787, by
                    // starting it at 40 + 373 - width/2. Example: a title 300 units wide gives
                    // titlewidth 223 and is drawn from 263 to 563.
                    int titlewidth = (int)(373 - (strsize.Width / 2));
                    e.Graphics.DrawString(strTitle, m_fotTitleFont, m_slbBrush, 40+titlewidth, intNextY);

                    // The name and ID line sits 50 below the title's top, at y 80.
                    intNextY += 50;
                    // m_objInhabitantBase is read here without a null check, so it must have been
                    // set by the three-argument m_mthSetPrintInfo.
                    string strName = "姓名：" + m_objInhabitantBase.m_strInhabitantName;
                    e.Graphics.DrawString(strName, m_fotSubTitleFont, m_slbBrush, 60, intNextY);
                    string strType = "编号：" + m_objInhabitantBase.m_strInhabitantID;
                    strsize = e.Graphics.MeasureString(strType, m_fotSubTitleFont);
                    // Right-aligns the ID so that it ends 20 units left of the right table edge
                    // 787. Example: an ID string 150 wide starts at 617 and ends at 767.
                    e.Graphics.DrawString(strType, m_fotSubTitleFont, m_slbBrush, 787 - strsize.Width-20, intNextY);
                    // The grid starts at y 100: 80 plus RowStep minus 5.
                    intNextY += (int)enmRectangleInfo.RowStep-5;
                   // The outer rectangle is 747 wide (40 to 787) and 900 high (100 to 1000). The
                   // rows below end at 999, so adding or enlarging a row means enlarging this
                   // height too.
                   int rowSum = 900;
                    e.Graphics.DrawRectangle(m_GridPen, new Rectangle((int)enmRectangleInfo.LeftX, intNextY, 0x2eb, rowSum));
                   // Every cell text is centred horizontally and vertically in rf, so the centre
                   // of rf sets where a text lands, not its left edge. This is why several labels
                   // use a negative x: rf at x -60 with width 250 centres its text at x 65.
                   StringFormat sformat=new StringFormat();
                    sformat.Alignment=StringAlignment.Center;
                   sformat.LineAlignment=StringAlignment.Center;
                   // rf starts as the 250-wide, 25-high label cell of the header row. Each age
                   // branch begins from these values, because at most one branch runs.
                   RectangleF rf = new RectangleF();
                   rf.X = (int)enmRectangleInfo.LeftX;
                   rf.Y = intNextY;
                   rf.Width = 250;
                   rf.Height = 25 ;

                   // strOption collects the text of one data cell. It is emptied at the end of
                   // each row so a value never carries into the next row.
                   string strOption=null;
                   // Only the variable for the record's own age is filled. The other three stay
                   // null, and their branches do not run.
                   jalmeDor.CommunitySystemVO.clsChildHealthChecked_VO m12month=null;
                   jalmeDor.CommunitySystemVO.clsChildHealthChecked_VO m18month = null;
                   jalmeDor.CommunitySystemVO.clsChildHealthChecked_VO m24month = null;
                   jalmeDor.CommunitySystemVO.clsChildHealthChecked_VO m30month = null;
                   // Exact string match on the age label. All four checks compare the same string,
                   // so at most one of them draws the grid. Any other value leaves only the title,
                   // the name and ID line and the empty outer rectangle on the page.
                   if (m_objChildHealthCheckVo.m_strCheckage_vchr == "12月龄")
                   {
                       m12month = m_objChildHealthCheckVo;
                    
                       // Header row of the 12-month layout. rf at x -60 centres 项目 (item) at 65.
                       // The age captions are centred at 350, 470, 590 and 700, the middles of the
                       // columns that start at 290, 410, 530 and 650.
                       rf.X = -60;
                        e.Graphics.DrawString("项目", m_fotContentFont, m_slbBrush, rf, sformat);
                        // Column dividers are drawn row by row at x 290, 410, 530 and 650, each
                        // only as tall as its own row. A taller row must draw all four dividers
                        // with the same height.
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY +(int)enmRectangleInfo.RowStep);
                        rf.X = 290;
                        rf.Width = 120;
                        e.Graphics.DrawString("12月龄", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY +(int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("18月龄", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("24月龄", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 100;
                        e.Graphics.DrawString("30月龄", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 750; rf.Width = 37;

                        // Each row first advances intNextY by the height of the row above and then
                        // draws its top rule from 40 to 787.
                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = (int)enmRectangleInfo.LeftX;
                        rf.Y = intNextY;
                        rf.Width = 250;
                        
                        // rf at x -50 centres the follow-up date label at 75. The 12-month visit
                        // date then goes in the first age column, printed as the stored string.
                        rf.X = -50;
                        e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString(m12month.m_strCheckedDate_dat, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        // The other ages' cells are drawn with empty text, which puts nothing on
                        // the page. On this page only the 12-month column carries values.
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = (int)enmRectangleInfo.LeftX;
                        rf.Y = intNextY;
                        rf.Width = 250;
                      
                        // Weight label, centred at 85 (rf x -40, width 250).
                        rf.X = -40;
                        e.Graphics.DrawString("体重（kg）", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        // Cell template: a blank line followed by 上 中 下 (upper, middle, lower),
                        // centred at 350 in the 290 to 410 column.
                        e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rf, sformat);
                        // A weight of 0 counts as not recorded and leaves only the template in the
                        // cell.
                        if (m12month.m_dblAvoirdupois_int != 0)
                        {
                            // Moving rf to x 260 puts the number's centre at 320, 30 left of the
                            // template centre, over the blank line.
                            rf.X = 260;
                            e.Graphics.DrawString(m12month.m_dblAvoirdupois_int.ToString(), m_fotContentFont, m_slbBrush, rf, sformat);

                            // Exactly one tick is drawn for a known grade. The tick centre moves
                            // 20 per choice: 350 for 上, 370 for 中 and 390 for 下. Any other grade
                            // string, including null, draws no tick although the number is still
                            // printed.
                            if (m12month.m_strAvoirdupoisGraded == "上")
                            {
                                rf.X = 290;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                            }
                            if (m12month.m_strAvoirdupoisGraded == "中")
                            {
                                rf.X = 310;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                            }
                            if (m12month.m_strAvoirdupoisGraded == "下")
                            {
                                rf.X = 330;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                            }
                        }
                        else
                        {
                            // Draws empty text, so the cell keeps only its template.
                            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        // The template is also drawn in the 18, 24 and 30 month columns, but they
                        // get no number or tick on the 12-month page.
                        e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = (int)enmRectangleInfo.LeftX;
                        rf.Y = intNextY;
                        rf.Width = 250;
                      
                        // Body length label, centred at 85 like the weight label.
                        rf.X = -40;
                        e.Graphics.DrawString("身长（cm）", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rf, sformat);
                        // Length follows the weight rule. A value of 0 prints nothing. Otherwise
                        // the value is centred at 320 and the tick at 350, 370 or 390 for 上, 中 or
                        // 下.
                        if (m12month.m_intStature_int != 0)
                        {
                            rf.X = 260;
                            e.Graphics.DrawString(m12month.m_intStature_int.ToString(), m_fotContentFont, m_slbBrush, rf, sformat);

                            if (m12month.m_strStatureGraded == "上")
                            {
                                rf.X = 290;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                            }
                            if (m12month.m_strStatureGraded == "中")
                            {
                                rf.X = 310;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                            }
                            if (m12month.m_strStatureGraded == "下")
                            {
                                rf.X = 330;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                            }

                        }
                        else
                        {
                            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线

                        // The physical examination section label 体格检查 is drawn one character per
                        // line, centred at x 55, between the table edge at 40 and the sub-column
                        // line at 70. The characters start 130 below the section's top and step
                        // down by 20.
                        rf.X = 5;
                        rf.Y = intNextY+130;
                        rf.Width = 100;
                        e.Graphics.DrawString("体", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.Y += 20;
                        e.Graphics.DrawString("格", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.Y += 20;
                        e.Graphics.DrawString("检", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.Y += 20;
                        e.Graphics.DrawString("查", m_fotContentFont, m_slbBrush, rf, sformat);
                        // Separates the section label from the item labels. Its length, 16 × 25 +
                        // 19 = 419, runs from 面色 down to the bottom of the hemoglobin row.
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 70, intNextY + ((int)enmRectangleInfo.RowStep * 16 + 19));
                        strOption = string.Empty;
                        // From here to the hemoglobin row the item labels sit in the band from 70
                        // to 290, centred at 180.
                        rf.X = 70;
                        rf.Y = intNextY;
                        rf.Width = 220;
                      
                        // Complexion template: 1 rosy, 2 jaundiced, 3 other.
                        e.Graphics.DrawString("面色 1 红润 2 黄染 3 其他    ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        // Complexion codes: 0 prints nothing, 1 or 2 print the digit, and any
                        // other value prints 3 followed by the free text. Example: code 5 with
                        // text abc prints "3  abc".
                        if (m12month.m_intComplexion_int != 0)
                        {
                            if (m12month.m_intComplexion_int == 1 || m12month.m_intComplexion_int == 2)
                            {
                                strOption = m12month.m_intComplexion_int.ToString();
                            }
                            else
                            {
                                strOption = "3  " + m12month.m_strComplexion_vchr;
                            }
                        }
                        else
                            strOption = "";
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        // Cleared so the next row starts from empty cell text.
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        // Inside the physical exam section the rules start at 70, so the section
                        // label's column stays open from top to bottom.
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY;
                        rf.Width = 220;
                      
                        // Skin template: 1 no abnormality found, 2 abnormal.
                        e.Graphics.DrawString("皮肤  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        // Skin: 1 prints 1, any other non-zero code prints 2 with the free text,
                        // and 0 prints nothing. Example: code 2 with text abc prints "2  abc".
                        if (m12month.m_intSkin_int != 0)
                        {
                            if (m12month.m_intSkin_int == 1)
                            {
                                strOption = "1";
                            }
                            else
                            {
                                strOption = "2  " + m12month.m_strSkin_vchr;
                            }
                        }
                        else
                            strOption = "";
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        // The dash string fills the cells of ages that take no skin result on this
                        // form. No branch writes a skin value into the 18, 24 or 30 month columns.
                        e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY;
                        // The fontanelle row is 45 high (RowStep + 20). rf grows to 50 so the
                        // two-line label fits, and the dividers below are drawn 45 long.
                        rf.Height = 50;
                        rf.Width = 220;
                      
                        // Fontanelle template: 1 closed, 2 open with its two sizes in cm.
                        e.Graphics.DrawString("前囟 1 闭合\n2 未闭 ____cm×_____cm", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep+20);
                        rf.X = 290; rf.Width = 120;
                        // Fontanelle: code 2 prints 2 and, on a second line, the two sizes. For
                        // example, sizes 2 and 3 give "2cm ×3cm". Any other non-zero code prints
                        // 1, and 0 prints nothing.
                        if (m12month.m_intHealthXimen_int != 0)
                        {
                            if (m12month.m_intHealthXimen_int == 2)
                            {
                                strOption = "2 \n" + m12month.m_intBregma_h_int.ToString() + "cm ×" + m12month.m_intBregma_v_int.ToString() + "cm";
                            }
                            else
                            {
                                strOption = "1";
                            }
                        }
                        else
                            strOption = "";
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                              e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("",m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 530; rf.Width = 120;
                        // The fontanelle is only recorded at 12 and 18 months, so the 24 and 30
                        // month cells carry dashes.
                        e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        // Closes the 45-high fontanelle row.
                        intNextY += (int)enmRectangleInfo.RowStep+20;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        // rf keeps its height of 50. Starting it 10 above the row top centres text
                        // at top + 15, close to the middle of a 25-high row. The following rows
                        // use the same offset.
                        rf.Y = intNextY-10;
                       
                        rf.Width = 220;
                      
                        // Eyes template: 1 no abnormality found, 2 abnormal.
                        e.Graphics.DrawString("眼  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        // Eyes: 1 prints 1, any other non-zero code prints 2 with the free text,
                        // and 0 prints nothing.
                        if (m12month.m_intEyes_int != 0)
                        {
                            if (m12month.m_intEyes_int == 1)
                            {
                                strOption = "1";
                            }
                            else
                            {
                                strOption = "2   " + m12month.m_strEyes_vchr;
                            }
                        }
                        else
                            strOption = "";
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY - 10;
                      
                        rf.Width = 220;
                       
                        // Ears template, with the same two choices as the eyes.
                        e.Graphics.DrawString("耳  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        // Ears use the eye coding: 1 prints 1, other non-zero codes print 2 with
                        // the text from m_strEARS_vchr.
                        if (m12month.m_intEars_int != 0)
                        {
                            if (m12month.m_intEars_int == 1)
                            {
                                strOption = "1";
                            }
                            else
                            {
                                strOption = "2  " + m12month.m_strEARS_vchr;
                            }
                        }
                        else
                            strOption = "";
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY-10;
                       
                        rf.Width = 220;
                      
                        // Number of teeth erupted.
                        e.Graphics.DrawString("出牙数（颗）           ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        // A tooth count of 0 leaves the cell empty.
                        if(m12month.m_intToothCount_int!=0)
                        e.Graphics.DrawString(m12month.m_intToothCount_int.ToString(), m_fotContentFont, m_slbBrush, rf, sformat);
                        else
                            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY-10;
                      
                        rf.Width = 220;
                      
                        // Heart and lung template: 1 no abnormality found, 2 abnormal.
                        e.Graphics.DrawString("心肺  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        // Heart and lung tests for 2 first. So 2 prints 2 with the free text, and
                        // any other non-zero code, not just 1, prints 1. Example: code 3 prints 1
                        // here, while the same code prints 2 with text in the skin, eye and ear
                        // rows.
                        if (m12month.m_intHeartlung_int != 0)
                        {
                            if (m12month.m_intHeartlung_int == 2)
                            {
                                strOption = "2   " + m12month.m_strHeart_vchr;
                            }
                            else
                            {
                                strOption = "1";
                            }
                        }
                        else
                            strOption = "";
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY - 10;
                       
                        rf.Width = 220;
                       
                        e.Graphics.DrawString("腹部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        // Abdomen uses the heart and lung test order: 2 prints 2 with
                        // m_strSinkFattiness_vchr, and any other non-zero code prints 1.
                        if (m12month.m_intSinkfattiness_int != 0)
                        {
                            if (m12month.m_intSinkfattiness_int == 2)
                            {
                                strOption = "2   " + m12month.m_strSinkFattiness_vchr;
                            }
                            else
                            {
                                strOption = "1";
                            }
                        }
                        else
                            strOption = "";
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY - 10;
                      
                        rf.Width = 220;
                      
                        e.Graphics.DrawString("四肢  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        // Limbs use the skin rule: 1 prints 1, and any other non-zero code prints
                        // 2 with the free text.
                        if (m12month.m_intLimbs_int != 0)
                        {
                            if (m12month.m_intLimbs_int == 1)
                            {
                                strOption = "1";
                            }
                            else
                            {
                                strOption = "2  " + m12month.m_strLimbs_vchr;
                            }
                        }
                        else
                            strOption = "";
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY - 10;
                      
                        rf.Width = 220;
                      
                        // Gait template: 1 no abnormality found, 2 abnormal.
                        e.Graphics.DrawString("步态  1 未见异常  2 异常  ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        // Gait is not recorded at 12 months. This column gets dashes, and the
                        // branch reads no gait field.
                        e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY;
                        // The rickets row is 125 high (RowStep + 100). rf grows to 130 so the
                        // five-line option list fits, centred at top + 65.
                        rf.Height = 130;
                        rf.Width = 220;
                      
                        // Rickets signs template listing options 1 to 11. The numbers here are the
                        // ones the flag string below is turned into.
                        e.Graphics.DrawString("佝偻病体征\n1 无   2 颅骨软化  3 方颅 \n4 枕秀  5 肋串珠  6 肋外翻 \n7 肋软骨沟 8 鸡胸 9 手镯征\n10 'O'型腿    11 ''X 型腿", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        // These dividers run 125, the full height of the rickets row.
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep+100);
                        rf.X = 290; rf.Width = 120;
                        // m_strRachitis_chr is read as a row of flags. Position 0 is option 1 and,
                        // when set, overrides all the others. Positions 1 to 10 add options 2 to 11
                        // in order, position 10 only when the string has one. The string must hold
                        // at least 10 characters, or the indexing
                        // throws IndexOutOfRangeException; a null string throws
                        // NullReferenceException. Example: flags "0101000001" print "2，4，10".
                        // Flags that are all '0' print an empty cell.
                        if (m12month.m_strRachitis_chr[0]=='1')
                        {
                            strOption = "1";
                        }
                        else
                        {
                            if (m12month.m_strRachitis_chr[1]=='1')
                            {
                                strOption += "2，";
                            }
                            if (m12month.m_strRachitis_chr[2]=='1')
                            {
                                strOption += "3，";
                            }
                            if (m12month.m_strRachitis_chr[3]=='1')
                            {
                                strOption += "4，";
                            }
                            if (m12month.m_strRachitis_chr[4]=='1')
                            {
                                strOption += "5，";
                            }
                            if (m12month.m_strRachitis_chr[5]=='1')
                            {
                                strOption += "6，";
                            }
                            if (m12month.m_strRachitis_chr[6]=='1')
                            {
                                strOption += "7，";
                            }
                            if (m12month.m_strRachitis_chr[7]=='1')
                            {
                                strOption += "8，";
                            }
                            if (m12month.m_strRachitis_chr[8]=='1')
                            {
                                strOption += "9，"; 
                            }
                            if (m12month.m_strRachitis_chr[9]=='1')
                            {
                                strOption += "10，";
                            }
                            if ((m12month.m_strRachitis_chr.Length > 10) && (m12month.m_strRachitis_chr[10] == '1'))
                            {
                                strOption += "11，";
                            }
                        }
                        // Every option is appended with a full-width comma, so the
                        // trailing one is trimmed here. The trim character must be the same
                        // full-width comma, or it stays on the page. Example: flags "0100000000"
                        // build "2，", which prints as "2".
                        strOption = strOption.TrimEnd('，');

                        // The joined option numbers are centred in the 12-month cell of the tall
                        // row, with rf still 130 high.
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep + 100);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep+100);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep + 100);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        // Closes the 125-high rickets row.
                        intNextY += (int)enmRectangleInfo.RowStep+100;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY-10;
                        rf.Height = 50;
                        rf.Width = 220;
                        // The hemoglobin label uses rf at x 20 and width 220, which centres it at
                        // 130.
                        rf.X = 20;
                        e.Graphics.DrawString("血红蛋白值(g/L)", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        // Hemoglobin is not printed at 12 months. Dashes fill this column and the
                        // 24 month one, so only the 18 and 30 month branches print a value.
                        e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        // Below the physical exam section the rules run from 40 again, because the
                        // section label's column ends at the hemoglobin row.
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = 40;
                        rf.Y = intNextY-10;
                        rf.Width = 250;
                        // Outdoor activity label, hours per day, centred at 150 (rf x 25, width
                        // 250).
                        rf.X = 25;
                        e.Graphics.DrawString("户外活动____________小时/日", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        // Outdoor activity hours; 0 prints nothing.
                        if (m12month.m_intActivity_int!=0)
                        {
                            e.Graphics.DrawString(m12month.m_intActivity_int.ToString(), m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        else
                        {
                            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = 40;
                        rf.Y = intNextY - 10;
                        rf.Width = 250;
                        rf.X = 20;
                        // Vitamin D label, IU per day, centred at 145 (rf x 20, width 250).
                        e.Graphics.DrawString("服用维生素D _________IU/日", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        // Vitamin D amount; 0 prints nothing.
                        if (m12month.m_intVitamind_int!=0)
                        {
                            e.Graphics.DrawString(m12month.m_intVitamind_int.ToString(), m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        else
                        {
                            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = 40;
                        rf.Y = intNextY - 10;
                        rf.Width = 250;
                        rf.X = 20;
                        // Development assessment template: 1 passed, 2 not passed.
                        e.Graphics.DrawString("发育评估   1 通过  2 未过", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        // The assessment code is printed as stored and 0 as nothing. A value other
                        // than 1 or 2 is printed unchanged.
                        if (m12month.m_intGrowthevaluate_int!=0)
                        {
                            strOption = m12month.m_intGrowthevaluate_int.ToString();
                        }
                        else
                        {
                            strOption = "";
                        }
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        // The 30 month column takes no assessment on this form, so it carries
                        // dashes in every branch.
                        e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = 40;
                        rf.Y = intNextY;
                        // The illness-between-visits row is 45 high and its label has two lines,
                        // so rf grows to 50. rf at x -10 centres the label at 115.
                        rf.Height = 50;
                        rf.Width = 250;
                        rf.X = -10;
                        e.Graphics.DrawString("两次随访患病情况      \n     1  不患病   2  患病", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep+20);
                        rf.X = 290; rf.Width = 120;
                        // Illness between the two visits (1 none, 2 ill). The code is printed as
                        // stored, and 0 as nothing.
                        if(m12month.m_intIllness_int!=0)
                             strOption = m12month.m_intIllness_int.ToString();
                        else
                            strOption = "";
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep+20;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = 40;
                        rf.Y = intNextY - 10;
                        rf.Height = 50;
                        rf.Width = 250;
                        rf.X = -60;
                        // Other notes, a 45-high row labelled at x 65.
                        e.Graphics.DrawString("其他", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 290; rf.Width = 120;
                        // The free text of other notes is printed as stored, with no empty check.
                        e.Graphics.DrawString(m12month.m_strOther_vchr, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 410; rf.Width = 120;                    
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep+20;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = 40;
                        rf.Y = intNextY;
                        // The referral row is 82 high (RowStep + 57). rf grows to 100 for the
                        // three-line template.
                        rf.Height = 100;
                        rf.Width = 250;
                        rf.X = -60;
                        e.Graphics.DrawString("转诊", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep + 57);
                        rf.X = 290; rf.Width = 120;
                        // The template has three lines: 1 no or 2 yes with a box, the reason, and
                        // the institution and department. It is drawn in every column, and the
                        // record's values are then printed over it at fixed positions.
                        e.Graphics.DrawString("1 无 2 有   □\n原因：_______\n机构及科室：__________", m_fotContentFont, m_slbBrush, rf, sformat);
                        // The fixed y values below assume the row layout above. This row starts at
                        // 785 only because every earlier row has a fixed height, so changing any
                        // row height above also means moving 758, 767, 800 and the 785 used by the
                        // other columns.
                        if (m12month.m_intReferrals_int != 0)
                        {
                            // Code 1 prints only 1, and any other non-zero code prints 2 plus the
                            // reason and the institution. rf at x 334 and y 758, with width 120
                            // and height 100, centres the digit at (394, 808), right of the
                            // template centre 350 and above its vertical centre 835.
                            if (m12month.m_intReferrals_int == 1)
                            {
                                strOption = "1";
                                rf.X = 334;
                                rf.Y = 758;
                                e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                            }
                            else
                            {
                                strOption = "2";
                                rf.X = 334;
                                rf.Y = 758;
                                e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                                // The leading line break moves each text down within its centred
                                // box. The reason box is centred at 360 and 817, and the
                                // institution box at 330 and 850.
                                rf.X = 300;
                                rf.Y = 767;
                                e.Graphics.DrawString("\n  " + m12month.m_strReferralsreason_vchr, m_fotContentFont, m_slbBrush, rf, sformat);
                                rf.X = 270;
                                rf.Y = 800;
                                e.Graphics.DrawString("\n   " + m12month.m_strReferralsorganiz_vchr, m_fotContentFont, m_slbBrush, rf, sformat);
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep + 57);
                        rf.X = 410; 
                        rf.Width = 120;
                        // The other columns' templates take the constant 785 as the row top,
                        // matching intNextY in this layout.
                        rf.Y = 785;
                        e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep + 57);
                        rf.X = 530; 
                        rf.Width = 120;
                        rf.Y = 785;
                        e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep + 57);
                        rf.X = 650; rf.Width = 130;
                        rf.Y = 785;
                        e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep + 57;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = 40;
                        rf.Y = intNextY;
                        rf.Height = 100;
                        rf.Width = 250;
                        rf.X = -60;
                        // Guidance row, 82 high like the referral row, with the label centred at
                        // 65.
                        e.Graphics.DrawString("指导", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep + 57);
                        rf.X = 290; rf.Width = 120;
                        // Guidance template: 1 feeding guidance, 2 breastfeeding, 3 disease
                        // prevention, and a blank line for free text.
                        e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, rf, sformat);
                        // m_strGuide_chr is read as three flags, one per choice, and needs at
                        // least three characters or the indexing throws. Each set flag draws a
                        // tick centred at x 315, left of the column centre. With rf still 100
                        // high, y 840, 860 and 875 put the tick centres at 890, 910 and 925,
                        // inside the row from 867 to 949.
                        if(m12month.m_strGuide_chr[0]=='1')
                        {
                            rf.X = 255; rf.Y = 840;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        if (m12month.m_strGuide_chr[1] == '1')
                        {
                            rf.X = 255; rf.Y = 860;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        if (m12month.m_strGuide_chr[2] == '1')
                        {
                            rf.X = 255; rf.Y = 875;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        // The care text goes in the same box as this column's template. Three
                        // leading line breaks push it below the three choice lines onto the blank
                        // fourth line.
                        rf.X = 290; rf.Y = intNextY;
                        e.Graphics.DrawString("\n\n\n" + m12month.m_strCare_vchr, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep + 57);
                        rf.X = 410; rf.Width = 120;
                        rf.Y = 865;
                        e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep + 57);
                        rf.X = 530; rf.Width = 120;
                        rf.Y = 865;
                        e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep + 57);
                        rf.X = 650; rf.Width = 130;
                        rf.Y = 865;
                        e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        // Closes the 82-high guidance row.
                        intNextY += (int)enmRectangleInfo.RowStep + 57;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = 40;
                        // rf is still 100 high, so starting it 35 above the row top centres text
                        // at top + 15, as in the 25-high rows above.
                        rf.Y = intNextY-35;

                        rf.Width = 250;
                        rf.X = -30;
                        // Next follow-up date label, centred at 95.
                        e.Graphics.DrawString("下次随访日期", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        // The next visit date is printed as a four-digit year and two-digit month
                        // and day, each followed by 年, 月 or 日.
                        e.Graphics.DrawString(m12month.m_dtmNextCheckeDate_dat.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;                        
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = 40;
                        rf.Y = intNextY - 35;
                        rf.Width = 250;
                        rf.X = -30;
                        // Follow-up doctor's signature row, the last row, ending at 999.
                        e.Graphics.DrawString("随访医生签名", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        // The doctor name is printed as stored.
                        e.Graphics.DrawString(m12month.m_strCheckDoctor_chr, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                   }
                      // Same grid as the 12-month branch, with this record's values in the second
                      // age column (410 to 530, centre 470). The other columns keep their
                      // templates or stay blank.
                      if (m_objChildHealthCheckVo.m_strCheckage_vchr == "18月龄")
                      {
                           m18month = m_objChildHealthCheckVo;
                    
                       // rf still has its starting values here (x 40, y 100, width 250, height
                       // 25), because the 12-month branch did not run.
                       rf.X = -60;
                        e.Graphics.DrawString("项目", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY +(int)enmRectangleInfo.RowStep);
                        rf.X = 290;
                        rf.Width = 120;
                        e.Graphics.DrawString("12月龄", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY +(int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("18月龄", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("24月龄", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 100;
                        e.Graphics.DrawString("30月龄", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 750; rf.Width = 37;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = (int)enmRectangleInfo.LeftX;
                        rf.Y = intNextY;
                        rf.Width = 250;
                        
                        rf.X = -50;
                        e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        // The 12-month date cell is drawn empty; this page only shows the 18 month
                        // visit.
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        // The 18 month visit date is printed as the stored string, centred at 470.
                        e.Graphics.DrawString(m18month.m_strCheckedDate_dat, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = (int)enmRectangleInfo.LeftX;
                        rf.Y = intNextY;
                        rf.Width = 250;
                       
                        rf.X = -40;
                        e.Graphics.DrawString("体重（kg）", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rf, sformat);
                        // Weight at 18 months: 0 prints nothing. Otherwise the number is centred
                        // at 435 (rf x 375) and the tick at 470, 490 or 510 for 上, 中 or 下. The
                        // template is drawn first, so the number and tick land on top of it.
                        if (m18month.m_dblAvoirdupois_int != 0)
                        {
                            rf.X = 375;
                            e.Graphics.DrawString(m18month.m_dblAvoirdupois_int.ToString(), m_fotContentFont, m_slbBrush, rf, sformat);

                            if (m18month.m_strAvoirdupoisGraded == "上")
                            {
                                rf.X = 410;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                            }
                            if (m18month.m_strAvoirdupoisGraded == "中")
                            {
                                rf.X = 430;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                            }
                            if (m18month.m_strAvoirdupoisGraded == "下")
                            {
                                rf.X = 450;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = (int)enmRectangleInfo.LeftX;
                        rf.Y = intNextY;
                        rf.Width = 250;
                       
                        rf.X = -40;
                        e.Graphics.DrawString("身长（cm）", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rf, sformat);
                        // Length at 18 months follows the weight placement: the number at 435 and
                        // the tick at 470, 490 or 510.
                        if (m18month.m_intStature_int != 0)
                        {
                            rf.X = 375;
                            e.Graphics.DrawString(m18month.m_intStature_int.ToString(), m_fotContentFont, m_slbBrush, rf, sformat);

                            if (m18month.m_strStatureGraded == "上")
                            {
                                rf.X = 410;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                            }
                            if (m18month.m_strStatureGraded == "中")
                            {
                                rf.X = 430;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                            }
                            if (m18month.m_strStatureGraded == "下")
                            {
                                rf.X = 450;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线

                        // Section label 体格检查, drawn one character per line at x 55 as in the
                        // 12-month layout.
                        rf.X = 5;
                        rf.Y = intNextY+130;
                        rf.Width = 100;
                        e.Graphics.DrawString("体", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.Y += 20;
                        e.Graphics.DrawString("格", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.Y += 20;
                        e.Graphics.DrawString("检", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.Y += 20;
                        e.Graphics.DrawString("查", m_fotContentFont, m_slbBrush, rf, sformat);
                        // Same 419-long divider between the section label and the item labels.
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 70, intNextY + ((int)enmRectangleInfo.RowStep * 16 + 19));
                        strOption = string.Empty;
                        rf.X = 70;
                        rf.Y = intNextY;
                        rf.Width = 220;
                       
                        e.Graphics.DrawString("面色 1 红润 2 黄染 3 其他    ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        // Complexion in the 18 month column: 1 or 2 print the digit, other
                        // non-zero codes print 3 with the free text, and 0 prints nothing.
                        if (m18month.m_intComplexion_int != 0)
                        {
                            if (m18month.m_intComplexion_int == 1 || m18month.m_intComplexion_int == 2)
                            {
                                strOption = m18month.m_intComplexion_int.ToString();
                            }
                            else
                            {
                                strOption = "3  " + m18month.m_strComplexion_vchr;
                            }
                        }
                        else
                            strOption = "";
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY;
                        rf.Width = 220;
                      
                        e.Graphics.DrawString("皮肤  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        // Skin is only recorded at 12 months, so this column carries dashes and no
                        // skin field is read.
                        e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY;
                        // The fontanelle row grows to 45 and rf to 50, as in the 12-month layout.
                        rf.Height = 50;
                        rf.Width = 220;
                      
                        e.Graphics.DrawString("前囟 1 闭合\n2 未闭 ____cm×_____cm", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep+20);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("",m_fotContentFont, m_slbBrush, rf, sformat);
                              e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 410; rf.Width = 120;
                        // Fontanelle at 18 months: code 2 prints 2 with both sizes on a second
                        // line, any other non-zero code prints 1, and 0 prints nothing.
                        if (m18month.m_intHealthXimen_int != 0)
                        {
                            if (m18month.m_intHealthXimen_int == 2)
                            {
                                strOption = "2 \n" + m18month.m_intBregma_h_int.ToString() + "cm ×" + m18month.m_intBregma_v_int.ToString() + "cm";
                            }
                            else
                            {
                                strOption = "1";
                            }
                        }
                        else
                            strOption = "";
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 530; rf.Width = 120;
                        // Dashes in the 24 and 30 month fontanelle cells, which take no value.
                        e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep+20;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        // rf keeps height 50, and y 10 above the row top centres the eye row's
                        // text at top + 15.
                        rf.Y = intNextY-10;
                       
                        rf.Width = 220;
                      
                        e.Graphics.DrawString("眼  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        // Eyes at 18 months: 1 prints 1, other non-zero codes print 2 with the
                        // free text.
                        if (m18month.m_intEyes_int != 0)
                        {
                            if (m18month.m_intEyes_int == 1)
                            {
                                strOption = "1";
                            }
                            else
                            {
                                strOption = "2   " + m18month.m_strEyes_vchr;
                            }
                        }
                        else
                            strOption = "";
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY - 10;
                      
                        rf.Width = 220;
                       
                        e.Graphics.DrawString("耳  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        // Ears at 18 months use the eye rule, with four spaces between the 2 and
                        // the text.
                        if (m18month.m_intEars_int != 0)
                        {
                            if (m18month.m_intEars_int == 1)
                            {
                                strOption = "1";
                            }
                            else
                            {
                                strOption = "2    " + m18month.m_strEARS_vchr;
                            }
                        }
                        else
                            strOption = "";
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY-10;
                       
                        rf.Width = 220;
                      
                        e.Graphics.DrawString("出牙数（颗）           ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        // Tooth count at 18 months; 0 leaves the cell empty.
                        if (m18month.m_intToothCount_int != 0)
                            e.Graphics.DrawString(m18month.m_intToothCount_int.ToString(), m_fotContentFont, m_slbBrush, rf, sformat);
                        else
                            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY-10;
                      
                        rf.Width = 220;
                      
                        e.Graphics.DrawString("心肺  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        // Heart and lung at 18 months: 2 prints 2 with text, and any other
                        // non-zero code prints 1.
                        if (m18month.m_intHeartlung_int != 0)
                        {
                            if (m18month.m_intHeartlung_int == 2)
                            {
                                strOption = "2   " + m18month.m_strHeart_vchr;
                            }
                            else
                            {
                                strOption = "1";
                            }
                        }
                        else
                            strOption = "";
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY - 10;
                       
                        rf.Width = 220;
                       
                        e.Graphics.DrawString("腹部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        // Abdomen at 18 months: 2 prints 2 with text, and any other non-zero code
                        // prints 1.
                        if (m18month.m_intSinkfattiness_int != 0)
                        {
                            if (m18month.m_intSinkfattiness_int == 2)
                            {
                                strOption = "2   " + m18month.m_strSinkFattiness_vchr;
                            }
                            else
                            {
                                strOption = "1";
                            }
                        }
                        else
                            strOption = "";
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY - 10;
                        
                        rf.Width = 220;
                      
                        e.Graphics.DrawString("四肢  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        // Limbs at 18 months: 1 prints 1, and other non-zero codes print 2 with
                        // text.
                        if (m18month.m_intLimbs_int != 0)
                        {
                            if (m18month.m_intLimbs_int == 1)
                            {
                                strOption = "1";
                            }
                            else
                            {
                                strOption = "2  " + m18month.m_strLimbs_vchr;
                            }
                        }
                        else
                            strOption = "";
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY - 10;
                      
                        rf.Width = 220;
                       
                        e.Graphics.DrawString("步态  1 未见异常  2 异常  ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        // The 12-month gait cell carries dashes on every page.
                        e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        // Gait is recorded from 18 months on: 1 prints 1, other non-zero codes
                        // print 2 with m_strWalk_vchr, and 0 prints nothing.
                        if (m18month.m_intWalk_int != 0)
                        {
                            if (m18month.m_intWalk_int == 1)
                            {
                                strOption = "1";
                            }
                            else
                            {
                                strOption = "2   " + m18month.m_strWalk_vchr;
                            }
                        }
                        else
                            strOption = "";
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY;
                        // The rickets row: 125 high, with rf grown to 130 for the option list.
                        rf.Height = 130;
                        rf.Width = 220;
                      
                        e.Graphics.DrawString("佝偻病体征\n1 无   2 颅骨软化  3 方颅 \n4 枕秀  5 肋串珠  6 肋外翻 \n7 肋软骨沟 8 鸡胸 9 手镯征\n10 'O'型腿    11 ''X 型腿", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep + 100);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep + 100);
                        rf.X = 410; rf.Width = 120;
                        // Same flag reading as the 12-month rickets cell. Position 0 alone prints
                        // 1. Otherwise the set positions 1 to 10 print their option numbers joined
                        // by full-width commas, and the string needs at least 10 characters.
                        if (m18month.m_strRachitis_chr[0] == '1')
                        {
                            strOption = "1";
                        }
                        else
                        {
                            if (m18month.m_strRachitis_chr[1] == '1')
                            {
                                strOption += "2，";
                            }
                            if (m18month.m_strRachitis_chr[2] == '1')
                            {
                                strOption += "3，";
                            }
                            if (m18month.m_strRachitis_chr[3] == '1')
                            {
                                strOption += "4，";
                            }
                            if (m18month.m_strRachitis_chr[4] == '1')
                            {
                                strOption += "5，";
                            }
                            if (m18month.m_strRachitis_chr[5] == '1')
                            {
                                strOption += "6，";
                            }
                            if (m18month.m_strRachitis_chr[6] == '1')
                            {
                                strOption += "7，";
                            }
                            if (m18month.m_strRachitis_chr[7] == '1')
                            {
                                strOption += "8，";
                            }
                            if (m18month.m_strRachitis_chr[8] == '1')
                            {
                                strOption += "9，";
                            }
                            if (m18month.m_strRachitis_chr[9] == '1')
                            {
                                strOption += "10，";
                            }
                            if ((m18month.m_strRachitis_chr.Length > 10) && (m18month.m_strRachitis_chr[10] == '1'))
                            {
                                strOption += "11，";
                            }
                        }
                        strOption = strOption.TrimEnd('，');
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep + 100);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep + 100);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep + 100;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY - 10;
                        rf.Height = 50;
                        rf.Width = 220;
                        rf.X = 20;
                        e.Graphics.DrawString("血红蛋白值(g/L)", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        // Hemoglobin is printed at 18 months when non-zero. There is no else, so 0
                        // leaves the cell blank.
                        if (m18month.m_dblHematin_int != 0)
                        {
                            e.Graphics.DrawString(m18month.m_dblHematin_int.ToString(), m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        // The 24 month hemoglobin cell carries dashes on every page.
                        e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = 40;
                        rf.Y = intNextY-10;
                        rf.Width = 250;
                        rf.X = 25;
                        e.Graphics.DrawString("户外活动____________小时/日", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        // Outdoor activity hours at 18 months; 0 prints nothing.
                        if (m18month.m_intActivity_int != 0)
                        {
                            e.Graphics.DrawString(m18month.m_intActivity_int.ToString(), m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        else
                        {
                            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = 40;
                        rf.Y = intNextY - 10;
                        rf.Width = 250;
                        rf.X = 20;
                        e.Graphics.DrawString("服用维生素D _________IU/日", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        // Vitamin D at 18 months; 0 prints nothing.
                        if (m18month.m_intVitamind_int != 0)
                        {
                            e.Graphics.DrawString(m18month.m_intVitamind_int.ToString(), m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        else
                        {
                            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = 40;
                        rf.Y = intNextY - 10;
                        rf.Width = 250;
                        rf.X = 20;
                        e.Graphics.DrawString("发育评估   1 通过  2 未过", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        // Development assessment at 18 months, printed as stored, with 0 as
                        // nothing.
                        if (m18month.m_intGrowthevaluate_int != 0)
                        {
                            strOption = m18month.m_intGrowthevaluate_int.ToString();
                        }
                        else
                        {
                            strOption = "";
                        }
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = 40;
                        rf.Y = intNextY;
                        rf.Height = 50;
                        rf.Width = 250;
                        rf.X = -10;
                        e.Graphics.DrawString("两次随访患病情况      \n     1  不患病   2  患病", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep+20);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 410; rf.Width = 120;
                        // Illness between visits at 18 months, printed as stored, with 0 as
                        // nothing.
                        if (m18month.m_intIllness_int != 0)
                             strOption = m18month.m_intIllness_int.ToString();
                        else
                            strOption = "";
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep + 20;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = 40;
                        rf.Y = intNextY - 10;
                        rf.Height = 50;
                        rf.Width = 250;
                        rf.X = -60;
                        e.Graphics.DrawString("其他", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 410; rf.Width = 120;
                        // Other notes for the 18 month visit, printed as stored.
                        e.Graphics.DrawString(m18month.m_strOther_vchr, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep + 20;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = 40;
                        rf.Y = intNextY;
                        rf.Height = 100;
                        rf.Width = 250;
                        rf.X = -60;
                        e.Graphics.DrawString("转诊", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep + 57);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("1 无 2 有   □\n原因：_______\n机构及科室：__________", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep + 57);
                        rf.X = 410; rf.Width = 120;
                        // This column's referral template starts at the constant row top 785.
                        rf.Y = 785;
                        e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, rf, sformat);
                        // Referral at 18 months: the digit is centred at (515, 808) with rf x 455.
                        // For code 2 the reason and institution use x 420 and 390, so they are
                        // centred at 480 and 450, with y 768 and 800. This places them in the same
                        // spots as in the 12-month column, about 120 further right.
                        if (m18month.m_intReferrals_int != 0)
                        {
                            if (m18month.m_intReferrals_int == 1)
                            {
                                strOption = "1";
                                rf.X = 455;
                                rf.Y = 758;
                                e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                            }
                            else
                            {
                                strOption = "2";
                                rf.X = 455;
                                rf.Y = 758;
                                e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                                rf.X = 420;
                                rf.Y = 768;
                                e.Graphics.DrawString("\n  " + m18month.m_strReferralsreason_vchr, m_fotContentFont, m_slbBrush, rf, sformat);
                                rf.X = 390;
                                rf.Y = 800;
                                e.Graphics.DrawString("\n   " + m18month.m_strReferralsorganiz_vchr, m_fotContentFont, m_slbBrush, rf, sformat);
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep + 57);
                        rf.X = 530; rf.Width = 120;
                        rf.Y = 785;
                        // The last two referral templates are drawn after the values, again from y
                        // 785.
                        e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep + 57);
                        rf.X = 650; rf.Width = 130;
                        rf.Y = 785;
                        e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep + 57;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = 40;
                        rf.Y = intNextY;
                        rf.Height = 100;
                        rf.Width = 250;
                        rf.X = -60;
                        e.Graphics.DrawString("指导", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep + 57);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep + 57);
                        rf.X = 410; rf.Width = 120;
                        // The 18 month guidance template is drawn from y 865, two units above the
                        // row top 867.
                        rf.Y = 865;
                        e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, rf, sformat);
                        // Guidance ticks at 18 months are centred at x 430 (rf x 370, width 120),
                        // with the same tick heights as in the 12-month column. m_strGuide_chr
                        // needs at least three characters.
                        if (m18month.m_strGuide_chr[0] == '1')
                        {
                            rf.X = 370; rf.Y = 840;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        if (m18month.m_strGuide_chr[1] == '1')
                        {
                            rf.X = 370; rf.Y = 860;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        if (m18month.m_strGuide_chr[2] == '1')
                        {
                            rf.X = 370; rf.Y = 875;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        // The care text shares the template's box at y 865, so the three line
                        // breaks put it on the blank fourth line.
                        rf.X = 410; rf.Y = 865;
                        e.Graphics.DrawString("\n\n\n" + m18month.m_strCare_vchr, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep + 57);
                        rf.X = 530; rf.Width = 120;
                        rf.Y = 865;
                        e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep + 57);
                        rf.X = 650; rf.Width = 130;
                        rf.Y = 865;
                        e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep + 57;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = 40;
                        rf.Y = intNextY - 35;

                        rf.Width = 250;
                        rf.X = -30;
                        e.Graphics.DrawString("下次随访日期", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        // Next visit date of the 18 month record, formatted with 年, 月 and 日.
                        e.Graphics.DrawString(m18month.m_dtmNextCheckeDate_dat.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = 40;
                        rf.Y = intNextY - 35;
                        rf.Width = 250;
                        rf.X = -30;
                        e.Graphics.DrawString("随访医生签名", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        // Doctor name for the 18 month visit, printed as stored.
                        e.Graphics.DrawString(m18month.m_strCheckDoctor_chr, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                    }
                      // Same grid again, with this record's values in the third age column (530 to
                      // 650, centre 590).
                      if (m_objChildHealthCheckVo.m_strCheckage_vchr == "24月龄")
                      {
                           m24month = m_objChildHealthCheckVo;
                    
                       rf.X = -60;
                        e.Graphics.DrawString("项目", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY +(int)enmRectangleInfo.RowStep);
                        rf.X = 290;
                        rf.Width = 120;
                        e.Graphics.DrawString("12月龄", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY +(int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("18月龄", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("24月龄", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        // In this branch the 30 month caption is centred in a 130-wide box, at
                        // 715, while the other branches centre it at 700 in a 100-wide box.
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("30月龄", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = (int)enmRectangleInfo.LeftX;
                        rf.Y = intNextY;
                        rf.Width = 250;
                        
                        rf.X = -50;
                        e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        // The 24 month visit date is printed as the stored string, centred at 590.
                        e.Graphics.DrawString(m24month.m_strCheckedDate_dat, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = (int)enmRectangleInfo.LeftX;
                        rf.Y = intNextY;
                        rf.Width = 250;
                       
                        rf.X = -40;
                        e.Graphics.DrawString("体重（kg）", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rf, sformat);
                        // Weight at 24 months: 0 prints nothing. Otherwise the number is centred
                        // at 555 (rf x 495) and the tick at 590, 610 or 630 for 上, 中 or 下.
                        if (m24month.m_dblAvoirdupois_int != 0)
                        {
                            rf.X = 495;
                            e.Graphics.DrawString(m24month.m_dblAvoirdupois_int.ToString(), m_fotContentFont, m_slbBrush, rf, sformat);

                            if (m24month.m_strAvoirdupoisGraded == "上")
                            {
                                rf.X = 530;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                            }
                            if (m24month.m_strAvoirdupoisGraded == "中")
                            {
                                rf.X = 550;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                            }
                            if (m24month.m_strAvoirdupoisGraded == "下")
                            {
                                rf.X = 570;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = (int)enmRectangleInfo.LeftX;
                        rf.Y = intNextY;
                        rf.Width = 250;
                       
                        rf.X = -40;
                        e.Graphics.DrawString("身长（cm）", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rf, sformat);
                        // Length at 24 months uses the weight placement: the number at 555 and the
                        // tick at 590, 610 or 630.
                        if (m24month.m_intStature_int != 0)
                        {
                            rf.X = 495;
                            e.Graphics.DrawString(m24month.m_intStature_int.ToString(), m_fotContentFont, m_slbBrush, rf, sformat);

                            if (m24month.m_strStatureGraded == "上")
                            {
                                rf.X = 530;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                            }
                            if (m24month.m_strStatureGraded == "中")
                            {
                                rf.X = 550;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                            }
                            if (m24month.m_strStatureGraded == "下")
                            {
                                rf.X = 570;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线

                        // Section label 体格检查, drawn one character per line at x 55.
                        rf.X = 5;
                        rf.Y = intNextY+130;
                        rf.Width = 100;
                        e.Graphics.DrawString("体", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.Y += 20;
                        e.Graphics.DrawString("格", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.Y += 20;
                        e.Graphics.DrawString("检", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.Y += 20;
                        e.Graphics.DrawString("查", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 70, intNextY + ((int)enmRectangleInfo.RowStep * 16 + 19));
                        strOption = string.Empty;
                        rf.X = 70;
                        rf.Y = intNextY;
                        rf.Width = 220;
                       
                        e.Graphics.DrawString("面色 1 红润 2 黄染 3 其他    ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        // Complexion at 24 months: 1 or 2 print the digit, other non-zero codes
                        // print 3 with the free text, and 0 prints nothing.
                        if (m24month.m_intComplexion_int != 0)
                        {
                            if (m24month.m_intComplexion_int == 1 || m24month.m_intComplexion_int == 2)
                            {
                                strOption = m24month.m_intComplexion_int.ToString();
                            }
                            else
                            {
                                strOption = "3  " + m24month.m_strComplexion_vchr;
                            }
                        }
                        else
                            strOption = "";
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY;
                        rf.Width = 220;
                      
                        e.Graphics.DrawString("皮肤  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        // Skin takes no value at 24 months, so the cell carries dashes.
                        e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY;
                        // The fontanelle row keeps its 45 height even though no age after 18
                        // months fills it.
                        rf.Height = 50;
                        rf.Width = 220;
                      
                        e.Graphics.DrawString("前囟 1 闭合\n2 未闭 ____cm×_____cm", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep+20);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 530; rf.Width = 120;
                        // The fontanelle is not recorded at 24 months, so this cell carries
                        // dashes.
                        e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep+20;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY-10;
                       
                        rf.Width = 220;
                      
                        e.Graphics.DrawString("眼  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        // Eyes at 24 months: 1 prints 1, other non-zero codes print 2 with text.
                        if (m24month.m_intEyes_int != 0)
                        {
                            if (m24month.m_intEyes_int == 1)
                            {
                                strOption = "1";
                            }
                            else
                            {
                                strOption = "2   " + m24month.m_strEyes_vchr;
                            }
                        }
                        else
                            strOption = "";
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY - 10;
                      
                        rf.Width = 220;
                       
                        e.Graphics.DrawString("耳  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        // Ears at 24 months follow the eye rule.
                        if (m24month.m_intEars_int != 0)
                        {
                            if (m24month.m_intEars_int == 1)
                            {
                                strOption = "1";
                            }
                            else
                            {
                                strOption = "2    " + m24month.m_strEARS_vchr;
                            }
                        }
                        else
                            strOption = "";
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY-10;
                       
                        rf.Width = 220;
                      
                        e.Graphics.DrawString("出牙数（颗）           ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        // The tooth count is printed here without a zero check, so a count of 0
                        // appears as 0 in this column.
                        e.Graphics.DrawString(m24month.m_intToothCount_int.ToString(), m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY-10;
                      
                        rf.Width = 220;
                      
                        e.Graphics.DrawString("心肺  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        // Heart and lung at 24 months: 2 prints 2 with text, and any other
                        // non-zero code prints 1.
                        if (m24month.m_intHeartlung_int != 0)
                        {
                            if (m24month.m_intHeartlung_int == 2)
                            {
                                strOption = "2   " + m24month.m_strHeart_vchr;
                            }
                            else
                            {
                                strOption = "1";
                            }
                        }
                        else
                            strOption = "";
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY - 10;
                       
                        rf.Width = 220;
                       
                        e.Graphics.DrawString("腹部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        // Abdomen at 24 months: 2 prints 2 with text, and any other non-zero code
                        // prints 1.
                        if (m24month.m_intSinkfattiness_int != 0)
                        {
                            if (m24month.m_intSinkfattiness_int == 2)
                            {
                                strOption = "2   " + m24month.m_strSinkFattiness_vchr;
                            }
                            else
                            {
                                strOption = "1";
                            }
                        }
                        else
                            strOption = "";
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY - 10;
                       
                        rf.Width = 220;
                      
                        e.Graphics.DrawString("四肢  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        // Limbs at 24 months: 1 prints 1, and other non-zero codes print 2 with
                        // text.
                        if (m24month.m_intLimbs_int != 0)
                        {
                            if (m24month.m_intLimbs_int == 1)
                            {
                                strOption = "1";
                            }
                            else
                            {
                                strOption = "2  " + m24month.m_strLimbs_vchr;
                            }
                        }
                        else
                            strOption = "";
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY - 10;
                      
                        rf.Width = 220;
                       
                        e.Graphics.DrawString("步态  1 未见异常  2 异常  ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        // Gait at 24 months: 1 prints 1, other non-zero codes print 2 with
                        // m_strWalk_vchr, and 0 prints nothing.
                        if (m24month.m_intWalk_int != 0)
                        {
                            if (m24month.m_intWalk_int == 1)
                            {
                                strOption = "1";
                            }
                            else
                            {
                                strOption = "2   " + m24month.m_strWalk_vchr;
                            }
                        }
                        else
                            strOption = "";
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY;
                        // The rickets row: 125 high, with rf grown to 130 for the option list.
                        rf.Height = 130;
                        rf.Width = 220;
                      
                        e.Graphics.DrawString("佝偻病体征\n1 无   2 颅骨软化  3 方颅 \n4 枕秀  5 肋串珠  6 肋外翻 \n7 肋软骨沟 8 鸡胸 9 手镯征\n10 'O'型腿    11 ''X 型腿", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep + 100);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep + 100);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep + 100);
                        rf.X = 530; rf.Width = 120;
                        // Same flags as the other ages. strOption was emptied after the gait row,
                        // so assigning "2，" here rather than appending gives the same text.
                        // Example: flags "0110000000" give "2，3，", printed as "2，3".
                        if (m24month.m_strRachitis_chr[0] == '1')
                        {
                            strOption = "1";
                        }
                        else
                        {
                            if (m24month.m_strRachitis_chr[1] == '1')
                            {
                                strOption = "2，";
                            }
                            if (m24month.m_strRachitis_chr[2] == '1')
                            {
                                strOption += "3，";
                            }
                            if (m24month.m_strRachitis_chr[3] == '1')
                            {
                                strOption += "4，";
                            }
                            if (m24month.m_strRachitis_chr[4] == '1')
                            {
                                strOption += "5，";
                            }
                            if (m24month.m_strRachitis_chr[5] == '1')
                            {
                                strOption += "6，";
                            }
                            if (m24month.m_strRachitis_chr[6] == '1')
                            {
                                strOption += "7，";
                            }
                            if (m24month.m_strRachitis_chr[7] == '1')
                            {
                                strOption += "8，";
                            }
                            if (m24month.m_strRachitis_chr[8] == '1')
                            {
                                strOption += "9，";
                            }
                            if (m24month.m_strRachitis_chr[9] == '1')
                            {
                                strOption += "10，";
                            }
                            if ((m24month.m_strRachitis_chr.Length > 10) && (m24month.m_strRachitis_chr[10] == '1'))
                            {
                                strOption += "11，";
                            }
                        }
                        // The trailing full-width comma is trimmed as in the other columns.
                        strOption = strOption.TrimEnd('，');
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep + 100);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep + 100;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY - 10;
                        rf.Height = 50;
                        rf.Width = 220;
                        rf.X = 20;
                        e.Graphics.DrawString("血红蛋白值(g/L)", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        // Hemoglobin is not printed at 24 months, so the cell carries dashes and
                        // no hemoglobin field is read.
                        e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = 40;
                        rf.Y = intNextY - 10;
                        rf.Width = 250;
                        rf.X = 25;
                        e.Graphics.DrawString("户外活动____________小时/日", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        // Outdoor activity hours at 24 months; 0 prints nothing.
                        if (m24month.m_intActivity_int != 0)
                        {
                            e.Graphics.DrawString(m24month.m_intActivity_int.ToString(), m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        else
                        {
                            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = 40;
                        rf.Y = intNextY - 10;
                        rf.Width = 250;
                        rf.X = 20;
                        e.Graphics.DrawString("服用维生素D _________IU/日", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        // Vitamin D at 24 months; 0 prints nothing.
                        if (m24month.m_intVitamind_int != 0)
                        {
                            e.Graphics.DrawString(m24month.m_intVitamind_int.ToString(), m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        else
                        {
                            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = 40;
                        rf.Y = intNextY - 10;
                        rf.Width = 250;
                        rf.X = 20;
                        e.Graphics.DrawString("发育评估   1 通过  2 未过", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        // Development assessment at 24 months, printed as stored, with 0 as
                        // nothing.
                        if (m24month.m_intGrowthevaluate_int != 0)
                        {
                            strOption = m24month.m_intGrowthevaluate_int.ToString();
                        }
                        else
                        {
                            strOption = "";
                        }
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = 40;
                        rf.Y = intNextY;
                        rf.Height = 50;
                        rf.Width = 250;
                        rf.X = -10;
                        e.Graphics.DrawString("两次随访患病情况      \n     1  不患病   2  患病", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep+20);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 530; rf.Width = 120;
                        // Illness between visits at 24 months, printed as stored.
                        if (m24month.m_intIllness_int!=0)
                            strOption = m24month.m_intIllness_int.ToString();
                        else
                            strOption = "";
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep + 20;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = 40;
                        rf.Y = intNextY - 10;
                        rf.Height = 50;
                        rf.Width = 250;
                        rf.X = -60;
                        e.Graphics.DrawString("其他", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 530; rf.Width = 120;
                        // Other notes for the 24 month visit, printed as stored.
                        e.Graphics.DrawString(m24month.m_strOther_vchr, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep + 20;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = 40;
                        rf.Y = intNextY;
                        rf.Height = 100;
                        rf.Width = 250;
                        rf.X = -60;
                        e.Graphics.DrawString("转诊", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep + 57);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("1 无 2 有   □\n原因：_______\n机构及科室：__________", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep + 57);
                        rf.X = 410; rf.Width = 120;
                        // The 18 and 24 month referral templates start at the constant row top
                        // 785.
                        rf.Y = 785;
                        e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep + 57);
                        rf.X = 530; rf.Width = 120;
                        rf.Y = 785;
                        e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, rf, sformat);
                        // Referral at 24 months. With code 1 the digit is centred at 635 (rf x
                        // 575, width 120). With code 2 the width grows to 160 before the digit is
                        // drawn, so the digit is centred at 655. The reason and institution then
                        // use x 525 and 500, centred at 605 and 580.
                        if (m24month.m_intReferrals_int != 0)
                        {
                            if (m24month.m_intReferrals_int == 1)
                            {
                                strOption = "1";
                                rf.X = 575;
                                rf.Y = 758;
                                e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                            }
                            else
                            {
                                strOption = "2";
                                rf.X = 575;
                                rf.Y = 758;
                                rf.Width = 160;
                                e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                                rf.X = 525;
                                rf.Y = 768;
                                e.Graphics.DrawString("\n  " + m24month.m_strReferralsreason_vchr, m_fotContentFont, m_slbBrush, rf, sformat);
                                rf.X = 500;
                                rf.Y = 800;
                                e.Graphics.DrawString("\n   " + m24month.m_strReferralsorganiz_vchr, m_fotContentFont, m_slbBrush, rf, sformat);
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep + 57);
                        // The width is set back to 130 for the last column after the wider
                        // referral boxes.
                        rf.X = 650; rf.Width = 130;
                        rf.Y = 785;
                        e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep + 57;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = 40;
                        rf.Y = intNextY;
                        rf.Height = 100;
                        rf.Width = 250;
                        rf.X = -60;
                        e.Graphics.DrawString("指导", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep + 57);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep + 57);
                        rf.X = 410; rf.Width = 120;
                        // Guidance templates for the 18 and 24 month columns start at y 865.
                        rf.Y = 865;
                        e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep + 57);
                        rf.X = 530; rf.Width = 120;
                        rf.Y = 865;
                        e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, rf, sformat);
                        // Guidance ticks at 24 months are centred at x 550 (rf x 490, width 120),
                        // at the same tick heights as in the other columns.
                        if (m24month.m_strGuide_chr[0] == '1')
                        {
                            rf.X = 490; rf.Y = 840;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        if (m24month.m_strGuide_chr[1] == '1')
                        {
                            rf.X = 490; rf.Y = 860;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        if (m24month.m_strGuide_chr[2] == '1')
                        {
                            rf.X = 490; rf.Y = 875;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        // The care text shares the 24 month template's box, so the three line
                        // breaks put it on the blank line.
                        rf.X = 530; rf.Y = 865;
                        e.Graphics.DrawString("\n\n\n" + m24month.m_strCare_vchr, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep + 57);
                        rf.X = 650; rf.Width = 130;
                        rf.Y = 865;
                        e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep + 57;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = 40;
                        rf.Y = intNextY - 35;

                        rf.Width = 250;
                        rf.X = -30;
                        e.Graphics.DrawString("下次随访日期", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        // Next visit date of the 24 month record, formatted with 年, 月 and 日.
                        e.Graphics.DrawString(m24month.m_dtmNextCheckeDate_dat.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = 40;
                        rf.Y = intNextY - 35;
                        rf.Width = 250;
                        rf.X = -30;
                        e.Graphics.DrawString("随访医生签名", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        // Doctor name for the 24 month visit, printed as stored.
                        e.Graphics.DrawString(m24month.m_strCheckDoctor_chr, m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                    }

                    // Same grid again, with this record's values in the last column, from 650 to
                    // the table edge at 787. Its cells use a 130-wide box centred at 715.
                    if (m_objChildHealthCheckVo.m_strCheckage_vchr == "30月龄")
                    {
                        m30month = m_objChildHealthCheckVo;
                    // The header again centres 30月龄 at 700 in a 100-wide box.
                    rf.X = -60;
                        e.Graphics.DrawString("项目", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY +(int)enmRectangleInfo.RowStep);
                        rf.X = 290;
                        rf.Width = 120;
                        e.Graphics.DrawString("12月龄", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY +(int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("18月龄", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("24月龄", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 100;
                        e.Graphics.DrawString("30月龄", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 750; rf.Width = 37;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = (int)enmRectangleInfo.LeftX;
                        rf.Y = intNextY;
                        rf.Width = 250;
                        
                        rf.X = -50;
                        e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        // The 30 month visit date is printed as the stored string, centred at 715.
                        e.Graphics.DrawString(m30month.m_strCheckedDate_dat, m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = (int)enmRectangleInfo.LeftX;
                        rf.Y = intNextY;
                        rf.Width = 250;
                       
                        rf.X = -40;
                        e.Graphics.DrawString("体重（kg）", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rf, sformat);
                        // Weight at 30 months: 0 prints nothing. Otherwise the number is centred
                        // at 680 (rf x 615, width 130) and the tick at 715, 735 or 755 for 上, 中 or
                        // 下.
                        if (m30month.m_dblAvoirdupois_int != 0)
                        {
                            rf.X = 615;
                            e.Graphics.DrawString(m30month.m_dblAvoirdupois_int.ToString(), m_fotContentFont, m_slbBrush, rf, sformat);

                            if (m30month.m_strAvoirdupoisGraded == "上")
                            {
                                rf.X = 650;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                            }
                            if (m30month.m_strAvoirdupoisGraded == "中")
                            {
                                rf.X = 670;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                            }
                            if (m30month.m_strAvoirdupoisGraded == "下")
                            {
                                rf.X = 690;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        // No divider follows the last column; its right border is the outer
                        // rectangle at 787.
                        rf.X = 780; rf.Width = 7;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = (int)enmRectangleInfo.LeftX;
                        rf.Y = intNextY;
                        rf.Width = 250;
                       
                        rf.X = -40;
                        e.Graphics.DrawString("身长（cm）", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, rf, sformat);
                        // Length at 30 months uses the weight placement: the number at 680 and the
                        // tick at 715, 735 or 755.
                        if (m30month.m_intStature_int != 0)
                        {
                            rf.X = 615;
                            e.Graphics.DrawString(m30month.m_intStature_int.ToString(), m_fotContentFont, m_slbBrush, rf, sformat);

                            if (m30month.m_strStatureGraded == "上")
                            {
                                rf.X = 650;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                            }
                            if (m30month.m_strStatureGraded == "中")
                            {
                                rf.X = 670;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                            }
                            if (m30month.m_strStatureGraded == "下")
                            {
                                rf.X = 690;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        rf.X = 780; rf.Width = 7;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线

                        // Section label 体格检查, drawn one character per line at x 55.
                        rf.X = 5;
                        rf.Y = intNextY+130;
                        rf.Width = 100;
                        e.Graphics.DrawString("体", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.Y += 20;
                        e.Graphics.DrawString("格", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.Y += 20;
                        e.Graphics.DrawString("检", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.Y += 20;
                        e.Graphics.DrawString("查", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 70, intNextY + ((int)enmRectangleInfo.RowStep * 16 + 19));
                        strOption = string.Empty;
                        rf.X = 70;
                        rf.Y = intNextY;
                        rf.Width = 220;
                       
                        e.Graphics.DrawString("面色 1 红润 2 黄染 3 其他    ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        // Complexion at 30 months: 1 or 2 print the digit, other non-zero codes
                        // print 3 with the free text, and 0 prints nothing.
                        if (m30month.m_intComplexion_int != 0)
                        {
                            if (m30month.m_intComplexion_int == 1 || m30month.m_intComplexion_int == 2)
                            {
                                strOption = m30month.m_intComplexion_int.ToString();
                            }
                            else
                            {
                                strOption = "3  " + m30month.m_strComplexion_vchr;
                            }
                        }
                        else
                            strOption = "";
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY;
                        rf.Width = 220;
                      
                        e.Graphics.DrawString("皮肤  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        // Skin takes no value at 30 months, so the last column carries dashes.
                        e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY;
                        rf.Height = 50;
                        rf.Width = 220;
                      
                        e.Graphics.DrawString("前囟 1 闭合\n2 未闭 ____cm×_____cm", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep+20);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 650; rf.Width = 130;
                        // The fontanelle is not recorded at 30 months, so the cell carries dashes.
                        e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep+20;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY-10;
                       
                        rf.Width = 220;
                      
                        e.Graphics.DrawString("眼  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        // Eyes at 30 months: 1 prints 1, other non-zero codes print 2 with text.
                        if (m30month.m_intEyes_int != 0)
                        {
                            if (m30month.m_intEyes_int == 1)
                            {
                                strOption = "1";
                            }
                            else
                            {
                                strOption = "2   " + m30month.m_strEyes_vchr;
                            }
                        }
                        else
                            strOption = "";
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY - 10;
                       
                        rf.Width = 220;
                      
                        e.Graphics.DrawString("耳  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        // Ears at 30 months follow the eye rule.
                        if (m30month.m_intEars_int != 0)
                        {
                            if (m30month.m_intEars_int == 1)
                            {
                                strOption = "1";
                            }
                            else
                            {
                                strOption = "2    " + m30month.m_strEARS_vchr;
                            }
                        }
                        else
                            strOption = "";
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY-10;
                      
                        rf.Width = 220;
                      
                        e.Graphics.DrawString("出牙数（颗）           ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        // Tooth count at 30 months; 0 leaves the cell empty.
                        if (m30month.m_intToothCount_int != 0)
                        e.Graphics.DrawString(m30month.m_intToothCount_int.ToString(), m_fotContentFont, m_slbBrush, rf, sformat);
                        else
                            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY-10;
                      
                        rf.Width = 220;
                      
                        e.Graphics.DrawString("心肺  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        // Heart and lung at 30 months: 2 prints 2 with text, and any other
                        // non-zero code prints 1.
                        if (m30month.m_intHeartlung_int != 0)
                        {
                            if (m30month.m_intHeartlung_int == 2)
                            {
                                strOption = "2   " + m30month.m_strHeart_vchr;
                            }
                            else
                            {
                                strOption = "1";
                            }
                        }
                        else
                            strOption = "";
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY - 10;
                       
                        rf.Width = 220;
                       
                        e.Graphics.DrawString("腹部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        // Abdomen at 30 months: 2 prints 2 with text, and any other non-zero code
                        // prints 1.
                        if (m30month.m_intSinkfattiness_int != 0)
                        {
                            if (m30month.m_intSinkfattiness_int == 2)
                            {
                                strOption = "2   " + m30month.m_strSinkFattiness_vchr;
                            }
                            else
                            {
                                strOption = "1";
                            }
                        }
                        else
                            strOption = "";
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY - 10;
                       
                        rf.Width = 220;
                      
                        e.Graphics.DrawString("四肢  1 未见异常  2 异常       ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        // Limbs at 30 months: 1 prints 1, and 0 prints nothing.
                        if (m30month.m_intLimbs_int != 0)
                        {
                            if (m30month.m_intLimbs_int == 1)
                            {
                                strOption = "1";
                            }
                            else
                            {
                                // As at the other ages, a non-1 code prints "2" with the free text.
                                strOption = "2  " + m30month.m_strLimbs_vchr;
                            }
                        }
                        else
                            strOption = "";
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY - 10;
                      
                        rf.Width = 220;
                       
                        e.Graphics.DrawString("步态  1 未见异常  2 异常  ", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        // Gait at 30 months: 1 prints 1, other non-zero codes print 2 with
                        // m_strWalk_vchr, and 0 prints nothing.
                        if (m30month.m_intWalk_int != 0)
                        {
                            if (m30month.m_intWalk_int == 1)
                            {
                                strOption = "1";
                            }
                            else
                            {
                                strOption = "2   " + m30month.m_strWalk_vchr;
                            }
                        }
                        else
                            strOption = "";
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY;
                        // The rickets row: 125 high, with rf grown to 130 for the option list.
                        rf.Height = 130;
                        rf.Width = 220;
                      
                        e.Graphics.DrawString("佝偻病体征\n1 无   2 颅骨软化  3 方颅 \n4 枕秀  5 肋串珠  6 肋外翻 \n7 肋软骨沟 8 鸡胸 9 手镯征\n10 'O'型腿    11 ''X 型腿", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep + 100);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep + 100);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep + 100);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep + 100);
                        rf.X = 650; rf.Width = 130;
                        // Rickets flags for the 30 month column, read as in the other columns.
                        // strOption is empty here, so assigning "2，" is the same as appending it.
                        if (m30month.m_strRachitis_chr[0] == '1')
                        {
                            strOption = "1";
                        }
                        else
                        {
                            if (m30month.m_strRachitis_chr[1] == '1')
                            {
                                strOption = "2，";
                            }
                            if (m30month.m_strRachitis_chr[2] == '1')
                            {
                                strOption += "3，";
                            }
                            if (m30month.m_strRachitis_chr[3] == '1')
                            {
                                strOption += "4，";
                            }
                            if (m30month.m_strRachitis_chr[4] == '1')
                            {
                                strOption += "5，";
                            }
                            if (m30month.m_strRachitis_chr[5] == '1')
                            {
                                strOption += "6，";
                            }
                            if (m30month.m_strRachitis_chr[6] == '1')
                            {
                                strOption += "7，";
                            }
                            if (m30month.m_strRachitis_chr[7] == '1')
                            {
                                strOption += "8，";
                            }
                            if (m30month.m_strRachitis_chr[8] == '1')
                            {
                                strOption += "9，";
                            }
                            if (m30month.m_strRachitis_chr[9] == '1')
                            {
                                strOption += "10，";
                            }
                            if ((m30month.m_strRachitis_chr.Length > 10) && (m30month.m_strRachitis_chr[10] == '1'))
                            {
                                strOption += "11，";
                            }
                        }
                        strOption = strOption.TrimEnd('，');
                        // The result is centred at 715 in the last column of the tall row.
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;

                        intNextY += (int)enmRectangleInfo.RowStep + 100;
                        e.Graphics.DrawLine(m_GridPen, 70, intNextY, 787, intNextY);//横线
                        rf.X = 70;
                        rf.Y = intNextY - 10;
                        rf.Height = 50;
                        rf.Width = 220;
                        rf.X = 20;
                        e.Graphics.DrawString("血红蛋白值(g/L)", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        // Hemoglobin at 30 months when non-zero. 0 draws empty text, which leaves
                        // the cell blank.
                        if (m30month.m_dblHematin_int != 0)
                        {
                            e.Graphics.DrawString(m30month.m_dblHematin_int.ToString(), m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        else
                        {
                            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = 40;
                        rf.Y = intNextY - 10;
                        rf.Width = 250;
                        rf.X = 25;
                        e.Graphics.DrawString("户外活动____________小时/日", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        // Outdoor activity hours at 30 months; 0 prints nothing.
                        if (m30month.m_intActivity_int != 0)
                        {
                            e.Graphics.DrawString(m30month.m_intActivity_int.ToString(), m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        else
                        {
                            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = 40;
                        rf.Y = intNextY - 10;
                        rf.Width = 250;
                        rf.X = 20;
                        e.Graphics.DrawString("服用维生素D _________IU/日", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        // Vitamin D at 30 months; 0 prints nothing.
                        if (m30month.m_intVitamind_int != 0)
                        {
                            e.Graphics.DrawString(m30month.m_intVitamind_int.ToString(), m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        else
                        {
                            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = 40;
                        rf.Y = intNextY - 10;
                        rf.Width = 250;
                        rf.X = 20;
                        e.Graphics.DrawString("发育评估   1 通过  2 未过", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        // At 30 months the assessment cell is a dash even for this record, and the
                        // branch reads no assessment field.
                        e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;

                        intNextY += (int)enmRectangleInfo.RowStep;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = 40;
                        rf.Y = intNextY;
                        rf.Height = 50;
                        rf.Width = 250;
                        rf.X = -10;
                        e.Graphics.DrawString("两次随访患病情况      \n     1  不患病   2  患病", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep+20);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 650; rf.Width = 130;
                        // Illness between visits at 30 months, printed as stored, with 0 as
                        // nothing.
                        if (m30month.m_intIllness_int != 0)
                            strOption = m30month.m_intIllness_int.ToString();
                        else
                            strOption = "";
                        e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep + 20;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = 40;
                        rf.Y = intNextY - 10;
                        rf.Height = 50;
                        rf.Width = 250;
                        rf.X = -60;
                        e.Graphics.DrawString("其他", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep + 20);
                        rf.X = 650; rf.Width = 130;
                        // Other notes for the 30 month visit, printed as stored.
                        e.Graphics.DrawString(m30month.m_strOther_vchr, m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep + 20;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = 40;
                        rf.Y = intNextY;
                        rf.Height = 100;
                        rf.Width = 250;
                        rf.X = -60;
                        e.Graphics.DrawString("转诊", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep + 57);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("1 无 2 有   □\n原因：_______\n机构及科室：__________", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep + 57);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep + 57);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep + 57);
                        rf.X = 650; rf.Width = 130;
                        // Only the last column's template is drawn from the constant 785. The
                        // earlier templates keep rf.Y at the row top, which is also 785 in this
                        // layout.
                        rf.Y = 785;
                        e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, rf, sformat);
                        // Referral at 30 months: the digit is centred at 760 (rf x 695, width 130)
                        // and at y 808. For code 2 the reason uses x 655, centred at 720. The
                        // institution uses x 630 with a 160-wide box, centred at 710.
                        if (m30month.m_intReferrals_int != 0)
                        {
                            if (m30month.m_intReferrals_int == 1)
                            {
                                strOption = "1";
                                rf.X = 695;
                                rf.Y = 758;
                                e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                            }
                            else
                            {
                                strOption = "2";
                                rf.X = 695;
                                rf.Y = 758;
                                e.Graphics.DrawString(strOption, m_fotContentFont, m_slbBrush, rf, sformat);
                                rf.X = 655;
                                rf.Y = 768;
                                e.Graphics.DrawString("\n  " + m30month.m_strReferralsreason_vchr, m_fotContentFont, m_slbBrush, rf, sformat);
                                rf.X = 630;
                                rf.Y = 800;
                                rf.Width = 160;
                                e.Graphics.DrawString("\n   " + m30month.m_strReferralsorganiz_vchr, m_fotContentFont, m_slbBrush, rf, sformat);
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep + 57;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                        rf.X = 40;
                        rf.Y = intNextY;
                        rf.Height = 100;
                        rf.Width = 250;
                        rf.X = -60;
                        e.Graphics.DrawString("指导", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep + 57);
                        rf.X = 290; rf.Width = 120;
                        // All four guidance templates are drawn from the row top 867 in this
                        // branch.
                        e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep + 57);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep + 57);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep + 57);
                        rf.X = 650; rf.Width = 130;
                        e.Graphics.DrawString("1  喂养指导  \n2  母乳喂养  \n3  疾病预防 \n__________", m_fotContentFont, m_slbBrush, rf, sformat);
                        // Guidance ticks at 30 months are centred at x 675 (rf x 610, width 130),
                        // at the same tick heights as in the other columns.
                        if (m30month.m_strGuide_chr[0] == '1')
                        {
                            rf.X = 610; rf.Y = 840;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        if (m30month.m_strGuide_chr[1] == '1')
                        {
                            rf.X = 610; rf.Y = 860;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        if (m30month.m_strGuide_chr[2] == '1')
                        {
                            rf.X = 610; rf.Y = 875;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rf, sformat);
                        }
                        // The care text starts at the row top like this column's template, so the
                        // three line breaks put it on the blank line.
                        rf.X = 650; rf.Y = intNextY;
                        e.Graphics.DrawString("\n\n\n" + m30month.m_strCare_vchr, m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep + 57;
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线
                       
                       rf.X = 40;
                        // rf is still 100 high, so starting 35 above the row top centres the next
                        // date label at top + 15.
                        rf.Y = intNextY - 35;

                        rf.Width = 250;
                        rf.X = -30;
                        e.Graphics.DrawString("下次随访日期", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        // Next visit date of the 30 month record, formatted with 年, 月 and 日.
                        e.Graphics.DrawString(m30month.m_dtmNextCheckeDate_dat.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;
                        strOption = string.Empty;
                        intNextY += (int)enmRectangleInfo.RowStep;                       
                        e.Graphics.DrawLine(m_GridPen, 40, intNextY, 787, intNextY);//横线

                        rf.X = 40;
                        rf.Y = intNextY - 35;
                        rf.Width = 250;
                        rf.X = -30;
                        e.Graphics.DrawString("随访医生签名", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 290, intNextY, 290, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 290; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 410, intNextY, 410, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 410; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 530, intNextY, 530, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 530; rf.Width = 120;
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, rf, sformat);
                        e.Graphics.DrawLine(m_GridPen, 650, intNextY, 650, intNextY + (int)enmRectangleInfo.RowStep);
                        rf.X = 650; rf.Width = 130;
                        // Doctor name for the 30 month visit, printed as stored in the last cell
                        // of the page.
                        e.Graphics.DrawString(m30month.m_strCheckDoctor_chr, m_fotContentFont, m_slbBrush, rf, sformat);
                        rf.X = 780; rf.Width = 7;

                    }
        }
    }
}
