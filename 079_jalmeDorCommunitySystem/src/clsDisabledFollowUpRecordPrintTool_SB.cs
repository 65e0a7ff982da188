/*
 * Prints a one-page disability rehabilitation follow-up form with GDI+ through the infPrintTool
 * interface. m_mthInitPrintTool creates the fonts, pen and brush, and one of the m_mthSetPrintInfo
 * overloads supplies the resident and the follow-up records. Each PrintPage event then reaches
 * m_mthPrintPageSub through m_mthPrintPage. That routine first draws the empty grid from
 * hard-coded coordinates, then overlays ticks and values: resident-level choices come from the
 * first list entry, and up to four columns are filled from the end of the list backwards.
 * m_mthDisposePrintTools releases the drawing objects and must follow m_mthInitPrintTool. The
 * nested clsPrintContent class is a separate line-by-line title-and-content printer built on
 * clsPrintInfoBase.
 */
#region 引用
using System;
using System.Collections.Generic;
using System.Windows.Forms;

//printPage要用
using System.Drawing.Printing;
using System.Drawing;

using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Gui;
#endregion

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 类名：clsDisabledFollowUpRecordPrintTool_SB
    /// 功能：打印"残疾人康复服务随访记录表"
    /// </summary> 
    public class clsDisabledFollowUpRecordPrintTool_SB : infPrintTool
    {
        //各种字体
        private Font m_fotTitleFont;
        /// <summary>
        /// The subtitle font is used for the name line, the archive number template and the number
        /// characters written over it. The content font is used for every grid label, tick and
        /// record value.
        /// </summary>
        private Font m_fotSubTitleFont;
        private Font m_fotContentFont;

        //各种画笔和笔刷
        private Pen m_GridPen;
        /// <summary>
        /// One black pen draws the outer rectangle and every grid line, and one black brush fills
        /// all text, so changing either restyles the whole form.
        /// </summary>
        private SolidBrush m_slbBrush;

        //现有居民
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;

        //需要被打印的表格内容
        private clsDisabledFollowUpRecord_VO m_objCurrentRecordContent;//单个打印

        /// <summary>
        /// The list the page routine actually reads, filled by both overloads of m_mthSetPrintInfo.
        /// Element 0 supplies the resident-level ticks (main disability, multiple disability,
        /// degree), and the entries from the end of the list supply the follow-up columns. It is
        /// expected to hold at least one record before a page is drawn.
        /// </summary>
        private List<clsDisabledFollowUpRecord_VO> m_lstDisabledFollowUpRecordVO;//批量打印

        #region 打印机工具
        #region 基本实现方法


        /// <summary>
        /// 过程名：m_mthInitPrintTool
        /// 功能：初始化打印工具
        /// 参数：
        ///     p_objArg：没有用
        /// 返回：无
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {        
            // These objects are created here and disposed in m_mthDisposePrintTools. The page
            // routine uses them without checking, so this method has to run before any page is
            // drawn. Sizes are in points: 15 for the title, 12 for the name line and 10.5 for the
            // grid text.
            m_fotTitleFont = new Font("SimSun", 15F, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12F, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5F);

            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
        }

        //用于打印单个随访表
        /// <summary>
        /// 过程名：m_mthSetPrintInfo
        /// 功能：设置需要打印的内容，单个随访表
        /// 参数：
        ///     p_objCurrentPatient：当前居民
        ///     p_objCurrentRecordContent：要打印随访表内容
        /// 返回：无
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            // The single record is also kept in m_objCurrentRecordContent, but drawing reads only
            // the list built next.
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objCurrentRecordContent = (clsDisabledFollowUpRecord_VO)p_objCurrentRecordContent;
            // A new one-element list is made on every call, so an earlier batch is dropped. Single
            // and batch printing then share one path: this record is both element 0 for the
            // resident-level ticks and the only filled column.
            m_lstDisabledFollowUpRecordVO = new List<clsDisabledFollowUpRecord_VO>();
            m_lstDisabledFollowUpRecordVO.Add(m_objCurrentRecordContent);
        }

        //用于批量打印
        /// <summary>
        /// 过程名：m_mthSetPrintInfo
        /// 功能：设置需要打印的内容，多个随访表
        /// 参数：
        ///     p_objCurrentPatient：当前居民
        ///     p_lstDisabledFollowUpRecordVO：要打印的随访表内容
        /// 返回：无
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, List<clsDisabledFollowUpRecord_VO> p_lstDisabledFollowUpRecordVO)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            // The caller's list is stored by reference, not copied, so entries the caller adds or
            // removes before the page is drawn show up on the page.
            m_lstDisabledFollowUpRecordVO = p_lstDisabledFollowUpRecordVO;
        }

        //没有用
        /// <summary>
        /// 过程名：m_mthSetPrintContent
        /// 功能：设置需要绘制的内容
        /// 参数：
        ///     p_objcontent没有用
        /// 返回：无
        /// </summary>
        public void m_mthSetPrintContent(object p_objContent)
        {
        }

        /// <summary>
        /// 过程名：m_mthInitPrintContent
        /// 功能：在打印前，处置打印要用的运算
        /// 参数：无
        /// 返回：无
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Only the resident is checked. A message box reports a missing resident, and the
            // method returns either way without giving the caller any result.
            if (m_objCurrentInhabitantVO == null)//检查参数是否全部都传进来。
            {
                MessageBox.Show("居民尚未初始化。", "提示", MessageBoxButtons.OK);
                return;
            }
        }

        /// <summary>
        /// 过程名：m_objGetPrintInfo
        /// 功能：获取打印要的内容。
        /// 参数：没有用
        /// 返回：打印的内容集合
        /// </summary>
        public object m_objGetPrintInfo()
        {
            // Always returns null; the tool keeps its print data in its own fields instead.
            return null;
        }

        /// <summary>
        /// 过程名：m_mthDisposePrintTools
        /// 功能：清除打印对象和已取得的资源
        /// 参数：
        ///     p_objArg：没有用
        /// 返回：无
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            //释放资源
            m_fotTitleFont.Dispose();
            // These fields are assigned only in m_mthInitPrintTool, so this method must be called
            // after it and only once per initialisation.
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();

            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }
        #endregion


        #region 拆分的打印内容子过程
        /// <summary>
        /// 过程名：m_mthBeginPrint
        /// 功能：实现开始打印子过程
        /// 参数：
        ///     p_objPrintArg：本工具实现中没有用
        /// 返回：无
        /// </summary>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            //不写
        }

        /// <summary>
        /// 过程名：m_mthPrintPage
        /// 功能：实现打印每一页的子过程
        /// 参数：
        ///     p_objPrintArg：PrintPageEventArgs型 打印事的到的参数
        /// 返回：无
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be the PrintPageEventArgs of a PrintDocument PrintPage event; any
            // other object makes the cast throw InvalidCastException. Nothing here sets
            // HasMorePages, so each job prints exactly one page, and at most four records fit on
            // it.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 过程名：m_mthEndPrint
        /// 功能：实现结束打印子过程
        /// 参数：
        ///     p_objPrintArg：object型 本工具实现中没有用
        /// 返回：无
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            //不写
        }
        /// <summary>
        /// 过程名：m_mthPrintPageSub
        /// 功能：实现打印页
        /// 参数：
        ///     e：PrintPageEventArgs型 打印事件的参数
        /// 返回：无
        /// </summary>
        private void m_mthPrintPageSub(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // intTemp is the running Y of the layout. It is 30 for the title, then 80 for the name
            // line, then 100 for the top edge of the grid, and from there it steps down row by
            // row.
            int intTemp = 30;

            //打印标题
            SizeF sizeTemp = e.Graphics.MeasureString("残疾人康复服务随访记录表", m_fotTitleFont);
            // Centres the title over the 747-wide grid that starts at x 40. 747 / 2 is integer
            // division and gives 373. For a title 300 wide the offset is 373 - 150 = 223, so the
            // title is drawn at x 263.
            int intStringCenterStep = (int)(747 / 2 - sizeTemp.Width / 2);
            e.Graphics.DrawString("残疾人康复服务随访记录表", m_fotTitleFont, m_slbBrush, 40 + intStringCenterStep, intTemp); 

            //打印姓名和档案编号
            intTemp = intTemp + 50;
            // The name sits at the left. The archive number template is right-aligned so that its
            // right edge lies 20 inside the grid's right edge at 787.
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, 60, intTemp);
            // Only codes of length 16 or 17 get a template; any other length leaves the number
            // area blank. The 17-character template has one more box before the dash.
            if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 16)
            {
                SizeF sizeTemp2 = e.Graphics.MeasureString("编号□□-□□□□□", m_fotSubTitleFont);
                e.Graphics.DrawString("编号□□-□□□□□", m_fotSubTitleFont, m_slbBrush, 787 - sizeTemp2.Width - 20, intTemp);
            }
            else if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 17)
            {
                SizeF sizeTemp2 = e.Graphics.MeasureString("编号□□□-□□□□□", m_fotSubTitleFont);
                e.Graphics.DrawString("编号□□□-□□□□□", m_fotSubTitleFont, m_slbBrush, 787 - sizeTemp2.Width - 20, intTemp);
            }
            #region 绘制表格
            //打印表格
            intTemp = intTemp + 20;
            // 895 is the total grid height, so the frame spans y 100 to 995. Every row below is
            // stepped from intTemp, and the content pass later uses fixed Y values that fall
            // inside these same rows, so the two must change together.
            int intGridHeight = 895;
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle(40, intTemp, 747, intGridHeight));
            // One rectangle and one StringFormat are reused for every string. Each draw sets only
            // the fields it changes; Height keeps its last value, which matters for the multi-line
            // labels further down.
            System.Drawing.RectangleF rctTemp;
            StringFormat fmtTemp;
            rctTemp = new RectangleF();
            rctTemp.X = 40;
            rctTemp.Y = intTemp;
            rctTemp.Width = 140;
            rctTemp.Height = 25;
            fmtTemp = new StringFormat();
            fmtTemp.Alignment = StringAlignment.Near;
            fmtTemp.LineAlignment = StringAlignment.Near;

            // Y = 100 - 22 = 78 puts the characters on the name line, which is drawn at 80, inside
            // the boxes of the template just drawn.
            rctTemp.Y = intTemp - 22;
            rctTemp.Width = 30;
            // The characters from index 9 to the end go into the boxes: seven for a 16-character
            // code, eight for a 17-character one. The X positions are tuned by hand to the box
            // glyphs and jump wider where the dash sits.
            if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 16)
            {
                rctTemp.X = 637;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[9].ToString(), m_fotSubTitleFont, m_slbBrush, rctTemp, fmtTemp);
                rctTemp.X = 655;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[10].ToString(), m_fotSubTitleFont, m_slbBrush, rctTemp, fmtTemp);
                rctTemp.X = 682;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[11].ToString(), m_fotSubTitleFont, m_slbBrush, rctTemp, fmtTemp);
                rctTemp.X = 701;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[12].ToString(), m_fotSubTitleFont, m_slbBrush, rctTemp, fmtTemp);
                rctTemp.X = 718;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[13].ToString(), m_fotSubTitleFont, m_slbBrush, rctTemp, fmtTemp);
                rctTemp.X = 736;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[14].ToString(), m_fotSubTitleFont, m_slbBrush, rctTemp, fmtTemp);
                rctTemp.X = 752;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[15].ToString(), m_fotSubTitleFont, m_slbBrush, rctTemp, fmtTemp);
            }
            else if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 17)
            {
                rctTemp.X = 619;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[9].ToString(), m_fotSubTitleFont, m_slbBrush, rctTemp, fmtTemp);
                rctTemp.X = 637;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[10].ToString(), m_fotSubTitleFont, m_slbBrush, rctTemp, fmtTemp);
                rctTemp.X = 655;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[11].ToString(), m_fotSubTitleFont, m_slbBrush, rctTemp, fmtTemp);
                rctTemp.X = 682;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[12].ToString(), m_fotSubTitleFont, m_slbBrush, rctTemp, fmtTemp);
                rctTemp.X = 700;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[13].ToString(), m_fotSubTitleFont, m_slbBrush, rctTemp, fmtTemp);
                rctTemp.X = 717;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[14].ToString(), m_fotSubTitleFont, m_slbBrush, rctTemp, fmtTemp);
                rctTemp.X = 734;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[15].ToString(), m_fotSubTitleFont, m_slbBrush, rctTemp, fmtTemp);
                rctTemp.X = 751;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[16].ToString(), m_fotSubTitleFont, m_slbBrush, rctTemp, fmtTemp);
            }

            // Row 1 spans y 100 to 125. The vertical line at x 205 separates the label column from
            // the value area for the full height: 100 + 25 + 870 = 995, the bottom edge.
            rctTemp.X = 90;
            rctTemp.Y = intTemp + 5;
            rctTemp.Width = 140;
            e.Graphics.DrawString("主要残疾", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            e.Graphics.DrawLine(m_GridPen, 205, intTemp, 205, intTemp + 25 + 870);
            rctTemp.X = 210;
            rctTemp.Width = 640;
            e.Graphics.DrawString("视力残疾□  听力残疾□  言语残疾□  肢体残疾□  智力残疾□  精神残疾□", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);

            // Row 2 spans y 125 to 150. Each row starts with a full-width line from 40 to 787 at
            // its top edge.
            intTemp = intTemp + 25;
            e.Graphics.DrawLine(m_GridPen, 40, intTemp, 787, intTemp);
            rctTemp.X = 90;
            rctTemp.Y = intTemp + 5;
            rctTemp.Width = 140;
            e.Graphics.DrawString("多重残疾", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            rctTemp.X = 210;
            rctTemp.Width = 640;
            e.Graphics.DrawString("否□  视力残疾□  听力残疾□  言语残疾□  肢体残疾□  智力残疾□  精神残疾□", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);

            // Row 3 spans y 150 to 175.
            intTemp = intTemp + 25;
            e.Graphics.DrawLine(m_GridPen, 40, intTemp, 787, intTemp);
            rctTemp.X = 90;
            rctTemp.Y = intTemp + 5;
            rctTemp.Width = 140;
            e.Graphics.DrawString("残疾程度", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            rctTemp.X = 210;
            rctTemp.Width = 540;
            e.Graphics.DrawString("一级□     二级□     三级□     四级□     未评定□", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);

            // Row 4 spans y 175 to 200. From here down, lines at 350, 495 and 640 split the value
            // area into four record columns 145 wide, starting at 205 and running to 175 + 25 +
            // 795 = 995.
            intTemp = intTemp + 25;
            e.Graphics.DrawLine(m_GridPen, 40, intTemp, 787, intTemp);
            rctTemp.X = 90;
            rctTemp.Y = intTemp + 5;
            rctTemp.Width = 140;
            e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            e.Graphics.DrawLine(m_GridPen, 350, intTemp, 350, intTemp + 25 + 795);
            e.Graphics.DrawLine(m_GridPen, 495, intTemp, 495, intTemp + 25 + 795);
            e.Graphics.DrawLine(m_GridPen, 640, intTemp, 640, intTemp + 25 + 795);
            
            // Row 5 spans y 200 to 225. Per-column text is drawn at 210 + 145 × column, which
            // gives 210, 355, 500 and 645, just right of each column line.
            intTemp = intTemp + 25;
            e.Graphics.DrawLine(m_GridPen, 40, intTemp, 787, intTemp);
            rctTemp.X = 90;
            rctTemp.Y = intTemp + 5;
            rctTemp.Width = 140;
            e.Graphics.DrawString("随访方式", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            rctTemp.Width = 200;
            for (int intCount = 0; intCount < 4; intCount = intCount + 1)
            {
                rctTemp.X = 210 + 145 * intCount;
                e.Graphics.DrawString("1门诊2家庭3电话 □", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            }

            // The examination block starts at y 225. The line at x 87 separates the section label
            // from the item labels and runs to 225 + 25 + 620 = 870.
            intTemp = intTemp + 25;
            e.Graphics.DrawLine(m_GridPen, 40, intTemp, 787, intTemp);
            rctTemp.X = 55;
            rctTemp.Y = intTemp + 27;
            rctTemp.Width = 60;
            rctTemp.Height = 120;
            // The vertical section label is built from newline-separated characters in a 60×120
            // box. Height is set back to 25 right after, so later labels stay one row high.
            e.Graphics.DrawString("体\n\n检", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            e.Graphics.DrawLine(m_GridPen, 87, intTemp, 87, intTemp + 25 + 620);
            rctTemp.X = 102;
            rctTemp.Y = intTemp + 5;
            rctTemp.Width = 140;
            rctTemp.Height = 25;
            e.Graphics.DrawString("血压（mmHg）", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);

            // The examination sub-rows for weight, heart rate and other findings follow at 250,
            // 275 and 300. Their lines start at 87 so the section label spans all of them.
            intTemp = intTemp + 25;
            e.Graphics.DrawLine(m_GridPen, 87, intTemp, 787, intTemp);
            rctTemp.X = 113;
            rctTemp.Y = intTemp + 5;
            rctTemp.Width = 140;
            e.Graphics.DrawString("体重（kg)", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);

            intTemp = intTemp + 25;
            e.Graphics.DrawLine(m_GridPen, 87, intTemp, 787, intTemp);
            rctTemp.X = 113;
            rctTemp.Y = intTemp + 5;
            rctTemp.Width = 140;
            e.Graphics.DrawString("心\u3000\u3000率", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);

            intTemp = intTemp + 25;
            e.Graphics.DrawLine(m_GridPen, 87, intTemp, 787, intTemp);
            rctTemp.X = 113;
            rctTemp.Y = intTemp + 5;
            rctTemp.Width = 140;
            e.Graphics.DrawString("其    他", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);

            // The rehabilitation service block starts at y 325. It has one box row from 325 to
            // 350, then a free-text "other" area from 350 to 450.
            intTemp = intTemp + 25;
            e.Graphics.DrawLine(m_GridPen, 40, intTemp, 787, intTemp);
            rctTemp.X = 55;
            rctTemp.Y = intTemp + 13;
            rctTemp.Width = 60;
            rctTemp.Height = 120;
            e.Graphics.DrawString("康\n复\n服\n务\n情\n况", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            rctTemp.X = 93;
            rctTemp.Y = intTemp + 5;
            rctTemp.Width = 140;
            rctTemp.Height = 25;
            // The six service items are listed down the label column 20 apart, from y 330 to 430.
            // The value area has only one box row per column; the digits ticked later refer to
            // these items by position.
            e.Graphics.DrawString("①医疗康复", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            rctTemp.Width = 200;
            for (int intCount = 0; intCount < 4; intCount = intCount + 1)
            {
                rctTemp.X = 210 + 145 * intCount;
                // Six boxes separated by slashes. The content pass writes the digits 1 to 6 into
                // them.
                e.Graphics.DrawString("□/□/□/□/□/□/", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            }

            rctTemp.X = 93;
            rctTemp.Y = intTemp + 25;
            rctTemp.Width = 140;
            e.Graphics.DrawString("②功能训练", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);  
            rctTemp.Y = intTemp + 45;
            e.Graphics.DrawString("③辅助器具", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);           
            rctTemp.Y = intTemp + 65;
            e.Graphics.DrawString("④心理服务", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);           
            rctTemp.Y = intTemp + 85;
            e.Graphics.DrawString("⑤知识普及", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            rctTemp.Y = intTemp + 105;
            e.Graphics.DrawString("⑥转介服务", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);

            intTemp = intTemp + 25;
            // This line starts at 205, not 40, so the stacked item labels on the left run across
            // it.
            e.Graphics.DrawLine(m_GridPen, 205, intTemp, 787, intTemp); 
            //文字“其他”
            rctTemp.Y = intTemp + 5;
            rctTemp.Width = 140;
            for (int intCount = 0; intCount < 4; intCount = intCount + 1)
            {
                rctTemp.X = 210 + 145 * intCount;
                e.Graphics.DrawString("其他：", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            }

            // The free-text area above is 100 high (350 to 450). Record values drawn later at y
            // 373 with height 75 fit inside it.
            intTemp = intTemp + 100;
            e.Graphics.DrawLine(m_GridPen, 40, intTemp, 787, intTemp);
            rctTemp.X = 55;
            rctTemp.Y = intTemp + 20;
            rctTemp.Width = 60;
            rctTemp.Height = 75;
            // The referral block spans y 450 to 575. Its reason row is 50 high and its destination
            // row 75 high.
            e.Graphics.DrawString("转\n介\n服\n务", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            rctTemp.X = 113;
            rctTemp.Y = intTemp + 15;
            rctTemp.Width = 140;
            rctTemp.Height = 25;
            e.Graphics.DrawString("原    因", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);

            intTemp = intTemp + 50;
            e.Graphics.DrawLine(m_GridPen, 87, intTemp, 787, intTemp);
            rctTemp.X = 113;
            rctTemp.Y = intTemp + 28;
            rctTemp.Width = 140;
            e.Graphics.DrawString("转介去向", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);

            intTemp = intTemp + 75;
            e.Graphics.DrawLine(m_GridPen, 40, intTemp, 787, intTemp);
            rctTemp.X = 48;
            rctTemp.Y = intTemp + 40;
            rctTemp.Width = 60;
            rctTemp.Height = 220;
            // The vertical label is split over two strings. It reads from the column at x 63
            // (drawn next, starting lower at y 635) into this column at x 48, so the two strings
            // must be edited together. Height 220 carries over to both.
            e.Graphics.DrawString("疾\n及\n智\n障\n儿\n童\n功\n能\n训\n练\n者\n填\n︶", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            rctTemp.X = 63;
            rctTemp.Y = intTemp + 60;
            e.Graphics.DrawString("功\n能\n训\n练\n情\n况\n︵\n肢\n体\n残", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            rctTemp.X = 113;
            rctTemp.Y = intTemp + 15;
            rctTemp.Width = 140;
            e.Graphics.DrawString("功能训练", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            rctTemp.Width = 200;
            // Each column gets two "times per month / minutes per time" lines, at y 583 and 605. A
            // short rule at y 598 from X − 5 to X + 130 separates them; X starts at 215 here
            // instead of 210.
            for (int intCount = 0; intCount < 4; intCount = intCount + 1)
            {
                rctTemp.X = 215 + 145 * intCount;
                rctTemp.Y = intTemp + 8;
                e.Graphics.DrawString("  次/月   分钟/次", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
                e.Graphics.DrawLine(m_GridPen, rctTemp.X - 5, intTemp + 23, rctTemp.X + 130, intTemp + 23);
                rctTemp.Y = intTemp + 30;
                e.Graphics.DrawString("  次/月   分钟/次", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            }

            // The training ground row spans 625 to 650 and the assessment score row 650 to 675.
            // Both use the 87 line, so they stay under the functional training section.
            intTemp = intTemp + 50;
            e.Graphics.DrawLine(m_GridPen, 87, intTemp, 787, intTemp);
            rctTemp.X = 113;
            rctTemp.Y = intTemp + 5;
            rctTemp.Width = 140;
            e.Graphics.DrawString("训练场地", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            rctTemp.Width = 200;
            for (int intCount = 0; intCount < 4; intCount = intCount + 1)
            {
                rctTemp.X = 210 + 145 * intCount;
                e.Graphics.DrawString("1社区  2家庭   □", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            }

            intTemp = intTemp + 25;
            e.Graphics.DrawLine(m_GridPen, 87, intTemp, 787, intTemp);
            rctTemp.X = 100;
            rctTemp.Y = intTemp + 5;
            rctTemp.Width = 140;
            e.Graphics.DrawString("训练评估分数", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            rctTemp.Width = 60;
            // The unit character sits 100 right of each column start (310 + 145 × column), leaving
            // room for the score drawn later at 260 + 145 × column.
            for (int intCount = 0; intCount < 4; intCount = intCount + 1)
            {
                rctTemp.X = 310 + 145 * intCount;
                e.Graphics.DrawString("分", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            }

            intTemp = intTemp + 25;
            e.Graphics.DrawLine(m_GridPen, 87, intTemp, 787, intTemp);
            rctTemp.X = 113;
            rctTemp.Y = intTemp + 5;
            rctTemp.Width = 140;
            // The rehabilitation goal rows start at y 675. The six goal labels are stacked 20
            // apart from 700 to 800 in the label column, across the "other" line drawn below.
            e.Graphics.DrawString("康复目标", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            rctTemp.X = 93;
            rctTemp.Y = intTemp + 25;
            e.Graphics.DrawString("①运动能力改善", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);          
            rctTemp.Y = intTemp + 45;
            e.Graphics.DrawString("②感知能力提高", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);           
            rctTemp.Y = intTemp + 65;
            e.Graphics.DrawString("③认知能力提高", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            rctTemp.Y = intTemp + 85;
            e.Graphics.DrawString("④交往能力提高", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);       
            rctTemp.Y = intTemp + 105;
            e.Graphics.DrawString("⑤自理能力提高", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);           
            rctTemp.Y = intTemp + 125;
            e.Graphics.DrawString("⑥适应能力提高", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            // Y goes back to the goal box row at 680 after being moved down for the goal labels.
            rctTemp.Y = intTemp + 5;
            rctTemp.Width = 200;
            for (int intCount = 0; intCount < 4; intCount = intCount + 1)
            {
                rctTemp.X = 210 + 145 * intCount;
                e.Graphics.DrawString("□/□/□/□/□/□/", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            }

            intTemp = intTemp + 25;
            e.Graphics.DrawLine(m_GridPen, 205, intTemp, 787, intTemp);
            //文字“其他”
            rctTemp.Y = intTemp + 5;
            rctTemp.Width = 140;
            for (int intCount = 0; intCount < 4; intCount = intCount + 1)
            {
                rctTemp.X = 210 + 145 * intCount;
                e.Graphics.DrawString("其他：", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            }

            // The goal "other" area spans 700 to 820, 120 high. Record text is drawn at y 725 with
            // height 75.
            intTemp = intTemp + 120;
            e.Graphics.DrawLine(m_GridPen, 87, intTemp, 787, intTemp);
            rctTemp.X = 113;
            rctTemp.Y = intTemp + 5;
            rctTemp.Width = 140;
            e.Graphics.DrawString("训练效果", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            rctTemp.Width = 200;
            for (int intCount = 0; intCount < 4; intCount = intCount + 1)
            {
                rctTemp.X = 210 + 145 * intCount;
                e.Graphics.DrawString("1显效2有效3无效 □", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            }

            intTemp = intTemp + 25;
            e.Graphics.DrawLine(m_GridPen, 87, intTemp, 787, intTemp);
            rctTemp.X = 113;
            rctTemp.Y = intTemp + 5;
            rctTemp.Width = 140;
            e.Graphics.DrawString("遵医行为", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            rctTemp.Width = 200;
            for (int intCount = 0; intCount < 4; intCount = intCount + 1)
            {
                rctTemp.X = 210 + 145 * intCount;
                e.Graphics.DrawString("1良好 2一般 3差 □", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            }

            intTemp = intTemp + 25;
            e.Graphics.DrawLine(m_GridPen, 40, intTemp, 787, intTemp);
            rctTemp.X = 80;
            rctTemp.Y = intTemp + 15;
            rctTemp.Width = 140;
            e.Graphics.DrawString("此次随访分类", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            rctTemp.Width = 200;
            // This row is 50 high (870 to 920). The options are on the first line and the box on
            // the second, shifted 10 right to 220 + 145 × column.
            for (int intCount = 0; intCount < 4; intCount = intCount + 1)
            {
                rctTemp.Y = intTemp + 5;
                rctTemp.X = 210 + 145 * intCount;
                e.Graphics.DrawString("1满意2一般3不满意", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
                rctTemp.Y = intTemp + 25;
                rctTemp.X = 220 + 145 * intCount;
                e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            }

            intTemp = intTemp + 50;
            e.Graphics.DrawLine(m_GridPen, 40, intTemp, 787, intTemp);
            rctTemp.X = 80;
            rctTemp.Y = intTemp + 5;
            rctTemp.Width = 140;
            e.Graphics.DrawString("下次随访日期", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            
            intTemp = intTemp + 25;
            e.Graphics.DrawLine(m_GridPen, 40, intTemp, 787, intTemp);
            rctTemp.X = 55;
            rctTemp.Y = intTemp + 5;
            rctTemp.Width = 160;
            e.Graphics.DrawString("服务对象或家属签名", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);

            intTemp = intTemp + 25;
            e.Graphics.DrawLine(m_GridPen, 40, intTemp, 787, intTemp);
            rctTemp.X = 80;
            rctTemp.Y = intTemp + 5;
            rctTemp.Width = 140;
            e.Graphics.DrawString("随访医生签名", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            #endregion

            #region 绘制内容
            #region 在主要残疾上打对号
            // The resident-level ticks read element 0 only and use absolute coordinates inside the
            // rows above; y 105 is row 1 at 100 + 5. The X positions step by about 88 to land on
            // each box of the option string. A code other than "1" to "6" draws no tick.
            if (m_lstDisabledFollowUpRecordVO[0].m_strMAJORDISABILITY_CHR == "1")//视力残疾
            {
                rctTemp.X = 268;
                rctTemp.Y = 105;
                rctTemp.Width = 30;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            }
            else if (m_lstDisabledFollowUpRecordVO[0].m_strMAJORDISABILITY_CHR == "2")//听力残疾
            {
                rctTemp.X = 356;
                rctTemp.Y = 105;
                rctTemp.Width = 30; ;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            }
            else if (m_lstDisabledFollowUpRecordVO[0].m_strMAJORDISABILITY_CHR == "3")//言语残疾
            {
                rctTemp.X = 443;
                rctTemp.Y = 105;
                rctTemp.Width = 30;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            }
            else if (m_lstDisabledFollowUpRecordVO[0].m_strMAJORDISABILITY_CHR == "4")//肢体残疾
            {
                rctTemp.X = 531;
                rctTemp.Y = 105;
                rctTemp.Width = 30;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            }
            else if (m_lstDisabledFollowUpRecordVO[0].m_strMAJORDISABILITY_CHR == "5")//智力残疾
            {
                rctTemp.X = 619;
                rctTemp.Y = 105;
                rctTemp.Width = 30;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            }
            else if (m_lstDisabledFollowUpRecordVO[0].m_strMAJORDISABILITY_CHR == "6")//精神残疾
            {
                rctTemp.X = 706;
                rctTemp.Y = 105;
                rctTemp.Width = 30;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            }
            #endregion


            #region 在多重残疾上打对号
            // Seven flag characters. Position 0 is the "no" box, and positions 1 to 6 follow the
            // main-disability order. When position 0 is '1' the rest are ignored. Example:
            // "0100100" ticks x 312 and x 575, the vision and limb boxes. A string of any other
            // length draws nothing.
            if (m_lstDisabledFollowUpRecordVO[0].m_strMULTIPLEDISABILITY_CHR.Length == 7)//多重残疾
            {
                if (m_lstDisabledFollowUpRecordVO[0].m_strMULTIPLEDISABILITY_CHR[0] == '1')//无
                {
                    rctTemp.X = 224;
                    rctTemp.Y = 130;
                    rctTemp.Width = 30;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
                }
                else
                {
                    if (m_lstDisabledFollowUpRecordVO[0].m_strMULTIPLEDISABILITY_CHR[1] == '1')//视力残疾
                    {
                        rctTemp.X = 312;
                        rctTemp.Y = 130;
                        rctTemp.Width = 30; ;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
                    }
                    if (m_lstDisabledFollowUpRecordVO[0].m_strMULTIPLEDISABILITY_CHR[2] == '1')//听力残疾
                    {
                        rctTemp.X = 399;
                        rctTemp.Y = 130;
                        rctTemp.Width = 30; ;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
                    }
                    if (m_lstDisabledFollowUpRecordVO[0].m_strMULTIPLEDISABILITY_CHR[3] == '1')//言语残疾
                    {
                        rctTemp.X = 487;
                        rctTemp.Y = 130;
                        rctTemp.Width = 30;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
                    }
                    if (m_lstDisabledFollowUpRecordVO[0].m_strMULTIPLEDISABILITY_CHR[4] == '1')//肢体残疾
                    {
                        rctTemp.X = 575;
                        rctTemp.Y = 130;
                        rctTemp.Width = 30;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
                    }
                    if (m_lstDisabledFollowUpRecordVO[0].m_strMULTIPLEDISABILITY_CHR[5] == '1')//智力残疾
                    {
                        rctTemp.X = 663;
                        rctTemp.Y = 130;
                        rctTemp.Width = 30;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
                    }
                    if (m_lstDisabledFollowUpRecordVO[0].m_strMULTIPLEDISABILITY_CHR[6] == '1')//精神残疾
                    {
                        rctTemp.X = 751;
                        rctTemp.Y = 130;
                        rctTemp.Width = 30;
                        e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
                    }
                }
            }
            #endregion

            #region 在残疾程度上打对号
            // Codes "1" to "4" and "9" map to the five boxes in order; "9" is the last box at x
            // 574.
            if (m_lstDisabledFollowUpRecordVO[0].m_strDISABILITYDEGREE_CHR == "1")
            {
                rctTemp.X = 237;
                rctTemp.Y = 155;
                rctTemp.Width = 30;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            }
            else if (m_lstDisabledFollowUpRecordVO[0].m_strDISABILITYDEGREE_CHR == "2")
            {
                rctTemp.X = 318;
                rctTemp.Y = 155;
                rctTemp.Width = 30;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            }
            else if (m_lstDisabledFollowUpRecordVO[0].m_strDISABILITYDEGREE_CHR == "3")
            {
                rctTemp.X = 399;
                rctTemp.Y = 155;
                rctTemp.Width = 30;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            }
            else if (m_lstDisabledFollowUpRecordVO[0].m_strDISABILITYDEGREE_CHR == "4")
            {
                rctTemp.X = 480;
                rctTemp.Y = 155;
                rctTemp.Width = 30;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            }
            else if (m_lstDisabledFollowUpRecordVO[0].m_strDISABILITYDEGREE_CHR == "9")
            {
                rctTemp.X = 574;
                rctTemp.Y = 155;
                rctTemp.Width = 30;
                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
            } 
            #endregion

            //打印随访记录。
            #region 最多打印4张随访记录
            int intCountR = m_lstDisabledFollowUpRecordVO.Count;//变量存储List中VO的数量
            // Column n (1 to 4) shows the list entry at Count − n, so column 1 holds the last
            // entry. With 6 entries the columns show indices 5, 4, 3 and 2, and entries 0 and 1 do
            // not appear. With 2 entries the columns show 1 and 0; at n = 3 the index would be −1,
            // so the method returns and the rest stay blank.
            for (int intRecordNo = 1; intRecordNo < 5; intRecordNo = intRecordNo + 1)//批处理4张
            {
                if (intCountR - intRecordNo >= 0)
                {
                    //如果指定位置大于List的数量，就不进行打印处理。

                    rctTemp.X = 224 + (intRecordNo - 1) * 145;
                    rctTemp.Y = 180;
                    rctTemp.Width = 140;
                    // Every column X is base + (n − 1) × 145. For example, the date in column 3 is
                    // drawn at 224 + 290 = 514, using a year-month-day pattern with Chinese unit
                    // characters.
                    e.Graphics.DrawString(m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_dtmFOLLOWUPDATE_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);//随访日期

                    // The method code is written as a digit into the box at the end of the option
                    // text (x 331 + 145 per column). Any value other than "1" to "3" leaves the
                    // box blank.
                    if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strFOLLOWUPMETHOD_CHR == "1")//随访方式
                    {
                        rctTemp.X = 331 + (intRecordNo - 1) * 145;
                        rctTemp.Y = 204;
                        rctTemp.Width = 30;
                        e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
                    }
                    else if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strFOLLOWUPMETHOD_CHR == "2")
                    {
                        rctTemp.X = 331 + (intRecordNo - 1) * 145;
                        rctTemp.Y = 204;
                        rctTemp.Width = 30;
                        e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);           
                    }
                    else if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strFOLLOWUPMETHOD_CHR == "3")
                    {
                        rctTemp.X = 331 + (intRecordNo - 1) * 145;
                        rctTemp.Y = 204;
                        rctTemp.Width = 30;
                        e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);        
                    }

                    // Zero means "not recorded". Blood pressure prints only when both values are
                    // nonzero, as systolic/diastolic; in column 2 that is at x 390, y 229. Weight
                    // and heart rate likewise stay blank at 0.
                    if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_fltSYSTOLICPRESSURE_INT != 0
                        && m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_fltDIASTOLICPRESSURE_INT != 0)
                    {
                        rctTemp.X = 245 + (intRecordNo - 1) * 145;
                        rctTemp.Y = 229;
                        rctTemp.Width = 140;
                        e.Graphics.DrawString(m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_fltSYSTOLICPRESSURE_INT.ToString() + "/" + m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_fltDIASTOLICPRESSURE_INT.ToString(), m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);//血压
                    }
                    if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_fltWEIGHT_INT != 0)
                    {
                        rctTemp.X = 260 + (intRecordNo - 1) * 145;
                        rctTemp.Y = 255;
                        rctTemp.Width = 140;
                        e.Graphics.DrawString(m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_fltWEIGHT_INT.ToString(), m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);//体重
                    }
                    if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_intHEARTRATE_INT != 0)
                    {
                        rctTemp.X = 260 + (intRecordNo - 1) * 145;
                        rctTemp.Y = 280;
                        rctTemp.Width = 140;
                        e.Graphics.DrawString(m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_intHEARTRATE_INT.ToString(), m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);//心率
                    }
                    rctTemp.X = 210 + (intRecordNo - 1) * 145;
                    rctTemp.Y = 305;
                    rctTemp.Width = 170;
                    // The other-findings text is drawn with no check, in a 170-wide box at y 305.
                    e.Graphics.DrawString(m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strCHECKUPOTHER_VCHR, m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);//其他


                    // The same six-flag format as the header, but each '1' writes its digit into
                    // the slashed box row, with about 22 between boxes. Example: "101000" writes
                    // "1" at x 214 and "3" at x 257 in column 1, and 145 further right in each
                    // later column.
                    if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strREHABILITATIONSERVICECONDITION.Length == 6)
                    {
                        rctTemp.Y = 329;
                        rctTemp.Width = 30;
                        if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strREHABILITATIONSERVICECONDITION[0] == '1')//康复服务情况
                        {
                            rctTemp.X = 214 + (intRecordNo - 1) * 145;
                            e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
                        }
                        if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strREHABILITATIONSERVICECONDITION[1] == '1')
                        {
                            rctTemp.X = 235 + (intRecordNo - 1) * 145;
                            e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
                        }
                        if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strREHABILITATIONSERVICECONDITION[2] == '1')
                        {
                            rctTemp.X = 257 + (intRecordNo - 1) * 145;
                            e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
                        }
                        if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strREHABILITATIONSERVICECONDITION[3] == '1')
                        {
                            rctTemp.X = 279 + (intRecordNo - 1) * 145;
                            e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
                        }
                        if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strREHABILITATIONSERVICECONDITION[4] == '1')
                        {
                            rctTemp.X = 301 + (intRecordNo - 1) * 145;
                            e.Graphics.DrawString("5", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
                        }
                        if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strREHABILITATIONSERVICECONDITION[5] == '1')
                        {
                            rctTemp.X = 323 + (intRecordNo - 1) * 145;
                            e.Graphics.DrawString("6", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
                        }
                    }
                    rctTemp.X = 210 + (intRecordNo - 1) * 145;
                    rctTemp.Y = 373;
                    // Height is raised to 75 so the text wraps inside the 350 to 450 area. The
                    // following draws set their own heights.
                    rctTemp.Height = 75;
                    rctTemp.Width = 150;
                    e.Graphics.DrawString(m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strREHABILITATIONSERVICEOTHER, m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);//康复服务情况其他
                    rctTemp.X = 210 + 145 * (intRecordNo - 1);
                    rctTemp.Y = 453;
                    rctTemp.Width = 150;
                    rctTemp.Height = 50;
                    // The referral reason and destination are centred vertically in their 50- and
                    // 70-high boxes. LineAlignment is set back to Near right after each, because
                    // every later draw shares this StringFormat.
                    fmtTemp.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strREFERRALSERVICEREASON_VCHR, m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);//转介原因
                    fmtTemp.LineAlignment = StringAlignment.Near;

                    rctTemp.X = 210 + 145 * (intRecordNo - 1);
                    rctTemp.Y = 505;
                    rctTemp.Width = 150;
                    rctTemp.Height = 70;
                    fmtTemp.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strREFERRALDISPOSITON_VCHR, m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);//转介去向
                    fmtTemp.LineAlignment = StringAlignment.Near;

                    // A count or minutes value of 0 stays blank. Both values go on the first of
                    // the two lines, at y 583 (x 213 and 270).
                    if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_intFUNCTIONALTRANININGNUMPERMON != 0)
                    {
                        rctTemp.X = 213 + (intRecordNo - 1) * 145;
                        rctTemp.Y = 583;
                        rctTemp.Width = 70;
                        rctTemp.Height = 25;
                        e.Graphics.DrawString(m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_intFUNCTIONALTRANININGNUMPERMON.ToString(), m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);//功能训练次数
                    }
                    if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_fltFUNCTIONALTRANININGMINPERTIME != 0)
                    {
                        rctTemp.X = 270 + (intRecordNo - 1) * 145;
                        rctTemp.Y = 583;
                        rctTemp.Width = 70;
                        rctTemp.Height = 25;
                        e.Graphics.DrawString(m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_fltFUNCTIONALTRANININGMINPERTIME.ToString(), m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);//功能训练时间

                    }
                    // The ground code is written after the option text, at x 323 + 145 per column,
                    // y 629; values other than "1" or "2" leave it blank.
                    if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strTRAININGGROUND_CHR == "1")//训练地点
                    {
                        rctTemp.X = 323 + (intRecordNo - 1) * 145;
                        rctTemp.Y = 629;
                        rctTemp.Width = 70;
                        rctTemp.Height = 25;
                        e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
                    }
                    else if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strTRAININGGROUND_CHR == "2")
                    {
                        rctTemp.X = 323 + (intRecordNo - 1) * 145;
                        rctTemp.Y = 629;
                        rctTemp.Width = 70;
                        rctTemp.Height = 25;
                        e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
                    }
                    // A score of 0 stays blank. Otherwise it is drawn at x 260, left of the unit
                    // character at 310.
                    if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_fltTRAININGASSESSMENTSCORE_INT != 0)
                    {
                        rctTemp.X = 260 + (intRecordNo - 1) * 145;
                        rctTemp.Y = 655;
                        rctTemp.Width = 70;
                        rctTemp.Height = 25;
                        e.Graphics.DrawString(m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_fltTRAININGASSESSMENTSCORE_INT.ToString(), m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);//训练评估分数
                    }
                    // Goals use the same six-flag format, written into the box row at y 679.
                    if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strREHABILITATIONGOAL_CHR.Length == 6)
                    {
                        rctTemp.Y = 679;
                        rctTemp.Width = 30;
                        if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strREHABILITATIONGOAL_CHR[0] == '1')//康复目标
                        {
                            rctTemp.X = 214 + (intRecordNo - 1) * 145;
                            e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
                        }
                        if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strREHABILITATIONGOAL_CHR[1] == '1')
                        {
                            rctTemp.X = 235 + (intRecordNo - 1) * 145;
                            e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
                        }
                        if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strREHABILITATIONGOAL_CHR[2] == '1')
                        {
                            rctTemp.X = 257 + (intRecordNo - 1) * 145;
                            e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
                        }
                        if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strREHABILITATIONGOAL_CHR[3] == '1')
                        {
                            rctTemp.X = 279 + (intRecordNo - 1) * 145;
                            e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
                        }
                        if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strREHABILITATIONGOAL_CHR[4] == '1')
                        {
                            rctTemp.X = 301 + (intRecordNo - 1) * 145;
                            e.Graphics.DrawString("5", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
                        }
                        if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strREHABILITATIONGOAL_CHR[5] == '1')
                        {
                            rctTemp.X = 323 + (intRecordNo - 1) * 145;
                            e.Graphics.DrawString("6", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
                        }
                    }
                    rctTemp.X = 210 + (intRecordNo - 1) * 145;
                    rctTemp.Y = 725;
                    rctTemp.Height = 75;
                    rctTemp.Width = 150;
                    e.Graphics.DrawString(m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strREHABILITATIONGOAOTHER_VCHR, m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);//康复目标其他
                    // Height goes back to 25 for the single-row entries below.
                    rctTemp.Height = 25;
                    // The effect and compliance codes land at x 330, the end of each option text,
                    // in the rows at 825 and 850.
                    if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strTRAININGEFFECT_CHR == "1")//训练效果
                    {
                        rctTemp.X = 330 + (intRecordNo - 1) * 145;
                        rctTemp.Y = 824;
                        rctTemp.Width = 70;
                        e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
                    }
                    else if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strTRAININGEFFECT_CHR == "2")
                    {
                        rctTemp.X = 330 + (intRecordNo - 1) * 145;
                        rctTemp.Y = 824;
                        rctTemp.Width = 70;
                        e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
                    }
                    else if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strTRAININGEFFECT_CHR == "3")
                    {
                        rctTemp.X = 330 + (intRecordNo - 1) * 145;
                        rctTemp.Y = 824;
                        rctTemp.Width = 70;
                        e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
                    }
                    if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strCOMPLICANCE_CHR == "1")//遵医行为
                    {
                        rctTemp.X = 330 + (intRecordNo - 1) * 145;
                        rctTemp.Y = 849;
                        rctTemp.Width = 70;
                        e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
                    }
                    else if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strCOMPLICANCE_CHR == "2")
                    {
                        rctTemp.X = 330 + (intRecordNo - 1) * 145;
                        rctTemp.Y = 849;
                        rctTemp.Width = 70;
                        e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
                    }
                    else if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strCOMPLICANCE_CHR == "3")
                    {
                        rctTemp.X = 330 + (intRecordNo - 1) * 145;
                        rctTemp.Y = 849;
                        rctTemp.Width = 70;
                        e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
                    }
                    // The evaluation code goes into the box on the second line of the 870 to 920
                    // row (y 894, x 223 + 145 per column).
                    if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strFOLLOWUPEVALUATION_CHR == "1")//随访评估
                    {
                        rctTemp.X = 223 + (intRecordNo - 1) * 145;
                        rctTemp.Y = 894;
                        rctTemp.Width = 70;
                        e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
                    }
                    else if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strFOLLOWUPEVALUATION_CHR == "2")
                    {
                        rctTemp.X = 223 + (intRecordNo - 1) * 145;
                        rctTemp.Y = 894;
                        rctTemp.Width = 70;
                        e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
                    }
                    else if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strFOLLOWUPEVALUATION_CHR == "3")
                    {
                        rctTemp.X = 223 + (intRecordNo - 1) * 145;
                        rctTemp.Y = 894;
                        rctTemp.Width = 70;
                        e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
                    }
                    // DateTime.MinValue marks a missing next follow-up date, which leaves the cell
                    // blank.
                    if (m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_dtmNEXTFOLLOWUPDATE_DAT != DateTime.MinValue)
                    {
                        rctTemp.X = 224 + (intRecordNo - 1) * 145;
                        rctTemp.Y = 926;
                        rctTemp.Width = 140;
                        e.Graphics.DrawString(m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_dtmNEXTFOLLOWUPDATE_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);//下次随访日期
                    }
                    // The family signature goes in the row from 945 to 970, and the doctor's name
                    // in the last row, 970 to 995.
                    rctTemp.X = 234 + (intRecordNo - 1) * 145;//签名
                    rctTemp.Y = 951;
                    rctTemp.Width = 140;
                    e.Graphics.DrawString(m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strFAMILIESSIGNATURE_VCHR, m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);

                    rctTemp.X = 234 + (intRecordNo - 1) * 145;//签名
                    rctTemp.Y = 976;
                    rctTemp.Width = 140;
                    e.Graphics.DrawString(m_lstDisabledFollowUpRecordVO[intCountR - intRecordNo].m_strFOLLOWUPDOCTORNAME_VCHR, m_fotContentFont, m_slbBrush, rctTemp, fmtTemp);
                }
                else
                {
                    // Stops the page routine once the list runs out. This is the last step of the
                    // routine, so no other drawing is skipped.
                    return;
                }
            }


            #endregion
            #endregion
        }
        #endregion
        #endregion

        #region 方法定义
        /// <summary>
        /// Integer layout constants for the form. LeftX + Width = 40 + 747 = 787 = RightX, the same
        /// edges as the grid rectangle drawn above, and RowStep 25 is the usual row height there.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 30,//表格上边线坐标
            BottomY = 1090,//表格自上至下的位置，用绝对坐标表示
            LeftX = 40,//表格从左到右的位置，用绝对坐标表示
            RightX = 787,//表格自左至右的位置，用绝对坐标表示
            RowStep = 25,//行之间的行距
            Width = 747,//表格宽度
            Height = 1010
        }
        #endregion
        /// <summary>
        /// Prints a titled text block one line per call for a pager based on clsPrintInfoBase. The
        /// m_ObjPrintLineInfo setter loads the text, title and positions; m_mthPrintNextLine prints
        /// the title once and then one content line per call; m_mthReset rewinds it so the block
        /// can print again.
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            /// <summary>
            /// Holds the content text and hands out one line at a time, in black 10.5-point SimSun.
            /// </summary>
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintLineTool;

            //用于保存从外部传入的打印内容信息
            private String m_strTitle;
            /// <summary>
            /// These positions and the width come only from the m_ObjPrintLineInfo setter and stay
            /// 0 until it runs.
            /// </summary>
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;

            //用于控制样式
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// A value of 1 starts the content on the row below the title. Any other value puts the
            /// first content line on the title's own row, at m_intContentPosX.
            /// </summary>
            private int m_intContentAtNextLine = 1;
            public clsPrintContent()
            {
                m_objPrintLineTool = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5F));
            }

            /// <summary>
            /// p_intPosY is the caller's running Y and is moved forward by ref. With flag 1 and
            /// text left, the title goes at Y, the first line at Y + 25, and Y ends at Y + 50. With
            /// flag 0 both go at Y and Y ends at Y + 25. With no text, flag 1 gives Y + 50 and flag
            /// 0 gives Y + 25.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (m_blnIsFirstPrint)
                {
                    
                    Font fntTitle = new Font("SimSun", 10.5F, FontStyle.Bold);

                    // The title is drawn once per pass at m_intTitlePosX in bold, and
                    // m_blnIsFirstPrint then blocks it until m_mthReset.
                    p_objGrp.DrawString(m_strTitle, fntTitle, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;

                    if (m_intContentAtNextLine == 1)
                        p_intPosY = p_intPosY + 25;
                    //如果内容不换行，则打印标题后直接+25.
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY = p_intPosY + 25;
                }
                // At most one content line is printed per call, wrapped to m_intContentWidth, and
                // each printed line adds 25.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 25;
                }

                // m_blnHaveMoreLine, inherited from clsPrintInfoBase, tells the caller whether
                // another call will print more.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// Restores the first-call state and rewinds the line tool, so the title and all
            /// content lines print again on the next pass.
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
                    return m_objPrintLineInfo;
                }
                set
                {
                    // A null value is ignored and the earlier settings are kept. Otherwise the
                    // value must be an object array of at least six entries: [0] text, [1] title,
                    // [2] title X, [3] content X, [4] content width and [5] the next-line flag.
                    if (value != null)
                    {
                        Object[] objTemp = (Object[])value;

                        m_strTitle = objTemp[1].ToString();
                        // Entries 2 to 5 go through ToString and int.Parse, so text that is not an
                        // integer throws FormatException.
                        m_intTitlePosX = int.Parse(objTemp[2].ToString());
                        m_intContentPosX = int.Parse(objTemp[3].ToString());
                        m_intContentWidth = int.Parse(objTemp[4].ToString());
                        m_intContentAtNextLine = int.Parse(objTemp[5].ToString());

                        // The content text is handed to the line tool, which then supplies the
                        // lines m_mthPrintNextLine prints.
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(objTemp[0].ToString(), "");

                    }
                }
            }

            
        }
    }
}
