/*
 * Prints several fixed rows of a form onto a Graphics surface, one nested row class per row kind,
 * with each class drawing its captions, rule lines and stored values at fixed positions. Every row
 * class implements the same cycle: a null-checked m_ObjPrintLineInfo setter hands it an object[]
 * of values, m_mthPrintNextLine draws the row at the running y passed by ref and advances it, then
 * clears m_blnHaveMoreLine so one call prints the whole row, and m_mthReset sets the flag again
 * for another pass. The rows share static state of the outer class: s_blnPrintTitle decides
 * whether captions and title rules are drawn, m_intLeftX and m_intRightX bound the table, and
 * m_intPages counts page overflows. Except for the multi-record table row, each row switches the
 * Graphics to millimetres while drawing and restores the previous unit before returning. Rows that
 * index m_objDataArr need the setter to run with a non-null array first, or the first index
 * throws.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Control;
using System.Windows.Forms;
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_talvibex : infPrintRecord
    {
        #region private类
        /// <summary>
        /// "102b"行，有字段、且有多行纪录
        /// </summary>
        private partial class clsPrintLine102b : clsPrintLineBase
        {
            /// <summary>
            /// Draws every record of m_objDataArr as one table block in a single call, stacking
            /// records through the running offset height, then pads or closes the table with
            /// borders. Column edges sit at m_intLeftX plus 20, 60, 66, 80, 94, 108, 126, 141, 156
            /// and 171, and each record's values are placed just right of these edges. The method
            /// reads the records from objTemp indices 1 through 10, so every element must itself be
            /// an object[] of at least 11 items.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The top rule of the table is drawn only when titles are printed, so a data-only
                // pass leaves the pre-printed line alone.
                if (clsInHjalririaMainRecordPrintTool_talvibex.s_blnPrintTitle)
                {
                    p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX, p_intPosY, clsInHjalririaMainRecordPrintTool_talvibex.m_intRightX, p_intPosY);
                }
                // One unit down so the first record's text does not sit on the top rule.
                p_intPosY = p_intPosY + 1;
                // height is the total height used by all records drawn so far; every record is
                // placed at p_intPosY + height, and the value is also used after the loop to
                // choose between closing the table and padding it.
                int height = 0;
                if (m_objDataArr != null && m_objDataArr.Length > 0)
                {
                    for (int i = 0; i < m_objDataArr.Length; i++)
                    {
                        object[] objTemp = (object[])m_objDataArr[i];
                        // objTemp[1] must be at least 16 characters long, or Substring throws; for
                        // a 16-character value, characters 0 to 9 print one unit above the row and
                        // characters 10 to 15 print on the row line, one unit further right, so
                        // the value wraps inside the first 20-unit column.
                        p_objGrp.DrawString(objTemp[1].ToString().Substring(0, 10), m_fotPrintFont, Brushes.Black, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX, p_intPosY + height - 1);
                        p_objGrp.DrawString(objTemp[1].ToString().Substring(10, 6), m_fotPrintFont, Brushes.Black, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 1, p_intPosY + height + 2);
                        // The remaining fields go into their fixed columns; index 10 prints at
                        // +142 and index 8 at +157, so the drawing order here is not the
                        // left-to-right column order.
                        p_objGrp.DrawString(objTemp[9].ToString(), m_fotPrintFont, Brushes.Black, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 61, p_intPosY + height + 2);
                        p_objGrp.DrawString(objTemp[3].ToString(), m_fotPrintFont, Brushes.Black, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 67, p_intPosY + height + 2);
                        p_objGrp.DrawString(objTemp[4].ToString(), m_fotPrintFont, Brushes.Black, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 82, p_intPosY + height + 2);
                        p_objGrp.DrawString(objTemp[5].ToString(), m_fotPrintFont, Brushes.Black, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 96, p_intPosY + height + 2);
                        p_objGrp.DrawString(objTemp[7].ToString(), m_fotPrintFont, Brushes.Black, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 111, p_intPosY + height + 2);
                        p_objGrp.DrawString(objTemp[8].ToString(), m_fotPrintFont, Brushes.Black, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 157, p_intPosY + height + 2);
                        p_objGrp.DrawString(objTemp[10].ToString(), m_fotPrintFont, Brushes.Black, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 142, p_intPosY + height + 2);
                        // Index 6 gets a smaller 8-point font; for example a 12-character value
                        // prints its first 7 characters one unit above the row and the last 5 on
                        // the row line, both at +128.
                        if (objTemp[6].ToString().Length <= 7)
                        {
                            p_objGrp.DrawString(objTemp[6].ToString(), new Font("宋体", 8), Brushes.Black, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 128, p_intPosY + height + 2);
                        }
                        else if (objTemp[6].ToString().Length > 7)
                        {
                            p_objGrp.DrawString(objTemp[6].ToString().Substring(0, 7), new Font("宋体", 8), Brushes.Black, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 128, p_intPosY + height - 1);
                            p_objGrp.DrawString(objTemp[6].ToString().Substring(7), new Font("宋体", 8), Brushes.Black, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 128, p_intPosY + height + 2);
                        }
                        // The content column, 40 units wide between +20 and +60, wraps at 10
                        // characters per line, and each wrapped line adds 6 to height.
                        string strContents = objTemp[2].ToString().Trim();
                        // Worked example: a 23-character content prints 10 characters, then 10,
                        // then the last 3, so height grows by 18 for this record; a 10-character
                        // content skips the loop and takes one 6-unit line.
                        while (strContents.Length > 10)
                        {
                            p_objGrp.DrawString(strContents.Substring(0, 10), m_fotPrintFont, Brushes.Black, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 20, p_intPosY + height + 2);
                            strContents = strContents.Substring(10);
                            height += 6;
                        }
                        // The last piece, or the whole content when it is 10 characters or fewer,
                        // always prints, so every record adds at least 6 to height even when its
                        // content is empty.
                        p_objGrp.DrawString(strContents, m_fotPrintFont, Brushes.Black, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 20, p_intPosY + height + 2);
                        height += 6;

                        // The horizontal rule closes this record at its bottom. The vertical
                        // separators below run only over the last 7 units, from height - 7 to
                        // height, which is the last wrapped line plus one unit of overlap with the
                        // line above.
                        p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX, p_intPosY + height, clsInHjalririaMainRecordPrintTool_talvibex.m_intRightX, p_intPosY + height);
                        p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 20, p_intPosY + height - 7, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 20, p_intPosY + height);
                        p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 60, p_intPosY + height - 7, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 60, p_intPosY + height);
                        p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 66, p_intPosY + height - 7, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 66, p_intPosY + height);
                        p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 80, p_intPosY + height - 7, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 80, p_intPosY + height);
                        p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 94, p_intPosY + height - 7, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 94, p_intPosY + height);
                        p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 108, p_intPosY + height - 7, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 108, p_intPosY + height);
                        p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 126, p_intPosY + height - 7, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 126, p_intPosY + height);
                        p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 141, p_intPosY + height - 7, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 141, p_intPosY + height);
                        p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 156, p_intPosY + height - 7, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 156, p_intPosY + height);
                        p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 171, p_intPosY + height - 7, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 171, p_intPosY + height);

                    }
                    // With 3 or more records, or records taller than 18 units, the side borders
                    // close the table and p_intPosY moves past all records. With 1 or 2 records
                    // that fit in 18 units, p_intPosY is not advanced here, so
                    // the blank-grid block below starts from the same y the records started from.
                    if (m_objDataArr.Length >= 3 || height > 18)
                    {
                        // Both side borders start at the fixed y 16 rather than at this row's
                        // start, so they run down the whole page section above the table and end
                        // at the bottom of the last record.
                        p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intRightX, 16, clsInHjalririaMainRecordPrintTool_talvibex.m_intRightX, p_intPosY + height);
                        p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX, 16, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX, p_intPosY + height);
                        p_intPosY = p_intPosY + height;
                    }
                } //输出结果单有值，处理
                // A non-null array with fewer than 3 records that fit in 18 units, including an
                // empty array where height stays 0, is padded to a fixed three-line block that
                // starts at the same y as the records.
                if (m_objDataArr != null)
                {
                    // Worked example: two records with one content line each give height 12; their
                    // bottom rules at +6 and +12 land on the block's own rules at +6 and +12, and
                    // the block is then closed at +18.
                    if (m_objDataArr.Length < 3 && height <= 18)//输出结果单没值，补空行
                    {
                        // For i from 0 to 3, the separators span y - 7 to y, y - 1 to y + 6, y + 5
                        // to y + 12 and y + 11 to y + 18, so the four segments overlap by one unit
                        // and run unbroken from 7 units above the start down to +18.
                        for (int i = 0; i < 4; i++)
                        {
                            p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 20, p_intPosY + i * 6 - 7, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 20, p_intPosY + i * 6);
                            p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 60, p_intPosY + i * 6 - 7, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 60, p_intPosY + i * 6);
                            p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 66, p_intPosY + i * 6 - 7, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 66, p_intPosY + i * 6);
                            p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 80, p_intPosY + i * 6 - 7, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 80, p_intPosY + i * 6);
                            p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 94, p_intPosY + i * 6 - 7, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 94, p_intPosY + i * 6);
                            p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 108, p_intPosY + i * 6 - 7, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 108, p_intPosY + i * 6);
                            p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 126, p_intPosY + i * 6 - 7, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 126, p_intPosY + i * 6);
                            p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 141, p_intPosY + i * 6 - 7, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 141, p_intPosY + i * 6);
                            p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 156, p_intPosY + i * 6 - 7, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 156, p_intPosY + i * 6);
                            p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 171, p_intPosY + i * 6 - 7, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 171, p_intPosY + i * 6);

                        }
                        // Rules at +6 and +12 divide the block into three 6-unit lines, matching
                        // the 6-unit step used for record lines above.
                        p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX, p_intPosY + 6, clsInHjalririaMainRecordPrintTool_talvibex.m_intRightX, p_intPosY + 6);
                        p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX, p_intPosY + 12, clsInHjalririaMainRecordPrintTool_talvibex.m_intRightX, p_intPosY + 12);
                        // Side borders again start at the fixed y 16 and now end at the block's
                        // bottom at +18.
                        p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intRightX, 16, clsInHjalririaMainRecordPrintTool_talvibex.m_intRightX, p_intPosY + 18);
                        p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX, 16, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX, p_intPosY + 18);
                        p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX, p_intPosY + 18, clsInHjalririaMainRecordPrintTool_talvibex.m_intRightX, p_intPosY + 18);
                        // The padded block always advances the position by exactly 18, whatever
                        // the records drew inside it.
                        p_intPosY = p_intPosY + 18;
                    }
                }
                else //无值，打空行
                {
                    // With no array at all, the same blank three-line block as the padding case is
                    // drawn, so the printed table keeps the same height and shape with or without
                    // data.
                    for (int i = 0; i < 4; i++)
                    {
                        p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 20, p_intPosY + i * 6 - 7, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 20, p_intPosY + i * 6);
                        p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 60, p_intPosY + i * 6 - 7, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 60, p_intPosY + i * 6);
                        p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 66, p_intPosY + i * 6 - 7, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 66, p_intPosY + i * 6);
                        p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 80, p_intPosY + i * 6 - 7, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 80, p_intPosY + i * 6);
                        p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 94, p_intPosY + i * 6 - 7, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 94, p_intPosY + i * 6);
                        p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 108, p_intPosY + i * 6 - 7, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 108, p_intPosY + i * 6);
                        p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 126, p_intPosY + i * 6 - 7, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 126, p_intPosY + i * 6);
                        p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 141, p_intPosY + i * 6 - 7, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 141, p_intPosY + i * 6);
                        p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 156, p_intPosY + i * 6 - 7, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 156, p_intPosY + i * 6);
                        p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 171, p_intPosY + i * 6 - 7, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 171, p_intPosY + i * 6);

                    }
                    p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX, p_intPosY + 6, clsInHjalririaMainRecordPrintTool_talvibex.m_intRightX, p_intPosY + 6);
                    p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX, p_intPosY + 12, clsInHjalririaMainRecordPrintTool_talvibex.m_intRightX, p_intPosY + 12);
                    p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intRightX, 16, clsInHjalririaMainRecordPrintTool_talvibex.m_intRightX, p_intPosY + 18);
                    p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX, 16, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX, p_intPosY + 18);
                    p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX, p_intPosY + 18, clsInHjalririaMainRecordPrintTool_talvibex.m_intRightX, p_intPosY + 18);
                    p_intPosY = p_intPosY + 18;

                }
                // Cleared here so the caller does not ask for this row again; all records and
                // padding were drawn in this single call.
                m_blnHaveMoreLine = false;


            }

            /// <summary>
            /// Rearms the row for another print pass; m_objText1 and m_objText2 must be non-null
            /// here, since both are called on without a check.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
                m_objText2.m_mthRestartPrint();
            }
            /// <summary>
            /// The setter stores the cast array in m_objDataArr for printing, and a null assignment
            /// leaves any earlier array in place; the getter returns the base field
            /// m_objPrintLineInfo.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get { return m_objPrintLineInfo; }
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
        /// 134a"行，
        /// </summary>
        private class clsPrintLine134a : clsPrintLineBase
        {
            /// <summary>
            /// Stays null until the setter runs; m_mthPrintNextLine reads element 0 without a
            /// check.
            /// </summary>
            private object[] m_objDataArr = null;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            private Font m_fotCheckFont = new Font("宋体", 16, FontStyle.Bold);
            public clsPrintLine134a()
            {
            }
            /// <summary>
            /// Prints the caption line and the stored answer in the box the caption leaves, then
            /// advances the running y by 7 millimetres.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                System.Drawing.GraphicsUnit unitbefore;
                // The caller's unit is saved so it can be restored at the end; every coordinate in
                // this method is in millimetres only because of the next line.
                unitbefore = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecordPrintTool_talvibex.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("是否微创手术（含介入）：□  1微创治疗  2.微创检查  3.微创治疗+微创检查  4否 ", m_fotPrintFont, Brushes.Black, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 2, p_intPosY + 2);
                    // The rule at y + 7 is the row's bottom edge and matches the 7 mm advance
                    // below, so the next row starts right on it.
                    p_objGrp.DrawLine(m_pen, 10, p_intPosY + 7, 200, p_intPosY + 7);
                }
                // The full-width space prefix pushes the stored value right so it lands in the
                // box printed in the caption above, whether or not the title is printed.
                p_objGrp.DrawString("　　　　　　　　　　　　" + m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 2, p_intPosY + 2);
                // Each row here is 7 mm tall.
                p_intPosY = p_intPosY + 7;
                // Once the running y reaches 270 mm the position is replaced with 1000 and the
                // outer page counter is incremented; for example, a row started at 265 mm ends at
                // 272, which is at or past 270, so p_intPosY becomes 1000.
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_talvibex.m_intPages++;
                }
                m_blnHaveMoreLine = false;
                // Restoring the unit matters because the table row above draws without setting a
                // unit and uses whatever unit is current on the shared Graphics.
                p_objGrp.PageUnit = unitbefore;
            }

            /// <summary>
            /// Only the flag is rearmed; the stored values stay, so a reprint draws the same data.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {
                get { return m_objPrintLineInfo; }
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
        /// "134"行，
        /// </summary>
        private class clsPrintLine134 : clsPrintLineBase
        {
            /// <summary>
            /// Element 0 holds a code and element 1 a name; codes "1" and "2" read both, the other
            /// codes read only element 0.
            /// </summary>
            private object[] m_objDataArr = null;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            private Font m_fotCheckFont = new Font("宋体", 16, FontStyle.Bold);

            public clsPrintLine134()
            {
            }
            /// <summary>
            /// Draws the first line of a two-line choice: the caption, an answer box at x 29 mm,
            /// and an underline at x 115 to 185 mm for a name, then writes the printed choice
            /// number into the box.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                System.Drawing.GraphicsUnit unitbefore;
                unitbefore = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecordPrintTool_talvibex.s_blnPrintTitle)
                {
                    p_objGrp.DrawLine(m_pen, 10, p_intPosY, 200, p_intPosY);
                    p_objGrp.DrawString("离院方式    1.医嘱离院  2.医嘱转院，拟接收医疗机构名称：                                   ", m_fotPrintFont, Brushes.Black, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 2, p_intPosY + 1);
                    p_objGrp.DrawLine(m_pen, 115, p_intPosY + 4, 185, p_intPosY + 4);
                    // The 3 by 3 mm box at x 29 mm is where the switch below writes its digit.
                    p_objGrp.DrawRectangle(m_pen, 29, p_intPosY, 3, 3);
                }
                // element 0 must be non-null, since ToString is called on it before the empty
                // check.
                if (!string.IsNullOrEmpty(m_objDataArr[0].ToString()))
                {
                    // Stored codes map to printed numbers: "0" to 1, "1" to 2, "2" to 3, "3" to 4,
                    // "4" to 5 and "5" to 9; any other value leaves the box blank. Choices 3, 4, 5
                    // and 9 are the ones captioned by the next row.
                    switch (m_objDataArr[0].ToString())
                    {
                        case "0":
                            p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 29, p_intPosY);
                            break;
                        case "1":
                            p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 29, p_intPosY);
                            // For choice 2 the name goes on this row's underline, which starts at
                            // x 115 mm.
                            p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 115, p_intPosY);
                            break;
                        case "2":
                            p_objGrp.DrawString("3", m_fotPrintFont, Brushes.Black, 29, p_intPosY);
                            // For choice 3 the name is printed 7 mm lower at x 117 mm, which is on
                            // the next row, where clsPrintLine135 draws its underline from x 117
                            // to 149 mm.
                            p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 117, p_intPosY + 7);
                            break;
                        case "3":
                            p_objGrp.DrawString("4", m_fotPrintFont, Brushes.Black, 29, p_intPosY);
                            break;
                        case "4":
                            p_objGrp.DrawString("5", m_fotPrintFont, Brushes.Black, 29, p_intPosY);
                            break;
                        case "5":
                            p_objGrp.DrawString("9", m_fotPrintFont, Brushes.Black, 29, p_intPosY);
                            break;
                        default:
                            break;
                    }
                }
                else
                    p_objGrp.DrawLine(m_pen, 29, p_intPosY + 1.5f, 29, p_intPosY + 1.5f);
                // The row is 7 mm tall, and the 270 mm check that follows pushes p_intPosY to 1000
                // and counts a page once the bottom is reached.
                p_intPosY = p_intPosY + 7;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_talvibex.m_intPages++;
                }
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = unitbefore;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {
                get { return m_objPrintLineInfo; }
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
        /// "135"行，
        /// </summary>
        private class clsPrintLine135 : clsPrintLineBase
        {
            /// <summary>
            /// This row keeps no data field; the setter discards its value, since the row only
            /// draws fixed text and lines.
            /// </summary>
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            private Font m_fotCheckFont = new Font("宋体", 16, FontStyle.Bold);

            public clsPrintLine135()
            {
            }
            /// <summary>
            /// Second caption line of the choice started by clsPrintLine134; the name written there
            /// for choice 3 falls on this row's underline.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                System.Drawing.GraphicsUnit unitbefore;
                unitbefore = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecordPrintTool_talvibex.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("3.医嘱转社区卫生服务机构/乡镇卫生院，拟接收医疗机构名称：                4.非医嘱离院5.死亡9.其他", m_fotPrintFont, Brushes.Black, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 2, p_intPosY);
                }
                // The underline for the name and the bottom rule are drawn even when titles are
                // off, unlike the caption text.
                p_objGrp.DrawLine(m_pen, 117, p_intPosY + 4, 149, p_intPosY + 4);
                // The bottom rule at y + 5 closes the row, and the 7 mm advance then leaves a 2 mm
                // gap before the next row.
                p_objGrp.DrawLine(m_pen, 10, p_intPosY + 5, 200, p_intPosY + 5);
                // Same 7 mm step and 270 mm overflow handling as the other millimetre rows.
                p_intPosY = p_intPosY + 7;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_talvibex.m_intPages++;
                }
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = unitbefore;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {
                get { return m_objPrintLineInfo; }
                // Assignments are accepted and ignored, so callers can hand every row a value the
                // same way.
                set { }
            }
        }

        /// <summary>
        /// "136"行，
        /// </summary>
        private class clsPrintLine136 : clsPrintLineBase
        {
            /// <summary>
            /// Element 0 holds free text: empty or "无" selects the first choice, anything else is
            /// printed as the stated purpose.
            /// </summary>
            private object[] m_objDataArr = null;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            private Font m_fotCheckFont = new Font("宋体", 16, FontStyle.Bold);

            public clsPrintLine136()
            {
            }
            /// <summary>
            /// Draws a yes/no question with an answer box at x 62 mm and an underline at x 101 to
            /// 185 mm for the purpose text.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                System.Drawing.GraphicsUnit unitbefore;
                unitbefore = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecordPrintTool_talvibex.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("是否有出院31天内再住院计划    1.无  2.有，目的:                                                ", m_fotPrintFont, Brushes.Black, clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 2, p_intPosY);
                    p_objGrp.DrawRectangle(m_pen, 62, p_intPosY, 3, 3);
                    p_objGrp.DrawLine(m_pen, 101, p_intPosY + 4, 185, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 10, p_intPosY + 5, 200, p_intPosY + 5);
                }
                // Worked example: an empty string or "无" prints 1 in the box; any other text
                // prints 2 in the box and writes that same text at x 102 mm, one millimetre into
                // the underline.
                if (m_objDataArr[0].ToString() == "" || m_objDataArr[0].ToString() == "无")
                {
                    p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 62, p_intPosY);
                }
                else if (m_objDataArr[0].ToString() != "")
                {
                    p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 62, p_intPosY);
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 102, p_intPosY);
                }
                else
                    p_objGrp.DrawLine(m_pen, 62, p_intPosY + 1.5f, 62, p_intPosY + 1.5f);
                // The row takes 7 mm, with the same 270 mm check that follows.
                p_intPosY = p_intPosY + 7;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_talvibex.m_intPages++;
                }
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = unitbefore;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {
                get { return m_objPrintLineInfo; }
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
        /// "137"行，
        /// </summary>
        private class clsPrintLine137 : clsPrintLineBase
        {
            /// <summary>
            /// Six values are read, elements 0 to 5, so the array must have at least six items.
            /// </summary>
            private object[] m_objDataArr = null;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            private Font m_fotCheckFont = new Font("宋体", 16, FontStyle.Bold);

            public clsPrintLine137()
            {
            }
            /// <summary>
            /// Prints a line with two groups of three blanks, for days, hours and minutes, and
            /// fills each blank from the data array.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                System.Drawing.GraphicsUnit unitbefore;
                unitbefore = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecordPrintTool_talvibex.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("颅脑损伤患者昏迷时间： 入院前    天    小时    分钟    入院后    天    小时    分钟", m_fotPrintFont, Brushes.Black,clsInHjalririaMainRecordPrintTool_talvibex.m_intLeftX + 2, p_intPosY);
                    // Each blank is a 5 mm underline: x 67, 79 and 93 mm for the first group and
                    // 127, 139 and 153 mm for the second.
                    p_objGrp.DrawLine(m_pen, 67, p_intPosY + 4, 72, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 79, p_intPosY + 4, 84, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 93, p_intPosY + 4, 98, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 127, p_intPosY + 4, 132, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 139, p_intPosY + 4, 144, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 153, p_intPosY + 4, 158, p_intPosY + 4);
                }
                // This bottom rule is drawn whether or not titles are printed.
                p_objGrp.DrawLine(m_pen, 10, p_intPosY + 5, 200, p_intPosY + 5);
                // Each value starts 1 mm right of its underline's left end, for example element 0
                // at x 68 over the line that starts at 67; values wider than 5 mm run past the
                // blank.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 68, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 80, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 94, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 128, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotPrintFont, Brushes.Black, 140, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[5].ToString(), m_fotPrintFont, Brushes.Black, 154, p_intPosY);
                // Same 7 mm step and 270 mm overflow rule as the neighbouring rows.
                p_intPosY = p_intPosY + 7;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_talvibex.m_intPages++;
                }                
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = unitbefore;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {
                get { return m_objPrintLineInfo; }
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
        /// "103"行，有字段、且有多行纪录
        /// </summary>
        private partial class clsPrintLine103 : clsPrintLineBase
        {
            /// <summary>
            /// Filled only through an m_ObjPrintLineInfo setter; until then it is null.
            /// </summary>
            private object[] m_objDataArr = null;
            /// <summary>
            /// 10.5-point text and a 0.1-width pen, the same settings the other row classes use for
            /// their values and rules.
            /// </summary>
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public clsPrintLine103()
            {
            }

        }
        #endregion

    }
}
