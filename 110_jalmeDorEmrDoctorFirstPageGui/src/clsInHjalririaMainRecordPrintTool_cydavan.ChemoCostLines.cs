/*
 * Prints the chemotherapy and hospital-cost sections of an inpatient front-page record as nested
 * print-line classes derived from clsPrintLineBase. Each line receives its values as an Object[]
 * through m_ObjPrintLineInfo. It draws them at fixed offsets from m_intLeftX and the caller's
 * p_intPosY in m_mthPrintNextLine, then clears m_blnHaveMoreLine, which m_mthReset sets again for
 * a new pass. Static captions are drawn only while s_blnPrintTitle is set. The chemotherapy lines
 * draw only when p_intPosY is above 1000, subtracting 1000 while drawing; the cost lines instead
 * set p_intPosY to 1000 and count m_intPages when their row would reach 273.
 */
using System;
using jalmeDor.Base.Control;
using jalmeDor.Emr.Base.Gui;
using System.Drawing;
using System.Drawing.Printing;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 住院首页
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool_cydavan : infPrintRecord
    {
        private partial class clsPrintLine115 : clsPrintLineBase
        {
            /// <summary>
            /// Setting a non-null value casts it to Object[] and keeps it in m_objDataArr. A null
            /// value leaves the previous array in place, and a value of any other type throws
            /// InvalidCastException.
            /// </summary>
            public override Object m_ObjPrintLineInfo
            {
                get { return m_objPrintLineInfo; }
                set { if (value != null) m_objDataArr = (Object[])value; }
            }
        }

        /// <summary>
        /// Prints the row captioned 试用、其他 and four values in a large bold font, all only while
        /// p_intPosY is above 1000.
        /// </summary>
        private class clsPrintLine116 : clsPrintLineBase
        {
            /// <summary>
            /// Stays null until a non-null Object[] is set; printing needs at least four non-null
            /// items here.
            /// </summary>
            Object[] m_objDataArr;
            Font m_fotPrintFont = new Font("SimSun", 9);
            /// <summary>
            /// 16-point bold, much larger than the 9-point caption font, for the values drawn as
            /// marks.
            /// </summary>
            Font m_fotCheckFont = new Font("SimSun", 16, FontStyle.Bold);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine116()
            {
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                //print title 
                if (s_blnPrintTitle && p_intPosY > 1000)
                {
                    // Above 1000 the real row is p_intPosY minus 1000; the matching += 1000
                    // restores it, so the caller's value comes back unchanged. For example, 1020
                    // draws the caption at 20 + 31 = 51 and leaves 1020.
                    p_intPosY -= 1000;
                    p_objGrp.DrawString("         试用、其他",
                               m_fotPrintFont, Brushes.Black, m_intLeftX + 3, p_intPosY + 31);
                    p_intPosY += 1000;
                }

                // The values follow the same above-1000 rule but do not depend on s_blnPrintTitle,
                // so they print with or without captions.
                if (p_intPosY > 1000)
                {
                    p_intPosY -= 1000;
                    // Items 0 to 2 sit close together at X+157, X+167 and X+178 on row +26; item 3
                    // goes far left at X+28 on the caption's row +31.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotCheckFont,
                        Brushes.Black, m_intLeftX + 157, p_intPosY + 26);
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotCheckFont,
                        Brushes.Black, m_intLeftX + 167, p_intPosY + 26);
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotCheckFont,
                        Brushes.Black, m_intLeftX + 178, p_intPosY + 26);
                    p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotCheckFont,
                        Brushes.Black, m_intLeftX + 28, p_intPosY + 31);

                    p_intPosY += 1000;
                }
                // Cleared whether or not anything was drawn, so one call always finishes this
                // line.
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override Object m_ObjPrintLineInfo
            {
                get { return m_objPrintLineInfo; }
                set
                {
                    if (value != null)
                        m_objDataArr = (Object[])value;
                }
            }
        }

        /// <summary>
        /// Header of the chemotherapy table; its print method draws only captions and never reads
        /// the stored array.
        /// </summary>
        private class clsPrintLine117 : clsPrintLineBase
        {
            Object[] m_objDataArr;
            string strChemotherapy;
            Font m_fotPrintFont = new Font("SimSun", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// Only the exact string "1" makes the header also print the 无 mark under the date
            /// caption.
            /// </summary>
            public clsPrintLine117(string p_strChemotherapy)
            {
                this.strChemotherapy = p_strChemotherapy;
            }

            /// <summary>
            /// Nothing is drawn unless s_blnPrintTitle is set and p_intPosY is above 1000. The
            /// position is restored afterwards, so this line never moves the caller.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                //print title 
                if (s_blnPrintTitle && p_intPosY > 1000)
                {
                    p_intPosY -= 1000;
                    p_objGrp.DrawString("日期",
                               m_fotPrintFont, Brushes.Black, m_intLeftX + 7, p_intPosY + 40);
                    // The mark sits at +47, seven below the date caption at +40, which is the
                    // first data row used by the chemotherapy rows line.
                    if (strChemotherapy == "1")
                    {
                        p_objGrp.DrawString("无",
                                  m_fotPrintFont, Brushes.Black, m_intLeftX + 7.0f, p_intPosY + 47);
                    }

                    p_objGrp.DrawString("药物名称（剂量）",
                               m_fotPrintFont, Brushes.Black, m_intLeftX + 62, p_intPosY + 40);
                    p_objGrp.DrawString("疗程",
                                m_fotPrintFont, Brushes.Black, m_intLeftX + 131, p_intPosY + 40);
                    // The effect caption is split over rows +37 and +41 so it fits the narrow
                    // column starting at X+142.
                    p_objGrp.DrawString("疗效（消失、显效、好转、",
                                m_fotPrintFont, Brushes.Black, m_intLeftX + 142, p_intPosY + 37);
                    p_objGrp.DrawString("不变、恶化、未定）",
                                m_fotPrintFont, Brushes.Black, m_intLeftX + 142, p_intPosY + 41);

                    p_intPosY += 1000;
                }

                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override Object m_ObjPrintLineInfo
            {
                get { return m_objPrintLineInfo; }
                set
                {
                    if (value != null)
                        m_objDataArr = (Object[])value;
                }
            }
        }

        /// <summary>
        /// Prints the chemotherapy rows: numbered captions and effect abbreviations as a title,
        /// then one text row per entry of m_objDataArr.
        /// </summary>
        private class clsPrintLine118 : clsPrintLineBase
        {
            Object[] m_objDataArr;
            Font m_fotPrintFont = new Font("SimSun", 10.5f);
            Font m_fotCheckFont = new Font("SimSun", 16, FontStyle.Bold);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);
            clsPrintRichTextContext m_objText1;

            //化疗
            public clsPrintLine118()
            {
                // Uses the same black 10.5-point font as the row text; m_mthReset restarts it for
                // each pass.
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                //print title 
                if (s_blnPrintTitle && p_intPosY > 1000)
                {
                    p_intPosY -= 1000;
                    // Captions 1. to 3. sit at +47, +53 and +59, the same rows the first three
                    // data entries take.
                    p_objGrp.DrawString("1.",
                               m_fotPrintFont, Brushes.Black, m_intLeftX, p_intPosY + 47);
                    p_objGrp.DrawString("2.",
                               m_fotPrintFont, Brushes.Black, m_intLeftX, p_intPosY + 53);
                    p_objGrp.DrawString("3.",
                               m_fotPrintFont, Brushes.Black, m_intLeftX, p_intPosY + 59);

                    p_objGrp.DrawString("CR、PR、MR、S、P、NA",
                               m_fotPrintFont, Brushes.Black, m_intLeftX + 143, p_intPosY + 47);
                    p_objGrp.DrawString("CR、PR、MR、S、P、NA",
                               m_fotPrintFont, Brushes.Black, m_intLeftX + 143, p_intPosY + 53);
                    p_objGrp.DrawString("CR、PR、MR、S、P、NA",
                               m_fotPrintFont, Brushes.Black, m_intLeftX + 143, p_intPosY + 59);

                    p_intPosY += 1000;
                }

                if (p_intPosY > 1000)
                {
                    p_intPosY -= 1000;

                    // A null array skips every row but still ends the line and advances the
                    // position below.
                    if (m_objDataArr != null)
                    {
                        // j grows by 6 per entry, so entry n lands at +47 + 6n; a fourth entry
                        // falls at +65, where no numbered caption is printed.
                        int j = 0;
                        for (int i = 0; i < m_objDataArr.Length; i++)
                        {
                            // Each entry must itself be an Object[] of at least four items. The
                            // first three are drawn at X+3, X+60 and X+133, under the date,
                            // drug-and-dose and course captions.
                            Object[] objRow = (Object[])m_objDataArr[i];

                            p_objGrp.DrawString(objRow[0].ToString(), m_fotPrintFont,
                                            Brushes.Black, m_intLeftX + 3, p_intPosY + 47 + j);
                            p_objGrp.DrawString(objRow[1].ToString(), m_fotPrintFont,
                                          Brushes.Black, m_intLeftX + 60, p_intPosY + 47 + j);
                            p_objGrp.DrawString(objRow[2].ToString(), m_fotPrintFont,
                                          Brushes.Black, m_intLeftX + 133, p_intPosY + 47 + j);

                            // The code in item 3 picks one check-mark column. The codes "3" to "8"
                            // map to X+141, 150, 158, 166, 172 and 178 across the CR、PR、MR、S、P、NA
                            // list printed from X+143. Any other code, or a null, prints no mark.
                            // For example, code "5" on the second entry draws the check at X+158
                            // on row +53.
                            if (objRow[3] != null)
                            {
                                switch (objRow[3].ToString())
                                {
                                    case "3":
                                        p_objGrp.DrawString("√", m_fotCheckFont,
                                          Brushes.Black, m_intLeftX + 141, p_intPosY + 47 + j);
                                        break;
                                    case "4":
                                        p_objGrp.DrawString("√", m_fotCheckFont,
                                          Brushes.Black, m_intLeftX + 150, p_intPosY + 47 + j);
                                        break;
                                    case "5":
                                        p_objGrp.DrawString("√", m_fotCheckFont,
                                          Brushes.Black, m_intLeftX + 158, p_intPosY + 47 + j);
                                        break;
                                    case "6":
                                        p_objGrp.DrawString("√", m_fotCheckFont,
                                          Brushes.Black, m_intLeftX + 166, p_intPosY + 47 + j);
                                        break;
                                    case "7":
                                        p_objGrp.DrawString("√", m_fotCheckFont,
                                          Brushes.Black, m_intLeftX + 172, p_intPosY + 47 + j);
                                        break;
                                    case "8":
                                        p_objGrp.DrawString("√", m_fotCheckFont,
                                          Brushes.Black, m_intLeftX + 178, p_intPosY + 47 + j);
                                        break;
                                    default:
                                        break;
                                }
                            }
                            j += 6;
                        }
                    }
                }

                m_blnHaveMoreLine = false;
                // Always advances the caller by 65, even when nothing was drawn; a position above
                // 1000 stays above it, so 1010 becomes 1075.
                p_intPosY += 65;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                // Besides re-arming the line, restarts the rich-text context built in the
                // constructor.
                m_objText1.m_mthRestartPrint();
            }

            public override Object m_ObjPrintLineInfo
            {
                get { return m_objPrintLineInfo; }
                set
                {
                    if (value != null)
                        m_objDataArr = (Object[])value;
                }
            }
        }

        //住院费用
        private class clsPrintLine119 : clsPrintLineBase
        {
            Object[] m_objDataArr;
            Font m_fotPrintFont = new Font("SimSun", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// Declared here, so writes in this class stay apart from the m_intPosY that the other
            /// cost lines assign.
            /// </summary>
            int m_intPosY;

            public clsPrintLine119()
            {

            }
            /// <summary>
            /// Prints the total and self-paid amounts on one underlined row. If the row would reach
            /// 273, it draws nothing, sets p_intPosY to 1000 and counts a page while leaving
            /// m_blnHaveMoreLine set. For example, p_intPosY 265 gives 265 + 8 = 273 and triggers
            /// this, while 264 does not.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (p_intPosY + 8 >= 273)
                {
                    p_intPosY = 1000;
                    // Once m_intPages passes 2, every cost line here places its row from
                    // m_intIndex instead of its fixed offset.
                    m_intPages++;
                }
                else
                {
                    //解决问题设置额外的页
                    if (m_intPages > 2)
                    {
                        m_intPosY = p_intPosY + 6 * m_intIndex;
                        m_intIndex++;
                    }
                    else
                        p_intPosY += 33;

                    // On pages up to 2, the caller's position itself has moved down 33 before
                    // this, so the rows after it start lower. For example, 200 becomes 233, with
                    // the underlines at 237.
                    m_intPosY = p_intPosY;

                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("住院费用（元）：总费用                        （自付金额：              ）",
                                      m_fotPrintFont, Brushes.Black, m_intLeftX + 2, m_intPosY);

                    }

                    // Both underlines run 4 below the text row, from X+44 to X+88 and from X+108
                    // to X+136. Each value starts one unit right of its underline's start.
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 44, p_intPosY + 4, m_intLeftX + 88, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 108, p_intPosY + 4, m_intLeftX + 136, p_intPosY + 4);

                    // Items 0 and 1 must both be non-null; they fill the two blanks of the
                    // caption.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 45, m_intPosY);
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 109, m_intPosY);
                    m_blnHaveMoreLine = false;

                }
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }


            public override Object m_ObjPrintLineInfo
            {
                get { return m_objPrintLineInfo; }
                set
                {
                    if (value != null)
                        m_objDataArr = (Object[])value;
                }
            }
        }

        //综合医疗服务类费用
        private class clsPrintLine139 : clsPrintLineBase
        {
            Object[] m_objDataArr;
            Font m_fotPrintFont = new Font("SimSun", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);


            public clsPrintLine139()
            {

            }
            /// <summary>
            /// Prints six service-cost values on two rows 6 apart under a two-line caption. It
            /// leaves p_intPosY unchanged, as do the cost lines below it, except the last. Their
            /// offsets of +8, +13, +19, +24 and +31 are all measured from the position passed in,
            /// so given one shared p_intPosY their rows stack without overlapping.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Uses the same +8 as the drawing offset, so any p_intPosY of 265 or more sets
                // 1000, counts a page and draws nothing.
                if (p_intPosY + 8 >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                else
                {
                    // Past page 2 the row comes from m_intIndex, and each such print increments
                    // it. Index 0 draws at p_intPosY, and index 1 draws at p_intPosY + 6.
                    if (m_intPages > 2)
                    {
                        m_intPosY = p_intPosY + 6 * m_intIndex;
                        m_intIndex++;
                    }
                    else
                        m_intPosY = p_intPosY + 8;

                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("1.综合医疗服务类：(1)一般医疗服务费:________(中医辨证论治费:_________中医辨证论治会诊费:__________)",
                                m_fotPrintFont, Brushes.Black, m_intLeftX, m_intPosY);
                        p_objGrp.DrawString("(2)一般治疗操作费:_______________(3)护理费:______________(4)其他费用:____________________________",
                                m_fotPrintFont, Brushes.Black, m_intLeftX + 2, m_intPosY + 6);
                    }

                    // Items 0 to 2 fill the first caption row at X+73, X+115 and X+170; items 3 to
                    // 5 fill the second row at X+38, X+85 and X+133. The array needs six non-null
                    // items.
                    if (m_objDataArr[0].ToString() != null)
                        p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont,
                                Brushes.Black, m_intLeftX + 73, m_intPosY);
                    if (m_objDataArr[1].ToString() != null)
                        p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont,
                                Brushes.Black, m_intLeftX + 115, m_intPosY);
                    if (m_objDataArr[2].ToString() != null)
                        p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont,
                                Brushes.Black, m_intLeftX + 170, m_intPosY);
                    if (m_objDataArr[3].ToString() != null)
                        p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont,
                                Brushes.Black, m_intLeftX + 38, m_intPosY + 6);
                    if (m_objDataArr[4].ToString() != null)
                        p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotPrintFont,
                                Brushes.Black, m_intLeftX + 85, m_intPosY + 6);
                    if (m_objDataArr[5].ToString() != null)
                        p_objGrp.DrawString(m_objDataArr[5].ToString(), m_fotPrintFont,
                                Brushes.Black, m_intLeftX + 133, m_intPosY + 6);

                    m_blnHaveMoreLine = false;

                }
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }


            public override Object m_ObjPrintLineInfo
            {
                get { return m_objPrintLineInfo; }
                set
                {
                    if (value != null)
                        m_objDataArr = (Object[])value;
                }
            }
        }

        //住院费用
        private class clsPrintLine120 : clsPrintLineBase
        {
            Object[] m_objDataArr;
            Font m_fotPrintFont = new Font("SimSun", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);


            public clsPrintLine120()
            {

            }
            /// <summary>
            /// Prints one value on an underlined blank after the other-costs caption, at +13 from
            /// the caller's position, which it leaves unchanged.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Overflow starts at p_intPosY 260, since 260 + 13 reaches 273.
                if (p_intPosY + 13 >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                else
                {
                    if (m_intPages > 2)
                    {
                        m_intPosY = p_intPosY + 6 * m_intIndex;
                        m_intIndex++;
                    }
                    else
                        m_intPosY = p_intPosY + 13;

                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("（4）其他费用：         ",
                                m_fotPrintFont, Brushes.Black, m_intLeftX + 2, m_intPosY);
                    }

                    // The underline is placed from p_intPosY, not m_intPosY, so it stays at +17
                    // whatever offset the text row takes.
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 28, p_intPosY + 17, m_intLeftX + 46, p_intPosY + 17);

                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont,
                                            Brushes.Black, m_intLeftX + 29, m_intPosY);
                    m_blnHaveMoreLine = false;

                }
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }


            public override Object m_ObjPrintLineInfo
            {
                get { return m_objPrintLineInfo; }
                set
                {
                    if (value != null)
                        m_objDataArr = (Object[])value;
                }
            }
        }

        private class clsPrintLine121 : clsPrintLineBase
        {
            Object[] m_objDataArr;
            Font m_fotPrintFont = new Font("SimSun", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);


            public clsPrintLine121()
            {

            }
            /// <summary>
            /// Prints three diagnosis costs on one underlined row at +19. The overflow test uses
            /// +18, so it triggers from p_intPosY 255; at 254 the test passes and the row is drawn
            /// at 273.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (p_intPosY + 18 >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                else
                {
                    if (m_intPages > 2)
                    {
                        m_intPosY = p_intPosY + 6 * m_intIndex;
                        m_intIndex++;
                    }
                    else
                        m_intPosY = p_intPosY + 19;

                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("2.诊断类：（5）病理诊断费：         （6）实验室诊断费：        （7）影像学诊断费：        ",
                                m_fotPrintFont, Brushes.Black, m_intLeftX, m_intPosY);
                    }

                    // The underlines sit at +22, three below the text row, each starting one unit
                    // left of its value at X+52, X+104 and X+155.
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 51, p_intPosY + 22, m_intLeftX + 70, p_intPosY + 22);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 103, p_intPosY + 22, m_intLeftX + 122, p_intPosY + 22);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 154, p_intPosY + 22, m_intLeftX + 175, p_intPosY + 22);

                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont,
                                            Brushes.Black, m_intLeftX + 52, m_intPosY);
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont,
                                            Brushes.Black, m_intLeftX + 104, m_intPosY);
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont,
                                            Brushes.Black, m_intLeftX + 155, m_intPosY);
                    m_blnHaveMoreLine = false;

                }
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }


            public override Object m_ObjPrintLineInfo
            {
                get { return m_objPrintLineInfo; }
                set
                {
                    if (value != null)
                        m_objDataArr = (Object[])value;
                }
            }
        }

        private class clsPrintLine122 : clsPrintLineBase
        {
            Object[] m_objDataArr;
            Font m_fotPrintFont = new Font("SimSun", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);


            public clsPrintLine122()
            {

            }
            /// <summary>
            /// Same scheme at +24. Overflow starts at p_intPosY 249, and one value is drawn at X+41
            /// over an underline from X+40 to X+74 at +28.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (p_intPosY + 24 >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                else
                {
                    if (m_intPages > 2)
                    {
                        m_intPosY = p_intPosY + 6 * m_intIndex;
                        m_intIndex++; ;
                    }
                    else
                        m_intPosY = p_intPosY + 24;


                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("(8)临床诊断项目费：           ",
                                m_fotPrintFont, Brushes.Black, m_intLeftX + 2, m_intPosY);
                    }
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 40, p_intPosY + 28, m_intLeftX + 74, p_intPosY + 28);

                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont,
                                Brushes.Black, m_intLeftX + 41, m_intPosY);

                    m_blnHaveMoreLine = false;

                }
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }


            public override Object m_ObjPrintLineInfo
            {
                get { return m_objPrintLineInfo; }
                set
                {
                    if (value != null)
                        m_objDataArr = (Object[])value;
                }
            }
        }

        //非手术治疗项目费
        private class clsPrintLine123 : clsPrintLineBase
        {
            Object[] m_objDataArr;
            Font m_fotPrintFont = new Font("SimSun", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);


            public clsPrintLine123()
            {

            }
            /// <summary>
            /// Prints the non-surgical treatment cost and the clinical physical therapy cost at
            /// +31. It then moves the caller's position down 37, so whatever prints next starts
            /// below this row; 200 becomes 237.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Overflow starts at p_intPosY 242, since 242 + 31 reaches 273.
                if (p_intPosY + 31 >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                else
                {
                    if (m_intPages > 2)
                    {
                        m_intPosY = p_intPosY + 6 * m_intIndex;
                        m_intIndex++;
                    }
                    else
                        m_intPosY = p_intPosY + 31;

                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("3.治疗类：（9）非手术治疗项目费：                 （临床物理治疗费：      ）",
                                m_fotPrintFont, Brushes.Black, m_intLeftX, m_intPosY);
                    }

                    // One underline from X+62 to X+141 at +35 runs under both values, item 0 at
                    // X+64 and item 1 at X+133.
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 62, p_intPosY + 35, m_intLeftX + 141, p_intPosY + 35);
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont,
                                Brushes.Black, m_intLeftX + 64, m_intPosY);
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont,
                                            Brushes.Black, m_intLeftX + 133, m_intPosY);
                    // The advance happens on both page branches. On an overflow call it is
                    // skipped, because the position has already been set to 1000.
                    p_intPosY += 37;

                    m_blnHaveMoreLine = false;

                }
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }


            public override Object m_ObjPrintLineInfo
            {
                get { return m_objPrintLineInfo; }
                set
                {
                    if (value != null)
                        m_objDataArr = (Object[])value;
                }
            }
        }

        private partial class clsPrintLine125 : clsPrintLineBase
        {
            Object[] m_objDataArr;
            Font m_fotPrintFont = new Font("SimSun", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine125()
            {
            }

        }

    }
}
