/*
 * Prints one titled block of a checkup record, one row per call. The m_ObjPrintLineInfo setter
 * unpacks an array into the title, positions, width and body text. Each m_mthPrintNextLine call
 * draws the bold title on the first call only, then at most one wrapped body line, moving the
 * caller's Y down 25 per row. m_blnHaveMoreLine tells the caller whether to call again, and
 * m_mthReset rewinds the block so it can be printed again.
 */
using System;
using System.Drawing;
using jalmeDor;
using jalmeDor.Base.Control;

namespace jalmeDor.CommunitySystem
{
    public partial class clsCheckUpRecordPrintTool_GB : infPrintTool
    {
        #region 常数值
        /// <summary>
        /// Page frame coordinates; Width is RightX minus LeftX (787 - 40 = 747).
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 30,
            BottomY = 940 + 150,
            LeftX = 40,
            RightX = 787,
            RowStep = 25,
            Width = 747,
            Height = 1010,
        }
        #endregion

        private class clsPrintContent : clsPrintInfoBase
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintLineTool;
            private string m_strTitle;
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// When this is 1 the body starts on the row below the title; any other value puts the
            /// first body line on the title's own row.
            /// </summary>
            private int m_intContentAtNextLine = 1;

            public clsPrintContent()
            {
                m_objPrintLineTool = new Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            #region infPrintContent 成员
            /// <summary>
            /// Example: with this flag at 1, a non-empty body and Y = 100, the title is drawn at
            /// 100, Y becomes 125, the first line is drawn at 125, and Y ends at 150.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnIsFirstPrint)
                {
                    Font f = new Font("SimSun", 10.5f, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, f, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;

                    if (m_intContentAtNextLine == 1)
                        p_intPosY += 25;

                    // An empty body still reserves one blank row after the title.
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY += 25;
                }

                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY += 25;
                }

                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    m_blnHaveMoreLine = false;

                    // A title containing this marker text gets one more blank row after the
                    // block's last line.
                    if (m_strTitle.Contains("危险因素控制"))
                        p_intPosY = p_intPosY + 25;
                }
            }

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
                    if (value != null)
                    {
                        // Expected order: body text, title, title X, content X, content width,
                        // next-line flag; int.Parse throws if an entry is not numeric.
                        object[] objArray = (object[])value;
                        m_strTitle = objArray[1].ToString();
                        m_intTitlePosX = int.Parse(objArray[2].ToString());
                        m_intContentPosX = int.Parse(objArray[3].ToString());
                        m_intContentWidth = int.Parse(objArray[4].ToString());
                        m_intContentAtNextLine = int.Parse(objArray[5].ToString());
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(objArray[0].ToString(), "");
                    }
                }
            }
            #endregion
        }

        #region 行打印
        private int m_intPage = 1;

        #endregion
    }
}
