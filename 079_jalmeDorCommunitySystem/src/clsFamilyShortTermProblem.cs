/*
 * Draws one fixed, blank A4-style form page headed "暂 时 性 问 题 目 录": a centred title, a bordered
 * table with eight column headings split by vertical lines, twelve horizontal rules and an ICPC
 * footnote. m_mthInitPrintTool creates the fonts, pen and brush that m_mthPrintPage (via
 * m_mthPrintPageSub) and m_mthDisposePrintTools use, so it must run first or those calls hit null
 * fields. The record and content setters keep nothing, so every printed page looks the same. The
 * nested clsPrintContent is a separate line printer: it draws a bold title once, then one wrapped
 * content line per call, advancing the caller's Y by 25 each time.
 */
#region 命名空间

using System.Collections.Generic;
using jalmeDor.CommunitySystemVO;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.Base.Control;

#endregion

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 家庭短期问题目录
    /// </summary>
    public class clsFamilyShortTermProblem : infPrintTool
    {
        #region 绘图列定义
        /// <summary>
        /// 矩形信息
        /// </summary>
        public enum enmRectangleInfo
        {
            /// <summary>
            /// 绘图的初始Y轴坐标
            /// </summary>
            TopY = 30,
            /// <summary>
            /// 绘图的底部Y轴坐标
            /// </summary>
            BottomY = 1090,
            /// <summary>
            /// 画的矩形左边位置
            /// </summary>
            LeftX = 40,
            /// <summary>
            /// 画的矩形右边位置
            /// </summary>
            RightX = 787,
            /// <summary>
            /// 行高
            /// </summary>
            RowStep = 25,
            /// <summary>
            /// 矩形宽度
            /// </summary>
            Width = RightX - LeftX,
            /// <summary>
            /// 矩形高度
            /// </summary>
            Height = 1010
        }
        #endregion

        #region 绘图对象声明
        /// <summary>
        /// 用于绘制标题的Font对象
        /// </summary>
        private Font m_fotTitleFont;
        /// <summary>
        /// 用于绘制作为subtitle的Font对象
        /// </summary>
        private Font m_fotSubTitleFont;
        /// <summary>
        /// 用于绘制内容的Font对象
        /// </summary>
        private Font m_fotContentFont;
        /// <summary>
        /// 用于画表格线的Pen对象
        /// </summary>
        private Pen m_GridPen;
        /// <summary>
        /// 用于画文本的Bush
        /// </summary>
        private SolidBrush m_slbBrush;
        #endregion

        #region 实现infPrintTool

        #region infPrintTool的属性实现
        /// <summary>
        /// 初始化打印工具
        /// </summary>
        /// <param name="p_objArg">参数，将用于初始化工具或界面</param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // These GDI+ objects live until m_mthDisposePrintTools; calling init twice replaces
            // them without disposing the earlier set.
            m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5F);
            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
        }

        /// <summary>
        /// 设置打印需要的信息
        /// </summary>
        /// <param name="p_objCurrentPatient">所属病人</param>
        /// <param name="p_objCurrentRecordContent">要打印的那一条记录的内容对象</param>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        { }

        /// <summary>
        /// Accepts a member list but stores none of it, so the drawn page does not depend on it.
        /// </summary>
        public void m_mthSetPrintInfo(List<clsInhabitantRecord_VO> p_objListMemberVO)
        {

        }

        /// <summary>
        /// 设置要打印内容
        /// 该函数要在具体的打印类中实现
        /// 该函数的主要作用是：把要打印的文本内容保存在特定的结构对象里面
        /// 如：把文本全部保存在字符串属性里面，字符串对象属性实现逐行打印
        /// </summary>
        /// <param name="p_objContent">要打印的内容</param>
        public void m_mthSetPrintContent(object p_objContent)
        {
            
        }

        /// <summary>
        /// 初始化要打印的内容
        /// </summary>
        public void m_mthInitPrintContent()
        {
           
        }

        /// <summary>
        /// 获取当前打印信息
        /// </summary>
        /// <returns>当前的打印信息</returns>
        public object m_objGetPrintInfo()
        {
            // Callers always get null here, as no print state is kept.
            return null;
        }

        /// <summary>
        /// 清理打印机的工具
        /// </summary>
        /// <param name="p_objArg">清理打印工具需要的参数</param>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // If m_mthInitPrintTool was never called these fields are null and the first Dispose
            // throws NullReferenceException.
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }
        #endregion

        #region infPrintTool的事件实现
        /// <summary>
        /// 开始本次打印所做的工作
        /// </summary>
        /// <param name="p_objPrintArg">打印参数</param>
        public void m_mthBeginPrint(object p_objPrintArg)
        { }

        /// <summary>
        /// 具体打印方法(跳转)
        /// </summary>
        /// <param name="p_objPrintArg">打印参数</param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be a PrintPageEventArgs; any other type throws
            // InvalidCastException here.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 打印完毕以后 要进行的打扫工作
        /// </summary>
        /// <param name="p_objPrintArg">打印参数</param>
        public void m_mthEndPrint(object p_objPrintArg)
        { }
        #endregion
        #endregion

        #region 具体的方法
        /// <summary>
        /// 具体的打印实现方法
        /// </summary>
        /// <param name="e">打印时的PrintPageEvetnArgs</param>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // Start Y is TopY + 20 = 50, where the title is drawn.
            int lintIniPrintLineFrom = (int)enmRectangleInfo.TopY + 20;

            //每次打开Y初始化为顶部，为计算标题打印位置用
            float lfltTitlePosX = 373f;
            // Centring: the title's left edge is LeftX + 373 − width/2, so its centre lands at x =
            // 413, roughly midway between LeftX 40 and RightX 787.
            SizeF lstrsize = e.Graphics.MeasureString("暂 时 性 问 题 目 录", m_fotTitleFont);
            int lintPrintPosX = (int)(lfltTitlePosX - lstrsize.Width / 2);
            //打印标题
            e.Graphics.DrawString("暂 时 性 问 题 目 录", m_fotTitleFont, m_slbBrush, (int)enmRectangleInfo.LeftX + lintPrintPosX, lintIniPrintLineFrom);


            //下移一位进入正文打印部分
            lintIniPrintLineFrom += (int)enmRectangleInfo.RowStep * 2;

            //打印图形边框线
            lintIniPrintLineFrom = lintIniPrintLineFrom - 15;
            // After +50 and −15 the table top is y = 85; the border is 747 wide (Width) and 950
            // tall, so its bottom is at y = 1035.
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle((int)enmRectangleInfo.LeftX, lintIniPrintLineFrom,
                                                            (int)enmRectangleInfo.Width, 950));

            // One rectangle is reused for every heading; only X, Y and Width change between
            // headings, so each block must set the fields it relies on.
            RectangleF lRectFTempSize = new RectangleF();
            lRectFTempSize.X = (int)enmRectangleInfo.LeftX;
            lRectFTempSize.Y = lintIniPrintLineFrom;
            lRectFTempSize.Width = 140;
            lRectFTempSize.Height = 25;
            // Near on both axes draws each heading from the top-left corner of its rectangle.
            StringFormat lStrRight = new StringFormat();
            lStrRight.Alignment = StringAlignment.Near;
            lStrRight.LineAlignment = StringAlignment.Near;

            // The heading row is 50 high (two RowSteps), from y = 85 to the rule drawn at y = 135.
            string lstrTitleText = null;

            //打印序号
            lRectFTempSize.X = (int)enmRectangleInfo.LeftX + 10;
            // "序" at +6 and "号" at +30 stack the two characters vertically in the narrow first
            // column.
            lRectFTempSize.Y = lintIniPrintLineFrom + 6;
            lRectFTempSize.Width = 100;
            lstrTitleText = "序";
            e.Graphics.DrawString(lstrTitleText, m_fotSubTitleFont, m_slbBrush, lRectFTempSize, lStrRight);
            // Only Y changes here; X and Width carry over from the "序" step.
            lRectFTempSize.Y = lintIniPrintLineFrom + 30;
            lstrTitleText = "号";
            e.Graphics.DrawString(lstrTitleText, m_fotSubTitleFont, m_slbBrush, lRectFTempSize, lStrRight);
            // Every column divider runs from the table top down RowStep + 925 = 950, ending on the
            // border's bottom edge at y = 1035.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 38, lintIniPrintLineFrom, (int)enmRectangleInfo.LeftX + 38, lintIniPrintLineFrom + (int)enmRectangleInfo.RowStep + 925);

            //打印问题名称
            lRectFTempSize.X = (int)enmRectangleInfo.LeftX + 75;
            // Single-line headings sit at +19, near the vertical middle of the 50-pixel heading
            // row; the following headings reuse this Y.
            lRectFTempSize.Y = lintIniPrintLineFrom + 19;
            lRectFTempSize.Width = 140;
            lstrTitleText = "问题名称";
            e.Graphics.DrawString(lstrTitleText, m_fotSubTitleFont, m_slbBrush, lRectFTempSize, lStrRight);
            // Column dividers sit at LeftX offsets 38, 195, 274, 379, 484, 589 and 685, giving
            // eight columns between the border sides.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 195, lintIniPrintLineFrom, (int)enmRectangleInfo.LeftX + 195, lintIniPrintLineFrom + (int)enmRectangleInfo.RowStep + 925);

            //打印类别
            lRectFTempSize.X = (int)enmRectangleInfo.LeftX + 197;
            // Width stays 140 from the previous heading, so the text box spans past the divider at
            // +274.
            lstrTitleText = "ICPC编码";
            e.Graphics.DrawString(lstrTitleText, m_fotSubTitleFont, m_slbBrush, lRectFTempSize, lStrRight);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 274, lintIniPrintLineFrom, (int)enmRectangleInfo.LeftX + 274, lintIniPrintLineFrom + (int)enmRectangleInfo.RowStep + 925);

            //打印问题日期
            lRectFTempSize.X = (int)enmRectangleInfo.LeftX + 290;
            lstrTitleText = "发生日期";
            e.Graphics.DrawString(lstrTitleText, m_fotSubTitleFont, m_slbBrush, lRectFTempSize, lStrRight);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 379, lintIniPrintLineFrom, (int)enmRectangleInfo.LeftX + 379, lintIniPrintLineFrom + (int)enmRectangleInfo.RowStep + 925);

            //打印就诊日期
            lRectFTempSize.X = (int)enmRectangleInfo.LeftX + 395;
            lstrTitleText = "就诊日期";
            e.Graphics.DrawString(lstrTitleText, m_fotSubTitleFont, m_slbBrush, lRectFTempSize, lStrRight);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 484, lintIniPrintLineFrom, (int)enmRectangleInfo.LeftX + 484, lintIniPrintLineFrom + (int)enmRectangleInfo.RowStep + 925);

            //打印解决日期
            lRectFTempSize.X = (int)enmRectangleInfo.LeftX + 500;
            lstrTitleText = "解决日期";
            e.Graphics.DrawString(lstrTitleText, m_fotSubTitleFont, m_slbBrush, lRectFTempSize, lStrRight);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 589, lintIniPrintLineFrom, (int)enmRectangleInfo.LeftX + 589, lintIniPrintLineFrom + (int)enmRectangleInfo.RowStep + 925);

            //打印问题转归
            lRectFTempSize.X = (int)enmRectangleInfo.LeftX + 600;
            // Width is widened to 160 for the last two headings.
            lRectFTempSize.Width = 160;
            lstrTitleText = "问题转归";
            e.Graphics.DrawString(lstrTitleText, m_fotSubTitleFont, m_slbBrush, lRectFTempSize, lStrRight);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 685, lintIniPrintLineFrom, (int)enmRectangleInfo.LeftX + 685, lintIniPrintLineFrom + (int)enmRectangleInfo.RowStep + 925);

            //打印备注
            lRectFTempSize.X = (int)enmRectangleInfo.LeftX + 695;
            // This box reaches x = 40 + 695 + 160 = 895, beyond RightX 787; only the short text
            // decides what actually shows.
            lRectFTempSize.Width = 160;
            lstrTitleText = "备注";
            e.Graphics.DrawString(lstrTitleText, m_fotSubTitleFont, m_slbBrush, lRectFTempSize, lStrRight);

            // Moves past the 50-pixel heading row to y = 135, where the first horizontal rule is
            // drawn.
            lintIniPrintLineFrom += (int)enmRectangleInfo.RowStep * 2;

            //打印表格正文横线
            // 需要打印的行数
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, lintIniPrintLineFrom, (int)enmRectangleInfo.RightX, lintIniPrintLineFrom);
            // Eleven more rules at 75-pixel steps (three RowSteps) give eleven body rows; the last
            // rule lands at 135 + 825 = 960.
            for (int i = 0; i < 11; i++)
            {
                // The step is added before drawing, so the loop never redraws the y = 135 rule.
                lintIniPrintLineFrom += (int)enmRectangleInfo.RowStep * 3;
                e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, lintIniPrintLineFrom, (int)enmRectangleInfo.RightX, lintIniPrintLineFrom);
            }

            // The footnote starts at LeftX + 10 = 50.
            lRectFTempSize.X = (int)enmRectangleInfo.LeftX + 10;
            // Y = 960 + 75 + 5 = 1040, just under the border bottom at 1035.
            lRectFTempSize.Y = lintIniPrintLineFrom + (int)enmRectangleInfo.RowStep * 3 + 5;
            lRectFTempSize.Width = 650;
            lstrTitleText = "注：ICPC编码采用世界全科医生组织（WONCA）1998年修订出版的基层医疗国际分类系统ICPC-2";
            e.Graphics.DrawString(lstrTitleText, m_fotContentFont, m_slbBrush, lRectFTempSize, lStrRight);
        }

        #endregion

        #region 其它申明
        /// <summary>
        /// 打印行工具
        /// 实现简单文本文本逐行打印
        /// </summary>
        private class clsPrintContent: clsPrintInfoBase
        {
            /// <summary>
            /// 打印控件（用于存储打印文本，并实现逐行提供打印文本）
            /// </summary>
            private clsPrintRichTextContext m_objPrintLineTool;

            /// <summary>
            /// 是否第一次打印
            /// </summary>
            private bool m_blnIsFirstPrint = true;

            /// <summary>
            /// 标题
            /// </summary>
            private string m_strTitle;

            /// <summary>
            /// 标题打印位置X
            /// </summary>
            private int m_intTitlePosX;

            /// <summary>
            /// 内容打印位置
            /// </summary>
            private int m_intContentPosX;

            /// <summary>
            /// 内容打印宽度
            /// </summary>
            private int m_intContentWidth;

            /// <summary>
            /// 本次行的内容打印位置是打印还是在下一行打印。1：代表在下一行打印标题
            /// </summary>
            private int m_intContentAtNextLine = 1;

            /// <summary>
            /// 构造器
            /// </summary>
            public clsPrintContent()
            {
                // This tool holds the content text and hands it out one wrapped line at a time in
                // 10.5 pt SimSun.
                m_objPrintLineTool = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// 打印本行
            /// </summary>
            /// <param name="p_intPosY">打印行的Y轴位置</param>
            /// <param name="p_objGrp">画布</param>
            /// <param name="p_fntNormalText">正常字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The title is drawn only on the first call after construction or m_mthReset;
                // later calls print content only.
                if (m_blnIsFirstPrint)
                {
                    //打印标题
                    Font fntTitle = new Font("SimSun", 10.5f, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, fntTitle, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;

                    // With the flag at 1 the content moves to the next row; any other value leaves
                    // content on the title's row at m_intContentPosX.
                    if (m_intContentAtNextLine == 1)
                    {
                        p_intPosY += 25; //新起一行开始打印
                    }

                    //当不能打印的时候，把行数加1
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                    {
                        p_intPosY += 25; //新起一行开始打印

                    }
                }

                //判断是否还有新的行
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    //在内容打印位置打印本行
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);

                    //打印完本行后，把行数加1
                    p_intPosY += 25; //新起一行开始打印
                }

                //判断是否打印完本条记录
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    // The inherited flag tells the caller whether to call again for this record.
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// 重置打印内容
            /// </summary>
            public override void m_mthReset()
            {
                // Restores first-call state and rewinds the text tool, so the title and all lines
                // print again from the start.
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                m_objPrintLineTool.m_mthRestartPrint();
            }

            /// <summary>
            /// 打印行内容属性. object[]{正文，标题，标题打印位置X，正文打印位置X，正文打印宽度}
            /// object[0]：正文内容
            /// object[1]：打印行标题
            /// object[2]：标题打印位置X
            /// object[3]：正文打印位置X
            /// object[4]：正文打印宽度
            /// object[5]：本次行的内容打印位置是打印还是在下一行打印。如果是下一行打印，则设置为1
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                   
                    // The getter returns the inherited field; the setter below fills only the
                    // local fields and the text tool.
                    return m_objPrintLineInfo;
                }
                set
                {
                   
                    // A null value is ignored, leaving the earlier title, positions and content in
                    // place.
                    if (value != null)
                    {
                        // The array needs at least six elements; fewer throws
                        // IndexOutOfRangeException, and a null element throws on ToString.
                        object[] objTemp = (object[])value;

                        m_strTitle = objTemp[1].ToString();
                        // Elements 2 to 5 go through ToString and int.Parse, so non-integer text
                        // throws FormatException.
                        m_intTitlePosX = int.Parse(objTemp[2].ToString());
                        m_intContentPosX = int.Parse(objTemp[3].ToString());
                        m_intContentWidth = int.Parse(objTemp[4].ToString());
                        m_intContentAtNextLine = int.Parse(objTemp[5].ToString());

                        // Element 0 becomes the content, passed with an empty second argument.
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(objTemp[0].ToString(), "");
                    }
                }
            }
        }
        #endregion
    }
}
