/*
 * Draws the lower rows of a medical record form page with System.Drawing, one nested class per
 * row. Each row switches the Graphics to millimetres and draws the printed labels only when
 * s_blnPrintTitle is set. It then draws the values from the object[] handed in through
 * m_ObjPrintLineInfo at fixed x positions and rules the row off. The caller passes a running Y by
 * ref, and each row moves it down by 6 or 7 mm. Rows that check the 270 mm limit close the page
 * frame, move Y to 1000 and raise the page counter m_intPages, which other rows read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Emr.Base.Gui;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_talvibex : infPrintRecord
    {
        // 打印病理号等行
        private partial class clsPrintLine14 : clsPrintLineBase
        {
            /// <summary>
            /// Draws two form lines in one call. Elements 0 to 2 of the data array fill the first
            /// line and elements 3 to 5 fill the second. Elements 1 and 4 are never read. Every
            /// element read is converted with ToString, so a null in those slots throws. Y grows by
            /// 14 mm in total.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // The caller's unit is saved here and restored at the end. Every coordinate in
                // between, p_intPosY included, is read as millimetres, and the caller gets its own
                // unit back.
                GraphicsUnit objGraphUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                // With the flag off, only values and rules are drawn, and no label text.
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("病理诊断：1.做 2.未做 冰冻检查□_______________________________病理号__________疾病编码_________", m_fotPrintFont, Brushes.Black, 16f, p_intPosY);
                    // The second label line sits 7 mm lower, matching the advance of Y further
                    // down.
                    p_objGrp.DrawString("石蜡检查□_____________________________________________________病理号__________疾病编码_________", m_fotPrintFont, Brushes.Black, 16f, p_intPosY + 7);
                }

                // An empty element 0 marks the option slot at 74 mm with "2". Any text marks it
                // "1" and is printed to its right.
                if (string.IsNullOrEmpty(m_objDataArr[0].ToString()))
                {
                    p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 74f, p_intPosY);
                }
                else
                {
                    // Only 15 characters fit the blank. A 20-character entry prints characters 0
                    // to 14 and drops the other five.
                    if (m_objDataArr[0].ToString().Length > 15)
                    {
                        p_objGrp.DrawString(m_objDataArr[0].ToString().Substring(0, 15), m_fotPrintFont, Brushes.Black, 78f, p_intPosY);
                    }
                    else
                    {
                        p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 78f, p_intPosY);
                    }
                    p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 74f, p_intPosY);
                    // Element 2 goes into the code blank at 147 mm, and only when element 0 has
                    // text.
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 147f, p_intPosY);
                }

                p_intPosY += 7;
                // The second line repeats the first line's pattern with elements 3 to 5. The
                // option slot is at 33 mm, the text starts at 36 mm and the cut is at 24
                // characters.
                if (string.IsNullOrEmpty(m_objDataArr[3].ToString()))
                {
                    p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 33f, p_intPosY);
                }
                else
                {
                    if (m_objDataArr[3].ToString().Length > 24)
                    {
                        p_objGrp.DrawString(m_objDataArr[3].ToString().Substring(0, 24), m_fotPrintFont, Brushes.Black, 36f, p_intPosY);
                    }
                    else
                    {
                        p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 36f, p_intPosY);
                    }
                    p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 33f, p_intPosY);
                    p_objGrp.DrawString(m_objDataArr[5].ToString(), m_fotPrintFont, Brushes.Black, 147f, p_intPosY);
                }

                // The row is finished in this one call, so it reports no further lines until
                // m_mthReset re-arms it.
                m_blnHaveMoreLine = false;

                p_intPosY += 7;
                // The rule is drawn 2 mm above the new Y, which is 5 mm below the top of the text
                // just printed.
                p_objGrp.DrawLine(m_pen, 13, p_intPosY - 2, 197, p_intPosY - 2);
                // Page limit check. Entering at Y = 256 gives 263 after the first line and 270
                // after the second, so this branch runs. It draws the side borders from 39 mm down
                // to the last rule and closes the page.
                if (p_intPosY >= 270)
                {
                    p_objGrp.DrawLine(m_pen, 13, 39, 13, p_intPosY - 2);
                    p_objGrp.DrawLine(m_pen, 197, 39, 197, p_intPosY - 2);
                    p_objGrp.DrawLine(m_pen, 13, p_intPosY - 2, 197, p_intPosY - 2);
                    // Y is moved to 1000, far past the 270 limit, and the page counter goes up by
                    // one.
                    p_intPosY = 1000;
                    m_intPages++;
                }

                // Restores the unit saved on entry, after all drawing in millimetres is done.
                p_objGrp.PageUnit = objGraphUnit;
            }

            /// <summary>
            /// Sets the line flag back to true so the row prints again on the next pass. It also
            /// restarts the rich-text context.
            /// </summary>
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
                    // A null assignment is ignored and the earlier array is kept. Any other value
                    // must be an object[], or the cast throws InvalidCastException.
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }

        // 打印损伤、中毒行
        private class clsPrintLine15 : clsPrintLineBase
        {
            // 事故时间
            private clsPrintRichTextContext m_objText1 = null;

            /// <summary>
            /// Element 0 prints after the label at 56 mm and element 1 in the code blank at 176 mm.
            /// </summary>
            object[] m_objDataArr;

            /// <summary>
            /// Text is 10.5 points. The 0.1 pen width becomes 0.1 mm once PageUnit is switched to
            /// millimetres.
            /// </summary>
            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);


            /// <summary>
            /// The text context created here is used only by m_mthReset in this class.
            /// </summary>
            public clsPrintLine15()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f));
            }

            /// <summary>
            /// Prints a single 7 mm line. There is no page-limit check, so this row never closes a
            /// page by itself.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {

                GraphicsUnit objGraphUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("损伤、中毒的外部原因:_________________________________________________      疾病编码__________", m_fotPrintFont, Brushes.Black, 15f, p_intPosY);
                }

                // Both values are drawn as they are, with no length cut, so long text can run past
                // its blank.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 56f, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 176f, p_intPosY);
                m_blnHaveMoreLine = false;

                p_intPosY += 7;
                p_objGrp.DrawLine(m_pen, 13, p_intPosY - 2, 197, p_intPosY - 2);
                p_objGrp.PageUnit = objGraphUnit;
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
                        // A null assignment keeps the earlier array. Other values must be an
                        // object[].
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }

        // 打印过敏药物、死亡患者行
        private class clsPrintLine16: clsPrintLineBase
        {
            // 医师签名
            private clsPrintRichTextContext m_objText1 = null;

            object[] m_objDataArr;

            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine16()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f));
            }

            /// <summary>
            /// Prints one line from two elements: the allergy text and the autopsy answer.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit objGraphUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {

                    p_objGrp.DrawString("药物过敏   1.无 2.有，过敏药物：                                     死亡患者尸检   1.是  2.否", m_fotPrintFont, Brushes.Black, 15f, p_intPosY);

                    // The underline for the drug names runs from 73 to 142 mm, 4 mm below the top
                    // of the line. The two 3 mm squares at 32 and 167 mm are the answer boxes.
                    p_objGrp.DrawLine(m_pen, 73, p_intPosY + 4, 142, p_intPosY + 4);
                    p_objGrp.DrawRectangle(m_pen, 32, p_intPosY, 3, 3);                 
                    p_objGrp.DrawRectangle(m_pen, 167, p_intPosY, 3, 3);               
                }

                // An empty value or "无" puts "1" in the first box, and anything else puts "2".
                // Element 0 is still drawn at 75 mm in both cases, so "无" also appears on the
                // underline.
                if (string.IsNullOrEmpty(m_objDataArr[0].ToString())||m_objDataArr[0].ToString()=="无")
                {
                    p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 32f, p_intPosY);
                }
                else
                {
                    p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 32f, p_intPosY);
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 75f, p_intPosY);

                // "-1" in element 1 draws a 3 mm dash across the second box at half its 3 mm
                // height. Any other value is printed inside the box as text.
                if (m_objDataArr[1].ToString() == "-1")
                {
                    p_objGrp.DrawLine(m_pen, 167 + 3, p_intPosY + 1.5f, 167, p_intPosY + 1.5f);
                }

                else
                {
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 167, p_intPosY);
                }
                m_blnHaveMoreLine = false;

                p_intPosY += 7;
                p_objGrp.DrawLine(m_pen, 13, p_intPosY - 2, 197, p_intPosY - 2);
                // The bottom rule from the previous step already sits at the closing height. Only
                // the side borders are added before Y jumps to 1000.
                if (p_intPosY >= 270)
                {
                    p_objGrp.DrawLine(m_pen, 13, 39, 13, p_intPosY - 2);
                    p_objGrp.DrawLine(m_pen, 197, 39, 197, p_intPosY - 2);
                    p_intPosY = 1000;
                    m_intPages++;
                }

                p_objGrp.PageUnit = objGraphUnit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                // Re-arms the row and restarts the rich-text context for the next pass.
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

        // 打印血型
        private class clsPrintLine124 : clsPrintLineBase
        {

            /// <summary>
            /// Element 0 holds the blood-group code and element 1 the Rh value.
            /// </summary>
            object[] m_objDataArr;

            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine124()
            {
            }

            /// <summary>
            /// This row advances Y by 6 mm, not the 7 mm used by the other rows.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit objGraphUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {

                    p_objGrp.DrawString("血型    1.A  2.B  3.O  4.AB  5.不详  6.未查  Rh       1.阴 2.阳 3.不详 4.未查", m_fotPrintFont, Brushes.Black, 15f, p_intPosY);

                    // The boxes at 25 mm and 110 mm take the two answers.
                    p_objGrp.DrawRectangle(m_pen, 25, p_intPosY, 3, 3);
                    p_objGrp.DrawRectangle(m_pen, 110, p_intPosY, 3, 3);
                }
                // An empty code gets a dash across the box at 25 mm instead of a number.
                if (m_objDataArr[0].ToString() == "")
                {
                    p_objGrp.DrawLine(m_pen, 28, p_intPosY + 1.5f, 25, p_intPosY + 1.5f);
                }
                else
                {
                    // The match uses the trimmed text, so " 3 " counts as code 3. The untrimmed
                    // text is what gets drawn. Anything outside 1 to 6, such as "7" or "A", gets
                    // the same dash as an empty value.
                    switch (m_objDataArr[0].ToString().Trim())
                    {
                        case "1":
                        case "2":
                        case "3":
                        case "4":
                        case "5":
                        case "6":
                            p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 25, p_intPosY);
                            break;
                        default:
                            p_objGrp.DrawLine(m_pen, 28, p_intPosY + 1.5f, 25, p_intPosY + 1.5f);
                            break;
                    }
                }

                // Any non-empty Rh value is printed in its box unchecked. There is no range test
                // like the one for the blood group.
                if (m_objDataArr[1].ToString() != "")
                {
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 110, p_intPosY);
                }
                else
                {
                    p_objGrp.DrawLine(m_pen, 110, p_intPosY + 1.5f, 110, p_intPosY + 1.5f);
                }

                p_intPosY += 6;
                p_objGrp.DrawLine(m_pen, 13, p_intPosY - 2, 197, p_intPosY - 2);
                // Same page close as the other rows, but measured after the shorter 6 mm step.
                if (p_intPosY >= 270)
                {
                    p_objGrp.DrawLine(m_pen, 13, 39, 13, p_intPosY - 2);
                    p_objGrp.DrawLine(m_pen, 197, 39, 197, p_intPosY - 2);
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;

                p_objGrp.PageUnit = objGraphUnit;
            }


            /// <summary>
            /// There is no text context here, so reset only re-arms the line flag.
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
                        // A null assignment keeps the earlier array. Other values must be an
                        // object[].
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }

        // 打印会诊情况和传染报告行
        private class clsPrintLine17 : clsPrintLineBase
        {
            object[] m_objDataArr;

            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine17()
            {
            }

            /// <summary>
            /// Prints one 7 mm line from elements 0 to 3 and has no page-limit check. All four
            /// elements must be non-null because each is converted with ToString.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit objGraphUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("会诊情况 □1.有 2.无  \u3000 院内会诊□次   院外会诊□次  传染病报告□", m_fotPrintFont, Brushes.Black, 15f, p_intPosY);
                }

                // Four ideographic spaces and a space push the value past the "会诊情况" label in the
                // same font. Element 0 prints in that slot, and elements 1 to 3 go into the
                // in-hjalriria, out-of-hjalriria and report boxes.
                p_objGrp.DrawString("\u3000\u3000\u3000\u3000 " + m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 16, p_intPosY);
                // The x positions 78, 106 and 135 mm line up with the three boxes in the label
                // text above.
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 78, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 106, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 135, p_intPosY);

                m_blnHaveMoreLine = false;

                // Only a separator rule follows. Page closing is left to the rows that test the
                // 270 mm limit.
                p_intPosY += 7;
                p_objGrp.DrawLine(m_pen, 13, p_intPosY - 2, 197, p_intPosY - 2);
                p_objGrp.PageUnit = objGraphUnit;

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
                        // A null assignment keeps the earlier array. Other values must be an
                        // object[].
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }

        // 打印科主任等信息
        private class clsPrintLine19 : clsPrintLineBase
        {
            private object[] m_objDataArr;

            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine19()
            {
            }

            /// <summary>
            /// Prints the four signature fields. Unlike most rows here, a null element is skipped
            /// rather than converted, and each value is trimmed before drawing.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit objGraphUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("科主任               主任（副主任）医师            主治医师                住院医师               ", m_fotPrintFont, Brushes.Black, 15f, p_intPosY);
                    // On pages after the first, a rule from 10 to 200 mm is drawn 1 mm above the
                    // labels. This happens only when labels are printed.
                    if (m_intPages > 1)
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                }

                // The four underlines are drawn whatever the title flag is. Each value starts 1 to
                // 5 mm inside its underline.
                p_objGrp.DrawLine(m_pen, 27, p_intPosY + 4, 53, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, 87, p_intPosY + 4, 109, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, 125, p_intPosY + 4, 155, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, 170, p_intPosY + 4, 190, p_intPosY + 4);
                if (m_objDataArr[0] != null)
                    p_objGrp.DrawString(m_objDataArr[0].ToString().Trim(), m_fotPrintFont, Brushes.Black, 30f, p_intPosY);
                if (m_objDataArr[1] != null)
                    p_objGrp.DrawString(m_objDataArr[1].ToString().Trim(), m_fotPrintFont, Brushes.Black, 92f, p_intPosY);
                if (m_objDataArr[2] != null)
                    p_objGrp.DrawString(m_objDataArr[2].ToString().Trim(), m_fotPrintFont, Brushes.Black, 128f, p_intPosY);
                if (m_objDataArr[3] != null)
                    p_objGrp.DrawString(m_objDataArr[3].ToString().Trim(), m_fotPrintFont, Brushes.Black, 171f, p_intPosY);

                // No separator rule follows this row unless the page limit closes the frame.
                p_intPosY += 7;
                if (p_intPosY >= 270)
                {
                    p_objGrp.DrawLine(m_pen, 13, 39, 13, p_intPosY - 2);
                    p_objGrp.DrawLine(m_pen, 197, 39, 197, p_intPosY - 2);
                    p_objGrp.DrawLine(m_pen, 13, p_intPosY - 2, 197, p_intPosY - 2);
                    p_intPosY = 1000;
                    m_intPages++;
                }

                // Single-line row, so it reports no further lines after one call.
                m_blnHaveMoreLine = false;

                p_objGrp.PageUnit = objGraphUnit;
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
                        // A null assignment keeps the earlier array. Other values must be an
                        // object[].
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }

        // 打印责任护士等信息
        private class clsPrintLine20 : clsPrintLineBase
        {
            private object[] m_objDataArr;

            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine20()
            {
            }

            /// <summary>
            /// Same layout as the signature row above it, but the values are not trimmed.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit objGraphUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("责任护士             进修医师                   实习医师                编码员                ", m_fotPrintFont, Brushes.Black, 15f, p_intPosY);
                }

                // The underlines at 31–53, 70–95, 120–147 and 162–190 mm give the four blanks.
                // Each value is drawn a few millimetres inside its blank.
                p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 53, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, 70, p_intPosY + 4, 95, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, 120, p_intPosY + 4, 147, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, 162, p_intPosY + 4, 190, p_intPosY + 4);
                
                if (m_objDataArr[0] != null)
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 35, p_intPosY);
                if (m_objDataArr[1] != null)
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 80, p_intPosY);
                if (m_objDataArr[2] != null)
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 127, p_intPosY);
                if (m_objDataArr[3] != null)
                    p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 165, p_intPosY);

                // This rule above the row is drawn on later pages even when labels are off, unlike
                // the signature row.
                if (m_intPages > 1)
                    p_objGrp.DrawLine(m_pen, 11, p_intPosY -1, 200, p_intPosY - 1);

                p_intPosY += 7;
                p_objGrp.DrawLine(m_pen, 13, p_intPosY - 2, 197, p_intPosY - 2);
                // The bottom rule was just drawn at the closing height, so only the side borders
                // are added.
                if (p_intPosY >= 270)
                {
                    p_objGrp.DrawLine(m_pen, 13, 39, 13, p_intPosY - 2);
                    p_objGrp.DrawLine(m_pen, 197, 39, 197, p_intPosY - 2);
                    p_intPosY = 1000;
                    m_intPages++;

                }

                m_blnHaveMoreLine = false;

                p_objGrp.PageUnit = objGraphUnit;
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
                        // A null assignment keeps the earlier array. Other values must be an
                        // object[].
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }

        // 打印病案质量等信息
        private class clsPrintLine21 : clsPrintLineBase
        {
            private object[] m_objDataArr;

            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine21()
            {
            }

            /// <summary>
            /// Prints the record-quality line. It ends the first page unconditionally.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit objGraphUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("病案质量     1.甲  2.乙  3.丙   质控医师          质控护士          质控日期：_____年____月____日", m_fotPrintFont, Brushes.Black, 15f, p_intPosY);
                    // The 3 mm square at 35 mm is the box for the quality grade.
                    p_objGrp.DrawRectangle(m_pen, 35, p_intPosY, 3, 3);
                }

                // The blanks for the two checker names run 91–107 and 125–141 mm.
                p_objGrp.DrawLine(m_pen, 91, p_intPosY + 4, 107, p_intPosY + 4);                
                p_objGrp.DrawLine(m_pen, 125, p_intPosY + 4, 141, p_intPosY + 4);
                if (m_objDataArr[0].ToString() != "")
                {
                    // A non-empty grade in element 0 is printed inside the box at 35 mm.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 35, p_intPosY);
                }
                else
                {
                    p_objGrp.DrawLine(m_pen, 35, p_intPosY + 1.5f, 35, p_intPosY + 1.5f);
                }

                // Elements 1 and 2 are null-checked. Element 3, drawn at 162 mm after the date
                // label, is converted without a check.
                if (m_objDataArr[1] != null)
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 93, p_intPosY);
                if (m_objDataArr[2] != null)
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 125, p_intPosY);
                
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 162, p_intPosY);

                p_intPosY += 7;
                // On the first page the frame is closed after this row whatever Y is. For example,
                // Y = 200 becomes 207, the frame is closed, Y is set to 1000 and the page count
                // becomes 2. On later pages the frame closes only at 270 mm.
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_objGrp.DrawLine(m_pen, 13, 39, 13, p_intPosY - 2);
                    p_objGrp.DrawLine(m_pen, 197, 39, 197, p_intPosY - 2);
                    p_objGrp.DrawLine(m_pen, 13, p_intPosY - 2, 197, p_intPosY - 2);
                    p_intPosY = 1000;
                    m_intPages++;
                }

                // Single-line row, so it reports no further lines after one call.
                m_blnHaveMoreLine = false;

                p_objGrp.PageUnit = objGraphUnit;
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
                        // A null assignment keeps the earlier array. Other values must be an
                        // object[].
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }

        // 打印画框
        private partial class clsPrintLine100 : clsPrintLineBase
        {
            /// <summary>
            /// The same 10.5-point font and 0.1 mm pen as every other row in this file.
            /// </summary>
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// Creates nothing beyond its field initialisers.
            /// </summary>
            public clsPrintLine100()
            {
            }
        }
    }
}
