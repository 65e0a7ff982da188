/*
 * Prints one titled section of a child health check form: a bold title, then the section's
 * description, one wrapped line per call, while moving a shared vertical position down the page.
 * The caller first sets m_ObjPrintLineInfo to an object array with the text and layout values,
 * then calls m_mthPrintNextLine; m_blnHaveMoreLine tells whether lines remain. m_mthReset rewinds
 * the section so it can print again from the title.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 系统类编码系统:CommunitySystem/Request/clsLSChildHealthCheckedPrintTool_NS	=>0269000
    /// </summary>
    public partial class clsLSChildHealthCheckedPrintTool_NS : infPrintTool
    {
        private class clsPrintContent : clsPrintInfoBase
        {
            private clsPrintRichTextContext m_objPrintLineTool;//分段工具
            private string m_strTitle;//标题
            private int m_intTitlePosX;//标题起始打印位置
            private int m_intContentPosX;//内容打印位置,右侧的打印起始位置
            private int m_intContentWidth;//内容打印宽度
            private bool m_blnIsFirstPrint = true;//是否首次打印
            /// <summary>
            /// A value of 1 starts the content on the row below the title; any other value keeps
            /// the first content line on the title's row.
            /// </summary>
            private int m_intContentAtNextLine = 1;
            public clsPrintContent()
            {
                this.m_objPrintLineTool = new clsPrintRichTextContext( Color.Black,new Font("SimSun",10.5f));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                if (m_blnIsFirstPrint)//首行打印单元模块的名称
                {
                    Font fntTask = new Font("SimSun", 10.5f,FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, fntTask, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;
                    // GetHashCode on this enum gives its integer value, 25, so a title at y=100
                    // puts the content at y=125.
                    if (m_intContentAtNextLine == 1) p_intPosY = p_intPosY + clsLSChildHealthCheckedPrintTool_NS.enmRectangleInfo.RowStep.GetHashCode();
                    // With an empty description and m_intContentAtNextLine of 1, the position
                    // moves two rows, 50 in total.
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())//如果描述没有行,则需要打印一下空格,以免看上去是打印出错
                    {
                        p_intPosY = p_intPosY + clsLSChildHealthCheckedPrintTool_NS.enmRectangleInfo.RowStep.GetHashCode();
                    }
                }
                if (m_objPrintLineTool.m_BlnHaveNextLine())//打印描述的下一行
                {
                    // Only one line is printed per call, so a long description spans several
                    // calls.
                    m_objPrintLineTool.m_mthPrintLine(this.m_intContentWidth, this.m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + clsLSChildHealthCheckedPrintTool_NS.enmRectangleInfo.RowStep.GetHashCode();
                }
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    m_blnHaveMoreLine = false;
                    // Sections whose title contains this phrase get one extra row of space after
                    // their last line.
                    if (m_strTitle.Contains("危险因素控制"))
                        p_intPosY = p_intPosY + clsLSChildHealthCheckedPrintTool_NS.enmRectangleInfo.RowStep.GetHashCode();
                }
            }
            public override void m_mthReset()
            {
                // Restoring both flags and the line tool makes the next call print the title
                // again, then the text from its first line.
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                m_objPrintLineTool.m_mthRestartPrint();

            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return base.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        // Expected layout: 0 text, 1 title, 2 title x, 3 content x, 4 content
                        // width, 5 next-line flag; indices 2 to 5 must parse as integers or
                        // int.Parse throws. A null value changes nothing.
                        Object[] tmp = (Object[])value;
                        m_strTitle = tmp[1].ToString();
                        m_intTitlePosX = int.Parse(tmp[2].ToString());
                        m_intContentPosX = int.Parse(tmp[3].ToString());
                        m_intContentWidth = int.Parse(tmp[4].ToString());
                        m_intContentAtNextLine = int.Parse(tmp[5].ToString());
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(tmp[0].ToString(), "");

                    }


                }
            }

        }
        /// <summary>
        /// 打印对象矩形的大小
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 30,
            BottomY = 1090,
            LeftX = 40,
            RightX = 787,
            RowStep = 25,
            /// <summary>
            /// Derived bounds: Width is 787 - 40 = 747 and Height is 1090 - 30 = 1060.
            /// </summary>
            Width = RightX - LeftX,
            Height = BottomY - TopY
        }
    }
}
