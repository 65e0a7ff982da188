/*
 * Draws the cover page of a family health archive with GDI+. The page has a header with the
 * archive number, a centered title built from the community name, a basic-information grid filled
 * from the family record, and a ruled 20-row document directory whose first row is pre-filled.
 * Callers run m_mthInitPrintTool to create the fonts, pens and brush, then m_mthSetPrintInfo with
 * the family record and the unit, community and street names, before passing a PrintPageEventArgs
 * to m_mthPrintPage, and m_mthDisposePrintTools afterwards. All drawing happens in
 * m_mthPrintPageSub, which places each row by adding fixed offsets to a running posY. The nested
 * clsPrintContent prints titled multi-line text one line per call and keeps its position state
 * between calls.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.CommunitySystemVO;
namespace jalmeDor.CommunitySystem
{
    //继承自 IPrintDocument，主要重写了输出程序的部分；
    //定义了4个结构体，
    //表示打印工具的类型，结构体在此类中定义，并且赋予初始值，
    //标题打印工具，子标题打印工具，中央显示的文字打印工具，文字打印工具
    public class clsFamilyArchivesCoverPrintTool : infPrintTool
    {
        //################################
        //标题打印工具类型
        //################################
        Font m_fotTitleFont;
        //################################
        //子标题打印工具类型
        //################################
        Font m_fotSubTitleFont;


        //################################
        //文字打印工具类型
        //################################
        Font m_fotContentFont;

        /// <summary>
        /// The 1-unit pen draws every grid line and frame on the cover; the 2.5-unit pen below is
        /// used only for the thick rule under the title.
        /// </summary>
        Pen m_GridPen;
        Pen m_TitleGridPen;

        /// <summary>
        /// One black brush shared by every DrawString call on the page.
        /// </summary>
        SolidBrush m_slbBrush;

        #region 封面右上角信息

        /// <summary>
        /// These are set through m_mthSetPrintInfo. The community name is shortened in place each
        /// time a page is printed, and the street name fills the residents' committee cell.
        /// </summary>
        private string m_strUnit;
        private string m_strCSName;
        private string m_strBelongCS;
        #endregion

        /// <summary>
        /// 当前家庭的内容值对象
        /// </summary>
        private clsFamilyRecord_VO m_objFamilyRecord;

        //###########################
        // 初始化打印工具
        //###########################
        public void m_mthInitPrintTool(object p_objArg)
        {
            //################################
            //标题打印工具类型
            //################################
            m_fotTitleFont = new Font("SimSun", 25, FontStyle.Bold);

            //###############################
            //子标题打印工具类型
            //###############################
            m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            //###############################
            //中央显示文字打印工具类型
            //###############################
            m_fotContentFont = new Font("SimSun", 10.5F);

            m_GridPen = new Pen(Color.Black, 1);

            m_slbBrush = new SolidBrush(Color.Black);

            m_TitleGridPen = new Pen(Color.Black, 2.5f);
        }

        //############################
        // 设置打印信息
        //############################
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
        }


        /// <summary>
        /// 设置打印信息
        /// </summary>
        /// <param name="p_objFamilyRecord">家庭信息实体</param>
        /// <param name="p_strUnit">机构名称</param>
        /// <param name="p_strCSName">社区名称</param>
        /// <param name="p_strBelongCS">街区名称</param>
        public void m_mthSetPrintInfo(clsFamilyRecord_VO p_objFamilyRecord, string p_strUnit, string p_strCSName, string p_strBelongCS)
        {
            // The record is kept by reference. m_mthPrintPageSub reads its fields directly, so it
            // must be set before a page is printed or that method throws NullReferenceException.
            m_objFamilyRecord = p_objFamilyRecord;

            //机构、社区、街道信息
            m_strUnit = p_strUnit;
            m_strCSName = p_strCSName;
            m_strBelongCS = p_strBelongCS;

        }
        /// <summary>
        /// 设置打印内容
        /// </summary>
        /// <param name="p_objContent"></param>
        /// <remarks>
        /// 说明：本方法无任何作用。仅允许继承上层基类。
        /// </remarks>
        public void m_mthSetPrintContent(object p_objContent)
        {
        }

        //###########################
        // 初始化打印内容
        //###########################
        public void m_mthInitPrintContent()
        {
            // When no family record has been set, this only shows a message box. The method
            // returns normally either way, so the caller decides whether printing goes on.
            if (m_objFamilyRecord == null)
            {
                MessageBox.Show("家庭尚未初始化。", "提示", MessageBoxButtons.OK);
            }
        }
        //#############################
        // 获取打印的信息
        //#############################
        public object m_objGetPrintInfo()
        {
            // No print information is exposed; callers always get null.
            return null;
        }
        //#############################
        // 处理资源
        //#############################
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Requires m_mthInitPrintTool to have run first; otherwise these fields are null and
            // the first Dispose call throws.
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
            m_TitleGridPen.Dispose();
        }

        //#############################
        //
        //#############################
        public void m_mthBeginPrint(object p_objPrintArg)
        {
        }
        //#############################
        //
        //#############################
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be the PrintPageEventArgs of a PrintPage event; any other type
            // throws InvalidCastException. HasMorePages is never set, so it keeps its default and
            // the cover prints as one page.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }
        //#############################
        //
        //#############################
        public void m_mthEndPrint(object p_objPrintArg)
        {
        }
        //#############################
        // 具体打印部分
        //#############################
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // TopY is 30, so the archive number lands at y=36, the computer number at y=60 and the
            // title at y=100. Every later row is placed by adding fixed offsets to posY.
            int posY = (int)enmRectangleInfo.TopY;                                                //打印的纵坐标
            //RectangleF 结构
            RectangleF drawText = new RectangleF();

            System.Drawing.StringFormat objStringFormat;

            drawText.X = 40;
            drawText.Y = posY;
            drawText.Height = 25;

            //文本格式；设置左右对齐，初始值为左对齐
            objStringFormat = new StringFormat();
            objStringFormat.Alignment = StringAlignment.Near;
            objStringFormat.LineAlignment = StringAlignment.Near;

            // Strips every trailing '镇' character from the stored field itself, so both the title
            // and the jurisdiction cell use the shortened name. Later pages therefore see the
            // already trimmed value, and a null name throws here.
            m_strCSName = m_strCSName.TrimEnd(new char[] { '镇' });
            drawText.X = 50;
            drawText.Y = posY + 6;
            drawText.Width = 450;
            drawText.Height = 35;

            e.Graphics.DrawString("档案编号：" + m_objFamilyRecord.m_strFamilyCord_chr, m_fotSubTitleFont, m_slbBrush, drawText, objStringFormat);


            drawText.Y = posY + 30;
            e.Graphics.DrawString("计算机编号：", m_fotSubTitleFont, m_slbBrush, drawText, objStringFormat);

            SizeF l_structSizeF = e.Graphics.MeasureString(m_strCSName + "社区居民健康档案", m_fotTitleFont);
            // Centers within LeftX..RightX. (787 − 40) / 2 is integer division and gives 373. For
            // a title measured 400 wide the offset is 373 − 200 = 173, and the text starts at 40 +
            // 173 = 213. A title wider than 747 gives a negative offset and starts left of LeftX.
            int l_intCenter = (int)(((int)enmRectangleInfo.RightX - (int)enmRectangleInfo.LeftX) / 2 - l_structSizeF.Width / 2);

            e.Graphics.DrawString(m_strCSName + "社区居民健康档案", m_fotTitleFont, m_slbBrush, (float)((int)enmRectangleInfo.LeftX + l_intCenter), (float)(posY + 70));

            //#########################################
            // 画中线
            //#########################################
            posY = posY + 50;
            // posY is now 80, so the thick rule runs at y=135 from x=220 to 602, between the title
            // at y=100 and the section heading.
            e.Graphics.DrawLine(m_TitleGridPen, 220, posY + 55, 602, posY + 55);


            //#########################################
            // 画文字（一横行中的）
            //#########################################
            drawText.X = 40;
            drawText.Y = posY + 100;
            drawText.Height = 25;

            // Uses the same centering as the title with the smaller subtitle font. The spaced-out
            // heading is drawn 5 units above drawText.Y, at y=175.
            l_structSizeF = e.Graphics.MeasureString("基       本       情       况", m_fotSubTitleFont);
            l_intCenter = (int)(((int)enmRectangleInfo.RightX - (int)enmRectangleInfo.LeftX) / 2 - l_structSizeF.Width / 2);

            e.Graphics.DrawString("基       本       情       况", m_fotSubTitleFont, m_slbBrush, (float)((int)enmRectangleInfo.LeftX + l_intCenter), drawText.Y - 5);

            // Outer frame of the basic-information grid, from y=170 to 370 and x=80 to 742. Every
            // row line below spans exactly this width.
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle(80, posY + 90, 662, 200));

            // posY = 195 is the top line of the name row. Each row begins with a horizontal line
            // at its posY.
            posY = posY + 115;
            e.Graphics.DrawLine(m_GridPen, 80, posY, 742, posY);

            drawText.X = 110;
            drawText.Y = posY + 5;
            drawText.Width = 140;

            e.Graphics.DrawString("姓  名", m_fotSubTitleFont, m_slbBrush, drawText, objStringFormat);

            // Column separators: x=208 runs through every row down to y=370, while x=440 and x=535
            // stop at y=320. This leaves the institution row open on the right side.
            e.Graphics.DrawLine(m_GridPen, 208, posY, 208, posY + 25 + 150);
            e.Graphics.DrawLine(m_GridPen, 440, posY, 440, posY + 25 + 100);
            drawText.X = 280;
            drawText.Width = 140;
            e.Graphics.DrawString(m_objFamilyRecord.m_strInhabitantName, m_fotContentFont, m_slbBrush, drawText, objStringFormat);

            drawText.X = 450;
            e.Graphics.DrawString("家庭人口", m_fotSubTitleFont, m_slbBrush, drawText, objStringFormat);

            e.Graphics.DrawLine(m_GridPen, 535, posY, 535, posY + 25 + 100);

            // A member count of 0 leaves the cell blank instead of printing 0.
            if (m_objFamilyRecord.m_intMemberCount2_int != 0)
            {
                drawText.X = 620;
                e.Graphics.DrawString(m_objFamilyRecord.m_intMemberCount2_int.ToString(), m_fotContentFont, m_slbBrush, drawText, objStringFormat);
            }
            // The address row is 50 units tall (y=220 to 270), twice the normal step, so its
            // labels sit at posY + 17 to appear centered.
            posY = posY + 25;
            e.Graphics.DrawLine(m_GridPen, 80, posY, 742, posY);

            drawText.X = 100;
            drawText.Y = posY + 17;
            drawText.Width = 100;
            e.Graphics.DrawString("家庭住址", m_fotSubTitleFont, m_slbBrush, drawText, objStringFormat);

            drawText.X = 215;
            drawText.Width = 230;
            // The address gets a 230×50 box with LineAlignment set to Center, so one or two
            // wrapped lines sit mid-row. It is set back to Near right after because the same
            // StringFormat is reused for every later string.
            drawText.Height = 50;
            drawText.Y = posY + 2;

            objStringFormat.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString(m_objFamilyRecord.m_strHomeAddress_vchr, m_fotContentFont, m_slbBrush, drawText, objStringFormat);
            objStringFormat.LineAlignment = StringAlignment.Near;

            drawText.Height = 25;
            drawText.Y = posY + 17;
            drawText.Width = 150;

            drawText.X = 450;
            e.Graphics.DrawString("联系电话", m_fotSubTitleFont, m_slbBrush, drawText, objStringFormat);

            // The phone cell holds two stacked sub-rows, home at y=225 and mobile at y=250, each
            // label followed by its number at x=590.
            drawText.X = 545;
            drawText.Y = posY + 5;
            e.Graphics.DrawString("家庭", m_fotSubTitleFont, m_slbBrush, drawText, objStringFormat);

            drawText.X = 590;
            e.Graphics.DrawString(m_objFamilyRecord.m_strFixPhone_vchr, m_fotContentFont, m_slbBrush, drawText, objStringFormat);

            drawText.X = 545;
            drawText.Y = posY + 30;
            e.Graphics.DrawString("手机", m_fotSubTitleFont, m_slbBrush, drawText, objStringFormat);
            drawText.X = 590;
            e.Graphics.DrawString(m_objFamilyRecord.m_strMobilePhone_vchr, m_fotContentFont, m_slbBrush, drawText, objStringFormat);

            posY = posY + 50;
            e.Graphics.DrawLine(m_GridPen, 80, posY, 742, posY);

            drawText.X = 80;
            drawText.Y = posY + 5;
            drawText.Width = 160;
            e.Graphics.DrawString("管辖街道及居委", m_fotSubTitleFont, m_slbBrush, drawText, objStringFormat);

            drawText.X = 215;
            drawText.Width = 300;
            // Builds the jurisdiction text from the trimmed community name and the street field,
            // with fixed street and committee suffixes after each.
            e.Graphics.DrawString(m_strCSName + "街道" + m_strBelongCS + "居委会", m_fotContentFont, m_slbBrush, drawText, objStringFormat);

            drawText.Width = 150;
            drawText.X = 460;
            e.Graphics.DrawString("E-mail", m_fotSubTitleFont, m_slbBrush, drawText, objStringFormat);

            drawText.Width = 300;
            drawText.X = 545;
            e.Graphics.DrawString(m_objFamilyRecord.m_strEMAIL_VCHR, m_fotContentFont, m_slbBrush, drawText, objStringFormat);

            posY = posY + 25;
            e.Graphics.DrawLine(m_GridPen, 80, posY, 742, posY);

            drawText.X = 100;
            drawText.Y = posY + 5;
            drawText.Width = 150;
            e.Graphics.DrawString("建档医生", m_fotSubTitleFont, m_slbBrush, drawText, objStringFormat);

            drawText.X = 280;
            e.Graphics.DrawString(m_objFamilyRecord.m_strCreateDoctorName, m_fotContentFont, m_slbBrush, drawText, objStringFormat);

            drawText.X = 450;
            e.Graphics.DrawString("建档日期", m_fotSubTitleFont, m_slbBrush, drawText, objStringFormat);

            // DateTime.MaxValue is treated as no date and leaves the cell empty. Other dates print
            // as year, month and day with Chinese unit characters.
            if (m_objFamilyRecord.m_datCreateDate_dat != DateTime.MaxValue)
            {
                drawText.X = 545;
                e.Graphics.DrawString(m_objFamilyRecord.m_datCreateDate_dat.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, drawText, objStringFormat);
            }

            posY = posY + 25;
            e.Graphics.DrawLine(m_GridPen, 80, posY, 742, posY);

            // The institution row starts at y=320. With posY + 15 its text sits at y=335, inside
            // the 50-unit last row that ends at the frame bottom, y=370.
            drawText.X = 100;
            drawText.Y = posY + 15;
            drawText.Width = 150;

            e.Graphics.DrawString("建档机构", m_fotSubTitleFont, m_slbBrush, drawText, objStringFormat);

            drawText.X = 215;
            drawText.Width = 350;
            e.Graphics.DrawString(m_strUnit, m_fotContentFont, m_slbBrush, drawText, objStringFormat);

            drawText.X = 520;
            drawText.Width = 260;
            e.Graphics.DrawString("社区卫生服务中心（站）", m_fotSubTitleFont, m_slbBrush, drawText, objStringFormat);

            //资料目录
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle((int)enmRectangleInfo.LeftX, posY + 75, 747, 550));

            // The directory frame just drawn spans y=395 to 945 at full page width (40 to 787),
            // and its heading sits at y=400.
            drawText.X = 260;
            drawText.Width = 360;
            drawText.Y = posY + 80;
            e.Graphics.DrawString("资         料         目         录", m_fotSubTitleFont, m_slbBrush, drawText, objStringFormat);


            // posY = 420 is the directory's header row. Column lines at x=80, 440, 555 and 670 run
            // 525 units down to y=945, the frame bottom.
            posY = posY + 100;

            drawText.X = 40;
            drawText.Y = posY + 6;
            drawText.Width = 100;
            e.Graphics.DrawLine(m_GridPen, 40, posY, 787, posY);
            e.Graphics.DrawString("编号", m_fotSubTitleFont, m_slbBrush, drawText, objStringFormat);

            e.Graphics.DrawLine(m_GridPen, 80, posY, 80, posY + 25 + 500);
            drawText.X = 180;
            drawText.Width = 160;
            e.Graphics.DrawString("资   料   名   称", m_fotSubTitleFont, m_slbBrush, drawText, objStringFormat);

            e.Graphics.DrawLine(m_GridPen, 440, posY, 440, posY + 25 + 500);
            drawText.X = 460;
            drawText.Width = 140;
            e.Graphics.DrawString("建档时间", m_fotSubTitleFont, m_slbBrush, drawText, objStringFormat);

            e.Graphics.DrawLine(m_GridPen, 555, posY, 555, posY + 25 + 500);
            drawText.X = 575;
            drawText.Width = 140;
            e.Graphics.DrawString("撤档时间", m_fotSubTitleFont, m_slbBrush, drawText, objStringFormat);

            e.Graphics.DrawLine(m_GridPen, 670, posY, 670, posY + 25 + 500);
            drawText.X = 710;
            e.Graphics.DrawString("备注", m_fotSubTitleFont, m_slbBrush, drawText, objStringFormat);

            // Twenty lines at y=445 through 920 close the header row and 19 data rows. The 20th
            // data row, 920 to 945, is closed by the frame's bottom edge, and posY ends at 920.
            for (int i = 0; i < 20; i++)
            {
                posY = posY + 25;
                e.Graphics.DrawLine(m_GridPen, 40, posY, 787, posY);
            }

            // Steps back 475 units (19 rows) from 920 to 445, the first data row, whose text is
            // written at y=450.
            posY = posY - 475;
            drawText.Y = posY + 5;
            drawText.X = 50;
            e.Graphics.DrawString("01", m_fotContentFont, m_slbBrush, drawText, objStringFormat);
            drawText.X = 140;
            drawText.Width = 300;
            e.Graphics.DrawString("附带家庭成员目录及关系图", m_fotContentFont, m_slbBrush, drawText, objStringFormat);

            drawText.X = 445;
            drawText.Width = 140;
            // The first directory entry reuses the record's creation date and is skipped when that
            // date is DateTime.MaxValue, as in the grid above.
            if (m_objFamilyRecord.m_datCreateDate_dat != DateTime.MaxValue)
                e.Graphics.DrawString(m_objFamilyRecord.m_datCreateDate_dat.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, drawText, objStringFormat);

        }


        /// <summary>
        /// 封面右上角的信息
        /// </summary>
        public enum enmRectangleInfo
        {
            /// <summary>
            /// These are page coordinates; Width equals RightX − LeftX (787 − 40 = 747). This file
            /// reads only TopY, LeftX and RightX.
            /// </summary>
            TopY = 30,                          //矩形的上端Y坐标
            BottomY = 1090,                     //矩形的下端Y坐标
            LeftX = 40,                         //矩形的左端X坐标
            RightX = 787,                        //矩形的右端X坐标
            RowStep = 25,                       //每行高度
            Width = 747,                        //打印矩形区域宽度
            Height = 1010,                      //打印矩形区域高度
        }
        /// <summary>
        /// 打印内容类型
        /// </summary>
        #region
        /// <summary>
        /// 打印内容新
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            /// <summary>
            /// Source of the wrapped content lines, created with a 10.5-point SimSun font. Its
            /// m_BlnHaveNextLine and m_mthPrintLine calls drive m_mthPrintNextLine.
            /// </summary>
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintLineTool;
            private string m_strTitle;
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            /// <summary>
            /// The title is drawn on the first call only; this flag stays cleared until m_mthReset
            /// sets it again.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// A value of 1 puts the content on the line below the title. Any other value from the
            /// setter keeps the content on the title's line.
            /// </summary>
            private int m_intContentAtNextLine = 1;

            public clsPrintContent()
            {
                m_objPrintLineTool = new jalmeDor.Base.Control.clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("SimSun", 10.5F));
            }
            /// <summary>
            /// 打印下一行
            /// </summary>
            /// <param name="p_intPosY"></param>
            /// <param name="p_objGrp"></param>
            /// <param name="p_fntNormalText"></param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                // Example with the flag at 1, two content lines and p_intPosY = 100. The first
                // call draws the title at 100, moves to 125, prints line one there and returns 150
                // with more lines pending. The second call prints line two at 150 and returns 175
                // with m_blnHaveMoreLine false.
                if (m_blnIsFirstPrint)//判断是否第一次打印
                {
                    Font titleFont = new Font("SimSun", 10.5F, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, titleFont, System.Drawing.Brushes.Black, m_intTitlePosX, p_intPosY); //首次打印标题
                    m_blnIsFirstPrint = false;
                    if (m_intContentAtNextLine == 1)
                        p_intPosY += 25;            //如果是不打印换行，第一次打印，那么就把内容与标题写在一行，不用移下一行
                    // Empty content still takes a 25-unit row, so the next item does not start
                    // directly under the title.
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY += 25;            //如果是空值，也就是显示为空，也需要打印一行
                }
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, (int)m_intContentPosX, p_intPosY, p_objGrp); //打印内容
                    p_intPosY = p_intPosY + 25;
                }
                // m_blnHaveMoreLine is inherited from clsPrintInfoBase and tells whether another
                // call would print more content.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }
            /// <summary>
            /// 重置
            /// </summary>
            public override void m_mthReset()
            {
                // Must run before the same content is printed again; it brings back the title and
                // restarts the line source.
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                m_objPrintLineTool.m_mthRestartPrint();
            }
            /// <summary>
            /// 使用对象
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    // Expects an object[] of at least six items: [0] content text, [1] title, [2]
                    // title X, [3] content X, [4] content width, [5] line flag. Items 2–5 go
                    // through int.Parse, so non-numeric text throws FormatException, and a shorter
                    // array throws IndexOutOfRangeException. A null value leaves the earlier
                    // settings in place.
                    if (value != null)
                    {
                        object[] paraObject = (object[])value;
                        m_strTitle = paraObject[1].ToString();
                        m_intTitlePosX = int.Parse(paraObject[2].ToString());
                        m_intContentPosX = int.Parse(paraObject[3].ToString());
                        m_intContentWidth = int.Parse(paraObject[4].ToString());
                        m_intContentAtNextLine = int.Parse(paraObject[5].ToString());
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(paraObject[0].ToString(), "");
                    }
                }
            }
        }
        #endregion
    }
}
