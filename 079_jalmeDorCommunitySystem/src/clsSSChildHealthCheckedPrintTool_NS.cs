/*
 * Prints one page of a child health check form for ages 3 to 6 using System.Drawing. The page has
 * a centred title, the child's name and ID, and a ruled grid with one label column and four age
 * columns. Callers run m_mthInitPrintTool to create the fonts, pen and brush, pass the records to
 * m_mthSetPrintInfo, and route each PrintPage event to m_mthPrintPage, which calls
 * m_mthPrintPageSub. That method picks one of four near-identical blocks by the record's age text,
 * draws every column's labels and fills only that age's column. The nested clsPrintContent prints
 * a titled text block line by line.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.CommunitySystemVO;
using System.Windows.Forms;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// Implements infPrintTool. The drawing objects are fields shared by m_mthInitPrintTool,
    /// m_mthPrintPageSub and m_mthDisposePrintTools, so an instance must be initialised before its
    /// first page is drawn and initialised again after disposal before it prints anything more.
    /// </summary>
    public class clsSSChildHealthCheckedPrintTool_NS : infPrintTool
    {

        /// <summary>
        /// Bold 15-point SimSun for the centred form title. It is created in m_mthInitPrintTool and
        /// is null until then, so the measure and draw calls at the top of the page need that call
        /// first.
        /// </summary>
        private Font m_fotTitleFont;
        /// <summary>
        /// Bold 12-point font for the name line and the ID line printed above the grid.
        /// </summary>
        private Font m_fotSubTitleFont;
        /// <summary>
        /// 10.5-point regular font for the grid labels, values and tick marks. The multi-line
        /// option lists use a smaller local bodyFont created inside each age block instead.
        /// </summary>
        private Font m_fotContentFont;
        /// <summary>
        /// One-unit black pen used for the outer frame and for every horizontal and vertical grid
        /// segment.
        /// </summary>
        private Pen m_GridPen;
        /// <summary>
        /// Black brush shared by every DrawString call on the page.
        /// </summary>
        private SolidBrush m_slbBrush;

        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;//所有左边部分信息
        /// <summary>
        /// Supplies the name and ID above the grid. Only the four-argument m_mthSetPrintInfo
        /// assigns it, and m_mthPrintPageSub reads it with no null check, so that overload must run
        /// before a page is drawn.
        /// </summary>
        private clsInhabitantBaseInfo_VO m_objInhabitantBase;//个人基本信息
        /// <summary>
        /// The one record being printed. Its m_strCheckage_vchr text decides which of the four age
        /// columns gets values, and every value drawn on the page is read from it.
        /// </summary>
        private clsChildHealthChecked_VO m_objChildHealthCheckVo;//当前儿童健康检查记录内容
        private long m_lngPrintSet = 0L;

        #region infPrintTool 成员
        /// <summary>
        /// Creates the three fonts, the pen and the brush used by every draw call; the argument is
        /// not read. Run it before the first page, because m_mthPrintPageSub uses these fields
        /// directly, and run it again after m_mthDisposePrintTools before printing more.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // Font family names are passed to the Font constructor as text. The title is the
            // largest of the three fonts, the subtitle next and the content smallest.
            m_fotTitleFont = new Font("SimSun", 15f, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12f, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);
            m_GridPen = new Pen(Color.Black, 1f);
            m_slbBrush = new SolidBrush(Color.Black);
        }

        /// <summary>
        /// Interface overload: stores the resident record and casts the content object to
        /// clsChildHealthChecked_VO, which throws InvalidCastException for a non-null object of
        /// another type. It leaves m_objInhabitantBase as it was, so the name and ID line still
        /// depends on the other overload.
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient,
                                                                                        object p_objCurrentRecordContent)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            // A null content object passes the cast and leaves the record null, which
            // m_mthInitPrintContent reports with a message box.
            m_objChildHealthCheckVo = (clsChildHealthChecked_VO)p_objCurrentRecordContent;
        }

        /// <summary>
        /// Sets everything the page needs in one call, including the base info that supplies the
        /// name and ID. p_lngPrintPara is kept in m_lngPrintSet.
        /// </summary>
        public void m_mthSetPrintInfo(
            clsInhabitantRecord_VO p_objCurrentPatient,
            clsInhabitantBaseInfo_VO p_objInhabitantBase,
            clsChildHealthChecked_VO p_objChildHealthCheckVo,
            long p_lngPrintPara)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objInhabitantBase = p_objInhabitantBase;
            m_objChildHealthCheckVo = p_objChildHealthCheckVo;
            m_lngPrintSet = p_lngPrintPara;
        }
        /// <summary>
        /// Empty: the printed content arrives only through m_mthSetPrintInfo.
        /// </summary>
        public void m_mthSetPrintContent(object p_objContent)
        {
        }

        /// <summary>
        /// Only warns, through a modal message box, when no record has been set. It returns
        /// normally in both cases and does not stop the caller from going on to print.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            if (m_objChildHealthCheckVo == null)
            {
                MessageBox.Show("儿童健康检查记录表尚未初始化。", "提示", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Returns null; this tool hands no print information back to its caller.
        /// </summary>
        public object m_objGetPrintInfo()
        {
            return null;
        }

        /// <summary>
        /// Disposes the five objects made by m_mthInitPrintTool. Called before initialisation, it
        /// throws NullReferenceException on the first field. The fields keep their disposed
        /// references afterwards, so m_mthInitPrintTool must run again before another page.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            this.m_fotTitleFont.Dispose();
            this.m_fotSubTitleFont.Dispose();
            this.m_fotContentFont.Dispose();
            this.m_GridPen.Dispose();
            this.m_slbBrush.Dispose();
        }

        #region 打印 方法

        /// <summary>
        /// No per-job setup is done here; all state the page needs is already in the fields.
        /// </summary>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
        }

        /// <summary>
        /// Expects a PrintPageEventArgs, and any other argument type throws InvalidCastException.
        /// HasMorePages is never set on it, so it keeps its default of false and each print job
        /// produces this single page.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// No per-job cleanup; the drawing objects are released only in m_mthDisposePrintTools.
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
        }

        #endregion

        /// <summary>
        /// 健康档案页面的打印格式
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            //开始为空向页面下方打印
            int intPosY = 30;
            // Measures the title in the title font so the next step can centre it over the grid.
            SizeF s = e.Graphics.MeasureString("3―6岁以内儿童健康检查记录表", m_fotTitleFont);
            //打印标题
            int x = (((int)(373f - s.Width / 2f)));
            // x is 373 minus half the title width; adding LeftX 40 puts the title's centre at 413,
            // the middle of the 747-wide grid. For example, a 300-wide title gives x = 223 and
            // starts at 263. The int cast truncates any fraction.
            e.Graphics.DrawString("3―6岁以内儿童健康检查记录表", m_fotTitleFont, m_slbBrush, 40 + x, intPosY);
            // Leaves 50 units under the title, so the name and ID line is drawn at Y 80.
            intPosY += 50;
            //打印姓名

            e.Graphics.DrawString("姓名：" + m_objInhabitantBase.m_strInhabitantName, m_fotSubTitleFont, m_slbBrush, 60, intPosY);
            //打印编号
            s = e.Graphics.MeasureString("编号：" + m_objInhabitantBase.m_strInhabitantID, m_fotSubTitleFont);
            // Right-aligns the ID so its end stops 20 units left of RightX 787. For example, an ID
            // text 150 wide starts at 787 - 150 - 20 = 617.
            e.Graphics.DrawString("编号：" + m_objInhabitantBase.m_strInhabitantID, m_fotSubTitleFont, m_slbBrush, 787 - s.Width - 20f, intPosY);
            // The grid starts at Y 100 (30 + 50 + 20). The fixed page coordinates used further
            // down, such as 493, 515, 545 and 675, line up only with rows that begin from this
            // start.
            intPosY += 20;

            //第二部分 
            int recHeight = 746;
            // Outer frame from (40, 100), 747 wide and 746 tall, so its bottom edge is at 846, two
            // units below the signature row that ends at 844. The rows below draw only inner
            // lines.
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle((int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.Width, recHeight));
            RectangleF address;
            address = new RectangleF();
            address.X = (float)enmRectangleInfo.LeftX;
            address.Y = (float)intPosY;
            address.Width = 250;
            // address is one reusable layout rectangle: every DrawString below centres its text
            // inside it, so X, Y, Width and Height together decide where text lands. Height starts
            // at one row (25) and several rows below change it and leave it changed.
            address.Height = (int)(enmRectangleInfo.RowStep);

            // Centred in both directions, text lands on the middle of address. Many Y values below
            // are shifted up or down so that this middle falls inside the intended row.
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;

            format.LineAlignment = StringAlignment.Center;

            #region 表格
            string str = null;

            // One variable per age column. Only the one that matches the record's age is assigned,
            // and it refers to the same object as m_objChildHealthCheckVo.
            clsChildHealthChecked_VO objValue3 = null;
            clsChildHealthChecked_VO objValue4 = null;
            clsChildHealthChecked_VO objValue5 = null;
            clsChildHealthChecked_VO objValue6 = null;

            //根据年龄显示相应的 信息
            if (m_objChildHealthCheckVo.m_strCheckage_vchr == "3岁")
            {
                // Age '3岁' fills the first value column, X 290 to 410. The four blocks compare the
                // same text with different literals, so at most one runs; for any other age, or a
                // null age, only the title, the name line and the frame are printed.
                objValue3 = m_objChildHealthCheckVo;

                // With Width 250, X -60 centres the header label at 65, near the left edge of the
                // 40 to 290 label column.
                address.X = -60;
                e.Graphics.DrawString("项目", m_fotContentFont, m_slbBrush, address, format);

                // Column borders sit at 290, 410, 530 and 650. Each row draws its own short
                // vertical segments, one RowStep tall here, rather than lines the full height of
                // the table.
                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                // Each age cell is 120 wide, so the first three headers centre at 350, 470 and
                // 590. The last header uses Width 100 and centres at 700.
                address.X = 290; address.Width = 120;
                // Header text is centred at Y 112.5, the middle of the 100 to 125 header row.
                e.Graphics.DrawString("3岁", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("4岁", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("5岁", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 100;
                e.Graphics.DrawString("6岁", m_fotContentFont, m_slbBrush, address, format);

                address.X = 750; address.Width = 37;

                // The header row is done; the cursor moves to 125 for the visit-date row.
                intPosY += ((int)enmRectangleInfo.RowStep);

                // Every row opens with a horizontal line at its top, here the full width from
                // LeftX 40 to RightX 787.
                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY;
                address.Width = 250;
                //日期
                address.X = -50;
                // X -50 centres the visit-date label at 75 and Y 125 centres it at 137.5.
                e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, address, format);
                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                // The visit date is a string and prints exactly as stored, centred in the 3-year
                // cell at X 350.
                e.Graphics.DrawString(objValue3.m_strCheckedDate_dat, m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                // The other age columns get empty strings, which put no marks on the page.
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);


                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                // Width 130 from X 650 reaches 780, close to RightX 787, so the last column's text
                // centres at 715.
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                // The cursor moves to 150 for the weight row.
                intPosY += ((int)enmRectangleInfo.RowStep);
                ;
                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY;
                address.Width = 250;
                //体重
                address.X = -40;
                // X -40 with Width 250 centres the weight label at 85; Y 150 with Height 25
                // centres it at 162.5.
                e.Graphics.DrawString("体重（kg）", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                // The template is a blank underline followed by the grading words 上, 中 and 下. The
                // value and tick below are drawn over it at fixed offsets from the cell's left
                // edge.
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, address, format);
                // A weight of 0 counts as not recorded: neither the number nor any grading tick is
                // drawn.
                if (objValue3.m_dblAvoirdupois_int != 0)
                {
                    // X 260 with Width 120 centres the number at 320, over the underline that sits
                    // left of the grading words in the 290 to 410 cell.
                    address.X = 260;
                    e.Graphics.DrawString(objValue3.m_dblAvoirdupois_int.ToString(), m_fotContentFont, m_slbBrush, address, format);
                    // Ticks centre at 350, 370 and 390 (X 290, 310 and 330 plus half of 120) for
                    // 上, 中 and 下. Any other grading text draws no tick, and one text can match at
                    // most one of the three checks.
                    if (objValue3.m_strAvoirdupoisGraded == "上")
                    {
                        address.X = 290;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                    }
                    if (objValue3.m_strAvoirdupoisGraded == "中")
                    {
                        address.X = 310;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                    }
                    if (objValue3.m_strAvoirdupoisGraded == "下")
                    {
                        address.X = 330;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                }


                // Template only: a 3-year record leaves the 4, 5 and 6-year weight cells with just
                // the blank template.
                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;


                // The cursor moves to 175 for the height row.
                intPosY += ((int)enmRectangleInfo.RowStep);
                ;

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY;
                address.Width = 250;
                //身长
                address.X = -40;
                // Same label offset as weight: centre X 85, Y 187.5.
                e.Graphics.DrawString("身长（cm）", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, address, format);
                // Height follows the weight rule: 0 means not recorded; otherwise the number
                // centres at 320 and the grading tick at 350, 370 or 390.
                if (objValue3.m_intStature_int != 0)
                {
                    address.X = 260;
                    e.Graphics.DrawString(objValue3.m_intStature_int.ToString(), m_fotContentFont, m_slbBrush, address, format);
                    if (objValue3.m_strStatureGraded == "上")
                    {
                        address.X = 290;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                    }
                    if (objValue3.m_strStatureGraded == "中")
                    {
                        address.X = 310;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                    }
                    if (objValue3.m_strStatureGraded == "下")
                    {
                        address.X = 330;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                }

                // The other three columns again get only the blank template.
                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, address, format);
                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);

                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;


                // The cursor moves to 200. The growth-evaluation row below is three rows tall
                // (RowStep + 50 = 75).
                intPosY += (int)enmRectangleInfo.RowStep;

                //新增行 体格发育评价

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                // From here address.Height is 100, and it stays 100 through the examination rows
                // until the haemoglobin row sets 50. With Y 190, text centres at 240, inside the
                // 200 to 275 row.
                address.Y = intPosY - 10;
                address.Height = (int)enmRectangleInfo.RowStep + 75;
                address.Width = 250;
                address.X = -30;
                // X -30 centres the growth label at 95.
                e.Graphics.DrawString("体格发育评价", m_fotContentFont, m_slbBrush, address, format);

                // The vertical borders here are 75 tall to match the taller row.
                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep + 50);
                // A 9-point font fits the five growth options on three lines in the 120-wide cell.
                // This Font is local to the block, and the same variable later receives an 8-point
                // font.
                Font bodyFont = new Font("宋体", 9f);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("1、正常 2、低体重\n3、消瘦 4、发育迟\n缓 5、超重", bodyFont, m_slbBrush, address, format);

                // The growth tick depends on a recorded height rather than on the growth code, so
                // a growth code stored with a height of 0 prints no tick.
                if (objValue3.m_intStature_int != 0)
                {
                    // Code 2 centres the tick at 370; codes 1, 3, 4 and 5 all centre it at 350.
                    // Any other code draws nothing.
                    switch (objValue3.m_intBuildgrowthgraded_int)
                    {
                        case 1:
                            address.X = 290;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                            break;
                        case 2:
                            address.X = 310;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                            break;
                        case 3:
                            address.X = 290;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                            break;
                        case 4:
                            address.X = 290;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                            break;
                        case 5:
                            address.X = 290;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                            break;
                        default:
                            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                            break;
                    }

                    // After the growth tick, this block ticks the height grading again inside the
                    // growth row, at 350, 370 or 390, by the same rule as the height row.
                    if (objValue3.m_strStatureGraded == "上")
                    {
                        address.X = 290;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                    }
                    if (objValue3.m_strStatureGraded == "中")
                    {
                        address.X = 310;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                    }
                    if (objValue3.m_strStatureGraded == "下")
                    {
                        address.X = 330;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                }

                // The other three columns show only the growth option list.
                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep + 50);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("1、正常 2、低体重\n3、消瘦 4、发育迟\n缓 5、超重", bodyFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep + 50);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("1、正常 2、低体重\n3、消瘦 4、发育迟\n缓 5、超重", bodyFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep + 50);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("1、正常 2、低体重\n3、消瘦 4、发育迟\n缓 5、超重", bodyFont, m_slbBrush, address, format);

                address.X = 780; address.Width = 7;

                // The cursor moves to 275. This Y tops the physical-examination block and also
                // closes the growth row.
                intPosY += (int)enmRectangleInfo.RowStep + 50;


                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                // The four characters of the vertical block label stack in the 40 to 70 strip. X 5
                // with Width 100 centres them at 55, and with Height 100 their centres fall at
                // 330, 350, 370 and 390.
                address.X = 5;
                address.Y = intPosY + 5;
                address.Width = 100;
                e.Graphics.DrawString("体", m_fotContentFont, m_slbBrush, address, format);
                address.Y = intPosY + 25;
                e.Graphics.DrawString("格", m_fotContentFont, m_slbBrush, address, format);
                address.Y = intPosY + 45;
                e.Graphics.DrawString("检", m_fotContentFont, m_slbBrush, address, format);
                address.Y = intPosY + 65;
                e.Graphics.DrawString("查", m_fotContentFont, m_slbBrush, address, format);

                // Border of that strip, from 275 down 151 units to 426. It spans the five
                // examination text rows and the haemoglobin row.
                e.Graphics.DrawLine(m_GridPen, 70, intPosY, 70, intPosY + (int)enmRectangleInfo.RowStep + 126);

                str = string.Empty;
                // Steps back one row to 250 because each examination label is drawn at Y - 10
                // inside the 100-tall rectangle: 240 + 50 centres the eye text at 290, inside the
                // 275 to 300 row. Each row's short segments start at this Y, so they enclose the
                // text of the row above.
                intPosY -= ((int)enmRectangleInfo.RowStep);
                //眼
                address.X = 70;
                address.Y = intPosY - 10;
                // Examination labels sit in the 70 to 290 column, centred at 180.
                address.Width = 220;
                e.Graphics.DrawString("眼  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, address, format);

                address.X = 290; address.Width = 120;

                // Eye code 0 leaves the cell blank and code 1 prints '1'. Any other code, such as
                // 3, prints '2' followed by the free-text eye finding.
                if (objValue3.m_intEyes_int != 0)
                {
                    if (objValue3.m_intEyes_int == 1)
                    {
                        str = "1";
                    }
                    else
                    {
                        str = "2   " + objValue3.m_strEyes_vchr;

                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str, m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                str = string.Empty;
                // The cursor moves to 275 for the ears. The ear label centres at 315, in the 300
                // to 325 row.
                intPosY += (int)enmRectangleInfo.RowStep;
                //耳
                e.Graphics.DrawLine(m_GridPen, 70, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = 70;
                address.Y = intPosY - 10;
                address.Width = 220;
                e.Graphics.DrawString("耳  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, address, format);
                // These segments, from 275 to 300, include the 290 border around the eye text row,
                // since the eye block above drew none at 290.
                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;

                // Same rule as the eyes: 0 is blank, 1 prints '1', and any other code prints '2'
                // followed by the ear finding.
                if (objValue3.m_intEars_int != 0)
                {
                    if (objValue3.m_intEars_int == 1)
                    {
                        str = "1";
                    }
                    else
                    {
                        str = "2  " + objValue3.m_strEARS_vchr;
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str, m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                // The cursor moves to 300. The tooth-count text centres at 340, in the 325 to 350
                // row.
                intPosY += (int)enmRectangleInfo.RowStep;
                //出牙数
                e.Graphics.DrawLine(m_GridPen, 70, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = 70;
                address.Y = intPosY - 10;
                address.Width = 220;
                e.Graphics.DrawString("出牙数（颗）           ", m_fotContentFont, m_slbBrush, address, format);
                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                // A count of 0 prints nothing, so a zero count and a missing entry look the same
                // on paper.
                if (objValue3.m_intToothCount_int != 0)
                {
                    e.Graphics.DrawString(objValue3.m_intToothCount_int.ToString(), m_fotContentFont, m_slbBrush, address, format);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                }
                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                str = string.Empty;
                // The cursor moves to 325. The heart-lung text centres at 365, in the 350 to 375
                // row.
                intPosY += (int)enmRectangleInfo.RowStep;
                //心脏
                e.Graphics.DrawLine(m_GridPen, 70, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = 70;
                address.Y = intPosY - 10;
                address.Width = 220;
                e.Graphics.DrawString("心肺  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                // Unlike eyes and ears, this check tests 2 first: 0 prints nothing, 2 prints '2'
                // plus the heart finding, and any other non-zero code, such as 3, prints '1'.
                if (objValue3.m_intHeartlung_int != 0)
                {
                    if (objValue3.m_intHeartlung_int == 2)
                    {
                        str = "2   " + objValue3.m_strHeart_vchr;
                    }
                    else
                    {
                        str = "1";
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str, m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                // The cursor moves to 350. The abdomen text centres at 390, in the 375 to 400 row.
                intPosY += (int)enmRectangleInfo.RowStep;
                //腹部
                e.Graphics.DrawLine(m_GridPen, 70, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = 70;
                address.Y = intPosY - 10;
                address.Width = 220;
                e.Graphics.DrawString("腹部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                // Same order as heart-lung: 2 prints '2' plus the abdomen finding, other non-zero
                // codes print '1', and 0 prints nothing.
                if (objValue3.m_intSinkfattiness_int != 0)
                {
                    if (objValue3.m_intSinkfattiness_int == 2)
                    {
                        str = "2   " + objValue3.m_strSinkFattiness_vchr;
                    }
                    else
                    {
                        str = "1";
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str, m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                // The cursor moves to 375. Because each examination text sits one row below its
                // own lines, this step draws only lines: the top at 375 and the segments down to
                // 400 around the abdomen text.
                intPosY += (int)enmRectangleInfo.RowStep;
                //合计线
                e.Graphics.DrawLine(m_GridPen, 70, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);

                //血红蛋白值(g/L)
                intPosY += (int)enmRectangleInfo.RowStep;
                // The cursor is at 400 for the haemoglobin row, which closes the abdomen text row
                // at its top.
                e.Graphics.DrawLine(m_GridPen, 70, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = 70;
                address.Y = intPosY - 10;
                // Height 50 with Y 390 centres text at 415, in the 400 to 425 row. Height stays 50
                // for the next two rows.
                address.Height = (int)enmRectangleInfo.RowStep + 25;
                address.Width = 220;
                address.X = 20;
                // The label is drawn from X 20, which centres it at 130.
                e.Graphics.DrawString("血红蛋白值(g/L)", m_fotContentFont, m_slbBrush, address, format);


                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                // Dash runs are printed as fixed content in the 3-year and 5-year cells, and a
                // 3-year record prints no haemoglobin value.
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                
                #region 基本结束
                str = string.Empty;
                // The cursor moves to 425 for the illness row, which is 45 tall.
                intPosY += (int)enmRectangleInfo.RowStep;

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY;
                address.Height = (int)enmRectangleInfo.RowStep + 25;
                address.Width = 250;
                //两次随访患病情况
                address.X = -10;
                // Y 425 with Height 50 centres the two-line label at 450; X -10 centres it at 115.
                e.Graphics.DrawString("两次随访患病情况      \n     1  不患病   2  患病", m_fotContentFont, m_slbBrush, address, format);

                // Borders are RowStep + 20 = 45 tall here.
                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep + 20);

                address.X = 290; address.Width = 120;
                // The illness code prints as its number, so 1 or 2 shows as that digit; 0 leaves
                // the cell blank.
                if (objValue3.m_intIllness_int != 0)
                {
                    str = objValue3.m_intIllness_int.ToString();
                }
                else
                {
                    str = "";
                }

                e.Graphics.DrawString(str, m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep + 20);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep + 20);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep + 20);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                // The cursor moves to 470 for the 'other' row, also 45 tall.
                intPosY += (int)enmRectangleInfo.RowStep + 20;

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                // Y 460 with Height 50 centres text at 485, inside the 470 to 515 row.
                address.Y = intPosY -10;
                address.Height = (int)enmRectangleInfo.RowStep+25;
                address.Width = 250;
                //其他
                address.X = -60;
                e.Graphics.DrawString("其他", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep + 20);

                address.X = 290; address.Width = 120;
                // The free-text note prints as stored, and DrawString wraps it to the 120-unit
                // width of the cell.
                e.Graphics.DrawString(objValue3.m_strOther_vchr, m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep + 20);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep + 20);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep + 20);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                str = string.Empty;
                // The cursor moves to 515. The referral row is RowStep + 57 = 82 tall.
                intPosY += (int)enmRectangleInfo.RowStep + 20;

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY;
                // Height 100 from Y 515 centres the referral label at 565.
                address.Height = (int)enmRectangleInfo.RowStep + 75;
                address.Width = 250;
                //转诊
                address.X = -60;
                e.Graphics.DrawString("转诊", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep + 57);

                address.X = 290; address.Width = 120;
                // Three-line template: a choice box, a reason blank and an
                // institution-and-department blank.
                e.Graphics.DrawString("1 无 2 有   □\n原因：_______\n机构及科室：__________", m_fotContentFont, m_slbBrush, address, format);

                // 0 prints nothing. The code and texts use fixed page Y values that line up only
                // because this layout reaches the referral row at 515. Y 493 with Height 100
                // centres the code at 543, and X 334 with Width 120 centres it at 394, near the
                // box.
                if (objValue3.m_intReferrals_int != 0)
                {
                    if (objValue3.m_intReferrals_int == 1)
                    {
                        // Code 1 prints only the digit '1'.
                        str = "1";
                        address.X = 334;
                        address.Y = 493;
                        e.Graphics.DrawString(str, m_fotContentFont, m_slbBrush, address, format);
                    }
                    else
                    {
                        // Any non-zero code other than 1 prints '2' and then both free texts.
                        str = "2";
                        address.X = 334;
                        address.Y = 493;
                        e.Graphics.DrawString(str, m_fotContentFont, m_slbBrush, address, format);
                        address.X = 300;
                        // The leading newline makes a two-line string whose second line, the
                        // reason, falls below the rectangle's centre of 552; X 300 centres it at
                        // 360, toward the reason blank.
                        address.Y = 502;
                        //转诊原因
                        e.Graphics.DrawString("\n  " + objValue3.m_strReferralsreason_vchr, m_fotContentFont, m_slbBrush, address, format);
                        //机构及科室
                        address.X = 270;
                        // The institution text uses Y 535, 33 below the reason's Y, and X 270
                        // centres it at 330. Its leading newline again pushes it below the centre.
                        address.Y = 535;
                        e.Graphics.DrawString("\n   " + objValue3.m_strReferralsorganiz_vchr, m_fotContentFont, m_slbBrush, address, format);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                }

                // The remaining columns get the template at the fixed Y 515, because the code and
                // texts above may have moved address.Y.
                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep + 57);
                address.X = 410;
                address.Y = 515;
                address.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep + 57);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep + 57);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                str = string.Empty;
                // The cursor moves to 597 for the guidance row. It later advances 115, while the
                // borders drawn for this row are 122 tall.
                intPosY += (int)enmRectangleInfo.RowStep + 57;

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                // Y 582 with Height 150 centres the six-line list at 657.
                address.Y = intPosY - 15;
                address.Height = (int)enmRectangleInfo.RowStep + 125;
                address.Width = 250;
                //指导
                address.X = -60;
                e.Graphics.DrawString("指导", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep + 97);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("1  合理膳食  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", m_fotContentFont, m_slbBrush, address, format);
                // m_strGuide_chr is read as five flag characters, one per listed item, where '1'
                // means ticked; it needs at least five characters, or the indexing throws. Y 545
                // to 605, 15 apart, centre the ticks at 620 to 680, and X 255 centres them at 315.
                if (objValue3.m_strGuide_chr[0] == '1')
                {
                    address.X = 255;
                    address.Y = 545;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                }
                if (objValue3.m_strGuide_chr[1] == '1')
                {
                    address.X = 255;
                    address.Y = 545 + 15;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                }
                if (objValue3.m_strGuide_chr[2] == '1')
                {
                    address.X = 255;
                    address.Y = 545 + 30 ;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                }
                if (objValue3.m_strGuide_chr[3] == '1')
                {
                    // Items 4 and 5 use X 252, centring their ticks at 312.
                    address.X = 252;
                    address.Y = 545 + 45;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                }
                if (objValue3.m_strGuide_chr[4] == '1')
                {
                    address.X = 252;
                    address.Y = 545 + 60;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                }
                // The care note is drawn in whatever rectangle was set last: the last ticked
                // item's, or the list's own rectangle if nothing was ticked. Its three leading
                // newlines push it below that centre.
                e.Graphics.DrawString("\n\n\n" + objValue3.m_strCare_vchr, m_fotContentFont, m_slbBrush, address, format);//下次复查

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep + 97);

                // Y goes back to 582 for the other columns, because the ticks may have changed it.
                address.X = 410; address.Y = intPosY - 15; address.Width = 120;
                e.Graphics.DrawString("1  合理膳食  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep + 97);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("1  合理膳食  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep + 97);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("1  合理膳食  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                str = string.Empty;
                // The cursor moves to 712 for the traditional Chinese medicine management row.
                intPosY += (int)enmRectangleInfo.RowStep + 90;


                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                // Y 702 with Height 100 centres the label at 752, and X -25 centres it at 100.
                address.Y = intPosY - 10;
                address.Height = (int)enmRectangleInfo.RowStep + 75;
                address.Width = 250;
                //中医药健康管理
                address.X = -25;
                e.Graphics.DrawString("中医药健康管理", m_fotContentFont, m_slbBrush, address, format);

                // These borders are 120 tall, while the cursor advances 82 after this row.
                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep + 95);
                address.X = 290; address.Width = 120;
                // An 8-point font replaces the 9-point one so the longer item texts fit in each
                // cell.
                bodyFont = new Font("宋体", 8f);
                e.Graphics.DrawString(
                    "1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授摩腹捏脊方法 \n__________",
                    bodyFont,  m_slbBrush, address, format);//中医药健康管理
                // m_strZYJK_chr holds three flags, where '1' means ticked, and needs at least
                // three characters. X 240 centres ticks at 300, and Y 675, 685 and 705 centre them
                // at 725, 735 and 755.
                if (objValue3.m_strZYJK_chr[0] == '1')
                {
                    address.X = 240;
                    address.Y = 675;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                }
                if (objValue3.m_strZYJK_chr[1] == '1')
                {
                    address.X = 240;
                    address.Y = 685;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                }
                if (objValue3.m_strZYJK_chr[2] == '1')
                {
                    address.X = 240;
                    address.Y = 705;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                }
                // As in the guidance row, the care note follows the last rectangle set, here the
                // last tick's or the 290 cell's; four leading newlines push it lower.
                e.Graphics.DrawString("\n\n\n\n" + objValue3.m_strCare_vchr, m_fotContentFont,
                    m_slbBrush, address, format);//下次复查

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep + 95);
                // Y goes back to 702 for the remaining columns, whose third item text depends on
                // the age.
                address.X = 410; address.Y = intPosY - 10; address.Width = 120;
                e.Graphics.DrawString(
                    "1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授按迎得穴、足三里穴方法 \n__________",
                    bodyFont, m_slbBrush, address, format);//中医药健康管理

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep + 95);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString(
                    "1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授按迎得穴、足三里穴方法 \n__________",
                    bodyFont, m_slbBrush, address, format);//中医药健康管理

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep + 95);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString(
                    "1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授按四神聪穴方法 \n__________",
                    bodyFont, m_slbBrush, address, format);//中医药健康管理
                address.X = 780; address.Width = 7;

                str = string.Empty;
                // The cursor moves to 794 for the next-visit date row.
                intPosY += (int)enmRectangleInfo.RowStep + 57;

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                // Y 759 with the Height of 100 still in place centres text at 809, inside the 794
                // to 819 row.
                address.Y = intPosY - 35;
                address.Width = 250;
                //下次随访日期
                address.X = -30;
                e.Graphics.DrawString("下次随访日期", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                // The next visit date is formatted as year, month and day with the Chinese unit
                // characters, unlike the visit date above, which prints as stored.
                e.Graphics.DrawString(objValue3.m_dtmNextCheckeDate_dat.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                // The cursor moves to 819. The signature row ends at 844, two units above the
                // frame's bottom at 846.
                intPosY += (int)enmRectangleInfo.RowStep;
                ;
                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                // The same -35 offset centres this label at 834.
                address.Y = intPosY - 35;
                address.Width = 250;
                //下次随访医生签名
                address.X = -30;
                e.Graphics.DrawString("随访医生签名", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                // The doctor's signature text prints as stored.
                e.Graphics.DrawString(objValue3.m_strCheckDoctor_chr, m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                #endregion
             
            }

            //根据年龄显示相应的 信息
            if (m_objChildHealthCheckVo.m_strCheckage_vchr == "4岁")
            {
                // Age '4岁' fills the second value column, X 410 to 530. Rows, heights and offsets
                // match the 3-year block, so the cursor passes the same Y values, from 125 through
                // 819.
                objValue4 = m_objChildHealthCheckVo;

                address.X = -60;
                e.Graphics.DrawString("项目", m_fotContentFont, m_slbBrush, address, format);

                // Header segments and labels are the same in every age block.
                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("3岁", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("4岁", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("5岁", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 100;
                e.Graphics.DrawString("6岁", m_fotContentFont, m_slbBrush, address, format);

                address.X = 750; address.Width = 37;

                intPosY += ((int)enmRectangleInfo.RowStep);

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);

                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY;
                address.Width = 250;
                //日期
            
                address.X = -50;
                e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, address, format);
                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                // The stored visit-date string goes into the 4-year cell, centred at 470.
                e.Graphics.DrawString(objValue4.m_strCheckedDate_dat, m_fotContentFont, m_slbBrush, address, format);


                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                intPosY += ((int)enmRectangleInfo.RowStep);
                ;
                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY;
                address.Width = 250;
                //体重
                address.X = -40;
                e.Graphics.DrawString("体重（kg）", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                // The 3-year cell gets only the blank template in this block.
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, address, format);


                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, address, format);
                // 0 means no weight, so no number and no tick. Otherwise X 375 centres the number
                // at 435, on the underline of the 410 cell, and ticks centre at 470, 490 and 510:
                // each 120 right of the 3-year positions.
                if (objValue4.m_dblAvoirdupois_int != 0)
                {
                    address.X = 375;
                    e.Graphics.DrawString(objValue4.m_dblAvoirdupois_int.ToString(), m_fotContentFont, m_slbBrush, address, format);
                    if (objValue4.m_strAvoirdupoisGraded == "上")
                    {
                        address.X = 410;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                    }
                    if (objValue4.m_strAvoirdupoisGraded == "中")
                    {
                        address.X = 430;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                    }
                    if (objValue4.m_strAvoirdupoisGraded == "下")
                    {
                        address.X = 450;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                }
                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;


                intPosY += ((int)enmRectangleInfo.RowStep);
                ;

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY;
                address.Width = 250;
                //身长
                address.X = -40;
                e.Graphics.DrawString("身长（cm）", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, address, format);
                // Height uses the weight offsets in this column: number at 435, ticks at 470, 490
                // and 510 for 上, 中 and 下.
                if (objValue4.m_intStature_int != 0)
                {
                    address.X = 375;
                    e.Graphics.DrawString(objValue4.m_intStature_int.ToString(), m_fotContentFont, m_slbBrush, address, format);
                    if (objValue4.m_strStatureGraded == "上")
                    {
                        address.X = 410;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                    }
                    if (objValue4.m_strStatureGraded == "中")
                    {
                        address.X = 430;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                    }
                    if (objValue4.m_strStatureGraded == "下")
                    {
                        address.X = 450;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                }

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, address, format);
                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);

                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;


                intPosY += (int)enmRectangleInfo.RowStep;

                //新增行 体格发育评价

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                // Height is 100 again from here, so Y 190 centres text at 240 in the 200 to 275
                // row.
                address.Y = intPosY - 10;
                address.Height = (int)enmRectangleInfo.RowStep + 75;
                address.Width = 250;
                address.X = -30;
                e.Graphics.DrawString("体格发育评价", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep + 50);
                // This bodyFont is a separate local of the 4-year block; each age block declares
                // its own.
                Font bodyFont = new Font("宋体", 9f);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("1、正常 2、低体重\n3、消瘦 4、发育迟\n缓 5、超重", bodyFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep + 50);
                address.X = 410; address.Width = 120;
                // Gated on a recorded height: code 2 centres the tick at 490, codes 1 and 3 to 5
                // at 470. This block does not repeat the height-grading ticks in this row.
                if (objValue4.m_intStature_int != 0)
                {
                    switch (objValue4.m_intBuildgrowthgraded_int)
                    {
                        case 1:
                            address.X = 410;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                            break;
                        case 2:
                            address.X = 430;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                            break;
                        case 3:
                            address.X = 410;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                            break;
                        case 4:
                            address.X = 410;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                            break;
                        case 5:
                            address.X = 410;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                            break;
                        default:
                            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                            break;
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                }
                // The 4-year option list is drawn after the tick, back at the cell's own X 410.
                address.X = 410;
                e.Graphics.DrawString("1、正常 2、低体重\n3、消瘦 4、发育迟\n缓 5、超重", bodyFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep + 50);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("1、正常 2、低体重\n3、消瘦 4、发育迟\n缓 5、超重", bodyFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep + 50);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("1、正常 2、低体重\n3、消瘦 4、发育迟\n缓 5、超重", bodyFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                intPosY += (int)enmRectangleInfo.RowStep + 50;


                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = 5;
                address.Y = intPosY + 5;
                address.Width = 100;
                e.Graphics.DrawString("体", m_fotContentFont, m_slbBrush, address, format);
                address.Y = intPosY + 25;
                e.Graphics.DrawString("格", m_fotContentFont, m_slbBrush, address, format);
                address.Y = intPosY + 45;
                e.Graphics.DrawString("检", m_fotContentFont, m_slbBrush, address, format);
                address.Y = intPosY + 65;
                e.Graphics.DrawString("查", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 70, intPosY, 70, intPosY + (int)enmRectangleInfo.RowStep + 126);

                str = string.Empty;
                // Steps back to 250 so the eye label, drawn at Y 240 in the 100-tall rectangle,
                // centres at 290 in the 275 to 300 row.
                intPosY -= ((int)enmRectangleInfo.RowStep);
                //眼
                address.X = 70;
                address.Y = intPosY - 10;
                address.Width = 220;
                e.Graphics.DrawString("眼  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);

                address.X = 410; address.Width = 120;
                // Eye rule as in every block: 0 is blank, 1 prints '1', any other code prints '2'
                // plus the eye finding; here the text centres at 470.
                if (objValue4.m_intEyes_int != 0)
                {
                    if (objValue4.m_intEyes_int == 1)
                    {
                        str = "1";
                    }
                    else
                    {
                        str = "2   " + objValue4.m_strEyes_vchr;

                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str, m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                str = string.Empty;
                intPosY += (int)enmRectangleInfo.RowStep;
                //耳
                e.Graphics.DrawLine(m_GridPen, 70, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = 70;
                address.Y = intPosY - 10;
                address.Width = 220;
                e.Graphics.DrawString("耳  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, address, format);
                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;

                // The ear result goes in the 410 cell: 0 is blank, 1 prints '1', and any other
                // code prints '2' plus the ear finding.
                if (objValue4.m_intEars_int != 0)
                {
                    if (objValue4.m_intEars_int == 1)
                    {
                        str = "1";
                    }
                    else
                    {
                        str = "2  " + objValue4.m_strEARS_vchr;
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str, m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                intPosY += (int)enmRectangleInfo.RowStep;
                //出牙数
                e.Graphics.DrawLine(m_GridPen, 70, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = 70;
                address.Y = intPosY - 10;
                address.Width = 220;
                e.Graphics.DrawString("出牙数（颗）           ", m_fotContentFont, m_slbBrush, address, format);
                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                // Tooth count in the 4-year cell; 0 prints nothing.
                if (objValue4.m_intToothCount_int != 0)
                {
                    e.Graphics.DrawString(objValue4.m_intToothCount_int.ToString(), m_fotContentFont, m_slbBrush, address, format);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                }
                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                str = string.Empty;
                intPosY += (int)enmRectangleInfo.RowStep;
                //心脏
                e.Graphics.DrawLine(m_GridPen, 70, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = 70;
                address.Y = intPosY - 10;
                address.Width = 220;
                e.Graphics.DrawString("心肺  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                // Heart-lung: 2 prints '2' plus the finding, other non-zero codes print '1', and 0
                // prints nothing.
                if (objValue4.m_intHeartlung_int != 0)
                {
                    if (objValue4.m_intHeartlung_int == 2)
                    {
                        str = "2   " + objValue4.m_strHeart_vchr;
                    }
                    else
                    {
                        str = "1";
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str, m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                intPosY += (int)enmRectangleInfo.RowStep;
                //腹部
                e.Graphics.DrawLine(m_GridPen, 70, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = 70;
                address.Y = intPosY - 10;
                address.Width = 220;
                e.Graphics.DrawString("腹部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                // Abdomen in the 4-year cell, under the heart-lung rule.
                if (objValue4.m_intSinkfattiness_int != 0)
                {
                    if (objValue4.m_intSinkfattiness_int == 2)
                    {
                        str = "2   " + objValue4.m_strSinkFattiness_vchr;
                    }
                    else
                    {
                        str = "1";
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str, m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                // The cursor moves to 375: only lines here, enclosing the abdomen text that sits
                // one row below its own segments.
                intPosY += (int)enmRectangleInfo.RowStep;
                //合计线
                e.Graphics.DrawLine(m_GridPen, 70, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);

                //血红蛋白值(g/L)
                intPosY += (int)enmRectangleInfo.RowStep;
                e.Graphics.DrawLine(m_GridPen, 70, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = 70;
                address.Y = intPosY - 10;
                address.Height = (int)enmRectangleInfo.RowStep + 25;
                address.Width = 220;
                address.X = 20;
                e.Graphics.DrawString("血红蛋白值(g/L)", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                // The haemoglobin value prints only when non-zero, using its default ToString
                // text; the dash runs stay in the 3-year and 5-year cells.
                if (objValue4.m_dblHematin_int != 0)
                {
                    e.Graphics.DrawString(objValue4.m_dblHematin_int.ToString(), m_fotContentFont, m_slbBrush, address, format);
                }

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("——————", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                #region 基本结束
                str = string.Empty;
                intPosY += (int)enmRectangleInfo.RowStep;

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY;
                address.Height = (int)enmRectangleInfo.RowStep + 25;
                address.Width = 250;
                //两次随访患病情况
                address.X = -10;
                e.Graphics.DrawString("两次随访患病情况      \n     1  不患病   2  患病", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep + 20);

                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep + 20);
                address.X = 410; address.Width = 120;
                // Illness code printed as its digit in the 4-year cell; 0 leaves it blank.
                if (objValue4.m_intIllness_int != 0)
                {
                    str = objValue4.m_intIllness_int.ToString();
                }
                else
                {
                    str = "";
                }

                e.Graphics.DrawString(str, m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep + 20);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep + 20);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                intPosY += (int)enmRectangleInfo.RowStep + 20;

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY - 10;
                address.Height = (int)enmRectangleInfo.RowStep + 25;
                address.Width = 250;
                //其他
                address.X = -60;
                e.Graphics.DrawString("其他", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep + 20);

                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep + 20);
                address.X = 410; address.Width = 120;
                // The 'other' note for the 4-year column, printed as stored.
                e.Graphics.DrawString(objValue4.m_strOther_vchr, m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep + 20);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep + 20);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                str = string.Empty;
                intPosY += (int)enmRectangleInfo.RowStep + 20;

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY;
                address.Height = (int)enmRectangleInfo.RowStep + 75;
                address.Width = 250;
                //转诊
                address.X = -60;
                e.Graphics.DrawString("转诊", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep + 57);

                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：_______\n机构及科室：__________", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep + 57);
                // Y 515 is the referral row top this layout reaches, set here as a fixed number
                // rather than from intPosY.
                address.X = 410;
                address.Y = 515;
                address.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, address, format);

                // The code position is 121 right of the 3-year one: X 455 centres the digit at
                // 515, near this cell's box, and Y 493 centres it at 543. 0 prints nothing.
                if (objValue4.m_intReferrals_int != 0)
                {
                    if (objValue4.m_intReferrals_int == 1)
                    {
                        str = "1";
                        address.X = (float)455;
                        address.Y = (float)493;
                        e.Graphics.DrawString(str, m_fotContentFont, m_slbBrush, address, format);
                    }
                    else
                    {
                        str = "2";
                        address.X = (float)455;
                        address.Y = (float)493;
                        e.Graphics.DrawString(str, m_fotContentFont, m_slbBrush, address, format);
                        // The reason centres at 480 from Y 502, and the institution at 450 from Y
                        // 535; each is pushed a line down by its leading newline.
                        address.X = (float)420;
                        address.Y = (float)502;
                        //转诊原因
                        e.Graphics.DrawString("\n  " + objValue4.m_strReferralsreason_vchr, m_fotContentFont, m_slbBrush, address, format);
                        //机构及科室
                        address.X = 390;
                        address.Y = (float)535;
                        e.Graphics.DrawString("\n   " + objValue4.m_strReferralsorganiz_vchr, m_fotContentFont, m_slbBrush, address, format);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                }

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep + 57);
                // Y goes back to 515 for the 5-year template, because the referral marks may have
                // moved it.
                address.X = 530; address.Y = 515; address.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep + 57);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                str = string.Empty;
                intPosY += (int)enmRectangleInfo.RowStep + 57;

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY - 15;
                address.Height = (int)enmRectangleInfo.RowStep + 125;
                address.Width = 250;
                //指导
                address.X = -60;
                e.Graphics.DrawString("指导", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep + 97);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("1  合理膳食  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep + 97);

                // Y goes back to 582, the guidance row's shifted top, before the 4-year list.
                address.X = 410; address.Y = intPosY - 15; address.Width = 120;
                e.Graphics.DrawString("1  合理膳食  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", m_fotContentFont, m_slbBrush, address, format);
                // Guidance flags need at least five characters, where '1' ticks the item. X 370
                // centres all five ticks at 430, and Y 545 to 605 centre them at 620 to 680 in
                // steps of 15.
                if (objValue4.m_strGuide_chr[0] == '1')
                {
                    address.X = 370;
                    address.Y = 545;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                }
                if (objValue4.m_strGuide_chr[1] == '1')
                {
                    address.X = 370;
                    address.Y = 545 + 15;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                }
                if (objValue4.m_strGuide_chr[2] == '1')
                {
                    address.X = 370;
                    address.Y = 545 + 30;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                }
                if (objValue4.m_strGuide_chr[3] == '1')
                {
                    address.X = 370;
                    address.Y = 545 + 45;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                }
                if (objValue4.m_strGuide_chr[4] == '1')
                {
                    address.X = 370;
                    address.Y = 545 + 60;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                }

                // The care note follows the last rectangle set, so a ticked item moves it with the
                // tick; three newlines drop it below that centre.
                e.Graphics.DrawString("\n\n\n" + objValue4.m_strCare_vchr, m_fotContentFont, m_slbBrush, address, format);//下次复查

                // The 5-year and 6-year lists reuse the current address.Y, which is 582 if no item
                // was ticked and the last tick's Y otherwise.
                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep + 97);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("1  合理膳食  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep + 97);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("1  合理膳食  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                str = string.Empty;
                intPosY += (int)enmRectangleInfo.RowStep + 90;

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY - 10;
                address.Height = (int)enmRectangleInfo.RowStep + 75;
                address.Width = 250;
                //中医药健康管理
                address.X = -25;
                e.Graphics.DrawString("中医药健康管理", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep + 95);
                address.X = 290; address.Width = 120;
                // Switches to 8 points for the longer management item texts.
                bodyFont = new Font("宋体", 8f);
                e.Graphics.DrawString("1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授摩腹捏脊方法 \n__________", bodyFont, m_slbBrush, address, format);//中医药健康管理

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep + 95);
                // Y is set to 702, centring the list at 752 in the 712 to 794 row.
                address.X = 410; address.Y = intPosY - 10; address.Width = 120;
                e.Graphics.DrawString("1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授按迎得穴、足三里穴方法 \n__________", bodyFont, m_slbBrush, address, format);//中医药健康管理
                // Management flags need at least three characters. X 360 centres ticks at 420, and
                // Y 675, 685 and 695 centre them at 725, 735 and 745.
                if (objValue4.m_strZYJK_chr[0] == '1')
                {
                    address.X = 360;
                    address.Y = 675;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                }
                if (objValue4.m_strZYJK_chr[1] == '1')
                {
                    address.X = 360;
                    address.Y = 685;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                }
                if (objValue4.m_strZYJK_chr[2] == '1')
                {
                    address.X = 360;
                    address.Y = 695;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                }
                // The care note follows the last rectangle set; four newlines push it down.
                e.Graphics.DrawString("\n\n\n\n" + objValue4.m_strCare_vchr, m_fotContentFont, m_slbBrush, address, format);//下次复查

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep + 95);
                // Y goes back to 702 for the 5-year list because the ticks may have moved it.
                address.X = 530; address.Y = intPosY - 10; address.Width = 120;
                e.Graphics.DrawString("1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授按迎得穴、足三里穴方法 \n__________", bodyFont, m_slbBrush, address, format);//中医药健康管理

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep + 95);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授按四神聪穴方法 \n__________", bodyFont, m_slbBrush, address, format);//中医药健康管理
                address.X = 780; address.Width = 7;

                str = string.Empty;
                intPosY += (int)enmRectangleInfo.RowStep + 57;

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY - 35;
                address.Width = 250;
                //下次随访日期
                address.X = -30;
                e.Graphics.DrawString("下次随访日期", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                // The formatted next visit date goes in the 4-year cell, centred at 470.
                e.Graphics.DrawString(objValue4.m_dtmNextCheckeDate_dat.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                intPosY += (int)enmRectangleInfo.RowStep;
                ;
                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY - 35;
                address.Width = 250;
                //下次随访医生签名
                address.X = -30;
                e.Graphics.DrawString("随访医生签名", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                // The doctor's signature goes in the 4-year cell.
                e.Graphics.DrawString(objValue4.m_strCheckDoctor_chr, m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;
                #endregion
            }

            //根据年龄显示相应的 信息
            if (m_objChildHealthCheckVo.m_strCheckage_vchr == "5岁")
            {
                // Age '5岁' fills the third value column, X 530 to 650, with the same row heights
                // and Y values as the other blocks.
                objValue5 = m_objChildHealthCheckVo;

                address.X = -60;
                e.Graphics.DrawString("项目", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("3岁", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("4岁", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("5岁", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 100;
                e.Graphics.DrawString("6岁", m_fotContentFont, m_slbBrush, address, format);

                address.X = 750; address.Width = 37;

                intPosY += ((int)enmRectangleInfo.RowStep);

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY;
                address.Width = 250;
                //日期
                address.X = -50;
                e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, address, format);
                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);


                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                // The visit date string is drawn unformatted into the 530–650 cell.
                e.Graphics.DrawString(objValue5.m_strCheckedDate_dat, m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                intPosY += ((int)enmRectangleInfo.RowStep);
                ;
                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY;
                address.Width = 250;
                //体重
                address.X = -40;
                e.Graphics.DrawString("体重（kg）", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, address, format);


                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, address, format);


                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, address, format);
                // 0 draws nothing. Otherwise X 495 centres the number at 555, and ticks at X 530,
                // 550 and 570 centre at 590, 610 and 630.
                if (objValue5.m_dblAvoirdupois_int != 0)
                {
                    address.X = 495;
                    e.Graphics.DrawString(objValue5.m_dblAvoirdupois_int.ToString(), m_fotContentFont, m_slbBrush, address, format);
                    if (objValue5.m_strAvoirdupoisGraded == "上")
                    {
                        address.X = 530;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                    }
                    if (objValue5.m_strAvoirdupoisGraded == "中")
                    {
                        address.X = 550;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                    }
                    if (objValue5.m_strAvoirdupoisGraded == "下")
                    {
                        address.X = 570;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                }
                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;


                intPosY += ((int)enmRectangleInfo.RowStep);
                ;

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY;
                address.Width = 250;
                //身长
                address.X = -40;
                e.Graphics.DrawString("身长（cm）", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, address, format);
                // Height in the 5-year cell with the weight offsets: number at 555, ticks at 590,
                // 610 and 630.
                if (objValue5.m_intStature_int != 0)
                {
                    address.X = 495;
                    e.Graphics.DrawString(objValue5.m_intStature_int.ToString(), m_fotContentFont, m_slbBrush, address, format);
                    if (objValue5.m_strStatureGraded == "上")
                    {
                        address.X = 530;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                    }
                    if (objValue5.m_strStatureGraded == "中")
                    {
                        address.X = 550;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                    }
                    if (objValue5.m_strStatureGraded == "下")
                    {
                        address.X = 570;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                }
                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                intPosY += (int)enmRectangleInfo.RowStep;

                //新增行 体格发育评价

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY - 10;
                address.Height = (int)enmRectangleInfo.RowStep + 75;
                address.Width = 250;
                address.X = -30;
                e.Graphics.DrawString("体格发育评价", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep + 50);
                // This block's own 9-point font for the growth option lists.
                Font bodyFont = new Font("宋体", 9f);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("1、正常 2、低体重\n3、消瘦 4、发育迟\n缓 5、超重", bodyFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep + 50);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("1、正常 2、低体重\n3、消瘦 4、发育迟\n缓 5、超重", bodyFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep + 50);
                address.X = 530; address.Width = 120;

                // Growth tick, gated on a recorded height: code 2 centres at 610, codes 1 and 3 to
                // 5 at 590, and other codes draw nothing.
                if (objValue5.m_intStature_int != 0)
                {
                    switch (objValue5.m_intBuildgrowthgraded_int)
                    {
                        case 1:
                            address.X = 530;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                            break;
                        case 2:
                            address.X = 550;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                            break;
                        case 3:
                            address.X = 530;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                            break;
                        case 4:
                            address.X = 530;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                            break;
                        case 5:
                            address.X = 530;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                            break;
                        default:
                            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                            break;
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                }
                // The 5-year option list is drawn after the tick, back at X 530.
                address.X = 530;
                e.Graphics.DrawString("1、正常 2、低体重\n3、消瘦 4、发育迟\n缓 5、超重", bodyFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep + 50);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("1、正常 2、低体重\n3、消瘦 4、发育迟\n缓 5、超重", bodyFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                intPosY += (int)enmRectangleInfo.RowStep + 50;


                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = 5;
                address.Y = intPosY + 5;
                address.Width = 100;
                e.Graphics.DrawString("体", m_fotContentFont, m_slbBrush, address, format);
                address.Y = intPosY + 25;
                e.Graphics.DrawString("格", m_fotContentFont, m_slbBrush, address, format);
                address.Y = intPosY + 45;
                e.Graphics.DrawString("检", m_fotContentFont, m_slbBrush, address, format);
                address.Y = intPosY + 65;
                e.Graphics.DrawString("查", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 70, intPosY, 70, intPosY + (int)enmRectangleInfo.RowStep + 126);

                str = string.Empty;
                // Back one row to 250 so the eye text centres at 290.
                intPosY -= ((int)enmRectangleInfo.RowStep);
                //眼
                address.X = 70;
                address.Y = intPosY - 10;
                address.Width = 220;
                e.Graphics.DrawString("眼  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);

                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                // Eye result in the 5-year cell, centred at 590: 0 is blank, 1 prints '1', other
                // codes print '2' plus the finding.
                if (objValue5.m_intEyes_int != 0)
                {
                    if (objValue5.m_intEyes_int == 1)
                    {
                        str = "1";
                    }
                    else
                    {
                        str = "2   " + objValue5.m_strEyes_vchr;

                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str, m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                str = string.Empty;
                intPosY += (int)enmRectangleInfo.RowStep;
                //耳
                e.Graphics.DrawLine(m_GridPen, 70, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = 70;
                address.Y = intPosY - 10;
                address.Width = 220;
                e.Graphics.DrawString("耳  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, address, format);
                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                // Ear result in the 5-year cell, under the eye rule.
                if (objValue5.m_intEars_int != 0)
                {
                    if (objValue5.m_intEars_int == 1)
                    {
                        str = "1";
                    }
                    else
                    {
                        str = "2  " + objValue5.m_strEARS_vchr;
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str, m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                intPosY += (int)enmRectangleInfo.RowStep;
                //出牙数
                e.Graphics.DrawLine(m_GridPen, 70, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = 70;
                address.Y = intPosY - 10;
                address.Width = 220;
                e.Graphics.DrawString("出牙数（颗）           ", m_fotContentFont, m_slbBrush, address, format);
                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                // Tooth count centred at 590; 0 prints nothing.
                if (objValue5.m_intToothCount_int != 0)
                {
                    e.Graphics.DrawString(objValue5.m_intToothCount_int.ToString(), m_fotContentFont, m_slbBrush, address, format);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                }
                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                str = string.Empty;
                intPosY += (int)enmRectangleInfo.RowStep;
                //心脏
                e.Graphics.DrawLine(m_GridPen, 70, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = 70;
                address.Y = intPosY - 10;
                address.Width = 220;
                e.Graphics.DrawString("心肺  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                // Heart-lung in the 5-year cell: 2 gives '2' plus the finding, and other non-zero
                // codes give '1'.
                if (objValue5.m_intHeartlung_int != 0)
                {
                    if (objValue5.m_intHeartlung_int == 2)
                    {
                        str = "2   " + objValue5.m_strHeart_vchr;
                    }
                    else
                    {
                        str = "1";
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str, m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                intPosY += (int)enmRectangleInfo.RowStep;
                //腹部
                e.Graphics.DrawLine(m_GridPen, 70, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = 70;
                address.Y = intPosY - 10;
                address.Width = 220;
                e.Graphics.DrawString("腹部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                // Abdomen in the 5-year cell, under the same rule.
                if (objValue5.m_intSinkfattiness_int != 0)
                {
                    if (objValue5.m_intSinkfattiness_int == 2)
                    {
                        str = "2   " + objValue5.m_strSinkFattiness_vchr;
                    }
                    else
                    {
                        str = "1";
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str, m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                // Lines only: they close the abdomen text row from 375 to 400.
                intPosY += (int)enmRectangleInfo.RowStep;
                //合计线
                e.Graphics.DrawLine(m_GridPen, 70, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);

                //血红蛋白值(g/L)
                intPosY += (int)enmRectangleInfo.RowStep;
                e.Graphics.DrawLine(m_GridPen, 70, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = 70;
                address.Y = intPosY - 10;
                address.Height = (int)enmRectangleInfo.RowStep + 25;
                address.Width = 220;
                address.X = 20;
                e.Graphics.DrawString("血红蛋白值(g/L)", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                // Only the 3-year dash run appears in this block; the 5-year cell holds the value
                // instead.
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                // A non-zero haemoglobin value is centred at 590; 0 leaves the cell blank.
                if (objValue5.m_dblHematin_int != 0)
                {
                    e.Graphics.DrawString(objValue5.m_dblHematin_int.ToString(), m_fotContentFont, m_slbBrush, address, format);
                }

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                #region 基本结束
                str = string.Empty;
                intPosY += (int)enmRectangleInfo.RowStep;

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY;
                address.Height = (int)enmRectangleInfo.RowStep + 25;
                address.Width = 250;
                //两次随访患病情况
                address.X = -10;
                e.Graphics.DrawString("两次随访患病情况      \n     1  不患病   2  患病", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep + 20);

                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep + 20);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep + 20);
                address.X = 530; address.Width = 120;
                // Illness code digit centred at 590; 0 leaves it blank.
                if (objValue5.m_intIllness_int != 0)
                {
                    str = objValue5.m_intIllness_int.ToString();
                }
                else
                {
                    str = "";
                }

                e.Graphics.DrawString(str, m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep + 20);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                intPosY += (int)enmRectangleInfo.RowStep + 20;

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY - 10;
                address.Height = (int)enmRectangleInfo.RowStep + 25;
                address.Width = 250;
                //其他
                address.X = -60;
                e.Graphics.DrawString("其他", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep + 20);

                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep + 20);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep + 20);
                address.X = 530; address.Width = 120;
                // The 'other' note for the 5-year column, as stored.
                e.Graphics.DrawString(objValue5.m_strOther_vchr, m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep + 20);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                str = string.Empty;
                intPosY += (int)enmRectangleInfo.RowStep + 20;

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY;
                address.Height = (int)enmRectangleInfo.RowStep + 75;
                address.Width = 250;
                //转诊
                address.X = -60;
                e.Graphics.DrawString("转诊", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep + 57);

                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：_______\n机构及科室：__________", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep + 57);
                address.X = 410;
                // Fixed Y 515 for the referral templates, matching the row top.
                address.Y = 515;
                address.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep + 57);
                address.X = 530; address.Width = 120;
                // X 575 centres the digit at 635 and Y 493 at 543. This block draws the marks
                // first and its own 5-year template after them.
                if (objValue5.m_intReferrals_int != 0)
                {
                    if (objValue5.m_intReferrals_int == 1)
                    {
                        str = "1";
                        address.X = 575;
                        address.Y = 493;
                        e.Graphics.DrawString(str, m_fotContentFont, m_slbBrush, address, format);
                    }
                    else
                    {
                        str = "2";
                        address.X = 575;
                        address.Y = 493;
                        e.Graphics.DrawString(str, m_fotContentFont, m_slbBrush, address, format);
                        // The reason from X 525 centres at 585, and the institution from X 500 at
                        // 560; each sits a line below its rectangle's centre.
                        address.X = 525;
                        address.Y = 502;
                        //转诊原因
                        e.Graphics.DrawString("\n  " + objValue5.m_strReferralsreason_vchr, m_fotContentFont, m_slbBrush, address, format);
                        //机构及科室
                        address.X = 500;
                        address.Y = 535;
                        e.Graphics.DrawString("\n   " + objValue5.m_strReferralsorganiz_vchr, m_fotContentFont, m_slbBrush, address, format);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                }
                // X and Y are reset because the marks above moved them, and the template then
                // overlays the same cell.
                address.X = 530; address.Y = 515;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep + 57);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                str = string.Empty;
                intPosY += (int)enmRectangleInfo.RowStep + 57;

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY - 15;
                address.Height = (int)enmRectangleInfo.RowStep + 125;
                address.Width = 250;
                //指导
                address.X = -60;
                e.Graphics.DrawString("指导", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep + 97);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("1  合理膳食  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep + 97);

                address.X = 410; address.Y = intPosY - 15; address.Width = 120;
                e.Graphics.DrawString("1  合理膳食  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep + 97);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("1  合理膳食  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", m_fotContentFont, m_slbBrush, address, format);
                // Guidance ticks for the 5-year column: X 490 centres them at 550, and Y 545 to
                // 605 at 620 to 680. The flags need five characters.
                if (objValue5.m_strGuide_chr[0] == '1')
                {
                    address.X = 490;
                    address.Y = 545;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                }
                if (objValue5.m_strGuide_chr[1] == '1')
                {
                    address.X = 490;
                    address.Y = 545 + 15;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                }
                if (objValue5.m_strGuide_chr[2] == '1')
                {
                    address.X = 490;
                    address.Y = 545 + 30;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                }
                if (objValue5.m_strGuide_chr[3] == '1')
                {
                    address.X = 490;
                    address.Y = 545 + 45;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                }
                if (objValue5.m_strGuide_chr[4] == '1')
                {
                    address.X = 490;
                    address.Y = 545 + 60;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                }
                // The care note uses the last rectangle set; with no tick that is the 530 list's
                // own at Y 582.
                e.Graphics.DrawString("\n\n\n" + objValue5.m_strCare_vchr, m_fotContentFont, m_slbBrush, address, format);//下次复查

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep + 97);
                address.X = 650; address.Width = 130;
                // The 6-year list uses the current address.Y, which the ticks may have changed.
                e.Graphics.DrawString("1  合理膳食  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                str = string.Empty;
                intPosY += (int)enmRectangleInfo.RowStep + 90;

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY - 10;
                address.Height = (int)enmRectangleInfo.RowStep + 75;
                address.Width = 250;
                //中医药健康管理
                address.X = -25;
                e.Graphics.DrawString("中医药健康管理", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep + 95);
                address.X = 290; address.Width = 120;
                bodyFont = new Font("宋体", 8f);
                e.Graphics.DrawString("1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授摩腹捏脊方法 \n__________", bodyFont, m_slbBrush, address, format);//中医药健康管理

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep + 95);
                address.X = 410; address.Y = intPosY - 10; address.Width = 120;
                e.Graphics.DrawString("1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授按迎得穴、足三里穴方法 \n__________", bodyFont, m_slbBrush, address, format);//中医药健康管理
                // The 5-year list is drawn here, before its ticks; its vertical border is drawn
                // only after them.
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授按迎得穴、足三里穴方法 \n__________", bodyFont, m_slbBrush, address, format);//中医药健康管理
                // Management ticks: X 480 centres them at 540, and Y 675, 685 and 695 at 725, 735
                // and 745. The flags need three characters.
                if (objValue5.m_strZYJK_chr[0] == '1')
                {
                    address.X = 480;
                    address.Y = 675;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                }
                if (objValue5.m_strZYJK_chr[1] == '1')
                {
                    address.X = 480;
                    address.Y = 685;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                }
                if (objValue5.m_strZYJK_chr[2] == '1')
                {
                    address.X = 480;
                    address.Y = 695;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                }
                // The care note follows the last rectangle set, with four leading newlines.
                e.Graphics.DrawString("\n\n\n\n" + objValue5.m_strCare_vchr, m_fotContentFont, m_slbBrush, address, format);//下次复查

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep + 95);
                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep + 95);
                // Y goes back to 702 before the 6-year list because the ticks may have changed it.
                address.X = 650; address.Y = intPosY - 10; address.Width = 130;
                e.Graphics.DrawString("1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授按四神聪穴方法 \n__________", bodyFont, m_slbBrush, address, format);//中医药健康管理
                address.X = 780; address.Width = 7;

                str = string.Empty;
                intPosY += (int)enmRectangleInfo.RowStep + 57;

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY - 35;
                address.Width = 250;
                //下次随访日期
                address.X = -30;
                e.Graphics.DrawString("下次随访日期", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                // The formatted next visit date goes in the 5-year cell.
                e.Graphics.DrawString(objValue5.m_dtmNextCheckeDate_dat.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                intPosY += (int)enmRectangleInfo.RowStep;
                ;
                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY - 35;
                address.Width = 250;
                //下次随访医生签名
                address.X = -30;
                e.Graphics.DrawString("随访医生签名", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                // The doctor's signature goes in the 5-year cell.
                e.Graphics.DrawString(objValue5.m_strCheckDoctor_chr, m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;
                #endregion
            }

            //根据年龄显示相应的 信息
            if (m_objChildHealthCheckVo.m_strCheckage_vchr == "6岁")
            {
                // Age '6岁' fills the last value column, X 650 and mostly 130 wide, with the same
                // rows and Y values as the other blocks.
                objValue6 = m_objChildHealthCheckVo;

                address.X = -60;
                e.Graphics.DrawString("项目", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("3岁", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("4岁", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("5岁", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                // The header cell is 100 wide, centring '6岁' at 700.
                address.X = 650; address.Width =100;
                e.Graphics.DrawString("6岁", m_fotContentFont, m_slbBrush, address, format);

                address.X = 750; address.Width = 37;

                intPosY += ((int)enmRectangleInfo.RowStep);

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY;
                address.Width = 250;
                //日期
                address.X = -50;
                e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, address, format);
                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);


                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                // The visit date string is drawn unformatted into the 650–787 cell.
                e.Graphics.DrawString(objValue6.m_strCheckedDate_dat, m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                intPosY += ((int)enmRectangleInfo.RowStep);
                ;
                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY;
                address.Width = 250;
                //体重
                address.X = -40;
                e.Graphics.DrawString("体重（kg）", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, address, format);


                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, address, format);


                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, address, format);
                // 0 draws nothing. With Width 130, X 615 centres the number at 680, and ticks at X
                // 650, 670 and 690 centre at 715, 735 and 755.
                if (objValue6.m_dblAvoirdupois_int != 0)
                {
                    address.X = 615;
                    e.Graphics.DrawString(objValue6.m_dblAvoirdupois_int.ToString(), m_fotContentFont, m_slbBrush, address, format);
                    if (objValue6.m_strAvoirdupoisGraded == "上")
                    {
                        address.X = 650;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                    }
                    if (objValue6.m_strAvoirdupoisGraded == "中")
                    {
                        address.X = 670;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                    }
                    if (objValue6.m_strAvoirdupoisGraded == "下")
                    {
                        address.X = 690;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                }
                address.X = 780; address.Width = 7;


                intPosY += ((int)enmRectangleInfo.RowStep);
                ;

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY;
                address.Width = 250;
                //身长
                address.X = -40;
                e.Graphics.DrawString("身长（cm）", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("______上 中 下", m_fotContentFont, m_slbBrush, address, format);
                // Height in the 6-year cell with the weight offsets: number at 680, ticks at 715,
                // 735 and 755.
                if (objValue6.m_intStature_int != 0)
                {
                    address.X = 615;
                    e.Graphics.DrawString(objValue6.m_intStature_int.ToString(), m_fotContentFont, m_slbBrush, address, format);
                    if (objValue6.m_strStatureGraded == "上")
                    {
                        address.X = 650;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                    }
                    if (objValue6.m_strStatureGraded == "中")
                    {
                        address.X = 670;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                    }
                    if (objValue6.m_strStatureGraded == "下")
                    {
                        address.X = 690;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                }
                address.X = 780; address.Width = 7;


                intPosY += (int)enmRectangleInfo.RowStep;

                //新增行 体格发育评价

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY - 10;
                address.Height = (int)enmRectangleInfo.RowStep + 75;
                address.Width = 250;
                address.X = -30;
                e.Graphics.DrawString("体格发育评价", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep + 50);
                // This block's own 9-point font for the growth lists.
                Font bodyFont = new Font("宋体", 9f);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("1、正常 2、低体重\n3、消瘦 4、发育迟\n缓 5、超重", bodyFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep + 50);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("1、正常 2、低体重\n3、消瘦 4、发育迟\n缓 5、超重", bodyFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep + 50);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("1、正常 2、低体重\n3、消瘦 4、发育迟\n缓 5、超重", bodyFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep + 50);
                // Width is 120 here, not 130, so the tick centres are X + 60.
                address.X = 650; address.Width = 120;
                // Growth tick gated on a recorded height: code 2 at X 670 (centre 730), codes 1
                // and 3 to 5 at X 650 (centre 710).
                if (objValue6.m_intStature_int != 0)
                {
                    switch (objValue6.m_intBuildgrowthgraded_int)
                    {
                        case 1:
                            address.X = 650;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                            break;
                        case 2:
                            address.X = 670;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                            break;
                        case 3:
                            address.X = 650;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                            break;
                        case 4:
                            address.X = 650;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                            break;
                        case 5:
                            address.X = 650;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                            break;
                        default:
                            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                            break;
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                }
                // The 6-year option list follows the tick, at X 650 with Width 120.
                address.X = 650;
                e.Graphics.DrawString("1、正常 2、低体重\n3、消瘦 4、发育迟\n缓 5、超重", bodyFont, m_slbBrush, address, format);

                address.X = 780; address.Width = 7;

                intPosY += (int)enmRectangleInfo.RowStep + 50;

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = 5;
                address.Y = intPosY + 5;
                address.Width = 100;
                e.Graphics.DrawString("体", m_fotContentFont, m_slbBrush, address, format);
                address.Y = intPosY + 25;
                e.Graphics.DrawString("格", m_fotContentFont, m_slbBrush, address, format);
                address.Y = intPosY + 45;
                e.Graphics.DrawString("检", m_fotContentFont, m_slbBrush, address, format);
                address.Y = intPosY + 65;
                e.Graphics.DrawString("查", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 70, intPosY, 70, intPosY + (int)enmRectangleInfo.RowStep + 126);

                str = string.Empty;
                // Back to 250 so the eye text centres at 290.
                intPosY -= ((int)enmRectangleInfo.RowStep);
                //眼
                address.X = 70;
                address.Y = intPosY - 10;
                address.Width = 220;
                e.Graphics.DrawString("眼  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);

                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);

                // The eye result centres at 715 (650 + 130 / 2).
                address.X = 650; address.Width = 130;
                if (objValue6.m_intEyes_int != 0)
                {
                    if (objValue6.m_intEyes_int == 1)
                    {
                        str = "1";
                    }
                    else
                    {
                        str = "2   " + objValue6.m_strEyes_vchr;

                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str, m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                str = string.Empty;
                intPosY += (int)enmRectangleInfo.RowStep;
                //耳
                e.Graphics.DrawLine(m_GridPen, 70, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = 70;
                address.Y = intPosY - 10;
                address.Width = 220;
                e.Graphics.DrawString("耳  1 未见异常 2 异常        ", m_fotContentFont, m_slbBrush, address, format);
                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                // Ear result in the 6-year cell, under the eye rule.
                if (objValue6.m_intEars_int != 0)
                {
                    if (objValue6.m_intEars_int == 1)
                    {
                        str = "1";
                    }
                    else
                    {
                        str = "2  " + objValue6.m_strEARS_vchr;
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str, m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                intPosY += (int)enmRectangleInfo.RowStep;
                //出牙数
                e.Graphics.DrawLine(m_GridPen, 70, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = 70;
                address.Y = intPosY - 10;
                address.Width = 220;
                e.Graphics.DrawString("出牙数（颗）           ", m_fotContentFont, m_slbBrush, address, format);
                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                // Tooth count in the 6-year cell; 0 prints nothing.
                if (objValue6.m_intToothCount_int != 0)
                {
                    e.Graphics.DrawString(objValue6.m_intToothCount_int.ToString(), m_fotContentFont, m_slbBrush, address, format);
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                }
                address.X = 780; address.Width = 7;

                str = string.Empty;
                intPosY += (int)enmRectangleInfo.RowStep;
                //心脏
                e.Graphics.DrawLine(m_GridPen, 70, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = 70;
                address.Y = intPosY - 10;
                address.Width = 220;
                e.Graphics.DrawString("心肺  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                // Heart-lung: 2 gives '2' plus the finding, and other non-zero codes give '1'.
                if (objValue6.m_intHeartlung_int != 0)
                {
                    if (objValue6.m_intHeartlung_int == 2)
                    {
                        str = "2   " + objValue6.m_strHeart_vchr;
                    }
                    else
                    {
                        str = "1";
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str, m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                intPosY += (int)enmRectangleInfo.RowStep;
                //腹部
                e.Graphics.DrawLine(m_GridPen, 70, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = 70;
                address.Y = intPosY - 10;
                address.Width = 220;
                e.Graphics.DrawString("腹部  1 未见异常  2 异常        ", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                // Abdomen result, under the same rule.
                if (objValue6.m_intSinkfattiness_int != 0)
                {
                    if (objValue6.m_intSinkfattiness_int == 2)
                    {
                        str = "2   " + objValue6.m_strSinkFattiness_vchr;
                    }
                    else
                    {
                        str = "1";
                    }
                }
                else
                {
                    str = "";
                }
                e.Graphics.DrawString(str, m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                // Lines only, closing the abdomen text row.
                intPosY += (int)enmRectangleInfo.RowStep;
                //合计线
                e.Graphics.DrawLine(m_GridPen, 70, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);

                //血红蛋白值(g/L)
                intPosY += (int)enmRectangleInfo.RowStep;
                e.Graphics.DrawLine(m_GridPen, 70, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = 70;
                address.Y = intPosY - 10;
                address.Height = (int)enmRectangleInfo.RowStep + 25;
                address.Width = 220;
                address.X = 20;
                e.Graphics.DrawString("血红蛋白值(g/L)", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("———————", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                // A non-zero haemoglobin value is centred at 715.
                if (objValue6.m_dblHematin_int != 0)
                {
                    e.Graphics.DrawString(objValue6.m_dblHematin_int.ToString(), m_fotContentFont, m_slbBrush, address, format);
                }
                address.X = 780; address.Width = 7;

                #region 基本结束
                str = string.Empty;
                intPosY += (int)enmRectangleInfo.RowStep;

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY;
                address.Height = (int)enmRectangleInfo.RowStep + 25;
                address.Width = 250;
                //两次随访患病情况
                address.X = -10;
                e.Graphics.DrawString("两次随访患病情况      \n     1  不患病   2  患病", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep + 20);

                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep + 20);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep + 20);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep + 20);
                address.X = 650; address.Width = 130;
                // The illness digit is centred at 715.
                if (objValue6.m_intIllness_int != 0)
                {
                    str = objValue6.m_intIllness_int.ToString();
                }
                else
                {
                    str = "";
                }

                e.Graphics.DrawString(str, m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                intPosY += (int)enmRectangleInfo.RowStep + 20;

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY - 10;
                address.Height = (int)enmRectangleInfo.RowStep + 25;
                address.Width = 250;
                //其他
                address.X = -60;
                e.Graphics.DrawString("其他", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep + 20);

                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep + 20);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep + 20);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep + 20);
                address.X = 650; address.Width = 130;
                // The 'other' note in the 6-year cell.
                e.Graphics.DrawString(objValue6.m_strOther_vchr, m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                str = string.Empty;
                intPosY += (int)enmRectangleInfo.RowStep + 20;

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY;
                address.Height = (int)enmRectangleInfo.RowStep + 75;
                address.Width = 250;
                //转诊
                address.X = -60;
                e.Graphics.DrawString("转诊", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep + 57);

                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：_______\n机构及科室：__________", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep + 57);
                address.X = 410;
                address.Y = 515;
                address.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep + 57);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep + 57);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("1 无 2 有   □\n原因：________\n机构及科室：__________", m_fotContentFont, m_slbBrush, address, format);

                // The digit is drawn after all four templates: X 695 centres it at 760 and Y 493
                // at 543. 0 prints nothing.
                if (objValue6.m_intReferrals_int != 0)
                {
                    if (objValue6.m_intReferrals_int == 1)
                    {
                        str = "1";
                        address.X = (float)695;
                        address.Y = (float)493;
                        e.Graphics.DrawString(str, m_fotContentFont, m_slbBrush, address, format);
                    }
                    else
                    {
                        str = "2";
                        address.X = (float)695;
                        address.Y = (float)493;
                        e.Graphics.DrawString(str, m_fotContentFont, m_slbBrush, address, format);
                        // The reason from X 655 centres at 720, and the institution from X 630 at
                        // 695; each sits a line below its centre through its leading newline.
                        address.X = (float)655;
                        address.Y = (float)502;
                        //转诊原因
                        e.Graphics.DrawString("\n  " + objValue6.m_strReferralsreason_vchr, m_fotContentFont, m_slbBrush, address, format);
                        //机构及科室
                        address.X = 630;
                        address.Y = (float)535;
                        e.Graphics.DrawString("\n   " + objValue6.m_strReferralsorganiz_vchr, m_fotContentFont, m_slbBrush, address, format);
                    }
                }
                else
                {
                    e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);
                }
                address.X = 780; address.Width = 7;

                str = string.Empty;
                intPosY += (int)enmRectangleInfo.RowStep + 57;

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY - 15;
                address.Height = (int)enmRectangleInfo.RowStep + 125;
                address.Width = 250;
                //指导
                address.X = -60;
                e.Graphics.DrawString("指导", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep + 97);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("1  合理膳食  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep + 97);

                address.X = 410; address.Y = intPosY - 15; address.Width = 120;
                e.Graphics.DrawString("1  合理膳食  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep + 97);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("1  合理膳食  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep + 97);
                address.X = 650; address.Width = 130;
                e.Graphics.DrawString("1  合理膳食  \n2  生长发育  \n3  疾病预防 \n4  预防意外伤害 \n5  口腔保健 \n__________", m_fotContentFont, m_slbBrush, address, format);
                // Guidance ticks: X 610 with Width 130 centres them at 675, and Y 545 to 605 at
                // 620 to 680.
                if (objValue6.m_strGuide_chr[0] == '1')
                {
                    address.X = 610;
                    address.Y = 545;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                }
                if (objValue6.m_strGuide_chr[1] == '1')
                {
                    address.X = 610;
                    address.Y = 545 + 15;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                }
                if (objValue6.m_strGuide_chr[2] == '1')
                {
                    address.X = 610;
                    address.Y = 545 + 30;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                }
                if (objValue6.m_strGuide_chr[3] == '1')
                {
                    address.X = 610;
                    address.Y = 545 + 45;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                }
                if (objValue6.m_strGuide_chr[4] == '1')
                {
                    address.X = 610;
                    address.Y = 545 + 60;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                }
                // The care note uses the last rectangle set, with three leading newlines.
                e.Graphics.DrawString("\n\n\n" + objValue6.m_strCare_vchr, m_fotContentFont, m_slbBrush, address, format);//下次复查

                address.X = 780; address.Width = 7;

                str = string.Empty;
                intPosY += (int)enmRectangleInfo.RowStep + 90;

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY - 10;
                address.Height = (int)enmRectangleInfo.RowStep + 75;
                address.Width = 250;
                //中医药健康管理
                address.X = -25;
                e.Graphics.DrawString("中医药健康管理", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep + 95);
                address.X = 290; address.Width = 120;
                bodyFont = new Font("宋体", 8f);
                e.Graphics.DrawString("1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授摩腹捏脊方法 \n__________", bodyFont, m_slbBrush, address, format);//中医药健康管理

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep + 95);
                address.X = 410; address.Y = intPosY - 10; address.Width = 120;
                e.Graphics.DrawString("1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授按迎得穴、足三里穴方法 \n__________", bodyFont, m_slbBrush, address, format);//中医药健康管理

                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授按迎得穴、足三里穴方法 \n__________", bodyFont, m_slbBrush, address, format);//中医药健康管理
                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep + 95);
                
                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep + 95);
                address.X = 650; address.Width = 130;
                // Management ticks: X 600 with Width 130 centres them at 665, and Y 675, 685 and
                // 695 at 725, 735 and 745. The flags need three characters.
                if (objValue6.m_strZYJK_chr[0] == '1')
                {
                    address.X = 600;
                    address.Y = 675;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                }
                if (objValue6.m_strZYJK_chr[1] == '1')
                {
                    address.X = 600;
                    address.Y = 685;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                }
                if (objValue6.m_strZYJK_chr[2] == '1')
                {
                    address.X = 600;
                    address.Y = 695;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, address, format);
                }
                // The note is drawn in the rectangle set last, so a tick moves it as well. The
                // 6-year list below is drawn back in its own cell.
                e.Graphics.DrawString("\n\n\n\n" + objValue6.m_strCare_vchr, m_fotContentFont, m_slbBrush, address, format);//下次复查
                address.X = 650; address.Y = intPosY - 10;
                e.Graphics.DrawString(
                    "1 中医饮食调养指导  \n2 中医起居调摄指导  \n3 传授按四神聪穴方法 \n__________",
                    bodyFont, m_slbBrush, address, format);//中医药健康管理
                address.X = 780; address.Width = 7;

                str = string.Empty;
                intPosY += (int)enmRectangleInfo.RowStep + 57;

                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY - 35;
                address.Width = 250;
                //下次随访日期
                address.X = -30;
                e.Graphics.DrawString("下次随访日期", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                // The formatted next visit date goes in the 6-year cell.
                e.Graphics.DrawString(objValue6.m_dtmNextCheckeDate_dat.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;

                intPosY += (int)enmRectangleInfo.RowStep;
                ;
                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
                address.X = (float)enmRectangleInfo.LeftX;
                address.Y = intPosY - 35;
                address.Width = 250;
                //下次随访医生签名
                address.X = -30;
                e.Graphics.DrawString("随访医生签名", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 290; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 410, intPosY, 410, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 410; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 530, intPosY, 530, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 530; address.Width = 120;
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, address, format);

                e.Graphics.DrawLine(m_GridPen, 650, intPosY, 650, intPosY + (int)enmRectangleInfo.RowStep);
                address.X = 650; address.Width = 130;
                // The doctor's signature goes in the 6-year cell.
                e.Graphics.DrawString(objValue6.m_strCheckDoctor_chr, m_fotContentFont, m_slbBrush, address, format);
                address.X = 780; address.Width = 7;
                #endregion
            }
            #endregion
        }
        #endregion

        #region 打印 类
        /// <summary>
        /// Prints one titled block of rich text, one line per call: the title once, then one
        /// content line each call. The inherited m_blnHaveMoreLine tells the caller whether to call
        /// again.
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            /// <summary>
            /// Holds the content text and tracks which line prints next.
            /// </summary>
            private Base.Control.clsPrintRichTextContext m_objPrintLineTool;
            private string m_strTitle;
            /// <summary>
            /// The title X, content X and content width all come from the object array given to
            /// m_ObjPrintLineInfo.
            /// </summary>
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            /// <summary>
            /// True until the title has been drawn; m_mthReset sets it back.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// 1 puts the content on the line after the title; any other value prints the first
            /// content line at the title's Y.
            /// </summary>
            private int m_intContentAtNextLine = 1;

            public clsPrintContent()
            {
                // The helper draws in black 10.5-point SimSun.
                m_objPrintLineTool = new
                Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// Advances p_intPosY by 25 per printed line. With the flag at 1 and two lines from Y
            /// 100, the first call draws the title at 100 and line one at 125, leaving 150. The
            /// second call draws line two at 150, leaving 175 with no lines left.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnIsFirstPrint)
                {
                    // The bold title font is created anew on each first call.
                    Font font = new Font("SimSun", 10.5f, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, font, Brushes.Black, m_intTitlePosX,
                        p_intPosY);
                    m_blnIsFirstPrint = false;
                    if (m_intContentAtNextLine == 1)
                        p_intPosY = p_intPosY + 25;
                    // With no content lines at all, another 25 is added after the title.
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY = p_intPosY + 25;
                }

                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX,
                            p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 25;
                }
                // Tells the caller whether this block needs another call.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    m_blnHaveMoreLine = false;
                    // Blocks whose title contains '危险因素控制' get 25 units of extra space after their
                    // last line.
                    if (m_strTitle.Contains("危险因素控制"))
                        p_intPosY = p_intPosY + 25;
                }
            }

            /// <summary>
            /// Prepares for printing again: the title prints on the next call and the helper
            /// restarts from the first line.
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
                    // Returns the base-class field m_objPrintLineInfo.
                    return m_objPrintLineInfo;
                }
                set
                {
                    // A null value is ignored, and the previous settings stay in place.
                    if (value != null)
                    {
                        // Expects an object array of at least six entries: [0] content, [1] title,
                        // [2] title X, [3] content X, [4] content width and [5] the next-line
                        // flag. The numbers go through ToString and int.Parse, so a non-numeric
                        // entry throws FormatException.
                        object[] objValue = (object[])value;
                        this.m_strTitle = objValue[1].ToString();
                        this.m_intTitlePosX = int.Parse(objValue[2].ToString());
                        this.m_intContentPosX = int.Parse(objValue[3].ToString());
                        this.m_intContentWidth = int.Parse(objValue[4].ToString());
                        this.m_intContentAtNextLine = int.Parse(objValue[5].ToString());
                        // The content text is passed with an empty second string.
                        this.m_objPrintLineTool
                            .m_mthSetContextWithAllCorrect(objValue[0].ToString(),"");
                    }
                }
            }

        }
        #endregion

        #region 打印

        /// <summary>
        /// Page geometry in page units: LeftX + Width = RightX (40 + 747 = 787). RowStep 25 is the
        /// base row height that every row offset above is built from.
        /// </summary>
        public enum enmRectangleInfo : int
        {
            TopY = 30,
            BottomY = 1090,
            LeftX = 40,
            RightX = 787,
            RowStep = 25,
            Width = 747,
            Height = 1010
        }

        #endregion
    }
}
