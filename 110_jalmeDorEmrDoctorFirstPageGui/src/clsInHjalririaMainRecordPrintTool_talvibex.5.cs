/*
 * Draws the fixed header blocks for the surgery table and the invasive-procedure table on a
 * printed record page, each as a print-line object that a caller drives through m_mthPrintNextLine
 * and m_mthReset. Each header draws a title, a horizontal rule and a row of column labels
 * separated by vertical dividers, with x positions given as offsets from m_intLeftX. The running
 * vertical position is passed by ref, so each header pushes everything printed after it further
 * down the page. Drawing only happens while s_blnPrintTitle is set, but each call still marks the
 * line as finished so it prints at most once per pass.
 */
using System.Drawing;
using jalmeDor;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Emr.Control;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Signature.Gui;
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_talvibex : infPrintRecord
    {
        private partial class clsPrintLine100 : clsPrintLineBase
        {
            /// <summary>
            /// Draws the surgery header: the title "手术情况" (surgery details), then 14 label columns:
            /// date, operation name, grade, surgeon, first and second assistant, incision healing
            /// grade, start time, end time, preoperative antibiotic time, anaesthesia method,
            /// anaesthesia ASA, anaesthetist and code.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    // The rule is drawn at p_intPosY - 1 so it sits just above the title text that
                    // follows at p_intPosY.
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY - 1, m_intRightX, p_intPosY - 1);
                    p_objGrp.DrawString("手术情况", this.m_fotPrintFont, Brushes.Black, this.m_intLeftX + 80, p_intPosY);
                    // The title band is 7 units tall, and the next rule at the new p_intPosY - 1
                    // separates the title from the column labels.
                    p_intPosY += 7;
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY - 1, m_intRightX, p_intPosY - 1);
                    p_objGrp.DrawString("日 期", this.m_fotPrintFont, Brushes.Black, this.m_intLeftX + 2, p_intPosY + 4);
                    // Each vertical divider runs from p_intPosY - 1 to p_intPosY + 18, matching
                    // the 18-unit advance at the end, so the dividers exactly span the label row;
                    // changing one of these heights without the other leaves gaps or overlaps.
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 15, p_intPosY - 1, m_intLeftX + 15, p_intPosY + 18);
                    p_objGrp.DrawString("手术名称", this.m_fotPrintFont, Brushes.Black, this.m_intLeftX + 16, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 53, p_intPosY - 1, m_intLeftX + 53, p_intPosY + 18);
                    // "\r\n" stacks the characters because the grade column is only 6 units wide
                    // (divider at 53, next at 59).
                    p_objGrp.DrawString("级\r\n别", this.m_fotPrintFont, Brushes.Black, this.m_intLeftX + 54, p_intPosY + 2);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 59, p_intPosY - 1, m_intLeftX + 59, p_intPosY + 18);
                    p_objGrp.DrawString("术 者", this.m_fotPrintFont, Brushes.Black, this.m_intLeftX + 60, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 71, p_intPosY - 1, m_intLeftX + 71, p_intPosY + 18);
                    p_objGrp.DrawString("I 助", this.m_fotPrintFont, Brushes.Black, this.m_intLeftX + 72, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 83, p_intPosY - 1, m_intLeftX + 83, p_intPosY + 18);
                    p_objGrp.DrawString("II 助", this.m_fotPrintFont, Brushes.Black, this.m_intLeftX + 84, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 95, p_intPosY - 1, m_intLeftX + 95, p_intPosY + 18);
                    // Labels for narrow columns are split over three lines and start 2 units lower
                    // than one-line labels, which start at +4.
                    p_objGrp.DrawString("切口\r\n愈合\r\n等级", this.m_fotPrintFont, Brushes.Black, this.m_intLeftX + 97, p_intPosY + 2);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 107, p_intPosY - 1, m_intLeftX + 107, p_intPosY + 18);
                    p_objGrp.DrawString("手术\r\n开始\r\n时间", this.m_fotPrintFont, Brushes.Black, this.m_intLeftX + 109, p_intPosY + 2);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 119, p_intPosY - 1, m_intLeftX + 119, p_intPosY + 18);
                    p_objGrp.DrawString("手术\r\n结束\r\n时间", this.m_fotPrintFont, Brushes.Black, this.m_intLeftX + 121, p_intPosY + 2);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 131, p_intPosY - 1, m_intLeftX + 131, p_intPosY + 18);
                    // This four-line label starts on the divider's own x (131) and only 1 unit
                    // down, to fit its extra line inside the 18-unit row.
                    p_objGrp.DrawString("术前预\r\n防抗生\r\n素给药\r\n时间", this.m_fotPrintFont, Brushes.Black, this.m_intLeftX + 131, p_intPosY + 1);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 143, p_intPosY - 1, m_intLeftX + 143, p_intPosY + 18);
                    p_objGrp.DrawString("麻醉\r\n方式", this.m_fotPrintFont, Brushes.Black, this.m_intLeftX + 144, p_intPosY + 2);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 155, p_intPosY - 1, m_intLeftX + 155, p_intPosY + 18);
                    p_objGrp.DrawString("麻醉\r\nASA", this.m_fotPrintFont, Brushes.Black, this.m_intLeftX + 156, p_intPosY + 2);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 167, p_intPosY - 1, m_intLeftX + 167, p_intPosY + 18);
                    p_objGrp.DrawString("麻醉\r\n医师", this.m_fotPrintFont, Brushes.Black, this.m_intLeftX + 168, p_intPosY + 2);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 179, p_intPosY - 1, m_intLeftX + 179, p_intPosY + 18);
                    p_objGrp.DrawString("编码", this.m_fotPrintFont, Brushes.Black, this.m_intLeftX + 180, p_intPosY + 4);
                    // Example: entering with p_intPosY = 100 gives 107 after the title and 125 on
                    // return, so the next line starts below the header row.
                    p_intPosY += 18;
                }
                // This is set whether or not anything was drawn; when s_blnPrintTitle is false,
                // nothing is drawn and p_intPosY is unchanged.
                this.m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                // Re-arms the line so that a new print pass draws the header again.
                this.m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// The getter returns the stored m_objPrintLineInfo, and the setter discards any
            /// assigned value.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }
                set
                {
                }
            }
        }

        /// <summary>
        /// Draws the invasive-procedure header with the same layout pattern as the surgery header,
        /// but with a shorter 11-unit label row and 12 columns, with no start, end or antibiotic
        /// time columns.
        /// </summary>
        private class clsPrintLine101 : clsPrintLineBase
        {
            /// <summary>
            /// A thin black pen (width 0.1) and a 10.5-point 宋体 font are used for all lines and
            /// labels in this header.
            /// </summary>
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            private string strOperation;

            /// <summary>
            /// Keeps the operation text passed in for this line.
            /// </summary>
            public clsPrintLine101(string p_strOpertion)
            {
                this.strOperation = p_strOpertion;
            }

            /// <summary>
            /// Example: entering with p_intPosY = 200 gives 201 after the gap, 208 after the title
            /// and 219 on return, a total advance of 19.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    // A 1-unit gap separates this title from whatever was printed above it.
                    p_intPosY += 1;
                    p_objGrp.DrawString("有创操作情况", this.m_fotPrintFont, Brushes.Black, this.m_intLeftX + 80, p_intPosY);
                    p_intPosY += 7;
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY - 1, m_intRightX, p_intPosY - 1);
                    p_objGrp.DrawString("日 期", this.m_fotPrintFont, Brushes.Black, this.m_intLeftX + 3, p_intPosY + 4);
                    // Dividers here end at p_intPosY + 11, matching the 11-unit advance below, so
                    // the row is shorter than the surgery header's.
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 20, p_intPosY - 1, m_intLeftX + 20, p_intPosY + 11);
                    p_objGrp.DrawString("操作名称", this.m_fotPrintFont, Brushes.Black, this.m_intLeftX + 23, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 60, p_intPosY - 1, m_intLeftX + 60, p_intPosY + 11);
                    p_objGrp.DrawString("级\r\n别", this.m_fotPrintFont, Brushes.Black, this.m_intLeftX + 61, p_intPosY + 2);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 66, p_intPosY - 1, m_intLeftX + 66, p_intPosY + 11);
                    p_objGrp.DrawString("术 者", this.m_fotPrintFont, Brushes.Black, this.m_intLeftX + 68, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 80, p_intPosY - 1, m_intLeftX + 80, p_intPosY + 11);
                    p_objGrp.DrawString("I 助", this.m_fotPrintFont, Brushes.Black, this.m_intLeftX + 82, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 94, p_intPosY - 1, m_intLeftX + 94, p_intPosY + 11);
                    p_objGrp.DrawString("II 助", this.m_fotPrintFont, Brushes.Black, this.m_intLeftX + 96, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 108, p_intPosY - 1, m_intLeftX + 108, p_intPosY + 11);
                    // The two-line label fits the healing-grade column, which is 18 units wide
                    // (108 to 126).
                    p_objGrp.DrawString("切口愈\r\n合等级", this.m_fotPrintFont, Brushes.Black, this.m_intLeftX + 110, p_intPosY + 2);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 126, p_intPosY - 1, m_intLeftX + 126, p_intPosY + 11);
                    p_objGrp.DrawString("麻醉\r\n方式", this.m_fotPrintFont, Brushes.Black, this.m_intLeftX + 129, p_intPosY + 2);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 141, p_intPosY - 1, m_intLeftX + 141, p_intPosY + 11);
                    p_objGrp.DrawString("麻醉\r\nASA", this.m_fotPrintFont, Brushes.Black, this.m_intLeftX + 143, p_intPosY + 2);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 156, p_intPosY - 1, m_intLeftX + 156, p_intPosY + 11);
                    p_objGrp.DrawString("麻醉\r\n医师", this.m_fotPrintFont, Brushes.Black, this.m_intLeftX + 158, p_intPosY + 2);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 171, p_intPosY - 1, m_intLeftX + 171, p_intPosY + 11);
                    p_objGrp.DrawString("编码", this.m_fotPrintFont, Brushes.Black, this.m_intLeftX + 173, p_intPosY + 4);
                    p_intPosY += 11;
                }
                // As with the surgery header, one call completes the line even when the title is
                // suppressed.
                this.m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                // Sets the line back to having output so a later pass prints it again.
                this.m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// Reads back the stored line info; assignments are ignored.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }
                set
                {
                }
            }
        }

        private partial class clsPrintLine102 : clsPrintLineBase
        {
            /// <summary>
            /// Four 宋体 fonts in descending sizes (10.5, 8.5, 8 and 6.5 points).
            /// </summary>
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Font m_fotPrintFont1 = new Font("宋体", 8.5f);
            private Font m_fotPrintFont2 = new Font("宋体", 8f);
            private Font m_fotPrintFont3 = new Font("宋体", 6.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            private clsPrintRichTextContext m_objText1;
            private clsPrintRichTextContext m_objText2;
            private object[] m_objDataArr;

            /// <summary>
            /// Each rich-text context is created in black with its own new 10.5-point 宋体 Font
            /// instance, separate from the font fields above.
            /// </summary>
            public clsPrintLine102()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f));
                this.m_objText2 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f));
            }
        }
    }
}
