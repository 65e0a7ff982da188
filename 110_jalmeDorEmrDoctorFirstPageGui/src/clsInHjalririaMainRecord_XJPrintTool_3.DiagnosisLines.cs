/*
 * Draws the diagnosis part of a medical-record front page with one nested line printer per block:
 * the 主病 and 主症 rows, the other 中医诊断 entries, the other 西医诊断 entries with the section frame, the
 * infection and complication rows, and the pathology row that can close the page. Each print
 * method shown switches the Graphics to millimetres, draws its whole block in one call, moves the
 * shared Y position passed by reference and clears m_blnHaveMoreLine. The blocks share static
 * counters on the outer class. The 中医 printers add their rows to m_intRowsZY, and the
 * other-diagnosis printer adds its rows to m_intRowsXY and pads both together to ten rows.
 * clsPrintLine13's reset sets both counters back to zero. Data arrives through m_ObjPrintLineInfo
 * as object arrays that hold the diagnosis text, a match code that places a tick, and a value
 * printed at x 170.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using jalmeDor.Base.Control;
using jalmeDor.Emr.Base.Gui;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui{
    /// <summary>
    /// 中医病历 打印工具
    /// </summary>
    public partial class clsInHjalririaMainRecord_XJPrintTool_3 : infPrintRecord{

        #region 病案首页单行打印
        private partial class clsPrintLine12 : clsPrintLineBase{

            /// <summary>
            /// 单个项目打印
            /// </summary>
            /// <param name="p_intPosY">打印当前行</param>
            /// <param name="p_objGrp">打印区域</param>
            /// <param name="p_fntNormalText">打印字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The caller's page unit is saved here and put back at the end, so the millimetre
                // coordinates used below do not carry over into later drawing on the same
                // Graphics.
                GraphicsUnit unitBefore;
                unitBefore = p_objGrp.PageUnit;
                // From here p_intPosY and every x value are millimetres, while font sizes stay in
                // points.
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                //开始位置
                int m_intPosXS = 36;
                //行高
                int m_intPosH = 7;

                // The caption sits in the first row only. Wrapped text and further entries below
                // it have no caption.
                p_objGrp.DrawString("其他诊断", m_fotPrintFont, Brushes.Black, 37, p_intPosY);

                // With no entries, the else branch still prints and counts one blank row, so the
                // block never has zero height.
                if (m_objDataArr != null && m_objDataArr.Length > 0)
                {
                    for (int i = 0; i < m_objDataArr.Length; i++)
                    {
                        // Each entry must itself be an object[] with at least three items: [0] the
                        // non-null diagnosis text, [1] the match code and [2] a value printed at x
                        // 170. Any other type throws InvalidCastException.
                        m_objSubDataArr = (object[])m_objDataArr[i];

                        //门诊与入院诊断符合情况 
                        switch (m_objSubDataArr[1].ToString())
                        {
                            //无入院诊断 
                            case "1":
                                // In this printer the codes run from 1 to 5 and put the tick at x
                                // 120, 130, 140, 150 or 160, ten millimetres apart. Any other code
                                // leaves the row without a tick.
                                p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 120, p_intPosY);
                                break;
                            //不符合
                            case "2":
                                p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 130, p_intPosY);
                                break;
                            //属同一种疾病
                            case "3":
                                p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 140, p_intPosY);
                                break;
                            //疑似
                            case "4":
                                p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 150, p_intPosY);
                                break;
                            //未作检查 
                            case "5":
                                p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 160, p_intPosY);
                                break;
                            //符合 
                            default:
                                break; 
                        }

                        // The tick and this value are drawn on the entry's first row only, before
                        // wrapping moves p_intPosY down.
                        p_objGrp.DrawString(m_objSubDataArr[2].ToString(), m_fotPrintFontBold, Brushes.Black, 170, p_intPosY);
                        // The text is reloaded for every entry, so nothing left over from one
                        // entry reaches the next.
                        strOtherDiagnose = m_objSubDataArr[0].ToString();
                        // An empty text still takes exactly one row. This branch draws a blank and
                        // the row line, then the code below draws the empty remainder, draws the
                        // same line again and counts the row.
                        if (strOtherDiagnose == "")
                        {
                            p_objGrp.DrawString("  ", m_fotPrintFontBold, Brushes.Black, m_intPosXS + 19, p_intPosY);
                            p_objGrp.DrawLine(m_pen, 36, p_intPosY + 4, 197, p_intPosY + 4);
                        }

                        // The text is cut into 15-character chunks printed from x 55. A
                        // 32-character text gives rows of 15, 15 and 2 characters, adds 3 to
                        // m_intRowsXY and moves p_intPosY down 21 mm.
                        while (strOtherDiagnose.Length > 15)
                        {
                            p_objGrp.DrawString(strOtherDiagnose.Substring(0, 15), m_fotPrintFontBold, Brushes.Black, m_intPosXS + 19, p_intPosY);
                            //增加行的统一打印
                            clsInHjalririaMainRecord_XJPrintTool_3.m_intRowsXY++;
                            // The row line runs from x 36 to 197 and leaves the 15 to 36 caption
                            // column undivided, so the 西医诊断 caption can span several rows.
                            p_objGrp.DrawLine(m_pen, 36, p_intPosY + 4, 197, p_intPosY + 4);
                            p_intPosY = p_intPosY + m_intPosH;

                            strOtherDiagnose = strOtherDiagnose.Substring(15);
                        }

                        // After the loop the remainder holds 1 to 15 characters, or none for an
                        // empty text, and it is printed and counted as the entry's last row.
                        p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFontBold, Brushes.Black, m_intPosXS + 19, p_intPosY);
                        //增加行的统一打印
                        clsInHjalririaMainRecord_XJPrintTool_3.m_intRowsXY++;
                        p_objGrp.DrawLine(m_pen, 36, p_intPosY + 4, 197, p_intPosY + 4);
                        p_intPosY = p_intPosY + m_intPosH;
                    }

                    //打印完成 
                    m_blnHaveMoreLine = false;

                }
                else
                {
                    p_objGrp.DrawString("  ", m_fotPrintFontBold, Brushes.Black, 30 + 13, p_intPosY);

                    m_blnHaveMoreLine = false;

                    //增加行的统一打印
                    clsInHjalririaMainRecord_XJPrintTool_3.m_intRowsXY++;
                    // The empty case is counted like a printed row, so the padding below sees it.
                    p_objGrp.DrawLine(m_pen, 36, p_intPosY + 4, 197, p_intPosY + 4);
                    p_intPosY = p_intPosY + m_intPosH;
                }

                // The Western and TCM rows are padded to ten together. m_intRowsZY is read as it
                // stands at this call, so the TCM rows must already be counted for the total to
                // come out right. For example, XY 2 and ZY 4 give 4 filler rows, and the filler
                // rows are not counted.
                if (clsInHjalririaMainRecord_XJPrintTool_3.m_intRowsXY + clsInHjalririaMainRecord_XJPrintTool_3.m_intRowsZY < 10)
                {
                    for (int i = 0; i < (10 - clsInHjalririaMainRecord_XJPrintTool_3.m_intRowsXY - clsInHjalririaMainRecord_XJPrintTool_3.m_intRowsZY); i++)
                    {

                        // The last filler row, where i equals 9 minus both counts, gets a line
                        // from x 15 that also closes the caption column. With XY 2 and ZY 4 the
                        // loop runs i from 0 to 3, and i 3 gets the full line.
                        if (i == (9 - clsInHjalririaMainRecord_XJPrintTool_3.m_intRowsXY - clsInHjalririaMainRecord_XJPrintTool_3.m_intRowsZY))
                        {
                            p_objGrp.DrawLine(m_pen, 15, p_intPosY + 4, 197, p_intPosY + 4);
                        }
                        else
                        {
                            p_objGrp.DrawLine(m_pen, 36, p_intPosY + 4, 197, p_intPosY + 4);
                        }
                        p_intPosY = p_intPosY + m_intPosH;
                    }
                    // With padding, the Western block is 10 minus ZY rows tall. The caption is set
                    // 7*(12-ZY)/2+3 mm above the current position, in integer arithmetic: ZY 4
                    // gives 56/2 = 28, so it lands 31 mm up.
                    p_objGrp.DrawString("西医诊断", m_fotPrintFont, Brushes.Black, 17, p_intPosY - 7 * (12 - clsInHjalririaMainRecord_XJPrintTool_3.m_intRowsZY) / 2 - 3);
                }
                else
                {
                    // Without padding, the last entry's row line started at x 36. This adds the
                    // missing 15 to 36 segment on that line, one row up, to close the caption
                    // column.
                    p_objGrp.DrawLine(m_pen, 15, p_intPosY + 4 - 7, 36, p_intPosY + 4 - 7);
                    // Here the caption is centred over the XY rows alone. XY 11 gives 77/2 = 38 in
                    // integer division, which places it 41 mm above the current position.
                    p_objGrp.DrawString("西医诊断", m_fotPrintFont, Brushes.Black, 17, p_intPosY - 7 * (clsInHjalririaMainRecord_XJPrintTool_3.m_intRowsXY) / 2 - 3);
                }

                //绘制病案首页框
                //第一横9 第一竖1 第二竖19 第三竖11 第四竖11 第五竖11 第六竖11 第七竖1 第八竖22 第二横7
                p_objGrp.DrawLine(m_pen, 15, clsInHjalririaMainRecord_XJPrintTool_3.m_intPosY, 15, p_intPosY + 4 + 28);
                // Both outer verticals start at the shared m_intPosY, the section top held on the
                // outer class. They run to p_intPosY + 32, the bottom line of the fifth 7 mm row
                // below the block, so the frame also covers rows that this method does not fill.
                p_objGrp.DrawLine(m_pen, 197, clsInHjalririaMainRecord_XJPrintTool_3.m_intPosY, 197, p_intPosY + 4 + 28);
                //第三竖11
                p_objGrp.DrawLine(m_pen, 36, clsInHjalririaMainRecord_XJPrintTool_3.m_intPosY + 15, 36, p_intPosY + 4 - 7);
                //第四竖11
                p_objGrp.DrawLine(m_pen, 118, clsInHjalririaMainRecord_XJPrintTool_3.m_intPosY, 118, p_intPosY + 4 - 7);
                //第五竖11
                p_objGrp.DrawLine(m_pen, 128, clsInHjalririaMainRecord_XJPrintTool_3.m_intPosY + 8, 128, p_intPosY + 4 - 7);
                //第六竖11
                p_objGrp.DrawLine(m_pen, 138, clsInHjalririaMainRecord_XJPrintTool_3.m_intPosY + 8, 138, p_intPosY + 4 - 7);
                //第七竖11
                p_objGrp.DrawLine(m_pen, 148, clsInHjalririaMainRecord_XJPrintTool_3.m_intPosY + 8, 148, p_intPosY + 4 - 7);
                //第八竖11
                p_objGrp.DrawLine(m_pen, 158, clsInHjalririaMainRecord_XJPrintTool_3.m_intPosY + 8, 158, p_intPosY + 4 - 7);
                //第九竖11
                p_objGrp.DrawLine(m_pen, 168, clsInHjalririaMainRecord_XJPrintTool_3.m_intPosY, 168, p_intPosY + 4 + 7);
                // These short verticals divide cells in the rows below the block: x 154 in the
                // second row, x 118 and 143 in the fifth, and x 168 in the fourth and fifth. The x
                // 168 line continues the main x 168 line, which ends at the second row.
                p_objGrp.DrawLine(m_pen, 154, p_intPosY + 4 + 7, 154, p_intPosY + 4 + 14);
                p_objGrp.DrawLine(m_pen, 118, p_intPosY + 4 + 21, 118, p_intPosY + 4 + 28);
                p_objGrp.DrawLine(m_pen, 143, p_intPosY + 4 + 21, 143, p_intPosY + 4 + 28);
                p_objGrp.DrawLine(m_pen, 168, p_intPosY + 4 + 14, 168, p_intPosY + 4 + 28);

                p_objGrp.PageUnit = unitBefore;
            }


            /// <summary>
            /// 是否换页 
            /// </summary>
            public override void m_mthReset()
            {
                // The shared row counters are not cleared here, so m_intRowsXY keeps growing
                // across prints until clsPrintLine13's reset runs.
                clsInHjalririaMainRecord_XJPrintTool_3.m_intCurrentIndex = 0; //清空
                m_blnHaveMoreLine = true;

                m_blnFirstPrint = true;

                m_objText1.m_mthRestartPrint();                 // 重置打印
            }

            /// <summary>
            /// 文本项目
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    // A null value is ignored, so the array from the previous assignment stays in
                    // use. A non-null value that is not an object[] throws InvalidCastException.
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        #endregion

        #region 病案首页单行打印
        /// <summary>
        /// Prints the 主病 row. The caption, tick and value go on the first row, and the text wraps
        /// at 17 characters, with every printed row added to the shared m_intRowsZY.
        /// </summary>
        private class clsPrintLine1111 : clsPrintLineBase{

            // 打印内容
            clsPrintRichTextContext m_objText1 = null;

            // 数据信息
            private object[] m_objDataArr = null;

            // 打印内容格式1
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            // 打印内容格式2
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);

            // 打印边框线
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// Stays true until the first row has been drawn. The caption, tick and value are
            /// printed only while it is set, and reset sets it again.
            /// </summary>
            private bool m_blnFirstPrint = true;

            /// <summary>
            /// Holds the part of the text still to print. It is loaded from m_objDataArr[0] on the
            /// first print and shortened as rows are drawn, so after a full print it keeps the last
            /// chunk until a reset leads to a fresh load.
            /// </summary>
            private string strMainDiagnose = "";

            /// <summary>
            /// 构造函数
            /// </summary>
            public clsPrintLine1111()
            {
                // The rich-text context gets a regular 10.5 pt SimSun font. The rows below are
                // drawn directly with DrawString and the bold field font.
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// 单个项目打印
            /// </summary>
            /// <param name="p_intPosY">打印当前行</param>
            /// <param name="p_objGrp">打印区域</param>
            /// <param name="p_fntNormalText">打印字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit unitBefore;
                unitBefore = p_objGrp.PageUnit;
                // From here the 0.1 pen width is read as 0.1 mm and the x and p_intPosY values are
                // millimetres. The point-based font sizes do not change.
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                //开始位置
                int m_intPosXS = 36;
                //行高
                int m_intPosH = 7;

                // m_objDataArr must be set and hold at least three items before the first call:
                // [0] the text, [1] the match code and [2] the value drawn at x 170.
                if (m_blnFirstPrint)
                {
                    strMainDiagnose = m_objDataArr[0].ToString();
                    p_objGrp.DrawString("主病", m_fotPrintFont, Brushes.Black, 37, p_intPosY);

                    //门诊与入院诊断符合情况 
                    switch (m_objDataArr[1].ToString())
                    {
                        //无入院诊断 
                        case "0":
                            // This printer's codes run from 0 to 4 and select the tick columns x
                            // 120 to 160. Any other code draws no tick.
                            p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 120, p_intPosY);
                            break;
                        //不符合
                        case "1":
                            p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 130, p_intPosY);
                            break;
                        //属同一种疾病
                        case "2":
                            p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 140, p_intPosY);
                            break;
                        //疑似
                        case "3":
                            p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 150, p_intPosY);
                            break;
                        //未作检查 
                        case "4":
                            p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 160, p_intPosY);
                            break;
                        //符合 
                        default:
                            break;
                    }

                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFontBold, Brushes.Black, 170, p_intPosY);

                    m_blnFirstPrint = false;
                }

                // The text wraps every 17 characters from x 47. A 40-character text prints 17, 17
                // and 6 characters, adds 3 to m_intRowsZY and moves p_intPosY down 21 mm.
                while (strMainDiagnose.Length > 17)
                {
                    p_objGrp.DrawString(strMainDiagnose.Substring(0, 17), m_fotPrintFontBold, Brushes.Black, m_intPosXS + 11, p_intPosY);
                    clsInHjalririaMainRecord_XJPrintTool_3.m_intRowsZY++;
                    p_objGrp.DrawLine(m_pen, 36, p_intPosY + 4, 197, p_intPosY + 4);
                    p_intPosY = p_intPosY + m_intPosH;
                    strMainDiagnose = strMainDiagnose.Substring(17);
                }

                // The final chunk is always printed and counted, so an empty text still uses one
                // row.
                p_objGrp.DrawString(strMainDiagnose, m_fotPrintFontBold, Brushes.Black, m_intPosXS + 11, p_intPosY);
                clsInHjalririaMainRecord_XJPrintTool_3.m_intRowsZY++;
                p_objGrp.DrawLine(m_pen, 36, p_intPosY + 4, 197, p_intPosY + 4);

                //打印完成 
                m_blnHaveMoreLine = false;
                // p_intPosY ends at the top of the next free row, one 7 mm step per counted row.
                p_intPosY = p_intPosY + m_intPosH;

                p_objGrp.PageUnit = unitBefore;
            }


            /// <summary>
            /// 是否换页 
            /// </summary>
            public override void m_mthReset()
            {
                // Setting m_blnFirstPrint again makes the next print reload the text from
                // m_objDataArr. m_intRowsZY is not cleared here.
                m_blnHaveMoreLine = true;
                m_blnFirstPrint = true;

                m_objText1.m_mthRestartPrint();                 // 重置打印
            }

            /// <summary>
            /// 文本项目
            /// </summary>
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
                        // Null is ignored and the earlier array is kept. A value that is not an
                        // object[] throws InvalidCastException.
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        #endregion

        #region 病案首页单行打印
        /// <summary>
        /// Prints the 主症 row with the same layout as the 主病 printer: the same tick columns for
        /// codes 0 to 4 and the same 17-character wrap, with rows added to m_intRowsZY.
        /// </summary>
        private class clsPrintLine3333 : clsPrintLineBase{

            // 打印内容
            clsPrintRichTextContext m_objText1 = null;

            // 数据信息
            private object[] m_objDataArr = null;

            // 打印内容格式1
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            // 打印内容格式2
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);

            // 打印边框线
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// Limits the caption, tick and value to the first row until reset.
            /// </summary>
            private bool m_blnFirstPrint = true;

            /// <summary>
            /// Holds the text still to print between rows. It is reloaded only on a first print.
            /// </summary>
            private string strMainDiagnose = "";


            /// <summary>
            /// 构造函数
            /// </summary>
            public clsPrintLine3333()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// 单个项目打印
            /// </summary>
            /// <param name="p_intPosY">打印当前行</param>
            /// <param name="p_objGrp">打印区域</param>
            /// <param name="p_fntNormalText">打印字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit unitBefore;
                unitBefore = p_objGrp.PageUnit;
                // Millimetre coordinates apply until the saved unit is restored at the end.
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                //开始位置
                int m_intPosXS = 36;
                //行高
                int m_intPosH = 7;

                // Requires m_objDataArr with at least three items: [0] the text, [1] the code and
                // [2] the value at x 170.
                if (m_blnFirstPrint)
                {
                    strMainDiagnose = m_objDataArr[0].ToString();
                    p_objGrp.DrawString("主症", m_fotPrintFont, Brushes.Black, 37, p_intPosY);

                    //门诊与入院诊断符合情况 
                    switch (m_objDataArr[1].ToString())
                    {
                        //无入院诊断 
                        case "0":
                            p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 120, p_intPosY);
                            break;
                        //不符合
                        case "1":
                            p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 130, p_intPosY);
                            break;
                        //属同一种疾病
                        case "2":
                            p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 140, p_intPosY);
                            break;
                        //疑似
                        case "3":
                            p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 150, p_intPosY);
                            break;
                        //未作检查 
                        case "4":
                            p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 160, p_intPosY);
                            break;
                        //符合 
                        default:
                            break;
                    }

                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFontBold, Brushes.Black, 170, p_intPosY);

                    m_blnFirstPrint = false;
                }

                // The text wraps into 17-character rows from x 47. An 18-character text gives two
                // rows and adds 2 to m_intRowsZY.
                while (strMainDiagnose.Length > 17)
                {
                    p_objGrp.DrawString(strMainDiagnose.Substring(0, 17), m_fotPrintFontBold, Brushes.Black, m_intPosXS + 11, p_intPosY);
                    clsInHjalririaMainRecord_XJPrintTool_3.m_intRowsZY++;
                    p_objGrp.DrawLine(m_pen, 36, p_intPosY + 4, 197, p_intPosY + 4);
                    p_intPosY = p_intPosY + m_intPosH;
                    strMainDiagnose = strMainDiagnose.Substring(17);
                }

                p_objGrp.DrawString(strMainDiagnose, m_fotPrintFontBold, Brushes.Black, m_intPosXS + 11, p_intPosY);
                clsInHjalririaMainRecord_XJPrintTool_3.m_intRowsZY++;
                p_objGrp.DrawLine(m_pen, 36, p_intPosY + 4, 197, p_intPosY + 4);

                //打印完成 
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + m_intPosH;

                p_objGrp.PageUnit = unitBefore;
            }


            /// <summary>
            /// 是否换页 
            /// </summary>
            public override void m_mthReset()
            {
                // Sets the block to print again and sets the first-print flag, which makes the
                // text reload on the next call.
                m_blnHaveMoreLine = true;
                m_blnFirstPrint = true;

                m_objText1.m_mthRestartPrint();                 // 重置打印
            }

            /// <summary>
            /// 文本项目
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    // Null assignments are ignored, and a value that is not an object[] throws
                    // InvalidCastException.
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        #endregion

        #region 病案首页单行打印
        /// <summary>
        /// Prints the 其他 entries of the TCM block from a list. It wraps at 17 characters, counts
        /// rows in m_intRowsZY, closes the block with a full-width line and then places the 中医诊断
        /// caption.
        /// </summary>
        private class clsPrintLine1222 : clsPrintLineBase{

            // 打印内容
            clsPrintRichTextContext m_objText1 = null;

            // 数据信息
            private object[] m_objDataArr = null;

            // 数据信息
            private object[] m_objSubDataArr = null;

            // 打印内容格式1
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            // 打印内容格式2
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);

            // 打印边框线
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            //其他诊断
            private string strOtherDiagnose = "";

            /// <summary>
            /// 构造函数
            /// </summary>
            public clsPrintLine1222()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// 单个项目打印
            /// </summary>
            /// <param name="p_intPosY">打印当前行</param>
            /// <param name="p_objGrp">打印区域</param>
            /// <param name="p_fntNormalText">打印字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit unitBefore;
                unitBefore = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                //开始位置
                int m_intPosXS = 36;
                //行高
                int m_intPosH = 7;


                // The caption is drawn once, on the first row of the block.
                p_objGrp.DrawString("其他", m_fotPrintFont, Brushes.Black, 37, p_intPosY);

                // An empty list or a null array skips to the else branch, which still prints one
                // row.
                if (m_objDataArr != null && m_objDataArr.Length > 0)
                {
                    for (int i = 0; i < m_objDataArr.Length; i++)
                    {
                        // Each entry must be an object[] with at least three items: [0] the
                        // non-null text, [1] the match code and [2] the value at x 170.
                        m_objSubDataArr = (object[])m_objDataArr[i];

                        //门诊与入院诊断符合情况 
                        switch (m_objSubDataArr[1].ToString())
                        {
                            //无入院诊断 
                            case "1":
                                // In this printer the codes run from 1 to 5 and select x 120 to
                                // 160. Any other code draws no tick.
                                p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 120, p_intPosY);
                                break;
                            //不符合
                            case "2":
                                p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 130, p_intPosY);
                                break;
                            //属同一种疾病
                            case "3":
                                p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 140, p_intPosY);
                                break;
                            //疑似
                            case "4":
                                p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 150, p_intPosY);
                                break;
                            //未作检查 
                            case "5":
                                p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 160, p_intPosY);
                                break;
                            //符合 
                            default:
                                break;
                        }

                        // The tick and value are drawn on the entry's first row only.
                        p_objGrp.DrawString(m_objSubDataArr[2].ToString(), m_fotPrintFontBold, Brushes.Black, 170, p_intPosY);
                        strOtherDiagnose = m_objSubDataArr[0].ToString();
                        // An empty text prints 无 in its single row. The line drawn here is drawn
                        // again after the empty remainder, and for the last entry it is widened to
                        // x 15.
                        if (strOtherDiagnose == "")
                        {
                            p_objGrp.DrawString("无", m_fotPrintFontBold, Brushes.Black, m_intPosXS + 11, p_intPosY);
                            p_objGrp.DrawLine(m_pen, 36, p_intPosY + 4, 197, p_intPosY + 4);
                        }

                        // The text wraps at 17 characters from x 47. A 35-character text prints
                        // 17, 17 and 1 characters and adds 3 to m_intRowsZY.
                        while (strOtherDiagnose.Length > 17)
                        {
                            p_objGrp.DrawString(strOtherDiagnose.Substring(0, 17), m_fotPrintFontBold, Brushes.Black, m_intPosXS + 11, p_intPosY);
                            clsInHjalririaMainRecord_XJPrintTool_3.m_intRowsZY++;
                            p_objGrp.DrawLine(m_pen, 36, p_intPosY + 4, 197, p_intPosY + 4);
                            p_intPosY = p_intPosY + m_intPosH;

                            strOtherDiagnose = strOtherDiagnose.Substring(17);
                        }

                        p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFontBold, Brushes.Black, m_intPosXS + 11, p_intPosY);
                        clsInHjalririaMainRecord_XJPrintTool_3.m_intRowsZY++;

                        // Only the last entry's final row gets a line from x 15, which also closes
                        // the caption column. Earlier rows stop at x 36.
                        if (i == m_objDataArr.Length - 1)
                        {
                            p_objGrp.DrawLine(m_pen, 15, p_intPosY + 4, 197, p_intPosY + 4);
                        }
                        else
                        {
                            p_objGrp.DrawLine(m_pen, 36, p_intPosY + 4, 197, p_intPosY + 4);
                        }
                        p_intPosY = p_intPosY + m_intPosH;
                    }

                    //打印完成 
                    m_blnHaveMoreLine = false;

                }
                else
                {
                    // For an empty list, a single full-width row is drawn with just the 其他 caption
                    // and counted as one TCM row.
                    p_objGrp.DrawLine(m_pen, 15, p_intPosY + 4, 197, p_intPosY + 4);

                    m_blnHaveMoreLine = false;

                    //增加行的统一打印
                    clsInHjalririaMainRecord_XJPrintTool_3.m_intRowsZY++;
                    p_intPosY = p_intPosY + m_intPosH;
                }
                // The caption is centred over every row counted in m_intRowsZY, including the 主病
                // and 主症 rows if those printers ran since the last counter reset. ZY 5 gives 35/2
                // = 17, so the caption is drawn 20 mm above p_intPosY.
                p_objGrp.DrawString("中医诊断", m_fotPrintFont, Brushes.Black, 17, p_intPosY - 7 * (clsInHjalririaMainRecord_XJPrintTool_3.m_intRowsZY) / 2 - 3);

                p_objGrp.PageUnit = unitBefore;
            }

            /// <summary>
            /// 是否换页 
            /// </summary>
            public override void m_mthReset()
            {
                // Zeroes m_intCurrentIndex2 and sets the block to print again. m_intRowsZY is left
                // for clsPrintLine13's reset.
                clsInHjalririaMainRecord_XJPrintTool_3.m_intCurrentIndex2 = 0; //清空
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();                 // 重置打印
            }

            /// <summary>
            /// 文本项目
            /// </summary>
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        #endregion

        #region 病案首页单行打印
        /// <summary>
        /// This prints the hjalriria-infection and complication rows as two fixed 7 mm rows. Its
        /// reset is where the shared row counters are zeroed.
        /// </summary>
        private class clsPrintLine13 : clsPrintLineBase{

            // 打印内容
            clsPrintRichTextContext m_objText1 = null;

            // 数据信息
            private object[] m_objDataArr = null;

            // 打印内容格式1
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            // 打印内容格式2
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);

            // 打印边框线
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// 构造函数
            /// </summary>
            public clsPrintLine13()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// 单个项目打印
            /// </summary>
            /// <param name="p_intPosY">打印当前行</param>
            /// <param name="p_objGrp">打印区域</param>
            /// <param name="p_fntNormalText">打印字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit unitBefore;
                unitBefore = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                //开始位置
                int m_intPosXS = 36;
                //行高
                int m_intPosH = 7;


                p_objGrp.DrawString("医院感染名称：", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                p_objGrp.DrawLine(m_pen, 15, p_intPosY + 4, 197, p_intPosY + 4);

                p_objGrp.DrawString("并发症名称：", m_fotPrintFont, Brushes.Black, 15, p_intPosY + m_intPosH);
                p_objGrp.DrawLine(m_pen, 15, p_intPosY + 4 + m_intPosH, 197, p_intPosY + 4 + m_intPosH);

                // m_objDataArr needs four items. [0] and [2] are the names drawn after the
                // captions, with a null drawn as a single space. [1] and [3] go to x 170 on the
                // same rows.
                p_objGrp.DrawString(m_objDataArr[0] == null ? " " : m_objDataArr[0].ToString(), m_fotPrintFontBold, Brushes.Black, m_intPosXS + 4, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[2] == null ? " " : m_objDataArr[2].ToString(), m_fotPrintFontBold, Brushes.Black, m_intPosXS, p_intPosY + m_intPosH);

                p_objGrp.DrawString(m_objDataArr[1] == null ? null : m_objDataArr[1].ToString(), m_fotPrintFontBold, Brushes.Black, 30 + 140, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[3] == null ? null : m_objDataArr[3].ToString(), m_fotPrintFontBold, Brushes.Black, 30 + 140, p_intPosY + m_intPosH);

                //打印完成 
                m_blnHaveMoreLine = false;
                // A single call advances both rows, 14 mm in total.
                p_intPosY = p_intPosY + m_intPosH * 2;


                p_objGrp.PageUnit = unitBefore;
            }


            /// <summary>
            /// 是否换页 
            /// </summary>
            public override void m_mthReset()
            {
                // These counters feed the padding and caption placement in the diagnosis printers.
                // This reset has to run before those printers print again, or their rows are added
                // to the old totals.
                clsInHjalririaMainRecord_XJPrintTool_3.m_intRows = 0;
                clsInHjalririaMainRecord_XJPrintTool_3.m_intRowsZY = 0;
                clsInHjalririaMainRecord_XJPrintTool_3.m_intRowsXY = 0;
                m_blnHaveMoreLine = true;

                m_objText1.m_mthRestartPrint();                 // 重置打印
            }

            /// <summary>
            /// 文本项目
            /// </summary>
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
                        // Null is ignored and the previous array is kept, and a value that is not
                        // an object[] throws InvalidCastException.
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        #endregion

        #region 病案首页关键字
        /// <summary>
        /// Prints the pathology row with the 病理诊断 text and the 病理号, and closes the page once
        /// p_intPosY reaches 280 mm.
        /// </summary>
        private class clsPrintLine14 : clsPrintLineBase{

            // 打印内容
            clsPrintRichTextContext m_objText1 = null;

            // 数据信息
            private object[] m_objDataArr = null;

            // 打印内容格式1
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            // 打印内容格式2
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);

            // 打印内容格式3
            private Font m_fotPrintFontBold1 = new Font("SimSun", 9.5f, FontStyle.Bold);

            // 打印边框线
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// 构造函数
            /// </summary>
            public clsPrintLine14()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// 单个项目打印
            /// </summary>
            /// <param name="p_intPosY">打印当前行</param>
            /// <param name="p_objGrp">打印区域</param>
            /// <param name="p_fntNormalText">打印字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit unitBefore;
                unitBefore = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                //开始位置
                int m_intPosXS = 36;

                // Used only for texts longer than 34 characters.
                RectangleF rectangleF;

                //实例化一个StringFormat对象
                StringFormat stringF = new StringFormat(StringFormatFlags.FitBlackBox);

                //上标题是否打印 一个病人只有一个关键字 标准边线处是否为换页坐标
                string m_strTemp = String.Empty;
                //病理诊断 
                if (clsInHjalririaMainRecord_XJPrintTool_3.s_blnPrintTitle)
                {
                    // The captions and their full-width line appear only while the shared
                    // s_blnPrintTitle is set. Otherwise only the values are drawn on the row.
                    p_objGrp.DrawString("病理诊断:", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawString("病理号:", m_fotPrintFont, Brushes.Black, 155, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 15, p_intPosY + 4, 197, p_intPosY + 4);
                }

                //病理诊断
                m_strTemp = m_objDataArr[0].ToString();
                // m_objDataArr needs at least two items. Up to 31 characters, the text is drawn in
                // bold 10.5 pt at x 33. From 32 to 34 characters it is drawn in bold 9.5 pt on one
                // line. Above 34 characters it goes into a box, described below.
                if (m_strTemp.Length > 31)
                {

                    if (m_strTemp.Length <= 34)
                    {
                        p_objGrp.DrawString(m_strTemp, m_fotPrintFontBold1, Brushes.Black, m_intPosXS - 3, p_intPosY);
                    }
                    else
                    {
                        // The 120 by 8 mm box starts 3 mm above the row top. DrawString with a
                        // rectangle wraps the text inside it, and FitBlackBox lets glyphs overhang
                        // the box edge.
                        rectangleF = new RectangleF(m_intPosXS - 3, p_intPosY - 3, 120, 8);
                        p_objGrp.DrawString(m_strTemp, m_fotPrintFontBold1, Brushes.Black, rectangleF, stringF);
                    }
                }
                else
                {
                    p_objGrp.DrawString(m_strTemp, m_fotPrintFontBold, Brushes.Black, m_intPosXS - 3, p_intPosY);
                }
                //病理号
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFontBold, Brushes.Black, m_intPosXS + 133, p_intPosY);

                //打印完成  
                m_blnHaveMoreLine = false;
                // The row height stays at 7 mm even when the text wraps inside the box.
                p_intPosY = p_intPosY + 7;

                //固定病案首页到280mm再换页
                if (p_intPosY >= 280)
                {
                    // At 280 mm or more, for example after a row that started at 273, the page is
                    // closed with a full-width line at the new position and the page number
                    // written from x 105, 2 mm below it.
                    p_objGrp.DrawLine(m_pen, 15, p_intPosY, 197, p_intPosY);

                    //打印页码
                    p_objGrp.DrawString("-" + clsInHjalririaMainRecord_XJPrintTool_3.m_intPages + "-", m_fotPrintFont, Brushes.Black, 105, p_intPosY + 2);

                    p_intPosY = 1000;   //让其换页

                    // m_intPages is printed first and then incremented, so the first number shown
                    // is its starting value.
                    clsInHjalririaMainRecord_XJPrintTool_3.m_intPages++;
                }

                p_objGrp.PageUnit = unitBefore;
            }


            /// <summary>
            /// 是否换页 
            /// </summary>
            public override void m_mthReset()
            {
                // Sets the row to print again. The page count and title flag are left as they are.
                m_blnHaveMoreLine = true;

                m_objText1.m_mthRestartPrint();                 // 重置打印
            }

            /// <summary>
            /// 文本项目
            /// </summary>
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
                        // Null is ignored, and a value that is not an object[] throws
                        // InvalidCastException.
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        #endregion

        #region 病案首页关键字
        private partial class clsPrintLine15 : clsPrintLineBase{

            // 打印内容
            clsPrintRichTextContext m_objText1 = null;

            // 数据信息
            private object[] m_objDataArr = null;

            // 打印内容格式1
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            // 打印内容格式2
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);

            // 打印内容格式3
            private Font m_fotPrintFontBold1 = new Font("SimSun", 9.5f, FontStyle.Bold);

            // 打印边框线
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// 构造函数
            /// </summary>
            public clsPrintLine15()
            {
                // Builds the rich-text context with black 10.5 pt SimSun, as the other printers
                // do.
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }
        }
        #endregion
    }
}
