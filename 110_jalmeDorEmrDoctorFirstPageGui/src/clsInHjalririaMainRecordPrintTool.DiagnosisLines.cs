/*
 * Draws the diagnosis part of an inpatient first-page record onto a GDI+ page, with one nested
 * print-line class per section: outpatient diagnosis, admission diagnosis, the discharge table
 * frame, main diagnosis, other diagnoses, the hospital-infection row and pathology diagnosis. Each
 * class receives its values as an object[] through m_ObjPrintLineInfo. Each drawing method
 * switches the Graphics to millimetres, advances the ref y position and restores the caller's page
 * unit. m_mthReset sets m_blnHaveMoreLine to true, and a line sets it back to false once its
 * section is fully printed. A row that reaches y 270 sets y to 1000 and increments m_intPages,
 * which marks a page break, while m_intRows and m_intPosY supply the row count and block top that
 * the infection row uses to size the table columns.
 */
using jalmeDor.Emr.Base.Gui;
using System.Drawing.Printing;
using System.Drawing;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global;
using jalmeDor.Emr.Control.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Emr.Doctor.FirstPage.Assist;
using System.Windows.Forms;
using jalmeDor.Emr.ValueObject.EmrRecord;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool : infPrintRecord
    {

        #region clsPrintLine7

        private partial class clsPrintLine7 : clsPrintLineBase
        {
            /// <summary>
            /// Only sets the line back to having output; no drawing state is touched here.
            /// </summary>
            public override void m_mthReset()
            {                
                m_blnHaveMoreLine = true;                
            }

            /// <summary>
            /// The getter returns the base field m_objPrintLineInfo, while the setter stores into
            /// m_objDataArr. A null value is ignored, so the previous array stays, and a value that
            /// is not an object[] throws InvalidCastException.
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

        #endregion

        #region clsPrintLine8

        private class clsPrintLine8 : clsPrintLineBase
        {
            public clsPrintLine8()
            {
                // Rich-text context in 10.5 pt SimSun; this class only restarts it in m_mthReset.
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            private clsPrintRichTextContext m_objText1;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            /// <summary>
            /// Pen width is in page units, so under the millimetre unit set while printing it draws
            /// 0.1 mm lines.
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// Prints one fixed-height row: the optional title with its underlines, m_objDataArr[0]
            /// as the diagnosis at x 40, [1] at x 119 and [2] at the square at x 158, then advances
            /// y by 6 mm. [0] and [1] must be non-null or ToString throws.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Saves the caller's unit so it can be restored at the end; every coordinate below
                // is in millimetres.
                GraphicsUnit p_objGraphicsUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                // s_blnPrintTitle decides only whether the printed form labels and rules appear;
                // data values are drawn either way.
                if (s_blnPrintTitle)
                {
                    // Labels: outpatient diagnosis, outpatient doctor, and admission condition
                    // with the choices 1 critical, 2 urgent, 3 general.
                    p_objGrp.DrawString("门(急)诊诊断                              门(急)诊医生           入院时情况：  1.危 2.急 3.一般",
                         m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    // Underlines for the diagnosis field (x 38–92) and the doctor field (x
                    // 117–136), 4 mm below the text top; the 3 mm square at x 158 is the box for
                    // the condition choice.
                    p_objGrp.DrawLine(m_pen, 38, p_intPosY + 4, 92, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 117, p_intPosY + 4, 136, p_intPosY + 4);
                    p_objGrp.DrawRectangle(m_pen, 158, p_intPosY, 3, 3);
                }

                    // [2] is drawn at the same x as the square and is skipped when null.
                    if (m_objDataArr[2] != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[2].ToString(),
                            m_fotPrintFont, Brushes.Black, 158, p_intPosY);
                    }

                p_objGrp.DrawString(m_objDataArr[1].ToString(),
                     m_fotPrintFont, Brushes.Black, 119, p_intPosY);

                Font font = m_fotPrintFont;
                // Default text box: 80 × 25 mm at x 40 in 10.5 pt, which reaches x 120, past the
                // doctor value at x 119.
                RectangleF rect1 = new RectangleF(40, p_intPosY, 80, 25);//门~院医生宽度
                StringFormat format1 = new StringFormat();
                // Text of more than 15 characters switches to 8 pt in a 55 × 35 mm box raised 2
                // mm. The box ends at x 95, so, for example, a 20-character diagnosis wraps
                // downward instead of running into the doctor column.
                if (m_objDataArr[0].ToString().Length > 15)
                {
                    font = new Font("SimSun", 8);
                    rect1 = new RectangleF(40, p_intPosY - 2, 55, 35);//门~院医生宽度
                    format1.FormatFlags = StringFormatFlags.FitBlackBox;
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(),
                      font, Brushes.Black, rect1, format1);
                // One call prints the whole row, so the line reports no more output.
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 6;
                p_objGrp.PageUnit = p_objGraphicsUnit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }

            private object[] m_objDataArr = null;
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

        #region clsPrintLine9

        private class clsPrintLine9 : clsPrintLineBase
        {
            public clsPrintLine9()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));

            }

            private clsPrintRichTextContext m_objText1;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// Prints the admission diagnosis row. Every element except the last is joined into one
            /// space-separated string at x 33, and the last element is drawn at x 161 in the
            /// confirmation-date area. An array of length 0 or 1 prints only the title, if titles
            /// are enabled; y advances 7 mm.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit p_objGraphicsUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    // Labels: admission diagnosis, then the confirmation date with year, month and
                    // day slots; the three short lines at x 160–168, 173–180 and 184–191 underline
                    // those slots.
                    p_objGrp.DrawString("入院诊断                                                       入院后确诊日期     年    月    日",
                        m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    // Underline of the diagnosis field, x 31–132.
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 132, p_intPosY + 4);

                    p_objGrp.DrawLine(m_pen, 160, p_intPosY + 4, 168, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 173, p_intPosY + 4, 180, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 184, p_intPosY + 4, 191, p_intPosY + 4);
                }

                Font font = new Font("SimSun", 8);
                RectangleF rect1 = new RectangleF(33, p_intPosY, 200, 25);//门~院诊断
                StringFormat format1 = new StringFormat();
                // x keeps the row top for the text boxes built below.
                int x = p_intPosY;
                string dizz = "";
                if (m_objDataArr.Length > 1)
                {
                    // Example: {"A", "B", "D"} gives dizz "A B " with a trailing space, and "D"
                    // goes to the date position.
                    for (int i = 0; i < m_objDataArr.Length - 1; i++)
                    {
                     
                        dizz = dizz + m_objDataArr[i].ToString() + " ";
                    }

                    p_objGrp.DrawString(m_objDataArr[m_objDataArr.Length - 1].ToString(),
                      m_fotPrintFont, Brushes.Black, 161, p_intPosY);

                    float daozy;
                    // The width is measured in the 10.5 pt font; because PageUnit is millimetres,
                    // the result is in mm and is compared against the 100 mm box width.
                    daozy = p_objGrp.MeasureString(dizz, m_fotPrintFont).Width;

                    rect1 = new RectangleF(33, x, 100, 25);

                    // Up to 100 mm, the text fits one 10.5 pt line. Up to 200 mm, it switches to 8
                    // pt in a 50 mm tall box raised 2 mm; beyond that, the box is 75 mm tall. The
                    // width stays 100 mm, so longer text wraps downward: a 150 mm string drawn at
                    // 8 pt becomes about two lines.
                    if (daozy <= 100)
                    {
                        p_objGrp.DrawString(dizz, m_fotPrintFont, Brushes.Black, rect1);
                        daozy = p_objGrp.MeasureString(dizz, font).Width;
                    }
                    else if (daozy <= 200)
                    {
                        rect1 = new RectangleF(33, x - 2, 100, 50);
                        p_objGrp.DrawString(dizz, font, Brushes.Black, rect1);
                    }
                    else
                    {
                        rect1 = new RectangleF(33, x - 2, 100, 75);
                        p_objGrp.DrawString(dizz, font, Brushes.Black, rect1);
                    }

                }

                // Whole row printed in one call.
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 7;
                p_objGrp.PageUnit = p_objGraphicsUnit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }

            private object[] m_objDataArr = null;
            private object[] m_objSubDataArr = null;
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

        #region clsPrintLine10

        private class clsPrintLine10 : clsPrintLineBase
        {
            public clsPrintLine10()
            { }

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// Draws the discharge table frame and header when titles are on. In both branches, y
            /// ends 17 mm below where it started, which is where the main diagnosis row begins.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit p_objGraphicsUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // m_intPosY records the top of the discharge block; the outcome column lines drawn
                // by later rows start from it.
                m_intPosY = p_intPosY;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawLine(m_pen, 13, p_intPosY, 197, p_intPosY);//出院情况上边框
                    // The table's side borders use fixed page coordinates, 39–269 mm, not the
                    // current y.
                    p_objGrp.DrawLine(m_pen, 13, 39, 13, 269);//表格左边框
                    p_objGrp.DrawLine(m_pen, 197, 39, 197, 269);//表格右边框
                    // The underline of the discharge-condition heading spans only the five outcome
                    // columns, x 118–168.
                    p_objGrp.DrawLine(m_pen, 118, p_intPosY + 8, 168, p_intPosY + 8);//出院情况下边框

                    // Headings: discharge condition over the outcome columns, discharge diagnosis
                    // on the left and the ICD-10 code on the right.
                    p_objGrp.DrawString("出院情况",
                        m_fotPrintFont, Brushes.Black, 135, p_intPosY + 2);
                    p_objGrp.DrawString("出院诊断",
                    m_fotPrintFont, Brushes.Black, 58, p_intPosY + 6);//出院诊断
                    p_objGrp.DrawString("ICD-10",
                        m_fotPrintFont, Brushes.Black, 175, p_intPosY + 6);//ICD-10编码
                    // Outcome headings (1 cured, 2 improved, 3 not cured, 4 died, 5 other) sit 10
                    // mm apart at x 118–158; the tick marks of later rows are 2 mm to the right,
                    // at x 120–160.
                    p_objGrp.DrawString("1治愈",
                    m_fotPrintFont, Brushes.Black, 118, p_intPosY + 10);
                    p_objGrp.DrawString("2好转",
                    m_fotPrintFont, Brushes.Black, 128, p_intPosY + 10);
                    p_objGrp.DrawString("3未愈",
                    m_fotPrintFont, Brushes.Black, 138, p_intPosY + 10);
                    p_objGrp.DrawString("4死亡",
                    m_fotPrintFont, Brushes.Black, 148, p_intPosY + 10);
                    p_objGrp.DrawString("5其他",
                    m_fotPrintFont, Brushes.Black, 158, p_intPosY + 10);

                    // Row rules start 15 mm below the block top.
                    p_intPosY = p_intPosY + 15;
                    int i;
                    // Draws 23 rules 7 mm apart. With a block top of 100, they run from 115 to
                    // 269, meeting the bottom of the side borders, and y ends at 276.
                    for (i = 1; i <= 23; i++)
                    {
                        p_objGrp.DrawLine(m_pen, 13, p_intPosY, 197, p_intPosY);
                        p_intPosY = p_intPosY + 7;
                    }
                    // Backs off 159 mm so y lands 17 mm below the block top (276 − 159 = 117 for a
                    // top of 100), the same as the untitled branch.
                    p_intPosY = p_intPosY - 159;
                }
                else
                {
                    // Without titles, the same 17 mm are skipped so the rows below keep their
                    // positions.
                    p_intPosY = p_intPosY + 17;
                }

                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = p_objGraphicsUnit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            private object[] m_objDataArr = null;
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

        #region clsPrintLine11

        private class clsPrintLine11 : clsPrintLineBase
        {
            public clsPrintLine11()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            private clsPrintRichTextContext m_objText1;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// Stays true until the label, outcome tick and ICD code have been drawn, so a
            /// continuation after a page break prints only the remaining text.
            /// </summary>
            private bool m_blnFirstPrint = true;

            /// <summary>
            /// Main diagnosis text still to print; each row consumes 22 characters from the front.
            /// </summary>
            string strMainDiagnose="";
            /// <summary>
            /// Expects m_objDataArr as {diagnosis text, outcome code, ICD code}. The text is split
            /// into 22-character rows 7 mm apart at x 33. When a row reaches y 270, y becomes 1000,
            /// m_intPages is incremented and the remainder waits for the next call, with
            /// m_blnHaveMoreLine still true.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit p_objGraphicsUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (m_blnFirstPrint)
                {
                    strMainDiagnose = m_objDataArr[0].ToString();

                    p_objGrp.DrawString("主要诊断", m_fotPrintFont, Brushes.Black, 15, p_intPosY);

                    // Codes "0" to "4" put the tick at x 120–160 in 10 mm steps; any other value
                    // prints no tick.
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
                    // The ICD code goes in the rightmost column at x 168.
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 168, p_intPosY);
                    m_blnFirstPrint = false;
                }
                // Example: a 50-character diagnosis prints 22 characters, then 22 more, then the
                // last 6, using 3 rows and 21 mm.
                while (strMainDiagnose.Length > 22)
                {
                    p_objGrp.DrawString(strMainDiagnose.Substring(0, 22), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    m_intRows = m_intRows + 1;
                    p_intPosY = p_intPosY + 7;
                    // The remainder is cut before breaking, so the next call resumes with exactly
                    // the unprinted characters.
                    if (p_intPosY >= 270)
                    {
                        p_intPosY = 1000;
                        m_intPages = m_intPages + 1;
                        strMainDiagnose = strMainDiagnose.Substring(22);
                        break;
                    }
                    strMainDiagnose = strMainDiagnose.Substring(22);
                }
                // Not at the page break: print the last piece of 22 characters or fewer, finish
                // the line and restore the page unit.
                if (p_intPosY != 1000)
                {
                    p_objGrp.DrawString(strMainDiagnose, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    m_intRows = m_intRows + 1;
                    m_blnHaveMoreLine = false;
                    p_intPosY = p_intPosY + 7;
                    // The final row can also fill the page. y then becomes the page-break value
                    // for what follows, but this line is already finished.
                    if (p_intPosY >= 270)
                    {
                        p_intPosY = 1000;
                        m_intPages = m_intPages + 1;
                    }
                    p_objGrp.PageUnit = p_objGraphicsUnit;
                    return;
                }
                else
                {
                    // Page-break path: extends the outcome dividers from the block top down to 269
                    // mm to close this page's table. The inner dividers start 8 mm lower, at the
                    // heading underline that clsPrintLine10 draws from the same block top.
                    p_objGrp.DrawLine(m_pen, 118, m_intPosY, 118, 269);//治愈下边框
                    p_objGrp.DrawLine(m_pen, 128, m_intPosY + 8, 128, 269);//好转边框
                    p_objGrp.DrawLine(m_pen, 138, m_intPosY + 8, 138, 269);//未愈边框
                    p_objGrp.DrawLine(m_pen, 148, m_intPosY + 8, 148, 269);//死亡边框
                    p_objGrp.DrawLine(m_pen, 158, m_intPosY + 8, 158, 269);//其他边框
                    p_objGrp.DrawLine(m_pen, 168, m_intPosY, 168, 269);//出院情况右边框
                }
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                // Also sets m_blnFirstPrint back to true, so the next print re-reads the text and
                // redraws the label, tick and code.
                m_blnFirstPrint = true;
                m_objText1.m_mthRestartPrint();
            }

            private object[] m_objDataArr = null;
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

        #region clsPrintLine12

        private class clsPrintLine12 : clsPrintLineBase
        {
            public clsPrintLine12()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            private clsPrintRichTextContext m_objText1;


            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// Stays true until a page break, so the label is printed once and later calls start by
            /// finishing the carried text.
            /// </summary>
            private bool m_blnFirstPrint = true;

            /// <summary>
            /// Holds the unfinished text of an entry across a page break.
            /// </summary>
            string strOtherDiagnose = "";
            /// <summary>
            /// Prints the other diagnoses from m_objDataArr, starting at m_intCurrentIndex. Each
            /// element is an object[] {text, outcome code, ICD code}. An entry with empty text
            /// prints "无" (none), and a null or empty array prints a single "无" row.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit p_objGraphicsUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (m_blnFirstPrint)
                {
                    p_objGrp.DrawString("其他诊断", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                }
                else if (strOtherDiagnose != "")
                {
                    while (strOtherDiagnose.Length > 22)
                    {
                        p_objGrp.DrawString(strOtherDiagnose.Substring(0, 22), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                        m_intRows = m_intRows + 1;
                        p_intPosY = p_intPosY + 7;
                        strOtherDiagnose = strOtherDiagnose.Substring(22);
                
                    }
                    p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    p_intPosY = p_intPosY + 7;
                }
                if (m_objDataArr != null && m_objDataArr.Length > 0)
                {    
                    // Each pass prints one entry; the index advances inside the loop only when the
                    // entry is fully printed and the page still has room.
                    while (m_intCurrentIndex < m_objDataArr.Length)
                    {
                        // Each element must itself be an object[], or the cast throws.
                        m_objSubDataArr = (object[])m_objDataArr[m_intCurrentIndex]; 
                            // Codes "1" to "5" map to x 120–160; unlike the main diagnosis, "0"
                            // gets no tick.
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
                        if (strOtherDiagnose == "")
                        {
                            p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                            // Separators between rows are drawn only once printing has moved past
                            // the first page.
                            if (m_intPages > 1)
                            {
                                p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                            }
                            m_intRows = m_intRows + 1;
                        }
                        else
                        {
                            while (strOtherDiagnose.Length > 22)
                            {
                                p_objGrp.DrawString(strOtherDiagnose.Substring(0, 22), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                                if (m_intPages > 1)
                                {
                                    p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                                }
                                m_intRows = m_intRows + 1;
                                p_intPosY = p_intPosY + 7;
                                // The page fills in the middle of an entry: y is set to the
                                // page-break value, the page count goes up, the row count is reset
                                // for the new page, and the rest of the text stays in
                                // strOtherDiagnose.
                                if (p_intPosY >= 270)
                                {
                                    p_intPosY = 1000;
                                    m_intPages = m_intPages + 1;
                                    m_intRows = 0;
                                    strOtherDiagnose = strOtherDiagnose.Substring(22);
                                    break;
                                }
                                strOtherDiagnose = strOtherDiagnose.Substring(22);
                     
                            }
                        }
                        if (p_intPosY != 1000)
                        {
                            p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                            if (m_intPages > 1)
                            {
                                p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                            }
                            m_intRows = m_intRows + 1;
                            p_intPosY = p_intPosY + 7;
                            // The entry's last row filled the page. Nothing is carried over, so
                            // strOtherDiagnose is cleared and the next call does not reprint it.
                            if (p_intPosY >= 270)
                            {
                                p_intPosY = 1000;
                                m_intPages = m_intPages + 1;
                                m_intRows = 0;
                                strOtherDiagnose = "";
                                break;
                            }
                        }
                        if (p_intPosY == 1000)
                            break;
                        m_intCurrentIndex = m_intCurrentIndex + 1;
                        
                    }
                    // Every entry fit, so the line is finished.
                    if (p_intPosY != 1000)
                    {
                        m_blnHaveMoreLine = false;
                 
                        p_objGrp.PageUnit = p_objGraphicsUnit;
                        return;
                    }
                    else
                    {
                        // Closes this page's outcome columns the same way as the main diagnosis
                        // row does.
                        p_objGrp.DrawLine(m_pen, 118, m_intPosY, 118, 269);//治愈下边框
                        p_objGrp.DrawLine(m_pen, 128, m_intPosY + 8, 128, 269);//好转边框
                        p_objGrp.DrawLine(m_pen, 138, m_intPosY + 8, 138, 269);//未愈边框
                        p_objGrp.DrawLine(m_pen, 148, m_intPosY + 8, 148, 269);//死亡边框
                        p_objGrp.DrawLine(m_pen, 158, m_intPosY + 8, 158, 269);//其他边框
                        p_objGrp.DrawLine(m_pen, 168, m_intPosY, 168, 269);//出院情况右边框
                    }
                    m_blnFirstPrint = false;
                    // Moves past the entry that hit the page end, because any leftover text is
                    // printed from strOtherDiagnose on the next call. Example: with three entries
                    // and a break during index 1, the next call prints the rest of entry 1 and
                    // then entry 2.
                    m_intCurrentIndex = m_intCurrentIndex + 1;
                }
                else
                {

                   
                    // With no entries, a single "无" row keeps the section visible.
                    p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                    p_objGrp.PageUnit = p_objGraphicsUnit;

                    m_blnHaveMoreLine = false;
                    m_intRows = m_intRows + 1;
                    p_intPosY = p_intPosY + 7;
                    return;
 
                }

            }

            public override void m_mthReset()
            {
                // Rewinds to the first entry and re-enables the label for a fresh print.
                m_intCurrentIndex = 0;
                m_blnHaveMoreLine = true;
                m_blnFirstPrint = true;
                m_objText1.m_mthRestartPrint();
            }

            private object[] m_objDataArr = null;
            private object[] m_objSubDataArr = null;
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

        #region clsPrintLine13

        /// <summary>
        /// Prints the hjalriria infection line and closes the outcome columns at the bottom of the
        /// diagnosis block.
        /// </summary>
        private class clsPrintLine13 : clsPrintLineBase
        {
            public clsPrintLine13()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            private clsPrintRichTextContext m_objText1;


            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);


            /// <summary>
            /// Prints the hospital infection row {name, outcome code} and draws the outcome column
            /// dividers down to just below it, which closes the discharge table.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit p_objGraphicsUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                // After a page break, a separator is drawn above the row. On the first page with
                // fewer than 12 rows, the row is pushed down so the table keeps a fixed minimum
                // height: with 3 rows used, y moves (13 − 3) × 7 = 70 mm.
                if (m_intPages > 1)
                {
                    p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                }
                else if (m_intRows < 12)
                {
                    p_intPosY = p_intPosY + (13 - m_intRows) * 7;
                }
                p_objGrp.DrawString("医院感染名称", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                // Codes "1" to "5" place the tick at x 120–160.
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
                // An empty infection name prints "无".
                p_objGrp.DrawString((m_objDataArr[0].ToString() == "") ? "无" : m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 40, p_intPosY);
                m_intRows = m_intRows + 1;

                // The column bottom defaults to 5 mm below this row. With more than 13 rows, it is
                // computed from the block top as m_intPosY + 7 × (rows + 2) + 1: a top of 100 with
                // 15 rows gives 100 + 119 + 1 = 220.
                int m_intHeightY = p_intPosY + 5;
                if (m_intRows > 13)
                {
                    m_intHeightY = m_intPosY + 7 * (m_intRows + 2) + 1;
                }
                // On a continuation page the dividers start at 16 mm near the page top; on the
                // first page they start at the block top, with the inner dividers 8 mm lower.
                if (m_intPages > 1)
                {
                    p_objGrp.DrawLine(m_pen, 118, 16, 118, m_intHeightY + 1);//治愈下边框
                    p_objGrp.DrawLine(m_pen, 128, 16, 128, m_intHeightY + 1);//好转边框
                    p_objGrp.DrawLine(m_pen, 138, 16, 138, m_intHeightY + 1);//未愈边框
                    p_objGrp.DrawLine(m_pen, 148, 16, 148, m_intHeightY + 1);//死亡边框
                    p_objGrp.DrawLine(m_pen, 158, 16, 158, m_intHeightY + 1);//其他边框
                    p_objGrp.DrawLine(m_pen, 168, 16, 168, m_intHeightY + 1);//出院情况右边框
                }
                else
                {
                    p_objGrp.DrawLine(m_pen, 118, m_intPosY, 118, m_intHeightY);//治愈下边框
                    p_objGrp.DrawLine(m_pen, 128, m_intPosY + 8, 128, m_intHeightY);//好转边框
                    p_objGrp.DrawLine(m_pen, 138, m_intPosY + 8, 138, m_intHeightY);//未愈边框
                    p_objGrp.DrawLine(m_pen, 148, m_intPosY + 8, 148, m_intHeightY);//死亡边框
                    p_objGrp.DrawLine(m_pen, 158, m_intPosY + 8, 158, m_intHeightY);//其他边框
                    p_objGrp.DrawLine(m_pen, 168, m_intPosY, 168, m_intHeightY);//出院情况右边框
                }

                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 7;
                // If the row filled the page, y takes the page-break value and the page count
                // rises.
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                }

                p_objGrp.PageUnit = p_objGraphicsUnit;
            }

            public override void m_mthReset()
            {
                // Also clears the row count that decides the padding and column height above.
                m_intRows = 0;
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }

            private object[] m_objDataArr = null;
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

        #region clsPrintLine14

        private class clsPrintLine14 : clsPrintLineBase
        {
            public clsPrintLine14()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            private clsPrintRichTextContext m_objText1;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

          

            /// <summary>
            /// Prints the pathology diagnosis m_objDataArr[0] at x 38 on one 7 mm row, with the
            /// label when titles are on.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit p_objGraphicsUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("病理诊断", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    // A separator is drawn only after printing has passed the first page.
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 38, p_intPosY);
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 7;
                // Same page-break rule as the diagnosis rows: y 270 or more becomes 1000, and the
                // page count rises.
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                }
                p_objGrp.PageUnit = p_objGraphicsUnit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }

            private object[] m_objDataArr = null;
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

        #region clsPrintLine15

        private partial class clsPrintLine15 : clsPrintLineBase
        {
            /// <summary>
            /// Builds the rich-text context used with the font and pen fields below.
            /// </summary>
            public clsPrintLine15()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));

            }

            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr = null;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
        }

        #endregion
    }
}
