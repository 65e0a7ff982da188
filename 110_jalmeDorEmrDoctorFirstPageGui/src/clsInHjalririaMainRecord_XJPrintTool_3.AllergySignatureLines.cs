/*
 * Lays out the lower rows of an in-patient record form on a print Graphics. Each nested print-line
 * class handles one row: injury cause, allergen with three test results, diagnosis agreement,
 * rescue details, and two rows of staff names. Every m_mthPrintNextLine switches the page unit to
 * millimetres and draws the static label text only when the shared flag s_blnPrintTitle is set. It
 * then overlays the values from the object array given through m_ObjPrintLineInfo, moves the
 * shared vertical cursor p_intPosY down, closes the page once the cursor reaches 280, and restores
 * the caller's page unit. All rows share the outer class's m_intPages counter, which numbers the
 * pages.
 */
using System;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Base.Gui;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.Base.Control;
using System.Resources;
using jalmeDor.Pub.Utility;

using jalmeDor.Emr.DoctorWorkStation.Signature;

using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Signature.Gui;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecord_XJPrintTool_3 : infPrintRecord
    {
        #region 外伤描述
        /// <summary>
        /// 外伤描述
        /// </summary>
        private partial class clsPrintLine15 : clsPrintLineBase
        {
            /// <summary>
            /// Draws the whole injury-cause row in one call. It reads the cause text from index 0
            /// and a second value from index 1 of the array stored by m_ObjPrintLineInfo.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The caller's page unit is saved here and put back at the end, so the caller's
                // later drawing keeps its own units. Every coordinate below, including p_intPosY,
                // is read as millimetres.
                GraphicsUnit gphsUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                RectangleF rectF;
                // FitBlackBox stops glyphs from overhanging the layout rectangle. It only has an
                // effect when text is drawn into a RectangleF, which happens for long strings.
                StringFormat forCenterPos = new StringFormat(StringFormatFlags.FitBlackBox);
                string strWord = string.Empty;

                // The label is printed only when titles are enabled, so the same row can fill
                // values onto a form that already carries the labels.
                if (clsInHjalririaMainRecord_XJPrintTool_3.s_blnPrintTitle) p_objGrp.DrawString("损伤、中毒的外部因素：", m_fotPrintFont, Brushes.Black, 15.0f, p_intPosY);
                // Index 0 is converted with no null check, so the array must hold a non-null value
                // there.
                strWord = m_objDataArr[0].ToString();
                // The text length picks the font and layout. Up to 37 characters use the 10.5 pt
                // bold font at x = 54. 38 to 40 characters switch to the 9.5 pt bold font on one
                // line. Anything longer is wrapped into a box. For example, a 45-character cause
                // goes to the 142 × 8 mm rectangle.
                if (strWord.Length > 37)
                {
                    if (strWord.Length <= 40)
                        p_objGrp.DrawString(strWord, m_fotPrintFontBold1, Brushes.Black, 54.0f, p_intPosY);
                    else
                    {
                        // The box starts 3 mm above the cursor and is 8 mm high, so two wrapped
                        // lines fit around the normal baseline. It runs from x = 54 to x = 196,
                        // just inside the 197 mm right edge of the row rule.
                        rectF = new RectangleF(54.0f, p_intPosY - 3, 142, 8);
                        p_objGrp.DrawString(strWord, m_fotPrintFontBold1, Brushes.Black, rectF, forCenterPos);
                    }
                }
                else
                {
                    p_objGrp.DrawString(strWord, m_fotPrintFontBold, Brushes.Black, 54.0f, p_intPosY);
                }
                // A null at index 1 prints as an empty string, so that value is optional.
                p_objGrp.DrawString(m_objDataArr[1] == null ? "" : m_objDataArr[1].ToString(), m_fotPrintFontBold1, Brushes.Black, 169.0f, p_intPosY);

                //----设置每行底部划线----
                p_objGrp.DrawLine(m_pen, 15, p_intPosY + 4, 197, p_intPosY + 4);
                // The row is complete after one call, so the caller is told that no more lines
                // remain until m_mthReset runs.
                m_blnHaveMoreLine = false;
                // The row height is 7 mm. The bottom rule is drawn at +4, so it falls inside this
                // height.
                p_intPosY = p_intPosY + 7;//中毒    信息打印需要分页划线，原行高为12 ，现修改为7
                // For example, a cursor at 275 moves to 282. That reaches 280, so a closing rule
                // is drawn at 282 and the page number "-n-" at 284 near the centre. The cursor is
                // then moved to 1000 and the page count goes up by one.
                if (p_intPosY >= 280)
                {
                    p_objGrp.DrawLine(m_pen, 15, p_intPosY, 197, p_intPosY);
                    p_objGrp.DrawString("-" + m_intPages.ToString() + "-", m_fotPrintFont, Brushes.Black, 105f, p_intPosY + 2);
                    // Setting the cursor to 1000, far past the 280 limit checked here, marks the
                    // current page as full.
                    p_intPosY = 1000;
                    m_intPages++;
                }
                // The page unit is restored on the normal path only. A throwing DrawString would
                // leave the Graphics in millimetres.
                p_objGrp.PageUnit = gphsUnit;
            }

            /// <summary>
            /// Makes the row printable again and rewinds the rich-text context, so that a second
            /// print run starts from the beginning.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }

            /// <summary>
            /// The setter keeps the previous array when it gets null. A non-null value that is not
            /// an object[] throws InvalidCastException.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                        m_objDataArr = (object[])value;
                }
                // The getter returns the base member m_objPrintLineInfo, not the m_objDataArr
                // array filled by the setter.
                get
                {
                    return this.m_objPrintLineInfo;
                }
            }
        }
        #endregion
        #region 过敏物一
        /// <summary>
        /// 过敏物一
        /// </summary>
        private class clsPrintLine16 : clsPrintLineBase
        {
            /// <summary>
            /// Created in the constructor and used here only by m_mthReset, which rewinds it.
            /// </summary>
            clsPrintRichTextContext m_objText1;
            object[] m_objDataArr;
            /// <summary>
            /// These are the regular, bold and smaller bold SimSun fonts. The 9.5 pt bold font is
            /// used for allergen text of 23 or more characters.
            /// </summary>
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            private Font m_fotPrintFontBold1 = new Font("SimSun", 9.5f, FontStyle.Bold);
            /// <summary>
            /// Pen width is in world units, so with the millimetre page unit the rules are 0.1 mm
            /// thick.
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// Gives the rich-text context black 10.5 pt SimSun, the same size as the regular font.
            /// </summary>
            public clsPrintLine16()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// Prints the allergen row. Index 0 holds the allergen text, and indices 1 to 3 hold
            /// result codes placed under the three test labels.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gphsUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                RectangleF rectF;
                StringFormat forCenterPos = new StringFormat(StringFormatFlags.FitBlackBox);
                string strWord = string.Empty;

                // With titles enabled, the label, the three test headings at 119, 146 and 169 mm,
                // and the row's bottom rule are drawn. Without titles, no rule is drawn for this
                // row.
                if (clsInHjalririaMainRecord_XJPrintTool_3.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("过敏物：", m_fotPrintFont, Brushes.Black, 15.0f, p_intPosY);
                    p_objGrp.DrawString("HbsAg", m_fotPrintFont, Brushes.Black, 119.0f, p_intPosY);
                    p_objGrp.DrawString("HCV-Ab", m_fotPrintFont, Brushes.Black, 146.0f, p_intPosY);
                    p_objGrp.DrawString("HIV-Ab", m_fotPrintFont, Brushes.Black, 169.0f, p_intPosY);

                    //----设置每行底部划线----
                    p_objGrp.DrawLine(m_pen, 15, p_intPosY + 4, 197, p_intPosY + 4);
                }
                // Unlike the injury row, a null allergen prints as an empty string.
                strWord = m_objDataArr[0] == null ? "" : m_objDataArr[0].ToString();
                // Up to 22 characters use bold 10.5 pt at x = 30. Exactly 23 characters use the
                // 9.5 pt font on one line. 24 or more wrap into an 84 × 8 mm box from x = 30,
                // which ends at 114 mm, before the first heading at 119.
                if (strWord.Length > 22)
                {
                    if (strWord.Length == 23)
                        p_objGrp.DrawString(strWord, m_fotPrintFontBold1, Brushes.Black, 30.0f, p_intPosY);
                    else
                    {
                        rectF = new RectangleF(30.0f, p_intPosY - 3, 84, 8);
                        p_objGrp.DrawString(strWord, m_fotPrintFontBold1, Brushes.Black, rectF, forCenterPos);
                    }
                }
                else
                {
                    p_objGrp.DrawString(strWord, m_fotPrintFontBold, Brushes.Black, 30.0f, p_intPosY);
                }
                // Result codes are trimmed strings: "0" prints 未做, "1" prints 阴性 and "2" prints
                // 阳性. Any other code, or null, leaves the space blank. This first value sits at
                // 130 mm.
                if (m_objDataArr[1] != null)
                {
                    if (m_objDataArr[1].ToString().Trim() == "0") p_objGrp.DrawString("未做", m_fotPrintFontBold, Brushes.Black, 130.0f, p_intPosY);
                    else if (m_objDataArr[1].ToString().Trim() == "1") p_objGrp.DrawString("阴性", m_fotPrintFontBold, Brushes.Black, 130.0f, p_intPosY);
                    else if (m_objDataArr[1].ToString().Trim() == "2") p_objGrp.DrawString("阳性", m_fotPrintFontBold, Brushes.Black, 130.0f, p_intPosY);
                }
                // Same code mapping as index 1, printed at 158 mm.
                if (m_objDataArr[2] != null)
                {
                    if (m_objDataArr[2].ToString().Trim() == "0") p_objGrp.DrawString("未做", m_fotPrintFontBold, Brushes.Black, 158.0f, p_intPosY);
                    else if (m_objDataArr[2].ToString().Trim() == "1") p_objGrp.DrawString("阴性", m_fotPrintFontBold, Brushes.Black, 158.0f, p_intPosY);
                    else if (m_objDataArr[2].ToString().Trim() == "2") p_objGrp.DrawString("阳性", m_fotPrintFontBold, Brushes.Black, 158.0f, p_intPosY);
                }
                // Same code mapping, printed at 182 mm for the last heading.
                if (m_objDataArr[3] != null)
                {
                    if (m_objDataArr[3].ToString().Trim() == "0") p_objGrp.DrawString("未做", m_fotPrintFontBold, Brushes.Black, 182.0f, p_intPosY);
                    else if (m_objDataArr[3].ToString().Trim() == "1") p_objGrp.DrawString("阴性", m_fotPrintFontBold, Brushes.Black, 182.0f, p_intPosY);
                    else if (m_objDataArr[3].ToString().Trim() == "2") p_objGrp.DrawString("阳性", m_fotPrintFontBold, Brushes.Black, 182.0f, p_intPosY);
                }
                // The row takes 7 mm, and the page close below works the same way as in the injury
                // row.
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 7;
                if (p_intPosY >= 280)
                {
                    p_objGrp.DrawLine(m_pen, 15, p_intPosY, 197, p_intPosY);
                    p_objGrp.DrawString("-" + m_intPages.ToString() + "-", m_fotPrintFont, Brushes.Black, 105f, p_intPosY + 2);
                    p_intPosY = 1000;
                    m_intPages++;
                }
                p_objGrp.PageUnit = gphsUnit;
            }

            /// <summary>
            /// Rewinds m_objText1 as well as re-arming the row, matching the injury row.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }

            /// <summary>
            /// The setter ignores null and casts anything else to object[]. The getter returns
            /// m_objPrintLineInfo.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                        m_objDataArr = (object[])value;
                }
                get
                {
                    return this.m_objPrintLineInfo;
                }
            }
        }
        #endregion
        #region 诊断符合情况
        /// <summary>
        /// 诊断符合情况
        /// </summary>
        private class clsPrintLine17 : clsPrintLineBase
        {
            /// <summary>
            /// This row has no rich-text context, so m_mthReset only re-arms it.
            /// </summary>
            object[] m_objDataArr;
            private Font m_forPrintFont = new Font("SimSun", 10.5f);
            private Font m_forPrintFont2 = new Font("SimSun", 10.5f, FontStyle.Bold);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public clsPrintLine17() { }
            /// <summary>
            /// Prints a two-row block: the first row at p_intPosY and the second row 7 mm below it.
            /// Seven indices, 0 to 6, are used, so the array must have at least seven elements.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gphsUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecord_XJPrintTool_3.s_blnPrintTitle)
                {
                    // The first label row is drawn at the cursor, and the second label row is
                    // drawn at cursor + 7.
                    p_objGrp.DrawString("诊断符合情况  中医:门诊与出院__________入院与出院___________", m_forPrintFont, Brushes.Black, 15f, p_intPosY);
                    // Extra rules are drawn only from the second page on. They run from 10 to 200
                    // mm, wider than the 15 to 197 mm row rules, one at y − 1 and another at y + 5
                    // between the two label rows.
                    if (clsInHjalririaMainRecord_XJPrintTool_3.m_intPages > 1 )
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY -1, 200, p_intPosY -1);
                    }
                    p_objGrp.DrawString("西医:门诊与出院________入院与出院________术前与术后________临床与病理________放射与病理__________",
                        m_forPrintFont, Brushes.Black, 15f, p_intPosY + 6 + 1);
                    //下面的横线表格 最后一行
                    if (clsInHjalririaMainRecord_XJPrintTool_3.m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY + 6 - 1, 200, p_intPosY + 6 - 1);
                    }
                }
                // Agreement codes are trimmed strings: "0" prints 未做, "1" 符合, "2" 不符合 and "3" 不肯定.
                // Other codes or null print nothing. Indices 5 and 4 fill the first row at 71 and
                // 110 mm.
                if (m_objDataArr[5] != null)
                {
                    if (m_objDataArr[5].ToString().Trim() == "0") p_objGrp.DrawString("未做", m_forPrintFont2, Brushes.Black, 71f, p_intPosY);
                    else if (m_objDataArr[5].ToString().Trim() == "1") p_objGrp.DrawString("符合", m_forPrintFont2, Brushes.Black, 71f, p_intPosY);
                    else if (m_objDataArr[5].ToString().Trim() == "2") p_objGrp.DrawString("不符合", m_forPrintFont2, Brushes.Black, 71f, p_intPosY);
                    else if (m_objDataArr[5].ToString().Trim() == "3") p_objGrp.DrawString("不肯定", m_forPrintFont2, Brushes.Black, 71f, p_intPosY);
                }
                if (m_objDataArr[4] != null)
                {
                    if (m_objDataArr[4].ToString().Trim() == "0") p_objGrp.DrawString("未做", m_forPrintFont2, Brushes.Black, 110f, p_intPosY);
                    else if (m_objDataArr[4].ToString().Trim() == "1") p_objGrp.DrawString("符合", m_forPrintFont2, Brushes.Black, 110f, p_intPosY);
                    else if (m_objDataArr[4].ToString().Trim() == "2") p_objGrp.DrawString("不符合", m_forPrintFont2, Brushes.Black, 110f, p_intPosY);
                    else if (m_objDataArr[4].ToString().Trim() == "3") p_objGrp.DrawString("不肯定", m_forPrintFont2, Brushes.Black, 110f, p_intPosY);
                }

                // Indices 0, 1, 2, 3 and 6 fill the second row at 45, 78, 111, 145 and 179 mm, in
                // that order, with the same code mapping.
                if (m_objDataArr[0] != null)
                {
                    if (m_objDataArr[0].ToString().Trim() == "0") p_objGrp.DrawString("未做", m_forPrintFont2, Brushes.Black, 45f, p_intPosY + 6 + 1);
                    else if (m_objDataArr[0].ToString().Trim() == "1") p_objGrp.DrawString("符合", m_forPrintFont2, Brushes.Black, 45f, p_intPosY + 6 + 1);
                    else if (m_objDataArr[0].ToString().Trim() == "2") p_objGrp.DrawString("不符合", m_forPrintFont2, Brushes.Black, 45f, p_intPosY + 6 + 1);
                    else if (m_objDataArr[0].ToString().Trim() == "3") p_objGrp.DrawString("不肯定", m_forPrintFont2, Brushes.Black, 45f, p_intPosY + 6 + 1);
                }
                if (m_objDataArr[1] != null)
                {
                    if (m_objDataArr[1].ToString().Trim() == "0") p_objGrp.DrawString("未做", m_forPrintFont2, Brushes.Black, 78f, p_intPosY + 6 + 1);
                    else if (m_objDataArr[1].ToString().Trim() == "1") p_objGrp.DrawString("符合", m_forPrintFont2, Brushes.Black, 78f, p_intPosY + 6 + 1);
                    else if (m_objDataArr[1].ToString().Trim() == "2") p_objGrp.DrawString("不符合", m_forPrintFont2, Brushes.Black, 78f, p_intPosY + 6 + 1);
                    else if (m_objDataArr[1].ToString().Trim() == "3") p_objGrp.DrawString("不肯定", m_forPrintFont2, Brushes.Black, 78f, p_intPosY + 6 + 1);
                }
                if (m_objDataArr[2] != null)
                {
                    if (m_objDataArr[2].ToString().Trim() == "0") p_objGrp.DrawString("未做", m_forPrintFont2, Brushes.Black, 111f, p_intPosY + 6 + 1);
                    else if (m_objDataArr[2].ToString().Trim() == "1") p_objGrp.DrawString("符合", m_forPrintFont2, Brushes.Black, 111f, p_intPosY + 6 + 1);
                    else if (m_objDataArr[2].ToString().Trim() == "2") p_objGrp.DrawString("不符合", m_forPrintFont2, Brushes.Black, 111f, p_intPosY + 6 + 1);
                    else if (m_objDataArr[2].ToString().Trim() == "3") p_objGrp.DrawString("不肯定", m_forPrintFont2, Brushes.Black, 111f, p_intPosY + 6 + 1);
                }
                if (m_objDataArr[3] != null)
                {
                    if (m_objDataArr[3].ToString().Trim() == "0") p_objGrp.DrawString("未做", m_forPrintFont2, Brushes.Black, 145f, p_intPosY + 6 + 1);
                    else if (m_objDataArr[3].ToString().Trim() == "1") p_objGrp.DrawString("符合", m_forPrintFont2, Brushes.Black, 145f, p_intPosY + 6 + 1);
                    else if (m_objDataArr[3].ToString().Trim() == "2") p_objGrp.DrawString("不符合", m_forPrintFont2, Brushes.Black, 145f, p_intPosY + 6 + 1);
                    else if (m_objDataArr[3].ToString().Trim() == "3") p_objGrp.DrawString("不肯定", m_forPrintFont2, Brushes.Black, 145f, p_intPosY + 6 + 1);
                }
                if (m_objDataArr[6] != null)
                {
                    if (m_objDataArr[6].ToString().Trim() == "0") p_objGrp.DrawString("未做", m_forPrintFont2, Brushes.Black, 179f, p_intPosY + 6 + 1);
                    else if (m_objDataArr[6].ToString().Trim() == "1") p_objGrp.DrawString("符合", m_forPrintFont2, Brushes.Black, 179f, p_intPosY + 6 + 1);
                    else if (m_objDataArr[6].ToString().Trim() == "2") p_objGrp.DrawString("不符合", m_forPrintFont2, Brushes.Black, 179f, p_intPosY + 6 + 1);
                    else if (m_objDataArr[6].ToString().Trim() == "3") p_objGrp.DrawString("不肯定", m_forPrintFont2, Brushes.Black, 179f, p_intPosY + 6 + 1);
                }
                // The block takes 12 mm: two text rows plus spacing. For example, a cursor at 270
                // moves to 282 and triggers the page close.
                p_intPosY = p_intPosY + 12;
                if (p_intPosY >= 280)
                {
                    p_objGrp.DrawLine(m_pen, 15, p_intPosY, 197, p_intPosY);
                    // This row places its page number at 118 mm and 3 mm below the rule, unlike
                    // the 105 mm and 2 mm used by the other rows.
                    p_objGrp.DrawString("-" + m_intPages.ToString() + "-", m_forPrintFont, Brushes.Black, 118f, p_intPosY + 3);
                    p_intPosY = 1000;
                    m_intPages++;
                }
                // The flag is cleared after the page check. Every path reaches this line, so the
                // row always counts as finished after one call.
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = gphsUnit;
            }

            /// <summary>
            /// There is no text context to rewind, so resetting only makes the row printable again.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                        m_objDataArr = (object[])value;
                }
                get
                {
                    return this.m_objPrintLineInfo;
                }
            }
        }
        #endregion
        #region 抢救次数、方式
        /// <summary>
        /// 抢救次数、方式
        /// </summary>
        private class clsPrintLine18 : clsPrintLineBase
        {
            /// <summary>
            /// Fonts and pen match the other rows. The values print in the bold font over the
            /// regular label text.
            /// </summary>
            object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public clsPrintLine18() { }

            /// <summary>
            /// Prints the rescue row 2 mm below the cursor. Indices 0 and 1 are the two counts,
            /// index 2 is the rescue method, and indices 3 to 5 are yes/no flags.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gphsUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecord_XJPrintTool_3.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("抢救____次  成功____次  抢救方法________住院期间出现:危重_______急症_______疑难情况_______",
                        m_fotPrintFont, Brushes.Black, 15f, p_intPosY + 2);
                }
                // Indices 0 and 1 are converted with no null check, so both must be non-null. They
                // are printed as they are at 25 and 47 mm.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFontBold, Brushes.Black, 25.0f, p_intPosY + 2);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFontBold, Brushes.Black, 47.0f, p_intPosY + 2);
                // Method codes: "1" prints 中 and "2" prints 西 at 78 mm. "3" prints 中西医 at 76 mm,
                // starting 2 mm earlier because the text is wider. Anything else prints nothing.
                if (m_objDataArr[2] != null)
                {
                    if (m_objDataArr[2].ToString().Trim() == "1") p_objGrp.DrawString("中", m_fotPrintFontBold, Brushes.Black, 78.0f, p_intPosY + 2);
                    else if (m_objDataArr[2].ToString().Trim() == "2") p_objGrp.DrawString("西", m_fotPrintFontBold, Brushes.Black, 78.0f, p_intPosY + 2);
                    else if (m_objDataArr[2].ToString().Trim() == "3") p_objGrp.DrawString("中西医", m_fotPrintFontBold, Brushes.Black, 76.0f, p_intPosY + 2);
                }
                // For the three condition flags, "1" prints 是 and "2" prints 否, at 125, 145 and
                // 173 mm. Other values leave the space blank.
                if (m_objDataArr[3] != null)
                {
                    if (m_objDataArr[3].ToString().Trim() == "1") p_objGrp.DrawString("是", m_fotPrintFontBold, Brushes.Black, 125.0f, p_intPosY + 2);
                    else if (m_objDataArr[3].ToString().Trim() == "2") p_objGrp.DrawString("否", m_fotPrintFontBold, Brushes.Black, 125.0f, p_intPosY + 2);
                }
                if (m_objDataArr[4] != null)
                {
                    if (m_objDataArr[4].ToString().Trim() == "1") p_objGrp.DrawString("是", m_fotPrintFontBold, Brushes.Black, 145.0f, p_intPosY + 2);
                    else if (m_objDataArr[4].ToString().Trim() == "2") p_objGrp.DrawString("否", m_fotPrintFontBold, Brushes.Black, 145.0f, p_intPosY + 2);
                }
                if (m_objDataArr[5] != null)
                {
                    if (m_objDataArr[5].ToString().Trim() == "1") p_objGrp.DrawString("是", m_fotPrintFontBold, Brushes.Black, 173.0f, p_intPosY + 2);
                    else if (m_objDataArr[5].ToString().Trim() == "2") p_objGrp.DrawString("否", m_fotPrintFontBold, Brushes.Black, 173.0f, p_intPosY + 2);
                }
                // This row advances only 6 mm, so more rows fit on a page before the 280 limit.
                p_intPosY = p_intPosY + 6;//30条记录的情况下，新行打印始终打印不完，改为6正常显示
                if (p_intPosY >= 280)
                {
                    p_objGrp.DrawLine(m_pen, 15, p_intPosY, 197, p_intPosY);
                    p_objGrp.DrawString("-" + m_intPages.ToString() + "-", m_fotPrintFont, Brushes.Black, 105f, p_intPosY + 2);
                    p_intPosY = 1000;
                    m_intPages++;
                }
                // The row is finished after one call, whether or not the page was closed.
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = gphsUnit;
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
                        m_objDataArr = (object[])value;
                }
                get
                {
                    return this.m_objPrintLineInfo;
                }
            }
        }
        #endregion
        #region 主任，主治，住院医师

        /// <summary>
        /// 主任，主治，住院医师
        /// </summary>
        private class clsPrintLine19 : clsPrintLineBase
        {
            /// <summary>
            /// Holds the four names printed on this signature row, indices 0 to 3.
            /// </summary>
            object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public clsPrintLine19() { }

            /// <summary>
            /// Prints the first signature row. Each name is drawn in bold 1 mm below the cursor at
            /// its own column.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gphsUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecord_XJPrintTool_3.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("科主任____________   主(副主)任医师____________   主治医师__________  住院医师______________",
                        m_fotPrintFont, Brushes.Black, 15f, p_intPosY + 1);
                    // From the second page on, and only with titles, a full-width rule from 10 to
                    // 200 mm is drawn 1 mm above the row.
                    if (clsInHjalririaMainRecord_XJPrintTool_3.m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }

                // Names at 30, 85, 125 and 165 mm are each skipped when null, so any of them may
                // be missing.
                if (m_objDataArr[0] != null) p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFontBold, Brushes.Black, 30.0f, p_intPosY + 1);
                if (m_objDataArr[1] != null) p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFontBold, Brushes.Black, 85.0f, p_intPosY + 1);
                if (m_objDataArr[2] != null) p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFontBold, Brushes.Black, 125.0f, p_intPosY + 1);
                if (m_objDataArr[3] != null) p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFontBold, Brushes.Black, 165.0f, p_intPosY + 1);
                // Advances 6 mm, then closes the page on reaching 280 as the other rows do.
                p_intPosY = p_intPosY + 6;
                if (p_intPosY >= 280)
                {
                    p_objGrp.DrawLine(m_pen, 15, p_intPosY, 197, p_intPosY);
                    p_objGrp.DrawString("-" + m_intPages.ToString() + "-", m_fotPrintFont, Brushes.Black, 105f, p_intPosY + 2);
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = gphsUnit;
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
                        m_objDataArr = (object[])value;
                }
                get
                {
                    return this.m_objPrintLineInfo;
                }
            }
        }

        #endregion
        #region 进修医师，编码员，实习医师
        /// <summary>
        /// 进修医师，编码员，实习医师
        /// </summary>
        private class clsPrintLine20 : clsPrintLineBase
        {
            /// <summary>
            /// Same layout members as the first signature row: the data array, the two fonts and
            /// the 0.1 mm pen.
            /// </summary>
            object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public clsPrintLine20() { }
            /// <summary>
            /// Prints the second signature row the same way as the first one, but without the extra
            /// page rule.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gphsUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecord_XJPrintTool_3.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("进修医师__________   研究生实习医师_____________  实习医师__________  编码员_________________",
                        m_fotPrintFont, Brushes.Black, 15f, p_intPosY + 1);
                }
                // The first name starts at 33 mm instead of 30 to clear the longer first label.
                // The other three columns match the row above.
                if (m_objDataArr[0] != null) p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFontBold, Brushes.Black, 33.0f, p_intPosY + 1);
                if (m_objDataArr[1] != null) p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFontBold, Brushes.Black, 85.0f, p_intPosY + 1);
                if (m_objDataArr[2] != null) p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFontBold, Brushes.Black, 125.0f, p_intPosY + 1);
                if (m_objDataArr[3] != null) p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFontBold, Brushes.Black, 165.0f, p_intPosY + 1);
                p_intPosY = p_intPosY + 6;
                if (p_intPosY >= 280)
                {
                    p_objGrp.DrawLine(m_pen, 15, p_intPosY, 197, p_intPosY);
                    p_objGrp.DrawString("-" + m_intPages.ToString() + "-", m_fotPrintFont, Brushes.Black, 105f, p_intPosY + 2);
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = gphsUnit;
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
                        m_objDataArr = (object[])value;
                }
                get
                {
                    return this.m_objPrintLineInfo;
                }
            }
        }
        #endregion
        #region 打印附加信息
        /// <summary>
        /// 打印附加信息
        /// </summary>
        private partial class clsPrintLine21 : clsPrintLineBase
        {
            /// <summary>
            /// The data array, fonts and pen follow the same pattern as the other rows.
            /// </summary>
            object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// The parameterless constructor sets nothing up, so the fields keep their initializer
            /// values.
            /// </summary>
            public clsPrintLine21() { }
        }
        #endregion
    }
}
