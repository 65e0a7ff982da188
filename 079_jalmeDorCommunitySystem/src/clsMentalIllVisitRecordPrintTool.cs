/*
 * Turns one severe-mental-illness follow-up visit record, a resident's name and code, and a list
 * of medicines into a printed form that can run over several pages. The caller passes data to
 * m_mthSetPrintInfo, creates fonts with m_mthInitPrintTool, and builds the rows with
 * m_mthInitPrintContent. It then calls m_mthPrintPage once per PrintPage event, and finally
 * m_mthDisposePrintTools. m_mthSetPrintValue converts coded fields (flag strings and 1/2/3 codes)
 * into labelled text and stores each result in a clsPrintContent row. A clsPrintContext walks
 * those rows in a fixed order. m_intYPos and m_intPages carry the vertical position and page
 * number from one page call to the next, and both are reset after the last page.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Windows.Forms;

using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Control;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    ///  重症精神病的随访记录打印类
    /// </summary>
    public class clsMentalIllVisitRecordPrintTool : infPrintTool
    {
        /// <summary>
        /// 行高度偏移量相关
        /// </summary>
        private int m_intYPos = 105;
        /// <summary>
        /// Page geometry in printer units. Width is RightX minus LeftX (787 - 40 = 747). TopY is
        /// the title's Y. RowStep is the height added for each printed row. BottomY is the Y at or
        /// past which a page is closed when rows remain.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 30,
            BottomY = 1090,
            LeftX = 40,
            RightX = 787,
            RowStep = 25,
            Width=747,
            Height=1010
        };
        /// <summary>
        /// 打印使用的字体
        /// </summary>
        private Font m_fotTitleFont;
        /// <summary>
        /// Sub-title font for the name and code line, and content font for the rows and page
        /// numbers. These fonts, the pen and the brush are created in m_mthInitPrintTool and
        /// disposed in m_mthDisposePrintTools, so they are null before the first call.
        /// </summary>
        private Font m_fotSubTitleFont;
        private Font m_fotContentFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;
        /// <summary>
        /// 当前页
        /// </summary>
        private int m_intPages = 1;
        /// <summary>
        /// 传入的居民信息
        /// </summary>
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        /// <summary>
        ///  重症精神病的随访记录
        /// </summary>
        private clsMentalIllVisitRecord_VO m_objMentalIllVisitRecordVo;
        /// <summary>
        /// 用药情况
        /// </summary>
        private List<clsMentalIllVisitRecord_Drug_VO> m_ListRecord;
        /// <summary>
        /// 打印上下文
        /// </summary>
        private clsPrintContext m_objPrintContext;
        /// <summary>
        /// 每一行的打印内容
        /// </summary>
        private clsPrintContent[] m_objPrintContentArr;
        /// <summary>
        /// 从客户端传入信息
        /// </summary>
        /// <param name="p_objCurrentInhabitantVO"></param>
        /// <param name="p_objContent"></param>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentInhabitantVO, object p_objContent)
        {
            // Stores only the resident and ignores p_objContent. The visit record and medicine
            // list keep whatever the three-argument overload last set, so m_mthInitPrintContent
            // will refuse to build rows unless that overload has run.
            m_objCurrentInhabitantVO = p_objCurrentInhabitantVO;
        }

        /// <summary>
        /// 传入需要信息
        /// </summary>
        /// <param name="p_objCurrentInhabitantVO">居民</param>
        /// <param name="p_objVisitRecordVo">重症精神病的随访记录</param>
        /// <param name="p_ListRecord">用药情况</param>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentInhabitantVO, clsMentalIllVisitRecord_VO p_objVisitRecordVo, List<clsMentalIllVisitRecord_Drug_VO> p_ListRecord)
        {
            // The record drives every row built in m_mthSetPrintValue. The resident supplies the
            // name and code drawn on each page header. The list feeds the medication row, and null
            // there prints as "无".
            m_objCurrentInhabitantVO = p_objCurrentInhabitantVO;
            m_objMentalIllVisitRecordVo = p_objVisitRecordVo;
            m_ListRecord = p_ListRecord;
        }

        /// <summary>
        /// 初始化信息
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Without a record, no rows or print context are built, so this must succeed before
            // any page is printed.
            if (m_objMentalIllVisitRecordVo==null)
            {
                MessageBox.Show("重症精神病的随访记录尚未初始化", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Rebuilds all 21 rows and a new print context from the current record, so calling
            // this again after changing the data replaces what will print.
            m_mthSetPrintValue();
        }

        /// <summary>
        /// 为显示内容赋值
        /// </summary>
        /// <param name="p_objPrintContent"></param>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
        }

        /// <summary>
        /// 返回值
        /// </summary>
        /// <returns></returns>
        public object m_objGetPrintInfo()
        {
            // Always returns null, whatever has been set.
            return null;
        }

        /// <summary>
        /// 初始化字体
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // All three fonts are SimSun at 15, 12 and 10.5 points. Row titles use their own bold
            // 10.5 font created inside clsPrintContent.
            m_fotTitleFont = new System.Drawing.Font("SimSun", 15, FontStyle.Bold);
            m_fotSubTitleFont = new System.Drawing.Font("SimSun", 12, FontStyle.Bold);
            m_fotContentFont = new System.Drawing.Font("SimSun", 10.5f);
            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
        }

        /// <summary>
        /// 释放字体
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Disposes the objects from m_mthInitPrintTool. Calling it before that method, or
            // twice, fails because the fields are null or already disposed.
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        /// <summary>
        /// 开始打印前
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
        }

        /// <summary>
        /// 打印一页
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be the PrintPageEventArgs of a PrintDocument page event; any other
            // type throws InvalidCastException on the cast.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 打印结束
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthEndPrint(object p_objPrintArg)
        {
        }

       /// <summary>
       /// 打印
       /// </summary>
       /// <param name="e"></param>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // The header is redrawn at the start of every page call, so each page gets the title,
            // name, code and border before the rows continue.
            m_mthPrintTitle(e);
            // The print context remembers which row and which wrapped line it reached. Each pass
            // draws one line and advances m_intYPos through the ref argument.
            while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotContentFont);
                // The page is closed only when rows remain. If the last row lands at or below
                // 1090, the loop ends normally, and no blank extra page is requested.
                if (m_intYPos >= (int)enmRectangleInfo.BottomY && m_objPrintContext.m_BlnHaveMoreLine)
                {
                    e.HasMorePages = true;
                    // The page number sits at a fixed point (390, 1115), just under the border
                    // rectangle, which ends at Y 1110.
                    e.Graphics.DrawString("第" + m_intPages.ToString() + "页", m_fotContentFont, m_slbBrush, 390, 1115);
                    m_intPages++;
                    // 30 + 25 * 3 = 105, the same start as the initial m_intYPos. The context is
                    // not reset here, so the next page call resumes with the next line.
                    m_intYPos = 30 + (int)enmRectangleInfo.RowStep * 3;
                    return;
                }
            }
            // Last page: it gets its number here. The context, page counter and Y are then rewound
            // so the same tool can print the form again, for example after a preview.
            e.Graphics.DrawString("第" + m_intPages.ToString() + "页", m_fotContentFont, m_slbBrush, 390, 1115);
            //重置
            m_objPrintContext.m_mthReset();
            m_intPages = 1;
            m_intYPos = 30 + (int)enmRectangleInfo.RowStep * 3;
        }

        /// <summary>
        /// 打印标题
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintTitle(PrintPageEventArgs e)
        {
            // Title layout: with a measured title width of 300, intCenterX is 186 - 300 / 4 = 111,
            // so the title is drawn at X 170 + 111 = 281 on Y 30.
            int m_intTopY = (int)enmRectangleInfo.TopY;
            SizeF m_objSize = e.Graphics.MeasureString("重性精神疾病患者随访服务记录表", m_fotTitleFont);
            int intCenterX;
            intCenterX = (int)(186 - m_objSize.Width / 4);
            e.Graphics.DrawString("重性精神疾病患者随访服务记录表", m_fotTitleFont, m_slbBrush, 170 + intCenterX, m_intTopY);
            // Name and code sit two row steps lower, at Y 80.
            m_intTopY += (int)enmRectangleInfo.RowStep * 2;
            m_objSize = e.Graphics.MeasureString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont);
            // Name is left-aligned at LeftX (40) and code is right-aligned. For a code string 150
            // wide, its X is 787 - 150 - 20 = 617, so its right edge stays 20 inside the border.
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, (int)enmRectangleInfo.LeftX, m_intTopY);
            m_objSize = e.Graphics.MeasureString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont);
            e.Graphics.DrawString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont, m_slbBrush, (int)enmRectangleInfo.RightX - m_objSize.Width - 20, m_intTopY);

            // Border starts at Y 100 and is 1010 high, ending at 1110. It spans X 40 to 787. Rows
            // start at Y 105, just inside it.
            m_intTopY += 20;
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle((int)enmRectangleInfo.LeftX, m_intTopY, (int)enmRectangleInfo.Width, (int)enmRectangleInfo.Height));
        }

        /// <summary>
        /// 设置打印内容
        /// </summary>
        private void m_mthSetPrintValue()
        {
            // Twenty-one rows, each with its own rich-text tool. All must exist before the context
            // is built from them.
            m_objPrintContentArr = new clsPrintContent[21];
            for (int i = 0; i < m_objPrintContentArr.Length; i++) m_objPrintContentArr[i] = new clsPrintContent();
            // Print order puts row 20 (visit date) first, then rows 0 to 19. The date therefore
            // prints at the top even though it is filled in separately from the others.
            m_objPrintContext = new clsPrintContext(new clsPrintInfoBase[] {m_objPrintContentArr[20],m_objPrintContentArr[0],m_objPrintContentArr[1],m_objPrintContentArr[2],m_objPrintContentArr[3],m_objPrintContentArr[4],m_objPrintContentArr[5],m_objPrintContentArr[6],m_objPrintContentArr[7],m_objPrintContentArr[8],m_objPrintContentArr[9],
                                                                m_objPrintContentArr[10],m_objPrintContentArr[11],m_objPrintContentArr[12],m_objPrintContentArr[13],m_objPrintContentArr[14],m_objPrintContentArr[15],m_objPrintContentArr[16],m_objPrintContentArr[17],m_objPrintContentArr[18],m_objPrintContentArr[19]});
            // Layout array slots are: 0 content text, 1 title, 2 title X, 3 content X, 4 content
            // width, 5 new-line flag. The row setter reads them the moment the array is assigned,
            // so the same array can be refilled for the next row.
            object[] p_objPrintLineInfo = new object[6];
            string p_strValue = string.Empty;
            p_objPrintLineInfo = new object[6];
            p_strValue = string.Empty;
            //日期
            p_objPrintLineInfo[0] = m_objMentalIllVisitRecordVo.m_dtrecorddate_dat.ToString("yyyy年MM月dd日");
            p_objPrintLineInfo[1] = "随访日期：";
            p_objPrintLineInfo[2] = 50;//标题的位置
            p_objPrintLineInfo[3] = 120;
            // Date and doctor rows use a fixed 200 width. The longer rows use RightX - 90 = 697.
            p_objPrintLineInfo[4] = 200;//内容的宽度
            p_objPrintLineInfo[5] = 0;//1换行。0不换行
            m_objPrintContentArr[20].m_ObjPrintLineInfo = p_objPrintLineInfo;

            //目前症状
            if ("000000000000" == m_objMentalIllVisitRecordVo.m_strjszzdm_chr)
            {
                p_strValue += "无";
            }
            else
            {
                if ('1' == m_objMentalIllVisitRecordVo.m_strjszzdm_chr[0]) { p_strValue += "幻觉，"; }
                if ('1' == m_objMentalIllVisitRecordVo.m_strjszzdm_chr[1]) { p_strValue += "交流困难，"; }
                if ('1' == m_objMentalIllVisitRecordVo.m_strjszzdm_chr[2]) { p_strValue += "猜疑，"; }
                if ('1' == m_objMentalIllVisitRecordVo.m_strjszzdm_chr[3]) { p_strValue += "喜怒无常，"; }
                if ('1' == m_objMentalIllVisitRecordVo.m_strjszzdm_chr[4]) { p_strValue += "行为怪异，"; }
                if ('1' == m_objMentalIllVisitRecordVo.m_strjszzdm_chr[5]) { p_strValue += "兴奋多话，"; }
                if ('1' == m_objMentalIllVisitRecordVo.m_strjszzdm_chr[6]) { p_strValue += "伤人毁物，"; }
                if ('1' == m_objMentalIllVisitRecordVo.m_strjszzdm_chr[7]) { p_strValue += "悲观厌世，"; }
                if ('1' == m_objMentalIllVisitRecordVo.m_strjszzdm_chr[8]) { p_strValue += "无故外走，"; }
                if ('1' == m_objMentalIllVisitRecordVo.m_strjszzdm_chr[9]) { p_strValue += "自语自笑，"; }
                if ('1' == m_objMentalIllVisitRecordVo.m_strjszzdm_chr[10]) { p_strValue += "孤僻懒散，"; }
                if ('1' == m_objMentalIllVisitRecordVo.m_strjszzdm_chr[11]) { p_strValue += "其他症状：" + m_objMentalIllVisitRecordVo.m_strjszzdmqt_vchr; }
                // Removes the comma left after the last label. For example, "110000000000" gives
                // "幻觉，交流困难".
                p_strValue = p_strValue.TrimEnd(new char[] { '，' });
            }
            p_objPrintLineInfo[0] = p_strValue;
            p_objPrintLineInfo[1] = "目前症状：";
            p_objPrintLineInfo[2] = 50;//标题的位置
            p_objPrintLineInfo[3] = 120;
            p_objPrintLineInfo[4] = (int)enmRectangleInfo.RightX - 90;//内容的宽度
            p_objPrintLineInfo[5] = 0;//1换行。0不换行
            m_objPrintContentArr[0].m_ObjPrintLineInfo = p_objPrintLineInfo;

            //自知力评级结果
            p_strValue = string.Empty;
            // Self-insight code 1, 2 or 3 maps to complete, partial or absent. Any other value,
            // including 0, prints "未知".
            if (m_objMentalIllVisitRecordVo.m_intzzlpjjg_int == 1)
            {
                p_strValue += "自知力完全";
            }
            else if (m_objMentalIllVisitRecordVo.m_intzzlpjjg_int == 2)
            {
                p_strValue += "自知力不全";
            }
            else if (m_objMentalIllVisitRecordVo.m_intzzlpjjg_int == 3)
            {
                p_strValue += "自知力缺失";
            }
            else
            {
                p_strValue += "未知";
            }
            p_objPrintLineInfo[0] = p_strValue;
            p_objPrintLineInfo[1] = " 自知力：";
            p_objPrintLineInfo[2] = 50;//标题的位置
            p_objPrintLineInfo[3] = 120;
            p_objPrintLineInfo[4] = (int)enmRectangleInfo.RightX - 90;//内容的宽度
            p_objPrintLineInfo[5] = 0;//1换行。0不换行
            m_objPrintContentArr[1].m_ObjPrintLineInfo = p_objPrintLineInfo;

            //睡眠情况
            p_strValue = string.Empty;
            // Sleep, diet and the five social-function rows below all use the same scale: 1 good,
            // 2 fair, 3 poor, and anything else unknown.
            if (m_objMentalIllVisitRecordVo.m_intsmqk_int == 1)
            {
                p_strValue += "良好";
            }
            else if (m_objMentalIllVisitRecordVo.m_intsmqk_int == 2)
            {
                p_strValue += "一般";
            }
            else if (m_objMentalIllVisitRecordVo.m_intsmqk_int == 3)
            {
                p_strValue += "较差";
            }
            else
            {
                p_strValue += "未知";
            }
            p_objPrintLineInfo[0] = p_strValue;
            p_objPrintLineInfo[1] = "睡眠情况：";
            p_objPrintLineInfo[2] = 50;//标题的位置
            p_objPrintLineInfo[3] = 120;
            p_objPrintLineInfo[4] = (int)enmRectangleInfo.RightX - 90;//内容的宽度
            p_objPrintLineInfo[5] = 0;//1换行。0不换行
            m_objPrintContentArr[2].m_ObjPrintLineInfo = p_objPrintLineInfo;

            //饮食情况
            p_strValue = string.Empty;
            if (m_objMentalIllVisitRecordVo.m_intysqk_int == 1)
            {
                p_strValue += "良好";
            }
            else if (m_objMentalIllVisitRecordVo.m_intysqk_int == 2)
            {
                p_strValue += "一般";
            }
            else if (m_objMentalIllVisitRecordVo.m_intysqk_int == 3)
            {
                p_strValue += "较差";
            }
            else
            {
                p_strValue += "未知";
            }
            p_objPrintLineInfo[0] = p_strValue;
            p_objPrintLineInfo[1] = "饮食情况：";
            p_objPrintLineInfo[2] = 50;//标题的位置
            p_objPrintLineInfo[3] = 120;
            p_objPrintLineInfo[4] = (int)enmRectangleInfo.RightX - 90;//内容的宽度
            p_objPrintLineInfo[5] = 0;//1换行。0不换行
            m_objPrintContentArr[3].m_ObjPrintLineInfo = p_objPrintLineInfo;

            //个人生活料理
            p_strValue = string.Empty;
            if (m_objMentalIllVisitRecordVo.m_intgrshll_int == 1)
            {
                p_strValue += "良好";
            }
            else if (m_objMentalIllVisitRecordVo.m_intgrshll_int == 2)
            {
                p_strValue += "一般";
            }
            else if (m_objMentalIllVisitRecordVo.m_intgrshll_int == 3)
            {
                p_strValue += "较差";
            }
            else
            {
                p_strValue += "未知";
            }
            p_objPrintLineInfo[0] = p_strValue;
            // Leading spaces and the words at the start of rows 5 to 7 make those three titles
            // read down as a group label, and rows 4 and 8 are padded to line up with them. Each
            // content X (180 to 220) is set to sit past its title's width.
            p_objPrintLineInfo[1] = "       个人生活料理：";
            p_objPrintLineInfo[2] = 50;//标题的位置
            p_objPrintLineInfo[3] = 210;
            p_objPrintLineInfo[4] = (int)enmRectangleInfo.RightX - 90;//内容的宽度
            p_objPrintLineInfo[5] = 0;//1换行。0不换行
            m_objPrintContentArr[4].m_ObjPrintLineInfo = p_objPrintLineInfo;

            //社会家务劳动
            p_strValue = string.Empty;
            if (m_objMentalIllVisitRecordVo.m_intjwld_int == 1)
            {
                p_strValue += "良好";
            }
            else if (m_objMentalIllVisitRecordVo.m_intjwld_int == 2)
            {
                p_strValue += "一般";
            }
            else if (m_objMentalIllVisitRecordVo.m_intjwld_int == 3)
            {
                p_strValue += "较差";
            }
            else
            {
                p_strValue += "未知";
            }
            p_objPrintLineInfo[0] = p_strValue;
            p_objPrintLineInfo[1] = " 社会  家务劳动：";
            p_objPrintLineInfo[2] = 50;//标题的位置
            p_objPrintLineInfo[3] = 180;
            p_objPrintLineInfo[4] = (int)enmRectangleInfo.RightX - 90;//内容的宽度
            p_objPrintLineInfo[5] = 0;//1换行。0不换行
            m_objPrintContentArr[5].m_ObjPrintLineInfo = p_objPrintLineInfo;

            //生产劳动及工作
            p_strValue = string.Empty;
            if (m_objMentalIllVisitRecordVo.m_intscldjgz_int == 1)
            {
                p_strValue += "良好";
            }
            else if (m_objMentalIllVisitRecordVo.m_intscldjgz_int == 2)
            {
                p_strValue += "一般";
            }
            else if (m_objMentalIllVisitRecordVo.m_intscldjgz_int == 3)
            {
                p_strValue += "较差";
            }
            else
            {
                p_strValue += "未知";
            }
            p_objPrintLineInfo[0] = p_strValue;
            p_objPrintLineInfo[1] = " 功能  生产劳动及工作：";
            p_objPrintLineInfo[2] = 50;//标题的位置
            p_objPrintLineInfo[3] = 220;
            p_objPrintLineInfo[4] = (int)enmRectangleInfo.RightX - 90;//内容的宽度
            p_objPrintLineInfo[5] = 0;//1换行。0不换行
            m_objPrintContentArr[6].m_ObjPrintLineInfo = p_objPrintLineInfo;

            //学习能力
            p_strValue = string.Empty;
            if (m_objMentalIllVisitRecordVo.m_intxxnl_int == 1)
            {
                p_strValue += "良好";
            }
            else if (m_objMentalIllVisitRecordVo.m_intxxnl_int == 2)
            {
                p_strValue += "一般";
            }
            else if (m_objMentalIllVisitRecordVo.m_intxxnl_int == 3)
            {
                p_strValue += "较差";
            }
            else
            {
                p_strValue += "未知";
            }
            p_objPrintLineInfo[0] = p_strValue;
            p_objPrintLineInfo[1] = " 情况  学习能力：";
            p_objPrintLineInfo[2] = 50;//标题的位置
            p_objPrintLineInfo[3] = 180;
            p_objPrintLineInfo[4] = (int)enmRectangleInfo.RightX - 90;//内容的宽度
            p_objPrintLineInfo[5] = 0;//1换行。0不换行
            m_objPrintContentArr[7].m_ObjPrintLineInfo = p_objPrintLineInfo;

            //社会人际交往
            p_strValue = string.Empty;
            if (m_objMentalIllVisitRecordVo.m_intshrjjw_int == 1)
            {
                p_strValue += "良好";
            }
            else if (m_objMentalIllVisitRecordVo.m_intshrjjw_int == 2)
            {
                p_strValue += "一般";
            }
            else if (m_objMentalIllVisitRecordVo.m_intshrjjw_int == 3)
            {
                p_strValue += "较差";
            }
            else
            {
                p_strValue += "未知";
            }
            p_objPrintLineInfo[0] = p_strValue;
            p_objPrintLineInfo[1] = "       社会人际交往：";
            p_objPrintLineInfo[2] = 50;//标题的位置
            p_objPrintLineInfo[3] = 210;
            p_objPrintLineInfo[4] = (int)enmRectangleInfo.RightX - 90;//内容的宽度
            p_objPrintLineInfo[5] = 0;//1换行。0不换行
            m_objPrintContentArr[8].m_ObjPrintLineInfo = p_objPrintLineInfo;

            //患病对家庭社会的影响
            p_strValue = string.Empty;
            // Impact code is a six-character flag string. All zeros starts the text with "无".
            // Positions 0 to 4 each add a label with its count and "次， ". Position 5 adds "无".
            // Fewer than six characters throws IndexOutOfRangeException.
            if ("000000" == m_objMentalIllVisitRecordVo.m_strfbdshjtyx_chr)
            {
                p_strValue = "无";
            }
            if ('1' == m_objMentalIllVisitRecordVo.m_strfbdshjtyx_chr[0])
            {
                p_strValue += "轻度滋事：" + m_objMentalIllVisitRecordVo.m_strqdzscs_vchr + "次， ";
            }
            if ('1' == m_objMentalIllVisitRecordVo.m_strfbdshjtyx_chr[1])
            {
                p_strValue += "肇事:" + m_objMentalIllVisitRecordVo.m_strzscs_vchr + "次， ";
            }
            if ('1' == m_objMentalIllVisitRecordVo.m_strfbdshjtyx_chr[2])
            {
                p_strValue += "肇祸:" + m_objMentalIllVisitRecordVo.m_strzhcs_vhcr + "次， ";
            }
            if ('1' == m_objMentalIllVisitRecordVo.m_strfbdshjtyx_chr[3])
            {
                p_strValue += "自伤:" + m_objMentalIllVisitRecordVo.m_strzshcs_vchr + "次， ";
            }
            if ('1' == m_objMentalIllVisitRecordVo.m_strfbdshjtyx_chr[4])
            {
                p_strValue += "自杀未遂:" + m_objMentalIllVisitRecordVo.m_strzswscs_vchr + "次， ";
            }
            if ('1' == m_objMentalIllVisitRecordVo.m_strfbdshjtyx_chr[5])
            {
                p_strValue += "无";
            }
            // Trim removes the trailing space first so TrimEnd can strip the comma. For example,
            // "110000" with counts 2 and 1 ends as "轻度滋事：2次， 肇事:1次".
            p_strValue = p_strValue.Trim().TrimEnd(new char[] { '，' });
            p_objPrintLineInfo[0] = p_strValue;
            p_objPrintLineInfo[1] = "患病对家庭社会的影响：";
            p_objPrintLineInfo[2] = 50;//标题的位置
            p_objPrintLineInfo[3] = 90;
            p_objPrintLineInfo[4] = (int)enmRectangleInfo.RightX - 90;//内容的宽度
            // Flag 1 puts the content on the row below the title, giving the long impact text the
            // full width from X 90.
            p_objPrintLineInfo[5] = 1;//1换行。0不换行
            m_objPrintContentArr[9].m_ObjPrintLineInfo = p_objPrintLineInfo;

            //实验室检查
            p_strValue = string.Empty;
            // Empty text prints "无". Otherwise the text is trimmed, which requires a non-null
            // value; null would throw at Trim.
            if ("" == m_objMentalIllVisitRecordVo.m_strsysjc_vchr)
            {
                p_strValue = "无";
            }
            else
            {
                p_strValue = m_objMentalIllVisitRecordVo.m_strsysjc_vchr.Trim();
            }
            p_objPrintLineInfo[0] = p_strValue;
            p_objPrintLineInfo[1] = "实验室检查：";
            p_objPrintLineInfo[2] = 50;//标题的位置
            p_objPrintLineInfo[3] = 90;
            p_objPrintLineInfo[4] = (int)enmRectangleInfo.RightX - 90;//内容的宽度
            p_objPrintLineInfo[5] = 1;//1换行。0不换行
            m_objPrintContentArr[10].m_ObjPrintLineInfo = p_objPrintLineInfo;

            //服药依从性
            p_strValue = string.Empty;
            // Compliance codes are 1 regular, 2 intermittent and 3 not taking medicine. Other
            // values print unknown.
            if (m_objMentalIllVisitRecordVo.m_inthzfyycx_int == 1)
            {
                p_strValue += "规律";
            }
            else if (m_objMentalIllVisitRecordVo.m_inthzfyycx_int == 2)
            {
                p_strValue += "间断";
            }
            else if (m_objMentalIllVisitRecordVo.m_inthzfyycx_int == 3)
            {
                p_strValue += "不服药";
            }
            else
            {
                p_strValue += "未知";
            }
            p_objPrintLineInfo[0] = p_strValue;
            p_objPrintLineInfo[1] = "服药依从性：";
            p_objPrintLineInfo[2] = 50;//标题的位置
            p_objPrintLineInfo[3] = 140;
            p_objPrintLineInfo[4] = (int)enmRectangleInfo.RightX - 90;//内容的宽度
            p_objPrintLineInfo[5] = 0;//1换行。0不换行
            m_objPrintContentArr[11].m_ObjPrintLineInfo = p_objPrintLineInfo;

            //	药物不良反应
            p_strValue = string.Empty;
            // Code 2 appends the free-text description after "有 ". Code 1 prints "无", and every
            // other code prints unknown.
            if (m_objMentalIllVisitRecordVo.m_intywblfy_int == 1)
            {
                p_strValue += "无";
            }
            else if (m_objMentalIllVisitRecordVo.m_intywblfy_int == 2)
            {
                p_strValue += "有 " + m_objMentalIllVisitRecordVo.m_strywblfyy_cvhr;
            }
            else
            {
                p_strValue += "未知";
            }
            p_objPrintLineInfo[0] = p_strValue;
            p_objPrintLineInfo[1] = "药物不良反应：";
            p_objPrintLineInfo[2] = 50;//标题的位置
            p_objPrintLineInfo[3] = 160;
            p_objPrintLineInfo[4] = (int)enmRectangleInfo.RightX - 90;//内容的宽度
            p_objPrintLineInfo[5] = 0;//1换行。0不换行
            m_objPrintContentArr[12].m_ObjPrintLineInfo = p_objPrintLineInfo;

            //治疗效果
            p_strValue = string.Empty;
            // Treatment effect uses four codes: cured, improved, unchanged and worse. Any value
            // outside 1 to 4 prints unknown.
            if (m_objMentalIllVisitRecordVo.m_intzlxg_int == 1)
            {
                p_strValue += "痊愈";
            }
            else if (m_objMentalIllVisitRecordVo.m_intzlxg_int == 2)
            {
                p_strValue += "好转";
            }
            else if (m_objMentalIllVisitRecordVo.m_intzlxg_int == 3)
            {
                p_strValue += "无变化";
            }
            else if (m_objMentalIllVisitRecordVo.m_intzlxg_int == 4)
            {
                p_strValue += "加重";
            }
            else
            {
                p_strValue += "未知";
            }
            p_objPrintLineInfo[0] = p_strValue;
            p_objPrintLineInfo[1] = "治疗效果：";
            p_objPrintLineInfo[2] = 50;//标题的位置
            p_objPrintLineInfo[3] = 120;
            p_objPrintLineInfo[4] = (int)enmRectangleInfo.RightX - 90;//内容的宽度
            p_objPrintLineInfo[5] = 0;//1换行。0不换行
            m_objPrintContentArr[13].m_ObjPrintLineInfo = p_objPrintLineInfo;

            //此次随访分类
            p_strValue = string.Empty;
            // Visit classification codes are 1 stable, 2 basically stable and 3 unstable. Other
            // values print unknown.
            if (m_objMentalIllVisitRecordVo.m_intccsffl_int == 1)
            {
                p_strValue += "稳定";
            }
            else if (m_objMentalIllVisitRecordVo.m_intccsffl_int == 2)
            {
                p_strValue += "基本稳定";
            }
            else if (m_objMentalIllVisitRecordVo.m_intccsffl_int == 3)
            {
                p_strValue += "不稳定";
            }
            else
            {
                p_strValue += "未知";
            }
            p_objPrintLineInfo[0] = p_strValue;
            p_objPrintLineInfo[1] = "此次随访分类：";
            p_objPrintLineInfo[2] = 50;//标题的位置
            p_objPrintLineInfo[3] = 160;
            p_objPrintLineInfo[4] = (int)enmRectangleInfo.RightX - 90;//内容的宽度
            p_objPrintLineInfo[5] = 0;//1换行。0不换行
            m_objPrintContentArr[14].m_ObjPrintLineInfo = p_objPrintLineInfo;

            //是否需要转诊
            p_strValue = string.Empty;
            // 0 prints "未知". 1 appends "否". 2 appends "是" followed by '\n'-separated reason and
            // institution labels, each filled only when its text is non-empty. Any other nonzero
            // code leaves just the question prefix.
            if (0 != m_objMentalIllVisitRecordVo.m_intzzbz_int)
            {
                p_strValue = "是否需要转诊：";
                if (1 == m_objMentalIllVisitRecordVo.m_intzzbz_int)
                {
                    p_strValue += "否";
                }
                if (2 == m_objMentalIllVisitRecordVo.m_intzzbz_int)
                {
                    p_strValue += "是\n转诊原因：";
                    if (m_objMentalIllVisitRecordVo.m_strzzyy_vchr != "")
                    {
                        p_strValue += m_objMentalIllVisitRecordVo.m_strzzyy_vchr;
                    }
                    p_strValue += "\n转诊机构及科室：";
                    if (m_objMentalIllVisitRecordVo.m_strzzjgjks_vchr != "")
                    {
                        p_strValue += m_objMentalIllVisitRecordVo.m_strzzjgjks_vchr;
                    }
                }
            }
            else
            {
                p_strValue += "未知";
            }
            // Every row from here on gets its own new array instead of the reused one.
            p_objPrintLineInfo = new object[6];
            p_objPrintLineInfo[0] = p_strValue;
            p_objPrintLineInfo[1] = "转诊：";
            p_objPrintLineInfo[2] = 50;//标题的位置
            p_objPrintLineInfo[3] = 90;
            p_objPrintLineInfo[4] = (int)enmRectangleInfo.RightX - 90;//内容的宽度
            p_objPrintLineInfo[5] = 1;//1换行。0不换行
            m_objPrintContentArr[15].m_ObjPrintLineInfo = p_objPrintLineInfo;

            //用药情况
            p_strValue = string.Empty;
            // A null list prints "无". An empty list leaves the content as an empty string, so only
            // the title prints.
            if (null != m_ListRecord)
            {
                if (m_ListRecord.Count > 0)
                {
                    for (int i = 0; i < m_ListRecord.Count; i++)
                    {
                        // Each medicine is numbered from 1. Its name is on one line, and dose with
                        // unit, frequency and reaction are on the next, separated by runs of
                        // spaces.
                        p_strValue += (i + 1).ToString() + "、用药名称：" +
                            m_ListRecord[i].m_strdrugname_vchr + "\n";

                        p_strValue += "每次剂量：" + m_ListRecord[i].m_strdrugdoseones_vchr +
                            m_ListRecord[i].m_strdrupdoseunit_vchr + "       ";

                        p_strValue += "每次服用次数：" + m_ListRecord[i].m_strdrupfrequency_vchr + "       ";

                        p_strValue += "不良反应：";
                        // Per-medicine reaction codes are 1 none and 2 present. Other values print
                        // unknown.
                        if (m_ListRecord[i].m_intdrugreactions_int == 1)
                        {
                            p_strValue += "无";
                        }
                        else if (m_ListRecord[i].m_intdrugreactions_int == 2)
                        {
                            p_strValue += "有";
                        }
                        else
                        {
                            p_strValue += "未知";
                        }
                        // Adds a line break only between entries, so the text does not end with an
                        // empty line.
                        if (i < m_ListRecord.Count - 1)
                        {
                            p_strValue += "\n";
                        }
                    }
                }
            }
            else
            {
                p_strValue += "无";
            }
            p_objPrintLineInfo = new object[6];
            p_objPrintLineInfo[0] = p_strValue;
            p_objPrintLineInfo[1] = "用药情况：";
            p_objPrintLineInfo[2] = 50;//标题的位置
            p_objPrintLineInfo[3] = 90;
            p_objPrintLineInfo[4] = (int)enmRectangleInfo.RightX - 90;//内容的宽度
            p_objPrintLineInfo[5] = 1;//1换行。0不换行
            m_objPrintContentArr[16].m_ObjPrintLineInfo = p_objPrintLineInfo;

            //康复措施
            p_strValue = string.Empty;
            // Rehabilitation code is a five-character flag string, decoded like the symptom
            // string. Position 4 appends the free-text other measure, and the trailing full-width
            // comma is trimmed.
            if ("00000" == m_objMentalIllVisitRecordVo.m_strjskfcs_chr)
            {
                p_strValue += "无";
            }
            else
            {
                if ('1' == m_objMentalIllVisitRecordVo.m_strjskfcs_chr[0]) { p_strValue += "生活劳动能力，"; }
                if ('1' == m_objMentalIllVisitRecordVo.m_strjskfcs_chr[1]) { p_strValue += "职业训练，"; }
                if ('1' == m_objMentalIllVisitRecordVo.m_strjskfcs_chr[2]) { p_strValue += "学习能力，"; }
                if ('1' == m_objMentalIllVisitRecordVo.m_strjskfcs_chr[3]) { p_strValue += "社会交往，"; }
                if ('1' == m_objMentalIllVisitRecordVo.m_strjskfcs_chr[4]) { p_strValue += "其他:" + m_objMentalIllVisitRecordVo.m_strjskfcsqt_vchr; }
                p_strValue = p_strValue.TrimEnd(new char[] { '，' });
            }
            p_objPrintLineInfo = new object[6];
            p_objPrintLineInfo[0] = p_strValue;
            p_objPrintLineInfo[1] = "康复措施：";
            p_objPrintLineInfo[2] = 50;//标题的位置
            p_objPrintLineInfo[3] = 120;
            p_objPrintLineInfo[4] = (int)enmRectangleInfo.RightX - 90;//内容的宽度
            p_objPrintLineInfo[5] = 0;//1换行。0不换行
            m_objPrintContentArr[17].m_ObjPrintLineInfo = p_objPrintLineInfo;

            //随访医生
            p_objPrintLineInfo = new object[6];
            p_strValue = string.Empty;
            // Doctor name is passed as stored. The row setter calls ToString on it, so it must not
            // be null.
            p_objPrintLineInfo[0] = m_objMentalIllVisitRecordVo.m_strdoctorname;
            p_objPrintLineInfo[1] = "随访医生：";
            p_objPrintLineInfo[2] = 50;//标题的位置
            p_objPrintLineInfo[3] = 140;
            p_objPrintLineInfo[4] = 200;//内容的宽度
            p_objPrintLineInfo[5] = 0;//1换行。0不换行
            m_objPrintContentArr[18].m_ObjPrintLineInfo = p_objPrintLineInfo;


            //下次随访日期
            p_objPrintLineInfo = new object[6];
            p_strValue = string.Empty;
            // Next-visit date uses the same Chinese date format as the visit date.
            p_objPrintLineInfo[0] = m_objMentalIllVisitRecordVo.m_dtnextdate_dat.ToString("yyyy年MM月dd日");
            p_objPrintLineInfo[1] = "下次随访日期：";
            p_objPrintLineInfo[2] = 50;//标题的位置
            p_objPrintLineInfo[3] = 160;
            p_objPrintLineInfo[4] = 200;//内容的宽度
            p_objPrintLineInfo[5] = 0;//1换行。0不换行
            m_objPrintContentArr[19].m_ObjPrintLineInfo = p_objPrintLineInfo;
        }

        /// <summary>
        /// 每一行打印内容的类
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            /// <summary>
            /// 打印工具
            /// </summary>
            private clsPrintRichTextContext m_objPrintLineTool;
            /// <summary>
            /// These fields are parsed from the layout array by the m_ObjPrintLineInfo setter and
            /// used on every m_mthPrintNextLine call.
            /// </summary>
            private string m_strTitle;
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            /// <summary>
            /// 判断第一次打印，打印完改为false
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// 1 starts the content one row below the title, and 0 starts it on the title's row. It
            /// defaults to 1 until a layout array is assigned.
            /// </summary>
            private int m_intContentAtNextLine = 1;
            /// <summary>
            /// Each row owns a rich-text tool with its own SimSun 10.5 font. That tool wraps the
            /// row's content and tracks which wrapped line comes next.
            /// </summary>
            public clsPrintContent()
            {
                m_objPrintLineTool = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// 覆盖基类的方法
            /// </summary>
            /// <param name="p_intPosY"></param>
            /// <param name="p_objGrp"></param>
            /// <param name="p_fntNormalText"></param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Title is drawn only on the row's first call, in bold at the title X and the
                // current Y. Later calls print only content lines.
                if (m_blnIsFirstPrint)
                {
                    Font font = new Font("SimSun", 10.5f, FontStyle.Bold); ;
                    p_objGrp.DrawString(m_strTitle, font, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;
                    // With the new-line flag, Y moves down a row for the content. If content
                    // exists, the call ends here, so this first pass draws the title alone.
                    if (m_intContentAtNextLine == 1)
                    {
                        p_intPosY += (int)enmRectangleInfo.RowStep;
                        // The page loop tests the bottom before the first content line is drawn.
                        if (m_objPrintLineTool.m_BlnHaveNextLine())
                        {
                            m_blnHaveMoreLine = true;
                            return;
                        }
                    }
                    // When there is no content at all, Y still advances, so the title keeps a row
                    // to itself. With flag 1, that totals two row steps.
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY += (int)enmRectangleInfo.RowStep;

                }
                // One wrapped content line per call, drawn at the content X within the stored
                // width, followed by one row step. Mid-row page breaks therefore happen between
                // wrapped lines.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY += (int)enmRectangleInfo.RowStep;
                }
                // The context reads this flag to decide whether to call this row again or move to
                // the next row.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// Rewinds the row so a later print repeats its title and every content line from the
            /// start.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                m_objPrintLineTool.m_mthRestartPrint();
            }

            /// <summary>
            /// 覆盖基类的属性
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    // Assigning null leaves the previous layout and content unchanged.
                    if (null!=value)
                    {
                        // Positions and width are read through ToString and int.Parse, so boxed
                        // ints and numeric strings both work. Other values throw FormatException,
                        // and an array shorter than six throws IndexOutOfRangeException.
                        object[] p_objInfo = (object[])value;
                        m_strTitle = p_objInfo[1].ToString();
                        m_intTitlePosX = int.Parse(p_objInfo[2].ToString());
                        m_intContentPosX = int.Parse(p_objInfo[3].ToString());
                        m_intContentWidth = int.Parse(p_objInfo[4].ToString());
                        m_intContentAtNextLine = int.Parse(p_objInfo[5].ToString());
                        // Content text replaces whatever the row's rich-text tool held before,
                        // with an empty string as the second argument.
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(p_objInfo[0].ToString(), string.Empty);
                    }
                }
            }
        }
    }
}
