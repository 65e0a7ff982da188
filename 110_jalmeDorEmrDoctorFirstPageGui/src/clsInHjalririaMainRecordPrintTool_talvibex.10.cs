/*
 * Draws one fixed block of a record form onto a Graphics surface, split into nested print-line
 * classes that each render a few rows of labels with □ boxes. Values are overlaid on the labels:
 * each value string is drawn at the same x and y as its label, padded with full-width spaces so it
 * lands on the matching box. Each class reads its values from an object array passed in through
 * m_ObjPrintLineInfo, so that array must be set before printing. m_mthPrintNextLine advances the
 * shared ref position, closes the page frame when a threshold is reached, and then reports that it
 * has no more lines. m_mthReset re-arms an instance for another pass.
 */
using System.Drawing;
using System.Drawing.Printing;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 打印工具
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool_talvibex : jalmeDor.Emr.Base.Gui.infPrintRecord
    {
        #region 打印行
        /// <summary>
        /// 第153~159行
        /// </summary>
        private partial class clsPrintLine153 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            /// <summary>
            /// Draws four rows of surgical-complication checkboxes, each 6 units below the last,
            /// and fills them from m_objDataArr[0] to [8]. The y passed in by ref is moved down for
            /// the next print line, or set to 1000 when the frame is closed. Every element from 0
            /// to 8 must be non-null, because each one is turned into text with ToString.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                // The rows are drawn only when s_blnPrintTitle is true. The frame check below runs
                // either way, so a page can still be closed when nothing is printed here.
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("是否有手术并发症：□1.有  2.无", m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    // The label "是否有手术并发症：" has nine characters before its □. The nine full-width
                    // spaces here push the value onto that box, so the value prints as the mark
                    // inside it.
                    p_objGrp.DrawString("　　　　　　　　　" + m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);


                    // Each row is 6 units tall. Every label and overlay is drawn at p_intPosY + 1,
                    // which keeps the text just below the line above it.
                    p_intPosY += 6;
                    p_objGrp.DrawString("主要并发症：肺栓塞□1.有  2.无    深静脉血栓□1.有  2.无    败血症□1.有  2.无 ", m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    p_objGrp.DrawString("　　　　　　　　　" + m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    // This overlay starts at x 12 instead of 11. Together with its run of spaces,
                    // that places it on the second box in the row.
                    p_objGrp.DrawString("　　　　　　　　　　  　    　    　　　　 " + m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 12, p_intPosY + 1);
                    p_objGrp.DrawString("　　　　　　　　　　  　    　    　　　　　　  　    　    　　 " + m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);

                    p_intPosY += 6;
                    p_objGrp.DrawString("术后出血或血肿□1.有  2.无    手术伤口裂开□1.有  2.无    术后猝死□1.有  2.无", m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    p_objGrp.DrawString("　　　　　　　" + m_objDataArr[4].ToString(), m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    p_objGrp.DrawString("　　　　　　　　  　    　    　　　　　 " + m_objDataArr[5].ToString(), m_fotPrintFont, Brushes.Black, 12, p_intPosY + 1);
                    p_objGrp.DrawString("　　　　　　　　  　    　    　　　　　　　  　    　    　　　 " + m_objDataArr[6].ToString(), m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);

                    p_intPosY += 6;
                    p_objGrp.DrawString("呼吸衰竭□1.有  2.无    术后生理/代谢紊乱□1.有  2.无", m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    p_objGrp.DrawString("　　　　" + m_objDataArr[7].ToString(), m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    p_objGrp.DrawString("　　　　　  　    　    　　　　 　　　 " + m_objDataArr[8].ToString(), m_fotPrintFont, Brushes.Black, 12, p_intPosY + 1);

                    p_intPosY += 6;
                    // Rules off the bottom of this block at the new position, so the next print
                    // line starts below a separator.
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);
                }
                // The frame is closed on page 1, or once the position reaches 276. For example,
                // arriving at 250 on a later page gives 250 + 4×6 = 274 after the four rows; that
                // is below 276, so no frame is drawn.
                if (m_intPages == 1 || p_intPosY >= 276)
                {
                    // The four strokes draw a box from a top edge at y 16 down to the current
                    // position, between the left and right x bounds.
                    p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intRightX, 16);
                    p_objGrp.DrawLine(m_pen, m_intRightX, 16, m_intRightX, p_intPosY);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intLeftX, p_intPosY);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);
                    // 1000 is higher than every break threshold used in this file. The page
                    // counter goes up so that later print lines skip the page-1 branch.
                    p_intPosY = 1000;
                    m_intPages++;
                }
                // Each instance prints its block in a single call, so it always reports that no
                // line is left after one pass.
                m_blnHaveMoreLine = false;
            }
            /// <summary>
            /// Sets the more-lines flag and the index back to their start values, so this instance
            /// can print again in a new pass.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_intIndex = 0;
            }
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    // A null value is ignored, so the last array stays in use. A non-null value
                    // that is not object[] makes the cast throw InvalidCastException.
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// Prints the anesthesia-complication row with four tick boxes, followed by a row for
        /// retained foreign objects and birth injuries, using m_objDataArr[0] to [7].
        /// </summary>
        private class clsPrintLine154 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            /// <summary>
            /// This is set only through the m_ObjPrintLineInfo setter, and it is indexed without a
            /// length check, so it needs at least eight elements.
            /// </summary>
            private object[] m_objDataArr;
            /// <summary>
            /// Each instance creates its own 10.5-point 宋体 font and a 0.1-width black pen, and uses
            /// them for all of its text and rules.
            /// </summary>
            Font m_fotPrintFont = new Font("宋体", 10.5F);
            Pen m_pen = new Pen(Brushes.Black, 0.1F);
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("麻醉并发症：□1.有  2.无  □麻醉引起的休克  □麻醉引起的恶性高热  □麻醉引起的麻醉意外  □其他", m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    p_objGrp.DrawString("　　　　　　" + m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    // A flag prints as a tick only when its text is exactly "1". For example, "1"
                    // gives "√", while "0", "" or "2" give an empty string, which leaves the box
                    // blank.
                    string mcn = m_objDataArr[1].ToString() == "1" ? "√" : "";
                    p_objGrp.DrawString("　　　　　　　  　    　  " + mcn, m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    mcn = m_objDataArr[2].ToString() == "1" ? "√" : "";
                    p_objGrp.DrawString("　　　　　　　  　    　  　　　　　　　　 " + mcn, m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    mcn = m_objDataArr[3].ToString() == "1" ? "√" : "";
                    // This overlay is at x 12, not 11, which moves the third tick slightly right
                    // so it sits on its box.
                    p_objGrp.DrawString("　　　　　　　  　    　  　　　　　　　　  　　　　　　　　　　" + mcn, m_fotPrintFont, Brushes.Black, 12, p_intPosY + 1);
                    mcn = m_objDataArr[4].ToString() == "1" ? "√" : "";
                    p_objGrp.DrawString("　　　　　　　  　    　  　　　　　　　　  　　　　　　　　　　  　　　　　　　　　　" + mcn, m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);

                    p_intPosY += 6;
                    // Three yes/no boxes share one row. Each overlay below uses a longer run of
                    // spaces to reach its own box.
                    p_objGrp.DrawString("手术过程中异物遗留□1.有  2.无    新生儿产伤 □1.有  2.无    阴道分娩产妇产伤 □1.有  2.无", m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    p_objGrp.DrawString("　　　　　　　　　" + m_objDataArr[5].ToString(), m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    p_objGrp.DrawString("　　　　　　　　　　  　    　    　　　　　" + m_objDataArr[6].ToString(), m_fotPrintFont, Brushes.Black, 12, p_intPosY + 1);
                    p_objGrp.DrawString("　　　　　　　　　　  　    　    　　　　　 　  　    　    　　　　　　　　" + m_objDataArr[7].ToString(), m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);

                    p_intPosY += 6;
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);
                }
                // This block closes the frame at 270 instead of 276. Once the position is past its
                // two rows and the rule, anything at or beyond 270 ends the page.
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intRightX, 16);
                    p_objGrp.DrawLine(m_pen, m_intRightX, 16, m_intRightX, p_intPosY);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intLeftX, p_intPosY);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_intIndex = 0;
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
        /// Prints a centred section heading and then two nursing rows: an infusion-reaction row
        /// with four type ticks, and a pressure-injury row. It reads m_objDataArr[0] to [7].
        /// </summary>
        private class clsPrintLine155 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            Font m_fotPrintFont = new Font("宋体", 10.5F);
            Pen m_pen = new Pen(Brushes.Black, 0.1F);
            private object[] m_objDataArr;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                if (s_blnPrintTitle)
                {
                    // The heading is drawn at x 90 rather than the usual 11. A rule is drawn one
                    // row below it, so the heading gets its own ruled strip.
                    p_objGrp.DrawString("患者护理相关情况", m_fotPrintFont, Brushes.Black, 90, p_intPosY + 1);
                    p_intPosY += 6;
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);
                    p_objGrp.DrawString("输液反应：□1.有 2.无    输液反应类型：□发热反应  □急性肺水肿  □静脉炎  □空气栓塞", m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    p_objGrp.DrawString("　　　　　" + m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    // Same tick rule as before: only "1" prints "√".
                    string mcn = m_objDataArr[1].ToString() == "1" ? "√" : "";
                    p_objGrp.DrawString("　　　　　　  　   　    　　　　　　　" + mcn, m_fotPrintFont, Brushes.Black, 10, p_intPosY + 1);
                    mcn = m_objDataArr[2].ToString() == "1" ? "√" : "";
                    // The x positions 10, 9 and 12 on these tick overlays are small sideways
                    // adjustments that sit on top of the padding to line each tick up with its
                    // box.
                    p_objGrp.DrawString("　　　　　　  　   　    　　　　　　　　　　　　  " + mcn, m_fotPrintFont, Brushes.Black, 9, p_intPosY + 1);
                    mcn = m_objDataArr[3].ToString() == "1" ? "√" : "";
                    p_objGrp.DrawString("　　　　　　  　   　    　　　　　　　　　　　　  　　　　　　 " + mcn, m_fotPrintFont, Brushes.Black, 10, p_intPosY + 1);
                    mcn = m_objDataArr[4].ToString() == "1" ? "√" : "";
                    p_objGrp.DrawString("　　　　　　  　   　    　　　　　　　　　　　　  　　　　　　  　　　　" + mcn, m_fotPrintFont, Brushes.Black, 12, p_intPosY + 1);

                    p_intPosY += 6;
                    p_objGrp.DrawString("压疮情况：带入压疮□1.是  2.否    院内发生 □ 1.是  2.否    压疮分期：_____期", m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    p_objGrp.DrawString("　　　　　　　　　" + m_objDataArr[5].ToString(), m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    // The three values in this row fill the 是/否 boxes for "带入压疮" and "院内发生" and
                    // the blank stage field, from left to right.
                    p_objGrp.DrawString("　　　　　　　　　　  　    　    　　　　 " + m_objDataArr[6].ToString(), m_fotPrintFont, Brushes.Black, 10, p_intPosY + 1);
                    p_objGrp.DrawString("　　　　　　　　　　  　    　    　　　　 　   　    　    　　　　" + m_objDataArr[7].ToString(), m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);

                    p_intPosY += 6;
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);
                }
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intRightX, 16);
                    p_objGrp.DrawLine(m_pen, m_intRightX, 16, m_intRightX, p_intPosY);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intLeftX, p_intPosY);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_intIndex = 0;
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
        /// Prints the fall-cause, fall-severity and tube-dislodgement rows. It reads only indices
        /// 17 to 20, so the array it receives must have at least 21 elements.
        /// </summary>
        private class clsPrintLine156 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            Font m_fotPrintFont = new Font("宋体", 10.5F);
            Pen m_pen = new Pen(Brushes.Black, 0.1F);
            private object[] m_objDataArr;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                if (s_blnPrintTitle)
                {
                    // Begins with a rule at the current position, drawn before any text, so this
                    // block is separated from whatever was printed above it.
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);
                    p_objGrp.DrawString("发生跌倒/坠床原因：□1.无跌倒 2.因患者健康状况而造成跌倒 3.因治疗、药物和麻醉反应而造成跌倒", m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    p_objGrp.DrawString("　　　　 　　　　　" + m_objDataArr[17].ToString(), m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);

                    p_intPosY += 6;
                    // A continuation row that carries the remaining fall-cause options. It has no
                    // value overlay because the chosen code is already drawn on the row above.
                    p_objGrp.DrawString("　　　　 　　　　　4.因环境中危险因子而造成跌倒 5.因其他因素而造成跌倒", m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);

                    p_intPosY += 6;
                    p_objGrp.DrawString("发生跌倒严重程度：□1.无跌倒 2.无损伤 3.一级 4.二级 5.三级    有记录的伤害次数：_____", m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    p_objGrp.DrawString("　　　　　　　　　" + m_objDataArr[18].ToString(), m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    // The injury count comes from index 20 while the tube-dislodgement value comes
                    // from 19. The indices therefore do not follow the order of the rows.
                    p_objGrp.DrawString("　　　　　　　　　　  　　　   　　　   　　   　　   　　    　　　　　　　　　" + m_objDataArr[20].ToString(), m_fotPrintFont, Brushes.Black, 12, p_intPosY + 1);

                    p_intPosY += 6;
                    p_objGrp.DrawString("管道脱出：□ 1.有 2.无", m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    p_objGrp.DrawString("　　　　　" + m_objDataArr[19].ToString(), m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);


                    p_intPosY += 6;
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);
                }
                // The threshold here is 250. This close draws only the two sides and the bottom,
                // with no top edge at y 16.
                if (m_intPages == 1 || p_intPosY >= 250)
                {
                    p_objGrp.DrawLine(m_pen, m_intRightX, 16, m_intRightX, p_intPosY);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intLeftX, p_intPosY);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_intIndex = 0;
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
        /// Prints the fall-risk level and the fell/fell-again rows from m_objDataArr[1] to [3].
        /// Index 0 is never read, but the array still needs at least four elements.
        /// </summary>
        private class clsPrintLine157 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            Font m_fotPrintFont = new Font("宋体", 10.5F);
            Pen m_pen = new Pen(Brushes.Black, 0.1F);
            private object[] m_objDataArr;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("跌倒/坠床风险评估：□1.低度风险 2.中度风险 3.高度风险", m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    p_objGrp.DrawString("　　 　　　　　　　" + m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);

                    p_intPosY += 6;
                    p_objGrp.DrawString("是否跌倒：□1.是 2.否    是否再次跌倒：□1.是 2.否", m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    p_objGrp.DrawString("　　　　　" + m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    // The second value starts at x 12 after the padding, which puts it on the
                    // "是否再次跌倒" box.
                    p_objGrp.DrawString("　　　　　　  　   　    　　　　　　 " + m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 12, p_intPosY + 1);

                    p_intPosY += 6;
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);
                }
                // The frame closes at 255 or on page 1, with all four sides drawn, as in the first
                // blocks.
                if (m_intPages == 1 || p_intPosY >= 255)
                {
                    p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intRightX, 16);
                    p_objGrp.DrawLine(m_pen, m_intRightX, 16, m_intRightX, p_intPosY);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intLeftX, p_intPosY);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_intIndex = 0;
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
        /// Prints the pressure-injury timing, grade and source rows from m_objDataArr[0] to [2].
        /// </summary>
        private class clsPrintLine158 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            Font m_fotPrintFont = new Font("宋体", 10.5F);
            Pen m_pen = new Pen(Brushes.Black, 0.1F);
            private object[] m_objDataArr;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("压疮时期：□1.无压疮 2.住院前 3.住院后    压疮级别：□1.无压疮 2.一级 3.二级 4.三级 5.四级", m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    p_objGrp.DrawString("　　　　　" + m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    // The grade value is drawn at x 12 with a long run of padding, so it falls on
                    // the second □ in the row, after the timing options.
                    p_objGrp.DrawString("　　　　　　  　　　   　　　   　　　    　　　　 " + m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 12, p_intPosY + 1);

                    p_intPosY += 6;
                    p_objGrp.DrawString("压疮来源：□1.无压疮 2.自家庭入住时已有压疮 3.自养老院入住时有压疮", m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);
                    p_objGrp.DrawString("　　　　　" + m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);

                    p_intPosY += 6;
                    // The remaining source options continue on their own row, indented by five
                    // full-width spaces so they line up under the first options.
                    p_objGrp.DrawString("　　　　　4.自其他医院转入时有压疮 5.自其他来源入住时有压疮", m_fotPrintFont, Brushes.Black, 11, p_intPosY + 1);

                    p_intPosY += 6;
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);
                }
                // The threshold of 255 is the same as in the previous block. Three rows plus the
                // closing rule move the position down by 18.
                if (m_intPages == 1 || p_intPosY >= 255)
                {
                    p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intRightX, 16);
                    p_objGrp.DrawLine(m_pen, m_intRightX, 16, m_intRightX, p_intPosY);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intLeftX, p_intPosY);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_intIndex = 0;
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
        private partial class clsPrintLine159 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
        }
        #endregion

    }
}
