/*
 * Draws the lower block of a printed record page: several nested line printers each take an
 * object[] of values and draw one or two rows of fixed labels plus bold values onto a Graphics. A
 * caller assigns the values through m_ObjPrintLineInfo, then calls m_mthPrintNextLine with a
 * running y position passed by ref, and m_mthReset before the next pass. Labels, boxes and
 * underscores are drawn only when the shared s_blnPrintTitle is true, while values always print,
 * all positioned as fixed offsets from the shared m_intLeftX. clsPrintLine119a and clsPrintLine119
 * first test the position against a page limit and may draw a page footer instead. clsPrintLine120
 * to clsPrintLine123 write their baseline into the outer class's static m_intPosY.
 */
using System;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using System.Drawing;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecord_XJPrintTool_3 : infPrintRecord
    {
        #region infPrintRecord 成员

        #region private class clsPrintLine119a : clsPrintLineBase
        private partial class clsPrintLine119a : clsPrintLineBase
        {
            #region infPrintLineBase 成员

            /// <summary>
            /// The setter stores the array in m_objDataArr only for a non-null value, so assigning
            /// null keeps the previous array. The getter returns m_objPrintLineInfo. The array must
            /// be assigned before m_mthPrintNextLine runs, because that method indexes it directly.
            /// </summary>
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
                        // A value that is not an object[] makes this cast throw
                        // InvalidCastException.
                        m_objDataArr = (object[])value;


                    }
                }
            }

            #region infPrintLineBase 成员
            /// <summary>
            /// Draws four rows from at least 11 elements. Element 0 is the antibiotic-use code and
            /// 1 is the same-disease readmission code. Elements 2–4 are the X-ray/CR, CT and MRI
            /// numbers, 5–6 are the surgery type and grade codes, and 7–10 are the nursing-day
            /// counts. Every element is printed with ToString, so none may be null.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // The position is moved up by 72 and written back through ref, so the caller's
                // running y changes as well. For example, 300 becomes 228.
                p_intPosY = p_intPosY - 72;
                // Page-overflow test. When the moved position is 270 or more, a footer is drawn
                // instead of the rows. For example, an incoming 350 becomes 278 and takes this
                // branch.
                if (p_intPosY >= 270)
                {
                    // The footer is a rule from x 15 to x 197 at the overflow position. The page
                    // number is drawn as "-n-" at x 105, two units below it.
                    p_objGrp.DrawLine(m_pen, 15, p_intPosY, 197, p_intPosY);
                    p_objGrp.DrawString("-" + m_intPages.ToString() + "-", m_fotPrintFont, Brushes.Black, 105, p_intPosY + 2);
                    // The position is set to 1000, well past the 270 limit. The method returns
                    // before m_blnHaveMoreLine is cleared, so this line is not marked as printed.
                    p_intPosY = 1000;
                    // The counter is incremented after it is drawn, so the footer shows the value
                    // m_intPages held on entry.
                    m_intPages++;
                    return;
                }  
                // The first row sits 3 below the moved position, and each later row is 8 lower.
                // With 228 the rows are at 231, 239, 247 and 255.
                m_intPosY = p_intPosY + 3;
                // Here the labels and boxes are drawn only when s_blnPrintTitle is true; the
                // values print either way, as on the other lines.
                {
                    if (s_blnPrintTitle) p_objGrp.DrawString("抗生素使用     (1.一联 2.二联 3.三联 4.无)     同一病种一周内再住院     (1.是 2.否)",
                    this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 2), (float)m_intPosY);
                    // The 3×3 box shares its x with value 0, so the code lands on the box.
                    if (s_blnPrintTitle) p_objGrp.DrawRectangle(m_pen, m_intLeftX + 23, m_intPosY, 3, 3);
                    p_objGrp.DrawString(m_objDataArr[0].ToString(),
                       this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 23), (float)m_intPosY);
                    // The readmission box and its value share x +131.
                    if (s_blnPrintTitle) p_objGrp.DrawRectangle(m_pen, m_intLeftX + 131, m_intPosY, 3, 3);
                    p_objGrp.DrawString(m_objDataArr[1].ToString(),
                       this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 131), (float)m_intPosY);

                    // Moves down to the imaging-number row.
                    m_intPosY = m_intPosY + 8;
                    if (s_blnPrintTitle) p_objGrp.DrawString("X线或CR号________________________CT号_____________________MRI号__________________________",
              this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 2), (float)m_intPosY);
                    // Imaging numbers go at +22, +75 and +125 so they fall on the CR, CT and MRI
                    // blanks of the label.
                    p_objGrp.DrawString(m_objDataArr[2].ToString(),
                      this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 22), (float)m_intPosY);
                    p_objGrp.DrawString(m_objDataArr[3].ToString(),
                      this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 75), (float)m_intPosY);
                    p_objGrp.DrawString(m_objDataArr[4].ToString(),
                     this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 125), (float)m_intPosY);
                    // Moves down to the surgery row.
                    m_intPosY = m_intPosY + 8;
                    if (s_blnPrintTitle) p_objGrp.DrawString("手术     (1.急诊手术 2.择期手术)     手术等级     (1.小 2.中 3.大 4.科研)",
                                  this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 2), (float)m_intPosY);

                    // One box each for the surgery-type and surgery-grade codes. Elements 5 and 6
                    // are drawn at the same x values, 15 and 90.
                    if (s_blnPrintTitle) p_objGrp.DrawRectangle(m_pen, m_intLeftX + 15, m_intPosY, 3, 3);
                    if (s_blnPrintTitle) p_objGrp.DrawRectangle(m_pen, m_intLeftX + 90, m_intPosY, 3, 3);
                    p_objGrp.DrawString(m_objDataArr[5].ToString(),
                     this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 15), (float)m_intPosY);
                    p_objGrp.DrawString(m_objDataArr[6].ToString(),
                     this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 90), (float)m_intPosY);

                    // Moves down to the nursing-days row.
                    m_intPosY = m_intPosY + 8;
                    if (s_blnPrintTitle) p_objGrp.DrawString("护理天数  特级护理____天    I级护理____天    II级护理___天   III级护理____天",
                      this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 2), (float)m_intPosY);
                    // Day counts for the special, I, II and III care levels go at +40, +71, +104
                    // and +139.
                    p_objGrp.DrawString(m_objDataArr[7].ToString(),
                     this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 40), (float)m_intPosY);
                    p_objGrp.DrawString(m_objDataArr[8].ToString(),
                     this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 71), (float)m_intPosY);
                    p_objGrp.DrawString(m_objDataArr[9].ToString(),
                     this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 104), (float)m_intPosY);
                    p_objGrp.DrawString(m_objDataArr[10].ToString(),
                     this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 139), (float)m_intPosY);
                }

                // Clearing the flag marks the line as printed. Only m_mthReset sets it back to
                // true.
                this.m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Re-arms the line so the next print pass draws it again.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            #endregion
            #endregion
        }
        #endregion

        #region public class clsPrintLine119 : clsPrintLineBase
        /// <summary>
        /// Prints the first row of hospital costs. It applies the same page-overflow handling as
        /// clsPrintLine119a, but moves the position down instead of up.
        /// </summary>
        private class clsPrintLine119 : clsPrintLineBase
        {
            #region 属性
            /// <summary>
            /// Holds the array given through m_ObjPrintLineInfo. m_mthPrintNextLine reads elements
            /// 0–4.
            /// </summary>
            private object[] m_objDataArr;
            /// <summary>
            /// This private field hides the outer class's static m_intPosY inside this class. The
            /// baseline set here is therefore not visible to clsPrintLine120–123.
            /// </summary>
            private int m_intPosY = 0;
            #endregion

            #region 属性定义
            /// <summary>
            /// Labels use the regular 10.5pt SimSun font and values the bold one. The 0.1-wide pen
            /// draws the footer rule.
            /// </summary>
            private Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new System.Drawing.Font("SimSun", 10.5f, FontStyle.Bold);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            #endregion
            #region infPrintLineBase 成员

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
                        m_objDataArr = (object[])value;


                    }
                }
            }

            #region infPrintLineBase 成员
            /// <summary>
            /// Elements 0–4 are the total, bed, nursing, western-medicine and
            /// Chinese-patent-medicine amounts.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // The running y is moved down by 32 and written back through ref. For example, 200
                // becomes 232.
                p_intPosY = p_intPosY = p_intPosY + 32;
               
                // Same footer and 1000 reset as in clsPrintLine119a. For example, an incoming 240
                // becomes 272 and takes this branch. The line then stays pending because
                // m_blnHaveMoreLine is not cleared.
                if (p_intPosY >= 270)
                {
                    p_objGrp.DrawLine(m_pen, 15, p_intPosY, 197, p_intPosY);
                    p_objGrp.DrawString("-" + m_intPages.ToString() + "-", m_fotPrintFont, Brushes.Black, 105, p_intPosY + 2);
                    p_intPosY = 1000;
                    m_intPages++;
                    return;
                }  
                // The baseline is 3 below the moved position, so 232 gives 235.
                m_intPosY = p_intPosY + 3;
               
                // Only the label depends on s_blnPrintTitle. The five amounts print either way.
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("住院费用(元)：总  计______________床位费__________护理费___________西药费___________中成药_____",
              this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 2), (float)m_intPosY);
                }

                // Columns at +41, +78, +107, +139 and +171 are reused by clsPrintLine120 and
                // clsPrintLine121, so the cost amounts line up vertically.
                p_objGrp.DrawString(m_objDataArr[0].ToString(),
                  this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 41), (float)m_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(),
                  this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 78), (float)m_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(),
                 this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 107), (float)m_intPosY);
                p_objGrp.DrawString(m_objDataArr[3].ToString(),
                 this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 139), (float)m_intPosY);
                p_objGrp.DrawString(m_objDataArr[4].ToString(),
                this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 171), (float)m_intPosY);

                // Marks the row printed. It is reached only when no footer was drawn.
                this.m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            #endregion
            #endregion
        }
        #endregion

        #region public class clsPrintLine120 : clsPrintLineBase
        /// <summary>
        /// Prints the second cost row. It has no page-overflow test and does not change the
        /// caller's position.
        /// </summary>
        private class clsPrintLine120 : clsPrintLineBase
        {
            #region 属性
            /// <summary>
            /// Holds the five amounts read by m_mthPrintNextLine.
            /// </summary>
            private object[] m_objDataArr;
            #endregion

            #region 属性定义
            private Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new System.Drawing.Font("SimSun", 10.5f, FontStyle.Bold);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            #endregion
            #region infPrintLineBase 成员

            /// <summary>
            /// Same setter rule as the other lines: null is ignored and anything else must be an
            /// object[].
            /// </summary>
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
                        m_objDataArr = (object[])value;


                    }
                }
            }

            #region infPrintLineBase 成员
            /// <summary>
            /// Elements 0–4 are the herbal, radiology, laboratory, oxygen and transfusion amounts.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // The baseline is 8 below the incoming position and is stored in the outer class's
                // static m_intPosY. p_intPosY is left unchanged, so the next line computes its own
                // offset from the same value.
                m_intPosY = p_intPosY + 8;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("              中草药______________放射费__________化验费___________输氧费___________输血费_________",
              this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 2), (float)m_intPosY);
                }
                // Uses the same column positions as the first cost row.
                p_objGrp.DrawString(m_objDataArr[0].ToString(),
                  this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 41), (float)m_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(),
                  this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 78), (float)m_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(),
                 this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 107), (float)m_intPosY);
                p_objGrp.DrawString(m_objDataArr[3].ToString(),
                 this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 139), (float)m_intPosY);
                p_objGrp.DrawString(m_objDataArr[4].ToString(),
                this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 171), (float)m_intPosY);

                // Cleared unconditionally because this line cannot overflow to a footer.
                this.m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            #endregion
            #endregion
        }
        #endregion

        #region public class clsPrintLine121 : clsPrintLineBase
        /// <summary>
        /// Prints two cost rows 6 units apart, using the shared static m_intPosY as the baseline.
        /// </summary>
        private class clsPrintLine121 : clsPrintLineBase
        {
            #region 属性
            private object[] m_objDataArr;
            #endregion

            #region 属性定义
            private Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new System.Drawing.Font("SimSun", 10.5f, FontStyle.Bold);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            #endregion
            #region infPrintLineBase 成员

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
                        m_objDataArr = (object[])value;


                    }
                }
            }

            #region infPrintLineBase 成员
            /// <summary>
            /// Elements 0–4 are the diagnosis/treatment, treatment, surgery, delivery and
            /// examination fees. Elements 5–8 are the anaesthesia, infant, accompanying-bed and
            /// other fees. The baseline is 13 below the incoming position.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                m_intPosY = p_intPosY + 13;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("              诊疗费______________治疗费__________手术费___________接生费___________检查费_______",
                             this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 2), (float)m_intPosY);
                    // The second label row is drawn 6 below the first. Its last blank has no fifth
                    // value.
                    p_objGrp.DrawString("              麻醉费______________婴儿费__________陪床费___________其他费___________",
                             this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 2), (float)(m_intPosY + 6));
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(),
                  this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 41), (float)m_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(),
                  this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 78), (float)m_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(),
                 this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 107), (float)m_intPosY);
                p_objGrp.DrawString(m_objDataArr[3].ToString(),
                 this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 139), (float)m_intPosY);
                p_objGrp.DrawString(m_objDataArr[4].ToString(),
                this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 171), (float)m_intPosY);

                // The caller's position is advanced by 6 here and by 6 again below, 12 in total.
                // Drawing itself uses m_intPosY + 6. For example, an incoming 100 gives rows at
                // 113 and 119 and returns 112.
                p_intPosY = p_intPosY + 6;
                // Second-row values use the first four column positions of the row above.
                p_objGrp.DrawString(m_objDataArr[5].ToString(),
               this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 41), (float)(m_intPosY + 6));
                p_objGrp.DrawString(m_objDataArr[6].ToString(),
               this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 78), (float)(m_intPosY + 6));
                p_objGrp.DrawString(m_objDataArr[7].ToString(),
               this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 107), (float)(m_intPosY + 6));
                p_objGrp.DrawString(m_objDataArr[8].ToString(),
               this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 139), (float)(m_intPosY + 6));

                p_intPosY = p_intPosY + 6;

                // Marks the line printed after both rows are drawn.
                this.m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            #endregion
            #endregion
        }
        #endregion

        #region public class clsPrintLine122 : clsPrintLineBase
        /// <summary>
        /// Prints the death row: cause text, autopsy yes/no and time of death.
        /// </summary>
        private class clsPrintLine122 : clsPrintLineBase
        {
            #region 属性
            private object[] m_objDataArr;
            #endregion

            #region 属性定义
            private Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new System.Drawing.Font("SimSun", 10.5f, FontStyle.Bold);
            /// <summary>
            /// This smaller 9.5pt bold font is used only for cause text longer than 19 characters.
            /// </summary>
            private Font m_fotPrintFontBold1 = new System.Drawing.Font("SimSun", 9.5f, FontStyle.Bold);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            #endregion
            #region infPrintLineBase 成员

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
                        m_objDataArr = (object[])value;


                    }
                }
            }

            #region infPrintLineBase 成员
            /// <summary>
            /// Element 0 is the autopsy code, element 1 the cause text and element 2 the time. The
            /// baseline is 19 below the incoming position, and p_intPosY is not changed.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                m_intPosY = p_intPosY + 19;
                if (s_blnPrintTitle)
                {

                    p_objGrp.DrawString("死亡根本原因___________________________________________尸检______死亡时间_______________________",
                              this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 2), (float)m_intPosY);
                }
                // Trimmed "1" prints 是 and "2" prints 否 at +113. A null element or any other value
                // leaves the autopsy blank empty.
                if (m_objDataArr[0] != null)
                {
                    if (m_objDataArr[0].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("是",
                        this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 113), (float)m_intPosY);
                    }
                    else if (m_objDataArr[0].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("否",
                         this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 113), (float)m_intPosY);
                    }
                }
                // Elements 1 and 2 are printed through ToString without a null test, so both must
                // be non-null.
                p_objGrp.DrawString(m_objDataArr[2].ToString(),
                    this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 138), (float)m_intPosY);

                RectangleF rectf;
                // FitBlackBox lets glyphs overhang the layout rectangle used for the wrapped case.
                StringFormat sf = new StringFormat(StringFormatFlags.FitBlackBox);
                string str = m_objDataArr[1].ToString();
                // Cause text of 19 characters or fewer prints in the normal bold font. Exactly 20
                // characters print on one line in the 9.5pt font. Longer text is wrapped in the
                // 9.5pt font inside an 80×8 box starting 2 above the baseline. A 25-character
                // cause therefore wraps.
                if (str.Length > 19)
                {
                    if (str.Length == 20)
                    {
                        p_objGrp.DrawString(str, m_fotPrintFontBold1, Brushes.Black, (float)(m_intLeftX + 27), (float)m_intPosY);
                    }
                    else
                    {
                        rectf = new RectangleF(m_intLeftX + 27, m_intPosY - 2, 80, 8);
                        p_objGrp.DrawString(str, m_fotPrintFontBold1, Brushes.Black, rectf, sf);
                    }
                }
                else
                {
                    p_objGrp.DrawString(str,
                   this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 27), (float)m_intPosY);
                }
                // Marks the line printed. There is no page test here.
                this.m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            #endregion
            #endregion
        }
        #endregion

        #region public class clsPrintLine123 : clsPrintLineBase
        /// <summary>
        /// Prints two rows about follow-up and case flags, turning codes into 是 or 否.
        /// </summary>
        private class clsPrintLine123 : clsPrintLineBase
        {
            #region 属性
            private object[] m_objDataArr;
            #endregion
            #region 属性定义
            private Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new System.Drawing.Font("SimSun", 10.5f, FontStyle.Bold);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            #endregion
            #region infPrintLineBase 成员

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
                        m_objDataArr = (object[])value;


                    }
                }
            }

            #region infPrintLineBase 成员
            /// <summary>
            /// Element 1 is the follow-up period. Elements 0 and 2–8 are yes/no codes.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // The baseline is 25 below the incoming position and is written to the outer
                // static m_intPosY by its qualified name. The unqualified m_intPosY used below
                // refers to the same field.
                clsInHjalririaMainRecord_XJPrintTool_3.m_intPosY = p_intPosY + 25;
                if (s_blnPrintTitle)
                {
                    string str = "";
                    // The period text is split on the listed separator characters, and the first
                    // three parts become week, month and year text. For example, "1;2;3" gives
                    // "1周2月3年". When the first part is non-empty the split must yield at least
                    // three parts. When it is empty, str stays empty.
                    string str1 = m_objDataArr[1].ToString();
                    string[] strArr = str1.Split(';', ';');
                    if (strArr[0].ToString() != "" && strArr != null)
                    {
                        str = strArr[0] + "周" + strArr[1] + "月" + strArr[2] + "年";

                    }
                    p_objGrp.DrawString("随诊_______随诊期限________________________示教病例_______科研病例_________",
                                   this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 2),
                                   (float)clsInHjalririaMainRecord_XJPrintTool_3.m_intPosY);

                    p_objGrp.DrawString("检查__________诊断___________手术__________治    疗_______为本院第一例________",
                              this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 2),
                              (float)(clsInHjalririaMainRecord_XJPrintTool_3.m_intPosY + 6));

                    // The period value is drawn only inside the title branch, so it does not print
                    // when s_blnPrintTitle is false.
                    p_objGrp.DrawString(str,
                     this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 40), (float)clsInHjalririaMainRecord_XJPrintTool_3.m_intPosY);

                }
                // Row one flags: element 0 is follow-up at +11, 2 is teaching case at +99 and 3 is
                // research case at +127. For each, trimmed "1" prints 是, "2" prints 否, and null or
                // any other value prints nothing.
                if (m_objDataArr[0] != null)
                {
                    if (m_objDataArr[0].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("是",
                        this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 11), (float)m_intPosY);
                    }
                    else if (m_objDataArr[0].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("否",
                         this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 11), (float)m_intPosY);
                    }
                }
                if (m_objDataArr[2] != null)
                {
                    if (m_objDataArr[2].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("是",
                        this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 99), (float)m_intPosY);
                    }
                    else if (m_objDataArr[2].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("否",
                         this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 99), (float)m_intPosY);
                    }
                }
                if (m_objDataArr[3] != null)
                {
                    if (m_objDataArr[3].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("是",
                        this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 127), (float)m_intPosY);
                    }
                    else if (m_objDataArr[3].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("否",
                         this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 127), (float)m_intPosY);
                    }
                }
                // Row two flags sit 6 lower: element 6 at +11 for examination, 7 at +37 for
                // diagnosis, 4 at +65 for surgery, 5 at +99 for treatment and 8 at +135 for the
                // hospital's first case.
                if (m_objDataArr[4] != null)
                {
                    if (m_objDataArr[4].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("是",
                        this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 65), (float)(m_intPosY + 6));
                    }
                    else if (m_objDataArr[4].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("否",
                         this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 65), (float)(m_intPosY + 6));
                    }
                }
                if (m_objDataArr[5] != null)
                {
                    if (m_objDataArr[5].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("是",
                        this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 99), (float)(m_intPosY + 6));
                    }
                    else if (m_objDataArr[5].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("否",
                         this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 99), (float)(m_intPosY + 6));
                    }
                }
                if (m_objDataArr[6] != null)
                {
                    if (m_objDataArr[6].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("是",
                        this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 11), (float)(m_intPosY + 6));
                    }
                    else if (m_objDataArr[6].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("否",
                         this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 11), (float)(m_intPosY + 6));
                    }
                }
                if (m_objDataArr[7] != null)
                {
                    if (m_objDataArr[7].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("是",
                        this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 37), (float)(m_intPosY + 6));
                    }
                    else if (m_objDataArr[7].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("否",
                         this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 37), (float)(m_intPosY + 6));
                    }
                }
                // Element 8 maps "1" to 是 and "0" to 否. A value of "2" prints nothing for this
                // flag.
                if (m_objDataArr[8] != null)
                {
                    if (m_objDataArr[8].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("是",
                        this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 135), (float)(m_intPosY + 6));
                    }
                    else if (m_objDataArr[8].ToString().Trim() == "0")
                    {
                        p_objGrp.DrawString("否",
                         this.m_fotPrintFontBold, Brushes.Black, (float)(m_intLeftX + 135), (float)(m_intPosY + 6));
                    }
                }
                // Marks the line printed after both rows.
                this.m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Re-arms the line for the next print pass.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            #endregion
            #endregion
        }
        #endregion

        #region public class clsPrintLine124 : clsPrintLineBase
        private partial class clsPrintLine124 : clsPrintLineBase
        {
            #region 属性
            /// <summary>
            /// Holds the values given to this line, stored by its m_ObjPrintLineInfo setter.
            /// </summary>
            private object[] m_objDataArr;
            #endregion
            #region 属性定义
            /// <summary>
            /// Same font and pen set as the other lines: regular for labels, bold for values, and a
            /// 0.1-wide pen.
            /// </summary>
            private Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new System.Drawing.Font("SimSun", 10.5f, FontStyle.Bold);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            #endregion
        }
        #endregion
        #endregion
    }
}
