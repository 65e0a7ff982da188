/*
 * Draws fixed rows of a printed inpatient record front page onto a shared Graphics, with one
 * nested class per row: injury cause and disease code, drug allergy and autopsy, blood type and
 * Rh, two rows of staff names, record quality, and the two-line header of the operation table.
 * Each row gets an object array through m_ObjPrintLineInfo. m_mthPrintNextLine then draws labels,
 * boxes and rules only when s_blnPrintTitle is set, but always draws the values. Most rows work in
 * millimeters, move Y down 6 and, once Y reaches 270, set it to 1000 and add one to m_intPages.
 * m_mthReset re-arms a row after printing.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Emr.Signature.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Emr.Base.Gui;
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_lormedex : infPrintRecord
    {
        #region 内部类声明


        private partial class clsPrintLine15 : clsPrintLineBase
        {
            /// <summary>
            /// Prints the cause value at x=56 and the disease code at x=161. Example: Y=264 becomes
            /// 270 after the 6 mm step, which meets the limit, so Y becomes 1000 and m_intPages
            /// goes up by one. Y=263 ends at 269 and stays as it is.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The caller's unit is saved and put back at the end, because the same Graphics
                // goes on to the other row printers, which would otherwise inherit millimeters.
                GraphicsUnit orgOPageUnit = p_objGrp.PageUnit;

                // From here on, every coordinate is in millimeters from the page origin; x=15 is
                // the label margin these rows share.
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("损伤、中毒的外部原因" + "                                                 疾病编码" + "                   "
     , m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    // The underline for the cause (55–142) and the underline for the code
                    // (159–190) sit 4 mm below the row top, under values drawn at x=56 and x=161.
                    p_objGrp.DrawLine(m_pen, 55, p_intPosY + 4, 142, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 159, p_intPosY + 4, 190, p_intPosY + 4);

                    // The full-width rule 1 mm above the row is drawn only once m_intPages is past
                    // 1; on the first page nothing is drawn there.
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }

                // The values are printed whether or not the title was drawn, so a call with
                // s_blnPrintTitle false still fills the same positions. Elements 0 and 1 must
                // exist and be non-null, since ToString is called on them directly.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 56, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 161, p_intPosY);
                // One call prints the whole row, so the row reports no further lines until
                // m_mthReset sets the flag again.
                m_blnHaveMoreLine = false;

                p_intPosY = p_intPosY + 6;

                // 270 mm is the lowest row top allowed; 1000 puts Y far past it, and the page is
                // counted in m_intPages.
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;                    
                }

                // The caller's unit is restored last, after every drawing call for this row.
                p_objGrp.PageUnit = orgOPageUnit;
            }
            /// <summary>
            /// Besides setting m_blnHaveMoreLine back to true, this zeroes the m_intRows counters
            /// and restarts m_objText1, so the next print begins from the same state as the first.
            /// </summary>
            public override void m_mthReset()
            {
                m_intRows = 0;
                m_intRowsZY = 0;
                m_intRowsXY = 0;
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }
            /// <summary>
            /// The getter returns the base field m_objPrintLineInfo, not the array the setter
            /// stores. Assigning null is ignored, and the previous array stays in place.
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
        /// Prints the drug allergy row, with a 1/2 answer box and the allergen text, and the
        /// autopsy answer box on the same line.
        /// </summary>
        private class clsPrintLine16 : clsPrintLineBase
        {
            /// <summary>
            /// Created in the constructor and restarted by m_mthReset; m_mthPrintNextLine here
            /// never reads it.
            /// </summary>
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            
            public clsPrintLine16() : base()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }
            /// <summary>
            /// Both answer boxes are 3 mm squares, one at x=32 for allergy and one at x=167 for
            /// autopsy. The answer digit or mark is drawn from the box's top-left corner.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit orgOPageUnit = p_objGrp.PageUnit;

                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("药物过敏   1.无 2.有，过敏药物：" + "                                     死亡患者尸检   1.是  2.否",
                     m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    // This underline, from 73 to 142, sits under the allergen text drawn at x=75.
                    p_objGrp.DrawLine(m_pen, 73, p_intPosY +4, 142, p_intPosY +4);
                    // The rule across 13–197 at Y+5 closes the row and is drawn only with the
                    // title.
                    p_objGrp.DrawLine(m_pen, 13, p_intPosY + 5, 197, p_intPosY + 5);
                    p_objGrp.DrawRectangle(m_pen, 32, p_intPosY, 3, 3);
                    p_objGrp.DrawRectangle(m_pen, 167, p_intPosY, 3, 3);

                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }

                    // Empty text or "无" puts answer 1 in the allergy box, and any other text, such
                    // as a drug name, puts 2. Either way the text itself is still printed at x=75,
                    // so "无" also appears on the line.
                    if (String.IsNullOrEmpty(m_objDataArr[0].ToString()) || m_objDataArr[0].ToString() == "无")
                    {
                        p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 32, p_intPosY);
                    }
                    else
                    {
                        p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 32, p_intPosY);
                    }
                    // The allergen text is the only value drawn in red; all other text in these
                    // rows is black.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Red, 75, p_intPosY);
                    // The value "-1" draws a stroke from the box's top-right corner (170, Y) to
                    // its bottom-left corner (167, Y+3) instead of text. Any other value,
                    // including an empty one, is printed as text inside the box.
                    if (m_objDataArr[1].ToString() == "-1")
                    {
                        p_objGrp.DrawLine(m_pen, 170, p_intPosY, 167, p_intPosY + 3);
                    }
                    else
                    {
                        p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 167, p_intPosY);
                    }
               
                m_blnHaveMoreLine = false;

                // The row is 6 mm high, like the other millimeter rows; the same 270/1000 page
                // step follows.
                p_intPosY = p_intPosY + 6;

                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;

                }

                p_objGrp.PageUnit = orgOPageUnit;
            }
            /// <summary>
            /// Only re-arms the row and restarts m_objText1; unlike clsPrintLine15, there are no
            /// row counters to clear.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }
            /// <summary>
            /// A null assignment keeps the previous array; the getter returns the base field, not
            /// that array.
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
        /// Prints the blood type and Rh row, each with its own answer box, and a closing rule.
        /// </summary>
        private class clsPrintLine124 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit orgOPageUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                
                if (s_blnPrintTitle)
                {
                    // Both option lists are in one label string. The blood-type box at x=25 and
                    // the Rh box at x=110 are drawn over it.
                    p_objGrp.DrawString("血型    1.A  2.B  3.O  4.AB  5.不详  6.未查  Rh       1.阴 2.阳 3.不详 4.未查", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawRectangle(m_pen, 25, p_intPosY, 3, 3);
                    p_objGrp.DrawRectangle(m_pen, 110, p_intPosY, 3, 3);
                    // The rule at Y+5 closing the row is drawn only with the title.
                    p_objGrp.DrawLine(m_pen, 13, p_intPosY + 5, 197, p_intPosY + 5);
                }

                // Only an exactly empty string slashes the blood-type box, with the same
                // corner-to-corner stroke as the autopsy box. A value of blanks skips the slash,
                // trims to "" in the switch and reaches default, so the box stays empty.
                if (m_objDataArr[0].ToString() == "")
                {
                    p_objGrp.DrawLine(m_pen, 28, p_intPosY, 25, p_intPosY + 3);
                }
                else
                {
                    // Matching uses the trimmed text, but the original text is what gets printed,
                    // so " 3" is printed with its leading blank. Codes other than 1 to 6 draw an
                    // empty string, which leaves the box blank.
                    switch (m_objDataArr[0].ToString().Trim())
                    {
                        case "1" :
                            p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 25, p_intPosY);
                            break;
                        case "2" :
                             p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 25, p_intPosY);
                            break;
                        case "3" :
                             p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 25, p_intPosY);
                             break;
                        case "4" :
                            p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 25, p_intPosY);
                            break;
                        case "5" :
                             p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 25, p_intPosY);
                             break;
                        case "6" :
                             p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 25, p_intPosY);
                             break;
                        default:
                            p_objGrp.DrawString("", m_fotPrintFont, Brushes.Black, 25, p_intPosY);
                            break;
                    }
                }
               
                // The Rh value is printed exactly as given at x=110; it is not checked against the
                // four listed options.
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 110, p_intPosY);
                // Same 6 mm step and 270/1000 page test as the other rows. This row never draws
                // the rule for later pages.
                p_intPosY = p_intPosY + 6;

                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;

                }
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = orgOPageUnit;
            } 
            /// <summary>
            /// Only m_blnHaveMoreLine is restored; this row holds no other print state.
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
        /// Prints the first signature row: four titled name slots, each on its own underline.
        /// </summary>
        private class clsPrintLine19 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            
            public clsPrintLine19() : base()
            {

            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit orgOPageUnit = p_objGrp.PageUnit;

                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    // The four titles are spaced with blanks so that each one ends before its
                    // underline starts.
                    p_objGrp.DrawString("科主任               主任（副主任）医师            主治医师                住院医师               ",
                     m_fotPrintFont, Brushes.Black, 15, p_intPosY);

                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }

                // The four underlines (27–53, 87–109, 125–155, 170–190) are drawn on every call,
                // with or without the title. Each name starts 1–5 mm inside its underline.
                p_objGrp.DrawLine(m_pen, 27, p_intPosY + 4, 53, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, 87, p_intPosY + 4, 109, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, 125, p_intPosY + 4, 155, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, 170, p_intPosY + 4, 190, p_intPosY + 4);
               
                // The array must hold at least four elements. A null slot is skipped and leaves
                // its underline empty; any other value is trimmed before printing.
                if (m_objDataArr[0] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[0].ToString().Trim(), m_fotPrintFont, Brushes.Black, 30, p_intPosY);
                }
                if (m_objDataArr[1] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[1].ToString().Trim(), m_fotPrintFont, Brushes.Black, 92, p_intPosY);
                }
                if (m_objDataArr[2] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[2].ToString().Trim(), m_fotPrintFont, Brushes.Black, 128, p_intPosY);
                }
                if (m_objDataArr[3] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[3].ToString().Trim(), m_fotPrintFont, Brushes.Black, 171, p_intPosY);
                }
               

                // Same 6 mm step and 270/1000 page test as the other rows.
                p_intPosY = p_intPosY + 6;

                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;

                }
                // The flag is cleared after the page test; either order gives the same result,
                // since the test does not read it.
                m_blnHaveMoreLine = false;

                p_objGrp.PageUnit = orgOPageUnit;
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// Prints the second signature row: four more titled name slots.
        /// </summary>
        private class clsPrintLine20 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            
            public clsPrintLine20() : base()
            {

            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit orgOPageUnit = p_objGrp.PageUnit;

                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("责任护士             进修医师                   实习医师                编码员                ",
                   m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    // Unlike the previous signature row, this one closes with a rule at Y+5, and
                    // only when the title is drawn.
                    p_objGrp.DrawLine(m_pen, 13, p_intPosY + 5, 197, p_intPosY + 5);
                   
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }

                // Underlines at 31–53, 70–95, 120–147 and 162–190 are drawn on every call, with or
                // without the title.
                p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 53, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, 70, p_intPosY + 4, 95, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, 120, p_intPosY + 4, 147, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, 162, p_intPosY + 4, 190, p_intPosY + 4);

                // Null slots are skipped as in clsPrintLine19, but these values are printed
                // without trimming.
                if (m_objDataArr[0] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 35, p_intPosY);
                }
                if (m_objDataArr[1] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 80, p_intPosY);
                }
                if (m_objDataArr[2] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 127, p_intPosY);
                }
                if (m_objDataArr[3] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 165, p_intPosY);           
                }               

                p_intPosY = p_intPosY + 6;

                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }

                m_blnHaveMoreLine = false;

                p_objGrp.PageUnit = orgOPageUnit;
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// Prints the record quality row: a grade box, two signer slots and a date label.
        /// </summary>
        private class clsPrintLine21 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            
            public clsPrintLine21() : base()
            {

            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit orgOPageUnit = p_objGrp.PageUnit;

                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    // The date part of the label already carries its own blanks for year, month
                    // and day, so no separate underline is drawn for it.
                    p_objGrp.DrawString("病案质量     1.甲  2.乙  3.丙   质控医师          质控护士          质控日期：_____年____月____日",
                      m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY);
                    }
                    // The grade box at x=35 receives element 0, drawn just below.
                    p_objGrp.DrawRectangle(m_pen, 35, p_intPosY, 3, 3);
                }
               
                // The two signer underlines are drawn on every call. The closing rule sits at Y+7
                // rather than Y+5, because this row's grade is drawn 1 mm higher and the row needs
                // more room below.
                p_objGrp.DrawLine(m_pen, 91, p_intPosY + 4, 107, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, 125, p_intPosY + 4, 141, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, 13, p_intPosY + 7, 197, p_intPosY + 7);

                // The grade is drawn at Y−1, 1 mm above the other values, to sit in the box.
                // Elements 0 and 3 have no null check and must be present.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 35, p_intPosY-1);
                if (m_objDataArr[1] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 93, p_intPosY);
                }
                if (m_objDataArr[2] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 125, p_intPosY);
                }
                // Element 3 is printed at x=162 on the same line as the date part of the title
                // label.
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 162, p_intPosY);
              

                p_intPosY = p_intPosY + 6;

                // On the first page this row always ends the page. With m_intPages = 1 and Y =
                // 100, Y becomes 1000 and m_intPages becomes 2. On later pages, only the usual 270
                // limit applies.
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;

                p_objGrp.PageUnit = orgOPageUnit;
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// Draws the upper line of the operation table header, the column borders and the page
        /// frame. It takes no data and does not move Y.
        /// </summary>
        private class clsPrintLine100 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
           
            public clsPrintLine100()
                : base()
            {

            }
            /// <summary>
            /// There is no switch to millimeters here, so coordinates use whatever unit the
            /// Graphics has on entry. Y is left unchanged, so the next row starts at this same Y.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    // A rule 1 mm above the row, from m_intLeftX to m_intRightX, forms the top
                    // edge of the table.
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY - 1, m_intRightX, p_intPosY - 1);
                    // The short verticals at +102 and +118 start at Y+5, below the header text of
                    // the surgeon column. Together with the horizontal that clsPrintLine101 draws
                    // at Y+5, they split that column into three cells.
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 102, p_intPosY+5, m_intLeftX + 102, p_intPosY + 59);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 118, p_intPosY + 5, m_intLeftX + 118, p_intPosY + 59);
                    // "手术及", "手术" and "切口愈" are the first lines of two-line headings.
                    // clsPrintLine101 draws the second lines in the same columns.
                    p_objGrp.DrawString("手术及", m_fotPrintFont, Brushes.Black, m_intLeftX + 3, p_intPosY + 2);
                    // Column borders at offsets 18, 37, 54, 88, 132, 140, 156 and 173 run from Y−1
                    // to Y+59, 60 units down from the table top.
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 18, p_intPosY - 1, m_intLeftX + 18, p_intPosY + 59);
                    p_objGrp.DrawString("手术及", m_fotPrintFont, Brushes.Black, m_intLeftX + 22, p_intPosY + 2);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 37, p_intPosY - 1, m_intLeftX + 37, p_intPosY + 59);
                    p_objGrp.DrawString("手术", m_fotPrintFont, Brushes.Black, m_intLeftX + 41, p_intPosY + 2);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 54, p_intPosY - 1, m_intLeftX + 54, p_intPosY + 59);
                    p_objGrp.DrawString("手术及操作名称", m_fotPrintFont, Brushes.Black, m_intLeftX + 57, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 88, p_intPosY - 1, m_intLeftX + 88, p_intPosY + 59);
                    p_objGrp.DrawString("手术及操作医师", m_fotPrintFont, Brushes.Black, m_intLeftX + 97, p_intPosY + 1);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 132, p_intPosY - 1, m_intLeftX + 132, p_intPosY + 59);
                    p_objGrp.DrawString("择期", m_fotPrintFont, Brushes.Black,m_intLeftX + 132, p_intPosY + 2);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 140, p_intPosY - 1, m_intLeftX + 140, p_intPosY + 59);
                    p_objGrp.DrawString("切口愈", m_fotPrintFont, Brushes.Black, m_intLeftX + 143, p_intPosY + 2);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 156, p_intPosY - 1, m_intLeftX + 156, p_intPosY + 59);
                    p_objGrp.DrawString("麻醉方式", m_fotPrintFont, Brushes.Black, m_intLeftX + 157, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 173, p_intPosY - 1, m_intLeftX + 173, p_intPosY + 59);
                    p_objGrp.DrawString("麻醉医师", m_fotPrintFont, Brushes.Black, m_intLeftX+ 174, p_intPosY + 4);
                    // The page frame uses fixed heights 16 and 274, whatever Y is, and is drawn
                    // whenever this header is printed with its title.
                    p_objGrp.DrawLine(m_pen, m_intRightX, 16, m_intRightX, 274);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intLeftX, 274);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, 274, m_intRightX, 274);
                   
                }
                // The flag is cleared even when s_blnPrintTitle is false, in which case the row
                // draws nothing.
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
                    return m_objPrintLineInfo;
                }
                // The value is ignored; this row prints only static lines and labels.
                set
                {
                    
                }
            }           
        }
        /// <summary>
        /// Draws the second line of the operation table header and its lower rule, then moves Y
        /// down 11.
        /// </summary>
        private class clsPrintLine101 : clsPrintLineBase
        {
            /// <summary>
            /// Set once by the constructor. The value "1" adds "无" under the code column.
            /// </summary>
            private string strOperation;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);            
            public clsPrintLine101(string p_strOpertion)
                : base()
            {
                strOperation = p_strOpertion;
            }
            
            /// <summary>
            /// If this row is called with the same Y as clsPrintLine100, which leaves Y unchanged,
            /// then "操作编码" at Y+7 sits 5 units under "手术及" at Y+2, completing that heading. The
            /// rule under the header is at Y+11.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawLine(m_pen, m_intLeftX , p_intPosY+11, m_intRightX, p_intPosY + 11);
                    p_objGrp.DrawString("操作编码", m_fotPrintFont, Brushes.Black, m_intLeftX + 1, p_intPosY + 7);
                    if (strOperation == "1")
                    {
                        // "无" at Y+12 sits just under the header rule at Y+11, inside the first
                        // data row.
                        p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, m_intLeftX + 7, p_intPosY + 12);
                    }
                    p_objGrp.DrawString("操作日期", m_fotPrintFont, Brushes.Black, m_intLeftX + 20, p_intPosY + 7);
                    p_objGrp.DrawString("级别", m_fotPrintFont, Brushes.Black, m_intLeftX + 41, p_intPosY + 7);
                    // This rule from +88 to +132 at Y+5 meets the short verticals at +102 and +118
                    // that clsPrintLine100 draws. That forms the three cells for the labels below.
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 88, p_intPosY + 5, m_intLeftX + 132, p_intPosY + 5);
                    p_objGrp.DrawString("术者", m_fotPrintFont, Brushes.Black, m_intLeftX + 90, p_intPosY + 6);
                    p_objGrp.DrawString("I助", m_fotPrintFont, Brushes.Black, m_intLeftX + 106, p_intPosY + 6);
                    p_objGrp.DrawString("II助", m_fotPrintFont, Brushes.Black, m_intLeftX + 121, p_intPosY + 6);
                    // "合等级" at +143 completes "切口愈", and "手术" at +132 goes under "择期", both at the
                    // same Y+7 as the other second lines.
                    p_objGrp.DrawString("合等级", m_fotPrintFont, Brushes.Black, m_intLeftX + 143, p_intPosY + 7);
                    p_objGrp.DrawString("手术", m_fotPrintFont, Brushes.Black, m_intLeftX + 132, p_intPosY + 7);
                   
                }
                // Y moves down 11 even without the title, so the rows below keep the same place
                // either way. No page test is made here.
                p_intPosY = p_intPosY + 11;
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
                    return m_objPrintLineInfo;
                }
                set
                {
                    
                }
            }
        }
        private partial class clsPrintLine102 : clsPrintLineBase
        {
            /// <summary>
            /// Created in the constructor, each with the same black 10.5-point SimSun font as the
            /// row's plain text.
            /// </summary>
            private clsPrintRichTextContext m_objText1;
            private clsPrintRichTextContext m_objText2;
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            
            /// <summary>
            /// The two rich-text contexts are built here, so they exist before any print call on
            /// this row.
            /// </summary>
            public clsPrintLine102()
                : base()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
                m_objText2 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }
        }
        #endregion
    }
}
