/*
 * Prints a group of rows on a medical record form page: discharge details, outpatient and
 * admission diagnoses, the discharge-diagnosis table frame, main and other diagnoses, and the
 * hospital-infection row. Each nested class overrides m_mthPrintNextLine, which switches the
 * Graphics to millimetres, draws at fixed x positions, advances the caller's p_intPosY, and clears
 * m_blnHaveMoreLine once its row is finished. clsPrintLine10 draws the table frame and sets
 * m_intPosY to the table top. clsPrintLine11, 12 and 13 read m_intPosY to draw the vertical
 * outcome columns, and they use m_intRows and m_intPages to track rows and pages. When a row would
 * reach 270 mm, p_intPosY is set to 1000 to mark a full page, and the unfinished class keeps
 * m_blnHaveMoreLine set so that it can continue in a later call. m_mthReset must run before a
 * fresh print so that the per-print flags start over.
 */
using System;
using jalmeDor;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_ts : infPrintRecord
    {
        partial class clsPrintLine7 : clsPrintLineBase
        {
            /// <summary>
            /// Prints the discharge-details row. m_objDataArr[0] is drawn at x 33, [1] at 98, [2]
            /// at 135 and [3] at 165, each on its own underline. Elements [0] and [3] are not
            /// null-checked and must be present; [1] and [2] may be null and are then skipped.
            /// Every call finishes the row and moves down 7 mm.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The caller's page unit is saved here and restored at the end, so all the literal
                // coordinates below are in millimetres only while this method runs.
                GraphicsUnit pageUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // Labels and underlines are drawn only when s_blnPrintTitle is set; the data
                // values are drawn either way, so the data can be printed onto a pre-printed form.
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("出院日期      年    月    日    时 出院科别                病床        实际住院      天", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    // Each underline sits 4 mm below the row top, under a blank gap in the label
                    // string.
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 41, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 45, p_intPosY + 4, 52, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 57, p_intPosY + 4, 63, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 68, p_intPosY + 4, 75, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 97, p_intPosY + 4, 124, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 133, p_intPosY + 4, 146, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 163, p_intPosY + 4, 172, p_intPosY + 4);
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                Font font = m_fotPrintFont;
                if (m_objDataArr[1] != null)
                {
                    // Text longer than 6 characters switches to 8 pt SimSun to fit the 97–124 mm
                    // underline. For example, a 7-character value is drawn at 8 pt and a
                    // 6-character one at the normal 10.5 pt.
                    if (m_objDataArr[1].ToString().Length > 6)
                    {
                        font = new Font("SimSun", 8);
                    }
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), font, Brushes.Black, 98, p_intPosY);
                }
                // The font is reset so the size chosen for [1] does not carry over to [2].
                font = m_fotPrintFont;
                if (m_objDataArr[2] != null)
                {
                    // ">= 7" is the same threshold as "> 6" above, so the two fields shrink at the
                    // same length.
                    if (m_objDataArr[2].ToString().Length >= 7)
                    {
                        font = new Font("SimSun", 8);
                    }
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), font, Brushes.Black, 135, p_intPosY);
                }
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 165, p_intPosY);
                p_intPosY += 7;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = pageUnit;
            }

            /// <summary>
            /// Re-arms the row so that the next print pass draws it again.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override Object m_ObjPrintLineInfo
            {
                set
                {
                    // A null value is ignored, which leaves the previous array in place. A
                    // non-null value must be an object[], or the cast throws InvalidCastException.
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
        /// Prints the outpatient-diagnosis row: m_objDataArr[0] is the diagnosis, [1] is drawn
        /// under the doctor underline at 119 mm, and [2] is the admission-condition text. Only [2]
        /// is null-checked.
        /// </summary>
        class clsPrintLine8 : clsPrintLineBase
        {
            private object[] m_objDataArr = null;
            Font m_fotPrintFont = null;
            Pen m_pen = null;
            jalmeDor.Base.Control.clsPrintRichTextContext m_objText1 = null;

            /// <summary>
            /// The pen is 0.1 wide in the Graphics' current page unit, which is millimetres
            /// whenever the draw methods use it.
            /// </summary>
            public clsPrintLine8()
            {
                m_fotPrintFont = new Font("SimSun", 10.5f);
                m_pen = new Pen(Brushes.Black, 0.1f);
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit pageUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle == true)
                {
                    p_objGrp.DrawString("门(急)诊诊断                              门(急)诊医生           入院时情况：  1.危 2.急 3.一般", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 38, p_intPosY + 4, 92, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 117, p_intPosY + 4, 136, p_intPosY + 4);
                    // A 3 mm square is drawn after the condition options on the title line.
                    p_objGrp.DrawRectangle(m_pen, 158, p_intPosY, 3, 3);
                }
                // The admission condition text is drawn over the 3 mm box at 158 mm.
                if (m_objDataArr[2] != null)
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 158, p_intPosY);

                // [1] is dereferenced without a null check, so callers must always supply it.
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 119, p_intPosY);
                Font font = m_fotPrintFont;
                // By default the diagnosis wraps inside an 80 × 25 mm box that starts at x 40,
                // just right of the label.
                RectangleF strBounds = new RectangleF(40, p_intPosY, 80, 25);
                StringFormat strFormat = new StringFormat();
                // A diagnosis longer than 15 characters is drawn at 8 pt in a narrower 55 mm box
                // that starts 2 mm higher and is 35 mm tall. FitBlackBox lets glyphs overhang the
                // layout box instead of being clipped.
                if (m_objDataArr[0].ToString().Length > 15)
                {
                    font = new Font("SimSun", 8);
                    strBounds = new RectangleF(40, p_intPosY - 2, 55, 35);
                    strFormat.FormatFlags = StringFormatFlags.FitBlackBox;
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(), font, Brushes.Black, strBounds, strFormat);
                m_blnHaveMoreLine = false;
                // This row advances 6 mm, while the neighbouring rows advance 7 mm.
                p_intPosY += 6;
                p_objGrp.PageUnit = pageUnit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }

            public override Object m_ObjPrintLineInfo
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
        /// Prints the admission-diagnosis row. Every element of m_objDataArr except the last is a
        /// diagnosis part, and the last is the confirmation date drawn at 161 mm. An array with
        /// fewer than two elements prints only the title, if that is enabled.
        /// </summary>
        class clsPrintLine9 : clsPrintLineBase
        {
            private object[] m_objDataArr = null;
            private object[] m_objSubDataArr = null;
            Font m_fotPrintFont = null;
            Pen m_pen = null;
            jalmeDor.Base.Control.clsPrintRichTextContext m_objText1 = null;
            
            public clsPrintLine9()
            {
                m_fotPrintFont = new Font("SimSun", 10.5f);
                m_pen = new Pen(Brushes.Black, 0.1f);
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }
            
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit pageUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle == true)
                {
                    p_objGrp.DrawString("入院诊断                                                       入院后确诊日期     年    月    日", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 132, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 160, p_intPosY + 4, 168, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 173, p_intPosY + 4, 180, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 184, p_intPosY + 4, 191, p_intPosY + 4);
                }

                // This 8 pt font is used only when the joined text is too wide for one line at the
                // normal size.
                Font font = new Font("SimSun", 8);
                RectangleF strBounds = new RectangleF(33, p_intPosY, 200, 25);
                StringFormat strFormat = new StringFormat();

                int pPosY = p_intPosY;
                string strOutputMsg = "";
                // The parts are joined with a trailing space after each one. For example, {"A",
                // "B", "date"} becomes "A B " and "date" is drawn at x 161.
                if (m_objDataArr.Length > 1)
                {
                    for (int i = 0; i < m_objDataArr.Length - 1; i++)
                    {
                        strOutputMsg += m_objDataArr[i].ToString() + " ";
                    }

                    p_objGrp.DrawString(m_objDataArr[m_objDataArr.Length - 1].ToString(), m_fotPrintFont, Brushes.Black, 161, p_intPosY);

                    float fltLength;
                    // Because the page unit is millimetres here, the measured width is in
                    // millimetres and can be compared directly with the 100 mm box.
                    fltLength = p_objGrp.MeasureString(strOutputMsg, m_fotPrintFont).Width;
                    
                    strBounds = new RectangleF(33, pPosY, 100, 25);
                    // There are three tiers. Text up to 100 mm wide uses the normal font in a 100
                    // × 25 box. Text from 100 to 200 mm uses 8 pt in a box 50 mm tall. Anything
                    // wider uses 8 pt in a box 75 mm tall. Both taller boxes start 2 mm higher.
                    if (fltLength <= 100)
                    {
                        p_objGrp.DrawString(strOutputMsg, m_fotPrintFont, Brushes.Black, strBounds);    
                        fltLength = p_objGrp.MeasureString(strOutputMsg, font).Width;
                    }
                    else if (fltLength > 100 && fltLength <= 200)
                    {
                        strBounds = new RectangleF(33, pPosY - 2, 100, 50);
                        p_objGrp.DrawString(strOutputMsg, font, Brushes.Black, strBounds);
                    }
                    else
                    {
                        strBounds = new RectangleF(33, pPosY - 2, 100, 75);
                        p_objGrp.DrawString(strOutputMsg, font, Brushes.Black, strBounds);
                    }
                }

                m_blnHaveMoreLine = false;
                // The row always advances 7 mm, however many lines the wrapped diagnosis took.
                p_intPosY += 7;
                p_objGrp.PageUnit = pageUnit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }

            public override Object m_ObjPrintLineInfo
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
        /// Draws the frame of the discharge-diagnosis table: the top rule, the side borders, the
        /// outcome heading and 23 row rules. It stores the table top in m_intPosY, and later rows
        /// draw their vertical columns from there. m_objDataArr is accepted but not drawn.
        /// </summary>
        class clsPrintLine10 : clsPrintLineBase
        {
            private object[] m_objDataArr = null;
            private Font m_fotPrintFont = null;
            Pen m_pen = null;
            
            public clsPrintLine10()
            {
                m_fotPrintFont = new Font("SimSun", 10.5f);
                m_pen = new Pen(Brushes.Black, 0.1f);
            }
            
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit pageUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // The other row classes take the top of their vertical column lines from
                // m_intPosY.
                m_intPosY = p_intPosY;
                if (s_blnPrintTitle == true)
                {
                    p_objGrp.DrawLine(m_pen, 13, p_intPosY, 197, p_intPosY);
                    // The side borders run from a fixed 39 mm down to 269 mm, whatever the current
                    // p_intPosY is.
                    p_objGrp.DrawLine(m_pen, 13, 39, 13, 269);
                    p_objGrp.DrawLine(m_pen, 197, 39, 197, 269);

                    // This short rule under the outcome heading spans 118–168 mm, the same x range
                    // as the column lines that clsPrintLine11–13 draw.
                    p_objGrp.DrawLine(m_pen, 118, p_intPosY + 8, 168, p_intPosY + 8);
                    p_objGrp.DrawString("出院情况", m_fotPrintFont, Brushes.Black, 135, p_intPosY + 2);
                    p_objGrp.DrawString("出院诊断", m_fotPrintFont, Brushes.Black, 58, p_intPosY + 6);
                    p_objGrp.DrawString("ICD-10", m_fotPrintFont, Brushes.Black, 175, p_intPosY + 6);
                    // The five outcome labels start at 118, 128, 138, 148 and 158 mm. The tick
                    // marks the later rows draw at 120–160 mm fall under these labels.
                    p_objGrp.DrawString("1治愈", m_fotPrintFont, Brushes.Black, 118, p_intPosY + 10);
                    p_objGrp.DrawString("2好转", m_fotPrintFont, Brushes.Black, 128, p_intPosY + 10);
                    p_objGrp.DrawString("3未愈", m_fotPrintFont, Brushes.Black, 138, p_intPosY + 10);
                    p_objGrp.DrawString("4死亡", m_fotPrintFont, Brushes.Black, 148, p_intPosY + 10);
                    p_objGrp.DrawString("5其他", m_fotPrintFont, Brushes.Black, 158, p_intPosY + 10);

                    // Trace: the header takes 15 mm and the 23 rules add 23 × 7 = 161, so
                    // p_intPosY is 176 mm further down. Subtracting 159 leaves a net advance of 17
                    // mm, so the first diagnosis row lands just under the header, between the
                    // pre-ruled lines.
                    p_intPosY = p_intPosY + 15;
                    for (int i = 1; i <= 23; i++)
                    {
                        p_objGrp.DrawLine(m_pen, 13, p_intPosY, 197, p_intPosY);
                        p_intPosY = p_intPosY + 7;
                    }
                    p_intPosY = p_intPosY - 159;
                }
                else
                {
                    // The advance is the same 17 mm as the titled branch, so data rows line up
                    // with the table even when the grid is not printed.
                    p_intPosY = p_intPosY + 17;
                }

                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = pageUnit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override Object m_ObjPrintLineInfo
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
        /// Prints the main diagnosis with its outcome tick and code. If the wrapped text reaches
        /// the bottom of the page, the method stops, and a later call resumes from the text left
        /// over.
        /// </summary>
        class clsPrintLine11 : clsPrintLineBase
        {
            private object[] m_objDataArr = null;
            Font m_fotPrintFont = null;
            Pen m_pen = null;
            jalmeDor.Base.Control.clsPrintRichTextContext m_objText1 = null;
            /// <summary>
            /// m_blnFirstPrint makes the label, tick and code print only once per print pass.
            /// strMainDiagnose keeps the text not yet printed from one call to the next.
            /// </summary>
            bool m_blnFirstPrint = true;
            string strMainDiagnose = "";

            public clsPrintLine11()
            {
                m_fotPrintFont = new Font("SimSun", 10.5f);
                m_pen = new Pen(Brushes.Black, 0.1f);
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }
            
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit pageUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (m_blnFirstPrint)
                {
                    strMainDiagnose = m_objDataArr[0].ToString();
                    p_objGrp.DrawString("主要诊断", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    // Outcome codes "0"–"4" put a tick at 120–160 mm, 10 mm apart. Any other value
                    // gets no tick. The other-diagnosis and infection rows use codes "1"–"5" for
                    // the same positions.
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

                // The text is wrapped every 22 characters, one row per 7 mm, and each row adds to
                // m_intRows. For example, a 50-character diagnosis prints 22 characters, then 22,
                // then the last 6, using three rows and 21 mm.
                while (strMainDiagnose.Length > 22)
                {
                    p_objGrp.DrawString(strMainDiagnose.Substring(0, 22), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    m_intRows++;
                    p_intPosY = p_intPosY + 7;
                    strMainDiagnose = strMainDiagnose.Substring(22);
                    // 270 mm is the usable page bottom. Setting p_intPosY to 1000 marks the page
                    // as full, m_intPages counts the break, and the unprinted text stays in
                    // strMainDiagnose.
                    if (p_intPosY >= 270)
                    {
                        p_intPosY = 1000;
                        m_intPages++;
                        break;
                    }
                }
                // Only when the page did not fill is the last fragment drawn and m_blnHaveMoreLine
                // cleared. A row that ends exactly at the limit still raises the 1000 marker for
                // whatever prints next.
                if (p_intPosY != 1000)
                {
                    p_objGrp.DrawString(strMainDiagnose, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    m_intRows++;

                    m_blnHaveMoreLine = false;
                    p_intPosY = p_intPosY + 7;
                    if (p_intPosY >= 270)
                    {
                        p_intPosY = 1000;
                        m_intPages++;
                    }
                    p_objGrp.PageUnit = pageUnit;
                }
                else
                {
                    // When the page is full, the outcome column lines are closed off down to 269
                    // mm, the bottom of the side borders. m_blnHaveMoreLine is not changed in this
                    // branch.
                    p_objGrp.DrawLine(m_pen, 118, m_intPosY, 118, 269);
                    p_objGrp.DrawLine(m_pen, 128, m_intPosY + 8, 128, 269);
                    p_objGrp.DrawLine(m_pen, 138, m_intPosY + 8, 138, 269);
                    p_objGrp.DrawLine(m_pen, 148, m_intPosY + 8, 148, 269);
                    p_objGrp.DrawLine(m_pen, 158, m_intPosY + 8, 158, 269);
                    p_objGrp.DrawLine(m_pen, 168, m_intPosY, 168, 269);
                }
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_blnFirstPrint = true;
                m_objText1.m_mthRestartPrint();
            }

            public override Object m_ObjPrintLineInfo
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
        /// Prints the "other diagnoses" list. Each element of m_objDataArr is an object[] holding
        /// the diagnosis text [0], an outcome code [1] ("1"–"5" ticks at 120–160 mm) and a code [2]
        /// drawn at 168 mm. m_intCurrentIndex and strOtherDiagnose let the list continue across
        /// pages.
        /// </summary>
        class clsPrintLine12 : clsPrintLineBase
        {
            private object[] m_objDataArr = null;
            private object[] m_objSubDataArr = null;
            Font m_fotPrintFont = null;
            Pen m_pen = null;
            jalmeDor.Base.Control.clsPrintRichTextContext m_objText1 = null;
            bool m_blnFirstPrint = true;
            /// <summary>
            /// This holds the part of a diagnosis that did not fit when the page filled, and it is
            /// printed first on the next call.
            /// </summary>
            string strOtherDiagnose = "";

            public clsPrintLine12()
            {
                m_fotPrintFont = new Font("SimSun", 10.5f);
                m_pen = new Pen(Brushes.Black, 0.1f);
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit pageUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                // The label prints only on the first call. Later calls start by finishing the item
                // that was split over the page break.
                if (m_blnFirstPrint)
                {
                    p_objGrp.DrawString("其他诊断", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                }
                else
                {
                    // On a continuation call, each leftover row gets its own separator 1 mm above
                    // it. This wrap loop does not check the 270 mm limit.
                    while (strOtherDiagnose.Length > 22)
                    {
                        p_objGrp.DrawString(strOtherDiagnose.Substring(0, 22), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                        m_intRows++;
                        p_intPosY = p_intPosY + 7;
                        strOtherDiagnose = strOtherDiagnose.Substring(22);
                    }
                    p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 10, p_intPosY-1, 200, p_intPosY-1);
                    p_intPosY = p_intPosY + 7;
                }

                // A null or empty list goes to the else branch at the end, which prints a single
                // "无" row.
                if (m_objDataArr != null && m_objDataArr.Length > 0)
                {
                    while (m_intCurrentIndex < m_objDataArr.Length)
                    {
                        m_objSubDataArr = (object[])m_objDataArr[m_intCurrentIndex];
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

                        strOtherDiagnose = m_objSubDataArr[0].ToString();

                        // An empty diagnosis prints "无" and counts a row, but does not advance
                        // p_intPosY. The empty text then skips the wrap loop and falls through to
                        // the final-fragment draw, which advances 7 mm.
                        if (strOtherDiagnose == "")
                        {
                            p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                            if (m_intPages>1)
                                p_objGrp.DrawLine(m_pen, 10, p_intPosY-1, 200, p_intPosY-1);
                            m_intRows++;
                        }
                        
                        while (strOtherDiagnose.Length > 22)
                        {
                            p_objGrp.DrawString(strOtherDiagnose.Substring(0, 22), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                            // Separator lines are drawn only once m_intPages exceeds 1. Only those
                            // later pages need them, because clsPrintLine10 rules its grid on the
                            // first page.
                            if (m_intPages > 1)
                                p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                            m_intRows++;
                            p_intPosY = p_intPosY + 7;
                            // If the page fills partway through an item, the rest of the text is
                            // kept in strOtherDiagnose before the break. m_intRows restarts at 0
                            // for the new page.
                            if (p_intPosY >= 270)
                            {
                                p_intPosY = 1000;
                                m_intPages++;
                                m_intRows = 0;
                                strOtherDiagnose = strOtherDiagnose.Substring(22);
                                break;
                            }
                            strOtherDiagnose = strOtherDiagnose.Substring(22);
                        }
                        if (p_intPosY != 1000)
                        {
                            p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                            if (m_intPages > 1)
                                p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                            m_intRows++;
                            p_intPosY = p_intPosY + 7;
                            // If the page fills right after an item's last fragment,
                            // strOtherDiagnose is cleared. The continuation call then draws an
                            // empty string and moves down one row before the next item.
                            if (p_intPosY >= 270)
                            {
                                p_intPosY = 1000;
                                m_intPages++;
                                m_intRows = 0;
                                strOtherDiagnose = "";
                                break;
                            }
                        }

                        // The 1000 marker stops the outer loop without advancing
                        // m_intCurrentIndex. The else branch below advances it instead.
                        if (p_intPosY == 1000)
                            break;
                        m_intCurrentIndex++;
                    }
                    if (p_intPosY != 1000)
                    {
                        m_blnHaveMoreLine = false;
                        p_objGrp.PageUnit = pageUnit;
                    }
                    else
                    {
                        // When the page is full, the outcome columns are drawn down to 269 mm.
                        // m_blnFirstPrint is cleared so that the next call prints the leftover
                        // text and skips the label. The index moves past the item that was split,
                        // because its remainder is already held in strOtherDiagnose.
                        p_objGrp.DrawLine(m_pen, 118, m_intPosY, 118, 269);
                        p_objGrp.DrawLine(m_pen, 128, m_intPosY + 8, 128, 269);
                        p_objGrp.DrawLine(m_pen, 138, m_intPosY + 8, 138, 269);
                        p_objGrp.DrawLine(m_pen, 148, m_intPosY + 8, 148, 269);
                        p_objGrp.DrawLine(m_pen, 158, m_intPosY + 8, 158, 269);
                        p_objGrp.DrawLine(m_pen, 168, m_intPosY, 168, 269);
                        m_blnFirstPrint = false;
                        m_intCurrentIndex++;
                    }
                }
                else
                {
                    // For an empty list, "无" fills one row and the row is finished.
                    p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    if (m_intPages > 1)
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    p_objGrp.PageUnit = pageUnit;
                    m_blnHaveMoreLine = false;
                    m_intRows++;
                    p_intPosY = p_intPosY + 7;
                }
            }

            /// <summary>
            /// m_intCurrentIndex must go back to 0 here, or a second print pass would start partway
            /// through the list.
            /// </summary>
            public override void m_mthReset()
            {
                m_intCurrentIndex = 0;
                m_blnHaveMoreLine = true;
                m_blnFirstPrint = true;
                m_objText1.m_mthRestartPrint();
            }

            public override Object m_ObjPrintLineInfo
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

        partial class clsPrintLine13 : clsPrintLineBase
        {
            /// <summary>
            /// Prints the hospital-infection row, the last row of the diagnosis table, and draws
            /// the vertical outcome columns down to it. m_objDataArr[0] is the infection name,
            /// where an empty value prints "无", and [1] is an outcome code "1"–"5".
            /// </summary>
            private object[] m_objDataArr = null;
            Font m_fotPrintFont = null;
            Pen m_pen = null;
            jalmeDor.Base.Control.clsPrintRichTextContext m_objText1 = null;

            public clsPrintLine13()
            {
                m_fotPrintFont = new Font("SimSun", 10.5f);
                m_pen = new Pen(Brushes.Black, 0.1f);
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit pageUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // On later pages the row gets its own separator. On the first page, the code below
                // can move the row further down.
                if (m_intPages > 1)
                {
                    p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                }
                else
                {
                    // On the first page, when fewer than 12 rows have been used, the row is pushed
                    // down to the 14th slot. For example, with m_intRows = 5, p_intPosY moves down
                    // (13 − 5) × 7 = 56 mm. With 12 or more rows it prints in place.
                    if (m_intRows < 12)
                    {
                        p_intPosY = p_intPosY + (13 - m_intRows) * 7;
                    }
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
                p_objGrp.DrawString(m_objDataArr[0].ToString() == "" ? "无" : m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 40, p_intPosY);
                m_intRows++;

                int intDate;
                // intDate is the y value where the column lines end, normally 5 mm below this
                // row's top.
                intDate = p_intPosY + 5;
                // After more than 13 rows, the end point is worked out from the table top instead.
                // For example, with m_intRows = 14 after the increment above, the lines end at
                // m_intPosY + 16 × 7 + 1 = m_intPosY + 113 mm.
                if (m_intRows > 13)
                {
                    intDate = m_intPosY + (m_intRows + 2) * 7 + 1;
                }

                if (m_intPages > 1)
                {
                    // On a continuation page, the columns run from 16 mm down to this row, 1 mm
                    // further than on the first page.
                    p_objGrp.DrawLine(m_pen, 118, 16, 118, intDate + 1);
                    p_objGrp.DrawLine(m_pen, 128, 16, 128, intDate + 1);
                    p_objGrp.DrawLine(m_pen, 138, 16, 138, intDate + 1);
                    p_objGrp.DrawLine(m_pen, 148, 16, 148, intDate + 1);
                    p_objGrp.DrawLine(m_pen, 158, 16, 158, intDate + 1);
                    p_objGrp.DrawLine(m_pen, 168, 16, 168, intDate + 1);
                }
                else
                {
                    // On the first page, the outer columns at 118 and 168 mm start at the table
                    // top. The inner four start 8 mm lower, under the heading rule drawn by
                    // clsPrintLine10.
                    p_objGrp.DrawLine(m_pen, 118, m_intPosY, 118, intDate);
                    p_objGrp.DrawLine(m_pen, 128, m_intPosY + 8, 128, intDate);
                    p_objGrp.DrawLine(m_pen, 138, m_intPosY + 8, 138, intDate);
                    p_objGrp.DrawLine(m_pen, 148, m_intPosY + 8, 148, intDate);
                    p_objGrp.DrawLine(m_pen, 158, m_intPosY + 8, 158, intDate);
                    p_objGrp.DrawLine(m_pen, 168, m_intPosY, 168, intDate);
                }

                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 7;
                // Reaching 270 mm sets the same 1000 full-page marker and page count as the rows
                // above.
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                p_objGrp.PageUnit = pageUnit;
            }

            public override void m_mthReset()
            {
                // Clearing m_intRows here starts a fresh count of used rows for this class before
                // a new print pass.
                m_intRows = 0;
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }
        }
    }
}
