/*
 * Draws the last rows of a printed front-page form in millimetres: diagnosis agreement codes,
 * rescue counts and yes/no flags, two rows of signature names, a record-quality grade, and the
 * two-level header of a surgery table. Each nested row class receives an object array through
 * m_ObjPrintLineInfo. The caller then invokes m_mthPrintNextLine, which draws the fixed labels
 * only when s_blnPrintTitle is set and overlays the array values at fixed x positions. It then
 * advances the shared y position and clears m_blnHaveMoreLine, so the row prints once until
 * m_mthReset. Rows 17 to 21 also share m_intPages, which they use to close a page with a rule and
 * a page-number footer.
 */
using System;
using jalmeDor.Emr.Base.Gui;
using System.Drawing;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 住院病案首页(新疆)打印模版解释工具类 
    /// </summary>
    public partial class clsInHjalririaMainRecord_XJPrintTool_2 : infPrintRecord
    {
        #region "第17行打印行类"
        /// <summary>
        /// 住院病案首页打印行类(新疆)
        /// </summary>
        private partial class clsPrintLine17 : clsPrintLineBase
        {
            /// <summary>
            /// 根据给定的字体和位置（由接口调用）
            /// </summary>
            /// <param name="p_intPosY">打印y轴的位置(mm)</param>
            /// <param name="p_objGrp">画笔(内部已经设定好页面)</param>
            /// <param name="p_fntNormalText">其他打印的文字(主要用于统一字体)</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                #region "数据处理，循环打印每一行"
                // The current unit is saved here and put back at the end. Everything in this
                // method is drawn in millimetre coordinates, so a y limit such as 280 and an x
                // slot such as 71 are millimetres on the page.
                GraphicsUnit dwOldUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                // When s_blnPrintTitle is false, the label text and separator rules are skipped
                // and only the data values are drawn, at the same positions they would take under
                // the labels.
                if (s_blnPrintTitle)
                {
                    // The first label row sits at p_intPosY. Its two result slots are filled at x
                    // 71 and 110 further down.
                    p_objGrp.DrawString("诊断符合情况  中医:门诊与出院          入院与出院",
                                    m_forPrintFont, Brushes.Black, 15, p_intPosY);


                    // From the second page on, a full-width rule from x 10 to 200 is drawn 1 mm
                    // above the row to separate it from what precedes it. On page 1 no rule is
                    // drawn.
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }

                    // The second label row is drawn 7 mm lower (6 + 1). It holds five result
                    // slots, at x 45, 78, 111, 145 and 179.
                    p_objGrp.DrawString("西医:门诊与出院        入院与出院        术前与术后        临床与病理        放射与病理",
                                    m_forPrintFont, Brushes.Black, 15, p_intPosY + 6 + 1);
                    if (m_intPages > 1)
                    {
                        // This rule lies at p_intPosY + 5, between the two label rows, 2 mm above
                        // the second row's text.
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY + 6 - 1, 200, p_intPosY + 6 - 1);
                    }

                }

                // Index 5 fills the first slot of the upper row. Values are compared by their
                // trimmed string form, so an int 2 and the string " 2 " both print the no-match
                // text. The codes are: 0 not done, 1 agrees, 2 does not agree, 3 uncertain. Null
                // entries and any other code print nothing.
                if (m_objDataArr[5] != null)
                {
                    if (m_objDataArr[5].ToString().Trim() == "0")
                    {
                        p_objGrp.DrawString("未做", m_forPrintFont2, Brushes.Black, 71.0f, p_intPosY);
                    }
                    else if (m_objDataArr[5].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("符合", m_forPrintFont2, Brushes.Black, 71.0f, p_intPosY);
                    }
                    else if (m_objDataArr[5].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("不符合", m_forPrintFont2, Brushes.Black, 71.0f, p_intPosY);
                    }
                    else if (m_objDataArr[5].ToString().Trim() == "3")
                    {
                        p_objGrp.DrawString("不肯定", m_forPrintFont2, Brushes.Black, 71.0f, p_intPosY);
                    }
                }


                // Index 4 uses the same code table as index 5 but prints at x 110, the second slot
                // of the upper row. The array order does not follow the left-to-right order of the
                // slots.
                if (m_objDataArr[4] != null)
                {
                    if (m_objDataArr[4].ToString().Trim() == "0")
                    {
                        p_objGrp.DrawString("未做", m_forPrintFont2, Brushes.Black, 110.0f, p_intPosY);
                    }
                    else if (m_objDataArr[4].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("符合", m_forPrintFont2, Brushes.Black, 110.0f, p_intPosY);
                    }
                    else if (m_objDataArr[4].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("不符合", m_forPrintFont2, Brushes.Black, 110.0f, p_intPosY);
                    }
                    else if (m_objDataArr[4].ToString().Trim() == "3")
                    {
                        p_objGrp.DrawString("不肯定", m_forPrintFont2, Brushes.Black, 110.0f, p_intPosY);
                    }

                }


                // Indices 0, 1, 2, 3 and 6 fill the lower row from left to right, all at p_intPosY
                // + 7 and all with the same 0 to 3 code table.
                if (m_objDataArr[0] != null)
                {
                    if (m_objDataArr[0].ToString().Trim() == "0")
                    {
                        p_objGrp.DrawString("未做", m_forPrintFont2, Brushes.Black, 45f, p_intPosY + 6 + 1);
                    }
                    else if (m_objDataArr[0].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("符合", m_forPrintFont2, Brushes.Black, 45f, p_intPosY + 6 + 1);
                    }
                    else if (m_objDataArr[0].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("不符合", m_forPrintFont2, Brushes.Black, 45f, p_intPosY + 6 + 1);
                    }
                    else if (m_objDataArr[0].ToString().Trim() == "3")
                    {
                        p_objGrp.DrawString("不肯定", m_forPrintFont2, Brushes.Black, 45f, p_intPosY + 6 + 1);
                    }
                }

                // Index 1 goes to the second lower slot at x 78.
                if (m_objDataArr[1] != null)
                {
                    if (m_objDataArr[1].ToString().Trim() == "0")
                    {
                        p_objGrp.DrawString("未做", m_forPrintFont2, Brushes.Black, 78.0f, p_intPosY + 6 + 1);
                    }
                    else if (m_objDataArr[1].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("符合", m_forPrintFont2, Brushes.Black, 78.0f, p_intPosY + 6 + 1);
                    }
                    else if (m_objDataArr[1].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("不符合", m_forPrintFont2, Brushes.Black, 78.0f, p_intPosY + 6 + 1);
                    }
                    else if (m_objDataArr[1].ToString().Trim() == "3")
                    {
                        p_objGrp.DrawString("不肯定", m_forPrintFont2, Brushes.Black, 78.0f, p_intPosY + 6 + 1);
                    }
                }

                // Index 2 goes to the third lower slot at x 111.
                if (m_objDataArr[2] != null)
                {
                    if (m_objDataArr[2].ToString().Trim() == "0")
                    {
                        p_objGrp.DrawString("未做", m_forPrintFont2, Brushes.Black, 111.0f, p_intPosY + 6 + 1);
                    }
                    else if (m_objDataArr[2].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("符合", m_forPrintFont2, Brushes.Black, 111.0f, p_intPosY + 6 + 1);
                    }
                    else if (m_objDataArr[2].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("不符合", m_forPrintFont2, Brushes.Black, 111.0f, p_intPosY + 6 + 1);
                    }
                    else if (m_objDataArr[2].ToString().Trim() == "3")
                    {
                        p_objGrp.DrawString("不肯定", m_forPrintFont2, Brushes.Black, 111.0f, p_intPosY + 6 + 1);
                    }
                }


                // Index 3 goes to the fourth lower slot at x 145.
                if (m_objDataArr[3] != null)
                {
                    if (m_objDataArr[3].ToString().Trim() == "0")
                    {
                        p_objGrp.DrawString("未做", m_forPrintFont2, Brushes.Black, 145.0f, p_intPosY + 6 + 1);
                    }
                    else if (m_objDataArr[3].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("符合", m_forPrintFont2, Brushes.Black, 145.0f, p_intPosY + 6 + 1);
                    }
                    else if (m_objDataArr[3].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("不符合", m_forPrintFont2, Brushes.Black, 145.0f, p_intPosY + 6 + 1);
                    }
                    else if (m_objDataArr[3].ToString().Trim() == "3")
                    {
                        p_objGrp.DrawString("不肯定", m_forPrintFont2, Brushes.Black, 145.0f, p_intPosY + 6 + 1);
                    }
                }

                // Index 6 takes the rightmost slot at x 179. The array must therefore hold at
                // least seven entries, or this lookup throws IndexOutOfRangeException.
                if (m_objDataArr[6] != null)
                {
                    if (m_objDataArr[6].ToString().Trim() == "0")
                    {
                        p_objGrp.DrawString("未做", m_forPrintFont2, Brushes.Black, 179.0f, p_intPosY + 6 + 1);
                    }
                    else if (m_objDataArr[6].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("符合", m_forPrintFont2, Brushes.Black, 179.0f, p_intPosY + 6 + 1);
                    }
                    else if (m_objDataArr[6].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("不符合", m_forPrintFont2, Brushes.Black, 179.0f, p_intPosY + 6 + 1);
                    }
                    else if (m_objDataArr[6].ToString().Trim() == "3")
                    {
                        p_objGrp.DrawString("不肯定", m_forPrintFont2, Brushes.Black, 179.0f, p_intPosY + 6 + 1);
                    }
                }


                // The two-row block is 12 mm tall. Example: entering at 270 gives 282, which
                // reaches the 280 mm limit, so the page is closed. Entering at 267 gives 279, and
                // the next row continues on the same page.
                p_intPosY = p_intPosY + 12;
                if (p_intPosY >= 280)
                {
                    // The footer is a rule from x 15 to 197 at the new y, with the page number
                    // written as "-n-" 3 mm below it at x 118.
                    p_objGrp.DrawLine(m_pen, 15, p_intPosY, 197, p_intPosY);
                    p_objGrp.DrawString("-" + m_intPages.ToString() + "-", m_forPrintFont, Brushes.Black, 118, p_intPosY + 3);
                    // y is pushed to 1000, well past the 280 mm limit used by these rows. The
                    // counter is also raised, so later rows see m_intPages > 1 and draw their
                    // separator rules.
                    p_intPosY = 1000;
                    m_intPages++;
                }

                // Clearing the flag marks the row as finished after a single call, whether or not
                // anything was drawn.
                m_blnHaveMoreLine = false;

                // Restoring the saved unit keeps the millimetre setting from carrying into later
                // drawing on the same Graphics.
                p_objGrp.PageUnit = dwOldUnit;

                #endregion
            }

            /// <summary>
            /// 重置打印处理
            /// </summary>
            public override void m_mthReset()
            {
                // Re-arms the row, so the next m_mthPrintNextLine call draws it again.
                m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// 打印数据源
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    // A null value is ignored, which keeps the previous array in place. Any
                    // non-null value must be an object[], or the cast throws InvalidCastException.
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
                get { return this.m_objPrintLineInfo; }
            }

        }
        #endregion

        #region "第18行打印行类"
        /// <summary>
        /// 住院病案首页打印行类(新疆)
        /// </summary>
        private class clsPrintLine18 : clsPrintLineBase
        {
            /// <summary>
            /// Holds the values for this row. Indices 0 and 1 are printed as they are, and indices
            /// 2 to 5 are codes. The field stays null until the setter receives an array, and
            /// printing before that throws NullReferenceException.
            /// </summary>
            private object[] m_objDataArr = null;//数据源
            /// <summary>
            /// Each row class creates its own fonts and pen. The pen width 0.1 is in page units, so
            /// it is 0.1 mm while PageUnit is set to millimetres.
            /// </summary>
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);


            /// <summary>
            /// 根据给定的字体和位置（由接口调用）
            /// </summary>
            /// <param name="p_intPosY">打印y轴的位置(mm)</param>
            /// <param name="p_objGrp">画笔(内部已经设定好页面)</param>
            /// <param name="p_fntNormalText">其他打印的文字(主要用于统一字体)</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                #region "数据处理，循环打印每一行"
                GraphicsUnit dwOldUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    // Labels and values share one baseline at p_intPosY + 2. The gaps in the label
                    // leave room for the two counts drawn at x 25 and 47.
                    p_objGrp.DrawString("抢救    次  成功    次  抢救方法        住院期间出现:危重       急症       疑难情况",
                        m_fotPrintFont, Brushes.Black, 15, p_intPosY + 2);

                }

                if (m_objDataArr[0] != null)
                {
                    // Indices 0 and 1 are printed in bold through ToString, whatever their type.
                    // No trimming or code mapping is applied.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFontBold, Brushes.Black, 25f, p_intPosY + 2);
                }
                if (m_objDataArr[1] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFontBold, Brushes.Black, 47f, p_intPosY + 2);
                }
                if (m_objDataArr[2] != null)
                {
                    // Code 1 prints the character for Chinese medicine, 2 the one for Western
                    // medicine, and 3 the three-character combined text. The longer text starts 2
                    // mm further left, at x 76. Other codes leave the slot blank.
                    if (m_objDataArr[2].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("中", m_fotPrintFontBold, Brushes.Black, 78f, p_intPosY + 2);
                    }
                    else if (m_objDataArr[2].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("西", m_fotPrintFontBold, Brushes.Black, 78f, p_intPosY + 2);
                    }
                    else if (m_objDataArr[2].ToString().Trim() == "3")
                    {
                        p_objGrp.DrawString("中西医", m_fotPrintFontBold, Brushes.Black, 76f, p_intPosY + 2);
                    }
                }
                if (m_objDataArr[3] != null)
                {
                    // Indices 3, 4 and 5 are yes/no flags printed at x 125, 145 and 173. Code 1
                    // prints yes, code 2 prints no, and anything else leaves the slot blank.
                    if (m_objDataArr[3].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("是", m_fotPrintFontBold, Brushes.Black, 125f, p_intPosY + 2);
                    }
                    else if (m_objDataArr[3].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("否", m_fotPrintFontBold, Brushes.Black, 125f, p_intPosY + 2);
                    }
                }
                if (m_objDataArr[4] != null)
                {
                    if (m_objDataArr[4].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("是", m_fotPrintFontBold, Brushes.Black, 145f, p_intPosY + 2);
                    }
                    else if (m_objDataArr[4].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("否", m_fotPrintFontBold, Brushes.Black, 145f, p_intPosY + 2);
                    }

                }
                if (m_objDataArr[5] != null)
                {
                    if (m_objDataArr[5].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("是", m_fotPrintFontBold, Brushes.Black, 173f, p_intPosY + 2);
                    }
                    else if (m_objDataArr[5].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("否", m_fotPrintFontBold, Brushes.Black, 173f, p_intPosY + 2);
                    }
                }


                // This row is 6 mm tall. Entering at 274 yields exactly 280, which closes the page
                // because the test is inclusive. Entering at 273 yields 279, which does not.
                p_intPosY = p_intPosY + 6;
                if (p_intPosY >= 280)
                {
                    p_objGrp.DrawLine(m_pen, 15, p_intPosY, 197, p_intPosY);
                    // Here the page number sits 2 mm below the rule at x 105, not at row 17's 3 mm
                    // and x 118.
                    p_objGrp.DrawString("-" + m_intPages.ToString() + "-", m_fotPrintFont, Brushes.Black, 105, p_intPosY + 2);
                    p_intPosY = 1000;
                    m_intPages++;
                }
                // The row is done after one call; only m_mthReset makes it print again.
                m_blnHaveMoreLine = false;

                // Puts back the unit that was in effect before this row was drawn.
                p_objGrp.PageUnit = dwOldUnit;

                #endregion
            }

            /// <summary>
            /// 重置打印处理
            /// </summary>
            public override void m_mthReset()
            {
                // Makes the row printable again on the next pass.
                m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// 打印数据源
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        // Non-null values replace the array; null keeps the old one.
                        m_objDataArr = (object[])value;
                    }
                }
                get { return this.m_objPrintLineInfo; }
            }

        }
        #endregion

        #region "第19行打印行类"
        /// <summary>
        /// 住院病案首页打印行类(新疆)
        /// </summary>
        private class clsPrintLine19 : clsPrintLineBase
        {
            /// <summary>
            /// Four names, printed in index order from left to right. The array needs at least four
            /// entries.
            /// </summary>
            private object[] m_objDataArr = null;//数据源
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);


            /// <summary>
            /// 根据给定的字体和位置（由接口调用）
            /// </summary>
            /// <param name="p_intPosY">打印y轴的位置(mm)</param>
            /// <param name="p_objGrp">画笔(内部已经设定好页面)</param>
            /// <param name="p_fntNormalText">其他打印的文字(主要用于统一字体)</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                #region "数据处理，循环打印每一行"
                GraphicsUnit dwOldUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    // The label shows four signature blanks. The names in indices 0 to 3 are drawn
                    // in bold over them at x 30, 85, 125 and 165, 1 mm below p_intPosY like the
                    // label.
                    p_objGrp.DrawString("科主任____________   主(副主)任医师____________   主治医师__________  住院医师______________",
                               m_fotPrintFont, Brushes.Black, 15, p_intPosY + 1);
                    // Of rows 18 to 21, only this row adds a separator rule on later pages, 1 mm
                    // above p_intPosY.
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }

                if (m_objDataArr[0] != null)
                {
                    // The value is printed in full with no width limit, so a long name can run
                    // into the next blank.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFontBold, Brushes.Black, 30, p_intPosY + 1);
                }
                if (m_objDataArr[1] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFontBold, Brushes.Black, 85, p_intPosY + 1);
                }
                if (m_objDataArr[2] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFontBold, Brushes.Black, 125, p_intPosY + 1);
                }
                if (m_objDataArr[3] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFontBold, Brushes.Black, 165, p_intPosY + 1);
                }


                // The 6 mm advance and the inclusive 280 mm test work the same way as in row 18.
                p_intPosY = p_intPosY + 6;
                if (p_intPosY >= 280)
                {
                    p_objGrp.DrawLine(m_pen, 15, p_intPosY, 197, p_intPosY);
                    p_objGrp.DrawString("-" + m_intPages.ToString() + "-", m_fotPrintFont, Brushes.Black, 105, p_intPosY + 2);
                    p_intPosY = 1000;
                    m_intPages++;
                }
                // Cleared so that this signature row is drawn only once per reset.
                m_blnHaveMoreLine = false;

                // Restores the caller's unit before returning.
                p_objGrp.PageUnit = dwOldUnit;

                #endregion
            }

            /// <summary>
            /// 重置打印处理
            /// </summary>
            public override void m_mthReset()
            {
                // Allows the row to be drawn again.
                m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// 打印数据源
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        // Replaces the names only when a non-null array is given.
                        m_objDataArr = (object[])value;
                    }
                }
                get { return this.m_objPrintLineInfo; }
            }

        }
        #endregion

        #region "第20行打印行类"
        /// <summary>
        /// 住院病案首页打印行类(新疆)
        /// </summary>
        private class clsPrintLine20 : clsPrintLineBase
        {
            /// <summary>
            /// Four more names, with the same layout rules as the signature row above.
            /// </summary>
            private object[] m_objDataArr = null;//数据源
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);


            /// <summary>
            /// 根据给定的字体和位置（由接口调用）
            /// </summary>
            /// <param name="p_intPosY">打印y轴的位置(mm)</param>
            /// <param name="p_objGrp">画笔(内部已经设定好页面)</param>
            /// <param name="p_fntNormalText">其他打印的文字(主要用于统一字体)</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                #region "数据处理，循环打印每一行"
                GraphicsUnit dwOldUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    // Second signature row. It uses the same x positions as the row before, except
                    // that the first name starts at x 33.
                    p_objGrp.DrawString("进修医师__________   研究生实习医师_____________  实习医师__________  编码员_________________",
                               m_fotPrintFont, Brushes.Black, 15, p_intPosY + 1);
                }

                if (m_objDataArr[0] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFontBold, Brushes.Black, 33, p_intPosY + 1);
                }
                if (m_objDataArr[1] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFontBold, Brushes.Black, 85, p_intPosY + 1);
                }
                if (m_objDataArr[2] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFontBold, Brushes.Black, 125, p_intPosY + 1);
                }
                if (m_objDataArr[3] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFontBold, Brushes.Black, 165, p_intPosY + 1);
                }


                // Same 6 mm advance, so entering at 276 gives 282 and writes the footer.
                p_intPosY = p_intPosY + 6;
                if (p_intPosY >= 280)
                {
                    p_objGrp.DrawLine(m_pen, 15, p_intPosY, 197, p_intPosY);
                    p_objGrp.DrawString("-" + m_intPages.ToString() + "-", m_fotPrintFont, Brushes.Black, 105, p_intPosY + 2);
                    p_intPosY = 1000;
                    m_intPages++;
                }
                // Marks the row finished until m_mthReset.
                m_blnHaveMoreLine = false;

                // The saved unit is restored on every path, since the method has no early return.
                p_objGrp.PageUnit = dwOldUnit;

                #endregion
            }

            /// <summary>
            /// 重置打印处理
            /// </summary>
            public override void m_mthReset()
            {
                // Re-arms the row for another pass.
                m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// 打印数据源
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        // The cast requires an object[]; the setter does no other check.
                        m_objDataArr = (object[])value;
                    }
                }
                get { return this.m_objPrintLineInfo; }
            }

        }
        #endregion

        #region "第21行打印行类"
        /// <summary>
        /// 住院病案首页打印行类(新疆)
        /// </summary>
        private class clsPrintLine21 : clsPrintLineBase
        {
            /// <summary>
            /// Index 0 is a grade code; indices 1 to 3 are printed as text.
            /// </summary>
            private object[] m_objDataArr = null;//数据源
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);


            /// <summary>
            /// 根据给定的字体和位置（由接口调用）
            /// </summary>
            /// <param name="p_intPosY">打印y轴的位置(mm)</param>
            /// <param name="p_objGrp">画笔(内部已经设定好页面)</param>
            /// <param name="p_fntNormalText">其他打印的文字(主要用于统一字体)</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                #region "数据处理，循环打印每一行"
                GraphicsUnit dwOldUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    // Quality label row. Index 0 is a grade code, and indices 1 to 3 are printed
                    // as text on the blanks at x 79, 125 and 155.
                    p_objGrp.DrawString("病案质量             质控医师___________________  质控护士__________  日期______年____月____日",
                               m_fotPrintFont, Brushes.Black, 15, p_intPosY + 1);
                }

                if (m_objDataArr[0] != null)
                {
                    // Code 0 prints the first-grade character, 1 the second and 2 the third, all
                    // at x 36. Other codes and null print nothing.
                    if (m_objDataArr[0].ToString().Trim() == "0")
                    {
                        p_objGrp.DrawString("甲", m_fotPrintFontBold, Brushes.Black, 36, p_intPosY + 1);
                    }
                    else if (m_objDataArr[0].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("乙", m_fotPrintFontBold, Brushes.Black, 36, p_intPosY + 1);
                    }
                    else if (m_objDataArr[0].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("丙", m_fotPrintFontBold, Brushes.Black, 36, p_intPosY + 1);
                    }
                }

                if (m_objDataArr[1] != null)
                {
                    // The text is written as given, so a date in index 3 appears in whatever
                    // format its ToString produces.
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFontBold, Brushes.Black, 79, p_intPosY + 1);
                }
                if (m_objDataArr[2] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFontBold, Brushes.Black, 125, p_intPosY + 1);
                }

                if (m_objDataArr[3] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFontBold, Brushes.Black, 155, p_intPosY + 1);
                }


                // This 7 mm row ends the page by page count rather than by position. While
                // m_intPages is 1, the footer is always drawn and the counter moves to 2, whatever
                // y is. Example: at y 250 it becomes 257, the rule is drawn at 257 and the number
                // at 259, and y jumps to 1000. On later pages no footer is drawn here.
                p_intPosY = p_intPosY + 7;
                if (m_intPages == 1)
                {
                    p_objGrp.DrawLine(m_pen, 15, p_intPosY, 197, p_intPosY);
                    p_objGrp.DrawString("-" + m_intPages.ToString() + "-", m_fotPrintFont, Brushes.Black, 105, p_intPosY + 2);
                    p_intPosY = 1000;
                    m_intPages++;
                }
                // Cleared even when the footer branch was skipped.
                m_blnHaveMoreLine = false;

                // Restores the caller's unit.
                p_objGrp.PageUnit = dwOldUnit;

                #endregion
            }

            /// <summary>
            /// 重置打印处理
            /// </summary>
            public override void m_mthReset()
            {
                // Lets the quality row print again.
                m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// 打印数据源
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        // A null value leaves the existing array unchanged.
                        m_objDataArr = (object[])value;
                    }
                }
                get { return this.m_objPrintLineInfo; }
            }

        }
        #endregion

        #region "第100行打印行类"
        /// <summary>
        /// 住院病案首页打印行类(新疆)
        /// </summary>
        private class clsPrintLine100 : clsPrintLineBase
        {
            /// <summary>
            /// Only fixed lines and labels are drawn, so the class holds no data array.
            /// </summary>
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// 根据给定的字体和位置（由接口调用）
            /// </summary>
            /// <param name="p_intPosY">打印y轴的位置(mm)</param>
            /// <param name="p_objGrp">画笔(内部已经设定好页面)</param>
            /// <param name="p_fntNormalText">其他打印的文字(主要用于统一字体)</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                #region "数据处理，循环打印每一行"
                // Nothing here changes PageUnit, so the offsets are in whatever unit the Graphics
                // already uses. p_intPosY is also left unchanged by this row.
                if (s_blnPrintTitle)
                {
                    // The top rule of the table frame lies 1 unit above p_intPosY. The vertical
                    // rules run down to p_intPosY + 75, giving a grid 76 units tall below this
                    // rule.
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY - 1, m_intRightX, p_intPosY - 1);
                    //手术编码
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 92, p_intPosY + 5, m_intLeftX + 92, p_intPosY + 75);

                    // The rules at +92 and +114 start lower, at p_intPosY + 5, so they divide only
                    // the lower part of the operator column (70 to 136) into three sub-columns.
                    // Their x positions bracket the sub-labels at +75, +100 and +121 drawn by
                    // clsPrintLine101.
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 114, p_intPosY + 5, m_intLeftX + 114, p_intPosY + 75);
                    // Single-level labels sit at +4. The operator, anaesthesia and incision labels
                    // sit higher, at +1 or +2, and clsPrintLine101 draws their sub-labels at +6
                    // and +7.
                    p_objGrp.DrawString("手术编码", m_fotPrintFont, Brushes.Black, m_intLeftX, p_intPosY + 4);

                    //手术日期
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 17, p_intPosY - 1, m_intLeftX + 17, p_intPosY + 75);
                    p_objGrp.DrawString("手术日期", m_fotPrintFont, Brushes.Black, m_intLeftX + 19, p_intPosY + 4);


                    //手术名称
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 37, p_intPosY - 1, m_intLeftX + 37, p_intPosY + 75);
                    p_objGrp.DrawString("手术名称", m_fotPrintFont, Brushes.Black, m_intLeftX + 45, p_intPosY + 4);

                    // From the left, the column boundaries lie 17, 37, 70, 136, 153 and 166 units
                    // past m_intLeftX. The frame edges at m_intLeftX and m_intRightX complete
                    // them.
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 70, p_intPosY - 1, m_intLeftX + 70, p_intPosY + 75);
                    //手术操作医师
                    p_objGrp.DrawString("手术操作医师", m_fotPrintFont, Brushes.Black, m_intLeftX + 88, p_intPosY + 1);

                    //麻醉
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 136, p_intPosY - 1, m_intLeftX + 136, p_intPosY + 75);
                    p_objGrp.DrawString("麻醉", m_fotPrintFont, Brushes.Black, m_intLeftX + 140, p_intPosY + 2);

                    //切口等级
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 153, p_intPosY - 1, m_intLeftX + 153, p_intPosY + 75);
                    p_objGrp.DrawString("切口", m_fotPrintFont, Brushes.Black, m_intLeftX + 155, p_intPosY + 2);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 166, p_intPosY - 1, m_intLeftX + 166, p_intPosY + 75);


                    //麻醉医师
                    p_objGrp.DrawString("麻醉医师", m_fotPrintFont, Brushes.Black, m_intLeftX + 170, p_intPosY + 4);


                    // These two outer edges close the grid on both sides and share the vertical
                    // extent of the inner rules.
                    p_objGrp.DrawLine(m_pen, m_intRightX, p_intPosY - 1, m_intRightX, p_intPosY + 75);

                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY - 1, m_intLeftX, p_intPosY + 75);


                }

                // The flag is cleared even when s_blnPrintTitle is false and nothing was drawn.
                m_blnHaveMoreLine = false;
                #endregion
            }

            /// <summary>
            /// 重置打印处理
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// 打印数据源
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                // Values given to this row are discarded.
                set
                {

                }
                get { return this.m_objPrintLineInfo; }
            }

        }
        #endregion

        #region "第101行打印行类"
        /// <summary>
        /// 住院病案首页打印行类(新疆)
        /// </summary>
        private class clsPrintLine101 : clsPrintLineBase
        {
            /// <summary>
            /// Set once by the constructor. Only the exact string "1" changes the output; the
            /// comparison neither trims nor ignores case.
            /// </summary>
            private string strOperation;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// The constructor takes the value that decides whether the none marker is printed
            /// under the header.
            /// </summary>
            public clsPrintLine101(string p_strOpertion)
            {
                strOperation = p_strOpertion;
            }
            /// <summary>
            /// 根据给定的字体和位置（由接口调用）
            /// </summary>
            /// <param name="p_intPosY">打印y轴的位置(mm)</param>
            /// <param name="p_objGrp">画笔(内部已经设定好页面)</param>
            /// <param name="p_fntNormalText">其他打印的文字(主要用于统一字体)</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                #region "数据处理，循环打印每一行"
                if (s_blnPrintTitle)
                {
                    // This rule at p_intPosY + 11 closes the two-level header. It lies at the same
                    // y the method hands back after its 11-unit advance. When strOperation is "1",
                    // the word for none is written just below it, 7 units in from the left edge.
                    p_objGrp.DrawLine(m_pen, m_intLeftX,
                                p_intPosY + 11, m_intRightX, p_intPosY + 11);


                    //手术编码
                    if (strOperation == "1")
                        p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, m_intLeftX + 7, p_intPosY + 12);

                    // A short rule from +70 to +135 separates the operator column title above from
                    // its three sub-labels below at +6.
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 70, p_intPosY + 5, m_intLeftX + 135, p_intPosY + 5);


                    p_objGrp.DrawString("术者", m_fotPrintFont, Brushes.Black, m_intLeftX + 75, p_intPosY + 6);

                    p_objGrp.DrawString("I 助", m_fotPrintFont, Brushes.Black, m_intLeftX + 100, p_intPosY + 6);
                    p_objGrp.DrawString("II 助", m_fotPrintFont, Brushes.Black, m_intLeftX + 121, p_intPosY + 6);


                    // Sub-labels for the anaesthesia and incision columns, drawn at +140 and +155,
                    // the same x values clsPrintLine100 uses for their titles.
                    p_objGrp.DrawString("方式", m_fotPrintFont, Brushes.Black, m_intLeftX + 140, p_intPosY + 7);
                    p_objGrp.DrawString("等级", m_fotPrintFont, Brushes.Black, m_intLeftX + 155, p_intPosY + 7);




                }
                // The 11-unit advance happens even when s_blnPrintTitle is false, so the rows that
                // follow start at the same y either way. This row makes no page-limit check.
                p_intPosY = p_intPosY + 11;
                m_blnHaveMoreLine = false;

                #endregion
            }

            /// <summary>
            /// 重置打印处理
            /// </summary>
            public override void m_mthReset()
            {
                // Re-arms the header so it prints again on the next pass.
                m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// 打印数据源
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                // Values given to this row are ignored; its output depends only on strOperation
                // and s_blnPrintTitle.
                set
                {

                }
                get { return this.m_objPrintLineInfo; }
            }

        }
        #endregion

        

    }
}
