/*
 * Prints one titled entry of a child health-check form onto a GDI+ page, wrapping its text over as
 * many calls as it needs. A caller assigns m_ObjPrintLineInfo an object array, then calls
 * m_mthPrintNextLine repeatedly, passing the running Y position by ref. Each call draws at most
 * one content line and advances Y by enmRectangleInfo.RowStep, and m_blnHaveMoreLine tells the
 * caller whether to call again. m_mthReset rewinds the entry so it can be printed from the start
 * once more.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor;
using jalmeDor.Base.Control;

namespace jalmeDor.CommunitySystem
{
    public partial class clsChildHealthCheckedPrintTool_CS : infPrintTool
    {
        public clsChildHealthCheckedPrintTool_CS()
        {

        }

        /// <summary>
        /// 打印条目
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {

            /// <summary>
            /// Holds the content text and tracks how much of it has been printed, so each call to
            /// m_mthPrintNextLine continues where the last one stopped.
            /// </summary>
            private clsPrintRichTextContext m_objPrintLineTool = null;
            /// <summary>
            /// 标题
            /// </summary>
            private string m_strTitle = null;
            /// <summary>
            /// 标题的X位置
            /// </summary>
            private int m_intTitlePosX;
            /// <summary>
            /// 内容的X位置
            /// </summary>
            private int m_intContentPosX;
            /// <summary>
            /// 内容宽度
            /// </summary>
            private int m_intContentWidth;

            /// <summary>
            /// Stays true until the title has been drawn; m_mthReset sets it back so the title
            /// prints once per run.
            /// </summary>
            private bool m_blnIsFirstPrint = true;

            /// <summary>
            /// 如果数据有多行，那么数据写在下一行，还是跟标题一行走，例如体格数据（里面有身高、体重等多行数据）是写在标题下面，文字不多行，文字写在标题的后面
            /// </summary>
            private int m_intContentAtNextLine = 1;   

            public clsPrintContent()
            {
                // Content is always drawn in black 10.5pt SimSun; the font passed to
                // m_mthPrintNextLine is not used.
                m_objPrintLineTool = new clsPrintRichTextContext(Color.Black,new Font("SimSun", 10.5f));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnIsFirstPrint)
                {
                    Font fntTitle = new Font("SimSun", 10.5f, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, fntTitle, Brushes.Black,m_intTitlePosX, p_intPosY);//第一行
                    m_blnIsFirstPrint = false;//后面的行

                    /*如果文字标题和体格数据写在同一行，比如打印婴幼儿访视单，体格数据那个条目是输入身长，那么文字就是同一行的*/
                    if (m_intContentAtNextLine == 1) p_intPosY += (int)jalmeDor.CommunitySystem.clsChildHealthCheckedPrintTool_CS.enmRectangleInfo.RowStep;                  
                    // When the content is empty, the title alone still takes a row. With
                    // m_intContentAtNextLine of 1 and empty content, the title block advances Y by
                    // two steps (50 units).
                    if (!(m_objPrintLineTool.m_BlnHaveNextLine())) p_intPosY += (int)jalmeDor.CommunitySystem.clsChildHealthCheckedPrintTool_CS.enmRectangleInfo.RowStep;               
                }

                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    // Draws the next wrapped segment, at most m_intContentWidth wide, at
                    // m_intContentPosX. If the content stays on the title's row, this uses the
                    // same Y as the title.
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                        p_intPosY += (int)jalmeDor.CommunitySystem.clsChildHealthCheckedPrintTool_CS.enmRectangleInfo.RowStep;//则换行
                }

                // Checked again after drawing, so m_blnHaveMoreLine turns false in the same call
                // that prints the last line.
                if (m_objPrintLineTool.m_BlnHaveNextLine()) m_blnHaveMoreLine = true;
                else
                {
                    m_blnHaveMoreLine = false;
                    // Entries whose title contains this phrase get an extra blank row after their
                    // last line.
                    if (m_strTitle.Contains("危险因素控制"))
                        p_intPosY += (int)jalmeDor.CommunitySystem.clsChildHealthCheckedPrintTool_CS.enmRectangleInfo.RowStep;
                }
                    
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                // Rewinds the text wrapper so the content prints again from its first line.
                m_objPrintLineTool.m_mthRestartPrint();
            }

            /// <summary>
            /// 具体打印的内容。显示的结果是内容自动换行，多行打印一个条目
            /// 0内容，1标题，2标题X的位置，3内容X的位置，4内容宽度，5为1时内容从标题的下一行开始写，否则跟在标题同一行
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    // A null value is ignored, so the previous title, positions and content stay
                    // in effect.
                    if (value != null)
                    {
                        // Expects at least six elements, and int.Parse throws on non-numeric
                        // positions. For example, {text, title, 40, 120, 600, 0} puts the title at
                        // X 40 and starts the content at X 120 on the same row.
                        object[] objValue = (object[])value;
                        this.m_strTitle = objValue[1].ToString();
                        this.m_intTitlePosX = int.Parse(objValue[2].ToString());
                        this.m_intContentPosX = int.Parse(objValue[3].ToString());
                        this.m_intContentWidth = int.Parse(objValue[4].ToString());
                        this.m_intContentAtNextLine = int.Parse(objValue[5].ToString());
                        this.m_objPrintLineTool.m_mthSetContextWithAllCorrect(objValue[0].ToString(), "");
                    }
                }

            }
        }
        #region 矩施区域坐标

        /// <summary>
        /// 矩施区域坐标
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 30,
            BottomY = 1090,
            LeftX = 40,
            RightX = 787,
            RowStep = 25,           
            /// <summary>
            /// Derived from the bounds: 787 − 40 = 747, and Height is 1090 − 30 = 1060.
            /// </summary>
            Width = RightX - LeftX,
            Height = BottomY - TopY
        }
        #endregion 
    }
}
