/*
 * Prints the inpatient cost section of a medical record page, with one nested line printer per
 * block of cost fields. Each printer gets its amounts as an object[] through m_ObjPrintLineInfo,
 * and m_mthPrintNextLine then draws the form's title text (only when s_blnPrintTitle is set),
 * underlines and the amounts at fixed x offsets from m_intLeftX. Printers share page flow through
 * the ref p_intPosY and the m_intPages counter. Some check for room before drawing and move
 * p_intPosY to 1000 when the block would reach 273, while others advance p_intPosY after drawing
 * and break at 270. Each printer clears m_blnHaveMoreLine once drawn, and m_mthReset raises it
 * again.
 */
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_lormedex : infPrintRecord
    {
        private partial class clsPrintLine119 : clsPrintLineBase
        {
            /// <summary>
            /// Draws the row at the incoming p_intPosY but does not advance it, so whatever draws
            /// next receives the same Y and must use its own offset. p_fntNormalText is not used;
            /// all text uses m_fotPrintFont.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The row needs 8 units below p_intPosY before the 273 limit. For example, 264 + 8
                // = 272 prints, but 265 + 8 = 273 does not.
                if (p_intPosY + 8 >= 273)
                {
                    // 1000 is well past the 273 limit, so later room checks against this Y also
                    // fail. Returning here skips the final flag update, so m_blnHaveMoreLine keeps
                    // its previous value and the line still reads as pending.
                    p_intPosY = 1000;
                    m_intPages++;
                    return;
                }
                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + 6*m_intIndex;
                    // After more than two pages have been counted, m_intIndex grows by one on each
                    // call that gets this far.
                    m_intIndex += 1;
                }
                // Text is drawn at p_intPosY itself, so the underlines at p_intPosY + 4 sit just
                // below the text.
                m_intPosY = p_intPosY;
                if (s_blnPrintTitle)
                {
                    // The label is drawn only when titles are wanted. The amounts and underlines
                    // below are drawn either way, which fits printing onto a form that already
                    // carries the labels.
                    p_objGrp.DrawString("住院费用（元）：总费用                        （自付金额：              ）",
                        m_fotPrintFont, Brushes.Black, m_intLeftX + 2, m_intPosY);
                }
                // Two underlines, 44 and 28 units long, placed under the blanks in the title. The
                // amounts below start 3 and 2 units to the right of their line starts.
                p_objGrp.DrawLine(m_pen, m_intLeftX + 44, p_intPosY + 4, m_intLeftX + 88, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 108, p_intPosY + 4, m_intLeftX + 136, p_intPosY + 4);
                // ToString is called on each element, so a null element throws
                // NullReferenceException, and an array shorter than two elements throws
                // IndexOutOfRangeException.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black,
                    m_intLeftX + 47, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black,
                    m_intLeftX + 110, p_intPosY);

                // Marks the row as done. Only a full draw reaches this line; the early page-break
                // return does not.
                m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Makes the row printable again. An early page-break return leaves the flag as it was,
            /// so Reset is only needed after a full draw.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// The getter returns the m_objPrintLineInfo field, not the array that the setter
            /// fills, so reading this back does not return what was assigned here.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    // A null assignment is ignored and the previous array stays in use. A value
                    // that is not an object[] throws InvalidCastException from the cast.
                    if (value != null)
                    {
                        this.m_objDataArr = (object[])value;
                    }
                }
            }
        }

        /// <summary>
        /// General medical service row. It prints six amounts across two text rows: indices 0–2 on
        /// the first row and 3–5 on the second.
        /// </summary>
        private class clsPrintLine139 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine139()
            {
            }

            /// <summary>
            /// Like the total-cost row, this method never moves p_intPosY except when it breaks the
            /// page, so its rows are placed by offsets from the caller's Y.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The block's first row starts at p_intPosY + 8. Room is checked against that
                // start, so with p_intPosY = 265 the check 265 + 8 = 273 fails and the page
                // breaks.
                if (p_intPosY + 8 >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                    return;
                }
                // After more than two pages, the row Y steps by 6 for each call: index 0 gives
                // p_intPosY, index 1 gives p_intPosY + 6, and so on.
                if (m_intPages>2)
                {
                    m_intPosY = p_intPosY + 6*m_intIndex;
                    m_intIndex += 1;
                }
                else
                {
                    // Normal placement puts the first row 8 units below the incoming Y, and the
                    // second row follows at + 14.
                    m_intPosY = p_intPosY + 8;
                }
                if (s_blnPrintTitle)
                {
                    // The underscores in these two title strings act as the blanks, so this
                    // printer draws no separate underlines with m_pen.
                    p_objGrp.DrawString("1.综合医疗服务类：(1)一般医疗服务费:________(中医辨证论治费:_________中医辨证论治会诊费:__________)", m_fotPrintFont,
                        Brushes.Black, m_intLeftX, m_intPosY);
                    p_objGrp.DrawString("(2)一般治疗操作费:_______________(3)护理费:______________(4)其他费用:____________________________", m_fotPrintFont,
                        Brushes.Black, m_intLeftX + 2, m_intPosY + 6);
                }
               
                    // ToString is evaluated on each element before the comparison, so a null
                    // element throws here rather than being skipped.
                    if (m_objDataArr[0].ToString() != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black,
                            m_intLeftX + 73, m_intPosY);
                    }
                    if (m_objDataArr[1].ToString() != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black,
                            m_intLeftX + 115, m_intPosY);
                    }
                    if (m_objDataArr[2].ToString() != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black,
                            m_intLeftX + 170, m_intPosY);
                    }
                    // Indices 3–5 go on the second row, 6 units below the first. For example, with
                    // p_intPosY = 100 on an early page, they land at Y 114.
                    if (m_objDataArr[3].ToString() != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black,
                            m_intLeftX + 38, m_intPosY + 6);
                    }
                    if (m_objDataArr[4].ToString() != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotPrintFont, Brushes.Black,
                            m_intLeftX + 85, m_intPosY + 6);
                    }
                    if (m_objDataArr[5].ToString() != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[5].ToString(), m_fotPrintFont, Brushes.Black,
                            m_intLeftX + 133, m_intPosY + 6);
                    }




                // Reached only after both rows are drawn. The page-break return above leaves the
                // flag unchanged.
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// The getter reads m_objPrintLineInfo, while the setter writes m_objDataArr, so the
            /// two accessors touch different fields.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    // Null is ignored, keeping any earlier amounts.
                    if (value != null)
                    {
                        this.m_objDataArr = (object[])value;
                    }
                }
            }
        }

        /// <summary>
        /// Single "other costs" amount, printed 13 units below the caller's Y.
        /// </summary>
        private class clsPrintLine120 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine120()
            {
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The room check uses the same 13-unit offset as the normal text placement, so 259
                // is the last incoming Y that prints (259 + 13 = 272).
                if (p_intPosY + 13 >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                    return;
                }

                if (m_intPages > 2)
                {
                    // After more than two pages, placement switches to 6-unit steps by m_intIndex
                    // instead of the fixed 13 offset.
                    m_intPosY = p_intPosY + 6*m_intIndex;
                    m_intIndex += 1;
                }
                else
                {
                    m_intPosY = p_intPosY + 13;
                }

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("（4）其他费用：         ", m_fotPrintFont,
                        Brushes.Black, m_intLeftX + 2, m_intPosY);
                }
                // The underline is tied to p_intPosY + 17, which is 4 below the normal text row at
                // p_intPosY + 13. On the indexed path it does not move with m_intPosY.
                p_objGrp.DrawLine(m_pen, m_intLeftX + 28, p_intPosY + 17, m_intLeftX + 46, p_intPosY + 17);
                // m_objDataArr must hold at least one non-null element.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black,
                    m_intLeftX + 29, m_intPosY);
                // Marks the line done after a full draw.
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
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        // The cast requires an object[], and null keeps the previous value.
                        this.m_objDataArr = (object[])value;
                    }
                }
            }
        }


        /// <summary>
        /// Diagnosis row with three amounts (indices 0–2), each over its own underline.
        /// </summary>
        private class clsPrintLine121 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine121()
            {
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The room check uses 18, while the normal text offset is 19. For example, an
                // incoming Y of 254 passes (254 + 18 = 272), and its text lands at 273.
                if (p_intPosY + 18 >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                    return;
                }

                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + 6*m_intIndex;
                    m_intIndex += 1;
                }
                else
                {
                    // Normal placement is 19 below the caller's Y. The underlines at + 22 are 3
                    // units under the text.
                    m_intPosY = p_intPosY + 19;
                }
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("2.诊断类：（5）病理诊断费：         （6）实验室诊断费：        （7）影像学诊断费：        ", m_fotPrintFont,
                        Brushes.Black, m_intLeftX, m_intPosY);
                }

                // The three underlines begin at x offsets 51, 103 and 154, and each amount is
                // drawn 1 unit to the right of its line start.
                p_objGrp.DrawLine(m_pen, m_intLeftX + 51, p_intPosY + 22, m_intLeftX + 70, p_intPosY + 22);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 103, p_intPosY + 22, m_intLeftX + 122, p_intPosY + 22);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 154, p_intPosY + 22, m_intLeftX + 175, p_intPosY + 22);
                // Indices 0, 1 and 2 fill the first, second and third blanks of the title in that
                // order.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black,
                    m_intLeftX + 52, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black,
                    m_intLeftX + 104, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black,
                    m_intLeftX + 155, m_intPosY);
                // Cleared only after all three amounts are drawn.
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
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        // A non-object[] value throws on the cast, and null is ignored.
                        this.m_objDataArr = (object[])value;
                    }
                }
            }
        }

        /// <summary>
        /// Single clinical diagnosis item amount, printed 24 below the caller's Y.
        /// </summary>
        private class clsPrintLine122 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine122()
            {
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The room check and the normal text offset are both 24, so the last incoming Y
                // that prints is 248 (248 + 24 = 272).
                if (p_intPosY + 24 >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                    return;
                }
                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + 6*m_intIndex;
                    m_intIndex += 1;
                }
                else
                {
                    // The underline at p_intPosY + 28 lies 4 units under this text row.
                    m_intPosY = p_intPosY + 24;
                }
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("(8)临床诊断项目费：           ", m_fotPrintFont,
                        Brushes.Black, m_intLeftX + 2, m_intPosY);
                }

                // The underline runs 34 units from m_intLeftX + 40. The amount starts 1 unit to
                // its right.
                p_objGrp.DrawLine(m_pen, m_intLeftX + 40, p_intPosY + 28, m_intLeftX + 74, p_intPosY + 28);
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black,
                    m_intLeftX + 41, m_intPosY);
                // Marks the line done.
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
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        // Stores the caller's array. Null leaves the existing one.
                        this.m_objDataArr = (object[])value;
                    }
                }
            }
        }

        /// <summary>
        /// Treatment row with two amounts. This is the only printer in the offset-based group that
        /// advances the caller's Y, by 37 after drawing.
        /// </summary>
        private class clsPrintLine123 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine123()
            {
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Needs room for a row 31 below p_intPosY. For example, 241 + 31 = 272 prints and
                // 242 + 31 = 273 breaks the page.
                if (p_intPosY + 31 >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                    return;
                }
                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + 6*m_intIndex;
                    m_intIndex += 1;
                }
                else
                {
                    // Normal placement is 31 below the incoming Y, with the underline 4 units
                    // lower at + 35.
                    m_intPosY = p_intPosY + 31;
                }
                
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("3.治疗类：（9）非手术治疗项目费：                 （临床物理治疗费：      ）", m_fotPrintFont,
                        Brushes.Black, m_intLeftX, m_intPosY);
                }
                // A single underline from x offset 62 to 141 covers the main amount's blank. The
                // second amount at offset 133 is drawn over that line's end.
                p_objGrp.DrawLine(m_pen, m_intLeftX + 62, p_intPosY + 35, m_intLeftX + 141, p_intPosY + 35);
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black,
                    m_intLeftX + 64, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black,
                    m_intLeftX + 133, m_intPosY);
                // Advances past this block: 37 = the 31 offset plus 6 for the row. For example,
                // 200 becomes 237, so the next printer starts below the cost rows drawn from the
                // old Y.
                p_intPosY = p_intPosY + 37;
                // Set after the Y advance. The page-break path returns before both, so neither
                // happens there.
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
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        // Null keeps the earlier array, and other types throw on the cast.
                        this.m_objDataArr = (object[])value;
                    }
                }
            }
        }

        /// <summary>
        /// Surgery row with three amounts: the surgical treatment total, anaesthesia and surgery
        /// (indices 0–2).
        /// </summary>
        private class clsPrintLine125 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine125()
            {
            }

            /// <summary>
            /// There is no room check before drawing. The row is drawn at the incoming Y, and the
            /// page is checked only after Y moves 6 down.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("(10)手术治疗费：                 （麻醉费：        手术费：      ）", m_fotPrintFont,
                        Brushes.Black, m_intLeftX + 2, p_intPosY);
                }

                // Three underlines sit 4 units below the text, under the blanks for indices 0, 1
                // and 2.
                p_objGrp.DrawLine(m_pen, m_intLeftX + 35, p_intPosY + 4, m_intLeftX + 65, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 81, p_intPosY + 4, m_intLeftX + 97, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 110, p_intPosY + 4, m_intLeftX + 124, p_intPosY + 4);
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black,
                    m_intLeftX + 37, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black,
                    m_intLeftX + 82, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black,
                    m_intLeftX + 111, p_intPosY);
                // Moves to the next row, 6 units down.
                p_intPosY = p_intPosY + 6;
                // The break test runs after the move. For example, an incoming 264 becomes 270 and
                // forces a new page, while 263 becomes 269 and continues.
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                // Unlike the room-checked printers, the flag is cleared even when this call broke
                // the page, because the row was already drawn.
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
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        // Stores the amounts. Null is ignored.
                        this.m_objDataArr = (object[])value;
                    }
                }
            }
        }

        /// <summary>
        /// Rehabilitation row with one amount. It is drawn 1 unit lower than the incoming Y.
        /// </summary>
        private class clsPrintLine126 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine126()
            {
            }

            /// <summary>
            /// It draws first and then advances Y by 6, so it never skips drawing for lack of room.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("4.康复类：（11）康复费：         ", m_fotPrintFont,
                        Brushes.Black, m_intLeftX, p_intPosY + 1);
                }

                // The underline x positions 54 and 74 are absolute, not offsets from m_intLeftX,
                // so shifting m_intLeftX moves the text but not this line.
                p_objGrp.DrawLine(m_pen, 54, p_intPosY + 5, 74, p_intPosY + 5);
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black,
                    m_intLeftX + 44, p_intPosY + 1);
                // Advances one 6-unit row.
                p_intPosY = p_intPosY + 6;
                // While m_intPages is 1, the page always breaks after this row, whatever the Y. On
                // other pages it breaks only at 270 or more. For example, Y 100 on page count 1
                // becomes 1000.
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                // Cleared whether or not a page break followed, since the row is already on the
                // page.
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
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        // Keeps the previous array when given null.
                        this.m_objDataArr = (object[])value;
                    }
                }
            }
        }

        /// <summary>
        /// Traditional Chinese medicine block across three rows 6 apart. It needs at least 11
        /// amounts, indices 0–10: three on the first row, five on the second and three on the
        /// third.
        /// </summary>
        private class clsPrintLine127 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine127()
            {
            }

            /// <summary>
            /// No room check is done before drawing. All three rows are drawn at p_intPosY, + 6 and
            /// + 12, and the page is tested afterwards.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    // Underscores in the title text mark the blanks, so no separate underlines are
                    // drawn for this block.
                    p_objGrp.DrawString("5.中医类(中医和民族医医疗服务)(12)中医诊断:_____________(13)中医治疗:___________(中医外治:__________", m_fotPrintFont,
                        Brushes.Black, m_intLeftX, p_intPosY);
                    p_objGrp.DrawString("中医骨伤:_______针刺与灸法:________中医推拿治疗:________中医肛肠治疗:_______中医特殊治疗:_________)", m_fotPrintFont,
                        Brushes.Black, m_intLeftX, p_intPosY + 6);
                    p_objGrp.DrawString("(14)中医其他:_________________(中药特殊调配加工 :_______________辨证施膳:______________________)", m_fotPrintFont,
                        Brushes.Black, m_intLeftX + 2, p_intPosY + 12);
                }
                // Indices 0–2 fill the first row at x offsets 85, 133 and 170.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black,
                    m_intLeftX + 85, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black,
                    m_intLeftX + 133, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black,
                    m_intLeftX + 170, p_intPosY);
                // Indices 3–7 fill the second row, 6 units down.
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black,
                    m_intLeftX + 21, p_intPosY + 6);
                p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotPrintFont, Brushes.Black,
                    m_intLeftX + 54, p_intPosY + 6);
                p_objGrp.DrawString(m_objDataArr[5].ToString(), m_fotPrintFont, Brushes.Black,
                    m_intLeftX + 92, p_intPosY + 6);
                p_objGrp.DrawString(m_objDataArr[6].ToString(), m_fotPrintFont, Brushes.Black,
                    m_intLeftX + 132, p_intPosY + 6);
                p_objGrp.DrawString(m_objDataArr[7].ToString(), m_fotPrintFont, Brushes.Black,
                    m_intLeftX + 168, p_intPosY + 6);
                // Indices 8–10 fill the third row, 12 units down.
                p_objGrp.DrawString(m_objDataArr[8].ToString(), m_fotPrintFont, Brushes.Black,
                    m_intLeftX + 28, p_intPosY + 12);
                p_objGrp.DrawString(m_objDataArr[9].ToString(), m_fotPrintFont, Brushes.Black,
                    m_intLeftX + 97, p_intPosY + 12);
                p_objGrp.DrawString(m_objDataArr[10].ToString(), m_fotPrintFont, Brushes.Black,
                    m_intLeftX + 140, p_intPosY + 12);

                // Advances by the block's full height of three 6-unit rows.
                p_intPosY = p_intPosY + 18;
                // The same rule as the rehabilitation row: page count 1 always breaks, and
                // otherwise the break comes at 270. For example, 250 + 18 = 268 continues on a
                // later page, but 252 + 18 = 270 breaks.
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                // Marks the block done, even on the break path.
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
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        // A non-object[] value throws on the cast, and null is ignored.
                        this.m_objDataArr = (object[])value;
                    }
                }
            }
        }

        /// <summary>
        /// Western medicine row with two amounts: the drug cost (index 0) and the antibacterial
        /// drug cost (index 1).
        /// </summary>
        private class clsPrintLine140 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine140()
            {
            }

            /// <summary>
            /// Draws at the incoming Y with no room check, then advances 6 and applies the page
            /// rule.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("6.西药类：（15）西药费：         （抗菌药物费用：    ）", m_fotPrintFont,
                        Brushes.Black, m_intLeftX, p_intPosY);
                }

                // The underline's x positions 55 and 111 are absolute page coordinates, not
                // offsets from m_intLeftX.
                p_objGrp.DrawLine(m_pen, 55, p_intPosY + 4, 111, p_intPosY + 4);
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black,
                    m_intLeftX + 44, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black,
                    m_intLeftX + 89, p_intPosY);
                // Moves one 6-unit row down.
                p_intPosY = p_intPosY + 6;
                // While m_intPages is 1, this always forces a new page. Otherwise the break
                // happens when Y reaches 270.
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                // Cleared after drawing, including when the page broke.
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
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        // Stores the amounts for the next draw. Null keeps the old ones.
                        this.m_objDataArr = (object[])value;
                    }
                }
            }
        }

        private partial class clsPrintLine141 : clsPrintLineBase
        {
            /// <summary>
            /// Holds the amounts and drawing tools for this printer. Its drawing methods are not
            /// part of this file.
            /// </summary>
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine141()
            {
            }
        }
    }
}
