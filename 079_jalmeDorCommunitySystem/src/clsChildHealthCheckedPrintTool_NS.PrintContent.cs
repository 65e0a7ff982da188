/*
 * Prints a bold title followed by wrapped rich text, one printed line per call. A caller loads the
 * block through the object-array property, then calls m_mthPrintNextLine repeatedly with the
 * current Y position by reference, reading m_blnHaveMoreLine to know whether to call again.
 * m_mthReset rewinds the block so it can be printed once more.
 */
using System;
using jalmeDor.Base.Control;
using System.Drawing;


namespace jalmeDor.CommunitySystem
{
    public partial class clsChildHealthCheckedPrintTool_NS : infPrintTool
    {
        /// <summary>
        /// Width equals RightX minus LeftX (787 - 40 = 747); RowStep matches the 25-pixel row
        /// advance used below.
        /// </summary>
        public enum enmRectangleInfo { TopY = 30, BottomY = 1090, LeftX = 40, RightX = 787, RowStep = 25, Width = 747, Height = 1010 };

        #region "打印的内容"
        private class clsPrintContent : clsPrintInfoBase
        {
            private clsPrintRichTextContext m_objPrintLineTool;
            private string m_strTitle;
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// A value of 1 starts the content on the row below the title; any other value prints
            /// the first content line on the title's row.
            /// </summary>
            private int m_intContentAtNextLine = 1;
            public clsPrintContent()
            {
                m_objPrintLineTool = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                //打印标题
                if (m_blnIsFirstPrint)
                {
                    Font objFnt = new Font("SimSun", 10.5f, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, objFnt, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;
                    // With the default of 1 and no text at all, Y advances by two rows (50
                    // pixels), leaving a blank row under the title.
                    if (m_intContentAtNextLine == 1)
                        p_intPosY += 25;
                    if (m_objPrintLineTool.m_BlnHaveNextLine() == false)
                        p_intPosY += 25;
                }

                //打印内容
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY += 25;
                }

                // The flag is set after printing, so it reflects whether a further call will
                // produce another line.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    m_blnHaveMoreLine = false;
                    // Blocks whose title contains this text get one extra blank row after their
                    // last line.
                    if (m_strTitle.Contains("危险因素控制"))
                        p_intPosY += 25;
                }
            }

            public override void m_mthReset()
            {
                // m_intContentAtNextLine and the loaded text are kept, so the same block prints
                // identically again.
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
                    if (value != null)
                    {
                        // Expected layout: [0] text, [1] title, [2] title X, [3] content X, [4]
                        // content width, [5] next-line flag; int.Parse throws on non-numeric
                        // entries, and null leaves earlier settings in place.
                        object[] objValue = (object[])value;
                        m_strTitle = objValue[1].ToString();
                        m_intTitlePosX = int.Parse(objValue[2].ToString());
                        m_intContentPosX = int.Parse(objValue[3].ToString());
                        m_intContentWidth = int.Parse(objValue[4].ToString());
                        m_intContentAtNextLine = int.Parse(objValue[5].ToString());

                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(objValue[0].ToString(), "");
                    }
                }
            }
        }
        #endregion

    }
}
