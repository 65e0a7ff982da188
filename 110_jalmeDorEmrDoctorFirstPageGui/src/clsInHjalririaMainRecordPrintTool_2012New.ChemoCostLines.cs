/*
 * Draws the chemotherapy and hospital-cost rows of a printed record form, one nested class per
 * row, each derived from clsPrintLineBase and driven through m_mthPrintNextLine with a shared ref
 * Y position and a Graphics surface. m_ObjPrintLineInfo hands a line its object[] of values,
 * m_mthReset sets m_blnHaveMoreLine, and a completed draw clears it. When s_blnPrintTitle is set,
 * the form's printed labels are drawn along with the values. The chemotherapy lines draw against a
 * Y that carries a 1000 offset. The fee lines test Y against 273 and, when a row would not fit,
 * set Y to 1000, count a page in m_intPages and return unfinished. clsPrintLine139, 120, 121 and
 * 122 leave p_intPosY untouched and each add their own offset to it, while clsPrintLine123 then
 * advances it by 41.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Emr.Base.Gui;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_2012New : infPrintRecord
    {
        partial class clsPrintLine116 : clsPrintLineBase
        {
            /// <summary>
            /// Takes the 1000 offset off Y only while drawing, draws the method label and then the
            /// first value at row Y+31, and restores the offset. Example: p_intPosY 1010 draws both
            /// at row 41 and returns 1010.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    // Added back below, so the caller's Y keeps its offset across this call.
                    p_intPosY = p_intPosY - 1000;

                    p_objGrp.DrawString("方法：□1.全化   2.动脉插管、3.胸腔注、4.腹腔注、5.髓注 6.其他", this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 20), p_intPosY + 31);

                    p_intPosY = p_intPosY + 1000;
                }

                // Strictly above 1000: at exactly 1000 the label prints but m_objDataArr[0] does
                // not.
                if (p_intPosY > 1000)
                {
                    p_intPosY = p_intPosY - 1000;

                    p_objGrp.DrawString(m_objDataArr[0].ToString(), this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 32), p_intPosY + 31);

                    p_intPosY = p_intPosY + 1000;
                }

                // Cleared whichever branches ran, so the row prints once per reset.
                this.m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                // Marks the row as not yet printed so the next m_mthPrintNextLine call draws it
                // again.
                this.m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    // A null value is ignored and the previous array stays; a value that is not an
                    // object[] makes the cast throw InvalidCastException.
                    if (value != null)
                    {
                        m_objDataArr = (object[])(value);
                    }
                }
                get
                {
                    // Reads the base field m_objPrintLineInfo rather than m_objDataArr.
                    return m_objPrintLineInfo;
                }
            }
        }

        class clsPrintLine117 : clsPrintLineBase
        {
            /// <summary>
            /// Constructor flag; only the exact string "1" changes output, adding 无 under the
            /// start-date header.
            /// </summary>
            private string strChemotherapy;

            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("宋体", 10.5F);

            /// <summary>
            /// Thin 0.1-width pen used for the column divider.
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            public clsPrintLine117(string p_strChemotherapy)
            {
                strChemotherapy = p_strChemotherapy;
            }

            /// <summary>
            /// Draws header text only, all inside the title branch; the row is marked done even
            /// when s_blnPrintTitle is false and nothing is drawn.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_intPosY = p_intPosY - 1000;

                    // Vertical divider at x+44 from row 37 to row 65, between the end-date header
                    // at x+25 and the drug-name header at x+62.
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 44, p_intPosY + 37, m_intLeftX + 44, p_intPosY + 65);
                    p_objGrp.DrawString("起始日期", this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 4), p_intPosY + 40);
                    p_objGrp.DrawString("结束日期", this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 25), p_intPosY + 40);
                    // 无 goes at row 47, the same row where clsPrintLine118 starts its first data
                    // row.
                    if (strChemotherapy == "1")
                    {
                        p_objGrp.DrawString("无", this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 7), p_intPosY + 47);
                    }
                    p_objGrp.DrawString("药物名称（剂量）", this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 62), p_intPosY + 40);
                    p_objGrp.DrawString("疗程", this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 131), p_intPosY + 40);
                    // The efficacy header is split over rows 37 and 41 at x+142, above the x range
                    // 141 to 178 where clsPrintLine118 puts its check marks.
                    p_objGrp.DrawString("疗效（消失、显效、好转、", this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 142), p_intPosY + 37);
                    p_objGrp.DrawString("不变、恶化、未定）", this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 142), p_intPosY + 41);
            
                    p_intPosY = p_intPosY + 1000;
                }

                

                this.m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])(value);
                    }
                }
                get
                {
                    // Returns the base m_objPrintLineInfo, which this setter never assigns, so the
                    // array passed in is not what reading gives back.
                    return m_objPrintLineInfo;
                }
            }
        }

        class clsPrintLine118 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("宋体", 10.5F);

            /// <summary>
            /// 16-point bold, used only for the √ marks so they stand out against the 10.5-point
            /// text.
            /// </summary>
            private Font m_fotCheckFont = new Font("宋体", 16, FontStyle.Bold);

            /// <summary>
            /// Built in the constructor and restarted in m_mthReset; none of the drawing here goes
            /// through it.
            /// </summary>
            clsPrintRichTextContext m_objText1;

            Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            private object[] m_objDataArr;

            public clsPrintLine118()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5F));
            }

            /// <summary>
            /// The title draws row numbers 1. to 3. and the response options at rows 47, 53 and 59;
            /// the data branch draws each object[] row of m_objDataArr 6 units apart from row 47,
            /// so three rows line up with those numbers. Y then advances by 65.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_intPosY = p_intPosY - 1000;
                    p_objGrp.DrawString("1.", this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX), p_intPosY + 47);
                    p_objGrp.DrawString("2.", this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX), p_intPosY + 53);
                    p_objGrp.DrawString("3.", this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX), p_intPosY + 59);
                    p_objGrp.DrawString("CR、 PR、 SD、 PD、 NA", this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 143), p_intPosY + 47);
                    p_objGrp.DrawString("CR、 PR、 SD、 PD、 NA", this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 143), p_intPosY + 53);
                    p_objGrp.DrawString("CR、 PR、 SD、 PD、 NA", this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 143), p_intPosY + 59);

                    p_intPosY = p_intPosY + 1000;
                }

                if (p_intPosY > 1000)
                {
                    p_intPosY = p_intPosY - 1000;

                    // With no array set, no rows are drawn but Y still advances below.
                    if (m_objDataArr != null)
                    {
                        int intExtra = 0;

                        // Each element must itself be an object[] with at least five entries;
                        // entries 0 to 3 go through ToString unchecked, so a null there throws,
                        // while entry 4 is null-checked.
                        for (int intCurrentIndex = 0; intCurrentIndex < m_objDataArr.Length; intCurrentIndex++)
                        {
                            object[] objData = (object[])m_objDataArr[intCurrentIndex];

                            // Columns at x+3, x+25, x+60 and x+133 sit close to the start-date,
                            // end-date, drug and course headers of clsPrintLine117.
                            p_objGrp.DrawString(objData[0].ToString(), this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 3), p_intPosY + 47 + intExtra);
                            p_objGrp.DrawString(objData[1].ToString(), this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 25), p_intPosY + 47 + intExtra);
                            p_objGrp.DrawString(objData[2].ToString(), this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 60), p_intPosY + 47 + intExtra);
                            p_objGrp.DrawString(objData[3].ToString(), this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 133), p_intPosY + 47 + intExtra);
                            if (objData[4] != null)
                            {
                                // Codes "3" to "8" each put a √ at a fixed x of 141, 150, 158,
                                // 166, 172 or 178; any other code prints no mark.
                                switch (objData[4].ToString())
                                {
                                    case "3":
                                        p_objGrp.DrawString("√", this.m_fotCheckFont, Brushes.Black, (float)(m_intLeftX + 141), p_intPosY + 47 + intExtra);
                                        break;
                                    case "4":
                                        p_objGrp.DrawString("√", this.m_fotCheckFont, Brushes.Black, (float)(m_intLeftX + 150), p_intPosY + 47 + intExtra);
                                        break;
                                    case "5":
                                        p_objGrp.DrawString("√", this.m_fotCheckFont, Brushes.Black, (float)(m_intLeftX + 158), p_intPosY + 47 + intExtra);
                                        break;
                                    case "6":
                                        p_objGrp.DrawString("√", this.m_fotCheckFont, Brushes.Black, (float)(m_intLeftX + 166), p_intPosY + 47 + intExtra);
                                        break;
                                    case "7":
                                        p_objGrp.DrawString("√", this.m_fotCheckFont, Brushes.Black, (float)(m_intLeftX + 172), p_intPosY + 47 + intExtra);
                                        break;
                                    case "8":
                                        p_objGrp.DrawString("√", this.m_fotCheckFont, Brushes.Black, (float)(m_intLeftX + 178), p_intPosY + 47 + intExtra);
                                        break;
                                }
                            }
                            // Example: rows 0, 1 and 2 get offsets 0, 6 and 12, so with p_intPosY
                            // 1010 they print at rows 57, 63 and 69; a fourth row would land at
                            // 75, past the numbered slots.
                            intExtra = intExtra + 6;
                        }


                    }

                }
                this.m_blnHaveMoreLine = false;
                // Runs after the offset is restored and outside the >1000 test, so 1010 becomes
                // 1075 and 200 becomes 265.
                p_intPosY = p_intPosY + 65;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                // Also restarts m_objText1 so its print state starts over together with the row.
                this.m_objText1.m_mthRestartPrint();
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])(value);
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }

        class clsPrintLine119 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("宋体", 10.5F);

            Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            private object[] m_objDataArr;
            /// <summary>
            /// Instance field of this class that holds the row where the text is drawn after the
            /// page check.
            /// </summary>
            private int m_intPosY;

            public clsPrintLine119()
            {
            }

            /// <summary>
            /// Draws the total-cost line with blanks for the total and self-paid amounts,
            /// underlines them and rules off below. It is the one fee line that moves the caller's
            /// Y before drawing, by 33 on the first three pages.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                // Page-fit test: with p_intPosY 266, 266 + 8 = 274 reaches 273, so Y becomes 1000,
                // m_intPages rises and the method returns before clearing m_blnHaveMoreLine.
                if ((p_intPosY + 8) >= 273)
                {

                    p_intPosY = 1000;
                    m_intPages++;
                    return;
                }

                //大病历模板超过三页，则需要调整病程打印格式
                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + (6 * m_intIndex);
                    m_intIndex++; 
                }
                else
                {
                    // Changes the caller's Y: 100 becomes 133.
                    p_intPosY = p_intPosY + 33;
                }

                // Set in both branches, so the drawing row always equals p_intPosY; in the
                // later-page branch only the m_intIndex step carries forward.
                m_intPosY = p_intPosY;
                if (s_blnPrintTitle)
                {
                    // The runs of spaces in the label leave room for the amounts drawn at x+45 and
                    // x+109.
                    p_objGrp.DrawString("住院费用（元）：总费用                        （自付金额：              ）", this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 2), m_intPosY - 2);
                }

                // Underlines at p_intPosY+2, just below text drawn at row -2.
                p_objGrp.DrawLine(m_pen, m_intLeftX + 44, p_intPosY + 2, m_intLeftX + 88, p_intPosY + 2);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 108, p_intPosY + 2, m_intLeftX + 136, p_intPosY + 2);

                // m_objDataArr must be set and hold at least two entries, printed into the total
                // and self-paid blanks.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 45), m_intPosY - 2);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 109), m_intPosY - 2);

                // Absolute x from 10 to 200, not shifted by m_intLeftX, so the rule spans a fixed
                // width whatever the left margin.
                p_objGrp.DrawLine(m_pen, 10, m_intPosY + 4, 200, m_intPosY + 4);

                this.m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])(value);
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }

        class clsPrintLine139 : clsPrintLineBase
        {
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("宋体", 10.5F);

            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            public clsPrintLine139()
            {
            }
            /// <summary>
            /// First row of the fee block, placed 7 below the caller's unchanged Y. Example:
            /// p_intPosY 150 draws text at 157 and underlines at 161.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)//medical record print out
            {
                if ((p_intPosY + 8) >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                    return;
                }

                //大病历模板超过三页，则需要调整病程打印格式
                if (m_intPages > 2)
                {
                    // m_intIndex grows by one per call here, so successive rows step 6 further
                    // down: index 0, 1, 2 give +0, +6, +12.
                    m_intPosY = p_intPosY + (6 * m_intIndex);
                    m_intIndex++;
                }
                else
                {
                    m_intPosY = p_intPosY + 7;
                }
                
                if (s_blnPrintTitle)
                {

                    p_objGrp.DrawString("1.综合医疗服务类：  ", this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 2), m_intPosY);
                    p_objGrp.DrawString("（1）一般医疗服务费：         \t（2）一般治疗操作费：          ", this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 42), m_intPosY);
                }

                // Underlines hang off p_intPosY+11, not m_intPosY, so when rows are placed by
                // m_intIndex the text moves while these lines keep the fixed offset.
                p_objGrp.DrawLine(m_pen, m_intLeftX + 80, p_intPosY + 11, m_intLeftX + 100, p_intPosY + 11);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 140, p_intPosY + 11, m_intLeftX + 160, p_intPosY + 11);

                // m_objDataArr needs two entries, printed into the blanks after the two fee
                // labels.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 81), m_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 141), m_intPosY);

                this.m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])(value);
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }

        class clsPrintLine120 : clsPrintLineBase
        {
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("宋体", 10.5F);

            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            public clsPrintLine120()
            {
            }
            /// <summary>
            /// Second fee row, 13 below the shared Y; it also joins the label column with a
            /// vertical bar and rules off under the category.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)//medical record print out
            {

                if ((p_intPosY + 13) >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                    return;
                }

                //大病历模板超过三页，则需要调整病程打印格式
                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + (6 * m_intIndex);
                    m_intIndex++;
                }
                else
                {
                    // Example: p_intPosY 150 puts the text at 163 and the underlines at
                    // p_intPosY+17, row 167.
                    m_intPosY = p_intPosY + 13;
                }

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("（3）护理费：          \t（4）其他费用：           ", this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 42), m_intPosY);
                }

                p_objGrp.DrawLine(m_pen, m_intLeftX + 65, p_intPosY + 17, m_intLeftX + 88, p_intPosY + 17);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 120, p_intPosY + 17, m_intLeftX + 145, p_intPosY + 17);
                // Vertical bar at x+42 from 9 above to 6 below the row, meeting the left edge of
                // the fee labels.
                p_objGrp.DrawLine(m_pen, m_intLeftX + 42, m_intPosY - 9, m_intLeftX + 42, m_intPosY + 6);

                p_objGrp.DrawString(m_objDataArr[0].ToString(), this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 66), m_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 121), m_intPosY);
                // Full-width rule 6 below the row closes this category.
                p_objGrp.DrawLine(m_pen, 10, m_intPosY + 6, 200, m_intPosY + 6);

                this.m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])(value);
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }

        class clsPrintLine121 : clsPrintLineBase
        {
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("宋体", 10.5F);

            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            public clsPrintLine121()
            {
            }
            /// <summary>
            /// Row 20 below the shared Y, with its page test at +18 and underlines at p_intPosY+24.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)//medical record print out
            {
                if ((p_intPosY + 18) >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                    return;
                }

                //大病历模板超过三页，则需要调整病程打印格式
                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + (6 * m_intIndex);
                    m_intIndex++;
                }
                else
                {
                    m_intPosY = p_intPosY + 20;
                }

                if (s_blnPrintTitle)
                {
                    // The category label goes at x+2 and the two fee labels start at x+42, the
                    // column the vertical bars mark.
                    p_objGrp.DrawString("2.诊断类：", this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 2), m_intPosY);
                    p_objGrp.DrawString("（5）病理诊断费：         （6）实验室诊断费：        ", this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 42), m_intPosY);
                }

                p_objGrp.DrawLine(m_pen, m_intLeftX + 74, p_intPosY + 24, m_intLeftX + 94, p_intPosY + 24);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 127, p_intPosY + 24, m_intLeftX + 152, p_intPosY + 24);

                p_objGrp.DrawString(m_objDataArr[0].ToString(), this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 75), m_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 128), m_intPosY);

                this.m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])(value);
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }

        class clsPrintLine122 : clsPrintLineBase
        {
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("宋体", 10.5F);

            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            public clsPrintLine122()
            {
            }
            /// <summary>
            /// Row 27 below the shared Y. Its underlines follow m_intPosY+4, unlike the other fee
            /// rows, so they move with the text in the later-page branch.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)//medical record print out
            {

                if ((p_intPosY + 24) >= 273)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                    return;
                }

                //大病历模板超过三页，则需要调整病程打印格式
                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + (6 * m_intIndex);
                    m_intIndex++;
                }
                else
                {
                    m_intPosY = p_intPosY + 27;
                }

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("（7）影像学诊断费：          \t（8）临床诊断项目费：             ", this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 42), m_intPosY);
                }

                p_objGrp.DrawLine(m_pen, m_intLeftX + 76, m_intPosY + 4, m_intLeftX + 96, m_intPosY + 4);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 140, m_intPosY + 4, m_intLeftX + 165, m_intPosY + 4);

                // Vertical bar from 8 above to 6 below the row along x+42, then a full-width rule
                // closes the category.
                p_objGrp.DrawLine(m_pen, m_intLeftX + 42, m_intPosY - 8, m_intLeftX + 42, m_intPosY + 6);

                p_objGrp.DrawString(m_objDataArr[0].ToString(), this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 77), m_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 141), m_intPosY);

                p_objGrp.DrawLine(m_pen, 10, m_intPosY + 6, 200, m_intPosY + 6);

                this.m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])(value);
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }

        class clsPrintLine123 : clsPrintLineBase
        {
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("宋体", 10.5F);

            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            public clsPrintLine123()
            {
            }
            /// <summary>
            /// Last row of the block, 34 below the shared Y; after drawing it moves the caller's Y
            /// by 41. Example: p_intPosY 150 draws at 184 and returns 191.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)//medical record print out
            {
                if ((p_intPosY + 31) >= 273)
                {
                    p_intPosY = 1000;
                   m_intPages++;
                    return;
                }

                //大病历模板超过三页，则需要调整病程打印格式
                if (m_intPages > 2)
                {
                    m_intPosY = p_intPosY + (6 * m_intIndex);
                    m_intIndex++;
                }
                else
                {
                    m_intPosY = p_intPosY + 34;
                }

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("3.治疗类：", this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 2), m_intPosY);
                    p_objGrp.DrawString("（9）非手术治疗项目费：                 （临床物理治疗费：     ）", this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 42), m_intPosY);
                }

                // Underlines at p_intPosY+38, fixed to the shared Y like those of clsPrintLine139
                // and clsPrintLine121.
                p_objGrp.DrawLine(m_pen, m_intLeftX + 85, p_intPosY + 38, m_intLeftX + 110, p_intPosY + 38);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 150, p_intPosY + 38, m_intLeftX + 160, p_intPosY + 38);

                p_objGrp.DrawString(m_objDataArr[0].ToString(), this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 86), m_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), this.m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 151), m_intPosY);

                // Only this line and clsPrintLine119 write p_intPosY, so the rows drawn from the
                // shared base end here and the next line starts 41 below it.
                p_intPosY = p_intPosY + 41;

                this.m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])(value);
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }

        partial class clsPrintLine125 : clsPrintLineBase
        {
            private object[] m_objDataArr;

            /// <summary>
            /// Same 10.5-point 宋体 font and 0.1-width black pen as the other line classes, so this
            /// row's text and rules match theirs.
            /// </summary>
            private Font m_fotPrintFont = new Font("宋体", 10.5F);

            private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            public clsPrintLine125()
            {
            }
        }

    }
}
