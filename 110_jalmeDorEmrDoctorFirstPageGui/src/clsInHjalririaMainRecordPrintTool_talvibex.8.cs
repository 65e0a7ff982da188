/*
 * Prints the lower rows of an inpatient record front page with GDI+: the case flags, the
 * reoperation row, the clinical pathway and chemo/radiotherapy row, and the hospital fee block.
 * Each nested line class receives its values as an object[] through the m_ObjPrintLineInfo setter.
 * Its m_mthPrintNextLine then draws labels and values at the vertical position passed by reference
 * and clears m_blnHaveMoreLine, which m_mthReset sets again. When a row runs past the page limit,
 * the position is replaced by 1000 and m_intPages is incremented. The fee rows after
 * clsPrintLine119 draw at fixed offsets from one shared position, and only clsPrintLine123 finally
 * advances it.
 */
using System.Drawing;
using jalmeDor.Emr.Base.Gui;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui {
    public partial class clsInHjalririaMainRecordPrintTool_talvibex : infPrintRecord {

        /// <summary>
        /// 危重病例、疑难病例、抢救次数、急诊手术打印
        /// </summary>
        partial class clsPrintLine103 : clsPrintLineBase {
            /// <summary>
            /// Draws one row with four checkbox fields, reading m_objDataArr at indices 0 to 4:
            /// critical case, difficult case, rescue count, successful rescue count and emergency
            /// surgery. Nothing is drawn and the position does not move unless s_blnPrintTitle is
            /// set and the array is non-empty. The page check and the clearing of m_blnHaveMoreLine
            /// below run in every case.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText) {
                if (s_blnPrintTitle) {
                    if (m_objDataArr != null && m_objDataArr.Length > 0 && s_blnPrintTitle) {
                        p_objGrp.DrawString("危重病例：□ 1.是 2.否", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);
                        // The value is drawn at the same x as its label, behind five full-width
                        // spaces, so it lands on the □ box that follows the five-character label
                        // "危重病例：".
                        p_objGrp.DrawString("　　　　　" + m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);

                        p_objGrp.DrawString("疑难病例：□ 1.是 2.否", m_fotPrintFont, Brushes.Black, m_intLeftX + 49, p_intPosY);
                        // Same overlay for the second field, whose label starts 47 units further
                        // right.
                        p_objGrp.DrawString("　　　　　" + m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 49, p_intPosY);

                        p_objGrp.DrawString("抢救　　次　　成功　　次", m_fotPrintFont, Brushes.Black, m_intLeftX + 96, p_intPosY);
                        p_objGrp.DrawString("　　 " + m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 96, p_intPosY);
                        p_objGrp.DrawString("　　　　　　　　　 " + m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 96, p_intPosY);
                        p_objGrp.DrawString("急诊手术：□ 1.是 2.否", m_fotPrintFont, Brushes.Black, m_intLeftX + 141, p_intPosY);
                        p_objGrp.DrawString("　　　　　" + m_objDataArr[4].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 141, p_intPosY);

                        //下划线
                        p_objGrp.DrawLine(m_pen, 114, p_intPosY + 4, 121, p_intPosY + 4);
                        // Both short underlines use absolute x values (114 to 121 and 141 to 148)
                        // rather than offsets from m_intLeftX, and they sit 4 units below the text
                        // top. The full-width rule that follows, at y+5, separates this row from
                        // the next.
                        p_objGrp.DrawLine(m_pen, 141, p_intPosY + 4, 148, p_intPosY + 4);
                        //横线
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY + 5, 200, p_intPosY + 5);
                        // The row takes 7 units. clsPrintLine104 uses the same height and
                        // clsPrintLine105 uses 9.
                        p_intPosY += 7;
                    }
                }
                // Page limit: once the position reaches 270, the caller gets 1000 back through the
                // ref parameter and the page count goes up. For example, a row starting at 265
                // ends at 272 and triggers the break.
                if (p_intPosY >= 270) {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                // Each of these line objects prints its row in a single call, so the flag is
                // cleared at once. In these classes, only m_mthReset sets it back to true.
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset() {
                m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo {
                get { return m_objPrintLineInfo; }
                // A null value is ignored and leaves the previous array in place. Any non-null
                // value must be an object[], otherwise the cast throws InvalidCastException.
                set {
                    if (value != null)
                        m_objDataArr = (object[])value;
                }
            }
        }

        //重返手术室再次手术
        class clsPrintLine104 : clsPrintLineBase {
            /// <summary>
            /// Holds the values given through m_ObjPrintLineInfo. Index 0 fills the reoperation box
            /// and index 1 the count of unplanned returns to the operating room.
            /// </summary>
            private object[] m_objDataArr;
            /// <summary>
            /// 10.5 point 宋体, since the Font(string, float) constructor measures the size in
            /// points.
            /// </summary>
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);//画笔

            /// <summary>
            /// Same flow as clsPrintLine103: the row is drawn only when s_blnPrintTitle is set and
            /// data exist. It is 7 units tall and is followed by the same page check.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText) {
                if (s_blnPrintTitle) {
                    if (m_objDataArr != null && m_objDataArr.Length > 0 && s_blnPrintTitle) {

                        p_objGrp.DrawString("重返手术室再次手术：□ 1.是 2.否       非计划重返手术室次数________次", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);

                        // Ten full-width spaces match the ten characters of "重返手术室再次手术：", which
                        // places index 0 on the □ box.
                        p_objGrp.DrawString("　　　　　　　　　　" + m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);

                        // A long run of full-width spaces pushes index 1 to the right, toward the
                        // "________" blank in the label drawn above at the same x.
                        p_objGrp.DrawString("　　　　　　　　　　　　　　　　　　　　　　　　　　　　　　" + m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);

                        //横线
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY + 5, 200, p_intPosY + 5);
                        p_intPosY += 7;
                    }
                }
                if (p_intPosY >= 270) {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset() {
                m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo {
                get { return m_objPrintLineInfo; }
                set {
                    if (value != null)
                        m_objDataArr = (object[])value;
                }
            }
        }
        //临床路径病例、是否放化疗
        class clsPrintLine105 : clsPrintLineBase {
            /// <summary>
            /// Index 0 fills the clinical pathway box and index 1 the radiotherapy/chemotherapy
            /// box.
            /// </summary>
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);//画笔

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText) {
                if (s_blnPrintTitle) {
                    if (m_objDataArr != null && m_objDataArr.Length > 0 && s_blnPrintTitle) {

                        p_objGrp.DrawString("临床路径病例：□ 1.是 2.否 3.变异退出", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);

                        // Seven full-width spaces match "临床路径病例：". On the right half, six spaces
                        // match the six-character "是否放化疗：" drawn at m_intLeftX+100.
                        p_objGrp.DrawString("　　　　　　　" + m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);


                        p_objGrp.DrawString("是否放化疗：□ 1.化疗 2.放疗 3.化疗+放疗 4.否", m_fotPrintFont, Brushes.Black, m_intLeftX + 100, p_intPosY);
                        p_objGrp.DrawString("　　　　　　" + m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 100, p_intPosY);

                        //横线
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY + 5, 200, p_intPosY + 5);
                        // This row advances 9 instead of 7, so it ends 2 units lower than the rows
                        // above.
                        p_intPosY += 9;
                    }
                }
                if (p_intPosY >= 270) {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset() {
                m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo {
                get { return m_objPrintLineInfo; }
                set {
                    if (value != null)
                        m_objDataArr = (object[])value;
                }
            }
        }

        //住院费用  总费用
        class clsPrintLine119 : clsPrintLineBase {
            /// <summary>
            /// Index 0 is the total fee and index 1 the self-paid amount.
            /// </summary>
            private object[] m_objDataArr;
            /// <summary>
            /// Text y for this row, kept apart from p_intPosY because the text is placed from
            /// m_intPosY while the underlines are placed from p_intPosY.
            /// </summary>
            private int m_intPosY;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);//画笔

            /// <summary>
            /// The position is first moved down 10, then checked so that the row's 8 units still
            /// fit before 273. If they do not, the page breaks and the method returns without
            /// drawing and without clearing m_blnHaveMoreLine.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText) {
                p_intPosY += 10;
                if (p_intPosY + 8 >= 273) {
                    p_intPosY = 1000;
                    m_intPages++;
                    return;
                }
                else {
                    // From the third page on, text is stacked 6 units apart by m_intIndex, which
                    // grows by one per call: index 0 puts the text at p_intPosY and index 1 at
                    // p_intPosY + 6. p_intPosY itself is not adjusted in this branch.
                    if (m_intPages > 2) {
                        m_intPosY = p_intPosY + (6 * m_intIndex);
                        m_intIndex++;
                    }
                    else if (p_intPosY == 176 || p_intPosY == 118) {
                        // On the first two pages, p_intPosY is pulled back up: by 18 when it
                        // equals 176 or 118, and by 15 otherwise. The text goes 3 below the new
                        // value. For example, 166 becomes 176 and then 158, with text at 161; 150
                        // becomes 160 and then 145, with text at 148. The adjusted value stays in
                        // p_intPosY for the following rows.
                        p_intPosY = p_intPosY - 18;
                        m_intPosY = p_intPosY + 3;
                    }
                    else {
                        p_intPosY = p_intPosY - 15;
                        m_intPosY = p_intPosY + 3;
                    }
                }
                if (s_blnPrintTitle) {
                    // The wide runs of spaces in the label leave room for the two values drawn
                    // later at fixed x positions.
                    p_objGrp.DrawString("住院费用（元）：总费用                        （自付金额：              ）", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, m_intPosY);
                }
                // Underlines sit at p_intPosY + 7, which is 4 below the text in the first-two-page
                // branches. The total fee blank spans +44 to +88 and the self-paid blank +108 to
                // +136, and each value starts one unit inside its blank.
                p_objGrp.DrawLine(m_pen, m_intLeftX + 44, p_intPosY + 7, m_intLeftX + 88, p_intPosY + 7);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 108, p_intPosY + 7, m_intLeftX + 136, p_intPosY + 7);
                // Unlike clsPrintLine103 to 105, the values here are drawn whatever
                // s_blnPrintTitle is; only the label depends on it.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 45, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 109, m_intPosY);
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset() {
                m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo {
                get { return m_objPrintLineInfo; }
                set {
                    if (value != null)
                        m_objDataArr = (object[])value;
                }
            }
        }

        //住院费用  1.综合医疗服务类：
        class clsPrintLine139 : clsPrintLineBase {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);//画笔

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText) {
                // This row does not move p_intPosY; it draws 8 below it, after checking that 8
                // more units fit before 273. With the rows below at offsets 13, 18, 24 and 31, it
                // forms one stack on the same base position.
                if (p_intPosY + 8 >= 273) {
                    p_intPosY = 1000;
                    m_intPages++;
                    return;
                }
                else {
                    if (m_intPages > 2) {
                        m_intPosY = p_intPosY + (6 * m_intIndex);
                        m_intIndex++;
                    }
                    else {
                        m_intPosY = p_intPosY + 8;
                    }
                }
                if (s_blnPrintTitle) {
                    p_objGrp.DrawString("1.综合医疗服务类：（1）一般医疗服务费：       （2）一般治疗操作费：       （3）护理费：       ", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, m_intPosY);
                }
                // Underlines lie at offset 12, 4 below the text at offset 8. There is one blank
                // after each of the three sub-item labels, and each value is drawn one unit right
                // of its blank's start.
                p_objGrp.DrawLine(m_pen, m_intLeftX + 73, p_intPosY + 12, m_intLeftX + 90, p_intPosY + 12);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 125, p_intPosY + 12, m_intLeftX + 142, p_intPosY + 12);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 162, p_intPosY + 12, m_intLeftX + 180, p_intPosY + 12);
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 74, m_intPosY);

                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 126, m_intPosY);

                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 163, m_intPosY);
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset() {
                m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo {
                get { return m_objPrintLineInfo; }
                set {
                    if (value != null)
                        m_objDataArr = (object[])value;
                }
            }
        }


        //住院费用  4其他费用：
        class clsPrintLine120 : clsPrintLineBase {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);//画笔

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText) {
                // The other-fees row uses offset 13, so it falls between the general medical
                // service row (8) and the diagnosis row (18).
                if (p_intPosY + 13 >= 273) {
                    p_intPosY = 1000;
                    m_intPages++;
                    return;
                }
                else {
                    if (m_intPages > 2) {
                        m_intPosY = p_intPosY + (6 * m_intIndex);
                        m_intIndex++;
                    }
                    else {
                        m_intPosY = p_intPosY + 13;
                    }
                }
                if (s_blnPrintTitle) {
                    p_objGrp.DrawString("（4）其他费用：         ", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, m_intPosY);
                }
                // Underline at offset 17, 4 below the text, with the value drawn one unit inside
                // it.
                p_objGrp.DrawLine(m_pen, m_intLeftX + 28, p_intPosY + 17, m_intLeftX + 46, p_intPosY + 17);
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 29, m_intPosY);
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset() {
                m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo {
                get { return m_objPrintLineInfo; }
                set {
                    if (value != null)
                        m_objDataArr = (object[])value;
                }
            }
        }

        //住院费用  2.诊断类：
        class clsPrintLine121 : clsPrintLineBase {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);//画笔

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText) {
                // The diagnosis row uses offset 18. Indices 0 to 2 hold the pathology, laboratory
                // and imaging diagnosis fees.
                if (p_intPosY + 18 >= 273) {
                    p_intPosY = 1000;
                    m_intPages++;
                    return;
                }
                else {
                    if (m_intPages > 2) {
                        m_intPosY = p_intPosY + (6 * m_intIndex);
                        m_intIndex++;
                    }
                    else {
                        m_intPosY = p_intPosY + 18;
                    }
                }
                if (s_blnPrintTitle) {
                    p_objGrp.DrawString("2.诊断类：（5）病理诊断费：         （6）实验室诊断费：        （7）影像学诊断费：        ", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, m_intPosY);
                }
                p_objGrp.DrawLine(m_pen, m_intLeftX + 51, p_intPosY + 22, m_intLeftX + 70, p_intPosY + 22);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 103, p_intPosY + 22, m_intLeftX + 122, p_intPosY + 22);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 154, p_intPosY + 22, m_intLeftX + 175, p_intPosY + 22);
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 52, m_intPosY);

                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 104, m_intPosY);

                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 155, m_intPosY);
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset() {
                m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo {
                get { return m_objPrintLineInfo; }
                set {
                    if (value != null)
                        m_objDataArr = (object[])value;
                }
            }
        }
        //住院费用  8.临床诊断项目费:
        class clsPrintLine122 : clsPrintLineBase {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);//画笔

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText) {
                // Offset 24 holds the clinical diagnosis item fee from index 0, with its underline
                // at offset 28.
                if (p_intPosY + 24 >= 273) {
                    p_intPosY = 1000;
                    m_intPages++;
                    return;
                }
                else {
                    if (m_intPages > 2) {
                        m_intPosY = p_intPosY + (6 * m_intIndex);
                        m_intIndex++;
                    }
                    else {
                        m_intPosY = p_intPosY + 24;
                    }
                }
                if (s_blnPrintTitle) {
                    p_objGrp.DrawString("（8）临床诊断项目费：           ", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, m_intPosY);
                }
                p_objGrp.DrawLine(m_pen, m_intLeftX + 40, p_intPosY + 28, m_intLeftX + 74, p_intPosY + 28);
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 41, m_intPosY);
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset() {
                m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo {
                get { return m_objPrintLineInfo; }
                set {
                    if (value != null)
                        m_objDataArr = (object[])value;
                }
            }
        }

        //住院费用  3.治疗类
        class clsPrintLine123 : clsPrintLineBase {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);//画笔

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText) {
                // Offset 31 is the last row of the stack. Only this class moves p_intPosY, adding
                // 38 after drawing, which clears its own underline at offset 35.
                if (p_intPosY + 31 >= 273) {
                    p_intPosY = 1000;
                    m_intPages++;
                    return;
                }
                else {
                    if (m_intPages > 2) {
                        m_intPosY = p_intPosY + (6 * m_intIndex);
                        m_intIndex++;
                    }
                    else {
                        m_intPosY = p_intPosY + 31;
                    }
                }
                if (s_blnPrintTitle) {
                    p_objGrp.DrawString("3.治疗类：（9）非手术治疗项目费：                 （临床物理治疗费：      ）", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, m_intPosY);
                }
                // One underline runs from +62 to +141, beneath both the non-surgical treatment fee
                // (index 0 at +64) and the physical therapy fee inside the parentheses (index 1 at
                // +133).
                p_objGrp.DrawLine(m_pen, m_intLeftX + 62, p_intPosY + 35, m_intLeftX + 141, p_intPosY + 35);
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 64, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 133, m_intPosY);
                p_intPosY += 38;
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset() {
                m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo {
                get { return m_objPrintLineInfo; }
                set {
                    if (value != null)
                        m_objDataArr = (object[])value;
                }
            }
        }

        //住院费用  手术治疗费
        class clsPrintLine125 : clsPrintLineBase {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);//画笔
            /// <summary>
            /// Draws straight at p_intPosY with no check beforehand. Index 0 is the surgical
            /// treatment fee, index 1 the anesthesia fee and index 2 the operation fee, each over
            /// its own underline 4 below the text.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText) {
                if (s_blnPrintTitle) {
                    p_objGrp.DrawString("（10）手术治疗费：               （麻醉费：        手术费：      ）", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);
                }
                p_objGrp.DrawLine(m_pen, m_intLeftX + 35, p_intPosY + 4, m_intLeftX + 65, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 81, p_intPosY + 4, m_intLeftX + 97, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 110, p_intPosY + 4, m_intLeftX + 124, p_intPosY + 4);
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 37, p_intPosY);

                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 82, p_intPosY);

                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 111, p_intPosY);
                p_intPosY += 7;
                // After the 7-unit advance, reaching 270 closes the page. A border is drawn from y
                // 16 down to the current position between m_intLeftX and m_intRightX, then the
                // position becomes 1000 and m_intPages is incremented.
                if (p_intPosY >= 270) {
                    p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intRightX, 16);
                    p_objGrp.DrawLine(m_pen, m_intRightX, 16, m_intRightX, p_intPosY);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intLeftX, p_intPosY);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset() {
                m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo {
                get { return m_objPrintLineInfo; }
                set {
                    if (value != null)
                        m_objDataArr = (object[])value;
                }
            }
        }

        partial class clsPrintLine126 : clsPrintLineBase {
            /// <summary>
            /// Declares the same data, font and pen fields as the other line classes, and nothing
            /// else in this part.
            /// </summary>
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);//画笔
        }
    }
}
