/*
 * Draws the fixed bands of the inpatient front-page form: admission path, admission and discharge
 * date, department and ward, outpatient diagnosis, the discharge-diagnosis table with its main and
 * other diagnoses, and transfusion. Each nested class derives from clsPrintLineBase and receives
 * its values as an object array through m_ObjPrintLineInfo. Each call to m_mthPrintNextLine
 * switches the Graphics to millimetres, draws its band at the ref Y position, advances that
 * position and restores the caller's page unit. s_blnPrintTitle decides whether the printed labels
 * and underlines are drawn, or only the data. The diagnosis bands count their rows in m_intRows,
 * and the transfusion band sets Y to 1000 once it passes 270 mm, a value the diagnosis bands test.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor;
using jalmeDor.Emr;
using System.ServiceModel;
using jalmeDor.Emr.IWcf;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_talvibex : infPrintRecord
    {
        #region 费用情况

        #region patient6
        private partial class clsPrintLine133 : clsPrintLineBase
        {
            /// <summary>
            /// Draws the admission-path label line and advances 6 mm; the value is only drawn when
            /// s_blnPrintTitle is set, so with titles off this band just reserves vertical space.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit g = p_objGrp.PageUnit;
                // All coordinates below are in millimetres, so the page unit is switched here and
                // put back at the end of the method.
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("入院途径   1.急诊  2.门诊  3.其他医疗机构转入  9.其他", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawRectangle(m_pen, 32, p_intPosY, 3, 3);
                    // The first element must be non-null, because its ToString is compared before
                    // anything else; a non-empty value is written at x=32, over the 3 mm box drawn
                    // just above.
                    if (this.m_objDataArr[0].ToString() != "")
                    {
                        p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 32, p_intPosY);
                    }
                    else
                    {
                        p_objGrp.DrawLine(m_pen, 32, p_intPosY + 1.5f, 32, p_intPosY + 1.5f);
                    }

                }

                this.m_blnHaveMoreLine = false;
                // A fixed 6 mm step, whether or not anything was drawn.
                p_intPosY = p_intPosY + 6;
                p_objGrp.PageUnit = g;
            }

            /// <summary>
            /// m_mthPrintNextLine clears m_blnHaveMoreLine after a single call, so Reset sets it
            /// again and restarts m_objText1 before a new print pass.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }

            /// <summary>
            /// The setter stores the array in m_objDataArr, while the getter returns
            /// m_objPrintLineInfo, which this setter does not assign.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    // A null value is ignored, so the array from an earlier assignment stays in
                    // use.
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
            }


        }
        /// <summary>
        /// Prints the admission band: the date at x=33, the department at x=98, the ward at x=135
        /// and the transfer chain at x=165. The data array needs at least four elements, with [0]
        /// and [3] non-null.
        /// </summary>
        private class clsPrintLine6 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr = null;
            /// <summary>
            /// The default font for every field; the department, ward and transfer fields fall back
            /// to smaller fonts when their text is long.
            /// </summary>
            private Font m_fotPrintFont = new Font("宋体", m_sngNormalFontSize);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine6()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", m_sngNormalFontSize + 0.5f));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit g = p_objGrp.PageUnit;
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
                // f is the font in use for the current field and is reset to the default between
                // fields.
                Font f = m_fotPrintFont;
                // Date, department and ward are drawn with or without the labels, like the
                // transfer column at x=165.
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("入院日期      年    月    日    时 入院科别                病房        转科科别 ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 31f, p_intPosY + 4, 41f, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 45, p_intPosY + 4, 52, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 57, p_intPosY + 4, 63, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 68, p_intPosY + 4, 75, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 97, p_intPosY + 4, 124, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 133, p_intPosY + 4, 146, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 163, p_intPosY + 4, 190, p_intPosY + 4);
                }
                    // Element [0] is written at x=33, where the date underlines start, and is not
                    // null-checked.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    if (m_objDataArr[1] != null)
                    {
                        // Department names longer than 6 characters switch to 8 pt so they fit the
                        // 27 mm underline (97–124); for example, a 7-character name prints at 8 pt
                        // and a 6-character one at the default size.
                        if (m_objDataArr[1].ToString().Length > 6)
                        {
                            f = new Font("宋体", 8);
                        }
                        p_objGrp.DrawString(m_objDataArr[1].ToString(), f, Brushes.Black, 98, p_intPosY);
                    }
                    // The department font must not carry over to the ward, so f goes back to the
                    // default here.
                    f = m_fotPrintFont;
                    if (m_objDataArr[2] != null)
                    {
                        // The ward limit is tighter than the department limit: 5 or more
                        // characters already switch to 8 pt, because its underline is only 13 mm
                        // (133–146).
                        if (m_objDataArr[2].ToString().Length >= 5)
                        {
                            f = new Font("宋体", 8);
                        }
                        p_objGrp.DrawString(m_objDataArr[2].ToString(), f, Brushes.Black, 135, p_intPosY);
                    }

                // The transfer chain starts at 9 pt and only returns to the default font for a
                // single short entry.
                f = new Font("宋体", 9);

                // An empty transfer value prints a dash, so the field never looks left blank.
                if (m_objDataArr[3].ToString() == "")
                {
                    p_objGrp.DrawString("—", m_fotPrintFont, Brushes.Black, 165, p_intPosY);
                }
                else
                {

                    // The trimmed text is split on single spaces; for example "A B C" gives three
                    // entries. Consecutive spaces yield empty entries, and each empty entry still
                    // takes a slot in the stacked layout.
                    String[] ss = m_objDataArr[3].ToString().Trim().Substring(0, m_objDataArr[3].ToString().Trim().Length).Split(' ');
                    // When ChangeDept is false, a non-empty transfer value draws nothing at all.
                    if (ChangeDept)
                    {
                        if (ss.Length == 1)
                        {
                            // A single entry shorter than 13 characters uses the default font; one
                            // of 13 or more keeps the 9 pt font set above.
                            if (ss[0].Length < 13)
                            {
                                f = m_fotPrintFont;
                            }
                            p_objGrp.DrawString(ss[0], f, Brushes.Black, 165, p_intPosY);
                        }
                        else
                        {
                            // Several entries are stacked 3 mm apart, starting 3 mm above the row,
                            // with an arrow after every entry except the last; "A B C" prints "A→"
                            // at Y-3, "B→" at Y and "C" at Y+3.
                            int posy = 0;
                            for (int i = 0; i < ss.Length; i++)
                            {
                                if (i < ss.Length - 1)
                                {
                                    p_objGrp.DrawString(ss[i] + "→", f, Brushes.Black, 165, p_intPosY - 3 + posy);
                                }
                                else
                                {
                                    p_objGrp.DrawString(ss[i], f, Brushes.Black, 165, p_intPosY - 3 + posy);
                                }

                                posy += 3;
                            }
                        }
                    }

                }
                this.m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 6;
                p_objGrp.PageUnit = g;

            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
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
        /// Prints the discharge band with the same layout as clsPrintLine6. The fourth column at
        /// x=165 holds the actual length of stay in days, printed as given.
        /// </summary>
        private class clsPrintLine7 : clsPrintLineBase
        {
            private object[] m_objDataArr = null;
            private Font m_fotPrintFont = new Font("宋体", m_sngNormalFontSize);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);


            public clsPrintLine7()
            {

            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit g = p_objGrp.PageUnit;
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {

                    // The day-count underline is shorter (163–172) than the transfer underline in
                    // clsPrintLine6, leaving room for the trailing "天" label.
                    p_objGrp.DrawString("出院日期      年    月    日    时 出院科别                病房        实际住院      天", m_fotPrintFont, Brushes.Black, 15, p_intPosY);

                    p_objGrp.DrawLine(m_pen, 31f, p_intPosY + 4, 41f, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 45, p_intPosY + 4, 52, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 57, p_intPosY + 4, 63, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 68, p_intPosY + 4, 75, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 97, p_intPosY + 4, 124, p_intPosY + 4);

                    p_objGrp.DrawLine(m_pen, 133, p_intPosY + 4, 146, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 163, p_intPosY + 4, 172, p_intPosY + 4);
                }

                // Elements [0] and [3] are drawn without null checks, so both must be present.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                Font f = m_fotPrintFont;
                if (m_objDataArr[1] != null)
                {
                    if (m_objDataArr[1].ToString().Length > 6)
                    {
                        f = new Font("宋体", 8);
                    }
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), f, Brushes.Black, 98, p_intPosY);
                }

                f = m_fotPrintFont;

                if (m_objDataArr[2] != null)
                {
                    // The ward switches to 8 pt at 7 characters here, against 5 in the admission
                    // band.
                    if (m_objDataArr[2].ToString().Length >= 7)
                    {
                        f = new Font("宋体", 8);
                    }
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), f, Brushes.Black, 135, p_intPosY);

                }


                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 165, p_intPosY);
                // This band advances 7 mm, against 6 mm in the admission band.
                p_intPosY = p_intPosY + 7;
                this.m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = g;
            }

            /// <summary>
            /// No m_objText1 exists in this class, so Reset only sets the more-lines flag again.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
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

        #endregion

        #region patient8
        /// <summary>
        /// Prints the outpatient and emergency diagnosis line. Only element [0], the diagnosis
        /// text, is drawn; the disease-code underline is printed with the labels but gets no value
        /// from this class.
        /// </summary>
        private class clsPrintLine8 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr = null;
            private Font m_fotPrintFont = new Font("宋体", m_sngNormalFontSize);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine8()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", m_sngNormalFontSize));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit g = p_objGrp.PageUnit;
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("门（急）诊诊断                                               疾病编码                          ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 43f, p_intPosY + 4, 129f, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 145, p_intPosY + 4, 190, p_intPosY + 4);
                }


                Font f = m_fotPrintFont;
                // The text is laid out in a 90 mm wide rectangle starting at x=43, so long
                // diagnoses wrap inside it instead of running into the code column.
                RectangleF rec = new RectangleF(43, p_intPosY, 90, 40);
                StringFormat sf = new StringFormat();
                // Above 22 characters the font drops to 8.5 pt and the box height to 35 mm; above
                // 28 characters the box also moves up 2 mm so the extra wrapped line stays near
                // the row. For example, a 25-character diagnosis prints at 8.5 pt at Y, and a
                // 30-character one at Y-2.
                if (m_objDataArr[0].ToString().Length > 22)
                {
                    f = new Font("宋体", 8.5f);
                    rec = new RectangleF(43, p_intPosY, 90, 35);
                    if (m_objDataArr[0].ToString().Length > 28)
                    {
                        rec = new RectangleF(43, p_intPosY - 2, 90, 35);
                    }
                    // FitBlackBox is only set for the long-text case; short text uses a default
                    // StringFormat.
                    sf.FormatFlags = StringFormatFlags.FitBlackBox;

                }

                // The band still advances only 6 mm, however many lines the rectangle wrapped to.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), f, Brushes.Black, rec, sf);

                this.m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 6;
                p_objGrp.PageUnit = g;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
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
      

        #endregion

        #region patient10 割
        /// <summary>
        /// Prints the header of the discharge-diagnosis table, with column titles at x=69, 138, 163
        /// and 178 between two full-width rules.
        /// </summary>
        private class clsPrintLine10 : clsPrintLineBase
        {
            private object[] m_objDataArr = null;
            private Font m_fotPrintFont = new Font("宋体", m_sngNormalFontSize);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public clsPrintLine10()
            {

            }


            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit g = p_objGrp.PageUnit;
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
                // The header's top Y is kept in m_intPosY; clsPrintLine12 draws its vertical
                // column rules down from m_intPosY.
                m_intPosY = p_intPosY;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawLine(m_pen, 13, p_intPosY, 197, p_intPosY);
                    p_objGrp.DrawString("出院诊断", m_fotPrintFont, Brushes.Black, 69, p_intPosY + 3);
                    p_objGrp.DrawString("入院病情", m_fotPrintFont, Brushes.Black, 138, p_intPosY + 3);
                    p_objGrp.DrawString("疗效", m_fotPrintFont, Brushes.Black, 163, p_intPosY + 3);
                    p_objGrp.DrawString("疾病编码", m_fotPrintFont, Brushes.Black, 178, p_intPosY + 3);
                    // With titles on, the header takes 10 mm, and the lower rule sits 1 mm above
                    // the new position.
                    p_intPosY = p_intPosY + 10;
                    p_objGrp.DrawLine(m_pen, 13, p_intPosY - 1, 197, p_intPosY - 1);
                  
                }
                else
                {
                    // With titles off, the header reserves 17 mm, not the 10 mm used when the
                    // labels are drawn.
                    p_intPosY = p_intPosY + 17;
                   
                }
                this.m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = g;
            }
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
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
        #endregion

        #region patient11
        /// <summary>
        /// Prints the main-diagnosis row or rows of the discharge table. The data array holds the
        /// text in [0], a condition code in [1] and an outcome code in [3].
        /// </summary>
        private class clsPrintLine11 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr = null;
            private Font m_fotPrintFont = new Font("宋体", m_sngNormalFontSize);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// Makes the label, the codes and the snapshot of the text happen once per print pass;
            /// Reset sets it back to true.
            /// </summary>
            private bool m_blnFirstPrint = true;
            /// <summary>
            /// Holds the rest of the main diagnosis still to print; the wrap loop shortens it 24
            /// characters at a time.
            /// </summary>
            private string strMainDiagnose = "";
            public clsPrintLine11()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", m_sngNormalFontSize));
            }


            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit g = p_objGrp.PageUnit;
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
                // A 1 mm gap separates the first row from the table header.
                p_intPosY = p_intPosY + 1;
               
                // Only on the first call are the label and both codes drawn and the diagnosis text
                // copied, so a later call continues from the remaining text.
                if (m_blnFirstPrint)
                {
                    strMainDiagnose = m_objDataArr[0].ToString();
                    p_objGrp.DrawString("主要诊断：", m_fotPrintFont, Brushes.Black, 15, p_intPosY);

                    // Condition codes "0" to "3" are printed as "1" to "4" at x=145; any other
                    // value prints nothing.
                    switch (m_objDataArr[1].ToString())
                    {
                        case "0":
                            p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 145, p_intPosY);
                            break;
                        case "1":
                            p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 145, p_intPosY);
                            break;
                        case "2":
                            p_objGrp.DrawString("3", m_fotPrintFont, Brushes.Black, 145, p_intPosY);
                            break;
                        case "3":
                            p_objGrp.DrawString("4", m_fotPrintFont, Brushes.Black, 145, p_intPosY);
                            break;
                    }
                    // Outcome codes "0" to "4" are printed as "1" to "5" at x=167; any other value
                    // prints nothing.
                    switch (m_objDataArr[3].ToString())
                    {
                        case "0":
                            p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 167, p_intPosY);
                            break;
                        case "1":
                            p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 167, p_intPosY);
                            break;
                        case "2":
                            p_objGrp.DrawString("3", m_fotPrintFont, Brushes.Black, 167, p_intPosY);
                            break;
                        case "3":
                            p_objGrp.DrawString("4", m_fotPrintFont, Brushes.Black, 167, p_intPosY);
                            break;
                        case "4":
                            p_objGrp.DrawString("5", m_fotPrintFont, Brushes.Black, 167, p_intPosY);
                            break;
                    }
                    m_blnFirstPrint = false;

                }


                // Text is cut into rows of 24 characters, each 7 mm tall with a rule 2 mm above
                // the next row. A 50-character diagnosis prints 24, 24 and 2 characters, adds
                // three to m_intRows and advances 21 mm.
                while (strMainDiagnose.Length > 24)
                {
                   
                    p_objGrp.DrawString(strMainDiagnose.Substring(0, 24), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    m_intRows++;
                    p_intPosY = p_intPosY + 7;
                    p_objGrp.DrawLine(m_pen, 13, p_intPosY - 2, 197, p_intPosY - 2);
                    strMainDiagnose = strMainDiagnose.Substring(24);
                }

                 // The last piece is drawn and the band closed only when Y is not 1000, the value
                 // clsPrintLine13 writes after 270 mm; otherwise m_blnHaveMoreLine stays set.
                 if (p_intPosY != 1000)
                {
                    p_objGrp.DrawString(strMainDiagnose, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                     m_intRows++;
                    this.m_blnHaveMoreLine = false;
                    p_intPosY = p_intPosY + 7;
                    p_objGrp.DrawLine(m_pen, 13, p_intPosY - 2, 197, p_intPosY - 2);
                    p_objGrp.PageUnit = g;
                }

               
            }



            /// <summary>
            /// Besides setting m_blnHaveMoreLine again, this arms m_blnFirstPrint so the label, the
            /// codes and the text copy run again on the next pass.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                m_blnFirstPrint = true;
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
        #endregion

        #region patient12
        /// <summary>
        /// Prints the other-diagnosis rows of the discharge table and pads them with blank ruled
        /// rows, then draws the table's three inner column rules. The data is an array of item
        /// arrays, each with text in [0], a condition code in [1] and a value for x=167 in [3].
        /// </summary>
        private class clsPrintLine12 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr = null;
            /// <summary>
            /// The item currently being drawn, taken from m_objDataArr at m_intCurrentIndex.
            /// </summary>
            private object[] m_objSubDataArr = null;
            private Font m_fotPrintFont = new Font("宋体", m_sngNormalFontSize);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// Controls the label and the reset of m_intRows; it is cleared only when a call ends
            /// with Y equal to 1000.
            /// </summary>
            private bool m_blnFirstPrint = true;
            private string strOtherDiagnose = "";
            public clsPrintLine12()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", m_sngNormalFontSize));
            }


            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit g = p_objGrp.PageUnit;
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;

                if (m_blnFirstPrint)
                {
                    p_objGrp.DrawString("其他诊断：", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    // Row counting starts from zero here, so the ten-row limit below covers only
                    // other diagnoses, not the main-diagnosis rows.
                    m_intRows = 0;
                }

                // A null or empty array falls through to the single "无" row in the else branch.
                if (m_objDataArr != null && m_objDataArr.Length>0)
                {
                    // The loop resumes from m_intCurrentIndex, which Reset sets to 0, so a
                    // continued call does not start over from the first item.
                    for (; m_intCurrentIndex < m_objDataArr.Length; m_intCurrentIndex++)
                    {
                        // Items are drawn only while m_intRows is at most 9; once it passes 9 the
                        // loop still runs to the end of the array but draws nothing more.
                        if (m_intRows <= 9)
                        {
                            m_objSubDataArr = (object[])m_objDataArr[m_intCurrentIndex];
                            strOtherDiagnose = m_objSubDataArr[0].ToString();
                            // An item with empty text takes one row showing "无" and skips its
                            // codes.
                            if (strOtherDiagnose == "")
                            {
                                p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                                p_intPosY = p_intPosY + 7;
                                p_objGrp.DrawLine(m_pen, 13, p_intPosY - 2, 197, p_intPosY - 2);
                                m_intRows = m_intRows + 1;
                                continue;
                            }
                                // Wrapping works as in clsPrintLine11, 24 characters per 7 mm row,
                                // with m_intOthers counting the wrapped rows of this item.
                                while (strOtherDiagnose.Length > 24)
                            {
                                p_objGrp.DrawString(strOtherDiagnose.Substring(0, 24), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                                m_intOthers++;
                                m_intOtherRow++;
                                m_intRows++;
                                p_intPosY = p_intPosY + 7;
                                p_objGrp.DrawLine(m_pen, 13, p_intPosY - 2, 197, p_intPosY - 2);
                                strOtherDiagnose = strOtherDiagnose.Substring(24);
                            }

                            // A wrapped item's last piece starts at x=15, under the label; an
                            // unwrapped item starts at x=33.
                            if (m_intOthers != 0)
                            {
                                p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                            }
                            else
                            {
                                p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                            }

                            m_intOtherRow++;

                            // Codes go on the item's first row: subtracting m_intOthers × 7 moves
                            // back up over the wrapped rows. For example, a 30-character item
                            // prints 24 characters at Y and 6 at Y+7, with its codes at Y.
                            switch (m_objSubDataArr[1].ToString())
                            {
                                case "0":
                                    p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 145, p_intPosY - m_intOthers * 7);
                                    break;
                                case "1":
                                    p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 145, p_intPosY - m_intOthers * 7);
                                    break;
                                case "2":
                                    p_objGrp.DrawString("3", m_fotPrintFont, Brushes.Black, 145, p_intPosY - m_intOthers * 7);
                                    break;
                                case "3":
                                    p_objGrp.DrawString("4", m_fotPrintFont, Brushes.Black, 145, p_intPosY - m_intOthers * 7);
                                    break;
                            }
                            // Element [3] is printed as given, without the mapping used for [1].
                            p_objGrp.DrawString(m_objSubDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 167, p_intPosY - m_intOthers * 7);
                            m_intRows++;
                            p_intPosY = p_intPosY + 7;
                            p_objGrp.DrawLine(m_pen, 13, p_intPosY - 2, 197, p_intPosY - 2);

                            // Cleared so the next item's code offset counts only its own wrapped
                            // rows.
                            m_intOthers = 0;

                        }
                    }

                    // Only a Y other than 1000 ends the band; with 1000, the label is suppressed
                    // and the index moves on for the next call.
                    if (p_intPosY != 1000)
                    {
                        this.m_blnHaveMoreLine = false;
                    }
                    else
                    {
                        m_blnFirstPrint = false;
                        m_intCurrentIndex++;
                    }
                }
                else
                {
                    p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    this.m_blnHaveMoreLine = false;
                     m_intRows++;
                    p_intPosY = p_intPosY + 7;
                    p_objGrp.DrawLine(m_pen, 13, p_intPosY - 2, 197, p_intPosY - 2);
                }

                // Blank ruled rows are added until m_intRows reaches 10; if three rows were used,
                // seven more 7 mm rules follow, so the table keeps a fixed height.
                while (m_intRows <= 9)
                {
                    p_intPosY = p_intPosY + 7;
                    p_objGrp.DrawLine(m_pen, 13, p_intPosY - 2, 197, p_intPosY - 2);
                    m_intRows++;
                }

                // The column rules at x=135, 160 and 175 run from m_intPosY down to the last row
                // rule, 2 mm above the final Y, and separate the condition, outcome and code
                // columns.
                p_objGrp.DrawLine(m_pen, 135, m_intPosY, 135, p_intPosY - 2);
                p_objGrp.DrawLine(m_pen, 160, m_intPosY, 160, p_intPosY - 2);
                p_objGrp.DrawLine(m_pen, 175, m_intPosY, 175, p_intPosY - 2);
                p_objGrp.PageUnit = g;

            }

            /// <summary>
            /// m_intCurrentIndex goes back to 0 so a new pass starts again at the first other
            /// diagnosis.
            /// </summary>
            public override void m_mthReset()
            {
                m_intCurrentIndex = 0;
                this.m_blnHaveMoreLine = true;
                m_blnFirstPrint = true;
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
        #endregion

        #region patient13
        /// <summary>
        /// Prints the transfusion row and checks the page height. Element [0] is the chosen option.
        /// </summary>
        private class clsPrintLine13 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr = null;
            private Font m_fotPrintFont = new Font("宋体", m_sngNormalFontSize);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine13()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", m_sngNormalFontSize));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit g = p_objGrp.PageUnit;
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {

                    p_objGrp.DrawString("是否输血及输血方式：□   1.异体输血   2.自体输血   3.异体输血+自体输血   4.未输血 ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                }

                // Ten ideographic spaces (U+3000) push the value right so it lands in the box
                // after the label, whether or not the label is drawn.
                p_objGrp.DrawString("\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000" + m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 15, p_intPosY);

                this.m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 7;
                p_objGrp.DrawLine(m_pen, 13, p_intPosY - 2, 197, p_intPosY - 2);

                // At 270 mm or more, the left and right borders are drawn from 39 mm down to the
                // last rule, a page is counted in m_intPages, and Y becomes 1000, the value
                // clsPrintLine11 and clsPrintLine12 compare against.
                if (p_intPosY >= 270)
                {
                    p_objGrp.DrawLine(m_pen, 13, 39, 13, p_intPosY - 2);
                    p_objGrp.DrawLine(m_pen, 197, 39, 197, p_intPosY - 2);
                    p_intPosY = 1000;
                    m_intPages++;
                }
                p_objGrp.PageUnit = g;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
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
        #endregion

        #region patient14
        private partial class clsPrintLine14 : clsPrintLineBase
        {

            /// <summary>
            /// Fields and constructor for clsPrintLine14, using the same default font, 0.1-width
            /// pen and rich-text context as the other bands.
            /// </summary>
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr = null;
            private Font m_fotPrintFont = new Font("宋体", m_sngNormalFontSize);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine14()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", m_sngNormalFontSize));
            }


        }
        #endregion

        #endregion


    }
}
