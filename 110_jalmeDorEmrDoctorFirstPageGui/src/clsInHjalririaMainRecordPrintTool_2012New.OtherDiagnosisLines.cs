/*
 * Draws the lower rows of the inpatient front-page form onto a Graphics surface, using nested
 * print-line classes: other diagnoses, external cause of injury, pathological diagnosis, drug
 * allergy and autopsy, blood type and Rh, case type, and the signature row for the four doctor
 * roles. Each class takes its values as an object[] through m_ObjPrintLineInfo. m_mthPrintNextLine
 * draws them at fixed millimetre positions, starting from the y passed by reference, and moves y
 * down by one row. When y reaches the page limit it is set to 1000 and m_intPages is incremented,
 * and a row drawn with m_intPages above 1 also gets a rule across its top. m_mthReset puts a line
 * back into its start state for another print.
 */
using System;
using System.Drawing;
using jalmeDor.Base.Control;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 住院病历首页打印器
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool_2012New : infPrintRecord
    {
        /// <summary>
        /// 打印行对象基类
        /// </summary>
        private partial class clsPrintLine12 : clsPrintLineBase
        {
            /// <summary>
            /// Prints the other-diagnoses block, possibly over several calls. The first call draws
            /// the label. A call after a page break first prints the tail of the entry that was cut
            /// off, which is held in strOtherDiagnose. Entries are then read from m_objDataArr
            /// starting at m_intCurrentIndex, each an object[] of diagnosis text [0], check-column
            /// code [1] and text [2]. On a full page y becomes 1000 and the method returns without
            /// clearing m_blnHaveMoreLine, so it is called again.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The caller's page unit is kept in l_GrpUnit and put back where the block
                // finishes. All coordinates below are millimetres, so x 15 means 15 mm.
                GraphicsUnit l_GrpUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                // m_blnFirstPrint is true after m_mthReset and is set false only after a page
                // break. The label is therefore drawn once, at x 15, and later calls take the
                // carry-over branch instead.
                if (m_blnFirstPrint)
                {
                    p_objGrp.DrawString("其他诊断：", m_fotPrintFont, Brushes.Black, 15, p_intPosY); //其他诊断
                }
                else if (strOtherDiagnose != "")
                {
                    // Carry-over of the cut-off entry, printed in 32-character rows at x 33 with a
                    // rule 1 mm above each row from x 10 to 200; for example, 70 characters left
                    // give rows of 32, 32 and 6. This branch draws only the text and does no
                    // page-limit check.
                    while (strOtherDiagnose.Length > 32)
                    {
                        p_objGrp.DrawString(strOtherDiagnose.Substring(0, 32), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                        m_intRows++;
                        p_intPosY += 7;
                        strOtherDiagnose = strOtherDiagnose.Substring(32);
                    }
                    p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    p_intPosY += 7;
                }

                // A null or empty data array goes to the else branch at the end, which prints a
                // single 无 row.
                if ((this.m_objDataArr != null) && (this.m_objDataArr.Length > 0))
                {
                    // Resumes at m_intCurrentIndex, which is 0 after m_mthReset. Each break below
                    // leaves this loop before the current entry's index is advanced.
                    while (m_intCurrentIndex < this.m_objDataArr.Length)
                    {
                        m_objSubDataArr = (object[])m_objDataArr[m_intCurrentIndex];
                        // Column [0] is the diagnosis text, and an empty string takes the 无
                        // branch.
                        strOtherDiagnose = m_objSubDataArr[0].ToString();
                        // m_intOthers counts the extra rows of the current entry only, so it starts
                        // at 0 for each entry.
                        this.m_intOthers = 0;
                        // An empty entry still uses one row: 无 at x 33, the rule only from the
                        // second page on, and the same page-limit check as every other row.
                        if (strOtherDiagnose == "")
                        {
                            p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, 33, p_intPosY); //其他诊断
                            if (m_intPages > 1)
                            {
                                p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                            }
                            m_intRows++;
                            p_intPosY += 7;
                            // 270 mm is the limit for y. Past it, y becomes the 1000 marker that
                            // the checks in this method test for, the page count goes up and
                            // m_intRows restarts at 0.
                            if (p_intPosY >= 270)
                            {
                                p_intPosY = 1000; //分栏了换行了
                                m_intPages++;
                                m_intRows = 0;
                                break;
                            }
                        }
                        else if (p_intPosY != 1000 && m_intCurrentIndex == 0)
                        {
                            // Each full 27-character chunk takes its own row. m_intOthers counts
                            // these extra rows so that this entry's columns can be drawn back on
                            // its first row. m_intOtherRow keeps counting across entries and is
                            // zeroed at the last entry.
                            while (strOtherDiagnose.Length > 27)
                            {
                                p_objGrp.DrawString(strOtherDiagnose.Substring(0, 27), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                                m_intOthers++;
                                m_intOtherRow++;
                                if (m_intPages > 1)
                                {
                                    p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                                }

                                m_intRows++;

                                p_intPosY += 7;
                                // When the page fills in the middle of an entry, the unprinted
                                // tail is kept in strOtherDiagnose for the carry-over branch of
                                // the next call, and the chunk loop stops.
                                if (p_intPosY >= 270)
                                {
                                    p_intPosY = 1000; //分栏了换行了
                                    m_intPages++;
                                    m_intRows = 0;
                                    strOtherDiagnose = strOtherDiagnose.Substring(27);
                                    break;
                                }

                                strOtherDiagnose = strOtherDiagnose.Substring(27);
                            }

                            // This also leaves the entry loop, so neither the last chunk nor
                            // columns [1] and [2] of this entry are drawn on this page.
                            if (p_intPosY == 1000)
                            {
                                break;
                            }
                            p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                            m_intOtherRow++;
                            // Column [2] goes at x 139 on the entry's first row, which is y minus
                            // 7 mm per wrapped row. For example, a 60-character entry starting at
                            // y 100 prints at 100, 107 and 114 with m_intOthers 2, so this lands
                            // at 114 - 14 = 100.
                            p_objGrp.DrawString(m_objSubDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 139, p_intPosY - m_intOthers * 7);
                            // Code [1] puts a check mark in one of four columns 10 mm apart: "0"
                            // at x 159, "1" at 169, "2" at 179 and "3" at 189. Any other value
                            // draws no mark.
                            switch (m_objSubDataArr[1].ToString())
                            {
                                case "0":
                                    p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 159, p_intPosY - m_intOthers * 7);
                                    break;
                                case "1":
                                    p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 169, p_intPosY - m_intOthers * 7);
                                    break;
                                case "2":
                                    p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 179, p_intPosY - m_intOthers * 7);
                                    break;
                                case "3":
                                    p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 189, p_intPosY - m_intOthers * 7);
                                    break;
                            }
                            if (m_intPages > 1)
                            {
                                p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                            }
                            m_intRows++;
                            p_intPosY += 7;
                            // A page filled after the entry's last row clears strOtherDiagnose, so
                            // the next call has no carry-over and starts directly with the next
                            // entry.
                            if (p_intPosY >= 270)
                            {
                                p_intPosY = 1000; //分栏了换行了
                                m_intPages++;
                                m_intRows = 0;
                                strOtherDiagnose = "";
                                break;
                            }
                        }
                        else if (p_intPosY != 1000)
                        {
                            // Later entries wrap at 32 characters. The rule for each full chunk is
                            // drawn at y + 4, under the row, while the rule for the last row is at
                            // y - 1 as elsewhere.
                            while (strOtherDiagnose.Length > 32)
                            {
                                p_objGrp.DrawString(strOtherDiagnose.Substring(0, 32), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                                m_intOthers++;
                                m_intOtherRow++;
                                if (m_intPages > 1)
                                {
                                    p_objGrp.DrawLine(m_pen, 10, p_intPosY + 4, 200, p_intPosY + 4);
                                }

                                m_intRows++;

                                p_intPosY += 7;
                                // Same page-full handling as for entry 0: the tail is kept for the
                                // next call and both loops are left.
                                if (p_intPosY >= 270)
                                {
                                    p_intPosY = 1000; //分栏了换行了
                                    m_intPages++;
                                    m_intRows = 0;
                                    strOtherDiagnose = strOtherDiagnose.Substring(32);
                                    break;
                                }
                                strOtherDiagnose = strOtherDiagnose.Substring(32);
                            }

                            if (p_intPosY == 1000)
                            {
                                break;
                            }
                            // Same layout as entry 0, but the check mark is drawn before column
                            // [2]. Both go back up m_intOthers rows to the entry's first row.
                            p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                            switch (m_objSubDataArr[1].ToString())
                            {
                                case "0":
                                    p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 159, p_intPosY - m_intOthers * 7);
                                    break;
                                case "1":
                                    p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 169, p_intPosY - m_intOthers * 7);
                                    break;
                                case "2":
                                    p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 179, p_intPosY - m_intOthers * 7);
                                    break;
                                case "3":
                                    p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 189, p_intPosY - m_intOthers * 7);
                                    break;

                            }
                            p_objGrp.DrawString(m_objSubDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 139, p_intPosY - m_intOthers * 7);
                            m_intOtherRow++;
                            if (m_intPages > 1)
                            {
                                p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                            }

                            m_intRows++;
                            p_intPosY += 7;
                            if (p_intPosY >= 270)
                            {
                                p_intPosY = 1000; //分栏了换行了
                                m_intPages++;
                                m_intRows = 0;
                                strOtherDiagnose = "";
                                break;
                            }
                        }

                        // m_intOtherRow restarts once the last entry has been handled.
                        if (m_intCurrentIndex == this.m_objDataArr.Length - 1)
                        {
                            m_intOtherRow = 0;
                        }
                        m_intCurrentIndex++;
                    }

                    // With no page break, every entry has been drawn, so the block is finished and
                    // the page unit is restored.
                    if (p_intPosY != 1000)
                    {
                        this.m_blnHaveMoreLine = false;
                        p_objGrp.PageUnit = l_GrpUnit;
                        return;
                    }
                    else
                    {
                        // Later calls skip the label and print the carry-over first.
                        m_blnFirstPrint = false;
                        // The breaks in the loop skip its index increment, so it is done here;
                        // the next call starts at the following entry while the tail of the broken
                        // one comes from strOtherDiagnose.
                        m_intCurrentIndex++;
                    }
                }
                else
                {
                    // With no entries at all, one 无 row is printed, with no page-limit check, and
                    // the block is finished.
                    p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }

                    p_objGrp.PageUnit = l_GrpUnit;
                    this.m_blnHaveMoreLine = false;
                    m_intRows++;
                    p_intPosY += 7;
                }
            }
            /// <summary>
            /// Restarts the block at the first entry, with the label due again and more lines
            /// pending. strOtherDiagnose is left as it is: it is read only while m_blnFirstPrint is
            /// false, and the entry loop overwrites it for each entry.
            /// </summary>
            public override void m_mthReset()
            {
                m_intCurrentIndex = 0;
                this.m_blnHaveMoreLine = true;
                m_blnFirstPrint = true;
                this.m_objText1.m_mthRestartPrint();
            }
            /// <summary>
            /// The setter stores a non-null value in m_objDataArr; it must be an object[] of
            /// entries, each itself an object[], or the cast throws. A null value keeps the
            /// previous data. The getter returns m_objPrintLineInfo, not m_objDataArr.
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
                        this.m_objDataArr = (object[])value;
                    }
                }
            }

        }
        /// <summary>
        /// 打印行对象基类
        /// </summary>
        private class clsPrintLine13 : clsPrintLineBase
        {
            /// <summary>
            /// Within this class the rich-text context is only created and restarted in m_mthReset.
            /// </summary>
            private clsPrintRichTextContext m_objText1;
            private Font m_fotPrintFont = new Font("宋体", 10.5F);
            /// <summary>
            /// The pen width is in the page unit in use, so while drawing in millimetres it is 0.1
            /// mm.
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1F);
            private object[] m_objDataArr;

            public clsPrintLine13()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5F));
            }

            /// <summary>
            /// Prints the case-type row in one call. The top rule is drawn at the incoming y, and
            /// then y is forced to 225 mm, so this row sits at the same place on the page whatever
            /// came before it.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit l_GrpUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (m_intPages > 1)
                {
                    p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                }

                // Because y is forced to 225 here, it is 232 on return, under the 270 limit.
                p_intPosY = 225;

                // The label line shows the option lists. The 3 mm boxes at x 32 and x 125 receive
                // the values drawn below.
                p_objGrp.DrawString("病例分型    A 一般  B 急  C 疑难  D 危重     临床路径病例   1.是 2.否  抢救____次  成功____次 ", this.m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                p_objGrp.DrawRectangle(m_pen, 32, p_intPosY, 3, 3);
                p_objGrp.DrawRectangle(m_pen, 125, p_intPosY, 3, 3);
                m_intRows++;

                // Without data only the label and the boxes are drawn, but the row is still
                // finished.
                if (m_objDataArr != null)
                {
                    // Values [0] and [1] go into the two boxes, with "-1" shown as blank. [2] and
                    // [3] are drawn as given at x 158 and x 180.
                    p_objGrp.DrawString(m_objDataArr[0].ToString() != "-1" ? m_objDataArr[0].ToString() : "", m_fotPrintFont, Brushes.Black, 32, p_intPosY);
                    p_objGrp.DrawString(m_objDataArr[1].ToString() != "-1" ? m_objDataArr[1].ToString() : "", m_fotPrintFont, Brushes.Black, 125, p_intPosY);
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 158, p_intPosY);
                    p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 180, p_intPosY);
                }
                this.m_blnHaveMoreLine = false;
                p_intPosY += 7;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000; //表示满了
                    m_intPages++;
                }
                p_objGrp.PageUnit = l_GrpUnit;
            }

            /// <summary>
            /// Unlike the other resets shown here, this one also sets m_intRows to 0.
            /// </summary>
            public override void m_mthReset()
            {
                m_intRows = 0;
                this.m_blnHaveMoreLine = true;
                this.m_objText1.m_mthRestartPrint();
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
                        // Read below as four values, indexes 0 to 3.
                        this.m_objDataArr = (object[])value;
                    }
                }
            }

        }
        /// <summary>
        /// 打印行对象基类
        /// </summary>
        private class clsPrintLine15 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private Font m_fotPrintFont = new Font("宋体", 10.5F);
            private Pen m_pen = new Pen(Brushes.Black, 0.1F);
            private object[] m_objDataArr;

            public clsPrintLine15()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5F));
            }

            /// <summary>
            /// Prints the external-cause row in one call. When s_blnPrintTitle is set it draws the
            /// label and the underlines for the cause (x 55 to 152) and the disease code (x 169 to
            /// 190). Values [0] and [1] are drawn on those lines whether or not the title is drawn.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit l_GrpUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("损伤、中毒的外部原因                                                      疾病编码", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 55, p_intPosY + 4, 152, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 169, p_intPosY + 4, 190, p_intPosY + 4);
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }

                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 55, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 170, p_intPosY);

                // Single-row lines clear m_blnHaveMoreLine on every call, and only m_mthReset sets
                // it again.
                this.m_blnHaveMoreLine = false;
                p_intPosY += 7;
                // Uses the same 270 mm limit and 1000 marker as the other rows.
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000; //表示满了
                    m_intPages++;
                }
                p_objGrp.PageUnit = l_GrpUnit;

            }

            /// <summary>
            /// Only the more-lines flag and the text context are restarted, and m_objDataArr keeps
            /// its data.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                this.m_objText1.m_mthRestartPrint();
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
                        this.m_objDataArr = (object[])value;
                    }
                }
            }

        }
        /// <summary>
        /// 打印行对象基类
        /// </summary>
        private class clsPrintLine14 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private Font m_fotPrintFont = new Font("宋体", 10.5F);
            /// <summary>
            /// Smaller 8 pt font, used for long pathological diagnoses.
            /// </summary>
            private Font m_fotPrintFonts = new Font("宋体", 8F);
            private Pen m_pen = new Pen(Brushes.Black, 0.1F);
            private object[] m_objDataArr;

            public clsPrintLine14()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5F));
            }

            /// <summary>
            /// Prints the pathology row in one call. [0] is the diagnosis on the line from x 34 to
            /// 129, [2] goes at x 141 on the pathology-number line, and [1] goes at x 176 on the
            /// disease-code line.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit l_GrpUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("病理诊断：                                                    病理号         疾病编码", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 34, p_intPosY + 4, 129, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 141, p_intPosY + 4, 159, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 175, p_intPosY + 4, 190, p_intPosY + 4);
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }

                // The diagnosis is fitted by length. Up to 23 characters use the 10.5 pt font and
                // 24 to 32 characters use 8 pt. Longer text goes on two 8 pt lines inside the row:
                // the first 32 characters at y - 2 and the rest at y + 1. For example, 40
                // characters give 32 on top and 8 below, and the second part is not cut further.
                if (m_objDataArr[0].ToString().Length > 23 && m_objDataArr[0].ToString().Length < 33)
                {
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFonts, Brushes.Black, 34, p_intPosY);
                }
                else if (m_objDataArr[0].ToString().Length > 32)
                {
                    p_objGrp.DrawString(m_objDataArr[0].ToString().Substring(0, 32), m_fotPrintFonts, Brushes.Black, 34, p_intPosY - 2);
                    p_objGrp.DrawString(m_objDataArr[0].ToString().Substring(32), m_fotPrintFonts, Brushes.Black, 34, p_intPosY + 1);
                }
                else
                {
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 34, p_intPosY);
                }

                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 176, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 141, p_intPosY);
                this.m_blnHaveMoreLine = false;
                p_intPosY += 7;
                // This row lets y reach 280 mm before marking the page full, 10 mm more than the
                // other rows.
                if (p_intPosY >= 280)
                {
                    p_intPosY = 1000; //表示满了
                    m_intPages++;
                }
                p_objGrp.PageUnit = l_GrpUnit;

            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                this.m_objText1.m_mthRestartPrint();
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
                        this.m_objDataArr = (object[])value;
                    }
                }
            }

        }
        /// <summary>
        /// 打印行对象基类
        /// </summary>
        private class clsPrintLine16 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private Font m_fotPrintFont = new Font("宋体", 10.5F);
            private Pen m_pen = new Pen(Brushes.Black, 0.1F);
            private object[] m_objDataArr;

            public clsPrintLine16()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5F));
            }

            /// <summary>
            /// Prints the drug-allergy and autopsy row in one call, with the label, the allergen
            /// underline from x 73 to 142 and the boxes at x 32 and x 167 drawn only with the
            /// title.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit l_GrpUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("药物过敏   1.无 2.有，过敏药物：                                     死亡患者尸检   1.是  2.否", m_fotPrintFont, Brushes.Black, 15, p_intPosY); //药物过敏
                    p_objGrp.DrawLine(m_pen, 73, p_intPosY + 4, 142, p_intPosY + 4);
                    p_objGrp.DrawRectangle(m_pen, 32, p_intPosY, 3, 3);
                    p_objGrp.DrawRectangle(m_pen, 167, p_intPosY, 3, 3);
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }

                // The box at x 32 gets 1, the "无" option, when [0] is empty or 无, and 2 otherwise.
                // The text of [0] is then always drawn in red on the allergen line from x 75.
                if (string.IsNullOrEmpty(m_objDataArr[0].ToString()) || m_objDataArr[0].ToString() == "无")
                {
                    p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 32, p_intPosY);
                }
                else
                {
                    p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 32, p_intPosY);                                 //药物过敏
                }

                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Red, 75, p_intPosY);                 //药物过敏

                // An autopsy value of "-1" is shown as a 3 mm dash at mid-height inside the box at
                // x 167 instead of a digit.
                if (m_objDataArr[1].ToString() == "-1")
                {
                    p_objGrp.DrawLine(m_pen, 170, p_intPosY + 1.5F, 167, p_intPosY + 1.5F);
                }
                else
                {
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 167, p_intPosY);             //死亡患者尸检
                }
                this.m_blnHaveMoreLine = false;
                p_intPosY += 7;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000; //表示满了
                    m_intPages++;
                }
                p_objGrp.PageUnit = l_GrpUnit;

            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                this.m_objText1.m_mthRestartPrint();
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
                        this.m_objDataArr = (object[])value;
                    }
                }
            }

        }
        /// <summary>
        /// 打印行对象基类
        /// </summary>
        private class clsPrintLine124 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("宋体", 10.5F);
            private Pen m_pen = new Pen(Brushes.Black, 0.1F);
            private object[] m_objDataArr;

            public clsPrintLine124()
            { }

            /// <summary>
            /// Prints the blood-type row: [0] in the box at x 25 and [1] in the Rh box at x 110.
            /// This row moves y down by 6 mm rather than 7 and draws no top rule.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit l_GrpUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("血型    1.A  2.B  3.O  4.AB  5.不详  6.未查  Rh       1.阴 2.阳 3.不详 4.未查", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawRectangle(m_pen, 25, p_intPosY, 3, 3);
                    p_objGrp.DrawRectangle(m_pen, 110, p_intPosY, 3, 3);
                }

                if (m_objDataArr[0].ToString() == null)
                {
                    p_objGrp.DrawLine(m_pen, 28, p_intPosY + 1.5F, 25, p_intPosY + 1.5F);
                }
                else
                {
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 25, p_intPosY);
                }
                // An empty Rh value draws no text in the box.
                if (m_objDataArr[1].ToString() != "")
                {
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 110, p_intPosY);
                }
                else
                {
                    p_objGrp.DrawLine(m_pen, 110, p_intPosY + 1.5F, 110, p_intPosY + 1.5F);
                }

                p_intPosY += 6;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000; //表示满了
                    m_intPages++;
                }

                this.m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = l_GrpUnit;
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
                        this.m_objDataArr = (object[])value;
                    }
                }
            }

        }
        /// <summary>
        /// 打印行对象基类
        /// </summary>
        private class clsPrintLine19 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("宋体", 10.5F);
            private Pen m_pen = new Pen(Brushes.Black, 0.1F);
            private object[] m_objDataArr;

            public clsPrintLine19()
            { }

            /// <summary>
            /// Prints the signature row for the four doctor roles in one call. The four underlines
            /// are drawn on every call, not only with the title. Each non-null value [0] to [3] is
            /// trimmed and written on its line at x 30, 92, 128 and 171, and a null leaves its line
            /// empty.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit l_GrpUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("科主任               主任（副主任）医师            主治医师                住院医师               ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }

                p_objGrp.DrawLine(m_pen, 27, p_intPosY + 4, 53, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, 87, p_intPosY + 4, 109, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, 125, p_intPosY + 4, 155, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, 170, p_intPosY + 4, 190, p_intPosY + 4);
                if (m_objDataArr[0] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[0].ToString().Trim(), m_fotPrintFont, Brushes.Black, 30, p_intPosY);             //科主任
                }
                if (m_objDataArr[1] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[1].ToString().Trim(), m_fotPrintFont, Brushes.Black, 92, p_intPosY);             //主任（副主任）医师
                }
                if (m_objDataArr[2] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[2].ToString().Trim(), m_fotPrintFont, Brushes.Black, 128, p_intPosY);             //主治医师
                }
                if (m_objDataArr[3] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[3].ToString().Trim(), m_fotPrintFont, Brushes.Black, 171, p_intPosY);             //住院医师
                }
                p_intPosY += 7;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000; //表示满了
                    m_intPages++;
                }
                this.m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = l_GrpUnit;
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
                        this.m_objDataArr = (object[])value;
                    }
                }
            }

        }
        /// <summary>
        /// 打印行对象基类
        /// </summary>
        private partial class clsPrintLine20 : clsPrintLineBase
        {
            /// <summary>
            /// Same 10.5 pt font and 0.1 pen as the other rows. m_objDataArr holds this row's
            /// values.
            /// </summary>
            private Font m_fotPrintFont = new Font("宋体", 10.5F);
            private Pen m_pen = new Pen(Brushes.Black, 0.1F);
            private object[] m_objDataArr;

            public clsPrintLine20()
            { }
        }
    }
}
