/*
 * Draws the cost-category rows of an inpatient record form, treatment through "other" fees plus a
 * notes line, with one nested row class per row. Each row takes an object[] of amounts through
 * m_ObjPrintLineInfo and, in m_mthPrintNextLine, draws the Chinese labels only when the shared
 * s_blnPrintTitle flag is set. It then draws underlines, amounts and rules, advances the ref Y
 * cursor and clears m_blnHaveMoreLine until m_mthReset sets it again. A page break is signalled by
 * pushing the cursor to 1000 and incrementing the outer class's static m_intPages counter, which
 * the rows read to decide their own breaks. Rows must go out in table order, because some draw
 * separators reaching into the row above and clsPrintLine146 closes the side borders.
 */
using System;
using jalmeDor.Emr.Base.Gui;
using System.Drawing;
using System.Drawing.Printing;
using Object = System.Object;
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 填到卡片上,"疾病诊断" 2016改版 TR
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool_2016NewTR : infPrintRecord
    {
        #region 行数据
        private partial class clsPrintLine123 : clsPrintLineBase
        {
            /// <summary>
            /// Row for treatment item (9). It is the only row here that writes its text Y into the
            /// shared static m_intPosY instead of drawing at the cursor, choosing among a page
            /// break, an indexed step and a fixed 34-unit offset.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                // The row needs 31 units below the cursor to fit under 273. For example, a cursor
                // of 242 gives 273 and breaks, while 241 gives 272 and prints.
                if (p_intPosY + 31 >= 273)
                {
                    // Returning here skips drawing and leaves m_blnHaveMoreLine as it was, unlike
                    // the normal path at the end of this method. 1000 is far past every limit
                    // tested in this file, so any later check against 270 or 273 sees the page as
                    // full.
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages = clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages + 1;
                    return;
                }
                else if (clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages > 2)
                {
                    // From the third page on, the text Y steps 6 units per call through the static
                    // m_intIndex. With a cursor of 100 and index 0 the text goes at 100, and the
                    // next call with index 1 adds 6.
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPosY = p_intPosY + 6 * clsInHjalririaMainRecordPrintTool_2016NewTR.m_intIndex;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intIndex++;
                }

                else
                {
                    // Normal case: the text sits 34 below the cursor, so the underlines at +38
                    // fall 4 under it, the same +4 offset the other rows use. A cursor of 100
                    // gives text at 134 and lines at 138.
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPosY = p_intPosY + 34;
                }

                // With the flag clear, only the underlines and amounts are drawn, with no labels.
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("3.治疗类：", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPosY);
                    p_objGrp.DrawString("（9）非手术治疗项目费：                 （临床物理治疗费：     ）", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPosY);
                }


                // The underlines are placed from the cursor rather than from m_intPosY, so they
                // stay at +38 whichever branch set the text position.
                p_objGrp.DrawLine(m_pen, m_intLeftX + 85, p_intPosY + 38, m_intLeftX + 110, p_intPosY + 38);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 150, p_intPosY + 38, m_intLeftX + 160, p_intPosY + 38);

                // Slot 0 is the amount for the item's own blank and slot 1 the bracketed
                // sub-amount. An array shorter than two throws IndexOutOfRangeException, and a
                // null element throws NullReferenceException at ToString.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 86, clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 151, clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPosY);
                // 41 is the 34-unit text offset plus the usual 7-unit row height, so the next row
                // starts just below this one.
                p_intPosY = p_intPosY + 41;
                // Marks the row as finished after a single line; m_mthReset sets it back to true.
                base.m_blnHaveMoreLine = false;

            }


            /// <summary>
            /// Re-arms the row so a later print pass draws it again.
            /// </summary>
            public override void m_mthReset()
            {
                base.m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// The getter reads the base field, which this setter never writes; assigned data lands
            /// only in m_objDataArr.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {

                get
                {
                    return base.m_objPrintLineInfo;
                }
                set
                {
                    // A null value is ignored and the previous array stays. A value that is not an
                    // object[] makes the cast throw InvalidCastException.
                    if (value != null)
                        m_objDataArr = (object[])value;



                }


            }
        }
        /// <summary>
        /// Row for surgical treatment fees (10), with three amounts on one line.
        /// </summary>
        private class clsPrintLine125 : clsPrintLineBase
        {
            /// <summary>
            /// Amounts in the order of the label's blanks from left to right: the item total, then
            /// the two bracketed parts.
            /// </summary>
            private object[] m_objDataArr;
            /// <summary>
            /// 10.5-point SimSun is used for labels and amounts; the p_fntNormalText argument is
            /// not used by this row.
            /// </summary>
            private Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5f);

            /// <summary>
            /// A thin 0.1-width pen is used for the underlines, separators and row rules.
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);


            /// <summary>
            /// Draws at the cursor itself. Its page break depends only on position, with no
            /// first-page check like the rows after it.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("（10）手术治疗费：               （麻醉费：        手术费：      ）", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, p_intPosY);

                }
                // The three underlines sit 4 below the cursor, under the blanks of the label.
                p_objGrp.DrawLine(m_pen, m_intLeftX + 75, p_intPosY + 4, m_intLeftX + 105, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 122, p_intPosY + 4, m_intLeftX + 134, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 150, p_intPosY + 4, m_intLeftX + 162, p_intPosY + 4);
                // This vertical separator between the category column and the item column starts 8
                // above the cursor. Rows are 7 apart, so it reaches up into the previous row's
                // area.
                p_objGrp.DrawLine(m_pen, m_intLeftX + 42, p_intPosY - 8, m_intLeftX + 42, p_intPosY + 6);
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 76, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 122, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 151, p_intPosY);
                // A full-width rule from x 10 to 200 closes the row 6 below the cursor. The +7
                // advance then starts the next row 1 unit below it.
                p_objGrp.DrawLine(m_pen, 10, p_intPosY + 6, 200, p_intPosY + 6);
                p_intPosY = p_intPosY + 7;
                // For example, a cursor of 265 advances to 272 and forces a break, while 262
                // advances to 269 and stays on the page.
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages = clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages + 1;
                }
                base.m_blnHaveMoreLine = false;

            }


            public override void m_mthReset()
            {
                base.m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {

                get
                {
                    return base.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                        m_objDataArr = (object[])value;



                }


            }


        }
        /// <summary>
        /// Rehabilitation row (11), with one amount.
        /// </summary>
        private class clsPrintLine126 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);


            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("4.康复类： ", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);
                    p_objGrp.DrawString("（11）康复费：         ", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, p_intPosY);


                }
                // This underline and the amount use fixed x values rather than m_intLeftX offsets,
                // so they do not move if m_intLeftX changes.
                p_objGrp.DrawLine(m_pen, 76, p_intPosY + 4, 95, p_intPosY + 4);

                // This separator starts only 1 above the cursor, so it spans just this row.
                p_objGrp.DrawLine(m_pen, m_intLeftX + 42, p_intPosY - 1, m_intLeftX + 42, p_intPosY + 6);
              p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 77, p_intPosY);
                p_objGrp.DrawLine(m_pen, 10, p_intPosY + 6, 200, p_intPosY + 6);
                p_intPosY = p_intPosY + 7;
                // While m_intPages is 1, the row ends the page whatever the cursor is. For
                // example, a cursor of 50 becomes 1000 and the counter becomes 2, after which only
                // the 270 test applies.
                if (m_intPages == 1 )
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages = clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages + 1;
                }
                else if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages = clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages + 1;
                }
                base.m_blnHaveMoreLine = false;

            }


            public override void m_mthReset()
            {
                base.m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {

                get
                {
                    return base.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                        m_objDataArr = (object[])value;



                }


            }

        }
        /// <summary>
        /// Traditional Chinese medicine treatment row (12), with one amount at fixed x positions.
        /// </summary>
        private class clsPrintLine127 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);


            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("5.中医类： ", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);
                    p_objGrp.DrawString("（12）中医治疗费：          ", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, p_intPosY);
                }
                // The fixed x range 84 to 103 sits under the blank after the longer label; the
                // amount is drawn one unit inside it at 85.
                p_objGrp.DrawLine(m_pen, 84, p_intPosY + 4, 103, p_intPosY + 4);

                p_objGrp.DrawLine(m_pen, m_intLeftX + 42, p_intPosY - 1, m_intLeftX + 42, p_intPosY + 6);
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 85, p_intPosY);
                p_objGrp.DrawLine(m_pen, 10, p_intPosY + 6, 200, p_intPosY + 6);
                p_intPosY = p_intPosY + 7;
                // Same first-page rule as the rehabilitation row: any call while m_intPages is 1
                // breaks the page.
                if (m_intPages == 1)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages = clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages + 1;
                }
                else if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages = clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages + 1;
                }
                base.m_blnHaveMoreLine = false;

            }


            public override void m_mthReset()
            {
                base.m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {

                get
                {
                    return base.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                        m_objDataArr = (object[])value;



                }


            }

        }
        /// <summary>
        /// Western medicine row (13). Slot 0 is the total and slot 1 the bracketed antibacterial
        /// amount.
        /// </summary>
        private class clsPrintLine140 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);


            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("6.西药类：", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);
                    p_objGrp.DrawString("（13）西药费：         （抗菌药物费用：       ）", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, p_intPosY);
                }
                // Two fixed-x underlines, 76 to 95 and 124 to 139, each with its amount drawn one
                // unit to the right of its start.
                p_objGrp.DrawLine(m_pen, 76, p_intPosY + 4, 95, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, 124, p_intPosY + 4, 139, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 42, p_intPosY - 1, m_intLeftX + 42, p_intPosY + 6);
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 77, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 125, p_intPosY);
                p_objGrp.DrawLine(m_pen, 10, p_intPosY + 6, 200, p_intPosY + 6);
                p_intPosY = p_intPosY + 7;
                if (m_intPages == 1)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages = clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages + 1;
                }
                else if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages = clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages + 1;
                }
                base.m_blnHaveMoreLine = false;

            }


            public override void m_mthReset()
            {
                base.m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {

                get
                {
                    return base.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                        m_objDataArr = (object[])value;



                }


            }

        }
        /// <summary>
        /// Chinese medicine row, patent medicines (14) and herbal medicines (15), with slots 0 and
        /// 1 in that order.
        /// </summary>
        private class clsPrintLine141 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);


            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("7.中药类：", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);
                    // The tab inside the label widens the gap before item (15); the underlines and
                    // amounts below use fixed x values and do not depend on it.
                    p_objGrp.DrawString("（14）中成药费：           \t（15）中草药费：         ", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, p_intPosY);
                }
                p_objGrp.DrawLine(m_pen, 81, p_intPosY + 4, 111, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, 142, p_intPosY + 4, 163, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 42, p_intPosY - 1, m_intLeftX + 42, p_intPosY + 6);
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 82, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 143, p_intPosY);
                p_objGrp.DrawLine(m_pen, 10, p_intPosY + 6, 200, p_intPosY + 6);
                p_intPosY = p_intPosY + 7;
                if (m_intPages == 1)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages = clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages + 1;
                }
                else if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages = clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages + 1;
                }
                base.m_blnHaveMoreLine = false;

            }


            public override void m_mthReset()
            {
                base.m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {

                get
                {
                    return base.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                        m_objDataArr = (object[])value;



                }


            }

        }
        /// <summary>
        /// Blood product row (16) to (18). Its blanks are underscore characters inside the label,
        /// so it draws no underlines, rule or separator of its own.
        /// </summary>
        private class clsPrintLine142 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);


            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("8.血液和血液制品类：", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);
                    p_objGrp.DrawString("（16）血费：________（17）白蛋白类制品费：_______（18）球蛋白类制品费：_______", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, p_intPosY);
                }
                // The three amounts at m_intLeftX plus 65, 120 and 174 land on the underscore
                // blanks; three slots are required.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 65, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 120, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 174, p_intPosY);
                p_intPosY = p_intPosY + 7;
                if (m_intPages == 1)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages = clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages + 1;
                }
                else if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages = clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages + 1;
                }
                base.m_blnHaveMoreLine = false;

            }


            public override void m_mthReset()
            {
                base.m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {

                get
                {
                    return base.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                        m_objDataArr = (object[])value;



                }


            }

        }
        /// <summary>
        /// Second line of the blood product category, (19) and (20). It draws the closing rule and
        /// the separator for both blood product lines.
        /// </summary>
        private class clsPrintLine143 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);


            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                if (s_blnPrintTitle)
                {

                    p_objGrp.DrawString("（19）凝血因子类制品费：________（20）细胞因子类制品费：_________", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, p_intPosY);
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 85, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 148, p_intPosY);
                p_objGrp.DrawLine(m_pen, 10, p_intPosY + 6, 200, p_intPosY + 6);
                // Starting 8 above the cursor, the separator covers the previous blood product
                // line, which was printed 7 units higher, as well as this one.
                p_objGrp.DrawLine(m_pen, m_intLeftX + 42, p_intPosY - 8, m_intLeftX + 42, p_intPosY + 6);
                p_intPosY = p_intPosY + 7;
                if (m_intPages == 1)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages = clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages + 1;
                }
                else if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages = clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages + 1;
                }
                base.m_blnHaveMoreLine = false;

            }


            public override void m_mthReset()
            {
                base.m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {

                get
                {
                    return base.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                        m_objDataArr = (object[])value;



                }


            }



        }
        /// <summary>
        /// Consumables row (21) and (22), drawn like the first blood product line: underscore
        /// blanks, no rule and no separator.
        /// </summary>
        private class clsPrintLine144 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);


            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("9.耗材类：", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);
                    p_objGrp.DrawString("（21）检查用一次性医用材料费：____________（22）治疗用一次性医用材料费：_______", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, p_intPosY);
                }
                // Amounts at m_intLeftX plus 98 and 176 fall on the two underscore blanks.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 98, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 176, p_intPosY);

                p_intPosY = p_intPosY + 7;
                if (m_intPages == 1)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages = clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages + 1;
                }
                else if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages = clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages + 1;
                }
                base.m_blnHaveMoreLine = false;

            }


            public override void m_mthReset()
            {
                base.m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {

                get
                {
                    return base.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                        m_objDataArr = (object[])value;



                }


            }
        }
        /// <summary>
        /// Second consumables line (23). Its rule and 8-unit-high separator close both consumables
        /// lines.
        /// </summary>
        private class clsPrintLine145 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);


            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                if (s_blnPrintTitle)
                {

                    p_objGrp.DrawString("（23）手术用一次性医用材料费：______", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, p_intPosY);
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 98, p_intPosY);

                p_objGrp.DrawLine(m_pen, 10, p_intPosY + 6, 200, p_intPosY + 6);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 42, p_intPosY - 8, m_intLeftX + 42, p_intPosY + 6);
                p_intPosY = p_intPosY + 7;
                if (m_intPages == 1)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages = clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages + 1;
                }
                else if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages = clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages + 1;
                }
                base.m_blnHaveMoreLine = false;

            }


            public override void m_mthReset()
            {
                base.m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {

                get
                {
                    return base.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                        m_objDataArr = (object[])value;



                }


            }


        }
        /// <summary>
        /// Last cost row, "other" fees (24). It also draws the table's left and right borders.
        /// </summary>
        private class clsPrintLine146 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);


            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("10.其他类：", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);
                    p_objGrp.DrawString("（24）其他费：__________", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, p_intPosY);
                }
                // A single amount sits on the underscore blank; slot 0 is required.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 68, p_intPosY);
                p_intPosY = p_intPosY + 7;
                // The borders are drawn after the advance, so they run from y 16 down to the
                // bottom of this row and frame every row printed above it on the page.
                p_objGrp.DrawLine(m_pen, m_intRightX, 16, m_intRightX, p_intPosY);
                p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intLeftX, p_intPosY);
                if (m_intPages == 1)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages = clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages + 1;
                }
                else if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages = clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages + 1;
                }
                base.m_blnHaveMoreLine = false;

            }


            public override void m_mthReset()
            {
                base.m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {

                get
                {
                    return base.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                        m_objDataArr = (object[])value;



                }


            }


        }
        /// <summary>
        /// Notes line listing the payment-method codes. It prints no data, and its setter discards
        /// any value.
        /// </summary>
        private class clsPrintLine128 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);


            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                if (s_blnPrintTitle)
                {
                    // The text sits 2 below the cursor while the rule is drawn at the cursor
                    // itself, so the rule closes the row above.
                    p_objGrp.DrawString("说明：（一）医疗付费方式  1.城镇职工基本医疗保险  2.城镇居民基本医疗保险 3.新型农村合作医疗 ", m_fotPrintFont, Brushes.Black, m_intLeftX + 1, p_intPosY + 2);

                    p_objGrp.DrawLine(m_pen, 10, p_intPosY, 200, p_intPosY);
                    // The cursor advances only when the label is printed; with the flag clear,
                    // this row draws nothing and leaves the cursor where it was.
                    p_intPosY = p_intPosY + 7;

                }

                if (m_intPages == 1)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages = clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages + 1;
                }
                else if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages = clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages + 1;
                }
                base.m_blnHaveMoreLine = false;


                if (m_intPages == 1)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages = clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages + 1;
                }
                else if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages = clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages + 1;
                }
                base.m_blnHaveMoreLine = false;

            }
            public override void m_mthReset()
            {
                base.m_blnHaveMoreLine = true;
                // Besides re-arming the row, this sets m_intPages back to 1, the value the rows'
                // first-page check looks for.
                m_intPages = 1;
            }

            public override object m_ObjPrintLineInfo
            {

                get
                {
                    return base.m_objPrintLineInfo;
                }
                set
                {
                }


            }

        }
        private partial class clsPrintLine129 : clsPrintLineBase
        {
            /// <summary>
            /// The same 10.5-point SimSun font and thin pen as the other rows are declared for this
            /// row.
            /// </summary>
            private Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5f);



            private Pen m_pen = new Pen(Brushes.Black, 0.1f);



        }
        #endregion
    }
}
