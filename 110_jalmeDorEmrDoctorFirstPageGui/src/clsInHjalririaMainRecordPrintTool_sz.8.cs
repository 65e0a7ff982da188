/*
 * Draws the rows of the inpatient fee-breakdown section of the printed record. There is one nested
 * print-line class per row, each deriving from clsPrintLineBase. A caller passes a vertical
 * position by reference and a Graphics to m_mthPrintNextLine. When m_blnQO is true, each row draws
 * its caption (if s_blnPrintTitle is set), its blanks and the values from an object array supplied
 * through m_ObjPrintLineInfo. Rows 120 to 123 check for room first and place text at fixed offsets
 * from the incoming position, and only row 123 moves that position on. The later rows draw first,
 * step down 7 and then decide on a page break, which they signal by setting the position to 1000
 * and incrementing m_intPages.
 */
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 深圳住院病例打印类
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool_sz : infPrintRecord
    {

        #region 费用明细清单
        /// <summary>
        /// 住院费用
        /// </summary>
        private partial class clsPrintLine120 : clsPrintLineBase
        {
            /// <summary>
            /// Row for other fees (item 4): one value over a single underline. p_intPosY is not
            /// advanced on the drawing path, so the next row measures its own offset from the same
            /// incoming position.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY,
                Graphics p_objGrp, Font p_fntNormalText)
            {
                // Tests the row's own 13-unit step against BASE_BODY_SHEIGHT, and reaching it
                // exactly counts as no room. On overflow nothing is drawn, the position becomes
                // 1000 and m_intPages grows. Because the method returns before clearing
                // m_blnHaveMoreLine, a row that was reset stays pending.
                if (p_intPosY + 13 >= BASE_BODY_SHEIGHT)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                    return;
                }
                // Past page 2, rows stack by index instead of by fixed offset. With p_intPosY 100
                // and m_intIndex 2, the text lands at 100 + 2 × OP_LINE_HEIGHT, and the index then
                // moves to 3 for the next call that uses it.
                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + OP_LINE_HEIGHT * m_intIndex;
                    m_intIndex++;
                }
                else
                {
                    // On pages 1 and 2 the row sits a fixed 13 units below the incoming position,
                    // the same 13 the room check above used.
                    m_intPosY = p_intPosY + 13;
                }
                if (m_blnQO)
                {
                    // With s_blnPrintTitle false, only the underline and value are drawn and the
                    // caption text is left out.
                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("（4）其他费用：         ", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, m_intPosY);
                    }
                    // The underline height is taken from p_intPosY, not m_intPosY. In the page 1–2
                    // branch the text top is at +13 and the line at +17, so the line sits 4 units
                    // under it. Its x range 28–46 spans the blank, and the value starts at 29, one
                    // unit inside.
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 28, p_intPosY + 17, m_intLeftX + 46, p_intPosY + 17);
                    // Needs m_objDataArr set through m_ObjPrintLineInfo with at least one non-null
                    // element, or this call throws.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 29, m_intPosY);
                }
                // Marks the row as printed, so it is not drawn again until m_mthReset sets the
                // flag back to true.
                m_blnHaveMoreLine = false;
            }
            /// <summary>
            /// Sets the flag back to true so the row can draw again on a new print pass; the same
            /// holds for every row below.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    // A null value is ignored and the previous array is kept. Any non-null value
                    // must be an object[], or the cast throws InvalidCastException.
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// 诊断
        /// </summary>
        private class clsPrintLine121 : clsPrintLineBase
        {
            /// <summary>
            /// Values for the three diagnosis fees in caption order: pathology, laboratory,
            /// imaging.
            /// </summary>
            private object[] m_objDataArr;
            /// <summary>
            /// Each row instance creates its own 10.5-point SimSun font for both caption and
            /// values.
            /// </summary>
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            /// <summary>
            /// Thin black pen used for the blank underlines.
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// Diagnosis row with three fee blanks, using the same room check and placement pattern
            /// as the other-fees row but with an 18-unit step. Called with the same p_intPosY, it
            /// falls 5 units below that row (18 − 13).
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (p_intPosY + 18 >= BASE_BODY_SHEIGHT)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                    return;
                }
                // As in the other-fees row, past page 2 each drawing call places text by
                // m_intIndex and then increments it.
                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + OP_LINE_HEIGHT * m_intIndex;
                    m_intIndex++;
                }
                else
                {
                    m_intPosY = p_intPosY + 18;
                }

                if (m_blnQO)
                {
                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("2.诊断类：（5）病理诊断费：         （6）实验室诊断费：        （7）影像学诊断费：        ", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, m_intPosY);
                    }
                    // Three underlines at +22, 4 units under the text top at +18. Each value is
                    // drawn one unit right of where its underline starts: 51/52, 103/104 and
                    // 154/155.
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 51, p_intPosY + 22, m_intLeftX + 70, p_intPosY + 22);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 103, p_intPosY + 22, m_intLeftX + 122, p_intPosY + 22);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 154, p_intPosY + 22, m_intLeftX + 175, p_intPosY + 22);
                    // m_objDataArr needs at least three elements here, or an
                    // IndexOutOfRangeException is thrown.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 52, m_intPosY);
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 104, m_intPosY);
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 155, m_intPosY);
                }
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// 临床诊断项目费
        /// </summary>
        private class clsPrintLine122 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// Clinical diagnostic item fee row. Its step is OP_LINE_HEIGHT + 18, so from the same
            /// position it lands one OP_LINE_HEIGHT below where the diagnosis row draws, and the
            /// room check uses the same sum.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (p_intPosY + (OP_LINE_HEIGHT + 18) >= BASE_BODY_SHEIGHT)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                    return;
                }
                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + OP_LINE_HEIGHT * m_intIndex;
                    m_intIndex++;
                }
                else
                {
                    m_intPosY = p_intPosY + (OP_LINE_HEIGHT + 18);
                }

                if (m_blnQO)
                {
                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("（8）临床诊断项目费：           ", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, m_intPosY);
                    }
                    // Underline at a fixed +28 from p_intPosY, spanning x 40–74, with the value
                    // starting at 41.
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 40, p_intPosY + 28, m_intLeftX + 74, p_intPosY + 28);
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 41, m_intPosY);
                }
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// 治疗类
        /// </summary>
        private class clsPrintLine123 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// Treatment row: the non-surgical treatment fee, with the clinical physical therapy
            /// fee inside the bracket. It follows the same check-then-place pattern with a 31-unit
            /// step. Unlike the three rows before it, it also moves p_intPosY on by 38 after
            /// drawing, handing a fresh position to the rows that follow.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (p_intPosY + 31 >= BASE_BODY_SHEIGHT)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                    return;
                }
                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + OP_LINE_HEIGHT * m_intIndex;
                    m_intIndex++;
                }
                else
                {
                    m_intPosY = p_intPosY + 31;//用于换行
                }

                if (m_blnQO)
                {
                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("3.治疗类：（9）非手术治疗项目费：                 （临床物理治疗费：      ）", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, m_intPosY);
                    }
                    // One underline from x 62 to 141 covers both values, which are drawn at 64 and
                    // 133, 4 units under the text top at +31.
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 62, p_intPosY + 35, m_intLeftX + 141, p_intPosY + 35);
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 64, m_intPosY);
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 133, m_intPosY);
                }
                // The 38-unit advance runs even when m_blnQO is false, so later rows keep their
                // places whether or not this row draws. It does not run on the overflow path,
                // which returned early with the position at 1000.
                p_intPosY = p_intPosY + 38;
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// 手术治疗费
        /// </summary>
        private class clsPrintLine125 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// Surgery fee row with anaesthesia and operation fees. Unlike the rows above, it draws
            /// straight at p_intPosY with no room check, then moves down 7 and only afterwards
            /// tests for a page break.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnQO)
                {
                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("（10）手术治疗费：               （麻醉费：        手术费：      ）", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);
                    }
                    // Three underlines 4 units below the text top, each starting one or two units
                    // before its value: 35/37, 81/82 and 110/111.
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 35, p_intPosY + 4, m_intLeftX + 65, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 81, p_intPosY + 4, m_intLeftX + 97, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 110, p_intPosY + 4, m_intLeftX + 124, p_intPosY + 4);
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 37, p_intPosY);
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 82, p_intPosY);
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 111, p_intPosY);
                }
                // Overflow is judged after drawing. From 262 the row draws, moves to 269 and stays
                // on the page. From 263 it reaches 270, so the position becomes 1000 and
                // m_intPages grows. m_blnHaveMoreLine is still cleared because the row was already
                // drawn.
                p_intPosY = p_intPosY + 7;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// 康复类项目费
        /// </summary>
        private class clsPrintLine126 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// Rehabilitation fee row. It lifts the position by 2 first, then offsets each element:
            /// caption at the incoming position, value 1 unit above it, underline 3 units below it.
            /// After the +7 step the net advance is 5 from the incoming position.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                p_intPosY = p_intPosY - 2;
                if (m_blnQO)
                {
                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("4.康复类：（11）康复费：         ", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY + 2);
                    }
                    // The underline's x range 54–74 is absolute, unlike the value's x, which
                    // follows m_intLeftX.
                    p_objGrp.DrawLine(m_pen, 54, p_intPosY + 5, 74, p_intPosY + 5);                 
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 44, p_intPosY + 1);
                }
                p_intPosY = p_intPosY + 7;
                // Breaks the page when the position reaches 270, and also whenever m_intPages is
                // 1, so on page 1 this row always ends the page: from 100 the position becomes
                // 1000 and m_intPages moves to 2. On later pages, 262 leads to 265 and stays,
                // while 268 leads to 273 and breaks.
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// 中医类项目费
        /// </summary>
        private class clsPrintLine127 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// Traditional Chinese medicine treatment fee row, using the draw-advance-check pattern
            /// of the rehabilitation row without the 2-unit lift. Caption and value sit at the
            /// incoming position, with the underline 4 units below.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnQO)
                {
                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("5.中医类：（12）中医治疗费：          ", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);
                    }
                    p_objGrp.DrawLine(m_pen, 61, p_intPosY + 4, 81, p_intPosY + 4);
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 51, p_intPosY);
                } 
                p_intPosY = p_intPosY + 7;
                // Same page-break rule as the rehabilitation row: always on page 1, otherwise once
                // the position after the 7-unit step reaches 270.
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// 西药---新增费用
        /// </summary>
        private class clsPrintLine140 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// Western medicine fee row, with the antibacterial drug fee inside the bracket. Both
            /// values share one absolute underline from x 55 to 111.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnQO)
                {
                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("6.西药类：（13）西药费：         （抗菌药物费用：    ）", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);
                    }
                    p_objGrp.DrawLine(m_pen, 55, p_intPosY + 4, 111, p_intPosY + 4);
                    // Values are placed at m_intLeftX + 44 and + 89, so m_objDataArr needs two
                    // elements.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 44, p_intPosY);
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 89, p_intPosY);
                }
                p_intPosY = p_intPosY + 7;
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// 中药---新增费用
        /// </summary>
        private class clsPrintLine141 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// Chinese medicine row: patent medicine and herbal medicine fees, each with its own
            /// 20-unit underline.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnQO)
                {
                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("7.中药类：（14）中成药费：           （15）中草药费：         ", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);
                    }
                    p_objGrp.DrawLine(m_pen, 61, p_intPosY + 4, 81, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 101, p_intPosY + 4, 121, p_intPosY + 4);
                    // Value x is absolute here (62 and 107) rather than offset from m_intLeftX as
                    // in most rows, matching the absolute underlines above.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 62, p_intPosY);
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 107, p_intPosY);
                }
                p_intPosY = p_intPosY + 7;
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// 血液项目
        /// </summary>
        private class clsPrintLine142 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// Blood and blood-product row with three fees. Its blanks are underscores inside the
            /// caption string rather than drawn lines, so with s_blnPrintTitle false no blanks
            /// appear, only the values.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnQO)
                {
                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("8.血液和血液制品类：（16）血费：________（17）白蛋白类制品费：_______（18）球蛋白类制品费：_______", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);
                    }
                    // Values at m_intLeftX + 62, + 116 and + 170 are meant to fall over the
                    // underscore runs in the caption. Changing the caption text or font moves the
                    // blanks but not these values.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 62, p_intPosY);
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 116, p_intPosY);
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 170, p_intPosY);
                }
                p_intPosY = p_intPosY + 7;
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// 血液制品---新增
        /// </summary>
        private class clsPrintLine143 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// Continuation of the blood-product row, covering coagulation factor and cytokine
            /// product fees, again with underscore blanks in the caption.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnQO)
                {
                    if (s_blnPrintTitle)
                    {
                        // The caption starts at m_intLeftX with no 2-unit indent, unlike the
                        // numbered section captions.
                        p_objGrp.DrawString("（19）凝血因子类制品费：________（20）细胞因子类制品费：_________", m_fotPrintFont, Brushes.Black, m_intLeftX, p_intPosY);
                    }
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 48, p_intPosY);
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 111, p_intPosY);
                } 
                p_intPosY = p_intPosY + 7;
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// 耗材类---费用
        /// </summary>
        private class clsPrintLine144 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// Consumables row: single-use materials for examinations and for treatment. Its two
            /// values sit over underscore blanks at m_intLeftX + 80 and + 154.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnQO)
                {
                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("9.耗材类：（21）检查用一次性医用材料费：____________（22）治疗用一次性医用材料费：____________", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);
                    }
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 80, p_intPosY);
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 154, p_intPosY);
                }
                p_intPosY = p_intPosY + 7;
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// 耗材类---一次性医用材料费
        /// </summary>
        private class clsPrintLine145 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// Single-use surgical materials row, with one value at m_intLeftX + 60. Like the rows
            /// from rehabilitation on, it ends page 1 unconditionally and otherwise breaks once the
            /// position reaches 270.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnQO)
                {
                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("（23）手术用一次性医用材料费：______", m_fotPrintFont, Brushes.Black, m_intLeftX, p_intPosY);
                    }
                    // When m_blnQO is true, m_objDataArr must hold at least one non-null element,
                    // or this call throws.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 60, p_intPosY);
                }
                p_intPosY = p_intPosY + 7;
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// 其他---备注
        /// </summary>
        private partial class clsPrintLine146 : clsPrintLineBase
        {
            /// <summary>
            /// Values, font and pen for the remarks row, laid out like the fields of the rows
            /// above.
            /// </summary>
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
        }
        #endregion
    }
}
