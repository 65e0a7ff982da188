/*
 * Prints one titled section of a child health check form: a bold title followed by content text
 * wrapped to a fixed width. The section is configured through the m_ObjPrintLineInfo setter and
 * then printed one row per m_mthPrintNextLine call. Each call advances the shared vertical
 * position by RowStep and reports through m_blnHaveMoreLine whether more rows remain. m_mthReset
 * rewinds the title flag and the wrapper so the section can be printed again.
 */
using System;
using jalmeDor;
using jalmeDor.Base.Gui;
using System.Windows.Forms;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 儿童保健召开单
    /// </summary>
    public partial class clsLSChildHealthCheckedPrintTool_CS : infPrintTool
    {
        #region 单据信息
        /// <summary>
        /// Pixel layout constants for the form, where Width equals RightX minus LeftX (787 - 40 =
        /// 747). RowStep is the vertical advance applied after every printed row.
        /// </summary>
        public enum enmRectangleInfo
        {
            Width = 747,
            Height = 1010,
            TopY = 30,
            BottomY = 1090,
            LeftX = 40,
            RightX = 787,
            RowStep = 25

        }
        #endregion
        public clsLSChildHealthCheckedPrintTool_CS()
            {
            }

        /// <summary>
        /// 预打印内容
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            /*用于打印一行中折行打印的类*/
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintLineTool;
            private string m_strTitle;
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            bool m_blnIsFirstPrint = true;
            /// <summary>
            /// A value of 1 puts the content on the row below the title; any other value keeps it
            /// on the title's row. It is loaded from element 5 of the line info.
            /// </summary>
            int m_intContentAtNextLine = 1;
            public clsPrintContent()
            {
                // Content uses the title's font and size, but without bold.
                m_objPrintLineTool = new jalmeDor.Base.Control.clsPrintRichTextContext(System.Drawing.Color.Black,
                    new System.Drawing.Font("SimSun", 10.5f));
            }
            /// <summary>
            /// 打印一行
            /// </summary>
            /// <param name="p_intPosY">打印行距顶部</param>
            /// <param name="p_objGrp">打印对象</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // The title is drawn only on the first call after construction or m_mthReset.
                if (m_blnIsFirstPrint)
                {
                    System.Drawing.Font fntTitle = new System.Drawing.Font(
                        "SimSun",
                        10.5f,
                        System.Drawing.FontStyle.Bold);
                    p_objGrp.DrawString(
                        m_strTitle,
                        fntTitle,
                        System.Drawing.Brushes.Black,
                        m_intTitlePosX,
                        p_intPosY);
                    m_blnIsFirstPrint = false;
                    // With content on the next row and the title at y=100, the content starts at
                    // y=125.
                    if (m_intContentAtNextLine == 1)
                        p_intPosY += Convert.ToInt32(enmRectangleInfo.RowStep);
                    // Empty content still moves down one row. With value 1, y goes from 100 to
                    // 150, leaving a blank row under the title.
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY += Convert.ToInt32(enmRectangleInfo.RowStep);
                }
                // Draws one wrapped segment, no wider than m_intContentWidth, starting at
                // m_intContentPosX, then moves down one row.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(
                        m_intContentWidth,
                        m_intContentPosX,
                        p_intPosY,
                        p_objGrp);
                    p_intPosY += Convert.ToInt32(enmRectangleInfo.RowStep);

                }
                // Sets the base-class flag that tells whether another call is needed to finish
                // this section.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    m_blnHaveMoreLine = false;
                    // Sections whose title contains this text get an extra blank row after their
                    // last line.
                    if (m_strTitle.Contains("危险因素控制"))
                        p_intPosY += Convert.ToInt32(enmRectangleInfo.RowStep);
                }
            }
            /// <summary>
            /// 重新初始化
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
                    // Element order is content, title, title x, content x, content width,
                    // next-line flag. A null value leaves the previous settings in place.
                    if (value != null)
                    {
                        object[] objPrintLineInfo = (object[])value;
                        m_strTitle = objPrintLineInfo[1].ToString();
                        m_intTitlePosX = Convert.ToInt32(objPrintLineInfo[2].ToString());
                        m_intContentPosX = Convert.ToInt32(objPrintLineInfo[3].ToString()); ;
                        m_intContentWidth = Convert.ToInt32(objPrintLineInfo[4].ToString()); ; ;
                        m_intContentAtNextLine = Convert.ToInt32(objPrintLineInfo[5].ToString());
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(objPrintLineInfo[0].ToString(), "");
                    }
                }
            }
        }
        }
    }
