/*
 * Draws a stroke patient follow-up record form onto a print page with GDI+. The form has a
 * centered title, the resident's name and code, then a bordered grid of fixed-coordinate rows.
 * Preprinted "□" options are ticked with "√" from flag strings and integer codes in the visit
 * record VO, and up to five medication rows come from the drug list. A caller stores the data with
 * m_mthSetPrintInfo, creates the fonts, pen and brush with m_mthInitPrintTool, calls
 * m_mthPrintPage with a PrintPageEventArgs, then releases the drawing objects with
 * m_mthDisposePrintTools; the page routine reads the stored VOs and drawing objects directly, so
 * that order matters. Every cell is drawn through one shared RectangleF and one StringFormat that
 * centers text both ways, so a tick's position is set by moving the rectangle's X while its width
 * stays fixed, and a running Y advances by 25 per row. The nested clsPrintContent separately
 * prints a titled block of text one line per call and reports whether lines remain.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Control;
namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 脑卒中
    /// </summary>
    public class clsNCZVisitRecordPrintTool_LJ : infPrintTool
    {
        /// <summary>
        /// These five objects are created together in m_mthInitPrintTool and released together in
        /// m_mthDisposePrintTools. Every draw call in m_mthPrintPageSub uses them, so a page can
        /// only be drawn between those two calls.
        /// </summary>
        private Font m_fotTitleFont;  //标题字体
        private Font m_fotSubTitleFont; //副标题字体
        private Font m_fotContentFont;  //正文部分字体
        private Pen m_GridPen;          //线宽笔
        private SolidBrush m_slbBrush;  //颜色画刷

        /// <summary>
        /// Read for the name and code in the header and for sex and birth date in the first table
        /// row; its members are read without null checks on the VO itself.
        /// </summary>
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO; //居民基本信息VO
        /// <summary>
        /// Supplies every ticked option, the vital signs, the doctor's name and the follow-up date.
        /// Its flag strings are read by character position, with '1' meaning the option at that
        /// position is ticked.
        /// </summary>
        private clsNCZVisitRecordVO m_objNCZVisitRecordVO;  //脑卒中随访记录VO
        /// <summary>
        /// Medication entries: entries 0 to 4 fill the five drug rows in order and later entries
        /// are not drawn. A null or short list leaves the remaining rows showing only their empty
        /// boxes.
        /// </summary>
        private List<clsVisitRecordDrugVO> m_ListRecord;

        /// <summary>
        /// 设置要打印的信息
        /// </summary>
        /// <param name="p_objCurrentInhabitantVO"></param>
        /// <param name="p_objContent"></param>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentInhabitantVO, object p_objContent)
        {  
            // Stores only the resident VO. The visit record and drug list keep whatever the
            // three-argument overload last assigned, and both are read again when a page is drawn.
            m_objCurrentInhabitantVO = p_objCurrentInhabitantVO;
        }
        
        /// <summary>
        /// 设置脑卒中随访记录打印的信息
        /// </summary>
        /// <param name="p_objCurrentInhabitantVO">个人VO</param>
        /// <param name="p_objNCZVisitRecordVO">脑卒中随访记录VO</param>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentInhabitantVO, clsNCZVisitRecordVO p_objNCZVisitRecordVO,List<clsVisitRecordDrugVO> p_ListRecord)
        {
            // Keeps the three references for m_mthPrintPageSub, which reads them at print time.
            // The resident and visit record must be non-null by then because their members are
            // read directly, while the drug list may be null or short and simply leaves rows
            // blank.
            m_objCurrentInhabitantVO = p_objCurrentInhabitantVO;
            m_objNCZVisitRecordVO = p_objNCZVisitRecordVO;
            m_ListRecord=p_ListRecord;

        }
        /// <summary>
        /// Only reports a missing visit record in a message box. It neither throws nor returns a
        /// status, so a caller that goes on to print still needs the record set.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            if (m_objNCZVisitRecordVO == null)
            {
                MessageBox.Show("脑卒中患者的随访记录尚未初始化", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        public void m_mthSetPrintContent(Object p_objPrintContent)
        {
        }

        public object m_objGetPrintInfo()
        {
            return null;
        }

        /// <summary>
        /// 初始化打印工具的字体、线宽笔、颜色画刷
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // Sizes are in points: 15 bold for the title, 12 bold for the name and code line, and
            // 10.5 regular for all table text. The pen is one unit wide and both pen and brush are
            // black.
            m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);
            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
        }
       
        /// <summary>
        /// 释放字体、线宽笔、颜色画刷
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Releases the objects made by m_mthInitPrintTool, so it must follow that call.
            // Afterwards the fields still refer to disposed objects, and m_mthInitPrintTool has to
            // run again before another page is drawn.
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
        /// Forwards the print-page event to the drawing routine. The argument must be a
        /// PrintPageEventArgs, otherwise the cast throws InvalidCastException before anything is
        /// drawn.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            m_mthPrintPageSub((System.Drawing.Printing.PrintPageEventArgs)p_objPrintArg);
        }
        public void m_mthEndPrint(object p_objPrintArg)
        {
           
        }
        /// <summary>
        /// Page coordinates of the table frame in the Graphics units of the print event. Width
        /// equals RightX − LeftX (787 − 40 = 747). Height minus 360 gives the 650-unit border drawn
        /// from Y 100 down to 750, which is exactly where the last 25-high row ends. RowStep is the
        /// height of one table row.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 30,
            BottomY = 1090,
            LeftX = 40,
            RightX = 787,
            RowStep = 25,
            Width = 747,
            Height = 1010
        }
        /// <summary>
        /// 打印页面
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintPageSub(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Running top edge of the current row. Traced through the method it is 30 for the
            // title, 80 for the name line and 100 for the table top, then grows by 25 per row
            // until the last row starts at 725 and ends at 750.
            int intTopY=30;//打印初始打印座标Y

            #region 打印标题
            // The title's x is derived from its measured width: it is drawn at 170 + (186 −
            // width/4) = 356 − width/4. A title measured 240 wide therefore starts at 296. A
            // 50-unit gap follows before the name line.
            SizeF sz = e.Graphics.MeasureString("脑卒中患者随访记录", m_fotTitleFont);
            int intStartX = (int)(186f - sz.Width / 4f);//打印初始打印座标X
            e.Graphics.DrawString("脑卒中患者随访记录", m_fotTitleFont, m_slbBrush, 170 + intStartX, intTopY);
            intTopY += 50; 
            #endregion

            #region 姓名和编号
            // The name line sits at Y 80, left-aligned at the table's left edge x 40. A null name
            // concatenates as empty, leaving just the label.
            SizeF sz1 = e.Graphics.MeasureString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont);
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, 40 , intTopY);

            System.Drawing.SizeF sz2 = e.Graphics.MeasureString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont);
            // The code is right-aligned: its measured width is subtracted from 787 and another 20
            // taken off. A 150-wide string therefore starts at 617 and ends 20 short of the
            // table's right edge.
            e.Graphics.DrawString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont, m_slbBrush, 787 - sz2.Width - 20, intTopY);
            intTopY += 20;
            #endregion

            #region 画出表格
            // Outer border of the whole table, 747 wide and 650 high from Y 100. The rows below
            // draw only their top lines and internal column lines, so this border supplies the
            // left, right and bottom edges.
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle((int)enmRectangleInfo.LeftX, intTopY, (int)enmRectangleInfo.Width, (int)enmRectangleInfo.Height-360));
            #endregion

            #region 打印表格前三行
            //第一行
            RectangleF drawFormat = new RectangleF();

            // One rectangle is reused for every cell. The StringFormat below centers text both
            // ways, so a string lands at the center of whatever X, Y, Width and Height are
            // current. Any field not reassigned carries over from the previous cell, which many
            // later steps rely on.
            drawFormat.X = (int)enmRectangleInfo.LeftX;
            drawFormat.Y = intTopY;
            drawFormat.Width = 100;
            drawFormat.Height = (int)enmRectangleInfo.RowStep;


            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;//水平居中对齐
            stringFormat.LineAlignment = StringAlignment.Center;//垂直居中对齐

            string strInfo1 = null;
            string strInfo2 = null;

            e.Graphics.DrawString("性  别", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            // Column boundaries of the first row sit at x 140, 390 and 490. Each vertical line
            // spans only this row's 25 units.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 100, intTopY, (int)enmRectangleInfo.LeftX + 100, intTopY + (int)enmRectangleInfo.RowStep);//话第一个表格的竖线
            drawFormat.X = (int)enmRectangleInfo.LeftX + 100;
            drawFormat.Width = 250;
            e.Graphics.DrawString("□ 男     □ 女", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            // A null sex leaves both boxes empty. The exact string "男" ticks the first box and any
            // other non-null value ticks the second. The tick rect is still 250 wide, so X 90
            // centers the tick at 215 and X 165 centers it at 290, either side of the options
            // string centered at 265.
            if (m_objCurrentInhabitantVO.m_strSEX_VCHR != null)
            {
                if (m_objCurrentInhabitantVO.m_strSEX_VCHR == "男")
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 50;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                else
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 125;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
            }

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 350, intTopY, (int)enmRectangleInfo.LeftX + 350, intTopY + (int)enmRectangleInfo.RowStep);//第二个表格的竖线
            drawFormat.X = (int)enmRectangleInfo.LeftX + 350;
            drawFormat.Width = 100;
            e.Graphics.DrawString("出生日期", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 450, intTopY, (int)enmRectangleInfo.LeftX + 450, intTopY + (int)enmRectangleInfo.RowStep);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 450;
            drawFormat.Width = 297;
            // The birth date is formatted as a four-digit year, two-digit month and two-digit day,
            // each followed by a Chinese unit character. It is centered in the 297-wide cell from
            // x 490 to the right edge.
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, drawFormat, stringFormat); //输出第二个表格里的内容 
            intTopY += (int)enmRectangleInfo.RowStep;

            //第二行
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intTopY, (int)enmRectangleInfo.RightX, intTopY);
            // The second row opens the 患病情况 block. Its label cell is 50 wide and 75 high, covering
            // Y 125 to 200, so the two symptom lines and the complication row sit beside it.
            drawFormat.X = (int)enmRectangleInfo.LeftX;
            drawFormat.Y = intTopY;
            drawFormat.Width = 50;
            drawFormat.Height = 75;
            e.Graphics.DrawString("患病\n情况", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            // 2 * 625 / 25 evaluates in integer arithmetic to 50, the width of the label cell, so
            // the line falls at x 90.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 2 * 625 / 25, intTopY, (int)enmRectangleInfo.LeftX + 2 * 625 / 25, intTopY + 75);

            drawFormat.X = (int)enmRectangleInfo.LeftX + 2 * 625 / 25;
            drawFormat.Width = 100;
            drawFormat.Height = 50;
            e.Graphics.DrawString("症状", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            // The symptom label cell is 100 wide and 50 high, spanning both symptom lines. Its
            // right boundary at x 190 therefore stops after 50 units.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 150, intTopY, (int)enmRectangleInfo.LeftX + 150, intTopY + 50);

            drawFormat.X = (int)enmRectangleInfo.LeftX + 140;
            drawFormat.Width = 607;
            // Height is still 50 from the label cell. Y = intTopY − 7 therefore puts the vertical
            // center 18 units below the row top (125 − 7 + 25 = 143), inside the first symptom
            // line.
            drawFormat.Y = intTopY - 7;
            e.Graphics.DrawString("□安静或活动起病 □头痛 □头晕 □恶心 □恶心呕吐 □烦躁 □高热 □血压升高", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);

            // Symptom flags use one character per option, '1' meaning ticked. Indexes 0 to 7
            // belong to this line and 8 to 14 to the next, so a non-empty string must hold at
            // least 15 characters. A null or empty string leaves every box blank.
            if (!string.IsNullOrEmpty(m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR))
            {
                if (m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[0] == '1')
                {
                    // Each tick keeps the 607 width, so its center is X + 303.5. Here X = 40 + 200
                    // − 328 = −88, giving a center of 215.5, left of the options string whose
                    // center is 180 + 303.5 = 483.5. Each later index moves the tick right by the
                    // change in its offset.
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 200 - 328;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[1] == '1')
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 200 - 201;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[2] == '1')
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 200 - 148;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[3] == '1')
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 200 - 95;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[4] == '1')
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 200 - 42;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[5] == '1')
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 200 + 41;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[6] == '1')
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 200 + 94;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[7] == '1')
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 200 + 147;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
            }
            else
            {
                // Drawing an empty string puts nothing on the page, so this branch and the
                // matching else branches below leave the boxes unticked.
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            //第三行
            intTopY += 25;
            // This line starts at x 190 rather than the left edge because the 患病情况 and 症状 label
            // cells span it.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 150, intTopY, (int)enmRectangleInfo.RightX, intTopY);

            drawFormat.X = (int)enmRectangleInfo.LeftX + 134;
            drawFormat.Width = 597;
            // Height is still 50, so Y = intTopY − 7 again centers text 18 units below the row
            // top. This options rect starts at x 174 and is 597 wide, so ticks on this line are
            // centered at X + 298.5.
            drawFormat.Y = intTopY - 7;
            e.Graphics.DrawString("□昏迷 □偏瘫 □偏盲 □肢体麻木 □吞咽困难 □声嘶 □其他症状__________", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (!string.IsNullOrEmpty(m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR))
            {
                if (m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[8] == '1')
                {
                    // X = 40 + 200 − 323 = −83 centers the tick at 215.5, the same column as index
                    // 0 on the line above.
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 200 - 323;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[9] == '1')
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 200 - 268;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[10] == '1')
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 200 - 214;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[11] == '1')
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 200 - 161;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[12] == '1')
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 200 - 79;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[13] == '1')
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 200 + 4;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[14] == '1')
                {
                    // Index 14 ticks its box and also prints the free-text symptom field. With X
                    // 420 and width 597, that text is centered at 718.5, toward the right end of
                    // the line. A null free-text field prints nothing.
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 200 + 57;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);

                    drawFormat.X = (int)enmRectangleInfo.LeftX + 200 + 180;
                    e.Graphics.DrawString(m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_VCHR ?? "", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }

            //第四行
            intTopY += 25;
            // The complication line starts at x 90, leaving the 患病情况 label cell unbroken. The 并发症
            // label occupies x 90 to 190, like the symptom label above it.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intTopY, (int)enmRectangleInfo.RightX, intTopY);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 50;
            drawFormat.Y = intTopY;
            drawFormat.Width = 100;
            drawFormat.Height = 25;
            e.Graphics.DrawString("并发症", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 150, intTopY, (int)enmRectangleInfo.LeftX + 150, intTopY + 25);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 111;
            drawFormat.Width = 597;
            // Height is 25 here, so Y = intTopY + 5 centers text 17.5 units below the row top.
            drawFormat.Y = intTopY + 5;
            e.Graphics.DrawString("□颅内压升高  □脑疝  □呼吸循环衰竭  □肺部感染  □心肾功能不全", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);

            // Complication flags use the same one-character-per-option scheme. Indexes 0 to 4 are
            // read, so a non-empty string needs at least five characters. Ticks are centered at X
            // + 298.5, so X = −83 gives 215.5.
            if (!string.IsNullOrEmpty(m_objNCZVisitRecordVO.m_strCOMPLICATION_CHR))
            {
                if (m_objNCZVisitRecordVO.m_strCOMPLICATION_CHR[0] == '1')
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 200 - 323;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_strCOMPLICATION_CHR[1] == '1')
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 200 - 217;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_strCOMPLICATION_CHR[2] == '1')
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 200 - 156;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_strCOMPLICATION_CHR[3] == '1')
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 200 - 36;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_strCOMPLICATION_CHR[4] == '1')
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 200 + 55;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }

            #endregion

            #region 打印表格第四行到第八行
            //第五行
            strInfo2 = string.Empty;
            intTopY += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intTopY, (int)enmRectangleInfo.RightX, intTopY);//5
            drawFormat.X = (int)enmRectangleInfo.LeftX;
            drawFormat.Y = intTopY;
            drawFormat.Width = 100;
            drawFormat.Height = 25;
            e.Graphics.DrawString("随访方式", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 100, intTopY, (int)enmRectangleInfo.LeftX + 100, intTopY + 25);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 100;
            drawFormat.Width = 600;
            e.Graphics.DrawString("1、 门诊  2、  家庭  3、  电话 （注：如果是电话随访，无需填写检查情况）", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            // The last cell of the visit-type row spans x 740 to 787.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 700, intTopY, (int)enmRectangleInfo.LeftX + 700, intTopY + 25);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 700;
            // Subtracting two members of the same enum yields the underlying int. This is 787 − 40
            // − 700 = 47, the width of that last cell.
            drawFormat.Width = enmRectangleInfo.RightX - enmRectangleInfo.LeftX - 700;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            // Visit type 1, 2 or 3 becomes the digit printed in the small cell, and 0 or any other
            // value leaves it blank. The digit is centered in the same 47-wide rect as the "□"
            // drawn just before, so it lands over the box.
            if (m_objNCZVisitRecordVO.m_intVISITTYPE_INT != 0)
            {
                if (m_objNCZVisitRecordVO.m_intVISITTYPE_INT == 1)
                {
                    strInfo2 = "1";
                }
                else if (m_objNCZVisitRecordVO.m_intVISITTYPE_INT == 2)
                {
                    strInfo2 = "2";
                }
                else if (m_objNCZVisitRecordVO.m_intVISITTYPE_INT == 3)
                {
                    strInfo2 = "3";
                }
            }
            else
            {
                strInfo2 = "";
            }
            e.Graphics.DrawString(strInfo2 ?? "", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
 
            //第六行
            intTopY += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intTopY, (int)enmRectangleInfo.RightX, intTopY);
            drawFormat.X = (int)enmRectangleInfo.LeftX;
            drawFormat.Y = intTopY;
            drawFormat.Width = 50;
            // The 检查情况 label is 50 wide and 50 high, spanning this row and the vital-signs row (Y
            // 225 to 275).
            drawFormat.Height = 50;
            e.Graphics.DrawString("检查\n情况", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intTopY, (int)enmRectangleInfo.LeftX + 50, intTopY + 50);

            drawFormat.X = (int)enmRectangleInfo.LeftX + 50;
            drawFormat.Width = (int)enmRectangleInfo.RightX - (int)enmRectangleInfo.LeftX - 50;
            drawFormat.Height = 25;
            e.Graphics.DrawString("本次检查情况", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);

            //第七行
            intTopY += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intTopY, (int)enmRectangleInfo.RightX, intTopY);
            // With X −10 and width 300, the rect's center is 140. The blood pressure label and
            // value share this rect.
            drawFormat.X = -10;//在此处这样改变x的值，可以把数值向左移（正数向右）
            drawFormat.Width = 300;
            drawFormat.Y = intTopY;
            e.Graphics.DrawString("血压：", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);

            // Blood pressure prints only when both fields are non-null, as the DBP field, "mmHg/",
            // then the SBP field. The 20 leading spaces widen the centered string, so its visible
            // part lands right of the label drawn at the same center.
            if (m_objNCZVisitRecordVO.m_strSIGN_BLUTDRUCK_DBP_VCHR != null && m_objNCZVisitRecordVO.m_strSIGN_BLUTDRUCK_SBP_VCHR != null)
            {
                e.Graphics.DrawString("                    " + m_objNCZVisitRecordVO.m_strSIGN_BLUTDRUCK_DBP_VCHR + " mmHg/" + m_objNCZVisitRecordVO.m_strSIGN_BLUTDRUCK_SBP_VCHR + " mmHg", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }

            // Vertical boundaries of the vital-signs row fall at x 310 and 560.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 270, intTopY, (int)enmRectangleInfo.LeftX + 270, intTopY + 25);


            // The pulse rect runs from 210 to 510 and is centered at 360. Label and value again
            // share the center, with leading spaces shifting the value right; a null pulse shows
            // only the label.
            drawFormat.X = (int)enmRectangleInfo.LeftX + 170;
            drawFormat.Width = 300;
            e.Graphics.DrawString("脉搏：", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);

            if (m_objNCZVisitRecordVO.m_strSIGN_PULSTAR_VCHR != null)
            {
                e.Graphics.DrawString("                    " + m_objNCZVisitRecordVO.m_strSIGN_PULSTAR_VCHR + " 次/分钟", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 520, intTopY, (int)enmRectangleInfo.LeftX + 520, intTopY + 25);

            // The respiration rect runs from 460 to 760 and is centered at 610. A null value shows
            // only the label.
            drawFormat.X = (int)enmRectangleInfo.LeftX + 420;
            drawFormat.Width = 300;
            e.Graphics.DrawString("呼吸：", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (m_objNCZVisitRecordVO.m_strSIGN_BREATHE_VCHR != null)
            {
                e.Graphics.DrawString("                    " + m_objNCZVisitRecordVO.m_strSIGN_BREATHE_VCHR + "次/分钟", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }

            //第八行
            intTopY += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intTopY, (int)enmRectangleInfo.RightX, intTopY);
            drawFormat.X = (int)enmRectangleInfo.LeftX;
            drawFormat.Y = intTopY;
            drawFormat.Width = 50;
            // The 用药情况 label is 225 high, from Y 275 to 500. It covers the header, the five drug
            // rows and the three medication-compliance rows below.
            drawFormat.Height = 225;
            e.Graphics.DrawString("用药\n\n情况", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intTopY, (int)enmRectangleInfo.LeftX + 50, intTopY + 225);

            // Height stays 225, so Y = intTopY − 100 places the vertical center at intTopY + 12.5,
            // the middle of this 25-high row. Every drug row repeats this offset for the same
            // reason.
            drawFormat.Y = intTopY - 100;
            drawFormat.X = (int)enmRectangleInfo.LeftX + 50;
            drawFormat.Width = 250;
            e.Graphics.DrawString("药物名称", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            // Column boundaries for the header and drug rows are x 340, 440 and 680. The frequency
            // area from 440 to 680 is later split into three 80-wide cells at 520 and 600.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 300, intTopY, (int)enmRectangleInfo.LeftX + 300, intTopY + 25);

            drawFormat.X = (int)enmRectangleInfo.LeftX + 300;
            drawFormat.Width = 100;
            e.Graphics.DrawString("每次剂量", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 400, intTopY, (int)enmRectangleInfo.LeftX + 400, intTopY + 25);

            drawFormat.X = (int)enmRectangleInfo.LeftX + 400;
            drawFormat.Width = 240;
            e.Graphics.DrawString("每次服用次数", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 640, intTopY, (int)enmRectangleInfo.LeftX + 640, intTopY + 25);

            drawFormat.X = (int)enmRectangleInfo.LeftX + 640;
            // Another enum subtraction: 787 − 40 − 640 = 107, the width of the 不良反应 column.
            drawFormat.Width = enmRectangleInfo.RightX - enmRectangleInfo.LeftX - 640;
            e.Graphics.DrawString("不良反应", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);

            //绑定从数据库里获取的内容
            //第九行
            intTopY += 25;
            // Drug rows: row n (0 to 4) reads m_ListRecord[n] and draws only when Count exceeds n.
            // A list of three entries therefore fills the first three rows and leaves two rows
            // with only empty boxes.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intTopY, (int)enmRectangleInfo.RightX, intTopY);

            drawFormat.Y = intTopY - 100;
            drawFormat.X = (int)enmRectangleInfo.LeftX + 50;
            drawFormat.Width = 250;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            // A null list or a null drug name leaves the name cell blank.
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 0)
                {
                    if (m_ListRecord[0].m_strdrugname_vchr != null)
                    {
                        e.Graphics.DrawString(m_ListRecord[0].m_strdrugname_vchr ?? "", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 300, intTopY, (int)enmRectangleInfo.LeftX + 300, intTopY + 25);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 300;
            drawFormat.Width = 100;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 0)
                {
                    if (m_ListRecord[0].m_strdrugdoseones_vchr != null)
                    {
                        // Dose and unit are joined with two spaces, and a null unit concatenates
                        // as empty, so only the dose prints. Nothing prints in this cell unless
                        // the dose itself is non-null.
                        e.Graphics.DrawString(m_ListRecord[0].m_strdrugdoseones_vchr + "  " + m_ListRecord[0].m_strdrupdoseunit_vchr, m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 400, intTopY, (int)enmRectangleInfo.LeftX + 400, intTopY + 25);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 400;
            drawFormat.Width = 80;
            // The frequency column is three 80-wide cells, each holding an empty box labeled qd,
            // bid or tid. The entry's frequency is compared exactly and case-sensitively, so at
            // most one of the three is ticked.
            e.Graphics.DrawString("□  qd", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 0)
                {
                    if (m_ListRecord[0].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[0].m_strdrupfrequency_vchr == "qd")
                        {
                            // With width 80, X 425 centers the tick at 465, 15 units left of the
                            // cell center 480 where the "□  qd" string is centered, shifting it
                            // toward the box. bid (X 500, center 540 against 560) and tid (X 582,
                            // center 622 against 640) use the same shift.
                            drawFormat.X = (int)enmRectangleInfo.LeftX + 385;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 480, intTopY, (int)enmRectangleInfo.LeftX + 480, intTopY + 25);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 480;
            drawFormat.Width = 80;
            e.Graphics.DrawString("□  bid", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 0)
                {
                    if (m_ListRecord[0].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[0].m_strdrupfrequency_vchr == "bid")
                        {
                            drawFormat.X = (int)enmRectangleInfo.LeftX + 460;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 560, intTopY, (int)enmRectangleInfo.LeftX + 560, intTopY + 25);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 560;
            drawFormat.Width = 80;
            e.Graphics.DrawString("□  tid", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 0)
                {
                    if (m_ListRecord[0].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[0].m_strdrupfrequency_vchr == "tid")
                        {
                            drawFormat.X = (int)enmRectangleInfo.LeftX + 542;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 640, intTopY, (int)enmRectangleInfo.LeftX + 640, intTopY + 25);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 640;
            drawFormat.Width = 107;
            // In the reactions column, a zero code leaves both boxes empty.
            e.Graphics.DrawString("□有  □无", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 0)
                {
                    // Code 2 moves the rect to X 648, centering the tick at 701.5, left of the
                    // string's center 733.5. Code 1 keeps X 680 and pads the tick with four
                    // leading spaces, so it lands right of center. Any other code ticks nothing.
                    if (m_ListRecord[0].m_intdrugreactions_int != 0)
                    {
                        if (m_ListRecord[0].m_intdrugreactions_int == 2)
                        {
                            drawFormat.X = (int)enmRectangleInfo.LeftX + 608;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                        if (m_ListRecord[0].m_intdrugreactions_int == 1)
                        {
                            e.Graphics.DrawString("    √", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }

            //第十行
            intTopY += 25;
            // The second drug row is identical to the first but reads index 1 and requires Count >
            // 1.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intTopY, (int)enmRectangleInfo.RightX, intTopY);

            drawFormat.Y = intTopY - 100;
            drawFormat.X = (int)enmRectangleInfo.LeftX + 50;
            drawFormat.Width = 250;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 1)
                {
                    if (m_ListRecord[1].m_strdrugname_vchr != null)
                    {
                        e.Graphics.DrawString(m_ListRecord[1].m_strdrugname_vchr ?? "", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 300, intTopY, (int)enmRectangleInfo.LeftX + 300, intTopY + 25);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 300;
            drawFormat.Width = 100;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 1)
                {
                    if (m_ListRecord[1].m_strdrugdoseones_vchr != null)
                    {
                        e.Graphics.DrawString(m_ListRecord[1].m_strdrugdoseones_vchr + "  " + m_ListRecord[1].m_strdrupdoseunit_vchr, m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 400, intTopY, (int)enmRectangleInfo.LeftX + 400, intTopY + 25);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 400;
            drawFormat.Width = 80;
            e.Graphics.DrawString("□  qd", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 1)
                {
                    if (m_ListRecord[1].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[1].m_strdrupfrequency_vchr == "qd")
                        {
                            drawFormat.X = (int)enmRectangleInfo.LeftX + 385;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 480, intTopY, (int)enmRectangleInfo.LeftX + 480, intTopY + 25);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 480;
            drawFormat.Width = 80;
            e.Graphics.DrawString("□  bid", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 1)
                {
                    if (m_ListRecord[1].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[1].m_strdrupfrequency_vchr == "bid")
                        {
                            drawFormat.X = (int)enmRectangleInfo.LeftX + 460;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 560, intTopY, (int)enmRectangleInfo.LeftX + 560, intTopY + 25);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 560;
            drawFormat.Width = 80;
            e.Graphics.DrawString("□  tid", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 1)
                {
                    if (m_ListRecord[1].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[1].m_strdrupfrequency_vchr == "tid")
                        {
                            drawFormat.X = (int)enmRectangleInfo.LeftX + 542;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 640, intTopY, (int)enmRectangleInfo.LeftX + 640, intTopY + 25);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 640;
            drawFormat.Width = 107;
            e.Graphics.DrawString("□有  □无", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 1)
                {
                    if (m_ListRecord[1].m_intdrugreactions_int != 0)
                    {
                        if (m_ListRecord[1].m_intdrugreactions_int == 2)
                        {
                            drawFormat.X = (int)enmRectangleInfo.LeftX + 608;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                        if (m_ListRecord[1].m_intdrugreactions_int == 1)
                        {
                            e.Graphics.DrawString("    √", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }

            //第十一行
            intTopY += 25;
            // The third drug row reads index 2 and requires Count > 2.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intTopY, (int)enmRectangleInfo.RightX, intTopY);

            drawFormat.Y = intTopY - 100;
            drawFormat.X = (int)enmRectangleInfo.LeftX + 50;
            drawFormat.Width = 250;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 2)
                {
                    if (m_ListRecord[2].m_strdrugname_vchr != null)
                    {
                        e.Graphics.DrawString(m_ListRecord[2].m_strdrugname_vchr ?? "", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 300, intTopY, (int)enmRectangleInfo.LeftX + 300, intTopY + 25);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 300;
            drawFormat.Width = 100;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 2)
                {
                    if (m_ListRecord[2].m_strdrugdoseones_vchr != null)
                    {
                        e.Graphics.DrawString(m_ListRecord[2].m_strdrugdoseones_vchr + "  " + m_ListRecord[2].m_strdrupdoseunit_vchr, m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 400, intTopY, (int)enmRectangleInfo.LeftX + 400, intTopY + 25);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 400;
            drawFormat.Width = 80;
            e.Graphics.DrawString("□  qd", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 2)
                {
                    if (m_ListRecord[2].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[2].m_strdrupfrequency_vchr == "qd")
                        {
                            drawFormat.X = (int)enmRectangleInfo.LeftX + 385;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 480, intTopY, (int)enmRectangleInfo.LeftX + 480, intTopY + 25);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 480;
            drawFormat.Width = 80;
            e.Graphics.DrawString("□  bid", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 2)
                {
                    if (m_ListRecord[2].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[2].m_strdrupfrequency_vchr == "bid")
                        {
                            drawFormat.X = (int)enmRectangleInfo.LeftX + 460;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 560, intTopY, (int)enmRectangleInfo.LeftX + 560, intTopY + 25);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 560;
            drawFormat.Width = 80;
            e.Graphics.DrawString("□  tid", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 2)
                {
                    if (m_ListRecord[2].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[2].m_strdrupfrequency_vchr == "tid")
                        {
                            drawFormat.X = (int)enmRectangleInfo.LeftX + 542;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 640, intTopY, (int)enmRectangleInfo.LeftX + 640, intTopY + 25);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 640;
            drawFormat.Width = 107;
            e.Graphics.DrawString("□有  □无", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 2)
                {
                    if (m_ListRecord[2].m_intdrugreactions_int != 0)
                    {
                        if (m_ListRecord[2].m_intdrugreactions_int == 2)
                        {
                            drawFormat.X = (int)enmRectangleInfo.LeftX + 608;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                        if (m_ListRecord[2].m_intdrugreactions_int == 1)
                        {
                            e.Graphics.DrawString("    √", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }

            //第十二行
            intTopY += 25;
            // The fourth drug row reads index 3 and requires Count > 3.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intTopY, (int)enmRectangleInfo.RightX, intTopY);

            drawFormat.Y = intTopY - 100;
            drawFormat.X = (int)enmRectangleInfo.LeftX + 50;
            drawFormat.Width = 250;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 3)
                {
                    if (m_ListRecord[3].m_strdrugname_vchr != null)
                    {
                        e.Graphics.DrawString(m_ListRecord[3].m_strdrugname_vchr ?? "", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 300, intTopY, (int)enmRectangleInfo.LeftX + 300, intTopY + 25);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 300;
            drawFormat.Width = 100;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 3)
                {
                    if (m_ListRecord[3].m_strdrugdoseones_vchr != null)
                    {
                        e.Graphics.DrawString(m_ListRecord[3].m_strdrugdoseones_vchr + "  " + m_ListRecord[3].m_strdrupdoseunit_vchr, m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 400, intTopY, (int)enmRectangleInfo.LeftX + 400, intTopY + 25);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 400;
            drawFormat.Width = 80;
            e.Graphics.DrawString("□  qd", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 3)
                {
                    if (m_ListRecord[3].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[3].m_strdrupfrequency_vchr == "qd")
                        {
                            drawFormat.X = (int)enmRectangleInfo.LeftX + 385;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 480, intTopY, (int)enmRectangleInfo.LeftX + 480, intTopY + 25);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 480;
            drawFormat.Width = 80;
            e.Graphics.DrawString("□  bid", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 3)
                {
                    if (m_ListRecord[3].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[3].m_strdrupfrequency_vchr == "bid")
                        {
                            drawFormat.X = (int)enmRectangleInfo.LeftX + 460;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 560, intTopY, (int)enmRectangleInfo.LeftX + 560, intTopY + 25);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 560;
            drawFormat.Width = 80;
            e.Graphics.DrawString("□  tid", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 3)
                {
                    if (m_ListRecord[3].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[3].m_strdrupfrequency_vchr == "tid")
                        {
                            drawFormat.X = (int)enmRectangleInfo.LeftX + 542;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 640, intTopY, (int)enmRectangleInfo.LeftX + 640, intTopY + 25);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 640;
            drawFormat.Width = 107;
            e.Graphics.DrawString("□有  □无", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 3)
                {
                    if (m_ListRecord[3].m_intdrugreactions_int != 0)
                    {
                        if (m_ListRecord[3].m_intdrugreactions_int == 2)
                        {
                            drawFormat.X = (int)enmRectangleInfo.LeftX + 608;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                        if (m_ListRecord[3].m_intdrugreactions_int == 1)
                        {
                            e.Graphics.DrawString("    √", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }

            //第十三行
            intTopY += 25;
            // The fifth and last drug row reads index 4; entries after it are never printed.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intTopY, (int)enmRectangleInfo.RightX, intTopY);

            drawFormat.Y = intTopY - 100;
            drawFormat.X = (int)enmRectangleInfo.LeftX + 50;
            drawFormat.Width = 250;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 4)
                {
                    if (m_ListRecord[4].m_strdrugname_vchr != null)
                    {
                        e.Graphics.DrawString(m_ListRecord[4].m_strdrugname_vchr ?? "", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 300, intTopY, (int)enmRectangleInfo.LeftX + 300, intTopY + 25);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 300;
            drawFormat.Width = 100;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 4)
                {
                    if (m_ListRecord[4].m_strdrugdoseones_vchr != null)
                    {
                        e.Graphics.DrawString(m_ListRecord[4].m_strdrugdoseones_vchr + "  " + m_ListRecord[4].m_strdrupdoseunit_vchr, m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 400, intTopY, (int)enmRectangleInfo.LeftX + 400, intTopY + 25);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 400;
            drawFormat.Width = 80;
            e.Graphics.DrawString("□  qd", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 4)
                {
                    if (m_ListRecord[4].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[4].m_strdrupfrequency_vchr == "qd")
                        {
                            drawFormat.X = (int)enmRectangleInfo.LeftX + 385;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 480, intTopY, (int)enmRectangleInfo.LeftX + 480, intTopY + 25);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 480;
            drawFormat.Width = 80;
            e.Graphics.DrawString("□  bid", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 4)
                {
                    if (m_ListRecord[4].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[4].m_strdrupfrequency_vchr == "bid")
                        {
                            drawFormat.X = (int)enmRectangleInfo.LeftX + 460;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 560, intTopY, (int)enmRectangleInfo.LeftX + 560, intTopY + 25);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 560;
            drawFormat.Width = 80;
            e.Graphics.DrawString("□  tid", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 4)
                {
                    if (m_ListRecord[4].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[4].m_strdrupfrequency_vchr == "tid")
                        {
                            drawFormat.X = (int)enmRectangleInfo.LeftX + 542;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 640, intTopY, (int)enmRectangleInfo.LeftX + 640, intTopY + 25);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 640;
            drawFormat.Width = 107;
            e.Graphics.DrawString("□有  □无", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 4)

                {
                    if (m_ListRecord[4].m_intdrugreactions_int != 0)
                    {
                        if (m_ListRecord[4].m_intdrugreactions_int == 2)
                        {
                            drawFormat.X = (int)enmRectangleInfo.LeftX + 608;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                        if (m_ListRecord[4].m_intdrugreactions_int == 1)
                        {
                            e.Graphics.DrawString("    √", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            #endregion

            #region 打印表格第九行到第十一行
            intTopY += 25;
            // Compliance block: horizontal lines start at x 90, so the 用药情况 label cell to the left
            // stays whole through Y 500.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intTopY, (int)enmRectangleInfo.RightX, intTopY);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 50;
            drawFormat.Y = intTopY;
            drawFormat.Width = 100;
            drawFormat.Height = 75;
            // The 服药情况 label spans three rows, Y 425 to 500, with its right boundary at x 190.
            e.Graphics.DrawString("服药\n情况", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 150, intTopY, (int)enmRectangleInfo.LeftX + 150, intTopY + 75);

            drawFormat.X = (int)enmRectangleInfo.LeftX + 150;
            drawFormat.Width = 300;
            // Height is 75 from the label, so Y = intTopY − 25 centers the options string at
            // intTopY + 12.5.
            drawFormat.Y = intTopY - 25;
            e.Graphics.DrawString("□ 规则服药  □ 不规则服药  □ 不服药", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            // Compliance code 1, 2 or 3 ticks one box. The 300-wide rect centers ticks at X + 150,
            // so X 58, 156 and 268 give centers 208, 306 and 418, against the string centered at
            // 340.
            if (m_objNCZVisitRecordVO.m_intTAKEMEDICINE_CHR != 0)
            {
                if (m_objNCZVisitRecordVO.m_intTAKEMEDICINE_CHR == 1)
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 18;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_intTAKEMEDICINE_CHR == 2)
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 116;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_intTAKEMEDICINE_CHR == 3)
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 228;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            //第十行
            intTopY += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 150, intTopY, (int)enmRectangleInfo.RightX, intTopY);

            drawFormat.X = (int)enmRectangleInfo.LeftX + 150;
            drawFormat.Y = intTopY;
            drawFormat.Width = 100;
            drawFormat.Height = 50;
            // The reason label is 100 by 50, covering this row and the next (Y 450 to 500).
            e.Graphics.DrawString("不规则\n服药原因", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 250, intTopY, (int)enmRectangleInfo.LeftX + 250, intTopY + 50);

            drawFormat.X = (int)enmRectangleInfo.LeftX + 250;
            drawFormat.Width = 450;
            // Height 50 with Y − 5 centers the options 20 units below the row top.
            drawFormat.Y = intTopY - 5;
            e.Graphics.DrawString("□ 经济原因    □ 忘记    □ 不良反应    □ 配药不方便", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            // Reasons print only when the compliance code is nonzero and not 3; code 3 leaves both
            // reason lines blank. Indexes 0 to 3 of the reason string are read here.
            if (m_objNCZVisitRecordVO.m_intTAKEMEDICINE_CHR != 0)
            {
                if (m_objNCZVisitRecordVO.m_intTAKEMEDICINE_CHR != 0)
                {
                    if (m_objNCZVisitRecordVO.m_intTAKEMEDICINE_CHR == 3)
                    {
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(m_objNCZVisitRecordVO.m_strTAKEMEDICINE_REASON_CHR))
                        {
                            if (m_objNCZVisitRecordVO.m_strTAKEMEDICINE_REASON_CHR[0] == '1')
                            {
                                // Ticks are centered at X + 225 in the 450-wide rect. X 94 gives
                                // 319, against the options string centered at 290 + 225 = 515.
                                drawFormat.X = (int)enmRectangleInfo.LeftX + 200 - 146;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                            }
                            if (m_objNCZVisitRecordVO.m_strTAKEMEDICINE_REASON_CHR[1] == '1')
                            {
                                drawFormat.X = (int)enmRectangleInfo.LeftX + 200 - 35;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                            }
                            if (m_objNCZVisitRecordVO.m_strTAKEMEDICINE_REASON_CHR[2] == '1')
                            {
                                drawFormat.X = (int)enmRectangleInfo.LeftX + 200 + 50;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                            }
                            if (m_objNCZVisitRecordVO.m_strTAKEMEDICINE_REASON_CHR[3] == '1')
                            {
                                drawFormat.X = (int)enmRectangleInfo.LeftX + 200 + 162;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                    }
                }
            }

            intTopY += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 250, intTopY, (int)enmRectangleInfo.RightX, intTopY);

            drawFormat.X = (int)enmRectangleInfo.LeftX + 250;
            drawFormat.Width = 250;
            drawFormat.Y = intTopY - 5;
            e.Graphics.DrawString("□ 不需要药物治疗  □ 其他 ", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            // The second reason line checks the string before the compliance code and reads
            // indexes 4 and 5, so a non-empty reason string needs six characters. Ticks here are
            // centered at X + 125 in the 250-wide rect, so X 197 gives 322.
            if (!string.IsNullOrEmpty(m_objNCZVisitRecordVO.m_strTAKEMEDICINE_REASON_CHR))
            {
                if (m_objNCZVisitRecordVO.m_intTAKEMEDICINE_CHR != 0)
                {
                    if (m_objNCZVisitRecordVO.m_intTAKEMEDICINE_CHR == 3)
                    {
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                    }
                    else
                    {
                        if (m_objNCZVisitRecordVO.m_strTAKEMEDICINE_REASON_CHR[4] == '1')
                        {
                            drawFormat.X = (int)enmRectangleInfo.LeftX + 200 - 43;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                        if (m_objNCZVisitRecordVO.m_strTAKEMEDICINE_REASON_CHR[5] == '1')
                        {
                            drawFormat.X = (int)enmRectangleInfo.LeftX + 200 + 102;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            //第十一行
            intTopY += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intTopY, (int)enmRectangleInfo.RightX, intTopY);

            drawFormat.X = (int)enmRectangleInfo.LeftX;
            drawFormat.Y = intTopY;
            drawFormat.Width = 130;
            drawFormat.Height = 25;
            // The 非药物治疗情况 row is a 130-wide label only; no value is drawn beside it.
            e.Graphics.DrawString("非药物治疗情况", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);

            //第十二行
            intTopY += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intTopY, (int)enmRectangleInfo.RightX, intTopY);
            drawFormat.X = (int)enmRectangleInfo.LeftX;
            drawFormat.Y = intTopY;
            drawFormat.Width = 130;
            // The measures label is 130 by 50, spanning this row and the next.
            drawFormat.Height = 50;
            e.Graphics.DrawString("非药物治疗措施", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 130, intTopY, (int)enmRectangleInfo.LeftX + 130, intTopY + 50);

            drawFormat.X = (int)enmRectangleInfo.LeftX + 130;
            drawFormat.Width = 617;
            drawFormat.Y = intTopY - 8;
            e.Graphics.DrawString("□限盐    □戒烟酒    □低脂饮食    □减肥    □适当运动    □乐观情绪", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            // Measure flags cover indexes 0 to 5 on this line and 6 to 9 on the next, so a
            // non-empty string needs ten characters. X = 40 + 130 − 256 = −86 centers the first
            // tick at 222.5.
            if (!string.IsNullOrEmpty(m_objNCZVisitRecordVO.m_strNONDRUGTHERAPY_CHR))
            {
                if (m_objNCZVisitRecordVO.m_strNONDRUGTHERAPY_CHR[0] == '1')
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 130 - 256;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_strNONDRUGTHERAPY_CHR[1] == '1')
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 130 - 181;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_strNONDRUGTHERAPY_CHR[2] == '1')
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 130 - 91;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_strNONDRUGTHERAPY_CHR[3] == '1')
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 130 + 13;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_strNONDRUGTHERAPY_CHR[4] == '1')
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 180 + 40;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_strNONDRUGTHERAPY_CHR[5] == '1')
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 180 + 146;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }

            // The row advances without a horizontal line, so both options lines sit inside one
            // 50-high cell beside the label.
            intTopY += 25;

            drawFormat.X = (int)enmRectangleInfo.LeftX + 109;
            drawFormat.Width = 617;
            // The same Y − 8 offset applies. This line's rect starts at x 149, so its text is
            // centered at 457.5, while ticks keep the X + 308.5 rule.
            drawFormat.Y = intTopY - 8;
            e.Graphics.DrawString("□肢体锻炼    □预防再梗塞或出血    □其他措施    □以上情况全无", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (!string.IsNullOrEmpty(m_objNCZVisitRecordVO.m_strNONDRUGTHERAPY_CHR))
            {
                if (m_objNCZVisitRecordVO.m_strNONDRUGTHERAPY_CHR[6] == '1')
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 130 - 256;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_strNONDRUGTHERAPY_CHR[7] == '1')
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 130 - 147;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_strNONDRUGTHERAPY_CHR[8] == '1')
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 130 + 17;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_strNONDRUGTHERAPY_CHR[9] == '1')
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 130 + 125;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }

            //第十三行
            intTopY += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intTopY, (int)enmRectangleInfo.RightX, intTopY);
            drawFormat.X = (int)enmRectangleInfo.LeftX;
            drawFormat.Y = intTopY;
            drawFormat.Width = 50;
            // The advice label is 50 by 150, covering six rows from Y 575 to 725.
            drawFormat.Height = 150;
            e.Graphics.DrawString("本次\n随访\n医师\n建议", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intTopY, (int)enmRectangleInfo.LeftX + 50, intTopY + 150);

            drawFormat.X = (int)enmRectangleInfo.LeftX + 50;
            drawFormat.Width = 200;
            // Height is 150, so Y = intTopY − 58 centers text at intTopY + 17. The 建议检查项目 row uses
            // the same offset.
            drawFormat.Y = intTopY - 50 - 8;
            e.Graphics.DrawString(" 1、药物治疗 □ ", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (!string.IsNullOrEmpty(m_objNCZVisitRecordVO.m_strDOCTORADVICE_CHR))
            {

                // Advice flags at indexes 0 to 2 each add a tick to one of the three cells on this
                // row. Each tick is drawn as a padded string in the same rect as its label, so the
                // number of leading spaces, not X, decides where it falls.
                if (m_objNCZVisitRecordVO.m_strDOCTORADVICE_CHR[0] == '1')
                {
                    e.Graphics.DrawString("             √", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
            }

            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 250, intTopY, (int)enmRectangleInfo.LeftX + 250, intTopY + 25);

            drawFormat.X = (int)enmRectangleInfo.LeftX + 250;
            drawFormat.Width = 300;
            e.Graphics.DrawString(" 2、膳食和体力活动 □ ", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (!string.IsNullOrEmpty(m_objNCZVisitRecordVO.m_strDOCTORADVICE_CHR))
            {
                if (m_objNCZVisitRecordVO.m_strDOCTORADVICE_CHR[1] == '1')
                {
                    e.Graphics.DrawString("                   √", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
            }

            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            // The advice cells on this row run from x 90 to 290, 290 to 590 and 590 to 787.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 250 + 300, intTopY, (int)enmRectangleInfo.LeftX + 250 + 300, intTopY + 25);

            drawFormat.X = (int)enmRectangleInfo.LeftX + 250 + 300;
            drawFormat.Width = 197;
            e.Graphics.DrawString(" 3、 血压控制  □", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (!string.IsNullOrEmpty(m_objNCZVisitRecordVO.m_strDOCTORADVICE_CHR))
            {
                if (m_objNCZVisitRecordVO.m_strDOCTORADVICE_CHR[2] == '1')
                {
                    e.Graphics.DrawString("               √", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            //第十四行
            intTopY += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intTopY, (int)enmRectangleInfo.RightX, intTopY);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 50;
            drawFormat.Y = intTopY - 50 - 8;
            drawFormat.Width = 150;
            e.Graphics.DrawString("4 、建议检查项目", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 200, intTopY, (int)enmRectangleInfo.LeftX + 200, intTopY + 25);

            drawFormat.X = (int)enmRectangleInfo.LeftX + 200;
            drawFormat.Width = 547;
            e.Graphics.DrawString("□脑CT  □血脂  □血糖  □心脏彩超  □动态心电图  □肢体活动  □其他", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            // Check-item flags are indexes 0 to 6, so a non-empty string needs seven characters.
            // Ticks are centered at X + 273.5 in the 547-wide rect, so X = −8 gives 265.5.
            if (!string.IsNullOrEmpty(m_objNCZVisitRecordVO.m_strDOCTORADVICE_CHECK_CHR))
            {
                if (m_objNCZVisitRecordVO.m_strDOCTORADVICE_CHECK_CHR[0] == '1')
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 200 - 248;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_strDOCTORADVICE_CHECK_CHR[1] == '1')
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 200 - 189;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_strDOCTORADVICE_CHECK_CHR[2] == '1')
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 200 - 128;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_strDOCTORADVICE_CHECK_CHR[3] == '1')
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 200 - 67;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_strDOCTORADVICE_CHECK_CHR[4] == '1')
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 200 + 22;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_strDOCTORADVICE_CHECK_CHR[5] == '1')
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 200 + 127;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_strDOCTORADVICE_CHECK_CHR[6] == '1')
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 200 + 218;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            //第十五行
            intTopY += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intTopY, (int)enmRectangleInfo.RightX, intTopY);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 50;
            drawFormat.Y = intTopY;
            drawFormat.Width = 100;
            drawFormat.Height = 75;
            // The 5、转诊 label is 100 by 75, spanning the referral row and both referral-aim lines
            // (Y 625 to 700).
            e.Graphics.DrawString("5、 转诊", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 150, intTopY, (int)enmRectangleInfo.LeftX + 150, intTopY + 75);

            drawFormat.X = (int)enmRectangleInfo.LeftX + 150;
            drawFormat.Width = 100;
            // Height 75 with Y − 25 centers text at intTopY + 12.5, as in the compliance block.
            drawFormat.Y = intTopY - 25;//表格里的文字
            e.Graphics.DrawString("是否需要转诊", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 250, intTopY, (int)enmRectangleInfo.LeftX + 250, intTopY + 25);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 250;
            drawFormat.Width = 100;
            e.Graphics.DrawString("□ 是  □ 否", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            // Referral code 1 pads the tick with leading spaces inside the 290-to-390 rect,
            // placing it right of that rect's center 340. Code 2 moves the rect to X 250,
            // centering the tick at 300. Any other code ticks nothing.
            if (m_objNCZVisitRecordVO.m_intREFERRALS_INT != 0)
            {
                if (m_objNCZVisitRecordVO.m_intREFERRALS_INT == 1)
                {
                    e.Graphics.DrawString("    √", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_intREFERRALS_INT == 2)
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 210;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 350, intTopY, (int)enmRectangleInfo.LeftX + 350, intTopY + 25);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 350;
            drawFormat.Width = 100;
            e.Graphics.DrawString("转诊原因", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 450, intTopY, (int)enmRectangleInfo.LeftX + 450, intTopY + 25);

            drawFormat.X = (int)enmRectangleInfo.LeftX + 450;
            drawFormat.Width = 297;
            e.Graphics.DrawString("□ 符合转诊条件   □ 患者要求", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            // Reason ticks appear only when the reason string is non-empty and the referral code
            // is 2; indexes 0 and 1 are read. Ticks are centered at X + 148.5 in the 297-wide
            // rect, so X 388 gives 536.5 and X 525 gives 673.5.
            if (!string.IsNullOrEmpty(m_objNCZVisitRecordVO.m_strREFERRALSREASON_VCHR))
            {
                if (m_objNCZVisitRecordVO.m_intREFERRALS_INT != 0)
                {
                    if (m_objNCZVisitRecordVO.m_intREFERRALS_INT == 2)
                    {
                        if (m_objNCZVisitRecordVO.m_strREFERRALSREASON_VCHR[0] == '1')
                        {
                            drawFormat.X = (int)enmRectangleInfo.LeftX + 450 - 102;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                        if (m_objNCZVisitRecordVO.m_strREFERRALSREASON_VCHR[1] == '1')
                        {
                            drawFormat.X = (int)enmRectangleInfo.LeftX + 450 + 35;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            //第十六行
            intTopY += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 150, intTopY, (int)enmRectangleInfo.RightX, intTopY);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 150;
            drawFormat.Width = 100;
            drawFormat.Y = intTopY;
            drawFormat.Height = 50;
            // The aim label is 100 by 50, spanning the two aim lines (Y 650 to 700).
            e.Graphics.DrawString("转诊目的", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 250, intTopY, (int)enmRectangleInfo.LeftX + 250, intTopY + 50);

            drawFormat.X = (int)enmRectangleInfo.LeftX + 250;
            drawFormat.Width = 497;
            drawFormat.Y = intTopY - 7;
            e.Graphics.DrawString("□ 明确诊断    □ 疑难重症    □ 调整治疗方案    □ 化验检查", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            // Aim flags are also gated on referral code 2. Indexes 0 to 3 are read on this line
            // and 4 and 5 on the next, so six characters are needed. With width 497 a tick is
            // centered at X + 248.5, so X 70 gives 318.5.
            if (!string.IsNullOrEmpty(m_objNCZVisitRecordVO.m_strREFERRALSAIM_CHR))
            {
                if (m_objNCZVisitRecordVO.m_intREFERRALS_INT != 0)
                {
                    if (m_objNCZVisitRecordVO.m_intREFERRALS_INT == 2)
                    {
                        if (m_objNCZVisitRecordVO.m_strREFERRALSAIM_CHR[0] == '1')
                        {
                            drawFormat.X = (int)enmRectangleInfo.LeftX + 250 - 220;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                        if (m_objNCZVisitRecordVO.m_strREFERRALSAIM_CHR[1] == '1')
                        {
                            drawFormat.X = (int)enmRectangleInfo.LeftX + 250 - 105;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                        if (m_objNCZVisitRecordVO.m_strREFERRALSAIM_CHR[2] == '1')
                        {
                            drawFormat.X = (int)enmRectangleInfo.LeftX + 250 + 7;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                        if (m_objNCZVisitRecordVO.m_strREFERRALSAIM_CHR[3] == '1')
                        {
                            drawFormat.X = (int)enmRectangleInfo.LeftX + 250 + 150;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }


            // This is the second aim line. No label or vertical line is drawn because the cells
            // above span it.
            intTopY += 25;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 250, intTopY, (int)enmRectangleInfo.RightX, intTopY);

            drawFormat.X = (int)enmRectangleInfo.LeftX + 250;
            drawFormat.Width = 200;
            drawFormat.Y = intTopY - 7;
            e.Graphics.DrawString("□ 专科随访  □ 其他", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (!string.IsNullOrEmpty(m_objNCZVisitRecordVO.m_strREFERRALSAIM_CHR))
            {
                if (m_objNCZVisitRecordVO.m_intREFERRALS_INT != 0)
                {
                    if (m_objNCZVisitRecordVO.m_intREFERRALS_INT == 2)
                    {
                        if (m_objNCZVisitRecordVO.m_strREFERRALSAIM_CHR[4] == '1')
                        {
                            // Width is 200 here, so ticks are centered at X + 100. X 220 gives 320
                            // and X 320 gives 420, against the options string centered at 390.
                            drawFormat.X = (int)enmRectangleInfo.LeftX + 250 - 70;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                        if (m_objNCZVisitRecordVO.m_strREFERRALSAIM_CHR[5] == '1')
                        {
                            drawFormat.X = (int)enmRectangleInfo.LeftX + 250 + 30;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }

            //第十七行
            intTopY += 25;
            // The line starts at x 90, so the advice label to its left continues down to Y 725.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intTopY, (int)enmRectangleInfo.RightX, intTopY);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 50;
            drawFormat.Y = intTopY - 8;
            drawFormat.Width = 150;
            e.Graphics.DrawString("接受管理程度", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 200, intTopY, (int)enmRectangleInfo.LeftX + 200, intTopY + 25);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 200;
            drawFormat.Width = 320;
            e.Graphics.DrawString("□ 完全接受  □ 勉强接受  □ 不接受  ", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            // Acceptance codes 1 to 3 tick one box. In the 320-wide rect ticks are centered at X +
            // 160, giving 275, 374 and 473 against the string centered at 400.
            if (m_objNCZVisitRecordVO.m_intACCEPTMANAGE_INT != 0)
            {
                if (m_objNCZVisitRecordVO.m_intACCEPTMANAGE_INT == 1)
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 200 - 125;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_intACCEPTMANAGE_INT == 2)
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 200 - 26;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
                if (m_objNCZVisitRecordVO.m_intACCEPTMANAGE_INT == 3)
                {
                    drawFormat.X = (int)enmRectangleInfo.LeftX + 200 + 73;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }

            //第十四行
            intTopY += 25;
            // Final row: its bottom at Y 750 coincides with the border drawn earlier, so no
            // closing line is needed. Height is still 50 from the aim label, and Y − 8 turns that
            // into a center 17 units below the row top.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intTopY, (int)enmRectangleInfo.RightX, intTopY);
            drawFormat.X = (int)enmRectangleInfo.LeftX;
            drawFormat.Y = intTopY - 8;
            drawFormat.Width = 100;
            e.Graphics.DrawString("随访医生", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 100, intTopY, (int)enmRectangleInfo.LeftX + 100, intTopY + 25);
            drawFormat.X = (int)enmRectangleInfo.LeftX + 100;
            drawFormat.Width = 200;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            // A null doctor name leaves the cell blank.
            if (m_objNCZVisitRecordVO.m_strRECORDDOCNAME_VCHR != null)
            {
                e.Graphics.DrawString(m_objNCZVisitRecordVO.m_strRECORDDOCNAME_VCHR ?? "", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 300, intTopY, (int)enmRectangleInfo.LeftX + 300, intTopY + 25);

            drawFormat.X = (int)enmRectangleInfo.LeftX + 300;
            drawFormat.Width = 100;
            e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 400, intTopY, (int)enmRectangleInfo.LeftX + 400, intTopY + 25);

            drawFormat.X = (int)enmRectangleInfo.LeftX + 400;
            drawFormat.Width = 347;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            if (m_objNCZVisitRecordVO.M_dtmRECORDDATE_DAT.ToString() != null)
            {
                // The follow-up date uses the same year-month-day pattern as the birth date. It is
                // centered in the 347-wide cell from x 440 to the right edge.
                e.Graphics.DrawString(m_objNCZVisitRecordVO.M_dtmRECORDDATE_DAT.ToString("yyyy年MM月dd日") ?? "", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, drawFormat, stringFormat);
            }
            #endregion

        }

        /// <summary>
        /// 打印内容
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            /// <summary>
            /// The m_ObjPrintLineInfo setter loads the content text into this tool.
            /// m_mthPrintNextLine then asks it whether a line remains and has it draw one.
            /// </summary>
            private clsPrintRichTextContext m_objPrintLineTool;
            private string m_strTitle;
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            /// <summary>
            /// Stays true until the title has been printed. m_mthReset sets it back so a new print
            /// run repeats the title.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// A value of 1 puts the content on the line below the title; any other value starts
            /// the first content line on the title's own Y. It is set from element 5 of the info
            /// array.
            /// </summary>
            private int m_intContentAtNextLine = 1;

            public clsPrintContent()
            {
                // The line tool draws in black 10.5-point SimSun, the same size the outer class
                // uses for table text.
                m_objPrintLineTool = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// Prints the block incrementally and advances p_intPosY past whatever it drew: the
            /// bold title on the first call, then at most one content line per call. Example with
            /// two content lines, flag 1 and Y 100: the first call puts the title at 100 and line
            /// one at 125, leaves Y at 150 and lines pending. The second call draws line two at
            /// 150, leaves Y at 175 and clears the pending flag.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnIsFirstPrint)
                {
                    Font fntTitle = new Font("SimSun", 10.5f, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, fntTitle, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;
                    // With flag 1 the content drops one row below the title. With any other value
                    // the first content line is drawn at the title's Y, separated only by its own
                    // x.
                    if (m_intContentAtNextLine == 1)
                        p_intPosY += 25;
                    // When there is no content at all, a further 25 is added so an empty block
                    // still reserves space beneath the title. With flag 1 such a call ends 50
                    // below where it started.
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY += 25;
                }
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    // The content x and width come from the setter, and the current Y is passed
                    // in. Each drawn line costs exactly 25 units.
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY += 25;
                }
                // m_blnHaveMoreLine, inherited from the base class, stays true only while the line
                // tool still has lines. A caller can repeat this method until it turns false.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }

            public override void m_mthReset()
            {
                // Returns the block to its starting state: pending lines set to true, the title to
                // be printed again, and the line tool restarted. Without this, a second print run
                // would skip the title because the first-print flag stays false.
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                m_objPrintLineTool.m_mthRestartPrint();
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    // Returns the base class's m_objPrintLineInfo field.
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        // Expects an object array of at least six elements: [0] content text, [1]
                        // title, [2] title x, [3] content x, [4] content width, [5] next-line
                        // flag. Elements 2 to 5 go through ToString and int.Parse, so each must
                        // render as an integer or a FormatException is thrown. A null value is
                        // skipped and the previous settings remain.
                        object[] objInfo = (object[])value;
                        m_strTitle = objInfo[1].ToString();
                        m_intTitlePosX = int.Parse(objInfo[2].ToString());
                        m_intContentPosX = int.Parse(objInfo[3].ToString());
                        m_intContentWidth = int.Parse(objInfo[4].ToString());
                        m_intContentAtNextLine = int.Parse(objInfo[5].ToString());
                        // The content text is loaded after the layout numbers are parsed, with an
                        // empty string as the second argument.
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(objInfo[0].ToString(), "");
                    }
                }
            }
        }
    }
}
