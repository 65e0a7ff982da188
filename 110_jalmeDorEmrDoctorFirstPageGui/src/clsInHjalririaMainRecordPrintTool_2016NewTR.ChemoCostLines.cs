/*
 * Draws the chemotherapy table and the first hospitalisation-cost rows of a printed inpatient
 * first page, as nested print-line classes of the record print tool. Each class takes an object[]
 * through m_ObjPrintLineInfo and draws with GDI+ DrawString and DrawLine. When s_blnPrintTitle is
 * set it draws the fixed form labels, then the data, and it clears m_blnHaveMoreLine so one call
 * finishes the line; m_mthReset sets the flag again before another pass. clsPrintLine116,
 * clsPrintLine117 and clsPrintLine118 treat a Y above 1000 as carrying a 1000 offset that is taken
 * off while drawing and put back afterwards. The cost rows test Y against 273, and on a page break
 * they set Y to 1000 and count the page in m_intPages.
 */
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    using System.Drawing;
    using System.Drawing.Printing;

    using jalmeDor.Base.Control;
    using jalmeDor.Pub.Utility;

    /// <summary>
    /// 住院病历首页打印 肿瘤专项
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool_2016NewTR : Emr.Base.Gui.infPrintRecord
    {
        /// <summary>
        /// 第1页第1栏
        /// </summary>
        private partial class clsPrintLine116 : Emr.Base.Gui.clsPrintLineBase
        {
            /// <summary>
            /// 10.5 pt 宋体 is used for labels and values. m_fotCheckFont is the larger bold face for
            /// tick marks, and m_pen is the thin black pen for rules and underlines.
            /// </summary>
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Font m_fotCheckFont = new Font("宋体", 16f, FontStyle.Bold);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine116()
            {
            }

            /// <summary>
            /// Draws the treatment-method label and the first data value. p_intPosY is expected to
            /// carry a 1000 offset: the label goes at p_intPosY - 1000 + 31, so an incoming 1050
            /// puts it at Y 81. The offset is added back, so the caller's value is unchanged on
            /// return.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_intPosY -= 1000;
                    //方法
                    p_objGrp.DrawString("方法：□1.全化   2.动脉插管、3.胸腔注、4.腹腔注、5.髓注 6.其他", m_fotPrintFont, Brushes.Black, m_intLeftX + 20, p_intPosY + 31);
                    p_intPosY += 1000;
                }

                // Data is drawn only while Y is above 1000. A value of exactly 1000, which the
                // cost rows write on a page break, skips it. Element 0 must be non-null because
                // ToString is called on it.
                if (p_intPosY > 1000)
                {
                    p_intPosY -= 1000;
                    //化疗药物
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 32, p_intPosY + 31);
                    p_intPosY += 1000;
                }
                // The flag is cleared whether or not anything was drawn, so the caller treats this
                // line as done after a single call.
                m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Re-arms the line for another print pass. This is needed because m_mthPrintNextLine
            /// clears the flag on every completed call.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// The setter ignores null and keeps any array set earlier. Any other value is cast to
            /// object[], so a value of another type throws InvalidCastException. The getter returns
            /// m_objPrintLineInfo.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value == null)
                    {
                        return;
                    }
                    m_objDataArr = (object[])value;
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }

        /// <summary>
        /// 第1页第2栏
        /// </summary>
        private class clsPrintLine117 : Emr.Base.Gui.clsPrintLineBase
        {
            /// <summary>
            /// Set once by the constructor. Only the exact string "1" makes the heading print "无"
            /// under the start-date column.
            /// </summary>
            private string strChemotherapy;
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine117(string p_strChemotherapy)
            {
                strChemotherapy = p_strChemotherapy;
            }

            /// <summary>
            /// Draws only the column headings of the treatment table, using the same 1000-offset
            /// convention as clsPrintLine116: start date, end date, drug name with dose, course,
            /// and effect, where the effect heading is split over two rows at +37 and +41. When
            /// s_blnPrintTitle is false nothing is drawn, but the line is still marked finished.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_intPosY -= 1000;
                    // This vertical rule at x+44 runs from +37 to +65 and separates the end-date
                    // heading at x+25 from the drug heading at x+62.
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 44, p_intPosY + 37, m_intLeftX + 44, p_intPosY + 65);
                    p_objGrp.DrawString("起始日期", m_fotPrintFont, Brushes.Black, m_intLeftX + 4, p_intPosY + 40);
                    p_objGrp.DrawString("结束日期", m_fotPrintFont, Brushes.Black, m_intLeftX + 25, p_intPosY + 40);
                    if (strChemotherapy == "1")
                    {
                        p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, m_intLeftX + 7, p_intPosY + 47);
                    }
                    p_objGrp.DrawString("药物名称（剂量）", m_fotPrintFont, Brushes.Black, m_intLeftX + 62, p_intPosY + 40);
                    p_objGrp.DrawString("疗程", m_fotPrintFont, Brushes.Black, m_intLeftX + 131, p_intPosY + 40);
                    p_objGrp.DrawString("疗效（消失、显效、好转、", m_fotPrintFont, Brushes.Black, m_intLeftX + 142, p_intPosY + 37);
                    p_objGrp.DrawString("不变、恶化、未定）", m_fotPrintFont, Brushes.Black, m_intLeftX + 142, p_intPosY + 41);
                    p_intPosY += 1000;
                }
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value == null)
                    {
                        return;
                    }
                    m_objDataArr = (object[])value;
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }

        /// <summary>
        /// 第2页第1栏
        /// </summary>
        private class clsPrintLine118 : Emr.Base.Gui.clsPrintLineBase
        {
            /// <summary>
            /// Rich-text context created in the constructor with the standard font and restarted by
            /// m_mthReset.
            /// </summary>
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Font m_fotCheckFont = new Font("宋体", 16f, FontStyle.Bold);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine118()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f));
            }

            /// <summary>
            /// Prints the rows of the treatment table. The title pass draws the row numbers "1." to
            /// "3." and the response choice list at +47, +53 and +59. These are 6 units apart, the
            /// same pitch the data rows use below, so the first three data rows line up with the
            /// numbered slots.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_intPosY -= 1000;
                    //序号
                    p_objGrp.DrawString("1.", m_fotPrintFont, Brushes.Black, m_intLeftX, p_intPosY + 47);
                    p_objGrp.DrawString("2.", m_fotPrintFont, Brushes.Black, m_intLeftX, p_intPosY + 53);
                    p_objGrp.DrawString("3.", m_fotPrintFont, Brushes.Black, m_intLeftX, p_intPosY + 59);
                    p_objGrp.DrawString("CR、 PR、 SD、 PD、 NA", m_fotPrintFont, Brushes.Black, m_intLeftX + 143, p_intPosY + 47);
                    p_objGrp.DrawString("CR、 PR、 SD、 PD、 NA", m_fotPrintFont, Brushes.Black, m_intLeftX + 143, p_intPosY + 53);
                    p_objGrp.DrawString("CR、 PR、 SD、 PD、 NA", m_fotPrintFont, Brushes.Black, m_intLeftX + 143, p_intPosY + 59);
                    p_intPosY += 1000;
                }

                // The same gate as in clsPrintLine116: data is printed only while Y still carries
                // the 1000 offset.
                if (p_intPosY > 1000)
                {
                    p_intPosY -= 1000;

                    // A null array leaves the table body empty. Each element must itself be an
                    // object[] whose entries 0 to 3 are non-null; entry 4 may be null.
                    if (m_objDataArr != null)
                    {
                        int offset = 0;
                        // offset grows by 6 per row, so row i sits at Y - 1000 + 47 + 6i. With Y
                        // 1100, the third row (i = 2) is drawn at 159. Nothing caps the count at
                        // the three numbered slots, so extra rows continue at the same pitch.
                        for (int i = 0; i < m_objDataArr.Length; i++, offset += 6)
                        {
                            object[] objDataArr = (object[])m_objDataArr[i];
                            //起始日期
                            p_objGrp.DrawString(objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 3, p_intPosY + 47 + offset);
                            //结束日期
                            p_objGrp.DrawString(objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 25, p_intPosY + 47 + offset);
                            //药物名称
                            p_objGrp.DrawString(objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 60, p_intPosY + 47 + offset);
                            //疗程
                            p_objGrp.DrawString(objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 133, p_intPosY + 47 + offset);
                            //疗效
                            if (objDataArr[4] != null)
                            {
                                // Each code from "3" to "8" puts a bold tick at its own x: 141,
                                // 150, 158, 166, 172 or 178 past the left edge, over the printed
                                // choice list. Any other value draws no tick.
                                switch (objDataArr[4].ToString())
                                {
                                    case "3":
                                        {
                                            p_objGrp.DrawString("√", m_fotCheckFont, Brushes.Black, m_intLeftX + 141, p_intPosY + 47 + offset);
                                        }
                                        break;
                                    case "4":
                                        {
                                            p_objGrp.DrawString("√", m_fotCheckFont, Brushes.Black, m_intLeftX + 150, p_intPosY + 47 + offset);
                                        }
                                        break;
                                    case "5":
                                        {
                                            p_objGrp.DrawString("√", m_fotCheckFont, Brushes.Black, m_intLeftX + 158, p_intPosY + 47 + offset);
                                        }
                                        break;
                                    case "6":
                                        {
                                            p_objGrp.DrawString("√", m_fotCheckFont, Brushes.Black, m_intLeftX + 166, p_intPosY + 47 + offset);
                                        }
                                        break;
                                    case "7":
                                        {
                                            p_objGrp.DrawString("√", m_fotCheckFont, Brushes.Black, m_intLeftX + 172, p_intPosY + 47 + offset);
                                        }
                                        break;
                                    case "8":
                                        {
                                            p_objGrp.DrawString("√", m_fotCheckFont, Brushes.Black, m_intLeftX + 178, p_intPosY + 47 + offset);
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
                // Y is advanced by 65 on every call, even when both the title and data gates were
                // skipped. Any 1000 offset the caller passed in is kept.
                m_blnHaveMoreLine = false;
                p_intPosY += 65;
            }

            /// <summary>
            /// Besides re-arming the line, this restarts m_objText1 through m_mthRestartPrint.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value == null)
                    {
                        return;
                    }
                    m_objDataArr = (object[])value;
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }

        /// <summary>
        /// 第3页第1栏
        /// </summary>
        private class clsPrintLine119 : Emr.Base.Gui.clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// This class keeps its own m_intPosY, the Y used for its text and its full-width rule.
            /// </summary>
            private int m_intPosY = 0;

            public clsPrintLine119()
            {
            }

            /// <summary>
            /// Draws the total-cost and self-paid row. If fewer than 8 units remain before 273, it
            /// breaks the page: for example Y 266 gives 274 ≥ 273, so Y becomes 1000, m_intPages is
            /// incremented and the method returns. m_blnHaveMoreLine is left untouched, so the line
            /// is still pending.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (p_intPosY + 8 >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                    return;
                }
                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + 6 * m_intIndex;
                    m_intIndex++;
                }

                else
                {
                    // Unlike the cost rows after it, this row moves the caller's Y itself, by 33
                    // through the ref parameter. The later rows only derive a local draw position
                    // and leave p_intPosY unchanged.
                    p_intPosY = p_intPosY + 33;
                }
                m_intPosY = p_intPosY;
                // Only the label text depends on s_blnPrintTitle. The underlines, both values and
                // the full-width rule are drawn on every pass, so a reprint without titles still
                // fills the blanks.
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("住院费用（元）：总费用                        （自付金额：              ）", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, m_intPosY - 2);
                }
                // The underlines for the two blanks run from x+44 to +88 for the total and from
                // x+108 to +136 for the self-paid amount, 2 below the new Y. The values are drawn
                // 2 above Y, so they sit just over the lines.
                p_objGrp.DrawLine(m_pen, m_intLeftX + 44, p_intPosY + 2, m_intLeftX + 88, p_intPosY + 2);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 108, p_intPosY + 2, m_intLeftX + 136, p_intPosY + 2);
                // Elements 0 and 1 go into the two blanks and must be non-null, since ToString is
                // called on each.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 45, m_intPosY - 2);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 109, m_intPosY - 2);
                // This rule uses absolute x 10 to 200 rather than m_intLeftX, so it spans the full
                // form width 4 below the text whatever the left margin is.
                p_objGrp.DrawLine(m_pen, 10, m_intPosY + 4, 200, m_intPosY + 4);
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value == null)
                    {
                        return;
                    }
                    m_objDataArr = (object[])value;
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }

        /// <summary>
        /// 第3页第2栏
        /// </summary>
        private class clsPrintLine139 : Emr.Base.Gui.clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine139()
            {
            }

            /// <summary>
            /// Uses the same 8-unit break test as the total row. Otherwise the text goes 7 below
            /// the caller's Y, which stays unchanged, and the underlines use p_intPosY + 11, 4
            /// below the text. After page 2 the text is instead placed at Y + 6 × m_intIndex and
            /// the index advances, but the underlines stay at the fixed +11.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (p_intPosY + 8 >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                    return;
                }
                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + 6 * m_intIndex;
                    m_intIndex++;
                }

                else
                {
                    m_intPosY = p_intPosY + 7;

                }
                // The category label is drawn at x+2 and the two item labels from x+42. The tab
                // and the runs of spaces in the label string leave the gaps where the values are
                // printed.
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("1.综合医疗服务类：  ", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, m_intPosY);
                    p_objGrp.DrawString("（1）一般医疗服务费：         \t（2）一般治疗操作费：          ", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, m_intPosY);
                }
                p_objGrp.DrawLine(m_pen, m_intLeftX + 80, p_intPosY + 11, m_intLeftX + 100, p_intPosY + 11);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 140, p_intPosY + 11, m_intLeftX + 160, p_intPosY + 11);
                // Elements 0 and 1 are printed 1 unit right of the start of their underlines, at
                // x+81 and x+141.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 81, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 141, m_intPosY);
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value == null)
                    {
                        return;
                    }
                    m_objDataArr = (object[])value;
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }

        /// <summary>
        /// 第3页第3栏
        /// </summary>
        private class clsPrintLine120 : Emr.Base.Gui.clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine120()
            {
            }

            /// <summary>
            /// Uses the same layout scheme with a 13-unit break margin and the text 13 below Y. For
            /// example, Y 250 gives 263 &lt; 273, so there is no break: the text prints at 263 and
            /// the underlines at 267.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (p_intPosY + 13 >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages++;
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
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("（3）护理费：          \t（4）其他费用：           ", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, m_intPosY);
                }
                p_objGrp.DrawLine(m_pen, m_intLeftX + 65, p_intPosY + 17, m_intLeftX + 88, p_intPosY + 17);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 120, p_intPosY + 17, m_intLeftX + 145, p_intPosY + 17);
                // This short vertical rule at x+42 runs from 9 above to 6 below the text and marks
                // the left edge of the item column beside the category label.
                p_objGrp.DrawLine(m_pen, m_intLeftX + 42, m_intPosY - 9, m_intLeftX + 42, m_intPosY + 6);
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 66, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 121, m_intPosY);
                // A full-width rule 6 below the text closes the group of items (1) to (4).
                p_objGrp.DrawLine(m_pen, 10, m_intPosY + 6, 200, m_intPosY + 6);

                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value == null)
                    {
                        return;
                    }
                    m_objDataArr = (object[])value;
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }

        /// <summary>
        /// 第3页第4栏
        /// </summary>
        private class clsPrintLine121 : Emr.Base.Gui.clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine121()
            {
            }

            /// <summary>
            /// Break margin 18 and text 20 below Y, with underlines at Y + 24. That keeps them 4
            /// below the text, as in the rows above, when m_intPages is 2 or less.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (p_intPosY + 18 >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages++;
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
                if (s_blnPrintTitle)
                {
                    // When titles are on, the diagnosis category label is drawn at x+2, followed
                    // by items (5) and (6) from x+42.
                    p_objGrp.DrawString("2.诊断类：", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, m_intPosY);
                    p_objGrp.DrawString("（5）病理诊断费：         （6）实验室诊断费：        ", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, m_intPosY);
                }
                p_objGrp.DrawLine(m_pen, m_intLeftX + 74, p_intPosY + 24, m_intLeftX + 94, p_intPosY + 24);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 127, p_intPosY + 24, m_intLeftX + 152, p_intPosY + 24);
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 75, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 128, m_intPosY);
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value == null)
                    {
                        return;
                    }
                    m_objDataArr = (object[])value;
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }

        /// <summary>
        /// 第3页第5栏
        /// </summary>
        private class clsPrintLine122 : Emr.Base.Gui.clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine122()
            {
            }

            /// <summary>
            /// Break margin 24 and text 27 below Y. Unlike the earlier cost rows, the underlines
            /// here are measured from m_intPosY (+4), so after page 2 they follow the indexed text
            /// position instead of a fixed offset from p_intPosY.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (p_intPosY + 24 >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages++;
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
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("（7）影像学诊断费：          \t（8）临床诊断项目费：             ", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, m_intPosY);
                }
                p_objGrp.DrawLine(m_pen, m_intLeftX + 76, m_intPosY + 4, m_intLeftX + 96, m_intPosY + 4);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 140, m_intPosY + 4, m_intLeftX + 165, m_intPosY + 4);
                // This vertical rule at x+42 runs from 8 above to 6 below the text and continues
                // the item-column edge for the diagnosis group.
                p_objGrp.DrawLine(m_pen, m_intLeftX + 42, m_intPosY - 8, m_intLeftX + 42, m_intPosY + 6);
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 77, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 141, m_intPosY);
                // A full-width rule 6 below the text, from absolute x 10 to 200, closes the
                // diagnosis group of items (5) to (8).
                p_objGrp.DrawLine(m_pen, 10, m_intPosY + 6, 200, m_intPosY + 6);
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value == null)
                    {
                        return;
                    }
                    m_objDataArr = (object[])value;
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }

        /// <summary>
        /// 第3页第6栏
        /// </summary>
        private partial class clsPrintLine123 : Emr.Base.Gui.clsPrintLineBase
        {
            /// <summary>
            /// Holds the same data array, 10.5 pt 宋体 font and thin black pen as the other cost
            /// rows.
            /// </summary>
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine123()
            {
            }
        }
    }
}
