/*
 * Draws the blocks of a medical record front page as a series of print-line objects. Each
 * m_mthPrintNextLine call switches the Graphics to millimetre units and draws fixed labels and
 * underlines when the outer class's shared s_blnPrintTitle flag is set. It then writes the values
 * from its object[] data at fixed x positions, moves the caller's y forward by ref and restores
 * the earlier page unit. The discharge-diagnosis table ties several lines together through static
 * fields on the outer class: clsPrintLine10 stores the table's top y in m_intPosY, clsPrintLine11
 * and clsPrintLine12 add to m_intRows and m_intPages as they wrap text, and clsPrintLine13 reads
 * these counters to place the infection row and finish the column lines. A y of 1000 marks a full
 * page, and m_blnHaveMoreLine stays true while a line still has text left to print.
 */
using System.Drawing;
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_cp : jalmeDor.Emr.Base.Gui.infPrintRecord
    {
        #region 各页打印行的类
        private partial class clsPrintLine7 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            /// <summary>
            /// Prints the discharge row in one 7 mm step: the date at x 33, the department at 98,
            /// the bed at 135 and the day count at 165. Elements 0 and 3 are converted with
            /// ToString without a null test, so they must be set. Elements 1 and 2 may be null, and
            /// are then left blank.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // Saving the unit lets every coordinate below be read as millimetres without
                // changing the caller's units; the saved unit is put back before returning.
                GraphicsUnit unitCach = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                // Labels and blank underlines are drawn only when the shared s_blnPrintTitle is
                // true; with it false, only the values are drawn, at the same positions.
                if (jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.s_blnPrintTitle)
                {
                    // Each underline sits 4 mm below the text top and spans the blank after its
                    // label: 31–41, 45–52, 57–63 and 68–75 for year, month, day and hour, then
                    // 97–124 for department, 133–146 for bed and 163–172 for days.
                    p_objGrp.DrawString("出院日期      年    月    日    时 出院科别                病床        实际住院      天", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 41, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 45, p_intPosY + 4, 52, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 57, p_intPosY + 4, 63, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 68, p_intPosY + 4, 75, p_intPosY + 4);

                    p_objGrp.DrawLine(m_pen, 97, p_intPosY + 4, 124, p_intPosY + 4);

                    p_objGrp.DrawLine(m_pen, 133, p_intPosY + 4, 146, p_intPosY + 4);

                    p_objGrp.DrawLine(m_pen, 163, p_intPosY + 4, 172, p_intPosY + 4);
                }

                // The whole date value is written as one string starting at x 33, over the
                // year-to-hour blanks.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                Font drawFont;
                drawFont = m_fotPrintFont;
                if (m_objDataArr[1] != null)
                {
                    // A department value longer than 6 characters is drawn in 8 pt SimSun instead
                    // of the standard font: a 6-character name keeps the standard font, a
                    // 7-character one gets 8 pt.
                    if (m_objDataArr[1].ToString().Length > 6)
                    {
                        drawFont = new Font("SimSun", 8);

                    }
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), drawFont, Brushes.Black, 98, p_intPosY);
                }

                // The font is reset here so the smaller font picked for the department does not
                // carry over. Bed values of 7 or more characters get 8 pt, the same cutoff as the
                // department, written as >= 7 instead of > 6.
                drawFont = m_fotPrintFont;
                if (m_objDataArr[2] != null)
                {
                    if (m_objDataArr[2].ToString().Length >= 7)
                    {
                        drawFont = new Font("SimSun", 8);

                    }
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), drawFont, Brushes.Black, 135, p_intPosY);
                }

                // The day count goes on the 163–172 underline, always in the standard font.
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 165, p_intPosY);

                // The row is complete after one call, so m_blnHaveMoreLine is cleared at once and
                // the caller moves on 7 mm.
                p_intPosY = p_intPosY + 7;
                m_blnHaveMoreLine = false;

                p_objGrp.PageUnit = unitCach;

            }
            /// <summary>
            /// Re-arms the line so the next print pass prints it again.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
            /// <summary>
            /// A null assignment is ignored and leaves the earlier array in place. A non-null value
            /// must be an object[], or the cast throws InvalidCastException.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }
        /// <summary>
        /// Prints the outpatient row: element 0 is the outpatient diagnosis, 1 the outpatient
        /// doctor and 2 the admission condition. Elements 0 and 1 are read with ToString unchecked,
        /// so they must be non-null; element 2 may be null and is then skipped.
        /// </summary>
        private class clsPrintLine8 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            /// <summary>
            /// Pen width is in world units, so once the page unit is millimetres these rules are
            /// 0.1 mm wide.
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine8()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit unitCach = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.s_blnPrintTitle)
                {
                    // The title carries the outpatient diagnosis label, the outpatient doctor
                    // label and the admission condition options 1–3. Underlines run 38–92 for the
                    // diagnosis and 117–136 for the doctor, and a 3 mm square sits at x 158.
                    p_objGrp.DrawString("门(急)诊诊断                              门(急)诊医生           入院时情况：  1.危 2.急 3.一般", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 38, p_intPosY + 4, 92, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 117, p_intPosY + 4, 136, p_intPosY + 4);
                    p_objGrp.DrawRectangle(m_pen, 158, p_intPosY, 3, 3);
                }

                    // The admission condition is drawn into the 3 mm box at x = 158.
                    if (m_objDataArr[2] != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 158, p_intPosY);
                    }

                // The doctor name starts at 119, just inside the 117–136 underline.
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 119, p_intPosY);

                Font drawFont;
                RectangleF rectDraw;
                drawFont = m_fotPrintFont;
                // The diagnosis is drawn into a rectangle so long text wraps instead of running
                // on; by default the box is 80 mm wide and 25 mm tall at x 40.
                rectDraw = new RectangleF(40, p_intPosY, 80, 25);
                StringFormat format = new StringFormat();

                // A diagnosis of more than 15 characters switches to 8 pt, a box narrowed to 55
                // mm, raised 2 mm and 35 mm tall, and FitBlackBox, which lets glyph parts overhang
                // the rectangle instead of being moved inside. A 15-character text keeps the 80 mm
                // box; a 16-character one gets the smaller layout, whose box ends at 95, just past
                // the underline's end at 92.
                if (m_objDataArr[0].ToString().Length > 15)
                {
                    drawFont = new Font("SimSun", 8);
                    rectDraw = new RectangleF(40, p_intPosY - 2, 55, 35);
                    format.FormatFlags = StringFormatFlags.FitBlackBox;
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(), drawFont, Brushes.Black, rectDraw, format);

                m_blnHaveMoreLine = false;
                // This row advances 6 mm, one less than the other lines, however many lines the
                // diagnosis wraps into.
                p_intPosY = p_intPosY + 6;

                p_objGrp.PageUnit = unitCach;

            }
            /// <summary>
            /// Besides re-arming the line, the reset restarts m_objText1's print state.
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
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }
        /// <summary>
        /// Prints the admission diagnosis row. The array holds one or more diagnosis strings
        /// followed by the confirmation date as its last element. With fewer than two elements,
        /// only the title is drawn. Every element is read with ToString, so none may be null.
        /// </summary>
        private class clsPrintLine9 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;
            private object[] m_objSubDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine9()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit unitCach = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.s_blnPrintTitle)
                {
                    // The long underline 31–132 takes the diagnoses; the three short ones from 160
                    // to 191 take year, month and day of the confirmation date.
                    p_objGrp.DrawString("入院诊断                                                       入院后确诊日期     年    月    日", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 132, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 160, p_intPosY + 4, 168, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 173, p_intPosY + 4, 180, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 184, p_intPosY + 4, 191, p_intPosY + 4);
                }

                Font drawFont;
                RectangleF rectDraw;
                // drawFont is the 8 pt fallback for long text. The first rectDraw is replaced
                // before it is used.
                drawFont = new Font("SimSun", 8);
                rectDraw = new RectangleF(33, p_intPosY, 200, 25);
                StringFormat format = new StringFormat();

                int intPosYCache = p_intPosY;
                string strTemp = "";
                // Every element but the last is appended with a trailing space. For example, ["A",
                // "B", date] gives "A B ", with the date drawn alone at x 161.
                if (m_objDataArr.Length > 1)
                {
                    for (int i = 0; i < m_objDataArr.Length - 1; i++)
                    {
                        strTemp = strTemp + m_objDataArr[i].ToString() + " ";
                    }
                    // The confirmation date is written as one string starting on the year
                    // underline at 160.
                    p_objGrp.DrawString(m_objDataArr[m_objDataArr.Length - 1].ToString(), m_fotPrintFont, Brushes.Black, 161, p_intPosY);
                    float fltTextWidth;
                    // The width is measured in the standard font while the unit is millimetres, so
                    // it compares directly with the 100 mm box below.
                    SizeF sctFontSize0 = p_objGrp.MeasureString(strTemp, m_fotPrintFont);
                    fltTextWidth = sctFontSize0.Width;
                    rectDraw = new RectangleF(33, intPosYCache, 100, 25);
                    // Up to 100 mm, the text fits one standard-font line. From over 100 up to 200
                    // mm, it is drawn in 8 pt in a box raised 2 mm and 50 mm tall so it can wrap;
                    // above 200 mm, the box is 75 mm tall. A 150 mm measurement takes the middle
                    // branch.
                    if (fltTextWidth <= 100)
                    {
                        p_objGrp.DrawString(strTemp, m_fotPrintFont, Brushes.Black, rectDraw);
                        SizeF sctFontSize1 = p_objGrp.MeasureString(strTemp, drawFont);
                        fltTextWidth = sctFontSize1.Width;
                    }
                    else if (fltTextWidth <= 200)
                    {
                        rectDraw = new RectangleF(33, intPosYCache - 2, 100, 50);
                        p_objGrp.DrawString(strTemp, drawFont, Brushes.Black, rectDraw);
                    }
                    else
                    {
                        rectDraw = new RectangleF(33, intPosYCache - 2, 100, 75);
                        p_objGrp.DrawString(strTemp, drawFont, Brushes.Black, rectDraw);
                    }
                }
                m_blnHaveMoreLine = false;
                // The advance stays 7 mm however many lines the diagnoses wrap into.
                p_intPosY = p_intPosY + 7;
                p_objGrp.PageUnit = unitCach;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }
        /// <summary>
        /// Prints the head and ruled grid of the discharge-diagnosis table, and records where the
        /// table starts so later lines can draw its column separators.
        /// </summary>
        private class clsPrintLine10 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public clsPrintLine10()
            {
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit unitCach = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                // Stored before anything else: clsPrintLine11, 12 and 13 start their vertical
                // column lines from this shared m_intPosY.
                jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intPosY = p_intPosY;
                if (jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.s_blnPrintTitle)
                {
                    // A top rule spans 13–197. The left and right border lines at 13 and 197 use
                    // the fixed span 39–269, whatever the table's y. A short rule from 118 to 168,
                    // 8 mm down, sits under the discharge condition heading.
                    p_objGrp.DrawLine(m_pen, 13, p_intPosY, 197, p_intPosY);

                    p_objGrp.DrawLine(m_pen, 13, 39, 13, 269);

                    p_objGrp.DrawLine(m_pen, 197, 39, 197, 269);

                    p_objGrp.DrawLine(m_pen, 118, p_intPosY + 8, 168, p_intPosY + 8);

                    // The headings place the outcome options 1–5 in 10 mm columns starting at 118,
                    // with ICD-10 from 168 on. This is why the check marks in later lines land at
                    // 120–160 and codes at 168.
                    p_objGrp.DrawString("出院情况", m_fotPrintFont, Brushes.Black, 135, p_intPosY + 2);
                    p_objGrp.DrawString("出院诊断", m_fotPrintFont, Brushes.Black, 58, p_intPosY + 6);
                    p_objGrp.DrawString("ICD-10", m_fotPrintFont, Brushes.Black, 175, p_intPosY + 6);
                    p_objGrp.DrawString("1治愈", m_fotPrintFont, Brushes.Black, 118, p_intPosY + 10);
                    p_objGrp.DrawString("2好转", m_fotPrintFont, Brushes.Black, 128, p_intPosY + 10);
                    p_objGrp.DrawString("3未愈", m_fotPrintFont, Brushes.Black, 138, p_intPosY + 10);
                    p_objGrp.DrawString("4死亡", m_fotPrintFont, Brushes.Black, 148, p_intPosY + 10);
                    p_objGrp.DrawString("5其他", m_fotPrintFont, Brushes.Black, 158, p_intPosY + 10);

                    // The grid starts 15 mm below the table top: 23 rules, 7 mm apart.
                    p_intPosY = p_intPosY + 15;
                    for (int i = 1; i <= 23; i++)
                    {
                        p_objGrp.DrawLine(m_pen, 13, p_intPosY, 197, p_intPosY);
                        p_intPosY = p_intPosY + 7;
                    }

                    // Worked numbers: 15 + 23 × 7 = 176 mm, and 176 − 159 = 17, so y ends 17 mm
                    // below the table top. This is the same as the untitled branch, and puts the
                    // first data row 2 mm under the first grid rule.
                    p_intPosY = p_intPosY - 159;

                }
                else
                {
                    // With no title, nothing is drawn but y still moves the same 17 mm, so later
                    // rows land at the same positions.
                    p_intPosY = p_intPosY + 17;
                }

                // The head is always complete after one call.
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = unitCach;

            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }
        /// <summary>
        /// Prints the main diagnosis row: element 0 is the text, 1 an outcome code "0"–"4" and 2
        /// the ICD code. It may take several calls when the text runs past the page bottom.
        /// </summary>
        private class clsPrintLine11 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// m_blnFirstPrint makes the label, check mark and code print once per pass.
            /// strMainDiagnose holds the text still to print between calls.
            /// </summary>
            bool m_blnFirstPrint = true;
            string strMainDiagnose = "";
            public clsPrintLine11()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit unitCach = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (m_blnFirstPrint)
                {
                    strMainDiagnose = m_objDataArr[0].ToString();
                    p_objGrp.DrawString("主要诊断", m_fotPrintFont, Brushes.Black, 15, p_intPosY);

                    // Code "0" puts the mark at 120, the first outcome column, up to "4" at 160;
                    // any other value draws no mark. This row counts from zero, while
                    // clsPrintLine12 and clsPrintLine13 use "1"–"5" for the same columns.
                    switch (m_objDataArr[1].ToString())
                    {
                        case "0":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 120, p_intPosY);
                            break;
                        case "1":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 130, p_intPosY);
                            break;
                        case "2":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 140, p_intPosY);
                            break;
                        case "3":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 150, p_intPosY);
                            break;
                        case "4":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 160, p_intPosY);
                            break;
                    }
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 168, p_intPosY);

                    m_blnFirstPrint = false;
                }
                // The text is cut into 22-character pieces, one per 7 mm row at x 33, each counted
                // in the shared m_intRows. A 50-character text prints as 22, 22 and 6 characters
                // over three rows, moving y 21 mm. A text of exactly 22 characters skips the loop
                // and prints as one row below.
                while (strMainDiagnose.Length > 22)
                {
                    p_objGrp.DrawString(strMainDiagnose.Substring(0, 22), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intRows++;
                    p_intPosY = p_intPosY + 7;
                    // Once y reaches 270 the page is full: y becomes 1000, m_intPages goes up and
                    // the rest stays in strMainDiagnose. m_blnHaveMoreLine remains true, so the
                    // next call resumes with that rest and does not repeat the label.
                    if (p_intPosY >= 270)
                    {
                        p_intPosY = 1000;
                        jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intPages++;
                        strMainDiagnose = strMainDiagnose.Substring(22);
                        break;
                    }

                    strMainDiagnose = strMainDiagnose.Substring(22);

                }
                // Normal finish: the last piece prints, is counted, and the line is cleared. If
                // that last row takes y to 270, the page is still marked full, but no text is
                // carried over.
                if (p_intPosY != 1000)
                {
                    p_objGrp.DrawString(strMainDiagnose, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intRows++;
                    m_blnHaveMoreLine = false;
                    p_intPosY = p_intPosY + 7;
                    if (p_intPosY >= 270)
                    {
                        p_intPosY = 1000;
                        jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intPages++;
                    }
                    p_objGrp.PageUnit = unitCach;
                }
                else
                {
                    // Full-page path: the six column separators run from the table head down to
                    // 269. The lines at 118 and 168 start at m_intPosY; the inner four start 8 mm
                    // lower, under the heading rule. The page unit is not restored on this path.
                    p_objGrp.DrawLine(m_pen, 118, jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intPosY, 118, 269);
                    p_objGrp.DrawLine(m_pen, 128, jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intPosY + 0 + 8, 128, 269);
                    p_objGrp.DrawLine(m_pen, 138, jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intPosY + 0 + 8, 138, 269);
                    p_objGrp.DrawLine(m_pen, 148, jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intPosY + 0 + 8, 148, 269);
                    p_objGrp.DrawLine(m_pen, 158, jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intPosY + 0 + 8, 158, 269);
                    p_objGrp.DrawLine(m_pen, 168, jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intPosY + 0, 168, 269);
                }
            }
            /// <summary>
            /// After a reset, the next pass reloads strMainDiagnose from element 0 and prints the
            /// label, mark and code again.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_blnFirstPrint = true;
                m_objText1.m_mthRestartPrint();
            }
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }
        /// <summary>
        /// Prints the other diagnoses. m_objDataArr is an array of entries, each an object[] with
        /// the text at 0, an outcome code "1"–"5" at 1 and the ICD code at 2. Progress is kept in
        /// the shared m_intCurrentIndex, so after a page break the next call carries on with the
        /// following entry.
        /// </summary>
        private class clsPrintLine12 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;
            private object[] m_objSubDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            bool m_blnFirstPrint = true;
            /// <summary>
            /// Holds the part of an entry cut off by a page break; the next call prints it first.
            /// </summary>
            string strOtherDiagnose = "";
            public clsPrintLine12()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit unitCach = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // The label prints only while m_blnFirstPrint is true. That flag is cleared only
                // on a page break, so a continuation call skips the label.
                if (m_blnFirstPrint)
                {
                    p_objGrp.DrawString("其他诊断", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                }
                else if (strOtherDiagnose != "")
                {
                    // Continuation call: the leftover text is printed in 22-character pieces at
                    // the top of the new page, each with a rule at y − 1 from 10 to 200. The
                    // entry's mark and code are not drawn again, because they were printed with
                    // its first row.
                    while (strOtherDiagnose.Length > 22)
                    {
                        p_objGrp.DrawString(strOtherDiagnose.Substring(0, 22), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                        jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intRows++;
                        p_intPosY = p_intPosY + 7;
                        strOtherDiagnose = strOtherDiagnose.Substring(22);
                    }

                    p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    p_intPosY = p_intPosY + 7;
                }
                // With null or empty data, the else branch at the end prints a single "无".
                if (m_objDataArr != null && m_objDataArr.Length > 0)
                {
                    // Entries are taken from the shared index onward. On the first call of a pass
                    // the index is 0, set by m_mthReset.
                    while (jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intCurrentIndex < m_objDataArr.Length)
                    {
                        m_objSubDataArr = (object[])m_objDataArr[jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intCurrentIndex];
                        // Codes "1"–"5" map to the columns at 120–160; any other value, including
                        // "0", draws no mark.
                        switch (m_objSubDataArr[1].ToString())
                        {
                            case "1":
                                p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 120, p_intPosY);
                                break;
                            case "2":
                                p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 130, p_intPosY);
                                break;
                            case "3":
                                p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 140, p_intPosY);
                                break;
                            case "4":
                                p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 150, p_intPosY);
                                break;
                            case "5":
                                p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 160, p_intPosY);
                                break;
                        }
                        p_objGrp.DrawString(m_objSubDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 168, p_intPosY);
                        // An empty text prints "无" and counts a row. y is not moved here: the
                        // final-piece block below still runs with the empty string and makes the 7
                        // mm advance.
                        strOtherDiagnose = m_objSubDataArr[0].ToString();
                        if (strOtherDiagnose == "")
                        {
                            p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                            // The per-row rules are drawn only from the second page on. On the
                            // first page the rows fall on the grid clsPrintLine10 drew when the
                            // title was on.
                            if (jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intPages > 1)
                            {
                                p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                            }
                            jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intRows++;
                        }
                        // Wrapping works as for the main diagnosis. On a full page this line also
                        // resets m_intRows to 0, so the row count starts again for the new page,
                        // which clsPrintLine11 does not do.
                        while (strOtherDiagnose.Length > 22)
                        {
                            p_objGrp.DrawString(strOtherDiagnose.Substring(0, 22), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                            if (jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intPages > 1)
                            {
                                p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                            }
                            jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intRows++;
                            p_intPosY = p_intPosY + 7;
                            if (p_intPosY >= 270)
                            {
                                p_intPosY = 1000;
                                jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intPages++;
                                jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intRows = 0;
                                strOtherDiagnose = strOtherDiagnose.Substring(22);
                                break;
                            }

                            strOtherDiagnose = strOtherDiagnose.Substring(22);
                        }
                        // The last piece of the entry. If it fills the page, nothing remains, so
                        // strOtherDiagnose is cleared and the next call skips the leftover block.
                        if (p_intPosY != 1000)
                        {
                            p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                            if (jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intPages > 1)
                            {
                                p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                            }
                            jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intRows++;
                            p_intPosY = p_intPosY + 7;
                            if (p_intPosY >= 270)
                            {
                                p_intPosY = 1000;
                                jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intPages++;
                                jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intRows = 0;
                                strOtherDiagnose = "";
                                break;
                            }
                        }

                        // A full page leaves the loop before the index moves on. The full-page
                        // branch below advances it instead, so the next call starts with the
                        // following entry.
                        if (p_intPosY == 1000)
                            break;
                        jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intCurrentIndex++;
                    }
                    // When all entries fit, the line is finished and the page unit is restored.
                    if (p_intPosY != 1000)
                    {
                        m_blnHaveMoreLine = false;
                        p_objGrp.PageUnit = unitCach;
                    }
                    else
                    {
                        // Full-page path: draws the same column separators as clsPrintLine11, and
                        // clears m_blnFirstPrint so the next call goes straight to the leftover
                        // text.
                        p_objGrp.DrawLine(m_pen, 118, jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intPosY, 118, 269);
                        p_objGrp.DrawLine(m_pen, 128, jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intPosY + 0 + 8, 128, 269);
                        p_objGrp.DrawLine(m_pen, 138, jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intPosY + 0 + 8, 138, 269);
                        p_objGrp.DrawLine(m_pen, 148, jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intPosY + 0 + 8, 148, 269);
                        p_objGrp.DrawLine(m_pen, 158, jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intPosY + 0 + 8, 158, 269);
                        p_objGrp.DrawLine(m_pen, 168, jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intPosY + 0, 168, 269);
                        m_blnFirstPrint = false;
                        jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intCurrentIndex++;
                    }
                }
                else
                {
                    // No entries: "无" is printed as one counted 7 mm row, with its own rule from
                    // the second page on.
                    p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    if (jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                    p_objGrp.PageUnit = unitCach;
                    m_blnHaveMoreLine = false;
                    jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intRows++;
                    p_intPosY = p_intPosY + 7;
                }
            }
            /// <summary>
            /// The reset puts the shared index back to 0. Without it, a new pass would begin at the
            /// index where the last pass stopped.
            /// </summary>
            public override void m_mthReset()
            {
                jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intCurrentIndex = 0;
                m_blnHaveMoreLine = true;
                m_blnFirstPrint = true;
                m_objText1.m_mthRestartPrint();
            }
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }
        private partial class clsPrintLine13 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            /// <summary>
            /// Prints the hospital infection row after the main and other diagnoses and closes the
            /// table's column lines: element 0 is the infection name and 1 an outcome code "1"–"5".
            /// It depends on m_intRows, m_intPages and m_intPosY as clsPrintLine10, 11 and 12 left
            /// them, so it must run after them.
            /// </summary>
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public clsPrintLine13()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit unitCach = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intPages > 1)
                {
                    p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                }
                else if (jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intRows < 12)
                {
                    // On the first page with fewer than 12 counted rows, the row drops to a fixed
                    // slot: 3 rows move y down (13 − 3) × 7 = 70 mm, 11 rows move it 14 mm. If
                    // every counted row moved y 7 mm from the first data row 17 mm under
                    // m_intPosY, the row lands at m_intPosY + 108 for any count under 12. From the
                    // second page on, the branch above draws a rule at y − 1 instead, and y is
                    // left as it is.
                    p_intPosY = p_intPosY + (13 - jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intRows) * 7;
                }

                p_objGrp.DrawString("医院感染名称", m_fotPrintFont, Brushes.Black, 15, p_intPosY);

                switch (m_objDataArr[1].ToString())
                {
                    case "1":
                        p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 120, p_intPosY);
                        break;
                    case "2":
                        p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 130, p_intPosY);
                        break;
                    case "3":
                        p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 140, p_intPosY);
                        break;
                    case "4":
                        p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 150, p_intPosY);
                        break;
                    case "5":
                        p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 160, p_intPosY);
                        break;
                }
                // The name is written at x 40 instead of 33, with "无" in place of an empty string.
                p_objGrp.DrawString((m_objDataArr[0].ToString() == "" ? "无" : m_objDataArr[0].ToString()), m_fotPrintFont, Brushes.Black, 40, p_intPosY);
                jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intRows++;

                // intTemp is where the column lines end: normally 5 mm below this row's top. With
                // more than 13 rows counted, it is computed from the table top instead: 15 rows
                // give m_intPosY + 7 × 17 + 1 = m_intPosY + 120.
                int intTemp;
                intTemp = p_intPosY + 5;
                if (jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intRows > 13)
                {
                    intTemp = jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intPosY + 7 * (jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intRows + 2) + 1;
                }
                // On a later page the column lines start at y 16 and end 1 mm past intTemp. On the
                // first page, 118 and 168 start at the table head and the inner four start 8 mm
                // lower.
                if (jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intPages > 1)
                {
                    p_objGrp.DrawLine(m_pen, 118, 16, 118, intTemp + 1);
                    p_objGrp.DrawLine(m_pen, 128, 16, 128, intTemp + 1);
                    p_objGrp.DrawLine(m_pen, 138, 16, 138, intTemp + 1);
                    p_objGrp.DrawLine(m_pen, 148, 16, 148, intTemp + 1);
                    p_objGrp.DrawLine(m_pen, 158, 16, 158, intTemp + 1);

                    p_objGrp.DrawLine(m_pen, 168, 16, 168, intTemp + 1);
                }
                else
                {
                    p_objGrp.DrawLine(m_pen, 118, jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intPosY, 118, intTemp);

                    p_objGrp.DrawLine(m_pen, 128, jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intPosY + 0 + 8, 128, intTemp);

                    p_objGrp.DrawLine(m_pen, 138, jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intPosY + 0 + 8, 138, intTemp);

                    p_objGrp.DrawLine(m_pen, 148, jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intPosY + 0 + 8, 148, intTemp);

                    p_objGrp.DrawLine(m_pen, 158, jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intPosY + 0 + 8, 158, intTemp);
                    p_objGrp.DrawLine(m_pen, 168, jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intPosY + 0, 168, intTemp);
                }

                // The row is complete in one call. If it takes y to 270, the page is marked full
                // with y = 1000 and m_intPages goes up.
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 7;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intPages++;
                }
                p_objGrp.PageUnit = unitCach;
            }
            /// <summary>
            /// Zeros the shared m_intRows, which clsPrintLine11 and clsPrintLine12 add to.
            /// m_intPages and m_intPosY are not reset here.
            /// </summary>
            public override void m_mthReset()
            {
                jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainRecordPrintTool_cp.m_intRows = 0;
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }


        }
        #endregion
    }
}
