/*
 * Prints a run of fixed rows on a paper inpatient first-page record. Each nested row class draws
 * one row onto a Graphics in millimetres at the vertical position the caller passes by reference.
 * The m_ObjPrintLineInfo setter stores the row's values as an object array and ignores null.
 * m_mthPrintNextLine then draws the label template only when s_blnPrintTitle is set, draws the
 * values at fixed x positions, advances p_intPosY, clears m_blnHaveMoreLine and restores the
 * caller's page unit. Values must be assigned before printing, because many elements are read
 * without a null check, and m_mthReset re-arms a row for another pass.
 */
using System;
using jalmeDor.Base.Control;
using System.Drawing.Printing;
using jalmeDor.Emr.Base.Gui;
using System.Drawing;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_lormedex : infPrintRecord
    {
        /// <summary>
        /// 入院途径
        /// </summary>
        private partial class clsPrintLine133 : clsPrintLineBase
        {
            /// <summary>
            /// Draws the combined admission-route and treatment-category row, with a 3x3 box at
            /// x=32 and a 5x3 box at x=129. Unlike the date rows, the values are drawn only inside
            /// the title branch, so nothing but the 6 mm advance happens when s_blnPrintTitle is
            /// false.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // The caller's unit is saved here and put back at the end, so switching to
                // millimetres does not leak into rows that print in other units.
                GraphicsUnit unit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                // Smaller font kept for the three-character sub-codes, which would overflow the 5
                // mm box in the normal row font.
                System.Drawing.Font objFont = new Font("SimSun", 8f);

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("入院途径   1.急诊 2.门诊 3.其他医疗机构转入 9.其他 治疗类别     1.1中医1.2民族医2.中西医3.西医",
                    m_fotPrintFont, System.Drawing.Brushes.Black, 15, p_intPosY);

                    // The two boxes sit under the spaces left in the template string, and the
                    // values below are drawn at the same x so they land inside them.
                    p_objGrp.DrawRectangle(m_pen, 32, p_intPosY, 3, 3);

                    p_objGrp.DrawRectangle(m_pen, 129, p_intPosY, 5, 3);

                    // Element 0 is not null-checked, so it must be set whenever the title is
                    // printed, or ToString throws.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 32, p_intPosY);

                    // A value of "-1" is treated like null: the category box is left empty.
                    if (m_objDataArr[1] != null && m_objDataArr[1].ToString() != "-1")
                    {
                        string strText = m_objDataArr[1].ToString();

                        // For example, "1.1" is drawn in 8 pt at x=129, while "2" is drawn in the
                        // row font at x=129.5. The half-millimetre shift centres a single
                        // character in the box.
                        if (strText == "1.1" || strText == "1.2")
                        {
                            p_objGrp.DrawString(strText, objFont, System.Drawing.Brushes.Black, 129, p_intPosY);
                        }
                        else
                        {
                            p_objGrp.DrawString(strText, m_fotPrintFont, System.Drawing.Brushes.Black, 129.5f, p_intPosY);

                        }
                    }
                }

                // Clearing the flag tells the caller this row is finished after one call;
                // m_mthReset sets it back to true.
                m_blnHaveMoreLine = false;
                // Every single-height row in this file takes 6 mm, so the next row starts 6 mm
                // lower.
                p_intPosY += 6;//bq
                p_objGrp.PageUnit = unit;
            }

            /// <summary>
            /// Prepares the row for a new print pass by re-arming m_blnHaveMoreLine and restarting
            /// the rich-text context.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }

            /// <summary>
            /// The getter returns m_objPrintLineInfo rather than the array stored by the setter. A
            /// non-null value that is not an object[] throws InvalidCastException in the cast, and
            /// null keeps the previous array.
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

        /// <summary>
        /// 治疗类别
        /// </summary>
        private class clsPrintLine6B : clsPrintLineBase
        {
            /// <summary>
            /// Rich-text context that is created in the constructor and restarted by m_mthReset.
            /// </summary>
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Font m_fotPrintFont2 = new Font("SimSun", 14);
            private Font m_fotPrintFontBold = new Font("SimSun", 9.5f, System.Drawing.FontStyle.Bold);
            private Font m_fotPrintFontBold2 = new Font("SimSun", 8f);
            /// <summary>
            /// Pen 0.3 wide in page units, so the category box is drawn heavier than the 0.1 lines
            /// on the other rows.
            /// </summary>
            private Pen m_GridPen = new Pen(System.Drawing.Color.Black, 0.3f);


            public clsPrintLine6B()
            {
                m_objText1 = new clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("SimSun", 11));
            }
            /// <summary>
            /// Draws the treatment-category row: the label text, a 4x3 box at x=33 and, inside it,
            /// the category code in an 8 pt regular font. All drawing is inside the title branch.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit unit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("治疗类别     1.中医（1.1中医 1.2民族医）2.中西医 3.西医",
                   m_fotPrintFont, System.Drawing.Brushes.Black, 15, p_intPosY);

                    p_objGrp.DrawRectangle(m_GridPen, 33, p_intPosY, 4, 3);

                    // Only null is skipped here; unlike the combined row, a "-1" value is drawn as
                    // text.
                    if (m_objDataArr[0] != null)
                    {
                        string strText = m_objDataArr[0].ToString();
                        // Three-character codes such as "1.2" start at 32.5, and one-character
                        // codes start at 33.5, so both stay inside the box that spans 33 to 37.
                        if (strText == "1.1" || strText == "1.2")
                        {
                            p_objGrp.DrawString(strText, m_fotPrintFontBold2, System.Drawing.Brushes.Black, 32.5f, p_intPosY);
                        }
                        else
                        {
                            p_objGrp.DrawString(strText, m_fotPrintFontBold2, System.Drawing.Brushes.Black, 33.5f, p_intPosY);
                        }
                    }
                }

                m_blnHaveMoreLine = false;
                p_intPosY += 6;//bq
                p_objGrp.PageUnit = unit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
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
        /// 入院日期
        /// </summary>
        private class clsPrintLine6 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;
            private System.Drawing.Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private System.Drawing.Pen m_pen = new Pen(System.Drawing.Brushes.Black, 0.1f);

            public clsPrintLine6()
            {
                m_objText1 = new clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("SimSun", 11));
            }
            /// <summary>
            /// Draws the admission date, department and ward row. The template puts 0.1 underlines
            /// 4 mm below the text top: year at 31-41, month 45-52, day 57-63, hour 68-75,
            /// department 97-124 and ward 133-146.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit unit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                // Working font that starts at the row size and is swapped for 8 pt when a value is
                // too long for its blank.
                System.Drawing.Font objFont = m_fotPrintFont;

                // The template is drawn only with the title flag; the values are drawn either way.
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("入院日期      年    月    日    时 入院科别                病房         ",
                    m_fotPrintFont, System.Drawing.Brushes.Black, 15, p_intPosY);

                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 41, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 45, p_intPosY + 4, 52, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 57, p_intPosY + 4, 63, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 68, p_intPosY + 4, 75, p_intPosY + 4);

                    p_objGrp.DrawLine(m_pen, 97, p_intPosY + 4, 124, p_intPosY + 4);

                    p_objGrp.DrawLine(m_pen, 133, p_intPosY + 4, 146, p_intPosY + 4);
                }

                    // Element 0 is drawn as one string from x=33 across all four date blanks, so
                    // its own spacing decides where each part falls. It has no null check and must
                    // be set.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 33, p_intPosY);
                    if (m_objDataArr[1] != null)
                    {
                        // A department name longer than 6 characters, for example 7, is drawn in 8
                        // pt so it fits the 27 mm blank. Newlines are stripped so the name stays
                        // on one line.
                        if (m_objDataArr[1].ToString().Length > 6)
                        {
                            objFont = new Font("SimSun", 8f);
                        }
                        p_objGrp.DrawString(m_objDataArr[1].ToString().Replace("\n", ""), objFont, System.Drawing.Brushes.Black, 98, p_intPosY);
                    }

                    // Resetting to the row font keeps the department's size choice from carrying
                    // over to the ward.
                    objFont = m_fotPrintFont;
                    if (m_objDataArr[2] != null)
                    {
                        // The ward switches to 8 pt at 5 or more characters, while the discharge
                        // row switches at 7.
                        if (m_objDataArr[2].ToString().Length >= 5)
                        {
                            objFont = new Font("SimSun", 8f);
                        }

                        p_objGrp.DrawString(m_objDataArr[2].ToString(), objFont, System.Drawing.Brushes.Black, 135, p_intPosY);
                    }

                m_blnHaveMoreLine = false;
                p_intPosY += 6;//bq
                p_objGrp.PageUnit = unit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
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
        /// 转科区域
        /// </summary>
        private class clsPrintLine6a : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;
            private System.Drawing.Font m_fotPrintFont = new Font("宋体", 10.5f);
            private System.Drawing.Pen m_pen = new Pen(System.Drawing.Brushes.Black, 0.1f);

            public clsPrintLine6a()
            {
                m_objText1 = new clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("宋体", 11));
            }
            /// <summary>
            /// Draws the transfer row, which holds up to three transfers, each with a date, an hour
            /// and a target department. All of them come from one comma-separated string in element
            /// 0, and both the template and the values use a 9 pt font.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit unit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                System.Drawing.Font objFont = new Font("宋体", 9f);

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("转科1.____年__月__日__时转______________2.____年__月__日__时转______________3.____年__月__日__时转______________ ",
                    objFont, System.Drawing.Brushes.Black, 15, p_intPosY);
                }

                if (m_objDataArr[0] != null)
                {
                    // Substring from 0 over the full trimmed length returns the whole trimmed
                    // string, so this step amounts to a Trim.
                    String strText = m_objDataArr[0].ToString().Trim().Substring(0, m_objDataArr[0].ToString().Trim().Length);
                    String[] strArray = strText.Split(',');
                    // Entry n is drawn only when the split yields more than n pieces, so every
                    // entry needs a comma after it. "X," splits into two pieces and prints one
                    // transfer, while a single entry with no comma prints nothing.
                    if (strArray.Length > 1)
                    {
                        // Each entry is parsed from its end: the last 13 characters are one
                        // separator, four year digits, two month, two day, one separator, two hour
                        // digits and one final character, and everything before them is the
                        // department. For a 20-character entry, the department is characters 0-6,
                        // the year 8-11, the month 12-13, the day 14-15 and the hour 17-18. An
                        // entry shorter than 13 characters throws ArgumentOutOfRangeException.
                        p_objGrp.DrawString(strArray[0].Substring(0, strArray[0].Length - 13).Replace("\n", ""), objFont, System.Drawing.Brushes.Black, 58, p_intPosY);
                        // The year, month, day and hour go into the first group's blanks at x=26,
                        // 36, 42 and 48, and the department goes after "转" at x=58.
                        p_objGrp.DrawString(strArray[0].Substring(strArray[0].Length - 12, 4).Replace("\n", ""), objFont, System.Drawing.Brushes.Black, 26, p_intPosY);
                        p_objGrp.DrawString(strArray[0].Substring(strArray[0].Length - 8, 2).Replace("\n", ""), objFont, System.Drawing.Brushes.Black, 36, p_intPosY);
                        p_objGrp.DrawString(strArray[0].Substring(strArray[0].Length - 6, 2).Replace("\n", ""), objFont, System.Drawing.Brushes.Black, 42, p_intPosY);
                        p_objGrp.DrawString(strArray[0].Substring(strArray[0].Length - 3, 2).Replace("\n", ""), objFont, System.Drawing.Brushes.Black, 48, p_intPosY);

                    }

                    if (strArray.Length > 2)
                    {
                        // The second transfer uses the middle group of blanks: the department at
                        // 116, the year at 82, the month at 93, the day at 99 and the hour at 105.
                        p_objGrp.DrawString(strArray[1].Substring(0, strArray[1].Length - 13).Replace("\n", ""), objFont, System.Drawing.Brushes.Black, 116, p_intPosY);
                        p_objGrp.DrawString(strArray[1].Substring(strArray[1].Length - 12, 4).Replace("\n", ""), objFont, System.Drawing.Brushes.Black, 82, p_intPosY);
                        p_objGrp.DrawString(strArray[1].Substring(strArray[1].Length - 8, 2).Replace("\n", ""), objFont, System.Drawing.Brushes.Black, 93, p_intPosY);
                        p_objGrp.DrawString(strArray[1].Substring(strArray[1].Length - 6, 2).Replace("\n", ""), objFont, System.Drawing.Brushes.Black, 99, p_intPosY);
                        p_objGrp.DrawString(strArray[1].Substring(strArray[1].Length - 3, 2).Replace("\n", ""), objFont, System.Drawing.Brushes.Black, 105, p_intPosY);
                    }


                    if (strArray.Length > 3)
                    {
                        // The third transfer uses the last group: the department at 172 and the
                        // date parts at 140, 150, 157 and 162. A fourth piece or any later piece
                        // is not drawn.
                        p_objGrp.DrawString(strArray[2].Substring(0, strArray[2].Length - 13).Replace("\n", ""), objFont, System.Drawing.Brushes.Black, 172, p_intPosY);
                        p_objGrp.DrawString(strArray[2].Substring(strArray[2].Length - 12, 4).Replace("\n", ""), objFont, System.Drawing.Brushes.Black, 140, p_intPosY);
                        p_objGrp.DrawString(strArray[2].Substring(strArray[2].Length - 8, 2).Replace("\n", ""), objFont, System.Drawing.Brushes.Black, 150, p_intPosY);
                        p_objGrp.DrawString(strArray[2].Substring(strArray[2].Length - 6, 2).Replace("\n", ""), objFont, System.Drawing.Brushes.Black, 157, p_intPosY);
                        p_objGrp.DrawString(strArray[2].Substring(strArray[2].Length - 3, 2).Replace("\n", ""), objFont, System.Drawing.Brushes.Black, 162, p_intPosY);
                    }
                }
                m_blnHaveMoreLine = false;
                p_intPosY += 6;//bq
                p_objGrp.PageUnit = unit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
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
        /// 出院日期
        /// </summary>
        private class clsPrintLine7 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private System.Drawing.Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private System.Drawing.Pen m_pen = new Pen(System.Drawing.Brushes.Black, 0.1f);

            public clsPrintLine7()
            {
            }
            /// <summary>
            /// Draws the discharge date, department, ward and actual-stay-days row. It has the same
            /// blanks as the admission row, plus a days underline at 163-172.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit unit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("出院日期      年    月    日    时 出院科别                病房        实际住院      天",
                    m_fotPrintFont, System.Drawing.Brushes.Black, 15, p_intPosY);

                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 41, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 45, p_intPosY + 4, 52, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 57, p_intPosY + 4, 63, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 68, p_intPosY + 4, 75, p_intPosY + 4);

                    p_objGrp.DrawLine(m_pen, 97, p_intPosY + 4, 124, p_intPosY + 4);

                    p_objGrp.DrawLine(m_pen, 133, p_intPosY + 4, 146, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 163, p_intPosY + 4, 172, p_intPosY + 4);
                }

                // As on the admission line, the discharge values are drawn even when the template
                // is not. Elements 0 and 3 have no null check and must be set.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 33, p_intPosY);
                Font objFont = m_fotPrintFont;
                if (m_objDataArr[1] != null)
                {
                    if (m_objDataArr[1].ToString().Length > 6)
                    {
                        objFont = new Font("SimSun", 8f);
                    }
                    p_objGrp.DrawString(m_objDataArr[1].ToString().Replace("\n", ""), objFont, System.Drawing.Brushes.Black, 98, p_intPosY);
                }

                // Resetting to the row font keeps the department's size choice from carrying over
                // to the ward.
                objFont = m_fotPrintFont;
                if (m_objDataArr[2] != null)
                {
                    // The ward changes to 8 pt only at 7 or more characters, two more than the
                    // admission row allows.
                    if (m_objDataArr[2].ToString().Length >= 7)
                    {
                        objFont = new Font("SimSun", 8f);
                    }

                    p_objGrp.DrawString(m_objDataArr[2].ToString(), objFont, System.Drawing.Brushes.Black, 135, p_intPosY);
                }

                // The day count in element 3 is drawn in the row font at x=165, over the days
                // underline, with newlines stripped.
                p_objGrp.DrawString(m_objDataArr[3].ToString().Replace("\n", ""), m_fotPrintFont, System.Drawing.Brushes.Black, 165, p_intPosY);

                p_intPosY += 6;//bq
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = unit;
            }

            /// <summary>
            /// This row has no rich-text context, so a reset only re-arms the flag.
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
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }

        /// <summary>
        /// 门(急)诊医生
        /// </summary>
        private class clsPrintLine8 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;
            private System.Drawing.Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private System.Drawing.Pen m_pen = new Pen(System.Drawing.Brushes.Black, 0.1f);

            public clsPrintLine8()
            {
                m_objText1 = new clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("SimSun", 10.5f));
            }
            /// <summary>
            /// Draws two sub-rows 7 mm apart. The upper one holds the first outpatient diagnosis
            /// from element 0 with its code from element 1. The lower one holds the second
            /// diagnosis from element 2, its code from element 3 and the doctor from element 4.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit unit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    // The second label line is drawn 7 mm below the first. Its underlines sit at
                    // y+11, and the first line's underlines sit at y+4.
                    p_objGrp.DrawString("门(急)诊中医诊断                                     疾病编码",
                    m_fotPrintFont, System.Drawing.Brushes.Black, 15, p_intPosY);

                    p_objGrp.DrawString("门(急)诊西医诊断                                     疾病编码          门(急)诊医生",
                    m_fotPrintFont, System.Drawing.Brushes.Black, 15, p_intPosY + 7);

                    p_objGrp.DrawLine(m_pen, 45, p_intPosY + 4, 114, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 130, p_intPosY + 4, 145, p_intPosY + 4);

                    p_objGrp.DrawLine(m_pen, 45, p_intPosY + 11, 114, p_intPosY + 11);
                    p_objGrp.DrawLine(m_pen, 130, p_intPosY + 11, 145, p_intPosY + 11);

                    p_objGrp.DrawLine(m_pen, 170, p_intPosY + 11, 193, p_intPosY + 11);

                    // The codes and the doctor name are drawn only in title mode. Each is skipped
                    // when null.
                    if (m_objDataArr[1] != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont,
                            System.Drawing.Brushes.Black, 131, p_intPosY);
                    }

                    if (m_objDataArr[3] != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont,
                        System.Drawing.Brushes.Black, 131, p_intPosY + 7);
                    }

                    if (m_objDataArr[4] != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotPrintFont,
                        System.Drawing.Brushes.Black, 171, p_intPosY + 7);
                    }
                }

                // Each diagnosis gets a 75x35 mm layout rectangle at x=45, so long text wraps onto
                // more lines instead of running past the code column.
                Font objFont = m_fotPrintFont;
                RectangleF objRect = new RectangleF(45, p_intPosY, 75, 35);
                StringFormat objFormat = new StringFormat();
                RectangleF objRect2 = new RectangleF(45, p_intPosY + 7, 75, 35);
                StringFormat objFormat2 = new StringFormat();

                // Over 18 characters the font drops to 8.5 pt and FitBlackBox is set. Over 23
                // characters the rectangle also moves up 2 mm, so the wrapped lines sit around the
                // underline.
                if (m_objDataArr[0].ToString().Length > 18)
                {
                    objFont = new Font("SimSun", 8.5f);
                    objRect = new RectangleF(45, p_intPosY, 75, 35);

                    if (m_objDataArr[0].ToString().Length > 23)
                    {
                        objRect = new RectangleF(45, p_intPosY - 2, 75, 35);
                    }

                    objFormat.FormatFlags = StringFormatFlags.FitBlackBox;
                }

                // objFont is shared by both diagnoses, so if either one passes 18 characters, both
                // are drawn in 8.5 pt. With 10 and 20 characters, for example, both use the
                // smaller font.
                if (m_objDataArr[2].ToString().Length > 18)
                {
                    objFont = new Font("SimSun", 8.5f);
                    objRect2 = new RectangleF(45, p_intPosY + 7, 75, 35);

                    if (m_objDataArr[2].ToString().Length > 23)
                    {
                        objRect2 = new RectangleF(45, p_intPosY - 2 + 7, 75, 35);
                    }

                    objFormat2.FormatFlags = StringFormatFlags.FitBlackBox;
                }

                // Both diagnoses are drawn whatever the title flag is, and elements 0 and 2 have
                // no null check, so both must be set.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), objFont, System.Drawing.Brushes.Black, objRect, objFormat);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), objFont, System.Drawing.Brushes.Black, objRect2, objFormat2);
                // The row advances 7 mm for the second sub-row plus the usual 6 mm, so p_intPosY
                // ends 13 mm lower.
                p_intPosY = p_intPosY + 7;
                m_blnHaveMoreLine = false;
                p_intPosY += 6;//bq
                p_objGrp.PageUnit = unit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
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
        /// 临床路径
        /// </summary>
        private class clsPrintLine8a : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;
            private System.Drawing.Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private System.Drawing.Font m_fotPrintFontBold = new Font("SimSun", 9.5f);
            private System.Drawing.Pen m_pen = new Pen(System.Drawing.Brushes.Black, 0.1f);

            public clsPrintLine8a()
            {
                m_objText1 = new clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("SimSun", 10.5f));
            }
            /// <summary>
            /// Draws the clinical-pathway row with two answer boxes. Element 0 goes into the first
            /// box at x=42 and element 1 into the second at x=139, in a 9.5 pt regular font.
            /// Everything is drawn only in title mode.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit unit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("实施临床路径：□ 1. 中医  2. 西医  3 否     使用医疗机构中药制剂：□ 1.是  2. 否",
                    m_fotPrintFont, System.Drawing.Brushes.Black, 15, p_intPosY);

                    // A null value or a "-1" value leaves the box empty.
                    if (m_objDataArr[0] != null && m_objDataArr[0].ToString() != "-1")
                    {
                        String strClinicalRoute = m_objDataArr[0].ToString();

                        p_objGrp.DrawString(strClinicalRoute, m_fotPrintFontBold,
                        System.Drawing.Brushes.Black, 42, p_intPosY);
                    }

                    if (m_objDataArr[1] != null && m_objDataArr[1].ToString() != "-1")
                    {
                        p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFontBold,
                        System.Drawing.Brushes.Black, 139, p_intPosY);
                    }
                }

                m_blnHaveMoreLine = false;
                p_intPosY += 6;//bq
                p_objGrp.PageUnit = unit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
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
        /// 诊疗设备、诊断技术、护理辨证
        /// </summary>
        private class clsPrintLine8b : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;
            private object[] m_objSubDataArr;
            private System.Drawing.Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private System.Drawing.Font m_fotPrintFontBold = new Font("SimSun", 9.5f);


            public clsPrintLine8b()
            {
                m_objText1 = new clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("SimSun", 10.5f));
            }
            /// <summary>
            /// Draws three yes/no answers, at x=49, 117 and 169, for the equipment, technique and
            /// nursing questions. The answers are drawn even when the template is not.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit unit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("使用中医诊疗设备：□  1.是 2. 否    使用中医诊疗技术：□ 1. 是  2. 否   辨证施护：□ 1.是  2. 否",
                    m_fotPrintFont, System.Drawing.Brushes.Black, 15, p_intPosY);
                }

                // With no data the row still advances 6 mm and restores the page unit, so the
                // layout below is unchanged. A non-empty array needs at least three elements,
                // because indexes 0 to 2 are read.
                if (m_objDataArr == null || m_objDataArr.Length <= 0)
                {
                    m_blnHaveMoreLine = false;
                    p_intPosY += 6;//bq
                    p_objGrp.PageUnit = unit;
                    return;
                }

                // Each answer is skipped when null or "-1", which leaves its box blank.
                if (m_objDataArr[0] != null && m_objDataArr[0].ToString() != "-1")
                {
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFontBold,
                    System.Drawing.Brushes.Black, 49, p_intPosY);
                }

                if (m_objDataArr[1] != null && m_objDataArr[1].ToString() != "-1")
                {
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFontBold,
                    System.Drawing.Brushes.Black, 117, p_intPosY);
                }

                if (m_objDataArr[2] != null && m_objDataArr[2].ToString() != "-1")
                {
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFontBold,
                    System.Drawing.Brushes.Black, 169, p_intPosY);
                }

                m_blnHaveMoreLine = false;
                p_intPosY += 6;//bq
                p_objGrp.PageUnit = unit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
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
        /// 打印空区域
        /// </summary>
        private class clsPrintLine10 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private System.Drawing.Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private System.Drawing.Font m_fotPrintFont2 = new Font("SimSun", 9f);
            private System.Drawing.Font m_fotPrintFontBold = new Font("SimSun", 9.5f,System.Drawing.FontStyle.Bold);

            private System.Drawing.Pen m_pen = new Pen(System.Drawing.Brushes.Black, 0.1f);

            public clsPrintLine10()
            {
            }
            /// <summary>
            /// Draws the heading and ruled grid of the discharge-diagnosis table, which has a
            /// traditional-medicine half on the left and a Western half on the right. Each half has
            /// code and admission-condition columns, at 89 and 99 on the left and 178 and 189 on
            /// the right.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit unit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                // The table starts 2 mm above the given position, and that adjusted start is also
                // kept in m_intPosY.
                p_intPosY = p_intPosY - 2;
                m_intPosY = p_intPosY;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawLine(m_pen, 13, p_intPosY, 197, p_intPosY);
                    p_objGrp.DrawString("出院中医诊断",
                    m_fotPrintFont, System.Drawing.Brushes.Black, 38, p_intPosY + 3);
                    p_objGrp.DrawString("疾病",
                    m_fotPrintFont, System.Drawing.Brushes.Black, 89, p_intPosY+1);
                    p_objGrp.DrawString("疾病",
                    m_fotPrintFont, System.Drawing.Brushes.Black, 178, p_intPosY+1);

                    p_objGrp.DrawString("入院",
                    m_fotPrintFont, System.Drawing.Brushes.Black, 99, p_intPosY + 1);
                    p_objGrp.DrawString("入院",
                    m_fotPrintFont, System.Drawing.Brushes.Black, 189, p_intPosY + 1);

                    p_objGrp.DrawString("出院西医诊断",
                    m_fotPrintFont, System.Drawing.Brushes.Black, 122, p_intPosY + 3);
                    p_objGrp.DrawString("病情",
                    m_fotPrintFont, System.Drawing.Brushes.Black, 99, p_intPosY + 6);
                    p_objGrp.DrawString("病情",
                    m_fotPrintFont, System.Drawing.Brushes.Black, 189, p_intPosY + 6);
                    p_objGrp.DrawString("编码",
                    m_fotPrintFont, System.Drawing.Brushes.Black, 89, p_intPosY + 6);
                    p_objGrp.DrawString("编码",
                    m_fotPrintFont, System.Drawing.Brushes.Black, 178, p_intPosY + 6);

                    p_objGrp.DrawString("主病",
                    m_fotPrintFont, System.Drawing.Brushes.Black, 14, p_intPosY + 12);
                    p_objGrp.DrawString("主要诊断",
                    m_fotPrintFont, System.Drawing.Brushes.Black, 108, p_intPosY + 12);

                    // The loop draws 16 rules 6 mm apart, from 10 to 100 mm below the adjusted
                    // start. It leaves p_intPosY 106 mm below that start, and the 94 mm step back
                    // brings it to 12 mm below it, inside the grid. That is 10 mm below the
                    // position passed in.
                    p_intPosY = p_intPosY + 10;

                    for (int i = 1; i <= 16; i++)
                    {
                        p_objGrp.DrawLine(m_pen, 13, p_intPosY, 197, p_intPosY);
                        p_intPosY = p_intPosY + 6;
                    }
                    p_intPosY = p_intPosY - 94; 
                }
                else
                {
                    // Without the title, the position moves to 15 mm below the value passed in,
                    // which is 5 mm further than in the title branch. This row has no separate 6
                    // mm advance.
                    p_intPosY = p_intPosY + 17;
                }

                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = unit;
            }

            /// <summary>
            /// Re-arms the row for another print pass by setting m_blnHaveMoreLine back to true.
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
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }

        private partial class clsPrintLine1111 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new Font("SimSun", 9.5f,System.Drawing.FontStyle.Bold);
            /// <summary>
            /// Gray pen, unlike the black pens used on the other rows.
            /// </summary>
            private Pen m_pen = new Pen(System.Drawing.Brushes.Gray, 0.1f);
            bool m_blnFirstPrint = true;
            string strMainDiagnose = "";


            /// <summary>
            /// Creates the rich-text context with a 10.5 pt font, the same size as the row font.
            /// </summary>
            public clsPrintLine1111()
            {
                m_objText1 = new clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("SimSun", 10.5f));
            }
        }
    }
}
