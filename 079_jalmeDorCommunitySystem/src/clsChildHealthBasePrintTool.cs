/*
 * Draws a newborn home-visit record as one printed page: a title, the inhabitant's name and
 * number, then a ruled grid of rows filled from the inhabitant record and the visit record. The
 * interface methods are meant to run in order: m_mthInitPrintTool creates the fonts, pen and
 * brush, m_mthSetPrintInfo stores the two records, m_mthPrintPage draws everything from those
 * fields in one pass, and m_mthDisposePrintTools releases the drawing objects. Every position is
 * an absolute coordinate, taken from enmRectangleInfo or from a literal number. One RectangleF and
 * one StringFormat are reused from cell to cell, so each cell depends on the values set just
 * before it. Coded answers print as digits over boxes, with 0 read as no entry, and free text
 * prints over the blank lines of the labels; the nested clsPrintContent prints a bold title
 * followed by wrapped text, one line per call.
 */
using System;
using jalmeDor;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using System.Drawing;
using jalmeDor.Base.Gui;
using System.Drawing.Printing;
using jalmeDor.CommunitySystemVO;
namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 儿童健康合并表的打印工具
    /// </summary>
    public class clsChildHealthBasePrintTool : infPrintTool
    {
        // 字体
        private Font m_fotTitleFont, m_fotSubTitleFont, m_fotContentFont;
        // 绘图笔
        private Pen m_GridPen;
        // 绘图画笔
        private SolidBrush m_slbBrush;
        //新生儿信息
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO = null;
        //新生儿家庭随访表
        private clsNewbornHomeVisitRecord_VO m_objNewbornHomeVisitRecordVo = null;
        /// <summary>
        /// 初始化打印工具
        /// </summary>
        /// <param name="p_objArg">附加参数</param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // 初始化字体
            this.m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);
            // Title text uses 15pt bold, the name and number line uses 12pt bold, and every cell
            // uses 10.5pt. m_mthPrintPageSub measures and draws with these fields without checking
            // them, so this method must run before any page is printed.
            this.m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            this.m_fotContentFont = new Font("SimSun", (float)10.5);
            // One pen, 1 unit wide, draws the outer border and every grid line, and one solid
            // black brush fills all text. Both are released together with the fonts in
            // m_mthDisposePrintTools.
            this.m_GridPen = new Pen(Color.Black, 1);
            this.m_slbBrush = new SolidBrush(Color.Black);
        }

        /// <summary>
        /// 设置要打印的内容
        /// </summary>
        /// <param name="p_objCurrentPatient">当前病人</param>
        /// <param name="p_objCurrentRecordContent">打印信息</param>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            // The inhabitant record supplies the name, number, sex, birth date, ID card and
            // address. The second record supplies every other cell on the page.
            this.m_objCurrentInhabitantVO = p_objCurrentPatient;
            // This is a direct cast, so content of any other type throws InvalidCastException
            // here. A null content passes the cast and leaves the visit record null.
            this.m_objNewbornHomeVisitRecordVo = (clsNewbornHomeVisitRecord_VO)p_objCurrentRecordContent;
        }
        /// <summary>
        /// 设置要打印的内容
        /// </summary>
        /// <param name="p_objCurrentPatient">当前病人</param>
        /// <param name="p_objNewbornHomeVisitRecordVo">打印信息</param>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, clsNewbornHomeVisitRecord_VO p_objNewbornHomeVisitRecordVo)
        {
            // Typed overload: it stores the same two fields as the object version, without the
            // cast.
            this.m_objCurrentInhabitantVO = p_objCurrentPatient;
            this.m_objNewbornHomeVisitRecordVo = p_objNewbornHomeVisitRecordVo;
        }
        /// <summary>
        /// 初始化打印模板中的内容
        /// </summary>
        /// <param name="p_objContent">页眉打印内容对象</param>
        public void m_mthSetPrintContent(object p_objContent)
        {
        }

        /// <summary>
        ///用于初始化打印的内容model
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // The check only shows a message box and returns. It does not block printing, and a
            // page drawn while the record is still null fails with NullReferenceException at the
            // first read of a visit-record field, the father's name.
            if (this.m_objNewbornHomeVisitRecordVo == null)
            {
                MessageBox.Show("新生儿随访记录表尚未初始化。", "提示", MessageBoxButtons.OK);
                return;
            }
        }

        /// <summary>
        /// 获取打印信息
        /// </summary>
        /// <returns></returns>
        public object m_objGetPrintInfo()
        {
            // Always returns null. This tool exposes no print state through this call.
            return null;
        }
        /// <summary>
        /// 释放打印工具
        /// </summary>
        /// <param name="p_objArg">附加参数</param>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // All five objects are disposed with direct calls. If m_mthInitPrintTool never ran,
            // the first field is null and this line throws NullReferenceException. Printing again
            // after this call needs a fresh m_mthInitPrintTool.
            this.m_fotTitleFont.Dispose();
            this.m_fotSubTitleFont.Dispose();
            this.m_fotContentFont.Dispose();
            this.m_GridPen.Dispose();
            this.m_slbBrush.Dispose();
        }

        /// <summary>
        /// 开始打印（预留方法，用于绘制打印但不含打印机的东西）
        /// </summary>
        /// <param name="p_objPrintArg">打印参数</param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {

        }
        /// <summary>
        /// Page layout constants in the drawing units of the page's Graphics. LeftX and RightX
        /// bound every full-width line, TopY is where the title starts, and RowStep is the height
        /// of a standard grid row.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 30,
            BottomY = 1090,
            LeftX = 40,
            RightX = 787,
            /// <summary>
            /// Each ordinary row adds 25 to the running Y position, and every vertical separator is
            /// drawn exactly this tall.
            /// </summary>
            RowStep = 25,
            /// <summary>
            /// Derived from the edges: 787 - 40 = 747. The title centring and the outer border both
            /// use this width.
            /// </summary>
            Width = RightX - LeftX,
            /// <summary>
            /// Derived from the edges: 1090 - 30 = 1060.
            /// </summary>
            Height = BottomY - TopY
        }


        /// <summary>
        /// 定义多态性的打印函数
        /// </summary>
        /// <param name="p_objPrintArg">打印页面的属性</param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be the PrintPageEventArgs of the print event, or the cast throws
            // InvalidCastException. The whole form is drawn in this single call, and HasMorePages
            // is never set here.
            this.m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }
        public void m_mthEndPrint(object p_objPrintArg)
        {

        }

        /// <summary>
        /// 打印函数
        /// </summary>
        /// <param name="e">打印页面的属性</param>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // The running vertical position starts at 30. Each section adds its own height before
            // drawing, so the order of the blocks below sets where they appear on the page.
            int intPosY=(int)clsChildHealthBasePrintTool.enmRectangleInfo.TopY;
            SizeF s1 = e.Graphics.MeasureString("新生儿家庭随访记录表", m_fotTitleFont);
            // Centres the title across the table width. Width/2 uses integer division (747 / 2 =
            // 373), then half the measured text width is subtracted and the result truncated.
            // Example: a title 200 wide gives 373 - 100 = 273, so it is drawn at X = 40 + 273 =
            // 313.
            int intPosX=(int)((int)clsChildHealthBasePrintTool.enmRectangleInfo.Width / 2 - s1.Width / 2);
            e.Graphics.DrawString("新生儿家庭随访记录表",
                m_fotTitleFont, m_slbBrush, (int)clsChildHealthBasePrintTool.enmRectangleInfo.LeftX+ intPosX, intPosY);
            #region 标题、编号、姓名
            // The name and number line sits 50 below the title, at Y = 80.
            intPosY += 50;
            e.Graphics.DrawString("姓名：" + this.m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR,
                m_fotSubTitleFont, m_slbBrush, 60, intPosY);
            // The number is measured first so it can be right-aligned. Its left edge is 787 -
            // width - 20; a string 150 wide starts at 617, which ends 20 units inside the table's
            // right edge.
            SizeF s=e.Graphics.MeasureString("编号：" + this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont);
            e.Graphics.DrawString("编号：" + this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR,
                m_fotSubTitleFont, m_slbBrush, (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX - s.Width-20, intPosY);
            #endregion
            #region 输出母亲和小孩的个人信息
            // The table's top edge is at Y = 100 (30 + 50 + 20).
            intPosY += 20;
            // The height 651 covers 23 rows of 25 plus the 75-high referral row (650), plus 1. The
            // rectangle's bottom edge, at Y = 751, therefore closes the last row, whose own lower
            // line is never drawn.
            int height = 651;
            // 画边框
            e.Graphics.DrawRectangle(this.m_GridPen, new Rectangle(
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.LeftX, intPosY,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.Width, height));//开始输出数据了
            // This one rectangle is reused for every cell. Because text is centred in it, a
            // string's centre lands at X + Width/2, which is why some cells below start at
            // negative X. Example: X = -140 with width 650 centres text at 185.
            RectangleF rectF = new RectangleF();
            rectF.X = (int)clsChildHealthBasePrintTool.enmRectangleInfo.LeftX;
            rectF.Y = intPosY;
            rectF.Width = 100;
            rectF.Height = 25;
            // This format is shared by all cells. Sections that switch it to Near must switch it
            // back to Center, or every later cell shifts to left alignment.
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            // Scratch strings reused row after row for codes and free text, not only for sex. They
            // are cleared between rows so that a value never carries into the next row.
            string strSex = null;
            string strValue=null;
            #region 性别
            // The label box runs from 20 to 120, so the label centres at 70, just left of the
            // separator drawn at 120.
            rectF.X = 20;
            e.Graphics.DrawString("性别", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第一行第一格
            e.Graphics.DrawLine(this.m_GridPen, 120, intPosY, 120, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            rectF.X = 120; rectF.Width = 340;
            // Option list printed as fixed text in the 120–460 cell. The chosen code is drawn
            // separately over its end.
            e.Graphics.DrawString("0 未知的性别 1 男 2女 9 未说明性别 □", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第一行第二格（与最后一个方框搭在一起）
            // The suffix checks run in order, and a later match overwrites an earlier one; "男"
            // gives "1". A value that matches none leaves strSex null, which prints as nothing
            // through the ?? below. A null sex string throws NullReferenceException here.
            if (this.m_objCurrentInhabitantVO.m_strSEX_VCHR.EndsWith("未知的性别"))
            {
                strSex = "0";
            }
            if (this.m_objCurrentInhabitantVO.m_strSEX_VCHR.EndsWith("男"))
            {
                strSex = "1";
            }
            if (this.m_objCurrentInhabitantVO.m_strSEX_VCHR.EndsWith("女"))
            {
                strSex = "2";
            }
            if (this.m_objCurrentInhabitantVO.m_strSEX_VCHR.EndsWith("未说明性别"))
            {
                strSex = "9";
            }
            // The code box runs from 251 with width 340, so the digit centres at 421, near the
            // right end of the option text where its box is drawn. It is also raised 2 units.
            rectF.X = 251;
            rectF.Y = intPosY - 2;
            e.Graphics.DrawString(strSex ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第一行第二格（与最后一个方框搭在一起）
            // Separators at 460 and 560 split the rest of the row into a birth-date label cell and
            // a value cell that runs to the right edge at 787.
            e.Graphics.DrawLine(this.m_GridPen, 460, intPosY, 460, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            rectF.X = 460; rectF.Y = intPosY; rectF.Width = 100;
            e.Graphics.DrawString("出生日期", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第一行第三格
            e.Graphics.DrawLine(this.m_GridPen, 560, intPosY, 560, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            rectF.X = 560; rectF.Width = 227;
            // The birth date prints as four-digit year, two-digit month and two-digit day, with
            // Chinese unit markers between them.
            e.Graphics.DrawString(this.m_objCurrentInhabitantVO.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日"),
                this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第一行第三格
            #endregion
            #region 身份证号
            // Every row starts by adding RowStep and drawing a full-width line at the new Y. That
            // line is the top border of the new row; the line under the last row comes from the
            // outer rectangle.
            intPosY += (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.LeftX, intPosY,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX, intPosY);  //下笔第二条横线
            rectF.X = (int)clsChildHealthBasePrintTool.enmRectangleInfo.LeftX; rectF.Y = intPosY; rectF.Width = 80;
            e.Graphics.DrawString("身份证号", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat); //同理
            // The second row keeps the column breaks of the first row at 120, 460 and 560.
            e.Graphics.DrawLine(this.m_GridPen, 120, intPosY, 120, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            rectF.X = 120; rectF.Width = 340;
            e.Graphics.DrawString(this.m_objCurrentInhabitantVO.m_strIDCARD_VCHR,
                this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat); //第二行第二格
            e.Graphics.DrawLine(this.m_GridPen, 460, intPosY, 460, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            rectF.X = 460; rectF.Width = 100;
            e.Graphics.DrawString("家庭住址", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第二行第三格
            e.Graphics.DrawLine(this.m_GridPen, 560, intPosY, 560, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            // The address box starts 9 above the row and is 50 high, so a long address can wrap
            // onto a second line instead of being clipped at the row height of 25.
            rectF.X = 560; rectF.Y = intPosY - 9; rectF.Width = 227; rectF.Height = 50;
            e.Graphics.DrawString(this.m_objCurrentInhabitantVO.m_strHOMEADDRESS_VCHR,
                this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第二行第三格
            #endregion
            #region 父亲的姓名，出生日期，联系电话
            intPosY += (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.LeftX, intPosY,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX, intPosY);  //下笔第三条横线
            // The father row uses narrower cells, with separators at 120, 220, 400, 560 and 640.
            // Each label and its value are drawn as overlapping centred boxes inside those cells.
            rectF.X = 30; rectF.Y = intPosY; rectF.Height = 25; rectF.Width = 80;
            e.Graphics.DrawString("父亲", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第三行第一格
            e.Graphics.DrawLine(this.m_GridPen, 120, intPosY, 120, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            rectF.X = 120; rectF.Width = 100;
            // Only the last X set before each DrawString reaches it. The "姓名:" box starts at 100
            // and is 100 wide, so it centres at 150, and the name, drawn from 135, centres at 185.
            rectF.X = 100; e.Graphics.DrawString("姓名:", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            rectF.X = 135;
            // The ?? guards only a null name string. A null record still throws here.
            e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_strFATHERNAME_VCHR ?? "", this.m_fotContentFont,
                this.m_slbBrush, rectF, stringFormat);//第三行第二格
            e.Graphics.DrawLine(this.m_GridPen, 220, intPosY, 220, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep); //第三行第三格
            rectF.X = 220; rectF.Width = 180;
            rectF.X = 160; e.Graphics.DrawString("职业:", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            rectF.X = 220;
            // The occupation is drawn left-aligned from 265 in a 150 by 40 box that starts 7 above
            // the row, so long text wraps. The alignment is set back to Center right after,
            // because every later cell expects it.
            stringFormat.Alignment = StringAlignment.Near;
            rectF.X = 265; rectF.Width = 150; rectF.Height = 40; rectF.Y = intPosY - 7;
            e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_strFATHERJOBCODE_VCHR ?? "", this.m_fotContentFont,
                this.m_slbBrush, rectF, stringFormat);
            stringFormat.Alignment = StringAlignment.Center;
            // Height and Y are restored to the standard row box after the taller occupation box.
            rectF.Height = 25; rectF.Y = intPosY;
            e.Graphics.DrawLine(this.m_GridPen, 400, intPosY, 400, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep); //第三行第四格
            rectF.X = 400; rectF.Width = 387;
            e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第三行第四格
            rectF.X = 400; rectF.Width = 160;
            // The phone label box runs from 360 to 520 and centres at 440. The number box starts
            // at 430 and centres at 510, between the separators at 400 and 560.
            rectF.X = 360; e.Graphics.DrawString("联系电话:", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            rectF.X = 430;
            e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_strFATHERPHONE_VCHR ?? "", this.m_fotContentFont,
                this.m_slbBrush, rectF, stringFormat);
            e.Graphics.DrawLine(this.m_GridPen, 560, intPosY, 560, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);//第三行第五格
            rectF.X = 560; rectF.Width = 227;
            e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第三行第五格
            rectF.X = 560; rectF.Width = 80;
            e.Graphics.DrawString("出生日期", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第三行第五格
            e.Graphics.DrawLine(this.m_GridPen, 640, intPosY, 640, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);//第三行第六格
            rectF.X = 640; rectF.Width = 147;
            // The date is formatted first and compared with "0001年01月01日", the value a default
            // date produces. A match prints a blank cell instead of year one.
            if ((this.m_objNewbornHomeVisitRecordVo.m_strFATHERBIRTH_DAT.ToString("yyyy年MM月dd日")).Equals("0001年01月01日"))
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第三行第五格
            }
            else
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_strFATHERBIRTH_DAT.ToString("yyyy年MM月dd日"), this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第三行第五格
            #endregion
            #region 与母亲有关的数据输出
            // The mother row repeats the father row's coordinates and formatting exactly, reading
            // the mother fields instead.
            intPosY += (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.LeftX, intPosY,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX, intPosY);//下笔第四条横线
            rectF.X = 30; rectF.Y = intPosY; rectF.Width = 80;
            e.Graphics.DrawString("母亲", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第四行第一格
            e.Graphics.DrawLine(this.m_GridPen, 120, intPosY, 120, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            rectF.X = 120; rectF.Width = 100;
            rectF.X = 100; 
            e.Graphics.DrawString("姓名:", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            rectF.X = 135;
            e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_strMOTHERNAME_VCHR ?? "", this.m_fotContentFont,
                this.m_slbBrush, rectF, stringFormat);//第四行第二格
            e.Graphics.DrawLine(this.m_GridPen, 220, intPosY, 220, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep); //第四行第三格
            rectF.X = 220; rectF.Width = 180;
            rectF.X = 160; e.Graphics.DrawString("职业:", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            rectF.X = 220;
            stringFormat.Alignment = StringAlignment.Near;
            rectF.X = 265; rectF.Width = 150; rectF.Height = 40; rectF.Y = intPosY - 7;
            e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_strMOTHERJOBCODE_VCHR ?? "", this.m_fotContentFont,
                this.m_slbBrush, rectF, stringFormat);
            stringFormat.Alignment = StringAlignment.Center;
            rectF.Height = 25; rectF.Y = intPosY;
            e.Graphics.DrawLine(this.m_GridPen, 400, intPosY, 400, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep); //第四行第四格
            rectF.X = 400; rectF.Width = 387;
            e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第四行第四格
            rectF.X = 400; rectF.Width = 160;
            rectF.X = 360; e.Graphics.DrawString("联系电话:", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            rectF.X = 430;
            e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_strMOTHERPHONE_VCHR ?? "", this.m_fotContentFont,
                this.m_slbBrush, rectF, stringFormat);
            e.Graphics.DrawLine(this.m_GridPen, 560, intPosY, 560, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);//第四行第五格
            rectF.X = 560; rectF.Width = 227;
            e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第四行第五格
            rectF.X = 560; rectF.Width = 80;
            e.Graphics.DrawString("出生日期", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第四行第五格
            e.Graphics.DrawLine(this.m_GridPen, 640, intPosY, 640, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);//第四行第六格
            rectF.X = 640; rectF.Width = 147;
            // Same default-date test as the father row: year one prints as blank.
            if ((this.m_objNewbornHomeVisitRecordVo.m_strMOTHERBIRTH_DAT.ToString("yyyy年MM月dd日")).Equals("0001年01月01日"))
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第四行第五格
            }
            else e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_strMOTHERBIRTH_DAT.ToString("yyyy年MM月dd日"), this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            #endregion
            // Clears both scratch strings before the clinical rows, so that the later ?? "" guards
            // and += appends start from empty text.
            strSex = string.Empty; strValue = string.Empty;
            #region 输出出生孕周框及孩子出生体重等等
            // From this row on, a separator at 690 marks a right-hand column 97 wide that holds
            // the answer boxes.
            intPosY += (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen,
               (int)clsChildHealthBasePrintTool.enmRectangleInfo.LeftX, intPosY,
               (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX, intPosY);//下笔第5条横线
            rectF.X = 20; rectF.Y = intPosY; rectF.Width = 200;
            // Label and value share one centred box from 20 to 220, so the value is drawn at the
            // label's middle, over the underscore blank.
            e.Graphics.DrawString("出生孕周________周", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第5行第一格
            e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_strBORNWEEKS_VCHR, this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第5行第一格
            e.Graphics.DrawLine(this.m_GridPen, 240, intPosY, 240, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);//第5行第2格
            rectF.X = 240; rectF.Width = 450;
            e.Graphics.DrawString("母亲妊娠期患病情况 1 糖尿病 2 妊娠期高血压 3 其他_______", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第5行第2格
            // GESTATIONILLNESS_CHR is a string of per-option flags, with '1' meaning selected.
            // Position 0 is the first option, 1 the second and 2 "other". The text for "other"
            // prints whenever neither of the first two flags is set, whatever the third flag
            // holds.
            if (this.m_objNewbornHomeVisitRecordVo.m_strGESTATIONILLNESS_CHR[0] == '1' || this.m_objNewbornHomeVisitRecordVo.m_strGESTATIONILLNESS_CHR[1] == '1')
            {
                strSex = "";
            }
            else
            {
                strSex = this.m_objNewbornHomeVisitRecordVo.m_strGESTATIONILLNESS_OTHER_VCHR;
            }
            // Leading spaces push the other-illness text right inside the centred 450-wide box, so
            // it falls on the trailing blank of the label.
            e.Graphics.DrawString(@"                                           " + strSex, this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第5行第2格
            e.Graphics.DrawLine(this.m_GridPen, 690, intPosY, 690, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            rectF.X = 690; rectF.Width = 100;
            e.Graphics.DrawString("□", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第5行第2格
            // The flags are read without a length check, so the string needs at least three
            // characters. When several are set, the last one wins: "110" prints "2", "011" prints
            // "3", and "000" prints nothing, because strValue is empty.
            if (this.m_objNewbornHomeVisitRecordVo.m_strGESTATIONILLNESS_CHR[0] == '1')
                strValue = "1";
            if (this.m_objNewbornHomeVisitRecordVo.m_strGESTATIONILLNESS_CHR[1] == '1')
                strValue = "2";
            if (this.m_objNewbornHomeVisitRecordVo.m_strGESTATIONILLNESS_CHR[2] == '1')
                strValue = "3";
            e.Graphics.DrawString(strValue ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            rectF.X = (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX + 3; rectF.Width = -3;
            #endregion
            #region 助产机构名称、出生情况，转诊信息等等
            intPosY += (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.LeftX, intPosY,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX, intPosY);//下笔第6条横线
            rectF.X = 30; rectF.Y = intPosY; rectF.Width = 200;
            e.Graphics.DrawString("助产机构名称________", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第6行第一格
            // Twelve leading spaces shift the institution name right, so the centred text lands on
            // the underscores after the label.
            e.Graphics.DrawString("            " + this.m_objNewbornHomeVisitRecordVo.m_strHELPATLAMBINGNAME_VCHR, this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第6行第一格
            e.Graphics.DrawLine(this.m_GridPen, 240, intPosY, 240, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);//第6行第2格
            rectF.X = 240; rectF.Width = 450;
            e.Graphics.DrawString("出生情况 1顺产 2头吸 3产钳 4剖宫 5双多胎 6臀部 7其他_____", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第6行第2格
            // The other-birth-state text is padded with spaces so it lands on the final blank of
            // the option list.
            e.Graphics.DrawString("                                                 " + this.m_objNewbornHomeVisitRecordVo.m_strBORNSTATE_OTHER_VCHR, this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第6行第2格
            e.Graphics.DrawLine(this.m_GridPen, 690, intPosY, 690, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            rectF.X = 690; rectF.Width = 97;
            e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第6行第2格
            rectF.X = 690; rectF.Width = 100;
            // The cell shows two boxes, but only one code is drawn. It uses a box starting at 680
            // and 100 wide, so it centres at 730.
            e.Graphics.DrawString("□/□", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第6行第2格
            rectF.X = 680;
            // A code of 0 is treated as no entry and leaves the box empty. Every coded box below
            // follows the same rule.
            if (this.m_objNewbornHomeVisitRecordVo.m_intBORNSTATE_INT == 0)
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            else
            {
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intBORNSTATE_INT.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            rectF.X = (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX + 3; rectF.Width = -3;
            strSex = string.Empty; strValue = string.Empty;
            intPosY += (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.LeftX, intPosY,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX, intPosY);//下笔第7条横线
            // This row has no separator before 690. The box from -140, 650 wide, centres the
            // asphyxia options at 185.
            rectF.X = -140; rectF.Y = intPosY; rectF.Width = 650;
            e.Graphics.DrawString("新生儿窒息 1 无  2 有 （轻  中  重）", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第7行第1格
            e.Graphics.DrawLine(this.m_GridPen, 690, intPosY, 690, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            rectF.X = 690; rectF.Width = 100;
            e.Graphics.DrawString("□", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第7行第2格
            if (this.m_objNewbornHomeVisitRecordVo.m_intNEWBORNCHOKE_INT == 0)
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            else e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intNEWBORNCHOKE_INT.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            // Severity ticks are drawn only when asphyxia is answered 2. NEWBORNCHOKED values 1, 2
            // and 3 move a 100-wide box to 200, 220 or 240, centring the tick at 250, 270 or 290,
            // under the three severity words. Any other value draws no tick.
            if (this.m_objNewbornHomeVisitRecordVo.m_intNEWBORNCHOKE_INT == 2)
            {
                if (this.m_objNewbornHomeVisitRecordVo.m_intNEWBORNCHOKED_INT == 1)
                {
                    strSex = "√";
                    rectF.X = 200;
                    e.Graphics.DrawString(strSex, this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
                }
                if (this.m_objNewbornHomeVisitRecordVo.m_intNEWBORNCHOKED_INT == 2)
                {
                    strSex = "√";
                    rectF.X = 220;
                    e.Graphics.DrawString(strSex, this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
                }
                if (this.m_objNewbornHomeVisitRecordVo.m_intNEWBORNCHOKED_INT == 3)
                {
                    strSex = "√";
                    rectF.X = 240;
                    e.Graphics.DrawString(strSex, this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
                }
            }
            rectF.X = (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX + 3; rectF.Width = -3;
            strSex = string.Empty; strValue = string.Empty;
            intPosY += (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep;//第8条横线
            e.Graphics.DrawLine(this.m_GridPen,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.LeftX, intPosY,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX, intPosY);//下笔第8条横线
            // The malformation options centre at 160, from -165 plus half of 650.
            rectF.X = -165; rectF.Y = intPosY; rectF.Width = 650;
            e.Graphics.DrawString("是否有畸形 1 无  2 有 _______", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第8行第1格
             // Any answer other than 1, including 0, appends the description to the empty scratch
             // string and draws it from -30, centred at 295, over the blank. A null description
             // concatenates as empty text.
             if (this.m_objNewbornHomeVisitRecordVo.m_intABNORMALITY_INT == 1)
            {
                strSex = strSex ?? "";
            }
            else
            {
                strSex += this.m_objNewbornHomeVisitRecordVo.m_strABNORMALITY_VCHR;
                rectF.X = -30;
                e.Graphics.DrawString(strSex ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            e.Graphics.DrawLine(this.m_GridPen, 690, intPosY, 690, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            rectF.X = 690; rectF.Width = 100;
            e.Graphics.DrawString("□", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第8行第2格
            if (this.m_objNewbornHomeVisitRecordVo.m_intABNORMALITY_INT == 0)
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            else e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intABNORMALITY_INT.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            rectF.X = (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX + 3; rectF.Width = -3;
            strSex = string.Empty; strValue = string.Empty;
            intPosY += (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.LeftX, intPosY,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX, intPosY);//下笔第9条横线
            // The hearing options centre at 195. Only the coded box to the right carries the
            // answer.
            rectF.X = -130; rectF.Y = intPosY; rectF.Width = 650;
            e.Graphics.DrawString("新生儿听力筛查 1 通过  2 未通过 3 未筛查 ", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第9行第1格
            e.Graphics.DrawLine(this.m_GridPen, 690, intPosY, 690, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            rectF.X = 690; rectF.Width = 100;
            e.Graphics.DrawString("□", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第9行第2格
            if (this.m_objNewbornHomeVisitRecordVo.m_intNEWBORNHEARCHECK_INT == 0)
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            else e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intNEWBORNHEARCHECK_INT.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            rectF.X = (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX + 3; rectF.Width = -3;
            intPosY += (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.LeftX, intPosY,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX, intPosY);//下笔第10条横线
            // Weight, length and feeding mode split this row at 290, 440 and 690. Leading spaces
            // shift each value onto its underscore blank inside the centred box.
            rectF.X = 10; rectF.Y = intPosY; rectF.Width = 250;
            e.Graphics.DrawString("新生儿出生体重______kg", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第10行第1格
            e.Graphics.DrawString("         " + this.m_objNewbornHomeVisitRecordVo.m_strNEWBORNWEIGHT_VCHR, this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第10行第1格
            e.Graphics.DrawLine(this.m_GridPen, 290, intPosY, 290, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            rectF.X = 290; rectF.Width = 150;
            e.Graphics.DrawString("出生身长______cm", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第10行第2格
            e.Graphics.DrawString("    " + this.m_objNewbornHomeVisitRecordVo.m_strNEWBORNHEIGHT_VCHR, this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第10行第2格
            e.Graphics.DrawLine(this.m_GridPen, 440, intPosY, 440, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            rectF.X = 440; rectF.Width = 250;
            e.Graphics.DrawString("喂养方式 1 纯母乳 2 混合 3 人工", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第10行第3格
            e.Graphics.DrawLine(this.m_GridPen, 690, intPosY, 690, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            rectF.X = 690; rectF.Width = 97;
            e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第10行第4格
            rectF.X = 690; rectF.Width = 100;
            e.Graphics.DrawString("□", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第10行第4格
            if (this.m_objNewbornHomeVisitRecordVo.m_intFEEDMODE_INT == 0)
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            else e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intFEEDMODE_INT.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            rectF.X = (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX + 3; rectF.Width = -3;
            intPosY += (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.LeftX, intPosY,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX, intPosY);//下笔第11条横线
            // This row is drawn 3 units lower than the row line. The temperature label centres at
            // 112 (-63 + 175).
            rectF.X = -63; rectF.Y = intPosY + 3; rectF.Width = 350;
            e.Graphics.DrawString("体温  _________℃", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第11行第1格
            // A zero temperature is left blank. Any other value prints in a box from 63, 80 wide,
            // centred at 103 and padded right by six spaces.
            if (this.m_objNewbornHomeVisitRecordVo.m_fltTEMPERATURE_INT != 0)
            {
                rectF.X = 63; rectF.Width = 80;
                e.Graphics.DrawString("      " + this.m_objNewbornHomeVisitRecordVo.m_fltTEMPERATURE_INT.ToString(), this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            e.Graphics.DrawLine(this.m_GridPen, 390, intPosY, 390, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            rectF.X = 390; rectF.Width = 300;
            // The X of 390 set just before is overwritten. The breathing label uses 340 to 640 and
            // centres at 490. This row draws no answer box in the right column, although the
            // separator at 690 is still drawn.
            rectF.X = 340; e.Graphics.DrawString("呼吸频率  ________次/分钟", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第11行第2格
            // A breathing rate of 0 is left blank. Otherwise it is drawn in the label's own box
            // with leading spaces, which move it right toward the blank.
            if (this.m_objNewbornHomeVisitRecordVo.m_intBREATHINGRATE_INT != 0)
            {
                e.Graphics.DrawString("      " + this.m_objNewbornHomeVisitRecordVo.m_intBREATHINGRATE_INT.ToString(), this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            rectF.X = 690; rectF.Width = 97;
            e.Graphics.DrawLine(this.m_GridPen, 690, intPosY, 690, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            strSex = string.Empty;
            intPosY += (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.LeftX, intPosY,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX, intPosY);//下笔第12条横线
            // Pulse label centred at 130. A non-zero pulse prints from -60, centred at 265 before
            // its padding.
            rectF.X = -45; rectF.Y = intPosY; rectF.Width = 350;
            e.Graphics.DrawString("脉率  _________次/分钟", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第12行第1格
            if (this.m_objNewbornHomeVisitRecordVo.m_intPULSERATE_INT != 0)
            {
                rectF.X = -60;
                e.Graphics.DrawString("   " + this.m_objNewbornHomeVisitRecordVo.m_intPULSERATE_INT.ToString(), this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            e.Graphics.DrawLine(this.m_GridPen, 390, intPosY, 390, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            rectF.X = 390; rectF.Width = 300;
            e.Graphics.DrawString("面色 1 红润 2 黄染 3 其他_____________", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第12行第2格
            // The other-complexion text is drawn for every complexion code, padded to reach the
            // blank at the end of the option list.
            e.Graphics.DrawString("                         " + this.m_objNewbornHomeVisitRecordVo.m_strCOMPLEXION_OTHER_VCHR, this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第12行第2格
            e.Graphics.DrawLine(this.m_GridPen, 690, intPosY, 690, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            rectF.X = 690; rectF.Width = 100;
            e.Graphics.DrawString("□/□", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第12行第2格
            rectF.X = 680;
            // Only codes 1, 2 and 3 draw a digit, centred at 730 from X 680. Any other code leaves
            // the boxes empty.
            if (this.m_objNewbornHomeVisitRecordVo.m_intCOMPLEXION_INT == 1)
            {
                e.Graphics.DrawString("1", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            if (this.m_objNewbornHomeVisitRecordVo.m_intCOMPLEXION_INT == 2)
            {
                e.Graphics.DrawString("2", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            if (this.m_objNewbornHomeVisitRecordVo.m_intCOMPLEXION_INT == 3)
            {
                e.Graphics.DrawString("3", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            else e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
           
            rectF.X = (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX + 3; rectF.Width = -3;
            strSex = string.Empty; strValue = string.Empty;
            intPosY += (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.LeftX, intPosY,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX, intPosY);//下笔第13条横线
            rectF.X = 40; rectF.Y = intPosY; rectF.Width = 650;
            e.Graphics.DrawString("前囟  ________cm×_______cm    1 正常 2 膨胀 3 凹陷 4 其他__________________________" + this.m_objNewbornHomeVisitRecordVo.m_strBREGMADEVELOPMENTQT_VCHR, this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第13行第1格
            rectF.X = 440;
            e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_strBREGMADEVELOPMENTQT_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第13行第1格
            // The two fontanel measurements go over the two blanks of the label. The horizontal
            // value centres at 125 (-200 + 325) and the vertical one at 205 (-120 + 325). Each is
            // printed only when it is non-zero.
            rectF.X = -200;
            if (this.m_objNewbornHomeVisitRecordVo.m_intBREGMA_H_INT != 0)
            {
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intBREGMA_H_INT.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            if (this.m_objNewbornHomeVisitRecordVo.m_intBREGMA_V_INT != 0)
            {
                rectF.X = -120;
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intBREGMA_V_INT.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            e.Graphics.DrawLine(this.m_GridPen, 690, intPosY, 690, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            rectF.X = 690; rectF.Width = 100;
            e.Graphics.DrawString("□", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);	//13行第2格
            // The fontanel state code goes in the right-hand box. 0 leaves it empty.
            if (this.m_objNewbornHomeVisitRecordVo.m_intBREGMADEVELOPMENT_INT == 0)
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            else e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intBREGMADEVELOPMENT_INT.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            rectF.X = (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX + 3; rectF.Width = -3;
            strSex = string.Empty; strValue = string.Empty;
            intPosY += (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.LeftX, intPosY,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX, intPosY);//下笔第14条横线
            rectF.X = 20; rectF.Y = intPosY; rectF.Width = 350;
            // In the eye row, and in the ear, nose, mouth, heart-lung and abdomen rows below, the
            // code is drawn from 155 in a 350-wide box. It centres at 330, toward the label's
            // trailing box.
            e.Graphics.DrawString("眼     1  未见异常   2  异常 ________□", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第14行第1格
            rectF.X = 155;
            if (this.m_objNewbornHomeVisitRecordVo.m_intEYESCHECK_INT == 0)
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            else e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intEYESCHECK_INT.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            // Answer 1, nothing abnormal, prints no text. Any other answer, including 0, prints
            // the abnormality text from 110, centred at 285, over the blank.
            if (this.m_objNewbornHomeVisitRecordVo.m_intEYESCHECK_INT == 1)
            {
                strSex = "";
            }
            else
            {
                strSex = this.m_objNewbornHomeVisitRecordVo.m_strEYESCHECK_VCHR;
            }
            rectF.X = 110;
            e.Graphics.DrawString(strSex ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            e.Graphics.DrawLine(this.m_GridPen, 390, intPosY, 390, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            rectF.X = 390; rectF.Width = 300;
            e.Graphics.DrawString("四肢活动度  1未见异常 2异常 __________", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第14行第2格
            // For limb movement, answer 1 prints no text. Any other answer prints the description
            // in the label's own box from 390.
            if (this.m_objNewbornHomeVisitRecordVo.m_intLIMBSACTIVTY_INT == 1)
            {
                strValue = "";
            }
            else
            {
                strValue = this.m_objNewbornHomeVisitRecordVo.m_strLIMBSACTIVTY_VCHR;
            }
            rectF.X = 390;
            e.Graphics.DrawString(strValue ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            e.Graphics.DrawLine(this.m_GridPen, 690, intPosY, 690, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            // The same limb code also prints in the right-hand column box, so the answer appears
            // twice on the row.
            rectF.X = 690; rectF.Width = 100;
            e.Graphics.DrawString("□", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//14行第四格
            if (this.m_objNewbornHomeVisitRecordVo.m_intLIMBSACTIVTY_INT == 0)
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            else e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intLIMBSACTIVTY_INT.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            rectF.X = (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX + 3; rectF.Width = -3;
            strSex = string.Empty; strValue = string.Empty;
            intPosY += (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.LeftX, intPosY,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX, intPosY);//下笔第15条横线
            rectF.X = 20; rectF.Y = intPosY; rectF.Width = 350;
            e.Graphics.DrawString("耳     1  未见异常   2  异常 ________□", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第15行第1格
            rectF.X = 155;
            if (this.m_objNewbornHomeVisitRecordVo.m_intEARSCHECK_INT == 0)
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            else e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intEARSCHECK_INT.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            if (this.m_objNewbornHomeVisitRecordVo.m_intEARSCHECK_INT == 1)
            {
                strSex = "";
            }
            else
            {
                strSex = this.m_objNewbornHomeVisitRecordVo.m_strEARSCHECK_YC_VCHR;
            }
            rectF.X = 110;
            e.Graphics.DrawString(strSex ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            e.Graphics.DrawLine(this.m_GridPen, 390, intPosY, 390, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            rectF.X = 390; rectF.Width = 300;
            e.Graphics.DrawString("颈部包块  1 无 2 有 __________________", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第15行第2格
            rectF.X = 410;
            // The neck-mass text is drawn whenever it is present, whatever the coded answer. It
            // centres at 560.
            e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_strNECKMASSES_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            e.Graphics.DrawLine(this.m_GridPen, 690, intPosY, 690, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            rectF.X = 690; rectF.Width = 100;
            e.Graphics.DrawString("□", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第15行第4格
            if (this.m_objNewbornHomeVisitRecordVo.m_intNECKMASSES_INT == 0)
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            else e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intNECKMASSES_INT.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            rectF.X = (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX + 3; rectF.Width = -3;
            strSex = string.Empty; strValue = string.Empty;
            intPosY += (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.LeftX, intPosY,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX, intPosY);//下笔第16条横线
            rectF.X = 20; rectF.Y = intPosY; rectF.Width = 350;
            e.Graphics.DrawString("鼻     1  未见异常   2  异常 ________□", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第16行第1格
            rectF.X = 155;
            // Unlike the rows around it, the nose code prints only when it is greater than 0, so a
            // negative code also leaves the box empty.
            if (this.m_objNewbornHomeVisitRecordVo.m_intNOSECHECK_INT > 0)
            {
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intNOSECHECK_INT.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            else
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            // Answer 1 prints no text. Any other answer prints the free text read on the next
            // branch from 110.
            if (this.m_objNewbornHomeVisitRecordVo.m_intNOSECHECK_INT == 1)
            {
                strSex = "";
            }
            else
            {
                strSex = this.m_objNewbornHomeVisitRecordVo.m_strEARSCHECK_YC_VCHR;
            }
            rectF.X = 110;
            e.Graphics.DrawString(strSex ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            e.Graphics.DrawLine(this.m_GridPen, 390, intPosY, 390, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            rectF.X = 390; rectF.Width = 300;
            e.Graphics.DrawString("皮肤 1未见异常 2湿疹 3糜烂 4其他______", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第16行第2格
            rectF.X = 500;
            // Skin text prints only for answer 4, "other", from 500, centred at 650.
            if (this.m_objNewbornHomeVisitRecordVo.m_intSKINCHECK_INT == 4)
            {
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_strSKINCHECK_QT_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            e.Graphics.DrawLine(this.m_GridPen, 690, intPosY, 690, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            rectF.X = 690; rectF.Width = 100;
            e.Graphics.DrawString("□", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第16行第4格
            if (this.m_objNewbornHomeVisitRecordVo.m_intSKINCHECK_INT == 0)
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            else e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intSKINCHECK_INT.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            rectF.X = (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX + 3; rectF.Width = -3;
            strSex = string.Empty; strValue = string.Empty;
            intPosY += (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.LeftX, intPosY,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX, intPosY);//下笔第17条横线
            rectF.X = 20; rectF.Y = intPosY; rectF.Width = 350;
            e.Graphics.DrawString("口腔   1  未见异常   2  异常 ________□", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第17行第1格
            rectF.X = 155;
            if (this.m_objNewbornHomeVisitRecordVo.m_intMOUTH_INT == 0)
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            else e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intMOUTH_INT.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            if (this.m_objNewbornHomeVisitRecordVo.m_intMOUTH_INT == 1)
            {
                strSex = "";
            }
            else
            {
                strSex = this.m_objNewbornHomeVisitRecordVo.m_strMOUTH_VCHR;
            }
            rectF.X = 110;
            e.Graphics.DrawString(strSex ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            e.Graphics.DrawLine(this.m_GridPen, 390, intPosY, 390, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            rectF.X = 390; rectF.Width = 300;
            e.Graphics.DrawString("肛门  1 未见异常 2 异常 ______________", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第17行第2格
            rectF.X = 430;
            // Anus text prints only for answer 2, abnormal, padded by five spaces and centred
            // around 600.
            if (this.m_objNewbornHomeVisitRecordVo.m_intANUS_INT == 2)
            {
                e.Graphics.DrawString("     " + this.m_objNewbornHomeVisitRecordVo.m_strANUS_VCHR, this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            e.Graphics.DrawLine(this.m_GridPen, 690, intPosY, 690, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            rectF.X = 690; rectF.Width = 100;
            e.Graphics.DrawString("□", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第17行第4格
            if (this.m_objNewbornHomeVisitRecordVo.m_intANUS_INT == 0)
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            else e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intANUS_INT.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            rectF.X = (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX + 3; rectF.Width = -3;
            strSex = string.Empty; strValue = string.Empty;
            intPosY += (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.LeftX, intPosY,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX, intPosY);//下笔第18条横线
            rectF.X = 20; rectF.Y = intPosY; rectF.Width = 350;
            e.Graphics.DrawString("心肺   1  未见异常   2  异常 ________□", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第18行第1格
            rectF.X = 155;
            if (this.m_objNewbornHomeVisitRecordVo.m_intHEARTLUNG_INT == 0)
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            else e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intHEARTLUNG_INT.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            if (this.m_objNewbornHomeVisitRecordVo.m_intHEARTLUNG_INT == 1)
            {
                strSex = "";
            }
            else strSex = this.m_objNewbornHomeVisitRecordVo.m_strHEARTLUNG_VCHR;
            rectF.X = 110;
            e.Graphics.DrawString(strSex ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            e.Graphics.DrawLine(this.m_GridPen, 390, intPosY, 390, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            rectF.X = 390; rectF.Width = 300;
            e.Graphics.DrawString("外生殖器  1 未见异常 2 异常 ___________", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第18行第2格
            rectF.X = 460;
            // Genital text prints only for answer 2. Its box starts at 460, so it centres at 610.
            if (this.m_objNewbornHomeVisitRecordVo.m_intGENITALIA_INT == 2)
            {
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_strGENITALIA_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            e.Graphics.DrawLine(this.m_GridPen, 690, intPosY, 690, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            rectF.X = 690; rectF.Width = 100;
            e.Graphics.DrawString("□", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第18行第4格
            if (this.m_objNewbornHomeVisitRecordVo.m_intGENITALIA_INT == 0)
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            else e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intGENITALIA_INT.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            rectF.X = (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX + 3; rectF.Width = -3;
            strSex = string.Empty; strValue = string.Empty;
            intPosY += (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.LeftX, intPosY,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX, intPosY);//下笔第19条横线
            rectF.X = 20; rectF.Y = intPosY; rectF.Width = 350;
            e.Graphics.DrawString("腹部   1  未见异常   2  异常 ________□", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第19行第1格
            rectF.X = 155;
            if (this.m_objNewbornHomeVisitRecordVo.m_intSINKFATTINESS_INT == 0)
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            else e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intSINKFATTINESS_INT.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            if (this.m_objNewbornHomeVisitRecordVo.m_intSINKFATTINESS_INT == 1)
            {
                strSex = "";
            }
            else
            {
                strSex = this.m_objNewbornHomeVisitRecordVo.m_strSINKFATTINESS_VCHR;
            }
            rectF.X = 110;
            e.Graphics.DrawString(strSex ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            e.Graphics.DrawLine(this.m_GridPen, 390, intPosY, 390, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            rectF.X = 390; rectF.Width = 300;
            e.Graphics.DrawString("脊柱   1 未见异常 2 异常 ______________", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第19行第2格
            rectF.X = 440;
            // Spine text prints only for answer 2. Its box starts at 440, so it centres at 590.
            if (this.m_objNewbornHomeVisitRecordVo.m_intVERTEBRALCOLUMN_INT == 2)
            {
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_strVERTEBRALCOLUMN_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            e.Graphics.DrawLine(this.m_GridPen, 690, intPosY, 690, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            rectF.X = 690; rectF.Width = 100;
            e.Graphics.DrawString("□", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第19行第4格
            if (this.m_objNewbornHomeVisitRecordVo.m_intVERTEBRALCOLUMN_INT == 0)
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            else e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intVERTEBRALCOLUMN_INT.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            rectF.X = (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX + 3; rectF.Width = -3;
            strSex = string.Empty; strValue = string.Empty;
            intPosY += (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.LeftX, intPosY,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX, intPosY);//下笔第20条横线
            // The umbilical-cord options centre at 225 (-100 + 325) and run across the row, which
            // has no middle separator.
            rectF.X = -100; rectF.Y = intPosY; rectF.Width = 650;
            e.Graphics.DrawString("脐带 1 未脱  2 脱落 3 脐部有渗出 4 其他_________", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第20行第1格
            // Answers 1, 2 and 3 print no text. Any other value, 4 "other" or 0, prints the
            // description from 60, centred at 385.
            if ((this.m_objNewbornHomeVisitRecordVo.m_intUMBILICALCORD_INT == 1) || (this.m_objNewbornHomeVisitRecordVo.m_intUMBILICALCORD_INT == 2) || (this.m_objNewbornHomeVisitRecordVo.m_intUMBILICALCORD_INT == 3))
            {
                strSex = "";
            }
            else
            {
                strSex = this.m_objNewbornHomeVisitRecordVo.m_strUMBILICALCORD_VCHR;
            }
            rectF.X = 60;
            e.Graphics.DrawString(strSex ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            e.Graphics.DrawLine(this.m_GridPen, 690, intPosY, 690, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            rectF.X = 690; rectF.Width = 100;
            e.Graphics.DrawString("□", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第20行第4格
            if (this.m_objNewbornHomeVisitRecordVo.m_intUMBILICALCORD_INT == 0)
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            else e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intUMBILICALCORD_INT.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            rectF.X = (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX + 3; rectF.Width = -3;
            intPosY += (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.LeftX, intPosY,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX, intPosY);//下笔第21条横线
            // The referral row holds three text lines, at Y, Y + 25 and Y + 50, with no
            // separators, and it is 75 high instead of 25. "转诊" centres at 115.
            rectF.X = -210; rectF.Y = intPosY; rectF.Width = 650;
            e.Graphics.DrawString("转诊  1 无   2 有", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第21行第1格
            rectF.Y = intPosY + 25;
            // The reason label centres at 185 and its value at 265. The institution label, on the
            // third line, centres at 215 and its value at 315.
            rectF.X = -140;
            e.Graphics.DrawString("      原因_______________________", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第21行第1格
            rectF.X = -60;
            e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_strREFERRALSREASON_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            rectF.Y = intPosY + 50;
            rectF.X = -110; e.Graphics.DrawString("    机构及科室_______________________", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第21行第1格
            rectF.X = -10;
            e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_strREFERRALSORGANIZ_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            rectF.Y = intPosY + 50;
            rectF.X = 690; rectF.Width = 100;
            // The referral code box goes back to the first of the three lines, centred at 740.
            rectF.Y = intPosY;
            e.Graphics.DrawString("□", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            if (this.m_objNewbornHomeVisitRecordVo.m_intREFERRALS_INT == 0)
            {
                e.Graphics.DrawString("", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            }
            else e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_intREFERRALS_INT.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            rectF.X = (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX + 3; rectF.Width = -3;
            strSex = string.Empty; strValue = string.Empty;
            // Skips the full 75-unit height of the referral row, so the next line sits under its
            // third text line.
            intPosY += 75;
           
            e.Graphics.DrawLine(this.m_GridPen,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.LeftX, intPosY,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX, intPosY);//下笔第22条横线
            // The guidance options, 550 wide from -40, centre at 235. The separator at 590 leaves
            // a 197-wide box column holding four boxes centred at 690.
            rectF.X = -40; rectF.Y = intPosY + 3; rectF.Width = 550;
            e.Graphics.DrawString("指导 1 喂养指导 2 母乳喂养 3 护理治理 4 疾病预防指导", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第22行第1格
            e.Graphics.DrawLine(this.m_GridPen, 590, intPosY, 590, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            rectF.X = 590; rectF.Width = 200;
            e.Graphics.DrawString("□/□/□/□", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第22行第2格
            // GUIDE_CHR is a flag string with '1' meaning selected. With 4 characters, each
            // selected digit goes to a fixed box: X 555, 577, 600 or 622 in a 200-wide box,
            // centred at 655, 677, 700 or 722. A null string throws here, and lengths other than 4
            // and 5 draw no digits.
            if (this.m_objNewbornHomeVisitRecordVo.m_strGUIDE_CHR.Length == 4)
            {
                if (this.m_objNewbornHomeVisitRecordVo.m_strGUIDE_CHR[0] == '1')
                {
                    rectF.X = 555;
                    strSex = "1";
                    e.Graphics.DrawString(strSex ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
                }
                if (this.m_objNewbornHomeVisitRecordVo.m_strGUIDE_CHR[1] == '1')
                {
                    rectF.X = 577;
                    strSex = "2";
                    e.Graphics.DrawString(strSex ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
                }
                if (this.m_objNewbornHomeVisitRecordVo.m_strGUIDE_CHR[2] == '1')
                {
                    rectF.X = 600;
                    strSex = "3";
                    e.Graphics.DrawString(strSex ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
                }
                if (this.m_objNewbornHomeVisitRecordVo.m_strGUIDE_CHR[3] == '1')
                {
                    rectF.X = 622;
                    strSex = "4";
                    e.Graphics.DrawString(strSex ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
                }
            }
            else if (this.m_objNewbornHomeVisitRecordVo.m_strGUIDE_CHR.Length == 5)
            {
                // With 5 characters, the digits are packed left to right instead of placed by
                // option. j counts the digits already drawn, plus one, and the X used is 629 +
                // 22j. Example: "10101" draws "1" at 651, "3" at 673 and "5" at 695.
                int j = 1;
                // Near alignment makes X the text's left edge, so the packing formula sets where
                // each digit starts. The Y moves 3 units further down, to row top + 6.
                stringFormat.Alignment = StringAlignment.Near;
                stringFormat.LineAlignment = StringAlignment.Near;
                rectF.Y = rectF.Y+3;
                for (int i = 1; i <= 5; i++)
                {
                    if (this.m_objNewbornHomeVisitRecordVo.m_strGUIDE_CHR[i - 1] == '1')
                    {
                        rectF.X = 629 + j * 21 + j;
                        j++;
                        e.Graphics.DrawString(i.ToString() ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
                    }
                }
                // Centre alignment is restored for the rows that follow. The guidance text is then
                // drawn from 90, 260 wide, centred at 220, at row top + 13.
                stringFormat.Alignment = StringAlignment.Center;
                stringFormat.LineAlignment = StringAlignment.Center;
                rectF.X = 90; rectF.Y = rectF.Y + 7; rectF.Width = 260;
                e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_strGUIDANCE_VCHR, this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第22行第1格
            }
            rectF.X = (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX + 3; rectF.Width = -3;
            intPosY += (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.LeftX, intPosY,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX, intPosY);//下笔第23条横线
            // The visit-date row splits at 440. The date centres at 290, the next-visit place
            // label at 510 and its value at 640.
            rectF.X = 40; rectF.Y = intPosY + 3; rectF.Width = 100;
            e.Graphics.DrawString("本次访视日期", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第23行第1格
            rectF.X = 140; rectF.Width = 300;
            e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_dtmRECORDDATE_DAT.ToString("yyyy年MM月dd日") ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            e.Graphics.DrawLine(this.m_GridPen, 440, intPosY, 440, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            rectF.X = 360; rectF.Width = 300;
            e.Graphics.DrawString("下次随访地点", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第23行第2格
            rectF.X = 490;
            e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_strNEXTADDR_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            rectF.X = 740; rectF.Width = 47;
            // The last row, next visit date and the doctor's name, uses the visit-date row's
            // coordinates. Its lower border is the outer rectangle's bottom edge, at 751.
            intPosY += (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(this.m_GridPen,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.LeftX, intPosY,
                (int)clsChildHealthBasePrintTool.enmRectangleInfo.RightX, intPosY);//下笔第24条横线
            rectF.X = 40; rectF.Y = intPosY + 3; rectF.Width = 100;
            e.Graphics.DrawString("下次随访日期", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第24行第1格
            rectF.X = 140; rectF.Width = 300;
            e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_dtmNEXTDATE_DAT.ToString("yyyy年MM月dd日") ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            e.Graphics.DrawLine(this.m_GridPen, 440, intPosY, 440, intPosY + (int)clsChildHealthBasePrintTool.enmRectangleInfo.RowStep);
            rectF.X = 360; rectF.Width = 300;
            e.Graphics.DrawString("随访医生签名", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);//第24行第2格
            rectF.X = 490;
            e.Graphics.DrawString(this.m_objNewbornHomeVisitRecordVo.m_strRECORDDOCNAME_VCHR ?? "", this.m_fotContentFont, this.m_slbBrush, rectF, stringFormat);
            rectF.X = 740; rectF.Width = 47;
            #endregion
            #endregion
        }

        /// <summary>
        /// Prints one titled block of wrapped text, one line per call of m_mthPrintNextLine.
        /// Setting m_ObjPrintLineInfo loads the title, positions and text, and m_mthReset rewinds
        /// it so it can print again.
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            /// <summary>
            /// The line tool holds the content text and tracks which wrapped line comes next. All
            /// content lines are drawn through it in black 10.5pt SimSun.
            /// </summary>
            clsPrintRichTextContext m_objPrintLineTool;
            string m_strTitle;
            int m_intTitlePosX, m_intContentPosX, m_intContentWidth;

            public clsPrintContent()
            {
                this.m_objPrintLineTool = new clsPrintRichTextContext(Color.Black, new Font("SimSun", (float)10.5));
            }
            /// <summary>
            /// The first call draws the title and clears this flag. m_intContentAtNextLine set to 1
            /// puts the content below the title; any other value starts the content on the title's
            /// own line.
            /// </summary>
            bool m_blnIsFirstPrint = true;
            int m_intContentAtNextLine = 1;

            /// <summary>
            /// 处理下一行的信息
            /// </summary>
            /// <param name="p_intPosY">行号</param>
            /// <param name="p_objGrp">进行打印的图形对象</param>
            /// <param name="p_fntNormalText">正常的字体样式</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // 处理标题的打印
                if (this.m_blnIsFirstPrint == true)
                {
                    // The title prints in bold at its own X and the current Y, separate from the
                    // content's X.
                    Font fntTitle = new Font("SimSun", (float)10.5, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, fntTitle, Brushes.Black, this.m_intTitlePosX, p_intPosY);
                    this.m_blnIsFirstPrint = false;
                    // Worked example for two lines of content, starting at Y = 100: the title goes
                    // at 100 and Y becomes 125, the first line prints at 125 and Y becomes 150,
                    // and a second call prints the next line at 150, leaving Y at 175.
                    if (this.m_intContentAtNextLine == 1)
                        p_intPosY += 25;
                    // With no content at all, Y still advances a further 25, so an empty block
                    // with its title on its own line uses 50 units.
                    if (this.m_objPrintLineTool.m_BlnHaveNextLine() == false)
                        p_intPosY += 25;
                }
                //打印具体的内容
                if (this.m_objPrintLineTool.m_BlnHaveNextLine() == true)
                {
                    // At most one content line is printed per call, at the stored content X and
                    // width, after which Y moves down one row.
                    this.m_objPrintLineTool.m_mthPrintLine(this.m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY += 25;
                }
                //判断是否打印完毕
                if (this.m_objPrintLineTool.m_BlnHaveNextLine() == true)
                    this.m_blnHaveMoreLine = true;
                else
                {
                    this.m_blnHaveMoreLine = false;
                    // The block whose title contains 危险因素控制 adds an extra 25 units of space after
                    // its last line.
                    if(this.m_strTitle.Contains("危险因素控制"))
                        p_intPosY+=25;
                }
            }

            /// <summary>
            /// 用于重置
            /// </summary>
            public override void m_mthReset()
            {
                // Restores the first-print state and rewinds the line tool, so the same title and
                // text print again from the start.
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
                this.m_objPrintLineTool.m_mthRestartPrint();
            }

            /// <summary>
            /// 打印单行的具体信息格式
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    // Returns the base class's stored value. The setter below stores its parsed
                    // parts in this class's own fields.
                    return base.m_objPrintLineInfo;
                }
                set
                {
                    // A null value is ignored. Anything else must be an object[] with at least six
                    // items: text, title, title X, content X, content width, and the next-line
                    // flag. A different type throws InvalidCastException, and a shorter array
                    // throws IndexOutOfRangeException.
                    if (value != null)
                    {
                        object[] objInfo = (object[])value;
                        m_strTitle = objInfo[1].ToString();
                        // The three positions and the flag are parsed from their string forms, so
                        // a non-numeric item throws FormatException. Fields set before the failure
                        // keep their new values.
                        m_intTitlePosX = int.Parse(objInfo[2].ToString());
                        m_intContentPosX = int.Parse(objInfo[3].ToString());
                        m_intContentWidth = int.Parse(objInfo[4].ToString());
                        m_intContentAtNextLine = int.Parse(objInfo[5].ToString());
                        // The content text is handed to the line tool with an empty second
                        // argument. The line tool then splits it into the lines returned by later
                        // m_mthPrintNextLine calls.
                        this.m_objPrintLineTool.m_mthSetContextWithAllCorrect(objInfo[0].ToString(), "");
                    }
                }
            }
        }
    }
}
