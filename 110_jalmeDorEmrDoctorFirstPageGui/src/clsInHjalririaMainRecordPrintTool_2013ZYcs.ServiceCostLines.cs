/*
 * Draws a run of fixed form lines with System.Drawing. The first is a numbered list of rows, each
 * with four text columns and a check mark in one of six columns. The rest are cost lines, each a
 * label row whose underlined blanks are filled from an object array. Each line class gets its data
 * through m_ObjPrintLineInfo, is armed by m_mthReset and is then drawn by m_mthPrintNextLine,
 * which moves the shared vertical position passed by ref. A position of 1000 or more marks that a
 * new page has begun: lines set it to 1000 and bump m_intPages when out of room, and the
 * numbered-list line only draws above 1000. The shared s_blnPrintTitle decides whether label text
 * is drawn, while values and rules are always drawn.
 */
using System;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Emr.Dictionary;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.Emr.Doctor.FirstPage.Gui.Audit_NHC_2008;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Enum;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_2013ZYcs : infPrintRecord
    {
        #region 逻辑行
        #region 单据标题
        partial class clsPrintLine118 : clsPrintLineBase
        {
            /// <summary>
            /// Draws only when the incoming position carries the new-page marker (above 1000),
            /// working from the real position underneath it. It finishes in a single call. Whether
            /// or not anything was drawn, it leaves the position 65 further down.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                #region 打印标题
                // Both this block and the row block below test the marker separately, so the
                // labels are skipped when s_blnPrintTitle is false but the rows are still drawn.
                if (s_blnPrintTitle && p_intPosY > 1000)
                {
                    // Removes the marker to get the real page position. For example, 1010 becomes
                    // 10, so the three numbers below land at 57, 63 and 69.
                    p_intPosY = p_intPosY - 1000;
                    // The three numbers sit 6 apart, matching the 6-unit row step used for the
                    // data rows below.
                    p_objGrp.DrawString("1.", m_fotPrintFont, Brushes.Black, m_intLeftX, p_intPosY + 47);
                    p_objGrp.DrawString("2.", m_fotPrintFont, Brushes.Black, m_intLeftX, p_intPosY + 53);
                    p_objGrp.DrawString("3.", m_fotPrintFont, Brushes.Black, m_intLeftX, p_intPosY + 59);

                    // The same option string is repeated once for each of the three numbered rows,
                    // 143 to the right of the left edge. Its entries sit where the check marks of
                    // the data rows fall.
                    p_objGrp.DrawString("CR、PR、    SD、PD、NA", m_fotPrintFont, Brushes.Black, m_intLeftX + 143, p_intPosY + 47);
                    p_objGrp.DrawString("CR、PR、    SD、PD、NA", m_fotPrintFont, Brushes.Black, m_intLeftX + 143, p_intPosY + 53);
                    p_objGrp.DrawString("CR、PR、    SD、PD、NA", m_fotPrintFont, Brushes.Black, m_intLeftX + 143, p_intPosY + 59);

                    // Restores the marker so the row block below still sees a position above 1000.
                    p_intPosY = p_intPosY + 1000;
                }
                #endregion
                #region 打印诊断
                if (p_intPosY > 1000)
                {
                    // The marker is removed again and not added back. This makes the final +65
                    // advance start from the real position, for example 1010 to 10 to 75.
                    p_intPosY = p_intPosY - 1000;

                    // With no row array, nothing is drawn here, but the line still completes and
                    // advances the position.
                    if (m_objDataArr != null)
                    {
                        // Vertical offset of the current row from the first row, which starts 47
                        // below the real position.
                        int t = 0;
                        for (int i = 0; i < m_objDataArr.Length; i++)
                        {
                            // Each element must be an object[] with at least five entries. Entries
                            // 0 to 3 are turned into text with ToString, so they must not be null.
                            object[] objArr = (object[])m_objDataArr[i];
                            p_objGrp.DrawString(objArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 3, p_intPosY + 47 + t);

                            p_objGrp.DrawString(objArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 25, p_intPosY + 47 + t);
                            p_objGrp.DrawString(objArr[2].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 60, p_intPosY + 47 + t);
                            p_objGrp.DrawString(objArr[3].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 133, p_intPosY + 47 + t);
                            // A null fifth entry simply draws no check mark for that row.
                            if (objArr[4] != null)
                            {
                                // Picks the mark column from the text of the fifth entry: "3" to
                                // "8" map to x offsets 141, 150, 158, 166, 172 and 178. For
                                // example, "5" puts the mark at m_intLeftX + 158. Any other value
                                // draws no mark.
                                switch (objArr[4].ToString())
                                {
                                    case "3":
                                        p_objGrp.DrawString("√", m_fotCheckFont, Brushes.Black, m_intLeftX + 141, p_intPosY + 47 + t);
                                        break;
                                    case "4":
                                        p_objGrp.DrawString("√", m_fotCheckFont, Brushes.Black, m_intLeftX + 150, p_intPosY + 47 + t);
                                        break;
                                    case "5":
                                        p_objGrp.DrawString("√", m_fotCheckFont, Brushes.Black, m_intLeftX + 158, p_intPosY + 47 + t);
                                        break;
                                    case "6":
                                        p_objGrp.DrawString("√", m_fotCheckFont, Brushes.Black, m_intLeftX + 166, p_intPosY + 47 + t);
                                        break;
                                    case "7":
                                        p_objGrp.DrawString("√", m_fotCheckFont, Brushes.Black, m_intLeftX + 172, p_intPosY + 47 + t);
                                        break;
                                    case "8":
                                        p_objGrp.DrawString("√", m_fotCheckFont, Brushes.Black, m_intLeftX + 178, p_intPosY + 47 + t);
                                        break;
                                }
                            }
                            // Rows step down by 6 with no check against the page bottom, so a long
                            // array runs past the page.
                            t = t + 6;
                        }
                    }
                }
                #endregion

                // Clearing the flag tells the caller this line is complete after one call.
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 65;
            }

            /// <summary>
            /// Re-arms the line for a new print pass by setting the more-lines flag and restarting
            /// m_objText1.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }
            /// <summary>
            /// The setter casts the value to object[] and keeps it in m_objDataArr. A non-array
            /// value throws InvalidCastException, while a null value is ignored and leaves the
            /// earlier array in place. The getter returns m_objPrintLineInfo, not m_objDataArr.
            /// </summary>
            public override Object m_ObjPrintLineInfo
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
        #region 住院费用
        /// <summary>
        /// Draws the total-cost label row with two underlined blanks filled from the first two
        /// array entries. It is followed by a full-width rule.
        /// </summary>
        class clsPrintLine119 : clsPrintLineBase
        {
            /// <summary>
            /// Row values, set through m_ObjPrintLineInfo. Entries 0 and 1 must be non-null,
            /// because ToString is called on them without a check.
            /// </summary>
            object[] m_objDataArr;
            int m_intPosY;
            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black,0.1f);

            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // If this line would reach 273, it skips drawing, sets the new-page marker and
                // counts a page. It returns without clearing m_blnHaveMoreLine. For example, 266 +
                // 8 = 274 triggers the break.
                if (p_intPosY + 8 >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                    return;
                }
                // From the third page on, placement uses m_intIndex steps of 6 and advances the
                // index. On the first two pages, the incoming position itself is moved down 33.
                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + 6 * m_intIndex;
                    m_intIndex++;
                }
                else
                {
                    p_intPosY = p_intPosY + 33;
                }
                // Text, underlines and the rule are all placed from p_intPosY as it stands here.
                // For example, 100 becomes 133, the text goes at 131, the underlines at 135 and
                // the rule at 137.
                m_intPosY = p_intPosY;

                #region 单据标题
                if (s_blnPrintTitle)
                {
                    // The spaces inside the label leave room for the two values drawn at x offsets
                    // 45 and 109.
                    p_objGrp.DrawString("住院费用（元）：总费用                        （自付金额：              ）", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, m_intPosY - 2);
                }
                #endregion
                #region 总费用
                // The underlines span x offsets 44 to 88 and 108 to 136, each starting one unit
                // left of the value drawn on it.
                p_objGrp.DrawLine(m_pen, m_intLeftX + 44, p_intPosY + 2, m_intLeftX + 88, p_intPosY + 2);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 108, p_intPosY + 2, m_intLeftX + 136, p_intPosY + 2);

                p_objGrp.DrawString(m_objDataArr[0].ToString(),
                    m_fotPrintFont, Brushes.Black, m_intLeftX + 45, m_intPosY - 2);
                p_objGrp.DrawString(m_objDataArr[1].ToString(),
                    m_fotPrintFont, Brushes.Black, m_intLeftX + 109, m_intPosY - 2);

                // The rule spans x 10 to 200 regardless of m_intLeftX and closes off the cost
                // block.
                p_objGrp.DrawLine(m_pen, 10, m_intPosY + 4, 200, m_intPosY + 4);
                #endregion
                m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Re-arms the line. The next m_mthPrintNextLine call then draws it, or breaks the page
            /// first.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
            public override Object m_ObjPrintLineInfo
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

        #region 1.综合医疗服务类打印
        /// <summary>
        /// Draws the first cost group label with two sub-items. It does not move p_intPosY, so the
        /// following lines measure their offsets from the same base: +7 here, then +13, +20, +27
        /// and +34.
        /// </summary>
        class clsPrintLine139 : clsPrintLineBase
        {
            object[] m_objDataArr;
            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // Breaks the page when the base position plus 8 reaches 273. For example, a base
                // of 265 gives 273 and breaks.
                if (p_intPosY + 8 >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages += 1;
                    return;
                }
                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + 6 * m_intIndex;
                    m_intIndex++;
                }
                else
                {
                    // The text row goes 7 below the base. Its underlines at base + 11 sit 4 below
                    // the text, the same spacing the later cost lines use.
                    m_intPosY = p_intPosY + 7;
                }

                #region 综合医疗服务类：
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("1.综合医疗服务类：  ", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, m_intPosY);
                    // The sub-item labels start at x offset 42, which is the column where the
                    // later lines draw their vertical divider.
                    p_objGrp.DrawString("（1）一般医疗服务费：         \t（2）一般治疗操作费：          ", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, m_intPosY);
                }
                #endregion
                #region 1.综合医疗服务类：（1）一般医疗服务费\（2）一般治疗操作费：
                // The underlines are placed from p_intPosY directly, not from m_intPosY, so they
                // stay at base + 11 in both placement branches.
                p_objGrp.DrawLine(m_pen, m_intLeftX + 80, p_intPosY + 11, m_intLeftX + 100, p_intPosY + 11);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 140, p_intPosY + 11, m_intLeftX + 160, p_intPosY + 11);
                p_objGrp.DrawString(m_objDataArr[0].ToString(),
                   m_fotPrintFont, Brushes.Black, m_intLeftX + 81, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(),
                    m_fotPrintFont, Brushes.Black, m_intLeftX + 141, m_intPosY);

                #endregion
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
            public override Object m_ObjPrintLineInfo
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
        #region （3）护理费      （4）其他费用：        
        /// <summary>
        /// Draws the third and fourth sub-items 13 below the base, with underlines at base + 17. It
        /// adds a vertical divider and a full-width closing rule.
        /// </summary>
        class clsPrintLine120 : clsPrintLineBase
        {
            object[] m_objDataArr;
            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // Breaks the page when the base plus 13 reaches 273, for example at a base of 260.
                if (p_intPosY + 13 >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages += 1;
                    return;
                }
                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + 6 * m_intIndex;
                    m_intIndex++;
                }
                else
                {
                    m_intPosY = p_intPosY + 13;
                }
               
                #region （3）护理费      （4）其他费用：
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("（3）护理费：          \t（4）其他费用：           ", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, m_intPosY);
                }
                p_objGrp.DrawLine(m_pen, m_intLeftX + 65, p_intPosY + 17, m_intLeftX + 88, p_intPosY + 17);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 120, p_intPosY + 17, m_intLeftX + 145, p_intPosY + 17);
                // Vertical divider at x offset 42, running from 9 above to 6 below the text row.
                // It separates the group label column from the sub-items.
                p_objGrp.DrawLine(m_pen, m_intLeftX + 42, m_intPosY - 9, m_intLeftX + 42, m_intPosY + 6);
                p_objGrp.DrawString(m_objDataArr[0].ToString(), 
                    m_fotPrintFont, Brushes.Black, m_intLeftX + 66, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(),
                    m_fotPrintFont, Brushes.Black, m_intLeftX + 121, m_intPosY);

                // Closing rule 6 below the text, spanning x 10 to 200.
                p_objGrp.DrawLine(m_pen, 10, m_intPosY + 6, 200, m_intPosY + 6);
                #endregion
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
            public override Object m_ObjPrintLineInfo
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
        #region 2.诊断类：（5）病理诊断费：         （6）实验室诊断费： 
        /// <summary>
        /// Starts the second group 20 below the base, with underlines at base + 24. Its label is
        /// drawn at x offset 2 and its sub-items at 42.
        /// </summary>
        class clsPrintLine121 : clsPrintLineBase
        {
            object[] m_objDataArr;
            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // The page-break test uses base + 18 against 273, so a base of 255 or more breaks.
                if (p_intPosY + 18 >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages += 1;
                    return;
                }
                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + 6 * m_intIndex;
                    m_intIndex++;
                }
                else
                {
                    m_intPosY = p_intPosY + 20;
                }

                #region 2.诊断类：（5）病理诊断费：         （6）实验室诊断费： 
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("2.诊断类：", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, m_intPosY);
                    p_objGrp.DrawString("（5）病理诊断费：         （6）实验室诊断费：        ", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, m_intPosY);
                }
                p_objGrp.DrawLine(m_pen, m_intLeftX + 74, p_intPosY + 24, m_intLeftX + 94, p_intPosY + 24);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 127, p_intPosY + 24, m_intLeftX + 152, p_intPosY + 24);
                p_objGrp.DrawString(m_objDataArr[0].ToString(),
                    m_fotPrintFont, Brushes.Black, m_intLeftX + 75, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(),
                    m_fotPrintFont, Brushes.Black, m_intLeftX + 128, m_intPosY);

                #endregion
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
            public override Object m_ObjPrintLineInfo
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
        #region （7）影像学诊断费：          （8）临床诊断项目费：  
        /// <summary>
        /// Draws the seventh and eighth sub-items 27 below the base. Unlike the neighbouring lines,
        /// its underlines and divider are measured from m_intPosY, so they follow the text in both
        /// placement branches.
        /// </summary>
        class clsPrintLine122 : clsPrintLineBase
        {
            object[] m_objDataArr;
            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // The page-break test uses base + 24 against 273, so a base of 249 or more breaks.
                if (p_intPosY + 24 >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages += 1;
                    return;
                }
                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + 6 * m_intIndex;
                    m_intIndex++;
                }
                else
                {
                    m_intPosY = p_intPosY + 27;
                }
                #region （7）影像学诊断费：          （8）临床诊断项目费：
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("（7）影像学诊断费：          \t（8）临床诊断项目费：             ", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, m_intPosY);
                }
                // The underlines are 4 below the text, at x offsets 76 to 96 and 140 to 165, and
                // the values start one unit right of each.
                p_objGrp.DrawLine(m_pen, m_intLeftX + 76, m_intPosY + 4, m_intLeftX + 96, m_intPosY + 4);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 140, m_intPosY + 4, m_intLeftX + 165, m_intPosY + 4);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 42, m_intPosY - 8, m_intLeftX + 42, m_intPosY + 6);
                p_objGrp.DrawString(m_objDataArr[0].ToString(), 
                    m_fotPrintFont, Brushes.Black, m_intLeftX + 77, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(),
                    m_fotPrintFont, Brushes.Black, m_intLeftX + 141, m_intPosY);
                p_objGrp.DrawLine(m_pen, 10, m_intPosY + 6, 200, m_intPosY + 6);
                #endregion
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
            public override Object m_ObjPrintLineInfo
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
        #region 3.治疗类：（9）非手术治疗项目费：            （临床物理治疗费： ）
        /// <summary>
        /// Starts the third group 34 below the base, with underlines at base + 38. It is the only
        /// cost line here that moves the base down, by 41 at the end.
        /// </summary>
        class clsPrintLine123 : clsPrintLineBase
        {
            object[] m_objDataArr;
            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // The page-break test uses base + 31 against 273, so a base of 242 or more breaks.
                if (p_intPosY + 31 >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages += 1;
                    return;
                }
                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + 6 * m_intIndex;
                    m_intIndex++;
                }
                else
                {
                    m_intPosY = p_intPosY + 34;
                }

                #region 3.治疗类：（9）非手术治疗项目费：            （临床物理治疗费： ）
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("3.治疗类：", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, m_intPosY);
                    p_objGrp.DrawString("（9）非手术治疗项目费：                 （临床物理治疗费：     ）", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, m_intPosY);
                }
                p_objGrp.DrawLine(m_pen, m_intLeftX + 85, p_intPosY + 38, m_intLeftX + 110, p_intPosY + 38);
                // The second underline spans only 10 units, from x offset 150 to 160, inside the
                // parentheses of the label.
                p_objGrp.DrawLine(m_pen, m_intLeftX + 150, p_intPosY + 38, m_intLeftX + 160, p_intPosY + 38);
                p_objGrp.DrawString(m_objDataArr[0].ToString(), 
                    m_fotPrintFont, Brushes.Black, m_intLeftX + 86, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(),
                    m_fotPrintFont, Brushes.Black, m_intLeftX + 151, m_intPosY);
                // Moves the shared position past the whole block that began at the first group
                // line. The next line draws at this new position instead of a fixed offset.
                p_intPosY += 41;
                #endregion
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
            public override Object m_ObjPrintLineInfo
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
        #region （10）手术治疗费：               （麻醉费：        手术费：        ）      
        /// <summary>
        /// Draws the tenth sub-item with three values directly at the incoming position, with no
        /// page check beforehand. It then advances by 7 and breaks the page afterwards if needed.
        /// </summary>
        class clsPrintLine125 : clsPrintLineBase
        {
            object[] m_objDataArr;
            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                #region （10）手术治疗费：               （麻醉费：        手术费：      ）
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("（10）手术治疗费：               （麻醉费：        手术费：      ）", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, p_intPosY);
                }

                // Three underlines at x offsets 75 to 105, 122 to 134 and 150 to 162 carry the
                // three array entries. All three entries must be non-null.
                p_objGrp.DrawLine(m_pen, m_intLeftX + 75, p_intPosY + 4, m_intLeftX + 105, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 122, p_intPosY + 4, m_intLeftX + 134, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 150, p_intPosY + 4, m_intLeftX + 162, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 42, p_intPosY - 8, m_intLeftX + 42, p_intPosY + 6);
                p_objGrp.DrawString(m_objDataArr[0].ToString(), 
                    m_fotPrintFont, Brushes.Black, m_intLeftX + 76, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), 
                    m_fotPrintFont, Brushes.Black, m_intLeftX + 122, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), 
                    m_fotPrintFont, Brushes.Black, m_intLeftX + 151, p_intPosY);
                p_objGrp.DrawLine(m_pen, 10, p_intPosY + 6, 200, p_intPosY + 6);
                // Advances past this row, then checks the limit. For example, 265 becomes 272,
                // which is at least 270, so the position becomes the 1000 marker and a page is
                // counted.
                p_intPosY += 7;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                } 
                #endregion
                // The flag is cleared even when the page was just broken, so this row is never
                // drawn twice. The next line receives the marker instead.
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
            public override Object m_ObjPrintLineInfo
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
        #region 床位费用
        partial class clsPrintLine126 : clsPrintLineBase
        {
            /// <summary>
            /// Row values, font and pen for the bed-cost line, in the same roles as in the cost
            /// lines above: a 10.5-point 宋体 font and a 0.1-wide black pen.
            /// </summary>
            object[] m_objDataArr;
            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);
        }
        #endregion       
        #endregion
    }
}
