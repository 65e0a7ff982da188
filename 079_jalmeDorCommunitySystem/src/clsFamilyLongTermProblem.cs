/*
 * Prints a blank long-term problem list page: a centered title, a ruled table with seven column
 * headings and twelve empty 75-unit rows, and a footnote about the coding system. Call
 * m_mthInitPrintTool first to create the fonts, pen and brush, pass the PrintPageEventArgs to
 * m_mthPrintPage, and release the tools with m_mthDisposePrintTools. The info and content setters
 * keep nothing, so no data reaches the page. All layout in m_mthPrintPageSub uses fixed
 * coordinates built on a running posY, and the nested clsPrintContent repeats the titled
 * line-by-line text printer of the cover tool.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor;

using jalmeDor.CommunitySystemVO;
namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 家庭长期性问题打印
    /// </summary>
    public class clsFamilyLongTermProblem : infPrintTool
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
        /// The one-unit pen draws the frame, column lines and row lines; the brush below colours
        /// every string.
        /// </summary>
        Pen m_GridPen;

        SolidBrush m_slbBrush;
        //###########################
        // 初始化打印工具
        //###########################
        public void m_mthInitPrintTool(object p_objArg)
        {
            //################################
            //标题打印工具类型
            //################################
            m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);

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
        }

        //############################
        // 设置打印信息
        //############################
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
        }

        /// <summary>
        /// Accepts a member list but stores nothing, so the printed table stays empty whatever is
        /// passed.
        /// </summary>
        public void m_mthSetPrintInfo(List<clsInhabitantRecord_VO> p_objListMemberVO)
        {
        }

        //###########################
        // 设置打印内容
        //###########################

        public void m_mthSetPrintContent(object p_objContent)
        {
        }

        //###########################
        // 初始化打印内容
        //###########################
        public void m_mthInitPrintContent()
        {

        }
        //#############################
        // 获取打印的信息
        //#############################
        public object m_objGetPrintInfo()
        {
            // Always returns null.
            return null;
        }
        //#############################
        // 处理资源
        //#############################
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Needs m_mthInitPrintTool to have run; otherwise these fields are null and Dispose
            // throws.
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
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
            // Casts to PrintPageEventArgs, so any other argument throws InvalidCastException.
            // HasMorePages keeps its default, making this a one-page printout.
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
            // The title sits at y=50 (TopY 30 + 20) and is centered between LeftX and RightX. The
            // offset is (787 − 40) / 2 = 373 in integer arithmetic, minus half the measured width.
            int posY = (int)enmRectangleInfo.TopY + 20;
            //标题
            SizeF l_structSizeF = e.Graphics.MeasureString("长 期 性 问 题 目 录", m_fotTitleFont);
            int l_intCenter = (int)(((int)enmRectangleInfo.RightX - (int)enmRectangleInfo.LeftX) / 2 - l_structSizeF.Width / 2);
            e.Graphics.DrawString("长 期 性 问 题 目 录", m_fotTitleFont, m_slbBrush, (float)((int)enmRectangleInfo.LeftX + l_intCenter), (float)posY);
            posY = posY + 50;

            //#########################################
            // 画表格
            //#########################################
            //画外围矩形
            posY = posY - 15;
            // After the +50 and −15 steps posY is 85, so the frame spans y=85 to 1035 across the
            // 747-unit Width.
            int l_intRectHeight = 950;
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle((int)enmRectangleInfo.LeftX, posY, (int)enmRectangleInfo.Width, l_intRectHeight));

            RectangleF drawText = new RectangleF();

            System.Drawing.StringFormat objStringFormat;

            drawText.X = 40;
            drawText.Y = posY;
            drawText.Width = 140;
            drawText.Height = 25;

            //文本格式；设置左右对齐，初始值为左对齐
            objStringFormat = new StringFormat();
            objStringFormat.Alignment = StringAlignment.Near;
            objStringFormat.LineAlignment = StringAlignment.Near;

            //第一小列：序号
            drawText.X = 50;
            drawText.Y = posY + 6;
            drawText.Width = 100;
            // The two characters of the number heading are stacked at y=91 and 115 because this
            // column is only 38 units wide (40 to 78).
            e.Graphics.DrawString("序", m_fotSubTitleFont, m_slbBrush, drawText, objStringFormat);

            drawText.Y = posY + 30;
            e.Graphics.DrawString("号", m_fotSubTitleFont, m_slbBrush, drawText, objStringFormat);
            // Each column line runs from y=85 to 1035, the full frame height, so it meets the
            // bottom edge.
            e.Graphics.DrawLine(m_GridPen, 78, posY, 78, posY + 25 + 925);

            //第二小列：问题名称
            drawText.X = 115;
            // Single-line headings sit at y=104, in the middle of the 50-unit header band that the
            // stacked number heading fills with two lines.
            drawText.Y = posY + 19;
            drawText.Width = 140;
            e.Graphics.DrawString("问题名称", m_fotSubTitleFont, m_slbBrush, drawText, objStringFormat);
            // Column edges are x=40, 78, 235, 314, 419, 524, 629 and 787, and each heading starts
            // a few units right of its left edge.
            e.Graphics.DrawLine(m_GridPen, 235, posY, 235, posY + 25 + 925);

            //第三小列：ICPC编码
            drawText.X = 237;
            e.Graphics.DrawString("ICPC编码", m_fotSubTitleFont, m_slbBrush, drawText, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 314, posY, 314, posY + 25 + 925);
            //第四小列：发生日期
            drawText.X = 330;
            e.Graphics.DrawString("发生日期", m_fotSubTitleFont, m_slbBrush, drawText, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 419, posY, 419, posY + 25 + 925);
            //第五小列：就诊日期
            drawText.X = 435;
            e.Graphics.DrawString("就诊日期", m_fotSubTitleFont, m_slbBrush, drawText, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 524, posY, 524, posY + 25 + 925);
            //第六小列：解决日期
            drawText.X = 540;
            e.Graphics.DrawString("解决日期", m_fotSubTitleFont, m_slbBrush, drawText, objStringFormat);
            e.Graphics.DrawLine(m_GridPen, 629, posY, 629, posY + 25 + 925);
            //第七小列：问题进展情况描述

            drawText.X = 635;
            // The last heading gets a 160-unit box because its text is longer than the 140 units
            // used before.
            drawText.Width = 160;
            e.Graphics.DrawString("问题进展情况描述", m_fotSubTitleFont, m_slbBrush, drawText, objStringFormat);

            // posY = 135 closes the 50-unit header band (85 to 135).
            posY = posY + 50;
            e.Graphics.DrawLine(m_GridPen, 40, posY, 787, posY);
            // Eleven lines at y=210 through 960 split the body. With the frame bottom at 1035 this
            // makes twelve rows of 75 units, and posY ends at 960.
            for (int i = 0; i < 11; i++)
            {
                //Y坐标轴一次增加75个单位，画出第一大行左右的表格
                posY = posY + 75;
                e.Graphics.DrawLine(m_GridPen, 40, posY, 787, posY);
            }
            drawText.X = 50;
            // The footnote goes at y=1040, five units below the frame, in a box 650 units wide and
            // 25 high.
            drawText.Y = posY + 80;
            drawText.Width = 650;
            e.Graphics.DrawString("注：ICPC编码采用世界全科医生组织（WONCA）1998年修订出版的基层医疗国际分类系统ICPC-2", m_fotContentFont, m_slbBrush, drawText, objStringFormat);
        }


        //家庭封面的右上角的矩形的矩形参数
        /// <summary>
        /// 封面右上角的信息
        /// </summary>
        public enum enmRectangleInfo
        {
            /// <summary>
            /// These are the same page coordinates as in the cover tool. Here TopY, LeftX, RightX
            /// and Width are read, with Width = RightX − LeftX = 787 − 40 = 747.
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
            /// Line source built with a 10.5-point SimSun font; m_mthPrintNextLine takes one line
            /// from it per call.
            /// </summary>
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintLineTool;
            private string m_strTitle;
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// A value of 1 moves the content to the line under the title; other values keep it on
            /// the title's line.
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
                // Example with the flag not 1, empty content and p_intPosY = 300. The title is
                // drawn at 300, the empty check adds 25, nothing else is printed, and the call
                // returns 325 with m_blnHaveMoreLine false.
                if (m_blnIsFirstPrint)//判断是否第一次打印
                {
                    Font titleFont = new Font("SimSun", 10.5F, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, titleFont, System.Drawing.Brushes.Black, m_intTitlePosX, p_intPosY); //首次打印标题
                    m_blnIsFirstPrint = false;
                    if (m_intContentAtNextLine == 1)
                        p_intPosY += 25;            //如果是不打印换行，第一次打印，那么就把内容与标题写在一行，不用移下一行
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY += 25;            //如果是空值，也就是显示为空，也需要打印一行
                }
                // Each call prints at most one content line and advances 25, so the method has to
                // be called again while m_blnHaveMoreLine is true to print all content.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, (int)m_intContentPosX, p_intPosY, p_objGrp); //打印内容
                    p_intPosY = p_intPosY + 25;
                }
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
                // Brings back the title and restarts the line source so the same content can be
                // printed again from its first line.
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
                    // Needs an object[] of at least six items in the order content, title, title
                    // X, content X, content width, line flag. Items 2–5 go through int.Parse, so
                    // non-numeric text throws FormatException. A null value leaves the earlier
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
